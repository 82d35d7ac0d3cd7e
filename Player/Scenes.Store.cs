// Levels of the part "Store": see Scenes.cs.
using System;
using UnityEngine;

public static partial class Scenes
{
	static void Store()
	{
	}

	static void CPIView()
	{
	}

	static void StorePrefabs()
	{
	}
}
