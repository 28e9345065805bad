// Stand-in for the SLIK-DA OPC DA client ActiveX (NDI.SLIKDAC.Interop), which needs COM and DCOM
// and cannot be had here. Only the members Navigator6000 calls. Instead of reaching OPC servers
// over DCOM it reaches one in-process server (SimServer) on this machine, whose recorder items
// change over time, so that GlobalDataChange fires as a real group subscription would.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NDI.SLIKDAC.Interop
{
	/// <summary>The client control: lists, connects to and browses OPC servers.</summary>
	public class OPCServer : Control, ISupportInitialize
	{
		OPCGroups groups;

		// Like the ActiveX, the control shows nothing at run time.
		public OPCServer() { Visible = false; }

		public AxHost.State OcxState { get; set; }

		public void BeginInit() { }
		public void EndInit() { }

		public string[] GetOPCServers(string machine)
		{
			return SimServer.IsLocal(machine) ? new[] { SimServer.ProgID } : new string[0];
		}

		public void Connect(string progID, string machine)
		{
			if (progID != SimServer.ProgID || !SimServer.IsLocal(machine))
				throw new COMException("Cannot connect to OPC server '" + progID + "' on '" + machine + "'.");
			Disconnect();
			groups = new OPCGroups();
		}

		public void Disconnect()
		{
			if (groups != null) groups.RemoveAll();
			groups = null;
		}

		public OPCGroups OPCGroups
		{
			get
			{
				if (groups == null) throw new COMException("The OPC server is not connected.");
				return groups;
			}
		}

		public OPCBrowser CreateBrowser()
		{
			if (groups == null) throw new COMException("The OPC server is not connected.");
			return new OPCBrowser();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) Disconnect();
			base.Dispose(disposing);
		}
	}

	/// <summary>The groups of one connection; raises the data changes of all of them.</summary>
	public class OPCGroups
	{
		public delegate void GlobalDataChangeEventHandler(int TransactionID, int GroupHandle, int NumItems,
			int[] ClientHandles, object[] ItemValues, int[] Qualities, DateTime[] TimeStamps);

		public event GlobalDataChangeEventHandler GlobalDataChange;

		readonly List<OPCGroup> groups = new List<OPCGroup>();

		public OPCGroup Add(string name)
		{
			OPCGroup group = new OPCGroup(this);
			groups.Add(group);
			return group;
		}

		public void RemoveAll()
		{
			foreach (OPCGroup group in groups) group.Stop();
			groups.Clear();
		}

		internal void Raise(OPCGroup group, List<int> handles, List<object> values, DateTime time)
		{
			int[] qualities = new int[handles.Count];
			DateTime[] times = new DateTime[handles.Count];
			for (int i = 0; i < handles.Count; i++)
			{
				qualities[i] = 192; // OPC quality "good"
				times[i] = time;
			}
			if (GlobalDataChange != null)
				GlobalDataChange(0, group.ClientHandle, handles.Count, handles.ToArray(), values.ToArray(), qualities, times);
		}
	}

	/// <summary>A group: while active and subscribed it reads its items every UpdateRate
	/// milliseconds and reports those whose value changed (all of them the first time).</summary>
	public class OPCGroup
	{
		readonly OPCGroups owner;
		readonly Timer timer = new Timer { Interval = 1000 };
		readonly Dictionary<OPCItem, object> sent = new Dictionary<OPCItem, object>();
		bool active, subscribed;

		internal OPCGroup(OPCGroups owner)
		{
			this.owner = owner;
			OPCItems = new OPCItems();
			timer.Tick += delegate { Scan(); };
		}

		public OPCItems OPCItems { get; private set; }

		public int ClientHandle { get; set; }

		public bool IsActive
		{
			get { return active; }
			set { active = value; timer.Enabled = active && subscribed; }
		}

		public bool IsSubscribed
		{
			get { return subscribed; }
			set { subscribed = value; timer.Enabled = active && subscribed; }
		}

		// The server revises a rate below its fastest scan, 100 ms, up to that.
		public int UpdateRate
		{
			get { return timer.Interval; }
			set { timer.Interval = Math.Max(value, 100); }
		}

		internal void Stop()
		{
			timer.Dispose();
		}

		void Scan()
		{
			DateTime now = DateTime.Now;
			List<int> handles = new List<int>();
			List<object> values = new List<object>();
			foreach (OPCItem item in OPCItems.items)
			{
				object value = SimServer.Read(item.ItemID, now);
				object last;
				if (sent.TryGetValue(item, out last) && Equals(last, value)) continue;
				sent[item] = value;
				handles.Add(item.ClientHandle);
				values.Add(value);
			}
			if (handles.Count > 0) owner.Raise(this, handles, values, now);
		}
	}

	public class OPCItems
	{
		internal readonly List<OPCItem> items = new List<OPCItem>();

		public int Count { get { return items.Count; } }

		public OPCItem AddItem(string ItemID, int ClientHandle)
		{
			if (!SimServer.Exists(ItemID))
				throw new COMException("The item ID '" + ItemID + "' is not known to the server.");
			OPCItem item = new OPCItem { ItemID = ItemID, ClientHandle = ClientHandle };
			items.Add(item);
			return item;
		}
	}

	public class OPCItem
	{
		internal string ItemID;
		internal int ClientHandle;
	}

	/// <summary>Walks the server's item tree; the list that ShowBranches or ShowLeafs fills is
	/// read through the 1-based indexer.</summary>
	public class OPCBrowser
	{
		string branch; // null at the root
		List<string> shown = new List<string>();

		public int Count { get { return shown.Count; } }

		public string this[int index] { get { return shown[index - 1]; } }

		public void MoveToRoot() { branch = null; }

		public void MoveUp() { branch = null; }

		public void MoveDown(string name)
		{
			if (branch != null || !SimServer.Tree.ContainsKey(name))
				throw new COMException("There is no branch '" + name + "' here.");
			branch = name;
		}

		public void ShowBranches()
		{
			shown = branch == null ? new List<string>(SimServer.Tree.Keys) : new List<string>();
		}

		public void ShowLeafs(bool flat)
		{
			shown = new List<string>();
			if (branch != null)
				shown.AddRange(SimServer.Tree[branch]);
			else if (flat)
				foreach (KeyValuePair<string, string[]> b in SimServer.Tree)
					foreach (string leaf in b.Value) shown.Add(b.Key + "." + leaf);
		}

		public string GetItemID(string leaf)
		{
			return branch == null ? leaf : branch + "." + leaf;
		}
	}
}
