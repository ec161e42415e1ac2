// Stand-in for UnityEngine.Screen (Unity is not rebuilt here): a 5-inch phone unless a host sets it.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
		public static float dpi = 440f;
	}
}
