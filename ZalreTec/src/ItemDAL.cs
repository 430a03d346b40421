/*
 * Fetches auction item data by item number, either at once through LoadItem or on a
 * BackgroundWorker keyed by a caller-supplied id, and reports each outcome through events. Every
 * public load first assigns an EBaySession to each item number in a shared concurrent dictionary,
 * because GetAuctionData looks the session up there and returns false without one. Background
 * loads run worker_DoWork off the calling thread, pass each outcome to worker_ProgressChanged as
 * progress user state, which raises ItemLoaded or ItemLoadFailed, and end by raising LoadCompleted
 * and releasing the id. One adult-access session is found lazily and reused for later items.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;
using System.Collections.Concurrent;

namespace ZalreTec
{
    /// <summary>
    /// Carries one successfully loaded item with progress counts; UpdateIdentifier is the id given
    /// to LoadItems, so a listener can tell apart loads running at the same time.
    /// </summary>
    public class ItemLoadedEventArgs : EventArgs
    {
        public ItemData Data;
        /// <summary>
        /// Whole percent of items processed so far, failures included; the fraction is truncated,
        /// so 2 of 3 items gives 66.
        /// </summary>
        public int ProgressPercentage;
        public object UpdateIdentifier;
        public int AmountLoaded;
        public int TotalToLoad;

        public ItemLoadedEventArgs(ItemData data, object updateId, int progressPercentage, int amountLoaded, int totalToLoad)
        {
            Data = data;
            UpdateIdentifier = updateId;
            ProgressPercentage = progressPercentage;
            AmountLoaded = amountLoaded;
            TotalToLoad = totalToLoad;
        }
    }

    /// <summary>
    /// Describes one item that could not be loaded; ItemNumber is set because no ItemData exists to
    /// carry it.
    /// </summary>
    public class ItemLoadFailedEventArgs : EventArgs
    {
        public string ItemNumber;
        public ItemLoadFailureReason FailureReason;
        public object UpdateIdentifier;

        public ItemLoadFailedEventArgs(string itemNumber, ItemLoadFailureReason reason, object updateId)
        {
            ItemNumber = itemNumber;
            FailureReason = reason;
            UpdateIdentifier = updateId;
        }
    }

    /// <summary>
    /// Raised once per background load when its worker finishes, whether it ran through, stopped
    /// for cancellation or threw.
    /// </summary>
    public class LoadCompletedEventArgs : EventArgs
    {
        public object UpdateIdentifier;

        public LoadCompletedEventArgs(object updateId)
        {
            UpdateIdentifier = updateId;
        }
    }

    public class ItemDAL
    {
        public event ItemLoadFailedEventHandler ItemLoadFailed;
        public event ItemLoadedEventHandler ItemLoaded;
        public event LoadCompletedEventHandler LoadCompleted;

        private readonly AccountController _accountController;

        /// <summary>
        /// activeUpdates and activeWorkers hold the same worker and id pairs in both directions;
        /// BeginLoad adds to both and worker_RunWorkerCompleted removes from both, so they must
        /// change together.
        /// </summary>
        private Dictionary<BackgroundWorker, object> activeUpdates;
        private Dictionary<object, BackgroundWorker> activeWorkers;
        /// <summary>
        /// Session chosen for each item number, filled by LoadSessions and LoadSession and read by
        /// GetAuctionData, which may replace or drop an entry; worker threads read and write it.
        /// </summary>
        private ConcurrentDictionary<string, EBaySession> itemSession;

        /// <summary>
        /// Session with adult access shared by all items once FindAdultSession returns one; it
        /// stays null until then.
        /// </summary>
        private EBaySession adultSession = null;

        public ItemDAL(AccountController accountController)
        {
            activeUpdates = new Dictionary<BackgroundWorker, object>(3);
            activeWorkers = new Dictionary<object, BackgroundWorker>(3);
            // Concurrency level 1 and starting capacity 50; the capacity is only an initial size
            // and the dictionary grows as needed.
            itemSession = new ConcurrentDictionary<string, EBaySession>(1, 50);

            _accountController = accountController;
        }

        #region Load Wrapper Methods
        /// <summary>
        /// Assigns sessions from each row's account details, then starts a background load of the
        /// distinct item numbers, since the set collapses duplicates. The rows are enumerated
        /// twice, once in LoadSessions and once here.
        /// </summary>
        public void LoadItems(IEnumerable<AuctionsDataSet.AuctionRow> items, object id)
        {
            var itemNumbers = new HashSet<string>();

            LoadSessions(items);

            foreach (var item in items)
            {
                itemNumbers.Add(item.Number);
            }

            // initialRun is false for row-based loads and true for the item-number overload.
            BeginLoad(itemNumbers, id, false);
        }

        public void LoadItem(AuctionsDataSet.AuctionRow item, object id)
        {
            LoadItems(new AuctionsDataSet.AuctionRow[] { item }, id);
        }

        /// <summary>
        /// Plain item numbers have no account details, so they get only default sessions through
        /// LoadSession; duplicates are not removed and each is loaded and counted.
        /// </summary>
        public void LoadItems(ICollection<string> items, object id)
        {
            LoadSessions(items);

            BeginLoad(items, id, true);
        }

        /// <summary>
        /// Only requests cancellation: the worker checks between items, so the item in progress
        /// still finishes and reports. An unknown id is ignored.
        /// </summary>
        public void CancelLoad(object id)
        {
            if (activeWorkers.ContainsKey(id))
            {
                BackgroundWorker worker = activeWorkers[id];
                worker.CancelAsync();
            }
        }

        /// <summary>
        /// Returns false for an unknown id and once the completed handler has removed the id.
        /// </summary>
        public bool LoadRunning(object id)
        {
            return activeWorkers.ContainsKey(id) && activeWorkers[id] != null &&
                        activeWorkers[id].IsBusy;
        }

        /// <summary>
        /// Loads one item on the calling thread with login attempts enabled; failures come back as
        /// a null result or as ItemNotListedException and WebException rather than as events.
        /// </summary>
        public ItemData LoadItem(AuctionsDataSet.AuctionRow item, out bool captchaBlocked)
        {
            LoadSessions(new AuctionsDataSet.AuctionRow[] { item });

            captchaBlocked = false;

            ItemData itemData;

            try
            {
                GetAuctionData(item.Number, true, false, out itemData, out captchaBlocked);
            }
            catch (ItemNotListedException e)
            {
                throw e;
            }
            catch (WebException e)
            {
                throw e;
            }

            return itemData;
        }

        /// <summary>
        /// Same as the row overload but uses only a default session and passes initialRun true to
        /// the parser.
        /// </summary>
        public ItemData LoadItem(string item, out bool captchaBlocked)
        {
            LoadSession(item);

            captchaBlocked = false;

            ItemData itemData;

            try
            {
                GetAuctionData(item, true, true, out itemData, out captchaBlocked);
            }
            catch (ItemNotListedException e)
            {
                throw e;
            }
            catch (WebException e)
            {
                throw e;
            }

            return itemData;
        }

        /// <summary>
        /// Makes the next load pick sessions afresh, because LoadSessions and LoadSession skip item
        /// numbers that already have one.
        /// </summary>
        public void ResetSessions()
        {
            itemSession.Clear();
        }
        #endregion

        #region EBay Session Management
        /// <summary>
        /// Picks a session for each row that has none, or whose stored session has no username
        /// while the row now has a bid user id. Rows in category "X" try the row's own credentials,
        /// then the cached adultSession, then a session for the row's site; other rows try the
        /// row's credentials, then the current user's default eBay id, then a site session.
        /// </summary>
        private void LoadSessions(IEnumerable<AuctionsDataSet.AuctionRow> items)
        {
            bool isAdult;
            EBaySession session;

            foreach (AuctionsDataSet.AuctionRow i in items)
            {
                if (!itemSession.ContainsKey(i.Number) || (!string.IsNullOrEmpty(i.MyBidUserID) && string.IsNullOrEmpty(itemSession[i.Number].Username)))
                {
                    isAdult = (i.EBayAuctionCategory == "X");

                    if (isAdult)
                    {
                        if (!string.IsNullOrEmpty(i.MyBidUserID) && !string.IsNullOrEmpty(i.MyBidPassword))
                            session = ModMain.Instance.GetSession((EBaySite)i.AuctionSite, i.MyBidUserID, i.MyBidPassword);
                        else if (adultSession != null)
                            session = adultSession;
                        else session = ModMain.Instance.GetSession((EBaySite)i.AuctionSite);
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(i.MyBidUserID) && !string.IsNullOrEmpty(i.MyBidPassword))
                        {
                            session = ModMain.Instance.GetSession((EBaySite)i.AuctionSite, i.MyBidUserID, i.MyBidPassword);
                        }
                        else if (_accountController.CurrentUser != null && _accountController.CurrentUser.DefaultEbayId != null)
                            session = ModMain.Instance.GetSession(_accountController.CurrentUser.DefaultEbayId.Username);
                        else
                        {
                            session = ModMain.Instance.GetSession((EBaySite)i.AuctionSite);
                        }
                    }

                    // The indexer overwrites an existing entry, which is how the username case
                    // replaces a session already stored.
                    itemSession[i.Number] = session;
                }
            }
        }

        /// <summary>
        /// Leaves an existing entry untouched, so an item number keeps any session set earlier,
        /// including one chosen from a row's credentials.
        /// </summary>
        private void LoadSession(string item)
        {
            if (!itemSession.ContainsKey(item))
            {
                if (_accountController.CurrentUser != null && _accountController.CurrentUser.DefaultEbayId != null)
                    itemSession.TryAdd(item, ModMain.Instance.GetSession(_accountController.CurrentUser.DefaultEbayId.Username));
                else
                {
                    itemSession.TryAdd(item, ModMain.Instance.GetSession());
                }
            }
        }

        private void LoadSessions(IEnumerable<string> items)
        {
            foreach (string i in items)
            {
                LoadSession(i);
            }
        }
        #endregion

        #region Event handling
        /// <summary>
        /// Copying the delegate to a local before the null check means a handler removed on another
        /// thread between check and call cannot cause a null call.
        /// </summary>
        private void RaiseItemLoadedEvent(ItemLoadedEventArgs e)
        {
            var handler = ItemLoaded;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void RaiseItemLoadFailedEvent(ItemLoadFailedEventArgs e)
        {
            var handler = ItemLoadFailed;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void RaiseLoadCompletedEvent(LoadCompletedEventArgs e)
        {
            var handler = LoadCompleted;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion

        /// <summary>
        /// The worker is created before the duplicate-id check, so a second load for an id still
        /// running returns without starting work or raising any event. Items and the initial flag
        /// travel to DoWork as one KeyValuePair because RunWorkerAsync takes a single argument.
        /// </summary>
        private void BeginLoad(ICollection<string> items, object id, bool initial)
        {
            var worker = new BackgroundWorker();

            if (activeWorkers.ContainsKey(id))
                return;

            activeUpdates.Add(worker, id);
            activeWorkers.Add(id, worker);

            worker.WorkerSupportsCancellation = true;
            worker.WorkerReportsProgress = true;

            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            worker.RunWorkerAsync(new KeyValuePair<ICollection<string>, bool>(items, initial));
        }

        /// <summary>
        /// The id is removed only after LoadCompleted is raised, so a handler that starts a new
        /// load with the same id from inside that event is ignored by BeginLoad.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            RaiseLoadCompletedEvent(new LoadCompletedEventArgs(activeUpdates[worker]));

            // The loading for this worker has since completed.
            // Removing this from the activeWorkers dictionary means another load
            // can be started with this same id.
            activeWorkers.Remove(activeUpdates[worker]);
            // Must follow the removal above, which looks the id up through this entry.
            activeUpdates.Remove(worker);

            worker.Dispose();
        }

        // Whenever we get a progress update, pass it along to the form.
        void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            // UserState is the ItemLoadData built in worker_DoWork; BackgroundWorker raises
            // ProgressChanged on the thread that started it when that thread has a synchronization
            // context, such as a UI thread.
            ItemLoadData data = (ItemLoadData)e.UserState;

            // Passthrough to the interface through an event.
            if (!data.Failure)
            {
                RaiseItemLoadedEvent(new ItemLoadedEventArgs(data.LoadedItem,
                                        activeUpdates[worker], e.ProgressPercentage,
                                        data.AmountLoaded, data.TotalToLoad));
            }
            else
            {
                RaiseItemLoadFailedEvent(new ItemLoadFailedEventArgs(data.ItemNumber, data.FailureReason,
                                            activeUpdates[worker]));
            }
        }

        // This delegate handles the core logic of retrieving the data.
        // The ProgressChanged event is being fired to send updates back to the interface.
        // This is offloaded to a background thread. If dozens of items have to be updated,
        // it would otherwise cause the interface to freeze for short periods.
        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            // Unpacks the pair passed by BeginLoad: the item numbers and whether this is an
            // initial run.
            KeyValuePair<ICollection<string>, bool> loadData = (KeyValuePair<ICollection<string>, bool>)e.Argument;
            ICollection<string> items = loadData.Key;
            bool initialRun = loadData.Value;

            bool captchaBlocked = false;

            int itemCount = 0;
            ItemData itemData;

            // For unknown reasons, the session is timing out necessitating a refresh.
            List<EBaySession> usedSessions = new List<EBaySession>();

            foreach(string item in items)
            {
                captchaBlocked = false;

                itemData = null;

                // Checked once per item, so cancellation takes effect before the next item starts.
                if (worker.CancellationPending)
                    return;

                EBaySession session;
                // An item without a session is still passed to GetAuctionData, which then returns
                // false and the item is reported as an Error failure.
                itemSession.TryGetValue(item, out session);
                // Each distinct session is checked once per run: a timed-out user session logs in
                // again before its first item, and later items sharing that session skip the
                // check.
                if (session != null && !usedSessions.Contains(session))
                {
                    if (session.IsUserSession && session.TimedOut)
                        session.Login();
                    usedSessions.Add(session);
                }

                bool success = false;
                bool exceptionThrown = false;
                // Starting value that each catch overwrites; it is not used when success is true.
                ItemLoadFailureReason failureReason = ItemLoadFailureReason.ItemNotListed;

                try {
                    // Errors are caught per item so one failure is reported and the loop goes on
                    // to the next item.
                    success = GetAuctionData(item, false, initialRun, out itemData, out captchaBlocked);
                }
                catch(ItemNotListedException)
                {
                    success = false;
                    exceptionThrown = true;
                    failureReason = ItemLoadFailureReason.ItemNotListed;
                }
                catch(WebException)
                {
                    success = false;
                    exceptionThrown = true;
                    failureReason = ItemLoadFailureReason.WebFailure;
                }
                catch(Exception)
                {
                    success = false;
                    exceptionThrown = true;
                    failureReason = ItemLoadFailureReason.Error;
                }

                itemCount++;
                // Failures count toward progress too; with 3 items the first gives 1/3 = 0.333,
                // and the cast below truncates it to 33.
                double percentComplete = (double)itemCount / (double)items.Count;
                int progress = (int)(percentComplete * 100.00);

                // Report our status, in terms of the item count.
                if (success)
                    worker.ReportProgress(progress, new ItemLoadData(itemData, itemCount, items.Count));
                else
                {
                    // A captcha block takes precedence over any exception reason, and a plain
                    // false return with neither is reported as Error.
                    if (captchaBlocked)
                        failureReason = ItemLoadFailureReason.CaptchaBlocked;
                    else if (!exceptionThrown)
                        failureReason = ItemLoadFailureReason.Error;
                    worker.ReportProgress(progress, new ItemLoadData(item, failureReason));
                }
            }
        }

        /// <summary>
        /// Progress user state in two shapes: success carries the item and counts, failure carries
        /// only the number and reason with zeroed counts.
        /// </summary>
        private struct ItemLoadData
        {
            public ItemData LoadedItem;
            public int AmountLoaded;
            public int TotalToLoad;
            public bool Failure;
            public string ItemNumber;
            public ItemLoadFailureReason FailureReason;

            public ItemLoadData(ItemData loadedItem, int amountLoaded, int totalToLoad)
            {
                Failure = false;
                LoadedItem = loadedItem;
                AmountLoaded = amountLoaded;
                TotalToLoad = totalToLoad;
                // Reads loadedItem.Number, so this constructor must be given a non-null item.
                ItemNumber = loadedItem.Number;
                // Filler value only, since Failure is false and listeners of ItemLoaded never see
                // it.
                FailureReason = ItemLoadFailureReason.ItemNotListed;
            }
            public ItemLoadData(string itemNumber, ItemLoadFailureReason failureReason)
            {
                Failure = true;
                ItemNumber = itemNumber;
                FailureReason = failureReason;

                LoadedItem = null;
                AmountLoaded = 0;
                TotalToLoad = 0;
            }
        }

        #region Updating
        // GetAuctionData returns false when it gets blocked by ebay's captcha.
        private bool GetAuctionData(string itemNumber, bool attemptLogin, bool initialRun, out ItemData data, out bool captchaBlocked)
        {
            // The loop repeats for the same item while meetsRequirements is set again: after
            // switching to a MobileBasic session, or after gaining adult access. A MobileBasic
            // session returns the mobile parse at once, and an item with no session gives false.
            captchaBlocked = false;

            EBaySession session;
            itemSession.TryGetValue(itemNumber, out session);
            bool switchedAdult;
            bool meetsRequirements = true;
            bool mobilePage;
            bool preferAdult = false;

            data = null;

            // Check for an invalid/nonexistent session.
            if (session != null)
            {
                while (meetsRequirements)
                {
                    meetsRequirements = false;
                    try
                    {
                        // Get the mobile site right away. No extra work required.
                        if (session.Site == EBaySite.MobileBasic)
                        {
                            return AuctionParser.GetMobileData(itemNumber, session, out data);
                        }

                        switchedAdult = false;

                        data = AuctionParser.GetItemData(itemNumber, session, attemptLogin,
                                                         initialRun, out switchedAdult,
                                                         out captchaBlocked, out mobilePage);

                        if (mobilePage)
                        {
                            EBaySession removedSession;
                            itemSession.TryRemove(itemNumber, out removedSession);

                            // Wraps the current session in a MobileBasic one and stores it, so the
                            // next pass here and later loads of this item take the mobile branch.
                            session = new EBaySession(EBaySite.MobileBasic, session);
                            itemSession[itemNumber] = session;
                            meetsRequirements = true;
                        }

                        // Drops the item's stored session when a US session produced UK data or
                        // the page needed adult access, so the next LoadSessions call chooses a
                        // session for it again.
                        if ((data != null && data.Site == EBaySite.UK && session.Site == EBaySite.US) || switchedAdult)
                        {
                            // We got bounced over to a different eBay site, which isn't what the user wanted.
                            EBaySession trash;
                            itemSession.TryRemove(itemNumber, out trash);
                        }
                    }
                    catch (ItemNotListedException e)
                    {
                        throw e;
                    }
                    catch (WebException e)
                    {
                        throw e;
                    }

                    if (switchedAdult)
                    {
                        // preferAdult stops endless retries: a second adult switch after adult
                        // access was gained returns false.
                        if (!preferAdult)
                        {
                            // If we're already logged in as an adult, we're done.
                            // If we have a user session somewhere/anywhere, log in as an adult and switch to this session/site.
                            // Otherise, return false.
                            if (!string.IsNullOrEmpty(session.Username) && session.AdultLogin())
                            {
                                preferAdult = true;
                                meetsRequirements = true;
                            }
                            else if (adultSession == null)
                            {
                                // The search runs only while adultSession is null; a failed search
                                // leaves it null, so a later item searches again.
                                adultSession = FindAdultSession();

                                if (adultSession != null)
                                {
                                    session = adultSession;
                                    preferAdult = true;
                                    meetsRequirements = true;
                                }
                                else return false;
                            }
                            else if (adultSession.AdultLogin())
                            {
                                session = adultSession;
                                preferAdult = true;
                                meetsRequirements = true;
                            }
                            else return false;
                        }
                        else return false;
                    }
                    else if (captchaBlocked)
                        return false;
                }

                // Tags data obtained through adult access with the "X" category that LoadSessions
                // uses to recognise adult items.
                if (preferAdult && data != null)
                {
                    data.EBayAuctionCategory = "X";
                }

                if (data != null) return true;
            }

            return false;
        }

        /// <summary>
        /// Tries the current user's default eBay id first, then each other US user session, and
        /// returns the first one whose AdultLogin succeeds, or null when none does.
        /// </summary>
        private EBaySession FindAdultSession()
        {
            EBaySession session;

            // CurrentUser may be null when nobody is logged in, as in LoadSessions.
            string defaultUsername = _accountController.CurrentUser != null ? _accountController.CurrentUser.DefaultEBayIdUsername : null;

            if (!string.IsNullOrEmpty(defaultUsername))
            {
                session = ModMain.Instance.GetSession(_accountController.CurrentUser.DefaultEBayIdUsername);
                if (session != null && session.AdultLogin())
                {
                    return session;
                }
            }

            foreach (EBaySession s in ModMain.Instance.UserSessions)
            {
                // Skipping the default username avoids retrying the account already tried above; a
                // null defaultUsername skips nothing.
                if (s.Site == EBaySite.US && s.Username != defaultUsername && s.AdultLogin())
                {
                    return s;
                }
            }

            return null;
        }
        #endregion
    }
}
