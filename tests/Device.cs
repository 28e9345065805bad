using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Tests
{
	/// <summary>The stand-in recorder (stubs/device/device.py) on 127.0.0.1: FTP 21, Modbus 502,
	/// login 505/506. Users: admin/admin, user/1234.</summary>
	public static class Device
	{
		public const string Ip = "127.0.0.1";
		/// <summary>The files the device serves (a fresh copy of stubs/device/root at each start).</summary>
		public static readonly string Root = Path.Combine(Path.GetTempPath(), "dc-device");
		static readonly int[] Ports = { 21, 502, 505, 506 };
		static readonly object gate = new object();
		static Process process;

		/// <summary>Makes sure the device runs: started once per test run (unless one already
		/// answers), ended when the test process exits.</summary>
		public static void Start()
		{
			lock (gate)
			{
				if (process != null && !process.HasExited || Answers()) return;
				string script = Path.Combine(Path.GetDirectoryName(Here()), "..", "stubs", "device", "device.py");
				var info = new ProcessStartInfo("/usr/bin/python3", "\"" + script + "\" --parent " + Process.GetCurrentProcess().Id)
				{
					UseShellExecute = false,
					RedirectStandardOutput = true,
					RedirectStandardError = true,
				};
				process = Process.Start(info);
				process.OutputDataReceived += delegate { };
				process.ErrorDataReceived += delegate { };
				process.BeginOutputReadLine();
				process.BeginErrorReadLine();
				AppDomain.CurrentDomain.ProcessExit += delegate { try { process.Kill(); } catch { } };
				for (int i = 0; i < 100 && !Answers(); i++)
				{
					if (process.HasExited) throw new InvalidOperationException("the stand-in device did not start (ports below 1024 need root)");
					Thread.Sleep(100);
				}
			}
		}

		static string Here([CallerFilePath] string path = "") => path;

		static bool Answers()
		{
			foreach (int port in Ports)
			{
				try { using (var c = new TcpClient()) c.Connect(Ip, port); }
				catch (SocketException) { return false; }
			}
			return true;
		}
	}
}
