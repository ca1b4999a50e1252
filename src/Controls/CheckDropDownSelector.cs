using System.Windows.Forms;

namespace BrateTro.WinLaunch.Controls
{
    public partial class CheckDropDownSelector : UserControl
    {
    }
}
