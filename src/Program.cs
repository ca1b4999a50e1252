/*
 * Starts the launcher as a single instance guarded by a named mutex, logs startup, and then runs
 * BarForm until it closes. Exceptions from the UI thread, from other threads, or from
 * Application.Run itself all reach ShowExceptionReportingForm. That method increments a registry
 * crash counter, logs the innermost exception and shows a report form modally. The mutex is
 * released in finally, even after a crash report.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;
using BrateTro.WinLaunch.Forms;

namespace BrateTro.WinLaunch
{
	static class Program
	{
		private static readonly LogFile LogFile = new LogFile("Launcher");

		public static string InstallationId = RegistrySettings.InstallationId.ToString().ToUpper();

		/// <summary>
		/// Prevents multiple executions.
		/// </summary>
		private static readonly System.Threading.Mutex Mutex = new System.Threading.Mutex(false, @"bratetro.com WinLaunch");

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		/// <param name="args"></param>
		[STAThread]
		static void Main(string[] args)
		{
			LogFile.Write("Startup...");

			// Wait (with a timeout) in case the previous application is still
			// in the process of shutting down. If the application is already
			// running, this will error immediately and be obvious to the user.
			if (!Mutex.WaitOne(TimeSpan.FromSeconds(2), false))
			{
				MessageBox.Show(@"WinLaunch is already running.",
					@"Cannot Start WinLaunch");
				return;
			}

			AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;

			// This must run before any control is created; CatchException sends UI-thread
			// exceptions to ThreadException instead of the default error dialog.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			Application.ThreadException += ApplicationThreadException;

			try
			{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

				Application.Run(new BarForm());
			}
			catch (Exception exception)
			{
				ShowExceptionReportingForm(exception);
			}
			finally
			{
				Mutex.ReleaseMutex();
			}
		}

		private static void ApplicationThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			if (e.Exception != null)
			{
				ShowExceptionReportingForm(e.Exception);
			}
		}

		private static void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			// ExceptionObject is typed as object, so a thrown value that is not an Exception is
			// not reported.
			Exception exception = e.ExceptionObject as Exception;
			if (exception != null)
			{
				ShowExceptionReportingForm(exception);
			}
		}

		private static void ShowExceptionReportingForm(Exception exception)
		{
			int exceptionCount;
			// A missing or non-numeric setting restarts the count at 0; a stored "4" is written
			// back as "5".
			if (!int.TryParse(Utils.GetRegSetting("ExceptionCounter"), out exceptionCount))
			{
				exceptionCount = 0;
			}
			FeatureService.InstallationAttribute("ExceptionCounter", (++exceptionCount).ToString());

			LogFile.Write("Application Crash; BrateTro.WinLaunch.Program.Main");
			// The innermost InnerException is logged, while the form below still receives the
			// outer exception.
			Exception realException = exception.GetBaseException();
			string type = realException.GetType().ToString();
			string message = realException.Message;
			string stackTrace = realException.StackTrace;
			LogFile.Write($"Type = {type}");
			LogFile.Write($"Message = {message}");
			LogFile.Write($"StackTrace = {stackTrace}");

			var f = new ExceptionReportingForm(exception);
			f.ShowDialog();
		}
	}
}
