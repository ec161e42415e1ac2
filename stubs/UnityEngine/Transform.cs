// Stand-in for UnityEngine.Transform (Unity is not rebuilt here): where an object hangs in the scene.
namespace UnityEngine
{
	public class Transform : Component
	{
		public Transform parent { get; set; }

		public Vector3 localEulerAngles { get; set; }

		internal Transform (GameObject owner)
		{
			gameObject = owner;
		}
	}
}
