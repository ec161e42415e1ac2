using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// A test drives a scene of scripts through the host's own Scene, as a player types commands, and
/// reads what the scripts printed. The player quits at the end.
/// </summary>
public abstract class SceneTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter output = new StringWriter ();
	protected Scene scene;

	protected SceneTest ()
	{
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Screen.dpi = 440;
		Console.SetOut (output);
	}

	protected void Start (params string[] scripts)
	{
		scene = new Scene (scripts);
	}

	// Runs the commands; one the host or a script could not run fails the test.
	protected void Run (params string[] lines)
	{
		foreach (string line in lines) {
			int before = output.ToString ().Length;
			scene.Run (line);
			Assert.DoesNotMatch ("Exception|Missing arguments|Unknown command", output.ToString ().Substring (before));
		}
	}

	protected static T Script<T> () where T : MonoBehaviour
	{
		return GameObject.Find (typeof (T).Name).GetComponent<T> ();
	}

	public void Dispose ()
	{
		Engine.Quit ();
		Console.SetOut (console);
	}
}
