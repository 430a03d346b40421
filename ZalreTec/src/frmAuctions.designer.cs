using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Collections.Generic;
using ZalreTec.Properties;

namespace ZalreTec
{
	public partial class frmAuctions : System.Windows.Forms.Form
	{

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAuctions));
			this.toolStripContainer1 = new ToolStripContainer();
			this.statusStrip = new StatusStrip();
			this.tsslNotification = new ToolStripStatusLabel();
			this.tsslTime = new ToolStripStatusLabel();
			this.tsslRefreshCountdown = new ToolStripStatusLabel();
			this.panel1 = new Panel();
			this.flowLayoutPanel2 = new FlowLayoutPanel();
			this.txtItemNumber = new TextBox();
			this.cmdAddAuction = new Button();
			this.cmdAddAuction.Click += new EventHandler(this.cmdAddAuction_Click);
			this.flowLayoutPanel1 = new FlowLayoutPanel();
			this.RefreshProgressBar = new ProgressBar();
			this.cmdRefresh = new Button();
			this.cmdRefresh.Click += new EventHandler(this.cmdRefresh_Click);
			this.DisplayOptions = new FlowLayoutPanel();
			this.Label1 = new Label();
			this.optShowAll = new RadioButton();
			this.optShowOpen = new RadioButton();
			this.optShowClosed = new RadioButton();
			this.tcTabControl = new TabControl();
			this.tpAuctions = new TabPage();
			this.toolStripContainer2 = new ToolStripContainer();
			this.dgvAuctions = new DataGridView();
			this.BriefDescriptionColumn = new DataGridViewTextBoxColumn();
			this.HighBidColumn = new DataGridViewTextBoxColumn();
			this.BidCountColumn = new DataGridViewTextBoxColumn();
			this.QuantityColumn = new DataGridViewTextBoxColumn();
			this.MyProxyBidColumn = new DataGridViewTextBoxColumn();
			this.BidGroupColumn = new DataGridViewTextBoxColumn();
			this.TimeRemainingColumn = new DataGridViewTextBoxColumn();
			this.EndTimeColumn = new DataGridViewTextBoxColumn();
			this.LocationColumn = new DataGridViewTextBoxColumn();
			this.MySnipeIDColumn = new DataGridViewTextBoxColumn();
			this.ShippingColumn = new DataGridViewTextBoxColumn();
			this.NotesColumn = new DataGridViewTextBoxColumn();
			this.HighBidderColumn = new DataGridViewTextBoxColumn();
			this.SellerColumn = new DataGridViewTextBoxColumn();
			this.ProfitColumn = new DataGridViewTextBoxColumn();
			this.BINPriceColumn = new DataGridViewTextBoxColumn();
			this.tsAuctionToolStrip = new ToolStrip();
			this.tsbNewFile = new ToolStripButton();
			this.tsbNewFile.Click += new EventHandler(this.mnuFileNew_Click);
			this.tsbOpen = new ToolStripButton();
			this.tsbOpen.Click += new EventHandler(this.mnuFileOpen_Click);
			this.tsbSaveAs = new ToolStripButton();
			this.tsbSaveAs.Click += new EventHandler(this.mnuFileSaveAs_Click);
			this.tsbOpenWebPage = new ToolStripButton();
			this.tsbOpenWebPage.Click += new EventHandler(this.tsbOpenWebPage_Click);
			this.tsbDelete = new ToolStripButton();
			this.tsbDelete.Click += new EventHandler(this.mnuActionRowDelete_Click);
			this.tsbAuctionsUpdate = new ToolStripButton();
			this.tsbAuctionsUpdate.Click += new EventHandler(this.mnuActionRowUpdate_Click);
			this.tsbAuctionsBid = new ToolStripButton();
			this.tsbAuctionsBid.Click += new EventHandler(this.mnuActionBid_Click);
			this.tsbCancelBid = new ToolStripButton();
			this.tsbCancelBid.Click += new EventHandler(this.mnuActionBidCancel_Click);
			this.tsbViewBidStatus = new ToolStripButton();
			this.tsbViewBidStatus.Click += new EventHandler(this.mnuActionViewBid_Click);
			this.tsbProfitTracking = new ToolStripButton();
			this.tsbProfitTracking.Click += new EventHandler(this.mnuActionProfitTracking_Click);
			this.tsbNotes = new ToolStripButton();
			this.tsbNotes.Click += new EventHandler(this.mnuActionNotes_Click);
			this.tsbMassAdd = new ToolStripButton();
			this.tsbMassAdd.Click += new EventHandler(this.mnuActionMassAddEbay_Click);
			this.toolStripSeparator4 = new ToolStripSeparator();
			this.tsbAuctionsTimeSynch = new ToolStripButton();
			this.tsbAuctionsTimeSynch.Click += new EventHandler(this.mnuToolsSynch_Click);
			this.tsbAuctionsProgramUpdate = new ToolStripButton();
			this.tsbAuctionsProgramUpdate.Click += new EventHandler(this.UserCheckForUpdate);
			this.tsbAuctionsOptions = new ToolStripButton();
			this.tsbAuctionsOptions.Click += new EventHandler(this.mnuToolsOptions_Click);
			this.toolStripSeparator5 = new ToolStripSeparator();
			this.tsbAuctionsHelp = new ToolStripButton();
			this.tsbAuctionsHelp.Click += new EventHandler(this.mnuHelpContents_Click);
			this.tpBrowser = new TabPage();
			this.toolStripContainer3 = new ToolStripContainer();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.webBrowser = new WebBrowser();
			this.webBrowser.Navigated += new WebBrowserNavigatedEventHandler(this.webBrowser_Navigated);
			this.webBrowser.PreviewKeyDown += new PreviewKeyDownEventHandler(this.webBrowser_PreviewKeyDown);
			this.webBrowser.Navigating += new WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
			this.cmsBrowserMenu = new ContextMenuStrip(this.components);
			this.mnuBrowserAdd = new ToolStripMenuItem();
			this.mnuBrowserAdd.Click += new EventHandler(this.mnuBrowserAdd_Click_1);
			this.mnuBrowserAddSnipe = new ToolStripMenuItem();
			this.mnuBrowserAddSnipe.Click += new EventHandler(this.mnuBrowserAddSnipe_Click);
			this.toolStripSeparator6 = new ToolStripSeparator();
			this.mnuBrowserOpen = new ToolStripMenuItem();
			this.mnuBrowserOpen.Click += new EventHandler(this.mnuBrowserOpen_Click_1);
			this.mnuBrowserOpenNew = new ToolStripMenuItem();
			this.mnuBrowserOpenNew.Click += new EventHandler(this.mnuBrowserOpenNew_Click_1);
			this.toolStripSeparator7 = new ToolStripSeparator();
			this.mnuBrowserCopy = new ToolStripMenuItem();
			this.mnuBrowserCopy.Click += new EventHandler(this.mnuBrowserCopyURL_Click_1);
			this.mnuBrowserCopyText = new ToolStripMenuItem();
			this.mnuBrowserCopyText.Click += new EventHandler(this.mnuBrowserCopy_Click);
			this.cboAddress = new ComboBox();
			this.cboAddress.SelectionChangeCommitted += new EventHandler(this.cboAddress_SelectionChangeCommitted);
			this.cboAddress.DropDownClosed += new EventHandler(this.cboAddress_DropDownClosed);
			this.cboAddress.KeyPress += new KeyPressEventHandler(this.cboAddress_KeyPress);
			this.tsBrowserToolStrip = new ToolStrip();
			this.tsbBack = new ToolStripButton();
			this.tsbBack.Click += new EventHandler(this.tsbBack_Click);
			this.tsbForward = new ToolStripButton();
			this.tsbForward.Click += new EventHandler(this.tsbForward_Click);
			this.tsbCancel = new ToolStripButton();
			this.tsbCancel.Click += new EventHandler(this.tsbCancel_Click);
			this.tsbRefresh = new ToolStripButton();
			this.tsbRefresh.Click += new EventHandler(this.tsbRefresh_Click);
			this.tsbHome = new ToolStripButton();
			this.tsbHome.Click += new EventHandler(this.tsbHome_Click);
			this.tsbSearch = new ToolStripButton();
			this.tsbSearch.Click += new EventHandler(this.tsbSearch_Click);
			this.tsbAddAuction = new ToolStripButton();
			this.tsbAddAuction.Click += new EventHandler(this.tsbAddAuction_Click);
			this.tsbSnipe = new ToolStripButton();
			this.tsbSnipe.Click += new EventHandler(this.tsbSnipe_Click);
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.tsbTimeSynch = new ToolStripButton();
			this.tsbTimeSynch.Click += new EventHandler(this.mnuToolsSynch_Click);
			this.tsbUpdate = new ToolStripButton();
			this.tsbOptions = new ToolStripButton();
			this.tsbOptions.Click += new EventHandler(this.mnuToolsOptions_Click);
			this.tsbPrint = new ToolStripButton();
			this.tsbPrint.Click += new EventHandler(this.tsbPrint_Click);
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.tsbHelp = new ToolStripButton();
			this.tsbHelp.Click += new EventHandler(this.mnuHelpContents_Click);
			this.mainMenu1 = new MenuStrip();
			this.mnuFile = new ToolStripMenuItem();
			this.mnuFileNew = new ToolStripMenuItem();
			this.mnuFileNew.Click += new EventHandler(this.mnuFileNew_Click);
			this.mnuFileOpen = new ToolStripMenuItem();
			this.mnuFileOpen.Click += new EventHandler(this.mnuFileOpen_Click);
			this.mnuFileSaveAs = new ToolStripMenuItem();
			this.mnuFileSaveAs.Click += new EventHandler(this.mnuFileSaveAs_Click);
			this.mnuFileExportTabDelimited = new ToolStripMenuItem();
			this.mnuFileExportTabDelimited.Click += new EventHandler(this.mnuFileExportTabDelimited_Click);
			this.mnuFileExportExcel = new ToolStripMenuItem();
			this.mnuFileExportExcel.Click += new EventHandler(this.mnuFileExportExcel_Click);
			this.mnuFilePrint = new ToolStripMenuItem();
			this.mnuFilePrint.Click += new EventHandler(this.mnuFilePrint_Click);
			this.mnuFileSeperator = new ToolStripSeparator();
			this._mnuRecentFiles_0 = new ToolStripMenuItem();
			this._mnuRecentFiles_0.Click += new EventHandler(this.mnuRecentFiles_Click);
			this._mnuRecentFiles_1 = new ToolStripMenuItem();
			this._mnuRecentFiles_1.Click += new EventHandler(this.mnuRecentFiles_Click);
			this._mnuRecentFiles_2 = new ToolStripMenuItem();
			this._mnuRecentFiles_2.Click += new EventHandler(this.mnuRecentFiles_Click);
			this._mnuRecentFiles_3 = new ToolStripMenuItem();
			this._mnuRecentFiles_3.Click += new EventHandler(this.mnuRecentFiles_Click);
			this._mnuRecentFiles_4 = new ToolStripMenuItem();
			this._mnuRecentFiles_4.Click += new EventHandler(this.mnuRecentFiles_Click);
			this.mnuRecentFilesSep = new ToolStripSeparator();
			this.mnuFileExit = new ToolStripMenuItem();
			this.mnuFileExit.Click += new EventHandler(this.mnuFileExit_Click);
			this.mnuAction = new ToolStripMenuItem();
			this.mnuAction.Click += new EventHandler(this.mnuAction_Click);
			this.mnuView = new ToolStripMenuItem();
			this.mnuViewAuctionsWatch = new ToolStripMenuItem();
			this.mnuViewAuctionsWatch.Click += new EventHandler(this.mnuViewAuctionsWatch_Click);
			this.mnuViewBrowser = new ToolStripMenuItem();
			this.mnuViewBrowser.Click += new EventHandler(this.mnuViewBrowser_Click);
			this.ViewMenuSeparator = new ToolStripSeparator();
			this.DisplayedColumnsMenu = new ToolStripMenuItem();
			this.mnuTools = new ToolStripMenuItem();
			this.mnuToolsURLs = new ToolStripMenuItem();
			this.mnuToolsURLs.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.mnuToolsURLs_DropDownItemClicked);
			this.mnuToolsItemReport = new ToolStripMenuItem();
			this.mnuToolsItemReport.Click += new EventHandler(this.mnuToolsItemReport_Click);
			this.mnuToolsSynch = new ToolStripMenuItem();
			this.mnuToolsSynch.Click += new EventHandler(this.mnuToolsSynch_Click);
			this.mnuToolsUpdate = new ToolStripMenuItem();
			this.mnuToolsUpdate.Click += new EventHandler(this.UserCheckForUpdate);
			this.mnuToolsViewAlerts = new ToolStripMenuItem();
			this.mnuToolsViewAlerts.Click += new EventHandler(this.mnuToolsViewAlerts_Click);
			this.mnuToolsOptions = new ToolStripMenuItem();
			this.mnuToolsOptions.Click += new EventHandler(this.mnuToolsOptions_Click);
			this.mnuHelp = new ToolStripMenuItem();
			this.mnuHelpContents = new ToolStripMenuItem();
			this.mnuHelpContents.Click += new EventHandler(this.mnuHelpContents_Click);
			this.mnuHelpIndex = new ToolStripMenuItem();
			this.mnuHelpIndex.Click += new EventHandler(this.mnuHelpIndex_Click);
			this.mnuHelpShow = new ToolStripMenuItem();
			this.mnuHelpWeb = new ToolStripMenuItem();
			this.mnuHelpWeb.Click += new EventHandler(this.mnuHelpWeb_Click);
			this.mnuHelpSep1 = new ToolStripSeparator();
			this.mnuHelpAbout = new ToolStripMenuItem();
			this.mnuHelpAbout.Click += new EventHandler(this.mnuHelpAbout_Click);
			this.mnuHelpRegister = new ToolStripMenuItem();
			this.mnuHelpRegister.Click += new EventHandler(this.mnuHelpRegister_Click);
			this.ToolTip1 = new ToolTip(this.components);
			this.tmrClock = new Timer(this.components);
			this.tmrClock.Tick += new EventHandler(this.tmrClock_Timer);
			this.tmrRefresh = new Timer(this.components);
			this.tmrRefresh.Tick += new EventHandler(this.tmrRefresh_Timer);
			this.tmrCheckSnipe = new Timer(this.components);
			this.tmrCheckSnipe.Tick += new EventHandler(this.tmrCheckSnipe_Timer);
			this.saveExcelFileDialog = new SaveFileDialog();
			this.sfdTabDelimited = new SaveFileDialog();
			this.openAuctionsFileDialog = new OpenFileDialog();
			this.saveAuctionsFileDialog = new SaveFileDialog();
			this.cmsAuctionRow = new ContextMenuStrip(this.components);
			this.openAuctionWindowToolStripMenuItem = new ToolStripMenuItem();
			this.openAuctionWindowToolStripMenuItem.Click += new EventHandler(this.mnuActionOpenAuctionPage_Click);
			this.openAuctionPagesInExternalBrowserToolStripMenuItem = new ToolStripMenuItem();
			this.openAuctionPagesInExternalBrowserToolStripMenuItem.Click += new EventHandler(this.openAuctionPagesInExternalBrowserToolStripMenuItem_Click);
			this.deleteRowsToolStripMenuItem = new ToolStripMenuItem();
			this.deleteRowsToolStripMenuItem.Click += new EventHandler(this.mnuActionRowDelete_Click);
			this.updateSelectedRowsOnlyToolStripMenuItem = new ToolStripMenuItem();
			this.updateSelectedRowsOnlyToolStripMenuItem.Click += new EventHandler(this.mnuActionRowUpdate_Click);
			this.copyrowsToADifferentAuctionsListFileToolStripMenuItem = new ToolStripMenuItem();
			this.copyrowsToADifferentAuctionsListFileToolStripMenuItem.Click += new EventHandler(this.mnuActionCopy_Click);
			this.moveRowsToADifferentAuctionsListFileToolStripMenuItem = new ToolStripMenuItem();
			this.moveRowsToADifferentAuctionsListFileToolStripMenuItem.Click += new EventHandler(this.mnuActionMove_Click);
			this.bidOnThisAuctionToolStripMenuItem = new ToolStripMenuItem();
			this.bidOnThisAuctionToolStripMenuItem.Click += new EventHandler(this.mnuActionBid_Click);
			this.cancelPendingBidToolStripMenuItem = new ToolStripMenuItem();
			this.cancelPendingBidToolStripMenuItem.Click += new EventHandler(this.mnuActionBidCancel_Click);
			this.viewBidStatusToolStripMenuItem = new ToolStripMenuItem();
			this.viewBidStatusToolStripMenuItem.Click += new EventHandler(this.mnuActionViewBid_Click);
			this.viewAuctionsBidHistoryPageToolStripMenuItem = new ToolStripMenuItem();
			this.viewAuctionsBidHistoryPageToolStripMenuItem.Click += new EventHandler(this.mnuActionBidHistory_Click);
			this.viewSellersFeedbackPageToolStripMenuItem = new ToolStripMenuItem();
			this.viewSellersFeedbackPageToolStripMenuItem.Click += new EventHandler(this.mnuActionSellerFeedback_Click);
			this.updateProfitTrackingOnSelectedRowToolStripMenuItem = new ToolStripMenuItem();
			this.updateProfitTrackingOnSelectedRowToolStripMenuItem.Click += new EventHandler(this.mnuActionProfitTracking_Click);
			this.itemNotesToolStripMenuItem = new ToolStripMenuItem();
			this.itemNotesToolStripMenuItem.Click += new EventHandler(this.mnuActionNotes_Click);
			this.overrideShippingDisplayedToolStripMenuItem = new ToolStripMenuItem();
			this.overrideShippingDisplayedToolStripMenuItem.Click += new EventHandler(this.mnuActionShippingOverride_Click);
			this.massAddEBayAuctionsToolStripMenuItem = new ToolStripMenuItem();
			this.massAddEBayAuctionsToolStripMenuItem.Click += new EventHandler(this.mnuActionMassAddEbay_Click);
			this.helpProvider = new HelpProvider();
			this.helpProvider.HelpNamespace = Settings.Default.HelpProvidePath;
			this.ItemBindingSource = new BindingSource(this.components);
			this.ItemBindingSource.ListChanged += new ListChangedEventHandler(this.ItemBindingSource_ListChanged);
			this.DisplayedColumnsDropDown = new ContextMenuStrip(this.components);
			ToolStripButton tsbAuctionOptions = new ToolStripButton();
			ToolStripSeparator toolStripSeparator1 = new ToolStripSeparator();
			this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.panel1.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.DisplayOptions.SuspendLayout();
			this.tcTabControl.SuspendLayout();
			this.tpAuctions.SuspendLayout();
			this.toolStripContainer2.ContentPanel.SuspendLayout();
			this.toolStripContainer2.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.dgvAuctions).BeginInit();
			this.tsAuctionToolStrip.SuspendLayout();
			this.tpBrowser.SuspendLayout();
			this.toolStripContainer3.ContentPanel.SuspendLayout();
			this.toolStripContainer3.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer3.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.cmsBrowserMenu.SuspendLayout();
			this.tsBrowserToolStrip.SuspendLayout();
			this.mainMenu1.SuspendLayout();
			this.cmsAuctionRow.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.ItemBindingSource).BeginInit();
			this.SuspendLayout();
			// 
			// tsbAuctionOptions
			// 
			tsbAuctionOptions.Name = "tsbAuctionOptions";
			resources.ApplyResources(tsbAuctionOptions, "tsbAuctionOptions");
			// 
			// toolStripContainer1
			// 
			resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
			this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip);
			// 
			// toolStripContainer1.ContentPanel
			// 
			this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.DisplayOptions);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.tcTabControl);
			resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
			this.toolStripContainer1.LeftToolStripPanelVisible = false;
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.RightToolStripPanelVisible = false;
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.mainMenu1);
			this.helpProvider.SetShowHelp(this.toolStripContainer1.TopToolStripPanel, (bool)resources.GetObject("toolStripContainer1.TopToolStripPanel.ShowHelp"));
			// 
			// statusStrip
			// 
			this.statusStrip.AllowMerge = false;
			resources.ApplyResources(this.statusStrip, "statusStrip");
			this.statusStrip.BackColor = System.Drawing.SystemColors.Control;
			this.statusStrip.GripMargin = new System.Windows.Forms.Padding(0);
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsslNotification, this.tsslTime, this.tsslRefreshCountdown });
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.ShowItemToolTips = true;
			this.statusStrip.SizingGrip = false;
			// 
			// tsslNotification
			// 
			resources.ApplyResources(this.tsslNotification, "tsslNotification");
			this.tsslNotification.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.tsslNotification.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.tsslNotification.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsslNotification.Margin = new System.Windows.Forms.Padding(2, 3, 0, 2);
			this.tsslNotification.Name = "tsslNotification";
			this.tsslNotification.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.tsslNotification.Spring = true;
			// 
			// tsslTime
			// 
			this.tsslTime.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.tsslTime.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.tsslTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsslTime.Name = "tsslTime";
			this.tsslTime.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
			resources.ApplyResources(this.tsslTime, "tsslTime");
			this.tsslTime.Visible = ZalreTec.Properties.Settings.Default.DisplayTime;
			// 
			// tsslRefreshCountdown
			// 
			this.tsslRefreshCountdown.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.tsslRefreshCountdown.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.tsslRefreshCountdown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsslRefreshCountdown.Name = "tsslRefreshCountdown";
			this.tsslRefreshCountdown.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			resources.ApplyResources(this.tsslRefreshCountdown, "tsslRefreshCountdown");
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.flowLayoutPanel2);
			this.panel1.Controls.Add(this.flowLayoutPanel1);
			this.panel1.Name = "panel1";
			// 
			// flowLayoutPanel2
			// 
			resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
			this.flowLayoutPanel2.Controls.Add(this.txtItemNumber);
			this.flowLayoutPanel2.Controls.Add(this.cmdAddAuction);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			// 
			// txtItemNumber
			// 
			this.txtItemNumber.AcceptsReturn = true;
			this.txtItemNumber.AllowDrop = true;
			resources.ApplyResources(this.txtItemNumber, "txtItemNumber");
			this.txtItemNumber.BackColor = System.Drawing.SystemColors.Window;
			this.txtItemNumber.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtItemNumber.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtItemNumber.Name = "txtItemNumber";
			this.txtItemNumber.TextChanged += new EventHandler(this.txtItemNumber_Change);
			// 
			// cmdAddAuction
			// 
			resources.ApplyResources(this.cmdAddAuction, "cmdAddAuction");
			this.cmdAddAuction.BackColor = System.Drawing.SystemColors.Control;
			this.cmdAddAuction.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdAddAuction.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdAddAuction.Name = "cmdAddAuction";
			this.cmdAddAuction.UseVisualStyleBackColor = true;
			// 
			// flowLayoutPanel1
			// 
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Controls.Add(this.RefreshProgressBar);
			this.flowLayoutPanel1.Controls.Add(this.cmdRefresh);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// RefreshProgressBar
			// 
			resources.ApplyResources(this.RefreshProgressBar, "RefreshProgressBar");
			this.RefreshProgressBar.Name = "RefreshProgressBar";
			this.RefreshProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			// 
			// cmdRefresh
			// 
			resources.ApplyResources(this.cmdRefresh, "cmdRefresh");
			this.cmdRefresh.BackColor = System.Drawing.SystemColors.Control;
			this.cmdRefresh.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdRefresh.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdRefresh.Name = "cmdRefresh";
			this.cmdRefresh.UseVisualStyleBackColor = true;
			// 
			// DisplayOptions
			// 
			resources.ApplyResources(this.DisplayOptions, "DisplayOptions");
			this.DisplayOptions.Controls.Add(this.Label1);
			this.DisplayOptions.Controls.Add(this.optShowAll);
			this.DisplayOptions.Controls.Add(this.optShowOpen);
			this.DisplayOptions.Controls.Add(this.optShowClosed);
			this.DisplayOptions.Name = "DisplayOptions";
			// 
			// Label1
			// 
			resources.ApplyResources(this.Label1, "Label1");
			this.Label1.BackColor = System.Drawing.SystemColors.Control;
			this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label1.Name = "Label1";
			// 
			// optShowAll
			// 
			resources.ApplyResources(this.optShowAll, "optShowAll");
			this.optShowAll.BackColor = System.Drawing.SystemColors.Control;
			this.optShowAll.Checked = true;
			this.optShowAll.Cursor = System.Windows.Forms.Cursors.Default;
			this.optShowAll.ForeColor = System.Drawing.SystemColors.ControlText;
			this.optShowAll.Name = "optShowAll";
			this.optShowAll.TabStop = true;
			this.optShowAll.UseVisualStyleBackColor = true;
			this.optShowAll.CheckedChanged += new EventHandler(this.optShowAll_Click);
			// 
			// optShowOpen
			// 
			resources.ApplyResources(this.optShowOpen, "optShowOpen");
			this.optShowOpen.BackColor = System.Drawing.SystemColors.Control;
			this.optShowOpen.Cursor = System.Windows.Forms.Cursors.Default;
			this.optShowOpen.ForeColor = System.Drawing.SystemColors.ControlText;
			this.optShowOpen.Name = "optShowOpen";
			this.optShowOpen.UseVisualStyleBackColor = true;
			this.optShowOpen.CheckedChanged += new EventHandler(this.optShowOpen_Click);
			// 
			// optShowClosed
			// 
			resources.ApplyResources(this.optShowClosed, "optShowClosed");
			this.optShowClosed.BackColor = System.Drawing.SystemColors.Control;
			this.optShowClosed.Cursor = System.Windows.Forms.Cursors.Default;
			this.optShowClosed.ForeColor = System.Drawing.SystemColors.ControlText;
			this.optShowClosed.Name = "optShowClosed";
			this.optShowClosed.UseVisualStyleBackColor = true;
			this.optShowClosed.CheckedChanged += new EventHandler(this.optShowClosed_Click);
			// 
			// tcTabControl
			// 
			resources.ApplyResources(this.tcTabControl, "tcTabControl");
			this.tcTabControl.Controls.Add(this.tpAuctions);
			this.tcTabControl.Controls.Add(this.tpBrowser);
			this.tcTabControl.Name = "tcTabControl";
			this.tcTabControl.SelectedIndex = 0;
			this.helpProvider.SetShowHelp(this.tcTabControl, (bool)resources.GetObject("tcTabControl.ShowHelp"));
			this.tcTabControl.SelectedIndexChanged += new EventHandler(this.tcTabControl_SelectedIndexChanged);
			// 
			// tpAuctions
			// 
			this.tpAuctions.Controls.Add(this.toolStripContainer2);
			resources.ApplyResources(this.tpAuctions, "tpAuctions");
			this.tpAuctions.Name = "tpAuctions";
			this.tpAuctions.UseVisualStyleBackColor = true;
			// 
			// toolStripContainer2
			// 
			this.toolStripContainer2.BottomToolStripPanelVisible = false;
			// 
			// toolStripContainer2.ContentPanel
			// 
			this.toolStripContainer2.ContentPanel.Controls.Add(this.dgvAuctions);
			resources.ApplyResources(this.toolStripContainer2.ContentPanel, "toolStripContainer2.ContentPanel");
			resources.ApplyResources(this.toolStripContainer2, "toolStripContainer2");
			this.toolStripContainer2.LeftToolStripPanelVisible = false;
			this.toolStripContainer2.Name = "toolStripContainer2";
			this.toolStripContainer2.RightToolStripPanelVisible = false;
			// 
			// toolStripContainer2.TopToolStripPanel
			// 
			this.toolStripContainer2.TopToolStripPanel.Controls.Add(this.tsAuctionToolStrip);
			// 
			// dgvAuctions
			// 
			this.dgvAuctions.AllowUserToAddRows = false;
			this.dgvAuctions.AllowUserToDeleteRows = false;
			this.dgvAuctions.AllowUserToOrderColumns = true;
			this.dgvAuctions.AllowUserToResizeRows = false;
			this.dgvAuctions.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
			this.dgvAuctions.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvAuctions.CausesValidation = false;
			this.dgvAuctions.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle { Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft, BackColor = System.Drawing.SystemColors.Control, Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f), ForeColor = System.Drawing.SystemColors.WindowText, SelectionBackColor = System.Drawing.SystemColors.Highlight, SelectionForeColor = System.Drawing.SystemColors.HighlightText, WrapMode = System.Windows.Forms.DataGridViewTriState.False };
			this.dgvAuctions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvAuctions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.BriefDescriptionColumn, this.HighBidColumn, this.BidCountColumn, this.QuantityColumn, this.MyProxyBidColumn, this.BidGroupColumn, this.TimeRemainingColumn, this.EndTimeColumn, this.LocationColumn, this.MySnipeIDColumn, this.ShippingColumn, this.NotesColumn, this.HighBidderColumn, this.SellerColumn, this.ProfitColumn, this.BINPriceColumn });
			this.dgvAuctions.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle { Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft, BackColor = System.Drawing.SystemColors.Window, Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f), ForeColor = System.Drawing.SystemColors.ControlText, SelectionBackColor = System.Drawing.SystemColors.Window, SelectionForeColor = System.Drawing.SystemColors.ControlText, WrapMode = System.Windows.Forms.DataGridViewTriState.False };
			resources.ApplyResources(this.dgvAuctions, "dgvAuctions");
			this.dgvAuctions.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvAuctions.Name = "dgvAuctions";
			this.dgvAuctions.ReadOnly = true;
			this.dgvAuctions.RowTemplate.Height = 15;
			this.dgvAuctions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvAuctions.ShowEditingIcon = false;
			this.dgvAuctions.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvAuctions_CellDoubleClick);
			this.dgvAuctions.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvAuctions_CellFormatting);
			this.dgvAuctions.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dgvAuctions_CellMouseDown);
			this.dgvAuctions.CellPainting += new DataGridViewCellPaintingEventHandler(this.dgvAuctions_CellPainting);
			this.dgvAuctions.CellToolTipTextNeeded += new DataGridViewCellToolTipTextNeededEventHandler(this.dgvAuctions_CellToolTipTextNeeded);
			this.dgvAuctions.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(this.dgvAuctions_ColumnDisplayIndexChanged);
			this.dgvAuctions.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dgvAuctions_ColumnHeaderMouseClick);
			this.dgvAuctions.RowContextMenuStripNeeded += new DataGridViewRowContextMenuStripNeededEventHandler(this.dgvAuctions_RowContextMenuStripNeeded);
			this.dgvAuctions.RowHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dgvAuctions_RowHeaderMouseClick);
			this.dgvAuctions.SelectionChanged += new EventHandler(this.dgvAuctions_SelectionChanged);
			this.dgvAuctions.KeyDown += new KeyEventHandler(this.dgvAuctions_KeyDown);
			// 
			// BriefDescriptionColumn
			// 
			this.BriefDescriptionColumn.DataPropertyName = "AggregateDescription";
			this.BriefDescriptionColumn.FillWeight = 200f;
			resources.ApplyResources(this.BriefDescriptionColumn, "BriefDescriptionColumn");
			this.BriefDescriptionColumn.Name = "BriefDescriptionColumn";
			this.BriefDescriptionColumn.ReadOnly = true;
			// 
			// HighBidColumn
			// 
			this.HighBidColumn.DataPropertyName = "CurrentPrice";
			resources.ApplyResources(this.HighBidColumn, "HighBidColumn");
			this.HighBidColumn.Name = "HighBidColumn";
			this.HighBidColumn.ReadOnly = true;
			// 
			// BidCountColumn
			// 
			this.BidCountColumn.DataPropertyName = "Bids";
			resources.ApplyResources(this.BidCountColumn, "BidCountColumn");
			this.BidCountColumn.Name = "BidCountColumn";
			this.BidCountColumn.ReadOnly = true;
			// 
			// QuantityColumn
			// 
			this.QuantityColumn.DataPropertyName = "Quantity";
			resources.ApplyResources(this.QuantityColumn, "QuantityColumn");
			this.QuantityColumn.Name = "QuantityColumn";
			this.QuantityColumn.ReadOnly = true;
			// 
			// MyProxyBidColumn
			// 
			this.MyProxyBidColumn.DataPropertyName = "MyBidAmount";
			resources.ApplyResources(this.MyProxyBidColumn, "MyProxyBidColumn");
			this.MyProxyBidColumn.Name = "MyProxyBidColumn";
			this.MyProxyBidColumn.ReadOnly = true;
			// 
			// BidGroupColumn
			// 
			this.BidGroupColumn.DataPropertyName = "MyBidGroup";
			resources.ApplyResources(this.BidGroupColumn, "BidGroupColumn");
			this.BidGroupColumn.Name = "BidGroupColumn";
			this.BidGroupColumn.ReadOnly = true;
			// 
			// TimeRemainingColumn
			// 
			this.TimeRemainingColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.TimeRemainingColumn.DataPropertyName = "TimeRemaining";
			resources.ApplyResources(this.TimeRemainingColumn, "TimeRemainingColumn");
			this.TimeRemainingColumn.Name = "TimeRemainingColumn";
			this.TimeRemainingColumn.ReadOnly = true;
			this.TimeRemainingColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// EndTimeColumn
			// 
			this.EndTimeColumn.DataPropertyName = "EndTime";
			resources.ApplyResources(this.EndTimeColumn, "EndTimeColumn");
			this.EndTimeColumn.Name = "EndTimeColumn";
			this.EndTimeColumn.ReadOnly = true;
			// 
			// LocationColumn
			// 
			this.LocationColumn.DataPropertyName = "Location";
			resources.ApplyResources(this.LocationColumn, "LocationColumn");
			this.LocationColumn.Name = "LocationColumn";
			this.LocationColumn.ReadOnly = true;
			// 
			// MySnipeIDColumn
			// 
			this.MySnipeIDColumn.DataPropertyName = "MyBidUserID";
			resources.ApplyResources(this.MySnipeIDColumn, "MySnipeIDColumn");
			this.MySnipeIDColumn.Name = "MySnipeIDColumn";
			this.MySnipeIDColumn.ReadOnly = true;
			// 
			// ShippingColumn
			// 
			this.ShippingColumn.DataPropertyName = "Shipping";
			resources.ApplyResources(this.ShippingColumn, "ShippingColumn");
			this.ShippingColumn.Name = "ShippingColumn";
			this.ShippingColumn.ReadOnly = true;
			// 
			// NotesColumn
			// 
			this.NotesColumn.DataPropertyName = "Notes";
			resources.ApplyResources(this.NotesColumn, "NotesColumn");
			this.NotesColumn.Name = "NotesColumn";
			this.NotesColumn.ReadOnly = true;
			// 
			// HighBidderColumn
			// 
			this.HighBidderColumn.DataPropertyName = "HighBidder";
			resources.ApplyResources(this.HighBidderColumn, "HighBidderColumn");
			this.HighBidderColumn.Name = "HighBidderColumn";
			this.HighBidderColumn.ReadOnly = true;
			// 
			// SellerColumn
			// 
			this.SellerColumn.DataPropertyName = "Seller";
			resources.ApplyResources(this.SellerColumn, "SellerColumn");
			this.SellerColumn.Name = "SellerColumn";
			this.SellerColumn.ReadOnly = true;
			// 
			// ProfitColumn
			// 
			this.ProfitColumn.DataPropertyName = "CurrentProfit";
			resources.ApplyResources(this.ProfitColumn, "ProfitColumn");
			this.ProfitColumn.Name = "ProfitColumn";
			this.ProfitColumn.ReadOnly = true;
			// 
			// BINPriceColumn
			// 
			this.BINPriceColumn.DataPropertyName = "BuyItNowPrice";
			resources.ApplyResources(this.BINPriceColumn, "BINPriceColumn");
			this.BINPriceColumn.Name = "BINPriceColumn";
			this.BINPriceColumn.ReadOnly = true;
			// 
			// tsAuctionToolStrip
			// 
			resources.ApplyResources(this.tsAuctionToolStrip, "tsAuctionToolStrip");
			this.tsAuctionToolStrip.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tsAuctionToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
			this.tsAuctionToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsAuctionToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.tsAuctionToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsbNewFile, this.tsbOpen, this.tsbSaveAs, toolStripSeparator1, this.tsbOpenWebPage, this.tsbDelete, this.tsbAuctionsUpdate, this.tsbAuctionsBid, this.tsbCancelBid, this.tsbViewBidStatus, this.tsbProfitTracking, this.tsbNotes, this.tsbMassAdd, this.toolStripSeparator4, this.tsbAuctionsTimeSynch, this.tsbAuctionsProgramUpdate, this.tsbAuctionsOptions, this.toolStripSeparator5, this.tsbAuctionsHelp });
			this.tsAuctionToolStrip.Name = "tsAuctionToolStrip";
			this.tsAuctionToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.tsAuctionToolStrip.Stretch = true;
			// 
			// tsbNewFile
			// 
			this.tsbNewFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbNewFile.Image = global::ZalreTec.Properties.Resources.New;
			resources.ApplyResources(this.tsbNewFile, "tsbNewFile");
			this.tsbNewFile.Name = "tsbNewFile";
			// 
			// tsbOpen
			// 
			this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbOpen.Image = global::ZalreTec.Properties.Resources.OpenBright;
			resources.ApplyResources(this.tsbOpen, "tsbOpen");
			this.tsbOpen.Name = "tsbOpen";
			// 
			// tsbSaveAs
			// 
			this.tsbSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbSaveAs.Image = global::ZalreTec.Properties.Resources.SaveBright;
			resources.ApplyResources(this.tsbSaveAs, "tsbSaveAs");
			this.tsbSaveAs.Name = "tsbSaveAs";
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
			// 
			// tsbOpenWebPage
			// 
			this.tsbOpenWebPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbOpenWebPage.Image = global::ZalreTec.Properties.Resources.OpenBrowserBright;
			resources.ApplyResources(this.tsbOpenWebPage, "tsbOpenWebPage");
			this.tsbOpenWebPage.Name = "tsbOpenWebPage";
			// 
			// tsbDelete
			// 
			this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbDelete.Image = global::ZalreTec.Properties.Resources.DeleteBright;
			resources.ApplyResources(this.tsbDelete, "tsbDelete");
			this.tsbDelete.Name = "tsbDelete";
			// 
			// tsbAuctionsUpdate
			// 
			this.tsbAuctionsUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAuctionsUpdate.Image = global::ZalreTec.Properties.Resources.RefreshAuctionBright;
			resources.ApplyResources(this.tsbAuctionsUpdate, "tsbAuctionsUpdate");
			this.tsbAuctionsUpdate.Name = "tsbAuctionsUpdate";
			// 
			// tsbAuctionsBid
			// 
			this.tsbAuctionsBid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAuctionsBid.Image = global::ZalreTec.Properties.Resources.BidAuctionBright;
			resources.ApplyResources(this.tsbAuctionsBid, "tsbAuctionsBid");
			this.tsbAuctionsBid.Name = "tsbAuctionsBid";
			// 
			// tsbCancelBid
			// 
			this.tsbCancelBid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbCancelBid.Image = global::ZalreTec.Properties.Resources.CancelBidBright;
			resources.ApplyResources(this.tsbCancelBid, "tsbCancelBid");
			this.tsbCancelBid.Name = "tsbCancelBid";
			// 
			// tsbViewBidStatus
			// 
			this.tsbViewBidStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbViewBidStatus.Image = global::ZalreTec.Properties.Resources.InformationBright;
			resources.ApplyResources(this.tsbViewBidStatus, "tsbViewBidStatus");
			this.tsbViewBidStatus.Name = "tsbViewBidStatus";
			// 
			// tsbProfitTracking
			// 
			this.tsbProfitTracking.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbProfitTracking.Image = global::ZalreTec.Properties.Resources.ProfitBright;
			resources.ApplyResources(this.tsbProfitTracking, "tsbProfitTracking");
			this.tsbProfitTracking.Name = "tsbProfitTracking";
			// 
			// tsbNotes
			// 
			this.tsbNotes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbNotes.Image = global::ZalreTec.Properties.Resources.NotesBright;
			resources.ApplyResources(this.tsbNotes, "tsbNotes");
			this.tsbNotes.Name = "tsbNotes";
			// 
			// tsbMassAdd
			// 
			this.tsbMassAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbMassAdd.Image = global::ZalreTec.Properties.Resources.MassAddBright;
			resources.ApplyResources(this.tsbMassAdd, "tsbMassAdd");
			this.tsbMassAdd.Name = "tsbMassAdd";
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// tsbAuctionsTimeSynch
			// 
			this.tsbAuctionsTimeSynch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAuctionsTimeSynch.Image = global::ZalreTec.Properties.Resources.TimeAuctionBright;
			resources.ApplyResources(this.tsbAuctionsTimeSynch, "tsbAuctionsTimeSynch");
			this.tsbAuctionsTimeSynch.Name = "tsbAuctionsTimeSynch";
			// 
			// tsbAuctionsProgramUpdate
			// 
			this.tsbAuctionsProgramUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAuctionsProgramUpdate.Image = global::ZalreTec.Properties.Resources.UpdateAuctionBright;
			resources.ApplyResources(this.tsbAuctionsProgramUpdate, "tsbAuctionsProgramUpdate");
			this.tsbAuctionsProgramUpdate.Name = "tsbAuctionsProgramUpdate";
			// 
			// tsbAuctionsOptions
			// 
			this.tsbAuctionsOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAuctionsOptions.Image = global::ZalreTec.Properties.Resources.OptionsAuctionBright;
			resources.ApplyResources(this.tsbAuctionsOptions, "tsbAuctionsOptions");
			this.tsbAuctionsOptions.Name = "tsbAuctionsOptions";
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// tsbAuctionsHelp
			// 
			this.tsbAuctionsHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAuctionsHelp.Image = global::ZalreTec.Properties.Resources.HelpAuctionBright;
			resources.ApplyResources(this.tsbAuctionsHelp, "tsbAuctionsHelp");
			this.tsbAuctionsHelp.Name = "tsbAuctionsHelp";
			// 
			// tpBrowser
			// 
			this.tpBrowser.Controls.Add(this.toolStripContainer3);
			resources.ApplyResources(this.tpBrowser, "tpBrowser");
			this.tpBrowser.Name = "tpBrowser";
			this.tpBrowser.UseVisualStyleBackColor = true;
			// 
			// toolStripContainer3
			// 
			this.toolStripContainer3.BottomToolStripPanelVisible = false;
			// 
			// toolStripContainer3.ContentPanel
			// 
			this.toolStripContainer3.ContentPanel.Controls.Add(this.tableLayoutPanel1);
			resources.ApplyResources(this.toolStripContainer3.ContentPanel, "toolStripContainer3.ContentPanel");
			resources.ApplyResources(this.toolStripContainer3, "toolStripContainer3");
			this.toolStripContainer3.LeftToolStripPanelVisible = false;
			this.toolStripContainer3.Name = "toolStripContainer3";
			this.toolStripContainer3.RightToolStripPanelVisible = false;
			// 
			// toolStripContainer3.TopToolStripPanel
			// 
			this.toolStripContainer3.TopToolStripPanel.Controls.Add(this.tsBrowserToolStrip);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.webBrowser, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.cboAddress, 0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// webBrowser
			// 
			this.webBrowser.CausesValidation = false;
			this.webBrowser.ContextMenuStrip = this.cmsBrowserMenu;
			resources.ApplyResources(this.webBrowser, "webBrowser");
			this.webBrowser.IsWebBrowserContextMenuEnabled = false;
			this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.ScriptErrorsSuppressed = true;
			// 
			// cmsBrowserMenu
			// 
			this.cmsBrowserMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuBrowserAdd, this.mnuBrowserAddSnipe, this.toolStripSeparator6, this.mnuBrowserOpen, this.mnuBrowserOpenNew, this.toolStripSeparator7, this.mnuBrowserCopy, this.mnuBrowserCopyText });
			this.cmsBrowserMenu.Name = "cmsBrowserMenu";
			resources.ApplyResources(this.cmsBrowserMenu, "cmsBrowserMenu");
			// 
			// mnuBrowserAdd
			// 
			this.mnuBrowserAdd.Name = "mnuBrowserAdd";
			resources.ApplyResources(this.mnuBrowserAdd, "mnuBrowserAdd");
			// 
			// mnuBrowserAddSnipe
			// 
			this.mnuBrowserAddSnipe.Name = "mnuBrowserAddSnipe";
			resources.ApplyResources(this.mnuBrowserAddSnipe, "mnuBrowserAddSnipe");
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// mnuBrowserOpen
			// 
			this.mnuBrowserOpen.Name = "mnuBrowserOpen";
			resources.ApplyResources(this.mnuBrowserOpen, "mnuBrowserOpen");
			// 
			// mnuBrowserOpenNew
			// 
			this.mnuBrowserOpenNew.Name = "mnuBrowserOpenNew";
			resources.ApplyResources(this.mnuBrowserOpenNew, "mnuBrowserOpenNew");
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
			// 
			// mnuBrowserCopy
			// 
			this.mnuBrowserCopy.Name = "mnuBrowserCopy";
			resources.ApplyResources(this.mnuBrowserCopy, "mnuBrowserCopy");
			// 
			// mnuBrowserCopyText
			// 
			this.mnuBrowserCopyText.Name = "mnuBrowserCopyText";
			resources.ApplyResources(this.mnuBrowserCopyText, "mnuBrowserCopyText");
			// 
			// cboAddress
			// 
			this.cboAddress.BackColor = System.Drawing.SystemColors.Window;
			this.cboAddress.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.cboAddress, "cboAddress");
			this.cboAddress.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboAddress.Name = "cboAddress";
			// 
			// tsBrowserToolStrip
			// 
			resources.ApplyResources(this.tsBrowserToolStrip, "tsBrowserToolStrip");
			this.tsBrowserToolStrip.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tsBrowserToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsBrowserToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.tsBrowserToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsbBack, this.tsbForward, this.tsbCancel, this.tsbRefresh, this.tsbHome, this.tsbSearch, this.tsbAddAuction, this.tsbSnipe, this.toolStripSeparator2, this.tsbTimeSynch, this.tsbUpdate, this.tsbOptions, this.tsbPrint, this.toolStripSeparator3, this.tsbHelp });
			this.tsBrowserToolStrip.Name = "tsBrowserToolStrip";
			this.tsBrowserToolStrip.Stretch = true;
			// 
			// tsbBack
			// 
			this.tsbBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbBack.Image = global::ZalreTec.Properties.Resources.BackBright;
			resources.ApplyResources(this.tsbBack, "tsbBack");
			this.tsbBack.Name = "tsbBack";
			// 
			// tsbForward
			// 
			this.tsbForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbForward.Image = global::ZalreTec.Properties.Resources.ForwardBright;
			resources.ApplyResources(this.tsbForward, "tsbForward");
			this.tsbForward.Name = "tsbForward";
			// 
			// tsbCancel
			// 
			this.tsbCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbCancel.Image = global::ZalreTec.Properties.Resources.StopBright;
			resources.ApplyResources(this.tsbCancel, "tsbCancel");
			this.tsbCancel.Name = "tsbCancel";
			// 
			// tsbRefresh
			// 
			this.tsbRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbRefresh.Image = global::ZalreTec.Properties.Resources.RefreshBright;
			resources.ApplyResources(this.tsbRefresh, "tsbRefresh");
			this.tsbRefresh.Name = "tsbRefresh";
			// 
			// tsbHome
			// 
			this.tsbHome.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbHome.Image = global::ZalreTec.Properties.Resources.HomeBright;
			resources.ApplyResources(this.tsbHome, "tsbHome");
			this.tsbHome.Name = "tsbHome";
			// 
			// tsbSearch
			// 
			this.tsbSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbSearch.Image = global::ZalreTec.Properties.Resources.SearchBright;
			resources.ApplyResources(this.tsbSearch, "tsbSearch");
			this.tsbSearch.Name = "tsbSearch";
			// 
			// tsbAddAuction
			// 
			this.tsbAddAuction.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAddAuction.Image = global::ZalreTec.Properties.Resources.AddBright;
			resources.ApplyResources(this.tsbAddAuction, "tsbAddAuction");
			this.tsbAddAuction.Name = "tsbAddAuction";
			// 
			// tsbSnipe
			// 
			this.tsbSnipe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbSnipe.Image = global::ZalreTec.Properties.Resources.BidAuctionBright;
			resources.ApplyResources(this.tsbSnipe, "tsbSnipe");
			this.tsbSnipe.Name = "tsbSnipe";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// tsbTimeSynch
			// 
			this.tsbTimeSynch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbTimeSynch.Image = global::ZalreTec.Properties.Resources.TimeAuctionBright;
			resources.ApplyResources(this.tsbTimeSynch, "tsbTimeSynch");
			this.tsbTimeSynch.Name = "tsbTimeSynch";
			// 
			// tsbUpdate
			// 
			this.tsbUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbUpdate.Image = global::ZalreTec.Properties.Resources.UpdateAuctionBright;
			resources.ApplyResources(this.tsbUpdate, "tsbUpdate");
			this.tsbUpdate.Name = "tsbUpdate";
			// 
			// tsbOptions
			// 
			this.tsbOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbOptions.Image = global::ZalreTec.Properties.Resources.OptionsAuctionBright;
			resources.ApplyResources(this.tsbOptions, "tsbOptions");
			this.tsbOptions.Name = "tsbOptions";
			// 
			// tsbPrint
			// 
			this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbPrint.Image = global::ZalreTec.Properties.Resources.PrintBright;
			resources.ApplyResources(this.tsbPrint, "tsbPrint");
			this.tsbPrint.Name = "tsbPrint";
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// tsbHelp
			// 
			this.tsbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbHelp.Image = global::ZalreTec.Properties.Resources.HelpAuctionBright;
			resources.ApplyResources(this.tsbHelp, "tsbHelp");
			this.tsbHelp.Name = "tsbHelp";
			// 
			// mainMenu1
			// 
			resources.ApplyResources(this.mainMenu1, "mainMenu1");
			this.mainMenu1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.mainMenu1.GripMargin = new System.Windows.Forms.Padding(0);
			this.mainMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuFile, this.mnuAction, this.mnuView, this.mnuTools, this.mnuHelp });
			this.mainMenu1.Name = "mainMenu1";
			// 
			// mnuFile
			// 
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuFileNew, this.mnuFileOpen, this.mnuFileSaveAs, this.mnuFileExportTabDelimited, this.mnuFileExportExcel, this.mnuFilePrint, this.mnuFileSeperator, this._mnuRecentFiles_0, this._mnuRecentFiles_1, this._mnuRecentFiles_2, this._mnuRecentFiles_3, this._mnuRecentFiles_4, this.mnuRecentFilesSep, this.mnuFileExit });
			this.mnuFile.Name = "mnuFile";
			resources.ApplyResources(this.mnuFile, "mnuFile");
			// 
			// mnuFileNew
			// 
			this.mnuFileNew.Name = "mnuFileNew";
			resources.ApplyResources(this.mnuFileNew, "mnuFileNew");
			// 
			// mnuFileOpen
			// 
			this.mnuFileOpen.Name = "mnuFileOpen";
			resources.ApplyResources(this.mnuFileOpen, "mnuFileOpen");
			// 
			// mnuFileSaveAs
			// 
			this.mnuFileSaveAs.Name = "mnuFileSaveAs";
			resources.ApplyResources(this.mnuFileSaveAs, "mnuFileSaveAs");
			// 
			// mnuFileExportTabDelimited
			// 
			this.mnuFileExportTabDelimited.Name = "mnuFileExportTabDelimited";
			resources.ApplyResources(this.mnuFileExportTabDelimited, "mnuFileExportTabDelimited");
			// 
			// mnuFileExportExcel
			// 
			this.mnuFileExportExcel.Name = "mnuFileExportExcel";
			resources.ApplyResources(this.mnuFileExportExcel, "mnuFileExportExcel");
			// 
			// mnuFilePrint
			// 
			this.mnuFilePrint.Name = "mnuFilePrint";
			resources.ApplyResources(this.mnuFilePrint, "mnuFilePrint");
			// 
			// mnuFileSeperator
			// 
			this.mnuFileSeperator.Name = "mnuFileSeperator";
			resources.ApplyResources(this.mnuFileSeperator, "mnuFileSeperator");
			// 
			// _mnuRecentFiles_0
			// 
			this._mnuRecentFiles_0.Name = "_mnuRecentFiles_0";
			resources.ApplyResources(this._mnuRecentFiles_0, "_mnuRecentFiles_0");
			// 
			// _mnuRecentFiles_1
			// 
			this._mnuRecentFiles_1.Name = "_mnuRecentFiles_1";
			resources.ApplyResources(this._mnuRecentFiles_1, "_mnuRecentFiles_1");
			// 
			// _mnuRecentFiles_2
			// 
			this._mnuRecentFiles_2.Name = "_mnuRecentFiles_2";
			resources.ApplyResources(this._mnuRecentFiles_2, "_mnuRecentFiles_2");
			// 
			// _mnuRecentFiles_3
			// 
			this._mnuRecentFiles_3.Name = "_mnuRecentFiles_3";
			resources.ApplyResources(this._mnuRecentFiles_3, "_mnuRecentFiles_3");
			// 
			// _mnuRecentFiles_4
			// 
			this._mnuRecentFiles_4.Name = "_mnuRecentFiles_4";
			resources.ApplyResources(this._mnuRecentFiles_4, "_mnuRecentFiles_4");
			// 
			// mnuRecentFilesSep
			// 
			this.mnuRecentFilesSep.Name = "mnuRecentFilesSep";
			resources.ApplyResources(this.mnuRecentFilesSep, "mnuRecentFilesSep");
			// 
			// mnuFileExit
			// 
			this.mnuFileExit.Name = "mnuFileExit";
			resources.ApplyResources(this.mnuFileExit, "mnuFileExit");
			// 
			// mnuAction
			// 
			this.mnuAction.Name = "mnuAction";
			resources.ApplyResources(this.mnuAction, "mnuAction");
			// 
			// mnuView
			// 
			this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuViewAuctionsWatch, this.mnuViewBrowser, this.ViewMenuSeparator, this.DisplayedColumnsMenu });
			this.mnuView.Name = "mnuView";
			resources.ApplyResources(this.mnuView, "mnuView");
			// 
			// mnuViewAuctionsWatch
			// 
			this.mnuViewAuctionsWatch.Name = "mnuViewAuctionsWatch";
			resources.ApplyResources(this.mnuViewAuctionsWatch, "mnuViewAuctionsWatch");
			// 
			// mnuViewBrowser
			// 
			this.mnuViewBrowser.Name = "mnuViewBrowser";
			resources.ApplyResources(this.mnuViewBrowser, "mnuViewBrowser");
			// 
			// ViewMenuSeparator
			// 
			this.ViewMenuSeparator.Name = "ViewMenuSeparator";
			resources.ApplyResources(this.ViewMenuSeparator, "ViewMenuSeparator");
			// 
			// DisplayedColumnsMenu
			// 
			this.DisplayedColumnsMenu.Name = "DisplayedColumnsMenu";
			resources.ApplyResources(this.DisplayedColumnsMenu, "DisplayedColumnsMenu");
			// 
			// mnuTools
			// 
			this.mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuToolsURLs, this.mnuToolsItemReport, this.mnuToolsSynch, this.mnuToolsUpdate, this.mnuToolsViewAlerts, this.mnuToolsOptions });
			this.mnuTools.Name = "mnuTools";
			resources.ApplyResources(this.mnuTools, "mnuTools");
			// 
			// mnuToolsURLs
			// 
			this.mnuToolsURLs.Name = "mnuToolsURLs";
			resources.ApplyResources(this.mnuToolsURLs, "mnuToolsURLs");
			// 
			// mnuToolsItemReport
			// 
			this.mnuToolsItemReport.Name = "mnuToolsItemReport";
			resources.ApplyResources(this.mnuToolsItemReport, "mnuToolsItemReport");
			// 
			// mnuToolsSynch
			// 
			this.mnuToolsSynch.Name = "mnuToolsSynch";
			resources.ApplyResources(this.mnuToolsSynch, "mnuToolsSynch");
			// 
			// mnuToolsUpdate
			// 
			this.mnuToolsUpdate.Name = "mnuToolsUpdate";
			resources.ApplyResources(this.mnuToolsUpdate, "mnuToolsUpdate");
			// 
			// mnuToolsViewAlerts
			// 
			this.mnuToolsViewAlerts.Name = "mnuToolsViewAlerts";
			resources.ApplyResources(this.mnuToolsViewAlerts, "mnuToolsViewAlerts");
			// 
			// mnuToolsOptions
			// 
			this.mnuToolsOptions.Name = "mnuToolsOptions";
			resources.ApplyResources(this.mnuToolsOptions, "mnuToolsOptions");
			// 
			// mnuHelp
			// 
			this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuHelpContents, this.mnuHelpIndex, this.mnuHelpShow, this.mnuHelpWeb, this.mnuHelpSep1, this.mnuHelpAbout, this.mnuHelpRegister });
			this.mnuHelp.Name = "mnuHelp";
			resources.ApplyResources(this.mnuHelp, "mnuHelp");
			// 
			// mnuHelpContents
			// 
			this.mnuHelpContents.Name = "mnuHelpContents";
			resources.ApplyResources(this.mnuHelpContents, "mnuHelpContents");
			// 
			// mnuHelpIndex
			// 
			this.mnuHelpIndex.Name = "mnuHelpIndex";
			resources.ApplyResources(this.mnuHelpIndex, "mnuHelpIndex");
			// 
			// mnuHelpShow
			// 
			this.mnuHelpShow.Name = "mnuHelpShow";
			resources.ApplyResources(this.mnuHelpShow, "mnuHelpShow");
			// 
			// mnuHelpWeb
			// 
			this.mnuHelpWeb.Name = "mnuHelpWeb";
			resources.ApplyResources(this.mnuHelpWeb, "mnuHelpWeb");
			// 
			// mnuHelpSep1
			// 
			this.mnuHelpSep1.Name = "mnuHelpSep1";
			resources.ApplyResources(this.mnuHelpSep1, "mnuHelpSep1");
			// 
			// mnuHelpAbout
			// 
			this.mnuHelpAbout.Name = "mnuHelpAbout";
			resources.ApplyResources(this.mnuHelpAbout, "mnuHelpAbout");
			// 
			// mnuHelpRegister
			// 
			this.mnuHelpRegister.Name = "mnuHelpRegister";
			resources.ApplyResources(this.mnuHelpRegister, "mnuHelpRegister");
			// 
			// tmrClock
			// 
			this.tmrClock.Enabled = ZalreTec.Properties.Settings.Default.DisplayTime;
			this.tmrClock.Interval = 1000;
			// 
			// tmrRefresh
			// 
			this.tmrRefresh.Enabled = true;
			this.tmrRefresh.Interval = 1000;
			// 
			// tmrCheckSnipe
			// 
			this.tmrCheckSnipe.Interval = 900;
			// 
			// saveExcelFileDialog
			// 
			resources.ApplyResources(this.saveExcelFileDialog, "saveExcelFileDialog");
			// 
			// sfdTabDelimited
			// 
			resources.ApplyResources(this.sfdTabDelimited, "sfdTabDelimited");
			// 
			// openAuctionsFileDialog
			// 
			resources.ApplyResources(this.openAuctionsFileDialog, "openAuctionsFileDialog");
			// 
			// saveAuctionsFileDialog
			// 
			resources.ApplyResources(this.saveAuctionsFileDialog, "saveAuctionsFileDialog");
			// 
			// cmsAuctionRow
			// 
			this.cmsAuctionRow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.openAuctionWindowToolStripMenuItem, this.openAuctionPagesInExternalBrowserToolStripMenuItem, this.deleteRowsToolStripMenuItem, this.updateSelectedRowsOnlyToolStripMenuItem, this.copyrowsToADifferentAuctionsListFileToolStripMenuItem, this.moveRowsToADifferentAuctionsListFileToolStripMenuItem, this.bidOnThisAuctionToolStripMenuItem, this.cancelPendingBidToolStripMenuItem, this.viewBidStatusToolStripMenuItem, this.viewAuctionsBidHistoryPageToolStripMenuItem, this.viewSellersFeedbackPageToolStripMenuItem, this.updateProfitTrackingOnSelectedRowToolStripMenuItem, this.itemNotesToolStripMenuItem, this.overrideShippingDisplayedToolStripMenuItem, this.massAddEBayAuctionsToolStripMenuItem });
			this.cmsAuctionRow.Name = "cmsAuctionRow";
			resources.ApplyResources(this.cmsAuctionRow, "cmsAuctionRow");
			// 
			// openAuctionWindowToolStripMenuItem
			// 
			this.openAuctionWindowToolStripMenuItem.Name = "openAuctionWindowToolStripMenuItem";
			resources.ApplyResources(this.openAuctionWindowToolStripMenuItem, "openAuctionWindowToolStripMenuItem");
			// 
			// openAuctionPagesInExternalBrowserToolStripMenuItem
			// 
			this.openAuctionPagesInExternalBrowserToolStripMenuItem.Name = "openAuctionPagesInExternalBrowserToolStripMenuItem";
			resources.ApplyResources(this.openAuctionPagesInExternalBrowserToolStripMenuItem, "openAuctionPagesInExternalBrowserToolStripMenuItem");
			// 
			// deleteRowsToolStripMenuItem
			// 
			this.deleteRowsToolStripMenuItem.Name = "deleteRowsToolStripMenuItem";
			resources.ApplyResources(this.deleteRowsToolStripMenuItem, "deleteRowsToolStripMenuItem");
			// 
			// updateSelectedRowsOnlyToolStripMenuItem
			// 
			this.updateSelectedRowsOnlyToolStripMenuItem.Name = "updateSelectedRowsOnlyToolStripMenuItem";
			resources.ApplyResources(this.updateSelectedRowsOnlyToolStripMenuItem, "updateSelectedRowsOnlyToolStripMenuItem");
			// 
			// copyrowsToADifferentAuctionsListFileToolStripMenuItem
			// 
			this.copyrowsToADifferentAuctionsListFileToolStripMenuItem.Name = "copyrowsToADifferentAuctionsListFileToolStripMenuItem";
			resources.ApplyResources(this.copyrowsToADifferentAuctionsListFileToolStripMenuItem, "copyrowsToADifferentAuctionsListFileToolStripMenuItem");
			// 
			// moveRowsToADifferentAuctionsListFileToolStripMenuItem
			// 
			this.moveRowsToADifferentAuctionsListFileToolStripMenuItem.Name = "moveRowsToADifferentAuctionsListFileToolStripMenuItem";
			resources.ApplyResources(this.moveRowsToADifferentAuctionsListFileToolStripMenuItem, "moveRowsToADifferentAuctionsListFileToolStripMenuItem");
			// 
			// bidOnThisAuctionToolStripMenuItem
			// 
			this.bidOnThisAuctionToolStripMenuItem.Name = "bidOnThisAuctionToolStripMenuItem";
			resources.ApplyResources(this.bidOnThisAuctionToolStripMenuItem, "bidOnThisAuctionToolStripMenuItem");
			// 
			// cancelPendingBidToolStripMenuItem
			// 
			this.cancelPendingBidToolStripMenuItem.Name = "cancelPendingBidToolStripMenuItem";
			resources.ApplyResources(this.cancelPendingBidToolStripMenuItem, "cancelPendingBidToolStripMenuItem");
			// 
			// viewBidStatusToolStripMenuItem
			// 
			this.viewBidStatusToolStripMenuItem.Name = "viewBidStatusToolStripMenuItem";
			resources.ApplyResources(this.viewBidStatusToolStripMenuItem, "viewBidStatusToolStripMenuItem");
			// 
			// viewAuctionsBidHistoryPageToolStripMenuItem
			// 
			this.viewAuctionsBidHistoryPageToolStripMenuItem.Name = "viewAuctionsBidHistoryPageToolStripMenuItem";
			resources.ApplyResources(this.viewAuctionsBidHistoryPageToolStripMenuItem, "viewAuctionsBidHistoryPageToolStripMenuItem");
			// 
			// viewSellersFeedbackPageToolStripMenuItem
			// 
			this.viewSellersFeedbackPageToolStripMenuItem.Name = "viewSellersFeedbackPageToolStripMenuItem";
			resources.ApplyResources(this.viewSellersFeedbackPageToolStripMenuItem, "viewSellersFeedbackPageToolStripMenuItem");
			// 
			// updateProfitTrackingOnSelectedRowToolStripMenuItem
			// 
			this.updateProfitTrackingOnSelectedRowToolStripMenuItem.Name = "updateProfitTrackingOnSelectedRowToolStripMenuItem";
			resources.ApplyResources(this.updateProfitTrackingOnSelectedRowToolStripMenuItem, "updateProfitTrackingOnSelectedRowToolStripMenuItem");
			// 
			// itemNotesToolStripMenuItem
			// 
			this.itemNotesToolStripMenuItem.Name = "itemNotesToolStripMenuItem";
			resources.ApplyResources(this.itemNotesToolStripMenuItem, "itemNotesToolStripMenuItem");
			// 
			// overrideShippingDisplayedToolStripMenuItem
			// 
			this.overrideShippingDisplayedToolStripMenuItem.Name = "overrideShippingDisplayedToolStripMenuItem";
			resources.ApplyResources(this.overrideShippingDisplayedToolStripMenuItem, "overrideShippingDisplayedToolStripMenuItem");
			// 
			// massAddEBayAuctionsToolStripMenuItem
			// 
			this.massAddEBayAuctionsToolStripMenuItem.Name = "massAddEBayAuctionsToolStripMenuItem";
			resources.ApplyResources(this.massAddEBayAuctionsToolStripMenuItem, "massAddEBayAuctionsToolStripMenuItem");
			// 
			// DisplayedColumnsDropDown
			// 
			this.DisplayedColumnsDropDown.Name = "DisplayedColumnsDropDown";
			resources.ApplyResources(this.DisplayedColumnsDropDown, "DisplayedColumnsDropDown");
			// 
			// frmAuctions
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.CausesValidation = false;
			this.Controls.Add(this.toolStripContainer1);
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MainMenuStrip = this.mainMenu1;
			this.Name = "frmAuctions";
			this.helpProvider.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.FormClosing += new FormClosingEventHandler(this.frmAuctions_FormClosing);
			this.Load += new EventHandler(this.Form_Load);
			this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.ContentPanel.PerformLayout();
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.flowLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel2.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.DisplayOptions.ResumeLayout(false);
			this.DisplayOptions.PerformLayout();
			this.tcTabControl.ResumeLayout(false);
			this.tpAuctions.ResumeLayout(false);
			this.toolStripContainer2.ContentPanel.ResumeLayout(false);
			this.toolStripContainer2.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer2.ResumeLayout(false);
			this.toolStripContainer2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.dgvAuctions).EndInit();
			this.tsAuctionToolStrip.ResumeLayout(false);
			this.tsAuctionToolStrip.PerformLayout();
			this.tpBrowser.ResumeLayout(false);
			this.toolStripContainer3.ContentPanel.ResumeLayout(false);
			this.toolStripContainer3.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer3.ResumeLayout(false);
			this.toolStripContainer3.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.cmsBrowserMenu.ResumeLayout(false);
			this.tsBrowserToolStrip.ResumeLayout(false);
			this.tsBrowserToolStrip.PerformLayout();
			this.mainMenu1.ResumeLayout(false);
			this.mainMenu1.PerformLayout();
			this.cmsAuctionRow.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.ItemBindingSource).EndInit();
			this.ResumeLayout(false);
		}

	}
}
