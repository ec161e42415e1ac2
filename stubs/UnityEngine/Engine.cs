// Not Unity API: the Unity stand-in's own player loop, which a host drives. It calls the scripts'
// life-cycle methods by name as Unity does (Awake, OnEnable, Start, Update, OnDisable, OnDestroy),
// runs frames of scaled time and steps the coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	public static class Engine
	{
		// Length of one frame in seconds, before Time.timeScale.
		public const float frameTime = 0.02f;

		class Routine
		{
			public MonoBehaviour owner;
			public Stack<IEnumerator> stack = new Stack<IEnumerator> ();
			public object wait;
			public int frame;
			public float resumeAt;
			public bool stopped;
		}

		static readonly List<Routine> routines = new List<Routine> ();
		static int frameCount;

		// Every script on an active object, in the order the objects were made.
		static List<MonoBehaviour> Scripts ()
		{
			return GameObject.all.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ())
				.Where (s => s.enabled && s.awoken).ToList ();
		}

		// Calls a script's own method by name, public or not; an exception is printed, as Unity logs it.
		internal static object Call (MonoBehaviour script, string method, params object[] args)
		{
			for (Type t = script.GetType (); t != typeof (MonoBehaviour); t = t.BaseType) {
				MethodInfo m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault (x => x.Name == method && x.GetParameters ().Length == args.Length);
				if (m == null) {
					continue;
				}
				try {
					return m.Invoke (script, args);
				} catch (TargetInvocationException e) {
					Debug.Log (e.InnerException.GetType ().Name + ": " + e.InnerException.Message + " (" + t.Name + "." + method + ")");
					return null;
				}
			}
			return null;
		}

		internal static void Enable (MonoBehaviour script)
		{
			if (!script.awoken) {
				script.awoken = true;
				Call (script, "Awake");
			}
			if (script.enabled) {
				Call (script, "OnEnable");
			}
		}

		internal static void Disable (MonoBehaviour script)
		{
			if (script.enabled) {
				Call (script, "OnDisable");
			}
			StopCoroutines (script);
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) {
				return;
			}
			Routine r = new Routine { owner = owner };
			r.stack.Push (routine);
			routines.Add (r);
			Step (r);
		}

		internal static void StopCoroutines (MonoBehaviour owner)
		{
			foreach (Routine r in routines.Where (r => r.owner == owner)) {
				r.stopped = true;
			}
		}

		// Runs a coroutine to its next yield, going into nested ones and back out of finished ones.
		static void Step (Routine r)
		{
			while (!r.stopped) {
				IEnumerator top = r.stack.Peek ();
				bool more;
				try {
					more = top.MoveNext ();
				} catch (Exception e) {
					Debug.Log (e.GetType ().Name + ": " + e.Message + " (coroutine of " + r.owner.GetType ().Name + ")");
					r.stopped = true;
					return;
				}
				if (!more) {
					r.stack.Pop ();
					r.stopped = r.stack.Count == 0;
					continue;
				}
				if (top.Current is IEnumerator) {
					r.stack.Push ((IEnumerator)top.Current);
					continue;
				}
				r.wait = top.Current;
				r.frame = frameCount;
				if (r.wait is WaitForSeconds) {
					r.resumeAt = Time.time + ((WaitForSeconds)r.wait).seconds;
				}
				return;
			}
		}

		static bool Ready (Routine r)
		{
			if (r.wait is WaitForSeconds) {
				return Time.time >= r.resumeAt;
			}
			if (r.wait is WWW) {
				return ((WWW)r.wait).isDone;
			}
			return frameCount > r.frame;
		}

		// One frame: time moves on, Start for scripts not yet started, Update, then the coroutines.
		public static void Frame ()
		{
			frameCount++;
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour script in Scripts ().Where (s => !s.started)) {
				script.started = true;
				StartCoroutine (script, Call (script, "Start") as IEnumerator);
			}
			foreach (MonoBehaviour script in Scripts ()) {
				Call (script, "Update");
			}
			foreach (Routine r in routines.ToList ()) {
				if (!r.stopped && Ready (r)) {
					Step (r);
				}
			}
			routines.RemoveAll (r => r.stopped);
			Input.EndFrame ();
		}

		// Runs frames for that much unscaled time; while a request is on its way, in real time.
		public static void Run (float seconds)
		{
			for (float t = 0; t < seconds; t += frameTime) {
				if (routines.Any (r => r.wait is WWW && !((WWW)r.wait).isDone)) {
					Thread.Sleep ((int)(frameTime * 1000));
				}
				Frame ();
			}
		}

		// A key pressed for one frame and let go the next.
		public static void Key (KeyCode key)
		{
			Input.keysDown.Add (key);
			Frame ();
			Input.keysUp.Add (key);
			Frame ();
		}

		// The mouse pressed at one point for a frame and let go at another the next.
		public static void Swipe (Vector2 from, Vector2 to)
		{
			Input.mousePosition = new Vector3 (from.x, from.y, 0);
			Input.mouseDown = true;
			Frame ();
			Input.mousePosition = new Vector3 (to.x, to.y, 0);
			Input.mouseUp = true;
			Frame ();
		}

		// A message such as OnApplicationFocus, sent to every script that is running.
		public static void Send (string message, object argument)
		{
			foreach (MonoBehaviour script in Scripts ()) {
				Call (script, message, argument);
			}
		}

		internal static void Destroy (GameObject o)
		{
			if (o.activeInHierarchy) {
				foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour> ()) {
					Disable (script);
				}
			}
			Remove (o);
		}

		// OnDestroy for the object's woken scripts; then it and its components count as destroyed.
		static void Remove (GameObject o)
		{
			foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour> ().Where (s => s.awoken)) {
				Call (script, "OnDestroy");
			}
			o.destroyed = true;
			o.components.ForEach (c => c.destroyed = true);
			GameObject.all.Remove (o);
		}

		// The player quits: every object is disabled and destroyed.
		public static void Quit ()
		{
			List<GameObject> objects = GameObject.all.ToList ();
			foreach (GameObject o in objects.Where (o => o.activeInHierarchy)) {
				foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour> ()) {
					Disable (script);
				}
			}
			objects.ForEach (Remove);
			routines.Clear ();
		}
	}
}
