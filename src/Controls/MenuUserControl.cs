using System.Windows.Forms;
using BrateTro.WinLaunch.Forms;

namespace BrateTro.WinLaunch.Controls
{
    public class MenuUserControl : UserControl
    {
        public MenuUserControl(string buttonIcon, string menuFolder, int buttonIconSize, int index, int itemIconSize, BarForm barForm)
        {
        }

        public ToolStripItem BiggerToolStripItem { get; private set; }
        public ToolStripItem SmallerToolStripItem { get; private set; }
        public ToolStripItem ChangeOrientationToolStripItem { get; private set; }
        public ToolStripItem DockToolStripItem { get; private set; }
        public BarButtonState BarButtonState { get; set; }

        public void LoadMenu() { }
        public void SetEnabled(bool enabled) { }
        public void ResizeButton(int size) { }
        public void IconPictureBox_MouseClick(object sender, MouseEventArgs e) { }
    }
}
