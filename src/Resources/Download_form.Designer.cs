using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vidsnap_Scraper.Resources;

namespace Vidsnap_Scraper.Resources
{
    partial class Download_form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Download_form));
            this.Cancel = new Button();
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            // 
            // Cancel
            // 
            this.Cancel.Location = new Point(85, 30);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new Size(75, 25);
            this.Cancel.TabIndex = 1;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new EventHandler(this.Cancel_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = SystemColors.Control;
            this.progressBar1.Location = new Point(10, 10);
            this.progressBar1.MarqueeAnimationSpeed = 30;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(225, 15);
            this.progressBar1.Style = ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 2;
            // 
            // Download_form
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(244, 62);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.Cancel);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Download_form";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Downloading...";
            this.ResumeLayout(false);

        }

        #endregion
        private Button Cancel;
        private ProgressBar progressBar1;
    }
}
