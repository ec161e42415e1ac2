using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

/// <summary>
/// The servers' stand-in, stubs/server.py, on a free port of this machine, with WWW_SERVER
/// pointing the scripts at it.
/// </summary>
public sealed class GameServer : IDisposable
{
	readonly Process process;
	readonly StringBuilder printed = new StringBuilder ();

	public GameServer ()
	{
		TcpListener probe = new TcpListener (IPAddress.Loopback, 0);
		probe.Start ();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop ();
		string root = AppContext.BaseDirectory;
		while (!File.Exists (Path.Combine (root, "stubs", "server.py"))) {
			root = Path.GetDirectoryName (root.TrimEnd (Path.DirectorySeparatorChar));
		}
		process = Process.Start (new ProcessStartInfo ("python3", "-u stubs/server.py " + port) {
			WorkingDirectory = root, RedirectStandardOutput = true, UseShellExecute = false
		});
		process.OutputDataReceived += (sender, e) => { lock (printed) { printed.AppendLine (e.Data); } };
		process.BeginOutputReadLine ();
		for (int i = 0; i < 100; i++) {
			try {
				new TcpClient ("127.0.0.1", port).Dispose ();
				break;
			} catch (SocketException) {
				Thread.Sleep (50);
			}
		}
		Environment.SetEnvironmentVariable ("WWW_SERVER", "http://127.0.0.1:" + port);
	}

	// What the server printed, once it has printed the expected text (or five seconds have passed)
	// and then nothing more for a moment.
	public string Printed (string expected)
	{
		for (int i = 0; i < 100 && !Text ().Contains (expected); i++) {
			Thread.Sleep (50);
		}
		for (string last = null; last != Text ();) {
			last = Text ();
			Thread.Sleep (200);
		}
		return Text ();
	}

	string Text ()
	{
		lock (printed) {
			return printed.ToString ();
		}
	}

	public void Dispose ()
	{
		Environment.SetEnvironmentVariable ("WWW_SERVER", null);
		process.Kill ();
		process.WaitForExit ();
	}
}
