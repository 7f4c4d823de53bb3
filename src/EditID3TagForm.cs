/*
 * Lays out eight labelled fields in rows 28 pixels apart. On Load it fills them from the tag MP3
 * reads for fileName.Text, and on Save it writes them back. The form closes with OK only when the
 * write returns "OK".
 */
using System;
using System.Windows.Forms;

namespace PowerRenamer
{
	/// <summary>
	/// Edits the ID3 tag of one file: the caller puts the file's path in fileName before
	/// ShowDialog; the tag is read on load and Save writes it as an ID3v1 tag.
	/// </summary>
	public class EditID3TagForm : System.Windows.Forms.Form
	{
		public System.Windows.Forms.TextBox fileName;
		private System.Windows.Forms.TextBox title;
		private System.Windows.Forms.TextBox artist;
		private System.Windows.Forms.TextBox album;
		private System.Windows.Forms.TextBox year;
		private System.Windows.Forms.TextBox comment;
		private System.Windows.Forms.TextBox track;
		private System.Windows.Forms.ComboBox genre;
		private TelvidexButton buttonSave;
		private TelvidexButton buttonCancel;

		public EditID3TagForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.fileName = new System.Windows.Forms.TextBox();
			this.title = new System.Windows.Forms.TextBox();
			this.artist = new System.Windows.Forms.TextBox();
			this.album = new System.Windows.Forms.TextBox();
			this.year = new System.Windows.Forms.TextBox();
			this.comment = new System.Windows.Forms.TextBox();
			this.track = new System.Windows.Forms.TextBox();
			this.genre = new System.Windows.Forms.ComboBox();
			this.buttonSave = new TelvidexButton();
			this.buttonCancel = new TelvidexButton();
			this.SuspendLayout();
			this.fileName.ReadOnly = true;
			// The v1 tag's field lengths bound what can be typed.
			this.title.MaxLength = 30;
			this.artist.MaxLength = 30;
			this.album.MaxLength = 30;
			this.year.MaxLength = 4;
			this.comment.MaxLength = 28;
			this.genre.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			new Genres().PopulateGenreComboBox(this.genre);
			Control[] fields = new Control[] { fileName, title, artist, album, year, comment, track, genre };
			string[] names = new string[] { "fileName", "title", "artist", "album", "year", "comment", "track", "genre" };
			string[] labels = new string[] { "File:", "Title:", "Artist:", "Album:", "Year:", "Comment:", "Track:", "Genre:" };
			for (int i = 0; i < fields.Length; i++)
			{
				Label label = new Label();
				label.Location = new System.Drawing.Point(12, 15 + i * 28);
				label.Size = new System.Drawing.Size(64, 16);
				label.Text = labels[i];
				fields[i].Location = new System.Drawing.Point(80, 12 + i * 28);
				fields[i].Name = names[i];
				fields[i].Size = new System.Drawing.Size(300, 20);
				fields[i].TabIndex = i;
				this.Controls.Add(label);
				this.Controls.Add(fields[i]);
			}
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new System.Drawing.Point(220, 240);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(76, 24);
			this.buttonSave.TabIndex = 8;
			this.buttonSave.Text = "Save";
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(304, 240);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(76, 24);
			this.buttonCancel.TabIndex = 9;
			this.buttonCancel.Text = "Cancel";
			// 
			// EditID3TagForm
			// 
			this.AcceptButton = this.buttonSave;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(392, 276);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditID3TagForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit ID3 Tag";
			this.Load += new System.EventHandler(this.EditID3TagForm_Load);
			this.ResumeLayout(false);
		}

		private void EditID3TagForm_Load(object sender, EventArgs e)
		{
			ID3Info info = new MP3().MP3info(fileName.Text);
			// A file whose tag cannot be read leaves every field empty, and Save still writes
			// whatever is entered afterwards.
			if (!info.OK) return;
			title.Text = info.Title;
			artist.Text = info.Artist;
			album.Text = info.Album;
			year.Text = info.Year;
			comment.Text = info.Comment;
			track.Text = info.TrackNumber;
			genre.SelectedItem = info.Genre;
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			// A track such as "3/12" keeps its number; anything else not a number is written as 0.
			int trackNumber;
			Int32.TryParse(track.Text.Split('/')[0], out trackNumber);
			string status = new MP3().WriteID3V1Tag(fileName.Text, title.Text, artist.Text, album.Text, year.Text,
				comment.Text, "" + genre.SelectedItem, trackNumber);
			if (status != "OK")
			{
				MessageBox.Show(this, status, "Edit ID3 Tag", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Only a successful write sets DialogResult, which closes the modal form; on failure
			// the dialog stays open with its edits.
			DialogResult = DialogResult.OK;
		}
	}
}
