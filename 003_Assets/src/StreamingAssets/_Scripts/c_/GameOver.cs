using UnityEngine;
using System;

// The game-over screen, on the stage object beside s1_gui: s1_gui.Game_Over enables it and lays it out on every
// GUI pass while the game is over. Its ways out are the stage's own: retry (s1_gui.Stage_ReStart reloads the
// stage) or back to the stage select.
[Serializable]
public class GameOver : MonoBehaviour
{
	private s1_gui gui;
	private Texture2D black, retry, select;
	private Rect screenRect, retryRect, selectRect;

	void Awake()
	{
		gui = gameObject.GetComponent(typeof(s1_gui)) as s1_gui;
		black = Resources.Load("tutorial/image/Black_mask_40", typeof(Texture2D)) as Texture2D;
		retry = Resources.Load("gui/stage/icon_Retry", typeof(Texture2D)) as Texture2D;
		select = Resources.Load("gui/stage/icon_Select", typeof(Texture2D)) as Texture2D;
	}

	public void Update_Rect()
	{
		screenRect = new Rect(0, 0, Screen.width, Screen.height);
		retryRect = ARect.Get(120, 160, 100, 100);
		selectRect = ARect.Get(260, 160, 100, 100);
	}

	void OnGUI()
	{
		GUI.DrawTexture(screenRect, black);
		GUI.Label(ARect.Get(190, 100, 100, 30), "GAME OVER");
		if (GUI.Button(retryRect, retry, GUIStyle.none))
		{
			enabled = false;
			gui.Stage_ReStart();
		}
		else if (GUI.Button(selectRect, select, GUIStyle.none))
		{
			enabled = false;
			Application.LoadLevel((int)GAMEINDEX.stage);
		}
	}
}
