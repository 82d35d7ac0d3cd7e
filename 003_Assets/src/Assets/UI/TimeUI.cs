/*
 * Builds a lookup table of texture rectangles: UVPosition keeps four parallel corner arrays, and
 * TimeUI.Init fills ten side-by-side cells along the top strip of a texture. Entry i in all four
 * arrays belongs to one cell, so a rectangle is read at one shared index. Start does not build the
 * table; only Init does.
 */
using UnityEngine;

[System.Serializable]
public class UVPosition
{
	public Vector2[] uvPos1;

	public Vector2[] uvPos2;

	public Vector2[] uvPos3;

	public Vector2[] uvPos4;

	/// <summary>
	/// Each array gets num entries, all (0,0) until assigned.
	/// </summary>
	public UVPosition(int num)
	{
		this.uvPos1 = new Vector2[num];
		this.uvPos2 = new Vector2[num];
		this.uvPos3 = new Vector2[num];
		this.uvPos4 = new Vector2[num];
	}
}

[System.Serializable]
public class TimeUI : MonoBehaviour
{
	public UVPosition textureUV;

	public UnityEngine.Transform Test;

	public virtual void Start()
	{
	}

	public virtual void Init()
	{
		// Replaces any textureUV already set, including one serialized from the inspector. Cell i
		// spans u from about 0.078·i to 0.078·(i+1); for example, index 2 spans 0.156 to 0.234.
		// Every cell spans v from 0.896 to 1.
		this.textureUV = new UVPosition(10);
		// With v = 1 at the texture's top, uvPos1 is top-left, uvPos2 top-right, uvPos3
		// bottom-left and uvPos4 bottom-right.
		this.textureUV.uvPos1[0] = new Vector2(0, 1);
		this.textureUV.uvPos2[0] = new Vector2(0.0781f, 1);
		this.textureUV.uvPos3[0] = new Vector2(0, 0.896f);
		this.textureUV.uvPos4[0] = new Vector2(0.0781f, 0.896f);
		this.textureUV.uvPos1[1] = new Vector2(0.0781f, 1);
		this.textureUV.uvPos2[1] = new Vector2(0.156f, 1);
		this.textureUV.uvPos3[1] = new Vector2(0.0781f, 0.896f);
		this.textureUV.uvPos4[1] = new Vector2(0.156f, 0.896f);
		this.textureUV.uvPos1[2] = new Vector2(0.156f, 1);
		this.textureUV.uvPos2[2] = new Vector2(0.234f, 1);
		this.textureUV.uvPos3[2] = new Vector2(0.156f, 0.896f);
		this.textureUV.uvPos4[2] = new Vector2(0.234f, 0.896f);
		this.textureUV.uvPos1[3] = new Vector2(0.234f, 1);
		this.textureUV.uvPos2[3] = new Vector2(0.312f, 1);
		this.textureUV.uvPos3[3] = new Vector2(0.234f, 0.896f);
		this.textureUV.uvPos4[3] = new Vector2(0.312f, 0.896f);
		this.textureUV.uvPos1[4] = new Vector2(0.312f, 1);
		this.textureUV.uvPos2[4] = new Vector2(0.39f, 1);
		this.textureUV.uvPos3[4] = new Vector2(0.312f, 0.896f);
		this.textureUV.uvPos4[4] = new Vector2(0.39f, 0.896f);
		this.textureUV.uvPos1[5] = new Vector2(0.39f, 1);
		this.textureUV.uvPos2[5] = new Vector2(0.468f, 1);
		this.textureUV.uvPos3[5] = new Vector2(0.39f, 0.896f);
		this.textureUV.uvPos4[5] = new Vector2(0.468f, 0.896f);
		this.textureUV.uvPos1[6] = new Vector2(0.468f, 1);
		this.textureUV.uvPos2[6] = new Vector2(0.546f, 1);
		this.textureUV.uvPos3[6] = new Vector2(0.468f, 0.896f);
		this.textureUV.uvPos4[6] = new Vector2(0.546f, 0.896f);
		this.textureUV.uvPos1[7] = new Vector2(0.546f, 1);
		this.textureUV.uvPos2[7] = new Vector2(0.625f, 1);
		this.textureUV.uvPos3[7] = new Vector2(0.546f, 0.896f);
		this.textureUV.uvPos4[7] = new Vector2(0.625f, 0.896f);
		this.textureUV.uvPos1[8] = new Vector2(0.625f, 1);
		this.textureUV.uvPos2[8] = new Vector2(0.703f, 1);
		this.textureUV.uvPos3[8] = new Vector2(0.625f, 0.896f);
		this.textureUV.uvPos4[8] = new Vector2(0.703f, 0.896f);
		// The last cell ends at u = 0.781, so the strip to its right belongs to no entry.
		this.textureUV.uvPos1[9] = new Vector2(0.703f, 1);
		this.textureUV.uvPos2[9] = new Vector2(0.781f, 1);
		this.textureUV.uvPos3[9] = new Vector2(0.703f, 0.896f);
		this.textureUV.uvPos4[9] = new Vector2(0.781f, 0.896f);
	}

	public virtual void Main()
	{
	}

	public TimeUI() {}
}
