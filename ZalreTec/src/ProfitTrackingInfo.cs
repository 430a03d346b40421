/*
 * A plain value type holding a listing's profit-tracking inputs: the category and listing-upgrade
 * choices as flags, plus prices, duration, seller cost and quantities. As a struct it is copied on
 * assignment, so changing a copy leaves the original untouched.
 */
namespace ZalreTec
{
    /// <summary>
    /// In default(ProfitTrackingInfo), every flag is false, every number is 0 and
    /// EBayAuctionCategory is null.
    /// </summary>
    public struct ProfitTrackingInfo
    {
        public bool TrackingProfit;
        public string EBayAuctionCategory;
        public bool EbayVehicleAuction;
        public bool EbayMotorcycleAuction;
        public bool EbayGalleryPicturePreview;
        public bool EbayGalleryFeatured;
        public bool EbayBorderOptionSelected;
        public uint EbayPicsInsertCount;
        public bool EbayPicLayoutStandard;
        public bool EbayPicLayoutSlideShow;
        public bool EbayPicLayoutSupersize;
        public bool EbayPicLayoutPicturePack;
        public bool EbayBuyItNow;
        public bool EbayMultipleListings;
        public bool EbayFeaturedOnHome;
        public bool EbayFeaturedPlus;
        public bool EbayItemHighlighted;
        public bool EbayItemBoldFace;
        public decimal ReservePrice;
        public decimal MinimumOpeningBid;
        public int Duration;
        public decimal SellerCost;
        public uint InitialQuantity;
        public int UnitsSold;
        public bool ScheduledListing;
        public bool GiftIcon;
        public bool ListingDesigner;
        public bool SubTitle;
        public bool ApplyVAT;
    }
}
