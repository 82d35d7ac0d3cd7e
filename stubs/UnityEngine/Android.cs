// Stand-in of the device's Java side (UnityEngine.AndroidJavaClass / AndroidJavaObject and the game's activity):
// it answers the calls UnityToAndroid makes as the free Google edition of the game would. Ads, push, offerwall and
// live calls do nothing but are recorded; the purchase dialog answers nothing (unpaid). The Java-to-Unity callbacks
// are GameObject.SendMessage calls, which a test makes itself. The push opt-in is kept in the file "Device" of the
// data folder, as the phone keeps it across restarts.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Device
	{
		// 21 characters, then the store suffix: "glo" is the free Google edition
		public const string PackageName = "com.example.sirdeath.glo";
		public const string BannerAddressList = "1429,1430,1431";
		public const string Version = "1.0.0";
		public static string UniqueId = "stand-in-device-0001";
		public static string Model = "Android stand-in";
		public static bool PushAccepted;
		public static readonly List<string> Calls = new List<string>();

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "Device"); } }

		// a fresh start of the device whose data folder is Application.persistentDataPath
		public static void Reset() { UniqueId = "stand-in-device-0001"; PushAccepted = File.Exists(FilePath) && File.ReadAllText(FilePath) == "push 1"; Calls.Clear(); }

		internal static object Answer(string method, object[] args, Type returns)
		{
			Calls.Add(method + "(" + string.Join(",", Array.ConvertAll(args ?? new object[0], a => Convert.ToString(a))) + ")");
			switch (method)
			{
				case "getPackageName": return PackageName;
				case "GetNewBannerAddressIDList": return BannerAddressList;
				case "getVersion": return Version;
				case "GetDataPath": System.IO.Directory.CreateDirectory(Application.persistentDataPath); return Application.persistentDataPath;
				case "getUUID": case "getUDID": return UniqueId;
				case "getPhoneNumber": return "01000000000";
				case "getMacAddress": return "00:00:00:00:00:00";
				case "getLanguage": return "en";
				case "toString": return "UnityPlayerActivity (stand-in)";
				case "GetNewsAppID": return "0";
				case "isUserAcceptC2dm": return PushAccepted;
				case "setUserAcceptC2dm": PushAccepted = (bool)args[0]; File.WriteAllText(FilePath, PushAccepted ? "push 1" : "push 0"); return null;
				case "decode": return Convert.FromBase64String((string)args[0]);
				case "gc": GC.Collect(); return null;
			}
			if (returns == null || returns == typeof(void)) return null;
			if (returns == typeof(string)) return "";
			if (returns == typeof(byte[])) return new byte[0];
			return returns.IsValueType ? Activator.CreateInstance(returns) : null;
		}
	}

	public class AndroidJavaObject : IDisposable
	{
		protected readonly string className;
		public AndroidJavaObject(string className, params object[] args) { this.className = className; }
		public void Call(string methodName, params object[] args) { Device.Answer(methodName, args, null); }
		public T Call<T>(string methodName, params object[] args) { return (T)Device.Answer(methodName, args, typeof(T)); }
		public void CallStatic(string methodName, params object[] args) { Device.Answer(methodName, args, null); }
		public T CallStatic<T>(string methodName, params object[] args) { return (T)Device.Answer(methodName, args, typeof(T)); }
		public T GetStatic<T>(string fieldName)
		{
			if (fieldName == "currentActivity") return (T)(object)new AndroidJavaObject("UnityPlayerActivity");
			return (T)Device.Answer(fieldName, null, typeof(T));
		}
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
