/*
 * Shakes the child body_total and shows blood-splatter overlays beside the view. Start spawns two
 * copies of the blood prefab under this object, turns the second copy's inner blood child 180
 * degrees about Y, caches each copy's screen_effect, and finds player_base on the hitman object.
 * Each FixedUpdate jitters body_total within a sphere sized by the strongest timer still running,
 * and blood_screen moves one copy to a random spot beside this object and restarts its effect.
 */
using UnityEngine;

[System.Serializable]
public class shake_camera : MonoBehaviour {
	public float shake = 1;
	public float shakeAmount = 0.15f;
	public float shaketime;
	public float decreaseFactor = 1;
	
	public float small_shakeAmount = 0.02f;
	public float small_shaketime;
	
	public float very_small_shakeAmount = 0.01f;
	public float very_small_shaketime;
	
	public Transform blood;
	public Transform my_transform;
	public Transform shake_me;
	
	public Transform blood_clone1;
	public Transform blood_clone2;
	
	public screen_effect screen_effect1;
	public screen_effect screen_effect2;

	public Vector3 spawn_point;
	public Quaternion spawn_rotation;
	public float r_x;
	public float r_y;
	public int r_r;
	public player_base playerbase;
	
	// Use this for initialization
	public virtual void Start () {
		my_transform = this.transform;
		shake_me = my_transform.Find("body_total");
		
		blood_clone1 = Instantiate(blood, new Vector3((int)0, (int)0, 100), Quaternion.identity) as Transform;
		blood_clone2 = Instantiate(blood, new Vector3((int)0, (int)0, 100), Quaternion.identity) as Transform;
		
		blood_clone2.Find("blood").Rotate((int)0, 180, (int)0);
		
		blood_clone1.parent = my_transform;
		blood_clone2.parent = my_transform;
		
		screen_effect1 = blood_clone1.Find("blood").GetComponent(typeof(screen_effect)) as screen_effect;
		screen_effect2 = blood_clone2.Find("blood").GetComponent(typeof(screen_effect)) as screen_effect;
		
		playerbase = GameObject.Find("hitman").GetComponent(typeof(player_base)) as player_base;
	}
	
	// Update is called once per frame
	public virtual void FixedUpdate () {
		// While MyTime is 0 the timers stop and body_total keeps its last offset.
		if(playerbase.MyTime == (int)0)
			return;
		
		// Only the first positive timer counts down each step, so with shaketime 0.5 and
		// small_shaketime 1 at decreaseFactor 1, the strong shake runs 0.5 s and the small one
		// then runs 1 s.
		if((double)shaketime > (double)0)
		{
			shaketime -= decreaseFactor * Time.deltaTime;
			shake_me.localPosition = Random.insideUnitSphere * shakeAmount;
		}
		else if((double)small_shaketime > (double)0)
		{
			small_shaketime -= decreaseFactor * Time.deltaTime;
			shake_me.localPosition = Random.insideUnitSphere * small_shakeAmount;
		}
		else if((double)very_small_shaketime > (double)0)
		{
			very_small_shaketime -= decreaseFactor * Time.deltaTime;
			shake_me.localPosition = Random.insideUnitSphere * very_small_shakeAmount;
		}
		else
		{
			// Clears any negative leftover from the last decrement and recentres body_total.
			shaketime = (int)0;
			small_shaketime = (int)0;
			very_small_shaketime = (int)0;
			shake_me.localPosition = new Vector3((int)0, (int)0, (int)0);
		}
	}
	
	public virtual void blood_screen( string where  )  {
		spawn_point = my_transform.position;
		spawn_rotation = Quaternion.identity;
		r_x = Random.Range(0.3f, 0.45f);
		r_y = Random.Range(0, 0.35f);
		// The int overload excludes its maximum, giving 0 to 359 degrees.
		r_r = Random.Range((int)0, (int)360);
		spawn_point.y = spawn_point.y + r_y;
		
		// "right" shifts left by r_x and uses the mirrored clone2, and any other value shifts
		// right and uses clone1. E.g. x 0 with r_x 0.4 gives x -0.4 for "right".
		if(where == "right")
		{
			spawn_point.x = spawn_point.x - r_x;
		}
		else
		{
			spawn_point.x = spawn_point.x + r_x;
		}
		
		Transform blood;
		screen_effect effect;
		
		if(where == "right")
		{
		blood = blood_clone2;
		effect = screen_effect2;
		}
		else
		{
		blood = blood_clone1;
		effect = screen_effect1;
		}
		
		blood.position = spawn_point;
		// Resetting first keeps the random roll from adding to the previous call's rotation.
		blood.rotation = Quaternion.identity;
		blood.Rotate((int)0, (int)0, r_r);
		
		effect.restart();
	}
}
