using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using userControls;

namespace Example
{
    /// <summary>
    /// Plays the host: one form holding the controls of userControls, filled from the web service
    /// that App.config names; when the form closes, each control's Text is printed on its own line.
    /// Given the path of a JSON file holding a Head and a Body, it sends that repair record to the
    /// reporting service instead and prints the answer.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                var record = JsonConvert.DeserializeAnonymousType(File.ReadAllText(args[0]), new { Head = (Common.HeadInfo)null, Body = (Common.BodyInfo)null });
                Console.WriteLine(new Common.js_report().report(record.Head, record.Body));
                return;
            }
            Application.EnableVisualStyles();
            Form form = new Form { Text = "userControls", Width = 900, Height = 600 };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            form.Controls.Add(panel);

            UC_setCategory category = new UC_setCategory();
            category.label = new TextBox { Location = new System.Drawing.Point(0, 1), Width = 60 };
            category.linkLabel1 = new LinkLabel { Text = "类别", AutoSize = true };
            category.linkLabel2 = new LinkLabel { Text = "设置", AutoSize = true };
            category.Controls.AddRange(new Control[] { category.label, category.linkLabel1, category.linkLabel2 });
            category.Width = 300;
            category.Text = "轿车";
            category.LoadLinks("vehicle");

            ToolStripMenuItemEx menu = new ToolStripMenuItemEx { Text = "维修项目" };
            menu.linkLabel1 = new LinkLabel { Text = "设置", AutoSize = true };
            menu.Controls.Add(menu.linkLabel1);
            menu.Width = 200;

            searchbox search = new searchbox();
            search.searchbox_Load("101");

            panel.Controls.AddRange(new Control[] {
                new ComboBoxSearchBox("status", "101"), new SearchBox_DeptSet(), new UC_CheckBox("在修,完工,结算"),
                new UC_rangeBox(""), new UC_SetSex(), new UC_class(), category, menu, search });
            form.FormClosed += (s, e) => { foreach (Control c in panel.Controls) Console.WriteLine(c.Text); };
            Application.Run(form);
        }
    }
}
