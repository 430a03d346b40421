/*
 * Keeps the application's settings in step with its environment. It pulls values out of XML text
 * from the server, checks that a folder can be written to, and fetches the app settings document
 * and the update manifest. At startup it fills in default data, log and help paths, and it manages
 * the per-user Windows Run entry and a recent-files list. Persistent values live in
 * Settings.Default, while the static fields at the end hold the site roots, the last downloaded
 * settings text and its download time. LoadAppOptions overwrites the site-root fields when custom
 * roots are configured, so it should run before DownloadAppSettings and CheckForUpdate, which
 * build their URLs from SentryDownloadSiteRoot.
 */
#region using

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using System.Xml;
using ZalreTec.Properties;

#endregion

namespace ZalreTec
{
    /// <summary>
    /// Every member is static, so the fields at the bottom act as process-wide shared state.
    /// </summary>
    class SettingsManager
    {
        /// <summary>
        /// Each member takes its numeric value from the matching AlertMode member, so values cast
        /// between the two enums line up; those values must fit in a ushort.
        /// </summary>
        internal enum AlertModes : ushort
        {
            OutBid = AlertMode.AlertOutbid,
            MyAuctions = AlertMode.AlertMyAuctions,
            Snipe = AlertMode.AlertSnipeResult,
            AllBids = AlertMode.AlertAllChanges,
            Silent = AlertMode.AlertNone
        }

        #region public properties

        /// <summary>
        /// The dictionary is stored as a single serialized string in Settings.Default.URLs: the
        /// getter deserializes it on each read and the setter serializes the whole dictionary on
        /// each write.
        /// </summary>
        public static StringDictionary UrlsSetting
        {
            get { return ModMain.Deserialize(Settings.Default.URLs); }
            set { Settings.Default.URLs = ModMain.Serialize(value); }
        }

        #endregion
        #region public methods

        // For getting setting values from server
        public static string GetXMLValue(string strNode, string strXML, string strDefault)
        {
            String strTemp = "";
            int posStart = 0;
            int posEnd = 0;
            String strNodeValue = "";

            try
            {

                // Matching is case-insensitive because both strings are upper-cased. posStart is
                // the one-based position of the first character after the opening tag: for strNode
                // "Foo" with "<FOO>" found at index 10, posStart = 10 + 1 + 3 + 2 = 16, and the
                // content starts at zero-based 15.
                posStart = strXML.ToUpper().IndexOf("<" + strNode.ToUpper() + ">") + 1 + strNode.Length + 2;

                // When the opening tag is missing, IndexOf gives -1 and posStart works out to -1 +
                // 1 + length + 2, which equals strNode.Length + 2; that value is what signals "not
                // found".
                if (posStart == strNode.Length + 2)
                {
                    Logger.LogInformation(MethodInfo.GetCurrentMethod(), "***Node start not found: " + strNode, LogCategory.Failure);
                    return strDefault;
                }

                // Only a closing tag after posStart is looked for. posEnd is the one-based
                // position of "</", so a missing tag (-1) becomes 0.
                posEnd = strXML.ToUpper().IndexOf("</" + strNode.ToUpper() + ">", posStart) + 1;

                if (posEnd == 0)
                {
                    Logger.LogInformation(MethodInfo.GetCurrentMethod(), "***Node end not found: " + strNode, LogCategory.Failure);
                    return strDefault;
                }

                // posStart - 1 converts back to a zero-based start and posEnd - posStart is the
                // content length; continuing the example, a closing tag at index 20 gives posEnd
                // 21 and a length of 5, covering indexes 15 to 19.
                strNodeValue = strXML.Substring2(posStart - 1, posEnd - posStart).Trim();
                // Only the amp, lt and gt entities are decoded, in lower or upper case; any other
                // entity is returned as written.
                strNodeValue = strNodeValue.Replace("&amp;", "&");
                strNodeValue = strNodeValue.Replace("&AMP;", "&");
                strNodeValue = strNodeValue.Replace("&lt;", "<");
                strNodeValue = strNodeValue.Replace("&LT;", "<");
                strNodeValue = strNodeValue.Replace("&gt;", ">");
                strNodeValue = strNodeValue.Replace("&GT;", ">");

                // Content that is empty after trimming falls back to strDefault, just as a missing
                // tag does.
                if (string.IsNullOrEmpty(strNodeValue))
                {
                    strNodeValue = strDefault;
                }

                return strNodeValue.Trim();

            }
            catch (Exception exc)
            {
                // Any exception, such as a null strXML or strNode, is logged and the method then
                // returns the empty strTemp, not strDefault.
                Logger.LogError(MethodInfo.GetCurrentMethod(), exc);
            }

            return strTemp;
        }

        #region Path Check Methods

        /// <summary>
        /// Writability is proven by creating, writing, closing and deleting a probe file, so the
        /// caller's account needs create and delete rights in the folder for a true result.
        /// </summary>
        public static bool CanWriteToFolder(string strPath)
        {
            // Confirm incoming Path exists and can be written to
            uint i;
            string fileName;
            StreamWriter sw;

            if (string.IsNullOrEmpty(strPath)) return false;

            if (!Directory.Exists(strPath)) return false;

            // A trailing backslash is added so the probe name below is joined as a file inside the
            // folder, not appended to the folder's name.
            if (strPath.Substring2(strPath.Length - 1, 1) != "\\") strPath += "\\";

            // Loop through some filenames to avoid any filename conflicts. If we go through 4,294,967,295 files, give up.

            for (i = 0; i < uint.MaxValue; i++)
            {
                // Candidate names run probe0, probe1 and so on under the fixed prefix; any name
                // that already exists is skipped rather than overwritten.
                fileName = strPath + "pleaseDontExist" + i + ".txt";

                // Shortcut. If a file by this name already exists, continue trying to find a file name that is unused	

                if (!File.Exists(fileName))
                {
                    // The first free name decides the result: success returns true, and any
                    // failure returns false without trying another name. Access denial is logged
                    // as a warning and other errors as errors.
                    try
                    {

                        sw = File.CreateText(fileName);
                        sw.Write("This is a test");
                        sw.Close();
                        File.Delete(fileName);

                        return true;

                    }
                    catch (UnauthorizedAccessException exc)
                    {
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), exc.Message);
                        return false;
                    }
                    catch (Exception exc)
                    {
                        Logger.LogError(MethodInfo.GetCurrentMethod(), exc);
                        return false;
                    }
                }
            }

            // Reached only if every candidate name up to uint.MaxValue - 1 already exists.
            return false;
        }
        #endregion

        /// <summary>
        /// Processes XML file from server which contains App settings.
        /// </summary>
        public static bool DownloadAppSettings()
        {
            string strResp = "";
            string url = "";

            try
            {
                Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Retrieving latest app data...", LogCategory.General);

                // The settings file path is relative to SentryDownloadSiteRoot, so a custom
                // download root applied by LoadAppOptions changes where this request goes.
                url = SentryDownloadSiteRoot + Settings.Default.XMLSettingsFileURL;
                strResp = ModMain.Instance.WebClient.GetRequest(url);
            }
            catch (System.Net.WebException exc)
            {
                Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Could not connect to url: '" + url + "' Exception Message: '" + exc.Message + "'");
                return false;
            }
            catch (InvalidProxyException exc)
            {
                Logger.LogWarning(MethodInfo.GetCurrentMethod(), exc.Message);
                return false;
            }
            catch (Exception exc)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), exc);
                return false;
            }


            // The response counts as valid only if it contains "<Application>", compared
            // case-insensitively; nothing else in it is checked here.
            if (!strResp.ToUpper().Contains("<Application>".ToUpper()))
            {
                Logger.LogWarning(MethodInfo.GetCurrentMethod(), " Failed to download application settings!");
                return false;
            }

            Logger.LogInformation(MethodInfo.GetCurrentMethod(), " Response received.", LogCategory.General);
            // The timestamp and the stored XML change only on success, so after a failed download
            // the previous text and time remain in place.
            gdtLastAppSettingsDownload = TimeSynchronizer.ComputerTime;
            gstrXMLSettings = strResp;
            return true;
        }

        /// <summary>
        /// Returns true only when the manifest downloads, parses, and names a version higher than
        /// the running one. Network errors are logged and rethrown to the caller, while parse
        /// errors are logged and give false.
        /// </summary>
        public static bool CheckForUpdate(out string path, out string version)
        {
            string url = UpdateConfigUrl;

            string result = "";
            version = "";
            Version newVer = null;
            path = "";

            try
            {
                result = ModMain.Instance.WebClient.GetRequest(url);
            }
            catch (Exception exc)
            {
                Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Exception: '" + exc.Message + "' Url: " + url);
                throw exc;
            }

            try
            {
                using (StringReader sr = new StringReader(result))
                {
                    using (XmlTextReader reader = new XmlTextReader(sr))
                    {
                        // With no resolver, the reader does not fetch external DTDs or entities
                        // referenced by the downloaded manifest.
                        reader.XmlResolver = null;

                        // The reader only moves forward, so the manifest must put the "version"
                        // element after the first "path" element; each value is the element's text
                        // content.
                        reader.ReadToFollowing("path");
                        path = reader.ReadString();

                        reader.ReadToFollowing("version");
                        version = reader.ReadString();
                        // A version string that Version cannot parse throws, and the catch below
                        // then returns false, even though path and version may already hold the
                        // values read.
                        newVer = new Version(version);
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), exc, "Unable to load update info at '" + url + "'");
                return false;
            }

            // Version compares component by component numerically, so a running "1.2.0" against a
            // manifest "1.10.0" yields true, where a string comparison would not. This parse sits
            // outside the try, so a malformed ModMain.VersionString throws to the caller.
            if (new Version(ModMain.VersionString) < newVer)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Steps run in order: site roots, service host, data directory, log directory, log file,
        /// help paths, startup registration, history collections, app directory, then a single Save
        /// that persists every setting changed along the way.
        /// </summary>
        public static void LoadAppOptions()
        {
            // HANDLE INITIAL URL RESET
            if (!string.IsNullOrEmpty(Settings.Default.SentrySiteRoot))
            {
                // A trailing slash is forced so later concatenations such as root + relative path
                // form valid URLs; the corrected value is written back and saved at the end.
                if (Settings.Default.SentrySiteRoot[Settings.Default.SentrySiteRoot.Length - 1] != '/')
                {
                    Settings.Default.SentrySiteRoot += '/';
                }

                SentrySiteRoot = Settings.Default.SentrySiteRoot;
                // With a custom root, the secure root is replaced by the same value, so the
                // service host below also points at the custom site instead of the https default.
                SentrySecureSiteRoot = SentrySiteRoot;

                if (!string.IsNullOrEmpty(Settings.Default.SentryDownloadSiteRoot))
                {
                    if (Settings.Default.SentryDownloadSiteRoot[Settings.Default.SentryDownloadSiteRoot.Length - 1] != '/')
                    {
                        Settings.Default.SentryDownloadSiteRoot += '/';
                    }
                    // This dialog appears on every start while a custom root is configured, and it
                    // blocks until the user dismisses it.
                    MessageBox.Show("Custom Sentry Download site root: " + Settings.Default.SentryDownloadSiteRoot + Environment.NewLine +
                        "Custom Sentry site root: " + Settings.Default.SentrySiteRoot);
                    SentryDownloadSiteRoot = Settings.Default.SentryDownloadSiteRoot;
                }
                else
                {
                    MessageBox.Show("Custom Sentry site root: " + Settings.Default.SentrySiteRoot + Environment.NewLine +
                        "Not using custom Sentry download site");
                }
            }

            // SECURE WSDL ADDRESS
            Authenticator.ClientServiceHost = new Uri(SentrySecureSiteRoot + Settings.Default.ClientServiceHost);

            // EXTERNAL FILE CHECKS
            string defaultDataDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\"
                                  + Application.ProductName + " Data\\";

            // A null Uri is treated the same as an empty path, and both are replaced by a folder
            // under the user's Documents named after the product.
            if (string.IsNullOrEmpty(Settings.Default.SentryDataDirectory == null ? "" : Settings.Default.SentryDataDirectory.LocalPath))
            {
                Settings.Default.SentryDataDirectory = new Uri(defaultDataDir);
            }
            // If the configured folder cannot be created, the default folder is created instead,
            // but the setting is left pointing at the configured folder, and the log default below
            // is still derived from it.
            if (!Directory.Exists(Settings.Default.SentryDataDirectory.LocalPath))
            {
                try
                {
                    Directory.CreateDirectory(Settings.Default.SentryDataDirectory.LocalPath);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Could not create the Sentry data directory at location " + Settings.Default.SentryDataDirectory.LocalPath + ": " + e.Message);
                    try
                    {
                        Directory.CreateDirectory(defaultDataDir);
                    }
                    catch (Exception e1)
                    {
                        Console.WriteLine("Could not create the default Sentry data directory: " + e1.Message);
                    }
                }
            }

            // This relies on the data directory's LocalPath ending in a backslash, as the default
            // one does, so that "Logs\" becomes a subfolder.
            string defaultLogDir = Settings.Default.SentryDataDirectory.LocalPath + "Logs\\";


            if (string.IsNullOrEmpty(Settings.Default.LogDirectory == null ? "" : Settings.Default.LogDirectory.LocalPath))
            {
                Settings.Default.LogDirectory = new Uri(defaultLogDir);
            }

            if (!Directory.Exists(Settings.Default.LogDirectory.LocalPath))
            {
                try
                {
                    Directory.CreateDirectory(Settings.Default.LogDirectory.LocalPath);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Could not create the Sentry log directory at location " + Settings.Default.LogDirectory.LocalPath + ": " + e.Message);
                    try
                    {
                        Directory.CreateDirectory(defaultLogDir);
                    }
                    catch (Exception e1)
                    {
                        Console.WriteLine("Could not create the default Sentry log directory: " + e1.Message);
                    }
                }
            }

            if (string.IsNullOrEmpty(Settings.Default.LogPath == null ? "" : Settings.Default.LogPath.LocalPath))
            {
                // Spaces are removed from the product name, so a product named "My App" gets
                // "MyAppLog.txt" in the log directory.
                string fileName = Application.ProductName.Replace(" ", "") + "Log.txt";
                Settings.Default.LogPath = new Uri(Settings.Default.LogDirectory.LocalPath + fileName);
            }
            if (!File.Exists(Settings.Default.LogPath.LocalPath))
            {
                try
                {
                    // File.Create returns an open stream; disposing it right away leaves an empty
                    // file that is not held open.
                    using (Stream fileStream = File.Create(Settings.Default.LogPath.LocalPath))
                    {
                        // empty using block - just creating the file
                    }
                }
                catch (Exception exc)
                {
                    Console.WriteLine("Could not create the Sentry log file: " + exc.Message);
                }
            }

            // This reads ModMain.gstrAppDir, which this method assigns only further down.
            Settings.Default.HelpProvidePath = ModMain.gstrAppDir + "ZalreTec.chm";

            // A help URL already set elsewhere is kept; otherwise it is built from the
            // SentrySiteRoot setting rather than from the field, so it stays empty-rooted when no
            // custom root is configured.
            if (string.IsNullOrEmpty(ModMain.gstrHelpURL))
            {
                ModMain.gstrHelpURL = Settings.Default.SentrySiteRoot + Settings.Default.HelpURL;
            }

            // Start up settings
            if (Settings.Default.LaunchOnWindowsStart)
            {
                // The Run entry is rewritten only when its stored path differs from the current
                // executable, for example after the program has moved; every failure in this block
                // is swallowed.
                RegistryKey rk;

                try
                {
                    rk = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default).OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                }
                catch
                {
                    rk = null;
                }

                if (rk != null)
                {
                    try
                    {
                        if (Application.ExecutablePath != rk.GetValue("ZalreTec", "").ToString())
                        {
                            SetRunAtSystemBoot(true);
                        }
                    }
                    catch
                    {
                    }
                }

            }
            // Recent Browser History
            if (Settings.Default.BrowserHistory == null) Settings.Default.BrowserHistory = new StringCollection();
            // Null collections are replaced with empty ones so later code can add to them without
            // null checks.
            if (Settings.Default.BrowserHistoryTitles == null) Settings.Default.BrowserHistoryTitles = new StringDictionary();

            // embed directory into app object
            if (Application.StartupPath.EndsWith("\\")) ModMain.gstrAppDir = ModMain.StartupPath;
            else ModMain.gstrAppDir = ModMain.StartupPath + "\\";

            // Marking the first run as done is persisted by the same Save as all the defaults
            // filled in above.
            Settings.Default.HasRunBefore = true;
            Settings.Default.Save();
        }

        /// <summary>
        /// Keeps the list most-recent-first and capped at five entries; the change is not saved
        /// here. Matching is case-sensitive, so paths that differ only in case count as separate.
        /// For example, adding f to [a,b,c,d,e] gives [f,a,b,c,d], and adding c gives [c,a,b,d,e].
        /// </summary>
        public static void PlaceRecentFileOnTop(string FileName)
        {
            StringCollection fileList = Settings.Default.RecentFileLocations;
            if (fileList.Contains(FileName))
            {
                //maybe it's already at the top of list so no need to remove and add
                if (fileList.IndexOf(FileName) != 0)
                {
                    fileList.Remove(FileName);
                    fileList.Insert(0, FileName);
                }
            }
            else
            {
                fileList.Insert(0, FileName);
            }

            // Entries are trimmed from the end, so the oldest files drop off first.
            if (fileList.Count > 5)
            {
                while (fileList.Count > 5)
                {
                    fileList.RemoveAt(fileList.Count - 1);
                }
            }
        }

        #endregion




        #region private Properties

        /// <summary>
        /// A non-empty UpdateStatusUrl setting overrides the default and is trimmed; otherwise the
        /// manifest path hangs off the download root.
        /// </summary>
        private static string UpdateConfigUrl
        {
            get
            {
                if (!string.IsNullOrEmpty(Settings.Default.UpdateStatusUrl))
                    return Settings.Default.UpdateStatusUrl.Trim();

                return SentryDownloadSiteRoot + "autoupdate/zalretec.xml";
            }
        }
        #endregion

        #region startup registration methods

        /// <summary>
        /// Adds or removes this program's value under the current user's Run key. It returns false
        /// when the key cannot be opened or when a permission error occurs, and rethrows other
        /// errors. LaunchOnWindowsStart is updated only on success and is not saved here.
        /// </summary>
        public static bool SetRunAtSystemBoot(bool launchOnStart)
        {
            RegistryKey keyReg;

            try
            {
                keyReg = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default).OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            }
            catch
            {
                keyReg = null;
                return false;
            }

            if (keyReg != null)
            {
                if (launchOnStart)
                {
                    try
                    {
                        // The value holds the full executable path, which is what LoadAppOptions
                        // compares against to detect a moved program.
                        keyReg.SetValue("ZalreTec", Application.ExecutablePath.ToString(), RegistryValueKind.String);
                        Settings.Default.LaunchOnWindowsStart = true;
                        return true;
                    }
                    catch (UnauthorizedAccessException uaexc)
                    {
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), uaexc.Message);
                        return false;
                    }
                    catch (System.Security.SecurityException secexc)
                    {
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), secexc.Message);
                        return false;
                    }
                    catch (Exception exc)
                    {
                        throw exc;
                    }
                }
                else
                {
                    try
                    {
                        // With throwOnMissingValue set to false, a value that is already absent
                        // still counts as success.
                        keyReg.DeleteValue("ZalreTec", false);
                        Settings.Default.LaunchOnWindowsStart = false;
                        return true;
                    }
                    catch (System.Security.SecurityException secexc)
                    {
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), secexc.Message);
                        return false;
                    }
                    catch (UnauthorizedAccessException uaexc)
                    {
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), uaexc.Message);
                        return false;
                    }
                    catch (Exception exc)
                    {
                        throw exc;
                    }
                }
            }

            return false;

        }
        #endregion


        #region Webpages Load

        /// <summary>
        /// Stays empty until DownloadAppSettings succeeds, and then holds the raw response text.
        /// </summary>
        public static string gstrXMLSettings = "";

        /// <summary>
        /// These defaults are used unless LoadAppOptions finds custom roots in the settings.
        /// </summary>
        public static string SentrySiteRoot = "http://www.zalretec.example/";
        public static string SentrySecureSiteRoot = "https://www.zalretec.example/";
        public static string SentryDownloadSiteRoot = "http://download.zalretec.example/";

        /// <summary>
        /// MinValue marks that no settings download has succeeded yet.
        /// </summary>
        public static DateTime gdtLastAppSettingsDownload = DateTime.MinValue;

        /// <summary>
        /// These are the built-in defaults for the server-provided options; the ampersands are
        /// written in escaped form, and nothing in this class decodes them.
        /// </summary>
        public static SettingsFromServer gAppOptions = new SettingsFromServer
        {
            eBayUSURL = "http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&amp;item=",
            eBayUKURL = "http://cgi.ebay.co.uk/ws/eBayISAPI.dll?ViewItem&amp;item=",
            eBayCAURL = "http://cgi.ebay.ca/ws/eBayISAPI.dll?ViewItem&amp;item=",
            eBayAUURL = "http://cgi.ebay.com.au/ws/eBayISAPI.dll?ViewItem&amp;item=",
            eBayDEURL = "http://cgi.ebay.de/ws/eBayISAPI.dll?ViewItem&amp;item=",
            eBayITURL = "http://cgi.ebay.it/ws/eBayISAPI.dll?ViewItem&amp;item=",
            eBayATURL = "http://cgi.ebay.at/ws/eBayISAPI.dll?ViewItem&amp;item=",
            eBayFRURL = "http://cgi.ebay.fr/ws/eBayISAPI.dll?ViewItem&amp;item=",
            eBayNLURL = "http://cgi.ebay.nl/ws/eBayISAPI.dll?ViewItem&amp;item=",
            eBayESURL = "http://cgi.es.ebay.com/ws/eBayISAPI.dll?ViewItem&amp;item=",
            eBayCHURL = "http://cgi.ebay.ch/ws/eBayISAPI.dll?ViewItem&amp;item=",
            eBayIEURL = "http://cgi.ebay.ie/ws/eBayISAPI.dll?ViewItem&amp;item=",
            eBayBENLURL = "http://cgi.benl.ebay.be/ws/eBayISAPI.dll?ViewItem&amp;item=",
            eBayBEFRURL = "http://cgi.befr.ebay.be/ws/eBayISAPI.dll?ViewItem&amp;item=",
            eBayINURL = "http://cgi.ebay.in/ws/eBayISAPI.dll?ViewItem&amp;item=",
            eBayPLURL = "http://cgi.ebay.pl/ws/eBayISAPI.dll?ViewItem&amp;item=",
        };

        #endregion

    }
}
