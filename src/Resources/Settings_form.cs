/*
 * Collects download settings into static fields that the caller reads after ShowDialog returns;
 * OkToRun turns true only when Start is clicked, so closing the dialog any other way leaves it
 * false.
 */
using System;
using System.Windows.Forms;

namespace Vidsnap_Scraper.Resources
{
    public partial class Settings_form : Form
    {
        public static int MaxDuration;
        public static bool OkToRun;
        public static bool GetMissing;
        public static String sTerms;

        public Settings_form()
        {
            InitializeComponent();
            // Each new dialog resets duration, run flag and search terms, so a cancelled dialog
            // never reports an earlier run's approval.
            MaxDuration = 600;
            OkToRun = false;
            sTerms = "Trailer";
            
            searchTip = new ToolTip();
            searchTip.IsBalloon = true;
            searchTip.SetToolTip(info2, "Search for videos when LaunchBox \"Video URL\" is not available");
        }

        private void StartClick(object sender, EventArgs e)
        {
            // The designer limits this to 0 through 864000 seconds.
            MaxDuration = int.Parse(maxDuration.Text);
            OkToRun = true;
            GetMissing = checkBox1.Checked;
            sTerms = SearchTerms.Text;
            Close();
        }

        private void maxDuration_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                MaxDuration = int.Parse(maxDuration.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("Input cannot be null");
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            SearchTerms.Enabled = checkBox1.Checked;
        }
    }
}
