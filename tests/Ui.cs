using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
	/// <summary>Drives the programs' own forms: private members by name, and the modal boxes they open.</summary>
	public static class Ui
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		public static T Get<T>(object owner, string name)
		{
			for (Type t = owner.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, All);
				if (f != null) return (T)f.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		public static object Call(object owner, string name, params object[] args)
		{
			for (Type t = owner.GetType(); t != null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(All))
					if (m.Name == name && m.GetParameters().Length == args.Length)
						return m.Invoke(owner, args);
			throw new MissingMethodException(owner.GetType().Name, name);
		}

		/// <summary>Runs action; each modal form it opens goes to the next handler for its type
		/// (which closes it); other boxes (messages) are answered with answer. Returns their texts:
		/// the title, the controls' texts and a message box's text.</summary>
		public static List<string> Driving(Action action, DialogResult answer = DialogResult.OK, params (Type type, Action<Form> handle)[] handlers)
		{
			var messages = new List<string>();
			var queue = handlers.ToList();
			var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
			var timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				seen.RemoveWhere(f => !f.Visible);	// a box shown again is handled again
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
				{
					if (seen.Contains(f) || !f.Visible || !f.Modal) continue;
					seen.Add(f);
					var handler = queue.FirstOrDefault(h => h.type.IsInstanceOfType(f));
					if (handler.handle != null)
					{
						queue.Remove(handler);
						f.BeginInvoke(handler.handle, f);	// after this tick, so the boxes it opens are seen too
						continue;
					}
					string text = f.Text;
					foreach (Control c in f.Controls) text += "|" + c.Text;
					FieldInfo message = f.GetType().GetField("msgbox_text", All); // Mono's MessageBox form
					if (message != null) text += "|" + message.GetValue(f);
					messages.Add(text);
					f.DialogResult = answer;
					f.Close();
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
			return messages;
		}

		/// <summary>Answers a (Mono) file dialog with path. A save box takes it whole; an open box
		/// goes into the folder first, then takes the name (Mono's takes no full path).</summary>
		public static (Type, Action<Form>) FileDialogAnswer(string path) =>
			(typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic), f =>
			{
				var dialog = Get<FileDialog>(f, "owner");
				foreach (string text in dialog is SaveFileDialog ? new[] { path } : new[] { Path.GetDirectoryName(path), Path.GetFileName(path) })
				{
					Get<ComboBox>(dialog, "fileNameComboBox").Text = text;
					Get<Button>(dialog, "openSaveButton").PerformClick();
				}
			});

		/// <summary>Pumps messages until done() or seconds pass.</summary>
		public static void Until(Func<bool> done, int seconds = 10)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!done() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
		}

		/// <summary>Runs action; the first shown form of type T is handed to fill (which closes it).</summary>
		public static void WithDialog<T>(Action action, Action<T> fill) where T : Form
		{
			var timer = new Timer { Interval = 50 };
			bool done = false;
			timer.Tick += delegate
			{
				T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
				if (f == null || done) return;
				done = true;
				fill(f);
			};
			timer.Start();
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
			Assert.True(done, typeof(T).Name + " was not shown");
		}
	}
}
