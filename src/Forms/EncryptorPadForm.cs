using System.Windows.Forms;

namespace BrateTro.WinLaunch.Forms
{
    public class EncryptorPadForm : Form
    {
    }
}
