using UnityEngine;

[System.Serializable]
public class PlaneMove : MonoBehaviour
{
	// Time needed to move 1 unit per second.
	private readonly float 		velocity = 5.0f;
	//퍼지디는 곳도, 조산팀 캐릭터도 다 움직이기로 변경 && 바닥에 펴지디가 움직이는 범위 설정
	private readonly float limitMoveX = 30f;
	private readonly float limitMoveY = 0;
	private readonly float limitMoveZ = 20f;
	
	//퍼지디 형태를 유지 또는 축소를 위함.
	private readonly Vector3	localScale = new Vector3(64,0,48);
		
	//Time of destination arrival by firstPosition  - destination
	private float 		clock = 0;
	
	Transform			myTransform;
	
	private Vector3 		dest;
	
	private Vector3 	positionXZ;
	private Vector3 	position_X_Z;
	private Vector3 	position_XZ;
	private Vector3 	positionX_Z;

	// Use this for initialization
	
	public virtual void Start () 
	{
		myTransform = transform;
		dest = new Vector3 (limitMoveX, 0, limitMoveZ);
		// One step is velocity * clock. With a fixedDeltaTime of 0.02 that is 5 * 0.02 = 0.1 units
		// per FixedUpdate, or 5 units per second.
		clock = Time.fixedDeltaTime;
	
		// The four corners are (±30, 0, ±20); y is always 0, so the object is pulled onto that
		// plane.
		positionXZ = new Vector3 (limitMoveX, 0, limitMoveZ);
		position_X_Z = new Vector3 (-limitMoveX, 0, -limitMoveZ);
		position_XZ = new Vector3 (-limitMoveX, 0, limitMoveZ);
		positionX_Z = new Vector3 (limitMoveX, 0, -limitMoveZ);
	}
	
	
	// Update is called once per frame
	
	public virtual void FixedUpdate () 
	{
		// MoveTowards lands exactly on dest, so arrival is detected. The object doesn't move on
		// the frame when a new corner is picked.
		if(dest == myTransform.position){
			// Range yields 0–3. If it picks the current corner, another pick happens on the next
			// step.
			int random = Random.Range(0,4);
			switch(random)
			{
			case 0: dest = positionXZ; break;
			case 1: dest = positionX_Z; break;
			case 2: dest = position_XZ; break;
			case 3: dest = position_X_Z; break;
			}
		}else{
		myTransform.position = Vector3.MoveTowards(myTransform.position, dest, velocity * clock);
		}
	}
}
