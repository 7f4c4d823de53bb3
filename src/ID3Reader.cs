/*
 * Reads song metadata from an audio file's ID3 tag. GetFileInfo tries the fixed 128-byte ID3v1
 * trailer first and parses the ID3v2 block at the start of the file only if that fails. Each
 * parser throws when its tag is absent, and GetFileInfo turns that into a null result. ID3v2 reads
 * frames one by one through ID3Frame and stores only IDs listed in the FrameTypes singleton, then
 * copies a few of them into the shared ID3Tag properties. Genre is kept as a byte that indexes the
 * Genres table.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;

namespace PowerRenamer
{

	public class ID3Reader
	{
		public ID3Reader()
		{
		}

		/// <summary>
		/// Built on the first read of Genres and reused afterwards; a position in this array is the
		/// genre byte stored in a tag.
		/// </summary>
		private static string[] prvGenres	= null;
		public static string[] Genres
		{
			get
			{
				if(prvGenres == null)
				{
					prvGenres = new string[]  {"Blues", "Classic Rock", "Country", "Dance", "Disco", "Funk", "Grunge", 
												  "Hip-Hop", "Jazz", "Metal", "New Age", "Oldies", "Other", 
												  "Pop", "R&B", "Rap", "Reggae", "Rock", "Techno", "Industrial", 
												  "Alternative", "Ska", "Death Metal", "Pranks", "Soundtrack", 
												  "Euro-Techno", "Ambient", "Trip-Hop", "Vocal", "Jazz+Funk", "Fusion", 
												  "Trance", "Classical", "Instrumental", "Acid", "House",
												  "Game", "Sound Clip", "Gospel", "Noise", "AlternRock", "Bass", 
												  "Soul", "Punk", "Space", "Meditative", "Instrumental Pop", 
												  "Instrumental Rock", "Ethnic", "Gothic", "Darkwave", 
												  "Techno-Industrial", "Electronic", "Pop-Folk", "Eurodance", 
												  "Dream", "Southern Rock", "Comedy", "Cult", "Gangsta", 
												  "Top 40", "Christian Rap", "Pop/Funk", "Jungle", "Native American", 
												  "Cabaret", "New Wave", "Psychadelic", "Rave", "Showtunes", 
												  "Trailer", "Lo-Fi", "Tribal", "Acid Punk", "Acid Jazz", "Polka", 
												  "Retro", "Musical", "Rock & Roll", "Hard Rock", "Folk", 
												  "Folk-Rock", "National Folk", "Swing", "Fast Fusion", "Bebob",
												  "Latin", "Revival", "Celtic", "Bluegrass", "Avantgarde", 
												  "Gothic Rock", "Progressive Rock", "Psychedelic Rock", 
												  "Symphonic Rock", "Slow Rock", "Big Band", "Chorus", "Easy Listening",
												  "Acoustic", "Humour", "Speech", "Chanson", "Opera", "Chamber Music", 
												  "Sonata", "Symphony", "Booty Bass", "Primus", "Porn Groove", 
												  "Satire", "Slow Jam", "Club", "Tango", "Samba", "Folklore",
												  "Ballad", "Power Ballad", "Rhythmic Soul", "Freestyle", "Duet",
												  "Punk Rock", "Drum Solo", "A capella", "Euro-House", "Dance Hall"};					
				}
				return prvGenres;
			}
		}
				
		/// <summary>
		/// A byte at or past the end of the table, such as 255, yields an empty string instead of
		/// an index error.
		/// </summary>
		public static string GetGenre(byte GenreID)
		{
			if(GenreID < Genres.Length)
			{
				return Genres[GenreID];
			}
			else
			{
				return string.Empty;
			}
		}
		public static ID3Tag GetFileInfo(string filename)
		{
			return GetFileInfo(new FileInfo(filename));
		}
		/// <summary>
		/// ID3v1 is tried first; on any exception the same reader is handed to ID3v2, which seeks
		/// to the start itself, so where ID3v1 left the stream does not matter. The result is null
		/// when both parsers throw, and the stream opened here is closed before returning.
		/// </summary>
		public static ID3Tag GetFileInfo(FileInfo file)
		{
			ID3Tag result = null;
			BinaryReader reader = new BinaryReader(file.OpenRead());
			try
			{
				try
				{
					result = new ID3v1(reader);
				}
				catch(System.Exception ex)
				{
					result = null;
				}
				if(result == null)
				{
					try
					{
						result = new ID3v2(reader);
					}
					catch(System.Exception ex)
					{
						result = null;
					}
					finally
					{
						reader.Close();
					}
				}
			}
			finally
			{
				reader.Close();
			}
			return result;
		}
	}

	/// <summary>
	/// Common view of a tag for callers; ID3v1 and ID3v2 each override the properties with fields
	/// of their own, and Version and Genre can only be read.
	/// </summary>
	public abstract class ID3Tag
	{
		protected ID3Tag()
		{
		}
		public abstract int Version
		{
			get;
		}
		public virtual string SongTitle 
		{
			get 
			{
				return SongTitle;
			}
			set 
			{
				SongTitle = value;
			}
		}
		public virtual string Artist 
		{
			get 
			{
				return Artist;
			}
			set 
			{
				Artist = value;
			}
		}
		public virtual string Album 
		{
			get 
			{
				return Album;
			}
			set 
			{
				Album = value;
			}
		}
		public virtual string Year 
		{
			get 
			{
				return Year;
			}
			set 
			{
				Year = value;
			}
		}
		public virtual string Comment 
		{
			get 
			{
				return Comment;
			}
			set 
			{
				Comment = value;
			}
		}
		public virtual string Track 
		{
			get 
			{
				return Track;
			}
			set 
			{
				Track = value;
			}
		}
		public abstract byte Genre
		{
			get;
		}
		/// <summary>
		/// Neither parser sets OK, Update or HasBeenChecked; they start false in both subclasses
		/// and are left for callers to set.
		/// </summary>
		public virtual bool OK
		{
			get
			{
				return OK;
			}
			set
			{
				OK = value;
			}
		}
		public virtual bool Update
		{
			get
			{
				return Update;
			}
			set
			{
				Update = value;
			}
		}
		public virtual bool HasBeenChecked
		{
			get
			{
				return HasBeenChecked;
			}
			set
			{
				HasBeenChecked = value;
			}
		}

	}

	/// <summary>
	/// Tag stored in the last 128 bytes of a file: 3 marker bytes, 30 title, 30 artist, 30 album, 4
	/// year, 30 comment and 1 genre byte, 128 in all.
	/// </summary>
	public class ID3v1 : ID3Tag
	{
		protected string prvSongTitle;
		protected string prvArtist;
		protected string prvAlbum;
		protected string prvYear;
		protected string prvComment;
		protected string prvTrack;
		protected byte prvGenre;
		protected bool prvOK = false;
		protected bool prvUpdate = false;
		protected bool prvHasBeenChecked = false;

		public override bool OK
		{
			get
			{
				return prvOK;
			}
			set { prvOK = value; }
		}
		public override bool Update
		{
			get
			{
				return prvUpdate;
			}
			set { prvUpdate = value; }
		}
		public override bool HasBeenChecked
		{
			get
			{
				return prvHasBeenChecked;
			}
			set { prvHasBeenChecked = value; }
		}

		public override int Version
		{
			get
			{
				return prvVersion;
			}
		}
		public override string SongTitle 
		{
			get 
			{
				return prvSongTitle;
			}
			set { prvSongTitle = value; }
		}
		public override string Artist 
		{
			get 
			{
				return prvArtist;
			}
			set { prvArtist = value; }
		}
		public override string Year 
		{
			get 
			{
				return prvYear;
			}
			set { prvYear = value; }
		}
		public override string Album 
		{
			get 
			{
				return prvAlbum;
			}
			set { prvAlbum = value; }
		}
		public override string Comment 
		{
			get 
			{
				return prvComment;
			}
			set { prvComment = value; }
		}
		public override string Track 
		{
			get 
			{
				return prvTrack;
			}
			set { prvTrack = value; }
		}
		public override byte Genre 
		{
			get 
			{
				return prvGenre;
			}
		}

		/// <summary>
		/// Reported by Version; the ID3v2 class uses 2.
		/// </summary>
		protected int prvVersion = 1;
		protected ID3v1() : base()
		{
		}
		public ID3v1(BinaryReader r) : base()
		{
			// A stream of 128 bytes or fewer is rejected, so a file that is nothing but a trailer
			// is not read.
			if(r.BaseStream.Length <= 128)
			{
				throw new EndOfStreamException();
			}
			else
			{
				UTF8Encoding encoding = new UTF8Encoding();
				// Moves to the first byte of the 128-byte trailer.
				r.BaseStream.Seek(-128,SeekOrigin.End);
				byte[] TAG = {0x54, 0x41, 0x47};
				byte[] head = r.ReadBytes(3);
				if(TAG[0] != head[0] || TAG[1] != head[1] || TAG[2] != head[2])
				{
					//not ID3v1 tag found
					throw new Exception("ID3v1 tag not found!");
				}
				else
				{
					prvSongTitle = readChars(r, 30);
					prvArtist = readChars(r, 30);
					prvAlbum = readChars(r, 30);
					prvYear = readChars(r, 4);
					byte[] tmp = r.ReadBytes(30);
					// When byte 28 of the comment field is zero, byte 29 is the track number and
					// the comment is the first 28 bytes: bytes 28 = 0 and 29 = 7 give Track "7".
					// Otherwise all 30 bytes are comment and Track is "0".
					if(tmp[28] == 0)
					{
						prvTrack = tmp[29].ToString();
						prvComment = encoding.GetString(tmp, 0, 28).Trim('\0', ' ');
					}
					else
					{
						prvTrack = "0";
						prvComment = encoding.GetString(tmp).Trim('\0', ' ');
					}
					// The genre byte is the final byte of the file.
					prvGenre = r.ReadByte();
				}
			}

		}
		/// <summary>
		/// Decodes len bytes with the system's default code page, removes every NUL character
		/// wherever it occurs rather than stopping at the first, and trims whitespace: "A\0B\0 "
		/// becomes "AB".
		/// </summary>
		private string readChars(BinaryReader r, int len)
		{
			Decoder decoder = Encoding.Default.GetDecoder();
			char[] chars = new char[len];
			decoder.GetChars(r.ReadBytes(len), 0, len, chars, 0);
			string build = "";
			int i;
			for(i = 0; i < chars.Length; i++)
			{
				if(chars[i].ToString() != "\x00") 
				{
					build = build + chars[i].ToString();
				}
			}
			build = build.Trim();
			return build;
		}
	}//class

	/// <summary>
	/// Tag read from the start of the file: a 10-byte header of 3 marker bytes, major version,
	/// revision, flags and a 4-byte sync-safe size, then an optional extended header, frames,
	/// padding and an optional footer.
	/// </summary>
	public class ID3v2 : ID3Tag
	{
		/// <summary>
		/// Highest major version and revision the constructor accepts.
		/// </summary>
		public const byte MAJOR_VERSION = 4;
		public const byte MINOR_VERSION = 0;

		public const byte FLAG_UNSYNCHRONISATION = 0x80;
		public const byte FLAG_EXTENDED_HEADER = 0x40;
		public const byte FLAG_EXPERIMENTAL_INDICATOR = 0x20;
		public const byte FLAG_FOOTER_PRESENT = 0x10;


		protected byte HeaderFlags;
		/// <summary>
		/// Running total of frame bytes including each 10-byte frame header; the frame loop stops
		/// once it reaches the tag size.
		/// </summary>
		protected int FramesSize = 0;
		protected byte[] ExtendedHeader = null;
		protected System.Collections.Hashtable FramesHash = new System.Collections.Hashtable();

		protected string prvSongTitle;
		protected string prvArtist;
		protected string prvAlbum;
		protected string prvYear;
		protected string prvComment;
		protected string prvTrack;
		protected byte prvGenre;
		protected bool prvOK = false;
		protected bool prvUpdate = false;
		protected bool prvHasBeenChecked = false;

		public override bool OK
		{
			get
			{
				return prvOK;
			}
			set { prvOK = value; }
		}
		public override bool Update
		{
			get
			{
				return prvUpdate;
			}
			set { prvUpdate = value; }
		}
		public override bool HasBeenChecked
		{
			get
			{
				return prvHasBeenChecked;
			}
			set { prvHasBeenChecked = value; }
		}

		public override int Version
		{
			get
			{
				return prvVersion;
			}
		}
		public override string SongTitle 
		{
			get 
			{
				return prvSongTitle;
			}
			set { prvSongTitle = value; }
		}
		public override string Artist 
		{
			get 
			{
				return prvArtist;
			}
			set { prvArtist = value; }
		}
		public override string Year 
		{
			get 
			{
				return prvYear;
			}
			set { prvYear = value; }
		}
		public override string Album 
		{
			get 
			{
				return prvAlbum;
			}
			set { prvAlbum = value; }
		}
		public override string Comment 
		{
			get 
			{
				return prvComment;
			}
			set { prvComment = value; }
		}
		public override string Track 
		{
			get 
			{
				return prvTrack;
			}
			set { prvTrack = value; }
		}
		public override byte Genre 
		{
			get 
			{
				return prvGenre;
			}
		}
		public Hashtable Frames
		{
			get
			{
				return FramesHash;
			}
		}

		protected int prvVersion = 2;
		protected ID3v2() : base()
		{
		}
		public ID3v2(BinaryReader r) : base()
		{
			r.BaseStream.Seek(0, SeekOrigin.Begin);
			byte[] TAG = {0x49, 0x44, 0x33};
			byte[] head = r.ReadBytes(10);
			if(TAG[0] == head[0] && TAG[1] == head[1] && TAG[2] == head[2])
			{
				// Any major version up to 4 passes only with revision 0: 2.3.1 and 2.5.0 both
				// throw.
				if(head[3] > MAJOR_VERSION)
				{
					throw new IOException("Cannot parse ID3v2." + head[3] + "." + head[4] + " frame.");
				}
				else if(head[3] <= MAJOR_VERSION && head[4] > MINOR_VERSION)
				{
					throw new IOException("Cannot parse ID3v2." + head[3] + "." + head[4] + " frame.");
				}
				HeaderFlags = head[5];
				// Tag size after the 10-byte header, 7 bits per byte: 00 00 02 01 gives 2*128+1 =
				// 257.
				int size = ReadSyncSafe(head, 6);

				if(GetFlag(FLAG_EXTENDED_HEADER))
				{
					byte[] sizearr = r.ReadBytes(4);
					// ID3v2.4 counts the 4 size bytes in the extended header size, ID3v2.3 does not.
					int extsize = ReadSyncSafe(sizearr, 0) + (head[3] == 4 ? 0 : 4);
					if(sizearr.Length < 4 || extsize < 4 || extsize > r.BaseStream.Length - r.BaseStream.Position + 4)
					{
						throw new IOException("Invalid ID3v2 extended header size.");
					}
					// The extended header is subtracted so the frame loop counts only frame and
					// padding bytes.
					size -= extsize;
					int toread = extsize - 4;
					ExtendedHeader = new byte[extsize];
					Array.Copy(sizearr, 0, ExtendedHeader, 0, 4);
					Array.Copy(r.ReadBytes(toread), 0, ExtendedHeader, 4, toread);
					//extended header bytes
				}

				//start reading frames;
				while(FramesSize < size)
				{
					try
					{
						AddFrame(new ID3Frame(r, head[3]));
					}
					catch(PaddingException padex)
					{
						int paddingsize = size - FramesSize;
						r.BaseStream.Seek(paddingsize - 10, SeekOrigin.Current);
						size = FramesSize;
					}
				}
				
				// The 10-byte footer is stepped over; nothing after it is read here.
				if(GetFlag(FLAG_FOOTER_PRESENT))
				{
					r.BaseStream.Seek(10, SeekOrigin.Current);
				}

				// A frame absent from the tag leaves its property null; the year is taken from
				// TYER only.
				prvSongTitle = (string)FramesHash["TIT2"];
				prvArtist  = (string)FramesHash["TPE1"];
				prvAlbum = (string)FramesHash["TALB"];
				prvComment = (string)FramesHash["COMM"];
				prvYear = (string)FramesHash["TYER"];
				prvTrack = (string)FramesHash["TRCK"];
				// The first run of digits in TCON becomes the genre byte, so "(17)" and "17" both
				// give 17, while text alone such as "Rock" leaves it 0. A run above 255 makes
				// byte.Parse throw, which GetFileInfo treats as no tag.
				string tempgenre = (string)FramesHash["TCON"];
				Regex x;
				x = new Regex("(\\d+)");
				Match match = x.Match(tempgenre ?? string.Empty);
				if(match.Success)
				{
					prvGenre = byte.Parse(match.ToString());
				}
			}
			else
			{
				//no ID3v2 tag found
				throw new Exception("ID3v2 tag not found!");
			}

		}

		/// <summary>
		/// True only when every bit of flag is set in the header flags.
		/// </summary>
		protected bool GetFlag(byte flag)
		{
			return (HeaderFlags & flag) == flag;
		}

		/// <summary>
		/// Joins four bytes from offset into one value, 7 bits each, most significant first: 00 00
		/// 01 7F gives 1*128+127 = 255.
		/// </summary>
		protected int ReadSyncSafe(byte[] array, int offset)
		{
			int accumulator = 0;
			for(int i=offset+4,j=offset; j<i;j++)
			{
				accumulator = accumulator << 7;
				accumulator = accumulator | array[j];
			}
			return accumulator;
		}

		/// <summary>
		/// Every frame is counted in FramesSize, but only IDs listed in FrameTypes are stored. Of
		/// two frames with the same ID the first is kept.
		/// </summary>
		protected bool AddFrame(ID3Frame frame)
		{
			string id = frame.ID;
			int s = frame.Size;
			FramesSize += s;
			if(FrameTypes.Instance.Contains(id) && !FramesHash.ContainsKey(id))
			{
				FramesHash.Add(id, frame.Data);
				return true;
			}
			return false;
		}

	}

	/// <summary>
	/// One frame read from the reader's current position: 4 ID bytes, 4 size bytes and 2 flag
	/// bytes, then the data, which is kept with comment prefixes and every zero byte removed.
	/// </summary>
	public class ID3Frame
	{
		protected byte[] prvid = new byte[4];
		protected byte[] flags = new byte[2];
		protected byte[] information;
		protected int prvsize;

		public ID3Frame(BinaryReader r, byte majorVersion)
		{
			byte[] header = r.ReadBytes(10);
			// A stream that ends inside a frame header stops parsing with EndOfStreamException.
			if(header.Length < 10)
			{
				throw new EndOfStreamException();
			}
			// A zero first byte means padding has begun; the 10 bytes already read are accounted
			// for by the ID3v2 constructor.
			if(header[0] == 0) //we have a padding indication
			{
				throw new PaddingException();
			}
			Array.Copy(header, 0, prvid, 0, 4);
			Array.Copy(header, 8, flags, 0, 2);
			int ssize = 0;
			for(int i=4; i < 8; i++)
			{
				// The size is a big-endian 32-bit value, bytes 00 00 01 00 giving 256; ID3v2.4
				// writes it sync-safe, in 7-bit groups, where the same bytes give 128.
				ssize = ssize << (majorVersion == 4 ? 7 : 8) | header[i];
			}
			// With 8-bit shifts a first size byte of 0x80 or more makes the value negative, and
			// any size larger than what remains in the stream is refused too.
			if(ssize < 0 || ssize > r.BaseStream.Length - r.BaseStream.Position)
			{
				throw new IOException("Invalid ID3v2 frame size.");
			}
			information  = r.ReadBytes(ssize);
			prvsize = ssize;
			// A comment starts with an encoding byte, a 3-byte language and a description ended
			// by a zero byte; only the text after them is kept.
			int textStart = ID == "COMM" && information.Length > 4 ? Array.IndexOf(information, (byte)0, 4) + 1 : 0;
			// A COMM frame with no zero byte after offset 4 gives IndexOf -1, so textStart is 0
			// and all its data is kept.
			if(textStart > 0)
			{
				byte[] text = new byte[information.Length - textStart];
				Array.Copy(information, textStart, text, 0, text.Length);
				information = text;
			}
			// Two passes, one counting the non-zero bytes and one copying them, drop every zero
			// byte; a leading text-encoding byte of zero disappears, as do the zero halves of
			// two-byte characters, so 41 00 becomes 41.
			int stripsize = 0;
			for(int i = 0; i < information.Length; i++)
			{
				if(information[i] != 0) //0x00 char
				{
					stripsize++;
				}
			}
			byte[] strippedInformation = new byte[stripsize];
			stripsize = 0;
			for(int i = 0; i < information.Length; i++)
			{
				if(information[i] != 0) //0x00 char
				{
					strippedInformation[stripsize] = information[i];
					stripsize++;
				}
			}
			information = strippedInformation;
		}
		public int Size
		{
			get
			{
				// Counts the data as read from the file, plus the 10-byte header.
				return prvsize + 10;
			}
		}
		/// <summary>
		/// The four ID bytes decoded as UTF-8; ID3v2 uses this as the hashtable key.
		/// </summary>
		public string ID
		{
			get
			{
				UTF8Encoding encoding = new UTF8Encoding();
				return encoding.GetString(prvid);
			}
		}
		/// <summary>
		/// The stored bytes, already stripped of zeros, decoded as UTF-8 and trimmed of whitespace.
		/// </summary>
		public string Data
		{
			get
			{
				UTF8Encoding encoding = new UTF8Encoding();
				return encoding.GetString(information).Trim();
			}
		}
	}

	/// <summary>
	/// Thrown by ID3Frame at the first padding byte and caught by the ID3v2 constructor to end the
	/// frame loop.
	/// </summary>
	public class PaddingException : Exception
	{
		public PaddingException() : base()
		{
		}
		public PaddingException(string message) : base()
		{
		}
		public PaddingException(string message, Exception inner)
			: base()
		{
		}
	}

	/// <summary>
	/// Lookup from frame ID to description; AddFrame stores only frames whose ID is a key here. The
	/// table sits in a static field filled by the first constructor call and is shared by every
	/// instance.
	/// </summary>
	public class FrameTypes
	{
		protected static Hashtable prvtypes;
		protected static FrameTypes prvInstance;

		/// <summary>
		/// An ID not in the table gives null, since the Hashtable indexer returns null for a
		/// missing key.
		/// </summary>
		public string Description(string ID)
		{
			return (string)prvtypes[ID];
		}
		public bool Contains(String ID)
		{
			return prvtypes.Contains(ID);
		}
		public	System.Collections.ICollection Keys
		{
			get
			{
				return prvtypes.Keys;
			}
		}
		public	System.Collections.ICollection Values
		{
			get
			{
				return prvtypes.Values;
			}
		}

		/// <summary>
		/// Created on first access and the same instance returned afterwards.
		/// </summary>
		public static FrameTypes Instance
		{
			get
			{
				if(prvInstance == null)
				{
					prvInstance = new FrameTypes();
				}
				return prvInstance;
			}
		}
		protected FrameTypes() 
		{
			if(prvtypes == null)
			{
				prvtypes = new Hashtable();
				prvtypes.Add("COMM","Comments");
				prvtypes.Add("TALB","Album/Movie/Show title");
				prvtypes.Add("TBPM","BPM (beats per minute)");
				prvtypes.Add("TCOM","Composer");
				prvtypes.Add("TCON","Content type");
				prvtypes.Add("TCOP","Copyright message");
				prvtypes.Add("TDEN","Encoding time");
				prvtypes.Add("TDLY","Playlist delay");
				prvtypes.Add("TDOR","Original release time");
				prvtypes.Add("TDRC","Recording time");
				prvtypes.Add("TDRL","Release time");
				prvtypes.Add("TDTG","Tagging time");
				prvtypes.Add("TENC","Encoded by");
				prvtypes.Add("TEXT","Lyricist/Text writer");
				prvtypes.Add("TFLT","File type");
				prvtypes.Add("TIPL","Involved people list");
				prvtypes.Add("TIT1","Content group description");
				prvtypes.Add("TIT2","Title/songname/content description");
				prvtypes.Add("TIT3","Subtitle/Description refinement");
				prvtypes.Add("TKEY","Initial key");
				prvtypes.Add("TLAN","Language(s)");
				prvtypes.Add("TLEN","Length [length of the audiofile in milliseconds]");
				prvtypes.Add("TMCL","Musician credits list");
				prvtypes.Add("TMED","Media type");
				prvtypes.Add("TMOO","Mood");
				prvtypes.Add("TOAL","Original album/movie/show title");
				prvtypes.Add("TOFN","Original filename");
				prvtypes.Add("TOLY","Original lyricist(s)/text writer(s)");
				prvtypes.Add("TOPE","Original artist(s)/performer(s)");
				prvtypes.Add("TORY","Original release year");
				prvtypes.Add("TOWN","File owner/licensee");
				prvtypes.Add("TPE1","Lead performer(s)/Soloist(s)");
				prvtypes.Add("TPE2","Band/orchestra/accompaniment");
				prvtypes.Add("TPE3","Conductor/performer refinement");
				prvtypes.Add("TPE4","Interpreted, remixed, or otherwise modified by");
				prvtypes.Add("TPOS","Part of a set");
				prvtypes.Add("TPRO","Produced notice");
				prvtypes.Add("TPUB","Publisher");
				prvtypes.Add("TRCK","Track number/Position in set");
				prvtypes.Add("TRSN","Internet radio station name");
				prvtypes.Add("TRSO","Internet radio station owner");
				prvtypes.Add("TSOA","Album sort order");
				prvtypes.Add("TSOP","Performer sort order");
				prvtypes.Add("TSOT","Title sort order");
				prvtypes.Add("TSRC","ISRC (international standard recording code)");
				prvtypes.Add("TSSE","Software/Hardware and settings used for encoding");
				prvtypes.Add("TSST","Set subtitle");
				prvtypes.Add("TXXX","user defined text information");
				prvtypes.Add("TYER","Year [numeric string with a year of the recording]");
				prvtypes.Add("WCOM","Commercial information");
				prvtypes.Add("WCOP","Copyright/Legal information");
				prvtypes.Add("WOAF","Official audio file webpage");
				prvtypes.Add("WOAR","Official artist/performer webpage");
				prvtypes.Add("WOAS","Official audio source webpage");
				prvtypes.Add("WORS","Official internet radio station homepage");
				prvtypes.Add("WPAY","Payment");
				prvtypes.Add("WPUB","Publishers official webpage");
				prvtypes.Add("WXXX","User-defined URL link frame");
			}
		}

	}

}
