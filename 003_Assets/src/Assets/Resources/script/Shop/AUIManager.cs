using UnityEngine;

[System.Serializable]
public class q : MonoBehaviour {
	public  void Main ()  {
	}
}
