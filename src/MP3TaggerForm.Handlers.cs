/*
 * Event handlers for an MP3 tag editing window, whose list view holds one item per file with its
 * tag fields in sub-items and an ID3Info object in each item's Tag. The handlers reorder, check
 * and lock items, swap tag columns between sub-items and enable or disable the option controls
 * that depend on each checkbox. Almost every option change goes through StartPreviewTimer, which
 * restarts timerDelayUpdate so that IterateThroughCheckedMP3s rebuilds the preview once after a
 * burst of changes. RenameID3Tags reads the checked items' sub-items, writes an ID3v1 tag to each
 * file and then resets every option through buttonResetOptions_Click.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using Shell32;
using System.Management;

namespace PowerRenamer
{
	public partial class MP3TaggerForm : System.Windows.Forms.Form
	{
		#region Mouse Event Handlers

        //Change the order in which files will be renamed
        private void ChangeFileListingOrder(int direction)
        {
            // Direction 1 moves the item down one place and -1 moves it up; any other value, or a
            // move past either end of the list, changes nothing.
            if (listView.SelectedIndices.Count > 0)
            {
                // Suspends repainting so the two removals and two insertions below show up as a
                // single change.
                listView.BeginUpdate();

                // Only the first selected item is moved, even when several items are selected.
                int index = listView.SelectedIndices[0];
                ListViewItem item1 = new ListViewItem();
                ListViewItem item2 = new ListViewItem();

                //Move Down
                if (direction == 1 && index < (listView.Items.Count - 1))
                {
                    // Clones are taken first because the originals are removed from the list next;
                    // item1 is always the item being moved.
                    item1 = (ListViewItem)listView.Items[index].Clone();
                    item2 = (ListViewItem)listView.Items[(index + 1)].Clone();

                    // After the first Remove, the neighbour at index+1 shifts down to index, so
                    // removing at index twice takes out both items.
                    listView.Items[index].Remove();
                    listView.Items[index].Remove();

                    // Inserting item1 and then item2 at the same index leaves item2 first, so with
                    // A,B,C and index 0 the list becomes B,A,C and index 1 (A) is selected.
                    listView.Items.Insert(index, item1);
                    listView.Items.Insert(index, item2);

                    listView.Items[(index + 1)].Selected = true;
                }

                //Move Up
                if (direction == -1 && index > 0)
                {
                    // Here item1 is the selected item and item2 is the one above it, which is the
                    // one that gets displaced.
                    item1 = (ListViewItem)listView.Items[index].Clone();
                    item2 = (ListViewItem)listView.Items[(index - 1)].Clone();

                    // With A,B,C and index 2, both removals at index 1 leave A; inserting B and
                    // then C at index 1 gives A,C,B, and index 1 (C) is selected.
                    listView.Items[(index - 1)].Remove();
                    listView.Items[(index - 1)].Remove();

                    listView.Items.Insert((index - 1), item2);
                    listView.Items.Insert((index - 1), item1);

                    listView.Items[(index - 1)].Selected = true;
                }

                // In both branches item1 is the clone that was moved, so this scrolls the moved
                // item into view.
                item1.EnsureVisible();

                listView.EndUpdate();
            }
        }

		/// <summary>
		/// Checked marks the files that RenameID3Tags writes, which is separate from the
		/// highlighted selection.
		/// </summary>
		private void buttonSelectAllFiles_Click(object sender, System.EventArgs e)
		{
			for (int i=0; i<listView.Items.Count; i++)
			{
				listView.Items[i].Checked = true;
			}
		}

		private void buttonDeselectAllFiles_Click(object sender, System.EventArgs e)
		{
			for (int i=0; i<listView.Items.Count; i++)
			{
				listView.Items[i].Checked = false;
			}
		}
		
		/// <summary>
		/// Checks only the highlighted items and leaves all other items as they are.
		/// </summary>
		private void menuSelectFiles_Click(object sender, System.EventArgs e)
		{
			if (listView.SelectedIndices.Count > 0)
			{
				foreach (int index in listView.SelectedIndices)
				{
					listView.Items[index].Checked = true;
				}
			}
		}

		private void menuDeselectFiles_Click(object sender, System.EventArgs e)
		{
			if (listView.SelectedIndices.Count > 0)
			{
				foreach (int index in listView.SelectedIndices)
				{
					listView.Items[index].Checked = false;
				}
			}
		}

        //SWAP SELECTED COLUMNS	
        private void menuSwapArtistTitle_Click(object sender, System.EventArgs e)
		{
			// Sub-item 1 holds the artist, 2 the title and 3 the album, which is the layout
			// SwapColumns assumes.
			SwapColumns(1, 2);
		}

		private void menuSwapArtistAlbum_Click(object sender, System.EventArgs e)
		{
			SwapColumns(1, 3);
		}

		private void menuSwapTitleAlbum_Click(object sender, System.EventArgs e)
		{
			SwapColumns(2, 3);
		}

        /// <summary>
        /// Swaps the texts of two sub-items on every selected item and copies the swapped values
        /// into that item's ID3Info. col1 must be 1 or 2 and col2 must be 2 or 3, which are the
        /// only pairs the three callers pass.
        /// </summary>
        private void SwapColumns(int col1, int col2)
        {
            if (listView.SelectedItems.Count > 0)
            {
                string copy1;
                string copy2;
                ID3Info tInfo;

                foreach (int index in listView.SelectedIndices)
                {
                    // Both texts are read before either one is written, so neither value is lost
                    // during the swap.
                    copy1 = listView.Items[index].SubItems[col1].Text;
                    copy2 = listView.Items[index].SubItems[col2].Text;

                    listView.Items[index].SubItems[col2].Text = copy1;
                    listView.Items[index].SubItems[col1].Text = copy2;

                    // The object is written back to Tag further down, so the change is kept even
                    // if ID3Info is a value type.
                    tInfo = (ID3Info)listView.Items[index].Tag;
                    // Sets the item to the same state that menuLockID3Info produces: Update false
                    // and icon 0.
                    tInfo.Update = false;

                    // Only these four cases are needed for the three column pairs. For example,
                    // SwapColumns(1, 3) gives Artist the old album text (copy2) and Album the old
                    // artist text (copy1).
                    if (col1 == 1) { tInfo.Artist = copy2; }
                    if (col1 == 2) { tInfo.Title = copy2; }
                    if (col2 == 2) { tInfo.Title = copy1; }
                    if (col2 == 3) { tInfo.Album = copy1; }

                    listView.Items[index].Tag = tInfo;
                    listView.Items[index].ImageIndex = 0;
                    // The swapped item is checked, so it is included when tags are written.
                    listView.Items[index].Checked = true;
                }

                // Rebuilds the preview once, after all selected items have been changed.
                IterateThroughCheckedMP3s();
            }
        }

        //Lock or unlock the tag information of the selected MP3s
        private void menuLockID3Info_Click(object sender, System.EventArgs e)
        {
            // Locking always pairs Update=false with icon 0, and unlocking pairs Update=true with
            // icon 1, so the icon shows each item's flag.
            if (listView.SelectedItems.Count > 0)
            {
                ID3Info tInfo;

                foreach (int index in listView.SelectedIndices)
                {
                    tInfo = (ID3Info)listView.Items[index].Tag;
                    tInfo.Update = false;
                    listView.Items[index].Tag = tInfo;
                    listView.Items[index].ImageIndex = 0;
                }

                IterateThroughCheckedMP3s();
            }
        }

        private void menuUnlockID3Info_Click(object sender, System.EventArgs e)
        {
            if (listView.SelectedItems.Count > 0)
            {
                ID3Info tInfo;

                foreach (int index in listView.SelectedIndices)
                {
                    tInfo = (ID3Info)listView.Items[index].Tag;
                    tInfo.Update = true;
                    listView.Items[index].Tag = tInfo;
                    listView.Items[index].ImageIndex = 1;
                }

                IterateThroughCheckedMP3s();
            }
        }

        private void menuToolsOpenPR_Click(object sender, System.EventArgs e)
        {
            // Set before Close so the code that handles closing can tell this exit apart from File
            // > Exit.
            returnToPowerRenamer = true;
            this.Close();
        }

        private void menuFileExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

		private void menuEditID3Tag_Click(object sender, System.EventArgs e)
        {
            OpenID3TagEditor();
		}

        /// <summary>
        /// The handlers called with null arguments must not read sender or e.
        /// </summary>
        private void menuLaunchFileWithShell_Click(object sender, System.EventArgs e)
		{
			listView_ItemActivate(null, null);
		}

        private void menuPlayWithViewer_Click(object sender, System.EventArgs e)
        {
            ToggleMultimediaPreview(null, null);
        }

		private void menuToolsEditID3_Click(object sender, System.EventArgs e)
        {
            OpenID3TagEditor();
		}

        private void menuToolsViewer_Click(object sender, System.EventArgs e)
		{
            ToggleMultimediaPreview(null, null);
		}

        private void menuToolsReset_Click(object sender, System.EventArgs e)
        {
            buttonResetOptions_Click(null, null);
        }

		private void menuToolsRenameTags_Click(object sender, System.EventArgs e)
		{
			RenameID3Tags();
		}

		private void menuHelpContents_Click(object sender, System.EventArgs e)
		{
			// Opens the given topic page inside the compiled help file PowerRenamer.chm.
			Help.ShowHelp(this, "PowerRenamer.chm", "Introduction.htm");
		}

		private void menuHelpVisitWebsite_Click(object sender, System.EventArgs e)
		{
            // Keeps the executable's path up to and including the last backslash, so a path like
            // C:\Tools\App.exe becomes C:\Tools\ and the .url file name can be appended directly.
            string locationPowerRenamer = Application.ExecutablePath.Substring(0, (Application.ExecutablePath.LastIndexOf("\\") + 1));
            try
            {
                // Starting a .url file hands it to the shell's file association; any failure, such
                // as a missing file, falls into the catch below.
                System.Diagnostics.Process.Start(locationPowerRenamer + "PowerRenamer.url");
            }
            catch
            {
                MessageBox.Show(this, "There was a problem opening: " + locationPowerRenamer + "PowerRenamer.url\nTry reinstalling PowerRenamer to fix the problem", "A Problem Occurred", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void menuHelpOnlineSupport_Click(object sender, System.EventArgs e)
        {
            string locationPowerRenamer = Application.ExecutablePath.Substring(0, (Application.ExecutablePath.LastIndexOf("\\") + 1));
            try
            {
                System.Diagnostics.Process.Start(locationPowerRenamer + "PowerRenamerSupport.url");
            }
            catch
            {
                MessageBox.Show(this, "There was a problem opening: " + locationPowerRenamer + "PowerRenamerSupport.url\nTry reinstalling PowerRenamer to fix the problem", "A Problem Occurred", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void menuHelpAbout_Click(object sender, System.EventArgs e)
		{
			AboutForm about = new AboutForm();
			// ShowDialog blocks until the About window closes. A form shown modally is not
			// disposed when it closes, so it is disposed explicitly here.
			about.ShowDialog();
			about.Dispose();
		}
		#endregion

		#region Option Changed handler methods
        //FILL AND OVERWRITE TEXT FIELDS
        private void fillText_CheckedChanged(object sender, System.EventArgs e)
        {
            // A fill value replaces the whole field, so while fill is checked for a field, that
            // field's replace, remove and case options are cleared and disabled. Unchecking fill
            // enables them again but leaves them unchecked.
            if (checkBoxFillArtistName.Checked == true)
            {
                textBoxFillArtistName.Enabled = true;
                checkBoxReplaceArtist.Checked = false;
                checkBoxReplaceArtist.Enabled = false;
                checkBoxRemoveFromArtist.Checked = false;
                checkBoxRemoveFromArtist.Enabled = false;
                checkBoxArtistCase.Checked = false;
                checkBoxArtistCase.Enabled = false;
            }
            else
            {
                textBoxFillArtistName.Enabled = false;
                checkBoxReplaceArtist.Enabled = true;
                checkBoxRemoveFromArtist.Enabled = true;
                checkBoxArtistCase.Enabled = true;
            }

            if (checkBoxFillTitle.Checked == true)
            {
                textBoxFillTitle.Enabled = true;
                checkBoxReplaceTitle.Checked = false;
                checkBoxReplaceTitle.Enabled = false;
                checkBoxRemoveFromTitle.Checked = false;
                checkBoxRemoveFromTitle.Enabled = false;
                checkBoxTitleCase.Checked = false;
                checkBoxTitleCase.Enabled = false;
            }
            else
            {
                textBoxFillTitle.Enabled = false;
                checkBoxReplaceTitle.Enabled = true;
                checkBoxRemoveFromTitle.Enabled = true;
                checkBoxTitleCase.Enabled = true;
            }

            if (checkBoxFillAlbum.Checked == true)
            {
                textBoxFillAlbum.Enabled = true;
                checkBoxReplaceAlbum.Checked = false;
                checkBoxReplaceAlbum.Enabled = false;
                checkBoxRemoveFromAlbum.Checked = false;
                checkBoxRemoveFromAlbum.Enabled = false;
                checkBoxAlbumCase.Checked = false;
                checkBoxAlbumCase.Enabled = false;
            }
            else
            {
                textBoxFillAlbum.Enabled = false;
                checkBoxReplaceAlbum.Enabled = true;
                checkBoxRemoveFromAlbum.Enabled = true;
                checkBoxAlbumCase.Enabled = true;
            }

            if (checkBoxFillComments.Checked == true)
            {
                textBoxFillComments.Enabled = true;
                checkBoxReplaceComment.Checked = false;
                checkBoxReplaceComment.Enabled = false;
                checkBoxRemoveFromComment.Checked = false;
                checkBoxRemoveFromComment.Enabled = false;
                checkBoxCommentCase.Checked = false;
                checkBoxCommentCase.Enabled = false;
            }
            else
            {
                textBoxFillComments.Enabled = false;
                checkBoxReplaceComment.Enabled = true;
                checkBoxRemoveFromComment.Enabled = true;
                checkBoxCommentCase.Enabled = true;
            }

            // Year and genre have no dependent options, so only their input controls follow their
            // checkboxes.
            textBoxFillYear.Enabled = checkBoxFillYear.Checked;
            comboBoxFillGenre.Enabled = checkBoxFillGenre.Checked;

            // Icon 1 on the tab shows that at least one fill option is active; icon 0 shows that
            // none is.
            if (checkBoxFillArtistName.Checked == true || checkBoxFillTitle.Checked == true || checkBoxFillAlbum.Checked == true || checkBoxFillYear.Checked == true || checkBoxFillGenre.Checked == true || checkBoxFillComments.Checked == true)
            {
                tabPageFillText.ImageIndex = 1;
            }
            else
            {
                tabPageFillText.ImageIndex = 0;
            }

            StartPreviewTimer(null, null);
        }

        //REPLACE TEXT FIELDS
        private void checkBoxReplaceArtist_CheckedChanged(object sender, System.EventArgs e)
        {
            // The search text, replacement text and first-only option are enabled only while
            // replace is checked for the field.
            textBoxReplaceArtistThis.Enabled = checkBoxReplaceArtist.Checked;
            textBoxReplaceArtistWith.Enabled = checkBoxReplaceArtist.Checked;
            checkBoxReplaceArtistFirstOnly.Enabled = checkBoxReplaceArtist.Checked;
            SetReplaceTabImage();
        }

        private void checkBoxReplaceTitle_CheckedChanged(object sender, System.EventArgs e)
        {
            textBoxReplaceTitleThis.Enabled = checkBoxReplaceTitle.Checked;
            textBoxReplaceTitleWith.Enabled = checkBoxReplaceTitle.Checked;
            checkBoxReplaceTitleFirstOnly.Enabled = checkBoxReplaceTitle.Checked;
            SetReplaceTabImage();
        }

        private void checkBoxReplaceAlbum_CheckedChanged(object sender, System.EventArgs e)
        {
            textBoxReplaceAlbumThis.Enabled = checkBoxReplaceAlbum.Checked;
            textBoxReplaceAlbumWith.Enabled = checkBoxReplaceAlbum.Checked;
            checkBoxReplaceAlbumFirstOnly.Enabled = checkBoxReplaceAlbum.Checked;
            SetReplaceTabImage();
        }

        private void checkBoxReplaceComment_CheckedChanged(object sender, System.EventArgs e)
        {
            textBoxReplaceCommentThis.Enabled = checkBoxReplaceComment.Checked;
            textBoxReplaceCommentWith.Enabled = checkBoxReplaceComment.Checked;
            checkBoxReplaceCommentFirstOnly.Enabled = checkBoxReplaceComment.Checked;
            SetReplaceTabImage();
        }

        private void SetReplaceTabImage()
        {
            // SetReplaceTabImage, SetRemoveTabImage and SetCaseTabImage follow the same pattern:
            // icon 1 if any checkbox in the group is checked, then a restart of the preview delay.
            if (checkBoxReplaceAlbum.Checked == true || checkBoxReplaceArtist.Checked == true || checkBoxReplaceComment.Checked == true || checkBoxReplaceTitle.Checked == true)
            {
                tabPageReplaceText.ImageIndex = 1;
            }
            else
            {
                tabPageReplaceText.ImageIndex = 0;
            }
            StartPreviewTimer(null, null);
        }

        //REMOVE TEXT FIELDS
        private void checkBoxRemoveFromArtist_CheckedChanged(object sender, System.EventArgs e)
        {
            // Each field has two removal texts, each with its own first-only option.
            textBoxRemoveArtist1.Enabled = checkBoxRemoveFromArtist.Checked;
            textBoxRemoveArtist2.Enabled = checkBoxRemoveFromArtist.Checked;
            checkBoxRemoveArtist1FirstOnly.Enabled = checkBoxRemoveFromArtist.Checked;
            checkBoxRemoveArtist2FirstOnly.Enabled = checkBoxRemoveFromArtist.Checked;
            SetRemoveTabImage();
        }

        private void checkBoxRemoveFromTitle_CheckedChanged(object sender, System.EventArgs e)
        {
            textBoxRemoveTitle1.Enabled = checkBoxRemoveFromTitle.Checked;
            textBoxRemoveTitle2.Enabled = checkBoxRemoveFromTitle.Checked;
            checkBoxRemoveTitle1FirstOnly.Enabled = checkBoxRemoveFromTitle.Checked;
            checkBoxRemoveTitle2FirstOnly.Enabled = checkBoxRemoveFromTitle.Checked;
            SetRemoveTabImage();
        }

        private void checkBoxRemoveFromAlbum_CheckedChanged(object sender, System.EventArgs e)
        {
            textBoxRemoveAlbum1.Enabled = checkBoxRemoveFromAlbum.Checked;
            textBoxRemoveAlbum2.Enabled = checkBoxRemoveFromAlbum.Checked;
            checkBoxRemoveAlbum1FirstOnly.Enabled = checkBoxRemoveFromAlbum.Checked;
            checkBoxRemoveAlbum2FirstOnly.Enabled = checkBoxRemoveFromAlbum.Checked;
            SetRemoveTabImage();
        }

        private void checkBoxRemoveFromComment_CheckedChanged(object sender, System.EventArgs e)
        {
            textBoxRemoveComment1.Enabled = checkBoxRemoveFromComment.Checked;
            textBoxRemoveComment2.Enabled = checkBoxRemoveFromComment.Checked;
            checkBoxRemoveComment1FirstOnly.Enabled = checkBoxRemoveFromComment.Checked;
            checkBoxRemoveComment2FirstOnly.Enabled = checkBoxRemoveFromComment.Checked;
            SetRemoveTabImage();
        }

        private void SetRemoveTabImage()
        {
            if (checkBoxRemoveFromArtist.Checked == true || checkBoxRemoveFromTitle.Checked == true || checkBoxRemoveFromAlbum.Checked == true || checkBoxRemoveFromComment.Checked == true)
            {
                tabPageRemoveText.ImageIndex = 1;
            }
            else
            {
                tabPageRemoveText.ImageIndex = 0;
            }
            StartPreviewTimer(null, null);
        }

        //FIELD CAPITALIZATION
        private void checkBoxArtistCase_CheckedChanged(object sender, System.EventArgs e)
        {
            groupBoxArtistCase.Enabled = checkBoxArtistCase.Checked;
            SetCaseTabImage();
        }

        private void checkBoxTitleCase_CheckedChanged(object sender, System.EventArgs e)
        {
            groupBoxTitleCase.Enabled = checkBoxTitleCase.Checked;
            SetCaseTabImage();
        }

        private void checkBoxAlbumCase_CheckedChanged(object sender, System.EventArgs e)
        {
            groupBoxAlbumCase.Enabled = checkBoxAlbumCase.Checked;
            SetCaseTabImage();
        }

        private void checkBoxCommentCase_CheckedChanged(object sender, System.EventArgs e)
        {
            groupBoxCommentsCase.Enabled = checkBoxCommentCase.Checked;
            SetCaseTabImage();
        }

        private void SetCaseTabImage()
        {
            if (checkBoxArtistCase.Checked == true || checkBoxTitleCase.Checked == true || checkBoxAlbumCase.Checked == true || checkBoxCommentCase.Checked == true)
            {
                tabPageCaseOptions.ImageIndex = 1;
            }
            else
            {
                tabPageCaseOptions.ImageIndex = 0;
            }
            StartPreviewTimer(null, null);
        }

        //FIND TRACK NUMBERS
        private void radioButtonParseTrackNumbers_CheckedChanged(object sender, System.EventArgs e)
        {
            // These handlers do not read Checked; each one applies the state for its own choice.
            // The numbering options are enabled only for sequential numbering, and the tab icon is
            // 0 only for parsing.
            tabPageNumbers.ImageIndex = 0;
            this.groupBoxNumberingOptions.Enabled = false;
            StartPreviewTimer(null, null);
        }

        private void radioButtonFindTrackNumbers_CheckedChanged(object sender, System.EventArgs e)
        {
            tabPageNumbers.ImageIndex = 1;
            this.groupBoxNumberingOptions.Enabled = false;
            StartPreviewTimer(null, null);
        }

        private void radioButtonSequentialTrackNumbers_CheckedChanged(object sender, System.EventArgs e)
        {
            tabPageNumbers.ImageIndex = 1;
            this.groupBoxNumberingOptions.Enabled = true;
            StartPreviewTimer(null, null);
        }
		#endregion

		#region Additional UI features
		private void tipsTimer_Tick(object sender, System.EventArgs e)
		{
			// The timer is stopped before the dialog opens, so the tips dialog appears once for
			// each time the timer is enabled.
			tipsTimer.Enabled = false;
			TipOfTheDayForm tips = new TipOfTheDayForm();
			tips.checkBoxShowTips.Checked = this.showTips;
			tips.ShowDialog();
            // The dialog is modal, so the checkbox is read only after the user closes it, and its
            // value is stored in showTips.
            this.showTips = tips.checkBoxShowTips.Checked;
		}

		private void menuTipOfTheDay_Click(object sender, System.EventArgs e)
		{
			// Does not show the dialog directly; tipsTimer_Tick shows it on the timer's next tick.
			tipsTimer.Enabled = true;
		}

		//Delays update of preview
		private void StartPreviewTimer(object sender, System.EventArgs e)
		{
			// Turning a Windows Forms timer off and on restarts its interval. Each change made
			// within the interval therefore postpones the refresh, and a burst of edits leads to a
			// single rebuild.
			timerDelayUpdate.Enabled = false;
			timerDelayUpdate.Enabled = true;
		}
		
		/// <summary>
		/// Stops the timer before refreshing so the preview is rebuilt once and not again on every
		/// interval.
		/// </summary>
		private void timerDelayUpdate_Tick(object sender, System.EventArgs e)
		{
			timerDelayUpdate.Enabled = false;
			IterateThroughCheckedMP3s();
		}
		#endregion

		#region Rename Functions

		//Replace text in originalName with new while supporting Regular Expressions
		private string ReplaceText(string originalName, string replaceText, string withText, bool firstOnly)
		{
			// Turns the user's search text into a regular expression. In this wildcard-like
			// syntax, * matches one or more characters, ? matches one character, and . + ( ) [ ] {
			// } match themselves.
			string rName = "";
			string srReplaceText = replaceText;
			
			// The order matters: . and + are escaped before * and ? are replaced, because those
			// replacements insert a dot and a plus that must not be escaped. For example,
			// track*.mp3 becomes track.+\.mp3.
			srReplaceText = srReplaceText.Replace(".", "\\.");
			srReplaceText = srReplaceText.Replace("+", "\\+");
			srReplaceText = srReplaceText.Replace("*", ".+");
			srReplaceText = srReplaceText.Replace("?", ".");
			srReplaceText = srReplaceText.Replace("(", "\\(");
			srReplaceText = srReplaceText.Replace(")", "\\)");
			srReplaceText = srReplaceText.Replace("[", "\\[");
			srReplaceText = srReplaceText.Replace("]", "\\]");
			srReplaceText = srReplaceText.Replace("{", "\\{");
			// Other regex characters, such as ^ $ | and the backslash, are not escaped and keep
			// their regular-expression meaning.
			srReplaceText = srReplaceText.Replace("}", "\\}");

			// The parentheses make the whole match capture group 1, so withText can refer to it as
			// $1.
			srReplaceText = "(" + srReplaceText + ")"; 

			try 
			{
				//Load regular expression object
				Regex rxReplaceText = new Regex(srReplaceText, RegexOptions.IgnoreCase);

				//Peform the action
				if (firstOnly == true)
				{
					// A count of 1 replaces only the leftmost match. Matching ignores case, so the
					// search text Live also matches LIVE.
					rName = rxReplaceText.Replace(originalName, withText, 1);
				}
				else
				{
					rName = rxReplaceText.Replace(originalName, withText);
				}
			}
			catch
			{
				//Syntax error
				rName = originalName;
			}

			// An invalid pattern makes the Regex constructor throw, and the catch above then
			// returns the original text unchanged. An empty search text becomes (), which matches
			// between every pair of characters, so ab with x gives xaxbx.
			return rName;
		}
		#endregion

		#region Miscellaneous Button Handlers

		/// <summary>
		/// Sets every option back to its default state, then refreshes the file list through
		/// treeView_AfterSelect.
		/// </summary>
		private void buttonResetOptions_Click(object sender, System.EventArgs e)
		{
			// RecurseControls does not affect radio buttons or combo boxes, so the radio buttons
			// and the genre combo box are set explicitly afterward.
			RecurseControls(this);
            radioButtonParseTrackNumbers.Checked = true;
			radioButtonArtistCapAll.Checked = true;
			radioButtonAlbumCapAll.Checked = true;
            radioButtonCommentCapAll.Checked = true;
			radioButtonTitleCapAll.Checked = true;
            textBoxSeparators.Text = "-";
            // Runs after textBoxSeparators is set back to "-" and RecurseControls has cleared the
            // other text boxes.
            PopulateParsingOrder();
            comboBoxFillGenre.Text = "";
			treeView_AfterSelect(null, null);
		}

		/// <summary>
		/// Walks the whole control tree below c depth-first. It empties text boxes, unchecks
		/// checkboxes and sets each NumericUpDown to 1, which requires 1 to lie between that
		/// control's Minimum and Maximum.
		/// </summary>
		private void RecurseControls(Control c)
		{
			for (int i=0; i<c.Controls.Count; i++)
			{
				if (c.Controls[i] is TextBox)
				{
					c.Controls[i].Text = "";
				}
				
				if (c.Controls[i] is CheckBox)
				{
					CheckBox tempCheckBox = (CheckBox)c.Controls[i];
					tempCheckBox.Checked = false;
				}

                if (c.Controls[i] is NumericUpDown)
				{
					NumericUpDown tempNumericUpDown = (NumericUpDown)c.Controls[i];
					tempNumericUpDown.Value = 1;
				}

				if (c.Controls[i].Controls.Count > 0)
				{
					// Recursion reaches controls nested inside tab pages, group boxes and other
					// containers.
					RecurseControls(c.Controls[i]);
				}
			}
        }
		#endregion

		#region File Renaming Functions
		//Rename the checked MP3s according to the chose settings
		private void RenameID3Tags()
		{
			//Count files to rename
			int selectedItemsCount = listView.CheckedIndices.Count;
			
			// When no files are checked, the method returns before any confirmation dialog is
			// shown.
			if (selectedItemsCount == 0)
				return;

			//Confirm rename
			System.Windows.Forms.DialogResult confirmEditTags = MessageBox.Show("You are about to edit or insert the ID3 tags in " + selectedItemsCount + " files\nThe changes to be made cannot be un-done at a later time.\n\nAre you sure you wish to edit the ID3 tags in the selected files?", "Please Confirm Changes", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			
			// Only an explicit No cancels; Yes continues to the write loop.
			if (confirmEditTags == DialogResult.No)
				return;

			//End preview
            CloseMultimediaPreview();

			//Set up for rename
			int successFileCount = 0;
			// Counts and error texts are gathered across the loop, so the user sees one summary at
			// the end and not one dialog per file.
			int errorFileCount = 0;
			string errorMessage = "";
			// One MP3 instance writes the tags for every checked file.
			MP3 updateMP3 = new MP3();
			// The file list comes from the folder selected in the tree, so sub-item 0 (the file
			// name) is appended to that folder path.
			string folderPath = treeView.GetSelectedNodePath() + "\\";
			
			//Get and write data to each file
			foreach (ListViewItem selItem in listView.CheckedItems)
			{
				//Get track number
				int trackNumber = 0;
				try 
				{
					// Sub-item 5 holds the track number. Text such as 07 gives 7, while empty or
					// non-numeric text makes Parse throw and the value falls back to 0.
					trackNumber = Int32.Parse(selItem.SubItems[5].Text);
				}
				catch
				{
					trackNumber = 0;
				}

				//Change tags
				string status;
				
				//Try to change tags
				try 
				{
					// The sub-items are passed in the order 2,1,3,4,7,6, which does not follow
					// column order. This call determines which column goes into which tag field.
					status = updateMP3.WriteID3V1Tag(folderPath + selItem.SubItems[0].Text, 
                        selItem.SubItems[2].Text,
                        selItem.SubItems[1].Text,
                        selItem.SubItems[3].Text,
                        selItem.SubItems[4].Text,
                        selItem.SubItems[7].Text,
                        selItem.SubItems[6].Text, 
						trackNumber);
				}
					
				//This will catch "out of range" errors and other sytax errors
				catch
				{
					// Any exception thrown by the write is turned into a status string, so one bad
					// file does not stop the rest of the loop.
					status = "A problem occurred translating the data for tag insertion";
				}
					
				//Operation was successful
				if (status == "OK")
				{
					// Only the exact string OK counts as success; any other status is appended to
					// the report as its own line.
					successFileCount = successFileCount + 1;
				}
				else
				{
					errorFileCount = errorFileCount + 1;
					errorMessage = errorMessage + "\n" + status;
				}
			}
			
			// For example, with 5 files checked and 1 failing, the summary reads 4 MP3s were
			// updated, followed by 1 MP3s could not be updated and the error line.
			string resultsMessage = successFileCount + " MP3s were updated";
			if (errorFileCount > 0)
			{
				resultsMessage = resultsMessage + "\n" + errorFileCount + " MP3s could not be updated, the errors reported were:\n" + errorMessage;
			}
			
			//Reset UI
			buttonResetOptions_Click(null, null);

			//Inform user of conclusion
			System.Windows.Forms.MessageBox.Show(resultsMessage, "Operation Complete");
		}
		#endregion

        #region Lock Fields Handlers
        /// <summary>
        /// Sets the lock tab's icon when any lock checkbox is checked. It enables timerDelayUpdate
        /// directly, so unlike StartPreviewTimer it does not restart a countdown that is already
        /// running.
        /// </summary>
        private void KeepFieldsCheckedChanged(object sender, System.EventArgs e)
        {
            if (this.checkBoxLockAlbum.Checked || this.checkBoxLockArtist.Checked || this.checkBoxLockComments.Checked || 
                this.checkBoxLockGenre.Checked || this.checkBoxLockTitle.Checked || this.checkBoxLockYear.Checked || 
                this.checkBoxLockTrackNumbers.Checked)
            {
                this.tabLockFields.ImageIndex = 1;
            }
            else
            {
                this.tabLockFields.ImageIndex = 0;
            }
            this.timerDelayUpdate.Enabled = true;
        }
        #endregion
	}
}
