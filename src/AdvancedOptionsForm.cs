/*
 * A fixed dialog whose public controls the caller sets before showing it and reads back after OK.
 * The form itself adds only the Browse button's handler, which puts a chosen folder into the text
 * box.
 */
using System;
using System.Windows.Forms;

namespace PowerRenamer
{
	/// <summary>
	/// Advanced options: the folder renamed files go to, whether they are moved or copied there,
	/// and whether system folders are hidden. The caller fills the controls and reads them back.
	/// </summary>
	public class AdvancedOptionsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelTarget;
		public System.Windows.Forms.TextBox targetFolderTextBox;
		private TelvidexButton buttonBrowse;
		/// <summary>
		/// Move starts checked, and the two radio buttons share one container, so exactly one of
		/// move and copy is selected.
		/// </summary>
		public System.Windows.Forms.RadioButton moveToTargetFolder;
		public System.Windows.Forms.RadioButton copyToTargetFolder;
		public System.Windows.Forms.CheckBox hideSystemFolders;
		private TelvidexButton buttonOK;
		private TelvidexButton buttonCancel;

		public AdvancedOptionsForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelTarget = new System.Windows.Forms.Label();
			this.targetFolderTextBox = new System.Windows.Forms.TextBox();
			this.buttonBrowse = new TelvidexButton();
			this.moveToTargetFolder = new System.Windows.Forms.RadioButton();
			this.copyToTargetFolder = new System.Windows.Forms.RadioButton();
			this.hideSystemFolders = new System.Windows.Forms.CheckBox();
			this.buttonOK = new TelvidexButton();
			this.buttonCancel = new TelvidexButton();
			this.SuspendLayout();
			// 
			// labelTarget
			// 
			this.labelTarget.Location = new System.Drawing.Point(12, 12);
			this.labelTarget.Name = "labelTarget";
			this.labelTarget.Size = new System.Drawing.Size(360, 16);
			this.labelTarget.Text = "Target folder for the changed files:";
			// 
			// targetFolderTextBox
			// 
			this.targetFolderTextBox.Location = new System.Drawing.Point(12, 32);
			this.targetFolderTextBox.Name = "targetFolderTextBox";
			this.targetFolderTextBox.Size = new System.Drawing.Size(280, 20);
			this.targetFolderTextBox.TabIndex = 0;
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Location = new System.Drawing.Point(300, 30);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(72, 24);
			this.buttonBrowse.TabIndex = 1;
			this.buttonBrowse.Text = "Browse...";
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// moveToTargetFolder
			// 
			this.moveToTargetFolder.Checked = true;
			this.moveToTargetFolder.Location = new System.Drawing.Point(12, 64);
			this.moveToTargetFolder.Name = "moveToTargetFolder";
			this.moveToTargetFolder.Size = new System.Drawing.Size(360, 20);
			this.moveToTargetFolder.TabIndex = 2;
			this.moveToTargetFolder.Text = "Move the files to the target folder";
			// 
			// copyToTargetFolder
			// 
			this.copyToTargetFolder.Location = new System.Drawing.Point(12, 86);
			this.copyToTargetFolder.Name = "copyToTargetFolder";
			this.copyToTargetFolder.Size = new System.Drawing.Size(360, 20);
			this.copyToTargetFolder.TabIndex = 3;
			this.copyToTargetFolder.Text = "Copy the files to the target folder";
			// 
			// hideSystemFolders
			// 
			this.hideSystemFolders.Location = new System.Drawing.Point(12, 116);
			this.hideSystemFolders.Name = "hideSystemFolders";
			this.hideSystemFolders.Size = new System.Drawing.Size(360, 20);
			this.hideSystemFolders.TabIndex = 4;
			this.hideSystemFolders.Text = "Hide system and hidden folders and files";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(212, 148);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(76, 24);
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Text = "OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(296, 148);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(76, 24);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Cancel";
			// 
			// AdvancedOptionsForm
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(384, 184);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.labelTarget,
																		  this.targetFolderTextBox,
																		  this.buttonBrowse,
																		  this.moveToTargetFolder,
																		  this.copyToTargetFolder,
																		  this.hideSystemFolders,
																		  this.buttonOK,
																		  this.buttonCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AdvancedOptionsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Advanced Options";
			this.ResumeLayout(false);
		}

		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			// A null or empty result leaves the text box as it was. "D:\Music" is stored as
			// "D:\Music\", and a path already ending in a slash or backslash is kept as it is.
			string folder = new BrowseForFolder().Show("Select the folder the changed files go to");
			// The caller puts file names straight after the target folder, so it ends in a
			// separator.
			if (folder != null && folder.Length > 0)
				targetFolderTextBox.Text = folder.EndsWith("\\") || folder.EndsWith("/") ? folder : folder + "\\";
		}
	}
}
