using System;
using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;

namespace BrateTro.WinLaunch.Forms
{
    /// <summary>
    /// Shows the installation id and sends a licence key to the licence service. Only a key the
    /// service confirms is kept, and only then does the form close with OK; a refused key or an
    /// unreachable service is reported on the form, which stays open.
    /// </summary>
    public partial class RegistrationForm : Form
    {
        public RegistrationForm()
        {
            InitializeComponent();

            installationIdTextBox.Text = Program.InstallationId;
        }

        private void RegisterButton_Click(object sender, EventArgs e)
        {
            var licenseKey = licenseKeyTextBox.Text.Trim();

            // Nothing is sent for an empty key.
            if (licenseKey.Length == 0)
            {
                messageLabel.Text = "Please enter a license key.";
                return;
            }

            // Blocks for up to the service's 10 second timeout.
            var result = FeatureService.CheckLicense(licenseKey);
            if (result == null)
            {
                messageLabel.Text = "The license service cannot be reached. Please try again later.";
                return;
            }
            if (!result.Success)
            {
                messageLabel.Text = string.Format("The license key was refused. {0}", result.Message);
                return;
            }

            Utils.SetRegSetting(Utils.LicenseKeySetting, licenseKey);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
