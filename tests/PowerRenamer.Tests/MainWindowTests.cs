/*
 * Drives the main renaming window end to end through the xUnit facts below, each building a fresh
 * folder, opening the window on it and acting on named controls. The small static helpers read the
 * file list, where column 0 holds the previewed new name and column 1 the current name, and set
 * check boxes and text boxes by control name. Most tests follow the same order: tick rows, switch
 * a rule on, run a preview, then read the new names and the status bar text. The later facts cover
 * renaming and undo on disk, the advanced options dialog, the viewer and the window's saved
 * settings.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PowerRenamer.Tests
{
	public class MainWindowTests
	{
		/// <summary>
		/// Every helper that reads or ticks rows goes through this lookup of the ListView named
		/// "files".
		/// </summary>
		static ListView Files(Form form) { return Ui.Find<ListView>(form, "files"); }

		static string[] NewNames(Form form)
		{
			// Reads column 0, the preview column, so before any preview it shows the names as they
			// are; the assertion at the end of ResetLockOrderSortAndViews relies on that.
			return Files(form).Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text).ToArray();
		}

		static void Check(Form form, string name, bool value) { Ui.Find<CheckBox>(form, name).Checked = value; }

		static void Type(Form form, string name, string text) { Ui.Find<TextBox>(form, name).Text = text; }

		static void TickAll(Form form)
		{
			// Ticks every row, whatever the file type list says, so every rule in a test applies
			// to all files.
			foreach (ListViewItem item in Files(form).Items) item.Checked = true;
			Ui.Pump(50);
		}

		/// <summary>
		/// Auto preview off, so the Preview button runs the preview when a test asks for it.
		/// </summary>
		static void Preview(Form form)
		{
			Check(form, "autoPreview", false);
			Ui.Find<Button>(form, "buttonPreview").PerformClick();
			Ui.Pump(50);
		}

		/// <summary>
		/// Panel 0 carries the summary text, such as the file count and the "names changed" or
		/// duplicate warnings that the tests match with StartsWith or Contains.
		/// </summary>
		static string Status(Form form) { return Ui.Find<StatusBar>(form, "statusBar").Panels[0].Text; }

		[Fact]
		public void StartsOnTheGivenFolderAndListsItsFiles()
		{
			string folder = Ui.NewFolder("a.txt", "b.mp3", "notes");
			using (Form1 form = Ui.StartMainWindow(folder))
			{
				TreeView tree = Ui.Find<TreeView>(form, "treeView");
				Assert.Equal(Path.GetFileName(folder), tree.SelectedNode.Text);

				ListView files = Files(form);
				// Rows come out in name order, and a name without an extension ("notes") is listed
				// alongside the files.
				Assert.Equal(new[] { "a.txt", "b.mp3", "notes" }, files.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
				ListViewItem a = files.Items[0];
				Assert.Equal("a.txt", a.SubItems[0].Text);
				Assert.Equal("1 KB", a.SubItems[2].Text);
				// The type column is the extension in upper case followed by "File"; a name with
				// no extension shows just "File", as the next line checks.
				Assert.Equal("TXT File", a.SubItems[3].Text);
				Assert.Equal("File", files.Items[2].SubItems[3].Text);
				DateTime modified = Convert.ToDateTime(a.SubItems[5].Text);
				// The modified column is parsed back from its display text, so the check allows up
				// to two minutes of difference rather than requiring an exact match.
				Assert.True(Math.Abs((File.GetLastWriteTime(Path.Combine(folder, "a.txt")) - modified).TotalMinutes) < 2);
				Assert.Equal(File.GetAttributes(Path.Combine(folder, "a.txt")).ToString(), a.SubItems[7].Text);

				CheckedListBox types = Ui.Find<CheckedListBox>(form, "fileTypesList");
				// The type list starts with "All", then each extension found, then "(none)" for
				// names that have no extension.
				Assert.Equal(new[] { "All", ".mp3", ".txt", "(none)" }, types.Items.Cast<string>());
				Assert.StartsWith("3 files in folder", Status(form));
			}
		}

		[Fact]
		public void FileTypeListAndContextMenuTickFiles()
		{
			string folder = Ui.NewFolder("a.txt", "b.TXT", "c.mp3", "notes");
			using (Form1 form = Ui.StartMainWindow(folder))
			{
				CheckedListBox types = Ui.Find<CheckedListBox>(form, "fileTypesList");
				Func<string[]> ticked = () => Files(form).CheckedItems.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();

				// Ticking ".txt" ticks both "a.txt" and "b.TXT", so the extension match ignores
				// case.
				types.SetItemChecked(types.Items.IndexOf(".txt"), true);
				types.SelectedIndex = types.Items.IndexOf(".txt");
				Assert.Equal(new[] { "a.txt", "b.TXT" }, ticked());

				types.SetItemChecked(types.Items.IndexOf(".txt"), false);
				types.SetItemChecked(types.Items.IndexOf("(none)"), true);
				types.SelectedIndex = types.Items.IndexOf("(none)");
				Assert.Equal(new[] { "notes" }, ticked());

				// Index 0 is "All": ticking it ticks all four rows, and unticking it clears every
				// tick, including those set by other types.
				types.SetItemChecked(0, true);
				Assert.Equal(4, ticked().Length);
				types.SetItemChecked(0, false);
				Assert.Empty(ticked());

				// Items[2] is "c.mp3"; the context menu's Select Files ticks the selected rows
				// only.
				Files(form).Items[2].Selected = true;
				Ui.Menu(form, "Select Files").PerformClick();
				Assert.Equal(new[] { "c.mp3" }, ticked());
				Ui.Menu(form, "De-Select Files").PerformClick();
				Assert.Empty(ticked());
			}
		}

		[Fact]
		public void PreviewAppliesEachRenameRule()
		{
			string folder = Ui.NewFolder("song one.txt", "aXa.txt", "b.mp3");
			using (Form1 form = Ui.StartMainWindow(folder))
			{
				TickAll(form);
				Check(form, "renameFiles", true);
				// "?" is one character, "*" one or more; the first pair replaces all, the second
				// only the first match.
				Type(form, "replace", "s?ng *e");
				Type(form, "with", "track");
				Type(form, "replace2", "a");
				Type(form, "with2", "c");
				Ui.Find<RadioButton>(form, "radioButtonFirst2").Checked = true;
				Preview(form);
				// Trace: "song one" matches "s?ng *e" whole, so it becomes "track"; the second
				// pair then turns the first "a" into "c", giving "trcck.txt" and "cXa.txt".
				// "b.mp3" has no match and stays as it is, so two names change. The extension is
				// left out of the matching.
				Assert.Equal(new[] { "cXa.txt", "b.mp3", "trcck.txt" }, NewNames(form));
				Assert.Contains("2 names changed", Status(form));
				// A changed name colours its row apart from a ticked row left as it was.
				Assert.NotEqual(Files(form).Items[1].BackColor, Files(form).Items[0].BackColor);
				Assert.Equal(Files(form).Items[0].BackColor, Files(form).Items[2].BackColor);
				Assert.True(Ui.Find<Button>(form, "buttonRename").Enabled);
				Check(form, "renameFiles", false);

				Check(form, "checkBoxAppend", true);
				Type(form, "appendStart", "x_");
				Type(form, "appendEnd", "_y");
				Type(form, "insertAtChar", "-");
				Ui.Find<NumericUpDown>(form, "insertAtCharPosition").Value = 1;
				Preview(form);
				// "b" gets "x_" and "_y" to make "x_b_y", and the dash then goes in at character
				// position 1, after the first "x", giving "x-_b_y.mp3".
				Assert.Equal("x-_b_y.mp3", NewNames(form)[1]);
				Check(form, "checkBoxAppend", false);

				Check(form, "checkBoxRemove", true);
				Type(form, "remove1", "o");
				Ui.Find<RadioButton>(form, "removeFirst1").Checked = true;
				Type(form, "remove2", "X");
				Preview(form);
				// Removing only the first "o" turns "song one" into "sng one", and the second
				// field takes the "X" out of "aXa".
				Assert.Equal(new[] { "aa.txt", "b.mp3", "sng one.txt" }, NewNames(form));
				Check(form, "checkBoxRemove", false);

				Check(form, "checkBoxChangeCasing", true);
				string[] cases = { "radioButtonLowerCase", "radioButtonUpperCase", "radioButtonCapFirst", "radioButtonCapAll" };
				// Each casing option changes only the name part; ".txt" keeps its case even in
				// upper case mode.
				string[] expected = { "axa.txt", "SONG ONE.txt", "Song one.txt", "Song One.txt" };
				for (int i = 0; i < cases.Length; i++)
				{
					Ui.Find<RadioButton>(form, cases[i]).Checked = true;
					Preview(form);
					Assert.Contains(expected[i], NewNames(form));
				}
				Check(form, "checkBoxChangeCasing", false);

				Check(form, "addNumbers", true);
				Ui.Find<NumericUpDown>(form, "startNumber").Value = 5;
				Ui.Find<NumericUpDown>(form, "increment").Value = 2;
				Ui.Find<NumericUpDown>(form, "leadingZeros").Value = 3;
				Ui.Find<ComboBox>(form, "addNumbersWhere").SelectedIndex = 1;
				Preview(form);
				// Start 5, step 2 and a leading-zeros value of 3 give 005, 007 and 009 in list
				// order; index 1 puts the number after the name and before the extension.
				Assert.Equal(new[] { "aXa005.txt", "b007.mp3", "song one009.txt" }, NewNames(form));
				Ui.Find<ComboBox>(form, "addNumbersWhere").SelectedIndex = 0;
				Preview(form);
				Assert.Equal("005aXa.txt", NewNames(form)[0]);
				Check(form, "addNumbers", false);

				Check(form, "changeExtensions", true);
				CheckedListBox types2 = Ui.Find<CheckedListBox>(form, "fileTypesList2");
				types2.SetItemChecked(types2.Items.IndexOf(".txt"), true);
				Type(form, "changeExtensionsTo", "md");
				// The dot put in front leaves the caret after what was typed.
				Assert.Equal(3, Ui.Find<TextBox>(form, "changeExtensionsTo").SelectionStart);
				Preview(form);
				// Only ".txt" is ticked in the second type list, so "b.mp3" keeps its extension.
				Assert.Equal(new[] { "aXa.md", "b.mp3", "song one.md" }, NewNames(form));
				Assert.Contains("2 extensions changed", Status(form));
			}
		}

		[Fact]
		public void DuplicateAndEmptyNamesKeepRenameDisabled()
		{
			string folder = Ui.NewFolder("a1.txt", "a2.txt");
			using (Form1 form = Ui.StartMainWindow(folder))
			{
				TickAll(form);
				Check(form, "checkBoxRemove", true);
				Type(form, "remove1", "?");
				Preview(form);
				// "?" matches any single character, so removing it empties both names down to
				// ".txt". That makes them empty and duplicate at once, and both warnings show.
				Assert.Equal(new[] { ".txt", ".txt" }, NewNames(form));
				Assert.Contains("duplicate file names found", Status(form));
				Assert.Contains("0-length file names found", Status(form));
				// IndianRed is the row colour used to mark a name that cannot be used.
				Assert.Equal(System.Drawing.Color.IndianRed, Files(form).Items[0].BackColor);
				Assert.False(Ui.Find<Button>(form, "buttonRename").Enabled);

				Type(form, "remove1", "2");
				Preview(form);
				// Removing "2" touches only "a2", so the two names differ again and Rename is
				// enabled.
				Assert.Equal(new[] { "a1.txt", "a.txt" }, NewNames(form));
				Assert.True(Ui.Find<Button>(form, "buttonRename").Enabled);

				Type(form, "remove1", "1");
				Type(form, "remove2", "2");
				// Tools > Preview Changes runs the preview as the button does.
				Ui.Menu(form, "Preview Changes").PerformClick();
				// With one digit removed from each name, both become "a.txt": a duplicate, but not
				// empty.
				Assert.Equal(new[] { "a.txt", "a.txt" }, NewNames(form));
				Assert.Contains("duplicate file names found", Status(form));
				Assert.DoesNotContain("0-length", Status(form));
				Assert.False(Ui.Find<Button>(form, "buttonRename").Enabled);
			}
		}

		[Fact]
		public void RenameThenUndoPutsNamesAttributesAndTimesBack()
		{
			// 1.log keeps its name and comes first, so undo must pair each file's names and dates.
			string folder = Ui.NewFolder("1.log", "a.txt", "b.txt");
			DateTime before = File.GetLastWriteTime(Path.Combine(folder, "a.txt"));
			using (Form1 form = Ui.StartMainWindow(folder))
			{
				TickAll(form);
				Check(form, "renameFiles", true);
				// Swapping two names goes through RenameTemp.
				Type(form, "replace", "a");
				Type(form, "with", "b2");
				Type(form, "replace2", "b");
				Type(form, "with2", "a");
				Check(form, "changeAttributes", true);
				Check(form, "readOnly", true);
				Check(form, "checkBoxTimestamps", true);
				Check(form, "changeModified", true);
				Ui.Find<DateTimePicker>(form, "modifiedDate").Value = new DateTime(2001, 2, 3);
				Preview(form);
				Assert.Equal(new[] { "1.log", "a2.txt", "a.txt" }, NewNames(form));

				string asked = Ui.Answer("Yes", () => Ui.Find<Button>(form, "buttonRename").PerformClick());
				Assert.Contains("Confirm file changes", asked);
				// The text read back from each file shows which original file now carries each
				// name.
				Assert.Equal(new[] { "1.log", "a.txt", "a2.txt" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
				Assert.Equal("b.txt", File.ReadAllText(Path.Combine(folder, "a.txt")));
				Assert.Equal("a.txt", File.ReadAllText(Path.Combine(folder, "a2.txt")));
				Assert.True((File.GetAttributes(Path.Combine(folder, "a2.txt")) & FileAttributes.ReadOnly) != 0);
				Assert.Equal(2001, File.GetLastWriteTime(Path.Combine(folder, "a2.txt")).Year);
				// The temporary folder used for the swap is gone once the rename has finished.
				Assert.False(Directory.Exists(Path.Combine(folder, "RenameTemp")));
				// After the rename the list is read again from disk, so column 1 shows the new
				// names.
				Assert.Equal(new[] { "1.log", "a.txt", "a2.txt" }, Files(form).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));

				Button undo = Ui.Find<Button>(form, "buttonUndo");
				Assert.True(undo.Enabled);
				// Undo passes through the "OK" answer with an empty result, so no message box
				// appears on success.
				Assert.Equal("", Ui.Answer("OK", () => undo.PerformClick()));
				Assert.Equal("a.txt", File.ReadAllText(Path.Combine(folder, "a.txt")));
				Assert.Equal("b.txt", File.ReadAllText(Path.Combine(folder, "b.txt")));
				Assert.Equal(new[] { "1.log", "a.txt", "b.txt" }, Directory.GetFileSystemEntries(folder).Select(Path.GetFileName).OrderBy(n => n));
				foreach (string name in new[] { "1.log", "a.txt", "b.txt" })
				{
					// Undo restores each file's modified time as it was before the rename,
					// including 1.log, whose name never changed; the time is matched to within one
					// second.
					Assert.True(Math.Abs((before - File.GetLastWriteTime(Path.Combine(folder, name))).TotalSeconds) < 1);
					Assert.True((File.GetAttributes(Path.Combine(folder, name)) & FileAttributes.ReadOnly) == 0);
				}
				// The undo button is enabled only while there is a rename to undo.
				Assert.False(undo.Enabled);
			}
		}

		[Fact]
		public void UndoKeepsAFileItCannotNameBack()
		{
			string folder = Ui.NewFolder("a.txt");
			using (Form1 form = Ui.StartMainWindow(folder))
			{
				TickAll(form);
				Check(form, "checkBoxAppend", true);
				Type(form, "appendEnd", "2");
				Preview(form);
				Ui.Answer("Yes", () => Ui.Find<Button>(form, "buttonRename").PerformClick());
				// A new a.txt now takes the name that undo needs, so a2.txt cannot go back.
				File.WriteAllText(Path.Combine(folder, "a.txt"), "new");
				string asked = Ui.Answer("OK", () => Ui.Find<Button>(form, "buttonUndo").PerformClick());
				Assert.Contains("Errors ocurred", asked);
				// The file undo cannot restore is left in the RenameTemp folder under its new
				// name, with its text intact.
				Assert.Equal("a.txt", File.ReadAllText(Path.Combine(folder, "RenameTemp", "a2.txt")));
			}
		}

		[Fact]
		public void UndoAfterCopyToAnotherFolderOffersToDeleteTheCopies()
		{
			string folder = Ui.NewFolder("a.txt");
			string target = Ui.NewFolder();
			using (Form1 form = Ui.StartMainWindow(folder))
			{
				Ui.OnModal(delegate(Form options)
				{
					// The target is given with a trailing "/", and the copy still lands directly
					// in that folder.
					Ui.Find<TextBox>(options, "targetFolderTextBox").Text = target + "/";
					Ui.Find<RadioButton>(options, "copyToTargetFolder").Checked = true;
					Ui.Press(options, "OK");
				}, () => Ui.Menu(form, "Advanced Options").PerformClick());
				TickAll(form);
				Check(form, "checkBoxAppend", true);
				Type(form, "appendEnd", "-copy");
				Preview(form);
				Ui.Answer("Yes", () => Ui.Find<Button>(form, "buttonRename").PerformClick());
				// With copy chosen, the original stays in place and the renamed copy is written to
				// the target.
				Assert.True(File.Exists(Path.Combine(folder, "a.txt")));
				Assert.Equal("a.txt", File.ReadAllText(Path.Combine(target, "a-copy.txt")));

				string asked = Ui.Answer("Yes", () => Ui.Find<Button>(form, "buttonUndo").PerformClick());
				// Undoing a copy asks before deleting the copies; the answer "Yes" removes them
				// and leaves the source file alone.
				Assert.Contains("Please confirm file deletion", asked);
				Assert.False(File.Exists(Path.Combine(target, "a-copy.txt")));
				Assert.True(File.Exists(Path.Combine(folder, "a.txt")));
			}
		}

		[Fact]
		public void AdvancedOptionsMoveToTargetAndHideSystemFiles()
		{
			string folder = Ui.NewFolder("a.txt", ".hidden");
			string target = Ui.NewFolder();
			// With this setting off, ".hidden" is listed, which the count of two rows confirms.
			Ui.Settings().SetValue("ProtectSystemFiles", false);
			using (Form1 form = Ui.StartMainWindow(folder))
			{
				Assert.Equal(2, Files(form).Items.Count);
				string shown = "", browsed = "";
				Ui.OnModal(delegate(Form options)
				{
					// The same handler runs for the nested Browse For Folder dialog, which picks
					// the Personal folder under the first root node.
					if (options.Text == "Browse For Folder")
					{
						TreeView folders = Ui.Descendants(options).OfType<TreeView>().Single();
						folders.SelectedNode = folders.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Personal");
						Ui.Press(options, "OK");
						return;
					}
					shown = Ui.Find<TextBox>(options, "targetFolderTextBox").Text;
					Ui.Press(options, "Browse...");
					browsed = Ui.Find<TextBox>(options, "targetFolderTextBox").Text;
					Ui.Find<TextBox>(options, "targetFolderTextBox").Text = target + "/";
					Ui.Find<CheckBox>(options, "hideSystemFolders").Checked = true;
					Ui.Press(options, "OK");
				}, () => Ui.Menu(form, "Advanced Options").PerformClick());
				// The dialog opens on the current folder; slashes are normalised and a trailing
				// backslash is trimmed before comparing.
				Assert.Equal(folder.Replace('/', '\\'), shown.Replace('/', '\\').TrimEnd('\\'));
				// A folder picked through Browse comes back with a trailing backslash.
				Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\", browsed);

				Files(form).Items[0].Checked = true;
				Files(form).Items[1].Checked = true;
				Check(form, "checkBoxChangeCasing", true);
				Ui.Find<RadioButton>(form, "radioButtonUpperCase").Checked = true;
				Preview(form);
				// A name that starts with a dot keeps it.
				Assert.Equal(new[] { ".hidden", "A.txt" }, NewNames(form));
				// ".hidden" is unticked before renaming, so only a.txt is moved.
				Files(form).Items[0].Checked = false;
				Ui.Answer("Yes", () => Ui.Find<Button>(form, "buttonRename").PerformClick());
				Assert.Equal("a.txt", File.ReadAllText(Path.Combine(target, "A.txt")));
				Assert.False(File.Exists(Path.Combine(folder, "a.txt")));
				// The tree now shows the target, where the moved file is listed.
				Assert.Equal(new[] { "A.txt" }, Files(form).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));

				Ui.Find<TreeView>(form, "treeView").SelectedNode = Ui.Find<TreeView>(form, "treeView").SelectedNode.Parent;
				Ui.Find<TreeView>(form, "treeView").SelectedNode = Ui.Find<TreeView>(form, "treeView").SelectedNode.Nodes.Cast<TreeNode>().First(n => n.Text == Path.GetFileName(folder));
				// The original folder is now listed as empty, even though ".hidden" was never
				// moved there from.
				Assert.Empty(Files(form).Items);
			}
		}

		[Fact]
		public void ResetLockOrderSortAndViews()
		{
			string folder = Ui.NewFolder("b.txt", "a.txt", "c.txt");
			// Making c.txt 5000 bytes gives it a larger size than the other two files, for the
			// size sort below.
			File.WriteAllText(Path.Combine(folder, "c.txt"), new string('x', 5000));
			using (Form1 form = Ui.StartMainWindow(folder))
			{
				ListView files = Files(form);
				TickAll(form);
				Check(form, "addNumbers", true);
				Preview(form);
				// Numbering with its default settings starts at 1, steps by 1, uses two digits and
				// goes at the front, following the list order a, b, c.
				Assert.Equal(new[] { "01a.txt", "02b.txt", "03c.txt" }, NewNames(form));

				// Moving c up one place gives it the number b had.
				files.Items[2].Selected = true;
				Ui.Find<Button>(form, "buttonFileOrderUp").PerformClick();
				Preview(form);
				Assert.Equal(new[] { "01a.txt", "02c.txt", "03b.txt" }, NewNames(form));
				Ui.Find<Button>(form, "buttonFileOrderDown").PerformClick();
				Preview(form);
				Assert.Equal(new[] { "01a.txt", "02b.txt", "03c.txt" }, NewNames(form));

				// A locked name keeps its preview while the rules change.
				files.SelectedItems.Cast<ListViewItem>().ToList().ForEach(i => i.Selected = false);
				files.Items[0].Selected = true;
				Ui.Menu(form, "Lock File Name").PerformClick();
				// ImageIndex 0 is the lock icon; ManualEditLocksTheTypedName checks the same
				// index.
				Assert.Equal(0, files.Items[0].ImageIndex);
				Ui.Find<NumericUpDown>(form, "startNumber").Value = 7;
				Preview(form);
				// The locked row keeps "01a.txt" and takes no number, so b and c get 07 and 08
				// from the new start value.
				Assert.Equal(new[] { "01a.txt", "07b.txt", "08c.txt" }, NewNames(form));
				Ui.Menu(form, "Unlock File Name").PerformClick();
				Preview(form);
				// Once unlocked, a joins the sequence again, giving 07, 08 and 09.
				Assert.Equal(new[] { "07a.txt", "08b.txt", "09c.txt" }, NewNames(form));

				// Size sorts as a number, largest last; a second click reverses it.
				Ui.Raise(files, "OnColumnClick", new ColumnClickEventArgs(2));
				Ui.Pump(50);
				Assert.Equal("c.txt", files.Items[2].SubItems[1].Text);
				Ui.Raise(files, "OnColumnClick", new ColumnClickEventArgs(2));
				Ui.Pump(50);
				Assert.Equal("c.txt", files.Items[0].SubItems[1].Text);

				Ui.Menu(form, "List").PerformClick();
				Assert.Equal(View.List, files.View);
				Ui.Menu(form, "Large Icons").PerformClick();
				Assert.Equal(View.LargeIcon, files.View);
				Ui.Menu(form, "Details").PerformClick();
				Assert.Equal(View.Details, files.View);

				// Reset clears the rule boxes and the ticks, and the preview column then shows the
				// names as they are.
				Ui.Find<Button>(form, "buttonResetOptions").PerformClick();
				Ui.Pump(50);
				Assert.False(Ui.Find<CheckBox>(form, "addNumbers").Checked);
				Assert.Empty(files.CheckedItems);
				Assert.Equal(files.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text), NewNames(form));
			}
		}

		[Fact]
		public void Mp3ScanTicksTaggedFilesAndNamesThemFromTheTags()
		{
			string folder = Ui.NewFolder("plain.txt");
			Ui.WriteTaggedMp3(Path.Combine(folder, "x.mp3"), "Song", "Band", "Album", 7);
			Ui.WriteTaggedMp3(Path.Combine(folder, "y.dat"), "Other", "Group", "Album", 12);
			Ui.WriteTaggedMp3(Path.Combine(folder, "tune"), "Tune", "Tuner", "Album", 5);
			Ui.WriteV24TaggedMp3(Path.Combine(folder, "v4.mp3"), "V4 Song", "V4 Band", "3");
			using (Form1 form = Ui.StartMainWindow(folder))
			{
				Check(form, "checkBoxChangeExtToMP3", true);
				Check(form, "autoPreview", false);
				Ui.Find<TabControl>(form, "tabControl").SelectedTab = Ui.Find<TabPage>(form, "tabMP3Rename");
				Ui.Find<Button>(form, "buttonMP3Scan").PerformClick();
				// The scan ticks every file with a tag, whatever its extension, including "tune"
				// with none and "y.dat"; "plain.txt" is not ticked.
				Assert.Equal(new[] { "tune", "v4.mp3", "x.mp3", "y.dat" }, Files(form).CheckedItems.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
				CheckedListBox types2 = Ui.Find<CheckedListBox>(form, "fileTypesList2");
				// With the change-to-MP3 box on, the scan ticks the extensions of the tagged files
				// that are not ".mp3" and sets the target extension to ".mp3".
				Assert.Equal(new[] { "(none)", ".dat" }, types2.CheckedItems.Cast<string>());
				Assert.Equal(".mp3", Ui.Find<TextBox>(form, "changeExtensionsTo").Text);

				Check(form, "checkBoxRenameMP3s", true);
				Ui.Find<ComboBox>(form, "MP3NameFormat").Text = "track - artist - title";
				Preview(form);
				// The track number is padded to two digits ("7" becomes "07"), and tagged files
				// with other extensions end in ".mp3"; the unticked "plain.txt" is unchanged.
				Assert.Equal(new[] { "plain.txt", "05 - Tuner - Tune.mp3", "03 - V4 Band - V4 Song.mp3", "07 - Band - Song.mp3", "12 - Group - Other.mp3" }, NewNames(form));
				// A comment frame gives its text alone.
				Assert.Equal("First note", ID3Reader.GetFileInfo(Path.Combine(folder, "v4.mp3")).Comment);
			}
		}

		[Fact]
		public void MultimediaViewerShowsImagesAndPlaysSounds()
		{
			string folder = Ui.NewFolder("clip.wav", "notes");
			using (System.Drawing.Bitmap picture = new System.Drawing.Bitmap(40, 30))
				picture.Save(Path.Combine(folder, "pic.png"), System.Drawing.Imaging.ImageFormat.Png);
			using (Form1 form = Ui.StartMainWindow(folder))
			{
				ListView files = Files(form);
				Func<Form> viewer = () => form.OwnedForms.FirstOrDefault(f => f is ImageViewerForm);
				// Items are clip.wav, notes and pic.png, so Items[2] below is the picture.
				Ui.Raise(Ui.Find<ToolBar>(form, "toolBar"), "OnButtonClick", new ToolBarButtonClickEventArgs(form.toolBarImageViewer));
				Assert.NotNull(viewer());

				files.Items[2].Selected = true;
				Assert.NotNull(Ui.Find<PictureBox>(viewer(), "pictureBox").Image);
				// The image is not held open, so the file can be renamed while it is shown.
				File.Move(Path.Combine(folder, "pic.png"), Path.Combine(folder, "pic2.png"));

				files.Items[2].Selected = false;
				files.Items[0].Selected = true;
				// Selecting a sound file switches the viewer from the picture to playing that
				// sound.
				Assert.Equal("Playing: clip.wav", Ui.Find<Label>(viewer(), "labelStatus").Text);

				// The same menu entry closes the open viewer, and the context menu entry opens it
				// again on the current selection.
				Ui.Menu(form, "Multimedia Viewer").PerformClick();
				Ui.Pump(50);
				Assert.Null(viewer());
				Ui.Menu(form, "View with the Multimedia Viewer").PerformClick();
				Assert.Equal("Playing: clip.wav", Ui.Find<Label>(viewer(), "labelStatus").Text);
			}
		}

		[Fact]
		public void EditId3TagShowsAndSavesTheTag()
		{
			string folder = Ui.NewFolder("notes.txt");
			string song = Path.Combine(folder, "x.mp3");
			Ui.WriteTaggedMp3(song, "Song", "Band", "Album", 7);
			using (Form1 form = Ui.StartMainWindow(folder))
			{
				Files(form).Items[0].Selected = true;
				// The editor is offered only for an MP3 row; "notes.txt" leaves the menu item
				// disabled.
				Assert.False(Ui.Menu(form, "Edit Single ID3 Tag").Enabled);
				Files(form).Items[0].Selected = false;
				Files(form).Items[1].Selected = true;
				Assert.True(Ui.Menu(form, "Edit Single ID3 Tag").Enabled);
				string shown = "";
				Ui.OnModal(delegate(Form edit)
				{
					shown = Ui.Find<TextBox>(edit, "title").Text + "/" + Ui.Find<TextBox>(edit, "artist").Text + "/" + Ui.Find<TextBox>(edit, "track").Text
						+ "/" + Ui.Find<ComboBox>(edit, "genre").Text;
					Ui.Find<TextBox>(edit, "title").Text = "New Song";
					Ui.Press(edit, "Save");
				}, () => Ui.Menu(form, "Edit Single ID3 Tag").PerformClick());
				// Genre 17 is shown by name as "Rock", and saving with only the title changed
				// keeps artist, track and genre.
				Assert.Equal("Song/Band/7/Rock", shown);
				ID3Tag tag = ID3Reader.GetFileInfo(song);
				Assert.Equal("New Song", tag.SongTitle);
				Assert.Equal("Band", tag.Artist);
				Assert.Equal("7", tag.Track);
				Assert.Equal(17, tag.Genre);
			}
		}

		[Fact]
		public void TipsAboutAndHelp()
		{
			string folder = Ui.NewFolder("a.txt");
			Microsoft.Win32.RegistryKey settings = Ui.Settings();
			settings.SetValue("ShowTips", true);
			string[] tips = File.ReadAllLines("Tips.txt");
			// Next at the last tip wraps to the first.
			settings.SetValue("LastTip", tips.Length - 1);
			string first = "", next = "";
			// The form is built here rather than through StartMainWindow, and shown inside the
			// action passed to OnModal, because the tip dialog opens when the window first
			// appears.
			Form1 form = new Form1(new string[] { folder });
			string seen = Ui.OnModal(delegate(Form tip)
			{
				first = Ui.Find<Label>(tip, "labelTip").Text;
				Ui.Press(tip, "Next >");
				next = Ui.Find<Label>(tip, "labelTip").Text;
				Ui.Find<CheckBox>(tip, "checkBoxShowTips").Checked = false;
				Ui.Press(tip, "Close");
			}, () => { form.Show(); Ui.Pump(300); });
			Assert.Equal("Tip of the day..", seen.Trim());
			Assert.Equal(tips[tips.Length - 1], first);
			Assert.Equal(tips[0], next);

			string version = "";
			Ui.OnModal(delegate(Form about)
			{
				version = Ui.Find<Label>(about, "labelVersion").Text;
				Ui.Press(about, "OK");
			}, () => Ui.Menu(form, "About").PerformClick());
			Assert.Equal("Version " + typeof(Form1).Assembly.GetName().Version, version);

			// Help opens the Introduction page of the compiled help file.
			Assert.Equal("PowerRenamer.chm::/Introduction.htm", Ui.HelpAsked(form));
			// The desktop that would open web links and files is missing here: the program says so.
			Assert.Contains("A Problem Occurred", Ui.Answer("OK", () => Ui.Menu(form, "Visit Website").PerformClick()));
			Files(form).Items[0].Selected = true;
			// Open File with a row selected reports "Open Error!" when no program opens the file.
			Assert.Contains("Open Error!", Ui.Answer("OK", () => Ui.Menu(form, "Open File").PerformClick()));

			seen = Ui.OnModal(tip => Ui.Press(tip, "Close"), () => { Ui.Menu(form, "Tip of the Day").PerformClick(); Ui.Pump(200); });
			Assert.Equal("Tip of the day..", seen.Trim());

			form.Close();
			// Closing the window saves the unticked "show tips" box as the string "False".
			Assert.Equal("False", Ui.Settings().GetValue("ShowTips"));
		}

		[Fact]
		public void CheckedMenuItemsShowTheirMark()
		{
			ContextMenu menu = new ContextMenu();
			TelvidexMenuItem item = new TelvidexMenuItem("Option");
			menu.MenuItems.Add(item);
			// Draws the item onto a bitmap in each state and returns the ARGB values of the
			// leftmost 24 by 24 square, where the check mark goes. For example, i = 25 reads pixel
			// (1, 1).
			Func<bool, string> draw = delegate(bool ticked)
			{
				item.Checked = ticked;
				using (System.Drawing.Bitmap picture = new System.Drawing.Bitmap(160, 24))
				{
					using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(picture))
						Ui.Raise(item, "OnDrawItem", new DrawItemEventArgs(g, System.Drawing.SystemFonts.MenuFont, new System.Drawing.Rectangle(0, 0, 160, 24), 0, DrawItemState.None));
					return string.Join(",", Enumerable.Range(0, 24 * 24).Select(i => picture.GetPixel(i % 24, i / 24).ToArgb()));
				}
			};
			Assert.NotEqual(draw(false), draw(true));
		}

		[Fact]
		public void WindowLayoutSurvivesARestart()
		{
			string folder = Ui.NewFolder("a.txt");
			using (Form1 form = Ui.StartMainWindow(folder))
			{
				// Bounds, the left panel width and the size column width are changed, then the
				// window is closed so that they are saved for the next start.
				form.Bounds = new System.Drawing.Rectangle(30, 40, 900, 600);
				Ui.Find<Panel>(form, "panelLeft").Width = 150;
				((ColumnHeader)Files(form).Columns[2]).Width = 77;
				Ui.Pump(50);
				form.Close();
			}
			Ui.Settings();
			using (Form1 form = Ui.StartMainWindow(folder))
			{
				Assert.Equal(new System.Drawing.Rectangle(30, 40, 900, 600), form.Bounds);
				Assert.Equal(150, Ui.Find<Panel>(form, "panelLeft").Width);
				Assert.Equal(77, Files(form).Columns[2].Width);
			}
		}

		[Fact]
		public void ManualEditLocksTheTypedName()
		{
			string folder = Ui.NewFolder("a.txt", "b.txt");
			using (Form1 form = Ui.StartMainWindow(folder))
			{
				ListView files = Files(form);
				files.Items[1].Selected = true;
				Ui.Menu(form, "Manually Edit File Name").PerformClick();
				Ui.Pump(50);
				// Mono draws the items and the label editor in a part the list keeps to itself.
				System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
				object itemControl = typeof(ListView).GetField("item_control", hidden).GetValue(files);
				TextBox editor = (TextBox)itemControl.GetType().GetField("edit_text_box", hidden).GetValue(itemControl);
				editor.Text = "typed.txt";
				// Return ends the label edit, and the pump leaves time for the handler to update
				// the row.
				Ui.Raise(editor, "OnKeyDown", new KeyEventArgs(Keys.Return));
				Ui.Pump(700);
				Assert.Equal(new[] { "a.txt", "typed.txt" }, NewNames(form));
				// A typed name ticks its row and locks it (ImageIndex 0), so later previews keep
				// it.
				Assert.True(files.Items[1].Checked);
				Assert.Equal(0, files.Items[1].ImageIndex);
			}
		}
	}
}
