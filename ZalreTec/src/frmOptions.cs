/*
 * Event handlers for the program's options dialog, covering grid colours, alert sounds, data and
 * log folders, the browser home page and the order of displayed grid columns. Colour picks are
 * copied straight onto the main auctions form, so the change shows at once. Cancel then restores
 * those colours from Settings.Default and writes the saved grid font back. The sound and folder
 * pickers keep their chosen paths in this form's fields and text boxes, and each folder path must
 * pass SettingsManager.CanWriteToFolder and end in a backslash. Nearly every handler catches its
 * exceptions and passes them to Logger.LogError, so a failed action is logged and the dialog stays
 * open.
 */
namespace ZalreTec
{
	using System;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using System.Reflection;
	using System.Security.AccessControl;
	using System.Security.Principal;
	using System.Windows.Forms;
	using Properties;
	using ScrapeEngine;

	public partial class frmOptions : Form
	{
		private Uri originalLogFolder;
		private Uri originalLogPath;
		private StringDictionary proposedURLs;
        private bool useDefaultHomePage;
		private bool originalLaunchOnWindowsStart;
		private bool originalUseCustomProxyServer;
		private bool originalUseSystemProxy;
		private string originalProxyAddress;
		private bool originalRequiresAuth;
		private string originalProxyUsername;
		private string originalProxyPassword;
        /// <summary>
        /// Set once in the constructor from the shared AccountController.Instance, not passed in by
        /// the caller like the items controller.
        /// </summary>
        private readonly AccountController _accountController;
        private readonly ItemCollectionController _itemsController;
		private PictureBox Picture8;
		private PictureBox Picture2;
		private PictureBox Picture5;
		private Label lblAsianCharSet;
		private Label lblAskProfit;
		private ColorDialog colorDialog;
		private OpenFileDialog openSoundFileDialog;
		private Button cmdHelp;
		private Button cmdCancel;
		private Button cmdOK;
		private TabControl tabControl;
		private TabPage tpGeneral;
		private TabPage tpIdentification;
		private Button cmdUpdateEbayId;
		private Label lblStoredEbayIds;
		private ListBox lstEbayIDs;
		private Button cmdRemoveEBayID;
		private Button cmdAddUpdateEBayID;
		private Button cmdTestLogin;
		private TabPage tpTimeSynchronization;
		private Label lblTimeSynch;
		private Label lblResynchTimeEvery;
		private Label lblHoursAfterProgramStart;
		private TextBox txtReSynch;
		private CheckBox chkDisplayTime;
		private Label lblYourCountry;
		private ComboBox cboCountry;
		private Label lblTimeZoneExplanation;
		private RadioButton optUseWindowsTimeZoneOffset;
		private RadioButton optUseUserTimeZoneOffset;
		private Label lblMyLocalTime;
		private Label lblHours;
		private TextBox txtUserHoursOffset;
		private RadioButton optTimeAhead;
		private RadioButton optTimeBehind;
		private Label lblUSWestCoastTime;
		private TabPage tpAlerts;
		private GroupBox gbVisibleAlerts;
		private RadioButton optAlertMyAuctions;
		private RadioButton optAlertOutbid;
		private RadioButton optAlertAllChanges;
		private RadioButton optAlertNone;
		private RadioButton optAlertSnipeResultOnly;
		private GroupBox gbAudioAlerts;
		private CheckBox chkDontPlaySounds;
		private TextBox txtBidChangeFile;
		private TextBox txtWonFile;
		private Button cmdBidChangeFile;
		private Button cmdWonAuctionFile;
		private Button cmdTestBidChangeSound;
		private Button cmdTestWinnerSound;
		private Label lblBidChangeSound;
		private Label lblWonAuctionFile;
		private TabPage tpUrls;
		private DataGridView dgvURLs;
		private Button cmdAdd;
		private Button cmdRemove;
		private TabPage tpProxyServer;
		private Label lblProxyIntro;
		private Label lblProxyExplanation;
		private TabPage tpBrowser;
		private CheckBox chkSuspendRefreshWhenBrowserSelected;
		private CheckBox chkNotifyOnAuctionAddFromBrowser;
		private CheckBox chkBrowserSilent;
		private GroupBox gbHomePage;
		private TextBox txtHomePage;
		private Button cmdHomeCurrent;
		private Button cmdHomeDefault;
		private Label lblHomePageExplanation;
		private Label lblHomePageAddress;
		private GroupBox gbSearchPage;
		private TextBox txtSearchPage;
		private Button cmdSearchCurrent;
		private Button cmdSearchDefault;
		private Label lblSearchPageAddress;
		private Label lblSearchPageExplanation;
		private TabPage tpGridColumns;
		private Label lblAvailableColumns;
		private Label lblShowTheseColumns;
		private ListBox lstAvailableColumns;
		private ListBox lstDisplayedColumns;
		private Button cmdAddColumn;
		private Button cmdRemoveColumn;
		private Button cmdMoveUp;
		private Button cmdMoveDown;
		private Button cmdResetColumns;
		private Button cmdChangeFont;
		private Label lblEndTimeColumnFormat;
		private ComboBox cboEndTimeFormat;
		private CheckBox chkAutoResize;
		private CheckBox chkDisplayRatings;
		private CheckBox chkDisplayCountdown;
		private TabPage tpFileLocations;
		private Label lblDefaultDataFilesDir;
		private TextBox txtDataDirectory;
		private Button cmdDataDirectory;
		private TextBox txtLogFileLocation;
		private Button cmdLogFileLocation;
		private FlowLayoutPanel GeneralTimingEtc;
		private GroupBox gbTiming;
		private TextBox txtDefaultSnipeMinutes;
		private TextBox txtDefaultSnipeSeconds;
		private TextBox txtSeconds;
		private TextBox txtMinutes;
		private Label lblDefaultSnipeSeconds;
		private Label lblDefaultSnipeMinutes;
		private Label lblDefaultSnipeTime;
		private Label lblAutoRefresh;
		private Label lblAutoRefreshSeconds;
		private Label lblAutoRefreshMinutes;
		private CheckBox chkMinOnClose;
		private CheckBox chkShowUSDConversion;
		private CheckBox chkLaunchOnWindowsStart;
		private CheckBox chkAskProfit;
		private CheckBox chkConfirmDelete;
		private CheckBox chkShowIcons;
		private FlowLayoutPanel GeneralColorEtc;
		private GroupBox gbColor;
		private CheckBox chkFastLoad;
		private CheckBox chkPendingSnipeWarning;
		private RadioButton optOpenBrowserSame;
		private RadioButton optOpenBrowserNew;
		private ComboBox cboEbaySite;
		private Label lblPreferredEbaySite;
		private Button Reset;
		private CheckBox chkDefaultColors;
		private Label lblHighBidderColor;
		private Label lblBelowReserveColor;
		private Label lblOutBidColor;
		private Label lblPendingColor;
		private Button cmdBelowReserveColor;
		private Button cmdHighBidColorSelect;
		private Button cmdOutBidColor;
		private Button cmdPendingColor;
		private Label lblCurrentlyHighBidderColor;
		private Label lblOutbid;
		private Label lblPendingSnipeColor;
		private Label lblHighButBelowReserveColor;
		private TableLayoutPanel tableLayoutPanel1;
		private TableLayoutPanel tableLayoutPanel2;
		private TableLayoutPanel GeneralTabPanel;
		private FontDialog fontDialog;
		private TableLayoutPanel tableLayoutPanel4;
		private FlowLayoutPanel flowLayoutPanel6;
		private FlowLayoutPanel flowLayoutPanel7;
		private FlowLayoutPanel flowLayoutPanel9;
		private FlowLayoutPanel flowLayoutPanel10;
		private FlowLayoutPanel flowLayoutPanel11;
		private TableLayoutPanel tableLayoutPanel9;
		private TableLayoutPanel tableLayoutPanel11;
		private TableLayoutPanel tableLayoutPanel12;
		private FlowLayoutPanel flowLayoutPanel14;
		private FlowLayoutPanel flowLayoutPanel13;
		private FlowLayoutPanel flowLayoutPanel12;
		private FlowLayoutPanel flowLayoutPanel8;
		private FlowLayoutPanel flowLayoutPanel15;
		private CheckBox AutomaticLogin;
		private CheckBox AutomaticUpdate;
		private TableLayoutPanel tableLayoutPanel3;
		private FlowLayoutPanel flowLayoutPanel16;
		private FlowLayoutPanel flowLayoutPanel17;
		private FlowLayoutPanel flowLayoutPanel18;
		private FlowLayoutPanel flowLayoutPanel19;
		private FlowLayoutPanel flowLayoutPanel20;
		private FlowLayoutPanel flowLayoutPanel21;
		private FlowLayoutPanel flowLayoutPanel3;
		private TableLayoutPanel tableLayoutPanel5;
		private TableLayoutPanel tableLayoutPanel6;
		private TableLayoutPanel tableLayoutPanel7;
		private TableLayoutPanel BottomButtonTable;
		private DataGridViewTextBoxColumn UrlName;
		private DataGridViewLinkColumn URL;
		private TabPage Logging;
		private TableLayoutPanel tableLayoutPanel8;
		private NumericUpDown LogFileSizeChooser;
		private Label label1;
		private Label label2;
		private FlowLayoutPanel flowLayoutPanel1;
		private Label label3;
		private FlowLayoutPanel flowLayoutPanel2;
		private Label label4;
		private NumericUpDown LogErrorFileCountControl;
		private ErrorProvider ValidationErrorDisplay;
		private Label FileLocationsNote;
		private ProxyConfig ProxyConfiguration;
		private Label ProxyServerWarning;
		private RadioButton DebugLogging;
		private RadioButton MaxLogging;
		private RadioButton MinLogging;
		private RadioButton NoLogging;
		/// <summary>
		/// Set to an empty string, then replaced by the matching file picker below; the test-sound
		/// buttons play whatever path this field holds at the time.
		/// </summary>
		private string mstrBidChangeSoundFileName = "";
		private string mstrAuctionWinnerSoundFileName = "";
		/// <summary>
		/// Starts empty; none of the handlers shown reads or writes it.
		/// </summary>
		private string mstrAuctions = "";
		/// <summary>
		/// Cleared by Cancel before the form closes, so an empty value is what a cancelled dialog
		/// leaves behind.
		/// </summary>
		private string mstrDefaultID = "";
		private StringDictionary mstrCredentials = null;
		/// <summary>
		/// These four colours are read from Settings.Default when the form object is built, because
		/// field initializers run before the constructor body and InitializeComponent.
		/// </summary>
		private Color mHighBidderColor = Settings.Default.HighBidderColor;
		private Color mOutBidColor = Settings.Default.OutBidColor;
		private Color mBelowReserveColor = Settings.Default.BelowReserveColor;
		private Color mPendingColor = Settings.Default.PendingBidColor;
		/// <summary>
		/// Stays null until something assigns it; Cancel copies this value back into
		/// Settings.Default.GridFont, so whatever it holds at that point becomes the grid font
		/// setting.
		/// </summary>
		private Font mOriginalFont = null;
		private Font proposedFont = null;
		private IContainer components = null;
		public ToolTip ToolTip1 = null;

		/// <summary>
		/// InitializeComponent runs first so the designer-built controls exist before anything else
		/// runs; the items controller comes from the caller, while the account controller is the
		/// shared instance.
		/// </summary>
		public frmOptions( ItemCollectionController itemsController ) {
			InitializeComponent();
            _itemsController = itemsController;
            _accountController = AccountController.Instance;
		}

		/// <summary>
		/// The components container holds designer-created non-control items, so it is disposed
		/// only on an explicit dispose and only if it exists; base.Dispose then disposes the form's
		/// child controls.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if ( disposing && components != null ) {
				components.Dispose();
			}

			base.Dispose( disposing );
		}

        /// <summary>Displays a message reminding the user about
        /// the large system resources required for the display count down feature</summary>
        private void chkDisplayCountdown_Click(Object sender, EventArgs e)
        {
            try
            {
                // The warning is only for a user acting on the visible dialog, so the handler does
                // nothing while the form is not shown.
                if (this.Visible == false)
                {
                    return;
                }

                // Only turning the feature on calls for the warning; unchecking it stays silent.
                if (chkDisplayCountdown.CheckState == CheckState.Unchecked)
                {
                    return;
                }

                // Once the flag is set, later checks skip the message box, so the warning appears
                // at most once while the flag stays true.
                if (chkDisplayCountdown_Click_blnBeenHere == true)
                {
                    return; //only show once
                }

                // The flag is set before the message box opens, so it is already true when the box
                // is showing.
                chkDisplayCountdown_Click_blnBeenHere = true;
                MessageBox.Show("Warning: This feature can consume a high percentage of system " + Environment.NewLine + "resources on older systems or when a large auctions list file " + Environment.NewLine + "is open in the grid. Your display or overall performance may be " + Environment.NewLine + "slowed down after turning this feature on.", "Count Down Feature", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex); //don't pass true here. We don't want a message pump try again loop
            }
        }//end sub

        private void chkLaunchOnWindowsStart_Click(Object sender, EventArgs e)
        {
            try
            {
                if (this.Visible == false)
                {
                    return;
                }

                // Only turning the option on needs confirming; unchecking it never prompts.
                if (chkLaunchOnWindowsStart.Checked == false)
                {
                    return;
                }

                // The flag is set only in the No branch below, so a Yes answer leaves it false and
                // the question comes back the next time the box is checked.
                if (chkLaunchOnWindowsStart_Click_blnBeenHere == false)
                {
                    if (MessageBox.Show("Warning: dial-up users should not select this option as" + Environment.NewLine + ProductName + " may not start properly if your" + Environment.NewLine + "Internet connection is not up when the software is" + Environment.NewLine + "started." + Environment.NewLine + Environment.NewLine + "Are you sure you wish to turn this option on?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        // Answering No undoes the check the user just made, so the option stays
                        // off.
                        chkLaunchOnWindowsStart.Checked = false;
                        chkLaunchOnWindowsStart_Click_blnBeenHere = true;
                    }

                }
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex); //don't pass true here. We don't want a message pump try again loop
            }
        }//end sub


        // Click event for the cmdAddColumn button
        private void cmdAddColumn_Click(Object sender, EventArgs e)
        {
            try
            {
                // The argument order sets the direction: the selected column leaves the available
                // list and goes into the displayed list.
                MoveSelectedColumn(lstAvailableColumns, lstDisplayedColumns);
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex); //don't pass true here. We don't want a message pump try again loop
            }
        }//end sub

        // Click event for the cmdBelowReserveColor button
        private void cmdBelowReserveColor_Click(Object eventsender, EventArgs eventargs)
        {
            try
            {
                // The dialog opens on the colour now shown in the sample label, not the saved
                // setting, so repeated picks build on one another.
                colorDialog.Color = lblBelowReserveColor.BackColor;
                // The dialog result is ignored, but a cancelled ColorDialog keeps the colour
                // loaded just above, so cancelling writes the label's existing colour back
                // unchanged.
                colorDialog.ShowDialog(this);
                // The sample label and the main auctions form get the new colour at once;
                // Settings.Default is not changed here, which is what lets Cancel restore the old
                // colour.
                lblBelowReserveColor.BackColor = colorDialog.Color; //_BelowReserveColor

                //update live run
                ModMain.Instance.frmAuctionsInstance.BelowReserveColor = colorDialog.Color;
				// Runs after both the label and the live form already hold the new colour.
				CheckDefaultColors();
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex); //don't pass true here. We don't want a message pump try again loop
            }
        }


        // Click event for the cmdTestBidChangeSound button
        private void cmdTestBidChangeSound_Click(Object eventsender, EventArgs eventargs)
        {
            try
            {
                // SoundPlayer loads the file on this thread and then plays it in the background; a
                // load error such as a missing or unreadable file is thrown here and logged below.
                var wavPlayer = new System.Media.SoundPlayer(mstrBidChangeSoundFileName);
                wavPlayer.Play();
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
            }
        }

        // Click event for the cmdTestWinnerSound button
        private void cmdTestWinnerSound_Click(Object eventsender, EventArgs eventargs)
        {
            try
            {
                // Same pattern as the bid-change test, using the won-auction path held in the
                // field instead of the text box.
                var wavPlayer = new System.Media.SoundPlayer(mstrAuctionWinnerSoundFileName);
                wavPlayer.Play();
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
            }
        }//cmdTestWinnerSound_Click

        // Click event for the cmdWonAuctionFile button
        private void cmdWonAuctionFile_Click(Object eventsender, EventArgs eventargs)
        {
            try
            {
                // The null-conditional leaves FileName null when no winner sound is saved, so the
                // dialog opens with no file preselected.
                openSoundFileDialog.FileName = Settings.Default.AuctionWinnerSoundFile?.LocalPath;
                // FileName still holds the starting path after a cancelled dialog, so only OK
                // takes the new-file branch.
                if (openSoundFileDialog.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(openSoundFileDialog.FileName))
                {
                    // string.Compare is case-sensitive, so a path that differs only in letter case
                    // counts as a new file and is stored.
                    if (string.Compare(openSoundFileDialog.FileName, txtWonFile.Text) != 0)
                    {
                        // The field and the text box are updated together so the test button plays
                        // the file the box shows.
                        mstrAuctionWinnerSoundFileName = openSoundFileDialog.FileName;
                        txtWonFile.Text = mstrAuctionWinnerSoundFileName;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex); //don't pass true here. We don't want a message pump try again loop
            }
        }//cmdWonAuctionFile_Click


        // UI: Handles chkDontPlaySounds.CheckedChanged
        private void chkDontPlaySounds_CheckedChanged(Object eventsender, EventArgs eventargs)
        {
            // Each of the six sound controls ends up enabled exactly when this box is unchecked,
            // so the sound paths cannot be edited or tested while sounds are off.
            if (chkDontPlaySounds.Checked)
            {
                cmdTestBidChangeSound.Enabled = false;
                cmdTestWinnerSound.Enabled = false;
                cmdWonAuctionFile.Enabled = false;
                cmdBidChangeFile.Enabled = false;
                txtWonFile.Enabled = false;
                txtBidChangeFile.Enabled = false;
            }
            else
            {
                cmdTestBidChangeSound.Enabled = true;
                cmdTestWinnerSound.Enabled = true;
                cmdWonAuctionFile.Enabled = true;
                cmdBidChangeFile.Enabled = true;
                txtWonFile.Enabled = true;
                txtBidChangeFile.Enabled = true;
            }
        }//chkDontPlaySounds_CheckedChanged

        // Click event for the cmdBidChangeFile button
        private void cmdBidChangeFile_Click(Object eventsender, EventArgs eventargs)
        {
            try
            {
                // Like the won-auction button, this opens on the saved path, and a cancel keeps
                // the text box as it is.
                openSoundFileDialog.FileName = Settings.Default.BidChangeSoundFile?.LocalPath;
                // A cancelled dialog or an empty file name skips the update, so the field and text
                // box keep their current values.
                if (openSoundFileDialog.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(openSoundFileDialog.FileName))
                {
                    // Uses ordinal inequality, so as with the won-auction picker a change of
                    // letter case alone counts as a new path.
                    if (openSoundFileDialog.FileName != txtBidChangeFile.Text)
                    {
                        mstrBidChangeSoundFileName = openSoundFileDialog.FileName;
                        txtBidChangeFile.Text = mstrBidChangeSoundFileName;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex); //don't pass true here. We don't want a message pump try again loop
            }
        }//cmdBidChangeFile_Click

        // Click event for the cmdCancel button
        private void cmdCancel_Click(Object eventsender, EventArgs eventargs)
        {
            // The colour buttons only change the live form and the sample labels, so Cancel copies
            // every colour back from Settings.Default to undo those previews on the main auctions
            // form.
            try
            {

                //restore live run settings

                ModMain.Instance.frmAuctionsInstance.HighBidderColor = Settings.Default.HighBidderColor;
                ModMain.Instance.frmAuctionsInstance.BelowReserveColor = Settings.Default.BelowReserveColor;
                ModMain.Instance.frmAuctionsInstance.OutBidColor = Settings.Default.OutBidColor;
                ModMain.Instance.frmAuctionsInstance.PendingBidColor = Settings.Default.PendingBidColor;

                // Puts the font held in mOriginalFont back into Settings.Default.GridFont,
                // replacing any font change made while the dialog was open.
                Settings.Default.GridFont = mOriginalFont;

                // exit properly without enabling sniping
                mstrDefaultID = "";

                // Close runs only after the live state has been restored; if a restore line
                // throws, the catch logs it and the form stays open.
                Close();
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex); //don't pass true here. We don't want a message pump try again loop
            }
        }//cmdCancel_Click


        // Click event for the cmdDataDirectory button
        private void cmdDataDirectory_Click(Object eventsender, EventArgs eventargs)
        {
            string sNewDirectory = "";
            // A new FolderBrowserDialog is created on every click, so it never remembers the
            // folder picked last time.
            var fFolderBrowserDialog = new FolderBrowserDialog();
            fFolderBrowserDialog.ShowNewFolderButton = true;
            // RootFolder also limits the folder tree to this folder and the folders beneath it.
            fFolderBrowserDialog.RootFolder = Environment.SpecialFolder.Personal; //"My Documents" folder is a more likely Default root
            fFolderBrowserDialog.Description = "Select a default directory for data files and click OK";
            DialogResult fDialog = fFolderBrowserDialog.ShowDialog();

            // On cancel nothing changes and the text box keeps its current path.
            if (fDialog == DialogResult.OK)
            {
                sNewDirectory = fFolderBrowserDialog.SelectedPath;
                // An unwritable choice shows a warning and leaves txtDataDirectory unchanged; only
                // a writable folder reaches the text box.
                if (!SettingsManager.CanWriteToFolder(sNewDirectory))
                {
                    MessageBox.Show("Unable to write to that location.", "Unable to use that location", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    sNewDirectory = "";
                }
                else
                {
                    // A trailing backslash is added when it is missing, so a picked folder such as
                    // D:\Data is stored as D:\Data\, while a drive root such as D:\ already ends
                    // in one and is kept as it is.
                    txtDataDirectory.Text = sNewDirectory.EndsWith("\\")
                        ? sNewDirectory
                        : sNewDirectory + "\\";
                }
            }
        }

        // Click event for the cmdLogFileLocation button
        private void cmdLogFileLocation_Click(Object eventsender, EventArgs eventargs)
        {

            string sNewDirectory = "";
            var fFolderBrowserDialog = new FolderBrowserDialog();
            fFolderBrowserDialog.ShowNewFolderButton = true;
            fFolderBrowserDialog.RootFolder = Environment.SpecialFolder.Personal; //"My Documents" folder is a more likely Default root
            // Uses the same dialog setup and description text as the data-directory picker.
            fFolderBrowserDialog.Description = "Select a default directory for data files and click OK";
            DialogResult fDialog = fFolderBrowserDialog.ShowDialog();

            if (fDialog == DialogResult.OK)
            {
                sNewDirectory = fFolderBrowserDialog.SelectedPath;
                if (!SettingsManager.CanWriteToFolder(sNewDirectory))
                {
                    MessageBox.Show("Unable to write to that location.", "Unable to use that location", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Unlike the data-directory picker, an unwritable choice empties the log
                    // folder box instead of keeping its old path.
                    txtLogFileLocation.Text = "";
                }
                else
                {
                    // Same trailing-backslash rule as the data folder, so E:\Logs becomes
                    // E:\Logs\.
                    txtLogFileLocation.Text = sNewDirectory.EndsWith("\\")
                        ? sNewDirectory
                        : sNewDirectory + "\\";
                }
            }
        }//cmdLogFileLocation_Click

        private void txtDataDirectory_Validate(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
        {
            // eventArgs.Cancel is read here but never set, so this handler never holds focus in
            // the box; it repairs the text instead.
            bool deferToNextValidate = eventArgs.Cancel;
            string programfilesx86file = "";

            try
            {
                //if user used default directory we can re-use the special env
                programfilesx86file = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
                // Trims one trailing backslash from the Program Files (x86) path, so a value
                // ending in a separator loses that last character.
                if (programfilesx86file.EndsWith("\\"))
                {
                    programfilesx86file = MyExtensions.Substring2(programfilesx86file, 0, programfilesx86file.Length - 1);
                }

                // A typed path that fails the write check is replaced by the saved data directory,
                // so the box always falls back to the last stored value.
                if (!SettingsManager.CanWriteToFolder(txtDataDirectory.Text))
                {
                    MessageBox.Show("Unable to write to that location.", "Unable to use that location", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // LocalPath turns the stored Uri into a plain file-system path for the text
                    // box.
                    txtDataDirectory.Text = Settings.Default.SentryDataDirectory.LocalPath; //reset this to the good value or preset default
                    deferToNextValidate = true; //(don't Set fail test value until after the run through the validation)
                }

                //if necessary, append trailing slash to user entered value
                if (string.Compare(MyExtensions.Substring2(txtDataDirectory.Text, txtDataDirectory.Text.Length - 1, 1), "\\") != 0)
                {
                    // The last character is compared with a backslash and one is added when it
                    // differs, so C:\MyData becomes C:\MyData\; this also runs after a reset to
                    // the saved folder.
                    txtDataDirectory.Text = txtDataDirectory.Text + "\\";
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex); //don't pass true here. We don't want a message pump try again loop
            }
        }//end Sub

        private void txtLogFileLocation_Validate(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
        {
            // Like the data-directory handler, Cancel is only read, so a bad log path is repaired
            // rather than blocking focus.
            bool deferToNextValidate = eventArgs.Cancel;
            string programfilesx86file = "";

            try
            {
                //if user used default directory we can re-use the special env
                programfilesx86file = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
                if (programfilesx86file.EndsWith("\\"))
                {
                    programfilesx86file = MyExtensions.Substring2(programfilesx86file, 0, programfilesx86file.Length - 1);
                }

                // An unwritable log path falls back to the saved LogDirectory setting, again
                // through LocalPath.
                if (!SettingsManager.CanWriteToFolder(txtLogFileLocation.Text))
                {
                    MessageBox.Show("Unable to write to that location.", "Unable to use that location", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtLogFileLocation.Text = Settings.Default.LogDirectory.LocalPath; //reset this to the good value or preset default
                    deferToNextValidate = true; //(don't Set fail test value until after the run through the validation)
                }

                //if necessary, append trailing slash to user entered value
                if (string.Compare(MyExtensions.Substring2(txtLogFileLocation.Text, txtLogFileLocation.Text.Length - 1, 1), "\\") != 0)
                {
                    // Ensures the log folder text ends in a backslash, so D:\Logs is stored as
                    // D:\Logs\.
                    txtLogFileLocation.Text = txtLogFileLocation.Text + "\\";
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
            }
        }//end Sub

        // Click event for the cmdHelp button
        private void cmdHelp_Click(Object eventsender, EventArgs eventargs)
        {
            try
            {
                // Sends a real F1 keypress to the active window, which after this click is the
                // options dialog, so whatever F1 help the focused control or form provides is
                // raised.
                SendKeys.SendWait("{F1}");
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex); //don't pass true here. We don't want a message pump try again loop
            }
        }//cmdHelp_Click

        // Click event for the cmdHighBidColorSelect button
        private void cmdHighBidColorSelect_Click(Object eventsender, EventArgs eventargs)
        {
            try
            {
                // As with the below-reserve button, the dialog starts on the sample label's
                // colour, and a cancel leaves that colour unchanged.
                colorDialog.Color = lblHighBidderColor.BackColor;
                colorDialog.ShowDialog(this);
                lblHighBidderColor.BackColor = colorDialog.Color; //_HighBidderColor

                //update live run

                ModMain.Instance.frmAuctionsInstance.HighBidderColor = colorDialog.Color;
				CheckDefaultColors();
			}
			catch ( Exception ex ) {
				Logger.LogError( MethodInfo.GetCurrentMethod(), ex ); //don't pass true here. We don't want a message pump try again loop
			}
		}//cmdHighBidColorSelect_Click


		// Handles cmdHomeCurrent.Click
		private void cmdHomeCurrent_Click(Object eventSender, EventArgs eventArgs)
		{
			try
			{
			    Uri tt;
			    // Only an absolute address in the main form's address box is used; text that does
			    // not parse leaves the home page box as it was.
			    if (Uri.TryCreate(ModMain.Instance.frmAuctionsInstance.cboAddress.Text, UriKind.Absolute, out tt))
			    {
			        // AbsoluteUri gives the normalized form of the address, so a bare host name
			        // gains a trailing slash.
			        txtHomePage.Text = tt.AbsoluteUri;
			    }
			    // The flag is recomputed from the box's final text, so it is true only when that
			    // text exactly matches an entry in HomePages, whether or not the parse above
			    // succeeded.
			    useDefaultHomePage = HomePages.Contains(txtHomePage.Text);
			}
			catch (Exception ex)
			{
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex); //don't pass true here. We don't want a message pump try again loop
			}
		}//cmdHomeCurrent_Click


		// Handles cmdHomeDefault.Click
		private void cmdHomeDefault_Click( Object eventSender, EventArgs eventArgs ) {			
			try {
			    // The match is on the exact, case-sensitive site code, so a lowercase code like
			    // "us" falls to the default branch.
			    switch (Settings.Default.PreferredEbaySite)
			    {
			        case "US":
			            txtHomePage.Text = "http://www.ebay.com";
			            break;
			        case "UK":
			            txtHomePage.Text = "http://www.ebay.co.uk";
			            break;
			        case "CA":
			            txtHomePage.Text = "http://www.ebay.ca";
			            break;
			        case "AU":
			            txtHomePage.Text = "http://www.ebay.com.au";
			            break;
			        case "DE":
			            txtHomePage.Text = "http://www.ebay.de";
			            break;
			        case "IT":
			            txtHomePage.Text = "http://www.ebay.it";
			            break;
			        case "AT":
			            txtHomePage.Text = "http://www.ebay.at";
			            break;
			        case "FR":
			            txtHomePage.Text = "http://www.ebay.fr";
			            break;
			        case "BENL":
			            txtHomePage.Text = "http://www.benl.ebay.be";
			            break;
			        case "BEFR":
			            txtHomePage.Text = "http://www.befr.ebay.be";
			            break;
			        case "NL":
			            txtHomePage.Text = "http://www.ebay.nl";
			            break;
			        case "ES":
			            txtHomePage.Text = "http://www.es.ebay.com";
			            break;
			        case "CH":
			            txtHomePage.Text = "http://www.ebay.ch";
			            break;
			        case "IE":
			            txtHomePage.Text = "http://www.ebay.ie";
			            break;
			        case "IN":
			            txtHomePage.Text = "http://www.ebay.in";
			            break;
			        case "PL":
			            txtHomePage.Text = "http://www.ebay.pl";
			            break;
			        // Any code not listed gets the same address as "US", so the box is never left
			        // empty by this switch.
			        default:
			            txtHomePage.Text = "http://www.ebay.com";
			            break;
			    }
			    useDefaultHomePage = true; // (this single sentence must be LAST in the procedure)
			}
			catch ( Exception ex ) {
				Logger.LogError( MethodInfo.GetCurrentMethod(), ex ); //don't pass true here. We don't want a message pump try again loop
			}
		}//cmdHomeDefault_Click

		// Click event for the cmdMoveDown button
		private void cmdMoveDown_Click(Object sender, EventArgs e)
		{
			// Set to 0 at first and overwritten below only when a move actually happens.
			var selectedIndex = 0;
			try
			{
				// The guard allows a move only when a row is selected and it is not the last row,
				// so SelectedIndex -1 and the bottom item are both skipped.
				if (lstDisplayedColumns.SelectedIndex >= 0 && lstDisplayedColumns.SelectedIndex < lstDisplayedColumns.Items.Count - 1)
				{
					// The index is saved before RemoveAt, because removing the selected item
					// clears the list's selection.
					selectedIndex = lstDisplayedColumns.SelectedIndex;
					// Items in this list are expected to be DataGridViewColumn objects; any other
					// item makes the cast throw, and the error is logged.
					DataGridViewColumn selectedColumn = ((DataGridViewColumn)lstDisplayedColumns.SelectedItem);
					lstDisplayedColumns.Items.RemoveAt(lstDisplayedColumns.SelectedIndex);
					// The column is removed and put back one place lower; with four items and
					// index 1 selected, it goes back in at index 2.
					lstDisplayedColumns.Items.Insert(selectedIndex + 1, selectedColumn);
					// Selecting the moved item again lets repeated clicks keep moving the same
					// column down.
					lstDisplayedColumns.SelectedIndex = selectedIndex + 1;
				}
			}
			catch (Exception ex)
			{
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex); //don't pass true here. We don't want a message pump try again loop
			}
		}//end sub

		// Click event for the cmdMoveUp button
		private void cmdMoveUp_Click(Object sender, EventArgs e)
		{
			var selectedIndex = 0;
			try
			{
				// Index 0 and no selection (-1) both fail this test, so the top item cannot move
				// up.
				if (lstDisplayedColumns.SelectedIndex >= 1)
				{
					// Saved for the same reason as in the move-down handler, since RemoveAt clears
					// the selection.
					selectedIndex = lstDisplayedColumns.SelectedIndex;
				    DataGridViewColumn selectedColumn = ((DataGridViewColumn)lstDisplayedColumns.SelectedItem);
					lstDisplayedColumns.Items.RemoveAt(lstDisplayedColumns.SelectedIndex);
					// The item goes back in one place higher; with index 2 selected it returns at
					// index 1, and it is selected again there so further clicks keep moving it up.
					lstDisplayedColumns.Items.Insert(selectedIndex - 1, selectedColumn);
					lstDisplayedColumns.SelectedIndex = selectedIndex - 1;
				}
			}
			catch (Exception ex)
			{
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex); //don't pass true here. We don't want a message pump try again loop
			}
		}//end sub
	}
}
