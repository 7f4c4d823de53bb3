using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Shell32;

namespace PowerRenamer
{
	public partial class MP3TaggerForm : System.Windows.Forms.Form
	{
		#region Constructor
		public MP3TaggerForm()
		{
			InitializeComponent();
			xRes = Screen.PrimaryScreen.Bounds.Width;
			yRes = Screen.PrimaryScreen.Bounds.Height;
			shell = new Shell();
			highlightColor = Color.FromArgb(255, 255, 210);
			nameChangedColor = Color.FromArgb(200, 240, 200);
			// The labels ParseTheParseOrder knows, in their first order; the first three are ticked.
			parsingOrderArray = new string[] { "Artist", "Title", "Album", "Track #", "Year", "Genre", "Comments" };
			startupFolder = "";
			RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\PowerRenamer\\MP3Tagger\\");
			showTips = Convert.ToBoolean(rk == null ? true : rk.GetValue("ShowTips", true));
			if (rk != null && rk.GetValue("Left") != null) StartPosition = FormStartPosition.Manual;
			// The viewer exists before it is first shown, because the preview asks it which file
			// it is playing.
			ivf = new ImageViewerForm(xRes, yRes);
			// The bounds are put back once the form has scaled itself to the screen's font.
			Load += new EventHandler(RestoreLayout);
		}

		/// <summary>
		/// Reads back the bounds MP3TaggerForm_Closing saved; missing values keep the designer's.
		/// </summary>
		private void RestoreLayout(object sender, EventArgs e)
		{
			RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\PowerRenamer\\MP3Tagger\\");
			if (rk != null && rk.GetValue("Width") != null)
			{
				Bounds = new Rectangle((int)rk.GetValue("Left"), (int)rk.GetValue("Top"), (int)rk.GetValue("Width"), (int)rk.GetValue("Height"));
				FormWindowState state = (FormWindowState)(int)rk.GetValue("WindowState", 0);
				if (state != FormWindowState.Minimized) WindowState = state;
			}
			dimensions = new Rectangle(Location, Size);
			windowState = WindowState;
		}
		#endregion Constructor

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuFile = new PowerRenamer.TelvidexMenuItem();
			this.menuFileExit = new PowerRenamer.TelvidexMenuItem();
			this.menuTools = new PowerRenamer.TelvidexMenuItem();
			this.menuToolsOpenPR = new PowerRenamer.TelvidexMenuItem();
			this.menuItem3 = new PowerRenamer.TelvidexMenuItem();
			this.menuToolsReset = new PowerRenamer.TelvidexMenuItem();
			this.menuToolsViewer = new PowerRenamer.TelvidexMenuItem();
			this.menuToolsEditID3 = new PowerRenamer.TelvidexMenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuToolsRenameTags = new PowerRenamer.TelvidexMenuItem();
			this.menuToolsUndo = new PowerRenamer.TelvidexMenuItem();
			this.menuHelp = new PowerRenamer.TelvidexMenuItem();
			this.menuHelpContents = new PowerRenamer.TelvidexMenuItem();
			this.menuTipOfTheDay = new PowerRenamer.TelvidexMenuItem();
			this.menuHelpVisitWebsite = new PowerRenamer.TelvidexMenuItem();
			this.menuHelpOnlineSupport = new PowerRenamer.TelvidexMenuItem();
			this.menuItem8 = new PowerRenamer.TelvidexMenuItem();
			this.menuItem15 = new PowerRenamer.TelvidexMenuItem();
			this.menuHelpAbout = new PowerRenamer.TelvidexMenuItem();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuEditID3Tag = new PowerRenamer.TelvidexMenuItem();
			this.menuPlayWithViewer = new PowerRenamer.TelvidexMenuItem();
			this.menuLaunchFileWithShell = new PowerRenamer.TelvidexMenuItem();
			this.menuSplitter1 = new PowerRenamer.TelvidexMenuItem();
			this.menuSwapArtistTitle = new PowerRenamer.TelvidexMenuItem();
			this.menuSwapArtistAlbum = new PowerRenamer.TelvidexMenuItem();
			this.menuSwapTitleAlbum = new PowerRenamer.TelvidexMenuItem();
			this.menuSplitter2 = new PowerRenamer.TelvidexMenuItem();
			this.menuLockID3Info = new PowerRenamer.TelvidexMenuItem();
			this.menuUnlockID3Info = new PowerRenamer.TelvidexMenuItem();
			this.menuSplitter3 = new PowerRenamer.TelvidexMenuItem();
			this.menuSelectFiles = new PowerRenamer.TelvidexMenuItem();
			this.menuDeselectFiles = new PowerRenamer.TelvidexMenuItem();
			this.menuSplitter4 = new PowerRenamer.TelvidexMenuItem();
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.toolBarRenamer = new System.Windows.Forms.ToolBarButton();
			this.sep2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarReset = new System.Windows.Forms.ToolBarButton();
			this.toolBarViewer = new System.Windows.Forms.ToolBarButton();
			this.toolBarEditTag = new System.Windows.Forms.ToolBarButton();
			this.sep1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarRename = new System.Windows.Forms.ToolBarButton();
			this.toolBarUndo = new System.Windows.Forms.ToolBarButton();
			this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
			this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
			this.imageListTabControl = new System.Windows.Forms.ImageList(this.components);
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.statusBarPanelLeft = new System.Windows.Forms.StatusBarPanel();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.treeView = new PowerRenamer.UI.FolderTreeView();
			this.splitterLeft = new PowerRenamer.CollapsibleSplitter();
			this.panelRight = new System.Windows.Forms.Panel();
			this.listView = new System.Windows.Forms.ListView();
			this.columnFilename = new System.Windows.Forms.ColumnHeader();
			this.columnArtist = new System.Windows.Forms.ColumnHeader();
			this.columnTitle = new System.Windows.Forms.ColumnHeader();
			this.columnAlbum = new System.Windows.Forms.ColumnHeader();
			this.columnYear = new System.Windows.Forms.ColumnHeader();
			this.columnTrack = new System.Windows.Forms.ColumnHeader();
			this.columnGenre = new System.Windows.Forms.ColumnHeader();
			this.columnComments = new System.Windows.Forms.ColumnHeader();
			this.panel1 = new System.Windows.Forms.Panel();
			this.buttonFileOrderUp = new PowerRenamer.TelvidexButton();
			this.buttonFileOrderDown = new PowerRenamer.TelvidexButton();
			this.splitterBottom = new System.Windows.Forms.Splitter();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.panelBottomLeft = new System.Windows.Forms.Panel();
			this.groupBoxParsingOrder = new PowerRenamer.TelvidexGroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxSeparators = new System.Windows.Forms.TextBox();
			this.parsingOrder = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.nameComponents = new System.Windows.Forms.CheckedListBox();
			this.buttonParsingOrderUp = new PowerRenamer.TelvidexButton();
			this.buttonParsingOrderDown = new PowerRenamer.TelvidexButton();
			this.checkBoxUseFolderName = new System.Windows.Forms.CheckBox();
			this.panelBottomCenter = new System.Windows.Forms.Panel();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageFillText = new System.Windows.Forms.TabPage();
			this.checkBoxFillArtistName = new System.Windows.Forms.CheckBox();
			this.textBoxFillArtistName = new System.Windows.Forms.TextBox();
			this.checkBoxFillTitle = new System.Windows.Forms.CheckBox();
			this.textBoxFillTitle = new System.Windows.Forms.TextBox();
			this.checkBoxFillAlbum = new System.Windows.Forms.CheckBox();
			this.textBoxFillAlbum = new System.Windows.Forms.TextBox();
			this.checkBoxFillYear = new System.Windows.Forms.CheckBox();
			this.textBoxFillYear = new System.Windows.Forms.TextBox();
			this.checkBoxFillGenre = new System.Windows.Forms.CheckBox();
			this.comboBoxFillGenre = new PowerRenamer.AutoCompleteComboBox();
			this.checkBoxFillComments = new System.Windows.Forms.CheckBox();
			this.textBoxFillComments = new System.Windows.Forms.TextBox();
			this.tabPageRemoveText = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.checkBoxRemoveFromArtist = new System.Windows.Forms.CheckBox();
			this.textBoxRemoveArtist1 = new System.Windows.Forms.TextBox();
			this.checkBoxRemoveArtist1FirstOnly = new System.Windows.Forms.CheckBox();
			this.textBoxRemoveArtist2 = new System.Windows.Forms.TextBox();
			this.checkBoxRemoveArtist2FirstOnly = new System.Windows.Forms.CheckBox();
			this.checkBoxRemoveFromTitle = new System.Windows.Forms.CheckBox();
			this.textBoxRemoveTitle1 = new System.Windows.Forms.TextBox();
			this.checkBoxRemoveTitle1FirstOnly = new System.Windows.Forms.CheckBox();
			this.textBoxRemoveTitle2 = new System.Windows.Forms.TextBox();
			this.checkBoxRemoveTitle2FirstOnly = new System.Windows.Forms.CheckBox();
			this.checkBoxRemoveFromAlbum = new System.Windows.Forms.CheckBox();
			this.textBoxRemoveAlbum1 = new System.Windows.Forms.TextBox();
			this.checkBoxRemoveAlbum1FirstOnly = new System.Windows.Forms.CheckBox();
			this.textBoxRemoveAlbum2 = new System.Windows.Forms.TextBox();
			this.checkBoxRemoveAlbum2FirstOnly = new System.Windows.Forms.CheckBox();
			this.checkBoxRemoveFromComment = new System.Windows.Forms.CheckBox();
			this.textBoxRemoveComment1 = new System.Windows.Forms.TextBox();
			this.checkBoxRemoveComment1FirstOnly = new System.Windows.Forms.CheckBox();
			this.textBoxRemoveComment2 = new System.Windows.Forms.TextBox();
			this.checkBoxRemoveComment2FirstOnly = new System.Windows.Forms.CheckBox();
			this.tabPageReplaceText = new System.Windows.Forms.TabPage();
			this.checkBoxReplaceArtist = new System.Windows.Forms.CheckBox();
			this.textBoxReplaceArtistThis = new System.Windows.Forms.TextBox();
			this.textBoxReplaceArtistWith = new System.Windows.Forms.TextBox();
			this.checkBoxReplaceArtistFirstOnly = new System.Windows.Forms.CheckBox();
			this.checkBoxReplaceTitle = new System.Windows.Forms.CheckBox();
			this.textBoxReplaceTitleThis = new System.Windows.Forms.TextBox();
			this.textBoxReplaceTitleWith = new System.Windows.Forms.TextBox();
			this.checkBoxReplaceTitleFirstOnly = new System.Windows.Forms.CheckBox();
			this.checkBoxReplaceAlbum = new System.Windows.Forms.CheckBox();
			this.textBoxReplaceAlbumThis = new System.Windows.Forms.TextBox();
			this.textBoxReplaceAlbumWith = new System.Windows.Forms.TextBox();
			this.checkBoxReplaceAlbumFirstOnly = new System.Windows.Forms.CheckBox();
			this.checkBoxReplaceComment = new System.Windows.Forms.CheckBox();
			this.textBoxReplaceCommentThis = new System.Windows.Forms.TextBox();
			this.textBoxReplaceCommentWith = new System.Windows.Forms.TextBox();
			this.checkBoxReplaceCommentFirstOnly = new System.Windows.Forms.CheckBox();
			this.tabPageCaseOptions = new System.Windows.Forms.TabPage();
			this.checkBoxArtistCase = new System.Windows.Forms.CheckBox();
			this.groupBoxArtistCase = new PowerRenamer.TelvidexGroupBox();
			this.radioButtonArtistLowerCase = new System.Windows.Forms.RadioButton();
			this.radioButtonArtistUpperCase = new System.Windows.Forms.RadioButton();
			this.radioButtonArtistCapFirst = new System.Windows.Forms.RadioButton();
			this.radioButtonArtistCapAll = new System.Windows.Forms.RadioButton();
			this.checkBoxTitleCase = new System.Windows.Forms.CheckBox();
			this.groupBoxTitleCase = new PowerRenamer.TelvidexGroupBox();
			this.radioButtonTitleLowerCase = new System.Windows.Forms.RadioButton();
			this.radioButtonTitleUpperCase = new System.Windows.Forms.RadioButton();
			this.radioButtonTitleCapFirst = new System.Windows.Forms.RadioButton();
			this.radioButtonTitleCapAll = new System.Windows.Forms.RadioButton();
			this.checkBoxAlbumCase = new System.Windows.Forms.CheckBox();
			this.groupBoxAlbumCase = new PowerRenamer.TelvidexGroupBox();
			this.radioButtonAlbumLowerCase = new System.Windows.Forms.RadioButton();
			this.radioButtonAlbumUpperCase = new System.Windows.Forms.RadioButton();
			this.radioButtonAlbumCapFirst = new System.Windows.Forms.RadioButton();
			this.radioButtonAlbumCapAll = new System.Windows.Forms.RadioButton();
			this.checkBoxCommentCase = new System.Windows.Forms.CheckBox();
			this.groupBoxCommentsCase = new PowerRenamer.TelvidexGroupBox();
			this.radioButtonCommentLowerCase = new System.Windows.Forms.RadioButton();
			this.radioButtonCommentUpperCase = new System.Windows.Forms.RadioButton();
			this.radioButtonCommentCapFirst = new System.Windows.Forms.RadioButton();
			this.radioButtonCommentCapAll = new System.Windows.Forms.RadioButton();
			this.tabPageNumbers = new System.Windows.Forms.TabPage();
			this.radioButtonParseTrackNumbers = new System.Windows.Forms.RadioButton();
			this.radioButtonFindTrackNumbers = new System.Windows.Forms.RadioButton();
			this.radioButtonSequentialTrackNumbers = new System.Windows.Forms.RadioButton();
			this.groupBoxNumberingOptions = new PowerRenamer.TelvidexGroupBox();
			this.label11 = new System.Windows.Forms.Label();
			this.startNumber = new System.Windows.Forms.NumericUpDown();
			this.label15 = new System.Windows.Forms.Label();
			this.increment = new System.Windows.Forms.NumericUpDown();
			this.tabLockFields = new System.Windows.Forms.TabPage();
			this.checkBoxLockArtist = new System.Windows.Forms.CheckBox();
			this.checkBoxLockTitle = new System.Windows.Forms.CheckBox();
			this.checkBoxLockAlbum = new System.Windows.Forms.CheckBox();
			this.checkBoxLockYear = new System.Windows.Forms.CheckBox();
			this.checkBoxLockTrackNumbers = new System.Windows.Forms.CheckBox();
			this.checkBoxLockGenre = new System.Windows.Forms.CheckBox();
			this.checkBoxLockComments = new System.Windows.Forms.CheckBox();
			this.panelBottomRight = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.buttonRenameTags = new PowerRenamer.TelvidexButton();
			this.buttonResetOptions = new PowerRenamer.TelvidexButton();
			this.buttonSelectAllFiles = new PowerRenamer.TelvidexButton();
			this.buttonDeselectAllFiles = new PowerRenamer.TelvidexButton();
			this.checkChangedTimer = new System.Windows.Forms.Timer(this.components);
			this.timerDelayUpdate = new System.Windows.Forms.Timer(this.components);
			this.tipsTimer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.startNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.increment)).BeginInit();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuFile,
																					 this.menuTools,
																					 this.menuHelp});
			this.menuFile.Text = "&File";
			this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuFileExit});
			this.menuFileExit.Text = "E&xit";
			this.menuFileExit.Click += new System.EventHandler(this.menuFileExit_Click);
			this.menuTools.Text = "&Tools";
			this.menuTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuToolsOpenPR,
																					  this.menuItem3,
																					  this.menuToolsReset,
																					  this.menuToolsViewer,
																					  this.menuToolsEditID3,
																					  this.menuItem1,
																					  this.menuToolsRenameTags,
																					  this.menuToolsUndo});
			this.menuToolsOpenPR.Text = "&Back to PowerRenamer";
			this.menuToolsOpenPR.Click += new System.EventHandler(this.menuToolsOpenPR_Click);
			this.menuItem3.Text = "-";
			this.menuToolsReset.Text = "&Reset Options";
			this.menuToolsReset.Click += new System.EventHandler(this.menuToolsReset_Click);
			this.menuToolsViewer.Text = "&Multimedia Viewer";
			this.menuToolsViewer.Click += new System.EventHandler(this.menuToolsViewer_Click);
			this.menuToolsEditID3.Enabled = false;
			this.menuToolsEditID3.Text = "&Edit Single ID3 Tag";
			this.menuToolsEditID3.Click += new System.EventHandler(this.menuToolsEditID3_Click);
			this.menuItem1.Text = "-";
			this.menuToolsRenameTags.Enabled = false;
			this.menuToolsRenameTags.Text = "&Write Tags";
			this.menuToolsRenameTags.Click += new System.EventHandler(this.menuToolsRenameTags_Click);
			this.menuToolsUndo.Enabled = false;
			this.menuToolsUndo.Text = "&Undo Changes";
			this.menuHelp.Text = "&Help";
			this.menuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuHelpContents,
																					 this.menuTipOfTheDay,
																					 this.menuItem8,
																					 this.menuHelpVisitWebsite,
																					 this.menuHelpOnlineSupport,
																					 this.menuItem15,
																					 this.menuHelpAbout});
			this.menuHelpContents.Text = "&Contents and Index";
			this.menuHelpContents.Click += new System.EventHandler(this.menuHelpContents_Click);
			this.menuTipOfTheDay.Text = "&Tip of the Day";
			this.menuTipOfTheDay.Click += new System.EventHandler(this.menuTipOfTheDay_Click);
			this.menuItem8.Text = "-";
			this.menuHelpVisitWebsite.Text = "&Visit Website";
			this.menuHelpVisitWebsite.Click += new System.EventHandler(this.menuHelpVisitWebsite_Click);
			this.menuHelpOnlineSupport.Text = "&Online Help and Support";
			this.menuHelpOnlineSupport.Click += new System.EventHandler(this.menuHelpOnlineSupport_Click);
			this.menuItem15.Text = "-";
			this.menuHelpAbout.Text = "&About";
			this.menuHelpAbout.Click += new System.EventHandler(this.menuHelpAbout_Click);
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menuEditID3Tag,
																						this.menuPlayWithViewer,
																						this.menuLaunchFileWithShell,
																						this.menuSplitter1,
																						this.menuSwapArtistTitle,
																						this.menuSwapArtistAlbum,
																						this.menuSwapTitleAlbum,
																						this.menuSplitter2,
																						this.menuLockID3Info,
																						this.menuUnlockID3Info,
																						this.menuSplitter3,
																						this.menuSelectFiles,
																						this.menuDeselectFiles,
																						this.menuSplitter4});
			this.menuEditID3Tag.Enabled = false;
			this.menuEditID3Tag.Text = "&Edit ID3 Tag";
			this.menuEditID3Tag.Click += new System.EventHandler(this.menuEditID3Tag_Click);
			this.menuPlayWithViewer.Text = "&Play with the Multimedia Viewer";
			this.menuPlayWithViewer.Click += new System.EventHandler(this.menuPlayWithViewer_Click);
			this.menuLaunchFileWithShell.Text = "&Open File";
			this.menuLaunchFileWithShell.Click += new System.EventHandler(this.menuLaunchFileWithShell_Click);
			this.menuSplitter1.Text = "-";
			this.menuSwapArtistTitle.Text = "Swap Artist and Title";
			this.menuSwapArtistTitle.Click += new System.EventHandler(this.menuSwapArtistTitle_Click);
			this.menuSwapArtistAlbum.Text = "Swap Artist and Album";
			this.menuSwapArtistAlbum.Click += new System.EventHandler(this.menuSwapArtistAlbum_Click);
			this.menuSwapTitleAlbum.Text = "Swap Title and Album";
			this.menuSwapTitleAlbum.Click += new System.EventHandler(this.menuSwapTitleAlbum_Click);
			this.menuSplitter2.Text = "-";
			this.menuLockID3Info.Text = "&Lock ID3 Info";
			this.menuLockID3Info.Click += new System.EventHandler(this.menuLockID3Info_Click);
			this.menuUnlockID3Info.Text = "&Unlock ID3 Info";
			this.menuUnlockID3Info.Click += new System.EventHandler(this.menuUnlockID3Info_Click);
			this.menuSplitter3.Text = "-";
			this.menuSelectFiles.Text = "&Select Files";
			this.menuSelectFiles.Click += new System.EventHandler(this.menuSelectFiles_Click);
			this.menuDeselectFiles.Text = "&De-Select Files";
			this.menuDeselectFiles.Click += new System.EventHandler(this.menuDeselectFiles_Click);
			this.menuSplitter4.Text = "-";
			this.menuSplitter4.Visible = false;
			// 
			// imageListSmall, imageListTabControl
			// 
			// Blank placeholders for the art: small image 0 marks a locked tag, 1 a free one; tab
			// image 0 an unused tab, 1 a tab in use.
			this.imageListSmall.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageListSmall.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListSmall.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imageListSmall.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imageListTabControl.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListTabControl.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imageListTabControl.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imageListToolBar.ImageSize = new System.Drawing.Size(16, 16);
			// 
			// toolBar
			// 
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.toolBarRenamer,
																					   this.sep2,
																					   this.toolBarReset,
																					   this.toolBarViewer,
																					   this.toolBarEditTag,
																					   this.sep1,
																					   this.toolBarRename,
																					   this.toolBarUndo});
			this.toolBar.ButtonSize = new System.Drawing.Size(80, 22);
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageListToolBar;
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			this.toolBarRenamer.Text = "PowerRenamer";
			this.toolBarRenamer.ToolTipText = "Back to PowerRenamer";
			this.sep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarReset.Text = "Reset";
			this.toolBarReset.ToolTipText = "Reset Options";
			this.toolBarViewer.Text = "Viewer";
			this.toolBarViewer.ToolTipText = "Multimedia Viewer";
			this.toolBarEditTag.Enabled = false;
			this.toolBarEditTag.Text = "Edit Tag";
			this.toolBarEditTag.ToolTipText = "Edit the selected file's ID3 tag";
			this.sep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarRename.Enabled = false;
			this.toolBarRename.Text = "Write Tags";
			this.toolBarRename.ToolTipText = "Write the tags to the ticked files";
			this.toolBarUndo.Enabled = false;
			this.toolBarUndo.Text = "Undo";
			// 
			// statusBar1
			// 
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.statusBarPanelLeft});
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(900, 22);
			this.statusBarPanelLeft.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			// 
			// panelLeft
			// 
			this.panelLeft.Controls.Add(this.treeView);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(200, 300);
			this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView.Name = "treeView";
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
			// 
			// splitterLeft
			// 
			this.splitterLeft.AnimationDelay = 5;
			this.splitterLeft.AnimationStep = 20;
			this.splitterLeft.ControlToHide = this.panelLeft;
			this.splitterLeft.ExpandParentForm = false;
			this.splitterLeft.Name = "splitterLeft";
			this.splitterLeft.Size = new System.Drawing.Size(8, 300);
			this.splitterLeft.TabStop = false;
			this.splitterLeft.VisualStyle = VisualStyles.DoubleDots;
			// 
			// panelRight
			// 
			this.panelRight.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.listView,
																					 this.panel1});
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRight.Name = "panelRight";
			// 
			// listView
			// 
			this.listView.CheckBoxes = true;
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					   this.columnFilename,
																					   this.columnArtist,
																					   this.columnTitle,
																					   this.columnAlbum,
																					   this.columnYear,
																					   this.columnTrack,
																					   this.columnGenre,
																					   this.columnComments});
			this.listView.ContextMenu = this.contextMenu;
			this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView.FullRowSelect = true;
			this.listView.GridLines = true;
			this.listView.HideSelection = false;
			this.listView.Name = "listView";
			this.listView.SmallImageList = this.imageListSmall;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.ItemActivate += new System.EventHandler(this.listView_ItemActivate);
			this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
			this.listView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listView_ItemCheck);
			this.columnFilename.Text = "File Name";
			this.columnFilename.Width = 180;
			this.columnArtist.Text = "Artist";
			this.columnArtist.Width = 110;
			this.columnTitle.Text = "Title";
			this.columnTitle.Width = 110;
			this.columnAlbum.Text = "Album";
			this.columnAlbum.Width = 100;
			this.columnYear.Text = "Year";
			this.columnYear.Width = 45;
			this.columnTrack.Text = "Track #";
			this.columnTrack.Width = 55;
			this.columnGenre.Text = "Genre";
			this.columnGenre.Width = 80;
			this.columnComments.Text = "Comments";
			this.columnComments.Width = 120;
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.buttonFileOrderUp,
																				 this.buttonFileOrderDown});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(40, 300);
			this.buttonFileOrderUp.Location = new System.Drawing.Point(4, 80);
			this.buttonFileOrderUp.Name = "buttonFileOrderUp";
			this.buttonFileOrderUp.Size = new System.Drawing.Size(32, 32);
			this.buttonFileOrderUp.Text = "Up";
			this.buttonFileOrderUp.Click += new System.EventHandler(this.buttonFileOrderUp_Click);
			this.buttonFileOrderDown.Location = new System.Drawing.Point(4, 120);
			this.buttonFileOrderDown.Name = "buttonFileOrderDown";
			this.buttonFileOrderDown.Size = new System.Drawing.Size(32, 32);
			this.buttonFileOrderDown.Text = "Dn";
			this.buttonFileOrderDown.Click += new System.EventHandler(this.buttonFileOrderDown_Click);
			// 
			// splitterBottom
			// 
			this.splitterBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitterBottom.Name = "splitterBottom";
			this.splitterBottom.Size = new System.Drawing.Size(900, 4);
			this.splitterBottom.TabStop = false;
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.panelBottomCenter,
																					  this.panelBottomLeft,
																					  this.panelBottomRight});
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(900, 216);
			// 
			// panelBottomLeft: the order in which the parts of a file name are read
			// 
			this.panelBottomLeft.Controls.Add(this.groupBoxParsingOrder);
			this.panelBottomLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelBottomLeft.Name = "panelBottomLeft";
			this.panelBottomLeft.Size = new System.Drawing.Size(216, 216);
			this.groupBoxParsingOrder.Controls.AddRange(new System.Windows.Forms.Control[] {
																							   this.label5,
																							   this.textBoxSeparators,
																							   this.parsingOrder,
																							   this.nameComponents,
																							   this.buttonParsingOrderUp,
																							   this.buttonParsingOrderDown,
																							   this.checkBoxUseFolderName});
			this.groupBoxParsingOrder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxParsingOrder.Name = "groupBoxParsingOrder";
			this.groupBoxParsingOrder.Text = "File Name Parsing";
			this.label5.Location = new System.Drawing.Point(8, 22);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 16);
			this.label5.Text = "Separators:";
			this.textBoxSeparators.Location = new System.Drawing.Point(84, 20);
			this.textBoxSeparators.Name = "textBoxSeparators";
			this.textBoxSeparators.Size = new System.Drawing.Size(80, 20);
			this.textBoxSeparators.Text = "-";
			this.textBoxSeparators.TextChanged += new System.EventHandler(this.StartPreviewTimer);
			this.parsingOrder.CheckBoxes = true;
			this.parsingOrder.Columns.Add(this.columnHeader1);
			this.parsingOrder.FullRowSelect = true;
			this.parsingOrder.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.parsingOrder.HideSelection = false;
			this.parsingOrder.Location = new System.Drawing.Point(8, 46);
			this.parsingOrder.MultiSelect = false;
			this.parsingOrder.Name = "parsingOrder";
			this.parsingOrder.Size = new System.Drawing.Size(156, 136);
			this.parsingOrder.View = System.Windows.Forms.View.Details;
			this.parsingOrder.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.StartPreviewTimer);
			this.columnHeader1.Width = 130;
			this.nameComponents.Location = new System.Drawing.Point(8, 46);
			this.nameComponents.Name = "nameComponents";
			this.nameComponents.Size = new System.Drawing.Size(156, 136);
			this.nameComponents.Visible = false;
			this.buttonParsingOrderUp.Location = new System.Drawing.Point(170, 70);
			this.buttonParsingOrderUp.Name = "buttonParsingOrderUp";
			this.buttonParsingOrderUp.Size = new System.Drawing.Size(36, 32);
			this.buttonParsingOrderUp.Text = "Up";
			this.buttonParsingOrderUp.Click += new System.EventHandler(this.buttonParsingOrderUp_Click);
			this.buttonParsingOrderDown.Location = new System.Drawing.Point(170, 110);
			this.buttonParsingOrderDown.Name = "buttonParsingOrderDown";
			this.buttonParsingOrderDown.Size = new System.Drawing.Size(36, 32);
			this.buttonParsingOrderDown.Text = "Dn";
			this.buttonParsingOrderDown.Click += new System.EventHandler(this.buttonParsingOrderDown_Click);
			this.checkBoxUseFolderName.Location = new System.Drawing.Point(8, 186);
			this.checkBoxUseFolderName.Name = "checkBoxUseFolderName";
			this.checkBoxUseFolderName.Size = new System.Drawing.Size(200, 20);
			this.checkBoxUseFolderName.Text = "Folder name is the first field";
			this.checkBoxUseFolderName.CheckedChanged += new System.EventHandler(this.StartPreviewTimer);
			// 
			// panelBottomCenter: the option tabs
			// 
			this.panelBottomCenter.Controls.Add(this.tabControl);
			this.panelBottomCenter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBottomCenter.Name = "panelBottomCenter";
			this.tabControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.tabPageFillText,
																					 this.tabPageRemoveText,
																					 this.tabPageReplaceText,
																					 this.tabPageCaseOptions,
																					 this.tabPageNumbers,
																					 this.tabLockFields});
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.ImageList = this.imageListTabControl;
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			// 
			// tabPageFillText: each ticked field gets the text beside it
			// 
			this.tabPageFillText.Name = "tabPageFillText";
			this.tabPageFillText.Text = "Fill Text";
			this.tabPageFillText.ImageIndex = 0;
			CheckBox[] fillBoxes = { this.checkBoxFillArtistName, this.checkBoxFillTitle, this.checkBoxFillAlbum, this.checkBoxFillYear, this.checkBoxFillGenre, this.checkBoxFillComments };
			Control[] fillTexts = { this.textBoxFillArtistName, this.textBoxFillTitle, this.textBoxFillAlbum, this.textBoxFillYear, this.comboBoxFillGenre, this.textBoxFillComments };
			string[] fillNames = { "ArtistName", "Title", "Album", "Year", "Genre", "Comments" };
			string[] fillLabels = { "Artist:", "Title:", "Album:", "Year:", "Genre:", "Comments:" };
			for (int i = 0; i < fillBoxes.Length; i++)
			{
				fillBoxes[i].Location = new System.Drawing.Point(8, 8 + i * 26);
				fillBoxes[i].Name = "checkBoxFill" + fillNames[i];
				fillBoxes[i].Size = new System.Drawing.Size(96, 20);
				fillBoxes[i].Text = fillLabels[i];
				fillBoxes[i].CheckedChanged += new System.EventHandler(this.fillText_CheckedChanged);
				fillTexts[i].Enabled = false;
				fillTexts[i].Location = new System.Drawing.Point(108, 8 + i * 26);
				fillTexts[i].Name = (i == 4 ? "comboBoxFill" : "textBoxFill") + fillNames[i];
				fillTexts[i].Size = new System.Drawing.Size(220, 20);
				fillTexts[i].TextChanged += new System.EventHandler(this.StartPreviewTimer);
				this.tabPageFillText.Controls.Add(fillBoxes[i]);
				this.tabPageFillText.Controls.Add(fillTexts[i]);
			}
			this.textBoxFillYear.MaxLength = 4;
			this.comboBoxFillGenre.SelectedIndexChanged += new System.EventHandler(this.StartPreviewTimer);
			// 
			// tabPageReplaceText: per field, the first text replaced by the second
			// 
			this.tabPageReplaceText.Name = "tabPageReplaceText";
			this.tabPageReplaceText.Text = "Replace Text";
			this.tabPageReplaceText.ImageIndex = 0;
			string[] fields = { "Artist", "Title", "Album", "Comment" };
			CheckBox[] replaceBoxes = { this.checkBoxReplaceArtist, this.checkBoxReplaceTitle, this.checkBoxReplaceAlbum, this.checkBoxReplaceComment };
			EventHandler[] replaceHandlers = { this.checkBoxReplaceArtist_CheckedChanged, this.checkBoxReplaceTitle_CheckedChanged, this.checkBoxReplaceAlbum_CheckedChanged, this.checkBoxReplaceComment_CheckedChanged };
			TextBox[] replaceThis = { this.textBoxReplaceArtistThis, this.textBoxReplaceTitleThis, this.textBoxReplaceAlbumThis, this.textBoxReplaceCommentThis };
			TextBox[] replaceWith = { this.textBoxReplaceArtistWith, this.textBoxReplaceTitleWith, this.textBoxReplaceAlbumWith, this.textBoxReplaceCommentWith };
			CheckBox[] replaceFirst = { this.checkBoxReplaceArtistFirstOnly, this.checkBoxReplaceTitleFirstOnly, this.checkBoxReplaceAlbumFirstOnly, this.checkBoxReplaceCommentFirstOnly };
			for (int i = 0; i < fields.Length; i++)
			{
				replaceBoxes[i].Location = new System.Drawing.Point(8, 10 + i * 30);
				replaceBoxes[i].Name = "checkBoxReplace" + fields[i];
				replaceBoxes[i].Size = new System.Drawing.Size(120, 20);
				replaceBoxes[i].Text = "Replace in " + fields[i];
				replaceBoxes[i].CheckedChanged += replaceHandlers[i];
				replaceThis[i].Enabled = false;
				replaceThis[i].Location = new System.Drawing.Point(132, 10 + i * 30);
				replaceThis[i].Name = "textBoxReplace" + fields[i] + "This";
				replaceThis[i].Size = new System.Drawing.Size(120, 20);
				replaceThis[i].TextChanged += new System.EventHandler(this.StartPreviewTimer);
				replaceWith[i].Enabled = false;
				replaceWith[i].Location = new System.Drawing.Point(260, 10 + i * 30);
				replaceWith[i].Name = "textBoxReplace" + fields[i] + "With";
				replaceWith[i].Size = new System.Drawing.Size(120, 20);
				replaceWith[i].TextChanged += new System.EventHandler(this.StartPreviewTimer);
				replaceFirst[i].Enabled = false;
				replaceFirst[i].Location = new System.Drawing.Point(388, 10 + i * 30);
				replaceFirst[i].Name = "checkBoxReplace" + fields[i] + "FirstOnly";
				replaceFirst[i].Size = new System.Drawing.Size(80, 20);
				replaceFirst[i].Text = "First only";
				replaceFirst[i].CheckedChanged += new System.EventHandler(this.StartPreviewTimer);
				this.tabPageReplaceText.Controls.AddRange(new System.Windows.Forms.Control[] { replaceBoxes[i], replaceThis[i], replaceWith[i], replaceFirst[i] });
			}
			// 
			// tabPageRemoveText: per field, two texts taken out
			// 
			this.tabPageRemoveText.Name = "tabPageRemoveText";
			this.tabPageRemoveText.Text = "Remove Text";
			this.tabPageRemoveText.ImageIndex = 0;
			Label[] removeLabels = { this.label1, this.label2, this.label3, this.label4 };
			CheckBox[] removeBoxes = { this.checkBoxRemoveFromArtist, this.checkBoxRemoveFromTitle, this.checkBoxRemoveFromAlbum, this.checkBoxRemoveFromComment };
			EventHandler[] removeHandlers = { this.checkBoxRemoveFromArtist_CheckedChanged, this.checkBoxRemoveFromTitle_CheckedChanged, this.checkBoxRemoveFromAlbum_CheckedChanged, this.checkBoxRemoveFromComment_CheckedChanged };
			TextBox[] remove1 = { this.textBoxRemoveArtist1, this.textBoxRemoveTitle1, this.textBoxRemoveAlbum1, this.textBoxRemoveComment1 };
			CheckBox[] remove1First = { this.checkBoxRemoveArtist1FirstOnly, this.checkBoxRemoveTitle1FirstOnly, this.checkBoxRemoveAlbum1FirstOnly, this.checkBoxRemoveComment1FirstOnly };
			TextBox[] remove2 = { this.textBoxRemoveArtist2, this.textBoxRemoveTitle2, this.textBoxRemoveAlbum2, this.textBoxRemoveComment2 };
			CheckBox[] remove2First = { this.checkBoxRemoveArtist2FirstOnly, this.checkBoxRemoveTitle2FirstOnly, this.checkBoxRemoveAlbum2FirstOnly, this.checkBoxRemoveComment2FirstOnly };
			for (int i = 0; i < fields.Length; i++)
			{
				removeBoxes[i].Location = new System.Drawing.Point(8, 10 + i * 30);
				removeBoxes[i].Name = "checkBoxRemoveFrom" + fields[i];
				removeBoxes[i].Size = new System.Drawing.Size(72, 20);
				removeBoxes[i].Text = "Remove";
				removeBoxes[i].CheckedChanged += removeHandlers[i];
				removeLabels[i].Location = new System.Drawing.Point(80, 12 + i * 30);
				removeLabels[i].Name = "label" + (i + 1);
				removeLabels[i].Size = new System.Drawing.Size(64, 16);
				removeLabels[i].Text = "from " + fields[i] + ":";
				TextBox[] texts = { remove1[i], remove2[i] };
				CheckBox[] firsts = { remove1First[i], remove2First[i] };
				for (int j = 0; j < 2; j++)
				{
					texts[j].Enabled = false;
					texts[j].Location = new System.Drawing.Point(148 + j * 200, 10 + i * 30);
					texts[j].Name = "textBoxRemove" + fields[i] + (j + 1);
					texts[j].Size = new System.Drawing.Size(110, 20);
					texts[j].TextChanged += new System.EventHandler(this.StartPreviewTimer);
					firsts[j].Enabled = false;
					firsts[j].Location = new System.Drawing.Point(262 + j * 200, 10 + i * 30);
					firsts[j].Name = "checkBoxRemove" + fields[i] + (j + 1) + "FirstOnly";
					firsts[j].Size = new System.Drawing.Size(80, 20);
					firsts[j].Text = "First only";
					firsts[j].CheckedChanged += new System.EventHandler(this.StartPreviewTimer);
				}
				this.tabPageRemoveText.Controls.AddRange(new System.Windows.Forms.Control[] { removeBoxes[i], removeLabels[i], remove1[i], remove1First[i], remove2[i], remove2First[i] });
			}
			// 
			// tabPageCaseOptions: per field, one of four casings
			// 
			this.tabPageCaseOptions.Name = "tabPageCaseOptions";
			this.tabPageCaseOptions.Text = "Case Options";
			this.tabPageCaseOptions.ImageIndex = 0;
			string[] caseFields = { "Artist", "Title", "Album", "Comment" };
			CheckBox[] caseBoxes = { this.checkBoxArtistCase, this.checkBoxTitleCase, this.checkBoxAlbumCase, this.checkBoxCommentCase };
			EventHandler[] caseHandlers = { this.checkBoxArtistCase_CheckedChanged, this.checkBoxTitleCase_CheckedChanged, this.checkBoxAlbumCase_CheckedChanged, this.checkBoxCommentCase_CheckedChanged };
			TelvidexGroupBox[] caseGroups = { this.groupBoxArtistCase, this.groupBoxTitleCase, this.groupBoxAlbumCase, this.groupBoxCommentsCase };
			RadioButton[][] caseRadios = {
				new RadioButton[] { this.radioButtonArtistLowerCase, this.radioButtonArtistUpperCase, this.radioButtonArtistCapFirst, this.radioButtonArtistCapAll },
				new RadioButton[] { this.radioButtonTitleLowerCase, this.radioButtonTitleUpperCase, this.radioButtonTitleCapFirst, this.radioButtonTitleCapAll },
				new RadioButton[] { this.radioButtonAlbumLowerCase, this.radioButtonAlbumUpperCase, this.radioButtonAlbumCapFirst, this.radioButtonAlbumCapAll },
				new RadioButton[] { this.radioButtonCommentLowerCase, this.radioButtonCommentUpperCase, this.radioButtonCommentCapFirst, this.radioButtonCommentCapAll } };
			string[] caseNames = { "LowerCase", "UpperCase", "CapFirst", "CapAll" };
			string[] caseTexts = { "lower case", "UPPER CASE", "First capital", "All Capitals" };
			for (int i = 0; i < caseBoxes.Length; i++)
			{
				caseBoxes[i].Location = new System.Drawing.Point(8 + i * 124, 6);
				caseBoxes[i].Name = "checkBox" + caseFields[i] + "Case";
				caseBoxes[i].Size = new System.Drawing.Size(116, 20);
				caseBoxes[i].Text = caseFields[i] + " case";
				caseBoxes[i].CheckedChanged += caseHandlers[i];
				caseGroups[i].Enabled = false;
				caseGroups[i].Location = new System.Drawing.Point(8 + i * 124, 28);
				caseGroups[i].Name = "groupBox" + (i == 3 ? "Comments" : caseFields[i]) + "Case";
				caseGroups[i].Size = new System.Drawing.Size(116, 104);
				for (int j = 0; j < caseNames.Length; j++)
				{
					caseRadios[i][j].Location = new System.Drawing.Point(8, 16 + j * 21);
					caseRadios[i][j].Name = "radioButton" + caseFields[i] + caseNames[j];
					caseRadios[i][j].Size = new System.Drawing.Size(104, 20);
					caseRadios[i][j].Text = caseTexts[j];
					caseRadios[i][j].CheckedChanged += new System.EventHandler(this.StartPreviewTimer);
					caseGroups[i].Controls.Add(caseRadios[i][j]);
				}
				caseRadios[i][3].Checked = true;
				this.tabPageCaseOptions.Controls.Add(caseBoxes[i]);
				this.tabPageCaseOptions.Controls.Add(caseGroups[i]);
			}
			// 
			// tabPageNumbers: track numbers parsed, found or counted
			// 
			this.tabPageNumbers.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.radioButtonParseTrackNumbers,
																						this.radioButtonFindTrackNumbers,
																						this.radioButtonSequentialTrackNumbers,
																						this.groupBoxNumberingOptions});
			this.tabPageNumbers.Name = "tabPageNumbers";
			this.tabPageNumbers.Text = "Numbers";
			this.tabPageNumbers.ImageIndex = 0;
			this.radioButtonParseTrackNumbers.Checked = true;
			this.radioButtonParseTrackNumbers.Location = new System.Drawing.Point(8, 8);
			this.radioButtonParseTrackNumbers.Name = "radioButtonParseTrackNumbers";
			this.radioButtonParseTrackNumbers.Size = new System.Drawing.Size(320, 20);
			this.radioButtonParseTrackNumbers.Text = "Take track numbers from the parsing order";
			this.radioButtonParseTrackNumbers.CheckedChanged += new System.EventHandler(this.radioButtonParseTrackNumbers_CheckedChanged);
			this.radioButtonFindTrackNumbers.Location = new System.Drawing.Point(8, 32);
			this.radioButtonFindTrackNumbers.Name = "radioButtonFindTrackNumbers";
			this.radioButtonFindTrackNumbers.Size = new System.Drawing.Size(320, 20);
			this.radioButtonFindTrackNumbers.Text = "Find track numbers in the file names";
			this.radioButtonFindTrackNumbers.CheckedChanged += new System.EventHandler(this.radioButtonFindTrackNumbers_CheckedChanged);
			this.radioButtonSequentialTrackNumbers.Location = new System.Drawing.Point(8, 56);
			this.radioButtonSequentialTrackNumbers.Name = "radioButtonSequentialTrackNumbers";
			this.radioButtonSequentialTrackNumbers.Size = new System.Drawing.Size(320, 20);
			this.radioButtonSequentialTrackNumbers.Text = "Number the ticked files in list order";
			this.radioButtonSequentialTrackNumbers.CheckedChanged += new System.EventHandler(this.radioButtonSequentialTrackNumbers_CheckedChanged);
			this.groupBoxNumberingOptions.Controls.AddRange(new System.Windows.Forms.Control[] {
																								  this.label11,
																								  this.startNumber,
																								  this.label15,
																								  this.increment});
			this.groupBoxNumberingOptions.Enabled = false;
			this.groupBoxNumberingOptions.Location = new System.Drawing.Point(24, 80);
			this.groupBoxNumberingOptions.Name = "groupBoxNumberingOptions";
			this.groupBoxNumberingOptions.Size = new System.Drawing.Size(304, 48);
			this.label11.Location = new System.Drawing.Point(8, 22);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(56, 16);
			this.label11.Text = "Start at:";
			this.startNumber.Location = new System.Drawing.Point(64, 20);
			this.startNumber.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.startNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.startNumber.Name = "startNumber";
			this.startNumber.Size = new System.Drawing.Size(56, 20);
			this.startNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.startNumber.ValueChanged += new System.EventHandler(this.StartPreviewTimer);
			this.label15.Location = new System.Drawing.Point(144, 22);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(64, 16);
			this.label15.Text = "Increment:";
			this.increment.Location = new System.Drawing.Point(208, 20);
			this.increment.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			this.increment.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.increment.Name = "increment";
			this.increment.Size = new System.Drawing.Size(56, 20);
			this.increment.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.increment.ValueChanged += new System.EventHandler(this.StartPreviewTimer);
			// 
			// tabLockFields: fields kept as they are
			// 
			this.tabLockFields.Name = "tabLockFields";
			this.tabLockFields.Text = "Lock Fields";
			this.tabLockFields.ImageIndex = 0;
			CheckBox[] locks = { this.checkBoxLockArtist, this.checkBoxLockTitle, this.checkBoxLockAlbum, this.checkBoxLockYear, this.checkBoxLockTrackNumbers, this.checkBoxLockGenre, this.checkBoxLockComments };
			string[] lockNames = { "Artist", "Title", "Album", "Year", "TrackNumbers", "Genre", "Comments" };
			string[] lockTexts = { "Artist", "Title", "Album", "Year", "Track numbers", "Genre", "Comments" };
			for (int i = 0; i < locks.Length; i++)
			{
				locks[i].Location = new System.Drawing.Point(8 + (i / 4) * 160, 8 + (i % 4) * 26);
				locks[i].Name = "checkBoxLock" + lockNames[i];
				locks[i].Size = new System.Drawing.Size(150, 20);
				locks[i].Text = "Keep " + lockTexts[i];
				locks[i].CheckedChanged += new System.EventHandler(this.KeepFieldsCheckedChanged);
				this.tabLockFields.Controls.Add(locks[i]);
			}
			// 
			// panelBottomRight: the actions
			// 
			this.panelBottomRight.Controls.Add(this.panel2);
			this.panelBottomRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelBottomRight.Name = "panelBottomRight";
			this.panelBottomRight.Size = new System.Drawing.Size(136, 216);
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.buttonRenameTags,
																				 this.buttonResetOptions,
																				 this.buttonSelectAllFiles,
																				 this.buttonDeselectAllFiles});
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Name = "panel2";
			this.buttonRenameTags.Enabled = false;
			this.buttonRenameTags.Location = new System.Drawing.Point(8, 24);
			this.buttonRenameTags.Name = "buttonRenameTags";
			this.buttonRenameTags.Size = new System.Drawing.Size(120, 28);
			this.buttonRenameTags.Text = "Write Tags";
			this.buttonRenameTags.Click += new System.EventHandler(this.buttonRenameTags_Click);
			this.buttonResetOptions.Location = new System.Drawing.Point(8, 60);
			this.buttonResetOptions.Name = "buttonResetOptions";
			this.buttonResetOptions.Size = new System.Drawing.Size(120, 28);
			this.buttonResetOptions.Text = "Reset Options";
			this.buttonResetOptions.Click += new System.EventHandler(this.buttonResetOptions_Click);
			this.buttonSelectAllFiles.Location = new System.Drawing.Point(8, 116);
			this.buttonSelectAllFiles.Name = "buttonSelectAllFiles";
			this.buttonSelectAllFiles.Size = new System.Drawing.Size(120, 28);
			this.buttonSelectAllFiles.Text = "Select All";
			this.buttonSelectAllFiles.Click += new System.EventHandler(this.buttonSelectAllFiles_Click);
			this.buttonDeselectAllFiles.Location = new System.Drawing.Point(8, 152);
			this.buttonDeselectAllFiles.Name = "buttonDeselectAllFiles";
			this.buttonDeselectAllFiles.Size = new System.Drawing.Size(120, 28);
			this.buttonDeselectAllFiles.Text = "Select None";
			this.buttonDeselectAllFiles.Click += new System.EventHandler(this.buttonDeselectAllFiles_Click);
			// 
			// timers
			// 
			this.checkChangedTimer.Interval = 500;
			this.checkChangedTimer.Tick += new System.EventHandler(this.checkChangedTimer_Tick);
			this.timerDelayUpdate.Interval = 500;
			this.timerDelayUpdate.Tick += new System.EventHandler(this.timerDelayUpdate_Tick);
			this.tipsTimer.Interval = 1;
			this.tipsTimer.Tick += new System.EventHandler(this.tipsTimer_Tick);
			// 
			// MP3TaggerForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(900, 620);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelRight,
																		  this.splitterLeft,
																		  this.panelLeft,
																		  this.splitterBottom,
																		  this.panelBottom,
																		  this.toolBar,
																		  this.statusBar1});
			this.Menu = this.mainMenu;
			this.MinimumSize = new System.Drawing.Size(796, 480);
			this.Name = "MP3TaggerForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MP3 Tagger";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MP3TaggerForm_Closing);
			this.Load += new System.EventHandler(this.MP3TaggerForm_Load);
			this.Move += new System.EventHandler(this.OnMove);
			this.Resize += new System.EventHandler(this.OnResize);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.startNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.increment)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
