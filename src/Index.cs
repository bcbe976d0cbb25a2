using System;
using System.IO;

namespace Blu
{
  /// <summary>
  /// Represents the header of the index, which turns addresses into file offsets.
  /// </summary>
  public class Index
  {
    public int primaryMagic;
    public int offsetOfObjectIndex;
    public int objectCount;
    public int secondaryMagic;
    public Index(BinaryReader br)
    {
      br.BaseStream.Position = Map.header.indexOffset;
      // The tag type table directly follows the 32-byte index header.
      primaryMagic = br.ReadInt32() - (Map.header.indexOffset + 32);
      br.BaseStream.Position = Map.header.indexOffset + 8;
      offsetOfObjectIndex = br.ReadInt32() - primaryMagic;
      br.BaseStream.Position = Map.header.indexOffset + 24;
      objectCount = br.ReadInt32();
      // The first tag's meta sits at metaStart.
      br.BaseStream.Position = offsetOfObjectIndex + 8;
      secondaryMagic = br.ReadInt32() - Map.header.metaStart;
    }
  }
}
