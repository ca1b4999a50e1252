using System.Windows.Forms;

namespace BrateTro.WinLaunch.Forms
{
    partial class TimerForm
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
            this.components = new System.ComponentModel.Container();
            this.elapsedLabel = new System.Windows.Forms.Label();
            this.startStopButton = new System.Windows.Forms.Button();
            this.resetButton = new System.Windows.Forms.Button();
            this.snapshotButton = new System.Windows.Forms.Button();
            this.viewSnapshotsButton = new System.Windows.Forms.Button();
            this.snapshotsListBox = new System.Windows.Forms.ListBox();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // elapsedLabel
            // 
            this.elapsedLabel.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold);
            this.elapsedLabel.Location = new System.Drawing.Point(6, 6);
            this.elapsedLabel.Name = "elapsedLabel";
            this.elapsedLabel.Size = new System.Drawing.Size(338, 44);
            this.elapsedLabel.TabIndex = 0;
            this.elapsedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // startStopButton
            // 
            this.startStopButton.Location = new System.Drawing.Point(6, 56);
            this.startStopButton.Name = "startStopButton";
            this.startStopButton.Size = new System.Drawing.Size(70, 23);
            this.startStopButton.TabIndex = 1;
            this.startStopButton.Text = "Start";
            this.startStopButton.UseVisualStyleBackColor = true;
            this.startStopButton.Click += new System.EventHandler(this.StartStopButton_Click);
            // 
            // resetButton
            // 
            this.resetButton.Location = new System.Drawing.Point(82, 56);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(70, 23);
            this.resetButton.TabIndex = 2;
            this.resetButton.Text = "Reset";
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // snapshotButton
            // 
            this.snapshotButton.Location = new System.Drawing.Point(158, 56);
            this.snapshotButton.Name = "snapshotButton";
            this.snapshotButton.Size = new System.Drawing.Size(80, 23);
            this.snapshotButton.TabIndex = 3;
            this.snapshotButton.Text = "Snapshot";
            this.snapshotButton.UseVisualStyleBackColor = true;
            this.snapshotButton.Click += new System.EventHandler(this.SnapshotButton_Click);
            // 
            // viewSnapshotsButton
            // 
            this.viewSnapshotsButton.Location = new System.Drawing.Point(244, 56);
            this.viewSnapshotsButton.Name = "viewSnapshotsButton";
            this.viewSnapshotsButton.Size = new System.Drawing.Size(100, 23);
            this.viewSnapshotsButton.TabIndex = 4;
            this.viewSnapshotsButton.Text = "View Snapshots";
            this.viewSnapshotsButton.UseVisualStyleBackColor = true;
            this.viewSnapshotsButton.Click += new System.EventHandler(this.ViewSnapshotsButton_Click);
            // 
            // snapshotsListBox
            // 
            this.snapshotsListBox.Location = new System.Drawing.Point(6, 85);
            this.snapshotsListBox.Name = "snapshotsListBox";
            this.snapshotsListBox.Size = new System.Drawing.Size(338, 108);
            this.snapshotsListBox.TabIndex = 5;
            this.snapshotsListBox.Visible = false;
            // 
            // refreshTimer
            // 
            this.refreshTimer.Interval = 50;
            this.refreshTimer.Tick += new System.EventHandler(this.RefreshTimer_Tick);
            // 
            // TimerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 85);
            this.Controls.Add(this.snapshotsListBox);
            this.Controls.Add(this.viewSnapshotsButton);
            this.Controls.Add(this.snapshotButton);
            this.Controls.Add(this.resetButton);
            this.Controls.Add(this.startStopButton);
            this.Controls.Add(this.elapsedLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TimerForm";
            this.ShowIcon = false;
            this.Text = "Timer";
            this.ResumeLayout(false);

        }

        #endregion

        private Label elapsedLabel;
        private Button startStopButton;
        private Button resetButton;
        private Button snapshotButton;
        private Button viewSnapshotsButton;
        private ListBox snapshotsListBox;
        private Timer refreshTimer;
    }
}
