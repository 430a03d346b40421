using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

namespace ZalreTec
{
	public partial class frmAuctions : Form
	{
		private void mnuFileNew_Click(object sender, System.EventArgs e)
		{
			try {
				Logger.LogInformation( MethodInfo.GetCurrentMethod(), "Creating new auctions file '" + _itemController.FilePath + "'", LogCategory.ItemsToDriveDal );
				_itemController.Save();
				if ( !LoadFile( Auctions.GetDefaultAuctionsFileName().LocalPath ) )
					Logger.LogError( MethodInfo.GetCurrentMethod(), "Could not create new file" );
			} catch ( Exception ex ) {
				MessageBox.Show( ex.Message, "", MessageBoxButtons.OK );
				Logger.LogError( MethodInfo.GetCurrentMethod(), ex );
			}
		}
		
		private void mnuFileOpen_Click( object sender, System.EventArgs e )
		{
			try {
				tmrRefresh.Enabled = false;
				openAuctionsFileDialog.InitialDirectory = Properties.Settings.Default.SentryDataDirectory.LocalPath;
				if ( openAuctionsFileDialog.ShowDialog( this ) == DialogResult.OK && !string.IsNullOrEmpty( openAuctionsFileDialog.FileName ) ) {
					LoadFile( new Uri( openAuctionsFileDialog.FileName ).LocalPath );
				}
				tmrRefresh.Enabled = true;
			} catch ( Exception ex ) {
				tmrRefresh.Enabled = true;
				MessageBox.Show( ex.Message, "", MessageBoxButtons.OK );
				Logger.LogError( MethodInfo.GetCurrentMethod(), ex );
			}
		}
		
		private void mnuFilePrint_Click( object sender, System.EventArgs e )
		{
			try {
				if ( tcTabControl.SelectedTab == tpAuctions ) {
					PrintReport();
				} else {
					webBrowser.ShowPrintDialog();
				}
			} catch ( Exception ex ) {
				Cursor.Current = Cursors.Default;
				Logger.LogError( MethodInfo.GetCurrentMethod(), ex );
			}
		}
		
		private void mnuFileSaveAs_Click(object sender, System.EventArgs e)
		{
			string strShortName	= "";
			string strFull		= "";
			int intPos			= 0;
			try {
				tmrRefresh.Enabled = false;
				saveAuctionsFileDialog.InitialDirectory	= Properties.Settings.Default.SentryDataDirectory.LocalPath;
				saveAuctionsFileDialog.OverwritePrompt	= true;
				saveAuctionsFileDialog.Title			= "Save File As";
				if (saveAuctionsFileDialog.ShowDialog(this) == DialogResult.OK && !String.IsNullOrEmpty(saveAuctionsFileDialog.FileName)) {
					strFull		= saveAuctionsFileDialog.FileName.Trim();
					Logger.LogInformation( MethodInfo.GetCurrentMethod(), "Saving auctions file as " + strFull, LogCategory.ItemsToDriveDal );
					
					_itemController.Save(strFull);
					
				} //'cancel was not selected
					
				tmrRefresh.Enabled = true;

				SettingsManager.PlaceRecentFileOnTop(_itemController.FilePath);
				PopulateRecentlyUsedFiles();
				
				intPos = (_itemController.FilePath.LastIndexOf("\\") + 1);
				if (intPos == 0) {
					strShortName = _itemController.FilePath;
				} else {
					strShortName = MyExtensions.Substring2(_itemController.FilePath, intPos + 1 - 1, _itemController.FilePath.Length - intPos + 1);
				} //'intPos = 0
				Text =  Application.ProductName;
				Text = Text + " - " + strShortName;
				Text = Text + " - " + _accountController.CurrentUser.Username;
			} catch (Exception ex) {
				tmrRefresh.Enabled = true;
				MessageBox.Show(ex.Message, "", MessageBoxButtons.OK);
				Logger.LogError( MethodInfo.GetCurrentMethod(), ex );
			}
		}
		
		private void mnuRecentFiles_Click(object sender, System.EventArgs e)
		{
			var mnuRecent = (ToolStripMenuItem)sender;
			var index = mnuRecentFiles.IndexOfValue(mnuRecent);
			try {
				LoadFile(new Uri(Properties.Settings.Default.RecentFileLocations[index]).LocalPath);
			} catch(Exception ex) {
				MessageBox.Show(ex.Message, "", MessageBoxButtons.OK);
				Logger.LogError( MethodInfo.GetCurrentMethod(), ex );
			}
		}
		
		private void mnuHelpAbout_Click( object sender, System.EventArgs e )
		{
			frmAbout frmAbt = new frmAbout(_accountController);
			try {
				frmAbt.MdiParent = MdiParent;
				frmAbt.ShowDialog();
			} catch(Exception ex) {
				Logger.LogError( MethodInfo.GetCurrentMethod(), ex );
			}
		}
		
		private void mnuHelpContents_Click( object sender, System.EventArgs e )
		{
			try {
				Help.ShowHelp( this, helpProvider.HelpNamespace );
			} catch(Exception ex) {
				Logger.LogError( MethodInfo.GetCurrentMethod(), ex );
			}
		}
		
		private void mnuHelpIndex_Click( object sender, System.EventArgs e )
		{
			try {
				Help.ShowHelpIndex( this, helpProvider.HelpNamespace );
			} catch(Exception ex) {
				Logger.LogError( MethodInfo.GetCurrentMethod(), ex );
			}
		}
		
		private void mnuHelpRegister_Click( object sender, System.EventArgs e )
		{
			var frm	= new frmRenewRegistration( _accountController.CurrentUser );
			try {
				frm.ShowDialog( this );
			
				//The logic below prevents double prompt for a login by checking the login code of the form, a little difficult to manage
				if ( frm.LoginCode == eLoginSuccessCode.lscUserWantsToLoginAsDifferentUser ) {
					UserWantsLoginScreen = true;
					Close();
				}
#if !TRIAL
				mnuHelpRegister.Visible = !_accountController.CurrentUser.Registered;
#endif
			} catch(Exception ex) {
				Logger.LogError( MethodInfo.GetCurrentMethod(), ex );
			}
		}
		
		private void mnuHelpWeb_Click(object sender, System.EventArgs e)
		{
			Logger.LogInformation( MethodInfo.GetCurrentMethod(), "Opening " + Application.ProductName + " Help page " + ModMain.gstrHelpURL, LogCategory.General );
			OpenWebPage( new Uri( ModMain.gstrHelpURL ) );
		}
		
		private void mnuToolsViewAlerts_Click( object sender, System.EventArgs e )
		{
			DisplayAlert();
		}
		
		private void mnuToolsItemReport_Click( object sender, System.EventArgs e )
		{
			frmItemReport itemReport;
			
			if (SelectedAuction != null){
				itemReport = new frmItemReport( SelectedAuction.Number, _accountController ); 
			}else
				itemReport = new frmItemReport( _accountController ); 
			
			try {
				tmrRefresh.Enabled = false;
				itemReport.MdiParent = MdiParent;
				itemReport.ShowDialog();
					
				tmrRefresh.Enabled = true;

			} catch(Exception ex) {
				tmrRefresh.Enabled = true;
				Logger.LogError( MethodInfo.GetCurrentMethod(), ex );
			}
		}
		
		private void mnuToolsOptions_Click( object sender, System.EventArgs e )
		{
			var optDialog = new frmOptions( _itemController );
			try {
				tmrRefresh.Enabled = false;
				optDialog.MdiParent = MdiParent;
				optDialog.ShowDialog();
		
				tmrRefresh.Enabled = true;

			} catch(Exception ex) {
				tmrRefresh.Enabled = true;
				Logger.LogError( MethodInfo.GetCurrentMethod(), ex );
			}
		}
		
		private void mnuToolsSynch_Click( object sender, System.EventArgs e )
		{
			string message	= "";
			try {
				TimeSynchronizer.gblnSynchSucceeded = false;
				TimeSynchronizer.gblnStoredOffset = false;
				
				Cursor.Current = Cursors.WaitCursor;
				
				Logger.LogInformation( MethodInfo.GetCurrentMethod(), "Synchronizing PC clock with eBay...", LogCategory.TimeSynch );
				TimeSynchronizer.SynchronizeTimeToEbay();
				
				Logger.LogInformation( MethodInfo.GetCurrentMethod(), " Finished synchronizing PC clock with eBay", LogCategory.TimeSynch );
				
				Cursor.Current = Cursors.Default;
				
				if ( Properties.Settings.Default.StoreOffsetWhenSynchronizing || TimeSynchronizer.gblnStoredOffset ) {
					message = Application.ProductName + " has checked eBay's official time, compared it with your PC's time setting and noted any difference. This offset will be taken into account when determining when to place snipe bids.";
					message += Environment.NewLine + Environment.NewLine + Application.ProductName + " will continue to check ";
					if ( Properties.Settings.Default.SynchTimeInterval.Hours == 1 && Properties.Settings.Default.SynchTimeInterval.Minutes == 0 && Properties.Settings.Default.SynchTimeInterval.Days == 0 ) {
						message += "your system time against eBay's official time hourly as well as ";
					} else {
						message += "your system time against eBay's official time every " + Convert.ToString( Properties.Settings.Default.SynchTimeInterval ) + " hours as well as ";
					}
					message += "on program start and at the 5 minute point before each scheduled snipe and adjust accordingly.  If you or any process running on your system changes your system time " + Application.ProductName + " will detect the change and assume that the new time setting is correct.";
				} else {
					message = "Your PC's clock has been synchronized with eBay's official time.";
				}

				if ( !TimeSynchronizer.gblnSynchSucceeded ) {
					MessageBox.Show( Application.ProductName + " was unable to synchronize your time with eBay. This may be due to a problem eBay's site or with your Internet connection.", "Time Synchronization Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				} else {
					MessageBox.Show( message, "Time Synchronization Complete", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
				}
			} catch(Exception ex) {
				Logger.LogError( MethodInfo.GetCurrentMethod(), ex );
			}
		}
		
		private void mnuToolsURLs_DropDownItemClicked( object sender, ToolStripItemClickedEventArgs e )
		{
			var url	= (string)e.ClickedItem.Tag;
			try {
				OpenWebPage( new Uri( url ) );
			} catch (UriFormatException) {
				Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Url: \"" + url + "\" is invalid");
				MessageBox.Show("The webpage url \"" + url + "\" is invalid. Please update the url in the Options form under the \"Urls\" tab.", "Invalid Url", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			} catch (ArgumentNullException ex) {
				Logger.LogError( MethodInfo.GetCurrentMethod(), ex );
			}
		}
		
		private void OpenWebPage( Uri pageUrl )
		{
			if ( Properties.Settings.Default.OpenURLsInSameBrowser ) {
				OpenWebPageWithInternalBrowser( pageUrl );
			} else {
				try {
					HTTPClient.OpenWebPage( pageUrl );
				} catch {
					Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Could not open page in external browser");
					OpenWebPageWithInternalBrowser( pageUrl );
				}
			}
		}
		
		private void mnuViewAuctionsWatch_Click( object sender, System.EventArgs e )
		{
			tcTabControl.SelectedTab = tpAuctions;
		}
		
		private void mnuViewBrowser_Click( object sender, System.EventArgs e )
		{
			tcTabControl.SelectedTab = tpBrowser;
		}

		private void optShowAll_Click(object sender, System.EventArgs e)
		{
			try {
				if ( !mblnLoading ) {
					Properties.Settings.Default.Filter = 1;
					Logger.LogInformation( MethodInfo.GetCurrentMethod(), "Setting Display option to All Items", LogCategory.InterfaceChange );
					ItemBindingSource.Filter = "";
					ItemBindingSource.ResetBindings( false );
				}
			} catch(Exception ex) {
				Logger.LogError( MethodInfo.GetCurrentMethod(), ex );
			}
		}
		
		private void optShowClosed_Click( object sender, System.EventArgs e )
		{
			try {
				if ( !mblnLoading ) {
					Properties.Settings.Default.Filter = 3;
					Logger.LogInformation( MethodInfo.GetCurrentMethod(), "Setting Display option to Closed Items", LogCategory.InterfaceChange );
					ItemBindingSource.Filter = "MyBidStatus = 'ENDED' OR MyBidStatus = 'LOST' OR MyBidStatus = 'WON'";
					ItemBindingSource.ResetBindings( false );
				}
			} catch(Exception ex) {
				Logger.LogError( MethodInfo.GetCurrentMethod(), ex );
			}
		}

		private void optShowOpen_Click(object sender, System.EventArgs e)
		{
			try {
				if ( !mblnLoading ) {
					Properties.Settings.Default.Filter = 2;
					Logger.LogInformation( MethodInfo.GetCurrentMethod(), "Setting Display option to Open Items", LogCategory.InterfaceChange );
					ItemBindingSource.Filter = "Not MyBidStatus = 'ENDED' AND Not MyBidStatus = 'LOST' AND Not MyBidStatus = 'WON'";
					ItemBindingSource.ResetBindings( false );
				}
			} catch(Exception ex) {
				Logger.LogError( MethodInfo.GetCurrentMethod(), ex );
			}
		}
		
		private void tcTabControl_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			try {
				if ( tcTabControl.SelectedTab == tpAuctions ) {
					Label1.Visible		= true;
					optShowAll.Visible	= true;
					optShowOpen.Visible	= true;
					optShowClosed.Visible	= true;
					mnuFilePrint.Text	= "&Print Report...";
					
					EnableDisableRowOptions();
					
					DisplayedColumnsMenu.Visible = true;
					ViewMenuSeparator.Visible = true;
				} else {
					webBrowser.Focus();
					Label1.Visible		= false;
					optShowAll.Visible	= false;
					optShowOpen.Visible	= false;
					optShowClosed.Visible	= false;
					mnuFilePrint.Text	= "&Print Web Page...";
					DisplayedColumnsMenu.Visible = false;
					ViewMenuSeparator.Visible = false;
				}
			
				EnableDisableAddFromBrowser();

			} catch(Exception ex) {
				Logger.LogError( MethodInfo.GetCurrentMethod(), ex );
			}
		}
		
		private void tsbAddAuction_Click( object sender, System.EventArgs e )
		{
			Logger.LogInformation( MethodInfo.GetCurrentMethod(), "Adding auction from " + cboAddress.Text, LogCategory.General );
			AddAuction( AuctionParser.GetAuctionNumberFromURL( cboAddress.Text, false ), Properties.Settings.Default.NotifyOnAuctionAddFromBrowser );
			
			EnableDisableAddFromBrowser();
		}
		
		private void DisplayAlert()
		{
			try {
				if ( !Alert.Visible ) {
					Alert.Show();
					Alert.Activate();
				} else
					Alert.Activate();
			} catch(Exception ex) {
				Logger.LogError( MethodInfo.GetCurrentMethod(), ex );
			}
		}
		
		private void UpdateBinding()
		{
			ItemBindingSource.DataSource	= _itemController.AuctionData;
			UpdateCaption();
		}
		
		private void tmrClock_Timer(object sender, System.EventArgs e)
		{
			DateTime time = DateTime.MinValue;
			try {
				if ( AccountController.Instance.CurrentAccountExpired && !_inExpirationRoutine ) {
					_inExpirationRoutine = true;
					switch ( AccountController.Instance.CurrentUser.RegistrationStatus ) {
						
						case RegistrationStatusCode.RscRegisteredCurrent:
							var frmRenew = new frmRenewRegistration( AccountController.Instance.CurrentUser );
							frmRenew.ShowDialog( this );
							if ( _accountController.CurrentAccountExpired ) {
								UserWantsLoginScreen = true;
								Close();
							}
							break;
						case RegistrationStatusCode.RscTrialCurrent:
							MessageBox.Show( "Your " + Application.ProductName + " trial has expired. You will now be taken to the login screen where you can enter a valid Sentry account. To purchase a Sentry account follow the link from the login window or browse to www.snipetool.example. Thank you for trying our software.", "Your Trial Has Expired", MessageBoxButtons.OK, MessageBoxIcon.Warning );
							UserWantsLoginScreen = true;
							Close();
							return;
						default:
							UserWantsLoginScreen = true;
							Close();
							return;
					}
					_inExpirationRoutine = false;
				}

				var timeleft = AccountController.Instance.CurrentUser.TimeRemaining;
				if ( timeleft.TotalDays < 9 && _lastExpirationWarningTime.AddSeconds( 30 ) < TimeSynchronizer.ComputerTime ) {
					_lastExpirationWarningTime = TimeSynchronizer.ComputerTime;
					NotifyUser( NotifyMethod.BottomPane, "WARNING: Your subscription will expire in " + BuildTimeLeftMessage( timeleft ) );
				}
						
				if ( Visible && Enabled && Properties.Settings.Default.DisplayTime ) {
					if ( TimeSynchronizer.ComputerSecondsAhead == 0 ) {
						time = TimeSynchronizer.ComputerTime;
					} else {
						time = TimeSynchronizer.ComputerTime.AddSeconds( -TimeSynchronizer.ComputerSecondsAhead );
					}
					tsslTime.Text	= time.ToString( "T" );
				}
				
				//Clear the bottom status bar notification after some time, but make sure we don't clear it immediately by making sure it hasn't changed since it was set
				if ( !string.IsNullOrEmpty( BottomPaneNotification ) && BottomPaneNotification == currentBottomPaneMessage && TimeSynchronizer.ComputerTime.Subtract( notificationChangeTime ).TotalSeconds > 10 ) {
					BottomPaneNotification	= "";
					currentBottomPaneMessage	= "";
					notificationChangeTime	= TimeSynchronizer.ComputerTime;
				} else if ( BottomPaneNotification != currentBottomPaneMessage ) {
					notificationChangeTime	= TimeSynchronizer.ComputerTime;
					currentBottomPaneMessage	= BottomPaneNotification;
				}
			} catch ( Exception ex ) {

				Logger.LogInformation( MethodInfo.GetCurrentMethod(), "Settings.Default.DisplayTime = " + Convert.ToString( Properties.Settings.Default.DisplayTime ), LogCategory.General );
				Logger.LogInformation( MethodInfo.GetCurrentMethod(), "-glngStoredTimeOffset   = " + Convert.ToString( -TimeSynchronizer.ComputerSecondsAhead ), LogCategory.General );
				Logger.LogInformation( MethodInfo.GetCurrentMethod(), "Local Time =                   " + TimeSynchronizer.ComputerTime, LogCategory.General );
				Logger.LogError( MethodInfo.GetCurrentMethod(), ex );
			}
		}
		
		private string BuildTimeLeftMessage( TimeSpan timeleft )
		{
			var message	= new StringBuilder();
			
			if ( timeleft.Days > 0 ) {
				if ( timeleft.Days > 1 )
					message.Append( timeleft.Days + " days" );
				else
					message.Append( "1 day" );
				if ( timeleft.Hours > 0 ) {
					if ( timeleft.Hours > 1 )
						message.Append( ", " + timeleft.Hours + " hours" );
					else
						message.Append( ", 1 hour" );
				}
				if ( timeleft.Minutes > 0 ) {
					if ( timeleft.Minutes > 1 )
						message.Append( ", " + timeleft.Minutes + " minutes" );
					else
						message.Append( ", 1 minute" );
				}
			} else {
				if ( timeleft.Hours > 0 ) {
					if ( timeleft.Hours > 1 )
						message.Append( timeleft.Hours + " hours" );
					else
						message.Append( "1 hour" );
					if ( timeleft.Minutes > 0 ) {
						if ( timeleft.Minutes > 1 )
							message.Append( ", " + timeleft.Minutes + " minutes" );
						else
							message.Append( ", 1 minute" );
					}
				} else {
					if ( timeleft.Minutes > 0 ) {
						if ( timeleft.Minutes > 1 )
							message.Append( timeleft.Minutes + " minutes" );
						else
							message.Append( "1 minute" );
					} else {
						message.Append( "a few seconds" );
					}
				}
			}
			return message.ToString();
		}
		
		private void tmrRefresh_Timer(object sender, System.EventArgs e)
		{
			string strCaption	= "";
			int lngRefreshWait	= 0;
			int lngRefreshCountdownStatus	= 0;
			bool blnSuspendRefresh	= false;
			DateTime edtCheckTime	= DateTime.MinValue;
			int aucsLeft	= 0;
			int refDuration	= 0;
			bool bolBidArmed	= false;
			DateTime nextBidTime		= DateTime.MinValue;
			AuctionsDataSet.AuctionRow item;
			
			try {
				//Prevent refreshing when the browser tab is selected
				if ( tcTabControl.SelectedTab == tpBrowser && Properties.Settings.Default.SuspendRefreshWhenBrowserSelected && WindowState != FormWindowState.Minimized ) {
					return;
				}
			
				if ( ModMain.gblnRefreshCountdown ) {
					ModMain.glngRefreshCount++;
					lngRefreshWait = (int)Properties.Settings.Default.RefreshWaitTime.TotalSeconds;
					lngRefreshCountdownStatus = lngRefreshWait - ModMain.glngRefreshCount;
				
					if ( lngRefreshWait == 0 ) {
						//In cases where refresh time set to zero don't bother to count
						strCaption = "Auto-refresh off";
						tsslRefreshCountdown.Text	= strCaption;
					
						//Start counting from zero
						ModMain.glngRefreshCount = 0;
					} else {
						if ( lngRefreshCountdownStatus >= 0 ) {
							strCaption = "Refresh Countdown: " + Convert.ToString( lngRefreshCountdownStatus / 60 ) + ":" + ( lngRefreshCountdownStatus % 60 ).ToString( "00" );

							tsslRefreshCountdown.Text	= strCaption;
						}
					} //'lngRefreshWait = 0
					
					if ( _itemController.CurrentItems.OpenAuctionsView.Count > 0 ) {
						item = _itemController.CurrentItems.OpenAuctionsView[0].Row as AuctionsDataSet.AuctionRow;
						if ( item != null && item.HasEnded ) {
							if ( item.BidStatus == "" ) {
								item.BidStatus = "ENDED";
							}
						}
					} //If _itemController.CurrentItems.OpenAuctionsView.Count > 0 Then
				
					edtCheckTime = TimeSynchronizer.EbayTime;
				
					//Default to the distant future
					nextBidTime = DateTime.MaxValue;
				
					if ( _itemController.CurrentItems.PendingBidAuctions.Count > 0 ) {
						bolBidArmed = true;
						nextBidTime = _itemController.CurrentItems.PendingBidAuctions[0].MyBidWhenToPlace;
					}

					if ( lngRefreshCountdownStatus < 1 && lngRefreshWait > 0 ) {
						//if we're not within 5 seconds of an imminent bid send a refresh, otherwise wait
						//Count the open auctions
						foreach ( AuctionsDataSet.AuctionRow auct in _itemController.CurrentItems ) {
							if ( !auct.HasEnded )
								aucsLeft++;
						}
						if ( bolBidArmed ) {
							if ( aucsLeft * 5 > ModMain.glngRefreshSecondsDuration ) {
								refDuration = aucsLeft * 5;
							} else {
								refDuration = ModMain.glngRefreshSecondsDuration;
							}
						
							if ( edtCheckTime >= nextBidTime.AddSeconds( -refDuration ) ) {
								blnSuspendRefresh = true;
								if ( string.IsNullOrEmpty( BottomPaneNotification.Trim() ) ) {
									BottomPaneNotification = "Suspending refresh because a bid is scheduled to be placed in the next " + refDuration + " seconds or less...";
									//Only show the logging message once to avoid file bloat
									if ( tmrRefresh_Timer_strLastLogit != "SUSPENDING REFRESH" ) {
										Logger.LogInformation( MethodInfo.GetCurrentMethod(), "SUSPENDING REFRESH BECAUSE A BID IS TO BE PLACED IN THE NEXT " + refDuration + " SECONDS OR LESS...", LogCategory.Bid );
										tmrRefresh_Timer_strLastLogit = "SUSPENDING REFRESH";
									}
								}
							} else {
								blnSuspendRefresh = false;
								if ( tsslRefreshCountdown.Text == "Suspending refresh because" ) {
									tsslRefreshCountdown.Text = "";
								}
							}
						} else {
							if ( tsslRefreshCountdown.Text == "Suspending refresh because" ) {
								tsslRefreshCountdown.Text = "";
							}
						}
					
						if ( !blnSuspendRefresh ) {
							if ( string.Compare( MyExtensions.Substring2( tsslRefreshCountdown.Text.Trim(), 0, 18 ), "Suspending refresh" ) == 0 ) {
								tsslRefreshCountdown.Text	= "";
							}
							cmdRefresh_Click( null, new System.EventArgs() );//Refresh list
						}
					} else if ( ModMain.gblnRefreshCountdown && _itemController.CurrentItems.WinningBidAuctions.Count > 0 && _itemController.CurrentItems.WinningBidAuctions[0].HasEnded && !_itemController.ItemUpdater.ItemHadFinalRefresh( _itemController.CurrentItems.WinningBidAuctions[0].Number ) ) {
						//One last check to make sure the final price is reported correctly
						ModMain.gblnRefreshCountdown = false;
						try {
							Logger.LogInformation( MethodInfo.GetCurrentMethod(), "Updated " + _itemController.CurrentItems.WinningBidAuctions[0] + " since it could have just won", LogCategory.Bid );
							var itemToReload = _itemController.CurrentItems.WinningBidAuctions[0];
							ItemLoadFailureReason failureFromUpdate;
							_itemController.ItemUpdater.LoadItem( itemToReload, out failureFromUpdate );
							if ( failureFromUpdate != ItemLoadFailureReason.None ) {
								Logger.LogWarning( MethodInfo.GetCurrentMethod(), "Item load failure: " + failureFromUpdate, LogCategory.Failure | LogCategory.ItemRefresh );
							}
						} catch ( Exception ex ) {
							Logger.LogError( MethodInfo.GetCurrentMethod(), ex );
						} finally {
							ModMain.gblnRefreshCountdown = true;
						}
					}
				} //If ModMain.gblnRefreshCountdown Then
				
				//5/29/2009 Moved this block out of the gblnRefreshCountdown test above so that it would not be dependent
				//on whether or not refreshes are occuring. If refreshes are disabled we still need this code.
				if ( !mblnInFormLoad ) {
					//Check to see if it's time to re-synch
					if ( TimeSynchronizer.ComputerTime >= ModMain.gdatNextReSynch ) {
						Logger.LogInformation( MethodInfo.GetCurrentMethod(), "Time to re-synch PC clock with eBay's...", LogCategory.TimeSynch );
						TimeSynchronizer.SynchronizeTimeToEbay();
						Logger.LogInformation( MethodInfo.GetCurrentMethod(), "Done re-synching clock", LogCategory.TimeSynch );
						ModMain.gdatNextReSynch = TimeSynchronizer.ComputerTime.Add( Properties.Settings.Default.SynchTimeInterval );
						Logger.LogInformation( MethodInfo.GetCurrentMethod(), "Next re-synch at " + ModMain.gdatNextReSynch, LogCategory.TimeSynch );

						//Show DST if there is a difference in Time Zone (DST)!
						var curOffset	= TimeZoneInfo.Local.GetUtcOffset( TimeSynchronizer.ComputerTime );

						//Clear the .Net Cached settings to be sure we're getting the UTC time properly
						CultureInfo.CurrentCulture.ClearCachedData();
						var newOffset	= TimeZoneInfo.Local.GetUtcOffset( TimeSynchronizer.ComputerTime );
						if ( curOffset != newOffset ) {
							//Outside Pacific time show the name of the local time zone
							if ( TimeZoneInfo.Local.BaseUtcOffset != new TimeSpan( -8, 0, 0 ) ) {
								if ( TimeZoneInfo.Local.IsDaylightSavingTime( TimeSynchronizer.ComputerTime ) )
									dgvAuctions.Columns["EndTimeColumn"].HeaderText = "End Time (" + TimeZoneInfo.Local.DaylightName + ")";
								else
									dgvAuctions.Columns["EndTimeColumn"].HeaderText = "End Time (" + TimeZoneInfo.Local.StandardName + ")";
							} else
								dgvAuctions.Columns["EndTimeColumn"].HeaderText = "End Time";
						}
					}
				}

				if ( Properties.Settings.Default.AutomaticUpdateCheck && TimeSynchronizer.ComputerTime > nextUpdateCheck ) {
					CheckForUpdate();
				}
			
				//When an active auction is ending in the next five minutes refresh the display.
				//Note: there may be a better way to do this by monitoring when the remaining time will wrap to a higher
				//unit (from 60 minutes to 59 minutes) 
				if ( Properties.Settings.Default.DisplayCountdown ) {
					if ( dgvAuctions.Columns["TimeRemainingColumn"].Visible && _itemController.CurrentItems.OpenAuctionsView.Count > 0 ) {
						var fiveMinutes	= new TimeSpan( 0, 5, 0 );
						item = _itemController.CurrentItems.OpenAuctionsView[0].Row as AuctionsDataSet.AuctionRow;
						if ( item != null ) {
							var endsin	= item.EndTime.Subtract( TimeSynchronizer.EbayTime );
							if ( endsin < fiveMinutes && endsin > new TimeSpan( 0, 0, -3 ) ) {
								dgvAuctions.Refresh();
							}
						}
					}
				}
			} catch ( Exception ex ) {
				Logger.LogError( MethodInfo.GetCurrentMethod(), ex );
			}
		}
		
		private void tmrCheckSnipe_Timer(object sender, System.EventArgs e)
		{
			tmrCheckSnipe.Enabled = false;
			try {
				_itemController.CurrentItems.CheckForSnipe();
				tmrCheckSnipe.Enabled = true;

			} catch(Exception ex) {
				Logger.LogError( MethodInfo.GetCurrentMethod(), ex );
				tmrRefresh.Enabled = true;
				tmrCheckSnipe.Enabled = true;
			}
		}
		
		private void txtItemNumber_Change( object sender, System.EventArgs e )
		{
			try {
				ulong tmp;
				if ( !ulong.TryParse( txtItemNumber.Text.Trim(), out tmp ) ) {
					txtItemNumber.Text	= AuctionParser.GetAuctionNumberFromURL( txtItemNumber.Text, true );
				}
			
				//Clean up the number text for display
				txtItemNumber.Text	= txtItemNumber.Text.Replace( "\t", "" ).Trim();
			
				if ( !string.IsNullOrEmpty( txtItemNumber.Text.Trim() ) ) {
					cmdAddAuction.Enabled	= true;
					AcceptButton	= cmdAddAuction;
				} else {
					cmdAddAuction.Enabled	= false;
				}

			} catch(Exception ex) {
				Logger.LogError( MethodInfo.GetCurrentMethod(), ex );
			}
		}
	}

}
