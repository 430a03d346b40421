/*
 * Places one bid on one auction as a series of steps, each returning a bidAction whose values
 * match the step methods here, so a caller can run them in order and loop back when a recoverable
 * page comes back. The usual path is InitializeBid, Login, GetKey, EvaluateKeyResult, PostBid,
 * CheckRetry and finally DiscoverResult. GetKey leaves the fetched page in mStrKeyResult for
 * EvaluateKeyResult, which parses the key and uiid into the auction row; PostBid leaves its page
 * in mStrPostBidResult for CheckRetry and DiscoverResult. Per-stage counters bound every retry
 * loop, and some steps rewrite the row itself, such as moving AuctionSite from US to UK, so later
 * URLs change.
 */
using System;
using System.Net;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Linq;
namespace ZalreTec {
    /// <summary>
    /// Holds the state of a single bid attempt. The auction row is the object passed in, and this
    /// class writes into it (key, uiid, status, site, start and end times), so those writes are
    /// visible to anything else holding the same row.
    /// </summary>
    public class Bid {
        /// <summary>
        /// Every URL is built from this row's values at the moment of each request, so a change to
        /// AuctionSite or MyBidUIID made by one step affects the next request.
        /// </summary>
        AuctionsDataSet.AuctionRow _auction;
        DateTime _bidTime;
        private EBaySession _session;
        /// <summary>
        /// Outcome of the bid. Steps set it when they end in Exit, and DiscoverResult classifies
        /// the post page only while this still equals bidresult.UNKNOWN.
        /// </summary>
        public bidresult mResult;
        /// <summary>
        /// Target of the next PostBid request. PostBid builds it when blank and clears it after a
        /// request succeeds; a confirmation form found on a response replaces it, so the next
        /// PostBid sends that form instead.
        /// </summary>
        string _bidUrl;
        /// <summary>
        /// Form fields of a confirmation page found by PostBid. When set, the next PostBid posts
        /// them to _bidUrl instead of issuing a GET and then clears this field; if the post throws
        /// a WebException it stays set, so the retry resends the same form.
        /// </summary>
        NameValueCollection _postData;
        /// <summary>
        /// Page returned by GetKey, and by the follow-up pages EvaluateKeyResult requests;
        /// EvaluateKeyResult reads it and the key and uiid are parsed from it.
        /// </summary>
        string mStrKeyResult;
        /// <summary>
        /// Last page returned while posting the bid. It starts as an empty string so the string
        /// checks in CheckRetry and DiscoverResult have a value before any post; an empty value is
        /// treated as a failed connection.
        /// </summary>
        string mStrPostBidResult = "";
        /// <summary>
        /// Set once the Bid Assistant edit page has been answered; a second such page ends the bid
        /// with UNKNOWN_ERROR instead of answering it again.
        /// </summary>
        bool blnBidAssistantEditResponse = false;
        /// <summary>
        /// Same guard for the business-users-only page in EvaluateKeyResult: the first occurrence
        /// is answered, a repeat ends the bid.
        /// </summary>
        bool blnBService = false;
        /// <summary>
        /// Retry counters, one per stage. intSignInAttempts is shared by Login (limit 3) and the
        /// sign-in check in PostBid (limit 6); intGetKeyAttempts is raised by GetKey and by
        /// CheckRetry on a blocked transaction; intConfirmRetries caps PostBid's confirmation loops
        /// at three retries. EvaluateKeyResult clears intRedirectErrors after each parsed key;
        /// apart from that, only Reset and ResetErrorCounters set these back to zero.
        /// </summary>
        ushort intSignInAttempts = 0;
        ushort intGetKeyAttempts = 0;
        ushort intRedirectErrors = 0;
        ushort intConfirmRetries = 0;
        /// <summary>
        /// The session is looked up once, here, from the user ID and password stored on the row;
        /// later edits to those row fields do not change it unless Session is assigned.
        /// </summary>
        public Bid(AuctionsDataSet.AuctionRow auction, DateTime bidTime) {
            _auction = auction;
            _bidTime = bidTime;
            _session = ModMain.Instance.GetSession(auction.MyBidUserID, auction.MyBidPassword);
        } // New

        /// <summary>
        /// Settable so the session used by every later request can be swapped without building a
        /// new Bid.
        /// </summary>
        public EBaySession Session {
            get {
                return _session;
            }
            set {
                _session = value;
            }
        }

        public DateTime BidTime {
            get {
                return _bidTime;
            }
        }
        /// <summary>
        /// Raw text of the last page seen while posting, for callers that want to inspect or log
        /// it.
        /// </summary>
        public string PostBidResponse {
            get {
                return mStrPostBidResult;
            }
        }
        public AuctionsDataSet.AuctionRow Auction {
            get {
                return _auction;
            }
        }
        /// <summary>
        /// Maps the final post page to a bidresult by testing known responses in a fixed order. The
        /// first match wins, so the order of these branches decides the outcome when a page
        /// contains more than one known text. If a step already set mResult to anything other than
        /// UNKNOWN, that value is returned untouched.
        /// </summary>
        public bidresult DiscoverResult() {
            string sNewHighBidderUserId = "";            
            
            if (mResult == bidresult.UNKNOWN) {
                if (AuctionBidder.CheckBidCondition(mStrPostBidResult, BidResponse.INVALID_BID_AMOUNT_RESPONSE)) {
                    mResult = bidresult.INVALID_BID_AMOUNT;
                } else if (AuctionBidder.CheckBidCondition(mStrPostBidResult, BidResponse.RESERVE_NOT_MET_RESPONSE)) {
                    mResult = bidresult.RESERVE_NOT_MET;
                } else if (AuctionBidder.CheckBidCondition(mStrPostBidResult, BidResponse.INVALID_PASSWORD_OR_USER_ID_RESPONSE)) {
                    mResult = bidresult.INVALID_PASSWORD_OR_USERID;
                } else if (AuctionBidder.CheckBidCondition(mStrPostBidResult, BidResponse.USER_NOT_REGISTERED_RESPONSE)) {
                    mResult = bidresult.USER_NOT_REGISTERED;
                } else if (AuctionBidder.CheckBidCondition(mStrPostBidResult, BidResponse.BID_PLACED_BUT_OUT_BID_RESPONSE)) {
                    mResult = bidresult.BID_PLACED_BUT_OUT_BID;
                } else if (BidResponseParser.IsHighBidResponse(mStrPostBidResult)) {
                    mResult = bidresult.BID_PLACED_AS_HIGH_BID;
                } else if (string.IsNullOrEmpty(mStrPostBidResult)) {
                    mResult = bidresult.UNABLE_TO_CONNECT;
                } else if (AuctionBidder.CheckBidCondition(mStrPostBidResult, BidResponse.AUCTION_ENDED_RESPONSE)) {
                    mResult = bidresult.AUCTION_ENDED;
                } else if (AuctionBidder.CheckBidCondition(mStrPostBidResult, BidResponse.BIDDER_BLOCKED_RESPONSE)) {
                    mResult = bidresult.BIDDER_BLOCKED;
                } else if (AuctionBidder.CheckBidCondition(mStrPostBidResult, BidResponse.BIDDER_COUNTRY_BLOCKED_RESPONSE) || mStrPostBidResult.Contains("You are registered in a country to which the seller doesn't ship")) {
                    mResult = bidresult.BIDDER_COUNTRY_BLOCKED;
                } else if (AuctionBidder.CheckBidCondition(mStrPostBidResult, BidResponse.PRE_APPROVAL_REQUIRED_RESPONSE)) {
                    mResult = bidresult.PRE_APPROVAL_REQUIRED;
                } else if (AuctionBidder.CheckBidCondition(mStrPostBidResult, BidResponse.ACCOUNT_SUSPENDED_RESPONSE)) {
                    mResult = bidresult.ACCOUNT_SUSPENDED;
                } else if (AuctionBidder.CheckBidCondition(mStrPostBidResult, BidResponse.MUST_HAVE_PAYPAL_RESPONSE)) {
                    mResult = bidresult.MUST_HAVE_PAYPAL;
                } else if (mStrPostBidResult.ToUpper().Contains("Sorry, we are experiencing a technical problem. Please click the <b>Back</b> button of your browser and try again.".ToUpper())) {
                    Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Giving up and reporting unknown problem.", LogCategory.Bid);
                    Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Writing out returned page", mStrPostBidResult, "BidProblem" + _auction.Number + ".html");
                    mResult = bidresult.UNKNOWN_ERROR;
                } else if (AuctionBidder.CheckBidCondition(mStrPostBidResult, BidResponse.BUYING_ACTIVITY_LIMIT_REACHED_RESPONSE)) {
                    mResult = bidresult.BUYING_ACTIVITY_LIMIT_REACHED;
                } else if (AuctionBidder.CheckBidCondition(mStrPostBidResult, BidResponse.CREDIT_CARD_REQUIRED_RESPONSE)) {
                    mResult = bidresult.CREDIT_CARD_REQUIRED;
                } else if (AuctionBidder.CheckBidCondition(mStrPostBidResult, BidResponse.BID_EXCEEDED_BIN_RESPONSE)) {
                    mResult = bidresult.BID_EXCEEDED_BIN;
                } else if (AuctionBidder.CheckBidCondition(mStrPostBidResult, BidResponse.BUYER_REQUIREMENT_MAX_PURCHASES_EXCEEDED_RESPONSE)) {
                    mResult = bidresult.BUYER_REQUIREMENT_MAX_PURCHASES_EXCEEDED;
                } else if (AuctionBidder.CheckBidCondition(mStrPostBidResult, BidResponse.BUYER_REQUIREMENT_UNPAID_ITEM_STRIKES_RESPONSE)) {
                    mResult = bidresult.BUYER_REQUIREMENT_UNPAID_ITEM_STRIKES;
                } else if (mStrPostBidResult.ToUpper().Contains("<b>Transaction Blocked</b>".ToUpper())) {
                    Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Received 'Transaction Blocked' (2) error ");
                    Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Maximum retries already reached!");
                    mResult = bidresult.UNKNOWN_ERROR;
                } else {
                    if (sNewHighBidderUserId == _auction.MyBidUserID) {
                        mResult = bidresult.BID_PLACED_AS_HIGH_BID;
                        _auction.BidStatus = "PLACED";
                    } else {
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Unexpected response from eBay.  Checking Bid History page to see if bid was placed but another out bid us.");
                        // The third argument is true for category "X" auctions, the same category
                        // that Login signs into through AdultLogin.
                        if (AuctionParser.CheckBidHistoryForOutBid(Auction.Number, Auction.MyBidUserID, _auction.EBayAuctionCategory == "X")) {
                            _auction.BidStatus = "OUTBID";
                            mResult = bidresult.BID_PLACED_BUT_OUT_BID;
                        } else {
                            // Neither check confirmed the bid, so the page is saved under the item
                            // number and the outcome is UNKNOWN_ERROR.
                            Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Unable to confirm bid for item " + _auction.Number, LogCategory.Bid);
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Writing out returned page", mStrPostBidResult, "BidProblem" + _auction.Number + ".html");
                            mResult = bidresult.UNKNOWN_ERROR;
                        }
                    }
                }
            }
            return mResult;
        }

        /// <summary>
        /// Clears every counter, both guard flags and both saved pages so the next attempt starts
        /// from nothing. mResult, _bidUrl and _postData are not touched, and after this call
        /// DiscoverResult would see an empty post page.
        /// </summary>
        public void Reset() {
            intSignInAttempts = 0;
            intGetKeyAttempts = 0;
            intRedirectErrors = 0;
            intConfirmRetries = 0;
            blnBidAssistantEditResponse = false;
            blnBService = false;
            mStrKeyResult = "";
            mStrPostBidResult = "";
        }
        /// <summary>
        /// Stamps MyBidOperationStart from the synchronized eBay clock and logs the bid parameters;
        /// calling it before Login lets the start stamp and the MyBidOperationEnd stamps set by
        /// later steps bracket the whole attempt.
        /// </summary>
        public void InitializeBid() {
            _auction.MyBidOperationStart = TimeSynchronizer.EbayTime;
            Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Placing bid on item " + _auction.Number + " for " + _auction.MyBidAmount + " at a quantity of " + 
            	_auction.MyBidQuantity + " for eBay user " + _auction.MyBidUserID + "...", LogCategory.Bid);

            // Group membership is only logged here; it does not change how this bid is placed.
            if (_auction.InBidGroup) {
                Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Auction is part of bid group " + _auction.Group.Name + ".", LogCategory.Bid);
            }
        }

        /// <summary>
        /// Makes sure the session is signed in, with at most three tries counted in
        /// intSignInAttempts; a session that is still live counts as success without any request.
        /// After the third failure it stamps the end time, sets INVALID_PASSWORD_OR_USERID and
        /// returns Exit. Example: a failure followed by a success leaves the counter at 2 and
        /// returns Progress.
        /// </summary>
        public bidAction Login() {
            while (intSignInAttempts < 3) {
                intSignInAttempts++;
                bool success;
                // Category "X" auctions need the separate adult sign-in as well as an unexpired
                // session; other categories sign in again only when the session has timed out.
                if (_auction.EBayAuctionCategory == "X") {
                    if (!_session.HasAdultAccess || _session.TimedOut) {
                        success = _session.AdultLogin();
                    } else {
                        success = true;
                    }
                } else {
                    if (_session.TimedOut) {
                        success = _session.Login();
                    } else {
                        success = true;
                    }
                }
                if (!success) {
                    // Retries at once while fewer than three tries have been made; the third
                    // failure drops to the else branch.
                    if (intSignInAttempts < 3) {
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), 
                        	"  Sign in attempt #"+ intSignInAttempts+ " failed. Retrying...", LogCategory.Bid);
                        continue;
                    } else {
                        // The end time is stamped before returning so MyBidOperationEnd records
                        // when the attempt stopped, even on failure.
                        _auction.MyBidOperationEnd = TimeSynchronizer.EbayTime;
                        mResult = bidresult.INVALID_PASSWORD_OR_USERID;
                        if (_auction.EBayAuctionCategory == "X") {
                        	Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Mature Audiences login failed for user ID "+
                        	_auction.MyBidUserID, LogCategory.Bid);
                        } else {
                        	Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Login failed for user ID "+
                        	_auction.MyBidUserID, LogCategory.Bid);
                        }
                        return bidAction.Exit;
                    }
                } else {
                    return bidAction.Progress;
                }
            }
            // Reached when the counter was already 3 on entry, because the counter is not reset
            // here and a return to Login from EvaluateKeyResult continues the count; mResult is
            // left unchanged in that case.
            return bidAction.Exit;
        }

        /// <summary>
        /// True only when the row holds a key that is not "XXX" in any letter case, plus a
        /// non-empty uiid; both are written by EvaluateKeyResult when it parses the GetKey page.
        /// </summary>
        public bool HasKey {
            get {
                return !string.IsNullOrEmpty(_auction.MyBidKey) && _auction.MyBidKey.ToUpper() != "XXX" && !string.IsNullOrEmpty(_auction.MyBidUIID);
            }
        }

        /// <summary>
        /// Sends the bid and handles the intermediate pages that may come back. A confirmation
        /// form, a buying-reminder page, a tickets reminder, a business-users page or another
        /// review page is answered in turn, with failures and repeats counted in intConfirmRetries
        /// (three retries, then it carries on with the last page). A sign-in page sends the flow
        /// back to GetKey after a new login; everything else goes to CheckRetry.
        /// </summary>
        public bidAction PostBid() {
            string firedFilterId = "";
            int idx;
            int idx2;
            // Base address for the follow-up requests below, whose query strings start with "?"
            // and are appended to it; the UK site has its own host.
            string bidDomain = _auction.AuctionSite == (int)EBaySite.UK ? "http://offer.ebay.co.uk/ws/eBayISAPI.dll" : "http://offer.ebay.com/ws/eBayISAPI.dll";

            // The URL is built only when no confirmation form action is pending from the previous
            // call. The amount's comma is replaced by a dot, so under a decimal-comma culture
            // 12,50 is sent as 12.50; user ID and password are URL-encoded.
            if (string.IsNullOrWhiteSpace(_bidUrl)) {
                if (_auction.AuctionSite == (int)EBaySite.UK) {
                    _bidUrl = string.Format(bidDomain + "?MfcISAPICommand=MakeBid&uiid={0}&item={1}&maxbid={2}&quant={3}&user={4}&pass={5}&highaspnb=y&mode=1", _auction.MyBidUIID, _auction.Number, _auction.MyBidAmount.ToString().Replace(",", "."), _auction.MyBidQuantity.ToString(), HTTPClient.UrlDataEncode(_auction.MyBidUserID), HTTPClient.UrlDataEncode(_auction.MyBidPassword));
                } else {
                    // Non-UK sites take the template from settings, whose placeholders must follow
                    // the same order as the UK format: uiid, item, amount, quantity, user,
                    // password.
                    _bidUrl = string.Format(Properties.Settings.Default.eBayPostBidUrl, _auction.MyBidUIID, _auction.Number, _auction.MyBidAmount.ToString().Replace(",", "."), _auction.MyBidQuantity.ToString(), HTTPClient.UrlDataEncode(_auction.MyBidUserID), HTTPClient.UrlDataEncode(_auction.MyBidPassword));
                }
                // The key is appended unless it is exactly "XXX".
                if (_auction.MyBidKey != "XXX")
                    _bidUrl += "&key=" + _auction.MyBidKey;
            }
            try {
                // A pending confirmation form is posted with 15000 as the timeout argument;
                // clearing _postData afterwards makes the next call fall back to a GET.
                if (_postData != null) {
                    _session.PostPage(_bidUrl, _postData, 15000, out mStrPostBidResult);
                    _postData = null;
                } else
                    mStrPostBidResult = _session.GetPage(_bidUrl, false);
                // Cleared only after a request succeeds, so a thrown WebException leaves the same
                // URL, and any pending form, in place for the retry.
                _bidUrl = null;
            }catch (WebException webEx) {
                // The encoded password is masked before the URL is written to the log.
                Logger.LogWarning(MethodInfo.GetCurrentMethod(), webEx.Message + " Url: '" + _bidUrl.Replace(HTTPClient.UrlDataEncode(_auction.MyBidPassword), "XXXX"));
                // The counter is shared with every other confirmation step in this method. Example
                // from zero: failures on three calls return PostBid with the counter at 1, 2 and
                // 3; a fourth failure logs the limit and falls through, so the checks below run on
                // the previous page.
                intConfirmRetries++;
                if (intConfirmRetries < 4) {
                    Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Confirmation error #" + Convert.ToString(intConfirmRetries), LogCategory.Bid);
                    Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Attempting again...", LogCategory.Bid);
                    return bidAction.PostBid;
                } else {
                    Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Maximum confirmation errors exceeded!");
                }
            }
            // A page with a Confirm Bid or Continue button is a confirmation step that has to be
            // submitted before the bid goes through.
            Match confirmationMatch = IsConfirmationPageRegex.Match(mStrPostBidResult);
            if (confirmationMatch.Success) {
                Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Confirmation Page Found", LogCategory.Bid);
                var forms = HtmlScrapeUtility.ParseForm(mStrPostBidResult);
                // The first form whose action points at an offer host (.com or .co.uk) is stored
                // with its fields and PostBid is returned, so the next call posts it. If no form
                // matches, the page goes on to the checks below.
                foreach (ParsedForm f in forms) {
                    if (f.Action.ToLower().IndexOf("offer.ebay.com") != -1 || f.Action.ToLower().Contains("offer.ebay.co.uk")) {
                        _bidUrl = f.Action;
                        _postData = f.PostData;
                        Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Found confirmation post url: '" + f.Action + "'", LogCategory.Bid);
                        return bidAction.PostBid;
                    }
                }
            }
            // Because && binds tighter than ||, the page qualifies when it carries one of the two
            // reminder headings and either one of the three notice texts or both the MakeBid and
            // Continue markers.
            if ((mStrPostBidResult.Contains("Buying Reminder") || mStrPostBidResult.Contains("Attention Buyer")) && (mStrPostBidResult.Contains("Safe Trading Tips") || mStrPostBidResult.Contains("Fai solo acquisti sicuri") || mStrPostBidResult.Contains("Ti informiamo che stai acquistando") || mStrPostBidResult.Contains("VALUE=\"MakeBid") && mStrPostBidResult.Contains("value=\"Continue >"))) {
                Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Received 'Buying Reminder - Safe Trading Tips' page response");
                // The searched marker is 22 characters long. IndexOf gives -1 when it is absent,
                // which makes idx exactly 22 and fails the next test; otherwise idx - 1 is the
                // first character of the value. Example: a marker at position 100 gives idx 123
                // and a value starting at 122.
                idx = mStrPostBidResult.IndexOf("firedFilterId\" value=\"") + 1 + 22;
                if (idx > 22) {
                    // idx2 is one past the closing quote, so idx2 - idx is the value's length.
                    // Continuing the example: a closing quote at 130 gives idx2 131 and a length
                    // of 8, the characters 122 to 129.
                    idx2 = mStrPostBidResult.IndexOf("\"", idx - 1) + 1;
                    if (idx2 > 0) {
                        firedFilterId = mStrPostBidResult.Substring2(idx -1, idx2 - idx);
                    } else {
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  firedFilterID not found", LogCategory.Bid);
                    }
                }
                // Answers the reminder by repeating the bid request as a relative query on
                // bidDomain, adding the firedFilterId read from the page when one was found.
                _bidUrl = "?MfcISAPICommand=MakeBid&uiid=" + _auction.MyBidUIID + "&item=" + _auction.Number + "&quant=" + Convert.ToString(_auction.MyBidQuantity) + 
                	"&Quantity=" + Convert.ToString(_auction.MyBidQuantity) + "&maxbid=" + Convert.ToString(_auction.MyBidAmount).Replace(",", ".") + "&user=" + 
                	HTTPClient.UrlDataEncode(_auction.MyBidUserID) + "&pass=" + HTTPClient.UrlDataEncode(_auction.MyBidPassword) + 
                	"&key=" + _auction.MyBidKey + "&highaspnb=y&mode=1";
                if (!string.IsNullOrEmpty(firedFilterId)) {
                    _bidUrl += "&firedFilterId=" + firedFilterId;
                }
                Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Sending response to Buying Reminder - Safe Trading page...");
                // The reply replaces mStrPostBidResult, so the checks that follow examine the page
                // returned after the reminder rather than the reminder itself. Failures share
                // intConfirmRetries with the other confirmation steps.
                try {
                    mStrPostBidResult = _session.GetPage(bidDomain + _bidUrl, false);
                } catch (WebException webEx) {
                    Logger.LogWarning(MethodInfo.GetCurrentMethod(), webEx.Message + " Url: '" + _bidUrl.Replace(HTTPClient.UrlDataEncode(_auction.MyBidPassword), "XXXX"));
                    intConfirmRetries++;
                    if (intConfirmRetries < 4) {
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Confirmation error #" + Convert.ToString(intConfirmRetries), LogCategory.Bid);
                        Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Attempting again...", LogCategory.Bid); ;
                        return bidAction.PostBid;
                    } else {
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Maximum confirmation errors exceeded!");
                    }
                }
            }
            // Tickets variant of the reminder, handled the same way, except that the rebuilt
            // request carries no password and adds javascriptenabled.
            if (mStrPostBidResult.Contains("Buying Reminder") && mStrPostBidResult.Contains("involving tickets")) {
                Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Received 'Buying Reminder - Tickets' page response");
                idx = mStrPostBidResult.IndexOf("firedFilterId\" value=\"") + 1 + 22;
                if (idx > 22) {
                    idx2 = mStrPostBidResult.IndexOf("\"", idx - 1) + 1;
                    if (idx2 > 0) {
                        firedFilterId = mStrPostBidResult.Substring2(idx - 1, idx2 - idx);
                    } else {
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  firedFilterID not found", LogCategory.Bid);
                    }
                }
                _bidUrl = "?MfcISAPICommand=MakeBid&uiid=" + _auction.MyBidUIID + "&item=" + _auction.Number + "&quant=" + Convert.ToString(_auction.MyBidQuantity) + "&Quantity=" + Convert.ToString(_auction.MyBidQuantity) + "&maxbid=" + Convert.ToString(_auction.MyBidAmount).Replace(",", ".") + "&user=" + HTTPClient.UrlDataEncode(_auction.MyBidUserID) + "&key=" + _auction.MyBidKey + "&javascriptenabled=1&mode=1&highaspnb=y&mode=1";
                if (!string.IsNullOrEmpty(firedFilterId)) {
                    _bidUrl += "&firedFilterId=" + firedFilterId;
                }
                Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Sending response to Buying Reminder - Tickets page...", LogCategory.Bid);
                try {
                    mStrPostBidResult = _session.GetPage(bidDomain + _bidUrl, false);
                } catch (WebException webEx) {
                    Logger.LogWarning(MethodInfo.GetCurrentMethod(), webEx.Message + " Url: '" + _bidUrl.Replace(HTTPClient.UrlDataEncode(_auction.MyBidPassword), "XXXX"));
                    intConfirmRetries++;
                    if (intConfirmRetries < 4) {
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Confirmation error #" + Convert.ToString(intConfirmRetries), LogCategory.Bid);
                        Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Attempting again...", LogCategory.Bid);
                        return bidAction.PostBid;
                    } else {
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Maximum confirmation errors exceeded!", LogCategory.Bid);
                    }
                }
            }
            // The business-users page is answered with a request that sets hasConfirmedToBeBiz;
            // that request carries no uiid, user name or key.
            if (AuctionBidder.CheckBidCondition(mStrPostBidResult, BidResponse.BUSINESS_USERS_ONLY_RESPONSE)) {
                Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Received 'Business users only ' page response", LogCategory.Bid);
                _bidUrl = "?MfcISAPICommand=MakeBid&item=" + _auction.Number + "&maxbid=" + Convert.ToString(_auction.MyBidAmount).Replace(",", ".") + "&quant=" + Convert.ToString(_auction.MyBidQuantity) + "&acceptbinbid=&key=&javascriptenabled=1&mode=0&hasConfirmedToBeBiz=1";
                Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Sending response to Business Users Only page...", LogCategory.Bid);
                try {
                    mStrPostBidResult = _session.GetPage(bidDomain + _bidUrl);
                } catch (WebException webEx) {
                    Logger.LogWarning(MethodInfo.GetCurrentMethod(), webEx.Message + " Url: '" + _bidUrl.Replace(HTTPClient.UrlDataEncode(_auction.MyBidPassword), "XXXX"));
                    intConfirmRetries++;
                    if (intConfirmRetries < 4) {
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Confirmation error #" + Convert.ToString(intConfirmRetries), LogCategory.Bid);
                        Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Attempting again...", LogCategory.Bid);
                        return bidAction.PostBid;
                    } else {
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Maximum confirmation errors exceeded!");
                    }
                }
            }
            // Getting another review page after answering counts as a confirmation retry;
            // returning PostBid rebuilds the URL from the row, because _bidUrl was cleared after
            // the last request.
            if (AuctionBidder.CheckBidCondition(mStrPostBidResult, BidResponse.REVIEW_AND_CONFIRM_RESPONSE)) {
                Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Received back another confirmation request.");
                intConfirmRetries++;
                if (intConfirmRetries < 4) {
                    Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Confirmation error #" + Convert.ToString(intConfirmRetries), LogCategory.Bid);
                    Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Attempting again...", LogCategory.Bid);
                    return bidAction.PostBid;
                } else {
                    Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Maximum confirmation errors exceeded!");
                }
            }
            
            // Check for Sign-in error
            _auction.MyBidOperationEnd = TimeSynchronizer.EbayTime;
            // A page titled Review and Confirm Bid, or one showing both sign-in prompts, means the
            // session was not accepted. While fewer than six sign-in attempts have been made in
            // total, counting those made by Login, it signs in again, clears the uiid so a fresh
            // one is parsed, and restarts at GetKey.
            if (mStrPostBidResult.ToUpper().Contains("<title>eBay.com Review and Confirm Bid".ToUpper()) || mStrPostBidResult.ToUpper().Contains("New to eBay?".ToUpper()) && mStrPostBidResult.ToUpper().Contains("Already an eBay user?".ToUpper())) {
                if (intSignInAttempts < 6) {
                    Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Login Failed. Problem #" + Convert.ToString(intSignInAttempts) + ": Attempting bid again...");
                    intSignInAttempts++;
                    _session.Login();
                    _auction.MyBidUIID = "";
                    return bidAction.GetKey;
                } else {
                    // Past six attempts the page is handed on to CheckRetry instead of failing
                    // here.
                    Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Sign in problems. Persisting with bid attempt...");
                    return bidAction.CheckRetry;
                }
            } else {
                return bidAction.CheckRetry;
            }
        }

        /// <summary>
        /// Reads the page GetKey fetched and decides the next step. Final refusals set mResult and
        /// return Exit; recoverable pages clear MyBidUIID and send the flow back to GetKey or
        /// Login; a few intermediate pages are answered here and the new page is read again. When
        /// nothing stops it, the key and uiid are parsed from the page into the row and PostBid
        /// follows.
        /// </summary>
        public bidAction EvaluateKeyResult() {
            Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Evaluating Key Result", LogCategory.Bid);
            string resultURL;
            string sKValue = "";
            int idx0;
            int idx1 = 0;
            int idx2 = 0;
            int idx3 = 0;
            // The amount and auction-ended checks run first, so those pages end the bid even if
            // they also contain other known text.
            if (AuctionBidder.CheckBidCondition(mStrKeyResult, BidResponse.INVALID_BID_AMOUNT_RESPONSE)) {
                mResult = bidresult.INVALID_BID_AMOUNT;
                return bidAction.Exit;
            } else if (AuctionBidder.CheckBidCondition(mStrKeyResult, BidResponse.AUCTION_ENDED_RESPONSE)) {
                mResult = bidresult.AUCTION_ENDED;
                return bidAction.Exit;
            } else if (mStrKeyResult.Contains("Invalid Item")) {
                // This test passes while fewer than six key fetches have been made; GetKey raises
                // the counter on each call, which keeps the retry loop bounded.
                if (intGetKeyAttempts < 3 || intGetKeyAttempts < 6) {
                    Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Attempt #" + Convert.ToString(intGetKeyAttempts) + ": Received 'Invalid Item' response. Retrying...");
                    _auction.MyBidUIID = "";
                    return bidAction.GetKey;
                }
                mResult = bidresult.UNKNOWN_ERROR;
                Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Writing out returned page", mStrKeyResult, "BidProblem" + _auction.Number + ".html");
                return bidAction.Exit;
            } else if (string.IsNullOrEmpty(mStrKeyResult)) {
                // An empty page is retried within the same fetch budget and counts as a lost
                // connection once it is spent.
                if (intGetKeyAttempts < 3 || intGetKeyAttempts < 6) {
                    Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Attempt #" + Convert.ToString(intGetKeyAttempts) + ": Received empty response from eBay to bid request. Retrying...");
                    _auction.MyBidUIID = "";
                    return bidAction.GetKey;
                }
                mResult = bidresult.UNABLE_TO_CONNECT;
                Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Unable to place eBay bid : Connection down");
                return bidAction.Exit;
            } else {
                // A review page means the key fetch worked; it skips every check below and goes
                // straight to parsing the key.
                if (AuctionBidder.CheckBidCondition(mStrKeyResult, BidResponse.REVIEW_AND_CONFIRM_RESPONSE)) {
                    Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Bid accepted. Confirming amount...", LogCategory.Bid);
                } else {
                    if (AuctionBidder.CheckBidCondition(mStrKeyResult, BidResponse.BIDDER_BLOCKED_RESPONSE)) {
                        mResult = bidresult.BIDDER_BLOCKED;
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Unable to place eBay bid : The seller has blocked this user from bidding on their auctions");
                        return bidAction.Exit;
                    }
                    if (AuctionBidder.CheckBidCondition(mStrKeyResult, BidResponse.BIDDER_COUNTRY_BLOCKED_RESPONSE)) {
                        mResult = bidresult.BIDDER_COUNTRY_BLOCKED;
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Unable to place eBay bid : The seller blocks bids from user's country or specific location because he doesn't ship there");
                        // On the US site a country block is not final: the row is moved to the UK
                        // site, mResult is reset to UNKNOWN, and Login restarts the flow so GetKey
                        // and PostBid build UK addresses. A second country block, now on the UK
                        // site, ends the bid.
                        if (_auction.AuctionSite == (int)EBaySite.US) {
                            _auction.AuctionSite = (int)EBaySite.UK;
                            mResult = bidresult.UNKNOWN;
                            return bidAction.Login;
                        } else {
                            return bidAction.Exit;
                        }
                    }
                    if (AuctionBidder.CheckBidCondition(mStrKeyResult, BidResponse.PRE_APPROVAL_REQUIRED_RESPONSE)) {
                        mResult = bidresult.PRE_APPROVAL_REQUIRED;
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Unable to place eBay bid : The seller requires bidders be pre-approved");
                        return bidAction.Exit;
                    }
                    if (AuctionBidder.CheckBidCondition(mStrKeyResult, BidResponse.ACCOUNT_SUSPENDED_RESPONSE)) {
                        mResult = bidresult.ACCOUNT_SUSPENDED;
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Unable to place eBay bid : eBay reports that the bidder's account has been suspended or registration has been blocked");
                        return bidAction.Exit;
                    }
                    if (AuctionBidder.CheckBidCondition(mStrKeyResult, BidResponse.MUST_HAVE_PAYPAL_RESPONSE)) {
                        mResult = bidresult.MUST_HAVE_PAYPAL;
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Unable to place eBay bid : Seller requires that bidder have a linked PayPal account");
                        return bidAction.Exit;
                    }
                    // A sign-in page sends the flow back to Login while fewer than three sign-in
                    // attempts have been made; clearing the uiid makes the next key fetch supply a
                    // new one.
                    if (mStrKeyResult.ToUpper().Contains("<title>Sign In</title>".ToUpper())) {
                        if (intSignInAttempts < 3) {
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Sign in page returned. Signing in again and retrying...");
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Attempting again...");
                            _auction.MyBidUIID = "";
                            return bidAction.Login;
                        } else {
                            mResult = bidresult.UNKNOWN_ERROR;
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Sign in page returned again.  Writing out response.", mStrKeyResult, "BidProblem" + _auction.Number + ".html");
                            return bidAction.Exit;
                        }
                    }
                    // Answered once: the flag is set, a business confirmation is requested, and
                    // EvaluateKeyResult is returned so the new page is read again. A repeat of
                    // this page ends the bid.
                    if (AuctionBidder.CheckBidCondition(mStrKeyResult, BidResponse.BUSINESS_USERS_ONLY_RESPONSE)) {
                        if (blnBService) {
                            mResult = bidresult.UNKNOWN_ERROR;
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Received 'Business users only ' page response again!");
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Unable to place bid on eBay auction #" + _auction.Number + ". eBay requires Business user verification.");
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Writing out returned page", mStrKeyResult, "BidProblem" + _auction.Number + ".html");
                            return bidAction.Exit;
                        } else {
                            blnBService = true;
                            Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Received 'Business users only ' page response", LogCategory.Bid);
                            resultURL = "MfcISAPICommand=MakeBid&item=" +_auction.Number + "&maxbid=" + Convert.ToString(_auction.MyBidAmount).Replace(",", ".") + 
                            	"&quant=" + Convert.ToString(_auction.MyBidQuantity) + "&acceptbinbid=&key=&javascriptenabled=1&mode=0&hasConfirmedToBeBiz=1";
                            Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Sending response to Business Users Only page...", LogCategory.Bid);
                            try {
                                mStrKeyResult = _session.GetPage("http://offer.ebay.com/ws/eBayISAPI.dll?" + resultURL);
                            } catch (WebException webEx) {
                                Logger.LogWarning(MethodInfo.GetCurrentMethod(), webEx.Message + " Url: 'http://offer.ebay.com/ws/eBayISAPI.dll?" + resultURL + "'");
                                // With fewer than six fetches a request failure restarts at
                                // GetKey; otherwise EvaluateKeyResult re-reads the unchanged
                                // business page and, with the flag now set, ends the bid.
                                if (intGetKeyAttempts < 3 || intGetKeyAttempts < 6) {
                                    _auction.MyBidUIID = "";
                                    return bidAction.GetKey;
                                }
                            }
                            return bidAction.EvaluateKeyResult;
                        }
                    }
                    // Bid Assistant pages need two requests: a continue action carrying the group
                    // ID, whose reply must contain BMReviewBid, and then a commit carrying the k.
                    // value found on that reply.
                    if (AuctionBidder.CheckBidCondition(mStrKeyResult, BidResponse.BID_ASSISTANT_EDIT_RESPONSE)) {
                        Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Bid Assistant Edit Response Received", LogCategory.Bid);
                        if (blnBidAssistantEditResponse) {
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Received the 'Bid Assistant Edit' page response again!", LogCategory.Bid);
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Unable to prep for bid on eBay auction #" + _auction.Number + ".", LogCategory.Bid);
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Writing out the returned page", mStrKeyResult, "BidProblem" + _auction.Number + ".html");
                            mResult = bidresult.UNKNOWN_ERROR;
                            return bidAction.Exit;
                        }
                        // Same arithmetic as the filter ID: the marker is 22 characters, so a
                        // missing marker leaves idx1 at exactly 22, and otherwise idx1 - 1 is
                        // where the group ID starts.
                        idx1 = mStrKeyResult.ToLower().IndexOf("name=\"groupid\" value=\"") + 1 + 22;
                        if (idx1 == 22) {
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), " Unable to find group ID start!");
                            mResult = bidresult.UNKNOWN_ERROR;
                            return bidAction.Exit;
                        }
                        // idx2 is one past the closing quote; IndexOf returning -1 makes it 0,
                        // which is caught next.
                        idx2 = mStrKeyResult.ToLower().IndexOf("\"", idx1 - 1) + 1;
                        if (idx2 == 0) {
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), " Unable to find group ID end!");
                            mResult = bidresult.UNKNOWN_ERROR;
                            return bidAction.Exit;
                        }
                        string sGroupId = mStrKeyResult.Substring2(idx1 - 1, idx2 - idx1);
                        blnBidAssistantEditResponse = true;
                        // The amount parameter's name carries the item number, in the form
                        // maxbid.<item>.
                        resultURL = "MfcISAPICommand=BMPlaceBid&mode=continue&frompage=vi&groupid=" + sGroupId + "&maxbid." + _auction.Number + "= " + 
                        	Convert.ToString(_auction.MyBidAmount).Replace(",", ".") + "&action.editbid";
                        Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Sending response to Bid Assistant edit page...", LogCategory.Bid);
                        try {
                            mStrKeyResult = _session.GetPage("http://offer.ebay.com/ws/eBayISAPI.dll?" + resultURL);
                        } catch (WebException webEx) {
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), webEx.Message + " Url: 'http://offer.ebay.com/ws/eBayISAPI.dll?" + resultURL + "'");
                            // With fewer than six fetches a request failure restarts at GetKey;
                            // past that, the earlier page is what gets tested for BMReviewBid
                            // below.
                            if (intGetKeyAttempts < 3 || intGetKeyAttempts < 6) {
                                return bidAction.GetKey;
                            }
                        }
                        if (!mStrKeyResult.Contains("BMReviewBid")) {
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), " Did not get expected response from 'continue' action!");
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Writing out the returned page", mStrKeyResult, "BidProblem" + _auction.Number + "_BidAssistError.html");
                            mResult = bidresult.UNKNOWN_ERROR;
                            return bidAction.Exit;
                        }
                        // The marker here is name="k.<item>" value=", which is 17 characters plus
                        // the item number. Example: for item 123 it is 20 characters, so a missing
                        // marker leaves idx0 at 20.
                        idx0 = mStrKeyResult.ToLower().IndexOf("name=\"k." + _auction.Number + "\" value=\"") + 1 + _auction.Number.Length + 17;
                        // A missing k. value is only logged; execution then leaves the Bid
                        // Assistant branch and goes on to parse a key from the current page.
                        if (idx0 == _auction.Number.Length + 17) {
                            Logger.LogInformation(MethodInfo.GetCurrentMethod(), " Unable to find k. value start!", LogCategory.Bid);
                        } else {
                            idx3 = mStrKeyResult.IndexOf("\"", idx0 - 1) + 1;
                            if (idx3 == 0) {
                                Logger.LogWarning(MethodInfo.GetCurrentMethod(), " Unable to find group k. value end!");
                                mResult = bidresult.UNKNOWN_ERROR;
                                return bidAction.Exit;
                            }
                            // idx0 - 1 is the start of the value and idx3 - idx0 its length, as
                            // with the group ID above.
                            sKValue = mStrKeyResult.Substring2(idx0 - 1, idx3 - idx0);
                            resultURL = "MfcISAPICommand=BMReviewBid&mode=commit&action.editbid&groupid=" + sGroupId + "&maxbid." + _auction.Number + "= " + 
                            	Convert.ToString(_auction.MyBidAmount).Replace(",", ".") + "&k." + _auction.Number + "=" + sKValue + "&frompage=vi";
                            Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Sending confirmation response to Bid Assistant edit page...", LogCategory.Bid);
                            try {
                                mStrKeyResult = _session.GetPage("http://offer.ebay.com/ws/eBayISAPI.dll?" + resultURL);
                            } catch (WebException webEx) {
                                Logger.LogWarning(MethodInfo.GetCurrentMethod(), webEx.Message + " Url: 'http://offer.ebay.com/ws/eBayISAPI.dll?" + resultURL + "'");
                                if (intGetKeyAttempts < 3 || intGetKeyAttempts < 6) {
                                    _auction.MyBidUIID = "";
                                    return bidAction.GetKey;
                                }
                            }
                            // After the commit request the flow moves to CheckRetry rather than
                            // PostBid.
                            return bidAction.CheckRetry;
                        }
                    } else {
                        // These refusals are final: each one sets its result, logs the reason and
                        // returns Exit.
                        if (AuctionBidder.CheckBidCondition(mStrKeyResult, BidResponse.BUYING_ACTIVITY_LIMIT_REACHED_RESPONSE)) {
                            mResult = bidresult.BUYING_ACTIVITY_LIMIT_REACHED;
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Unable to place eBay bid : eBay reports 'Buying Activity Limit Reached'");
                            return bidAction.Exit;
                        }
                        if (AuctionBidder.CheckBidCondition(mStrKeyResult, BidResponse.CREDIT_CARD_REQUIRED_RESPONSE)) {
                            mResult = bidresult.CREDIT_CARD_REQUIRED;
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Unable to place eBay bid : eBay reports 'Credit card required or present card must be updated'.");
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), " User needs to have a credit card on file with eBay or update the one they have saved in My eBay.");
                            return bidAction.Exit;
                        }
                        if (AuctionBidder.CheckBidCondition(mStrKeyResult, BidResponse.BID_EXCEEDED_BIN_RESPONSE)) {
                            mResult = bidresult.BID_EXCEEDED_BIN;
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Unable to place eBay bid : eBay rejected bid because amount exceeded Buy It Now price.");
                            return bidAction.Exit;
                        }
                        if (AuctionBidder.CheckBidCondition(mStrKeyResult, BidResponse.BUYER_REQUIREMENT_MAX_PURCHASES_EXCEEDED_RESPONSE)) {
                            mResult = bidresult.BUYER_REQUIREMENT_MAX_PURCHASES_EXCEEDED;
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Unable to place eBay bid : You have made the seller's max purchases for a given time.");
                            return bidAction.Exit;
                        }
                        if (AuctionBidder.CheckBidCondition(mStrKeyResult, BidResponse.BUYER_REQUIREMENT_UNPAID_ITEM_STRIKES_RESPONSE)) {
                            mResult = bidresult.BUYER_REQUIREMENT_UNPAID_ITEM_STRIKES;
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Unable to place eBay bid : Seller won't accept bids from users with multiple unpaid item strikes in past 30 days.");
                            return bidAction.Exit;
                        }
                        // Blocked transactions go back to GetKey while fewer than five fetches
                        // have been made.
                        if (mStrKeyResult.ToUpper().Contains("<b>Transaction Blocked</b>".ToUpper())) {
                            if (intGetKeyAttempts < 5) {
                                Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Received 'Transaction Blocked' (1) error " + Convert.ToString(intGetKeyAttempts));
                                Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Attempting again...");
                                return bidAction.GetKey;
                            } else {
                                Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Received 'Transaction Blocked' (1) error " + Convert.ToString(intGetKeyAttempts));
                                Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Maximum retries already reached!");
                                mResult = bidresult.UNKNOWN_ERROR;
                                return bidAction.Exit;
                            }
                        }
                        if (AuctionBidder.CheckBidCondition(mStrKeyResult, BidResponse.AUCTION_LOST)) {
                            mResult = bidresult.AUCTION_LOST;
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Auction Lost");
                            return bidAction.Exit;
                        }
                        // The official-time page is handled like a lost sign-in: Login again while
                        // fewer than three sign-in attempts have been made, else save the page and
                        // stop.
                        if (mStrKeyResult.ToUpper().Contains("Official eBay Time is the time at eBay headquarters in San Jose".ToUpper())) {
                            if (intSignInAttempts < 3) {
                                Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Official Time Page returned.", LogCategory.Bid);
                                Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Attempting again...", LogCategory.Bid);
                                _auction.MyBidUIID = "";
                                return bidAction.Login;
                            } else {
                                Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Official Time Page returned again.", mStrKeyResult, "BidProblem" + _auction.Number + ".html");
                                mResult = bidresult.UNKNOWN_ERROR;
                                return bidAction.Exit;
                            }
                        }
                        // A generic error page triggers a fresh login and a new key fetch while
                        // fewer than six fetches have been made; past that it drops to the
                        // catch-all below.
                        if (mStrKeyResult.ToUpper().Contains("Unknown Error".ToUpper()) || mStrKeyResult.ToUpper().Contains("An unknown or unspecified error has occured".ToUpper())) {
                            if (intGetKeyAttempts < 3 || intGetKeyAttempts < 6) {
                                Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  eBay returned 'Unknown Error' reply to bid request: " + Convert.ToString(intGetKeyAttempts) + ". Retrying...");
                                _session.Login();
                                _auction.MyBidUIID = "";
                                return bidAction.GetKey;
                            }//Else fall through
                        }
                        // Catch All
                        mResult = bidresult.UNKNOWN_ERROR;
                        // The catch-all file name adds the local computer time, to the second,
                        // after the item number, so repeated failures on one item do not overwrite
                        // each other.
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Unable to place bid on eBay auction #" + _auction.Number + ". Unaccounted for error...", mStrKeyResult, "BidProblem" + _auction.Number + "_" + TimeSynchronizer.ComputerTime.ToString("yyyy-MM-dd_H.mm.ss") + ".html");
                        return bidAction.Exit;
                    }
                }
                //If we made it this far then we should have a new key located in response
                string tempUui = _auction.MyBidUIID;
                // ParseKey takes the uiid by reference, so the row's value goes through a local
                // and is written back afterwards; both values are then in place for HasKey and
                // PostBid.
                _auction.MyBidKey = AuctionParser.ParseKey(mStrKeyResult, ref tempUui, _auction);
                _auction.MyBidUIID = tempUui;
                Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Found key '" + _auction.MyBidKey + "', and uiid '" + _auction.MyBidUIID + "'", LogCategory.Bid);
                // Clearing the redirect count gives the coming PostBid and CheckRetry cycle a
                // fresh redirect budget.
                intRedirectErrors = 0;
                return bidAction.PostBid;
            }
        }
        /// <summary>
        /// Fetches the bid page that carries the key and leaves it in mStrKeyResult; each call
        /// counts as one attempt in intGetKeyAttempts, the budget most retry paths check. When
        /// blnIsPrep is true, mResult, MyBidOperationEnd and MyBidUIID are left alone and a request
        /// failure ends at once. Progress means a usable page was read, GetKey asks for another
        /// fetch, and Exit stops.
        /// </summary>
        public bidAction GetKey(bool blnIsPrep) {
            intGetKeyAttempts++;
            string bidUrl = "";
            try {
                // Category "M" auctions use a separate path that also sends the amount; UK items
                // outside it send item and quantity only; other sites use the eBayGetBidKeyUrl
                // setting, filled with item, quantity and amount in that order.
                if (_auction.EBayAuctionCategory == "M") {
                    if (_auction.AuctionSite == (int)EBaySite.UK) {
                        bidUrl = "http://offer.ebay.co.uk/ebaymotors/ws/eBayISAPI.dll?MfcISAPICommand=MakeBid&item=" + _auction.Number + "&quant=" + Convert.ToString(_auction.MyBidQuantity) + 
                        	"&maxbid=" + Convert.ToString(_auction.MyBidAmount).Replace(",", ".");
                        mStrKeyResult = _session.GetPage(bidUrl);
                    } else {
                        bidUrl = "http://offer.ebay.com/ebaymotors/ws/eBayISAPI.dll?MfcISAPICommand=MakeBid&item=" + _auction.Number + "&quant=" + Convert.ToString(_auction.MyBidQuantity) + 
                        	"&maxbid=" + Convert.ToString(_auction.MyBidAmount).Replace(",", ".");
                        mStrKeyResult = _session.GetPage(bidUrl);
                    }
                } else {
                    if (_auction.AuctionSite == (int)EBaySite.UK) {
                        bidUrl = string.Format("http://offer.ebay.co.uk/ws/eBayISAPI.dll?MfcISAPICommand=MakeBid&item={0}&quant={1}", _auction.Number, _auction.MyBidQuantity);
                        mStrKeyResult = _session.GetPage(bidUrl);
                    } else {
                        bidUrl = string.Format(Properties.Settings.Default.eBayGetBidKeyUrl, _auction.Number, _auction.MyBidQuantity, Convert.ToString(_auction.MyBidAmount).Replace(",", "."));
                        mStrKeyResult = _session.GetPage(bidUrl);
                    }                    
                }
            } catch (WebException webEx) {
                Logger.LogWarning(MethodInfo.GetCurrentMethod(), webEx.Message + " url: '" + bidUrl + "'");
                // Outside the blnIsPrep case a failed request is retried until the count passes
                // three. Example: a failure on the fourth call returns Exit, with mResult left
                // unchanged.
                if (blnIsPrep || intGetKeyAttempts > 3) {
                    return bidAction.Exit;
                } else {
                    return bidAction.GetKey;
                }
            }
            // A redirect-notice page is fetched again up to four times, counted in
            // intRedirectErrors.
            if (mStrKeyResult.ToUpper().Contains("If you are seeing this page, your browser settings prevent you from automatically redirecting to a new URL".ToUpper())) {
                if (intRedirectErrors < 4) {
                    intRedirectErrors++;
                    Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Redirect error #" + Convert.ToString(intRedirectErrors), LogCategory.Bid);
                    return bidAction.GetKey;
                } else {
                    Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Maximum redirect errors encountered!", LogCategory.Bid);
                    if (!blnIsPrep) {
                        mResult = bidresult.UNKNOWN_ERROR;
                    }
                    return bidAction.Exit;
                }
            } else {
                if (!blnIsPrep) {
                    _auction.MyBidOperationEnd = TimeSynchronizer.EbayTime;
                }
                // Server-error pages and empty replies are retried while fewer than five fetches
                // have been made; past that the bid ends as UNKNOWN_ERROR unless blnIsPrep is
                // true.
                if ( mStrKeyResult.IndexOf("Virtual Host or Web Application Not Found") >= 0 || mStrKeyResult.IndexOf("We were unable to process your request.") >= 0 || string.IsNullOrEmpty(mStrKeyResult)) {
                    if (intGetKeyAttempts < 5) {
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Retrieval error #" + Convert.ToString(intGetKeyAttempts), LogCategory.Bid);
                        Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Attempting again...", LogCategory.Bid); ;
                        if (!blnIsPrep) {
                            _auction.MyBidUIID = "";
                        }
                        return bidAction.GetKey;
                    } else {
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Maximum retrieval errors exceeded!", LogCategory.Bid);
                        if (!blnIsPrep) {
                            mResult = bidresult.UNKNOWN_ERROR;
                        }
                        return bidAction.Exit;
                    }
                } else {
                    // Any other page is handed on to EvaluateKeyResult by returning Progress.
                    if (!blnIsPrep) {
                        _auction.MyBidOperationEnd = TimeSynchronizer.EbayTime;
                    }
                    return bidAction.Progress;
                }
            }
        }

        /// <summary>
        /// Decides after PostBid whether to try again, reading mStrPostBidResult. Pages it does not
        /// act on return Exit with mResult unchanged, leaving DiscoverResult to classify them; any
        /// exception is logged and ends the bid as UNKNOWN_ERROR.
        /// </summary>
        public bidAction CheckRetry() {
            try {
                // An empty reply restarts from GetKey with a cleared uiid while fewer than six
                // fetches have been made; past that it falls through to the redirect test and then
                // Exit.
                if (string.IsNullOrEmpty(mStrPostBidResult)) {
                    if (intGetKeyAttempts < 6) {
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Attempt #" + Convert.ToString(intGetKeyAttempts) + ": Received empty response from eBay to confirmation attempt. Attempting bid again...");
                        _auction.MyBidUIID = "";
                        return bidAction.GetKey;
                    }//else fall through
                } else {
                    // Shipping-restriction and unavailable-in-US pages work like the country block
                    // in EvaluateKeyResult: on the US site the row is moved to UK and the flow
                    // restarts at Login; on any other site the result is final.
                    if (BidResponseParser.IsShippingRestrictionResponse(mStrPostBidResult)) {
                        if (_auction.AuctionSite == (int)EBaySite.US) {
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Received Shipping Restriction Response");
                            _auction.AuctionSite = (int)EBaySite.UK;
                            return bidAction.Login;
                        }
                        mResult = bidresult.SHIPPING_RESTRICTION_BLOCKED;
                        return bidAction.Exit;
                    }
                    if (BidResponseParser.IsUnavailableInUSResponse(mStrPostBidResult)) {
                        if (_auction.AuctionSite == (int)EBaySite.US) {
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Received Unavailable in US Response");
                            _auction.AuctionSite = (int)EBaySite.UK;
                            return bidAction.Login;
                        }
                        mResult = bidresult.BIDDER_COUNTRY_BLOCKED;
                        return bidAction.Exit;
                    }
                    // A technical-problem page restarts from GetKey while fewer than six fetches
                    // have been made; once that budget is spent it returns Exit with mResult
                    // unchanged, leaving the page for DiscoverResult.
                    if (mStrPostBidResult.ToUpper().Contains("Sorry, we are experiencing a technical problem. Please click the <b>Back</b> button of your browser and try again.".ToUpper())) {
                        if (intGetKeyAttempts < 6) {
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Attempt #" + intSignInAttempts.ToString() + ": Received 'We are having technical difficulties. Please try again.");
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Attempting bid executing again...");
                            _auction.MyBidUIID = "";
                            return bidAction.GetKey;
                        }
                    } else if (mStrPostBidResult.ToUpper().Contains("<b>Transaction Blocked</b>".ToUpper())) {
                        // This path goes back to PostBid, not GetKey, so the fetch counter is
                        // raised here to keep the loop bounded; the post is retried while the
                        // raised count stays below five.
                        intGetKeyAttempts++;
                        if (intGetKeyAttempts < 5) {
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Received 'Transaction Blocked' (2) error " + Convert.ToString(intGetKeyAttempts));
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Attempting again...");
                            return bidAction.PostBid;
                        }//else fall through
                    } else if (mStrPostBidResult.ToUpper().Contains("An unknown or unspecified error has occured".ToUpper()) || mStrPostBidResult.ToUpper().Contains("Unknown Error".ToUpper())) {
                        // A generic error page signs in again and restarts from GetKey with a
                        // cleared uiid while fewer than six fetches have been made.
                        if (intGetKeyAttempts < 6) {
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  eBay returned 'Unknown Error' reply: " + Convert.ToString(intGetKeyAttempts) + ". Attempting bid again...");
                            _session.Login();
                            _auction.MyBidUIID = "";
                            return bidAction.GetKey;
                        }
                    }
                }
                // Redirect-notice pages after posting resend the bid up to ten times in total,
                // counted in the intRedirectErrors that EvaluateKeyResult clears after each parsed
                // key.
                if (mStrPostBidResult.ToUpper().Contains("If you are seeing this page, your browser settings prevent you from automatically redirecting to a new URL".ToUpper())) {
                    if (intRedirectErrors < 10) {
                        intRedirectErrors++;
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Redirect-2 error #" + Convert.ToString(intRedirectErrors));
                        return bidAction.PostBid;
                    } else {
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Maximum redirect-2 errors encountered!");
                        mResult = bidresult.UNKNOWN_ERROR;
                        return bidAction.Exit;
                    }
                } else {// Anything else
                    return bidAction.Exit;
                }
            } catch(Exception ex) {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
                mResult = bidresult.UNKNOWN_ERROR;
                return bidAction.Exit;
            }
        }

        /// <summary>
        /// Matches an input tag whose value is Confirm Bid, or Continue followed by the
        /// HTML-escaped "&gt;" character, in any letter case; PostBid uses it to spot confirmation
        /// pages. It is built and compiled once for the class.
        /// </summary>
        static readonly Regex IsConfirmationPageRegex = new Regex(@"<input[^>]+value=""Confirm Bid""[^>]+>|<input[^>]+value=""Continue &gt;""[^>]+>", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline);
        /// <summary>
        /// Same as Reset but keeps both saved pages, so CheckRetry and DiscoverResult can still
        /// read the last responses after the counters are cleared.
        /// </summary>
        public void ResetErrorCounters() {
            intSignInAttempts = 0;
            intGetKeyAttempts = 0;
            intRedirectErrors = 0;
            intConfirmRetries = 0;
            blnBidAssistantEditResponse = false;
            blnBService = false;
        }
    }
}
