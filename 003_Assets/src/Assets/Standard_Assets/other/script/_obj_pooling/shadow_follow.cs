/*
 * Keeps this object's world y fixed at eff_p_y on each physics tick while bShow_Shadow is set. The
 * first tick only caches the transform.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class shadow_follow : MonoBehaviour
{	
	public float eff_p_z;
	public float eff_p_y;
	public float eff_p_x;

	
	//on/off
	public bool bShow_Shadow;
	
	//=============================//

	public Transform my_transform;

	//======
	public virtual void FixedUpdate ()
	{
		if(bShow_Shadow == false)
			return;
		
		//don`t make error~
		if(!my_transform)
			my_transform = transform;
		else
		{
			Vector3 pos = my_transform.position;
			pos.y = eff_p_y;
			my_transform.position = pos;
		}
	}
}
