/*
 * Spins the object in place every frame, steadily about three world axes, or from the Horizontal
 * and Vertical inputs when manual is set.
 */
using UnityEngine;

public class rotator : MonoBehaviour {

public float xSpeed=1;
public float ySpeed=1;
public float zSpeed=1;
public bool manual=false;
public void Update (){
	if(!manual){
	// Speeds are degrees per second about world axes through the object's own position. For
	// example, ySpeed 90 at 0.02 s per frame turns 1.8 degrees about world right.
	transform.RotateAround(transform.position, Vector3.right, ySpeed * Time.deltaTime);
	transform.RotateAround(transform.position, Vector3.up, xSpeed * Time.deltaTime);
	transform.RotateAround(transform.position, Vector3.forward, zSpeed * Time.deltaTime);
	}else{
		if (Input.GetAxis("Horizontal")!=0)
			transform.RotateAround(transform.position, Vector3.up, Input.GetAxis ("Horizontal") * xSpeed * Time.deltaTime);
		if (Input.GetAxis ("Vertical")!=0)
			transform.RotateAround(transform.position, Vector3.right, Input.GetAxis ("Vertical") * ySpeed * Time.deltaTime);
	}
 	
 	
}
}
