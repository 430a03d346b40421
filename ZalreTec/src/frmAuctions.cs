/*
 * Declares the state of a Windows Forms window: three UI-thread timers, a menu strip and its menu
 * items, toolbars and buttons, a TabControl with two TabPages, a WebBrowser, a DataGridView with
 * sixteen text columns, file dialogs, a status strip, fourteen grid cell styles, two readonly
 * controllers and some flags. Nothing here executes; the fields only fix which objects the form
 * holds and who may reach them. Four fields (tmrClock, tmrRefresh, mnuToolsURLs and cboAddress)
 * are public and so reachable from any other class; all the others are private. Reference fields
 * hold null and the bools hold false until code assigns them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalreTec
{
    public partial class frmAuctions : Form
    {
        /// <summary>
        /// Public, so other classes can start, stop or change the interval of this timer. A Windows
        /// Forms Timer raises Tick on the UI thread, so its handler may touch controls directly,
        /// but the window stops responding while a handler runs.
        /// </summary>
        public System.Windows.Forms.Timer tmrClock;
        public System.Windows.Forms.Timer tmrRefresh;
        /// <summary>
        /// Private, unlike the two timers above, so only code inside this form can start or stop
        /// it.
        /// </summary>
        private System.Windows.Forms.Timer tmrCheckSnipe;
        private Button cmdRefresh;
        private Button cmdAddAuction;
        private TextBox txtItemNumber;
        private MenuStrip mainMenu1;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuFileNew;
        private ToolStripMenuItem mnuFileOpen;
        private ToolStripMenuItem mnuFileSaveAs;
        private ToolStripMenuItem mnuFileExportTabDelimited;
        private ToolStripMenuItem mnuFileExportExcel;
        private ToolStripMenuItem mnuFilePrint;
        private ToolStripSeparator mnuFileSeperator;
        /// <summary>
        /// SortedList keeps entries in ascending order of their int key, so enumerating it yields
        /// items by key, not by insertion order. Adding a key that is already present throws
        /// ArgumentException. The five numbered fields below are separate references and are not
        /// entries of this list by themselves.
        /// </summary>
        private SortedList<int, ToolStripMenuItem> mnuRecentFiles;
        private ToolStripMenuItem _mnuRecentFiles_0;
        private ToolStripMenuItem _mnuRecentFiles_1;
        private ToolStripMenuItem _mnuRecentFiles_2;
        private ToolStripMenuItem _mnuRecentFiles_3;
        private ToolStripMenuItem _mnuRecentFiles_4;
        private ToolStripSeparator mnuRecentFilesSep;
        private ToolStripMenuItem mnuFileExit;
        private ToolStripMenuItem mnuAction;
        private ToolStripMenuItem mnuView;
        private ToolStripMenuItem mnuViewAuctionsWatch;
        private ToolStripMenuItem mnuViewBrowser;
        private ToolStripMenuItem mnuTools;
        /// <summary>
        /// Public like the two timers, so outside code can read or alter this menu item, for
        /// example its text, its enabled state or its drop-down items.
        /// </summary>
        public ToolStripMenuItem mnuToolsURLs;
        private ToolStripMenuItem mnuToolsItemReport;
        private ToolStripMenuItem mnuToolsSynch;
        private ToolStripMenuItem mnuToolsViewAlerts;
        private ToolStripMenuItem mnuToolsOptions;
        private ToolStripMenuItem mnuHelp;
        private ToolStripMenuItem mnuHelpContents;
        private ToolStripMenuItem mnuHelpIndex;
        private ToolStripMenuItem mnuHelpShow;
        private ToolStripMenuItem mnuHelpWeb;
        private ToolStripSeparator mnuHelpSep1;
        private ToolStripMenuItem mnuHelpAbout;
        private ToolStripMenuItem mnuHelpRegister;
        private Label Label1;
        private RadioButton optShowClosed;
        private RadioButton optShowOpen;
        private RadioButton optShowAll;
        private ToolStripButton tsbAuctionTimeSync;
        private ToolStripButton tsbAuctionUpdate;
        private ToolStripButton tsbAuctionHelp;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel tsslNotification;
        private ToolStripStatusLabel tsslTime;
        private ToolStripStatusLabel tsslRefreshCountdown;
        private SaveFileDialog saveExcelFileDialog;
        private SaveFileDialog sfdTabDelimited;
        private OpenFileDialog openAuctionsFileDialog;
        private SaveFileDialog saveAuctionsFileDialog;
        private ContextMenuStrip cmsBrowserMenu;
        private ToolStripMenuItem mnuBrowserAdd;
        private ToolStripMenuItem mnuBrowserAddSnipe;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem mnuBrowserOpen;
        private ToolStripMenuItem mnuBrowserOpenNew;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem mnuBrowserCopy;
        private ToolStripMenuItem mnuBrowserCopyText;
        private TabPage tpBrowser;
        private ToolStrip tsBrowserToolStrip;
        private ToolStripButton tsbBack;
        private ToolStripButton tsbForward;
        private ToolStripButton tsbCancel;
        private ToolStripButton tsbRefresh;
        private ToolStripButton tsbHome;
        private ToolStripButton tsbSearch;
        private ToolStripButton tsbAddAuction;
        private ToolStripButton tsbSnipe;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbTimeSynch;
        private ToolStripButton tsbUpdate;
        private ToolStripButton tsbOptions;
        private ToolStripButton tsbPrint;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tsbHelp;
        /// <summary>
        /// The WinForms WebBrowser control wraps an ActiveX component, so it needs an STA thread
        /// and must be used only from the UI thread.
        /// </summary>
        private WebBrowser webBrowser;
        /// <summary>
        /// Public, so other classes can read or set its text and items directly, bypassing any
        /// validation this form might apply.
        /// </summary>
        public ComboBox cboAddress;
        private TabPage tpAuctions;
        private ToolStrip tsAuctionToolStrip;
        private ToolStripButton tsbNewFile;
        private ToolStripButton tsbOpen;
        private ToolStripButton tsbSaveAs;
        private ToolStripButton tsbOpenWebPage;
        private ToolStripButton tsbDelete;
        private ToolStripButton tsbAuctionsUpdate;
        private ToolStripButton tsbAuctionsBid;
        private ToolStripButton tsbCancelBid;
        private ToolStripButton tsbViewBidStatus;
        private ToolStripButton tsbProfitTracking;
        private ToolStripButton tsbNotes;
        private ToolStripButton tsbMassAdd;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tsbAuctionsTimeSynch;
        private ToolStripButton tsbAuctionsProgramUpdate;
        private ToolStripButton tsbAuctionsOptions;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton tsbAuctionsHelp;
        /// <summary>
        /// Grid columns below are text-box columns, so each cell edits and shows its value as text
        /// whatever the underlying type.
        /// </summary>
        private DataGridView dgvAuctions;
        private TabControl tcTabControl;
        private ContextMenuStrip cmsAuctionRow;
        private ToolStripMenuItem openAuctionWindowToolStripMenuItem;
        private ToolStripMenuItem openAuctionPagesInExternalBrowserToolStripMenuItem;
        private ToolStripMenuItem deleteRowsToolStripMenuItem;
        private ToolStripMenuItem updateSelectedRowsOnlyToolStripMenuItem;
        private ToolStripMenuItem copyrowsToADifferentAuctionsListFileToolStripMenuItem;
        private ToolStripMenuItem moveRowsToADifferentAuctionsListFileToolStripMenuItem;
        private ToolStripMenuItem bidOnThisAuctionToolStripMenuItem;
        private ToolStripMenuItem cancelPendingBidToolStripMenuItem;
        private ToolStripMenuItem viewBidStatusToolStripMenuItem;
        private ToolStripMenuItem viewAuctionsBidHistoryPageToolStripMenuItem;
        private ToolStripMenuItem viewSellersFeedbackPageToolStripMenuItem;
        private ToolStripMenuItem updateProfitTrackingOnSelectedRowToolStripMenuItem;
        private ToolStripMenuItem itemNotesToolStripMenuItem;
        private ToolStripMenuItem overrideShippingDisplayedToolStripMenuItem;
        private HelpProvider helpProvider;
        private DataGridViewTextBoxColumn BriefDescriptionColumn;
        private DataGridViewTextBoxColumn HighBidColumn;
        private DataGridViewTextBoxColumn BidCountColumn;
        private DataGridViewTextBoxColumn QuantityColumn;
        private DataGridViewTextBoxColumn MyProxyBidColumn;
        private DataGridViewTextBoxColumn BidGroupColumn;
        private DataGridViewTextBoxColumn TimeRemainingColumn;
        private DataGridViewTextBoxColumn EndTimeColumn;
        private DataGridViewTextBoxColumn LocationColumn;
        private DataGridViewTextBoxColumn MySnipeIDColumn;
        private DataGridViewTextBoxColumn ShippingColumn;
        private DataGridViewTextBoxColumn NotesColumn;
        private DataGridViewTextBoxColumn HighBidderColumn;
        private DataGridViewTextBoxColumn SellerColumn;
        private DataGridViewTextBoxColumn ProfitColumn;
        private DataGridViewTextBoxColumn BINPriceColumn;
        private FlowLayoutPanel DisplayOptions;
        private ToolStripContainer toolStripContainer1;
        private ToolStripContainer toolStripContainer2;
        private ToolStripContainer toolStripContainer3;
        private TableLayoutPanel tableLayoutPanel1;
        private ProgressBar RefreshProgressBar;
        private Panel panel1;
        private FlowLayoutPanel flowLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// A BindingSource sits between a data source and bound controls; replacing its DataSource
        /// rebinds every control attached to it in one step.
        /// </summary>
        private BindingSource ItemBindingSource;
        private ToolStripMenuItem mnuToolsUpdate;
        private ToolStripMenuItem massAddEBayAuctionsToolStripMenuItem;
        private ToolStripSeparator ViewMenuSeparator;
        private ToolStripMenuItem DisplayedColumnsMenu;
        private ContextMenuStrip DisplayedColumnsDropDown;
        /// <summary>
        /// Readonly, so the reference can be set only in a field initializer or a constructor of
        /// this class; the controller object itself stays mutable.
        /// </summary>
        private readonly ItemCollectionController _itemController;
        private readonly AccountController _accountController;
        /// <summary>
        /// Holds null until a mass-add window is created, so code that uses it has to check for
        /// null or for a disposed form first.
        /// </summary>
        private frmMassAddEbay _massAdd;
        /// <summary>
        /// A DateTime field that is never assigned holds DateTime.MinValue, so any elapsed time
        /// measured from it before it is set comes out very large.
        /// </summary>
        private DateTime RefreshStart;
        /// <summary>
        /// DataGridViewCellStyle is a reference type: when one instance is assigned to several
        /// cells, changing a property on it changes every one of those cells.
        /// </summary>
        private DataGridViewCellStyle mStyleDefault;
        private DataGridViewCellStyle mStylePending;
        private DataGridViewCellStyle mStyleOutbid;
        private DataGridViewCellStyle mStyleReserveNotMet;
        private DataGridViewCellStyle mStyleHighBidder;
        private DataGridViewCellStyle mStyleError;
        private DataGridViewCellStyle mStyleAlert;
        /// <summary>
        /// A second set of seven styles pairs with the seven plain styles above, the same names
        /// with Prominent added, though Reserve here stands against ReserveNotMet there.
        /// </summary>
        private DataGridViewCellStyle mStylePendingProminent;
        private DataGridViewCellStyle mStyleOutbidProminent;
        private DataGridViewCellStyle mStyleReserveProminent;
        private DataGridViewCellStyle mStyleHighBidderProminent;
        private DataGridViewCellStyle mStyleDefaultProminent;
        private DataGridViewCellStyle mStyleErrorProminent;
        private DataGridViewCellStyle mStyleAlertProminent;
        /// <summary>
        /// BackgroundWorker runs DoWork on a thread-pool thread; ProgressChanged and
        /// RunWorkerCompleted come back on the calling thread only if RunWorkerAsync was called
        /// from the UI thread, and only those handlers may touch controls.
        /// </summary>
        private BackgroundWorker timeChangeDetectionWorker;
        /// <summary>
        /// Starts as false. Since every timer here ticks on the UI thread, a flag like this can be
        /// set and checked without locking as long as only UI-thread code reads or writes it.
        /// </summary>
        private bool _inExpirationRoutine;
        private bool _stateFlag;
    }
}
