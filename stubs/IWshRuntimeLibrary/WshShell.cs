// Stand-in for the Windows Script Host object model (IWshRuntimeLibrary), which this machine
// lacks: only the members WinLaunch calls. A .lnk is kept as plain text, one "Field=value" line
// each; a .url is read as the [InternetShortcut] file it is.
using System;
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string Arguments { get; set; }
        string Description { get; set; }
        string WorkingDirectory { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public class IWshShell_Class
    {
        /// <summary>
        /// An IWshURLShortcut_Class for a .url path, else an IWshShortcut_Class; an existing file
        /// is read.
        /// </summary>
        public object CreateShortcut(string pathLink)
        {
            if (pathLink.EndsWith(".url", StringComparison.OrdinalIgnoreCase))
                return new IWshURLShortcut_Class(pathLink);
            return new IWshShortcut_Class(pathLink);
        }
    }

    public class WshShell : IWshShell_Class
    {
    }

    public class IWshShortcut_Class : IWshShortcut
    {
        private string _iconLocation = ",0";

        public IWshShortcut_Class(string fullName)
        {
            FullName = fullName;
            TargetPath = Arguments = Description = WorkingDirectory = string.Empty;
            if (!File.Exists(fullName)) return;
            foreach (var line in File.ReadAllLines(fullName))
            {
                var n = line.IndexOf('=');
                if (n < 0) continue;
                var value = line.Substring(n + 1);
                switch (line.Substring(0, n))
                {
                    case "TargetPath": TargetPath = value; break;
                    case "Arguments": Arguments = value; break;
                    case "Description": Description = value; break;
                    case "WorkingDirectory": WorkingDirectory = value; break;
                    case "IconLocation": IconLocation = value; break;
                }
            }
        }

        private string FullName { get; set; }
        public string TargetPath { get; set; }
        public string Arguments { get; set; }
        public string Description { get; set; }
        public string WorkingDirectory { get; set; }

        /// <summary>
        /// ",0" while the shortcut names no icon.
        /// </summary>
        public string IconLocation
        {
            get { return _iconLocation; }
            set { _iconLocation = string.IsNullOrEmpty(value) ? ",0" : value; }
        }

        public void Save()
        {
            File.WriteAllLines(FullName, new[]
            {
                "TargetPath=" + TargetPath,
                "Arguments=" + Arguments,
                "Description=" + Description,
                "WorkingDirectory=" + WorkingDirectory,
                "IconLocation=" + IconLocation
            });
        }
    }

    public class IWshURLShortcut_Class
    {
        public IWshURLShortcut_Class(string fullName)
        {
            TargetPath = string.Empty;
            if (!File.Exists(fullName)) return;
            foreach (var line in File.ReadAllLines(fullName))
            {
                if (line.StartsWith("URL=", StringComparison.OrdinalIgnoreCase))
                    TargetPath = line.Substring(4).Trim();
            }
        }

        public string TargetPath { get; set; }
    }
}
