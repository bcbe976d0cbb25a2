/*
 * Main window for browsing and editing a map's strings. Opening a file loads it into Map's static
 * fields. The language combo's index picks the entry of Map.unicode.langs that ShowStrings lists,
 * so the Language enum names must be in the same order as langs. Selecting a string copies it into
 * the text box, and Save writes it back through WriteString. Opening a map, changing tokens and
 * changing language all end in ShowStrings, which leaves the list empty while no map is loaded.
 */
using System;
using System.Windows.Forms;

namespace Blu
{
  public partial class Form1 : Form
  {
    public Form1()
    {
      InitializeComponent();
      Globals.Load();
      languageComboBox.Items.AddRange(Enum.GetNames(typeof(Language)));
      // Setting the index raises SelectedIndexChanged, so ShowStrings runs once here before any
      // map exists and only clears the list.
      languageComboBox.SelectedIndex = 0;
    }

    private void openToolStripMenuItem_Click(object sender, EventArgs e)
    {
      OpenFileDialog ofd = new OpenFileDialog();
      ofd.Filter = "Map files (*.map)|*.map|All files (*.*)|*.*";
      if (ofd.ShowDialog() != DialogResult.OK)
        return;
      try
      {
        Map.Load(ofd.FileName);
      }
      catch (Exception ex)
      {
        // Map.path now names a file that is no map; without strings, nothing can be saved into it.
        Map.unicode = null;
        MessageBox.Show(ex.Message);
      }
      ShowStrings();
    }

    private void translationsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      using (Translations translations = new Translations())
      {
        if (translations.ShowDialog(this) == DialogResult.OK)
          ShowStrings();
      }
    }

    /// <summary>
    /// Lists the decoded strings of the chosen language, in index order.
    /// </summary>
    private void ShowStrings()
    {
      stringsListBox.Items.Clear();
      stringTextBox.Text = "";
      if (Map.unicode == null)
        return;
      foreach (UniString uniString in Map.unicode.langs[languageComboBox.SelectedIndex].UniStrings)
        stringsListBox.Items.Add(uniString.uString);
    }

    private void languageComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      ShowStrings();
    }

    private void stringsListBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The index is -1 when ShowStrings has just cleared the list.
      if (stringsListBox.SelectedIndex != -1)
        stringTextBox.Text = (string)stringsListBox.SelectedItem;
    }

    private void saveButton_Click(object sender, EventArgs e)
    {
      int strIndx = stringsListBox.SelectedIndex;
      if (strIndx == -1)
        return;
      Map.unicode.WriteString(languageComboBox.SelectedIndex, strIndx, stringTextBox.Text);
      // Shows the text as stored after the write, which can differ from what was typed.
      stringsListBox.Items[strIndx] = Map.unicode.langs[languageComboBox.SelectedIndex].UniStrings[strIndx].uString;
    }
  }
}
