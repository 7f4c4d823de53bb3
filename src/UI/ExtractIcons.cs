using System.Windows.Forms;

namespace PowerRenamer.UI
{
	/// <summary>
	/// Adds a file's or folder's shell icon to an image list.
	/// </summary>
	public class ExtractIcons
	{
		/// <summary>
		/// Adds the icon of path (large or small, open or closed) to list and returns its index.
		/// </summary>
		public int GetIcon(string path, bool large, bool open, ImageList list)
		{
			if (open)
				list.Images.Add(ExtractIcon.GetSelectedIcon(path, !large));
			else
				list.Images.Add(ExtractIcon.GetIcon(path, !large));
			return list.Images.Count - 1;
		}
	}
}
