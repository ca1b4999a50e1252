/*
 * Tests the launcher configuration: its XML round trip through LauncherConfig.Save and
 * XmlSerializer, and how BarForm.MenuesChanged compares a menu list with the configured one. Both
 * tests use the shared LauncherConfig.Instance, so the save test puts back the colour it changes
 * and saves again.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using BrateTro.WinLaunch.Classes;
using BrateTro.WinLaunch.Forms;
using Xunit;
using Menu = BrateTro.WinLaunch.Classes.Menu;

namespace BrateTro.WinLaunch.Tests
{
    public class LauncherConfigTests
    {
        [Fact]
        public void FirstStartWritesDefaultMenusAndSaveWritesWhatLoadReads()
        {
            var config = LauncherConfig.Instance();
            Assert.Equal(10, config.Menus.Count);

            var backColor = config.DateTimeBackColor;
            config.DateTimeBackColor = Color.FromArgb(0x12, 0x34, 0x56);
            try
            {
                // Reading the file back with a new serializer checks what was written rather than
                // the instance in memory.
                LauncherConfig.Save();

                LauncherConfig loaded;
                using (var fs = File.OpenRead(LauncherConfig.ConfigFile))
                {
                    loaded = (LauncherConfig) new XmlSerializer(typeof(LauncherConfig)).Deserialize(fs);
                }
                // The colour is stored as an HTML string built from red 0x12, green 0x34 and blue
                // 0x56.
                Assert.Equal("#123456", loaded.DateTimeBackColorHtml);
                Assert.Equal(config.Menus[3].ButtonIcon, loaded.Menus[3].ButtonIcon);
                Assert.Equal(config.Format.GetFormat(), loaded.Format.GetFormat());
            }
            finally
            {
                // Runs even after a failed assertion, since later tests read the same config file.
                config.DateTimeBackColor = backColor;
                LauncherConfig.Save();
            }
        }

        [Fact]
        public void MenusChangeWhenAnyMenuDiffersInPlaceOrCount()
        {
            var current = LauncherConfig.Instance().Menus;
            var same = new List<Menu>();
            // New Menu objects with equal fields, so a false result shows that the comparison does
            // not go by reference.
            current.ForEach(m => same.Add(new Menu(m.MenuFolder, m.ButtonIcon, m.ItemIconSize)));
            Assert.False(BarForm.MenuesChanged(same));

            // Reversing moves the menus to other places, so a true result shows that order counts.
            var reordered = new List<Menu>(same);
            reordered.Reverse();
            Assert.True(BarForm.MenuesChanged(reordered));

            same[0].ItemIconSize++;
            Assert.True(BarForm.MenuesChanged(same));

            // Leaves out the changed first menu, so the list differs by count and position.
            Assert.True(BarForm.MenuesChanged(same.GetRange(1, same.Count - 1)));
        }
    }
}
