using UnityEngine;
using System;

// Holds the stage, its GUI and the player of the fight scene, the endless-mode switch (PlayerPrefs InfinityMode)
// and the round state the stage reads, and starts the stage once every script has started: the map and enemy
// data, the intro cut-in and the clock. The endless mode's rounds have no entry in the game and are not built.
[Serializable]
public class InfinityManager : MonoBehaviour
{
	public stageControl stage;
	public s1_gui gui;
	public player_base player;

	public bool infModeToggle;
	public InfStep infStep = InfStep.None;
	public int loadingStep;
	public int pTimeH, pTimeM, pTimeS;

	private bool stageStarted;

	// the main menu: back to the normal mode's state
	public void Init()
	{
		infModeToggle = PlayerPrefs.GetInt("InfinityMode") == 1;
		infStep = InfStep.None;
		loadingStep = 0;
		pTimeH = pTimeM = pTimeS = 0;
	}

	// called by the stage and its GUI as they wake and start
	public void StageInit()
	{
		infModeToggle = PlayerPrefs.GetInt("InfinityMode") == 1;
	}

	public int GetNowStageNum()
	{
		return 1;
	}

	public int GetTotalSeconds()
	{
		return pTimeH * 3600 + pTimeM * 60 + pTimeS;
	}

	// the first frame after the stage and its GUI have started
	void Update()
	{
		if (stageStarted || stage == null || gui == null || gui.playerbase == null)
			return;
		stageStarted = true;
		stage.StageLoad();
		gui.Init_WayPoint();
		BinaryPref.SetInt("MyTime", 1);
		gui.MyTime_Update();
		stage.MyTime_Update();
		gui.playerbase.MyTime_Update();
	}
}
