// Stand-in for UnityEngine.Application (Unity is not rebuilt here). Scenes are not written: a load
// prints the scene's name and sets loadedLevelName; OpenURL prints the URL.
namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; private set; } = string.Empty;

		// A host switches it to play a phone without a connection.
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

		public static void LoadLevel (string name)
		{
			Load (name, "Scene loaded: ");
			loadedLevelName = name;
		}

		public static void LoadLevelAdditive (string name)
		{
			Load (name, "Scene added: ");
		}

		public static AsyncOperation LoadLevelAsync (string name)
		{
			LoadLevel (name);
			return new AsyncOperation ();
		}

		// Each load clears the game's event table, as the Messenger does when a level is loaded.
		static void Load (string name, string line)
		{
			Debug.Log (line + name);
			Messenger.Cleanup ();
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("URL opened: " + url);
		}
	}

	// Stand-in for UnityEngine.AsyncOperation: a scene load that a coroutine waits one frame for.
	public class AsyncOperation
	{
	}

	// Stand-in for UnityEngine.NetworkReachability.
	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaLocalAreaNetwork
	}
}
