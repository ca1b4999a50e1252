using System;
using System.Drawing;
using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;
using BrateTro.WinLaunch.Images;

namespace BrateTro.WinLaunch.Forms
{
    /// <summary>
    /// An editor for one rich-text note, kept encrypted by EncryptionManager.
    /// </summary>
    public partial class EncryptorPadForm : Form
    {
        private readonly EncryptionManager _encryptionManager = new EncryptionManager();

        public EncryptorPadForm()
        {
            this.InitializeComponent();

            this.Icon = Icon.FromHandle(ResourcesForEncryptorPad.page_key.GetHicon());

            // Set the window position
            LauncherConfig.Instance().EncryptorPadWindowPositionAndSize.Apply(this);
        }

        private void ShowStatus(bool saved, string text)
        {
            this.statusLabel.Image = saved ? ResourcesForEncryptorPad.emoticon_smile : ResourcesForEncryptorPad.exclamation;
            this.statusLabel.Text = text;
        }

        /// <summary>
        /// Turns one style on or off for the selection, keeping its other styles.
        /// </summary>
        private void ToggleStyle(FontStyle style)
        {
            Font font = this.richTextBox.SelectionFont ?? this.richTextBox.Font;
            this.richTextBox.SelectionFont = new Font(font, font.Style ^ style);
            this.ShowStatus(false, "Not saved");
        }

        /// <summary>
        /// Selects the next match after the selection, starting again from the top when there is
        /// none below it.
        /// </summary>
        private void FindNext()
        {
            FeatureService.FeatureUsed("63E49BC1-BB9B-4A08-8B39-5CC57A785292");

            string text = this.searchTextBox.Text;
            if (text.Length == 0) return;

            int found = this.richTextBox.Find(text, this.richTextBox.SelectionStart + this.richTextBox.SelectionLength, RichTextBoxFinds.None);
            if (found < 0)
            {
                found = this.richTextBox.Find(text, 0, RichTextBoxFinds.None);
            }
            if (found < 0) return;

            // Mono's Find does not select the match as .NET's does, so it is selected here.
            this.richTextBox.Select(found, text.Length);
            this.richTextBox.ScrollToCaret();
        }

        #region event handlers

        /// <summary>
        /// Loads the note here rather than in the constructor: Mono drops the formatting of RTF
        /// set before the box's handle exists.
        /// </summary>
        private void EncryptorPadForm_Load(object sender, EventArgs e)
        {
            // GetData gives an empty string when there is no note yet or it cannot be read.
            string data = this._encryptionManager.GetData();
            if (data.Length > 0)
            {
                this.richTextBox.Rtf = data;
            }
            this.ShowStatus(true, "Saved");
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            FeatureService.FeatureUsed("36C3CDBB-E18E-4244-9015-5A757A351009");

            if (this._encryptionManager.SaveData(this.richTextBox.Rtf))
                this.ShowStatus(true, "Saved");
            else
                this.ShowStatus(false, "Save failed");
        }

        private void BoldButton_Click(object sender, EventArgs e)
        {
            this.ToggleStyle(FontStyle.Bold);
        }

        private void ItalicButton_Click(object sender, EventArgs e)
        {
            this.ToggleStyle(FontStyle.Italic);
        }

        private void UnderlineButton_Click(object sender, EventArgs e)
        {
            this.ToggleStyle(FontStyle.Underline);
        }

        private void StrikethroughButton_Click(object sender, EventArgs e)
        {
            this.ToggleStyle(FontStyle.Strikeout);
        }

        private void FontColorButton_Click(object sender, EventArgs e)
        {
            using (var colorDialog = new ColorDialog { Color = this.richTextBox.SelectionColor })
            {
                if (colorDialog.ShowDialog(this) != DialogResult.OK) return;
                this.richTextBox.SelectionColor = colorDialog.Color;
            }
            this.ShowStatus(false, "Not saved");
        }

        private void HighlightColorButton_Click(object sender, EventArgs e)
        {
            using (var colorDialog = new ColorDialog { Color = this.richTextBox.SelectionBackColor })
            {
                if (colorDialog.ShowDialog(this) != DialogResult.OK) return;
                this.richTextBox.SelectionBackColor = colorDialog.Color;
            }
            this.ShowStatus(false, "Not saved");
        }

        private void SearchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;

            e.SuppressKeyPress = true;
            this.FindNext();
        }

        private void RichTextBox_TextChanged(object sender, EventArgs e)
        {
            this.ShowStatus(false, "Not saved");
        }

        private void EncryptorPadForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            FeatureService.FeatureUsed("B031A084-B01B-4C11-8C55-7E4E048AAB5E");

            // Save the current position and size before closing
            LauncherConfig.Instance().EncryptorPadWindowPositionAndSize.Save(this);
            LauncherConfig.Save();
        }

        #endregion
    }
}
