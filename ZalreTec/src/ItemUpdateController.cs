/*
 * Refreshes auction items through an ItemDAL, either asynchronously, with results arriving through
 * the loader's events, or synchronously through the LoadItem overloads that return ItemData. Two
 * dictionaries carry state between calls. postEndingItemUpdates records whether a refresh after an
 * auction's end has been seen, and once that is true the row-based and synchronous loads skip the
 * number. itemsBeingUpdated holds the asynchronous requests still pending. The loader's handlers
 * take a pending entry, update its row and the end-state flag, and then re-raise the event to this
 * class's own subscribers.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ZalreTec
{
    public class ItemUpdateController
    {
        /// <summary>
        /// Maps item number to whether a post-end refresh has happened. A missing key counts as
        /// false, and ItemLoader_ItemLoaded writes false again when fresh data shows the end date
        /// still in the future.
        /// </summary>
        private Dictionary<string, bool> postEndingItemUpdates = new Dictionary<string, bool>();
        /// <summary>
        /// Pending asynchronous requests keyed by item number. The value is the row to update when
        /// data arrives, or null when the request came from the string overload of LoadItems.
        /// </summary>
        private readonly Dictionary<string, AuctionsDataSet.AuctionRow> itemsBeingUpdated;
        private readonly ItemDAL loader;

        public ItemUpdateController()
        {
            loader = new ItemDAL(AccountController.Instance);
            // The loader's events go through the private handlers below, which update rows and the
            // pending set before forwarding them.
            loader.ItemLoaded += ItemLoader_ItemLoaded;
            loader.LoadCompleted += ItemLoader_LoadCompleted;
            loader.ItemLoadFailed += ItemLoader_ItemLoadFailed;
            itemsBeingUpdated = new Dictionary<string, AuctionsDataSet.AuctionRow>();
        }

		public event ItemLoadFailedEventHandler ItemLoadFailed;
		public event ItemLoadedEventHandler ItemLoaded;
		public event LoadCompletedEventHandler LoadCompleted;
		public event AuctionUpdatingEventHandler Updating;
		public event AuctionUpdatingEventHandler Updated;

        public void InitializeItems(Auctions items)
        {
            // Only ended items get an entry. For example, an item with HasEnded true is stored as
            // true, so later LoadItem calls return without fetching it.
            foreach (var item in items.CurrentItems)
                if (item.HasEnded)
                    postEndingItemUpdates[item.Number] = true;
        }

        public bool ItemHadFinalRefresh(string itemNumber)
        {
            // Both checks are needed because a key can hold false, which ItemLoader_ItemLoaded
            // writes for items that have not ended.
            return postEndingItemUpdates.ContainsKey(itemNumber) && (postEndingItemUpdates[itemNumber]);
        }

        public void LoadItems(ICollection<string> items, object id)
        {
            // Dictionary.Add throws ArgumentException if a number is already pending or appears
            // twice in items. Unlike the row overloads, this path does not check for a final
            // refresh, and it stores null because there is no row to update.
            foreach (var item in items)
                itemsBeingUpdated.Add(item, null);
            loader.LoadItems(items, id);
        }
        public void LoadItems(IEnumerable<AuctionsDataSet.AuctionRow> items, object id)
        {
            var noFinalRefreshItems = new List<AuctionsDataSet.AuctionRow>();
            // Registering each accepted item in itemsBeingUpdated right away also makes a repeat
            // of the same number within this batch fall into the skip branch. There,
            // BidsChangeFlag is cleared because no new data will arrive for that item from this
            // call.
            foreach (var item in items)
            {
                if (!ItemHadFinalRefresh(item.Number) && (!itemsBeingUpdated.ContainsKey(item.Number)))
                {
                    noFinalRefreshItems.Add(item);
                    itemsBeingUpdated.Add(item.Number, item);
                }
                else
                    item.BidsChangeFlag = false;
            }

            // Each result arrives later through ItemLoader_ItemLoaded or
            // ItemLoader_ItemLoadFailed, which remove the number from the pending set.
            loader.LoadItems(noFinalRefreshItems, id);
        }

        public void LoadItem(AuctionsDataSet.AuctionRow item, object id)
        {
            if (!ItemHadFinalRefresh(item.Number) && (!itemsBeingUpdated.ContainsKey(item.Number)))
            {
                // Like the batch overload this skips a number whose request is still pending.
                itemsBeingUpdated.Add(item.Number, item);
                loader.LoadItem(item, id);
            }
            else
                item.BidsChangeFlag = false;
        }

        internal bool LoadRunning(object id)
        {
            return loader.LoadRunning(id);
        }

        public void CancelLoad(object id)
        {
            loader.CancelLoad(id);
        }

        /// <summary>
        /// Fetches on the calling thread and updates the row directly, without touching
        /// itemsBeingUpdated. An item that already had its final refresh gets null with
        /// failureReason None.
        /// </summary>
        public ItemData LoadItem(AuctionsDataSet.AuctionRow item, out ItemLoadFailureReason failureReason)
        {
            failureReason = ItemLoadFailureReason.None;
            if (!ItemHadFinalRefresh(item.Number))
            {
                try
                {
                    // Updating is raised before the fetch, but Updated only after a non-null
                    // result, so a failed load raises Updating alone.
                    RaiseUpdatingEvent(new AuctionUpdatingEventArgs(item));

                    bool captchablock;
                    var retval = loader.LoadItem(item, out captchablock);
                    // A captcha block sets the reason but does not return early. If data still
                    // came back, the row is updated and returned with reason CaptchaBlocked.
                    if (captchablock)
                    {
                        item.LastRefreshFailed = true;
                        failureReason = ItemLoadFailureReason.CaptchaBlocked;
                    }

                    if (retval != null)
                    {
                        item.UpdateAuctionData(retval);
                        // Once the end date is before EbayTime, the number is marked final, so
                        // later LoadItem and row-based LoadItems calls skip it.
                        if (retval.EndDate < TimeSynchronizer.EbayTime)
                            postEndingItemUpdates[item.Number] = true;
                        RaiseUpdatedEvent(new AuctionUpdatingEventArgs(item));
                    }
                    else
                    {
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Unable to load item " + item.Number);
                        item.LastRefreshFailed = true;
                    }
                    return retval;
                }
                catch (ItemNotListedException)
                {
                    // Only these two exceptions become a failure reason with a null result; any
                    // other exception propagates to the caller.
                    failureReason = ItemLoadFailureReason.ItemNotListed;
                    item.LastRefreshFailed = true;
                }
                catch (System.Net.WebException)
                {
                    failureReason = ItemLoadFailureReason.WebFailure;
                    item.LastRefreshFailed = true;
                }
            }
            return null;
        }
        /// <summary>
        /// Follows the same skip rule, captcha handling and final marking as the row overload, but
        /// with no row it raises no events and sets no LastRefreshFailed flag.
        /// </summary>
        public ItemData LoadItem(string item, out ItemLoadFailureReason failureReason)
        {
            failureReason = ItemLoadFailureReason.None;
            if (!ItemHadFinalRefresh(item))
            {
                try
                {
                    var captchablock = false;
                    var retval = loader.LoadItem(item, out captchablock);
					if (captchablock) 
						failureReason = ItemLoadFailureReason.CaptchaBlocked;
                    if (retval != null)
                        if (retval.EndDate < TimeSynchronizer.EbayTime)
                            postEndingItemUpdates[item] = true;
                    return retval;
                }
                catch (ItemNotListedException)
                {
                    failureReason = ItemLoadFailureReason.ItemNotListed;
                }
                catch (System.Net.WebException)
                {
                    failureReason = ItemLoadFailureReason.WebFailure;
                }
            }
            return null;
        }

        protected virtual void RaiseUpdatingEvent(AuctionUpdatingEventArgs e)
        {
            // Copying the delegate to a local before the null check means an unsubscribe on
            // another thread cannot null it between the check and the call.
            var handler = Updating;
            if (handler != null) handler(this, e);
        }

        protected virtual void RaiseUpdatedEvent(AuctionUpdatingEventArgs e)
        {
            var handler = Updated;
            if (handler != null) handler(this, e);
        }

        private void ItemLoader_ItemLoaded(object sender, ItemLoadedEventArgs e)
        {
            // A result whose number is not pending is dropped: no state changes and ItemLoaded is
            // not raised.
            if (itemsBeingUpdated.ContainsKey(e.Data.Number))
            {
                var item = itemsBeingUpdated[e.Data.Number];
                itemsBeingUpdated.Remove(e.Data.Number);

                // A future end date writes false, reopening the number to refreshes. A past or
                // equal end date leaves the entry true, setting it only if it was not true
                // already.
                if (e.Data.EndDate > TimeSynchronizer.EbayTime)
                    postEndingItemUpdates[e.Data.Number] = false;
                else if (!ItemHadFinalRefresh(e.Data.Number))
                    postEndingItemUpdates[e.Data.Number] = true;

                if (item != null)
                {
                    // A failure while copying data into the row is logged and marks the row failed
                    // instead of escaping into the loader's dispatch, and ItemLoaded is still
                    // raised afterwards.
                    try
                    {
                        item.UpdateAuctionData(e.Data);
                        item.LastRefreshFailed = false;
                    }
                    catch (Exception x)
                    {
                        Logger.LogError(MethodInfo.GetCurrentMethod(), x);
                        item.LastRefreshFailed = true;
                    }
                }
                RaiseItemLoadedEvent(e);
            }
        }

        private void ItemLoader_LoadCompleted(object sender, LoadCompletedEventArgs e)
        {
            // Forwarded without any pending-set check, unlike the per-item events.
            RaiseLoadCompletedEvent(e);
        }

        private void ItemLoader_ItemLoadFailed(object sender, ItemLoadFailedEventArgs e)
        {
            // Removing the entry lets the row-based paths request this number again. As with
            // successes, failures for numbers that are not pending are not forwarded.
            if (itemsBeingUpdated.ContainsKey(e.ItemNumber))
            {
                var item = itemsBeingUpdated[e.ItemNumber];
                itemsBeingUpdated.Remove(e.ItemNumber);
                if (item != null)
                {
                    // An exception while flagging or logging is caught, so ItemLoadFailed is still
                    // raised below.
                    try
                    {
                        item.LastRefreshFailed = true;
                        Logger.LogWarning(MethodInfo.GetCurrentMethod(),
                                          "Item #" + e.ItemNumber + " failed to refresh, reason: " +
                                          e.FailureReason, LogCategory.Failure | LogCategory.ItemRefresh);
                    }
                    catch (Exception x)
                    {
                        Logger.LogError(MethodInfo.GetCurrentMethod(), x);
                    }
                }
                RaiseItemLoadFailedEvent(e);
            }
        }

        private void RaiseItemLoadedEvent(ItemLoadedEventArgs e)
        {
            // Subscribers receive this controller as sender, not the loader that raised the
            // original event.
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
            // Uses the same local-copy pattern, so completion reaches subscribers with this
            // controller as sender.
            var handler = LoadCompleted;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
