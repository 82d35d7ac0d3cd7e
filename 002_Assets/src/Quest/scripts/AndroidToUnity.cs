/*
 * Receives string callbacks by method name and turns them into public fields and the static
 * playing flag, which other code polls. Gift results set requestResultFlag on both success and
 * failure, and cpiResultState tells which one happened. Purchase results go on to the GoldSync in
 * the scene. onStop and onGameResume switch playing, and on resume a pending cpiViewOpenCheck
 * becomes cpiViewOpen.
 */
using UnityEngine;

public class AndroidToUnity : MonoBehaviour {
    void Awake()
    {
        
    }

    public bool CPIResultOK = false;
    public string CPI = null;
    public bool requestResultFlag = false;
    public string errorMsg = null;

    public bool cpiViewOpen = false;
    public bool cpiViewOpenCheck = false;

    public CPIResultState cpiResultState;




    public void onGetGift(string arg)
    {
        Debug.Log("onGetGift JSON Data : \"" + arg);
        cpiResultState = CPIResultState.Success;
        CPI = arg;
        requestResultFlag = true;
    }

    public void onGetGiftFailed(string arg)
    {
        Debug.Log("onGetGiftFailed arg : \"" + arg);

        // Only the exact strings "Error" and "JSONException" get their own states; any other
        // value, null included, falls to Default, and errorMsg keeps the raw text.
        if (arg == "Error")
            cpiResultState = CPIResultState.Error;
        else if (arg == "JSONException")
            cpiResultState = CPIResultState.JSONException;
        else
            cpiResultState = CPIResultState.Default;



        requestResultFlag = true;
        errorMsg = arg;
    }

    // the purchase dialog's answers (the publisher's callback names, as RalratiaiOSListener has them), handed on to
    // the gold server as the buy result, which nothing else sends
    void OnPurchasesComplete(string strItemID)
    {
        (FindObjectOfType(typeof(GoldSync)) as GoldSync).SendBuyItemAndroidResult(1, 0, 0);
    }

    void OnPurchasesError(string strError)
    {
        (FindObjectOfType(typeof(GoldSync)) as GoldSync).SendBuyItemAndroidResult(0, int.Parse(strError), 0);
    }

    void RalratiaLiveOnEvent(string arg)
    {
        Debug.Log("RalratiaLiveOnEvent arg : \"" + arg);
    }	

	void onStop ( string arg ){
		
		Debug.Log ("onStop arg : \""+arg);
		playing = false;
	}
	void onGameResume ( string arg ){
		
		Debug.Log ("onGameResume arg : \""+arg);
		playing = true;

        if (cpiViewOpenCheck)
        {
            cpiViewOpen = true;
            cpiViewOpenCheck = false;
        }
	}

    public static bool playing = true;

    void OnGUI()
    {
        // Pressing C sends a success with "0" as the gift data, so the success path can be started
        // from the keyboard.
        if (Input.GetKeyUp(KeyCode.C))
        {
            onGetGift("0");
        }
    }
}
