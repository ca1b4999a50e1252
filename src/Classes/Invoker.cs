using System;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace BrateTro.WinLaunch.Classes
{
    public static class Invoker
    {
        /// <summary>
        /// Runs the delegate on the control's UI thread and waits for it; an
        /// InvalidOperationException is swallowed, so the call may silently not run.
        /// </summary>
        public static void SafeInvoke(this Control control, Delegate method, params object[] args)
        {
            try
            {
                control.Invoke(method, args);
            }
            catch (InvalidOperationException)
            {
                // This can happen if the handler fires from a thread without a message pump
            }
        }
    }
}
