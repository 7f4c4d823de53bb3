/*
 * Shows a fixed About dialog whose single OK button answers both Enter and Escape.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace PowerRenamer
{
	/// <summary>
	/// The About box: the program's name and version, and OK.
	/// </summary>
	public class AboutForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelVersion;
		private TelvidexButton buttonOK;

		public AboutForm()
		{
			InitializeComponent();
			// Must follow InitializeComponent, which creates labelVersion; before that call the
			// field is still null.
			labelVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		private void InitializeComponent()
		{
			this.labelName = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.buttonOK = new TelvidexButton();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.labelName.Location = new System.Drawing.Point(16, 16);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(272, 24);
			this.labelName.Text = "PowerRenamer";
			// 
			// labelVersion
			// 
			this.labelVersion.Location = new System.Drawing.Point(16, 48);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(272, 16);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(208, 80);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(80, 24);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			// 
			// AboutForm
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(304, 120);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.labelName,
																		  this.labelVersion,
																		  this.buttonOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About PowerRenamer";
			this.ResumeLayout(false);
		}
	}
}
