/*
 * Reads and writes MP3 tag data. MP3info first parses the 128-byte ID3v1 block at the end of the
 * file and walks the ID3v2 frames at the start only when the v1 read does not succeed. Both
 * readers fill one ID3Info, which carries the fields plus OK, Version and two flags for the
 * caller. WriteID3V1Tag writes only the v1 block: it appends a blank block when none is found,
 * then overwrites each field at a fixed offset counted back from the file end. Most failures are
 * reported through message boxes, text placed in Artist, or a returned error string.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using System.Text;

namespace PowerRenamer
{
	// ================================================================================
	// ID3Info.  Gets info from either ID3 tag V1 or V2 depending on file structure
	// Requires Genres.cs
	// ================================================================================
	
	internal class ID3Info
	{
		/// <summary>
		/// Set only when a tag was parsed: v1 needs the TAG header, and v2 needs a non-empty Artist
		/// and Title.
		/// </summary>
		public bool OK=false;
		public string Version;
		public string Title;
		public string Artist;
		public string Album;
		public string Year;
		public string Comment;
		public int GenreID;
		public string Genre;
		public string TrackNumber;
		// Added for PowerRenamer to handle logic
		public bool Update;
		public bool HasBeenChecked;
	}

	public class MP3 
	{
		// ================================================================================
		// MP3Info. Gets ID3 tag from file using appropriate format
		// ================================================================================
		internal ID3Info MP3info(string fileName)
		{
			// Returned as is when the file is missing, so OK and Update are both false.
			ID3Info id3_Info = new ID3Info();

			if(System.IO.File.Exists(fileName))
			{
				//Get Data from ID3V1 tag
				id3_Info=GetId3v1Info(fileName,id3_Info) ;
				// The v2 reader clears Artist and Title on entry, so any v1 error text left in
				// Artist is dropped.
				if(!id3_Info.OK)
					//Get data from ID3v2 Tag
					id3_Info=GetId3v2Info(fileName,id3_Info) ;
				id3_Info.Update=true;
				id3_Info.HasBeenChecked=false;
			}

			return id3_Info;
		}
		
		private ID3Info GetId3v1Info(string fileName, ID3Info info)
		{
			info.OK=false;
			info.GenreID=255;
			try
			{
				FileStream fileStream = new FileStream(fileName,FileMode.Open, FileAccess.Read, FileShare.Read);
				// A file of 128 bytes or less is treated as having no v1 tag, and GenreID stays
				// 255.
				if(fileStream.Length > 128)
				{
					fileStream.Seek(-128,SeekOrigin.End);   
					BinaryReader R = new BinaryReader(fileStream, System.Text.Encoding.ASCII );
					// The block opens with a three-letter header, matched against "tag" in any
					// letter case.
					String entete= readChars(R,3);
                    if(entete.ToLower(CultureInfo.InvariantCulture)== "tag")
                    {
                        //Read ID3
                        info.Title	= readChars(R,30);
                        info.Artist	= readChars(R,30);
                        info.Album	= readChars(R,30);
                        info.Year	= readChars(R,4);
                        info.Comment= readChars(R,28);
                        // Skips byte 125. The layout is 3 header, 30 title, 30 artist, 30 album, 4
                        // year, 28 comment, 1 skipped, 1 track and 1 genre, for 128 bytes.
                        R.ReadChars(1);
                        info.TrackNumber = R.ReadByte().ToString();
                        try 
                        {
                            Genres genres = new Genres();
                            info.GenreID=R.ReadByte();
                            info.Genre = genres.GenreArray[info.GenreID];
                        } 
                        catch 
                        {
                            // Reached when the genre lookup throws, for example for an index
                            // beyond the Genres table.
                            info.GenreID = 0;
                            info.Genre=""; 
                        }
                        // A non-zero track byte gives version 1.1; a zero byte gives 1.
                        if(info.TrackNumber != "0") info.Version ="1.1";
                        else info.Version="1";
                        info.OK=true;
                    } 
                    else info.Artist="tag not found";
					fileStream.Close();
					return info;
				}
				else
				{
					fileStream.Close();
					return info;
				}
			}
			catch(Exception e)
			{
				// The exception text goes into Artist and OK stays false, so MP3info moves on to
				// the v2 reader.
				MessageBox.Show("Unable to create filestream for v1 reading on: " + fileName);
				info.Artist = "Exception: " +e.Message;
				return info;
			}
		}

		/// <summary>
		/// Reads len bytes, decodes them with the system default code page, drops NUL characters
		/// and trims. A 30-byte field holding "Abba" and then 26 zero bytes returns "Abba".
		/// </summary>
		private String readChars(BinaryReader r,int len) 
		{
			System.Text.Decoder d = System.Text.Encoding.Default.GetDecoder();
			char[] chrs = new char[len];
			d.GetChars(r.ReadBytes(len), 0, len, chrs, 0);
			string singleByteString="";

			for(int i=0;i<chrs.Length;i++)
				if(chrs[i].ToString()!= "\0")
					singleByteString=singleByteString+chrs[i].ToString();
			
			return singleByteString.Trim();
		}

		internal ID3Info GetId3v2Info(string fileName, ID3Info info)
		{
			info.Artist = "";
            info.Title = "";
            info.OK=false;

            try 
            {   
                    string s,value="";
                    FileStream fileStream = new FileStream(fileName,FileMode.Open, FileAccess.Read, FileShare.Read);

                    byte[]b = new byte[4];
                    int[] size = new int[4];
                    fileStream.Seek(0,0);
                    fileStream.Read(b,0,3);		
					ASCIIEncoding enc = new ASCIIEncoding();
				    String entete= enc.GetString(b); 
				
					if (entete.StartsWith("ID3")) 
					{   
						// Bytes 6 to 9 hold the tag size as four 7-bit groups.
						fileStream.Seek(6,0); // header        
                        fileStream.Read(b,0,4);
                        // Repacks the 28 size bits into four ordinary bytes. For example, bytes 00
                        // 00 02 01 give size[2]=1 and size[3]=1, which is 257, or 2*128+1.
                        size[3] = b[3] | ((b[2] & 0x01) << 7);
                        size[2] = (b[2] >> 1 & 0x3f) | ((b[1] & 0x03) << 6);
                        size[1] = (b[1] >> 2 & 0x1f) | ((b[0] & 0x07) << 5);
                        size[0] = b[0] >> 3 & 0x0f;

                        // Adds the 10-byte header, so the example gives 267; frames are read while
                        // the offset stays below this.
                        UInt64 tag_size=(UInt64)10 + (((UInt64) size[3]) | (((UInt64) size[2]) << 8) | (((UInt64) size[1]) << 16) | (((UInt64) size[0]) << 24));

                        Int32 tag_size_32 = Convert.ToInt32(tag_size);//tag size cast to 32bit
                        int a = 0;
                        int index = 1;

                        // index starts at 1 only so the loop is entered; a zero frame size, as in
                        // padding, ends it.
                        while( (a < tag_size_32) && (index > 0)) 
                        {
                            // The first pass skips the 10-byte tag header. Later passes add the
                            // previous frame's 10-byte header, because a += index at the bottom
                            // counts only that frame's content, so frames are read at 10, then 20
                            // + size1, and so on.
                            a += 10; //skip 10 bytes of the Tag Header
                            fileStream.Seek(a,0);
                            fileStream.Read(b,0,4);
                            s = enc.GetString(b);
                            fileStream.Seek(a+4,0);
                            fileStream.Read(b,0,4);
                            // The frame size is a plain big-endian 32-bit value, not in 7-bit
                            // groups.
                            index = (b[0] << 24) + (b[1] << 16) + (b[2] << 8) + b[3];
                            // Stops on a negative size or on one that would run past the end of
                            // the file.
                            if (index < 0 || index > fileStream.Length - (a + 10))
                                break;
                            byte[] c= new byte[index];
                            fileStream.Seek(a+10,0);
                            fileStream.Read(c,0,index);
                            
                            // Content is decoded as ASCII with NULs removed and is stored under
                            // the matching frame ID below; other IDs are skipped.
                            Decoder d = Encoding.ASCII.GetDecoder();
                            Char[] chrs = new Char[d.GetCharCount(c,0,index)];
                            d.GetChars(c,0,c.Length,chrs,0);
                            value = "";
                            for(int i=0; i<chrs.Length; i++)
                                if (chrs[i].ToString() != "\0")
                                    value += chrs[i].ToString();
							

                            switch(s.ToUpper(CultureInfo.InvariantCulture))
                            {         
                                case "TP1":
                                case "TPE1":
                                    	info.Artist = value;
                                    	break; 
                                case "TAL":
                                case "TALB":
                                    	info.Album = value;
                                    	break;     
                                case "TT2":
                                case "TIT2":
                                    	info.Title= value;
                                    	break; 
                                case "TCO":
                                case "TCON":
                                    info.Genre = value;
                                    break; 
                                case "TRK":
                                case "TRCK":
                                    	info.TrackNumber = value;
                                    	break;
                                case "TYE":
                                case "TYER":
                                    	info.Year = value;
                                    	break;
                                case "COM":
                                case "COMM":
                                    	info.Comment = value;
                                    	break;    
                            }
                            a += index;
                        }            
                    }       
                
					if (info.Artist.Length !=0 && info.Title.Length !=0) 
					{
						info.OK=true;
						info.Version ="2.x";
					}
					fileStream.Close();
                    
            }
            catch 
            {
                // Any exception lands here, and fields already read stay in info.
                MessageBox.Show("Unable to create filestream for ID3v2 reading on: " + fileName);
            }
			return info;
		}
		// ================================================================================
		// Write Tag using ID3V1 for mp3 and wma
		// ================================================================================
		public string WriteID3V1Tag(String filename, String title, String artist, String album, String year, String comment, String genre,int trackNumber ) 
		{
			// Offsets count from the start of the 128-byte block and match the reader's layout.
			// Returns "OK" or an error message.
			int len_ARTIST	= 30; int loc_ARTIST	= 33;
			int len_TITRE	= 30; int loc_TITRE		= 3;
			int len_Album	= 30; int loc_Album		= 63;
			int len_ANNEE	= 4;  int loc_ANNEE		= 93;
			int len_COMMENT	= 28; int loc_COMMENT	= 97;
			int loc_trackNumber = 126;
			int loc_GENRE	= 127;
			if(!System.IO.File.Exists(filename))
			{
				return("Error - Could not find the file: " + filename);
			}
			// Get original file attributes
			System.IO.FileInfo fi = new System.IO.FileInfo(filename);
			System.IO.FileAttributes fileAttr = fi.Attributes;
			// Attributes are cleared so read-only files can be written, and restored after the
			// write, whether it succeeded or not.
			fi.Attributes=System.IO.FileAttributes.Normal;

			// Genre names are matched exactly against the Genres table; an unmatched name is
			// written as index 0.
			int indexGenre=0;
			Genres genres = new Genres();
			String[] genreTable=genres.GenreArray;
            for(int i=0; i < genreTable.Length; i++) {
                if (genre == genreTable[i]) {
                    indexGenre=i;
                    break;
                }
            }
				
			// Appends a blank block when none is present, so the offsets below fall inside a tag.
			if(!HasID3V1Tag(filename))
			{
				CreateEmptyTag(filename);
			}
            try
            {
                // Each field is located from the end of the file, so the v1 block must be the last
                // 128 bytes.
                FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.ReadWrite);
                try
                {
                    // Write Fields
                    WriteField(fileStream, artist, loc_ARTIST, len_ARTIST);
                    WriteField(fileStream, title, loc_TITRE, len_TITRE);
                    WriteField(fileStream, album, loc_Album, len_Album);
                    WriteField(fileStream, year, loc_ANNEE, len_ANNEE);
                    WriteField(fileStream, comment, loc_COMMENT, len_COMMENT);

                    //Don't use Write Field for numbers since for some reason it writes 2 digits as 3 digits when I do
                    WriteByteField(fileStream,Convert.ToByte(indexGenre),loc_GENRE);

                    // Write track number
                    WriteByteField(fileStream,Convert.ToByte(trackNumber),loc_trackNumber);
                }
                catch
                {
                    // Attributes cleared above are restored on both error returns as well as on
                    // success.
                    fileStream.Close();
                    fi.Attributes=fileAttr;
                    return("Errors occurred while writing the ID3 tag in: " + filename );
                }
                fileStream.Close();
            } 
            catch 
            {
                fi.Attributes=fileAttr;
                return("Unable to access the file: " + filename + "\nPlease ensure it is not read-only\nand no other programs are currently accessing the file.");
            }
			// Reset original file attributes
			fi.Attributes=fileAttr;
			return "OK";
		}

		private void CreateEmptyTag(string filename)
		{
			try 
			{
				// Append writes at the end, so the new 128 bytes become the file's last block.
				FileStream fileStream = new FileStream(filename, FileMode.Append);				
				fileStream.Write(StringToBytes("TAG",3),0,3);
				// 124 zero bytes cover title through track, then 255 fills the genre byte: 3 + 124
				// + 1 = 128.
				byte[] Tag = new byte[124];
				fileStream.Write(Tag,0,Tag.Length);
				byte[] Genre = new byte[]{255};
				fileStream.Write(Genre,0,1);
				fileStream.Close();
			} 
			catch(Exception e) {MessageBox.Show(e.Message);}
		}

		/// <summary>
		/// Null and empty values zero the whole field; longer values are cut to the field length,
		/// and shorter ones are zero-padded by StringToBytes.
		/// </summary>
		private void WriteField(FileStream fileStream, string fieldValue, int location, int length)
		{
			// The ID3V1 tag is composed of 128 bytes at the end of the file
			// Get start of ID3V1 Tag
			int startOffset = (int)fileStream.Length-128;
			// Seek to start of ID3V1 tag location to update
			fileStream.Seek(startOffset+location,0);			

			// Detect call to clear data
			if(fieldValue == null)
			{
				// Clear field if value is null
				byte[] b = new byte[length];
				fileStream.Write(b, 0, length);
				return;
			}
			if(fieldValue.Length<1)
			{
				// Clear field if value is blank
				byte[] b = new byte[length];
				fileStream.Write(b, 0, length);
				return;
			}

			// Check string length and truncate if necessary
			if(fieldValue.Length >= length) 
			{
				fieldValue= fieldValue.Substring(0, length);
			} 

			// Convert the string to a byte array
			byte[] fieldData = StringToBytes(fieldValue, length);
			// Write the byte array to file in correct spot
			try
			{
				// Write errors are shown in a message box and go no further, while a conversion
				// error from StringToBytes, raised before this try, reaches the caller.
				fileStream.Write(fieldData, 0, length);
			} 
			catch(Exception myException) { MessageBox.Show(myException.Message, "Error Writing ID3 Tag");}
		}

		private void WriteByteField(FileStream fileStream, byte fieldValue, int location)
		{
			// The ID3V1 tag is composed of 128 bytes at the end of the file
			// Get start of ID3V1 Tag
			int startOffset = (int)fileStream.Length-128;
			// Seek to start of ID3V1 tag location to update
			fileStream.Seek(startOffset+location,0);			
			byte[] fieldData = new byte[]{fieldValue};
			fileStream.Write(fieldData, 0, 1);
		}

		/// <summary>
		/// Returns a zero-filled array of len bytes with one byte per character. str must not be
		/// longer than len, and a character above 255 makes Convert.ToByte throw. ("99", 4) gives
		/// two character bytes and then two zeros.
		/// </summary>
		private   byte[] StringToBytes(string str, int len)
		{
			byte[] strBytes = new byte[len];
			for(int i=0;i<str.Length;i++)
				strBytes[i]=Convert.ToByte(str[i]);
			return strBytes;
		}

		/// <summary>
		/// True only when the file exists, is longer than 128 bytes and its last block starts with
		/// "tag" in any letter case; any exception gives false.
		/// </summary>
		private bool HasID3V1Tag(string fileName)
		{
			bool HasID3V1 = false;
			if(!System.IO.File.Exists(fileName))
			{
				return false;	
			}
			try 
			{
				FileStream fileStream = new FileStream(fileName,FileMode.Open);
				if (fileStream.Length > 128) 
				{
					fileStream.Seek(-128, SeekOrigin.End);        
					System.IO.BinaryReader R = new System.IO.BinaryReader(fileStream, System.Text.Encoding.ASCII );
					String entete= readChars(R,3);
                    if(entete.ToLower(CultureInfo.InvariantCulture)== "tag")
                    {
                        HasID3V1=true;
                    }
				}
				fileStream.Close();
				
			}
			catch{}
			return HasID3V1;
		}
	}
}
