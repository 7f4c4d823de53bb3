#region Using directives

using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Design;

#endregion

namespace PowerRenamer.UI
{
	/// <summary>
	/// FolderComboBox derives from ComboBox and fills itself with the 
	/// system folder hierarchy. Navigation and folder change notification
	/// can also be implmented with this control.
	/// </summary>
	[ToolboxBitmap( typeof( FolderComboBox ) ) ]
	public class FolderComboBox : ComboBox
	{
		#region Class variables
		private ImageList imageList;
		/// <summary>
		/// History is keyed 1..Count with consecutive integers, so Count is always the newest
		/// entry's key.
		/// </summary>
		private Hashtable history = new Hashtable();
		private bool working = false;
		private bool displayFullPath = true;
		private ExtractIcons ei = new ExtractIcons();
		private Form parentForm;
		#endregion
		#region Class Constructor
		public FolderComboBox()
		{
			this.DrawMode = DrawMode.OwnerDrawFixed;
			this.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ItemHeight = 16;

			imageList = new ImageList();
			imageList.ColorDepth = Globals.ImageListColorDepth;
			imageList.ImageSize = new Size( 16, 16 );
			imageList.TransparentColor = System.Drawing.Color.Transparent;
			
			this.SelectionChangeCommitted += new EventHandler( OnSelectionChangeCommitted );
			// Initial fill with an empty path; the first entry is then selected and recorded as
			// history key 1.
			shellOperations.PopulateComboBox( this, imageList, "" );
			this.SelectedIndex = 0;
			history.Add( 1, GetUnsafePath());

		}
		#endregion

		#region Initialize functions - needs to be overidden - will lockup if done in ctor
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated (e);

			parentForm=this.FindForm();
		}
		#endregion
		#region Public Properties and Methods
		/// <summary>
		/// Returns the currently selected folder 
		/// </summary>
		/// <returns>String of selected folder</returns>
		public string GetSelectedPath()
		{
			if(this.SelectedItem!=null)
				return shellOperations.GetComboPath(((FolderComboBoxItem)this.SelectedItem),true);
			else
				return"";
		}

		public bool DisplayFullPath
		{
			get
			{
				return displayFullPath;
			}
			set
			{
				displayFullPath = value;
			}
		}

		private ShellOperations shellOperations=new ShellOperations();
		/// <summary>
		/// Returns the currently selected folder (Without the translation of the Desktop to the Desktop Directory)
		/// </summary>
		/// <returns>String of selected folder</returns>
		public string GetUnsafePath()
		{
			if(this.SelectedItem!=null)
				return shellOperations.GetComboPath(((FolderComboBoxItem)this.SelectedItem),false);
			else
				return"";
		}

		public bool Working
		{
			get
			{
				return working;
			}
		}

		public void NavigateBackwards()
		{
			this.parentForm=this.FindForm();
			working = true;
			int historyCount = history.Count;

			// The first history entry is never removed, so going back always stops at the starting
			// folder.
			if ( historyCount > 1 )
			{
				if(this.parentForm!=null)parentForm.Cursor=Cursors.WaitCursor;
				// Removes the newest key, then reloads the entry now at the top of the history.
				history.Remove( historyCount );
				shellOperations.PopulateComboBox( this, imageList, (string)history[historyCount-1] );
				if(this.parentForm!=null)this.parentForm.Cursor=Cursors.Default;
			}

			working = false;

		}

		/// <summary>
		/// Moves FolderComboBox up one level on tha path
		/// </summary>
		public void NavigateUpOneLevel()
		{
			this.parentForm=this.FindForm();
			working=true;

			if(this.parentForm!=null)this.parentForm.Cursor=Cursors.WaitCursor;

			// Throws if nothing is selected.
			FolderComboBoxItem item = (FolderComboBoxItem)this.SelectedItem;
			if ( item.FolderPath != null )
			{
				string folderPath = item.FolderPath;

				// Requires a separator after the drive part, so a root such as "C:\" or "/" cannot go
				// up further.
				if ( Directory.Exists( folderPath ) && folderPath.Length > 2 && folderPath.IndexOf ( @"\", 2 ) > 0 )
				{
					string upOneFolder = folderPath.Substring ( 0, folderPath.LastIndexOf( @"\" ) );
					// Going up from "C:\Dir" yields "C:", which gets its backslash back to name
					// the drive root.
					if ( upOneFolder.IndexOf ( @"\" ) < 0 )
						upOneFolder = upOneFolder + @"\" ;
					if ( upOneFolder != folderPath )
					{
						shellOperations.PopulateComboBox( this, imageList, upOneFolder  );
						this.AddHistoryItem();
					}
				}
			}

			if(this.parentForm!=null)this.parentForm.Cursor=Cursors.Default;
			working = false;
		}

		/// <summary>
		/// Navigates the control to the given folderPath.
		/// </summary>
		/// <param name="folderPath">Folder path to show in the ComboBox</param>
		public bool NavigateTo( string folderPath )
		{
			this.parentForm=this.FindForm();
			this.working=true;


			if(this.parentForm!=null)this.parentForm.Cursor=Cursors.AppStarting;


			this.shellOperations.PopulateComboBox( this, this.imageList, folderPath );

			// A path that selects nothing falls back to the first entry before being recorded in
			// history.
			if(this.SelectedIndex<0)
				this.SelectedIndex=0;

			this.AddHistoryItem();
			if(this.parentForm!=null)this.parentForm.Cursor=Cursors.Default;

			working = false;

			// Always returns false, whatever the navigation result.
			return false;
		}
		#endregion
		#region Private Functions
		protected override void OnDrawItem( DrawItemEventArgs ea )
		{
			// Check for valid index.
			if( ea.Index > -1 )
			{
				//Notify OS that the item is being redrawn.
				ea.DrawBackground();
				ea.DrawFocusRectangle();

				FolderComboBoxItem item;
				// Save the size of the image being used.
				Size size = imageList.ImageSize ;
				//Get the item being redrawn.
				Rectangle bounds = ea.Bounds;
				SolidBrush brush = new SolidBrush(ea.ForeColor);
				item = (FolderComboBoxItem)this.Items[ea.Index];
				//Check if there is an image to use.
				if ( item.ImageIndex != -1 )
				{
					// Calculate the offset of the item so that heirarchical
					// relationships can be indicated in the ComboBox list.
					int indent = item.Indent * 10;
					// The closed edit area draws without indent and may show the full path when it
					// exists on disk.
					if( ( ea.State & DrawItemState.ComboBoxEdit ) != 0)
					{
						imageList.Draw(ea.Graphics, bounds.Left + 3, bounds.Top, item.ImageIndex);
						if(this.displayFullPath&&Directory.Exists(item.FolderPath))
							ea.Graphics.DrawString(item.FolderPath, ea.Font, brush,bounds.Left + 3 +size.Width,bounds.Top);
						else
							ea.Graphics.DrawString(item.Text, ea.Font, brush,bounds.Left + 3 +size.Width,bounds.Top);
					}
					else
					{
						imageList.Draw(ea.Graphics, bounds.Left + 3 + indent, bounds.Top,item.ImageIndex);
						ea.Graphics.DrawString(item.Text, ea.Font, brush, bounds.Left + 3 + size.Width + indent,bounds.Top);
					}
				}
				else
				{
					ea.Graphics.DrawString(item.Text, ea.Font, brush, bounds.Left , bounds.Top);
				}
				brush.Dispose();

				base.OnDrawItem (ea);
			}
		}

		private void OnSelectionChangeCommitted( object sender, EventArgs e )
		{
			this.AddHistoryItem();
		}

		private void AddHistoryItem()
		{
			// Entries without a folder path are not recorded; a null selection throws here.
			FolderComboBoxItem item = (FolderComboBoxItem)this.SelectedItem;
			if ( item.FolderPath != null )
			{
				string folderPath = item.FolderPath;
				history.Add( history.Count + 1, folderPath );
			}

		}

		#endregion
		
	}//class FolderComboBox
}
