/*
 * Start and Main have empty bodies, so this component performs no work.
 */
using UnityEngine;
using System;

[Serializable]
public class SetInformation : MonoBehaviour
{
	public virtual void Start()
	{}
	public void Main(){}
}
