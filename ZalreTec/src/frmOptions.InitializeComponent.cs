/*
 * Builds the ten-tab options dialog with a fixed-size frame and Reset, OK, Cancel and Help along
 * the bottom. It wires each control's events to the class's handlers, and it holds the eBay home
 * page list used by "Use Default". Cancel and Help skip validation, so they work while a field is
 * invalid.
 */
namespace ZalreTec
{
    using System.Collections.Generic;

    partial class frmOptions
    {
        /// <summary>
        /// A per-form flag that starts false when the form is created.
        /// </summary>
        private bool chkDisplayCountdown_Click_blnBeenHere;
        /// <summary>
        /// Also starts false for each new form.
        /// </summary>
        private bool chkLaunchOnWindowsStart_Click_blnBeenHere;

        /// <summary>
        /// The eBay site home pages offered by "Use Default" (cmdHomeDefault_Click), as the
        /// browser holds them (Uri.AbsoluteUri).
        /// </summary>
        private readonly List<string> HomePages = new List<string> {
            "http://www.ebay.com/",
            "http://www.ebay.co.uk/",
            "http://www.ebay.ca/",
            "http://www.ebay.com.au/",
            "http://www.ebay.de/",
            "http://www.ebay.it/",
            "http://www.ebay.at/",
            "http://www.ebay.fr/",
            "http://www.benl.ebay.be/",
            "http://www.befr.ebay.be/",
            "http://www.ebay.nl/",
            "http://www.es.ebay.com/",
            "http://www.ebay.ch/",
            "http://www.ebay.ie/",
            "http://www.ebay.in/",
            "http://www.ebay.pl/"
        };

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Picture8 = new System.Windows.Forms.PictureBox();
            this.Picture2 = new System.Windows.Forms.PictureBox();
            this.Picture5 = new System.Windows.Forms.PictureBox();
            this.lblAsianCharSet = new System.Windows.Forms.Label();
            this.lblAskProfit = new System.Windows.Forms.Label();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.openSoundFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpGeneral = new System.Windows.Forms.TabPage();
            this.tpIdentification = new System.Windows.Forms.TabPage();
            this.cmdUpdateEbayId = new System.Windows.Forms.Button();
            this.lblStoredEbayIds = new System.Windows.Forms.Label();
            this.lstEbayIDs = new System.Windows.Forms.ListBox();
            this.cmdRemoveEBayID = new System.Windows.Forms.Button();
            this.cmdAddUpdateEBayID = new System.Windows.Forms.Button();
            this.cmdTestLogin = new System.Windows.Forms.Button();
            this.tpTimeSynchronization = new System.Windows.Forms.TabPage();
            this.lblTimeSynch = new System.Windows.Forms.Label();
            this.lblResynchTimeEvery = new System.Windows.Forms.Label();
            this.lblHoursAfterProgramStart = new System.Windows.Forms.Label();
            this.txtReSynch = new System.Windows.Forms.TextBox();
            this.chkDisplayTime = new System.Windows.Forms.CheckBox();
            this.lblYourCountry = new System.Windows.Forms.Label();
            this.cboCountry = new System.Windows.Forms.ComboBox();
            this.lblTimeZoneExplanation = new System.Windows.Forms.Label();
            this.optUseWindowsTimeZoneOffset = new System.Windows.Forms.RadioButton();
            this.optUseUserTimeZoneOffset = new System.Windows.Forms.RadioButton();
            this.lblMyLocalTime = new System.Windows.Forms.Label();
            this.lblHours = new System.Windows.Forms.Label();
            this.txtUserHoursOffset = new System.Windows.Forms.TextBox();
            this.optTimeAhead = new System.Windows.Forms.RadioButton();
            this.optTimeBehind = new System.Windows.Forms.RadioButton();
            this.lblUSWestCoastTime = new System.Windows.Forms.Label();
            this.tpAlerts = new System.Windows.Forms.TabPage();
            this.gbVisibleAlerts = new System.Windows.Forms.GroupBox();
            this.optAlertMyAuctions = new System.Windows.Forms.RadioButton();
            this.optAlertOutbid = new System.Windows.Forms.RadioButton();
            this.optAlertAllChanges = new System.Windows.Forms.RadioButton();
            this.optAlertNone = new System.Windows.Forms.RadioButton();
            this.optAlertSnipeResultOnly = new System.Windows.Forms.RadioButton();
            this.gbAudioAlerts = new System.Windows.Forms.GroupBox();
            this.chkDontPlaySounds = new System.Windows.Forms.CheckBox();
            this.txtBidChangeFile = new System.Windows.Forms.TextBox();
            this.txtWonFile = new System.Windows.Forms.TextBox();
            this.cmdBidChangeFile = new System.Windows.Forms.Button();
            this.cmdWonAuctionFile = new System.Windows.Forms.Button();
            this.cmdTestBidChangeSound = new System.Windows.Forms.Button();
            this.cmdTestWinnerSound = new System.Windows.Forms.Button();
            this.lblBidChangeSound = new System.Windows.Forms.Label();
            this.lblWonAuctionFile = new System.Windows.Forms.Label();
            this.tpUrls = new System.Windows.Forms.TabPage();
            this.dgvURLs = new System.Windows.Forms.DataGridView();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.cmdRemove = new System.Windows.Forms.Button();
            this.tpProxyServer = new System.Windows.Forms.TabPage();
            this.lblProxyIntro = new System.Windows.Forms.Label();
            this.lblProxyExplanation = new System.Windows.Forms.Label();
            this.tpBrowser = new System.Windows.Forms.TabPage();
            this.chkSuspendRefreshWhenBrowserSelected = new System.Windows.Forms.CheckBox();
            this.chkNotifyOnAuctionAddFromBrowser = new System.Windows.Forms.CheckBox();
            this.chkBrowserSilent = new System.Windows.Forms.CheckBox();
            this.gbHomePage = new System.Windows.Forms.GroupBox();
            this.txtHomePage = new System.Windows.Forms.TextBox();
            this.cmdHomeCurrent = new System.Windows.Forms.Button();
            this.cmdHomeDefault = new System.Windows.Forms.Button();
            this.lblHomePageExplanation = new System.Windows.Forms.Label();
            this.lblHomePageAddress = new System.Windows.Forms.Label();
            this.gbSearchPage = new System.Windows.Forms.GroupBox();
            this.txtSearchPage = new System.Windows.Forms.TextBox();
            this.cmdSearchCurrent = new System.Windows.Forms.Button();
            this.cmdSearchDefault = new System.Windows.Forms.Button();
            this.lblSearchPageAddress = new System.Windows.Forms.Label();
            this.lblSearchPageExplanation = new System.Windows.Forms.Label();
            this.tpGridColumns = new System.Windows.Forms.TabPage();
            this.lblAvailableColumns = new System.Windows.Forms.Label();
            this.lblShowTheseColumns = new System.Windows.Forms.Label();
            this.lstAvailableColumns = new System.Windows.Forms.ListBox();
            this.lstDisplayedColumns = new System.Windows.Forms.ListBox();
            this.cmdAddColumn = new System.Windows.Forms.Button();
            this.cmdRemoveColumn = new System.Windows.Forms.Button();
            this.cmdMoveUp = new System.Windows.Forms.Button();
            this.cmdMoveDown = new System.Windows.Forms.Button();
            this.cmdResetColumns = new System.Windows.Forms.Button();
            this.cmdChangeFont = new System.Windows.Forms.Button();
            this.lblEndTimeColumnFormat = new System.Windows.Forms.Label();
            this.cboEndTimeFormat = new System.Windows.Forms.ComboBox();
            this.chkAutoResize = new System.Windows.Forms.CheckBox();
            this.chkDisplayRatings = new System.Windows.Forms.CheckBox();
            this.chkDisplayCountdown = new System.Windows.Forms.CheckBox();
            this.tpFileLocations = new System.Windows.Forms.TabPage();
            this.lblDefaultDataFilesDir = new System.Windows.Forms.Label();
            this.txtDataDirectory = new System.Windows.Forms.TextBox();
            this.cmdDataDirectory = new System.Windows.Forms.Button();
            this.txtLogFileLocation = new System.Windows.Forms.TextBox();
            this.cmdLogFileLocation = new System.Windows.Forms.Button();
            this.GeneralTimingEtc = new System.Windows.Forms.FlowLayoutPanel();
            this.gbTiming = new System.Windows.Forms.GroupBox();
            this.txtDefaultSnipeMinutes = new System.Windows.Forms.TextBox();
            this.txtDefaultSnipeSeconds = new System.Windows.Forms.TextBox();
            this.txtSeconds = new System.Windows.Forms.TextBox();
            this.txtMinutes = new System.Windows.Forms.TextBox();
            this.lblDefaultSnipeSeconds = new System.Windows.Forms.Label();
            this.lblDefaultSnipeMinutes = new System.Windows.Forms.Label();
            this.lblDefaultSnipeTime = new System.Windows.Forms.Label();
            this.lblAutoRefresh = new System.Windows.Forms.Label();
            this.lblAutoRefreshSeconds = new System.Windows.Forms.Label();
            this.lblAutoRefreshMinutes = new System.Windows.Forms.Label();
            this.chkMinOnClose = new System.Windows.Forms.CheckBox();
            this.chkShowUSDConversion = new System.Windows.Forms.CheckBox();
            this.chkLaunchOnWindowsStart = new System.Windows.Forms.CheckBox();
            this.chkAskProfit = new System.Windows.Forms.CheckBox();
            this.chkConfirmDelete = new System.Windows.Forms.CheckBox();
            this.chkShowIcons = new System.Windows.Forms.CheckBox();
            this.GeneralColorEtc = new System.Windows.Forms.FlowLayoutPanel();
            this.gbColor = new System.Windows.Forms.GroupBox();
            this.chkFastLoad = new System.Windows.Forms.CheckBox();
            this.chkPendingSnipeWarning = new System.Windows.Forms.CheckBox();
            this.optOpenBrowserSame = new System.Windows.Forms.RadioButton();
            this.optOpenBrowserNew = new System.Windows.Forms.RadioButton();
            this.cboEbaySite = new System.Windows.Forms.ComboBox();
            this.lblPreferredEbaySite = new System.Windows.Forms.Label();
            this.Reset = new System.Windows.Forms.Button();
            this.chkDefaultColors = new System.Windows.Forms.CheckBox();
            this.lblHighBidderColor = new System.Windows.Forms.Label();
            this.lblBelowReserveColor = new System.Windows.Forms.Label();
            this.lblOutBidColor = new System.Windows.Forms.Label();
            this.lblPendingColor = new System.Windows.Forms.Label();
            this.cmdBelowReserveColor = new System.Windows.Forms.Button();
            this.cmdHighBidColorSelect = new System.Windows.Forms.Button();
            this.cmdOutBidColor = new System.Windows.Forms.Button();
            this.cmdPendingColor = new System.Windows.Forms.Button();
            this.lblCurrentlyHighBidderColor = new System.Windows.Forms.Label();
            this.lblOutbid = new System.Windows.Forms.Label();
            this.lblPendingSnipeColor = new System.Windows.Forms.Label();
            this.lblHighButBelowReserveColor = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.GeneralTabPanel = new System.Windows.Forms.TableLayoutPanel();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel10 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel11 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel14 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel13 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel12 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel15 = new System.Windows.Forms.FlowLayoutPanel();
            this.AutomaticLogin = new System.Windows.Forms.CheckBox();
            this.AutomaticUpdate = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel16 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel17 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel18 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel19 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel20 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel21 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.BottomButtonTable = new System.Windows.Forms.TableLayoutPanel();
            this.UrlName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.URL = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Logging = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.LogFileSizeChooser = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.LogErrorFileCountControl = new System.Windows.Forms.NumericUpDown();
            this.ValidationErrorDisplay = new System.Windows.Forms.ErrorProvider(this.components);
            this.FileLocationsNote = new System.Windows.Forms.Label();
            this.ProxyConfiguration = new ZalreTec.ProxyConfig();
            this.ProxyServerWarning = new System.Windows.Forms.Label();
            this.DebugLogging = new System.Windows.Forms.RadioButton();
            this.MaxLogging = new System.Windows.Forms.RadioButton();
            this.MinLogging = new System.Windows.Forms.RadioButton();
            this.NoLogging = new System.Windows.Forms.RadioButton();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            this.GeneralTabPanel.SuspendLayout();
            this.GeneralTimingEtc.SuspendLayout();
            this.gbTiming.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.GeneralColorEtc.SuspendLayout();
            this.gbColor.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tpIdentification.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.tpTimeSynchronization.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.flowLayoutPanel9.SuspendLayout();
            this.flowLayoutPanel11.SuspendLayout();
            this.tpAlerts.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.gbVisibleAlerts.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();
            this.gbAudioAlerts.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tpUrls.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.flowLayoutPanel15.SuspendLayout();
            this.tpProxyServer.SuspendLayout();
            this.flowLayoutPanel10.SuspendLayout();
            this.tpBrowser.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.gbHomePage.SuspendLayout();
            this.flowLayoutPanel12.SuspendLayout();
            this.flowLayoutPanel13.SuspendLayout();
            this.gbSearchPage.SuspendLayout();
            this.flowLayoutPanel14.SuspendLayout();
            this.flowLayoutPanel16.SuspendLayout();
            this.tpGridColumns.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.flowLayoutPanel17.SuspendLayout();
            this.flowLayoutPanel18.SuspendLayout();
            this.flowLayoutPanel19.SuspendLayout();
            this.flowLayoutPanel20.SuspendLayout();
            this.tpFileLocations.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.Logging.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.flowLayoutPanel21.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.BottomButtonTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Picture8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Picture2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Picture5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvURLs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogFileSizeChooser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogErrorFileCountControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValidationErrorDisplay)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpGeneral);
            this.tabControl.Controls.Add(this.tpIdentification);
            this.tabControl.Controls.Add(this.tpTimeSynchronization);
            this.tabControl.Controls.Add(this.tpAlerts);
            this.tabControl.Controls.Add(this.tpUrls);
            this.tabControl.Controls.Add(this.tpProxyServer);
            this.tabControl.Controls.Add(this.tpBrowser);
            this.tabControl.Controls.Add(this.tpGridColumns);
            this.tabControl.Controls.Add(this.tpFileLocations);
            this.tabControl.Controls.Add(this.Logging);
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Location = new System.Drawing.Point(4, 4);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(580, 452);
            this.tabControl.TabIndex = 0;
            this.tabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl_Selected);
            // 
            // tpGeneral
            // 
            this.tpGeneral.Controls.Add(this.GeneralTabPanel);
            this.tpGeneral.Location = new System.Drawing.Point(4, 22);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tpGeneral.Size = new System.Drawing.Size(572, 426);
            this.tpGeneral.Text = "General";
            this.tpGeneral.UseVisualStyleBackColor = true;
            this.tpGeneral.TabIndex = 0;
            // 
            // GeneralTabPanel
            // 
            this.GeneralTabPanel.Controls.Add(this.GeneralTimingEtc, 0, 0);
            this.GeneralTabPanel.Controls.Add(this.GeneralColorEtc, 1, 0);
            this.GeneralTabPanel.ColumnCount = 2;
            this.GeneralTabPanel.Name = "GeneralTabPanel";
            this.GeneralTabPanel.RowCount = 1;
            this.GeneralTabPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.GeneralTabPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.GeneralTabPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.GeneralTabPanel.Location = new System.Drawing.Point(3, 3);
            this.GeneralTabPanel.Size = new System.Drawing.Size(563, 418);
            this.GeneralTabPanel.TabIndex = 0;
            // 
            // GeneralTimingEtc
            // 
            this.GeneralTimingEtc.Controls.Add(this.gbTiming);
            this.GeneralTimingEtc.Controls.Add(this.chkLaunchOnWindowsStart);
            this.GeneralTimingEtc.Controls.Add(this.chkMinOnClose);
            this.GeneralTimingEtc.Controls.Add(this.chkShowUSDConversion);
            this.GeneralTimingEtc.Controls.Add(this.AutomaticLogin);
            this.GeneralTimingEtc.Controls.Add(this.AutomaticUpdate);
            this.GeneralTimingEtc.Controls.Add(this.chkAskProfit);
            this.GeneralTimingEtc.Controls.Add(this.lblAskProfit);
            this.GeneralTimingEtc.Controls.Add(this.chkConfirmDelete);
            this.GeneralTimingEtc.Controls.Add(this.chkShowIcons);
            this.GeneralTimingEtc.Controls.Add(this.chkFastLoad);
            this.GeneralTimingEtc.Controls.Add(this.chkPendingSnipeWarning);
            this.GeneralTimingEtc.Controls.Add(this.Picture8);
            this.GeneralTimingEtc.Controls.Add(this.Picture2);
            this.GeneralTimingEtc.Controls.Add(this.Picture5);
            this.GeneralTimingEtc.AutoSize = true;
            this.GeneralTimingEtc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GeneralTimingEtc.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.GeneralTimingEtc.Name = "GeneralTimingEtc";
            this.GeneralTimingEtc.WrapContents = false;
            this.GeneralTimingEtc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GeneralTimingEtc.TabIndex = 0;
            // 
            // gbTiming
            // 
            this.gbTiming.Controls.Add(this.tableLayoutPanel1);
            this.gbTiming.Name = "gbTiming";
            this.gbTiming.Size = new System.Drawing.Size(270, 80);
            this.gbTiming.Text = "Timing";
            this.gbTiming.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Controls.Add(this.lblAutoRefresh, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtMinutes, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblAutoRefreshMinutes, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtSeconds, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblAutoRefreshSeconds, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblDefaultSnipeTime, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtDefaultSnipeMinutes, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblDefaultSnipeMinutes, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtDefaultSnipeSeconds, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblDefaultSnipeSeconds, 4, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblAutoRefresh
            // 
            this.lblAutoRefresh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAutoRefresh.AutoSize = true;
            this.lblAutoRefresh.Name = "lblAutoRefresh";
            this.lblAutoRefresh.Text = "Auto refresh every";
            this.lblAutoRefresh.TabIndex = 0;
            // 
            // txtMinutes
            // 
            this.txtMinutes.Name = "txtMinutes";
            this.txtMinutes.Size = new System.Drawing.Size(35, 20);
            this.txtMinutes.TabIndex = 1;
            this.txtMinutes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinutes_KeyPress);
            this.txtMinutes.LostFocus += new System.EventHandler(this.txtMinutes_LostFocus);
            this.txtMinutes.Enter += new System.EventHandler(this.TextBoxSelectAll);
            // 
            // lblAutoRefreshMinutes
            // 
            this.lblAutoRefreshMinutes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAutoRefreshMinutes.AutoSize = true;
            this.lblAutoRefreshMinutes.Name = "lblAutoRefreshMinutes";
            this.lblAutoRefreshMinutes.Text = "min";
            this.lblAutoRefreshMinutes.TabIndex = 2;
            // 
            // txtSeconds
            // 
            this.txtSeconds.Name = "txtSeconds";
            this.txtSeconds.Size = new System.Drawing.Size(35, 20);
            this.txtSeconds.TabIndex = 3;
            this.txtSeconds.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSeconds_KeyPress);
            this.txtSeconds.LostFocus += new System.EventHandler(this.txtSeconds_LostFocus);
            this.txtSeconds.Enter += new System.EventHandler(this.TextBoxSelectAll);
            // 
            // lblAutoRefreshSeconds
            // 
            this.lblAutoRefreshSeconds.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAutoRefreshSeconds.AutoSize = true;
            this.lblAutoRefreshSeconds.Name = "lblAutoRefreshSeconds";
            this.lblAutoRefreshSeconds.Text = "sec";
            this.lblAutoRefreshSeconds.TabIndex = 4;
            // 
            // lblDefaultSnipeTime
            // 
            this.lblDefaultSnipeTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDefaultSnipeTime.AutoSize = true;
            this.lblDefaultSnipeTime.Name = "lblDefaultSnipeTime";
            this.lblDefaultSnipeTime.Text = "Default snipe time";
            this.lblDefaultSnipeTime.TabIndex = 5;
            // 
            // txtDefaultSnipeMinutes
            // 
            this.txtDefaultSnipeMinutes.Name = "txtDefaultSnipeMinutes";
            this.txtDefaultSnipeMinutes.Size = new System.Drawing.Size(35, 20);
            this.txtDefaultSnipeMinutes.TabIndex = 6;
            this.txtDefaultSnipeMinutes.Enter += new System.EventHandler(this.TextBoxSelectAll);
            // 
            // lblDefaultSnipeMinutes
            // 
            this.lblDefaultSnipeMinutes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDefaultSnipeMinutes.AutoSize = true;
            this.lblDefaultSnipeMinutes.Name = "lblDefaultSnipeMinutes";
            this.lblDefaultSnipeMinutes.Text = "min";
            this.lblDefaultSnipeMinutes.TabIndex = 7;
            // 
            // txtDefaultSnipeSeconds
            // 
            this.txtDefaultSnipeSeconds.Name = "txtDefaultSnipeSeconds";
            this.txtDefaultSnipeSeconds.Size = new System.Drawing.Size(35, 20);
            this.txtDefaultSnipeSeconds.TabIndex = 8;
            this.txtDefaultSnipeSeconds.Enter += new System.EventHandler(this.TextBoxSelectAll);
            // 
            // lblDefaultSnipeSeconds
            // 
            this.lblDefaultSnipeSeconds.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDefaultSnipeSeconds.AutoSize = true;
            this.lblDefaultSnipeSeconds.Name = "lblDefaultSnipeSeconds";
            this.lblDefaultSnipeSeconds.Text = "sec";
            this.lblDefaultSnipeSeconds.TabIndex = 9;
            // 
            // chkLaunchOnWindowsStart
            // 
            this.chkLaunchOnWindowsStart.MaximumSize = new System.Drawing.Size(265, 0);
            this.chkLaunchOnWindowsStart.Name = "chkLaunchOnWindowsStart";
            this.chkLaunchOnWindowsStart.Size = new System.Drawing.Size(265, 20);
            this.chkLaunchOnWindowsStart.Text = "Launch when Windows starts";
            this.chkLaunchOnWindowsStart.TabIndex = 1;
            this.chkLaunchOnWindowsStart.Click += new System.EventHandler(this.chkLaunchOnWindowsStart_Click);
            // 
            // chkMinOnClose
            // 
            this.chkMinOnClose.MaximumSize = new System.Drawing.Size(265, 0);
            this.chkMinOnClose.Name = "chkMinOnClose";
            this.chkMinOnClose.Size = new System.Drawing.Size(265, 30);
            this.chkMinOnClose.Text = "Minimize to the system tray when the close button is clicked";
            this.chkMinOnClose.TabIndex = 2;
            // 
            // chkShowUSDConversion
            // 
            this.chkShowUSDConversion.MaximumSize = new System.Drawing.Size(265, 0);
            this.chkShowUSDConversion.Name = "chkShowUSDConversion";
            this.chkShowUSDConversion.Size = new System.Drawing.Size(265, 30);
            this.chkShowUSDConversion.Text = "Show the US dollar conversion of prices in other currencies";
            this.chkShowUSDConversion.TabIndex = 3;
            // 
            // AutomaticLogin
            // 
            this.AutomaticLogin.MaximumSize = new System.Drawing.Size(265, 0);
            this.AutomaticLogin.Name = "AutomaticLogin";
            this.AutomaticLogin.Size = new System.Drawing.Size(265, 20);
            this.AutomaticLogin.Text = "Sign in automatically at start-up";
            this.AutomaticLogin.TabIndex = 4;
            // 
            // AutomaticUpdate
            // 
            this.AutomaticUpdate.MaximumSize = new System.Drawing.Size(265, 0);
            this.AutomaticUpdate.Name = "AutomaticUpdate";
            this.AutomaticUpdate.Size = new System.Drawing.Size(265, 20);
            this.AutomaticUpdate.Text = "Check for program updates automatically";
            this.AutomaticUpdate.TabIndex = 5;
            // 
            // chkAskProfit
            // 
            this.chkAskProfit.MaximumSize = new System.Drawing.Size(265, 0);
            this.chkAskProfit.Name = "chkAskProfit";
            this.chkAskProfit.Size = new System.Drawing.Size(265, 20);
            this.chkAskProfit.Text = "Ask to track profit when an auction is won";
            this.chkAskProfit.TabIndex = 6;
            // 
            // lblAskProfit
            // 
            this.lblAskProfit.AutoSize = true;
            this.lblAskProfit.MaximumSize = new System.Drawing.Size(265, 0);
            this.lblAskProfit.Name = "lblAskProfit";
            this.lblAskProfit.Padding = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.lblAskProfit.Text = "(asks for the sale price so the profit can be shown in the grid)";
            this.lblAskProfit.TabIndex = 7;
            this.lblAskProfit.Click += new System.EventHandler(this.lblAskProfit_Click);
            // 
            // chkConfirmDelete
            // 
            this.chkConfirmDelete.MaximumSize = new System.Drawing.Size(265, 0);
            this.chkConfirmDelete.Name = "chkConfirmDelete";
            this.chkConfirmDelete.Size = new System.Drawing.Size(265, 20);
            this.chkConfirmDelete.Text = "Confirm before deleting auctions";
            this.chkConfirmDelete.TabIndex = 8;
            // 
            // chkShowIcons
            // 
            this.chkShowIcons.MaximumSize = new System.Drawing.Size(265, 0);
            this.chkShowIcons.Name = "chkShowIcons";
            this.chkShowIcons.Size = new System.Drawing.Size(265, 20);
            this.chkShowIcons.Text = "Show note icons in the grid";
            this.chkShowIcons.TabIndex = 9;
            // 
            // chkFastLoad
            // 
            this.chkFastLoad.MaximumSize = new System.Drawing.Size(265, 0);
            this.chkFastLoad.Name = "chkFastLoad";
            this.chkFastLoad.Size = new System.Drawing.Size(265, 20);
            this.chkFastLoad.Text = "Fast load";
            this.chkFastLoad.TabIndex = 10;
            // 
            // chkPendingSnipeWarning
            // 
            this.chkPendingSnipeWarning.MaximumSize = new System.Drawing.Size(265, 0);
            this.chkPendingSnipeWarning.Name = "chkPendingSnipeWarning";
            this.chkPendingSnipeWarning.Size = new System.Drawing.Size(265, 20);
            this.chkPendingSnipeWarning.Text = "Warn of pending snipes on exit";
            this.chkPendingSnipeWarning.TabIndex = 11;
            // 
            // Picture8
            // 
            this.Picture8.Name = "Picture8";
            this.Picture8.Size = new System.Drawing.Size(16, 16);
            this.Picture8.TabStop = false;
            this.Picture8.TabIndex = 12;
            // 
            // Picture2
            // 
            this.Picture2.Name = "Picture2";
            this.Picture2.Size = new System.Drawing.Size(16, 16);
            this.Picture2.TabStop = false;
            this.Picture2.TabIndex = 13;
            // 
            // Picture5
            // 
            this.Picture5.Name = "Picture5";
            this.Picture5.Size = new System.Drawing.Size(16, 16);
            this.Picture5.TabStop = false;
            this.Picture5.TabIndex = 14;
            // 
            // GeneralColorEtc
            // 
            this.GeneralColorEtc.Controls.Add(this.gbColor);
            this.GeneralColorEtc.Controls.Add(this.lblPreferredEbaySite);
            this.GeneralColorEtc.Controls.Add(this.cboEbaySite);
            this.GeneralColorEtc.Controls.Add(this.optOpenBrowserSame);
            this.GeneralColorEtc.Controls.Add(this.optOpenBrowserNew);
            this.GeneralColorEtc.AutoSize = true;
            this.GeneralColorEtc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GeneralColorEtc.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.GeneralColorEtc.Name = "GeneralColorEtc";
            this.GeneralColorEtc.WrapContents = false;
            this.GeneralColorEtc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GeneralColorEtc.TabIndex = 1;
            // 
            // gbColor
            // 
            this.gbColor.Controls.Add(this.tableLayoutPanel2);
            this.gbColor.Name = "gbColor";
            this.gbColor.Size = new System.Drawing.Size(270, 170);
            this.gbColor.Text = "Grid Colors";
            this.gbColor.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Controls.Add(this.chkDefaultColors, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblCurrentlyHighBidderColor, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblHighBidderColor, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.cmdHighBidColorSelect, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblHighButBelowReserveColor, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblBelowReserveColor, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.cmdBelowReserveColor, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblOutbid, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblOutBidColor, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.cmdOutBidColor, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblPendingSnipeColor, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.lblPendingColor, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.cmdPendingColor, 2, 4);
            this.tableLayoutPanel2.SetColumnSpan(this.chkDefaultColors, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // chkDefaultColors
            // 
            this.chkDefaultColors.AutoSize = true;
            this.chkDefaultColors.Name = "chkDefaultColors";
            this.chkDefaultColors.Text = "Use default colors";
            this.chkDefaultColors.UseVisualStyleBackColor = true;
            this.chkDefaultColors.TabIndex = 0;
            this.chkDefaultColors.CheckedChanged += new System.EventHandler(this.chkDefaultColors_CheckedChanged);
            // 
            // lblCurrentlyHighBidderColor
            // 
            this.lblCurrentlyHighBidderColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCurrentlyHighBidderColor.MaximumSize = new System.Drawing.Size(140, 0);
            this.lblCurrentlyHighBidderColor.Name = "lblCurrentlyHighBidderColor";
            this.lblCurrentlyHighBidderColor.Size = new System.Drawing.Size(140, 26);
            this.lblCurrentlyHighBidderColor.Text = "Currently high bidder";
            this.lblCurrentlyHighBidderColor.TabIndex = 1;
            // 
            // lblHighBidderColor
            // 
            this.lblHighBidderColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHighBidderColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHighBidderColor.Name = "lblHighBidderColor";
            this.lblHighBidderColor.Size = new System.Drawing.Size(40, 20);
            this.lblHighBidderColor.TabIndex = 2;
            this.lblHighBidderColor.Click += new System.EventHandler(this.lblHighBidderColor_Click);
            // 
            // cmdHighBidColorSelect
            // 
            this.cmdHighBidColorSelect.Name = "cmdHighBidColorSelect";
            this.cmdHighBidColorSelect.Size = new System.Drawing.Size(70, 23);
            this.cmdHighBidColorSelect.Text = "Select...";
            this.cmdHighBidColorSelect.UseVisualStyleBackColor = true;
            this.cmdHighBidColorSelect.TabIndex = 3;
            this.cmdHighBidColorSelect.Click += new System.EventHandler(this.cmdHighBidColorSelect_Click);
            // 
            // lblHighButBelowReserveColor
            // 
            this.lblHighButBelowReserveColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHighButBelowReserveColor.MaximumSize = new System.Drawing.Size(140, 0);
            this.lblHighButBelowReserveColor.Name = "lblHighButBelowReserveColor";
            this.lblHighButBelowReserveColor.Size = new System.Drawing.Size(140, 26);
            this.lblHighButBelowReserveColor.Text = "High bidder but below reserve";
            this.lblHighButBelowReserveColor.TabIndex = 4;
            // 
            // lblBelowReserveColor
            // 
            this.lblBelowReserveColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBelowReserveColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBelowReserveColor.Name = "lblBelowReserveColor";
            this.lblBelowReserveColor.Size = new System.Drawing.Size(40, 20);
            this.lblBelowReserveColor.TabIndex = 5;
            this.lblBelowReserveColor.Click += new System.EventHandler(this.lblBelowReserveColor_Click);
            // 
            // cmdBelowReserveColor
            // 
            this.cmdBelowReserveColor.Name = "cmdBelowReserveColor";
            this.cmdBelowReserveColor.Size = new System.Drawing.Size(70, 23);
            this.cmdBelowReserveColor.Text = "Select...";
            this.cmdBelowReserveColor.UseVisualStyleBackColor = true;
            this.cmdBelowReserveColor.TabIndex = 6;
            this.cmdBelowReserveColor.Click += new System.EventHandler(this.cmdBelowReserveColor_Click);
            // 
            // lblOutbid
            // 
            this.lblOutbid.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOutbid.MaximumSize = new System.Drawing.Size(140, 0);
            this.lblOutbid.Name = "lblOutbid";
            this.lblOutbid.Size = new System.Drawing.Size(140, 26);
            this.lblOutbid.Text = "Outbid";
            this.lblOutbid.TabIndex = 7;
            // 
            // lblOutBidColor
            // 
            this.lblOutBidColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOutBidColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOutBidColor.Name = "lblOutBidColor";
            this.lblOutBidColor.Size = new System.Drawing.Size(40, 20);
            this.lblOutBidColor.TabIndex = 8;
            this.lblOutBidColor.Click += new System.EventHandler(this.lblOutBidColor_Click);
            // 
            // cmdOutBidColor
            // 
            this.cmdOutBidColor.Name = "cmdOutBidColor";
            this.cmdOutBidColor.Size = new System.Drawing.Size(70, 23);
            this.cmdOutBidColor.Text = "Select...";
            this.cmdOutBidColor.UseVisualStyleBackColor = true;
            this.cmdOutBidColor.TabIndex = 9;
            this.cmdOutBidColor.Click += new System.EventHandler(this.cmdOutBidColor_Click);
            // 
            // lblPendingSnipeColor
            // 
            this.lblPendingSnipeColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPendingSnipeColor.MaximumSize = new System.Drawing.Size(140, 0);
            this.lblPendingSnipeColor.Name = "lblPendingSnipeColor";
            this.lblPendingSnipeColor.Size = new System.Drawing.Size(140, 26);
            this.lblPendingSnipeColor.Text = "Pending snipe";
            this.lblPendingSnipeColor.TabIndex = 10;
            // 
            // lblPendingColor
            // 
            this.lblPendingColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPendingColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPendingColor.Name = "lblPendingColor";
            this.lblPendingColor.Size = new System.Drawing.Size(40, 20);
            this.lblPendingColor.TabIndex = 11;
            this.lblPendingColor.Click += new System.EventHandler(this.lblPendingColor_Click);
            // 
            // cmdPendingColor
            // 
            this.cmdPendingColor.Name = "cmdPendingColor";
            this.cmdPendingColor.Size = new System.Drawing.Size(70, 23);
            this.cmdPendingColor.Text = "Select...";
            this.cmdPendingColor.UseVisualStyleBackColor = true;
            this.cmdPendingColor.TabIndex = 12;
            this.cmdPendingColor.Click += new System.EventHandler(this.cmdPendingColor_Click);
            // 
            // lblPreferredEbaySite
            // 
            this.lblPreferredEbaySite.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPreferredEbaySite.AutoSize = true;
            this.lblPreferredEbaySite.Name = "lblPreferredEbaySite";
            this.lblPreferredEbaySite.Text = "Preferred eBay site:";
            this.lblPreferredEbaySite.TabIndex = 1;
            // 
            // cboEbaySite
            // 
            this.cboEbaySite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEbaySite.Name = "cboEbaySite";
            this.cboEbaySite.Size = new System.Drawing.Size(200, 21);
            this.cboEbaySite.TabIndex = 2;
            // 
            // optOpenBrowserSame
            // 
            this.optOpenBrowserSame.Name = "optOpenBrowserSame";
            this.optOpenBrowserSame.UseVisualStyleBackColor = true;
            this.optOpenBrowserSame.MaximumSize = new System.Drawing.Size(265, 0);
            this.optOpenBrowserSame.Size = new System.Drawing.Size(265, 20);
            this.optOpenBrowserSame.Text = "Open links in the built-in browser";
            this.optOpenBrowserSame.TabIndex = 3;
            // 
            // optOpenBrowserNew
            // 
            this.optOpenBrowserNew.Name = "optOpenBrowserNew";
            this.optOpenBrowserNew.UseVisualStyleBackColor = true;
            this.optOpenBrowserNew.MaximumSize = new System.Drawing.Size(265, 0);
            this.optOpenBrowserNew.Size = new System.Drawing.Size(265, 20);
            this.optOpenBrowserNew.Text = "Open links in the system web browser";
            this.optOpenBrowserNew.TabIndex = 4;
            // 
            // tpIdentification
            // 
            this.tpIdentification.Controls.Add(this.tableLayoutPanel3);
            this.tpIdentification.Location = new System.Drawing.Point(4, 22);
            this.tpIdentification.Name = "tpIdentification";
            this.tpIdentification.Padding = new System.Windows.Forms.Padding(3);
            this.tpIdentification.Size = new System.Drawing.Size(572, 426);
            this.tpIdentification.Text = "Identification";
            this.tpIdentification.UseVisualStyleBackColor = true;
            this.tpIdentification.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Controls.Add(this.lblStoredEbayIds, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lstEbayIDs, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel3, 1, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // lblStoredEbayIds
            // 
            this.lblStoredEbayIds.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStoredEbayIds.AutoSize = true;
            this.lblStoredEbayIds.Name = "lblStoredEbayIds";
            this.lblStoredEbayIds.Text = "Stored eBay IDs:";
            this.lblStoredEbayIds.TabIndex = 0;
            // 
            // lstEbayIDs
            // 
            this.lstEbayIDs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstEbayIDs.IntegralHeight = false;
            this.lstEbayIDs.Name = "lstEbayIDs";
            this.lstEbayIDs.TabIndex = 1;
            this.lstEbayIDs.SelectedIndexChanged += new System.EventHandler(this.lstEbayIDs_SelectedIndexChanged);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.cmdAddUpdateEBayID);
            this.flowLayoutPanel3.Controls.Add(this.cmdUpdateEbayId);
            this.flowLayoutPanel3.Controls.Add(this.cmdRemoveEBayID);
            this.flowLayoutPanel3.Controls.Add(this.cmdTestLogin);
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.WrapContents = false;
            this.flowLayoutPanel3.TabIndex = 2;
            // 
            // cmdAddUpdateEBayID
            // 
            this.cmdAddUpdateEBayID.Name = "cmdAddUpdateEBayID";
            this.cmdAddUpdateEBayID.Size = new System.Drawing.Size(130, 23);
            this.cmdAddUpdateEBayID.Text = "Add eBay ID...";
            this.cmdAddUpdateEBayID.UseVisualStyleBackColor = true;
            this.cmdAddUpdateEBayID.TabIndex = 0;
            this.cmdAddUpdateEBayID.Click += new System.EventHandler(this.cmdAddEBayID_Click);
            // 
            // cmdUpdateEbayId
            // 
            this.cmdUpdateEbayId.Enabled = false;
            this.cmdUpdateEbayId.Name = "cmdUpdateEbayId";
            this.cmdUpdateEbayId.Size = new System.Drawing.Size(130, 23);
            this.cmdUpdateEbayId.Text = "Update eBay ID...";
            this.cmdUpdateEbayId.UseVisualStyleBackColor = true;
            this.cmdUpdateEbayId.TabIndex = 1;
            this.cmdUpdateEbayId.Click += new System.EventHandler(this.cmdUpdateEBayID_Click);
            // 
            // cmdRemoveEBayID
            // 
            this.cmdRemoveEBayID.Enabled = false;
            this.cmdRemoveEBayID.Name = "cmdRemoveEBayID";
            this.cmdRemoveEBayID.Size = new System.Drawing.Size(130, 23);
            this.cmdRemoveEBayID.Text = "Remove eBay ID";
            this.cmdRemoveEBayID.UseVisualStyleBackColor = true;
            this.cmdRemoveEBayID.TabIndex = 2;
            this.cmdRemoveEBayID.Click += new System.EventHandler(this.cmdRemoveEBayID_Click);
            // 
            // cmdTestLogin
            // 
            this.cmdTestLogin.Enabled = false;
            this.cmdTestLogin.Name = "cmdTestLogin";
            this.cmdTestLogin.Size = new System.Drawing.Size(130, 23);
            this.cmdTestLogin.Text = "Test eBay Sign In";
            this.cmdTestLogin.UseVisualStyleBackColor = true;
            this.cmdTestLogin.TabIndex = 3;
            this.cmdTestLogin.Click += new System.EventHandler(this.cmdTestLogin_Click);
            // 
            // tpTimeSynchronization
            // 
            this.tpTimeSynchronization.Controls.Add(this.tableLayoutPanel4);
            this.tpTimeSynchronization.Location = new System.Drawing.Point(4, 22);
            this.tpTimeSynchronization.Name = "tpTimeSynchronization";
            this.tpTimeSynchronization.Padding = new System.Windows.Forms.Padding(3);
            this.tpTimeSynchronization.Size = new System.Drawing.Size(572, 426);
            this.tpTimeSynchronization.Text = "Time Synchronization";
            this.tpTimeSynchronization.UseVisualStyleBackColor = true;
            this.tpTimeSynchronization.TabIndex = 2;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.Controls.Add(this.lblTimeSynch, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.flowLayoutPanel6, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.chkDisplayTime, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.flowLayoutPanel7, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.lblTimeZoneExplanation, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.optUseWindowsTimeZoneOffset, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.optUseUserTimeZoneOffset, 0, 6);
            this.tableLayoutPanel4.Controls.Add(this.flowLayoutPanel9, 0, 7);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 9;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // lblTimeSynch
            // 
            this.lblTimeSynch.MaximumSize = new System.Drawing.Size(540, 0);
            this.lblTimeSynch.Name = "lblTimeSynch";
            this.lblTimeSynch.Size = new System.Drawing.Size(540, 40);
            this.lblTimeSynch.Text = "The program keeps its clock in step with eBay's official time so that snipes are placed at the right moment. It synchronizes when it starts and again at the interval below.";
            this.lblTimeSynch.TabIndex = 0;
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.Controls.Add(this.lblResynchTimeEvery);
            this.flowLayoutPanel6.Controls.Add(this.txtReSynch);
            this.flowLayoutPanel6.Controls.Add(this.lblHoursAfterProgramStart);
            this.flowLayoutPanel6.AutoSize = true;
            this.flowLayoutPanel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.TabIndex = 1;
            // 
            // lblResynchTimeEvery
            // 
            this.lblResynchTimeEvery.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblResynchTimeEvery.AutoSize = true;
            this.lblResynchTimeEvery.Name = "lblResynchTimeEvery";
            this.lblResynchTimeEvery.Text = "Resynchronize time every";
            this.lblResynchTimeEvery.TabIndex = 0;
            // 
            // txtReSynch
            // 
            this.txtReSynch.Name = "txtReSynch";
            this.txtReSynch.Size = new System.Drawing.Size(45, 20);
            this.txtReSynch.TabIndex = 1;
            this.txtReSynch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReSynch_KeyPress);
            this.txtReSynch.LostFocus += new System.EventHandler(this.txtReSynch_LostFocus);
            this.txtReSynch.Enter += new System.EventHandler(this.TextBoxSelectAll);
            // 
            // lblHoursAfterProgramStart
            // 
            this.lblHoursAfterProgramStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHoursAfterProgramStart.AutoSize = true;
            this.lblHoursAfterProgramStart.Name = "lblHoursAfterProgramStart";
            this.lblHoursAfterProgramStart.Text = "hours after program start";
            this.lblHoursAfterProgramStart.TabIndex = 2;
            // 
            // chkDisplayTime
            // 
            this.chkDisplayTime.Name = "chkDisplayTime";
            this.chkDisplayTime.UseVisualStyleBackColor = true;
            this.chkDisplayTime.MaximumSize = new System.Drawing.Size(540, 0);
            this.chkDisplayTime.Size = new System.Drawing.Size(540, 20);
            this.chkDisplayTime.Text = "Display eBay time in the status bar";
            this.chkDisplayTime.TabIndex = 2;
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.Controls.Add(this.lblYourCountry);
            this.flowLayoutPanel7.Controls.Add(this.cboCountry);
            this.flowLayoutPanel7.AutoSize = true;
            this.flowLayoutPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            this.flowLayoutPanel7.TabIndex = 3;
            // 
            // lblYourCountry
            // 
            this.lblYourCountry.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblYourCountry.AutoSize = true;
            this.lblYourCountry.Name = "lblYourCountry";
            this.lblYourCountry.Text = "Your country:";
            this.lblYourCountry.TabIndex = 0;
            // 
            // cboCountry
            // 
            this.cboCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCountry.Name = "cboCountry";
            this.cboCountry.Size = new System.Drawing.Size(200, 21);
            this.cboCountry.TabIndex = 1;
            // 
            // lblTimeZoneExplanation
            // 
            this.lblTimeZoneExplanation.MaximumSize = new System.Drawing.Size(540, 0);
            this.lblTimeZoneExplanation.Name = "lblTimeZoneExplanation";
            this.lblTimeZoneExplanation.Size = new System.Drawing.Size(540, 40);
            this.lblTimeZoneExplanation.Text = "eBay time is US West Coast time. The difference between your local time and eBay time is taken from the Windows time zone setting, or from the offset you enter below if that setting is wrong.";
            this.lblTimeZoneExplanation.TabIndex = 4;
            // 
            // optUseWindowsTimeZoneOffset
            // 
            this.optUseWindowsTimeZoneOffset.AutoSize = true;
            this.optUseWindowsTimeZoneOffset.Name = "optUseWindowsTimeZoneOffset";
            this.optUseWindowsTimeZoneOffset.Text = "Use the Windows time zone setting";
            this.optUseWindowsTimeZoneOffset.UseVisualStyleBackColor = true;
            this.optUseWindowsTimeZoneOffset.TabIndex = 5;
            this.optUseWindowsTimeZoneOffset.Click += new System.EventHandler(this.optUseWindowsTimeZoneOffset_Click);
            // 
            // optUseUserTimeZoneOffset
            // 
            this.optUseUserTimeZoneOffset.AutoSize = true;
            this.optUseUserTimeZoneOffset.Name = "optUseUserTimeZoneOffset";
            this.optUseUserTimeZoneOffset.Text = "Use this offset:";
            this.optUseUserTimeZoneOffset.UseVisualStyleBackColor = true;
            this.optUseUserTimeZoneOffset.TabIndex = 6;
            this.optUseUserTimeZoneOffset.Click += new System.EventHandler(this.optUseUserTimeZoneOffset_Click);
            this.optUseUserTimeZoneOffset.CheckedChanged += new System.EventHandler(this.ToggleTimeZoneOffset);
            // 
            // flowLayoutPanel9
            // 
            this.flowLayoutPanel9.Controls.Add(this.lblMyLocalTime);
            this.flowLayoutPanel9.Controls.Add(this.txtUserHoursOffset);
            this.flowLayoutPanel9.Controls.Add(this.lblHours);
            this.flowLayoutPanel9.Controls.Add(this.flowLayoutPanel11);
            this.flowLayoutPanel9.Controls.Add(this.lblUSWestCoastTime);
            this.flowLayoutPanel9.AutoSize = true;
            this.flowLayoutPanel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            this.flowLayoutPanel9.Padding = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.flowLayoutPanel9.TabIndex = 7;
            // 
            // lblMyLocalTime
            // 
            this.lblMyLocalTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMyLocalTime.AutoSize = true;
            this.lblMyLocalTime.Name = "lblMyLocalTime";
            this.lblMyLocalTime.Text = "My local time is";
            this.lblMyLocalTime.TabIndex = 0;
            // 
            // txtUserHoursOffset
            // 
            this.txtUserHoursOffset.Name = "txtUserHoursOffset";
            this.txtUserHoursOffset.Size = new System.Drawing.Size(35, 20);
            this.txtUserHoursOffset.TabIndex = 1;
            this.txtUserHoursOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUserHoursOffset_KeyPress);
            this.txtUserHoursOffset.LostFocus += new System.EventHandler(this.txtUserHoursOffset_LostFocus);
            this.txtUserHoursOffset.Enter += new System.EventHandler(this.TextBoxSelectAll);
            // 
            // lblHours
            // 
            this.lblHours.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHours.AutoSize = true;
            this.lblHours.Name = "lblHours";
            this.lblHours.Text = "hours";
            this.lblHours.TabIndex = 2;
            // 
            // flowLayoutPanel11
            // 
            this.flowLayoutPanel11.Controls.Add(this.optTimeAhead);
            this.flowLayoutPanel11.Controls.Add(this.optTimeBehind);
            this.flowLayoutPanel11.AutoSize = true;
            this.flowLayoutPanel11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel11.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel11.Name = "flowLayoutPanel11";
            this.flowLayoutPanel11.WrapContents = false;
            this.flowLayoutPanel11.TabIndex = 3;
            // 
            // optTimeAhead
            // 
            this.optTimeAhead.AutoSize = true;
            this.optTimeAhead.Name = "optTimeAhead";
            this.optTimeAhead.Text = "ahead of";
            this.optTimeAhead.UseVisualStyleBackColor = true;
            this.optTimeAhead.TabIndex = 0;
            this.optTimeAhead.CheckedChanged += new System.EventHandler(this.UserTimeZoneOffsetChanged);
            // 
            // optTimeBehind
            // 
            this.optTimeBehind.AutoSize = true;
            this.optTimeBehind.Name = "optTimeBehind";
            this.optTimeBehind.Text = "behind";
            this.optTimeBehind.UseVisualStyleBackColor = true;
            this.optTimeBehind.TabIndex = 1;
            this.optTimeBehind.CheckedChanged += new System.EventHandler(this.UserTimeZoneOffsetChanged);
            // 
            // lblUSWestCoastTime
            // 
            this.lblUSWestCoastTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUSWestCoastTime.AutoSize = true;
            this.lblUSWestCoastTime.Name = "lblUSWestCoastTime";
            this.lblUSWestCoastTime.Text = "US West Coast time";
            this.lblUSWestCoastTime.TabIndex = 4;
            // 
            // tpAlerts
            // 
            this.tpAlerts.Controls.Add(this.tableLayoutPanel5);
            this.tpAlerts.Location = new System.Drawing.Point(4, 22);
            this.tpAlerts.Name = "tpAlerts";
            this.tpAlerts.Padding = new System.Windows.Forms.Padding(3);
            this.tpAlerts.Size = new System.Drawing.Size(572, 426);
            this.tpAlerts.Text = "Alerts";
            this.tpAlerts.UseVisualStyleBackColor = true;
            this.tpAlerts.TabIndex = 3;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.Controls.Add(this.gbVisibleAlerts, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.gbAudioAlerts, 0, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // gbVisibleAlerts
            // 
            this.gbVisibleAlerts.Controls.Add(this.flowLayoutPanel8);
            this.gbVisibleAlerts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbVisibleAlerts.Name = "gbVisibleAlerts";
            this.gbVisibleAlerts.Text = "Visible Alerts";
            this.gbVisibleAlerts.TabIndex = 0;
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.Controls.Add(this.optAlertMyAuctions);
            this.flowLayoutPanel8.Controls.Add(this.optAlertSnipeResultOnly);
            this.flowLayoutPanel8.Controls.Add(this.optAlertOutbid);
            this.flowLayoutPanel8.Controls.Add(this.optAlertAllChanges);
            this.flowLayoutPanel8.Controls.Add(this.optAlertNone);
            this.flowLayoutPanel8.AutoSize = true;
            this.flowLayoutPanel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel8.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.WrapContents = false;
            this.flowLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel8.TabIndex = 0;
            // 
            // optAlertMyAuctions
            // 
            this.optAlertMyAuctions.Name = "optAlertMyAuctions";
            this.optAlertMyAuctions.UseVisualStyleBackColor = true;
            this.optAlertMyAuctions.MaximumSize = new System.Drawing.Size(520, 0);
            this.optAlertMyAuctions.Size = new System.Drawing.Size(520, 20);
            this.optAlertMyAuctions.Text = "Alert on every change to the auctions I have bid on or set a snipe for";
            this.optAlertMyAuctions.TabIndex = 0;
            // 
            // optAlertSnipeResultOnly
            // 
            this.optAlertSnipeResultOnly.Name = "optAlertSnipeResultOnly";
            this.optAlertSnipeResultOnly.UseVisualStyleBackColor = true;
            this.optAlertSnipeResultOnly.MaximumSize = new System.Drawing.Size(520, 0);
            this.optAlertSnipeResultOnly.Size = new System.Drawing.Size(520, 20);
            this.optAlertSnipeResultOnly.Text = "Alert on snipe results only";
            this.optAlertSnipeResultOnly.TabIndex = 1;
            // 
            // optAlertOutbid
            // 
            this.optAlertOutbid.Name = "optAlertOutbid";
            this.optAlertOutbid.UseVisualStyleBackColor = true;
            this.optAlertOutbid.MaximumSize = new System.Drawing.Size(520, 0);
            this.optAlertOutbid.Size = new System.Drawing.Size(520, 20);
            this.optAlertOutbid.Text = "Alert only when I am outbid";
            this.optAlertOutbid.TabIndex = 2;
            // 
            // optAlertAllChanges
            // 
            this.optAlertAllChanges.Name = "optAlertAllChanges";
            this.optAlertAllChanges.UseVisualStyleBackColor = true;
            this.optAlertAllChanges.MaximumSize = new System.Drawing.Size(520, 0);
            this.optAlertAllChanges.Size = new System.Drawing.Size(520, 20);
            this.optAlertAllChanges.Text = "Alert on every bid change in any auction in the list";
            this.optAlertAllChanges.TabIndex = 3;
            // 
            // optAlertNone
            // 
            this.optAlertNone.Name = "optAlertNone";
            this.optAlertNone.UseVisualStyleBackColor = true;
            this.optAlertNone.MaximumSize = new System.Drawing.Size(520, 0);
            this.optAlertNone.Size = new System.Drawing.Size(520, 20);
            this.optAlertNone.Text = "No alerts";
            this.optAlertNone.TabIndex = 4;
            // 
            // gbAudioAlerts
            // 
            this.gbAudioAlerts.Controls.Add(this.tableLayoutPanel6);
            this.gbAudioAlerts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAudioAlerts.Name = "gbAudioAlerts";
            this.gbAudioAlerts.Text = "Audio Alerts";
            this.gbAudioAlerts.TabIndex = 1;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.Controls.Add(this.chkDontPlaySounds, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.lblBidChangeSound, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.txtBidChangeFile, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.cmdBidChangeFile, 2, 1);
            this.tableLayoutPanel6.Controls.Add(this.cmdTestBidChangeSound, 3, 1);
            this.tableLayoutPanel6.Controls.Add(this.lblWonAuctionFile, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.txtWonFile, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.cmdWonAuctionFile, 2, 2);
            this.tableLayoutPanel6.Controls.Add(this.cmdTestWinnerSound, 3, 2);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.ColumnCount = 4;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 4;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // chkDontPlaySounds
            // 
            this.chkDontPlaySounds.AutoSize = true;
            this.chkDontPlaySounds.Name = "chkDontPlaySounds";
            this.chkDontPlaySounds.Text = "Don't play sounds";
            this.chkDontPlaySounds.UseVisualStyleBackColor = true;
            this.chkDontPlaySounds.TabIndex = 0;
            this.chkDontPlaySounds.CheckedChanged += new System.EventHandler(this.chkDontPlaySounds_CheckedChanged);
            // 
            // lblBidChangeSound
            // 
            this.lblBidChangeSound.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBidChangeSound.AutoSize = true;
            this.lblBidChangeSound.Name = "lblBidChangeSound";
            this.lblBidChangeSound.Text = "Bid change sound:";
            this.lblBidChangeSound.TabIndex = 1;
            // 
            // txtBidChangeFile
            // 
            this.txtBidChangeFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBidChangeFile.Name = "txtBidChangeFile";
            this.txtBidChangeFile.Size = new System.Drawing.Size(250, 20);
            this.txtBidChangeFile.TabIndex = 2;
            this.txtBidChangeFile.TextChanged += new System.EventHandler(this.txtBidChangeFile_Change);
            // 
            // cmdBidChangeFile
            // 
            this.cmdBidChangeFile.Name = "cmdBidChangeFile";
            this.cmdBidChangeFile.Size = new System.Drawing.Size(75, 23);
            this.cmdBidChangeFile.Text = "Browse...";
            this.cmdBidChangeFile.UseVisualStyleBackColor = true;
            this.cmdBidChangeFile.TabIndex = 3;
            this.cmdBidChangeFile.Click += new System.EventHandler(this.cmdBidChangeFile_Click);
            // 
            // cmdTestBidChangeSound
            // 
            this.cmdTestBidChangeSound.Name = "cmdTestBidChangeSound";
            this.cmdTestBidChangeSound.Size = new System.Drawing.Size(50, 23);
            this.cmdTestBidChangeSound.Text = "Test";
            this.cmdTestBidChangeSound.UseVisualStyleBackColor = true;
            this.cmdTestBidChangeSound.TabIndex = 4;
            this.cmdTestBidChangeSound.Click += new System.EventHandler(this.cmdTestBidChangeSound_Click);
            // 
            // lblWonAuctionFile
            // 
            this.lblWonAuctionFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWonAuctionFile.AutoSize = true;
            this.lblWonAuctionFile.Name = "lblWonAuctionFile";
            this.lblWonAuctionFile.Text = "Auction won sound:";
            this.lblWonAuctionFile.TabIndex = 5;
            // 
            // txtWonFile
            // 
            this.txtWonFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWonFile.Name = "txtWonFile";
            this.txtWonFile.Size = new System.Drawing.Size(250, 20);
            this.txtWonFile.TabIndex = 6;
            this.txtWonFile.TextChanged += new System.EventHandler(this.txtWonFile_Change);
            // 
            // cmdWonAuctionFile
            // 
            this.cmdWonAuctionFile.Name = "cmdWonAuctionFile";
            this.cmdWonAuctionFile.Size = new System.Drawing.Size(75, 23);
            this.cmdWonAuctionFile.Text = "Browse...";
            this.cmdWonAuctionFile.UseVisualStyleBackColor = true;
            this.cmdWonAuctionFile.TabIndex = 7;
            this.cmdWonAuctionFile.Click += new System.EventHandler(this.cmdWonAuctionFile_Click);
            // 
            // cmdTestWinnerSound
            // 
            this.cmdTestWinnerSound.Name = "cmdTestWinnerSound";
            this.cmdTestWinnerSound.Size = new System.Drawing.Size(50, 23);
            this.cmdTestWinnerSound.Text = "Test";
            this.cmdTestWinnerSound.UseVisualStyleBackColor = true;
            this.cmdTestWinnerSound.TabIndex = 8;
            this.cmdTestWinnerSound.Click += new System.EventHandler(this.cmdTestWinnerSound_Click);
            // 
            // tpUrls
            // 
            this.tpUrls.Controls.Add(this.tableLayoutPanel7);
            this.tpUrls.Location = new System.Drawing.Point(4, 22);
            this.tpUrls.Name = "tpUrls";
            this.tpUrls.Padding = new System.Windows.Forms.Padding(3);
            this.tpUrls.Size = new System.Drawing.Size(572, 426);
            this.tpUrls.Text = "URLs";
            this.tpUrls.UseVisualStyleBackColor = true;
            this.tpUrls.TabIndex = 4;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.Controls.Add(this.dgvURLs, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.flowLayoutPanel15, 0, 1);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.TabIndex = 0;
            // 
            // dgvURLs
            // 
            this.dgvURLs.AllowUserToAddRows = false;
            this.dgvURLs.AllowUserToDeleteRows = false;
            this.dgvURLs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvURLs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvURLs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                        this.UrlName,
                        this.URL});
            this.dgvURLs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvURLs.Name = "dgvURLs";
            this.dgvURLs.ReadOnly = true;
            this.dgvURLs.RowHeadersVisible = false;
            this.dgvURLs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvURLs.TabIndex = 0;
            this.dgvURLs.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvURLs_CellContentClick);
            this.dgvURLs.SelectionChanged += new System.EventHandler(this.dgvURLs_SelectionChanged);
            // 
            // flowLayoutPanel15
            // 
            this.flowLayoutPanel15.Controls.Add(this.cmdAdd);
            this.flowLayoutPanel15.Controls.Add(this.cmdRemove);
            this.flowLayoutPanel15.AutoSize = true;
            this.flowLayoutPanel15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel15.Name = "flowLayoutPanel15";
            this.flowLayoutPanel15.TabIndex = 1;
            // 
            // cmdAdd
            // 
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(75, 23);
            this.cmdAdd.Text = "Add...";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.TabIndex = 0;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdRemove
            // 
            this.cmdRemove.Enabled = false;
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(75, 23);
            this.cmdRemove.Text = "Remove";
            this.cmdRemove.UseVisualStyleBackColor = true;
            this.cmdRemove.TabIndex = 1;
            this.cmdRemove.Click += new System.EventHandler(this.cmdRemove_Click);
            // 
            // tpProxyServer
            // 
            this.tpProxyServer.Controls.Add(this.flowLayoutPanel10);
            this.tpProxyServer.Location = new System.Drawing.Point(4, 22);
            this.tpProxyServer.Name = "tpProxyServer";
            this.tpProxyServer.Padding = new System.Windows.Forms.Padding(3);
            this.tpProxyServer.Size = new System.Drawing.Size(572, 426);
            this.tpProxyServer.Text = "Proxy Server";
            this.tpProxyServer.UseVisualStyleBackColor = true;
            this.tpProxyServer.TabIndex = 5;
            // 
            // flowLayoutPanel10
            // 
            this.flowLayoutPanel10.Controls.Add(this.lblProxyIntro);
            this.flowLayoutPanel10.Controls.Add(this.ProxyConfiguration);
            this.flowLayoutPanel10.Controls.Add(this.ProxyServerWarning);
            this.flowLayoutPanel10.Controls.Add(this.lblProxyExplanation);
            this.flowLayoutPanel10.AutoSize = true;
            this.flowLayoutPanel10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel10.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel10.Name = "flowLayoutPanel10";
            this.flowLayoutPanel10.WrapContents = false;
            this.flowLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel10.TabIndex = 0;
            // 
            // lblProxyIntro
            // 
            this.lblProxyIntro.MaximumSize = new System.Drawing.Size(540, 0);
            this.lblProxyIntro.Name = "lblProxyIntro";
            this.lblProxyIntro.Size = new System.Drawing.Size(540, 30);
            this.lblProxyIntro.Text = "If your computer reaches the Internet through a proxy server, choose how the program should connect below.";
            this.lblProxyIntro.TabIndex = 0;
            // 
            // ProxyConfiguration
            // 
            this.ProxyConfiguration.Name = "ProxyConfiguration";
            this.ProxyConfiguration.Size = new System.Drawing.Size(540, 220);
            this.ProxyConfiguration.TabIndex = 1;
            this.ProxyConfiguration.Validating += new System.ComponentModel.CancelEventHandler(this.ProxyConfiguration_Validating);
            // 
            // ProxyServerWarning
            // 
            this.ProxyServerWarning.AutoSize = true;
            this.ProxyServerWarning.ForeColor = System.Drawing.Color.Red;
            this.ProxyServerWarning.MaximumSize = new System.Drawing.Size(540, 0);
            this.ProxyServerWarning.Name = "ProxyServerWarning";
            this.ProxyServerWarning.Visible = false;
            this.ProxyServerWarning.TabIndex = 2;
            // 
            // lblProxyExplanation
            // 
            this.lblProxyExplanation.MaximumSize = new System.Drawing.Size(540, 0);
            this.lblProxyExplanation.Name = "lblProxyExplanation";
            this.lblProxyExplanation.Size = new System.Drawing.Size(540, 40);
            this.lblProxyExplanation.Text = "Most users don't need a proxy server. If you are not sure, use the system proxy settings, which are the ones Internet Explorer uses. The proxy settings are also used when signing in to eBay.";
            this.lblProxyExplanation.TabIndex = 3;
            // 
            // tpBrowser
            // 
            this.tpBrowser.Controls.Add(this.tableLayoutPanel11);
            this.tpBrowser.Location = new System.Drawing.Point(4, 22);
            this.tpBrowser.Name = "tpBrowser";
            this.tpBrowser.Padding = new System.Windows.Forms.Padding(3);
            this.tpBrowser.Size = new System.Drawing.Size(572, 426);
            this.tpBrowser.Text = "Browser";
            this.tpBrowser.UseVisualStyleBackColor = true;
            this.tpBrowser.TabIndex = 6;
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.Controls.Add(this.chkSuspendRefreshWhenBrowserSelected, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.chkNotifyOnAuctionAddFromBrowser, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.chkBrowserSilent, 0, 2);
            this.tableLayoutPanel11.Controls.Add(this.gbHomePage, 0, 3);
            this.tableLayoutPanel11.Controls.Add(this.gbSearchPage, 0, 4);
            this.tableLayoutPanel11.Controls.Add(this.lblAsianCharSet, 0, 5);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.ColumnCount = 1;
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 7;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.TabIndex = 0;
            // 
            // chkSuspendRefreshWhenBrowserSelected
            // 
            this.chkSuspendRefreshWhenBrowserSelected.Name = "chkSuspendRefreshWhenBrowserSelected";
            this.chkSuspendRefreshWhenBrowserSelected.UseVisualStyleBackColor = true;
            this.chkSuspendRefreshWhenBrowserSelected.MaximumSize = new System.Drawing.Size(540, 0);
            this.chkSuspendRefreshWhenBrowserSelected.Size = new System.Drawing.Size(540, 20);
            this.chkSuspendRefreshWhenBrowserSelected.Text = "Suspend automatic refresh while the browser is selected";
            this.chkSuspendRefreshWhenBrowserSelected.TabIndex = 0;
            // 
            // chkNotifyOnAuctionAddFromBrowser
            // 
            this.chkNotifyOnAuctionAddFromBrowser.Name = "chkNotifyOnAuctionAddFromBrowser";
            this.chkNotifyOnAuctionAddFromBrowser.UseVisualStyleBackColor = true;
            this.chkNotifyOnAuctionAddFromBrowser.MaximumSize = new System.Drawing.Size(540, 0);
            this.chkNotifyOnAuctionAddFromBrowser.Size = new System.Drawing.Size(540, 20);
            this.chkNotifyOnAuctionAddFromBrowser.Text = "Notify me when an auction is added from the browser";
            this.chkNotifyOnAuctionAddFromBrowser.TabIndex = 1;
            // 
            // chkBrowserSilent
            // 
            this.chkBrowserSilent.Name = "chkBrowserSilent";
            this.chkBrowserSilent.UseVisualStyleBackColor = true;
            this.chkBrowserSilent.MaximumSize = new System.Drawing.Size(540, 0);
            this.chkBrowserSilent.Size = new System.Drawing.Size(540, 20);
            this.chkBrowserSilent.Text = "Silent browser (do not show script error dialogs)";
            this.chkBrowserSilent.TabIndex = 2;
            // 
            // gbHomePage
            // 
            this.gbHomePage.Controls.Add(this.lblHomePageExplanation);
            this.gbHomePage.Controls.Add(this.flowLayoutPanel12);
            this.gbHomePage.Controls.Add(this.flowLayoutPanel13);
            this.gbHomePage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbHomePage.Name = "gbHomePage";
            this.gbHomePage.Size = new System.Drawing.Size(540, 115);
            this.gbHomePage.Text = "Home Page";
            this.gbHomePage.TabIndex = 3;
            // 
            // lblHomePageExplanation
            // 
            this.lblHomePageExplanation.Location = new System.Drawing.Point(6, 16);
            this.lblHomePageExplanation.MaximumSize = new System.Drawing.Size(520, 0);
            this.lblHomePageExplanation.Name = "lblHomePageExplanation";
            this.lblHomePageExplanation.Size = new System.Drawing.Size(520, 30);
            this.lblHomePageExplanation.Text = "The page the browser opens at start-up and when its Home button is clicked. The default is the home page of your preferred eBay site.";
            this.lblHomePageExplanation.TabIndex = 0;
            // 
            // flowLayoutPanel12
            // 
            this.flowLayoutPanel12.Controls.Add(this.lblHomePageAddress);
            this.flowLayoutPanel12.Controls.Add(this.txtHomePage);
            this.flowLayoutPanel12.AutoSize = true;
            this.flowLayoutPanel12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel12.Location = new System.Drawing.Point(6, 48);
            this.flowLayoutPanel12.Name = "flowLayoutPanel12";
            this.flowLayoutPanel12.TabIndex = 1;
            // 
            // lblHomePageAddress
            // 
            this.lblHomePageAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHomePageAddress.MaximumSize = new System.Drawing.Size(60, 0);
            this.lblHomePageAddress.Name = "lblHomePageAddress";
            this.lblHomePageAddress.Size = new System.Drawing.Size(60, 20);
            this.lblHomePageAddress.Text = "Address:";
            this.lblHomePageAddress.TabIndex = 0;
            // 
            // txtHomePage
            // 
            this.txtHomePage.Name = "txtHomePage";
            this.txtHomePage.Size = new System.Drawing.Size(440, 20);
            this.txtHomePage.TabIndex = 1;
            // 
            // flowLayoutPanel13
            // 
            this.flowLayoutPanel13.Controls.Add(this.cmdHomeCurrent);
            this.flowLayoutPanel13.Controls.Add(this.cmdHomeDefault);
            this.flowLayoutPanel13.AutoSize = true;
            this.flowLayoutPanel13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel13.Location = new System.Drawing.Point(6, 78);
            this.flowLayoutPanel13.Name = "flowLayoutPanel13";
            this.flowLayoutPanel13.TabIndex = 2;
            // 
            // cmdHomeCurrent
            // 
            this.cmdHomeCurrent.Name = "cmdHomeCurrent";
            this.cmdHomeCurrent.Size = new System.Drawing.Size(120, 23);
            this.cmdHomeCurrent.Text = "Use Current Page";
            this.cmdHomeCurrent.UseVisualStyleBackColor = true;
            this.cmdHomeCurrent.TabIndex = 0;
            this.cmdHomeCurrent.Click += new System.EventHandler(this.cmdHomeCurrent_Click);
            // 
            // cmdHomeDefault
            // 
            this.cmdHomeDefault.Name = "cmdHomeDefault";
            this.cmdHomeDefault.Size = new System.Drawing.Size(120, 23);
            this.cmdHomeDefault.Text = "Use Default";
            this.cmdHomeDefault.UseVisualStyleBackColor = true;
            this.cmdHomeDefault.TabIndex = 1;
            this.cmdHomeDefault.Click += new System.EventHandler(this.cmdHomeDefault_Click);
            // 
            // gbSearchPage
            // 
            this.gbSearchPage.Controls.Add(this.lblSearchPageExplanation);
            this.gbSearchPage.Controls.Add(this.flowLayoutPanel14);
            this.gbSearchPage.Controls.Add(this.flowLayoutPanel16);
            this.gbSearchPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSearchPage.Name = "gbSearchPage";
            this.gbSearchPage.Size = new System.Drawing.Size(540, 115);
            this.gbSearchPage.Text = "Search Page";
            this.gbSearchPage.TabIndex = 4;
            // 
            // lblSearchPageExplanation
            // 
            this.lblSearchPageExplanation.Location = new System.Drawing.Point(6, 16);
            this.lblSearchPageExplanation.MaximumSize = new System.Drawing.Size(520, 0);
            this.lblSearchPageExplanation.Name = "lblSearchPageExplanation";
            this.lblSearchPageExplanation.Size = new System.Drawing.Size(520, 30);
            this.lblSearchPageExplanation.Text = "The page the browser opens when its Search button is clicked.";
            this.lblSearchPageExplanation.TabIndex = 0;
            // 
            // flowLayoutPanel14
            // 
            this.flowLayoutPanel14.Controls.Add(this.lblSearchPageAddress);
            this.flowLayoutPanel14.Controls.Add(this.txtSearchPage);
            this.flowLayoutPanel14.AutoSize = true;
            this.flowLayoutPanel14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel14.Location = new System.Drawing.Point(6, 48);
            this.flowLayoutPanel14.Name = "flowLayoutPanel14";
            this.flowLayoutPanel14.TabIndex = 1;
            // 
            // lblSearchPageAddress
            // 
            this.lblSearchPageAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSearchPageAddress.MaximumSize = new System.Drawing.Size(60, 0);
            this.lblSearchPageAddress.Name = "lblSearchPageAddress";
            this.lblSearchPageAddress.Size = new System.Drawing.Size(60, 20);
            this.lblSearchPageAddress.Text = "Address:";
            this.lblSearchPageAddress.TabIndex = 0;
            // 
            // txtSearchPage
            // 
            this.txtSearchPage.Name = "txtSearchPage";
            this.txtSearchPage.Size = new System.Drawing.Size(440, 20);
            this.txtSearchPage.TabIndex = 1;
            // 
            // flowLayoutPanel16
            // 
            this.flowLayoutPanel16.Controls.Add(this.cmdSearchCurrent);
            this.flowLayoutPanel16.Controls.Add(this.cmdSearchDefault);
            this.flowLayoutPanel16.AutoSize = true;
            this.flowLayoutPanel16.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel16.Location = new System.Drawing.Point(6, 78);
            this.flowLayoutPanel16.Name = "flowLayoutPanel16";
            this.flowLayoutPanel16.TabIndex = 2;
            // 
            // cmdSearchCurrent
            // 
            this.cmdSearchCurrent.Name = "cmdSearchCurrent";
            this.cmdSearchCurrent.Size = new System.Drawing.Size(120, 23);
            this.cmdSearchCurrent.Text = "Use Current Page";
            this.cmdSearchCurrent.UseVisualStyleBackColor = true;
            this.cmdSearchCurrent.TabIndex = 0;
            this.cmdSearchCurrent.Click += new System.EventHandler(this.cmdSearchCurrent_Click);
            // 
            // cmdSearchDefault
            // 
            this.cmdSearchDefault.Name = "cmdSearchDefault";
            this.cmdSearchDefault.Size = new System.Drawing.Size(120, 23);
            this.cmdSearchDefault.Text = "Use Default";
            this.cmdSearchDefault.UseVisualStyleBackColor = true;
            this.cmdSearchDefault.TabIndex = 1;
            this.cmdSearchDefault.Click += new System.EventHandler(this.cmdSearchDefault_Click);
            // 
            // lblAsianCharSet
            // 
            this.lblAsianCharSet.AutoSize = true;
            this.lblAsianCharSet.MaximumSize = new System.Drawing.Size(540, 0);
            this.lblAsianCharSet.Name = "lblAsianCharSet";
            this.lblAsianCharSet.Text = "Pages in Asian character sets are shown only when Windows has the matching language support installed.";
            this.lblAsianCharSet.TabIndex = 5;
            // 
            // tpGridColumns
            // 
            this.tpGridColumns.Controls.Add(this.tableLayoutPanel12);
            this.tpGridColumns.Location = new System.Drawing.Point(4, 22);
            this.tpGridColumns.Name = "tpGridColumns";
            this.tpGridColumns.Padding = new System.Windows.Forms.Padding(3);
            this.tpGridColumns.Size = new System.Drawing.Size(572, 426);
            this.tpGridColumns.Text = "Grid Columns";
            this.tpGridColumns.UseVisualStyleBackColor = true;
            this.tpGridColumns.TabIndex = 7;
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.Controls.Add(this.lblAvailableColumns, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.lblShowTheseColumns, 2, 0);
            this.tableLayoutPanel12.Controls.Add(this.lstAvailableColumns, 0, 1);
            this.tableLayoutPanel12.Controls.Add(this.flowLayoutPanel17, 1, 1);
            this.tableLayoutPanel12.Controls.Add(this.lstDisplayedColumns, 2, 1);
            this.tableLayoutPanel12.Controls.Add(this.flowLayoutPanel18, 3, 1);
            this.tableLayoutPanel12.Controls.Add(this.flowLayoutPanel19, 0, 2);
            this.tableLayoutPanel12.Controls.Add(this.flowLayoutPanel20, 0, 3);
            this.tableLayoutPanel12.SetColumnSpan(this.flowLayoutPanel19, 4);
            this.tableLayoutPanel12.SetColumnSpan(this.flowLayoutPanel20, 4);
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel12.ColumnCount = 4;
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 4;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel12.TabIndex = 0;
            // 
            // lblAvailableColumns
            // 
            this.lblAvailableColumns.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAvailableColumns.AutoSize = true;
            this.lblAvailableColumns.Name = "lblAvailableColumns";
            this.lblAvailableColumns.Text = "Available columns:";
            this.lblAvailableColumns.TabIndex = 0;
            // 
            // lblShowTheseColumns
            // 
            this.lblShowTheseColumns.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblShowTheseColumns.AutoSize = true;
            this.lblShowTheseColumns.Name = "lblShowTheseColumns";
            this.lblShowTheseColumns.Text = "Show these columns:";
            this.lblShowTheseColumns.TabIndex = 1;
            // 
            // lstAvailableColumns
            // 
            this.lstAvailableColumns.DisplayMember = "HeaderText";
            this.lstAvailableColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstAvailableColumns.IntegralHeight = false;
            this.lstAvailableColumns.Name = "lstAvailableColumns";
            this.lstAvailableColumns.TabIndex = 2;
            this.lstAvailableColumns.DoubleClick += new System.EventHandler(this.lstAvailableColumns_DblClick);
            // 
            // flowLayoutPanel17
            // 
            this.flowLayoutPanel17.Controls.Add(this.cmdAddColumn);
            this.flowLayoutPanel17.Controls.Add(this.cmdRemoveColumn);
            this.flowLayoutPanel17.AutoSize = true;
            this.flowLayoutPanel17.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel17.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel17.Name = "flowLayoutPanel17";
            this.flowLayoutPanel17.WrapContents = false;
            this.flowLayoutPanel17.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.flowLayoutPanel17.TabIndex = 3;
            // 
            // cmdAddColumn
            // 
            this.cmdAddColumn.Name = "cmdAddColumn";
            this.cmdAddColumn.Size = new System.Drawing.Size(80, 23);
            this.cmdAddColumn.Text = "Add >";
            this.cmdAddColumn.UseVisualStyleBackColor = true;
            this.cmdAddColumn.TabIndex = 0;
            this.cmdAddColumn.Click += new System.EventHandler(this.cmdAddColumn_Click);
            // 
            // cmdRemoveColumn
            // 
            this.cmdRemoveColumn.Name = "cmdRemoveColumn";
            this.cmdRemoveColumn.Size = new System.Drawing.Size(80, 23);
            this.cmdRemoveColumn.Text = "< Remove";
            this.cmdRemoveColumn.UseVisualStyleBackColor = true;
            this.cmdRemoveColumn.TabIndex = 1;
            this.cmdRemoveColumn.Click += new System.EventHandler(this.cmdRemoveColumn_Click);
            // 
            // lstDisplayedColumns
            // 
            this.lstDisplayedColumns.DisplayMember = "HeaderText";
            this.lstDisplayedColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstDisplayedColumns.IntegralHeight = false;
            this.lstDisplayedColumns.Name = "lstDisplayedColumns";
            this.lstDisplayedColumns.TabIndex = 4;
            this.lstDisplayedColumns.DoubleClick += new System.EventHandler(this.lstDisplayedColumns_DblClick);
            // 
            // flowLayoutPanel18
            // 
            this.flowLayoutPanel18.Controls.Add(this.cmdMoveUp);
            this.flowLayoutPanel18.Controls.Add(this.cmdMoveDown);
            this.flowLayoutPanel18.Controls.Add(this.cmdResetColumns);
            this.flowLayoutPanel18.AutoSize = true;
            this.flowLayoutPanel18.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel18.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel18.Name = "flowLayoutPanel18";
            this.flowLayoutPanel18.WrapContents = false;
            this.flowLayoutPanel18.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.flowLayoutPanel18.TabIndex = 5;
            // 
            // cmdMoveUp
            // 
            this.cmdMoveUp.Name = "cmdMoveUp";
            this.cmdMoveUp.Size = new System.Drawing.Size(80, 23);
            this.cmdMoveUp.Text = "Move Up";
            this.cmdMoveUp.UseVisualStyleBackColor = true;
            this.cmdMoveUp.TabIndex = 0;
            this.cmdMoveUp.Click += new System.EventHandler(this.cmdMoveUp_Click);
            // 
            // cmdMoveDown
            // 
            this.cmdMoveDown.Name = "cmdMoveDown";
            this.cmdMoveDown.Size = new System.Drawing.Size(80, 23);
            this.cmdMoveDown.Text = "Move Down";
            this.cmdMoveDown.UseVisualStyleBackColor = true;
            this.cmdMoveDown.TabIndex = 1;
            this.cmdMoveDown.Click += new System.EventHandler(this.cmdMoveDown_Click);
            // 
            // cmdResetColumns
            // 
            this.cmdResetColumns.Name = "cmdResetColumns";
            this.cmdResetColumns.Size = new System.Drawing.Size(80, 23);
            this.cmdResetColumns.Text = "Reset";
            this.cmdResetColumns.UseVisualStyleBackColor = true;
            this.cmdResetColumns.TabIndex = 2;
            this.cmdResetColumns.Click += new System.EventHandler(this.cmdResetColumns_Click);
            // 
            // flowLayoutPanel19
            // 
            this.flowLayoutPanel19.Controls.Add(this.cmdChangeFont);
            this.flowLayoutPanel19.Controls.Add(this.lblEndTimeColumnFormat);
            this.flowLayoutPanel19.Controls.Add(this.cboEndTimeFormat);
            this.flowLayoutPanel19.AutoSize = true;
            this.flowLayoutPanel19.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel19.Name = "flowLayoutPanel19";
            this.flowLayoutPanel19.TabIndex = 6;
            // 
            // cmdChangeFont
            // 
            this.cmdChangeFont.Name = "cmdChangeFont";
            this.cmdChangeFont.Size = new System.Drawing.Size(100, 23);
            this.cmdChangeFont.Text = "Change Font...";
            this.cmdChangeFont.UseVisualStyleBackColor = true;
            this.cmdChangeFont.TabIndex = 0;
            this.cmdChangeFont.Click += new System.EventHandler(this.cmdChangeFont_Click);
            // 
            // lblEndTimeColumnFormat
            // 
            this.lblEndTimeColumnFormat.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEndTimeColumnFormat.MaximumSize = new System.Drawing.Size(160, 0);
            this.lblEndTimeColumnFormat.Name = "lblEndTimeColumnFormat";
            this.lblEndTimeColumnFormat.Size = new System.Drawing.Size(160, 20);
            this.lblEndTimeColumnFormat.Text = "End time column format:";
            this.lblEndTimeColumnFormat.TabIndex = 1;
            // 
            // cboEndTimeFormat
            // 
            this.cboEndTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEndTimeFormat.Name = "cboEndTimeFormat";
            this.cboEndTimeFormat.Size = new System.Drawing.Size(180, 21);
            this.cboEndTimeFormat.TabIndex = 2;
            // 
            // flowLayoutPanel20
            // 
            this.flowLayoutPanel20.Controls.Add(this.chkAutoResize);
            this.flowLayoutPanel20.Controls.Add(this.chkDisplayRatings);
            this.flowLayoutPanel20.Controls.Add(this.chkDisplayCountdown);
            this.flowLayoutPanel20.AutoSize = true;
            this.flowLayoutPanel20.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel20.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel20.Name = "flowLayoutPanel20";
            this.flowLayoutPanel20.WrapContents = false;
            this.flowLayoutPanel20.TabIndex = 7;
            // 
            // chkAutoResize
            // 
            this.chkAutoResize.Name = "chkAutoResize";
            this.chkAutoResize.UseVisualStyleBackColor = true;
            this.chkAutoResize.MaximumSize = new System.Drawing.Size(540, 0);
            this.chkAutoResize.Size = new System.Drawing.Size(540, 20);
            this.chkAutoResize.Text = "Automatically resize columns to fit";
            this.chkAutoResize.TabIndex = 0;
            // 
            // chkDisplayRatings
            // 
            this.chkDisplayRatings.Name = "chkDisplayRatings";
            this.chkDisplayRatings.UseVisualStyleBackColor = true;
            this.chkDisplayRatings.MaximumSize = new System.Drawing.Size(540, 0);
            this.chkDisplayRatings.Size = new System.Drawing.Size(540, 20);
            this.chkDisplayRatings.Text = "Display user ratings";
            this.chkDisplayRatings.TabIndex = 1;
            // 
            // chkDisplayCountdown
            // 
            this.chkDisplayCountdown.Name = "chkDisplayCountdown";
            this.chkDisplayCountdown.UseVisualStyleBackColor = true;
            this.chkDisplayCountdown.MaximumSize = new System.Drawing.Size(540, 0);
            this.chkDisplayCountdown.Size = new System.Drawing.Size(540, 20);
            this.chkDisplayCountdown.Text = "Display a live countdown of the time left";
            this.chkDisplayCountdown.TabIndex = 2;
            this.chkDisplayCountdown.Click += new System.EventHandler(this.chkDisplayCountdown_Click);
            // 
            // tpFileLocations
            // 
            this.tpFileLocations.Controls.Add(this.tableLayoutPanel9);
            this.tpFileLocations.Location = new System.Drawing.Point(4, 22);
            this.tpFileLocations.Name = "tpFileLocations";
            this.tpFileLocations.Padding = new System.Windows.Forms.Padding(3);
            this.tpFileLocations.Size = new System.Drawing.Size(572, 426);
            this.tpFileLocations.Text = "File Locations";
            this.tpFileLocations.UseVisualStyleBackColor = true;
            this.tpFileLocations.TabIndex = 8;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.Controls.Add(this.lblDefaultDataFilesDir, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.txtDataDirectory, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.cmdDataDirectory, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this.FileLocationsNote, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.txtLogFileLocation, 0, 3);
            this.tableLayoutPanel9.Controls.Add(this.cmdLogFileLocation, 1, 3);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 5;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.TabIndex = 0;
            // 
            // lblDefaultDataFilesDir
            // 
            this.lblDefaultDataFilesDir.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDefaultDataFilesDir.AutoSize = true;
            this.lblDefaultDataFilesDir.Name = "lblDefaultDataFilesDir";
            this.lblDefaultDataFilesDir.Text = "Default folder for data files (auction lists and accounts):";
            this.lblDefaultDataFilesDir.TabIndex = 0;
            // 
            // txtDataDirectory
            // 
            this.txtDataDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDataDirectory.Name = "txtDataDirectory";
            this.txtDataDirectory.Size = new System.Drawing.Size(450, 20);
            this.txtDataDirectory.TabIndex = 1;
            this.txtDataDirectory.Validating += new System.ComponentModel.CancelEventHandler(this.txtDataDirectory_Validate);
            // 
            // cmdDataDirectory
            // 
            this.cmdDataDirectory.Name = "cmdDataDirectory";
            this.cmdDataDirectory.Size = new System.Drawing.Size(75, 23);
            this.cmdDataDirectory.Text = "Browse...";
            this.cmdDataDirectory.UseVisualStyleBackColor = true;
            this.cmdDataDirectory.TabIndex = 2;
            this.cmdDataDirectory.Click += new System.EventHandler(this.cmdDataDirectory_Click);
            // 
            // FileLocationsNote
            // 
            this.FileLocationsNote.AutoSize = true;
            this.FileLocationsNote.MaximumSize = new System.Drawing.Size(540, 0);
            this.FileLocationsNote.Name = "FileLocationsNote";
            this.FileLocationsNote.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.FileLocationsNote.Text = "Folder for log files:";
            this.FileLocationsNote.TabIndex = 3;
            // 
            // txtLogFileLocation
            // 
            this.txtLogFileLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLogFileLocation.Name = "txtLogFileLocation";
            this.txtLogFileLocation.Size = new System.Drawing.Size(450, 20);
            this.txtLogFileLocation.TabIndex = 4;
            this.txtLogFileLocation.Validating += new System.ComponentModel.CancelEventHandler(this.txtLogFileLocation_Validate);
            // 
            // cmdLogFileLocation
            // 
            this.cmdLogFileLocation.Name = "cmdLogFileLocation";
            this.cmdLogFileLocation.Size = new System.Drawing.Size(75, 23);
            this.cmdLogFileLocation.Text = "Browse...";
            this.cmdLogFileLocation.UseVisualStyleBackColor = true;
            this.cmdLogFileLocation.TabIndex = 5;
            this.cmdLogFileLocation.Click += new System.EventHandler(this.cmdLogFileLocation_Click);
            // 
            // Logging
            // 
            this.Logging.Controls.Add(this.tableLayoutPanel8);
            this.Logging.Location = new System.Drawing.Point(4, 22);
            this.Logging.Name = "Logging";
            this.Logging.Padding = new System.Windows.Forms.Padding(3);
            this.Logging.Size = new System.Drawing.Size(572, 426);
            this.Logging.Text = "Logging";
            this.Logging.UseVisualStyleBackColor = true;
            this.Logging.TabIndex = 9;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.Controls.Add(this.flowLayoutPanel21, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.flowLayoutPanel2, 0, 2);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 4;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // flowLayoutPanel21
            // 
            this.flowLayoutPanel21.Controls.Add(this.NoLogging);
            this.flowLayoutPanel21.Controls.Add(this.MinLogging);
            this.flowLayoutPanel21.Controls.Add(this.MaxLogging);
            this.flowLayoutPanel21.Controls.Add(this.DebugLogging);
            this.flowLayoutPanel21.AutoSize = true;
            this.flowLayoutPanel21.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel21.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel21.Name = "flowLayoutPanel21";
            this.flowLayoutPanel21.WrapContents = false;
            this.flowLayoutPanel21.TabIndex = 0;
            // 
            // NoLogging
            // 
            this.NoLogging.AutoSize = true;
            this.NoLogging.Name = "NoLogging";
            this.NoLogging.Text = "No logging";
            this.NoLogging.UseVisualStyleBackColor = true;
            this.NoLogging.TabIndex = 0;
            // 
            // MinLogging
            // 
            this.MinLogging.AutoSize = true;
            this.MinLogging.Name = "MinLogging";
            this.MinLogging.Text = "Minimum logging";
            this.MinLogging.UseVisualStyleBackColor = true;
            this.MinLogging.TabIndex = 1;
            // 
            // MaxLogging
            // 
            this.MaxLogging.AutoSize = true;
            this.MaxLogging.Name = "MaxLogging";
            this.MaxLogging.Text = "Maximum logging";
            this.MaxLogging.UseVisualStyleBackColor = true;
            this.MaxLogging.TabIndex = 2;
            // 
            // DebugLogging
            // 
            this.DebugLogging.AutoSize = true;
            this.DebugLogging.Name = "DebugLogging";
            this.DebugLogging.Text = "Debug logging";
            this.DebugLogging.UseVisualStyleBackColor = true;
            this.DebugLogging.TabIndex = 3;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Controls.Add(this.LogFileSizeChooser);
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.Text = "Maximum log file size:";
            this.label1.TabIndex = 0;
            // 
            // LogFileSizeChooser
            // 
            this.LogFileSizeChooser.Maximum = new decimal(new int[] {
                        1000,
                        0,
                        0,
                        0});
            this.LogFileSizeChooser.Minimum = new decimal(new int[] {
                        1,
                        0,
                        0,
                        0});
            this.LogFileSizeChooser.Name = "LogFileSizeChooser";
            this.LogFileSizeChooser.Size = new System.Drawing.Size(60, 20);
            this.LogFileSizeChooser.Value = new decimal(new int[] {
                        5,
                        0,
                        0,
                        0});
            this.LogFileSizeChooser.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.Text = "MB";
            this.label2.TabIndex = 2;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.label3);
            this.flowLayoutPanel2.Controls.Add(this.LogErrorFileCountControl);
            this.flowLayoutPanel2.Controls.Add(this.label4);
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Name = "label3";
            this.label3.Text = "Keep at most";
            this.label3.TabIndex = 0;
            // 
            // LogErrorFileCountControl
            // 
            this.LogErrorFileCountControl.Maximum = new decimal(new int[] {
                        1000,
                        0,
                        0,
                        0});
            this.LogErrorFileCountControl.Minimum = new decimal(new int[] {
                        2,
                        0,
                        0,
                        0});
            this.LogErrorFileCountControl.Name = "LogErrorFileCountControl";
            this.LogErrorFileCountControl.Size = new System.Drawing.Size(60, 20);
            this.LogErrorFileCountControl.Value = new decimal(new int[] {
                        40,
                        0,
                        0,
                        0});
            this.LogErrorFileCountControl.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Name = "label4";
            this.label4.Text = "error log files";
            this.label4.TabIndex = 2;
            // 
            // BottomButtonTable
            // 
            this.BottomButtonTable.Controls.Add(this.Reset, 0, 0);
            this.BottomButtonTable.Controls.Add(this.cmdOK, 1, 0);
            this.BottomButtonTable.Controls.Add(this.cmdCancel, 2, 0);
            this.BottomButtonTable.Controls.Add(this.cmdHelp, 3, 0);
            this.BottomButtonTable.ColumnCount = 4;
            this.BottomButtonTable.Name = "BottomButtonTable";
            this.BottomButtonTable.RowCount = 1;
            this.BottomButtonTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.BottomButtonTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.BottomButtonTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.BottomButtonTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.BottomButtonTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.BottomButtonTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.BottomButtonTable.Location = new System.Drawing.Point(4, 460);
            this.BottomButtonTable.Size = new System.Drawing.Size(580, 31);
            this.BottomButtonTable.TabIndex = 1;
            // 
            // Reset
            // 
            this.Reset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Reset.Name = "Reset";
            this.Reset.Size = new System.Drawing.Size(130, 23);
            this.Reset.Text = "Reset All Settings";
            this.Reset.UseVisualStyleBackColor = true;
            this.Reset.TabIndex = 0;
            this.Reset.Click += new System.EventHandler(this.Reset_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.CausesValidation = false;
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdHelp
            // 
            this.cmdHelp.CausesValidation = false;
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.TabIndex = 3;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // UrlName
            // 
            this.UrlName.HeaderText = "Name";
            this.UrlName.Name = "UrlName";
            this.UrlName.ReadOnly = true;
            // 
            // URL
            // 
            this.URL.HeaderText = "Address";
            this.URL.Name = "URL";
            this.URL.ReadOnly = true;
            // 
            // openSoundFileDialog
            // 
            this.openSoundFileDialog.Filter = "Sound files (*.wav)|*.wav|All files (*.*)|*.*";
            this.openSoundFileDialog.Title = "Select a sound file";
            // 
            // fontDialog
            // 
            this.fontDialog.ShowApply = true;
            this.fontDialog.Apply += new System.EventHandler(this.fontDialog_Apply);
            // 
            // ValidationErrorDisplay
            // 
            this.ValidationErrorDisplay.ContainerControl = this;
            // 
            // frmOptions
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(588, 495);
            this.Controls.Add(this.BottomButtonTable);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmOptions_FormClosed);
            this.Load += new System.EventHandler(this.Form_Load);
            this.BottomButtonTable.ResumeLayout(false);
            this.BottomButtonTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogErrorFileCountControl)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogFileSizeChooser)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel21.ResumeLayout(false);
            this.flowLayoutPanel21.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.Logging.ResumeLayout(false);
            this.Logging.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.tpFileLocations.ResumeLayout(false);
            this.tpFileLocations.PerformLayout();
            this.flowLayoutPanel20.ResumeLayout(false);
            this.flowLayoutPanel20.PerformLayout();
            this.flowLayoutPanel19.ResumeLayout(false);
            this.flowLayoutPanel19.PerformLayout();
            this.flowLayoutPanel18.ResumeLayout(false);
            this.flowLayoutPanel18.PerformLayout();
            this.flowLayoutPanel17.ResumeLayout(false);
            this.flowLayoutPanel17.PerformLayout();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.tpGridColumns.ResumeLayout(false);
            this.tpGridColumns.PerformLayout();
            this.flowLayoutPanel16.ResumeLayout(false);
            this.flowLayoutPanel16.PerformLayout();
            this.flowLayoutPanel14.ResumeLayout(false);
            this.flowLayoutPanel14.PerformLayout();
            this.gbSearchPage.ResumeLayout(false);
            this.gbSearchPage.PerformLayout();
            this.flowLayoutPanel13.ResumeLayout(false);
            this.flowLayoutPanel13.PerformLayout();
            this.flowLayoutPanel12.ResumeLayout(false);
            this.flowLayoutPanel12.PerformLayout();
            this.gbHomePage.ResumeLayout(false);
            this.gbHomePage.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.tpBrowser.ResumeLayout(false);
            this.tpBrowser.PerformLayout();
            this.flowLayoutPanel10.ResumeLayout(false);
            this.flowLayoutPanel10.PerformLayout();
            this.tpProxyServer.ResumeLayout(false);
            this.tpProxyServer.PerformLayout();
            this.flowLayoutPanel15.ResumeLayout(false);
            this.flowLayoutPanel15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvURLs)).EndInit();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tpUrls.ResumeLayout(false);
            this.tpUrls.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.gbAudioAlerts.ResumeLayout(false);
            this.gbAudioAlerts.PerformLayout();
            this.flowLayoutPanel8.ResumeLayout(false);
            this.flowLayoutPanel8.PerformLayout();
            this.gbVisibleAlerts.ResumeLayout(false);
            this.gbVisibleAlerts.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tpAlerts.ResumeLayout(false);
            this.tpAlerts.PerformLayout();
            this.flowLayoutPanel11.ResumeLayout(false);
            this.flowLayoutPanel11.PerformLayout();
            this.flowLayoutPanel9.ResumeLayout(false);
            this.flowLayoutPanel9.PerformLayout();
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel7.PerformLayout();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tpTimeSynchronization.ResumeLayout(false);
            this.tpTimeSynchronization.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tpIdentification.ResumeLayout(false);
            this.tpIdentification.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.gbColor.ResumeLayout(false);
            this.gbColor.PerformLayout();
            this.GeneralColorEtc.ResumeLayout(false);
            this.GeneralColorEtc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Picture5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Picture2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Picture8)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbTiming.ResumeLayout(false);
            this.gbTiming.PerformLayout();
            this.GeneralTimingEtc.ResumeLayout(false);
            this.GeneralTimingEtc.PerformLayout();
            this.GeneralTabPanel.ResumeLayout(false);
            this.GeneralTabPanel.PerformLayout();
            this.tpGeneral.ResumeLayout(false);
            this.tpGeneral.PerformLayout();
            this.tabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ValidationErrorDisplay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
