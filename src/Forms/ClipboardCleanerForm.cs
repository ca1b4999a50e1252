/*
 * Reads text from the clipboard, cleans it with the options ticked on the form, writes the result
 * back to the clipboard and shows it in the read-only output box. The public Clean() must run
 * first, since it stores the raw clipboard text that each later option toggle cleans again from
 * scratch. Option states are copied into LauncherConfig when toggled and read back in the
 * constructor. The form closes itself when it loses focus unless Lock is ticked, and saves its
 * position and the config on close.
 */
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;

namespace BrateTro.WinLaunch.Forms
{
    public partial class ClipboardCleanerForm : Form
    {
        /// <summary>
        /// Shared by every instance of the form.
        /// </summary>
        public static LogFile DebugLogFile = new LogFile(LogFile.GetLogDirectory("CleanClipboardText"));

        /// <summary>
        /// Matches each run of CR and LF characters, so a blank line between two lines collapses to
        /// a single separator.
        /// </summary>
        private readonly Regex _regexMatchCrLf = new Regex("[\r\n]+");
        /// <summary>
        /// Matches characters outside the listed set, which keeps CR, LF, letters, digits, space
        /// and common punctuation; the trailing star also allows empty matches, which replace
        /// nothing.
        /// </summary>
        private readonly Regex _regexMatchNonAscii = new Regex("[^\\r\\nA-Za-z 0-9 \\.,\\?'\"!@#\\$%\\^&\\*\\(\\)-_=\\+;:<>\\/\\\\\\|\\}\\{\\[\\]`~]*");
        /// <summary>
        /// Raw clipboard text from the last Clean(), kept so that toggling an option re-cleans the
        /// original rather than text already cleaned.
        /// </summary>
        private string _originalText = string.Empty;

        public ClipboardCleanerForm()
        {
            this.InitializeComponent();

            // Set the window position
            LauncherConfig.Instance().ClipboardCleanerFormWindowPositionAndSize.Apply(this);

            // The designer sets a placeholder and hides this box; it stays blank here until the
            // first Clean() writes the elapsed time.
            this.timerTextBox.Text = string.Empty;
            this.timerTextBox.Visible = true;

            if (LauncherConfig.Instance().CleanClipboardRemoveLineBreaks)
            {
                // Detaching the handler while setting Checked from saved config stops it from
                // logging feature use, writing the same value back to config and cleaning the
                // still-empty text.
                this.removeLineBreaksCheckBox.CheckedChanged -= this.RemoveLineBreaksCheckBox_CheckedChanged;
                this.removeLineBreaksCheckBox.Checked = true;
                this.removeLineBreaksCheckBox.CheckedChanged += this.RemoveLineBreaksCheckBox_CheckedChanged;
            }
            
            if (LauncherConfig.Instance().CleanClipboardTrimSpaces)
            {
                this.trimSpacesCheckBox.CheckedChanged -= this.TrimSpacesCheckBox_CheckedChanged;
                this.trimSpacesCheckBox.Checked = true;
                this.trimSpacesCheckBox.CheckedChanged += this.TrimSpacesCheckBox_CheckedChanged;
            }
            
            if (LauncherConfig.Instance().CleanClipboardTrimNonAscii)
            {
                this.trimNonAsciiCheckBox.CheckedChanged -= this.TrimNonAsciiCheckBox_CheckedChanged;
                this.trimNonAsciiCheckBox.Checked = true;
                this.trimNonAsciiCheckBox.CheckedChanged += this.TrimNonAsciiCheckBox_CheckedChanged;
            }
        }

        public void Clean()
        {
            // The background colour and message show that work is under way before the clipboard
            // is read.
            this.outputTextBox.BackColor = System.Drawing.Color.DarkGray;
            this.outputTextBox.Text = "Working on it...";

            var stopWatch = new Stopwatch();
            stopWatch.Start();

            DebugLogFile.Write("cleanButton_Click");
            try
            {
                DebugLogFile.Write("getting text...");
                try
                {
                    // Get the clipboard text
                    this._originalText = System.Windows.Forms.Clipboard.GetText();
                }
                catch (Exception exception)
                {
                    // On a read failure the earlier clipboard text is left in place and nothing is
                    // cleaned.
                    DebugLogFile.Write(string.Format("GetText got exception: {0}:{1}", exception.GetBaseException().GetType(), exception.Message));
                    this.SetOutputText(string.Format("GetText {0}:{1}", exception.GetBaseException().GetType(), exception.Message));
                    return;
                }

                // Clean the given text
                this.Clean(this._originalText);
            }
            finally
            {
                stopWatch.Stop();
                // Inside finally, the time is shown even when the read fails and returns early;
                // 1234 ms, for example, shows as "[1.234]".
                this.timerTextBox.Text = string.Format("[{0:0.000}]", (stopWatch.ElapsedMilliseconds / 1000.0));
            }
        }

        /// <summary>
        /// Steps run in a fixed order: "  a\r\n\r\nb  " with all options ticked becomes "  a b  "
        /// and then "a b".
        /// </summary>
        private void Clean(string text)
        {
            DebugLogFile.Write(string.Format("got text: {0}", text));

            if (string.IsNullOrEmpty(text))
            {
                DebugLogFile.Write("No text to clean...");
                this.SetOutputText("No text to clean...");
                return;
            }

            if (this.removeLineBreaksCheckBox.Checked)
            {
                text = this._regexMatchCrLf.Replace(text, " ");
            }

            if (this.trimNonAsciiCheckBox.Checked)
            {
                text = this._regexMatchNonAscii.Replace(text, "");
            }

            if (this.trimSpacesCheckBox.Checked)
            {
                // Trim removes only leading and trailing white space, not runs of spaces inside
                // the text.
                text = text.Trim();
            }

            // Put the cleaned text back onto the clipboard
            DebugLogFile.Write("setting text...");
            try
            {
                // The result goes back onto the clipboard even when no option is ticked.
                System.Windows.Forms.Clipboard.SetText(text);
            }
            catch (Exception exception)
            {
                DebugLogFile.Write(string.Format("SetText got exception: {0}:{1}", exception.GetBaseException().GetType(), exception.Message));
                this.SetOutputText(string.Format("SetText {0}:{1}", exception.GetBaseException().GetType(), exception.Message));
                return;
            }
            DebugLogFile.Write(string.Format("set text: {0}", text));

            // Show the cleaned text
            this.SetOutputText(text);
            DebugLogFile.Write("Done...");
        }

        private void SetOutputText(string text)
        {
            // Any thread not named "GuiThread" hands this same method, with its text, to
            // Invoker.SafeInvoke together with the form.
            if (Thread.CurrentThread.Name != "GuiThread")
            {
                Action<string> del = this.SetOutputText;
                Invoker.SafeInvoke(this, del, text);
            }
            else
            {
                this.outputTextBox.Text = text;
            }
        }

        #region event handlers

        private void RemoveLineBreaksCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            FeatureService.FeatureUsed(this.removeLineBreaksCheckBox.Checked ? "A2D446F9-C478-4DD4-9C2A-7F2FB62316A6" : "043A20CC-2512-4801-950B-2BAB2A7C3896");

            LauncherConfig.Instance().CleanClipboardRemoveLineBreaks = this.removeLineBreaksCheckBox.Checked;
            // Toggling re-cleans and overwrites the clipboard at once, so the change takes effect
            // without pressing anything else.
            this.Clean(this._originalText);
        }

        private void ClipboardCleanerForm_Deactivate(object sender, EventArgs e)
        {
            if (!this.lockCheckBox.Checked)
            {
                // Locking keeps the form open while the user works in another window.
                this.Close();
            }
        }

        private void ClipboardCleanerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Save the current position and size before closing
            LauncherConfig.Instance().ClipboardCleanerFormWindowPositionAndSize.Save(this);
            // Saves the option states written by the checkbox handlers as well as the window
            // position.
            LauncherConfig.Save();
        }

        private void TrimSpacesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            FeatureService.FeatureUsed(this.trimSpacesCheckBox.Checked ? "AC6E604D-F2C3-4944-B165-7EC11ED4AD95" : "C275EABA-8512-4D7E-97C7-4FCCA811BAA3");

            LauncherConfig.Instance().CleanClipboardTrimSpaces = this.trimSpacesCheckBox.Checked;
            this.Clean(this._originalText);
        }

        private void TrimNonAsciiCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            FeatureService.FeatureUsed(this.trimNonAsciiCheckBox.Checked ? "5F51C80E-0FA9-42FE-9959-134B6DF962B2" : "81B7599C-72DB-4C83-A7B6-61984FD50083");

            LauncherConfig.Instance().CleanClipboardTrimNonAscii = this.trimNonAsciiCheckBox.Checked;
            this.Clean(this._originalText);
        }

        private void LockCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            FeatureService.FeatureUsed(this.lockCheckBox.Checked ? "FC38AC7C-E920-4919-9E5E-866EC5A5183A" : "0743D6BA-5CB3-4D2D-B957-CA003648D481");
        }
        #endregion

    }
}
