/*
 * Parses eBay pages held as HTML strings. It pulls the high bidder and feedback rating from a bid
 * history page, and follows "See full description" links to fetch and trim a listing description.
 * It collects item numbers from watch list pages, fetching further pages itself, and from seller
 * or bid lists, where it hands the next page's URL back to the caller. It also recognises login
 * and verification-code pages. Most parsers try a Scraper product or an HtmlAgilityPack XPath
 * first, then fall back to regexes and string searches for older markup. Much of the string code
 * keeps positions 1-based (IndexOf + 1, so 0 means not found) and subtracts 1 again before each
 * search or Substring2 call.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Data.SqlServerCe;
using System.Reflection;
using System.Linq;
using ScrapeEngine;

using HtmlAgilityPack;

namespace ZalreTec
{
    public partial class AuctionParser
    {
		
        // PARSE high bidder-----------------------------------
        public static bool GetEbayHighBidderNVI(string strHtmlBidHist, ref string strHighBidderRating, ref string strHighBidder)
        {
			// Null or empty input returns false before either ref value is touched.
			if (string.IsNullOrEmpty(strHtmlBidHist)) {
				return false;
			}
			
			int startIndex;
			int endIndex;
			
			IDictionary<string,object> result;


			// The scraper product is tried first. If it succeeds but yields neither both string
			// values nor the private-listing text, control falls through to the regex and string
			// searches below without logging anything.
			if (Scraper.GetProduct("highBidderAndRating", strHtmlBidHist, out result)) {
				
				// Both values must be present, non-null and strings; one of them alone is not
				// used.
				if (result.ContainsKey("highBidder") && result["highBidder"] != null
				    && result["highBidder"] is String && result.ContainsKey("highBidderRating") 
				    && result["highBidderRating"] != null && result["highBidderRating"] is String) {
					strHighBidder = result["highBidder"] as String;
					strHighBidderRating = result["highBidderRating"] as String;
				     return true;
				} else if (result.ContainsKey("highBidderElementText") 
				    && result["highBidderElementText"] != null 
				    && result["highBidderElementText"] is String
				    && (result["highBidderElementText"] as String).Contains("private listing")){
				     	// A private listing hides the bidder, so a fixed marker name and an empty
				     	// rating are returned in place of real values.
				     	strHighBidder = "PRIVATE AUCTION";
    							strHighBidderRating = string.Empty;
				     	return true;
				}

			} else {
				// Only a failed GetProduct call is logged; an incomplete result is not.
				Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Failed scraping scrape product: highBidderAndRating");
			}
			
			// if that didn't work the old fashioned way
            Regex hiBidderRating0124 = new Regex(@"<table[^>]*>.*?<tr[^>]*>\s*" + 
            		@"<th[^>]*>.+?</th>\s*" + 
            		@"<th[^>]*>.+?Bidder.+?</th>\s*" +
            		@"<th[^>]*>.*?Bid\sAmount.*?</th>\s*" +
            		@"<th[^>]*>.*?Bid\sTime.*?</th>\s*" + 
            		@"<th[^>]*>.*?</th>\s*" +
            		@"</tr>\s*" +
            		@"<tr[^>]*>\s*" + 
            		@"<td[^>]*>.*?</td>\s*" + 
            		@"<td[^>]*>.+?Member\sId\:\s?</[^>]+>([^<]+)<.+?feedBackScore[^>]*>(\d+)<.+?</td>");
            // The pattern needs the bid table's header row (a first column, then Bidder, Bid
            // Amount, Bid Time and one more) followed by the first data row. Group 1 is the text
            // after the "Member Id:" label and group 2 the digits inside the feedBackScore
            // element. Without RegexOptions.Singleline, '.' stops at newlines, so the table must
            // sit on one line of the HTML.
            Match hiBidderRating0124Match = hiBidderRating0124.Match(strHtmlBidHist);
            if (hiBidderRating0124Match.Success)
            {
            	// Only the first data row is read, so the first bidder listed in the table is
            	// returned as the high bidder.
            	strHighBidder = hiBidderRating0124Match.Groups[1].Value;
            	strHighBidderRating = hiBidderRating0124Match.Groups[2].Value;
            	return true;
            } else {
            
            
	            //
	            // new type bid result with specific highbidder website --------------
	            //
	            startIndex = strHtmlBidHist.IndexOf("http://myworld.ebay.com/", 0, StringComparison.CurrentCultureIgnoreCase) + 1 + 24;
	            // The search above gives the 1-based position just past the 24-character profile
	            // URL prefix. A miss gives -1 + 25 = 24, and a hit at index 100 gives 125, hence
	            // the test against 24.
	            if (startIndex > 24)
	            {
	                    Regex memberIdLabel = new Regex(@"Member\sId\:\s?</[^>]+>");
	                    // Matching starts from startIndex - 1 to convert the 1-based position back
	                    // to a 0-based index. If no Member Id label follows, memberIdMatch.Index and
	                    // Length are both 0, so startIndex becomes 0.
	                    Match memberIdMatch = memberIdLabel.Match(strHtmlBidHist,startIndex - 1);
	                    // From here startIndex is a 0-based index just past the label, unlike the
	                    // 1-based values around it.
	                    startIndex = memberIdMatch.Index + memberIdMatch.Length;
	
	                    // endIndex is the 0-based start of the next closing tag, so the name is
	                    // the text between the label and that tag. Math.Max keeps the start at 0
	                    // when no label matched.
	                    endIndex = strHtmlBidHist.IndexOf("</", Math.Max(startIndex - 1, 0));
	                  
	                    // key_word is 1-based and is 0 when the older-style profile link is
	                    // absent.
	                    int key_word = strHtmlBidHist.IndexOf("?ViewBidderProfile&amp;mode=1") + 1;
	
	                    // The label must lie before the older-style profile link. When that link
	                    // is missing, key_word is 0 and this branch cannot run, so the page goes
	                    // to the older parsing below.
	                    if(memberIdMatch.Success && startIndex < key_word)
	                    {
	                        // Both positions are 0-based here, so no adjustment is made.
	                        strHighBidder = MyExtensions.Substring2(strHtmlBidHist, startIndex, endIndex - startIndex);
	                        // highBidderRating
	                        startIndex = strHtmlBidHist.IndexOf("userid=", endIndex -1 , StringComparison.CurrentCultureIgnoreCase) + 1 + 7;
	                        startIndex = strHtmlBidHist.IndexOf(">", startIndex -1, StringComparison.CurrentCultureIgnoreCase) + 1 + 1;
	                        endIndex = strHtmlBidHist.IndexOf("</", startIndex - 1, StringComparison.CurrentCultureIgnoreCase) + 1;
	
	                        strHighBidderRating = MyExtensions.Substring2(strHtmlBidHist, startIndex - 1, endIndex - startIndex);
	                        return true;
	                    }
	                    // The newer layout did not match, so startIndex is reset and the older
	                    // layout below is tried.
	                    startIndex = 0;
	            }
	            else
	                startIndex = 0;
	
	
	            if (startIndex == 0)
	            {
	
	                // Older layout: the bidder name follows a bold label inside the link that
	                // carries this profile query.
	                startIndex = strHtmlBidHist.IndexOf("?ViewBidderProfile&amp;mode=1") + 1;
	
	                if (startIndex > 0)
	                {
	                    // The + 4 skips "</b>", so the name is the text from there up to the
	                    // following "</a>".
	                    startIndex = strHtmlBidHist.IndexOf("</b>", startIndex - 1) + 1 + 4;
	                    endIndex = strHtmlBidHist.IndexOf("</a>", startIndex - 1) + 1;
	                    strHighBidder = MyExtensions.Substring2(strHtmlBidHist, startIndex - 1, endIndex - startIndex);
	
	                    // highBidderRating
	                    startIndex = strHtmlBidHist.IndexOf("<noscript><a>", endIndex - 1, StringComparison.CurrentCultureIgnoreCase) + 1 + 13;
	
	                    // 13 is the length of "<noscript><a>", so a miss leaves startIndex at
	                    // exactly 13 and the rating is skipped.
	                    if (startIndex > 13)
	                    {
	                        endIndex = strHtmlBidHist.IndexOf("</", startIndex - 1) + 1;
	                        strHighBidderRating = MyExtensions.Substring2(strHtmlBidHist, startIndex - 1, endIndex - startIndex);
	
	                        // When the link text read is the word "Details" (case-sensitive), the
	                        // name is taken again from the profile URL link, and the rating from
	                        // the userid= link after it, as in the newer layout.
	                        if (strHighBidder == "Details")
	                        {
	                            startIndex = strHtmlBidHist.ToLower().IndexOf("http://myworld.ebay.com/", 0) + 1 + 24;
	                            if (startIndex > 24)
	                            {
	                                // The + 3 skips the `/">` that closes the profile link, so the
	                                // name is the link text.
	                                startIndex = strHtmlBidHist.IndexOf("/\">", startIndex - 1) + 1 + 3;
	                                endIndex = strHtmlBidHist.IndexOf("</", startIndex - 1) + 1;
	                                strHighBidder = MyExtensions.Substring2(strHtmlBidHist, startIndex - 1, endIndex - startIndex);
	                                // highBidderRating
	                                startIndex = strHtmlBidHist.ToLower().IndexOf("userid=", endIndex - 1) + 1 + 7;
	                                startIndex = strHtmlBidHist.ToLower().IndexOf(">", startIndex - 1) + 1 + 1;
	                                endIndex = strHtmlBidHist.ToLower().IndexOf("</", startIndex - 1) + 1;
	
	                                strHighBidderRating = MyExtensions.Substring2(strHtmlBidHist, startIndex - 1, endIndex - startIndex);
	                            }
	                        }
	                    }
	                    // A feedBackScore element anywhere in the page overrides any rating read
	                    // above with the text between its next '>' and '<'.
	                    startIndex = strHtmlBidHist.IndexOf("feedBackScore", StringComparison.CurrentCultureIgnoreCase) + 1;
	
	                    if (startIndex > 0)
	                    {
	                        startIndex = strHtmlBidHist.IndexOf(">", startIndex - 1, StringComparison.CurrentCultureIgnoreCase) + 1 + 1;
	                        // startIndex > 1 and endIndex > 0 confirm that each delimiter was
	                        // found before the rating is replaced.
	                        if (startIndex > 1)
	                        {
	                            endIndex = strHtmlBidHist.IndexOf("<", startIndex - 1, StringComparison.CurrentCultureIgnoreCase) + 1;
	                            if (endIndex > 0)
	                            {
	                                strHighBidderRating = MyExtensions.Substring2(strHtmlBidHist, startIndex - 1, endIndex - startIndex);
	                            }
	
	                        }
	                    }
	                    // True is returned once the profile link was found, even if no rating text
	                    // was located; in that case the rating keeps the value the caller passed
	                    // in.
	                    return true;
	                }
	                else
	                {
	                    // With no profile link, the page is checked for private-listing text. True
	                    // is returned either way, so a page matching no layout leaves both ref
	                    // values as the caller passed them.
	                    startIndex = strHtmlBidHist.ToLower().IndexOf("private listing", StringComparison.CurrentCultureIgnoreCase) + 1;
	
	                    if (startIndex > 0)
	                    {
	                        strHighBidder = "PRIVATE AUCTION";
	                        strHighBidderRating = string.Empty;
	
	                    }
	                    return true;
	                }
	            }
	            else
	                return false;
            }
        }



        /// <summary>
        /// Follows the "See full description" link in a listing page. If the fetched page holds
        /// another such link, that link is followed too, and the final page is trimmed with
        /// RemoveUselessHTML. An empty string comes back when the first page has no link, a URL is
        /// blank, a fetch throws WebException or UriFormatException, or nothing was fetched.
        /// </summary>
        internal static string GetOriginalListingPage(string html, EBaySession session)
        {
            string url = "";
            string orgHtml = "";
            // Group 1 captures the href of an anchor whose text is "See full description"; the
            // words may be separated by any whitespace and case is ignored.
            string regexPattern = @"<a\s+href=""([^""]+)""[^>]*>See\s+full\s+description</a>";
            Match regexMatch = Regex.Match(html, regexPattern, RegexOptions.IgnoreCase);

            if (regexMatch.Success)
            {
                url = regexMatch.Groups[1].Value;

            }
            else
                return "";
            // The captured group cannot be empty but may be only whitespace, which this check
            // rejects.
            if (!string.IsNullOrEmpty(url.Trim()))
            {
                // HTML-encoded ampersands are decoded so the query string is sent as real
                // separators.
                url = url.Replace("&amp;", "&").Trim();

                try
                {
                    orgHtml = session.GetPage(url);

                }
                catch (System.Net.WebException ex)
                {
                    Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), ex.Message + " Url: '" + url + "'");
                    return "";
                }
				catch (UriFormatException) {
					Logger.LogParsingError(System.Reflection.MethodBase.GetCurrentMethod(), "Invalid url scraped: " + url);
					return "";
				}
				catch (Exception ex)
                {
                    // Other exceptions are only logged. orgHtml stays empty, the second search
                    // below finds nothing, and the method returns an empty string.
                    Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), ex.Message);
                }

                // Second hop: the fetched page is searched for the same link, which may lead on to
                // the full text.
                regexMatch = Regex.Match(orgHtml, regexPattern, RegexOptions.IgnoreCase);

                // Without a second link, the first fetched page is kept and trimmed.
                if (regexMatch.Success)
                {
                    url = regexMatch.Groups[1].Value;

                    if (!string.IsNullOrEmpty(url.Trim()))
                    {
                        url = url.Replace("&amp;", "&").Trim();
                        try
                        {
                            orgHtml = session.GetPage(url);

                        }
                        catch (System.Net.WebException ex)
                        {
                            Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), ex.Message + " Url: '" + url + "'");
                            return "";
                        }
						catch (UriFormatException) {
							Logger.LogParsingError(System.Reflection.MethodBase.GetCurrentMethod(), "Invalid url scraped: " + url);
							return "";
						}
						catch (Exception ex)
                        {
                            // If this second fetch throws, orgHtml still holds the first fetched
                            // page, which is then trimmed and returned.
                            Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), ex.Message);
                        }
                    }
                    else
                        return "";

                }
            }
            else
                return "";

            if (!string.IsNullOrEmpty(orgHtml))
            {
                // Trimming is applied only to fetched content; the listing page passed in is never
                // returned.
                return RemoveUselessHTML(orgHtml);
            }
            return "";
        }

        /// <summary>
        /// Cuts the page at the first marker found from a fixed list and returns only the text
        /// before it; with no marker the whole page is returned. The list starts with three element
        /// markers, then description anchors and headings, a "Recommendations for you" div, and
        /// finally a seller-responsibility phrase.
        /// </summary>
        public static string RemoveUselessHTML(string completeHTML)
        {
            int qPos = 0;

            // The first three markers use the 0-based Match.Index, so a marker at position 0
            // counts as not found and the search moves on to the next marker.
            Match m = Regex.Match(completeHTML, "id=\"qa_cr\"");

            if (m.Success)
                qPos = m.Index;
            else
            {
                m = Regex.Match(completeHTML, "asqMain", RegexOptions.IgnoreCase);
                if (m.Success)
                    qPos = m.Index;
                else
                {
                    m = Regex.Match(completeHTML, "id=\"FootPanel\"");
                    if (m.Success)
                        qPos = m.Index;
                }

            }

            string thePart = "";
            if (qPos == 0)
            {
                // From here IndexOf + 1 is used, giving 0 on a miss, and the cut keeps the
                // marker's first character. A marker at index 500 gives qPos 501, so the first 501
                // characters are kept. Upper-casing both sides makes these checks
                // case-insensitive.
                qPos = completeHTML.ToUpper().IndexOf("<a name=\"description".ToUpper()) + 1;
            }
            if (qPos == 0)
            {
                qPos = completeHTML.ToUpper().IndexOf("<A NAME=\"DESC\">") + 1;
            }
            if (qPos == 0)
            {
                // This heading is matched case-sensitively, unlike its neighbours.
                qPos = completeHTML.IndexOf("<b>Vehicle Description</b>") + 1;
            }
            if (qPos == 0)
            {
                qPos = completeHTML.ToUpper().IndexOf("<B>DESCRIPTION</B>") + 1;
            }

            if (qPos == 0)
            {
                // Matches a div whose attributes contain "vi-recs" and whose text is
                // "Recommendations for you", case ignored.
                string dumpDivPattern = @"<div[^>]*vi\-recs[^>]*>Recommendations\sfor\syou</div>";
                Match dumpDivMatch = Regex.Match(completeHTML, dumpDivPattern, RegexOptions.IgnoreCase);
                if (dumpDivMatch.Success)
                {
                    // Match.Index is 0-based, so here the cut falls exactly before the div.
                    qPos = dumpDivMatch.Index;
                }
            }

            if (qPos == 0)
            {
                // Last marker tried; everything after its first character is dropped.
                qPos = completeHTML.IndexOf("Seller assumes all responsibility") + 1;

                if (qPos > 0)
                {
                    thePart = MyExtensions.Substring2(completeHTML, 0, qPos);
                }
                else
                {

                    // No marker of any kind was found, so the page is returned unchanged.
                    thePart = completeHTML;
                }
            }
            else
                thePart = MyExtensions.Substring2(completeHTML ,0, qPos);

            return thePart;
        }

		

        // PARSE watch list page and get and navigate through the items
        public static bool ValidateWatchListPage(string html)
        {
            // Upper-casing both sides makes each check case-insensitive. Either notice rejects the
            // page, and it is logged under the MassAdd category.
            if (html.ToUpper().Contains("<b>Page Not Responding</b>".ToUpper()))
            {
                Logger.LogInformation(MethodBase.GetCurrentMethod(), " Page Not Responding error returned for GET_LIST_PAGE.", LogCategory.MassAdd);
                return false;
            }

            if (html.ToUpper().Contains("If you are seeing this page, your browser settings prevent you from automatically redirecting to a new URL".ToUpper()))
            {
                Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Received step 2 redirect", LogCategory.MassAdd);
                return false;
            }



            // Any page without either notice is accepted, including one holding no items.
            return true;

        }
        
        /// <summary>
        /// Collects distinct numeric item numbers from a watch list page, then fetches and parses
        /// following pages until enough are gathered, no Next link remains, or retries run out.
        /// pageCount rises by one per page fetched. retryCount is shared through ref and compared
        /// against five, so attempts counted before the call use up the same budget.
        /// </summary>
        public static ICollection<string> GetItemsFromWatchList(string watchListPage, EBaySession session, int limit, ref int pageCount, ref int retryCount)
        {
            int pos1 = -1;
            // The set removes duplicates across every page parsed in this call.
            HashSet<string> itemNums = new HashSet<string>();
            // Counts redirect notices on next-page fetches; it is local, so its limit of 10
            // applies per call.
            int wierdCaptchaRetryCount = 0;

            Match match;

            int pos11;

            int nextCommandPos;
            int tempInt;
            int elPos;
            string itemNum = "";
            string templateLink;

            
            bool tryAgain = true;
            // Each pass parses whatever page watchListPage holds. A pass that fetches a next page
            // sets tryAgain, so the loop parses that page too.
            while (tryAgain)
            {
                tryAgain = false;

                Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Parsing eBay items from a watch list page", LogCategory.MassAdd);

                string item_href = "";
                
                
                HtmlAgilityPack.HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(watchListPage);

                // Selects every anchor anywhere below the div with id itIn.
                string xpathExpr = "//div[@id='itIn']/descendant::a";
				
                HtmlNodeCollection aNodes = doc.DocumentNode.SelectNodes(xpathExpr);
                
                
                // This counts only items added during the current pass, so the limit check below
                // applies per page, while items from earlier pages stay in itemNums.
                int htmlagilitypackCount = 0;
                
                if (aNodes != null) {
					foreach(HtmlAgilityPack.HtmlNode node in aNodes) 
					{
						if(htmlagilitypackCount >= limit) 
						{
							break;
						}
						
						item_href = node.GetAttributeValue("href", "");
						
						if(item_href != "")
						{
							itemNum = GetAuctionNumberFromURL(item_href, false);
							
							// Hrefs whose extracted value is not numeric are skipped without
							// counting toward the limit.
							if (ModMain.IsNumeric(itemNum)) 
							{
								if(! itemNums.Contains(itemNum)){
									htmlagilitypackCount++;
									itemNums.Add(itemNum);
								}
							}
						}
					}
                }
				
                // The string-search fallback runs only while the set is still empty. After one
                // page has yielded items, later pages are read only through the XPath above.
                if (itemNums.Count == 0)
                {
                    // pos1 becomes the 1-based start of the list, found from the first heading
                    // present; 0 means none was found.
                    pos1 = watchListPage.ToUpper().IndexOf(">ACTIONS</".ToUpper()) + 1;
                    if (!(pos1 > 0))
                    {

                        pos1 = watchListPage.IndexOf("Items I\'m Watching</strong>") + 1;
                        if (pos1 == 0)
                        {
                            pos1 = watchListPage.IndexOf("Items I\'m Watching</span>") + 1;
                        }
                        if (pos1 == 0)
                        {
                            pos1 = watchListPage.IndexOf("Buying : Watching</span>") + 1;
                        }
                        if (pos1 == 0)
                        {
                            pos1 = watchListPage.IndexOf(">Buying : Watching<") + 1;
                        }
                        if (pos1 == 0)
                        {
                            pos1 = watchListPage.IndexOf("><b>Page ") + 1;
                        }
                        if (pos1 == 0)
                        {
                            pos1 = watchListPage.IndexOf(">Watching</h2>") + 1;
                        }
                        
                        
                    }

                    // ppos bounds the scan: only markers at or before it are read.
                    int ppos = 0;
                    Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Checkpoint 11", LogCategory.MassAdd);
                    if (pos1 > 0)
                    {
                        // pos1 is 1-based, so pos1 - 1 starts the search at the heading itself.
                        ppos = watchListPage.ToLower().IndexOf(">next</a>", pos1 - 1) + 1;

                        if (!(ppos > 0))
                        {
                            // A "check all" label after the heading marks the end of the page's
                            // list.
                            ppos = watchListPage.ToLower().IndexOf("check all</label>", pos1 - 1) + 1;
                            if (ppos > 0)
                            {
                                Logger.LogInformation(MethodInfo.GetCurrentMethod(), "End of Watch Page Completed", LogCategory.MassAdd);
                            }
                        }
                    }
                    if (!(ppos > 0))
                    {
                        Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Checkpoint 11", LogCategory.MassAdd);
                        ppos = 0;



                        if (ppos == 0)
                        {
                            // pos1 - 1 converts the 1-based position. When pos1 is 0, the search
                            // starts at 0, because a start index of -1 would throw
                            // ArgumentOutOfRangeException.
                            if (pos1 == 0)
                                ppos = watchListPage.IndexOf("If you are bidding on a watch item", pos1) + 1;
                            else
                                ppos = watchListPage.IndexOf("If you are bidding on a watch item", pos1 - 1) + 1;
                        }
                        Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Checkpoint 12", LogCategory.MassAdd);
                        if (ppos == 0)
                        {
                            if (pos1 == 0)
                                ppos = watchListPage.IndexOf(">Go to page </span>", pos1) + 1;
                            else
                                ppos = watchListPage.IndexOf(">Go to page </span>", pos1 - 1) + 1;
                        }
                        if (ppos == 0)
                        {
                            if (pos1 == 0)
                                ppos = watchListPage.ToLower().IndexOf(">next</a>", pos1) + 1;
                            else
                                ppos = watchListPage.ToLower().IndexOf(">next</a>", pos1 - 1) + 1;
                        }

                        if (ppos == 0)
                        {
                            // With no end marker at all, 1000000 lets the scan run through any
                            // page shorter than that.
                            ppos = 1000000;
                        }
                    }

                    bool dupCheck = false;

                    // Matches the itIn div, any run of line breaks or text-only spans inside it,
                    // and then the first anchor; the named group url captures its href.
                    const string regD = @"<div\s+id=""itIn"">\s*((\s*<br></br>\s*)|(\s*<br>\s*)|(\s*<span[^>]*>[^<]*</span>\s*))*<a[^<]*href=""(?<url>[^""]+)""";
                    Regex itemUrlRegex = new Regex(regD, RegexOptions.IgnoreCase);

                    match = itemUrlRegex.Match(watchListPage, pos1);


                    if (match.Success)
                    {
                        // pos1 becomes the 0-based start of the captured href.
                        pos1 = match.Groups["url"].Index;
                        item_href = match.Groups["url"].Value;
                        dupCheck = true;
                    }
                    else
                        pos1 = watchListPage.IndexOf(">Member id", pos1 + 1 - 1) + 1;
                    // Three values that are not numeric stop the scan, so an unexpected layout
                    // cannot produce a long run of bad values.
                    int itemNumExtractFail = 0;

                    // Scanning stops when markers run out, the limit is met, the end bound is
                    // passed, or three extractions fail.
                    while (pos1 != 0 && itemNums.Count < limit && pos1 <= ppos && itemNumExtractFail < 3)
                    {
                        // dupCheck is true while pos1 came from the regex; otherwise pos1 points
                        // at a ">Member id" marker.
                        if (dupCheck)
                        {
                            itemNum = GetAuctionNumberFromURL(item_href, false);

                            if (ModMain.IsNumeric(itemNum))
                            {
                                if (!(itemNums.Contains(itemNum)))
                                {
                                    itemNums.Add(itemNum);
                                }
                            }
                            else
                                itemNumExtractFail++;
                            // Moving past the href makes the next regex match find the following
                            // anchor, not the same one.
                            pos1 = pos1 + item_href.Length;
                            match = itemUrlRegex.Match(watchListPage, pos1);

                            if (match.Success)
                            {
                                pos1 = match.Groups["url"].Index;
                                item_href = match.Groups["url"].Value;
                                dupCheck = true;
                            }
                            else
                            {
                                dupCheck = false;
                                pos1 = watchListPage.IndexOf(">Member id", pos1 + 1 - 1) + 1;
                            }

                        }
                        else
                        {
                            pos11 = pos1 + 10;

                            if (pos11 > 10)
                            {
                                // Looks backwards from the marker for the nearest preceding item
                                // query, since the number is read from the link before the member
                                // id.
                                nextCommandPos = watchListPage.LastIndexOf("?ViewItem&amp;", pos1 - 1) + 1;

                                if (nextCommandPos > 0)
                                {
                                    // This is the 1-based position of the first digit; 5 is the
                                    // length of "item=", so a miss leaves nextCommandPos at 5.
                                    nextCommandPos = watchListPage.LastIndexOf("item=", pos1 - 1) + 1 + 5;
                                }
                                if (nextCommandPos > 5)
                                {
                                    tempInt = watchListPage.IndexOf("&", nextCommandPos - 1) + 1;
                                    if (tempInt == 0)
                                    {
                                        tempInt = watchListPage.ToUpper().IndexOf("\">SEE BID".ToUpper(), nextCommandPos - 1) + 1;
                                    }
                                    // When the '&' lies more than 13 characters past the start,
                                    // the end is taken at the next "&amp;ssPageName" instead,
                                    // matched case-insensitively.
                                    if (tempInt > nextCommandPos + 13)
                                    {
                                        tempInt = watchListPage.ToUpper().IndexOf("&AMP;SSPAGENAME".ToUpper(), nextCommandPos - 1) + 1;
                                    }
                                    // A relisted-item link leaves itemNum unchanged, so the value
                                    // read on an earlier step is checked again.
                                    if (MyExtensions.Substring2(watchListPage, tempInt, 50).Contains("View Relisted Item"))
                                    {
                                    }
                                    else
                                    {
                               
                                        // For "item=1234567890&": nextCommandPos is one past
                                        // "item=" (1-based), tempInt is the '&' (1-based), and the
                                        // length 10 yields "1234567890".
                                        itemNum = MyExtensions.Substring2(watchListPage, nextCommandPos - 1, tempInt - nextCommandPos);
                                    }
                                    if (ModMain.IsNumeric(itemNum))
                                    {
                                        if (!(itemNums.Contains(itemNum)))
                                        {

                                            itemNums.Add(itemNum);
                                        }


                                    }

                                }
                            }
                            else
                            {
                                itemNumExtractFail++;
                            }

                            // IndexOf from pos1 starts one character past the current 1-based
                            // marker, so the same marker is not found again.
                            pos1 = watchListPage.IndexOf(">Member id", pos1 + 1 - 1) + 1;

                        }
                    }
                }

                // The page is logged with the parsing error so an unrecognised layout can be
                // inspected.
                if (itemNums.Count == 0)
                    Logger.LogParsingError(MethodInfo.GetCurrentMethod(), "No items were found", watchListPage, "watchList.html");

                // The search needs a closing quote directly before ">Next</a>", which locates a
                // Next link.
                elPos = watchListPage.ToUpper().IndexOf("\"" + ">Next</a>".ToUpper()) + 1;
                bool zRetry;
                if (itemNums.Count < limit && elPos > 0)
                {
                    // The + 9 skips `<A HREF="` (eight characters plus the opening quote).
                    // templateLink is then the href up to "View=WatchingNext". For `<a
                    // href="P&amp;View=WatchingNext...">` it becomes "P&".
                    tempInt = watchListPage.ToUpper().LastIndexOf("<A HREF=", elPos - 1) + 1 + 9;
                    if (tempInt > 9)
                    {
                        elPos = watchListPage.ToUpper().IndexOf("VIEW=WATCHINGNEXT", tempInt - 1) + 1;
                    }
                    templateLink = MyExtensions.Substring2(watchListPage, tempInt - 1, elPos - tempInt);
                    templateLink = templateLink.Replace("&amp;", "&");

                    // retry to load page if it fails
                    zRetry = true;

                    while (zRetry)
                    {
                        zRetry = false;
                        // Every retry path subtracts one again, so pageCount rises only once per
                        // page.
                        pageCount = pageCount + 1;
                        try
                        {
                            // The fixed query string, starting with View=WatchingNext, replaces
                            // the part of the href cut off above.
                            watchListPage = ModMain.Instance.WebClient.GetRequest(templateLink + "View=WatchingNext&Column=TimeLeft&CurrentPage=MyeBayNextWatching&ssPageName=STRK:ME:PAGE&StoreCatFilter=0&SubmitAction.ChangePage=x&FormatFilter=AllFormat#GoTo240");

                        }
                        catch (System.Net.WebException webEx)
                        {

                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), webEx.Message + " url: '" + templateLink + "View=WatchingNext&Column=TimeLeft&CurrentPage=MyeBayNextWatching&ssPageName=STRK:ME:PAGE&StoreCatFilter=0&SubmitAction.ChangePage=x&FormatFilter=AllFormat#GoTo240'", LogCategory.MassAdd);
                            // retryCount is never reset, so failures on different pages share the
                            // same limit of five.
                            retryCount = retryCount + 1;
                            if (retryCount < 5)
                            {

                                Logger.LogInformation(MethodInfo.GetCurrentMethod(), " Retrying (" + retryCount + ")...", LogCategory.MassAdd);

                                pageCount = pageCount - 1;
                                zRetry = true;

                                // After the retries run out, the items gathered so far are
                                // returned.
                                continue;
                            }
                            else
                            {
                                Logger.LogInformation(MethodInfo.GetCurrentMethod(), " Maximum retries reached", LogCategory.MassAdd);
                                return itemNums;
                            }
                        }
                        catch (InvalidProxyException ex)
                        {
                            // Proxy failures take the same retry path and use the same budget as
                            // network errors.
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), ex.Message);
                            retryCount = retryCount + 1;
                            if (retryCount < 5)
                            {

                                Logger.LogInformation(MethodInfo.GetCurrentMethod(), " Retrying (" + retryCount + ")...", LogCategory.MassAdd);
                                pageCount = pageCount - 1;
                                zRetry = true;
                                continue;
                            }
                            else
                            {
                                Logger.LogWarning(MethodInfo.GetCurrentMethod(), " Maximum retries reached");
                                return itemNums;
                            }
                        }


                        // When the retries are spent, this notice is only logged, and the page is
                        // still parsed on the next pass.
                        if (!(watchListPage.ToUpper().IndexOf("<b>Page Not Responding</b>".ToUpper()) < 0))
                        {
                            Logger.LogInformation(MethodInfo.GetCurrentMethod(), " Page Not Responding error returned for GET_NEXT_PAGE.", LogCategory.MassAdd);


                            retryCount = retryCount + 1;
                            if (retryCount < 5)
                            {

                                Logger.LogInformation(MethodInfo.GetCurrentMethod(), " Retrying (" + retryCount + ")...", LogCategory.MassAdd);

                                pageCount = pageCount - 1;
                                zRetry = true;
                                continue;
                            }
                            else
                                Logger.LogWarning(MethodInfo.GetCurrentMethod(), " Maximum retries reached", LogCategory.MassAdd);
                        }

                       

                        // Redirect notices are retried up to 10 times per call. There is no
                        // continue here because nothing in the loop follows this check.
                        if (watchListPage.ToUpper().Contains("If you are seeing this page, your browser settings prevent you from automatically redirecting to a new URL".ToUpper()))
                        {
                            wierdCaptchaRetryCount++;

                            Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  Received step 3 redirect " + wierdCaptchaRetryCount, LogCategory.MassAdd);

                            if (wierdCaptchaRetryCount < 10)
                            {
                                Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Retrying...", LogCategory.MassAdd);

                                pageCount = pageCount - 1;
                                zRetry = true;
                            }
                            else
                                Logger.LogWarning(MethodInfo.GetCurrentMethod(), "  MAX STEP 3 REDIRECTS REACHED!", LogCategory.MassAdd);
                        }


                    }


                    // The newly fetched page is parsed on the next pass, adding its items to the
                    // same set.
                    tryAgain = true;
                }
            }
            return itemNums;
        }
        // PARSE item numbers from a user's bid list or sellers item list

        public static StringCollection GetItemsFromSellerOrUserBidList(string page, int limit, out string nextPageUrl)
        {
            // Scans a seller or bid list page for ";item=" links and returns numbers that are not
            // already in the current item collection and not repeated on the page. When the page
            // ran out before the limit, nextPageUrl is set from the "&gt;&gt;" link; otherwise it
            // stays empty.
            StringCollection itemNums = new StringCollection();
            StringDictionary temp = new StringDictionary();

            // pos1 is 1-based; starting at 1 makes the first search begin at index 0.
            int pos1 = 1;
            int tempInt1 = 0;
            int tempInt2 = 0;

            string itemNum = "";
            nextPageUrl = "";

            int pos11 = 0;

            int dCount = 0;



            while (pos1 != 0 && itemNums.Count < limit)
            {

                pos1 = page.IndexOf(";item=", pos1 - 1) + 1;

                if (pos1 > 0)
                {

                    // 6 is the length of ";item=", so tempInt1 is the 1-based position of the
                    // first character of the value.
                    tempInt1 = pos1 + 6;
                    // tempInt2 is the 1-based position of the closing quote. For `;item=123"` the
                    // length tempInt2 - tempInt1 is 3, so the value is "123".
                    tempInt2 = page.IndexOf("\"", tempInt1 - 1) + 1;
                    itemNum = MyExtensions.Substring2(page, tempInt1 - 1, tempInt2 - tempInt1);
                    itemNum = itemNum.Replace(Environment.NewLine, "");
                    // A value longer than 20 characters means the closing quote was far away, so
                    // the value is cut again at the next "&amp;".
                    if (itemNum.Length > 20)
                    {
                        tempInt2 = page.IndexOf("&amp;", tempInt1 - 1) + 1;
                        itemNum = MyExtensions.Substring2(page, tempInt1 - 1, tempInt2 - tempInt1);
                        itemNum = itemNum.Replace(Environment.NewLine, "");
                    }
                    // Anything from a '#' on is dropped, so a fragment after the number is not
                    // kept.
                    pos11 = itemNum.IndexOf("#") + 1;

                    if (pos11 > 0)
                        itemNum = MyExtensions.Substring2(itemNum, 0, pos11 - 1);


                    // A value is kept only if a closing table row follows it somewhere later in
                    // the page.
                    pos11 = page.ToUpper().IndexOf("</TR>", tempInt1 - 1) + 1;
                    if (pos11 != 0)
                    {
                        itemNum = ModMain.RemoveNonNumeric(ref itemNum);
                        // Keeps only values that are numeric, not the "...." text, not already
                        // tracked in the current items, and not seen earlier on this page.
                        if ((itemNum != "....") && (!(ModMain.Instance.ItemCollectionController.CurrentItems.Exists(itemNum.Trim())) && (!(temp.ContainsKey(itemNum.Trim()))) && !string.IsNullOrEmpty(itemNum.Trim()) && ModMain.IsNumeric(itemNum.Trim())))
                        {
                            dCount = dCount + 1;

                            itemNums.Add(itemNum);
                            // temp is keyed by the trimmed number, so a number repeated later on
                            // the page is skipped.
                            temp.Add(itemNum.Trim(), itemNum);
                        }

                    }

                    // The next search then starts one character past the current match, so each
                    // link is read once.
                    pos1 = pos1 + 1;
                }

            }

            if (itemNums.Count > 0)
            {
                // pos1 is 0 only when the scan reached the end of the page. A next page is looked
                // for only then, only while under the limit, and only when this page yielded
                // items.
                if ((pos1 == 0) && (itemNums.Count < limit))
                {

                    // Captures the href of the link whose text is the encoded "&gt;&gt;", a double
                    // right arrow.
                    const string nextRegexStr = "href=\"(?<url>[^\"]+)\"[^>]*>\\&gt;\\&gt;</a>";
                    Regex nextRegex = new Regex(nextRegexStr);


                    Match nextMatch = nextRegex.Match(page);

                    if (nextMatch.Success) 
                    {
                        nextPageUrl = nextMatch.Groups["url"].Value;
                        // Line breaks inside the attribute are removed and encoded ampersands
                        // decoded before the URL goes back to the caller.
                        nextPageUrl = nextPageUrl.Replace("\r", "");
                        nextPageUrl = nextPageUrl.Replace("\n", "");
                        nextPageUrl = nextPageUrl.Replace("&amp;", "&");
                        Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Getting next page of listings", LogCategory.MassAdd);

					}
                    else
                    {
                        Logger.LogInformation(MethodInfo.GetCurrentMethod(), "No more pages found (a)", LogCategory.MassAdd);

                    }
                }
                else
                {
                    Logger.LogInformation(MethodInfo.GetCurrentMethod(),"No more pages found (b)", LogCategory.MassAdd );
                }
            }
            return itemNums;
        }
		
		
		
		#region eBay Platform Page Checkers
        
        internal static bool IsLoginPage(string page)
        {
        	bool result; 
        	// The success flag from GetProduct is discarded, so the answer is whatever value it
        	// writes to result.
        	Scraper.GetProduct<bool>("isLoginPage", "isLoginPage", page, out result);
        	return result;
        }

        internal static bool IsCaptchaBlockPage(string page)
        {
        	HtmlAgilityPack.HtmlDocument doc = new HtmlDocument();
        	doc.LoadHtml(page);
        	
        	// Only h1 elements below the div with id AreaTitle are checked.
        	HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes("//div[@id='AreaTitle']/descendant::h1");
        	
        	if (nodes != null) {
	        	foreach(HtmlNode n in nodes) {
	        		// The heading must contain "Enter a verification code to continue", with any
	        		// whitespace between the words and case ignored.
	        		if (Regex.IsMatch(n.InnerText, "Enter\\s+a\\s+verification\\s+code\\s+to\\s+continue", RegexOptions.IgnoreCase | RegexOptions.Compiled))
	        		{
	        			return true;
	        		}
	        	}
	        	// No matching heading means the page is not treated as a verification-code page.
	        	return false;
        	} else {
        		return false;
        	}
        }
        
        #endregion
    }
}
