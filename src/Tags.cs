/*
 * Builds the tag list from the object index, taking its position and count from Map.index, so
 * Map.header and Map.index must be loaded first. Paths are then read as consecutive NUL-terminated
 * strings, in tag order.
 */
using System;
using System.IO;

namespace Blu
{
  public struct Tag
  {
    public int Ident;
    public string Type;
    public string Path;
    public int MetaOffset;
    public int MetaSize;
  }
  /// <summary>
  /// Represents the tag index of a halo reach map.
  /// </summary>
  public class Tags
  {
    public Tag[] tagsList;
    public Tags(BinaryReader br)
    {
      br.BaseStream.Position = Map.index.offsetOfObjectIndex;
      if (Map.index.objectCount < 0 || Map.index.objectCount > (br.BaseStream.Length - br.BaseStream.Position) / 16)
        throw new InvalidDataException("The tag index does not fit inside the map file.");
      tagsList = new Tag[Map.index.objectCount];
      for (int i = 0; i < Map.index.objectCount; i++)
      {
        tagsList[i].Type = Map.Reverse(new string(br.ReadChars(4)));
        tagsList[i].Ident = br.ReadInt32();
        // Subtracting secondaryMagic turns the stored pointer into a file offset.
        tagsList[i].MetaOffset = br.ReadInt32() - Map.index.secondaryMagic;
        tagsList[i].MetaSize = br.ReadInt32();
      }
      br.BaseStream.Position = Map.header.fileTableOffset;
      char bChr;
      for (int i = 0; i < Map.index.objectCount; i++)
      {
        while ((bChr = br.ReadChar()) != 0x00)
        {
          // Path starts out null, and += treats null as empty, so a tag whose path is an immediate
          // NUL keeps a null Path.
          tagsList[i].Path += bChr;
        }
      }
    }
  }
}
