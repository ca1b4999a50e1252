/*
 * Checks the crash report window. It must show the crash description read-only, and sending the
 * report through an HTTP proxy that refuses the connection must report a failure. The crash has an
 * inner cause, so the description's handling of nested exceptions can be seen.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;
using BrateTro.WinLaunch.Forms;
using Xunit;

namespace BrateTro.WinLaunch.Tests
{
    public class ExceptionReportingTests
    {
        /// <summary>
        /// The inner FormatException gives a message distinct from the outer one, and the
        /// description must include it.
        /// </summary>
        private static readonly Exception Crash =
            new InvalidOperationException("outer", new FormatException("innermost cause"));

        [Fact]
        public void ShowsTheCrashReadOnly()
        {
            using (var form = new ExceptionReportingForm(Crash))
            {
                var description = Gui.Get<TextBox>(form, "descriptionTextBox");
                Assert.True(description.ReadOnly);
                Assert.Equal(ExceptionHelper.GetExceptionDescription("Application Crash", Crash), description.Text);
                Assert.Contains("Message = [innermost cause]", description.Text);
            }
        }

        /// <summary>
        /// A proxy that answers every request with 502 stands for an unreachable service, with no
        /// hosts file and no stand-in; it also shows where Send Report sent the report.
        /// </summary>
        [Fact]
        public async Task SendReportToAnUnreachableServiceSaysItFailed()
        {
            // Port 0 lets the system pick a free loopback port, which is read back from
            // LocalEndpoint for the proxy.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var requestLine = Gui.AnswerOnce(listener, System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 502 Bad Gateway\r\nContent-Length: 0\r\n\r\n"));
            var proxy = WebRequest.DefaultWebProxy;
            // All web requests now go through the listener, and the old proxy is restored in
            // finally.
            WebRequest.DefaultWebProxy = new WebProxy(IPAddress.Loopback.ToString(), ((IPEndPoint) listener.LocalEndpoint).Port);
            try
            {
                using (var form = new ExceptionReportingForm(Crash))
                {
                    form.Show();
                    Gui.Get<Button>(form, "sendReportButton").PerformClick();
                    Assert.StartsWith("The report could not be sent", Gui.Get<Label>(form, "statusLabel").Text);
                }
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
                listener.Stop();
            }
            // An HTTPS request through a proxy opens with CONNECT host:443, so the request line
            // shows the report went to the feature service's domain.
            Assert.StartsWith("CONNECT " + FeatureService.FeatureServiceDomain + ":443 ", await requestLine);
        }
    }
}
