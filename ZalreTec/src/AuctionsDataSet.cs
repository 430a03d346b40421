/*
 * Decides whether an auction row has ended or been won, turns the outcome of a finished bid
 * attempt into a status, a bid-group report and a BidChanged event, and estimates the seller's
 * profit after site fees. UpdateWithBidResult is the single place where a bid attempt's outcome
 * changes the row, and it clears the pending bid before anyone is notified. The three site
 * calculators pass a static FeeSchedule to ProfitAfterFees, which builds flat fees with Step and
 * tiered final value fees with Banded, then stores the result in CurrentProfit.
 */
using System;

namespace ZalreTec
{
    public partial class AuctionsDataSet
    {
        public partial class AuctionRow
        {
            /// <summary>
            /// The pending bid for this row; UpdateWithBidResult sets it to null once an outcome is
            /// known.
            /// </summary>
            private Bid mBid;
            private DateTime mMyBidPreSnipeLoginTime;
            private BidGroup _bidGroup;

            /// <summary>
            /// The end time has passed on eBay's clock. A hidden end time (year 9999) never ends.
            /// </summary>
            public bool HasEnded
            {
                // The comparison is inclusive, so a row whose end time equals eBay's clock already
                // counts as ended.
                get { return EndTime <= TimeSynchronizer.EbayTime; }
            }

            public bool HasBuyItNow
            {
                // A zero or negative price means there is no Buy It Now option.
                get { return BuyItNowPrice > 0m; }
            }

            /// <summary>
            /// The high bidder is the bid's user ID or one of the user's stored eBay IDs. The reserve is
            /// not looked at here; callers test ReserveStatus themselves.
            /// </summary>
            public bool IsWinning()
            {
                // An empty high bidder means nobody has bid; returning early stops an empty
                // MyBidUserID from matching it.
                string highBidder = HighBidder.Trim();
                if (highBidder.Length == 0)
                    return false;
                // The bid's own user ID is compared ordinally and case-insensitively; the stored
                // eBay IDs are checked only when that comparison fails.
                return string.Equals(highBidder, MyBidUserID.Trim(), StringComparison.OrdinalIgnoreCase) || ModMain.Instance.InStoredIDs(highBidder);
            }

            /// <summary>
            /// Marked won, or ended with the user as high bidder and the reserve met.
            /// </summary>
            public bool HasWon()
            {
                // A "WON" status is enough even before the end time passes; otherwise the row must
                // have ended with the user on top, and any ReserveStatus other than exactly
                // "RESERVE NOT MET" counts as met.
                return MyBidStatus == "WON" || (HasEnded && IsWinning() && ReserveStatus != "RESERVE NOT MET");
            }

            public bool IsWinningBidGroupAuction()
            {
                // A null or empty group name returns false without checking the high bidder.
                return !string.IsNullOrEmpty(MyBidGroup) && IsWinning();
            }

            /// <summary>
            /// Sets the bid status from the outcome of a finished bid attempt, reports it to the bid group
            /// (releasing the group's bidding slot) and raises BidChanged. The bid is dropped, so the next
            /// attempt builds a new one from the row's current values.
            /// </summary>
            public void UpdateWithBidResult(Bid result)
            {
                // The outcome alone chooses the status, the change flags and the message below.
                bidresult outcome = result.DiscoverResult();
                // Every outcome carries these three flags; each case ORs in its own extra flags.
                BidChangeType change = BidChangeType.UserIsParticipant | BidChangeType.BidAttempted | BidChangeType.MyBidStatus;
                string message;

                switch (outcome)
                {
                    case bidresult.BID_PLACED_AS_HIGH_BID:
                        BidStatus = "PLACED";
                        // The high bidder is set locally to the user's ID without reading it back
                        // from eBay.
                        HighBidder = MyBidUserID;
                        change |= BidChangeType.UserBidPlaced | BidChangeType.HighBidder | BidChangeType.HighBidderWon;
                        message = "Your bid on " + this + " was placed and you are the high bidder";
                        break;
                    case bidresult.RESERVE_NOT_MET:
                        BidStatus = "PLACED";
                        change |= BidChangeType.UserBidPlaced | BidChangeType.ReserveNotMet;
                        message = "Your bid on " + this + " was placed but the reserve has not been met";
                        break;
                    case bidresult.BID_PLACED_BUT_OUT_BID:
                        BidStatus = "OUTBID";
                        change |= BidChangeType.UserBidPlaced | BidChangeType.Outbid;
                        message = "Your bid on " + this + " was placed but you have been outbid";
                        break;
                    case bidresult.USER_WON_AUCTION:
                        BidStatus = "WON";
                        change |= BidChangeType.Ended | BidChangeType.HighBidder | BidChangeType.Won;
                        // This message names the auction by Number and Description instead of the
                        // row's string form used by the other messages.
                        message = "Congratulations you have won auction #" + Number + ": " + Description;
                        break;
                    case bidresult.AUCTION_LOST:
                        BidStatus = "LOST";
                        change |= BidChangeType.Ended;
                        message = "You have lost " + this;
                        break;
                    case bidresult.AUCTION_ENDED:
                    // Both kinds of ended auction share one status and message.
                    case bidresult.AUCTION_ENDED_BUY_IT_NOW:
                        BidStatus = "ENDED";
                        change |= BidChangeType.Ended | BidChangeType.BidFailed;
                        message = "Your bid on " + this + " was not placed because the item has ended";
                        break;
                    case bidresult.INVALID_PASSWORD_OR_USERID:
                        BidStatus = "BAD PASSWORD";
                        change |= BidChangeType.BidFailed | BidChangeType.UserError;
                        message = "Your bid on " + this + " failed: invalid user ID or password";
                        break;
                    case bidresult.BIDDER_BLOCKED:
                        BidStatus = "BIDDER BLOCKED";
                        change |= BidChangeType.BidFailed;
                        message = "Your bid on " + this + " failed: the seller blocks bids from you";
                        break;
                    case bidresult.BIDDER_COUNTRY_BLOCKED:
                    // Country and shipping blocks both map to the same status and message.
                    case bidresult.SHIPPING_RESTRICTION_BLOCKED:
                        BidStatus = "COUNTRY BLOCKED";
                        change |= BidChangeType.BidFailed;
                        message = "Your bid on " + this + " failed: the seller does not ship to your location";
                        break;
                    case bidresult.UNABLE_TO_CONNECT:
                        BidStatus = "CONNECTION DOWN";
                        change |= BidChangeType.BidFailed | BidChangeType.ConnectionError;
                        message = "Your bid on " + this + " failed: unable to connect to eBay";
                        break;
                    case bidresult.BID_GROUP_CANCELLED:
                        // The bid is held back, not failed, so BidFailed is not raised; the
                        // message names the group that is winning.
                        BidStatus = "BIDGROUPSTALLED";
                        change |= BidChangeType.BidGroupInvolved | BidChangeType.Cancelled;
                        message = "Your bid on " + this + " is stalled because bid group '" + MyBidGroup + "' is winning";
                        break;
                    case bidresult.USER_CANCELLED:
                        // Clearing the status leaves the row with no bid status at all.
                        BidStatus = "";
                        change |= BidChangeType.Cancelled;
                        message = "Your bid on " + this + " was cancelled";
                        break;
                    default:
                        BidStatus = "ERROR";
                        change |= BidChangeType.BidFailed;
                        // Any unlisted outcome becomes ERROR, and the enum value's name is
                        // appended to the message.
                        message = "Your bid on " + this + " failed: " + outcome;
                        break;
                }

                // The bid is cleared before the group report and the event, so both see a row with
                // no pending bid.
                mBid = null;

                // A bid that was refused by its group or cancelled before posting never took a bidding slot.
                if (InBidGroup)
                    Group.ReportChange(this, outcome != bidresult.BID_GROUP_CANCELLED && outcome != bidresult.USER_CANCELLED);

                // The event is raised last, after the status and the group state are both up to
                // date.
                RaiseBidChangedEvent(new AuctionBidChangedEventArgs(this, message, change));
            }

            /// <summary>
            /// eBay.com fees from January 2007.
            /// </summary>
            private void CalcEbayProfit_200701()
            {
                // A factor of 1 leaves the fees as they are.
                CurrentProfit = ProfitAfterFees(UsFees200701, 1m);
            }

            /// <summary>
            /// eBay.co.uk fees; VAT (17.5%) is added to them when ApplyVAT is set.
            /// </summary>
            private void CalcEbayProfitUK()
            {
                // With ApplyVAT set, fees of 10.00 become 11.75 before rounding; the sale price
                // itself is not changed.
                CurrentProfit = ProfitAfterFees(UkFees, ApplyVAT ? 1.175m : 1m);
            }

            /// <summary>
            /// eBay.com.au fees (GST included).
            /// </summary>
            private void CalcEbayProfitAU()
            {
                // No factor is applied, so the schedule's amounts are used as they stand.
                CurrentProfit = ProfitAfterFees(AuFees, 1m);
            }

            /// <summary>
            /// Price less seller cost for each unit sold, less the listing and final value fees of the
            /// options this row holds. Unsold listings still pay their listing fees.
            /// </summary>
            private decimal ProfitAfterFees(FeeSchedule fees, decimal feeFactor)
            {
                // A zero or negative initial quantity is treated as one unit listed.
                decimal listed = InitialQuantity > 0 ? InitialQuantity : 1;
                decimal listing;
                decimal upgrades = 0m;
                decimal finalValue = 0m;

                // Motors vehicles and motorcycles pay flat fees: a fixed insertion fee, and one
                // fixed final value fee once anything sells, whatever the price or number of
                // units.
                if (EBayAuctionCategory == "M" && (EbayVehicleAuction || EbayMotorcycleAuction))
                {
                    listing = EbayMotorcycleAuction ? fees.MotorcycleInsertion : fees.VehicleInsertion;
                    if (UnitsSold > 0)
                        finalValue = EbayMotorcycleAuction ? fees.MotorcycleFinalValue : fees.VehicleFinalValue;
                }
                else
                {
                    // Example with the US schedule: an opening bid of 9.99 for one unit is at
                    // least 1 but under 10, so the insertion fee is 0.40; 100.00 sold once gives a
                    // final value fee of 25 × 0.0525 + 75 × 0.0325 = 3.75.
                    listing = Step(MinimumOpeningBid * listed, fees.InsertionUpTo, fees.Insertion);
                    if (UnitsSold > 0)
                        finalValue = Banded(CurrentPrice * UnitsSold, fees.FinalValueUpTo, fees.FinalValueRate);
                }

                // A featured gallery replaces the plain gallery fee; the two are never charged
                // together.
                if (EbayGalleryFeatured)
                    upgrades += fees.GalleryFeatured;
                else if (EbayGalleryPicturePreview)
                    upgrades += fees.Gallery;
                if (EbayBorderOptionSelected)
                    upgrades += fees.Border;
                if (EbayItemBoldFace)
                    upgrades += fees.Bold;
                if (EbayItemHighlighted)
                    upgrades += fees.Highlight;
                if (EbayFeaturedPlus)
                    upgrades += fees.FeaturedPlus;
                if (SubTitle)
                    upgrades += fees.Subtitle;
                if (ListingDesigner)
                    upgrades += fees.ListingDesigner;
                if (GiftIcon)
                    upgrades += fees.GiftIcon;

                // A second category doubles the insertion and upgrade fees, not the ones below.
                listing += upgrades;
                // Doubling happens after the upgrades are added, so a second category doubles both
                // the insertion fee and the upgrades.
                if (EbayMultipleListings)
                    listing *= 2;

                // This fee and those after it are added after the doubling, so a second category
                // never doubles them.
                if (ScheduledListing)
                    listing += fees.Scheduled;
                if (EbayFeaturedOnHome)
                    listing += InitialQuantity > 1 ? fees.HomePageFeaturedMultiple : fees.HomePageFeatured;

                // The first picture is free. A picture pack replaces the per-picture, slide show
                // and supersize fees, and more than six pictures take the large pack.
                if (EbayPicsInsertCount > 0)
                {
                    if (EbayPicLayoutPicturePack)
                        listing += EbayPicsInsertCount > 6 ? fees.PicturePackLarge : fees.PicturePack;
                    else
                    {
                        listing += (EbayPicsInsertCount - 1) * fees.ExtraPicture;
                        if (EbayPicLayoutSlideShow)
                            listing += fees.SlideShow;
                        if (EbayPicLayoutSupersize)
                            listing += fees.Supersize;
                    }
                }

                // The reserve fee comes from bands while the reserve lies below the last bound,
                // and beyond that from a percentage of the reserve capped at ReserveMax. US
                // example: a reserve of 300 passes both bounds, so the fee is min(3.00, 100) =
                // 3.00. The UK schedule has no bands, so a reserve of 100 costs min(2.00, 50) =
                // 2.00.
                if (ReservePrice > 0m)
                {
                    int i = 0;
                    while (i < fees.ReserveUpTo.Length && ReservePrice >= fees.ReserveUpTo[i])
                        i++;
                    listing += i < fees.ReserveUpTo.Length ? fees.Reserve[i] : Math.Min(ReservePrice * fees.ReserveRate, fees.ReserveMax);
                }

                // The Buy It Now fee is banded on the Buy It Now price, or on the opening bid when
                // that price is not above zero.
                if (EbayBuyItNow)
                    listing += Step(BuyItNowPrice > 0m ? BuyItNowPrice : MinimumOpeningBid, fees.BuyItNowUpTo, fees.BuyItNow);

                // The factor scales all fees before a single rounding to two places; decimal
                // Math.Round rounds midpoints to the even digit.
                decimal totalFees = Math.Round((listing + finalValue) * feeFactor, 2);
                // With no units sold, the profit is just the negative of the fees.
                return (CurrentPrice - SellerCost) * UnitsSold - totalFees;
            }

            /// <summary>
            /// The fee of the first band whose upper bound is above the value (fee has one more entry than upTo).
            /// </summary>
            private static decimal Step(decimal value, decimal[] upTo, decimal[] fee)
            {
                // A value equal to a bound moves on to the next band; for example 10 against the
                // US insertion bounds stops at index 2, giving 0.60. fee must have one more entry
                // than upTo, or a value past the last bound indexes out of range.
                int i = 0;
                while (i < upTo.Length && value >= upTo[i])
                    i++;
                return fee[i];
            }

            /// <summary>
            /// Each part of the value is charged at the rate of its band (rate has one more entry than upTo).
            /// </summary>
            private static decimal Banded(decimal value, decimal[] upTo, decimal[] rate)
            {
                decimal fee = 0m;
                decimal lower = 0m;
                // The loop stops as soon as the bands cover the value, so a zero value costs
                // nothing; the last rate has no upper bound because its limit is decimal.MaxValue.
                for (int i = 0; i < rate.Length && value > lower; i++)
                {
                    decimal upper = i < upTo.Length ? upTo[i] : decimal.MaxValue;
                    // Only the part of the value inside the band, from lower up to the smaller of
                    // value and upper, is charged at that band's rate.
                    fee += (Math.Min(value, upper) - lower) * rate[i];
                    lower = upper;
                }
                return fee;
            }

            /// <summary>
            /// One site's fee table. Each UpTo array holds ascending band bounds, and the array
            /// paired with it has one more entry, which covers values at or above the last bound;
            /// Reserve is the exception, since past its bands ReserveRate and ReserveMax apply
            /// instead.
            /// </summary>
            private sealed class FeeSchedule
            {
                public decimal[] InsertionUpTo, Insertion;
                public decimal[] FinalValueUpTo, FinalValueRate;
                public decimal[] ReserveUpTo, Reserve;
                public decimal ReserveRate, ReserveMax;
                public decimal[] BuyItNowUpTo, BuyItNow;
                public decimal Gallery, GalleryFeatured, Border, Bold, Highlight, FeaturedPlus, Subtitle, ListingDesigner, GiftIcon;
                public decimal Scheduled, HomePageFeatured, HomePageFeaturedMultiple;
                public decimal ExtraPicture, SlideShow, Supersize, PicturePack, PicturePackLarge;
                public decimal VehicleInsertion, VehicleFinalValue, MotorcycleInsertion, MotorcycleFinalValue;
            }

            /// <summary>
            /// The US table used by CalcEbayProfit_200701; its seven insertion fees match its six
            /// bounds.
            /// </summary>
            private static readonly FeeSchedule UsFees200701 = new FeeSchedule
            {
                InsertionUpTo = new[] { 1m, 10m, 25m, 50m, 200m, 500m },
                Insertion = new[] { 0.20m, 0.40m, 0.60m, 1.20m, 2.40m, 3.60m, 4.80m },
                FinalValueUpTo = new[] { 25m, 1000m },
                FinalValueRate = new[] { 0.0525m, 0.0325m, 0.015m },
                ReserveUpTo = new[] { 50m, 200m },
                Reserve = new[] { 1.00m, 2.00m },
                ReserveRate = 0.01m,
                ReserveMax = 100m,
                BuyItNowUpTo = new[] { 10m, 25m, 50m },
                BuyItNow = new[] { 0.05m, 0.10m, 0.20m, 0.25m },
                Gallery = 0.35m,
                GalleryFeatured = 19.95m,
                Border = 3.00m,
                Bold = 1.00m,
                Highlight = 5.00m,
                FeaturedPlus = 19.95m,
                Subtitle = 0.50m,
                ListingDesigner = 0.10m,
                GiftIcon = 0.25m,
                Scheduled = 0.10m,
                HomePageFeatured = 39.95m,
                HomePageFeaturedMultiple = 79.95m,
                ExtraPicture = 0.15m,
                SlideShow = 0.25m,
                Supersize = 0.75m,
                PicturePack = 1.00m,
                PicturePackLarge = 1.50m,
                VehicleInsertion = 40m,
                VehicleFinalValue = 125m,
                MotorcycleInsertion = 30m,
                MotorcycleFinalValue = 100m
            };

            /// <summary>
            /// The UK table has empty reserve bands, so every reserve is charged ReserveRate capped
            /// at ReserveMax, and its border upgrade costs nothing.
            /// </summary>
            private static readonly FeeSchedule UkFees = new FeeSchedule
            {
                InsertionUpTo = new[] { 1m, 5m, 15m, 30m, 100m },
                Insertion = new[] { 0.15m, 0.20m, 0.35m, 0.75m, 1.50m, 2.00m },
                FinalValueUpTo = new[] { 30m, 600m },
                FinalValueRate = new[] { 0.0525m, 0.0325m, 0.0175m },
                ReserveUpTo = new decimal[0],
                Reserve = new decimal[0],
                ReserveRate = 0.02m,
                ReserveMax = 50m,
                BuyItNowUpTo = new[] { 5m, 15m, 30m },
                BuyItNow = new[] { 0.05m, 0.10m, 0.20m, 0.25m },
                Gallery = 0.15m,
                GalleryFeatured = 15.95m,
                Border = 0m,
                Bold = 0.75m,
                Highlight = 2.50m,
                FeaturedPlus = 9.95m,
                Subtitle = 0.35m,
                ListingDesigner = 0.07m,
                GiftIcon = 0.12m,
                Scheduled = 0.06m,
                HomePageFeatured = 49.95m,
                HomePageFeaturedMultiple = 99.95m,
                ExtraPicture = 0.12m,
                SlideShow = 0.15m,
                Supersize = 0.60m,
                PicturePack = 0.90m,
                PicturePackLarge = 1.20m,
                VehicleInsertion = 8m,
                VehicleFinalValue = 25m,
                MotorcycleInsertion = 8m,
                MotorcycleFinalValue = 25m
            };

            /// <summary>
            /// The Australian table, which CalcEbayProfitAU uses with a factor of 1.
            /// </summary>
            private static readonly FeeSchedule AuFees = new FeeSchedule
            {
                InsertionUpTo = new[] { 1m, 10m, 25m, 50m, 100m, 200m },
                Insertion = new[] { 0.30m, 0.60m, 1.00m, 1.50m, 2.00m, 3.00m, 3.50m },
                FinalValueUpTo = new[] { 75m, 1000m },
                FinalValueRate = new[] { 0.0525m, 0.0275m, 0.015m },
                ReserveUpTo = new[] { 50m, 200m },
                Reserve = new[] { 2.00m, 4.00m },
                ReserveRate = 0.02m,
                ReserveMax = 100m,
                BuyItNowUpTo = new[] { 10m, 25m, 50m },
                BuyItNow = new[] { 0.05m, 0.10m, 0.20m, 0.25m },
                Gallery = 0.50m,
                GalleryFeatured = 24.95m,
                Border = 2.00m,
                Bold = 1.50m,
                Highlight = 4.00m,
                FeaturedPlus = 24.95m,
                Subtitle = 0.75m,
                ListingDesigner = 0.15m,
                GiftIcon = 0.25m,
                Scheduled = 0.15m,
                HomePageFeatured = 69.95m,
                HomePageFeaturedMultiple = 139.95m,
                ExtraPicture = 0.20m,
                SlideShow = 0.25m,
                Supersize = 0.75m,
                PicturePack = 1.00m,
                PicturePackLarge = 1.50m,
                VehicleInsertion = 30m,
                VehicleFinalValue = 50m,
                MotorcycleInsertion = 20m,
                MotorcycleFinalValue = 30m
            };
        }
    }
}
