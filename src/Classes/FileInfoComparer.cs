/*
 * Orders FileInfo objects by their name alone, ignoring case under the current culture's rules.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace BrateTro.WinLaunch.Classes
{
    class FileInfoComparer : IComparer<FileInfo>
    {
        public int Compare(FileInfo x, FileInfo y)
        {
            return string.Compare(x.Name, y.Name, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
