/*
 * Maps rectangles laid out for a 480x320 reference screen onto the real screen. It scales both
 * axes by the smaller of the two axis ratios and centres the leftover space on the other axis. The
 * static constructor works out these factors once, on first use of the class, and both the
 * constructor and Get then apply the same transform, passing each value through parseInt.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ARect
{
	static ARect()
	{
		ARect.width_rate = (float)Screen.width / 480f;
		ARect.height_rate = (float)Screen.height / 320f;
		// Example: a 960x800 screen gives rates 2 and 2.5, so rate is 2 and y_correct is (800 -
		// 640) / 2 = 80, while x_correct stays 0.
		if (ARect.width_rate < ARect.height_rate)
		{
			ARect.rate = ARect.width_rate;
			ARect.y_correct =(Screen.height - ARect.rate * 320f) / 2f;
			return;
		}
		ARect.rate = ARect.height_rate;
		ARect.x_correct = (Screen.width - ARect.rate * 480f) / 2f;
	}

	public ARect(Rect rect) : this(rect.x, rect.y, rect.width, rect.height)
	{
	}

	public ARect(float x, float y, float w, float h)
	{
		this.rect = new Rect((float)UnityBuiltins.parseInt(x * ARect.rate + ARect.x_correct),(float)UnityBuiltins.parseInt(y * ARect.rate + ARect.y_correct),(float)UnityBuiltins.parseInt(w * ARect.rate),(float)UnityBuiltins.parseInt(h * ARect.rate));
	}

	public static Rect Get(float x, float y, float w, float h)
	{
		return new Rect((float)UnityBuiltins.parseInt(x * ARect.rate + ARect.x_correct),(float)UnityBuiltins.parseInt(y * ARect.rate + ARect.y_correct),(float)UnityBuiltins.parseInt(w * ARect.rate),(float)UnityBuiltins.parseInt(h * ARect.rate));
	}

	public virtual void Main()
	{
	}

	public Rect rect;

	[NonSerialized]
	public static float width_rate;

	[NonSerialized]
	public static float height_rate;

	[NonSerialized]
	public static float rate;

	[NonSerialized]
	public static float x_correct;

	[NonSerialized]
	public static float y_correct;

	[NonSerialized]
	public const float BASIC_WIDTH = 480f;

	[NonSerialized]
	public const float BASIC_HEIGHT = 320f;
}
