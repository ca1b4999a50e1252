/*
 * Stores a form's bounds and window state for the launcher config and puts them back onto a form
 * later.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrateTro.WinLaunch.Classes
{
    [Serializable]
    public class WindowPositionAndSize
    {
        public int Top { get; set; }
        public int Left { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
        public FormWindowState State { get; set; }

        public Point Location
        {
            get { return new Point(Left, Top); }
        }

        public Size Size
        {
            get { return new Size(Width, Height); }
        }

        public void Save(Form form)
        {
            State = form.WindowState;
            // When the form is maximized only the state is recorded, so the stored bounds stay the
            // last ones saved in another state. Apply then sets those bounds before maximizing.
            if (State == FormWindowState.Maximized) return;
            Top = form.Top;
            Left = form.Left;
            Height = form.Height;
            Width = form.Width;
        }

        public void Apply(Form form)
        {
            form.Top = Top;
            form.Left = Left;
            form.Height = Height;
            form.Width = Width;
            // The state is set after the bounds, so a form restored as maximized gets the stored
            // bounds first and maximizes from them.
            form.WindowState = State;
        }
    }
}
