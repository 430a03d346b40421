/*
 * Turns eBay item pages into ItemData records, reading every field through the shared Scraper
 * definitions plus the page helpers of this class. GetViewItemPage fetches the full-site page for
 * the session's site and screens it, and ScrapeAuctionData takes such a page and the time it came
 * back to fill an ItemData. GetMobileData reads the same fields from the mobile item page and, for
 * a live auction, the mobile bid page. All three may make further page requests through the
 * session. ParseAmount and SetShipping turn scraped text into the decimal fields.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;

namespace ZalreTec
{
    public partial class AuctionParser
    {
        /// <summary>
        /// eBay's mobile item and bid pages, read by MobileBasic sessions.
        /// </summary>
        private const string MobileItemPageUrl = "http://m.ebay.com/itm?itemId=";
        /// <summary>
        /// The item number is appended to each mobile URL, so both constants end at the itemId
        /// parameter.
        /// </summary>
        private const string MobileBidPageUrl = "http://m.ebay.com/bid?itemId=";

        /// <summary>
        /// Text of the page a site shows for an item that is listed only on another eBay site.
        /// </summary>
        private const string NotOnThisSitePattern = @"not\s+available\s+on\s+this\s+site";

        /// <summary>
        /// Matched case-insensitively anywhere in the raw page by both readers to set
        /// ReserveStatus.
        /// </summary>
        private const string ReserveNotMetPattern = @"Reserve\s+not\s+met";

        /// <summary>
        /// Fetches the item page from the session's site. A captcha page comes back with
        /// captchaBlocked set; the adult terms page and an item listed only on another site throw.
        /// pageTime is the eBay time the page came back.
        /// </summary>
        private static string GetViewItemPage(string itemNumber, EBaySession session, bool attemptLogin, out bool captchaBlocked, out DateTime pageTime)
        {
            // Set to false first, so the out value is defined on every return and throw path.
            captchaBlocked = false;
            // Only the UK site gets the UK URL; every other site value falls back to the US URL.
            string baseUrl = session.Site == EBaySite.UK ? SettingsManager.gAppOptions.eBayUKURL : SettingsManager.gAppOptions.eBayUSURL;
            // The option text may hold "&amp;" where an ampersand is meant, so it is decoded
            // before the item number goes on the end.
            string url = baseUrl.Replace("&amp;", "&") + itemNumber;

            // A login is tried only when the caller allows it, the session belongs to a user, and
            // it has timed out; anonymous sessions never log in here.
            if (attemptLogin && session.IsUserSession && session.TimedOut)
                session.Login();

            string html = session.GetPage(url, attemptLogin, out pageTime);
            // A null or empty page is passed back unchecked, with captchaBlocked still false, so
            // callers must test for it themselves.
            if (string.IsNullOrEmpty(html))
                return html;

            // The captcha test comes first, so a captcha page is returned and never throws as an
            // adult or other-site page.
            if (IsCaptchaBlockPage(html))
            {
                // The page body is logged under the item number with an .htm name.
                Logger.LogWarning(MethodBase.GetCurrentMethod(), "eBay captcha page returned for item " + itemNumber, html, itemNumber + ".htm");
                captchaBlocked = true;
                return html;
            }

            bool adultTerms;
            // A failed scrape counts as not an adult page, so only a positive match throws.
            if (Scraper.GetProduct("isAdultTou", "isAdultTou", html, out adultTerms) && adultTerms)
                throw new AdultSessionNeededException("Item " + itemNumber + " can only be read by a signed-in adult session");

            if (Regex.IsMatch(html, NotOnThisSitePattern, RegexOptions.IgnoreCase))
                throw new ItemNotAccessibleForSiteException("Item " + itemNumber + " is not available on eBay " + session.Site);

            return html;
        }

        /// <summary>
        /// Reads an item page into itemData with the parsers of this class. The bid history page
        /// is read for the high bidder, and the shipping page when the item page shows no
        /// shipping. Throws ItemNotListedException for an item that is gone; returns false when
        /// the page holds no price.
        /// </summary>
        private static bool ScrapeAuctionData(string html, string itemNumber, bool ukItem, bool liveAuction, bool initialRun, EBaySession session, DateTime pageTime, out ItemData itemData)
        {
            // itemData stays null on every false return and every throw, including throws from the
            // helper calls below.
            itemData = null;

            bool removed;
            // This runs before any parsing, so a removed item throws even when its page still
            // shows a price.
            if (Scraper.GetProduct("isItemRemovedPage", "isItemRemovedPage", html, out removed) && removed)
                throw new ItemNotListedException("Item " + itemNumber + " is no longer listed");

            var data = new ItemData(itemNumber, session.Site);

            bool isAuction;
            // A scrape that fails or finds no bidding marker makes the item count as not an
            // auction.
            data.NotAnAuction = !(Scraper.GetProduct("isAuction", "isAuction", html, out isAuction) && isAuction);
            data.Description = CleanDescription(GetDescription(html));

            string price;
            string priceCurrency;
            // The price scrape is the one field whose absence stops the whole read.
            if (!GetEbayPrice(html, out price, out priceCurrency))
            {
                Logger.LogParsingError(MethodBase.GetCurrentMethod(), "No price found for item " + itemNumber, html, itemNumber + ".htm");
                return false;
            }
            // An unreadable price text gives 0 here and does not return false.
            data.Price = ParseAmount(price);

            data.Currency = GetEbayCurrency(html);
            // The fallback order is the page currency, then the currency found with the price,
            // then GBP for a UK item and USD otherwise.
            if (string.IsNullOrEmpty(data.Currency))
                data.Currency = string.IsNullOrEmpty(priceCurrency) ? (ukItem ? "GBP" : "USD") : priceCurrency;

            if (!data.NotAnAuction)
            {
                int bidCount;
                // BidCount is only set for an auction whose count parses and is above 0; otherwise
                // it keeps the ItemData default.
                if (int.TryParse(GetEbayBidCount(html, liveAuction, true), out bidCount) && bidCount > 0)
                    data.BidCount = bidCount;
            }

            int quantity;
            // Quantity is set only when the quantity text matches the "N available" pattern.
            if (Scraper.GetProduct("quantity", "quantity", html, out quantity))
                data.Quantity = quantity;

            data.EndDate = GetEbayEndDate(html, data.NotAnAuction, ukItem);
            // DateTime.MinValue is the value GetEbayEndDate gives when it found no end date.
            if (data.EndDate == DateTime.MinValue)
            {
                // Without an end date the end is the page time plus the time left; an item with
                // neither keeps its end hidden (year 9999).
                TimeSpan timeLeft;
                if (GetTimeSpanFromParsedTimeRemaining(GetTimeLeft(html, data.NotAnAuction), out timeLeft))
                    data.EndDate = pageTime.Add(timeLeft);
                else
                    data.EndDate = DateTime.MaxValue;
            }

            string seller;
            int sellerRating;
            if (ParseEbaySeller(html, out seller, out sellerRating))
            {
                data.Seller = seller ?? "";
                // A negative rating leaves an empty string; invariant culture keeps the digits
                // free of group separators.
                data.SellerRating = sellerRating >= 0 ? sellerRating.ToString(CultureInfo.InvariantCulture) : "";
            }

            // The bid history page costs an extra request, so it is fetched only when at least one
            // bid was counted.
            if (data.BidCount > 0)
            {
                string highBidder = "";
                string highBidderRating = "";
                if (GetEbayHighBidderNVI(GetBidHistoryPage(itemNumber, session), ref highBidderRating, ref highBidder))
                {
                    data.HighBidder = highBidder;
                    data.HighBidderRating = highBidderRating;
                    // The high-bidder text "PRIVATE AUCTION" marks the auction as private.
                    data.PrivateAuction = highBidder == "PRIVATE AUCTION";
                }
            }

            // Any currency text containing "US" counts as US dollars; for others the converted
            // amount is read from the item page, and it is 0 when none is shown.
            if (data.Currency.Contains("US"))
                data.PriceInUSD = data.Price;
            else
                data.PriceInUSD = ParseAmount(GetEbayPriceInUSD(html, "itemPage"));

            if (data.NotAnAuction)
                data.MinimumBid = data.Price;
            else
            {
                decimal minimumBid = ParseAmount(GetMinimumBid(html, html, price, priceCurrency, "."));
                // A missing or unreadable minimum bid gives 0 from ParseAmount, so the current
                // price is used instead.
                data.MinimumBid = minimumBid > 0 ? minimumBid : data.Price;
            }

            decimal buyItNowPrice;
            string buyItNowCurrency;
            // BuyItNowPrice keeps its ItemData default when no Buy It Now price is found.
            if (GetEbayBINPrice(html, out buyItNowPrice, out buyItNowCurrency))
                data.BuyItNowPrice = buyItNowPrice;

            string shipping = GetEbayShipping(html, data.Currency);
            // Only when the item page shows no shipping text is the separate shipping page
            // requested.
            if (string.IsNullOrEmpty(shipping))
                shipping = GetEbayShippingNVI(data.Currency, itemNumber, session, session.HasAdultAccess, ukItem);
            SetShipping(data, shipping);

            string primaryCategory = "";
            data.Category = GetEbayCategoryNum(html, ref primaryCategory);
            data.PrimaryCategory = primaryCategory;
            data.ItemLocation = GetItemLocation(html);
            data.ReserveStatus = Regex.IsMatch(html, ReserveNotMetPattern, RegexOptions.IgnoreCase) ? "RESERVE NOT MET" : "";

            // itemData is assigned only after every step succeeded.
            itemData = data;
            return true;
        }

        /// <summary>
        /// Reads an item from eBay's mobile pages, for items the full site will not show to the
        /// session. Throws ItemNotListedException for an item that is gone; returns false when the
        /// page holds no price.
        /// </summary>
        internal static bool GetMobileData(string itemNumber, EBaySession session, out ItemData data)
        {
            data = null;
            DateTime pageTime;
            // The mobile page is always fetched without a login attempt.
            string page = session.GetPage(MobileItemPageUrl + itemNumber, false, out pageTime);
            if (string.IsNullOrEmpty(page))
            {
                Logger.LogWarning(MethodBase.GetCurrentMethod(), "Error retrieving mobile page of item " + itemNumber);
                // An empty page returns false without the removed-item check.
                return false;
            }

            bool flag;
            if (Scraper.GetProduct("isItemRemovedPage", "isItemRemovedPage", page, out flag) && flag)
                throw new ItemNotListedException("Item " + itemNumber + " is no longer listed");

            var item = new ItemData(itemNumber, session.Site);
            // Each flag is false when its scrape fails, so an unrecognised page reads as neither
            // auction, Buy It Now nor ended.
            bool isAuction = Scraper.GetProduct("mobileIsAuction", "isAuction", page, out flag) && flag;
            bool isBuyItNow = Scraper.GetProduct("mobileIsBINItem", "isBINItem", page, out flag) && flag;
            bool isEnded = Scraper.GetProduct("mobileIsEnded", "isEnded", page, out flag) && flag;
            item.NotAnAuction = !isAuction;

            string description;
            if (Scraper.GetProduct("mobileDescription", "mobileDescription", page, out description))
                item.Description = CleanDescription(description);

            IDictionary<string, object> product;
            // The Buy It Now price is read first, so a later bid price replaces the currency set
            // here.
            if (isBuyItNow && Scraper.GetProduct("mobileBINPrice", page, out product))
            {
                item.BuyItNowPrice = (decimal)product["price"];
                item.Currency = product["currency"] as string;
            }
            // An auction whose bid price is not found always returns false, even when a Buy It Now
            // price was read.
            if (isAuction && Scraper.GetProduct("mobileBidPrice", page, out product))
            {
                item.Price = (decimal)product["price"];
                item.Currency = product["currency"] as string;
            }
            else if (!isAuction && item.BuyItNowPrice >= 0)
                item.Price = item.BuyItNowPrice;
            else
            {
                Logger.LogParsingError(MethodBase.GetCurrentMethod(), "No price found on the mobile page of item " + itemNumber, page, itemNumber + ".htm");
                return false;
            }

            decimal priceInUSD;
            // The converted amount comes from the page's approximate US text; if there is none,
            // the price itself is used only when the currency contains "US".
            if (Scraper.GetProduct("mobileUSDPrice", "price", page, out priceInUSD))
                item.PriceInUSD = priceInUSD;
            else if (item.Currency.Contains("US"))
                item.PriceInUSD = item.Price;

            DateTime endDate;
            TimeSpan timeLeft;
            string timeRemaining;
            // The end is taken from the shown end date, read month first under en-US, then from
            // page time plus time left, then the page time for an ended item; with none of these
            // EndDate keeps its default.
            if (Scraper.GetProduct("mobileEndTime", page, out product)
                && DateTime.TryParse(product["endDate"] + " " + product["endTime"], CultureInfo.GetCultureInfo("en-US"), DateTimeStyles.None, out endDate))
                item.EndDate = endDate;
            else if (Scraper.GetProduct("mobileTimeRemaining", "timeRemaining", page, out timeRemaining)
                     && GetTimeSpanFromParsedTimeRemaining(timeRemaining, out timeLeft))
                item.EndDate = pageTime.Add(timeLeft);
            else if (isEnded)
                item.EndDate = pageTime;

            int bidCount;
            if (Scraper.GetProduct("mobileBidCount", "bidCount", page, out bidCount))
                item.BidCount = bidCount;

            if (Scraper.GetProduct("mobileHighBidder", page, out product))
            {
                item.HighBidder = product["highBidder"] as string;
                item.HighBidderRating = product["rating"] as string;
            }

            if (Scraper.GetProduct("mobileSeller", page, out product))
            {
                item.Seller = product["seller"] as string;
                // The seller scrape types its rating as int, so the cast holds only while that
                // output stays typed in the definitions.
                item.SellerRating = ((int)product["rating"]).ToString(CultureInfo.InvariantCulture);
            }

            string location;
            if (Scraper.GetProduct("mobileLocation", "location", page, out location))
                item.ItemLocation = location;

            // The price is the default minimum bid, and it is kept for fixed-price and ended
            // items.
            item.MinimumBid = item.Price;
            if (isAuction && !isEnded)
            {
                decimal minimumBid;
                // One extra request, made only for a live auction, to read the minimum bid from
                // the bid page.
                string bidPage = session.GetPage(MobileBidPageUrl + itemNumber, false);
                if (Scraper.GetProduct("mobileMinimumBid", "minimumBid", bidPage, out minimumBid))
                    item.MinimumBid = minimumBid;
            }

            // The mobile path always reads shipping from the separate shipping page and passes
            // false for the UK flag.
            SetShipping(item, GetEbayShippingNVI(item.Currency, itemNumber, session, session.HasAdultAccess, false));
            item.ReserveStatus = Regex.IsMatch(page, ReserveNotMetPattern, RegexOptions.IgnoreCase) ? "RESERVE NOT MET" : "";

            data = item;
            return true;
        }

        /// <summary>
        /// Digit text such as "1,234.50" or "US $12.50" as a number; 0 when there is none.
        /// </summary>
        private static decimal ParseAmount(string amount)
        {
            decimal value;
            if (string.IsNullOrEmpty(amount))
                return 0m;
            // Whatever RemoveNonNumeric leaves is parsed with invariant culture and
            // NumberStyles.Number, so "," is a group separator and "." the decimal point.
            amount = ModMain.RemoveNonNumeric(ref amount);
            // Text that will not parse gives 0, so 0 stands for both a missing and an unreadable
            // amount.
            return decimal.TryParse(amount, NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0m;
        }

        /// <summary>
        /// Reads the shipping text of the parsers the way the auctions file does: "Free" is 0, no
        /// text is -1 (see the item), otherwise an optional currency and an amount.
        /// </summary>
        private static void SetShipping(ItemData data, string shipping)
        {
            // A null text is treated as empty, which then fails the match below and gives -1.
            shipping = (shipping ?? "").Trim();
            // The comparison is exact and case-sensitive after trimming, so "FREE" goes through
            // the regex and, having no digits, gives -1.
            if (shipping == "Free")
            {
                data.Shipping = 0m;
                return;
            }
            // The lazy non-digit prefix is the currency and the digits at the end are the amount;
            // for example "US $4.99" gives currency "US $" and amount 4.99.
            Match shipMatch = Regex.Match(shipping, @"^(\D*?)\s?([\d,]*\.?\d+)$");
            // The whole string must end in digits, so text such as "See description" does not
            // match.
            if (!shipMatch.Success)
            {
                // ShippingCurrency is left unchanged on this path and on the Free path.
                data.Shipping = -1m;
                return;
            }
            data.Shipping = ParseAmount(shipMatch.Groups[2].Value);
            data.ShippingCurrency = shipMatch.Groups[1].Value.Trim();
        }
    }
}
