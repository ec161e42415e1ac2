// Stand-in for UnityEngine.MonoBehaviour (Unity is not rebuilt here): a script whose life cycle and
// coroutines the stand-in's Engine runs.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.StartCoroutine (this, routine);
		}

		public void StartCoroutine (string methodName)
		{
			StartCoroutine ((IEnumerator)Engine.Call (this, methodName));
		}

		public void StopAllCoroutines ()
		{
			Engine.StopCoroutines (this);
		}
	}
}
