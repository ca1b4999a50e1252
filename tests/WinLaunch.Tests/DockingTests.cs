/*
 * Checks that docking the bar to each screen edge registers it as an app bar and that undocking
 * returns it to the place it left. Also checks stretching along a docked edge and the shortcut
 * folders made on first start. The bar tests run inside Gui.WithBar, and the stretch test saves
 * and restores its config flag.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;
using BrateTro.WinLaunch.Forms;
using IWshRuntimeLibrary;
using Xunit;
using File = System.IO.File;

namespace BrateTro.WinLaunch.Tests
{
    public class DockingTests
    {
        [Theory]
        [InlineData(AppBarDockStyle.ScreenLeft)]
        [InlineData(AppBarDockStyle.ScreenTop)]
        [InlineData(AppBarDockStyle.ScreenRight)]
        [InlineData(AppBarDockStyle.ScreenBottom)]
        public void DockingPutsTheBarAtThatEdgeAndUndockingPutsItBack(AppBarDockStyle edge)
        {
            Gui.WithBar(bar =>
            {
                bar.Location = new Point(40, 50);
                var size = bar.Size;
                // Uses the screen bounds, not the working area: an unstretched docked bar lines up
                // with the full screen edge.
                var screen = Screen.FromPoint(bar.Location).Bounds;

                bar.AppBarDockStyle = edge;

                // Not stretched, the bar keeps its size.
                var expected = new Point(
                    edge == AppBarDockStyle.ScreenRight ? screen.Right - size.Width : screen.Left,
                    edge == AppBarDockStyle.ScreenBottom ? screen.Bottom - size.Height : screen.Top);
                // For a 1920x1080 screen and a 400x40 bar, the right edge gives (1520, 0) and the
                // bottom edge gives (0, 1040).
                Assert.Equal(new Rectangle(expected, size), bar.Bounds);
                Assert.True(bar.IsAppBarRegistered());

                bar.AppBarDockStyle = AppBarDockStyle.None;

                // Undocking restores both the place the bar had before docking and its size, and
                // removes the app bar registration.
                Assert.Equal(new Rectangle(new Point(40, 50), size), bar.Bounds);
                Assert.False(bar.IsAppBarRegistered());
            });
        }

        /// <summary>
        /// A redock after the working area changes, and a border change while docked, each pass
        /// through None and dock again; neither may lose the place the bar is undocked to.
        /// </summary>
        [Fact]
        public void UndockingAfterABorderChangeAndARedockPutsTheBarBack()
        {
            Gui.WithBar(bar =>
            {
                bar.Location = new Point(40, 50);
                bar.AppBarDockStyle = AppBarDockStyle.ScreenTop;

                // The method is private, so it is reached through reflection. After it and the
                // border change, the bar must still be docked at the top.
                typeof(BaseDockableForm).GetMethod("DoRedock", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, null);
                bar.UpdateBorder();
                Assert.Equal(AppBarDockStyle.ScreenTop, bar.AppBarDockStyle);
                bar.AppBarDockStyle = AppBarDockStyle.None;

                // The undocked place kept at the first dock must survive both passes.
                Assert.Equal(new Point(40, 50), bar.Location);
            });
        }

        [Theory]
        [InlineData(AppBarDockStyle.ScreenTop)]
        [InlineData(AppBarDockStyle.ScreenRight)]
        public void StretchedBarSpansTheWholeEdge(AppBarDockStyle edge)
        {
            var stretch = LauncherConfig.Instance().StretchBarWhenDocked;
            LauncherConfig.Instance().StretchBarWhenDocked = true;
            try
            {
                Gui.WithBar(bar =>
                {
                    var size = bar.Size;
                    // Unlike the unstretched case, stretching uses the working area, which leaves
                    // out space such as the taskbar.
                    var area = Screen.FromPoint(bar.Location).WorkingArea;

                    bar.AppBarDockStyle = edge;

                    // At the top, the bar keeps its height and spans the width; at the right, it
                    // keeps its width and spans the height. A 1920x1040 area and a 40-wide bar
                    // give (1880, 0, 40, 1040).
                    Assert.Equal(edge == AppBarDockStyle.ScreenTop
                                     ? new Rectangle(area.Left, area.Top, area.Width, size.Height)
                                     : new Rectangle(area.Right - size.Width, area.Top, size.Width, area.Height),
                                 bar.Bounds);
                });
            }
            finally
            {
                LauncherConfig.Instance().StretchBarWhenDocked = stretch;
                LauncherConfig.Save();
            }
        }

        [Fact]
        public void FirstStartMakesTheShortcutFoldersWithTheShellPlaces()
        {
            // Only the config instance is requested; the folders and links checked below must
            // exist after that call.
            LauncherConfig.Instance();
            var shortcuts = Folders.LanucherShortcutsFolder;

            foreach (var folder in new[] { "Admin", "Programs", "Drives", "Folders", "Documents", "Games", "Internet", "Network" })
                Assert.True(Directory.Exists(Path.Combine(shortcuts, folder)), folder);
            // Thirteen links across the folders, and each assert names the link that failed.
            foreach (var link in new[]
                     {
                         "Admin/Control Panel", "Admin/Printers", "Admin/Task Manager", "Programs/Notepad",
                         "Folders/Recycle Bin", "Folders/My Documents", "Folders/My Pictures", "Folders/My Music",
                         "Folders/My Videos", "Folders/My Computer", "Network/Network Connections",
                         "Network/My Network Places", "Network/Computers Near Me"
                     })
                Assert.True(File.Exists(Path.Combine(shortcuts, link + ".lnk")), link);

            // A place with a folder points at it; one without points at the shell's name for it.
            var shell = new WshShell();
            // The .lnk path makes CreateShortcut return the shortcut reader, which fills
            // TargetPath from the existing file.
            var documents = (IWshShortcut)shell.CreateShortcut(Path.Combine(shortcuts, "Folders/My Documents.lnk"));
            var controlPanel = (IWshShortcut)shell.CreateShortcut(Path.Combine(shortcuts, "Admin/Control Panel.lnk"));
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), documents.TargetPath);
            Assert.Equal("::{21EC2020-3AEA-1069-A2DD-08002B30309D}", controlPanel.TargetPath);
        }
    }
}
