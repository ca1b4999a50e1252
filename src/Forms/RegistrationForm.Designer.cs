using System.Windows.Forms;

namespace BrateTro.WinLaunch.Forms
{
    partial class RegistrationForm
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
            this.installationIdLabel = new System.Windows.Forms.Label();
            this.installationIdTextBox = new System.Windows.Forms.TextBox();
            this.licenseKeyLabel = new System.Windows.Forms.Label();
            this.licenseKeyTextBox = new System.Windows.Forms.TextBox();
            this.messageLabel = new System.Windows.Forms.Label();
            this.registerButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // installationIdLabel
            // 
            this.installationIdLabel.AutoSize = true;
            this.installationIdLabel.Location = new System.Drawing.Point(12, 15);
            this.installationIdLabel.Name = "installationIdLabel";
            this.installationIdLabel.Size = new System.Drawing.Size(75, 13);
            this.installationIdLabel.TabIndex = 0;
            this.installationIdLabel.Text = "Installation ID:";
            // 
            // installationIdTextBox
            // 
            this.installationIdTextBox.Location = new System.Drawing.Point(12, 31);
            this.installationIdTextBox.Name = "installationIdTextBox";
            this.installationIdTextBox.ReadOnly = true;
            this.installationIdTextBox.Size = new System.Drawing.Size(400, 20);
            this.installationIdTextBox.TabStop = false;
            this.installationIdTextBox.TabIndex = 1;
            // 
            // licenseKeyLabel
            // 
            this.licenseKeyLabel.AutoSize = true;
            this.licenseKeyLabel.Location = new System.Drawing.Point(12, 63);
            this.licenseKeyLabel.Name = "licenseKeyLabel";
            this.licenseKeyLabel.Size = new System.Drawing.Size(68, 13);
            this.licenseKeyLabel.TabIndex = 2;
            this.licenseKeyLabel.Text = "License Key:";
            // 
            // licenseKeyTextBox
            // 
            this.licenseKeyTextBox.Location = new System.Drawing.Point(12, 79);
            this.licenseKeyTextBox.Name = "licenseKeyTextBox";
            this.licenseKeyTextBox.Size = new System.Drawing.Size(400, 20);
            this.licenseKeyTextBox.TabIndex = 3;
            // 
            // messageLabel
            // 
            this.messageLabel.ForeColor = System.Drawing.Color.Red;
            this.messageLabel.Location = new System.Drawing.Point(12, 108);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(400, 30);
            this.messageLabel.TabIndex = 4;
            // 
            // registerButton
            // 
            this.registerButton.Location = new System.Drawing.Point(256, 145);
            this.registerButton.Name = "registerButton";
            this.registerButton.Size = new System.Drawing.Size(75, 23);
            this.registerButton.TabIndex = 5;
            this.registerButton.Text = "Register";
            this.registerButton.UseVisualStyleBackColor = true;
            this.registerButton.Click += new System.EventHandler(this.RegisterButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(337, 145);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // RegistrationForm
            // 
            this.AcceptButton = this.registerButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(424, 180);
            this.Controls.Add(this.installationIdLabel);
            this.Controls.Add(this.installationIdTextBox);
            this.Controls.Add(this.licenseKeyLabel);
            this.Controls.Add(this.licenseKeyTextBox);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.registerButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegistrationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Registration";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label installationIdLabel;
        private TextBox installationIdTextBox;
        private Label licenseKeyLabel;
        private TextBox licenseKeyTextBox;
        private Label messageLabel;
        private Button registerButton;
        private Button cancelButton;
    }
}
