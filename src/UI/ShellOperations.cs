using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace PowerRenamer.UI
{
	/// <summary>
	/// One entry of a FolderComboBox: a folder shown with its icon, indented by its depth.
	/// </summary>
	public class FolderComboBoxItem
	{
		public string Text;
		public int ImageIndex;
		public int Indent;
		public string FolderPath;

		public FolderComboBoxItem(string text, int imageIndex, int indent, string folderPath)
		{
			Text = text;
			ImageIndex = imageIndex;
			Indent = indent;
			FolderPath = folderPath;
		}

		public override string ToString()
		{
			return Text;
		}
	}

	/// <summary>
	/// Folder paths for the folder controls. Folders below a root are joined with a backslash,
	/// as the callers expect (MONO_IOMAP lets such paths open on Linux).
	/// </summary>
	public class ShellOperations
	{
		private ExtractIcons ei = new ExtractIcons();

		/// <summary>
		/// Fills the combo with the roots and, under the root that holds path, each folder down
		/// to path, and selects path ("" selects the first root).
		/// </summary>
		public void PopulateComboBox(ComboBox comboBox, ImageList imageList, string path)
		{
			comboBox.BeginUpdate();
			comboBox.Items.Clear();
			imageList.Images.Clear();
			int selected = path.Length == 0 ? 0 : -1;
			foreach (string root in Directory.GetLogicalDrives())
			{
				comboBox.Items.Add(new FolderComboBoxItem(root, ei.GetIcon(root, false, false, imageList), 0, root));
				string[] parts = PathParts(path, root);
				if (parts == null || selected > -1) continue;
				string folder = root;
				for (int i = 0; i < parts.Length; i++)
				{
					folder = JoinPath(folder, parts[i]);
					comboBox.Items.Add(new FolderComboBoxItem(parts[i], ei.GetIcon(folder, false, i == parts.Length - 1, imageList), i + 1, folder));
				}
				selected = comboBox.Items.Count - 1;
			}
			comboBox.EndUpdate();
			comboBox.SelectedIndex = selected;
		}

		public string GetComboPath(FolderComboBoxItem item, bool safe)
		{
			return item.FolderPath;
		}

		/// <summary>
		/// The type shown for an extension: "MP3 File" for ".mp3", "File" for none.
		/// </summary>
		public static string GetFileType(string extension)
		{
			string type = extension.TrimStart('.').ToUpper(CultureInfo.InvariantCulture);
			return type.Length == 0 ? "File" : type + " File";
		}

		/// <summary>
		/// parent and name joined with a backslash, or without one when parent already ends in a
		/// separator (a root such as "/" or "C:\").
		/// </summary>
		internal static string JoinPath(string parent, string name)
		{
			if (parent.EndsWith("\\") || parent.EndsWith("/")) return parent + name;
			return parent + "\\" + name;
		}

		/// <summary>
		/// The folder names of path below root, or null when path is not under root. Both
		/// separators are accepted.
		/// </summary>
		internal static string[] PathParts(string path, string root)
		{
			string p = path.Replace('/', '\\');
			string r = root.Replace('/', '\\');
			if (!p.EndsWith("\\")) p += "\\";
			if (!p.StartsWith(r, StringComparison.OrdinalIgnoreCase)) return null;
			return p.Substring(r.Length).Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
		}
	}
}
