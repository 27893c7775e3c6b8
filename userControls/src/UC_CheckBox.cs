/*
 * Turns a comma-separated list into a row of checkboxes in a docked flow panel and reports the
 * checked ones back as comma-separated text. The constructor fills the panel once. The Text getter
 * scans the panel's controls in insertion order, and the setter ticks a box by its label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace userControls
{
    /// <summary>
    /// Builds one checkbox per comma-separated entry of the given text; duplicates give duplicate
    /// boxes.
    /// </summary>
    public class UC_CheckBox : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel flowLayoutPanel1;
        private string[] txts;
        /// <summary>
        /// Scratch buffer for the Text getter, cleared at the start of every read.
        /// </summary>
        private string getText = "";
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(307, 94);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // UC_CheckBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "UC_CheckBox";
            this.Size = new System.Drawing.Size(307, 94);
            this.ResumeLayout(false);

        }

        public UC_CheckBox(string txt)
        {
            InitializeComponent();
            // Split keeps empty entries and does not trim, so "a,,b" yields a blank-labelled
            // middle box and " b" keeps its space; a null argument throws here.
            txts = txt.Split(new char[] { ',' });
            foreach (var i in txts)
            {
                CheckBox c0 = new CheckBox();
                c0.Text = i;
                c0.ForeColor = Color.White;
                this.flowLayoutPanel1.Controls.Add(c0);
            }
        }

        public override string Text
        {
            get
            {
                // Checked labels are joined by commas in panel order, and the leading comma is
                // dropped; nothing checked yields an empty string.
                getText = "";
                foreach (var c in this.flowLayoutPanel1.Controls)
                {
                    try
                    {
                        if (c is CheckBox && (c as CheckBox).Checked) getText += "," + (c as CheckBox).Text;
                    }
                    catch { }
                }
                // With boxes "a", "b", "c" and only a and c checked, the loop builds ",a,c" and
                // Substring(1) gives "a,c".
                if (getText.Length > 0)
                {
                    getText = getText.Substring(1);
                }
                return getText;
            }
            set
            {
                foreach (var c in this.flowLayoutPanel1.Controls)
                {
                    // Setting checks only the first box whose label matches exactly; no box is
                    // ever unchecked.
                    if ((c as CheckBox).Text == value) { (c as CheckBox).Checked = true; break; }
                }
            }
        }
    }
}
