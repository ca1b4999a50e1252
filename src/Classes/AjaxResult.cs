/*
 * Carry a reply from the feature service once read from JSON: a success flag and message, plus
 * version and download details for the current-version check.
 */
using System;

namespace BrateTro.WinLaunch.Classes
{
    public class AjaxResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }

    public class CurrentVersionAjaxResult : AjaxResult
    {
        public bool CurrentVersionIsNewer { get; set; }
        public string CurrentVersion { get; set; }
        public DateTime Released { get; set; }
        public string ProductPage { get; set; }
        public string DownloadPage { get; set; }
        public string DownloadLink { get; set; }
    }
}
