using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using PowerRenamer;
using PowerRenamer.UI;

namespace Shell32
{
	/// <summary>
	/// Reads folders for the file lists of the main window and the MP3 Tagger.
	/// </summary>
	public class Shell
	{
		/// <summary>
		/// When true, hidden and system files and folders are left out of the lists.
		/// </summary>
		public bool protectedMode;

		// How many images each list held before the first listing; those stay (index 0 of the
		// main window's small list marks a name edited by hand), the file icons after them are
		// replaced on every listing.
		private Hashtable reservedImages = new Hashtable();
		private static ExtractIcons ei = new ExtractIcons();

		/// <summary>
		/// Lists the folder's files (never its folders: every caller passes showFolders false) in
		/// the main window's columns: new name, name, size, type, created, modified, accessed,
		/// attributes. Fills fileTypes with "All", each extension found and "(none)", and
		/// fileTypes2 with the same extensions.
		/// </summary>
		public void ListFiles(ListView files, string folder, ImageList small, ImageList large, bool showFolders,
			CheckedListBox fileTypes, CheckedListBox fileTypes2)
		{
			files.BeginUpdate();
			files.Items.Clear();
			ResetImages(small);
			ResetImages(large);
			ArrayList extensions = new ArrayList();
			bool noExtension = false;
			Hashtable icons = new Hashtable();
			DirectoryInfo dir = new DirectoryInfo(folder);
			if (dir.Exists)
			{
				foreach (FileInfo file in Sorted(dir.GetFiles()))
				{
					if (Hidden(file.Attributes)) continue;
					string[] split = file.Name.Split('.');
					string extension = split.Length > 1 ? "." + split[split.Length - 1].ToLower(CultureInfo.InvariantCulture) : "";
					if (extension.Length == 0) noExtension = true;
					else if (!extensions.Contains(extension)) extensions.Add(extension);
					string size = string.Format("{0:N0} KB", (file.Length + 1023) / 1024);
					files.Items.Add(CreateRow(file, size, ShellOperations.GetFileType(extension), IconIndex(file.FullName, extension, icons, small, large)));
				}
			}
			files.EndUpdate();

			extensions.Sort();
			if (noExtension) extensions.Add("(none)");
			fileTypes.Items.Clear();
			fileTypes.Items.Add("All");
			fileTypes2.Items.Clear();
			foreach (string extension in extensions)
			{
				fileTypes.Items.Add(extension);
				fileTypes2.Items.Add(extension);
			}
		}

		/// <summary>
		/// Lists the folder's .mp3 files with their tags in the MP3 Tagger's columns: name,
		/// artist, title, album, year, track, genre, comment. Each row's Tag is its ID3Info.
		/// </summary>
		public void ListMP3Files(ListView listView, string folder, ImageList small)
		{
			listView.BeginUpdate();
			listView.Items.Clear();
			ResetImages(small);
			Hashtable icons = new Hashtable();
			DirectoryInfo dir = new DirectoryInfo(folder);
			if (dir.Exists)
			{
				foreach (FileInfo file in Sorted(dir.GetFiles()))
				{
					if (Hidden(file.Attributes) || file.Extension.ToLower(CultureInfo.InvariantCulture) != ".mp3") continue;
					ID3Info info = new MP3().MP3info(file.FullName);
					ListViewItem item = new ListViewItem(file.Name, IconIndex(file.FullName, ".mp3", icons, small, null));
					item.SubItems.AddRange(new string[] { "" + info.Artist, "" + info.Title, "" + info.Album,
						"" + info.Year, "" + info.TrackNumber, "" + info.Genre, "" + info.Comment });
					item.Tag = info;
					listView.Items.Add(item);
				}
			}
			listView.EndUpdate();
		}

		private bool Hidden(FileAttributes attributes)
		{
			return protectedMode && (attributes & (FileAttributes.Hidden | FileAttributes.System)) != 0;
		}

		private static FileSystemInfo[] Sorted(FileSystemInfo[] entries)
		{
			Array.Sort(entries, delegate(FileSystemInfo a, FileSystemInfo b) { return string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase); });
			return entries;
		}

		private static ListViewItem CreateRow(FileSystemInfo entry, string size, string type, int imageIndex)
		{
			ListViewItem item = new ListViewItem(entry.Name, imageIndex);
			item.SubItems.AddRange(new string[] { entry.Name, size, type, Stamp(entry.CreationTime),
				Stamp(entry.LastWriteTime), Stamp(entry.LastAccessTime), entry.Attributes.ToString() });
			ManualData md = new ManualData();
			md.Type = "AUTO";
			md.ImageIndex = imageIndex;
			item.Tag = md;
			return item;
		}

		private static string Stamp(DateTime time)
		{
			return time.ToShortDateString() + " " + time.ToShortTimeString();
		}

		private void ResetImages(ImageList list)
		{
			if (!reservedImages.ContainsKey(list))
				reservedImages[list] = list.Images.Count;
			int reserved = (int)reservedImages[list];
			while (list.Images.Count > reserved)
				list.Images.RemoveAt(list.Images.Count - 1);
		}

		/// <summary>
		/// One icon per extension; small and large lists grow in step, so one index serves both.
		/// </summary>
		private static int IconIndex(string path, string key, Hashtable icons, ImageList small, ImageList large)
		{
			if (!icons.ContainsKey(key))
			{
				icons[key] = ei.GetIcon(path, false, false, small);
				if (large != null) ei.GetIcon(path, true, false, large);
			}
			return (int)icons[key];
		}
	}
}
