/*
 * Computes a uniform scale and offset that fit a 480x320 layout inside the current screen, adding
 * bars above and below or at the sides; Update_Resolution must be called before the fields hold
 * values.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class GUI_CameraSet : UnityEngine.MonoBehaviour
{
	public float fIPadSacle;
	public UnityEngine.Vector2 Resolution_Pos;
	public virtual void Update_Resolution() 
	{
		float a = default(float);
		fIPadSacle = UnityBuiltins.parseInt(UnityEngine.Screen.width) / 480f;
		a = 320 * fIPadSacle;
		// For example, 1024x768 gives a scale of 2.133 and a height of 682.7, which fits, so the y
		// offset is 42.7.
		if (a <= UnityBuiltins.parseInt(UnityEngine.Screen.height))
		{
			Resolution_Pos.y = (UnityEngine.Screen.height - a) / 2;
			Resolution_Pos.x = 0;
		}
		else
		{
			fIPadSacle = UnityEngine.Screen.height / 320f;
			a = 480f * fIPadSacle;
			Resolution_Pos.x = (UnityBuiltins.parseInt(UnityEngine.Screen.width) - a) / 2f;
			Resolution_Pos.y = 0;
		}
		return;
	}
	
	public virtual void Start() 
	{
		return;
	}
	
	public virtual void Update() 
	{
		return;
	}
	
	public virtual void Main() 
	{
		return;
	}
	
}
