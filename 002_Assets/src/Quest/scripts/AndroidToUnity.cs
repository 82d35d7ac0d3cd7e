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

        if (arg == "Error")
            cpiResultState = CPIResultState.Error;
        else if (arg == "JSONException")
            cpiResultState = CPIResultState.JSONException;
        else
            cpiResultState = CPIResultState.Default;



        requestResultFlag = true;
        errorMsg = arg;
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
        if (Input.GetKeyUp(KeyCode.C))
        {
            onGetGift("0");
        }
    }
}
