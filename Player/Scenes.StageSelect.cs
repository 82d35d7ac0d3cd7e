// Levels of the part "StageSelect": see Scenes.cs.
using System;
using UnityEngine;

public static partial class Scenes
{
	static void StageSelect()
	{
	}

	static void Story()
	{
	}

	static void StageSelectPrefabs()
	{
	}
}
