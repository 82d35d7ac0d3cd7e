using UnityEngine;
using System;

// An after-image body of the hitman: shows the sprite sheet a/b/c of the hitman, as player_base.change_img does.
[Serializable]
public class change_copy : MonoBehaviour
{
	public player_base main_script;
	private Material myMaterial;
	private string sprite_type = string.Empty;

	void Awake()
	{
		myMaterial = renderer.material;
	}

	public virtual void change_img(string d_num)
	{
		if (sprite_type == d_num) return;
		myMaterial.mainTexture = main_script.txHitMan_Body[d_num == "a" ? 0 : d_num == "b" ? 1 : 2];
		sprite_type = d_num;
	}
}
