/*
 * A Windows Forms dialog for browsing to a folder and overwriting the attributes and/or timestamps
 * of that folder, its files, or both, optionally through every subfolder. The folder combo box
 * drives browsing: changing its selection refills the list view, and activating a folder in the
 * list navigates the combo. The Apply-to combo sets the shared mode field. The OK handler builds
 * one folder mask and one file mask from the same checkboxes, then walks the tree from the
 * selected folder. OK is enabled only while Override Attributes or Change Timestamps is checked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using PowerRenamer.UI;

namespace PowerRenamer
{
	/// <summary>
	/// What the attribute changes apply to, in the order of the Apply-to combo's items.
	/// </summary>
	public enum Mode { Folders, Files, FoldersAndFiles }

	public class FolderAttributesForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set by casting the Apply-to combo's index, so the combo items must stay in enum order;
		/// the Folders default matches index 0 selected on Load.
		/// </summary>
		private Mode mode = Mode.Folders;
	
		public FolderAttributesForm(string path)
		{
			InitializeComponent();
			// Navigation goes through the combo; the list view is filled by
			// comboBox_SelectedIndexChanged when the combo's selection changes.
			comboBox.NavigateTo(path);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FolderAttributesForm));
			this.panel2 = new PowerRenamer.UI.InfoBarLite();
			this.panel1 = new PowerRenamer.UI.DividerPanel();
			this.checkBoxSubfolders = new System.Windows.Forms.CheckBox();
			this.comboBoxApplyTo = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonOK = new TelvidexButton();
			this.buttonCancel = new TelvidexButton();
			this.comboBox = new PowerRenamer.UI.FolderComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.listView = new PowerRenamer.UI.FilesListView();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageAttribs = new System.Windows.Forms.TabPage();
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
			this.tabPageTimestamps = new System.Windows.Forms.TabPage();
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
			this.buttonHistory = new TelvidexButton();
			this.buttonUpOneLevel = new TelvidexButton();
			this.panel1.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabPageAttribs.SuspendLayout();
			this.attributesBox.SuspendLayout();
			this.tabPageTimestamps.SuspendLayout();
			this.groupBoxTimestamps.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.SystemColors.Window;
			this.panel2.BackStyle = PowerRenamer.UI.BackStyle.Gradient;
			this.panel2.BorderSide = System.Windows.Forms.Border3DSide.Bottom;
			this.panel2.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.GradientEndColor = System.Drawing.Color.FromArgb(((System.Byte)(78)), ((System.Byte)(111)), ((System.Byte)(214)));
			this.panel2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			this.panel2.GradientStartColor = System.Drawing.Color.FromArgb(((System.Byte)(131)), ((System.Byte)(165)), ((System.Byte)(236)));
			this.panel2.Image = ((System.Drawing.Bitmap)(resources.GetObject("panel2.Image")));
			this.panel2.ImageAlign = PowerRenamer.UI.ImageAlignment.TopRight;
			this.panel2.ImageOffsetX = 2;
			this.panel2.ImageOffsetY = 0;
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(592, 56);
			this.panel2.TabIndex = 19;
			this.panel2.Text1 = "Advanced Attributes Editor";
			this.panel2.Text1Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panel2.Text1ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(214)), ((System.Byte)(223)), ((System.Byte)(245)));
			this.panel2.Text1OffsetX = 5;
			this.panel2.Text1OffsetY = 5;
			this.panel2.Text2 = "Set custom attributes and timestamps for folders and files";
			this.panel2.Text2Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panel2.Text2ForeColor = System.Drawing.Color.White;
			this.panel2.Text2OffsetX = 20;
			this.panel2.Text2OffsetY = 0;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.BorderSide = System.Windows.Forms.Border3DSide.Top;
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.checkBoxSubfolders,
																				 this.comboBoxApplyTo,
																				 this.label2,
																				 this.buttonOK,
																				 this.buttonCancel});
			this.panel1.CustomBorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 397);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(592, 40);
			this.panel1.TabIndex = 20;
			// 
			// checkBoxSubfolders
			// 
			this.checkBoxSubfolders.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxSubfolders.Location = new System.Drawing.Point(176, 8);
			this.checkBoxSubfolders.Name = "checkBoxSubfolders";
			this.checkBoxSubfolders.Size = new System.Drawing.Size(120, 24);
			this.checkBoxSubfolders.TabIndex = 10;
			this.checkBoxSubfolders.Text = "Include subfolders";
			// 
			// comboBoxApplyTo
			// 
			this.comboBoxApplyTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxApplyTo.Items.AddRange(new object[] {
																 "Folders",
																 "Files",
																 "Folders and Files"});
			this.comboBoxApplyTo.Location = new System.Drawing.Point(64, 8);
			this.comboBoxApplyTo.Name = "comboBoxApplyTo";
			this.comboBoxApplyTo.Size = new System.Drawing.Size(104, 21);
			this.comboBoxApplyTo.TabIndex = 9;
			this.comboBoxApplyTo.SelectedIndexChanged += new System.EventHandler(this.comboBoxApplyTo_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 23);
			this.label2.TabIndex = 8;
			this.label2.Text = "Apply to";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Enabled = false;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.Location = new System.Drawing.Point(480, 8);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(96, 23);
			this.buttonOK.TabIndex = 6;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.Location = new System.Drawing.Point(376, 8);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(96, 23);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "Cancel";
			// 
			// comboBox
			// 
			this.comboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox.DisplayFullPath = true;
			this.comboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox.ItemHeight = 16;
			this.comboBox.Location = new System.Drawing.Point(64, 64);
			this.comboBox.Name = "comboBox";
			this.comboBox.Size = new System.Drawing.Size(456, 22);
			this.comboBox.TabIndex = 21;
			this.comboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 23);
			this.label1.TabIndex = 24;
			this.label1.Text = "Look in";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// listView
			// 
			this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listView.CurrentFolder = "";
			this.listView.FileMask = "*.*";
			this.listView.FullRowSelect = true;
			this.listView.Location = new System.Drawing.Point(16, 88);
			this.listView.Name = "listView";
			this.listView.ShowAccessed = true;
			this.listView.ShowAttributes = true;
			this.listView.ShowCreated = true;
			this.listView.ShowFolders = true;
			this.listView.ShowFullPath = false;
			this.listView.ShowModified = true;
			this.listView.ShowSize = false;
			this.listView.ShowType = false;
			this.listView.Size = new System.Drawing.Size(560, 144);
			this.listView.TabIndex = 25;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.ItemActivate += new System.EventHandler(this.listView_ItemActivate);
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.tabPageAttribs,
																					 this.tabPageTimestamps});
			this.tabControl.Location = new System.Drawing.Point(16, 240);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(560, 152);
			this.tabControl.TabIndex = 26;
			// 
			// tabPageAttribs
			// 
			this.tabPageAttribs.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.attributesBox,
																						 this.changeAttributes});
			this.tabPageAttribs.Location = new System.Drawing.Point(4, 22);
			this.tabPageAttribs.Name = "tabPageAttribs";
			this.tabPageAttribs.Size = new System.Drawing.Size(552, 126);
			this.tabPageAttribs.TabIndex = 0;
			this.tabPageAttribs.Text = "Attributes";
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
			this.attributesBox.Size = new System.Drawing.Size(456, 96);
			this.attributesBox.TabIndex = 3;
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
			this.label18.Text = "Note: The NTFS only options are only applicable to Windows(R) NT, 2000, XP and .N" +
				"ET systems, using the NTFS file system";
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
			this.changeAttributes.Size = new System.Drawing.Size(240, 24);
			this.changeAttributes.TabIndex = 2;
			this.changeAttributes.Text = "Override Attributes for selected folders/files";
			this.changeAttributes.CheckedChanged += new System.EventHandler(this.changeAttributes_CheckedChanged);
			// 
			// tabPageTimestamps
			// 
			this.tabPageTimestamps.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.groupBoxTimestamps,
																							this.checkBoxTimestamps});
			this.tabPageTimestamps.Location = new System.Drawing.Point(4, 22);
			this.tabPageTimestamps.Name = "tabPageTimestamps";
			this.tabPageTimestamps.Size = new System.Drawing.Size(552, 126);
			this.tabPageTimestamps.TabIndex = 1;
			this.tabPageTimestamps.Text = "Timestamps";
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
			this.groupBoxTimestamps.Size = new System.Drawing.Size(456, 96);
			this.groupBoxTimestamps.TabIndex = 11;
			this.groupBoxTimestamps.TabStop = false;
			// 
			// accessedTime
			// 
			this.accessedTime.Enabled = false;
			this.accessedTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.accessedTime.Location = new System.Drawing.Point(256, 64);
			this.accessedTime.Name = "accessedTime";
			this.accessedTime.ShowUpDown = true;
			this.accessedTime.Size = new System.Drawing.Size(88, 20);
			this.accessedTime.TabIndex = 8;
			// 
			// accessedDate
			// 
			this.accessedDate.Enabled = false;
			this.accessedDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.accessedDate.Location = new System.Drawing.Point(160, 64);
			this.accessedDate.Name = "accessedDate";
			this.accessedDate.Size = new System.Drawing.Size(88, 20);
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
			this.modifiedDate.Size = new System.Drawing.Size(88, 20);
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
			this.modifiedTime.Size = new System.Drawing.Size(88, 20);
			this.modifiedTime.TabIndex = 5;
			// 
			// createdTime
			// 
			this.createdTime.Enabled = false;
			this.createdTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.createdTime.Location = new System.Drawing.Point(256, 16);
			this.createdTime.Name = "createdTime";
			this.createdTime.ShowUpDown = true;
			this.createdTime.Size = new System.Drawing.Size(88, 20);
			this.createdTime.TabIndex = 2;
			// 
			// createdDate
			// 
			this.createdDate.Enabled = false;
			this.createdDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.createdDate.Location = new System.Drawing.Point(160, 16);
			this.createdDate.Name = "createdDate";
			this.createdDate.Size = new System.Drawing.Size(88, 20);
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
			this.checkBoxTimestamps.TabIndex = 12;
			this.checkBoxTimestamps.Text = "Change Timestamps";
			this.checkBoxTimestamps.CheckedChanged += new System.EventHandler(this.checkBoxTimestamps_CheckedChanged);
			// 
			// buttonHistory
			// 
			this.buttonHistory.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonHistory.Image = ((System.Drawing.Bitmap)(resources.GetObject("buttonHistory.Image")));
			this.buttonHistory.Location = new System.Drawing.Point(528, 64);
			this.buttonHistory.Name = "buttonHistory";
			this.buttonHistory.Size = new System.Drawing.Size(22, 22);
			this.buttonHistory.TabIndex = 27;
			this.buttonHistory.Click += new System.EventHandler(this.buttonHistory_Click);
			// 
			// buttonUpOneLevel
			// 
			this.buttonUpOneLevel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonUpOneLevel.Image = ((System.Drawing.Bitmap)(resources.GetObject("buttonUpOneLevel.Image")));
			this.buttonUpOneLevel.Location = new System.Drawing.Point(552, 64);
			this.buttonUpOneLevel.Name = "buttonUpOneLevel";
			this.buttonUpOneLevel.Size = new System.Drawing.Size(22, 22);
			this.buttonUpOneLevel.TabIndex = 28;
			this.buttonUpOneLevel.Click += new System.EventHandler(this.buttonUpOneLevel_Click);
			// 
			// FolderAttributesForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(592, 437);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.buttonUpOneLevel,
																		  this.buttonHistory,
																		  this.tabControl,
																		  this.listView,
																		  this.label1,
																		  this.comboBox,
																		  this.panel1,
																		  this.panel2});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(520, 376);
			this.Name = "FolderAttributesForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Advanced Attributes Editor";
			this.Load += new System.EventHandler(this.FolderAttributesForm_Load);
			this.panel1.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.tabPageAttribs.ResumeLayout(false);
			this.attributesBox.ResumeLayout(false);
			this.tabPageTimestamps.ResumeLayout(false);
			this.groupBoxTimestamps.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#region "Attribute Dialog Control Variables"

		private PowerRenamer.UI.InfoBarLite panel2;
		private PowerRenamer.UI.DividerPanel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPageAttribs;
		private System.Windows.Forms.TabPage tabPageTimestamps;
		private PowerRenamer.UI.FilesListView listView;
		private PowerRenamer.UI.FolderComboBox comboBox;
		private TelvidexGroupBox attributesBox;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.CheckBox system;
		private System.Windows.Forms.CheckBox encrypted;
		private System.Windows.Forms.CheckBox compressed;
		private System.Windows.Forms.CheckBox indexed;
		private System.Windows.Forms.CheckBox archive;
		private System.Windows.Forms.CheckBox hidden;
		private System.Windows.Forms.CheckBox readOnly;
		private System.Windows.Forms.CheckBox changeAttributes;
		private TelvidexGroupBox groupBoxTimestamps;
		private System.Windows.Forms.DateTimePicker accessedTime;
		private System.Windows.Forms.DateTimePicker accessedDate;
		private System.Windows.Forms.CheckBox changeAccessed;
		private System.Windows.Forms.DateTimePicker modifiedDate;
		private System.Windows.Forms.CheckBox changeModified;
		private System.Windows.Forms.DateTimePicker modifiedTime;
		private System.Windows.Forms.DateTimePicker createdTime;
		private System.Windows.Forms.DateTimePicker createdDate;
		private System.Windows.Forms.CheckBox changeCreated;
		private System.Windows.Forms.CheckBox checkBoxTimestamps;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBoxApplyTo;
		private System.Windows.Forms.CheckBox checkBoxSubfolders;
		private TelvidexButton buttonOK;
		private TelvidexButton buttonCancel;
		private TelvidexButton buttonHistory;
		private TelvidexButton buttonUpOneLevel;
		private System.ComponentModel.Container components = null;
	
		private void comboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Keeps the list view showing whatever folder the combo currently has selected.
			listView.NavigateTo(comboBox.GetSelectedPath());
		}

		private void buttonHistory_Click(object sender, System.EventArgs e)
		{
			comboBox.NavigateBackwards();
		}

		private void buttonUpOneLevel_Click(object sender, System.EventArgs e)
		{
			comboBox.NavigateUpOneLevel();
		}

		private void listView_ItemActivate(object sender, System.EventArgs e)
		{
			// Only folder items navigate, and activating a file does nothing. Going through the
			// combo rather than the list lets its selection handler refresh the list.
			FilesListViewItem lvi = (FilesListViewItem)listView.SelectedItems[0];
			if(lvi.ItemType == ItemTypes.Folder)
				comboBox.NavigateTo(lvi.FullPath);
		}

		#endregion

		private void UpdateListView(string path)
		{
			listView.NavigateTo(path);
		}

		private void FolderAttributesForm_Load(object sender, System.EventArgs e)
		{
			// Raises comboBoxApplyTo_SelectedIndexChanged, which writes Folders into mode.
			comboBoxApplyTo.SelectedIndex=0;
		}

		private void changeAttributes_CheckedChanged(object sender, System.EventArgs e)
		{
			attributesBox.Enabled = changeAttributes.Checked;
			// OK stays enabled while either override is checked; checkBoxTimestamps_CheckedChanged
			// applies the same rule so both toggles agree.
			if(changeAttributes.Checked == true || checkBoxTimestamps.Checked==true)
			{
				buttonOK.Enabled = true;
			}
			else
			{
				buttonOK.Enabled = false;
			}
		}

		private void checkBoxTimestamps_CheckedChanged(object sender, System.EventArgs e)
		{
			groupBoxTimestamps.Enabled = checkBoxTimestamps.Checked;
			if(changeAttributes.Checked == true || checkBoxTimestamps.Checked==true)
			{
				buttonOK.Enabled = true;
			}
			else
			{
				buttonOK.Enabled = false;
			}
		}

		private void changeCreated_CheckedChanged(object sender, System.EventArgs e)
		{
			// The date and time pickers are enabled together because SetTimestamps joins both into
			// one value.
			createdDate.Enabled = changeCreated.Checked;
			createdTime.Enabled = changeCreated.Checked;
		}

		private void changeAccessed_CheckedChanged(object sender, System.EventArgs e)
		{
			accessedDate.Enabled = changeAccessed.Checked;
			accessedTime.Enabled = changeAccessed.Checked;
		}

		private void changeModified_CheckedChanged(object sender, System.EventArgs e)
		{
			modifiedDate.Enabled = changeModified.Checked;
			modifiedTime.Enabled = changeModified.Checked;
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			string path =comboBox.GetSelectedPath();
			// A path that is not an existing directory makes OK do nothing, with no message.
			if(!Directory.Exists(path))
				return;

			// Setup the attributes
			FileAttributes folderAttributes = CreateFolderAttributes();
			// Both masks are built once, so every item gets identical flags. For example, Read
			// Only plus Hidden yields Directory|ReadOnly|Hidden for folders and
			// Normal|ReadOnly|Hidden for files.
			FileAttributes filesAttributes  = CreateFileAttributes();
			DirectoryInfo info = new DirectoryInfo(path);

			try
			{
				RecurseSubFolders(info, folderAttributes, filesAttributes);
			}
			catch(Exception ex)
			{
				// Only the first exception is reported, and the dialog stays open. Items handled
				// before it keep their new attributes and times.
				MessageBox.Show("Not every item could be changed.\nThe error reported was:\n" + ex.Message);
			}
		}

		/// <summary>
		/// Walks one folder and, when Include subfolders is checked, recurses into every child. The
		/// recursion depth equals the depth of the tree. An I/O or access exception on any folder
		/// ends the walk, with earlier items already changed; the OK handler reports it.
		/// </summary>
		private void RecurseSubFolders(DirectoryInfo parent, FileAttributes da, FileAttributes fa)
		{
			if(mode != Mode.Files)			// If mode is folders or folders and files
			{
				// The mask replaces the item's attributes rather than merging, so any flag left
				// unchecked is cleared. Attributes are set before SetTimestamps, which restores
				// whatever is current, so the new mask survives.
				if(changeAttributes.Checked)
					parent.Attributes = da;
				SetTimestamps(parent);
			}
			if(mode != Mode.Folders)
			{
				// Lists only this folder's own files; files deeper in the tree are reached through
				// the recursion below.
				foreach(FileInfo file in parent.GetFiles())
				{
					if(changeAttributes.Checked)
						file.Attributes = fa;
					SetTimestamps(file);
				}
			}

			// With the box unchecked, only the selected folder and its direct files are touched.
			if(checkBoxSubfolders.Checked == true)
			{
				foreach(DirectoryInfo child in parent.GetDirectories())
				{
					RecurseSubFolders(child,da,fa);
				}
			}
		}

		/// <summary>
		/// With Change Timestamps checked, gives the item each checked date: its date picker's
		/// date with its time picker's time, joined as the main window's RenameFiles joins them.
		/// </summary>
		private void SetTimestamps(FileSystemInfo item)
		{
			if(!checkBoxTimestamps.Checked)
				return;
			// A read-only item rejects new times, so its attributes are cleared and put back.
			FileAttributes attributes = item.Attributes;
			// Clearing to Normal happens even when no timestamp box is checked, and the attributes
			// are still restored afterwards.
			item.Attributes = FileAttributes.Normal;
			if(changeCreated.Checked)
				item.CreationTime = DateTime.Parse(createdDate.Value.Date.ToLongDateString() + " " + createdTime.Value.TimeOfDay.ToString());
			if(changeModified.Checked)
				item.LastWriteTime = DateTime.Parse(modifiedDate.Value.Date.ToLongDateString() + " " + modifiedTime.Value.TimeOfDay.ToString());
			if(changeAccessed.Checked)
				item.LastAccessTime = DateTime.Parse(accessedDate.Value.Date.ToLongDateString() + " " + accessedTime.Value.TimeOfDay.ToString());
			// Puts back the attributes read before the clear. After RecurseSubFolders has applied
			// a mask, this is the new mask.
			item.Attributes = attributes;
		}

		private FileAttributes CreateFolderAttributes()
		{
			// Directory is the base value, and checked flags are ORed onto it.
			FileAttributes attributes = FileAttributes.Directory;
			if(readOnly.Checked)
				attributes = attributes | FileAttributes.ReadOnly;
			if(archive.Checked)
				attributes = attributes | FileAttributes.Archive;
			if(compressed.Checked)
				attributes = attributes | FileAttributes.Compressed;
			if(hidden.Checked)
				attributes = attributes | FileAttributes.Hidden;
			if(indexed.Checked)
				attributes = attributes | FileAttributes.NotContentIndexed;
			if(encrypted.Checked)
				attributes = attributes | FileAttributes.Encrypted;
			if(system.Checked)
				attributes = attributes | FileAttributes.System;
			return attributes;
		}

		private FileAttributes CreateFileAttributes()
		{
			// Files start from Normal where folders start from Directory; the checked flags are
			// then ORed on in the same order.
			FileAttributes attributes = FileAttributes.Normal;
			if(readOnly.Checked)
				attributes = attributes | FileAttributes.ReadOnly;
			if(archive.Checked)
				attributes = attributes | FileAttributes.Archive;
			if(compressed.Checked)
				attributes = attributes | FileAttributes.Compressed;
			if(hidden.Checked)
				attributes = attributes | FileAttributes.Hidden;
			if(indexed.Checked)
				attributes = attributes | FileAttributes.NotContentIndexed;
			if(encrypted.Checked)
				attributes = attributes | FileAttributes.Encrypted;
			if(system.Checked)
				attributes = attributes | FileAttributes.System;
			return attributes;
		}

		private void comboBoxApplyTo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0 maps to Folders, 1 to Files and 2 to FoldersAndFiles, matching the order of
			// the combo items.
			mode = (Mode)comboBoxApplyTo.SelectedIndex;

		}
	}
}
