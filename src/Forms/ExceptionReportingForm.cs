using System;
using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;

namespace BrateTro.WinLaunch.Forms
{
    /// <summary>
    /// Shows a crash that reached Program and lets the user send it to the feature service.
    /// </summary>
    public partial class ExceptionReportingForm : Form
    {
        private readonly Exception _exception;

        public ExceptionReportingForm(Exception exception)
        {
            this.InitializeComponent();

            this._exception = exception;
            this.descriptionTextBox.Text = ExceptionHelper.GetExceptionDescription("Application Crash", exception);
            this.statusLabel.Text = string.Empty;
        }

        #region event handlers

        /// <summary>
        /// Sends the exception and its inner ones; a failure is shown here and never thrown.
        /// </summary>
        private void SendReportButton_Click(object sender, EventArgs e)
        {
            try
            {
                FeatureService.ReportException(this._exception);
                this.statusLabel.Text = "The report was sent. Thank you.";
            }
            catch (Exception exception)
            {
                this.statusLabel.Text = string.Format("The report could not be sent: {0}", exception.GetBaseException().Message);
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
