using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;

namespace BrateTro.WinLaunch.Forms
{
    partial class ClipboardCleanerForm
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
            this.outputTextBox = new System.Windows.Forms.TextBox();
            this.removeLineBreaksCheckBox = new System.Windows.Forms.CheckBox();
            this.trimSpacesCheckBox = new System.Windows.Forms.CheckBox();
            this.trimNonAsciiCheckBox = new System.Windows.Forms.CheckBox();
            this.timerTextBox = new System.Windows.Forms.TextBox();
            this.lockCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // outputTextBox
            // 
            this.outputTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.outputTextBox.Location = new System.Drawing.Point(2, 2);
            this.outputTextBox.Multiline = true;
            this.outputTextBox.Name = "outputTextBox";
            this.outputTextBox.ReadOnly = true;
            this.outputTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.outputTextBox.Size = new System.Drawing.Size(496, 91);
            this.outputTextBox.TabIndex = 0;
            // 
            // removeLineBreaksCheckBox
            // 
            this.removeLineBreaksCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.removeLineBreaksCheckBox.AutoSize = true;
            this.removeLineBreaksCheckBox.Location = new System.Drawing.Point(2, 99);
            this.removeLineBreaksCheckBox.Name = "removeLineBreaksCheckBox";
            this.removeLineBreaksCheckBox.Size = new System.Drawing.Size(125, 17);
            this.removeLineBreaksCheckBox.TabIndex = 1;
            this.removeLineBreaksCheckBox.Text = "Remove Line Breaks";
            this.removeLineBreaksCheckBox.UseVisualStyleBackColor = true;
            this.removeLineBreaksCheckBox.CheckedChanged += new System.EventHandler(this.RemoveLineBreaksCheckBox_CheckedChanged);
            // 
            // trimSpacesCheckBox
            // 
            this.trimSpacesCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.trimSpacesCheckBox.AutoSize = true;
            this.trimSpacesCheckBox.Location = new System.Drawing.Point(133, 99);
            this.trimSpacesCheckBox.Name = "trimSpacesCheckBox";
            this.trimSpacesCheckBox.Size = new System.Drawing.Size(85, 17);
            this.trimSpacesCheckBox.TabIndex = 3;
            this.trimSpacesCheckBox.Text = "Trim Spaces";
            this.trimSpacesCheckBox.UseVisualStyleBackColor = true;
            this.trimSpacesCheckBox.CheckedChanged += new System.EventHandler(this.TrimSpacesCheckBox_CheckedChanged);
            // 
            // trimNonAsciiCheckBox
            // 
            this.trimNonAsciiCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.trimNonAsciiCheckBox.AutoSize = true;
            this.trimNonAsciiCheckBox.Location = new System.Drawing.Point(224, 99);
            this.trimNonAsciiCheckBox.Name = "trimNonAsciiCheckBox";
            this.trimNonAsciiCheckBox.Size = new System.Drawing.Size(114, 17);
            this.trimNonAsciiCheckBox.TabIndex = 4;
            this.trimNonAsciiCheckBox.Text = "Remove Non-Ascii";
            this.trimNonAsciiCheckBox.UseVisualStyleBackColor = true;
            this.trimNonAsciiCheckBox.CheckedChanged += new System.EventHandler(this.TrimNonAsciiCheckBox_CheckedChanged);
            // 
            // timerTextBox
            // 
            this.timerTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.timerTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.timerTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.timerTextBox.Location = new System.Drawing.Point(450, 99);
            this.timerTextBox.Name = "timerTextBox";
            this.timerTextBox.ReadOnly = true;
            this.timerTextBox.Size = new System.Drawing.Size(48, 13);
            this.timerTextBox.TabIndex = 5;
            this.timerTextBox.Text = "[0.00]";
            this.timerTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.timerTextBox.Visible = false;
            // 
            // lockCheckBox
            // 
            this.lockCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lockCheckBox.AutoSize = true;
            this.lockCheckBox.Location = new System.Drawing.Point(373, 99);
            this.lockCheckBox.Name = "lockCheckBox";
            this.lockCheckBox.Size = new System.Drawing.Size(50, 17);
            this.lockCheckBox.TabIndex = 6;
            this.lockCheckBox.Text = "Lock";
            this.lockCheckBox.UseVisualStyleBackColor = true;
            this.lockCheckBox.CheckedChanged += new System.EventHandler(this.LockCheckBox_CheckedChanged);
            // 
            // ClipboardCleanerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 116);
            this.ControlBox = false;
            this.Controls.Add(this.lockCheckBox);
            this.Controls.Add(this.timerTextBox);
            this.Controls.Add(this.trimNonAsciiCheckBox);
            this.Controls.Add(this.trimSpacesCheckBox);
            this.Controls.Add(this.removeLineBreaksCheckBox);
            this.Controls.Add(this.outputTextBox);
            this.MinimumSize = new System.Drawing.Size(509, 124);
            this.Name = "ClipboardCleanerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Deactivate += new System.EventHandler(this.ClipboardCleanerForm_Deactivate);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ClipboardCleanerForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBox outputTextBox;
        private CheckBox removeLineBreaksCheckBox;
        private CheckBox trimSpacesCheckBox;
        private CheckBox trimNonAsciiCheckBox;
        private TextBox timerTextBox;
        private CheckBox lockCheckBox;
    }
}
