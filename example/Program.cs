using System;
using System.Windows.Forms;
using userControls;

namespace Example
{
    /// <summary>
    /// Plays the host: one form holding the controls of userControls, filled from the web service
    /// that App.config names; when the form closes, each control's Text is printed on its own line.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form { Text = "userControls", Width = 900, Height = 600 };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            form.Controls.Add(panel);

            UC_setCategory category = new UC_setCategory { Width = 300 };
            category.label = new TextBox { Location = new System.Drawing.Point(0, 1), Width = 60 };
            category.linkLabel1 = new LinkLabel { Text = "类别", AutoSize = true };
            category.linkLabel2 = new LinkLabel { Text = "设置", AutoSize = true };
            category.Controls.AddRange(new Control[] { category.label, category.linkLabel1, category.linkLabel2 });
            category.Text = "轿车";
            category.LoadLinks("vehicle");

            searchbox search = new searchbox();
            search.searchbox_Load("101");

            panel.Controls.AddRange(new Control[] {
                new ComboBoxSearchBox("status", "101"), new SearchBox_DeptSet(), new UC_CheckBox("在修,完工,结算"),
                new UC_rangeBox(""), new UC_SetSex(), new UC_class(), category, search });
            form.FormClosed += (s, e) => { foreach (Control c in panel.Controls) Console.WriteLine(c.Text); };
            Application.Run(form);
        }
    }
}
