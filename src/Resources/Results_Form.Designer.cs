using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vidsnap_Scraper.Resources;

namespace Vidsnap_Scraper.Resources
{
    partial class Results_Form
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Results_Form));
            this.label1 = new Label();
            this.listBox1 = new ListBox();
            this.Continue = new Button();
            this.Results_Label = new Label();
            this.label3 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(217, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Videos for the following titles were not found:";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.HorizontalScrollbar = true;
            this.listBox1.Location = new Point(9, 45);
            this.listBox1.Name = "listBox1";
            this.listBox1.SelectionMode = SelectionMode.MultiExtended;
            this.listBox1.Size = new Size(209, 290);
            this.listBox1.TabIndex = 1;
            this.listBox1.KeyDown += new KeyEventHandler(this.listbox1_KeyDown);
            // 
            // Continue
            // 
            this.Continue.Location = new Point(75, 373);
            this.Continue.Name = "Continue";
            this.Continue.Size = new Size(75, 23);
            this.Continue.TabIndex = 2;
            this.Continue.Text = "Close";
            this.Continue.UseVisualStyleBackColor = true;
            this.Continue.Click += new EventHandler(this.Continue_Click);
            // 
            // Results_Label
            // 
            this.Results_Label.AutoSize = true;
            this.Results_Label.Location = new Point(6, 9);
            this.Results_Label.Name = "Results_Label";
            this.Results_Label.Size = new Size(123, 13);
            this.Results_Label.TabIndex = 3;
            this.Results_Label.Text = "0/0 Videos downloaded.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(11, 341);
            this.label3.Name = "label3";
            this.label3.Size = new Size(199, 26);
            this.label3.TabIndex = 4;
            this.label3.Text = "Try increasing Duration Limit or changing\r\nSearch Terms.";
            // 
            // Results_Form
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size(225, 404);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Results_Label);
            this.Controls.Add(this.Continue);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Results_Form";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "RESULTS";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label1;
        private ListBox listBox1;
        private Button Continue;
        private Label Results_Label;
        private Label label3;
    }
}
