/*
 * Shows a loading screen as textured planes under an orthographic camera: a random background
 * image, an animated spinner cut from a 4x4 texture atlas, a tip strip and a localized tip line.
 * Start sizes the layout from the screen resolution and builds the planes, unless
 * CPIView.cpiOpenFlag is set, in which case it switches the camera and this component off. Init
 * arms the animation, and each TimeCheck call moves the shared Offset field to the next atlas
 * cell. FixedUpdate copies Offset to the spinner material and, once TimeCheck clears bIsLoading,
 * destroys everything. A grade badge pair is drawn through OnGUI when the GameGrade preference was
 * 1.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadSceneMg : MonoBehaviour
{
	public Camera MainCamera;

	public GameObject LoadingBG;

	public GameObject LoadingImg;

	public GameObject LoadingTipBg;

	public GameObject TipMesg;

	public MeshFilter TempMeshFillter;

	public Mesh TempMesh;

	public MeshRenderer TempRenerder;

	/// <summary>
	/// Scale from a 480x320 base layout to this screen, set by Update_Resolution; it sizes the
	/// spinner, the tip strip and the font.
	/// </summary>
	public float fIPadSacle;

	/// <summary>
	/// Margin that centers a 480:320 area on the screen; only one axis is ever nonzero.
	/// </summary>
	public Vector2 Resolution_Pos;

	/// <summary>
	/// Spinner frame number, running from 0 to 12.
	/// </summary>
	public int nTextureIndex;

	public float fTime_Count;

	/// <summary>
	/// Amount fTime_Count must pass before TimeCheck moves to the next frame.
	/// </summary>
	public float fLoading_Time;

	public int nTip_Count;

	public bool bIsLoading;

	/// <summary>
	/// UV offset of the spinner; Start sets it to (0, 0.75), the top-left cell of the atlas.
	/// </summary>
	public Vector2 Offset;

	public MeshRenderer LoadingRenerder;

	public Texture2D txLooadingBG;

	/// <summary>
	/// Set only by Init; until then FixedUpdate does nothing.
	/// </summary>
	public bool bStart;

	public string TipText;

	public SysFontText SysFontTextMg;

	public bool bIsPad;

	public bool ShowGameGrade;

	public Texture2D txGameGrade1;

	public Texture2D txGameGrade2;

	/// <summary>
	/// Half an inch in pixels, used as the badge width; it is 0 where Unity cannot report
	/// Screen.dpi.
	/// </summary>
	public float dpiLen;

	/// <summary>
	/// Badge height to width ratio.
	/// </summary>
	public float rate;

	public LoadSceneMg()
	{
	}

	public virtual void Awake()
	{
		UnityToAndroid.AndroidGC();
		dpiLen = Screen.dpi * 0.5f;
		rate = 1.1647059f;
	}

	public virtual void Init(float _loadingTime)
	{
		fLoading_Time = _loadingTime;
		// Matches the three tips in TipSelect. If TipSelect runs before Init, Random.Range(0, 0)
		// returns 0 and tip 1 is chosen.
		nTip_Count = 3;
		bIsLoading = true;
		bStart = true;
	}

	public virtual void Start()
	{
		if (CPIView.cpiOpenFlag)
		{
			// A disabled MonoBehaviour gets no FixedUpdate or OnGUI calls, so no planes or badges
			// appear.
			GetComponent<Camera>().enabled = false;
			enabled = false;
		}
		else
		{
			Offset = new Vector2(0f, 0.75f);
			MainCamera = gameObject.GetComponent("Camera") as Camera;
			// Update_Resolution must run before Create_Plane, which reads fIPadSacle for every
			// size.
			Update_Resolution();
			Update_Camera();
			Create_Plane();
			if (PlayerPrefs.GetInt("GameGrade") == 1)
			{
				txGameGrade2 = Resources.Load("GUI/Loading/image/grb2", typeof(Texture)) as Texture2D;
				txGameGrade1 = Resources.Load("GUI/Loading/image/grb", typeof(Texture)) as Texture2D;
				// Resetting the preference limits the badge to a single loading screen per time it
				// is set.
				PlayerPrefs.SetInt("GameGrade", 0);
				ShowGameGrade = true;
			}
		}
	}

	public virtual bool LoadingCheck()
	{
		return bIsLoading;
	}

	public virtual int Get_TextureIndex()
	{
		return nTextureIndex;
	}

	public virtual void FixedUpdate()
	{
		if (bStart)
		{
			if (bIsLoading)
			{
				// Pushes the offset computed in TimeCheck; LoadingRenerder exists only after
				// Create_Plane.
				LoadingRenerder.renderer.material.mainTextureOffset = Offset;
			}
			else
			{
				DeleteObject();
			}
		}
	}

	public virtual void OnGUI()
	{
		if (!ShowGameGrade)
		{
			return;
		}
		
			// First badge sits flush right with a margin of 0.1*dpiLen. With dpi 320 and width
			// 1280: dpiLen 160, x = 1280-160-16 = 1104, y = 16, size 160x186.4. The second badge
			// at x = 928 sits to its left.
			GUI.DrawTexture(new Rect((float)Screen.width - dpiLen - dpiLen * 0.1f, dpiLen * 0.1f, dpiLen, dpiLen * rate), txGameGrade1);
			GUI.DrawTexture(new Rect((float)Screen.width - dpiLen * 2 - dpiLen * 0.2f, dpiLen * 0.1f, dpiLen, dpiLen * rate), txGameGrade2);
	}

	public virtual bool TimeCheck()
	{
		// Returns true only on calls that advance a frame. With fLoading_Time 0.1 the counter
		// reads 0.038, 0.076, then 0.114, so every third call advances.
		fTime_Count = fTime_Count + 0.038f;
		bool stayInWhile = false;
		
			if (!(fTime_Count <= fLoading_Time))
			{
				fTime_Count = 0;
				nTextureIndex = nTextureIndex + 1;
				// Indices 4, 8 and 12 begin a new atlas row: x returns to 0 and y drops 0.25, so
				// rows run at y 0.75, 0.5, 0.25 and 0.
				if (nTextureIndex == 4 || nTextureIndex == 8 || nTextureIndex == 12)
				{
					Offset.x = 0;
					Offset.y = Offset.y - 0.25f;
				}
				else
				{
					Offset.x = Offset.x + 0.25f;
				}
				// Index 13 ends loading with the index clamped to 12. FixedUpdate then deletes the
				// screen instead of showing the stepped offset.
				if (nTextureIndex > 12)
				{
					bIsLoading = false;
					nTextureIndex = 12;
					return false;
				}
				stayInWhile = true;
			}
		return stayInWhile;
	}

	public virtual void Update_Camera()
	{
		MainCamera.orthographic = true;
		int screenH = Convert.ToInt32(Screen.height);
		// Half the screen height makes one world unit equal one pixel, which is why the planes are
		// scaled in pixels. Integer division drops the half pixel on odd heights.
		MainCamera.orthographicSize = screenH / 2;
	}

	public virtual void Update_Resolution()
	{
		float resolutionH = default(float);
		// Any width above 480 counts as pad.
		if (Screen.width > 480)
		{
			bIsPad = true;
		}
		float nIPadSacle = Convert.ToInt32(Screen.width) / 480f;
		fIPadSacle = nIPadSacle;
		resolutionH = 320 * nIPadSacle;
		// 1024x768: scale 2.133 gives a height of 682.7, which fits, so y = 42.7. 1280x720: 853
		// does not fit, so the scale becomes 2.25, the width 1080 and x = 100.
		if (resolutionH <= Convert.ToInt32(Screen.height))
		{
			Resolution_Pos.y = (Screen.height - resolutionH) / 2;
			Resolution_Pos.x = 0;
		}
		else
		{
			nIPadSacle = Screen.height / 320f;
			fIPadSacle = nIPadSacle;
			resolutionH = 480f * nIPadSacle;
			Resolution_Pos.x = (Convert.ToInt32(Screen.width) - resolutionH) / 2f;
			Resolution_Pos.y = 0;
		}
	}

	public virtual void Create_Plane()
	{
		Transform tempTransform = null;
		Quaternion tempRotation = default(Quaternion);
		// The background texture must be chosen before the first material is built.
		Select_Bg();
		LoadingBG = new GameObject();
		LoadingBG.name = "LoadingBG";
		LoadingBG.layer = 8;
		LoadingBG.transform.parent = transform;
		LoadingBG.AddComponent(typeof(MeshFilter));
		(LoadingBG.GetComponent(typeof(MeshFilter)) as MeshFilter).mesh = (Resources.Load("plane_s", typeof(Mesh)) as Mesh);
		LoadingBG.AddComponent(typeof(MeshRenderer));
		TempRenerder = (LoadingBG.GetComponent(typeof(MeshRenderer)) as MeshRenderer);
		TempRenerder.renderer.material.mainTexture = txLooadingBG;
		TempRenerder.renderer.material.shader = Shader.Find("Particles/Alpha Blended");
		tempTransform = LoadingBG.transform;
		tempRotation.eulerAngles = new Vector3(90, 180, 0);
		tempTransform.localRotation = tempRotation;
		// Depths of 1, 0.9 and 0.8 stack the background behind the spinner and tip strip, with the
		// text in front.
		tempTransform.localPosition = new Vector3(0, 0, 1);
		tempTransform.localScale = new Vector3(Screen.width, 1, Screen.height);
		LoadingImg = new GameObject();
		LoadingImg.name = "LoadingImg";
		LoadingImg.layer = 8;
		LoadingImg.transform.parent = transform;
		LoadingImg.AddComponent(typeof(MeshFilter));
		(LoadingImg.GetComponent(typeof(MeshFilter)) as MeshFilter).mesh = (Resources.Load("plane_s", typeof(Mesh)) as Mesh);
		LoadingImg.AddComponent(typeof(MeshRenderer));
		LoadingRenerder = (LoadingImg.GetComponent(typeof(MeshRenderer)) as MeshRenderer);
		LoadingRenerder.renderer.material.mainTexture = (Resources.Load("Gui/Loading/image/Loading_light", typeof(Texture2D)) as Texture2D);
		LoadingRenerder.renderer.material.shader = Shader.Find("Particles/Alpha Blended");
		LoadingRenerder.renderer.material.mainTextureOffset = Offset;
		// Shows one quarter of the texture on each axis, which is one atlas cell.
		LoadingRenerder.renderer.material.mainTextureScale = new Vector2(0.25f, 0.25f);
		tempTransform = LoadingImg.transform;
		tempRotation.eulerAngles = new Vector3(90, 180, 0);
		tempTransform.localRotation = tempRotation;
		tempTransform.localPosition = new Vector3(0, 0, 0.9f);
		tempTransform.localScale = new Vector3(75 * fIPadSacle, 1, 75 * fIPadSacle);
		LoadingTipBg = new GameObject();
		LoadingTipBg.name = "TipBG";
		LoadingTipBg.layer = 8;
		LoadingTipBg.transform.parent = transform;
		LoadingTipBg.AddComponent(typeof(MeshFilter));
		LoadingTipBg.AddComponent(typeof(MeshRenderer));
		(LoadingTipBg.GetComponent(typeof(MeshFilter)) as MeshFilter).mesh = (Resources.Load("plane_s", typeof(Mesh)) as Mesh);
		TempRenerder = (LoadingTipBg.GetComponent(typeof(MeshRenderer)) as MeshRenderer);
		TempRenerder.renderer.material.mainTexture = (Resources.Load("Gui/Loading/image/Loading_textbg", typeof(Texture2D)) as Texture2D);
		TempRenerder.renderer.material.shader = Shader.Find("Particles/Alpha Blended");
		tempTransform = LoadingTipBg.transform;
		tempRotation.eulerAngles = new Vector3(90, 180, 0);
		tempTransform.localRotation = tempRotation;
		// Centers the strip 45*s above the screen's bottom edge, so its 90*s height rests on that
		// edge. With height 768 and s 2.133, the center is at -288 and the bottom at -384.
		tempTransform.localPosition = new Vector3(0, (Screen.height / 2 - 90 * fIPadSacle + 45 * fIPadSacle) * -1, 0.9f);
		tempTransform.localScale = new Vector3(Screen.width, 1, 90 * fIPadSacle);
		TipMesg = new GameObject();
		TipMesg.name = "TipMesg";
		TipMesg.layer = 8;
		TipMesg.transform.parent = transform;
		TipMesg.AddComponent("SysFontText");
		SysFontTextMg = (TipMesg.GetComponent("SysFontText") as SysFontText);
		// Sets the text before the font size, width and alignment.
		TipSelect();
		SysFontTextMg.FontSize = (int)(16 * fIPadSacle);
		SysFontTextMg.MaxWidthPixels = Screen.width - 50;
		SysFontTextMg.Alignment = SysFont.Alignment.Center;
		TipMesg.transform.localPosition = new Vector3(0, (Screen.height / 2 - 90 * fIPadSacle + 45 * fIPadSacle) * -1, 0.8f);
	}

	public virtual void Select_Bg()
	{
		// The integer max is exclusive, giving 1 to 10, one image each. The loop body always
		// returns, so it runs at most once.
		int bgIndex = UnityEngine.Random.Range(1, 10 + 1);
		int _switch_value = bgIndex;
		while (_switch_value != 1)
		{
			if (_switch_value != 2)
			{
				if (_switch_value != 3)
				{
					if (_switch_value != 4)
					{
						if (_switch_value != 5)
						{
							if (_switch_value != 6)
							{
								if (_switch_value != 7)
								{
									if (_switch_value != 8)
									{
										if (_switch_value != 9)
										{
											if (_switch_value == 10)
											{
												txLooadingBG = Resources.Load("story/image/area05/02/story05_02_01", typeof(Texture)) as Texture2D;
											}
											return;
										}
										txLooadingBG = Resources.Load("story/image/area04/02/story04_02_02", typeof(Texture)) as Texture2D;
										return;
									}
									txLooadingBG = Resources.Load("story/image/area04/01/story04_01_04", typeof(Texture)) as Texture2D;
									return;
								}
								txLooadingBG = Resources.Load("story/image/area04/01/story04_01_02", typeof(Texture)) as Texture2D;
								return;
							}
							txLooadingBG = Resources.Load("story/image/area03/01/story03_01_03", typeof(Texture)) as Texture2D;
							return;
						}
						txLooadingBG = Resources.Load("story/image/area02/01/story02_01_07", typeof(Texture)) as Texture2D;
						return;
					}
					txLooadingBG = Resources.Load("story/image/area01/02/story01_02_04", typeof(Texture)) as Texture2D;
					return;
				}
				txLooadingBG = Resources.Load("story/image/area01/02/story01_02_01", typeof(Texture)) as Texture2D;
				return;
			}
			txLooadingBG = Resources.Load("story/image/area01/01/story01_01_05", typeof(Texture)) as Texture2D;
			return;
		}
		txLooadingBG = Resources.Load("story/image/area01/01/story01_01_03", typeof(Texture)) as Texture2D;
	}

	public virtual void DeleteObject()
	{
		UnityEngine.Object.Destroy(LoadingBG);
		UnityEngine.Object.Destroy(LoadingImg);
		UnityEngine.Object.Destroy(LoadingTipBg);
		// Frees textures left unreferenced after the planes are destroyed. TipMesg is a child, so
		// it goes with gameObject.
		Resources.UnloadUnusedAssets();
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void TipSelect()
	{
		// Range(0, 3) yields 0 to 2, shifted to 1 to 3.
		int tipIndex = UnityEngine.Random.Range(0, nTip_Count);
		tipIndex = tipIndex + 1;
		// Each supported language has its own text for indices 1 to 3. Any other language leaves
		// SysFontTextMg.Text unset.
		if (LanguageTable.GetCurrentLanguage() == "english")
		{
			int _switch_value = tipIndex;
			if (_switch_value != 1)
			{
				if (_switch_value != 2)
				{
					if (_switch_value == 3)
					{
						SysFontTextMg.Text = "Upgrade combo and lethal skills at the Shop to use various skills.";
					}
				}
				else
				{
					SysFontTextMg.Text = "There are some monsters immune to short or long range attack.";
				}
			}
			else
			{
				SysFontTextMg.Text = "Watch out for suicide bombers when attacking. Use the machine gun to kill enemies from the long range.";
			}
		}
		else if (LanguageTable.GetCurrentLanguage() == "japanese")
		{
			int _switch_value = tipIndex;
			if (_switch_value != 1)
			{
				if (_switch_value != 2)
				{
					if (_switch_value == 3)
					{
						SysFontTextMg.Text = "ショップでコンボと必殺技をアップグレードすると、色んなスキルが使えます。";
					}
				}
				else
				{
					SysFontTextMg.Text = "遠距離攻撃に強い敵や、近距離攻撃に強い敵などもいます";
				}
			}
			else
			{
				SysFontTextMg.Text = "攻撃すると自爆する敵もいます。マシンガンを利用して、遠距離から攻撃して下さい。";
			}
		}
		else if (LanguageTable.GetCurrentLanguage() == "korean")
		{
			int _switch_value = tipIndex;
			if (_switch_value == 1)
			{
				SysFontTextMg.Text = "공격을 받으면 자폭하는 적도 있습니다.기관총을 사용하여 원거리에서 제거하세요.";
			}
			else if (_switch_value == 2)
			{
				SysFontTextMg.Text = "원거리공격에 면역이거나, 근거리공격에 면역인 몹도 있습니다.";
			}
			else if (_switch_value == 3)
			{
				SysFontTextMg.Text = "상점에서 콤보와 필살기를 업그레이드 하시면 다양한 기술을 사용할 수 있습니다.";
			}
		}
	}

	public virtual void Main()
	{
	}
}
