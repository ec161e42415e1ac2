// Stand-in for UnityEngine.WaitForSeconds (Unity is not rebuilt here): a coroutine yields it to wait
// that much scaled time.
namespace UnityEngine
{
	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}
}
