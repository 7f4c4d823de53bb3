/*
 * Declares the state of a Windows Forms window built from a folder tree, a file list whose columns
 * are named for MP3 tag fields, a tabbed set of editing options, a toolbar, a status bar, a main
 * menu and a context menu. Most fields are control references. A few hold plain state: colours, a
 * string array, flags, a Shell32 Shell object, and a saved rectangle with its window state. Two
 * fields are public, a folder string and a flag, so code holding the form can set or read them.
 * Dispose frees the component container only on the explicit disposal path, then always hands off
 * to the base Form.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Shell32;

namespace PowerRenamer
{
	public partial class MP3TaggerForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// xRes and yRes are plain ints with no initial value here, so each is zero until assigned.
		/// </summary>
		private int xRes;
		private int yRes;
		/// <summary>
		/// Shell is the Shell32 COM automation object, reached through a runtime callable wrapper.
		/// It is not held in the components container, so the Dispose below does not release it.
		/// </summary>
		private Shell shell;
		/// <summary>
		/// Public and unassigned here, so it is null until set, and code reading it must allow for
		/// null.
		/// </summary>
		public string startupFolder;
		/// <summary>
		/// Color is a struct, so an unassigned Color is Color.Empty, not black, until one of these
		/// two is set.
		/// </summary>
		private System.Drawing.Color highlightColor;
		private System.Drawing.Color nameChangedColor;
		/// <summary>
		/// Null until assigned. An array's length is fixed once created, so reordering entries
		/// means swapping within it or replacing it.
		/// </summary>
		private string[] parsingOrderArray;
		/// <summary>
		/// The form reference and the imageViewerOpen flag are separate fields, so whatever code
		/// changes one must keep the other in step.
		/// </summary>
		private ImageViewerForm ivf;
		private bool imageViewerOpen;
		private bool showTips;
		/// <summary>
		/// Public flag that starts false.
		/// </summary>
		public bool returnToPowerRenamer;
		/// <summary>
		/// Rectangle and FormWindowState are value types; unassigned, they are an empty rectangle
		/// and FormWindowState.Normal.
		/// </summary>
		private System.Drawing.Rectangle dimensions;
		private System.Windows.Forms.FormWindowState windowState;
		/// <summary>
		/// MainMenu, ToolBar, StatusBar and ContextMenu are the older WinForms bar and menu
		/// classes, so their entries are MenuItem and ToolBarButton objects rather than ToolStrip
		/// items.
		/// </summary>
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.StatusBar statusBar1;
		/// <summary>
		/// Buttons, list items and tab pages pick ImageList images by index or key, so inserting or
		/// reordering images shifts the indices they refer to.
		/// </summary>
		private System.Windows.Forms.ImageList imageListToolBar;
		private System.Windows.Forms.ImageList imageListSmall;
		private System.Windows.Forms.StatusBarPanel statusBarPanelLeft;
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Splitter splitterBottom;
		private System.Windows.Forms.Panel panelLeft;
		private PowerRenamer.UI.FolderTreeView treeView;
		private PowerRenamer.CollapsibleSplitter splitterLeft;
		private System.Windows.Forms.Panel panelRight;
		// MP3 Stuff
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader columnFilename;
		private System.Windows.Forms.ColumnHeader columnArtist;
		private System.Windows.Forms.ColumnHeader columnTitle;
		private System.Windows.Forms.ColumnHeader columnAlbum;
		private System.Windows.Forms.ColumnHeader columnYear;
		private System.Windows.Forms.ColumnHeader columnTrack;
		private System.Windows.Forms.ColumnHeader columnGenre;
		private System.Windows.Forms.ColumnHeader columnComments;
		private System.Windows.Forms.Panel panelBottomLeft;
		private System.Windows.Forms.Panel panelBottomRight;
		private System.Windows.Forms.Panel panelBottomCenter;
		/// <summary>
		/// In a CheckedListBox, checked state is separate from selection: CheckedItems and
		/// SelectedItems are different collections.
		/// </summary>
		private System.Windows.Forms.CheckedListBox nameComponents;
		private PowerRenamer.TelvidexGroupBox groupBoxParsingOrder;
		private System.Windows.Forms.CheckBox checkBoxUseFolderName;
		private PowerRenamer.TelvidexButton buttonParsingOrderUp;
		private PowerRenamer.TelvidexButton buttonParsingOrderDown;
		private System.Windows.Forms.TabPage tabPageRemoveText;
		private System.Windows.Forms.TabPage tabPageReplaceText;
		private System.Windows.Forms.TabPage tabPageCaseOptions;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		/// <summary>
		/// A second ListView, with a single ColumnHeader, columnHeader1.
		/// </summary>
		private System.Windows.Forms.ListView parsingOrder;
		private System.Windows.Forms.ToolBarButton toolBarReset;
		private System.Windows.Forms.ToolBarButton toolBarViewer;
		private System.Windows.Forms.ToolBarButton toolBarEditTag;
		private System.Windows.Forms.ToolBarButton toolBarRename;
		private System.Windows.Forms.ToolBarButton sep1;
		private System.Windows.Forms.ToolBarButton toolBarUndo;
		/// <summary>
		/// System.Windows.Forms.Timer raises Tick on the UI thread through the message loop. Its
		/// handler may touch controls directly, but a slow handler freezes the window.
		/// </summary>
		private System.Windows.Forms.Timer checkChangedTimer;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPageFillText;
		private System.Windows.Forms.ImageList imageListTabControl;
		private System.Windows.Forms.TabPage tabPageNumbers;
		// Controls for Fill Text Tab
		private System.Windows.Forms.CheckBox checkBoxFillArtistName;
		private System.Windows.Forms.TextBox textBoxFillArtistName;
		private System.Windows.Forms.CheckBox checkBoxFillTitle;
		private System.Windows.Forms.CheckBox checkBoxFillAlbum;
		private System.Windows.Forms.CheckBox checkBoxFillYear;
		private System.Windows.Forms.CheckBox checkBoxFillGenre;
		private System.Windows.Forms.CheckBox checkBoxFillComments;
		private System.Windows.Forms.TextBox textBoxFillComments;
		private System.Windows.Forms.TextBox textBoxFillYear;
		private System.Windows.Forms.TextBox textBoxFillAlbum;
		private System.Windows.Forms.TextBox textBoxFillTitle;
		private AutoCompleteComboBox comboBoxFillGenre;
		// End Fill Text Tab
		// Start Remove Text Tab
		private System.Windows.Forms.TextBox textBoxRemoveArtist2;
		private System.Windows.Forms.TextBox textBoxRemoveArtist1;
		private System.Windows.Forms.CheckBox checkBoxRemoveFromArtist;
		private System.Windows.Forms.CheckBox checkBoxRemoveComment2FirstOnly;
		private System.Windows.Forms.CheckBox checkBoxRemoveAlbum2FirstOnly;
		private System.Windows.Forms.CheckBox checkBoxRemoveTitle2FirstOnly;
		private System.Windows.Forms.CheckBox checkBoxRemoveArtist2FirstOnly;
		private System.Windows.Forms.TextBox textBoxRemoveComment2;
		private System.Windows.Forms.CheckBox checkBoxRemoveArtist1FirstOnly;

		private System.Windows.Forms.CheckBox checkBoxRemoveComment1FirstOnly;
		private System.Windows.Forms.TextBox textBoxRemoveComment1;
		private System.Windows.Forms.CheckBox checkBoxRemoveFromComment;
		private System.Windows.Forms.TextBox textBoxRemoveAlbum2;
		private System.Windows.Forms.CheckBox checkBoxRemoveAlbum1FirstOnly;
		private System.Windows.Forms.TextBox textBoxRemoveAlbum1;
		private System.Windows.Forms.CheckBox checkBoxRemoveFromAlbum;
		private System.Windows.Forms.TextBox textBoxRemoveTitle2;
		private System.Windows.Forms.CheckBox checkBoxRemoveTitle1FirstOnly;
		private System.Windows.Forms.TextBox textBoxRemoveTitle1;
		private System.Windows.Forms.CheckBox checkBoxRemoveFromTitle;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		// End Remove Text Tab
		// Start Replace Text Tab
		private System.Windows.Forms.CheckBox checkBoxReplaceCommentFirstOnly;
		private System.Windows.Forms.CheckBox checkBoxReplaceAlbumFirstOnly;
		private System.Windows.Forms.CheckBox checkBoxReplaceTitleFirstOnly;
		private System.Windows.Forms.CheckBox checkBoxReplaceArtistFirstOnly;
		private System.Windows.Forms.TextBox textBoxReplaceCommentWith;
		private System.Windows.Forms.TextBox textBoxReplaceCommentThis;
		private System.Windows.Forms.CheckBox checkBoxReplaceComment;
		private System.Windows.Forms.TextBox textBoxReplaceAlbumWith;
		private System.Windows.Forms.TextBox textBoxReplaceAlbumThis;
		private System.Windows.Forms.CheckBox checkBoxReplaceAlbum;
		private System.Windows.Forms.TextBox textBoxReplaceTitleWith;
		private System.Windows.Forms.TextBox textBoxReplaceTitleThis;
		private System.Windows.Forms.CheckBox checkBoxReplaceTitle;
		private System.Windows.Forms.TextBox textBoxReplaceArtistWith;
		private System.Windows.Forms.TextBox textBoxReplaceArtistThis;
		private System.Windows.Forms.CheckBox checkBoxReplaceArtist;
		// End Replace Text Tab
		// Start Case Options Tab
		private System.Windows.Forms.RadioButton radioButtonCommentCapAll;
		private System.Windows.Forms.RadioButton radioButtonCommentCapFirst;
		private System.Windows.Forms.RadioButton radioButtonCommentUpperCase;
		private System.Windows.Forms.RadioButton radioButtonCommentLowerCase;
		private System.Windows.Forms.CheckBox checkBoxCommentCase;
		private System.Windows.Forms.RadioButton radioButtonAlbumCapAll;
		private System.Windows.Forms.RadioButton radioButtonAlbumCapFirst;
		private System.Windows.Forms.RadioButton radioButtonAlbumUpperCase;
		private System.Windows.Forms.RadioButton radioButtonAlbumLowerCase;
		private System.Windows.Forms.CheckBox checkBoxAlbumCase;
		private System.Windows.Forms.RadioButton radioButtonTitleCapAll;
		private System.Windows.Forms.RadioButton radioButtonTitleCapFirst;
		private System.Windows.Forms.RadioButton radioButtonTitleUpperCase;
		private System.Windows.Forms.RadioButton radioButtonTitleLowerCase;
		private System.Windows.Forms.CheckBox checkBoxTitleCase;
		private System.Windows.Forms.RadioButton radioButtonArtistCapAll;
		private System.Windows.Forms.RadioButton radioButtonArtistCapFirst;
		private System.Windows.Forms.RadioButton radioButtonArtistUpperCase;
		private System.Windows.Forms.RadioButton radioButtonArtistLowerCase;
		private System.Windows.Forms.CheckBox checkBoxArtistCase;
		// End Case Options Tab
		// **Start Numbers Options**
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label15;
		/// <summary>
		/// NumericUpDown.Value is a decimal kept between Minimum and Maximum. Setting it outside
		/// that range in code throws ArgumentOutOfRangeException, and using it as an int needs an
		/// explicit conversion.
		/// </summary>
		private System.Windows.Forms.NumericUpDown increment;
		private System.Windows.Forms.NumericUpDown startNumber;
		private System.Windows.Forms.RadioButton radioButtonSequentialTrackNumbers;
		private System.Windows.Forms.RadioButton radioButtonParseTrackNumbers;

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private PowerRenamer.TelvidexButton buttonFileOrderDown;
		private PowerRenamer.TelvidexButton buttonFileOrderUp;
		private PowerRenamer.TelvidexButton buttonRenameTags;
		/// <summary>
		/// Interval is in milliseconds, and Tick does not fire until Enabled is set true or Start
		/// is called.
		/// </summary>
		private System.Windows.Forms.Timer timerDelayUpdate;
		private System.Windows.Forms.TextBox textBoxSeparators;
		private System.Windows.Forms.Label label5;
		private PowerRenamer.TelvidexButton buttonSelectAllFiles;
		private PowerRenamer.TelvidexButton buttonResetOptions;
		private System.Windows.Forms.ContextMenu contextMenu;
		private PowerRenamer.TelvidexMenuItem menuEditID3Tag;
		private PowerRenamer.TelvidexMenuItem menuSwapArtistTitle;
		private PowerRenamer.TelvidexMenuItem menuSwapArtistAlbum;
		private PowerRenamer.TelvidexMenuItem menuSwapTitleAlbum;
		private PowerRenamer.TelvidexMenuItem menuPlayWithViewer;
		private PowerRenamer.TelvidexMenuItem menuLaunchFileWithShell;
		private System.Windows.Forms.ToolBarButton toolBarRenamer;
		private System.Windows.Forms.ToolBarButton sep2;
		// Stuff for Main Menu on Menu Bar
		private PowerRenamer.TelvidexMenuItem menuFile;
		private PowerRenamer.TelvidexMenuItem menuFileExit;
		private PowerRenamer.TelvidexMenuItem menuItem3;
		private PowerRenamer.TelvidexMenuItem menuTools;
		private PowerRenamer.TelvidexMenuItem menuToolsOpenPR;
		private PowerRenamer.TelvidexMenuItem menuToolsReset;
		private PowerRenamer.TelvidexMenuItem menuToolsViewer;
		private PowerRenamer.TelvidexMenuItem menuToolsEditID3;
		private PowerRenamer.TelvidexMenuItem menuToolsRenameTags;
		private PowerRenamer.TelvidexMenuItem menuToolsUndo;
		private PowerRenamer.TelvidexMenuItem menuHelp;
		private PowerRenamer.TelvidexMenuItem menuHelpContents;
		private PowerRenamer.TelvidexMenuItem menuHelpVisitWebsite;
		private PowerRenamer.TelvidexMenuItem menuHelpOnlineSupport;
		private PowerRenamer.TelvidexMenuItem menuItem8;
		private PowerRenamer.TelvidexMenuItem menuItem15;
		private PowerRenamer.TelvidexMenuItem menuHelpAbout;
		private System.Windows.Forms.Timer tipsTimer;
		private PowerRenamer.TelvidexMenuItem menuTipOfTheDay;
		private PowerRenamer.TelvidexMenuItem menuLockID3Info;
		private PowerRenamer.TelvidexMenuItem menuUnlockID3Info;
		private PowerRenamer.TelvidexMenuItem menuSplitter2;
		private PowerRenamer.TelvidexMenuItem menuSplitter1;
		private PowerRenamer.TelvidexMenuItem menuSplitter3;
		private PowerRenamer.TelvidexMenuItem menuSelectFiles;
		private PowerRenamer.TelvidexMenuItem menuDeselectFiles;
		private PowerRenamer.TelvidexMenuItem menuSplitter4;
		private PowerRenamer.TelvidexGroupBox groupBoxArtistCase;
		private PowerRenamer.TelvidexGroupBox groupBoxCommentsCase;
		private PowerRenamer.TelvidexGroupBox groupBoxAlbumCase;
		private PowerRenamer.TelvidexGroupBox groupBoxTitleCase;
		/// <summary>
		/// A third track-number radio button. It excludes the other two only if it shares their
		/// parent container.
		/// </summary>
		private System.Windows.Forms.RadioButton radioButtonFindTrackNumbers;

		private PowerRenamer.TelvidexGroupBox groupBoxNumberingOptions;
		// **End Numbers Options**
		private PowerRenamer.TelvidexButton buttonDeselectAllFiles;
		private System.Windows.Forms.MenuItem menuItem1;
		/// <summary>
		/// The lock tab holds seven check boxes: one each for album, title, artist, comments,
		/// genre, year and track numbers.
		/// </summary>
		private System.Windows.Forms.TabPage tabLockFields;
		private System.Windows.Forms.CheckBox checkBoxLockAlbum;
		private System.Windows.Forms.CheckBox checkBoxLockTitle;
		private System.Windows.Forms.CheckBox checkBoxLockArtist;
		private System.Windows.Forms.CheckBox checkBoxLockComments;
		private System.Windows.Forms.CheckBox checkBoxLockGenre;
		private System.Windows.Forms.CheckBox checkBoxLockYear;
		private System.Windows.Forms.CheckBox checkBoxLockTrackNumbers;
		/// <summary>
		/// A ListView uses a sorter only after it is assigned to ListViewItemSorter, and that
		/// assignment sorts the items at once.
		/// </summary>
		private ListViewSorter sorter;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true when called through Dispose() and false from the finalizer.
            // Managed objects are touched only on the true path, because during finalization they
            // may already have been finalized.
            if( disposing )
            {
                // The null check keeps Dispose from throwing if the container was never created.
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // Runs on both paths so the base Form can release its window handle and its own
            // resources; skipping it would leak that handle.
            base.Dispose( disposing );
        }
}
}
