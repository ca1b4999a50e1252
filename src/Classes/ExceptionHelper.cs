/*
 * Turns an exception into a multi-line text description and, when exception logging is on in the
 * registry settings, writes that text to the exception log file. The shorter overloads fill in
 * defaults, which are a placeholder descriptor, no user ID and CRLF line breaks. Each of them
 * hands on to the five-argument form, which does all the formatting.
 */
using System;
using System.Linq;
using System.Text;

namespace BrateTro.WinLaunch.Classes
{
    public static class ExceptionHelper
    {
        public static string GetExceptionDescription(Exception exception)
        {
            return GetExceptionDescription("No descriptor...", exception, -1, "\r\n");
        }

        public static string GetExceptionDescription(string descriptor, Exception exception)
        {
            return GetExceptionDescription(descriptor, exception, -1, "\r\n");
        }

        public static string GetExceptionDescription(string descriptor, Exception exception, int userId)
        {
            return GetExceptionDescription(descriptor, exception, userId, "\r\n");
        }
            
        public static string GetExceptionDescription(string descriptor, Exception exception, int userId, string newLine)
        {
            // The null literal is passed as the params array itself, so extra is null and the
            // extra section is skipped.
            return GetExceptionDescription(descriptor, exception, userId, newLine, null);
        }

        /// <summary>
        /// Extra strings are read as name/value pairs: {"Path","C:\a","Size","3"} gives the lines
        /// "Path = [C:\a]" and "Size = [3]". An odd count such as {"a","b","c"} is written whole as
        /// "Extra = [a;b;c]". A userId below 0 leaves out the UserID line. Only the innermost
        /// exception, from GetBaseException, is described, not the outer wrappers.
        /// </summary>
        public static string GetExceptionDescription(string descriptor, Exception exception, int userId, string newLine, params string[] extra)
        {
            StringBuilder logMessage = new StringBuilder();

            logMessage.AppendFormat("Descriptor = [{0}]{1}", descriptor, newLine);

            if (userId > -1)
            {
                logMessage.AppendFormat("UserID = [{0}]{1}", userId.ToString(), newLine);
            }

            if (extra != null)
            {
                int extraCount = extra.Length;

                if (extraCount % 2 != 0)
                {
                    logMessage.AppendFormat("Extra = [{0}]{1}", string.Join(";", extra), newLine);
                }
                else
                {
                    for (int i = 0; i < extraCount; i=i+2)
                    {
                        logMessage.AppendFormat("{0} = [{1}]{2}", extra[i], extra[i + 1], newLine);
                    }
                }
            }

            logMessage.AppendFormat("BaseException = [{0}]{1}", exception.GetBaseException().GetType(), newLine);
            logMessage.AppendFormat("Message = [{0}]{1}", exception.GetBaseException().Message, newLine);
            logMessage.AppendFormat("TargetSite = [{0}]{1}", exception.GetBaseException().TargetSite, newLine);
            logMessage.AppendFormat("Source = [{0}]{1}", exception.GetBaseException().Source, newLine);
            logMessage.AppendFormat("StackTrace = [{0}]{1}", exception.GetBaseException().StackTrace, newLine);

            return logMessage.ToString();
        }

        /// <summary>
        /// Created when the class is first used, from the path held in App.Files.
        /// </summary>
        private static readonly LogFile ExceptionLogFile = new LogFile(App.Files.ExceptionLog);        

        public static void LogException(string desc, Exception ex)
        {
            if (RegistrySettings.ExceptionLoggingEnabled)
            {
                ExceptionLogFile.Write(GetExceptionDescription(desc, ex));
            }
        }
    }
}
