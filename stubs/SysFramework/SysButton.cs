// Stand-in for the maker's UI kit SysFramework: its button control. The program uses only what a
// Button has (Enabled, Click).
using System.Windows.Forms;

namespace SysFramework.Tools.SysButton
{
    public class SysButton : Button
    {
    }
}
