/*
 * Test behaviour that draws four GUI buttons, each calling a named Java method on the current
 * Unity Android activity with the inspector's P_ID, or with no argument for the whole-auth call.
 * BP_IP and BP_PORT are cleared on Start and are not read anywhere else here.
 */
using UnityEngine;

public class TestAndroidLib : MonoBehaviour
{
    public string APP_ID;
    public string P_ID;
    public string BP_IP;
    public int BP_PORT;
	// Use this for initialization
	void Start ()
	{
		BP_IP = null;
		BP_PORT = 0;
	}
	
	void OnGUI()
	{
		if (GUI.Button(new Rect(120, 20, 100, 30),"Purchase")) {
			popPurchaseDlg(P_ID);
		}
		
		if (GUI.Button(new Rect(120, 60, 100, 30),"Purchase")) {
			sendItemAuth(P_ID);
		}
		
		if (GUI.Button(new Rect(120, 100, 100, 30),"Purchase")) {
			sendItemWholeAuth();
		}

		if (GUI.Button(new Rect(120, 140, 100, 30),"Purchase")) {
			sendItemUse(P_ID);
		}
	}

	public void popPurchaseDlg( string item)
	{
		// Each call gets UnityPlayer.currentActivity and invokes the underscore-prefixed method by
		// name. The using blocks release both Java references afterwards.
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
			jo.Call ("_popPurchaseDlg",item);
		}
	}
	
	public void sendItemAuth( string item ) 
	{
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
			jo.Call ("_sendItemAuth", item);
		}
	}

	public void sendItemWholeAuth()
	{
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
			jo.Call ("_sendItemWholeAuth");
		}
	}

	public void sendItemUse(string item)
	{
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
			jo.Call ("_sendItemUse", item);
		}
	}
}
