/*
 * Holds per-row file data on a list-view item. FilesListView sets every field when it builds a
 * row, giving folders a FileBytes of 0 and files their length.
 */
#region Using directives
using System.Windows.Forms;
#endregion

namespace PowerRenamer.UI
{
	public enum ItemTypes { Folder, File }

	public class FilesListViewItem : ListViewItem
	{
		private ItemTypes itemType ;
		public ItemTypes ItemType
		{
			get
			{
				return itemType;
			}
			set
			{
				itemType = value;
			}
		}

		private string fileName ;
		public string FileName
		{
			get
			{
				return fileName ;
			}
			set
			{
				fileName = value ;
			}
		}

		/// <summary>
		/// Raw byte count, kept apart from the rounded KB text in the Size column.
		/// </summary>
		private long fileBytes ;
		public long FileBytes
		{
			get
			{
				return fileBytes;
			}
			set
			{
				fileBytes = value;
			}
		}

		private string fullPath ;
		public string FullPath
		{
			get
			{
				return fullPath;
			}
			set
			{
				fullPath = value;
			}
		}
	}//class FilesListViewItem
}
