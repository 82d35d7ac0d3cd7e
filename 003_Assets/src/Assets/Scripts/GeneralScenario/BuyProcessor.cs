/*
 * Serializable Unity component holding only an empty constructor and an empty, overridable Main.
 */
using UnityEngine;

[System.Serializable]
public class BuyProcessor : MonoBehaviour {
	public BuyProcessor() {
	}
	
	public virtual void Main() {}
}
