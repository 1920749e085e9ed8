// Stand-in for the maker's UI kit SysFramework: its check box control. The program uses only what
// a CheckBox has (Checked, Enabled, CheckedChanged).
using System.Windows.Forms;

namespace SysFramework.Tools.SysCheckBox
{
    public class SysCheckBox : CheckBox
    {
    }
}
