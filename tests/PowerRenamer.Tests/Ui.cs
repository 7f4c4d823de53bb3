using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PowerRenamer.Tests
{
	/// <summary>
	/// Drives the program's forms as a user would: controls found by their designer names,
	/// messages pumped while the form works, modal boxes answered by a timer.
	/// </summary>
	static class Ui
	{
		/// <summary>
		/// A new folder holding the named files, each with its own name as its text.
		/// </summary>
		public static string NewFolder(params string[] files)
		{
			string folder = Path.Combine(Path.GetTempPath(), "pr-" + Guid.NewGuid().ToString("N").Substring(0, 8));
			Directory.CreateDirectory(folder);
			foreach (string file in files)
				File.WriteAllText(Path.Combine(folder, file), file);
			return folder;
		}

		/// <summary>
		/// Settings the program reads at start; tips off, so no modal tip stops a test.
		/// </summary>
		public static RegistryKey Settings()
		{
			RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\PowerRenamer\");
			key.SetValue("ShowTips", false);
			return key;
		}

		public static Form1 StartMainWindow(string folder)
		{
			Settings();
			Form1 form = new Form1(new string[] { folder });
			form.Show();
			Pump(200);
			return form;
		}

		public static T Find<T>(Control root, string name) where T : Control
		{
			return (T)root.Controls.Find(name, true).Single();
		}

		public static void Pump(int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(5);
			}
		}

		/// <summary>
		/// Presses the button named answer in every modal box (MessageBox included) that opens
		/// while action runs, and returns the boxes' texts.
		/// </summary>
		public static string Answer(string answer, Action action)
		{
			string seen = "";
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
				{
					if (!open.Modal) continue;
					Button button = Descendants(open).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == answer);
					if (button == null) continue;
					seen += string.Join(" ", Descendants(open).Select(c => c.Text)) + "\n";
					button.PerformClick();
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
			return seen;
		}

		private static System.Collections.Generic.IEnumerable<Control> Descendants(Control root)
		{
			foreach (Control c in root.Controls)
			{
				yield return c;
				foreach (Control d in Descendants(c)) yield return d;
			}
		}
	}
}
