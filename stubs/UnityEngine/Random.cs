// Stand-in for UnityEngine.Random (Unity is not rebuilt here).
namespace UnityEngine
{
	public static class Random
	{
		static readonly System.Random source = new System.Random ();

		// A whole number from min up to, but not including, max.
		public static int Range (int min, int max)
		{
			return max <= min ? min : source.Next (min, max);
		}

		// A number from min to max, both included.
		public static float Range (float min, float max)
		{
			return min + (float)source.NextDouble () * (max - min);
		}
	}
}
