/*
 * Two radio buttons offer a two-way choice whose Text is the checked button's label; assigning
 * Text picks a button by comparing against the second label.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace userControls
{
    /// <summary>
    /// Two-option gender selector whose text is the checked button's label.
    /// </summary>
    public class UC_SetSex : UserControl
    {
        public string getTxt = "";
        private System.ComponentModel.IContainer components = null;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        /// <summary>
        /// The designer setup leaves the first button checked, so a new control reads as the first
        /// label.
        /// </summary>
        public UC_SetSex()
        {
            InitializeComponent();
        }
        public override string Text
        {
            get
            {
                // If neither is checked, the last assigned or read value is returned.
                if (radioButton1.Checked) getTxt = radioButton1.Text;
                else if (radioButton2.Checked) getTxt = radioButton2.Text;
                return getTxt;
            }
            set
            {
                // The raw value is stored, but a later read returns the checked label instead:
                // assigning "x" checks the first button, and the next read gives that button's
                // text, not "x".
                getTxt = value;
                // Any value other than the second button's label selects the first button,
                // including empty or null.
                if (getTxt == "女") radioButton2.Checked = true;
                else radioButton1.Checked = true;
            }
        }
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
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(3, 4);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(43, 19);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "男";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(55, 4);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(43, 19);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "女";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // UC_SetSex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Name = "UC_SetSex";
            this.Size = new System.Drawing.Size(110, 26);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
