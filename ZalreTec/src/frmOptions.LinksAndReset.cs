/*
 * Handles the options form's interactive controls and loads stored settings into them.
 * ApplySettingsToControls reads Settings.Default section by section into the form's controls,
 * filling proposedURLs, the URL grid and both column lists. ClearProposedChanges empties those
 * same collections, so Reset_Click restores the defaults, saves them, then clears and refills the
 * form. The add and remove handlers keep the URL grid and proposedURLs in step, and the colour
 * handlers push colours to the auctions form right away as well as to the preview labels.
 * RecordOriginalSettings copies startup, log and proxy values into fields, and the close handler
 * warns about snipes tied to a password change listed in mstrAuctions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using ZalreTec.Properties;

namespace ZalreTec
{
    public partial class frmOptions
    {
        /// <summary>
        /// Switches the four bid-state colours between a fixed default palette and the colours in
        /// use before the box was ticked. The change reaches the auctions form at once, not only
        /// the preview labels on this form.
        /// </summary>
        private void chkDefaultColors_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking must copy the current label colours into the m* fields before they are
            // overwritten. Otherwise unticking would have nothing to restore and would bring back
            // the defaults.
            if (chkDefaultColors.Checked)
            {
                mHighBidderColor = lblHighBidderColor.BackColor;
                mOutBidColor = lblOutBidColor.BackColor;
                mBelowReserveColor = lblBelowReserveColor.BackColor;
                mPendingColor = lblPendingColor.BackColor;

                lblHighBidderColor.BackColor = Color.FromArgb(128, 255, 128);
                lblOutBidColor.BackColor = Color.FromArgb(255, 128, 128);
                lblBelowReserveColor.BackColor = Color.FromArgb(128, 255, 255);
                lblPendingColor.BackColor = Color.FromArgb(255, 255, 128);


                // The auctions form is given the same four default values as the labels, so the
                // grid there shows the new colours while this dialog is still open.
                ModMain.Instance.frmAuctionsInstance.HighBidderColor = Color.FromArgb(128, 255, 128);
                ModMain.Instance.frmAuctionsInstance.BelowReserveColor = Color.FromArgb(128, 255, 255);
                ModMain.Instance.frmAuctionsInstance.OutBidColor = Color.FromArgb(255, 128, 128);
                ModMain.Instance.frmAuctionsInstance.PendingBidColor = Color.FromArgb(255, 255, 128);
            }
            else
            {
                // Unticking puts back the colours saved at the last tick. If the box was never
                // ticked in this session, the m* fields hold whatever other code in the class last
                // stored there.
                lblHighBidderColor.BackColor = mHighBidderColor;
                lblOutBidColor.BackColor = mOutBidColor;
                lblBelowReserveColor.BackColor = mBelowReserveColor;
                lblPendingColor.BackColor = mPendingColor;

                ModMain.Instance.frmAuctionsInstance.HighBidderColor = mHighBidderColor;
                ModMain.Instance.frmAuctionsInstance.BelowReserveColor = mBelowReserveColor;
                ModMain.Instance.frmAuctionsInstance.OutBidColor = mOutBidColor;
                ModMain.Instance.frmAuctionsInstance.PendingBidColor = mPendingColor;
            }
        }

        /// <summary>
        /// Clicking a colour swatch does the same as its Select button, so both routes open the
        /// same colour choice.
        /// </summary>
        private void lblHighBidderColor_Click(object sender, EventArgs e)
        {
            cmdHighBidColorSelect_Click(sender, e);
        }

        private void lblBelowReserveColor_Click(object sender, EventArgs e)
        {
            cmdBelowReserveColor_Click(sender, e);
        }

        private void lblOutBidColor_Click(object sender, EventArgs e)
        {
            cmdOutBidColor_Click(sender, e);
        }

        private void lblPendingColor_Click(object sender, EventArgs e)
        {
            cmdPendingColor_Click(sender, e);
        }

        /// <summary>
        /// After the form closes, the user is told which pending snipes still use the old password.
        /// No snipe is changed here.
        /// </summary>
        private void frmOptions_FormClosed(object sender, FormClosedEventArgs e)
        {
            string message = ""; // Stores change information.
            try
            {
                // The marker text makes the closing of the options screen easy to find in the log
                // among interface changes.
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "@@@@@@@@@@ Closing Options screen @@@@@@@@@@", LogCategory.InterfaceChange);

                // If user has changed password, tell them about scheduled snipes
                if (!string.IsNullOrEmpty(mstrAuctions))
                {
                    // A comma means mstrAuctions lists more than one auction. For example,
                    // "111,222" gets the plural message with the list set on its own lines, while
                    // "111" gets the single-auction wording.
                    if (mstrAuctions.Contains(","))
                    {
                        message = "You have changed the password that is scheduled to be used in the following auctions' pending snipes:" + Environment.NewLine + Environment.NewLine + mstrAuctions + Environment.NewLine + Environment.NewLine + "If you wish to use the new password in these snipes you will need to cancel and set up the snipes again.";
                    }
                    else
                    {
                        message = "You have changed the password that is scheduled to be used in the snipe set up for auction " + mstrAuctions + "." + Environment.NewLine + "If you wish to use the new password in this snipe you will need to cancel and set up the snipe again.";
                    }

                    MessageBox.Show(message, "Password or ID Change", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception eax)
            {
                // Any failure while building or showing the warning is only logged, so closing the
                // form never raises an error to the caller.
                Logger.LogError(MethodBase.GetCurrentMethod(), eax);
            }
        }

        /// <summary>
        /// Opens the URL in a clicked cell of the URL column. Clicks in other columns are ignored,
        /// and so are clicks on the header row, where RowIndex is -1.
        /// </summary>
        private void dgvURLs_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvURLs.Columns[e.ColumnIndex].Name != "URL" || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            DataGridViewRow dgvrURL = dgvURLs.Rows[e.RowIndex];
            // The cell value is cast straight to string, so an empty cell gives null, which new
            // Uri turns into the ArgumentNullException handled below.
            string strURL = (string)dgvrURL.Cells["URL"].Value;
            try
            {
                // The OpenURLsInSameBrowser setting decides where the page opens: the auctions
                // form's built-in browser, or the HTTPClient path to an outside browser.
                if (Settings.Default.OpenURLsInSameBrowser)
                    ModMain.Instance.frmAuctionsInstance.OpenWebPageWithInternalBrowser(new Uri(strURL));
                else
                    HTTPClient.OpenWebPage(new Uri(strURL));
            }
            catch (UriFormatException)
            {
                // A badly formed address is logged and also shown to the user, because it is
                // something they typed and can correct.
                Logger.LogWarning(MethodBase.GetCurrentMethod(), "Url: \"" + strURL + "\" is invalid");
                MessageBox.Show("The webpage url \"" + strURL + "\" is invalid.", "Invalid Url", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (ArgumentNullException ex)
            {
                // A null address only goes to the log, with no message box.
                Logger.LogError(MethodBase.GetCurrentMethod(), ex);
            }
        }

        private void dgvURLs_SelectionChanged(object sender, EventArgs e)
        {
            // Remove is usable only while at least one row is selected.
            cmdRemove.Enabled = dgvURLs.SelectedRows.Count > 0;
        }

        /// <summary>
        /// Shows the add-URL dialog and records a confirmed entry in both proposedURLs and the
        /// grid. Cancel leaves both untouched.
        /// </summary>
        private void cmdAdd_Click(object sender, EventArgs e)
        {
            frmAddURL frm = new frmAddURL();
            try
            {
                DialogResult dr;
                dr = frm.ShowDialog(this);

                if (dr == DialogResult.OK)
                {
                    // The collection is updated before the grid. If adding under the name fails,
                    // the exception skips the grid line and is logged, so no row appears without a
                    // matching entry.
                    proposedURLs.Add(frm.UrlName, frm.Url);
                    dgvURLs.Rows.Add(frm.UrlName, frm.Url);
                }

                // The Remove button follows whether any row is selected.
                cmdRemove.Enabled = dgvURLs.SelectedRows.Count > 0;
                // Focus goes back to OK so that Enter accepts the dialog after an add.
                cmdOK.Focus();
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Each selected row is removed from proposedURLs by its UrlName cell and then from the
        /// grid, so the two stay matched by name.
        /// </summary>
        private void cmdRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvURLs.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow Row in dgvURLs.SelectedRows)
                    {
                        proposedURLs.Remove(Row.Cells["UrlName"].Value.ToString());
                        dgvURLs.Rows.Remove(Row);
                    }
                }

                // After removal the selection is usually empty, so this normally turns Remove off
                // again.
                cmdRemove.Enabled = dgvURLs.SelectedRows.Count > 0;
                cmdOK.Focus();
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Keeps the ahead and behind options opposite to each other. Whichever one raised the
        /// event sets the other to its inverse, so unchecking Behind checks Ahead.
        /// </summary>
        private void UserTimeZoneOffsetChanged(object sender, EventArgs e)
        {
            if (sender == optTimeBehind)
                optTimeAhead.Checked = !optTimeBehind.Checked;
            else if (sender == optTimeAhead)
                optTimeBehind.Checked = !optTimeAhead.Checked;
        }

        /// <summary>
        /// These two click handlers set both time-zone source options by hand, so exactly one of
        /// the Windows or user offset choices stays checked.
        /// </summary>
        private void optUseWindowsTimeZoneOffset_Click(object sender, EventArgs e)
        {
            optUseWindowsTimeZoneOffset.Checked = true;
            optUseUserTimeZoneOffset.Checked = false;
        }

        private void optUseUserTimeZoneOffset_Click(object sender, EventArgs e)
        {
            optUseWindowsTimeZoneOffset.Checked = false;
            optUseUserTimeZoneOffset.Checked = true;
        }

        /// <summary>
        /// Asks for confirmation, then puts every setting back to its default, saves it, and
        /// refreshes both the auctions form and this form from the new values.
        /// </summary>
        private void Reset_Click(object sender, EventArgs e)
        {
            var result = MessageBox.Show("Are you sure you want to reset your settings to default? You cannot undo this action.", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Resetting settings", LogCategory.ApplyingOptions);

                //Load Reset settings
                Settings.Default.Reset();
                Settings.Default.HasRunBefore = true;
                SettingsManager.LoadAppOptions();

                //Save settings
                Settings.Default.Save();

                //Apply settings
                ModMain.Instance.frmAuctionsInstance.ApplySettingsToControls();
                
                // Clearing has to come before ApplySettingsToControls, because that method appends
                // grid rows and list items. Without the clear, every URL and column would be
                // listed twice.
                ClearProposedChanges();
                ApplySettingsToControls();

                cmdRemove.Enabled = dgvURLs.SelectedRows.Count > 0;
                cmdOK.Focus();
            }
        }

        /// <summary>
        /// Empties the URL grid, proposedURLs and both column lists. These are exactly the
        /// collections that ApplySettingsToControls adds to rather than replaces.
        /// </summary>
        private void ClearProposedChanges()
        {
            dgvURLs.Rows.Clear();
            proposedURLs.Clear();
            lstDisplayedColumns.Items.Clear();
            lstAvailableColumns.Items.Clear();
        }

        /// <summary>
        /// Copies the current startup, log location and proxy values into the original* fields, so
        /// later code in the class can tell what the user has changed.
        /// </summary>
        private void RecordOriginalSettings()
        {
            originalLaunchOnWindowsStart = Settings.Default.LaunchOnWindowsStart;
            // Reading the log settings has its own try, so a failure there is logged and the proxy
            // values are still recorded.
            try
            {
                originalLogFolder = Settings.Default.LogDirectory;
                originalLogPath = Settings.Default.LogPath;
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), ex, "Setting original log folder");
            }
            originalUseSystemProxy = Settings.Default.UseSystemProxy;
            originalUseCustomProxyServer = Settings.Default.UseCustomProxy;
            // A missing proxy address is stored as an empty string, so this field never holds null
            // from this source.
            originalProxyAddress = Settings.Default.ProxyAddress == null ? "" : Settings.Default.ProxyAddress.AbsoluteUri;
            originalRequiresAuth = Settings.Default.ProxyRequiresAuth;
            originalProxyUsername = Settings.Default.ProxyUsername;
            originalProxyPassword = Settings.Default.ProxyPassword;
        }

        /// <summary>
        /// Copies every stored setting into this form's controls, one section at a time. Most
        /// sections have their own try, so a failure in one is logged and the later sections still
        /// load. Steps outside a try, such as the checkboxes, log level, URLs and directories, pass
        /// their exceptions up to the caller.
        /// </summary>
        private void ApplySettingsToControls()
        {
            // show settings
            int lngRefreshMinutes;
            int lngSnipeMinutes;
            try
            {
                // The TimeSpan is shown as whole minutes plus seconds, with days and hours folded
                // into the minutes. For example, 1 day 2 hours 5 minutes 30 seconds gives 1×1440 +
                // 2×60 + 5 = 1565 in the minutes box and 30 in the seconds box.
                lngRefreshMinutes = Settings.Default.RefreshWaitTime.Days * 24 * 60 + Settings.Default.RefreshWaitTime.Hours * 60 + Settings.Default.RefreshWaitTime.Minutes;
                txtMinutes.Text = lngRefreshMinutes.ToString();
                txtSeconds.Text = Settings.Default.RefreshWaitTime.Seconds.ToString();
                lngSnipeMinutes = Settings.Default.DefaultSnipeTime.Days * 24 * 60 + Settings.Default.DefaultSnipeTime.Hours * 60 + Settings.Default.DefaultSnipeTime.Minutes;
                txtDefaultSnipeMinutes.Text = lngSnipeMinutes.ToString();
                txtDefaultSnipeSeconds.Text = Settings.Default.DefaultSnipeTime.Seconds.ToString();
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), ex, "Setting up Refresh and Default Snipe settings");
            }

            // Exactly one of the two browser options is checked, driven by the single
            // OpenURLsInSameBrowser flag.
            if (Settings.Default.OpenURLsInSameBrowser)
                optOpenBrowserSame.Checked = true;
            else
                optOpenBrowserNew.Checked = true;

            chkMinOnClose.Checked = Settings.Default.MinimizeOnCloseButton;
            chkShowUSDConversion.Checked = Settings.Default.ShowUSDConversion;
            chkConfirmDelete.Checked = Settings.Default.ConfirmDelete;
            chkAskProfit.Checked = Settings.Default.AskToTrackProfit;
            chkPendingSnipeWarning.Checked = Settings.Default.WarnOfSnipesOnExit;
            AutomaticLogin.Checked = Settings.Default.AutomaticLogin;
            AutomaticUpdate.Checked = Settings.Default.AutomaticUpdateCheck;
            chkFastLoad.Checked = Settings.Default.FastLoad;
            chkShowIcons.Checked = Settings.Default.ShowIcons;
            chkLaunchOnWindowsStart.Checked = Settings.Default.LaunchOnWindowsStart;

            // show colors
            try
            {
                // The stored colours go into the preview labels before CheckDefaultColors runs, so
                // it sees the loaded values.
                lblHighBidderColor.BackColor = Settings.Default.HighBidderColor;
                lblBelowReserveColor.BackColor = Settings.Default.BelowReserveColor;
                lblOutBidColor.BackColor = Settings.Default.OutBidColor;
                lblPendingColor.BackColor = Settings.Default.PendingBidColor;
                CheckDefaultColors();
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), ex, "Setting up color coding options");
            }

            // countries
            try
            {
                string countryCode;
                // A country value of 0 selects the last entry in the country list. Any other value
                // is turned into a list position by CountryCodeToListPosition.
                if (Settings.Default.Country == 0)
                    cboCountry.SelectedIndex = cboCountry.Items.Count - 1;
                else
                    cboCountry.SelectedIndex = CountryCodeToListPosition(Settings.Default.Country);
                countryCode = Settings.Default.PreferredEbaySite;
                if (countryCode != null)
                {
                    // Each site code maps to a fixed position in cboEbaySite, so the order of this
                    // switch must match the order of the combo's items. A null or unknown code
                    // selects position 0, the same as "US".
                    switch (countryCode)
                    {
                        case "US":
                            cboEbaySite.SelectedIndex = 0;
                            break;
                        case "UK":
                            cboEbaySite.SelectedIndex = 1;
                            break;
                        case "CA":
                            cboEbaySite.SelectedIndex = 2;
                            break;
                        case "AU":
                            cboEbaySite.SelectedIndex = 3;
                            break;
                        case "DE":
                            cboEbaySite.SelectedIndex = 4;
                            break;
                        case "IT":
                            cboEbaySite.SelectedIndex = 5;
                            break;
                        case "AT":
                            cboEbaySite.SelectedIndex = 6;
                            break;
                        case "FR":
                            cboEbaySite.SelectedIndex = 7;
                            break;
                        case "BENL":
                            cboEbaySite.SelectedIndex = 8;
                            break;
                        case "BEFR":
                            cboEbaySite.SelectedIndex = 9;
                            break;
                        case "NL":
                            cboEbaySite.SelectedIndex = 10;
                            break;
                        case "ES":
                            cboEbaySite.SelectedIndex = 11;
                            break;
                        case "CH":
                            cboEbaySite.SelectedIndex = 12;
                            break;
                        case "IE":
                            cboEbaySite.SelectedIndex = 13;
                            break;
                        case "IN":
                            cboEbaySite.SelectedIndex = 14;
                            break;
                        case "PL":
                            cboEbaySite.SelectedIndex = 15;
                            break;
                        default:
                            cboEbaySite.SelectedIndex = 0;
                            break;
                    }
                }
                else
                    cboEbaySite.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), ex, "Setting up Country and eBay Site ComboBoxes");
            }

            // show date time format settings
            try
            {
                // Each known format string selects a fixed position in cboEndTimeFormat: first the
                // 12-hour "tt" formats, then the same date patterns with 24-hour "H". Any other
                // string falls back to position 0.
                switch (Settings.Default.EndTimeDateFormat)
                    {
                        case "M/d/yy h:mm:ss tt":
                            cboEndTimeFormat.SelectedIndex = 0;
                            break;
                        case "M/d/yyyy h:mm:ss tt":
                            cboEndTimeFormat.SelectedIndex = 1;
                            break;
                        case "MM/dd/yy h:mm:ss tt":
                            cboEndTimeFormat.SelectedIndex = 2;
                            break;
                        case "MM/dd/yyyy h:mm:ss tt":
                            cboEndTimeFormat.SelectedIndex = 3;
                            break;
                        case "d/M/yy h:mm:ss tt":
                            cboEndTimeFormat.SelectedIndex = 4;
                            break;
                        case "d/M/yyyy h:mm:ss tt":
                            cboEndTimeFormat.SelectedIndex = 5;
                            break;
                        case "dd/MM/yy h:mm:ss tt":
                            cboEndTimeFormat.SelectedIndex = 6;
                            break;
                        case "dd/MM/yyyy h:mm:ss tt":
                            cboEndTimeFormat.SelectedIndex = 7;
                            break;
                        case "M/d/yy H:mm:ss":
                            cboEndTimeFormat.SelectedIndex = 8;
                            break;
                        case "M/d/yyyy H:mm:ss":
                            cboEndTimeFormat.SelectedIndex = 9;
                            break;
                        case "MM/dd/yy H:mm:ss":
                            cboEndTimeFormat.SelectedIndex = 10;
                            break;
                        case "MM/dd/yyyy H:mm:ss":
                            cboEndTimeFormat.SelectedIndex = 11;
                            break;
                        case "d/M/yy H:mm:ss":
                            cboEndTimeFormat.SelectedIndex = 12;
                            break;
                        case "d/M/yyyy H:mm:ss":
                            cboEndTimeFormat.SelectedIndex = 13;
                            break;
                        case "dd/MM/yy H:mm:ss":
                            cboEndTimeFormat.SelectedIndex = 14;
                            break;
                        case "dd/MM/yyyy H:mm:ss":
                            cboEndTimeFormat.SelectedIndex = 15;
                            break;
                        default:
                            cboEndTimeFormat.SelectedIndex = 0;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogError(MethodBase.GetCurrentMethod(), ex, "Setting Up Date time formats");
                }
                //Log Levels
                if ((Settings.Default.LogFilter & (uint)LogFilter.None) != 0)
                {
                    NoLogging.Checked = true;
                }
                else if ((Settings.Default.LogFilter & (uint)LogFilter.Maximum) != 0)
                {
                    MaxLogging.Checked = true;
                }
                else if ((Settings.Default.LogFilter & (uint)LogFilter.Debug) != 0)
                {
                    DebugLogging.Checked = true;
                }
                else
                {
                    MinLogging.Checked = true;
                }
                LogFileSizeChooser.Value = Settings.Default.LogFileMaxSize;
                LogErrorFileCountControl.Value = Settings.Default.LogErrorFilesMaxCount;

                // proposedURLs takes the URL setting from SettingsManager, and a grid row is added
                // for each name so the grid mirrors that collection.
                proposedURLs = SettingsManager.UrlsSetting;
                foreach (String urlName in proposedURLs.Keys)
                {
                    dgvURLs.Rows.Add(urlName, proposedURLs[urlName]);
                }

                try
                {
                    ProxyConfiguration.UseCustomProxy = Settings.Default.UseCustomProxy;
                    ProxyConfiguration.UseSystemProxy = Settings.Default.UseSystemProxy;
                    // DoNotUseProxy is true only when neither the system proxy nor the custom
                    // proxy is turned on.
                    ProxyConfiguration.DoNotUseProxy = (!Settings.Default.UseSystemProxy && !Settings.Default.UseCustomProxy);
                    // The address is assigned only when one is stored, so a null setting leaves
                    // the control's current address as it is.
                    if (Settings.Default.ProxyAddress != null)
                        ProxyConfiguration.Address = Settings.Default.ProxyAddress;
                    ProxyConfiguration.Username = Settings.Default.ProxyUsername;
                    // The stored proxy password is passed through ModMain.UnScramble before it is
                    // shown in the proxy control.
                    ProxyConfiguration.Password = ModMain.UnScramble(Settings.Default.ProxyPassword);
                    ProxyConfiguration.RequiresCredentials = Settings.Default.ProxyRequiresAuth;
                    // Run after all proxy fields are set, so the OK button's state reflects the
                    // complete proxy configuration.
                    EnableDisableOKByProxySettings();
                }
                catch (Exception ex)
                {
                    Logger.LogError(MethodBase.GetCurrentMethod(), ex, "Setting up proxy configuration");
                }

                try
                {
                    // Each alert option is checked when its flag bit is set in the stored
                    // AlertMode mask.
                    optAlertSnipeResultOnly.Checked = (Settings.Default.AlertMode & (int)eAlertMode.amSnipeResults) != 0;
                    optAlertAllChanges.Checked = (Settings.Default.AlertMode & (int)eAlertMode.amAllChanges) != 0;
                    optAlertMyAuctions.Checked = (Settings.Default.AlertMode & (int)eAlertMode.amMyAuctions) != 0;
                    optAlertOutbid.Checked = (Settings.Default.AlertMode & (int)eAlertMode.amOutbid) != 0;
                    optAlertNone.Checked = (Settings.Default.AlertMode & (int)eAlertMode.amNone) != 0;
                    // The checkbox is the inverse of PlaySound, so a ticked box means sounds are
                    // off.
                    chkDontPlaySounds.Checked = !Settings.Default.PlaySound;
                    // Sound file URIs are shown as local paths. A missing URI shows as an empty
                    // text box.
                    if (Settings.Default.BidChangeSoundFile != null)
                        mstrBidChangeSoundFileName = Settings.Default.BidChangeSoundFile.LocalPath;
                    else
                        mstrBidChangeSoundFileName = "";
                    if (Settings.Default.AuctionWinnerSoundFile != null)
                        mstrAuctionWinnerSoundFileName = Settings.Default.AuctionWinnerSoundFile.LocalPath;
                    else
                        mstrAuctionWinnerSoundFileName = "";
                    txtBidChangeFile.Text = mstrBidChangeSoundFileName;
                    txtWonFile.Text = mstrAuctionWinnerSoundFileName;
                }
                catch (Exception ex)
                {
                    Logger.LogError(MethodBase.GetCurrentMethod(), ex, "Setting up alerts settings");
                }

                int intIndex;
                try
                {
                    // Visible auction-grid columns go into the displayed list in DisplayIndex
                    // order, and hidden ones are added to the available list in collection order.
                    foreach (DataGridViewColumn aucCol in ModMain.Instance.frmAuctionsInstance.AuctionGrid.Columns)
                    {
                        if (aucCol.Visible)
                        {
                            // The insertion point is the list count minus the number of listed
                            // columns with a larger DisplayIndex. For example, if the list holds
                            // columns with indexes 0 and 3, a column with index 2 goes in at 2 − 1
                            // = 1, giving 0, 2, 3.
                            intIndex = lstDisplayedColumns.Items.Count;
                            foreach (DataGridViewColumn lstCol in lstDisplayedColumns.Items)
                            {
                                if (aucCol.DisplayIndex < lstCol.DisplayIndex)
                                    intIndex -= 1;
                            }
                            lstDisplayedColumns.Items.Insert(intIndex, aucCol);
                        }
                        else
                            lstAvailableColumns.Items.Add(aucCol);
                    }
                    lstDisplayedColumns.ValueMember = "HeaderText";
                    lstAvailableColumns.ValueMember = "HeaderText";
                }
                catch (Exception ex)
                {
                    Logger.LogError(MethodBase.GetCurrentMethod(), ex, "Setting up column settings");
                }

                chkDisplayCountdown.Checked = Settings.Default.DisplayCountdown;
                chkAutoResize.Checked = Settings.Default.AutoResizeColumns;
                chkDisplayRatings.Checked = Settings.Default.DisplayUserRating;
                // The font is kept twice: proposedFont can be changed in the dialog, while
                // mOriginalFont keeps the value loaded here.
                proposedFont = Settings.Default.GridFont;
                mOriginalFont = Settings.Default.GridFont;

                try
                {
                    chkDisplayTime.Checked = Settings.Default.DisplayTime;
                    // Shows the resync interval in hours with up to two decimals. For example, 1.5
                    // hours shows "1.5", and a zero interval shows an empty box because the "#"
                    // digits drop a zero value.
                    txtReSynch.Text = Settings.Default.SynchTimeInterval.TotalHours.ToString("#.##");
                    optUseWindowsTimeZoneOffset.Checked = Settings.Default.UseWindowsTimeZoneOffset;
                    optUseUserTimeZoneOffset.Checked = Settings.Default.UseUserTimeZoneOffset;
                    txtUserHoursOffset.Text = Settings.Default.UserTimeZoneOffset.ToString();
                    optTimeAhead.Checked = Settings.Default.UserTimeZoneOffsetAhead;
                    optTimeBehind.Checked = Settings.Default.UserTimeZoneOffsetBehind;
                    // Using the Windows offset disables the manual offset box and the ahead/behind
                    // options, and gives the box the form's background so it looks inactive.
                    // Otherwise all three are enabled and the box turns white.
                    if (optUseWindowsTimeZoneOffset.Checked)
                    {
                        txtUserHoursOffset.Enabled = false;
                        txtUserHoursOffset.BackColor = this.BackColor;

                        optTimeAhead.Enabled = false;
                        optTimeBehind.Enabled = false;
                    }
                    else
                    {
                        txtUserHoursOffset.Enabled = true;
                        txtUserHoursOffset.BackColor = Color.White;

                        optTimeAhead.Enabled = true;
                        optTimeBehind.Enabled = true;
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogError(MethodBase.GetCurrentMethod(), ex, "Setting up Time Synch settings");
                }

                try
                {
                    // useDefaultHomePage is true when the stored home page address is one of the
                    // entries in HomePages.
                    useDefaultHomePage = HomePages.Contains(Settings.Default.BrowserHomePage.AbsoluteUri);
                    txtHomePage.Text = Settings.Default.BrowserHomePage.AbsoluteUri;
                    txtSearchPage.Text = Settings.Default.BrowserSearchPage.AbsoluteUri;
                    chkBrowserSilent.Checked = Settings.Default.BrowserSilent;
                    chkSuspendRefreshWhenBrowserSelected.Checked = Settings.Default.SuspendRefreshWhenBrowserSelected;
                    chkNotifyOnAuctionAddFromBrowser.Checked = Settings.Default.NotifyOnAuctionAddFromBrowser;
                }
                catch (Exception ex)
                {
                    Logger.LogError(MethodBase.GetCurrentMethod(), ex, "Setting up browser configuration");
                }

                // The data and log directories are shown as local file-system paths taken from
                // their stored URIs.
                txtDataDirectory.Text = Settings.Default.SentryDataDirectory.LocalPath;
                txtLogFileLocation.Text = Settings.Default.LogDirectory.LocalPath;
                txtLogFileLocation.Enabled = true;
        }
    }
}
