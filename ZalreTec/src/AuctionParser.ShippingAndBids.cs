/*
 * Pulls shipping cost, item location, minimum bid and bidder count out of auction page HTML. Each
 * public getter first asks Scraper.GetProduct for a named scrape product and falls back to
 * hand-written IndexOf scans only when that lookup fails. The scans use 1-based positions: each
 * IndexOf result gets +1, so 0 means "not found". Extra offsets added on top move that miss value,
 * which is why tests compare against 1, 7, 9 or 29. GetEbayShipping finds a price and passes it to
 * CheckInsurance, which adds a required insurance charge; GetEbayShippingNVI instead downloads a
 * separate shipping-cost frame through the session. Most methods log exceptions and return an
 * empty string.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using HtmlAgilityPack;
using ScrapeEngine;
using ScrapeProduct = System.Collections.Generic.IDictionary<string, object>;


namespace ZalreTec
{
    public partial class AuctionParser
    {
        /// <summary>
        /// Returns shipping as "Free", as price text or as "" when nothing can be found. Attempts
        /// run in order: the isFreeShipping product, the shipping product, the "not determined" row
        /// pattern, then a fallback scan. That scan finds the shipping table, then the row for the
        /// configured country (or Worldwide), then the currency-prefixed price just before that
        /// row. A strCurrency of "USD" maps to the "US $" marker, and any other value is used as
        /// the marker itself.
        /// </summary>
        public static string GetEbayShipping(string strHTML, string strCurrency)
        {
            string result = "";
            int lngStart = 0;
            int lngTemp = 0;
            int lngEnd = 0;
            string strSection = "";
            string strCountry = "";
            string strShipping = "";
            float sglShipping = 0;
            float sglInsurance = 0;
            string strInsurance = "";
            string strListing = "";

            try
            {
                bool isFreeShipping;
                // Only a successful scrape that yields true returns "Free" here; a failed scrape
                // or a false value falls through to the other attempts.
                if(Scraper.GetProduct("isFreeShipping", "isFreeShipping", strHTML, out isFreeShipping) && isFreeShipping)
                {
                    return "Free";
                }

                // results within <div class="iShipUpS"><span id="sSTDnoSUp">Standard shipping | Eligible for United States | 3-7 Business days</span></div>
                // Required:  Business-other country
                //                <table class="justShipping"><tbody><tr><th nowrap="nowrap" width="100%" class="shSvcDetCost">Shipping:</th>
                //<td nowrap="nowrap" class="shpsbcl"><span id="fshippingCost"><span class="notranslate">To US $18.14</span> </span></td></tr></tbody></table>
                // Required:  Business-other country
                //                <table class="t1"><colgroup><col width="18%"><col width="26%"><col width="18%"><col width="38%"></colgroup><tbody class="shipOpts">
                //<tr class="alt"><th>Shipping:</th><td><span class="notranslate"><div id="fshippingCost"><span class="notranslate" itemprop="value">Free shipping</span></div></span></td><td>Varies based on location and shipping method</td><td colspan="2">See below for details<p class="shipsTo" itemprop="availableAtOrFrom" itemscope="" itemtype="http://schema.org/Place"></p></td></tr></tbody></table>
                //                <table class="t1"><colgroup><col width="18%"><col width="26%"><col width="18%"><col width="38%"></colgroup><tbody class="shipOpts">
                //<tr class="alt"><th>Shipping:</th><td><span class="notranslate"><div id="fshippingCost"><span class="notranslate" itemprop="value">Varies based on location and shipping method</span></div></span></td><td>Varies based on location and shipping method</td><td colspan="2">See below for details<p class="shipsTo" itemprop="availableAtOrFrom" itemscope="" itemtype="http://schema.org/Place"></p></td></tr></tbody></table>
                //<div style="font-weight:bold;">Calculated shipping</div><div></div></br><table cellspacing="0" cellpadding="2" width="100%" class="t1"><tbody><tr><th class="shSvcDet">Service</th><th class="shSvcDet">Arrives by</th><th class="shSvcDetCost" nowrap="nowrap">Cost</th></tr><tr><td class="shSvc" valign="top"><strong>International Priority FlatRate Envelope</strong></td><td class="shSvc" valign="top">15-17 business days</td><td class="shsbcl" nowrap="nowrap" valign="top"><span id="fshippingCost"><span class="notranslate">Free shipping</span></span></td></tr>
                string patternNotDetermined = "<tr><(th|td)[^>]*>\\s*Shipping:\\s*</(th|td)><td[^>]*><(span\\sid=\"fshippingCost\"|div)[^>]*>(Varies based on location and shipping method)?</(span|div)>";
                // The product value is returned as it is, without the currency clean-up or
                // insurance handling of the scan below. If the lookup fails, the else-if counts
                // matches of patternNotDetermined: a Shipping: row whose cost span or div is empty
                // or says the cost varies. Exactly one match returns "", while zero or several
                // matches fall through to the scan.
                if (Scraper.GetProduct("shipping", strHTML, out var product))
                {
                    //see <div id="shippingDetails" class="vi-bbox_enabled"><div class="bx-propagation-header vi-shsm"><div class="bx-header-title-bar"><div class="bx-headline">Shipping and handling: <span id="fshippingCost"><span class="notranslate" itemprop="value">Free shipping</span></span></div><div class="bx-subtitle">See details</div></div></div>
                    return product["shipping"].ToString();
                }
                else if(Regex.Matches(strHTML, patternNotDetermined, RegexOptions.IgnoreCase).Count == 1)
                {
                    //see <div id="shippingDetails" class="vi-bbox_enabled"><div class="bx-propagation-header vi-shsm"><div class="bx-header-title-bar"><div class="bx-headline">Shipping and handling: <span id="fshippingCost"><span class="notranslate"></span> </span></div></div></div>
                    return "";
                }

                //Standard shipping | Not eligible for delivery to Israel| 9-16 Business days
                //<dl class="lsp ebayHidden" id="shppingDetail">
                //  <dt>Shipping cost:</dt>
                //  <dd >
                //    <span  id="fshippingCost"><div id="shippingCost">
                //	US $26.34	
                //</div></span>
                //    <span id="dshippingCost" style="display:none"></span>
                //  </dd>
                //  <dt>Shipping insurance:</dt>
                //      <dd >
                //    <span id="insuranceCost">
                //	+US $1.47
                //&nbsp;<span class="help">Required</span>
                //      </span></dd>
                // <dt>Shipping locations:</dt>
                //  <dd >
                //    <span id="fshipsTo"><span class="havedetail" id="detaillink13">
                //      Israel<span class="b-hoverzoom rs-zoom">
                //
                //
                //        <span class="b-hovertrigger">
                //          <span id="shipToDetailText13" style="display:none">
                //
                //
                //
                //            United States (50 states and DC)
                //          </span>
                //
                //        </span>
                //        <b class="b-icon icon-triangle-down rs-icon"></b>
                //      </span>
                //    </span></span>

                lngStart = strHTML.IndexOf(@"<b>Shipping Cost</b></td>") + 1;

                //Previously only the above text referring to shipping costs was checked for, but
                //this has failed to catch the shipping costs in a few cases, so we try again with another
                //type of text referring to shipping costs, and this time if it fails, we assume that there are
                //no shipping costs
                if (lngStart == 0)
                {
                    // Both marker searches end with "+ 1", so a miss leaves lngStart at 0, which
                    // the next test catches before any slicing.
                    lngStart = strHTML.IndexOf(@">Shipping and Handling</th>") + 1;
                    if (lngStart == 0)
                    {
                        result = "";
                        return result;
                    }
                }

                // strListing holds the page from the matched marker onward, and the country and
                // price searches below run on this slice rather than on strHTML.
                strListing = MyExtensions.Substring2(strHTML, lngStart - 1, strHTML.Length - lngStart);
                // Tabs are stripped so that a price indented with tabs after a tag's '>' can still
                // match the '>' + currency comparisons.
                strListing = strListing.Replace(Convert.ToString('\t'), "");

                // The marker is the text that starts a price in a cell; for USD it is "US $", as
                // in a cell reading "US $26.34".
                if (strCurrency == "USD")
                {
                    strCountry = "US $";
                }
                else
                {
                    strCountry = strCurrency;
                }

                // Maps the configured Country setting to the country label searched for in the
                // shipping table; any value not listed falls back to "United States".
                switch (Properties.Settings.Default.Country)
                {
                    case 1:
                        strSection = "United States";
                        break;
                    case 44:
                        strSection = "United Kingdom";
                        break;
                    case 2:
                        strSection = "Canada";
                        break;
                    case 61:
                        strSection = "Australia";
                        break;
                    case 49:
                        strSection = "Germany";
                        break;
                    case 43:
                        strSection = "Austria";
                        break;
                    case 32:
                        strSection = "Belgium";
                        break;
                    case 55:
                        strSection = "Brazil";
                        break;
                    case 56:
                        strSection = "Chile";
                        break;
                    case 45:
                        strSection = "Denmark";
                        break;
                    case 20:
                        strSection = "Egypt";
                        break;
                    case 358:
                        strSection = "Finland";
                        break;
                    case 33:
                        strSection = "France";
                        break;
                    case 30:
                        strSection = "Greece";
                        break;
                    case 354:
                        strSection = "Iceland";
                        break;
                    case 964:
                        strSection = "Iraq";
                        break;
                    case 353:
                        strSection = "Ireland";
                        break;
                    case 39:
                        strSection = "Italy";
                        break;
                    case 81:
                        strSection = "Japan";
                        break;
                    case 352:
                        strSection = "Luximbourg";
                        break;
                    case 52:
                        strSection = "Mexico";
                        break;
                    case 31:
                        strSection = "Netherlands";
                        break;
                    case 64:
                        strSection = "New Zealand";
                        break;
                    case 47:
                        strSection = "Norway";
                        break;
                    case 595:
                        strSection = "Paraguay";
                        break;
                    case 351:
                        strSection = "Portugal";
                        break;
                    case 86:
                        strSection = "China";
                        break;
                    case 7:
                        strSection = "Russia";
                        break;
                    case 27:
                        strSection = "South Africa";
                        break;
                    case 82:
                        strSection = "South Korea";
                        break;
                    case 34:
                        strSection = "Spain";
                        break;
                    case 46:
                        strSection = "Sweden";
                        break;
                    case 41:
                        strSection = "Switzerland";
                        break;
                    case 963:
                        strSection = "Syria";
                        break;
                    case 886:
                        strSection = "Taiwan";
                        break;
                    case 9999:
                        strSection = "Greenland";
                        break;
                    case 981:
                        strSection = "Iran";
                        break;
                    case 972:
                        strSection = "Israel";
                        break;
                    case 976:
                        strSection = "Mongolia";
                        break;
                    default:
                        strSection = "United States";
                        break;
                }

                //check if current listing has country for shipping information
                //if yes, gets its shipping information
                //if no, compare it with worldwide
                lngStart = strListing.IndexOf(@">" + strSection + @"</td>") + 1;
                // lngStart is 1-based here, so 0 means the label was not found and the backward
                // scan is skipped.
                if (lngStart > 0)
                {
                    // Example: with lngStart 900, positions 900 down to 700 are each tested
                    // against '>' + strCountry, which is the five characters ">US $" for USD. A
                    // hit moves lngTemp one past the '>' so it points at the first character of
                    // the price text, then breaks. If nothing matches, the loop exits with lngTemp
                    // equal to lngStart - 201, which the checks below use to detect a scan that
                    // ran out.
                    for (lngTemp = lngStart; lngTemp >= (lngStart - 200); lngTemp += -1)
                    {
                        if (string.Compare(MyExtensions.Substring2(strListing, lngTemp - 1, (strCountry.Length + 1)), @">" + strCountry) == 0)
                        {
                            lngTemp = lngTemp + 1;
                            break;
                        }
                        else if (string.Compare(MyExtensions.Substring2(strListing.ToUpper(), lngTemp - 1, 5), ">FREE") == 0)
                        {
                            // A ">FREE" seen during the scan (matched case-insensitively through
                            // ToUpper) only sets strShipping; the scan goes on, and a currency
                            // marker found further back still wins because its position is used
                            // for extraction.
                            strShipping = "Free";
                        }
                    }
                }

                // Runs the next, looser search when the previous scan ran out or the label was
                // missing; the same test guards each later fallback, so the first search that
                // finds a price stops the chain.
                if (lngTemp == (lngStart - 201) | lngStart == 0)
                {
                    // Looser match: the label followed by any tag, not only by a closing </td>.
                    lngStart = strListing.IndexOf(@">" + strSection + @"<") + 1;
                    if (lngStart > 0)
                    {
                        for (lngTemp = lngStart; lngTemp >= (lngStart - 200); lngTemp += -1)
                        {
                            if (string.Compare(MyExtensions.Substring2(strListing, lngTemp - 1, (strCountry.Length + 1)), @">" + strCountry) == 0)
                            {
                                lngTemp = lngTemp + 1;
                                break;
                            }
                            if (string.Compare(MyExtensions.Substring2(strListing.ToUpper(), lngTemp - 1, 5), ">FREE") == 0)
                            {
                                strShipping = "Free";
                            }
                        }
                    }
                }

                if (lngTemp == (lngStart - 201) | lngStart == 0)
                {
                    // Loosest match: the bare country name anywhere in the slice, for example
                    // inside a hover-detail span.
                    lngStart = strListing.IndexOf(strSection) + 1;
                    if (lngStart > 0)
                    {
                        for (lngTemp = lngStart; lngTemp >= (lngStart - 200); lngTemp += -1)
                        {
                            if (string.Compare(MyExtensions.Substring2(strListing, lngTemp - 1, (strCountry.Length + 1)), @">" + strCountry) == 0)
                            {
                                lngTemp = lngTemp + 1;
                                break;
                            }
                            if (string.Compare(MyExtensions.Substring2(strListing.ToUpper(), lngTemp - 1, 5), ">FREE") == 0)
                            {
                                strShipping = "Free";
                            }
                        }
                    }
                }

                if (lngTemp == (lngStart - 201) | lngStart == 0)
                {
                    // When a country row already showed Free, the Worldwide row is not consulted
                    // and the Free flag is kept.
                    if (string.Compare(strShipping, "Free") != 0)
                    {
                        // This Worldwide scan looks only for the currency marker; Free text near
                        // it does not set the flag.
                        lngStart = strListing.IndexOf(@">Worldwide<") + 1;
                        if (lngStart > 0)
                        {
                            for (lngTemp = lngStart; lngTemp >= (lngStart - 200); lngTemp += -1)
                            {
                                if (string.Compare(MyExtensions.Substring2(strListing, lngTemp - 1, (strCountry.Length + 1)), @">" + strCountry) == 0)
                                {
                                    lngTemp = lngTemp + 1;
                                    break;
                                }
                            }
                        }
                        if (lngTemp == (lngStart - 201) | lngStart == 0)
                        {
                            // Last resort: the first '>' + currency anywhere in the slice. The
                            // double +1 makes lngTemp point one past the '>', and a miss yields 1.
                            lngTemp = strListing.IndexOf(@">" + strCountry) + 1 + 1;
                            // A price beyond position 600 of the slice is treated as too far from
                            // the shipping header, so the code looks instead for a ">FREE</td>"
                            // cell in the first 600 characters. That match is case-sensitive; a
                            // hit at index 120 gives lngTemp 122 and a Free result passed to
                            // CheckInsurance.
                            if (lngTemp > 600)
                            {
                                lngTemp = strListing.IndexOf(@">FREE</td>") + 1 + 1;
                                if (lngTemp > 1 && lngTemp < 600)
                                {
                                    strShipping = "Free";
                                    return CheckInsurance(strHTML, strInsurance, strListing, strShipping, strCurrency, sglShipping, sglInsurance, lngTemp, lngEnd);
                                }
                                else
                                {
                                    Logger.LogWarning(MethodInfo.GetCurrentMethod(), " Unable to find shipping 1", LogCategory.ItemRefresh);
                                    result = "";
                                    return result;
                                }
                            }
                        }
                    }
                }

                if (lngTemp == 1)
                {
                    if (lngTemp > 1 && lngTemp < 600)
                    {
                        result = "Free";
                        return CheckInsurance(strHTML, strInsurance, strListing, strShipping, strCurrency, sglShipping, sglInsurance, lngTemp, lngEnd);
                    }
                    else
                    {
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), " Unable to find shipping 2", LogCategory.ItemRefresh);
                        result = "";
                        return result;
                    }
                }

                // A Free flag together with lngTemp below 1 happens when a scan that ran out
                // started near the top of the slice. For example, lngStart 150 leaves lngTemp at
                // -51, and the flagged Free goes to CheckInsurance without any cell being
                // extracted.
                if (lngTemp < 1 && string.Compare(strShipping, "Free") == 0)
                {
                    return CheckInsurance(strHTML, strInsurance, strListing, strShipping, strCurrency, sglShipping, sglInsurance, lngStart, lngEnd);
                }
                // lngEnd marks the end of the price cell; the text between lngTemp and the next
                // "</td>" is the candidate price.
                lngEnd = strListing.IndexOf("</td>", (lngTemp - 1)) + 1;
                if (lngEnd == 0)
                {
                    if (lngTemp > 1 && lngTemp < 600)
                    {
                        result = "Free";
                        return CheckInsurance(strHTML, strInsurance, strListing, strShipping, strCurrency, sglShipping, sglInsurance, lngTemp, lngEnd);
                    }
                    else
                    {
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), " Unable to find shipping 3", LogCategory.ItemRefresh);
                        result = "";
                        return result;
                    }
                }

                // Cell text longer than 15 characters is not taken as a plain price and is not
                // extracted. With lngTemp between 1 and 600 the current strShipping goes to
                // CheckInsurance; otherwise warning 4 is logged and "" is returned.
                if (lngEnd - lngTemp > 15)
                {
                    if (lngTemp > 1 && lngTemp < 600)
                    {
                        result = "Free";
                        return CheckInsurance(strHTML, strInsurance, strListing, strShipping, strCurrency, sglShipping, sglInsurance, lngTemp, lngEnd);
                    }
                    else
                    {
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), " Unable to find shipping 4", LogCategory.ItemRefresh);
                        result = "";
                        return result;
                    }
                }

                // For example, slice text ">US $26.34</td>" with lngTemp on the 'U' gives "US
                // $26.34", which the next step shortens to "$26.34".
                strShipping = MyExtensions.Substring2(strListing, lngTemp - 1, lngEnd - lngTemp);

                if (strShipping.IndexOf("US $") >= 0)
                {
                    strShipping = strShipping.Replace("US $", "$");
                }

                // Non-breaking spaces become ordinary spaces and "Â" characters are dropped before
                // trimming, so the returned text uses plain spacing.
                strShipping = strShipping.Replace(Convert.ToString('\u00A0'), " ");
                strShipping = strShipping.Replace("Â", "");
                strShipping = ModMain.CleanNOBR(ref strShipping);
                strShipping = strShipping.Trim();

                // The price text (possibly empty or "Free") and the current position go to
                // CheckInsurance, whose return value is the final result.
                return CheckInsurance(strHTML, strInsurance, strListing, strShipping, strCurrency, sglShipping, sglInsurance, lngTemp, lngEnd);
            }
            catch (Exception ex)
            {
                // result is only set right before an immediate return, so it is still "" here and
                // any exception yields an empty string.
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
            }

            return result;
        }

        /// <summary>
        /// Adds a required shipping insurance charge, read from the full page, to the shipping
        /// price. strInsurance, strTempHTML, sglShipping, sglInsurance and lngEnd serve as local
        /// scratch, and lngStart is only the search origin before being overwritten. It returns the
        /// summed amount formatted for the currency, "Free" for an empty price in the cases below,
        /// or strShipping as given.
        /// </summary>
        private static string CheckInsurance(string strHTML, string strInsurance, string strTempHTML, string strShipping,
                                             string strCurrency, float sglShipping, float sglInsurance,
                                             int lngStart, int lngEnd)
        {
            // 29 is the length of "<b>Shipping insurance</b><br>", so lngStart lands on the first
            // character after the marker; a miss gives exactly 29, hence the > 29 test. The search
            // in strHTML begins one before the position the caller passed.
            lngStart = strHTML.IndexOf(@"<b>Shipping insurance</b><br>", (lngStart - 1)) + 1 + 29;
            if (lngStart > 29)
            {
                // The amount runs up to the next "<span class=", and it must be under 30
                // characters long to count.
                lngEnd = strHTML.IndexOf(@"<span class=", (lngStart - 1)) + 1;
                if (lngEnd > lngStart)
                {
                    if (((lngEnd - lngStart) < 30))
                    {
                        strInsurance = MyExtensions.Substring2(strHTML, (lngStart - 1), (lngEnd - lngStart));
                        // The 50 characters starting at that span are checked for the "Required"
                        // help label; insurance without it is ignored.
                        strTempHTML = MyExtensions.Substring2(strHTML, (lngEnd - 1), 50);
                        if (strTempHTML.IndexOf(@"<span class=""help"">Required<") >= 0)
                        {
                            // Conversion happens only when the RemoveNonNumeric output passes
                            // IsNumeric, so unreadable text leaves sglInsurance unchanged.
                            if (ModMain.IsNumeric(ModMain.RemoveNonNumeric(ref strInsurance)))
                            {
                                sglInsurance = Convert.ToSingle(ModMain.RemoveNonNumeric(ref strInsurance));
                            }
                        }
                    }
                }
            }

            if (sglInsurance > 0)
            {
                // An empty shipping string counts as 0, so insurance alone can still be reported
                // as the shipping cost.
                if (string.IsNullOrEmpty(strShipping))
                {
                    strShipping = "0";
                }
                // Example: if RemoveNonNumeric leaves 26.34 and insurance is 1.47, sglShipping
                // becomes 27.81.
                if (ModMain.IsNumeric(ModMain.RemoveNonNumeric(ref strShipping)))
                {
                    sglShipping = Convert.ToSingle(ModMain.RemoveNonNumeric(ref strShipping));
                    sglShipping = sglShipping + sglInsurance;
                    // USD gets a leading "$", as in "$27.81"; INR gets the code plus a space.
                    // Other codes are prefixed directly and the space comes from the format
                    // string, so both give "CODE 27.81".
                    if (strCurrency == "USD")
                    {
                        strShipping = sglShipping.ToString("$##,####.00");
                    }
                    else if (strCurrency == "INR")
                    {
                        strShipping = strCurrency + " " + sglShipping.ToString("##,####.00");
                    }
                    else
                    {
                        strShipping = strCurrency + sglShipping.ToString(" ##,####.00");
                    }
                }
            }

            // lngStart now holds the insurance search result, so a missing insurance marker leaves
            // it at 29 and turns an empty shipping string into "Free". A marker found at or past
            // position 600 of the page leaves the string empty.
            if (string.IsNullOrEmpty(strShipping))
            {
                if (lngStart > 1 && lngStart < 600)
                {
                    return "Free";
                }
            }

            return strShipping;
        }

        /// <summary>
        /// Reads shipping for pAuctionNumber from a separate shipping-cost frame page fetched
        /// through the session, not from the item page. The response is searched for the configured
        /// country's table cell, falling back to Worldwide, and the row holding that cell is
        /// scanned for a currency-prefixed amount or "Free". Returns "$amount" for codes containing
        /// "US", "CODE amount" for others, "Free", or "".
        /// </summary>
        public static string GetEbayShippingNVI(string strCurrency, string pAuctionNumber, EBaySession session, bool adultItem,
                                                bool isUk)
        {
            // USD ========
            //<SPAN CLASS="sh-TblCnt">United States</SPAN>
            //US $7.95
            //(Up to 2 Business Days to Ship. USPSPriorityMailFlatRateEnvelope<BR>
            //)
            //<SPAN CLASS="sh-TblCnt">Canada</SPAN>
            //US $14.95
            //(Up to 2 Business Days to Ship. USPSPriSaturdayDlvryUS<BR>
            //)
            //<SPAN CLASS="sh-TblCnt">Worldwide</SPAN>
            //Free
            //(Up to 2 Business Days to Ship. USPSFirstClass<BR>
            //)

            // tr - is the first grouping of header and shipping information

            string result = "";
            int startOfSection = 0;
            int lngTemp = 0;
            int lngEnd = 0;
            string strShipping = "";
            string strCountry = "";
            string strSection = "";
            string currSel = "";

            // Length of the currency marker, used both to compare text and to skip past the marker
            // to the amount.
            int dollAmtLen = 0;

            try
            {
                // Any code containing "US", not only "USD", gets the "US $" marker;
                // GetEbayShipping tests for exactly "USD".
                if (strCurrency.Contains("US"))
                {
                    strCountry = "US $";
                }
                else
                {
                    strCountry = strCurrency;
                }

                switch (Properties.Settings.Default.Country)
                {
                    case 1:
                        strSection = "United States";
                        break;
                    case 44:
                        strSection = "United Kingdom";
                        break;
                    case 2:
                        strSection = "Canada";
                        break;
                    case 61:
                        strSection = "Australia";
                        break;
                    case 49:
                        strSection = "Germany";
                        break;
                    case 43:
                        strSection = "Austria";
                        break;
                    case 32:
                        strSection = "Belgium";
                        break;
                    case 55:
                        strSection = "Brazil";
                        break;
                    case 56:
                        strSection = "Chile";
                        break;
                    case 45:
                        strSection = "Denmark";
                        break;
                    case 20:
                        strSection = "Egypt";
                        break;
                    case 358:
                        strSection = "Finland";
                        break;
                    case 33:
                        strSection = "France";
                        break;
                    case 30:
                        strSection = "Greece";
                        break;
                    case 354:
                        strSection = "Iceland";
                        break;
                    case 964:
                        strSection = "Iraq";
                        break;
                    case 353:
                        strSection = "Ireland";
                        break;
                    case 39:
                        strSection = "Italy";
                        break;
                    case 81:
                        strSection = "Japan";
                        break;
                    case 352:
                        strSection = "Luximbourg";
                        break;
                    case 52:
                        strSection = "Mexico";
                        break;
                    case 31:
                        strSection = "Netherlands";
                        break;
                    case 64:
                        strSection = "New Zealand";
                        break;
                    case 47:
                        strSection = "Norway";
                        break;
                    case 595:
                        strSection = "Paraguay";
                        break;
                    case 351:
                        strSection = "Portugal";
                        break;
                    case 86:
                        strSection = "China";
                        break;
                    case 7:
                        strSection = "Russia";
                        break;
                    case 27:
                        strSection = "South Africa";
                        break;
                    case 82:
                        strSection = "South Korea";
                        break;
                    case 34:
                        strSection = "Spain";
                        break;
                    case 46:
                        strSection = "Sweden";
                        break;
                    case 41:
                        strSection = "Switzerland";
                        break;
                    case 963:
                        strSection = "Syria";
                        break;
                    case 886:
                        strSection = "Taiwan";
                        break;
                    case 9999:
                        strSection = "Greenland";
                        break;
                    case 981:
                        strSection = "Iran";
                        break;
                    case 972:
                        strSection = "Israel";
                        break;
                    case 976:
                        strSection = "Mongolia";
                        break;
                    default:
                        strSection = "United States";
                        break;
                }

                string tmpListing = "";
                try
                {
                    // A failed download is logged and leaves tmpListing empty, so the searches
                    // below find nothing and the method returns "".
                    tmpListing = session.GetPage(
                        @"http://frame.ebay.com/ws/eBayISAPI.dll?NextGenGetItemShippingCost&quantity=1&country=0&item=" +
                        pAuctionNumber + @"&mode=0", false);
                }
                catch (System.Net.WebException ex)
                {
                    Logger.LogWarning(MethodInfo.GetCurrentMethod(),  ex.Message +
                        " Url: 'http://frame.ebay.com/ws/eBayISAPI.dll?NextGenGetItemShippingCost&quantity=1&country=0&item=" +
                        pAuctionNumber + @"&mode=0'");
                }
                catch (Exception exx)
                {
                    Logger.LogWarning(MethodInfo.GetCurrentMethod(),  exx.Message);
                }

                // The search text is "sh-TblCnt followed by a backslash, a quote and '>', which
                // matches markup held inside an escaped string in the response. The match is
                // case-insensitive, and the +1 makes 0 mean a miss.
                startOfSection = tmpListing.IndexOf("\"sh-TblCnt\\\">" + strSection, 0, StringComparison.CurrentCultureIgnoreCase) + 1;
                if (startOfSection == 0)
                {
                    startOfSection = tmpListing.IndexOf("\"sh-TblCnt\\\">" + @"Worldwide", 0, StringComparison.CurrentCultureIgnoreCase) + 1;
                }
                if (startOfSection > 0)
                {
                    // Searches a lowercased copy for the last "<tr>" before the country cell, so
                    // the scan below covers the row that holds it; a miss gives 0.
                    lngTemp = tmpListing.ToLower().LastIndexOf("<tr>", startOfSection - 1) + 1;

                    dollAmtLen = strCountry.Length;
                    // Walks forward from the row start to the country cell, and whichever comes
                    // first, the currency marker or the word "Free", decides the result. For
                    // example, with "US $" the text "US $7.95<\/SPAN>" yields "7.95", which is
                    // returned as "$7.95".
                    for (int i = lngTemp; i <= startOfSection; i++)
                    {
                        currSel = MyExtensions.Substring2(tmpListing, i - 1, dollAmtLen);
                        if (currSel == strCountry)
                        {
                            lngTemp = i;
                            // i is moved past the marker so the amount starts right after it; the
                            // loop returns at once, so the change only serves the extraction.
                            i = lngTemp + dollAmtLen;

                            // "<\/" is the escaped closing-tag opener in the response and marks
                            // where the amount ends.
                            lngEnd = tmpListing.IndexOf("<\\/", i - 1,
                                                        StringComparison.
                                                            CurrentCultureIgnoreCase) + 1;

                            strShipping = MyExtensions.Substring2(tmpListing, i - 1, lngEnd - i);

                            // For other codes strCountry is the code itself, so a code of GBP
                            // gives a result such as "GBP 12.00".
                            if (strCurrency.Contains("US"))
                            {
                                strShipping = "$" + strShipping;
                            }
                            else
                            {
                                strShipping = strCountry + " " + strShipping;
                            }
                            result = strShipping;
                            return result;
                        }
                        else if (string.Compare(MyExtensions.Substring2(tmpListing, i - 1, 4), "Free") == 0)
                        {
                            result = "Free";
                            return result;
                        }
                    }
                }
                // Reached when neither label was found or the row scan met no marker.
                result = string.Empty;
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
            }

            return result;
        }

        /// <summary>
        /// Counts occurrences of "&gt;Bidder " in the page and returns the count as text, "0" when
        /// there are none. Each search restarts one character after the previous match start, so
        /// each match is counted once, and the loop ends when IndexOf returns -1 (lngStart 0).
        /// </summary>
        private string GetHiddenBidderCount(string strHTML)
        {
            string result = "";
            int lngStart = 0;
            int lngCount = 0;

            try
            {
                lngStart = 1;
                while (lngStart != 0)
                {
                    lngStart = (strHTML.IndexOf(@">Bidder ", (lngStart + 1 - 1)) + 1);
                    if (lngStart != 0)
                    {
                        lngCount += 1;
                    }
                }

                result = Convert.ToString(lngCount);
                return result;
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
                return result;
            }
        }

        /// <summary>
        /// The location comes only from the "location" scrape product. On failure the page is
        /// passed to the warning log along with the name "location.html", and "" is returned.
        /// </summary>
        public static string GetItemLocation(string strHTML)
        {

            if (Scraper.GetProduct("location", "location", strHTML, out string product))
                return product;
            else 
            {
                Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Failed scraping scrape product: location", strHTML, "location.html");
                return "";
            }
        }

        /// <summary>
        /// Returns the minimum acceptable bid as text, or "". Attempts run in order: the minimumBid
        /// product, an "Enter ... or more" cell regex, a "Starting bid:" span, phrase searches in
        /// strCompleteHTML ("Minimum bid:" or bid prompts with "or more"), a "Minimum bid:" search
        /// in strHTML, and finally the current price plus the bid increment. strHTML and
        /// strCompleteHTML are searched separately, so it matters which one holds which text.
        /// </summary>
        public static string GetMinimumBid(string strHTML, string strCompleteHTML, string strPrice, string strCurrency, string strDecimal)
        {
            string result = "";
            int lngStart = 0;
            int lngContinue = 1;
            int lngEnd = 0;
            int lngTemp = 0;
            int lngIncrementStart = 0;
            int lngIncrementEnd = 0;
            string strIncrement = "";
            string strTempHTML = "";
            string strMin = "";
            int lngIncrementOffset = 0;

            ScrapeProduct productObject;
            if (Scraper.GetProduct("minimumBid", strHTML, out productObject))
            {
                return (productObject["minimumBid"] as string);
            }

            //Looks for an occurence of type <td class="priceInfo" nowrap="nowrap"><span class="bold">(Enter $12.50 or more)</span></td>
            var rgx = new Regex(@"<td[^>]*><span[^>]*>(\()?Enter(\smore\sthan)?\s(US\s\$|GBP\s|&#163;)(?<value>\d+\.\d+)(\sor\smore)?(\))?<\/span><\/td>", RegexOptions.IgnoreCase);
            // The value group needs digits, a dot and digits, so "(Enter US $12.50 or more)"
            // yields "12.50" before RemoveNonNumeric.
            var match = rgx.Match(strHTML);
            if (match.Success)
            {
                strMin = match.Groups["value"].Value;
                strMin = ModMain.RemoveNonNumeric(ref strMin);
                return strMin;
            }

            try
            {
                // The match ignores case through ToUpper. The value is the text between the last
                // "</FONT>" before the span close and "</SPAN>", returned trimmed without numeric
                // clean-up.
                lngStart = (strHTML.ToUpper().IndexOf(@"STARTING BID:") + 1);
                if (lngStart > 0)
                {
                    lngEnd = (strHTML.ToUpper().IndexOf(@"</SPAN>", (lngStart - 1)) + 1);
                    if (lngEnd > 0)
                    {
                        // 7 is the length of "</FONT>", so a miss gives exactly 7 and the > 7 test
                        // rejects it.
                        lngStart = (strHTML.ToUpper().LastIndexOf(@"</FONT>", (lngEnd - 1)) + 1 + 7);
                        if (lngStart > 7)
                        {
                            strMin = MyExtensions.Substring2(strHTML, (lngStart - 1), lngEnd - lngStart).Trim();
                            return strMin;
                        }
                    }
                }

                // When "Minimum bid:" is present, the else branch reads up to 200 characters after
                // it; otherwise the prompt phrases below find the amount.
                lngStart = (strCompleteHTML.IndexOf(@"Minimum bid:") + 1);
                //we look for the various phrases that ebay uses when no one has bid
                if (lngStart == 0)
                {
                    // The double +1 makes a miss equal 1, so each "== 1" check moves on to the
                    // next phrase.
                    lngStart = (strCompleteHTML.IndexOf(@">Your max bid:<") + 1 + 1);
                    if (lngStart == 1)
                    {
                        lngStart = (strCompleteHTML.IndexOf(@">Your maximum bid:<") + 1 + 1);
                    }
                    if (lngStart == 1)
                    {
                        lngStart = (strCompleteHTML.IndexOf(@"<b>Ready to bid?</b>") + 1 + 1);
                    }
                    if (lngStart == 1)
                    {
                        lngStart = (strCompleteHTML.IndexOf(@"<b>Ready to bid or buy?</b>") + 1 + 1);
                    }
                    if (lngStart == 1)
                    {
                        lngStart = (strCompleteHTML.IndexOf(@">Ready to bid?<") + 1 + 1);
                    }
                    if (lngStart == 1)
                    {
                        // With no prompt phrase found, the amount is the text between the last
                        // strCurrency before "or more" and "or more" itself. For example, "US
                        // $12.50 or more" with currency "US $" gives "12.50", returned trimmed
                        // without RemoveNonNumeric.
                        lngStart = (strHTML.IndexOf(@"or more") + 1);
                        if (lngStart > 0)
                        {
                            lngEnd = lngStart;
                            lngTemp = (strHTML.LastIndexOf((strCurrency), (lngEnd - 1)) + 1 + (strCurrency.Length));
                            // A result greater than strCurrency.Length means the currency was
                            // found, since a miss leaves lngTemp equal to that length.
                            if (lngTemp > (strCurrency.Length))
                            {
                                strMin = MyExtensions.Substring2(strHTML, (lngTemp - 1), lngEnd - lngTemp).Trim();
                                return strMin;
                            }
                        }
                    }
                    //used for some auctions with currency not first
                    if (lngStart > 0)
                    {
                        // If the "or more" search above also missed, lngStart is 0, this block is
                        // skipped, and lngContinue keeps its initial 1, which sends control to the
                        // UK branch.
                        lngContinue = (strCompleteHTML.IndexOf(@"</b> or more)<", (lngStart - 1)) + 1 + 1);
                        if (lngContinue == 1)
                        {
                            lngContinue = (strCompleteHTML.IndexOf(@"<b>or more</b>", (lngStart - 1)) + 1 + 1);
                        }
                        if (lngContinue == 1)
                        {
                            lngContinue = (strCompleteHTML.IndexOf(@"?b>or m   ore</b>", (lngStart - 1)) + 1 + 1);
                        }
                        if (lngContinue == 1)
                        {
                            lngContinue = (strCompleteHTML.IndexOf(@"?b>or    more</b>", (lngStart - 1)) + 1 + 1);
                        }
                    }
                    //used for UK
                    if (lngContinue == 1)
                    {
                        // lngIncrementOffset records how far to skip from the match to reach the
                        // amount: 13 for "nowrap>(Enter" and 7 for ">(Enter". The tab-indented
                        // variant keeps the 7 set before it.
                        lngStart = (strCompleteHTML.IndexOf(@"nowrap>(Enter") + 1 + 1);
                        lngIncrementOffset = 13;
                        if (lngStart == 1)
                        {
                            lngStart = (strCompleteHTML.IndexOf(@">(Enter") + 1 + 1);
                            lngIncrementOffset = 7;
                        }
                        if (lngStart == 1)
                        {
                            lngStart = (strCompleteHTML.IndexOf(@"nowrap> " + new string('\t', 14) + "(Enter") + 1 + 1);
                        }
                        // The amount ends at the first closing form found after lngStart, with
                        // ")<" as the loosest fallback.
                        lngContinue = (strCompleteHTML.IndexOf(@"or more)<", (lngStart - 1)) + 1 + 1);
                        if (lngContinue == 1)
                        {
                            lngContinue = (strCompleteHTML.IndexOf(@"<b>or more</b>)<", (lngStart - 1)) + 1 + 1);
                        }
                        if (lngContinue == 1)
                        {
                            lngContinue = (strCompleteHTML.IndexOf(@"?b>or more</b>", (lngStart - 1)) + 1 + 1);
                        }
                        if (lngContinue == 1)
                        {
                            lngContinue = (strCompleteHTML.IndexOf(@">or mo re</b>", (lngStart - 1)) + 1 + 1);
                        }
                        if (lngContinue == 1)
                        {
                            lngContinue = (strCompleteHTML.IndexOf(@")<", (lngStart - 1)) + 1 + 1);
                        }
                        // lngStart is moved past the matched prefix so the slice below starts at
                        // the amount.
                        lngStart = (lngStart + lngIncrementOffset);

                        lngEnd = lngContinue;
                    }
                    else
                    {
                        // These searches start 50 characters before the "or more" position. 9, 7
                        // and 6 are the lengths of "Enter <b>", ">(Enter" and "(Enter", so
                        // lngStart lands just after the prefix and exactly those values mean a
                        // miss.
                        lngStart = (strCompleteHTML.IndexOf(@"Enter <b>", (lngContinue - 50 - 1)) + 1 + 9);
                        if (lngStart == 9)
                        {
                            lngStart = (strCompleteHTML.IndexOf(@">(Enter", (lngContinue - 50 - 1)) + 1 + 7);
                        }
                        // A match past lngContinue belongs to a later prompt, so the plainer
                        // "(Enter" is tried instead.
                        if (lngStart == 7 || lngStart > lngContinue)
                        {
                            lngStart = (strCompleteHTML.IndexOf(@"(Enter", (lngContinue - 50 - 1)) + 1 + 6);
                        }
                        lngEnd = lngContinue;
                    }

                    // keep all numeric characters
                    strMin = MyExtensions.Substring2(strCompleteHTML, (lngStart - 1), (lngEnd - lngStart));
                    strMin = ModMain.RemoveNonNumeric(ref strMin);
                }
                else
                {
                    // Up to 200 characters from "Minimum bid:" hold the amount; codes containing
                    // "US" find it through a dollar sign, others through the currency text.
                    strTempHTML = MyExtensions.Substring2(strCompleteHTML, (lngStart - 1), 200).Trim();

                    if (strCurrency.Contains("US"))
                    {
                        lngStart = (strTempHTML.IndexOf(@"font>") + 1 + 1);
                        // lngEnd is placed one past the first "$" after "font>"; a miss leaves it
                        // at 1.
                        lngEnd = (strTempHTML.IndexOf(@"$", (lngStart - 1)) + 1 + 1);
                        // If the character after "$" is not a digit, the next "$" is searched from
                        // there. That search has no extra +1, so a miss makes lngEnd 0.
                        if (!ModMain.IsNumeric(MyExtensions.Substring2(strTempHTML, (lngEnd - 1), 1)))
                        {
                            lngEnd = (strTempHTML.IndexOf(@"$", (lngEnd - 1)) + 1);
                        }
                        //If there is no dollar sign, search for the first digit
                        if (lngEnd == 0)
                        {
                            // lngEnd becomes the 1-based position of the first digit in the
                            // fragment.
                            lngContinue = 1;
                            while (lngContinue <= strTempHTML.Length)
                            {
                                if (ModMain.IsNumeric(MyExtensions.Substring2(strTempHTML, (lngContinue - 1), 1)))
                                {
                                    lngEnd = lngContinue;
                                    break;
                                }
                                lngContinue++;
                            }
                        }
                    }
                    else
                    {
                        // lngEnd lands just after the currency text.
                        lngEnd = strTempHTML.IndexOf(strCurrency) + 1 + strCurrency.Length;

                    }

                    // The amount runs from lngEnd to the next ")" or, failing that, to the next
                    // "<".
                    lngTemp = strTempHTML.IndexOf(")", (lngEnd - 1)) + 1;
                    if (lngTemp == 0)
                    {
                        lngTemp = strTempHTML.IndexOf("<", (lngEnd - 1)) + 1;
                    }
                    strMin = MyExtensions.Substring2(strTempHTML, (lngEnd - 1), lngTemp - lngEnd).Trim();
                    strMin = ModMain.RemoveNonNumeric(ref strMin);
                }

                // Second fallback: the "Minimum bid:" text in strHTML, read from a 50-character
                // fragment.
                if (ModMain.IsNumeric(strMin) == false)
                {
                    lngStart = (strHTML.IndexOf(@"Minimum bid:") + 1);
                    if (lngStart > 0)
                    {
                        strTempHTML = MyExtensions.Substring2(strHTML, (lngStart - 1), 50).Trim();

                        if (strCurrency.Contains("US"))
                        {
                            lngEnd = (strTempHTML.IndexOf(strCurrency) + 1 + (strCurrency.Length));
                            lngTemp = (strTempHTML.IndexOf(@")", (lngEnd - 1)) + 1);
                            strMin = MyExtensions.Substring2(strTempHTML, (lngEnd - 1), lngTemp - lngEnd).Trim();
                            strMin = ModMain.RemoveNonNumeric(ref strMin);
                        }
                        else
                        {
                            lngEnd = (strTempHTML.IndexOf(@"$") + 1);
                            if (lngEnd == 0)
                            {
                                // 13 is one past the 12-character "Minimum bid:", used when the
                                // fragment has no "$".
                                lngEnd = 13;
                            }
                            lngTemp = (strTempHTML.IndexOf(@")", (lngEnd - 1)) + 1);
                            strMin = MyExtensions.Substring2(strTempHTML, (lngEnd - 1), lngTemp - lngEnd).Trim();
                            strMin = ModMain.RemoveNonNumeric(ref strMin);
                        }
                    }
                }

                if (ModMain.IsNumeric(strMin) == false)
                {
                    // The last fallback derives the minimum from the current price plus the bid
                    // increment; with no increment on the page the result is "".
                    lngIncrementStart = (strHTML.IndexOf(@"Bid increment:") + 1);
                    if (lngIncrementStart == 0)
                    {
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Unable to find bid increment ", LogCategory.ItemRefresh);
                        strMin = "";
                    }
                    else
                    {
                        // The increment text starts nine characters after "size=" and runs to the
                        // next "</".
                        lngIncrementStart = (strHTML.IndexOf(@"size=", (lngIncrementStart - 1)) + 1 + 9);
                        lngIncrementEnd = (strHTML.IndexOf(@"</", (lngIncrementStart - 1)) + 1);
                        strIncrement = MyExtensions.Substring2(strHTML, (lngIncrementStart - 1),
                                                      lngIncrementEnd - lngIncrementStart).Trim();
                        strIncrement = ModMain.RemoveNonNumeric(ref strIncrement);
                        // Replace the "." with the decimal point used in the current language if any
                        strIncrement = strIncrement.Replace(".", strDecimal);
                        // Both strings are parsed with the current culture; price "12.50" and
                        // increment "0.50" give 13, which converts back to "13". A value that
                        // cannot be parsed throws into the catch, which returns "".
                        strMin = Convert.ToString(Convert.ToDouble(strPrice) + Convert.ToDouble(strIncrement));
                        strMin = ModMain.RemoveNonNumeric(ref strMin);
                    }
                }
                return strMin;
            }
            catch (Exception ex)
            {
                // result is never assigned in this method, so any failure returns "".
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
                return result;
            }
        }

        /// <summary>
        /// Collapses each run of spaces to a single space, leaving tabs and other whitespace alone.
        /// A null input throws inside the try, and the catch returns it unchanged.
        /// </summary>
        public static string SingleSpace(string strValue)
        {
            string result = "";
            string preResult;

            try
            {
                preResult = strValue;

                // Replacing pairs must repeat because one pass only halves a run: "a    b" becomes
                // "a  b" and then "a b".
                while (preResult.Contains("  "))
                {
                    preResult = preResult.Replace("  ", " ");
                }
                result = preResult;

                return result;
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
                return strValue;
            }
        }
    }
}
