/*
 * Classifies HTML pages from an auction site by searching them for known phrases. Each check gets
 * its phrases from numbered keys in SettingsManager.gstrXMLSettings. It first tries a fixed set of
 * slots that have built-in default text, then any extra slots up to a configured count, and for
 * some conditions a regular expression or hard-coded phrases. CorrectSignInResponseFound and
 * SignInKeyFobRequired judge a sign-in reply, while CheckBidCondition tests a bid reply against
 * one BidResponse value named by the caller and hands four of those values to BidResponseParser.
 * The first hit ends a search, and nothing is cached between calls, so settings are read again on
 * every call.
 */
using System;
using System.Linq;
using ScrapeEngine;
using System.Text.RegularExpressions;

namespace ZalreTec
{
    /// <summary>
    /// Only static members, so callers use the class itself and every field below is shared by all
    /// of them.
    /// </summary>
    public class AuctionBidder
    {
        /// <summary>
        /// Starts false; being static, one value is seen by every caller in the process.
        /// </summary>
        public static bool gblnSignInKeyFobRequired = false;
        /// <summary>
        /// Starts false and, like the other static fields, is shared process-wide rather than per
        /// call.
        /// </summary>
        public static bool gblnSignInSecurityCaptcha = false;
        /// <summary>
        /// Starts false; nothing in this class reads it, so its meaning is set by whoever assigns
        /// it.
        /// </summary>
        public static bool gblnSignInSecurityMeasurePage = false;
        /// <summary>
        /// Starts as an empty string and is shared by all callers.
        /// </summary>
        public static string gstrLoginID = "";
        /// <summary>
        /// Starts as an empty string, kept beside gstrLoginID.
        /// </summary>
        public static string gstrLoginPW = "";
        /// <summary>
        /// DateTime.MinValue compares earlier than any real timestamp, so any elapsed-time test
        /// against it sees the largest possible gap.
        /// </summary>
        public static DateTime gdatLastSignIn = DateTime.MinValue;
        /// <summary>
        /// A second ID and password pair with its own timestamp, kept apart from the first set, so
        /// either can change without touching the other.
        /// </summary>
        public static string gstrAdultLoginID = "";
        public static string gstrAdultLoginPW = "";
        /// <summary>
        /// Starts at DateTime.MinValue, as gdatLastSignIn does, and is tracked independently of it.
        /// </summary>
        public static DateTime gdatLastAdultSignIn = DateTime.MinValue;

        /// <summary>
        /// Returns true when the page contains any configured sign-in success phrase. Slots 01 to
        /// 10 are always tried, each with a built-in default. Slots 11 and up are tried only when
        /// SignInStringsCount is above 10. There is no try block here, so a non-numeric count
        /// setting or a null page throws to the caller.
        /// </summary>
        public static bool CorrectSignInResponseFound(string strHTML)
        {
            int intCounter = 0;                       //Loop counter for increasing number search for phrases
            int intItemCounter = 0;                   //Count of phrases in the settings.xml file
            string strPhrase = "";                    //Phrase pulled from settings.xml for searching

            // The count only controls slots 11 and up, because the ten fixed slots below are
            // always checked. Convert.ToInt32 throws FormatException on text such as "ten", and
            // that escapes this method. Example: a value of 12 makes the loop read SignInString11
            // and SignInString12.
            intItemCounter = Convert.ToInt32(SettingsManager.GetXMLValue("SignInStringsCount", SettingsManager.gstrXMLSettings, "9"));

            //Check string against first 10 known strings
            strPhrase = SettingsManager.GetXMLValue("SignInString01", SettingsManager.gstrXMLSettings, "Welcome to eBay,");
            // Both sides are uppercased so the test ignores case, and IndexOf at zero or above
            // means the phrase appears anywhere in the page. A null strHTML throws
            // NullReferenceException here.
            if (strHTML.ToUpper().IndexOf(strPhrase.ToUpper()) >= 0)
                return true;

            // Page-title text is matched as a raw substring of the HTML, so the opening tag must
            // appear exactly as written, with no attributes inside it.
            strPhrase = SettingsManager.GetXMLValue("SignInString02", SettingsManager.gstrXMLSettings, "<title>My eBay");
            if (strHTML.ToUpper().IndexOf(strPhrase.ToUpper()) >= 0)
                return true;

            // Each slot returns as soon as it matches, so the order of slots only changes how much
            // work is done, not the true or false result.
            strPhrase = SettingsManager.GetXMLValue("SignInString03", SettingsManager.gstrXMLSettings, "<title>Dispute Console");
            if (strHTML.ToUpper().IndexOf(strPhrase.ToUpper()) >= 0)
                return true;

            // The phrase is a prefix; the text that follows it in the page is not checked.
            strPhrase = SettingsManager.GetXMLValue("SignInString04", SettingsManager.gstrXMLSettings, "My eBay Selling Manager Pro Summary for");
            if (strHTML.ToUpper().IndexOf(strPhrase.ToUpper()) >= 0)
                return true;

            // Same prefix style as slot 04, for another page title.
            strPhrase = SettingsManager.GetXMLValue("SignInString05", SettingsManager.gstrXMLSettings, "My eBay Selling Manager Pro Active Listings for");
            if (strHTML.ToUpper().IndexOf(strPhrase.ToUpper()) >= 0)
                return true;

            // Slots 04 to 07 are variants of one title pattern. Any one of them found is enough.
            strPhrase = SettingsManager.GetXMLValue("SignInString06", SettingsManager.gstrXMLSettings, "My eBay Selling Manager Summary for");
            if (strHTML.ToUpper().IndexOf(strPhrase.ToUpper()) >= 0)
                return true;

            strPhrase = SettingsManager.GetXMLValue("SignInString07", SettingsManager.gstrXMLSettings, "My eBay Selling Manager Active Listings for");
            if (strHTML.ToUpper().IndexOf(strPhrase.ToUpper()) >= 0)
                return true;

            // Matches the fallback text a page shows when the browser does not follow its
            // automatic redirect, so a redirect page counts as success.
            strPhrase = SettingsManager.GetXMLValue("SignInString08", SettingsManager.gstrXMLSettings, "If you are seeing this page, your browser settings prevent you from automatically redirecting to a new URL");
            if (strHTML.ToUpper().IndexOf(strPhrase.ToUpper()) >= 0)
                return true;

            // The default is a complete refresh meta tag with escaped quotes. Because matching is
            // by substring, every space, quote and character of it must match the page exactly.
            strPhrase = SettingsManager.GetXMLValue("SignInString09", SettingsManager.gstrXMLSettings, "<meta http-equiv=\"Refresh\" content=\"0; url = http://my.ebay.com/ws/eBayISAPI.dll?MyeBay\">");
            if (strHTML.ToUpper().IndexOf(strPhrase.ToUpper()) >= 0)
                return true;

            // The last fixed slot. Past here, only configured extras can still give a match.
            strPhrase = SettingsManager.GetXMLValue("SignInString10", SettingsManager.gstrXMLSettings, "Continue to My eBay >");
            if (strHTML.ToUpper().IndexOf(strPhrase.ToUpper()) >= 0)
                return true;

            // With the default count of 9, or any count up to 10, this block is skipped and only
            // the ten fixed slots are used.
            if (intItemCounter > 10)
            {
                // Starts at 11 because slots 01 to 10 were tried above. The bound is inclusive, so
                // a count of 11 reads exactly one extra slot.
                for (intCounter = 11; intCounter <= intItemCounter; intCounter++)
                {
                    // The format "00" pads to two digits, so 11 gives "SignInString11" and 100
                    // gives "SignInString100". The empty default makes a missing key come back
                    // blank.
                    strPhrase = SettingsManager.GetXMLValue("SignInString" + intCounter.ToString("00"), SettingsManager.gstrXMLSettings, "");
                    // Blank entries must be skipped, because IndexOf with an empty string returns
                    // 0 and would report a match on every page.
                    if (!String.IsNullOrEmpty(strPhrase))
                    {
                        if (strHTML.ToUpper().IndexOf(strPhrase.ToUpper()) >= 0)
                            return true;
                    }
                }
            }

            // Reached only when no slot matched. A failed sign-in and an unrelated page both give
            // false here.
            return false;
        }

        /// <summary>
        /// Returns true when the page says a security code must be added to the password. It uses
        /// the same scheme as CorrectSignInResponseFound, with one fixed slot instead of ten, and
        /// it also has no try block.
        /// </summary>
        public static bool SignInKeyFobRequired(string strHTML)
        {
            int intCounter = 0;                       //Loop counter for increasing number search for phrases
            int intItemCounter = 0;                   //Count of phrases in the settings.xml file
            string strPhrase = "";                    //Phrase pulled from settings.xml for searching
            // Returned at the end as the result when no phrase matched.
            bool blnCheckStringsExist = false;

            // The default of 1 means only slot 01 is read unless the setting is raised. A
            // non-numeric value throws FormatException to the caller.
            intItemCounter = Convert.ToInt32(SettingsManager.GetXMLValue("SignInKeyFobRequiredStringsCount", SettingsManager.gstrXMLSettings, "1"));

            //Check string against first couple of known strings
            strPhrase = SettingsManager.GetXMLValue("SignInKeyFobRequiredString01", SettingsManager.gstrXMLSettings, "Enter your password and six-digit Security Code together in the password field on the login page");
            // The case-insensitive substring test, the same as in the sign-in check. A null page
            // throws here.
            if (strHTML.ToUpper().IndexOf(strPhrase.ToUpper()) >= 0)
                return true;

            // Extras exist only when the count is 2 or more. Example: a count of 3 reads slots 02
            // and 03.
            if (intItemCounter > 1)
            {
                // Starts at 2 because slot 01 was handled above, and runs up to and including the
                // count.
                for (intCounter = 2; intCounter <= intItemCounter; intCounter++)
                {
                    // Builds keys such as "SignInKeyFobRequiredString02". The empty default marks
                    // a key that is absent.
                    strPhrase = SettingsManager.GetXMLValue("SignInKeyFobRequiredString" + intCounter.ToString("00"), SettingsManager.gstrXMLSettings, "");
                    // Skips blank entries so that an empty phrase, found by IndexOf at position 0,
                    // cannot count as a match.
                    if (!String.IsNullOrEmpty(strPhrase))
                    {
                        if (strHTML.ToUpper().IndexOf(strPhrase.ToUpper()) >= 0)
                            return true;
                    }
                }
            }

            // False unless an earlier check returned true.
            return blnCheckStringsExist;
        }

        /// <summary>
        /// Tests one bid reply page for the single condition named by BidCondition and returns true
        /// when that condition's text is present. Four conditions are handed to BidResponseParser.
        /// The rest search settings-driven phrase slots, hard-coded phrases or regular expressions,
        /// log which check hit, and return at once. A condition with no branch is logged and gives
        /// false.
        /// </summary>
        public static bool CheckBidCondition(string strHTML, BidResponse BidCondition)
        {
            // Set only by the cases that call BidResponseParser. Every other case either returns
            // true directly or breaks out and leaves this false.
            bool result = false;
            // Holds the per-condition slot count read from settings, so each case reuses it for
            // its own key family.
            int intItemCounter = 0;                   //Count of strings in the settings.xml file
            int intCounter = 0;                       //Loop counter for increasing number search for strings
            // Reused by every case for the phrase just read from settings.
            string strString = "";

            // Wraps the whole switch so that a non-numeric count setting, a null page or an
            // exception from the parser calls is logged and not thrown. The method then returns
            // result, which is false unless a parser call had already finished.
            try
            {
                // Only the branch for the requested condition runs, so one call never checks
                // several conditions. A caller that needs several must call once per condition.
                switch (BidCondition)
                {
                    // The parser decides this condition, and its answer is passed back through
                    // result.
                    case BidResponse.INVALID_BID_AMOUNT_RESPONSE:
                        result = BidResponseParser.IsInvalidBidAmountResponse(strHTML);
                        break;
                    case BidResponse.AUCTION_ENDED_RESPONSE:
                        // The default count is 10, yet eleven fixed slots follow. With the
                        // default, the extras loop below is skipped, since it needs a count above
                        // 11. Example: a count of 13 also reads AuctionEndedString12 and
                        // AuctionEndedString13.
                        intItemCounter = Convert.ToInt32(SettingsManager.GetXMLValue("AuctionEndedStringsCount", SettingsManager.gstrXMLSettings, "10"));
                        //Check string against first couple of known strings
                        strString = SettingsManager.GetXMLValue("AuctionEndedString01", SettingsManager.gstrXMLSettings, "This auction ended");
                        // Case-insensitive substring test, the same pattern as the sign-in checks.
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            // The log text names the slot number that matched, which shows in the
                            // log which phrase caught the page.
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 1", LogCategory.Bid);
                            return true;
                        }

                        strString = SettingsManager.GetXMLValue("AuctionEndedString02", SettingsManager.gstrXMLSettings, "This item ended");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 2", LogCategory.Bid);
                            return true;
                        }

                        // Some defaults include bold tags, so they match only where the markup
                        // surrounds the words exactly like this.
                        strString = SettingsManager.GetXMLValue("AuctionEndedString03", SettingsManager.gstrXMLSettings, "<b>Auction ended</b>");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 3", LogCategory.Bid);
                            return true;
                        }

                        // This default is a key-like token rather than a sentence. Because the
                        // whole raw HTML is searched, tokens in markup or scripts can match, not
                        // only visible text.
                        strString = SettingsManager.GetXMLValue("AuctionEndedString04", SettingsManager.gstrXMLSettings, "OFFER.BUYING.AUCTION_ENDED");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 4", LogCategory.Bid);
                            return true;
                        }

                        strString = SettingsManager.GetXMLValue("AuctionEndedString05", SettingsManager.gstrXMLSettings, "because the listing has ended");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 5", LogCategory.Bid);
                            return true;
                        }

                        strString = SettingsManager.GetXMLValue("AuctionEndedString06", SettingsManager.gstrXMLSettings, "bidding is closed for this item");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 6", LogCategory.Bid);
                            return true;
                        }

                        strString = SettingsManager.GetXMLValue("AuctionEndedString07", SettingsManager.gstrXMLSettings, "because the auction has ended");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 7", LogCategory.Bid);
                            return true;
                        }

                        // The default is compared letter for letter with the page, including its
                        // spelling, so only a page with the same spelling matches.
                        strString = SettingsManager.GetXMLValue("AuctionEndedString08", SettingsManager.gstrXMLSettings, "<b>Bidding is no longer avaliable</b>");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 8", LogCategory.Bid);
                            return true;
                        }

                        strString = SettingsManager.GetXMLValue("AuctionEndedString09", SettingsManager.gstrXMLSettings, "the item is no longer available because the auction has ended");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 9", LogCategory.Bid);
                            return true;
                        }

                        strString = SettingsManager.GetXMLValue("AuctionEndedString10", SettingsManager.gstrXMLSettings, "<b>Bidding has ended for this item</b>");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 10", LogCategory.Bid);
                            return true;
                        }

                        // This default is the same text that AUCTION_LOST checks, so with default
                        // settings a page that matches AUCTION_LOST also matches
                        // AUCTION_ENDED_RESPONSE.
                        strString = SettingsManager.GetXMLValue("AuctionEndedString11", SettingsManager.gstrXMLSettings, "You didn't win this auction");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 11", LogCategory.Bid);
                            return true;
                        }

                        // Extras start at 12 because slots 01 to 11 are fixed. A count of 11 or
                        // less skips this block.
                        if (intItemCounter > 11)
                        {
                            // The upper bound is inclusive, so a count of 12 reads exactly one
                            // extra slot.
                            for (intCounter = 12; intCounter <= intItemCounter; intCounter++)
                            {
                                // The format "00" gives "AuctionEndedString12" and so on. The
                                // empty default marks a missing key.
                                strString = SettingsManager.GetXMLValue("AuctionEndedString" + intCounter.ToString("00"), SettingsManager.gstrXMLSettings, "");
                                // Skips blank or missing entries, because an empty phrase would be
                                // found at index 0 of any page.
                                if (!String.IsNullOrEmpty(strString))
                                {
                                    if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                                    {
                                        // The log carries the actual slot number, so an extra that
                                        // matched shows up by its key suffix.
                                        Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on " + Convert.ToString(intCounter), LogCategory.Bid);
                                        return true;
                                    }
                                }
                            }
                        }

                        //"Bidding has ended on this item.", "Bidding has ended for this item.'
                        String strPattern = "Bidding\\s+has\\s+ended\\s+(on|for)\\s+this\\s+item";
                        // Tried only after every phrase slot. Each \s+ accepts any run of
                        // whitespace, including line breaks inside the HTML, and IgnoreCase lets
                        // it match whatever the capitalisation. Example: "bidding has\r\n  ENDED
                        // for this item" matches.
                        Match MyMatch = Regex.Match(strHTML, strPattern, RegexOptions.IgnoreCase);
                        if (MyMatch.Success)
                        {
                            // Logs the text the pattern actually matched, which may differ in case
                            // and spacing from the pattern itself.
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on" + MyMatch.Value, LogCategory.Bid);
                            return true;
                        }

                        // Reached only when nothing matched, so result stays false.
                        break;
                    case BidResponse.REVIEW_AND_CONFIRM_RESPONSE:
                        // Handed to the parser, whose answer becomes the return value.
                        result = BidResponseParser.IsReviewAndConfirmBidResponse(strHTML);
                        break;
                    case BidResponse.BIDDER_BLOCKED_RESPONSE:
                        // Default count 2, matching the two fixed slots, so extras start at slot
                        // 03 only when the count is raised.
                        intItemCounter = Convert.ToInt32(SettingsManager.GetXMLValue("BidderBlockedStringsCount", SettingsManager.gstrXMLSettings, "2"));
                        //Check string against first couple of known strings
                        strString = SettingsManager.GetXMLValue("BidderBlockedString01", SettingsManager.gstrXMLSettings, "you are not permitted to bid on their listings");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 1", LogCategory.Bid);
                            return true;
                        }
                        // With the defaults, slot 01's text contains this phrase. A page that hits
                        // slot 01 would also hit this slot, but slot 01 is tested first and
                        // returns first.
                        strString = SettingsManager.GetXMLValue("BidderBlockedString02", SettingsManager.gstrXMLSettings, "not permitted");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 2", LogCategory.Bid);
                            return true;
                        }
                        // Example: a count of 4 reads BidderBlockedString03 and
                        // BidderBlockedString04.
                        if (intItemCounter > 2)
                        {
                            for (intCounter = 3; intCounter <= intItemCounter; intCounter++)
                            {
                                // Builds the padded key. The empty default means an absent key is
                                // skipped by the next check.
                                strString = SettingsManager.GetXMLValue("BidderBlockedString" + intCounter.ToString("00"), SettingsManager.gstrXMLSettings, "");
                                // Skips blank entries so that an empty phrase cannot match every
                                // page.
                                if (!String.IsNullOrEmpty(strString))
                                {
                                    if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                                    {
                                        Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on " + Convert.ToString(intCounter), LogCategory.Bid);
                                        return true;
                                    }
                                }
                            }
                        }

                        break;
                    case BidResponse.BIDDER_COUNTRY_BLOCKED_RESPONSE:
                        // Each \s matches exactly one whitespace character, so a double space or a
                        // line break between two words stops the match. The apostrophe must be the
                        // straight character as written.
                        string strPattern2 = "The\\sseller\\sdoesn't\\sship\\sto\\sthe\\slocation\\swhere\\syour\\sprimary\\sshipping\\saddress\\sis\\slocated";

                        // No RegexOptions are given, so this test is case-sensitive, unlike the
                        // phrase slots.
                        Match MyMatch2 = Regex.Match(strHTML, strPattern2);
                        // Returns without writing a log line, unlike the other hits in this case.
                        if (MyMatch2.Success)
                            return true;

                        // Two plain case-sensitive searches that must both succeed. The fragments
                        // may be anywhere in the page, so the hyperlink markup between them does
                        // not matter.
                        if (strHTML.IndexOf("This seller doesn't <a") >= 0 && strHTML.IndexOf(">ship to your country<") >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on CT", LogCategory.Bid);
                            return true;
                        }

                        // Read only after the two hard-coded checks fail, so a bad count value
                        // here does not stop those checks from returning true.
                        intItemCounter = Convert.ToInt32(SettingsManager.GetXMLValue("BidderCountryBlockedStringsCount", SettingsManager.gstrXMLSettings, "2"));
                        //Check string against first couple of known strings
                        strString = SettingsManager.GetXMLValue("BidderCountryBlockedString01", SettingsManager.gstrXMLSettings, "registered in a country</a> to which the seller ships");
                        // Case-insensitive substring test. This default also contains a closing
                        // anchor tag, so the markup must match.
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 1", LogCategory.Bid);
                            return true;
                        }
                        strString = SettingsManager.GetXMLValue("BidderCountryBlockedString02", SettingsManager.gstrXMLSettings, "You are registered in a country to which the seller doesn't ship");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 2", LogCategory.Bid);
                            return true;
                        }

                        // Example: a count of 3 reads BidderCountryBlockedString03 only.
                        if (intItemCounter > 2)
                        {
                            for (intCounter = 3; intCounter <= intItemCounter; intCounter++)
                            {
                                // The same padded-key scheme. Missing keys return blank and are
                                // skipped below.
                                strString = SettingsManager.GetXMLValue("BidderCountryBlockedString" + intCounter.ToString("00"), SettingsManager.gstrXMLSettings, "");
                                // Prevents an empty phrase, which IndexOf finds at index 0, from
                                // matching every page.
                                if (!String.IsNullOrEmpty(strString))
                                {
                                    if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                                    {
                                        Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on " + Convert.ToString(intCounter), LogCategory.Bid);
                                        return true;
                                    }
                                }
                            }
                        }

                        break;
                    case BidResponse.PRE_APPROVAL_REQUIRED_RESPONSE:
                        // Default count 1, so only slot 01 is used unless the setting is raised.
                        intItemCounter = Convert.ToInt32(SettingsManager.GetXMLValue("PreApprovalRequiredStringsCount", SettingsManager.gstrXMLSettings, "1"));
                        //Check string against first couple of known strings
                        strString = SettingsManager.GetXMLValue("PreApprovalRequiredString01", SettingsManager.gstrXMLSettings, "You must be pre-approved by the seller to participate in this listing");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 1", LogCategory.Bid);
                            return true;
                        }
                        // Extras start at slot 02. Example: a count of 2 reads
                        // PreApprovalRequiredString02.
                        if (intItemCounter > 1)
                        {
                            for (intCounter = 2; intCounter <= intItemCounter; intCounter++)
                            {
                                // The key suffix is two-digit padded, as in the other cases.
                                strString = SettingsManager.GetXMLValue("PreApprovalRequiredString" + intCounter.ToString("00"), SettingsManager.gstrXMLSettings, "");
                                // Skips blank or missing entries.
                                if (!String.IsNullOrEmpty(strString))
                                {
                                    if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                                    {
                                        Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on " + Convert.ToString(intCounter), LogCategory.Bid);
                                        return true;
                                    }
                                }
                            }
                        }

                        break;
                    case BidResponse.ACCOUNT_SUSPENDED_RESPONSE:
                        // Both phrases must appear. Contains compares ordinally, but both sides
                        // are uppercased first, so the check still ignores case. This hard-coded
                        // pair is tested before any settings are read.
                        if (strHTML.ToUpper().IndexOf("Registration blocked".ToUpper()) >= 0 && strHTML.ToUpper().Contains("Please resolve these issues and try again".ToUpper()))
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on CT", LogCategory.Bid);
                            return true;
                        }
                        // Default count 1. A non-numeric setting throws here, and the catch below
                        // turns that into a false result.
                        intItemCounter = Convert.ToInt32(SettingsManager.GetXMLValue("AccountSuspendedStringsCount", SettingsManager.gstrXMLSettings, "1"));
                        //Check string against first couple of known strings
                        strString = SettingsManager.GetXMLValue("AccountSuspendedString01", SettingsManager.gstrXMLSettings, "Account Suspended");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 1", LogCategory.Bid);
                            return true;
                        }
                        // Extras start at slot 02 when the count is 2 or more.
                        if (intItemCounter > 1)
                        {
                            for (intCounter = 2; intCounter <= intItemCounter; intCounter++)
                            {
                                // Padded key; a missing key yields blank and is skipped.
                                strString = SettingsManager.GetXMLValue("AccountSuspendedString" + intCounter.ToString("00"), SettingsManager.gstrXMLSettings, "");
                                // Guards against an empty phrase matching every page.
                                if (!String.IsNullOrEmpty(strString))
                                {
                                    if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                                    {
                                        Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on " + Convert.ToString(intCounter), LogCategory.Bid);
                                        return true;
                                    }
                                }
                            }
                        }

                        break;
                    case BidResponse.MUST_HAVE_PAYPAL_RESPONSE:
                        // Two phrases are required together, both uppercased for a
                        // case-insensitive test. The second one names a linked payment account.
                        if (strHTML.ToUpper().IndexOf("You are unable to bid on or buy this item because".ToUpper()) >= 0 && strHTML.ToUpper().Contains("You either don't have a PayPal account or your PayPal account is not linked".ToUpper()))
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on CT", LogCategory.Bid);
                            return true;
                        }

                        // The default of 0 means this condition has no fixed slots: only the
                        // hard-coded pair above applies until the count is raised.
                        intItemCounter = Convert.ToInt32(SettingsManager.GetXMLValue("MustHavePayPalStringsCount", SettingsManager.gstrXMLSettings, "0"));
                        if (intItemCounter > 0)
                        {
                            // Unlike the other cases, extras start at slot 01. Example: a count of
                            // 2 reads MustHavePayPalString01 and MustHavePayPalString02.
                            for (intCounter = 1; intCounter <= intItemCounter; intCounter++)
                            {
                                // Builds the padded key from 01 upward. The empty default marks an
                                // absent key.
                                strString = SettingsManager.GetXMLValue("MustHavePayPalString" + intCounter.ToString("00"), SettingsManager.gstrXMLSettings, "");
                                // Skips blank entries so that an empty phrase cannot match.
                                if (!String.IsNullOrEmpty(strString))
                                {
                                    if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                                    {
                                        Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on " + Convert.ToString(intCounter), LogCategory.Bid);
                                        return true;
                                    }
                                }
                            }
                        }
                        break;
                    case BidResponse.RESERVE_NOT_MET_RESPONSE:
                        // Default count 4, matching the four fixed slots, so extras start at slot
                        // 05 only when configured.
                        intItemCounter = Convert.ToInt32(SettingsManager.GetXMLValue("ReserveNotMetStringsCount", SettingsManager.gstrXMLSettings, "4"));
                        //Check string against first couple of known strings
                        strString = SettingsManager.GetXMLValue("ReserveNotMetString01", SettingsManager.gstrXMLSettings, "But the reserve price has not yet been met");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 1", LogCategory.Bid);
                            return true;
                        }
                        strString = SettingsManager.GetXMLValue("ReserveNotMetString02", SettingsManager.gstrXMLSettings, "reserve price has not been met");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 2", LogCategory.Bid);
                            return true;
                        }
                        strString = SettingsManager.GetXMLValue("ReserveNotMetString03", SettingsManager.gstrXMLSettings, "Please go back and bid a higher price");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 3", LogCategory.Bid);
                            return true;
                        }
                        // A token-style default, matched anywhere in the raw HTML, like the other
                        // case-insensitive slots.
                        strString = SettingsManager.GetXMLValue("ReserveNotMetString04", SettingsManager.gstrXMLSettings, "AcceptBid_ReserveNotMet");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 4", LogCategory.Bid);
                            return true;
                        }
                        // Example: a count of 6 reads ReserveNotMetString05 and
                        // ReserveNotMetString06.
                        if (intItemCounter > 4)
                        {
                            for (intCounter = 5; intCounter <= intItemCounter; intCounter++)
                            {
                                // Padded key; missing keys come back blank.
                                strString = SettingsManager.GetXMLValue("ReserveNotMetString" + intCounter.ToString("00"), SettingsManager.gstrXMLSettings, "");
                                // Skips blank entries, which would otherwise match at index 0.
                                if (!String.IsNullOrEmpty(strString))
                                {
                                    if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                                    {
                                        Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on " + Convert.ToString(intCounter), LogCategory.Bid);
                                        return true;
                                    }
                                }
                            }
                        }

                        //"but the reserve hasn't been met.
                        string strPattern3 = "but\\s+the\\s+reserve\\s+hasn't\\s+been\\s+met";
                        // Tried last, after all the phrase slots. \s+ accepts any whitespace run,
                        // and IgnoreCase covers capitalisation, but the apostrophe in "hasn't"
                        // must be the straight one written here.
                        Match MyMatch3 = Regex.Match(strHTML, strPattern3, RegexOptions.IgnoreCase);
                        if (MyMatch3.Success)
                        {
                            // Logs the matched text itself rather than a slot number.
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on " + MyMatch3.Value, LogCategory.Bid);
                            return true;
                        }

                        break;
                    case BidResponse.INVALID_PASSWORD_OR_USER_ID_RESPONSE:
                        // Default count 5, matching the five fixed slots below.
                        intItemCounter = Convert.ToInt32(SettingsManager.GetXMLValue("InvalidPasswordOrUserIDStringsCount", SettingsManager.gstrXMLSettings, "5"));
                        //Check string against first couple of known strings
                        strString = SettingsManager.GetXMLValue("InvalidPasswordOrUserIDString01", SettingsManager.gstrXMLSettings, "User ID</a> or Password invalid");
                        // The default includes a closing anchor tag, so it matches only where the
                        // link markup sits exactly there.
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 1", LogCategory.Bid);
                            return true;
                        }
                        strString = SettingsManager.GetXMLValue("InvalidPasswordOrUserIDString02", SettingsManager.gstrXMLSettings, "Your User ID is not valid");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 2", LogCategory.Bid);
                            return true;
                        }
                        strString = SettingsManager.GetXMLValue("InvalidPasswordOrUserIDString03", SettingsManager.gstrXMLSettings, "Your password is not valid.");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 3", LogCategory.Bid);
                            return true;
                        }
                        strString = SettingsManager.GetXMLValue("InvalidPasswordOrUserIDString04", SettingsManager.gstrXMLSettings, "is not a registered eBay user");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 4", LogCategory.Bid);
                            return true;
                        }
                        // Slots 04 and 05 differ only in the site name inside the phrase. Either
                        // one found is enough.
                        strString = SettingsManager.GetXMLValue("InvalidPasswordOrUserIDString05", SettingsManager.gstrXMLSettings, "is not a registered eBayMotors user");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 5", LogCategory.Bid);
                            return true;
                        }
                        // Example: a count of 7 reads InvalidPasswordOrUserIDString06 and
                        // InvalidPasswordOrUserIDString07.
                        if (intItemCounter > 5)
                        {
                            for (intCounter = 6; intCounter <= intItemCounter; intCounter++)
                            {
                                // Padded key; a missing key yields blank.
                                strString = SettingsManager.GetXMLValue("InvalidPasswordOrUserIDString" + intCounter.ToString("00"), SettingsManager.gstrXMLSettings, "");
                                // Skips blank entries so that they cannot match every page.
                                if (!String.IsNullOrEmpty(strString))
                                {
                                    if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                                    {
                                        Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on " + Convert.ToString(intCounter), LogCategory.Bid);
                                        return true;
                                    }
                                }
                            }
                        }

                        break;
                    case BidResponse.USER_NOT_REGISTERED_RESPONSE:
                        // Default count 1; extras begin at slot 02.
                        intItemCounter = Convert.ToInt32(SettingsManager.GetXMLValue("UserNotRegisteredStringsCount", SettingsManager.gstrXMLSettings, "1"));
                        //Check string against first couple of known strings
                        strString = SettingsManager.GetXMLValue("UserNotRegisteredString01", SettingsManager.gstrXMLSettings, "Your registration is not yet confirmed");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 1", LogCategory.Bid);
                            return true;
                        }
                        // Skipped when the count is 1 or less.
                        if (intItemCounter > 1)
                        {
                            for (intCounter = 2; intCounter <= intItemCounter; intCounter++)
                            {
                                // Padded key, in the same scheme as the other cases.
                                strString = SettingsManager.GetXMLValue("UserNotRegisteredString" + intCounter.ToString("00"), SettingsManager.gstrXMLSettings, "");
                                // Skips blank or missing entries.
                                if (!String.IsNullOrEmpty(strString))
                                {
                                    if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                                    {
                                        Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on " + Convert.ToString(intCounter), LogCategory.Bid);
                                        return true;
                                    }
                                }
                            }
                        }

                        break;
                    case BidResponse.BID_PLACED_BUT_OUT_BID_RESPONSE:
                        // Default count 5, matching the five fixed slots that follow.
                        intItemCounter = Convert.ToInt32(SettingsManager.GetXMLValue("BidPlacedButOutBidStringsCount", SettingsManager.gstrXMLSettings, "5"));
                        //Check string against first couple of known strings
                        strString = SettingsManager.GetXMLValue("BidPlacedButOutBidString01", SettingsManager.gstrXMLSettings, "You have been outbid by another bidder");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 1", LogCategory.Bid);
                            return true;
                        }
                        strString = SettingsManager.GetXMLValue("BidPlacedButOutBidString02", SettingsManager.gstrXMLSettings, "You were outbid");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 2", LogCategory.Bid);
                            return true;
                        }
                        // Slots 01 to 04 are wording variants of the same message. Because
                        // matching is by substring, each variant needs its own slot.
                        strString = SettingsManager.GetXMLValue("BidPlacedButOutBidString03", SettingsManager.gstrXMLSettings, "You've been outbid by another bidder");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 3", LogCategory.Bid);
                            return true;
                        }
                        strString = SettingsManager.GetXMLValue("BidPlacedButOutBidString04", SettingsManager.gstrXMLSettings, "You've just been outbid");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 4", LogCategory.Bid);
                            return true;
                        }
                        // A token-style default, found anywhere in the raw HTML.
                        strString = SettingsManager.GetXMLValue("BidPlacedButOutBidString05", SettingsManager.gstrXMLSettings, "AcceptBid_Outbid");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 5", LogCategory.Bid);
                            return true;
                        }
                        // Example: a count of 6 reads BidPlacedButOutBidString06 only.
                        if (intItemCounter > 5)
                        {
                            for (intCounter = 6; intCounter <= intItemCounter; intCounter++)
                            {
                                // Padded key; a missing key returns blank.
                                strString = SettingsManager.GetXMLValue("BidPlacedButOutBidString" + intCounter.ToString("00"), SettingsManager.gstrXMLSettings, "");
                                // Guards against an empty phrase matching every page.
                                if (!String.IsNullOrEmpty(strString))
                                {
                                    if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                                    {
                                        Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on " + Convert.ToString(intCounter), LogCategory.Bid);
                                        return true;
                                    }
                                }
                            }
                        }

                        break;
                    case BidResponse.BID_PLACED_AS_HIGH_BID_RESPONSE:
                        // The parser decides this condition, and its answer is returned through
                        // result.
                        result = BidResponseParser.IsHighBidResponse(strHTML);
                        break;
                    case BidResponse.BUYING_ACTIVITY_LIMIT_REACHED_RESPONSE:
                        // Both phrases must be present, and case is ignored. There are no settings
                        // slots for this condition, so it cannot be extended through
                        // configuration.
                        if (strHTML.ToUpper().IndexOf("Buying Activity Limit Reached".ToUpper()) >= 0 && strHTML.ToUpper().Contains("You can increase the activity limits".ToUpper()))
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on CT", LogCategory.Bid);
                            return true;
                        }
                        break;
                    case BidResponse.CREDIT_CARD_REQUIRED_RESPONSE:
                        // Default count 2, matching the two fixed slots.
                        intItemCounter = Convert.ToInt32(SettingsManager.GetXMLValue("CreditCardRequiredStringsCount", SettingsManager.gstrXMLSettings, "2"));
                        //Check string against first couple of known strings
                        strString = SettingsManager.GetXMLValue("CreditCardRequiredString01", SettingsManager.gstrXMLSettings, "Credit Card Required");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 1", LogCategory.Bid);
                            return true;
                        }
                        // This default is an identifier-like token, matched anywhere in the raw
                        // HTML.
                        strString = SettingsManager.GetXMLValue("CreditCardRequiredString02", SettingsManager.gstrXMLSettings, "TuvLimitNotification");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 2", LogCategory.Bid);
                            return true;
                        }
                        // Example: a count of 3 reads CreditCardRequiredString03.
                        if (intItemCounter > 2)
                        {
                            for (intCounter = 3; intCounter <= intItemCounter; intCounter++)
                            {
                                // Padded key; missing keys come back blank.
                                strString = SettingsManager.GetXMLValue("CreditCardRequiredString" + intCounter.ToString("00"), SettingsManager.gstrXMLSettings, "");
                                // Skips blank entries so that they cannot match.
                                if (!String.IsNullOrEmpty(strString))
                                {
                                    if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                                    {
                                        Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on " + Convert.ToString(intCounter), LogCategory.Bid);
                                        return true;
                                    }
                                }
                            }
                        }

                        break;
                    case BidResponse.BUSINESS_USERS_ONLY_RESPONSE:
                        // All three phrases must be present. Any one missing gives false, and case
                        // is ignored throughout.
                        if (strHTML.ToUpper().IndexOf("Business Users only".ToUpper()) >= 0 && strHTML.ToUpper().Contains("The seller has chosen to only accept offers from".ToUpper()) && strHTML.ToUpper().IndexOf("I Am A Business User".ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on CT", LogCategory.Bid);
                            return true;
                        }
                        break;
                    case BidResponse.BID_EXCEEDED_BIN_RESPONSE:
                        // Default count 1, with one fixed token slot below.
                        intItemCounter = Convert.ToInt32(SettingsManager.GetXMLValue("BidExceededBINStringsCount", SettingsManager.gstrXMLSettings, "1"));
                        // The default is a token rather than prose, so it can match markup or
                        // script text in the page.
                        strString = SettingsManager.GetXMLValue("BidExceededBINString01", SettingsManager.gstrXMLSettings, "MakeBidErrorBidGreaterThanBin_BINblock");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 1", LogCategory.Bid);
                            return true;
                        }

                        // Extras start at slot 02 when the count is 2 or more.
                        if (intItemCounter > 1)
                        {
                            for (intCounter = 2; intCounter <= intItemCounter; intCounter++)
                            {
                                // Padded key; an absent key yields blank.
                                strString = SettingsManager.GetXMLValue("BidExceededBINString" + intCounter.ToString("00"), SettingsManager.gstrXMLSettings, "");
                                // Skips blank entries.
                                if (!String.IsNullOrEmpty(strString))
                                {
                                    if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                                    {
                                        Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on " + Convert.ToString(intCounter), LogCategory.Bid);
                                        return true;
                                    }
                                }
                            }
                        }

                        break;
                    case BidResponse.BUYER_REQUIREMENT_MAX_PURCHASES_EXCEEDED_RESPONSE:
                        // Default count 1. The keys use the shortened "PurchLimit" spelling, which
                        // the settings must use too.
                        intItemCounter = Convert.ToInt32(SettingsManager.GetXMLValue("BuyerRequirementPurchLimitExceededStringsCount", SettingsManager.gstrXMLSettings, "1"));
                        // A token-style default, searched case-insensitively in the raw HTML.
                        strString = SettingsManager.GetXMLValue("BuyerRequirementPurchLimitExceededString01", SettingsManager.gstrXMLSettings, "MakeBidErrorBuyerBlockPrefItemCountLimitExceeded");
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 1", LogCategory.Bid);
                            return true;
                        }

                        // Example: a count of 2 reads BuyerRequirementPurchLimitExceededString02.
                        if (intItemCounter > 1)
                        {
                            for (intCounter = 2; intCounter <= intItemCounter; intCounter++)
                            {
                                // Builds the padded key with the same shortened prefix.
                                strString = SettingsManager.GetXMLValue("BuyerRequirementPurchLimitExceededString" + intCounter.ToString("00"), SettingsManager.gstrXMLSettings, "");
                                // Skips blank or missing entries.
                                if (!String.IsNullOrEmpty(strString))
                                {
                                    if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                                    {
                                        Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on " + Convert.ToString(intCounter), LogCategory.Bid);
                                        return true;
                                    }
                                }
                            }
                        }

                        break;
                    case BidResponse.BUYER_REQUIREMENT_UNPAID_ITEM_STRIKES_RESPONSE:
                        // Default count 1, with one fixed slot.
                        intItemCounter = Convert.ToInt32(SettingsManager.GetXMLValue("BuyerRequirementUnpaidItemStrikesStringsCount", SettingsManager.gstrXMLSettings, "1"));
                        //"MakeBidErrorBuyerBlockPrefLowUnpaidItemStrike"
                        strString = SettingsManager.GetXMLValue("BuyerRequirementUnpaidItemStrikesString01", SettingsManager.gstrXMLSettings, "MakeBidErrorBuyerBlockPrefLowUnpaidItemStrike");
                        // Case-insensitive substring test of the token default.
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 1", LogCategory.Bid);
                            return true;
                        }

                        // Extras start at slot 02.
                        if (intItemCounter > 1)
                        {
                            for (intCounter = 2; intCounter <= intItemCounter; intCounter++)
                            {
                                // Padded key; missing keys come back blank.
                                strString = SettingsManager.GetXMLValue("BuyerRequirementUnpaidItemStrikesString" + intCounter.ToString("00"), SettingsManager.gstrXMLSettings, "");
                                // Guards against an empty phrase matching every page.
                                if (!String.IsNullOrEmpty(strString))
                                {
                                    if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                                    {
                                        Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on " + Convert.ToString(intCounter), LogCategory.Bid);
                                        return true;
                                    }
                                }
                            }
                        }

                        break;
                    case BidResponse.BID_ASSISTANT_EDIT_RESPONSE:
                        // Default count 1, with one token-style fixed slot.
                        intItemCounter = Convert.ToInt32(SettingsManager.GetXMLValue("BidAssistantEditStringsCount", SettingsManager.gstrXMLSettings, "1"));
                        strString = SettingsManager.GetXMLValue("BidAssistantEditString01", SettingsManager.gstrXMLSettings, "BidAssistant_PlaceBid_EditBid");
                        // Same case-insensitive substring test as the other slots.
                        if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on 1", LogCategory.Bid);
                            return true;
                        }

                        // Example: a count of 3 reads BidAssistantEditString02 and
                        // BidAssistantEditString03.
                        if (intItemCounter > 1)
                        {
                            for (intCounter = 2; intCounter <= intItemCounter; intCounter++)
                            {
                                // Padded key; an absent key yields blank.
                                strString = SettingsManager.GetXMLValue("BidAssistantEditString" + intCounter.ToString("00"), SettingsManager.gstrXMLSettings, "");
                                // Skips blank entries.
                                if (!String.IsNullOrEmpty(strString))
                                {
                                    if (strHTML.ToUpper().IndexOf(strString.ToUpper()) >= 0)
                                    {
                                        Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on " + Convert.ToString(intCounter), LogCategory.Bid);
                                        return true;
                                    }
                                }
                            }
                        }

                        break;
                    case BidResponse.AUCTION_LOST:
                        // One hard-coded phrase with no settings slots. It is the same text as the
                        // default for AuctionEndedString11, so such a page also satisfies
                        // AUCTION_ENDED_RESPONSE.
                        if (strHTML.ToUpper().IndexOf("You didn't win this auction".ToUpper()) >= 0)
                        {
                            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Match on Auction Lost", LogCategory.Bid);
                            return true;
                        }
                        break;
                    default:
                        // A value with no branch is logged by name, and result stays false, so the
                        // caller cannot tell it apart from a page that did not match.
                        Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "***UNKNOWN CONDITION CHECK REQUESTED: " + Convert.ToString(BidCondition), LogCategory.Bid);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Logs the exception with this method's identity and falls through to return
                // result, so no exception leaves this method.
                Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }

            // The parser's answer for the four handed-off conditions, and false on every other
            // path that gets here.
            return result;
        }

    }
}
