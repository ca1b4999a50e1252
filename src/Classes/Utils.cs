/*
 * Writes timestamped log lines to per-day files and gathers static helpers for registry settings,
 * a licence check, StringBuilder extensions, path strings, MD5 hex digests, HTTP GET and POST
 * calls, exception text, TimeSpan text, screen checks, file-name ordering and app.config lookups.
 * LogFile resolves its path through the FileName setter and getter and uses Utils.FileDirectory
 * when it opens a file; GetLogDirectory uses Utils.StripNonFileNameChars. Most GetHtml,
 * GetWebBytes and GetExceptionDescription overloads only fill in defaults and forward to one
 * fuller overload. ConfigHelper.GetString is the base of GetInt32 and the defaulting overload, and
 * its failures surface as ConfigurationErrorsException.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Net;
using System.Drawing;
using System.Linq;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BrateTro.WinLaunch.Classes
{
    /// <summary>
    /// Appends lines to a file whose path is a template with date and time placeholders, so the
    /// real path can change between writes. All opening, writing and closing inside Write happens
    /// under one lock.
    /// </summary>
    public class LogFile : IDisposable
    {
        /// <summary>
        /// When true, one stream stays open across writes and is replaced only when the resolved
        /// path changes. When false, each Write opens and closes the file.
        /// </summary>
        readonly bool _optionKeepOpen;
        /// <summary>
        /// Holds the template with the "&lt;datestring/&gt;" and "&lt;timestring/&gt;" placeholders
        /// still in it. The FileName getter resolves them.
        /// </summary>
        string _fileName = "";
        /// <summary>
        /// Resolved path of the stream that is open now, or "" when none is. Write compares it with
        /// FileName to decide whether to reopen.
        /// </summary>
        string _lastOpenFileName = "";
        StreamWriter _fileStream;
        /// <summary>
        /// Serializes Open, the write and Close, so threads that share one LogFile do not
        /// interleave or swap streams.
        /// </summary>
        readonly object _lockObject = new object();

        readonly bool _optionAddCrLf = true;
        readonly bool _optionAddDateTime = true;
        /// <summary>
        /// Field initializers run before any constructor body, so the FileName setter sees "log"
        /// unless the ext argument has been assigned first.
        /// </summary>
        readonly string _optionExt = "log";

        /// <summary>
        /// When true, Write swallows every exception from opening, writing or closing, so logging
        /// cannot stop the caller.
        /// </summary>
        public bool IgnoreExceptions = true;

        public LogFile()
        {
            // Resolves to c:\logfiles\logfile_<datestring/>.log through the setter.
            FileName = "logfile";
        }

        public LogFile(string filename)
        {
            FileName = filename;
        }

        public LogFile(string filename, bool keepOpen)
        {
            FileName = filename;
            _optionKeepOpen = keepOpen;
        }

        public LogFile(string filename, bool keepOpen, bool addDateTime)
        {
            FileName = filename;
            _optionKeepOpen = keepOpen;
            _optionAddDateTime = addDateTime;
        }

        public LogFile(string filename, bool keepOpen, bool addDateTime, bool addCrLf)
        {
            FileName = filename;
            _optionKeepOpen = keepOpen;
            _optionAddDateTime = addDateTime;
            _optionAddCrLf = addCrLf;
        }

        public LogFile(string filename, bool keepOpen, bool addDateTime, bool addCrLf, string ext)
        {
            // Must come before the FileName assignment, because the setter strips and appends
            // _optionExt; in the other order the default "log" would be applied.
            _optionExt = ext;
            FileName = filename;
            _optionKeepOpen = keepOpen;
            _optionAddDateTime = addDateTime;
            _optionAddCrLf = addCrLf;
        }

        public string FileName
        {
            get
            {
                // Placeholders are replaced on every read using the current clock, so the same
                // template gives a new path once the day changes.
                return _fileName.Replace("<datestring/>", DateString).Replace("<timestring/>", TimeString);
            }

            set
            {
                // Worked example with the default "log" extension: "App.Log" is lowercased to
                // "app.log", cut to "app", becomes "app_<datestring/>", then
                // "c:\logfiles\app_<datestring/>", and finally
                // "c:\logfiles\app_<datestring/>.log".
                var name = value;
                // The whole path is lowercased, directory included; the placeholders are
                // lowercase, so they survive.
                name = name.ToLower();
                // Only the exact "." + extension suffix is cut, so "catalog.log" keeps "catalog".
                if (name.EndsWith("." + _optionExt))
                    name = name.Substring(0, name.Length - _optionExt.Length - 1);
                // The date placeholder is added only when it is missing.
                if (name.IndexOf("<datestring/>", StringComparison.Ordinal) < 0)
                    name = name + "_<datestring/>";
                // A name counts as rooted if ":\" appears after position 0 or "\\" appears anywhere,
                // so UNC paths that start with "\\" are kept. Relative names get the fixed
                // c:\logfiles\ prefix.
                if (name.IndexOf(":\\", StringComparison.Ordinal) <= 0 && name.IndexOf("\\\\", StringComparison.Ordinal) < 0) name = "c:\\logfiles\\" + name;
                // The check has no dot, so a name with its own placeholder that already ends in
                // the letters of the extension, such as "<datestring/>_catalog", gets no ".log".
                // An empty extension adds nothing.
                if (!name.EndsWith(_optionExt) && _optionExt.Length > 0)
                    name = name + "." + _optionExt;
                _fileName = name;
            }
        }

        public string DateString
        {
            // Four-digit year, two-digit month and day joined by underscores. DateTime.Now is read
            // once for each part.
            get { return string.Format("{0:0000}_{1:00}_{2:00}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day); }
        }

        public string TimeString
        {
            // Two-digit hour, minute and second joined by dots. Colons are not valid in Windows
            // file names.
            get { return string.Format("{0:00}.{1:00}.{2:00}", DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second); }
        }

        public string DateTimeString
        {
            // Uses the current culture's default format. It only prefixes log lines and is never
            // part of a path.
            get { return DateTime.Now.ToString(); }
        }

        /// <summary>
        /// Closes any stream that is still open and ignores errors. Its main use is in keep-open
        /// mode, where the last stream otherwise stays open.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (_fileStream != null)
                    _fileStream.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resolves the path once, makes sure its directory and file exist, then opens it for
        /// appending, retrying when the file is busy.
        /// </summary>
        void Open()
        {
            var n = 0;

            // Releases the previous stream first, so a keep-open rollover to a new day's file does
            // not leave the old one open.
            if (_lastOpenFileName != "")
                Close();

            // The path is read once, so the file that is created and the file that is opened are
            // the same even if the clock crosses midnight in between.
            var filename = FileName;
            if (!File.Exists(filename))
            {
                // Returns everything up to and including the last backslash. The setter has always
                // added a rooted prefix, so there is one.
                var fileDir = Utils.FileDirectory(filename);
                if (!Directory.Exists(fileDir)) Directory.CreateDirectory(fileDir);
                using (var fs = File.Create(filename))
                {
                    fs.Close();
                }
            }
            // Retries up to five attempts. Failures 1 to 4 see n as 0, 1, 2 and 3, which is not
            // above 3, so the loop sleeps one second each time; failure 5 sees 4 and rethrows.
            do
            {
                try
                {
                    // File.AppendText writes UTF-8 at the end of the existing content.
                    _fileStream = File.AppendText(filename);
                    _lastOpenFileName = filename;
                    break;
                }
                catch (Exception)
                {
                    if (n++ > 3)
                        throw;

                    System.Threading.Thread.Sleep(1000);
                }
            } while (true);
        }

        /// <summary>
        /// Builds the line, then under the lock opens the file when needed, writes the line and
        /// closes it again unless keep-open is set.
        /// </summary>
        public void Write(string logMessage)
        {
            try
            {
                // The prefix uses the culture-formatted DateTimeString, which differs from the
                // underscore date in the file name.
                if (_optionAddDateTime)
                    logMessage = DateTimeString + " " + logMessage;
                if (_optionAddCrLf)
                    logMessage = logMessage + "\r\n";
                lock (_lockObject)
                {
                    // In keep-open mode, FileName is resolved again on every write, so the first
                    // write after midnight differs from _lastOpenFileName and opens the next day's
                    // file.
                    if (!_optionKeepOpen || _lastOpenFileName != FileName)
                        Open();
                    // There is no Flush, so in keep-open mode text reaches the disk only when the
                    // writer's buffer fills or on Close or Dispose.
                    _fileStream.Write(logMessage);
                    if (!_optionKeepOpen)
                        Close();
                }
            }
            catch (Exception)
            {
                // The finally block below still runs before the exception leaves.
                if (!IgnoreExceptions)
                    throw;
            }
            finally
            {
                try
                {
                    // When the file is not kept open, Close runs a second time here after the one
                    // inside the lock. Close on an already closed StreamWriter does not throw. It
                    // takes the lock too, so it cannot close another thread's freshly opened stream.
                    lock (_lockObject)
                    {
                        if (!_optionKeepOpen)
                            Close();
                    }
                }
                catch (Exception)
                {
                    if (!IgnoreExceptions)
                        throw;
                }
            }
        }

        /// <summary>
        /// Clearing the recorded name makes the next keep-open Write call Open again.
        /// </summary>
        void Close()
        {
            _lastOpenFileName = "";
            // Null until the first Open succeeds, so a failed first Open keeps its own exception.
            if (_fileStream != null)
                _fileStream.Close();
        }

        public static bool HasAppConfig(string appConfigKey)
        {
            // A key that is missing and a key whose value is "" both return false.
            return !string.IsNullOrEmpty(ConfigurationManager.AppSettings[appConfigKey]);
        }

        /// <summary>
        /// Tries D, then C, then E through Z, then B, and returns the first drive root that exists.
        /// A is returned without being checked.
        /// </summary>
        public static char GetLogDrive()
        {
            if (Directory.Exists("D:\\"))
                return 'D';
            if (Directory.Exists("C:\\"))
                return 'C';
            for (var i = (int) 'E'; i <= 'Z'; i++)
            {
                if (Directory.Exists(string.Format("{0}:\\", (char) i)))
                    return (char) i;
            }
            if (Directory.Exists("B:\\"))
                return 'B';
            return 'A';
        }

        public static string GetLogDirectory(string applicationName)
        {
            // Example: for "My:App" on a machine with a D drive the result is
            // "D:\LogFiles\MyApp\", because ':' is an invalid file-name character.
            return string.Format("{0}:\\LogFiles\\{1}\\", GetLogDrive(), Utils.StripNonFileNameChars(applicationName));
        }
    }

    public static class Utils
    {
        /// <summary>
        /// Relative to HKEY_CURRENT_USER. It is shared by GetRegSetting and SetRegSetting.
        /// </summary>
        private const string RegistryKeyPath = @"Software\BrateTro\WinLaunch";

        /// <summary>
        /// A string value under HKEY_CURRENT_USER\Software\BrateTro\WinLaunch, or null while unset.
        /// </summary>
        public static string GetRegSetting(string name)
        {
            // OpenSubKey opens the key read-only and gives null when it does not exist yet.
            using (var key = Registry.CurrentUser.OpenSubKey(RegistryKeyPath))
            {
                // "as string" turns values of other registry types, such as DWORD, into null as
                // well.
                return key == null ? null : key.GetValue(name) as string;
            }
        }

        public static void SetRegSetting(string name, string value)
        {
            // CreateSubKey creates the key or opens the existing one for writing.
            using (var key = Registry.CurrentUser.CreateSubKey(RegistryKeyPath))
            {
                // A string argument is stored as a REG_SZ value.
                key.SetValue(name, value);
            }
        }

        /// <summary>
        /// The registry value (GetRegSetting) holding the licence key that the service confirmed.
        /// </summary>
        public const string LicenseKeySetting = "LicenseKey";

        /// <summary>
        /// True when the licence service confirms the kept key; otherwise the registration form is
        /// shown over the bar and the check passes only when it closes with OK.
        /// </summary>
        public static bool CheckLicense(BrateTro.WinLaunch.Forms.BarForm owner)
        {
            var licenseKey = GetRegSetting(LicenseKeySetting);
            if (!string.IsNullOrEmpty(licenseKey))
            {
                // A null result counts as unconfirmed, and the registration form is shown.
                var result = FeatureService.CheckLicense(licenseKey);
                if (result != null && result.Success) return true;
            }

            // Only the dialog result decides the outcome. The form is disposed after it closes.
            using (var registrationForm = new BrateTro.WinLaunch.Forms.RegistrationForm())
            {
                return registrationForm.ShowDialog(owner) == DialogResult.OK;
            }
        }

        /// <summary>
        /// Puts "|" only between items. Example: appending "a" then "b" gives "a|b"; appending ""
        /// first and then "b" gives "b", because the builder is still empty.
        /// </summary>
        public static void AppendDelimited(this System.Text.StringBuilder sb, string s)
        {
            if (sb.Length > 0) sb.Append("|");
            sb.Append(s);
        }

        public static void AppendIf(this System.Text.StringBuilder sb, bool append, string s)
        {
            if (append)
                sb.Append(s);
        }

        /// <summary>
        /// t is appended only when append is false and elseif is true. When both flags are false
        /// nothing is added.
        /// </summary>
        public static void AppendIf(this System.Text.StringBuilder sb, bool append, string s, bool elseif, string t)
        {
            if (append)
                sb.Append(s);
            else if (elseif)
                sb.Append(t);
        }

        /// <summary>
        /// Appends only when the builder already holds text, which makes it suitable for separators
        /// before a later item.
        /// </summary>
        public static void AppendIfLength(this System.Text.StringBuilder sb, string s)
        {
            if (sb.Length > 0)
                sb.Append(s);
        }

        /// <summary>
        /// Splits on backslash only and keeps the trailing backslash. "c:\a\b.txt" gives "c:\a\", a
        /// bare "b.txt" gives "", and forward slashes are not recognised.
        /// </summary>
        public static string FileDirectory(string fullPath)
        {
            if (fullPath == null) return null;
            var n = fullPath.LastIndexOf('\\');
            if (n == -1) return "";
            return fullPath.Substring(0, n + 1);
        }

        public static string FileName(string fullPath)
        {
            return FileName(fullPath, '\\');
        }

        /// <summary>
        /// Returns the text after the last delim, or the whole string when delim is absent.
        /// "c:\a\b.txt" gives "b.txt".
        /// </summary>
        public static string FileName(string fullPath, char delim)
        {
            if (fullPath == null) return null;
            var n = fullPath.LastIndexOf(delim);
            if (n == -1) return fullPath;
            return fullPath.Substring(n + 1);
        }

        /// <summary>
        /// The comparison is case-insensitive through ToLower, so "App.LNK" counts. Only the last
        /// extension is examined.
        /// </summary>
        public static bool FileIsShortcut(string fileName)
        {
            var ext = Path.GetExtension(fileName);
            if (ext == null) return false;
            var extLower = ext.ToLower();
            return extLower == ".lnk" || extLower == ".url" || extLower == ".appref-ms";
        }

        /// <summary>
        /// Adds a trailing backslash to both and then compares case-insensitively, so "C:\Temp"
        /// equals "c:\temp\". Paths are not normalized, so "c:\a\..\b" does not equal "c:\b". Both
        /// arguments must be non-null.
        /// </summary>
        public static bool DirectoriesAreEqual(string dir1, string dir2)
        {
            if (!dir1.EndsWith("\\")) dir1 = dir1 + "\\";
            if (!dir2.EndsWith("\\")) dir2 = dir2 + "\\";
            return string.Compare(dir1, dir2, StringComparison.InvariantCultureIgnoreCase) == 0;
        }

        /// <summary>
        /// Each byte becomes the char with the same code, U+0000 to U+00FF, so byte 0xE9 becomes
        /// 'é'. No encoding is applied.
        /// </summary>
        public static string BytesToString(byte[] bytes)
        {
            var sb = new System.Text.StringBuilder(bytes.Length);
            for (var i = 0; i < bytes.Length; i++)
                sb.Append((char) bytes[i]);
            return sb.ToString();
        }

        public static string StripNonFileNameChars(string fileName)
        {
            var badChars = Path.GetInvalidFileNameChars();
            // Runs one Replace for each invalid character and removes every occurrence of it.
            // "a<b>:c" becomes "abc".
            return badChars.Aggregate(fileName, (current, c) => current.Replace(c.ToString(), ""));
        }

        /// <summary>
        /// Uppercases the first character and every character that follows a space, and leaves all
        /// others unchanged. "hello wORLD" becomes "Hello WORLD". Tabs do not start a word, and ""
        /// returns "".
        /// </summary>
        public static string CapitalizeString(string s)
        {
            var sb = new System.Text.StringBuilder(s.Length);
            var ch = s.ToCharArray();
            for (var i = 0; i < ch.Length; i++)
            {
                if (i == 0 || ch[i - 1] == ' ')
                    sb.Append(ch[i].ToString().ToUpper());
                else
                    sb.Append(ch[i]);
            }
            return sb.ToString();
        }

        public static string TerminateFolderPath(string folderPath)
        {
            // A null path is returned as null; any other path ends with a backslash afterwards.
            if (folderPath != null)
                if (!folderPath.EndsWith("\\"))
                    folderPath = string.Format("{0}\\", folderPath);
            return folderPath;
        }

        /// <summary>
        /// The digest is 16 bytes, so the result is 32 lowercase hex characters. Encoding.Default
        /// is used for the input bytes, so the hash of non-ASCII text depends on that encoding.
        /// </summary>
        public static string GetMd5Hash(string input)
        {
            // Create a new instance of the MD5 hash algorithm.
            var md5Hasher = System.Security.Cryptography.MD5.Create();

            // Convert the input string to a byte array and compute the hash.
            var data = md5Hasher.ComputeHash(System.Text.Encoding.Default.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            var sBuilder = new System.Text.StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (var i = 0; i < data.Length; i++)
            {
                sBuilder.Append(data[i].ToString("x2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }

        /// <summary>
        /// Joins the parts with "?" before hashing, so {"a","b"} and {"a?b"} give the same hash.
        /// </summary>
        public static string GetMd5Hash(string[] input)
        {
            return GetMd5Hash(string.Join("?", input));
        }
		
        public static string GetHtml(string url)
        {
            string header;
            // Uses a 5000 ms timeout.
            return GetHtml(url, out header, 5000);
        }

        public static string GetHtml(string url, out string header)
        {
            // -1 leaves the request's own default timeout in place, because only positive values
            // are applied.
            return GetHtml(url, out header, -1);
        }

        public static string GetHtml(string url, int timeoutMsec)
        {
            string header;
            return GetHtml(url, out header, timeoutMsec);
        }

        /// <summary>
        /// Errors from GetResponse, including HTTP error statuses, propagate to the caller. The
        /// body is null when the response has no stream.
        /// </summary>
        public static string GetHtml(string url, out string header, int timeoutMsec)
        {
            var webReq = WebRequest.Create(url);
            if (timeoutMsec > 0)
                webReq.Timeout = timeoutMsec;
            using (var webResp = webReq.GetResponse())
            {
                string s = null;
                using (var strm = webResp.GetResponseStream())
                {
                    // The headers are captured as "Name: value" lines before the body is read.
                    header = webResp.Headers.ToString();
                    if (strm != null)
                    {
                        // StreamReader decodes as UTF-8 unless the body starts with a byte-order
                        // mark.
                        var srdr = new StreamReader(strm);
                        s = srdr.ReadToEnd();
                        strm.Close();
                    }
                }
                webResp.Close();
                return s;
            }
        }

        public static string GetHtml(string url, string userName, string password)
        {
            // Only the URL and the user name are traced; the password is not.
            System.Diagnostics.Trace.Write("url", url);
            System.Diagnostics.Trace.Write("userName", userName);
            var webReq = WebRequest.Create(url);
            webReq.Credentials = new NetworkCredential(userName, password);
            string s = null;
            using (var webResp = webReq.GetResponse())
            {
                using (var strm = webResp.GetResponseStream())
                {
                    if (strm != null)
                    {
                        var srdr = new StreamReader(strm);
                        s = srdr.ReadToEnd();
                        strm.Close();
                    }
                }
                webResp.Close();
            }
            return s;
        }

        public static string GetHtml(string url, ref CookieCollection cookieCollection)
        {
            return GetHtml(url, ref cookieCollection, false);
        }

        public static string GetHtml(string url, ref CookieCollection cookieCollection, bool addCookies)
        {
            return GetHtml(url, ref cookieCollection, addCookies, false);
        }

        /// <summary>
        /// Uses a fresh cookie container on every call, seeded with the caller's cookies. KeepAlive
        /// is off, so the connection is not reused.
        /// </summary>
        public static string GetHtml(string url, ref CookieCollection cookieCollection, bool addCookies, bool anyCertIsFine)
        {
            var webReq = (HttpWebRequest)WebRequest.Create(url);
            webReq.KeepAlive = false;
            webReq.CookieContainer = new CookieContainer();
            if (cookieCollection != null)
                webReq.CookieContainer.Add(cookieCollection);
            // The certificate callback is registered on ServicePointManager, so adding or removing
            // it affects every later HTTPS request in the process, not only this one.
            if (anyCertIsFine)
                AddAnyCertRemoteCertificateValidationCallback();
            else
                RemoveAnyCertRemoteCertificateValidationCallback();
            string s = null;
            using (var webResp = (HttpWebResponse)webReq.GetResponse())
            {
                // Merge mode adds cookies with new names and copies the value onto cookies whose
                // names already exist. Otherwise the caller's collection is replaced by this
                // response's cookies.
                if (addCookies)
                {
                    // A null collection from the caller is created here, and the caller sees it
                    // through the ref parameter.
                    if (cookieCollection == null) cookieCollection = new CookieCollection();
                    foreach (Cookie c in webResp.Cookies)
                    {
                        if (cookieCollection[c.Name] == null)
                            cookieCollection.Add(c);
                        else
                        {
                            var c1 = cookieCollection[c.Name];
                            if (c1 != null)
                                c1.Value = c.Value;
                        }
                    }
                }
                else
                    cookieCollection = webResp.Cookies;
                using (var strm = webResp.GetResponseStream())
                {
                    if (strm != null)
                    {
                        var srdr = new StreamReader(strm);
                        s = srdr.ReadToEnd();
                        strm.Close();
                    }
                }
                webResp.Close();
            }
            return s;
        }

        /// <summary>
        /// Looks for the method by name in the invocation list, so repeated calls register it at
        /// most once.
        /// </summary>
        static void AddAnyCertRemoteCertificateValidationCallback()
        {
            if (ServicePointManager.ServerCertificateValidationCallback != null)
            {
                if (ServicePointManager.ServerCertificateValidationCallback.GetInvocationList().Any(d => d.Method.Name == "AnyCertRemoteCertificateValidationCallback")) return;
            }
            ServicePointManager.ServerCertificateValidationCallback +=
                AnyCertRemoteCertificateValidationCallback;
        }

        static void RemoveAnyCertRemoteCertificateValidationCallback()
        {
            if (ServicePointManager.ServerCertificateValidationCallback != null)
            {
                // Removes one registration for each matching entry, so even duplicate
                // registrations all end up removed.
                foreach (var d in ServicePointManager.ServerCertificateValidationCallback.GetInvocationList().Where(d => d.Method.Name == "AnyCertRemoteCertificateValidationCallback"))
                {
                    ServicePointManager.ServerCertificateValidationCallback -=
                        AnyCertRemoteCertificateValidationCallback;
                }
            }
        }

        static bool AnyCertRemoteCertificateValidationCallback(object sender,
                                                               X509Certificate certificate,
                                                               System.Security.Cryptography.X509Certificates.X509Chain chain,
                                                               System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // Accepts a certificate only when there are no SSL policy errors, which is the same
            // outcome as having no callback.
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        ///   Sends an HTTP post with the specified post data to the specified url and returns the
        ///   response.
        /// </summary>
        /// <param name="url"> Url to send the http post to. </param>
        /// <param name="postData">
        ///   The data to post. If there are multiple post variables then the "&" character must be
        ///   inserted manually between them. An example is: "param1=value1&param2=value2&param3=value3".
        /// </param>
        /// <returns> The response from the web site </returns>
        public static string GetHtml(string url, string postData)
        {
            return GetHtmlWithContentType(url, postData, "application/x-www-form-urlencoded");
        }

        public static string GetHtmlWithContentType(string url, string postData, string contentType)
        {
            return GetHtmlWithContentType(url, postData, contentType, null);
        }

        public static string GetHtmlWithContentType(string url, string postData, string contentType, WebHeaderCollection webHeaderCollection)
        {
            var client = new WebClient();
            return GetHtml(url, postData, client, contentType, webHeaderCollection);
        }

        public static string GetHtml(string url, string postData, WebClient client)
        {
            return GetHtml(url, postData, client, "application/x-www-form-urlencoded");
        }

        public static string GetHtml(string url, string postData, WebClient client, string contentType)
        {
            return GetHtml(url, postData, client, contentType, null);
        }

        public static string GetHtml(string url, string postData, WebClient client, string contentType,
                                     WebHeaderCollection webHeaderCollection)
        {
            // A null response becomes "".
            var responseBytes = GetWebBytes(url, postData, client, contentType, webHeaderCollection);
            // The response is decoded as UTF-8, which reads ASCII replies the same.
            return responseBytes != null
                       ? System.Text.Encoding.UTF8.GetString(responseBytes)
                       : "";
        }

        public static byte[] GetWebBytes(string url, string postData, WebClient client)
        {
            return GetWebBytes(url, postData, client, "application/x-www-form-urlencoded");
        }

        public static byte[] GetWebBytes(string url, string postData, WebClient client, string contentType)
        {
            return GetWebBytes(url, postData, client, contentType, null);
        }

        public static byte[] GetWebBytes(string url, string postData, WebClient client, string contentType, WebHeaderCollection webHeaderCollection)
        {
            // Encoding.ASCII turns each non-ASCII character into '?'. A null postData sends an
            // empty body.
            var postBytes = postData != null ? System.Text.Encoding.ASCII.GetBytes(postData) : new byte[0];
            client.Headers.Add("Content-Type", contentType);
            if (webHeaderCollection != null)
                client.Headers.Add(webHeaderCollection);
            // Sends a POST and returns the response body. An HTTP error status surfaces as a
            // WebException.
            return client.UploadData(url, "POST", postBytes);
        }

        public static string HostWithProtocol(Uri uri)
        {
            var hostWithProtocol = uri.ToString();

            var querySeperator = hostWithProtocol.IndexOf('?');
            if (querySeperator != -1)
                return hostWithProtocol.Substring(0, querySeperator);

            return hostWithProtocol;
        }

        /// <summary>
        /// Keeps the last two dot-separated labels, so "x.y.z" gives "y.z". A host without a dot
        /// throws.
        /// </summary>
        public static string RootDomain(string host)
        {
            var hostItems = host.Split('.');
            if (hostItems.Length < 2)
                throw new Exception(string.Format("Invalid host: {0}", host));
            return string.Format("{0}.{1}", hostItems[hostItems.Length - 2], hostItems[hostItems.Length - 1]);
        }

        public static string GetExceptionDescription(this Exception exception)
        {
            // Defaults: this descriptor text, userId -1 which leaves the UserID line out, CRLF
            // line ends, and no extra values.
            return GetExceptionDescription(exception, "No descriptor...");
        }

        public static string GetExceptionDescription(this Exception exception, string descriptor)
        {
            return GetExceptionDescription(exception, descriptor, -1);
        }

        public static string GetExceptionDescription(this Exception exception, string descriptor, int userId)
        {
            return GetExceptionDescription(exception, descriptor, userId, "\r\n");
        }

        public static string GetExceptionDescription(this Exception exception, string descriptor, int userId, string newLine)
        {
            return GetExceptionDescription(exception, descriptor, userId, newLine, null);
        }

        /// <summary>
        /// An even number of extra strings is written as name/value pairs, so {"k","v"} gives "k =
        /// [v]". An odd number is written as one "Extra" line joined with ';'.
        /// </summary>
        public static string GetExceptionDescription(this Exception exception, string descriptor, int userId, string newLine, params string[] extra)
        {
            var sb = new System.Text.StringBuilder();
            sb.AppendFormat("Descriptor = [{0}]{1}", descriptor, newLine);

            if (userId > -1)
                sb.AppendFormat("UserID = [{0}]{1}", userId.ToString(), newLine);

            if (extra != null)
            {
                var n = extra.Length;
                if (n % 2 != 0)
                {
                    sb.AppendFormat("Extra = [{0}]{1}", string.Join(";", extra), newLine);
                }
                else
                {
                    for (var i = 0; i < n; i += 2)
                        sb.AppendFormat("{0} = [{1}]{2}", extra[i], extra[i + 1], newLine);
                }
            }

            // GetBaseException follows InnerException to the innermost exception, so the outer
            // exceptions' messages and stack traces do not appear.
            var be = exception.GetBaseException();
            sb.AppendFormat("BaseException = [{0}]{1}", be.GetType(), newLine);
            sb.AppendFormat("Message = [{0}]{1}", be.Message, newLine);
            sb.AppendFormat("TargetSite = [{0}]{1}", be.TargetSite, newLine);
            sb.AppendFormat("Source = [{0}]{1}", be.Source, newLine);
            sb.AppendFormat("StackTrace = [{0}]{1}", be.StackTrace, newLine);

            return sb.ToString();
        }

        /// <summary>
        /// Shows only the units that are needed. 90.5 s gives "01:30.500", 26 h gives
        /// "01:02:00:00.000", and 0.25 s gives "00.250".
        /// </summary>
        public static string ToTimeString(this TimeSpan ts)
        {
            if (ts.TotalDays >= 1)
                return string.Format("{0:D2}:{1:D2}:{2:D2}:{3:D2}.{4:D3}", ts.Days, ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);
            if (ts.TotalHours >= 1)
                return string.Format("{0:D2}:{1:D2}:{2:D2}.{3:D3}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);
            if (ts.TotalMinutes >= 1)
                return string.Format("{0:D2}:{1:D2}.{2:D3}", ts.Minutes, ts.Seconds, ts.Milliseconds);
            return string.Format("{0:D2}.{1:D3}", ts.Seconds, ts.Milliseconds);
        }

        public static bool IsOnScreen(this Point p)
        {
            // WorkingArea leaves out taskbars. The point only has to lie on one of the screens.
            return Screen.AllScreens.Any(screen => screen.WorkingArea.Contains(p));
        }

        public static bool IsOnScreen(this Point p, Size size)
        {
            return p.IsOnScreen(size.Width, size.Height);
        }

        /// <summary>
        /// Each of the four corners must lie on some screen, but not all on the same one.
        /// Rectangle.Contains excludes the right and bottom edges, so on a 1920-wide area with p.X
        /// 0 and width 1920 the right corners are off-screen unless a neighbouring screen covers
        /// them.
        /// </summary>
        public static bool IsOnScreen(this Point p, int width, int height)
        {
            var point1 = new Point(p.X + width, p.Y);
            var point2 = new Point(p.X, p.Y + height);
            var point3 = new Point(p.X + width, p.Y + height);
            return p.IsOnScreen() && point1.IsOnScreen() && point2.IsOnScreen() && point3.IsOnScreen();
        }
    }

    /// <summary>
    /// Orders full paths by file name alone, ignoring directory and extension, with
    /// culture-sensitive comparison. "c:\b\a.txt" and "d:\a.log" compare equal.
    /// </summary>
    class FileNameComparer : System.Collections.Generic.IComparer<string>
    {
        public int Compare(string x, string y)
        {
            // x and y are fullpaths
            var xFileName = Path.GetFileNameWithoutExtension(x);
            // A null x gives 0 whatever y is.
            return xFileName == null ? 0 : xFileName.CompareTo(Path.GetFileNameWithoutExtension(y));
        }
    }

    public static class ConfigHelper
    {
        /// <summary>
        /// A missing key fails inside GetString before the try, so that exception passes through
        /// unchanged. Only conversion failures are wrapped here.
        /// </summary>
        public static Int32 GetInt32(string appSettingKey)
        {
            var value = GetString(appSettingKey);

            try
            {
                return Convert.ToInt32(value);
            }
            catch (Exception ex)
            {
                throw new ConfigurationErrorsException("Unable to convert value " + value
                + " from config to an Int32.  Please check that this value exists and is a valid integer.", ex);
            }
        }

        /// <summary>
        /// The missing-key exception thrown inside the try is caught by its own catch, so callers
        /// get the outer message with the first one as InnerException. An empty value is returned
        /// as "".
        /// </summary>
        public static String GetString(string appSettingKey)
        {
            try
            {
                string value = ConfigurationManager.AppSettings[appSettingKey];
                if (value == null)
                    throw new ConfigurationErrorsException("Unable to load Key " + appSettingKey + " from config.  Please check that this value exists in your web.config or app.config file");

                return value;
            }
            catch (Exception ex)
            {
                throw new ConfigurationErrorsException("Unable to load Key " + appSettingKey + " from config.  Please check that this value exists and in your web.config or app.config file", ex);
            }
        }

        /// <summary>
        /// Any failure, not only a missing key, returns defaultValue.
        /// </summary>
        public static string GetString(string appSettingKey, string defaultValue)
        {
            try
            {
                return GetString(appSettingKey);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// A missing entry throws and is then wrapped by this method's own catch, the same way
        /// GetString does it.
        /// </summary>
        public static string GetConnectionString(string dbName)
        {
            try
            {
                var result = ConfigurationManager.ConnectionStrings[dbName];
                if (result == null || result.ConnectionString == null)
                    throw new ConfigurationErrorsException("Unable to load connectionStrings value for " + dbName + " from config.  Please check that this value exists in your web.config or app.config file");

                return result.ConnectionString;
            }
            catch (Exception ex)
            {
                throw new ConfigurationErrorsException("Unable to load connectionStrings value for " + dbName + " from config.  Please check that this value exists and in your web.config or app.config file", ex);
            }
        }

        /// <summary>
        /// Reads a named custom section as a NameValueCollection. A missing section makes result
        /// null, and the NullReferenceException that follows is rethrown with only its message in
        /// brackets and no InnerException.
        /// </summary>
        public static string GetStringFromCommon(string appSettingKey)
        {
            try
            {
                var result = (NameValueCollection)ConfigurationManager.GetSection("GameSpy.Config.Common/appSettings");
                var valueFromDictionary = result[appSettingKey];

                if (valueFromDictionary == null)
                {
                    throw new ConfigurationErrorsException(
                        $"Unable to load Key {appSettingKey ?? "<null>"} from config.  Please check that this value exists in your web.common.config file.");
                }
                return valueFromDictionary;
            }
            catch (Exception ex)
            {
                throw new ConfigurationErrorsException(
                    $"[{ex.GetBaseException().Message}] Unable to load Key {appSettingKey ?? "<null>"} from config.  Please check that this value exists in your web.common.config file.");
            }
        }
    }
}
