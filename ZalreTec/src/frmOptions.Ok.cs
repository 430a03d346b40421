/*
 * This is the OK handler of the options dialog. It copies the dialog's controls into the
 * application settings in separate sections: column layout, eBay account credentials, resynch
 * interval and time zone, proxy, end-time format, log folder and log level. Each section has its
 * own try/catch that logs the error and moves on, so a failure in one section leaves the sections
 * after it to run. The proxy section detects changes by comparing the current values with the
 * original* fields. The account section reads the mstrCredentials and mstrDefaultID fields. Only
 * after all sections does it refresh the auctions form, save the settings and close the dialog.
 */
#region

using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ZalreTec.Properties;

#endregion

namespace ZalreTec
{
    public partial class frmOptions : Form
    {
        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                // This call sits outside every inner try block. If it throws, control goes to the
                // outer catch, which closes the form without reaching Settings.Default.Save().
                ApplyControlsToSettings();
                try
                {
                    // i is declared outside the loop because it is reused afterwards. After this
                    // loop it equals the number of displayed columns, which becomes the first
                    // display index for the hidden columns.
                    int i;
                    for (i = 0; i < lstDisplayedColumns.Items.Count; i++)
                    {
                        var col = (DataGridViewColumn)lstDisplayedColumns.Items[i];
                        col.Visible = true;
                        col.DisplayIndex = i;
                        // Resetting to NotSet clears any earlier Fill, so after the loop only the
                        // last displayed column can be set to fill.
                        col.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                    }
                    Settings.Default.AutoResizeColumns = chkAutoResize.Checked;
                    // The i > 0 check skips this step when the displayed list is empty. With 3
                    // displayed columns, item 2 gets Fill and stretches to take the remaining grid
                    // width.
                    if (i > 0)
                    {
                        var lastCol = (DataGridViewColumn)lstDisplayedColumns.Items[i - 1];
                        lastCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    }
                    var j = 0;
                    // Hidden columns continue the numbering after the visible ones. With 3
                    // displayed and 2 available columns, i runs from 3 to 4 while j reads
                    // available items 0 and 1.
                    for (; i < lstDisplayedColumns.Items.Count + lstAvailableColumns.Items.Count; i++)
                    {
                        var col = (DataGridViewColumn)lstAvailableColumns.Items[j];
                        col.Visible = false;
                        col.DisplayIndex = i;
                        j++;
                    }
					// Saving happens after both loops, so the stored layout reflects the new
					// visibility and order.
					ModMain.Instance.frmAuctionsInstance.SaveColumnSettings();
                }
                catch (Exception ex)
                {
                    Logger.LogError(MethodBase.GetCurrentMethod(), ex, "Updating Column Configuration");
                }
                try
                {
                    // When mstrCredentials is null, the whole account sync is skipped and the
                    // database is not touched.
                    if (mstrCredentials != null)
                    {
                        Logger.LogInformation(MethodBase.GetCurrentMethod(), "Checking for changes in the eBay accounts of '" + _accountController.CurrentUser.Username + "'. This user has " + _accountController.CurrentUser.GetEbayIdRows().Length + " eBay accounts.", LogCategory.SentryAccountSetup | LogCategory.ApplyingOptions);
                        //Delete eBay ids that have been removed
                        foreach (AccountsDataSet.EbayIdRow eachEbayRow in _accountController.CurrentUser.GetEbayIdRows())
                        {
                            // Deleted and Detached rows are skipped, because ADO.NET throws when
                            // reading the current field values of a deleted row.
                            if (eachEbayRow.RowState != DataRowState.Deleted && eachEbayRow.RowState != DataRowState.Detached)
                            {
                                // First pass: any live account row whose username is not a key in
                                // the dictionary is marked for deletion.
                                if (!mstrCredentials.ContainsKey(eachEbayRow.Username))
                                {
                                    Logger.LogInformation(MethodBase.GetCurrentMethod(), "Removing eBay id " + eachEbayRow.Username, LogCategory.SentryAccountSetup | LogCategory.ApplyingOptions);
                                    eachEbayRow.Delete();
                                }
                            }
                        }

                        //Update eBay ids that have changed or added new ones
                        foreach (string eachId in mstrCredentials.Keys)
                        {
                            // Second pass: a dictionary key with no live row is added as a new
                            // account, and an existing row whose password differs gets the new
                            // password.
                            AccountsDataSet.EbayIdRow ebayRow = _accountController.CurrentUser.GetEbayRow(eachId);
                            if (ebayRow == null || ebayRow.RowState == DataRowState.Detached || ebayRow.RowState == DataRowState.Deleted)
                            {
                                ebayRow = _accountController.AddEbayAccount(eachId, mstrCredentials[eachId]);
                            }
                            else if (ebayRow.Password != mstrCredentials[eachId])
                            {
                                // This message is built before the assignment, so the length it
                                // logs is that of the old password.
                                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Updating eBay id " + ebayRow.Username + " password to a " + ebayRow.Password.Length + "character password", LogCategory.SentryAccountSetup | LogCategory.ApplyingOptions);
                                ebayRow.Password = mstrCredentials[eachId];
                            }
                            // The default ID is set only when this row's username matches
                            // mstrDefaultID and the row is still live.
                            if (ebayRow.Username == mstrDefaultID && ebayRow.RowState != DataRowState.Detached && ebayRow.RowState != DataRowState.Deleted)
                            {
                                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Setting default eBay id to " + ebayRow.Username, LogCategory.SentryAccountSetup | LogCategory.ApplyingOptions);
                                _accountController.CurrentUser.DefaultEbayId = ebayRow;
                            }
							// The session password is refreshed for every key, whether or not it
							// changed.
							ModMain.Instance.UpdateSessionPassword(eachId, mstrCredentials[eachId]);
                        }
						// The database is written once, after both passes, so deletions, additions
						// and password changes go out together.
						_accountController.UpdateDb();
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogError(MethodBase.GetCurrentMethod(), ex, "Updating eBay Id's");
                }
                try
                {
                    decimal synchInterval;
                    // The interval is in decimal hours and an empty box means 1 hour.
                    // decimal.Parse throws on non-numeric text, and the section's catch then
                    // leaves the remaining time and country settings unchanged.
                    if (!string.IsNullOrEmpty(txtReSynch.Text))
                        synchInterval = decimal.Parse(txtReSynch.Text);
                    else
                        synchInterval = 1;
                    int synchMinutes;
                    // The fractional part becomes minutes. For 1.5, the floor gives 1 hour and 0.5
                    // × 60 gives 30 minutes, so the interval is 1:30:00. For 2.25 it is 2:15:00. A
                    // value of zero or less gets 0 minutes, but its hour part still comes from
                    // decimal.Floor.
                    if (synchInterval > 0)
                        synchMinutes = (int)(synchInterval % 1 * 60);
                    else
                    {
                        synchMinutes = 0;
                        Logger.LogError(MethodBase.GetCurrentMethod(), "Synch time interval a negative value");
                    }
                    Settings.Default.SynchTimeInterval = new TimeSpan((int)decimal.Floor(synchInterval), synchMinutes, 0);
                    DateTime now = TimeSynchronizer.ComputerTime;
                    // The next resynch is scheduled from the current computer time plus the whole
                    // interval.
                    ModMain.gdatNextReSynch = now.AddHours(Settings.Default.SynchTimeInterval.TotalHours);
                    Settings.Default.UseWindowsTimeZoneOffset = optUseWindowsTimeZoneOffset.Checked;
                    // The setting is compared first so that a log entry is written only on a real
                    // change.
                    if (Settings.Default.UseUserTimeZoneOffset != optUseUserTimeZoneOffset.Checked)
                    {
                        Settings.Default.UseUserTimeZoneOffset = optUseUserTimeZoneOffset.Checked;
                        Logger.LogInformation(MethodBase.GetCurrentMethod(), "Setting UseUserTimeZoneOffset to " + Settings.Default.UseUserTimeZoneOffset, LogCategory.TimeSynch | LogCategory.ApplyingOptions);
                    }
                    if (optUseUserTimeZoneOffset.Checked)
                    {
                        try
                        {
                            // Text that does not parse as an integer falls back to an offset of 0
                            // instead of aborting the section.
                            Settings.Default.UserTimeZoneOffset = int.Parse(txtUserHoursOffset.Text.Trim());
                        }
                        catch
                        {
                            Settings.Default.UserTimeZoneOffset = 0;
                        }
                        Settings.Default.UserTimeZoneOffsetAhead = optTimeAhead.Checked;
                        Settings.Default.UserTimeZoneOffsetBehind = optTimeBehind.Checked;
                    }
                    // The selected position is passed one-based. When nothing is selected, the
                    // index is -1, so 0 is passed.
                    Settings.Default.Country = ListPositionToCountryCode(cboCountry.SelectedIndex + 1);
                    Settings.Default.DisplayTime = chkDisplayTime.Checked;
                }
                catch (Exception ex)
                {
                    Logger.LogError(MethodBase.GetCurrentMethod(), ex, "Updating Time Synchronization settings");
                }
                try
                {
                    // proxyChanged collects every difference, so UpdateProxy is called at most
                    // once and only when something changed.
                    bool proxyChanged = false;
                    if (originalUseSystemProxy != ProxyConfiguration.UseSystemProxy)
                    {
                        Logger.LogInformation(MethodBase.GetCurrentMethod(), "Use of system proxy changed from " + originalUseSystemProxy + " to " + ProxyConfiguration.UseSystemProxy, LogCategory.ApplyingOptions);
                        Settings.Default.UseSystemProxy = ProxyConfiguration.UseSystemProxy;
                        proxyChanged = true;
                    }
                    if (originalUseCustomProxyServer != ProxyConfiguration.UseCustomProxy)
                    {
                        Logger.LogInformation(MethodBase.GetCurrentMethod(), "Use of custom proxy changed from " + originalUseCustomProxyServer + " to " + ProxyConfiguration.UseCustomProxy, LogCategory.ApplyingOptions);
                        Settings.Default.UseCustomProxy = ProxyConfiguration.UseCustomProxy;
                        proxyChanged = true;
                    }
                    // A null address becomes an empty string, and an empty address never
                    // overwrites the stored ProxyAddress.
                    string newProxyAddress = ProxyConfiguration.Address != null ? ProxyConfiguration.Address.AbsoluteUri : "";
                    if (!string.IsNullOrEmpty(newProxyAddress) && originalProxyAddress != newProxyAddress)
                    {
                        Settings.Default.ProxyAddress = new Uri(newProxyAddress);
                        proxyChanged = true;
                        Logger.LogInformation(MethodBase.GetCurrentMethod(), "Custom proxy address changed from " + originalProxyAddress + " to " + newProxyAddress, LogCategory.ApplyingOptions);
                    }
                    if (originalRequiresAuth != ProxyConfiguration.RequiresCredentials)
                    {
                        Settings.Default.ProxyRequiresAuth = ProxyConfiguration.RequiresCredentials;
                        proxyChanged = true;
                    }
                    if (originalProxyUsername != ProxyConfiguration.Username)
                    {
                        Settings.Default.ProxyUsername = ProxyConfiguration.Username;
                        proxyChanged = true;
                    }
                    // The password is compared and stored in its Scramble form, so
                    // originalProxyPassword must hold the scrambled value for this test to match.
                    if (originalProxyPassword != ModMain.Scramble(ProxyConfiguration.Password))
                    {
                        Settings.Default.ProxyPassword = ModMain.Scramble(ProxyConfiguration.Password);
                        proxyChanged = true;
                    }
					if (proxyChanged) ModMain.Instance.WebClient.UpdateProxy();
                }
                catch (Exception ex)
                {
                    Logger.LogError(MethodBase.GetCurrentMethod(), ex, "Updating Proxy Configuration");
                }
                try
                {
                    // The combo text is turned into a .NET date format string. "dd/mm/yyyy (24
                    // hr)" becomes "dd/MM/yyyy H:mm:ss", and "mm/dd/yyyy AM/PM" becomes
                    // "MM/dd/yyyy h:mm:ss tt". Lowercase m is replaced before the time part is
                    // appended, so the appended "mm" still means minutes.
                    var sb = new StringBuilder(cboEndTimeFormat.Text.Trim());
                    sb.Replace('m', 'M');
                    if (sb.ToString().Contains("(24 hr)"))
                    {
                        sb.Replace(" (24 hr)", "");
                        sb.Append(" H:mm:ss");
                    }
                    else if (sb.ToString().Contains("AM/PM"))
                    {
                        sb.Replace(" AM/PM", "");
                        sb.Append(" h:mm:ss tt");
                    }
                    else
                    {
                        // Text with neither suffix is only logged and is then still saved as the
                        // format, unchanged apart from the m replacement.
                        Logger.LogError(MethodBase.GetCurrentMethod(), "Invalid End Time Format: " + sb);
                    }
                    string endTimeDateFormat = sb.ToString();
                    if (endTimeDateFormat != Settings.Default.EndTimeDateFormat)
                    {
                        Logger.LogInformation(MethodBase.GetCurrentMethod(), "Updating end time date format from '" + Settings.Default.EndTimeDateFormat + "' to '" + endTimeDateFormat + "'", LogCategory.ApplyingOptions);
                        Settings.Default.EndTimeDateFormat = endTimeDateFormat;
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogError(MethodBase.GetCurrentMethod(), ex, "Updating end time date format");
                }
                string txtPath = txtLogFileLocation.Text.Trim();
                // The log file is copied only when the location parses as an absolute URI, the new
                // folder exists, an earlier folder is known, and the path actually differs.
                // Otherwise the log settings keep their current folder.
                Uri logFileLocation;
                if (Uri.TryCreate(txtPath.Trim(), UriKind.Absolute, out logFileLocation) && System.IO.Directory.Exists(logFileLocation.LocalPath) && originalLogFolder != null && !string.IsNullOrEmpty(originalLogFolder.LocalPath) && logFileLocation.LocalPath != originalLogFolder.LocalPath)
                {
                    Logger.LogInformation(MethodBase.GetCurrentMethod(), "Copying log file from directory " + originalLogFolder.LocalPath + " to " + logFileLocation.LocalPath + "...", LogCategory.ApplyingOptions);
                    try
                    {
                        // The new path keeps the current log file's name, taken from the last URI
                        // segment of LogPath, and places it in the chosen folder.
                        string newLogFile = Path.Combine(logFileLocation.LocalPath, Settings.Default.LogPath.Segments[Settings.Default.LogPath.Segments.Length - 1]);
                        string oldLogFile = Settings.Default.LogPath.LocalPath;
                        // An existing file in the new folder is never overwritten. If the old file
                        // is missing, nothing is copied, but the settings below still move to the
                        // new folder.
                        if (System.IO.File.Exists(oldLogFile))
                        {
                            if (!System.IO.File.Exists(newLogFile))
                                System.IO.File.Copy(oldLogFile, newLogFile);
                            else
                                Logger.LogInformation(MethodBase.GetCurrentMethod(), "New log folder already contains log file", LogCategory.ApplyingOptions);
                        }
                        // These assignments run only if no exception was thrown above. A failed
                        // copy therefore leaves LogPath and LogDirectory pointing at the old
                        // location.
                        Settings.Default.LogPath = new Uri(newLogFile);
                        Settings.Default.LogDirectory = new Uri(logFileLocation.LocalPath);
                    }
                    catch (IOException ex)
                    {
						// IO and access errors alert the user and log a warning. Any other
						// exception is only logged.
						ModMain.Instance.frmAuctionsInstance.NotifyUser(NotifyMethod.MessageBox, "Could not move log file from directory " + originalLogFolder.LocalPath + " to " + logFileLocation.LocalPath);
                        Logger.LogWarning(MethodBase.GetCurrentMethod(), ex.Message);
                    }
                    catch (UnauthorizedAccessException ex)
                    {
						ModMain.Instance.frmAuctionsInstance.NotifyUser(NotifyMethod.MessageBox, "Could not move log file from directory " + originalLogFolder.LocalPath + " to " + logFileLocation.LocalPath);
                        Logger.LogWarning(MethodBase.GetCurrentMethod(), ex.Message);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.LogError(MethodBase.GetCurrentMethod(), ex);
                    }
                    Logger.LogInformation(MethodBase.GetCurrentMethod(), "Done moving log file", LogCategory.ApplyingOptions);
                }
                // newLogFilter starts at 0. It stays 0 when No logging is checked but the filter
                // already equals LogFilter.None's hash code, and when no option is checked. In
                // those cases the comparison below writes 0.
                uint newLogFilter = 0;
                if (NoLogging.Checked)
                {
                    if (Settings.Default.LogFilter != LogFilter.None.GetHashCode())
                    {
                        // The banner is logged before the filter changes, so it is still recorded
                        // under the old filter.
                        Logger.LogInformation(MethodBase.GetCurrentMethod(), "***********************************", LogCategory.ApplyingOptions);
                        Logger.LogInformation(MethodBase.GetCurrentMethod(), "******* Turning off Logging *******", LogCategory.ApplyingOptions);
                        Logger.LogInformation(MethodBase.GetCurrentMethod(), "***********************************", LogCategory.ApplyingOptions);
                        newLogFilter = 1;
                    }
                }
                else if (DebugLogging.Checked)
                {
                    newLogFilter = 32;
                }
                else if (MinLogging.Checked)
                {
                    newLogFilter = 4;
                }
                else if (MaxLogging.Checked)
                {
                    newLogFilter = 2;
                }
                else
                {
                    Logger.LogError(MethodBase.GetCurrentMethod(), "Log options in invalid state");
                }
                if (Settings.Default.LogFilter != newLogFilter) Settings.Default.LogFilter = newLogFilter;
                // The control values are cast to uint and written only when they differ from the
                // stored ones.
                if (Settings.Default.LogFileMaxSize != LogFileSizeChooser.Value) Settings.Default.LogFileMaxSize = (uint)LogFileSizeChooser.Value;
                if (Settings.Default.LogErrorFilesMaxCount != LogErrorFileCountControl.Value) Settings.Default.LogErrorFilesMaxCount = (uint)LogErrorFileCountControl.Value;
				// The auctions form is refreshed from the new settings before they are saved and
				// the dialog closes.
				ModMain.Instance.frmAuctionsInstance.ApplySettingsToControls();
                Settings.Default.Save();
                Close();
            }
            catch (Exception ex)
            {
                // The dialog closes even after an unexpected error, but without saving, so changes
                // not yet saved are lost.
                Logger.LogError(MethodBase.GetCurrentMethod(), ex);
                Close();
            }

        }
    }
}
