using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PowerRenamer.Tests
{
	public class TaggerTests
	{
		static ListView List(Form form) { return Ui.Find<ListView>(form, "listView"); }

		/// <summary>
		/// Each row's artist | title | album | year | track | genre | comment.
		/// </summary>
		static string Row(Form form, int index)
		{
			return string.Join("|", List(form).Items[index].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text));
		}

		static void Check(Form form, string name, bool value) { Ui.Find<CheckBox>(form, name).Checked = value; }

		static void Type(Form form, string name, string text) { Ui.Find<Control>(form, name).Text = text; }

		static string Band()
		{
			string folder = Path.Combine(Ui.NewFolder(), "Band");
			Directory.CreateDirectory(folder);
			Ui.WriteTaggedMp3(Path.Combine(folder, "01 - Band - First Song.mp3"), "Old Title", "Old Artist", "Old Album", 3);
			Ui.WriteV2TaggedMp3(Path.Combine(folder, "02 - Band - Second Song.mp3"), "V2 Title", "V2 Artist");
			File.WriteAllBytes(Path.Combine(folder, "03 - Band - Third Song.mp3"), new byte[600]);
			File.WriteAllText(Path.Combine(folder, "cover.txt"), "not a song");
			return folder;
		}

		[Fact]
		public void ListsTheFolderMp3sWithTheirTags()
		{
			using (MP3TaggerForm tagger = Ui.StartTagger(Band()))
			{
				Assert.Equal(3, List(tagger).Items.Count);
				Assert.Equal("01 - Band - First Song.mp3", List(tagger).Items[0].Text);
				Assert.Equal("Old Artist|Old Title|Old Album|1999|3|Rock|", Row(tagger, 0));
				Assert.StartsWith("V2 Artist|V2 Title|", Row(tagger, 1));
				Assert.Equal("3 mp3 files in folder, 0 marked for tag editing", Ui.Find<StatusBar>(tagger, "statusBar1").Panels[0].Text);
			}
		}
	}
}
