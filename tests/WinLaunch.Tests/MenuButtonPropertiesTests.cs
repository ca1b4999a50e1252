/*
 * Drives the MenuButtonProperties dialog that ButtonSetupControl opens to add and edit menu
 * buttons. Each test hosts the setup control on a shown form and creates WhenShown before the
 * click that opens the dialog. WhenShown's timer then fills and saves, or cancels, the dialog
 * inside its modal loop, and the assertions read the control's MenuList afterwards. Controls are
 * found by their designer names through Gui.Get, so renaming one breaks these tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;
using BrateTro.WinLaunch.Controls;
using BrateTro.WinLaunch.Forms;
using Xunit;
using static BrateTro.WinLaunch.Tests.Gui;
using Menu = BrateTro.WinLaunch.Classes.Menu;

namespace BrateTro.WinLaunch.Tests
{
    public class MenuButtonPropertiesTests
    {
        /// <summary>
        /// The caller owns the returned host; disposing it also disposes the setup control it
        /// contains.
        /// </summary>
        private static Form ShowButtonSetup(out ButtonSetupControl setup)
        {
            setup = new ButtonSetupControl();
            var host = new Form();
            host.Controls.Add(setup);
            host.Show();
            return host;
        }

        /// <summary>
        /// Clicks Save last, after all three fields are set; whether the dialog then closes depends
        /// on its own checks, as the empty-folder test shows.
        /// </summary>
        private static void Fill(MenuButtonProperties dialog, string folder, string icon, int size)
        {
            Get<TextBox>(dialog, "shortcutFolderTextBox").Text = folder;
            Get<TextBox>(dialog, "buttonIconTextBox").Text = icon;
            Get<NumericUpDown>(dialog, "itemIconSizeNumericUpDown").Value = size;
            Get<Button>(dialog, "saveButton").PerformClick();
        }

        [Fact]
        public void NewAddsTheSavedMenuStartingFromTheWizardIconAndDefaultSize()
        {
            using (var host = ShowButtonSetup(out var setup))
            {
                var count = setup.MenuList.Count;
                string startIcon = null;
                decimal startSize = 0;
                using (new WhenShown<MenuButtonProperties>(dialog =>
                {
                    // Read before Fill overwrites them, so they hold the values the dialog opened
                    // with.
                    startIcon = Get<TextBox>(dialog, "buttonIconTextBox").Text;
                    startSize = Get<NumericUpDown>(dialog, "itemIconSizeNumericUpDown").Value;
                    Fill(dialog, Path.GetTempPath(), @"%SystemRoot%\system32\shell32.dll,3", 48);
                }))
                    Get<Button>(setup, "newButton").PerformClick();

                // The expected start icon has a space after the comma, unlike the locations typed
                // here; it is compared as text.
                Assert.Equal(@"%SystemRoot%\system32\imageres.dll, 176", startIcon);
                Assert.Equal(Global.MenuItemIconDefaultSize, startSize);
                // Exactly one new entry, added at the end.
                Assert.Equal(count + 1, setup.MenuList.Count);
                var menu = setup.MenuList.Last();
                Assert.Equal(Path.GetTempPath(), menu.MenuFolder);
                Assert.Equal(@"%SystemRoot%\system32\shell32.dll,3", menu.ButtonIcon);
                Assert.Equal(48, menu.ItemIconSize);
            }
        }

        [Fact]
        public void DoubleClickEditsTheRowThroughACopyOfItsMenu()
        {
            using (var host = ShowButtonSetup(out var setup))
            {
                // Kept so the test can show that the edit replaced the list entry rather than
                // changing this object.
                var original = setup.MenuList[0];
                var folder = original.MenuFolder;
                var listView = Get<ListView>(setup, "buttonsListView");
                // Row 0 is focused before the handler is called; the test relies on focus to
                // choose the row to edit.
                listView.Items[0].Focused = true;
                // The private handler is invoked by reflection, because a real double click would
                // need mouse input on the list.
                using (new WhenShown<MenuButtonProperties>(dialog => Fill(dialog, Path.GetTempPath(), @"%SystemRoot%\system32\imageres.dll,4", 16)))
                    typeof(ButtonSetupControl).GetMethod("ButtonsListView_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(setup, new object[] {listView, EventArgs.Empty});

                var edited = setup.MenuList[0];
                Assert.Equal(new object[] {Path.GetTempPath(), @"%SystemRoot%\system32\imageres.dll,4", 16},
                    new object[] {edited.MenuFolder, edited.ButtonIcon, edited.ItemIconSize});
                // The old Menu keeps its folder, so the dialog edited a copy and the list now
                // holds a new object.
                Assert.Equal(folder, original.MenuFolder);
                // Column 3 of the row shows the button icon and changes after the save.
                Assert.Equal(@"%SystemRoot%\system32\imageres.dll,4", listView.Items[0].SubItems[3].Text);
            }
        }

        [Fact]
        public void SaveWithAnEmptyFolderIsRefusedAndTheDialogStaysOpen()
        {
            using (var host = ShowButtonSetup(out var setup))
            {
                var count = setup.MenuList.Count;
                bool stillOpen = false;
                string message = null;
                using (new WhenShown<MenuButtonProperties>(dialog =>
                {
                    // A folder of only spaces is refused, not just an empty string.
                    Fill(dialog, "  ", @"%SystemRoot%\system32\shell32.dll,3", 32);
                    // Read straight after Save inside the modal loop, before Cancel closes the
                    // dialog.
                    stillOpen = dialog.Visible;
                    message = Get<Label>(dialog, "messageLabel").Text;
                    Get<Button>(dialog, "cancelButton").PerformClick();
                }))
                    Get<Button>(setup, "newButton").PerformClick();

                Assert.True(stillOpen);
                // Checks only that the message mentions the folder, not its full wording.
                Assert.Contains("folder", message);
                Assert.Equal(count, setup.MenuList.Count);
            }
        }
    }
}
