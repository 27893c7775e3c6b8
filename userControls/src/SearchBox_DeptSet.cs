/*
 * A search-criterion control that pairs a check box and an and/or radio pair with a department
 * picker. Text joins the three states and the picker's own Text with commas.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace userControls
{
    public class SearchBox_DeptSet : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private RadioButton radioB_and;
        private RadioButton radioB_or;
        public CheckBox checkBox;
        public UC_DeptSet uC_DeptSet1;
        private string _text;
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
            this.checkBox = new System.Windows.Forms.CheckBox();
            this.radioB_and = new System.Windows.Forms.RadioButton();
            this.radioB_or = new System.Windows.Forms.RadioButton();

            this.uC_DeptSet1 = new UC_DeptSet();
            this.SuspendLayout();
            // 
            // checkBox
            // 
            this.checkBox.AutoCheck = true;
            this.checkBox.Checked = true;
            this.checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox.Font = new System.Drawing.Font("宋体", 12F);
            this.checkBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.checkBox.Location = new System.Drawing.Point(0, 0);
            this.checkBox.Name = "checkBox";
            this.checkBox.Size = new System.Drawing.Size(31, 168);
            this.checkBox.TabIndex = 0;
            this.checkBox.UseVisualStyleBackColor = true;
            // 
            // uC_DeptSet1
            // 
            this.uC_DeptSet1.Dock = System.Windows.Forms.DockStyle.Left;
            this.uC_DeptSet1.Location = new System.Drawing.Point(100, 0);
            this.uC_DeptSet1.Name = "uC_DeptSet1";
            this.uC_DeptSet1.Size = new System.Drawing.Size(117, 166);
            this.uC_DeptSet1.TabIndex = 6;
            // 
            // radioB_and
            // 
            this.radioB_and.AutoSize = true;
            this.radioB_and.BackColor = System.Drawing.Color.Transparent;
            this.radioB_and.Checked = true;
            this.radioB_and.Location = new System.Drawing.Point(33, 10);
            this.radioB_and.Name = "radioB_and";
            this.radioB_and.Size = new System.Drawing.Size(47, 16);
            this.radioB_and.TabIndex = 7;
            this.radioB_and.TabStop = true;
            this.radioB_and.Text = "并且";
            this.radioB_and.UseVisualStyleBackColor = false;
            // 
            // radioB_or
            // 
            this.radioB_or.AutoSize = true;
            this.radioB_or.BackColor = System.Drawing.Color.Transparent;
            this.radioB_or.Location = new System.Drawing.Point(33, 33);
            this.radioB_or.Name = "radioB_or";
            this.radioB_or.Size = new System.Drawing.Size(47, 16);
            this.radioB_or.TabIndex = 8;
            this.radioB_or.Text = "或者";
            this.radioB_or.UseVisualStyleBackColor = false;
            // 
            // SearchBoxDeptSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.radioB_or);
            this.Controls.Add(this.radioB_and);
            this.Controls.Add(this.uC_DeptSet1);
            this.Controls.Add(this.checkBox);
            this.Name = "SearchBoxDeptSet";
            this.Size = new System.Drawing.Size(248, 168);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public SearchBox_DeptSet()
        {
            InitializeComponent();
        }
        public override string Text
        {
            get
            {
                try
                {
                    // E.g. "True,True,False," followed by uC_DeptSet1.Text; if building this
                    // throws, the last cached value is returned instead.
                    this._text = this.checkBox.Checked.ToString() + "," + this.radioB_and.Checked.ToString() + "," + this.radioB_or.Checked.ToString() + "," + this.uC_DeptSet1.Text;
                }
                catch { }
                return this._text;
            }
            set
            {
                this._text = value;
            }
        }

        private void uC_DeptSet1_TextChanged(object sender, EventArgs e)
        {
            
        }
    }
}
