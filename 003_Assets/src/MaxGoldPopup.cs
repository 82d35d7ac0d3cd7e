/*
 * Shows a modal notice when gold is already at its maximum, then closes it when its close button
 * is tapped. Init builds the panels for the menu or store scene and must run before anything else.
 * The popup is driven by maxGoldPopState, which Update advances each frame. ShowPop saves the
 * active touch modal and switches to 5, and HidePop restores the saved modal.
 */
using System;
///////////////////////// MaxGoldPopup /////////////////////////////////
//최대치 골드에서 획득시 뜨는 최대획득량 팝업
///////////////////////////////////////////////////////////////////////////
using UnityEngine;

[Serializable]
public class MaxGoldPopup : MonoBehaviour
{
    public FontExample fontexample;
    public AudioPoolManager audioPool;
    public LanguageTable languageTable;
    public StoreView storeView;

    public ImagePanel popBg;
    public ImagePanel closeBtn;
    public UIPanel labelText;
    public TouchRect touchRect;
    public bool init = false;
    public bool activePop = false;

    public bool beforeChangeClose;
    public int beforeModalIndex;

    /// <summary>
    /// Scene index saved by Init. Index 2 takes the font factory from "Camera"; index 6 uses
    /// components on this object and also moves panels to layer 10 when shown.
    /// </summary>
    public int loadedLv;
	public MaxGoldPopState maxGoldPopState;




    public virtual void Update()
    {
        if (!init) return;
		StateChecker ();
    }

    public virtual void Init()
    {
        loadedLv = Application.loadedLevel;

        if (loadedLv == 2)
            fontexample = GameObject.Find("Camera").GetComponent<FontExample>();
        else if (loadedLv == 6)
        {
            fontexample = GetComponent<FontExample>();
            storeView = GetComponent<StoreView>();
        }

        audioPool = GetComponent<AudioPoolManager>();
        languageTable = GetComponent<LanguageTable>();

        popBg = fontexample.CreateImage("maxGoldPopBg", 90, 100, 300, 120, "GUI/common/black");
        popBg.SetDepth(1);
        popBg.SetRenderered(false);


        closeBtn = fontexample.CreateImage("maxGoldPopCloseBtn",347+10, 95+10, 28, 28, "GUI/common/no1");
        closeBtn.SetDepth(0);
        closeBtn.SetRenderered(false);

        // The text is built from the "maxgold" format string with 999999, and it is formatted
        // again in ShowPop.
        labelText = fontexample.ACreateCenter("maxGoldPopText", 90 + 150, 100 + 60, string.Format(languageTable.GetName("maxgold"), 999999), 16, 0, (int)(280 * ARect.rate));
        labelText.SetDepth(0);
        labelText.SetRenderered(false);

        touchRect.SetSettingModal(5);
        init = true;
		maxGoldPopState = MaxGoldPopState.Init;
    }

    public virtual bool ShowPop()
    {

		// Refuses to show before Init or while already open, so beforeModalIndex is never
		// overwritten by the popup's own modal 5.
		if(!init || activePop)
		{
			Debug.Log("MaxGold 팝업 : ShowPop 호출이 잘못되었습니다.");
			return false;
		}

        if (loadedLv == 6)
        {
            popBg.gameObject.layer = 10;
            closeBtn.gameObject.layer = 10;
            labelText.gameObject.layer = 10;
        }

        labelText.SetText(string.Format(languageTable.GetName("maxgold"), 999999));
        popBg.SetRenderered(true);
        closeBtn.SetRenderered(true);
        labelText.SetRenderered(true);
        activePop = true;
        beforeModalIndex = TouchRect.GetCurrentModal();
        TouchRect.SetCurrentModal(5);
		maxGoldPopState = MaxGoldPopState.ActivePop;
		return true;
    }

    public virtual bool HidePop()
    {

		if(!init || !activePop)
		{
			Debug.Log("MaxGold 팝업 : HidePop 함수 호출이 잘못되었습니다.");
			return false;
		}

        activePop = false;
        TouchRect.SetCurrentModal(beforeModalIndex);
        popBg.SetRenderered(false);
        closeBtn.SetRenderered(false);
        labelText.SetRenderered(false);
		maxGoldPopState = MaxGoldPopState.Ending;
		return true;
    }

	/// <summary>
	/// Per-frame step: setting ShowPop opens the popup. In ActivePop, a tap within a 10 px margin
	/// around the close button at (357,105) hides it. The state then moves Ending, End over one
	/// more frame.
	/// </summary>
	public virtual void StateChecker()
	{
		switch (maxGoldPopState) {
		case MaxGoldPopState.Init: return;
		case MaxGoldPopState.ShowPop: ShowPop(); break;
		case MaxGoldPopState.ActivePop: 
			TouchRect.Refresh();
			
			touchRect.Touch(347, 95, 48, 48);
			if(touchRect.isGenerated)
			{
				audioPool.PlayFxM("click");
				HidePop();
			}
			
			break;
        case MaxGoldPopState.Ending: maxGoldPopState = MaxGoldPopState.End; break;
		case MaxGoldPopState.End: return;
		}
	}		

	public virtual void Main(){}

}
