// Stand-in for UnityEngine.Time (Unity is not rebuilt here): the clock that Engine's frames move on.
namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;

		public static float deltaTime { get; internal set; }

		// Scaled time since the start, so it stands still while timeScale is 0.
		public static float time { get; internal set; }
	}
}
