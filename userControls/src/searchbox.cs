/*
 * A fold-out search panel with keyword, number-range and date-range rows plus a category list.
 * searchbox_Load(string) fills the operator and year lists and fetches categories for a module.
 * Pressing OK runs GetText, which stores every field in the control's Text as one comma-separated
 * string, then hides the panel. The leading check box enables or disables the rows.
 */
using DBase;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace userControls
{
    public partial class searchbox : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox textBox_numEnd;
        private TextBox textBox_numStart;
        private DateTimePicker TimePicker_timeEnd;
        private DateTimePicker TimePicker_timeStart;
        private ComboBox comBox_number;
        private ComboBox comBox_time;
        private ComboBox comBox_Keyword;
        private ComboBox comBox_theme;
        private Label label3;
        private Label label1;
        public Button button_OK;
        private TextBox textBox_timeStart;
        private TextBox textBox_timeEnd;
        public Button button_ALL;
        private CheckBox checkBox1;
        public TextBox textBox_Keyword;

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
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.comBox_Keyword = new System.Windows.Forms.ComboBox();
            this.textBox_Keyword = new System.Windows.Forms.TextBox();
            this.comBox_number = new System.Windows.Forms.ComboBox();
            this.textBox_numStart = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_numEnd = new System.Windows.Forms.TextBox();
            this.comBox_time = new System.Windows.Forms.ComboBox();
            this.TimePicker_timeStart = new System.Windows.Forms.DateTimePicker();
            this.textBox_timeStart = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TimePicker_timeEnd = new System.Windows.Forms.DateTimePicker();
            this.textBox_timeEnd = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_ALL = new System.Windows.Forms.Button();
            this.comBox_theme = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(3, 6);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(18, 17);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // comBox_Keyword
            // 
            this.comBox_Keyword.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBox_Keyword.FormattingEnabled = true;
            this.comBox_Keyword.Location = new System.Drawing.Point(27, 3);
            this.comBox_Keyword.Name = "comBox_Keyword";
            this.comBox_Keyword.Size = new System.Drawing.Size(70, 23);
            this.comBox_Keyword.TabIndex = 1;
            // 
            // textBox_Keyword
            // 
            this.textBox_Keyword.Location = new System.Drawing.Point(103, 3);
            this.textBox_Keyword.Name = "textBox_Keyword";
            this.textBox_Keyword.Size = new System.Drawing.Size(230, 25);
            this.textBox_Keyword.TabIndex = 2;
            // 
            // comBox_number
            // 
            this.comBox_number.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBox_number.FormattingEnabled = true;
            this.comBox_number.Location = new System.Drawing.Point(27, 34);
            this.comBox_number.Name = "comBox_number";
            this.comBox_number.Size = new System.Drawing.Size(70, 23);
            this.comBox_number.TabIndex = 3;
            // 
            // textBox_numStart
            // 
            this.textBox_numStart.Location = new System.Drawing.Point(103, 34);
            this.textBox_numStart.Name = "textBox_numStart";
            this.textBox_numStart.Size = new System.Drawing.Size(100, 25);
            this.textBox_numStart.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(209, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "~";
            // 
            // textBox_numEnd
            // 
            this.textBox_numEnd.Location = new System.Drawing.Point(233, 34);
            this.textBox_numEnd.Name = "textBox_numEnd";
            this.textBox_numEnd.Size = new System.Drawing.Size(100, 25);
            this.textBox_numEnd.TabIndex = 6;
            // 
            // comBox_time
            // 
            this.comBox_time.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBox_time.FormattingEnabled = true;
            this.comBox_time.Location = new System.Drawing.Point(27, 65);
            this.comBox_time.Name = "comBox_time";
            this.comBox_time.Size = new System.Drawing.Size(70, 23);
            this.comBox_time.TabIndex = 7;
            // 
            // TimePicker_timeStart
            // 
            this.TimePicker_timeStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.TimePicker_timeStart.Location = new System.Drawing.Point(103, 65);
            this.TimePicker_timeStart.Name = "TimePicker_timeStart";
            this.TimePicker_timeStart.Size = new System.Drawing.Size(100, 25);
            this.TimePicker_timeStart.TabIndex = 8;
            // 
            // textBox_timeStart
            // 
            this.textBox_timeStart.Location = new System.Drawing.Point(103, 96);
            this.textBox_timeStart.Name = "textBox_timeStart";
            this.textBox_timeStart.Size = new System.Drawing.Size(100, 25);
            this.textBox_timeStart.TabIndex = 9;
            this.textBox_timeStart.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(209, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 15);
            this.label3.TabIndex = 10;
            this.label3.Text = "~";
            // 
            // TimePicker_timeEnd
            // 
            this.TimePicker_timeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.TimePicker_timeEnd.Location = new System.Drawing.Point(233, 65);
            this.TimePicker_timeEnd.Name = "TimePicker_timeEnd";
            this.TimePicker_timeEnd.Size = new System.Drawing.Size(100, 25);
            this.TimePicker_timeEnd.TabIndex = 11;
            // 
            // textBox_timeEnd
            // 
            this.textBox_timeEnd.Location = new System.Drawing.Point(233, 96);
            this.textBox_timeEnd.Name = "textBox_timeEnd";
            this.textBox_timeEnd.Size = new System.Drawing.Size(100, 25);
            this.textBox_timeEnd.TabIndex = 12;
            this.textBox_timeEnd.Visible = false;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(177, 127);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 27);
            this.button_OK.TabIndex = 13;
            this.button_OK.Text = "确定";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_ALL
            // 
            this.button_ALL.Location = new System.Drawing.Point(258, 127);
            this.button_ALL.Name = "button_ALL";
            this.button_ALL.Size = new System.Drawing.Size(75, 27);
            this.button_ALL.TabIndex = 14;
            this.button_ALL.Text = "全部";
            this.button_ALL.UseVisualStyleBackColor = true;
            // 
            // comBox_theme
            // 
            this.comBox_theme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBox_theme.FormattingEnabled = true;
            this.comBox_theme.Location = new System.Drawing.Point(27, 129);
            this.comBox_theme.Name = "comBox_theme";
            this.comBox_theme.Size = new System.Drawing.Size(144, 23);
            this.comBox_theme.TabIndex = 15;
            // 
            // searchbox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comBox_theme);
            this.Controls.Add(this.button_ALL);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textBox_timeEnd);
            this.Controls.Add(this.TimePicker_timeEnd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox_timeStart);
            this.Controls.Add(this.TimePicker_timeStart);
            this.Controls.Add(this.comBox_time);
            this.Controls.Add(this.textBox_numEnd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_numStart);
            this.Controls.Add(this.comBox_number);
            this.Controls.Add(this.textBox_Keyword);
            this.Controls.Add(this.comBox_Keyword);
            this.Controls.Add(this.checkBox1);
            this.Name = "searchbox";
            this.Size = new System.Drawing.Size(340, 160);
            this.Load += new System.EventHandler(this.searchbox_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public searchbox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 取出text时，时间格式已经统一, 并且 “~"连接起来了
        /// </summary>
        /// <returns></returns>
        public string GetText()
        {
            // Field order follows the Add calls in InitializeComponent: checked state, category,
            // hidden end box, end date, hidden start box, start date, year, number end, number
            // start, number operator, keyword, keyword operator; reordering those calls changes
            // this layout.
            base.Text = checkBox1.Checked.ToString();
            foreach (var c in this.Controls)
            {
                if (c is TextBox) base.Text += "," + (c as TextBox).Text;
                // Combo box text goes through combBox, so operator names become codes.
                if (c is ComboBox) base.Text += "," + combBox((c as ComboBox).Text);
                if (c is DateTimePicker) base.Text += "," + (c as DateTimePicker).Value.ToString("yyyy-MM-dd");
            }
            return base.Text;
        }

        public void searchbox_Load(string moduleId)
        {
            //不动态获取
            DateTime dt0 = DateTime.Parse((DateTime.Now.Date.Year - 10) + "-01-01");//布局时间调至10年前至今 
            // The start is January 1 ten years back, then one year is skipped, so in year Y the
            // items run from Y−9 to Y.
            dt0 = dt0.AddYears(1);
            while (dt0 < DateTime.Now)//10年间，按每年生成 1/1 - 12/31 的时间
            {
                DateTime dt1 = DateTime.Now;
                DateTime dt2 = DateTime.Now;
                // Past years get a full 01-01~12-31 range; the current year keeps both ends at
                // today.
                if (DateTime.Now.Date.Year != dt0.Year)
                {
                    dt1 = setDateTime(dt0.Year, "1");
                    dt2 = setDateTime(dt0.Year, "12");
                }
                this.comBox_time.Items.Add(new SearchTime { ID = dt0.Year.ToString(), Name = dt0.Year + "年", combStr = dt1.Date.ToString("yyyy-MM-dd") + "~" + dt2.Date.ToString("yyyy-MM-dd") });

                dt0 = dt0.AddYears(1);
            }

            this.comBox_Keyword.Items.Add(new searchCond { ID = "0", Name = "包含", combStr = "blur" });
            this.comBox_Keyword.Items.Add(new searchCond { ID = "1", Name = "重复", combStr = "equal" });
            this.comBox_Keyword.SelectedIndex = 0;

            this.comBox_number.Items.Add(new searchCond { ID = "0", Name = "大于", combStr = "greaterThan" });
            this.comBox_number.Items.Add(new searchCond { ID = "1", Name = "小于", combStr = "lessThan" });
            this.comBox_number.Items.Add(new searchCond { ID = "2", Name = "等于", combStr = "equal" });
            this.comBox_number.Items.Add(new searchCond { ID = "3", Name = "相关", combStr = "blur" });
            this.comBox_number.SelectedIndex = 0;
            // Categories come from getCategorySetShow with parentid set to moduleId and moduleid
            // and shows left empty.
            DataTable dt = JsonConvert.DeserializeObject<DataTable>(Common.loadJason(new string[] { "master=" + tools.master, "moduleid=", "parentid="+moduleId, "shows=" }, "getCategorySetShow")); //master=1&moduleid=&parentid=class.Text+&shows

            // These columns copy each row's id, title and search into the ID/Name/combStr shape
            // that the operator items use, and keep the whole searchCond in sc.
            dt.Columns.Add("sc", typeof(searchCond));
            dt.Columns.Add("combStr");
            dt.Columns.Add("ID");
            dt.Columns.Add("Name");

            foreach (DataRow dr in dt.Rows)
            {
                searchCond sc = new searchCond { ID = dr["id"].ToString(), Name = dr["title"].ToString(), combStr = dr["search"].ToString() };
                dr["sc"] = sc;
                dr["combStr"] = sc.combStr;
                dr["ID"] = sc.ID;
                dr["Name"] = sc.Name;
            }
            comBox_theme.DataSource = dt;
            //查询类别下拉列表
            comBox_theme.ValueMember = "ID";
            comBox_theme.DisplayMember = "Name";
            comBox_theme.DropDownWidth = Common.combBoxLength(dt, comBox_theme.Font, "Name",  comBox_theme.Width);
        }

        /// <summary>
        /// Month "1" gives the year's first day and any other month its last day, so (y, "1") and
        /// (y, "12") bound the whole year.
        /// </summary>
        private DateTime setDateTime(int year, string month)
        {
            DateTime first = new DateTime(year, int.Parse(month), 1);
            return month == "1" ? first : first.AddMonths(1).AddDays(-1);
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // Leaves the composed string in Text before the panel hides.
            GetText();
            this.Visible = false;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Every child except checkBox1 follows its state, but an empty text box is skipped and
            // keeps whatever Enabled state it had.
            foreach (var c in this.Controls) { if (c is Control && c != checkBox1 && !(c is TextBox && (c as TextBox).Text == "")) (c as Control).Enabled = checkBox1.Checked; }
        }

        /// <summary>
        /// Maps an operator's display name to the code used in the items' combStr: 等于 and 重复 both
        /// give equal, and 包含 and 相关 both give blur. Any other text, such as a category or year,
        /// passes through unchanged.
        /// </summary>
        private string combBox(string str)
        {
            string strRes = str;
            switch (str) {
                case "大于": strRes = "greaterThan"; break;
                case "小于": strRes = "lessThan"; break;
                case "等于": strRes = "equal"; break;
                case "重复": strRes = "equal"; break;
                case "包含": strRes = "blur"; break;
                case "相关": strRes = "blur"; break;
            }
            return strRes;
        }

        private void searchbox_Load(object sender, EventArgs e)
        {
        }
    }
}
