using UnityEngine;

[System.Serializable]
public class CPIPopup : MonoBehaviour
{
	public FontExample fontexample;
	public AudioPoolManager audioPool;
	public GoldSync goldSync;
	public AndroidToUnity androidToUnity;
	public LanguageTable languageTable;
	public MaxGoldPopup maxGoldPopup;
	public StoreView storeView;

	public CPIState cpiState;

	public ImagePanel PopBg;
	public ImagePanel closeBtn;
	public UIPanel labelText;
	
	public TouchRect touchRect;

	public bool init;
	public bool activePop;
	public bool success;
	public bool beforeChangeClose;
	public bool requestFlag;
	public bool complete;

	//현재 레벨 및 이전 모달상태 저장
	public int loadedLv;
	public int beforeModalIndex;

	//CPI 미션 획득한 부락코인 보상
	public int cpiGold;

	//CPI 로딩처리 변수
	public ImagePanel loadingImg;
	public Material loadingMat;
	
	public bool loadingAnimPlay;
	public bool loadingAnimPause;
	public int nowFrame;
	public int totalFrame;
	public float frameRate;
	public float beforeFrameTime;
	public float saveTime;

	public bool cpiOpen;

	//===업데이트===
	public virtual void Update()
	{
		// Everything below uses objects created in Init.
		if(!init) return;
		
		StateChecker();

		if(loadingAnimPlay && !loadingAnimPause) 
			LoadingAnimating();
	}

	//CPI팝업 초기화
	public virtual void Init()
	{
		//레벨체크
		loadedLv = Application.loadedLevel;
	
		//각 레벨마다 필요한 객체 가져옴
		if(loadedLv == 2)
		{
			fontexample = GameObject.Find("Camera").GetComponent<FontExample>();
			audioPool = GetComponent<AudioPoolManager>();
			goldSync = GetComponent<GoldSync>();
			
			androidToUnity = GameObject.Find("AndroidToUnity").GetComponent<AndroidToUnity>();
			
			languageTable = GetComponent<LanguageTable>();
		}
		else if(loadedLv == 6)
		{
			fontexample = GameObject.Find("Main Camera").GetComponent<FontExample>();
			audioPool = GameObject.Find("Main Camera").GetComponent<AudioPoolManager>();
			goldSync = GameObject.Find("Main Camera").GetComponent<GoldSync>();
			androidToUnity = GameObject.Find("AndroidToUnity").GetComponent<AndroidToUnity>();
			languageTable = GetComponent<LanguageTable>();
			maxGoldPopup = GetComponent<MaxGoldPopup>();
			storeView = GetComponent<StoreView>();
		}
		
		//팝업 필요한 이미지 생성
		PopBg = fontexample.CreateImage("cpiPopBg", 90f, 100f, 300, 120, "GUI/common/black");
		PopBg.SetDepth(1);
		PopBg.SetRenderered(false);
		
		// The close hit area checked in the ActivePop state is 347,95 with size 48x48, which is
		// this 28x28 button widened by 10 on every side.
		closeBtn = fontexample.CreateImage("cpiPopCloseBtn", 357f, 105, 28, 28, "GUI/common/no1");
		closeBtn.SetDepth(0);
		closeBtn.SetRenderered(false);
		
		labelText = fontexample.ACreateCenter("cpiPopText", 240f, 160f, string.Empty, 16, 0, (int)(280 * ARect.rate));
		labelText.SetDepth(0);
		labelText.SetRenderered(false);
		
		//모달상태 설정 - 로비 스토어팝업 모달 (4) + 1 = 5
		touchRect.SetSettingModal(5);
		
		//로딩 프레임 설정
		frameRate = 2.5f;
		totalFrame	= 12;

		//로딩 이미지 생성
		loadingImg = fontexample.CreateImage("cpiLoading", 180, 100, 120, 120, "gui/common/network_loading");
		loadingImg.SetDepth(0);
		loadingImg.myMaterial.shader = Shader.Find("Particles/Alpha Blended");
		loadingMat = loadingImg.renderer.material;
		loadingMat.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.666666f));
		loadingMat.SetTextureScale("_MainTex", new Vector2(0.25f, 0.333333f));
		loadingImg.SetRenderered(false);
		
		init = true;
		
		//CPI 보상값
		cpiGold = 0;
		
		//CPI 상태 - init
		cpiState = CPIState.Init;
	}

	//=CPI 팝업 보여줌=
	public virtual bool ShowPop()
	{
		if(!init || activePop)
		{
			Debug.Log("CPI 팝업 ShowPop 함수 호출이 잘못되었습니다.");
			return false;
		}

		//팝업 활성화
		PopBg.SetRenderered(true);
		closeBtn.SetRenderered(true);
		labelText.SetRenderered(true);

		//팝업 오픈 상태
		activePop = true;

		// Saved so that HidePop can restore the modal that was active before the popup.
		beforeModalIndex = TouchRect.GetCurrentModal();
		
		//현재 모달 상태 - 팝업
		TouchRect.SetCurrentModal(5);
		
		//보상 성공인지 실패인지에 따라 텍스트 변경
		if(success)
			labelText.SetText(string.Format(languageTable.GetName("cpisuccess"), cpiGold));
		else
			labelText.SetText(languageTable.GetName("cpierror"));
		
		//==상태 설정 - 팝업 보여줌==
		cpiState = CPIState.ActivePop;
		
		// ShowPop moves the state to ActivePop, so the ShowPop state runs only once after a
		// successful call.
		return true;
	}

	//==CPI 팝업 감춰줌==
	public virtual bool HidePop()
	{
		if(!init || !activePop)
		{
			Debug.Log("CPI 팝업 HidePop 함수 호출이 잘못되었습니다.");
			return false;
		}


		//팝업 닫힘
		activePop = false;

		//모달 상태
		TouchRect.SetCurrentModal(beforeModalIndex);
		
		PopBg.SetRenderered(false);
		closeBtn.SetRenderered(false);
		labelText.SetRenderered(false);
		
		//		==상태 설정 - CPI 팝업 종료==
		cpiState = CPIState.Ending;
		
		return true;
	}

	//=로딩 실행=
	public virtual void LoadingAnimating()
	{
		//Time.timeSinceLevelLoad? -> 게임 시작(씬 로드가 끝난 시점으로부터 경과된 초[읽기 전용]
		if(Time.timeSinceLevelLoad < beforeFrameTime + frameRate) return;

		//프레임 하나 증가
		nowFrame++;

		//현재 프레임 시간 갱신
		beforeFrameTime = Time.timeSinceLevelLoad;

		if(nowFrame >= totalFrame) nowFrame = 0;
		
		// Frame 0 uses the same offset that Init and LoadingAnimPlay set.
		if(nowFrame == 0) loadingMat.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.666666f));
		else if(nowFrame == 1) loadingMat.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.666666f));
		else if(nowFrame == 2) loadingMat.SetTextureOffset("_MainTex", new Vector2(0.75f, 0.666666f));
		else if(nowFrame == 3) loadingMat.SetTextureOffset("_MainTex", new Vector2(0f, 0.3333333f));
		else if(nowFrame == 4) loadingMat.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.3333333f));
		else if(nowFrame == 5) loadingMat.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.3333333f));
		else if(nowFrame == 6) loadingMat.SetTextureOffset("_MainTex", new Vector2(0.75f, 0.3333333f));
		else if(nowFrame == 7) loadingMat.SetTextureOffset("_MainTex", new Vector2(0f, 0f));
		else if(nowFrame == 8) loadingMat.SetTextureOffset("_MainTex", new Vector2(0.25f, 0f));
		else if(nowFrame == 9) loadingMat.SetTextureOffset("_MainTex", new Vector2(0.5f, 0f));
		else if(nowFrame == 10) loadingMat.SetTextureOffset("_MainTex", new Vector2(0.75f, 0f));
		else if(nowFrame == 11) loadingMat.SetTextureOffset("_MainTex", new Vector2(0f, 0.6666667f));
	}

	//==로딩 FX 시작==
	public virtual void LoadingAnimPlay()
	{
		//플레이하는 상태임
		loadingAnimPlay = true;
		
		//프레임 초기화
		nowFrame = 0;
		// Starting from now delays the first frame change by a full frameRate.
		beforeFrameTime = Time.timeSinceLevelLoad;
		loadingMat.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.666666f));
		loadingImg.SetRenderered(true);
		
		//모달 상태 설정
		beforeModalIndex = TouchRect.GetCurrentModal();
		TouchRect.SetCurrentModal(5);
	}

	//==로딩 FX Pause==
	public virtual void LoadingAnimPause()
	{
		loadingAnimPause = true;
		// saveTime holds minus the time since the last frame. For example, last frame at 10.0 and
		// pause at 11.0 give -1.0.
		saveTime = beforeFrameTime - Time.timeSinceLevelLoad;
	}

	//==로딩 FX Play==
	public virtual void LoadingAnimResume()
	{
		loadingAnimPause = false;
		// Carries the time already elapsed across the pause. With saveTime -1.0 and resume at
		// 20.0, beforeFrameTime becomes 19.0, so the next frame comes at 21.5, 1.5 s after resume,
		// as it would have before the pause.
		beforeFrameTime = Time.timeSinceLevelLoad + saveTime;
	}

	//==로딩 Stop==
	public virtual void LoadingAnimStop()
	{
		loadingAnimPlay = false;
		loadingImg.SetRenderered(false);

		//모달상태 재설정
		TouchRect.SetCurrentModal(beforeModalIndex);
	}

	//=상태에 따른 처리=
	public virtual void StateChecker()
	{	
		switch(cpiState)
		{
			//대기상태
		case CPIState.Init:
			//CPI 참여페이지에서 다시 돌아온 경우
			if(CPIView.cpiOpenFlag)
			{
				cpiState = CPIState.Resume;
				PopBg.gameObject.layer = 10;
				closeBtn.gameObject.layer = 10;
				labelText.gameObject.layer = 10;
				loadingImg.gameObject.layer = 10;
				androidToUnity.cpiViewOpen = false;
			}
			break;
			
			//CPI 참여페이지(CPI View)를 오픈함
		case CPIState.CPIOpen:
			Debug.Log("CPI : Open");

			if(androidToUnity.cpiViewOpen)
			{
				cpiState = CPIState.Resume;

				PopBg.gameObject.layer = 10;
				closeBtn.gameObject.layer = 10;
				labelText.gameObject.layer = 10;
				loadingImg.gameObject.layer = 10;
				androidToUnity.cpiViewOpen = false;
			}
			break;
			
			//참여페이지(CPIView) 창을 닫고 다시 CPIPop으로 돌아옴
		case CPIState.Resume:
			if(UnityToAndroid.sendListen)
			{
				Debug.Log("CPI : Resume");
				
				//lobby - UnityToAndroid / main - UnityToAndroidMain
				UnityToAndroid.requestRalratiaGift();

				//로딩 FX Start
				LoadingAnimPlay();

				//상태변경
				cpiState = CPIState.Ready;				
				// Cleared so the gift request is sent only once per resume.
				UnityToAndroid.sendListen = false;
			}
			break;
			
			//CPI 미션 보상요청 준비
		case CPIState.Ready:
			if(androidToUnity.requestResultFlag)
			{
				Debug.Log("CPI : Ready");
				
				//상태변경
				cpiState = CPIState.Receive;
				// The state is set to Receive before requestResult, whose own assignment of Wait
				// or Ending overrides it. For any other result state it stays Receive.
				androidToUnity.requestResultFlag = false;
				
				//CPI 보상요청 결과 전달
				requestResult(androidToUnity.cpiResultState, androidToUnity.CPI);
				androidToUnity.CPI = string.Empty;
			}
			break;
			
			//CPI 보상처리
		case CPIState.Receive:
			Debug.Log("CPI : Receive");
			break;
			
			//CPI 보상에 따른 부락코인 처리
		case CPIState.Wait:
			//Main
			if(loadedLv == 6 && loadingAnimPlay && success)
			{
				//서버에러
				if(goldSync.state == ConnectState.CASH_INCREASEORDECREASE_ERROR)
				{
					Debug.Log("CPI : Waite - ErrorCPI");
					cpiState = CPIState.ShowPop;
					// Clearing success makes ShowPop show the error text instead of the reward.
					success = false;
				}
				//서버연결 성공
				else if(goldSync.state == ConnectState.CASH_INCREASEORDECREASE_COMPLETE)
				{
					Debug.Log("CPI : Waite - SuccessCPI");
					cpiState = CPIState.ShowPop;
					goldSync.SendGetMaxGold();
				}
			}
			//Lobby
			else if(loadedLv == 2 && success)
			{
				//서버에러
				if(goldSync.state == ConnectState.CASH_INCREASEORDECREASE_ERROR)
				{
					Debug.Log("CPI : Waite - ErrorCPI");
					cpiState = CPIState.ShowPop;
					success = false;
				}				
				//서버연결 성공
				else if(goldSync.state == ConnectState.CASH_INCREASEORDECREASE_COMPLETE)
				{
					Debug.Log("CPI : Waite - SuccessCPI");
					cpiState = CPIState.ShowPop;
					goldSync.GoldSave();
				}
			}
			else if(!success)
			{
				Debug.Log("CPI : Waite - Fail showpop");
				cpiState = CPIState.ShowPop;
			}
			break;
			
			//CPI 보상 요청 결과값으로 팝업 보임
		case CPIState.ShowPop:
			Debug.Log("CPI : Showpop");
			
			//로딩 FX Stop
			if(loadingAnimPlay) LoadingAnimStop();
			
			//CPIpop 화면 보임
			ShowPop();
			break;
			
			//CPI 팝업 열람 중
		case CPIState.ActivePop:
			//터치 갱신
			TouchRect.Refresh();
			
			//팝업 X 버튼 터치
			touchRect.Touch(347f, 95f, 48, 48);
			
			//터치함
			if(touchRect.isGenerated)
			{
				//버튼 터치 효과음
				audioPool.PlayFxM("click");
				
				//팝업 감춤
				HidePop();
				
				//팝업 닫기 완료
				complete = true;
			}
			break;
			
			//CPI 관련 처리 완료됨 -> end
		case CPIState.Ending:
			Debug.Log("CPI : Ending");
			
			// Only level 6 moves on to End. On level 2 the state stays Ending.
			if(loadedLv == 6)
			{
				//상태 변경
				cpiState = CPIState.End;

				//서버와 연결 끝남
				if(goldSync.state == ConnectState.OK)
				{
					goldSync.GoldSave();
					goldSync.state = ConnectState.NONE;
				}
				//goldSync 연결 종료됨 - 최대 골드 처리
				else if(goldSync.state == ConnectState.ENDING)
				{
					Debug.Log("MAXGOLD SHOWPOP");
					goldSync.GoldSave();
					maxGoldPopup.Init();
					maxGoldPopup.maxGoldPopState = MaxGoldPopState.ShowPop;
				}

				//현재 보유한 골드 갱신
				storeView.RefreshMyGold();
			}			
			break;
			
			//cpi 종료
		case CPIState.End:
			break;
		}
	}

	//==CPI 보상 요청 처리==
	public virtual void requestResult(CPIResultState resultState, string reward)
	{
		//보상요청 처리 중
		if(requestFlag)
		{
			Debug.LogError("CPIPop : 보상 처리중에 실행하셨습니다.");
			return;
		}

		//보상처리 switch문
		switch(resultState)
		{
			//보상 성공
		case CPIResultState.SUCCESS:
			Debug.Log("CPI : Success");
			
			success = true;
			// Throws if reward is not an integer. cpiGold accumulates until GetGold, and the
			// running total is what gets sent.
			cpiGold += int.Parse(reward);

			goldSync.SendCashIncreaseDecrease(cpiGold, "CPI", true);
			cpiState = CPIState.Wait;

			// Any further result is rejected until Reset clears this flag.
			requestFlag = true;
			break;
			
			//보상 실패 - 보상 처리 오류
		case CPIResultState.JSONEXCEPTION:
			Debug.Log("CPI : JSONException");

			if(loadingAnimPlay) LoadingAnimStop();
			androidToUnity.requestResultFlag = false;
			cpiState = CPIState.Ending;
			break;
			
			//보상 실패 - 미션을 다 수행하지 않음
		case CPIResultState.ERROR:
			Debug.Log("CPI : Error");
			
			success = false;
			cpiState = CPIState.Wait;
			requestFlag = true;
			break;
			
			//보상 실패 - 미션을 다 수행하지 않음
		case CPIResultState.FAIL:
			Debug.Log("CPIError");

			success = false;
			cpiState = CPIState.Wait;
			requestFlag = true;
			break;
		}
	}
	
	//=CPI 보상을 최대 골드에 적용=
	public virtual int GetGold()
	{
		int tempCpiGold = cpiGold;
		// Gives the reward away once; a second call returns 0.
		cpiGold = 0;
		return tempCpiGold;
	}

	//CPI 초기화
	public virtual void Reset()
	{
		// The state is reset only on level 6. It goes back to None if Init has never run.
		if(loadedLv == 6)
		{
			if(init) cpiState = CPIState.Init;
			else cpiState = CPIState.None;
		}
		
		//CPI 완료
		complete = false;
		
		//프레임 초기화
		nowFrame = 0;
		saveTime = 0;
		beforeFrameTime = 0;
		success = false;
		
		//보상처리 요청 다시 false
		requestFlag = false;
		// Clears the AndroidToUnity flags so that a stale view or result does not restart the
		// flow.
		androidToUnity.requestResultFlag = false;

		//CPIView 오픈 관련 변수 초기화
		androidToUnity.cpiViewOpen = false;
		androidToUnity.cpiViewOpenCheck = false;

		//CPI 처리변수 초기화
		androidToUnity.errorMsg = string.Empty;
		androidToUnity.cpiResultState = CPIResultState.NONE;
		androidToUnity.CPI = string.Empty;
	}

	//==테스트 출력용==
	public virtual void OnGUI()
	{
		// Pressing B or N forces the completion or error state, which lets the Wait state go on
		// without a server reply.
		if(Input.GetKeyUp(KeyCode.B))
			goldSync.state = ConnectState.CASH_INCREASEORDECREASE_COMPLETE;

		if(Input.GetKeyUp(KeyCode.N))
			goldSync.state = ConnectState.CASH_INCREASEORDECREASE_ERROR;
	}

}
