/*
 * Runs the main window: it reads settings from the registry, restores the saved layout on Load,
 * and routes menu, toolbar and option events. Most option handlers end in PreviewFileNames, which
 * restarts timerPreviewDelay. Its tick runs GeneratePreview, which builds each checked row's new
 * name by applying the rules in a fixed order: manual edit or MP3 tag, replace, append/insert,
 * remove, casing, numbering and extension. It then colours the rows, checks for duplicates and
 * decides whether renaming is allowed. suspendPreview lets bulk check changes skip previews, and
 * manualChangesMade keeps previews running for user edits when no option box is ticked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Timers;
using Microsoft.Win32;
using PowerRenamer.UI;
using Shell32;

namespace PowerRenamer
{
	public partial class Form1 : System.Windows.Forms.Form
	{	
		#region Constructor/destructor
		/// <summary>
		/// args[0], when given, is the folder to open at start, or "-tagger" to open the MP3 Tagger.
		/// </summary>
		public Form1(string[] args)
		{
			// Controls must exist before anything below touches them, such as wizardTimer or
			// StartPosition.
			InitializeComponent();
			shell = new Shell();
			// With no argument, startupFolder is an empty string rather than null.
			startupFolder = args.Length > 0 ? args[0] : "";
			// The primary screen's size is kept so the image viewer can be built with it when the
			// toolbar opens it.
			xRes = Screen.PrimaryScreen.Bounds.Width;
			yRes = Screen.PrimaryScreen.Bounds.Height;
			// These are the row colours GeneratePreview uses: a pale highlight for checked rows
			// with no name change, and separate colours for name, attribute/timestamp and
			// extension changes and for errors.
			highlightColor = Color.FromArgb(255, 255, 210);
			nameChangedColor = Color.FromArgb(200, 240, 200);
			attribsChangedColor = Color.FromArgb(210, 225, 255);
			extensionChangedColor = Color.FromArgb(255, 225, 180);
			errorColor = Color.Salmon;
			moveFiles = true;
			// OpenSubKey returns null when the key does not exist, as on a first run; each read
			// below then falls back to true.
			RegistryKey pr = Registry.CurrentUser.OpenSubKey(@"Software\PowerRenamer\");
			showWizardOnStartup = Convert.ToBoolean(pr == null ? true : pr.GetValue("ShowWizardOnStartup", true));
			protectedMode = Convert.ToBoolean(pr == null ? true : pr.GetValue("ProtectSystemFiles", true));
			showTips = Convert.ToBoolean(pr == null ? true : pr.GetValue("ShowTips", true));
			if (showWizardOnStartup) wizardTimer.Enabled = true;
			// The layout is put back once the form has scaled itself to the screen's font.
			if (pr != null && pr.GetValue("Left") != null) StartPosition = FormStartPosition.Manual;
			// RestoreLayout runs on Load, after the constructor, when the controls have their
			// final scaled sizes.
			Load += new EventHandler(RestoreLayout);
		}

		/// <summary>
		/// Reads back the layout Form1_Closing saved; a missing value keeps the designer's.
		/// </summary>
		private void RestoreLayout(object sender, EventArgs e)
		{
			// The key is opened read-only. No "Width" value means no layout was saved, and the
			// designer sizes stay.
			RegistryKey pr = Registry.CurrentUser.OpenSubKey(@"Software\PowerRenamer\");
			// "Width" is the marker for a saved layout; Left, Top and Height are then read with no
			// default, so they are expected to have been saved with it.
			if (pr != null && pr.GetValue("Width") != null)
			{
				// Each value is unboxed straight to int, so it must be stored as a DWORD; the
				// second argument supplies the current width when the value is absent.
				panelLeft.Width = (int)pr.GetValue("LeftPanel", panelLeft.Width);
				panelCenter.Width = (int)pr.GetValue("CenterPanel", panelCenter.Width);
				filesName.Width = (int)pr.GetValue("colName", filesName.Width);
				filesSize.Width = (int)pr.GetValue("colSize", filesSize.Width);
				filesType.Width = (int)pr.GetValue("colType", filesType.Width);
				filesCreated.Width = (int)pr.GetValue("colCreated", filesCreated.Width);
				filesModified.Width = (int)pr.GetValue("colModified", filesModified.Width);
				filesAccessed.Width = (int)pr.GetValue("colAccessed", filesAccessed.Width);
				filesAttribs.Width = (int)pr.GetValue("colAttribs", filesAttribs.Width);
				filesNewName.Width = (int)pr.GetValue("colPreview", filesNewName.Width);
				Bounds = new Rectangle((int)pr.GetValue("Left"), (int)pr.GetValue("Top"), (int)pr.GetValue("Width"), (int)pr.GetValue("Height"));
				// The state is stored as an int, and the default 0 maps to FormWindowState.Normal.
				FormWindowState state = (FormWindowState)(int)pr.GetValue("WindowState", 0);
				// A saved Minimized state is ignored, so the program does not open minimized.
				if (state != FormWindowState.Minimized) WindowState = state;
			}
			// This snapshot is taken after restoring, so it holds the saved bounds, or the
			// designer's when nothing was saved.
			dimensions = new Rectangle(Location, Size);
			windowState = WindowState;
		}

		/// <summary>
		/// Windows Forms and the Shell32 COM object both need a single-threaded apartment.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{		
			Application.Run(new Form1(args));
		}
		#endregion Constructor/destructor

		#region Event handlers

		#region Main Form Handlers

		
		/// <summary>
		/// Only the first selected row is edited; when the edit ends, files_AfterLabelEdit receives
		/// the result.
		/// </summary>
		private void menuManualEdit_Click(object sender, EventArgs e)
		{
			if (files.SelectedIndices.Count > 0)
			{
				files.SelectedItems[0].BeginEdit();
			}
		}

		/// <summary>
		/// Each button is compared by reference with its toolbar field and forwarded to the
		/// matching menu handler. Null arguments are passed because no event is being forwarded.
		/// </summary>
		private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			if (e.Button == toolBarWizard) ShowWizard();
			if (e.Button == toolBarEditTag) menuEditID3_Click(null, null);
			if (e.Button == toolBarMP3Tagger) ShowTagger();
			if (e.Button == toolBarAdvancedOptions) menuAdvancedOptions_Click(null, null);
			if (e.Button == toolBarReset) buttonResetOptions_Click(null, null);
			if (e.Button == toolBarUndo) menuUndo_Click(null, null);
			if (e.Button == toolBarPreview) GeneratePreview(null, null);
			if (e.Button == toolBarTweak) RenameFiles(null, null);
			// The viewer button toggles. The user may already have closed the viewer, so the code
			// checks OwnedForms instead of trusting the ivf field alone.
			if (e.Button == toolBarImageViewer)
			{
				imageViewerOpen = false;
				foreach (Form myForm in this.OwnedForms)
				{
					if (myForm == ivf)
						imageViewerOpen = true;
				}
				if (imageViewerOpen)
				{
					imageViewerOpen = false;
					ivf.Close();
				}
				else
				{
					ivf = new ImageViewerForm(xRes, yRes);
					imageViewerOpen = true;
					ivf.Owner = this;
					ivf.Show();
					// The selection handler runs once with the viewer open, so it acts on the rows
					// already selected.
					this.files_SelectedIndexChanged(null, null);
				}
			}
		}

		private void menuHelpContents_Click(object sender, EventArgs e)
		{
			Help.ShowHelp(this, "PowerRenamer.chm", "Introduction.htm");
		}

		private void menuVisitWebsite_Click(object sender, EventArgs e)
		{
			// root is the executable's folder with its trailing backslash; for example,
			// "C:\Tools\PowerRenamer.exe" gives "C:\Tools\".
			string root = Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf("\\") + 1);
			try
			{
				// The shell opens the .url file through its file association. Any failure, such as
				// a missing file, falls through to the message below.
				System.Diagnostics.Process.Start(root + "PowerRenamer.url");
			}
			catch 
			{
				MessageBox.Show(this, "There was a problem opening: " + root + 
					"PowerRenamer.url\nTry reinstalling PowerRenamer to fix the problem", 
					"A Problem Occurred", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void files_AfterLabelEdit(object sender, LabelEditEventArgs e)
		{
			// e.Label is null when the edit is cancelled; concatenating with "" turns that into an
			// empty string, which the length check then rejects.
			string newName = "" + e.Label;
			int itemNumber = e.Item;
			// Each row's Tag holds its ManualData. SubItems[1] is the original file name and
			// SubItems[0] is the displayed new name.
			ManualData md = (ManualData)files.Items[itemNumber].Tag;
			if (newName.Length > 0 && newName != files.Items[itemNumber].SubItems[1].Text)
			{
				manualChangesMade = true;
				// Type "USER" makes GeneratePreview use this name instead of the rename rules;
				// only the extension and the attribute or timestamp options still apply.
				md.FileName = RemoveIllegalChars(newName);
				// The row's current icon is saved before the row switches to image 0.
				md.ImageIndex = files.Items[itemNumber].ImageIndex;
				md.Locked = true;
				md.Type = "USER";
				// The edited row is checked so the next preview includes it.
				files.Items[itemNumber].Checked = true;
				files.Items[itemNumber].ImageIndex = 0;			
			}
			// A preview is requested even when the edit was rejected, so the row is recomputed
			// from its data.
			PreviewFileNames(null, null);
		}

		private void hidden_CheckedChanged(object sender, EventArgs e)
		{
			// The warning appears only when the attribute is being turned on.
			if (hidden.Checked)
			{
				MessageBox.Show("After setting the Hidden attribute, the selected\n" + 
					"files may no longer be visible on some systems.\n\n" + 
					"To view files with the hidden attribute, select the\n" +
					"'Show hidden folders and files' option in the Windows\n" +
					"Explorer folder options dialogue.", "Attention!", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void menuView_Click(object sender, EventArgs e)
		{			
			// Menu and context-menu items are mirrors of each other, so both sets of check marks
			// are updated together. Switching to LargeIcon first makes the list lay out its small
			// icons afresh.
			if (sender == menuViewSmall || sender == contextViewSmall)
			{
				files.View = View.LargeIcon;
				files.View = View.SmallIcon;
				menuViewSmall.Checked = true;
				menuViewDetails.Checked = false;
				menuViewLarge.Checked = false;
				menuViewList.Checked = false;
				contextViewSmall.Checked = true;
				contextViewDetails.Checked = false;
				contextViewLarge.Checked = false;
				contextViewList.Checked = false;
			}
			if (sender == menuViewLarge || sender == contextViewLarge)
			{
				files.View = View.LargeIcon;
				menuViewSmall.Checked = false;
				menuViewDetails.Checked = false;
				menuViewLarge.Checked = true;
				menuViewList.Checked = false;
				contextViewSmall.Checked = false;
				contextViewDetails.Checked = false;
				contextViewLarge.Checked = true;
				contextViewList.Checked = false;
			}
			if (sender == menuViewList || sender == contextViewList)
			{
				files.View = View.List;
				menuViewSmall.Checked = false;
				menuViewDetails.Checked = false;
				menuViewLarge.Checked = false;
				menuViewList.Checked = true;
				contextViewSmall.Checked = false;
				contextViewDetails.Checked = false;
				contextViewLarge.Checked = false;
				contextViewList.Checked = true;
			}
			if (sender == menuViewDetails || sender == contextViewDetails)
			{
				files.View = View.Details;
				menuViewSmall.Checked = false;
				menuViewDetails.Checked = true;
				menuViewLarge.Checked = false;
				menuViewList.Checked = false;
				contextViewSmall.Checked = false;
				contextViewDetails.Checked = true;
				contextViewLarge.Checked = false;
				contextViewList.Checked = false;
			}
		}

		private void checkBoxAppend_CheckedChanged(object sender, EventArgs e)
		{
			groupBoxAppend.Enabled = checkBoxAppend.Checked;
			// BoolToBit picks the tab icon: image 1 when the option is on and image 0 when it is
			// off.
			tabAppend.ImageIndex = BoolToBit(checkBoxAppend.Checked);
			PreviewFileNames(null, null);
		}

		private void checkBoxRemove_CheckedChanged(object sender, EventArgs e)
		{
			groupBoxRemove1.Enabled = checkBoxRemove.Checked;
			groupBoxRemove2.Enabled = checkBoxRemove.Checked;
			groupBoxRemove3.Enabled = checkBoxRemove.Checked;
			groupBoxRemove4.Enabled = checkBoxRemove.Checked;
			tabRemove.ImageIndex = BoolToBit(checkBoxRemove.Checked);
			PreviewFileNames(null, null);
		}

		private void checkBoxTimestamps_CheckedChanged(object sender, EventArgs e)
		{
			groupBoxTimestamps.Enabled = checkBoxTimestamps.Checked;
			if (!checkBoxTimestamps.Checked)
			{
				changeAccessed.Checked = false;
				changeCreated.Checked = false;
				changeModified.Checked = false;
			}
			tabTimestamps.ImageIndex = BoolToBit(checkBoxTimestamps.Checked);
			PreviewFileNames(null, null);
		}

		private void checkBoxChangeCasing_CheckedChanged(object sender, EventArgs e)
		{
			groupBoxCasing.Enabled = checkBoxChangeCasing.Checked;
			tabCase.ImageIndex = BoolToBit(checkBoxChangeCasing.Checked);
			PreviewFileNames(null, null);
		}

		int BoolToBit(bool input)
		{
			if (input) return 1;
			return 0;
		}

				
		private void autoPreview_CheckedChanged(object sender, EventArgs e)
		{
			// The manual preview controls are disabled while auto preview is on. Turning auto
			// preview on runs a preview at once instead of waiting for the delay timer.
			this.buttonPreview.Enabled = !autoPreview.Checked;
			this.toolBarPreview.Enabled = !autoPreview.Checked;
			this.menuPreviewChanges.Enabled = !autoPreview.Checked;
			if (autoPreview.Checked) GeneratePreview(null, null);
		}

		private void changeExtensionsTo_TextChanged(object sender, EventArgs e)
		{
			// Setting Text here raises this handler again, but the second call already finds the
			// dot and does not recurse further.
			// The caret is put back at the end, so typing goes on after the added dot.
			if (!this.changeExtensionsTo.Text.StartsWith(".")) 
			{
				this.changeExtensionsTo.Text = "." +  this.changeExtensionsTo.Text;
				this.changeExtensionsTo.SelectionStart = this.changeExtensionsTo.Text.Length;
			}
			// Because of the re-entrant Text change, this runs twice for a missing dot;
			// PreviewFileNames only restarts the delay timer each time.
			PreviewFileNames(null, null);
		}

		private void changeAttributes_CheckedChanged(object sender, EventArgs e)
		{
			attributesBox.Enabled = changeAttributes.Checked;
			tabAttributes.ImageIndex = BoolToBit(changeAttributes.Checked);
			PreviewFileNames(null, null);
		}

		private void addNumbers_CheckedChanged(object sender, EventArgs e)
		{
			numbersBox.Enabled = addNumbers.Checked;
			tabNumbers.ImageIndex = BoolToBit(addNumbers.Checked);
			PreviewFileNames(null, null);
		}

		private void changeExtensions_CheckedChanged(object sender, EventArgs e)
		{
			extensionsBox.Enabled = changeExtensions.Checked;
			tabExtensions.ImageIndex = BoolToBit(changeExtensions.Checked);
			PreviewFileNames(null, null);
		}

		private void changeCreated_CheckedChanged(object sender, EventArgs e)
		{
			createdDate.Enabled = changeCreated.Checked;
			createdTime.Enabled = changeCreated.Checked;	
			PreviewFileNames(null, null);
		}
	
		private void menuFileExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void menuAbout_Click(object sender, EventArgs e)
		{
			AboutForm af = new AboutForm();
			af.ShowDialog();
			af.Dispose();
		}
		
		private void changeModified_CheckedChanged(object sender, EventArgs e)
		{
			modifiedDate.Enabled = changeModified.Checked;
			modifiedTime.Enabled = changeModified.Checked;	
			PreviewFileNames(null, null);
		}

		private void changeAccessed_CheckedChanged(object sender, EventArgs e)
		{
			accessedDate.Enabled = changeAccessed.Checked;
			accessedTime.Enabled = changeAccessed.Checked;	
			PreviewFileNames(null, null);
		}
		
		
		private void renameFiles_CheckedChanged(object sender, EventArgs e)
		{
			renameOptions.Enabled = renameFiles.Checked;
			renameOptions2.Enabled = renameFiles.Checked;
			tabReplace.ImageIndex = BoolToBit(renameFiles.Checked);
			PreviewFileNames(null, null);
		}

		private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
		{			
			// The selected tree path gets a trailing backslash so file names can be appended to it
			// directly.
			targetFolder = treeView.GetSelectedNodePath() + "\\";
			this.Cursor = Cursors.WaitCursor;
			shell.ListFiles(files, targetFolder, imageListSmall, imageListLarge, false, fileTypesList, fileTypesList2);			
			this.Cursor = Cursors.Default;
			statusBarFileCount.Text = files.Items.Count + " files in folder";
			// Auto preview is on only for folders with fewer than 500 files: 499 turns it on and
			// 500 turns it off. A change raises autoPreview_CheckedChanged, which previews at once
			// when the box becomes checked.
			if (files.Items.Count < 500) autoPreview.Checked = true;
			else autoPreview.Checked = false;
			// This is the same view round trip as in menuView_Click, so the small icons are
			// rearranged for the new folder.
			if(files.View == View.SmallIcon) 
			{
				files.View = View.List;
				files.View = View.SmallIcon;
			}
		}

		private void files_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// ItemCheck fires before Checked changes, so item.Checked still holds the old value. A
			// row that was unchecked is about to become checked and gets the highlight colour.
			ListViewItem item = files.Items[e.Index];
			if (!item.Checked)
			{
				item.Checked = false;
				item.BackColor = highlightColor;
				item.ForeColor = Color.Black;
			}
			else
			{
				item.Checked = true;
				item.BackColor = SystemColors.Window;
				item.ForeColor = SystemColors.WindowText;
			}
			// PreviewFileNames switches timer off again as its first step.
			timer.Enabled = true;
		}

		private void fileTypesList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Builds a comma-terminated list such as ".jpg,.txt,(none),". The trailing comma stops
			// ".jp," from matching ".jpg,".
			checkedFileTypes = "";
			bool allItemsChecked = false;
			foreach (string ft in fileTypesList.CheckedItems)
			{
				if (ft != "All")
					checkedFileTypes += ft + ",";
				else
					allItemsChecked = true;
				if (ft == "(none)") checkedFileTypes += "(none),";

			}
			string [] split;
			string theFileTypes;
			if (!allItemsChecked)
			{
				// GeneratePreview returns at once while suspendPreview is set, so checking many
				// rows here does not start a full preview for each one.
				suspendPreview = true;
				foreach (ListViewItem item in files.Items)
				{
					string fileName = item.Text;
					split = fileName.Split('.');
					theFileTypes = "";
					if (split.Length > 1)
					{
						// Only the last dot counts, and it is lowercased: "Photo.Backup.JPG" gives
						// ".jpg,", and "README" gives "(none),".
						theFileTypes = "." + split[split.Length - 1].ToLower(CultureInfo.InvariantCulture) + ",";
					}
					else
						theFileTypes = "(none),";
					if (checkedFileTypes.IndexOf(theFileTypes) > -1)
						item.Checked = true;
					else
						item.Checked = false;
				}
				suspendPreview = false;
			}

		}

		private void fileTypesList_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// CurrentValue is the state before the click. Checking "All" from unchecked checks
			// every row, and unchecking it clears every row.
			if (fileTypesList.Items[e.Index].ToString() == "All")
			{
				bool state = true;
				if (e.CurrentValue == CheckState.Checked) 
				{
					state = false;
				}

				foreach (ListViewItem temp in files.Items)
				{
					temp.Checked = state;
				}
			}
		}


		private void PreviewFileNames(object sender, System.EventArgs e)
		{
			// The count is refreshed at once. The preview itself waits until timerPreviewDelay
			// fires, and only when some option is active or a manual edit exists.
			timer.Enabled = false;
			statusBarFileCount.Text = files.Items.Count + " files in folder, " +
				files.CheckedItems.Count + " marked for renaming";
			if(autoPreview.Checked) 
			{
				if (renameFiles.Checked || changeExtensions.Checked || checkBoxTimestamps.Checked || changeAttributes.Checked || addNumbers.Checked || checkBoxAppend.Checked || checkBoxRemove.Checked || checkBoxChangeCasing.Checked || manualChangesMade)
				{
					// Disabling and then re-enabling restarts the countdown, so a burst of changes
					// such as typing produces one preview after the last one.
					timerPreviewDelay.Enabled = false;
					timerPreviewDelay.Enabled = true;
				}
			}
		}

		private void timerPreviewDelay_Tick(object sender, System.EventArgs e)
		{
			// The timer is used as a one-shot: it stops itself before the preview runs.
			this.timerPreviewDelay.Enabled = false;
			GeneratePreview(sender, e);
		}

		private void GeneratePreview(object sender, System.EventArgs e)
		{
			// Returns while fileTypesList_SelectedIndexChanged is bulk-checking rows.
			if (suspendPreview) return;
			this.Cursor = Cursors.WaitCursor;
			// The rename controls stay disabled until the preview below shows that renaming is
			// allowed.
			groupBoxFileExtensions.Enabled = false;
			buttonRename.Enabled = false;
			menuTweakFiles.Enabled = false;
			toolBarTweak.Enabled = false;
			panelGo.Enabled = false;
			// The count text is captured now, because the status bar shows progress messages until
			// the end.
			string temp = files.Items.Count + " files in folder, " + files.CheckedItems.Count + " marked for renaming";
			statusBarFileCount.Text = "Generating preview...";

			int fileNamesChangedCount = 0;
			int extensionsChangedCount = 0;
			bool newNamesNeeded = false;
			bool hasNullFileNames = false;
			// Numbers advance only for checked rows with numbering on. For example, start 1 with
			// increment 2 gives 1, 3, 5 across checked rows, and unchecked rows use up no number.
			int nextNumber = (int)startNumber.Value;
			int itemNumber;

			foreach(ListViewItem item in files.Items)
			{
				itemNumber = item.Index;
				if (!item.Checked)
				{
					// Unchecked rows show their original name and default colours.
					item.SubItems[0].Text = item.SubItems[1].Text;
					if (item.Checked)
					{
						files.Items[itemNumber].BackColor = highlightColor;
						files.Items[itemNumber].ForeColor = Color.Black;
					}
					else
					{
						files.Items[itemNumber].BackColor = SystemColors.Window;
						files.Items[itemNumber].ForeColor = SystemColors.WindowText;
					}
				}
				else
				{
					bool nameChanged = false;
					bool extensionChanged = false;
					bool timerChanged = false;
					bool attribsChanged = false;
					bool nullFileName = false;
					string filename = "";
					// "a.b.txt" splits into ["a","b","txt"], which gives extension ".txt" and,
					// once the trailing dot is dropped, filename "a.b".
					string [] split = item.SubItems[1].Text.Split('.');
					string extension = "." + split[split.Length - 1];
					for (int i = 0; i < split.Length - 1; i++)
					{
						filename += split[i] + ".";
					}
					// The filename is empty when the name has no dot, so there is no trailing dot
					// to remove.
					if (filename.Length >= 1) filename = filename.Remove(filename.Length - 1, 1);
					string filenamePreChange = filename;
					string extensionPreChange = extension;
					// A name with no dot, such as "README", yields a single part. It is then
					// moved into filename, the extension is left empty, and the pre-change
					// extension is recorded as "(none)" so it matches the "(none)" entry in the
					// file type list. A name such as ".profile" keeps its dot as its extension.
					if (split.Length == 1)
					{
						filename = extension.Remove(0, 1);
						extension = "";
						filenamePreChange = extensionPreChange.Remove(0, 1);
						extensionPreChange = "(none)";
					}
					// A manual edit replaces the rename rules. Anything after its last dot is
					// dropped and the original extension is kept, so an edit to "new.doc" on
					// "old.txt" previews as "new.txt".
					ManualData md = (ManualData)(files.Items[itemNumber].Tag);
					if (md.Type == "USER")
					{
						filename = md.FileName;
						if (filename.LastIndexOf(".") > -1) 
						{
							filename = filename.Substring(0, filename.LastIndexOf("."));
						}
						if (filename != filenamePreChange)
						{
							nameChanged = true;
							manualChangesMade = true;
						}
					}
					else
					{
						// Builds the name from the MP3NameFormat template by replacing the
						// placeholders artist, track, title and album, matched case-insensitively
						// through ReplaceText. The rule chain below still runs on the result.
						if (md.Type == "MP3" && checkBoxRenameMP3s.Checked)
						{
							string path = treeView.GetSelectedNodePath() + "\\";
							ID3Tag id3 = ID3Reader.GetFileInfo(path + files.Items[itemNumber].SubItems[1].Text);
							if (id3 != null)
							{
								filename = MP3NameFormat.Text;
								string track = RemoveIllegalChars(id3.Track);
								try
								{
									// A numeric track is padded to two digits, so "7" becomes
									// "07"; a track that is not a number is left as it is.
									track = string.Format("{0:D2}", Int32.Parse(track));
								}
								catch {}
								filename = ReplaceText(filename, "artist", RemoveIllegalChars(id3.Artist), ref nameChanged, ref hasNullFileNames, ref nullFileName, true);
								filename = ReplaceText(filename, "track", track, ref nameChanged, ref hasNullFileNames, ref nullFileName, true);
								filename = ReplaceText(filename, "title", RemoveIllegalChars(id3.SongTitle), ref nameChanged, ref hasNullFileNames, ref nullFileName, true);
								filename = ReplaceText(filename, "album", RemoveIllegalChars(id3.Album), ref nameChanged, ref hasNullFileNames, ref nullFileName, true);
								// This closes the gap an empty field leaves: "artist - track -
								// title" with no track becomes "Artist -  - Title" and then
								// "Artist - Title".
								filename = ReplaceText(filename, "-  -", "-", ref nameChanged, ref hasNullFileNames, ref nullFileName, true);
								filename = ReplaceText(filename, ".mp3", "", ref nameChanged, ref hasNullFileNames, ref nullFileName, true);
								// This keeps previews running for MP3 renames even when no option
								// box is ticked.
								manualChangesMade = true;
							}
						}
						if (renameFiles.Checked)
						{
							// Both fields must be non-empty. Deleting text is done on the Remove
							// tab instead.
							if (replace.Text.Length != 0 && with.Text.Length != 0)
							{
								filename = ReplaceText(filename, this.replace.Text, this.with.Text, ref nameChanged, ref hasNullFileNames, ref nullFileName, radioButtonFirst.Checked);
							}
							if (replace2.Text.Length != 0 && with2.Text.Length != 0)
							{
								filename = ReplaceText(filename, this.replace2.Text, this.with2.Text, ref nameChanged, ref hasNullFileNames, ref nullFileName, radioButtonFirst2.Checked);
							}
						}
						if (checkBoxAppend.Checked)
						{
							if (appendStart.Text.Length != 0)
							{
								filename = this.appendStart.Text + filename;
								nameChanged = true;
							}
							if (appendEnd.Text.Length != 0)
							{
								filename = filename + appendEnd.Text;
								nameChanged = true;
							}
							if (insertAtChar.Text.Length != 0)
							{
								try
								{
									// A position past the end of the name throws
									// ArgumentOutOfRangeException, which is caught and leaves the
									// name unchanged; for example, position 10 on "abc".
									filename = filename.Insert((int)insertAtCharPosition.Value, insertAtChar.Text);
									nameChanged = true;
								}
								catch {}
							}
						}
						if (checkBoxRemove.Checked)
						{
							if (remove1.Text.Length != 0)
							{
								filename = ReplaceText(filename, this.remove1.Text, "", ref nameChanged, ref hasNullFileNames, ref nullFileName, removeFirst1.Checked);
							}
							if (remove2.Text.Length != 0)
							{
								filename = ReplaceText(filename, this.remove2.Text, "", ref nameChanged, ref hasNullFileNames, ref nullFileName, removeFirst2.Checked);
							}
							if (remove3.Text.Length != 0)
							{
								filename = ReplaceText(filename, this.remove3.Text, "", ref nameChanged, ref hasNullFileNames, ref nullFileName, removeFirst3.Checked);
							}
							if (remove4.Text.Length != 0)
							{
								filename = ReplaceText(filename, this.remove4.Text, "", ref nameChanged, ref hasNullFileNames, ref nullFileName, removeFirst4.Checked);
							}
						}
						if (checkBoxChangeCasing.Checked)
						{
							// nameChanged is set even when the casing already matches; it is
							// recomputed from the final name further down.
							nameChanged = true;
							if (radioButtonLowerCase.Checked)
								filename = filename.ToLower(CultureInfo.InvariantCulture);
							else if (radioButtonUpperCase.Checked)
								filename = filename.ToUpper(CultureInfo.InvariantCulture);
							else if (radioButtonCapFirst.Checked)
							{
								if (filename.Length > 0)
									filename = filename.Substring(0, 1).ToUpper(CultureInfo.InvariantCulture) + filename.Remove(0, 1);
							}
							else if (radioButtonCapAll.Checked)
								filename = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(filename.ToLower(CultureInfo.InvariantCulture));
						}
						if (addNumbers.Checked)
						{
							nameChanged = true;
							// leadingZeros sets the minimum number of digits: with 3, the number 7
							// gives "{0:D3}" and then "007".
							string formatString = "{0:D" + leadingZeros.Value + "}";
							string addNumber = string.Format(formatString, nextNumber);
							if (addNumbersWhere.Text == "Start")
								filename = addNumber + filename;
							else
								filename = filename + addNumber;
							// An added number makes the name non-empty, so the zero-length warning
							// flag is cleared.
							hasNullFileNames = false;
							nextNumber += (int)increment.Value;
						}
					}
					if (changeExtensions.Checked)
					{
						foreach (string fileType in fileTypesList2.CheckedItems)
						{
							// The lowercased pre-change extension, or "(none)", is compared with
							// the checked entries. A text of just "." means nothing was typed
							// after the dot the text box adds.
							if (extensionPreChange.ToLower(CultureInfo.InvariantCulture) == fileType && changeExtensionsTo.Text != ".")
							{
								extensionsChangedCount++;
								extensionChanged = true;
								extension = changeExtensionsTo.Text;
							}
						}
					}

					// Timestamp and attribute options count as a change for every checked row,
					// even when its name stays the same.
					if (changeCreated.Checked || changeAccessed.Checked || changeModified.Checked)
					{
						timerChanged = true;
					}
					if (changeAttributes.Checked)
					{
						attribsChanged = true;
					}

					if (nameChanged || extensionChanged || timerChanged || attribsChanged)
					{
						// Any change on any checked row makes renaming possible, subject to the
						// empty-name and duplicate checks below.
						newNamesNeeded = true;
					}

					// nameChanged is recomputed from the final name, without its extension. A rule
					// that produces the original name, or only an extension change, then counts as
					// unchanged for colouring and for the count.
					if (filenamePreChange != filename)
					{
						nameChanged = true;
					}
					else
					{
						nameChanged = false;
					}

					// Later assignments win, so the precedence is error, then name, then
					// extension, then attributes or timestamps, then the plain highlight.
					files.Items[itemNumber].BackColor = highlightColor;
					if (timerChanged || attribsChanged)
					{
						files.Items[itemNumber].BackColor = attribsChangedColor;
					}
					if (extensionChanged)
					{
						files.Items[itemNumber].BackColor = extensionChangedColor;
					}
					if (nameChanged)
					{
						fileNamesChangedCount++;
						files.Items[itemNumber].BackColor = nameChangedColor;
					}
					if (nullFileName)
					{
						files.Items[itemNumber].BackColor = errorColor;
					}

					// SubItems[0] is the displayed column, so the preview never touches the
					// original name in SubItems[1].
					files.Items[itemNumber].SubItems[0].Text = filename + extension;
				}
			}
			{
				bool dupesFound = false;
				duplicateCount = 0;
				if (duplicateCheck.Checked)
				{
					// Under 200 rows the check runs silently; larger folders ask first because the
					// comparison grows with the square of the row count.
					if (files.Items.Count < 200) dupesFound = CheckForDupes();
					else 
					{
						this.Cursor = Cursors.Default;
						DialogResult dialogTemp;
						dialogTemp = MessageBox.Show("The duplicate check could take several minutes \n" +
							"to complete due to the large number of files\nin this folder.\n" +
							"\nDo you still wish to check for duplicate file names?", 
							"Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
						if (dialogTemp == DialogResult.Yes)
						{
							this.Cursor = Cursors.Default;
							dupesFound = CheckForDupes();
						}
						else 
						{
							// Answering No turns the option off, so later previews do not ask
							// again.
							duplicateCheck.Checked = false;
						}
					}
				}
				if (!dupesFound)
				{
					// Renaming is enabled only when something changes, no name is empty and no
					// duplicate was found.
					if((newNamesNeeded && !hasNullFileNames))
					{
						buttonRename.Enabled = true;
						menuTweakFiles.Enabled = true;
						toolBarTweak.Enabled = true;
					}
				}
				this.Cursor = Cursors.Default;
				groupBoxFileExtensions.Enabled = true;
				panelGo.Enabled = true;
				// The count captured before the preview is restored, then the change counts and
				// warnings are appended to it.
				statusBarFileCount.Text = temp;
				if (fileNamesChangedCount != 0) statusBarFileCount.Text +=  ", " + 
					fileNamesChangedCount + " names changed";
				if (extensionsChangedCount != 0) statusBarFileCount.Text +=  ", " + 
					extensionsChangedCount + " extensions changed";
				if (duplicateCount != 0) statusBarFileCount.Text += ", Warning: duplicate file names found";
				if (hasNullFileNames) statusBarFileCount.Text += ", Warning: 0-length file names found";
			}
		}

		#endregion Main Form Handlers

		#region Functions

		/// <summary>
		/// Compares every ordered pair of rows by displayed name, ignoring case. Unchecked rows
		/// take part with their original names. Each matching pair is seen twice, so two rows
		/// sharing a name give a duplicateCount of 2. The red colour overrides the preview colour.
		/// </summary>
		bool CheckForDupes()
		{
			this.Cursor = Cursors.WaitCursor;
			bool foundDupe = false;
			int files1 = files.Items.Count;
			int files2 = 0;
			foreach (ListViewItem item1 in files.Items)
			{
				foreach (ListViewItem item2 in files.Items)
				{
					if (item1.Index != item2.Index)
					{
						if (item1.SubItems[0].Text.ToLower(CultureInfo.InvariantCulture) == item2.SubItems[0].Text.ToLower(CultureInfo.InvariantCulture))
						{
							foundDupe = true;
							item1.BackColor = Color.IndianRed;
							item2.BackColor = Color.IndianRed;
							duplicateCount++;
						}
					}
				}
				files2++;
				// Progress is shown after each outer row, for example "3/150".
				statusBarFileCount.Text = "Checking for duplicates.. ";
				statusBarFileCount.Text += files2 + "/" + files1;
			}
			return foundDupe;
		}

		/// <summary>
		/// Replaces the selected text
		/// </summary>
		private string ReplaceText(string filename, string replaceText, string withText, ref bool nameChanged,
			ref bool hasNullFileNames, ref bool nullFileName, bool firstOnly)
		{
			// Turns a wildcard pattern into a regular expression. Dots, plus signs, parentheses,
			// brackets and braces are escaped; "*" becomes ".+" (one or more characters) and "?"
			// becomes "." (one character). Dots are escaped first so the dots added for wildcards
			// stay unescaped. For example, "IMG_*" becomes "(IMG_.+)".
			string fn = "";
			string searchString = replaceText;
			// Dot
			searchString = searchString.Replace(".", @"\.");
			// Plus
			searchString = searchString.Replace("+", @"\+");
			// Star
			searchString = searchString.Replace("*", ".+");
			// Questionmark
			searchString = searchString.Replace("?", ".");
			// Parentheses
			searchString = searchString.Replace("(", @"\(");
			searchString = searchString.Replace(")", @"\)");
			// Brackets
			searchString = searchString.Replace("[", @"\[");
			searchString = searchString.Replace("]", @"\]");
			// Braces
			searchString = searchString.Replace("{", @"\{");
			searchString = searchString.Replace("}", @"\}");
			// Group
			searchString = "(" + searchString + ")";
			// Wildcards * and ? are supported
			try
			{
				// Other characters keep their regular-expression meaning, and matching ignores
				// case. A pattern that fails to parse throws ArgumentException, which is caught
				// and leaves the name unchanged.
				System.Text.RegularExpressions.Regex regEx = new System.Text.RegularExpressions.Regex(searchString, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				if (firstOnly)
				{
					// With firstOnly, only the first match is replaced. In withText, "$" sequences
					// are substitution tokens, and the whole match is group 1.
					fn = regEx.Replace(filename, withText, 1);
				}
				else
				{
					fn = regEx.Replace(filename, withText);
				}
			}
			catch
			{
				fn = filename;
			}
			// The flags are only ever set here, never cleared, so a change made by an earlier call
			// in the chain is kept.
			if (fn != filename) nameChanged = true;
			// An empty result marks both this row, to colour it as an error, and the whole
			// preview, to block renaming.
			if (fn.Length == 0)
			{
				hasNullFileNames = true;
				nullFileName = true;
			}
			return fn;
		}

		#endregion Functions

		#endregion Event handlers

	}
}
