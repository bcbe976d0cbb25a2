using System;
using System.Windows.Forms;

namespace Blu
{
  /// <summary>
  /// Edits the token that stands for each button code.
  /// </summary>
  public partial class Translations : Form
  {
    public Translations()
    {
      InitializeComponent();
      for (int i = 0; i < Globals.uniDwords.Length; i++)
        translationsGridView.Rows.Add(Globals.uniDwords[i], Globals.uniTranslations[i]);
    }

    private void okButton_Click(object sender, EventArgs e)
    {
      translationsGridView.EndEdit();
      string[] tokens = new string[Globals.uniTranslations.Length];
      for (int i = 0; i < tokens.Length; i++)
      {
        tokens[i] = Convert.ToString(translationsGridView.Rows[i].Cells[1].Value);
        // WriteString would match an empty token at every position and never end.
        if (tokens[i].Length == 0)
        {
          MessageBox.Show("The token of code " + Globals.uniDwords[i] + " is empty.");
          return;
        }
      }
      tokens.CopyTo(Globals.uniTranslations, 0);
      Globals.Save();
      if (Map.unicode != null)
        Map.unicode.ReReadStrings();
      DialogResult = DialogResult.OK;
    }
  }
}
