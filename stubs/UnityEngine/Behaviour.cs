// Stand-in for UnityEngine.Behaviour (Unity is not rebuilt here): a component that can be switched off.
// Switching a script on or off while its object is active runs its OnEnable or OnDisable.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set {
				bool changed = value != on;
				on = value;
				if (changed && this is MonoBehaviour && gameObject.activeInHierarchy) {
					Engine.Call ((MonoBehaviour)this, value ? "OnEnable" : "OnDisable");
				}
			}
		}
	}
}
