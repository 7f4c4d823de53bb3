/*
 * Picks the image-list colour depth from the OS: 32-bit on the NT platform family and 8-bit
 * otherwise. Both list controls use it.
 */
#region Using directives

using System;
using System.Windows.Forms;

#endregion

namespace PowerRenamer.UI
{
	public class Globals
	{
		public Globals()
		{
		}

		public static bool IsWinNT
		{
			get
			{
				return (Environment.OSVersion.Platform == PlatformID.Win32NT);
			}
		}

		public static ColorDepth ImageListColorDepth
		{
			get
			{
				if( IsWinNT )
				{
					return ColorDepth.Depth32Bit;
				}

				return ColorDepth.Depth8Bit;
			}
		}
	}
}
