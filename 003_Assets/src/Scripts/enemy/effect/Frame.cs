/*
 * Holds one animation frame's duration, texture offset and scale, and effect name.
 */
using System;
using UnityEngine;

[Serializable]
public struct Frame
{
	public float time;
	public Vector2 offset;
	public Vector2 scale;
	public string fxName;
}
