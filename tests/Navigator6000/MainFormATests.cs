/*
 * Each test starts from a first-run state and puts the machine back afterwards. The constructor
 * saves UserList.lst and Log.dat from the application data folder, plus every value under the
 * product's current-user registry key, and then deletes the two files. Dispose disposes every form
 * made by Start and restores the files and registry values exactly. MainForm.AccessLevel and
 * MainForm.PasswordList are static and outlive a form, so tests clear PasswordList before a second
 * Start to make it read the users back from the file. Tests that log in write PasswordEnabled
 * before starting the form. Handlers behind disabled level-0 menus are invoked by name rather than
 * through the menu.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using global::Navigator6000;
using Iocomp.Instrumentation.Plotting;
using Microsoft.Win32;
using Xunit;

namespace Tests.Navigator6000
{
	/// <summary>The main window as the program starts it (unregistered, level 0),
	/// registration, login, users, activity log, options, language, about and help.</summary>
	public class MainFormATests : IDisposable
	{
		static readonly string AppData = MainForm.APPLICATIONDATAFOLDER;
		/// <summary>
		/// Maps each protected file path to its bytes before the test, or to null when it did not
		/// exist, so Dispose either writes it back or leaves it absent.
		/// </summary>
		readonly Dictionary<string, byte[]> savedFiles = new Dictionary<string, byte[]>();
		/// <summary>
		/// Registry values present at construction. Dispose deletes any value not in here and
		/// writes these back, so values a test adds (PasswordEnabled, Serial, Decimals, Language)
		/// do not reach the next test.
		/// </summary>
		readonly Dictionary<string, object> savedValues = new Dictionary<string, object>();
		/// <summary>
		/// Every form made through Start, disposed at the beginning of Dispose.
		/// </summary>
		readonly List<MainForm> forms = new List<MainForm>();

		public MainFormATests()
		{
			// The folder must exist before the files in it are checked, read or deleted.
			Directory.CreateDirectory(AppData);
			foreach (string name in new[] { "UserList.lst", "Log.dat" })
			{
				string file = AppData + "\\" + name;
				savedFiles[file] = File.Exists(file) ? File.ReadAllBytes(file) : null;
				// With both files gone, the program starts as on a first run, with no user list
				// and no activity log.
				if (File.Exists(file)) File.Delete(file);
			}
			// CreateSubKey opens the key or creates it, so a missing key still gives an empty
			// snapshot instead of a null key.
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(MainForm.m_ProductName))
				foreach (string value in key.GetValueNames())
					savedValues[value] = key.GetValue(value);
		}

		public void Dispose()
		{
			foreach (MainForm form in forms) form.Dispose();
			// m_MasterEnable is static, so disposing the forms does not reset it; it is cleared
			// here for the next test.
			MainForm.m_MasterEnable = false;
			foreach (var file in savedFiles)
			{
				// The test's copy is removed first, and a file that was absent before (null) is
				// not recreated.
				if (File.Exists(file.Key)) File.Delete(file.Key);
				if (file.Value != null) File.WriteAllBytes(file.Key, file.Value);
			}
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(MainForm.m_ProductName))
			{
				// Values the test added are deleted, then every saved value is written back,
				// overwriting any the test changed.
				foreach (string value in key.GetValueNames())
					if (!savedValues.ContainsKey(value)) key.DeleteValue(value);
				foreach (var value in savedValues)
					key.SetValue(value.Key, value.Value);
			}
		}

		/// <summary>The main window as Program.Main makes it (Recorded.Start), disposed with the test.</summary>
		MainForm Start()
		{
			MainForm form = Recorded.Start();
			forms.Add(form);
			return form;
		}

		static T Get<T>(object owner, string name) => Ui.Get<T>(owner, name);

		static void Click(object owner, string menuItem) => Get<MenuItem>(owner, menuItem).PerformClick();

		/// <summary>
		/// Fills the login page's user and password boxes and invokes okbtn_Click by name, which
		/// lets a test log in without clicking the button.
		/// </summary>
		static void Login(MainForm form, string user, string password)
		{
			Get<TextBox>(form, "usertextBox").Text = user;
			Get<TextBox>(form, "passwordtextBox").Text = password;
			Ui.Call(form, "okbtn_Click", form, EventArgs.Empty);
		}

		/// <summary>
		/// Stores PasswordEnabled as the string "True". Dispose removes it again unless it existed
		/// before the test.
		/// </summary>
		static void PasswordsOn() =>
			Registry.CurrentUser.CreateSubKey(MainForm.m_ProductName).SetValue("PasswordEnabled", "True");

		/// <summary>
		/// Single throws when the ID is missing or listed twice, so every lookup also checks that
		/// the user appears exactly once in the static PasswordList.
		/// </summary>
		static S_Password User(string id) => MainForm.PasswordList.Cast<S_Password>().Single(p => p.UserID == id);

		/// <summary>
		/// Gives null when the key or the Controls value is absent; the tests expect null while the
		/// program stays unregistered.
		/// </summary>
		static string Controls() =>
			(string)Registry.CurrentUser.OpenSubKey(MainForm.m_ProductName)?.GetValue("Controls");

		[Fact]
		public void StartShowsTheSampleFileWithTheGatedMenusOff()
		{
			// Precondition: no Controls value before the first start, the state in which the form
			// is expected to come up at access level 0.
			Assert.Null(Controls());
			MainForm form = Start();

			Assert.Equal(0, MainForm.AccessLevel);
			Assert.Same(Get<MainMenu>(form, "mainMenu1"), form.Menu);
			Assert.True(Get<TabControl>(form, "viewTabControl").TabPages.Count > 3);
			Assert.Equal("Sample18A.dat", Get<EditEx>(form, "fileNameEditBox").Text);
			Plot plot = Get<Plot>(form, "dataChartPlot");
			// The first and the eighteenth trace both hold 60 points, so the sample file fills
			// every one of at least 18 channels, not just the first.
			Assert.Equal(60, plot.Channels.Trace[0].Count);
			Assert.Equal(60, plot.Channels.Trace[17].Count);
			// Each item's name is passed as the assertion message, so a failure shows which menu
			// stayed enabled.
			foreach (string item in new[] { "menuOpen", "menuLanguage", "optionsmenuItem", "passwordmenuItem", "toolItem" })
				Assert.False(Get<MenuItem>(form, item).Enabled, item);
			Assert.False(Get<Button>(form, "openButton").Enabled);
			Assert.False(Get<Button>(form, "newButton").Enabled);
		}

		[Fact]
		public void UpdateRefusesInvalidSerialsAndStaysUnregistered()
		{
			MainForm form = Start();
			string[][] serials =
			{
				new[] { "AB1C", "D2EF", "3G4H", "5I6J" },	// six digits, but no level 0 to 2
				new[] { "ABCD", "EFGH", "1234", "5IJK" },	// five digits
			};
			// Each bad serial becomes a step that fills the four boxes and closes with OK. The
			// dialog is expected to open again after each refusal, and the appended Cancel step
			// closes the third opening.
			var steps = serials.Select(serial => (typeof(UpdateDialogBox), (Action<Form>)(f =>
			{
				var dlg = (UpdateDialogBox)f;
				dlg.Serial1().Text = serial[0];
				dlg.Serial2().Text = serial[1];
				dlg.Serial3().Text = serial[2];
				dlg.Serial4().Text = serial[3];
				dlg.DialogResult = DialogResult.OK;
				dlg.Close();
			}))).Append((typeof(UpdateDialogBox), f => { f.DialogResult = DialogResult.Cancel; f.Close(); })).ToArray();

			List<string> messages = Ui.Driving(() => Click(form, "menuUpdate"), DialogResult.OK, steps);

			// One message per refused serial, in the same order as the serials.
			Assert.Equal(2, messages.Count);
			Assert.Contains("Incorrect serial number", messages[0]);
			Assert.Contains("Incorrect Registration Key", messages[1]);
			// The refusals changed nothing: the level is still 0, the gated menus are still off
			// and no Controls value was written.
			Assert.Equal(0, MainForm.AccessLevel);
			Assert.False(Get<MenuItem>(form, "menuOpen").Enabled);
			Assert.False(Get<MenuItem>(form, "optionsmenuItem").Enabled);
			Assert.Null(Controls());
		}

		[Fact]
		public void FirstStartWritesAdminAndLoginChecksThePassword()
		{
			PasswordsOn();
			MainForm form = Start();
			Assert.True(File.Exists(AppData + "\\UserList.lst"));
			// With no UserList.lst present, Start is expected to write the list file with an Admin
			// user whose password is 23287.
			Assert.Equal("23287", User("Admin").Psword);

			// A wrong password gives exactly one message and leaves the form logged out.
			List<string> messages = Ui.Driving(() => Login(form, "Admin", "wrong"), DialogResult.OK);
			Assert.Contains("don't match", Assert.Single(messages));
			Assert.False(form.m_Loggedin);

			// The right password gives no message, logs in, reports the login in editEx6 and sets
			// Admin's Login flag.
			Assert.Empty(Ui.Driving(() => Login(form, "Admin", "23287"), DialogResult.OK));
			Assert.True(form.m_Loggedin);
			Assert.Equal("Admin logged in", Get<EditEx>(form, "editEx6").Text);
			Assert.True(User("Admin").Login);

			// The users read back on the next start: Admin from the file written on the first.
			MainForm.PasswordList.Clear();
			Start();
			Assert.Equal("23287", User("Admin").Psword);
		}

		[Fact]
		public void WrongPasswordsDeactivateAUserAfterItsRetriesButNeverAdmin()
		{
			PasswordsOn();
			MainForm form = Start();
			// oper has Retries = 2 and an expiry five days ahead, so only the retry count can
			// deactivate it here.
			MainForm.PasswordList.Add(new S_Password { UserID = "oper", Psword = "opass", Active = true, Retries = 2, ExpDate = DateTime.Today.AddDays(5), OldPsword = "opass", FirstName = "O", LastName = "P", AutoLogoutTime = 600000 });

			// Four failures for Admin, more than oper's two retries, still leave Admin active.
			for (int i = 0; i < 4; i++)
				Ui.Driving(() => Login(form, "Admin", "wrong"), DialogResult.OK);
			Assert.True(User("Admin").Active);

			// oper's first failure gives one message and keeps it active; the second failure
			// reaches its Retries of 2, and the last message reports the deactivation.
			Assert.Single(Ui.Driving(() => Login(form, "oper", "bad"), DialogResult.OK));
			Assert.True(User("oper").Active);
			List<string> messages = Ui.Driving(() => Login(form, "oper", "bad"), DialogResult.OK);
			Assert.Contains("oper is deactived", messages.Last());
			Assert.False(User("oper").Active);

			// The right password no longer helps, and the file keeps the user inactive.
			Assert.Contains("does not exist", Ui.Driving(() => Login(form, "oper", "opass"), DialogResult.OK).Single());
			// Even the correct password did not log the inactive user in.
			Assert.False(form.m_Loggedin);
			// Reloading from the file shows that the deactivation was saved and that Admin stayed
			// active.
			MainForm.PasswordList.Clear();
			Start();
			Assert.False(User("oper").Active);
			Assert.True(User("Admin").Active);
		}

		[Fact]
		public void PasswordChangedAtLoginIsKept()
		{
			PasswordsOn();
			MainForm form = Start();
			// The change box is ticked before login, so the login is expected to open
			// ChangePasswordDlg for oper.
			MainForm.PasswordList.Add(new S_Password { UserID = "oper", Psword = "opass", Active = true, Level = 1, Retries = 3, ExpDate = DateTime.Today.AddDays(5), OldPsword = "opass", FirstName = "O", LastName = "P", AutoLogoutTime = 600000 });
			Get<TextBox>(form, "usertextBox").Text = "oper";
			Get<CheckBox>(form, "passwordchangecheckBox").Checked = true;

			// Types the same new password into both boxes so that the dialog accepts it, then
			// presses OK.
			var change = (typeof(ChangePasswordDlg), (Action<Form>)(f =>
			{
				var dlg = (ChangePasswordDlg)f;
				dlg.newpasswordtextBox.Text = "newpass";
				dlg.confirmpasstextBox.Text = "newpass";
				dlg.okbtn.PerformClick();
			}));
			Assert.Empty(Ui.Driving(() => Login(form, "oper", "opass"), DialogResult.OK, change));

			Assert.True(form.m_Loggedin);
			Assert.Equal("newpass", User("oper").Psword);
			// The previous password moves to OldPsword and Psword takes the new one; after a
			// reload, the file holds the new one.
			Assert.Equal("opass", User("oper").OldPsword);
			MainForm.PasswordList.Clear();
			Start();
			Assert.Equal("newpass", User("oper").Psword);
		}

		[Fact]
		public void AutoLogoutLogsTheUserOutAndBringsBackTheLoginPage()
		{
			PasswordsOn();
			MainForm form = Start();
			Ui.Driving(() => Login(form, "Admin", "23287"), DialogResult.OK);
			// A successful login is expected to start the auto-logout timer.
			Assert.True(Get<System.Timers.Timer>(form, "AutoLogoutTimer").Enabled);

			// The Elapsed handler is invoked directly with a null sender and null arguments, so
			// the test does not wait AutoLogoutTime.
			Ui.Call(form, "AutoLogoutTimer_Elapsed", null, null);

			// After logout, the form shows the login tab with the login panel enabled again.
			Assert.True(form.IsUserLoggedOut());
			Assert.Equal("Admin logged out", Get<EditEx>(form, "editEx6").Text);
			Assert.Same(Get<TabPage>(form, "logintabPage"), Get<TabControl>(form, "viewTabControl").SelectedTab);
			Assert.True(Get<Panel>(form, "loginpanel").Enabled);
		}

		/// <summary>Fills the user dialog's fields and presses Add; the confirmation box gets confirm.</summary>
		static List<string> AddUser(MainForm form, string user, string password, string confirm)
		{
			// Fills a user at level-combo index 1 and marks it active, presses Add, then presses
			// Cancel to close the administration dialog.
			var add = (typeof(AppPasswordDlg), (Action<Form>)(f =>
			{
				Get<TextBox>(f, "usertextBox").Text = user;
				Get<TextBox>(f, "passwordtextBox").Text = password;
				Get<TextBox>(f, "firstnametextBox").Text = "Jane";
				Get<TextBox>(f, "lastnametextBox").Text = "Doe";
				Get<ComboBox>(f, "levelcomboBox").SelectedIndex = 1;
				Get<CheckBox>(f, "activecheckBox").Checked = true;
				((AppPasswordDlg)f).addBtn.PerformClick();
				((AppPasswordDlg)f).cancelBtn.PerformClick();
			}));
			// Answers the confirmation box that Add opens; a confirm value different from password
			// is how the mismatch case is produced.
			var confirmation = (typeof(ConfirPasswordDlg), (Action<Form>)(f =>
			{
				((ConfirPasswordDlg)f).confirPasstextBox.Text = confirm;
				((ConfirPasswordDlg)f).okbtn.PerformClick();
			}));
			// Password administration sits behind the level-0 gate: its handler is called directly.
			return Ui.Driving(() => Ui.Call(form, "passwordmenuItem_Click", form, EventArgs.Empty), DialogResult.OK, add, confirmation);
		}

		[Fact]
		public void UserAdministrationAddsAUserThatCanLogIn()
		{
			MainForm form = Start();
			// The user is added while passwords are still off, and no message appears.
			Assert.Empty(AddUser(form, "jdoe", "secret1", "secret1"));

			// Combo index 1 chosen in AddUser gives Level 1.
			Assert.Equal(1, User("jdoe").Level);
			MainForm.PasswordList.Clear();
			// Passwords are turned on only before the second Start, so that form loads jdoe from
			// the file and accepts its login.
			PasswordsOn();
			form = Start();
			Assert.Equal("secret1", User("jdoe").Psword);
			Assert.Empty(Ui.Driving(() => Login(form, "jdoe", "secret1"), DialogResult.OK));
			Assert.True(form.m_Loggedin);
		}

		[Theory]
		[InlineData("abc", "abc", "at least five")]
		[InlineData("secret1", "secret2", "does not match")]
		public void UserAdministrationRefusesABadPassword(string password, string confirm, string message)
		{
			MainForm form = Start();
			// "abc" is refused as shorter than five characters; a confirmation that differs from
			// the password is refused with its own message.
			Assert.Contains(message, AddUser(form, "jdoe", password, confirm).Single());
			// A refused user is neither in the list nor in the list file, which the test expects
			// Start to have written.
			Assert.DoesNotContain(MainForm.PasswordList.Cast<S_Password>(), p => p.UserID == "jdoe");
			Assert.DoesNotContain("jdoe", File.ReadAllText(AppData + "\\UserList.lst"));
		}

		[Fact]
		public void UserAdministrationSavesOnlyConfirmedChangesAndDeletesTheChosenUser()
		{
			MainForm form = Start();
			AddUser(form, "operator", "secret1", "secret1");
			AddUser(form, "oper", "secret2", "secret2");
			// In one dialog session, operator's password is changed and Update pressed, then oper
			// is selected and deleted.
			var edit = (typeof(AppPasswordDlg), (Action<Form>)(f =>
			{
				var dlg = (AppPasswordDlg)f;
				Get<ListBox>(f, "userslistBox").SelectedItem = "operator";
				Get<TextBox>(f, "passwordtextBox").Text = "changed1";
				dlg.updatebtn.PerformClick();	// its confirmation box is cancelled
				Get<ListBox>(f, "userslistBox").SelectedItem = "oper";
				dlg.deleteBtn.PerformClick();
				dlg.cancelBtn.PerformClick();
			}));
			Ui.Driving(() => Ui.Call(form, "passwordmenuItem_Click", form, EventArgs.Empty), DialogResult.Cancel, edit);

			MainForm.PasswordList.Clear();
			Start();
			// After a reload only Admin and operator remain, in that order. operator keeps secret1
			// because its update was never confirmed, while oper's deletion was saved.
			Assert.Equal(new[] { "Admin", "operator" }, MainForm.PasswordList.Cast<S_Password>().Select(p => p.UserID));
			Assert.Equal("secret1", User("operator").Psword);
		}

		[Fact]
		public void ActivityLogShowsTheLoginsAndIsDeleted()
		{
			PasswordsOn();
			MainForm form = Start();
			Ui.Driving(() => Login(form, "Admin", "23287"), DialogResult.OK);

			// The login wrote an "Admin Login" entry; opening the log gives no message and leaves
			// one ViewLogDlg open.
			Assert.Empty(Ui.Driving(() => Click(form, "logmenuItem"), DialogResult.OK));
			ViewLogDlg view = Application.OpenForms.OfType<ViewLogDlg>().Single();
			Assert.EndsWith("Admin Login", (string)view.loglistBox.Items[0]);

			// Delete asks once (answered Yes) and empties the list; printing an empty log reports
			// that there is nothing to print.
			Assert.Single(Ui.Driving(() => view.deletebtn.PerformClick(), DialogResult.Yes));
			Assert.Empty(view.loglistBox.Items);
			Assert.Contains("No activity log to print", Ui.Driving(() => view.printlogBtn.PerformClick(), DialogResult.OK).Single());
			view.okbtn.PerformClick();

			// The log the view reads is the one deleted.
			Assert.Empty(Ui.Driving(() => Click(form, "logmenuItem"), DialogResult.OK));
			// The reopened view reads the log file again, so the missing entry proves that the
			// file itself was deleted.
			view = Application.OpenForms.OfType<ViewLogDlg>().Single();
			Assert.DoesNotContain(view.loglistBox.Items.Cast<string>(), line => line.EndsWith("Admin Login"));
			view.okbtn.PerformClick();
		}

		[Fact]
		public void OptionsAreSavedToTheRegistry()
		{
			MainForm form = Start();
			var options = (typeof(ApplicatonOptionsDlg), (Action<Form>)(f =>
			{
				var dlg = (ApplicatonOptionsDlg)f;
				// Decimal index 3 is stored as the string "3" and becomes MainForm.Decimals 3; the
				// registry holds RememberDirectory as "True".
				dlg.decimalcomboBox.SelectedIndex = 3;
				dlg.rememberDirYesBtn.Checked = true;
				dlg.okbtn.PerformClick();
			}));
			// Options sit behind the level-0 gate: the handler is called directly.
			Ui.Driving(() => Ui.Call(form, "optionsmenuItem_Click", form, EventArgs.Empty), DialogResult.OK, options);

			RegistryKey key = Registry.CurrentUser.OpenSubKey(MainForm.m_ProductName);
			Assert.Equal("3", key.GetValue("Decimals"));
			Assert.Equal("True", key.GetValue("RememberDirectory"));
			Assert.Equal(3, MainForm.Decimals);
		}

		[Fact]
		public void LanguageSwitchChangesTheMenusAndIsRemembered()
		{
			MainForm form = Start();
			MenuItem languages = Get<MenuItem>(form, "menuLanguage");
			// The handler gets the menu item as sender; index 0 is English and index 1 is Deutsch.
			Assert.Equal(new[] { "English", "Deutsch" }, languages.MenuItems.Cast<MenuItem>().Select(m => m.Text));
			Assert.Equal("File", Get<MenuItem>(form, "fileItem").Text);

			// The language menu sits behind the level-0 gate: its handler is called directly.
			Ui.Call(form, "LanguageMenu_Click", languages.MenuItems[1], EventArgs.Empty);
			Assert.Equal("Datei", Get<MenuItem>(form, "fileItem").Text);
			// The chosen index is saved as the string "1" under Language, and its menu item is
			// checked.
			Assert.Equal("1", Registry.CurrentUser.OpenSubKey(MainForm.m_ProductName).GetValue("Language"));
			Assert.True(languages.MenuItems[1].Checked);

			// Switching back to index 0 restores the English menu text.
			Ui.Call(form, "LanguageMenu_Click", languages.MenuItems[0], EventArgs.Empty);
			Assert.Equal("File", Get<MenuItem>(form, "fileItem").Text);
		}

		[Fact]
		public void AboutShowsTheRegisteredSerial()
		{
			MainForm form = Start();
			// The lower-case serial is written after Start, and the dialog is expected to show it
			// upper-cased, so it is read when About opens.
			Registry.CurrentUser.OpenSubKey(MainForm.m_ProductName, true).SetValue("Serial", "ab12-cd34");
			string serial = null;
			Ui.Driving(() => Click(form, "menuAbout"), DialogResult.OK,
				(typeof(AboutDialog), f => { serial = ((AboutDialog)f).serialNum.Text; f.Close(); }));
			Assert.Equal("AB12-CD34", serial);
		}

		[Fact]
		public void HelpOpensTheManualFromTheProgramFolder()
		{
			MainForm form = Start();
			// an xdg-open that notes the file it is asked to open
			string bin = Path.Combine(Path.GetTempPath(), "mfa" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(bin);
			string opened = Path.Combine(bin, "opened");
			File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\nprintf %s \"$1\" > \"" + opened + "\"\n");
			// chmod makes the script executable; WaitForExit makes sure that is done before the
			// click.
			System.Diagnostics.Process.Start("chmod", "+x \"" + Path.Combine(bin, "xdg-open") + "\"").WaitForExit();
			string path = Environment.GetEnvironmentVariable("PATH");
			// ":" is the Unix PATH separator; the old PATH is restored in finally.
			Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
			try
			{
				Assert.Empty(Ui.Driving(() => Click(form, "helpcontentmenuItem"), DialogResult.OK));
				// The viewer may run after the click returns, so the test polls up to 100 times at
				// 50 ms, about five seconds; if the file never appears, ReadAllText throws.
				for (int i = 0; i < 100 && !File.Exists(opened); i++) System.Threading.Thread.Sleep(50);
				string manual = File.ReadAllText(opened);
				// The manual must be exhibitorman.pdf in the program's base folder.
				Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "exhibitorman.pdf"), manual);
				// "%PDF" at the start confirms that a real PDF file sits at that path.
				Assert.StartsWith("%PDF", File.ReadAllText(manual));
			}
			finally
			{
				Environment.SetEnvironmentVariable("PATH", path);
				Directory.Delete(bin, true);
			}
		}
	}
}
