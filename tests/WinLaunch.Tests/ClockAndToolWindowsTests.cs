/*
 * Exercises the bar's clock drawing and the calendar, timer and encrypted pad windows through
 * their private controls, which are found by name with reflection. Each test that changes
 * LauncherConfig first keeps the old values and puts them back in a finally block. The clock is
 * checked by rendering it to a bitmap and measuring its ink. The timers are checked by clicking
 * their buttons around short sleeps, and the pad by writing to a temporary folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;
using BrateTro.WinLaunch.Forms;
using Xunit;

namespace BrateTro.WinLaunch.Tests
{
    public class ClockAndToolWindowsTests
    {
        private static T Field<T>(object owner, string name)
        {
            // Reads a private instance field by name. A wrong name gives a null FieldInfo, which
            // fails here with a NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void ClockDrawsTheTimeInTheChosenFormatAndColoursAndFollowsAChange()
        {
            LauncherConfig config = LauncherConfig.Instance();
            DateTimeFormat format = config.Format;
            // The original values are taken before any change, so the finally block can restore
            // them.
            bool fontSpecified = config.DateTimeFontColorSpecified, backSpecified = config.DateTimeBackColorSpecified;
            Color font = config.DateTimeFontColor, back = config.DateTimeBackColor;
            try
            {
                Gui.Run(() =>
                {
                    // Red on blue lets InkWidth tell text pixels from background pixels.
                    config.DateTimeFontColorSpecified = config.DateTimeBackColorSpecified = true;
                    config.DateTimeFontColor = Color.Red;
                    config.DateTimeBackColor = Color.Blue;
                    using (var bar = new BarForm())
                    {
                        // A fixed box 200 pixels wide and 30 high, so the width of the full format
                        // can be bounded in pixels.
                        bar.DateTimeContainer.Bounds = new Rectangle(0, 0, 200, 30);
                        config.Format = new DateTimeFormat { ShowDate = true, ShowYear = true, Year = "yy" };
                        int yearWidth = InkWidth(bar.DateTimeContainer);
                        config.Format = DateTimeFormat.DefaultFormat;
                        bar.DateTimeContainer.Invalidate();
                        int fullWidth = InkWidth(bar.DateTimeContainer);

                        // The short format must show some ink but take at most a third of the
                        // default format's width. The default format must fill 150 to 200 of the
                        // box's 200 pixels.
                        Assert.InRange(yearWidth, 1, fullWidth / 3);
                        Assert.InRange(fullWidth, 150, 200);
                    }
                });
            }
            finally
            {
                config.Format = format;
                config.DateTimeFontColorSpecified = fontSpecified;
                config.DateTimeBackColorSpecified = backSpecified;
                config.DateTimeFontColor = font;
                config.DateTimeBackColor = back;
            }
        }

        /// <summary>
        /// Renders the clock box and gives the width of its red text on the blue background.
        /// </summary>
        private static int InkWidth(Control box)
        {
            using (var bitmap = new Bitmap(box.Width, box.Height))
            {
                box.DrawToBitmap(bitmap, new Rectangle(Point.Empty, box.Size));
                // Pixel (0, 0) must be the blue background, which shows the back colour setting
                // was used.
                Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
                // first starts past the right edge and last before the left edge. With no ink at
                // all, the result is -1 - Width + 1, a negative width.
                int first = box.Width, last = -1;
                for (var x = 0; x < box.Width; x++)
                for (var y = 0; y < box.Height; y++)
                {
                    Color pixel = bitmap.GetPixel(x, y);
                    // Ink is any pixel with red above 128 and blue below 128, so the blue
                    // background never counts.
                    if (pixel.R <= 128 || pixel.B >= 128) continue;
                    first = Math.Min(first, x);
                    last = x;
                }
                // Ink in columns 10 through 59 gives 59 - 10 + 1 = 50.
                return last - first + 1;
            }
        }

        [Fact]
        public void CalendarOpensWhereItWasLastClosed()
        {
            WindowPositionAndSize saved = LauncherConfig.Instance().CalendarWindowPositionAndSize;
            LauncherConfig.Instance().CalendarWindowPositionAndSize = new WindowPositionAndSize { Left = 40, Top = 60, Width = 500, Height = 400 };
            try
            {
                var first = new CalendarForm();
                first.Show();
                Assert.Equal(new Point(40, 60), first.Location);
                first.Bounds = new Rectangle(150, 120, 620, 430);
                // Closing stores the new bounds, and the second window must open with them.
                first.Close();

                var second = new CalendarForm();
                second.Show();
                Assert.Equal(new Rectangle(150, 120, 620, 430), second.Bounds);
                second.Close();
            }
            finally
            {
                LauncherConfig.Instance().CalendarWindowPositionAndSize = saved;
                LauncherConfig.Save();
            }
        }

        [Fact]
        public void TwoTimersRunStopResetAndKeepTheirOwnSnapshots()
        {
            var a = new TimerForm();
            var b = new TimerForm();
            a.Show();
            b.Show();
            // The label text parses as seconds: "00.105" gives 0.105.
            Func<TimerForm, double> elapsed = t => double.Parse(Field<Label>(t, "elapsedLabel").Text, System.Globalization.CultureInfo.InvariantCulture);
            Func<TimerForm, ListBox.ObjectCollection> snapshots = t =>
            {
                // Viewing rebuilds the list from the form's snapshots, so the items read back are
                // current.
                Field<Button>(t, "viewSnapshotsButton").PerformClick();
                return Field<ListBox>(t, "snapshotsListBox").Items;
            };

            Field<Button>(a, "startStopButton").PerformClick();
            Field<Button>(b, "startStopButton").PerformClick();
            // Both watches run for at least 100 ms before the first one stops.
            Thread.Sleep(100);
            Field<Button>(a, "startStopButton").PerformClick();
            double aStopped = elapsed(a);
            Thread.Sleep(100);
            // The second timer keeps running through another sleep, so its time must exceed the
            // first timer's by about 100 ms; the 0.09 bound leaves slack.
            Field<Button>(b, "snapshotButton").PerformClick();
            Field<Button>(b, "startStopButton").PerformClick();

            Assert.InRange(aStopped, 0.09, 10);
            Assert.InRange(elapsed(b), aStopped + 0.09, 10);
            Assert.Empty(snapshots(a));
            Assert.Single(snapshots(b));

            Field<Button>(b, "resetButton").PerformClick();
            // Reset shows zero as "00.000". It leaves the other timer's stopped time alone and
            // keeps the one snapshot.
            Assert.Equal("00.000", Field<Label>(b, "elapsedLabel").Text);
            Assert.Equal(aStopped, elapsed(a));
            Assert.Single(snapshots(b));
            a.Close();
            b.Close();
        }

        [Fact]
        public void PadSavesFormattedTextEncryptedWithABackupAndReadsItBack()
        {
            string folder = Path.Combine(Path.GetTempPath(), "pad-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            WithPadSettings(folder, () =>
            {
                var pad = new EncryptorPadForm();
                pad.Show();
                var box = Field<RichTextBox>(pad, "richTextBox");
                box.Text = "Hello secret world";
                // Characters 6 to 11 spell "secret", the word that is made bold.
                box.Select(6, 6);
                Field<ToolStripButton>(pad, "boldButton").PerformClick();
                Field<ToolStripButton>(pad, "saveButton").PerformClick();
                pad.Close();

                // The saved file must not hold the word as plain text, and the save must leave
                // exactly one backup named bku_*.data beside it.
                Assert.DoesNotContain("secret", File.ReadAllText(Path.Combine(folder, "data.data")));
                Assert.Single(Directory.GetFiles(folder, "bku_*.data"));

                var again = new EncryptorPadForm();
                again.Show();
                box = Field<RichTextBox>(again, "richTextBox");
                Assert.StartsWith("Hello secret world", box.Text);
                box.Select(7, 1);
                // Character 7 lies inside "secret" and must come back bold; character 1 lies in
                // "Hello" and must not.
                Assert.True(box.SelectionFont.Bold);
                box.Select(1, 1);
                Assert.False(box.SelectionFont.Bold);
                again.Close();
            });
            // Removes the temporary folder, with its data and backup files, after the settings
            // have been restored.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void PadSearchSelectsTheNextMatchThenStartsAgainFromTheTop()
        {
            string folder = Path.Combine(Path.GetTempPath(), "pad-" + Guid.NewGuid());
            WithPadSettings(folder, () =>
            {
                var pad = new EncryptorPadForm();
                pad.Show();
                var box = Field<RichTextBox>(pad, "richTextBox");
                box.Text = "one two one two";
                // The caret starts at 0, so the first search finds the first match.
                box.Select(0, 0);
                Field<ToolStripTextBox>(pad, "searchTextBox").Text = "TWO";
                MethodInfo keyDown = typeof(EncryptorPadForm).GetMethod("SearchTextBox_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance);

                // The search ignores case: "TWO" finds "two" at 4, then at 12, then wraps back to
                // 4 from the top.
                foreach (int expected in new[] { 4, 12, 4 })
                {
                    keyDown.Invoke(pad, new object[] { null, new KeyEventArgs(Keys.Enter) });
                    Assert.Equal(expected, box.SelectionStart);
                    Assert.Equal(3, box.SelectionLength);
                }
                pad.Close();
            });
        }

        /// <summary>
        /// Points the pad at the folder and puts back the folder and the window placement after.
        /// </summary>
        private static void WithPadSettings(string folder, Action action)
        {
            LauncherConfig config = LauncherConfig.Instance();
            string location = config.EncryptorPadDataLocation;
            WindowPositionAndSize place = config.EncryptorPadWindowPositionAndSize;
            config.EncryptorPadDataLocation = folder;
            // A copy goes in, so any change made to the new object leaves the kept one untouched
            // for the finally block.
            config.EncryptorPadWindowPositionAndSize = new WindowPositionAndSize { Left = place.Left, Top = place.Top, Width = place.Width, Height = place.Height };
            try
            {
                action();
            }
            finally
            {
                config.EncryptorPadDataLocation = location;
                config.EncryptorPadWindowPositionAndSize = place;
                LauncherConfig.Save();
            }
        }
    }
}
