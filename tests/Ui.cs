using System;
using System.Collections.Generic;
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

		/// <summary>Runs action; each modal box it opens is answered with the next of answers
		/// (the last one repeats) and its text is returned.</summary>
		public static List<string> Answering(Action action, params DialogResult[] answers)
		{
			var seen = new List<string>();
			var open = new HashSet<Form>();
			foreach (Form f in Application.OpenForms) open.Add(f);
			var timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				foreach (Form f in new List<Form>(EnumerateForms()))
				{
					if (open.Contains(f) || !f.Visible || !f.Modal) continue;
					string text = f.Text;
					foreach (Control c in f.Controls) text += "|" + c.Text;
					FieldInfo message = f.GetType().GetField("msgbox_text", All); // Mono's MessageBox form
					if (message != null) text += "|" + message.GetValue(f);
					seen.Add(text);
					DialogResult answer = answers.Length == 0 ? DialogResult.OK : answers[Math.Min(seen.Count - 1, answers.Length - 1)];
					f.DialogResult = answer;
					f.Close();
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
			return seen;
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

		static IEnumerable<Form> EnumerateForms()
		{
			var list = new List<Form>();
			foreach (Form f in Application.OpenForms) list.Add(f);
			return list;
		}
	}
}
