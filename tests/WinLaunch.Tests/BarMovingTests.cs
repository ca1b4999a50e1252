/*
 * Drives the bar's private mouse handlers through reflection. The tests check dragging, that place
 * and orientation are saved, that a refresh leaves drag-ending intact, and that a bar starting off
 * screen is recovered. Each test that needs it writes the saved position into LauncherConfig
 * before the bar is built, so the bar starts from known values.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;
using BrateTro.WinLaunch.Forms;
using Xunit;

namespace BrateTro.WinLaunch.Tests
{
    public class BarMovingTests
    {
        private static void Mouse(BarForm bar, string handler, MouseButtons button)
        {
            // The event args carry the point (0, 0), so any movement comes from Cursor.Position,
            // which the test sets before each call.
            typeof(BarForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(bar, new object[] { bar, new MouseEventArgs(button, 1, 0, 0, 0) });
        }

        private static void StartAt(int left, int top, BarOrientation orientation)
        {
            var position = LauncherConfig.Instance().LauncherWindowPosition;
            position.Left = left;
            position.Top = top;
            position.Orientation = orientation;
            // Undocked, so the bar starts at exactly Left and Top.
            position.DockStyle = AppBarDockStyle.None;
        }

        [Fact]
        public void DraggingMovesTheBarAndItsPlaceAndOrientationComeBackOnTheNextStart()
        {
            StartAt(100, 120, BarOrientation.Horizontal);
            Gui.WithBar(bar =>
            {
                Cursor.Position = new Point(200, 200);
                Mouse(bar, "MenuUserControl_MouseDown", MouseButtons.Left);
                Cursor.Position = new Point(230, 210);
                Mouse(bar, "MenuUserControl_MouseMove", MouseButtons.Left);
                Mouse(bar, "MenuUserControl_MouseUp", MouseButtons.Left);
                // The cursor moved by (30, 10) between the down and the move events, so the bar
                // that started at (100, 120) ends at (130, 130).
                Assert.Equal(new Point(130, 130), bar.Location);
                bar.TsiChangeOrientation_Click(null, null);
                Mouse(bar, "MenuUserControl_MouseUp", MouseButtons.Left);
            });

            Gui.Run(() =>
            {
                var position = LauncherConfig.Instance().LauncherWindowPosition;
                Assert.Equal(BarOrientation.Vertical, position.Orientation);
                var next = new BarForm();
                Assert.Equal(new Point(130, 130), next.Location);
                Assert.Equal(BarOrientation.Vertical, next.BarOrientation);
                Assert.True(next.Height > next.Width);
                next.Dispose();
                // Puts the saved orientation back to horizontal, so later tests start from the
                // same state.
                position.Orientation = BarOrientation.Horizontal;
                LauncherConfig.Save();
            });
        }

        [Fact]
        public void ARefreshedBarEndsEachDragOnce()
        {
            const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
            Gui.WithBar(bar =>
            {
                Gui.LoadMenus(bar);
                var rightClickMenu = typeof(BarForm).GetField("_barRightClickMenuUserControl", Private);
                var before = rightClickMenu.GetValue(bar);
                bar.TsiRefreshAll_Click(null, null);
                // The refresh replaces the right-click menu control, and waiting for the field to
                // change makes sure the rebuild is done before counting starts.
                Gui.Until(() => rightClickMenu.GetValue(bar) != before);
                var moves = 0;
                typeof(BaseMovableForm).GetEvent("EndMove", Private).GetAddMethod(true)
                    .Invoke(bar, new object[] { new MouseEventHandler((s, e) => moves++) });

                // A single mouse-up on the bar itself must raise EndMove exactly once, even after
                // the menus were rebuilt.
                typeof(Control).GetMethod("OnMouseUp", Private).Invoke(bar, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });

                Assert.Equal(1, moves);
            });
        }

        [Fact]
        public void ABarFoundOffScreenComesBackToTheMiddleOfThePrimaryScreen()
        {
            StartAt(-5000, 100, BarOrientation.Horizontal);
            Gui.WithBar(bar =>
            {
                var screen = Screen.PrimaryScreen.Bounds;
                // Integer halves: on a 1920-wide screen, a 400-wide bar gets Left = 960 - 200 =
                // 760.
                Assert.Equal(screen.Width / 2 - bar.Width / 2, bar.Left);
                Assert.Equal(screen.Height / 2 - bar.Height / 2, bar.Top);
            });
        }
    }
}
