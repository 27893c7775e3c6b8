/*
 * Drives each control of userControls through its public members, plus private fields read by
 * reflection, and checks the Text it reports. Most controls fill their lists from the web service
 * that appURL names, so the expected item counts and labels hold only while that service returns
 * the data these tests assume. Controls are built without a form or window; each test sets values
 * directly and reads Text back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using userControls;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The controls of userControls against the service stand-in, which tests/run.sh starts.
    /// </summary>
    public class ControlsTests
    {
        /// <summary>
        /// Reads an instance field, public or not, by name; if no such field exists, GetField
        /// returns null and the test fails with an exception rather than an assertion message.
        /// </summary>
        static T Part<T>(object control, string name)
        {
            return (T)control.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(control);
        }

        [Fact]
        public void ComboBoxSearchBox_lists_the_field_codes_and_gives_the_chosen_one()
        {
            ComboBoxSearchBox box = new ComboBoxSearchBox("status", "101");
            ComboBox combo = Part<ComboBox>(box, "comboBox");
            // The two items come from the service's answer for the "status" field.
            Assert.Equal(2, combo.Items.Count);
            combo.SelectedIndex = 1;
            // The expected string holds the field name passed to the constructor, followed by the
            // text of the item at index 1.
            Assert.Equal("True,True,False,B;status,完工", box.Text);
        }

        [Fact]
        public void SearchBox_DeptSet_gives_flags_and_department()
        {
            SearchBox_DeptSet box = new SearchBox_DeptSet();
            box.uC_DeptSet1.Text = "维修部";
            // Unchecking the box changes only the first flag of the text; the department typed
            // into uC_DeptSet1 comes last.
            box.checkBox.Checked = false;
            Assert.Equal("False,True,False,维修部", box.Text);
        }

        [Fact]
        public void UC_CheckBox_joins_the_checked_labels_in_order()
        {
            UC_CheckBox box = new UC_CheckBox("在修,完工,结算");
            // With nothing checked the text is empty.
            Assert.Equal("", box.Text);
            // Setting Text checks the named label without unchecking others, and Text lists
            // checked labels in constructor order, not the order they were set.
            box.Text = "结算";
            box.Text = "在修";
            Assert.Equal("在修,结算", box.Text);
        }

        [Fact]
        public void UC_rangeBox_joins_two_integer_boxes_that_refuse_letters()
        {
            UC_rangeBox range = new UC_rangeBox("");
            UC_setIntBox from = Part<UC_setIntBox>(range, "uC_setIntBox1");
            // OnKeyPress is protected on Control, so it is invoked by reflection; it raises
            // KeyPress, which runs UC_setIntBox's handler.
            MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
            KeyPressEventArgs letter = new KeyPressEventArgs('a'), digit = new KeyPressEventArgs('5'), backspace = new KeyPressEventArgs('\b');
            foreach (KeyPressEventArgs key in new[] { letter, digit, backspace }) onKeyPress.Invoke(from, new object[] { key });
            // A letter is marked handled, so it is refused; a digit and backspace, a control
            // character, stay unhandled and are accepted.
            Assert.True(letter.Handled);
            Assert.False(digit.Handled);
            Assert.False(backspace.Handled);

            from.Text = "5";
            Part<UC_setIntBox>(range, "uC_setIntBox2").Text = "20";
            // Both boxes are joined as "from , to", here "5 , 20".
            Assert.Equal("5 , 20", range.Text);
        }

        [Fact]
        public void UC_SetSex_selects_女_only_for_女()
        {
            UC_SetSex sex = new UC_SetSex();
            sex.Text = "女";
            Assert.Equal("女", sex.Text);
            sex.Text = "";
            // Any text other than 女, here the empty string, selects 男.
            Assert.Equal("男", sex.Text);
        }

        [Fact]
        public void UC_class_lists_the_categories_of_the_picked_main_class()
        {
            UC_class uc = new UC_class();
            Assert.Equal(new[] { "轿车", "货车" }, new[] { uc.comboBox1.GetItemText(uc.comboBox1.Items[0]), uc.comboBox1.GetItemText(uc.comboBox1.Items[1]) });
            Part<ComboBox>(uc, "comboBox0").SelectedIndex = 1;
            // Choosing the second main class replaces the category list with a single entry.
            Assert.Equal("单位客户", uc.comboBox1.GetItemText(Assert.Single(uc.comboBox1.Items)));
        }

        [Fact]
        public void UC_setCategory_mirrors_its_text_lays_out_its_parts_and_hands_on_link_data()
        {
            UC_setCategory category = new UC_setCategory();
            category.label = new TextBox { Location = new Point(0, 1), Width = 60 };
            category.linkLabel1 = new LinkLabel { Text = "类别", Width = 40 };
            category.linkLabel2 = new LinkLabel { Text = "设置", Width = 30 };
            category.Text = "轿车";
            Assert.Equal("轿车", category.linkLabel1.Text);

            category.Width = 300;
            // With Width 300 the label gets 300 / 2 - 40 - 5 = 105, linkLabel1 sits at (107, 1)
            // and linkLabel2 at (265, 1), so setting Width re-lays out the parts.
            Assert.Equal(300 / 2 - 40 - 5, category.label.Width);
            Assert.Equal(new Point(category.label.Width + 2, 1), category.linkLabel1.Location);
            Assert.Equal(new Point(300 - 30 - 5, 1), category.linkLabel2.Location);

            category.LoadLinks("vehicle");
            // LoadLinks stores its argument as the LinkData of each link label's first link.
            Assert.Equal("vehicle", category.linkLabel1.Links[0].LinkData);
            Assert.Equal("vehicle", category.linkLabel2.Links[0].LinkData);
        }

        [Fact]
        public void ToolStripMenuItemEx_keeps_its_link_two_pixels_from_the_right_edge()
        {
            ToolStripMenuItemEx item = new ToolStripMenuItemEx();
            item.linkLabel1 = new LinkLabel { Width = 40 };
            item.Width = 200;
            // With Width 200 and a 40-pixel link, the link sits at x = 158.
            Assert.Equal(new Point(200 - 40 - 2, 1), item.linkLabel1.Location);
        }

        [Fact]
        public void searchbox_fills_its_lists_and_OK_computes_the_text_and_hides_it()
        {
            searchbox box = new searchbox();
            box.searchbox_Load("101");

            ComboBox years = Part<ComboBox>(box, "comBox_time");
            int year = DateTime.Now.Year;
            // Ten year items run from nine years back to the current year; the last one's range is
            // today~today rather than the whole year.
            Assert.Equal(10, years.Items.Count);
            Assert.Equal((year - 9) + "年", years.GetItemText(years.Items[0]));
            Assert.Equal((year - 9) + "-01-01~" + (year - 9) + "-12-31", ((SearchTime)years.Items[0]).combStr);
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            Assert.Equal(today + "~" + today, ((SearchTime)years.Items[9]).combStr);
            Assert.Equal(2, Part<ComboBox>(box, "comBox_Keyword").Items.Count);
            ComboBox themes = Part<ComboBox>(box, "comBox_theme");
            Assert.Equal(new[] { "车牌号", "进厂日期" }, new[] { themes.GetItemText(themes.Items[0]), themes.GetItemText(themes.Items[1]) });

            themes.SelectedIndex = 1;
            Part<ComboBox>(box, "comBox_number").SelectedIndex = 1;
            box.textBox_Keyword.Text = "京A";
            box.button_OK.PerformClick();
            Assert.False(box.Visible);
            Assert.StartsWith("True,进厂日期,,", box.Text);
            Assert.EndsWith(",lessThan,京A,blur", box.Text);
            Part<ComboBox>(box, "comBox_number").SelectedIndex = 3;
            // GetText is called directly to recompute the text from the new selection without
            // clicking OK again; index 3 puts blur where lessThan was.
            Assert.EndsWith(",blur,京A,blur", box.GetText());
        }

        [Fact]
        public void combBoxLength_fits_the_widest_text_but_never_narrows()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Name");
            dt.Rows.Add("短");
            dt.Rows.Add("一个相当长的查询类别名称");
            Font font = new Font(FontFamily.GenericSansSerif, 12F);
            int wide = TextRenderer.MeasureText("一个相当长的查询类别名称", font).Width;
            // Starting width 10 is below the widest measured text, so that text's width is
            // returned.
            Assert.Equal(wide, DBase.Common.combBoxLength(dt, font, "Name", 10));
            // A starting width above every measured text comes back unchanged.
            Assert.Equal(wide + 100, DBase.Common.combBoxLength(dt, font, "Name", wide + 100));
        }
    }
}
