/*
 * Plays a brief texture flash while im_work is true, then switches itself off and parks the object
 * at x = 100.
 */
using System;
using UnityEngine;

[Serializable]
public class speed_boomEffect : MonoBehaviour
{
	public bool im_work;
	public bool im_ready;
	public float TimeCheck;
	public Transform trans;
	public Material target_material;
	public int now_frame = 1;

	public virtual void Start()
	{
		trans = transform;
		im_work = false;
		int result = 100;

		var save = trans.position;
		save.x = result;
		trans.position = save;
	}

	public virtual void FixedUpdate()
	{
		if (!im_work)
		{
			return;
		}

		if (!im_ready)
		{
			im_ready = true;
			// The first active step only arms the timer and each later step adds 0.038, so 0.038 ×
			// 6 = 0.228 passes 0.2 on the seventh active step.
			TimeCheck = 0;
		}
		else
		{
			TimeCheck += 0.038f;
		}

		if (target_material != null)
		{
			// The steps cycle through tile offsets 0.501 and 0.601, then a zero-scale blank step,
			// and repeat every three steps.
			if (now_frame == 1)
			{
				target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
				target_material.mainTextureOffset = new Vector2(0.501f, 0.75f);
				now_frame++;
			}
			else if (now_frame == 2)
			{
				target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
				target_material.mainTextureOffset = new Vector2(0.601f, 0.75f);
				now_frame++;
			}
			else if (now_frame == 3)
			{
				target_material.mainTextureScale = new Vector2(0, 0);
				now_frame = 1;
			}
		}

		if (TimeCheck > 0.2f)
		{
			TimeCheck = 0;
			im_work = false;
			int result2 = 100;

			var save2 = trans.position;
			save2.x = result2;
			trans.position = save2;
			now_frame = 1;
		}
	}
}
