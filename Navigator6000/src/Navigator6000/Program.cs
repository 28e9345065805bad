using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Navigator6000
{
	static class Program
	{
		/// <summary>
		/// The program's start: runs the main window (its Load closes it when the installation
		/// check set DonotRun).
		/// </summary>
		[STAThread]
		static void Main()
		{
			RegisterDataPath();
			Application.Run(new MainForm());
		}

		/// <summary>
		/// The installer's part: the program folder, which holds LANGUAGE.csv, the sample data and
		/// the blank files, is registered as the data path (AppPath) the main window reads.
		/// </summary>
		static void RegisterDataPath()
		{
			RegistryKey key = Registry.CurrentUser.CreateSubKey(MainForm.m_ProductName);
			if (key.GetValue("Path") == null)
				key.SetValue("Path", Application.StartupPath);
			key.Close();
		}
	}
}
