// Stand-in of the SysFont native text plugin (SysFontText component, SysFont.Alignment): it holds the text and its
// settings and sizes its transform to the text, as the plugin does; nothing is drawn (the host prints the texts).
using System;
using UnityEngine;

public static class SysFont
{
	public enum Alignment { Left = 0, Center = 1, Right = 2, MiddleCenter = 1 }
}

[RequireComponent(typeof(MeshFilter), typeof(MeshRenderer))]
public class SysFontText : MonoBehaviour
{
	public enum PivotAlignment { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	[SerializeField] string text = "";
	[SerializeField] int fontSize = 16;
	[SerializeField] int maxWidthPixels = 2048;
	[SerializeField] SysFont.Alignment alignment = SysFont.Alignment.Left;
	[SerializeField] Color fontColor = Color.white;
	[SerializeField] bool isBold, isItalic;
	[SerializeField] PivotAlignment pivot = PivotAlignment.Center;

	public string Text { get { return text; } set { text = value ?? ""; Resize(); } }
	public int FontSize { get { return fontSize; } set { fontSize = value; Resize(); } }
	public int MaxWidthPixels { get { return maxWidthPixels; } set { maxWidthPixels = value; Resize(); } }
	public SysFont.Alignment Alignment { get { return alignment; } set { alignment = value; } }
	public Color FontColor { get { return fontColor; } set { fontColor = value; } }
	public bool IsBold { get { return isBold; } set { isBold = value; } }
	public bool IsItalic { get { return isItalic; } set { isItalic = value; } }
	public PivotAlignment Pivot { get { return pivot; } set { pivot = value; } }
	public int TextWidthPixels { get; private set; }
	public int TextHeightPixels { get; private set; }

	// a plain measure: half the font size a character, lines wrapped at MaxWidthPixels
	void Resize()
	{
		int lineWidth = 0, lines = 0;
		foreach (string line in text.Split('\n'))
		{
			int w = (int)Math.Ceiling(line.Length * fontSize * 0.5);
			int wrapped = Math.Max(1, (int)Math.Ceiling(w / (double)Math.Max(1, maxWidthPixels)));
			lines += wrapped;
			lineWidth = Math.Max(lineWidth, Math.Min(w, maxWidthPixels));
		}
		TextWidthPixels = lineWidth;
		TextHeightPixels = lines * fontSize;
		if (gameObject != null) transform.localScale = new Vector3(TextWidthPixels, TextHeightPixels, 1f);
	}

	void Awake() { Resize(); }
}
