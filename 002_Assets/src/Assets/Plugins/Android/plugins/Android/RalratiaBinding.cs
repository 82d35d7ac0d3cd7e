/*
 * Declares entry points into native code linked into the player itself, which is what the
 * "__Internal" library name means in Unity. It also declares the enums their signatures use and
 * managed methods with matching names. The managed methods below work without those entry points:
 * most have empty bodies, the flurrySendData overloads only write to the Unity log, and the
 * getters return fixed values or, for the UUID, Unity's own device identifier. An extern method
 * resolves only on a build whose native code exports that symbol.
 */
using System.Runtime.InteropServices;
using UnityEngine;

public class RalratiaBinding{

	/// <summary>
	/// These three overloads carry one, two or three key/value pairs for an event name, and every
	/// argument is marshalled as a native string.
	/// </summary>
	[DllImport("__Internal", EntryPoint = "_flurrySendData1")]
	public static extern void _flurrySendData1(string flurryName, string key1, string value1);
	[DllImport("__Internal", EntryPoint = "_flurrySendData2")]
	public static extern void _flurrySendData2(string flurryName, string key1, string value1, string key2, string value2);
	[DllImport("__Internal", EntryPoint = "_flurrySendData3")]
	public static extern void _flurrySendData3(string flurryName, string key1, string value1, string key2, string value2, string key3, string value3);

	/// <summary>
	/// GVAppType has no explicit base type, so it crosses as a 32-bit int: Portrait is 0 and
	/// Landscape is 1.
	/// </summary>
	[DllImport("__Internal", EntryPoint = "_initNeoLive")]
	public static extern void _initNeoLive(float x, float y, GVAppType appType, string _gID, string _salecode, string _marketcode, string uuid, string phonemodel);

	/// <summary>
	/// The runtime converts the returned native string into a managed string, and a null pointer
	/// from the native side arrives as null.
	/// </summary>
	[DllImport("__Internal", EntryPoint = "_getCurrentLanguage")]
	public static extern string _getCurrentLanguage();

	[DllImport("__Internal", EntryPoint = "_getDeviceUUID")]
	public static extern string _getDeviceUUID();
	
	[DllImport("__Internal", EntryPoint = "_checkDevice")]
	public static extern int _checkDevice();

	/// <summary>
	/// GVDirection also crosses as an int, with Up as 0 and Down as 1.
	/// </summary>
	[DllImport("__Internal", EntryPoint = "_createNewsBanner")]
	public static extern void _createNewsBanner(int newsID, string local, GVDirection direction, GVAppType appType);

	/// <summary>
	/// bool parameters use the default P/Invoke marshalling, which passes bool as a 4-byte value.
	/// </summary>
	[DllImport("__Internal", EntryPoint = "_showNewsBanner")]
	public static extern void _showNewsBanner(bool show);

	[DllImport("__Internal", EntryPoint = "_destroyNewsBanner")]
	public static extern void _destroyNewsBanner();

	[DllImport("__Internal", EntryPoint = "_createLive")]
	public static extern void _createLive(int liveID, float x, float y, GVAppType appType);

	[DllImport("__Internal", EntryPoint = "_showLive")]
	public static extern void _showLive(bool show);

	[DllImport("__Internal", EntryPoint = "_showNeoLive")]
	public static extern void _showNeoLive(bool show);

	[DllImport("__Internal", EntryPoint = "_NeoGoLive")]
	public static extern void _NeoGoLive();

	[DllImport("__Internal", EntryPoint = "_destroyLive")]
	public static extern void _destroyLive();

	/// <summary>
	/// port is a ushort, so only values from 0 to 65535 can be passed. appType here is a plain int,
	/// not GVAppType.
	/// </summary>
	[DllImport("__Internal", EntryPoint = "_sendProfileData")]
	public static extern void _sendProfileData(string host, ushort port, int gameID, int appType);

	[DllImport("__Internal", EntryPoint = "_registerNotification")]
	public static extern void _registerNotification();

	/// <summary>
	/// seconds is unsigned, so a negative delay cannot be expressed. pushId is the same kind of
	/// string that _deleteLocalPush takes.
	/// </summary>
	[DllImport("__Internal", EntryPoint = "_registerLocalPush")]
	public static extern void _registerLocalPush(string message, uint seconds, string pushId);

	[DllImport("__Internal", EntryPoint = "_deleteLocalPush")]
	public static extern void _deleteLocalPush(string pushId);

	[DllImport("__Internal", EntryPoint = "_deleteAllLocalPush")]
	public static extern void _deleteAllLocalPush();

	[DllImport("__Internal", EntryPoint = "_resetNotification")]
	public static extern void _resetNotification();
	 
	[DllImport("__Internal", EntryPoint = "_initPurchases")] 
	public static extern void _initPurchases();
	
	[DllImport("__Internal", EntryPoint = "_addPurchasesItem")]
	public static extern void _addPurchasesItem(int itemSeq, string itemID); 
	
	[DllImport("__Internal", EntryPoint = "_requestProductData")]
	public static extern void _requestProductData(int iItem);
	
	[DllImport("__Internal", EntryPoint = "_SetGameName")]
	public static extern void _SetGameName(string gameName, string mailAddr);

	[DllImport("__Internal", EntryPoint = "_openReview")]
	public static extern void _openReview(string appID);

	[DllImport("__Internal", EntryPoint = "_requestTapjoyConnect")]
	public static extern void _requestTapjoyConnect(string appID, string secretKey);

	[DllImport("__Internal", EntryPoint = "_flurryWithKey")]
	public static extern void _flurryWithKey(string key);

	[DllImport("__Internal", EntryPoint = "_CreateNeoBanner")]
	public static extern void _CreateNeoBanner(string AppID, string appVersion, NewsNeoDirection direction);

	/// <summary>
	/// Takes plain ints, so callers pass enum values cast to int, for example
	/// (int)NeoNewsType.NEONEWS_TYPE_FULL, which is 1.
	/// </summary>
	[DllImport("__Internal", EntryPoint = "_AddNeoBanner")]
	public static extern void _AddNeoBanner(int addressId, int newstype, int direction);

	[DllImport("__Internal", EntryPoint = "_InitNeoBannerConnectBannerServer")]
	public static extern void _InitNeoBannerConnectBannerServer();

	[DllImport("__Internal", EntryPoint = "_showNeoNewsBanner")]
	public static extern void _showNeoNewsBanner(string id);

	[DllImport("__Internal", EntryPoint = "_freeNeoBanner")]
	public static extern void _freeNeoBanner(string id);

	/// <summary>
	/// The bool return is also read as a 4-byte value under default marshalling.
	/// </summary>
	[DllImport("__Internal", EntryPoint = "_existNeoBanner")]
	public static extern bool _existNeoBanner(string id);

	public enum GVAppType
	{
		Portrait, 
		Landscape
	}

	public enum GVDirection
	{
		Up,
		Down
	}

	/// <summary>
	/// The explicit values matter because these cross as ints: NEONEWS_POS_FULL is -1, not the
	/// value after 1.
	/// </summary>
	public enum NeoNewsPosition
	{
		NEONEWS_POS_TOPDOWN = 0,
		NEONEWS_POS_BOTTOMUP = 1,
		NEONEWS_POS_FULL = -1
	}

	/// <summary>
	/// NORMAL is 2 and FULL is 1, so declaration order does not match numeric order.
	/// </summary>
	public enum NeoNewsType
	{
		NEONEWS_TYPE_NORMAL = 2,
		NEONEWS_TYPE_FULL  = 1,
	}

	/// <summary>
	/// Declared without values, so NewsNeoDirectionUP is 0 and NewsNeoDirectionDown is 1 when
	/// passed to _CreateNeoBanner.
	/// </summary>
	public enum NewsNeoDirection
	{
		NewsNeoDirectionUP,
		NewsNeoDirectionDown
	}

    /// <summary>
    /// Has an empty body, so none of its arguments are used.
    /// </summary>
    public static void initNeoLive(float x, float y, string _gID, string _salecode, string _marketcode, string uuid, string phonemodel) {
    }

	/// <summary>
	/// Writes the event name and the pair to the Unity log on separate lines. For example, ("Evt",
	/// "k", "v") logs Evt, then a newline, then k,v.
	/// </summary>
	public static void flurrySendData(string flurryName, string key1, string value1) {
		Debug.Log(flurryName + "\n" + key1 + "," + value1);
	}
	public static void flurrySendData(string flurryName, string key1, string value1, string key2, string value2) {
		Debug.Log(flurryName + "\n" + key1 + "," + value1 + "\n" + key2 + "," + value2);
	}
	public static void flurrySendData(string flurryName, string key1, string value1, string key2, string value2, string key3, string value3) {
		// The third pair is joined with a comma and a space, while the first two use a bare comma.
		Debug.Log(flurryName + "\n" + key1 + "," + value1 + "\n" + key2 + "," + value2 + "\n" + key3 + ", " + value3);
	}

	/// <summary>
	/// Returns null, so callers must handle a missing language.
	/// </summary>
	public static string getCurrentLanguage()
	{		
		return null;
	}

	/// <summary>
	/// Returns 0 on every call.
	/// </summary>
	public static int checkDevice()
	{
		return 0;
	}

	public static string getDeviceUUID()
	{
		// Returns Unity's SystemInfo.deviceUniqueIdentifier, not a value from the native side.
		return SystemInfo.deviceUniqueIdentifier;
	}

	/// <summary>
	/// This method and the void methods after it have empty bodies, so calling them has no effect.
	/// </summary>
	public static void createNewsBanner(int newsID, GVDirection direction) {
	}
	
	public static void showNewsBanner(bool show) {
	}
	
	public static void destoryNewsBanner() {
	}
	
	public static void createLive(int liveID, float x, float y) {
	}
	
	public static void showLive(bool show) {
	}

	public static void showNeoLive(bool show) {
	}
	
	public static void destoryLive() {
	}
	public static void NeoGoLive() {
	}
	
	public static void sendProfileData(string host, ushort port, int gameID, int Sale_Code) {
	}
	
	public static void registerNotification() {
	}
	
	public static void registerLocalPush(string message, uint seconds, string pushId) {
	}
	
	public static void deleteLocalPush(string pushID) {
	}
	
	public static void deleteAllLocalPush() {
	}
	
	public static void resetNotification() {
	}
	
	public static void OpenReview(string appID) {
	}

	public static void initPurchases() {
	}
	
	public static void addPurchasesItem(int iItemSeq, string strItemID) {
	}	
	
	public static void requestProductData(int iItem) {
	}
	
	public static void initCrashReport(string strGameName, string strMailAddr) {
	}

	public static void requestTapjoyConnect(string appID, string secretKey) {
    }

	public static void flurryWithKey(string key) {
    }

	public static void CreateNeoBanner(string AppID, string appVersion, NewsNeoDirection direction) {
    }

	public static void AddNeoBanner(int addressId, int newstype, int direction) {
    }

	public static void InitNeoBannerConnectBannerServer() {
    }

	public static void showNeoNewsBanner(string id) {
    }

	public static void freeNeoBanner(string id) {
    }

	/// <summary>
	/// Returns false for any id.
	/// </summary>
	public static bool existNeoBanner(string id) {
		return false;
    }
}
