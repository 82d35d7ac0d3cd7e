/*
 * Empty MonoBehaviour whose Main method does nothing.
 */
using UnityEngine;

[System.Serializable]
public class StoreInput : MonoBehaviour {
	public  void Main ()  {
	}
}
