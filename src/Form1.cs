/*
 * Declares the main form's per-window state: screen resolution, display colours, user options, the
 * undo record, change flags, folder data and references to every menu, list, tab, timer and
 * control, plus a Dispose override that releases the component container. The undo data is a set
 * of parallel arrays, where one index across the original name, new name, attributes and three
 * timestamps describes one file, and undoCount marks how many of those indices are live. Fields
 * without an initialiser start at their language defaults, so references are null, numbers zero
 * and flags false until something assigns them.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using Shell32;
using PowerRenamer.UI;


namespace PowerRenamer
{
    public partial class Form1 : System.Windows.Forms.Form
	{
		// Globals
        private int xRes;
        /// <summary>
        /// Plain ints with no initialiser, so both read as zero until assigned.
        /// </summary>
        private int yRes;

        /// <summary>
        /// Color is a struct, so these colours start as Color.Empty rather than null until they are
        /// assigned.
        /// </summary>
        private Color highlightColor;
        private Color nameChangedColor;
		private Color attribsChangedColor;
        private Color extensionChangedColor;
		private Color errorColor;
        /// <summary>
        /// Starts false, since the field has no initialiser.
        /// </summary>
        private bool manualChangesMade;

		private string startupFolder;						// Startup folder
		/// <summary>
		/// Public, so code outside the form can read and set it; it and ivf both describe the
		/// viewer form, so change them together.
		/// </summary>
		public  bool imageViewerOpen = false;				// Images (Thumbnails) viewer form is open
		private ImageViewerForm ivf;						//		The actual images (Thumbnails) viewer form

		/// <summary>
		/// targetFolder starts null and moveFiles starts false; nothing is moved until both are
		/// given values.
		/// </summary>
		private string  targetFolder;
		private bool    moveFiles;

        private bool    showWizardOnStartup;
        private bool    protectedMode;
        private bool    showTips;

        private ListViewSorter sorter;
        private bool    closeWindow;

        /// <summary>
        /// new Rectangle() is all zeros (X, Y, Width and Height are 0), the same as
        /// Rectangle.Empty, until real bounds are stored.
        /// </summary>
        private Rectangle dimensions = new Rectangle();
        /// <summary>
        /// An enum field with no initialiser, so it starts at its zero value,
        /// FormWindowState.Normal.
        /// </summary>
        private FormWindowState windowState;

        // Settings for the Undo list
        private const int MAX_FILE_COUNT = 1000;            // Undo slots until the first rename sizes them
        /// <summary>
        /// With three undo records, slots 0, 1 and 2 of each array are in use and undoCount is 3;
        /// slots at or above undoCount hold stale or default values and are not part of the record.
        /// </summary>
        private int     undoCount;                          // How many records in the Undo list
        private String  undoPath;                           // Where we write out the Undo list
        /// <summary>
        /// All six arrays are allocated at construction with MAX_FILE_COUNT slots; string slots
        /// start null and must be written before they are read.
        /// </summary>
        private String[] originalFileName   = new String[MAX_FILE_COUNT];
        private String[] newFileName        = new String[MAX_FILE_COUNT];
        /// <summary>
        /// FileAttributes is an enum, so unwritten slots hold the value 0 rather than any named
        /// attribute.
        /// </summary>
        private FileAttributes[]	originalFileAttributes = new FileAttributes[MAX_FILE_COUNT];
        /// <summary>
        /// DateTime is a struct, so unwritten slots in these three arrays hold DateTime.MinValue,
        /// not null.
        /// </summary>
        private DateTime[] originalCreatedDate  = new DateTime[MAX_FILE_COUNT];
        private DateTime[] originalModifiedDate = new DateTime[MAX_FILE_COUNT];
        private DateTime[] originalAccessedDate = new DateTime[MAX_FILE_COUNT];

        /// <summary>
        /// Four separate flags, one per kind of change (names, attributes, timestamps, moves), so
        /// each kind can be tracked on its own.
        /// </summary>
        private bool    filenamesWereChanged;               //   So we know to show the Undo button
        private bool    attributesWereChanged;              //   So we know to show the Undo button
        private bool    timestampsWereChanged;              //   So we know to show the Undo button
        private bool    filesWereMoved;                     //   So we know to show the Undo button
        /// <summary>
        /// Kept apart from targetFolder so a later edit of targetFolder does not lose the folder
        /// that files were last moved to.
        /// </summary>
        private string  targetFolderWas;                    //   The last valid target folder, for the Undo button

        /// <summary>
        /// The Shell type comes from the Shell32 COM library; the field stays null until an
        /// instance is assigned.
        /// </summary>
        private Shell shell;

        /// <summary>
        /// Defaults to false, like duplicateCount starts at zero and checkedFileTypes at null.
        /// </summary>
        private bool suspendPreview;
        private string checkedFileTypes;
        private int duplicateCount;
        #pragma warning disable 0649
        /// <summary>
        /// folderNames and folderImageIndex are parallel arrays, and folderCount gives how many
        /// entries are in use; all three are public and the arrays start null.
        /// </summary>
        public string[]	folderNames;
        public int[]    folderImageIndex;
        public int      folderCount;
        #pragma warning restore 0649


		/// <summary>
		/// From here down the fields hold references to the form's controls; each stays null until
		/// its control is created and assigned, so no handler should touch one before that.
		/// </summary>
		private MainMenu mainMenu;
        private TelvidexMenuItem menuFile;
        private TelvidexMenuItem menuHelp;
        private FolderTreeView treeView;
        /// <summary>
        /// A ListView field; the ColumnHeader fields nearby are separate objects and hold no link
        /// to it by declaration alone.
        /// </summary>
        private System.Windows.Forms.ListView files;
        private System.Windows.Forms.ColumnHeader filesName;
        private System.Windows.Forms.ColumnHeader filesSize;
        private System.Windows.Forms.ColumnHeader filesType;
        private System.Windows.Forms.ColumnHeader filesModified;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckedListBox fileTypesList;
        private System.Windows.Forms.Panel panelGo;
        private TelvidexComboBox addNumbersWhere;
        private System.Windows.Forms.NumericUpDown leadingZeros;
        private System.Windows.Forms.CheckBox addNumbers;
        private System.Windows.Forms.TextBox with;
        private System.Windows.Forms.TextBox replace;
        /// <summary>
        /// One of four System.Windows.Forms.Timer fields (with timerPreviewDelay, wizardTimer and
        /// tipsTimer); this timer type raises Tick on the UI thread, so its handlers can touch
        /// controls directly.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private TelvidexButton buttonRename;
        private TelvidexStatusBar statusBar;
        private System.Windows.Forms.CheckBox autoPreview;
        private TelvidexButton buttonPreview;
        private TelvidexStatusBarPanel statusBarFileCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown startNumber;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown increment;
        private System.Windows.Forms.CheckBox duplicateCheck;
        private System.Windows.Forms.CheckedListBox fileTypesList2;
        private System.Windows.Forms.CheckBox changeExtensions;
        private System.Windows.Forms.TextBox changeExtensionsTo;
        private System.Windows.Forms.ColumnHeader filesCreated;
        private System.Windows.Forms.ColumnHeader filesAccessed;
        private System.Windows.Forms.DateTimePicker createdDate;
        private System.Windows.Forms.DateTimePicker createdTime;
        private System.Windows.Forms.TabPage tabAttributes;
        private System.Windows.Forms.ColumnHeader filesAttribs;
        private System.Windows.Forms.Panel panelLeft;
        private CollapsibleSplitter splitter1;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelCenter;
        private System.Windows.Forms.DateTimePicker accessedTime;
        private System.Windows.Forms.DateTimePicker accessedDate;
        private System.Windows.Forms.CheckBox changeAccessed;
        private System.Windows.Forms.DateTimePicker modifiedTime;
        private System.Windows.Forms.DateTimePicker modifiedDate;
        private System.Windows.Forms.CheckBox changeModified;
        private System.Windows.Forms.CheckBox changeCreated;
        private TelvidexGroupBox attributesBox;
        private System.Windows.Forms.CheckBox system;
        private System.Windows.Forms.CheckBox encrypted;
        private System.Windows.Forms.CheckBox compressed;
        private System.Windows.Forms.CheckBox indexed;
        private System.Windows.Forms.CheckBox archive;
        private System.Windows.Forms.CheckBox hidden;
        private System.Windows.Forms.CheckBox readOnly;
        private System.Windows.Forms.CheckBox changeAttributes;
        private TelvidexGroupBox numbersBox;
        private TelvidexGroupBox extensionsBox;
        private System.Windows.Forms.CheckBox renameFiles;
        private TelvidexGroupBox renameOptions;
        private TelvidexMenuItem menuFileExit;
        private TelvidexMenuItem menuHelpContents;
        private TelvidexMenuItem menuVisitWebsite;
        private TelvidexMenuItem menuItem4;
        private TelvidexMenuItem menuAbout;
        private System.Windows.Forms.ImageList imageListSmall;
        private System.Windows.Forms.ImageList imageListLarge;
        private TelvidexMenuItem menuView;
        private TelvidexMenuItem menuViewDetails;
        private TelvidexMenuItem menuViewList;
        private TelvidexMenuItem menuViewLarge;
        private TelvidexMenuItem menuViewSmall;
        private System.Windows.Forms.TabPage tabReplace;
        private System.Windows.Forms.TabPage tabRemove;
        private System.Windows.Forms.TabPage tabCase;
        private System.Windows.Forms.TabPage tabAppend;
        private System.Windows.Forms.Panel panelExtensions;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Splitter splitter4;
        private System.Windows.Forms.Panel panelOptions;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox appendEnd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox appendStart;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton radioButtonAll;
        private System.Windows.Forms.RadioButton radioButtonFirst;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox checkBoxAppend;
        private TelvidexGroupBox groupBoxAppend;
        private System.Windows.Forms.CheckBox checkBoxRemove;
        /// <summary>
        /// The TabControl field; the TabPage fields declared around it are separate references and
        /// are not tied to it by their declarations.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl;
        private TelvidexGroupBox groupBoxTimestamps;
        private System.Windows.Forms.CheckBox checkBoxTimestamps;
        private TelvidexGroupBox renameOptions2;
        private TelvidexGroupBox groupBoxRemove4;
        private TelvidexGroupBox groupBoxRemove3;
        private TelvidexGroupBox groupBoxRemove2;
        private TelvidexGroupBox groupBoxRemove1;
        private TelvidexGroupBox groupBoxFileExtensions;
        private System.Windows.Forms.CheckBox checkBoxChangeCasing;
        private TelvidexGroupBox groupBoxCasing;
        private System.Windows.Forms.RadioButton radioButtonLowerCase;
        private System.Windows.Forms.RadioButton radioButtonUpperCase;
        private System.Windows.Forms.RadioButton radioButtonCapFirst;
        private System.Windows.Forms.RadioButton radioButtonCapAll;
        private System.Windows.Forms.RadioButton radioButtonFirst2;
        private System.Windows.Forms.RadioButton radioButtonAll2;
        private System.Windows.Forms.TextBox replace2;
        private System.Windows.Forms.TextBox with2;
        private System.Windows.Forms.RadioButton removeFirst4;
        private System.Windows.Forms.RadioButton removeAll4;
        private System.Windows.Forms.TextBox remove4;
        private System.Windows.Forms.RadioButton removeFirst3;
        private System.Windows.Forms.RadioButton removeAll3;
        private System.Windows.Forms.TextBox remove3;
        private System.Windows.Forms.RadioButton removeFirst2;
        private System.Windows.Forms.RadioButton removeAll2;
        private System.Windows.Forms.TextBox remove2;
        private System.Windows.Forms.RadioButton removeFirst1;
        private System.Windows.Forms.RadioButton removeAll1;
        private System.Windows.Forms.TextBox remove1;
        private System.Windows.Forms.TabPage tabNumbers;
        private System.Windows.Forms.TabPage tabExtensions;
        private System.Windows.Forms.TabPage tabTimestamps;
        private System.Windows.Forms.ImageList imageListTabControl;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox insertAtChar;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown insertAtCharPosition;
        private TelvidexButton buttonResetOptions;
        private System.Windows.Forms.ImageList imageListCheckboxes;
        private System.Windows.Forms.Label label18;
        private TelvidexMenuItem menuTools;
        private TelvidexMenuItem menuResetOptions;
        private TelvidexMenuItem menuPreviewChanges;
        private TelvidexMenuItem menuItem5;
        private TelvidexMenuItem menuTweakFiles;
        private System.Windows.Forms.Splitter splitter6;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// ToolBarButton fields from the older Windows Forms ToolBar API, declared alongside the
        /// toolBar field that is typed ToolBar.
        /// </summary>
        private System.Windows.Forms.ToolBarButton toolBarReset;
        private System.Windows.Forms.ToolBarButton toolBarUndo;
        private System.Windows.Forms.ToolBarButton toolBarPreview;
        private System.Windows.Forms.ToolBarButton toolBarTweak;
        private System.Windows.Forms.ImageList imageListToolbar;
        private System.Windows.Forms.ToolBar toolBar;
        private System.Windows.Forms.ContextMenu contextMenuViews;
        private TelvidexMenuItem contextViewDetails;
        private TelvidexMenuItem contextViewList;
        private TelvidexMenuItem contextViewLarge;
        private TelvidexMenuItem contextViewSmall;
        private TelvidexMenuItem menuUndo;
        /// <summary>
        /// A ListView named undo, which is a control reference and is distinct from the undo
        /// arrays, undoCount and undoPath above.
        /// </summary>
        private System.Windows.Forms.ListView undo;
        private TelvidexButton buttonUndo;
        private System.Windows.Forms.TabPage tabMP3Rename;
        private TelvidexButton buttonMP3Scan;
        private System.Windows.Forms.ComboBox MP3NameFormat;
        private System.Windows.Forms.Timer timerPreviewDelay;
        private System.Windows.Forms.CheckBox checkBoxChangeExtToMP3;
        private System.Windows.Forms.CheckBox checkBoxRenameMP3s;
        private System.Windows.Forms.Label label19;
        private TelvidexGroupBox groupBoxMP3NameFormat;
        private System.Windows.Forms.Label label20;
        private TelvidexMenuItem menuItem1;
        private TelvidexMenuItem menuItemtest;
        private System.Windows.Forms.ToolBarButton toolBarView;
        private TelvidexMenuItem menuItem3;
        private System.Windows.Forms.ToolBarButton sep3;
        /// <summary>
        /// Public, like imageViewerOpen, so code outside the form can reach this toolbar button.
        /// </summary>
        public System.Windows.Forms.ToolBarButton toolBarImageViewer;
        private TelvidexMenuItem menuItem7;
        private TelvidexMenuItem menuMultimediaPreview;
        private TelvidexMenuItem menuAdvancedOptions;
        private System.Windows.Forms.ToolBarButton toolBarAdvancedOptions;
        private System.Windows.Forms.Timer wizardTimer;
        private System.Windows.Forms.ToolBarButton sep2;
        private System.Windows.Forms.ToolBarButton toolBarWizard;
        private System.Windows.Forms.ToolBarButton sep1;
        private TelvidexMenuItem menuWizard;
        private TelvidexMenuItem menuItem2;
        private System.Windows.Forms.ToolBarButton toolBarMP3Tagger;
        private System.Windows.Forms.ContextMenu contextMenuFileList;
        private TelvidexMenuItem menuPreviewFile;
        private TelvidexMenuItem menuEditID3;
        private TelvidexMenuItem menuLaunchFile;
        private System.Windows.Forms.ToolBarButton toolBarEditTag;
        private TelvidexMenuItem menuEditTag;
        private TelvidexMenuItem menuTagger;
        private System.Windows.Forms.ColumnHeader filesNewName;
        private TelvidexButton buttonFileOrderDown;
        private TelvidexButton buttonFileOrderUp;
        private TelvidexMenuItem menuManualEdit;
        private System.Windows.Forms.Timer tipsTimer;
        private TelvidexMenuItem menuTipOfTheDay;
        private TelvidexMenuItem menuSplitter1;
        private TelvidexMenuItem menuLockFileName;
        private TelvidexMenuItem menuUnlockFileName;
        private TelvidexMenuItem menuSplitter2;
        private TelvidexMenuItem menuSelectFiles;
        private TelvidexMenuItem menuDeselectFiles;
        private TelvidexMenuItem menuHelpOnlineSupport;
        private Panel panelHiddenStatus;
        /// <summary>
        /// The container that designer-created components are added to; Dispose below releases it
        /// and so the components it holds.
        /// </summary>
        private System.ComponentModel.IContainer components;

		// Dispose everything
		protected override void Dispose(bool disposing)
		{
			// disposing is true on an explicit Dispose call and false on the finalizer path, where
			// other managed objects may already be finalized, so the container is released only
			// when it is true.
			if (disposing)
			{
				// The container may never have been created, so it is checked before use to avoid
				// a NullReferenceException.
				if (components != null)
				{
					components.Dispose();
				}
			}
            
			// Runs on both paths and after the container is released, so the base Form still frees
			// its own resources, including its window handle and child controls.
			base.Dispose( disposing );
		}
    }
}
