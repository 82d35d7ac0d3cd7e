/*
 * An empty MonoBehaviour whose Unity callbacks all do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class s1_subGUi : MonoBehaviour
{
	public s1_subGUi()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
