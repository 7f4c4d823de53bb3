using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PowerRenamer
{
	/// <summary>
	/// Wraps shell calls that return file icons and the system image list.
	/// </summary>
	public class ExtractIcon
	{
		[DllImport("Shell32.dll")]
		private static extern IntPtr SHGetFileInfo(
			string pszPath, 
			uint dwFileAttributes,
			out SHFILEINFO psfi,
			uint cbfileInfo,
			SHGFI uFlags);

		[StructLayout(LayoutKind.Sequential)]
		private struct SHFILEINFO
		{
			public SHFILEINFO(bool b)
			{
				hIcon = IntPtr.Zero; iIcon=0; dwAttributes=0; szDisplayName=""; szTypeName="";
			}
			public IntPtr hIcon;
			public int    iIcon; 
			public uint   dwAttributes;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
			public string szDisplayName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
			public string szTypeName;
		};

		private enum SHGFI 
		{
			SHGFI_ICON              = 0x000000100, // get icon 
			SHGFI_DISPLAYNAME       = 0x000000200, // get display name 
			SHGFI_TYPENAME          = 0x000000400, // get type name 
			SHGFI_ATTRIBUTES        = 0x000000800, // get attributes 
			SHGFI_ICONLOCATION      = 0x000001000, // get icon location 
			SHGFI_EXETYPE           = 0x000002000, // return exe type 
			SHGFI_SYSICONINDEX      = 0x000004000, // get system icon index 
			SHGFI_LINKOVERLAY       = 0x000008000, // put a link overlay on icon 
			SHGFI_SELECTED          = 0x000010000, // show icon in selected state 
			SHGFI_ATTR_SPECIFIED    = 0x000020000, // get only specified attributes 
			SHGFI_LARGEICON         = 0x000000000, // get large icon 
			SHGFI_SMALLICON         = 0x000000001, // get small icon 
			SHGFI_OPENICON          = 0x000000002, // get open icon 
			SHGFI_SHELLICONSIZE     = 0x000000004, // get shell size icon 
			SHGFI_PIDL              = 0x000000008, // pszPath is a pidl 
			SHGFI_USEFILEATTRIBUTES = 0x000000010, // use passed dwFileAttribute 
		};

		private enum SHIL
		{
			SHIL_LARGE		= 0,
			SHIL_SMALL		= 1,
			SHIL_EXTRALARGE	= 2,
			SHIL_SYSSMALL	= 3
		};

		[DllImport("comctl32.dll")]
		private static extern int ImageList_GetImageCount(IntPtr himl);

		[DllImport("comctl32.dll")]
		private static extern IntPtr ImageList_GetIcon(IntPtr himl, int i, uint flags);
			
		public static Icon GetIcon(string strPath, bool bSmall)
		{
			SHFILEINFO info=new SHFILEINFO(true);
			int cbFileInfo= Marshal.SizeOf(info);
			SHGFI flags;
			if(bSmall)
				flags= SHGFI.SHGFI_ICON|SHGFI.SHGFI_SMALLICON;
			else
				flags= SHGFI.SHGFI_ICON|SHGFI.SHGFI_USEFILEATTRIBUTES;

			// The value 256 is passed as the file attributes; with SHGFI_USEFILEATTRIBUTES the
			// path need not exist.
			SHGetFileInfo(strPath, 256, out info, (uint)cbFileInfo, flags );

			// The handle from SHGetFileInfo is cloned into a managed Icon first, so it can be
			// destroyed right after without invalidating the returned icon.
			Icon icon=(Icon)Icon.FromHandle(info.hIcon).Clone();

			User32.DestroyIcon(info.hIcon );
			return icon;
		}

		public static Icon GetSelectedIcon(string strPath, bool bSmall)
		{
			SHFILEINFO info=new SHFILEINFO(true);
			int cbFileInfo= Marshal.SizeOf(info);
			SHGFI flags;
			if(bSmall)
				flags= SHGFI.SHGFI_ICON|SHGFI.SHGFI_SMALLICON|SHGFI.SHGFI_OPENICON;
			else
				flags= SHGFI.SHGFI_ICON|SHGFI.SHGFI_USEFILEATTRIBUTES|SHGFI.SHGFI_OPENICON;

			try
			{
				SHGetFileInfo(strPath, 256, out info, (uint)cbFileInfo, flags);
				Icon icon=(Icon)Icon.FromHandle(info.hIcon).Clone();
				User32.DestroyIcon(info.hIcon );
				return icon;
			}
			catch
			{
				if(bSmall)
					flags= SHGFI.SHGFI_ICON|SHGFI.SHGFI_SMALLICON;
				else
					flags= SHGFI.SHGFI_ICON|SHGFI.SHGFI_USEFILEATTRIBUTES;
				SHGetFileInfo(strPath, 256, out info, (uint)cbFileInfo, flags);
				Icon icon2=(Icon)Icon.FromHandle(info.hIcon).Clone();
				User32.DestroyIcon(info.hIcon );
				return icon2;
			}
		}

		public static int GetIconIndex(string strPath, ImageList imgList)
		{
			SHFILEINFO info=new SHFILEINFO(true);
			int cbFileInfo= Marshal.SizeOf(info);
			SHGFI flags= SHGFI.SHGFI_SYSICONINDEX|SHGFI.SHGFI_SMALLICON;

			// The returned value is the handle of the shared small system image list, and iIcon
			// the index of the path's icon in it.
			IntPtr hImgSmall= SHGetFileInfo(strPath,256,out info,(uint)cbFileInfo,flags);
			IntPtr icon;

			// Every image in the system list is copied into imgList, so the returned iIcon index
			// lines up with imgList only when imgList started empty.
			int i=ImageList_GetImageCount(hImgSmall);
			for(int j=0;j<i;j++)
			{
				icon=ImageList_GetIcon(hImgSmall,j,0);
				imgList.Images.Add((Icon)Icon.FromHandle(icon).Clone());
				User32.DestroyIcon(icon);
			}
			return (info.iIcon);
		}

	}
}
