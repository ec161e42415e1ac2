// Stand-in for the game's event bus, Messenger: a table of event names to handlers. Broadcast calls
// each handler of that name, or nothing when there is none; a scene load clears the table but for
// the events marked permanent.
using System;
using System.Collections.Generic;

public static class Messenger
{
	static readonly Dictionary<string, Delegate> eventTable = new Dictionary<string, Delegate> ();
	static readonly List<string> permanentMessages = new List<string> ();

	public static void MarkAsPermanent (string eventType)
	{
		permanentMessages.Add (eventType);
	}

	public static void Cleanup ()
	{
		foreach (string eventType in new List<string> (eventTable.Keys)) {
			if (!permanentMessages.Contains (eventType)) {
				eventTable.Remove (eventType);
			}
		}
	}

	public static void AddListener<T> (string eventType, Action<T> handler)
	{
		Add (eventType, handler);
	}

	public static void AddListener<T, U> (string eventType, Action<T, U> handler)
	{
		Add (eventType, handler);
	}

	public static void RemoveListener<T> (string eventType, Action<T> handler)
	{
		Remove (eventType, handler);
	}

	public static void RemoveListener<T, U> (string eventType, Action<T, U> handler)
	{
		Remove (eventType, handler);
	}

	public static void Broadcast<T> (string eventType, T arg1)
	{
		Console.WriteLine ("Messenger: " + eventType + " (" + arg1 + ")");
		// A handler added with other argument types fails this cast, and the broadcast does
		// nothing here, while the Messenger this imitates throws a BroadcastException.
		Action<T> handler = Handler (eventType) as Action<T>;
		if (handler != null) {
			handler (arg1);
		}
	}

	public static void Broadcast<T, U> (string eventType, T arg1, U arg2)
	{
		Console.WriteLine ("Messenger: " + eventType + " (" + arg1 + ", " + arg2 + ")");
		Action<T, U> handler = Handler (eventType) as Action<T, U>;
		if (handler != null) {
			handler (arg1, arg2);
		}
	}

	static void Add (string eventType, Delegate handler)
	{
		eventTable [eventType] = Delegate.Combine (Handler (eventType), handler);
	}

	static void Remove (string eventType, Delegate handler)
	{
		Delegate rest = Delegate.Remove (Handler (eventType), handler);
		if (rest == null) {
			eventTable.Remove (eventType);
		} else {
			eventTable [eventType] = rest;
		}
	}

	static Delegate Handler (string eventType)
	{
		Delegate handler;
		eventTable.TryGetValue (eventType, out handler);
		return handler;
	}
}
