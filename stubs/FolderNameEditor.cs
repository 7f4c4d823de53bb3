// Stand-in for the folder picker of System.Design's FolderNameEditor, which BrowseForFolder
// uses: Mono's FolderNameEditor.FolderBrowser.ShowDialog only throws NotImplementedException.
// Declared here, it takes the framework class's place (compiler warning CS0436) and hands the
// work to the framework's FolderBrowserDialog, which Mono does implement.
namespace System.Windows.Forms.Design
{
	public class FolderNameEditor
	{
		protected enum FolderBrowserFolder
		{
			MyComputer = 17
		}

		protected sealed class FolderBrowser : System.ComponentModel.Component
		{
			private string description = "";
			private string directoryPath = "";
			private FolderBrowserFolder startLocation = FolderBrowserFolder.MyComputer;

			public string Description { get { return description; } set { description = value; } }

			public FolderBrowserFolder StartLocation { get { return startLocation; } set { startLocation = value; } }

			/// <summary>
			/// The folder picked, "" when the dialog was cancelled.
			/// </summary>
			public string DirectoryPath { get { return directoryPath; } }

			public DialogResult ShowDialog()
			{
				using (FolderBrowserDialog dialog = new FolderBrowserDialog())
				{
					dialog.Description = description;
					dialog.RootFolder = (Environment.SpecialFolder)startLocation;
					DialogResult result = dialog.ShowDialog();
					directoryPath = result == DialogResult.OK ? dialog.SelectedPath : "";
					return result;
				}
			}
		}
	}
}
