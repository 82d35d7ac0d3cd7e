// Levels of the part "Game": see Scenes.cs.
using System;
using UnityEngine;

public static partial class Scenes
{
	static void Game()
	{
	}

	static void GamePrefabs()
	{
	}
}
