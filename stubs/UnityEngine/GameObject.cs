// Stand-in for UnityEngine.GameObject (Unity is not rebuilt here): a scene object holding components.
// Activating it wakes its scripts (Awake once, then OnEnable); deactivating it sends OnDisable and
// stops their coroutines, for it and every object below it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public Transform transform { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			// The Transform is never put in components, so GetComponent<Transform> gives null
			// here, while Unity returns the object's transform.
			transform = new Transform (this);
			all.Add (this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			if (value == active) {
				return;
			}
			List<GameObject> below = all.Where (o => o.IsBelow (this)).ToList ();
			List<bool> before = below.Select (o => o.activeInHierarchy).ToList ();
			active = value;
			for (int i = 0; i < below.Count; i++) {
				GameObject o = below [i];
				if (o.activeInHierarchy == before [i]) {
					continue;
				}
				foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour> ().ToList ()) {
					if (value) {
						Engine.Enable (script);
					} else {
						Engine.Disable (script);
					}
				}
			}
		}

		bool IsBelow (GameObject ancestor)
		{
			for (Transform t = transform; t != null; t = t.parent) {
				if (t.gameObject == ancestor) {
					return true;
				}
			}
			return false;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type type)
		{
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			if (component is MonoBehaviour && activeInHierarchy) {
				Engine.Enable ((MonoBehaviour)component);
			}
			return component;
		}

		public T GetComponent<T> () where T : class
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () where T : class
		{
			return components.OfType<T> ().ToArray ();
		}

		public static GameObject Find (string name)
		{
			// Unity also accepts a path such as "a/b" here; this matches whole names only.
			return all.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}
	}
}
