/*
 * Wraps the Windows Forms designer folder browser: Show sets the prompt, starts at My Computer,
 * shows the dialog and returns the selected path.
 */
using System.Windows.Forms.Design;

namespace PowerRenamer
{
	public class BrowseForFolder : FolderNameEditor
	{
		private FolderBrowser fBrowser;
		public BrowseForFolder()
		{
			fBrowser = new System.Windows.Forms.Design.FolderNameEditor.FolderBrowser();
		}
		public string Show(string textdescription)
		{
			fBrowser.Description = textdescription;
			fBrowser.StartLocation = FolderBrowserFolder.MyComputer;
			fBrowser.ShowDialog();
			return (fBrowser.DirectoryPath);
		}
		~BrowseForFolder()
		{
			fBrowser.Dispose();
		}
	}
}
