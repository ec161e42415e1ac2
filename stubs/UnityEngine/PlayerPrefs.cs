// Stand-in for UnityEngine.PlayerPrefs (Unity is not rebuilt here): saved data, kept in memory.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> strings = new Dictionary<string, string> ();

		public static string GetString (string key)
		{
			string value;
			return strings.TryGetValue (key, out value) ? value : string.Empty;
		}

		public static void SetString (string key, string value)
		{
			strings [key] = value;
		}

		public static void DeleteAll ()
		{
			strings.Clear ();
		}
	}
}
