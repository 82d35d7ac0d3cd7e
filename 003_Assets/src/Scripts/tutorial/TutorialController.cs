/*
 * Builds the tutorial hitman: it grays the camera background, loads three hitman textures and
 * creates a Combo on the hitman's base transform. It gives that same Combo to StoreImage and
 * SkillListUI, then starts it on the idle skill list. FixedUpdate plays it each physics step. Idle
 * resets it to the idle list, and Clear drops the Combo and texture references.
 */
using System;
using UnityEngine;

[Serializable]
public class TutorialController : MonoBehaviour
{
	public Transform hitmanTransform;
	public Combo combo;
	public Texture2D[] hitman = new Texture2D[3];
	private Color backgroundColor = (Color)new Color32(50, 50, 50, 255);

	public virtual void Start()
	{
		hitmanTransform = GameObject.Find("HitmanPanel/Rotation/base").transform;
		Camera.main.backgroundColor = backgroundColor;
		hitman[0] = Resources.Load("player/hitman/skill/hitman_sprite1_1", typeof(Texture2D)) as Texture2D;
		hitman[1] = Resources.Load("player/hitman/skill/hitman_sprite2_1", typeof(Texture2D)) as Texture2D;
		hitman[2] = Resources.Load("player/hitman/skill/hitman_sprite3_1", typeof(Texture2D)) as Texture2D;

		Debug.Log("1 : " + (hitmanTransform).name);
		combo = new Combo(hitmanTransform, hitman);
		(Camera.mainCamera).GetComponent<StoreImage>().tutorialPlayer = combo;
		GameObject.Find("GUICamera").GetComponent<SkillListUI>().tutorialPlayer = combo;
		var array = new string[1];
		array[0] = "idle_skill_txt";
		combo.Update(array);
		combo.Init();
	}

	public virtual void FixedUpdate()
	{
		combo.Play();
	}

	public virtual void Clear()
	{
		if (combo != null)
		{
			combo.my_gun_img = null;
		}
		combo = null;

		hitman[0] = null;
		hitman[1] = null;
		hitman[2] = null;
	}

	public virtual void Idle()
	{
		var array = new string[1];
		array[0] = "idle_skill_txt";
		combo.Init();
		combo.Update(array);
	}
}
