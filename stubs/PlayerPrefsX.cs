// Stand-in for PlayerPrefsX, which saves arrays in PlayerPrefs: each is kept as one string of its
// own encoding. An absent key gives an empty array.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public static class PlayerPrefsX
{
	// Each entry is written as its length, a colon, then the entry itself.
	public static void SetStringArray (string key, string[] stringArray)
	{
		StringBuilder data = new StringBuilder ();
		foreach (string entry in stringArray) {
			data.Append (entry.Length).Append (':').Append (entry);
		}
		PlayerPrefs.SetString (key, data.ToString ());
	}

	public static string[] GetStringArray (string key)
	{
		string data = PlayerPrefs.GetString (key);
		List<string> entries = new List<string> ();
		for (int i = 0; i < data.Length;) {
			int colon = data.IndexOf (':', i);
			int length = int.Parse (data.Substring (i, colon - i));
			entries.Add (data.Substring (colon + 1, length));
			i = colon + 1 + length;
		}
		return entries.ToArray ();
	}

	public static void SetIntArray (string key, int[] intArray)
	{
		PlayerPrefs.SetString (key, string.Join (",", intArray));
	}

	public static int[] GetIntArray (string key)
	{
		string data = PlayerPrefs.GetString (key);
		return data.Length == 0 ? new int[0] : data.Split (',').Select (int.Parse).ToArray ();
	}
}
