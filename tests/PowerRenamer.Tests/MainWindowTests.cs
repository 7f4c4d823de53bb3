using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PowerRenamer.Tests
{
	public class MainWindowTests
	{
		[Fact]
		public void StartsOnTheGivenFolderAndListsItsFiles()
		{
			string folder = Ui.NewFolder("a.txt", "b.mp3", "notes");
			using (Form1 form = Ui.StartMainWindow(folder))
			{
				TreeView tree = Ui.Find<TreeView>(form, "treeView");
				Assert.Equal(Path.GetFileName(folder), tree.SelectedNode.Text);

				ListView files = Ui.Find<ListView>(form, "files");
				Assert.Equal(new[] { "a.txt", "b.mp3", "notes" }, files.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
				ListViewItem a = files.Items[0];
				Assert.Equal("a.txt", a.SubItems[0].Text);
				Assert.Equal("1 KB", a.SubItems[2].Text);
				Assert.Equal("TXT File", a.SubItems[3].Text);
				Assert.Equal("File", files.Items[2].SubItems[3].Text);
				DateTime modified = Convert.ToDateTime(a.SubItems[5].Text);
				Assert.True(Math.Abs((File.GetLastWriteTime(Path.Combine(folder, "a.txt")) - modified).TotalMinutes) < 2);
				Assert.Equal(File.GetAttributes(Path.Combine(folder, "a.txt")).ToString(), a.SubItems[7].Text);

				CheckedListBox types = Ui.Find<CheckedListBox>(form, "fileTypesList");
				Assert.Equal(new[] { "All", ".mp3", ".txt", "(none)" }, types.Items.Cast<string>());
				Assert.Equal("3 files in folder", Ui.Find<StatusBar>(form, "statusBar").Panels[0].Text);
			}
		}
	}
}
