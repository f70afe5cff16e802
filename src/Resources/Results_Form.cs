using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Vidsnap_Scraper.Resources
{
    public partial class Results_Form : Form
    {
        public Results_Form()
        {
            InitializeComponent();
        }

        private void Continue_Click(object sender, EventArgs e)
        {
            Close();
        }
        public void Add_Items(List<string> games)
        {
            // Binding shows the titles in the order given.
            listBox1.DataSource = games;
        }

        public void Results_Label_Text (string result_text)
        {
            Results_Label.Text = result_text;
        }

        private void listbox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C)
            {
                // Ctrl+C copies all selected titles, one per line. The list allows extended
                // multi-selection.
                // With nothing selected there is nothing to copy: SetText refuses an empty string.
                if (listBox1.SelectedItems.Count > 0)
                {
                    Clipboard.SetText(String.Join(Environment.NewLine,  listBox1.SelectedItems.OfType<string>()));
                }
            }
        }
    }
}
