using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PowerRenamer
{
	/// <summary>
	/// The Multimedia Viewer: shows an image scaled to fit, or plays audio and video through the
	/// media player, and says what it is playing.
	/// </summary>
	public class ImageViewerForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The file shown or played, so a caller can stop playback before changing that file.
		/// </summary>
		public string currentFile = "";
		private MediaPlayer player = new MediaPlayer();
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.Label labelStatus;

		public ImageViewerForm(int xRes, int yRes)
		{
			InitializeComponent();
			// A quarter of the screen each way, at its right edge.
			Size = new Size(Math.Max(xRes / 4, 240), Math.Max(yRes / 4, 200));
			Location = new Point(Math.Max(xRes - Width - 20, 0), 60);
		}

		private void InitializeComponent()
		{
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.labelStatus = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.BackColor = System.Drawing.Color.Black;
			this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			// 
			// labelStatus
			// 
			this.labelStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(240, 20);
			this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ImageViewerForm
			// 
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.labelStatus);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "ImageViewerForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Multimedia Viewer";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ImageViewerForm_Closing);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// kind 1 shows path as an image, kind 2 plays it as audio or video.
		/// </summary>
		public void DisplayMedia(string path, int kind)
		{
			StopPlayback();
			Image old = pictureBox.Image;
			pictureBox.Image = null;
			if (old != null) old.Dispose();
			currentFile = path;
			string name = Path.GetFileName(path);
			try
			{
				if (kind == 1)
				{
					// The image is copied out of the stream, so the file is not held open and can
					// be renamed next.
					using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					using (Image image = Image.FromStream(stream))
						pictureBox.Image = new Bitmap(image);
					labelStatus.Text = name;
				}
				else
				{
					player.Play(path);
					labelStatus.Text = "Playing: " + name;
				}
			}
			catch (Exception ex)
			{
				labelStatus.Text = "Cannot show " + name + ": " + ex.Message;
			}
		}

		public void StopPlayback()
		{
			if (player.Playing)
				labelStatus.Text = "Stopped: " + Path.GetFileName(player.URL);
			player.Stop();
		}

		private void ImageViewerForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			StopPlayback();
		}
	}
}
