using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using System.Globalization;
using System.IO;



namespace PowerRenamer
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		
		

		private void RenameFiles(System.Object sender, System.EventArgs e)
		{
			// Returning on No leaves every control and undo state as it was, because nothing has
			// been disabled yet.
			if (MessageBox.Show("Are you sure you wish to proceed with the selected changes?","Confirm file changes",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No)
			{
				return;
			}

			// Lock every control that could start another change or an undo while files are being
			// moved; they are re-enabled near the end of this method.
			Cursor = Cursors.WaitCursor;
			groupBoxFileExtensions.Enabled = false;
			this.buttonRename.Enabled = false;
			this.menuTweakFiles.Enabled = false;
			this.toolBarTweak.Enabled = false;
			panelGo.Enabled = false;
			string prevStatusText = this.statusBarFileCount.Text;
			this.statusBarFileCount.Text = "Performing changes...";
			this.menuUndo.Enabled = false;
			this.toolBarUndo.Enabled = false;
			this.buttonUndo.Enabled = false;


			//prepare some working variable
			string sourcePath = (treeView.GetSelectedNodePath() + "\\");
			// The total is the checked count, so progress reaches 100 only when every checked item
			// is handled.
			int filesToRename = files.CheckedItems.Count;
			int filesMoved = 0;
			int filesRenamed = 0;
			int filesAttributesChanged = 0;
			int progress = 0;
			bool errorsOccurred = false;
			string errMsg = "";
			// Renamed files go through this folder so that a name can be reused within the same
			// batch. For example, swapping "a.txt" and "b.txt" would collide if each file were
			// renamed in place.
			string tmp = targetFolder + "RenameTemp\\";
			// When the target is the source folder, copying would leave the old and new names side
			// by side, so a move is forced.
			if (sourcePath==targetFolder)
			{
				moveFiles = true;
			}
			if (moveFiles == true)
			{
				filesWereMoved = true;
			}
			else
			{
				filesWereMoved = false;
			}
			// These values are kept for menuUndo_Click, which must find the files where this run
			// put them, even after the user changes the target folder.
			targetFolderWas = targetFolder;
			undoCount = 0;
			undoPath = sourcePath;


			//reset undo variables
			filenamesWereChanged =false;
			timestampsWereChanged = false;
			attributesWereChanged = false;
			// Undo arrays have room for every checked item; each filled slot belongs to one file
			// (old name, new name, attributes, dates). undoCount says how many slots are filled.
			originalFileName = new String[files.CheckedItems.Count];
			newFileName = new String[files.CheckedItems.Count];
			originalFileAttributes = new FileAttributes[files.CheckedItems.Count];
			originalCreatedDate = new DateTime[files.CheckedItems.Count];
			originalModifiedDate = new DateTime[files.CheckedItems.Count];
			originalAccessedDate = new DateTime[files.CheckedItems.Count];





			ProgressForm StatusWindow = new ProgressForm();
			StatusWindow.Show();
			StatusWindow.Refresh();

			//If we are only altering the attributes then skip the moving and renaming operations
			if (this.renameFiles.Checked || this.addNumbers.Checked || this.changeExtensions.Checked || this.checkBoxAppend.Checked || this.checkBoxRemove.Checked || this.checkBoxChangeCasing.Checked || manualChangesMade)
			{
				filenamesWereChanged = true;

				//create a temporary rename folder to rename files INSIDE
				try
				{
					// A failure here is only recorded. The move below then fails into its own
					// catch, so the files stay where they were.
					Directory.CreateDirectory(tmp);
				}
				catch
				{
					errorsOccurred = true;
					errMsg = errMsg + "Unable to create temporary folder\n";
				}

				
				// A single try wraps the whole loop, so the first failing file stops the pass.
				// Files already moved stay in the temp folder for the rename pass below.
				try
				{
					//move selected files to the temp folder
					foreach (ListViewItem li in files.Items)
					{
						if (li.Checked==true)
						{
							string d = li.SubItems[1].Text;
							string dDest = li.SubItems[0].Text;
							// Items whose preview name equals their original name are neither
							// moved nor recorded for undo.
							if (d!=dDest)
							{
								if (moveFiles==true)
								{
									File.Move(sourcePath + d, tmp + d);
								}
								else
								{
									// The last argument is true, so a copy overwrites a leftover
									// file of the same name in the temp folder.
									File.Copy(sourcePath + d , tmp + d , true);
								}
								
								filesMoved++;
								// Integer percentage of the checked items, for example 3 of 8
								// files gives (int)37.5 = 37.
								progress = (int)(filesMoved/(double)filesToRename*100);
								StatusWindow.progressMoving.Value = progress;
								StatusWindow.Text = "Preparing files: " + filesMoved.ToString() + " / " + filesToRename.ToString();

								//store the original file names for undo
								originalFileName[undoCount] = d;
								newFileName[undoCount] = dDest;
								undoCount++;
							}
						}
					}
				}
				catch
				{
					errorsOccurred = true;
					errMsg = errMsg + "Unable to move files to temporary folder\n";
				}
				//disable the moving sections of the status progress window
				StatusWindow.progressMoving.Value = 100;
				StatusWindow.progressMoving.Enabled = false;
				StatusWindow.labelMoving.Enabled = false;
				StatusWindow.Refresh();

				//re-rerename the files with selected changes
				try
				{
					foreach (ListViewItem li in files.Items)
					{
						if (li.Checked==true)
						{
							string d = li.SubItems[1].Text;
							string dDest = li.SubItems[0].Text;

							if (d!=dDest)
							{
								// The second pass writes the new name straight into the target
								// folder. Because every source name was already emptied into the
								// temp folder, names freed by other files in the batch can be
								// taken.
								File.Move(tmp + d, targetFolder + dDest);
							}
							// This counts every checked item, changed or not, so the bar can reach
							// 100.
							filesRenamed = filesRenamed + 1;
							progress = (int)(filesRenamed/(double)filesToRename*100);
							StatusWindow.progressRenaming.Value = progress;
							StatusWindow.Text = "Renaming files: " + filesRenamed.ToString() + " / " + filesToRename.ToString();
						}
					}
				}
				catch
				{
					errorsOccurred = true;
					errMsg = errMsg + "Unable to rename all files\n";
				}

				//delete temporary folder
				try
				{
					// The false flag makes the delete fail if any file is still inside. That is
					// how left-behind files are reported to the user.
					Directory.Delete(tmp,false);
				}
				catch
				{
					errorsOccurred = true;
					errMsg = errMsg + "Unable to delete the temporary folder:\n" + tmp + "\n\nThere may still be files left in the temporary folder\nPlease check this folder if any files are missing from the target folder.\n";
				}
				//disable the renaming sections of the status progress window
				StatusWindow.progressRenaming.Value = 100;
				StatusWindow.labelRenaming.Enabled = false;
				StatusWindow.progressRenaming.Enabled = false;
				StatusWindow.Refresh();
			}
			else
			{
				//if the filenames were skiped then disable the rename section of the status progress window
				StatusWindow.labelMoving.Enabled = false;
				StatusWindow.progressMoving.Enabled = false;
				StatusWindow.labelRenaming.Enabled = false;
				StatusWindow.progressRenaming.Enabled = false;
				StatusWindow.Refresh();
			}




			
			//check if we are changing attributes and then change them for each file!
			if (this.changeAccessed.Checked || this.changeAttributes.Checked || this.changeCreated.Checked || this.changeModified.Checked)
			{
				if (this.changeAttributes.Checked)
				{
					attributesWereChanged = true;
				}
				if (this.changeAccessed.Checked || this.changeCreated.Checked || this.changeModified.Checked)
				{
					timestampsWereChanged = true;
				}
				foreach (ListViewItem li in files.Items)
				{
					if (li.Checked==true)
					{
						string f = li.SubItems[0].Text;
						try
						{
							// Attributes are read from the target folder by the new name, because
							// the rename passes have already finished.
							FileInfo thisFile = new FileInfo(this.targetFolder + f);
							// A renamed file keeps the slot the rename pass gave it; a file that
							// kept its name takes the next one once its attributes can be read. A
							// copy run keeps only its copies in the slots, for undo to delete.
							int slot = Array.IndexOf(newFileName, f, 0, undoCount);
							if (slot < 0) slot = undoCount;
							
							//get the original file attributes for undo
							originalFileAttributes[slot] = thisFile.Attributes;
							if (slot == undoCount && filesWereMoved)
							{
								originalFileName[slot] = li.SubItems[1].Text;
								newFileName[slot] = f;
								undoCount++;
							}

							if (this.changeAttributes.Checked)
							{
							
								//clear the attributes
								thisFile.Attributes=System.IO.FileAttributes.Normal;

								if (this.readOnly.Checked)
								{
									thisFile.Attributes = (thisFile.Attributes | System.IO.FileAttributes.ReadOnly);
								}
							
								if (this.archive.Checked)
								{
									thisFile.Attributes = (thisFile.Attributes | System.IO.FileAttributes.Archive);
								}

								if (this.compressed.Checked)
								{
									thisFile.Attributes = (thisFile.Attributes | System.IO.FileAttributes.Compressed);
								}

								if (this.hidden.Checked)
								{
									thisFile.Attributes = (thisFile.Attributes | System.IO.FileAttributes.Hidden);	
								}

								if (this.indexed.Checked)
								{
									thisFile.Attributes = (thisFile.Attributes | System.IO.FileAttributes.NotContentIndexed);	
								}

								if (this.encrypted.Checked)
								{
									thisFile.Attributes = (thisFile.Attributes | System.IO.FileAttributes.Encrypted);	
								}

								if (this.system.Checked)
								{
									thisFile.Attributes = (thisFile.Attributes | System.IO.FileAttributes.System);	
								}

								
							}//end of attributes checked

							//clear the original attributes option to prvent setting the date to the read-only date
							// The attributes are saved and cleared because a read-only file
							// rejects changes to its timestamps. They are put back after the dates
							// are written.
							FileAttributes origAttribs = thisFile.Attributes;
							thisFile.Attributes = FileAttributes.Normal;

							//store this for undo
							originalCreatedDate[slot] = thisFile.CreationTime;
							originalModifiedDate[slot] = thisFile.LastWriteTime;
							originalAccessedDate[slot] = thisFile.LastAccessTime;

							//change the file dates
							if (this.changeCreated.Checked)
							{
								// The date and time pickers are joined as text and parsed in the
								// current culture. For example "Monday, 5 March 2012" + " " +
								// "14:30:00".
								thisFile.CreationTime = DateTime.Parse(createdDate.Value.Date.ToLongDateString() + " " + createdTime.Value.TimeOfDay.ToString() );
							}
							if (this.changeModified.Checked)
							{
								thisFile.LastWriteTime = DateTime.Parse(modifiedDate.Value.Date.ToLongDateString() + " " + modifiedTime.Value.TimeOfDay.ToString());
							}
							if (this.changeAccessed.Checked)
							{
								thisFile.LastAccessTime = DateTime.Parse(accessedDate.Value.Date.ToLongDateString() + " " + accessedTime.Value.TimeOfDay.ToString());
							}


							//restore the read-only attributes after setting the date times
							thisFile.Attributes = origAttribs;

						}
						catch
						{
							errorsOccurred = true;
							errMsg = errMsg + "Unable to change file atrributes\n";
						}
						// The count advances even when a file fails, so the progress bar still
						// reaches 100.
						filesAttributesChanged ++;
						progress = (int)(filesAttributesChanged/(double)filesToRename*100);
						StatusWindow.progressAttributes.Value = progress;
						StatusWindow.Text = "Changing Attributes: " + filesAttributesChanged.ToString()  + " / " + filesToRename.ToString();
					}
				}

			}



			StatusWindow.labelAttributes.Enabled = false;
			StatusWindow.progressAttributes.Enabled = false;
			StatusWindow.buttonOK.Enabled = true;
			StatusWindow.Text = "Operation Completed";
			StatusWindow.Refresh();
			this.Cursor = Cursors.Default;
			if (errorsOccurred)
			{
				MessageBox.Show("Errors occurred while performing the file changes requested.\n\nThe error(s) reported were:\n\n" + errMsg,"Errors Occurred",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			groupBoxFileExtensions.Enabled = true;
			panelGo.Enabled = true;
			// Resetting the options also unchecks items, clears previews and re-lists the folder.
			buttonResetOptions_Click(null,null);
			//allow undo operation
			if (undoCount>0)
			{
				menuUndo.Enabled = true;
				toolBarUndo.Enabled = true;
				buttonUndo.Enabled = true;
			}

			//update the file list to reflect the changes

			if (sourcePath != this.targetFolderWas)
			{
				this.treeView.Nodes.Clear();
				this.treeView.InitFolderTreeView();
				this.treeView.DrillToFolder(this.targetFolderWas);
			}
			else
			{
				this.statusBarFileCount.Text = prevStatusText;
				shell.ListFiles(files,treeView.GetSelectedNodePath(), imageListSmall, imageListLarge, false, fileTypesList, fileTypesList2);
			}

			// Switching the view away and back forces the Details list to redraw.
			if (files.View == View.Details)
			{
				files.View = View.SmallIcon;
				files.View = View.Details;
			}

			

			
		}//end of rename file function

		private void Form1_Load(object sender, System.EventArgs e)
		{
			// Protection is off while the tree is first built. The user's setting is applied
			// afterwards.
			shell.protectedMode = false;
			try
			{
				this.treeView.InitFolderTreeView();
				this.menuTweakFiles.Enabled = false;
				this.menuUndo.Enabled = false;
				this.toolBarUndo.Enabled = false;
				this.toolBarTweak.Enabled = false;
				if (startupFolder.Length != 0)//if no start up folder then do nothing
				{
					// The argument "-tagger" opens the tagger instead of a folder.
					if (startupFolder.ToLower(CultureInfo.InvariantCulture) == "-tagger") //if special case 
					{
						ShowTagger();
					}
					else
					{
						treeView.DrillToFolder(startupFolder);
					}
				}

				if (showTips == true)
				{
					tipsTimer.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("PowerRenamer cannot be loaded\nPlease re-install PowerRenamer, and if problems persist,\nplease report the following error message to technical support:\n\n" + ex.Message,"A fatal error occurred",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				// If the tree cannot be built, the form closes.
				Close();
			}
			shell.protectedMode = protectedMode;


			//Create the ListViewSorter and add it as a handler for the ColumnClick event
			sorter = new ListViewSorter();
			// One compare type per list column, in column order. A wrong type here sorts that
			// column the wrong way.
			this.sorter.SetColumns(new ListViewCompareType[] {ListViewCompareType.String, ListViewCompareType.String, ListViewCompareType.FileSize, ListViewCompareType.String, ListViewCompareType.Date, ListViewCompareType.Date, ListViewCompareType.Date, ListViewCompareType.String});
			files.ColumnClick += new ColumnClickEventHandler(sorter.OnListViewColumnClick);
			sorter.ParentForm = this;

		}

		private void Form1_Closing(object sender,CancelEventArgs e)
		{
			try
			{
				// CreateSubKey opens the key if it already exists, so each close overwrites the
				// saved values.
				RegistryKey pr = Registry.CurrentUser.CreateSubKey(@"Software\PowerRenamer\");
				pr.SetValue("Left",this.dimensions.Left);
				pr.SetValue("Top",this.dimensions.Top);
				pr.SetValue("Width",this.dimensions.Width);
				pr.SetValue("Height",this.dimensions.Height);
				// The window state is stored as an int. Saved size and position come from the
				// normal bounds kept by OnMove and OnResize.
				pr.SetValue("WindowState",(int)this.windowState);
				pr.SetValue("LeftPanel",this.panelLeft.Width);
				pr.SetValue("CenterPanel",this.panelCenter.Width);
				pr.SetValue("colName",this.filesName.Width);
				pr.SetValue("colSize",this.filesSize.Width);
				pr.SetValue("colType",this.filesType.Width);
				pr.SetValue("colCreated",this.filesCreated.Width);
				pr.SetValue("colModified",this.filesModified.Width);
				pr.SetValue("colAccessed",this.filesAccessed.Width);
				pr.SetValue("colAttribs",this.filesAttribs.Width);
				pr.SetValue("colPreview",this.filesNewName.Width);
				pr.SetValue("ShowWizardOnStartup",this.showWizardOnStartup);
				pr.SetValue("ProtectSystemFiles",this.protectedMode);
				pr.SetValue("ShowTips",this.showTips);
				pr.Close();
			}
			catch
			{
				//cant access registry so data not saved
			}
		}

		private void OnMove(object sender, System.EventArgs e)
		{	
			//encountered problem: when we are maximized and send WM_MINIMIZE message we
			//come here and the location is changed to (-32000, -32000) for no apparent reason
			//so we check for it and save only reasonable values...
			if (WindowState == FormWindowState.Normal)
			{
				// Only normal-state bounds are kept. This avoids saving the minimized position or
				// the maximized size.
				dimensions.Location = Location;
			}
			windowState = WindowState;			
		}

		private void OnResize(object sender, System.EventArgs e)
		{
			if (WindowState == FormWindowState.Normal)
			{
				// Size is tracked only in normal state, so a maximized window restores to its
				// earlier size.
				dimensions.Size = Size;
			}
		}//end of OnResize



		
		private void buttonResetOptions_Click(object sender, System.EventArgs e)
		{
			// Preview is suspended so each control change below does not rebuild the preview.
			suspendPreview = true;
			this.buttonRename.Enabled = false;
			this.menuTweakFiles.Enabled = false;
			this.toolBarTweak.Enabled = false;
			replace.Text = "";
			with.Text = "";
			replace2.Text = "";
			with2.Text = "";
			radioButtonAll.Checked = true;
			radioButtonAll2.Checked = true;
			this.renameFiles.Checked = false;
			this.appendStart.Text = "";
			this.appendEnd.Text = "";
			this.insertAtChar.Text = "";
			this.insertAtCharPosition.Value = 0;
			this.checkBoxAppend.Checked = false;
			this.remove1.Text = "";
			this.removeAll1.Checked = true;
			this.remove2.Text = "";
			this.removeAll2.Checked = true;
			this.remove3.Text = "";
			this.removeAll3.Checked = true;
			this.remove4.Text = "";
			this.removeAll4.Checked = true;
			this.checkBoxRemove.Checked = false;
			this.radioButtonCapAll.Checked = true;
			this.checkBoxChangeCasing.Checked = false;
			this.addNumbersWhere.SelectedIndex = 0;
			this.leadingZeros.Value = 2;
			this.startNumber.Value = 1;
			this.increment.Value = 1;
			this.addNumbers.Checked = false;
			this.changeExtensionsTo.Text = ".";
			this.changeExtensions.Checked = false;
			this.changeCreated.Checked = false;
			this.changeModified.Checked = false;
			this.changeAccessed.Checked = false;
			this.checkBoxTimestamps.Checked = false;
			this.readOnly.Checked = false;
			this.hidden.Checked = false;
			this.system.Checked = false;
			this.archive.Checked = false;
			this.indexed.Checked = false;
			this.compressed.Checked = false;
			this.encrypted.Checked = false;
			this.changeAttributes.Checked = false;
			foreach (ListViewItem li in files.Items)
			{
				li.Checked = false;
				// SubItems[1] holds the original name and SubItems[0] the preview name. Copying
				// one into the other discards pending changes.
				li.SubItems[0].Text = li.SubItems[1].Text;
				li.Tag = "";
			}
			// After a reset the target folder is the source folder again, and files are moved
			// rather than copied.
			moveFiles	=true;
			targetFolder = treeView.GetSelectedNodePath() + "\\";
			manualChangesMade = false;
			suspendPreview = false;

			//reset the target folder to source folder
			targetFolder = this.treeView.GetSelectedNodePath() + "\\";

			//refresh the folders to reset renaming operation
			this.Cursor = Cursors.WaitCursor;
			shell.ListFiles(files, treeView.GetSelectedNodePath(), imageListSmall, imageListLarge, false, fileTypesList, fileTypesList2);
			this.Cursor = Cursors.Default;
			this.statusBarFileCount.Text = this.files.Items.Count.ToString() + " files in folder";
			// Auto preview is turned on only for folders with fewer than 500 files.
			if (files.Items.Count<500)
			{
				autoPreview.Checked = true;
			}
			else
			{
				autoPreview.Checked = false;
			}
			PreviewFileNames(null,null);
		
		}

		
		private void files_DoubleClick(object sender, System.EventArgs e)
		{
			// Rows with more than two sub-items are files; others are skipped.
			if (files.SelectedIndices.Count>0 && files.SelectedItems[0].SubItems.Count>2)
			{
				ListViewItem li = files.Items[files.SelectedIndices[0]];
				string sourceFile = treeView.GetSelectedNodePath() + "\\";
				sourceFile = sourceFile + li.SubItems[1].Text;
				try
				{
					Process.Start(sourceFile);
				}
				catch
				{
					MessageBox.Show(this,"Don't know how to handle: [ " + sourceFile + " ]\r\rTry Associating that file type with a program.","Open Error!",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
			}
														
		}

	
		private void menuUndo_Click(object sender, System.EventArgs e)
		{
			bool errorsOccurred = false;
			string errMsg = "Errors Occurred while performing the roll-back:\n";

			this.Cursor = Cursors.WaitCursor;
			groupBoxFileExtensions.Enabled = false;
			this.buttonRename.Enabled = false;
			this.menuTweakFiles.Enabled = false;
			this.toolBarTweak.Enabled = false;
			panelGo.Enabled = false;
			string prevStatusText = this.statusBarFileCount.Text;
			this.statusBarFileCount.Text = "Rolling back changes...";
			this.menuUndo.Enabled = false;
			this.toolBarUndo.Enabled = false;
			this.buttonUndo.Enabled = false;


			//variables for the progress
			ProgressForm StatusWindow = new ProgressForm();
			StatusWindow.Show();
			StatusWindow.Refresh();
			int filesMoved =0;
			int filesRenamed = 0;
			int filesAttributesRestored = 0;
			int progress = 0;
	
			//if file names were changed then roll them back to their original state
			//temporarily store files in a temp folder while renaming them to prevent
			//conflicts with file names
			if (filesWereMoved)
			{
				if (filenamesWereChanged)
				{
					try
					{
						// The same temp-folder method as in RenameFiles keeps restored names from
						// colliding with names still in use.
						Directory.CreateDirectory(this.undoPath + "RenameTemp");
					}
					catch
					{
						errorsOccurred = true;
						errMsg = errMsg + "Could not create a temporary directory\n";
					}
					// Each file is handled in its own try, so one failure does not stop the rest
					// of the roll-back.
					for (int x=0; x<this.undoCount; x++)
					{
						try
						{
							// Files come out of the folder they went to and are gathered beside
							// the source folder.
							File.Move(this.targetFolderWas + this.newFileName[x] , this.undoPath + "RenameTemp\\" + this.newFileName[x]);
						}
						catch
						{
							errorsOccurred = true;
							errMsg = errMsg + "Could not move the file: " + this.newFileName[x] + "\n";
						}

						filesMoved = filesMoved + 1;
						progress = (int)(filesMoved/((double)this.undoCount)*100);
						StatusWindow.progressMoving.Value = progress;
						StatusWindow.Text = "Preparing files: " + filesMoved.ToString() + " / " + this.undoCount.ToString();
					
					}
					//disable the moving sections of the status progress window
					StatusWindow.progressMoving.Value = 100;
					StatusWindow.progressMoving.Enabled = false;
					StatusWindow.labelMoving.Enabled = false;



					for (int x=0; x<this.undoCount; x++)
					{
						try
						{
							// The second pass gives each file its original name back in the source
							// folder.
							File.Move(this.undoPath + "RenameTemp\\" + this.newFileName[x], this.undoPath + this.originalFileName[x]);
						}
						catch
						{
							errorsOccurred = true;
							errMsg = errMsg + "Could not rename: " + this.newFileName[x] + " back to: " + this.originalFileName[x] + "\n";
						}
						filesRenamed = filesRenamed + 1;
						progress = (int)(filesRenamed/((double)this.undoCount)*100);
						StatusWindow.progressRenaming.Value = progress;
						StatusWindow.Text = "Rolling back file names: " + filesRenamed.ToString() + " / " + this.undoCount.ToString();
					}
					//disable the renaming sections of the status progress window
					StatusWindow.progressRenaming.Value = 100;
					StatusWindow.progressRenaming.Enabled = false;
					StatusWindow.labelRenaming.Enabled = false;

					//delete temp folder
					try
					{
						// The folder is deleted only when empty, so a file that failed to move back
						// stays in it.
						Directory.Delete(this.undoPath + "RenameTemp" , false);
					}
					catch
					{
						errorsOccurred = true;
						errMsg = errMsg + "Unable to delete the temporary folder: \n" + this.undoPath + "RenameTemp\n";
					}
				}
				else
				{
					//if the filenames were skiped then disable the rename section of the status progress window
					StatusWindow.labelMoving.Enabled = false;
					StatusWindow.progressMoving.Enabled = false;
					StatusWindow.labelRenaming.Enabled = false;
					StatusWindow.progressRenaming.Enabled = false;
				}


				//restore date and attributes properties to the file we are renaming back
				if (timestampsWereChanged || attributesWereChanged)
				{
					for (int x=0; x<this.undoCount; x++)
					{
						try
						{
							// Dates and attributes are restored by original name in the source
							// folder, so this runs after the names are rolled back.
							FileInfo thisFile = new FileInfo(this.undoPath + this.originalFileName[x]);
							FileAttributes origAttribs = thisFile.Attributes;
							// The attributes are cleared first, for the same reason as in
							// RenameFiles: a read-only file rejects changes to its times.
							thisFile.Attributes = FileAttributes.Normal;

							if (timestampsWereChanged)
							{
								thisFile.CreationTime = this.originalCreatedDate[x];
								thisFile.LastWriteTime = this.originalModifiedDate[x];			
								thisFile.LastAccessTime = this.originalAccessedDate[x];
							}
							if (attributesWereChanged)
							{
								thisFile.Attributes = originalFileAttributes[x];		
							}
							else
							{
								// When attributes were not part of the run, the file's current
								// attributes are put back.
								thisFile.Attributes = origAttribs;
							}
						}
						catch (Exception ex)
						{
							errorsOccurred = true;
							errMsg = errMsg + "Unable to roll-back attributes for: " + originalFileName[x] + "\nError:" + ex.Message + "\n";
						}
						filesAttributesRestored = filesAttributesRestored + 1;
						progress = (int)(filesAttributesRestored/((double)this.undoCount)*100);
						StatusWindow.progressAttributes.Value = progress;
						StatusWindow.Text = "Rolling-back Attributes: " + filesAttributesRestored.ToString() + " / " + this.undoCount.ToString();
					}
				}
			}
			else //THE FILES WERE JUST COPIED!! so offer to delete the copies
			{
				DialogResult response;
				response = DialogResult.None;
				response = MessageBox.Show("The last tweaking operation copied files from the source\nfolder to the target folder. As a result, the source files\nwere not modified in any way, instead modified copies of them\nwere created in the target folder.\n\nWould you like to delete the files copied to the target folder?","Please confirm file deletion",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
				if (response==DialogResult.Yes)
				{
					// Only files recorded in the undo slots are deleted from the target folder.
					for (int x = 0; x<this.undoCount; x++)
					{
						try
						{
							File.Delete(targetFolderWas + newFileName[x]);
						}
						catch
						{
							errMsg = errMsg + "\nUnable to delete the file: " + newFileName[x];
							errorsOccurred = true;
						}
						filesMoved = filesMoved + 1;
						progress = (int)(filesMoved/((double)this.undoCount)*100);
						StatusWindow.progressMoving.Value = progress;
						StatusWindow.Text = "Preparing files: " + filesMoved.ToString() + " / " + this.undoCount.ToString();
					}
					//disable the moving sections of the status progress window
					StatusWindow.labelMoving.Enabled = false;
					StatusWindow.progressMoving.Enabled = false;

					//disable the renaming sections of the status progress window
					StatusWindow.labelRenaming.Enabled = false;
					StatusWindow.progressRenaming.Enabled = false;
				}
			}

			//clean
			StatusWindow.labelAttributes.Enabled = false;
			StatusWindow.progressAttributes.Enabled = false;
			StatusWindow.buttonOK.Enabled = true;
			StatusWindow.Text = "Undo Operation Completed";
			StatusWindow.Refresh();


			this.Cursor = Cursors.Default;
			groupBoxFileExtensions.Enabled = true;
			panelGo.Enabled = true;
			this.statusBarFileCount.Text = prevStatusText;
			//update the file list window to reflect the changes
			shell.ListFiles(files,treeView.GetSelectedNodePath(), imageListSmall, imageListLarge, false, this.fileTypesList, this.fileTypesList2);
			//disable the undo operation
			this.menuUndo.Enabled = false;
			this.toolBarUndo.Enabled = false;
			this.buttonUndo.Enabled = false;

			//inform the user of errors if any
			if (errorsOccurred)
			{
				MessageBox.Show(errMsg,"Errors ocurred while performing the roll-back operation");
			}

			//update the folder list so that time stamp changes are displayed				
			treeView.DrillToFolder(this.undoPath);

			
			if (files.View == View.Details)
			{
				files.View = View.SmallIcon;
				files.View = View.Details;
			}
			
		}

		private void buttonMP3Scan_Click(object sender, System.EventArgs e)
		{
			//prepare env. for mp3 scanning
			this.suspendPreview = true;
			string sourcePath = (treeView.GetSelectedNodePath() + "\\");
			this.Cursor = Cursors.WaitCursor;
			string prevStatusText = this.statusBarFileCount.Text;
			
			ID3Tag myTag;
			string nonMP3FilesEncountered = "";
			int nonMP3FilesCount=0;
			
			


			foreach (ListViewItem li in files.Items)
			{
				this.statusBarFileCount.Text = "Scanning: " + li.Text + "...";
				// A non-null tag marks an MP3, whatever its extension.
				myTag = ID3Reader.GetFileInfo(sourcePath +li.SubItems[1].Text);
				if (myTag !=null)//if MP3
				{
					li.Checked = true;
					int pos = li.Text.LastIndexOf(".");				
					int Length = li.Text.Length - pos;
					// A name without a dot has the "(none)" entry of the file type lists.
					string ext = pos < 0 ? "(none)" : li.Text.Substring( pos, Length);
					if (ext.ToLower(CultureInfo.InvariantCulture)!=".mp3")
					{
						// Extensions are kept as a comma-separated list, and each one is added
						// only once.
						if (nonMP3FilesEncountered.IndexOf(ext + ",")<0)
						{
							nonMP3FilesEncountered = nonMP3FilesEncountered + ext + ",";
						}
						nonMP3FilesCount = nonMP3FilesCount+1;
					}
					// The locked "MP3" tag marks the item for tag-based naming.
					ManualData md = new ManualData();
					md.Type = "MP3";
					md.Locked = true;
					li.Tag=(md);
					li.Checked = true;
				}
				else //not MP3
				{
					li.Checked = false;
				}
			}
				string[] ExtsEncountered;
				// Only the non-.mp3 extensions found are listed and preselected, to be changed to
				// .mp3.
				if (nonMP3FilesCount >0 && this.checkBoxChangeExtToMP3.Checked)
				{
					ExtsEncountered = nonMP3FilesEncountered.Split(',');
					this.fileTypesList2.Items.Clear();
					foreach (string ftv in ExtsEncountered)
					{
						if (ftv.Length != 0 && ftv.ToLower(CultureInfo.InvariantCulture) != ".mp3")
						{
							fileTypesList2.Items.Add(ftv,true);
						}
					}

					this.changeExtensions.Checked = true;
					this.changeExtensionsTo.Text = ".mp3";
				}
			

			this.Cursor = Cursors.Default;
			this.suspendPreview = false;
			this.statusBarFileCount.Text = prevStatusText;
			this.GeneratePreview(null,null);
			if (files.View == View.Details)
			{
				files.View = View.SmallIcon;
				files.View = View.Details;
			}
		}

		private void checkBoxRenameMP3s_CheckedChanged(object sender, System.EventArgs e)
		{
			this.groupBoxMP3NameFormat.Enabled = this.checkBoxRenameMP3s.Checked;
		}



	}//end of Form1 class
}//end of namespace
