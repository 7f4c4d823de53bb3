using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PowerRenamer
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Designer-generated; the Windows Forms designer rewrites this method, so edit through the
		/// designer.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuFile = new TelvidexMenuItem();
			this.menuFileExit = new TelvidexMenuItem();
			this.menuTools = new TelvidexMenuItem();
			this.menuWizard = new TelvidexMenuItem();
			this.menuTagger = new TelvidexMenuItem();
			this.menuItem7 = new TelvidexMenuItem();
			this.menuResetOptions = new TelvidexMenuItem();
			this.menuMultimediaPreview = new TelvidexMenuItem();
			this.menuEditTag = new TelvidexMenuItem();
			this.menuItem2 = new TelvidexMenuItem();
			this.menuAdvancedOptions = new TelvidexMenuItem();
			this.menuItem5 = new TelvidexMenuItem();
			this.menuPreviewChanges = new TelvidexMenuItem();
			this.menuTweakFiles = new TelvidexMenuItem();
			this.menuUndo = new TelvidexMenuItem();
			this.menuView = new TelvidexMenuItem();
			this.menuViewDetails = new TelvidexMenuItem();
			this.menuViewList = new TelvidexMenuItem();
			this.menuViewLarge = new TelvidexMenuItem();
			this.menuViewSmall = new TelvidexMenuItem();
			this.menuHelp = new TelvidexMenuItem();
			this.menuHelpContents = new TelvidexMenuItem();
			this.menuTipOfTheDay = new TelvidexMenuItem();
			this.menuVisitWebsite = new TelvidexMenuItem();
			this.menuHelpOnlineSupport = new TelvidexMenuItem();
			this.menuItem4 = new TelvidexMenuItem();
			this.menuAbout = new TelvidexMenuItem();
			this.treeView = new PowerRenamer.UI.FolderTreeView();
			this.files = new System.Windows.Forms.ListView();
			this.filesNewName = new System.Windows.Forms.ColumnHeader();
			this.filesName = new System.Windows.Forms.ColumnHeader();
			this.filesSize = new System.Windows.Forms.ColumnHeader();
			this.filesType = new System.Windows.Forms.ColumnHeader();
			this.filesCreated = new System.Windows.Forms.ColumnHeader();
			this.filesModified = new System.Windows.Forms.ColumnHeader();
			this.filesAccessed = new System.Windows.Forms.ColumnHeader();
			this.filesAttribs = new System.Windows.Forms.ColumnHeader();
			this.contextMenuFileList = new System.Windows.Forms.ContextMenu();
			this.menuManualEdit = new TelvidexMenuItem();
			this.menuPreviewFile = new TelvidexMenuItem();
			this.menuEditID3 = new TelvidexMenuItem();
			this.menuLaunchFile = new TelvidexMenuItem();
			this.menuSplitter1 = new TelvidexMenuItem();
			this.menuLockFileName = new TelvidexMenuItem();
			this.menuUnlockFileName = new TelvidexMenuItem();
			this.menuSplitter2 = new TelvidexMenuItem();
			this.menuSelectFiles = new TelvidexMenuItem();
			this.menuDeselectFiles = new TelvidexMenuItem();
			this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
			this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
			this.imageListCheckboxes = new System.Windows.Forms.ImageList(this.components);
			this.panelBottom = new System.Windows.Forms.Panel();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabReplace = new System.Windows.Forms.TabPage();
			this.renameFiles = new System.Windows.Forms.CheckBox();
			this.renameOptions = new TelvidexGroupBox();
			this.radioButtonFirst = new System.Windows.Forms.RadioButton();
			this.radioButtonAll = new System.Windows.Forms.RadioButton();
			this.replace = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.with = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.renameOptions2 = new TelvidexGroupBox();
			this.radioButtonFirst2 = new System.Windows.Forms.RadioButton();
			this.radioButtonAll2 = new System.Windows.Forms.RadioButton();
			this.replace2 = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.with2 = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.tabRemove = new System.Windows.Forms.TabPage();
			this.groupBoxRemove4 = new TelvidexGroupBox();
			this.removeFirst4 = new System.Windows.Forms.RadioButton();
			this.removeAll4 = new System.Windows.Forms.RadioButton();
			this.remove4 = new System.Windows.Forms.TextBox();
			this.groupBoxRemove3 = new TelvidexGroupBox();
			this.removeFirst3 = new System.Windows.Forms.RadioButton();
			this.removeAll3 = new System.Windows.Forms.RadioButton();
			this.remove3 = new System.Windows.Forms.TextBox();
			this.groupBoxRemove2 = new TelvidexGroupBox();
			this.removeFirst2 = new System.Windows.Forms.RadioButton();
			this.removeAll2 = new System.Windows.Forms.RadioButton();
			this.remove2 = new System.Windows.Forms.TextBox();
			this.groupBoxRemove1 = new TelvidexGroupBox();
			this.removeFirst1 = new System.Windows.Forms.RadioButton();
			this.removeAll1 = new System.Windows.Forms.RadioButton();
			this.remove1 = new System.Windows.Forms.TextBox();
			this.checkBoxRemove = new System.Windows.Forms.CheckBox();
			this.tabAppend = new System.Windows.Forms.TabPage();
			this.groupBoxAppend = new TelvidexGroupBox();
			this.insertAtCharPosition = new System.Windows.Forms.NumericUpDown();
			this.label17 = new System.Windows.Forms.Label();
			this.insertAtChar = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.appendStart = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.appendEnd = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.checkBoxAppend = new System.Windows.Forms.CheckBox();
			this.tabNumbers = new System.Windows.Forms.TabPage();
			this.numbersBox = new TelvidexGroupBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.increment = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.leadingZeros = new System.Windows.Forms.NumericUpDown();
			this.addNumbersWhere = new TelvidexComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.startNumber = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.addNumbers = new System.Windows.Forms.CheckBox();
			this.tabCase = new System.Windows.Forms.TabPage();
			this.groupBoxCasing = new TelvidexGroupBox();
			this.radioButtonCapAll = new System.Windows.Forms.RadioButton();
			this.radioButtonCapFirst = new System.Windows.Forms.RadioButton();
			this.radioButtonUpperCase = new System.Windows.Forms.RadioButton();
			this.radioButtonLowerCase = new System.Windows.Forms.RadioButton();
			this.checkBoxChangeCasing = new System.Windows.Forms.CheckBox();
			this.tabExtensions = new System.Windows.Forms.TabPage();
			this.extensionsBox = new TelvidexGroupBox();
			this.fileTypesList2 = new System.Windows.Forms.CheckedListBox();
			this.changeExtensionsTo = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.changeExtensions = new System.Windows.Forms.CheckBox();
			this.tabTimestamps = new System.Windows.Forms.TabPage();
			this.groupBoxTimestamps = new TelvidexGroupBox();
			this.accessedTime = new System.Windows.Forms.DateTimePicker();
			this.accessedDate = new System.Windows.Forms.DateTimePicker();
			this.changeAccessed = new System.Windows.Forms.CheckBox();
			this.modifiedDate = new System.Windows.Forms.DateTimePicker();
			this.changeModified = new System.Windows.Forms.CheckBox();
			this.modifiedTime = new System.Windows.Forms.DateTimePicker();
			this.createdTime = new System.Windows.Forms.DateTimePicker();
			this.createdDate = new System.Windows.Forms.DateTimePicker();
			this.changeCreated = new System.Windows.Forms.CheckBox();
			this.checkBoxTimestamps = new System.Windows.Forms.CheckBox();
			this.tabAttributes = new System.Windows.Forms.TabPage();
			this.attributesBox = new TelvidexGroupBox();
			this.label18 = new System.Windows.Forms.Label();
			this.system = new System.Windows.Forms.CheckBox();
			this.encrypted = new System.Windows.Forms.CheckBox();
			this.compressed = new System.Windows.Forms.CheckBox();
			this.indexed = new System.Windows.Forms.CheckBox();
			this.archive = new System.Windows.Forms.CheckBox();
			this.hidden = new System.Windows.Forms.CheckBox();
			this.readOnly = new System.Windows.Forms.CheckBox();
			this.changeAttributes = new System.Windows.Forms.CheckBox();
			this.tabMP3Rename = new System.Windows.Forms.TabPage();
			this.label20 = new System.Windows.Forms.Label();
			this.checkBoxRenameMP3s = new System.Windows.Forms.CheckBox();
			this.checkBoxChangeExtToMP3 = new System.Windows.Forms.CheckBox();
			this.buttonMP3Scan = new TelvidexButton();
			this.groupBoxMP3NameFormat = new TelvidexGroupBox();
			this.MP3NameFormat = new System.Windows.Forms.ComboBox();
			this.label19 = new System.Windows.Forms.Label();
			this.imageListTabControl = new System.Windows.Forms.ImageList(this.components);
			this.splitter4 = new System.Windows.Forms.Splitter();
			this.splitter3 = new System.Windows.Forms.Splitter();
			this.panelExtensions = new System.Windows.Forms.Panel();
			this.groupBoxFileExtensions = new TelvidexGroupBox();
			this.fileTypesList = new System.Windows.Forms.CheckedListBox();
			this.panelGo = new System.Windows.Forms.Panel();
			this.buttonUndo = new TelvidexButton();
			this.buttonResetOptions = new TelvidexButton();
			this.duplicateCheck = new System.Windows.Forms.CheckBox();
			this.buttonPreview = new TelvidexButton();
			this.autoPreview = new System.Windows.Forms.CheckBox();
			this.buttonRename = new TelvidexButton();
			this.panelTop = new System.Windows.Forms.Panel();
			this.panelCenter = new System.Windows.Forms.Panel();
			this.panelRight = new System.Windows.Forms.Panel();
			this.panelHiddenStatus = new System.Windows.Forms.Panel();
			this.buttonFileOrderDown = new TelvidexButton();
			this.buttonFileOrderUp = new TelvidexButton();
			this.splitter1 = new CollapsibleSplitter();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.statusBar = new TelvidexStatusBar();
			this.statusBarFileCount = new TelvidexStatusBarPanel();
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.toolBarWizard = new System.Windows.Forms.ToolBarButton();
			this.toolBarMP3Tagger = new System.Windows.Forms.ToolBarButton();
			this.sep1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarReset = new System.Windows.Forms.ToolBarButton();
			this.toolBarImageViewer = new System.Windows.Forms.ToolBarButton();
			this.toolBarEditTag = new System.Windows.Forms.ToolBarButton();
			this.toolBarView = new System.Windows.Forms.ToolBarButton();
			this.contextMenuViews = new System.Windows.Forms.ContextMenu();
			this.contextViewDetails = new TelvidexMenuItem();
			this.contextViewList = new TelvidexMenuItem();
			this.contextViewLarge = new TelvidexMenuItem();
			this.contextViewSmall = new TelvidexMenuItem();
			this.sep3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarAdvancedOptions = new System.Windows.Forms.ToolBarButton();
			this.sep2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarPreview = new System.Windows.Forms.ToolBarButton();
			this.toolBarTweak = new System.Windows.Forms.ToolBarButton();
			this.toolBarUndo = new System.Windows.Forms.ToolBarButton();
			this.imageListToolbar = new System.Windows.Forms.ImageList(this.components);
			this.splitter6 = new System.Windows.Forms.Splitter();
			this.panel1 = new System.Windows.Forms.Panel();
			this.undo = new System.Windows.Forms.ListView();
			this.timerPreviewDelay = new System.Windows.Forms.Timer(this.components);
			this.menuItem1 = new TelvidexMenuItem();
			this.menuItemtest = new TelvidexMenuItem();
			this.menuItem3 = new TelvidexMenuItem();
			this.wizardTimer = new System.Windows.Forms.Timer(this.components);
			this.tipsTimer = new System.Windows.Forms.Timer(this.components);
			this.panelBottom.SuspendLayout();
			this.panelOptions.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabReplace.SuspendLayout();
			this.renameOptions.SuspendLayout();
			this.renameOptions2.SuspendLayout();
			this.tabRemove.SuspendLayout();
			this.groupBoxRemove4.SuspendLayout();
			this.groupBoxRemove3.SuspendLayout();
			this.groupBoxRemove2.SuspendLayout();
			this.groupBoxRemove1.SuspendLayout();
			this.tabAppend.SuspendLayout();
			this.groupBoxAppend.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.insertAtCharPosition)).BeginInit();
			this.tabNumbers.SuspendLayout();
			this.numbersBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.increment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.leadingZeros)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.startNumber)).BeginInit();
			this.tabCase.SuspendLayout();
			this.groupBoxCasing.SuspendLayout();
			this.tabExtensions.SuspendLayout();
			this.extensionsBox.SuspendLayout();
			this.tabTimestamps.SuspendLayout();
			this.groupBoxTimestamps.SuspendLayout();
			this.tabAttributes.SuspendLayout();
			this.attributesBox.SuspendLayout();
			this.tabMP3Rename.SuspendLayout();
			this.groupBoxMP3NameFormat.SuspendLayout();
			this.panelExtensions.SuspendLayout();
			this.groupBoxFileExtensions.SuspendLayout();
			this.panelGo.SuspendLayout();
			this.panelTop.SuspendLayout();
			this.panelCenter.SuspendLayout();
			this.panelRight.SuspendLayout();
			this.panelLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarFileCount)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuFile,
				this.menuTools,
				this.menuView,
				this.menuHelp});
			// 
			// menuFile
			// 
			this.menuFile.Icon = null;
			this.menuFile.Index = 0;
			this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuFileExit});
			this.menuFile.OwnerDraw = true;
			this.menuFile.ShortcutText = "";
			this.menuFile.Text = "&File";
			// 
			// menuFileExit
			// 
			this.menuFileExit.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuFileExit.Icon")));
			this.menuFileExit.Index = 0;
			this.menuFileExit.OwnerDraw = true;
			this.menuFileExit.ShortcutText = "";
			this.menuFileExit.Text = "E&xit";
			this.menuFileExit.Click += new System.EventHandler(this.menuFileExit_Click);
			// 
			// menuTools
			// 
			this.menuTools.Icon = null;
			this.menuTools.Index = 1;
			this.menuTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuWizard,
				this.menuTagger,
				this.menuItem7,
				this.menuResetOptions,
				this.menuMultimediaPreview,
				this.menuEditTag,
				this.menuItem2,
				this.menuAdvancedOptions,
				this.menuItem5,
				this.menuPreviewChanges,
				this.menuTweakFiles,
				this.menuUndo});
			this.menuTools.OwnerDraw = true;
			this.menuTools.ShortcutText = "";
			this.menuTools.Text = "&Tools";
			// 
			// menuWizard
			// 
			this.menuWizard.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuWizard.Icon")));
			this.menuWizard.Index = 0;
			this.menuWizard.OwnerDraw = true;
			this.menuWizard.ShortcutText = "";
			this.menuWizard.Text = "Renaming &Wizard";
			this.menuWizard.Visible = false;
			this.menuWizard.Click += new System.EventHandler(this.menuWizard_Click);
			// 
			// menuTagger
			// 
			this.menuTagger.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuTagger.Icon")));
			this.menuTagger.Index = 1;
			this.menuTagger.OwnerDraw = true;
			this.menuTagger.ShortcutText = "";
			this.menuTagger.Text = "&Open MP3 Tagger";
			this.menuTagger.Click += new System.EventHandler(this.menuTagger_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Icon = null;
			this.menuItem7.Index = 2;
			this.menuItem7.OwnerDraw = true;
			this.menuItem7.ShortcutText = "";
			this.menuItem7.Text = "-";
			// 
			// menuResetOptions
			// 
			this.menuResetOptions.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuResetOptions.Icon")));
			this.menuResetOptions.Index = 3;
			this.menuResetOptions.OwnerDraw = true;
			this.menuResetOptions.ShortcutText = "";
			this.menuResetOptions.Text = "&Reset Options";
			this.menuResetOptions.Click += new System.EventHandler(this.buttonResetOptions_Click);
			// 
			// menuMultimediaPreview
			// 
			this.menuMultimediaPreview.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuMultimediaPreview.Icon")));
			this.menuMultimediaPreview.Index = 4;
			this.menuMultimediaPreview.OwnerDraw = true;
			this.menuMultimediaPreview.ShortcutText = "";
			this.menuMultimediaPreview.Text = "&Multimedia Viewer";
			this.menuMultimediaPreview.Click += new System.EventHandler(this.menuMultimediaPreview_Click);
			// 
			// menuEditTag
			// 
			this.menuEditTag.Enabled = false;
			this.menuEditTag.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuEditTag.Icon")));
			this.menuEditTag.Index = 5;
			this.menuEditTag.OwnerDraw = true;
			this.menuEditTag.ShortcutText = "";
			this.menuEditTag.Text = "&Edit Single ID3 Tag";
			this.menuEditTag.Click += new System.EventHandler(this.menuEditTag_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Icon = null;
			this.menuItem2.Index = 6;
			this.menuItem2.OwnerDraw = true;
			this.menuItem2.ShortcutText = "";
			this.menuItem2.Text = "-";
			// 
			// menuAdvancedOptions
			// 
			this.menuAdvancedOptions.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuAdvancedOptions.Icon")));
			this.menuAdvancedOptions.Index = 7;
			this.menuAdvancedOptions.OwnerDraw = true;
			this.menuAdvancedOptions.ShortcutText = "";
			this.menuAdvancedOptions.Text = "&Advanced Options";
			this.menuAdvancedOptions.Click += new System.EventHandler(this.menuAdvancedOptions_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Icon = null;
			this.menuItem5.Index = 8;
			this.menuItem5.OwnerDraw = true;
			this.menuItem5.ShortcutText = "";
			this.menuItem5.Text = "-";
			// 
			// menuPreviewChanges
			// 
			this.menuPreviewChanges.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuPreviewChanges.Icon")));
			this.menuPreviewChanges.Index = 9;
			this.menuPreviewChanges.OwnerDraw = true;
			this.menuPreviewChanges.ShortcutText = "";
			this.menuPreviewChanges.Text = "&Preview Changes";
			this.menuPreviewChanges.Click += new System.EventHandler(this.GeneratePreview);
			// 
			// menuTweakFiles
			// 
			this.menuTweakFiles.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuTweakFiles.Icon")));
			this.menuTweakFiles.Index = 10;
			this.menuTweakFiles.OwnerDraw = true;
			this.menuTweakFiles.ShortcutText = "";
			this.menuTweakFiles.Text = "Rename Files";
			this.menuTweakFiles.Click += new System.EventHandler(this.RenameFiles);
			// 
			// menuUndo
			// 
			this.menuUndo.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuUndo.Icon")));
			this.menuUndo.Index = 11;
			this.menuUndo.OwnerDraw = true;
			this.menuUndo.ShortcutText = "";
			this.menuUndo.Text = "&Undo Changes";
			this.menuUndo.Click += new System.EventHandler(this.menuUndo_Click);
			// 
			// menuView
			// 
			this.menuView.Icon = null;
			this.menuView.Index = 2;
			this.menuView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuViewDetails,
				this.menuViewList,
				this.menuViewLarge,
				this.menuViewSmall});
			this.menuView.OwnerDraw = true;
			this.menuView.ShortcutText = "";
			this.menuView.Text = "&View";
			// 
			// menuViewDetails
			// 
			this.menuViewDetails.Checked = true;
			this.menuViewDetails.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuViewDetails.Icon")));
			this.menuViewDetails.Index = 0;
			this.menuViewDetails.OwnerDraw = true;
			this.menuViewDetails.RadioCheck = true;
			this.menuViewDetails.ShortcutText = "";
			this.menuViewDetails.Text = "&Details";
			this.menuViewDetails.Click += new System.EventHandler(this.menuView_Click);
			// 
			// menuViewList
			// 
			this.menuViewList.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuViewList.Icon")));
			this.menuViewList.Index = 1;
			this.menuViewList.OwnerDraw = true;
			this.menuViewList.RadioCheck = true;
			this.menuViewList.ShortcutText = "";
			this.menuViewList.Text = "L&ist";
			this.menuViewList.Click += new System.EventHandler(this.menuView_Click);
			// 
			// menuViewLarge
			// 
			this.menuViewLarge.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuViewLarge.Icon")));
			this.menuViewLarge.Index = 2;
			this.menuViewLarge.OwnerDraw = true;
			this.menuViewLarge.RadioCheck = true;
			this.menuViewLarge.ShortcutText = "";
			this.menuViewLarge.Text = "&Large Icons";
			this.menuViewLarge.Click += new System.EventHandler(this.menuView_Click);
			// 
			// menuViewSmall
			// 
			this.menuViewSmall.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuViewSmall.Icon")));
			this.menuViewSmall.Index = 3;
			this.menuViewSmall.OwnerDraw = true;
			this.menuViewSmall.RadioCheck = true;
			this.menuViewSmall.ShortcutText = "";
			this.menuViewSmall.Text = "&Small Icons";
			this.menuViewSmall.Click += new System.EventHandler(this.menuView_Click);
			// 
			// menuHelp
			// 
			this.menuHelp.Icon = null;
			this.menuHelp.Index = 3;
			this.menuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuHelpContents,
				this.menuTipOfTheDay,
				this.menuVisitWebsite,
				this.menuHelpOnlineSupport,
				this.menuItem4,
				this.menuAbout});
			this.menuHelp.OwnerDraw = true;
			this.menuHelp.ShortcutText = "";
			this.menuHelp.Text = "&Help";
			// 
			// menuHelpContents
			// 
			this.menuHelpContents.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuHelpContents.Icon")));
			this.menuHelpContents.Index = 0;
			this.menuHelpContents.OwnerDraw = true;
			this.menuHelpContents.Shortcut = System.Windows.Forms.Shortcut.F1;
			this.menuHelpContents.ShortcutText = "";
			this.menuHelpContents.Text = "&Contents and Index";
			this.menuHelpContents.Click += new System.EventHandler(this.menuHelpContents_Click);
			// 
			// menuTipOfTheDay
			// 
			this.menuTipOfTheDay.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuTipOfTheDay.Icon")));
			this.menuTipOfTheDay.Index = 1;
			this.menuTipOfTheDay.OwnerDraw = true;
			this.menuTipOfTheDay.ShortcutText = "";
			this.menuTipOfTheDay.Text = "&Tip of the Day";
			this.menuTipOfTheDay.Click += new System.EventHandler(this.menuTipOfTheDay_Click);
			// 
			// menuVisitWebsite
			// 
			this.menuVisitWebsite.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuVisitWebsite.Icon")));
			this.menuVisitWebsite.Index = 2;
			this.menuVisitWebsite.OwnerDraw = true;
			this.menuVisitWebsite.ShortcutText = "";
			this.menuVisitWebsite.Text = "&Visit Website";
			this.menuVisitWebsite.Click += new System.EventHandler(this.menuVisitWebsite_Click);
			// 
			// menuHelpOnlineSupport
			// 
			this.menuHelpOnlineSupport.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuHelpOnlineSupport.Icon")));
			this.menuHelpOnlineSupport.Index = 3;
			this.menuHelpOnlineSupport.OwnerDraw = true;
			this.menuHelpOnlineSupport.ShortcutText = "";
			this.menuHelpOnlineSupport.Text = "&Online Help and Support";
			this.menuHelpOnlineSupport.Click += new System.EventHandler(this.menuHelpOnlineSupport_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Icon = null;
			this.menuItem4.Index = 4;
			this.menuItem4.OwnerDraw = true;
			this.menuItem4.ShortcutText = "";
			this.menuItem4.Text = "-";
			// 
			// menuAbout
			// 
			this.menuAbout.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuAbout.Icon")));
			this.menuAbout.Index = 5;
			this.menuAbout.OwnerDraw = true;
			this.menuAbout.ShortcutText = "";
			this.menuAbout.Text = "&About";
			this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
			// 
			// treeView
			// 
			this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView.HideSelection = false;
			this.treeView.ImageIndex = -1;
			this.treeView.Name = "treeView";
			this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
				new System.Windows.Forms.TreeNode("Desktop", 0, 0, new System.Windows.Forms.TreeNode[] {
					new System.Windows.Forms.TreeNode("My Computer", 2, 3, new System.Windows.Forms.TreeNode[] {
						new System.Windows.Forms.TreeNode("")}),
					new System.Windows.Forms.TreeNode("My Network Places", 4, 5),
					new System.Windows.Forms.TreeNode("My Documents", 6, 7, new System.Windows.Forms.TreeNode[] {
						new System.Windows.Forms.TreeNode("")}),
					new System.Windows.Forms.TreeNode("Recycle Bin", 8, 9),
					new System.Windows.Forms.TreeNode("C-sharp Corner", 10, 11, new System.Windows.Forms.TreeNode[] {
						new System.Windows.Forms.TreeNode("")}),
					new System.Windows.Forms.TreeNode("New Folder", 12, 13),
					new System.Windows.Forms.TreeNode("Release", 14, 15),
					new System.Windows.Forms.TreeNode("Unsorted", 16, 17, new System.Windows.Forms.TreeNode[] {
						new System.Windows.Forms.TreeNode("")})})});
			this.treeView.SelectedImageIndex = -1;
			this.treeView.Size = new System.Drawing.Size(184, 249);
			this.treeView.TabIndex = 1;
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
			// 
			// files
			// 
			this.files.BackColor = System.Drawing.Color.White;
			this.files.CheckBoxes = true;
			this.files.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.filesNewName,
				this.filesName,
				this.filesSize,
				this.filesType,
				this.filesCreated,
				this.filesModified,
				this.filesAccessed,
				this.filesAttribs});
			this.files.ContextMenu = this.contextMenuFileList;
			this.files.Dock = System.Windows.Forms.DockStyle.Fill;
			this.files.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.files.FullRowSelect = true;
			this.files.GridLines = true;
			this.files.HideSelection = false;
			this.files.LabelEdit = true;
			this.files.LargeImageList = this.imageListLarge;
			this.files.Name = "files";
			this.files.Size = new System.Drawing.Size(548, 249);
			this.files.SmallImageList = this.imageListSmall;
			this.files.TabIndex = 2;
			this.files.View = System.Windows.Forms.View.Details;
			this.files.ItemActivate += new System.EventHandler(this.files_DoubleClick);
			this.files.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.files_AfterLabelEdit);
			this.files.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.files_ColumnClick);
			this.files.SelectedIndexChanged += new System.EventHandler(this.files_SelectedIndexChanged);
			this.files.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.files_ItemCheck);
			// 
			// filesNewName
			// 
			this.filesNewName.Text = "New File Name";
			this.filesNewName.Width = 180;
			// 
			// filesName
			// 
			this.filesName.Text = "Current File Name";
			this.filesName.Width = 150;
			// 
			// filesSize
			// 
			this.filesSize.Text = "Size";
			// 
			// filesType
			// 
			this.filesType.Text = "Type";
			// 
			// filesCreated
			// 
			this.filesCreated.Text = "Created";
			this.filesCreated.Width = 125;
			// 
			// filesModified
			// 
			this.filesModified.Text = "Modified";
			this.filesModified.Width = 125;
			// 
			// filesAccessed
			// 
			this.filesAccessed.Text = "Accessed";
			this.filesAccessed.Width = 125;
			// 
			// filesAttribs
			// 
			this.filesAttribs.Text = "Attributes";
			this.filesAttribs.Width = 200;
			// 
			// contextMenuFileList
			// 
			this.contextMenuFileList.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuManualEdit,
				this.menuPreviewFile,
				this.menuEditID3,
				this.menuLaunchFile,
				this.menuSplitter1,
				this.menuLockFileName,
				this.menuUnlockFileName,
				this.menuSplitter2,
				this.menuSelectFiles,
				this.menuDeselectFiles});
			// 
			// menuManualEdit
			// 
			this.menuManualEdit.DefaultItem = true;
			this.menuManualEdit.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuManualEdit.Icon")));
			this.menuManualEdit.Index = 0;
			this.menuManualEdit.OwnerDraw = true;
			this.menuManualEdit.ShortcutText = "";
			this.menuManualEdit.Text = "&Manually Edit File Name";
			this.menuManualEdit.Click += new System.EventHandler(this.menuManualEdit_Click);
			// 
			// menuPreviewFile
			// 
			this.menuPreviewFile.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuPreviewFile.Icon")));
			this.menuPreviewFile.Index = 1;
			this.menuPreviewFile.OwnerDraw = true;
			this.menuPreviewFile.ShortcutText = "";
			this.menuPreviewFile.Text = "&View with the Multimedia Viewer";
			this.menuPreviewFile.Click += new System.EventHandler(this.menuPreviewFile_Click);
			// 
			// menuEditID3
			// 
			this.menuEditID3.Enabled = false;
			this.menuEditID3.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuEditID3.Icon")));
			this.menuEditID3.Index = 2;
			this.menuEditID3.OwnerDraw = true;
			this.menuEditID3.ShortcutText = "";
			this.menuEditID3.Text = "&Edit MP3 ID3 Tag";
			this.menuEditID3.Click += new System.EventHandler(this.menuEditID3_Click);
			// 
			// menuLaunchFile
			// 
			this.menuLaunchFile.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuLaunchFile.Icon")));
			this.menuLaunchFile.Index = 3;
			this.menuLaunchFile.OwnerDraw = true;
			this.menuLaunchFile.ShortcutText = "";
			this.menuLaunchFile.Text = "&Open File";
			this.menuLaunchFile.Click += new System.EventHandler(this.menuLaunchFile_Click);
			// 
			// menuSplitter1
			// 
			this.menuSplitter1.Icon = null;
			this.menuSplitter1.Index = 4;
			this.menuSplitter1.OwnerDraw = true;
			this.menuSplitter1.ShortcutText = "";
			this.menuSplitter1.Text = "-";
			// 
			// menuLockFileName
			// 
			this.menuLockFileName.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuLockFileName.Icon")));
			this.menuLockFileName.Index = 5;
			this.menuLockFileName.OwnerDraw = true;
			this.menuLockFileName.ShortcutText = "";
			this.menuLockFileName.Text = "&Lock File Name";
			this.menuLockFileName.Click += new System.EventHandler(this.menuLockFileName_Click);
			// 
			// menuUnlockFileName
			// 
			this.menuUnlockFileName.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuUnlockFileName.Icon")));
			this.menuUnlockFileName.Index = 6;
			this.menuUnlockFileName.OwnerDraw = true;
			this.menuUnlockFileName.ShortcutText = "";
			this.menuUnlockFileName.Text = "&Unlock File Name";
			this.menuUnlockFileName.Click += new System.EventHandler(this.menuUnlockFileName_Click);
			// 
			// menuSplitter2
			// 
			this.menuSplitter2.Icon = null;
			this.menuSplitter2.Index = 7;
			this.menuSplitter2.OwnerDraw = true;
			this.menuSplitter2.ShortcutText = "";
			this.menuSplitter2.Text = "-";
			// 
			// menuSelectFiles
			// 
			this.menuSelectFiles.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuSelectFiles.Icon")));
			this.menuSelectFiles.Index = 8;
			this.menuSelectFiles.OwnerDraw = true;
			this.menuSelectFiles.ShortcutText = "";
			this.menuSelectFiles.Text = "&Select Files";
			this.menuSelectFiles.Click += new System.EventHandler(this.menuSelectFiles_Click);
			// 
			// menuDeselectFiles
			// 
			this.menuDeselectFiles.Icon = ((System.Drawing.Bitmap)(resources.GetObject("menuDeselectFiles.Icon")));
			this.menuDeselectFiles.Index = 9;
			this.menuDeselectFiles.OwnerDraw = true;
			this.menuDeselectFiles.ShortcutText = "";
			this.menuDeselectFiles.Text = "&De-Select Files";
			this.menuDeselectFiles.Click += new System.EventHandler(this.menuDeselectFiles_Click);
			// 
			// imageListLarge
			// 
			this.imageListLarge.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageListLarge.ImageSize = new System.Drawing.Size(32, 32);
			this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
			this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageListSmall
			// 
			this.imageListSmall.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageListSmall.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
			this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageListCheckboxes
			// 
			this.imageListCheckboxes.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageListCheckboxes.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListCheckboxes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListCheckboxes.ImageStream")));
			this.imageListCheckboxes.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.panelOptions,
				this.splitter4,
				this.splitter3,
				this.panelExtensions,
				this.panelGo});
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.DockPadding.Top = 4;
			this.panelBottom.Location = new System.Drawing.Point(0, 299);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(788, 184);
			this.panelBottom.TabIndex = 4;
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.tabControl});
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelOptions.Location = new System.Drawing.Point(123, 4);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(526, 180);
			this.panelOptions.TabIndex = 33;
			// 
			// tabControl
			// 
			this.tabControl.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.tabReplace,
				this.tabRemove,
				this.tabAppend,
				this.tabNumbers,
				this.tabCase,
				this.tabExtensions,
				this.tabTimestamps,
				this.tabAttributes,
				this.tabMP3Rename});
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabControl.HotTrack = true;
			this.tabControl.ImageList = this.imageListTabControl;
			this.tabControl.ItemSize = new System.Drawing.Size(110, 20);
			this.tabControl.Multiline = true;
			this.tabControl.Name = "tabControl";
			this.tabControl.Padding = new System.Drawing.Point(3, 3);
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(526, 180);
			this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
			this.tabControl.TabIndex = 30;
			// 
			// tabReplace
			// 
			this.tabReplace.AutoScroll = true;
			this.tabReplace.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.renameFiles,
				this.renameOptions,
				this.renameOptions2});
			this.tabReplace.ImageIndex = 0;
			this.tabReplace.Location = new System.Drawing.Point(4, 44);
			this.tabReplace.Name = "tabReplace";
			this.tabReplace.Size = new System.Drawing.Size(518, 132);
			this.tabReplace.TabIndex = 0;
			this.tabReplace.Text = "Replace Text";
			// 
			// renameFiles
			// 
			this.renameFiles.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.renameFiles.Location = new System.Drawing.Point(8, 8);
			this.renameFiles.Name = "renameFiles";
			this.renameFiles.TabIndex = 13;
			this.renameFiles.Text = "Replace Text";
			this.renameFiles.CheckedChanged += new System.EventHandler(this.renameFiles_CheckedChanged);
			// 
			// renameOptions
			// 
			this.renameOptions.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.radioButtonFirst,
				this.radioButtonAll,
				this.replace,
				this.label2,
				this.with,
				this.label3});
			this.renameOptions.Enabled = false;
			this.renameOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.renameOptions.Location = new System.Drawing.Point(8, 32);
			this.renameOptions.Name = "renameOptions";
			this.renameOptions.Size = new System.Drawing.Size(496, 48);
			this.renameOptions.TabIndex = 12;
			this.renameOptions.TabStop = false;
			// 
			// radioButtonFirst
			// 
			this.radioButtonFirst.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonFirst.Location = new System.Drawing.Point(392, 24);
			this.radioButtonFirst.Name = "radioButtonFirst";
			this.radioButtonFirst.Size = new System.Drawing.Size(48, 24);
			this.radioButtonFirst.TabIndex = 7;
			this.radioButtonFirst.Text = "First";
			this.radioButtonFirst.Click += new System.EventHandler(this.PreviewFileNames);
			// 
			// radioButtonAll
			// 
			this.radioButtonAll.Checked = true;
			this.radioButtonAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonAll.Location = new System.Drawing.Point(352, 24);
			this.radioButtonAll.Name = "radioButtonAll";
			this.radioButtonAll.Size = new System.Drawing.Size(40, 24);
			this.radioButtonAll.TabIndex = 6;
			this.radioButtonAll.TabStop = true;
			this.radioButtonAll.Text = "All";
			this.radioButtonAll.Click += new System.EventHandler(this.PreviewFileNames);
			// 
			// replace
			// 
			this.replace.Location = new System.Drawing.Point(64, 24);
			this.replace.Name = "replace";
			this.replace.Size = new System.Drawing.Size(112, 21);
			this.replace.TabIndex = 3;
			this.replace.Text = "";
			this.replace.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPressAllowWildcards);
			// 
			// label2
			// 
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label2.Location = new System.Drawing.Point(8, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 23);
			this.label2.TabIndex = 2;
			this.label2.Text = "Replace";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// with
			// 
			this.with.Location = new System.Drawing.Point(224, 24);
			this.with.Name = "with";
			this.with.Size = new System.Drawing.Size(112, 21);
			this.with.TabIndex = 5;
			this.with.Text = "";
			this.with.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
			// 
			// label3
			// 
			this.label3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label3.Location = new System.Drawing.Point(184, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(32, 23);
			this.label3.TabIndex = 4;
			this.label3.Text = "With";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// renameOptions2
			// 
			this.renameOptions2.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.radioButtonFirst2,
				this.radioButtonAll2,
				this.replace2,
				this.label12,
				this.with2,
				this.label13});
			this.renameOptions2.Enabled = false;
			this.renameOptions2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.renameOptions2.Location = new System.Drawing.Point(8, 88);
			this.renameOptions2.Name = "renameOptions2";
			this.renameOptions2.Size = new System.Drawing.Size(448, 40);
			this.renameOptions2.TabIndex = 13;
			this.renameOptions2.TabStop = false;
			// 
			// radioButtonFirst2
			// 
			this.radioButtonFirst2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonFirst2.Location = new System.Drawing.Point(392, 8);
			this.radioButtonFirst2.Name = "radioButtonFirst2";
			this.radioButtonFirst2.Size = new System.Drawing.Size(48, 24);
			this.radioButtonFirst2.TabIndex = 7;
			this.radioButtonFirst2.Text = "First";
			this.radioButtonFirst2.Click += new System.EventHandler(this.PreviewFileNames);
			// 
			// radioButtonAll2
			// 
			this.radioButtonAll2.Checked = true;
			this.radioButtonAll2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonAll2.Location = new System.Drawing.Point(352, 8);
			this.radioButtonAll2.Name = "radioButtonAll2";
			this.radioButtonAll2.Size = new System.Drawing.Size(40, 24);
			this.radioButtonAll2.TabIndex = 6;
			this.radioButtonAll2.TabStop = true;
			this.radioButtonAll2.Text = "All";
			this.radioButtonAll2.Click += new System.EventHandler(this.PreviewFileNames);
			// 
			// replace2
			// 
			this.replace2.Location = new System.Drawing.Point(64, 8);
			this.replace2.Name = "replace2";
			this.replace2.Size = new System.Drawing.Size(112, 21);
			this.replace2.TabIndex = 3;
			this.replace2.Text = "";
			this.replace2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPressAllowWildcards);
			// 
			// label12
			// 
			this.label12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label12.Location = new System.Drawing.Point(8, 8);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(48, 23);
			this.label12.TabIndex = 2;
			this.label12.Text = "Replace";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// with2
			// 
			this.with2.Location = new System.Drawing.Point(224, 8);
			this.with2.Name = "with2";
			this.with2.Size = new System.Drawing.Size(112, 21);
			this.with2.TabIndex = 5;
			this.with2.Text = "";
			this.with2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
			// 
			// label13
			// 
			this.label13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label13.Location = new System.Drawing.Point(184, 8);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(32, 23);
			this.label13.TabIndex = 4;
			this.label13.Text = "With";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabRemove
			// 
			this.tabRemove.AutoScroll = true;
			this.tabRemove.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.groupBoxRemove4,
				this.groupBoxRemove3,
				this.groupBoxRemove2,
				this.groupBoxRemove1,
				this.checkBoxRemove});
			this.tabRemove.ImageIndex = 0;
			this.tabRemove.Location = new System.Drawing.Point(4, 44);
			this.tabRemove.Name = "tabRemove";
			this.tabRemove.Size = new System.Drawing.Size(518, 132);
			this.tabRemove.TabIndex = 5;
			this.tabRemove.Text = "Remove Text";
			// 
			// groupBoxRemove4
			// 
			this.groupBoxRemove4.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.removeFirst4,
				this.removeAll4,
				this.remove4});
			this.groupBoxRemove4.Enabled = false;
			this.groupBoxRemove4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.groupBoxRemove4.Location = new System.Drawing.Point(248, 88);
			this.groupBoxRemove4.Name = "groupBoxRemove4";
			this.groupBoxRemove4.Size = new System.Drawing.Size(208, 32);
			this.groupBoxRemove4.TabIndex = 4;
			this.groupBoxRemove4.TabStop = false;
			// 
			// removeFirst4
			// 
			this.removeFirst4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeFirst4.Location = new System.Drawing.Point(160, 8);
			this.removeFirst4.Name = "removeFirst4";
			this.removeFirst4.Size = new System.Drawing.Size(48, 24);
			this.removeFirst4.TabIndex = 9;
			this.removeFirst4.Text = "First";
			this.removeFirst4.Click += new System.EventHandler(this.PreviewFileNames);
			// 
			// removeAll4
			// 
			this.removeAll4.Checked = true;
			this.removeAll4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeAll4.Location = new System.Drawing.Point(120, 8);
			this.removeAll4.Name = "removeAll4";
			this.removeAll4.Size = new System.Drawing.Size(40, 24);
			this.removeAll4.TabIndex = 8;
			this.removeAll4.TabStop = true;
			this.removeAll4.Text = "All";
			this.removeAll4.Click += new System.EventHandler(this.PreviewFileNames);
			// 
			// remove4
			// 
			this.remove4.Location = new System.Drawing.Point(8, 8);
			this.remove4.Name = "remove4";
			this.remove4.Size = new System.Drawing.Size(104, 21);
			this.remove4.TabIndex = 0;
			this.remove4.Text = "";
			this.remove4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPressAllowWildcards);
			// 
			// groupBoxRemove3
			// 
			this.groupBoxRemove3.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.removeFirst3,
				this.removeAll3,
				this.remove3});
			this.groupBoxRemove3.Enabled = false;
			this.groupBoxRemove3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.groupBoxRemove3.Location = new System.Drawing.Point(8, 88);
			this.groupBoxRemove3.Name = "groupBoxRemove3";
			this.groupBoxRemove3.Size = new System.Drawing.Size(232, 32);
			this.groupBoxRemove3.TabIndex = 3;
			this.groupBoxRemove3.TabStop = false;
			// 
			// removeFirst3
			// 
			this.removeFirst3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeFirst3.Location = new System.Drawing.Point(160, 8);
			this.removeFirst3.Name = "removeFirst3";
			this.removeFirst3.Size = new System.Drawing.Size(48, 24);
			this.removeFirst3.TabIndex = 9;
			this.removeFirst3.Text = "First";
			this.removeFirst3.Click += new System.EventHandler(this.PreviewFileNames);
			// 
			// removeAll3
			// 
			this.removeAll3.Checked = true;
			this.removeAll3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeAll3.Location = new System.Drawing.Point(120, 8);
			this.removeAll3.Name = "removeAll3";
			this.removeAll3.Size = new System.Drawing.Size(40, 24);
			this.removeAll3.TabIndex = 8;
			this.removeAll3.TabStop = true;
			this.removeAll3.Text = "All";
			this.removeAll3.Click += new System.EventHandler(this.PreviewFileNames);
			// 
			// remove3
			// 
			this.remove3.Location = new System.Drawing.Point(8, 8);
			this.remove3.Name = "remove3";
			this.remove3.Size = new System.Drawing.Size(104, 21);
			this.remove3.TabIndex = 0;
			this.remove3.Text = "";
			this.remove3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPressAllowWildcards);
			// 
			// groupBoxRemove2
			// 
			this.groupBoxRemove2.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.removeFirst2,
				this.removeAll2,
				this.remove2});
			this.groupBoxRemove2.Enabled = false;
			this.groupBoxRemove2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBoxRemove2.Location = new System.Drawing.Point(240, 32);
			this.groupBoxRemove2.Name = "groupBoxRemove2";
			this.groupBoxRemove2.Size = new System.Drawing.Size(272, 48);
			this.groupBoxRemove2.TabIndex = 2;
			this.groupBoxRemove2.TabStop = false;
			// 
			// removeFirst2
			// 
			this.removeFirst2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeFirst2.Location = new System.Drawing.Point(168, 24);
			this.removeFirst2.Name = "removeFirst2";
			this.removeFirst2.Size = new System.Drawing.Size(48, 24);
			this.removeFirst2.TabIndex = 9;
			this.removeFirst2.Text = "First";
			this.removeFirst2.Click += new System.EventHandler(this.PreviewFileNames);
			// 
			// removeAll2
			// 
			this.removeAll2.Checked = true;
			this.removeAll2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeAll2.Location = new System.Drawing.Point(128, 24);
			this.removeAll2.Name = "removeAll2";
			this.removeAll2.Size = new System.Drawing.Size(40, 24);
			this.removeAll2.TabIndex = 8;
			this.removeAll2.TabStop = true;
			this.removeAll2.Text = "All";
			this.removeAll2.Click += new System.EventHandler(this.PreviewFileNames);
			// 
			// remove2
			// 
			this.remove2.Location = new System.Drawing.Point(16, 24);
			this.remove2.Name = "remove2";
			this.remove2.Size = new System.Drawing.Size(104, 21);
			this.remove2.TabIndex = 0;
			this.remove2.Text = "";
			this.remove2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPressAllowWildcards);
			// 
			// groupBoxRemove1
			// 
			this.groupBoxRemove1.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.removeFirst1,
				this.removeAll1,
				this.remove1});
			this.groupBoxRemove1.Enabled = false;
			this.groupBoxRemove1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBoxRemove1.Location = new System.Drawing.Point(8, 32);
			this.groupBoxRemove1.Name = "groupBoxRemove1";
			this.groupBoxRemove1.Size = new System.Drawing.Size(232, 48);
			this.groupBoxRemove1.TabIndex = 1;
			this.groupBoxRemove1.TabStop = false;
			// 
			// removeFirst1
			// 
			this.removeFirst1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeFirst1.Location = new System.Drawing.Point(160, 24);
			this.removeFirst1.Name = "removeFirst1";
			this.removeFirst1.Size = new System.Drawing.Size(48, 24);
			this.removeFirst1.TabIndex = 9;
			this.removeFirst1.Text = "First";
			this.removeFirst1.Click += new System.EventHandler(this.PreviewFileNames);
			// 
			// removeAll1
			// 
			this.removeAll1.Checked = true;
			this.removeAll1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeAll1.Location = new System.Drawing.Point(120, 24);
			this.removeAll1.Name = "removeAll1";
			this.removeAll1.Size = new System.Drawing.Size(40, 24);
			this.removeAll1.TabIndex = 8;
			this.removeAll1.TabStop = true;
			this.removeAll1.Text = "All";
			this.removeAll1.Click += new System.EventHandler(this.PreviewFileNames);
			// 
			// remove1
			// 
			this.remove1.Location = new System.Drawing.Point(8, 24);
			this.remove1.Name = "remove1";
			this.remove1.Size = new System.Drawing.Size(104, 21);
			this.remove1.TabIndex = 0;
			this.remove1.Text = "";
			this.remove1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPressAllowWildcards);
			// 
			// checkBoxRemove
			// 
			this.checkBoxRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxRemove.Location = new System.Drawing.Point(8, 8);
			this.checkBoxRemove.Name = "checkBoxRemove";
			this.checkBoxRemove.TabIndex = 0;
			this.checkBoxRemove.Text = "Remove Text";
			this.checkBoxRemove.CheckedChanged += new System.EventHandler(this.checkBoxRemove_CheckedChanged);
			// 
			// tabAppend
			// 
			this.tabAppend.AutoScroll = true;
			this.tabAppend.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.groupBoxAppend,
				this.checkBoxAppend});
			this.tabAppend.ImageIndex = 0;
			this.tabAppend.Location = new System.Drawing.Point(4, 44);
			this.tabAppend.Name = "tabAppend";
			this.tabAppend.Size = new System.Drawing.Size(518, 132);
			this.tabAppend.TabIndex = 7;
			this.tabAppend.Text = "Insert Text";
			// 
			// groupBoxAppend
			// 
			this.groupBoxAppend.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.insertAtCharPosition,
				this.label17,
				this.insertAtChar,
				this.label16,
				this.label7,
				this.appendStart,
				this.label4,
				this.label6,
				this.appendEnd,
				this.label5});
			this.groupBoxAppend.Enabled = false;
			this.groupBoxAppend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBoxAppend.Location = new System.Drawing.Point(8, 32);
			this.groupBoxAppend.Name = "groupBoxAppend";
			this.groupBoxAppend.Size = new System.Drawing.Size(504, 96);
			this.groupBoxAppend.TabIndex = 19;
			this.groupBoxAppend.TabStop = false;
			// 
			// insertAtCharPosition
			// 
			this.insertAtCharPosition.Location = new System.Drawing.Point(304, 64);
			this.insertAtCharPosition.Name = "insertAtCharPosition";
			this.insertAtCharPosition.Size = new System.Drawing.Size(56, 21);
			this.insertAtCharPosition.TabIndex = 21;
			this.insertAtCharPosition.ValueChanged += new System.EventHandler(this.PreviewFileNames);
			// 
			// label17
			// 
			this.label17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label17.Location = new System.Drawing.Point(184, 64);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(112, 24);
			this.label17.TabIndex = 20;
			this.label17.Text = "at character position";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// insertAtChar
			// 
			this.insertAtChar.Location = new System.Drawing.Point(64, 64);
			this.insertAtChar.Name = "insertAtChar";
			this.insertAtChar.Size = new System.Drawing.Size(112, 21);
			this.insertAtChar.TabIndex = 19;
			this.insertAtChar.Text = "";
			this.insertAtChar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
			// 
			// label16
			// 
			this.label16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label16.Location = new System.Drawing.Point(8, 64);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(48, 24);
			this.label16.TabIndex = 18;
			this.label16.Text = "Insert";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label7
			// 
			this.label7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label7.Location = new System.Drawing.Point(184, 40);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(104, 24);
			this.label7.TabIndex = 17;
			this.label7.Text = "at end of file name";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// appendStart
			// 
			this.appendStart.Location = new System.Drawing.Point(64, 16);
			this.appendStart.Name = "appendStart";
			this.appendStart.Size = new System.Drawing.Size(112, 21);
			this.appendStart.TabIndex = 14;
			this.appendStart.Text = "";
			this.appendStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
			// 
			// label4
			// 
			this.label4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label4.Location = new System.Drawing.Point(8, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 24);
			this.label4.TabIndex = 12;
			this.label4.Text = "Insert";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label6.Location = new System.Drawing.Point(184, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(104, 24);
			this.label6.TabIndex = 16;
			this.label6.Text = "at start of file name";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// appendEnd
			// 
			this.appendEnd.Location = new System.Drawing.Point(64, 40);
			this.appendEnd.Name = "appendEnd";
			this.appendEnd.Size = new System.Drawing.Size(112, 21);
			this.appendEnd.TabIndex = 15;
			this.appendEnd.Text = "";
			this.appendEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
			// 
			// label5
			// 
			this.label5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label5.Location = new System.Drawing.Point(8, 40);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 24);
			this.label5.TabIndex = 13;
			this.label5.Text = "Insert";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBoxAppend
			// 
			this.checkBoxAppend.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxAppend.Location = new System.Drawing.Point(8, 8);
			this.checkBoxAppend.Name = "checkBoxAppend";
			this.checkBoxAppend.TabIndex = 18;
			this.checkBoxAppend.Text = "Insert Text";
			this.checkBoxAppend.CheckedChanged += new System.EventHandler(this.checkBoxAppend_CheckedChanged);
			// 
			// tabNumbers
			// 
			this.tabNumbers.AutoScroll = true;
			this.tabNumbers.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.numbersBox,
				this.addNumbers});
			this.tabNumbers.ImageIndex = 0;
			this.tabNumbers.Location = new System.Drawing.Point(4, 44);
			this.tabNumbers.Name = "tabNumbers";
			this.tabNumbers.Size = new System.Drawing.Size(518, 132);
			this.tabNumbers.TabIndex = 3;
			this.tabNumbers.Text = "Add Numbers";
			// 
			// numbersBox
			// 
			this.numbersBox.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label11,
				this.label15,
				this.increment,
				this.label1,
				this.leadingZeros,
				this.addNumbersWhere,
				this.label10,
				this.startNumber,
				this.label8,
				this.label9});
			this.numbersBox.Enabled = false;
			this.numbersBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.numbersBox.Location = new System.Drawing.Point(8, 32);
			this.numbersBox.Name = "numbersBox";
			this.numbersBox.Size = new System.Drawing.Size(504, 96);
			this.numbersBox.TabIndex = 23;
			this.numbersBox.TabStop = false;
			// 
			// label11
			// 
			this.label11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label11.Location = new System.Drawing.Point(8, 64);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(112, 23);
			this.label11.TabIndex = 19;
			this.label11.Text = "Start numbering from";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label15
			// 
			this.label15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label15.Location = new System.Drawing.Point(184, 64);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(72, 23);
			this.label15.TabIndex = 21;
			this.label15.Text = "increment by";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// increment
			// 
			this.increment.Location = new System.Drawing.Point(256, 64);
			this.increment.Maximum = new decimal(new int[] {
				100000,
				0,
				0,
				0});
			this.increment.Minimum = new decimal(new int[] {
				100000,
				0,
				0,
				-2147483648});
			this.increment.Name = "increment";
			this.increment.Size = new System.Drawing.Size(56, 21);
			this.increment.TabIndex = 22;
			this.increment.Value = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.increment.Validated += new System.EventHandler(this.PreviewFileNames);
			this.increment.ValueChanged += new System.EventHandler(this.PreviewFileNames);
			// 
			// label1
			// 
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label1.Location = new System.Drawing.Point(168, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 23);
			this.label1.TabIndex = 18;
			this.label1.Text = "of file name";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// leadingZeros
			// 
			this.leadingZeros.Location = new System.Drawing.Point(40, 40);
			this.leadingZeros.Maximum = new decimal(new int[] {
				15,
				0,
				0,
				0});
			this.leadingZeros.Name = "leadingZeros";
			this.leadingZeros.Size = new System.Drawing.Size(40, 21);
			this.leadingZeros.TabIndex = 16;
			this.leadingZeros.Value = new decimal(new int[] {
				2,
				0,
				0,
				0});
			this.leadingZeros.ValueChanged += new System.EventHandler(this.PreviewFileNames);
			// 
			// addNumbersWhere
			// 
			this.addNumbersWhere.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.addNumbersWhere.ImageList = null;
			this.addNumbersWhere.Items.AddRange(new object[] {
				"Start",
				"End"});
			this.addNumbersWhere.Location = new System.Drawing.Point(104, 16);
			this.addNumbersWhere.Name = "addNumbersWhere";
			this.addNumbersWhere.Size = new System.Drawing.Size(56, 22);
			this.addNumbersWhere.TabIndex = 14;
			this.addNumbersWhere.Text = "Start";
			this.addNumbersWhere.SelectedIndexChanged += new System.EventHandler(this.PreviewFileNames);
			// 
			// label10
			// 
			this.label10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label10.Location = new System.Drawing.Point(88, 40);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(72, 23);
			this.label10.TabIndex = 17;
			this.label10.Text = "leading zeros";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// startNumber
			// 
			this.startNumber.Location = new System.Drawing.Point(120, 64);
			this.startNumber.Maximum = new decimal(new int[] {
				100000,
				0,
				0,
				0});
			this.startNumber.Name = "startNumber";
			this.startNumber.Size = new System.Drawing.Size(56, 21);
			this.startNumber.TabIndex = 20;
			this.startNumber.Value = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.startNumber.ValueChanged += new System.EventHandler(this.PreviewFileNames);
			// 
			// label8
			// 
			this.label8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label8.Location = new System.Drawing.Point(8, 16);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(96, 23);
			this.label8.TabIndex = 13;
			this.label8.Text = "Place numbers at";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label9
			// 
			this.label9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label9.Location = new System.Drawing.Point(8, 40);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(32, 23);
			this.label9.TabIndex = 15;
			this.label9.Text = "Add";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// addNumbers
			// 
			this.addNumbers.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addNumbers.Location = new System.Drawing.Point(8, 8);
			this.addNumbers.Name = "addNumbers";
			this.addNumbers.Size = new System.Drawing.Size(160, 24);
			this.addNumbers.TabIndex = 12;
			this.addNumbers.Text = "Sequentially number files";
			this.addNumbers.Click += new System.EventHandler(this.PreviewFileNames);
			this.addNumbers.CheckedChanged += new System.EventHandler(this.addNumbers_CheckedChanged);
			// 
			// tabCase
			// 
			this.tabCase.AutoScroll = true;
			this.tabCase.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.groupBoxCasing,
				this.checkBoxChangeCasing});
			this.tabCase.ImageIndex = 0;
			this.tabCase.Location = new System.Drawing.Point(4, 44);
			this.tabCase.Name = "tabCase";
			this.tabCase.Size = new System.Drawing.Size(518, 132);
			this.tabCase.TabIndex = 6;
			this.tabCase.Text = "Change Case";
			// 
			// groupBoxCasing
			// 
			this.groupBoxCasing.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.radioButtonCapAll,
				this.radioButtonCapFirst,
				this.radioButtonUpperCase,
				this.radioButtonLowerCase});
			this.groupBoxCasing.Enabled = false;
			this.groupBoxCasing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBoxCasing.Location = new System.Drawing.Point(8, 32);
			this.groupBoxCasing.Name = "groupBoxCasing";
			this.groupBoxCasing.Size = new System.Drawing.Size(504, 88);
			this.groupBoxCasing.TabIndex = 1;
			this.groupBoxCasing.TabStop = false;
			// 
			// radioButtonCapAll
			// 
			this.radioButtonCapAll.Checked = true;
			this.radioButtonCapAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonCapAll.Location = new System.Drawing.Point(256, 56);
			this.radioButtonCapAll.Name = "radioButtonCapAll";
			this.radioButtonCapAll.Size = new System.Drawing.Size(200, 24);
			this.radioButtonCapAll.TabIndex = 3;
			this.radioButtonCapAll.TabStop = true;
			this.radioButtonCapAll.Text = "Capitalize All Words In File Name";
			this.radioButtonCapAll.Click += new System.EventHandler(this.PreviewFileNames);
			// 
			// radioButtonCapFirst
			// 
			this.radioButtonCapFirst.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonCapFirst.Location = new System.Drawing.Point(256, 24);
			this.radioButtonCapFirst.Name = "radioButtonCapFirst";
			this.radioButtonCapFirst.Size = new System.Drawing.Size(200, 24);
			this.radioButtonCapFirst.TabIndex = 2;
			this.radioButtonCapFirst.Text = "Capatilize first word of file name";
			this.radioButtonCapFirst.Click += new System.EventHandler(this.PreviewFileNames);
			// 
			// radioButtonUpperCase
			// 
			this.radioButtonUpperCase.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonUpperCase.Location = new System.Drawing.Point(16, 56);
			this.radioButtonUpperCase.Name = "radioButtonUpperCase";
			this.radioButtonUpperCase.Size = new System.Drawing.Size(232, 24);
			this.radioButtonUpperCase.TabIndex = 1;
			this.radioButtonUpperCase.Text = "CHANGE FILE NAME TO UPPER CASE";
			this.radioButtonUpperCase.Click += new System.EventHandler(this.PreviewFileNames);
			// 
			// radioButtonLowerCase
			// 
			this.radioButtonLowerCase.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonLowerCase.Location = new System.Drawing.Point(16, 24);
			this.radioButtonLowerCase.Name = "radioButtonLowerCase";
			this.radioButtonLowerCase.Size = new System.Drawing.Size(208, 24);
			this.radioButtonLowerCase.TabIndex = 0;
			this.radioButtonLowerCase.Text = "change file name to lower case";
			this.radioButtonLowerCase.Click += new System.EventHandler(this.PreviewFileNames);
			// 
			// checkBoxChangeCasing
			// 
			this.checkBoxChangeCasing.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxChangeCasing.Location = new System.Drawing.Point(8, 8);
			this.checkBoxChangeCasing.Name = "checkBoxChangeCasing";
			this.checkBoxChangeCasing.Size = new System.Drawing.Size(128, 24);
			this.checkBoxChangeCasing.TabIndex = 0;
			this.checkBoxChangeCasing.Text = "Change Text Case";
			this.checkBoxChangeCasing.CheckedChanged += new System.EventHandler(this.checkBoxChangeCasing_CheckedChanged);
			// 
			// tabExtensions
			// 
			this.tabExtensions.AutoScroll = true;
			this.tabExtensions.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.extensionsBox,
				this.changeExtensions});
			this.tabExtensions.ImageIndex = 0;
			this.tabExtensions.Location = new System.Drawing.Point(4, 44);
			this.tabExtensions.Name = "tabExtensions";
			this.tabExtensions.Size = new System.Drawing.Size(518, 132);
			this.tabExtensions.TabIndex = 1;
			this.tabExtensions.Text = "Change Extensions";
			// 
			// extensionsBox
			// 
			this.extensionsBox.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.fileTypesList2,
				this.changeExtensionsTo,
				this.label14});
			this.extensionsBox.Enabled = false;
			this.extensionsBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.extensionsBox.Location = new System.Drawing.Point(8, 28);
			this.extensionsBox.Name = "extensionsBox";
			this.extensionsBox.Size = new System.Drawing.Size(504, 96);
			this.extensionsBox.TabIndex = 25;
			this.extensionsBox.TabStop = false;
			// 
			// fileTypesList2
			// 
			this.fileTypesList2.CheckOnClick = true;
			this.fileTypesList2.IntegralHeight = false;
			this.fileTypesList2.Location = new System.Drawing.Point(0, 16);
			this.fileTypesList2.Name = "fileTypesList2";
			this.fileTypesList2.Size = new System.Drawing.Size(144, 80);
			this.fileTypesList2.TabIndex = 22;
			this.fileTypesList2.SelectedIndexChanged += new System.EventHandler(this.PreviewFileNames);
			// 
			// changeExtensionsTo
			// 
			this.changeExtensionsTo.Location = new System.Drawing.Point(216, 72);
			this.changeExtensionsTo.Name = "changeExtensionsTo";
			this.changeExtensionsTo.Size = new System.Drawing.Size(80, 21);
			this.changeExtensionsTo.TabIndex = 24;
			this.changeExtensionsTo.Text = ".";
			this.changeExtensionsTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
			this.changeExtensionsTo.TextChanged += new System.EventHandler(this.changeExtensionsTo_TextChanged);
			// 
			// label14
			// 
			this.label14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label14.Location = new System.Drawing.Point(152, 72);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(56, 23);
			this.label14.TabIndex = 23;
			this.label14.Text = "Change to";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// changeExtensions
			// 
			this.changeExtensions.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.changeExtensions.Location = new System.Drawing.Point(8, 8);
			this.changeExtensions.Name = "changeExtensions";
			this.changeExtensions.Size = new System.Drawing.Size(144, 24);
			this.changeExtensions.TabIndex = 20;
			this.changeExtensions.Text = "Change Extensions";
			this.changeExtensions.CheckedChanged += new System.EventHandler(this.changeExtensions_CheckedChanged);
			// 
			// tabTimestamps
			// 
			this.tabTimestamps.AutoScroll = true;
			this.tabTimestamps.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.groupBoxTimestamps,
				this.checkBoxTimestamps});
			this.tabTimestamps.ImageIndex = 0;
			this.tabTimestamps.Location = new System.Drawing.Point(4, 44);
			this.tabTimestamps.Name = "tabTimestamps";
			this.tabTimestamps.Size = new System.Drawing.Size(518, 132);
			this.tabTimestamps.TabIndex = 2;
			this.tabTimestamps.Text = "Change Timestamps";
			// 
			// groupBoxTimestamps
			// 
			this.groupBoxTimestamps.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.accessedTime,
				this.accessedDate,
				this.changeAccessed,
				this.modifiedDate,
				this.changeModified,
				this.modifiedTime,
				this.createdTime,
				this.createdDate,
				this.changeCreated});
			this.groupBoxTimestamps.Enabled = false;
			this.groupBoxTimestamps.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBoxTimestamps.Location = new System.Drawing.Point(8, 32);
			this.groupBoxTimestamps.Name = "groupBoxTimestamps";
			this.groupBoxTimestamps.Size = new System.Drawing.Size(504, 96);
			this.groupBoxTimestamps.TabIndex = 9;
			this.groupBoxTimestamps.TabStop = false;
			// 
			// accessedTime
			// 
			this.accessedTime.Enabled = false;
			this.accessedTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.accessedTime.Location = new System.Drawing.Point(256, 64);
			this.accessedTime.Name = "accessedTime";
			this.accessedTime.ShowUpDown = true;
			this.accessedTime.Size = new System.Drawing.Size(88, 21);
			this.accessedTime.TabIndex = 8;
			// 
			// accessedDate
			// 
			this.accessedDate.Enabled = false;
			this.accessedDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.accessedDate.Location = new System.Drawing.Point(160, 64);
			this.accessedDate.Name = "accessedDate";
			this.accessedDate.Size = new System.Drawing.Size(88, 21);
			this.accessedDate.TabIndex = 7;
			// 
			// changeAccessed
			// 
			this.changeAccessed.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.changeAccessed.Location = new System.Drawing.Point(8, 64);
			this.changeAccessed.Name = "changeAccessed";
			this.changeAccessed.Size = new System.Drawing.Size(152, 24);
			this.changeAccessed.TabIndex = 6;
			this.changeAccessed.Text = "Change accessed time to";
			this.changeAccessed.CheckedChanged += new System.EventHandler(this.changeAccessed_CheckedChanged);
			// 
			// modifiedDate
			// 
			this.modifiedDate.Enabled = false;
			this.modifiedDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.modifiedDate.Location = new System.Drawing.Point(160, 40);
			this.modifiedDate.Name = "modifiedDate";
			this.modifiedDate.Size = new System.Drawing.Size(88, 21);
			this.modifiedDate.TabIndex = 4;
			// 
			// changeModified
			// 
			this.changeModified.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.changeModified.Location = new System.Drawing.Point(8, 40);
			this.changeModified.Name = "changeModified";
			this.changeModified.Size = new System.Drawing.Size(152, 24);
			this.changeModified.TabIndex = 3;
			this.changeModified.Text = "Change modified time to";
			this.changeModified.CheckedChanged += new System.EventHandler(this.changeModified_CheckedChanged);
			// 
			// modifiedTime
			// 
			this.modifiedTime.Enabled = false;
			this.modifiedTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.modifiedTime.Location = new System.Drawing.Point(256, 40);
			this.modifiedTime.Name = "modifiedTime";
			this.modifiedTime.ShowUpDown = true;
			this.modifiedTime.Size = new System.Drawing.Size(88, 21);
			this.modifiedTime.TabIndex = 5;
			// 
			// createdTime
			// 
			this.createdTime.Enabled = false;
			this.createdTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.createdTime.Location = new System.Drawing.Point(256, 16);
			this.createdTime.Name = "createdTime";
			this.createdTime.ShowUpDown = true;
			this.createdTime.Size = new System.Drawing.Size(88, 21);
			this.createdTime.TabIndex = 2;
			// 
			// createdDate
			// 
			this.createdDate.Enabled = false;
			this.createdDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.createdDate.Location = new System.Drawing.Point(160, 16);
			this.createdDate.Name = "createdDate";
			this.createdDate.Size = new System.Drawing.Size(88, 21);
			this.createdDate.TabIndex = 1;
			// 
			// changeCreated
			// 
			this.changeCreated.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.changeCreated.Location = new System.Drawing.Point(8, 16);
			this.changeCreated.Name = "changeCreated";
			this.changeCreated.Size = new System.Drawing.Size(144, 24);
			this.changeCreated.TabIndex = 0;
			this.changeCreated.Text = "Change created time to";
			this.changeCreated.CheckedChanged += new System.EventHandler(this.changeCreated_CheckedChanged);
			// 
			// checkBoxTimestamps
			// 
			this.checkBoxTimestamps.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxTimestamps.Location = new System.Drawing.Point(8, 8);
			this.checkBoxTimestamps.Name = "checkBoxTimestamps";
			this.checkBoxTimestamps.Size = new System.Drawing.Size(144, 24);
			this.checkBoxTimestamps.TabIndex = 10;
			this.checkBoxTimestamps.Text = "Change Timestamps";
			this.checkBoxTimestamps.CheckedChanged += new System.EventHandler(this.checkBoxTimestamps_CheckedChanged);
			// 
			// tabAttributes
			// 
			this.tabAttributes.AutoScroll = true;
			this.tabAttributes.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.attributesBox,
				this.changeAttributes});
			this.tabAttributes.ImageIndex = 0;
			this.tabAttributes.Location = new System.Drawing.Point(4, 44);
			this.tabAttributes.Name = "tabAttributes";
			this.tabAttributes.Size = new System.Drawing.Size(518, 132);
			this.tabAttributes.TabIndex = 4;
			this.tabAttributes.Text = "Change Attributes";
			// 
			// attributesBox
			// 
			this.attributesBox.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label18,
				this.system,
				this.encrypted,
				this.compressed,
				this.indexed,
				this.archive,
				this.hidden,
				this.readOnly});
			this.attributesBox.Enabled = false;
			this.attributesBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.attributesBox.Location = new System.Drawing.Point(8, 32);
			this.attributesBox.Name = "attributesBox";
			this.attributesBox.Size = new System.Drawing.Size(504, 96);
			this.attributesBox.TabIndex = 1;
			this.attributesBox.TabStop = false;
			// 
			// label18
			// 
			this.label18.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label18.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label18.Location = new System.Drawing.Point(112, 64);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(336, 32);
			this.label18.TabIndex = 7;
			this.label18.Text = "Note: The NTFS only options are only applicable to Windows(R) NT, 2000 and XP systems, using NTFS file systems.";
			this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// system
			// 
			this.system.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.system.Location = new System.Drawing.Point(8, 64);
			this.system.Name = "system";
			this.system.Size = new System.Drawing.Size(64, 24);
			this.system.TabIndex = 6;
			this.system.Text = "System";
			// 
			// encrypted
			// 
			this.encrypted.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.encrypted.Location = new System.Drawing.Point(288, 40);
			this.encrypted.Name = "encrypted";
			this.encrypted.Size = new System.Drawing.Size(168, 24);
			this.encrypted.TabIndex = 5;
			this.encrypted.Text = "Encrypted (NTFS Only)";
			// 
			// compressed
			// 
			this.compressed.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.compressed.Location = new System.Drawing.Point(288, 16);
			this.compressed.Name = "compressed";
			this.compressed.Size = new System.Drawing.Size(168, 24);
			this.compressed.TabIndex = 4;
			this.compressed.Text = "Compressed (NTFS Only)";
			// 
			// indexed
			// 
			this.indexed.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.indexed.Location = new System.Drawing.Point(112, 40);
			this.indexed.Name = "indexed";
			this.indexed.Size = new System.Drawing.Size(168, 24);
			this.indexed.TabIndex = 3;
			this.indexed.Text = "Not Indexed (NTFS Only)";
			// 
			// archive
			// 
			this.archive.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.archive.Location = new System.Drawing.Point(112, 16);
			this.archive.Name = "archive";
			this.archive.Size = new System.Drawing.Size(144, 24);
			this.archive.TabIndex = 2;
			this.archive.Text = "Archive (NTFS Only)";
			// 
			// hidden
			// 
			this.hidden.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.hidden.Location = new System.Drawing.Point(8, 40);
			this.hidden.Name = "hidden";
			this.hidden.Size = new System.Drawing.Size(80, 24);
			this.hidden.TabIndex = 1;
			this.hidden.Text = "Hidden";
			this.hidden.CheckedChanged += new System.EventHandler(this.hidden_CheckedChanged);
			// 
			// readOnly
			// 
			this.readOnly.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.readOnly.Location = new System.Drawing.Point(8, 16);
			this.readOnly.Name = "readOnly";
			this.readOnly.Size = new System.Drawing.Size(80, 24);
			this.readOnly.TabIndex = 0;
			this.readOnly.Text = "Read Only";
			// 
			// changeAttributes
			// 
			this.changeAttributes.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.changeAttributes.Location = new System.Drawing.Point(8, 8);
			this.changeAttributes.Name = "changeAttributes";
			this.changeAttributes.Size = new System.Drawing.Size(216, 24);
			this.changeAttributes.TabIndex = 0;
			this.changeAttributes.Text = "Override Attributes for selected files";
			this.changeAttributes.CheckedChanged += new System.EventHandler(this.changeAttributes_CheckedChanged);
			// 
			// tabMP3Rename
			// 
			this.tabMP3Rename.AutoScroll = true;
			this.tabMP3Rename.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label20,
				this.checkBoxRenameMP3s,
				this.checkBoxChangeExtToMP3,
				this.buttonMP3Scan,
				this.groupBoxMP3NameFormat});
			this.tabMP3Rename.ImageIndex = 2;
			this.tabMP3Rename.Location = new System.Drawing.Point(4, 44);
			this.tabMP3Rename.Name = "tabMP3Rename";
			this.tabMP3Rename.Size = new System.Drawing.Size(518, 132);
			this.tabMP3Rename.TabIndex = 8;
			this.tabMP3Rename.Text = "MP3 Tools";
			// 
			// label20
			// 
			this.label20.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label20.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label20.Location = new System.Drawing.Point(360, 48);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(152, 72);
			this.label20.TabIndex = 6;
			this.label20.Text = "Tip: You can specifiy your own MP3 naming format. Simply use the follwing keywords to build up your renaming expression: Artist Title Album Track";
			this.label20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// checkBoxRenameMP3s
			// 
			this.checkBoxRenameMP3s.Checked = true;
			this.checkBoxRenameMP3s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxRenameMP3s.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxRenameMP3s.Location = new System.Drawing.Point(16, 64);
			this.checkBoxRenameMP3s.Name = "checkBoxRenameMP3s";
			this.checkBoxRenameMP3s.Size = new System.Drawing.Size(344, 24);
			this.checkBoxRenameMP3s.TabIndex = 3;
			this.checkBoxRenameMP3s.Text = "Automatically rename MP3 files using their ID3 tag information";
			this.checkBoxRenameMP3s.CheckedChanged += new System.EventHandler(this.checkBoxRenameMP3s_CheckedChanged);
			// 
			// checkBoxChangeExtToMP3
			// 
			this.checkBoxChangeExtToMP3.Checked = true;
			this.checkBoxChangeExtToMP3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxChangeExtToMP3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxChangeExtToMP3.Location = new System.Drawing.Point(16, 40);
			this.checkBoxChangeExtToMP3.Name = "checkBoxChangeExtToMP3";
			this.checkBoxChangeExtToMP3.Size = new System.Drawing.Size(344, 24);
			this.checkBoxChangeExtToMP3.TabIndex = 2;
			this.checkBoxChangeExtToMP3.Text = "Automatically mark incorrect extensions for changing to .mp3";
			// 
			// buttonMP3Scan
			// 
			this.buttonMP3Scan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonMP3Scan.Image = ((System.Drawing.Bitmap)(resources.GetObject("buttonMP3Scan.Image")));
			this.buttonMP3Scan.Location = new System.Drawing.Point(16, 8);
			this.buttonMP3Scan.Name = "buttonMP3Scan";
			this.buttonMP3Scan.Size = new System.Drawing.Size(192, 23);
			this.buttonMP3Scan.TabIndex = 0;
			this.buttonMP3Scan.Text = "Scan all Files for MP3 ID3 Tags";
			this.buttonMP3Scan.Click += new System.EventHandler(this.buttonMP3Scan_Click);
			// 
			// groupBoxMP3NameFormat
			// 
			this.groupBoxMP3NameFormat.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.MP3NameFormat,
				this.label19});
			this.groupBoxMP3NameFormat.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.groupBoxMP3NameFormat.Location = new System.Drawing.Point(8, 80);
			this.groupBoxMP3NameFormat.Name = "groupBoxMP3NameFormat";
			this.groupBoxMP3NameFormat.Size = new System.Drawing.Size(352, 48);
			this.groupBoxMP3NameFormat.TabIndex = 5;
			this.groupBoxMP3NameFormat.TabStop = false;
			// 
			// MP3NameFormat
			// 
			this.MP3NameFormat.Items.AddRange(new object[] {
				"Artist - Title.mp3",
				"Title - Artist.mp3",
				"Track - Artist - Title.mp3",
				"Track - Title - Album - Artist.mp3",
				"Album - Track - Title - Artist.mp3"});
			this.MP3NameFormat.Location = new System.Drawing.Point(144, 16);
			this.MP3NameFormat.Name = "MP3NameFormat";
			this.MP3NameFormat.Size = new System.Drawing.Size(192, 21);
			this.MP3NameFormat.TabIndex = 1;
			this.MP3NameFormat.Text = "Artist - Title.mp3";
			this.MP3NameFormat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MP3NameFormat_KeyPress);
			// 
			// label19
			// 
			this.label19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label19.Location = new System.Drawing.Point(8, 16);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(144, 23);
			this.label19.TabIndex = 4;
			this.label19.Text = "Format for renaming MP3's";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// imageListTabControl
			// 
			this.imageListTabControl.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageListTabControl.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListTabControl.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTabControl.ImageStream")));
			this.imageListTabControl.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// splitter4
			// 
			this.splitter4.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter4.Location = new System.Drawing.Point(649, 4);
			this.splitter4.Name = "splitter4";
			this.splitter4.Size = new System.Drawing.Size(3, 180);
			this.splitter4.TabIndex = 32;
			this.splitter4.TabStop = false;
			// 
			// splitter3
			// 
			this.splitter3.Location = new System.Drawing.Point(120, 4);
			this.splitter3.Name = "splitter3";
			this.splitter3.Size = new System.Drawing.Size(3, 180);
			this.splitter3.TabIndex = 31;
			this.splitter3.TabStop = false;
			// 
			// panelExtensions
			// 
			this.panelExtensions.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.groupBoxFileExtensions});
			this.panelExtensions.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelExtensions.Location = new System.Drawing.Point(0, 4);
			this.panelExtensions.Name = "panelExtensions";
			this.panelExtensions.Size = new System.Drawing.Size(120, 180);
			this.panelExtensions.TabIndex = 30;
			// 
			// groupBoxFileExtensions
			// 
			this.groupBoxFileExtensions.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.fileTypesList});
			this.groupBoxFileExtensions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxFileExtensions.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.groupBoxFileExtensions.Name = "groupBoxFileExtensions";
			this.groupBoxFileExtensions.Size = new System.Drawing.Size(120, 180);
			this.groupBoxFileExtensions.TabIndex = 28;
			this.groupBoxFileExtensions.TabStop = false;
			this.groupBoxFileExtensions.Text = "Auto Select Files:";
			// 
			// fileTypesList
			// 
			this.fileTypesList.CheckOnClick = true;
			this.fileTypesList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fileTypesList.IntegralHeight = false;
			this.fileTypesList.Location = new System.Drawing.Point(3, 16);
			this.fileTypesList.Name = "fileTypesList";
			this.fileTypesList.Size = new System.Drawing.Size(114, 161);
			this.fileTypesList.TabIndex = 27;
			this.fileTypesList.SelectedIndexChanged += new System.EventHandler(this.fileTypesList_SelectedIndexChanged);
			this.fileTypesList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.fileTypesList_ItemCheck);
			// 
			// panelGo
			// 
			this.panelGo.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.buttonUndo,
				this.buttonResetOptions,
				this.duplicateCheck,
				this.buttonPreview,
				this.autoPreview,
				this.buttonRename});
			this.panelGo.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelGo.Location = new System.Drawing.Point(652, 4);
			this.panelGo.Name = "panelGo";
			this.panelGo.Size = new System.Drawing.Size(136, 180);
			this.panelGo.TabIndex = 29;
			// 
			// buttonUndo
			// 
			this.buttonUndo.Enabled = false;
			this.buttonUndo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonUndo.Image = ((System.Drawing.Bitmap)(resources.GetObject("buttonUndo.Image")));
			this.buttonUndo.Location = new System.Drawing.Point(8, 152);
			this.buttonUndo.Name = "buttonUndo";
			this.buttonUndo.Size = new System.Drawing.Size(120, 23);
			this.buttonUndo.TabIndex = 31;
			this.buttonUndo.Text = "Undo Changes";
			this.buttonUndo.Click += new System.EventHandler(this.menuUndo_Click);
			// 
			// buttonResetOptions
			// 
			this.buttonResetOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonResetOptions.Image = ((System.Drawing.Bitmap)(resources.GetObject("buttonResetOptions.Image")));
			this.buttonResetOptions.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonResetOptions.Location = new System.Drawing.Point(8, 8);
			this.buttonResetOptions.Name = "buttonResetOptions";
			this.buttonResetOptions.Size = new System.Drawing.Size(120, 23);
			this.buttonResetOptions.TabIndex = 30;
			this.buttonResetOptions.Text = "Reset Options";
			this.buttonResetOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonResetOptions.Click += new System.EventHandler(this.buttonResetOptions_Click);
			// 
			// duplicateCheck
			// 
			this.duplicateCheck.Checked = true;
			this.duplicateCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.duplicateCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.duplicateCheck.Location = new System.Drawing.Point(8, 40);
			this.duplicateCheck.Name = "duplicateCheck";
			this.duplicateCheck.TabIndex = 28;
			this.duplicateCheck.Text = "Duplicate check";
			this.duplicateCheck.CheckedChanged += new System.EventHandler(this.PreviewFileNames);
			// 
			// buttonPreview
			// 
			this.buttonPreview.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonPreview.Image = ((System.Drawing.Bitmap)(resources.GetObject("buttonPreview.Image")));
			this.buttonPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonPreview.Location = new System.Drawing.Point(8, 88);
			this.buttonPreview.Name = "buttonPreview";
			this.buttonPreview.Size = new System.Drawing.Size(120, 23);
			this.buttonPreview.TabIndex = 27;
			this.buttonPreview.Text = "Preview";
			this.buttonPreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonPreview.Click += new System.EventHandler(this.GeneratePreview);
			// 
			// autoPreview
			// 
			this.autoPreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.autoPreview.Location = new System.Drawing.Point(8, 64);
			this.autoPreview.Name = "autoPreview";
			this.autoPreview.TabIndex = 26;
			this.autoPreview.Text = "Auto Preview";
			this.autoPreview.CheckedChanged += new System.EventHandler(this.autoPreview_CheckedChanged);
			// 
			// buttonRename
			// 
			this.buttonRename.Enabled = false;
			this.buttonRename.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonRename.Image = ((System.Drawing.Bitmap)(resources.GetObject("buttonRename.Image")));
			this.buttonRename.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonRename.Location = new System.Drawing.Point(8, 120);
			this.buttonRename.Name = "buttonRename";
			this.buttonRename.Size = new System.Drawing.Size(120, 24);
			this.buttonRename.TabIndex = 25;
			this.buttonRename.Text = "Rename Files";
			this.buttonRename.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonRename.Click += new System.EventHandler(this.RenameFiles);
			// 
			// panelTop
			// 
			this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.panelCenter,
				this.panelRight,
				this.splitter1,
				this.panelLeft});
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(788, 249);
			this.panelTop.TabIndex = 5;
			// 
			// panelCenter
			// 
			this.panelCenter.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.files});
			this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelCenter.Location = new System.Drawing.Point(192, 0);
			this.panelCenter.Name = "panelCenter";
			this.panelCenter.Size = new System.Drawing.Size(548, 249);
			this.panelCenter.TabIndex = 4;
			// 
			// panelRight
			// 
			this.panelRight.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.panelHiddenStatus,
				this.buttonFileOrderDown,
				this.buttonFileOrderUp});
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(740, 0);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(48, 249);
			this.panelRight.TabIndex = 2;
			// 
			// panelHiddenStatus
			// 
			this.panelHiddenStatus.Location = new System.Drawing.Point(32, 0);
			this.panelHiddenStatus.Name = "panelHiddenStatus";
			this.panelHiddenStatus.Size = new System.Drawing.Size(16, 16);
			this.panelHiddenStatus.TabIndex = 8;
			this.panelHiddenStatus.DoubleClick += new System.EventHandler(this.panelHiddenStatus_DoubleClick);
			// 
			// buttonFileOrderDown
			// 
			this.buttonFileOrderDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.buttonFileOrderDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonFileOrderDown.Image = ((System.Drawing.Bitmap)(resources.GetObject("buttonFileOrderDown.Image")));
			this.buttonFileOrderDown.Location = new System.Drawing.Point(8, 136);
			this.buttonFileOrderDown.Name = "buttonFileOrderDown";
			this.buttonFileOrderDown.Size = new System.Drawing.Size(32, 32);
			this.buttonFileOrderDown.TabIndex = 7;
			this.buttonFileOrderDown.Click += new System.EventHandler(this.buttonFileOrderDown_Click);
			// 
			// buttonFileOrderUp
			// 
			this.buttonFileOrderUp.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.buttonFileOrderUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonFileOrderUp.Image = ((System.Drawing.Bitmap)(resources.GetObject("buttonFileOrderUp.Image")));
			this.buttonFileOrderUp.Location = new System.Drawing.Point(8, 96);
			this.buttonFileOrderUp.Name = "buttonFileOrderUp";
			this.buttonFileOrderUp.Size = new System.Drawing.Size(32, 32);
			this.buttonFileOrderUp.TabIndex = 6;
			this.buttonFileOrderUp.Click += new System.EventHandler(this.buttonFileOrderUp_Click);
			// 
			// splitter1
			// 
			this.splitter1.AnimationDelay = 5;
			this.splitter1.AnimationStep = 20;
			this.splitter1.ControlToHide = this.panelLeft;
			this.splitter1.ExpandParentForm = false;
			this.splitter1.Location = new System.Drawing.Point(184, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(8, 249);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			this.splitter1.VisualStyle = VisualStyles.DoubleDots;
			// 
			// panelLeft
			// 
			this.panelLeft.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.treeView});
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(184, 249);
			this.panelLeft.TabIndex = 0;
			// 
			// timer
			// 
			this.timer.Interval = 1;
			this.timer.Tick += new System.EventHandler(this.PreviewFileNames);
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 483);
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
				this.statusBarFileCount});
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = new System.Drawing.Size(788, 22);
			this.statusBar.TabIndex = 26;
			// 
			// statusBarFileCount
			// 
			this.statusBarFileCount.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarFileCount.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
			this.statusBarFileCount.MinWidth = 100;
			this.statusBarFileCount.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
			this.statusBarFileCount.Width = 772;
			// 
			// toolBar
			// 
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
				this.toolBarWizard,
				this.toolBarMP3Tagger,
				this.sep1,
				this.toolBarReset,
				this.toolBarImageViewer,
				this.toolBarEditTag,
				this.toolBarView,
				this.sep3,
				this.toolBarAdvancedOptions,
				this.sep2,
				this.toolBarPreview,
				this.toolBarTweak,
				this.toolBarUndo});
			this.toolBar.ButtonSize = new System.Drawing.Size(24, 24);
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageListToolbar;
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(788, 47);
			this.toolBar.TabIndex = 27;
			this.toolBar.Wrappable = false;
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// toolBarWizard
			// 
			this.toolBarWizard.ImageIndex = 7;
			this.toolBarWizard.Text = "Wizard";
			this.toolBarWizard.ToolTipText = "Run the renaming wizard";
			this.toolBarWizard.Visible = false;
			// 
			// toolBarMP3Tagger
			// 
			this.toolBarMP3Tagger.ImageIndex = 8;
			this.toolBarMP3Tagger.Text = "Tagger";
			this.toolBarMP3Tagger.ToolTipText = "Open the MP3 Tagger";
			// 
			// sep1
			// 
			this.sep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarReset
			// 
			this.toolBarReset.ImageIndex = 0;
			this.toolBarReset.Text = "Reset";
			this.toolBarReset.ToolTipText = "Reset All Options";
			// 
			// toolBarImageViewer
			// 
			this.toolBarImageViewer.ImageIndex = 5;
			this.toolBarImageViewer.Text = "Viewer";
			this.toolBarImageViewer.ToolTipText = "Multimedia Viewer";
			// 
			// toolBarEditTag
			// 
			this.toolBarEditTag.Enabled = false;
			this.toolBarEditTag.ImageIndex = 9;
			this.toolBarEditTag.Text = "Edit Tag";
			this.toolBarEditTag.ToolTipText = "Edit Single MP3 ID3 Tag";
			// 
			// toolBarView
			// 
			this.toolBarView.DropDownMenu = this.contextMenuViews;
			this.toolBarView.ImageIndex = 4;
			this.toolBarView.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.toolBarView.Text = "Views";
			this.toolBarView.ToolTipText = "File listing views";
			// 
			// contextMenuViews
			// 
			this.contextMenuViews.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.contextViewDetails,
				this.contextViewList,
				this.contextViewLarge,
				this.contextViewSmall});
			// 
			// contextViewDetails
			// 
			this.contextViewDetails.Checked = true;
			this.contextViewDetails.Icon = ((System.Drawing.Bitmap)(resources.GetObject("contextViewDetails.Icon")));
			this.contextViewDetails.Index = 0;
			this.contextViewDetails.OwnerDraw = true;
			this.contextViewDetails.RadioCheck = true;
			this.contextViewDetails.ShortcutText = "";
			this.contextViewDetails.Text = "&Details";
			this.contextViewDetails.Click += new System.EventHandler(this.menuView_Click);
			// 
			// contextViewList
			// 
			this.contextViewList.Icon = ((System.Drawing.Bitmap)(resources.GetObject("contextViewList.Icon")));
			this.contextViewList.Index = 1;
			this.contextViewList.OwnerDraw = true;
			this.contextViewList.RadioCheck = true;
			this.contextViewList.ShortcutText = "";
			this.contextViewList.Text = "L&ist";
			this.contextViewList.Click += new System.EventHandler(this.menuView_Click);
			// 
			// contextViewLarge
			// 
			this.contextViewLarge.Icon = ((System.Drawing.Bitmap)(resources.GetObject("contextViewLarge.Icon")));
			this.contextViewLarge.Index = 2;
			this.contextViewLarge.OwnerDraw = true;
			this.contextViewLarge.RadioCheck = true;
			this.contextViewLarge.ShortcutText = "";
			this.contextViewLarge.Text = "&Large Icons";
			this.contextViewLarge.Click += new System.EventHandler(this.menuView_Click);
			// 
			// contextViewSmall
			// 
			this.contextViewSmall.Icon = ((System.Drawing.Bitmap)(resources.GetObject("contextViewSmall.Icon")));
			this.contextViewSmall.Index = 3;
			this.contextViewSmall.OwnerDraw = true;
			this.contextViewSmall.RadioCheck = true;
			this.contextViewSmall.ShortcutText = "";
			this.contextViewSmall.Text = "&Small Icons";
			this.contextViewSmall.Click += new System.EventHandler(this.menuView_Click);
			// 
			// sep3
			// 
			this.sep3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarAdvancedOptions
			// 
			this.toolBarAdvancedOptions.ImageIndex = 6;
			this.toolBarAdvancedOptions.Text = "Options";
			this.toolBarAdvancedOptions.ToolTipText = "Advanced Options";
			// 
			// sep2
			// 
			this.sep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarPreview
			// 
			this.toolBarPreview.ImageIndex = 2;
			this.toolBarPreview.Text = "Preview";
			this.toolBarPreview.ToolTipText = "Preview Changes";
			// 
			// toolBarTweak
			// 
			this.toolBarTweak.ImageIndex = 3;
			this.toolBarTweak.Text = "Rename";
			this.toolBarTweak.ToolTipText = "Rename Files";
			// 
			// toolBarUndo
			// 
			this.toolBarUndo.ImageIndex = 1;
			this.toolBarUndo.Text = "Undo";
			this.toolBarUndo.ToolTipText = "Undo Last Operation";
			// 
			// imageListToolbar
			// 
			this.imageListToolbar.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageListToolbar.ImageSize = new System.Drawing.Size(24, 24);
			this.imageListToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolbar.ImageStream")));
			this.imageListToolbar.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// splitter6
			// 
			this.splitter6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter6.Location = new System.Drawing.Point(0, 296);
			this.splitter6.Name = "splitter6";
			this.splitter6.Size = new System.Drawing.Size(788, 3);
			this.splitter6.TabIndex = 29;
			this.splitter6.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.panelTop});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 47);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(788, 249);
			this.panel1.TabIndex = 30;
			// 
			// undo
			// 
			this.undo.BackColor = System.Drawing.Color.White;
			this.undo.CheckBoxes = true;
			this.undo.FullRowSelect = true;
			this.undo.GridLines = true;
			this.undo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.undo.LargeImageList = this.imageListLarge;
			this.undo.Location = new System.Drawing.Point(48, 72);
			this.undo.MultiSelect = false;
			this.undo.Name = "undo";
			this.undo.Size = new System.Drawing.Size(304, 200);
			this.undo.SmallImageList = this.imageListSmall;
			this.undo.StateImageList = this.imageListCheckboxes;
			this.undo.TabIndex = 3;
			this.undo.View = System.Windows.Forms.View.Details;
			// 
			// timerPreviewDelay
			// 
			this.timerPreviewDelay.Interval = 500;
			this.timerPreviewDelay.Tick += new System.EventHandler(this.timerPreviewDelay_Tick);
			// 
			// menuItem1
			// 
			this.menuItem1.Icon = null;
			this.menuItem1.Index = -1;
			this.menuItem1.OwnerDraw = true;
			this.menuItem1.ShortcutText = "";
			this.menuItem1.Text = "";
			// 
			// menuItemtest
			// 
			this.menuItemtest.Icon = null;
			this.menuItemtest.Index = -1;
			this.menuItemtest.OwnerDraw = true;
			this.menuItemtest.ShortcutText = "";
			this.menuItemtest.Text = "test";
			// 
			// menuItem3
			// 
			this.menuItem3.Icon = null;
			this.menuItem3.Index = -1;
			this.menuItem3.OwnerDraw = true;
			this.menuItem3.ShortcutText = "";
			this.menuItem3.Text = "blah";
			// 
			// wizardTimer
			// 
			this.wizardTimer.Interval = 1;
			this.wizardTimer.Tick += new System.EventHandler(this.wizardTimer_Tick);
			// 
			// tipsTimer
			// 
			this.tipsTimer.Interval = 1;
			this.tipsTimer.Tick += new System.EventHandler(this.tipsTimer_Tick);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(788, 505);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.panel1,
				this.toolBar,
				this.splitter6,
				this.panelBottom,
				this.statusBar});
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.MinimumSize = new System.Drawing.Size(796, 400);
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PowerRenamer";
			this.Resize += new System.EventHandler(this.OnResize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Move += new System.EventHandler(this.OnMove);
			this.panelBottom.ResumeLayout(false);
			this.panelOptions.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.tabReplace.ResumeLayout(false);
			this.renameOptions.ResumeLayout(false);
			this.renameOptions2.ResumeLayout(false);
			this.tabRemove.ResumeLayout(false);
			this.groupBoxRemove4.ResumeLayout(false);
			this.groupBoxRemove3.ResumeLayout(false);
			this.groupBoxRemove2.ResumeLayout(false);
			this.groupBoxRemove1.ResumeLayout(false);
			this.tabAppend.ResumeLayout(false);
			this.groupBoxAppend.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.insertAtCharPosition)).EndInit();
			this.tabNumbers.ResumeLayout(false);
			this.numbersBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.increment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.leadingZeros)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.startNumber)).EndInit();
			this.tabCase.ResumeLayout(false);
			this.groupBoxCasing.ResumeLayout(false);
			this.tabExtensions.ResumeLayout(false);
			this.extensionsBox.ResumeLayout(false);
			this.tabTimestamps.ResumeLayout(false);
			this.groupBoxTimestamps.ResumeLayout(false);
			this.tabAttributes.ResumeLayout(false);
			this.attributesBox.ResumeLayout(false);
			this.tabMP3Rename.ResumeLayout(false);
			this.groupBoxMP3NameFormat.ResumeLayout(false);
			this.panelExtensions.ResumeLayout(false);
			this.groupBoxFileExtensions.ResumeLayout(false);
			this.panelGo.ResumeLayout(false);
			this.panelTop.ResumeLayout(false);
			this.panelCenter.ResumeLayout(false);
			this.panelRight.ResumeLayout(false);
			this.panelLeft.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarFileCount)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
