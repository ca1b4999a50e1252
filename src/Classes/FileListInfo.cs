/*
 * Pairs a file's FileInfo with a directory, joining that directory and the file's name into
 * FullPath.
 */
using System.IO;

namespace BrateTro.WinLaunch.Classes
{
    public class FileListInfo
    {
        public FileInfo FileInfo { get; set; }
        public string Directory { get; set; }
        public string FullPath 
        {
            get { return Path.Combine(Directory, FileInfo.Name); } 
        }        
    }
}
