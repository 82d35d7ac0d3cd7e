using UnityEngine;

using System;

// A text panel of the game's UI kit: a SysFontText on its own object, made by FontExample.
// Shown at its depth (z), hidden at z 1000, as ImagePanel does with images.
[Serializable]
public class UIPanel : MonoBehaviour {
	public SysFontText mySysFontText;
	public Transform myTransform;
	public bool isRenderered;
	public float depth;
	public int width, height;

	public virtual void Init(SysFontText text, float depth)
	{
		mySysFontText = text;
		myTransform = transform;
		this.depth = depth;
	}

	public virtual void SetText(string text)
	{
		mySysFontText.Text = text;
	}

	public virtual void SetDepth(float depth)
	{
		this.depth = depth;
		if(isRenderered)
			SetRenderered(true);
	}

	public virtual void SetRenderered(bool isRenderered)
	{
		this.isRenderered = isRenderered;
		if(myTransform)
		{
			Vector3 position = myTransform.localPosition;
			position.z = isRenderered ? depth : 1000;
			myTransform.localPosition = position;
		}
	}

	public virtual void SetColor(Color color)
	{
		mySysFontText.FontColor = color;
	}

	public virtual void SetCenter()
	{
		mySysFontText.Alignment = SysFont.Alignment.Center;
		mySysFontText.Pivot = SysFontText.PivotAlignment.Center;
	}

	public virtual void SetRight()
	{
		mySysFontText.Alignment = SysFont.Alignment.Right;
		mySysFontText.Pivot = SysFontText.PivotAlignment.TopRight;
	}

	// pixel position, top-left origin
	public virtual void SetPosition(int x, int y)
	{
		myTransform.localPosition = new Vector3(x - Screen.width/2f, Screen.height/2f - y, myTransform.localPosition.z);
	}

	// position in the 480x320 layout
	public virtual void SetPositionL(int x, int y)
	{
		Rect rect = ARect.Get(x, y, 0, 0);
		SetPosition((int)rect.x, (int)rect.y);
	}

	public virtual void SetSize(int width, int height)
	{
		this.width = width;
		this.height = height;
		mySysFontText.MaxWidthPixels = width;
	}

	public virtual Vector3 GetSize()
	{
		return new Vector3(mySysFontText.TextWidthPixels, mySysFontText.TextHeightPixels, 0);
	}
}
