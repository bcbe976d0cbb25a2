/*
 * Holds the settings file location and two parallel 34-entry tables, each pairing a short code
 * with the text shown in its place. Load fills the codes from literals, and fills the texts either
 * from the settings file (one line per entry, in index order) or from built-in defaults. Save
 * writes the texts back in the same order, so a saved file reloads into the same slots. Unicode's
 * decoder looks up a code to get its text, and WriteString looks up a text to get its code, so
 * both need Load to have run first.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Blu
{
  public sealed class Globals
  {
    /// <summary>
    /// Root of the drive the executable runs from; for example, "C:\" for a program started
    /// anywhere on drive C.
    /// </summary>
    public static string drive = Path.GetPathRoot(Application.StartupPath);
    /// <summary>
    /// Settings folder under Program Files on that drive; Save creates it when it is absent.
    /// </summary>
    public static string folder = drive + "Program Files\\Torvalio\\Blu\\";
    public static string sav = folder + "Settings.cfg";

    /// <summary>
    /// Entry i here pairs with entry i of uniTranslations, so both arrays must keep the same length
    /// and order.
    /// </summary>
    public static Int16[] uniDwords = new Int16[34];
    public static string[] uniTranslations = new string[34];
    public static void Load()
    {
      uniDwords[0] = -30575;
      uniDwords[1] = -30319;
      uniDwords[2] = -30063;
      uniDwords[3] = -24700;
      uniDwords[4] = -24956;
      uniDwords[5] = -21884;
      uniDwords[6] = -25212;
      uniDwords[7] = -27260;
      uniDwords[8] = -23164;
      uniDwords[9] = -23420;
      uniDwords[10] = -27516;
      uniDwords[11] = -26748;
      uniDwords[12] = -28028;
      uniDwords[13] = -25724;
      uniDwords[14] = -25980;
      uniDwords[15] = -24444;
      uniDwords[16] = -24188;
      uniDwords[17] = -23932;
      uniDwords[18] = -23676;
      uniDwords[19] = -22908;
      uniDwords[20] = -22396;
      uniDwords[21] = -27772;
      uniDwords[22] = -25468;
      uniDwords[23] = -27004;
      uniDwords[24] = -23920;
      uniDwords[25] = -29551;
      uniDwords[26] = -28527;
      uniDwords[27] = -26735;
      uniDwords[28] = -26991;
      uniDwords[29] = -24943;
      uniDwords[30] = -28271;
      uniDwords[31] = -29295;
      uniDwords[32] = -32380;
      uniDwords[33] = -31100;

      if (File.Exists(sav))
      {
        StreamReader sr = File.OpenText(sav);
        // ReadLine returns null past the end of the file, so a file with fewer than 34 lines
        // leaves the trailing entries null.
        for (int i = 0; i < uniTranslations.Length; i++)
        {
          uniTranslations[i] = sr.ReadLine();
        }
        sr.Close();
      }
      else
      {
        uniTranslations[0] = "(X)";
        uniTranslations[1] = "(Y)";
        uniTranslations[2] = "(B)";
        uniTranslations[3] = "[ES]";
        uniTranslations[4] = "[PR]";
        uniTranslations[5] = "[BPR]";
        uniTranslations[6] = "[PP]";
        uniTranslations[7] = "[CC]";
        uniTranslations[8] = "[D]";
        uniTranslations[9] = "[BeamR]";
        uniTranslations[10] = "[BS]";
        uniTranslations[11] = "[FRC]";
        uniTranslations[12] = "[BR]";
        uniTranslations[13] = "[N]";
        uniTranslations[14] = "[M]";
        uniTranslations[15] = "[RL]";
        uniTranslations[16] = "[S]";
        uniTranslations[17] = "[SMG]";
        uniTranslations[18] = "[SR]";
        uniTranslations[19] = "[SB]";
        uniTranslations[20] = "[SGL]";
        uniTranslations[21] = "[BOMB]";
        uniTranslations[22] = "[ODD]";
        uniTranslations[23] = "[FLAG]";
        uniTranslations[24] = "[Num]";
        uniTranslations[25] = "(LT)";
        uniTranslations[26] = "(LAS)";
        uniTranslations[27] = "(RAS Up Down)";
        uniTranslations[28] = "(LAS2)";
        uniTranslations[29] = "(LT2)";
        uniTranslations[30] = "(RAS Left Right)";
        uniTranslations[31] = "(RT)";
        uniTranslations[32] = "[BansheeBoost]";
        uniTranslations[33] = "(LT3)";
      }
    }

    public static void Save()
    {
      if(!Directory.Exists(folder))
        Directory.CreateDirectory(folder);
      // CreateText replaces any existing file, so every slot is rewritten on each save.
      StreamWriter sw = File.CreateText(sav);
      for (int i = 0; i < uniTranslations.Length; i++)
      {
        sw.WriteLine(uniTranslations[i]);
      }
      sw.Close();
    }
  }
}
