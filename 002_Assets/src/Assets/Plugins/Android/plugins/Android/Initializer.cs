/*
 * Drives a test screen for the native bridge. Start looks up the scene object named AndroidToUnity
 * and registers it with UnityToAndroid as the receiver of native callbacks. Update polls that
 * object's AndroidToUnity component for a finished CPI result. OnGUI draws buttons that forward to
 * UnityToAndroid and puts status messages into text, which the label shows on the next repaint.
 */
using UnityEngine;

public class Initializer : MonoBehaviour {
	public string text;
	private GameObject m_GVListener;
	private bool bTogle;

	// Use this for initialization
	void Start () {
		m_GVListener = GameObject.Find ("AndroidToUnity");

		int test = 123123123;
		Debug.Log ("Initialize Start() : \""+test);
		Debug.Log ("Initialize UUID : \""+UnityToAndroid.getUUID());

		//Ralratia Unity Asset Listener Setting
		UnityToAndroid.setUnityListerner(m_GVListener);
		text = string.Empty;
		bTogle = false;
	}

	void Update()
	{
		// CPIResultOK works as a one-shot flag: it is cleared before text is set, so each result
		// is shown only once, and the CPI Reward button also clears it before sending a new
		// request.
		if(m_GVListener.GetComponent<AndroidToUnity>().CPIResultOK)
		{
			m_GVListener.GetComponent<AndroidToUnity>().CPIResultOK = false;
			text = "CPIOK = " + m_GVListener.GetComponent<AndroidToUnity>().CPI;
		}
	}

	void OnGUI() 
	{
		GUILayout.BeginArea(new Rect(20, 20, 600, 40));
				GUILayout.Label(text);
		GUILayout.EndArea();

		if(GUI.Button(new Rect(0, 0, 100, 30), "Hide and Show"))
		{
			// Flips bTogle, so the first press shows the banner with address id 1015 and both
			// buttons, and the second press hides them again.
			if(bTogle)	bTogle = false;
			else		bTogle = true;
			UnityToAndroid.showNewsBanner (bTogle, 1015);
			UnityToAndroid.showRalratiaLiveButton (bTogle);
			UnityToAndroid.showOfferButton (bTogle);
		}
		if(GUI.Button(new Rect(0, 40, 100, 30), "Full Banner"))
		{
			UnityToAndroid.showNewsBanner (true, 1017);
		}
		if(GUI.Button(new Rect(0, 80, 100, 30), "Local Push"))
		{
			UnityToAndroid.setLocalPushNotification(1, "Title", "Sender", "This is test message from local. ", " ", 10);
		}
		if(GUI.Button(new Rect(0, 120, 100, 30), "Push On&Off"))
		{
			if(UnityToAndroid.isUserAcceptC2dm())
			{
				UnityToAndroid.setUserAcceptC2dm(false);
				text = "Push is OFF";
			}else
			{
				UnityToAndroid.setUserAcceptC2dm(true);
				text = "Push is ON";
			}
		}
		if(GUI.Button(new Rect(0, 160, 100, 30), "CPI Reward"))
		{
			UnityToAndroid.requestRalratiaGift();
			text = "Reqest CPI Reward";
			m_GVListener.GetComponent<AndroidToUnity>().CPIResultOK = false;
		}
		if(GUI.Button(new Rect(0, 200, 100, 30), "Live Login"))
		{
			// Only a return value of 1 counts as logged in. Off Android the call returns 0, so
			// this branch requests a login, and that request does nothing there.
			if(UnityToAndroid.isRalratiaLiveLogined() == 1)
			{
				text = "Already logined";
			}
			else
			{
				UnityToAndroid.requestRalratiaLiveLogin();
				text = "Reqest Ralratia Live Login Only";
			}
		}
	}
}
