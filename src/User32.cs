/*
 * Exposes Win32 DestroyIcon, used to free icon handles after they are cloned.
 */
using System;
using System.Runtime.InteropServices;

namespace PowerRenamer
{
	public class User32
	{
		[DllImport("User32.dll")]
		public static extern int DestroyIcon(IntPtr hIcon);
	}
}
