using System.IO;

namespace Blu.Tests
{
  /// <summary>
  /// Builds a small map file laid out as Header, Index, Tags and Unicode read it: the header, the
  /// tag paths, each language's string index and table, the strange block, the index, the meta.
  /// </summary>
  static class TestMap
  {
    public const int InternalOffset = 0x1000;
    public const int ExternalOffset = 0x40000200;
    const int primaryMagic = 0x10000000;
    const int secondaryMagic = 0x20000000;
    const int tag0MetaSize = 400 + 8 * 28;
    const int bitmMetaSize = 76 + 116;

    /// <summary>
    /// One byte a character. English holds a button code (EE 91 88 is the first code), an
    /// apostrophe (E2 80 99) and a line break.
    /// </summary>
    public static string[] Strings(int langIndx)
    {
      if (langIndx == 0)
        return new[] { "Don\u00e2\u0080\u0099t press \u00ee\u0091\u0088\r\nnow", "Hello" };
      return new[] { (Language)langIndx + " 1", (Language)langIndx + " 2" };
    }

    public static string Make(string folder)
    {
      string path = Path.Combine(folder, "test.map");
      using (BinaryWriter bw = new BinaryWriter(File.Create(path)))
      {
        bw.BaseStream.Position = 2048;
        WriteText(bw, "globals\\globals\0ui\\buttons\0");
        Pad(bw, (int)bw.BaseStream.Position);
        int[] records = new int[8 * 4];
        for (int x = 0; x < 8; x++)
        {
          string[] strings = Strings(x);
          int indexOffset = (int)bw.BaseStream.Position;
          int offset = 0;
          for (int i = 0; i < strings.Length; i++)
          {
            bw.Write((short)i);
            bw.Write((short)0);
            bw.Write(offset);
            offset += strings[i].Length + 1;
          }
          records[4 * x] = strings.Length;
          records[4 * x + 1] = offset;
          records[4 * x + 2] = indexOffset;
          records[4 * x + 3] = (int)bw.BaseStream.Position;
          foreach (string s in strings)
            WriteText(bw, s + "\0");
          Pad(bw, offset);
        }
        int strangeOffset = (int)bw.BaseStream.Position;
        WriteText(bw, "strange block\0");
        Pad(bw, (int)bw.BaseStream.Position);

        int indexStart = (int)bw.BaseStream.Position;
        // Index header: the 16-byte tag type table follows it, then the tag index.
        int[] indexHeader = { indexStart + 32 + primaryMagic, 0, indexStart + 48 + primaryMagic, 0, 0, 0, 2, 0 };
        foreach (int value in indexHeader)
          bw.Write(value);
        bw.Write(new byte[16]);
        int metaStart = indexStart + 48 + 32;
        WriteText(bw, "gtam");
        bw.Write(0);
        bw.Write(metaStart + secondaryMagic);
        bw.Write(tag0MetaSize);
        WriteText(bw, "mtib");
        bw.Write(1);
        bw.Write(metaStart + tag0MetaSize + secondaryMagic);
        bw.Write(bitmMetaSize);

        bw.BaseStream.Position = metaStart + 400;
        for (int x = 0; x < 8; x++)
        {
          for (int k = 0; k < 4; k++)
            bw.Write(records[4 * x + k]);
          bw.Write(new byte[12]);
        }
        int bitm = metaStart + tag0MetaSize;
        bw.BaseStream.Position = bitm + 68;
        bw.Write(1);
        bw.Write(bitm + 76 + secondaryMagic);
        bw.BaseStream.Position = bitm + 76 + 28;
        bw.Write(InternalOffset);
        bw.Write(ExternalOffset);
        bw.Write(-1);
        bw.BaseStream.SetLength(bitm + bitmMetaSize);

        bw.BaseStream.Position = 0;
        WriteText(bw, "daeh");
        int[] fields = { 12, (int)bw.BaseStream.Length, 0, indexStart, 48 + 32, tag0MetaSize + bitmMetaSize };
        foreach (int value in fields)
          bw.Write(value);
        WriteAt(bw, 32, "origin\0");
        WriteAt(bw, 288, "2026-08-01\0");
        bw.BaseStream.Position = 340;
        bw.Write(14);
        bw.Write(strangeOffset);
        WriteAt(bw, 408, "test_map\0");
        WriteAt(bw, 444, "levels\\test\\test_map\0");
        bw.BaseStream.Position = 704;
        bw.Write(2);
        bw.Write(2048);
        WriteAt(bw, 2044, "toof");
      }
      return path;
    }

    static void WriteAt(BinaryWriter bw, int position, string text)
    {
      bw.BaseStream.Position = position;
      WriteText(bw, text);
    }

    static void WriteText(BinaryWriter bw, string text)
    {
      foreach (char c in text)
        bw.Write((byte)c);
    }

    /// <summary>
    /// Zero bytes up to the next 512-byte step of size, as WriteString pads a table.
    /// </summary>
    static void Pad(BinaryWriter bw, int size)
    {
      bw.Write(new byte[(512 - size % 512) % 512]);
    }
  }
}
