// Stand-in for UnityEngine.Debug (Unity is not rebuilt here): the log, printed to standard output.
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log (object message)
		{
			System.Console.WriteLine (message);
		}
	}
}
