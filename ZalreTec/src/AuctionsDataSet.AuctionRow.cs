/*
 * Keeps a tracked auction row in step with freshly parsed listing data and turns the differences
 * into bid-status changes and user notifications. UpdateAuctionData is the entry point: it first
 * copies the parsed values into the row through ApplyAuctionDataToItem, then re-derives BidStatus
 * from the refreshed price, minimum bid, high bidder and end state. Status values are plain
 * strings such as PENDING, PLACED, OUTBID, WON, LOST and ENDED, and each transition that matters
 * to the user raises a bid-changed event carrying a message and a BidChangeType flag set. The row
 * also reports to its bid group and to the shared item collection, and CancelBid clears all
 * per-user bid fields.
 */
namespace ZalreTec
{
    using System;
    using System.Reflection;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class AuctionsDataSet : global::System.Data.DataSet
    {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class AuctionRow : global::System.Data.DataRow
        {
            /// <summary>
            /// Refreshes the row from parsed data and then moves BidStatus through its state
            /// machine. The status checks must follow ApplyAuctionDataToItem because they read the
            /// refreshed CurrentPrice, MinimumBid, HighBidder and end state; the ended switch runs
            /// last so a status set to OUTBID earlier in this same call is turned into LOST.
            /// </summary>
            internal void UpdateAuctionData(ItemData item)
            {
                try
                {
                    // A successful refresh clears an earlier ERROR status so the checks below
                    // start from an empty status rather than the error marker.
                    if (this.BidStatus == "ERROR")
                    {
                        this.BidStatus = "";
                    }
                    Logger.LogInformation(MethodBase.GetCurrentMethod(), "Successfully retrieved auction data for " + this, LogCategory.ItemRefresh);

                    this.ApplyAuctionDataToItem(item);

                    // check to see if outbid
                    if (this.BidStatus == "PENDING" || this.BidStatus == "BIDGROUPSTALLED")
                    {
                        // A pending or stalled-group bid counts as outbid when it is below the new
                        // minimum bid, unless it is still PENDING and the high bidder is the
                        // user's bidding ID or default eBay ID. For example, MyBidAmount 10 and
                        // MinimumBid 12 with another high bidder gives OUTBID; the same amounts
                        // with the user as high bidder leave it PENDING.
                        if (this.MyBidAmount < this.MinimumBid && !(this.BidStatus == "PENDING" && (this.HighBidder.ToUpper() == this.MyBidUserID.Trim().ToUpper() || this.HighBidder.ToUpper() == AccountController.Instance.CurrentUser.DefaultEBayIdUsername.Trim().ToUpper())))
                        {
                            this.BidStatus = "OUTBID";
                            this.RaiseBidChangedEvent(new AuctionBidChangedEventArgs(this, this.ToString() + " has been outbid", BidChangeType.Outbid | BidChangeType.UserIsParticipant));
                        }
                    }

                    // check to see if outbid
                    if (this.BidStatus == "PLACED" && (!this.IsWinning() && this.ReserveStatus != "RESERVE NOT MET" || (this.HighBidder.ToUpper() == "PRIVATE AUCTION" || this.PrivateAuction) && this.ReserveStatus != "RESERVE NOT MET" && this.MyBidAmount < this.CurrentPrice))
                    {
                        // A placed bid is outbid when the user is not winning and the reserve is
                        // met, or, on a private auction where the high bidder cannot be seen, when
                        // the reserve is met and the bid is below the current price. This event
                        // also carries HighBidderLost.
                        this.BidStatus = "OUTBID";
                        this.RaiseBidChangedEvent(new AuctionBidChangedEventArgs(this, this.ToString() + " has been outbid", BidChangeType.Outbid | BidChangeType.UserIsParticipant | BidChangeType.HighBidderLost));

                        // Warn group that this item has been outbid
                        if (this.InBidGroup)
                        {
                            // The group is told this item lost its high-bidder position, with
                            // false as the second argument.
                            this.Group.ReportChange(this, false);
                        }
                    }

                    // check to see if the auction has been won
                    if (this.HasWon())
                    {
                        // notify the user that the auction has been won
                        RaiseBidChangedEvent(new AuctionBidChangedEventArgs(this, "Congratulations you have won auction #" + this.Number + ": " + this.Description, BidChangeType.UserIsParticipant | BidChangeType.Ended | BidChangeType.HighBidder | BidChangeType.MyBidStatus | BidChangeType.Won));

                        // The won event is raised before the status changes, so handlers still see
                        // the previous BidStatus. Setting WON here keeps the item out of the
                        // promotion branch below, which skips WON.
                        this.BidStatus = "WON";
                    }

                    // see if a pending bid has already been overtaken
                    if (this.BidStatus == "PENDING" && this.MinimumBid > this.MyBidAmount && this.Bids > 0)
                    {
                        // check to make sure item is not bid by our user
                        if (this.HighBidder.ToUpper() == this.MyBidUserID.Trim().ToUpper() || this.HighBidder.ToUpper() == AccountController.Instance.CurrentUser.DefaultEBayIdUsername.Trim().ToUpper())
                        {
                            // Either the user's bidding ID or default eBay ID already holds the
                            // high bid, so the scheduled snipe is no longer needed and the status
                            // is cleared rather than marked outbid.
                            Logger.LogInformation(MethodBase.GetCurrentMethod(), "Auction " + this.Number + " was outbid by user himself before the pending bid was to be placed. The bid was to be placed at " + this.MyBidWhenToPlace, LogCategory.Bid);
                            Logger.LogInformation(MethodBase.GetCurrentMethod(), "Deleting bid status of auction " + this.Number, LogCategory.Bid);
                            this.BidStatus = "";
                        }
                        else
                        {
                            // Someone else has pushed the minimum bid above the scheduled amount
                            // before the snipe time, so the pending bid can no longer win and is
                            // marked OUTBID.
                            Logger.LogInformation(MethodBase.GetCurrentMethod(), "Auction " + this.Number + " has been outbid before the pending bid was to be places. The bid was to be placed at " + this.MyBidWhenToPlace, LogCategory.Bid);
                            Logger.LogInformation(MethodBase.GetCurrentMethod(), "Resetting bid status of auction " + this.Number + " from " + this.MyBidStatus + " to OUTBID", LogCategory.Bid);
                            var message = "Your pending bid on item " + this.Number + " has been outbid by another person before your bid was scheduled to be placed.";
                            // The event field is invoked directly here, so the notification goes
                            // out only when a handler is attached; the status change below happens
                            // either way.
                            if (_auctionBidChanged != null)
                                this._auctionBidChanged(this, new AuctionBidChangedEventArgs(this, message, BidChangeType.Outbid | BidChangeType.UserIsParticipant));
                            this.BidStatus = "OUTBID";
                        }
                    }
                    else if (this.BidStatus != "PENDING" && this.BidStatus != "PLACED" && this.BidStatus != "WON")
                    {
                        // make sure saved bid information is ok based upon new information
                        if (this.IsWinning() && this.BidStatus != "ENDED")
                        {
                            // A row with no active bid status that is found to be winning, and has
                            // not ended, is promoted to PLACED, but only once the reserve is met;
                            // with the reserve unmet the status is left as it was.
                            if (this.ReserveStatus != "RESERVE NOT MET")
                            {
                                this.BidStatus = "PLACED";
                                this.RaiseBidChangedEvent(new AuctionBidChangedEventArgs(this, "You are the high bidder on " + this, BidChangeType.UserIsParticipant | BidChangeType.HighBidder | BidChangeType.HighBidderWon | BidChangeType.MyBidStatus));
                            }
                        }
                    }

                    // Change bid status to reflect auction ended
                    if (this.HasEnded)
                    {
                        // Maps the bid status to its final form once the auction is over: OUTBID
                        // becomes LOST, LOST and WON stay, PLACED and PENDING become ENDED with an
                        // error logged because their outcome was never resolved, and anything
                        // else, including an empty status, becomes ENDED.
                        switch (this.BidStatus)
                        {
                            case "PLACED":
                                this.BidStatus = "ENDED"; // if bid was pending of placed, we don't know the status
                                Logger.LogError(MethodBase.GetCurrentMethod(), "Placed auction " + this.Number + " should be set as won or lost when ending");
                                break;

                            case "OUTBID":
                                this.BidStatus = "LOST";
                                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Setting bid status to lost for item " + this.Number, LogCategory.ItemRefresh);
                                break;

                            case "PENDING":
                                this.BidStatus = "ENDED"; // if bid was pending of placed, we don't know the status
                                Logger.LogError(MethodBase.GetCurrentMethod(), "Pending auction " + this.Number + " should be set as won or lost when ending");
                                break;

                            case "LOST":
                                break;

                            case "WON":
                                break;

                            default:
                                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Setting bid status for item " + this.Number + " from '" + this.BidStatus + "' to 'ENDED'", LogCategory.ItemRefresh);
                                this.BidStatus = "ENDED";
                                break;
                        }
                    }
                }
                catch (Exception exc)
                {
                    throw exc;
                }
            }

            /// <summary>
            /// True only when the reserve is not met and the user is in contention: a placed bid at
            /// or above the current price, a winning position, or a placed bid on a private auction
            /// where the high bidder is hidden.
            /// </summary>
            public bool BidAndReserveNotMet => this.ReserveStatus == "RESERVE NOT MET" && (this.CurrentPrice <= this.MyBidAmount && this.MyBidStatus == "PLACED" || this.IsWinning() || this.MyBidStatus == "PLACED" && (this.HighBidder == "PRIVATE AUCTION" || this.PrivateAuction));

            /// <summary>
            /// Chooses the profit calculation by auction currency: GBP uses the UK method, AUD or
            /// "AU $" uses the AU method, and every other currency, including an empty one, uses
            /// the _200701 method. Any exception is logged and swallowed, so a failed calculation
            /// never stops a refresh.
            /// </summary>
            public void CalcProfit()
            {
                try
                {
                    if (this.AuctionCurrency == "GBP")
                    {
                        this.CalcEbayProfitUK();
                    }
                    else if (this.AuctionCurrency == "AUD" || this.AuctionCurrency == "AU $")
                    {
                        this.CalcEbayProfitAU();
                    }
                    else
                    {
                        this.CalcEbayProfit_200701();
                    }
                }
                catch (Exception exc)
                {
                    Logger.LogError(MethodBase.GetCurrentMethod(), exc);
                }
            }

            /// <summary>
            /// Clears every per-user bid field on the row. An auction that has already ended keeps
            /// ENDED instead of an empty status.
            /// </summary>
            public void CancelBid()
            {
                if (this.HasEnded)
                    this.BidStatus = "ENDED";
                else
                    this.BidStatus = "";
                this.MyBidAmount = 0M;
                this.MyBidPassword = "";
                this.MyBidUserID = "";
                // DateTime.MaxValue serves as the time-to-place value for a row with no scheduled
                // bid.
                this.MyBidWhenToPlace = DateTime.MaxValue;
                this.MyBidQuantity = 0;
                // The row is removed from its group before MyBidGroup is cleared on the next line.
                if (this.InBidGroup)
                    this.Group.RemoveItem(this);
                this.MyBidGroup = "";
            }

            public override string ToString()
            {
                return "Item #" + this.Number;
            }

            /// <summary>
            /// If this DataRow has a status that is either included in the
            /// PendingBidCount or PlacedBidCount, remove it
            /// </summary>
            private void RemoveStatus()
            {
                // Keeps the collection's pending and placed bid counts in step with this row; the
                // branch reads MyBidStatus, so it has to run before the status is cleared below.
                if (this.MyBidStatus == "PENDING")
                    ModMain.Instance.ItemCollectionController.CurrentItems.RemovePendingBidStatus(this);
                else if (this.MyBidStatus == "PLACED")
                    ModMain.Instance.ItemCollectionController.CurrentItems.RemovePlacedBidStatus(this);
                this.MyBidStatus = "";
            }

            /// <summary>
            /// Copies one parsed listing into the row and, along the way, compares the old and new
            /// values to set BidsChangeFlag, raise change notifications and reschedule a pending
            /// snipe. The comparisons read the row's previous Bids, CurrentPrice, Quantity and
            /// EndTime, which is why those columns are only overwritten after the change checks.
            /// </summary>
            private void ApplyAuctionDataToItem(ItemData parsedData)
            {
                string msg = "";
                int secondsDif = 0;
                int revisedTimeDif = 0;
                DateTime revisedTime = DateTime.MinValue;
                bool removeOutbidFlag = false;
                this.AuctionSite = (ushort)parsedData.Site;
                if (!string.IsNullOrWhiteSpace(parsedData.EBayAuctionCategory))
                    this.EBayAuctionCategory = parsedData.EBayAuctionCategory;
                this.InvalidItem = parsedData.InvalidItem;
                // clean up our highbidder
                // don't change if private auction!
                if (!string.IsNullOrEmpty(parsedData.HighBidder) || this.HighBidder != "PRIVATE AUCTION")
                {
                    if (!string.IsNullOrEmpty(parsedData.HighBidder) && parsedData.HighBidder != "PRIVATE AUCTION" || this.HighBidder != "PRIVATE AUCTION")
                    {
                        this.HighBidderRating = parsedData.HighBidderRating;
                        // see if highbidder is the user's own id
                        if (ModMain.Instance.InStoredIDs(parsedData.HighBidder))
                        {
                            this.MyBidUserID = parsedData.HighBidder;
                            this.MyBidPassword = AccountController.Instance.CurrentUser.GetEbayRow(parsedData.HighBidder).Password;
                        }

                        // check to see if highbidder was hidden by ebay
                        if (parsedData.HighBidder.IndexOf(" ") >= 0 && parsedData.HighBidder != "PRIVATE AUCTION")
                        {
                            if (parsedData.HighBidder.ToUpper().IndexOf("BIDDER ") >= 0)
                            {
                                // bidder is hidden by eBay!
                                // if our bid was higher than the current price, we are probably winning
                                // if our bid was lower than the current price, we have lost
                                if (this.MyBidStatus.ToUpper() == "PLACED" && this.MyBidAmount >= parsedData.Price)
                                {
                                    // assume we're winning since our bid was highest
                                    parsedData.HighBidder = this.MyBidUserID;
                                }
                                else
                                {
                                    // assume we're losing since our bid was lowest
                                    parsedData.HighBidder = "";
                                }
                            }
                            else
                            {
                                parsedData.HighBidder = "";
                            }
                        }
                        // if there is no highbidder, then use the current highbidder if it looks better than no high bidder
                        if (string.IsNullOrEmpty(parsedData.HighBidder) && parsedData.HighBidder != parsedData.Seller && parsedData.BidCount != 0)
                        {
                            // With no usable high bidder but bids on record, the stored high
                            // bidder is cleared when it is blank, "eBay Payments", numeric, or
                            // when the user's bid is below the new price; otherwise the stored
                            // name is kept.
                            if (string.IsNullOrEmpty(this.HighBidder.Trim()) || this.HighBidder.Trim() == "eBay Payments" || ModMain.IsNumeric(this.HighBidder) || this.MyBidAmount < parsedData.Price)
                            {
                                this.HighBidder = "";
                            }
                        }
                        else
                        {
                            // seems to be valid bidder so update our data
                            this.HighBidder = parsedData.HighBidder;
                        }
                    }
                }

                // Reset the bid change flag!!!
                this.BidsChangeFlag = false;
                // See if any bids have been placed after previous
                // URL hit. If this is the first time item has been reloaded, 
                // don't mark as changed!
                if (!ModMain.gblnDontFlagBidChanges)
                {
                    // Single auction bar may have failed during bid!
                    if (this.CurrentPrice != 0M)
                    {
                        // Any difference in bid count, price or a reported quantity marks the row
                        // as changed. For example, stored Bids 3 and new BidCount 4 sets the flag
                        // and raises a bid-count notification.
                        if (parsedData.BidCount != this.Bids || parsedData.Price != this.CurrentPrice || (parsedData.Quantity.HasValue && parsedData.Quantity.Value != this.Quantity))
                        {
                            // At this point we know someone else has made a bid!
                            // Flag the auction so that it will be updated
                            this.BidsChangeFlag = true;
                            // notify user to any changes
                            bool userIsHighBidder = ModMain.Instance.InStoredIDs(parsedData.HighBidder);
                            // The user counts as a participant when any bid status is recorded or
                            // when the seller is one of the user's stored IDs; this only decides
                            // whether UserIsParticipant is added to the flags.
                            bool userIsBidder = this.MyBidStatus != "" || ModMain.Instance.InStoredIDs(this.Seller);
                            // Bid-count and price notifications are suppressed when the user's own
                            // ID is the new high bidder, since the change is then the user's own
                            // bid.
                            if (parsedData.BidCount != this.Bids && !userIsHighBidder)
                                this.RaiseBidChangedEvent(new AuctionBidChangedEventArgs(this, "The bid count has changed to " + parsedData.BidCount + " for item #" + this.Number, BidChangeType.BidsChanged | (userIsBidder ? BidChangeType.UserIsParticipant : default(BidChangeType))));
                            if (parsedData.Price != this.CurrentPrice && !userIsHighBidder)
                            {
                                RaiseBidChangedEvent(new AuctionBidChangedEventArgs(this, "The current price has changed from " + this.PriceWithCurrency(this.CurrentPrice) + " to " + this.PriceWithCurrency(parsedData.Price) + " for item #" + this.Number, BidChangeType.BidsChanged | (userIsBidder ? BidChangeType.UserIsParticipant : default(BidChangeType))));
                            }

                            if (parsedData.Quantity != Quantity)
                            {
                                RaiseBidChangedEvent(new AuctionBidChangedEventArgs(this, "The quantity has changed to " + parsedData.Quantity + " for item #" + this.Number, BidChangeType.BidsChanged | (userIsBidder ? BidChangeType.UserIsParticipant : default(BidChangeType))));
                            }

                            // The log lines show old/new pairs for bids, price and quantity.
                            Logger.LogInformation(MethodBase.GetCurrentMethod(), " Bid change flag triggered:", LogCategory.ItemRefresh);
                            Logger.LogInformation(MethodBase.GetCurrentMethod(), "  Bids     : " + this.Bids + "/" + parsedData.BidCount, LogCategory.ItemRefresh);
                            Logger.LogInformation(MethodBase.GetCurrentMethod(), "  Price    : " + this.CurrentPrice + "/" + parsedData.Price, LogCategory.ItemRefresh);
                            Logger.LogInformation(MethodBase.GetCurrentMethod(), "  Quantity : " + this.Quantity + "/" + parsedData.Quantity, LogCategory.ItemRefresh);
                        }
                    }
                }

                // check to see if the item needs to be removed from outbid count
                if (parsedData.EndDate <= TimeSynchronizer.EbayTime && !this.HasEnded)
                {
                    // Did we really win?
                    if (!string.IsNullOrEmpty(parsedData.HighBidder) && (parsedData.HighBidder == this.MyBidUserID.Trim() || parsedData.HighBidder == AccountController.Instance.CurrentUser.DefaultEBayIdUsername.Trim() || ModMain.Instance.InStoredIDs(parsedData.HighBidder.Trim())))
                    {
                        if (parsedData.ReserveStatus != "RESERVE NOT MET")
                        {
                            this.BidsChangeFlag = true;
                        }
                    }
                }

                // These copies come after the change checks above, which compare against the
                // values being replaced here.
                this.Description = parsedData.Description;
                this.CurrentPrice = parsedData.Price;
                this.PriceInUSD = parsedData.PriceInUSD;
                this.MinimumBid = parsedData.MinimumBid;
                this.Bids = parsedData.BidCount;
                // A year of 9999 marks a hidden end date and is not treated as a change of end
                // time.
                if (this.EndTime != parsedData.EndDate && parsedData.EndDate.Year != 9999)
                {
                    // ending time has changed. if there is an outstanding pending snipe, adjust it!
                    Logger.LogInformation(MethodBase.GetCurrentMethod(), "  End time changed from " + this.EndTime.ToString("yyyy-MM-dd H:mm:ss") + " to " + parsedData.EndDate.ToString("yyyy-MM-dd H:mm:ss") + "!", LogCategory.ItemRefresh);
                    if (this.MyBidStatus == "PENDING")
                    {
                        Logger.LogInformation(MethodBase.GetCurrentMethod(), "  Alerting user that end time changed on an item with a pending snipe.", LogCategory.ItemRefresh);
                        // mRevised only changes the wording of the message; both branches raise
                        // the same notification.
                        if (this.mRevised)
                        {
                            msg = "*** Seller revised end time on item " + this.Number + " from " + this.EndTime.ToString("yyyy-MM-dd H:mm:ss") + " to " + parsedData.EndDate.ToString("yyyy-MM-dd H:mm:ss") + " (US West Coast Time)";
                        }
                        else
                        {
                            msg = "*** End time on item " + this.Number + " has changed from " + this.EndTime.ToString("yyyy-MM-dd H:mm:ss") + " to " + parsedData.EndDate.ToString("yyyy-MM-dd H:mm:ss") + " (US West Coast Time)";
                        }
                        this.RaiseBidChangedEvent(new AuctionBidChangedEventArgs(this, msg, BidChangeType.UserIsParticipant | BidChangeType.BidAttributeChanged));
                        // eBay often sends incorrect times when auction has just ended so
                        // we need to ignore these changes!
                        if (!this.HasEnded)
                        {
                            // if end time was legit and snipe hasn't been placed, auto-adjust our snipe time
                            // to keep it the same difference from the new end time
                            if (parsedData.EndDate.Year != 1 && parsedData.EndDate.Year != 9999)
                            {
                                // Seconds is only the seconds component of the absolute difference
                                // (0 to 59), not the total. A move of exactly 5:00 gives 0, while
                                // 5:07 gives 7; for a year-1 end date the value stays 0.
                                secondsDif = parsedData.EndDate.Subtract(this.EndTime).Duration().Seconds;
                            }
                            // if the end time was spurious, don't bother adjusting snipe. Just notify our user.
                            if (secondsDif % 60 * 60 == 0)
                            {
                                // fix for time machine that may trip up user if end date was moved into the past and auto-snipe was adjusted accordingly
                                if (parsedData.EndDate < TimeSynchronizer.EbayTime)
                                {
                                    Logger.LogInformation(MethodBase.GetCurrentMethod(), " Snipe will not be re-scheduled as new end time is before current time.", LogCategory.ItemRefresh | LogCategory.Bid);
                                }
                                else
                                {
                                    // Keeps the snipe the same distance from the end. For example,
                                    // EndTime 12:00:00 and snipe 11:59:50 give 10 seconds; with a
                                    // new end of 12:05:00 the revised time becomes 12:04:50.
                                    revisedTimeDif = (int)this.EndTime.Subtract(this.MyBidWhenToPlace).Duration().TotalSeconds;
                                    revisedTime = parsedData.EndDate.AddSeconds(revisedTimeDif * -1);
                                    // paranoia check in case the revised time looks weird
                                    if (revisedTime > parsedData.EndDate)
                                    {
                                        Logger.LogInformation(MethodBase.GetCurrentMethod(), " Snipe will not be re-scheduled as new end time appears to be a correction back to original end time.", LogCategory.ItemRefresh | LogCategory.Bid);
                                    }
                                    else
                                    {
                                        // adjust time
                                        msg = "     Your pending snipe time for auction " + this.Number + " has been moved from " + this.MyBidWhenToPlace.ToString("yyyy-MM-dd H:mm:ss") + " to " + revisedTime.ToString("yyyy-MM-dd H:mm:ss");
                                        this.RaiseBidChangedEvent(new AuctionBidChangedEventArgs(this, msg, BidChangeType.UserIsParticipant | BidChangeType.BidAttributeChanged));
                                        // removeOutbidFlag records that the snipe was moved, so
                                        // none of the manual-adjustment warnings below are raised.
                                        this.MyBidWhenToPlace = revisedTime;
                                        removeOutbidFlag = true;
                                    }
                                }
                            }
                        }
                        // When the snipe was not moved, the user is warned instead. A snipe time
                        // later than the new end should be moved earlier; a gap of more than 60
                        // seconds on an item not revised by the seller should be moved later.
                        if (!removeOutbidFlag)
                        {
                            if (this.MyBidWhenToPlace > parsedData.EndDate && !this.HasEnded)
                            {
                                Logger.LogInformation(MethodBase.GetCurrentMethod(), "  Warning user that they may need to change time on pending snipe.", LogCategory.ItemRefresh | LogCategory.Bid);
                                msg = "     You should change your pending snipe time on item " + this.Number + " to an earlier date/time to avoid sniping too late!";
                                this.RaiseBidChangedEvent(new AuctionBidChangedEventArgs(this, msg, BidChangeType.UserIsParticipant | BidChangeType.BidAttributeChanged));
                            }
                            else
                            {
                                if (parsedData.EndDate.Year != 1 && parsedData.EndDate.Year != 9999)
                                {
                                    if (parsedData.EndDate.Subtract(this.MyBidWhenToPlace).Duration().TotalSeconds > 60)
                                    {
                                        if (mRevised)
                                        {
                                            Logger.LogInformation(MethodBase.GetCurrentMethod(), "  Item revised by seller.", LogCategory.ItemRefresh);
                                        }
                                        else
                                        {
                                            Logger.LogInformation(MethodBase.GetCurrentMethod(), "  Item was not revised by seller. Warning user that they may need to change time on pending snipe.", LogCategory.ItemRefresh | LogCategory.Bid);
                                            msg = "You may need to adjust your pending snipe time on item " + this.Number + " to a later date to avoid executing a premature snipe!";
                                            this.RaiseBidChangedEvent(new AuctionBidChangedEventArgs(this, msg, BidChangeType.UserIsParticipant | BidChangeType.BidAttributeChanged));
                                        }
                                    }
                                }
                            }
                        } // removeOutbidFlag
                    }
                }
                // a time set to 1/1/9999 is eBay's way of hiding the end date
                if (parsedData.EndDate.Year != 9999)
                    EndTime = parsedData.EndDate;
                // A listing that reports no quantity and still has time remaining is treated as a
                // single unit.
                if (parsedData.Quantity.HasValue)
                    Quantity = parsedData.Quantity.Value;
                else if (TimeRemaining > TimeSpan.Zero)
                    Quantity = 1;
                PrivateAuction = parsedData.PrivateAuction;
                Seller = parsedData.Seller;
                ReserveStatus = parsedData.ReserveStatus;
                if (TrackingProfit)
                {
                    CalcProfit();
                }
                if (EBayNonAuctionItem)
                {
                    // This reads EBayNonAuctionItem as stored by the previous refresh, since the
                    // flag is only updated from the parsed data further down. For example,
                    // InitialQuantity 10 and Quantity 7 give 3 units sold.
                    UnitsSold = (int)(InitialQuantity - Quantity);
                }
                // As a fallback, one unit is counted as sold when there is a high bidder and the
                // price is above the reserve price.
                if (UnitsSold == 0)
                {
                    if (!string.IsNullOrEmpty(this.HighBidder) && this.CurrentPrice > this.ReservePrice)
                    {
                        UnitsSold = 1;
                    }
                }
                AuctionCurrency = parsedData.Currency;
                EBayNonAuctionItem = parsedData.NotAnAuction;
                BuyItNowPrice = parsedData.BuyItNowPrice;
                SellerRating = parsedData.SellerRating;

                // Update other ended auctions by the same seller or the same high bidder
                foreach (AuctionsDataSet.AuctionRow item in ModMain.Instance.ItemCollectionController.CurrentItems)
                {
                    if (item.HasEnded)
                    {
                        if (item.Seller == this.Seller && item.SellerRating != this.SellerRating)
                        {
                            item.SellerRating = this.SellerRating;
                        }
                        if (!string.IsNullOrEmpty(item.HighBidder.Trim()) && item.HighBidder == this.HighBidder && item.HighBidderRating != this.HighBidderRating)
                        {
                            item.HighBidderRating = this.HighBidderRating;
                        }
                    }
                }

                // A user-overridden shipping value is never replaced by parsed data.
                if (!ShippingOverriden)
                {
                    Shipping = parsedData.Shipping;
                    ShippingCurrency = parsedData.ShippingCurrency;
                }
                if (!string.IsNullOrWhiteSpace(parsedData.ItemLocation))
                    Location = parsedData.ItemLocation;
                CategoryNum = parsedData.Category;
                PrimaryCategoryNum = parsedData.PrimaryCategory;

                // Add end time in the computer's local time for users in different timezones
                string estendtime = "";
                // Year 1 and year 9999 mean no usable end time, so no local-time suffix is built.
                if (EndTime.Year != 1 && EndTime.Year != 9999)
                {
                    TimeSpan hoursdif = TimeSynchronizer.TimeZoneDifference;
                    // With a zero time-zone difference the suffix stays empty, because the local
                    // time would match the eBay time already logged.
                    if (hoursdif.TotalHours == 0) { estendtime = ""; } else { estendtime = " (" + TimeSynchronizer.FromEbayTimeToComputerTime(EndTime).ToString("MMddyy.H:mm:ss") + " your computer's local time)"; }
                }

                // Builds a one-line summary of the refreshed item for the refresh log, with the
                // high bidder and title padded with spaces before they are cut to a fixed width.
                string logentry = "ITEM: " + Number + " (" + CategoryNum + EBayAuctionCategory + "), END: " + EndTime.ToString("MMddyy.H:mm:ss") + "PST" + estendtime + ", PRICE: " + CurrentPrice + AuctionCurrency + "/" + BuyItNowPrice + ", BIDS: " + Bids + " " + (HighBidder + string.Empty.PadLeft(7)).Substring2(0, 7).Trim() + ", TITLE: " + (Description + string.Empty.PadLeft(15)).Substring2(0, 15).Trim();
                Logger.LogInformation(MethodBase.GetCurrentMethod(), logentry, LogCategory.ItemRefresh);
            }
        }
    }
}
#pragma warning restore 1591
