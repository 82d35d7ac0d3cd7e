/*
 * Plays a timed startup logo sequence and prepares saved data on launch. Awake points both
 * preference stores at the device data path before loading, initializes Define, picks a logo image
 * by screen width and turns on push consent at first start. OnGUI then draws each frame from the
 * time since level load: the logo fading in over black, a one-time sound, black fading back over
 * the logo, and finally a load of the "logo" scene.
 */
using UnityEngine;
using System;

[Serializable]
public class RalraTia_logo : MonoBehaviour
{
	/// <summary>
	/// Left at 0. Since timeSinceLevelLoad is never negative, the all-black first branch of OnGUI
	/// is not taken.
	/// </summary>
	float backgroundOnlyTime;
	float biTime = 3;
	float bloodTime = 9;
	float displayTime = 7;
	float fadeTime = 9;
	float currentTime;

	public float logoTime;

	public Texture2D logoBI;
	public Texture2D logoBackground;
	public Texture2D logoBlood;
	public Texture2D black;

	public AudioPoolManager sound_manager;	

	/// <summary>
	/// Set once the logo sound has played, so PlayFxM runs a single time.
	/// </summary>
	public bool bflag = false;

	string AppID = "YOUR_APP_ID";
	int AddressID1 = 1348, AddressID2 = 1349, AddressID3 = 1350;
	readonly int NEONEWS_TYPE_FULL = 1, NEONEWS_TYPE_NORMAL = 2, NEONEWS_POS_BOTTOMUP = 0, NEONEWS_POS_TOPDOWN = 1, NEONEWS_POS_FULL = -1;

	public void SendCrash()
	{
		RalratiaBinding.initCrashReport("Sir Death", "feedback@studio.example");	
	}

	public void Awake()
	{
		string dataPath = UnityToAndroid.getDataPath();
		// Both paths must be set before CommonPref.Load runs.
		BinaryPref.SetPath(dataPath);
		CommonPref.SetPath(dataPath);
		CommonPref.Load();
		
		Define.Init();
	
		Debug.Log("Path2 : "+dataPath);
		Debug.Log("Path3 : "+Application.persistentDataPath);
		
		int width;
		
		width=0;
		width= Screen.width;
		
		// Screens wider than 480 pixels get the 1024 by 768 image, and others get the 480 by 320
		// one.
		if(width > 480){
			logoBI = Resources.Load("Ralratia_CI/iOS_1024_768") as Texture2D;
		}
		else{
			logoBI = Resources.Load("Ralratia_CI/iOS_480_320") as Texture2D;
		}
		
		logoBackground = Resources.Load("gui/common/white") as Texture2D;
		black = Resources.Load("gui/common/black") as Texture2D;
		
		sound_manager = gameObject.GetComponent(typeof(AudioPoolManager)) as AudioPoolManager;		
		
		// GetInt returns 0 for a missing key, so this runs on the first launch and then stores 1.
		if(PlayerPrefs.GetInt("FirstStart")==0){
			UnityToAndroid.setUserAcceptC2dm(true);
			PlayerPrefs.SetInt("FirstStart", 1);
		}
	}


		

		
	public void OnGUI()
	{
		currentTime = Time.timeSinceLevelLoad;
		
		if(currentTime < backgroundOnlyTime){
				GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), black);
		}
		else if(currentTime < (biTime + 4)){
			if(!bflag && currentTime > 2){
				sound_manager.PlayFxM("ralratiaLogo");
				bflag = true;
			}
			
			
			//display ralratia 2D
			GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), black);
			
			// Alpha here is t / 3, for example 0.5 at 1.5 s, reaching 1 at 3 s.
			float alpha = ((currentTime - backgroundOnlyTime)/(biTime - backgroundOnlyTime));
			Color iColor = GUI.color;
			iColor.a = alpha;
			GUI.color = iColor;
			GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), logoBI);						
			iColor.a = 1;
			GUI.color = iColor;
		}
		else if(currentTime < bloodTime)
		{
			//display ralratia 2D
			GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), logoBI);
			
			// Black fades in as (t - 3) / 6, so it starts at about 0.67 at 7 s and reaches 1 at 9
			// s.
			float alpha = ((currentTime - biTime)/(bloodTime - biTime));
			Color iColor = GUI.color;
			iColor.a = alpha;
			GUI.color = iColor;
			GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), black);						
			iColor.a = 1;
			GUI.color = iColor;
		}
		else
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), black);
			
			// From 9 s on, the screen is drawn black and the "logo" scene is loaded.
			Application.LoadLevel("logo");
		}
	}
}
