// Levels of the part "Screens": see Scenes.cs.
using System;
using UnityEngine;

public static partial class Scenes
{
	static void Tutorial()
	{
	}

	static void Credit()
	{
	}

	static void Score()
	{
	}

	static void ScreensPrefabs()
	{
	}
}
