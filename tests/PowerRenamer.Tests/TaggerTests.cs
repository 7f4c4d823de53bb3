/*
 * Exercises the MP3 tagger window: listing a folder's MP3s with their tags, filling in tags parsed
 * from file names and option rules, writing ID3v1 tags, and the context menu and buttons. Band
 * builds the usual fixture of one ID3v1-tagged song, one ID3v2-tagged song, one untagged song and
 * a text file, inside a folder named "Band". Row reads a list row as pipe-separated tag fields,
 * and Tick ticks a row and pumps 700 ms before the row is read. Later facts check how the tagger
 * opens from and returns to the main window, the exact bytes of a written tag, and the saved
 * settings.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PowerRenamer.Tests
{
	public class TaggerTests
	{
		static ListView List(Form form) { return Ui.Find<ListView>(form, "listView"); }

		/// <summary>
		/// Each row's artist | title | album | year | track | genre | comment.
		/// </summary>
		static string Row(Form form, int index)
		{
			// Skip(1) drops the file name column, so an empty field shows as nothing between two
			// pipes; for example, an empty comment ends the text with "|".
			return string.Join("|", List(form).Items[index].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text));
		}

		static void Check(Form form, string name, bool value) { Ui.Find<CheckBox>(form, name).Checked = value; }

		static void Type(Form form, string name, string text) { Ui.Find<Control>(form, name).Text = text; }

		static string Band()
		{
			// The songs sit in a subfolder named "Band" so that the folder-name option has a known
			// artist to use.
			string folder = Path.Combine(Ui.NewFolder(), "Band");
			Directory.CreateDirectory(folder);
			Ui.WriteTaggedMp3(Path.Combine(folder, "01 - Band - First Song.mp3"), "Old Title", "Old Artist", "Old Album", 3);
			Ui.WriteV2TaggedMp3(Path.Combine(folder, "02 - Band - Second Song.mp3"), "V2 Title", "V2 Artist");
			// 600 zero bytes form a song with no tag at all.
			File.WriteAllBytes(Path.Combine(folder, "03 - Band - Third Song.mp3"), new byte[600]);
			File.WriteAllText(Path.Combine(folder, "cover.txt"), "not a song");
			return folder;
		}

		[Fact]
		public void ListsTheFolderMp3sWithTheirTags()
		{
			using (MP3TaggerForm tagger = Ui.StartTagger(Band()))
			{
				// Only the three ".mp3" files are listed; cover.txt is left out.
				Assert.Equal(3, List(tagger).Items.Count);
				Assert.Equal("01 - Band - First Song.mp3", List(tagger).Items[0].Text);
				Assert.Equal("Old Artist|Old Title|Old Album|1999|3|Rock|", Row(tagger, 0));
				// The ID3v2-tagged song shows its title, artist and year but no album.
				Assert.StartsWith("V2 Artist|V2 Title||2003|", Row(tagger, 1));
				Assert.Equal("3 mp3 files in folder, 0 marked for tag editing", Ui.Find<StatusBar>(tagger, "statusBar1").Panels[0].Text);
			}
		}

		static void Tick(Form form, int index)
		{
			List(form).Items[index].Checked = true;
			// The 700 ms pump gives the tagger time to update the row before it is read.
			Ui.Pump(700);
		}

		[Fact]
		public void TickedFilesGetTagsParsedFromTheirNames()
		{
			using (MP3TaggerForm tagger = Ui.StartTagger(Band()))
			{
				// Default order: artist, title, album from the pieces between the separators.
				Tick(tagger, 2);
				// Trace: splitting "03 - Band - Third Song" on "-" gives "03", "Band" and "Third
				// Song", which fill artist, title and album in the default order.
				Assert.Equal("03|Band|Third Song||||", Row(tagger, 2));
				Assert.Contains("1 marked for tag editing", Ui.Find<StatusBar>(tagger, "statusBar1").Panels[0].Text);
				Assert.True(Ui.Find<Button>(tagger, "buttonRenameTags").Enabled);

				// Track # moved to the top of the order.
				ListView order = Ui.Find<ListView>(tagger, "parsingOrder");
				// Items[3] is Track #; three moves up put it first, which pushes Album down to
				// index 3.
				order.Items[3].Selected = true;
				for (int i = 0; i < 3; i++) Ui.Find<Button>(tagger, "buttonParsingOrderUp").PerformClick();
				Assert.Equal("Track #", order.Items[0].Text);
				order.Items[0].Checked = true;
				order.Items[3].Checked = false;
				Ui.Pump(700);
				// With Track # checked first and Album unchecked, the pieces become track "03",
				// artist "Band" and title "Third Song".
				Assert.Equal("Band|Third Song|||03||", Row(tagger, 2));
			}
		}

		[Fact]
		public void FolderNameTrackNumbersAndUntickingPutsTheTagBack()
		{
			using (MP3TaggerForm tagger = Ui.StartTagger(Band()))
			{
				Check(tagger, "checkBoxUseFolderName", true);
				Ui.Find<RadioButton>(tagger, "radioButtonFindTrackNumbers").Checked = true;
				// ImageIndex 1 on a tab marks that an option on it is switched on; 0 means none
				// is.
				Assert.Equal(1, Ui.Find<TabPage>(tagger, "tabPageNumbers").ImageIndex);
				Tick(tagger, 0);
				// The folder gives the artist; the number found is taken out of the pieces.
				Assert.Equal("Band|Band|First Song||1||", Row(tagger, 0));

				List(tagger).Items[0].Checked = false;
				Ui.Pump(700);
				// Unticking a row puts back the values read from the file's own tag.
				Assert.Equal("Old Artist|Old Title|Old Album|1999|3|Rock|", Row(tagger, 0));

				Ui.Find<RadioButton>(tagger, "radioButtonSequentialTrackNumbers").Checked = true;
				Ui.Find<NumericUpDown>(tagger, "startNumber").Value = 5;
				Ui.Find<NumericUpDown>(tagger, "increment").Value = 2;
				List(tagger).Items[1].Checked = true;
				Tick(tagger, 2);
				// Sequential numbering counts only the ticked rows, giving 5 and 7, while the
				// unticked first row keeps track 3 from its tag.
				Assert.Equal(new[] { "3", "5", "7" }, List(tagger).Items.Cast<ListViewItem>().Select(i => i.SubItems[5].Text));
			}
		}

		[Fact]
		public void FillReplaceRemoveCaseAndLockRules()
		{
			using (MP3TaggerForm tagger = Ui.StartTagger(Band()))
			{
				Check(tagger, "checkBoxFillArtistName", true);
				Type(tagger, "textBoxFillArtistName", "Filled");
				// Filling the artist disables the artist replace option.
				Assert.False(Ui.Find<CheckBox>(tagger, "checkBoxReplaceArtist").Enabled);
				Check(tagger, "checkBoxFillGenre", true);
				Ui.Find<ComboBox>(tagger, "comboBoxFillGenre").SelectedItem = "Jazz";
				Check(tagger, "checkBoxReplaceTitle", true);
				Type(tagger, "textBoxReplaceTitleThis", "b?nd");
				Type(tagger, "textBoxReplaceTitleWith", "Group");
				Check(tagger, "checkBoxRemoveFromAlbum", true);
				Type(tagger, "textBoxRemoveAlbum1", "s");
				Check(tagger, "checkBoxRemoveAlbum1FirstOnly", true);
				Check(tagger, "checkBoxAlbumCase", true);
				Ui.Find<RadioButton>(tagger, "radioButtonAlbumUpperCase").Checked = true;
				Check(tagger, "checkBoxLockYear", true);
				foreach (string tab in new[] { "tabPageFillText", "tabPageReplaceText", "tabPageRemoveText", "tabPageCaseOptions", "tabLockFields" })
					Assert.Equal(1, Ui.Find<TabPage>(tagger, tab).ImageIndex);
				Assert.Equal(0, Ui.Find<TabPage>(tagger, "tabPageNumbers").ImageIndex);

				Tick(tagger, 0);
				// Only the first "s" of "First Song" goes; the year is kept from the tag.
				Assert.Equal("Filled|Group|FIRT SONG|1999||Jazz|", Row(tagger, 0));

				Ui.Find<Button>(tagger, "buttonResetOptions").PerformClick();
				Ui.Pump(50);
				Assert.False(Ui.Find<CheckBox>(tagger, "checkBoxFillArtistName").Checked);
				Assert.Equal(0, Ui.Find<TabPage>(tagger, "tabPageFillText").ImageIndex);
				// Reset puts the separators back to "-" and clears all row ticks.
				Assert.Equal("-", Ui.Find<TextBox>(tagger, "textBoxSeparators").Text);
				Assert.Empty(List(tagger).CheckedItems);
			}
		}

		[Fact]
		public void WriteTagsWritesId3v1TagsToTheTickedFiles()
		{
			string folder = Band();
			using (MP3TaggerForm tagger = Ui.StartTagger(folder))
			{
				Check(tagger, "checkBoxFillAlbum", true);
				Type(tagger, "textBoxFillAlbum", "New Album");
				List(tagger).Items[1].Checked = true;
				Tick(tagger, 2);
				// Both message boxes are answered: "Yes" to the confirmation and "OK" to the
				// completion notice.
				string asked = Ui.OnModal(box => Ui.Press(box, box.Text == "Please Confirm Changes" ? "Yes" : "OK"),
					() => Ui.Find<Button>(tagger, "buttonRenameTags").PerformClick());
				Assert.Equal("Please Confirm Changes\nOperation Complete\n", asked);
				// Writing the tags switches the fill options off again.
				Assert.False(Ui.Find<CheckBox>(tagger, "checkBoxFillAlbum").Checked);
				ID3Tag written = ID3Reader.GetFileInfo(Path.Combine(folder, "03 - Band - Third Song.mp3"));
				// The untagged song now carries an ID3v1 tag holding the values parsed from its
				// name.
				Assert.Equal(1, written.Version);
				Assert.Equal("03", written.Artist);
				Assert.Equal("Band", written.SongTitle);
				Assert.Equal("New Album", written.Album);
				Assert.Equal("New Album", ID3Reader.GetFileInfo(Path.Combine(folder, "02 - Band - Second Song.mp3")).Album);
				// The first song was not ticked, so its tag is left untouched.
				Assert.Equal("Old Album", ID3Reader.GetFileInfo(Path.Combine(folder, "01 - Band - First Song.mp3")).Album);
				// The list is read again from the files.
				Assert.Equal("03|Band|New Album||0|Blues|", Row(tagger, 2));
			}
		}

		[Fact]
		public void ContextMenuButtonsOrderAndSort()
		{
			using (MP3TaggerForm tagger = Ui.StartTagger(Band()))
			{
				ListView list = List(tagger);
				list.Items[0].Selected = true;
				Ui.Menu(tagger, "Swap Artist and Title").PerformClick();
				// A swap ticks the row and locks it (ImageIndex 0) so that parsing does not
				// overwrite the swapped values.
				Assert.True(list.Items[0].Checked);
				Assert.Equal(0, list.Items[0].ImageIndex);
				Ui.Pump(700);
				Assert.StartsWith("Old Title|Old Artist|Old Album|", Row(tagger, 0));
				Ui.Menu(tagger, "Swap Title and Album").PerformClick();
				Assert.StartsWith("Old Title|Old Album|Old Artist|", Row(tagger, 0));
				Ui.Menu(tagger, "Swap Artist and Album").PerformClick();
				// Each swap works on the current values: after the two earlier swaps, swapping
				// artist and album brings "Old Artist" back first.
				Assert.StartsWith("Old Artist|Old Album|Old Title|", Row(tagger, 0));

				list.Items[0].Selected = false;
				list.Items[1].Selected = true;
				Ui.Menu(tagger, "Lock ID3 Info").PerformClick();
				Tick(tagger, 1);
				// The locked row keeps its tag values even when ticked.
				Assert.StartsWith("V2 Artist|V2 Title||2003|", Row(tagger, 1));
				Ui.Menu(tagger, "Unlock ID3 Info").PerformClick();
				Assert.Equal(1, list.Items[1].ImageIndex);
				// Unlocking sets ImageIndex 1 and re-parses the ticked row from its file name.
				Assert.StartsWith("02|Band|Second Song|", Row(tagger, 1));

				Ui.Menu(tagger, "De-Select Files").PerformClick();
				Assert.False(list.Items[1].Checked);
				Ui.Menu(tagger, "Select Files").PerformClick();
				Assert.True(list.Items[1].Checked);
				Ui.Find<Button>(tagger, "buttonDeselectAllFiles").PerformClick();
				Assert.Empty(list.CheckedItems);
				Ui.Find<Button>(tagger, "buttonSelectAllFiles").PerformClick();
				Assert.Equal(3, list.CheckedItems.Count);

				// The order buttons move the selected row, which is still the second one.
				Ui.Find<Button>(tagger, "buttonFileOrderUp").PerformClick();
				Assert.Equal("02 - Band - Second Song.mp3", list.Items[0].Text);
				Ui.Find<Button>(tagger, "buttonFileOrderDown").PerformClick();
				Assert.Equal("02 - Band - Second Song.mp3", list.Items[1].Text);

				// Track numbers 9, 10, 11 sort as numbers, not as text.
				list.Items.Cast<ListViewItem>().ToList().ForEach(i => i.Selected = true);
				Ui.Menu(tagger, "Unlock ID3 Info").PerformClick();
				Ui.Find<RadioButton>(tagger, "radioButtonSequentialTrackNumbers").Checked = true;
				Ui.Find<NumericUpDown>(tagger, "startNumber").Value = 9;
				Ui.Pump(700);
				Ui.Raise(list, "OnColumnClick", new ColumnClickEventArgs(5));
				// A text sort would give "10", "11", "9"; the column sorts by numeric value, and a
				// second click reverses the order.
				Assert.Equal(new[] { "9", "10", "11" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[5].Text));
				Ui.Raise(list, "OnColumnClick", new ColumnClickEventArgs(5));
				Assert.Equal(new[] { "11", "10", "9" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[5].Text));
			}
		}

		[Fact]
		public void EditTagAndPlayFromTheContextMenu()
		{
			string folder = Band();
			using (MP3TaggerForm tagger = Ui.StartTagger(folder))
			{
				ListView list = List(tagger);
				list.Items[0].Selected = true;
				Ui.Menu(tagger, "Play with the Multimedia Viewer").PerformClick();
				// The viewer is owned by the tagger and is found among its owned forms.
				Form viewer = tagger.OwnedForms.Single(f => f is ImageViewerForm);
				Assert.Equal("Playing: 01 - Band - First Song.mp3", Ui.Find<Label>(viewer, "labelStatus").Text);

				// The playing file can be tagged.
				Assert.True(Ui.Menu(tagger, "Edit ID3 Tag").Enabled);
				string seen = Ui.OnModal(delegate(Form box)
				{
					// Boxes other than the tag editor are answered with "OK".
					if (!(box is EditID3TagForm)) { Ui.Press(box, "OK"); return; }
					Ui.Find<TextBox>(box, "artist").Text = "Edited";
					Ui.Press(box, "Save");
					// A failed save leaves the dialog open.
					if (box.DialogResult != DialogResult.OK) Ui.Press(box, "Cancel");
				}, () => Ui.Menu(tagger, "Edit ID3 Tag").PerformClick());
				Assert.Equal("Edit ID3 Tag", seen.Trim());
				Assert.Equal("Edited", ID3Reader.GetFileInfo(Path.Combine(folder, "01 - Band - First Song.mp3")).Artist);
				Ui.Pump(700);
				Assert.StartsWith("Edited|Old Title|", Row(tagger, 0));
				list.Items[0].Selected = false;
				list.Items[2].Selected = true;
				// While open, the viewer follows the selection and plays the newly selected song.
				Assert.Equal("Playing: 03 - Band - Third Song.mp3", Ui.Find<Label>(viewer, "labelStatus").Text);
				Ui.Menu(tagger, "Play with the Multimedia Viewer").PerformClick();
				Ui.Pump(50);
				Assert.DoesNotContain(tagger.OwnedForms, f => f is ImageViewerForm && f.Visible);
			}
		}

		[Fact]
		public void OpensFromTheMainWindowAndLeadsBack()
		{
			string folder = Band();
			using (Form1 form = Ui.StartMainWindow(folder))
			{
				bool mainHidden = false;
				string seen = Ui.OnModal(delegate(Form tagger)
				{
					mainHidden = !form.Visible;
					Assert.Equal(3, List(tagger).Items.Count);
					Ui.Menu(tagger, "Back to PowerRenamer").PerformClick();
				}, () => Ui.Menu(form, "Open MP3 Tagger").PerformClick());
				Assert.Equal("MP3 Tagger", seen.Trim());
				// The main window is hidden while the tagger is open, and "Back to PowerRenamer"
				// shows it again.
				Assert.True(mainHidden);
				Assert.True(form.Visible);

				Ui.OnModal(tagger => Ui.Menu(tagger, "Exit").PerformClick(), () => Ui.Menu(form, "Open MP3 Tagger").PerformClick());
				// Exit from the tagger also ends the main window, leaving it disposed or hidden.
				Assert.True(form.IsDisposed || !form.Visible);
			}

			Ui.Settings();
			// The "-tagger" argument opens the tagger as soon as the main window is shown.
			Form1 started = new Form1(new string[] { "-tagger" });
			string opened = Ui.OnModal(tagger => Ui.Menu(tagger, "Back to PowerRenamer").PerformClick(), () => { started.Show(); Ui.Pump(300); });
			Assert.Equal("MP3 Tagger", opened.Trim());
			Assert.True(started.Visible);
			started.Close();

			// Started as Main starts it, leaving the tagger ends Application.Run normally.
			Ui.Settings();
			// The test finishes only if Application.Run returns after Exit.
			Ui.OnModal(tagger => Ui.Menu(tagger, "Exit").PerformClick(), () => Application.Run(new Form1(new string[] { "-tagger" })));
		}

		[Fact]
		public void SeparatorsFoundTrackNumbersAndCropLimits()
		{
			string folder = Ui.NewFolder();
			File.WriteAllBytes(Path.Combine(folder, "Artist_Title - Track 07.mp3"), new byte[300]);
			File.WriteAllBytes(Path.Combine(folder, "Band - Song.mp3"), new byte[300]);
			using (MP3TaggerForm tagger = Ui.StartTagger(folder))
			{
				Type(tagger, "textBoxSeparators", "_-");
				Ui.Find<RadioButton>(tagger, "radioButtonFindTrackNumbers").Checked = true;
				Check(tagger, "checkBoxFillComments", true);
				Type(tagger, "textBoxFillComments", new string('c', 40));
				Check(tagger, "checkBoxFillYear", true);
				// MaxLength 0 lifts the text box's length limit, so the five-character year
				// reaches the tagger and is cut to four characters there.
				Ui.Find<TextBox>(tagger, "textBoxFillYear").MaxLength = 0;
				Type(tagger, "textBoxFillYear", "19999");
				Check(tagger, "checkBoxReplaceArtist", true);
				Type(tagger, "textBoxReplaceArtistThis", "a*i");
				Type(tagger, "textBoxReplaceArtistWith", "X");
				Tick(tagger, 0);
				// Trace: "_" and "-" split the name into "Artist", "Title" and "Track 07". The
				// found number 7 is taken out of the pieces, "a*i" matches "Arti" regardless of
				// case and is replaced with "X", giving "Xst". The comment is cut to 28 characters
				// and the year to "1999".
				Assert.Equal("Xst|Title||1999|7||" + new string('c', 28), Row(tagger, 0));

				// The empty pieces between a space and a dash are all dropped.
				Type(tagger, "textBoxSeparators", " -_");
				Tick(tagger, 1);
				Assert.StartsWith("Band|Song|", Row(tagger, 1));
			}
		}

		[Fact]
		public void Id3v1TagBytesAndBothReaders()
		{
			string folder = Ui.NewFolder();
			string song = Path.Combine(folder, "song.mp3");
			// The 300 bytes carry no tag, so the 128-byte tag is expected to start at offset 300.
			File.WriteAllBytes(song, Enumerable.Repeat((byte)0xFF, 300).ToArray());
			Assert.Equal("OK", new MP3().WriteID3V1Tag(song, "Title", "Artist", "Album", "2001", "Note", "Jazz", 12));
			byte[] tag = File.ReadAllBytes(song).Skip(300).ToArray();
			Assert.Equal(128, tag.Length);
			Func<int, int, string> text = (at, length) => System.Text.Encoding.ASCII.GetString(tag, at, length).TrimEnd('\0');
			Assert.Equal("TAG", text(0, 3));
			Assert.Equal("Title", text(3, 30));
			Assert.Equal("Artist", text(33, 30));
			Assert.Equal("Album", text(63, 30));
			Assert.Equal("2001", text(93, 4));
			Assert.Equal("Note", text(97, 28));
			// ID3v1.1 layout: a zero at byte 125, the track at 126, and the genre at 127, where
			// Jazz is 8.
			Assert.Equal(new byte[] { 0, 12, 8 }, tag.Skip(125).ToArray());

			ID3Tag read = ID3Reader.GetFileInfo(song);
			Assert.Equal("Title|Artist|Album|2001|Note|12|8", string.Join("|", read.SongTitle, read.Artist, read.Album, read.Year, read.Comment, read.Track, read.Genre));

			// A second write goes over the tag in place; text longer than a field is cut to it.
			Assert.Equal("OK", new MP3().WriteID3V1Tag(song, new string('t', 40), "B", "", "1999", "", "Unknown", 1));
			// 300 bytes plus one 128-byte tag: the second write replaces the first tag instead of
			// adding another.
			Assert.Equal(428, new FileInfo(song).Length);
			using (MP3TaggerForm tagger = Ui.StartTagger(folder))
				Assert.Equal("B|" + new string('t', 30) + "||1999|1|Blues|", Row(tagger, 0));
		}

		[Fact]
		public void TipsAboutHelpAndWindowBounds()
		{
			string folder = Band();
			// The tagger keeps its settings under its own key, separate from the main window's.
			Microsoft.Win32.RegistryKey settings = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\PowerRenamer\MP3Tagger\");
			settings.SetValue("ShowTips", true);
			MP3TaggerForm tagger = new MP3TaggerForm();
			// The tagger is created directly with startupFolder set, rather than through
			// StartTagger, so the tip dialog that opens on first show can be answered.
			tagger.startupFolder = folder;
			string seen = Ui.OnModal(delegate(Form tip)
			{
				Ui.Find<CheckBox>(tip, "checkBoxShowTips").Checked = false;
				Ui.Press(tip, "Close");
			}, () => { tagger.Show(); Ui.Pump(300); });
			Assert.Equal("Tip of the day..", seen.Trim());
			Assert.Equal("About PowerRenamer", Ui.Answer("OK", () => Ui.Menu(tagger, "About").PerformClick()).Trim());
			Assert.Equal("PowerRenamer.chm::/Introduction.htm", Ui.HelpAsked(tagger));

			// The bounds are saved when the window closes and restored by the next tagger window
			// opened.
			tagger.Bounds = new System.Drawing.Rectangle(20, 30, 820, 560);
			Ui.Pump(50);
			tagger.Close();
			// Read again: under Mono a key another part has closed no longer reads its values.
			Assert.Equal("False", Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\PowerRenamer\MP3Tagger\").GetValue("ShowTips"));
			using (MP3TaggerForm again = new MP3TaggerForm())
			{
				again.Show();
				Ui.Pump(100);
				Assert.Equal(new System.Drawing.Rectangle(20, 30, 820, 560), again.Bounds);
			}
		}
	}
}
