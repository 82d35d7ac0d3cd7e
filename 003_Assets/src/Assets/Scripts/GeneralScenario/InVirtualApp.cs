/*
 * Unity component whose SendRequestObject ignores index, blocks its calling thread three seconds,
 * then returns true.
 */
using System;


using UnityEngine;

[System.Serializable]
public class InVirtualApp : MonoBehaviour{

	public virtual bool SendRequestObject(int index)
	{
		System.Threading.Thread.Sleep(3000);
		

		return true;
	}
	
	
	
	public virtual void Main() {}
	
}
