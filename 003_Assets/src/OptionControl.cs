/*
 * An empty MonoBehaviour whose constructor and Main take no action.
 */
using System;
using UnityEngine;

[Serializable]
public class OptionControl : MonoBehaviour
{
	public OptionControl()
	{
	}

	public virtual void Main()
	{
	}
}
