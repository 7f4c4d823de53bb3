/*
 * Shows one line of Tips.txt per view and keeps its place in the current user's registry as
 * LastTip. Loading reads LastTip into tipNumber. DisplayTip then shows that line and stores the
 * next index, so the next launch or Next click moves on, and past the last line the index wraps to
 * the first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace PowerRenamer
{
	/// <summary>
	/// Description of TipOfTheDayForm.
	/// </summary>
	public class TipOfTheDayForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Zero-based index of the line to show; it may run past the file's end, which DisplayTip
		/// wraps.
		/// </summary>
		private int tipNumber;
		private TelvidexButton buttonNextTip;
		private TelvidexButton buttonClose;
		public CheckBox checkBoxShowTips;
		private System.ComponentModel.Container components = null;
		private PowerRenamer.UI.DividerPanel dividerPanel1;
		private PowerRenamer.UI.InfoBarLite panel2;
		private Panel panelTips;
		private Label labelTip;
		
		public TipOfTheDayForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TipOfTheDayForm));
			this.buttonNextTip = new PowerRenamer.TelvidexButton();
			this.buttonClose = new PowerRenamer.TelvidexButton();
			this.checkBoxShowTips = new System.Windows.Forms.CheckBox();
			this.dividerPanel1 = new PowerRenamer.UI.DividerPanel();
			this.panel2 = new PowerRenamer.UI.InfoBarLite();
			this.panelTips = new System.Windows.Forms.Panel();
			this.labelTip = new System.Windows.Forms.Label();
			this.dividerPanel1.SuspendLayout();
			this.panelTips.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonNextTip
			// 
			this.buttonNextTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonNextTip.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.buttonNextTip.Location = new System.Drawing.Point(200, 8);
			this.buttonNextTip.Name = "buttonNextTip";
			this.buttonNextTip.Size = new System.Drawing.Size(99, 24);
			this.buttonNextTip.TabIndex = 2;
			this.buttonNextTip.Text = "Next >";
			this.buttonNextTip.Click += new System.EventHandler(this.buttonNextTip_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.buttonClose.Location = new System.Drawing.Point(304, 8);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(96, 24);
			this.buttonClose.TabIndex = 1;
			this.buttonClose.Text = "Close";
			// 
			// checkBoxShowTips
			// 
			this.checkBoxShowTips.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxShowTips.Location = new System.Drawing.Point(8, 8);
			this.checkBoxShowTips.Name = "checkBoxShowTips";
			this.checkBoxShowTips.Size = new System.Drawing.Size(150, 28);
			this.checkBoxShowTips.TabIndex = 0;
			this.checkBoxShowTips.Text = "Show tips on startup";
			// 
			// dividerPanel1
			// 
			this.dividerPanel1.BackColor = System.Drawing.SystemColors.Control;
			this.dividerPanel1.BorderSide = System.Windows.Forms.Border3DSide.Top;
			this.dividerPanel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.buttonClose,
																						this.buttonNextTip,
																						this.checkBoxShowTips});
			this.dividerPanel1.CustomBorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.dividerPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dividerPanel1.Location = new System.Drawing.Point(0, 208);
			this.dividerPanel1.Name = "dividerPanel1";
			this.dividerPanel1.Size = new System.Drawing.Size(410, 40);
			this.dividerPanel1.TabIndex = 17;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.SystemColors.Window;
			this.panel2.BackStyle = PowerRenamer.UI.BackStyle.Solid;
			this.panel2.BorderSide = System.Windows.Forms.Border3DSide.Bottom;
			this.panel2.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.GradientEndColor = System.Drawing.Color.FromArgb(((System.Byte)(78)), ((System.Byte)(111)), ((System.Byte)(214)));
			this.panel2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			this.panel2.GradientStartColor = System.Drawing.Color.FromArgb(((System.Byte)(131)), ((System.Byte)(165)), ((System.Byte)(236)));
			this.panel2.Image = ((System.Drawing.Bitmap)(resources.GetObject("panel2.Image")));
			this.panel2.ImageAlign = PowerRenamer.UI.ImageAlignment.TopCenter;
			this.panel2.ImageOffsetX = 2;
			this.panel2.ImageOffsetY = 0;
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(410, 48);
			this.panel2.TabIndex = 18;
			this.panel2.Text1 = "";
			this.panel2.Text1Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panel2.Text1ForeColor = System.Drawing.SystemColors.ControlText;
			this.panel2.Text1OffsetX = 0;
			this.panel2.Text1OffsetY = 0;
			this.panel2.Text2 = "";
			this.panel2.Text2Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panel2.Text2ForeColor = System.Drawing.SystemColors.ControlText;
			this.panel2.Text2OffsetX = 20;
			this.panel2.Text2OffsetY = 0;
			// 
			// panelTips
			// 
			this.panelTips.BackColor = System.Drawing.Color.White;
			this.panelTips.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.labelTip});
			this.panelTips.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTips.Location = new System.Drawing.Point(0, 48);
			this.panelTips.Name = "panelTips";
			this.panelTips.Size = new System.Drawing.Size(410, 160);
			this.panelTips.TabIndex = 19;
			// 
			// labelTip
			// 
			this.labelTip.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelTip.BackColor = System.Drawing.Color.White;
			this.labelTip.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelTip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelTip.Location = new System.Drawing.Point(16, 16);
			this.labelTip.Name = "labelTip";
			this.labelTip.Size = new System.Drawing.Size(384, 136);
			this.labelTip.TabIndex = 0;
			this.labelTip.Text = "If you find PowerRenamer useful, it can be registered for the low single-user pri" +
				"ce of just USD $15.95";
			// 
			// TipOfTheDayForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(410, 248);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelTips,
																		  this.panel2,
																		  this.dividerPanel1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TipOfTheDayForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Tip of the day..";
			this.Load += new System.EventHandler(this.TipOfTheDayForm_Load);
			this.dividerPanel1.ResumeLayout(false);
			this.panelTips.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void TipOfTheDayForm_Load(object sender, System.EventArgs e)
		{
			RegistryKey TipOfTheDayKey = Registry.CurrentUser.OpenSubKey(@"Software\PowerRenamer\");
			try
			{
				// If the key or value is missing, or the value isn't an int, this throws and the
				// catch starts from the first tip.
				tipNumber = (int)TipOfTheDayKey.GetValue("LastTip");
				TipOfTheDayKey.Close();
			}
			catch
			{
				tipNumber = 0;
			}
			DisplayTip();
			
		}

		private void DisplayTip()
		{
			// The path is relative to the working directory; with no file, the label keeps its
			// designer text.
			if(File.Exists("Tips.txt"))
			{
				FileInfo tipsFile = new FileInfo("Tips.txt");
				StreamReader reader = tipsFile.OpenText();
				int i = 0;
				string line;
				while((line = reader.ReadLine())!=null)
				{
					if(i==tipNumber)
					{
						labelTip.Text = line;
						RegistryKey TipOfTheDayKey = Registry.CurrentUser.CreateSubKey(@"Software\PowerRenamer\");
						TipOfTheDayKey.SetValue("LastTip", tipNumber + 1);
						TipOfTheDayKey.Close();
					}
					i++;
				}
				reader.Close();
				// At or past the end, the tips wrap to the first one. The recursion stops because
				// a tipNumber of 0 is inside any file that has a line; an empty file shows none.
				if(tipNumber>=i && i>0)
				{
					tipNumber = 0;
					DisplayTip();
				}
			}
		}

		private void buttonNextTip_Click(object sender, System.EventArgs e)
		{
			tipNumber++;
			DisplayTip();
		}


		
	}
}
