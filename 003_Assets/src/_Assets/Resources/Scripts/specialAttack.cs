/*
 * Shows a tinted overlay that fades in while sliding right, then fades out and hides, swapping
 * visibility with a set of background renderers. Update_BgMap must supply those renderers before
 * Update_ShowTexture runs, because that method turns the overlay on and the backgrounds off, or
 * the reverse. FixedUpdate drives the fade and the slide only while the overlay is shown.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class specialAttack : UnityEngine.MonoBehaviour
{
	public UnityEngine.Renderer myRenderer;
	public UnityEngine.Renderer[] BgMap;
	public bool bShowTexture;
	public UnityEngine.Material myMaterial;
	public UnityEngine.Transform myTransform;
	public bool bfAlpha_FadeIn;
	public bool bfAlpha_FadeOut;
	public UnityEngine.Color temp;
	public s1_gui guibase;
	public virtual void Start() 
	{
		temp.r = 0.5f;
		temp.g = 0.5f;
		temp.b = 0.5f;
		temp.a = 0f;
		myRenderer = ((UnityEngine.Component)(this)).gameObject.renderer;
		myTransform = ((UnityEngine.Component)(this)).transform;
		myMaterial = ((UnityEngine.Component)(this)).gameObject.renderer.material;
		myMaterial.SetColor("_TintColor", temp);
	}
	
	/// <summary>
	/// Re-caches the components and reapplies the current tint without resetting its alpha.
	/// </summary>
	public virtual void Init() 
	{
		myRenderer = ((UnityEngine.Component)(this)).gameObject.renderer;
		myTransform = ((UnityEngine.Component)(this)).transform;
		myMaterial = ((UnityEngine.Component)(this)).gameObject.renderer.material;
		myMaterial.SetColor("_TintColor", temp);
	}
	
	public virtual void Update_BgMap(UnityEngine.GameObject[] _tempMap) 
	{
		BgMap = new UnityEngine.Renderer[(_tempMap).Length];
		int a;
		for (a = 0; a < (_tempMap).Length; a++)
		{
			BgMap[a] = _tempMap[a].renderer;
		}
		return;
	}
	
	public virtual void Update_ShowTexture(bool _Update) 
	{
		myRenderer.enabled = _Update;
		bfAlpha_FadeIn = _Update;
		bShowTexture = _Update;
		int a;
		for (a = 0; a < (BgMap).Length; a++)
		{
			BgMap[a].enabled = !_Update;
		}
		return;
	}
	
	public virtual void FixedUpdate() 
	{
		if (!bShowTexture)
		{
			return;
		}
		if (!(bfAlpha_FadeIn))
		{
			if (!(bfAlpha_FadeOut))
			{
			}
			else
			{
				// Fade-out runs only after the slide reaches x = 0, and fade-in takes priority
				// while it is active.
				if (!(temp.a <= 0))
				{
					// At 0.009 per step, going from 0.5 to 0 takes about 56 fixed steps, and
					// fade-in mirrors this.
					temp.a = temp.a - 0.009f;
					myMaterial.SetColor("_TintColor", temp);
				}
				else
				{
					temp.a = 0f;
					bfAlpha_FadeOut = false;
					float a;
					var b = myTransform.localPosition;
					// The slide below still runs after this reset, so x ends this step at about
					// -0.595.
					b.x = a = -0.6000004f;
					myTransform.localPosition = b;
					Update_ShowTexture(false);
				}
			}
		}
		else
		{
			if (!(temp.a >= 0.5f))
			{
				temp.a = temp.a + 0.009f;
				myMaterial.SetColor("_TintColor", temp);
			}
			else
			{
				bfAlpha_FadeIn = false;
			}
		}
		float c;
		var d = myTransform.localPosition;
		d.x = c = myTransform.localPosition.x + 0.005f;
		myTransform.localPosition = d;
		// Starting from -0.6 at 0.005 per step, the overlay reaches 0 after about 120 steps, and
		// it is held at 0 on every step while fading out.
		if (!(myTransform.localPosition.x < 0f))
		{
			bfAlpha_FadeOut = true;
			float e;
			var f = myTransform.localPosition;
			f.x = e = 0f;
			myTransform.localPosition = f;
		}
	}
	
	public virtual void Main() 
	{
	}
	
}
