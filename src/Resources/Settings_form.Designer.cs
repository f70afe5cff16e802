using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vidsnap_Scraper.Resources;

namespace Vidsnap_Scraper.Resources
{
    public partial class Settings_form
    {
        private ToolTip searchTip;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Settings_form));
            this.label1 = new Label();
            this.label2 = new Label();
            this.maxDuration = new NumericUpDown();
            this.Start_btn = new Button();
            this.checkBox1 = new CheckBox();
            this.label3 = new Label();
            this.SearchTerms = new TextBox();
            this.info2 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.maxDuration)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(4, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(124, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Maximum Video Duration";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(191, 9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "(seconds)";
            // 
            // maxDuration
            // 
            this.maxDuration.Location = new Point(134, 6);
            this.maxDuration.Maximum = new decimal(new int[] {
            864000,
            0,
            0,
            0});
            this.maxDuration.Name = "maxDuration";
            this.maxDuration.Size = new Size(55, 20);
            this.maxDuration.TabIndex = 5;
            this.maxDuration.TextAlign = HorizontalAlignment.Right;
            this.maxDuration.Value = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.maxDuration.ValueChanged += new EventHandler(this.maxDuration_ValueChanged);
            // 
            // Start_btn
            // 
            this.Start_btn.Location = new Point(133, 58);
            this.Start_btn.Name = "Start_btn";
            this.Start_btn.Size = new Size(111, 26);
            this.Start_btn.TabIndex = 8;
            this.Start_btn.Text = "Start";
            this.Start_btn.UseVisualStyleBackColor = true;
            this.Start_btn.Click += new EventHandler(this.StartClick);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = CheckState.Checked;
            this.checkBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.Location = new Point(21, 61);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(114, 17);
            this.checkBox1.TabIndex = 10;
            this.checkBox1.Text = "Get missing videos";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(67, 35);
            this.label3.Name = "label3";
            this.label3.Size = new Size(68, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Search Term";
            // 
            // SearchTerms
            // 
            this.SearchTerms.Location = new Point(134, 32);
            this.SearchTerms.Name = "SearchTerms";
            this.SearchTerms.Size = new Size(110, 20);
            this.SearchTerms.TabIndex = 12;
            this.SearchTerms.Text = "Trailer";
            // 
            // info2
            // 
            this.info2.AutoSize = true;
            this.info2.BackColor = SystemColors.Control;
            this.info2.Font = new Font("ItalicC", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.info2.Location = new Point(114, 61);
            this.info2.Name = "info2";
            this.info2.Size = new Size(14, 17);
            this.info2.TabIndex = 14;
            this.info2.Text = "i";
            // 
            // Settings_form
            // 
            this.AcceptButton = this.Start_btn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(259, 90);
            this.Controls.Add(this.info2);
            this.Controls.Add(this.SearchTerms);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.Start_btn);
            this.Controls.Add(this.maxDuration);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Settings_form";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Download Settings";
            ((System.ComponentModel.ISupportInitialize)(this.maxDuration)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();


        }

        private Label label1;
        private Label label2;
        private NumericUpDown maxDuration;
        private Button Start_btn;
        private CheckBox checkBox1;
        private Label label3;
        private TextBox SearchTerms;
        public Label info2;
    }
}
