extern alias ftpmanager;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace Tests.DC6FTPManager
{
	[CollectionDefinition("DC6FTPManager", DisableParallelization = true)]
	public class Serial { }

	/// <summary>DC6FTPManager as installed in a fresh folder named after the product
	/// (Devices.ini and FTP Manager.doc live there), its MainForm shown as Main shows it.</summary>
	public sealed class Installed : IDisposable
	{
		public readonly string Dir = Path.Combine(Path.GetTempPath(), "dc6-" + Guid.NewGuid().ToString("N"), "DC6FTPManager");
		public ftpmanager::DC6FTPManager.MainForm Form;

		public Installed(params string[] devicesIni)
		{
			Directory.CreateDirectory(Dir);
			if (devicesIni.Length > 0) File.WriteAllLines(Path.Combine(Dir, "Devices.ini"), devicesIni);
		}

		/// <summary>Shows the form (its Load runs) and returns the texts of the boxes Load opened.
		/// Load finds its folder from Application.StartupPath, which under the test host is the
		/// host's folder; for the load, argv[0] is the exe in Dir, as when the program is started.</summary>
		public System.Collections.Generic.List<string> Start()
		{
			Form = new ftpmanager::DC6FTPManager.MainForm();
			string[] args = Environment.GetCommandLineArgs();
			mono_runtime_set_main_args(1, new[] { Path.Combine(Dir, "DC6FTPManager.exe") });
			try { return Ui.Driving(() => Form.Show()); }
			finally { mono_runtime_set_main_args(args.Length, args); }
		}

		public TreeView Remote => Ui.Get<TreeView>(Form, "filetreeView");
		public TreeView Local => Ui.Get<TreeView>(Form, "localmachinetreeView");

		/// <summary>Types the address, user and password and presses Connect; returns the boxes shown.</summary>
		public System.Collections.Generic.List<string> Connect(string user, string password)
		{
			Ui.Get<ComboBox>(Form, "ipcomboBox").Text = Device.Ip;
			Ui.Get<ComboBox>(Form, "usercomboBox").Text = user;
			Ui.Get<TextBox>(Form, "ftppasswordtextBox").Text = password;
			return Ui.Driving(() => Ui.Call(Form, "connectbtn_Click", null, EventArgs.Empty));
		}

		/// <summary>The child of nodes whose label starts with name (labels are padded with spaces).</summary>
		public static TreeNode Node(TreeNodeCollection nodes, string name)
		{
			foreach (TreeNode n in nodes)
				if (n.Text.StartsWith(name + " ") || n.Text == name) return n;
			throw new InvalidOperationException(name + " is not listed");
		}

		/// <summary>Double-clicks node in tree (a folder lists its children).</summary>
		public TreeNode Open(TreeView tree, TreeNode node)
		{
			tree.SelectedNode = node;
			Ui.Call(Form, tree.Name + "_DoubleClick", tree, EventArgs.Empty);
			return node;
		}

		/// <summary>Opens each folder of the local path from the drive "/" down, and returns the last.</summary>
		public TreeNode OpenLocal(string path)
		{
			TreeNode node = Open(Local, Node(Local.Nodes, "/"));
			foreach (string part in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
				node = Open(Local, Node(node.Nodes, part));
			return node;
		}

		/// <summary>Clicks node with the given mouse button, as the user selects a source or target.</summary>
		public void Click(TreeView tree, TreeNode node, MouseButtons button = MouseButtons.Left)
		{
			node.EnsureVisible();
			var e = new MouseEventArgs(button, 1, node.Bounds.X + 2, node.Bounds.Y + node.Bounds.Height / 2, 0);
			if (button == MouseButtons.Right) Ui.Call(Form, tree.Name + "_MouseClick", tree, e);
			Ui.Call(Form, tree.Name + "_MouseUp", tree, e);
		}

		[DllImport("__Internal")]
		static extern int mono_runtime_set_main_args(int argc, string[] argv);

		public void Dispose()
		{
			if (Form != null) { Form.Close(); Form.Dispose(); }
			Directory.Delete(Path.GetDirectoryName(Dir), true);
		}
	}
}
