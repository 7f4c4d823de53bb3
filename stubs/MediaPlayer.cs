// Stand-in for the audio/video player device the Multimedia Viewer plays through. This machine
// has no sound or video output: the stand-in checks that the file it is given opens, closes it
// again (so the file can be renamed or tagged while it "plays"), knows what it is playing, and
// stops.
using System.IO;

namespace PowerRenamer
{
	public class MediaPlayer
	{
		private string url = "";

		/// <summary>
		/// The file being played, "" when stopped.
		/// </summary>
		public string URL
		{
			get { return url; }
		}

		public bool Playing
		{
			get { return url.Length != 0; }
		}

		public void Play(string path)
		{
			Stop();
			new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read).Close();
			url = path;
		}

		public void Stop()
		{
			url = "";
		}
	}
}
