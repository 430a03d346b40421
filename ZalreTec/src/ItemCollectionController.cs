/*
 * Holds the active auction collection, keeps it in a text file of fixed-width 1166-character
 * lines, and re-raises the events of the collection and its item updater to its own listeners.
 * Assigning CurrentItems is the central step: it moves the event forwarding from the old Auctions
 * instance to the new one and builds a fresh ItemUpdateController seeded with it. Load,
 * LoadDefaultAuctionFile and Save read and write the file through the private serializer pair.
 * Removed rows keep their ItemData in a cache capped at 50 entries, and CreateItem consumes that
 * cache before falling back to a network load. Finished bids from the Bidder refresh their auction
 * unless a pending bid is close to its placement time.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Globalization;
using System.Text;
using System.IO;
using System.Windows.Forms;
using ZalreTec.Properties;

namespace ZalreTec
{
    public class ItemCollectionController
    {
        /// <summary>
        /// Starts empty; Load sets it after a successful read and Save(string) after a successful
        /// write, while Save(row) appends to it and Remove copies it to a ".bak" backup.
        /// </summary>
        private string _filePath = "";
        /// <summary>
        /// Maps an item number to the data of a row removed by Remove; the 50 is only an initial
        /// capacity, and the limit of 50 entries is enforced in Remove. CreateItem and
        /// GetDeletedItem take an entry out when they use it.
        /// </summary>
        private readonly Dictionary<string, ItemData> deletedItemCache = new Dictionary<string, ItemData>(50);
        /// <summary>
        /// Records item numbers in removal order so Remove can evict the oldest cached entry;
        /// numbers whose cache entries were already taken by CreateItem or GetDeletedItem remain
        /// here and are skipped during eviction.
        /// </summary>
        private readonly Queue<string> deletedItems = new Queue<string>(50);
        /// <summary>
        /// Raised only by Load, after the new collection is in place and its rows have been added.
        /// </summary>
        public event FileLoadedEventHandler FileLoaded;
        /// <summary>
        /// Changed, BidChanged, AttemptingSnipe and AttemptedSnipe are re-raised from the current
        /// Auctions instance with this controller as sender; both snipe events share the
        /// AttemptingSnipe delegate and argument types.
        /// </summary>
        public event AuctionPropertyChangedEventHandler Changed;
        public event AuctionBidChangedEventHandler BidChanged;
        public event AttemptingSnipeEventHandler AttemptingSnipe;
        public event AttemptingSnipeEventHandler AttemptedSnipe;
        /// <summary>
        /// Updated, ItemLoadFailed, ItemLoaded and LoadCompleted are re-raised from whichever
        /// ItemUpdateController the CurrentItems setter created last.
        /// </summary>
        public event AuctionUpdatingEventHandler Updated;
        public event ItemLoadFailedEventHandler ItemLoadFailed;
        public event ItemLoadedEventHandler ItemLoaded;
        public event LoadCompletedEventHandler LoadCompleted;
        /// <summary>
        /// Replaced on every assignment of CurrentItems, so a reference taken from ItemUpdater
        /// before a file load stops forwarding events afterwards.
        /// </summary>
        private ItemUpdateController _itemUpdater;

        private Auctions _currentItems;
        public Auctions CurrentItems
        {
            get { return _currentItems; }
            // Callers must pass a non-null collection: handlers are attached to value without a
            // check. Reassigning the same instance leaves exactly one subscription per event,
            // because the handlers are removed before they are added again.
            private set
            {
                // Detaching first stops a replaced collection's events from reaching this
                // controller's listeners.
                if (_currentItems != null)
                {
                    _currentItems.Changed -= _currentItems_Changed;
                    _currentItems.BidChanged -= _currentItems_BidChanged;
                    _currentItems.AttemptedSnipe -= _currentItems_AttemptedSnipe;
                    _currentItems.AttemptingSnipe -= _currentItems_AttemptingSnipe;
                }
                _currentItems = value;
                _currentItems.Changed += _currentItems_Changed;
                _currentItems.BidChanged += _currentItems_BidChanged;
                _currentItems.AttemptedSnipe += _currentItems_AttemptedSnipe;
                _currentItems.AttemptingSnipe += _currentItems_AttemptingSnipe;
                // The old updater is unhooked rather than reused, so later loads it may still
                // report are not forwarded.
                if (_itemUpdater != null)
                {
                    _itemUpdater.Updated -= _itemUpdater_Updated;
                    _itemUpdater.ItemLoadFailed -= _itemUpdater_ItemLoadFailed;
                    _itemUpdater.ItemLoaded -= _itemUpdater_ItemLoaded;
                    _itemUpdater.LoadCompleted -= _itemUpdater_LoadCompleted;
                }
                _itemUpdater = new ItemUpdateController();
                _itemUpdater.Updated += _itemUpdater_Updated;
                _itemUpdater.ItemLoadFailed += _itemUpdater_ItemLoadFailed;
                _itemUpdater.ItemLoaded += _itemUpdater_ItemLoaded;
                _itemUpdater.LoadCompleted += _itemUpdater_LoadCompleted;
                // The handlers are attached before InitializeItems, so any event the updater
                // raises while initializing already reaches this controller's listeners.
                _itemUpdater.InitializeItems(_currentItems);
            }
        }

        /// <summary>
        /// Returns null when no collection is assigned or the collection has no data set; otherwise
        /// the Auction table that CreateItem draws new rows from.
        /// </summary>
        public AuctionsDataSet.AuctionDataTable AuctionData
        {
            get
            {
                if (_currentItems != null)
                    return CurrentItems.AuctionData == null ? null : CurrentItems.AuctionData.Auction;
                return null;
            }
        }

        /// <summary>
        /// Returns null until a collection has been assigned; after that it returns the updater the
        /// CurrentItems setter created.
        /// </summary>
        public ItemUpdateController ItemUpdater
        {
            get
            {
                if (_itemUpdater == null)
                {
                    if (CurrentItems != null)
                        _itemUpdater = new ItemUpdateController();
                }

                return _itemUpdater;
            }
        }

        public string FilePath
        {
            get { return _filePath; }
        }

        /// <summary>
        /// Enumerates the collection through LINQ; with no collection assigned it returns 0 instead
        /// of throwing.
        /// </summary>
        public int Count
        {
            get { return CurrentItems != null ? CurrentItems.Count() : 0; }
        }

        /// <summary>
        /// Created once in the constructor and shared by every StartBid call; its results come back
        /// through BidderRunWorkerCompleted.
        /// </summary>
        private readonly Bidder _bidder;

        public ItemCollectionController()
        {
            _bidder = new Bidder();
            // The completion handler expects RunWorkerCompletedEventArgs.Result to be the Bid that
            // finished.
            _bidder.RunWorkerCompleted += BidderRunWorkerCompleted;
        }

        /// <summary>
        /// Each Raise method copies the delegate into a local before the null check, so a handler
        /// removed on another thread between the check and the call cannot lead to invoking null.
        /// They are protected virtual, so a derived class can override how any event is raised.
        /// </summary>
        protected virtual void RaiseFileLoadedEvent(FileLoadedEventArgs e)
        {
            var h = FileLoaded;
            if (h != null)
                h(this, e);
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

        protected virtual void RaiseAttemptedSnipeEvent(AttemptingSnipeEventArgs e)
        {
            var h = AttemptedSnipe;
            if (h != null)
                h(this, e);
        }

        protected virtual void RaiseAttemptingSnipeEvent(AttemptingSnipeEventArgs e)
        {
            var h = AttemptingSnipe;
            if (h != null)
                h(this, e);
        }

        protected virtual void RaiseUpdatedEvent(AuctionUpdatingEventArgs e)
        {
            var h = Updated;
            if (h != null)
                h(this, e);
        }

        protected virtual void RaiseItemLoadFailedEvent(ItemLoadFailedEventArgs e)
        {
            var h = ItemLoadFailed;
            if (h != null)
                h(this, e);
        }

        protected virtual void RaiseItemLoadedEvent(ItemLoadedEventArgs e)
        {
            var h = ItemLoaded;
            if (h != null)
                h(this, e);
        }

        protected virtual void RaiseLoadCompletedEvent(LoadCompletedEventArgs e)
        {
            var h = LoadCompleted;
            if (h != null)
                h(this, e);
        }

        /// <summary>
        /// Hands the row's Bid to the shared Bidder; the outcome arrives later through
        /// BidderRunWorkerCompleted, not as a return value.
        /// </summary>
        public void StartBid(AuctionsDataSet.AuctionRow item)
        {
            _bidder.StartBid(item.Bid);
        }

        /// <summary>
        /// Copies the profit-tracking choices of the ask-profit dialog into a newly added item.
        /// </summary>
        internal static void ApplyProfitTrackingInfo(AuctionsDataSet.AuctionRow newAuction)
        {
            // When the shared profit-tracking flag is off, nothing is copied and the row keeps its
            // table defaults.
            if (ModMain.Instance.gProfitTrackingInfo.TrackingProfit)
            {
                // Inside this branch the flag is true, so this assignment always sets
                // TrackingProfit to true.
                newAuction.TrackingProfit = ModMain.Instance.gProfitTrackingInfo.TrackingProfit;
                newAuction.EBayAuctionCategory = ModMain.Instance.gProfitTrackingInfo.EBayAuctionCategory;
                newAuction.EbayVehicleAuction = ModMain.Instance.gProfitTrackingInfo.EbayVehicleAuction;
                newAuction.EbayMotorcycleAuction = ModMain.Instance.gProfitTrackingInfo.EbayMotorcycleAuction;
                newAuction.InitialQuantity = ModMain.Instance.gProfitTrackingInfo.InitialQuantity;
                newAuction.UnitsSold = ModMain.Instance.gProfitTrackingInfo.UnitsSold;
                newAuction.EbayGalleryPicturePreview = ModMain.Instance.gProfitTrackingInfo.EbayGalleryPicturePreview;
                newAuction.EbayGalleryFeatured = ModMain.Instance.gProfitTrackingInfo.EbayGalleryFeatured;
                newAuction.EbayBorderOptionSelected = ModMain.Instance.gProfitTrackingInfo.EbayBorderOptionSelected;
                newAuction.EbayPicsInsertCount = ModMain.Instance.gProfitTrackingInfo.EbayPicsInsertCount;
                newAuction.EbayPicLayoutStandard = ModMain.Instance.gProfitTrackingInfo.EbayPicLayoutStandard;
                newAuction.EbayPicLayoutSlideShow = ModMain.Instance.gProfitTrackingInfo.EbayPicLayoutSlideShow;
                newAuction.EbayPicLayoutSupersize = ModMain.Instance.gProfitTrackingInfo.EbayPicLayoutSupersize;
                newAuction.EbayPicLayoutPicturePack = ModMain.Instance.gProfitTrackingInfo.EbayPicLayoutPicturePack;
                newAuction.EbayBuyItNow = ModMain.Instance.gProfitTrackingInfo.EbayBuyItNow;
                newAuction.EbayMultipleListings = ModMain.Instance.gProfitTrackingInfo.EbayMultipleListings;
                newAuction.EbayFeaturedOnHome = ModMain.Instance.gProfitTrackingInfo.EbayFeaturedOnHome;
                newAuction.EbayFeaturedPlus = ModMain.Instance.gProfitTrackingInfo.EbayFeaturedPlus;
                newAuction.EbayItemHighlighted = ModMain.Instance.gProfitTrackingInfo.EbayItemHighlighted;
                newAuction.EbayItemBoldFace = ModMain.Instance.gProfitTrackingInfo.EbayItemBoldFace;
                newAuction.ReservePrice = ModMain.Instance.gProfitTrackingInfo.ReservePrice;
                newAuction.MinimumOpeningBid = ModMain.Instance.gProfitTrackingInfo.MinimumOpeningBid;
                newAuction.Duration = ModMain.Instance.gProfitTrackingInfo.Duration;
                newAuction.SellerCost = ModMain.Instance.gProfitTrackingInfo.SellerCost;
                newAuction.ScheduledListing = ModMain.Instance.gProfitTrackingInfo.ScheduledListing;
                newAuction.GiftIcon = ModMain.Instance.gProfitTrackingInfo.GiftIcon;
                newAuction.ListingDesigner = ModMain.Instance.gProfitTrackingInfo.ListingDesigner;
                newAuction.SubTitle = ModMain.Instance.gProfitTrackingInfo.SubTitle;
                newAuction.ApplyVAT = ModMain.Instance.gProfitTrackingInfo.ApplyVAT;
            }
        }

        /// <summary>
        /// Builds a detached row and does not add it to the collection or the file; callers pass
        /// the result to Add. itemUpdated is true only when the network load path was taken.
        /// Returns null when no collection is assigned, a cached restore fails, the load returns no
        /// item, or any step throws.
        /// </summary>
        public AuctionsDataSet.AuctionRow CreateItem(string itemNumber, EBaySite site, out bool itemUpdated)
        {
            itemUpdated = false;
            if (CurrentItems != null)
            {
                // NewAuctionRow gives a row with the table's schema that is not yet attached to
                // the table.
                AuctionsDataSet.AuctionRow newAuction = AuctionData.NewAuctionRow();

                try
                {
                    Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Creating eBay Item #" + itemNumber, LogCategory.General);
                    newAuction.Number = itemNumber;
                    // The site enum is stored as its numeric value; Add and Load cast it back to
                    // EBaySite.
                    newAuction.AuctionSite = (ushort)site;
                    // Both times start at DateTime.MaxValue; the cached restore or the load below
                    // may replace them.
                    newAuction.EndTime = DateTime.MaxValue;
                    newAuction.MyBidWhenToPlace = DateTime.MaxValue;
                    ApplyProfitTrackingInfo(newAuction);
                    // A number found in the cache of removed items is rebuilt from that data
                    // without a network request, and the entry is used only once.
                    if (deletedItemCache.ContainsKey(itemNumber))
                    {
                        try
                        {
                            newAuction.UpdateAuctionData(deletedItemCache[itemNumber]);
                        }
                        catch
                        {
                            Logger.LogError(MethodInfo.GetCurrentMethod(), "Unable to add Auction.");
                            return null;
                        }

                        deletedItemCache.Remove(itemNumber);
                    }
                    else
                    {
                        itemUpdated = true;
                        ItemLoadFailureReason failureReason;
                        // Goes through the controller held by ModMain.Instance and its ItemUpdater
                        // rather than through this instance's fields.
                        ItemData retrievedItem = ModMain.Instance.ItemCollectionController.ItemUpdater.LoadItem(newAuction,
                                                                                                                 out failureReason);
                        // A failure reason is only logged; the row is still returned whenever
                        // LoadItem produced an item.
                        if (failureReason != ItemLoadFailureReason.None)
                        {
                            Logger.LogWarning(MethodInfo.GetCurrentMethod(),
                                              "Item load failure: " + failureReason.ToString(),
                                              LogCategory.Failure | LogCategory.ItemRefresh);
                        }
                        if (retrievedItem == null)
                            return null;
                    }

                    // A row that is already winning when added and has a blank or whitespace
                    // MyBidStatus gets BidStatus set to PLACED.
                    if (newAuction.IsWinning())
                    {
                        if (newAuction.MyBidStatus.Trim() == "")
                        {
                            Logger.LogInformation(MethodInfo.GetCurrentMethod(),
                                              " Setting bid status on newly added item " + newAuction.Number + " to 'PLACED'",
                                              LogCategory.General);
                            newAuction.BidStatus = "PLACED";
                        }
                    }
                    // Profit is calculated only when tracking is on and SellerCost is positive;
                    // for example a SellerCost of 0 leaves CurrentProfit at 0 even with tracking
                    // on.
                    if (ModMain.Instance.gProfitTrackingInfo.TrackingProfit && newAuction.SellerCost > 0)
                    {
                        newAuction.CalcProfit();
                    }
                    else
                    {
                        newAuction.CurrentProfit = 0;
                    }
                    // Runs only on the success path, after the shared profit-tracking info has
                    // been copied into this row.
                    ModMain.InitializeProfitInfo();
                    return newAuction;
                }

                catch (Exception exc)
                {
                    Logger.LogError(MethodInfo.GetCurrentMethod(), exc);
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds to the in-memory collection only; unlike the ItemData overload it writes nothing to
        /// disk.
        /// </summary>
        public void Add(AuctionsDataSet.AuctionRow item)
        {
            if (CurrentItems == null)
                return;

            CurrentItems.Add(item, (EBaySite)item.AuctionSite);
        }

        /// <summary>
        /// Adds the item and then appends one serialized line for it to the current file; returns
        /// null without saving when no collection is assigned.
        /// </summary>
        public AuctionsDataSet.AuctionRow Add(ItemData item, EBaySite site)
        {
            if (CurrentItems != null)
            {
                AuctionsDataSet.AuctionRow newRow = CurrentItems.Add(item, site);
                Save(newRow);
                return newRow;
            }
            return null;
        }

        public void AddBid(decimal amount, string userId, string password)
        {
        }

        /// <summary>
        /// Appends one serialized line to _filePath rather than rewriting the file, then moves that
        /// path to the top of the recent-file list. A write failure is logged as a warning and not
        /// rethrown.
        /// </summary>
        public void Save(AuctionsDataSet.AuctionRow auc)
        {
            // Serialization runs outside the try, so an exception from DeprecatedSerializeAuction
            // reaches the caller; it also recalculates the row's profit.
            var line = DeprecatedSerializeAuction(auc);
            try
            {
                ModMain.WriteFile(_filePath, line, FileMode.Append, true);
                SettingsManager.PlaceRecentFileOnTop(_filePath);
            }
            catch (Exception exc)
            {
                Logger.LogWarning(MethodInfo.GetCurrentMethod(), exc.Message);
            }
        }

        /// <summary>
        /// Rewrites the whole file at the current path from the in-memory collection.
        /// </summary>
        public void Save()
        {
            Save(_filePath);
        }

        /// <summary>
        /// FileMode.Create truncates any existing file, so the file ends up holding exactly one
        /// line per row in collection order. Errors are logged, not rethrown.
        /// </summary>
        public void Save(string pStrFilePath)
        {
            try
            {
                Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Saving auctions...",
                                      LogCategory.ItemsToDriveDal);
                string line;
                using (var fs = new FileStream(pStrFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    using (var sw = new StreamWriter(fs))
                    {
                        foreach (AuctionsDataSet.AuctionRow auction in CurrentItems)
                        {
                            line = DeprecatedSerializeAuction(auction);
                            sw.WriteLine(line);
                        }
                    }
                }
                // The stored path changes only after every line was written, so a failed save
                // leaves _filePath as it was.
                _filePath = pStrFilePath;
            }
            catch (Exception exc)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), exc);
            }
        }

        /// <summary>
        /// Chooses a starting path, keeps trying Load until one succeeds, and returns false only
        /// when the user cancels or an unexpected exception occurs. The starting path is the first
        /// recent-file entry when it parses as an absolute Uri; otherwise it is Auctions.dat in the
        /// data directory.
        /// </summary>
        public bool LoadDefaultAuctionFile()
        {
            uint attempts = 0;
            Uri filePath;

            try
            {
                // A missing list is replaced with an empty one so later code can add to it.
                if (Settings.Default.RecentFileLocations == null)
                {
                    Settings.Default.RecentFileLocations = new StringCollection();
                    filePath = new Uri(Settings.Default.SentryDataDirectory.LocalPath + "Auctions.dat");
                }
                else if (Settings.Default.RecentFileLocations.Count == 0)
                {
                    filePath = new Uri(Settings.Default.SentryDataDirectory.LocalPath + "Auctions.dat");
                }
                else if (
                    !Uri.TryCreate(Settings.Default.RecentFileLocations[0], UriKind.Absolute, out filePath))
                {
                    Settings.Default.RecentFileLocations = new StringCollection();
                    filePath = new Uri(Settings.Default.SentryDataDirectory.LocalPath + "Auctions.dat");
                }

                Auctions items;
                // Load returns null for a missing, malformed or unreadable file; on success it has
                // already assigned CurrentItems itself.
                while ((items = ModMain.Instance.ItemCollectionController.Load(filePath.LocalPath)) == null)
                {
                    // attempts is raised once per fallback, so the first load plus eleven fallback
                    // names are tried before the dialog appears: after the twelfth failed load
                    // attempts is 11, which exceeds 10.
                    if (attempts > 10)
                    {
                        var saveDialog = new SaveFileDialog();
                        saveDialog.DefaultExt = "dat";
                        saveDialog.Filter = "dat files (*.dat)|*.dat";
                        // The dialog opens in a folder named after the product followed by " Data"
                        // inside the user's Personal folder.
                        var saveDialogFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" +
                                        Application.ProductName + " Data";
                        saveDialog.InitialDirectory = saveDialogFolder;
                        saveDialog.CheckPathExists = true;
                        saveDialog.Title = ZalreTecString.CreateNewDataFilePrompt;
                        if (saveDialog.ShowDialog() == DialogResult.OK)
                        {
                            filePath = new Uri(saveDialog.FileName);
                            // On success the chosen file becomes the collection immediately and
                            // the method returns true.
                            if ((items = ModMain.Instance.ItemCollectionController.Load(filePath.LocalPath)) != null)
                            {
                                CurrentItems = items;
                                return true;
                            }
                            // Retry goes round the loop again, which reloads the same chosen path
                            // in the while condition and, if that fails, shows the dialog once
                            // more; any other answer returns false.
                            if (
                                MessageBox.Show("The file " + filePath.LocalPath + " could not be opened", "",
                                                MessageBoxButtons.RetryCancel,
                                                MessageBoxIcon.Warning) != DialogResult.Retry)
                                return false;
                        }
                        else
                            return false;
                    }
                    else
                    {
                        attempts++;
                        // Each fallback takes the first AuctionsN.dat that is missing or empty.
                        filePath = GetDefaultAuctionsFileName();
                        if (!File.Exists(filePath.LocalPath))
                        {
                            try
                            {
                                // The missing file is created empty and closed right away; an
                                // access error is only logged and the loop continues with the next
                                // attempt.
                                File.Create(filePath.LocalPath).Dispose();
                            }
                            catch (UnauthorizedAccessException exc)
                            {
                                Logger.LogWarning(MethodInfo.GetCurrentMethod(), exc.Message);
                            }
                            catch (Exception exc)
                            {
                                Logger.LogError(MethodInfo.GetCurrentMethod(), exc);
                            }
                        }
                    }
                }

                // Assigning again runs the setter a second time, so the updater that Load created
                // is replaced by a new one.
                CurrentItems = items;
                return true;
            }

            catch (Exception exc)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), exc);
                return false;
            }
        }

        /// <summary>
        /// Counts N upward from 1 and returns the first AuctionsN.dat in the data directory that
        /// does not exist or whose first ReadByte is -1 (empty). For example, with a non-empty
        /// Auctions1.dat and no Auctions2.dat it returns Auctions2.dat. A file that cannot be
        /// opened is logged and skipped.
        /// </summary>
        public static Uri GetDefaultAuctionsFileName()
        {
            long index = 0;


            while (true)
            {
                index++;

                // Existence is checked against the directory's LocalPath, while the returned Uri
                // is built from the directory Uri's string form.
                if (!File.Exists(Settings.Default.SentryDataDirectory.LocalPath + "Auctions" + index + ".dat"))
                    return new Uri(Settings.Default.SentryDataDirectory + "Auctions" + index + ".dat");

                try
                {
                    using (
                        FileStream fileStream =
                            File.OpenRead(Settings.Default.SentryDataDirectory.LocalPath + "Auctions" + index + ".dat"))
                    {
                        if (fileStream.ReadByte() == -1)
                            return new Uri(Settings.Default.SentryDataDirectory + "Auctions" + index + ".dat");
                    }
                }
                catch (UnauthorizedAccessException exc)
                {
                    Logger.LogWarning(MethodInfo.GetCurrentMethod(), exc.Message);
                }
                catch (Exception exc)
                {
                    Logger.LogError(MethodInfo.GetCurrentMethod(), exc);
                }

                // Null is returned only after every index up to long.MaxValue has been rejected.
                if (index == long.MaxValue)
                    return null;
            }
        }

        /// <summary>
        /// Reads every line into a new Auctions instance first and changes the controller's state
        /// only after the whole file has parsed. Returns null, leaving the current collection and
        /// path untouched, on any malformed line or exception.
        /// </summary>
        public Auctions Load(string auctionsFilePath)
        {
            try
            {
                List<AuctionsDataSet.AuctionRow> tempAuctions = new List<AuctionsDataSet.AuctionRow>();
                // The new container supplies the table that the deserialized rows are created
                // from; the rows are added to it only after the swap below.
                var tempAuctionContainer = new Auctions(AccountController.Instance);
                Logger.LogInformation(MethodInfo.GetCurrentMethod(),
                                      "Loading auctions from file " + auctionsFilePath, LogCategory.ItemsToDriveDal);
                using (var stream =
                    new FileStream(auctionsFilePath, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read))
                {
                    using (var sr = new StreamReader(stream))
                    {
                        string line = sr.ReadLine();
                        while (line != null)
                        {
                            // Every line must be exactly 1166 characters; a single short line,
                            // including an empty one, rejects the whole file.
                            if (line.Length == 1166)
                            {
                                AuctionsDataSet.AuctionRow tempAuction = DeprecatedDeserializeAuction(line, tempAuctionContainer);
                                tempAuctions.Add(tempAuction);
                            }
                            else
                            {
                                // Returning here disposes both the reader and the stream through
                                // the using blocks.
                                return null;
                            }
                            line = sr.ReadLine();
                        }
                        sr.Close();
                    }
                    stream.Close();
                }
                // The previous collection is written back to the previous path before it is
                // replaced.
                if (CurrentItems != null)
                {
                    Save();
                }
                // The path is set before CurrentItems, so listeners woken by the setter or by Add
                // already see the new path.
                _filePath = auctionsFilePath;
                CurrentItems = tempAuctionContainer;
                foreach (var tempAuction in tempAuctions)
                {
                    // Rows are added through the collection's own Add, which for a new collection
                    // runs after the setter has hooked its events, so those events are forwarded.
                    CurrentItems.Add(tempAuction, (EBaySite)tempAuction.AuctionSite);
                }
                RaiseFileLoadedEvent(new FileLoadedEventArgs(auctionsFilePath));
                return tempAuctionContainer;
            }
            catch (Exception exc)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), exc);
                return null;
            }
        }


        /// <summary>
        /// Optionally backs up the file, stores the row's data in the cache of removed items, then
        /// takes the row out of the collection. The file on disk is not rewritten here.
        /// </summary>
        public void Remove(AuctionsDataSet.AuctionRow item, bool backUpFile)
        {
            if (CurrentItems != null)
            {
                if (backUpFile)
                {
                    try
                    {
                        var backUpFileName = "";
                        // The backup sits next to the data file with ".bak" appended, so each
                        // backup replaces the previous one.
                        backUpFileName = _filePath + ".bak";

                        Logger.LogInformation(MethodInfo.GetCurrentMethod(),
                                              "Backing up auctions file to " + backUpFileName + "...",
                                              LogCategory.ItemsToDriveDal);
                        if (File.Exists(backUpFileName))
                        {
                            Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Deleting old back up file",
                                                  LogCategory.ItemsToDriveDal);
                            File.Delete(backUpFileName);
                        }

                        if (File.Exists(_filePath))
                        {
                            File.Copy(_filePath, backUpFileName);
                        }
                    }
                    catch (Exception exc)
                    {
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(),
                                          "Unable to back up auctions list file, Ignoring error and continuing on with deletion of Auction record. Exception: " +
                                          exc.Message);
                    }
                }
                // When the number is already cached, the older cached data is kept and this row's
                // data is not stored.
                if (!deletedItemCache.ContainsKey(item.Number))
                {
                    // At 50 entries, stale numbers are dequeued until one still in the cache is
                    // found and evicted. For example, with queue A, B, C where A was already taken
                    // by CreateItem, A is discarded and B is evicted.
                    if (deletedItemCache.Count >= 50)
                    {
                        while (deletedItems.Count > 0)
                        {
                            string potentialDeletion = deletedItems.Dequeue();
                            if (deletedItemCache.ContainsKey(potentialDeletion))
                            {
                                deletedItemCache.Remove(potentialDeletion);
                                break;
                            }
                            continue;
                        }
                    }
                    deletedItems.Enqueue(item.Number);
                    deletedItemCache.Add(item.Number, item.Data);
                }
                CurrentItems.Remove(item);
            }
        }

        /// <summary>
        /// Appends the given rows to another data file and, when asked, removes them from the
        /// current collection. Rows whose bid group already has a winning row in the target file
        /// are adjusted or held back. Returns false only when an exception is caught.
        /// </summary>
        public bool MoveRecordToDifferentFile(IEnumerable<AuctionsDataSet.AuctionRow> items, string FileName, bool DeleteFromCurrentFile)
        {
            string newRecords = "";
            string newRecord = "";
            StringCollection sc = new StringCollection();
            var heldBack = new List<AuctionsDataSet.AuctionRow>();

            try
            {
                // Opened with OpenOrCreate, so a missing target file is created and simply yields
                // no lines.
                FileStream fs = new FileStream(FileName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                using (StreamReader sr = new StreamReader(fs))
                {
                    string s;
                    decimal currprice;
                    string myBidAmt;
                    decimal myBidAmount;
                    string auctionStatus;
                    string reserveStatus;
                    string myBidStatus;
                    string highBidder;

                    // Reading stops at end of file or at the first empty line, whichever comes
                    // first.
                    while (!string.IsNullOrEmpty(s = sr.ReadLine()))
                    {
                        // Reads the column at offset 184, which the serializer fills with
                        // MyBidGroup, so sc collects bid-group names, not item numbers.
                        string itemNumber = s.Substring2(184, 19).Trim();
                        if (itemNumber != "")
                        {
                            string currPrice = s.Substring2(125, 9).Trim();
                            decimal.TryParse(currPrice, System.Globalization.NumberStyles.Number,
                                             System.Globalization.CultureInfo.InvariantCulture, out currprice);
                            myBidAmt = s.Substring2(289, 9).Trim();
                            decimal.TryParse(myBidAmt, System.Globalization.NumberStyles.Number,
                                             System.Globalization.CultureInfo.InvariantCulture, out myBidAmount);
                            // These offsets follow the serializer layout: 249 holds ReserveStatus,
                            // 269 MyBidStatus, 867 HighBidder and 995 MyBidUserID, whatever the
                            // local variable names say.
                            auctionStatus = s.Substring2(249, 19).Trim().ToUpper();
                            highBidder = s.Substring2(867, 63).Trim();
                            myBidStatus = s.Substring2(269, 19).Trim().ToUpper();
                            reserveStatus = s.Substring2(995, 63).Trim().ToLower();
                            // A group counts as winning in the target file when the line has a
                            // high bidder who equals the lower-cased user-ID column, or has status
                            // PLACED with a price not above the bid amount, or is one of the
                            // stored IDs, and the column at 249 is not RESERVE NOT MET.
                            if (highBidder != "" && (highBidder == reserveStatus || ((myBidStatus == "PLACED" && currprice <= myBidAmount) || ModMain.Instance.InStoredIDs(highBidder))) && auctionStatus != "RESERVE NOT MET")
                            {
                                sc.Add(itemNumber);
                            }
                        }
                    }
                }

                foreach (AuctionsDataSet.AuctionRow item in items)
                {
                    // includeItemInMove is set when the row is held back in the current file;
                    // markPendingAsStalled and markItemAsStalled change only the written line, not
                    // the row.
                    bool includeItemInMove = false, markItemAsStalled = false, markPendingAsStalled = false, matchedGroup = false;
                    for (int j = 0; j < sc.Count; j++)
                    {
                        if (item.MyBidGroup == sc[j])
                        {
                            matchedGroup = true;
                            // A row that is itself winning in its bid group and has time left is
                            // neither written to the target nor removed.
                            if (item.IsWinningBidGroupAuction() && item.TimeRemaining != new TimeSpan())
                            {
                                Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Auction Item " + item.Number + " not moved to file " + FileName + " because there exists a winning bid group item of the same group in that file", LogCategory.ItemsToDriveDal);
                                includeItemInMove = true;
                            }
                            else if (item.MyBidStatus == "PENDING")
                            {
                                // When deleting, the row's BidStatus is changed before
                                // serialization; when copying, only the written line is changed.
                                if (DeleteFromCurrentFile)
                                    item.BidStatus = "BIDGROUPSTALLED";
                                else
                                    markPendingAsStalled = true;
                            }
                            break;
                        }
                        if (includeItemInMove)
                        {
                            break;
                        }
                    }
                    // A stalled row whose group has no winner in the target file is written as
                    // PENDING.
                    if (!matchedGroup && item.MyBidStatus == "BIDGROUPSTALLED")
                        markItemAsStalled = true;
                    if (!includeItemInMove)
                    {
                        newRecord = DeprecatedSerializeAuction(item);
                        if (markPendingAsStalled)
                        {
                            string myStatus = "BIDGROUPSTALLED     ";
                            // Each status is padded to the field's full 20 characters, so the
                            // replacement keeps the line at 1166 characters and later fields at
                            // their offsets.
                            newRecord = newRecord.Remove(269, 20);
                            newRecord = newRecord.Insert(269, myStatus);
                        }
                        else if (markItemAsStalled)
                        {

                            newRecord = newRecord.Remove(269, 20);
                            newRecord = newRecord.Insert(269, "PENDING             ");
                        }
                    }
                    else
                    {
                        heldBack.Add(item);
                        continue;
                    }
                    if (string.IsNullOrEmpty(newRecords))
                    {
                        newRecords = newRecord;
                    }
                    else
                    {
                        // Lines are joined with the platform newline, and the whole batch is
                        // appended in one write.
                        newRecords = newRecords + Environment.NewLine + newRecord;
                    }
                }
                if (!string.IsNullOrEmpty(newRecords))
                    ModMain.WriteFile(FileName, newRecords, System.IO.FileMode.Append, true);
                if (DeleteFromCurrentFile)
                {
                    StringBuilder sb = new StringBuilder();
                    // Held-back rows are excluded from both the log text and the removal.
                    foreach (AuctionsDataSet.AuctionRow item in items.Except(heldBack))
                    {
                        sb.Append(item.Number + ", ");
                    }
                    // Drops the trailing ", "; a comma remaining means more than one number, for
                    // example "123, 456".
                    if (sb.Length > 2) sb.Remove(sb.Length - 2, 2);
                    if (sb.ToString().Contains(","))
                    {
                        Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Deleting the following records from current auctions file: " + sb.ToString(), LogCategory.ItemsToDriveDal);
                    }
                    else
                    {
                        Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Deleting item number " + sb.ToString() + " from current auctions file", LogCategory.ItemsToDriveDal);
                    }
                    int count = 0;
                    foreach (AuctionsDataSet.AuctionRow item in items.Except(heldBack))
                    {
                        // Only the first removal backs up the file, so the .bak holds the file as
                        // it was before this move.
                        if (count == 0)
                        {
                            this.Remove(item,true);
                        }
                        else
                        {
                            this.Remove(item, false);
                        }
                        count++;
                    }
                }
                return true;
            }
            catch (Exception exc)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), exc);
                return false;
            }
        }

        public bool ItemExists(string itemNumber)
        {
            return CurrentItems != null && CurrentItems.Exists(itemNumber);
        }

        /// <summary>
        /// Hands out a removed item's cached data once: the entry is deleted, so a second call for
        /// the same number returns null. The number stays in the eviction queue and is skipped
        /// there later.
        /// </summary>
        public ItemData GetDeletedItem(string itemNumber)
        {
            if (deletedItemCache == null || !deletedItemCache.ContainsKey(itemNumber)) 
                return null;
            var utilizedItem = deletedItemCache[itemNumber];
            deletedItemCache.Remove(itemNumber);
            return utilizedItem;
        }

        /// <summary>
        /// Returns null when no collection is assigned; otherwise defers to the collection's lookup
        /// by number.
        /// </summary>
        public AuctionsDataSet.AuctionRow this[string itemNumber]
        {
            get
            {
                return CurrentItems != null
                           ? CurrentItems.Item(itemNumber)
                           : null;
            }
        }

        /// <summary>
        /// Applies the finished bid to the collection, then reloads that bid's auction unless the
        /// first pending-bid auction is within the hold-refresh window of its placement time.
        /// </summary>
        private void BidderRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (CurrentItems != null)
            {
                var bidResults = e.Result as Bid;
                CurrentItems.UpdateWithBid(bidResults);
                var auctionForUpdate = bidResults.Auction;
                DateTime whenToPlace = DateTime.MaxValue;
                bool anyPending = false;
                bool pendingWhenToPlace = false;
                if (CurrentItems.PendingBidAuctions.Count > 0)
                {
                    anyPending = true;
                    // Only the first entry of PendingBidAuctions sets the placement time used
                    // below.
                    whenToPlace = CurrentItems.PendingBidAuctions[0].MyBidWhenToPlace;
                }
                if (anyPending)
                {
                    var holdRefresh = GetHoldRefresh();
                    // For example, with a hold of 60 seconds and a placement time of 12:00:00, a
                    // current time of 11:59:10 is past 11:59:00, so the reload is skipped.
                    if (TimeSynchronizer.EbayTime >= whenToPlace.AddSeconds(-holdRefresh))
                        pendingWhenToPlace = true;
                }
                if (!pendingWhenToPlace)
                {
                    ItemLoadFailureReason failureReason;
                    // The returned item is not used here; only a failure reason is logged.
                    var refreshedItem = ItemUpdater.LoadItem(auctionForUpdate, out failureReason);
                    if (failureReason != ItemLoadFailureReason.None)
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(),
                                          "Item #" + auctionForUpdate.Number + ", Load Failure: " + failureReason.ToString(),
                                          LogCategory.Failure | LogCategory.ItemRefresh);
                }
            }
        }

        private string DeprecatedSerializeAuction(AuctionsDataSet.AuctionRow pAuc)
        {
            //auction						=> 	c000 
            //auction.AuctionSite			=> 	c000,    length:  2
            //auction.AuctionItemNumber		=> 	c002,    length: 20
            //auction.Description			=> 	c022,    length: 100
            //N/A							=> 	c122,    length:   1
            //auction.LastRefreshFailed		=> 	c123,    length:   1
            //auction.ScheduledListing		=> 	c124,    length:   1
            //auction.CurrentPrice			=> 	c125,    length:  10
            //auction.CalculateMinimumBid	=> 	c135,    length:  10
            //auction.CurrentProfit			=> 	c145,    length:  10
            //auction.Bids					=> 	c155,    length:   4
            //auction.BidsChangeFlag		=> 	c159,    length:   5
            //auction.ListingDesigner		=> 	c164,    length:   1
            //auction.HighBidderRating		=> 	c165,    length:   7
            //auction.SellerRating			=> 	c172,    length:   7
            //auction.ShippingOverriden		=> 	c179,    length:   1
            //auction.PrivateAuction		=> 	c180,    length:   1
            //N/A							=> 	c182,    length:   1
            //auction.ApplyVAT				=> 	c183,    length:   1
            //auction.MyBidGroup			=> 	c184,    length:  20
            //auction.TimeRemaining			=> 	c204,    length:  20
            //auction.EndTime.ToString"yyyy-MM-dd HH:mm:ss") => c224,length:  20
            //tempString & auction.Flagged	=> 	c244,    length:   1
            //auction.ReserveStatus			=> 	c249,    length:  20
            //auction.MyBidStatus			=> 	c269,    length:  20
            //auction.MyBidAmount			=> 	c289,    length:  10
            //auction.MyBidKey				=> 	c299,    length:  50
            //auction.MyBidPassword			=> 	c349,    length:  50
            //auction.MyBidWhenToPlace.ToString"yyyy-MM-dd HH:mm:ss") => c399,length:  20
            //auction.TrackingProfit		=> 	c419,    length:   5
            //auction.EBayAuctionCatego		=> 	c424,    length:   1
            //auction.EbayGalleryPicturePreview => 	c425,    length:   5
            //auction.EbayGalleryFeatured	=> 	c430,    length:   5
            //auction.EbayPicsInsertCount	=> 	c435,    length:   2
            //auction.EbayPicLayoutStandard	=> 	c437,    length:   5
            //auction.EbayPicLayoutSlideShow=> 	c442,    length:   5
            //auction.EbayPicLayoutSupersize=> 	c447,    length:   5
            //auction.EbayPicLayoutPicturePack=> 	c452,    length:   5
            //auction.EbayBuyItNow			=> 	c457,    length:   5
            //auction.EbayMultipleListings	=> 	c462,    length:   5
            //auction.EbayFeaturedOnHome	=> 	c467,    length:   5
            //auction.EbayFeaturedPlus		=> 	c472,    length:   5
            //auction.EbayItemHighlighted	=> 	c477,    length:   5
            //auction.EbayItemBoldFace		=> 	c482,    length:   5
            //auction.MyBidInitiated		=> 	c487,    length:   8
            //auction.MyBidInitiationResponse => 	c495,    length:   8
            //auction.MyBidConfirmationSent	=> 	c503,    length:   8
            //auction.InvalidItem			=> 	c511,    length:   1
            //auction.OutBidAlertDisplayed	=> 	c512,    length:   1
            //auction.ReservePrice			=> 	c513,    length:  10
            //auction.MinimumOpeningBid		=> 	c523,    length:  10
            //auction.Duration				=> 	c533,    length:   2
            //auction.SellerCost			=> 	c535,    length:  10
            //auction.EbayBorderOptionSelectd => 	c545,    length:   5
            //auction.UnitsSold				=> 	c550,    length:   3
            //auction.MyBidConfirmationRcvd	=> 	c553,    length:   8
            //auction.CategoryNum			=> 	c561,    length:   7
            //auction.EbayVehicleAuction	=> 	c568,    length:   5
            //auction.EbayMotorcycleAuction	=> 	c573,    length:   5
            //auction.MyBidQuantity			=> 	c578,    length:   3
            //auction.AuctionCurrency		=> 	c581,    length:   5
            //auction.PriceInUSD			=> 	c586,    length:  10
            //auction.Quantity				=> 	c596,    length:   7
            //auction.GiftIcon				=> 	c603,    length:   1
            //auction.SubTitle				=> 	c604,    length:   1
            //auction.Notes					=> 	c605,    length: 250
            //auction.EBayNonAuctionItem	=> 	c855,    length:   5
            //auction.InitialQuantity		=> 	c860,    length:   7
            //auction.HighBidder			=> 	c867,    length:  64
            //auction.Seller				=> 	c931,    length:  64
            //auction.MyBidUserID			=> 	c995,    length:  64
            //auction.BuyItNowPrice			=> 	c1059,   length:  10
            //auction.MyBidUIID				=> 	c1069,   length:  25
            //auction.ShippingCurrency & auction.Shipping (auction.OverrideShipping if ShippingOverriden) => 	c1094,length:  15
            //auction.Location				=> 	c1109,   length:  50
            //auction.PrimaryCategoryNum	=> 	c1159,   length:   7
            //N/A							=> 	c1166 ,  length:   0

            var line = new StringBuilder(1166);
            // Setting Length first fills the builder with '\0'. Each Insert places its value at
            // its offset and pushes the remaining '\0' padding right, which keeps fields aligned
            // only if offsets rise and each value fits its width; a longer value shifts every
            // later field.
            line.Length = 1166;
            // For example, site 1 gives "1" followed by '\0', so the number inserted at 2 starts
            // exactly at offset 2.
            line.Insert(0, (int)pAuc.AuctionSite);
            line.Insert(2, pAuc.Number);
            line.Insert(22, pAuc.Description);
            // Offset 122 is marked N/A in the layout but always receives "Y".
            line.Insert(122, "Y");
            line.Insert(123, (pAuc.LastRefreshFailed ? "Y" : "N"));
            line.Insert(124, (pAuc.ScheduledListing ? "Y" : "N"));
            // N2 with the invariant culture writes thousands separators, for example 1234.5
            // becomes "1,234.50", ten characters that exactly fill a width-10 field.
            line.Insert(125, pAuc.CurrentPrice.ToString("N2", CultureInfo.InvariantCulture));
            line.Insert(135, pAuc.MinimumBid.ToString("N2", CultureInfo.InvariantCulture));
            // Serializing recalculates the row's profit, so saving changes CurrentProfit on the
            // row itself.
            pAuc.CalcProfit();
            line.Insert(145, pAuc.CurrentProfit.ToString("N2", CultureInfo.InvariantCulture));
            line.Insert(155, pAuc.Bids);
            line.Insert(159, (pAuc.BidsChangeFlag ? "True" : "False"));
            line.Insert(164, (pAuc.ListingDesigner ? "Y" : "N"));
            line.Insert(165, pAuc.HighBidderRating);
            line.Insert(172, pAuc.SellerRating);
            line.Insert(179, (pAuc.ShippingOverriden ? "Y" : "N"));
            line.Insert(180, (pAuc.PrivateAuction ? "Y" : "N"));
            line.Insert(183, (pAuc.ApplyVAT ? "Y" : "N"));
            line.Insert(184, pAuc.MyBidGroup);
            line.Insert(204, pAuc.TimeRemaining);
            line.Insert(224, pAuc.EndTime.ToString("yyyy-MM-dd HH:mm:ss"));
            line.Insert(244, (pAuc.Flagged ? "True" : "False"));
            line.Insert(249, pAuc.ReserveStatus);
            line.Insert(269, pAuc.MyBidStatus);
            line.Insert(289, pAuc.MyBidAmount.ToString("N2", CultureInfo.InvariantCulture));
            line.Insert(299, pAuc.MyBidKey);
            // The password goes through ModMain.Scramble; the deserializer reverses it with
            // ModMain.UnScramble.
            line.Insert(349, ModMain.Scramble(pAuc.MyBidPassword));
            line.Insert(399, pAuc.MyBidWhenToPlace.ToString("yyyy-MM-dd HH:mm:ss"));
            line.Insert(419, (pAuc.TrackingProfit ? "True" : "False"));
            line.Insert(424, pAuc.EBayAuctionCategory);
            line.Insert(425, (pAuc.EbayGalleryPicturePreview ? "True" : "False"));
            line.Insert(430, (pAuc.EbayGalleryFeatured ? "True" : "False"));
            line.Insert(435, pAuc.EbayPicsInsertCount);
            line.Insert(437, (pAuc.EbayPicLayoutStandard ? "True" : "False"));
            line.Insert(442, (pAuc.EbayPicLayoutSlideShow ? "True" : "False"));
            line.Insert(447, (pAuc.EbayPicLayoutSupersize ? "True" : "False"));
            line.Insert(452, (pAuc.EbayPicLayoutPicturePack ? "True" : "False"));
            line.Insert(457, (pAuc.EbayBuyItNow ? "True" : "False"));
            line.Insert(462, (pAuc.EbayMultipleListings ? "True" : "False"));
            line.Insert(467, (pAuc.EbayFeaturedOnHome ? "True" : "False"));
            line.Insert(472, (pAuc.EbayFeaturedPlus ? "True" : "False"));
            line.Insert(477, (pAuc.EbayItemHighlighted ? "True" : "False"));
            line.Insert(482, (pAuc.EbayItemBoldFace ? "True" : "False"));
            line.Insert(487, pAuc.MyBidInitiated);
            line.Insert(495, pAuc.MyBidInitiationResponse);
            line.Insert(503, pAuc.MyBidConfirmationSent);
            line.Insert(511, (pAuc.InvalidItem ? "Y" : "N"));
            line.Insert(512, (pAuc.OutBidAlertDisplayed ? "Y" : "N"));
            line.Insert(513, pAuc.ReservePrice.ToString("N2", CultureInfo.InvariantCulture));
            line.Insert(523, pAuc.MinimumOpeningBid.ToString("N2", CultureInfo.InvariantCulture));
            line.Insert(533, pAuc.Duration);
            line.Insert(535, pAuc.SellerCost.ToString("N2", CultureInfo.InvariantCulture));
            line.Insert(545, (pAuc.EbayBorderOptionSelected ? "True" : "False"));
            line.Insert(550, pAuc.UnitsSold);
            line.Insert(553, pAuc.MyBidConfirmationReceived);
            line.Insert(561, pAuc.CategoryNum);
            line.Insert(568, (pAuc.EbayVehicleAuction ? "True" : "False"));
            line.Insert(573, (pAuc.EbayMotorcycleAuction ? "True" : "False"));
            line.Insert(578, pAuc.MyBidQuantity);
            line.Insert(581, pAuc.AuctionCurrency);
            line.Insert(586, pAuc.PriceInUSD.ToString("N2", CultureInfo.InvariantCulture));
            line.Insert(596, pAuc.Quantity);
            line.Insert(603, pAuc.GiftIcon ? "Y" : "N");
            line.Insert(604, (pAuc.SubTitle ? "Y" : "N"));
            line.Insert(605, pAuc.Notes);
            line.Insert(855, (pAuc.EBayNonAuctionItem ? "True" : "False"));
            line.Insert(860, pAuc.InitialQuantity);
            line.Insert(867, pAuc.HighBidder);
            line.Insert(931, pAuc.Seller);
            line.Insert(995, pAuc.MyBidUserID);
            line.Insert(1059, pAuc.BuyItNowPrice.ToString("N2", CultureInfo.InvariantCulture));
            line.Insert(1069, pAuc.MyBidUIID);
            // Overridden shipping is written as its raw text; otherwise the currency is written
            // directly in front of the N2 amount with no space.
            line.Insert(1094, (pAuc.ShippingOverriden ? pAuc.OverrideShipping : pAuc.ShippingCurrency + pAuc.Shipping.ToString("N2", CultureInfo.InvariantCulture)));
            line.Insert(1109, pAuc.Location);
            var tempChars = new char[7];
            // A value of one to seven characters is copied; an empty or longer one leaves seven
            // '\0' that become spaces, so it is written blank.
            if (pAuc.PrimaryCategoryNum.Length > 0 && pAuc.PrimaryCategoryNum.Length <= 7)
                pAuc.PrimaryCategoryNum.CopyTo(0, tempChars, 0, pAuc.PrimaryCategoryNum.Length);
            line.Insert(1159, tempChars);
            // All remaining padding becomes spaces, and truncating to 1166 cuts off the padding
            // that the inserts pushed past the end.
            line.Replace('\0', ' ');
            line.Length = 1166;
            var lineWritten = line.ToString();
            if (lineWritten.Length != 1166)
                throw new Exception("DeprecatedSerializeAuction not acting as it should");
            return lineWritten;
        }

        /// <summary>
        /// Creates an instance of AuctionsDataSet.AuctionRow from a serialized flat-file instance 
        /// </summary>
        /// <param name="line">serialized flat-file instance</param>
        /// <param name="container">to bind this object to</param>
        private AuctionsDataSet.AuctionRow DeprecatedDeserializeAuction(string line, Auctions container)
        {
        
            // Load only passes 1166-character lines, so this check guards other callers.
            if (line.Length != 1166)
            {
                throw new Exception("Passed in String does not represent an Auction");
            }
            
            decimal tempDecimal;
            int tempInt;
            uint tempUInt;
            var tempAuction = container.AuctionData.Auction.NewAuctionRow();

            // Parse, unlike the TryParse calls, throws on a blank or non-numeric site; inside Load
            // that rejects the whole file.
            tempAuction.AuctionSite = UInt16.Parse(line.Substring2(0, 2).Trim());

            tempAuction.Number = line.Substring2(2, 20).Trim();
            tempAuction.Description = line.Substring2(22, 100).Trim();
            // Turns stored &quot; entities back into double quotes.
            tempAuction.Description = tempAuction.Description.Replace("&quot;", "\"");

            tempAuction.LastRefreshFailed = line.Substring2(123, 1).Equals("Y");
            tempAuction.ScheduledListing = line.Substring2(124, 1).Equals("Y");
            // Decimals are parsed with the invariant culture first, then with the current culture,
            // and fall back to 0; for example "1,234.50" parses to 1234.50 on the first try.
            tempAuction.CurrentPrice = Decimal.TryParse(line.Substring2(125, 10).Trim(), NumberStyles.Number,
                                                        CultureInfo.InvariantCulture, out tempDecimal)
                                           ? tempDecimal
                                           : (Decimal.TryParse(line.Substring2(125, 10).Trim(),
                                                               out tempDecimal)
                                                  ? tempDecimal
                                                  : 0);

            tempAuction.MinimumBid = Decimal.TryParse(line.Substring2(135, 10).Trim(), NumberStyles.Number,
                                                      CultureInfo.InvariantCulture, out tempDecimal)
                                         ? tempDecimal
                                         : (Decimal.TryParse(line.Substring2(135, 10).Trim(), out tempDecimal)
                                                ? tempDecimal
                                                : 0);

            tempAuction.CurrentProfit = Decimal.TryParse(line.Substring2(145, 10).Trim(),
                                                         NumberStyles.Number,
                                                         CultureInfo.InvariantCulture,
                                                         out tempDecimal)
                                            ? tempDecimal
                                            : (Decimal.TryParse(line.Substring2(145, 10).Trim(),
                                                                out tempDecimal)
                                                   ? tempDecimal
                                                   : 0);
            tempAuction.Bids = Int32.TryParse(line.Substring2(155, 4).Trim(), out tempInt)
                                    ? tempInt
                                    : 0;
            // Boolean fields written as True/False are read from their first character being "T";
            // those written as Y/N compare against "Y".
            tempAuction.BidsChangeFlag = line.Substring2(159, 1).Equals("T");
            tempAuction.ListingDesigner = line.Substring2(164, 1).Equals("Y");
            // The rating is kept as trimmed text only when it parses as a number; otherwise it
            // becomes an empty string.
            tempAuction.HighBidderRating = Decimal.TryParse(line.Substring2(165, 7), NumberStyles.Number,
                                                            CultureInfo.InvariantCulture, out tempDecimal)
                                               ? line.Substring2(165, 7).Trim()
                                               : (Decimal.TryParse(line.Substring2(165, 7), out tempDecimal)
                                                      ? line.Substring2(165, 7).Trim()
                                                      : "");
            tempAuction.SellerRating = line.Substring2(172, 7).Trim();
            tempAuction.ShippingOverriden = line.Substring2(179, 1).Equals("Y");
            tempAuction.PrivateAuction = line.Substring2(180, 1).Equals("Y");
            tempAuction.ApplyVAT = line.Substring2(183, 1).Equals("Y");
            tempAuction.MyBidGroup = line.Substring2(184, 20).Trim();
            // Bid groups are stored lower-case and linked to the group object that ModMain
            // resolves for that name.
            if (!string.IsNullOrEmpty(tempAuction.MyBidGroup))
            {
                tempAuction.MyBidGroup = tempAuction.MyBidGroup.ToLower();
                tempAuction.Group = ModMain.Instance.GetBidGroup(tempAuction.MyBidGroup);
            }
            tempAuction.EndTime = ModMain.DateFromFileTimeString(line.Substring2(224, 20).Trim());
            tempAuction.Flagged = line.Substring2(244, 1).Equals("T");
            tempAuction.ReserveStatus = line.Substring2(249, 20).Trim();
            tempAuction.MyBidStatus = line.Substring2(269, 20).Trim();

            // An ended auction whose status is not LOST, WON or ENDED is settled on load: OUTBID
            // becomes LOST and anything else, for example PLACED, becomes ENDED.
            if (tempAuction.HasEnded)
            {
                if ((tempAuction.MyBidStatus != "LOST") && (tempAuction.MyBidStatus != "WON") && (tempAuction.MyBidStatus != "ENDED"))
                {
                    tempAuction.MyBidStatus = tempAuction.MyBidStatus == "OUTBID" ? "LOST" : "ENDED";
                }
            }
            
            tempAuction.MyBidAmount = Decimal.TryParse(line.Substring2(289, 10).Trim(), NumberStyles.Number,
                                                       CultureInfo.InvariantCulture, out tempDecimal)
                                          ? tempDecimal
                                          : (Decimal.TryParse(line.Substring2(289, 10).Trim(), out tempDecimal)
                                                 ? tempDecimal
                                                 : 0);
            tempAuction.MyBidKey = line.Substring2(299, 50).Trim();
            tempAuction.MyBidPassword = ModMain.UnScramble(line.Substring2(349, 50).Trim());
            tempAuction.MyBidWhenToPlace = ModMain.DateFromFileTimeString(line.Substring2(399, 20).Trim());
            tempAuction.TrackingProfit = line.Substring2(419, 1).Equals("T");
            tempAuction.EBayAuctionCategory = line.Substring2(424, 1).Trim();
            tempAuction.EbayGalleryPicturePreview = line.Substring2(425, 1).Equals("T");
            tempAuction.EbayGalleryFeatured = line.Substring2(430, 1).Equals("T");
            // A blank or non-numeric picture count throws here and fails the line, unlike the
            // neighbouring fields.
            tempAuction.EbayPicsInsertCount = UInt32.Parse(line.Substring2(435, 2).Trim());
            tempAuction.EbayPicLayoutStandard = line.Substring2(437, 1).Equals("T");
            tempAuction.EbayPicLayoutSlideShow = line.Substring2(442, 1).Equals("T");
            tempAuction.EbayPicLayoutSupersize = line.Substring2(447, 1).Equals("T");
            tempAuction.EbayPicLayoutPicturePack = line.Substring2(452, 1).Equals("T");
            tempAuction.EbayBuyItNow = line.Substring2(457, 1).Equals("T");
            tempAuction.EbayMultipleListings = line.Substring2(462, 1).Equals("T");
            tempAuction.EbayFeaturedOnHome = line.Substring2(467, 1).Equals("T");
            tempAuction.EbayFeaturedPlus = line.Substring2(472, 1).Equals("T");
            tempAuction.EbayItemHighlighted = line.Substring2(477, 1).Equals("T");
            tempAuction.EbayItemBoldFace = line.Substring2(482, 1).Equals("T");
            tempAuction.MyBidInitiated = line.Substring2(487, 8).Trim();
            tempAuction.MyBidInitiationResponse = line.Substring2(495, 8).Trim();
            tempAuction.MyBidConfirmationSent = line.Substring2(503, 8).Trim();
            tempAuction.InvalidItem = line.Substring2(511, 1).Equals("Y");
            tempAuction.OutBidAlertDisplayed = line.Substring2(512, 1).Equals("Y");
            tempAuction.ReservePrice = Decimal.TryParse(line.Substring2(513, 10).Trim(), NumberStyles.Number,
                                                        CultureInfo.InvariantCulture, out tempDecimal)
                                           ? tempDecimal
                                           : (Decimal.TryParse(line.Substring2(513, 10).Trim(), out tempDecimal)
                                                  ? tempDecimal
                                                  : 0);
            tempAuction.MinimumOpeningBid = Decimal.TryParse(line.Substring2(523, 10).Trim(), NumberStyles.Number,
                                                             CultureInfo.InvariantCulture, out tempDecimal)
                                                ? tempDecimal
                                                : (Decimal.TryParse(line.Substring2(523, 10).Trim(), out tempDecimal)
                                                       ? tempDecimal
                                                       : 0);
            tempAuction.Duration = Int32.TryParse(line.Substring2(533, 2).Trim(), out tempInt)
                                       ? tempInt
                                       : 0;
            tempAuction.SellerCost = Decimal.TryParse(line.Substring2(535, 10).Trim(), NumberStyles.Number,
                                                      CultureInfo.InvariantCulture, out tempDecimal)
                                         ? tempDecimal
                                         : (Decimal.TryParse(line.Substring2(535, 10).Trim(), out tempDecimal)
                                                ? tempDecimal
                                                : 0);
            tempAuction.EbayBorderOptionSelected = line.Substring2(545, 1).Equals("T");
            tempAuction.UnitsSold = Int32.TryParse(line.Substring2(550, 3).Trim(), out tempInt)
                                        ? tempInt
                                        : 0;
            tempAuction.MyBidConfirmationReceived = line.Substring2(553, 8).Trim();
            tempAuction.CategoryNum = line.Substring2(561, 7).Trim();
            tempAuction.EbayVehicleAuction = line.Substring2(568, 1).Equals("T");
            tempAuction.EbayMotorcycleAuction = line.Substring2(573, 1).Equals("T");
            tempAuction.MyBidQuantity = Int32.TryParse(line.Substring2(578, 3).Trim(), out tempInt)
                                            ? tempInt
                                            : 0;
            // A blank currency column is read as USD.
            tempAuction.AuctionCurrency = line.Substring2(581, 5).Trim() == string.Empty
                                              ? "USD"
                                              : line.Substring2(581, 5).Trim();
            tempAuction.PriceInUSD = Decimal.TryParse(line.Substring2(586, 10).Trim(), NumberStyles.Number,
                                                      CultureInfo.InvariantCulture, out tempDecimal)
                                         ? tempDecimal
                                         : (Decimal.TryParse(line.Substring2(586, 10).Trim(), out tempDecimal)
                                                ? tempDecimal
                                                : 0);
            tempAuction.Quantity = Int32.TryParse(line.Substring2(596, 7).Trim(), out tempInt)
                                       ? tempInt
                                       : 0;
            tempAuction.GiftIcon = line.Substring2(603, 1).Equals("Y");
            tempAuction.SubTitle = line.Substring2(604, 1).Equals("Y");
            tempAuction.Notes = line.Substring2(605, 250).Trim();
            tempAuction.EBayNonAuctionItem = line.Substring2(855, 1).Equals("T");
            tempAuction.InitialQuantity = UInt32.TryParse(line.Substring2(860, 7).Trim(), out tempUInt)
                                              ? tempUInt
                                              : (uint)0;
            tempAuction.HighBidder = line.Substring2(867, 64).Trim();

            tempAuction.Seller = line.Substring2(931, 64).Trim();
            tempAuction.MyBidUserID = line.Substring2(995, 64).Trim();

            decimal tDec;
            // "N/A" or a value neither culture can parse is stored as -1.
            if (line.Substring2(1059, 10).Trim() == "N/A" ||
                (!Decimal.TryParse(line.Substring2(1059, 10).Trim(), NumberStyles.Number,
                                   CultureInfo.InvariantCulture, out tDec) &&
                 !Decimal.TryParse(line.Substring2(1059, 10).Trim(), out tDec)))
            {
                tempAuction.BuyItNowPrice = -1m;
            }
            else
            {
                tempAuction.BuyItNowPrice = tDec;
            }

            tempAuction.MyBidUIID = line.Substring2(1069, 25).Trim();

            // Shipping is read as raw text when overridden; otherwise "Free" gives 0, text
            // containing "See Auction" gives -1, and anything else is split by the pattern into a
            // non-digit currency prefix and an amount.
            try
            {
                string x = line.Substring2(1094, 15).Trim();
                if (tempAuction.ShippingOverriden)
                    tempAuction.OverrideShipping = x;
                else if (x == "Free")
                {
                    tempAuction.Shipping = 0;
                }
                else if (x.Contains("See Auction"))
                {
                    tempAuction.Shipping = -1;
                }
                else
                {
                    // For example "USD4.50" gives currency "USD" and amount 4.50. A value such as
                    // "1,234.00" does not match because of the comma, so the amount parse throws,
                    // Shipping becomes -1 and the currency is set to an empty string.
                    const string shipString = @"^(\D*?)\s?([\-\d\.]+)$";
                    var shipMatch = System.Text.RegularExpressions.Regex.Match(x, shipString);
                    try
                    {
                        tempAuction.Shipping = decimal.Parse(shipMatch.Groups[2].Value,
                                                             CultureInfo.InvariantCulture);
                    }
                    catch (Exception exc)
                    {
                        tempAuction.Shipping = -1;
                        Logger.LogError(MethodInfo.GetCurrentMethod(), exc,
                                        "Couldn't parse shipping out of value: " + x);
                    }
                    tempAuction.ShippingCurrency = shipMatch.Groups[1].Value;
                }
            }
            catch (Exception exc)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), exc);
            }

            tempAuction.Location = line.Substring2(1109, 50).Trim();
            tempAuction.PrimaryCategoryNum = line.Substring2(1159, 7).Trim();
            return tempAuction;
        }

        /// <summary>
        /// Sums LastRefreshSeconds over rows with time remaining, multiplies by 1.5, and raises the
        /// result to at least 5 seconds per active row and at least
        /// ModMain.glngRefreshSecondsDuration. Returns 0 if enumeration throws.
        /// </summary>
        private int GetHoldRefresh()
        {
            int newRefreshDuration = 0;
            int totalTimeToRefresh = 0;
            int numberOfActiveAuctions = 0;

            try
            {
                foreach (AuctionsDataSet.AuctionRow tempAuction in CurrentItems)
                {
                    if (tempAuction.TimeRemaining != new TimeSpan())
                    {
                        numberOfActiveAuctions++;
                        totalTimeToRefresh += tempAuction.LastRefreshSeconds;
                    }
                }
                // Convert.ToInt32 rounds halves to even: rows taking 2, 3, 4 and 4 seconds sum to
                // 13, and 13 × 1.5 = 19.5 becomes 20; the floor for 4 active rows is 20, and a
                // configured 30 would win.
                totalTimeToRefresh = Convert.ToInt32(totalTimeToRefresh * 1.5);
                if (totalTimeToRefresh < (numberOfActiveAuctions*5))
                {
                    totalTimeToRefresh = numberOfActiveAuctions*5;
                }
                if (totalTimeToRefresh < ModMain.glngRefreshSecondsDuration)
                {
                    newRefreshDuration = ModMain.glngRefreshSecondsDuration;
                }
                else
                {
                    newRefreshDuration = totalTimeToRefresh;
                }
                return newRefreshDuration;
            }
            catch (Exception exc)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), exc);
            }
            return newRefreshDuration;
        }

        /// <summary>
        /// The handlers below only re-raise with this controller as sender; the setter attaches and
        /// detaches them in pairs when collection or updater change.
        /// </summary>
        private void _itemUpdater_LoadCompleted(object sender, LoadCompletedEventArgs e)
        {
            RaiseLoadCompletedEvent(e);
        }

        private void _itemUpdater_ItemLoaded(object sender, ItemLoadedEventArgs e)
        {
            RaiseItemLoadedEvent(e);
        }

        private void _itemUpdater_ItemLoadFailed(object sender, ItemLoadFailedEventArgs e)
        {
            RaiseItemLoadFailedEvent(e);
        }

        private void _itemUpdater_Updated(object sender, AuctionUpdatingEventArgs e)
        {
            RaiseUpdatedEvent(e);
        }

        private void _currentItems_AttemptingSnipe(object sender, AttemptingSnipeEventArgs e)
        {
            RaiseAttemptingSnipeEvent(e);
        }

        private void _currentItems_AttemptedSnipe(object sender, AttemptingSnipeEventArgs e)
        {
            RaiseAttemptedSnipeEvent(e);
        }

        private void _currentItems_BidChanged(object sender, AuctionBidChangedEventArgs e)
        {
            RaiseBidChangedEvent(e);
        }

        private void _currentItems_Changed(object sender, AuctionPropertyChangedEventArgs e)
        {
            RaiseChangedEvent(e);
        }

        /// <summary>
        /// Loads every row of the current collection; a collection must be assigned, because
        /// CurrentItems is used without a null check.
        /// </summary>
        public void BeginUpdate(object updateId)
        {
            ItemUpdater.LoadItems(CurrentItems.CurrentItems, updateId);
        }

        /// <summary>
        /// Loads only the given rows; updateId is passed through to the updater unchanged.
        /// </summary>
        public void BeginUpdate(IEnumerable<AuctionsDataSet.AuctionRow> items, object updateId)
        {
            ItemUpdater.LoadItems(items, updateId);
        }

        #region Nested type: FileLoadedEventHandler

        /// <summary>
        /// Signature of FileLoaded, which Load raises with the path it read.
        /// </summary>
        public delegate void FileLoadedEventHandler(object sender, FileLoadedEventArgs e);

        #endregion
    }
}
