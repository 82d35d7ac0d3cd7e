/*
 * Runs the hitman preview on the store screen. Start loads three sprite textures and wraps the
 * "HitmanPanel/Rotation/base" transform in a Combo, then hands that Combo to the StoreImage and
 * SkillListInStore on the main camera and starts the idle clip. FixedUpdate advances it every
 * physics step. Idle restarts the idle clip, and Clear drops the Combo and the textures. After
 * Clear, FixedUpdate and Idle would use a null combo.
 */
using UnityEngine;
using System;

[Serializable]
public class TutorialControllerInStore : MonoBehaviour {
	private new Color backgroundColor = new Color32(50, 50, 50, 255);
	public Transform hitmanTransform;
	public Combo combo;
	public Texture2D[] hitman = new Texture2D[3];
	
	public  void Start ()  {
		// Needs the HitmanPanel prefab that SkillListInStore.LoadUI creates beforehand.
		hitmanTransform = GameObject.Find("HitmanPanel/Rotation/base").transform;
		Camera.main.backgroundColor = Color.black;
		
		hitman[0] = Resources.Load("player/hitman/skill/16bit_hitman_sprite1_1", typeof(Texture2D)) as Texture2D;
		hitman[1] = Resources.Load("player/hitman/skill/16bit_hitman_sprite2_1", typeof(Texture2D)) as Texture2D;
		hitman[2] = Resources.Load("player/hitman/skill/16bit_hitman_sprite3_1", typeof(Texture2D)) as Texture2D;
		
		Debug.Log("1 : " + hitmanTransform.name);
		this.combo = new Combo(this.hitmanTransform, hitman);
		Camera.mainCamera.GetComponent<StoreImage>().tutorialPlayer = combo;
		Camera.mainCamera.GetComponent<SkillListInStore>().tutorialPlayer = combo;
		
		string[] temp = {"idle_skill_txt"};
		
		combo.Update(temp);
		combo.Init();
	}
	
	public  void FixedUpdate ()  {
		combo.Play();
	}
	
	public  void Clear ()  {
		if(combo != null) {
			combo.my_gun_img = null;
		}
		combo = null;
		hitman[0] = null;
		hitman[1] = null;
		hitman[2] = null;
	}
	
	public  void Idle ()  {
		string[] temp = {"idle_skill_txt"};
		// Here Init runs before Update, the reverse of the order used in OnGUI and
		// DisplayKeyPress.
		combo.Init();
		
		combo.Update(temp);
	}
	
	public  void Main ()  {
	}
}
