// Stand-in for the audio/video player device the Multimedia Viewer plays through. This machine
// has no sound or video output: the stand-in opens the file it is given (holding it open, as a
// playing file is held), knows what it is playing, and stops, which closes the file.
using System.IO;

namespace PowerRenamer
{
	public class MediaPlayer
	{
		private FileStream stream;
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
			get { return stream != null; }
		}

		public void Play(string path)
		{
			Stop();
			stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
			url = path;
		}

		public void Stop()
		{
			if (stream != null) stream.Close();
			stream = null;
			url = "";
		}
	}
}
