/*
 * Declares the dock-style change callback, which carries the new style and screen, plus enums for
 * bar orientation and special-menu indices.
 */
using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;

namespace BrateTro.WinLaunch.Forms
{
    public delegate void AppBarDockStyleChangedEventHandler(AppBarDockStyle appBarDockStyle, Screen currentScreen);

    public enum BarOrientation
    {
        Horizontal,
        Vertical
    }

    public enum SpecialMenuUserControlIndex
    {
        FirstButton = 0,
        BarRightClick = -1,
        ClockRightClick = -2
    }
}
