/*
 * xUnit tests that build a fresh map with TestMap in a new temporary folder for each test and
 * check Map.Load and the Unicode writers against it. Map keeps its state in static fields, so each
 * test calls Map.Load itself before using Map.unicode. Writes change the test file on disk, and
 * later checks reload it to see what was stored. Dispose deletes the folder.
 */
using System;
using System.IO;
using Xunit;

namespace Blu.Tests
{
  public class MapTests : IDisposable
  {
    readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    readonly string path;

    public MapTests()
    {
      Directory.CreateDirectory(folder);
      // Redirected before Globals.Load, so settings are looked up in the temporary folder.
      Globals.folder = folder;
      Globals.sav = Path.Combine(folder, "Settings.cfg");
      Globals.Load();
      path = TestMap.Make(folder);
    }

    public void Dispose()
    {
      Directory.Delete(folder, true);
    }

    [Fact]
    public void LoadReadsHeaderTagsAndStrings()
    {
      Map.Load(path);

      Assert.Equal("head", Map.header.head);
      Assert.Equal("test_map", Map.header.internalName);
      Assert.Equal("levels\\test\\test_map", Map.header.scenarioName);
      Assert.Equal(new[] { "matg", "bitm" }, Array.ConvertAll(Map.tags.tagsList, t => t.Type));
      Assert.Equal(new[] { "globals\\globals", "ui\\buttons" }, Array.ConvertAll(Map.tags.tagsList, t => t.Path));
      // The apostrophe bytes, the first button code and CR LF decode to an apostrophe, code 0's
      // token and a spaced literal \r\n.
      Assert.Equal(new[] { "Don't press (X) \\r\\n now", "Hello" }, Decoded(0));
      Assert.Equal(new[] { "German 1", "German 2" }, Decoded(2));
    }

    [Fact]
    public void WriteStringOfTheSameLengthWritesInPlace()
    {
      Map.Load(path);
      long length = new FileInfo(path).Length;

      // "Japanese X" has as many bytes as "Japanese 1", so the table keeps its size.
      Map.unicode.WriteString(1, 0, "Japanese X");

      Assert.Equal(length, new FileInfo(path).Length);
      Map.Load(path);
      Assert.Equal(new[] { "Japanese X", "Japanese 2" }, Decoded(1));
    }

    [Theory]
    [InlineData(0)]
    [InlineData(7)]
    public void WriteStringThatOutgrowsThePaddingShiftsTheRestOfTheFile(int langIndx)
    {
      Map.Load(path);
      string[][] before = new string[8][];
      for (int x = 0; x < 8; x++)
        before[x] = Decoded(x);
      int indexOffset = Map.header.indexOffset;
      int strangeOffset = Map.header.strangeFileStringsOffset;
      // The English table holds 23 + 6 = 29 bytes, padded to 512. With 601 + 6 = 607 bytes it pads
      // to 1024, so everything after it moves by 512.
      string longText = new string('a', 600);

      Map.unicode.WriteString(langIndx, 0, longText);

      Map.Load(path);
      before[langIndx][0] = longText;
      for (int x = 0; x < 8; x++)
        Assert.Equal(before[x], Decoded(x));
      Assert.Equal(indexOffset + 512, Map.header.indexOffset);
      Assert.Equal(strangeOffset + 512, Map.header.strangeFileStringsOffset);
      Assert.Equal(new FileInfo(path).Length, Map.header.filesize);
      using (BinaryReader br = new BinaryReader(File.OpenRead(path)))
      {
        // The bitm meta holds a block pointer at 72. At 28 in that block sit an internal offset,
        // which moves, and an offset with bit 30 set, which stays.
        br.BaseStream.Position = Map.tags.tagsList[1].MetaOffset + 72;
        br.BaseStream.Position = br.ReadInt32() - Map.index.secondaryMagic + 28;
        Assert.Equal(TestMap.InternalOffset + 512, br.ReadInt32());
        Assert.Equal(TestMap.ExternalOffset, br.ReadInt32());
      }
    }

    [Fact]
    public void ChangedTokenIsSavedAndAStringReReadWithItIsWrittenBackByteForByte()
    {
      Map.Load(path);
      byte[] bytes = File.ReadAllBytes(path);
      Globals.uniTranslations[0] = "<A>";
      Globals.Save();
      // Cleared so the check below passes only if Globals.Load reads the token back from the saved
      // file.
      Globals.uniTranslations[0] = null;

      Globals.Load();
      Map.unicode.ReReadStrings();
      // Writing the re-read text back must turn "<A>" into code 0's original bytes, leaving the
      // file unchanged.
      Map.unicode.WriteString(0, 0, Map.unicode.langs[0].UniStrings[0].uString);

      Assert.Equal("<A>", Globals.uniTranslations[0]);
      Assert.Equal("Don't press <A> \\r\\n now", Map.unicode.langs[0].UniStrings[0].uString);
      Assert.Equal(bytes, File.ReadAllBytes(path));
    }

    [Fact]
    public void CountsThatCannotFitAreRejected()
    {
      Map.Load(path);
      // Each language record is 28 bytes, with its string count first, so this is the fourth
      // language's count.
      int stringCountAt = Map.tags.tagsList[0].MetaOffset + 400 + 28 * 3;
      int tagCountAt = Map.header.indexOffset + 24;

      Patch(stringCountAt, 1000000);
      Assert.Throws<InvalidDataException>(() => Map.Load(path));
      Patch(tagCountAt, 1000000);
      Assert.Throws<InvalidDataException>(() => Map.Load(path));
    }

    static string[] Decoded(int langIndx)
    {
      return Array.ConvertAll(Map.unicode.langs[langIndx].UniStrings, s => s.uString);
    }

    void Patch(int position, int value)
    {
      // File.OpenWrite does not truncate, so only the four bytes at position change.
      using (BinaryWriter bw = new BinaryWriter(File.OpenWrite(path)))
      {
        bw.BaseStream.Position = position;
        bw.Write(value);
      }
    }
  }
}
