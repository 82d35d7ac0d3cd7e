/*
 * A serializable MonoBehaviour whose only method, Main, has an empty body.
 */
using UnityEngine;

[System.Serializable]
public class AUIManager : MonoBehaviour {
	public  void Main ()  {
	}
}
