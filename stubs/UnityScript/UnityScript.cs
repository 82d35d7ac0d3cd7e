// Stand-in of the UnityScript runtime that Unity 4 ships (Boo.Lang.Runtime.RuntimeServices, UnityScript.Lang.UnityBuiltins
// and Extensions): the members the game's converted scripts call, with UnityScript's meaning.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// UnityScript's "+": text when either side is text, else a number
		public static object op_Addition(object a, object b)
		{
			if (a is string || b is string || a == null || b == null) return Text(a) + Text(b);
			if (IsInteger(a) && IsInteger(b)) return Convert.ToInt32(a) + Convert.ToInt32(b);
			return Convert.ToSingle(a) + Convert.ToSingle(b);
		}

		public static string op_Addition(string a, string b) { return a + b; }
		public static string op_Addition(string a, object b) { return a + Text(b); }
		public static string op_Addition(object a, string b) { return Text(a) + b; }

		static bool IsInteger(object o) { return o is int || o is short || o is byte || o is long; }
		static string Text(object o) { return o == null ? "" : Convert.ToString(o, CultureInfo.InvariantCulture); }

		public static bool ToBool(object o)
		{
			if (o == null) return false;
			if (o is bool) return (bool)o;
			if (o is string) return ((string)o).Length > 0;
			if (o is IConvertible) return Convert.ToDouble(o) != 0;
			return true;
		}
	}
}

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static int parseInt(string value) { return int.Parse(value, CultureInfo.InvariantCulture); }
		public static int parseInt(float value) { return (int)value; }
		public static int parseInt(double value) { return (int)value; }
		public static int parseInt(int value) { return value; }
		public static float parseFloat(string value) { return float.Parse(value, CultureInfo.InvariantCulture); }
		public static float parseFloat(float value) { return value; }
		public static float parseFloat(double value) { return (float)value; }
		public static float parseFloat(int value) { return value; }
	}

	public static class Extensions
	{
		public static int get_length(Array a) { return a.Length; }
		public static int get_length(string s) { return s.Length; }
	}
}
