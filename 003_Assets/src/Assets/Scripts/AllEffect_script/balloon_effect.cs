/*
 * Animates a rising sprite effect. Start finds the Player-tagged object, picks a texture by its
 * player_base flag and builds a six-step offset table; FixedUpdate then cycles that offset and
 * moves the object up and sideways according to showright. Start must run first, since FixedUpdate
 * uses the cached material and table.
 */
using UnityEngine;

[System.Serializable]
public class balloon_effect : MonoBehaviour 
{
	public float[]		fOffset_Data ;
	public float		nOffset_count ;
	public float		fTime_check ;
	public Transform	meTransform ;
	private GameObject	whoplayer;
	private player_base	Player_base;
	private float		fTime_count ;
	public Material		my_Material ;
	public Color		my_color  ;
	public bool			color_changer  ;

	void Start() 
	{
		whoplayer		= GameObject.FindWithTag("Player");
		Player_base 	= whoplayer.GetComponent(typeof(player_base)) as player_base;
        
		// The offsets rise to 0.3 and fall back, so the frame sequence ping-pongs rather than
		// jumping from 0.3 straight to 0.
		fOffset_Data  = new float[6] ;
		fOffset_Data[0]=0;
		fOffset_Data[1]=0.1f;
		fOffset_Data[2]=0.2f;
		fOffset_Data[3]=0.3f;
		fOffset_Data[4]=0.2f;
		fOffset_Data[5]=0.1f;
		
		my_Material = meTransform.renderer.material ;
		if(Player_base.bIsEnemy_16bit == true)
			my_Material.mainTexture = Resources.Load("enemy/zombie/16bit_boss9_sprite_3", typeof(Texture)) as Texture2D;
		else
			my_Material.mainTexture = Resources.Load("enemy/zombie/boss9_sprite_3", typeof(Texture)) as Texture2D;
	}


	void FixedUpdate ()
	{		
		if(color_changer == true)
		{
			my_Material.SetColor("_Color",my_color);
			color_changer = false ;
		}

		my_Material.mainTextureOffset = new Vector2(fOffset_Data[(int)nOffset_count],0.02f);	


		// With fTime_check 0.1 the counter reads 0, 0.038, 0.076, 0.114, so the index advances on
		// every fourth step and wraps from 5 to 0.
		if(fTime_count >= fTime_check)
		{
			fTime_count = 0 ;
			nOffset_count = nOffset_count + 1 ;
			if(nOffset_count > 5)
				nOffset_count = 0 ;
		}
		else
		{
			fTime_count = fTime_count + 0.038f ;
		}
	
			
		if(Player_base.showright == false )
		{	
			float	fRes1 = transform.position.x + 0.01f ;
			Vector3 pos = transform.position;
			pos.x = fRes1;
			transform.position = pos;
		}
		else
		{
			float	fRes1 = transform.position.x - 0.01f ;
			Vector3 pos = transform.position;
			pos.x = fRes1;
			transform.position = pos;
		}
		float	fRes2 = transform.position.y + 0.01f ;
		Vector3 pos2 = transform.position;
		pos2.y = fRes2;
		transform.position = pos2;

	}
	public void Main() {}
}
