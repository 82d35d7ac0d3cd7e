// Levels of the part "Menu": see Scenes.cs.
using System;
using UnityEngine;

public static partial class Scenes
{
	static void Menu()
	{
	}

	static void MenuPrefabs()
	{
	}
}
