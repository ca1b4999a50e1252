using System.Windows.Forms;
using Menu = BrateTro.WinLaunch.Classes.Menu;

namespace BrateTro.WinLaunch.Forms
{
    public class MenuButtonProperties : Form
    {
        public MenuButtonProperties(Menu menu)
        {
            Menu = menu;
        }

        public Menu Menu { get; private set; }
    }
}
