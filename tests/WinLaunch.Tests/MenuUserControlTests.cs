/*
 * Tests a MenuUserControl's drop-down menu built from a folder, and the bar's shared right-click
 * menus. Each test runs on a fresh STA thread with a BarForm that is never shown. Buttons are
 * built and loaded the way the bar does it, with LoadMenu on a worker thread, and the test pumps
 * messages until items appear. Private fields and handlers are reached by reflection, by name.
 * Test folders are new directories with unique names under the user's personal folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;
using BrateTro.WinLaunch.Controls;
using BrateTro.WinLaunch.Forms;
using Xunit;

namespace BrateTro.WinLaunch.Tests
{
    public class MenuUserControlTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        [Fact]
        public void LoadMenuListsTheFolderThenOpenFolderRefreshClose()
        {
            string folder = NewFolder();
            Directory.CreateDirectory(Path.Combine(folder, "Sub"));
            File.WriteAllText(Path.Combine(folder, "Sub", "x.txt"), "");
            File.WriteAllText(Path.Combine(folder, "b.txt"), "");
            File.WriteAllText(Path.Combine(folder, "a.lnk"), "TargetPath=/bin/true");
            File.WriteAllText(Path.Combine(folder, "C.url"), "[InternetShortcut]");

            OnGuiThread(bar =>
            {
                MenuUserControl button = LoadedButton(bar, folder);
                // The subfolder comes first, then files by name without regard to case (C after
                // b), with .lnk and .url names shown without their extension. A separator comes
                // next, which Texts shows as "", then the three fixed items.
                Assert.Equal(new[] { "Sub", "a", "b.txt", "C", "", "Open Folder", "Refresh", "Close" }, Texts(Items(button)));
                // The subfolder becomes a submenu that lists its own files.
                Assert.Equal(new[] { "x.txt" }, Texts(((ToolStripMenuItem) Items(button)[0]).DropDownItems));

                // Added after loading, so only Refresh can show it; Until pumps messages and
                // leaves time for the reload to finish.
                File.WriteAllText(Path.Combine(folder, "d.txt"), "");
                Item(Items(button), "Refresh").PerformClick();
                Gui.Until(() => Texts(Items(button)).Contains("d.txt"));
            });
        }

        [Fact]
        public void MissingFolderGivesOnlyOpenFolderRefreshClose()
        {
            OnGuiThread(bar =>
            {
                // A path that cannot exist, inside a folder made just now.
                MenuUserControl button = LoadedButton(bar, Path.Combine(NewFolder(), "missing"));
                Assert.Equal(new[] { "Open Folder", "Refresh", "Close" }, Texts(Items(button)));
            });
        }

        [Fact]
        public void ClickingAnItemStartsItAndDeleteRemovesFileAndItem()
        {
            string folder = NewFolder();
            string started = Path.Combine(folder, "started");
            string script = Path.Combine(folder, "run.sh");
            // A shell script that creates a marker file, so starting the item can be seen from
            // outside the process.
            File.WriteAllText(script, "#!/bin/sh\ntouch '" + started + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();

            OnGuiThread(bar =>
            {
                MenuUserControl button = LoadedButton(bar, folder);
                ToolStripItem item = Item(Items(button), "run.sh");
                item.PerformClick();
                // The click counts as starting the item once the marker file appears within
                // Until's ten seconds.
                Gui.Until(() => File.Exists(started));

                // A right click offers Go To and Delete; Delete asks first, answered Yes here.
                typeof(ToolStripItem).GetMethod("OnMouseUp", Private).Invoke(item, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0) });
                // The item menu is a separate strip from the button's own menu.
                var itemMenu = (ContextMenuStrip) typeof(MenuUserControl).GetField("itemContextMenuStrip", Private).GetValue(button);
                Assert.Equal(new[] { "Go To", "Delete" }, Texts(itemMenu.Items));
                // Created before the click, because Delete's question blocks in a modal loop,
                // where the timer answers Yes.
                Gui.AnswerMessageBox(DialogResult.Yes);
                Item(itemMenu.Items, "Delete").PerformClick();
                // Checked as soon as the click returns, so the file and the item are both gone by
                // then.
                Assert.False(File.Exists(script));
                Assert.DoesNotContain("run.sh", Texts(Items(button)));
            });
        }

        [Fact]
        public void DroppedFilesGetShortcutsInTheFolder()
        {
            // Needs NativeMethods.CreateShortcutForFile (written on the dock branch).
            string folder = NewFolder();
            // The dropped file lives in another folder, so the shortcut must be made in the
            // button's folder.
            string file = Path.Combine(NewFolder(), "tool.sh");
            File.WriteAllText(file, "");

            OnGuiThread(bar =>
            {
                MenuUserControl button = LoadedButton(bar, folder);
                // The drop data is an array of paths under the FileDrop format; the handler is
                // then invoked with no sender.
                var data = new DataObject(DataFormats.FileDrop, new[] { file });
                typeof(MenuUserControl).GetMethod("IconPictureBox_DragDrop", Private)
                    .Invoke(button, new object[] { null, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
                // The new shortcut shows as "tool", with the .lnk extension hidden as in the first
                // test.
                Gui.Until(() => Texts(Items(button)).Contains("tool"));
                Assert.True(File.Exists(Path.Combine(folder, "tool.lnk")));
            });
        }

        [Fact]
        public void TheBarsMenuCallsTheBar()
        {
            OnGuiThread(bar =>
            {
                // Loads every configured button the way the bar's load does; buttons[0] is the
                // first.
                var buttons = Gui.LoadMenus(bar);
                var barMenu = (MenuUserControl) typeof(BarForm).GetField("_barRightClickMenuUserControl", Private).GetValue(bar);
                var clockMenu = (MenuUserControl) typeof(BarForm).GetField("_clockRightClickMenuUserControl", Private).GetValue(bar);
                // The bar and clock right-click menus list the same items.
                Assert.Equal(Texts(Items(barMenu)), Texts(Items(clockMenu)));
                // The last item of a button's menu is a WinLaunch submenu that holds that button's
                // own Bigger item.
                var winLaunch = (ToolStripMenuItem) Items(buttons[0]).Cast<ToolStripItem>().Last();
                Assert.Equal("WinLaunch", winLaunch.Text);
                Assert.Contains(buttons[0].BiggerToolStripItem, winLaunch.DropDownItems.Cast<ToolStripItem>());

                // Clicking Bigger and then Smaller brings the configured icon size back to where
                // it started.
                int size = LauncherConfig.Instance().ButtonIconSize;
                barMenu.BiggerToolStripItem.PerformClick();
                Assert.True(LauncherConfig.Instance().ButtonIconSize > size);
                barMenu.SmallerToolStripItem.PerformClick();
                Assert.Equal(size, LauncherConfig.Instance().ButtonIconSize);

                // Docking at the top turns the dock item into Undock, and clicking it then
                // undocks.
                Item(((ToolStripMenuItem) barMenu.DockToolStripItem).DropDownItems, "Top").PerformClick();
                Assert.True(bar.IsDocked);
                Assert.Equal("Undock", barMenu.DockToolStripItem.Text);
                barMenu.DockToolStripItem.PerformClick();
                Assert.False(bar.IsDocked);

                // Exit disposes the bar, so OnGuiThread's finally does not close it again.
                Item(Items(clockMenu), "Exit").PerformClick();
                Assert.True(bar.IsDisposed);
            });
        }

        /// <summary>
        /// A button made and loaded as BarForm makes it, with LoadMenu on a worker thread.
        /// </summary>
        private static MenuUserControl LoadedButton(BarForm bar, string folder)
        {
            // Added to the bar before loading, as the bar's own buttons are.
            var button = new MenuUserControl("none,0", folder, 32, 1, 16, bar);
            bar.Controls.Add(button);
            new Thread(button.LoadMenu).Start();
            // Ready once the menu has any item; for a missing folder that means the three fixed
            // items.
            Gui.Until(() => Items(button).Count > 0);
            return button;
        }

        /// <summary>
        /// The bar is not shown, so its licence check does not run; the test calls what it guards.
        /// </summary>
        private static void OnGuiThread(Action<BarForm> test)
        {
            Gui.Run(() =>
            {
                var bar = new BarForm();
                try
                {
                    test(bar);
                }
                finally
                {
                    // A test may already have disposed the bar through Exit; Close runs only
                    // otherwise.
                    if (!bar.IsDisposed) bar.Close();
                }
            });
        }

        private static string NewFolder()
        {
            // A GUID in "N" form is 32 hex digits with no dashes, so each call gets a new folder.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "menu-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static ToolStripItemCollection Items(MenuUserControl button)
        {
            // The button's own menu strip, read from the private field by its name.
            return ((ContextMenuStrip) typeof(MenuUserControl).GetField("contextMenuStrip", Private).GetValue(button)).Items;
        }

        private static ToolStripItem Item(ToolStripItemCollection items, string text)
        {
            // Single throws when no item, or more than one, has that text.
            return items.Cast<ToolStripItem>().Single(i => i.Text == text);
        }

        private static string[] Texts(ToolStripItemCollection items)
        {
            // A null text, as a separator may have, becomes "" so the arrays compare.
            return items.Cast<ToolStripItem>().Select(i => i.Text ?? "").ToArray();
        }
    }
}
