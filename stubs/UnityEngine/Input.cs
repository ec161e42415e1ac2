// Stand-in for UnityEngine.Input (Unity is not rebuilt here): keys and the mouse, pressed by a host
// through Engine.Key and Engine.Swipe; each press is seen for one frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();
		internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode> ();
		internal static bool mouseDown;
		internal static bool mouseUp;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyDown (KeyCode key)
		{
			return keysDown.Contains (key);
		}

		public static bool GetKeyUp (KeyCode key)
		{
			return keysUp.Contains (key);
		}

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return button == 0 && mouseUp;
		}

		internal static void EndFrame ()
		{
			keysDown.Clear ();
			keysUp.Clear ();
			mouseDown = mouseUp = false;
		}
	}

	// Stand-in for UnityEngine.KeyCode.
	public enum KeyCode
	{
		Escape
	}
}
