/*
 * Visual states of a bar button, including hovering during a drag.
 */
namespace BrateTro.WinLaunch.Controls
{
    public enum BarButtonState
    {
        Normal,
        Hovered,
        Clicked,
        HoverWithDrag
    }
}
