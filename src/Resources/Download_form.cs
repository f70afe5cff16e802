/*
 * Progress window whose Cancel button ends every running youtube-dl process in two passes five
 * seconds apart, then closes itself.
 */
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

namespace Vidsnap_Scraper.Resources
{
    public partial class Download_form : Form
    {
        public Download_form()
        {
            InitializeComponent();
        }

        private void Cancel_Click(object sender, System.EventArgs e)
        {
            Process[] processes = Process.GetProcessesByName("Youtube-dl");
            foreach (Process process in processes)
            {
                process.Kill();
            }

            // Killing a download lets its task launch the fallback search process, so the second
            // pass catches processes started during this pause.
            Thread.Sleep(5000);
            processes = Process.GetProcessesByName("Youtube-dl");
            foreach (Process process in processes)
            {
                process.Kill();
            }

            Close();
        }
    }
}
