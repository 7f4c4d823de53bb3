/*
 * Holds two static lists of extensions, image and audio/video, in which each entry has a dot on
 * both sides, so a search for ".ext." matches only whole extensions.
 */
using System.Windows.Forms;

namespace PowerRenamer 
{
	//========================================================================
	// The MediaFileTypes class 
	//========================================================================
	public class MediaFileTypes
	{
		public static string extImage=".png.jpg.jpeg.bmp.wmf.gif.emf.exif.ico.tif.tiff.";
		public static string extAV=".wma.wmv.asf.asx.avi.mpg.mpeg.mp1.mp2.mp3.au.aif.aifc.aiff.cda.ivf.m1v.m3u.mid.midi.mp2v.mpa.mpe.mpv2.rmi.snd.wav.wax.wm.wmd.wmp.wms.wmx.wmz.wvx.";
	}
}
