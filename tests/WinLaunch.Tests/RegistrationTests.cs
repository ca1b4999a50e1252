/*
 * Tests the license check and the registration form against the per-user registry value that holds
 * the license key. Each test sets or clears that value first and clears it again in a finally
 * block, so a failed assertion leaves no key behind for later tests. The first test runs the check
 * through a BarForm and answers the registration form as soon as it appears. The second drives the
 * form directly, with outgoing requests sent to an unreachable proxy.
 */
using System;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;
using BrateTro.WinLaunch.Forms;
using Microsoft.Win32;
using Xunit;
using static BrateTro.WinLaunch.Tests.Gui;

namespace BrateTro.WinLaunch.Tests
{
    public class RegistrationTests
    {
        /// <summary>
        /// Passing null removes the value, and DeleteValue with false does not throw when the value
        /// is absent. Any other string is stored under the same subkey, which CreateSubKey opens or
        /// creates.
        /// </summary>
        private static void SetLicenseKey(string key)
        {
            using (var regKey = Registry.CurrentUser.CreateSubKey(@"Software\BrateTro\WinLaunch"))
            {
                if (key == null) regKey.DeleteValue(Utils.LicenseKeySetting, false);
                else regKey.SetValue(Utils.LicenseKeySetting, key);
            }
        }

        [Theory]
        [InlineData(null)]
        [InlineData("UNCONFIRMED-KEY")]
        public void WithoutAConfirmedKeyTheFormIsShownAndCancelFailsTheCheck(string storedKey)
        {
            SetLicenseKey(storedKey);
            try
            {
                Gui.Run(() =>
                {
                    using (var bar = new BarForm())
                    {
                        var shown = false;
                        bool passed;
                        // The handler clicks cancel once the registration form is shown, so
                        // CheckLicense can return. shown records that the form appeared at all.
                        using (new WhenShown<RegistrationForm>(form =>
                        {
                            shown = true;
                            Get<Button>(form, "cancelButton").PerformClick();
                        }))
                            passed = Utils.CheckLicense(bar);

                        Assert.True(shown);
                        Assert.False(passed);
                    }
                });
                // Cancelling must leave the stored value as it was, whether that is null or the
                // unconfirmed key.
                Assert.Equal(storedKey, Utils.GetRegSetting(Utils.LicenseKeySetting));
            }
            finally
            {
                SetLicenseKey(null);
            }
        }

        [Theory]
        [InlineData("  ", "Please enter a license key.")]
        [InlineData("SOME-KEY", "The license service cannot be reached. Please try again later.")]
        public void RegisterReportsAnEmptyKeyOrAnUnreachableServiceAndStaysOpen(string key, string message)
        {
            // Requests go to a proxy on a closed port, so the service cannot be reached here and an
            // empty key would be reported as that if it were sent.
            var proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://localhost:9");
            try
            {
                using (var form = new RegistrationForm())
                {
                    form.Show();
                    Get<TextBox>(form, "licenseKeyTextBox").Text = key;
                    Get<Button>(form, "registerButton").PerformClick();

                    Assert.Equal(message, Get<Label>(form, "messageLabel").Text);
                    Assert.True(form.Visible);
                    // In both cases the form stays open without an OK result, and no key reaches
                    // the registry.
                    Assert.NotEqual(DialogResult.OK, form.DialogResult);
                    Assert.Null(Utils.GetRegSetting(Utils.LicenseKeySetting));
                }
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
        }
    }
}
