/*
 * Keeps the local clock in step with eBay's clock, and rewrites date strings so the current
 * culture can parse them. SynchronizeTimeToEbay downloads a time page and has AuctionParser scrape
 * the eBay time from it. It then stores in static fields how many seconds this computer runs ahead
 * once the zone gap from TimeZoneDifference is removed, and EbayTime and
 * FromEbayTimeToComputerTime apply that stored offset. TimeZoneDifference comes either from user
 * settings or from a US offset minus the local UTC offset; the US part uses IsUnitedStatesDST,
 * which, like DayLightSavingsTime, builds its rule dates with GetDayOfMonth. InternationalizeDate
 * rewrites month-first date strings, with FixDateUK and FixDateGR as fallbacks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using ZalreTec.Properties;
using System.Net;

#region

#endregion

namespace ZalreTec
{
    /// <summary>
    /// Has only static members, so every caller in the process sees the same offset, flags and
    /// last-sync time held in the fields below.
    /// </summary>
    public class TimeSynchronizer
    {
        #region Globals

        public static bool gblnInTimeSynch = false;

        /// <summary>
        /// Seconds this computer's clock runs ahead of eBay's clock after the zone gap is removed;
        /// a negative value means behind. It is set by SynchronizeTimeToEbay and reset to 0
        /// whenever a sync gets no page or cannot parse it. EbayTime subtracts it and
        /// FromEbayTimeToComputerTime adds it back.
        /// </summary>
        public static double ComputerSecondsAhead = 0;

        /// <summary>
        /// Set to true together with gblnStoredOffset after a successful scrape, and both are set
        /// false when the page is empty or unparsable. A non-web error during the request returns
        /// early and leaves both flags, and the stored offset, as they were.
        /// </summary>
        public static bool gblnSynchSucceeded = false;
        public static bool gblnStoredOffset = false;

        /// <summary>
        /// Stamped with the local clock at the end of every sync attempt that does not return
        /// early, whether or not it succeeded; DateTime.MinValue means no attempt has finished yet.
        /// </summary>
        public static DateTime gdatLastSynchPerformed = DateTime.MinValue;

        #endregion

        #region Public Properties

        /// <summary>
        /// Current eBay clock time: local now shifted by TimeZoneDifference, then minus the
        /// measured drift. Example: local 20:00:00, a TimeZoneDifference of -9 hours and
        /// ComputerSecondsAhead of 4 give 10:59:56.
        /// </summary>
        public static DateTime EbayTime
        {
            get
            {
                DateTime time = ComputerTime.Add(TimeZoneDifference);
                time = time.AddSeconds(-ComputerSecondsAhead);
                return time;
            }
        }

        /// <summary>
        /// Every reading of "now" in this class, including the moment passed to GetUtcOffset, goes
        /// through this property.
        /// </summary>
        public static DateTime ComputerTime
        {
            get { return DateTime.Now; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Undoes only the zone gap, not the clock drift, so the result is the local-region time
        /// that the eBay time corresponds to. SynchronizeTimeToEbay compares this value against the
        /// local clock to measure drift.
        /// </summary>
        public static DateTime FromEbayTimeToLocalRegionTime (DateTime eBayTime)
        {
            return eBayTime.Add(-TimeZoneDifference);
        }
        /// <summary>
        /// Inverse of EbayTime: removes the zone gap and adds the drift back, giving the reading
        /// this computer's clock will show at that eBay moment. With a -9 hour difference and 4
        /// seconds ahead, eBay 11:00:00 becomes local 20:00:04.
        /// </summary>
        public static DateTime FromEbayTimeToComputerTime (DateTime eBayTime)
        {
            return eBayTime.Add(-TimeZoneDifference).AddSeconds(ComputerSecondsAhead);
        }
        /// <summary>
        /// Measures how far the local clock is from eBay's. Until a sync succeeds, EbayTime and
        /// FromEbayTimeToComputerTime use an offset of 0.
        /// </summary>
        public static void SynchronizeTimeToEbay()
        {
            // The zone name feeds only the log line; the offset itself comes from
            // TimeZoneDifference.
            string strTimeZone = TimeZoneInfo.Local.IsDaylightSavingTime(ComputerTime)
                                     ? TimeZoneInfo.Local.DaylightName
                                     : TimeZoneInfo.Local.StandardName;
            string strUrl;
            // Hours Ahead Of eBay logs the negated TimeZoneDifference, so a local zone nine hours
            // ahead of eBay logs 09:00:00.
            string strMessage = "  Country Code: " +
                                Properties.Settings.Default.Country +
                                ", Time Zone: " +
                                strTimeZone +
                                ", Hours Ahead Of eBay: " +
                                (-TimeZoneDifference).ToString() +
                                ", Offset Type (Auto/Manual): " + Convert.ToString(Settings.Default.UseWindowsTimeZoneOffset) + "/" + Convert.ToString(Settings.Default.UseUserTimeZoneOffset);

            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), strMessage, LogCategory.TimeSynch);

            // A missing or empty configured address falls back to the built-in default page.
            if (Settings.Default.TimeDisplayURL == null || string.IsNullOrEmpty(Settings.Default.TimeDisplayURL.AbsoluteUri))
                strUrl = "http://viv.ebay.com/ws/eBayISAPI.dll?EbayTime";
            else
                strUrl = Settings.Default.TimeDisplayURL.AbsoluteUri;

            // The end time is primed 10 seconds after the start, so the loop runs at least once.
            // After that, the page is requested again only while the last request took 3 seconds
            // or more, with at most three attempts in all.
            int intCounter = 0;
            DateTime requestExecuteStartTime = ComputerTime;
            DateTime requestExecuteEndTime = requestExecuteStartTime.AddSeconds(10);
            string strPageReturned = null;
            while ((requestExecuteEndTime.Subtract(requestExecuteStartTime).Duration().TotalSeconds >= 3) &&
                   (intCounter < 3))
            {
                // Restarted on each attempt, so the final start and end pair times only the last
                // request.
                requestExecuteStartTime = ComputerTime;
                // A WebException is logged and the loop goes on, keeping any page an earlier
                // attempt returned. Any other exception is logged and ends the method without
                // touching the offset, the flags or gdatLastSynchPerformed.
                try
                {
                    strPageReturned = ModMain.Instance.WebClient.GetRequest(strUrl);
                }
                catch (WebException webEx)
                {
                    Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), webEx.Message + " url: " + strUrl);
                }
                catch (Exception ex)
                {
                    Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), ex.Message);
                    return;
                }

                requestExecuteEndTime = ComputerTime;
                intCounter++;
            }

            // A null or empty page, as when every attempt threw a WebException, counts as a failed
            // sync and clears the offset to 0.
            if (!string.IsNullOrEmpty(strPageReturned))
            {
                try
                {
                    DateTime eBayTime = AuctionParser.ScrapeEbayTime(strPageReturned);
                    // Drift is local now, read after the request ended, minus the scraped eBay
                    // time moved into local-region time.
                    ComputerSecondsAhead =
                        ComputerTime.Subtract(FromEbayTimeToLocalRegionTime(eBayTime)).TotalSeconds;
                    TimeSpan clockCheckDrift = requestExecuteEndTime.Subtract(requestExecuteStartTime);
                    // Half the duration of the last request is taken off, treating the page time
                    // as read at the request's midpoint. Example: converted time 12:00:00, local
                    // now 12:00:05 and a 2 second request give 5 - 1 = 4 seconds ahead. A zero or
                    // negative duration skips this correction.
                    if (clockCheckDrift.TotalSeconds > 0)
                    {
                        ComputerSecondsAhead -= (clockCheckDrift.TotalSeconds / 2);
                    }
                    Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Scraped eBay time is: " + eBayTime.ToString("G"), LogCategory.TimeSynch);
                    Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Request of eBay time page took " + clockCheckDrift.TotalSeconds + " seconds", LogCategory.TimeSynch);
                    Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), " Storing offset of " + ComputerSecondsAhead + " seconds.", LogCategory.TimeSynch);

                    gblnSynchSucceeded = true;
                    gblnStoredOffset = true;
                }
                catch (Exception ex)
                {
                    // A parse failure logs the page text under the name eBayTime.html and resets
                    // to the unsynced state, the same as an empty page.
                    Logger.LogParsingError(System.Reflection.MethodBase.GetCurrentMethod(), ex.Message, strPageReturned, "eBayTime.html");
                    gblnSynchSucceeded = false;
                    gblnStoredOffset = false;
                    ComputerSecondsAhead = 0;
                }
            }
            else
            {
                gblnSynchSucceeded = false;
                gblnStoredOffset = false;
                ComputerSecondsAhead = 0;
            }

            gdatLastSynchPerformed = ComputerTime;
        }

        /// <summary>
        /// Rewrites a date string that starts with a three-letter English month abbreviation so the
        /// current culture can parse it. The abbreviation is swapped for the culture's own, and if
        /// that still does not parse, FixDateGR rebuilds the string as day/month/year. With
        /// blnIsUSBlocked set, the string first goes through FixDateUK to move a day-first month to
        /// the front. Any exception, including a string shorter than three characters, is logged
        /// and yields an empty string.
        /// </summary>
        public static string InternationalizeDate(string strDate, bool blnIsUSBlocked)
        {
            string strReturn = "";
            int intPos = 0;
            string strTemp = "";

            try
            {
                if (blnIsUSBlocked)
                {
                    strDate = FixDateUK(strDate);
                }

                DateTime dtTemp;

                // Only the first three characters pick the month, compared in upper case, so
                // "mar", "Mar" and "MAR" all match; the rest of the string is kept as it is.
                StringBuilder sbDatBuild = new StringBuilder(strDate);
                switch (sbDatBuild.ToString(0,3).ToUpper())
                {
                    // Jan
                    case "JAN":
                        // Remove then Insert swaps the three letters in place, so the day, year
                        // and time after them stay untouched.
                        sbDatBuild.Remove(0, 3);
                        // The index into AbbreviatedMonthNames comes from MonthsAbbrVers; the same
                        // replace, try-parse and fallback pattern repeats for each month below.
                        sbDatBuild.Insert(0, DateTimeFormatInfo.CurrentInfo.AbbreviatedMonthNames[(int)MonthsAbbrVers.JAN_INDEX]);
                        strDate = sbDatBuild.ToString();
                        // FixDateGR receives the translated string and the month number, and its
                        // result replaces strDate whether or not it parses. An empty result from
                        // FixDateGR goes on into the year step.
                        if (!DateTime.TryParse(strDate, out dtTemp))
                        {
                            strDate = FixDateGR(ref strDate, (int)Months.JAN);
                        }
                        break;

                    // Feb
                    case "FEB":
                        sbDatBuild.Remove(0, 3);
                        sbDatBuild.Insert(0, DateTimeFormatInfo.CurrentInfo.AbbreviatedMonthNames[(int)MonthsAbbrVers.FEB_INDEX]);
                        strDate = sbDatBuild.ToString();
                        if (!DateTime.TryParse(strDate, out dtTemp))
                        {
                            strDate = FixDateGR(ref strDate, (int)Months.FEB);
                        }
                        break;

                    // Mar
                    case "MAR":
                        sbDatBuild.Remove(0, 3);
                        sbDatBuild.Insert(0, DateTimeFormatInfo.CurrentInfo.AbbreviatedMonthNames[(int)MonthsAbbrVers.MAR_INDEX]);
                        strDate = sbDatBuild.ToString();
                        if (!DateTime.TryParse(strDate, out dtTemp))
                        {
                            strDate = FixDateGR(ref strDate, (int)Months.MAR);
                        }
                        break;

                    // Apr
                    case "APR":
                        sbDatBuild.Remove(0, 3);
                        sbDatBuild.Insert(0, DateTimeFormatInfo.CurrentInfo.AbbreviatedMonthNames[(int)MonthsAbbrVers.APR_INDEX]);
                        strDate = sbDatBuild.ToString();
                        if (!DateTime.TryParse(strDate, out dtTemp))
                        {
                            strDate = FixDateGR(ref strDate, (int)Months.APR);
                        }
                        break;

                    // May
                    case "MAY":
                        sbDatBuild.Remove(0, 3);
                        sbDatBuild.Insert(0, DateTimeFormatInfo.CurrentInfo.AbbreviatedMonthNames[(int)MonthsAbbrVers.MAY_INDEX]);
                        strDate = sbDatBuild.ToString();
                        if (!DateTime.TryParse(strDate, out dtTemp))
                        {
                            strDate = FixDateGR(ref strDate, (int)Months.MAY);
                        }
                        break;

                    // Jun
                    case "JUN":
                        sbDatBuild.Remove(0, 3);
                        sbDatBuild.Insert(0, DateTimeFormatInfo.CurrentInfo.AbbreviatedMonthNames[(int)MonthsAbbrVers.JUN_INDEX]);
                        strDate = sbDatBuild.ToString();
                        if (!DateTime.TryParse(strDate, out dtTemp))
                        {
                            strDate = FixDateGR(ref strDate, (int)Months.JUN);
                        }
                        break;

                    // Jul
                    case "JUL":
                        sbDatBuild.Remove(0, 3);
                        sbDatBuild.Insert(0, DateTimeFormatInfo.CurrentInfo.AbbreviatedMonthNames[(int)MonthsAbbrVers.JUL_INDEX]);
                        strDate = sbDatBuild.ToString();
                        if (!DateTime.TryParse(strDate, out dtTemp))
                        {
                            strDate = FixDateGR(ref strDate, (int)Months.JUL);
                        }
                        break;

                    // Aug
                    case "AUG":
                        sbDatBuild.Remove(0, 3);
                        sbDatBuild.Insert(0, DateTimeFormatInfo.CurrentInfo.AbbreviatedMonthNames[(int)MonthsAbbrVers.AUG_INDEX]);
                        strDate = sbDatBuild.ToString();
                        // When the translated string starts with "VII " or "VII-", those four
                        // characters are replaced by "VIII " or "VIII-". The start expression
                        // reduces to 4, so everything after the first four characters is kept.
                        if (string.Compare(strDate.Substring2(0, 4), "VII ") == 0)
                            strDate = "VIII " + strDate.Substring2(strDate.Length - (strDate.Length - 4), strDate.Length - 4);
                        if (string.Compare(strDate.Substring2(0, 4), "VII-") == 0)
                            strDate = "VIII-" + strDate.Substring2(strDate.Length - (strDate.Length - 4), strDate.Length - 4);

                        if (!DateTime.TryParse(strDate, out dtTemp))
                        {
                            strDate = FixDateGR(ref strDate, (int)Months.AUG);
                        }
                        break;

                    // Sep
                    case "SEP":
                        sbDatBuild.Remove(0, 3);
                        sbDatBuild.Insert(0, DateTimeFormatInfo.CurrentInfo.AbbreviatedMonthNames[(int)MonthsAbbrVers.SEP_INDEX]);
                        strDate = sbDatBuild.ToString();
                        if (!DateTime.TryParse(strDate, out dtTemp))
                        {
                            strDate = FixDateGR(ref strDate, (int)Months.SEP);
                        }
                        break;

                    // Oct
                    case "OCT":
                        sbDatBuild.Remove(0, 3);
                        sbDatBuild.Insert(0, DateTimeFormatInfo.CurrentInfo.AbbreviatedMonthNames[(int)MonthsAbbrVers.OCT_INDEX]);
                        strDate = sbDatBuild.ToString();
                        if (!DateTime.TryParse(strDate, out dtTemp))
                        {
                            strDate = FixDateGR(ref strDate, (int)Months.OCT);
                        }
                        break;

                    // Nov
                    case "NOV":
                        sbDatBuild.Remove(0, 3);
                        sbDatBuild.Insert(0, DateTimeFormatInfo.CurrentInfo.AbbreviatedMonthNames[(int)MonthsAbbrVers.NOV_INDEX]);
                        strDate = sbDatBuild.ToString();
                        if (!DateTime.TryParse(strDate, out dtTemp))
                        {
                            strDate = FixDateGR(ref strDate, (int)Months.NOV);
                        }
                        break;

                    // Dec
                    case "DEC":
                        sbDatBuild.Remove(0, 3);
                        sbDatBuild.Insert(0, DateTimeFormatInfo.CurrentInfo.AbbreviatedMonthNames[(int)MonthsAbbrVers.DEC_INDEX]);
                        strDate = sbDatBuild.ToString();
                        if (!DateTime.TryParse(strDate, out dtTemp))
                        {
                            strDate = FixDateGR(ref strDate, (int)Months.DEC);
                        }
                        break;
                    // No month prefix matched, so the string is logged and passed on unchanged to
                    // the year step.
                    default:
                        Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), "Unable to match month in \"" + strDate + "\". ");
                        break;
                }

                // Expands a two-digit year by inserting "20" after the second hyphen, and keeps
                // the result only if it parses. Example: "Mar-15-09 10:00:00" becomes "Mar-15-2009
                // 10:00:00". The +1 turns a not-found index of -1 into 0, which the checks treat
                // as no hyphen.
                intPos = strDate.IndexOf("-") + 1;
                if (intPos > 0)
                {
                    intPos = strDate.IndexOf("-", intPos + 1 - 1) + 1;
                    if (intPos > 0)
                    {
                        strTemp = strDate.Substring2(0, intPos) + "20" + strDate.Substring2(strDate.Length - (strDate.Length - intPos), strDate.Length - intPos);
                        DateTime dtValue;
                        if (DateTime.TryParse(strTemp, out dtValue))
                        {
                            strDate = strTemp;
                        }
                    }
                }

                strReturn = strDate;
                return strDate;
            }
            catch (Exception ex)
            {
                Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                strReturn = strReturn;
                return strReturn;
            }
        }

        /// <summary>
        /// Returns the date of the Nth given weekday in a month, plus tsAppendTime. An
        /// intOccuranceNumber of -1 means the last such weekday; any other value counts matches
        /// forward from the 1st. When no match exists, such as a fifth Sunday in a month with four
        /// or an occurrence of 0, the result is the current local time plus tsAppendTime. An
        /// invalid year or month throws from DaysInMonth. Example: March 2009, Sunday, 2 and two
        /// hours give 8 March 2009 02:00.
        /// </summary>
        public static DateTime GetDayOfMonth(int intYear, int intMonth, DayOfWeek weekDay, int intOccuranceNumber, TimeSpan tsAppendTime)
        {
            DateTime datReturn = DateTime.MinValue;
            int intDaysInMonth = 0;
            int intCounter = 0;
            DateTime dtTemp = DateTime.MinValue;
            int intC = 0;

            intCounter = 0;
            datReturn = ComputerTime;
            intDaysInMonth = DateTime.DaysInMonth(intYear, intMonth);

            // The last instance of particular day in a month
            if (intOccuranceNumber == -1)
            {
                // Scanning down from the month's last day makes the first hit the last occurrence,
                // and at most seven days are checked before one is found.
                intC = intDaysInMonth;
                while (intC >= 1)
                {
                    dtTemp = new DateTime(intYear, intMonth, intC);
                    if (dtTemp.DayOfWeek == weekDay)
                    {
                        datReturn = dtTemp;
                        break;
                    }
                    intC--;
                }
            }
            else // An N instance
            {
                intC = 1;
                while (intC <= intDaysInMonth)
                {
                    dtTemp = new DateTime(intYear, intMonth, intC);
                    if (dtTemp.DayOfWeek == weekDay)
                    {
                        intCounter++;
                        if (intCounter == intOccuranceNumber)
                        {
                            datReturn = dtTemp;
                            break;
                        }
                    }
                    intC++;
                }
            }

            // The time of day is added after the date is picked, so a change moment falls at, say,
            // 02:00 on the chosen Sunday.
            datReturn = datReturn.Add(tsAppendTime);
            return datReturn;
        }

        /// <summary>
        /// Moves a month abbreviation from the middle of a day-first string to the front. intStart
        /// is one-based, so the three characters removed start at intStart - 1. Replace removes
        /// every occurrence of those characters, and the doubled hyphen left behind is then
        /// collapsed. Example: "15-Mar-09 10:00:00" with start 4 and "Mar" gives "15--09 10:00:00",
        /// then "15-09 10:00:00", then "Mar-15-09 10:00:00". On an exception it logs and returns an
        /// empty string; strDate is updated through ref as it goes.
        /// </summary>
        private static string FixDateUKMonth(ref string strDate, int intStart, string strMonth)
        {
            try
            {
                strDate = strDate.Replace(strDate.Substring2(intStart - 1, 3), String.Empty);
                strDate = strDate.Replace("--", "-");
                strDate = strMonth + "-" + strDate;

                return strDate;
            }
            catch (Exception ex)
            {
                Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return "";
            }
        }
        /// <summary>
        /// Turns a day-first British date string into the month-first "MMM-dd-yy HH:mm:ss" form
        /// that InternationalizeDate switches on. It first parses with en-GB rules and formats with
        /// invariant month names. If that fails, it finds a month abbreviation in the text and
        /// moves it to the front with FixDateUKMonth.
        /// </summary>
        public static string FixDateUK(string strDate)
        {
            string strReturn = "";

            try
            {
                CultureInfo culUK =
                    CultureInfo.GetCultureInfo("en-GB");

                DateTimeFormatInfo dtfUK = culUK.DateTimeFormat;

                DateTime dtDate;

                // Example: "15/03/2009 10:00:00" parses as 15 March and returns "Mar-15-09
                // 10:00:00"; the invariant "T" pattern gives 24-hour HH:mm:ss.
                if (DateTime.TryParse(strDate, dtfUK, DateTimeStyles.None, out dtDate))
                    return dtDate.ToString("MMM-dd-yy ", DateTimeFormatInfo.InvariantInfo) +
                        dtDate.ToString("T", DateTimeFormatInfo.InvariantInfo);
                else
                    Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), "Could not parse out a data time using the uk culture info");
            }
            catch (CultureNotFoundException cnfEx)
            {
                // Only a missing en-GB culture is caught here; in that case, as after a failed
                // parse, the text scan below runs.
                Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), cnfEx.Message);
            }
            

            string strDatTemp;
            int intPos = 0;

            try
            {
                // Months are tried in calendar order on an upper-cased copy, so the first month in
                // that order found anywhere in the text wins, not the one that appears first.
                // intPos is one-based, and a value of 1, meaning the month already starts the
                // string, is not taken as a match.
                strDatTemp = strDate.ToUpper();

                intPos = strDatTemp.IndexOf("JAN") + 1;
                if (intPos > 1)
                {
                    strReturn = FixDateUKMonth(ref strDate, intPos, "Jan");
                    return strReturn;
                }

                intPos = strDatTemp.IndexOf("FEB") + 1;
                if (intPos > 1)
                {
                    strReturn = FixDateUKMonth(ref strDate, intPos, "Feb");
                    return strReturn;
                }

                intPos = strDatTemp.IndexOf("MAR") + 1;
                if (intPos > 1)
                {
                    strReturn = FixDateUKMonth(ref strDate, intPos, "Mar");
                    return strReturn;
                }

                intPos = strDatTemp.IndexOf("APR") + 1;
                if (intPos > 1)
                {
                    strReturn = FixDateUKMonth(ref strDate, intPos, "Apr");
                    return strReturn;
                }

                intPos = strDatTemp.IndexOf("MAY") + 1;
                if (intPos > 1)
                {
                    strReturn = FixDateUKMonth(ref strDate, intPos, "May");
                    return strReturn;
                }

                intPos = strDatTemp.IndexOf("JUN") + 1;
                if (intPos > 1)
                {
                    strReturn = FixDateUKMonth(ref strDate, intPos, "Jun");
                    return strReturn;
                }

                intPos = strDatTemp.IndexOf("JUL") + 1;
                if (intPos > 1)
                {
                    strReturn = FixDateUKMonth(ref strDate, intPos, "Jul");
                    return strReturn;
                }

                intPos = strDatTemp.IndexOf("AUG") + 1;
                if (intPos > 1)
                {
                    strReturn = FixDateUKMonth(ref strDate, intPos, "Aug");
                    return strReturn;
                }

                intPos = strDatTemp.IndexOf("SEP") + 1;
                if (intPos > 1)
                {
                    strReturn = FixDateUKMonth(ref strDate, intPos, "Sep");
                    return strReturn;
                }

                intPos = strDatTemp.IndexOf("OCT") + 1;
                if (intPos > 1)
                {
                    strReturn = FixDateUKMonth(ref strDate, intPos, "Oct");
                    return strReturn;
                }

                intPos = strDatTemp.IndexOf("NOV") + 1;
                if (intPos > 1)
                {
                    strReturn = FixDateUKMonth(ref strDate, intPos, "Nov");
                    return strReturn;
                }

                intPos = strDatTemp.IndexOf("DEC") + 1;
                if (intPos > 1)
                {
                    strReturn = FixDateUKMonth(ref strDate, intPos, "Dec");
                    return strReturn;
                }

                // No month was found after the first character, so the input is returned
                // unchanged. A null input fails at ToUpper and returns an empty string through the
                // catch.
                strReturn = strDate;
                return strReturn;
            }
            catch (Exception ex)
            {
                Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                strReturn = strReturn;
                return strReturn;
            }
        }
        /// <summary>
        /// Rebuilds a date string as day/month/year followed by the original time part, taking the
        /// month from the number passed in rather than from the text. Two layouts are handled: "Mon
        /// DD, YYYY time", where the first space is within the first four characters, and a
        /// hyphenated "Mon-DD-YYYY time" layout, where the first space comes later. Positions are
        /// kept one-based and reduced by 1 for Substring2. Any failure logs the error, the string
        /// and the month, and returns an empty string.
        /// </summary>
        public static string FixDateGR(ref string strDate, int intMonth)
        {
            string strReturn = "";
            int intPos = 0;
            int intDay = 0;
            int intH = 0;
            int intYear = 0;
            string strTemp = "";
            bool IsGERDate = false;
            try
            {
                // Non-breaking spaces (char 160) become ordinary spaces first, so the space
                // searches below find them.
                strDate = strDate.Replace(Convert.ToString((char)160), " ");

                // intPos is the one-based position just after the first space. A space at index 3
                // gives 5 and keeps the comma layout, while a space at index 4 or later gives 6 or
                // more and selects the hyphen layout.
                intPos = strDate.IndexOf(" ") + 1 + 1;
                if (intPos > 5)
                {
                    IsGERDate = true;
                    intPos = strDate.IndexOf("-") + 1 + 1;
                    intH = strDate.IndexOf("-",intPos - 1) + 1;
                }
                else
                    intH = strDate.IndexOf(",",intPos - 1) + 1;

                // Example, comma layout: for "Mar 15, 2009 10:00:00" with month 3, the day is read
                // between the space and the comma as 15, and the year between ", " and the next
                // space as 2009. The tail " 10:00:00" is kept, giving "15/3/2009 10:00:00".
                intDay = Convert.ToInt32(strDate.Substring2(intPos - 1, intH - intPos));
                if (IsGERDate)
                    intPos = intH + 1;
                else
                    intPos = intH + 2;
                intH = strDate.IndexOf(" ",intPos - 1) + 1;
                // In the hyphen layout the year must be plain digits, since NumberStyles.None
                // allows no sign or spaces; the comma layout uses Convert.ToInt32, which accepts
                // them. Example: "Okt-15-2009 10:00:00" with month 10 gives "15/10/2009 10:00:00".
                if (IsGERDate)
                    intYear = int.Parse(strDate.Substring2(intPos - 1, intH - intPos), NumberStyles.None);
                else
                    intYear = Convert.ToInt32(strDate.Substring2(intPos - 1, intH - intPos));
                // The start index works out to intH - 1, the position of the space after the year,
                // so the time part keeps its leading space. Day and month are written without
                // leading zeros.
                strTemp = strDate.Substring2(strDate.Length - (strDate.Length - intH + 1), strDate.Length - intH + 1);
                strReturn = Convert.ToString(intDay) + "/" + Convert.ToString(intMonth) + "/" + Convert.ToString(intYear) + strTemp;

                return strReturn;
            }
            catch (Exception ex)
            {
                Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), " Date string passed was >" + Convert.ToString(strDate) + "<", LogCategory.General);
                Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), " Month passed was       >" + Convert.ToString(intMonth) + "<", LogCategory.General);

                strReturn = strReturn;
                return strReturn;
            }
        }

        /// <summary>
        /// Gives the region's display name as RegionInfo.DisplayName provides it. RegionInfo throws
        /// for a null or unknown code, and that is not caught here.
        /// </summary>
        public static string GetCountryName(string countryCode)
        {
            var ri = new RegionInfo(countryCode);
            return ri.DisplayName;
        }

        /// <summary>
        /// True from the second Sunday of March at 02:00 up to the first Sunday of November at
        /// 02:00 of the current year, both judged on the local clock. Example for 2009: 8 March
        /// 02:00 to 1 November 02:00.
        /// </summary>
        public static bool IsUnitedStatesDST()
        {
            DateTime dtCurrent = ComputerTime;
            DateTime dtStart = GetDayOfMonth(dtCurrent.Year, (int)Months.MAR, DayOfWeek.Sunday, 2, new TimeSpan(2, 0, 0));
            DateTime dtEnd = GetDayOfMonth(dtCurrent.Year, (int)Months.NOV, DayOfWeek.Sunday, 1, new TimeSpan(2, 0, 0));

            return ((dtCurrent >= dtStart && dtCurrent < dtEnd));
        }

        /// <summary>
        /// Tells whether a date falls in daylight saving time under the rule for intCountryCode. An
        /// empty strCompareToDate uses now, while a null or unparsable one leaves dtCurrent at
        /// DateTime.MinValue, so year 1 is tested. Codes without a case fall to the US rules. Any
        /// exception is logged and yields false, since blnReturn only turns true after the final
        /// comparison.
        /// </summary>
        public static bool DayLightSavingsTime(int intCountryCode, string strCompareToDate)
        {
            bool blnReturn = false;
            DateTime dtCurrent = DateTime.MinValue;
            DateTime dtStart = DateTime.MinValue;
            DateTime dtEnd = DateTime.MinValue;
            DateTime dtTemp = DateTime.MinValue;
            DateTime dteEnd = DateTime.MinValue;

            try
            {
                if (string.Compare(strCompareToDate, "") == 0)
                {
                    dtCurrent = ComputerTime;
                }
                else
                {
                    DateTime.TryParse(strCompareToDate, out dtCurrent);
                }

                // The US start and end are computed up front because both the US and Canada case
                // and the default case use them.
                dteEnd = GetDayOfMonth(dtCurrent.Year, (int)Months.NOV, DayOfWeek.Sunday, 1, new TimeSpan(2, 0, 0));
                dtTemp = GetDayOfMonth(dtCurrent.Year, (int)Months.MAR, DayOfWeek.Sunday, 2, new TimeSpan(2, 0, 0));

                switch (intCountryCode)
                {
                    case CTRY_UNITED_STATES:
                    case CTRY_CANADA:
                        dtStart = dtTemp;
                        dtEnd = dteEnd;
                        break;

                    case CTRY_MEXICO:
                        dtStart = GetDayOfMonth(dtCurrent.Year, (int)Months.APR, DayOfWeek.Sunday, 1, new TimeSpan(2, 0, 0));
                        dtEnd = GetDayOfMonth(dtCurrent.Year, (int)Months.OCT, DayOfWeek.Sunday, (int)SpecialDaysForCalculatingDayLightSavings.LAST_INSTANCE_OF_DAY, new TimeSpan(2, 0, 0));
                        break;

                    case CTRY_SOUTH_AFRICA:
                    case CTRY_JAPAN:
                    case CTRY_MONGOLIA:
                    case CTRY_ISRAEL:
                        // These codes always give false, whatever the date.
                        blnReturn = false;
                        return blnReturn;

                    case CTRY_SWITZERLAND:
                    case CTRY_GERMANY:
                    case CTRY_FRANCE:
                    case CTRY_ITALY:
                    case CTRY_UNITED_KINGDOM:
                    case CTRY_SPAIN:
                    case CTRY_NETHERLANDS:
                    case CTRY_DENMARK:
                    case CTRY_SWEDEN:
                    case CTRY_FINLAND:
                    case CTRY_NORWAY:
                    case CTRY_BELGIUM:
                    case CTRY_LUXEMBOURG:
                    case CTRY_IRELAND:
                    case CTRY_PORTUGAL:
                    case CTRY_GREECE:
                    case CTRY_AUSTRIA:
                    case CTRY_GREENLAND:
                    case CTRY_RUSSIA:
                        // For all these codes the period runs from the last Sunday of March at
                        // 00:00 to the last Sunday of October at 01:00.
                        dtStart = GetDayOfMonth(dtCurrent.Year, (int)Months.MAR, DayOfWeek.Sunday, (int)SpecialDaysForCalculatingDayLightSavings.LAST_INSTANCE_OF_DAY, TimeSpan.Zero);
                        dtEnd = GetDayOfMonth(dtCurrent.Year, (int)Months.OCT, DayOfWeek.Sunday, (int)SpecialDaysForCalculatingDayLightSavings.LAST_INSTANCE_OF_DAY, new TimeSpan(1, 0, 0));
                        break;

                    case CTRY_AUSTRALIA:
                        // The rule pair is chosen by whether the hour part of the negated local
                        // UTC offset is 8, that is, by this machine's zone, not by the date being
                        // tested.
                        if (-TimeZoneInfo.Local.GetUtcOffset(ComputerTime).Hours == 8)
                        {
                            dtStart = GetDayOfMonth(dtCurrent.Year, (int)Months.OCT, DayOfWeek.Sunday, (int)SpecialDaysForCalculatingDayLightSavings.LAST_INSTANCE_OF_DAY, new TimeSpan(2, 0, 0));
                            dtEnd = GetDayOfMonth(dtCurrent.Year, (int)Months.MAR, DayOfWeek.Sunday, (int)SpecialDaysForCalculatingDayLightSavings.LAST_INSTANCE_OF_DAY, new TimeSpan(3, 0, 0));
                        }
                        else
                        {
                            dtStart = GetDayOfMonth(dtCurrent.Year, (int)Months.OCT, DayOfWeek.Sunday, 1, new TimeSpan(2, 0, 0));
                            dtEnd = GetDayOfMonth(dtCurrent.Year, (int)Months.APR, DayOfWeek.Sunday, 1, new TimeSpan(3, 0, 0));
                        }
                        break;

                    case CTRY_NEW_ZEALAND:
                        dtStart = GetDayOfMonth(dtCurrent.Year, (int)Months.SEP, DayOfWeek.Sunday, (int)SpecialDaysForCalculatingDayLightSavings.LAST_INSTANCE_OF_DAY, TimeSpan.Zero);
                        dtEnd = GetDayOfMonth(dtCurrent.Year, (int)Months.APR, DayOfWeek.Sunday, 1, TimeSpan.Zero);
                        break;

                    case CTRY_BRAZIL:
                        dtStart = GetDayOfMonth(dtCurrent.Year, (int)Months.OCT, DayOfWeek.Sunday, 3, TimeSpan.Zero);
                        dtEnd = GetDayOfMonth(dtCurrent.Year, (int)Months.FEB, DayOfWeek.Sunday, 3, TimeSpan.Zero);
                        break;

                    default:
                        dtStart = dtTemp;
                        dtEnd = dteEnd;
                        break;
                }

                // When the end falls earlier in the year than the start, as in the Australian, New
                // Zealand and Brazilian rules, the period wraps past New Year: a date counts if it
                // is before the end or at or after the start. Example: New Zealand starts in late
                // September and ends in early April, so a January date gives true. Otherwise the
                // usual start-inclusive, end-exclusive check applies.
                if (dtEnd < dtStart)
                {
                    if (dtCurrent < dtEnd || dtCurrent >= dtStart)
                    {
                        blnReturn = true;
                    }
                }
                else
                {
                    if (dtCurrent >= dtStart && dtCurrent < dtEnd)
                    {
                        blnReturn = true;
                    }
                }

                return blnReturn;
            }
            catch (Exception ex)
            {
                Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                blnReturn = blnReturn;
                return blnReturn;
            }
        }

        /// <summary>
        /// Amount to add to local time to reach eBay time, before clock drift. With the user offset
        /// enabled, UserTimeZoneOffset hours are used, positive when UserTimeZoneOffsetBehind is
        /// set and negative otherwise. Without it, the value is -7 hours during US DST or -8
        /// otherwise, minus the local UTC offset; a UTC+1 machine in winter gets -8 - 1 = -9 hours.
        /// Errors are logged and give zero.
        /// </summary>
        public static TimeSpan TimeZoneDifference
        {
            get
            {
                try
                {
                    if (Settings.Default.UseUserTimeZoneOffset)
                    {
                        if (Settings.Default.UserTimeZoneOffsetBehind)
                            return new TimeSpan(Settings.Default.UserTimeZoneOffset, 0, 0);
                        return new TimeSpan(-Settings.Default.UserTimeZoneOffset, 0, 0);
                    }
                    bool isDST = IsUnitedStatesDST();
                    TimeSpan localOffset = TimeZoneInfo.Local.GetUtcOffset(ComputerTime);
                    TimeSpan usOffset = isDST ? new TimeSpan(-7, 0, 0) : new TimeSpan(-8, 0, 0);
                    return usOffset.Subtract(localOffset);
                }
                catch (Exception ex)
                {
                    Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                    return TimeSpan.Zero;
                }
            }
        }

        /// <summary>
        /// Shifts a time by -8 hours, plus one during US DST and minus one during UK DST, both
        /// tested on today's date rather than on the given time. Example: between the US March
        /// change and the later UK one the shift is -7, so 12:00 becomes 05:00. When both or
        /// neither rule is in DST it is -8, giving 04:00.
        /// </summary>
        public static DateTime FromGMTToEBayTime(DateTime time)
        {
            bool isDST = IsUnitedStatesDST();
            int BLACKPOOL_HOURS_BEHIND_EBAY = -8;

            if (isDST)
            {
                BLACKPOOL_HOURS_BEHIND_EBAY++;
            }

            if (DayLightSavingsTime(CTRY_UNITED_KINGDOM, ""))
            {
                BLACKPOOL_HOURS_BEHIND_EBAY--;
            }

            return time.AddHours(BLACKPOOL_HOURS_BEHIND_EBAY);
        }

        #endregion

        #region Constants

        private const int US_PACIFIC_COAST_BIAS = 8;
        #endregion

        #region NLS Format Utilities

        /// <summary>
        /// Weekday numbers run from Sunday = 1 to Saturday = 7, one more than the DayOfWeek enum
        /// values, where Sunday is 0, so they cannot be cast to DayOfWeek directly.
        /// </summary>
        public const int DAY_SUN = 1;
        public const int DAY_MON = 2;
        public const int DAY_TUE = 3;
        public const int DAY_WED = 4;
        public const int DAY_THU = 5;
        public const int DAY_FRI = 6;
        public const int DAY_SAT = 7;
        /// <summary>
        /// Month numbers 1 to 12 match DateTime.Month.
        /// </summary>
        public const int MONTH_JAN = 1;
        public const int MONTH_FEB = 2;
        public const int MONTH_MAR = 3;
        public const int MONTH_APR = 4;
        public const int MONTH_MAY = 5;
        public const int MONTH_JUN = 6;
        public const int MONTH_JUL = 7;
        public const int MONTH_AUG = 8;
        public const int MONTH_SEP = 9;
        public const int MONTH_OCT = 10;
        public const int MONTH_NOV = 11;
        public const int MONTH_DEC = 12;
        /// <summary>
        /// These are the values DayLightSavingsTime switches on; a code with no case there,
        /// CTRY_DEFAULT included, gets the US rules.
        /// </summary>
        public const int CTRY_DEFAULT = 0;
        public const int CTRY_AUSTRALIA = 61;
        public const int CTRY_AUSTRIA = 43;
        public const int CTRY_BELGIUM = 32;
        public const int CTRY_BRAZIL = 55;
        public const int CTRY_CANADA = 2;
        public const int CTRY_CHILE = 56;
        public const int CTRY_DENMARK = 45;
        public const int CTRY_EGYPT = 20;
        public const int CTRY_FINLAND = 358;
        public const int CTRY_FRANCE = 33;
        public const int CTRY_GERMANY = 49;
        public const int CTRY_GREECE = 30;
        public const int CTRY_GREENLAND = 9999;
        public const int CTRY_ICELAND = 354;
        public const int CTRY_IRAN = 981;
        public const int CTRY_IRAQ = 964;
        public const int CTRY_IRELAND = 353;
        public const int CTRY_ISRAEL = 972;
        public const int CTRY_ITALY = 39;
        public const int CTRY_JAPAN = 81;
        public const int CTRY_LUXEMBOURG = 352;
        public const int CTRY_MEXICO = 52;
        public const int CTRY_MONGOLIA = 976;
        public const int CTRY_NETHERLANDS = 31;
        public const int CTRY_NEW_ZEALAND = 64;
        public const int CTRY_NORWAY = 47;
        public const int CTRY_PARAGUAY = 595;
        public const int CTRY_PORTUGAL = 351;
        public const int CTRY_PRCHINA = 86;
        public const int CTRY_RUSSIA = 7;
        public const int CTRY_SOUTH_AFRICA = 27;
        public const int CTRY_SOUTH_KOREA = 82;
        public const int CTRY_SPAIN = 34;
        public const int CTRY_SWEDEN = 46;
        public const int CTRY_SWITZERLAND = 41;
        public const int CTRY_SYRIA = 963;
        public const int CTRY_TAIWAN = 886;
        public const int CTRY_UNITED_KINGDOM = 44;
        public const int CTRY_UNITED_STATES = 1;

        #endregion
    }
}
