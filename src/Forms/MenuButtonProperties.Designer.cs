using System.Windows.Forms;

namespace BrateTro.WinLaunch.Forms
{
    partial class MenuButtonProperties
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
            this.shortcutFolderLabel = new System.Windows.Forms.Label();
            this.shortcutFolderTextBox = new System.Windows.Forms.TextBox();
            this.browseFolderButton = new System.Windows.Forms.Button();
            this.buttonIconLabel = new System.Windows.Forms.Label();
            this.buttonIconTextBox = new System.Windows.Forms.TextBox();
            this.browseIconButton = new System.Windows.Forms.Button();
            this.iconPictureBox = new System.Windows.Forms.PictureBox();
            this.itemIconSizeLabel = new System.Windows.Forms.Label();
            this.itemIconSizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.messageLabel = new System.Windows.Forms.Label();
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemIconSizeNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // shortcutFolderLabel
            // 
            this.shortcutFolderLabel.AutoSize = true;
            this.shortcutFolderLabel.Location = new System.Drawing.Point(12, 15);
            this.shortcutFolderLabel.Name = "shortcutFolderLabel";
            this.shortcutFolderLabel.Size = new System.Drawing.Size(82, 13);
            this.shortcutFolderLabel.TabIndex = 0;
            this.shortcutFolderLabel.Text = "Shortcut Folder:";
            // 
            // shortcutFolderTextBox
            // 
            this.shortcutFolderTextBox.Location = new System.Drawing.Point(12, 31);
            this.shortcutFolderTextBox.Name = "shortcutFolderTextBox";
            this.shortcutFolderTextBox.Size = new System.Drawing.Size(340, 20);
            this.shortcutFolderTextBox.TabIndex = 1;
            // 
            // browseFolderButton
            // 
            this.browseFolderButton.Location = new System.Drawing.Point(358, 29);
            this.browseFolderButton.Name = "browseFolderButton";
            this.browseFolderButton.Size = new System.Drawing.Size(75, 23);
            this.browseFolderButton.TabIndex = 2;
            this.browseFolderButton.Text = "Browse ...";
            this.browseFolderButton.UseVisualStyleBackColor = true;
            this.browseFolderButton.Click += new System.EventHandler(this.BrowseFolderButton_Click);
            // 
            // buttonIconLabel
            // 
            this.buttonIconLabel.AutoSize = true;
            this.buttonIconLabel.Location = new System.Drawing.Point(12, 63);
            this.buttonIconLabel.Name = "buttonIconLabel";
            this.buttonIconLabel.Size = new System.Drawing.Size(65, 13);
            this.buttonIconLabel.TabIndex = 3;
            this.buttonIconLabel.Text = "Button Icon:";
            // 
            // buttonIconTextBox
            // 
            this.buttonIconTextBox.Location = new System.Drawing.Point(12, 79);
            this.buttonIconTextBox.Name = "buttonIconTextBox";
            this.buttonIconTextBox.Size = new System.Drawing.Size(340, 20);
            this.buttonIconTextBox.TabIndex = 4;
            this.buttonIconTextBox.TextChanged += new System.EventHandler(this.ButtonIconTextBox_TextChanged);
            // 
            // browseIconButton
            // 
            this.browseIconButton.Location = new System.Drawing.Point(358, 77);
            this.browseIconButton.Name = "browseIconButton";
            this.browseIconButton.Size = new System.Drawing.Size(75, 23);
            this.browseIconButton.TabIndex = 5;
            this.browseIconButton.Text = "Browse ...";
            this.browseIconButton.UseVisualStyleBackColor = true;
            this.browseIconButton.Click += new System.EventHandler(this.BrowseIconButton_Click);
            // 
            // iconPictureBox
            // 
            this.iconPictureBox.Location = new System.Drawing.Point(12, 107);
            this.iconPictureBox.Name = "iconPictureBox";
            this.iconPictureBox.Size = new System.Drawing.Size(48, 48);
            this.iconPictureBox.TabIndex = 6;
            this.iconPictureBox.TabStop = false;
            // 
            // itemIconSizeLabel
            // 
            this.itemIconSizeLabel.AutoSize = true;
            this.itemIconSizeLabel.Location = new System.Drawing.Point(12, 170);
            this.itemIconSizeLabel.Name = "itemIconSizeLabel";
            this.itemIconSizeLabel.Size = new System.Drawing.Size(77, 13);
            this.itemIconSizeLabel.TabIndex = 7;
            this.itemIconSizeLabel.Text = "Item Icon Size:";
            // 
            // itemIconSizeNumericUpDown
            // 
            this.itemIconSizeNumericUpDown.Location = new System.Drawing.Point(100, 168);
            this.itemIconSizeNumericUpDown.Name = "itemIconSizeNumericUpDown";
            this.itemIconSizeNumericUpDown.Size = new System.Drawing.Size(60, 20);
            this.itemIconSizeNumericUpDown.TabIndex = 8;
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.ForeColor = System.Drawing.Color.Red;
            this.messageLabel.Location = new System.Drawing.Point(12, 200);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(0, 13);
            this.messageLabel.TabIndex = 9;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(277, 195);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 10;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(358, 195);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 11;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // MenuButtonProperties
            // 
            this.AcceptButton = this.saveButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(445, 230);
            this.Controls.Add(this.shortcutFolderLabel);
            this.Controls.Add(this.shortcutFolderTextBox);
            this.Controls.Add(this.browseFolderButton);
            this.Controls.Add(this.buttonIconLabel);
            this.Controls.Add(this.buttonIconTextBox);
            this.Controls.Add(this.browseIconButton);
            this.Controls.Add(this.iconPictureBox);
            this.Controls.Add(this.itemIconSizeLabel);
            this.Controls.Add(this.itemIconSizeNumericUpDown);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MenuButtonProperties";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Menu Button Properties";
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemIconSizeNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label shortcutFolderLabel;
        private TextBox shortcutFolderTextBox;
        private Button browseFolderButton;
        private Label buttonIconLabel;
        private TextBox buttonIconTextBox;
        private Button browseIconButton;
        private PictureBox iconPictureBox;
        private Label itemIconSizeLabel;
        private NumericUpDown itemIconSizeNumericUpDown;
        private Label messageLabel;
        private Button saveButton;
        private Button cancelButton;
        private FolderBrowserDialog folderBrowserDialog;
    }
}
