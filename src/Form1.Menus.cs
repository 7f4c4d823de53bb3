/*
 * Handlers behind the main form's file list, menus, toolbar and timers. Selecting a file enables
 * the tag-editing and preview commands based on its extension and, while the viewer window is
 * open, sends the file to it. The viewer, preview and tagger handlers share the ivf and
 * imageViewerOpen fields and find out whether the viewer is open by scanning OwnedForms for ivf.
 * The key-press handlers block characters that are not allowed in file names and re-run the rename
 * preview. The reorder, lock and unlock handlers edit the list items and their ManualData tags
 * directly.
 */
using System;
using System.Windows.Forms;
using PowerRenamer.UI;
using System.Management;
	
namespace PowerRenamer
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Also called with null arguments after the viewer opens, so that the current selection is
		/// shown in it. Only the first selected item is used.
		/// </summary>
		private void files_SelectedIndexChanged(object sender, System.EventArgs e) {
		
			if ( files.SelectedItems.Count > 0) {
			
				//detect how the listview is structured
				if ( files.SelectedItems[0].SubItems.Count < 4 )
					return;

				// The file name comes from column 1, and the folder comes from the tree's selected
				// path plus a trailing backslash.
				String fileName = files.SelectedItems[0].SubItems[1].Text;
				String directory = treeView.GetSelectedNodePath() + "\\";
			
				// The extension is the text after the last dot, lower-cased: "Song.MP3" gives
				// "mp3". A name with no dot gives the whole name, which matches none of the checks
				// below.
				String [] extTmp = fileName.Split(new char[] {'.'});
				String ext = extTmp[extTmp.Length-1].ToLower(System.Globalization.CultureInfo.InvariantCulture);

				if ( !ext.Equals("mp3") && !ext.Equals("mp2") ) {
					menuEditID3.Enabled = false;
					toolBarEditTag.Enabled = false;
					menuEditTag.Enabled = false;
				} else {
					menuEditID3.Enabled = true;
					toolBarEditTag.Enabled = true;
					menuEditTag.Enabled = true;
				}
			
				// The lookup searches for the extension between two dots, such as ".jpg.".
				// Audio/video and image files both enable Preview.
				if ( MediaFileTypes.extAV.IndexOf("."+ext+".") > -1 ) {
					menuPreviewFile.Enabled = true;
				} else if ( MediaFileTypes.extImage.IndexOf("."+ext+".") > -1 ){
					menuPreviewFile.Enabled = true;
				} else {
					menuPreviewFile.Enabled = false;
				}


				// ivf keeps pointing at the last viewer even after it closes, so whether that
				// instance is still in OwnedForms decides if it is open.
				imageViewerOpen = false;
				foreach ( Form f in this.OwnedForms ) {
					if ( f == ivf ) {
						imageViewerOpen = true;
					}
				}

				if ( imageViewerOpen && MediaFileTypes.extAV.IndexOf("."+ext+".") > -1 ) {
					ivf.DisplayMedia( directory + fileName, 2 ); //media
				}
			
				else if ( imageViewerOpen && MediaFileTypes.extImage.IndexOf("."+ext+".") > -1 ) {
					// The wait cursor is shown only while an image loads; media is passed in mode
					// 2 with no cursor change.
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					ivf.DisplayMedia( directory + fileName, 1 ); //image
					this.Cursor = System.Windows.Forms.Cursors.Default;
				}

			}

		}

		/// <summary>
		/// Toggles the viewer. Opening it creates a new instance sized by xRes and yRes and sets
		/// Owner so the OwnedForms scan can find it. It then replays the selection handler so the
		/// current file appears right away.
		/// </summary>
		private void menuMultimediaPreview_Click(object sender, System.EventArgs e) {
			imageViewerOpen = false;
			foreach ( Form f in this.OwnedForms ) {
				if ( f == ivf ) {
					imageViewerOpen = true;
				}
			}
			if ( imageViewerOpen ) {
				imageViewerOpen = false;
				ivf.Close();
			} else {
				ivf = new ImageViewerForm(xRes, yRes);
				imageViewerOpen = true;
				ivf.Owner = this;
				ivf.Show();
				files_SelectedIndexChanged(null, null);
			}
		}

		/// <summary>
		/// The options dialog is seeded from the current settings. The move and copy choices are
		/// set as a pair from moveFiles.
		/// </summary>
		private void menuAdvancedOptions_Click(object sender, System.EventArgs e) {

			AdvancedOptionsForm aof = new AdvancedOptionsForm();
			aof.targetFolderTextBox.Text = targetFolder;
			aof.hideSystemFolders.Checked = protectedMode;

			if ( moveFiles ) {
				aof.moveToTargetFolder.Checked = true;
				aof.copyToTargetFolder.Checked = false;
			} else {
				aof.moveToTargetFolder.Checked = false;
				aof.copyToTargetFolder.Checked = true;
			}

			DialogResult result = DialogResult.None;
			result = aof.ShowDialog(this);

			// The hidden-folders setting is applied whatever button closed the dialog, and it is
			// passed on to shell. The target folder and move/copy choice change only on OK.
			protectedMode = aof.hideSystemFolders.Checked;
			shell.protectedMode = protectedMode;

			if ( result == DialogResult.OK ) {
				targetFolder = aof.targetFolderTextBox.Text;
				if ( aof.moveToTargetFolder.Checked ) {
					moveFiles = true;
				} else {
					moveFiles = false;
				}
			}

		}

		/// <summary>
		/// Blocks the nine characters &lt;&gt;?/:"\|* by marking the key handled. Any other key
		/// re-runs the rename preview.
		/// </summary>
		private void TextBoxKeyPress( object sender, KeyPressEventArgs e ) {
			if ( e.KeyChar == '<' ||
				 e.KeyChar == '>' ||
				 e.KeyChar == '?' ||
				 e.KeyChar == '/' ||				
				 e.KeyChar == ':' ||				
				 e.KeyChar == '"' ||				
				 e.KeyChar == '\\' ||			 
				 e.KeyChar == '|' ||			 
				 e.KeyChar == '*' ) {
				e.Handled = true;
			} else {
				PreviewFileNames(null, null);
			}			
		}

		/// <summary>
		/// Same as TextBoxKeyPress, but lets ? and * through so wildcard patterns can be typed.
		/// </summary>
		private void TextBoxKeyPressAllowWildcards( object sender, KeyPressEventArgs e ) {
			if ( e.KeyChar == '<' ||
				e.KeyChar == '>' ||
				e.KeyChar == '/' ||				
				e.KeyChar == ':' ||				
				e.KeyChar == '"' ||				
				e.KeyChar == '\\' ||			 
				e.KeyChar == '|' ) {
				e.Handled = true;
			} else {
				PreviewFileNames(null, null);
			}			
		}


		/// <summary>
		/// Blocks the same nine characters as TextBoxKeyPress but does not re-run the preview.
		/// </summary>
		private void MP3NameFormat_KeyPress( object sender, KeyPressEventArgs e ) {
			if ( e.KeyChar == '<' ||
				e.KeyChar == '>' ||
				e.KeyChar == '?' ||
				e.KeyChar == '/' ||				
				e.KeyChar == ':' ||				
				e.KeyChar == '"' ||				
				e.KeyChar == '\\' ||			 
				e.KeyChar == '|' ||			 
				e.KeyChar == '*' ) {
				e.Handled = true;
			} 
		}

 
		/// <summary>
		/// Strips the same nine characters, so "a:b?c" becomes "abc". A null input gives an empty
		/// string.
		/// </summary>
		private String RemoveIllegalChars( String str ) {
			if ( str != null ) {
				String newStr = str;
				newStr = newStr.Replace("<", "");
				newStr = newStr.Replace(">", "");
				newStr = newStr.Replace("?", "");
				newStr = newStr.Replace("/", "");
				newStr = newStr.Replace(":", "");
				newStr = newStr.Replace("\"", "");
				newStr = newStr.Replace("\\", "");
				newStr = newStr.Replace("|", "");
				newStr = newStr.Replace("*", "");
				return newStr;
			}
			return "";
		}

		private void files_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e) {
			// A column click does not refresh here; it only starts the preview delay timer.
			timerPreviewDelay.Enabled = true;
		}

		private void wizardTimer_Tick(object sender, System.EventArgs e) {
			// The timer is switched off first so the wizard is triggered once per start.
			wizardTimer.Enabled = false;
			ShowWizard();
		}

		private void ShowWizard() {
		}

		private void menuWizard_Click(object sender, System.EventArgs e) {
			ShowWizard();
		}

		/// <summary>
		/// Closes any open viewer, then hides the main form while the tagger runs modally from the
		/// selected folder. The main form comes back only if the tagger asks to return to it.
		/// </summary>
		private void ShowTagger() {

			imageViewerOpen = false;
			foreach ( Form f in this.OwnedForms ) {
				if ( f == ivf ) {
					imageViewerOpen = true;
				}
			}
			if ( imageViewerOpen ) {
				ivf.Close();
			}

			this.Visible = false;

			MP3TaggerForm frm = new MP3TaggerForm();
			frm.startupFolder = treeView.GetSelectedNodePath();
			frm.ShowDialog();
			closeWindow = !frm.returnToPowerRenamer;
			if ( closeWindow ) {
				// After a "-tagger" start this runs inside Form1_Load, before Application.Run
				// shows the window; Mono fails to show a window closed there, so the close waits
				// for the message loop.
				this.BeginInvoke(new MethodInvoker(this.Close));
			} else {
				this.Visible = true;
			}
		}

		private void menuEditTag_Click(object sender, System.EventArgs e) {
			menuEditID3_Click(null, null);
		}

		private void menuTagger_Click(object sender, System.EventArgs e) {
			ShowTagger();
		}

		/// <summary>
		/// Unlike the multimedia toggle, this only opens the viewer and leaves an open one as it
		/// is.
		/// </summary>
		private void menuPreviewFile_Click(object sender, System.EventArgs e) {
			imageViewerOpen = false;
			foreach ( Form f in this.OwnedForms ) {
				if ( f == ivf ) {
					imageViewerOpen = true;
				}
			}
			if ( !imageViewerOpen ) {
				ivf = new ImageViewerForm(xRes, yRes);
				imageViewerOpen = true;
				ivf.Owner = this;
				ivf.Show();
				files_SelectedIndexChanged(null, null);
			}
		}

		private void menuLaunchFile_Click(object sender, System.EventArgs e) {
			files_DoubleClick(null, null);	
		}

		private void menuEditID3_Click(object sender, System.EventArgs e) {
			if ( files.SelectedIndices.Count > 0 ) {

				// Uses the first selected item's column 1 name in the tree's current folder.
				String fileName = files.SelectedItems[0].SubItems[1].Text;
				String directory = treeView.GetSelectedNodePath() + "\\";
			
				EditID3TagForm frm = new EditID3TagForm();
				frm.fileName.Text = directory + fileName;
				frm.ShowDialog();
			}
		}

		private void buttonFileOrderUp_Click(object sender, System.EventArgs e) {
			if ( files.SelectedIndices.Count > 0 ) {
				ChangeFileListingOrder(-1);
			}
		}

		private void buttonFileOrderDown_Click(object sender, System.EventArgs e) {
			if ( files.SelectedIndices.Count > 0 ) {
				ChangeFileListingOrder(1);
			}
		}

		/// <summary>
		/// Swaps the first selected item with its neighbour: -1 swaps with the item above, 1 with
		/// the item below. At the top or bottom edge nothing changes. BeginUpdate and EndUpdate
		/// keep the list from redrawing during the swap.
		/// </summary>
		private void ChangeFileListingOrder(int direction) {

			if ( files.SelectedIndices.Count > 0 ) {
				files.BeginUpdate();

				int currentIndex = files.SelectedIndices[0];

				ListViewItem topItem = new ListViewItem();
				ListViewItem bottomItem = new ListViewItem();

				if ( (direction == 1) && (currentIndex < (files.Items.Count-1))) {
					// moving an item DOWN the list...

					// first clone the two items involved in this operation
					topItem = (ListViewItem)files.Items[currentIndex].Clone();
					bottomItem = (ListViewItem)files.Items[currentIndex+1].Clone();

					//then remove the two items
					files.Items[currentIndex].Remove();
					// After the first Remove the next item shifts into currentIndex, so the same
					// index removes both. With A at 2 and B at 3, inserting A and then B at 2
					// gives B,A, and A (now at 3) is selected.
					files.Items[currentIndex].Remove();

					//insert the cloned items, backwards
					files.Items.Insert(currentIndex, topItem);
					files.Items.Insert(currentIndex, bottomItem);
					files.Items[currentIndex+1].Selected = true;

				}

				if ( (direction == -1) && (currentIndex > 0) ) {
					// moving an item UP the list.
					// completely mirrors the above.
					topItem = (ListViewItem)files.Items[currentIndex].Clone();
					bottomItem = (ListViewItem)files.Items[currentIndex-1].Clone();
					files.Items[currentIndex-1].Remove();
					// Mirror case: with A at 2 and B selected at 3, both are removed at 2, then A
					// and B are inserted at 2, giving B,A with B selected at 2.
					files.Items[currentIndex-1].Remove();
					files.Items.Insert(currentIndex-1, bottomItem);
					files.Items.Insert(currentIndex-1, topItem);
					files.Items[currentIndex-1].Selected = true;
					
				}

				// topItem is the clone that was moved, so the list scrolls to it; if nothing
				// moved, it is the unattached placeholder item.
				topItem.EnsureVisible();

				files.EndUpdate();
			}
		}


		private void tipsTimer_Tick(object sender, System.EventArgs e) {
			// One-shot timer: showTips is read back from the checkbox after the dialog closes, so
			// the user's choice is kept.
			tipsTimer.Enabled = false;
			TipOfTheDayForm f = new TipOfTheDayForm();
			f.checkBoxShowTips.Checked = showTips;
			f.ShowDialog();
			showTips = f.checkBoxShowTips.Checked;
		}

		private void menuTipOfTheDay_Click(object sender, System.EventArgs e) {
			// The menu does not open the dialog directly; it starts the timer, and the tick
			// handler opens it.
			tipsTimer.Enabled = true;
		}

		private void menuLockFileName_Click(object sender, System.EventArgs e) {
			if ( files.SelectedIndices.Count > 0 ) {
				foreach ( int idx in files.SelectedIndices ) {
					ManualData md = (ManualData)files.Items[idx].Tag;
					// Saves the name shown in column 0 and the current icon in the tag, so
					// unlocking can restore the icon. Icon 0 then marks the item as locked.
					md.FileName = files.Items[idx].SubItems[0].Text;
					md.Type = "USER"; //USER means the file is NOT subject to the automatic rename algorithm
					md.ImageIndex = files.Items[idx].ImageIndex;
					md.Locked = true;
					files.Items[idx].Tag = md;
					files.Items[idx].ImageIndex = 0;
				}
				PreviewFileNames(null, null);
			}
		}

		private void menuUnlockFileName_Click(object sender, System.EventArgs e) {
			if ( files.SelectedIndices.Count > 0 ) {
				foreach ( int idx in files.SelectedIndices ) {
					ManualData md = (ManualData)files.Items[idx].Tag;
					md.Type = "AUTO"; //AUTO means the file is subject to the automatic rename algorithm
					md.Locked = false;
					files.Items[idx].Tag = md;
					files.Items[idx].ImageIndex = md.ImageIndex;
				}
				PreviewFileNames(null, null);
			}
		}


		private void menuSelectFiles_Click(object sender, System.EventArgs e) {
			if ( files.SelectedIndices.Count > 0 ) {
				foreach ( int idx in files.SelectedIndices ) {
					files.Items[idx].Checked = true;
				}
			}
		}

		private void menuDeselectFiles_Click(object sender, System.EventArgs e) {
			if ( files.SelectedIndices.Count > 0 ) {
				foreach ( int idx in files.SelectedIndices ) {
					files.Items[idx].Checked = false;
				}
			}
		}


		private void menuHelpOnlineSupport_Click(object sender, System.EventArgs e) {
			// The folder is the executable path up to and including its last backslash:
			// C:\Tools\pr.exe gives C:\Tools\.
			String startupPath = Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf("\\")+1);
			try {
				System.Diagnostics.Process.Start(startupPath + "PowerRenamerSupport.url");
			}
			catch
			{
				// Any failure to open the shortcut file is reported here instead of being thrown.
				MessageBox.Show(this, "There was a problem opening: " + startupPath + "PowerRenamerSupport.url\n" +
					"Try reinstalling PowerRenamer to fix the problem", "A Problem Occurred", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void panelHiddenStatus_DoubleClick(object sender, System.EventArgs e) {
			// Double-clicking the hidden status panel shows a diagnostic message with the number
			// of images in imageListSmall.
			String diag = "Files ImageLists contain " + imageListSmall.Images.Count.ToString() + " images each\n";
			MessageBox.Show(diag);
		}
	}
}
