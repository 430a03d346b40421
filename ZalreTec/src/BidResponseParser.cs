/*
 * Classifies the HTML returned after a bid request by searching it for known phrases, answering
 * yes or no for five outcomes: shipping restriction, not sold in the US, accepted as high bid, bid
 * amount rejected, and the review-and-confirm page. The high-bid, invalid-amount and review
 * methods follow one sequence: an optional structural check through ScrapeEngine, then a fixed run
 * of numbered phrases read from the XML settings with built-in defaults, then extra numbered
 * phrases up to a count held in the same settings. Checks run in order, and the first hit returns
 * true and logs which numbered phrase matched. The only state shared between calls is the two
 * static regex fields.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml.XPath;
using ScrapeEngine;
using System.Reflection;

namespace ZalreTec
{
	public class BidResponseParser
	{
	    /// <summary>
	    /// Case-insensitive matching ignores the page's capitalisation, and the \s+ between words
	    /// lets a phrase span line breaks or runs of spaces in the HTML.
	    /// </summary>
	    private static RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline;
		/// <summary>
		/// Built once and reused by IsUnavailableInUSResponse, since its pattern never changes.
		/// </summary>
		private static Regex NotOnUSregex =
			new Regex(@"This\s+item\s+is\s+not\s+available\s+for\s+purchase\s+on\s+eBay\s+United\s+States",
				options);

		/// <summary>
		/// True when the response says the item cannot be shipped or sent; the alternation accepts
		/// either verb, e.g. "This item cannot be sent to ...".
		/// </summary>
		public static bool IsShippingRestrictionResponse(string response)
		{
			Regex invalidShipping = 
				new Regex(@"this\s+item\s+cannot\s+be\s+(shipped|sent)", options);

			if (invalidShipping.IsMatch(response))
			{
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Matches the fixed sentence in NotOnUSregex anywhere in the response, whatever its
		/// capitalisation or spacing.
		/// </summary>
		public static bool IsUnavailableInUSResponse(string response)
		{
			if (NotOnUSregex.IsMatch(response))
			{
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Decides whether the response shows the bid was accepted as the current high bid. Every
		/// phrase test uppercases both strings and calls IndexOf, so it is a case-insensitive
		/// substring check, and a result of 0 or more means the phrase was found.
		/// </summary>
		public static bool IsHighBidResponse(string response)
		{
			string xmlValue = "";
			int semThreshold = 0;
			// Fast path: ScrapeEngine.IsMatch must report both patterns, so "hope you win" without
			// any "Congrat" text falls through to the phrase list.
			if ((ScrapeEngine.ScrapeEngine.IsMatch(response, "hope\\s+you\\s+win")) && (ScrapeEngine.ScrapeEngine.IsMatch(response, "Congrat")))
			{
				Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 'hope you win'", LogCategory.Bid);

				return true;
			}
			else
			{
				// Number of configured phrases, and only values above 11 add keys. The default of
				// 11 equals the fixed slots below, and the setting must hold an integer, or
				// Convert.ToInt32 throws.
				semThreshold = System.Convert.ToInt32(SettingsManager.GetXMLValue("BidPlacedAsHighBidStringsCount", 
					SettingsManager.gstrXMLSettings, "11"));

				// Each fixed slot reads its own setting with an English default, so the settings
				// file can replace a phrase without a code change. The slot number goes into the
				// log message.
				xmlValue = SettingsManager.GetXMLValue("BidPlacedAsHighBidString01", SettingsManager.gstrXMLSettings, 
					"You are the current high bidder");
				if (!(response.ToUpper().IndexOf(xmlValue.ToUpper()) < 0))
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 1", LogCategory.Bid);

					return true;
				}
			
				xmlValue = SettingsManager.GetXMLValue("BidPlacedAsHighBidString02", SettingsManager.gstrXMLSettings,
					"You are currently bidding on");
				if (!(response.ToUpper().IndexOf(xmlValue.ToUpper()) < 0))
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 2", LogCategory.Bid);

					return true;
				}
			
				xmlValue = SettingsManager.GetXMLValue("BidPlacedAsHighBidString03", SettingsManager.gstrXMLSettings,
					"You are the high bidder");
				if (!(response.ToUpper().IndexOf(xmlValue.ToUpper()) < 0))
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 3", LogCategory.Bid);

					return true;
				}
			
				xmlValue = SettingsManager.GetXMLValue("BidPlacedAsHighBidString04", SettingsManager.gstrXMLSettings, 
					"Your bid is confirmed!");
				if (!(response.ToUpper().IndexOf(xmlValue.ToUpper()) < 0))
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 4", LogCategory.Bid);

					return true;
				}
			
				xmlValue = SettingsManager.GetXMLValue("BidPlacedAsHighBidString05", SettingsManager.gstrXMLSettings, 
					"Congratulations! You won");
				if (!(response.ToUpper().IndexOf(xmlValue.ToUpper()) < 0))
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 5", LogCategory.Bid);

					return true;
				}
			
				xmlValue = SettingsManager.GetXMLValue("BidPlacedAsHighBidString06", SettingsManager.gstrXMLSettings, 
					"you're the first bidder. Hope you win!");
				if (!(response.ToUpper().IndexOf(xmlValue.ToUpper()) < 0))
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 6", LogCategory.Bid);

					return true;
				}
			
				// The search covers the whole raw response, markup included, so identifier-like
				// defaults such as this one match wherever they appear in tags or attributes.
				xmlValue = SettingsManager.GetXMLValue("BidPlacedAsHighBidString07", SettingsManager.gstrXMLSettings,
					"AcceptBid_HighBidder");
				if (!(response.ToUpper().IndexOf(xmlValue.ToUpper()) < 0))
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 7", LogCategory.Bid);

					return true;
				}

				xmlValue = SettingsManager.GetXMLValue("BidPlacedAsHighBidString08", SettingsManager.gstrXMLSettings,
					"you're the high bidder");
				if (!(response.ToUpper().IndexOf(xmlValue.ToUpper()) < 0))
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 8", LogCategory.Bid);

					return true;
				}

				xmlValue = SettingsManager.GetXMLValue("BidPlacedAsHighBidString09", SettingsManager.gstrXMLSettings,
					"You're currently the highest bidder");
				if (!(response.ToUpper().IndexOf(xmlValue.ToUpper()) < 0))
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 9", LogCategory.Bid);

					return true;
				}

				xmlValue = SettingsManager.GetXMLValue("BidPlacedAsHighBidString10", SettingsManager.gstrXMLSettings,
					"BidAssistant_BidConfirm_EditBid_HB");
				if (!(response.ToUpper().IndexOf(xmlValue.ToUpper()) < 0))
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 10", LogCategory.Bid);

					return true;
				}

				xmlValue = SettingsManager.GetXMLValue("BidPlacedAsHighBidString11", SettingsManager.gstrXMLSettings,
					"ViewItem_Closed_Winner_COIncomplete");
				if (!(response.ToUpper().IndexOf(xmlValue.ToUpper()) < 0))
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 11", LogCategory.Bid);

					return true;
				}

				// Extra phrases: with a count of 13, the keys BidPlacedAsHighBidString12 and
				// BidPlacedAsHighBidString13 are read, and i.ToString("00") pads to two digits so
				// the names line up with the fixed ones.
				if (semThreshold > 11)
				{
					for (int i = 12; i <= semThreshold; i++)
					{
						xmlValue = SettingsManager.GetXMLValue("BidPlacedAsHighBidString" + i.ToString("00"),
							SettingsManager.gstrXMLSettings, "");
						// Extra slots default to empty and are skipped, because IndexOf with an
						// empty string returns 0 and would match every response.
						if (!String.IsNullOrEmpty(xmlValue))
						{
							if (!(response.ToUpper().IndexOf(xmlValue.ToUpper()) < 0))
							{
								Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on " + 
									Convert.ToString(i), LogCategory.Bid);

								return true;
							}								
						}
					}
				}
			
				return false;
			}
		}

		/// <summary>
		/// Decides whether the response reports a rejected bid amount, such as one below the
		/// minimum, in the same order as IsHighBidResponse: structural checks first, then numbered
		/// phrases.
		/// </summary>
		public static bool IsInvalidBidAmountResponse(string response)
		{
			int semThreshold = 0;
			int semAttempt = 0;
			string xmlValue = "";

			//you only need to read the html of this error message
			if (ScrapeEngine.ScrapeEngine.ElementExists(response, "//div[b='error']") &&
				ScrapeEngine.ScrapeEngine.IsMatch(response, "Enter[^<]+?or\\s+more"))
			{
				// Reached when the XPath //div[b='error'] finds a div whose b child reads "error"
				// and the text also contains "Enter ... or more".
				return true;
			}
			else
			{
				// Fallback for the same message: it matches the literal HTML of the error header's
				// closing div, then a ul whose first li holds "Enter ... or more". [^<]+? keeps
				// the amount text within that one li, so any extra tag or whitespace between the
				// parts stops the match.
				string minBidPattern = @"Please\s+correct\s+the\s+following\s+errors</div><ul[^>]*><li[^>]*>Enter[^<]+?or\s+more</li>";
				Match m = Regex.Match(response, minBidPattern, RegexOptions.IgnoreCase);
				if (m.Success)
				{
					// Logs the matched HTML fragment itself, whereas the phrase checks log only a
					// slot number.
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on \"" + m.Value + "\"", LogCategory.Bid);
					return true;
				}
				
				// The default of 8 equals the fixed slots, and only a larger count reads
				// InvalidBidAmountString09 and above.
				semThreshold = System.Convert.ToInt32(SettingsManager.GetXMLValue("InvalidBidAmountStringsCount", SettingsManager.gstrXMLSettings, "8"));
				
				xmlValue = SettingsManager.GetXMLValue("InvalidBidAmountString01", SettingsManager.gstrXMLSettings, 
					"Problem with bid amount");

				if (!(response.ToUpper().IndexOf(xmlValue.ToUpper()) < 0))
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 1", LogCategory.Bid);
					return true;
				}
			
			
				xmlValue = SettingsManager.GetXMLValue("InvalidBidAmountString02", SettingsManager.gstrXMLSettings,
					"Your bid must be at least");
				if (!(response.ToUpper().IndexOf(xmlValue.ToUpper()) < 0))
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 2", LogCategory.Bid);
					return true;
				}
			
			
				xmlValue = SettingsManager.GetXMLValue("InvalidBidAmountString03", SettingsManager.gstrXMLSettings,
					"is less than the minimum bid");
				if (!(response.ToUpper().IndexOf(xmlValue.ToUpper()) < 0))
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 3", LogCategory.Bid);
					return true;
				}
			
			
				xmlValue = SettingsManager.GetXMLValue("InvalidBidAmountString04", SettingsManager.gstrXMLSettings,
					"To enter a higher maximum bid, please enter");
				if (!(response.ToUpper().IndexOf(xmlValue.ToUpper()) < 0))
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 4", LogCategory.Bid);
					return true;
				}
			
			
				// Slots 5 and 6 differ only by the space before </b>, because apart from case the
				// substring test is literal.
				xmlValue = SettingsManager.GetXMLValue("InvalidBidAmountString05", SettingsManager.gstrXMLSettings,
					"please enter <b>more than </b>");
				if (!(response.ToUpper().IndexOf(xmlValue.ToUpper()) < 0))
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 5", LogCategory.Bid);
					return true;
				}
			
			
				xmlValue = SettingsManager.GetXMLValue("InvalidBidAmountString06", SettingsManager.gstrXMLSettings,
					"please enter <b>more than</b>");
				if (!(response.ToUpper().IndexOf(xmlValue.ToUpper()) < 0))
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 6", LogCategory.Bid);
					return true;
				}
			
			
				xmlValue = SettingsManager.GetXMLValue("InvalidBidAmountString07", SettingsManager.gstrXMLSettings,
					"your new total must be higher than your current total of");
				if (!(response.ToUpper().IndexOf(xmlValue.ToUpper()) < 0))
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 7", LogCategory.Bid);
					return true;
				}


				xmlValue = SettingsManager.GetXMLValue("InvalidBidAmountString08", SettingsManager.gstrXMLSettings,
					"MakeBidErrorMinBid");
				if (!(response.ToUpper().IndexOf(xmlValue.ToUpper()) < 0))
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 8", LogCategory.Bid);
					return true;
				}

				// With a count of 10, semAttempt takes the values 9 and 10 and reads the keys
				// ending in 09 and 10. Empty values are skipped for the same reason as in
				// IsHighBidResponse.
				if (semThreshold > 8)
				{
					for (semAttempt = 9; semAttempt <= semThreshold; semAttempt++)
					{
						xmlValue = SettingsManager.GetXMLValue("InvalidBidAmountString" + semAttempt.ToString("00"),
							SettingsManager.gstrXMLSettings, "");
						if (!String.IsNullOrEmpty(xmlValue))
						{
							if (!(response.ToUpper().IndexOf(xmlValue.ToUpper()) < 0))
							{
								Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on " + 
									Convert.ToString(semAttempt), LogCategory.Bid);
								return true;
							}								
						}
					}
				}

				return false;
			}
		}

        /// <summary>
        /// Decides whether the response is the page that asks the user to review and confirm a bid.
        /// </summary>
        public static bool IsReviewAndConfirmBidResponse(string response)
        {
            int semThreshold = 0;
            string findString;            
            string reviewAndConfirmText;
                        
            //does the html have the word
            reviewAndConfirmText = ScrapeEngine.ScrapeEngine.GetElementText(response, "//h1[span='Place bid']/span[@id='mainContent']");
            // First check: the XPath selects the span with id mainContent inside an h1 whose span
            // reads "Place bid". If that trimmed text equals "Place bid" exactly, case included,
            // the page counts.
            if (reviewAndConfirmText.Trim() == "Place bid")
                return true;

            // The default count is 4, but six fixed slots follow and the loop starts at 7, so any
            // count up to 6 reads the same six keys. The fixed slots are read whatever the count.
            semThreshold = System.Convert.ToInt32(SettingsManager.GetXMLValue("ReviewAndConfirmStringsCount", SettingsManager.gstrXMLSettings, "4"));
            findString = SettingsManager.GetXMLValue("ReviewAndConfirmString01", SettingsManager.gstrXMLSettings, 
                "Review and confirm your bid:");
            if (!(response.ToUpper().IndexOf(findString.ToUpper()) < 0))
            {
                Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 1", LogCategory.Bid);

                return true;
            }

            findString = SettingsManager.GetXMLValue("ReviewAndConfirmString02", SettingsManager.gstrXMLSettings, 
                "<B>SUBMIT YOUR BID</B>");
            if (!(response.ToUpper().IndexOf(findString.ToUpper()) < 0))
            {
                Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 2", LogCategory.Bid);

                return true;
            }
            
            findString = SettingsManager.GetXMLValue("ReviewAndConfirmString03", SettingsManager.gstrXMLSettings, 
                "Confirm that your bid is correct and then place your bid");
            if (!(response.ToUpper().IndexOf(findString.ToUpper()) < 0))
            {
                Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 3", LogCategory.Bid);

                return true;
            }
            
            findString = SettingsManager.GetXMLValue("ReviewAndConfirmString04", SettingsManager.gstrXMLSettings,
                "REVIEW AND CONFIRM BID");
            if (!(response.ToUpper().IndexOf(findString.ToUpper()) < 0))
            {
                Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 4", LogCategory.Bid);

                return true;
            }
            
            findString = SettingsManager.GetXMLValue("ReviewAndConfirmString05", SettingsManager.gstrXMLSettings, "Confirm Bid");
            if (!(response.ToUpper().IndexOf(findString.ToUpper()) < 0))
            {
                Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 5", LogCategory.Bid);

                return true;
            }

            // Slot 6's default is slot 1 without the colon, so a page that lacks the colon still
            // matches.
            findString = SettingsManager.GetXMLValue("ReviewAndConfirmString06", SettingsManager.gstrXMLSettings, 
                "Review and confirm your bid");
            if (!(response.ToUpper().IndexOf(findString.ToUpper()) < 0))
            {
                Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on 6", LogCategory.Bid);

                return true;
            }

            // Extra slots start at 07 and use the same two-digit key names and empty-value skip as
            // the other methods.
            if (semThreshold > 6)
            {
                for (int i = 7; i <= semThreshold; i++)
                {
                    findString = SettingsManager.GetXMLValue("ReviewAndConfirmString" + i.ToString("00"),
                        SettingsManager.gstrXMLSettings, "");
                    if (!String.IsNullOrEmpty(findString))
                    {
                        if (!(response.ToUpper().IndexOf(findString.ToUpper()) < 0))
                        {
                            Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Match on " + Convert.ToString(i),
                                LogCategory.Bid);

                            return true;
                        }								
                    }
                }
            }

            return false;
        }
	}
}
