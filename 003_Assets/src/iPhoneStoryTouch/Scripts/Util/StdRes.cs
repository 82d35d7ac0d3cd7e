using System;
using UnityEngine;

/// <summary>
/// 표준 해상도 저장소.
/// </summary>
public static class StdRes
{
	[NonSerialized] public static float width  = 480;
	[NonSerialized] public static float height = 320;
}
