using System;

namespace ZalreTec
{
    /// <summary>
    /// One parsed snapshot of an item page. The parser fills it from the page; the row constructor
    /// copies an item's stored values so they can be applied again later.
    /// </summary>
    public class ItemData
    {
        internal ItemData(string number, EBaySite site)
        {
            Number = number;
            Site = site;
            Description = "";
            Currency = "";
            Category = "";
            PrimaryCategory = "";
            EBayAuctionCategory = "";
            HighBidder = "";
            HighBidderRating = "";
            ItemLocation = "";
            ReserveStatus = "";
            Seller = "";
            SellerRating = "";
            ShippingCurrency = "";
            BuyItNowPrice = -1m;
            Shipping = -1m;
            EndDate = DateTime.MaxValue;
        }

        public ItemData(AuctionsDataSet.AuctionRow row)
        {
            Number = row.Number;
            Site = (EBaySite)row.AuctionSite;
            BidCount = row.Bids;
            BuyItNowPrice = row.BuyItNowPrice;
            Category = row.CategoryNum;
            PrimaryCategory = row.PrimaryCategoryNum;
            Currency = row.AuctionCurrency;
            Description = row.Description;
            EBayAuctionCategory = row.EBayAuctionCategory;
            EndDate = row.EndTime;
            HighBidder = row.HighBidder;
            HighBidderRating = row.HighBidderRating;
            InvalidItem = row.InvalidItem;
            ItemLocation = row.Location;
            MinimumBid = row.MinimumBid;
            NotAnAuction = row.EBayNonAuctionItem;
            Price = row.CurrentPrice;
            PriceInUSD = row.PriceInUSD;
            PrivateAuction = row.PrivateAuction;
            Quantity = row.Quantity;
            ReserveStatus = row.ReserveStatus;
            Seller = row.Seller;
            SellerRating = row.SellerRating;
            Shipping = row.Shipping;
            ShippingCurrency = row.ShippingCurrency;
        }

        public string Number { get; private set; }

        /// <summary>
        /// The site whose page the data was read from.
        /// </summary>
        public EBaySite Site { get; internal set; }

        public int BidCount { get; internal set; }

        /// <summary>
        /// -1 when the item has no Buy It Now price.
        /// </summary>
        public decimal BuyItNowPrice { get; internal set; }

        public string Category { get; internal set; }

        public string PrimaryCategory { get; internal set; }

        public string Currency { get; internal set; }

        public string Description { get; internal set; }

        /// <summary>
        /// "X" for items that are shown only to a signed-in adult session.
        /// </summary>
        public string EBayAuctionCategory { get; set; }

        /// <summary>
        /// In eBay time; year 9999 when the page hides the end.
        /// </summary>
        public DateTime EndDate { get; internal set; }

        /// <summary>
        /// "PRIVATE AUCTION" when the bidders are hidden.
        /// </summary>
        public string HighBidder { get; set; }

        public string HighBidderRating { get; internal set; }

        public bool InvalidItem { get; internal set; }

        public string ItemLocation { get; internal set; }

        public decimal MinimumBid { get; internal set; }

        public bool NotAnAuction { get; internal set; }

        public decimal Price { get; internal set; }

        public decimal PriceInUSD { get; internal set; }

        public bool PrivateAuction { get; internal set; }

        /// <summary>
        /// Null when the page does not show the quantity available.
        /// </summary>
        public int? Quantity { get; internal set; }

        /// <summary>
        /// "RESERVE NOT MET" while the reserve is not met, otherwise "".
        /// </summary>
        public string ReserveStatus { get; internal set; }

        public string Seller { get; internal set; }

        public string SellerRating { get; internal set; }

        /// <summary>
        /// 0 for free shipping, -1 when the cost is not shown.
        /// </summary>
        public decimal Shipping { get; internal set; }

        public string ShippingCurrency { get; internal set; }
    }
}
