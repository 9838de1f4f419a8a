// Stand-in for the Unity engine: player preferences, kept in memory.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> _values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Get(key, defaultValue);
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			return Get(key, defaultValue);
		}

		public static string GetString(string key)
		{
			return Get(key, "");
		}

		public static void SetInt(string key, int value)
		{
			_values[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			_values[key] = value;
		}

		public static void SetString(string key, string value)
		{
			_values[key] = value;
		}

		public static void DeleteAll()
		{
			_values.Clear();
		}

		private static T Get<T>(string key, T unset)
		{
			object value;
			return _values.TryGetValue(key, out value) && value is T ? (T)value : unset;
		}
	}
}
