/*
 * Stores the bar window's position, orientation and dock style, copying them from a BarForm on
 * Save and back onto it on Apply. Apply leaves docking alone and ApplyDock sets it separately, so
 * the caller decides when docking takes effect.
 */
using System;
using BrateTro.WinLaunch.Forms;

namespace BrateTro.WinLaunch.Classes
{
    [Serializable]
    public class WindowPosition
    {
        public int Top { get; set; }
        public int Left { get; set; }

        public AppBarDockStyle DockStyle { get; set; }

        public BarOrientation Orientation { get; set; }

        public void Save(BarForm form)
        {
            Top = form.Top;
            Left = form.Left;

            Orientation = form.BarOrientation;
            DockStyle = form.AppBarDockStyle;
        }

        public void Apply(BarForm form)
        {
            form.Top = Top;
            form.Left = Left;

            form.BarOrientation = Orientation;
        }

        public void ApplyDock(BarForm form)
        {
            form.AppBarDockStyle = DockStyle;
        }
    }
}
