/*
 * Unity component with no behaviour of its own; Main is an empty virtual hook.
 */
using UnityEngine;

[System.Serializable]
public class CashItem : MonoBehaviour {
	public CashItem() {
	}
	
	public virtual void Main() {}
}
