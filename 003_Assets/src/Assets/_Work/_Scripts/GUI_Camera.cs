/*
 * Draws a loading screen: FixedUpdate advances timer-gated state and OnGUI draws from it. With
 * Test1 set, the background fades in as fAlpha climbs. Otherwise a 0.7-alpha black overlay slides
 * down as nHeightCount grows. Both animations advance only while bIsLoding is true.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GUI_Camera : MonoBehaviour
{
	public Texture2D[] txLoadingBG;

	public Texture2D txBlack;

	public float fTimeCount;

	public bool bIsLoding;

	public int nHeightCount;

	public bool Test1;

	public float fAlpha;

	public Texture2D txTip;

	public virtual void Start()
	{
		nHeightCount = 0;
		// Random.Range(1, 1) with equal int bounds returns 1, so this always loads tip1.
		txTip = Resources.Load("Gui/Loading/image/tip" + UnityEngine.Random.Range(1, 1), typeof(Texture)) as Texture2D;
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		if (Test1)
		{
			if (bIsLoding)
			{
				float alpha = fAlpha;
				Color color = GUI.color;
				color.a = alpha;
				GUI.color = color;
				GUI.DrawTexture(new Rect(0f, 0f, txLoadingBG[0].width, txLoadingBG[0].height), txLoadingBG[0]);
				// Restores full opacity, because GUI.color tints every later draw in this frame,
				// including the tip below.
				float opaque = 1f;
				Color resetColor = GUI.color;
				resetColor.a = opaque;
				GUI.color = resetColor;
			}
		}
		else
		{
			GUI.DrawTexture(new Rect(117.5f, 187f, txTip.width, txTip.height), txTip);
			if (bIsLoding)
			{
				GUI.DrawTexture(new Rect(0f, 0f, txLoadingBG[0].width, txLoadingBG[0].height), txLoadingBG[0]);
				float shade = 0.7f;
				Color color = GUI.color;
				color.a = shade;
				GUI.color = color;
				// The overlay's top edge drops 10 px per step, so at the cap of 32 steps it starts
				// at y = 320.
				GUI.DrawTexture(new Rect(0f, 10 * nHeightCount, txLoadingBG[0].width, txLoadingBG[0].height - 10 * nHeightCount), txBlack);
			}
			else
			{
				GUI.DrawTexture(new Rect(0f, 0f, txLoadingBG[0].width, txLoadingBG[0].height), txLoadingBG[0]);
				float shade = 0.7f;
				Color color = GUI.color;
				color.a = shade;
				GUI.color = color;
				GUI.DrawTexture(new Rect(0f, 30 * nHeightCount, txLoadingBG[0].width, txLoadingBG[0].height), txBlack);
				float opaque = 1f;
				Color resetColor = GUI.color;
				resetColor.a = opaque;
				GUI.color = resetColor;
			}
		}
		GUI.DrawTexture(new Rect(63.5f, 187f, txTip.width, txTip.height), txTip);
	}

	public virtual void FixedUpdate()
	{
		if (Test1)
		{
			// fTimeCount is the earliest time of the next step, so fAlpha gains at most 0.02 per
			// 0.2 s and reaches 1 after 50 steps, about 10 s.
			if (bIsLoding && !(Time.timeSinceLevelLoad <= fTimeCount))
			{
				fAlpha += 0.02f;
				fTimeCount = Time.timeSinceLevelLoad + 0.2f;
				if (!(fAlpha <= 1f))
				{
					fAlpha = 1f;
				}
			}
		}
		else if (bIsLoding && !(Time.timeSinceLevelLoad <= fTimeCount))
		{
			nHeightCount++;
			fTimeCount = Time.timeSinceLevelLoad + 0.5f;
			if (nHeightCount > 32)
			{
				nHeightCount = 32;
			}
		}
	}

	public virtual void Main()
	{
	}
}
