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
		/// Settings the program reads at start; tips off in both windows, so no modal tip stops a
		/// test.
		/// </summary>
		public static RegistryKey Settings()
		{
			Registry.CurrentUser.CreateSubKey(@"Software\PowerRenamer\MP3Tagger\").SetValue("ShowTips", false);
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

		/// <summary>
		/// An MP3 file of 400 bytes of sound followed by an ID3v1.1 tag.
		/// </summary>
		public static void WriteTaggedMp3(string path, string title, string artist, string album, int track)
		{
			byte[] tag = new byte[128];
			System.Text.Encoding.ASCII.GetBytes("TAG").CopyTo(tag, 0);
			System.Text.Encoding.ASCII.GetBytes(title).CopyTo(tag, 3);
			System.Text.Encoding.ASCII.GetBytes(artist).CopyTo(tag, 33);
			System.Text.Encoding.ASCII.GetBytes(album).CopyTo(tag, 63);
			System.Text.Encoding.ASCII.GetBytes("1999").CopyTo(tag, 93);
			tag[126] = (byte)track;
			tag[127] = 17;
			File.WriteAllBytes(path, new byte[400].Concat(tag).ToArray());
		}


		/// <summary>
		/// An MP3 file that starts with an ID3v2.3 tag holding a title, an artist and the year 2003.
		/// </summary>
		public static void WriteV2TaggedMp3(string path, string title, string artist)
		{
			System.Collections.Generic.List<byte> frames = Frames(8, new[] { "TIT2", "\0" + title }, new[] { "TPE1", "\0" + artist }, new[] { "TYER", "\02003" });
			byte[] header = { (byte)'I', (byte)'D', (byte)'3', 3, 0, 0, 0, 0, 0, (byte)frames.Count };
			File.WriteAllBytes(path, header.Concat(frames).Concat(new byte[400]).ToArray());
		}

		/// <summary>
		/// An MP3 file that starts with an ID3v2.4 tag with an extended header: a 200-byte
		/// picture frame, the title, two comments (the first reads "First note"), the artist and
		/// the track; no padding, then sound bytes that are not zero.
		/// </summary>
		public static void WriteV24TaggedMp3(string path, string title, string artist, string track)
		{
			System.Collections.Generic.List<byte> frames = Frames(7, new[] { "APIC", "\0image/png\0\u0003\0" + new string('p', 187) }, new[] { "TIT2", "\0" + title },
				new[] { "COMM", "\0eng\0First note" }, new[] { "COMM", "\0eng\0Second note" }, new[] { "TPE1", "\0" + artist }, new[] { "TRCK", "\0" + track });
			frames.InsertRange(0, new byte[] { 0, 0, 0, 6, 1, 0 });
			byte[] header = { (byte)'I', (byte)'D', (byte)'3', 4, 0, 0x40, 0, 0, (byte)(frames.Count >> 7), (byte)(frames.Count & 0x7F) };
			File.WriteAllBytes(path, header.Concat(frames).Concat(Enumerable.Repeat((byte)0xFF, 400)).ToArray());
		}

		/// <summary>
		/// ID3v2 frames of ID and data, each size written in groups of bits per byte: 8 for
		/// ID3v2.3, 7 (sync-safe) for ID3v2.4.
		/// </summary>
		static System.Collections.Generic.List<byte> Frames(int bits, params string[][] frames)
		{
			System.Collections.Generic.List<byte> bytes = new System.Collections.Generic.List<byte>();
			foreach (string[] frame in frames)
			{
				byte[] data = System.Text.Encoding.ASCII.GetBytes(frame[1]);
				bytes.AddRange(System.Text.Encoding.ASCII.GetBytes(frame[0]));
				bytes.AddRange(new byte[] { 0, 0, (byte)(data.Length >> bits), (byte)(data.Length & ((1 << bits) - 1)), 0, 0 });
				bytes.AddRange(data);
			}
			return bytes;
		}

		public static MP3TaggerForm StartTagger(string folder)
		{
			Settings();
			MP3TaggerForm tagger = new MP3TaggerForm();
			tagger.startupFolder = folder;
			tagger.Show();
			Pump(200);
			return tagger;
		}

		/// <summary>
		/// What the help viewer stand-in was asked to show after Help > Contents and Index.
		/// </summary>
		public static string HelpAsked(Form form)
		{
			string log = Path.GetFullPath("help-viewer.log");
			File.Delete(log);
			Menu(form, "Contents and Index").PerformClick();
			for (int i = 0; i < 100 && !File.Exists(log); i++) Pump(20);
			return File.ReadAllText(log).Trim();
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
		/// While action runs, hands every modal window that opens (MessageBox included) to
		/// handle, and returns their captions, one a line.
		/// </summary>
		public static string OnModal(Action<Form> handle, Action action)
		{
			string seen = "";
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
				{
					if (!open.Modal || !open.Visible || open.Tag as string == "handled") continue;
					open.Tag = "handled";
					seen += open.Text + "\n";
					// Run from the message queue, not inside the tick, so a window the handler
					// opens in turn is seen by the next tick.
					Form box = open;
					box.BeginInvoke((MethodInvoker)delegate { handle(box); });
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
			return seen;
		}

		/// <summary>
		/// Presses the button labelled answer in every modal window that opens while action runs.
		/// </summary>
		public static string Answer(string answer, Action action)
		{
			return OnModal(delegate(Form box) { Press(box, answer); }, action);
		}

		public static void Press(Form form, string label)
		{
			Descendants(form).OfType<Button>().First(b => b.Text.Replace("&", "") == label).PerformClick();
		}

		/// <summary>
		/// The menu item with this text in the form's main menu or its controls' context menus.
		/// </summary>
		public static MenuItem Menu(Form form, string text)
		{
			System.Collections.Generic.List<Menu> roots = new System.Collections.Generic.List<Menu>();
			if (form.Menu != null) roots.Add(form.Menu);
			foreach (Control c in Descendants(form))
				if (c.ContextMenu != null) roots.Add(c.ContextMenu);
			foreach (Menu root in roots)
			{
				MenuItem found = Items(root).FirstOrDefault(m => m.Text.Replace("&", "") == text);
				if (found != null) return found;
			}
			throw new ArgumentException("no menu item " + text);
		}

		private static System.Collections.Generic.IEnumerable<MenuItem> Items(Menu menu)
		{
			foreach (MenuItem item in menu.MenuItems)
			{
				yield return item;
				foreach (MenuItem sub in Items(item)) yield return sub;
			}
		}

		/// <summary>
		/// Calls a protected On... method of a control, as a click on its part would.
		/// </summary>
		public static void Raise(object control, string method, EventArgs e)
		{
			control.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic
				| System.Reflection.BindingFlags.Public, null, new Type[] { e.GetType() }, null).Invoke(control, new object[] { e });
		}

		public static System.Collections.Generic.IEnumerable<Control> Descendants(Control root)
		{
			foreach (Control c in root.Controls)
			{
				yield return c;
				foreach (Control d in Descendants(c)) yield return d;
			}
		}
	}
}
