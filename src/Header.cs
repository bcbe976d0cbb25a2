/*
 * Parses the fixed-layout map header from the start of the stream into public fields: 32-bit
 * integers at fixed byte positions, and text fields read as characters up to a NUL. WriteString
 * later rewrites some of these same positions (the index offset at 16, the file size at 8 and the
 * value at 344) and keeps the in-memory fields in step with them.
 */
using System;
using System.IO;

namespace Blu
{
  public enum Language { English, Japanese, German, French, Spanish, Italian, Korean, Chinese }

  public class Header
  {
    public string head;
    public string origin;
    public string internalName;
    public string buildDate;
    public string scenarioName;
    public string foot;

    public int version;
    public int filesize;
    public int indexOffset;
    public int indexSize;
    public int metaStart;
    public int metaSize;
    public int nonRawSize;
    public int mapTypeInt;
    public int strangeFileStringsSize;
    public int strangeFileStringsOffset;
    public int stringsOffset128;
    public int stringCount;
    public int stringsSize;
    public int stringsIndex;
    public int stringsOffset;
    public int fileTableCount;
    public int fileTableOffset;
    public int fileTableSize;
    public int fileTableIndexOffset;
    public int checksum;
    public Header(BinaryReader br)
    {
      head = Map.Reverse(new string(br.ReadChars(4)));
      version = br.ReadInt32();
      filesize = br.ReadInt32();
      // Skips bytes 12 to 15; the index offset and index size follow at 16 and 20.
      br.BaseStream.Position = 16;
      indexOffset = br.ReadInt32();
      indexSize = br.ReadInt32();
      // Derived rather than read: for example, an index at 0x2000 with size 0x1000 gives metaStart
      // 0x3000.
      metaStart = indexOffset + indexSize;
      metaSize = br.ReadInt32();
      nonRawSize = br.ReadInt32();
      origin = "";
      char bChr;
      // Reading continues right after nonRawSize, at byte 32, until a NUL character. Each text
      // field is built one character at a time, and the code does not bound its length.
      while ((bChr = br.ReadChar()) != 0x00)
      {
        origin += bChr;
      }
      br.BaseStream.Position = 288;
      buildDate = "";
      while ((bChr = br.ReadChar()) != 0x00)
      {
        buildDate += bChr;
      }
      br.BaseStream.Position = 320;
      mapTypeInt = br.ReadInt32();
      br.BaseStream.Position = 340;
      strangeFileStringsSize = br.ReadInt32();
      strangeFileStringsOffset = br.ReadInt32();
      br.BaseStream.Position = 352;
      stringsOffset128 = br.ReadInt32();
      stringCount = br.ReadInt32();
      stringsSize = br.ReadInt32();
      stringsIndex = br.ReadInt32();
      stringsOffset = br.ReadInt32();
      br.BaseStream.Position = 408;
      internalName = "";
      while ((bChr = br.ReadChar()) != 0x00)
      {
        internalName += bChr;
      }
      br.BaseStream.Position = 444;
      scenarioName = "";
      while ((bChr = br.ReadChar()) != 0x00)
      {
        scenarioName += bChr;
      }
      br.BaseStream.Position = 704;
      fileTableCount = br.ReadInt32();
      fileTableOffset = br.ReadInt32();
      fileTableSize = br.ReadInt32();
      fileTableIndexOffset = br.ReadInt32();
      checksum = br.ReadInt32();
      // The last four characters of the header block, passed through Map.Reverse like the first
      // four.
      br.BaseStream.Position = 2044;
      foot = Map.Reverse(new string(br.ReadChars(4)));
    }
  }
}
