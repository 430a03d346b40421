/*
 * Carries out the auction window's user actions: adding items, printing a report, copying or
 * moving rows to another list file, opening item pages, enabling toolbar and menu commands, and
 * loading settings. Most of it goes through _itemController, which holds the tracked items, their
 * lookups by number, adds, moves and saving. Some state is shared through static fields on ModMain
 * and through Settings.Default, which later code reads back. Each action catches its own
 * exceptions and logs them through Logger, so a failure leaves the form running rather than ending
 * the event.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Management;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using HtmlAgilityPack;
using ZalreTec.Properties;

namespace ZalreTec
{
	public partial class frmAuctions : Form
	{
		#region Public Methods
		
		/// <summary>
		/// Returns true only when an alert player exists and Play did not throw; a missing player
		/// or any exception gives false, and the exception is logged.
		/// </summary>
		private bool PlayAlertSound()
		{
			try
			{
				if(mSpAlertSoundPlayer != null)
				{
					mSpAlertSoundPlayer.Play();
					return true;
				}
				return false;
			}

			catch (Exception ex)
			{
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
				return false;
			}
		}
		
		/// <summary>
		/// Returns true only when a winner player exists and Play did not throw; a missing player
		/// or any exception gives false, and the exception is logged.
		/// </summary>
		private bool PlayWonSound()
		{
			try
			{
				if(mSpWinnerSoundPlayer != null)
				{
					mSpWinnerSoundPlayer.Play();
					return true;
				}
				
				return false;
			}

			catch (Exception ex)
			{
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
				return false;
			}
		}

		/// <summary>
		/// Sets the add and snipe commands from the browser's current URL. Both commands are on
		/// only when an item number can be parsed from it. Add is turned off again if the item is
		/// already tracked, and snipe is turned off if that tracked item has ended.
		/// </summary>
		private void EnableDisableAddFromBrowser()
		{
            String vstrItemLink = "";
			String vstrItemNumber = "";
			
			if(webBrowser.Url != null)
			{
				vstrItemLink = webBrowser.Url.AbsoluteUri;
				vstrItemNumber = AuctionParser.GetAuctionNumberFromURL(vstrItemLink, true);
				
				// The URL and parsed number are kept on ModMain for other code to read; the number
				// is cleared below whenever nothing could be parsed.
				ModMain.gstrBrowserLinkURL = vstrItemLink;
				ModMain.gstrRightClickItemNumber  = vstrItemNumber;
			}
			
			// A null Url leaves vstrItemNumber empty, so this branch also covers a browser with no
			// page loaded.
			if(string.IsNullOrEmpty(vstrItemNumber))
			{
				this.tsbAddAuction.Enabled = false;
				this.tsbSnipe.Enabled = false;
				this.mnuBrowserAdd.Enabled = false;
				this.mnuBrowserAddSnipe.Enabled = false;
				ModMain.gstrRightClickItemNumber = "";
			}

			else
			{
				this.tsbAddAuction.Enabled = true;
				this.tsbSnipe.Enabled = true;
				this.mnuBrowserAdd.Enabled = true;
				// The menu text shows the number, e.g. "&Add eBay item #123", with the ampersand
				// marking A as the keyboard accelerator.
				this.mnuBrowserAdd.Text = "&Add eBay item #" + vstrItemNumber;
				this.mnuBrowserAddSnipe.Enabled = true;
                this.mnuBrowserAddSnipe.Text = "&Snipe eBay item #" + vstrItemNumber;
				
				//Don't let them add it if they've already got it
				
				if(this._itemController.ItemExists(vstrItemNumber))
				{
					this.mnuBrowserAdd.Enabled = false;
					this.tsbAddAuction.Enabled = false;
					
					
					//Just to make this more uniform, see if it's ended.  If so don't let them snipe it.  If they've got it then they've already got the bid in.
					if(this._itemController[vstrItemNumber].HasEnded)
					{
						this.mnuBrowserAddSnipe.Enabled = false;
						this.tsbSnipe.Enabled = false;
					}
					else
					{
						this.mnuBrowserAddSnipe.Enabled = true;
						this.tsbSnipe.Enabled = true;
					}
				}
			}
		}

		/// <summary>
		/// Adds one item by number and returns its new row, or null on any failure. When profit
		/// tracking is asked for, the prompt is shown first. A previously deleted copy of the item
		/// is reused if the controller still has one; otherwise the item is loaded from the site.
		/// vntDisplaySuccess chooses between a message box and a bottom-pane notice for the success
		/// message.
		/// </summary>
		private AuctionsDataSet.AuctionRow AddAuction(String strAuctionNumber, Boolean vntDisplaySuccess)
		{
			frmAskProfitTracking frmAskProfit = new frmAskProfitTracking();
			AuctionsDataSet.AuctionRow newAuction = null;
			
			try
			{
				Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Starting Adding auction " + strAuctionNumber, LogCategory.General);
				Cursor.Current = Cursors.WaitCursor;
				// Profit info is reset before the optional dialog so the dialog starts from fresh
				// values.
				ModMain.InitializeProfitInfo();
				if(Settings.Default.AskToTrackProfit)
				{
					frmAskProfit.MdiParent = this.MdiParent;
					frmAskProfit.ShowDialog();
				}
				
				// Trying the deleted item first avoids a site load when the item was only removed
				// from the list.
				ItemData pItem = _itemController.GetDeletedItem(strAuctionNumber);
				     
				if(pItem == null)
				{
					ItemLoadFailureReason failureReason;
					pItem = _itemController.ItemUpdater.LoadItem(strAuctionNumber, out failureReason);
					// Any failure reason other than None ends the add. Only ItemNotListed and
					// CaptchaBlocked get a message box; other reasons are only logged.
					if (failureReason != ItemLoadFailureReason.None)
					{
						Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Item load failure: " + failureReason, LogCategory.Failure | LogCategory.ItemRefresh);
						switch(failureReason)
						{
							case ItemLoadFailureReason.ItemNotListed:
								MessageBox.Show("This item appears to no longer be listed.", "Item Not Found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								break;
							case ItemLoadFailureReason.CaptchaBlocked:
								MessageBox.Show("Item #" + strAuctionNumber + " failed to refresh, machine access to this item has been temporarily blocked");
								break;
						}

						// The item number box is focused and its text selected, so the user can
						// retype the number at once.
						Cursor.Current = Cursors.Default;
						txtItemNumber.Focus();
						txtItemNumber.SelectAll();
						return null;
					}
				}

				// The item is always added under the US site value, whichever site it came from.
				if(pItem != null)
				    newAuction = this._itemController.Add(pItem, EBaySite.US);
				
				// This also covers a load that reported no failure reason but still returned no
				// item.
				if (newAuction == null)
				{
					MessageBox.Show("Unable to add auction.  Possible reasons are an invalid auction number or a problem with the auction site.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					txtItemNumber.Focus();
					txtItemNumber.SelectAll();
					Cursor.Current = Cursors.Default;
					return null;
				}
				
				ModMain.gblnDontFlagBidChanges = true;
				Cursor.Current = Cursors.Default;
				ModMain.gblnDontFlagBidChanges = false;
				
				if(vntDisplaySuccess)
				{
					MessageBox.Show("eBay item " + strAuctionNumber + " has been added to your auctions list.", "Item Added", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
					NotifyUser(NotifyMethod.BottomPane, "eBay item " + strAuctionNumber + " has been added to your auctions list.");
					
				Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Finished adding auction", LogCategory.General);
				Cursor.Current = Cursors.Default;
				return newAuction;
			}
					
			catch (Exception ex)
			{
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
				Cursor.Current = Cursors.Default;
				return null;
			}
		}
		
		/// <summary>
		/// Writes the auction list as HTML to Report.htm in the data directory and loads it into
		/// the built-in browser. It then shows the browser's print preview, goes back to the
		/// previous page and returns to the tab that was open before.
		/// </summary>
		private void PrintReport()
		{
			try
			{
				Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Printing out auctions...", LogCategory.Printing);

				Cursor.Current = Cursors.WaitCursor;
				
				// The file name is appended straight onto LocalPath, so the data directory path
				// must end with a separator; GetSettings builds its default with a trailing
				// backslash for this reason.
				string strFilePath = Settings.Default.SentryDataDirectory.LocalPath + "Report.htm";
				string strData = CreateHTMLData();
				
				try
				{
					ModMain.WriteFile(strFilePath, strData, FileMode.Create, false);
				}
				
				catch (Exception ex)
				{
					// A write failure is reported but does not stop the method; navigation still
					// goes ahead to whatever file is at that path.
					Logger.LogWarning(MethodInfo.GetCurrentMethod(), ex.Message);
					MessageBox.Show("Printing setup has failed for the following reason: " + ex.Message, "Printing Failure", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				
				TabPage tmpTab = this.tcTabControl.SelectedTab;
				
				// The auctions tab hides the browser, so it is swapped for the browser tab; on any
				// other tab the browser is left where it is.
				if (this.tcTabControl.SelectedTab == this.tpAuctions)
				{
					this.tcTabControl.SelectedTab = this.tpBrowser;
				}
				
				this.webBrowser.Navigate(strFilePath);
				
				// Application.DoEvents keeps pumping messages so the navigation can finish before
				// print preview opens on the document.
				while(this.webBrowser.ReadyState != WebBrowserReadyState.Complete)
				{
					Application.DoEvents();
				}
			
				this.webBrowser.ShowPrintPreviewDialog();
				// GoBack returns the browser to the page it showed before the report was loaded.
				this.webBrowser.GoBack();
				// The tab is restored while mblnLoading is true, and the flag is cleared straight
				// after.
				this.mblnLoading = true;
				this.tcTabControl.SelectedTab = tmpTab;
				this.mblnLoading = false;
				Cursor.Current = Cursors.Default;
			}
			
			catch (Exception ex)
			{
				Cursor.Current = Cursors.Default;
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
			}
		}
		
		/// <summary>
		/// Copies the selected rows into another auctions list file, or moves them when blnDelete
		/// is true. The steps are: choose a destination, read the numbers already in it, refuse the
		/// whole operation if any selected item is already there, confirm a move of a winning
		/// bid-group item, then hand the rows to the controller. Every refusal or cancel returns
		/// before the destination is changed.
		/// </summary>
		private void CopyRows(Boolean blnDelete)
		{
			frmMoveWarning frmMove = new frmMoveWarning();
			int loopCounter = 0;
			string saveFilePath = "";
			StringDictionary itemsInFile = null;
			string readLine = "";
			string checkItemNumber = "";
			string errorMessage = "";
			List<AuctionsDataSet.AuctionRow> tmpRows = null;
			// The selection is read once here, and both the copy list and the duplicate check
			// below work from it.
			List<AuctionsDataSet.AuctionRow> selectedRows = this.SelectedAuctions;
			
			try
			{
				tmpRows = new List<AuctionsDataSet.AuctionRow>();

				if (blnDelete)
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Preparing to move row(s) to new different auctions list file...", LogCategory.ItemsToDriveDal);
				}
				else
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Preparing to copy row(s) to new different auctions list file...", LogCategory.ItemsToDriveDal);
				}
				
				//Build a list of our auctionrow collection that will be more mutable
				if (this.dgvAuctions.SelectedRows.Count > 0)
				{
					foreach (AuctionsDataSet.AuctionRow row in selectedRows)
					{
						AuctionsDataSet.AuctionRow auctionRow = row;
						tmpRows.Add(auctionRow);
					}
				}
				else
				{
					// With no grid rows selected nothing happens beyond the log entry.
					Logger.LogError(MethodInfo.GetCurrentMethod(), "No Items Selected");
					return;
				}

				//Ask user what file they will move the auction to
				saveAuctionsFileDialog.OverwritePrompt = false;
				saveAuctionsFileDialog.InitialDirectory = Settings.Default.SentryDataDirectory.LocalPath;
				saveAuctionsFileDialog.Title = "Select Destination File";
				// Overwrite prompting is off because the chosen file is added to rather than
				// replaced.
				saveFilePath = saveAuctionsFileDialog.ShowDialog(this) == DialogResult.OK ? saveAuctionsFileDialog.FileName : "";

				// Cancel leaves no file name, so nothing is copied.
				if (string.IsNullOrEmpty(saveFilePath.Trim()))
				{
					return;
				}
				
				Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  File to copy to is " + saveFilePath, LogCategory.ItemsToDriveDal);

				//Make sure that duplicates dont happen.
				itemsInFile = new StringDictionary();
				
				try
				{
					//Read the file in and get what is already in the file
					using (FileStream fileStream = new FileStream(saveFilePath, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read))
					{
						using (StreamReader sr = new StreamReader(fileStream))
						{
							while (!sr.EndOfStream)
							{
								readLine = sr.ReadLine();
								// The item number of each line is taken as the trimmed text that
								// Substring2 returns for start 2 and length 15; blank results are
								// skipped.
								checkItemNumber = readLine.Substring2(2, 15).Trim();
								// StringDictionary.Add throws on a key already present, so a
								// number listed twice in the file stops the read here. The catch
								// below then reports the file as unopenable and the check goes on
								// with the numbers read so far.
								if (!(string.IsNullOrEmpty(checkItemNumber)))
									itemsInFile.Add(checkItemNumber, "");
							}
						}
					}
				}
				catch (Exception ex)
				{
					//Tell the user that we couldn't access the file.  Don't abort the move.  We might be moving to a new
					//file in which case the file doesn't exist anyway, so us aborting the move would not accomplish anything
					//for the user
					NotifyUser(NotifyMethod.MessageBox, "Could not open file for copying rows");
					Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Could not open file for copying rows, Exception: " + ex.Message);
				}

                var duplicateItems = new List<AuctionsDataSet.AuctionRow>();
				
				//Search through and see what they are moving if it is already in the file
				foreach (AuctionsDataSet.AuctionRow tempRow in selectedRows)
				{
					AuctionsDataSet.AuctionRow auctionRow = tempRow;
					if (itemsInFile.ContainsKey(auctionRow.Number))
					{
						duplicateItems.Add(auctionRow);
					}
				}
				
				//Tell the user the files are already in there and don't copy
				if (duplicateItems.Count > 0)
				{
					if (duplicateItems.Count == 1)
					{
						errorMessage = "Unable to perform operation because item " + duplicateItems[0].Number + " \"" + duplicateItems[0].Description + "\" is already in destination file";
						MessageBox.Show(errorMessage, "Unable to transfer item", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					else
					{
						errorMessage = "Unable to perform operation because the following items are already in the destination file: ";
						
						for (loopCounter = 0; loopCounter < duplicateItems.Count; loopCounter++)
						{
							errorMessage = errorMessage + duplicateItems[loopCounter].Number + ", ";
						}
						// The trailing ", " left by the loop is cut off before the full stop is
						// added, e.g. "1, 2, " becomes "1, 2" and then "1, 2.".
						errorMessage = errorMessage.Substring2(0, errorMessage.Length - 2);
						errorMessage += ".";
						
						MessageBox.Show(errorMessage, "Unable to transfer items", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					
					itemsInFile = null;
					return;
				}

				//Prompt the user if they are moving a row that is a bid group, but they won it already.
				if (blnDelete)
				{
					// Only moves are checked. The dialog is shown at most once, for the first
					// unended winning bid-group row found, because of the break below.
					for (loopCounter = 0; loopCounter < tmpRows.Count; loopCounter++)
					{
						if (tmpRows[loopCounter].IsWinningBidGroupAuction() && !tmpRows[loopCounter].HasEnded)
						{
							// The flag is set to true before the dialog opens and is read back
							// once the dialog closes; if it is false afterwards, the move is
							// abandoned.
							ModMain.gblnMoveConfirmed = true;
							frmMove.MdiParent = this.MdiParent;
							frmMove.ShowDialog();
							
							//The dialog was closed, either aborted or confirmed.
							//gblnMoveConfirmed holds whether it was confirmed, exit if it wasn't.
							if (!ModMain.gblnMoveConfirmed)
							{
								return;
							}

							break;
						}
					}
				}

				//Make a list of the numbers to be copied in debug
				StringBuilder sb = new StringBuilder();
				
				// The last number is added without a separator, giving a log list such as "1, 2,
				// 3".
				for (int i = 0; i < tmpRows.Count; i++)
				{
					if (i == tmpRows.Count - 1)
						sb.Append(tmpRows[i].Number);
					else
						sb.Append(tmpRows[i].Number + ", ");
				}

				if (blnDelete)
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Items to be moved are " + sb.ToString() + " to file: " + saveFilePath, LogCategory.ItemsToDriveDal);
				}
				else
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Items to be copied are " + sb.ToString() + " to file: " + saveFilePath, LogCategory.ItemsToDriveDal);
				}

                // If the controller reports failure, the user gets a beep when sounds are on and a
                // bottom-pane message. The "done" log entry below is written either way.
                if (!_itemController.MoveRecordToDifferentFile(tmpRows, saveFilePath, blnDelete))
                {
                    if (Settings.Default.PlaySound)
                    {
                        System.Media.SystemSounds.Beep.Play();
                    }
				    BottomPaneNotification = "There was an error moving auction data";
				}

				if (blnDelete)
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Done moving rows.", LogCategory.ItemsToDriveDal);
				}
				else
				{
					Logger.LogInformation(MethodInfo.GetCurrentMethod(), "  Done copying rows.", LogCategory.ItemsToDriveDal);
				}
			}
			
			catch (Exception ex)
			{
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
			}
		}

        /// <summary>
        /// Saves window state and data on close: column settings, window bounds, alerts and finally
        /// the item list. The background time-change worker is asked to cancel first.
        /// </summary>
        private void frmAuctions_FormClosing(object sender, FormClosingEventArgs e)
        {
			SaveColumnSettings();
		    
            //Tell the bgWorker to stop checking time changes and cancel it when the form is
            //exiting
            this.timeChangeDetectionWorker.CancelAsync();

            // RestoreBounds gives the normal-size rectangle while the window is minimized or
            // maximized. Saving it means the next start does not open at the minimized or
            // maximized size.
            if (this.WindowState == FormWindowState.Normal)
            {
                Settings.Default.windowBounds = this.Bounds;
            }
            else
            {
                Settings.Default.windowBounds = this.RestoreBounds;
            }

            if (alert != null)
            {
                alert.Save();
            }

			_itemController.Save();
		}
		#endregion
			#region Private Methods	

		/// <summary>
		/// Opens the item page through OpenWebPage. The URL is the preferred view-item base URL
		/// followed by the item number.
		/// </summary>
		private void OpenAuction(AuctionsDataSet.AuctionRow pAuction)
		{
			String strURL = ModMain.GetPreferredViewItemBaseUrl() + pAuction.Number;
			OpenWebPage(new Uri(strURL));
		}

		/// <summary>
		/// Opens the item page in the built-in browser, or in the external browser when
		/// blnUseSeparateBrowser is true. Returns false when the external open throws, or when
		/// building the URL fails.
		/// </summary>
		private Boolean OpenAuction(AuctionsDataSet.AuctionRow Auction, Boolean blnUseSeparateBrowser)
		{
			try
			{
				string vstrURL = ModMain.GetPreferredViewItemBaseUrl() + Auction.Number;

				// The built-in browser path returns true without checking whether the page loaded.
				if(!blnUseSeparateBrowser)
				{
					//Use internal browser.
					OpenWebPageWithInternalBrowser(new Uri(vstrURL));
					return true;
				}

				//Use External Browser
				try
				{
					HTTPClient.OpenWebPage(new Uri(vstrURL));
					return true;
				}
				
				catch (Exception ex)
				{
					Logger.LogWarning(MethodInfo.GetCurrentMethod(), ex.Message);
					return false;
				}
			}

			catch (Exception ex)
			{
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
				return false;
			}
		}
		
		/// <summary>
		/// Turns the row-level toolbar buttons on or off for the current item. On the auctions tab
		/// the item is the first selected grid row. On other tabs it is the item number parsed from
		/// the address box text.
		/// </summary>
		private void EnableDisableRowOptions()
		{
			string strItemNumber = "";
			
			try
			{
				AuctionsDataSet.AuctionRow selectedRow;
                
                if (this.tcTabControl.SelectedTab == this.tpAuctions)
                {
                    if (this.dgvAuctions.SelectedRows.Count > 0)
                    {
                        selectedRow = ((DataRowView)this.dgvAuctions.SelectedRows[0].DataBoundItem).Row as AuctionsDataSet.AuctionRow;
                        strItemNumber = selectedRow.Number;
                    }
                    else
                    {
                        selectedRow = null;
                        strItemNumber = "";
                    }
                }
				
				else
				{
					strItemNumber = AuctionParser.GetAuctionNumberFromURL(this.cboAddress.Text.ToLower().Trim(), false);
					selectedRow = this._itemController[strItemNumber];
				}

				
				// Any one of these fails: an empty number, a number that is not numeric, or an
				// item that is not tracked. In each case the item commands are turned off. Open,
				// delete, update and notes then follow only whether the list has any items at all.
				if(string.IsNullOrEmpty(strItemNumber) || !ModMain.IsNumeric(strItemNumber) || !this._itemController.ItemExists(strItemNumber))
				{
					this.tsbCancelBid.Enabled = false;
					this.tsbViewBidStatus.Enabled = false;
					this.tsbAuctionsBid.Enabled = false;
                    this.tsbProfitTracking.Enabled = false;

                    // Because the first condition checks ItemExists first, selectedRow is never
                    // dereferenced in this branch, so a null row from an empty selection or an
                    // unknown number does no harm.
                    if (this._itemController.Count > 0)
					{
						this.tsbOpenWebPage.Enabled = true;
						this.tsbDelete.Enabled = true;
						this.tsbAuctionsUpdate.Enabled = true;
                        this.tsbNotes.Enabled = true;
					}
					
					else
					{
						this.tsbOpenWebPage.Enabled = false;
						this.tsbDelete.Enabled = false;
						this.tsbAuctionsUpdate.Enabled = false;
                        this.tsbNotes.Enabled = false;
                    }
				}

				else
				{
                    this.tsbProfitTracking.Enabled = true;
					
					// Cancel and view-status apply only to bids still waiting, shown by the status
					// PENDING or BIDGROUPSTALLED after trimming.
					if(selectedRow.MyBidStatus.Trim() == "PENDING" || selectedRow.MyBidStatus.Trim() == "BIDGROUPSTALLED")
					{
						this.tsbCancelBid.Enabled = true;
						this.tsbViewBidStatus.Enabled = true;
					}
					
					else
					{
						this.tsbCancelBid.Enabled = false;
						this.tsbViewBidStatus.Enabled = false;
					}

					if(selectedRow.HasEnded)
					{
						this.tsbAuctionsBid.Enabled = false;
					}
					
					else
					{
						this.tsbAuctionsBid.Enabled = true;
					}

					// Update stays available until the updater records that the item has had its
					// final refresh.
					this.tsbAuctionsUpdate.Enabled = !this._itemController.ItemUpdater.ItemHadFinalRefresh(selectedRow.Number);
                    this.tsbOpenWebPage.Enabled = true;
					this.tsbDelete.Enabled = true;
                    this.tsbNotes.Enabled = true;

                    if (selectedRow.MyBidStatus.Trim() == "PENDING" || selectedRow.MyBidStatus.Trim() == "BIDGROUPSTALLED")
					{
						this.tsbViewBidStatus.Enabled = true;
					}
					else
					{
						this.tsbViewBidStatus.Enabled = false;
					}
				}
			}
			
			catch (Exception ex)
			{
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
			}
		}

		/// <summary>
		/// Loads the help URL, the time-display URL and the view-item base URL for each site from
		/// the XML settings, using the built-in default when a key is missing. It also keeps the
		/// sync interval at a minimum and sets a default data directory when none is set.
		/// </summary>
		private void GetSettings()
		{
			string userCurrDataDirectory = "";
			string newUserDataDirectory = "";
			string exceptionMessage = "";
			
			try
			{
	  
				ModMain.gstrHelpURL = SettingsManager.GetXMLValue("HelpURL", SettingsManager.gstrXMLSettings, SettingsManager.SentrySiteRoot + "help.htm");
				Settings.Default.TimeDisplayURL = new Uri(SettingsManager.GetXMLValue("eBayTime", SettingsManager.gstrXMLSettings, "http://viv.ebay.com/ws/eBayISAPI.dll?EbayTime"));

                //Make sure the sync timer does not drop below a certain value.
                if (Settings.Default.SynchTimeInterval.TotalHours < 0.08)
                {
                    // 0.08 hours is 4.8 minutes, so any shorter interval is raised to 4 minutes 48
                    // seconds, the same limit.
                    Settings.Default.SynchTimeInterval = new TimeSpan(0, 4, 48);
                }

				SettingsManager.gAppOptions.eBayUSURL = SettingsManager.GetXMLValue("eBayUSSite", SettingsManager.gstrXMLSettings, "http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=");
				SettingsManager.gAppOptions.eBayUKURL = SettingsManager.GetXMLValue("eBayUKSite", SettingsManager.gstrXMLSettings, "http://cgi.ebay.co.uk/ws/eBayISAPI.dll?ViewItem&item=");
                SettingsManager.gAppOptions.eBayCAURL = SettingsManager.GetXMLValue("eBayCASite", SettingsManager.gstrXMLSettings, "http://cgi.ebay.ca/ws/eBayISAPI.dll?ViewItem&item=");
				SettingsManager.gAppOptions.eBayAUURL = SettingsManager.GetXMLValue("eBayAUSite", SettingsManager.gstrXMLSettings, "http://cgi.ebay.com.au/ws/eBayISAPI.dll?ViewItem&item=");
				SettingsManager.gAppOptions.eBayDEURL = SettingsManager.GetXMLValue("eBayDESite", SettingsManager.gstrXMLSettings, "http://cgi.ebay.de/ws/eBayISAPI.dll?ViewItem&item=");
				SettingsManager.gAppOptions.eBayITURL = SettingsManager.GetXMLValue("eBayITSite", SettingsManager.gstrXMLSettings, "http://cgi.ebay.it/ws/eBayISAPI.dll?ViewItem&item=");
				SettingsManager.gAppOptions.eBayATURL = SettingsManager.GetXMLValue("eBayATSite", SettingsManager.gstrXMLSettings, "http://cgi.ebay.at/ws/eBayISAPI.dll?ViewItem&item=");
				SettingsManager.gAppOptions.eBayFRURL = SettingsManager.GetXMLValue("eBayFRSite", SettingsManager.gstrXMLSettings, "http://cgi.ebay.fr/ws/eBayISAPI.dll?ViewItem&item=");
				SettingsManager.gAppOptions.eBayBENLURL = SettingsManager.GetXMLValue("eBayBENLSite", SettingsManager.gstrXMLSettings, "http://cgi.benl.ebay.be/ws/eBayISAPI.dll?ViewItem&item=");
				SettingsManager.gAppOptions.eBayBEFRURL = SettingsManager.GetXMLValue("eBayBEFRSite", SettingsManager.gstrXMLSettings, "http://cgi.befr.ebay.be/ws/eBayISAPI.dll?ViewItem&item=");
				SettingsManager.gAppOptions.eBayNLURL = SettingsManager.GetXMLValue("eBayNLSite", SettingsManager.gstrXMLSettings, "http://cgi.ebay.nl/ws/eBayISAPI.dll?ViewItem&item=");
                SettingsManager.gAppOptions.eBayESURL = SettingsManager.GetXMLValue("eBayESSite", SettingsManager.gstrXMLSettings, "http://cgi.es.ebay.com/ws/eBayISAPI.dll?ViewItem&item=");
				SettingsManager.gAppOptions.eBayCHURL = SettingsManager.GetXMLValue("eBayCHSite", SettingsManager.gstrXMLSettings, "http://cgi.ebay.ch/ws/eBayISAPI.dll?ViewItem&item=");
				SettingsManager.gAppOptions.eBayIEURL = SettingsManager.GetXMLValue("eBayIESite", SettingsManager.gstrXMLSettings, "http://cgi.ebay.ie/ws/eBayISAPI.dll?ViewItem&item=");
				SettingsManager.gAppOptions.eBayINURL = SettingsManager.GetXMLValue("eBayINSite", SettingsManager.gstrXMLSettings, "http://cgi.ebay.in/ws/eBayISAPI.dll?ViewItem&item=");
				SettingsManager.gAppOptions.eBayPLURL = SettingsManager.GetXMLValue("eBayPLSite", SettingsManager.gstrXMLSettings, "http://cgi.ebay.pl/ws/eBayISAPI.dll?ViewItem&item=");
                
				//Set up a default data directory if none is configured
				
				if(string.IsNullOrEmpty(Settings.Default.SentryDataDirectory.LocalPath))
				{
					userCurrDataDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
					// The trailing backslash keeps LocalPath ending in a separator, which
					// PrintReport relies on when it appends a file name.
					newUserDataDirectory = Path.Combine(userCurrDataDirectory, Application.ProductName + " Data\\");
					
					// Directory.CreateDirectory is potentially going to fail in some configurations
				
					if(!Directory.Exists(newUserDataDirectory))
					{
					    try
					    {
						    Directory.CreateDirectory(newUserDataDirectory);
					    }

				        catch(UnauthorizedAccessException ex)
				        {
				            Logger.LogWarning(MethodInfo.GetCurrentMethod(), ex.Message);
				        }
                        catch (Exception ex)
                        {
                            Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
                        }
					}
				
					// The setting is updated even when creating the directory failed; that failure
					// is only logged.
					Settings.Default.SentryDataDirectory= new Uri(newUserDataDirectory);
				}
			}
			
			catch (Exception ex)
			{
				Logger.LogInformation(MethodInfo.GetCurrentMethod(), exceptionMessage, LogCategory.General);
				Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Resuming at next line of code.", LogCategory.General);
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
			}
		}

		/// <summary>
		/// Fills the recent-files menu entries from the saved locations, matching each entry to a
		/// location by index. Empty entries and the file that is open now are hidden. Visible
		/// entries are numbered 1, 2, … in order, with no gaps for hidden ones. mnuRecentFiles
		/// needs at least as many entries as there are locations; otherwise an index error is
		/// logged and the rest are left as they were.
		/// </summary>
		private void PopulateRecentlyUsedFiles()
		{
			try
			{
				int visCount = 0;
				
			    for (int i = 0; i < Settings.Default.RecentFileLocations.Count; i++)
			    {
                    if (string.IsNullOrEmpty(Settings.Default.RecentFileLocations[i]) ||
                        Settings.Default.RecentFileLocations[i] == this._itemController.FilePath)
                    {
                        mnuRecentFiles[i].Visible = false;
                    } 
                    else
                    {
                        visCount++;
                        mnuRecentFiles[i].Visible = true;
                        // For example, with locations [A, open file, B] the menu shows "&1 A", a
                        // hidden entry, and "&2 B".
                        mnuRecentFiles[i].Text = "&" + visCount + " " + Settings.Default.RecentFileLocations[i];
			        }
			    }
                
				// The separator follows the stored count of locations, including hidden ones, not
				// the number of entries shown.
				if(Settings.Default.RecentFileLocations.Count > 1)
				{
					mnuRecentFilesSep.Visible = true;
				}
				else
				{
					mnuRecentFilesSep.Visible = false;
				}
			}
			
			catch (Exception ex)
			{
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
			}
		}

		/// <summary>
		/// Sets the title to the product name, adding " - " and the file name of the open list when
		/// there is one. If reading the path throws, dbName stays empty and the title is just the
		/// product name.
		/// </summary>
		private void UpdateCaption()
		{
		    String dbName = "";
			try
			{
                FileInfo newFile = new FileInfo(this._itemController.FilePath);
                dbName = newFile.Name;
			} catch { }

            this.Text = Application.ProductName;
                if(!String.IsNullOrWhiteSpace(dbName))
                this.Text += " - " + dbName;
		}

		/// <summary>
		/// Returns false only when all of these hold: pending-bid items exist, warning on exit is
		/// turned on, the close is not due to another running instance, and the user answers No in
		/// the warning dialog. In every other case it returns true.
		/// </summary>
		public bool VerifyExitWithUser()
		{
			bool okayToClose = false;

            if(this._itemController.CurrentItems != null)
                okayToClose = this._itemController.CurrentItems.PendingBidAuctions.Count > 0;

		    if (okayToClose && Settings.Default.WarnOfSnipesOnExit &&
                !ModMain.gblndShuttingDownDueToExistingInstance)
		    {
				frmCloseWarning exitWarningForm = new frmCloseWarning();

                DialogResult warnResult = exitWarningForm.ShowDialog();
                if (warnResult == DialogResult.No)
                {
                    Logger.LogInformation(MethodInfo.GetCurrentMethod(), 
                        "Aborting close operation - user said no when they saw snipe warning.",
                        LogCategory.InterfaceChange);
                    return false;
                }
            }

		    return true;
		}
		
		/// <summary>
		/// Goes through every grid row: attaches the row context menu, shows the item number in the
		/// row header, and applies UpdateRowStyle.
		/// </summary>
		public void UpdateAllItemRows()
		{
			foreach (DataGridViewRow dgvRow in dgvAuctions.Rows)
			{
				DataRowView dvRow = dgvRow.DataBoundItem as DataRowView;
				dgvRow.ContextMenuStrip = cmsAuctionRow;

				// Fixing mini crash: This was happening if this thing got called before the grid was completely initialized --
				// possibly because of a loaded record and complex business processes sometimes going on in UI thread.
				
				if(dvRow != null)
				{
					AuctionsDataSet.AuctionRow aRow = dvRow.Row as AuctionsDataSet.AuctionRow;
					if(aRow != null)
					{
						dgvRow.HeaderCell.Value = aRow.Number;
						UpdateRowStyle(dgvRow, aRow);
					}
				}
			}
		}
		
		/// <summary>
		/// Stores the current sort column index and order in the settings each time the bound list
		/// changes. It then styles all rows again, because a list change can replace the grid rows.
		/// </summary>
		private void ItemBindingSource_ListChanged(object sender, ListChangedEventArgs e)
		{
			// Set Sort Order.
			if(this.dgvAuctions.SortedColumn != null)
			{
				Settings.Default.SortIndex = this.dgvAuctions.SortedColumn.Index;
				Settings.Default.SortOrder = this.dgvAuctions.SortOrder.ToString();
			}

			// Set style for pending bids.
			UpdateAllItemRows();
		}
		
		/// <summary>
		/// Right-clicking a row that is not selected makes it the only selection, so the context
		/// menu acts on the clicked row. Right-clicking inside a selection leaves that selection as
		/// it is. Header clicks have RowIndex -1 and are ignored.
		/// </summary>
		private void dgvAuctions_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			try
			{
				if (e.RowIndex >= 0)
				{
					DataGridViewRow dgvRow = dgvAuctions.Rows[e.RowIndex];
					if (!dgvRow.Selected && e.Button == MouseButtons.Right)
					{
						dgvAuctions.ClearSelection();
						dgvRow.Selected = true;
					}
				}
			}
			
			catch (Exception ex)
			{
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
			}

		}
		
		private void UserCheckForUpdate(object sender, EventArgs e)
		{
			CheckForUpdate(true);
		}
		
		/// <summary>
		/// Opens every selected item in the external browser. The numbers of items that failed are
		/// collected, and all of them are reported in one message, e.g. "could not load item(s)
		/// 111, 222".
		/// </summary>
		private void openAuctionPagesInExternalBrowserToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			try
			{
				// The collection is created only on the first failure, so null here means every
				// item opened.
				StringCollection itemsNotOpened = null;
				
				foreach (AuctionsDataSet.AuctionRow currRow in this.SelectedAuctions)
				{
					if (!(this.OpenAuction(currRow, true)))
					{
						if (itemsNotOpened == null)
							itemsNotOpened = new StringCollection();
						itemsNotOpened.Add(currRow.Number);
					}
				}
				
				if (itemsNotOpened != null && itemsNotOpened.Count > 0)
				{
					//Build a string of the items not opened
					StringBuilder sb = new StringBuilder();
					
					for (int i = 0; i < itemsNotOpened.Count; i++)
					{
						if (i == itemsNotOpened.Count - 1)
							sb.Append(itemsNotOpened[i]);
						else
							sb.Append(itemsNotOpened[i] + ", ");
					}
					
					MessageBox.Show("ZalreTec could not load item(s) " + sb.ToString() + " in an external web browser. Try selecting one item at a time and opening them individually.", "Web Page Load Failure", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			
			catch (Exception ex)
			{
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
			}

		}
		
		/// <summary>
		/// A single selected item opens through OpenAuction(row). Several selected items each open
		/// in the external browser. With none selected, the click is only logged.
		/// </summary>
		private void tsbOpenWebPage_Click(Object sender, EventArgs e)
		{
			try
			{
				IList<AuctionsDataSet.AuctionRow> pSelRows = this.SelectedAuctions;

				if (pSelRows.Count == 1)
				{
					this.OpenAuction(pSelRows[0]);
				}
				else if (pSelRows.Count > 1)
				{
					foreach (AuctionsDataSet.AuctionRow Auction in pSelRows)
					{
						this.OpenAuction(Auction, true);
					}
				}
				else
					Logger.LogError(MethodInfo.GetCurrentMethod(), "This method should never be called under these circumstances");
			}
			
			catch (Exception ex)
			{
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
			}

		}

		
		
		/// <summary>
		/// Shows an item's notes as the tooltip on its brief description cell. Other columns,
		/// header cells, unbound rows and blank notes keep the grid's default tooltip.
		/// </summary>
		private void dgvAuctions_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
		{
            if(e.RowIndex >= 0 && e.ColumnIndex > -1)
            {
                DataGridViewColumn dgvCol = this.dgvAuctions.Columns[e.ColumnIndex];
                if (dgvCol != null && dgvCol.Name == "BriefDescriptionColumn")
                {
                    DataGridViewRow dgvRow = this.dgvAuctions.Rows[e.RowIndex];
                    DataRowView dvRow = dgvRow.DataBoundItem as DataRowView;
                    AuctionsDataSet.AuctionRow aRow = dvRow != null ? dvRow.Row as AuctionsDataSet.AuctionRow : null;
                    if (aRow != null && !String.IsNullOrWhiteSpace(aRow.Notes))
                        e.ToolTipText = aRow.Notes;
                }
            }
		}
		
		#endregion
	}
}
