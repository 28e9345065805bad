/*
 * Tests of Navigator6000's global config, MainForm.DataChart: writing it to an XML pair and
 * reading it back, editing it through MainForm's tabs and saving it again, and comparing saved
 * pairs in the change log. Each test gets its own temporary folder and resets DataChart to
 * defaults before it fills sample values. Save writes name.xml and name_Displays.xml, and Open
 * resets the defaults and reads both files back. DataChart, AppPath and the status controls are
 * statics shared by every test, so the class joins the "Navigator6000" collection, and any test
 * that changes AppPath restores it in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using global::Navigator6000;
using Xunit;

namespace Tests.Navigator6000
{
	/// <summary>Save config as (WriteConfig, WriteDisplayCfg) and reading it back (ReadConfig,
	/// ReadDisplayCfg); the recorder change log (ConfigCompareCtl, ConfigDiffReport.txt).</summary>
	[Collection("Navigator6000")]
	public class ConfigTests : IDisposable
	{
		/// <summary>
		/// xUnit makes one instance for each test, so each test gets a new folder, and Dispose
		/// deletes it with its contents.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), "cfg" + Guid.NewGuid().ToString("N"));

		public ConfigTests()
		{
			Recorded.Install();
			Directory.CreateDirectory(dir);
			// These are set only when null, so a label or bar that an earlier MainForm assigned is
			// kept.
			if (MainForm.m_statuslable == null) MainForm.m_statuslable = new Label();
			if (MainForm.m_statusprogressbar == null) MainForm.m_statusprogressbar = new ProgressBar();
			MainForm.SetSP.ConfigSetup(true);
		}

		public void Dispose() { Directory.Delete(dir, true); }

		/// <summary>Writes DataChart as the "save config as" button does: name.xml and name_Displays.xml.</summary>
		string Save(string name)
		{
			string path = Path.Combine(dir, name + ".xml");
			// Ui.Driving returns the texts of the message boxes shown while the action runs; an
			// empty list means neither writer reported anything.
			var boxes = Ui.Driving(() =>
			{
				// WriteConfig is internal: made as configsaveasbtn_Click makes it
				object wc = Activator.CreateInstance(typeof(MainForm).Assembly.GetType("Navigator6000.WriteConfig"));
				wc.GetType().GetField("filePath").SetValue(wc, path);
				Assert.True((bool)Ui.Call(wc, "Write"));
				var wd = new WriteDisplayCfg(); wd.FilePath = Path.Combine(dir, name + "_Displays.xml"); Assert.True(wd.Write());
			});
			Assert.Empty(boxes);
			return path;
		}

		/// <summary>Opens a config pair as the FTP file tree does: defaults, then both files.</summary>
		void Open(string name)
		{
			MainForm.SetSP.ConfigSetup(true);
			// Resetting first means a value missing from the files falls back to its default
			// instead of keeping what the test left.
			var rc = new ReadConfig(); rc.filePath = Path.Combine(dir, name + ".xml"); Assert.True(rc.Read());
			var rd = new ReadDisplayCfg(); rd.FilePath = Path.Combine(dir, name + "_Displays.xml"); Assert.True(rd.Read());
		}

		static void FillSample()
		{
			MainForm.DataChart.Channels.Channel[0].Number = 1;
			MainForm.DataChart.Channels.Channel[0].Tag = "Boiler";
			MainForm.DataChart.Channels.Channel[0].Point.Equation = "C02*2";
			MainForm.DataChart.Alarms.Alarm[0].Number = 1;
			MainForm.DataChart.Alarms.Alarm[0].Channel = 1;
			MainForm.DataChart.Alarms.Alarm[0].SetPoint = 80;
			MainForm.DataChart.Passwords.Password[0].Name = "Admin";
			MainForm.DataChart.Displays.Display[0].Name = "Overview";
			MainForm.DataChart.Displays.Display[0].Control[0].Number = 1;
			MainForm.DataChart.Displays.Display[0].Control[0].Type = "Chart";
		}

		/// <summary>The recorder's language table names the channel types and user levels.</summary>
		internal static void NameLanguageTable()
		{
			// Only null entries are named, so texts already loaded stay, and each type or level
			// gets a distinct text that a combo box can match.
			for (int i = 0; i < MainForm.DC6000LangCVT.Length; i++)
				if (MainForm.DC6000LangCVT[i] == null) MainForm.DC6000LangCVT[i] = "DC6000LangCVT" + i;
		}

		[Fact]
		public void ConfigShownInTheTabsIsEditedAndSavedAs()
		{
			NameLanguageTable();
			FillSample();
			// an input type: the tabs number a channel of type DC6000LangCVT[9] ("UnAssigned") 0, and 0 isn't saved
			MainForm.DataChart.Channels.Channel[0].Type = MainForm.DC6000LangCVT[1];
			Save("recorder");
			using (var form = new MainForm())
			{
				// as filetreeView_DoubleClick shows a config pair fetched from the recorder
				Open("recorder");
				Ui.Call(form, "CopyConfig", MainForm.DataChart, MainForm.OriginalDataChart);
				Ui.Call(form, "LoadConfig");
				TextBox tag = Ui.Get<TextBox>(form, "pttagtextBox");
				Assert.Equal("Boiler", tag.Text);
				// a relay type that its box doesn't list is kept, and the settings after it are applied
				MainForm.DataChart.DigitalIO.DigIO[0].RelayType = "Pulse";
				Assert.Empty(Ui.Driving(() =>
				{
					Ui.Call(form, "contactsetupbtn_Click", form, EventArgs.Empty);
					Ui.Get<CheckBox>(form, "contactmasterenablecheckBox").Checked = true;
					Ui.Call(form, "contactapplybtn_Click", form, EventArgs.Empty);
				}));

				tag.Text = "Boiler 2";
				// The save dialog is answered with saved.xml, so the form writes saved.xml and
				// saved_Displays.xml, which Open("saved") reads after the form is gone.
				Assert.Empty(Ui.Driving(() => Ui.Call(form, "configsaveasbtn_Click", form, EventArgs.Empty), DialogResult.OK, Ui.FileDialogAnswer(Path.Combine(dir, "saved.xml"))));
			}
			Open("saved");
			Assert.Equal("Boiler 2", MainForm.DataChart.Channels.Channel[0].Tag);
			Assert.Equal("Overview", MainForm.DataChart.Displays.Display[0].Name);
			// The unlisted relay type survived the apply and the save, and so did the master
			// enable set after it.
			Assert.Equal("Pulse", MainForm.DataChart.DigitalIO.DigIO[0].RelayType);
			Assert.True(MainForm.DataChart.DigitalIO.OutMasterEnable);
		}

		[Fact]
		public void RecorderUserAddedAgainNeedsItsOldPasswordAndDeleteNeedsAChosenUser()
		{
			NameLanguageTable();
			using (var form = new MainForm())
			{
				MainForm.DataChart.Passwords.Password[1].UserId = "oper";
				MainForm.DataChart.Passwords.Password[1].Name = "opass1";
				Ui.Call(form, "LoadConfig");
				Ui.Get<TextBox>(form, "useridtextBox").Text = "oper";
				Ui.Get<TextBox>(form, "userpwtextBox").Text = "newpass";
				Ui.Get<ComboBox>(form, "userlevelcomboBox").SelectedIndex = 0;
				Ui.Get<ComboBox>(form, "userautologoutcomboBox").SelectedIndex = 0;
				Ui.Get<DateTimePicker>(form, "userexpiredateTimePicker").Value = DateTime.Today.AddDays(5);
				// The answer for the confirm dialog: the matching password and then OK, so the
				// dialog passes and the add goes on to its next check.
				var confirm = (typeof(ConfirPasswordDlg), (Action<Form>)(f =>
				{
					((ConfirPasswordDlg)f).confirPasstextBox.Text = "newpass";
					((ConfirPasswordDlg)f).okbtn.PerformClick();
				}));
				var boxes = Ui.Driving(() => Ui.Call(form, "useraddbtn_Click", form, EventArgs.Empty), DialogResult.Yes, confirm);
				// "oper" already exists, so the form asks Yes and then refuses the change; its
				// last box names the old password, and the stored Name, which this test fills with
				// the password, stays "opass1".
				Assert.Contains("Old Password is required", boxes.Last());
				Assert.Equal("opass1", MainForm.DataChart.Passwords.Password[1].Name);

				// With no user selected, delete leaves entry 1 in place.
				Ui.Get<ListBox>(form, "userlistBox").SelectedIndex = -1;
				Ui.Call(form, "userdelete_Click", form, EventArgs.Empty);
				Assert.Equal("oper", MainForm.DataChart.Passwords.Password[1].UserId);
			}
		}

		[Fact]
		public void SavedConfigReadsBackEqualAndSavesAgainUnchanged()
		{
			FillSample();
			// A display with a name but no controls must still be written and read back.
			MainForm.DataChart.Displays.Display[1].Name = "Spare"; // a display with no controls yet
			string first = Save("first");
			Open("first");
			Assert.Equal("Spare", MainForm.DataChart.Displays.Display[1].Name);
			Assert.Equal("Boiler", MainForm.DataChart.Channels.Channel[0].Tag);
			Assert.Equal("C02*2", MainForm.DataChart.Channels.Channel[0].Point.Equation);
			Assert.Equal(80f, MainForm.DataChart.Alarms.Alarm[0].SetPoint);
			Assert.Equal("Admin", MainForm.DataChart.Passwords.Password[0].Name);
			Assert.Equal("Overview", MainForm.DataChart.Displays.Display[0].Name);

			string again = Save("again");
			// Identical text shows that a read followed by a write neither drops nor adds anything
			// in either file.
			Assert.Equal(File.ReadAllText(first), File.ReadAllText(again));
			Assert.Equal(File.ReadAllText(Path.Combine(dir, "first_Displays.xml")), File.ReadAllText(Path.Combine(dir, "again_Displays.xml")));
		}

		[Fact]
		public void ChangeLogOfAnActivityIsShownAndReported()
		{
			FillSample();
			string start = Save("start");
			MainForm.DataChart.Channels.Channel[0].Tag = "Boiler 2";
			string end = Save("end");
			MainForm.DataChart.Channels.Channel[0].Tag = "Boiler 3";
			string bobEnd = Save("bobend");
			// two users' sessions as the recorder names them, in a local folder: bob's spans nctest's, so the
			// folder's order (writing order, its reverse, or this machine's ext4 name hash) doesn't group them
			string act = Directory.CreateDirectory(Path.Combine(dir, "act")).FullName, session = Path.Combine(act, "nctest-0105");
			// The names follow user-MMddHHmm-START/END; bob's START at 09:30 and END at 11:00
			// enclose nctest's 10:00 to 10:30 session.
			File.Copy(start, Path.Combine(act, "bob-01050930-START-config.xml"));
			File.Copy(start, session + "1000-START-config.xml");
			File.Copy(Path.Combine(dir, "start_Displays.xml"), session + "1000-START-display.xml");
			File.Copy(end, session + "1030-END-config.xml");
			File.Copy(Path.Combine(dir, "end_Displays.xml"), session + "1030-END-display.xml");
			File.Copy(bobEnd, Path.Combine(act, "bob-01051100-END-config.xml"));
			// An END with no START gives no entry, which is why the list below holds two.
			File.Copy(end, Path.Combine(act, "al-01040800-END-config.xml")); // another user's END without its START
			string oldAppPath = MainForm.AppPath;
			using (var form = new MainForm())
			{
				// ConfigDiffReport.txt is written under AppPath, so the report lands in the test
				// folder.
				MainForm.AppPath = dir;
				try
				{
					// Local: the folder is picked in the folder browser
					var folder = (typeof(CommonDialog).GetNestedType("DialogForm", System.Reflection.BindingFlags.NonPublic), (Action<Form>)(f =>
					{
						// The folder browser is answered by setting the chosen path on the dialog
						// behind the form and closing it with OK.
						Ui.Get<FolderBrowserDialog>(f, "owner").SelectedPath = act;
						f.DialogResult = DialogResult.OK;
					}));
					Assert.Empty(Ui.Driving(() => Ui.Call(form, "localbtn_Click", form, EventArgs.Empty), DialogResult.OK, folder));
					ListBox activities = Ui.Get<ListBox>(form, "logactivitylistBox");
					Assert.Equal(2, activities.Items.Count);
					// each user's entry compares her own START and END files
					foreach (var (entry, tag) in new[] { ("09:30   bob", "Boiler 3"), ("10:00   nctest", "Boiler 2") })
					{
						// Entries read "MM/dd/yyyy HH:mm   user"; the year comes from the copies'
						// write times, which are now, so it is this year.
						activities.SelectedIndex = activities.Items.IndexOf("01/05/" + DateTime.Now.Year + " " + entry);
						Assert.Empty(Ui.Driving(() => Ui.Call(form, "startCfgActivityBtn_Click", form, EventArgs.Empty)));

						// One compare control after each selection means the previous one is
						// replaced, not stacked.
						Assert.Single(Ui.Get<Panel>(form, "configactivitytoppanel").Controls.OfType<ConfigCompareCtl>());
						// A report line gives the field, its start value, its end value and then
						// "<<". bob's END carries Boiler 3 and nctest's carries Boiler 2, so a
						// wrong pairing would show the other tag.
						Assert.Contains(File.ReadAllLines(Path.Combine(dir, "ConfigDiffReport.txt")),
							l => System.Text.RegularExpressions.Regex.IsMatch(l, @"^\s*Tag\s+Boiler\s+" + tag + @"\s+<<"));
					}
					// one user's sessions over the new year (the names carry no year, the file times do) keep their order and own END files
					int year = DateTime.Now.Year;
					act = Directory.CreateDirectory(Path.Combine(dir, "newyear")).FullName;
					foreach (var (name, file, time) in new[] { ("cy-12312300-START-config.xml", start, new DateTime(year - 1, 12, 31, 23, 0, 0)),
						("cy-01010030-END-config.xml", end, new DateTime(year, 1, 1, 0, 30, 0)), ("cy-01020900-START-config.xml", start, new DateTime(year, 1, 2, 9, 0, 0)),
						("cy-01021000-END-config.xml", bobEnd, new DateTime(year, 1, 2, 10, 0, 0)) })
					{
						File.Copy(file, Path.Combine(act, name));
						// The write times put the first START on 31 December of last year and the
						// other files in the new year, which the names alone cannot show.
						File.SetLastWriteTime(Path.Combine(act, name), time);
					}
					Assert.Empty(Ui.Driving(() => Ui.Call(form, "localbtn_Click", form, EventArgs.Empty), DialogResult.OK, folder));
					// Two sessions in time order, the first dated last year; the lone ENDs are
					// paired, not listed.
					Assert.Equal(new[] { "12/31/" + (year - 1) + " 23:00   cy", "01/02/" + year + " 09:00   cy" }, activities.Items.Cast<string>());
					activities.SelectedIndex = activities.Items.IndexOf("12/31/" + (year - 1) + " 23:00   cy");
					Assert.Empty(Ui.Driving(() => Ui.Call(form, "startCfgActivityBtn_Click", form, EventArgs.Empty)));
					// The first session ends with its own END (Boiler 2), not the later one
					// (Boiler 3).
					Assert.Contains(File.ReadAllLines(Path.Combine(dir, "ConfigDiffReport.txt")), l => System.Text.RegularExpressions.Regex.IsMatch(l, @"^\s*Tag\s+Boiler\s+Boiler 2\s+<<"));
				}
				finally { MainForm.AppPath = oldAppPath; }
			}
		}

		[Fact]
		public void ChangeLogListsRemovedAndAddedDisplaysAndNoUnchangedValue()
		{
			string oldAppPath = MainForm.AppPath;
			MainForm.AppPath = dir;
			try
			{
				FillSample();
				string start = Save("start");
				// An empty name makes display 0 disappear from the end config, while display 1
				// gets a name and a control and so appears as new.
				MainForm.DataChart.Displays.Display[0].Name = "";
				MainForm.DataChart.Displays.Display[1].Name = "Trend";
				MainForm.DataChart.Displays.Display[1].Control[0].Number = 1;
				string end = Save("end");

				// The control is driven directly, with a user, both file names and both times
				// filled in before the comparison.
				var ctl = new ConfigCompareCtl();
				ctl.m_UserLogin = "Admin";
				ctl.m_StartFile = "start.xml";
				ctl.m_EndFile = "end.xml";
				ctl.m_StartDT = "01/05/2026 10:00";
				ctl.m_EndDT = "01/06/2026 11:30";
				var boxes = Ui.Driving(() => ctl.CompareConfigFiles(start, end,
					Path.Combine(dir, "start_Displays.xml"), Path.Combine(dir, "end_Displays.xml")));
				Assert.Empty(boxes);

				string[] report = File.ReadAllLines(Path.Combine(dir, "ConfigDiffReport.txt"));
				Assert.Contains(report, l => l.Contains("Overview") && l.Contains("(Display Missing)"));
				Assert.Contains(report, l => l.Contains("Trend (New Added Display)"));
				// Only displays differ between the two files, so the unchanged tag and alarm
				// setpoint must not appear in the report.
				Assert.DoesNotContain(report, l => l.Contains("SetPoint") || l.Contains("Tag"));
			}
			finally { MainForm.AppPath = oldAppPath; }
		}
	}
}
