using UnityEngine;
using System;

[Serializable]
public class LoadingStage : MonoBehaviour
{
	private int main_Stage;
	
	private int sub_Stage;

	public Texture2D txTip;
	
	public Texture2D[] txLoading;

	public float TimeCount;
	
	public int nTextureIndex;

	public bool Test;
	
	public Texture2D txBlack;
	
	public int nTip_Count;

	public string game_Level;
	
	public float fLoadingTime;

	public int nWait_Time;

	public bool bStage_Select;

	public Texture2D txLooadingBG;
	
	public Texture2D txLoadingIM;
	
	public Texture2D txTexBox;

	public Vector2 vImageTilling;

	public Vector2 vIndexCount;

	public float fCountTime;

	private GUIStyle MyGUIStyle;

    public LoadingStage()
	{
		nTextureIndex = 1;
	}

	/// <summary>
	/// Every fixed step adds 0.038 to the timer. Ten steps give 0.38, which is below 0.3846, so the
	/// animation moves on one frame every eleventh fixed step. Once nTextureIndex reaches 12, the
	/// animation stops on that frame.
	/// </summary>
	public virtual void FixedUpdate()
	{
		if (nTextureIndex < 12)
		{
			TimeCount = TimeCount + 0.038f;
			if (TimeCount > 0.3846f)
			{
				TimeCount = 0;
				nTextureIndex++;
				// Moves the cell in the sprite sheet. Starting at index 1 in cell (0,0), indices 2
				// and 3 step right to x=1 and x=2. Index 4 jumps to (0,1), index 8 to (0,2) and
				// index 12 to (0,3).
				if (nTextureIndex == 4 || nTextureIndex == 8 || nTextureIndex == 12)
				{
					vIndexCount.x = 0;
					vIndexCount.y = vIndexCount.y + 1f;
				}
				else
				{
					vIndexCount.x = vIndexCount.x + 1f;
				}
				if (nTextureIndex > 12)
				{
					nTextureIndex = 12;
				}
			}
		}
	}

	/// <summary>
	/// Sets fLoadingTime and nWait_Time from the scene recorded in BeforeScene. Only value 5 sets
	/// bStage_Select and gives the longer settings. Values not listed leave all three fields
	/// unchanged.
	/// </summary>
	public virtual void Update_LoadingTime()
	{
		switch(BinaryPref.GetInt("BeforeScene"))
		{
		case 1:
		case 2:
		case 3:
		case 4:
		case 6:
			{
				fLoadingTime = 0.15f;
				nWait_Time = 2;
				break;
			}
		case 5:
			{
				bStage_Select = true;
				fLoadingTime = 0.3846f;
				nWait_Time = 5;
				break;
			}
		}
	}

	public virtual void Awake()
	{
		print(Application.loadedLevelName);
		// Runs in Awake so that game_Level is set before Start or any stage-advance call reads it.
		GameLevel_Update();
	}

	public virtual void Start()
	{
		nTip_Count = 10;
		// This creates 13 empty slots and loads no textures into them.
		txLoading = new Texture2D[13];
		// Random.Range with int arguments excludes the maximum, so with nTip_Count = 10 this picks
		// tip1 through tip9.
		txTip = Resources.Load("Gui/Loading/image/tip" + UnityEngine.Random.Range(1, nTip_Count), typeof(Texture)) as Texture2D;
		txBlack = Resources.Load("Gui/Loading/image/black", typeof(Texture)) as Texture2D;
		MyGUIStyle = new GUIStyle();
		MyGUIStyle.alignment = TextAnchor.MiddleCenter;
		MyGUIStyle.normal.textColor = Color.white;
		MyGUIStyle.fontSize = 16;
		txLooadingBG = Resources.Load("Gui/Loading/image/bg/4", typeof(Texture)) as Texture2D;
		txLoadingIM = Resources.Load("Gui/Loading/image/Loading_light", typeof(Texture)) as Texture2D;
		txTexBox = Resources.Load("Gui/Loading/image/Loading_textbg", typeof(Texture)) as Texture2D;
	}

	/// <summary>
	/// Stage pairs 5-4, 9-4 and 10-4 save their own fixed value under Challenge_Main, flush it and
	/// load scene 3. Every other pair clears ChallengeMod, records the main stage and loads scene
	/// 4.
	/// </summary>
	public virtual void ChellegneMod()
	{
		if (main_Stage == 5 && sub_Stage == 4)
		{
			BinaryPref.SetInt("Challenge_Main", 52);
			BinaryPref.Flush();
			GC.Collect();
			Application.LoadLevel(3);
		}
		else if(main_Stage== 9 && sub_Stage == 4)
		{
			BinaryPref.SetInt("Challenge_Main", 92);
			BinaryPref.Flush();
			GC.Collect();
			Application.LoadLevel(3);
		}
		else if(main_Stage == 10 && sub_Stage == 4)
		{
			BinaryPref.SetInt("Challenge_Main", 102);
			BinaryPref.Flush();
			GC.Collect();
			Application.LoadLevel(3);
		}
		else
		{
			BinaryPref.SetInt("ChallengeMod", 0);
			BinaryPref.SetInt("ChallengeShow_main", main_Stage);
			Application.LoadLevel(4);
		}
	}

	/// <summary>
	/// Builds every save key from game_Level. The three end stages work as in challenge mode,
	/// except that they write the value under the level's _MainStage key.
	/// </summary>
	public virtual void StoryMod()
	{
		if(main_Stage == 5 && sub_Stage == 4)
		{
			BinaryPref.SetInt(game_Level + "_MainStage", 52);
			
			BinaryPref.Flush();
			
			GC.Collect();
			
			Application.LoadLevel(3);
		}
		else if(main_Stage == 9 && sub_Stage == 4)
		{
			BinaryPref.SetInt(game_Level + "_MainStage", 92);
			
			BinaryPref.Flush();
			
			GC.Collect();
			
			Application.LoadLevel(3);
		}
		else if(main_Stage == 10 && sub_Stage == 4)
		{
			BinaryPref.SetInt(game_Level + "_MainStage", 102);
			
			BinaryPref.Flush();
			
			GC.Collect();
			
			Application.LoadLevel(3);
		}
		else if(main_Stage == 1 && sub_Stage >= 3)
		{
			main_Stage++;
			sub_Stage = 1;
			
			GC.Collect();
			
			BinaryPref.SetInt(game_Level+"_MainStage", main_Stage);
			
			BinaryPref.SetInt(game_Level+"_SubStage", sub_Stage);
			
			// Flushes before LoadLevel so that the new stage values are stored before the scene
			// changes.
			BinaryPref.Flush();

			Application.LoadLevel(4);
		}
		else if(main_Stage != 1 && sub_Stage >= 4)
		{
			main_Stage++;
			sub_Stage = 1;
			
			BinaryPref.SetInt(game_Level+"_MainStage", main_Stage);
			BinaryPref.SetInt(game_Level+"_SubStage", sub_Stage);
			
			BinaryPref.Flush();
			
			Resources.UnloadUnusedAssets();
			
			GC.Collect();
			
			Application.LoadLevel(4);
		}
		else
		{
			sub_Stage = sub_Stage + 1;
			
			BinaryPref.SetInt(game_Level+"_SubStage", sub_Stage);
			
			BinaryPref.Flush();

			print("main_Stage : "+ main_Stage +"   sub_Stage : "+ sub_Stage);
						
			Application.LoadLevel(4);
		}
	}

	public virtual void OnGUI()
	{
		GUI.DrawTexture(new Rect(0, 0, txLooadingBG.width, txLooadingBG.height), txLooadingBG);
		// The 75×75 group clips its contents to a single sheet cell.
		GUI.BeginGroup(new Rect(202.5f, 122.5f, 75, 75));
		// The sheet is shifted by the cell offset, so cell (1,1) draws at (-75,-75) and only that
		// frame shows inside the group.
		GUI.DrawTexture(new Rect(0 - (vIndexCount.x * 75), 0 - (vIndexCount.y * 75), txLoadingIM.width, txLoadingIM.height), txLoadingIM);
		GUI.EndGroup();
		// The text box is drawn 100 pixels wider and starts 50 pixels to the left, so it extends
		// 50 pixels past each side of its own width.
		GUI.DrawTexture(new Rect(-50, 230, txTexBox.width + 100, txTexBox.height), txTexBox);
		GUI.Label(new Rect(10, 220, 460, 70), "When an enemy blue, they are", MyGUIStyle);
		GUI.Label(new Rect(10, 240, 460, 70), "in a defensive state. The defensive state can be", MyGUIStyle);
		GUI.Label(new Rect(10, 260, 460, 70), "crippled by a shotgun.", MyGUIStyle);
	}

	/// <summary>
	/// When TempGAME_MODE is 0, the difficulty comes from CURRENT_SELECT_GAME_NODE. Otherwise
	/// TempGAME_MODE itself gives the difficulty, with 1 as normal, 2 as hard and 3 as hell. Any
	/// other value leaves game_Level unchanged.
	/// </summary>
	public virtual void GameLevel_Update()
	{
		int GAME_MODE = BinaryPref.GetInt("TempGAME_MODE");
		
		if(GAME_MODE == 0)
		{
			int selectedMode = BinaryPref.GetInt("CURRENT_SELECT_GAME_NODE");
			
			if(selectedMode == 1)
			{
				game_Level = "normal";
			}
			else if(selectedMode == 2)
			{
				game_Level = "hard";
			}
			else if(selectedMode == 3)
			{
				game_Level = "hell";
			}			
		}
		else
		{
			int _mode = BinaryPref.GetInt("TempGAME_MODE");
			
			if(_mode == 1)
			{
				game_Level = "normal";
			}
			else if(_mode == 2)
			{
				game_Level = "hard";
			}
			else if(_mode == 3)
			{
				game_Level = "hell";
			}
		}
	}
	public void Main(){}
}
