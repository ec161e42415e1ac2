using System;
using UnityEngine;

// dotnet run --project example -- <Script> [<Script>...]: loads the scripts as one scene, starts
// them, then runs the commands read from standard input, one a line, until the input ends.
public static class Program
{
	public static void Main (string[] args)
	{
		Scene scene = new Scene (args);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			scene.Run (line);
		}
		Engine.Quit ();
	}
}
