using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace AlbeVex.Tests
{
	/// <summary>
	/// A serial line for the tests: a linked pty pair made by socat, with the controller stand-in
	/// (stubs/ControllerStandIn) on the device end. PcPort is the program's end.
	/// </summary>
	public sealed class StandInLine : IDisposable
	{
		private Process socat, standIn;
		public string PcPort { get; private set; }
		public string DevPort { get; private set; }

		public StandInLine(bool startStandIn = true)
		{
			string name = Path.Combine(Path.GetTempPath(), "albevex-" + Guid.NewGuid().ToString("N").Substring(0, 8));
			PcPort = name + "-pc";
			DevPort = name + "-dev";
			Connect();
			if (startStandIn)
				StartStandIn();
		}

		/// <summary>Makes the pty pair under the line's names (again, after Disconnect).</summary>
		public void Connect()
		{
			socat = Process.Start(new ProcessStartInfo("socat", string.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", DevPort, PcPort)) { UseShellExecute = false });
			for (int i = 0; i < 50 && !(File.Exists(PcPort) && File.Exists(DevPort)); i++)
				Thread.Sleep(100);
		}

		/// <summary>Stops the stand-in and removes the pty pair, as an unplugged serial adapter does.</summary>
		public void Disconnect()
		{
			StopStandIn();
			try { if (!socat.HasExited) socat.Kill(); socat.WaitForExit(2000); } catch (Exception) { }
		}

		/// <summary>Starts the stand-in on the device end (again, after StopStandIn).</summary>
		public void StartStandIn()
		{
			string exe = Path.Combine(Path.GetDirectoryName(typeof(StandInLine).Assembly.Location), "ControllerStandIn.exe");
			standIn = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + DevPort) { UseShellExecute = false, RedirectStandardOutput = true });
		}

		public void StopStandIn()
		{
			try { if (standIn != null && !standIn.HasExited) standIn.Kill(); standIn?.WaitForExit(2000); } catch (Exception) { }
			standIn = null;
		}

		/// <summary>Waits until the condition holds, at most the given seconds.</summary>
		public static bool WaitFor(Func<bool> condition, int seconds)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!condition())
			{
				if (DateTime.Now > end) return false;
				System.Windows.Forms.Application.DoEvents();
				Thread.Sleep(50);
			}
			return true;
		}

		public void Dispose() => Disconnect();
	}
}
