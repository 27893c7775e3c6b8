using System.Windows.Forms;

namespace userControls
{
    /// <summary>
    /// Department entry of SearchBox_DeptSet; its Text is the department.
    /// </summary>
    public class UC_DeptSet : TextBox
    {
    }
}
