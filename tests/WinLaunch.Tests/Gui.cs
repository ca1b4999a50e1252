using System;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace BrateTro.WinLaunch.Tests
{
    /// <summary>
    /// Runs a test body on a fresh thread, as the bar runs on its own: BarForm names its thread
    /// "GuiThread", and a thread can be named only once.
    /// </summary>
    public static class Gui
    {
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
    }
}
