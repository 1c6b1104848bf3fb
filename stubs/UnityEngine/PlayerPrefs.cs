// Stand-in for Unity's PlayerPrefs, kept in memory; each write is printed.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out object value) && value is int number ? number : 0;
		}

		public static string GetString(string key)
		{
			return values.TryGetValue(key, out object value) && value is string text ? text : "";
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			FrameLoop.Print("pref", key + " = " + value);
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
			FrameLoop.Print("pref", key + " = " + value);
		}

		public static void DeleteAll()
		{
			// Clears memory only; Unity's DeleteAll erases every key from its stored preferences.
			values.Clear();
		}
	}
}
