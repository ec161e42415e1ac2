// Stand-in for UnityEngine.Object (Unity is not rebuilt here): a named engine object. Like Unity's,
// an object that was destroyed compares equal to null.
namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		internal bool destroyed;

		// Scenes are not loaded here, so every object already outlives a scene load.
		public static void DontDestroyOnLoad (Object target)
		{
		}

		// Destroys a GameObject at once (Unity waits for the frame's end): its scripts get OnDisable
		// and OnDestroy and it leaves the scene.
		public static void Destroy (Object target)
		{
			Engine.Destroy ((GameObject)target);
		}

		public static bool operator == (Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull) {
				return aNull && bNull;
			}
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return other is Object && this == (Object)other;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}
	}
}
