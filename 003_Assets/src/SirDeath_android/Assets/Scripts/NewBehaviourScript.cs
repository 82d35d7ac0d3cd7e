using UnityEngine;
using System;

[Serializable]
public class NewBehaviourScript : MonoBehaviour {

	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		camera.orthographicSize = Screen.height / 2.0f;
	}
}
