using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using ZalreTec.Properties;

namespace ZalreTec
{
    /// <summary>
    /// The items of one loaded list, kept in one AuctionsDataSet. It passes on the rows' events
    /// and starts pending snipes when their time comes.
    /// </summary>
    public class Auctions : IEnumerable<AuctionsDataSet.AuctionRow>
    {
        /// <summary>
        /// Seconds before a snipe's time at which eBay's clock is read once more.
        /// </summary>
        private const int PreSnipeSynchSeconds = 120;

        /// <summary>
        /// Seconds before a snipe's time at which its user is signed in, so the bid need not.
        /// </summary>
        private const int PreSnipeLoginSeconds = 60;

        /// <summary>
        /// Seconds before a snipe's time at which the bid is started. The bidder fetches the bid
        /// key and then waits for the bid time, for at most 65 seconds.
        /// </summary>
        private const int SnipeStartSeconds = 20;

        private readonly AccountController _accountController;
        private readonly AuctionsDataSet _auctionData;
        private readonly DataView _openAuctionsView;
        private readonly List<AuctionsDataSet.AuctionRow> _pendingBids = new List<AuctionsDataSet.AuctionRow>();
        private readonly List<AuctionsDataSet.AuctionRow> _placedBids = new List<AuctionsDataSet.AuctionRow>();

        public event AuctionPropertyChangedEventHandler Changed;
        public event AuctionBidChangedEventHandler BidChanged;
        public event AttemptingSnipeEventHandler AttemptingSnipe;
        public event AttemptingSnipeEventHandler AttemptedSnipe;

        public Auctions(AccountController accountController)
        {
            _accountController = accountController;
            _auctionData = new AuctionsDataSet();
            _auctionData.Auction.ColumnChanged += Auction_ColumnChanged;
            _openAuctionsView = new DataView(_auctionData.Auction, "MyBidStatus NOT IN ('ENDED', 'WON', 'LOST')", "EndTime ASC", DataViewRowState.CurrentRows);
        }

        /// <summary>
        /// The first Auctions&lt;n&gt;.dat in the data folder that is missing or empty.
        /// </summary>
        public static Uri GetDefaultAuctionsFileName()
        {
            return ItemCollectionController.GetDefaultAuctionsFileName();
        }

        public AuctionsDataSet AuctionData
        {
            get { return _auctionData; }
        }

        /// <summary>
        /// A copy of the items, so the list may change while it is walked.
        /// </summary>
        public IEnumerable<AuctionsDataSet.AuctionRow> CurrentItems
        {
            get { return new List<AuctionsDataSet.AuctionRow>(_auctionData.Auction); }
        }

        /// <summary>
        /// Items not yet ended, won or lost, the next to end first.
        /// </summary>
        public DataView OpenAuctionsView
        {
            get { return _openAuctionsView; }
        }

        /// <summary>
        /// Items with a pending snipe, the next to be placed first.
        /// </summary>
        public List<AuctionsDataSet.AuctionRow> PendingBidAuctions
        {
            get
            {
                return _pendingBids.Where(a => a.MyBidStatus == "PENDING")
                                   .OrderBy(a => a.MyBidWhenToPlace)
                                   .ToList();
            }
        }

        /// <summary>
        /// Items with a placed bid that is winning, the next to end first.
        /// </summary>
        public List<AuctionsDataSet.AuctionRow> WinningBidAuctions
        {
            get
            {
                return _placedBids.Where(a => a.MyBidStatus == "PLACED" && a.IsWinning())
                                  .OrderBy(a => a.EndTime)
                                  .ToList();
            }
        }

        public void Add(AuctionsDataSet.AuctionRow row, EBaySite site)
        {
            row.AuctionSite = (ushort)site;
            if (row.RowState == DataRowState.Detached)
                _auctionData.Auction.Rows.Add(row);
            row.BidChanged -= Row_BidChanged;
            row.BidChanged += Row_BidChanged;
            TrackBidStatus(row);
        }

        public AuctionsDataSet.AuctionRow Add(ItemData item, EBaySite site)
        {
            AuctionsDataSet.AuctionRow row = _auctionData.Auction.NewAuctionRow();
            row.Number = item.Number;
            row.EndTime = DateTime.MaxValue;
            row.MyBidWhenToPlace = DateTime.MaxValue;
            ItemCollectionController.ApplyProfitTrackingInfo(row);
            row.UpdateAuctionData(item);
            ModMain.InitializeProfitInfo();
            Add(row, site);
            return row;
        }

        public void Remove(AuctionsDataSet.AuctionRow row)
        {
            row.BidChanged -= Row_BidChanged;
            _pendingBids.Remove(row);
            _placedBids.Remove(row);
            if (row.RowState != DataRowState.Detached)
                _auctionData.Auction.RemoveAuctionRow(row);
        }

        public bool Exists(string itemNumber)
        {
            return Item(itemNumber) != null;
        }

        public AuctionsDataSet.AuctionRow Item(string itemNumber)
        {
            foreach (AuctionsDataSet.AuctionRow row in _auctionData.Auction)
            {
                if (row.Number == itemNumber)
                    return row;
            }
            return null;
        }

        /// <summary>
        /// Called when a row leaves the PENDING status; its pre-snipe steps are done again if the
        /// snipe is set up anew.
        /// </summary>
        public void RemovePendingBidStatus(AuctionsDataSet.AuctionRow row)
        {
            _pendingBids.Remove(row);
            row.PreSnipeSynchPerformed = false;
            row.MyBidPreSnipeLoginTime = DateTime.MinValue;
        }

        /// <summary>
        /// Called when a row leaves the PLACED status.
        /// </summary>
        public void RemovePlacedBidStatus(AuctionsDataSet.AuctionRow row)
        {
            _placedBids.Remove(row);
        }

        /// <summary>
        /// Applies the outcome of a finished snipe to its item.
        /// </summary>
        public void UpdateWithBid(Bid bid)
        {
            AuctionsDataSet.AuctionRow auction = bid.Auction;
            bidresult result = bid.DiscoverResult();
            Logger.LogInformation(MethodBase.GetCurrentMethod(), "Snipe on " + auction + " finished: " + result, LogCategory.Bid);
            auction.UpdateWithBidResult(bid);
            RaiseAttemptedSnipeEvent(new AttemptingSnipeEventArgs(auction));
        }

        /// <summary>
        /// Called by the snipe timer. Shortly before the next pending snipe it reads eBay's clock
        /// again and signs the bidder in; when the snipe's time has come it starts the bid.
        /// </summary>
        public void CheckForSnipe()
        {
            List<AuctionsDataSet.AuctionRow> pending = PendingBidAuctions;
            if (pending.Count == 0)
                return;

            AuctionsDataSet.AuctionRow auction = pending[0];
            DateTime now = TimeSynchronizer.EbayTime;

            if (!auction.PreSnipeSynchPerformed && now >= auction.MyBidWhenToPlace.AddSeconds(-PreSnipeSynchSeconds))
            {
                auction.PreSnipeSynchPerformed = true;
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Synchronizing with eBay time before the snipe on " + auction, LogCategory.TimeSynch | LogCategory.Bid);
                TimeSynchronizer.SynchronizeTimeToEbay();
                ModMain.gdatNextReSynch = TimeSynchronizer.ComputerTime.Add(Settings.Default.SynchTimeInterval);
                now = TimeSynchronizer.EbayTime;
            }

            if (auction.MyBidPreSnipeLoginTime == DateTime.MinValue && now >= auction.MyBidWhenToPlace.AddSeconds(-PreSnipeLoginSeconds))
            {
                auction.MyBidPreSnipeLoginTime = now;
                EBaySession session = auction.AuctionSite == (ushort)EBaySite.UK
                    ? ModMain.Instance.GetSession(EBaySite.UK, auction.MyBidUserID, auction.MyBidPassword)
                    : ModMain.Instance.GetSession(auction.MyBidUserID, auction.MyBidPassword);
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Signing in " + auction.MyBidUserID + " before the snipe on " + auction, LogCategory.Bid | LogCategory.EBayLogin);
                lock (session)
                {
                    if (auction.EBayAuctionCategory == "X")
                    {
                        if (!session.HasAdultAccess || session.TimedOut)
                            session.AdultLogin();
                    }
                    else if (session.TimedOut)
                        session.Login();
                }
                now = TimeSynchronizer.EbayTime;
            }

            if (now >= auction.MyBidWhenToPlace.AddSeconds(-SnipeStartSeconds))
            {
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Starting the snipe on " + auction + ", to be placed at " + auction.MyBidWhenToPlace, LogCategory.Bid);
                RaiseAttemptingSnipeEvent(new AttemptingSnipeEventArgs(auction));
                auction.BidStatus = "BIDDING";
                ModMain.Instance.ItemCollectionController.StartBid(auction);
            }
        }

        public IEnumerator<AuctionsDataSet.AuctionRow> GetEnumerator()
        {
            return CurrentItems.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        protected virtual void RaiseChangedEvent(AuctionPropertyChangedEventArgs e)
        {
            var h = Changed;
            if (h != null)
                h(this, e);
        }

        protected virtual void RaiseBidChangedEvent(AuctionBidChangedEventArgs e)
        {
            var h = BidChanged;
            if (h != null)
                h(this, e);
        }

        protected virtual void RaiseAttemptingSnipeEvent(AttemptingSnipeEventArgs e)
        {
            var h = AttemptingSnipe;
            if (h != null)
                h(this, e);
        }

        protected virtual void RaiseAttemptedSnipeEvent(AttemptingSnipeEventArgs e)
        {
            var h = AttemptedSnipe;
            if (h != null)
                h(this, e);
        }

        /// <summary>
        /// Keeps the pending and placed lists up to date with a row's bid status.
        /// </summary>
        private void TrackBidStatus(AuctionsDataSet.AuctionRow row)
        {
            if (row.MyBidStatus == "PENDING" && !_pendingBids.Contains(row))
                _pendingBids.Add(row);
            else if (row.MyBidStatus == "PLACED" && !_placedBids.Contains(row))
                _placedBids.Add(row);
        }

        private void Auction_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            var row = e.Row as AuctionsDataSet.AuctionRow;
            if (row == null || row.RowState == DataRowState.Detached)
                return;
            if (e.Column.ColumnName == "MyBidStatus")
                TrackBidStatus(row);
            RaiseChangedEvent(new AuctionPropertyChangedEventArgs(row, e.Column));
        }

        private void Row_BidChanged(object sender, AuctionBidChangedEventArgs e)
        {
            RaiseBidChangedEvent(e);
        }
    }
}
