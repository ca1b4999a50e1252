/*
 * Reads settings through Utils.GetRegSetting and turns them into typed values: a GUID made on the
 * first read, and flags that default to false.
 */
using System;

namespace BrateTro.WinLaunch.Classes
{
    /// <summary>
    /// Settings kept in the registry beside the installation attributes; a flag is false while
    /// unset.
    /// </summary>
    public static class RegistrySettings
    {
        public static Guid InstallationId
        {
            get
            {
                Guid installationId;
                // A missing or unparseable value gets a fresh GUID, written back under the same
                // name so that later reads find it.
                if (!Guid.TryParse(Utils.GetRegSetting("InstallationId"), out installationId))
                {
                    installationId = Guid.NewGuid();
                    Utils.SetRegSetting("InstallationId", installationId.ToString());
                }
                return installationId;
            }
        }

        public static bool ExceptionLoggingEnabled
        {
            get { return GetFlag("ExceptionLoggingEnabled"); }
        }

        public static bool AllowFeatureService
        {
            get { return GetFlag("AllowFeatureService"); }
        }

        private static bool GetFlag(string name)
        {
            bool value;
            // Null, empty, or any text other than a case-insensitive true or false reads as false.
            return bool.TryParse(Utils.GetRegSetting(name), out value) && value;
        }
    }
}
