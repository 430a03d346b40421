/*
 * Holds one process-wide ModMain object, reached through Instance, plus a set of static helpers
 * the rest of the program calls for text cleanup, numeric input filtering, version strings, file
 * writing, hardware and OS identifiers, and symmetric encryption of stored strings and numbers.
 * The instance side keeps two shared maps: eBay sessions keyed by user name, with one session per
 * EBaySite for each user, and bid groups keyed by lower-cased name. A session lookup first
 * searches the map, then falls back to the current account's stored eBay ID rows from
 * AccountController to create a session, and for one overload finally to a per-site session stored
 * under the empty-string key. Most static helpers catch their own exceptions, log them through
 * Logger and return "", 0, false or DateTime.MinValue. The WriteFile overloads, the encryption
 * methods, Deserialize and ExistingInstanceRunning instead let some exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Linq;
using System.Globalization;
using System.IO;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data.Common;
using System.Diagnostics;
using System.Reflection;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Security;
using System.Data;
using System.Text.RegularExpressions;
using ZalreTec.Properties;
using System.Drawing.Design;

namespace ZalreTec
{
    /// <summary>
    /// Sealed with a private constructor, so the Instance getter is the only place an object is
    /// created; all instance state (sessions, bid groups, profit info, controllers) lives on that
    /// one object.
    /// </summary>
    public sealed class ModMain
    {
        /// <summary>
        /// Backing field for the singleton; it stays null until Instance is first read and then
        /// holds the same object for the rest of the process.
        /// </summary>
        private static ModMain instance;
        public static ModMain Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ModMain();
                }

                return instance;
            }
        }


        #region MEMBER VARIABLES & PROPERTIES
        /// <summary>
        /// The g-prefixed public statics from here down are process-wide values with their start-up
        /// defaults; no member of this class reads or writes them after initialisation, so their
        /// meaning is set by the code that uses them.
        /// </summary>
        public static bool gblnRefreshCountdown = true;

        public static int glngRefreshCount = 0;

        public static string gstrAppDir = "";

        public static bool gblnDontFlagBidChanges = false;

        public static bool gblnMoveConfirmed = false;

        public static bool gblndShuttingDownDueToExistingInstance = false;

        public static bool gblnChangeSynchOptions = false;

        public static string gstrRightClickItemNumber = "";

        public static string gstrBrowserLinkURL = "";

        // Added 7-17-07
        public static bool gblnAppTerminating = false;

        // Added 7-21-07
        public static DateTime gdatNextReSynch = DateTime.MinValue;

        public static int glngRefreshSecondsDuration = 0;

        public static string gstrHelpURL = "";

        /// <summary>
        /// Maps an eBay user name to the sessions opened for it, one per EBaySite when added
        /// through the GetSession overloads; the empty-string key holds sessions built from a site
        /// alone. It is readonly and assigned in the constructor, so the map object is never
        /// replaced and only its contents change. Keys compare case-sensitively, so "Bob" and "bob"
        /// are separate users here.
        /// </summary>
        private readonly Dictionary<string, List<EBaySession>> _sessions = null;

        /// <summary>
        /// Shared profit-tracking settings. InitializeProfitInfo resets every field of this object
        /// in place rather than replacing it, so references held elsewhere see the reset.
        /// </summary>
        public ProfitTrackingInfo gProfitTrackingInfo = new ProfitTrackingInfo();

        public frmAuctions frmAuctionsInstance;

        Authenticator mObjAuthenticator;

        public Authenticator Authenticator
        {
            get { return mObjAuthenticator; }
        }

        /// <summary>
        /// One HTTPClient shared by every caller that goes through Instance.
        /// </summary>
        public HTTPClient WebClient = new HTTPClient();

        /// <summary>
        /// Builds a fresh list holding the US session of every non-empty user key. First it makes
        /// sure each stored eBay ID of the current account has an entry, adding a US session with
        /// the stored password when the user name is not yet a key. A user already present with
        /// only another site's session is not touched here; GetSession(user) resolves that user
        /// below.
        /// </summary>
        public IEnumerable<EBaySession> UserSessions
        {
            get
            {
                foreach (AccountsDataSet.EbayIdRow ebayID in AccountController.Instance.CurrentUser.GetEbayIdRows())
                {
                    if (!_sessions.ContainsKey(ebayID.Username))
                        AddSession(EBaySite.US, ebayID.Username, ebayID.Password);
                }

                // A new list is returned on each read, so callers can keep or change it without
                // touching _sessions; the sessions inside are the shared objects themselves.
                List<EBaySession> sessions = new List<EBaySession>(_sessions.Keys.Count);

                foreach (string user in _sessions.Keys)
                {
                    // The empty-string key holds the site-only sessions made by
                    // GetSession(EBaySite), which belong to no user and are left out. Each entry
                    // comes from GetSession(user), which returns null for a key that has no US
                    // session and no stored row in the current account.
                    if (!string.IsNullOrEmpty(user))
                        sessions.Add(GetSession(user));
                }

                return sessions;
            }
        }

        /// <summary>
        /// Bid groups keyed by lower-cased name; stays null until GetBidGroup first runs, which is
        /// why Groups can return null.
        /// </summary>
        private Dictionary<string, BidGroup> _bidGroups;

        private ItemCollectionController _itemCollectionController;
        /// <summary>
        /// Created on first read and reused by every later read.
        /// </summary>
        public ItemCollectionController ItemCollectionController
        {
            get
            {
                if (_itemCollectionController == null)
                {
                    _itemCollectionController = new ItemCollectionController();
                }

                return _itemCollectionController;
            }
        }
        #endregion

        #region CONSTRUCTORS & DESTRUCTORS

        /// <summary>
        /// Only the Instance getter calls this. The capacity of 5 is a sizing hint and does not
        /// limit how many users can be added.
        /// </summary>
        private ModMain()
        {
            _sessions = new Dictionary<string, List<EBaySession>>(5);
        }
        #endregion

        /// <summary>
        /// Checks whether the given ID is one of the current user's stored IDs.
        /// </summary>
        /// <param name="strEbayID"></param>
        /// <returns></returns>
        public bool InStoredIDs(string strEbayID)
        {
            try
            {
                // Whitespace-only input counts as empty, but the match below uses the untrimmed
                // value with exact, case-sensitive comparison, so "bob " or "Bob" does not match a
                // stored "bob". A null argument throws on Trim, which the catch turns into a
                // logged false; a missing current user ends the same way.
                if (string.IsNullOrEmpty(strEbayID.Trim()))
                    return false;

                foreach (AccountsDataSet.EbayIdRow ebayID in AccountController.Instance.CurrentUser.GetEbayIdRows())
                {
                    if (ebayID.Username == strEbayID)
                        return true;
                }

                return false;
            }
            catch (Exception exc)
            {
                Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), exc);
                return false;
            }
        }

        /// <summary>
        /// Removes NOBR tags from the text.
        /// </summary>
        /// <param name="strText"></param>
        public static string CleanNOBR(ref string strText)
        {
            // str stays empty and is only returned from the catch, so a failure such as a null
            // strText gives "" while the caller's variable keeps its old value. On success the
            // caller's variable is overwritten through ref and the same string is returned. Only
            // the all-lower and all-upper tag spellings are removed, so "<Nobr>" survives.
            string str = "";

            try
            {
                strText = strText.Replace("<nobr>", "");
                strText = strText.Replace("<NOBR>", "");
                strText = strText.Replace("</nobr>", "");
                strText = strText.Replace("</NOBR>", "");

                return strText;

            }
            catch (Exception exc)
            {
                Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), exc);
                return str;
            }
        }

        /// <summary>
        /// Works as a key-press filter: KeyAscii is passed by ref, set to 0 to reject the key and
        /// left alone to accept it. Value is the text already typed and is only used to stop a
        /// second decimal separator. Example with a "." separator: Value "3.5" and key '.' gives 0;
        /// Value "35" and key '.' is accepted; key 'x' becomes 0.
        /// </summary>
        public static void FilterOutNonNumeric(ref int KeyAscii, string Value)
        {
            string strDecimal = "";
            try
            {
                // The separator comes from the current culture, so it follows the user's regional
                // settings, while IsNumeric below parses decimals with the invariant culture.
                strDecimal = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                //' Is the character about to be inputted a decimal point AND is there already a decimal point in the value?
                if (KeyAscii == strDecimal[0] && Value.Contains(strDecimal))
                {
                    KeyAscii = 0;
                    return;
                }
                //- Here we process the inbound key, and reject it if it's not a number or the decimal separator
                if ((IsNumeric(((char)KeyAscii).ToString()))
                    || (((char)KeyAscii).ToString() == strDecimal))
                {
                    //- Do nothing
                }
                else
                {
                    // Reached only for keys that are neither a digit nor the separator. Code 22 is
                    // accepted only when the whole clipboard text passes IsNumeric; codes 3, 8, 24
                    // and 26 pass through unchanged; every other key is rejected.
                    switch (KeyAscii)
                    {
                        case 22: //ctl v
                            if (!IsNumeric(Clipboard.GetText(TextDataFormat.Text)))
                            {
                                KeyAscii = 0;
                            }
                            break;
                        case 3:
                        case 8:
                        case 24:
                        case 26:
                            break;

                        default:
                            KeyAscii = 0;
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), exc);
                return;
            }
        }

        /// <summary>
        /// Tries to initialize profitinfo
        /// </summary>
        public static void InitializeProfitInfo()
        {
            try
            {
                // Sets every field of the singleton's shared ProfitTrackingInfo back to its
                // starting value in place. The category becomes a single space, not an empty
                // string, so code that compares it must expect that. If a setter throws, the
                // fields before it stay reset and the rest keep their old values.
                Instance.gProfitTrackingInfo.TrackingProfit = false;
                Instance.gProfitTrackingInfo.EBayAuctionCategory = " ";
                Instance.gProfitTrackingInfo.EbayGalleryPicturePreview = false;
                Instance.gProfitTrackingInfo.EbayGalleryFeatured = false;
                Instance.gProfitTrackingInfo.EbayBorderOptionSelected = false;
                Instance.gProfitTrackingInfo.EbayPicsInsertCount = 0;
                Instance.gProfitTrackingInfo.EbayPicLayoutStandard = false;
                Instance.gProfitTrackingInfo.EbayPicLayoutSlideShow = false;
                Instance.gProfitTrackingInfo.EbayPicLayoutSupersize = false;
                Instance.gProfitTrackingInfo.EbayPicLayoutPicturePack = false;
                Instance.gProfitTrackingInfo.EbayBuyItNow = false;
                Instance.gProfitTrackingInfo.EbayMultipleListings = false;
                Instance.gProfitTrackingInfo.EbayFeaturedOnHome = false;
                Instance.gProfitTrackingInfo.EbayFeaturedPlus = false;
                Instance.gProfitTrackingInfo.EbayItemHighlighted = false;
                Instance.gProfitTrackingInfo.EbayItemBoldFace = false;
                Instance.gProfitTrackingInfo.ReservePrice = 0;
                Instance.gProfitTrackingInfo.MinimumOpeningBid = 0;
                Instance.gProfitTrackingInfo.Duration = 0;
                Instance.gProfitTrackingInfo.SellerCost = 0;
                Instance.gProfitTrackingInfo.InitialQuantity = 0;
                Instance.gProfitTrackingInfo.UnitsSold = 0;
                Instance.gProfitTrackingInfo.ScheduledListing = false;
                Instance.gProfitTrackingInfo.GiftIcon = false;
                Instance.gProfitTrackingInfo.ListingDesigner = false;
                Instance.gProfitTrackingInfo.SubTitle = false;
                Instance.gProfitTrackingInfo.ApplyVAT = false;

            }
            catch (Exception exc)
            {
                Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), exc);
            }
        }

        /// <summary>
        /// Scrambles the text character by character.
        /// </summary>
        /// <param name="strTextIn"></param>
        /// <returns>Scrambled version of input.</returns>
        public static string Scramble(string strTextIn)
        {
            // Builds the output one character at a time through ScrambleChar, reading the
            // character at zero-based position intA - 1 with Substring2 while intA runs from 1 to
            // Length. Each table entry replaces one character with one other. A null input throws
            // on Length and the catch returns the empty strTemp. UnScramble must receive exactly
            // this output to get the input back.
            int intA = 0;
            string strTemp = "";
            string strString = "";

            try
            {
                //' Loop through each character in the string
                for (intA = 1; intA <= strTextIn.Length; intA++)
                {
                    //' Construct the new string
                    strString = strString + ScrambleChar(MyExtensions.Substring2(strTextIn, intA - 1, 1));
                }

                //'set the function to the new string
                strTemp = strString;

                return strTemp;

            }
            catch (Exception exc)
            {
                Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), exc);
                return strTemp;
            }
        }

        /// <summary>
        /// Unscrambles the text character by character.
        /// </summary>
        /// <param name="strTextIn"></param>
        /// <returns>Clear copy of input</returns>
        public static string UnScramble(string strTextIn)
        {
            // Mirror of Scramble using UnScrambleChar. Example: Scramble("ab") gives ",~" and
            // UnScramble(",~") gives "ab" again. Characters outside the table pass unchanged in
            // both directions, so they also survive the round trip.
            int intA = 0;
            string strTemp = "";
            string strString = "";

            try
            {
                //' Loop through each character in the string
                for (intA = 1; intA <= strTextIn.Length; intA++)
                {
                    //' Construct the new string
                    strString = strString + UnScrambleChar(MyExtensions.Substring2(strTextIn, intA - 1, 1));
                }

                //'set the function to the new string
                strTemp = strString;

                return strTemp;

            }
            catch (Exception exc)
            {
                Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), exc);
                return strTemp;
            }
        }

        /// <summary>
        /// As read from file, without revision.
        /// </summary>
        public static string VersionString
        {
            get
            {
                string x = "";

                x = Application.ProductVersion;
                string[] parts = x.Split('.');
                if (parts.Length >= 3)
                    x = parts[0] + "." + parts[1] + "." + parts[2];

                return x;
            }
        }

        /// <summary>
        /// As read from file
        /// </summary>
        public static string Revision
        {
            get
            {
                string strTemp = Application.ProductVersion;
                string[] parts = strTemp.Split('.');
                if (parts.Length >= 4)
                {
                    return parts[3];
                }
                else
                    return "";
            }
        }

        /// <summary>
        /// NOTE: Just numbers.
        /// </summary>
        public static int VersionNumber
        {
            get
            {
                int result;
                // Drops the dots from VersionString and parses what is left, so "4.1.2" becomes
                // 412; the digits are joined as written, with no padding per part. A result
                // int.TryParse rejects is logged and reported as 0.
                if (!int.TryParse(VersionString.Replace(".", ""), out result))
                {
                    Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), "Issue with extracting version number");
                    return 0;
                }

                return result;
            }
        }

        public static VersionRange VersionFamily
        {
            get
            {
                // 412, or anything else from 400 up, gives the range 400–500; anything lower,
                // including the 0 returned when VersionNumber fails to parse, gives 0–399.
                if (VersionNumber >= 400)
                {
                    return new VersionRange(400, 500);
                }
                else
                    return new VersionRange(0, 399);
            }
        }

        /// <summary>
        /// Check if any instance of the EXE already exists
        /// </summary>
        /// <returns></returns>
        public static bool ExistingInstanceRunning()
        {
            //And it is running.
            Process curProc = Process.GetCurrentProcess();

            try
            {
                // GetProcessesByName includes this process, so a count above 1 means at least one
                // other process has the same name. Exceptions other than InvalidOperationException
                // from this call are not caught and reach the caller.
                int cnt = Process.GetProcessesByName(curProc.ProcessName).Length;

                if (cnt > 1)
                {
                    return true;
                }
                else
                    return false;
            }
            catch (InvalidOperationException iox)
            {
                // Fallback scan over all processes that skips this one by Id instead of relying on
                // a count. A PlatformNotSupportedException from it leads to a second scan of the
                // same kind; anything thrown after that, or any other exception from the first
                // scan, goes to the caller.
                Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), iox.Message);
                try
                {
                    Process[] processes = Process.GetProcesses();
                    foreach (Process p in processes)
                    {
                        if (p.ProcessName == curProc.ProcessName && p.Id != curProc.Id) return true;
                    }

                    return false;
                }
                catch (PlatformNotSupportedException pnsx)
                {
                    Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), pnsx.Message);
                    try
                    {
                        Process[] processes = Process.GetProcesses();
                        foreach (Process p in processes)
                        {
                            p.StartInfo.UseShellExecute = false;
                            if (p.ProcessName == curProc.ProcessName && p.Id != curProc.Id) return true;
                        }

                        return false;
                    }
                    catch (Exception exc)
                    {
                        throw exc;
                    }
                }
                catch (Exception exc)
                {
                    throw exc;
                }
            }
        }

        public static string RemoveNonNumeric(ref string strValue)
        {

            // Keeps, in their original order, only the characters IsNumeric accepts on their own
            // plus the invariant currency decimal separator ".". Example: "$1,234.50" gives
            // "1234.50". Input longer than 20 characters returns "" without being scanned, as does
            // any exception; strValue is passed by ref but never changed.
            int intB = 0;
            string strTemp = "";
            string strText2 = "";

            try
            {
                if (strValue.Length > 20)
                    return "";

                strText2 = CultureInfo.InvariantCulture.NumberFormat.CurrencyDecimalSeparator;

                for (intB = 0; intB < strValue.Length; intB++)
                {
                    if ((IsNumeric(MyExtensions.Substring2(strValue, intB, 1))) || (MyExtensions.Substring2(strValue, intB, 1) == strText2))
                    {
                        strTemp = strTemp + MyExtensions.Substring2(strValue, intB, 1);
                    }
                }


                //-
                return strTemp;

            }
            catch (Exception exc)
            {
                Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), exc);
                return "";
            }
        }

        /// <summary>
        /// Remove script tags before we save an item.
        /// </summary>
        /// <param name="htmlcode"></param>
        /// <returns></returns>
        public static string StripScriptTags(string htmlcode)
        {
            string strTemp = "";
            string strHTMLCode = "";
            string strHTMLCode2 = "";

            try
            {
                strHTMLCode2 = "";
                strHTMLCode = htmlcode.ToLower();
                // Searches a lower-cased copy so that <SCRIPT> and <Script> are found, but cuts
                // the same offsets from the original so the kept text keeps its case. Each pass
                // keeps the text before "<script" and drops everything up to the ">" after the
                // next "</script". Example: "a<script>x</script>b" gives "ab". A "<script" with no
                // later "</script" makes IndexOf return -1, Substring throws, and the catch
                // returns "".
                while (strHTMLCode.IndexOf("<script") + 1 != 0)
                {
                    strHTMLCode2 = strHTMLCode2 + MyExtensions.Substring2(htmlcode, 0, strHTMLCode.IndexOf("<script") + 1 - 1);
                    htmlcode = htmlcode.Substring(strHTMLCode.IndexOf("</script"));
                    strHTMLCode = strHTMLCode.Substring(strHTMLCode.IndexOf("</script"));
                    htmlcode = htmlcode.Substring(strHTMLCode.IndexOf(">") + 1);
                    strHTMLCode = strHTMLCode.Substring(strHTMLCode.IndexOf(">") + 1);
                }
                strHTMLCode2 = strHTMLCode2 + htmlcode;

                //- Replace NOSCRIPT tags
                strHTMLCode2 = strHTMLCode2.Replace("<noscript>", "");
                // Only the lower-case noscript tags are removed, and their content stays in place;
                // upper-case forms remain because this step works on the original text, not the
                // lower-cased copy.
                strTemp = strHTMLCode2.Replace("</noscript>", "");

                return strTemp;

            }
            catch (Exception exc)
            {
                Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), exc);
                return strTemp;
            }
        }

        /// <summary>
        /// Math.Round with no mode sends a midpoint to the nearest even digit, and it runs on the
        /// double before conversion, so the result follows the binary value of the input rather
        /// than its decimal spelling. NaN or infinity make Convert.ToDecimal throw, and the catch
        /// returns 0.
        /// </summary>
        public static decimal Round2(double curValue)
        {
            decimal strTemp = 0.00m;

            try
            {
                strTemp = Convert.ToDecimal(Math.Round(curValue, 2));
                return strTemp;
            }
            catch (Exception exc)
            {
                Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), exc);
                return strTemp;
            }
        }

        public static DateTime DateFromFileTimeString(string strDate)
        {
            // The parameter is constructed like yyyy/mm/dd hh:mm:ss.

            DateTime strTemp = DateTime.MinValue;

            try
            {
                // Reads fixed positions only: year 0–3, month 5–6, day 8–9, then hour 11–12,
                // minute 14–15 and second 17–18, so the separator characters are never checked.
                // Non-digits or an impossible date are logged and give DateTime.MinValue. The time
                // is added as a TimeSpan, which accepts 25 hours or 60 minutes, so such values
                // roll into the next day or hour instead of failing.
                strTemp = new DateTime(Convert.ToInt32(MyExtensions.Substring2(strDate, 0, 4)), Convert.ToInt32(MyExtensions.Substring2(strDate, 5, 2)), Convert.ToInt32(MyExtensions.Substring2(strDate, 8, 2)));//[Year], [Month], [Day]);
                strTemp = strTemp + new TimeSpan(Convert.ToInt32(MyExtensions.Substring2(strDate, 11, 2)), Convert.ToInt32(MyExtensions.Substring2(strDate, 14, 2)), Convert.ToInt32(MyExtensions.Substring2(strDate, 17, 2)));//[Hour], [Minute], [Second]);

                return strTemp;
            }
            catch (Exception exc)
            {
                Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), exc);
                return DateTime.MinValue;
            }
        }

        public static bool IsNumeric(string str)
        {
            int intResult;
            Decimal result;

            // Accepts text that parses as an int under the current culture, or as a decimal under
            // the invariant culture with NumberStyles.Number, which allows surrounding white
            // space, a leading or trailing sign, a decimal point and comma thousands separators.
            // So "12", "-3.5" and "1,000" are numeric, while "" and null are not, and nothing here
            // throws.
            return int.TryParse(str, out intResult) || decimal.TryParse(str, NumberStyles.Number, CultureInfo.InvariantCulture, out result);
        }

        internal static string GetPreferredViewItemBaseUrl()
        {
            string url;

            // Maps the Settings.Default.PreferredEbaySite code to the matching URL in
            // SettingsManager.gAppOptions. Matching is exact and case-sensitive, so "us", an
            // unknown code, an empty string or null all fall through to the US URL.
            switch (Settings.Default.PreferredEbaySite)
            {
                case "US":
                    url = SettingsManager.gAppOptions.eBayUSURL;
                    break;
                case "UK":
                    url = SettingsManager.gAppOptions.eBayUKURL;
                    break;
                case "CA":
                    url = SettingsManager.gAppOptions.eBayCAURL;
                    break;
                case "AU":
                    url = SettingsManager.gAppOptions.eBayAUURL;
                    break;
                case "DE":
                    url = SettingsManager.gAppOptions.eBayDEURL;
                    break;
                case "IT":
                    url = SettingsManager.gAppOptions.eBayITURL;
                    break;
                case "AT":
                    url = SettingsManager.gAppOptions.eBayATURL;
                    break;
                case "FR":
                    url = SettingsManager.gAppOptions.eBayFRURL;
                    break;
                case "BENL":
                    url = SettingsManager.gAppOptions.eBayBENLURL;
                    break;
                case "BEFR":
                    url = SettingsManager.gAppOptions.eBayBEFRURL;
                    break;
                case "NL":
                    url = SettingsManager.gAppOptions.eBayNLURL;
                    break;
                case "ES":
                    url = SettingsManager.gAppOptions.eBayESURL;
                    break;
                case "CH":
                    url = SettingsManager.gAppOptions.eBayCHURL;
                    break;
                case "IE":
                    url = SettingsManager.gAppOptions.eBayIEURL;
                    break;
                case "IN":
                    url = SettingsManager.gAppOptions.eBayINURL;
                    break;
                case "PL":
                    url = SettingsManager.gAppOptions.eBayPLURL;
                    break;
                default:
                    url = SettingsManager.gAppOptions.eBayUSURL;
                    break;
            }

            return url;
        }

        public static string StartupPath
        {
            get
            {
                // CodeBase is a file URI, so it is converted to a local path before taking its
                // folder. The result is where this assembly was loaded from, not the process's
                // working directory.
                Uri uri = new Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
                return Path.GetDirectoryName(uri.LocalPath);
            }
        }

        public static bool IsEmail(string address)
        {
            var email = "^([a-zA-Z0-9_\\-\\.]+)@((\\[[0-9]{1,3}" +
                        "\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([a-zA-Z0-9\\-]+\\" +
                        ".)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$";

            return Regex.IsMatch(address, email);
        }

        public static TimeSpan TimeSpanFromMilliseconds(double milliseconds)
        {
            try
            {
                double intTemp = 0;
                // Peels off whole days, hours, minutes and seconds in turn, subtracting each from
                // the remainder, and keeps what is left as milliseconds, with fractions dropped by
                // the int casts. Example: 90061001 gives 1 day (86400000); the remainder 3661001
                // gives 1 hour, 61001 gives 1 minute, and 1001 gives 1 second and 1 millisecond. A
                // negative input gives all-negative parts, which the TimeSpan constructor accepts.
                int strDays = (int)(milliseconds / 1000 / 3600 / 24);
                intTemp = milliseconds - (strDays * 24d * 3600d * 1000d);
                int strHours = (int)(intTemp / 1000 / 3600);
                intTemp = intTemp - (strHours * 3600d * 1000d);
                int strMinutes = (int)(intTemp / 1000 / 60);
                intTemp = intTemp - (strMinutes * 60d * 1000d);
                int strSeconds = (int)(intTemp / 1000);
                intTemp = intTemp - (strSeconds * 1000d);
                int strMilliseconds = (int)intTemp;
                return new TimeSpan(strDays, strHours, strMinutes, strSeconds, strMilliseconds);
            }
            catch (OverflowException exc)
            {
                Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), exc);
                return TimeSpan.Zero;
            }
        }

        /// <summary>
        /// Simple file writing
        /// </summary>
        /// <param name="path">Path to file</param>
        /// <param name="content">Content to write</param>
        /// <returns>True if success, or, False if failed</returns>
        public static bool WriteFile(string path, string content)
        {
            try
            {
                // FileMode.Create creates the file or truncates an existing one, other readers may
                // open it during the write, and no line break is added. The catch only rethrows,
                // so failures behave as in the five-argument overload.
                return WriteFile(path, content, FileMode.Create, FileShare.Read, false);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Write file with mode
        /// </summary>
        /// <param name="path">Path to file</param>
        /// <param name="content">Content to write in file</param>
        /// <param name="mode">File opening mode</param>
        /// <param name="line">Whether to add line break</param>
        /// <returns>True if success, False if failed</returns>
        public static bool WriteFile(string path, string content, FileMode mode, bool line)
        {
            try
            {
                // Same as the five-argument overload with FileShare.Read; with FileMode.Append and
                // line set to true, each call adds one line to the end of the file.
                return WriteFile(path, content, mode, FileShare.Read, line);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public static void AdjustHeight(System.Windows.Forms.Control control)
        {
            // Measures against the full MaximumSize width.
            AdjustHeight(control, 0);
        }

        public static void AdjustHeight(System.Windows.Forms.Control control, int widthOffset)
        {
            // Wraps the control's text at MaximumSize.Width minus widthOffset in the control's
            // font and sets only Height from the result; Width is left alone. The Graphics object
            // is disposed once the measurement is done.
            using (Graphics graphics = control.CreateGraphics())
            {
                //you can use the MeasureString method on graphics object to measure the string
                //using a specified font

                SizeF fsize = graphics.MeasureString(control.Text,
                           control.Font, control.MaximumSize.Width - widthOffset);

                // Ceiling rather than a cast, so a measured 31.2 becomes 32 and the last wrapped
                // line is not clipped.
                control.Height = (int)Math.Ceiling(fsize.Height);
            }
        }

        /// <summary>
        /// Tries to create a key-value pair collection
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string Serialize(StringDictionary data)
        {
            // Null gives null, and an empty dictionary gives "". DbConnectionStringBuilder writes
            // key=value pairs separated by semicolons and quotes values that contain separators or
            // quotes, so Deserialize can read back values holding ';' or '='. StringDictionary
            // stores keys in lower case, so keys come back lower case, and setting a builder entry
            // to null removes it, so null values are left out.
            if (data == null) return null;

            DbConnectionStringBuilder connectionBuilder = new DbConnectionStringBuilder();
            foreach (string key in data.Keys)
            {
                connectionBuilder[key] = data[key];
            }

            return connectionBuilder.ConnectionString;
        }

        /// <summary>
        /// Converts keypair string separated by semicolon into a StringDictionary
        /// </summary>
        /// <param name="data">String to parse into dictionary</param>
        /// <returns>StringDictionary of parsed data</returns>
        public static StringDictionary Deserialize(string data)
        {
            if (data == null) return new StringDictionary();

            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            StringDictionary dictionary = new StringDictionary();

            // Null gives an empty dictionary. Assigning ConnectionString parses the whole string
            // at once and throws ArgumentException on malformed input; nothing catches it here, so
            // it reaches the caller. Builder keys are case-insensitive, so keys that differ only
            // in case end up as one entry.
            builder.ConnectionString = data;

            foreach (string key in builder.Keys)
            {
                dictionary[key] = Convert.ToString(builder[key]);
            }

            return dictionary;
        }

        /// <summary>
        /// Decrypt a byte array into a string using a key and an IV 
        /// </summary>
        /// <param name="encryptedValue">The bytes to decrypt</param>
        /// <returns>The decrypted string</returns>
        public static string Decrypt(byte[] encryptedValue)
        {
            // Rebuilds the same AES key and IV that Encrypt uses and decrypts encryptedValue as
            // text. Nothing is caught here, so bytes not produced by Encrypt with this exact key
            // derivation can end in an exception thrown to the caller.
            using (var rijndaelCipher = new AesManaged())
            {
                // AesManaged's block size is 128 bits, so the IV is 16 bytes, and the 16-byte key
                // gives AES-128.
                var key = new byte[16];
                var iv = new byte[rijndaelCipher.BlockSize / 8];

                using (MemoryStream ms = new MemoryStream())
                {
                    // The key material is the BinaryFormatter serialization of a constant string:
                    // its first 16 bytes become the key, and the IV is filled from the bytes that
                    // follow. Decrypt, DecryptDouble and both Encrypt overloads repeat this
                    // derivation line for line, and all four must stay identical, including the
                    // string and the formatter, or values stored earlier will no longer decrypt.
                    BinaryFormatter b = new BinaryFormatter();
                    b.Serialize(ms, "ENCRYPTION_KEY_PLACEHOLDER");
                    ms.Seek(0, SeekOrigin.Begin);

                    for (int i = 0; i < 16; i++)
                    {
                        key[i] = Convert.ToByte(ms.ReadByte());
                    }

                    for (int i = 0; i < iv.Length; i++)
                    {
                        int b2 = ms.ReadByte();
                        iv[i] = (b2 == -1) ? (byte)0 : Convert.ToByte(ms.ReadByte());
                    }
                }

                rijndaelCipher.Key = key;
                rijndaelCipher.IV = iv;

                // Uses the cipher's defaults, CBC mode with PKCS7 padding, which is what Encrypt
                // produces.
                ICryptoTransform transform = rijndaelCipher.CreateDecryptor(rijndaelCipher.Key, rijndaelCipher.IV);

                using (MemoryStream ms = new MemoryStream(encryptedValue))
                {
                    using (CryptoStream cs = new CryptoStream(ms, transform, CryptoStreamMode.Read))
                    {
                        using (StreamReader reader = new StreamReader(cs))
                        {
                            // StreamReader detects a byte-order mark and otherwise reads UTF-8,
                            // which matches the StreamWriter default used by Encrypt.
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decrypt a byte array into a double using a key and an IV 
        /// </summary>
        /// <param name="encryptedValue">The bytes to decrypt</param>
        /// <returns>The decrypted value</returns>
        public static double DecryptDouble(byte[] encryptedValue)
        {
            // Same key derivation and decryption as Decrypt, followed by parsing the text as a
            // double.
            using (var rijndaelCipher = new AesManaged())
            {
                var key = new byte[16];
                var iv = new byte[rijndaelCipher.BlockSize / 8];

                using (MemoryStream ms = new MemoryStream())
                {
                    BinaryFormatter b = new BinaryFormatter();
                    b.Serialize(ms, "ENCRYPTION_KEY_PLACEHOLDER");
                    ms.Seek(0, SeekOrigin.Begin);

                    for (int i = 0; i < 16; i++)
                    {
                        key[i] = Convert.ToByte(ms.ReadByte());
                    }

                    for (int i = 0; i < iv.Length; i++)
                    {
                        int b2 = ms.ReadByte();
                        iv[i] = (b2 == -1) ? (byte)0 : Convert.ToByte(ms.ReadByte());
                    }
                }

                rijndaelCipher.Key = key;
                rijndaelCipher.IV = iv;

                ICryptoTransform transform = rijndaelCipher.CreateDecryptor(rijndaelCipher.Key, rijndaelCipher.IV);

                using (MemoryStream ms = new MemoryStream(encryptedValue))
                {
                    using (CryptoStream cs = new CryptoStream(ms, transform, CryptoStreamMode.Read))
                    {
                        using (StreamReader reader = new StreamReader(cs))
                        {
                            string value = reader.ReadToEnd();
                            double result;
                            // The text is parsed with the current culture, the same culture
                            // Encrypt(double) formats with, so both sides must share a number
                            // format. Text that does not parse is logged and gives 0, the same
                            // result a stored 0 produces.
                            if (double.TryParse(value, out result))
                                return result;

                            Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), "Stored value could not be decrypted");

                            return 0;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Encrypt string into array of bytes
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] Encrypt(string value)
        {
            // Encrypts the string's text with the shared derived key and IV and returns the
            // ciphertext bytes for Decrypt to reverse. Because the key and IV never change, equal
            // inputs always give equal bytes.
            using (var rijndaelCipher = new AesManaged())
            {
                var key = new byte[16];
                var iv = new byte[rijndaelCipher.BlockSize / 8];

                using (MemoryStream ms = new MemoryStream())
                {
                    BinaryFormatter b = new BinaryFormatter();
                    b.Serialize(ms, "ENCRYPTION_KEY_PLACEHOLDER");
                    ms.Seek(0, SeekOrigin.Begin);

                    for (int i = 0; i < 16; i++)
                    {
                        key[i] = Convert.ToByte(ms.ReadByte());
                    }

                    for (int i = 0; i < iv.Length; i++)
                    {
                        int b2 = ms.ReadByte();
                        iv[i] = (b2 == -1) ? (byte)0 : Convert.ToByte(ms.ReadByte());
                    }
                }

                rijndaelCipher.Key = key;
                rijndaelCipher.IV = iv;

                ICryptoTransform transform = rijndaelCipher.CreateEncryptor(rijndaelCipher.Key, rijndaelCipher.IV);

                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, transform, CryptoStreamMode.Write))
                    {
                        // The writer must be disposed before ToArray: disposing it closes the
                        // CryptoStream, which writes the final padded block into ms. Reading ms
                        // earlier would miss that block, and Decrypt would then fail on the
                        // padding.
                        using (StreamWriter writer = new StreamWriter(cs))
                        {
                            writer.Write(value);
                        }

                        // MemoryStream.ToArray still works after the writer's disposal has closed
                        // the stream, so the complete ciphertext is returned here.
                        return ms.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Encrypt double into array of bytes
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] Encrypt(double value)
        {
            // Encrypt(string) applied to value's text; read the result back with DecryptDouble.
            using (var rijndaelCipher = new AesManaged())
            {
                var key = new byte[16];
                var iv = new byte[rijndaelCipher.BlockSize / 8];

                using (MemoryStream ms = new MemoryStream())
                {
                    BinaryFormatter b = new BinaryFormatter();
                    b.Serialize(ms, "ENCRYPTION_KEY_PLACEHOLDER");
                    ms.Seek(0, SeekOrigin.Begin);

                    for (int i = 0; i < 16; i++)
                    {
                        key[i] = Convert.ToByte(ms.ReadByte());
                    }

                    for (int i = 0; i < iv.Length; i++)
                    {
                        int b2 = ms.ReadByte();
                        iv[i] = (b2 == -1) ? (byte)0 : Convert.ToByte(ms.ReadByte());
                    }
                }

                rijndaelCipher.Key = key;
                rijndaelCipher.IV = iv;

                ICryptoTransform transform = rijndaelCipher.CreateEncryptor(rijndaelCipher.Key, rijndaelCipher.IV);

                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, transform, CryptoStreamMode.Write))
                    {
                        using (StreamWriter writer = new StreamWriter(cs))
                        {
                            // ToString uses the current culture and default format, so the stored
                            // text carries that culture's decimal separator.
                            writer.Write(value.ToString());
                        }

                        return ms.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Write text into file.
        /// </summary>
        /// <param name="path">Path to file</param>
        /// <param name="content">Content to write in file</param>
        /// <param name="mode">File opening mode</param>
        /// <param name="share">File sharing privileges</param>
        /// <param name="line">Whether to add line break</param>
        /// <returns>True if success, or, False if failed</returns>
        public static bool WriteFile(string path, string content, FileMode mode, FileShare share, bool line)
        {
            try
            {
                // Opens the file for writing only, with the given mode and sharing, and writes
                // content once, adding a line break when line is true. The writer and the stream
                // are both disposed, and so flushed, before true is returned.
                using (FileStream strm = new FileStream(path, mode, FileAccess.Write, share))
                {
                    using (StreamWriter writer = new StreamWriter(strm))
                    {
                        if (line)
                            writer.WriteLine(content);
                        else
                            writer.Write(content);
                    }
                }

                return true;
            }
            catch (SecurityException sx)
            {
                // Security, access and I/O failures, the last of which include a missing directory
                // or a locked file, are rethrown to the caller. Only other exceptions, such as an
                // invalid path argument, are logged and turned into false.
                throw sx;
            }
            catch (UnauthorizedAccessException ux)
            {
                throw ux;
            }
            catch (IOException iox)
            {
                throw iox;
            }
            catch (Exception exc)
            {
                Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), exc);
                return false;
            }
        }

        public static string HardDriveSerialNo
        {
            get
            {
                // Queries WMI Win32_PhysicalMedia and caches the SerialNumber of the first object
                // returned in serialNo. Only a non-empty value sticks: when the first object has
                // no serial, or the query returns nothing, "" is returned and the next read
                // queries WMI again. Objects after the first are never looked at.
                if (string.IsNullOrEmpty(serialNo))
                {
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");

                    foreach (ManagementObject wmi_HD in searcher.Get())
                    {
                        if (wmi_HD["SerialNumber"] == null)
                            serialNo = "";
                        else
                            serialNo = wmi_HD["SerialNumber"].ToString();

                        return serialNo;
                    }

                    return "";
                }
                else
                    return serialNo;
            }
        }

        #region PRIVATE
        /// <summary>
        /// Cache for HardDriveSerialNo; an empty string means no serial has been found yet.
        /// </summary>
        private static string serialNo = "";

        /// <summary>
        /// X64 or X86 (or maybe just 64 & 96).
        /// </summary>
        public static string CpuArchitecture
        {
            get
            {
                // Returns Win32_OperatingSystem.OSArchitecture as reported, text such as "64-bit",
                // when that property is present; otherwise it falls back to the first processor's
                // AddressWidth as a plain number such as "64", so callers may get either form. Any
                // failure, including First() on an empty result or an unexpected type in the cast,
                // gives "".
                try
                {
                    // Prior to Win2003/Vista, there's no support for addresswidth w/ this enumeration - x64 or x32 reference the os version this is installed on. With Win2K3/Vista+, x64 implies x86.
                    using (ManagementObject mo = new ManagementObjectSearcher("select * from Win32_OperatingSystem").Get().Cast<ManagementObject>().First())
                    {
                        if (mo != null)
                        {
                            var tst = mo["OSArchitecture"];
                            if (tst != null)
                                return (string)mo["OSArchitecture"];
                        }

                        // Reached only when the OS object has no OSArchitecture value; WMI reports
                        // AddressWidth as a UInt16, which the cast relies on.
                        using (ManagementObject proc = new ManagementObjectSearcher("select * from Win32_Processor").Get().Cast<ManagementObject>().First())
                        {
                            return ((UInt16)proc["AddressWidth"]).ToString();
                        }
                    }

                }
                catch { return ""; }
            }
        }

        public static string OSSerialNo
        {
            get
            {
                // Same caching as HardDriveSerialNo, reading SerialNumber from the first
                // Win32_OperatingSystem object into osSerialNo; an empty result is not cached, so
                // WMI is queried again on the next read.
                if (string.IsNullOrEmpty(osSerialNo))
                {
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem");

                    foreach (ManagementObject wmi_HD in searcher.Get())
                    {
                        if (wmi_HD["SerialNumber"] == null)
                            osSerialNo = "";
                        else
                            osSerialNo = wmi_HD["SerialNumber"].ToString();

                        return osSerialNo;
                    }

                    return "";
                }
                else
                    return osSerialNo;

            }
        }

        /// <summary>
        /// Counts of unmapped characters reported by ScrambleChar and UnScrambleChar respectively;
        /// each stops at 20, capping the warnings per direction for the life of the process.
        /// </summary>
        private static byte ScrambleChar_bytBadCharCount;
        private static byte UnScrambleChar_bytBadCharCount;
        private static string osSerialNo = "";


        /// <summary>
        /// One-to-one substitution over the printable ASCII characters from "!" to "~", each
        /// mapping to another character in the same range. UnScrambleChar holds the exact inverse
        /// table, so any change to a case here needs the matching reverse case there, or UnScramble
        /// will no longer return the original text.
        /// </summary>
        private static string ScrambleChar(string strCharIn)
        {
            string strTemp = "";

            try
            {
                switch (strCharIn)
                {
                    case "!":
                        strTemp = "b";
                        break;
                    case "\"":
                        strTemp = "R";
                        break;
                    case "#":
                        strTemp = "V";
                        break;
                    case "$":
                        strTemp = ";";
                        break;
                    case "%":
                        strTemp = "<";
                        break;
                    case "&":
                        strTemp = "h";
                        break;
                    case "'":
                        strTemp = "!";
                        break;
                    case "(":
                        strTemp = "g";
                        break;
                    case ")":
                        strTemp = "l";
                        break;
                    case "*":
                        strTemp = "$";
                        break;
                    case "+":
                        strTemp = "F";
                        break;
                    case ",":
                        strTemp = "q";
                        break;
                    case "-":
                        strTemp = "j";
                        break;
                    case ".":
                        strTemp = "C";
                        break;
                    case "/":
                        strTemp = "z";
                        break;
                    case "0":
                        strTemp = "%";
                        break;
                    case "1":
                        strTemp = "y";
                        break;
                    case "2":
                        strTemp = "B";
                        break;
                    case "3":
                        strTemp = "Q";
                        break;
                    case "4":
                        strTemp = "W";
                        break;
                    case "5":
                        strTemp = "L";
                        break;
                    case "6":
                        strTemp = "Z";
                        break;
                    case "7":
                        strTemp = "\\";
                        break;
                    // "8" maps to itself, as does "E" below, so these characters appear unchanged
                    // in scrambled text.
                    case "8":
                        strTemp = "8";
                        break;
                    case "9":
                        strTemp = ":";
                        break;
                    case ":":
                        strTemp = "n";
                        break;
                    case ";":
                        strTemp = "m";
                        break;
                    case "<":
                        strTemp = "|";
                        break;
                    case "=":
                        strTemp = "u";
                        break;
                    case ">":
                        strTemp = "5";
                        break;
                    case "?":
                        strTemp = "a";
                        break;
                    case "@":
                        strTemp = "6";
                        break;
                    case "A":
                        strTemp = ")";
                        break;
                    case "B":
                        strTemp = "}";
                        break;
                    case "C":
                        strTemp = "_";
                        break;
                    case "D":
                        strTemp = "k";
                        break;
                    case "E":
                        strTemp = "E";
                        break;
                    case "F":
                        strTemp = "/";
                        break;
                    case "G":
                        strTemp = ">";
                        break;
                    case "H":
                        strTemp = "[";
                        break;
                    case "I":
                        strTemp = "3";
                        break;
                    case "J":
                        strTemp = "1";
                        break;
                    case "K":
                        strTemp = "'";
                        break;
                    case "L":
                        strTemp = "K";
                        break;
                    case "M":
                        strTemp = "i";
                        break;
                    case "N":
                        strTemp = "v";
                        break;
                    case "O":
                        strTemp = "H";
                        break;
                    case "P":
                        strTemp = "T";
                        break;
                    case "Q":
                        strTemp = "\"";
                        break;
                    case "R":
                        strTemp = "S";
                        break;
                    case "S":
                        strTemp = "O";
                        break;
                    case "T":
                        strTemp = "P";
                        break;
                    case "U":
                        strTemp = "A";
                        break;
                    case "V":
                        strTemp = "9";
                        break;
                    case "W":
                        strTemp = "D";
                        break;
                    case "X":
                        strTemp = "N";
                        break;
                    case "Y":
                        strTemp = ".";
                        break;
                    case "Z":
                        strTemp = "x";
                        break;
                    case "[":
                        strTemp = "]";
                        break;
                    case "\\":
                        strTemp = "*";
                        break;
                    case "]":
                        strTemp = "f";
                        break;
                    case "^":
                        strTemp = "X";
                        break;
                    case "_":
                        strTemp = "&";
                        break;
                    case "`":
                        strTemp = "?";
                        break;
                    case "a":
                        strTemp = ",";
                        break;
                    case "b":
                        strTemp = "~";
                        break;
                    case "c":
                        strTemp = "2";
                        break;
                    case "d":
                        strTemp = "J";
                        break;
                    case "e":
                        strTemp = "w";
                        break;
                    case "f":
                        strTemp = "(";
                        break;
                    case "g":
                        strTemp = "I";
                        break;
                    case "h":
                        strTemp = "r";
                        break;
                    case "i":
                        strTemp = "M";
                        break;
                    case "j":
                        strTemp = "7";
                        break;
                    case "k":
                        strTemp = "@";
                        break;
                    case "l":
                        strTemp = "4";
                        break;
                    case "m":
                        strTemp = "o";
                        break;
                    case "n":
                        strTemp = "c";
                        break;
                    case "o":
                        strTemp = "0";
                        break;
                    case "p":
                        strTemp = "G";
                        break;
                    case "q":
                        strTemp = "s";
                        break;
                    case "r":
                        strTemp = "`";
                        break;
                    case "s":
                        strTemp = "Y";
                        break;
                    case "t":
                        strTemp = "+";
                        break;
                    case "u":
                        strTemp = "t";
                        break;
                    case "v":
                        strTemp = "e";
                        break;
                    case "w":
                        strTemp = "{";
                        break;
                    case "x":
                        strTemp = "-";
                        break;
                    case "y":
                        strTemp = "p";
                        break;
                    case "z":
                        strTemp = "=";
                        break;
                    case "{":
                        strTemp = "d";
                        break;
                    case "|":
                        strTemp = "U";
                        break;
                    case "}":
                        strTemp = "^";
                        break;
                    case "~":
                        strTemp = "#";
                        break;
                    // Anything outside the table, such as a space, a control character or a
                    // non-ASCII letter, is returned unchanged and so passes through both Scramble
                    // and UnScramble untouched.
                    default:
                        strTemp = strCharIn;
                        // Only the first 20 unmapped characters seen by this process are logged,
                        // with two warning lines each, so repeats cannot fill the log.
                        if (ScrambleChar_bytBadCharCount < 20)
                        {
                            ScrambleChar_bytBadCharCount = (byte)(ScrambleChar_bytBadCharCount + 1);
                            Logger.LogWarning(MethodBase.GetCurrentMethod(), "Unaccounted for character: " + strCharIn);
                            Logger.LogWarning(MethodBase.GetCurrentMethod(), "Character will not be scrambled (report " + Convert.ToString(ScrambleChar_bytBadCharCount) + ")");
                        }
                        break;
                }

                return strTemp;
            }
            catch (Exception exc)
            {
                Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), exc);
                return strTemp;
            }
        }

        /// <summary>
        /// Inverse of ScrambleChar: each case undoes one ScrambleChar case, so for example ","
        /// gives back "a".
        /// </summary>
        private static string UnScrambleChar(string strCharIn)
        {
            string strTemp = "";

            try
            {
                switch (strCharIn)
                {
                    case "b":
                        strTemp = "!";
                        break;
                    case "R":
                        strTemp = "\"";
                        break;
                    case "V":
                        strTemp = "#";
                        break;
                    case ";":
                        strTemp = "$";
                        break;
                    case "<":
                        strTemp = "%";
                        break;
                    case "h":
                        strTemp = "&";
                        break;
                    case "!":
                        strTemp = "'";
                        break;
                    case "g":
                        strTemp = "(";
                        break;
                    case "l":
                        strTemp = ")";
                        break;
                    case "$":
                        strTemp = "*";
                        break;
                    case "F":
                        strTemp = "+";
                        break;
                    case "q":
                        strTemp = ",";
                        break;
                    case "j":
                        strTemp = "-";
                        break;
                    case "C":
                        strTemp = ".";
                        break;
                    case "z":
                        strTemp = "/";
                        break;
                    case "%":
                        strTemp = "0";
                        break;
                    case "y":
                        strTemp = "1";
                        break;
                    case "B":
                        strTemp = "2";
                        break;
                    case "Q":
                        strTemp = "3";
                        break;
                    case "W":
                        strTemp = "4";
                        break;
                    case "L":
                        strTemp = "5";
                        break;
                    case "Z":
                        strTemp = "6";
                        break;
                    case "\\":
                        strTemp = "7";
                        break;
                    case "8":
                        strTemp = "8";
                        break;
                    case ":":
                        strTemp = "9";
                        break;
                    case "n":
                        strTemp = ":";
                        break;
                    case "m":
                        strTemp = ";";
                        break;
                    case "|":
                        strTemp = "<";
                        break;
                    case "u":
                        strTemp = "=";
                        break;
                    case "5":
                        strTemp = ">";
                        break;
                    case "a":
                        strTemp = "?";
                        break;
                    case "6":
                        strTemp = "@";
                        break;
                    case ")":
                        strTemp = "A";
                        break;
                    case "}":
                        strTemp = "B";
                        break;
                    case "_":
                        strTemp = "C";
                        break;
                    case "k":
                        strTemp = "D";
                        break;
                    case "E":
                        strTemp = "E";
                        break;
                    case "/":
                        strTemp = "F";
                        break;
                    case ">":
                        strTemp = "G";
                        break;
                    case "[":
                        strTemp = "H";
                        break;
                    case "3":
                        strTemp = "I";
                        break;
                    case "1":
                        strTemp = "J";
                        break;
                    case "'":
                        strTemp = "K";
                        break;
                    case "K":
                        strTemp = "L";
                        break;
                    case "i":
                        strTemp = "M";
                        break;
                    case "v":
                        strTemp = "N";
                        break;
                    case "H":
                        strTemp = "O";
                        break;
                    case "T":
                        strTemp = "P";
                        break;
                    case "\"":
                        strTemp = "Q";
                        break;
                    case "S":
                        strTemp = "R";
                        break;
                    case "O":
                        strTemp = "S";
                        break;
                    case "P":
                        strTemp = "T";
                        break;
                    case "A":
                        strTemp = "U";
                        break;
                    case "9":
                        strTemp = "V";
                        break;
                    case "D":
                        strTemp = "W";
                        break;
                    case "N":
                        strTemp = "X";
                        break;
                    case ".":
                        strTemp = "Y";
                        break;
                    case "x":
                        strTemp = "Z";
                        break;
                    case "]":
                        strTemp = "[";
                        break;
                    case "*":
                        strTemp = "\\";
                        break;
                    case "f":
                        strTemp = "]";
                        break;
                    case "X":
                        strTemp = "^";
                        break;
                    case "&":
                        strTemp = "_";
                        break;
                    case "?":
                        strTemp = "`";
                        break;
                    case ",":
                        strTemp = "a";
                        break;
                    case "~":
                        strTemp = "b";
                        break;
                    case "2":
                        strTemp = "c";
                        break;
                    case "J":
                        strTemp = "d";
                        break;
                    case "w":
                        strTemp = "e";
                        break;
                    case "(":
                        strTemp = "f";
                        break;
                    case "I":
                        strTemp = "g";
                        break;
                    case "r":
                        strTemp = "h";
                        break;
                    case "M":
                        strTemp = "i";
                        break;
                    case "7":
                        strTemp = "j";
                        break;
                    case "@":
                        strTemp = "k";
                        break;
                    case "4":
                        strTemp = "l";
                        break;
                    case "o":
                        strTemp = "m";
                        break;
                    case "c":
                        strTemp = "n";
                        break;
                    case "0":
                        strTemp = "o";
                        break;
                    case "G":
                        strTemp = "p";
                        break;
                    case "s":
                        strTemp = "q";
                        break;
                    case "`":
                        strTemp = "r";
                        break;
                    case "Y":
                        strTemp = "s";
                        break;
                    case "+":
                        strTemp = "t";
                        break;
                    case "t":
                        strTemp = "u";
                        break;
                    case "e":
                        strTemp = "v";
                        break;
                    case "{":
                        strTemp = "w";
                        break;
                    case "-":
                        strTemp = "x";
                        break;
                    case "p":
                        strTemp = "y";
                        break;
                    case "=":
                        strTemp = "z";
                        break;
                    case "d":
                        strTemp = "{";
                        break;
                    case "U":
                        strTemp = "|";
                        break;
                    case "^":
                        strTemp = "}";
                        break;
                    case "#":
                        strTemp = "~";
                        break;
                    default:
                        strTemp = strCharIn;
                        // Unmapped characters come back unchanged, under the same 20-warning cap
                        // as ScrambleChar but with this method's own counter.
                        if (UnScrambleChar_bytBadCharCount < 20)
                        {
                            UnScrambleChar_bytBadCharCount = (byte)(UnScrambleChar_bytBadCharCount + 1);
                            Logger.LogWarning(MethodBase.GetCurrentMethod(), "Unaccounted for character: " + strCharIn);
                            Logger.LogWarning(MethodBase.GetCurrentMethod(), "Character will not be scrambled");
                        }

                        break;
                }

                return strTemp;
            }
            catch (Exception exc)
            {
                Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), exc);
                return strTemp;
            }
        }
        #endregion

        #region Group management [2014-04-29]
        public BidGroup GetBidGroup(string name)
        {
            // Lower-casing makes "Main" and "main" share one group. The dictionary is created on
            // first use, and the first request for a name adds a BidGroup built from the
            // lower-cased name, 1 and null. A non-null name therefore always gets a group back,
            // while a null name throws here.
            string n = name.ToLower();
            if (_bidGroups == null) _bidGroups = new Dictionary<string, BidGroup>();
            if (!_bidGroups.ContainsKey(n)) _bidGroups.Add(n, new BidGroup(n, 1, null));
            return _bidGroups[n];
        }

        public IEnumerable<BidGroup> Groups
        {
            get
            {
                // Returns null, not an empty sequence, until GetBidGroup has run once. After that
                // it is a live view of the dictionary's values, so groups added later show up in
                // it, and adding one while a caller is iterating makes that enumeration throw.
                if (_bidGroups == null) return null;
                return _bidGroups.Values;
            }
        }

        public bool GroupExists(string name)
        {
            string n = name.ToLower();
            // Checks without creating anything: it uses the same lower-casing as GetBidGroup and
            // treats a missing dictionary, a missing key or a null entry as absent.
            if (_bidGroups == null || !_bidGroups.ContainsKey(n) || _bidGroups[n] == null) return false;
            return true;
        }
        #endregion

        #region Session management [2014-04-29]
        private EBaySession AddSession(EBaySite site, string user, string password)
        {
            // Always creates and appends a new session, even if the user already has one for that
            // site; the GetSession overloads call LookupSession first so that each user keeps one
            // session per site. A new user starts with a list sized for two sites.
            EBaySession session = new EBaySession(site, user, password);

            if (_sessions.ContainsKey(user))
                _sessions[user].Add(session);
            else
            {
                List<EBaySession> sessions = new List<EBaySession>(2);
                sessions.Add(session);
                _sessions.Add(user, sessions);
            }

            return session;
        }

        private EBaySession LookupSession(EBaySite site, string user)
        {
            // Returns the user's first session whose Site equals the requested one, or null when
            // the user has no entry or no session for that site.
            if (_sessions.ContainsKey(user))
            {
                List<EBaySession> sessions = _sessions[user];
                foreach (EBaySession s in sessions)
                {
                    if (s.Site == site)
                        return s;
                }
            }

            return null;
        }

        public void UpdateSessionPassword(string user, string newPassword)
        {
            EBaySession ebaySite;

            // Only the user's existing US and UK sessions get the new password; sessions for any
            // other EBaySite keep the old one, and no session is created when none exists.
            if ((ebaySite = LookupSession(EBaySite.US, user)) != null)
                ebaySite.Password = newPassword;

            if ((ebaySite = LookupSession(EBaySite.UK, user)) != null)
                ebaySite.Password = newPassword;
        }

        public EBaySession GetSession()
        {
            // Goes to the site-only US session stored under the empty-string key.
            return GetSession(EBaySite.US);
        }

        public EBaySession GetSession(string user)
        {
            EBaySession session;
            //only get United States ones
            if ((session = LookupSession(EBaySite.US, user)) != null)
                return session;

            // Reached when the user has no US session yet: one is created with the password from
            // the current account's stored eBay ID row. Null is returned when there is no current
            // account user or that account has no row for this name.
            if (AccountController.Instance.CurrentUser != null)
            {
                AccountsDataSet.EbayIdRow ebayRow = AccountController.Instance.CurrentUser.GetEbayRow(user);
                if (ebayRow != null)
                {
                    return AddSession(EBaySite.US, user, ebayRow.Password);
                }
            }

            return null;
        }

        public EBaySession GetSession(EBaySite site, string user, string password)
        {
            EBaySession session;

            // The password matters only when a new session is created; an existing session for
            // this user and site is returned as is, even if it holds a different password.
            if ((session = LookupSession(site, user)) != null)
                return session;

            return AddSession(site, user, password);
        }

        public EBaySession GetSession(string user, string password)
        {
            EBaySession session;

            // US-only form of the overload above, with the same rule that the password only
            // matters on creation.
            if ((session = LookupSession(EBaySite.US, user)) != null)
                return session;

            return AddSession(EBaySite.US, user, password);
        }

        public EBaySession GetSession(EBaySite site, string user)
        {
            EBaySession session;
            if ((session = LookupSession(site, user)) != null)
                return session;

            if (AccountController.Instance.CurrentUser != null)
            {
                AccountsDataSet.EbayIdRow ebayRow = AccountController.Instance.CurrentUser.GetEbayRow(user);
                // Unlike GetSession(user), a current account without a row for this user does not
                // give null: it falls back to the site-only session from GetSession(site). Null
                // comes back only when there is no current account user at all.
                if (ebayRow != null)
                {
                    return AddSession(site, user, ebayRow.Password);
                }
                else
                    return GetSession(site);
            }

            return null;
        }

        public EBaySession GetSession(EBaySite site)
        {
            // Serves the session for this site from the empty-string key, creating the list or the
            // session on first use, so later calls for the same site return the same object. These
            // sessions are built from the site alone and are skipped by UserSessions.
            if (_sessions.ContainsKey(string.Empty))
            {
                List<EBaySession> sessions = _sessions[string.Empty];

                foreach (EBaySession s in sessions)
                {
                    if (s.Site == site)
                        return s;
                }

                EBaySession newSession = new EBaySession(site);
                sessions.Add(newSession);

                return newSession;
            }
            else
            {
                List<EBaySession> sessions = new List<EBaySession>();
                EBaySession newSession = new EBaySession(site);
                sessions.Add(newSession);
                _sessions.Add(string.Empty, sessions);

                return newSession;
            }
        }
        #endregion
    }
}
