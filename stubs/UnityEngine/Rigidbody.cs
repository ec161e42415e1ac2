// Stand-in for UnityEngine.Rigidbody (Unity is not rebuilt here). Physics is not simulated: the
// body keeps its settings and a torque moves nothing.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public bool freezeRotation { get; set; }

		public float angularDrag { get; set; }

		public void AddRelativeTorque (Vector3 torque, ForceMode mode)
		{
		}
	}

	// Stand-in for UnityEngine.ForceMode.
	public enum ForceMode
	{
		Impulse
	}
}
