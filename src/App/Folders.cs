/*
 * Resolves the per-user folder tree: the local application data folder, then BrateTro, then
 * WinLaunch, with Config and Logs beneath it. Each property recomputes its path on every read and
 * nothing is cached. ConfigFolder can be redirected by the ConfigFolderOverride app setting, which
 * is returned only after the folder is created or passes a write test. Failures go to the
 * exception log and fall back to the default Config folder.
 */
using System;
using System.Configuration;
using System.IO;
using BrateTro.WinLaunch.Classes;

namespace BrateTro.WinLaunch.App
{
    public static class Folders
    {
        public static string LocalAppDataFolder
        {
            get
            {
                return System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
            }
        }

        public static string BrateTroFolder
        {
            get
            {
                return Path.Combine(LocalAppDataFolder, "BrateTro");
            }
        }

        public static string WinLaunchFolder
        {
            get
            {
                return Path.Combine(BrateTroFolder, "WinLaunch");
            }
        }

        public static string ConfigFolder
        {
            get
            {
                try
                {
                    // A missing key yields null, which skips the override and returns the default
                    // path below.
                    string configFolderOverride = ConfigurationManager.AppSettings["ConfigFolderOverride"];
                    if (! string.IsNullOrEmpty(configFolderOverride))
                    {
                        // if it doesn't exist, try to create it - that should expose any glaring problems
                        if (! Directory.Exists(configFolderOverride))
                        {
                            try
                            {
                                Directory.CreateDirectory(configFolderOverride);
                                // A folder created here is returned straight away, without the
                                // write test below.
                                return configFolderOverride;
                            }
                            catch (Exception ex)
                            {
                                // After logging, control falls through to the write test rather
                                // than returning the default; if that test throws, the outer catch
                                // logs a second entry and the default path is used.
                                LogException("Exception creating config folder override. Reverting to default config folder.", ex);
                            }
                        }

                        // check if we can write a file to it (may not have permissions or exist)

                        var tmpFile = System.Guid.NewGuid().ToString();
                        // A GUID name avoids overwriting any file already in the folder.
                        var tmpFilePath = Path.Combine(configFolderOverride, tmpFile);

                        // A failure in either the write or the delete throws to the outer catch,
                        // so an unwritable override is not returned.
                        File.WriteAllText(tmpFilePath, "test - ignore - delete");
                        File.Delete(tmpFilePath);

                        return configFolderOverride;
                    }
                }
                catch (Exception ex)
                {
                    LogException("Unexpected error checking config folder override settings. Reverting to default config folder.", ex);
                }

                // Default path, for example <LocalAppData>\BrateTro\WinLaunch\Config.
                return Path.Combine(WinLaunchFolder, "Config");
            }
        }

        /// <summary>
        /// Writes three lines to the exception log: the description, then the type and the message
        /// of the innermost exception from GetBaseException.
        /// </summary>
        private static void LogException(string description, Exception exception)
        {
            var logFile = new LogFile(Files.ExceptionLog);
            logFile.Write(description);

            var baseExceptionType = exception.GetBaseException().GetType().ToString();
            var message = exception.GetBaseException().Message;

            logFile.Write(string.Format(@"Type = {0}", baseExceptionType));
            logFile.Write(string.Format(@"Message = {0}", message));
        }

        public static string LogsFolder
        {
            get
            {
                // The logs folder ignores the config override and always sits under
                // WinLaunchFolder.
                return Path.Combine(WinLaunchFolder, "Logs");
            }
        }
    }
}
