/*
 * Each create call makes a new GameObject on layer 8, parents it to this transform, records it in
 * made, and files its panel under its name. A later panel with the same name replaces the lookup
 * entry but leaves the earlier object alive, and Clear still destroys it. The "A" forms turn
 * layout coordinates into pixels and scale the font by ARect.rate, then share CreatePanel with the
 * pixel forms. Clear destroys every object made here and empties both lookups.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

// The game's UI kit: builds image panels (ImagePanel on a plane) and text panels (UIPanel on a SysFontText)
// under its own transform, keeps them by name, and finds them again. Callers use it from their Awake,
// before its own, so it holds no state that an Awake would have to set up.
// Coordinates: "A" forms and CreateImage take the 480x320 layout (ARect); Create and CreateCenter take pixels.
[Serializable]
public class FontExample : MonoBehaviour {
	private Dictionary<string, ImagePanel> images = new Dictionary<string, ImagePanel>();
	private Dictionary<string, UIPanel> panels = new Dictionary<string, UIPanel>();
	/// <summary>
	/// Every object created here, including those whose name was later reused, so Clear can reach
	/// all of them.
	/// </summary>
	private List<GameObject> made = new List<GameObject>();

	public Transform myTransform
	{
		get { return transform; }
	}

	public virtual ImagePanel CreateImage(string name, float x, float y, float w, float h, string path)
	{
		GameObject imageObject = new GameObject(name);
		made.Add(imageObject);
		imageObject.layer = 8;
		imageObject.transform.parent = myTransform;
		imageObject.transform.rotation = Quaternion.Euler(90, 180, 0);
		imageObject.AddComponent<MeshFilter>().sharedMesh = Resources.Load("plane_s", typeof(Mesh)) as Mesh;
		// Each image gets its own new material, so changing one panel's texture or tint leaves the
		// others untouched.
		imageObject.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Mobile/Particles/Alpha Blended"));
		ImagePanel image = imageObject.AddComponent<ImagePanel>();
		// Resources.Load gives null when no asset is at the path, and that null is what the panel
		// receives.
		image.SetTexture(Resources.Load(path, typeof(Texture2D)) as Texture2D);
		image.SetPosition(x, y);
		image.SetSize(w, h);
		image.Calc();
		images[name] = image;
		return image;
	}

	public virtual ImagePanel FindImage(string name)
	{
		ImagePanel image;
		// An unknown name leaves the out value null, so FindImage and Find return null instead of
		// throwing.
		images.TryGetValue(name, out image);
		return image;
	}

	public virtual UIPanel Find(string name)
	{
		UIPanel panel;
		panels.TryGetValue(name, out panel);
		return panel;
	}

	// a hidden label; (x, y) in pixels is the anchor the alignment names
	private UIPanel CreatePanel(string name, float x, float y, string text, int fontSize, int depth, int maxWidthPixels, SysFont.Alignment alignment, SysFontText.PivotAlignment pivot)
	{
		GameObject textObject = new GameObject(name);
		made.Add(textObject);
		textObject.layer = 8;
		textObject.transform.parent = myTransform;
		SysFontText sysFontText = textObject.AddComponent<SysFontText>();
		sysFontText.FontSize = fontSize;
		sysFontText.Alignment = alignment;
		sysFontText.Pivot = pivot;
		// Zero or less leaves the text's own width limit alone; the overloads without a width pass
		// 0.
		if(maxWidthPixels > 0)
			sysFontText.MaxWidthPixels = maxWidthPixels;
		sysFontText.Text = text;
		UIPanel panel = textObject.AddComponent<UIPanel>();
		// Init must come first: it stores the transform that SetPosition uses and that
		// SetRenderered needs before it can move z.
		panel.Init(sysFontText, depth);
		// Positions are truncated to whole pixels, so 120.7 becomes 120.
		panel.SetPosition((int)x, (int)y);
		panel.SetRenderered(false);
		panels[name] = panel;
		return panel;
	}

	private UIPanel ACreatePanel(string name, float x, float y, string text, int fontSize, int depth, int maxWidthPixels, SysFont.Alignment alignment, SysFontText.PivotAlignment pivot)
	{
		Rect rect = ARect.Get(x, y, 0, 0);
		// Only the font size is scaled: with a rate of 1.5, size 15 becomes 22 after truncation.
		// The width limit stays in pixels.
		return CreatePanel(name, rect.x, rect.y, text, (int)(fontSize*ARect.rate), depth, maxWidthPixels, alignment, pivot);
	}

	public virtual UIPanel ACreate(string name, float x, float y, string text, int fontSize, int depth)
	{
		// Passing 0 as the width means no width limit is set.
		return ACreate(name, x, y, text, fontSize, depth, 0);
	}

	public virtual UIPanel ACreate(string name, float x, float y, string text, int fontSize, int depth, int maxWidthPixels)
	{
		return ACreatePanel(name, x, y, text, fontSize, depth, maxWidthPixels, SysFont.Alignment.Left, SysFontText.PivotAlignment.TopLeft);
	}

	public virtual UIPanel ACreateRight(string name, float x, float y, string text, int fontSize, int depth)
	{
		return ACreateRight(name, x, y, text, fontSize, depth, 0);
	}

	public virtual UIPanel ACreateRight(string name, float x, float y, string text, int fontSize, int depth, int maxWidthPixels)
	{
		return ACreatePanel(name, x, y, text, fontSize, depth, maxWidthPixels, SysFont.Alignment.Right, SysFontText.PivotAlignment.TopRight);
	}

	public virtual UIPanel ACreateCenter(string name, float x, float y, string text, int fontSize, int depth)
	{
		return ACreateCenter(name, x, y, text, fontSize, depth, 0);
	}

	public virtual UIPanel ACreateCenter(string name, float x, float y, string text, int fontSize, int depth, int maxWidthPixels)
	{
		return ACreatePanel(name, x, y, text, fontSize, depth, maxWidthPixels, SysFont.Alignment.Center, SysFontText.PivotAlignment.Center);
	}

	public virtual UIPanel ACreateLeftCenter(string name, float x, float y, string text, int fontSize, int depth, int maxWidthPixels)
	{
		return ACreatePanel(name, x, y, text, fontSize, depth, maxWidthPixels, SysFont.Alignment.Left, SysFontText.PivotAlignment.Left);
	}

	public virtual UIPanel Create(string name, float x, float y, string text, int fontSize, int depth)
	{
		return CreatePanel(name, x, y, text, fontSize, depth, 0, SysFont.Alignment.Left, SysFontText.PivotAlignment.TopLeft);
	}

	public virtual UIPanel CreateCenter(string name, float x, float y, string text, int fontSize, int depth)
	{
		return CreatePanel(name, x, y, text, fontSize, depth, 0, SysFont.Alignment.Center, SysFontText.PivotAlignment.Center);
	}

	// a screen point (pixels, top-left origin) in the frame the panels are placed in
	public virtual Vector3 GetPosition(float x, float y)
	{
		// On a 480x320 screen, (0, 0) maps to (-240, 160, 0) and (240, 160) maps to (0, 0). This
		// is the same mapping UIPanel.SetPosition uses, but with z fixed at 0.
		return new Vector3(x - Screen.width/2f, Screen.height/2f - y, 0);
	}

	public virtual void SetLevelColor()
	{
		foreach(KeyValuePair<string, UIPanel> panel in panels)
		{
			// Only panels whose key ends in "Lv" turn yellow; all other panels keep their color.
			if(panel.Key.EndsWith("Lv"))
				panel.Value.SetColor(Color.yellow);
		}
	}

	public virtual void Clear()
	{
		// Destroy takes effect at the end of the frame, but the lookups are emptied at once, so
		// Find returns null right away.
		foreach(GameObject panel in made)
			Destroy(panel);
		made.Clear();
		images.Clear();
		panels.Clear();
	}
}
