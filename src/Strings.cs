namespace Blu
{
  /// <summary>
  /// Represents strings from a halo reach maps.
  /// </summary>
  public class Strings
  {
    /// <summary>
    /// The strings themselves.
    /// </summary>
    public string[] stringsList;

    /// <summary>
    /// The offsets of the strings in the string table.
    /// </summary>
    public long[] offsetsList;
  }
}
