using System;
using System.IO;

namespace Blu
{
  public sealed class Map
  {
    public static string path;
    public static Header header;
    public static Index index;
    public static Tags tags;
    public static Unicode unicode;

    /// <summary>
    /// Reads the header, index, tags and strings in that order, each reader using the earlier
    /// ones, then closes the file so that it can be opened again by path to write.
    /// </summary>
    public static void Load(string mapPath)
    {
      path = mapPath;
      BinaryReader br = new BinaryReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
      try
      {
        header = new Header(br);
        index = new Index(br);
        tags = new Tags(br);
        unicode = new Unicode(br);
      }
      finally
      {
        br.Close();
      }
    }

    /// <summary>
    /// Four-character tags are stored reversed, so "daeh" reads "head".
    /// </summary>
    public static string Reverse(string text)
    {
      char[] chars = text.ToCharArray();
      Array.Reverse(chars);
      return new string(chars);
    }

    /// <summary>
    /// An offset with either of its top two bits set points into a shared map file.
    /// </summary>
    public static bool IsInternal(int offset)
    {
      return (offset & 0xC0000000) == 0;
    }
  }
}
