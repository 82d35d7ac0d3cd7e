/*
 * A MonoBehaviour that exposes one player_base and six UVContor key references as public
 * serialized fields, so the editor or other scripts can set them; its own lifecycle methods take
 * no action.
 */
using System;
using UnityEngine;

[Serializable]
public class Keypad_ui : MonoBehaviour
{
	public player_base PlayerBase;

	public UVContor tLeftKeyBase;

	public UVContor tRightKeyBase;

	public UVContor tKick1KeyBase;

	public UVContor tKick2KeyBase;

	public UVContor tWeapon21KeyBase;

	public UVContor tWeapon2KeyBase;

	public Keypad_ui()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update_DownKey(int _select)
	{
		if (_select != 1)
		{
			if (_select != 2)
			{
				if (_select != 3)
				{
					if (_select != 4)
					{
						if (_select != 5)
						{
							if (_select == 6)
							{
							}
						}
					}
				}
			}
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
