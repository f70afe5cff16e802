using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Vidsnap_Scraper.Resources
{
    partial class Existing_Games
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Existing_Games));
            this.label1 = new Label();
            this.listBox1 = new ListBox();
            this.Continue = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(213, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "Videos for the following titles already exist\r\nand will be skipped:";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.HorizontalScrollbar = true;
            this.listBox1.Location = new Point(9, 45);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(209, 290);
            this.listBox1.TabIndex = 1;
            // 
            // Continue
            // 
            this.Continue.Location = new Point(75, 345);
            this.Continue.Name = "Continue";
            this.Continue.Size = new Size(75, 23);
            this.Continue.TabIndex = 2;
            this.Continue.Text = "Close";
            this.Continue.UseVisualStyleBackColor = true;
            this.Continue.Click += new EventHandler(this.Continue_Click);
            // 
            // Existing_Games
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(225, 376);
            this.Controls.Add(this.Continue);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Existing_Games";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Existing Videos Found";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label1;
        private ListBox listBox1;
        private Button Continue;
    }
}
