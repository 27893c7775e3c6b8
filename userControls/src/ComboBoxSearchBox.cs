/*
 * A search-criterion control made of a check box, an and/or radio pair and a combo box whose
 * choices a server query supplies for one module field. The constructor fetches the table,
 * flattens each row's code columns into Key/Name items and binds them to the combo box. Text
 * reports the whole selection as one comma-separated string.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DBase;
using Newtonsoft.Json;

namespace userControls
{
    public class ComboBoxSearchBox : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private RadioButton radioB_and;
        private RadioButton radioB_or;
        public CheckBox checkBox;
        private ComboBox comboBox;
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
            this.comboBox = new System.Windows.Forms.ComboBox();
            this.radioB_and = new System.Windows.Forms.RadioButton();
            this.radioB_or = new System.Windows.Forms.RadioButton();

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
            this.checkBox.Size = new System.Drawing.Size(31, 126);
            this.checkBox.TabIndex = 0;
            this.checkBox.UseVisualStyleBackColor = true;
            // 
            // comboBox
            // 
            this.comboBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboBox.DropDownWidth = 300;
            this.comboBox.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.comboBox.FormattingEnabled = true;
            this.comboBox.Location = new System.Drawing.Point(100, 0);
            this.comboBox.Name = "comboBox";
            this.comboBox.Size = new System.Drawing.Size(74, 28);
            this.comboBox.TabIndex = 1;
            this.comboBox.SelectedIndexChanged+=comboBox_SelectedIndexChanged;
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
            // ComboBoxSearchBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.radioB_or);
            this.Controls.Add(this.radioB_and);
            this.Controls.Add(this.comboBox);
            this.Controls.Add(this.checkBox);
            this.Name = "ComboBoxSearchBox";
            this.Size = new System.Drawing.Size(203, 124);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public ComboBoxSearchBox(string _field, string moduleID)
        {

            InitializeComponent();
            this.Load += new System.EventHandler(this.ComboBoxSearchBox_Load);
            DataTable dt0 = JsonConvert.DeserializeObject<DataTable>(Common.loadJason(new string[] { "a=comboBoxSearch", "module_ID=" + moduleID, "field=" + _field, "master=" + tools.master }, "searchDatetimePicker", Common.appURL));

            DataTable dt00 = new DataTable();
            dt00.Columns.Add("ff"); dt00.Columns.Add("Key"); dt00.Columns.Add("Name");

            foreach (DataRow dr in dt0.Rows)
            {
                // Codes begin at column 6 and run until an empty cell or an "H" or "L"; columns 6
                // = "A", 7 = "B", 8 = "H" give Keys "A;<moduleField>" and "B;<moduleField>", named
                // by item6 and item7.
                int n = 6;
                while (dr[n].ToString() != null && dr[n].ToString() != "" && dr[n].ToString() != "H" && dr[n].ToString() != "L")
                {
                    dt00.Rows.Add("DecodeStyle", dr[n].ToString()+";"+dr["moduleField"].ToString(), dr["item"+ n].ToString());
                    n++;
                }
            }
            this.comboBox.DataSource = dt00;

            comboBox.DisplayMember = "Name";
            comboBox.ValueMember = "Key";

            // Widens the drop-down to fit the longest Name, measured in the combo box's font.
            comboBox.DropDownWidth = Common.combBoxLength(dt00, comboBox.Font
                , "Name", comboBox.Width);
            

        }
        public override string Text
        {
            get
            {
                try
                {
                    // Gives checked,and,or,Key,Name, e.g. "True,False,True,A;f,Alpha"; with no
                    // selection this throws, and the last cached value is returned instead.
                    this._text = this.checkBox.Checked.ToString() + "," + this.radioB_and.Checked.ToString() + "," + this.radioB_or.Checked.ToString() + "," + (this.comboBox.SelectedItem as DataRowView)[1].ToString() + "," + (this.comboBox.SelectedItem as DataRowView)[2].ToString();
                }
                catch { }
                return this._text;
            }
            set
            {
                this._text = value;
            }
        }
        private void ComboBoxSearchBox_Load(object sender, EventArgs e)
        {
            
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the cached string; the next read of Text rebuilds it from the new selection.
            this.Text = "";
        }
    }
}
