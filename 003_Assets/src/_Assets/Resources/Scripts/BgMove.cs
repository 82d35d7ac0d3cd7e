/*
 * Drifts a textured background around the screen in random directions. Start sizes the object and
 * makes the camera orthographic, both from the screen resolution. Update then either steps the
 * position along the current direction or, when stopped, asks MoveUpate for a new one. Hitting a
 * bound clamps the position, stops movement and records that side in nException_x or nException_y,
 * so the next pick skips it.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class BgMove : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform trans;
	public UnityEngine.Material meMaterial;
	public bool bPotion_move;
	public float fPostion_x;
	public float fPostion_y;
	public int nException_x;
	public int nException_y;
	public StageMenu stageBase;
	public UnityEngine.Camera cam;
	public virtual void Start() 
	{
		cam = UnityEngine.GameObject.Find("Camera").camera;
		cam.orthographic = true;
		// Half the screen height as the orthographic size makes one world unit equal one screen
		// pixel.
		cam.orthographicSize = UnityEngine.Screen.height / 2f;
		trans = ((UnityEngine.Component)(this)).transform;
		meMaterial = ((UnityEngine.Component)(((UnityEngine.Component)(this)).transform)).renderer.material;
		stageBase = (StageMenu)UnityEngine.GameObject.Find("StageSelect").GetComponent(typeof(StageMenu));
		// Scale follows the resolution; for example, a 1000x600 screen gives 120 on x and 72 on z.
		trans.localScale = new UnityEngine.Vector3(UnityEngine.Screen.width * 1.200000E-1f, 1f, UnityEngine.Screen.height * 1.200000E-1f);
	}
	
	public virtual void MaterialUpdate(UnityEngine.Texture2D tex) 
	{
		meMaterial.mainTexture = tex;
		float d;
		float g;
		var h = trans.position;
		// Recentring and clearing bPotion_move makes the next Update call MoveUpate for a fresh
		// direction.
		h.x = d = 0f;
		trans.position = h;
		var i = trans.position;
		i.y = g = 0f;
		trans.position = i;
		bPotion_move = false;
		return;
	}
	
	public virtual void MoveUpate() 
	{
		int a = default(int);
		bool b = default(bool);
		while (true)
		{
			// Integer Range excludes its upper bound, so a is 0 to 3. The value 3 matches no case
			// and keeps the previous fPostion_x, and a value equal to nException_x is drawn again.
			a = UnityEngine.Random.Range(0, 4);
			if (!(nException_x != a))
			{
			}
			else
			{
				switch (a)
				{
				case 0:
					fPostion_x = 0f;
					break;
				case 1:
					// The step per frame is 0.012% of the width, for example 0.12 units at width
					// 1000.
					fPostion_x = -UnityEngine.Screen.width * 1.200000E-4f;
					break;
				case 2:
					fPostion_x = UnityEngine.Screen.width * 1.200000E-4f;
					break;
				}
				b = true;
			}
			if (b)
			{
				break;
			}
		}
		b = false;
		while (true)
		{
			a = UnityEngine.Random.Range(0, 4);
			if (!(nException_y != a))
			{
			}
			else
			{
				switch (a)
				{
				case 0:
					fPostion_y = 0f;
					break;
				case 1:
					fPostion_y = -UnityEngine.Screen.height * 1.200000E-4f;
					break;
				case 2:
					fPostion_y = UnityEngine.Screen.height * 1.200000E-4f;
					break;
				}
				b = true;
			}
			if (b)
			{
				break;
			}
		}
		// With both steps zero nothing moves, and Update calls MoveUpate again on the next frame.
		if (fPostion_y == 0 && fPostion_x == 0)
		{
			bPotion_move = false;
		}
		else
		{
			if (fPostion_y != 0 && fPostion_x == 0)
			{
				if (!(fPostion_y <= 0))
				{
					fPostion_y = UnityEngine.Screen.height * 1.200000E-4f;
				}
				else
				{
					fPostion_y = -UnityEngine.Screen.height * 1.200000E-4f;
				}
				bPotion_move = true;
			}
			else
			{
				bPotion_move = true;
			}
		}
	}
	
	public virtual void Update() 
	{
		if (bPotion_move)
		{
			float a;
			var b = trans.position;
			b.x = a = trans.position.x + fPostion_x;
			trans.position = b;
			float c;
			float d;
			float e;
			float f;
			// The bound is 4% of the width on each side, for example ±40 at width 1000. Hitting
			// the left side sets nException_x to 1, so the leftward step is skipped on the next
			// pick.
			if (!(trans.position.x >= -UnityEngine.Screen.width * 4.000000E-2f))
			{
				var g = trans.position;
				g.x = c = -UnityEngine.Screen.width * 4.000000E-2f;
				trans.position = g;
				nException_x = 1;
				bPotion_move = false;
			}
			else
			{
				if (!(trans.position.x <= UnityEngine.Screen.width * 4.000000E-2f))
				{
					var h = trans.position;
					h.x = d = UnityEngine.Screen.width * 4.000000E-2f;
					trans.position = h;
					nException_x = 2;
					bPotion_move = false;
				}
			}
			// The vertical step still runs this frame even if the horizontal one has just hit a
			// bound.
			float i;
			var j = trans.position;
			j.y = i = trans.position.y + fPostion_y;
			trans.position = j;
			if (!(trans.position.y >= -UnityEngine.Screen.height * 4.000000E-2f))
			{
				var k = trans.position;
				k.y = e = -UnityEngine.Screen.height * 4.000000E-2f;
				trans.position = k;
				nException_y = 1;
				bPotion_move = false;
			}
			else
			{
				if (!(trans.position.y <= UnityEngine.Screen.height * 4.000000E-2f))
				{
					var l = trans.position;
					l.y = f = UnityEngine.Screen.height * 4.000000E-2f;
					trans.position = l;
					nException_y = 2;
					bPotion_move = false;
				}
			}
		}
		else
		{
			MoveUpate();
		}
	}
	
	public virtual void Main() 
	{
	}
	
}
