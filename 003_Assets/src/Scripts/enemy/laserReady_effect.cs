/*
 * Plays a one-shot ready flash. While im_work is set and playerbase.MyTime is non-zero, each fixed
 * step moves target_material's texture offset through six regions of a sheet tiled at 0.1 scale.
 * After a set number of steps it switches itself off and moves trans to x = 100. Other code must
 * set im_work again to restart it.
 */
using UnityEngine;

[System.Serializable]
public class laserReady_effect : MonoBehaviour {
	
	public bool im_work;
	public bool im_ready;
	public float TimeCheck;
	public float next_time;
	
	public Transform trans;
	
	public player_base playerbase;
	
	public Material target_material;
	public int now_frame = 1;
	
	public virtual void FixedUpdate(){
		if(im_work == false || playerbase.MyTime == 0) return;
	
		// The first active step only stamps next_time and zeroes TimeCheck. Every later step adds
		// 0.038, so TimeCheck counts fixed steps, not seconds.
		if(!im_ready){			
			im_ready = true;
			next_time = Time.time;
			TimeCheck = 0;						
		} else {
			TimeCheck += 0.038f;
		}//if
	
		if(target_material){	
			switch(now_frame){
				case 1:
				// A delay of 0 means frame 1 shows on the step it is reached; each later frame
				// waits 0.15 s of Time.time after the one before.
				if(Time.time < next_time + 0)
					break;
				target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
				target_material.mainTextureOffset = new Vector2(0.898f, 0.65f);
				
				now_frame++;
				next_time = Time.time;				
				break;
				
				case 2:
				if(Time.time < next_time + 0.15f)
					break;
				target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
				target_material.mainTextureOffset = new Vector2(0.501f, 0.65f);
				
				now_frame++;
				next_time = Time.time;				
				break;
				
				case 3:
				if(Time.time < next_time + 0.15f)
					break;
				target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
				target_material.mainTextureOffset = new Vector2(0.601f, 0.65f);
				
				now_frame++;
				next_time = Time.time;				
				break;
				
				
				case 4:
				if(Time.time < next_time + 0.15f)
					break;
				target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
				target_material.mainTextureOffset = new Vector2(0.701f, 0.65f);
				
				now_frame++;
				next_time = Time.time;				
				break;
				
				case 5:
				if(Time.time < next_time + 0.15f)
					break;
				target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
				target_material.mainTextureOffset = new Vector2(0.801f, 0.65f);
				
				now_frame++;
				next_time = Time.time;				
				break;
				
				case 6:
				if(Time.time < next_time + 0.15f)
					break;
				target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
				target_material.mainTextureOffset = new Vector2(0.898f, 0.65f);
				
				// next_time is not restamped here, so frame 1 is shown again on the very next
				// step.
				now_frame = 1;
				break;
				
			}
			
		}
		
		// 1.7 / 0.038 ≈ 44.7, so the flash ends on the 45th increment, 46 active steps after it
		// starts.
		if(TimeCheck > 1.7f){
			TimeCheck = 0;
			
			im_work = false;
			im_ready = false;
			
			int temp = 100;
			Vector3 temp_P = trans.position;
			temp_P.x = temp;
			trans.position = temp_P;	
			
		}
		
	}
}
