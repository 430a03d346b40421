/*
 * Turns eBay view-item HTML into auction fields. GetItemData fetches the page for a session and
 * hands the text to ScrapeAuctionData. If a US session cannot reach the item, it retries on a UK
 * session. The other public methods each pull one value from raw HTML: bid count, prices,
 * currency, category, seller rating or end date. Several try a named ScrapeEngine product first,
 * then fall back to regular expressions, HtmlAgilityPack queries or IndexOf scans. Most scans add
 * 1 to each IndexOf result, so 0 means "not found" and 1 is subtracted again before the position
 * goes back to IndexOf or MyExtensions.Substring2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Net;
using System.Reflection;
using HtmlAgilityPack;
using System.Globalization;
using ScrapeEngine;

namespace ZalreTec
{
    public partial class AuctionParser
    {
        /// <summary>
        /// Returns the scraped ItemData, or null when the item could not be read. The out flags say
        /// why null came back: adultLoginRequired for an adult session that is not logged on,
        /// foreignItem when neither the US nor the UK site can reach the item, captchaBlocked when
        /// the fetch hit a captcha. WebException and ItemNotListedException reach the caller; other
        /// scrape errors are logged and give null.
        /// </summary>
        public static ItemData GetItemData(string itemNumber, EBaySession session, bool attemptLogin, bool initialRun, out bool adultLoginRequired, out bool captchaBlocked, out bool foreignItem)
        {
            // Every out parameter is given its default before the first fetch, so each early
            // return leaves them defined.
            foreignItem = false;
            adultLoginRequired = false;

            //We pass this variable into our Scrape Functions below so they know whether or not
            //they should parse from the eBay UK layout
            bool EBayUKItem = false;

            captchaBlocked = false;
            string strWebPageText = "";
            DateTime pageTime;

            try
            {
                // A UK session means the page is laid out the UK way, so the flag is set before
                // the fetch and passed to ScrapeAuctionData later.
                if (session.Site == EBaySite.UK) 
                    EBayUKItem = true;
                // GetViewItemPage also sets captchaBlocked and the page's time stamp, which are
                // used after the try block.
                strWebPageText = GetViewItemPage(itemNumber, session, attemptLogin, out captchaBlocked, out pageTime);
            }
            catch (ItemNotAccessibleForSiteException iasex)
            {
                Logger.LogWarning(MethodBase.GetCurrentMethod(), iasex.Message);
                //if not successfull try other site (could be anything if eBay ever allows another new country)
                if (session.Site == EBaySite.US)
                {
                    // Only a US session gets a second try. The session variable is replaced, so
                    // ScrapeAuctionData below also receives the UK session for the same username.
                    EBayUKItem = true;
                    session = ModMain.Instance.GetSession(EBaySite.UK, session.Username);
                    try
                    {
                        // This second fetch is the one that assigns pageTime on the retry path.
                        strWebPageText = GetViewItemPage(itemNumber, session, attemptLogin, out captchaBlocked, out pageTime);
                    }
                    catch (ItemNotAccessibleForSiteException iasexInnter)
                    {
                        Logger.LogWarning(MethodBase.GetCurrentMethod(), iasexInnter.Message);
                        //UK owned item
                        foreignItem = true;
                        // Neither the US nor the UK site could show the item, so it is flagged as
                        // foreign and no data is returned.
                        return null;
                    }
                    catch(WebException wex)
                    {
                        // A network failure on the retry is passed up like the one on the first
                        // fetch.
                        throw wex;
                    }
                }
                else
                {
                    //not a special ebay-site, some other testing or whatever site
                    return null;
                }
            }
            catch (AdultSessionNeededException asnex)
            {
                //site is eBay adult and the session should be logged on to adult, but it is not
                Logger.LogWarning(MethodBase.GetCurrentMethod(), asnex.Message);
                // The caller is expected to read this flag and log on to the adult site before
                // trying again.
                adultLoginRequired = true;
                return null;
            }
            catch (WebException wex)
            {
                throw wex;
            }

            // A captcha page is not parsed, and nothing is logged here.
            if (captchaBlocked) return null;

            if (string.IsNullOrEmpty(strWebPageText))
            {
                //if we are here there was some kind of error retrieving it
                Logger.LogWarning(MethodBase.GetCurrentMethod(), "Error retrieving item HTML... Cannot get auction data");
                return null;
            }

            try
            {
                ItemData itemData;
                // ScrapeAuctionData signals failure either with a false return or with an
                // exception. Both cases fall through to the warning and null return below.
                if (ScrapeAuctionData(strWebPageText, itemNumber, EBayUKItem, false, initialRun, session, pageTime, out itemData))
                    return itemData;
            }
            catch (ItemNotListedException)
            {
                // An unlisted item is a distinct outcome for the caller, so it is rethrown
                // unchanged rather than logged as a scrape error.
                throw;
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), ex, "General Exception thrown from ScrapeAuctionData");
            }

            //if we are here scrape failed in some manner
            Logger.LogWarning(MethodBase.GetCurrentMethod(), "Failed to retrieve auction data for " + itemNumber);
            // Reached after a false return or a logged exception from the scrape.
            return null;
        }

        /// <summary>
        /// Maps a full English month name, in any letter case, to 1..12. Only full names match;
        /// "may" works because it is already its full name. Anything else, such as "Aug", throws a
        /// plain Exception.
        /// </summary>
        private static int ParseMonth(string month)
        {
            switch (month.ToLower())
            {
                case "august":
                    return 8;
                case "september":
                    return 9;
                case "october":
                    return 10;
                case "november":
                    return 11;
                case "december":
                    return 12;
                case "january":
                    return 1;
                case "february":
                    return 2;
                case "march":
                    return 3;
                case "april":
                    return 4;
                case "may":
                    return 5;
                case "june":
                    return 6;
                case "july":
                    return 7;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Finds the first paragraph text on the page that names a weekday and contains "Month d,
        /// yyyy hh:mm:ss", and returns it as a DateTime. The result has unspecified kind and no
        /// time-zone adjustment. For example, "Wednesday, May 29, 2013 04:44:21" becomes 2013-05-29
        /// 04:44:21. Throws when no such text exists or the match cannot be converted.
        /// </summary>
        public static DateTime ScrapeEbayTime(string eBayTimePage)
        {
            HtmlAgilityPack.HtmlDocument htmlDocument = new HtmlAgilityPack.HtmlDocument();
            htmlDocument.LoadHtml(eBayTimePage);

            // Every <p> element is scanned in document order, and the first match wins.
            var nodes = htmlDocument.DocumentNode.SelectNodes("//p");

            foreach (var node in nodes)
            {
                // SelectNodes returns null when a node has no text descendants, hence the check
                // before iterating.
                var textNodes = node.SelectNodes("descendant::text()");
                if (textNodes == null)
                    continue;

                foreach (var textNode in textNodes)
                {
                    //May 29, 2013 04:44:21
                    if (Regex.IsMatch(textNode.InnerText, "(Monday|Tuesday|Wednesday|Thursday|Friday|Saturday|Sunday)"))
                    {
                        // The time must use two-digit, 24-hour fields. The month group accepts 3
                        // to 9 letters, but ParseMonth then needs a full name.
                        Match match = Regex.Match(textNode.InnerText, @"(?<month>\w{3,9})\s+(?<day>\d{1,2}),\s+(?<year>\d{4})\s+(?<time>\d{2}:\d{2}:\d{2})");

                        if (match.Success)
                        {
                            try
                            {
                                int year = int.Parse(match.Groups["year"].Value);
                                int month = ParseMonth(match.Groups["month"].Value);
                                int day = int.Parse(match.Groups["day"].Value);

                                var hms = match.Groups["time"].Value.Split(':');
                                int hour = int.Parse(hms[0]);
                                int minute = int.Parse(hms[1]);
                                int second = int.Parse(hms[2]);

                                // An out-of-range day, such as "February 30", throws here and is
                                // reported by the catch below.
                                return new DateTime(year, month, day, hour, minute, second);
                            }
                            catch
                            {
                                // Bad numbers, an unknown month name or an invalid date all end up
                                // as this one exception carrying the offending text.
                                throw new Exception("The matched time string could not be parsed: " + textNode.InnerText);
                            }
                        }
                    }
                }
            }

            throw new Exception("A Time String to parse could not be found");
        }

        /// <summary>
        /// Extracts the item number from an eBay URL, or returns an empty string. The host must be
        /// www or cgi (optionally with a digit and a .benl, .befr or .liveauctions label) on
        /// ebay.com, ebay.com.au, ebay.co.uk or ebay.fr, followed by at least 12 characters. A
        /// twelve-digit run is tried first; older query markers are the fallback. blnSilent only
        /// suppresses the log entry for a URL whose number start cannot be located.
        /// </summary>
        public static string GetAuctionNumberFromURL(string strURL, bool blnSilent)
        {
            string strNum = "";
            int intStart = 0;
            int intEnd = 0;
            int intInnerStart = 0;

            try
            {
                //test valid ebay url for .com or .co.uk
                Regex urlTest = new Regex(@"https?://(cgi\d?(\.(be(nl|fr)|liveauctions))?|www)\.ebay\.(com(\.au)?|co\.uk|fr)/(?<Query>.{12,})$", RegexOptions.IgnoreCase);
                // The Query group is everything after the host's slash. It must be at least 12
                // characters long, or the URL is rejected.
                Match match = urlTest.Match(strURL.Trim());
                string strQuery = "";

                if (match.Success && match.Groups["Query"].Success)
                {
                    // Lowercasing lets the marker searches below be case-sensitive literals.
                    strQuery = match.Groups["Query"].Value.ToLower();
                    // Every part except the twelve digits is optional, and the trailing group can
                    // match empty. So the first run of twelve consecutive digits anywhere in the
                    // query is taken, e.g. "itm/some-title/123456789012?x" gives "123456789012".
                    string ebayURLNumberForm = @"(itm/)?([\w\-]+(/|\?item=))?(?<itemNumber>\d{12})($|[\#\?]?)";
                    Match match2 = Regex.Match(strQuery, ebayURLNumberForm);
                    if (match2.Success)
                    {
                        strNum = match2.Groups["itemNumber"].Value;
                        return strNum;
                    }
                    // Without a twelve-digit run, the query must contain one of these markers,
                    // checked in this order, or the method returns an empty string.
                    intInnerStart = strQuery.IndexOf(";item=") + 1;
                    if (intInnerStart == 0)
                    {
                        intInnerStart = strQuery.IndexOf("&item=") + 1;
                        if (intInnerStart == 0)
                        {
                            intInnerStart = strQuery.IndexOf("itemz") + 1;
                            if (intInnerStart == 0)
                            {
                                intInnerStart = strQuery.IndexOf("itemid=") + 1;
                                if (intInnerStart == 0)
                                {
                                    intInnerStart = strQuery.IndexOf("=item") + 1;
                                    if (intInnerStart == 0)
                                    {
                                        return "";
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    //not a valid ebay item URL or not an eBay URL
                    return "";
                }
                // The start position is the 1-based index just past the marker, so it equals the
                // marker's length when the marker is absent. For "&item=" at 0-based index 20, the
                // start is 27, the 1-based position of the first digit.
                intStart = strQuery.IndexOf(";item=") + 1 + 6;
                if (intStart == 6)
                {
                    intStart = strQuery.IndexOf("&item=") + 1 + 6;
                    if (intStart == 6)
                    {
                        intStart = strQuery.IndexOf("itemz") + 1 + 5;
                        if (intStart == 5)
                        {
                            intStart = strQuery.IndexOf("itemid=") + 1 + 7;
                            if (intStart == 7)
                            {
                                // This chain ends with "-/" rather than "=item". A query matched
                                // only by "=item" still fails here and returns the empty strNum.
                                intStart = strQuery.IndexOf("-/") + 1 + 2;
                                if (intStart == 2)
                                {
                                    if (!blnSilent)
                                        Logger.LogInformation(MethodBase.GetCurrentMethod(), "Unable to find item number start position in URL " + strURL, LogCategory.ItemRefresh);
                                    return strNum;
                                }
                            }
                        }
                    }
                }
                intInnerStart = intStart;
                // Walks forward while characters are numeric. intInnerStart stops at the 1-based
                // position of the first non-digit, or one past the end.
                for (intInnerStart = intStart; intInnerStart <= strQuery.Length; intInnerStart++)
                {
                    if (!ModMain.IsNumeric(MyExtensions.Substring2(strQuery, intInnerStart - 1, 1)))
                    {
                        break;
                    }
                }
                intEnd = intInnerStart;
                // For "...&item=1234567&category=5", the digits between the marker and "&category"
                // come out as "1234567".
                strNum = MyExtensions.Substring2(strQuery, intStart - 1, intEnd - intStart);
                // No digit followed the marker, so the text up to "&category=" is taken instead.
                // It is used only when that marker lies after the start.
                if (string.IsNullOrEmpty(strNum))
                {
                    intStart = intInnerStart;
                    intEnd = strQuery.IndexOf("&category=") + 1;
                    if (intEnd > intStart) strNum = MyExtensions.Substring2(strQuery, intStart - 1, intEnd - intStart);

                }
                return strNum;
            }
            catch (Exception ex)
            {
                // Errors are logged and whatever number was found so far, usually the empty
                // string, is returned.
                Logger.LogError(MethodBase.GetCurrentMethod(), ex);
                return strNum;
            }
        }

        /// <summary>
        /// Parses a remaining-time string into a TimeSpan. Compact forms such as "3d 04h 10m" are
        /// read first. Only when nothing of that shape exists are spelled-out forms such as "1 day
        /// 2 hours" read. Returns false with TimeSpan.MinValue when neither form matches anything.
        /// </summary>
        public static bool GetTimeSpanFromParsedTimeRemaining(string timeRemaining, out TimeSpan value)
        {
            int days = 0;
            int hours = 0;
            int minutes = 0;
            int seconds = 0;

            // Digits followed directly by one letter. Only lowercase d, h, m and s are used, but
            // any letter, e.g. "5H", still counts as a match and blocks the spelled-out form.
            string strPatternMatch = @"(\d+)([A-Za-z])";
            MatchCollection mc = Regex.Matches(timeRemaining, strPatternMatch);
            foreach (Match primaryMatch in mc)
            {
                // A repeated unit overwrites the earlier value, so "1d 2d" yields two days.
                switch (primaryMatch.Groups[2].Value)
                {
                    case "d":
                        days = int.Parse(primaryMatch.Groups[1].Value);
                        break;
                    case "h":
                        hours = int.Parse(primaryMatch.Groups[1].Value);
                        break;
                    case "m":
                        minutes = int.Parse(primaryMatch.Groups[1].Value);
                        break;
                    case "s":
                        seconds = int.Parse(primaryMatch.Groups[1].Value);
                        break;
                }
            }
            // Zero matches means no digit was immediately followed by a letter, which is the case
            // for text like "2 days 5 hours".
            if (mc.Count == 0)
            {
                // A number, whitespace, then a word of at least three characters. Unit names are
                // tested with case-sensitive Contains, so plurals match but "Days" does not.
                strPatternMatch = @"(?<number>\d+)\s+(?<type>\w{3,})";
                mc = Regex.Matches(timeRemaining, strPatternMatch);
                if (mc.Count > 0)
                {
                    foreach (Match primaryMatch in mc)
                    {
                        // Words that contain none of the unit names are skipped, yet the match
                        // still makes the method return true.
                        if (primaryMatch.Groups["type"].Value.Contains("day"))
                        {
                            days = int.Parse(primaryMatch.Groups["number"].Value);
                        }
                        else if (primaryMatch.Groups["type"].Value.Contains("hour"))
                        {
                            hours = int.Parse(primaryMatch.Groups["number"].Value);
                        }
                        else if (primaryMatch.Groups["type"].Value.Contains("minute"))
                        {
                            minutes = int.Parse(primaryMatch.Groups["number"].Value);
                        }
                        else if (primaryMatch.Groups["type"].Value.Contains("second"))
                        {
                            seconds = int.Parse(primaryMatch.Groups["number"].Value);
                        }
                    }
                    // "1 day 2 hours" gives 1.02:00:00. Values too large for a unit carry over
                    // into the next larger one through the TimeSpan constructor.
                    value = new TimeSpan(days, hours, minutes, seconds);
                    return true;
                }
                else
                {
                    // MinValue is the sentinel, and the false return is what callers should test.
                    value = TimeSpan.MinValue;
                    return false;
                }
            }
            else
            {
                value = new TimeSpan(days, hours, minutes, seconds);
                return true;
            }

        }

        /// <summary>
        /// Returns the item description from the ScrapeEngine "description" product. On failure,
        /// the page is logged as description.html and a fixed placeholder text is returned rather
        /// than null or an empty string.
        /// </summary>
        public static string GetDescription(string strHTML)
        {
            string description;
            if (Scraper.GetProduct<string>("description", "description", strHTML, out description))
                return description;
            else
            {
                Logger.LogParsingError(MethodBase.GetCurrentMethod(), "Scrape Engine Failed to scrape description", strHTML, "description.html");
                return "Description Not Found";
            }
        }

        /// <summary>
        /// Normalises description text. It drops &lt;img src...&gt; tags, a " | eBay" title suffix,
        /// non-breaking spaces and stray UTF-8 artefacts, then collapses spacing and removes nobr
        /// markup.
        /// </summary>
        public static string CleanDescription(string strDescription)
        {
            // Only tags where src is the first attribute after the tag name match.
            string re1 = @"<img\ssrc[^>]*>";	// Tag 1
            strDescription = Regex.Replace(strDescription, re1, string.Empty);

            // The seven characters tested are the ones ending one before the last character, so
            // this fires when " | eBay" is followed by exactly one more character. The Replace
            // then removes every occurrence in the text.
            if (strDescription.Length > 7 && strDescription.Substring(strDescription.Length - 8, 7) == " | eBay")
            {
                strDescription = strDescription.Replace(" | eBay", string.Empty);
            }

            // Non-breaking spaces become ordinary spaces before SingleSpace runs, so they are
            // collapsed with the rest.
            strDescription = strDescription.Replace(Convert.ToString('\u00A0'), " "); //CHR(160)
            // UTF-8 bytes of "ü" read as single-byte characters show up as this two-character
            // pair, which is turned back into "ü".
            strDescription = strDescription.Replace(Convert.ToString('Ã') + Convert.ToString('¼'), Convert.ToString('ü')); //Chr(195) & Chr(188) & "", CHR(252)
            strDescription = strDescription.Replace("Â", "");//Chr(194) & "", ""
            strDescription = SingleSpace(strDescription);
            strDescription = strDescription.Trim();
            // CleanNOBR works on the trimmed text; its return value is what the method returns.
            strDescription = ModMain.CleanNOBR(ref strDescription);
            return strDescription;

        }

        /// <summary>
        /// Returns the bid count as a digit string. "-1" means a live auction with no bid link or
        /// not yet closed. "0" means a new-layout page with none of the bid markers. An empty
        /// string comes back on error, or for a normal auction when blnNewLayout is false, since no
        /// search runs in that case. The new-layout path tries several markers in turn, each only
        /// if the previous one produced nothing.
        /// </summary>
        public static string GetEbayBidCount(string strHTML, bool blnLiveAuction, bool blnNewLayout)
        {
            string strBidCount = "";
            int intStart = 0;
            int intEnd = 0;
            int intInnerStart = 0;
            int intInnerEnd = 0;
            string tmpStr2 = "";

            try
            {
                if (blnLiveAuction) //Live Auction
                {
                    // Live auctions report a count only once the page shows the closed marker;
                    // both sides are uppercased so the test ignores case.
                    if (!(strHTML.ToUpper().IndexOf(">Closed at:<".ToUpper()) < 0))
                    {
                        // The match covers the whole link marker, so the count text starts right
                        // after it. A result of 0 means no bid link was found.
                        Match bidLink = Regex.Match(strHTML, "\\?ViewBids&amp;item=\\d+\">", RegexOptions.IgnoreCase);
                        // With a match at 0-based index 100 and length 30, the count text begins
                        // at 1-based position 131, the first character after the closing quote and
                        // bracket.
                        intInnerStart = bidLink.Success ? bidLink.Index + 1 + bidLink.Length : 0;
                        if (intInnerStart == 0)
                        {
                            //No bids
                            tmpStr2 = "-1";

                        }
                        else
                        {
                            // The count is the text between the link marker and the next "</a>",
                            // with everything non-numeric removed.
                            intInnerEnd = strHTML.IndexOf("</a>", intInnerStart - 1) + 1;
                            string tmpStr1 = MyExtensions.Substring2(strHTML, intInnerStart - 1, intInnerEnd - intInnerStart);
                            tmpStr2 = ModMain.RemoveNonNumeric(ref tmpStr1);
                        }
                    }
                    else
                    {
                        // An open live auction has no final count yet.
                        tmpStr2 = "-1";
                    }

                }
                else
                {
                    //Normal Auction
                    if (blnNewLayout) //'******************************************************* NEW LAYOUT
                    {
                        // intStart is the 1-based position of the space before "bids</a>", which
                        // is also the exclusive end of the count text.
                        intStart = strHTML.IndexOf(" bids</a>") + 1;
                        if (intStart != 0)
                        {
                            // The count's start is the first ">" found from ten characters before
                            // the marker. For `<a href="x">12 bids</a>`, that is the ">" just
                            // before "12", so the slice is "12".
                            intInnerStart = strHTML.IndexOf(">", intStart - 10 - 1) + 1 + 1;
                            intEnd = intStart;
                            string tmpStr1 = MyExtensions.Substring2(strHTML, intInnerStart - 1, intEnd - intInnerStart);
                            tmpStr2 = ModMain.RemoveNonNumeric(ref tmpStr1);
                        }

                        if (string.IsNullOrEmpty(tmpStr2))
                        {
                            // The singular form covers a count of one. The length guard avoids a
                            // negative slice when ">" falls after the marker.
                            intStart = strHTML.IndexOf(" bid</a>") + 1;
                            if (intStart != 0)
                            {
                                intInnerStart = strHTML.IndexOf(">", intStart - 10 - 1) + 1 + 1;
                                intEnd = intStart;
                                if (intEnd > intInnerStart)
                                {
                                    string tmpStr1 = MyExtensions.Substring2(strHTML, intInnerStart - 1, intEnd - intInnerStart);
                                    tmpStr2 = ModMain.RemoveNonNumeric(ref tmpStr1);
                                }
                                else
                                {
                                    tmpStr2 = string.Empty;
                                }
                            }
                        }


                        if (string.IsNullOrEmpty(tmpStr2))
                        {
                            // Older font-based markup gets a wider 25-character lookback for the
                            // opening ">".
                            intStart = strHTML.IndexOf("bids</font>") + 1;
                            if (intStart != 0)
                            {
                                // If the marker sits within the first 25 characters, the start
                                // offset is negative and IndexOf throws, which the outer catch
                                // turns into an empty result.
                                intInnerStart = strHTML.IndexOf(">", intStart - 25 - 1) + 1 + 1;
                                intEnd = intStart;
                                string tmpStr1 = MyExtensions.Substring2(strHTML, intInnerStart - 1, intEnd - intInnerStart);
                                tmpStr2 = ModMain.RemoveNonNumeric(ref tmpStr1);
                            }
                            else
                            {
                                // These searches uppercase both sides, so they ignore case, unlike
                                // the exact-case searches above.
                                intStart = strHTML.ToUpper().IndexOf(">bids</span".ToUpper()) + 1;
                                if (intStart == 0)
                                {
                                    intStart = strHTML.ToUpper().IndexOf(">bid</span".ToUpper()) + 1;
                                }
                                if (intStart == 0)
                                {
                                    intStart = strHTML.ToUpper().IndexOf(" bid</a>".ToUpper()) + 1;

                                }
                                if (intStart == 0)
                                {
                                    intStart = strHTML.ToUpper().IndexOf(" bids</a>".ToUpper()) + 1;
                                }
                                if (intStart == 0)
                                {
                                    // None of the bid markers appear, so the page is taken to have
                                    // no bids.
                                    tmpStr2 = "0";
                                }
                                else
                                {
                                    intEnd = intStart;
                                    // Looks for an id'd span within 75 characters before the
                                    // marker. intStart becomes the 1-based position just after
                                    // `span id="`, and the range test keeps only a span that
                                    // begins before the marker.
                                    intStart = strHTML.IndexOf("span id=\"", intEnd - 75 - 1) + 1 + 9;
                                    if (intStart < intEnd && intStart > 0)
                                    {
                                        // The inner text runs from the span's next ">" to its next
                                        // "<"; it is used only if it is numeric as a whole.
                                        intInnerStart = strHTML.IndexOf(">", intStart - 1) + 1 + 1;
                                        intInnerEnd = strHTML.IndexOf("<", intStart - 1) + 1;
                                        // Otherwise the whole stretch up to the marker is stripped
                                        // down to its digits.
                                        if (ModMain.IsNumeric(MyExtensions.Substring2(strHTML, intInnerStart - 1, intInnerEnd - intInnerStart)))
                                        {
                                            tmpStr2 = MyExtensions.Substring2(strHTML, intInnerStart - 1, intInnerEnd - intInnerStart);
                                        }
                                        else
                                        {
                                            string tmpStr1 = MyExtensions.Substring2(strHTML, intInnerStart - 1, intEnd - intInnerStart);
                                            tmpStr2 = ModMain.RemoveNonNumeric(ref tmpStr1);
                                        }
                                    }
                                    // Last resort: the digits between the nearest `">` in the 30
                                    // characters before the marker and the marker itself.
                                    if (string.IsNullOrEmpty(tmpStr2))
                                    {
                                        intInnerStart = strHTML.IndexOf("\">", intEnd - 30 - 1) + 1 + 1;
                                        if (intEnd > intInnerStart)
                                        {
                                            string tmpStr1 = MyExtensions.Substring2(strHTML, intInnerStart - 1, intEnd - intInnerStart);
                                            tmpStr2 = ModMain.RemoveNonNumeric(ref tmpStr1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return tmpStr2;
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), ex);
            }
            // strBidCount is never assigned after initialisation, so any caught exception yields
            // an empty string.
            return strBidCount;
        }

        /// <summary>
        /// Reads the Buy It Now price through the "buyItNowPrice" product and parses it as an
        /// invariant-culture decimal. priceVal stays -1 when the product is missing or an exception
        /// occurs. It becomes 0 when the text does not parse, because TryParse zeroes its out value
        /// on failure. currency stays empty unless the product supplies a non-empty one.
        /// </summary>
        public static bool GetEbayBINPrice(string strHTML, out decimal priceVal, out string currency)
        {
            currency = "";
            priceVal = -1;

            try
            {
                IDictionary<string, object> results;

                if (Scraper.GetProduct("buyItNowPrice", strHTML, out results))
                {
                    string strPrice = (string)results["buyItNowPrice"];
                    if (results.ContainsKey("currency") && results["currency"] != null && !string.IsNullOrEmpty((string)results["currency"]))
                        currency = (string)results["currency"];
                    // The ref argument is cleaned in place; the return value is not used.
                    ModMain.RemoveNonNumeric(ref strPrice);
                    // NumberStyles.Number accepts comma group separators and a dot decimal point,
                    // so "1,299.00" parses to 1299.00.
                    return decimal.TryParse(strPrice, NumberStyles.Number, CultureInfo.InvariantCulture, out priceVal);
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), ex);
                return false;
            }
        }

        /// <summary>
        /// Scans category listing links and returns the category text from the last one found. The
        /// first one found is written to vntPrimaryCategory, but only when the caller passed a
        /// non-null string in. Links under the plain listings host are preferred; the motors
        /// listings host is used only when no plain link exists. Query-style "QQ_sacatZ" links are
        /// the fallback when neither kind yields anything.
        /// </summary>
        public static string GetEbayCategoryNum(string strHTML, ref string vntPrimaryCategory)
        {
            string strCategoryNumber = "";
            int intStart = 0;
            int intEnd = 0;
            string tmpStr1 = "";
            bool blnDone = false;
            string strTmp = "";
            int intOffSet = 0;
            string tmpStr2 = "";

            try
            {
                if (!(strHTML.ToUpper().IndexOf("http://listings.ebay.com/aw/plistings/category".ToUpper()) < 0))
                {
                    strTmp = "http://listings.ebay.com/aw/plistings/category".ToUpper();
                    // The offset equals the length of the prefix string, 46 here and 64 for the
                    // motors prefix. Adding it to the 1-based match position gives the 1-based
                    // position of the first character after "category".
                    intOffSet = 46;
                }
                else
                {
                    strTmp = "http://motors.listings.ebay.com/ebaymotors/aw/plistings/category".ToUpper();
                    intOffSet = 64;
                }

                while (!blnDone)
                {
                    // Searching from intStart (as a 0-based index) resumes just past the previous
                    // occurrence. A result equal to the offset means no further link.
                    intStart = strHTML.ToUpper().IndexOf(strTmp, intStart + 1 - 1) + 1 + intOffSet;
                    if (intStart == intOffSet)
                    {
                        blnDone = true;
                    }
                    else
                    {
                        // The category text runs up to the next "/", e.g. ".../category1234/..."
                        // gives "1234". Without a following slash, the scan stops.
                        intEnd = strHTML.IndexOf("/", intStart - 1) + 1;
                        if (intEnd == 0)
                        {
                            blnDone = true;
                        }
                        else
                        {
                            tmpStr2 = MyExtensions.Substring2(strHTML, intStart - 1, intEnd - intStart).Trim();
                            // tmpStr1 keeps the first non-empty value while tmpStr2 is overwritten
                            // on every link, so the two can differ when a page lists several
                            // categories.
                            if (string.IsNullOrEmpty(tmpStr1))
                            {
                                tmpStr1 = tmpStr2;
                            }
                        }
                    }
                }
                if (string.IsNullOrEmpty(tmpStr1))
                {
                    intStart = 0;
                    blnDone = false;
                    while (!blnDone)
                    {
                        // This fallback marker is matched case-sensitively, and its value ends at
                        // the next `">`.
                        intStart = strHTML.IndexOf("QQ_sacatZ", intStart + 1 - 1) + 1;
                        if (intStart == 0)
                        {
                            blnDone = true;
                        }
                        else
                        {
                            intStart = intStart + 9;
                            intEnd = strHTML.IndexOf("\">", intStart - 1) + 1;
                            tmpStr2 = MyExtensions.Substring2(strHTML, intStart - 1, intEnd - intStart).Trim();
                            if (string.IsNullOrEmpty(tmpStr1))
                            {
                                tmpStr1 = tmpStr2;
                            }
                        }
                    }
                }
                if (vntPrimaryCategory != null)
                {
                    vntPrimaryCategory = Convert.ToString(tmpStr1);
                }
                // The returned value is the last link's category, which is not necessarily the one
                // written to vntPrimaryCategory.
                strCategoryNumber = tmpStr2;
                return strCategoryNumber;
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), ex);
                return strCategoryNumber;
            }
        }



        /// <summary>
        /// Returns the currency code from the dedicated "currency" product, else from the currency
        /// field of the "price" product. When both fail, the page is logged as currency.html and an
        /// empty string is returned.
        /// </summary>
        public static string GetEbayCurrency(string strHTML)
        {
            string currency;
            if (Scraper.GetProduct<string>("currency", "currency", strHTML, out currency))
                return currency;
            else if (Scraper.GetProduct<string>("price", "currency", strHTML, out currency))
                return currency;
            else
            {
                Logger.LogParsingError(MethodBase.GetCurrentMethod(), "Failed scraping scrape product: currency", strHTML, "currency.html");
                return string.Empty;
            }
        }

        /// <summary>
        /// Strips nobr tags (only the all-lower and all-upper spellings) and stray "Â" characters
        /// from an end-date string. When the result still does not parse after
        /// TimeSynchronizer.InternationalizeDate, it also cuts the text at the first ")" and before
        /// any PDT, PST, GMT or BST label. The returned string is not internationalised, so callers
        /// pass it through InternationalizeDate again.
        /// </summary>
        private static string CleanUpDate(string strEndDate, bool blnIsUSBlocked)
        {
            strEndDate = strEndDate.Replace("<nobr>", "");
            strEndDate = strEndDate.Replace("<NOBR>", "");
            strEndDate = strEndDate.Replace("</nobr>", "");
            strEndDate = strEndDate.Replace("</NOBR>", "");
            strEndDate = strEndDate.Replace("Â", "");

            DateTime date;

            //do not remove timezone if its a valid date!!
            if (!DateTime.TryParse(TimeSynchronizer.InternationalizeDate(strEndDate, blnIsUSBlocked), out date))
            {
                // Keeps only the text before the first ")". For "Dec 25, 2009 18:56:14 PST)" this
                // gives "Dec 25, 2009 18:56:14 PST".
                if (!(strEndDate.IndexOf(")") < 0))
                {
                    strEndDate = MyExtensions.Substring2(strEndDate, 0, strEndDate.IndexOf(")"));
                }
                strEndDate = strEndDate.Replace("Â", "");

                // Each zone label truncates the string at its position, so the example above ends
                // as "Dec 25, 2009 18:56:14 ".
                if (!(strEndDate.IndexOf("PDT") < 0))
                {
                    strEndDate = MyExtensions.Substring2(strEndDate, 0, strEndDate.IndexOf("PDT"));
                }
                if (!(strEndDate.IndexOf("PST") < 0))
                {
                    strEndDate = MyExtensions.Substring2(strEndDate, 0, strEndDate.IndexOf("PST"));
                }
                if (!(strEndDate.IndexOf("GMT") < 0))
                {
                    strEndDate = MyExtensions.Substring2(strEndDate, 0, strEndDate.IndexOf("GMT"));
                }
                if (!(strEndDate.IndexOf("BST") < 0))
                {
                    strEndDate = MyExtensions.Substring2(strEndDate, 0, strEndDate.IndexOf("BST"));
                }
            }
            return strEndDate;
        }

        /// <summary>
        /// Returns the item's end time, trying three sources in order: the "endDateTime" product, a
        /// "Time left:" table row, then an "Ended:" table row. Each candidate is cleaned and
        /// parsed, and the first that parses wins. DateTime.MinValue is returned when none does;
        /// the warning is logged only when blnNotAnAuction is false.
        /// </summary>
        public static DateTime GetEbayEndDate(string strHTML, bool blnNotAnAuction, bool blnIsUSBlocked)
        {
            string strEndDate = "";
            DateTime endDateTime = DateTime.MinValue;

            try
            {
                IDictionary<string, object> results;
                if (Scraper.GetProduct("endDateTime", strHTML, out results))
                {
                    // The product supplies date and time as separate entries, joined with a space
                    // before cleaning.
                    strEndDate = results["endDate"] + " " + results["endTime"];
                    strEndDate = strEndDate.Trim();
                    strEndDate = CleanUpDate(strEndDate, blnIsUSBlocked);

                    if (DateTime.TryParse(TimeSynchronizer.InternationalizeDate(strEndDate, blnIsUSBlocked), out endDateTime)) return endDateTime;
                }

                //time left: (Dec 25, 2009 18:56:14 PST)
                string re1 = @"<tr><th[^>]*>\s*Time\s+left:\s*</th><td[^>]*><span[^>]*><span[^>]*>[^<]*(\s*<span[^>]*>[^<]*</span>\s*)*[^<]*</span><span[^>]*><span[^>]*>\(((\w{3}\s\d{1,2}|\d{1,2}\s\w{3}),\s\d{4}[^<]*)</span><span[^>]*>(\d\d\:\d\d\:\d\d)[^\)]*\).*</tr>";
                // In the Time-left pattern, group 2 is the date, either "Dec 25" or "25 Dec"
                // followed by the year and any text up to the next tag, and group 4 is the
                // hh:mm:ss time in the following span.
                Regex regTimeLeft = new Regex(re1, RegexOptions.IgnoreCase);
                Match timeLeftMatch = regTimeLeft.Match(strHTML);
                if (timeLeftMatch.Success)
                {
                    strEndDate = timeLeftMatch.Groups[2].Value + " " + timeLeftMatch.Groups[4].Value;
                    strEndDate = strEndDate.Trim();
                    strEndDate = CleanUpDate(strEndDate, blnIsUSBlocked);

                    if (DateTime.TryParse(TimeSynchronizer.InternationalizeDate(strEndDate, blnIsUSBlocked), out endDateTime)) return endDateTime;
                }

                // In the Ended pattern, groups 1 to 3 are the cell tags and an optional span, so
                // the date is group 4 and the time is group 6.
                string torre = @"<tr><(td|th)[^>]*>\s*Ended:\s*</(td|th)><td[^>]*><span[^>]*><span[^>]*>(<span[^>]*>)?((\w{3}\s\d{1,2}|\d{1,2}\s\w{3}),\s\d{4}[^<]*)</span><span[^>]*>(\d\d\:\d\d\:\d\d).*</tr>";
                Regex regTorre = new Regex(torre, RegexOptions.IgnoreCase);
                Match tMatch = regTorre.Match(strHTML);
                if (tMatch.Success)
                {
                    strEndDate = tMatch.Groups[4].Value + " " + tMatch.Groups[6].Value;
                    strEndDate = CleanUpDate(strEndDate, blnIsUSBlocked);

                    if (DateTime.TryParse(TimeSynchronizer.InternationalizeDate(strEndDate, blnIsUSBlocked), out endDateTime)) return endDateTime;
                }
                // For items that are not auctions, a missing end date is expected and not logged.
                if (!blnNotAnAuction)
                    Logger.LogWarning(MethodBase.GetCurrentMethod(), "Failed to recover End date on Auction item");
                return DateTime.MinValue;

            }
            catch (Exception ex)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), ex);
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Returns the seller's feedback score as text. The "sellerAndRating" product is tried
        /// first, and its sellerRating entry must be a boxed int. Otherwise a regex finds a
        /// feedback link for strID and takes the number after its bold label. An empty string means
        /// no match. There is no catch here, so any exception raised along the way reaches the
        /// caller.
        /// </summary>
        public static string GetEbayFeedbackRating(string strHTML, string strID)
        {
            string strRating = "";

            IDictionary<string, object> results;

            if (Scraper.GetProduct("sellerAndRating", strHTML, out results))
            {
                // Invariant culture keeps the digits free of group separators.
                return ((int)results["sellerRating"]).ToString(CultureInfo.InvariantCulture);
            }
            else
            {

                // The ID is URL-encoded to look as it does inside the link, then regex-escaped so
                // characters such as "." or "+" match literally.
                strID = HTTPClient.UrlDataEncode(strID);
                string strIDEscaped = Regex.Escape(strID);

                // The pattern expects a feedback.ebay.com link with userid=ID, then `><b>`
                // wrapping a word label, then the score followed by "<". The score is group 1.
                strRating = @"feedback\.ebay\.com/.*userid=" + strIDEscaped + @"[^>]+><b[^>]*>[\w\s]+</b>\s*(\d+)\s*<";
                Match strRatingMatch = System.Text.RegularExpressions.Regex.Match(strHTML, strRating);
                if (strRatingMatch.Success)
                    return strRatingMatch.Groups[1].Value;
                else
                    return "";
            }
        }

        /// <summary>
        /// Reads the current price as a digit string, trying the "price" product, then a
        /// discounted-price pair, then itemprop="price" spans in table rows. currency is filled
        /// only by the product path and stays empty on the fallbacks. Returns false when nothing
        /// matches or an error is logged.
        /// </summary>
        public static bool GetEbayPrice(string strHTML, out string price, out string currency)
        {
            currency = "";
            price = "";
            try
            {
                // Script blocks are removed first, and every later step searches the stripped
                // HTML.
                strHTML = ModMain.StripScriptTags(strHTML);
                IDictionary<string, object> results;
                if (Scraper.GetProduct("price", strHTML, out results))
                {
                    // A currency entry is copied only when it is a non-empty string.
                    if (results.ContainsKey("currency") && results["currency"] is string && !string.IsNullOrEmpty((string)results["currency"]))
                    {
                        currency = results["currency"] as string;
                    }
                    // A successful product returns true even if its price entry is absent or not a
                    // string.
                    price = results["price"] as string;
                    ModMain.RemoveNonNumeric(ref price);
                    return true;
                }
                else
                {
                    // A failed product is only logged; the fallbacks below still run.
                    Logger.LogWarning(MethodBase.GetCurrentMethod(), "Failed scraping scrape product: price");
                }
                // Matches an "Original price" followed later by a "Discounted price" and captures
                // the discounted amount. The amount allows at most one comma group and requires
                // decimals, e.g. "1,299.99"; the currency prefix before it may be a word and a
                // space, a word, a space and one non-digit such as "US $", or an HTML numeric
                // entity.
                string re1 = "Original\\sprice</b>((\\w+\\s\\D|&#\\d+;|\\w+\\s)((\\d+,)?\\d+\\.\\d+))</span>(.*?)<span[^>]*><b[^>]*>Discounted\\sprice</b>((\\w+\\s\\D|&#\\d+;|\\w+\\s)(?<price>(\\d+,)?\\d+\\.\\d+))";

                Regex discountedRgx = new Regex(re1, RegexOptions.IgnoreCase);
                Match discountedMatch = discountedRgx.Match(strHTML);

                if (discountedMatch.Success)
                {
                    price = discountedMatch.Groups["price"].Value;
                    price = ModMain.RemoveNonNumeric(ref price);
                    return true;
                }

                HtmlAgilityPack.HtmlDocument htmlDocument = new HtmlAgilityPack.HtmlDocument();
                htmlDocument.LoadHtml(strHTML);
                // Only direct text children of price spans inside table rows are checked, and the
                // first one holding a decimal amount wins.
                var priceNodes = htmlDocument.DocumentNode.SelectNodes("//tr/descendant::span[@itemprop='price']/child::text()");
                if (priceNodes != null)
                {
                    foreach (var node in priceNodes)
                    {
                        Match match = Regex.Match(node.InnerText, "((\\w+\\s\\D|&#\\d+;|\\w+\\s)(?<price>(\\d+,)?\\d+\\.\\d+))");
                        if (match.Success)
                        {
                            price = match.Groups["price"].Value;
                            price = ModMain.RemoveNonNumeric(ref price);
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), ex);
                return false;
            }
        }

        /// <summary>
        /// Returns the US-dollar conversion of the price as a digit string, or an empty string.
        /// page selects the ScrapeEngine product: "itemPage" uses usdConversionItemPage, whose
        /// value is returned unstripped; "bidHistory" uses usdConversion, whose value is stripped.
        /// When the product fails or page has any other value, a text scan finds an anchor phrase,
        /// then an "approx" marker within the next 4500 characters, and takes the amount from there
        /// up to the next tag.
        /// </summary>
        public static string GetEbayPriceInUSD(string strHtml, string page)
        {
            string strPriceInUSD = "";
            int intStart = 0;
            int intEnd = 0;
            int intFGStart = 0;
            string strTempStr1 = "";

            IDictionary<string, object> scrapedResults;

            if (page == "itemPage")
            {
                string price;
                if (Scraper.GetProduct<string>("usdConversionItemPage", "price", strHtml, out price))
                {
                    return price;
                }
            }
            else if (page == "bidHistory")
            {

                if (Scraper.GetProduct("usdConversion", strHtml, out scrapedResults))
                {
                    string price = scrapedResults["price"] as string;
                    ModMain.RemoveNonNumeric(ref price);
                    return price;
                }
            }

            try
            {
                // Non-breaking spaces are removed, not replaced, so "APPROXIMATELY US" can still
                // be found when they split the words.
                strHtml = strHtml.Replace(Convert.ToString('\u00A0'), "");

                intStart = strHtml.ToUpper().IndexOf("APPROXIMATELY US") + 1;
                if (intStart == 0)
                {
                    intStart = strHtml.ToUpper().IndexOf("APPROXIMATELYUS") + 1;
                }
                if (intStart == 0)
                {
                    intStart = strHtml.ToUpper().IndexOf("App roximately".ToUpper()) + 1;
                }
                if (intStart == 0)
                {
                    // This search alone skips the +1, so its -1 "not found" is mapped back to 0 by
                    // hand.
                    intStart = strHtml.ToUpper().IndexOf("APPROXIMATELY");//This one has to be last..., it works as a catch-all of sorts
                    if (intStart == -1) intStart = 0;
                }
                if (intStart == 0)
                {
                    intStart = strHtml.IndexOf("Currently") + 1;
                }
                if (intStart == 0)
                {
                    intStart = strHtml.ToUpper().IndexOf("STARTING BID:</") + 1;
                }
                if (intStart == 0)
                {
                    intStart = strHtml.ToUpper().IndexOf(">CURRENT BID") + 1;
                }
                if (intStart == 0)
                {
                    intStart = strHtml.ToUpper().IndexOf(" PRICE") + 1;
                }
                if (intStart == 0)
                {
                    intStart = strHtml.ToUpper().IndexOf("WINNING BID:") + 1;
                }
                // The starting-bid label is used only when no other anchor matched and the page
                // mentions "0 BIDS".
                if (intStart == 0 && strHtml.ToUpper().IndexOf("0 BIDS") >= 0)
                {
                    intStart = strHtml.ToUpper().IndexOf("STARTING BID:") + 1;
                }

                // With no anchor at all, intStart is 0 and the window begins at the start of the
                // page.
                strTempStr1 = MyExtensions.Substring2(strHtml, intStart, 4500).Trim();
                // Both the approx search and everything after it use positions in the trimmed
                // window, not in the page.
                intEnd = strTempStr1.ToUpper().IndexOf("APPROX") + 1;
                if (intEnd == 0)
                {
                    intEnd = strTempStr1.ToUpper().IndexOf("App rox".ToUpper()) + 1;
                }
                // No approximation text means no converted price is shown, which is logged as a
                // warning.
                if (intEnd == 0)
                {
                    Logger.LogWarning(MethodBase.GetCurrentMethod(), "  Price in USD could not be found", LogCategory.ItemRefresh);
                    return strPriceInUSD;
                }
                intStart = intEnd;
                // The amount starts at the first "$" after the approx marker; when there is none,
                // it starts at the first "?" instead.
                intFGStart = strTempStr1.IndexOf("$", intStart - 1) + 1;
                if (intFGStart == 0)
                {
                    // If "?" is also missing, intEnd becomes 0 and the next search starts at -1,
                    // so IndexOf throws and the catch returns an empty string.
                    intEnd = strTempStr1.IndexOf("?", intEnd - 1) + 1;
                }
                else
                {
                    intEnd = intFGStart;
                }
                intFGStart = strTempStr1.IndexOf("<", intEnd - 1) + 1;
                // For a window containing "approx. US $12.50</span>", the slice runs from "$" up
                // to the "<" and is then reduced to its numeric characters.
                string tmpStr1 = MyExtensions.Substring2(strTempStr1, intEnd - 1, intFGStart - intEnd).Trim();
                tmpStr1 = ModMain.RemoveNonNumeric(ref tmpStr1);
                strPriceInUSD = tmpStr1;
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), ex);
                return strPriceInUSD;
            }

            return strPriceInUSD;
        }
    }
}
