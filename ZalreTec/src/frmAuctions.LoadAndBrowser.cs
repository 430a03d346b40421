/*
 * Sets up the auctions form at load time and handles the events that follow. It binds the auction
 * grid to the item controller's data, reacts to settings changes, restyles grid rows when auctions
 * or bids change, and drives an embedded web browser. Form_Load enables the timers, starts
 * time-change detection, opens the browser home page, and then calls the file-loaded handler by
 * hand so the recent-files list and caption are filled at startup. The browser's status text fills
 * shared ModMain fields with the hovered link and item number, which the browser context-menu
 * handlers later read and clear. UpdateRowStyle chooses row styles for both auction-change
 * handlers.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Configuration;
using System.Linq;
using ScrapeEngine;
using ZalreTec.Properties;
using System.IO;

namespace ZalreTec
{
    public partial class frmAuctions : System.Windows.Forms.Form
    {
        #region Form Event Handlers

        /// <summary>
        /// Runs the whole startup sequence inside one try block. A failure at any step logs the
        /// error and clears mblnInFormLoad, and every later step is skipped. Timers keep whatever
        /// state they had reached; for example, a failure between disabling and re-enabling
        /// tmrCheckSnipe leaves it stopped.
        /// </summary>
        private void Form_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                //Bind the drop downs to the context menu strips, set up the datagrid view, and apply the settings (load order: 1)
                mnuAction.DropDown = cmsAuctionRow;
                // The same drop-down is shown from the menu item and as the grid's right-click
                // menu, so displayed columns can be changed from either place.
                DisplayedColumnsMenu.DropDown = DisplayedColumnsDropDown;
                dgvAuctions.ContextMenuStrip = DisplayedColumnsDropDown;

                // The grid keeps only its designer-defined columns; with auto-generation on, the
                // grid would add a column for each field of the bound data.
                dgvAuctions.AutoGenerateColumns = false;
                // The grid binds to the controller's auction data through ItemBindingSource, so
                // grid rows map back to AuctionRow objects via DataRowView, as the handlers below
                // rely on.
                ItemBindingSource.DataSource = _itemController.AuctionData;
                dgvAuctions.DataSource = ItemBindingSource;
                // From here on, any change to GridFont or DisplayTime reaches
                // Default_PropertyChanged, which restyles the grid or toggles the clock.
                Settings.Default.PropertyChanged += Default_PropertyChanged;

                ApplySettingsToControls(); //load order: 1

                //Force all rows to repaint (e.g. for font setting change)
                UpdateAllItemRows();

                //If computer timezone does not = eBay timezone, add local time to end time column
                if (TimeZoneInfo.Local.BaseUtcOffset != new TimeSpan(-8, 0, 0))
                {
                    // The suffix is added only when the machine's base offset differs from -8
                    // hours. A machine whose base offset is -8 gets no suffix, even during
                    // daylight time. Otherwise the daylight or standard zone name is chosen by
                    // whether ComputerTime falls in daylight time at load, e.g. a summer load
                    // shows the daylight name.
                    if (TimeZoneInfo.Local.IsDaylightSavingTime(TimeSynchronizer.ComputerTime))
                        dgvAuctions.Columns["EndTimeColumn"].HeaderText = "End Time (" + TimeZoneInfo.Local.DaylightName + ")";
                    else
                        dgvAuctions.Columns["EndTimeColumn"].HeaderText = "End Time (" + TimeZoneInfo.Local.StandardName + ")";
                }

                // mblnInFormLoad marks startup as in progress. It is cleared after the manual
                // file-loaded call, or in the catch block.
                mblnInFormLoad = true;
                mblnLoadFailed = false;
                //Set up GUI

                tcTabControl.SelectedTab = tpAuctions; //Select auctions tab by default

                // Both timers are stopped before settings are read. tmrCheckSnipe is turned back
                // on after the bid-flag guard is set, and tmrRefresh only at the end of setup.
                tmrCheckSnipe.Enabled = false;
                tmrRefresh.Enabled = false;

                //Get the settings from the settings file
                GetSettings();
                // The next resync is the current computer time plus the configured interval.
                // TotalHours keeps fractions, so a 90-minute interval at 10:00 gives 11:30.
                ModMain.gdatNextReSynch = TimeSynchronizer.ComputerTime.AddHours(Settings.Default.SynchTimeInterval.TotalHours);

                // The register menu item is shown only while the current user is not registered.
                mnuHelpRegister.Visible = !_accountController.CurrentUser.Registered;
                mblnLoading = true;

                //Called to prevent bids being logged as bids changed by the program because bid amounts were changed
                // when file loaded (1.0.3.5)
                ModMain.gblnDontFlagBidChanges = true;
                mblnLoading = false;
                tmrCheckSnipe.Enabled = true;

                //Sets up context menus (1.0.6.3)
                EnableDisableRowOptions();

                //1.0.7.2
                tsslRefreshCountdown.Text = "Refresh Countdown:";
                // Bid-change flagging stays suppressed from before the check-snipe timer starts
                // until the context menus are set up. Bid amounts changed in that window are not
                // flagged as program changes.
                ModMain.gblnDontFlagBidChanges = false;
                // The refresh count is reset before tmrRefresh is enabled, so counting starts from
                // zero.
                ModMain.glngRefreshCount = 0;
                tmrRefresh.Enabled = true;

                //Start watching for a time change (1.0.1)
                this.timeChangeDetectionWorker.RunWorkerAsync();

                //Start browser at defined homepage (1.2)
                webBrowser.Navigate(Settings.Default.BrowserHomePage.AbsoluteUri);

                //Manually trigger FileLoaded event
                mAuctions_FileLoaded(this, new FileLoadedEventArgs(_itemController.FilePath));
                // Cleared only after the manual FileLoaded call, so that handler runs while the
                // form still counts as loading.
                mblnInFormLoad = false;

                //Implement automatic update check (1.2.1)
                if (Settings.Default.AutomaticUpdateCheck)
                    CheckForUpdate();
            }
            catch (Exception ex)
            {
                // The flag is reset here because the normal reset was skipped by the exception.
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
                mblnInFormLoad = false;
            }
        }

        #endregion

        #region Checking For Updates

        /// <summary>
        /// Checks for a program update. Called at start up and by mnuHelpCheckForUpdate_Click
        /// </summary>
        /// <param name="displayFailure">Indicates whether failure to find an update should be displayed. If the check is being done at startup, this is 
        /// usually unwanted and a false value should be passed to displayFailure.</param>
        /// <remarks>See SettingsManager.CheckForUpdate and mnuHelpCheckForUpdate_Click</remarks>
        void CheckForUpdate()
        {
            // The startup overload passes false, so finding no update or failing to reach the
            // server shows no message box.
            CheckForUpdate(false);
        }

        /// <summary>
        /// The next check is set 12 hours ahead before the check is tried, so a failed or declined
        /// check still defers the next one. An update prompts the user only when SettingsManager
        /// reports one and gives a non-empty URL. Answering Yes opens that page in the internal
        /// browser. Any exception is logged as a warning and reported in the bottom pane as "No
        /// Software Update Found".
        /// </summary>
        void CheckForUpdate(bool displayFailure)
        {
            NotifyUser(NotifyMethod.BottomPane, "Checking For a Software Update");

            Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Checking For a Software Update", LogCategory.UpdateCheck);

            //Set up the next check interval
            nextUpdateCheck = TimeSynchronizer.ComputerTime.AddHours(12);

            //Check for the update, passing output by reference for the URL and the version number
            string UpdateInfoURL; 
            // Filled by SettingsManager.CheckForUpdate through out parameters. The URL decides
            // whether an update is offered.
            string versionNumber;
            try
            {

                // A true result with a null or empty URL counts as no update and takes the else
                // branch.
                if (SettingsManager.CheckForUpdate(out UpdateInfoURL, out versionNumber)&&(!string.IsNullOrEmpty(UpdateInfoURL)))
                {
                    NotifyUser(NotifyMethod.BottomPane, "Software Update Found");
                    Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Update Found: update path: '" + UpdateInfoURL + "' version: '" + versionNumber + "'", LogCategory.UpdateCheck);

                    //Display prompt to the user
                    DialogResult response = MessageBox.Show(string.Format(ZalreTecString.UpdatePrompt, versionNumber), ZalreTecString.UpdatePromptCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    //Take appropriate action
                    if (response == System.Windows.Forms.DialogResult.Yes)
                        OpenWebPageWithInternalBrowser(new Uri(UpdateInfoURL));
                }
                else
                {
                    // Reached both when no update exists and when the reported URL is empty.
                    NotifyUser(NotifyMethod.BottomPane, "No Software Update Found");

                    //No update available
                    if (displayFailure)
                        MessageBox.Show(ZalreTecString.NoUpdatePrompt, ZalreTecString.NoUpdatePromptCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // displayFailure is true only for checks the user starts; startup checks fail
                // silently apart from the log and bottom-pane text.
                if (displayFailure)
                    MessageBox.Show(ZalreTecString.UpdateCheckFailurePrompt); //1.0.5 - if there is no connection, this will be displayed instead

                Logger.LogWarning(MethodInfo.GetCurrentMethod(), ex.Message);
                NotifyUser(NotifyMethod.BottomPane, "No Software Update Found");
            }
        }

        #endregion

        #region Items_*

        /// <summary>
        /// Handles both the manual call from Form_Load and real file loads. The path is moved to
        /// the top of the recent list before the menu is rebuilt, so the new file appears first;
        /// the caption is updated last.
        /// </summary>
        void mAuctions_FileLoaded(System.Object sender, FileLoadedEventArgs e)
        {
            Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Opened Auctions File " + e.FilePath, LogCategory.ItemsToDriveDal);

            EnableDisableAddFromBrowser();
            SettingsManager.PlaceRecentFileOnTop(e.FilePath);

            PopulateRecentlyUsedFiles();

            UpdateCaption();
        }

        /// <summary>
        /// Scans every grid row and keeps the last one bound to the changed AuctionRow, so the cost
        /// grows with row count. If no grid row shows that auction, for example because it is
        /// filtered out, nothing is restyled.
        /// </summary>
        void mAuctions_UpdatedAuction(System.Object sender, AuctionUpdatingEventArgs e)
        {
            DataGridViewRow visualRow = null;
            foreach (DataGridViewRow r in dgvAuctions.Rows)
            {
                // Every grid row must be bound to a DataRowView over an AuctionRow. Otherwise the
                // as-cast yields null and the Row access throws.
                if (((r.DataBoundItem as System.Data.DataRowView).Row as AuctionsDataSet.AuctionRow) == e.Row)
                {
                    visualRow = r;
                }
            }

            // Update the display style
            if (visualRow != null)
            {
                UpdateRowStyle(visualRow, e.Row);
            }
        }

        /// <summary>
        /// Only the refresh timer is restarted here. The check-snipe timer stopped in
        /// AttemptingSnipe is not turned on by this handler.
        /// </summary>
        void mAuctions_AttemptedSnipe(System.Object sender, AttemptingSnipeEventArgs e)
        {
            tmrRefresh.Enabled = true;
        }

        /// <summary>
        /// Both timers are paused while a snipe is being attempted, so no refresh or new snipe
        /// check runs during it.
        /// </summary>
        void mAuctions_AttemptingSnipe(System.Object sender, AttemptingSnipeEventArgs e)
        {
            tmrCheckSnipe.Enabled = false;
            if (tmrRefresh.Enabled)
                tmrRefresh.Enabled = false;
        }

        /// <summary>
        /// Uses the same row lookup as mAuctions_UpdatedAuction, then returns early when the
        /// auction has no visible row.
        /// </summary>
        void mAuctions_Changed(object sender, AuctionPropertyChangedEventArgs e)
        {
            DataGridViewRow visualRow = null;
            foreach (DataGridViewRow r in dgvAuctions.Rows)
            {
                if (((r.DataBoundItem as System.Data.DataRowView).Row as AuctionsDataSet.AuctionRow) == e.Row)
                {
                    visualRow = r;
                }
            }

            if (visualRow == null)
                return;

            // Update the display style
            UpdateRowStyle(visualRow, e.Row);
        }

        /// <summary>
        /// While the bid-entry dialog is open and visible, each change only goes to the bottom
        /// pane. Otherwise AlertMode is tested as bit flags against e.ChangeType. NotifyMe alerts
        /// on any change. NotifyMeIfWinning needs HighBidderLost, NotifyMeIfLosing needs
        /// HighBidderWon, and AlertMeOfEnd needs Ended. For example, a mode with only AlertMeOfEnd
        /// raises an alert for an Ended change, but sends a HighBidderLost change to the bottom
        /// pane. A change carrying both MyBidStatus and Won plays the won sound whenever PlaySound
        /// is set, alert or not.
        /// </summary>
        void mAuctions_BidChanged(object sender, AuctionBidChangedEventArgs e)
        {
            if (bidEntry == null || bidEntry.IsDisposed || (!bidEntry.Visible))
            {
                if ((Settings.Default.AlertMode & (int)ZalreTec.AlertMode.NotifyMe) > 0 
                    || ((Settings.Default.AlertMode & (int)ZalreTec.AlertMode.NotifyMeIfWinning) > 0 && (e.ChangeType & BidChangeType.HighBidderLost) > 0)
                    || ((Settings.Default.AlertMode & (int)ZalreTec.AlertMode.NotifyMeIfLosing) > 0 && (e.ChangeType & BidChangeType.HighBidderWon) > 0)
                    || ((Settings.Default.AlertMode & (int)ZalreTec.AlertMode.AlertMeOfEnd) > 0 && (e.ChangeType & BidChangeType.Ended) > 0))
                {
                    // The alert sound then plays if PlaySound is set, unless the change carries
                    // both the HighBidder and Ended bits. HighBidder alone, for instance, still
                    // plays it.
                    RaiseAlert2(e.Message, e.ChangedAuction);

                    // Play some sounds
                    if (Settings.Default.PlaySound && ((e.ChangeType & BidChangeType.HighBidder) == 0 || (e.ChangeType & BidChangeType.Ended) == 0))
                        PlayAlertSound();
                }
                else
                    NotifyUser(NotifyMethod.BottomPane, e.Message);

                // Play some sounds
                if ((e.ChangeType & BidChangeType.MyBidStatus) > 0 && (e.ChangeType & BidChangeType.Won) > 0)
                    if (Settings.Default.PlaySound)
                        PlayWonSound();
            }
            else
               NotifyUser(NotifyMethod.BottomPane, e.Message);
        }


        /// <summary>
        /// For GridFont, each plain style takes the new font as is, and each prominent style gets a
        /// new bold Font built from it. All rows are then repainted so the change shows at once.
        /// </summary>
        void Default_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "GridFont")
            {
                //Update Styles with new font (change row fonts)
                this.mStyleAlert.Font = Settings.Default.GridFont;
                // A new bold Font is built on every GridFont change; the plain styles share the
                // settings' Font object.
                this.mStyleAlertProminent.Font = new Font(Settings.Default.GridFont, FontStyle.Bold);

                this.mStyleDefault.Font = Settings.Default.GridFont;
                this.mStyleDefaultProminent.Font = new Font(Settings.Default.GridFont, FontStyle.Bold);
                
                this.mStyleError.Font = Settings.Default.GridFont;
                this.mStyleErrorProminent.Font = new Font(Settings.Default.GridFont, FontStyle.Bold);

                this.mStyleHighBidder.Font = Settings.Default.GridFont;
                this.mStyleHighBidderProminent.Font = new Font(Settings.Default.GridFont, FontStyle.Bold);

                this.mStyleOutbid.Font = Settings.Default.GridFont;
                this.mStyleOutbidProminent.Font = new Font(Settings.Default.GridFont, FontStyle.Bold);

                this.mStylePending.Font = Settings.Default.GridFont;
                this.mStylePendingProminent.Font = new Font(Settings.Default.GridFont, FontStyle.Bold);

                this.mStyleReserveNotMet.Font = Settings.Default.GridFont;
                this.mStyleReserveProminent.Font = new Font(Settings.Default.GridFont, FontStyle.Bold);

                //Force all rows to repaint
                UpdateAllItemRows();
            }
            else if (e.PropertyName == "DisplayTime")
            {
                //show or hide clock, start or stop updates
                this.tsslTime.Visible = Settings.Default.DisplayTime;
                // The clock timer follows the label's visibility, so the hidden clock is not
                // updated.
                tmrClock.Enabled = Settings.Default.DisplayTime;
            }
        }

        /// <summary>
        /// The first matching condition wins, in this order: error, alert, pending, outbid or lost,
        /// reserve not met, winning or won, then default. Rows that are flagged or have an alert
        /// raised get the bold prominent variants and a bold header cell. For example, a row with
        /// AlertRaised true and LastRefreshFailed true gets mStyleErrorProminent, because the error
        /// test comes first. A flagged row with MyBidStatus "OUTBID" and no alert gets
        /// mStyleOutbidProminent.
        /// </summary>
        void UpdateRowStyle(DataGridViewRow visualRow, AuctionsDataSet.AuctionRow dataRow)
        {
            //Set style, depending on alert states or bidding states within settings
            //Don't show highbidder with want to highlight (old not highligted code was: else if IsWinning() || 'Won' show hbstyle)
            if (dataRow.Flagged || dataRow.AlertRaised)
            {
                // Statuses are compared as exact uppercase strings, so any other spelling or case
                // falls through to later branches.
                if (dataRow.MyBidStatus == "ERROR" || dataRow.MyBidStatus == "CONNECTION DOWN"
                    || dataRow.InvalidItem || dataRow.LastRefreshFailed)
                    visualRow.DefaultCellStyle = mStyleErrorProminent;
                else if (dataRow.AlertRaised)
                    visualRow.DefaultCellStyle = mStyleAlertProminent;
                else if (dataRow.MyBidStatus == "PENDING" || dataRow.BidStatus == "BIDDING")
                    visualRow.DefaultCellStyle = mStylePendingProminent;
                else if (dataRow.MyBidStatus == "OUTBID" || dataRow.BidStatus == "LOST" || dataRow.MyBidStatus == "BAD PASSWORD" || dataRow.MyBidStatus == "BIDDER BLOCKED" || dataRow.MyBidStatus == "COUNTRY BLOCKED") 
                    visualRow.DefaultCellStyle = mStyleOutbidProminent;
                else if (dataRow.BidAndReserveNotMet)
                    visualRow.DefaultCellStyle = mStyleReserveProminent;
                else if (dataRow.IsWinning() || dataRow.BidStatus == "WON")
                    visualRow.DefaultCellStyle = mStyleHighBidderProminent;
                else
                    visualRow.DefaultCellStyle = mStyleDefaultProminent;
                // The header cell always gets the default prominent style, whatever style the row
                // body received.
                visualRow.HeaderCell.Style = mStyleDefaultProminent;
            }
            else 
            {
                if (dataRow.MyBidStatus == "ERROR" || dataRow.MyBidStatus == "CONNECTION DOWN"
                    || dataRow.InvalidItem || dataRow.LastRefreshFailed)
                    visualRow.DefaultCellStyle = mStyleError;
                else if (dataRow.AlertRaised)
                    visualRow.DefaultCellStyle = mStyleAlert;
                else if (dataRow.BidStatus == "PENDING" || dataRow.BidStatus == "BIDDING")
                    visualRow.DefaultCellStyle = mStylePending;
                else if (dataRow.BidStatus == "OUTBID" || dataRow.BidStatus == "LOST" || dataRow.MyBidStatus == "BAD PASSWORD" || dataRow.MyBidStatus == "BIDDER BLOCKED" || dataRow.MyBidStatus == "COUNTRY BLOCKED")
                    visualRow.DefaultCellStyle = mStyleOutbid;
                else if (dataRow.BidAndReserveNotMet)
                    visualRow.DefaultCellStyle = mStyleReserveNotMet;
                else if (dataRow.IsWinning() || dataRow.BidStatus == "WON")
                    visualRow.DefaultCellStyle = mStyleHighBidder;
                else
                    visualRow.DefaultCellStyle = mStyleDefault;
                visualRow.HeaderCell.Style = mStyleDefault;
            }
        }

        #endregion

        #region Browser Control Event Handlers (1.2)

        /// <summary>
        /// Only Enter with non-blank text navigates. The check trims the text, but the untrimmed
        /// text is passed to Navigate.
        /// </summary>
        private void cboAddress_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            char KeyChar = e.KeyChar;
            try
            {
                if (KeyChar == '\r' && !string.IsNullOrEmpty(cboAddress.Text.Trim()))
                {
                    webBrowser.Navigate(cboAddress.Text);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// The selected index is used directly in BrowserHistory. This works because
        /// webBrowser_Navigated inserts and removes combo items and history entries at the same
        /// positions.
        /// </summary>
        private void cboAddress_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
        {
            //Get path of selected
            if (cboAddress.SelectedIndex >= 0)
                webBrowser.Navigate(Settings.Default.BrowserHistory[cboAddress.SelectedIndex]);
        }

        /// <summary>
        /// Combo items read "url - title"; after the list closes, the box text is replaced by the
        /// bare URL from history.
        /// </summary>
        private void cboAddress_DropDownClosed(System.Object sender, System.EventArgs e)
        {
            //Update text to reflect selected path
            if (cboAddress.SelectedIndex >= 0)
                cboAddress.Text = Settings.Default.BrowserHistory[cboAddress.SelectedIndex];
        }

        /// <summary>
        /// F8 goes forward and F7 goes back. F5 refreshes only without Shift; Shift+F5 is left to
        /// the browser's own handling.
        /// </summary>
        private void webBrowser_PreviewKeyDown(System.Object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            //Nav back, forward, refresh buttons
            switch (e.KeyCode)
            {
                case Keys.F8:
                    webBrowser.GoForward();
                    break;
                case Keys.F7:
                    webBrowser.GoBack();
                    break;
                case Keys.F5: //Must use shift+f5 for hard refresh
                    if (!e.Shift)
                        webBrowser.Refresh();
                    break;
            }
        }

        /// <summary>
        /// Keeps BrowserHistory and cboAddress.Items aligned index for index, most recent first,
        /// with page titles stored under each URL. A revisited URL is removed from its old position
        /// and then re-inserted at the top. For example, history [A, B, C] with B visited becomes
        /// [A, C] and then [B, A, C]. For a new URL when the count exceeds 20, the entry at index
        /// 20 is dropped first.
        /// </summary>
        private void webBrowser_Navigated(System.Object sender, System.Windows.Forms.WebBrowserNavigatedEventArgs e)
        {
            // about:blank never enters the history or changes the menu state.
            if (e.Url.AbsoluteUri != "about:blank")
            {
                EnableDisableAddFromBrowser();
                //Save in the history
                if (Settings.Default.BrowserHistory.Contains(webBrowser.Url.AbsoluteUri))
                {
                    int previousIndex = Settings.Default.BrowserHistory.IndexOf(webBrowser.Url.AbsoluteUri);

                    Settings.Default.BrowserHistoryTitles.Remove(webBrowser.Url.AbsoluteUri);
                    cboAddress.Items.RemoveAt(previousIndex);
                    Settings.Default.BrowserHistory.RemoveAt(previousIndex);
                }
                else if (Settings.Default.BrowserHistory.Count > 20)
                {
                    //remove item
                    Settings.Default.BrowserHistoryTitles.Remove(Settings.Default.BrowserHistory[20]);
                    Settings.Default.BrowserHistory.RemoveAt(20);
                    cboAddress.Items.RemoveAt(20);
                }

                //site not visited yet so add (more recent at top)
                Settings.Default.BrowserHistory.Insert(0, webBrowser.Url.AbsoluteUri);
                Settings.Default.BrowserHistoryTitles.Add(webBrowser.Url.AbsoluteUri, webBrowser.DocumentTitle);

                cboAddress.Items.Insert(0, webBrowser.Url.AbsoluteUri + " - " + webBrowser.DocumentTitle);

                cboAddress.Text = webBrowser.Url.AbsoluteUri;
                // The open-link option stays disabled after a navigation until the status text
                // shows another link.
                this.mnuBrowserOpen.Enabled = false;
            }
        }

        /// <summary>
        /// Only the exact URL "javascript:;" is cancelled; other javascript: URLs go ahead.
        /// </summary>
        protected void webBrowser_Navigating(System.Object sender, System.Windows.Forms.WebBrowserNavigatingEventArgs e)
        {
            if (e.Url.AbsoluteUri == "javascript:;") //stops javascript links from opening new windows (ie. CBid)
                e.Cancel = true;
        }

        #region Context Menu

        /// <summary>
        /// The item number comes from webBrowser_StatusTextChanged when a listing link was hovered;
        /// an empty value means no item link, so the handler logs and stops. After a successful
        /// add, the menu is re-evaluated and the number cleared, so a second click cannot re-add
        /// it.
        /// </summary>
        private void mnuBrowserAdd_Click_1(System.Object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(ModMain.gstrRightClickItemNumber))
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), "Called at innappropriate time");
                return;
            }
            try
            {
                //Add it to the data collection - we have already verified it is not in the collection. We verified the item exists in the collection when we opened the context menu to get options
                //set options (1.0.6.3)
                //Add to the collection
                Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Adding auction from " + cboAddress.Text, LogCategory.General);
                // The second argument comes from the user setting for being notified when an
                // auction is added from the browser.
                AddAuction(ModMain.gstrRightClickItemNumber, Settings.Default.NotifyOnAuctionAddFromBrowser);
                EnableDisableAddFromBrowser();
                ModMain.gstrRightClickItemNumber = "";
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Passes the hovered item number to SnipeFromBrowser and clears it whether or not a snipe
        /// was set up. If an exception occurs, the number is left in place and only logged.
        /// </summary>
        private void mnuBrowserAddSnipe_Click(object sender, System.EventArgs e)
        {
            try
            {
                Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Setting up snipe for auction from " + cboAddress.Text + " (Item #" + ModMain.gstrRightClickItemNumber + ")", LogCategory.SettingUpBid);
                SnipeFromBrowser(ModMain.gstrRightClickItemNumber);
                ModMain.gstrRightClickItemNumber = "";
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Navigates the embedded browser to the link captured from the last status text.
        /// </summary>
        private void mnuBrowserOpen_Click_1(System.Object sender, System.EventArgs e)
        {
            //Grab the URL from the menu
            try
            {
                webBrowser.Navigate(ModMain.gstrBrowserLinkURL);
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
                return;
            }
        }

        /// <summary>
        /// Opens the captured link outside the embedded control through HTTPClient.OpenWebPage. A
        /// malformed URL makes the Uri constructor throw, and that is only logged.
        /// </summary>
        private void mnuBrowserOpenNew_Click_1(System.Object sender, System.EventArgs e)
        {
            //Grab the URL from the menu
            try
            {
                Uri URL = new Uri(ModMain.gstrBrowserLinkURL);
                HTTPClient.OpenWebPage(URL);
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// The clipboard is cleared first, then replaced with the captured link URL.
        /// </summary>
        private void mnuBrowserCopyURL_Click_1(System.Object sender, System.EventArgs e)
        {
            //Overwrites Clipboard
            try
            {
                Clipboard.Clear();
                Clipboard.SetDataObject(ModMain.gstrBrowserLinkURL);
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
            }

        }

        /// <summary>
        /// Reads the page's current text selection through the MSHTML document interfaces. The
        /// clipboard is cleared before this, so with no selection, or a range that is not a text
        /// range, the clipboard ends up empty. A missing document makes the cast or property access
        /// throw, which is logged.
        /// </summary>
        private void mnuBrowserCopy_Click(object sender, EventArgs e)
        {
            //Overwrites Clipboard
            try
            {
                Clipboard.Clear();
                mshtml.IHTMLDocument2 htmlDocument = (mshtml.IHTMLDocument2)webBrowser.Document.DomDocument;
                mshtml.IHTMLSelectionObject selection = htmlDocument.selection;

                if (selection != null)
                {
                    mshtml.IHTMLTxtRange range = selection.createRange() as mshtml.IHTMLTxtRange;

                    if (range != null)
                    {
                        Clipboard.SetText(range.text);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
            }
        }

        #endregion

        #region Tool strip

        /// <summary>
        /// Gets the status text from the webbrowser and sends it to the bottom pane
        /// </summary>
        /// <remarks>Called when the status text on the web browser changes, indicating 
        /// a mouseover of a bookmark/link that the context menu will appear for.</remarks>       
        void webBrowser_StatusTextChanged(object sender, EventArgs e)
        {
            // The status text is read once and used for every test below.
            string statusMessage = webBrowser.StatusText;


            //Handle statuses when tmrRefreshCountdown is not going
            if (!AuctionsTabIsOpen && BottomPaneNotification != "Checking for updates...")
            {
                // Status text goes to the bottom pane only while the auctions tab is closed and
                // the pane is not showing the update-check message.
                NotifyUser(NotifyMethod.BottomPane, statusMessage);
            }

            // Returning before any menu changes means hovering over the open menu's own items
            // cannot alter the options it shows.
            if (cmsBrowserMenu.Visible)
                return; //menu is displayed, so the mouse can only hover over the menu. Any messages that we are hovering over
            //a bookmark are irrelevant.

            //Just to reset the menu, we are gonna re-evaluate whether any menu options apply and if they don't, disable last visible menu option
            EnableDisableAddFromBrowser();

            if (MyExtensions.Substring2(statusMessage.ToUpper(), 0, 7) == "HTTP://" ||
                MyExtensions.Substring2(statusMessage.ToUpper(), 0, 8) == "HTTPS://" || 
                MyExtensions.Substring2(statusMessage.ToUpper(), 0, 12) == "SHORTCUT TO ")
            {
                //1.2.1.1  This feature was also located in the browser DocumentComplete
                //Don't need to check if the last visible option is actually visible
                this.mnuBrowserOpen.Enabled = true;

                //grab link
                if (MyExtensions.Substring2(statusMessage.ToUpper(), 0, 12) == "SHORTCUT TO ")
                    ModMain.gstrBrowserLinkURL = statusMessage.Substring(12);
                else
                    ModMain.gstrBrowserLinkURL = statusMessage; //grabs bookmarked link

                // The item number is parsed from the full status text, including the "Shortcut to"
                // prefix when present. An empty result leaves the add and snipe options as
                // EnableDisableAddFromBrowser set them.
                ModMain.gstrRightClickItemNumber = AuctionParser.GetAuctionNumberFromURL(statusMessage, true);

                //1.2.1.1 moved here from the browser DocumentComplete control event for performance
                if (ModMain.gstrRightClickItemNumber != "")
                {
                    //We're on a listing
                    if (_itemController.ItemExists(ModMain.gstrRightClickItemNumber))
                    {
                        // The item is already in the list, so adding is disabled. Sniping stays
                        // available only while time remains; with TimeRemaining at zero or less,
                        // the option is disabled and loses the item number.
                        mnuBrowserAdd.Enabled = false;
                        mnuBrowserAdd.Text = "&Add eBay item";

                        if (_itemController[ModMain.gstrRightClickItemNumber].TimeRemaining > TimeSpan.Zero)
                        {
                            mnuBrowserAddSnipe.Enabled = true;
                            mnuBrowserAddSnipe.Text = "&Snipe eBay item #" + ModMain.gstrRightClickItemNumber;
                        }
                        else
                        {
                            mnuBrowserAddSnipe.Enabled = false;
                            mnuBrowserAddSnipe.Text = "&Snipe eBay item";
                        }
                    }
                    else
                    {
                        // A new item can be both added and sniped, and both labels show its
                        // number.
                        mnuBrowserAdd.Enabled = true;
                        mnuBrowserAdd.Text = "&Add eBay item #" + ModMain.gstrRightClickItemNumber;

                        mnuBrowserAddSnipe.Enabled = true;
                        mnuBrowserAddSnipe.Text = "&Snipe eBay item #" + ModMain.gstrRightClickItemNumber;
                    }
                }
                //done
            }
            else
            {
                // Text without a link prefix disables opening, and the captured link and item
                // number keep their previous values.
                this.mnuBrowserOpen.Enabled = false;
            }
        }

        private void tsbBack_Click(object sender, System.EventArgs e)
        {
            webBrowser.GoBack();
            // The browser's auction number is cleared on each back, forward, home or search
            // navigation.
            gstrAuctionNumberFromBrowser = "";
        }

        private void tsbForward_Click(object sender, System.EventArgs e)
        {
            webBrowser.GoForward();
            gstrAuctionNumberFromBrowser = "";
        }

        private void tsbCancel_Click(object sender, System.EventArgs e)
        {
            webBrowser.Stop();

        }

        private void tsbRefresh_Click(object sender, System.EventArgs e)
        {
            webBrowser.Refresh();
        }

        private void tsbHome_Click(object sender, System.EventArgs e)
        {
            webBrowser.Navigate(Settings.Default.BrowserHomePage);
            gstrAuctionNumberFromBrowser = "";
        }

        private void tsbSearch_Click(object sender, System.EventArgs e)
        {
            webBrowser.Navigate(Settings.Default.BrowserSearchPage);
            gstrAuctionNumberFromBrowser = "";
        }

        private void tsbSnipe_Click(object sender, System.EventArgs e)
        {
            // The number is parsed from the address bar text with the second argument false,
            // whereas the status-text path passes true.
            string AuctionNumber = AuctionParser.GetAuctionNumberFromURL(cboAddress.Text, false);
            SnipeFromBrowser(AuctionNumber);
        }

        /// <summary>
        /// Returns whether a snipe was set up. An item already in the list is only passed to
        /// SetUpSnipe. Otherwise a new item is created for the US site and added to the controller
        /// only if SetUpSnipe succeeds. If setup fails, the created row is deleted instead.
        /// </summary>
        bool SnipeFromBrowser(string auctionNumber)
        {
            AuctionsDataSet.AuctionRow row = GetItem(auctionNumber);
            if (row != null)
            {
                if (SetUpSnipe(row, false))
                {
                    return true;
                }
                else
                    return false;
            }
            else
            {
                bool downloadProblem;
                // A null row means the item could not be created, so no snipe is tried.
                // downloadProblem is passed on to SetUpSnipe.
                row = _itemController.CreateItem(auctionNumber, EBaySite.US, out downloadProblem);
                if (row == null)
                    return false;
                else if (SetUpSnipe(row, downloadProblem))
                {
                    // The snipe was set up, and the item was added to the list
                    _itemController.Add(row);
                    return true;
                }
                else
                {
                    // The snipe was not set up, so remove the added item from the list
                    row.Delete();
                    return false;
                }
            }
        }

        private void tsbPrint_Click(object sender, System.EventArgs e)
        {
            webBrowser.ShowPrintDialog();
        }

        #endregion

        #endregion

        #region dgvAuctions Event Handlers

        /// <summary>
        /// F5 without Shift refreshes through cmdRefresh_Click, and Delete goes to the row-delete
        /// handler with the grid as sender.
        /// </summary>
        private void dgvAuctions_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5 && !e.Shift)
                //Refresh this item
                cmdRefresh_Click(null, new EventArgs());
            else if (e.KeyCode == Keys.Delete)
                mnuActionRowDelete_Click(sender, e);
        }

        /// <summary>
        /// Paints three cases itself. A BriefDescriptionColumn cell whose item has notes, when
        /// ShowIcons is on, gets a note icon and shifted text. The top-left corner cell gets "Item
        /// #". A row header whose item has BidsChangeFlag set gets a small circle. Setting
        /// e.Handled stops the grid's default painting from covering this work; every other cell is
        /// painted normally.
        /// </summary>
        private void dgvAuctions_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            if (e.ColumnIndex >= 0 && e.RowIndex >= 0) // data rows
            {
                // Show icons
                if (Settings.Default.ShowIcons)
                {
                    if (dgvAuctions.Columns[e.ColumnIndex].Name == "BriefDescriptionColumn")
                    {
                        // Relies on each grid row being bound to a DataRowView over an AuctionRow.
                        AuctionsDataSet.AuctionRow itemRow = ((dgvAuctions.Rows[e.RowIndex].DataBoundItem as System.Data.DataRowView).Row as AuctionsDataSet.AuctionRow);

                        if (!string.IsNullOrEmpty(itemRow.Notes))
                        {
                            DataGridViewCellStyle dgvRowStyle = dgvAuctions.Rows[e.RowIndex].DefaultCellStyle;
                            // The text uses the row style's font when one is set, and falls back
                            // to GridFont otherwise.
                            Font tempFont = null;
                            if (dgvRowStyle!=null)
                                tempFont = dgvRowStyle.Font;

                            Brush backBrush = new SolidBrush(e.CellStyle.BackColor);
                            Brush foreBrush = new SolidBrush(e.CellStyle.ForeColor);

                            e.PaintBackground(e.CellBounds, true);

                            // A fresh bitmap is made from the resource on each paint, with white
                            // made transparent so the cell background shows through.
                            Bitmap img = new Bitmap(ZalreTec.Properties.Resources.NoteTag);
                            img.MakeTransparent(Color.White);
                            e.Graphics.DrawImage(img, e.CellBounds.X + 1, e.CellBounds.Y + 1);

                            if (e.Value != null)
                            {
                                // The text starts after the icon. With a 16-pixel icon and the
                                // cell at X 100, the text is drawn at X 118, 2 pixels below the
                                // cell top.
                                e.Graphics.DrawString(e.Value.ToString(), tempFont ?? Settings.Default.GridFont, foreBrush,
                                    new PointF(e.CellBounds.X + (ZalreTec.Properties.Resources.NoteTag.Width) + 2, e.CellBounds.Y + 2));
                            }
                            
                            e.Handled = true;
                        }
                    }
                }
            }
            else if (e.ColumnIndex == -1)
            {
                // Column -1 with row -1 is the top-left corner cell above the row headers.
                if (e.RowIndex < 0)
                {
                    //row header columns
                    e.PaintBackground(e.CellBounds, true);

                    Brush backBrush = new SolidBrush(e.CellStyle.BackColor);
                    Brush foreBrush = new SolidBrush(e.CellStyle.ForeColor);

                    //center text in cell
                    e.Graphics.DrawString("Item #", Settings.Default.GridFont, foreBrush,
                        new Point((int)(e.CellBounds.X + 6), (int)(e.CellBounds.Y + 5)));
                    e.Handled = true;
                }
                else
                {
                    if (Settings.Default.GridFont != null)
                        dgvAuctions.Font = Settings.Default.GridFont;

                    //See if this row's BidsChangeFlag property is set
                    AuctionsDataSet.AuctionRow row = ((dgvAuctions.Rows[e.RowIndex].DataBoundItem as System.Data.DataRowView).Row as AuctionsDataSet.AuctionRow);
                    if (row.BidsChangeFlag)
                    {

                        // The circle's bounding box is 9 by 9, offset 15 right and 3 down; a
                        // header cell at (0, 40) gets its circle box at (15, 43).
                        Brush backBrush = new SolidBrush(Color.CornflowerBlue);

                        e.PaintBackground(e.CellBounds, true);
                        e.PaintContent(e.CellBounds);

                        //Note that the point has been fudged a little -
                        // adding the numbers to the corner's x,y coordinates moves the circle slightly towards the center, 
                        // which I think looks a little prettier (1.0.6.4)
                        Point circleCorner = new Point((int)e.CellBounds.Location.X + 15, (int)e.CellBounds.Location.Y + 3);
                        e.Graphics.FillEllipse(backBrush, new Rectangle(circleCorner, new Size(9, 9)));
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Clicking a row header toggles the item's Flagged value; UpdateRowStyle uses Flagged to
        /// choose the bold styles.
        /// </summary>
        private void dgvAuctions_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewRow visualRow = dgvAuctions.Rows[e.RowIndex];
            AuctionsDataSet.AuctionRow dataRow = ((visualRow.DataBoundItem as System.Data.DataRowView).Row as AuctionsDataSet.AuctionRow);
            dataRow.Flagged = !dataRow.Flagged;
        }


        private void dgvAuctions_SelectionChanged(object sender, EventArgs e)
        {
            // Any change of selection re-evaluates which row actions are enabled.
            EnableDisableRowOptions();
        }

        private void dgvAuctions_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 means the column header row, and double-clicks there are ignored.
            if (e.RowIndex >= 0)
            {
                DataGridViewRow visualRow = dgvAuctions.Rows[e.RowIndex];
                AuctionsDataSet.AuctionRow dataRow = ((visualRow.DataBoundItem as System.Data.DataRowView).Row as AuctionsDataSet.AuctionRow);
                OpenAuction(dataRow);
            }
        }

        #endregion
    }
}
