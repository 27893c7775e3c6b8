using System.Windows.Forms;

namespace userControls
{
    /// <summary>
    /// Integer box: only digits, and control keys such as backspace, can be typed into it.
    /// </summary>
    public class UC_setIntBox : TextBox
    {
        public UC_setIntBox()
        {
            this.KeyPress += new KeyPressEventHandler(UC_setIntBox_KeyPress);
        }

        void UC_setIntBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }
    }
}
