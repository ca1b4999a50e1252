using System.Windows.Forms;
using BrateTro.WinLaunch.Images;

namespace BrateTro.WinLaunch.Forms
{
    partial class EncryptorPadForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.saveButton = new System.Windows.Forms.ToolStripButton();
            this.boldButton = new System.Windows.Forms.ToolStripButton();
            this.italicButton = new System.Windows.Forms.ToolStripButton();
            this.underlineButton = new System.Windows.Forms.ToolStripButton();
            this.strikethroughButton = new System.Windows.Forms.ToolStripButton();
            this.fontColorButton = new System.Windows.Forms.ToolStripButton();
            this.highlightColorButton = new System.Windows.Forms.ToolStripButton();
            this.searchTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.richTextBox = new System.Windows.Forms.RichTextBox();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveButton,
            this.boldButton,
            this.italicButton,
            this.underlineButton,
            this.strikethroughButton,
            this.fontColorButton,
            this.highlightColorButton,
            this.searchTextBox});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(482, 25);
            this.toolStrip.TabIndex = 0;
            // 
            // saveButton
            // 
            this.saveButton.Image = ResourcesForEncryptorPad.page_save;
            this.saveButton.Name = "saveButton";
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // boldButton
            // 
            this.boldButton.Image = ResourcesForEncryptorPad.text_bold;
            this.boldButton.Name = "boldButton";
            this.boldButton.Text = "B";
            this.boldButton.ToolTipText = "Bold";
            this.boldButton.Click += new System.EventHandler(this.BoldButton_Click);
            // 
            // italicButton
            // 
            this.italicButton.Image = ResourcesForEncryptorPad.text_italic;
            this.italicButton.Name = "italicButton";
            this.italicButton.Text = "I";
            this.italicButton.ToolTipText = "Italic";
            this.italicButton.Click += new System.EventHandler(this.ItalicButton_Click);
            // 
            // underlineButton
            // 
            this.underlineButton.Image = ResourcesForEncryptorPad.text_underline;
            this.underlineButton.Name = "underlineButton";
            this.underlineButton.Text = "U";
            this.underlineButton.ToolTipText = "Underline";
            this.underlineButton.Click += new System.EventHandler(this.UnderlineButton_Click);
            // 
            // strikethroughButton
            // 
            this.strikethroughButton.Image = ResourcesForEncryptorPad.text_strikethrough;
            this.strikethroughButton.Name = "strikethroughButton";
            this.strikethroughButton.Text = "S";
            this.strikethroughButton.ToolTipText = "Strikethrough";
            this.strikethroughButton.Click += new System.EventHandler(this.StrikethroughButton_Click);
            // 
            // fontColorButton
            // 
            this.fontColorButton.Image = ResourcesForEncryptorPad.color_wheel;
            this.fontColorButton.Name = "fontColorButton";
            this.fontColorButton.Text = "A";
            this.fontColorButton.ToolTipText = "Font colour";
            this.fontColorButton.Click += new System.EventHandler(this.FontColorButton_Click);
            // 
            // highlightColorButton
            // 
            this.highlightColorButton.Image = ResourcesForEncryptorPad.paintbrush;
            this.highlightColorButton.Name = "highlightColorButton";
            this.highlightColorButton.Text = "H";
            this.highlightColorButton.ToolTipText = "Highlight colour";
            this.highlightColorButton.Click += new System.EventHandler(this.HighlightColorButton_Click);
            // 
            // searchTextBox
            // 
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.Size = new System.Drawing.Size(100, 25);
            // Mono sizes a ToolStripTextBox to its text, so an empty box would take no room.
            this.searchTextBox.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
            this.searchTextBox.ToolTipText = "Search: Enter finds the next match";
            this.searchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchTextBox_KeyDown);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 465);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(482, 22);
            this.statusStrip.TabIndex = 2;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            // 
            // richTextBox
            // 
            this.richTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox.HideSelection = false;
            this.richTextBox.Location = new System.Drawing.Point(0, 25);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.Size = new System.Drawing.Size(482, 440);
            this.richTextBox.TabIndex = 1;
            this.richTextBox.Text = "";
            this.richTextBox.TextChanged += new System.EventHandler(this.RichTextBox_TextChanged);
            // 
            // EncryptorPadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 487);
            this.Controls.Add(this.richTextBox);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.Name = "EncryptorPadForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Encryptor Pad";
            this.Load += new System.EventHandler(this.EncryptorPadForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EncryptorPadForm_FormClosed);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ToolStrip toolStrip;
        private ToolStripButton saveButton;
        private ToolStripButton boldButton;
        private ToolStripButton italicButton;
        private ToolStripButton underlineButton;
        private ToolStripButton strikethroughButton;
        private ToolStripButton fontColorButton;
        private ToolStripButton highlightColorButton;
        private ToolStripTextBox searchTextBox;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;
        private RichTextBox richTextBox;
    }
}
