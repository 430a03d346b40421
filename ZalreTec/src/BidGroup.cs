using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Data;

namespace ZalreTec {
    /// <summary>
    /// Represents a group of bids. BidGroups and BidGroupItems must be locked for use in GroupManager.
    /// </summary>
    public class BidGroup
    {

        #region Private fields:

        private string _name;
        private HashSet<AuctionsDataSet.AuctionRow> bidGroupItems;
        private HashSet<AuctionsDataSet.AuctionRow> winningItems;
        private HashSet<AuctionsDataSet.AuctionRow> wonItems;
        private HashSet<AuctionsDataSet.AuctionRow> activeBidders;
        private ManualResetEvent biddingOpen;

        private int _desiredCount = 0;

        private int _winningCount = 0;
        private int _wonCount = 0;
        private int _biddingCount = 0;

        #endregion

        #region .ctor:

        /// <summary>
        /// Creates a new bid group.
        /// </summary>
        /// <param name="name">A string for identifying the bid group.</param>
        /// <param name="desired">The number of items this group should win.</param>
        /// <param name="items">The items in the bid group.</param>
        /// <exception cref="ArgumentOutOfRangeException">Desired amount must be greater than 0</exception>
        public BidGroup(string name, int desired, IEnumerable<AuctionsDataSet.AuctionRow> items)
        {
            // Zero or negative targets are rejected here. The DesiredAmount setter does no such
            // check.
            if (desired <= 0)
                throw new ArgumentOutOfRangeException("desired", "Desired amount must be greater than 0");

            _name = name;

            biddingOpen = new ManualResetEvent(true);

            bidGroupItems = new HashSet<AuctionsDataSet.AuctionRow>();
            winningItems = new HashSet<AuctionsDataSet.AuctionRow>();
            wonItems = new HashSet<AuctionsDataSet.AuctionRow>();
            activeBidders = new HashSet<AuctionsDataSet.AuctionRow>();

            if (items != null)
                foreach (var x in items)
                    bidGroupItems.Add(x);

            _desiredCount = desired;

            foreach (var x in bidGroupItems)
            {
                // Deleted or detached rows are still kept in Items but never counted as winning or
                // won.
                if (x.RowState == DataRowState.Deleted || x.RowState == DataRowState.Detached)
                    continue;

                // A won item is counted in both the won and winning totals. This keeps winning >=
                // won, so reaching Completed also means WinningDesiredAmount is true.
                if (x.HasWon())
                {
                    _wonCount++;
                    _winningCount++;
                    winningItems.Add(x);
                    wonItems.Add(x);
                }
                else if (x.IsWinning())
                {
                    _winningCount++;
                    winningItems.Add(x);
                }
            }
            // Starts the event closed if items already winning meet the target.
            updateLock();
        }

        #endregion

        #region Public properties:

        public ICollection<AuctionsDataSet.AuctionRow> Items
        {
            get { return bidGroupItems; }
        }

        public String Name
        {
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// Returns true if the bid group has finished bidding. In other words, we have won the desired amount.
        /// </summary>
        public bool Completed
        {
            get
            {
                return _desiredCount <= _wonCount;
            }
        }

        public int DesiredAmount
        {
            get
            {
                return _desiredCount;
            }
            set
            {
                // Changing the target does not call updateLock. The event keeps its old state
                // until the next request, report or removal.
                Interlocked.Exchange(ref _desiredCount, value);
            }
        }

        /// <summary>
        /// Returns true if we are winning the desired amount (but haven't won yet).
        /// </summary>
        public bool WinningDesiredAmount
        {
            get
            {
                return _desiredCount <= _winningCount;
            }
        }

        #endregion

        #region Public methods:

        /// <summary>
        /// Must be called before an item is bid on. If the method returns true, go ahead and bid. Otherwise, cancel the bid attempt because the 
        /// bid group is either completed or winning the desired amount.
        /// </summary>
        /// <param name="item">The item you wish to request a bid for.</param>
        /// <returns>True if the bid attempt isn't blocked by the bid group.</returns>
        public bool RequestBid(AuctionsDataSet.AuctionRow item)
        {
            Logger.LogInformation(MethodBase.GetCurrentMethod(), "Requesting Bid in group '" + Name + "' for item " + item.Number, LogCategory.Bid);
            // Completed and WinningDesiredAmount are read outside the lock, so they can change
            // before the slot is taken below. BiddingOpen is re-checked under the lock for that
            // reason.
            if (Completed == false && WinningDesiredAmount == false)
            {
                lock (this)
                {
                    //item already added as active, no need to test. this means multiple snipes can be performed on the same item.
                    if (activeBidders.Contains(item))
                        return true;

                    if (BiddingOpen == false)
                    {
                        Logger.LogInformation(MethodBase.GetCurrentMethod(), "Bidding not open, waiting...", LogCategory.Bid);
                        // Waits at most 15 seconds for the event while holding the lock on this
                        // group. A false result means no slot freed up in time, and the bid
                        // attempt is refused.
                        if (biddingOpen.WaitOne(15000) == false)
                        {
                            Logger.LogInformation(MethodBase.GetCurrentMethod(), "Bidding did not open", LogCategory.Bid);
                            return false;
                        }
                    }

                    lock (activeBidders)
                        activeBidders.Add(item);

                    // The item counts as a bidding slot until ReportChange is called with
                    // reportBidEnd true. A caller that never reports the end keeps the slot, and
                    // bidding can stay closed.
                    Interlocked.Increment(ref _biddingCount);
                    Logger.LogInformation(MethodBase.GetCurrentMethod(), "Bidding count now " + _biddingCount, LogCategory.Bid);

                    // Resets the event once this new bidder fills the last open slot, so the next
                    // requester waits.
                    updateLock();
                }

                return true;

            }
            else
            {
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Bid blocked, group is " + (Completed ? "completed" : "not completed") + " and " + (WinningDesiredAmount ? "winning desired amount" : "not winning desired amount"), LogCategory.Bid);
                return false;
            }
        }

        /// <summary>
        /// Call to record that CheckBid has updated the IsWinning and HasWon bools of an item. You should always call
        /// this even if the item was won/is winning. If you must call this with external row, add it to the items parameter first.
        /// </summary>
        /// <param name="item">The item that you updated the status of, or null if this method was called from PlaceBid and the bid failed.</param>
        /// <param name="reportBidEnd">True if this report is after a failed snipe attempt</param>
        public void ReportChange(AuctionsDataSet.AuctionRow item, bool reportBidEnd)
        {
            if (item == null)
                return;

            if (item.HasWon())
            {
                // The stall flag is taken before the counts change. Other items are stalled only
                // when this report is the one that reaches the target, not on every later report.
                var stall = false;
                if (!Completed && !WinningDesiredAmount)
                    stall = true;

                if (!wonItems.Contains(item))
                {
                    wonItems.Add(item);
                    Interlocked.Increment(ref _wonCount);
                }

                if (!winningItems.Contains(item))
                {
                    winningItems.Add(item);
                    Interlocked.Increment(ref _winningCount);
                }

                // Once won items reach the target, the remaining pending and stalled items are
                // cancelled rather than stalled, so they are not resumed by a later loss.
                if (Completed)
                    CancelAllOtherBidGroupItemsForItem(item);

                //stall bids if the group is completed or we just won this item and won the desired amount.
                if (stall && WinningDesiredAmount)
                {
                    StallOtherBidGroupItems(item);
                }
            }
            else if (item.IsWinning() == true && item.ReserveStatus != "RESERVE NOT MET")
            {
                var stall = false;
                if (!Completed && !WinningDesiredAmount)
                    stall = true;

                if (!winningItems.Contains(item))
                {
                    winningItems.Add(item);
                    Interlocked.Increment(ref _winningCount);
                }

                if (stall && WinningDesiredAmount)
                {
                    StallOtherBidGroupItems(item);
                }
            }
            else
            {
                // Records whether the group was at its target before the counts drop. Stalled
                // items are released only on a transition from at-target to below-target.
                var resume = Completed || WinningDesiredAmount;

                if (winningItems.Contains(item))
                {
                    winningItems.Remove(item);
                    Interlocked.Decrement(ref _winningCount);
                }
                if (wonItems.Contains(item))
                {
                    wonItems.Remove(item);
                    Interlocked.Decrement(ref _wonCount);
                }

                // Re-enables only when this loss actually drops the group below its target. A loss
                // while other items still cover the target leaves stalled items stalled.
                if (resume && !Completed && !WinningDesiredAmount)
                {
                    ReenableStalledBidGroupItems(item);
                }
            }

            // Only reports that end a bid attempt release the active-bidder slot. Status-only
            // updates, such as those from AddItem, leave _biddingCount unchanged.
            if (reportBidEnd)
            {
                lock (activeBidders)
                {
                    if (activeBidders.Contains(item))
                    {
                        activeBidders.Remove(item);
                        Interlocked.Decrement(ref _biddingCount);
                        Logger.LogInformation(MethodBase.GetCurrentMethod(), "Item " + item.Number + " done with bid attempt, active bidder count: " + _biddingCount, LogCategory.Bid);
                    }
                    else
                        Logger.LogError(MethodBase.GetCurrentMethod(), "Reporting bid ending for item '" + item.Number + "' which hasn't ended");
                }
            }

            // Recomputes the event after every change, so a lost item or a finished bid can wake
            // requesters blocked in RequestBid.
            updateLock();
        }

        /// <summary>
        /// Adds an item to this bidgroup. In the case that this bidgroup is already winning, the item will be 
        /// added but all bids will be suspended until this bidgroup is no longer winning the requested amount
        /// of items.
        /// </summary>
        /// <param name="item">The item to add to this bidgroup.</param>
        public void AddItem(AuctionsDataSet.AuctionRow item)
        {
            bidGroupItems.Add(item);

            // Only pending items are adjusted. Items with any other status keep it, even if the
            // group is already complete.
            if (item.BidStatus == "PENDING")
            {
                if (Completed)
                    item.BidStatus = "CANCELLED";
                else if (WinningDesiredAmount)
                {
                    Logger.LogInformation(MethodBase.GetCurrentMethod(), " Attempting to Place Bid in Bid Group " + item.MyBidGroup + " which contains a Preexisting Winning Bid", LogCategory.Bid);
                    item.BidStatus = "BIDGROUPSTALLED";
                }
            }

            // Counts the new item's own winning or won state and may stall or re-enable the other
            // items.
            ReportChange(item, false);
        }

        /// <summary>
        /// Removes an item from this bidgroup. The member should be removed from any disk storage after
        /// calling this method.
        /// </summary>
        /// <param name="item">The item to remove from this bidgroup.</param>
        public void RemoveItem(AuctionsDataSet.AuctionRow item)
        {
            if (item != null && bidGroupItems.Contains(item))
            {
                // Taken before the counts are decremented, for the same transition check as in
                // ReportChange.
                var resume = Completed || WinningDesiredAmount;

                if (winningItems.Contains(item))
                {
                    winningItems.Remove(item);
                    Interlocked.Decrement(ref _winningCount);
                }

                if (wonItems.Contains(item))
                {
                    wonItems.Remove(item);
                    Interlocked.Decrement(ref _wonCount);
                }

                // The item is removed from the set before re-enabling, so the removed item itself
                // is never switched back to pending.
                bidGroupItems.Remove(item);

                if (resume && !Completed && !WinningDesiredAmount)
                {
                    ReenableStalledBidGroupItems(item);
                }
            }
        }

        #endregion

        #region Private methods:
        private void StallOtherBidGroupItems(AuctionsDataSet.AuctionRow pAuc)
        {
            foreach (var objAuction in bidGroupItems)
            {
                if (objAuction.BidStatus != "CANCELLED")
                {
                    // Items are matched by Number, so the item that triggered the stall keeps its
                    // own status.
                    if (objAuction.Number != pAuc.Number)
                        if (objAuction.BidStatus == "PENDING")
                            objAuction.BidStatus = "BIDGROUPSTALLED";
                }
            }
        }

        private void CancelAllOtherBidGroupItemsForItem(AuctionsDataSet.AuctionRow pAuc)
        {
            // pAuc is the auction that just won (and belongs to this bidgroup)
            List<AuctionsDataSet.AuctionRow> canceledItems = new List<AuctionsDataSet.AuctionRow>(bidGroupItems.Count);
            string l_strCanceledAuctions = "";

            foreach (var objAuction in bidGroupItems)
            {
                // Candidates are checked by MyBidStatus, but the change is written to BidStatus.
                if (objAuction.MyBidStatus != "CANCELLED")
                {
                    if (objAuction.Number != pAuc.Number)
                        if (objAuction.MyBidStatus == "PENDING" || objAuction.MyBidStatus == "BIDGROUPSTALLED")
                        {
                            canceledItems.Add(objAuction);
                            objAuction.BidStatus = "CANCELLED";
                        }
                }
            }

            int l_intItemCount = canceledItems.Count;

            if (l_intItemCount > 0)
            {
                for (int l_intCounter = 0; l_intCounter < l_intItemCount; l_intCounter++)
                {
                    if (l_intCounter != l_intItemCount - 1)
                        l_strCanceledAuctions = l_strCanceledAuctions + canceledItems[l_intCounter].Number + ", ";
                    else
                        l_strCanceledAuctions += canceledItems[l_intCounter].Number;
                }

                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Cancelling snipes on items " + l_strCanceledAuctions + " of bid group " + pAuc.MyBidGroup + " because an earlier snipe (" + pAuc.Number + ") in this bid group was successful.", LogCategory.Bid);
            }
        }

        private void ReenableStalledBidGroupItems(AuctionsDataSet.AuctionRow objAuction)
        {
            foreach (var item in bidGroupItems)
            {
                // Group names are compared without regard to case, and the triggering item is
                // excluded from re-enabling.
                if (item.MyBidGroup.ToUpper() == objAuction.MyBidGroup.ToUpper() && item.MyBidStatus == "BIDGROUPSTALLED" && item.Number != objAuction.Number)
                {
                    item.BidStatus = "PENDING";
                }
            }
        }

        private void updateLock()
        {
            if (!BiddingOpen)
                biddingOpen.Reset();
            else
                biddingOpen.Set();
        }

        private bool BiddingOpen
        {
            get
            {
                // Bidding stays open only while in-flight bids plus winning items are below the
                // target. Example: desired 3, two winning, one bidding gives 3 < 3 false, so
                // further requests wait.
                return (_biddingCount + _winningCount) < _desiredCount;
            }
        }

        #endregion
    }
}
