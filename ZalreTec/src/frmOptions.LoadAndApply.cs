/*
 * Copies the choices made in the options dialog into the application's persisted settings, and
 * handles the dialog's colour, column, search-page and font buttons and its load. On load,
 * Form_Load sizes the tab control, fills the controls from the settings, records the original
 * values and lists the current user's eBay IDs, keeping their credentials in a dictionary.
 * ApplyControlsToSettings reads the controls back. It compares most values with the saved setting
 * and writes and logs only those that differ. The colour, refresh, snipe, alert and data-directory
 * sections each run in their own try block, so an exception in one is logged and the later
 * sections still run. The colour buttons repaint the auctions form at once and call
 * CheckDefaultColors, which keeps the "default colours" box and the stored custom colours in step
 * with the swatches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Management;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ZalreTec
{
    public partial class frmOptions : Form
    {
        /// <summary>
        /// Writes every option shown in the dialog into Properties.Settings.Default; nothing here
        /// calls Save. Each boolean option is compared with its checkbox and written, with a log
        /// line, only when the two differ. The preferred eBay site and the URL list are exceptions:
        /// both are assigned on every call.
        /// </summary>
        private void ApplyControlsToSettings()
        {
            // The proposed URL list replaces the setting on every call, with no comparison and no
            // log line.
            SettingsManager.UrlsSetting = proposedURLs;
            TimeSpan RefreshInterval;
            // Holds a caught exception only so it can be handed to Logger.LogError.
            Exception excep;

            // apply color choices to the main form
            try
            {
                // The colour block runs only when at least one swatch differs from its saved
                // colour. If all four match the saved colours, nothing is written, whatever the
                // state of chkDefaultColors.
                if (lblHighBidderColor.BackColor != Properties.Settings.Default.HighBidderColor
                        || lblBelowReserveColor.BackColor != Properties.Settings.Default.BelowReserveColor
                        || lblOutBidColor.BackColor != Properties.Settings.Default.OutBidColor
                        || lblPendingColor.BackColor != Properties.Settings.Default.PendingBidColor)
                {
                    // A ticked default box overrides the swatches with the fixed default colours.
                    // These are the same four RGB values that CheckDefaultColors tests against.
                    if (chkDefaultColors.Checked)
                    {
                        Properties.Settings.Default.HighBidderColor = Color.FromArgb(128, 255, 128);
                        Properties.Settings.Default.BelowReserveColor = Color.FromArgb(128, 255, 255);
                        Properties.Settings.Default.OutBidColor = Color.FromArgb(255, 128, 128);
                        Properties.Settings.Default.PendingBidColor = Color.FromArgb(255, 255, 128);
                        Logger.LogInformation(MethodBase.GetCurrentMethod(), "Setting default color", LogCategory.ApplyingOptions);
                    }
                    else
                    {
                        // Custom colours are read straight from the swatch labels' BackColor,
                        // which the colour buttons have already set.
                        Properties.Settings.Default.HighBidderColor = lblHighBidderColor.BackColor;
                        Properties.Settings.Default.BelowReserveColor = lblBelowReserveColor.BackColor;
                        Properties.Settings.Default.OutBidColor = lblOutBidColor.BackColor;
                        Properties.Settings.Default.PendingBidColor = lblPendingColor.BackColor;
                        Logger.LogInformation(MethodBase.GetCurrentMethod(), "Setting custom colors: " + lblHighBidderColor.BackColor + ", " + lblBelowReserveColor.BackColor + ", " + lblOutBidColor.BackColor + ", " + lblPendingColor.BackColor, LogCategory.ApplyingOptions);
                    }
                }
            }
            catch (Exception ex)
            {
                excep = ex;
                Logger.LogError(MethodBase.GetCurrentMethod(), excep, "Applying Color Settings");
            }

            // refresh rate
            try
            {
                // The interval starts from the saved value, so a box that fails to parse keeps
                // that part of the saved time. For example, with a saved time of 0:05:30, minutes
                // "2" and seconds "abc", the result is 0:02:30. If both boxes fail, nothing is
                // written.
                RefreshInterval = Properties.Settings.Default.RefreshWaitTime;
                UInt32 lngMinutes, lngSeconds;
                // UInt32.TryParse rejects blank, negative and non-numeric text. TimeSpan carries
                // seconds over into minutes, so minutes "1" with seconds "90" becomes 00:02:30.
                if (UInt32.TryParse(txtMinutes.Text.Trim(), out lngMinutes))
                {
                    if (UInt32.TryParse(txtSeconds.Text.Trim(), out lngSeconds))
                        RefreshInterval = new TimeSpan(0, (int)lngMinutes, (int)lngSeconds);
                    else
                        RefreshInterval = new TimeSpan(0, (int)lngMinutes, Properties.Settings.Default.RefreshWaitTime.Seconds);
                }
                else
                {
                    if (UInt32.TryParse(txtSeconds.Text.Trim(), out lngSeconds))
                        RefreshInterval = new TimeSpan(0, Properties.Settings.Default.RefreshWaitTime.Minutes, (int)lngSeconds);
                }
                // A changed interval is saved and logged, and ModMain.glngRefreshCount is reset to
                // zero. An unchanged interval leaves the counter alone.
                if (!RefreshInterval.Equals(Properties.Settings.Default.RefreshWaitTime))
                {
                    Logger.LogInformation(MethodBase.GetCurrentMethod(), "Setting new refresh interval: Prior: '" + Properties.Settings.Default.RefreshWaitTime + "' New: '" + RefreshInterval + "'", LogCategory.ApplyingOptions);
                    Properties.Settings.Default.RefreshWaitTime = RefreshInterval;
                    ModMain.glngRefreshCount = 0;
                }
            }
            catch (Exception ex)
            {
                excep = ex;
                Logger.LogError(MethodBase.GetCurrentMethod(), excep, "Updating Refresh Interval");
            }

            // default snipe time
            try
            {
                // Follows the same parsing rules as the refresh interval, but uses the snipe-time
                // boxes and DefaultSnipeTime. The RefreshInterval local is reused here only as a
                // temporary value.
                RefreshInterval = Properties.Settings.Default.DefaultSnipeTime;
                UInt32 lngMinutes, lngSeconds;
                if (UInt32.TryParse(txtDefaultSnipeMinutes.Text.Trim(), out lngMinutes))
                {
                    if (UInt32.TryParse(txtDefaultSnipeSeconds.Text.Trim(), out lngSeconds))
                    {
                        RefreshInterval = new TimeSpan(0, (int)lngMinutes, (int)lngSeconds);
                    }
                    else
                        RefreshInterval = new TimeSpan(0, (int)lngMinutes, Properties.Settings.Default.DefaultSnipeTime.Seconds);
                }
                else
                {
                    if (UInt32.TryParse(txtDefaultSnipeSeconds.Text.Trim(), out lngSeconds))
                    {
                        RefreshInterval = new TimeSpan(0, Properties.Settings.Default.DefaultSnipeTime.Minutes, (int)lngSeconds);
                    }
                }
                // A new snipe time is written only when it differs. Unlike the refresh interval,
                // no counter is reset.
                if (!RefreshInterval.Equals(Properties.Settings.Default.DefaultSnipeTime))
                {
                    Logger.LogInformation(MethodBase.GetCurrentMethod(), "Setting new snipe delay interval: Prior: '" + Properties.Settings.Default.DefaultSnipeTime + "' New: '" + RefreshInterval + "'", LogCategory.ApplyingOptions);
                    Properties.Settings.Default.DefaultSnipeTime = RefreshInterval;
                }
            }
            catch (Exception ex)
            {
                excep = ex;
                Logger.LogError(MethodBase.GetCurrentMethod(), excep, "Updating default snipe time");
            }

            //  who do we alert
            try
            {
                // The alert mode is the sum of the AlertModes values of every ticked option. With
                // none ticked it stays 0. The sum is then compared with the saved AlertMode.
                UInt16 alertmode = 0;
                if (optAlertSnipeResultOnly.Checked)
                    alertmode += (UInt16)SettingsManager.AlertModes.Snipe;
                if (optAlertAllChanges.Checked)
                    alertmode += (UInt16)SettingsManager.AlertModes.AllBids;
                if (optAlertMyAuctions.Checked)
                    alertmode += (UInt16)SettingsManager.AlertModes.MyAuctions;
                if (optAlertOutbid.Checked)
                    alertmode += (UInt16)SettingsManager.AlertModes.OutBid;
                if (optAlertNone.Checked)
                    alertmode += (UInt16)SettingsManager.AlertModes.Silent;
                if (!(alertmode == Properties.Settings.Default.AlertMode))
                {
                    Logger.LogInformation(MethodBase.GetCurrentMethod(), "Alert Mode changing from " + Properties.Settings.Default.AlertMode + " to " + alertmode, LogCategory.ApplyingOptions);
                    Properties.Settings.Default.AlertMode = alertmode;
                }

                // PlaySound is stored as the inverse of chkDontPlaySounds, so equality here means
                // the two disagree. For example, PlaySound true with the box ticked (true) sets
                // PlaySound to false.
                if (Properties.Settings.Default.PlaySound == chkDontPlaySounds.Checked)
                {
                    Logger.LogInformation(MethodBase.GetCurrentMethod(), "Playing sound switched to " + (!chkDontPlaySounds.Checked).ToString(), LogCategory.ApplyingOptions);
                    Properties.Settings.Default.PlaySound = !chkDontPlaySounds.Checked;
                }

                // A new sound file is taken when a name is given that is not the saved file (or none
                // is saved). The comparison uses LocalPath, so the same path given as a file URI
                // counts as unchanged.
                if (!string.IsNullOrEmpty(mstrBidChangeSoundFileName.Trim()) && Properties.Settings.Default.BidChangeSoundFile?.LocalPath != mstrBidChangeSoundFileName)
                {
                    Logger.LogInformation(MethodBase.GetCurrentMethod(), "Changing Alert Sound file from '" + Properties.Settings.Default.BidChangeSoundFile?.LocalPath + "' to '" + mstrBidChangeSoundFileName + "'", LogCategory.ApplyingOptions);
                    // new Uri throws on a relative or malformed path. The catch below then logs
                    // it, and the winner-sound step after it is skipped.
                    Properties.Settings.Default.BidChangeSoundFile = new Uri(mstrBidChangeSoundFileName);
                }

                // Same rule as the bid-change sound. A blank name leaves the setting as it is.
                if (!string.IsNullOrEmpty(mstrAuctionWinnerSoundFileName.Trim()) && Properties.Settings.Default.AuctionWinnerSoundFile?.LocalPath != mstrAuctionWinnerSoundFileName)
                {
                    Logger.LogInformation(MethodBase.GetCurrentMethod(), "Changing Won Sound file from '" + Properties.Settings.Default.AuctionWinnerSoundFile?.LocalPath + "' to '" + mstrAuctionWinnerSoundFileName + "'", LogCategory.ApplyingOptions);
                    Properties.Settings.Default.AuctionWinnerSoundFile = new Uri(mstrAuctionWinnerSoundFileName);
                }
            }
            catch (Exception ex)
            {
                excep = ex;
                Logger.LogError(MethodBase.GetCurrentMethod(), excep, "Updating Alert Settings");
            }

            // data director and log folder
            try
            {
                // new Uri throws when the text is blank or not an absolute path or URI. The catch
                // then logs the error and leaves the directory setting as it was. A local path
                // such as a drive path becomes a file URI.
                Uri NewDataDirectory = new Uri(txtDataDirectory.Text.Trim());
                Uri PreviousDataDirectory = Properties.Settings.Default.SentryDataDirectory;
                if (!Properties.Settings.Default.SentryDataDirectory.Equals(NewDataDirectory))
                {
                    Logger.LogInformation(MethodBase.GetCurrentMethod(), "Changing Data directory from '" + Properties.Settings.Default.SentryDataDirectory.LocalPath + "' to '" + NewDataDirectory.LocalPath + "'", LogCategory.ApplyingOptions);
                    Properties.Settings.Default.SentryDataDirectory = NewDataDirectory;
                    // The setting is switched before the files are moved. MoveDataFiles receives
                    // local paths on both sides, and its out result is discarded.
                    FileSystemAccessLayer.MoveDataFiles(PreviousDataDirectory.LocalPath, NewDataDirectory.LocalPath, out _);
                }
            }
            catch (Exception ex)
            {
                excep = ex;
                Logger.LogError(MethodBase.GetCurrentMethod(), excep, "Updating Data and log folder configuration");
            }

            // The simple toggles below are not wrapped in try blocks. Each one is compared with
            // its checkbox and written and logged only on change.
            if (!(Properties.Settings.Default.ShowIcons == chkShowIcons.Checked))
            {
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Show Note Icon changed to " + chkShowIcons.Checked.ToString(), LogCategory.ApplyingOptions);
                Properties.Settings.Default.ShowIcons = chkShowIcons.Checked;
            }

            if (!(Properties.Settings.Default.ConfirmDelete == chkConfirmDelete.Checked))
            {
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Confirm Deletions changed to " + chkConfirmDelete.Checked.ToString(), LogCategory.ApplyingOptions);
                Properties.Settings.Default.ConfirmDelete = chkConfirmDelete.Checked;
            }

            if (!(Properties.Settings.Default.AskToTrackProfit == chkAskProfit.Checked))
            {
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "AskToTrackProfit changed to " + chkAskProfit.Checked.ToString(), LogCategory.ApplyingOptions);
                Properties.Settings.Default.AskToTrackProfit = chkAskProfit.Checked;
            }

            if (!(Properties.Settings.Default.AutomaticLogin == AutomaticLogin.Checked))
            {
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Automatic Login changed to " + AutomaticLogin.Checked.ToString(), LogCategory.ApplyingOptions);
                Properties.Settings.Default.AutomaticLogin = AutomaticLogin.Checked;
            }

            if (!(Properties.Settings.Default.AutomaticUpdateCheck == AutomaticUpdate.Checked))
            {
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Automatic Update changed to " + AutomaticUpdate.Checked.ToString(), LogCategory.ApplyingOptions);
                Properties.Settings.Default.AutomaticUpdateCheck = AutomaticUpdate.Checked;
            }

            if (!(Properties.Settings.Default.OpenURLsInSameBrowser == optOpenBrowserSame.Checked))
            {
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "OpenURLsInSameBrowser changed to " + optOpenBrowserSame.Checked.ToString(), LogCategory.ApplyingOptions);
                Properties.Settings.Default.OpenURLsInSameBrowser = optOpenBrowserSame.Checked;
            }

            if (!(Properties.Settings.Default.FastLoad == chkFastLoad.Checked))
            {
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Fast Load changed to " + chkFastLoad.Checked.ToString(), LogCategory.ApplyingOptions);
                Properties.Settings.Default.FastLoad = chkFastLoad.Checked;
            }

            if (!(Properties.Settings.Default.WarnOfSnipesOnExit == chkPendingSnipeWarning.Checked))
            {
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Warn Of Snipes on exit changed to " + chkPendingSnipeWarning.Checked.ToString(), LogCategory.ApplyingOptions);
                Properties.Settings.Default.WarnOfSnipesOnExit = chkPendingSnipeWarning.Checked;
            }

            if (!(Properties.Settings.Default.MinimizeOnCloseButton == chkMinOnClose.Checked))
            {
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "MinimizeOnCloseButton changed to " + chkMinOnClose.Checked.ToString(), LogCategory.ApplyingOptions);
                Properties.Settings.Default.MinimizeOnCloseButton = chkMinOnClose.Checked;
            }

            if (!(Properties.Settings.Default.ShowUSDConversion == chkShowUSDConversion.Checked))
            {
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Show USD Conversion changed to " + chkShowUSDConversion.Checked.ToString(), LogCategory.ApplyingOptions);
                Properties.Settings.Default.ShowUSDConversion = chkShowUSDConversion.Checked;
            }

            // This compares against the value recorded when the dialog opened, not against the
            // saved setting. The setting is changed only if SetRunAtSystemBoot reports success. On
            // failure the user sees a warning and LaunchOnWindowsStart keeps its old value.
            if (!(originalLaunchOnWindowsStart == chkLaunchOnWindowsStart.Checked))
            {
                try
                {
                    if (!SettingsManager.SetRunAtSystemBoot(chkLaunchOnWindowsStart.Checked))
                        MessageBox.Show("Due to a permissions error, ZalreTec was unable to alter the Windows setting for running on startup", "Unable to alter startup setting", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else
                    {
                        Logger.LogInformation(MethodBase.GetCurrentMethod(), "Launch on Windows start changed to " + chkLaunchOnWindowsStart.Checked.ToString(), LogCategory.ApplyingOptions);
                        Properties.Settings.Default.LaunchOnWindowsStart = chkLaunchOnWindowsStart.Checked;
                    }
                }
                catch (Exception ex)
                {
                    excep = ex;
                    Logger.LogError(MethodBase.GetCurrentMethod(), excep, "Updating Launch on Windows start setting");
                }
            }

            if (!(Properties.Settings.Default.DisplayCountdown == chkDisplayCountdown.Checked))
            {
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Display Countdown changed to " + chkDisplayCountdown.Checked.ToString(), LogCategory.ApplyingOptions);
                Properties.Settings.Default.DisplayCountdown = chkDisplayCountdown.Checked;
            }

            if (!(Properties.Settings.Default.DisplayUserRating == chkDisplayRatings.Checked))
            {
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Display User Rating changed to " + chkDisplayRatings.Checked.ToString(), LogCategory.ApplyingOptions);
                Properties.Settings.Default.DisplayUserRating = chkDisplayRatings.Checked;
            }

            // The selected index maps to a site code by list position and is written on every
            // call, without a log line. The home page is overwritten with that site's address only
            // when useDefaultHomePage is set. Any index outside 0–15, including -1 for no
            // selection, falls through to US.
            switch (cboEbaySite.SelectedIndex)
            {
                case 0:     // US
                    Properties.Settings.Default.PreferredEbaySite = "US";
                    if (useDefaultHomePage)
                        Properties.Settings.Default.BrowserHomePage = new Uri("http://www.ebay.com");
                    break;
                case 1:     // UK
                    Properties.Settings.Default.PreferredEbaySite = "UK";
                    if (useDefaultHomePage)
                        Properties.Settings.Default.BrowserHomePage = new Uri("http://www.ebay.co.uk");
                    break;
                case 2:     // CA
                    Properties.Settings.Default.PreferredEbaySite = "CA";
                    if (useDefaultHomePage)
                        Properties.Settings.Default.BrowserHomePage = new Uri("http://www.ebay.ca");
                    break;
                case 3:     // AU
                    Properties.Settings.Default.PreferredEbaySite = "AU";
                    if (useDefaultHomePage)
                        Properties.Settings.Default.BrowserHomePage = new Uri("http://www.ebay.com.au");
                    break;
                case 4:     // DE
                    Properties.Settings.Default.PreferredEbaySite = "DE";
                    if (useDefaultHomePage)
                        Properties.Settings.Default.BrowserHomePage = new Uri("http://www.ebay.de");
                    break;
                case 5:     // IT
                    Properties.Settings.Default.PreferredEbaySite = "IT";
                    if (useDefaultHomePage)
                        Properties.Settings.Default.BrowserHomePage = new Uri("http://www.ebay.it");
                    break;
                case 6:     // AT
                    Properties.Settings.Default.PreferredEbaySite = "AT";
                    if (useDefaultHomePage)
                        Properties.Settings.Default.BrowserHomePage = new Uri("http://www.ebay.at");
                    break;
                case 7:     // FR
                    Properties.Settings.Default.PreferredEbaySite = "FR";
                    if (useDefaultHomePage)
                        Properties.Settings.Default.BrowserHomePage = new Uri("http://www.ebay.fr");
                    break;
                case 8:     // BENL
                    Properties.Settings.Default.PreferredEbaySite = "BENL";
                    if (useDefaultHomePage)
                        Properties.Settings.Default.BrowserHomePage = new Uri("http://www.benl.ebay.be");
                    break;
                case 9:     // BEFR
                    Properties.Settings.Default.PreferredEbaySite = "BEFR";
                    if (useDefaultHomePage)
                        Properties.Settings.Default.BrowserHomePage = new Uri("http://www.befr.ebay.be");
                    break;
                case 10:    // NL
                    Properties.Settings.Default.PreferredEbaySite = "NL";
                    if (useDefaultHomePage)
                        Properties.Settings.Default.BrowserHomePage = new Uri("http://www.ebay.nl");
                    break;
                case 11:    // ES
                    Properties.Settings.Default.PreferredEbaySite = "ES";
                    if (useDefaultHomePage)
                        Properties.Settings.Default.BrowserHomePage = new Uri("http://www.es.ebay.com");
                    break;
                case 12:    // CH
                    Properties.Settings.Default.PreferredEbaySite = "CH";
                    if (useDefaultHomePage)
                        Properties.Settings.Default.BrowserHomePage = new Uri("http://www.ebay.ch");
                    break;
                case 13:    // IE
                    Properties.Settings.Default.PreferredEbaySite = "IE";
                    if (useDefaultHomePage)
                        Properties.Settings.Default.BrowserHomePage = new Uri("http://www.ebay.ie");
                    break;
                case 14:    // IN
                    Properties.Settings.Default.PreferredEbaySite = "IN";
                    if (useDefaultHomePage)
                        Properties.Settings.Default.BrowserHomePage = new Uri("http://www.ebay.in");
                    break;
                case 15:    // PL
                    Properties.Settings.Default.PreferredEbaySite = "PL";
                    if (useDefaultHomePage)
                        Properties.Settings.Default.BrowserHomePage = new Uri("http://www.ebay.pl");
                    break;
                default:    // US
                    Properties.Settings.Default.PreferredEbaySite = "US";
                    if (useDefaultHomePage)
                        Properties.Settings.Default.BrowserHomePage = new Uri("http://www.ebay.com");
                    break;
            }

            if (!(Properties.Settings.Default.SuspendRefreshWhenBrowserSelected == chkSuspendRefreshWhenBrowserSelected.Checked))
            {
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Suspend Refresh When Browser Selected changed to " + chkSuspendRefreshWhenBrowserSelected.Checked.ToString(), LogCategory.ApplyingOptions);
                Properties.Settings.Default.SuspendRefreshWhenBrowserSelected = chkSuspendRefreshWhenBrowserSelected.Checked;
            }

            if (!(Properties.Settings.Default.NotifyOnAuctionAddFromBrowser == chkNotifyOnAuctionAddFromBrowser.Checked))
            {
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Notify On Auction Add From Browser changed to " + chkNotifyOnAuctionAddFromBrowser.Checked.ToString(), LogCategory.ApplyingOptions);
                Properties.Settings.Default.NotifyOnAuctionAddFromBrowser = chkNotifyOnAuctionAddFromBrowser.Checked;
            }

            // A custom home page is taken only when the default home page is not in use and the
            // trimmed text differs from the stored AbsoluteUri. Uri.TryCreate must also accept the
            // text as absolute, so text that does not parse is ignored without a log line.
            Uri newValue;
            if (!useDefaultHomePage && Properties.Settings.Default.BrowserHomePage.AbsoluteUri != txtHomePage.Text.Trim() && Uri.TryCreate(txtHomePage.Text.Trim(), UriKind.Absolute, out newValue))
            {
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Browser home page changed from '" + Properties.Settings.Default.BrowserHomePage.AbsoluteUri + "' to '" + newValue.AbsoluteUri + "'", LogCategory.ApplyingOptions);
                Properties.Settings.Default.BrowserHomePage = newValue;
            }

            // Same rule as the home page, but it applies whatever useDefaultHomePage says.
            if (Properties.Settings.Default.BrowserSearchPage.AbsoluteUri != txtSearchPage.Text.Trim() && Uri.TryCreate(txtSearchPage.Text.Trim(), UriKind.Absolute, out newValue))
            {
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Browser search page changed from '" + Properties.Settings.Default.BrowserSearchPage.AbsoluteUri + "' to '" + newValue.AbsoluteUri + "'", LogCategory.ApplyingOptions);
                Properties.Settings.Default.BrowserSearchPage = newValue;
            }

            if (!(Properties.Settings.Default.BrowserSilent == chkBrowserSilent.Checked))
            {
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Silent Browser setting Changed from " + Properties.Settings.Default.BrowserSilent + " to " + chkBrowserSilent.Checked, LogCategory.ApplyingOptions);
                Properties.Settings.Default.BrowserSilent = chkBrowserSilent.Checked;
            }
        }

        /// <summary>
        /// Preloads the dialog with the current swatch and ignores the dialog result. After Cancel
        /// the dialog still holds the preloaded colour, so the swatch keeps its value.
        /// </summary>
        private void cmdOutBidColor_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                colorDialog.Color = lblOutBidColor.BackColor;
                colorDialog.ShowDialog(this);
                lblOutBidColor.BackColor = colorDialog.Color;
                // The auctions form is repainted with the new colour at once, before
                // ApplyControlsToSettings saves anything.
                ModMain.Instance.frmAuctionsInstance.OutBidColor = colorDialog.Color;
                // Re-evaluates whether the four swatches now match the defaults, and stores them
                // as custom colours if they do not.
                CheckDefaultColors();
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Same flow as the outbid colour button, applied to the pending-bid swatch and the
        /// auctions form's PendingBidColor.
        /// </summary>
        private void cmdPendingColor_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                colorDialog.Color = lblPendingColor.BackColor;
                colorDialog.ShowDialog(this);
                lblPendingColor.BackColor = colorDialog.Color;
                ModMain.Instance.frmAuctionsInstance.PendingBidColor = colorDialog.Color;
                CheckDefaultColors();
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), ex);
            }
        }

        private void cmdRemoveColumn_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                // Moves the selected entry from the displayed list back to the available list.
                MoveSelectedColumn(lstDisplayedColumns, lstAvailableColumns);
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Rebuilds both column lists from AuctionColumnsSettingsDefault. The grid's columns are
        /// not changed here; only the two list boxes are.
        /// </summary>
        private void cmdResetColumns_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                // resets the columns back to default
                System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
                // The empty collection created above is discarded at once and replaced by the
                // stored default collection.
                columns = Properties.Settings.Default.AuctionColumnsSettingsDefault;

                string[] sortedColumns = new string[columns.Count];
                columns.CopyTo(sortedColumns, 0);
                // Each entry is sorted as a whole string, so the order of the lists follows each
                // entry's leading text, not its column index.
                Array.Sort(sortedColumns);

                // Both lists are cleared before parsing. If a bad entry throws partway through,
                // the lists stay partly filled.
                lstDisplayedColumns.Items.Clear();
                lstAvailableColumns.Items.Clear();

                for (int i = 0; i < sortedColumns.Length; i++)
                {
                    // Each entry is comma-separated: field 2 is parsed as a bool meaning
                    // "displayed", and field 3 as an index into AuctionGrid.Columns. For example,
                    // "a,b,True,4" puts grid column 4 in the displayed list. An entry with fewer
                    // than four fields, or a field that fails to parse, throws and is caught
                    // below.
                    string[] thisColumn = sortedColumns[i].Split(',');
                    int thisColIndex = int.Parse(thisColumn[3]);
                    bool wasDisplayed = bool.Parse(thisColumn[2]);
                    if (wasDisplayed)
                    {
                        lstDisplayedColumns.Items.Add(ModMain.Instance.frmAuctionsInstance.AuctionGrid.Columns[thisColIndex]);
                    }
                    else
                        lstAvailableColumns.Items.Add(ModMain.Instance.frmAuctionsInstance.AuctionGrid.Columns[thisColIndex]);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), ex);
            }
        }

        private void cmdSearchCurrent_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                // Copies the address shown in the auctions form's address box into the search-page
                // box. It is saved only later, by ApplyControlsToSettings.
                txtSearchPage.Text = ModMain.Instance.frmAuctionsInstance.cboAddress.Text;
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), ex);
            }
        }

        private void cmdSearchDefault_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                // Only fills the text box. The URL is saved later, and only if Uri.TryCreate
                // accepts it as absolute.
                txtSearchPage.Text = "http://pages.ebay.com/search/items/basicsearch.html";
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), ex);
            }
        }

        private void cmdChangeFont_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                // Preloads the dialog with proposedFont. After OK, fontDialog_Apply adjusts the
                // style and writes GridFont, and proposedFont takes the adjusted font. After any
                // other result, GridFont is set back to proposedFont.
                fontDialog.Font = proposedFont;
                if (fontDialog.ShowDialog() == DialogResult.OK)
                {
                    fontDialog_Apply(this, eventArgs);
                    proposedFont = fontDialog.Font;
                }
                else
                    Properties.Settings.Default.GridFont = proposedFont;
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Removes bold from the chosen font. Bold italic becomes plain italic, and bold alone
        /// becomes regular. Any other style, such as italic or underline, is kept as chosen.
        /// Rebuilding with a single style also drops underline and strikeout, so bold underline
        /// becomes regular. The result goes to the URL grid's cells and to GridFont.
        /// </summary>
        private void fontDialog_Apply(System.Object eventSender, System.EventArgs eventArgs)
        {
            Font newFont;
            if (fontDialog.Font.Italic && fontDialog.Font.Bold)
                newFont = new Font(fontDialog.Font, FontStyle.Italic);
            else if (fontDialog.Font.Bold)
                newFont = new Font(fontDialog.Font, FontStyle.Regular);
            else
                newFont = fontDialog.Font;

            fontDialog.Font = newFont;
            dgvURLs.DefaultCellStyle.Font = newFont;
            Properties.Settings.Default.GridFont = newFont;
        }

        private void Form_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                // The order is: size the tabs, fill the static controls, copy the settings into
                // the controls, then record the original values. The eBay ID list is filled last.
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "@@@@@@@@@@ Displaying Options screen @@@@@@@@@@", LogCategory.InterfaceChange);
                // The width is the general panel's width plus 17. The height is the panel's height
                // plus the tab header overhead (control height minus page height), plus 5. For
                // example, a 400×300 panel, a 350 control height and a 324 page height give
                // 417×331.
                tabControl.Size = new Size(GeneralTabPanel.Size.Width + 17, GeneralTabPanel.Size.Height + (tabControl.Height - tpGeneral.Size.Height) + 5);
                InitializeStaticControls();
                ApplySettingsToControls();
                RecordOriginalSettings();
                dgvURLs.ScrollBars = ScrollBars.Vertical;

                try
                {
                    // A fresh dictionary from username to password is built on each load.
                    // StringDictionary keys ignore case, and Add throws on a repeated key. That
                    // would end this listing early, but the rest of the load goes on.
                    mstrCredentials = new System.Collections.Specialized.StringDictionary();
                    AccountsDataSet.EbayIdRow[] ebayIds = _accountController.CurrentUser.GetEbayIdRows();
                    if (ebayIds.Length > 0)
                    {
                        foreach (AccountsDataSet.EbayIdRow ebayId in ebayIds)
                        {
                            // Deleted and detached rows are skipped. Reading the fields of a
                            // deleted row throws.
                            if (ebayId.RowState != DataRowState.Deleted && ebayId.RowState != DataRowState.Detached)
                            {
                                mstrCredentials.Add(ebayId.Username, ebayId.Password);
                                // The user's default ID is listed with a suffix and selected, and
                                // its plain username is kept in mstrDefaultID.
                                if (ebayId.Username == _accountController.CurrentUser.DefaultEBayIdUsername)
                                {
                                    int indx = lstEbayIDs.Items.Add(ebayId.Username + " (default ID)");
                                    mstrDefaultID = ebayId.Username;
                                    lstEbayIDs.SetSelected(indx, true);
                                }
                                else
                                {
                                    lstEbayIDs.Items.Add(ebayId.Username);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Exception excep = ex;
                    Logger.LogError(MethodBase.GetCurrentMethod(), excep, "Settings up eBay ids");
                }
                // Calls the tab-selected handler directly for the general tab, with index 0.
                tabControl_Selected(this, new TabControlEventArgs(tpGeneral, 0, TabControlAction.Selected));
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Ticks chkDefaultColors only when all four swatches equal the fixed default colours used
        /// in ApplyControlsToSettings. Otherwise it stores the swatches as the custom colours and
        /// unticks the box.
        /// </summary>
        private void CheckDefaultColors()
        {
            try
            {
                if (lblHighBidderColor.BackColor == Color.FromArgb(128, 255, 128)
                        && lblBelowReserveColor.BackColor == Color.FromArgb(128, 255, 255)
                        && lblOutBidColor.BackColor == Color.FromArgb(255, 128, 128)
                        && lblPendingColor.BackColor == Color.FromArgb(255, 255, 128))
                {
                    chkDefaultColors.Checked = true;
                }
                else
                {
                    // Unticking puts back the saved colours, so the swatches now shown are saved first.
                    mHighBidderColor = lblHighBidderColor.BackColor;
                    // The custom-colour fields are overwritten every time the swatches differ from
                    // the defaults, so they always hold the most recent non-default set.
                    mBelowReserveColor = lblBelowReserveColor.BackColor;
                    mOutBidColor = lblOutBidColor.BackColor;
                    mPendingColor = lblPendingColor.BackColor;
                    chkDefaultColors.Checked = false;
                }
            }
            catch (Exception ex)
            {
                Exception excep = ex;
                // Errors are only logged, so the checkbox and stored colours may stay as they were
                // before the call.
                Logger.LogError(MethodBase.GetCurrentMethod(), excep);
            }
        }

    }
}
