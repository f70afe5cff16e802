/*
 * Shows a fixed-size dialog listing the titles given to Add_Items, which binds the list box
 * straight to the caller's list; the button only closes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Vidsnap_Scraper.Resources
{
    public partial class Existing_Games : Form
    {
        public Existing_Games()
        {
            InitializeComponent();
        }

        private void Continue_Click(object sender, EventArgs e)
        {
            Close();
        }

        public void Add_Items(List<string> games)
        {
            listBox1.DataSource = games;
        }
    }
}
