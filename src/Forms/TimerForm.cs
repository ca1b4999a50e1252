/*
 * Runs a stopwatch whose elapsed time is shown in a label, which a refresh timer updates only
 * while the watch runs. The start/stop, reset and snapshot buttons change the watch, the refresh
 * timer and the button caption together. Each click first reports its own usage id to
 * FeatureService. Snapshots build up in a list that is shown only when asked for, and a reset
 * leaves them in place.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;

namespace BrateTro.WinLaunch.Forms
{
    /// <summary>
    /// A stopwatch. Each window has its own watch and its own snapshots.
    /// </summary>
    public partial class TimerForm : Form
    {
        private readonly Stopwatch _stopwatch = new Stopwatch();
        /// <summary>
        /// Elapsed times in the order they were taken; nothing clears them, not even a reset.
        /// </summary>
        private readonly List<TimeSpan> _snapshots = new List<TimeSpan>();

        public TimerForm()
        {
            this.InitializeComponent();
            // Fills the label at once, because no tick comes while the watch is stopped.
            this.ShowElapsed();
        }

        private void ShowElapsed()
        {
            this.elapsedLabel.Text = this._stopwatch.Elapsed.ToTimeString();
        }

        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            this.ShowElapsed();
        }

        private void StartStopButton_Click(object sender, EventArgs e)
        {
            if (this._stopwatch.IsRunning)
            {
                FeatureService.FeatureUsed("3A19F907-F3B8-452E-A7ED-81148A7DCCA9");

                this._stopwatch.Stop();
                this.refreshTimer.Stop();
                this.startStopButton.Text = "Start";
            }
            else
            {
                FeatureService.FeatureUsed("84176280-1321-4DEC-9B8F-F77CDAAB3B23");

                this._stopwatch.Start();
                this.refreshTimer.Start();
                this.startStopButton.Text = "Stop";
            }
            // Runs after either branch, so a stop shows the exact stopped time rather than the
            // value from the last tick.
            this.ShowElapsed();
        }

        private void ResetButton_Click(object sender, EventArgs e)
        {
            FeatureService.FeatureUsed("7341A23F-10B2-4B3D-9A0B-2750DB1D9596");

            // Back to zero and stopped; the snapshots are kept.
            this._stopwatch.Reset();
            this.refreshTimer.Stop();
            this.startStopButton.Text = "Start";
            this.ShowElapsed();
        }

        private void SnapshotButton_Click(object sender, EventArgs e)
        {
            FeatureService.FeatureUsed("9249376E-63CD-4363-8930-DB7D117734F2");

            this._snapshots.Add(this._stopwatch.Elapsed);
        }

        private void ViewSnapshotsButton_Click(object sender, EventArgs e)
        {
            FeatureService.FeatureUsed("7E2F4E28-058A-495D-B221-AB7AA2FDB441");

            // Rebuilt from scratch on every click, so viewing twice lists each snapshot once,
            // numbered from 1: the third shows as "3: " and then its time.
            this.snapshotsListBox.Items.Clear();
            for (var i = 0; i < this._snapshots.Count; i++)
            {
                this.snapshotsListBox.Items.Add(string.Format("{0}: {1}", i + 1, this._snapshots[i].ToTimeString()));
            }

            if (!this.snapshotsListBox.Visible)
            {
                this.snapshotsListBox.Visible = true;
                // This runs only on the first view. The window grows to the list's bottom edge
                // plus 6 pixels, so the list that has just been made visible fits.
                this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, this.snapshotsListBox.Bottom + 6);
            }
        }
    }
}
