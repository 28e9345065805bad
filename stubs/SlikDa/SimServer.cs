// Part of the SLIK-DA stand-in: the one OPC DA server it can reach, running in this process on
// this machine. It serves a recorder's channel items in the combined form the program splits:
//   Channel.CombA_nn  "value,status,ms3,ms2,ms1,ms0,day3,day2,day1,day0" (time of the reading as
//                     milliseconds of the day and days since 1/1/0001, big-endian bytes)
//   Channel.CombB_nn  "low,mid,high,unit,tag"
//   Channel.CombC_nn  "sp1,...,sp5,type1,...,type5" (alarm setpoints; type 1 high, 2 low)
// Each channel's value is a sine of the clock (period one minute, phase by channel).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;

namespace NDI.SLIKDAC.Interop
{
	static class SimServer
	{
		public const string ProgID = "Local.RecorderSim.1";
		const int Channels = 18;

		public static readonly Dictionary<string, string[]> Tree = new Dictionary<string, string[]>();

		static SimServer()
		{
			List<string> leaves = new List<string>();
			foreach (string comb in new[] { "CombA_", "CombB_", "CombC_" })
				for (int n = 1; n <= Channels; n++) leaves.Add(comb + n.ToString("00"));
			Tree.Add("Channel", leaves.ToArray());
		}

		public static bool IsLocal(string machine)
		{
			string name = (machine ?? "").TrimStart('\\').Trim();
			if (name == "" || string.Equals(name, Environment.MachineName, StringComparison.OrdinalIgnoreCase)) return true;
			try
			{
				List<IPAddress> own = new List<IPAddress>(Dns.GetHostAddresses(Dns.GetHostName()));
				foreach (IPAddress a in Dns.GetHostAddresses(name))
					if (IPAddress.IsLoopback(a) || own.Contains(a)) return true;
			}
			catch { }
			return false;
		}

		public static bool Exists(string itemID)
		{
			int dot = itemID == null ? -1 : itemID.IndexOf('.');
			string[] leaves;
			return dot > 0 && Tree.TryGetValue(itemID.Substring(0, dot), out leaves)
				&& Array.IndexOf(leaves, itemID.Substring(dot + 1)) >= 0;
		}

		public static object Read(string itemID, DateTime now)
		{
			CultureInfo inv = CultureInfo.InvariantCulture;
			string leaf = itemID.Substring(itemID.IndexOf('.') + 1);
			int n = int.Parse(leaf.Substring(6));
			switch (leaf.Substring(0, 5))
			{
				case "CombA":
					double value = 50 + 45 * Math.Sin(2 * Math.PI * now.TimeOfDay.TotalSeconds / 60 + n);
					uint ms = (uint)now.TimeOfDay.TotalMilliseconds;
					uint days = (uint)(now.Date - DateTime.MinValue).TotalDays;
					// Status: alarm checking on (bit 0), setpoints 1 and 2 enabled (bits 3, 4).
					return string.Format(inv, "{0:F3},{1},{2},{3},{4},{5},{6},{7},{8},{9}", value, 0x19,
						ms >> 24, (ms >> 16) & 0xFF, (ms >> 8) & 0xFF, ms & 0xFF,
						days >> 24, (days >> 16) & 0xFF, (days >> 8) & 0xFF, days & 0xFF);
				case "CombB":
					return string.Format(inv, "{0:F3},{1:F3},{2:F3},{3},{4}", 0.0, 50.0, 100.0, "degC", "CH" + n.ToString("00"));
				default:
					return string.Format(inv, "{0:F3},{1:F3},{2:F3},{3:F3},{4:F3},1,2,0,0,0", 90.0, 10.0, 0.0, 0.0, 0.0);
			}
		}
	}
}
