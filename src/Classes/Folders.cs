/*
 * Builds the launcher's storage paths under the user's documents folder: a WinLaunch1 root with
 * Config and Shortcuts subfolders inside it. Each property recomputes its path on every read and
 * creates no folder.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BrateTro.WinLaunch.Classes
{
    #region Folders

    public static class Folders
    {
        public static string MyDocumentsFolder
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.Personal); }
        }

        public static string LanucherStorageFolder
        {
            get { return Path.Combine(MyDocumentsFolder, @"WinLaunch1"); }
        }

        public static string LanucherConfigFolder
        {
            get { return Path.Combine(LanucherStorageFolder, @"Config"); }
        }

        public static string LanucherShortcutsFolder
        {
            get { return Path.Combine(LanucherStorageFolder, @"Shortcuts"); }
        }
    }
    #endregion
}
