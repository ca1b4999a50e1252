using System;
using System.Drawing;
using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;

namespace BrateTro.WinLaunch.Forms
{
    public partial class CalendarForm : Form
    {
        public CalendarForm()
        {
            this.InitializeComponent();

            // Set the window position
            LauncherConfig.Instance().CalendarWindowPositionAndSize.Apply(this);
            this.FitMonths();
        }

        /// <summary>
        /// Shows as many months as fit in the window, at least one.
        /// </summary>
        private void FitMonths()
        {
            Size month = this.monthCalendar.SingleMonthSize;
            if (month.Width <= 0 || month.Height <= 0) return;

            this.monthCalendar.CalendarDimensions = new Size(
                Math.Max(1, this.ClientSize.Width / month.Width),
                Math.Max(1, this.ClientSize.Height / month.Height));
        }

        private void CalendarForm_Resize(object sender, EventArgs e)
        {
            this.FitMonths();
        }

        private void CalendarForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            FeatureService.FeatureUsed("62349450-BFAB-4A2C-8E15-2D80E71DCDF4");

            // Save the current position and size before closing
            LauncherConfig.Instance().CalendarWindowPositionAndSize.Save(this);
            LauncherConfig.Save();
        }
    }
}
