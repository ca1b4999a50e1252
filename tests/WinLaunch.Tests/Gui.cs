using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;
using BrateTro.WinLaunch.Controls;
using BrateTro.WinLaunch.Forms;
using Xunit;

// Windows Forms under Mono draws text through libraries that are not safe to use from two threads
// at once, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrateTro.WinLaunch.Tests
{
    public static class Gui
    {
        /// <summary>
        /// Runs a test body on a fresh thread, as the bar runs on its own: BarForm names its thread
        /// "GuiThread", and a thread can be named only once.
        /// </summary>
        public static void Run(Action action)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    action();
                }
                catch (Exception exception)
                {
                    error = exception;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// A bar shown as Program shows it: with no confirmed licence the registration form opens
        /// and is cancelled, so what BarForm_Load guards is left for the test to call.
        /// </summary>
        public static void WithBar(Action<BarForm> test)
        {
            Run(() =>
            {
                using (var bar = new BarForm())
                {
                    using (new WhenShown<RegistrationForm>(form => form.Close()))
                        bar.Show();
                    test(bar);
                }
            });
        }

        /// <summary>
        /// Calls what BarForm_Load guards (Init at the configured icon size) and pumps until the
        /// menus are loaded; gives the bar's menu buttons by index.
        /// </summary>
        internal static Dictionary<int, MenuUserControl> LoadMenus(BarForm bar)
        {
            const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(BarForm).GetMethod("Init", Private).Invoke(bar, new object[] { LauncherConfig.Instance().ButtonIconSize });
            Until(() => (bool) typeof(BarForm).GetField("_initComplete", Private).GetValue(bar));
            return (Dictionary<int, MenuUserControl>) typeof(BarForm).GetField("_menuUserControlDictionary", Private).GetValue(bar);
        }

        /// <summary>
        /// Runs act on the T that ShowDialog opens on this thread, from a timer ticking in its
        /// modal loop; act must close it. Any failure closes it too and is rethrown by Dispose.
        /// </summary>
        internal sealed class WhenShown<T> : IDisposable where T : Form
        {
            private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer {Interval = 100};
            private Exception _error;

            public WhenShown(Action<T> act)
            {
                _timer.Tick += (s, e) =>
                {
                    var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !f.InvokeRequired);
                    if (form == null) return;
                    _timer.Stop();
                    try { act(form); }
                    catch (Exception ex) { _error = ex; form.Close(); }
                };
                _timer.Start();
            }

            public void Dispose()
            {
                _timer.Dispose();
                if (_error != null) throw _error;
            }
        }

        internal static T Get<T>(Control parent, string name) where T : Control
        {
            return (T) parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Answers the next modal box (a MessageBox) shown on this thread, the newest modal form.
        /// </summary>
        public static void AnswerMessageBox(DialogResult answer)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (box == null) return;
                timer.Dispose();
                box.DialogResult = answer;
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the first request on listener with reply once its headers and body are read;
        /// gives the request line.
        /// </summary>
        public static Task<string> AnswerOnce(TcpListener listener, byte[] reply)
        {
            return Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                using (var stream = client.GetStream())
                {
                    var reader = new StreamReader(stream, System.Text.Encoding.ASCII);
                    string requestLine = reader.ReadLine();
                    int length = 0;
                    for (string line; !string.IsNullOrEmpty(line = reader.ReadLine());)
                        if (line.StartsWith("Content-Length:")) length = int.Parse(line.Substring(15));
                    reader.Read(new char[length], 0, length);
                    stream.Write(reply, 0, reply.Length);
                    return requestLine;
                }
            });
        }

        /// <summary>
        /// Pumps this thread's messages until the condition holds, for at most ten seconds.
        /// </summary>
        public static void Until(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition());
        }
    }
}
