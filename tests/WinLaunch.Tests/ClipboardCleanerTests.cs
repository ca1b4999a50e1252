/*
 * Checks the clipboard cleaner form. The tests cover each cleaning option on real clipboard text,
 * the options kept in LauncherConfig, closing when focus is lost unless the form is locked, and
 * where the form opens next to the bar. Options changed here are reset and saved in a finally
 * block, so later tests start clear.
 */
using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;
using BrateTro.WinLaunch.Forms;
using Xunit;

namespace BrateTro.WinLaunch.Tests
{
    public class ClipboardCleanerTests
    {
        [Fact]
        public void CleansTheClipboardTextByEachOptionAndKeepsTheOptions()
        {
            Gui.Run(() => Clean());
        }

        private static void Clean()
        {
            // Gives the test thread the name BarForm uses for its GUI thread before the form is
            // made.
            System.Threading.Thread.CurrentThread.Name = BarForm.GuiThreadName;
            var config = LauncherConfig.Instance();
            // Leading and trailing spaces, the non-ASCII é and a blank line give each option
            // something to change.
            Clipboard.SetText("  caf\u00e9 one\r\n\r\ntwo  ");
            var form = new ClipboardCleanerForm();
            try
            {
                form.Clean();
                // With no option checked, a clean leaves the text as it was and only fills
                // timerTextBox with a bracketed number such as [0.012].
                Assert.Equal("  caf\u00e9 one\r\n\r\ntwo  ", Clipboard.GetText());
                Assert.Matches(@"^\[\d+\.\d{3}\]$", Gui.Get<TextBox>(form, "timerTextBox").Text);

                Gui.Get<CheckBox>(form, "removeLineBreaksCheckBox").Checked = true;
                // Checking a box cleans again at once: the two line breaks, with the blank line
                // between them, collapse to one space.
                Assert.Equal("  caf\u00e9 one two  ", Clipboard.GetText());

                Gui.Get<CheckBox>(form, "trimNonAsciiCheckBox").Checked = true;
                Gui.Get<CheckBox>(form, "trimSpacesCheckBox").Checked = true;
                // Non-ASCII trimming drops é, and space trimming strips both ends.
                Assert.Equal("caf one two", Clipboard.GetText());
                Assert.Equal("caf one two", Gui.Get<TextBox>(form, "outputTextBox").Text);
                Assert.True(config.CleanClipboardRemoveLineBreaks && config.CleanClipboardTrimNonAscii && config.CleanClipboardTrimSpaces);

                Clipboard.Clear();
                form.Clean();
                // An empty clipboard gives a message instead of a result.
                Assert.Equal("No text to clean...", Gui.Get<TextBox>(form, "outputTextBox").Text);
            }
            finally
            {
                form.Dispose();
                config.CleanClipboardRemoveLineBreaks = config.CleanClipboardTrimNonAscii = config.CleanClipboardTrimSpaces = false;
                LauncherConfig.Save();
            }
        }

        [Fact]
        public void ClosesOnLosingFocusUnlessLocked()
        {
            var form = new ClipboardCleanerForm();
            form.Show();
            var deactivate = typeof(ClipboardCleanerForm).GetMethod("ClipboardCleanerForm_Deactivate", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

            Gui.Get<CheckBox>(form, "lockCheckBox").Checked = true;
            // While locked, losing focus leaves the form open; once unlocked, the same call
            // disposes it.
            deactivate.Invoke(form, new object[] { form, System.EventArgs.Empty });
            Assert.False(form.IsDisposed);

            Gui.Get<CheckBox>(form, "lockCheckBox").Checked = false;
            deactivate.Invoke(form, new object[] { form, System.EventArgs.Empty });
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void OpensUnderAnUndockedHorizontalBarAndAboveABarDockedAtTheBottom()
        {
            Gui.WithBar(bar =>
            {
                var size = LauncherConfig.Instance().ClipboardCleanerFormWindowPositionAndSize.Size;
                var open = typeof(BarForm).GetMethod("ClipBoardCleanerPictureButton_OnClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                var cleaner = typeof(BarForm).GetField("_clipboardCleanerForm", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                bar.Location = new System.Drawing.Point(600, 100);

                open.Invoke(bar, new object[] { bar, System.EventArgs.Empty });
                var form = (Form) cleaner.GetValue(bar);
                // Undocked, the cleaner's right edge lines up with the bar's right edge, and its
                // top sits on the bar's bottom.
                Assert.Equal(new System.Drawing.Point(bar.Right - size.Width, bar.Bottom), form.Location);
                form.Close();

                bar.AppBarDockStyle = AppBarDockStyle.ScreenBottom;
                open.Invoke(bar, new object[] { bar, System.EventArgs.Empty });
                form = (Form) cleaner.GetValue(bar);
                // Docked at the bottom, the cleaner opens above the bar instead, its bottom edge
                // meeting the bar's top.
                Assert.Equal(new System.Drawing.Point(bar.Right - size.Width, bar.Top - size.Height), form.Location);
                form.Close();
                bar.AppBarDockStyle = AppBarDockStyle.None;
            });
        }
    }
}
