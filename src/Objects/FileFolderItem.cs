/*
 * Adds to a list-view row a file-or-folder flag and slots for a DirectoryInfo and a FileInfo. The
 * setters only store values, so nothing keeps ItemType in step with which slot is filled.
 */
namespace PowerRenamer.Objects
{

using System.IO;
using System.Windows.Forms;

internal enum FileFolderItemTypes { File, Folder }

internal class FileFolderItem : ListViewItem
{

    /// <summary>
    /// A new item counts as a file until ItemType is set.
    /// </summary>
    FileFolderItemTypes itemType = FileFolderItemTypes.File;
    public FileFolderItemTypes ItemType
    {
        get
        {
            return this.itemType;
        }
        set
        {
            this.itemType = value;
        }
    }

    DirectoryInfo folder ;

    public DirectoryInfo Folder
    {
        get
        {
            return folder;
        }
        set
        {
            folder = value;
        }
    }

    FileInfo file ;

    public FileInfo File
    {
        get
        {
            return file;
        }

        set
        {
            file = value;
        }
    }
}
}
