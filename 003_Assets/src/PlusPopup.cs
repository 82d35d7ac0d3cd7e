/*
 * Shows a modal popup with a background, a close button and a thank-you text formatted with a gold
 * amount, built from panels created by the FontExample component on the "Camera" object. Init must
 * run first, because Update does nothing until init is set. A state machine then steps through
 * ShowPop, ActivePop, Ending and End, and the Q key in OnGUI requests ShowPop. While open, the
 * popup replaces the current TouchRect modal index with 5 and restores the saved index when
 * closed.
 */
using UnityEngine;

[System.Serializable]
public class PlusPopup : MonoBehaviour
{
	public FontExample fontexample;
	public AudioPoolManager audioPool;			//팝업 음악
	public LanguageTable languageTable;			//naming resource

	public ImagePanel popBg;
	public ImagePanel closeBtn;
	public UIPanel labelText;
	public TouchRect touchRect;

	public bool init = false;
	public bool activePop = false;
	public bool beforeChangeClose = false;

	public int beforeModalIndex = 0;

	public int gold = 0;

	public PlusPopState plusPopState;

	
	public virtual void Update()
	{
		if(!init) return;
		StateChecker ();
	}
	
	//Popup 초기화
	public virtual void Init ()
	{
		fontexample = GameObject.Find("Camera").GetComponent<FontExample>();

		audioPool = GetComponent<AudioPoolManager>();
		languageTable = GetComponent<LanguageTable>();

		//bg shadow
		popBg = fontexample.CreateImage("plusPopBg", 90, 100, 300, 120, "GUI/common/black");
		popBg.SetDepth(1);
		popBg.SetRenderered(false);

		//close button
		closeBtn = fontexample.CreateImage("plusPopCloseBtn", 357, 105, 28, 28, "GUI/common/no1");
		closeBtn.SetDepth(0);
		closeBtn.SetRenderered(false);

		// The text is formatted with gold as it is at Init, but ShowPop formats it again with the
		// current value.
		labelText = fontexample.ACreateCenter ("plusPopText", 240, 160, string.Format(languageTable.GetName("plusthanks"),gold), 16,
		                                  0, (int)(280*ARect.rate));
		labelText.SetDepth(0);
		labelText.SetRenderered(false);

		touchRect.SetSettingModal (5);
		
		init = true;

		plusPopState = PlusPopState.Init;
	}
	
	//팝업 열기
	public virtual bool ShowPop ()
	{
		if(!init)
		{
			Debug.Log("Plus 팝업 : ShowPop 호출이 잘못되었습니다.");
			return false;
		}
		if(activePop)
		{
			Debug.Log("Plus 팝업 : ShowPop 호출이 잘못되었습니다.");
			return false;
		}
		
		
		popBg.SetRenderered(true);
		closeBtn.SetRenderered(true);
		labelText.SetRenderered(true);

		activePop = true;

		// The previous modal index is saved here so HidePop can restore it after the popup
		// releases input.
		beforeModalIndex = TouchRect.GetCurrentModal();
		TouchRect.SetCurrentModal (5);
		labelText.SetText(string.Format(languageTable.GetName("plusthanks"),gold));

		plusPopState = PlusPopState.ActivePop;
		
		return true;
	}
	
	//팝업 닫기
	public virtual bool HidePop ()
	{
		if(!init || !activePop)
		{
			Debug.Log("Plus 팝업 : HidePop 함수 호출이 잘못되었습니다.");
			return false;
		}
		
		activePop = false;
		
		//이전에 설정되어있던 모달값 복구
		TouchRect.SetCurrentModal (beforeModalIndex);
		
		popBg.SetRenderered(false);
		closeBtn.SetRenderered(false);
		labelText.SetRenderered(false);

		plusPopState = PlusPopState.Ending;
		
		return true;
	}

	public virtual void StateChecker ()
	{
		if (plusPopState == PlusPopState.Init) 
		{
			return;
		}
		
		if (plusPopState == PlusPopState.ShowPop){
			// ShowPop sets ActivePop itself on success; if it fails because the popup is already
			// open, the state is still moved to ActivePop.
			if(!ShowPop() && activePop) plusPopState = PlusPopState.ActivePop;
		}
		
		else if(plusPopState == PlusPopState.ActivePop) 
		{
			// Each frame while the popup is open, the close button's hit area is taken as its
			// 28x28 image grown by 10 on every side, giving 347, 95, 48, 48.
			TouchRect.Refresh(); //전체 초기화 단계부터..모든 키 초기화

			//Close Button Touch
			touchRect.Touch (357-10,105-10, 28+20, 28+20);
			
			//닫기버튼을 터치
			if(touchRect.isGenerated)
			{
				audioPool.PlayFxM ("click");
				HidePop();
			}
		}
		
		else if(plusPopState == PlusPopState.Ending) 
		{
			// Ending lasts exactly one Update before becoming End, where the machine stops until
			// another ShowPop request.
			plusPopState = PlusPopState.End;
		}
		
		else if (plusPopState == PlusPopState.End)
		{
			return;
		}
		
	}

	public virtual void SetGold (int _gold)
	{
		gold = _gold;
	}

	public virtual int GetGold ()
	{
		// Returns the stored amount and resets it to 0, so a second call returns 0 until SetGold
		// runs again.
		int temp = gold;
		gold = 0;
		return temp;
	}

	public virtual void OnGUI ()
	{
		if(Input.GetKeyUp(KeyCode.Q))
		{
			plusPopState = PlusPopState.ShowPop;
		}
	}
}
