/*
 * Builds proposed tag values for the listed MP3 files from their file names and the option
 * controls, and shows them in the list. On load the form sets up column sorting, the folder tree,
 * genres and the parsing order, then runs IterateThroughCheckedMP3s. That pass sends checked items
 * through CreateID3Information and rereads the file's tag for unchecked items that were parsed
 * earlier. It keeps each item's ID3Info in its Tag for the next pass. The preview window ivf is
 * found by scanning OwnedForms, and window bounds recorded in Normal state are written to the
 * registry on closing.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;
using System.Management;

namespace PowerRenamer 
{
	public partial class MP3TaggerForm : System.Windows.Forms.Form
	{
		#region Init
		private void MP3TaggerForm_Load(object sender, System.EventArgs e)
		{
			if (showTips)
			{
				tipsTimer.Enabled = true;
			}

			sorter = new ListViewSorter();
			// One compare type per list column, in column order, so the sorter can tell which
			// column to compare as numbers; only Track Num compares as Integer, so track 10 sorts
			// after 9 rather than before 2.
			sorter.SetColumns(new ListViewCompareType[] {
															ListViewCompareType.String, // Filename
															ListViewCompareType.String, // Artist
															ListViewCompareType.String, // Title
															ListViewCompareType.String, // Album
															ListViewCompareType.String, // Year
															ListViewCompareType.Integer, // Track Num
															ListViewCompareType.String, // Genre
															ListViewCompareType.String // Comments
														});
			this.listView.ColumnClick += new ColumnClickEventHandler(sorter.OnListViewColumnClick);
			sorter.ParentForm = this;

			// init the folder list
			treeView.InitFolderTreeView();
			// An empty startupFolder leaves the tree at its initial selection.
			if (startupFolder.Length > 0)
			{
				treeView.DrillToFolder(startupFolder);
			}

			// populate the genre col
			PopulateGenres();

			// fill the parsing order list
			PopulateParsingOrder();

			// iterate through our id3 fields
			IterateThroughCheckedMP3s();			
		}

		private void PopulateGenres()
		{
			// Clearing first keeps a repeat call from adding every genre a second time.
			comboBoxFillGenre.Items.Clear();

			Genres genre = new Genres();
			genre.PopulateGenreComboBox(comboBoxFillGenre);
		}

		#endregion Init

		#region Exit
		private void MP3TaggerForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			CloseMultimediaPreview();

			// Any registry failure is swallowed, so the form still closes; the saved bounds come
			// from dimensions, which OnMove and OnResize update.
			try
			{
				RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software\\PowerRenamer\\MP3Tagger\\");
				rk.SetValue("Left", dimensions.Left);
				rk.SetValue("Top", dimensions.Top);
				rk.SetValue("Width", dimensions.Width);
				rk.SetValue("Height", dimensions.Height);
				rk.SetValue("WindowState",(int)windowState);
				rk.SetValue("ShowTips",showTips);
				rk.Close();
			} 
			catch{}
		}
		#endregion Exit

		#region Form Events
		private void OnMove(object sender, EventArgs e) 
		{
			// Location and size are recorded only in Normal state, so maximizing or minimizing
			// does not overwrite the bounds saved to the registry; the window state itself is
			// recorded on every move.
			if(WindowState == FormWindowState.Normal)  
				dimensions.Location = this.Location;
			windowState = this.WindowState;
		}
		
		private void OnResize(object sender, EventArgs e) 
		{	
			if(WindowState == FormWindowState.Normal)
				dimensions.Size = this.Size;
		}

		#endregion FormEvents

		#region MP3 Tag Parsing
		private void IterateThroughCheckedMP3s()
		{
			int counter, counter2;
			int trackNumber;
			string currentFolder, newName;

			//Change the mouse cursor into an hour-glass
			this.Cursor = Cursors.WaitCursor;
			
			// Starting value for sequential numbering; AddSequentialTrackNumbers advances it once
			// for each checked item that gets a number.
			trackNumber = (int)this.startNumber.Value;

			// Texts of the checked parsing-order entries, in list order; the texts must match the
			// case labels in ParseTheParseOrder to have any effect.
			string[] parseOrder = new string[parsingOrder.CheckedItems.Count];
			counter = 0;
			foreach (ListViewItem item in parsingOrder.CheckedItems)
			{
				parseOrder[counter] = item.Text;
				counter++;
			}

			ID3Info info;
			// counter counts every listed file and counter2 only the checked ones, for the status
			// bar text.
			counter = counter2 = 0;
			currentFolder = treeView.GetSelectedNodePath();
			foreach (ListViewItem item in listView.Items)
			{
				counter++;

				// create our id3 tag struct
				info = new ID3Info();

				if (item.Checked == true)
				{
					// An item whose Tag already holds an ID3Info is reparsed only when its Update
					// flag is set; with Update clear its stored values are shown unchanged.
					if (item.Tag != null)
					{
						info = (ID3Info)item.Tag;
						if (info.Update)
						{
							newName = item.SubItems[0].Text;
							info = CreateID3Information(info, currentFolder, newName, parseOrder);
						}
					}
					else
					{
						// Items that have never been parsed are parsed now and have OK cleared.
						newName = item.SubItems[0].Text;
						info = CreateID3Information(info, currentFolder, newName, parseOrder);
						info.OK = false;
					}
					item.BackColor = highlightColor;

					counter2++;
				}
				else
				{
					item.BackColor = SystemColors.Window;

					// here we need to delete any tag info that we earlier wrote

					info = (ID3Info)item.Tag;
					// Only an item that is still marked OK and was parsed before has its stored
					// values replaced by the tag read back from the file, so the list shows what
					// is on disk again once the item is unchecked.
					if (info.OK && info.HasBeenChecked)
					{
						string justName = item.Text;
						string leftPart = treeView.GetSelectedNodePath() + "\\";

						// If the preview is playing this very file, playback is stopped before the
						// file's tag is read.
						if (ivf.currentFile == (leftPart + justName))
						{
							ivf.StopPlayback();
						}

						ID3Tag tag = ID3Reader.GetFileInfo(leftPart + justName);
						info.Album = tag.Album;
						info.Artist = tag.Artist;
						info.Comment = tag.Comment;
						info.Genre = ID3Reader.GetGenre(tag.Genre);
						info.Title = tag.SongTitle;
						info.Year = tag.Year;
						info.TrackNumber = tag.Track;

						// save off the new tag, and mark the track as not OK
						item.Tag = info;
						item.ImageIndex = 1;
					}
				}

				// only do this when its checked
				if (radioButtonSequentialTrackNumbers.Checked && info.Update && item.Checked)
				{
					info.TrackNumber = AddSequentialTrackNumbers(ref trackNumber);
				}

				// The sub-item indices follow the column order given to the sorter at load.
				item.SubItems[1].Text = info.Artist;
				item.SubItems[2].Text = info.Title;
				item.SubItems[3].Text = info.Album;
				item.SubItems[4].Text = info.Year;
				item.SubItems[5].Text = info.TrackNumber;
				item.SubItems[6].Text = info.Genre;
				item.SubItems[7].Text = info.Comment;

				// re-save the tag info with the new indices set
				item.Tag = info;
			}

			// update our status bar
			statusBarPanelLeft.Text = counter.ToString() + " mp3 files in folder";
			// With 12 files of which 3 are checked the text reads "12 mp3 files in folder, 3
			// marked for tag editing".
			if (counter > 0)
			{
				statusBarPanelLeft.Text += ", " + counter2.ToString() + " marked for tag editing";
			}

			//Change the mouse cursor into back normal
			this.Cursor = Cursors.Default;

			// The rename commands are enabled only while at least one item is checked.
			if (listView.CheckedIndices.Count > 0)
			{
				toolBarRename.Enabled = true;
				menuToolsRenameTags.Enabled = true;
				this.buttonRenameTags.Enabled = true;
			}
			else
			{
				toolBarRename.Enabled = false;
				menuToolsRenameTags.Enabled = false;
				this.buttonRenameTags.Enabled = false;
			}
		}

		/// <summary>
		/// Steps run in a fixed order: clear unlocked fields, parse the name, set the found track
		/// number, then fill, replace, remove, change case, crop and check the track number. A
		/// later step works on the result of an earlier one, so a fill value still goes through
		/// replace, remove and case.
		/// </summary>
		private ID3Info CreateID3Information(ID3Info info, string currentFolder, string fileName, 
			string[] parsingOrder)
		{
			info.HasBeenChecked = true;
			info.Update = true;

			// check for our locks, if so, don't alter this little tag
			if (!checkBoxLockArtist.Checked)
			{
				info.Artist = "";
			}
			if (!checkBoxLockTitle.Checked)
			{
				info.Title = "";
			}
			if (!checkBoxLockAlbum.Checked)
			{
				info.Album = "";
			}
			if (!checkBoxLockYear.Checked)
			{
				info.Year = "";
			}
			if (!checkBoxLockTrackNumbers.Checked)
			{
				info.TrackNumber = "";
			}
			if (!checkBoxLockComments.Checked)
			{
				info.Comment = "";
			}
			if (!checkBoxLockGenre.Checked)
			{
				info.Genre = "";
			}

			//
			// generic parse functions
			//
			// create a char array from the Separators TextBox
			char[] separators = new char[textBoxSeparators.Text.Length];
			int counter;
			for (counter = 0; counter < textBoxSeparators.Text.Length; counter++)
			{
				separators[counter] = Convert.ToChar(
					textBoxSeparators.Text.Substring(counter, 1));
			}

			// The name must contain a dot; otherwise LastIndexOf returns -1 and Substring throws.
			// "01 - Band - Song.mp3" becomes "01 - Band - Song".
			fileName = fileName.Substring(0, fileName.LastIndexOf("."));
			// One pass turns "Band--Song" into "Band-Song", so a double dash does not leave an
			// empty piece when '-' is a separator.
			fileName = fileName.Replace("--", "-");
			string[] slicedFileName = fileName.Split(separators);

			// get our artist folder name
			int index = currentFolder.LastIndexOf("\\");
			string artistFolderName = currentFolder.Remove(0, index+1);

			// try and find the first numeric value and save it in the track # tag
			string trackNumber = "";
			int counter2 = 0;
			// Every piece that converts to a short integer overwrites trackNumber, so the last
			// numeric piece wins. " 05" and "Track 05" both become "5"; "abc" or a value above
			// 32767 throws and is skipped by the catch.
			foreach (string p in slicedFileName)
			{
				try
				{
					string convert = p;
					convert = convert.Replace("track", "").Trim().Replace("Track", "").Trim();
					trackNumber = Convert.ToInt16(convert).ToString();

					// delete track number from slicedFileName
					if (radioButtonFindTrackNumbers.Checked)
					{
						// Removes the piece that held the track number from the array being
						// rebuilt. Indices shift after a removal, so counter2 steps back one to
						// stay in line with the pieces left. The foreach still walks the original array, since p
						// comes from the enumerator captured at the start.
						string[] newSlicedFileName = new string[slicedFileName.Length-1];
						int newCounter = 0;
						for (int newCount = 0; newCount < slicedFileName.Length; newCount++)
						{
							if (newCount != counter2)
							{
								newSlicedFileName[newCounter] = slicedFileName[newCount];
								newCounter++;
							}
						}
						slicedFileName = newSlicedFileName;
						counter2--;
					}
				}
				catch
				{
					// do nothing
				}

				// delete 'blank' elements
				if (p.Trim().Length == 0)
				{
					// Removes blank pieces, such as the empty string Split yields between two
					// adjacent separators. It uses the same index as the track-number removal, so
					// a piece that was both numeric and blank is not possible.
					string[] newSlicedFileName = new string[slicedFileName.Length-1];
					int newCounter = 0;
					for (int newCount = 0; newCount < slicedFileName.Length; newCount++)
					{
						if (newCount != counter2)
						{
							newSlicedFileName[newCounter] = slicedFileName[newCount];
							newCounter++;
						}
					}
					slicedFileName = newSlicedFileName;
					counter2--;
				}
				counter2++;
			}

			int count = 0;
			// With the folder name used, the first checked section takes the folder name and the
			// section at position k takes piece k-1. Without it, section k takes piece k. For
			// pieces "Band", " Song" and order Artist, Title that gives Artist "Band" and Title
			// "Song". Sections beyond the pieces are left as they are.
			foreach (string section in parsingOrder)
			{
				// the artist folder is implicit, set it first
				if (checkBoxUseFolderName.Checked)
				{
					if (count == 0)
					{
						// artist
						// fill in from folder
						ParseTheParseOrder(info, section, artistFolderName);
					}
					else
					{
						if (count <= slicedFileName.Length)
						{
							ParseTheParseOrder(info, section, slicedFileName[count-1]);
						}
					}
				}
				else
				{
					if (count < slicedFileName.Length)
					{
						ParseTheParseOrder(info, section, slicedFileName[count]);
					}
				}
				count++;
			}

			// check for locks and guess values
			if (radioButtonFindTrackNumbers.Checked)
			{
				// This runs after parsing and ignores the track-number lock; when no piece was
				// numeric it sets an empty string.
				info.TrackNumber = trackNumber;
			}

			//
			// handle FILL buttons
			//
			if (checkBoxFillArtistName.Checked)
			{
				info.Artist = textBoxFillArtistName.Text;
			}

			if (checkBoxFillTitle.Checked)
			{
				info.Title = textBoxFillTitle.Text;
			}

			if (checkBoxFillAlbum.Checked)
			{
				info.Album = textBoxFillAlbum.Text;
			}

			if (checkBoxFillGenre.Checked)
			{
				info.Genre = comboBoxFillGenre.Text;
			}

			if (checkBoxFillYear.Checked)
			{
				info.Year = textBoxFillYear.Text;
			}

			if (checkBoxFillComments.Checked)
			{
				info.Comment = textBoxFillComments.Text;
			}

			//
			// handle REPLACE fields
			//
			string thisOne;
			string withThis;
			bool first;
			if (checkBoxReplaceArtist.Checked)
			{
				thisOne = textBoxReplaceArtistThis.Text;
				withThis = textBoxReplaceArtistWith.Text;
				first = checkBoxReplaceArtistFirstOnly.Checked;

				// Both boxes must be non-empty; removing text is done by the REMOVE fields, which
				// pass an empty replacement.
				if (thisOne.Length > 0 && withThis.Length > 0)
				{
					info.Artist = ReplaceText(info.Artist, thisOne, withThis, first);
				}
			}

			if (checkBoxReplaceTitle.Checked)
			{
				thisOne = textBoxReplaceTitleThis.Text;
				withThis = textBoxReplaceTitleWith.Text;
				first = checkBoxReplaceTitleFirstOnly.Checked;

				if (thisOne.Length > 0 && withThis.Length > 0)
				{
					info.Title = ReplaceText(info.Title, thisOne, withThis, first);
				}
			}

			if (checkBoxReplaceAlbum.Checked)
			{
				thisOne = textBoxReplaceAlbumThis.Text;
				withThis = textBoxReplaceAlbumWith.Text;
				first = checkBoxReplaceAlbumFirstOnly.Checked;

				if (thisOne.Length > 0 && withThis.Length > 0)
				{
					info.Album = ReplaceText(info.Album, thisOne, withThis, first);
				}
			}

			if (checkBoxReplaceComment.Checked)
			{
				thisOne = textBoxReplaceCommentThis.Text;
				withThis = textBoxReplaceCommentWith.Text;
				first = checkBoxReplaceCommentFirstOnly.Checked;

				if (thisOne.Length > 0 && withThis.Length > 0)
				{
					info.Comment = ReplaceText(info.Comment, thisOne, withThis, first);
				}
			}

			//
			// handle REMOVE fields
			//
			string findThis, findThis2;
			bool first2;
			if (checkBoxRemoveFromArtist.Checked)
			{
				findThis = textBoxRemoveArtist1.Text;
				findThis2 = textBoxRemoveArtist2.Text;
				first = checkBoxRemoveArtist1FirstOnly.Checked;
				first2 = checkBoxRemoveArtist2FirstOnly.Checked;

				// Up to two strings are removed per field, the first before the second, each with
				// its own first-only box.
				if (findThis.Length > 0)
				{
					info.Artist = ReplaceText(info.Artist, findThis, "", first);
				}
				if (findThis2.Length > 0)
				{
					info.Artist = ReplaceText(info.Artist, findThis2, "", first2);
				}
			}

			if (checkBoxRemoveFromTitle.Checked)
			{
				findThis = textBoxRemoveTitle1.Text;
				findThis2 = textBoxRemoveTitle2.Text;
				first = checkBoxRemoveTitle1FirstOnly.Checked;
				first2 = checkBoxRemoveTitle2FirstOnly.Checked;

				if (findThis.Length > 0)
				{
					info.Title = ReplaceText(info.Title, findThis, "", first);
				}
				if (findThis2.Length > 0)
				{
					info.Title = ReplaceText(info.Title, findThis2, "", first2);
				}
			}

			if (checkBoxRemoveFromAlbum.Checked)
			{
				findThis = textBoxRemoveAlbum1.Text;
				findThis2 = textBoxRemoveAlbum2.Text;
				first = checkBoxRemoveAlbum1FirstOnly.Checked;
				first2 = checkBoxRemoveAlbum2FirstOnly.Checked;

				if (findThis.Length > 0)
				{
					info.Album = ReplaceText(info.Album, findThis, "", first);
				}
				if (findThis2.Length > 0)
				{
					info.Album = ReplaceText(info.Album, findThis2, "", first2);
				}
			}

			if (checkBoxRemoveFromComment.Checked)
			{
				findThis = textBoxRemoveComment1.Text;
				findThis2 = textBoxRemoveComment2.Text;
				first = checkBoxRemoveComment1FirstOnly.Checked;
				first2 = checkBoxRemoveComment2FirstOnly.Checked;

				if (findThis.Length > 0)
				{
					info.Comment = ReplaceText(info.Comment, findThis, "", first);
				}
				if (findThis2.Length > 0)
				{
					info.Comment = ReplaceText(info.Comment, findThis2, "", first2);
				}
			}

			//
			// handle CASE fields
			//
			if (checkBoxArtistCase.Checked && info.Artist.Length > 0)
			{
				if (radioButtonArtistLowerCase.Checked)
				{
					info.Artist = info.Artist.ToLower(CultureInfo.InvariantCulture);
				}
				else if (radioButtonArtistUpperCase.Checked)
				{
					info.Artist = info.Artist.ToUpper(CultureInfo.InvariantCulture);
				}
				else if (radioButtonArtistCapFirst.Checked)
				{
					info.Artist = info.Artist.Substring(0, 1).ToUpper(CultureInfo.InvariantCulture) + info.Artist.Remove(0, 1);
				}
				else if (radioButtonArtistCapAll.Checked)
				{
					info.Artist = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(info.Artist.ToLower(CultureInfo.InvariantCulture));
				}
			}

			if (checkBoxTitleCase.Checked && info.Title.Length > 0)
			{
				if (radioButtonTitleLowerCase.Checked)
				{
					info.Title = info.Title.ToLower(CultureInfo.InvariantCulture);
				}
				else if (radioButtonTitleUpperCase.Checked)
				{
					info.Title = info.Title.ToUpper(CultureInfo.InvariantCulture);
				}
				else if (radioButtonTitleCapFirst.Checked)
				{
					info.Title = info.Title.Substring(0, 1).ToUpper(CultureInfo.InvariantCulture) + info.Title.Remove(0, 1);
				}
				else if (radioButtonTitleCapAll.Checked)
				{
					info.Title = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(info.Title.ToLower(CultureInfo.InvariantCulture));
				}
			}

			if (checkBoxAlbumCase.Checked && info.Album.Length > 0)
			{
				if (radioButtonAlbumLowerCase.Checked)
				{
					info.Album = info.Album.ToLower(CultureInfo.InvariantCulture);
				}
				else if (radioButtonAlbumUpperCase.Checked)
				{
					info.Album = info.Album.ToUpper(CultureInfo.InvariantCulture);
				}
				else if (radioButtonAlbumCapFirst.Checked)
				{
					info.Album = info.Album.Substring(0, 1).ToUpper(CultureInfo.InvariantCulture) + info.Album.Remove(0, 1);
				}
				else if (radioButtonAlbumCapAll.Checked)
				{
					info.Album = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(info.Album.ToLower(CultureInfo.InvariantCulture));
				}
			}

			if (checkBoxCommentCase.Checked && info.Comment.Length > 0)
			{
				if (radioButtonCommentLowerCase.Checked)
				{
					info.Comment = info.Comment.ToLower(CultureInfo.InvariantCulture);
				}
				else if (radioButtonCommentUpperCase.Checked)
				{
					info.Comment = info.Comment.ToUpper(CultureInfo.InvariantCulture);
				}
				else if (radioButtonCommentCapFirst.Checked)
				{
					info.Comment = info.Comment.Substring(0, 1).ToUpper(CultureInfo.InvariantCulture) + info.Comment.Remove(0, 1);
				}
				else if (radioButtonCommentCapAll.Checked)
				{
					info.Comment = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(info.Comment.ToLower(CultureInfo.InvariantCulture));					
				}
			}

			// crop the fields
			info.Artist = Crop(info.Artist, 30);
			info.Title = Crop(info.Title, 30);
			info.Album = Crop(info.Album, 30);
			info.Comment = Crop(info.Comment, 28);
			info.Year = Crop(info.Year, 4);

			// make sure trackNum is OK, if not chop it
			try 
			{
				// Any track number that does not convert to a short integer is cleared, including
				// an empty one, text such as "5a" and values above 32767.
				Convert.ToInt16(info.TrackNumber);
			}
			catch
			{
				info.TrackNumber = "";
			}

			return info;
		}

		private string Crop(string str, int max)
		{
			// trim off whitespace at end also
			str = str.Trim();

			// cut off any lead that might be too long
			if (str.Length > max)
			{
				str = str.Substring(0, max);
			}

			return str;
		}

		/// <summary>
		/// Field names that match no case are ignored, and locked fields are left unchanged.
		/// </summary>
		private void ParseTheParseOrder(ID3Info info, string field, string data)
		{
			// trim off whitespace at end also
			data = data.Trim();

			switch(field)
			{
				case "Artist":
					if (!checkBoxLockArtist.Checked)
						info.Artist = data;
					break;
				case "Title":
					if (!checkBoxLockTitle.Checked)
						info.Title = data;
					break;
				case "Album":
					if (!checkBoxLockAlbum.Checked)
						info.Album = data;
					break;
				case "Genre":
					if (!checkBoxLockGenre.Checked)
						info.Genre = data;
					break;
				case "Track #":
					if (!checkBoxLockTrackNumbers.Checked)
						info.TrackNumber = data;
					break;
				case "Year":
					if (!checkBoxLockYear.Checked)
						info.Year = data;
					break;
				case "Comments":
					if (!checkBoxLockComments.Checked)
						info.Comment = data;
					break;
			}
		}

		/// <summary>
		/// Returns the current number and then advances the caller's counter by the increment: with
		/// number 3 and increment 2 it returns "3" and leaves number at 5.
		/// </summary>
		private string AddSequentialTrackNumbers(ref int number)
		{
			int tempNum;
			int add = (int)increment.Value;

			tempNum = number;

			number += add;

			return tempNum.ToString();
		}
		#endregion MP3 Parsing

		#region Selection Change
		private void listView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (listView.SelectedItems.Count > 0)
			{
				// get the file name and folder, and notify the Viewer to change
				string filename = listView.SelectedItems[0].SubItems[0].Text;
				string filepath = treeView.GetSelectedNodePath() + "\\";

				if (listView.SelectedItems.Count > 0)
				{
					toolBarEditTag.Enabled = true;
					menuEditID3Tag.Enabled = true;
					menuToolsEditID3.Enabled = true;
				}
				else
				{
					toolBarEditTag.Enabled = false;
					menuEditID3Tag.Enabled = false;
					menuToolsEditID3.Enabled = false;
				}

				// The ivf field may point to a form that has already been closed, so the viewer
				// counts as open only if it is still among OwnedForms.
				this.imageViewerOpen = false;
				foreach (Form openForm in this.OwnedForms)
				{
					if (openForm == this.ivf)
					{
						this.imageViewerOpen = true;
					}
				}
				if (this.imageViewerOpen)
				{
					this.ivf.DisplayMedia(filepath + filename, 2);
				}
			}
		}
		#endregion Selection Change

		#region
		/// <summary>
		/// Closes the viewer if it is open; otherwise it creates a new one owned by this form,
		/// shows it, and calls the selection handler so the new viewer shows the selected file at
		/// once.
		/// </summary>
		private void ToggleMultimediaPreview(object sender, System.EventArgs e)
		{
			// toggle the Image Viewer
			this.imageViewerOpen = false;
			foreach (Form openForm in this.OwnedForms)
			{
				if (openForm == this.ivf)
				{
					this.imageViewerOpen = true;
				}
			}

			if (this.imageViewerOpen)
			{
				this.imageViewerOpen = false;
				this.ivf.Close();
			}
			else
			{
				this.ivf = new ImageViewerForm(this.xRes, this.yRes);
				this.imageViewerOpen = true;
				this.ivf.Owner = this;
				this.ivf.Show();

				listView_SelectedIndexChanged(null, null);
			}
		}

		private void CloseMultimediaPreview()
		{
			// close the Image Viewer
			this.imageViewerOpen = false;
			foreach (Form openForm in this.OwnedForms)
			{
				if (openForm == this.ivf)
				{
					this.imageViewerOpen = true;
				}
			}

			if (this.imageViewerOpen)
			{
				this.imageViewerOpen = false;
				// Playback is stopped before the viewer is closed.
				this.ivf.StopPlayback();
				this.ivf.Close();
			}

		}

		private void OpenID3TagEditor()
		{
			if (listView.SelectedItems.Count > 0)
			{
				// get the file name and folder, and notify the Viewer to change
				string fileName = listView.SelectedItems[0].Text;
				string filepath = treeView.GetSelectedNodePath() + "\\";

				EditID3TagForm editForm = new EditID3TagForm();
				editForm.fileName.Text = filepath + fileName;
				// ShowDialog blocks until the editor closes, so the tag read next is the one the
				// editor left on disk.
				editForm.ShowDialog();

				ID3Info info = new ID3Info();
				ID3Tag tag = ID3Reader.GetFileInfo(filepath + fileName);
				info.Album = tag.Album;
				info.Artist = tag.Artist;
				info.Comment = tag.Comment;
				info.Genre = ID3Reader.GetGenre(tag.Genre);
				info.Title = tag.SongTitle;
				info.Year = tag.Year;
				info.TrackNumber = tag.Track;

				// save off the new tag, and mark the track as not OK
				listView.SelectedItems[0].Checked = false;
				listView.SelectedItems[0].Tag = info;

				// avoid doing a double lookup
				StartPreviewTimer(null, null);
			}
		}
		#endregion

		#region Handle Clicks
		private void listView_ItemActivate(object sender, System.EventArgs e)
		{
			// get the selected item
			if (listView.SelectedItems.Count > 0)
			{
				ListViewItem item = listView.Items[listView.SelectedIndices[0]];
				string path = treeView.GetSelectedNodePath() + "\\";
				path += item.SubItems[0].Text;

				// open the file with its associated program and handle 
				// the case when there is no association or the
				// command can't be found
				try 
				{
					// Opens the file with whatever program the shell associates with it; any
					// failure, such as a missing association, shows a message instead of throwing.
					System.Diagnostics.Process.Start(path);
				} 
				catch 
				{
					MessageBox.Show(this,"Don't know how to handle: [ " + path + " ]\r\rTry Associating that file type with a program.","Open Error!",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
			}
		}

		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (e.Button == this.toolBarEditTag)
			{
				OpenID3TagEditor();
			}

			if (e.Button == this.toolBarReset)
			{
				buttonResetOptions_Click(null, null);
			}

			if (e.Button == this.toolBarRename)
			{
				RenameID3Tags();
			}

			if (e.Button == this.toolBarViewer)
			{
				ToggleMultimediaPreview(null, null);
			}

			// The flag is set before Close so that it is already set while the form closes.
			if (e.Button == this.toolBarRenamer)
			{
				this.returnToPowerRenamer = true;
				this.Close();
			}
		}

		private void treeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			// The preview is closed and the edit commands disabled before the list is refilled for
			// the newly selected folder.
			CloseMultimediaPreview();

			toolBarEditTag.Enabled = false;
			menuEditID3Tag.Enabled = false;
			menuToolsEditID3.Enabled = false;

			#region Populate List View
			shell.ListMP3Files(listView, treeView.GetSelectedNodePath(), imageListSmall);
			#endregion

			// Reruns parsing so the new folder's files get tag values at once.
			IterateThroughCheckedMP3s();

			this.Cursor = Cursors.Default;
		}

		private void buttonParsingOrderUp_Click(object sender, System.EventArgs e)
		{
			if (parsingOrder.SelectedIndices.Count > 0)
			{
				ChangeParsingOrder(-1); 

				StartPreviewTimer(null, null);
			}
		}

		private void buttonParsingOrderDown_Click(object sender, System.EventArgs e)
		{
			if (parsingOrder.SelectedIndices.Count > 0)
			{
				ChangeParsingOrder(1); 

				StartPreviewTimer(null, null);
			}
		}

		private void ChangeParsingOrder(int direction)
		{
			if (parsingOrder.SelectedIndices.Count > 0)
			{
				int index = parsingOrder.SelectedIndices[0];

				ListViewItem originalItem = new ListViewItem();
				ListViewItem switchedItem = new ListViewItem();

				// down
				if (direction == 1 && index < 6)
				{
					originalItem = (ListViewItem)parsingOrder.Items[index].Clone();
					switchedItem = (ListViewItem)parsingOrder.Items[index+1].Clone();
					parsingOrder.Items[index].Remove();
					parsingOrder.Items[index].Remove();
					parsingOrder.Items.Insert(index, originalItem);
					parsingOrder.Items.Insert(index, switchedItem);
					parsingOrder.Items[index+1].Selected = true;
				}

				// up
				if (direction == -1 && index > 0)
				{
					originalItem = (ListViewItem)parsingOrder.Items[index].Clone();
					switchedItem = (ListViewItem)parsingOrder.Items[index-1].Clone();
					parsingOrder.Items[index-1].Remove();
					parsingOrder.Items[index-1].Remove();
					parsingOrder.Items.Insert(index-1, switchedItem);
					parsingOrder.Items.Insert(index-1, originalItem);
					parsingOrder.Items[index-1].Selected = true;
				}
			}
		}

		private void PopulateParsingOrder()
		{
			int count = 0;

			parsingOrder.Items.Clear();
			
			foreach (string data in parsingOrderArray)
			{
				ListViewItem item = new ListViewItem(data);
				// Only the first three entries start checked, so a fresh form parses three pieces
				// of each file name.
				if (count < 3)
				{
					item.Checked = true;
				}
				parsingOrder.Items.Add(item);
				count++;
			}
		}
		#endregion Handle Clicks

		#region show info on hover
		/// <summary>
		/// ItemCheck is raised before the item's Checked value changes, so check states read
		/// directly here would still be the old ones.
		/// </summary>
		private void listView_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (listView.Items.Count < 1)
			{
				return;
			}

			// Start our preview thread to not bog down the tagger refresh
			StartPreviewTimer(null, null);
		}

		#endregion

		#region Thread Site For Timers
		private void checkChangedTimer_Tick(object sender, System.EventArgs e)
		{
			// The timer disables itself first, so each start of it gives a single tick.
			this.checkChangedTimer.Enabled = false;

			// Start our preview thread to not bog down the tagger refresh
			StartPreviewTimer(null, null);
		}
		#endregion Thread Site For Timers

		#region Action Handlers
		private void buttonRenameTags_Click(object sender, System.EventArgs e)
		{
			RenameID3Tags();
		}

		private void buttonFileOrderUp_Click(object sender, System.EventArgs e)
		{	
			if (listView.SelectedIndices.Count > 0)
			{			
				// Turning the timer off and on again restarts its interval, so the delayed update
				// counts from the latest move.
				this.timerDelayUpdate.Enabled = false;

				ChangeFileListingOrder(-1);

				this.timerDelayUpdate.Enabled = true;
			}
		}

		private void buttonFileOrderDown_Click(object sender, System.EventArgs e)
		{
			if (listView.SelectedIndices.Count > 0)
			{	
				this.timerDelayUpdate.Enabled = false;

				ChangeFileListingOrder(1);

				this.timerDelayUpdate.Enabled = true;
			}
		}
		#endregion Action Handlers
	}
}
