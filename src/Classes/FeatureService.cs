/*
 * Reports program usage to a remote feature service over HTTPS, and asks it for version and
 * licence information. Feature and option reports do not make the caller wait: the URL is built on
 * the calling thread and sent from a background thread. Nothing is sent for them unless the
 * AllowFeatureService registry setting is on. An option value is saved to the registry only after
 * the service answers with Success, and InstallationAttribute compares against that saved value to
 * skip repeats. GetProductInfo, CheckLicense and ReportException make the caller wait for the
 * reply. Request failures caught here go to a separate feature-service log when exception logging
 * is enabled.
 */
using System;
using System.Text;
using System.Reflection;
using System.Diagnostics;
using System.Threading;
using System.Reflection.Emit;

using System.Web;
using System.Web.Security;
using System.Web.Script.Serialization;

using BrateTro.WinLaunch.Properties;

namespace BrateTro.WinLaunch.Classes
{
    /// <summary>
    /// All members are static; the only state is the version string and log file, both created when
    /// the class is first touched.
    /// </summary>
    public static class FeatureService
    {
        /// <summary>
        /// The host that FeatureServicePath builds on, so every request in this class goes to this
        /// host over https.
        /// </summary>
        public const string FeatureServiceDomain = "services.bratetro.example";

        /// <summary>
        /// The Feature constants below are fixed identifiers for featureId. FeatureUsed puts
        /// featureId into the f query value as written, without URL-encoding, so the hex digits and
        /// dashes go through unchanged and keep their upper or lower case.
        /// </summary>
        public const string FeatureStatDeny = "C5DAF513-DFF9-4DD0-8549-4AA330005DB6";
        public const string FeatureStatAllow = "832C5E0B-CA74-4BB0-B109-7F0D5518D079";

        public const string FeatureStartUp = "AAF959A5-96D2-46F6-BBF3-2123980EF656";
        public const string FeatureShutdown = "3CD2881D-4AC8-47D2-B14A-D587BB59BF56";

        public const string FeatureWebSiteClick = "24F8CCB3-134A-4591-919D-A284CF3CE4D7";
        public const string FeaturePayPalClick = "92F8AF81-B736-41F3-A2FD-C56CCBCE45FB";

        public const string FeatureLoggingOn = "E38076FF-E91F-410E-9C1D-89997C9A4ED6";
        public const string FeatureLoggingOff = "3529DA26-F4EA-4427-A1C7-8E95ABD3F2D9";

        public const string FeatureButtonClick = "9190A68D-8ADF-4EF6-A84C-4C03D723DB8F";
        public const string FeatureItemClick = "4306E801-4901-4B8C-A31E-CD522E6DEC2B";
        public const string FeatureItemShortcutGoTo = "3838420f-f599-4f21-9956-4436e64a86d5";
        public const string FeatureItemShortcutDelete = "ac1c1e25-2a86-4a84-8304-aa0234b18775";

        public const string FeatureRefreshMenu = "08ED4444-F0FF-4DD0-B63B-B22B68F0634A";
        public const string FeatureCloseMenu = "455F4733-3E07-47C3-BAF6-47F2B43843A4";
        public const string FeatureOpenMenuFolder = "C11CA47A-DBFA-4D10-AA77-F3AA3A85BFB6";

        public const string FeatureBarBigger = "60490B4B-E540-4E0A-8378-CD4127346860";
        public const string FeatureBarSmaller = "F70C9C20-E1A5-42AF-91CD-4F1D9029BBA4";
        public const string FeatureRefreshBar = "AABF5268-6F48-4EEE-A20D-FD68238F1688";
        public const string FeatureUndock = "871549DA-2C2A-4BE8-BD28-A54D8A6494EB";
        public const string FeatureDockTop = "7288F302-161C-4D78-8EF8-582289E97469";
        public const string FeatureDockBottom = "CA5EE714-A792-40E7-89C5-89A4DA2A04EF";
        public const string FeatureDockLeft = "56841C8E-C932-425A-AB16-2EBDE558CD77";
        public const string FeatureDockRight = "A2810611-F79F-410C-8824-70D1FEA0AD60";
        public const string FeatureChangeOrientation = "F09CB728-3D1C-41B1-BD08-F2321F0068C6";

        public const string FeatureBarProperties = "B0BFB870-0FE8-4BB8-9275-42CAD5F0C265";

        public const string FeatureSetupWizard = "F3A91A1B-FCAC-43A6-887D-C09E9B12E0FF";
        
        public const string FeatureEncryptorPadOpen = "4814BAD4-4D00-4119-9AF7-97BFEBBCB51B";
        public const string FeatureEncryptorPadSave = "36C3CDBB-E18E-4244-9015-5A757A351009";        
        public const string FeatureEncryptorPadSearch = "63E49BC1-BB9B-4A08-8B39-5CC57A785292";
        public const string FeatureEncryptorPadClose = "B031A084-B01B-4C11-8C55-7E4E048AAB5E";

        public const string FeatureTimerOpen = "F5C129CC-A03A-455F-AA80-756559C126DC";        
        public const string FeatureTimerStart = "84176280-1321-4DEC-9B8F-F77CDAAB3B23";
        public const string FeatureTimerStop = "3A19F907-F3B8-452E-A7ED-81148A7DCCA9";
        public const string FeatureTimerReset = "7341A23F-10B2-4B3D-9A0B-2750DB1D9596";
        public const string FeatureTimerSnapshotSave = "9249376E-63CD-4363-8930-DB7D117734F2";
        public const string FeatureTimerSnapshotView = "7E2F4E28-058A-495D-B221-AB7AA2FDB441";

        public const string FeatureCalendarOpen = "6A8ADF5B-A6AD-4D2C-B486-4BE97BCC18A8";        
        public const string FeatureCalendarClose = "62349450-BFAB-4A2C-8E15-2D80E71DCDF4";

        public const string FeatureClipboardCleaner = "105BCA07-AD30-4A2D-BA9E-BB7E0181F34D";
        public const string FeatureClipboardCleanerRemoveLineBreaksOn = "A2D446F9-C478-4DD4-9C2A-7F2FB62316A6";
        public const string FeatureClipboardCleanerRemoveLineBreaksOff = "043A20CC-2512-4801-950B-2BAB2A7C3896";
        public const string FeatureClipboardCleanerTrimSpacesOn = "AC6E604D-F2C3-4944-B165-7EC11ED4AD95";
        public const string FeatureClipboardCleanerTrimSpacesOff = "C275EABA-8512-4D7E-97C7-4FCCA811BAA3";
        public const string FeatureClipboardCleanerRemoveNonAsciiOn = "5F51C80E-0FA9-42FE-9959-134B6DF962B2";
        public const string FeatureClipboardCleanerRemoveNonAsciiOff = "81B7599C-72DB-4C83-A7B6-61984FD50083";
        public const string FeatureClipboardCleanerLockOn = "FC38AC7C-E920-4919-9E5E-866EC5A5183A";
        public const string FeatureClipboardCleanerLockOff = "0743D6BA-5CB3-4D2D-B957-CA003648D481";


        public const string FeaturePropertiesButtonsUp = "A94F8414-671B-4059-A796-19F887C914EF";
        public const string FeaturePropertiesButtonsDown = "6D90C5AB-CAA0-41D3-8421-5BCEB873E497";
        public const string FeaturePropertiesButtonsNew = "B7733192-48D3-431D-99AE-6786361AB1E7";
        public const string FeaturePropertiesButtonsRemove = "2AAE80DA-D67D-425A-8BCC-87B79677D9A2";
        public const string FeaturePropertiesButtonsNewSave = "A749C53A-395E-4A7D-858A-1AB1C0DCE892";
        public const string FeaturePropertiesButtonsNewCancel = "0897D5F6-8648-426C-9598-21FEA0FE286E";
        public const string FeaturePropertiesButtonsNewMenuItemIconSize = "17F95804-EE33-4A0F-8912-BD69A724721C";
        public const string FeaturePropertiesButtonsNewBrowseFolder = "1a7924d1-17cc-4cc0-af51-7fb0257bcf14";
        public const string FeaturePropertiesButtonsNewBrowseIcon = "d16713e9-e71d-4deb-b7b8-8af877516d83";       

        public const string FeaturePropertiesOptionsStretchBarWhenDockedOn = "D72EFDB3-344A-4750-9D15-07FA4C5133F4";
        public const string FeaturePropertiesOptionsStretchBarWhenDockedOff = "9420CA7E-E30B-4E2B-B060-41DDC3C36B56";

        public const string FeaturePropertiesOptionsThickBorderOn = "ABA0F100-C2A7-429A-BE73-B754AB4B168E";
        public const string FeaturePropertiesOptionsThickBorderOff = "6CBC743D-60A8-4012-AAD3-A32111383C63";

        public const string FeaturePropertiesOptionsShowClockOn = "AFC27D0C-6394-45DE-A5B5-031AC7EF332D";
        public const string FeaturePropertiesOptionsShowClockOff = "571582A8-1505-49AE-A6CD-88677414FF6E";

        public const string FeaturePropertiesOptionsClipboardCleanerOn = "55526DF2-BD81-4375-A3D1-C102C1DD63F0";
        public const string FeaturePropertiesOptionsClipboardCleanerOff = "2E833865-5463-42CC-B4AF-EAEEA8C07E63";

        public const string FeaturePropertiesOptionsCalendarOn = "A7413B90-BEA6-4785-A187-EF6A7CB34007";
        public const string FeaturePropertiesOptionsCalendarOff = "A466E554-3733-4FD5-9769-E0EF80222C5C";

        public const string FeaturePropertiesOptionsTimerOn = "845FFF69-99B5-42BE-A123-9BC7A65DBC9E";
        public const string FeaturePropertiesOptionsTimerOff = "26A1076A-DAC8-4968-89D3-02D7BC5CC820";

        public const string FeaturePropertiesOptionsEncryptorPadOn = "7BC4A14F-4A8C-4659-8F96-3D99BA764FA4";
        public const string FeaturePropertiesOptionsEncryptorPadOff = "41B8A0EC-BB41-4D9D-9721-66F534A5D813";
        public const string FeaturePropertiesOptionsActiveTransparencyOn = "306030D0-E790-4049-9EAC-C736B14949EE";
        public const string FeaturePropertiesOptionsActiveTransparencyOff = "A9B68766-9CBD-467A-96C5-480C46CA884C";
        public const string FeaturePropertiesOptionsPassiveTransparencyOn = "3C1E5C7F-CF63-47E6-9155-284B399AC450";
        public const string FeaturePropertiesOptionsPassiveTransparencyOff = "D7F36EF0-D750-48EA-934B-22AA804ADB26";
        public const string FeaturePropertiesOptionsBarColorOn = "6088EF4B-41F1-46B2-8840-F70378A307C3";
        public const string FeaturePropertiesOptionsBarColorOff = "8022DCE2-3C59-489C-B1F3-C688ECB18B37";       
        public const string FeaturePropertiesOptionsBarHighlightColorOn = "DD6603B9-2572-45E5-9627-72BAF996E8A2";
        public const string FeaturePropertiesOptionsBarHighlightColorOff = "8051A106-EFA7-4CBD-B9D9-8F99CD5384EA";
        public const string FeaturePropertiesOptionsInvisibleBarOn = "F2242E22-1AE4-4AB3-91C4-1E89BEF79E4A";
        public const string FeaturePropertiesOptionsInvisibleBarOff = "B1463F3A-F18C-4C5F-82B9-942D113E0B88";

        public const string FeaturePropertiesClockFontChange = "A4AF3D09-0612-4066-A99E-5C87D1E92C7C";
        public const string FeaturePropertiesClockFormatChange = "F20803B7-A137-4256-AE78-066F6F6C8E3E";        
        public const string FeaturePropertiesClockBackgroundColorOn = "01FBE3AE-11B0-4E22-95B9-9E6AFD1439D2";
        public const string FeaturePropertiesClockBackgroundColorOff = "1C1AB2A8-1B8B-485F-85B5-05014102DE10";
        public const string FeaturePropertiesClockFontColorOn = "1D4540EB-D55B-48EB-BB89-5EB4EE3DA6D4";
        public const string FeaturePropertiesClockFontColorOff = "B4360A0E-11D2-4A10-B695-73570B16AE64";

        public const string FeatureDateAndTimeProperties = "C754E7F5-2836-4B20-9C21-074BA67F1869";

        public const string FeaturePropertiesSave = "60fc487f-65c8-4f73-92e6-5aa77564d3bb";
        public const string FeaturePropertiesCancel = "01be1d32-de11-4dfb-ae01-190a05294221";

        public const string FeaturePropertiesEncryptorPadSetFolder = "fcb34fa5-b9df-432b-adab-692dc4384c00";

        public static readonly string CurrentVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        
        /// <summary>
        /// Base URL ending in a slash, so "Feature.aspx?..." can be appended directly in every
        /// request.
        /// </summary>
        private static string FeatureServicePath
        {
            get 
            {
                return string.Format("https://{0}/FeatureService/1.0/", FeatureServiceDomain);
            }
        }

        /// <summary>
        /// Kept apart from ExceptionHelper's log, so feature-service failures land in their own
        /// file.
        /// </summary>
        private static readonly LogFile FeatureServiceExceptionLog = new LogFile(App.Files.FeatureServiceExceptionLog);
        
        /// <summary>
        /// Same as sending null data, so the URL gets no d parameter.
        /// </summary>
        public static void FeatureUsed(string featureId)
        {
            FeatureUsed(featureId, null);
        }

        /// <summary>
        /// Reports one use of a feature and returns at once. The request runs on a background
        /// thread, so the caller never waits for the network, and a process that exits can end the
        /// request before it finishes. Data is URL-encoded first: "a b&amp;c" becomes "a+b%26c", so
        /// it cannot split the query.
        /// </summary>
        public static void FeatureUsed(string featureId, string data)
        {
            if (!RegistrySettings.AllowFeatureService)
            {
                return;
            }            

            string dataEncoded = (data != null ? HttpUtility.UrlEncode(data) : string.Empty);

            StringBuilder url = new StringBuilder(
                string.Format("{0}Feature.aspx?m=feature&i={1}&f={2}&v={3}", 
                FeatureServicePath, Program.InstallationId, featureId, CurrentVersion)
                );

            // Null and empty data both leave dataEncoded empty, so the d parameter is left out
            // rather than sent blank.
            if (!string.IsNullOrEmpty(dataEncoded))
            {
                url.AppendFormat("&d={0}", dataEncoded);
            }

            // The delegate captures url, which is only read from here on. IsBackground keeps this
            // thread from holding the process open at shutdown.
            new Thread(delegate()
            {                
                LogUsageThread(url.ToString());
            })
            {IsBackground = true}.Start();
        }

        /// <summary>
        /// Reports an option's value under the attribute name, and saves it to the registry once
        /// the service accepts it. Because saving waits for Success, a value that failed to send is
        /// sent again the next time it is passed in.
        /// </summary>
        public static void InstallationAttribute(string attribute, string value)
        {
            if (!RegistrySettings.AllowFeatureService)
            {
                return;
            }
            
            // The registry copy is the last value the service accepted. For example, stored "True"
            // with value "True" returns here and sends nothing, while stored "False" goes on to
            // send.
            if (Utils.GetRegSetting(attribute) == value)
            {
                return;   // not changing the value, don't check
            }

            string attributeEncoded = (attribute != null ? HttpUtility.UrlEncode(attribute) : string.Empty);
            string valueEncoded = (value != null ? HttpUtility.UrlEncode(value) : string.Empty);

            // A null or empty attribute or value encodes to empty, and the call stops here with no
            // request and no registry change.
            if (string.IsNullOrEmpty(attributeEncoded) || string.IsNullOrEmpty(valueEncoded))
            {
                return;
            }

            StringBuilder url = new StringBuilder(
                string.Format("{0}Feature.aspx?m=option&i={1}&a={2}&v={3}", 
                FeatureServicePath, Program.InstallationId, attributeEncoded, valueEncoded)
                );

            // The unencoded attribute and value are passed on, so the registry stores the text the
            // caller gave, not its URL form.
            new Thread(delegate()
            {
                LogUsageThread(url.ToString(), attribute, value);
            })
            { IsBackground = true }.Start();
        }        

        /// <summary>
        /// Asks the service for the current release details and waits for the reply, with 10000
        /// passed as the timeout. Returns null when the request throws (the error is logged) or the
        /// reply is empty. Otherwise the JSON reply is read into a CurrentVersionAjaxResult.
        /// </summary>
        public static CurrentVersionAjaxResult GetProductInfo()
        {
            StringBuilder url = new StringBuilder(
                                    string.Format(
                                          "{0}Feature.aspx?m=currentversion&i={1}&v={2}",
                                          FeatureServicePath, Program.InstallationId, CurrentVersion
                                    ));

            string json = null;

            try
            {
                // The catch covers the request only, so json stays null after a failure and the
                // empty check below returns null.
                json = Utils.GetHtml(url.ToString(), 10000);
            }            
            catch (Exception exception)
            {
                LogException("Using Feature Service.", exception);
            }

            if (string.IsNullOrEmpty(json))
            {
                return null;
            }

            JavaScriptSerializer j = new JavaScriptSerializer();
            return j.Deserialize<CurrentVersionAjaxResult>(json);
        }
        
        /// <summary>
        /// Asks the service to confirm the licence key for this installation; Success means
        /// confirmed. Blocks the caller for up to the 10000 timeout; returns null when the service
        /// cannot be reached or gives no reply it can read.
        /// </summary>
        public static AjaxResult CheckLicense(string licenseKey)
        {
            // The key is URL-encoded so characters such as & or + cannot break the query; "AB+C"
            // is sent as "AB%2bC".
            StringBuilder url = new StringBuilder(
                                    string.Format(
                                          "{0}Feature.aspx?m=license&i={1}&k={2}",
                                          FeatureServicePath, Program.InstallationId, HttpUtility.UrlEncode(licenseKey)
                                    ));

            try
            {
                string json = Utils.GetHtml(url.ToString(), 10000);

                JavaScriptSerializer j = new JavaScriptSerializer();
                // Reading the reply inside the try means a reply that cannot be read also ends in
                // a logged exception and a null result.
                return string.IsNullOrEmpty(json) ? null : j.Deserialize<AjaxResult>(json);
            }
            catch (Exception exception)
            {
                LogException("Using Feature Service.", exception);
            }

            return null;
        }

        /// <summary>
        /// Sends a feature report and ignores the reply. Every exception is caught and logged,
        /// since one left uncaught on this thread would end the process.
        /// </summary>
        private static void LogUsageThread(string url)
        {
            try
            {
                Utils.GetHtml(url, 10000);
            }
            catch (Exception exception)
            {
                LogException("Using Feature Service.", exception);
            }
        }

        /// <summary>
        /// Reads the reply as a CurrentVersionAjaxResult, whose base fields include Success, the
        /// only field used here. A null or unreadable reply lands in the catch, which leaves the
        /// setting unsaved, so the next call with the same value sends again.
        /// </summary>
        private static void LogUsageThread(string url, string attribute, string value)
        {
            try
            {
                string resultSerialized = Utils.GetHtml(url, 10000);

                JavaScriptSerializer j = new JavaScriptSerializer();
                AjaxResult result = j.Deserialize<CurrentVersionAjaxResult>(resultSerialized);

                if (result.Success)
                {
                    // Saving only after Success is what lets InstallationAttribute skip values the
                    // service has already accepted.
                    Utils.SetRegSetting(attribute, value);
                }
            }
            catch (Exception exception)
            {
                LogException("Using Feature Service.", exception);
            }
        }       

        /// <summary>
        /// Same check as ExceptionHelper.LogException, but written to the feature-service log file.
        /// </summary>
        private static void LogException(string desc, Exception ex)
        {
            if (RegistrySettings.ExceptionLoggingEnabled)
            {
                FeatureServiceExceptionLog.Write(ExceptionHelper.GetExceptionDescription(desc, ex));
            }
        }

        /// <summary>
        /// Sends one report for this exception, then one for each inner exception down the chain,
        /// outermost first, all on the caller's thread. Each report gets a new GUID sent as e, and
        /// each inner report carries its parent's GUID as p. For example, an exception with one
        /// inner one makes two requests, and the second has p equal to the first's e.
        /// </summary>
        public static void ReportException(Exception exception, Guid? parentKey = null, bool recurse = true)
        {
            if (exception == null)
            {
                return;
            }

            // A new key for each exception; it is passed to the inner call as parentKey to link
            // the two reports.
            Guid key = Guid.NewGuid();

            string type = HttpUtility.UrlEncode(exception.GetType().ToString());
            string targetSite = HttpUtility.UrlEncode(exception.TargetSite != null ? exception.TargetSite.ToString() : string.Empty);
            string message = HttpUtility.UrlEncode(exception.Message);
            string stackTrace = HttpUtility.UrlEncode(exception.StackTrace);
            string osVersion = Environment.OSVersion.ToString();
            string osVersionNumber = Environment.OSVersion.Version.ToString();
            string language = Utils.GetRegSetting("Language");

            // Type, target site, message and stack trace are URL-encoded above, because they can
            // hold spaces, & and line breaks.
            StringBuilder data = new StringBuilder(
                String.Format("t={0}&ts={1}&me={2}&s={3}&i={4}&v={5}&e={6}&os={7}&ov={8}&l={9}",
                    type, targetSite, message, stackTrace, Program.InstallationId, CurrentVersion, key.ToString(),
                    osVersion, osVersionNumber, language
                    ));

            // Only a top-level call leaves parentKey null, so the outermost report is the one
            // without p.
            if (parentKey != null)
            {
                data.AppendFormat("&p={0}", parentKey.Value.ToString());
            }

            // The fields go to GetHtml as a separate string rather than in the query, unlike the
            // other requests in this class.
            Utils.GetHtml(string.Format("{0}Feature.aspx?m=exceptionReport",FeatureServicePath), data.ToString());

            // recurse is not passed down, so inner calls use the default of true and walk the
            // whole chain. The walk ends when InnerException is null, which returns at the null
            // check. A caller passing false gets a report for this exception only.
            if (recurse)
            {
                ReportException(exception.InnerException, key);
            }
        }
    }
}
