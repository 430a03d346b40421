/*
 * Manages the auction grid's action menus and cell display, and handles each action menu command.
 * ConfigureActionMenu enables and relabels menu items from the bid status of a selection. Its
 * callers build that selection from the selected grid rows, the right-clicked row, or the item
 * whose number is in the browser address box. Handlers that open a modal dialog turn off
 * tmrRefresh first and turn it back on afterwards, also inside their catch blocks, so the periodic
 * refresh is paused while the dialog is open. Item lookup, adding, removal, saving and background
 * updates all go through _itemController, and the web-page commands build their links from the
 * PreferredEbaySite setting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZalreTec.Properties;
using System.Runtime.Remoting;
using System.Reflection;

namespace ZalreTec
{
    /// <summary>
    /// This MDI Child form displays the main list of auctions and
    /// provides sorting and various actions the user can take on an auction
    /// </summary>
    public partial class frmAuctions : Form
    {
        #region Grid Coloring

        /// <summary>
        /// Configures menu items that enables users to take an action
        /// on a selection of rows or single row
        /// </summary>
        /// <param name="selected">The selection that was made</param>
        private void ConfigureActionMenu(IList<AuctionsDataSet.AuctionRow> selected)
        {
            // With more than one row selected, only commands that make sense for every selected
            // row stay usable. An empty selection matches neither branch, so every item keeps its
            // previous state.
            if (selected.Count > 1)
            {
                // Each of these commands acts on one item, so they are off for a multi-row
                // selection. "Update selected rows only" may be turned back on below once the rows
                // have been checked.
                openAuctionWindowToolStripMenuItem.Enabled = false;
                viewBidStatusToolStripMenuItem.Enabled = false;
                updateProfitTrackingOnSelectedRowToolStripMenuItem.Enabled = false;
                bidOnThisAuctionToolStripMenuItem.Enabled = false;
                updateSelectedRowsOnlyToolStripMenuItem.Enabled = false;

                // Determine cancel bid actions
                bool showCancelPendingBid = true;
                // Each flag starts true and can only be cleared by the loop. showCancelPendingBid
                // survives only if every row is PENDING or BIDGROUPSTALLED. clearOutbidStatus
                // survives only if every row has an outbid-type status. allRefreshed survives only
                // if every item has had its final refresh.
                bool clearOutbidStatus = true;
                bool allRefreshed = true;
                foreach (var auc in selected)
                {
                    // One item still waiting for its final refresh is enough to make a refresh of
                    // the selection worthwhile.
                    if (allRefreshed && !_itemController.ItemUpdater.ItemHadFinalRefresh(auc.Number))
                    {
                        allRefreshed = false;
                    }

                    // A pending row rules out "clear out-bid" for the whole selection, but leaves
                    // "cancel pending bid" possible. This branch is taken only while
                    // showCancelPendingBid is still true, so a pending row that follows an outbid
                    // row falls through to the final else.
                    if (showCancelPendingBid
                        && (auc.MyBidStatus.Trim() == "PENDING" || auc.MyBidStatus.Trim() == "BIDGROUPSTALLED")
                    )
                    {
                        clearOutbidStatus = false;
                    }
                    else if (clearOutbidStatus
                        && (
                            auc.MyBidStatus.Trim() == "OUTBID"
                            || auc.MyBidStatus.Trim() == "LOST"
                            || auc.MyBidStatus.Trim() == "BAD PASSWORD"
                            || auc.MyBidStatus.Trim() == "BIDDER BLOCKED"
                            || auc.MyBidStatus.Trim() == "COUNTRY BLOCKED"
                        )
                    )
                    {
                        // An outbid-type row rules out "cancel pending bid" but keeps "clear
                        // out-bid" possible, as long as no earlier row has cleared that flag.
                        showCancelPendingBid = false;
                    }
                    else
                    {
                        // Any other status, or a mix of the two groups, clears both flags. For
                        // example, PENDING followed by OUTBID: the first row clears
                        // clearOutbidStatus, then the second row fails both tests and lands here,
                        // so the menu item ends up disabled.
                        showCancelPendingBid = false;
                        clearOutbidStatus = false;
                    }

                    // Once all three flags are false no later row can set them again, so the rest
                    // of the selection is not scanned.
                    if (!allRefreshed && !showCancelPendingBid && !clearOutbidStatus)
                    {
                        break;
                    }
                }

                if (!allRefreshed)
                    updateSelectedRowsOnlyToolStripMenuItem.Enabled = true;
                // The same menu item serves two commands. It becomes "Cancel pending bid" when
                // every row is pending, "Clear out-bid color coding" when every row is outbid, and
                // is disabled with the cancel label otherwise.
                if (showCancelPendingBid)
                {
                    cancelPendingBidToolStripMenuItem.Enabled = true;
                    cancelPendingBidToolStripMenuItem.Text = "Cancel pending bid";
                }
                else if (clearOutbidStatus)
                {
                    cancelPendingBidToolStripMenuItem.Text = "&Clear out-bid color coding";
                    cancelPendingBidToolStripMenuItem.Enabled = true;
                }
                else
                {
                    cancelPendingBidToolStripMenuItem.Enabled = false;
                    cancelPendingBidToolStripMenuItem.Text = "Cancel pending bid";
                }
            }
            else if (selected.Count > 0)
            {
                // The single-row branch starts with the cancel item disabled and enables it below
                // only for a pending bid or a bid that has been outbid.
                bool showCancelClearButton = false;
                var selectedRow = selected[0];
                openAuctionWindowToolStripMenuItem.Enabled = true;
                cancelPendingBidToolStripMenuItem.Enabled = false;
                updateProfitTrackingOnSelectedRowToolStripMenuItem.Enabled = true;
                // A pending or group-stalled bid can be cancelled, and its bid status can be
                // viewed. Bid status viewing is off for every other status, as set at the end of
                // the else branch.
                if (
                    selectedRow.MyBidStatus.Trim() == "PENDING"
                    || selectedRow.MyBidStatus.Trim() == "BIDGROUPSTALLED"
                )
                {
                    cancelPendingBidToolStripMenuItem.Enabled = true;
                    cancelPendingBidToolStripMenuItem.Text = "Cancel pending bid";
                    viewBidStatusToolStripMenuItem.Enabled = true;
                }
                else
                {
                    // These statuses mean the user is no longer winning, so the row's out-bid
                    // coloring can be cleared.
                    if (
                        // Item already outbid
                        selectedRow.MyBidStatus.Trim() == "OUTBID"
                        || selectedRow.MyBidStatus.Trim() == "LOST"
                        || selectedRow.MyBidStatus.Trim() == "BAD PASSWORD"
                        || selectedRow.MyBidStatus.Trim() == "BIDDER BLOCKED"
                        || selectedRow.MyBidStatus.Trim() == "COUNTRY BLOCKED"
                    )
                    {
                        showCancelClearButton = true;
                    }
                    else
                    {
                        // In a private auction the high bidder is not reliably shown, so a PLACED
                        // bid there never offers the clear option. Otherwise the comparison below
                        // would treat the hidden bidder as someone else.
                        if (
                            (
                                selectedRow.HighBidder.ToUpper() == "PRIVATE AUCTION"
                                || selectedRow.PrivateAuction
                            )
                            && selectedRow.MyBidStatus.Trim() == "PLACED"
                        )
                        {
                            // Private auctions only show high bid if the bid amount was a Buy-it-now so in that case don't
                            // show certain messages if the bid is placed
                            showCancelClearButton = false;
                        }
                        else
                        {
                            if (selectedRow.MyBidStatus.Trim() == "PLACED")
                            {
                                // A PLACED bid is treated as outbid when the high bidder matches
                                // neither the user ID the bid was placed with nor the current
                                // user's default eBay ID. Both sides are trimmed before comparing.
                                if (
                                    selectedRow.HighBidder.Trim() != selectedRow.MyBidUserID.Trim()
                                    && selectedRow.HighBidder.Trim() != _accountController.CurrentUser.DefaultEBayIdUsername.Trim()
                                 )
                                {
                                    showCancelClearButton = true;
                                }
                            }
                        }
                    }
                    if (showCancelClearButton)
                    {
                        cancelPendingBidToolStripMenuItem.Text = "&Clear out-bid color coding";
                        cancelPendingBidToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        cancelPendingBidToolStripMenuItem.Enabled = false;
                        cancelPendingBidToolStripMenuItem.Text = "Cancel pending bid";
                    }
                    viewBidStatusToolStripMenuItem.Enabled = false;
                }
                // Bidding is offered only while time remains. A zero or negative TimeRemaining,
                // including the negative codes used for buy-it-now or unknown times in
                // CellFormatting, disables it.
                if (selectedRow.TimeRemaining > TimeSpan.Zero)
                {
                    bidOnThisAuctionToolStripMenuItem.Enabled = true;
                }
                else
                {
                    bidOnThisAuctionToolStripMenuItem.Enabled = false;
                }
                // The single-row refresh command is useful only for an item that has not had its
                // final refresh yet.
                updateSelectedRowsOnlyToolStripMenuItem.Enabled 
                    = !_itemController.ItemUpdater.ItemHadFinalRefresh(selectedRow.Number);
            }
        }

        /// <summary>
        /// Configures the row's context menu depending on the status of 
        /// the bid on the selected row (since this should show menu items appropriate to the row -
        /// not multiple selection since there are separate menus for that)
        /// </summary>
        /// <param name="sender">The main form</param>
        /// <param name="e">Any event params</param>
        private void dgvAuctions_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            // When several rows are selected, the context menu reflects the whole selection and
            // not just the row under the pointer.
            var auctions = SelectedAuctions;
            if (auctions.Count > 1)
            {
                ConfigureActionMenu(auctions);
            }
            else
            {
                // Otherwise the menu is built for the right-clicked row, which may differ from the
                // currently selected row. The row is wrapped in a one-element array so the same
                // configuration logic applies.
                DataGridViewRow selectedRow = dgvAuctions.Rows[e.RowIndex];
                var auctionRow = ((selectedRow.DataBoundItem as DataRowView).Row) as AuctionsDataSet.AuctionRow;
                ConfigureActionMenu(new[] { auctionRow });
            }
        }

        #endregion

        /// <summary>
        /// Sets column appearance or information that depend on the current value
        /// at that cell for the specified cell's column
        /// </summary>
        /// <param name="sender">The main form</param>
        /// <param name="e">Any event params</param>
        private void dgvAuctions_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // After columns are reordered, only the column that LastVisibleColumn returns is set
            // to Fill, so it stretches to the grid's right edge. Every other visible column that
            // is moved goes back to NotSet.
            if (e.Column.Visible)
            {
                e.Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                if (e.Column == LastVisibleColumn)
                    e.Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        /// <summary>
        /// Sets cell appearance or information that depend on the current value
        /// at that cell
        /// </summary>
        /// <param name="sender">The main form</param>
        /// <param name="e">Any event params</param>
        private void dgvAuctions_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            AuctionsDataSet.AuctionRow auction;
            DataRowView data;
            // Cells without a bound DataRowView, and a negative column index (the row header), are
            // left to the grid's default formatting.
            if (
                (data = dgvAuctions.Rows[e.RowIndex].DataBoundItem as DataRowView) != null
                && data.Row != null
                && e.ColumnIndex >= 0
            )
            {
                auction = data.Row as AuctionsDataSet.AuctionRow;
            }
            else
            {
                return;
            }

            // Columns are matched by name. A case that does not set FormattingApplied leaves the
            // grid to format the raw value itself.
            switch (dgvAuctions.Columns[e.ColumnIndex].Name)
            {
                case "HighBidColumn":
                    // A negative price stands for an unknown current price. For example, -1 shows
                    // "Unknown", while 12.5 is shown with the auction's currency through
                    // PriceWithCurrency.
                    e.Value = auction.CurrentPrice >= 0 ? auction.PriceWithCurrency(auction.CurrentPrice) : "Unknown";
                    e.FormattingApplied = true;
                    break;
                case "BINPriceColumn":
                    // A negative buy-it-now price means the listing has no buy-it-now option.
                    if (auction.BuyItNowPrice >= 0)
                    {
                        e.Value = auction.PriceWithCurrency(auction.BuyItNowPrice);
                    }
                    else
                    {
                        e.Value = "N/A";
                    }
                    e.FormattingApplied = true;
                    break;
                case "BidCountColumn":
                    // With at least one bid, the raw count is shown unchanged, because
                    // FormattingApplied is left unset.
                    if (auction.Bids < 1)
                    {
                        e.Value = "N/A";
                        e.FormattingApplied = true;
                    }
                    break;
                case "MyProxyBidColumn":
                    bool cancelled = false;
                    // No amount, meaning zero or negative, and a CANCELLED status both show "N/A".
                    // The status is compared here without trimming, unlike in ConfigureActionMenu.
                    if (auction.MyBidAmount > 0)
                    {
                        if (auction.MyBidStatus == "CANCELLED")
                        {
                            cancelled = true;
                        }
                    }
                    else
                    {
                        cancelled = true;
                    }
                    if (!cancelled)
                    {
                        e.Value = auction.PriceWithCurrency(auction.MyBidAmount);
                    }
                    else
                    {
                        e.Value = "N/A";
                    }

                    e.FormattingApplied = true;
                    break;
                case "ShippingColumn":
                    bool blank;
                    // A user override wins only when the override flag is set and the override
                    // text is non-empty. Otherwise the numeric shipping value decides the text: 0
                    // shows "Free", -1 shows "See Auction For Details", and any other value, such
                    // as 4.99, is shown as a currency amount.
                    if (auction.ShippingOverriden)
                    {
                        blank = string.IsNullOrEmpty(auction.OverrideShipping);
                    }
                    else
                    {
                        blank = true;
                    }
                    if (!blank)
                    {
                        e.Value = auction.OverrideShipping;
                        e.FormattingApplied = true;
                    }
                    else if (auction.Shipping == 0)
                    {
                        e.Value = "Free";
                        e.FormattingApplied = true;
                    }
                    else if (auction.Shipping == -1)
                    {
                        e.Value = "See Auction For Details";
                        e.FormattingApplied = true;
                    }
                    else
                    {
                        e.Value = auction.PriceWithCurrency(auction.Shipping);
                        e.FormattingApplied = true;
                    }
                    break;
                case "ProfitColumn":
                    if (auction.TrackingProfit)
                    {
                        e.Value = auction.PriceWithCurrency(auction.CurrentProfit);
                    }
                    else
                    {
                        e.Value = "N/A";
                    }
                    e.FormattingApplied = true;
                    break;
                case "EndTimeColumn":
                    bool noENDTime;
                    // Year 9999 and DateTime.MinValue both mark a missing end time.
                    if (auction.EndTime.Year == 9999)
                    {
                        noENDTime = true;
                    }
                    else
                    {
                        noENDTime = auction.EndTime == DateTime.MinValue;
                    }
                    if (noENDTime)
                    {
                        e.Value = "No End Time Provided";
                        e.FormattingApplied = true;
                    }
                    else
                    {
                        // When the computer clock is more than 5 seconds off the eBay clock, in
                        // either direction, the end time is converted to the computer's own clock.
                        // Otherwise it is converted to the local region time.
                        if (Math.Abs(TimeSynchronizer.ComputerSecondsAhead) > 5)
                            e.Value = TimeSynchronizer.FromEbayTimeToComputerTime(auction.EndTime).ToString(Settings.Default.EndTimeDateFormat);
                        else
                            e.Value = TimeSynchronizer.FromEbayTimeToLocalRegionTime(auction.EndTime).ToString(Settings.Default.EndTimeDateFormat);
                        e.FormattingApplied = true;
                    }
                    break;
                case "SellerColumn":
                    bool noURating;
                    // With ratings turned on and a rating available, the rating is appended to the
                    // name that is already displayed. For example, seller "abc" with rating "150"
                    // shows "abc (150)".
                    if (Settings.Default.DisplayUserRating)
                    {
                        noURating = string.IsNullOrEmpty(auction.SellerRating);
                    }
                    else
                    {
                        noURating = true;
                    }
                    if (!noURating)
                    {
                        e.Value = e.Value + " (" + auction.SellerRating + ")";
                        e.FormattingApplied = true;
                    }
                    break;
                case "HighBidderColumn":
                    // This reuses the noURating local declared in the SellerColumn case, since all
                    // switch sections share one scope. It is assigned on both branches before it
                    // is read.
                    if (Settings.Default.DisplayUserRating)
                    {
                        noURating = string.IsNullOrEmpty(auction.HighBidderRating);
                    }
                    else
                    {
                        noURating = true;
                    }
                    if (!noURating)
                    {
                        e.Value = e.Value + " (" + auction.HighBidderRating + ")";
                        e.FormattingApplied = true;
                    }
                    break;
                case "TimeRemainingColumn":
                    // TimeSpan.Parse("-1") is minus one day. Exactly that value marks a buy-it-now
                    // listing, any smaller value marks an unknown time, and an ended item is
                    // checked between those two tests.
                    if (auction.TimeRemaining == TimeSpan.Parse("-1"))
                    {
                        e.Value = "Buy-it-now auction";
                    }
                    else if (auction.HasEnded)
                    {
                        if (auction.EBayNonAuctionItem)
                            e.Value = "Item Ended";
                        else
                            e.Value = "Auction Ended";
                    }
                    else if (auction.TimeRemaining < TimeSpan.Parse("-1"))
                    {
                        e.Value = "N/A";
                    }
                    else
                    {
                        // The format is built only from the non-zero parts, with backslash escapes
                        // for the literal unit letters and spaces. For example, 1 day, 0 hours, 5
                        // minutes and 0 seconds gives the format d\d\ m\m and displays "1d 5m".
                        var timeFormat = "";
                        if (auction.TimeRemaining.Days > 0)
                            timeFormat += "d\\d";
                        if (auction.TimeRemaining.Hours > 0)
                            timeFormat += "\\ h\\h";
                        if (auction.TimeRemaining.Minutes > 0)
                            timeFormat += "\\ m\\m";
                        if (auction.TimeRemaining.Seconds > 0)
                            timeFormat += "\\ s\\s";
                        // If every part is zero, the format stays empty, and TimeSpan treats an
                        // empty format like its default constant format.
                        e.Value = auction.TimeRemaining.ToString(timeFormat);
                    }
                    e.FormattingApplied = true;
                    break;
            }
        }

        /// <summary>
        /// Opens an item up when its URL is typed/entered into the text box
        /// </summary>
        /// <param name="sender">The main form</param>
        /// <param name="e">Any event params</param>
        private void cmdAddAuction_Click(object sender, EventArgs e)
        {
            try
            {
                // The typed text is trimmed before both the duplicate check and the add, so
                // surrounding spaces do not turn a loaded item into a new one.
                string item = txtItemNumber.Text.Trim();
                // A duplicate is rejected before AddAuction is called. The box is cleared and
                // refocused so another number can be typed straight away.
                if (_itemController.ItemExists(item))
                {
                    MessageBox.Show(
                        "Auction " + item + " is already loaded",
                        "Invalid",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning
                    );
                    txtItemNumber.Text = "";
                    txtItemNumber.Focus();
                    // The cursor is reset on this early exit and in the catch block, in case it
                    // was changed while the item was being added.
                    Cursor.Current = Cursors.Default;
                    return;
                }
                // The box is cleared only after AddAuction returns without throwing. On an
                // exception, the typed text stays in the box.
                AddAuction(item, false);
                txtItemNumber.Text = "";
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens a window that enables users to manually override
        /// shipping for the current selection
        /// </summary>
        /// <param name="sender">The main form</param>
        /// <param name="e">Any event params</param>
        private void mnuActionShippingOverride_Click(object sender, EventArgs e)
        {
            // Only the first selected row is used. A click with no selection is logged and
            // ignored.
            if (dgvAuctions.SelectedRows.Count <= 0)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), "Attempting to override shipping when no items are selected");
                return;
            }
            var selectedRow = dgvAuctions.SelectedRows[0];
            AuctionsDataSet.AuctionRow currRow = ((selectedRow.DataBoundItem as DataRowView).Row) as AuctionsDataSet.AuctionRow;
            // The override form is given the bound data row directly, so its changes act on that
            // row.
            var shippingOverride = new frmShippingOverride(currRow);
            try
            {
                shippingOverride.MdiParent = MdiParent;
                shippingOverride.ShowDialog();
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Configures the action menu items for the current selection when the menu is opened
        /// </summary>
        /// <param name="sender">The main form</param>
        /// <param name="e">Any event params</param>
        private void mnuAction_Click(object sender, EventArgs e)
        {
            try
            {
                // On the auctions tab the menu follows the grid selection. With nothing selected,
                // the menu keeps its previous state.
                if (tcTabControl.SelectedTab == tpAuctions)
                {
                    var auctions = SelectedAuctions;
                    if (auctions.Count >= 1)
                    {
                        ConfigureActionMenu(auctions);
                    }
                }
                else
                {
                    // Since there is no selection being made in DOM mode we find out the
                    // selection from the contents of the address combobox
                    var browserAuction = (
                        AuctionParser.GetAuctionNumberFromURL(cboAddress.Text.ToLower().Trim(), false)
                    );
                    // On the browser tab, the item whose number is parsed from the address box
                    // takes priority, provided it is already loaded.
                    var currAuction = _itemController[browserAuction];
                    if (currAuction != null)
                    {
                        ConfigureActionMenu(new[] { currAuction });
                    }
                    else
                    {
                        // If the page in the browser is not a loaded item, the menu falls back to
                        // the grid selection.
                        var auctions = SelectedAuctions;
                        if (auctions.Count >= 1)
                        {
                            ConfigureActionMenu(auctions);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
                return;
            }
        }

        /// <summary>
        /// Opens the bidding history of the selected item
        /// </summary>
        /// <param name="sender">The main form</param>
        /// <param name="e">Any event params</param>
        private void mnuActionBidHistory_Click(object sender, EventArgs e)
        {
            var baseUrl = "";
            var url = "";
            try
            {
                // If no auction is selected, reading Number throws, and the catch block logs the
                // exception without opening a page.
                var item = SelectedAuction.Number;
                // Each site code picks that site's bid-history host. An unrecognised code falls
                // back to the US address.
                switch (Settings.Default.PreferredEbaySite)
                {
                    case "US":
                        baseUrl = "http://cgi6.ebay.com/aw-cgi/eBayISAPI.dll?ViewBids&item=";
                        break;
                    case "UK":
                        baseUrl = "http://cgi6.ebay.co.uk/aw-cgi/eBayISAPI.dll?ViewBids&item=";
                        break;
                    case "CA":
                        baseUrl = "http://cgi6.ebay.ca/aw-cgi/eBayISAPI.dll?ViewBids&item=";
                        break;
                    case "AU":
                        baseUrl = "http://cgi6.ebay.com.au/aw-cgi/eBayISAPI.dll?ViewBids&item=";
                        break;
                    case "DE":
                        baseUrl = "http://cgi6.ebay.de/aw-cgi/eBayISAPI.dll?ViewBids&item=";
                        break;
                    case "IT":
                        baseUrl = "http://cgi6.ebay.it/aw-cgi/eBayISAPI.dll?ViewBids&item=";
                        break;
                    case "AT":
                        baseUrl = "http://cgi6.ebay.at/aw-cgi/eBayISAPI.dll?ViewBids&item=";
                        break;
                    case "FR":
                        baseUrl = "http://cgi6.ebay.fr/aw-cgi/eBayISAPI.dll?ViewBids&item=";
                        break;
                    case "BENL":
                        baseUrl = "http://cgi6.benl.ebay.be/ws/eBayISAPI.dll?ViewBids&item=";
                        break;
                    case "BEFR":
                        baseUrl = "http://cgi6.befr.ebay.be/ws/eBayISAPI.dll?ViewBids&item=";
                        break;
                    case "NL":
                        baseUrl = "http://cgi6.ebay.nl/aw-cgi/eBayISAPI.dll?ViewBids&item=";
                        break;
                    case "ES":
                        baseUrl = "http://cgi6.es.ebay.com/aw-cgi/eBayISAPI.dll?ViewBids&item=";
                        break;
                    case "CH":
                        baseUrl = "http://cgi6.ebay.ch/aw-cgi/eBayISAPI.dll?ViewBids&item=";
                        break;
                    case "IE":
                        baseUrl = "http://offer.ebay.ie/ws/eBayISAPI.dll?ViewBids&item=";
                        break;
                    case "IN":
                        baseUrl = "http://offer.ebay.in/ws/eBayISAPI.dll?ViewBids&item=";
                        break;
                    case "PL":
                        baseUrl = "http://offer.ebay.pl/ws/eBayISAPI.dll?ViewBids&item=";
                        break;
                    default:
                        baseUrl = "http://cgi6.ebay.com/aw-cgi/eBayISAPI.dll?ViewBids&item=";
                        break;
                }
                // The item number is appended as it is, and new Uri throws for a result that is
                // not a valid address, which lands in the catch block.
                baseUrl += item;
                url = baseUrl;
                OpenWebPage(new Uri(url));
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
                return;
            }
        }

        /// <summary>
        /// A wrapper for the CopyRow method
        /// </summary>
        /// <param name="sender">The main form</param>
        /// <param name="e">Any event params</param>
        private void mnuActionCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Copy and Move differ only in the flag passed to CopyRows: false here, true for
                // Move.
                CopyRows(false);
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
                return;
            }
        }

        /// <summary>
        /// Opens Mass Add form to allow bulk adding
        /// </summary>
        /// <param name="sender">The main form</param>
        /// <param name="e">Any event params</param>
        private void mnuActionMassAddEbay_Click(object sender, EventArgs e)
        {
            try
            {
                // The refresh timer stays off for as long as the modal Mass Add dialog is open,
                // and is turned back on when the dialog closes or throws.
                tmrRefresh.Enabled = false;
                Logger.LogInformation(
                    MethodInfo.GetCurrentMethod(),
                    "Opening Mass Add eBay form", 
                    LogCategory.MassAdd | LogCategory.InterfaceChange
                );
                MassAdd.ShowDialog();
                tmrRefresh.Enabled = true;
            }
            catch (Exception ex)
            {
                tmrRefresh.Enabled = true;
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
                return;
            }
        }

        /// <summary>
        /// A wrapper for the CopyRow method
        /// </summary>
        /// <param name="sender">The main form</param>
        /// <param name="e">Any event params</param>
        private void mnuActionMove_Click(object sender, EventArgs e)
        {
            try
            {
                CopyRows(true);
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
                return;
            }
        }

        /// <summary>
        /// Opens the notes for the selected item
        /// </summary>
        /// <param name="sender">The main form</param>
        /// <param name="e">Any event params</param>
        private void mnuActionNotes_Click(object sender, EventArgs e)
        {
            try
            {
                // The notes dialog opens only with a selection. Without one, the attempt is logged
                // and the refresh timer is not touched.
                if (SelectedAuction != null)
                {
                    var notes = new frmNotes(SelectedAuction);
                    tmrRefresh.Enabled = false;
                    Logger.LogInformation(
                        MethodInfo.GetCurrentMethod(),
                        "Opening Auction Notes Screen for item " + SelectedAuction.Number,
                        LogCategory.InterfaceChange
                    );
                    notes.MdiParent = MdiParent;
                    // Items are saved only when the notes dialog is confirmed with OK. The form is
                    // then repainted either way, so changed notes show in the grid.
                    if (notes.ShowDialog() == DialogResult.OK)
                        _itemController.Save();
                    Refresh();
                    tmrRefresh.Enabled = true;
                }
                else
                {
                    Logger.LogError(MethodInfo.GetCurrentMethod(), "Notes attempted to be opened with no selection");
                }
            }
            catch (Exception ex)
            {
                tmrRefresh.Enabled = true;
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Opens the selected auction in the internal browser or external browser depending on user settings
        /// </summary>
        /// <param name="sender">The main form</param>
        /// <param name="e">Any event params</param>
        private void mnuActionOpenAuctionPage_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the first selected auction is opened, even when several rows are selected.
                IList<AuctionsDataSet.AuctionRow> selected = SelectedAuctions;
                if (selected.Count >= 1)
                {
                    OpenAuction(selected[0], false);
                }
                else
                {
                    Logger.LogError(
                        MethodInfo.GetCurrentMethod(),
                        "This method should never be called under these circumstances"
                    );
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
                return;
            }
        }

        /// <summary>
        /// Opens the profit tracking variable screen so that income and expenses 
        /// that will be used to calculate net profit per item
        /// </summary>
        /// <param name="sender">The main form</param>
        /// <param name="e">Any event params</param>
        private void mnuActionProfitTracking_Click(object sender, EventArgs e)
        {
            // All three option forms are created before the try, but only the one matching the
            // currency is shown.
            var ukSale = new frmEbaySaleOptionsUK();
            var auGoogleSale = new frmEbaySaleOptionsAU();
            var generalGoogleSale = new frmEbaySaleOptions();
            try
            {
                tmrRefresh.Enabled = false;

                // The global profit-tracking flag is set before the options dialog opens, so the
                // dialog works with tracking turned on.
                ModMain.Instance.gProfitTrackingInfo.TrackingProfit = true;

                var row = SelectedAuction;
                // GBP auctions get the UK options and both AUD spellings get the Australian
                // options. Any other currency, including an empty one, gets the general form.
                switch (row.AuctionCurrency)
                {
                    case "GBP":
                        ukSale.MdiParent = MdiParent;
                        ukSale.ShowDialog();
                        break;
                    case "AUD":
                    case "AU $":
                        auGoogleSale.MdiParent = MdiParent;
                        auGoogleSale.ShowDialog();
                        break;
                    default:
                        generalGoogleSale.MdiParent = MdiParent;
                        generalGoogleSale.ShowDialog();
                        break;
                }

                // The shared profit information is re-initialised once the dialog closes, whatever
                // result the dialog returned.
                ModMain.InitializeProfitInfo();

                tmrRefresh.Enabled = true;
            }
            catch (Exception ex)
            {
                tmrRefresh.Enabled = true;
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
                return;
            }
        }

        /// <summary>
        /// Opens seller feedback for that item
        /// </summary>
        /// <param name="sender">The main form</param>
        /// <param name="e">Any event params</param>
        private void mnuActionSellerFeedback_Click(object sender, EventArgs e)
        {
            var baseUrl = "";
            var url = "";
            try
            {
                // The seller name is the value appended to the feedback link. If no auction is
                // selected, the exception is caught and logged.
                url = SelectedAuction.Seller;
                // Each site code picks that site's feedback host. An unrecognised code falls back
                // to the US address.
                switch (Settings.Default.PreferredEbaySite)
                {
                    case "US":
                        baseUrl = "http://feedback.ebay.com/ws/eBayISAPI.dll?ViewFeedback&userid=";
                        break;
                    case "UK":
                        baseUrl = "http://cgi6.ebay.co.uk/aw-cgi/eBayISAPI.dll?ViewFeedback&userid=";
                        break;
                    case "CA":
                        baseUrl = "http://cgi6.ebay.ca/aw-cgi/eBayISAPI.dll?ViewFeedback&userid=";
                        break;
                    case "AU":
                        baseUrl = "http://cgi6.ebay.com.au/aw-cgi/eBayISAPI.dll?ViewFeedback&userid=";
                        break;
                    case "DE":
                        baseUrl = "http://cgi6.ebay.de/aw-cgi/eBayISAPI.dll?ViewFeedback&userid=";
                        break;
                    case "IT":
                        baseUrl = "http://cgi6.ebay.it/aw-cgi/eBayISAPI.dll?ViewFeedback&userid=";
                        break;
                    case "AT":
                        baseUrl = "http://cgi6.ebay.at/aw-cgi/eBayISAPI.dll?ViewFeedback&userid=";
                        break;
                    case "FR":
                        baseUrl = "http://cgi6.ebay.fr/aw-cgi/eBayISAPI.dll?ViewFeedback&userid=";
                        break;
                    case "BENL":
                        baseUrl = "http://cgi6.benl.ebay.be/ws/eBayISAPI.dll?ViewFeedback&userid=";
                        break;
                    case "BEFR":
                        baseUrl = "http://cgi6.befr.ebay.be/ws/eBayISAPI.dll?ViewFeedback&userid=";
                        break;
                    case "NL":
                        baseUrl = "http://cgi6.ebay.nl/aw-cgi/eBayISAPI.dll?ViewFeedback&userid=";
                        break;
                    case "ES":
                        baseUrl = "http://cgi6.es.ebay.com/aw-cgi/eBayISAPI.dll?ViewFeedback&userid=";
                        break;
                    case "CH":
                        baseUrl = "http://cgi6.ebay.ch/aw-cgi/eBayISAPI.dll?ViewFeedback&userid=";
                        break;
                    case "IE":
                        baseUrl = "http://offer.ebay.ie/ws/eBayISAPI.dll?ViewFeedback&userid=";
                        break;
                    case "IN":
                        baseUrl = "http://feedback.ebay.in/ws/eBayISAPI.dll?ViewFeedback&userid=";
                        break;
                    case "PL":
                        baseUrl = "http://feedback.ebay.pl/ws/eBayISAPI.dll?ViewFeedback&userid=";
                        break;
                    default:
                        baseUrl = "http://cgi6.ebay.com/aw-cgi/eBayISAPI.dll?ViewFeedback&userid=";
                        break;
                }
                baseUrl += url;
                OpenWebPage(new Uri(baseUrl));
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
                return;
            }
        }

        /// <summary>
        /// Deletes the selected rows
        /// </summary>
        /// <param name="sender">The main form</param>
        /// <param name="e">Any event params</param>
        private void mnuActionRowDelete_Click(object sender, EventArgs e)
        {
            // With nothing selected there is nothing to confirm or delete, so the method returns
            // early.
            if (dgvAuctions.SelectedRows.Count == 0)
            {
                return;
            }
            string alertStr;
            // The bound rows are collected first, so that removing items in the loop below does
            // not change the collection being read.
            var deleteList = new List<AuctionsDataSet.AuctionRow>(dgvAuctions.SelectedRows.Count);
            foreach (DataGridViewRow rowEntry in dgvAuctions.SelectedRows)
            {
                deleteList.Add((rowEntry.DataBoundItem as DataRowView).Row as AuctionsDataSet.AuctionRow);
            }

            var shouldDelete = false;
            if (Settings.Default.ConfirmDelete)
            {
                // Several items are listed by number only. For example, items 111 and 222 produce
                // "Are you sure you wish to delete the following items: 111, 222?". A single item
                // also shows its description.
                if (deleteList.Count > 1)
                {
                    alertStr = "Are you sure you wish to delete the following items: ";
                    alertStr += deleteList[0].Number;
                    for (var i = 1; i < deleteList.Count; i++)
                    {
                        alertStr += ", " + deleteList[i].Number;
                    }
                    alertStr += "?";
                }
                else
                {
                    alertStr = "Are you sure you wish to delete item " + deleteList[0].Number + " - " + deleteList[0].Description + "?";
                }
                // Only an explicit Yes deletes. With the ConfirmDelete setting off, deletion goes
                // ahead without asking.
                if (MessageBox.Show(this, alertStr, "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    shouldDelete = true;
                }
            }
            else
            {
                shouldDelete = true;
            }
            if (shouldDelete)
            {
                foreach (var auctionItem in deleteList)
                {
                    // The list file is backed up once, with the first removal, and the changes are
                    // saved once after the loop rather than once per item.
                    _itemController.Remove(auctionItem, auctionItem == deleteList[0]);
                }
                _itemController.Save();
            }
        }

        /// <summary>
        /// Opens the bid entry for the selected item
        /// </summary>
        /// <param name="sender">The main form</param>
        /// <param name="e">Any event params</param>
        private void mnuActionBid_Click(object sender, EventArgs e)
        {
            var auctionCode = "";
            try
            {
                // On the browser tab, the item number is taken from the address box of the page
                // shown. A number that does not parse as a long is discarded.
                gstrAuctionNumberFromBrowser = "";
                if (tcTabControl.SelectedTab == tpBrowser 
                )
                {
                    gstrAuctionNumberFromBrowser = (
                        AuctionParser.GetAuctionNumberFromURL(cboAddress.Text, false)
                    );
                    if (!long.TryParse(gstrAuctionNumberFromBrowser, out _)) 
                    {
                        gstrAuctionNumberFromBrowser = "";
                    }
                }
                // A valid number from the browser takes priority. Otherwise the number of the
                // selected grid auction is used, which throws into the catch block when nothing is
                // selected.
                if (!string.IsNullOrEmpty(gstrAuctionNumberFromBrowser))
                {
                    auctionCode = gstrAuctionNumberFromBrowser;
                }
                else
                {
                    auctionCode = SelectedAuction.Number;
                }

                AuctionsDataSet.AuctionRow auction;
                var addedFromBrowser = false;
                // An item that is not loaded yet is added first. If AddAuction returns null, no
                // bid dialog is opened.
                if (!_itemController.ItemExists(auctionCode))
                {
                    Logger.LogInformation(
                        MethodInfo.GetCurrentMethod(),
                        "Adding and setting up snipe for auction from " + cboAddress.Text,
                        LogCategory.SettingUpBid
                    );

                    auction = AddAuction(auctionCode, false);
                    if (auction == null)
                    {
                        return;
                    }
                    else
                    {
                        // The flag is true for any item added here. It is passed as SetUpSnipe's
                        // itemAlreadyUpdated argument, so the bid dialog is told the item's data
                        // is already current.
                        addedFromBrowser = true;
                    }
                }
                else
                {
                    auction = _itemController[auctionCode];
                }
                if (auction != null)
                    SetUpSnipe(auction, addedFromBrowser);
                // Row options are re-evaluated after the bid dialog, because the bid status may
                // have changed.
                EnableDisableRowOptions();
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
                return;
            }
        }

        /// <summary>
        /// Gets the item from the datagridview without deducing
        /// which datagridview is actually holding it
        /// </summary>
        /// <param name="itemNumber">The number of the item to look up</param>
        /// <returns>The item if it can be found or null if not</returns>
        private AuctionsDataSet.AuctionRow GetItem(string itemNumber)
        {
            try
            {
                // The lookup goes through the item controller, and the add-from-browser control
                // state is refreshed as a side effect.
                var auction = _itemController[itemNumber];
                EnableDisableAddFromBrowser();
                return auction;
            }
            catch (Exception ex)
            {
                // Any failure during the lookup is logged, and the caller receives null.
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
                return null;
            }
        }

        #region Proxy Snipe Entry
        /// <summary>
        /// Sets up the bidding settings for the selected auction
        /// </summary>
        /// <param name="auction">The auction to set up the bid on</param>
        /// <param name="itemAlreadyUpdated">
        /// True if the information in the auction manager is already up-to-date
        /// (so we don't have to update it ourselves and take up bandwidth)
        /// </param>
        private bool SetUpSnipe(AuctionsDataSet.AuctionRow auction, bool itemAlreadyUpdated)
        {
            try
            {
                // The refresh timer stays off while the modal bid dialog is open, and is turned
                // back on on every return path.
                tmrRefresh.Enabled = false;
                DialogResult result;
                // The dialog is kept in the bidEntry field for the time it is open and is disposed
                // when the using block ends.
                using (bidEntry = new BidEntry(auction, _itemController, itemAlreadyUpdated))
                {
                    bidEntry.MdiParent = MdiParent;
                    result = bidEntry.ShowDialog();
                    // Cancel returns false without any follow-up. The other outcomes are checked
                    // in order: a stalled group bid, then a placed snipe.
                    if (result == DialogResult.Cancel)
                    {
                        tmrRefresh.Enabled = true;
                        return false;
                    }
                    else if (auction.BidStatus == "BIDGROUPSTALLED")
                    {
                        // The bid status is read after the dialog closes. A stalled group bid
                        // raises an alert and does not start an item update.
                        RaiseAlert2("Your placed bid on " + auction.Number + " was stalled due to a preexisting winning bid in the same bid group. The bid will resume if the currently winning bid is outbid", auction);
                    }
                    else if (bidEntry.SnipePlaced)
                    {
                        try
                        {
                            // After a snipe is placed, an update of this item is started under the
                            // "mainUpdate" name. If it cannot start, the user is told in the
                            // bottom pane instead of the exception being logged.
                            _itemController.BeginUpdate(new[] { auction }, "mainUpdate");
                        }
                        catch
                        {
                            NotifyUser(NotifyMethod.BottomPane, "Could not update item #" + auction.Number + ", other items are currently being refreshed, please try again later");
                        }
                    }
                }
                
                tmrRefresh.Enabled = true;
                // True means the dialog closed without Cancel, whether or not a snipe was actually
                // placed.
                return true;
            }
            catch (Exception ex)
            {
                tmrRefresh.Enabled = true;
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
                return false;
            }
        }
        #endregion
    }
}
