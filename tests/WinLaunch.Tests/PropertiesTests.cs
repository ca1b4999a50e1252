/*
 * Tests the LauncherProperties window against a live bar: each option changed there must change
 * the bar at once and be written to the config file. WithLoadedBar saves the config and keeps the
 * file's text, runs the test on a bar with its menus loaded, then writes the text back. It also
 * resets options and menus on the shared LauncherConfig instance, because later tests use the same
 * instance and file. Saved looks for an exact element such as <ShowClock>true</ShowClock>. The
 * last test opens the window modally through the bar's Properties command and drives it with
 * WhenShown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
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
    public class PropertiesTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// A bar with its menus loaded (what BarForm_Load guards), given with its menu buttons by
        /// index; the config is put back afterwards.
        /// </summary>
        private static void WithLoadedBar(Action<BarForm, Dictionary<int, MenuUserControl>> test)
        {
            // Saving first makes the file match the config in memory, so the copy taken next is
            // the one restored.
            LauncherConfig.Save();
            string saved = File.ReadAllText(LauncherConfig.ConfigFile);
            try
            {
                WithBar(bar => test(bar, LoadMenus(bar)));
            }
            finally
            {
                // Writing the file back leaves the instance in memory as it was, so the options
                // these tests turn on are reset by hand below.
                File.WriteAllText(LauncherConfig.ConfigFile, saved);
                var config = LauncherConfig.Instance();
                // Chained assignments set every option listed to false.
                config.StretchBarWhenDocked = config.ThickBorder = config.ShowClock = config.ShowTimerButton = false;
                config.ShowClipboardCleanerButton = config.ShowCalendarButton = config.ShowEncryptorPadButton = false;
                config.InvisibleBar = config.PassiveTransparency = config.BarBackColorSpecified = false;
                config.DateTimeBold = config.DateTimeItalic = config.DateTimeBackColorSpecified = false;
                config.Format = DateTimeFormat.DefaultFormat;
                config.EncryptorPadDataLocation = null;
                // Reads the menus from the file just restored, so the instance gets back the menus
                // it had before the test, even after the reorder test saves new ones.
                config.Menus = new XmlConfig().Menus;
            }
        }

        /// <summary>
        /// A loaded bar (WithLoadedBar) with its Properties window open.
        /// </summary>
        private static void WithProperties(Action<BarForm, LauncherProperties> test)
        {
            WithLoadedBar((bar, buttons) =>
            {
                // The window is made for this bar, and the using block disposes it when the test
                // returns.
                using (var properties = new LauncherProperties(bar))
                {
                    properties.Show();
                    test(bar, properties);
                }
            });
        }

        /// <summary>
        /// The menus as config.xml held them before the test.
        /// </summary>
        private class XmlConfig
        {
            public readonly List<Menu> Menus;

            public XmlConfig()
            {
                // Deserializes the file as it is now: after a save it shows what was written, and
                // in WithLoadedBar's finally it gives the restored menus.
                using (var fs = File.OpenRead(LauncherConfig.ConfigFile))
                    Menus = ((LauncherConfig) new System.Xml.Serialization.XmlSerializer(typeof(LauncherConfig)).Deserialize(fs)).Menus;
            }
        }

        private static bool Saved(string element, string value)
        {
            // Matches the literal element text, so Saved("Hour", "HH") looks for <Hour>HH</Hour>.
            return File.ReadAllText(LauncherConfig.ConfigFile).Contains(string.Format("<{0}>{1}</{0}>", element, value));
        }

        [Fact]
        public void OptionsChangeTheBarAtOnceAndAreSaved()
        {
            WithProperties((bar, properties) =>
            {
                Get<CheckBox>(properties, "thickBorderCheckBox").Checked = true;
                // A thick border makes the bar a sizable tool window.
                Assert.Equal(FormBorderStyle.SizableToolWindow, bar.FormBorderStyle);
                Get<CheckBox>(properties, "showClockCheckBox").Checked = true;
                Assert.True(bar.DateTimeContainer.Visible);
                Get<CheckBox>(properties, "showTimerButtonCheckBox").Checked = true;
                Assert.True(Get<PictureButton>(bar, "timerPictureButton").Visible);

                var passive = Get<CheckDropDownSelector>(properties, "_passiveTransparencyCheckDropDownDropDownSelector");
                // The value is set before the box is ticked, so ticking applies 40 percent
                // transparency: opacity 1 - 0.40 = 0.6, compared to two decimal places.
                passive.SelectedValue = "40";
                passive.Selected = true;
                Assert.Equal(0.6, bar.Opacity, 2);

                var barColor = Get<CheckColorSelector>(properties, "barBackColorCheckColorSelector");
                // Same order for the colour; the check compares ARGB values because Color equality
                // also compares names.
                barColor.SelectedValue = Color.Green;
                barColor.Selected = true;
                Assert.Equal(Color.Green.ToArgb(), bar.BackColor.ToArgb());
                Get<CheckBox>(properties, "invisibleBarCheckBox").Checked = true;
                // An invisible bar uses its back colour as the transparency key.
                Assert.Equal(bar.BackColor, bar.TransparencyKey);

                Get<CheckBox>(properties, "stretchWhenDockedCheckBox").Checked = true;
                // The dock handlers are called directly; docked at the top with stretching on, the
                // bar must span the width of its screen's working area.
                bar.TsiDockUp_Click(null, null);
                Assert.Equal(Screen.FromControl(bar).WorkingArea.Width, bar.Width);
                // Undocks again before the remaining checks.
                bar.TsiUnDock_Click(null, null);

                // Each option must be written as true; the element name is the assert message, so
                // a failure shows which one it was.
                foreach (var saved in new[] { "ThickBorder", "ShowClock", "ShowTimerButton", "PassiveTransparency", "BarBackColorSpecified", "InvisibleBar", "StretchBarWhenDocked" })
                    Assert.True(Saved(saved, "true"), saved);
                Assert.True(Saved("PassiveTransparencyPercent", "40"));
            });
        }

        [Fact]
        public void TickingAQuickLaunchButtonMakesRoomForItBesideTheMenuButtons()
        {
            WithProperties((bar, properties) =>
            {
                // The bar's length along its orientation.
                Func<int> length = () => bar.BarOrientation == BarOrientation.Horizontal ? bar.Width : bar.Height;
                int before = length();
                Get<CheckBox>(properties, "showCalendarButtonCheckBox").Checked = true;
                // Showing one quick-launch button must make the bar longer.
                Assert.True(length() > before);
                foreach (var box in new[] { "showClipboardCleanerButtonCheckBox", "showTimerButtonCheckBox", "showEncryptorPadButtonCheckBox" })
                    Get<CheckBox>(properties, box).Checked = true;

                var menuButtons = bar.Controls.OfType<MenuUserControl>();
                List<PictureButton> quickButtons = bar.GetVisibleButtons();
                // The four quick-launch buttons ticked above.
                Assert.Equal(4, quickButtons.Count);
                // No menu button's bounds may overlap any quick-launch button.
                foreach (PictureButton quick in quickButtons)
                    Assert.DoesNotContain(menuButtons, menu => menu.Bounds.IntersectsWith(quick.Bounds));
            });
        }

        [Fact]
        public void ClockSettingsAreSavedAndRedrawTheClock()
        {
            WithProperties((bar, properties) =>
            {
                // The clock is shown first, so the counter below sees only repaints that follow
                // the settings changed after it.
                Get<CheckBox>(properties, "showClockCheckBox").Checked = true;
                var repaints = 0;
                bar.DateTimeContainer.Paint += (s, e) => repaints++;
                Get<CheckBox>(properties, "dateTimeBoldCheckBox").Checked = true;
                Get<CheckBox>(properties, "dateTimeItalicCheckBox").Checked = true;
                // Only the hour part is chosen here; the expected format below has HH in the hour
                // place.
                Get<CheckDropDownSelector>(properties, "_hourCheckDropDownDropDownSelector").SelectedValue = "HH";
                var back = Get<CheckColorSelector>(properties, "dateTimeBackColorCheckColorSelector");
                back.SelectedValue = Color.Navy;
                back.Selected = true;
                Get<TabControl>(properties, "tabControl").SelectedTab = Get<TabPage>(properties, "clockTabPage");
                var fonts = Get<ListView>(properties, "fontsListView");
                fonts.Items[0].Selected = true;
                // Activating an item is what applies the chosen font; the handler is private, so
                // it is invoked by name.
                typeof(LauncherProperties).GetMethod("FontsListView_ItemActivate", Private).Invoke(properties, new object[] { fonts, EventArgs.Empty });
                // Pumps messages until the clock has repainted at least once.
                Until(() => repaints > 0);

                var config = LauncherConfig.Instance();
                Assert.Equal("MMM dd, yyyy HH:mm:ss", config.Format.GetFormat());
                Assert.True(config.DateTimeBold && config.DateTimeItalic && config.DateTimeBackColorSpecified);
                Assert.Equal(Color.Navy.ToArgb(), config.DateTimeBackColor.ToArgb());
                // The font is stored as the list item's text.
                Assert.Equal(fonts.Items[0].Text, config.Font);
                Assert.True(Saved("Hour", "HH") && Saved("DateTimeBold", "true") && Saved("Font", fonts.Items[0].Text));
            });
        }

        [Fact]
        public void TypingOrBrowsingSetsTheEncryptorPadFolder()
        {
            WithProperties((bar, properties) =>
            {
                Get<TabControl>(properties, "tabControl").SelectedTab = Get<TabPage>(properties, "encryptorPadTabPage");
                var folder = Get<TextBox>(properties, "encryptorPadDataLocationTextBox");
                // Typing a folder sets the config at once, with no trailing backslash added.
                folder.Text = Folders.LanucherStorageFolder;
                Assert.Equal(Folders.LanucherStorageFolder, LauncherConfig.Instance().EncryptorPadDataLocation);

                // The modal-form timer answers OK to the browse dialog the button opens; the
                // folder it keeps is the one typed, now ending in a backslash.
                AnswerMessageBox(DialogResult.OK);
                Get<Button>(properties, "shortcutFolderButton").PerformClick();
                Assert.Equal(Folders.LanucherStorageFolder + "\\", LauncherConfig.Instance().EncryptorPadDataLocation);
                Assert.True(Saved("EncryptorPadDataLocation", Folders.LanucherStorageFolder + "\\"));
            });
        }

        [Fact]
        public void ButtonsAreReorderedAndRemovedThenSaveAppliesThemAndCloseWithChangesAsks()
        {
            WithLoadedBar((bar, buttons) =>
            {
                // The menus before the test; after the save they are compared by folder.
                List<Menu> before = LauncherConfig.Instance().Menus;

                using (new WhenShown<LauncherProperties>(properties =>
                {
                    Get<TabControl>(properties, "tabControl").SelectedTab = Get<TabPage>(properties, "buttonsTabPage");
                    var setup = Get<ButtonSetupControl>(properties, "buttonSetupControl");
                    var list = Get<ListView>(setup, "buttonsListView");
                    // Moving row 0 down gives [1, 0, 2, ...]; moving row 2 up then gives [1, 2, 0,
                    // ...], the order checked after the save.
                    list.Items[0].Focused = true;
                    Get<Button>(setup, "moveDownButton").PerformClick();
                    Assert.Equal(before[0].MenuFolder, setup.MenuList[1].MenuFolder);
                    list.Items[2].Focused = true;
                    Get<Button>(setup, "moveUpButton").PerformClick();
                    Assert.Equal(before[2].MenuFolder, setup.MenuList[1].MenuFolder);
                    // Removing asks first, so the Yes answer is set up before the click; row 9 is
                    // the last of the ten.
                    AnswerMessageBox(DialogResult.Yes);
                    list.Items[9].Focused = true;
                    Get<Button>(setup, "removeButton").PerformClick();
                    Assert.Equal(9, setup.MenuList.Count);

                    // Closing with unsaved changes asks; No keeps the window open, so Save can be
                    // clicked next.
                    AnswerMessageBox(DialogResult.No);
                    Get<Button>(properties, "closeButton").PerformClick();
                    Assert.True(properties.Visible);
                    // Save must close the window, which ends the ShowDialog that
                    // TsiProperties_Click waits in.
                    Get<Button>(properties, "saveButton").PerformClick();
                }))
                    bar.TsiProperties_Click(null, null);

                // The dictionary LoadMenus returned is the bar's own object, so its count shows
                // the bar rebuilding to nine buttons after the save.
                Until(() => buttons.Count == 9);
                Assert.Equal(new[] { before[1], before[2], before[0] }.Select(m => m.MenuFolder), LauncherConfig.Instance().Menus.Take(3).Select(m => m.MenuFolder));
                // The file holds nine menus too, so the save reached the disk.
                Assert.Equal(9, new XmlConfig().Menus.Count);
            });
        }
    }
}
