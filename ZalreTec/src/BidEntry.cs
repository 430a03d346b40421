/*
 * Collects a maximum bid, quantity, account ID, password and optional bid group for one auction
 * row, then either records a pending delayed bid on that row and saves it through the item
 * controller, or hands the row's Bid to a background Bidder for immediate placement. On load the
 * form fills its fields from the row and the saved settings, and unless the caller says the item
 * is already fresh it asks the controller to reload the item, keeping the inputs disabled until
 * ItemLoaded or ItemLoadFailed arrives. Most input changes run EnableDisableOK, which calls the
 * validating properties; these set ErrorProvider markers and write to the shared
 * lblCurrencyWarning label. The mblnLoading flag suppresses that validation during setup, and
 * snipeInProgress switches Cancel between closing the form and cancelling a running bid. When the
 * Bidder completes, the result is reported and applied to the row, and the form either closes with
 * OK or reloads the item for another attempt.
 */
using System;
using System.Windows.Forms;
using ZalreTec.Properties;
using System.Reflection;

namespace ZalreTec
{
    /// <summary>
    /// This dialog takes one listing row and either schedules a delayed bid on it or places an
    /// immediate bid through a background Bidder. Validators share lblCurrencyWarning as a status
    /// line and restore currencyWarning when they clear.
    /// </summary>
    public class BidEntry : Form
    {
        private Button cmdHelp;
        private ComboBox cboUserID;
        private ComboBox cboBidGroup;
        private TextBox txtQuantity;
        private TextBox txtPassword2;
        private TextBox txtAmount;
        private Button cmdCancel;
        private Button cmdOK;
        private TextBox txtPassword1;
        private GroupBox Frame1;
        private RadioButton optUseTime;
        private RadioButton optUseDelay;
        private TextBox txtHours;
        private TextBox txtMinutes;
        private TextBox txtSeconds;
        private CheckBox chkSaveDefaultSnipeTime;
        private Label Label1;
        private Label Label2;
        private Label Label3;
        private RadioButton optBidLater;
        private RadioButton optBidNow;
        private Label BidGroupLabel;
        private Label lblCurrencyWarning;
        private Label lblQuantity;
        private Label lblMinimumBid;
        private Label lblPassword2;
        private Label lblAmount;
        private Label lblPassword1;
        private Label lblUserID;
        private Label EndTime;
        private Label AuctionDescription;
        private Label Heading;
        private DateTimePicker dtpSnipeTime;
        private DateTimePicker dtpSnipeDate;
        private ErrorProvider errorProvider;
        private ProgressBar progress;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel MaxBidPanel;
        private TableLayoutPanel tableLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel3;
        private FlowLayoutPanel flowLayoutPanel2;
        private TableLayoutPanel TopTable;
        private Panel panel1;

        /// <summary>
        /// Raised for the span of frmBidEntry_Load's setup and lowered again on both its normal
        /// path and its error path.
        /// </summary>
        private bool mblnLoading = false;

        /// <summary>
        /// The auction row this dialog edits. The bid fields written in cmdOK_Click and the result
        /// applied in _bidder_RunWorkerCompleted go straight onto this row, so the caller sees the
        /// changes without copying anything back.
        /// </summary>
        private AuctionsDataSet.AuctionRow mAuc;
        /// <summary>
        /// Source of the current user's stored eBay IDs, passwords and default ID, taken from the
        /// shared AccountController instance in the constructor.
        /// </summary>
        private AccountController _accountController;
        /// <summary>
        /// Supplied by the caller and used for three things: reloading the item, receiving the load
        /// events, and saving a pending bid in cmdOK_Click.
        /// </summary>
        private ItemCollectionController _itemsController;
        /// <summary>
        /// True from the moment cmdOK_Click starts an immediate bid until the worker completes or
        /// Cancel is pressed.
        /// </summary>
        private bool snipeInProgress = false;
        /// <summary>
        /// The currency notice that validators write back into lblCurrencyWarning when their own
        /// message clears. It starts empty, so for a listing that needs no notice, restoring it
        /// blanks the label.
        /// </summary>
        private string currencyWarning = "";
        /// <summary>
        /// HighBidWarningShown records that the high-amount question has been asked, and
        /// HighBidAmountWarningAccepted holds the answer; BidAmountValid reads and writes both.
        /// </summary>
        private bool HighBidWarningShown = false;
        private bool HighBidAmountWarningAccepted = false;
        private bool _snipePlaced = false;
        /// <summary>
        /// Worker that places immediate bids. Its progress and completion events are hooked in the
        /// constructor and drive the progress bar and the result handling.
        /// </summary>
        private Bidder _bidder;
        /// <summary>
        /// When true, frmBidEntry_Load fills the item controls at once instead of starting a reload
        /// and waiting for ItemLoaded.
        /// </summary>
        private bool _itemUpdated = false;

        /// <summary>
        /// If the row passed in is null, this only logs an error; later uses of mAuc will throw.
        /// The handlers hooked on the controller are removed in Dispose.
        /// </summary>
        public BidEntry(AuctionsDataSet.AuctionRow pAuc, ItemCollectionController itemsController, bool itemAlreadyUpdated)
        {
            // The controls must exist before any handler below can fire, since every handler
            // touches them.
            InitializeComponent();
            if (pAuc == null)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), "Null passed in");
            }

            mAuc = pAuc;
            _accountController = AccountController.Instance;
            _itemsController = itemsController;
            // Other items' events also reach these handlers, so the ItemLoaded handler filters by
            // tag or item number and the ItemLoadFailed handler by item number.
            _itemsController.ItemLoaded += new ZalreTec.ItemLoadedEventHandler(this.ItemUpdater_ItemLoaded);
            _itemsController.ItemLoadFailed += new ItemLoadFailedEventHandler(this.ItemUpdater_ItemLoadFailed);
            // Each dialog gets its own Bidder, so the progress and completion events handled here
            // come only from bids started by this form.
            _bidder = new Bidder();
            _bidder.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._bidder_RunWorkerCompleted);
            _bidder.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this._bidder_ProgressChanged);
            // Read in frmBidEntry_Load to choose between starting a reload and filling the
            // controls straight away.
            _itemUpdated = itemAlreadyUpdated;
        }

        /// <summary>
        /// Builds the control tree. TopTable stacks the heading, description, end time, the two
        /// bid-mode buttons, the snipe-time frame, the field grid and the status-and-buttons row.
        /// Startup states that later code relies on are set here: cmdOK starts disabled and is the
        /// AcceptButton, optBidLater and optUseDelay start checked, the delay boxes start at 0, 0
        /// and 30, and the progress bar starts hidden. Both pickers share
        /// dtpSnipeTime_ValueChanged, optUseTime has no CheckedChanged handler of its own, and four
        /// labels share Label_TextChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BidEntry));
            this.cmdHelp = new Button();
            this.cboUserID = new ComboBox();
            this.cboBidGroup = new ComboBox();
            this.txtQuantity = new TextBox();
            this.txtPassword2 = new TextBox();
            this.txtAmount = new TextBox();
            this.cmdCancel = new Button();
            this.cmdOK = new Button();
            this.txtPassword1 = new TextBox();
            this.Frame1 = new GroupBox();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.optUseTime = new RadioButton();
            this.dtpSnipeDate = new DateTimePicker();
            this.dtpSnipeTime = new DateTimePicker();
            this.optUseDelay = new RadioButton();
            this.txtHours = new TextBox();
            this.Label1 = new Label();
            this.txtMinutes = new TextBox();
            this.Label2 = new Label();
            this.txtSeconds = new TextBox();
            this.Label3 = new Label();
            this.chkSaveDefaultSnipeTime = new CheckBox();
            this.optBidLater = new RadioButton();
            this.optBidNow = new RadioButton();
            this.BidGroupLabel = new Label();
            this.lblCurrencyWarning = new Label();
            this.lblQuantity = new Label();
            this.lblMinimumBid = new Label();
            this.lblPassword2 = new Label();
            this.lblAmount = new Label();
            this.lblPassword1 = new Label();
            this.lblUserID = new Label();
            this.EndTime = new Label();
            this.AuctionDescription = new Label();
            this.Heading = new Label();
            this.errorProvider = new ErrorProvider(this.components);
            this.progress = new ProgressBar();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.MaxBidPanel = new FlowLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.panel1 = new Panel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.TopTable = new TableLayoutPanel();
            this.Frame1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.MaxBidPanel.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.TopTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdHelp
            // 
            this.cmdHelp.AutoSize = true;
            this.cmdHelp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cmdHelp.BackColor = System.Drawing.SystemColors.Control;
            this.cmdHelp.Cursor = Cursors.Default;
            this.cmdHelp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdHelp.Location = new System.Drawing.Point(155, 3);
            this.cmdHelp.MinimumSize = new System.Drawing.Size(60, 0);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.RightToLeft = RightToLeft.No;
            this.cmdHelp.Size = new System.Drawing.Size(60, 23);
            this.cmdHelp.TabIndex = 2;
            this.cmdHelp.Text = "&Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // cboUserID
            // 
            this.cboUserID.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.cboUserID.BackColor = System.Drawing.SystemColors.Window;
            this.cboUserID.Cursor = Cursors.Default;
            this.cboUserID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboUserID.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboUserID.Location = new System.Drawing.Point(63, 57);
            this.cboUserID.Name = "cboUserID";
            this.cboUserID.RightToLeft = RightToLeft.No;
            this.cboUserID.Size = new System.Drawing.Size(145, 21);
            this.cboUserID.Sorted = true;
            this.cboUserID.TabIndex = 2;
            this.cboUserID.SelectedIndexChanged += new System.EventHandler(this.cboUserID_Click);
            this.cboUserID.TextChanged += new System.EventHandler(this.cboUserID_Change);
            this.cboUserID.GotFocus += new System.EventHandler(this.cboUserID_GotFocus);
            this.cboUserID.Validating += new System.ComponentModel.CancelEventHandler(this.cboUserID_Validating);
            // 
            // cboBidGroup
            // 
            this.cboBidGroup.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.cboBidGroup.BackColor = System.Drawing.SystemColors.Window;
            this.cboBidGroup.Cursor = Cursors.Default;
            this.cboBidGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBidGroup.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboBidGroup.Location = new System.Drawing.Point(63, 30);
            this.cboBidGroup.Name = "cboBidGroup";
            this.cboBidGroup.RightToLeft = RightToLeft.No;
            this.cboBidGroup.Size = new System.Drawing.Size(145, 21);
            this.cboBidGroup.Sorted = true;
            this.cboBidGroup.TabIndex = 1;
            this.cboBidGroup.Enter += new System.EventHandler(this.cboBidGroup_Enter);
            this.cboBidGroup.Validating += new System.ComponentModel.CancelEventHandler(this.cboBidGroup_Validating);
            // 
            // txtQuantity
            // 
            this.txtQuantity.AcceptsReturn = true;
            this.txtQuantity.Anchor = AnchorStyles.Left;
            this.txtQuantity.BackColor = System.Drawing.SystemColors.Window;
            this.txtQuantity.Cursor = Cursors.IBeam;
            this.txtQuantity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQuantity.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtQuantity.Location = new System.Drawing.Point(323, 3);
            this.txtQuantity.MaxLength = 4;
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.RightToLeft = RightToLeft.No;
            this.txtQuantity.Size = new System.Drawing.Size(33, 21);
            this.txtQuantity.TabIndex = 3;
            this.txtQuantity.Enter += new System.EventHandler(this.txtQuantity_GotFocus);
            this.txtQuantity.Validating += new System.ComponentModel.CancelEventHandler(this.txtQuantity_Validating);
            // 
            // txtPassword2
            // 
            this.txtPassword2.AcceptsReturn = true;
            this.txtPassword2.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtPassword2.BackColor = System.Drawing.SystemColors.Window;
            this.txtPassword2.Cursor = Cursors.IBeam;
            this.txtPassword2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPassword2.Location = new System.Drawing.Point(323, 57);
            this.txtPassword2.MaxLength = 50;
            this.txtPassword2.Name = "txtPassword2";
            this.txtPassword2.PasswordChar = '*';
            this.txtPassword2.RightToLeft = RightToLeft.No;
            this.txtPassword2.Size = new System.Drawing.Size(136, 21);
            this.txtPassword2.TabIndex = 5;
            this.txtPassword2.TextChanged += new System.EventHandler(this.txtPassword2_Change);
            this.txtPassword2.Enter += new System.EventHandler(this.txtPassword2_GotFocus);
            // 
            // txtAmount
            // 
            this.txtAmount.AcceptsReturn = true;
            this.txtAmount.Anchor = AnchorStyles.Top;
            this.txtAmount.BackColor = System.Drawing.SystemColors.Window;
            this.txtAmount.Cursor = Cursors.IBeam;
            this.txtAmount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAmount.Location = new System.Drawing.Point(0, 0);
            this.txtAmount.Margin = new Padding(0);
            this.txtAmount.MaximumSize = new System.Drawing.Size(60, 4);
            this.txtAmount.MaxLength = 0;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.RightToLeft = RightToLeft.No;
            this.txtAmount.Size = new System.Drawing.Size(60, 21);
            this.txtAmount.TabIndex = 0;
            this.txtAmount.Enter += new System.EventHandler(this.txtAmount_GotFocus);
            this.txtAmount.Validating += new System.ComponentModel.CancelEventHandler(this.txtAmount_Validating);
            // 
            // cmdCancel
            // 
            this.cmdCancel.AutoSize = true;
            this.cmdCancel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cmdCancel.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCancel.Cursor = Cursors.Default;
            this.cmdCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCancel.Location = new System.Drawing.Point(79, 3);
            this.cmdCancel.MinimumSize = new System.Drawing.Size(70, 0);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.RightToLeft = RightToLeft.No;
            this.cmdCancel.Size = new System.Drawing.Size(70, 23);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.AutoSize = true;
            this.cmdOK.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOK.Cursor = Cursors.Default;
            this.cmdOK.Enabled = false;
            this.cmdOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOK.Location = new System.Drawing.Point(3, 3);
            this.cmdOK.MinimumSize = new System.Drawing.Size(70, 0);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.RightToLeft = RightToLeft.No;
            this.cmdOK.Size = new System.Drawing.Size(70, 23);
            this.cmdOK.TabIndex = 0;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // txtPassword1
            // 
            this.txtPassword1.AcceptsReturn = true;
            this.txtPassword1.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtPassword1.BackColor = System.Drawing.SystemColors.Window;
            this.txtPassword1.Cursor = Cursors.IBeam;
            this.txtPassword1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPassword1.Location = new System.Drawing.Point(323, 30);
            this.txtPassword1.MaxLength = 50;
            this.txtPassword1.Name = "txtPassword1";
            this.txtPassword1.PasswordChar = '*';
            this.txtPassword1.RightToLeft = RightToLeft.No;
            this.txtPassword1.Size = new System.Drawing.Size(136, 21);
            this.txtPassword1.TabIndex = 4;
            this.txtPassword1.TextChanged += new System.EventHandler(this.txtPassword1_Change);
            this.txtPassword1.Enter += new System.EventHandler(this.txtPassword1_GotFocus);
            // 
            // Frame1
            // 
            this.Frame1.Anchor = AnchorStyles.Top;
            this.Frame1.AutoSize = true;
            this.Frame1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Frame1.BackColor = System.Drawing.SystemColors.Control;
            this.Frame1.Controls.Add(this.flowLayoutPanel2);
            this.Frame1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Frame1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Frame1.Location = new System.Drawing.Point(66, 113);
            this.Frame1.Margin = new Padding(0);
            this.Frame1.MinimumSize = new System.Drawing.Size(340, 130);
            this.Frame1.Name = "Frame1";
            this.Frame1.Padding = new Padding(20, 15, 0, 0);
            this.Frame1.RightToLeft = RightToLeft.No;
            this.Frame1.Size = new System.Drawing.Size(340, 130);
            this.Frame1.TabIndex = 4;
            this.Frame1.TabStop = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = AnchorStyles.Top;
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.optUseTime);
            this.flowLayoutPanel2.Controls.Add(this.dtpSnipeDate);
            this.flowLayoutPanel2.Controls.Add(this.dtpSnipeTime);
            this.flowLayoutPanel2.Controls.Add(this.optUseDelay);
            this.flowLayoutPanel2.Controls.Add(this.txtHours);
            this.flowLayoutPanel2.Controls.Add(this.Label1);
            this.flowLayoutPanel2.Controls.Add(this.txtMinutes);
            this.flowLayoutPanel2.Controls.Add(this.Label2);
            this.flowLayoutPanel2.Controls.Add(this.txtSeconds);
            this.flowLayoutPanel2.Controls.Add(this.Label3);
            this.flowLayoutPanel2.Controls.Add(this.chkSaveDefaultSnipeTime);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(5, 15);
            this.flowLayoutPanel2.Margin = new Padding(0);
            this.flowLayoutPanel2.MaximumSize = new System.Drawing.Size(340, 0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(323, 101);
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // optUseTime
            // 
            this.optUseTime.BackColor = System.Drawing.SystemColors.Control;
            this.optUseTime.Cursor = Cursors.Default;
            this.optUseTime.FlatStyle = FlatStyle.System;
            this.optUseTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optUseTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optUseTime.Location = new System.Drawing.Point(3, 0);
            this.optUseTime.Margin = new Padding(3, 0, 3, 0);
            this.optUseTime.MaximumSize = new System.Drawing.Size(317, 0);
            this.optUseTime.MinimumSize = new System.Drawing.Size(0, 15);
            this.optUseTime.Name = "optUseTime";
            this.optUseTime.RightToLeft = RightToLeft.No;
            this.optUseTime.Size = new System.Drawing.Size(303, 15);
            this.optUseTime.TabIndex = 0;
            this.optUseTime.TabStop = true;
            this.optUseTime.Text = "Specify by Exact Date && Time (use US Pacific Coast time)";
            this.optUseTime.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.optUseTime.UseVisualStyleBackColor = false;
            // 
            // dtpSnipeDate
            // 
            this.dtpSnipeDate.Anchor = AnchorStyles.Left;
            this.dtpSnipeDate.Format = DateTimePickerFormat.Short;
            this.dtpSnipeDate.Location = new System.Drawing.Point(23, 18);
            this.dtpSnipeDate.Margin = new Padding(23, 3, 3, 3);
            this.dtpSnipeDate.Name = "dtpSnipeDate";
            this.dtpSnipeDate.Size = new System.Drawing.Size(98, 20);
            this.dtpSnipeDate.TabIndex = 1;
            this.dtpSnipeDate.ValueChanged += new System.EventHandler(this.dtpSnipeTime_ValueChanged);
            // 
            // dtpSnipeTime
            // 
            this.dtpSnipeTime.Anchor = AnchorStyles.Left;
            this.dtpSnipeTime.CustomFormat = "";
            this.dtpSnipeTime.Format = DateTimePickerFormat.Time;
            this.dtpSnipeTime.Location = new System.Drawing.Point(127, 18);
            this.dtpSnipeTime.MinDate = new System.DateTime(2011, 3, 15, 0, 0, 0, 0);
            this.dtpSnipeTime.Name = "dtpSnipeTime";
            this.dtpSnipeTime.ShowUpDown = true;
            this.dtpSnipeTime.Size = new System.Drawing.Size(96, 20);
            this.dtpSnipeTime.TabIndex = 2;
            this.dtpSnipeTime.ValueChanged += new System.EventHandler(this.dtpSnipeTime_ValueChanged);
            // 
            // optUseDelay
            // 
            this.optUseDelay.BackColor = System.Drawing.SystemColors.Control;
            this.optUseDelay.Checked = true;
            this.optUseDelay.Cursor = Cursors.Default;
            this.optUseDelay.FlatStyle = FlatStyle.System;
            this.optUseDelay.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optUseDelay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optUseDelay.Location = new System.Drawing.Point(3, 41);
            this.optUseDelay.Margin = new Padding(3, 0, 3, 0);
            this.optUseDelay.MaximumSize = new System.Drawing.Size(317, 0);
            this.optUseDelay.MinimumSize = new System.Drawing.Size(0, 15);
            this.optUseDelay.Name = "optUseDelay";
            this.optUseDelay.RightToLeft = RightToLeft.No;
            this.optUseDelay.Size = new System.Drawing.Size(317, 15);
            this.optUseDelay.TabIndex = 3;
            this.optUseDelay.TabStop = true;
            this.optUseDelay.Text = "Specify by hours, minutes and seconds before auction ends";
            this.optUseDelay.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.optUseDelay.UseVisualStyleBackColor = false;
            this.optUseDelay.CheckedChanged += new System.EventHandler(this.BidOption_Click);
            // 
            // txtHours
            // 
            this.txtHours.AcceptsReturn = true;
            this.txtHours.Anchor = AnchorStyles.Left;
            this.txtHours.BackColor = System.Drawing.SystemColors.Window;
            this.txtHours.Cursor = Cursors.IBeam;
            this.txtHours.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHours.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHours.Location = new System.Drawing.Point(23, 59);
            this.txtHours.Margin = new Padding(23, 3, 3, 3);
            this.txtHours.MaxLength = 3;
            this.txtHours.Name = "txtHours";
            this.txtHours.RightToLeft = RightToLeft.No;
            this.txtHours.Size = new System.Drawing.Size(25, 21);
            this.txtHours.TabIndex = 4;
            this.txtHours.Text = "0";
            this.txtHours.TextAlign = HorizontalAlignment.Right;
            this.txtHours.Validating += new System.ComponentModel.CancelEventHandler(this.DelayTextBox_Validating);
            // 
            // Label1
            // 
            this.Label1.Anchor = AnchorStyles.Left;
            this.Label1.AutoSize = true;
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Cursor = Cursors.Default;
            this.Label1.FlatStyle = FlatStyle.System;
            this.Label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(51, 63);
            this.Label1.Margin = new Padding(0);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(39, 13);
            this.Label1.TabIndex = 34;
            this.Label1.Text = "Hours,";
            // 
            // txtMinutes
            // 
            this.txtMinutes.AcceptsReturn = true;
            this.txtMinutes.Anchor = AnchorStyles.Left;
            this.txtMinutes.BackColor = System.Drawing.SystemColors.Window;
            this.txtMinutes.Cursor = Cursors.IBeam;
            this.txtMinutes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinutes.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMinutes.Location = new System.Drawing.Point(90, 59);
            this.txtMinutes.Margin = new Padding(0, 3, 3, 3);
            this.txtMinutes.MaxLength = 0;
            this.txtMinutes.Name = "txtMinutes";
            this.txtMinutes.RightToLeft = RightToLeft.No;
            this.txtMinutes.Size = new System.Drawing.Size(25, 21);
            this.txtMinutes.TabIndex = 5;
            this.txtMinutes.Text = "0";
            this.txtMinutes.TextAlign = HorizontalAlignment.Right;
            this.txtMinutes.Validating += new System.ComponentModel.CancelEventHandler(this.DelayTextBox_Validating);
            // 
            // Label2
            // 
            this.Label2.Anchor = AnchorStyles.Left;
            this.Label2.AutoSize = true;
            this.Label2.BackColor = System.Drawing.SystemColors.Control;
            this.Label2.Cursor = Cursors.Default;
            this.Label2.FlatStyle = FlatStyle.System;
            this.Label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Location = new System.Drawing.Point(118, 63);
            this.Label2.Margin = new Padding(0);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = RightToLeft.No;
            this.Label2.Size = new System.Drawing.Size(51, 13);
            this.Label2.TabIndex = 33;
            this.Label2.Text = "Minutes, ";
            // 
            // txtSeconds
            // 
            this.txtSeconds.AcceptsReturn = true;
            this.txtSeconds.Anchor = AnchorStyles.Left;
            this.txtSeconds.BackColor = System.Drawing.SystemColors.Window;
            this.txtSeconds.Cursor = Cursors.IBeam;
            this.txtSeconds.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSeconds.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSeconds.Location = new System.Drawing.Point(169, 59);
            this.txtSeconds.Margin = new Padding(0, 3, 3, 3);
            this.txtSeconds.MaxLength = 0;
            this.txtSeconds.Name = "txtSeconds";
            this.txtSeconds.RightToLeft = RightToLeft.No;
            this.txtSeconds.Size = new System.Drawing.Size(25, 21);
            this.txtSeconds.TabIndex = 6;
            this.txtSeconds.Text = "30";
            this.txtSeconds.TextAlign = HorizontalAlignment.Right;
            this.txtSeconds.Validating += new System.ComponentModel.CancelEventHandler(this.DelayTextBox_Validating);
            // 
            // Label3
            // 
            this.Label3.Anchor = AnchorStyles.Left;
            this.Label3.AutoSize = true;
            this.Label3.BackColor = System.Drawing.SystemColors.Control;
            this.Label3.Cursor = Cursors.Default;
            this.Label3.FlatStyle = FlatStyle.System;
            this.Label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Location = new System.Drawing.Point(197, 63);
            this.Label3.Margin = new Padding(0);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(47, 13);
            this.Label3.TabIndex = 32;
            this.Label3.Text = "Seconds";
            // 
            // chkSaveDefaultSnipeTime
            // 
            this.chkSaveDefaultSnipeTime.AutoSize = true;
            this.chkSaveDefaultSnipeTime.BackColor = System.Drawing.SystemColors.Control;
            this.chkSaveDefaultSnipeTime.Checked = true;
            this.chkSaveDefaultSnipeTime.CheckState = CheckState.Checked;
            this.chkSaveDefaultSnipeTime.Cursor = Cursors.Default;
            this.chkSaveDefaultSnipeTime.FlatStyle = FlatStyle.System;
            this.chkSaveDefaultSnipeTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSaveDefaultSnipeTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkSaveDefaultSnipeTime.Location = new System.Drawing.Point(3, 83);
            this.chkSaveDefaultSnipeTime.Margin = new Padding(3, 0, 3, 0);
            this.chkSaveDefaultSnipeTime.Name = "chkSaveDefaultSnipeTime";
            this.chkSaveDefaultSnipeTime.RightToLeft = RightToLeft.No;
            this.chkSaveDefaultSnipeTime.Size = new System.Drawing.Size(199, 18);
            this.chkSaveDefaultSnipeTime.TabIndex = 7;
            this.chkSaveDefaultSnipeTime.Text = "Keep this as my default snipe time.";
            this.chkSaveDefaultSnipeTime.UseVisualStyleBackColor = false;
            // 
            // optBidLater
            // 
            this.optBidLater.Anchor = AnchorStyles.Left;
            this.optBidLater.AutoSize = true;
            this.optBidLater.BackColor = System.Drawing.SystemColors.Control;
            this.optBidLater.Checked = true;
            this.optBidLater.Cursor = Cursors.Default;
            this.optBidLater.FlatStyle = FlatStyle.System;
            this.optBidLater.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optBidLater.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optBidLater.Location = new System.Drawing.Point(45, 92);
            this.optBidLater.Margin = new Padding(40, 3, 3, 3);
            this.optBidLater.MinimumSize = new System.Drawing.Size(333, 18);
            this.optBidLater.Name = "optBidLater";
            this.optBidLater.RightToLeft = RightToLeft.No;
            this.optBidLater.Size = new System.Drawing.Size(335, 18);
            this.optBidLater.TabIndex = 3;
            this.optBidLater.TabStop = true;
            this.optBidLater.Text = "Place Time Delayed Bid (Snipe!) - Enter Time to place bid below:";
            this.optBidLater.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.optBidLater.UseVisualStyleBackColor = false;
            this.optBidLater.CheckedChanged += new System.EventHandler(this.BidOption_Click);
            // 
            // optBidNow
            // 
            this.optBidNow.Anchor = AnchorStyles.Left;
            this.optBidNow.AutoSize = true;
            this.optBidNow.BackColor = System.Drawing.SystemColors.Control;
            this.optBidNow.Cursor = Cursors.Default;
            this.optBidNow.FlatStyle = FlatStyle.System;
            this.optBidNow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optBidNow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optBidNow.Location = new System.Drawing.Point(45, 68);
            this.optBidNow.Margin = new Padding(40, 3, 3, 3);
            this.optBidNow.MinimumSize = new System.Drawing.Size(129, 14);
            this.optBidNow.Name = "optBidNow";
            this.optBidNow.RightToLeft = RightToLeft.No;
            this.optBidNow.Size = new System.Drawing.Size(129, 18);
            this.optBidNow.TabIndex = 2;
            this.optBidNow.TabStop = true;
            this.optBidNow.Text = "Place Bid Now";
            this.optBidNow.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.optBidNow.UseVisualStyleBackColor = false;
            this.optBidNow.CheckedChanged += new System.EventHandler(this.BidOption_Click);
            // 
            // BidGroupLabel
            // 
            this.BidGroupLabel.Anchor = AnchorStyles.None;
            this.BidGroupLabel.AutoSize = true;
            this.BidGroupLabel.BackColor = System.Drawing.SystemColors.Control;
            this.BidGroupLabel.Cursor = Cursors.Default;
            this.BidGroupLabel.FlatStyle = FlatStyle.System;
            this.BidGroupLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BidGroupLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BidGroupLabel.Location = new System.Drawing.Point(0, 34);
            this.BidGroupLabel.Margin = new Padding(0, 0, 3, 0);
            this.BidGroupLabel.Name = "BidGroupLabel";
            this.BidGroupLabel.RightToLeft = RightToLeft.No;
            this.BidGroupLabel.Size = new System.Drawing.Size(57, 13);
            this.BidGroupLabel.TabIndex = 30;
            this.BidGroupLabel.Text = "Bid Group:";
            this.BidGroupLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCurrencyWarning
            // 
            this.lblCurrencyWarning.BackColor = System.Drawing.SystemColors.Control;
            this.lblCurrencyWarning.Cursor = Cursors.Default;
            this.lblCurrencyWarning.FlatStyle = FlatStyle.System;
            this.lblCurrencyWarning.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrencyWarning.ForeColor = System.Drawing.Color.Red;
            this.lblCurrencyWarning.Location = new System.Drawing.Point(0, 0);
            this.lblCurrencyWarning.Margin = new Padding(0);
            this.lblCurrencyWarning.MaximumSize = new System.Drawing.Size(228, 0);
            this.lblCurrencyWarning.MinimumSize = new System.Drawing.Size(200, 45);
            this.lblCurrencyWarning.Name = "lblCurrencyWarning";
            this.lblCurrencyWarning.RightToLeft = RightToLeft.No;
            this.lblCurrencyWarning.Size = new System.Drawing.Size(228, 45);
            this.lblCurrencyWarning.TabIndex = 1;
            this.lblCurrencyWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCurrencyWarning.TextChanged += new System.EventHandler(this.Label_TextChanged);
            // 
            // lblQuantity
            // 
            this.lblQuantity.Anchor = AnchorStyles.Right;
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.BackColor = System.Drawing.SystemColors.Control;
            this.lblQuantity.Cursor = Cursors.Default;
            this.lblQuantity.FlatStyle = FlatStyle.System;
            this.lblQuantity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuantity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblQuantity.Location = new System.Drawing.Point(264, 7);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.RightToLeft = RightToLeft.No;
            this.lblQuantity.Size = new System.Drawing.Size(53, 13);
            this.lblQuantity.TabIndex = 28;
            this.lblQuantity.Text = "Quantity:";
            this.lblQuantity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMinimumBid
            // 
            this.lblMinimumBid.Anchor = AnchorStyles.Right;
            this.lblMinimumBid.AutoSize = true;
            this.lblMinimumBid.BackColor = System.Drawing.SystemColors.Control;
            this.lblMinimumBid.Cursor = Cursors.Default;
            this.lblMinimumBid.FlatStyle = FlatStyle.System;
            this.lblMinimumBid.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinimumBid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMinimumBid.Location = new System.Drawing.Point(63, 4);
            this.lblMinimumBid.Margin = new Padding(3, 0, 0, 0);
            this.lblMinimumBid.Name = "lblMinimumBid";
            this.lblMinimumBid.RightToLeft = RightToLeft.No;
            this.lblMinimumBid.Size = new System.Drawing.Size(56, 13);
            this.lblMinimumBid.TabIndex = 27;
            this.lblMinimumBid.Text = "(Min. Bid:)";
            // 
            // lblPassword2
            // 
            this.lblPassword2.Anchor = AnchorStyles.Right;
            this.lblPassword2.AutoSize = true;
            this.lblPassword2.BackColor = System.Drawing.SystemColors.Control;
            this.lblPassword2.Cursor = Cursors.Default;
            this.lblPassword2.FlatStyle = FlatStyle.System;
            this.lblPassword2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPassword2.Location = new System.Drawing.Point(214, 61);
            this.lblPassword2.Name = "lblPassword2";
            this.lblPassword2.RightToLeft = RightToLeft.No;
            this.lblPassword2.Size = new System.Drawing.Size(103, 13);
            this.lblPassword2.TabIndex = 26;
            this.lblPassword2.Text = "Re-enter Password:";
            this.lblPassword2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAmount
            // 
            this.lblAmount.Anchor = AnchorStyles.None;
            this.lblAmount.AutoSize = true;
            this.lblAmount.BackColor = System.Drawing.SystemColors.Control;
            this.lblAmount.Cursor = Cursors.Default;
            this.lblAmount.FlatStyle = FlatStyle.System;
            this.lblAmount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAmount.Location = new System.Drawing.Point(4, 7);
            this.lblAmount.Margin = new Padding(0, 0, 3, 0);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.RightToLeft = RightToLeft.No;
            this.lblAmount.Size = new System.Drawing.Size(48, 13);
            this.lblAmount.TabIndex = 25;
            this.lblAmount.Text = "Max Bid:";
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPassword1
            // 
            this.lblPassword1.Anchor = AnchorStyles.Right;
            this.lblPassword1.AutoSize = true;
            this.lblPassword1.BackColor = System.Drawing.SystemColors.Control;
            this.lblPassword1.Cursor = Cursors.Default;
            this.lblPassword1.FlatStyle = FlatStyle.System;
            this.lblPassword1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPassword1.Location = new System.Drawing.Point(233, 34);
            this.lblPassword1.Name = "lblPassword1";
            this.lblPassword1.RightToLeft = RightToLeft.No;
            this.lblPassword1.Size = new System.Drawing.Size(84, 13);
            this.lblPassword1.TabIndex = 20;
            this.lblPassword1.Text = "eBay Password:";
            this.lblPassword1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUserID
            // 
            this.lblUserID.Anchor = AnchorStyles.None;
            this.lblUserID.AutoSize = true;
            this.lblUserID.BackColor = System.Drawing.SystemColors.Control;
            this.lblUserID.Cursor = Cursors.Default;
            this.lblUserID.FlatStyle = FlatStyle.System;
            this.lblUserID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUserID.Location = new System.Drawing.Point(4, 61);
            this.lblUserID.Margin = new Padding(0, 0, 3, 0);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.RightToLeft = RightToLeft.No;
            this.lblUserID.Size = new System.Drawing.Size(49, 13);
            this.lblUserID.TabIndex = 16;
            this.lblUserID.Text = "eBay ID:";
            this.lblUserID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // EndTime
            // 
            this.EndTime.Anchor = AnchorStyles.Top;
            this.EndTime.BackColor = System.Drawing.SystemColors.Control;
            this.EndTime.Cursor = Cursors.Default;
            this.EndTime.FlatStyle = FlatStyle.System;
            this.EndTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EndTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EndTime.Location = new System.Drawing.Point(11, 55);
            this.EndTime.Margin = new Padding(0);
            this.EndTime.MaximumSize = new System.Drawing.Size(450, 0);
            this.EndTime.MinimumSize = new System.Drawing.Size(0, 10);
            this.EndTime.Name = "EndTime";
            this.EndTime.RightToLeft = RightToLeft.No;
            this.EndTime.Size = new System.Drawing.Size(450, 10);
            this.EndTime.TabIndex = 12;
            this.EndTime.Text = "This Auction Ends At ";
            this.EndTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.EndTime.TextChanged += new System.EventHandler(this.Label_TextChanged);
            // 
            // AuctionDescription
            // 
            this.AuctionDescription.Anchor = AnchorStyles.Top;
            this.AuctionDescription.BackColor = System.Drawing.SystemColors.Control;
            this.AuctionDescription.Cursor = Cursors.Default;
            this.AuctionDescription.FlatStyle = FlatStyle.System;
            this.AuctionDescription.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AuctionDescription.ForeColor = System.Drawing.SystemColors.ControlText;
            this.AuctionDescription.Location = new System.Drawing.Point(11, 30);
            this.AuctionDescription.MaximumSize = new System.Drawing.Size(450, 0);
            this.AuctionDescription.MinimumSize = new System.Drawing.Size(0, 25);
            this.AuctionDescription.Name = "AuctionDescription";
            this.AuctionDescription.RightToLeft = RightToLeft.No;
            this.AuctionDescription.Size = new System.Drawing.Size(450, 25);
            this.AuctionDescription.TabIndex = 11;
            this.AuctionDescription.Text = "Description";
            this.AuctionDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.AuctionDescription.UseMnemonic = false;
            this.AuctionDescription.TextChanged += new System.EventHandler(this.Label_TextChanged);
            // 
            // Heading
            // 
            this.Heading.Anchor = AnchorStyles.Top;
            this.Heading.BackColor = System.Drawing.SystemColors.Control;
            this.Heading.Cursor = Cursors.Default;
            this.Heading.FlatStyle = FlatStyle.System;
            this.Heading.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Heading.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Heading.Location = new System.Drawing.Point(11, 5);
            this.Heading.MaximumSize = new System.Drawing.Size(450, 0);
            this.Heading.MinimumSize = new System.Drawing.Size(0, 25);
            this.Heading.Name = "Heading";
            this.Heading.RightToLeft = RightToLeft.No;
            this.Heading.Size = new System.Drawing.Size(450, 25);
            this.Heading.TabIndex = 10;
            this.Heading.Text = "Placing Bid for the Following Auction:";
            this.Heading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Heading.TextChanged += new System.EventHandler(this.Label_TextChanged);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // progress
            // 
            this.progress.Anchor = AnchorStyles.Left;
            this.progress.Location = new System.Drawing.Point(0, 0);
            this.progress.Margin = new Padding(0);
            this.progress.MinimumSize = new System.Drawing.Size(134, 14);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(134, 14);
            this.progress.Style = ProgressBarStyle.Continuous;
            this.progress.TabIndex = 31;
            this.progress.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = AnchorStyles.Top;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblAmount, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.BidGroupLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblUserID, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.MaxBidPanel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboBidGroup, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cboUserID, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblQuantity, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPassword1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblPassword2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtQuantity, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtPassword1, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtPassword2, 3, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 243);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.MinimumSize = new System.Drawing.Size(462, 81);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(462, 81);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // MaxBidPanel
            // 
            this.MaxBidPanel.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.MaxBidPanel.AutoSize = true;
            this.MaxBidPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.MaxBidPanel.Controls.Add(this.txtAmount);
            this.MaxBidPanel.Controls.Add(this.lblMinimumBid);
            this.MaxBidPanel.Location = new System.Drawing.Point(63, 3);
            this.MaxBidPanel.Name = "MaxBidPanel";
            this.MaxBidPanel.Size = new System.Drawing.Size(145, 21);
            this.MaxBidPanel.TabIndex = 0;
            this.MaxBidPanel.WrapContents = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.lblCurrencyWarning, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 1, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(5, 329);
            this.tableLayoutPanel2.Margin = new Padding(0, 5, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(462, 65);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = AnchorStyles.Top;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel3);
            this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(237, 0);
            this.flowLayoutPanel1.Margin = new Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(218, 46);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Left;
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.progress);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new Padding(0);
            this.panel1.MinimumSize = new System.Drawing.Size(130, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(134, 17);
            this.panel1.TabIndex = 34;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = AnchorStyles.Top;
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.cmdOK, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.cmdCancel, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.cmdHelp, 2, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 17);
            this.tableLayoutPanel3.Margin = new Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(218, 29);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // TopTable
            // 
            this.TopTable.AutoSize = true;
            this.TopTable.ColumnCount = 1;
            this.TopTable.ColumnStyles.Add(new ColumnStyle());
            this.TopTable.Controls.Add(this.Heading, 0, 0);
            this.TopTable.Controls.Add(this.AuctionDescription, 0, 1);
            this.TopTable.Controls.Add(this.EndTime, 0, 2);
            this.TopTable.Controls.Add(this.optBidNow, 0, 3);
            this.TopTable.Controls.Add(this.optBidLater, 0, 4);
            this.TopTable.Controls.Add(this.tableLayoutPanel2, 0, 7);
            this.TopTable.Controls.Add(this.tableLayoutPanel1, 0, 6);
            this.TopTable.Controls.Add(this.Frame1, 0, 5);
            this.TopTable.Location = new System.Drawing.Point(0, 0);
            this.TopTable.Margin = new Padding(0);
            this.TopTable.Name = "TopTable";
            this.TopTable.Padding = new Padding(5);
            this.TopTable.RowCount = 8;
            this.TopTable.RowStyles.Add(new RowStyle());
            this.TopTable.RowStyles.Add(new RowStyle());
            this.TopTable.RowStyles.Add(new RowStyle());
            this.TopTable.RowStyles.Add(new RowStyle());
            this.TopTable.RowStyles.Add(new RowStyle());
            this.TopTable.RowStyles.Add(new RowStyle());
            this.TopTable.RowStyles.Add(new RowStyle());
            this.TopTable.RowStyles.Add(new RowStyle());
            this.TopTable.Size = new System.Drawing.Size(472, 399);
            this.TopTable.TabIndex = 0;
            // 
            // BidEntry
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(474, 402);
            this.Controls.Add(this.TopTable);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BidEntry";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosed += new FormClosedEventHandler(this.frmBidEntry_FormClosed);
            this.Load += new System.EventHandler(this.frmBidEntry_Load);
            this.Shown += new System.EventHandler(this.Form_Activate);
            this.Frame1.ResumeLayout(false);
            this.Frame1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.MaxBidPanel.ResumeLayout(false);
            this.MaxBidPanel.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.TopTable.ResumeLayout(false);
            this.TopTable.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Runs when a reload finishes, both for the reload started in Load and for the re-bid
        /// reload started after a failed immediate bid.
        /// </summary>
        private void ItemUpdater_ItemLoaded(object sender, ItemLoadedEventArgs e)
        {
            // This handler is shared with other listeners of the controller. It reacts either to
            // loads tagged "bidEntry" or to any load of this same item number.
            if ((e.UpdateIdentifier == (object)"bidEntry") || (e.Data.Number == mAuc.Number))
            {
                // In the normal path UpdateControlsForItem replaces this text with the currency
                // notice or an empty string, and EnableDisableOK may replace it again, so it stays
                // mainly when the listing has ended or is not an auction.
                lblCurrencyWarning.Text = "Update Complete";
                UpdateControlsForItem();
                this.SetItemInfoVisibility(true);
                // EnableBidControls turns OK on whatever the earlier EnableDisableOK call decided;
                // cmdOK_Click re-runs that check before acting, so an invalid state is still
                // stopped on click.
                this.EnableBidControls();
            }
        }

        /// <summary>
        /// Fills the item-dependent controls from mAuc: description, end time, minimum-bid label,
        /// starting amount, snipe date range and value, currency notice and bid group, then runs
        /// EnableDisableOK. It is called from Load when the item is already fresh, or from
        /// ItemUpdater_ItemLoaded after a reload.
        /// </summary>
        private void UpdateControlsForItem()
        {
            // An ended listing or a non-auction listing closes the dialog right away, so no bid
            // can be entered for it.
            if (mAuc.HasEnded)
            {
                MessageBox.Show("Sorry, this item has closed and is no longer taking bids.", "Item Ended", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Load set a wait cursor, so it is reset before the dialog closes.
                Cursor.Current = Cursors.Default;
                this.Close();
            }
            else if (mAuc.EBayNonAuctionItem)
            {
                MessageBox.Show("Sorry, this is a Non Auction eBay item", "Item Ended", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Cursor.Current = Cursors.Default;
                this.Close();
            }
            else
            {
                // mAuc itself is concatenated, so its ToString result forms the first part of the
                // description line.
                AuctionDescription.Text = mAuc + " - " + mAuc.Description;
                // The three format strings give the weekday name, a month/day/two-digit-year date
                // and a 12-hour time with seconds. The zone wording is fixed text, and no time
                // conversion is done here.
                EndTime.Text = "This Listing Ends on " + mAuc.EndTime.ToString("dddd") + ", " + mAuc.EndTime.ToString("M/d/yy") + " at " + mAuc.EndTime.ToString("h:mm:ss tt") + " US Pacific Coast Time";

                // Amounts in US currency are shown with a dollar sign and grouped digits. Other
                // currency symbols are prefixed, with a space added unless the symbol ends in "$".
                if (mAuc.AuctionCurrency.Contains("US"))
                {
                    // N2 groups thousands with the current culture's separators; in an en-US
                    // culture a minimum of 1234.5 shows as 1,234.50.
                    lblMinimumBid.Text = "(Min. Bid: $" + mAuc.MinimumBid.ToString("N2") + ")";
                }
                else
                {
                    if(mAuc.AuctionCurrency.EndsWith("$"))
                    { 
                        // A symbol ending in "$" is joined with no space, so "AU $" and 12.5 give
                        // "AU $12.50".
                        lblMinimumBid.Text = "(Min. Bid: " + mAuc.AuctionCurrency + mAuc.MinimumBid.ToString("0.00") + ")";
                    }
                    else
                    {
                        // Here the format string supplies the space itself, so "EUR" and 12.5 give
                        // "EUR 12.50".
                        lblMinimumBid.Text = "(Min. Bid: " + mAuc.AuctionCurrency + mAuc.MinimumBid.ToString(" 0.00") + ")";
                    }
                }

                // A previous bid amount is offered again only when it still meets the current
                // minimum.
                if (mAuc.MyBidAmount >= mAuc.MinimumBid && !mAuc.Description.Contains("AS Test Auction"))
                {
                    // The amount goes in as N2 text, which BidAmountValid and cmdOK_Click parse
                    // back with the current culture first. Listings whose description contains the
                    // test-auction text always start at the minimum.
                    txtAmount.Text = mAuc.MyBidAmount.ToString("N2");
                }
                else
                {
                    txtAmount.Text = mAuc.MinimumBid.ToString("N2");
                }

                // When the end time equals DateTime.MinValue the range and value setup is skipped
                // and the date picker keeps its current value.
                if (mAuc.EndTime > DateTime.MinValue)
                {
                    try
                    {
                        // The picker is bounded by the current eBay time and one second before the
                        // listing ends. A snipe date chosen here therefore cannot fall after the
                        // close.
                        dtpSnipeDate.MinDate = ZalreTec.TimeSynchronizer.EbayTime;
                        // If the listing ends before the current eBay time, MaxDate would fall
                        // below MinDate, which the picker refuses with an exception; the catch
                        // below handles it.
                        dtpSnipeDate.MaxDate = mAuc.EndTime.AddSeconds(-1);

                        // This chooses the initial snipe date from the saved default lead time. It
                        // tries the full lead time first, then only its minutes and seconds, then
                        // only its seconds, and stops at the first candidate that is still later
                        // than the current eBay time. A lead time under one second puts the picker
                        // one second after MinDate.
                        if (Settings.Default.DefaultSnipeTime.TotalSeconds < 1)
                        {
                            dtpSnipeDate.Value = dtpSnipeDate.MinDate.AddSeconds(1);
                        }
                        else if (dtpSnipeDate.MinDate < mAuc.EndTime.Subtract(Settings.Default.DefaultSnipeTime))
                        {
                            // With plenty of time left, a saved lead of 0:05:00 puts the snipe
                            // exactly five minutes before the end.
                            dtpSnipeDate.Value = mAuc.EndTime.Subtract(Settings.Default.DefaultSnipeTime);
                        }
                        else if (dtpSnipeDate.MinDate < mAuc.EndTime.Subtract(new TimeSpan(0, Settings.Default.DefaultSnipeTime.Minutes, Settings.Default.DefaultSnipeTime.Seconds)))
                        {
                            // When minutes and seconds are both zero, this candidate equals the
                            // end time and would lie past MaxDate, so one second after MinDate is
                            // used instead.
                            if (Settings.Default.DefaultSnipeTime.Minutes == 0 && Settings.Default.DefaultSnipeTime.Seconds == 0)
                            {
                                dtpSnipeDate.Value = dtpSnipeDate.MinDate.AddSeconds(1);
                            }
                            else
                            {
                                // Worked example: end 12:00:00, lead 1:02:03, eBay time 11:30:00.
                                // The full lead gives 10:57:57, which is not after MinDate;
                                // minutes and seconds alone give 11:57:57, which is, so the picker
                                // gets 11:57:57.
                                dtpSnipeDate.Value = mAuc.EndTime.Subtract(new TimeSpan(0, Settings.Default.DefaultSnipeTime.Minutes, Settings.Default.DefaultSnipeTime.Seconds));
                            }
                        }
                        else if (dtpSnipeDate.MinDate < mAuc.EndTime.Subtract(new TimeSpan(0, 0, Settings.Default.DefaultSnipeTime.Seconds)) && dtpSnipeDate.MaxDate > mAuc.EndTime.Subtract(new TimeSpan(0, 0, Settings.Default.DefaultSnipeTime.Seconds)))
                        {
                            // Same guard for the seconds-only candidate: zero seconds would put
                            // the value at the end time, beyond MaxDate.
                            if (Settings.Default.DefaultSnipeTime.Seconds == 0)
                            {
                                dtpSnipeDate.Value = dtpSnipeDate.MinDate.AddSeconds(1);
                            }
                            else
                            {
                                // Worked example: end 12:00:00, lead 0:10:20, eBay time 11:55:00.
                                // The first two candidates are both 11:49:40 and too early; the
                                // seconds-only candidate 11:59:40 is after MinDate and before
                                // MaxDate 11:59:59, so it is used.
                                dtpSnipeDate.Value = mAuc.EndTime.Subtract(new TimeSpan(0, 0, Settings.Default.DefaultSnipeTime.Seconds));
                            }
                        }
                        else
                        {
                            // No part of the lead time fits before the listing ends, so the snipe
                            // is set to the earliest allowed moment.
                            dtpSnipeDate.Value = dtpSnipeDate.MinDate;
                        }

                    }
                    catch (Exception)
                    {
                        // If any of the assignments above throws (for instance because a computed
                        // value falls outside the picker's MinDate..MaxDate range), the picker
                        // falls back to the midpoint of its allowed window. With a window of 600
                        // seconds, the value lands 300 seconds after MinDate.
                        decimal totSeconds = new decimal(dtpSnipeDate.MaxDate.Subtract(dtpSnipeDate.MinDate).TotalSeconds / 2);
                        // decimal.ToInt32 truncates toward zero, so a window of 601 seconds gives
                        // 300.5 and then 300.
                        int x = decimal.ToInt32(totSeconds);
                        dtpSnipeDate.Value = dtpSnipeDate.MinDate.AddSeconds(x);
                    }
                }
                // Both pickers carry the same full DateTime. The date part is later read from
                // dtpSnipeDate and the time part from dtpSnipeTime.
                dtpSnipeTime.Value = dtpSnipeDate.Value;

                // No currency notice is shown only when the listing is in US currency and both the
                // country and preferred site settings are US.
                if (mAuc.AuctionCurrency.Contains("US") && Settings.Default.Country == 1 && Settings.Default.PreferredEbaySite.Equals("US"))
                {
                    // currencyWarning is not assigned in this branch, so it keeps its earlier
                    // value, which is empty unless a previous call stored a notice.
                    lblCurrencyWarning.Text = "";
                }
                else
                {
                    string strCurrency;
                    strCurrency = mAuc.AuctionCurrency;

                    // The tests run in order and the first match wins. "US" is tested before "C",
                    // and "CHF" exactly before Contains("C"), so "CHF" reaches the Swiss branch
                    // while any other code containing a capital C, such as "CAD", reaches the
                    // Canadian one.
                    if (strCurrency.Contains("US"))
                    {
                        lblCurrencyWarning.Text = "You are bidding in US Dollars";
                    }
                    else if (strCurrency.Equals("CHF"))
                    {
                        lblCurrencyWarning.Text = "You are bidding in Swiss Francs";
                    }
                    else if (strCurrency.Contains("C"))
                    {
                        lblCurrencyWarning.Text = "You are bidding in Canadian Dollars";
                    }
                    else if (strCurrency.Equals("GBP"))
                    {
                        lblCurrencyWarning.Text = "You are bidding in British Pounds";
                    }
                    else if (strCurrency.Equals("DM"))
                    {
                        lblCurrencyWarning.Text = "You are bidding in German Marks";
                    }
                    else if (strCurrency.Equals("AU $") || strCurrency.Equals("AUD"))
                    {
                        lblCurrencyWarning.Text = "You are bidding in Australian Dollars";
                    }
                    else if (strCurrency.Equals("NLG"))
                    {
                        lblCurrencyWarning.Text = "You are bidding in New Zealand Dollars";
                    }
                    else if (strCurrency.Equals("ITL"))
                    {
                        lblCurrencyWarning.Text = "You are bidding in Italian Lira";
                    }
                    else if (strCurrency.Equals("FRF"))
                    {
                        lblCurrencyWarning.Text = "You are bidding in French Francs";
                    }
                    else if (strCurrency.Equals("JPY"))
                    {
                        lblCurrencyWarning.Text = "You are bidding in Japanese Yen";
                    }
                    else if (strCurrency.Equals("EUR") || strCurrency.Equals("ERO"))
                    {
                        lblCurrencyWarning.Text = "You are bidding in European Euros";
                    }
                    else if (strCurrency.Equals("SGD"))
                    {
                        lblCurrencyWarning.Text = "You are bidding in Singapore Dollars";
                    }
                    else if (strCurrency.Equals("IEP"))
                    {
                        lblCurrencyWarning.Text = "You are bidding in Irish Punts";
                    }
                    else if (strCurrency.Equals("IEP"))
                    {
                        lblCurrencyWarning.Text = "You are bidding in Irish Punts";
                    }
                    else if (strCurrency.Equals("RMB"))
                    {
                        lblCurrencyWarning.Text = "You are bidding in Chinese Renminbi";
                    }
                    else if (strCurrency.Equals("NT$"))
                    {
                        lblCurrencyWarning.Text = "You are bidding in New Taiwan Dollars";
                    }
                    else if (strCurrency.Equals("INR"))
                    {
                        lblCurrencyWarning.Text = "You are bidding in Indian Rupees";
                    }
                    else
                    {
                        // Codes with no branch of their own show the raw code text, so "SEK" gives
                        // "You are bidding in SEK".
                        lblCurrencyWarning.Text = "You are bidding in " + mAuc.AuctionCurrency;
                    }

                    // The notice is kept so that the validators can restore it after clearing
                    // their own messages from the same label.
                    currencyWarning = lblCurrencyWarning.Text;
                }
                Cursor.Current = Cursors.Default;

                // A row already in a group shows that group's name; otherwise the "(none)" text
                // set during Load stays in the box.
                if (mAuc.InBidGroup)
                {
                    this.cboBidGroup.Text = mAuc.Group.Name;
                }

                // By now mblnLoading has been cleared, so the full validation runs here and may
                // write its own message over the currency notice.
                EnableDisableOK();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Only failures for this dialog's item are acted on. Each matching failure shows a reason
        /// and then closes the dialog, so a failed load never leaves the form open with disabled
        /// inputs.
        /// </summary>
        private void ItemUpdater_ItemLoadFailed(object sender, ItemLoadFailedEventArgs e)
        {
            // The event carries a number that is converted with ToString for the comparison with
            // the row's Number.
            if (e.ItemNumber.ToString() != mAuc.Number)
            {
                return;
            }
            switch (e.FailureReason)
            {
                case ItemLoadFailureReason.ItemNotListed:
                    MessageBox.Show("This item appears to no longer be listed.", "Item Not Found", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case ItemLoadFailureReason.CaptchaBlocked:
                    MessageBox.Show("Machine access to this item has been temporarily blocked", "Item Blocked", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case ItemLoadFailureReason.WebFailure:
                    MessageBox.Show("This item failed to load due to an internet connection failure", "Internet Failure", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                default:
                    MessageBox.Show("This item could not be loaded at this time.", "Update Failure", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Only failures outside the three named reasons are logged; the named ones
                    // just show their message.
                    Logger.LogError(MethodInfo.GetCurrentMethod(), "Load of item " + e.ItemNumber + " failed");

                    break;
            }
            Cursor.Current = Cursors.Default;
            this.Close();
        }

        /// <summary>
        /// This getter has side effects: it sets or clears the picker errors and rewrites the
        /// shared message label.
        /// </summary>
        public bool SnipeTimeValid
        {
            get
            {
                // The snipe moment is rebuilt from the date of one picker and the time of the
                // other, to whole seconds.
                DateTime snipeDateTime = new DateTime(dtpSnipeDate.Value.Year, dtpSnipeDate.Value.Month, dtpSnipeDate.Value.Day, dtpSnipeTime.Value.Hour, dtpSnipeTime.Value.Minute, dtpSnipeTime.Value.Second);
                // The end moment itself counts as too late: with an end of 12:00:00, 11:59:59
                // passes and 12:00:00 fails.
                if (snipeDateTime >= mAuc.EndTime)
                {
                    // The same end-time wording as the EndTime label is rebuilt here for the error
                    // messages.
                    string auctionEndTime = mAuc.EndTime.ToString("dddd") + ", " + mAuc.EndTime.ToString("M/d/yy") + " at " + mAuc.EndTime.ToString("h:mm:ss tt") + " US Pacific Coast Time";
                    // When the chosen date is already past the end date, the error is attached to
                    // the date picker. Otherwise the time of day is what is too late, and the
                    // error goes on the time picker.
                    if (mAuc.EndTime.Date < dtpSnipeDate.Value.Date)
                    {
                        errorProvider.SetError(dtpSnipeDate, "Bid date must be before auction ends on " + auctionEndTime);
                        lblCurrencyWarning.Text = "Bid date must be before auction ends on " + auctionEndTime;
                        errorProvider.SetError(dtpSnipeTime, "");
                    }
                    else
                    {
                        errorProvider.SetError(dtpSnipeTime, "Bid time must be before auction ends on " + auctionEndTime);
                        errorProvider.SetError(dtpSnipeDate, "");
                        lblCurrencyWarning.Text = "Bid time must be before auction ends on " + auctionEndTime;
                    }
                    return false;
                }
                else
                {
                    errorProvider.SetError(dtpSnipeTime, "");
                    errorProvider.SetError(dtpSnipeDate, "");
                    // EnableDisableOK calls this before BidAmountValid, so a later amount error
                    // still replaces the restored notice.
                    lblCurrencyWarning.Text = currencyWarning;
                    return true;
                }
            }
        }

        /// <summary>
        /// All three boxes are parsed before any result is returned, so every bad box gets its own
        /// error marker. The message label ends up showing the last failure found.
        /// </summary>
        public bool SnipeDelayValid
        {
            get
            {
                int hours = 0;
                int minutes = 0;
                int seconds = 0;
                bool valid = true;

                // Int32.TryParse accepts a leading minus sign, so negative entries pass this
                // parsing stage.
                if (!Int32.TryParse(txtSeconds.Text.Trim(), out seconds))
                {
                    errorProvider.SetError(txtSeconds, "Invalid value in the seconds time delay text box");
                    lblCurrencyWarning.Text = "Invalid value in the seconds time delay text box";
                    valid = false;
                }
                else
                {
                    errorProvider.SetError(txtSeconds, "");
                }

                if (!Int32.TryParse(txtMinutes.Text.Trim(), out minutes))
                {
                    errorProvider.SetError(txtMinutes, "Invalid value in the minutes time delay text box");
                    lblCurrencyWarning.Text = "Invalid value in the minutes time delay text box";
                    valid = false;
                }
                else
                {
                    errorProvider.SetError(txtMinutes, "");
                }

                if (!Int32.TryParse(txtHours.Text.Trim(), out hours))
                {
                    errorProvider.SetError(txtHours, "Invalid value in the hours time delay text box");
                    lblCurrencyWarning.Text = "Invalid value in the hours time delay text box";
                    // Only the hours failure disables OK directly here; EnableDisableOK disables
                    // it anyway whenever this property returns false.
                    cmdOK.Enabled = false;
                    valid = false;
                }
                else
                {
                    errorProvider.SetError(txtHours, "");
                }

                if (valid)
                {
                    // TimeSpan normalizes overflowing parts, so 0 hours, 90 minutes and 30 seconds
                    // become 1:30:30; the boxes need not stay below 60.
                    TimeSpan delay = new TimeSpan(hours, minutes, seconds);

                    // A total delay of two seconds or less is checked more closely. A zero-second
                    // part makes the delay invalid. One or two seconds only raises a warning and
                    // still counts as valid.
                    if (delay.TotalSeconds <= 2)
                    {
                        // delay.Seconds is the seconds component, not the total. For 0:00:00 the
                        // delay is rejected; for 0:00:02 only the warning is shown.
                        if (delay.Seconds == 0)
                        {
                            errorProvider.SetError(txtSeconds, "The snipe time delay needs to be longer than 0 seconds");
                            lblCurrencyWarning.Text = "The snipe time delay needs to be longer than 0 seconds";
                            valid = false;
                        }
                        else
                        {
                            errorProvider.SetError(txtSeconds, "Snipe might not have enough time to execute");
                            lblCurrencyWarning.Text = "Snipe might not have enough time to execute";
                        }
                    }
                    else
                    {
                        // The currency notice is restored only on the longer-delay path; after a
                        // short-delay warning, the warning text stays on the label.
                        lblCurrencyWarning.Text = currencyWarning;
                        errorProvider.SetError(txtSeconds, "");
                    }
                }
                return valid;
            }
        }

        /// <summary>
        /// This becomes true only after an immediate bid finishes with a result that closes the
        /// dialog. Saving a delayed bid does not set it.
        /// </summary>
        public bool SnipePlaced
        {
            get
            {
                return _snipePlaced;
            }
        }

        private void _bidder_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // The bar's range is set to 0..100 in cmdOK_Click, and a ProgressBar throws when Value
            // is set outside its Minimum..Maximum range.
            this.progress.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Handles the end of an immediate bid: it shows a message for the result, applies the
        /// result to the row, then either closes with OK or gets the form ready for another
        /// attempt.
        /// </summary>
        private void _bidder_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The flag is cleared first, so Cancel closes the form again from this point on.
            this.snipeInProgress = false;
            this.progress.Visible = false;
            lblCurrencyWarning.Text = "";
            // The worker is expected to return a Bid. If it does not, result is null and the next
            // line throws.
            Bid result = e.Result as Bid;
            // The row is taken from the Bid, not from mAuc; the bid-group message and
            // UpdateWithBidResult both use this row.
            AuctionsDataSet.AuctionRow auction = result.Auction;

            // DiscoverResult yields the single bidresult value that every branch below tests.
            bidresult bidResult = result.DiscoverResult();
            string message = "";

            if (bidResult == bidresult.BID_PLACED_AS_HIGH_BID)
            {
                message = "Bid successfully placed - You are the high bidder!";
            }
            else if (bidResult == bidresult.BID_PLACED_BUT_OUT_BID)
            {
                message = "Bid successfully placed but you were immediately outbid.";
            }
            else if (bidResult == bidresult.RESERVE_NOT_MET)
            {
                message = "Bid successfully place but the reserve was not met.";
            }
            else if (bidResult == bidresult.INVALID_BID_AMOUNT)
            {
                message = "Bid placement failed due to invalid bid amount.  This is usually due to a bid below next bid increment.";
            }
            else if (bidResult == bidresult.INVALID_PASSWORD_OR_USERID)
            {
                message = "Bid placement failed due to unknown user or incorrect password";
            }
            else if (bidResult == bidresult.AUCTION_ENDED)
            {
                message = "Bid placement failed because the auction has already ended.";
            }
            else if (bidResult == bidresult.AUCTION_ENDED_BUY_IT_NOW)
            {
                message = "Bid placement failed because the auction has ended early with a \"Buy It Now\" purchase.";
            }
            else if (bidResult == bidresult.UNKNOWN_ERROR)
            {
                message = "Bid placement could not be confirmed due to an unexpected response from eBay. Please check the auction's Bid History page to see if your bid was placed.";
            }
            else if (bidResult == bidresult.USER_NOT_REGISTERED)
            {
                message = "Bid placement failed due to passed userid is not registered.";
            }
            else if (bidResult == bidresult.UNABLE_TO_CONNECT)
            {
                // A lost connection gets its own dialog. The message text is then emptied, so the
                // box shown below carries only the timing line.
                MessageBox.Show("Unable to place bid. Your computer does not appear to be connected to the Internet.", "Connection Problem", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                message = "";
            }
            else if (bidResult == bidresult.BIDDER_BLOCKED)
            {
                message = "Bid placement failed because the seller has blocked this bidder from bidding on their auctions.";
            }
            else if (bidResult == bidresult.BIDDER_COUNTRY_BLOCKED)
            {
                message = "Bid placement failed because the seller has blocked bidders from user's country or specific location from bidding on their auctions.";
            }
            else if (bidResult == bidresult.PRE_APPROVAL_REQUIRED)
            {
                message = "Bid placement failed because the seller requires pre-approval from prospective bidders.";
            }
            else if (bidResult == bidresult.ACCOUNT_SUSPENDED)
            {
                message = "Bid placement failed because eBay reports the bidder account was suspended or registration blocked.";
            }
            else if (bidResult == bidresult.OPERATION_TIMEOUT)
            {
                message = "Bid placement failed because the operation timed out waiting for a reply from eBay.";
            }
            else if (bidResult == bidresult.MUST_HAVE_PAYPAL)
            {
                message = "Bid placement failed because the seller requires bidders to have a linked PayPal account.";
            }
            else if (bidResult == bidresult.BUYING_ACTIVITY_LIMIT_REACHED)
            {
                message = "Bid placement failed because eBay reports 'Buying Activity Limit Reached'. See http://pages.ebay.com/help/policies/activity-limits.html";
            }
            else if (bidResult == bidresult.CREDIT_CARD_REQUIRED)
            {
                message = "Bid placement failed because eBay reports the seller requires that bidders have a credit card on file or present card info must be updated.";
            }
            else if (bidResult == bidresult.BID_EXCEEDED_BIN)
            {
                message = "Bid placement failed because eBay reports the bid amount exceeded the Buy It Now price.";
            }
            else if (bidResult == bidresult.BUYER_REQUIREMENT_MAX_PURCHASES_EXCEEDED)
            {
                message = "Bid placement failed because eBay reports the seller limits the number of purchases a given buyer can make over a certain number of days (usually 10).";
            }
            else if (bidResult == bidresult.BUYER_REQUIREMENT_UNPAID_ITEM_STRIKES)
            {
                message = "Bid placement failed because eBay reports the seller blocks bids from users with multiple unpaid item strikes in past 30 days.";
            }
            else if (bidResult == bidresult.AUCTION_LOST)
            {
                message = "You have lost the auction. View the auction's bid history page for more information.";
            }
            else if (bidResult == bidresult.SHIPPING_RESTRICTION_BLOCKED)
            {
                message = "The bid failed due to the seller not allowing shipment to your location.";
            }
            else if (bidResult == bidresult.BID_GROUP_CANCELLED)
            {
                // This branch reads auction.Group.Name, so it needs the row to still have its
                // group set.
                message = "Bid for auction " + auction.Number + " is stalled due to a previous bid in the bid group '" + auction.Group.Name + "' having a winning bid.";
            }

            // USER_CANCELLED shows no message. Every other result gets a duration line appended,
            // and that line is never empty, so the IsNullOrEmpty check below always passes.
            if (bidResult != bidresult.USER_CANCELLED)
            {
                // A result with no matching branch above keeps an empty message, so only the
                // timing line is shown for it.
                message = message + Environment.NewLine + "The bid operation took ";

                // The duration is shown only in whole seconds, and only when the end time is after
                // the start time. For example, a start of 10:00:00.2 and an end of 10:00:03.9
                // reports 3 seconds.
                if (mAuc.MyBidOperationStart < mAuc.MyBidOperationEnd)
                {
                    message = message + (int)mAuc.MyBidOperationEnd.Subtract(mAuc.MyBidOperationStart).Duration().TotalSeconds + " seconds.";
                }
                else
                {
                    message = message + "less than one second.";
                }

                if (!String.IsNullOrEmpty(message))
                {
                    MessageBox.Show(message, "", MessageBoxButtons.OK);
                }
            }

            // The auction row is updated with the result before the form decides whether to stay
            // open or close.
            auction.UpdateWithBidResult(result);

            // For these results the dialog stays open so the user can bid again. Any other result
            // is treated as final: the form closes with OK and SnipePlaced returns true.
            if (bidResult == bidresult.USER_CANCELLED
                || bidResult == bidresult.BID_PLACED_BUT_OUT_BID
                || bidResult == bidresult.RESERVE_NOT_MET
                || bidResult == bidresult.INVALID_BID_AMOUNT
                || bidResult == bidresult.BID_EXCEEDED_BIN
                || bidResult == bidresult.INVALID_PASSWORD_OR_USERID
                )
            {
                // The child controls are set here, but they stay unusable until EnableBidControls
                // turns Frame1 and the mode buttons back on, either right below or after the
                // reload.
                if (optBidLater.Checked)
                {
                    optUseTime.Enabled = true;
                    optUseDelay.Enabled = true;
                    if (optUseTime.Checked)
                    {
                        dtpSnipeTime.Enabled = true;
                        dtpSnipeDate.Enabled = true;
                        txtHours.Enabled = false;
                        txtMinutes.Enabled = false;
                        txtSeconds.Enabled = false;
                        chkSaveDefaultSnipeTime.Enabled = false;
                    }
                    else
                    {
                        txtHours.Enabled = true;
                        txtMinutes.Enabled = true;
                        txtSeconds.Enabled = true;
                        chkSaveDefaultSnipeTime.Enabled = true;
                    }
                }
                else
                {
                    optUseTime.Enabled = false;
                    optUseDelay.Enabled = false;
                }

                // These failures depend on the current price, so the item is reloaded.
                // ItemUpdater_ItemLoaded then re-enables the controls once the fresh data arrives.
                if(bidResult == bidresult.BID_PLACED_BUT_OUT_BID
                || bidResult == bidresult.RESERVE_NOT_MET
                || bidResult == bidresult.INVALID_BID_AMOUNT
                || bidResult == bidresult.BID_EXCEEDED_BIN)
                {
                    // Only the caption changes; the same click handler runs on the next press.
                    this.cmdOK.Text = "&Re-Bid";
                    lblCurrencyWarning.Text = "Updating Item " + mAuc.Number;
                    // The "bidEntry" tag lets ItemUpdater_ItemLoaded recognize this reload.
                    _itemsController.ItemUpdater.LoadItem(mAuc, "bidEntry"); // reload auction item
                }
                else if(bidResult == bidresult.INVALID_PASSWORD_OR_USERID || bidResult == bidresult.USER_CANCELLED)
                {
                    // Credential failures and cancellation do not need fresh item data, so the
                    // controls are enabled at once and focus returns to the user ID.
                    this.EnableBidControls();
                    // The amount is reset to the row's current minimum, not to the amount that was
                    // just tried.
                    txtAmount.Text = mAuc.MinimumBid.ToString("N2");
                    // Focus goes to the ID box with its text selected, so a corrected ID can be
                    // typed straight over it.
                    this.cboUserID.Focus();
                    this.cboUserID.SelectAll();
                    this.cmdOK.Text = "&Re-Bid";
                    this.EnableBidControls();
                }
            }
            else
            {
                // Final results include failures such as AUCTION_ENDED or ACCOUNT_SUSPENDED, so
                // SnipePlaced being true does not by itself mean a bid was accepted.
                _snipePlaced = true;
                Cursor.Current = Cursors.Default;
                this.Visible = false;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Prepares the form before it is shown. It disables the inputs and fills quantity, ID and
        /// password, the delay boxes and the bid-group list from the row and settings, selects
        /// delayed mode with a relative lead, and then either starts an item reload or fills the
        /// item data at once.
        /// </summary>
        private void frmBidEntry_Load(object sender, EventArgs e)
        {
            try
            {
                // While this flag is set, EnableDisableOK and cboUserID_Click return early. This
                // keeps the control changes made during setup from running validation or
                // overwriting passwords.
                mblnLoading = true;
                Cursor.Current = Cursors.WaitCursor;
                // The item details stay hidden until the item data is filled, either by this
                // method's last step or by ItemUpdater_ItemLoaded.
                SetItemInfoVisibility(false);
                DisableBidControls();

                // A leftover UIID from an earlier bid is cleared before a new bid is set up.
                if (!mAuc.MyBidUIID.Trim().Equals(""))
                {
                    Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Clearing existing uiid of " + mAuc.MyBidUIID, LogCategory.SettingUpBid);
                    // This changes the row itself, not just the form, and the change remains even
                    // if the dialog is later cancelled.
                    mAuc.MyBidUIID = "";
                }

                // A saved quantity of 0 or 1 both show as "1".
                if (mAuc.MyBidQuantity > 1)
                {
                    txtQuantity.Text = mAuc.MyBidQuantity.ToString();
                }
                else
                {
                    txtQuantity.Text = "1";
                }

                // Quantity can only be edited on multi-quantity listings.
                if (mAuc.Quantity > 1)
                {
                    txtQuantity.Enabled = true;
                }
                else
                {
                    txtQuantity.Enabled = false;
                    // The disabled box takes the form's background colour, so it reads as
                    // inactive.
                    txtQuantity.BackColor = this.BackColor;
                }
                int intUser = 0;

                // The rows are read once into EbayIDs for the password lookups; the loop below
                // calls GetEbayIdRows again to fill the list.
                AccountsDataSet.EbayIdRow[] EbayIDs = _accountController.CurrentUser.GetEbayIdRows();

                foreach (AccountsDataSet.EbayIdRow ebayID in _accountController.CurrentUser.GetEbayIdRows())
                {
                    // cboUserID is Sorted, so items are placed alphabetically as they are added
                    // and list positions do not follow EbayIDs positions; passwords are therefore
                    // matched by name in a separate search.
                    cboUserID.Items.Add(ebayID.Username);
                }
                // A previous bid's ID and password are restored only when both are present. An ID
                // that is not among the stored accounts is put in as free text.
                if (!mAuc.MyBidUserID.Trim().Equals("") && mAuc.MyBidPassword.Trim() != "")
                {
                    intUser = 0;
                    // The loop stops at the first entry equal to the trimmed saved ID; running off
                    // the end leaves intUser equal to the item count.
                    for (; !((intUser > cboUserID.Items.Count - 1)); intUser++)
                    {
                        if ((string)cboUserID.Items[intUser] == mAuc.MyBidUserID.Trim()) break;
                    }
                    if (intUser > cboUserID.Items.Count - 1)
                    {
                        cboUserID.SelectedIndex = -1;
                        // Setting the text raises TextChanged and SelectedIndexChanged, but both
                        // handlers return early while loading.
                        cboUserID.Text = mAuc.MyBidUserID.Trim();
                    }
                    else
                    {
                        cboUserID.SelectedIndex = intUser;
                    }
                    intUser = 0;
                    // This second search matches the displayed text against EbayIDs, whose order
                    // does not depend on the sorted list.
                    for (; intUser < (EbayIDs.Length); intUser++)
                    {
                        if (cboUserID.Text == EbayIDs[intUser].Username) break;
                    }
                    // If no stored account matched, the password saved with the row fills both
                    // boxes; otherwise the stored account's password does.
                    if (intUser > cboUserID.Items.Count - 1)
                    {
                        txtPassword1.Text = mAuc.MyBidPassword.Trim();
                        txtPassword2.Text = mAuc.MyBidPassword.Trim();
                    }
                    else
                    {
                        txtPassword1.Text = EbayIDs[intUser].Password;
                        txtPassword2.Text = EbayIDs[intUser].Password;
                    }
                }
                else
                {
                    // Otherwise the current user's default eBay ID is preselected, with its stored
                    // password.
                    if (_accountController.CurrentUser.DefaultEbayId != null)
                    {
                        intUser = 0;
                        for (; !((intUser > cboUserID.Items.Count - 1)); intUser++)
                        {
                            if (cboUserID.Items[intUser].ToString() == _accountController.CurrentUser.DefaultEbayId.Username) break;
                        }
                        cboUserID.SelectedIndex = intUser;
                        intUser = 0;
                        for (; intUser < (EbayIDs.Length); intUser++)
                        {
                            if (cboUserID.Text == EbayIDs[intUser].Username) break;
                        }
                        txtPassword1.Text = EbayIDs[intUser].Password;
                        txtPassword2.Text = EbayIDs[intUser].Password;
                    }else
                    {
                        cboUserID.SelectedIndex = -1;
                    }
                }

                // Whole days in the saved lead time are folded into the hours box. One day and
                // three hours shows as 27.
                txtHours.Text = (Settings.Default.DefaultSnipeTime.Hours + Settings.Default.DefaultSnipeTime.Days * 24).ToString();
                // Minutes and seconds are TimeSpan components, so a saved lead of 90 seconds shows
                // as 1 and 30.
                txtMinutes.Text = Settings.Default.DefaultSnipeTime.Minutes.ToString();
                txtSeconds.Text = Settings.Default.DefaultSnipeTime.Seconds.ToString();
                this.Text = "Place eBay Bid";
                Heading.Text = "Placing Bid for the Following eBay Item:";
                AuctionDescription.ForeColor = System.Drawing.Color.Red;

                // "(none)" is the no-group placeholder. cboBidGroup_Enter clears it when the box
                // gets focus, and cboBidGroup_Validating puts it back when the box is left empty.
                cboBidGroup.Text = "(none)";

                if (ModMain.Instance.Groups != null)
                {
                    // Completed groups are left out of the list, in line with
                    // cboBidGroup_Validating, which refuses them when typed.
                    foreach (BidGroup group in ModMain.Instance.Groups)
                    {
                        if (!group.Completed) { cboBidGroup.Items.Add(group.Name); }
                    }
                }

                // Delayed bidding with a relative lead time is the starting mode. Setting these
                // buttons raises BidOption_Click while loading is still true, so no validation
                // runs yet.
                optBidLater.Checked = true;
                this.optBidLater.Focus();
                this.optUseDelay.Checked = true;
                this.optUseDelay.Focus();
                dtpSnipeTime.Enabled = false;
                dtpSnipeDate.Enabled = false;

                // The two option buttons get the same fit-to-text height adjustment that
                // Label_TextChanged applies to labels.
                ModMain.AdjustHeight(this.optUseTime);
                ModMain.AdjustHeight(this.optUseDelay);

                // Cleared before the item fill below, so the EnableDisableOK call inside
                // UpdateControlsForItem validates for real.
                mblnLoading = false;

                // When the caller has not refreshed the item, the dialog waits for the
                // asynchronous load. The item details stay hidden and the controls disabled until
                // ItemLoaded or ItemLoadFailed fires.
                if (!_itemUpdated)
                {
                    lblCurrencyWarning.Text = "Updating Item " + mAuc.Number;
                    _itemsController.ItemUpdater.LoadItem(mAuc, "bidEntry");
                }
                else
                {
                    this.SetItemInfoVisibility(true);
                    this.UpdateControlsForItem();
                    this.EnableBidControls();
                }
            }
            catch (Exception ex)
            {
                // The flag is reset on failure too, so later handlers do not keep returning early.
                mblnLoading = false;
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Container for designer components such as the ErrorProvider, created in
        /// InitializeComponent and disposed in Dispose.
        /// </summary>
        System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Dispose managed resources.
                if (components != null)
                {
                    components.Dispose();
                }   
            }
            // The controller outlives this form. Unhooking the handlers stops it from calling into
            // a disposed dialog.
            _itemsController.ItemLoaded -= new ZalreTec.ItemLoadedEventHandler(this.ItemUpdater_ItemLoaded);
            _itemsController.ItemLoadFailed -= new ItemLoadFailedEventHandler(this.ItemUpdater_ItemLoadFailed);
            base.Dispose(disposing);
        }


        private void cboBidGroup_Enter(object sender, System.EventArgs e)
        {
            // The placeholder is cleared so a name can be typed directly; cboBidGroup_Validating
            // restores it if nothing is entered.
            if (cboBidGroup.Text.Trim() == "(none)") cboBidGroup.Text = "";
        }

        /// <summary>
        /// Selecting a stored ID fills both password boxes from the matching account. Free-typed
        /// names are handled by the empty catch below.
        /// </summary>
        private void cboUserID_Click(object sender, EventArgs e)
        {
            int intUser = 0;

            try
            {
                if (mblnLoading)
                {
                    // During Load the ID and passwords are set directly, so this handler must not
                    // overwrite them then.
                    return;
                }
                AccountsDataSet.EbayIdRow[] EbayIDs = _accountController.CurrentUser.GetEbayIdRows();
                intUser = 0;
                for (; intUser < (_accountController.CurrentUser.EBayIDCount); intUser++)
                {
                    if (EbayIDs[intUser].Username == cboUserID.Text) break;
                }
                txtPassword1.Text = Convert.ToString(EbayIDs[intUser].Password);
                txtPassword2.Text = Convert.ToString(EbayIDs[intUser].Password);
                EnableDisableOK();
            }
            catch (Exception)
            {
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // While a bid is running, Cancel asks the Bidder to stop instead of closing. The
                // outcome still arrives in _bidder_RunWorkerCompleted.
                if (snipeInProgress)
                {
                    this.snipeInProgress = false;
                    this._bidder.CancelBid(mAuc.Bid);
                    this.progress.Visible = false;
                    lblCurrencyWarning.Text = "";
                    return;
                }
                // A Cancel result tells the caller that nothing was set up or placed.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Reads the three delay boxes, treating text that does not parse as 0, and stores the lead
        /// time as the new default when it differs.
        /// </summary>
        private void SaveDefaultSnipeTime()
        {
            int hours = 0;
            Int32.TryParse(txtHours.Text, out hours);
            int minutes = 0;
            Int32.TryParse(txtMinutes.Text, out minutes);
            int seconds = 0;
            Int32.TryParse(txtSeconds.Text, out seconds);
            // The default is written only when it differs from the stored one. An all-zero entry
            // whose minutes and seconds match the stored value is also treated as unchanged.
            if (!(minutes == Settings.Default.DefaultSnipeTime.Minutes && seconds == Settings.Default.DefaultSnipeTime.Seconds && (hours == Settings.Default.DefaultSnipeTime.Hours || ((seconds == 0) && (minutes == 0) && (hours == 0)))))
            {
                // Hours above 23 become whole days in the TimeSpan: 27 hours saves as one day and
                // three hours, which Load turns back into 27.
                Settings.Default.DefaultSnipeTime = new TimeSpan(hours, minutes, seconds);
                // Settings.Default.Save persists the user setting, so later dialogs start from
                // this lead time.
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Commits the form to the row. After validation it copies the amount, ID, password and
        /// quantity into mAuc, then either schedules a pending delayed bid and closes, or starts an
        /// immediate bid and stays open for the result.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {

            // The whole input state is re-checked first, because OK can be triggered from the
            // AcceptButton even when a field change has not yet refreshed its enabled state.
            if (!this.EnableDisableOK()) 
                return;
            DateTime snipeDateTime = DateTime.MinValue;

            Logger.LogInformation(MethodInfo.GetCurrentMethod(), "About to create bid", LogCategory.SettingUpBid);
            try
            {
                // The password checks come after EnableDisableOK and can show message boxes and
                // move focus.
                if (!ValidatePassword())
                {
                    return;
                }
                // The checkbox is enabled only in delay mode, so the default is saved only from
                // the hours, minutes and seconds boxes.
                if (this.chkSaveDefaultSnipeTime.Enabled && chkSaveDefaultSnipeTime.Checked)
                {
                    SaveDefaultSnipeTime();
                }
 
                Decimal d = new Decimal(0);
                // The amount is parsed with the current culture first and then with the invariant
                // culture. This lets text already formatted as "N2" in either style parse.
                if( !Decimal.TryParse(this.txtAmount.Text, out d))
                    Decimal.TryParse(this.txtAmount.Text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out d);
                // If both parses fail d stays 0, but EnableDisableOK has just required an amount
                // that parses and meets the minimum.
                mAuc.MyBidAmount = d;


                mAuc.MyBidUserID = cboUserID.Text.Trim();
                // Only the first box is copied; ValidatePassword has already required the second
                // box to match it.
                mAuc.MyBidPassword = txtPassword1.Text.Trim();
                // The quantity box has already passed txtQuantity_Validating, but Int32.Parse
                // still throws on empty or non-numeric text. That exception lands in the catch
                // below and closes the form.
                mAuc.MyBidQuantity = Int32.Parse(txtQuantity.Text.Trim());
                // A delayed bid is only recorded and saved here; nothing is sent now. An immediate
                // bid runs on the background Bidder, and its outcome arrives in
                // _bidder_RunWorkerCompleted.
                if (!this.optBidNow.Checked) // Setup bid for later
                {
                    TimeSpan sinceEndTime;
                    if (this.optUseTime.Checked)
                    {
                        Logger.LogInformation(MethodInfo.GetCurrentMethod(), " Using explicit date and time to set snipe time.", LogCategory.SettingUpBid);
                        // Built the same way as in SnipeTimeValid, so the moment saved is the one
                        // that was validated.
                        snipeDateTime = new DateTime(dtpSnipeDate.Value.Year, dtpSnipeDate.Value.Month, dtpSnipeDate.Value.Day, dtpSnipeTime.Value.Hour, dtpSnipeTime.Value.Minute, dtpSnipeTime.Value.Second);
                    }
                    else
                    {
                        uint hours;
                        uint minutes;
                        uint seconds;
                        // This path uses unsigned parsing, so a negative value in any box falls
                        // back to a five-minute lead.
                        if (UInt32.TryParse(this.txtHours.Text, out hours) && UInt32.TryParse(this.txtMinutes.Text, out minutes) && UInt32.TryParse(this.txtSeconds.Text, out seconds))
                        {
                            sinceEndTime = new TimeSpan((int)hours, (int)minutes, (int)seconds);
                        }
                        else
                        {
                            Logger.LogError(MethodInfo.GetCurrentMethod(), "Validation failed on time before snipe entry, defaulting to 5 minutes");
                            sinceEndTime = new TimeSpan(0, 5, 0);
                        }
                        Logger.LogInformation(MethodInfo.GetCurrentMethod(), " Using relative time to set snipe time: " + sinceEndTime.TotalSeconds + " seconds from end time.", LogCategory.SettingUpBid);
                        // A relative lead is measured back from the listing's end time, which is
                        // in eBay time. For example, an end of 12:00:00 with a lead of 0:00:30
                        // gives 11:59:30.
                        snipeDateTime = mAuc.EndTime.Subtract(sinceEndTime);
                    }
                    // The scheduled moment is in eBay time; the log line below converts it to the
                    // computer's local time only for display.
                    mAuc.MyBidWhenToPlace = snipeDateTime;
                    mAuc.BidStatus = "PENDING";

                    // Joining a bid group is resolved by name. The stored group name is
                    // lower-cased, while the lookup uses the text as typed.
                    if (!String.IsNullOrEmpty(this.cboBidGroup.Text.Trim()) && this.cboBidGroup.Text.Trim() != "(none)")
                    {
                        // The row is also added to the group's own item list, so the link exists
                        // in both directions.
                        mAuc.Group = ModMain.Instance.GetBidGroup(this.cboBidGroup.Text.Trim());
                        mAuc.Group.AddItem(mAuc);
                        mAuc.MyBidGroup = this.cboBidGroup.Text.Trim().ToLower();

                    }
                    else
                    {
                        // Choosing no group clears any earlier group reference and name on the
                        // row.
                        mAuc.Group = null;
                        mAuc.MyBidGroup = "";
                    }

                    
                    Logger.LogInformation(MethodInfo.GetCurrentMethod(), (mAuc.MyBidStatus == "BIDGROUPSTALLED" ? "This is a STALLED bid of the bid group '" + mAuc.MyBidGroup + "', to be placed at " : "This will be a PENDING bid to be placed at ") + mAuc.MyBidWhenToPlace + " eBay time on item " + mAuc.Number, LogCategory.SettingUpBid);
                    Logger.LogInformation(MethodInfo.GetCurrentMethod(), "(" + TimeSynchronizer.FromEbayTimeToComputerTime(mAuc.MyBidWhenToPlace).ToString("M-d-yy h:mm:ss tt") + " your computer's local time) in the amount of " + mAuc.MyBidAmount.ToString("#,########.00") + " for a quantity of " + mAuc.MyBidQuantity + " using eBay ID " + mAuc.MyBidUserID.Trim(), LogCategory.SettingUpBid);
                    Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Auction is scheduled to end at " + mAuc.EndTime + " eBay time.", LogCategory.SettingUpBid);
                    if (mAuc.InBidGroup)
                    {
                        Logger.LogInformation(MethodInfo.GetCurrentMethod(), "This snipe will be part of bid group '" + mAuc.MyBidGroup + "'", LogCategory.SettingUpBid);
                    }
                    // The pending bid is persisted before the dialog closes with OK.
                    _itemsController.Save();
                    Cursor.Current = Cursors.Default;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    return;

                }
                else
                {
                    // An immediate bid is stamped with the current eBay time as its placement
                    // moment.
                    mAuc.MyBidWhenToPlace = TimeSynchronizer.EbayTime;
                    Cursor.Current = Cursors.WaitCursor;
                    // The inputs stay disabled while the worker runs; they come back through the
                    // retry path in _bidder_RunWorkerCompleted or the reload it starts.
                    DisableBidControls();
                    this.progress.Visible = true;
                    this.progress.Maximum = 100;
                    this.progress.Minimum = 0;
                    Logger.LogInformation(MethodInfo.GetCurrentMethod(), "About to create an immediate bid", LogCategory.SettingUpBid);
                    // This flag switches Cancel from closing the form to cancelling the running
                    // bid.
                    this.snipeInProgress = true;
                    lblCurrencyWarning.Text = "Currently Placing Bid";
                    // The result is not read here; progress and the outcome arrive through the
                    // Bidder events hooked in the constructor.
                    this._bidder.StartBid(mAuc.Bid);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
                Cursor.Current = Cursors.Default;
                // Any exception while committing closes the form without setting a DialogResult.
                Close();
            }
        }

        /// <summary>
        /// The two methods below switch the whole input area together. The OK button's enabled
        /// state here is later refined by EnableDisableOK.
        /// </summary>
        private void DisableBidControls()
        {
            this.optBidNow.Enabled = false;
            this.optBidLater.Enabled = false;
            this.Frame1.Enabled = false;
            // Disabling the layout panel disables every field inside it: amount, quantity, group,
            // ID and both passwords.
            this.tableLayoutPanel1.Enabled = false;
            this.cmdOK.Enabled = false;
            // cmdCancel is not touched, so it stays usable while a bid runs.
            this.cmdHelp.Enabled = false;
        }

        private void EnableBidControls()
        {
            this.optBidNow.Enabled = true;
            this.optBidLater.Enabled = true;
            this.Frame1.Enabled = true;
            this.tableLayoutPanel1.Enabled = true;
            this.cmdOK.Enabled = true;
            this.cmdHelp.Enabled = true;
        }

        private void cmdHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Help is reached by sending F1 to the focused control, which hands it to whatever
                // help handling the application has set up.
                SendKeys.SendWait("{F1}");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Wired to the Shown event, so it runs once after the form first appears.
        /// </summary>
        private void Form_Activate(object sender, EventArgs e)
        {
            try
            {
                // Only the row's saved status is checked; the warning does not stop a new bid from
                // being set up.
                if (mAuc.MyBidStatus.Trim().Equals("PENDING"))
                {
                    MessageBox.Show("You already have a pending bid set up for this item." + Environment.NewLine + "If you set up a new pending bid it will replace the " + Environment.NewLine + "existing pending bid.",
                        "Pending Bid Already Set Up", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Focus moves to the amount, whose Enter handler selects all of its text.
                this.txtAmount.Focus();
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// This is wired to three radio buttons and runs once for each change of checked state.
        /// Switching to bid-now saves the typed group name and shows "(none)". Switching back to
        /// bid-later restores the saved name.
        /// </summary>
        private void BidOption_Click(object sender, System.EventArgs e)
        {
            // optBidNow and optBidLater share TopTable as their container while optUseTime and
            // optUseDelay sit in Frame1's panel, so they form two separate radio groups; a switch
            // between time and delay is seen only through optUseDelay's event.
            if (optBidLater.Checked == true)
            {
                cboBidGroup.Enabled = true;
                // PreviousBidGroup is set only when switching to bid-now, so this restores the
                // name the user had before that switch.
                if (PreviousBidGroup != null)
                {
                    cboBidGroup.Text = PreviousBidGroup;
                    PreviousBidGroup = null;
                }
                optUseDelay.Enabled = true;
                optUseTime.Enabled = true;
                if (this.optUseDelay.Checked)
                {
                    dtpSnipeTime.Enabled = false;
                    dtpSnipeDate.Enabled = false;
                    txtHours.Enabled = true;
                    txtHours.BackColor = System.Drawing.Color.White;
                    txtMinutes.Enabled = true;
                    txtMinutes.BackColor = System.Drawing.Color.White;
                    txtSeconds.Enabled = true;
                    txtSeconds.BackColor = System.Drawing.Color.White;
                    chkSaveDefaultSnipeTime.Enabled = true;
                    this.txtSeconds.Focus();
                    // Markers on the now-disabled pickers are cleared so stale errors do not stay
                    // on inactive controls.
                    errorProvider.SetError(dtpSnipeTime, "");
                    errorProvider.SetError(dtpSnipeDate, "");
                }
                else
                {
                    dtpSnipeTime.Enabled = true;
                    dtpSnipeDate.Enabled = true;
                    txtHours.Enabled = false;
                    txtHours.BackColor = this.BackColor;
                    txtMinutes.Enabled = false;
                    txtMinutes.BackColor = this.BackColor;
                    txtSeconds.Enabled = false;
                    txtSeconds.BackColor = this.BackColor;
                    chkSaveDefaultSnipeTime.Enabled = false;
                    this.dtpSnipeTime.Focus();
                    errorProvider.SetError(txtSeconds, "");
                    errorProvider.SetError(txtHours, "");
                    errorProvider.SetError(txtMinutes, "");
                }
            }
            else if (this.optBidNow.Checked == true)
            {
                dtpSnipeTime.Enabled = false;
                dtpSnipeDate.Enabled = false;
                optUseTime.Enabled = false;
                optUseDelay.Enabled = false;
                txtHours.Enabled = false;
                txtHours.BackColor = this.BackColor;
                txtMinutes.Enabled = false;
                txtMinutes.BackColor = this.BackColor;
                txtSeconds.Enabled = false;
                txtSeconds.BackColor = this.BackColor;
                chkSaveDefaultSnipeTime.Enabled = false;
                // The null check keeps a second bid-now event from overwriting the saved name with
                // "(none)".
                if (PreviousBidGroup == null)
                {
                    PreviousBidGroup = cboBidGroup.Text;
                }
                cboBidGroup.Text = "(none)";
                cboBidGroup.Enabled = false;
                errorProvider.SetError(dtpSnipeTime, "");
                errorProvider.SetError(dtpSnipeDate, "");
                errorProvider.SetError(txtSeconds, "");
                errorProvider.SetError(txtHours, "");
                errorProvider.SetError(txtMinutes, "");
            }
            else
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), "Radio buttons in incorrect state");
            }
            // The shared label is reset to the currency notice before revalidation, which may then
            // write a new message.
            lblCurrencyWarning.Text = currencyWarning;
            EnableDisableOK();
        }

        private void txtAmount_GotFocus(object sender, System.EventArgs e)
        {
            txtAmount.SelectAll();
        }

        private void txtPassword1_Change(object sender, System.EventArgs e)
        {
            EnableDisableOK();
        }

        private void txtPassword1_GotFocus(object sender, System.EventArgs e)
        {
            txtPassword1.SelectAll();
        }

        private void txtPassword2_Change(object sender, System.EventArgs e)
        {
            EnableDisableOK();
        }

        private void txtPassword2_GotFocus(object sender, System.EventArgs e)
        {
            txtPassword2.SelectAll();
        }

        private void txtQuantity_GotFocus(object sender, System.EventArgs e)
        {
            txtQuantity.SelectAll();
        }

        /// <summary>
        /// This is the single gate for the OK button. It returns false, and leaves OK disabled, for
        /// a non-auction item, an ended item, an invalid snipe time or delay, an invalid amount, or
        /// an empty ID or password.
        /// </summary>
        private bool EnableDisableOK()
        {
            try
            {
                if (this.mblnLoading)
                {
                    // Returning without touching cmdOK lets Load change controls freely; OK keeps
                    // the state DisableBidControls gave it.
                    return false;
                }

                // A TimeRemaining of minus one day marks a listing that is not an auction.
                if (mAuc.TimeRemaining == TimeSpan.Parse("-1"))
                {
                    lblCurrencyWarning.Text = mAuc + " is not an auction";
                    cmdOK.Enabled = false;
                    return false;
                }
                // The comparison uses the synchronized eBay clock, not the computer clock.
                if (mAuc.EndTime < TimeSynchronizer.EbayTime)
                {
                    lblCurrencyWarning.Text = mAuc + " has ended";
                    cmdOK.Enabled = false;
                    return false;
                }

                if (this.optBidLater.Checked)
                {
                    // Only the snipe option that is currently selected is validated, so errors
                    // from the other option are not raised.
                    if( (this.optUseTime.Checked && this.SnipeTimeValid) || ( this.optUseDelay.Checked && this.SnipeDelayValid)) 
                        cmdOK.Enabled = true; 
                    else
                    {
                        cmdOK.Enabled = false;
                        return false;
                    }
                }
                // Bid-now mode skips the snipe checks and comes straight here. BidAmountValid runs
                // first in the chain, so its reformatting and possible high-amount question happen
                // even when the ID or passwords are empty.
                if (this.BidAmountValid && (!String.IsNullOrEmpty(cboUserID.Text.Trim()) && !String.IsNullOrEmpty(txtPassword1.Text.Trim()) && !String.IsNullOrEmpty(txtPassword2.Text.Trim())))
                {
                    cmdOK.Enabled = true;
                }
                else
                {
                    cmdOK.Enabled = false;
                    return false;
                }
                return cmdOK.Enabled;
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
                // An exception returns false but leaves cmdOK in whatever state it had.
                return false;
            }
        }

        /// <summary>
        /// Shows or hides the three header labels together; they are hidden during load so their
        /// design-time text is not seen while the item loads.
        /// </summary>
        private void SetItemInfoVisibility(bool visible)
        {
            Heading.Visible = visible;
            AuctionDescription.Visible = visible;
            EndTime.Visible = visible;
        }

        private void cboUserID_Change(object sender, System.EventArgs e)
        {
            // Typing in the box re-evaluates OK, since an empty ID disables it.
            EnableDisableOK();
        }

        private void cboUserID_GotFocus(object sender, System.EventArgs e)
        {
            cboUserID.SelectAll();
        }

        private void txtAmount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The event is never cancelled, so focus can leave an invalid amount; the error marker
            // and the disabled OK report it instead.
            this.EnableDisableOK();
        }

        /// <summary>
        /// Shared by all three delay boxes; the sender is cast to TextBox, so this handler must
        /// only be wired to text boxes.
        /// </summary>
        private void DelayTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An emptied delay box is turned back to "0" so that parsing still succeeds.
            if (String.IsNullOrEmpty(((TextBox)sender).Text.Trim()))
            {
                ((TextBox)sender).Text = "0";
            }
            this.EnableDisableOK();
        }



        /// <summary>
        /// Called only from cmdOK_Click, after EnableDisableOK has confirmed that both boxes are
        /// non-empty.
        /// </summary>
        private bool ValidatePassword()
        {
            bool isvalid = false;

            // Passwords are rejected when the first box holds the item number or when the two
            // boxes differ. The comparison is case-sensitive.
            if (txtPassword1.Text == mAuc.Number)
            {
                // A password equal to the item number is refused outright, while the same case for
                // the user ID only raises a warning.
                MessageBox.Show("You have entered the item number where your eBay password goes. You don't need to enter the item number anywhere on this screen.", "eBay Password", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtPassword1.Focus();
                isvalid = false;
                return isvalid;
            }
            else if (String.Compare(txtPassword1.Text, txtPassword2.Text) != 0)
            {
                MessageBox.Show("The two password entries you typed do not match.  You need to enter the same password in both boxes.", "eBay Password Entries Don't Match", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtPassword1.Focus();
                isvalid = false;
                return isvalid;
            }
            return true;
        }

        private void cboBidGroup_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // "(none)" is a display placeholder, not a real group, and is refused as typed input.
            // An empty entry is turned back into the placeholder.
            if (cboBidGroup.Text.Trim() == "(none)")
            {
                e.Cancel = true;
                cboBidGroup.SelectAll();
                errorProvider.SetError(cboBidGroup, "'(none)' is an invalid bid group name");
                lblCurrencyWarning.Text = "'(none)' is an invalid bid group name";
            }
            else
            {
                if (!String.IsNullOrEmpty(cboBidGroup.Text.Trim()))
                {
                    // A group that has already won an auction cannot take new bids.
                    if (ModMain.Instance.GroupExists(cboBidGroup.Text.Trim()))
                    {
                        // An unknown name is accepted here; this handler only refuses the
                        // placeholder and known groups that are completed.
                        if (ModMain.Instance.GetBidGroup(cboBidGroup.Text.Trim()).Completed)
                        {
                            e.Cancel = true;
                            cboBidGroup.SelectAll();
                            errorProvider.SetError(cboBidGroup, "The Bid Group name \"" + cboBidGroup.Text + "\" has already been used to win an auction in the currently open auctions list.  You need to either use a different Bid Group name or remove the auction from the list that was won using the bid group name");
                            lblCurrencyWarning.Text = "The Bid Group name \"" + cboBidGroup.Text + "\" has already been used to win an auction in the currently open auctions list.";
                            return;
                        }
                    }
                }
                else cboBidGroup.Text = "(none)";
                // Clearing the marker also covers the case where the placeholder was just put
                // back.
                errorProvider.SetError(cboBidGroup, "");
                lblCurrencyWarning.Text = currencyWarning;
            }
        }

        /// <summary>
        /// Wired to both pickers, so a change to either the date or the time part rebuilds the
        /// combined moment.
        /// </summary>
        private void dtpSnipeTime_ValueChanged(object sender, EventArgs e)
        {
            DateTime snipeDateTime = new DateTime(dtpSnipeDate.Value.Year, dtpSnipeDate.Value.Month, dtpSnipeDate.Value.Day, dtpSnipeTime.Value.Hour, dtpSnipeTime.Value.Minute, dtpSnipeTime.Value.Second);
            // Errors are only cleared here, never set. Setting them is left to SnipeTimeValid,
            // which EnableDisableOK calls.
            if (snipeDateTime < mAuc.EndTime)
            {
                errorProvider.SetError(dtpSnipeTime, "");
                errorProvider.SetError(dtpSnipeDate, "");
            }
            // EnableDisableOK checks SnipeTimeValid only when time mode is selected, so picker
            // changes in other modes just recheck the remaining fields.
            EnableDisableOK();
        }
        /// <summary>
        /// Checks the amount text and normalizes it to N2; it can also show a Yes/No dialog, so
        /// reading it has visible side effects.
        /// </summary>
        private bool BidAmountValid
        {
            get
            {

                Decimal amount;
                // The amount must parse in the current or the invariant culture and be at least
                // the listing's minimum bid.
                if ((!Decimal.TryParse(txtAmount.Text, out amount) && !Decimal.TryParse(txtAmount.Text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out amount)) || (amount < mAuc.MinimumBid))
                {
                    // Empty text fails both parses and lands here, as does any amount below the
                    // minimum: with a minimum of 10.00, 9.99 fails and 10 passes as 10.00.
                    errorProvider.SetError(txtAmount, "Bid amount must be a decimal value greater than or equal to the minimum bid");
                    lblCurrencyWarning.Text = "Bid amount must be a decimal value greater than or equal to the minimum bid";
                    return false;
                }
                else
                {
                    // Reformatting the text raises no Validating event. The stored text is
                    // normalized for the later parse in cmdOK_Click.
                    txtAmount.Text = amount.ToString("N2"); // Standardize the display format and change what is stored on the remaining checks
                    // The threshold is a fixed number compared in the listing's own currency; no
                    // conversion is applied.
                    if (amount >= 15000)
                    {
                        // The high-amount question is asked at most once per dialog. The first
                        // answer is reused on every later validation.
                        if (!this.HighBidWarningShown)
                        {
                            DialogResult result = MessageBox.Show("For bids of $15,000 or higher eBay requires the ID being used to have already provided eBay with extra validation information.  If you have already done this then the bid should go through.  If you have not then the bid will fail.  Do you wish to go forward with this bid amount?", "Bid may be too high!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            this.HighBidWarningShown = true;
                            this.HighBidAmountWarningAccepted = (result == System.Windows.Forms.DialogResult.Yes ? true : false);
                        }
                        if (!this.HighBidAmountWarningAccepted)
                        {
                            errorProvider.SetError(txtAmount, "Bid must be $15,000 or lower according");
                            lblCurrencyWarning.Text = "Bid must be $15,000 or lower according";
                            return false;
                        }
                        else
                        {
                            this.HighBidAmountWarningAccepted = true;
                            errorProvider.SetError(txtAmount, "");
                            lblCurrencyWarning.Text = currencyWarning;
                            return true;
                        }
                    }
                    else
                    {
                        lblCurrencyWarning.Text = currencyWarning;
                        errorProvider.SetError(txtAmount, "");
                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// Holds the group text saved when switching to bid-now; null means nothing is saved.
        /// </summary>
        private String PreviousBidGroup;

        /// <summary>
        /// UInt32.TryParse rejects "-1" and "1.5"; with a listing quantity of 3, "4" fails and "3"
        /// passes. On single-quantity listings the box is disabled and never gets focus, so this
        /// check does not run and the text set in Load stands.
        /// </summary>
        private void txtQuantity_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            uint result;

            // A quantity must be a positive integer no larger than the listing's available
            // quantity. Cancelling keeps focus in the box until it is fixed.
            if (!UInt32.TryParse(txtQuantity.Text, out result) || result == 0)
            {
                e.Cancel = true;
                txtQuantity.SelectAll();
                errorProvider.SetError(txtQuantity, "Quantity must be an integer value greater than 0");
                lblCurrencyWarning.Text = "Quantity must be an integer value greater than 0";
            }
            else if (result > mAuc.Quantity)
            {
                e.Cancel = true;
                txtQuantity.SelectAll();
                errorProvider.SetError(txtQuantity, "Quantity specified exceeds quantity available");
                lblCurrencyWarning.Text = "Quantity specified exceeds quantity available";
            }
            else
            {
                errorProvider.SetError(txtQuantity, "");
                lblCurrencyWarning.Text = currencyWarning;
            }
        }

        private void cboUserID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An item number typed as the user ID only produces a warning and is not blocked,
            // because it could be a real numeric ID. IDs that contain spaces are refused.
            if (cboUserID.Text.Trim() == mAuc.Number)
            {
                // Whichever button closes the message, the handler goes on the same way, and focus
                // may still leave the box.
                MessageBox.Show("You have entered the item number where your eBay user ID goes. You don't need to enter the item number anywhere on this screen.", "eBay User ID", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                errorProvider.SetError(cboUserID, "You have entered the item number where your eBay user ID goes. Please enter your eBay user ID unless this number is your eBay user ID");
            }
            else if (cboUserID.Text.Trim().Contains(" "))
            {
                e.Cancel = true;
                cboUserID.SelectAll();
                errorProvider.SetError(cboUserID, "eBay User IDs can not contain spaces");
                lblCurrencyWarning.Text = "eBay User IDs can not contain spaces";
            }
            else
            {
                errorProvider.SetError(cboUserID, "");
                lblCurrencyWarning.Text = currencyWarning;
            }
        }

        private void frmBidEntry_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Resets any wait cursor left by Load or cmdOK_Click, whichever way the dialog
                // closed.
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Labels whose text can change are resized to fit, which lets the auto-sizing layout grow
        /// or shrink around them.
        /// </summary>
        private void Label_TextChanged(object sender, EventArgs e)
        {
            // The cast with "as" gives null for a sender that is not a Label; InitializeComponent
            // wires this handler only to labels.
            Label sentLabel = sender as Label;
            ModMain.AdjustHeight(sentLabel);
        }

       
    }
}
