/*
 * Drives a FolderAttributesForm end to end on a real folder tree. The first test covers
 * navigation: the combo's selected folder and indent, the listed rows and their attribute and date
 * columns, folder activation, History and Up One Level, and a recreated list handle. It also
 * applies read-only to files in subfolders and expects a looping folder link to be reported rather
 * than thrown. The second test keeps "/" selected at the top and checks which items each Apply To
 * mode changes.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PowerRenamer.UI;
using Xunit;

namespace PowerRenamer.Tests
{
	public class FolderAttributesTests
	{
		/// <summary>
		/// The folder path currently selected in the form's combo box.
		/// </summary>
		static string Selected(Form form) { return Ui.Find<FolderComboBox>(form, "comboBox").GetSelectedPath(); }

		/// <summary>
		/// The row texts of the form's list, in display order.
		/// </summary>
		static string[] Listed(Form form)
		{
			return Ui.Find<FilesListView>(form, "listView").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
		}

		[Fact]
		public void NavigatesAndAppliesReadOnlyToFilesInSubfolders()
		{
			string root = Ui.NewFolder("top.txt");
			Directory.CreateDirectory(Path.Combine(root, "sub"));
			File.WriteAllText(Path.Combine(root, "sub", "deep.txt"), "deep");
			// The known dates are set on top.txt so its Date Modified and Date Accessed columns
			// can be checked below.
			File.SetLastWriteTime(Path.Combine(root, "top.txt"), new System.DateTime(2020, 1, 2));
			File.SetLastAccessTime(Path.Combine(root, "top.txt"), new System.DateTime(2021, 3, 4));
			using (FolderAttributesForm form = new FolderAttributesForm(root))
			{
				form.Show();
				Ui.Pump(100);
				FolderComboBox combo = Ui.Find<FolderComboBox>(form, "comboBox");
				Assert.Equal(root, Path.GetFullPath(Selected(form)));
				// The roots come first, then each folder down to the one opened, indented.
				Assert.Equal(Path.GetFileName(root), ((FolderComboBoxItem)combo.SelectedItem).Text);
				// For a root of "/tmp/abc", Split('/') gives "", "tmp" and "abc"; 3 minus 1 means
				// the selected entry is indented two levels below "/".
				Assert.Equal(root.Split('/').Length - 1, ((FolderComboBoxItem)combo.SelectedItem).Indent);
				Assert.Equal(new[] { "sub", "top.txt" }, Listed(form));
				FilesListViewItem top = (FilesListViewItem)Ui.Find<FilesListView>(form, "listView").Items[1];
				// Items[1] is top.txt because "sub" sorts first. The fifth cell must match the
				// file's attribute text.
				Assert.Equal(File.GetAttributes(Path.Combine(root, "top.txt")).ToString(), top.SubItems[4].Text);
				// Each date shows under its own column.
				foreach (ColumnHeader column in top.ListView.Columns)
				{
					// Columns are found by header text rather than position. StartsWith is used
					// because the cell also holds a time after the date.
					if (column.Text == "Date Modified") Assert.StartsWith(new System.DateTime(2020, 1, 2).ToShortDateString(), top.SubItems[column.Index].Text);
					if (column.Text == "Date Accessed") Assert.StartsWith(new System.DateTime(2021, 3, 4).ToShortDateString(), top.SubItems[column.Index].Text);
				}

				// Activating a folder row opens it; History goes back; Up One Level goes to the parent.
				FilesListView list = Ui.Find<FilesListView>(form, "listView");
				list.Items[0].Selected = true;
				Ui.Raise(list, "OnItemActivate", System.EventArgs.Empty);
				Assert.Equal(Path.Combine(root, "sub"), Path.GetFullPath(Selected(form)));
				Assert.Equal(new[] { "deep.txt" }, Listed(form));
				Ui.Find<Button>(form, "buttonHistory").PerformClick();
				Assert.Equal(root, Path.GetFullPath(Selected(form)));
				// Opening "sub" again first means that Up One Level, not History, is what brings
				// the form back to the root.
				list.Items[0].Selected = true;
				Ui.Raise(list, "OnItemActivate", System.EventArgs.Empty);
				Ui.Find<Button>(form, "buttonUpOneLevel").PerformClick();
				Assert.Equal(root, Path.GetFullPath(Selected(form)));
				Assert.Equal(new[] { "sub", "top.txt" }, Listed(form));

				// Files only, subfolders included.
				Ui.Find<ComboBox>(form, "comboBoxApplyTo").SelectedIndex = 1;
				Ui.Find<CheckBox>(form, "checkBoxSubfolders").Checked = true;
				Ui.Find<CheckBox>(form, "changeAttributes").Checked = true;
				Ui.Find<CheckBox>(form, "readOnly").Checked = true;
				Ui.Find<Button>(form, "buttonOK").PerformClick();
				Assert.True((File.GetAttributes(Path.Combine(root, "sub", "deep.txt")) & FileAttributes.ReadOnly) != 0);
				Assert.True((File.GetAttributes(Path.Combine(root, "top.txt")) & FileAttributes.ReadOnly) != 0);
				// The subfolder itself must stay writable because only files were chosen.
				Assert.True((File.GetAttributes(Path.Combine(root, "sub")) & FileAttributes.ReadOnly) == 0);

				// A recreated list keeps one set of columns.
				int columns = list.Columns.Count;
				// RecreateHandle is protected, so it is called through reflection.
				typeof(Control).GetMethod("RecreateHandle", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(list, null);
				Assert.Equal(columns, list.Columns.Count);

				// A folder that cannot be read is reported, not thrown.
				System.Diagnostics.Process.Start("ln", "-s " + root + " " + Path.Combine(root, "sub", "loop")).WaitForExit();
				// Clicking OK on the cyclic tree must end in a non-empty result here instead of an
				// exception escaping the click.
				Assert.NotEqual("", Ui.Answer("OK", () => Ui.Find<Button>(form, "buttonOK").PerformClick()));
			}
		}

		[Fact]
		public void RootStaysAtTheTopAndApplyToModesPickTheirItems()
		{
			// Opened at "/", neither Up One Level nor History may move the selection above the
			// root.
			using (FolderAttributesForm form = new FolderAttributesForm("/"))
			{
				form.Show();
				Ui.Pump(50);
				Ui.Find<Button>(form, "buttonUpOneLevel").PerformClick();
				Ui.Find<Button>(form, "buttonHistory").PerformClick();
				Assert.Equal("/", Selected(form));
			}

			string[] modes = { "folders", "files", "both" };
			for (int mode = 0; mode < modes.Length; mode++)
			{
				string root = Ui.NewFolder("file.txt");
				Directory.CreateDirectory(Path.Combine(root, "sub"));
				using (FolderAttributesForm form = new FolderAttributesForm(root))
				{
					form.Show();
					Ui.Pump(50);
					Ui.Find<ComboBox>(form, "comboBoxApplyTo").SelectedIndex = mode;
					Ui.Find<CheckBox>(form, "changeAttributes").Checked = true;
					Ui.Find<CheckBox>(form, "readOnly").Checked = true;
					// Timestamps go to the same items.
					Ui.Find<CheckBox>(form, "checkBoxTimestamps").Checked = true;
					Ui.Find<CheckBox>(form, "changeModified").Checked = true;
					Ui.Find<DateTimePicker>(form, "modifiedDate").Value = new System.DateTime(2003, 4, 5);
					Ui.Find<Button>(form, "buttonOK").PerformClick();
				}
				bool folderSet = (File.GetAttributes(root) & FileAttributes.ReadOnly) != 0 && Directory.GetLastWriteTime(root).Year == 2003;
				bool fileSet = (File.GetAttributes(Path.Combine(root, "file.txt")) & FileAttributes.ReadOnly) != 0
					&& File.GetLastWriteTime(Path.Combine(root, "file.txt")).Year == 2003;
				// Mode 0 expects "folders True False", mode 1 "files False True" and mode 2 "both
				// True True". The mode name is part of both strings so a failure shows which mode
				// broke.
				Assert.Equal(modes[mode] + " " + (mode != 1) + " " + (mode != 0), modes[mode] + " " + folderSet + " " + fileSet);
				// Without Include subfolders the walk stays in the folder opened.
				Assert.True((File.GetAttributes(Path.Combine(root, "sub")) & FileAttributes.ReadOnly) == 0);
			}
		}
	}
}
