#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Collections;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.Design;

#endregion

namespace PowerRenamer.UI
{
	/// <summary>
	/// List view of a folder's subfolders and files with shell icons, optional detail columns and
	/// multi-column sorting.
	/// </summary>
	[ToolboxBitmap( typeof( FilesListView ) )]
	public class FilesListView : ListView
	{
		#region Class Vars
		private ColumnHeader columnName;
		private ColumnHeader columnSize;
		private ColumnHeader columnType;
		private ColumnHeader columnCreated;
		private ColumnHeader columnAccessed;
		private ColumnHeader columnModified;
		private ColumnHeader columnAttributes;
		private ColumnHeader columnFullPath;
		private ImageList filesListViewImageListSmall;
		private ImageList filesListViewImageListLarge;
		private string currentFolder = "";
		private bool showFolders = true;
		private string fileMask = "*.*";
		private int folderCount = 0;
		private int fileCount = 0;
		private bool showSize=false;
		private bool showType=false;
		private bool showCreated=false;
		private bool showAccessed=false;
		private bool showModified=false;
		private bool showAttributes=false;
		private bool showFullPath=false;
		private ListViewSorter fileListViewSorter;
		private Form parentForm;
		private Hashtable extensionImages;
		private Hashtable extensionDescriptions;
		/// <summary>
		/// Extensions whose icon belongs to each file rather than the type, so their icons are
		/// never shared through the cache.
		/// </summary>
		private string uniqueExtensions = ".exe.url.lnk.ico.cur";
		private ExtractIcons ei = new ExtractIcons();

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region Class Constructor
		public FilesListView()
		{
			//get rid of all the garbage from any previous loads
			System.GC.Collect();

			// Required for Windows Form Designer support
			InitializeComponent();
			InitializeImageLists();
			fileListViewSorter=new ListViewSorter();
			extensionImages=new Hashtable();
			extensionDescriptions=new Hashtable();
		}
		#endregion

		#region Initialize functions - needs to be overidden - will lockup if done in ctor
		/// <summary>
		/// Columns and sorter are built once the first handle exists, so Show* flags must be set
		/// before that; later changes only invalidate, and a recreated handle keeps them.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated (e);

			if(this.columnName!=null)
				return;
			parentForm=this.FindForm();
			this.InitializeColumns();
			this.InitializeSorter();
		}
		#endregion

		#region InitializeComponent
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}



		/// <summary>
		/// Sort types follow the same conditional order as InitializeColumns; unfilled slots stay
		/// None, so clicks there are ignored.
		/// </summary>
		private void InitializeSorter()
		{
			//set the ordering type:

			ListViewCompareType[] columnHeaders=new ListViewCompareType[8];

			//the name is a string
			columnHeaders[0]=ListViewCompareType.String;

			int nextColumn=1;
			if(showSize==true)
			{
				columnHeaders[nextColumn]=ListViewCompareType.FileSize;
				nextColumn++;
			}
			if(showType==true)
			{
				columnHeaders[nextColumn]=ListViewCompareType.String;
				nextColumn++;
			}
			if(showCreated==true)
			{
				columnHeaders[nextColumn]=ListViewCompareType.Date;
				nextColumn++;
			}
			if(showAccessed==true)
			{
				columnHeaders[nextColumn]=ListViewCompareType.Date;
				nextColumn++;
			}
			if(showModified==true)
			{
				columnHeaders[nextColumn]=ListViewCompareType.Date;
				nextColumn++;
			}
			if(showAttributes==true)
			{
				columnHeaders[nextColumn]=ListViewCompareType.String;
				nextColumn++;
			}
			if(showFullPath==true)
			{
				columnHeaders[nextColumn]=ListViewCompareType.String;
				nextColumn++;
			}

			fileListViewSorter.SetColumns(columnHeaders);
			fileListViewSorter.Enabled=true;
			this.ColumnClick+=new ColumnClickEventHandler(fileListViewSorter.OnListViewColumnClick);

			// parentForm is null when the list is not on a form yet.
			if(parentForm!=null)
				fileListViewSorter.ParentForm=parentForm;
		}

		private void InitializeColumns()
		{
			// Column order must match CreateStringArray and InitializeSorter, or sub-items and
			// sort types fall out of step.
			this.columnName = new ColumnHeader();
			this.columnSize = new ColumnHeader();
			this.columnType = new ColumnHeader();
			this.columnCreated = new ColumnHeader();
			this.columnAccessed = new ColumnHeader();
			this.columnModified = new ColumnHeader();
			this.columnAttributes = new ColumnHeader();
			this.columnFullPath = new ColumnHeader();

			this.columnName.Text="Name";
			this.columnSize.Text="Size";
			this.columnType.Text="Type";
			this.columnCreated.Text="Date Created";
			this.columnAccessed.Text="Date Accessed";
			this.columnModified.Text="Date Modified";
			this.columnAttributes.Text="Attributes";
			this.columnFullPath.Text="Full Path";

			this.columnName.Width=200;
			this.columnSize.Width=80;
			this.columnType.Width=80;
			this.columnCreated.Width=120;
			this.columnAccessed.Width=120;
			this.columnModified.Width=120;
			this.columnAttributes.Width=120;
			this.columnFullPath.Width=200;

			this.Columns.Add(this.columnName);

			if(showSize==true)
				this.Columns.Add(this.columnSize);

			if(showType==true)
				this.Columns.Add(this.columnType);

			if(showCreated==true)
				this.Columns.Add(this.columnCreated);

			if(showAccessed==true)
				this.Columns.Add(this.columnAccessed);

			if(showModified==true)
				this.Columns.Add(this.columnModified);

			if(showAttributes==true)
				this.Columns.Add(this.columnAttributes);

			if(showFullPath==true)
				this.Columns.Add(this.columnFullPath);
		}

		/// <summary>
		/// Both image lists share indices: each icon is added to small and large lists together, so
		/// one ImageIndex serves both.
		/// </summary>
		private void InitializeImageLists()
		{
			this.filesListViewImageListSmall = new ImageList();
			this.filesListViewImageListSmall.ColorDepth = Globals.ImageListColorDepth;
			this.filesListViewImageListSmall.ImageSize = new Size( 16, 16 );
			this.filesListViewImageListSmall.TransparentColor = System.Drawing.Color.Transparent;

			this.filesListViewImageListLarge = new ImageList();
			this.filesListViewImageListLarge.ColorDepth = Globals.ImageListColorDepth;
			this.filesListViewImageListLarge.ImageSize = new Size( 32, 32 );
			this.filesListViewImageListLarge.TransparentColor = System.Drawing.Color.Transparent;

			this.SmallImageList = this.filesListViewImageListSmall;
			this.LargeImageList = this.filesListViewImageListLarge;

		}

		#endregion
		#region Dispose		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				filesListViewImageListSmall.Dispose();
				filesListViewImageListLarge.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Properties and Methods
		#region Browsing properties and methods
		/// <summary>
		/// Gets/Sets the root folder which populates the values of this ListView.
		/// </summary>
		public string CurrentFolder
		{
			get
			{
				return currentFolder;
			}
			set
			{
				// Setting the folder also lists it immediately, even when the value is unchanged.
				this.NavigateTo( value );
			}
		}

		/// <summary>
		/// Gets/Sets a value indicating whether folders are shown in the contents of the root folder
		/// </summary>
		public bool ShowFolders
		{
			get
			{
				return showFolders;
			}
			set
			{
				showFolders = value;
			}
		}

		/// <summary>
		/// Gets/Sets the mask for the displayed filenames.
		/// </summary>
		public string FileMask
		{
			get
			{
				return fileMask;
			}
			set
			{
				fileMask = value;
			}
		}

		/// <summary>
		/// Gets the number of images in this FilesListView.
		/// </summary>
		public int GetImageCount
		{
			get
			{
				// Large and small lists hold the same count, so either list gives the image total.
				return filesListViewImageListLarge.Images.Count;
			}
		}
		/// <summary>
		/// Gets the number of folders in this FilesListView.
		/// </summary>
		public int GetFolderCount
		{
			get
			{
				return this.folderCount;
			}
		}

		/// <summary>
		/// Gets the number of files in this FilesListView.
		/// </summary>
		public int GetFileCount
		{
			get
			{
				return this.fileCount;
			}
		}

		/// <summary>
		/// Gets/Sets the ShowSize value in this ListView
		/// </summary>
		public bool ShowSize
		{
			get
			{
				return showSize;
			}
			set
			{
				showSize=value;
				// Only repaints; the column is not added or removed once columns exist.
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets/Sets the ShowType value in this ListView
		/// </summary>
		public bool ShowType
		{
			get
			{
				return showType;
			}
			set
			{
				showType=value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets/Sets the ShowCreated value in this ListView
		/// </summary>
		public bool ShowCreated
		{
			get
			{
				return showCreated;
			}
			set
			{
				showCreated=value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets/Sets the ShowAccessed value in this ListView
		/// </summary>
		public bool ShowAccessed
		{
			get
			{
				return showAccessed;
			}
			set
			{
				showAccessed=value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets/Sets the ShowModified value in this ListView
		/// </summary>
		public bool ShowModified
		{
			get
			{
				return showModified;
			}
			set
			{
				showModified=value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets/Sets the ShowAttributes value in this ListView
		/// </summary>
		public bool ShowAttributes
		{
			get
			{
				return showAttributes;
			}
			set
			{
				showAttributes=value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets/Sets the ShowFullPath value in this ListView
		/// </summary>
		public bool ShowFullPath
		{
			get
			{
				return showFullPath;
			}
			set
			{
				showFullPath=value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Browses to the given <paramref name="folderPath"/> and populates
		/// the Items collection of this FilesListView with the files and folders
		/// located at <paramref name="folderPath"/>.
		/// </summary>
		/// <param name="folderPath">The folder path to browse.</param>
		public void NavigateTo( string folderPath )
		{
			currentFolder = folderPath ;
			ListFiles();
		}

		/// <summary>
		/// Refreshes the contents of the currently selected folder on this FilesListView.
		/// </summary>
		public override void Refresh()
		{
			ListFiles();
			base.Refresh();
		}

		/// <summary>
		/// Lists the contents of the currently selected folder on this FilesListView.
		/// </summary>
		private void ListFiles()
		{
			// Clearing images and items in its own update pair before refilling; the extension
			// icon cache is cleared with the images since its indices point into them.
			if(parentForm!=null)parentForm.Cursor=Cursors.WaitCursor;
			this.BeginUpdate();
			filesListViewImageListSmall.Images.Clear();
			filesListViewImageListLarge.Images.Clear();
			this.Items.Clear();
			extensionImages.Clear();
			this.EndUpdate();
			this.BeginUpdate();

			folderCount = 0;
			fileCount = 0;

			// A missing folder leaves the list empty with zero counts and no message.
			if( Directory.Exists( currentFolder ))
			{
				DirectoryInfo folder = new DirectoryInfo( currentFolder );

				if( showFolders )
				{
					try
					{
						foreach( DirectoryInfo folderItem in folder.GetDirectories() )
						{
							FilesListViewItem folderViewItem = new FilesListViewItem();

							folderViewItem.ItemType = ItemTypes.Folder;
							folderViewItem.FileName = folderItem.Name;
							folderViewItem.FileBytes = 0;
							folderViewItem.FullPath = folderItem.FullName;
							folderCount++;

							// Second call overwrites the first index, which is the same because
							// both lists grow in step.
							folderViewItem.ImageIndex = ei.GetIcon( folderViewItem.FullPath,false,false,filesListViewImageListSmall);
							folderViewItem.ImageIndex = ei.GetIcon( folderViewItem.FullPath,true,false,filesListViewImageListLarge);

							folderViewItem.Text = folderItem.Name;
							folderViewItem.SubItems.AddRange
								( this.CreateStringArray
								(
									"",
									"File Folder",
									folderItem.CreationTime.ToShortDateString() + " " + folderItem.CreationTime.ToShortTimeString(),
									folderItem.LastAccessTime.ToShortDateString() + " " + folderItem.LastAccessTime.ToShortTimeString(),
									folderItem.LastWriteTime.ToShortDateString() + " " + folderItem.LastWriteTime.ToShortTimeString(),
									folderItem.Attributes.ToString(),
									folderItem.FullName
								) );

								this.Items.Add( folderViewItem );

							}
						}
					catch{};
				}
				
				string filemask = "*.*";
				bool singleExtension = false;
				// A mask with no ';' goes straight to GetFiles; a multi-part mask lists everything
				// and filters by extension below.
				if ( fileMask.IndexOf( ";" ) < 0 )
				{
					filemask = fileMask;
					singleExtension = true;
				}
				
				try
				{
					foreach( FileInfo fileItem in folder.GetFiles( filemask ) )
					{
						if ( !singleExtension )
						{
							// Substring match: ".htm" also matches a mask that contains ".html",
							// and an extension-less file matches any mask since its empty
							// extension is always found.
							if ( fileMask.ToLower().IndexOf( fileItem.Extension.ToLower() ) > -1 )
							{
								AddFileItem( fileItem );
							}
						}
						else
						{
							AddFileItem( fileItem );
						}
					}
				}
				catch( Exception ex )
				{
					// EndUpdate here plus the one at the end leaves BeginUpdate and EndUpdate
					// counts unbalanced only in this path.
					this.EndUpdate();
					MessageBox.Show( "Access was denied to the folder:\n" + folder.FullName + "\n The error reported was:\n" + ex.Message );					
				}
			}
			
			if(parentForm!=null)parentForm.Cursor=Cursors.Default;

			this.EndUpdate();
		}


		/// <summary>
		/// Joins the visible column values with '?' and splits them again, yielding one string per
		/// shown column plus a trailing empty entry.
		/// </summary>
		private string[] CreateStringArray(string size,string type,string created,string accessed,string modified,string attribs,string fullPath)
		{
			string columnItems="";

			if(showSize==true)
				columnItems+= size + "?";
			if(showType==true)
				columnItems+= type + "?";
			if(showCreated==true)
				columnItems+= created + "?";
			if(showAccessed==true)
				columnItems+= accessed + "?";
			if(showModified==true)
				columnItems+= modified + "?";
			if(showAttributes==true)
				columnItems+= attribs + "?";
			if(showFullPath==true)
				columnItems+= fullPath + "?";

			return columnItems.Split(new char[]{'?'});
		}

		private void AddFileItem( FileInfo item )
		{
			FilesListViewItem fileViewItem = new FilesListViewItem();

			fileViewItem.ItemType = ItemTypes.File;
			fileViewItem.FileName = item.Name ;
			fileViewItem.FileBytes = item.Length ;
			fileViewItem.FullPath = item.FullName ;
			fileCount++;

			// Icon is reused per lower-cased extension, except for extensions listed in
			// uniqueExtensions.
			if( extensionImages.ContainsKey( item.Extension.ToLower() ) && uniqueExtensions.IndexOf( item.Extension.ToLower() ) < 0 )
			{
				fileViewItem.ImageIndex=(int)extensionImages[item.Extension.ToLower()];
			}
			else
			{
				fileViewItem.ImageIndex = ei.GetIcon( fileViewItem.FullPath,false,false,filesListViewImageListSmall);
				fileViewItem.ImageIndex = ei.GetIcon( fileViewItem.FullPath,true,false,filesListViewImageListLarge);
				if( uniqueExtensions.IndexOf( item.Extension.ToLower() ) < 0 )
					extensionImages.Add( item.Extension.ToLower(), fileViewItem.ImageIndex);
			}

			string fileType;
			if( extensionDescriptions.ContainsKey( item.Extension.ToLower() ) )
			{
				fileType = (string)extensionDescriptions[item.Extension.ToLower()];
			}
			else
			{
				// Type description is looked up once per extension and cached for the rest of the
				// listing.
				fileType = ShellOperations.GetFileType( item.Extension );
				extensionDescriptions.Add( item.Extension.ToLower() , fileType ) ;
			}

			fileViewItem.Text = item.Name;
			fileViewItem.SubItems.AddRange
				( this.CreateStringArray
				(
					BytesToKB( item.Length ),
					fileType,
					item.CreationTime.ToShortDateString() + " " + item.CreationTime.ToShortTimeString(),
					item.LastAccessTime.ToShortDateString() + " " + item.LastAccessTime.ToShortTimeString(),
					item.LastWriteTime.ToShortDateString() + " " + item.LastWriteTime.ToShortTimeString(),
					item.Attributes.ToString(),
					item.FullName
				) );

			this.Items.Add( fileViewItem );
		}
		#endregion
		#region Private utility functions
		/// <summary>
		/// Any non-zero size under 1024 bytes shows as 1 KB; e.g. 1536 bytes gives 1 KB and
		/// 2,560,000 gives "2,500 KB".
		/// </summary>
		private static string BytesToKB( long bytes )
		{
			int kb;
			
			if ( bytes == 0 )
				kb = 0;
			else if ( bytes < 1024 )
				kb = 1;
			else
				kb = (int)(bytes/1024);

			return string.Format( "{0:N0}",kb ) + " KB" ;
		}
		#endregion
		#endregion//region Properties and Methods
	}//class FilesListView
}
