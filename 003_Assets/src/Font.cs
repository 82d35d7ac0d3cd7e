/*
 * Draws GUI labels through one shared GUIStyle, either plainly or outlined: the bold method stamps
 * the text four times in outColor at offsets, then once in inColor on top, then restores the
 * color.
 */
using UnityEngine;
using System;

[Serializable]
public class BOLDFONT
{
	public GUIStyle Mystyle_1 = null;

	public GUIStyle MybackupStyle = null;

	public GUIStyle Mystyle = null;
	
	//----------------------- OutLine Fonts
	public Color outColor = Color.black;

	public Color inColor = Color.white;

	public GUISkin guiSKin1;

	public GUISkin guiSKin2;

    public BOLDFONT(Font _font, bool bIsblack)
	{
		Mystyle_1 = new GUIStyle();

		Mystyle_1.font = _font;

		if(bIsblack)
		{
			Mystyle_1.normal.textColor = Color.black;
		}
		else
		{
			Mystyle_1.normal.textColor = Color.white;
		}

		Mystyle_1.fontSize = 30;

		// GUIStyle is a class, so all three fields reference one style object.
		MybackupStyle = Mystyle_1;

		Mystyle = Mystyle_1;
		
		Mystyle.alignment = TextAnchor.MiddleCenter;
	}

	public virtual void SetFontSize(int _size)
	{
		// Resizes the shared style for every later draw.
		Mystyle_1.fontSize = _size;
		
		MybackupStyle = Mystyle_1;
		
		Mystyle = Mystyle_1;
	}

	public virtual void ShowFont2(Rect _position, string _text)
	{
		GUI.Label(_position, _text, Mystyle);
	}

	public virtual void ShowFont(Rect _position, string _text)
	{
		GUI.Label(_position, _text, Mystyle);
	}

	public virtual void ShowFontBold(Rect _position, string _text)
	{
		Color _prevColor = Mystyle.normal.textColor;

		Mystyle.normal.textColor = outColor;
		
		// From (x, y), the outline copies land at (x-2, y), (x+1, y), (x-1, y-2) and (x-1, y+1);
		// the fill lands at (x-1, y-1).
		_position.x -= 2;
		GUI.Label(_position, _text, Mystyle);
		
		_position.x += 3;
		GUI.Label(_position, _text, Mystyle);
		
		_position.x -= 2;
		_position.y -= 2;
		GUI.Label(_position, _text, Mystyle);
		
		_position.y += 3;
		GUI.Label(_position, _text, Mystyle);
		

		_position.y -= 2;
		
		Mystyle.normal.textColor = inColor;
		GUI.Label(_position, _text, Mystyle);
		// Keeps later plain ShowFont calls in the original color.
		Mystyle.normal.textColor = _prevColor;
		Mystyle = MybackupStyle;
	}
}
