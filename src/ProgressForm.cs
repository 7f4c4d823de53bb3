/*
 * Shows a fixed dialog of three labelled progress bars, for preparing, renaming and changing
 * attributes, under a gradient header. Its labels, bars and OK button are public, and the form
 * sets no progress itself, so the code that opens it must drive them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PowerRenamer
{
	/// <summary>
	/// Description of ProgressForm.
	/// </summary>
	public class ProgressForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each bar steps by 1, so one PerformStep call per item moves it one unit toward its
		/// Maximum.
		/// </summary>
		public System.Windows.Forms.Label labelMoving;
		public System.Windows.Forms.Label labelRenaming;
		public System.Windows.Forms.Label labelAttributes;
		public TelvidexButton buttonOK;
		public System.Windows.Forms.ProgressBar progressMoving;
		public System.Windows.Forms.ProgressBar progressRenaming;
		public System.Windows.Forms.ProgressBar progressAttributes;
		private System.ComponentModel.Container components = null;
		private PowerRenamer.UI.InfoBarLite panel2;
		private PowerRenamer.UI.DividerPanel panel1;
		
		public ProgressForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			CenterToParent();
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
		
		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProgressForm));
			this.labelMoving = new System.Windows.Forms.Label();
			this.labelRenaming = new System.Windows.Forms.Label();
			this.labelAttributes = new System.Windows.Forms.Label();
			this.buttonOK = new PowerRenamer.TelvidexButton();
			this.progressMoving = new System.Windows.Forms.ProgressBar();
			this.progressRenaming = new System.Windows.Forms.ProgressBar();
			this.progressAttributes = new System.Windows.Forms.ProgressBar();
			this.panel2 = new PowerRenamer.UI.InfoBarLite();
			this.panel1 = new PowerRenamer.UI.DividerPanel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelMoving
			// 
			this.labelMoving.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelMoving.Location = new System.Drawing.Point(16, 80);
			this.labelMoving.Name = "labelMoving";
			this.labelMoving.Size = new System.Drawing.Size(112, 16);
			this.labelMoving.TabIndex = 0;
			this.labelMoving.Text = "Preparing Files";
			this.labelMoving.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelRenaming
			// 
			this.labelRenaming.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelRenaming.Location = new System.Drawing.Point(16, 112);
			this.labelRenaming.Name = "labelRenaming";
			this.labelRenaming.Size = new System.Drawing.Size(112, 16);
			this.labelRenaming.TabIndex = 1;
			this.labelRenaming.Text = "Renaming Files";
			this.labelRenaming.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelAttributes
			// 
			this.labelAttributes.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelAttributes.Location = new System.Drawing.Point(16, 144);
			this.labelAttributes.Name = "labelAttributes";
			this.labelAttributes.Size = new System.Drawing.Size(112, 16);
			this.labelAttributes.TabIndex = 2;
			this.labelAttributes.Text = "Changing attributes";
			this.labelAttributes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// buttonOK
			// 
			this.buttonOK.Enabled = false;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.buttonOK.Location = new System.Drawing.Point(160, 8);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(120, 24);
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// progressMoving
			// 
			this.progressMoving.Location = new System.Drawing.Point(136, 80);
			this.progressMoving.Name = "progressMoving";
			this.progressMoving.Size = new System.Drawing.Size(256, 16);
			this.progressMoving.Step = 1;
			this.progressMoving.TabIndex = 4;
			// 
			// progressRenaming
			// 
			this.progressRenaming.Location = new System.Drawing.Point(136, 112);
			this.progressRenaming.Name = "progressRenaming";
			this.progressRenaming.Size = new System.Drawing.Size(256, 16);
			this.progressRenaming.Step = 1;
			this.progressRenaming.TabIndex = 5;
			this.progressRenaming.Click += new System.EventHandler(this.progressRenaming_Click);
			// 
			// progressAttributes
			// 
			this.progressAttributes.Location = new System.Drawing.Point(136, 144);
			this.progressAttributes.Name = "progressAttributes";
			this.progressAttributes.Size = new System.Drawing.Size(256, 16);
			this.progressAttributes.Step = 1;
			this.progressAttributes.TabIndex = 6;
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
			this.panel2.Size = new System.Drawing.Size(410, 56);
			this.panel2.TabIndex = 19;
			this.panel2.Text1 = "Renaming Files";
			this.panel2.Text1Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panel2.Text1ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(214)), ((System.Byte)(223)), ((System.Byte)(245)));
			this.panel2.Text1OffsetX = 5;
			this.panel2.Text1OffsetY = 5;
			this.panel2.Text2 = "Please wait while the selected changes are made";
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
																				 this.buttonOK});
			this.panel1.CustomBorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 184);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(410, 40);
			this.panel1.TabIndex = 20;
			// 
			// ProgressForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(410, 224);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1,
																		  this.panel2,
																		  this.progressAttributes,
																		  this.progressRenaming,
																		  this.progressMoving,
																		  this.labelAttributes,
																		  this.labelRenaming,
																		  this.labelMoving});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Tweaking files..";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// With the control box off, OK is the form's only way to close, and it starts disabled
		/// until the caller enables it.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void progressRenaming_Click(object sender, System.EventArgs e)
		{
			
		}
		
	}
}
