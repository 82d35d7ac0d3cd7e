/*
 * Wraps calls from C# into the current Android activity through Unity's JNI helpers. The platform
 * is read once in the static constructor, and every method that reaches Java tests it first. On
 * Android, a method gets the UnityPlayer class, reads its static currentActivity field, and calls
 * a Java method on that activity by name. On other platforms it skips the call, and getters return
 * a fixed fallback instead. The using blocks dispose the JNI references after each call, so no
 * Java object is held between calls. IsPlus is the only method built on another method here,
 * GetPackageName.
 */
using UnityEngine;

public class UnityToAndroid {
	/// <summary>
	/// IsPlus looks for this substring in the package name.
	/// </summary>
	private const string plus = "plus";
	/// <summary>
	/// setUnityListerner sets this to true on any platform, and this class never sets it back to
	/// false.
	/// </summary>
	public static bool sendListen = false;
	private static RuntimePlatform _platform;

	static UnityToAndroid()
	{
		// Application.platform does not change while the player runs, so it is read once here
		// instead of on every call.
		_platform = Application.platform;
	}

	public static void setUnityListerner( GameObject listener ) {
		// listener.name is read before the platform check, so a null listener throws on every
		// platform.
		Debug.Log ( "setUnityListener : " + listener.name );


		if( _platform == RuntimePlatform.Android ) // if Build Android
		{
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" )) 
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					Debug.Log( "CURRENT ACTIVITY : " + jo.Call<string>( "toString" ) );
					// Only the GameObject's name string is passed to Java, not the object itself.
					jo.Call( "setUnityListerner", listener.name );
				}
			}
		}
		// Set even when the Java call is skipped, so it records that registration was attempted,
		// not that Java received it.
		sendListen = true;
	}

	public static void AndroidGC()
	{
		if( _platform == RuntimePlatform.Android ) // if Build Android
		{
			using( AndroidJavaClass jc = new AndroidJavaClass( "java.lang.System" ))
			{
				// Calls the static java.lang.System.gc(), which only asks the Java runtime to
				// collect garbage and does not touch the C# heap.
				jc.CallStatic( "gc" );
			}
		}
	}
	public static void SetSoundListener( string listenerName ) {
		if( _platform == RuntimePlatform.Android ) // if Build Android
		{
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" )) 
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					jo.Call( "setSoundListener", listenerName );
				}
			}
		}
	}
	public static bool GetPause() {
		
		if( _platform == RuntimePlatform.Android ) // if Build Android
		{
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" )) 
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					// mPause is read as a static field of the activity's class through the
					// instance, so its value does not depend on which activity object is current.
					return jo.GetStatic<bool>( "mPause" );
				}
			}
		}
		
		// Off Android this method reports that the game is not paused.
		return false;
	}
	
	public static string getPhoneNumber()
	{
		if( _platform == RuntimePlatform.Android ) // if Build Android
		{
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" )) 
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					return jo.Call<string>( "getPhoneNumber" );
				}
			}
		}
		
		// Off Android this getter returns the string "100", and so do getUUID and getUDID, while
		// getMacAddress and getLanguage return null.
		return "100";
	}
	
	public static string getUUID()
	{
		if( _platform == RuntimePlatform.Android ) // if Build Android
		{
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" )) 
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					return jo.Call<string>( "getUUID" );
				}
			}
		}		
	
		return "100";
	}

	public static string getUDID()
	{
		if( _platform == RuntimePlatform.Android ) // if Build Android
		{
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" )) 
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					return jo.Call<string>( "getUDID" );
				}
			}
		}		
	
		return "100";
	}

	public static string getMacAddress()
	{
		if( _platform == RuntimePlatform.Android ) // if Build Android
		{
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" )) 
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					return jo.Call<string>( "getMacAddress" );
				}
			}
		}		
		
		return null;
	}

	public static string getLanguage()
	{
		if( _platform == RuntimePlatform.Android ) // if Build Android
		{
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" )) 
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					return jo.Call<string>( "getLanguage" );
				}
			}
		}		
		
		return null;
	}	
	public static void showNewsBanner(bool show, int adressid) {
		if( _platform == RuntimePlatform.Android ) // if Build Android
		{
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" ))
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					// The same address id goes to either showNewsBanner or hideNewsBanner,
					// depending on show.
					if( show ) jo.Call( "showNewsBanner", adressid );
					else jo.Call( "hideNewsBanner", adressid );
				}
			}
		}		
	}

	public static void hideAllNewsBanner() {
		if( _platform == RuntimePlatform.Android ) // if Build Android
		{
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" ))
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					jo.Call( "hideAllNewsBanner" );
				}
			}
		}		
	}

	public static bool isUserAcceptC2dm() {
		if( _platform == RuntimePlatform.Android ) // if Build Android
		{
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" )) 
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					return jo.Call<bool>( "isUserAcceptC2dm" );
				}
			}
		}
		
		// Off Android this returns false, so the Push On&Off button in Initializer always takes
		// the branch that enables push.
		return false;
	}
	
	public static void setUserAcceptC2dm(bool isAccept) {
		if( _platform == RuntimePlatform.Android ) // if Build Android
		{
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" )) 
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					jo.Call( "setUserAcceptC2dm", isAccept );
				}
			}
		}
	}

	public static void GameExit()
	{
		if( _platform == RuntimePlatform.Android ) // if Build Android
		{
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" )) 
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					jo.Call( "GameExit" );
				}
			}
		}
	}

	public static void setLocalPushNotification(int iPushID, string strTitle, string strSender, string strMessage, string strCallBackURL, int iSeconds)
	{
		if( _platform == RuntimePlatform.Android ) // if Build Android
		{
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" )) 
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					// The arguments go in this order with these C# types (int, four strings, int).
					// JNI looks the Java method up by a signature built from them, so the Java
					// side must match or the call fails at run time.
					jo.Call( "setLocalPushNotification" , iPushID, strTitle, strSender, strMessage, strCallBackURL, iSeconds);
				}
			}
		}
	}

	public static void cancelLocalPushNotification(int iPushID)
	{
		if( _platform == RuntimePlatform.Android ) // if Build Android
		{
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" )) 
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					jo.Call( "cancelLocalPushNotification" , iPushID);
				}
			}
		}
	}

	public static void showOfferButton(bool bShow) {

		// This method returns early off Android instead of wrapping the call in the platform test,
		// with the same effect.
		if( _platform != RuntimePlatform.Android ) // if Build Android
		{
			return;
		}

		using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" )) 
		{
			using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
			{
				if(bShow)
				{
					// The bool chooses between two Java methods that take no arguments,
					// showOfferButton and hideOfferButton.
					jo.Call( "showOfferButton" );
				}
				else
				{
					jo.Call( "hideOfferButton" );
				}
			}
		}
	}
	public static void ShowOfferScreen()
	{
		if( _platform != RuntimePlatform.Android ) // if Build Android
		{
			return;
		}
		
		using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" )) 
		{
			using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
			{
				jo.Call( "ShowOfferScreen" );
			}
		}
	}	
	
	public static void requestRalratiaGift()
	{
		if (_platform != RuntimePlatform.Android) {
			return;
		}
		
		using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" )) 
		{
			using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
			{
				jo.Call("requestRalratiaGift");
			}
		}
	}

	public static bool getOfferwallEnabled()
	{
		if (_platform == RuntimePlatform.Android) {
			
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" ))
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					// The Java method name starts with a capital G and the C# name does not. JNI
					// lookups are case-sensitive, so each spelling must stay as it is.
					return jo.Call<bool>("GetOfferwallEnabled");
				}
			}
		}
		return false;
	}

	public static byte[] getRalratiaLiveID()
	{
		if (_platform == RuntimePlatform.Android) {
			
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" ))
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					// The Java byte array comes back as a managed byte[]. Off Android the result
					// is null, so callers must check it before reading.
					return jo.Call<byte[]>("getRalratiaLiveID");
				}
			}
		}
		return null;
	}

	public static byte[] getRalratiaLivePW()
	{
		if (_platform == RuntimePlatform.Android) {
			
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" ))
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					return jo.Call<byte[]>("getRalratiaLivePW");
				}
			}
		}
		return null;
	}

	public static int isRalratiaLiveLogined()
	{
		if (_platform == RuntimePlatform.Android) {
			
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" ))
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					// The result is an int, not a bool. Initializer treats only 1 as logged in,
					// and the fallback off Android is 0.
					return jo.Call<int>("isRalratiaLiveLogined");
				}
			}
		}
		return 0;
	}

	public static void requestRalratiaLiveLogin()
	{
		if (_platform == RuntimePlatform.Android) {
			
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" ))
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					jo.Call("requestRalratiaLiveLogin");
				}
			}
		}
	}

	public static void requestRalratiaLiveOpen(GameObject listener)
	{
		if (_platform == RuntimePlatform.Android) {
			
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" ))
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					jo.Call("requestRalratiaLiveOpen");
				}
			}
		}
	}

	public static void showRalratiaLiveButton(bool bShow)
	{
		if( _platform != RuntimePlatform.Android ) // if Build Android
		{
			return;
		}

		using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" )) 
		{
			using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
			{
				if(bShow)
				{
					// As with showOfferButton, the flag chooses between showRalratiaLive and
					// hideRalratiaLive on the Java side.
					jo.Call( "showRalratiaLive" );
				}
				else
				{
					jo.Call( "hideRalratiaLive" );
				}
			}
		}
	}

	public static void DualBanner(int _banner1, int _banner2) {
		if( _platform == RuntimePlatform.Android ) // if Build Android
		{
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" )) 
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					// Both banner ids go to the Java DualBanner method in a single call.
					jo.Call( "DualBanner" , _banner1, _banner2);
				}
			}
		}
	}

	public static void popPurchaseDlg(string item)
	{
		Debug.Log ( "ITEM : " + item );
		if( _platform == RuntimePlatform.Android ) // if Build Android
		{
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" )) 
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					// The Java method name carries a leading underscore that the C# name lacks.
					jo.Call( "_popPurchaseDlg", item );
				}
			}
		}
	}

	public static string GetVersion()
	{
		if( _platform == RuntimePlatform.Android ) // if Build Android
		{
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" )) 
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					return jo.Call<string>( "getVersion" );
				}
			}
		}
		
		// Off Android the version is an empty string, not null.
		return string.Empty;
	}
	
	public static string GetPackageName()
	{
		if( _platform == RuntimePlatform.Android ) // if Build Android
		{
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" )) 
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					return jo.Call<string>( "getPackageName" );
				}
			}
		}
		
		return string.Empty;
	}
	
	public static bool IsPlus() {	
		// Returns true when the package name contains "plus" anywhere, for example a name ending
		// in .plus. Off Android GetPackageName returns an empty string, IndexOf gives -1, and the
		// result is false.
		return ( GetPackageName().IndexOf( plus ) == -1 ) ? false : true;
	}

	public static string getDataPath() {
		Debug.Log ( "getDataPath" );
		if( _platform == RuntimePlatform.Android ) // if Build Android
		{
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" )) 
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					// The Java method is GetDataPath with a capital G, unlike the C# name.
					return jo.Call<string>( "GetDataPath" );
				}
			}
		}		

		return string.Empty;
	}

	public static string GetNewBannerAddressIDList() {
		Debug.Log ( "GetNewBannerAddressIDList" );
		if( _platform == RuntimePlatform.Android ) // if Build Android
		{
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" )) 
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					// The whole list comes back as one string, and any splitting is left to the
					// caller. Off Android the result is an empty string.
					return jo.Call<string>( "GetNewBannerAddressIDList" );
				}
			}
		}		
		
		return string.Empty;
	}
	public static string GetNewsAppID () {
		Debug.Log ( "GetNewBannerAddressIDList" );
		if( _platform == RuntimePlatform.Android ) // if Build Android
		{
			using( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" )) 
			{
				using( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" )) 
				{
					return jo.Call<string>( "GetNewsAppID" );
				}
			}
		}		
		
		return string.Empty;
	}
}
