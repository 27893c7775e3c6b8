/*
 * Two linked combo boxes pick a main class and then one of its categories. The constructor reads
 * the mainClass table and lists its className values in the first box. Selecting one looks up that
 * row's tableName, requests the matching categories through Common.loadJason, deserializes the
 * JSON into a DataTable and binds it to the second box by title and id. Text reads and writes the
 * second box only.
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
    public class UC_class : UserControl
    {
        private string mainClassTable = "";
        private DataTable mainClass;
        private System.ComponentModel.IContainer components = null;
        private ComboBox comboBox0;
        /// <summary>
        /// Public, so outside code can reach the second box, whose SelectedValue is the bound id
        /// column.
        /// </summary>
        public ComboBox comboBox1;
        public UC_class()
        {
            InitializeComponent();
            class_Load();
        }
        public void class_Load()
        {
            mainClass = tools.dataRead("mainClass");
            comboBox0.ValueMember = "tableName";//可以把所有的显示值与此列绑定
            int rowCount = mainClass.Rows.Count;
            // Items are added one per row in table order, so a combo index equals a mainClass row
            // index, which the selection handler relies on.
            for (int i = 0; i < rowCount; i++)
            {
                comboBox0.Items.Add(mainClass.Rows[i]["className"]);//先保存中文
            }
            comboBox0.DisplayMember = "className";
            // Setting the index raises the selection handler, which fills comboBox1; an empty
            // mainClass table throws here.
            comboBox0.SelectedIndex = 0;
        }
        private void comboBox0_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainClassTable = mainClass.Rows[comboBox0.SelectedIndex]["tableName"].ToString();//tableName,取得mainClass英文名

            // The selected main class table name is sent as parentid, so the second box lists that
            // class's categories.
            DataTable dt0 = JsonConvert.DeserializeObject<DataTable>(Common.loadJason(new string[] { "master=" + tools.master, "moduleid=", "parentid=" + mainClassTable, "shows=" }, "getCategorySetShow")); //master=1&moduleid=&parentid=class.Text+&shows
            // Display and value members are set before DataSource, and each selection replaces the
            // source, discarding the previous class's categories.
            comboBox1.DisplayMember = "title";
            comboBox1.ValueMember = "id";
            comboBox1.DataSource = dt0;

            //动态改变 bottomClass 宽度
            comboBox1.DropDownWidth = Common.combBoxLength(dt0, comboBox1.Font, "title", comboBox1.Width);
        }
        /// <summary>
        /// The control's text is the text of the second box, not the selected main class.
        /// </summary>
        public override string Text
        {
            get
            {
                return comboBox1.Text;
            }
            set
            {
                comboBox1.Text = value;
            }
        }
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Text = comboBox1.Text;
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
            this.comboBox0 = new System.Windows.Forms.ComboBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // comboBox0
            // 
            this.comboBox0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox0.FormattingEnabled = true;
            this.comboBox0.Location = new System.Drawing.Point(0, 0);
            this.comboBox0.Name = "comboBox0";
            this.comboBox0.Size = new System.Drawing.Size(100, 23);
            this.comboBox0.TabIndex = 0;
            this.comboBox0.SelectedIndexChanged += new System.EventHandler(this.comboBox0_SelectedIndexChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(106, 0);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(140, 23);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // UC_class
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.comboBox0);
            this.Name = "UC_class";
            this.Size = new System.Drawing.Size(250, 25);
            this.ResumeLayout(false);

        }
    }
}
