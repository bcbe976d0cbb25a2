/*
 * Decodes and edits the per-language string tables of the map. The constructor reads eight 28-byte
 * language entries starting 400 bytes into the first tag's meta, then each language's index
 * entries and string bytes, turning escape sequences into readable text through the Globals
 * tables. It therefore needs Map.tags and Globals.Load to be ready. ReReadStrings decodes again
 * from the stored offsets and lengths, while WriteString encodes edited text back, shifting and
 * resizing the file when the byte length changes.
 */
using System;
using System.IO;

namespace Blu
{
  public struct DwordTranslation
  {
    public DwordTranslation(short Dword, string Translation) { this.Dword = Dword; this.Translation = Translation; }
    public short Dword;
    public string Translation;
  }

  /// <summary>
  /// Represents a possible companion or identification struct for a series of strings,
  /// but is not used.
  /// </summary>
  public struct IDSize
  {
    /// <summary>
    /// The second 16-bit value is accepted but not stored; ID receives the first value, widened to
    /// 32 bits.
    /// </summary>
    public IDSize(int iID, short unk) { ID = iID; }
    public int ID;
  }

  /// <summary>
  /// Represents a unicode string.
  /// </summary>
  public struct UniString
  {
    public UniString(int iOffset) { Offset = iOffset; uString = ""; Length = 0; }

    /// <summary>
    /// A pointer (relative to the language table) to where the unicode string
    /// data begins.
    /// </summary>
    public int Offset;

    /// <summary>
    /// The unicode string itself.
    /// </summary>
    public string uString;

    /// <summary>
    /// The byte length of the unicode string.
    /// </summary>
    public int Length;
  }

  public struct Lang
  {
    public Language language;
    public int stringCount;
    public int tableSize;
    public int indexOffset;
    public int tableOffset;
    public long indexPointerOffset;
    public long tablePointerOffset;
    public IDSize[] IDSizes;
    public UniString[] UniStrings;
  }

  /// <summary>
  /// Represents unicode data from a halo reach map.
  /// </summary>
  public class Unicode
  {
    public Lang[] langs = new Lang[8];

    public Unicode(BinaryReader br)
    {
      //Starting offset of the unicode string data.
      int offset = Map.tags.tagsList[0].MetaOffset + 400;

      //Populate the main values like string counts and pointers.
      //Also populate the indexof Dwords and some other values.
      for (int x = 0; x < langs.Length; x++)
      {
        // Each language entry is 28 bytes; its first 16 bytes hold the string count, table size,
        // index offset and table offset.
        br.BaseStream.Position = offset + (28 * x);

        langs[x].language = (Language)x;
        langs[x].stringCount = br.ReadInt32();
        langs[x].tableSize = br.ReadInt32();
        // Records where this entry stores its index offset, which is the entry start plus 8.
        langs[x].indexPointerOffset = br.BaseStream.Position;
        langs[x].indexOffset = br.ReadInt32();
        langs[x].tableOffset = br.ReadInt32();
        // Each index entry is 8 bytes, so the count must fit in the bytes between indexOffset and
        // the end of the file.
        if (langs[x].stringCount < 0 || langs[x].indexOffset < 0 || langs[x].indexOffset > br.BaseStream.Length
          || langs[x].stringCount > (br.BaseStream.Length - langs[x].indexOffset) / 8)
          throw new InvalidDataException("The string index of language " + x + " does not fit inside the map file.");
		langs[x].IDSizes = new IDSize[langs[x].stringCount];
        langs[x].UniStrings = new UniString[langs[x].stringCount];

        br.BaseStream.Position = langs[x].indexOffset;
        for (int i = 0; i < langs[x].stringCount; i++)
        {
          // Index entry layout: two 16-bit values followed by the string's 32-bit offset from the
          // start of the table.
          langs[x].IDSizes[i] = new IDSize(br.ReadInt16(), br.ReadInt16());
          langs[x].UniStrings[i] = new UniString(br.ReadInt32());
        }

        br.BaseStream.Position = langs[x].tableOffset;
        for (int i = 0; i < langs[x].stringCount; i++)
        {
          // The byte length excludes the NUL terminator: it is the gap to the next offset minus
          // one, or, for the last string, the table size minus its offset minus one. For example,
          // offsets 0 and 12 give the first string 11 bytes.
          langs[x].UniStrings[i].Length = i + 1 == langs[x].stringCount ? langs[x].tableSize - langs[x].UniStrings[i].Offset - 1 : langs[x].UniStrings[i + 1].Offset - langs[x].UniStrings[i].Offset - 1;
          // j counts bytes consumed, so each multi-byte escape adds its extra bytes to j.
          for (int j = 0; j < langs[x].UniStrings[i].Length; j++)
          {
            byte bChr = br.ReadByte();
            switch (bChr)
            {
              case (byte)'â':
                short shrt1 = br.ReadInt16();
                // This value equals the bytes 0x80 0x99 read little-endian, which is the pair
                // WriteString emits after 'â' for an apostrophe; together the three bytes decode
                // to one apostrophe.
                if (shrt1 == -26240)
                {
                  langs[x].UniStrings[i].uString += new string((char)39, 1);
                  j += 2;
                  continue;
                }
                else
                {
                  // Otherwise 'â' is kept as an ordinary character, and the reader steps back so
                  // the two bytes are decoded normally.
                  langs[x].UniStrings[i].uString += new string((char)bChr, 1);
                  br.BaseStream.Position -= 2;
                  continue;
                }
              case (byte)'î':
                short shrt2 = br.ReadInt16();
                j += 2;
                // 'î' is followed by a 16-bit code. A code found in Globals.uniDwords is replaced
                // by the text at the same index, and an unknown code becomes "[?]".
                int indexOf = Array.IndexOf(Globals.uniDwords, shrt2);
                langs[x].UniStrings[i].uString += indexOf == -1 ? "[?]" : Globals.uniTranslations[indexOf];
                continue;
              case (byte)'\r':
                // The byte after a carriage return is skipped, and the pair is shown as a
                // six-character marker that WriteString turns back into a carriage return and line
                // feed.
                br.BaseStream.Position += 1;
                j += 1;
                langs[x].UniStrings[i].uString += " \\r\\n ";
                continue;
              default:
                langs[x].UniStrings[i].uString += new string((char)bChr, 1);
                break;
            }
          }
          // Skips the terminator, so the next string is read from the very next byte.
          br.BaseStream.Position += 1;
        }
      }
    }

    /// <summary>
    /// Decodes again using the stored lengths and offsets without re-reading the headers.
    /// </summary>
    public void ReReadStrings()
    {
      // Opens its own reader on Map.path and closes it at the end. The lengths come from the
      // constructor or WriteString, so it decodes the same byte ranges as before.
      BinaryReader br = new BinaryReader(new FileStream(Map.path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite));
      for (int x = 0; x < langs.Length; x++)
      {
        br.BaseStream.Position = langs[x].tableOffset;
        for (int i = 0; i < langs[x].stringCount; i++)
        {
          // Cleared first because the decoder only appends.
          langs[x].UniStrings[i].uString = "";

          for (int j = 0; j < langs[x].UniStrings[i].Length; j++)
          {
            byte bChr = br.ReadByte();
            switch (bChr)
            {
              case (byte)'â':
                if (br.ReadInt16() == -26240)
                {
                  langs[x].UniStrings[i].uString += new string((char)39, 1);
                  j += 2;
                  continue;
                }
                langs[x].UniStrings[i].uString += new string((char)bChr, 1);
                br.BaseStream.Position -= 2;
                continue;
              case (byte)'î':
                short shrt2 = br.ReadInt16();
                j += 2;
                int indexOf = Array.IndexOf(Globals.uniDwords, shrt2);
                langs[x].UniStrings[i].uString += indexOf == -1 ? "[?]" : Globals.uniTranslations[indexOf];
                continue;
              case (byte)'\r':
                br.BaseStream.Position += 1;
                j += 1;
                langs[x].UniStrings[i].uString += " \\r\\n ";
                continue;
              default:
                langs[x].UniStrings[i].uString += new string((char)bChr, 1);
                break;
            }
          }
          br.BaseStream.Position += 1;
        }
      }
      br.Close();
    }

    public void WriteString(int langIndx, int strIndx, string newText)
    {
      BinaryWriter bw = new BinaryWriter(new FileStream(Map.path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite));
      try
      {
        // File position of the string's first byte.
        int where = langs[langIndx].tableOffset + langs[langIndx].UniStrings[strIndx].Offset;
        bw.BaseStream.Position = where;
        MemoryStream ms = new MemoryStream();
        // Encodes in reverse of the decoder: an apostrophe becomes three bytes, the line-break
        // marker becomes carriage return plus line feed, any Globals translation becomes 'î' plus
        // its 16-bit code, and every other character becomes its low byte. For example, "(X) ok"
        // becomes 'î', the two bytes of uniDwords[0], ' ', 'o' and 'k'.
        for (int i = 0; i < newText.Length; i++)
        {
          if (newText[i] == 39)
          {
            ms.WriteByte((byte)'â');
            ms.WriteByte((byte)0x80);
            ms.WriteByte((byte)0x99);
            continue;
          }
          // The decoder shows a line break as this text.
          if (newText.Length - i >= 6 && newText.Substring(i, 6) == " \\r\\n ")
          {
            ms.WriteByte((byte)'\r');
            ms.WriteByte((byte)'\n');
            i += 5;
            continue;
          }
          bool found = false;
          // Translations are tried in index order, and the first whose whole text matches at
          // position i wins.
          for (int j = 0; j < Globals.uniTranslations.Length; j++)
          {
            if (Globals.uniTranslations[j].Length <= newText.Length - i && newText.Substring(i, Globals.uniTranslations[j].Length) == Globals.uniTranslations[j])
            {
              ms.WriteByte((byte)'î');
              // BitConverter uses the machine's byte order, which is little-endian on Windows and
              // matches the decoder's BinaryReader.ReadInt16.
              ms.Write(BitConverter.GetBytes(Globals.uniDwords[j]), 0, 2);
              found = true;
              i += Globals.uniTranslations[j].Length - 1;
              break;
            }
          }
          if (!found)
          {
            ms.WriteByte((byte)newText[i]);
          }
        }
        byte[] arr = ms.ToArray();
        // Same byte length: the string is overwritten in place, and the terminator and all offsets
        // stay valid.
        if (arr.Length == langs[langIndx].UniStrings[strIndx].Length)
        {
          bw.Write(arr);
        }
        else
        {
          // This reader shares the writer's stream, so moving either one moves both.
          BinaryReader br = new BinaryReader(bw.BaseStream);
          br.BaseStream.Position += langs[langIndx].UniStrings[strIndx].Length;
          // The rest of this language's table, from the old string's terminator to the end of the
          // table.
          byte[] endLangStrings = br.ReadBytes(langs[langIndx].tableOffset + langs[langIndx].tableSize - (int)br.BaseStream.Position);
          // The data after this table starts at the next language's index, or, for the last
          // language, at the header value read from 344.
          int startOfNext = langIndx == (langs.Length - 1) ? Map.header.strangeFileStringsOffset : langs[langIndx + 1].indexOffset;
          // size is the existing padding between the end of the table and that start.
          int size = startOfNext - (int)br.BaseStream.Position;
          br.BaseStream.Position = startOfNext;
          // Everything from that start to the end of the file, held in memory while it is
          // rewritten further along.
          byte[] nextData = br.ReadBytes((int)(br.BaseStream.Length - br.BaseStream.Position));
          bw.BaseStream.Position = where;
          bw.Write(arr);
          bw.Write(endLangStrings);
          long togo = bw.BaseStream.Position;
          int sizeChange = arr.Length - langs[langIndx].UniStrings[strIndx].Length;

          // Starts at index entry strIndx + 1. Each pass skips the entry's two 16-bit values and
          // writes its shifted offset, updating langs in the same expression.
          bw.BaseStream.Position = langs[langIndx].indexOffset + (strIndx * 8) + 8;
          for (int i = strIndx + 1; i < langs[langIndx].stringCount; i++)
          {
            bw.BaseStream.Position += 4;
            bw.Write(langs[langIndx].UniStrings[i].Offset += sizeChange);
          }
          langs[langIndx].tableSize += sizeChange;
          // Pads the table to a multiple of 512 bytes: a 1000-byte table gets 24 bytes of padding,
          // while a 1024-byte table gets 512, which is then reset to 0.
          int pad = 512 - langs[langIndx].tableSize % 512;

          bw.BaseStream.Position = togo;
          if (pad == 512)
          {
            pad = 0;
            bw.Write(nextData);
          }
          else
          {
            byte[] unks = new byte[pad];
            bw.Write(unks);
            bw.Write(nextData);
          }
          // This becomes the total shift of all data after the table: the string's growth plus the
          // change in padding. For example, a string 4 bytes longer whose padding drops from 24 to
          // 20 gives 0.
          sizeChange += pad - size;

          // Tag 0's MetaOffset is not yet shifted in memory, so the shift is added here; the table
          // size sits 4 bytes into the language entry.
          bw.BaseStream.Position = Map.tags.tagsList[0].MetaOffset + 400 + sizeChange + (28 * langIndx) + 4;
          bw.Write(langs[langIndx].tableSize);
          // Nothing after the table moved, so no other pointer needs changing.
          if (sizeChange == 0)
          {
            bw.Close();
            br.Close();
            langs[langIndx].UniStrings[strIndx].uString = newText;
            langs[langIndx].UniStrings[strIndx].Length = arr.Length;
            return;
          }

          bw.BaseStream.Position = 0x10;
          bw.Write(Map.header.indexOffset += sizeChange);
          Map.header.metaStart += sizeChange;
          // Positioned through the shared stream, so the writer's next write lands at 344.
          br.BaseStream.Position = 344;
          bw.Write(Map.header.strangeFileStringsOffset += sizeChange);
          // Meta offsets are stored pointers minus secondaryMagic, so lowering it by the shift
          // makes the same stored pointers resolve to the moved data.
          Map.index.primaryMagic -= sizeChange;
          Map.index.offsetOfObjectIndex += sizeChange;
          Map.index.secondaryMagic -= sizeChange;

          int mptBase = Map.tags.tagsList[0].MetaOffset + 400 + sizeChange;
          for (int i = langIndx + 1; i < langs.Length; i++)
          {
            // Later languages keep their index and table offsets 8 and 12 bytes into their
            // entries. Earlier languages lie before the change and stay put.
            bw.BaseStream.Position = mptBase + (28 * i) + 8;

            langs[i].indexPointerOffset = bw.BaseStream.Position;
            bw.Write(langs[i].indexOffset += sizeChange);
            bw.Write(langs[i].tableOffset += sizeChange);
          }

          System.Collections.Generic.List<int> bitmaps = new System.Collections.Generic.List<int>();
          for (int i = 0; i < Map.tags.tagsList.Length; i++)
          {
            if (Map.tags.tagsList[i].Type == "bitm")
              bitmaps.Add(i);
          }
          for (int i = 0; i < bitmaps.Count; i++)
          {
            // Each bitmap tag's meta holds an element count and a pointer at 68. Each element is
            // 116 bytes, with up to six 32-bit values from byte 28; a -1 ends the list early, and
            // values that Map.IsInternal accepts are shifted.
            br.BaseStream.Position = Map.tags.tagsList[bitmaps[i]].MetaOffset + 68 + sizeChange;
            int elements = br.ReadInt32();
            int where2 = br.ReadInt32() - Map.index.secondaryMagic;
            for (int j = 0; j < elements; j++)
            {
              for (int k = 0; k < 6; k++)
              {
                int where3 = where2 + (j * 116) + 28 + (k * 4);
                br.BaseStream.Position = where3;
                int here = br.ReadInt32();
                if (here == -1)
                  break;
                if (Map.IsInternal(here))
                {
                  bw.BaseStream.Position = where3;
                  bw.Write(here + sizeChange);
                }
              }
            }
          }
          // sbsp and ltmp tags keep their in-memory offsets, while all other tags move with the
          // data.
          for (int i = 0; i < Map.tags.tagsList.Length; i++)
          {
            if (Map.tags.tagsList[i].Type != "sbsp" && Map.tags.tagsList[i].Type != "ltmp")
              Map.tags.tagsList[i].MetaOffset += sizeChange;
          }
          // Cuts the file after the last tag's meta, padding to a multiple of 512 bytes with 1024
          // to 1535 bytes of 0xCD filler. For example, a meta ending at 5000 gets 120 + 1024
          // filler bytes, so the file ends at 6144.
          bw.BaseStream.Position = Map.tags.tagsList[Map.tags.tagsList.Length - 1].MetaOffset + Map.tags.tagsList[Map.tags.tagsList.Length - 1].MetaSize;
          pad = 512 - (int)bw.BaseStream.Position % 512;
          pad += pad == 512 ? 512 : 1024;

          int cutto = (int)bw.BaseStream.Position + pad;
          while (bw.BaseStream.Position < cutto)
            bw.Write((byte)0xCD);
          bw.BaseStream.SetLength(cutto);
          bw.BaseStream.Position = 8;
          // The new length goes into the header field that Header reads as filesize at byte 8.
          bw.Write(cutto);
          br.Close();
        }
        bw.Close();

        // The cache takes the new text and byte length; any offsets that changed were already
        // updated above.
        langs[langIndx].UniStrings[strIndx].uString = newText;
        langs[langIndx].UniStrings[strIndx].Length = arr.Length;
      }
      finally
      {
        bw.Close();
      }
    }
  }
}
