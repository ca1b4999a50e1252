/*
 * Holds a control's top, left, height and width, plus BorderDiff, the outer height minus the
 * client height.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BrateTro.WinLaunch.Classes
{
    public struct LocationAndSize
    {
        public int Top;
        public int Left;
        public int Height;
        public int Width;
        public int BorderDiff;

        public Point Location
        {
            get { return new Point(Left, Top); }
        }

        public LocationAndSize(int top, int left, int height, int width, int borderDiff)
        {
            Top = top;
            Left = left;
            Height = height;
            Width = width;
            BorderDiff = borderDiff;
        }

        public LocationAndSize(Control form)
        {
            Top = form.Top;
            Left = form.Left;
            Height = form.Height;
            Width = form.Width;
            // For example, a form 300 pixels high with a 261-pixel client area gives 39, the
            // height of the non-client area.
            BorderDiff = form.Size.Height - form.ClientSize.Height;
        }
    }
}
