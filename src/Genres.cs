using System.Windows.Forms;

namespace PowerRenamer
{
	/// <summary>
	/// The ID3v1 genre names, indexed by the genre byte. The list itself is ID3Reader.Genres.
	/// </summary>
	public class Genres
	{
		public string[] GenreArray
		{
			get { return ID3Reader.Genres; }
		}

		public void PopulateGenreComboBox(ComboBox comboBox)
		{
			comboBox.Items.AddRange(GenreArray);
		}
	}
}
