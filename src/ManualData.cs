/*
 * Plain data holder: a type, file name, image index and lock flag.
 */
using System;

namespace PowerRenamer
{
	public class ManualData
	{
		public string Type;
		public string FileName;
		public int ImageIndex;
		public bool Locked;
	}
}
