/*
 * Pulls auction facts out of raw eBay item, bid and bid-history page HTML by string searching: the
 * time left on an item, the seller name and rating, the bid form's key and uiid values, and
 * whether the user's own bid was just outbid. Most lookups turn IndexOf results into 1-based
 * positions by adding 1, so a missing marker yields 0, or the skip offset added to it. Substring2
 * is then given a 0-based start and a character count. GetTimeLeft tries a scraper product first
 * and then a cascade of page layouts, returning at the first that yields text with a time unit.
 * ParseKey hands off to getUIID to fill the uiid by reference, GetBidHistoryPage passes the
 * fetched page through CleanHTML, and HtmlDecode turns numeric and named entities back into
 * characters.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace ZalreTec
{
	public partial class AuctionParser
	{
		/// <summary>
		/// Returns the remaining time as display text, or a fixed label such as "Auction Ended",
		/// "Buy-it-now auction" or "Item Ended", and logs a warning when the result is empty.
		/// blnNotAnAuction is only consulted at the very end, when no "Time left" label exists at
		/// all.
		/// </summary>
		public static string GetTimeLeft(string strHTML, bool blnNotAnAuction) {
			string strResult;
			
			// A successful scraper product wins outright and skips every fallback below, including
			// the ended and Buy It Now checks.
			if (Scraper.GetProduct("timeLeft", "timeLeft", strHTML, out strResult))
			{
				return strResult;
			}
			
			int lngStart = 0;
			int lngMarker = 0;
			string strTimeLeft = "";
			int tempIndex = 0;

			// The ended notice is checked before any time label, so a page carrying it reports
			// "Auction Ended" even if it still shows a time.
			lngMarker = strHTML.ToUpper().IndexOf("Bidding has ended on this item".ToUpper());
			if (lngMarker >= 0) {
				strTimeLeft = "Auction Ended";
                strTimeLeft = ModMain.CleanNOBR(ref strTimeLeft);
                if (string.IsNullOrEmpty(strTimeLeft)) Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), " *Unable to find time left", LogCategory.ItemRefresh);
				return strTimeLeft;
			}
			
			// Buy It Now is reported only when the page has no "Time left:" label, so an auction
			// that also offers Buy It Now falls through to the time parsing below.
			lngMarker = strHTML.ToUpper().IndexOf("Time left:".ToUpper());
			if (lngMarker == -1) {
				lngMarker = strHTML.ToUpper().IndexOf(">Buy It Now<".ToUpper());
				if (lngMarker >= 0) {
					strTimeLeft = "Buy-it-now auction";
                    strTimeLeft = ModMain.CleanNOBR(ref strTimeLeft);
                    if (string.IsNullOrEmpty(strTimeLeft)) Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), " *Unable to find time left, detected item is a Buy-it-now item", LogCategory.ItemRefresh);
					return strTimeLeft;
				}
			}
			
			string strHTMLSection = "";
			string strHTMLRemainder = "";

			strHTMLSection = strHTML;
			// The marker is i + 9, where i is the 0-based index of the 10-character "vi-is1-tml",
			// so the prefix cut below stops just before its final "l". A missing marker gives 8,
			// and the > 10 test also rejects a hit at index 0 or 1.
			lngMarker = strHTMLSection.ToUpper().IndexOf("vi-is1-tml".ToUpper()) + 1 + 8;
			if (lngMarker > 10) {
				strHTMLRemainder = MyExtensions.Substring2(strHTMLSection, 0, lngMarker);
				// Replace removes that prefix, and any other copy of it, leaving text that starts
				// with the rest of the opening tag, such as l">.
				strHTMLSection = strHTMLSection.Replace(strHTMLRemainder, "");
				// Everything from the first "(" onward is dropped, keeping only the text before
				// the bracketed part.
				lngMarker = strHTMLSection.IndexOf("(") + 1;
				strHTMLRemainder = strHTMLSection.Substring(lngMarker - 1);
                strHTMLSection = strHTMLSection.Replace(strHTMLRemainder, "");
                // Only complete tags are stripped; the half tag at the front has lost its "<", so
                // it survives this step.
                var rex = @"(<(/?[^>]+)>)";
                Regex myReg = new Regex(rex, RegexOptions.IgnoreCase);
                var ms = myReg.Matches(strHTMLSection);
                foreach (Match match in ms)
                {
                    strHTMLSection = strHTMLSection.Replace(match.Value, "");
                }
                // The half tag is skipped by cutting after its ">"; with no ">" the marker is 1
                // and the whole section is kept. Example: l">1d 4h <span>(Sat...) becomes l">1d 4h
                // <span> after the bracket cut, l">1d 4h after tag stripping, and finally "1d 4h".
                lngMarker = strHTMLSection.IndexOf(">") + 1 + 1;
				strHTMLSection = strHTMLSection.Substring(lngMarker - 1);
				// lngMarker is at least 1 here, so once the marker was found this branch returns
				// and none of the later layouts are tried.
				if (lngMarker > 0) {
					strTimeLeft = strHTMLSection;
					strTimeLeft = strTimeLeft.Trim();
					strTimeLeft = strTimeLeft.Replace("\t", "");
					strTimeLeft = SingleSpace(strTimeLeft);
                    strTimeLeft = ModMain.CleanNOBR(ref strTimeLeft);
                    if (string.IsNullOrEmpty(strTimeLeft)) Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), " *Unable to find time left", LogCategory.ItemRefresh);
					return strTimeLeft;
				}
			}
			
			// The labels are tried in turn, so the marker is nonzero exactly when at least one of
			// the three labels is present, and then points at the first label found.
			lngMarker = strHTML.ToUpper().IndexOf(">END TIME:<".ToUpper()) + 1;
			if (lngMarker == 0) lngMarker = strHTML.ToUpper().IndexOf("TIME LEFT:<".ToUpper()) + 1;
			if (lngMarker == 0) lngMarker = strHTML.ToUpper().IndexOf("TIME REMAINING:<".ToUpper()) + 1;
			// Standard
			if (lngMarker > 0) {
				// lngStart is the 1-based position just after the first "(" following the label,
				// and a missing "(" gives 1. tempIndex is the 1-based position of the next ")", so
				// the text between the brackets is taken: ">End Time:< ... (2 days 3 hours)"
				// yields "2 days 3 hours".
				lngStart = strHTML.IndexOf("(", lngMarker - 1) + 1 + 1;
				if (lngStart > lngMarker + 1) {
					tempIndex = strHTML.IndexOf(")", lngStart - 1) + 1;
					if (tempIndex > lngStart) {
						strTimeLeft = MyExtensions.Substring2(strHTML, lngStart - 1, tempIndex - lngStart);
						strTimeLeft = strTimeLeft.Trim();
						strTimeLeft = strTimeLeft.Replace("\t", "");
						strTimeLeft = SingleSpace(strTimeLeft);
					}
				}
			}
			// A stage's text is accepted only if it names a time unit. Otherwise strTimeLeft keeps
			// its value and the next layout is tried, which overwrites it only when all of that
			// layout's markers are found.
			if (strTimeLeft.ToUpper().Contains("WEEK") || strTimeLeft.ToUpper().Contains("DAY") || strTimeLeft.ToUpper().Contains("HOUR") || strTimeLeft.ToUpper().Contains("MINUTE") || strTimeLeft.ToUpper().Contains("MINS") || strTimeLeft.ToUpper().Contains("SECS") || strTimeLeft.ToUpper().Contains("SECOND")) {
				if (!string.IsNullOrEmpty(strTimeLeft)) {
                    strTimeLeft = ModMain.CleanNOBR(ref strTimeLeft);
                    if (string.IsNullOrEmpty(strTimeLeft)) Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), " *Unable to find time left", LogCategory.ItemRefresh);
					return strTimeLeft;
				}
			}

            lngMarker = strHTML.ToUpper().IndexOf(">End Time:<".ToUpper()) + 1;
			if (lngMarker > 0) {
				// 18 is the length of the empty-colour bold font tag, so lngStart lands on the
				// first character after it; a missing tag gives 18, which the check rejects.
				lngStart = strHTML.ToUpper().IndexOf("<b><font color=\"\">".ToUpper(), lngMarker - 1) + 1 + 18;
				if (lngStart > lngMarker + 18) {
					tempIndex = strHTML.ToUpper().IndexOf("</FONT>", lngStart - 1) + 1;
					if (tempIndex > lngStart) {
						strTimeLeft = MyExtensions.Substring2(strHTML, lngStart - 1, tempIndex - lngStart);
						strTimeLeft = strTimeLeft.Trim();
						strTimeLeft = strTimeLeft.Replace("\t", "");
						strTimeLeft = SingleSpace(strTimeLeft);
					}
				}
			}
			if (strTimeLeft.ToUpper().IndexOf("WEEK") >= 0 || strTimeLeft.ToUpper().IndexOf("DAY") >= 0 || strTimeLeft.ToUpper().Contains("HOUR") || strTimeLeft.ToUpper().IndexOf("MINUTE") >= 0 || strTimeLeft.ToUpper().IndexOf("MINS") >= 0 || strTimeLeft.ToUpper().IndexOf("SECS") >= 0 || strTimeLeft.ToUpper().IndexOf("SECOND") >= 0) {
				if (!string.IsNullOrEmpty(strTimeLeft)) {
                    strTimeLeft = ModMain.CleanNOBR(ref strTimeLeft);
                    if (string.IsNullOrEmpty(strTimeLeft)) Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), " *Unable to find time left", LogCategory.ItemRefresh);
					return strTimeLeft;
				}
			}

            lngMarker = strHTML.ToUpper().IndexOf(">End Time:<".ToUpper()) + 1;
			if (lngMarker > 0) {
				// Same layout as above but with the red font tag, whose length is 25.
				lngStart = strHTML.ToUpper().IndexOf("<b><font color=\"#ff0000\">".ToUpper(), lngMarker - 1) + 1 + 25;
				if (lngStart > lngMarker + 18) {
					tempIndex = strHTML.ToUpper().IndexOf("</FONT>", lngStart - 1) + 1;
					if (tempIndex > lngStart) {
						strTimeLeft = MyExtensions.Substring2(strHTML, lngStart - 1, tempIndex - lngStart);
						strTimeLeft = strTimeLeft.Trim();
						strTimeLeft = strTimeLeft.Replace("\t", "");
						strTimeLeft = SingleSpace(strTimeLeft);
					}
				}
			}
			if (strTimeLeft.ToUpper().IndexOf("WEEK") >= 0 || strTimeLeft.ToUpper().IndexOf("DAY") >= 0 || strTimeLeft.ToUpper().Contains("HOUR") || strTimeLeft.ToUpper().IndexOf("MINUTE") >= 0 || strTimeLeft.ToUpper().IndexOf("MINS") >= 0 || strTimeLeft.ToUpper().IndexOf("SECS") >= 0 || strTimeLeft.ToUpper().IndexOf("SECOND") >= 0) {
				if (!string.IsNullOrEmpty(strTimeLeft)) {
                    strTimeLeft = ModMain.CleanNOBR(ref strTimeLeft);
                    if (string.IsNullOrEmpty(strTimeLeft)) Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), " *Unable to find time left", LogCategory.ItemRefresh);
					return strTimeLeft;
				}
			}

			lngMarker = strHTML.ToUpper().IndexOf("<span id=\"DetailsTimeLeft\">".ToUpper()) + 1;
			if (lngMarker > 0) {
				// The <nobr> must begin within 100 positions of the span, so an unrelated <nobr>
				// further down the page is not taken.
				lngStart = strHTML.ToUpper().IndexOf("<nobr>".ToUpper(), lngMarker - 1) + 1 + 6;
				if (lngStart > lngMarker + 6 && lngStart < lngMarker + 100) {
					tempIndex = strHTML.ToUpper().IndexOf("</nobr>".ToUpper(), lngStart - 1) + 1;
					if (tempIndex > lngStart) {
						strTimeLeft = MyExtensions.Substring2(strHTML, lngStart - 1, tempIndex - lngStart);
						strTimeLeft = strTimeLeft.Trim();
						strTimeLeft = strTimeLeft.Replace("\t", "");
						strTimeLeft = SingleSpace(strTimeLeft);
					}
				}
			}
			if (strTimeLeft.ToUpper().IndexOf("WEEK") >= 0 || strTimeLeft.ToUpper().IndexOf("DAY") >= 0 || strTimeLeft.ToUpper().Contains("HOUR") || strTimeLeft.ToUpper().IndexOf("MINUTE") >= 0 || strTimeLeft.ToUpper().IndexOf("MINS") >= 0 || strTimeLeft.ToUpper().IndexOf("SECS") >= 0 || strTimeLeft.ToUpper().IndexOf("SECOND") >= 0) {
				if (!string.IsNullOrEmpty(strTimeLeft)) {
                    strTimeLeft = ModMain.CleanNOBR(ref strTimeLeft);
                    if (string.IsNullOrEmpty(strTimeLeft)) Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), " *Unable to find time left", LogCategory.ItemRefresh);
					return strTimeLeft;
				}
			}
			
			// Ended pages are recognised here only after every time layout above failed to yield a
			// unit word.
			if (strHTML.IndexOf(">This item has ended") >= 0) {
				strTimeLeft = "Item Ended";
                strTimeLeft = ModMain.CleanNOBR(ref strTimeLeft);
                if (string.IsNullOrEmpty(strTimeLeft)) Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), " *Unable to find time left", LogCategory.ItemRefresh);
				return strTimeLeft;
			}
			
			// A purchased item is labelled "Item Ended" but still goes through the final CleanNOBR
			// and empty check.
			if (strHTML.IndexOf("Item has been purchased with") >= 0) {
				strTimeLeft = "Item Ended";
			} else {
				// Classic CGI
				lngMarker = strHTML.IndexOf("Time left") + 1;
				if (lngMarker == 0) {
					lngMarker = strHTML.IndexOf("T  ime left") + 1;
				}
				if (lngMarker != 0) {
					// Moves the marker past the first <B> after the label; a value of 3 means no
					// <B> followed it.
					lngMarker = strHTML.ToUpper().IndexOf("<B>", lngMarker - 1) + 1 + 3;
					if (lngMarker == 3) {
						Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), "Unable to find time left", LogCategory.ItemRefresh);
					} else {
						// The first three ended phrases are looked for only in the 100 characters
						// after the <B>, while the last two are looked for anywhere in the page.
						if (MyExtensions.Substring2(strHTML, lngMarker - 1, 100).Contains("Auction Ended") || MyExtensions.Substring2(strHTML, lngMarker - 1, 100).Contains("Item has ended") || MyExtensions.Substring2(strHTML, lngMarker - 1, 100).Contains("Auction has ended") || strHTML.Contains("This auction has ended") || strHTML.Contains("Bidding is closed for this item")) {
							strTimeLeft = "Item Ended";
							tempIndex = 1;
						} else {
							lngStart = lngMarker;
							// The time is the trimmed text from just after <B> up to the next "<".
							tempIndex = strHTML.IndexOf("<", lngMarker - 1) + 1;
							strTimeLeft = MyExtensions.Substring2(strHTML, lngStart - 1, tempIndex - lngStart).Trim();
							// If that text has no unit or "end" word, the value is re-read from
							// the first <TD> after the plain "Time left" label; a value of 4 below
							// means no <TD> followed.
							if (!strTimeLeft.ToLower().Contains("hour") && !strTimeLeft.ToLower().Contains("min") && !strTimeLeft.ToLower().Contains("day") && !strTimeLeft.ToLower().Contains("sec") && !strTimeLeft.ToLower().Contains("end")) {
								lngMarker = strHTML.IndexOf("Time left") + 1;
								if (lngMarker != 0) {
									lngMarker = strHTML.ToUpper().IndexOf("<TD>", lngMarker - 1) + 1 + 4;
									if (lngMarker == 4) {
										Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), " *Unable to find time left", LogCategory.ItemRefresh);
									} else {
										lngStart = lngMarker;
										tempIndex = strHTML.IndexOf("<", lngMarker - 1) + 1;
										strTimeLeft = MyExtensions.Substring2(strHTML, lngStart - 1, tempIndex - lngStart).Trim();
									}
								}
							}
						}
					}
				} else {
					// With no time label at all, non-auction listings are either ended or get an
					// empty string, which triggers the warning below.
					if (blnNotAnAuction) {
						if (strHTML.IndexOf("Ended:") >= 0) {
							strTimeLeft = "Item Ended";
						} else if (strHTML.IndexOf(">This item has ended") >= 0) {
							strTimeLeft = "Item Ended";
						} else if (strHTML.IndexOf("<b>Item has ended </b>") >= 0) {
							strTimeLeft = "Item Ended";
						} else {
							strTimeLeft = "";
						}
					} else {
						if (strHTML.IndexOf("Ended:") >= 0) {
							strTimeLeft = "Item Ended";
						} else {
							// For auctions the two spaced label spellings are tried in turn,
							// taking the trimmed text after the next <b> up to the following "<";
							// if neither spelling is present, strTimeLeft stays empty.
							lngMarker = strHTML.IndexOf("Time le ft:") + 1;
							if (lngMarker == 0) {
								lngMarker = strHTML.IndexOf("Time lef  t:") + 1;
								if (lngMarker == 0) {
								} else {
									lngStart = strHTML.IndexOf("<b>", lngMarker - 1) + 1 + 3;
									tempIndex = strHTML.IndexOf("<", lngStart - 1) + 1;
									strTimeLeft = MyExtensions.Substring2(strHTML, lngStart - 1, tempIndex - lngStart).Trim();
								}
							} else {
								lngStart = strHTML.IndexOf("<b>", lngMarker - 1) + 1 + 3;
								tempIndex = strHTML.IndexOf("<", lngStart - 1) + 1;
								strTimeLeft = MyExtensions.Substring2(strHTML, lngStart - 1, tempIndex - lngStart).Trim();
							}
						}
					}
				}
			}
            // Every path that reaches here runs through CleanNOBR and logs a warning when the
            // result is empty.
            strTimeLeft = ModMain.CleanNOBR(ref strTimeLeft);
            if (string.IsNullOrEmpty(strTimeLeft)) Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), " *Unable to find time left", LogCategory.ItemRefresh);
			return strTimeLeft;
		}
		
		/// <summary>
		/// Reads the time left from a different page layout, without CleanNOBR and without the
		/// fixed ended labels that GetTimeLeft produces. An empty string means no time was found,
		/// and any exception is logged and also gives an empty string.
		/// </summary>
		public static string GetTimeLeftNVI(string strHTML, bool blnNotAnAuction, string pAuctionNumber) {
			string strTimeLeft = "";
			int lngMarker = 0;
			string strTemp = "";
			int lngStart = 0;
			int lngEnd = 0;

			try {
				// The id="timeLeft" element must come after the ">Time left:<" label. Its text
				// runs from the first ">" after the id to the next "</", and is then trimmed,
				// stripped of tabs and single-spaced.
				lngMarker = strHTML.ToUpper().IndexOf(">Time left:<".ToUpper()) + 1;
				if (lngMarker > 0) {
					lngMarker = strHTML.IndexOf("id=\"timeLeft\"", lngMarker - 1) + 1;
					if (lngMarker > 0) {
						lngStart = strHTML.IndexOf(">", lngMarker - 1) + 1 + 1;
						lngEnd = strHTML.IndexOf("</", lngStart - 1) + 1;
						if (lngEnd > lngStart) {
							strTemp = MyExtensions.Substring2(strHTML, lngStart - 1, lngEnd - lngStart);
							strTemp = strTemp.Trim();
							strTemp = strTemp.Replace("\t", "");
							strTemp = SingleSpace(strTemp);
							return strTemp;
						}
					}
				}
				// This fallback takes the text between the first ">" after "vi-is1-tml" and the
				// next "<", and does not trim it.
				lngMarker = strHTML.ToLower().IndexOf("vi-is1-tml") + 1;
				if (lngMarker > 0) {
					lngStart = strHTML.ToLower().IndexOf(">", lngMarker - 1) + 1 + 1;
					if (lngStart > 1) {
						lngEnd = strHTML.ToLower().IndexOf("<", lngStart - 1) + 1;
						strTemp = MyExtensions.Substring2(strHTML, lngStart - 1, lngEnd - lngStart);
					}
				} else if (strHTML.ToLower().IndexOf(">sign in to your account</h2>") >= 0) {
					strTemp = "";
				} else {
					strTemp = "";
					// Other pages also give an empty result; when a verification-code prompt is
					// present, the page HTML is passed to the logger together with the auction
					// number plus ".htm".
					lngMarker = strHTML.ToUpper().IndexOf("Please enter the verification code in the image".ToUpper()) + 1;
					if (lngMarker > 0) {
						Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), "Potential eBay Changes OR eBay Captcha Block", strHTML, pAuctionNumber + ".htm");
					}
				}
				return strTemp;
			} catch (Exception exc) {
				Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), exc);
				strTemp = "N/A";
			}
			return strTimeLeft;
		}
        
        // Pre: Give it the HTML of an EBay auction page and 'seller' and 'sellerRating' variable to stuff it in
        // Post: Parses the seller username from the HTML and places it in the 'seller' parameter. 
		public static bool ParseEbaySeller(string inputHtml, out string seller, out int sellerRating) {
            // These defaults are what callers see when nothing is found, or when no rating is
            // available.
            seller = "";
            sellerRating = -1;

            System.Collections.Generic.IDictionary<string, object> auctionInfo;
            if(Scraper.GetProduct("sellerAndRating", inputHtml, out auctionInfo))
            {
                // The "as" cast yields null if the product stores the seller as something other
                // than a string; the rating is read only when the product supplies one.
                seller = auctionInfo["seller"] as string;
                if (auctionInfo.ContainsKey("sellerRating"))
                {
                    sellerRating = (int)auctionInfo["sellerRating"];
                }
                return true;
            }
            else
            {
                // The parsing error is logged even when the regex fallback below then succeeds.
                Logger.LogParsingError(System.Reflection.MethodBase.GetCurrentMethod(), "Seller and rating scrape product could not be found", inputHtml, "sellerAndRating.html");
                // Group 4 is the lazily matched text of the first <span> after the "Member id"
                // link text; groups 1 to 3 are the optional <b> and </b> tags around it. This path
                // never sets a rating, so sellerRating stays -1.
                string regex1= @"Seller\:</td><td><div[^>]*><a[^>]*>(<b[^>]*>)?Member\sid\s?(</b>)?(<b[^>]*>)?<span[^>]*>(.*?)</span>";
                Match m = System.Text.RegularExpressions.Regex.Match(inputHtml, regex1);
                if(m.Success)
                {
                	seller = m.Groups[4].Value;
                    return true;
                }
                else return false;
            }
   		}

		// Pre:  Gives HTML of ebay auction page
		// Post:  Parse the key value from the HTML. Also puts the uiid value into the UIID parameter
		public static string ParseKey(string strHTML, ref string strUIID, AuctionsDataSet.AuctionRow pAuc) {

			string strKey = "";
			string strValue = "";
			int lngStart = 0;
			int lngEnd = 0;
			bool keyError2 = false;

			try {
				// Three key formats are tried in turn: name=key value=, name="key" value= and
				// <KEY>. The attribute offsets are the marker length plus one, which skips the
				// value's opening quote, while <KEY> uses its bare length. A missing marker
				// therefore leaves lngStart equal to exactly that offset.
				lngStart = strHTML.IndexOf("name=key value=") + 1;
				lngStart += 16;
				if (lngStart == 16) {
					lngStart = strHTML.IndexOf("name=\"key\" value=") + 1;
					lngStart += 18;
				} else {
					// keyError2 ends up true whenever one of the attribute forms was found,
					// selecting "> as the end marker; it stays false only for the <KEY> element
					// form, which ends at </KEY>.
					keyError2 = true;
				}
				if (lngStart == 18) {
					lngStart = strHTML.IndexOf("<KEY>") + 1;
					lngStart += 5;
				} else {
					keyError2 = true;
				}
				// When no key format is found, the placeholder "XXX" is returned, but the uiid is
				// still looked up.
				if (lngStart == 5) {
					// eBay may have modified the Key attribute, it doesn't seem to matter... but does seem to affect the success of first and second bid when there is only one HTML page request
					Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "  Key error #1. Possible that eBay no longer requires this key. Resuming...", LogCategory.Bid);
					strKey = "XXX";
					getUIID(strHTML, ref strUIID, lngStart, lngEnd);
					return strKey;
				}
				if (keyError2) {
					lngEnd = strHTML.IndexOf("\">", lngStart - 1) + 1;
				} else {
					lngEnd = strHTML.IndexOf("</KEY>", lngStart - 1) + 1;
				}
				// A missing end marker also returns "XXX" after the uiid lookup; each
				// non-exception exit calls getUIID, while the exception handler does not.
				if (lngEnd == 0) {
					Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), "  Key error #2", LogCategory.Bid);
					strKey = "XXX";
					getUIID(strHTML, ref strUIID, lngStart, lngEnd);
					return strKey;
				}
				// Example: name="key" value="abc"> puts lngStart on the "a" and lngEnd on the
				// closing quote, so the length is 3 and the key is abc.
				strValue = MyExtensions.Substring2(strHTML, lngStart - 1, lngEnd - lngStart);
				strKey = strValue;
				
				getUIID(strHTML, ref strUIID, lngStart, lngEnd);
				
				return strKey;
			} catch (Exception exc) {
				Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), exc);
				return "XXX";
			}
		}
		
		/// <summary>
		/// Fills strUIID only when a value is found and leaves it unchanged otherwise; "Completed"
		/// is logged either way.
		/// </summary>
		private static void getUIID(string strHTML, ref string strUIID, int lngKeyStart, int lngKeyEnd) {
			// First form, matched in any case: name="uiid" VALUE="...". The offset 19 is the
			// 18-character marker plus its opening quote, and the value runs to the next quote; a
			// missing marker gives 19.
			lngKeyStart = strHTML.ToUpper().IndexOf("name=\"uiid\" VALUE=".ToUpper()) + 1 + 19;
			if (lngKeyStart > 19) {
				lngKeyEnd = strHTML.IndexOf("\"", lngKeyStart - 1) + 1;
				if (lngKeyEnd > 19) {
					strUIID = MyExtensions.Substring2(strHTML, lngKeyStart - 1, lngKeyEnd - lngKeyStart);
				} else {
					Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), "  uiid error #2", LogCategory.Bid);
				}
			} else {
				// Second form: the value attribute comes before the name attribute. The search
				// therefore goes backward from just after name="uiid" to the nearest VALUE=, then
				// skips it and its quote (offset 7).
				lngKeyStart = strHTML.ToUpper().IndexOf("name=\"uiid\"".ToUpper()) + 1 + 1;
				if (lngKeyStart > 1) {
					lngKeyStart = strHTML.ToUpper().LastIndexOf("VALUE=", lngKeyStart - 1) + 1 + 7;
					if (lngKeyStart > 7) {
						lngKeyEnd = strHTML.IndexOf("name", lngKeyStart - 1) + 1;
						if (lngKeyEnd > 0) {
							// The length stops two characters before "name", dropping the closing
							// quote and the space: value="abc" name="uiid" gives abc.
							strUIID = MyExtensions.Substring2(strHTML, lngKeyStart - 1, lngKeyEnd - 2 - lngKeyStart);
						}
					}
				} else {
					Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "  uiid error #1", LogCategory.Bid);
				}
			}
            Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "  Completed", LogCategory.Bid);
        }
		
		// Cleans up a HTML page replacting weird characters and things
		public static string CleanHTML(string strHTML) {
			string strReturn = "";
			try {
				// A space followed by a line break is replaced as a unit, so it becomes one space
				// rather than two. Only Environment.NewLine sequences and carriage returns are
				// turned into spaces, and tabs (character 9) are removed outright.
				strReturn = strHTML.Replace(string.Empty.PadLeft(1) + Environment.NewLine, " ");
				strReturn = strReturn.Replace(Environment.NewLine, " ");
				strReturn = strReturn.Replace(string.Empty.PadLeft(1) + "\r", " ");
				strReturn = strReturn.Replace("\r", " ");
				strReturn = strReturn.Replace(System.Convert.ToString((char)9), "");
				return strReturn;
			} catch (Exception exc) {
				// A null input throws inside the try, is logged here, and gives an empty string.
				Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), exc);
			}
			return strReturn;
		}
		
		/// <summary>
		/// Fetches the bid history page for itemNumber through the given session and returns it
		/// after CleanHTML. A failed request is logged as a warning and leaves strData empty, so an
		/// empty string comes back rather than an exception.
		/// </summary>
		public static string GetBidHistoryPage(string itemNumber, EBaySession session) {
			string strBidHistory = "";
			string strURL = "";
			string strData = "";
			string strCheck = "";
			try {
				strURL = "http://offer.ebay.com/ws/eBayISAPI.dll?ViewBids&item=" + itemNumber;
				
				try {
					strData = session.GetPage(strURL, false);
				} catch (System.Net.WebException Exc) {
					Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), Exc.Message + " Url: '" + strURL + "'");
				} catch (Exception Exc) {
					Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), Exc.Message);
				}
				// Only the first 350 characters are checked for sign-in markers; a sign-in page is
				// logged as an error but still cleaned and returned to the caller.
				strCheck = MyExtensions.Substring2(strData, 0, 350);
				if (strCheck.IndexOf("<!--srcId: SignIn-->", 0, StringComparison.CurrentCultureIgnoreCase) + 1 > 0 || strCheck.IndexOf("<title>Welcome to eBay</title>", 0, StringComparison.CurrentCultureIgnoreCase) + 1 > 0) {
					Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), "Sign In Page returned");
				}
				strBidHistory = CleanHTML(strData);
				return strBidHistory;
			} catch (Exception Exc) {
				Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), Exc);
			}
			return strBidHistory;
		}
		
		// Determine if we have been outbid
		public static bool CheckBidHistoryForOutBid(string itemNumber, string eBayUsername, bool blnMatureAudiences) {
			bool blnResult = false;
			int lngMarker = 0;
			string strBidTime = "";
			int lngBeginPos = 0;
			int lngEndPos = 0;
			string strURL = "";
			string strResult = "";
			string strBidDateMinus = "";
			string strBidDatePlus = "";
			string strCurrentDate = "";
			try {
				// Determine the current date/time
				DateTime t = TimeSynchronizer.EbayTime;
				// The fixed-width yyyyMMddHHmmss format makes string comparison follow
				// chronological order, which the window test below relies on.
				strCurrentDate = t.ToString("yyyyMMddHHmmss");
				
				strURL = "http://cgi6.ebay.com/aw-cgi/eBayISAPI.dll?ViewBids&item=" + itemNumber;
				try {
					// Only web and proxy errors return false here; any other failure reaches the
					// outer handler, which also leaves the result false.
					strResult = ModMain.Instance.WebClient.GetRequest(strURL);
				} catch (System.Net.WebException webExc) {
					Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), webExc.Message + " url: '" + strURL + "'");
					return false;
				} catch (InvalidProxyException invalidProxyExc) {
					Logger.LogWarning(System.Reflection.MethodBase.GetCurrentMethod(), invalidProxyExc.Message);
					return false;
				}
				// The username search is case-sensitive and uses the first occurrence; the bid
				// time is the text after the next 43-character "Display time of bid" comment
				// marker, up to the following "<".
				lngMarker = strResult.IndexOf(eBayUsername) + 1;
				if (lngMarker == 0) {
					Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "ID " + eBayUsername + " not found on Bid History page", LogCategory.ItemRefresh);
					blnResult = false;
					return blnResult;
				}
				
				lngBeginPos = strResult.IndexOf("Display time of bid if it is provided **-->", lngMarker - 1) + 1 + 43;
				// 43 is the marker length, so equality means the marker was not found after the
				// username.
				if (lngBeginPos == 43) {
					Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Unable to determine start position of bid time on Bid History page", LogCategory.ItemRefresh);
					blnResult = false;
					return blnResult;
				}
				
				lngEndPos = strResult.IndexOf("<", lngBeginPos - 1) + 1;
				if (lngEndPos == 0) {
					Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Unable to determine end position of bid time on Bid History page", LogCategory.ItemRefresh);
					blnResult = false;
					return blnResult;
				}
				
				strBidTime = MyExtensions.Substring2(strResult, lngBeginPos - 1, lngEndPos - lngBeginPos);
				// Time-zone suffixes are removed before parsing, so the time is read as an
				// unqualified value in the current culture.
				strBidTime = strBidTime.Replace("PST", "").Trim();
				strBidTime = strBidTime.Replace("PDT", "").Trim();
				DateTime parsedBidtime;
				if (DateTime.TryParse(strBidTime, out parsedBidtime) == false) {
					Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Problem determining bid time on Bid History page", LogCategory.ItemRefresh);
					blnResult = false;
					return blnResult;
				}
				
                // Example: a bid at 10:00:00 gives a window whose strings end in 095930 and 100030
                // on the same date, so the user counts as outbid when the eBay clock falls between
                // those inclusive bounds.
                t = Convert.ToDateTime(strBidTime);
                t = t.AddSeconds(-30);
				strBidDateMinus = t.ToString("yyyyMMddHHmmss");
                t = Convert.ToDateTime(strBidTime);
				t = t.AddSeconds(30);
				strBidDatePlus = t.ToString("yyyyMMddHHmmss");
				
				if (strCurrentDate.CompareTo(strBidDateMinus) >= 0 && strCurrentDate.CompareTo(strBidDatePlus) <= 0) {
					Logger.LogInformation(System.Reflection.MethodBase.GetCurrentMethod(), "Bid found on Bid History page - it was out-bid", LogCategory.ItemRefresh);
					blnResult = true;
				} else {
					blnResult = false;
				}
				
				return blnResult;
			} catch (Exception exc) {
				Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), exc);
			}
			return blnResult;
		}

		/// <summary>
		/// Decodes only the entities handled below and trims the result; other entities pass
		/// through unchanged. A null input or any other exception is logged and gives an empty
		/// string.
		/// </summary>
		public static string HtmlDecode(string str)
		{
			string strReturn = "";
			string strSafe = "";
			char strChar = '\x0';
			int w = 0;
			string theString = "";
            ASCIIEncoding enc = new ASCIIEncoding();
        
			try
			{
				// Each listed character is decoded from its numeric form by using its ASCII code.
				// For example, '$' decodes "&#36;" and ' ' decodes "&#32;".
				strSafe = "$`~^()+[]{}*?%&;<>|\\' \"";
                for (w = 1; w <= strSafe.Length; w++)
                {
                    strChar = strSafe.Substring(w - 1, 1)[0];
                    // GetBytes on the single character gives its ASCII code, which is written in
                    // decimal between "&#" and ";".
                    theString = "&#" + Convert.ToString(enc.GetBytes(new char[] { strChar })[0]) + ";";
                    str = str.Replace(theString, Convert.ToString(strChar));
                }
                
				// Line breaks are removed rather than turned into spaces, so the words on either
				// side of one join together.
				str = str.Replace(Environment.NewLine, "");
				// Trim after each replace means a space decoded from "&#160;" at either end is
				// removed too.
				str = str.Replace("&#39;", "'").Trim();
				str = str.Replace("&#34;", "\"").Trim();
				str = str.Replace("&#38;", "&").Trim();
				str = str.Replace("&#60;", "<").Trim();
				str = str.Replace("&lt;", "<").Trim();
				str = str.Replace("&#62;", ">").Trim();
				str = str.Replace("&gt;", ">").Trim();
				str = str.Replace("&#160;", " ").Trim();
				str = str.Replace("&#161;", "¡").Trim();
				str = str.Replace("&#162;", "¢").Trim();
				str = str.Replace("&#163;", "£").Trim();
				str = str.Replace("&#165;", "¥").Trim();
				str = str.Replace("&#166;", "¦").Trim();
				str = str.Replace("&#167;", "§").Trim();
				str = str.Replace("&#169;", "©").Trim();
				str = str.Replace("&#174;", "®").Trim();
				str = str.Replace("&#176;", "°").Trim();
				str = str.Replace("&#188;", "¼").Trim();
				str = str.Replace("&#189;", "½").Trim();
				str = str.Replace("&#190;", "¾").Trim();
				str = str.Replace("&#191;", "¿").Trim();
				str = str.Replace("&#248;", "ø").Trim();
				str = str.Replace("&#37;", "%").Trim();
				// "&amp;" is decoded after the other entities, so "&amp;lt;" becomes "&lt;" here
				// and is then turned into "<" by the repeat on the next lines.
				str = str.Replace("&amp;", "&").Trim();
				str = str.Replace("&gt;", ">").Trim();
				str = str.Replace("&lt;", "<").Trim();
				str = str.Replace("&#x2122;", "(TM)").Trim();
				// The literal trademark sign is replaced as well, so the output uses (TM) whether
				// the page had the entity or the character.
				str = str.Replace("™", "(TM)").Trim();
				
				strReturn = str;
				return strReturn;
			}
			catch (Exception exc)
			{
				Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), exc);
				return strReturn;
			}
		}
	}
}
