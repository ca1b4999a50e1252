/*
 * Supplies the full paths of the three log files, all inside Folders.LogsFolder. The static
 * constructor runs before the first member access and creates the config and logs folders if they
 * are missing, so callers can open these paths without creating directories first.
 */
using System.IO;

namespace BrateTro.WinLaunch.App
{
    public static class Files
    {
        static Files()
        {
            if (!Directory.Exists(Folders.ConfigFolder))
            {
                Directory.CreateDirectory(Folders.ConfigFolder);
            }
            if (!Directory.Exists(Folders.LogsFolder))
            {
                Directory.CreateDirectory(Folders.LogsFolder);
            }
        }

        public static string WinLaunchLog
        {
            get
            {
                return Path.Combine(Folders.LogsFolder, "WinLaunch.log");
            }
        }

        public static string ExceptionLog
        {
            get
            {
                return Path.Combine(Folders.LogsFolder, "WinLaunch_Exception.log");
            }
        }

        public static string FeatureServiceExceptionLog
        {
            get
            {
                return Path.Combine(Folders.LogsFolder, "WinLaunch_FeatureService_Exception.log");
            }
        }
    }
}
