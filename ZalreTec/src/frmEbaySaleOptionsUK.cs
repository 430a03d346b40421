/*
 * Collects the eBay UK listing options and costs used to track profit on an auction, and passes
 * them through the shared ModMain.Instance.gProfitTrackingInfo. Form_Load first pauses the
 * auctions list's refresh timer. It then fills the controls from the selected auction row when the
 * shared info already marks profit tracking, and from saved application settings otherwise. While
 * the dialog is open, the radio handlers keep the vehicle box and the slideshow and supersize
 * boxes enabled only under their parent choice, and each text box filters keys and fills empty
 * text with a default. OK validates the input, copies every control into the shared info,
 * optionally stores it as defaults, writes back to the selected row when editing, and saves the
 * item collection. Cancel resets the shared info instead, and closing restarts the timer only if
 * this form paused it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
namespace ZalreTec
{
	public class frmEbaySaleOptionsUK : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code

		private System.Windows.Forms.CheckBox chkApplyVAT;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdHelp;
		private System.Windows.Forms.PictureBox Picture2;
		/// <summary>
		/// optStandardAuction and optEbayMotors are both children of Picture2, which makes them one
		/// radio group separate from the other option sets.
		/// </summary>
		private System.Windows.Forms.RadioButton optStandardAuction;
		private System.Windows.Forms.RadioButton optEbayMotors;
		/// <summary>
		/// Starts disabled in the designer. Only optEbayMotors_Click enables it, and
		/// optStandardAuction_Click disables and clears it again.
		/// </summary>
		private System.Windows.Forms.CheckBox chkVehicle;
		private System.Windows.Forms.TextBox txtUnitsSold;
		private System.Windows.Forms.TextBox txtInitialQuantity;
		private System.Windows.Forms.CheckBox chkSaveSettings;
		private System.Windows.Forms.GroupBox Frame2;
		private System.Windows.Forms.PictureBox Picture3;
		/// <summary>
		/// The three gallery radios sit in Picture3, so they form their own group and exactly one
		/// of them is checked.
		/// </summary>
		private System.Windows.Forms.RadioButton optGalleryNone;
		private System.Windows.Forms.RadioButton optGalleryPicturePreview;
		private System.Windows.Forms.RadioButton optGalleryFeatured;
		private System.Windows.Forms.TextBox txtDuration;
		private System.Windows.Forms.GroupBox Frame3;
		private System.Windows.Forms.PictureBox Picture4;
		private System.Windows.Forms.CheckBox chkBuyItNow;
		/// <summary>
		/// optListedOnce and optListedTwice are the only radios in Picture4. The check boxes beside
		/// them do not affect their grouping.
		/// </summary>
		private System.Windows.Forms.RadioButton optListedTwice;
		private System.Windows.Forms.RadioButton optListedOnce;
		private System.Windows.Forms.CheckBox chkHomePageFeatured;
		private System.Windows.Forms.CheckBox chkHighLighted;
		private System.Windows.Forms.CheckBox chkBold;
		private System.Windows.Forms.CheckBox chkFeaturedPlus;
		private System.Windows.Forms.CheckBox chkScheduledListing;
		private System.Windows.Forms.CheckBox chkGiftIcon;
		private System.Windows.Forms.CheckBox chkListingDesigner;
		private System.Windows.Forms.CheckBox chkSubTitle;
		private System.Windows.Forms.Label Label8;
		private System.Windows.Forms.GroupBox Frame1;
		private System.Windows.Forms.PictureBox Picture1;
		/// <summary>
		/// Slideshow and supersize start disabled. They become usable only through
		/// optPicLayoutStandard_Click or optPicLayoutPicturePack_Click while the standard layout is
		/// checked.
		/// </summary>
		private System.Windows.Forms.CheckBox chkPicLayoutSupersize;
		private System.Windows.Forms.CheckBox chkPicLayoutSlideshow;
		private System.Windows.Forms.TextBox txtNumberOfPics;
		/// <summary>
		/// The two layout radios share Picture1 and form one group. Checking either one raises
		/// CheckedChanged on both of them.
		/// </summary>
		private System.Windows.Forms.RadioButton optPicLayoutStandard;
		private System.Windows.Forms.RadioButton optPicLayoutPicturePack;
		private System.Windows.Forms.Label Label5;
		private System.Windows.Forms.Label Label6;
		private System.Windows.Forms.TextBox txtMinBid;
		private System.Windows.Forms.TextBox txtReservePrice;
		private System.Windows.Forms.TextBox txtSellerCost;
		private System.Windows.Forms.Label Label11;
		private System.Windows.Forms.Label Label7;
		private System.Windows.Forms.Label Label10;
		private System.Windows.Forms.Label Label9;
		private System.Windows.Forms.Label Label4;
		private System.Windows.Forms.Label Label3;
		private System.Windows.Forms.Label Label2;
		private System.Windows.Forms.Label Label1;

        /// <summary>
        /// Only builds the controls. Every value the user sees is filled later by Form_Load.
        /// </summary>
        public frmEbaySaleOptionsUK()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		//Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the layout and sets the starting texts: duration 7, picture count 1, starting
        /// price 1.00 and reserve 0. Initial quantity, units sold and seller cost start empty. Each
        /// text box gets Enter, KeyPress and Validating handlers, and three radios get
        /// CheckedChanged handlers. The designer assigns Checked before attaching those handlers,
        /// so no handler runs during construction. Option controls are nested inside picture boxes,
        /// which defines the radio groups. OK is the AcceptButton and Cancel the CancelButton, and
        /// Load and Closed are wired to Form_Load and Form_Unload.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEbaySaleOptionsUK));
            this.components = new System.ComponentModel.Container();
            this.chkApplyVAT = new System.Windows.Forms.CheckBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.Picture2 = new System.Windows.Forms.PictureBox();
            this.optStandardAuction = new System.Windows.Forms.RadioButton();
            this.optEbayMotors = new System.Windows.Forms.RadioButton();
            this.chkVehicle = new System.Windows.Forms.CheckBox();
            this.txtUnitsSold = new System.Windows.Forms.TextBox();
            this.txtInitialQuantity = new System.Windows.Forms.TextBox();
            this.chkSaveSettings = new System.Windows.Forms.CheckBox();
            this.Frame2 = new System.Windows.Forms.GroupBox();
            this.Picture3 = new System.Windows.Forms.PictureBox();
            this.optGalleryNone = new System.Windows.Forms.RadioButton();
            this.optGalleryPicturePreview = new System.Windows.Forms.RadioButton();
            this.optGalleryFeatured = new System.Windows.Forms.RadioButton();
            this.txtDuration = new System.Windows.Forms.TextBox();
            this.Frame3 = new System.Windows.Forms.GroupBox();
            this.Picture4 = new System.Windows.Forms.PictureBox();
            this.chkBuyItNow = new System.Windows.Forms.CheckBox();
            this.optListedTwice = new System.Windows.Forms.RadioButton();
            this.optListedOnce = new System.Windows.Forms.RadioButton();
            this.chkHomePageFeatured = new System.Windows.Forms.CheckBox();
            this.chkHighLighted = new System.Windows.Forms.CheckBox();
            this.chkBold = new System.Windows.Forms.CheckBox();
            this.chkFeaturedPlus = new System.Windows.Forms.CheckBox();
            this.chkScheduledListing = new System.Windows.Forms.CheckBox();
            this.chkGiftIcon = new System.Windows.Forms.CheckBox();
            this.chkListingDesigner = new System.Windows.Forms.CheckBox();
            this.chkSubTitle = new System.Windows.Forms.CheckBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.Frame1 = new System.Windows.Forms.GroupBox();
            this.Picture1 = new System.Windows.Forms.PictureBox();
            this.chkPicLayoutSupersize = new System.Windows.Forms.CheckBox();
            this.chkPicLayoutSlideshow = new System.Windows.Forms.CheckBox();
            this.txtNumberOfPics = new System.Windows.Forms.TextBox();
            this.optPicLayoutStandard = new System.Windows.Forms.RadioButton();
            this.optPicLayoutPicturePack = new System.Windows.Forms.RadioButton();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.txtMinBid = new System.Windows.Forms.TextBox();
            this.txtReservePrice = new System.Windows.Forms.TextBox();
            this.txtSellerCost = new System.Windows.Forms.TextBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.Label9 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chkApplyVAT
            // 
            this.chkApplyVAT.Text = "Include VAT when computing fees (UK residents should leave this checked)";
            this.chkApplyVAT.Size = new System.Drawing.Size(421, 17);
            this.chkApplyVAT.Location = new System.Drawing.Point(16, 272);
            this.chkApplyVAT.TabIndex = 50;
            this.chkApplyVAT.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkApplyVAT.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.chkApplyVAT.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkApplyVAT.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkApplyVAT.BackColor = System.Drawing.SystemColors.Control;
            this.chkApplyVAT.CausesValidation = true;
            this.chkApplyVAT.Enabled = true;
            this.chkApplyVAT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkApplyVAT.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkApplyVAT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkApplyVAT.Appearance = System.Windows.Forms.Appearance.Normal;
            this.chkApplyVAT.TabStop = true;
            this.chkApplyVAT.Name = "chkApplyVAT";
            // 
            // cmdOK
            // 
            this.cmdOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOK.Text = "&OK";
            this.cmdOK.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.cmdOK.Size = new System.Drawing.Size(65, 25);
            this.cmdOK.Location = new System.Drawing.Point(448, 304);
            this.cmdOK.TabIndex = 27;
            this.cmdOK.TabStop = true;
            this.cmdOK.CausesValidation = true;
            this.cmdOK.Enabled = true;
            this.cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cmdCancel.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.cmdCancel.Size = new System.Drawing.Size(65, 25);
            this.cmdCancel.Location = new System.Drawing.Point(520, 304);
            this.cmdCancel.TabIndex = 28;
            this.cmdCancel.TabStop = true;
            this.cmdCancel.CausesValidation = true;
            this.cmdCancel.Enabled = true;
            this.cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdHelp
            // 
            this.cmdHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cmdHelp.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cmdHelp.BackColor = System.Drawing.SystemColors.Control;
            this.cmdHelp.Text = "&Help";
            this.cmdHelp.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.cmdHelp.Size = new System.Drawing.Size(65, 25);
            this.cmdHelp.Location = new System.Drawing.Point(592, 304);
            this.cmdHelp.TabIndex = 29;
            this.cmdHelp.TabStop = true;
            this.cmdHelp.CausesValidation = true;
            this.cmdHelp.Enabled = true;
            this.cmdHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdHelp.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // Picture2
            // 
            this.Picture2.BackColor = System.Drawing.SystemColors.Control;
            this.Picture2.Size = new System.Drawing.Size(185, 61);
            this.Picture2.Location = new System.Drawing.Point(16, 32);
            this.Picture2.TabIndex = 44;
            this.Picture2.Visible = true;
            this.Picture2.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Picture2.Dock = System.Windows.Forms.DockStyle.None;
            this.Picture2.CausesValidation = true;
            this.Picture2.Enabled = true;
            this.Picture2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Picture2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Picture2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Picture2.TabStop = false;
            this.Picture2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.Picture2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Picture2.Name = "Picture2";
            // 
            // optStandardAuction
            // 
            this.optStandardAuction.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.optStandardAuction.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optStandardAuction.Text = "Standard eBay Auction";
            this.optStandardAuction.Size = new System.Drawing.Size(141, 13);
            this.optStandardAuction.Location = new System.Drawing.Point(12, 8);
            this.optStandardAuction.TabIndex = 0;
            this.optStandardAuction.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.optStandardAuction.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.optStandardAuction.BackColor = System.Drawing.SystemColors.Control;
            this.optStandardAuction.CausesValidation = true;
            this.optStandardAuction.Enabled = true;
            this.optStandardAuction.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optStandardAuction.Cursor = System.Windows.Forms.Cursors.Default;
            this.optStandardAuction.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optStandardAuction.Appearance = System.Windows.Forms.Appearance.Normal;
            this.optStandardAuction.TabStop = true;
            this.optStandardAuction.Checked = true;
            this.optStandardAuction.Visible = true;
            this.optStandardAuction.Name = "optStandardAuction";
            this.optStandardAuction.CheckedChanged += new System.EventHandler(this.optStandardAuction_Click);
            // 
            // optEbayMotors
            // 
            this.optEbayMotors.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.optEbayMotors.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optEbayMotors.Text = "eBay Motors Listing";
            this.optEbayMotors.Size = new System.Drawing.Size(160, 13);
            this.optEbayMotors.Location = new System.Drawing.Point(12, 24);
            this.optEbayMotors.TabIndex = 1;
            this.optEbayMotors.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.optEbayMotors.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.optEbayMotors.BackColor = System.Drawing.SystemColors.Control;
            this.optEbayMotors.CausesValidation = true;
            this.optEbayMotors.Enabled = true;
            this.optEbayMotors.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optEbayMotors.Cursor = System.Windows.Forms.Cursors.Default;
            this.optEbayMotors.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optEbayMotors.Appearance = System.Windows.Forms.Appearance.Normal;
            this.optEbayMotors.TabStop = true;
            this.optEbayMotors.Checked = false;
            this.optEbayMotors.Visible = true;
            this.optEbayMotors.Name = "optEbayMotors";
            this.optEbayMotors.CheckedChanged += new System.EventHandler(this.optEbayMotors_Click);
            // 
            // chkVehicle
            // 
            this.chkVehicle.Text = "Item is a Vehicle";
            this.chkVehicle.Size = new System.Drawing.Size(141, 13);
            this.chkVehicle.Location = new System.Drawing.Point(28, 40);
            this.chkVehicle.TabIndex = 2;
            this.chkVehicle.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkVehicle.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.chkVehicle.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkVehicle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkVehicle.BackColor = System.Drawing.SystemColors.Control;
            this.chkVehicle.CausesValidation = true;
            this.chkVehicle.Enabled = false;
            this.chkVehicle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkVehicle.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkVehicle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkVehicle.Appearance = System.Windows.Forms.Appearance.Normal;
            this.chkVehicle.TabStop = true;
            this.chkVehicle.Name = "chkVehicle";
            // 
            // txtUnitsSold
            // 
            this.txtUnitsSold.AutoSize = false;
            this.txtUnitsSold.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUnitsSold.BackColor = System.Drawing.SystemColors.Window;
            this.txtUnitsSold.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.txtUnitsSold.Size = new System.Drawing.Size(33, 21);
            this.txtUnitsSold.Location = new System.Drawing.Point(380, 204);
            this.txtUnitsSold.MaxLength = 0;
            this.txtUnitsSold.TabIndex = 24;
            this.txtUnitsSold.AcceptsReturn = true;
            this.txtUnitsSold.CausesValidation = true;
            this.txtUnitsSold.Enabled = true;
            this.txtUnitsSold.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtUnitsSold.HideSelection = true;
            this.txtUnitsSold.ReadOnly = false;
            this.txtUnitsSold.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtUnitsSold.Multiline = false;
            this.txtUnitsSold.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtUnitsSold.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtUnitsSold.TabStop = true;
            this.txtUnitsSold.Visible = true;
            this.txtUnitsSold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtUnitsSold.Name = "txtUnitsSold";
            this.txtUnitsSold.Enter += new System.EventHandler(this.txtUnitsSold_GotFocus);
            this.txtUnitsSold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnitsSold_KeyPress);
            this.txtUnitsSold.Validating += new System.ComponentModel.CancelEventHandler(this.txtUnitsSold_Validate);
            // 
            // txtInitialQuantity
            // 
            this.txtInitialQuantity.AutoSize = false;
            this.txtInitialQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtInitialQuantity.BackColor = System.Drawing.SystemColors.Window;
            this.txtInitialQuantity.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.txtInitialQuantity.Size = new System.Drawing.Size(33, 21);
            this.txtInitialQuantity.Location = new System.Drawing.Point(260, 240);
            this.txtInitialQuantity.MaxLength = 0;
            this.txtInitialQuantity.TabIndex = 23;
            this.txtInitialQuantity.AcceptsReturn = true;
            this.txtInitialQuantity.CausesValidation = true;
            this.txtInitialQuantity.Enabled = true;
            this.txtInitialQuantity.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtInitialQuantity.HideSelection = true;
            this.txtInitialQuantity.ReadOnly = false;
            this.txtInitialQuantity.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtInitialQuantity.Multiline = false;
            this.txtInitialQuantity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtInitialQuantity.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtInitialQuantity.TabStop = true;
            this.txtInitialQuantity.Visible = true;
            this.txtInitialQuantity.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtInitialQuantity.Name = "txtInitialQuantity";
            this.txtInitialQuantity.Enter += new System.EventHandler(this.txtInitialQuantity_GotFocus);
            this.txtInitialQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInitialQuantity_KeyPress);
            this.txtInitialQuantity.Validating += new System.ComponentModel.CancelEventHandler(this.txtInitialQuantity_Validate);
            // 
            // chkSaveSettings
            // 
            this.chkSaveSettings.Text = "Save these settings";
            this.chkSaveSettings.Size = new System.Drawing.Size(117, 17);
            this.chkSaveSettings.Location = new System.Drawing.Point(324, 312);
            this.chkSaveSettings.TabIndex = 26;
            this.chkSaveSettings.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkSaveSettings.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.chkSaveSettings.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkSaveSettings.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkSaveSettings.BackColor = System.Drawing.SystemColors.Control;
            this.chkSaveSettings.CausesValidation = true;
            this.chkSaveSettings.Enabled = true;
            this.chkSaveSettings.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkSaveSettings.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkSaveSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkSaveSettings.Appearance = System.Windows.Forms.Appearance.Normal;
            this.chkSaveSettings.TabStop = true;
            this.chkSaveSettings.Name = "chkSaveSettings";
            // 
            // Frame2
            // 
            this.Frame2.BackColor = System.Drawing.SystemColors.Control;
            this.Frame2.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Frame2.Size = new System.Drawing.Size(165, 85);
            this.Frame2.Location = new System.Drawing.Point(16, 104);
            this.Frame2.TabIndex = 38;
            this.Frame2.Text = "Gallery";
            this.Frame2.Enabled = true;
            this.Frame2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Frame2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Frame2.Visible = true;
            this.Frame2.Name = "Frame2";
            // 
            // Picture3
            // 
            this.Picture3.BackColor = System.Drawing.SystemColors.Control;
            this.Picture3.Size = new System.Drawing.Size(157, 69);
            this.Picture3.Location = new System.Drawing.Point(4, 12);
            this.Picture3.TabIndex = 45;
            this.Picture3.Visible = true;
            this.Picture3.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Picture3.Dock = System.Windows.Forms.DockStyle.None;
            this.Picture3.CausesValidation = true;
            this.Picture3.Enabled = true;
            this.Picture3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Picture3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Picture3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Picture3.TabStop = false;
            this.Picture3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.Picture3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Picture3.Name = "Picture3";
            // 
            // optGalleryNone
            // 
            this.optGalleryNone.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.optGalleryNone.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optGalleryNone.Text = "Item not in Gallery";
            this.optGalleryNone.Size = new System.Drawing.Size(145, 13);
            this.optGalleryNone.Location = new System.Drawing.Point(8, 8);
            this.optGalleryNone.TabIndex = 3;
            this.optGalleryNone.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.optGalleryNone.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.optGalleryNone.BackColor = System.Drawing.SystemColors.Control;
            this.optGalleryNone.CausesValidation = true;
            this.optGalleryNone.Enabled = true;
            this.optGalleryNone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optGalleryNone.Cursor = System.Windows.Forms.Cursors.Default;
            this.optGalleryNone.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optGalleryNone.Appearance = System.Windows.Forms.Appearance.Normal;
            this.optGalleryNone.TabStop = true;
            this.optGalleryNone.Checked = true;
            this.optGalleryNone.Visible = true;
            this.optGalleryNone.Name = "optGalleryNone";
            // 
            // optGalleryPicturePreview
            // 
            this.optGalleryPicturePreview.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.optGalleryPicturePreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optGalleryPicturePreview.Text = "Item Picture Preview Only";
            this.optGalleryPicturePreview.Size = new System.Drawing.Size(145, 13);
            this.optGalleryPicturePreview.Location = new System.Drawing.Point(8, 28);
            this.optGalleryPicturePreview.TabIndex = 4;
            this.optGalleryPicturePreview.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.optGalleryPicturePreview.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.optGalleryPicturePreview.BackColor = System.Drawing.SystemColors.Control;
            this.optGalleryPicturePreview.CausesValidation = true;
            this.optGalleryPicturePreview.Enabled = true;
            this.optGalleryPicturePreview.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optGalleryPicturePreview.Cursor = System.Windows.Forms.Cursors.Default;
            this.optGalleryPicturePreview.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optGalleryPicturePreview.Appearance = System.Windows.Forms.Appearance.Normal;
            this.optGalleryPicturePreview.TabStop = true;
            this.optGalleryPicturePreview.Checked = false;
            this.optGalleryPicturePreview.Visible = true;
            this.optGalleryPicturePreview.Name = "optGalleryPicturePreview";
            // 
            // optGalleryFeatured
            // 
            this.optGalleryFeatured.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.optGalleryFeatured.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optGalleryFeatured.Text = "Item Featured in Gallery";
            this.optGalleryFeatured.Size = new System.Drawing.Size(141, 13);
            this.optGalleryFeatured.Location = new System.Drawing.Point(8, 48);
            this.optGalleryFeatured.TabIndex = 5;
            this.optGalleryFeatured.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.optGalleryFeatured.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.optGalleryFeatured.BackColor = System.Drawing.SystemColors.Control;
            this.optGalleryFeatured.CausesValidation = true;
            this.optGalleryFeatured.Enabled = true;
            this.optGalleryFeatured.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optGalleryFeatured.Cursor = System.Windows.Forms.Cursors.Default;
            this.optGalleryFeatured.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optGalleryFeatured.Appearance = System.Windows.Forms.Appearance.Normal;
            this.optGalleryFeatured.TabStop = true;
            this.optGalleryFeatured.Checked = false;
            this.optGalleryFeatured.Visible = true;
            this.optGalleryFeatured.Name = "optGalleryFeatured";
            // 
            // txtDuration
            // 
            this.txtDuration.AutoSize = false;
            this.txtDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDuration.BackColor = System.Drawing.SystemColors.Window;
            this.txtDuration.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.txtDuration.Size = new System.Drawing.Size(21, 21);
            this.txtDuration.Location = new System.Drawing.Point(260, 204);
            this.txtDuration.MaxLength = 0;
            this.txtDuration.TabIndex = 22;
            this.txtDuration.Text = "7";
            this.txtDuration.AcceptsReturn = true;
            this.txtDuration.CausesValidation = true;
            this.txtDuration.Enabled = true;
            this.txtDuration.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDuration.HideSelection = true;
            this.txtDuration.ReadOnly = false;
            this.txtDuration.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDuration.Multiline = false;
            this.txtDuration.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDuration.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDuration.TabStop = true;
            this.txtDuration.Visible = true;
            this.txtDuration.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtDuration.Name = "txtDuration";
            this.txtDuration.Enter += new System.EventHandler(this.txtDuration_GotFocus);
            this.txtDuration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDuration_KeyPress);
            this.txtDuration.Validating += new System.ComponentModel.CancelEventHandler(this.txtDuration_Validate);
            // 
            // Frame3
            // 
            this.Frame3.BackColor = System.Drawing.SystemColors.Control;
            this.Frame3.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Frame3.Size = new System.Drawing.Size(197, 257);
            this.Frame3.Location = new System.Drawing.Point(460, 36);
            this.Frame3.TabIndex = 35;
            this.Frame3.Text = "Optional Features";
            this.Frame3.Enabled = true;
            this.Frame3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Frame3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Frame3.Visible = true;
            this.Frame3.Name = "Frame3";
            // 
            // Picture4
            // 
            this.Picture4.BackColor = System.Drawing.SystemColors.Control;
            this.Picture4.Size = new System.Drawing.Size(189, 241);
            this.Picture4.Location = new System.Drawing.Point(4, 12);
            this.Picture4.TabIndex = 46;
            this.Picture4.Visible = true;
            this.Picture4.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Picture4.Dock = System.Windows.Forms.DockStyle.None;
            this.Picture4.CausesValidation = true;
            this.Picture4.Enabled = true;
            this.Picture4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Picture4.Cursor = System.Windows.Forms.Cursors.Default;
            this.Picture4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Picture4.TabStop = false;
            this.Picture4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.Picture4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Picture4.Name = "Picture4";
            // 
            // chkBuyItNow
            // 
            this.chkBuyItNow.Text = "Buy It Now Feature Used";
            this.chkBuyItNow.Size = new System.Drawing.Size(141, 17);
            this.chkBuyItNow.Location = new System.Drawing.Point(8, 152);
            this.chkBuyItNow.TabIndex = 16;
            this.chkBuyItNow.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkBuyItNow.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.chkBuyItNow.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkBuyItNow.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkBuyItNow.BackColor = System.Drawing.SystemColors.Control;
            this.chkBuyItNow.CausesValidation = true;
            this.chkBuyItNow.Enabled = true;
            this.chkBuyItNow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkBuyItNow.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkBuyItNow.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkBuyItNow.Appearance = System.Windows.Forms.Appearance.Normal;
            this.chkBuyItNow.TabStop = true;
            this.chkBuyItNow.Name = "chkBuyItNow";
            // 
            // optListedTwice
            // 
            this.optListedTwice.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.optListedTwice.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optListedTwice.Text = "Yes";
            this.optListedTwice.Size = new System.Drawing.Size(41, 13);
            this.optListedTwice.Location = new System.Drawing.Point(56, 112);
            this.optListedTwice.TabIndex = 14;
            this.optListedTwice.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.optListedTwice.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.optListedTwice.BackColor = System.Drawing.SystemColors.Control;
            this.optListedTwice.CausesValidation = true;
            this.optListedTwice.Enabled = true;
            this.optListedTwice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optListedTwice.Cursor = System.Windows.Forms.Cursors.Default;
            this.optListedTwice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optListedTwice.Appearance = System.Windows.Forms.Appearance.Normal;
            this.optListedTwice.TabStop = true;
            this.optListedTwice.Checked = false;
            this.optListedTwice.Visible = true;
            this.optListedTwice.Name = "optListedTwice";
            // 
            // optListedOnce
            // 
            this.optListedOnce.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.optListedOnce.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optListedOnce.Text = "No";
            this.optListedOnce.Size = new System.Drawing.Size(37, 13);
            this.optListedOnce.Location = new System.Drawing.Point(16, 112);
            this.optListedOnce.TabIndex = 13;
            this.optListedOnce.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.optListedOnce.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.optListedOnce.BackColor = System.Drawing.SystemColors.Control;
            this.optListedOnce.CausesValidation = true;
            this.optListedOnce.Enabled = true;
            this.optListedOnce.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optListedOnce.Cursor = System.Windows.Forms.Cursors.Default;
            this.optListedOnce.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optListedOnce.Appearance = System.Windows.Forms.Appearance.Normal;
            this.optListedOnce.TabStop = true;
            this.optListedOnce.Checked = true;
            this.optListedOnce.Visible = true;
            this.optListedOnce.Name = "optListedOnce";
            // 
            // chkHomePageFeatured
            // 
            this.chkHomePageFeatured.Text = "Featured on eBay Home page";
            this.chkHomePageFeatured.Size = new System.Drawing.Size(165, 17);
            this.chkHomePageFeatured.Location = new System.Drawing.Point(8, 12);
            this.chkHomePageFeatured.TabIndex = 9;
            this.chkHomePageFeatured.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkHomePageFeatured.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.chkHomePageFeatured.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkHomePageFeatured.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkHomePageFeatured.BackColor = System.Drawing.SystemColors.Control;
            this.chkHomePageFeatured.CausesValidation = true;
            this.chkHomePageFeatured.Enabled = true;
            this.chkHomePageFeatured.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkHomePageFeatured.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkHomePageFeatured.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkHomePageFeatured.Appearance = System.Windows.Forms.Appearance.Normal;
            this.chkHomePageFeatured.TabStop = true;
            this.chkHomePageFeatured.Name = "chkHomePageFeatured";
            // 
            // chkHighLighted
            // 
            this.chkHighLighted.Text = "Item listing highlighted ";
            this.chkHighLighted.Size = new System.Drawing.Size(173, 17);
            this.chkHighLighted.Location = new System.Drawing.Point(8, 52);
            this.chkHighLighted.TabIndex = 11;
            this.chkHighLighted.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkHighLighted.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.chkHighLighted.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkHighLighted.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkHighLighted.BackColor = System.Drawing.SystemColors.Control;
            this.chkHighLighted.CausesValidation = true;
            this.chkHighLighted.Enabled = true;
            this.chkHighLighted.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkHighLighted.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkHighLighted.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkHighLighted.Appearance = System.Windows.Forms.Appearance.Normal;
            this.chkHighLighted.TabStop = true;
            this.chkHighLighted.Name = "chkHighLighted";
            // 
            // chkBold
            // 
            this.chkBold.Text = "Boldface lettering";
            this.chkBold.Size = new System.Drawing.Size(141, 17);
            this.chkBold.Location = new System.Drawing.Point(8, 72);
            this.chkBold.TabIndex = 12;
            this.chkBold.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkBold.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.chkBold.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkBold.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkBold.BackColor = System.Drawing.SystemColors.Control;
            this.chkBold.CausesValidation = true;
            this.chkBold.Enabled = true;
            this.chkBold.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkBold.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkBold.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkBold.Appearance = System.Windows.Forms.Appearance.Normal;
            this.chkBold.TabStop = true;
            this.chkBold.Name = "chkBold";
            // 
            // chkFeaturedPlus
            // 
            this.chkFeaturedPlus.Text = "Featured Plus!";
            this.chkFeaturedPlus.Size = new System.Drawing.Size(149, 17);
            this.chkFeaturedPlus.Location = new System.Drawing.Point(8, 32);
            this.chkFeaturedPlus.TabIndex = 10;
            this.chkFeaturedPlus.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkFeaturedPlus.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.chkFeaturedPlus.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkFeaturedPlus.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkFeaturedPlus.BackColor = System.Drawing.SystemColors.Control;
            this.chkFeaturedPlus.CausesValidation = true;
            this.chkFeaturedPlus.Enabled = true;
            this.chkFeaturedPlus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkFeaturedPlus.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkFeaturedPlus.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkFeaturedPlus.Appearance = System.Windows.Forms.Appearance.Normal;
            this.chkFeaturedPlus.TabStop = true;
            this.chkFeaturedPlus.Name = "chkFeaturedPlus";
            // 
            // chkScheduledListing
            // 
            this.chkScheduledListing.Text = "Scheduled Listing";
            this.chkScheduledListing.Size = new System.Drawing.Size(141, 17);
            this.chkScheduledListing.Location = new System.Drawing.Point(8, 172);
            this.chkScheduledListing.TabIndex = 17;
            this.chkScheduledListing.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkScheduledListing.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.chkScheduledListing.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkScheduledListing.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkScheduledListing.BackColor = System.Drawing.SystemColors.Control;
            this.chkScheduledListing.CausesValidation = true;
            this.chkScheduledListing.Enabled = true;
            this.chkScheduledListing.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkScheduledListing.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkScheduledListing.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkScheduledListing.Appearance = System.Windows.Forms.Appearance.Normal;
            this.chkScheduledListing.TabStop = true;
            this.chkScheduledListing.Name = "chkScheduledListing";
            // 
            // chkGiftIcon
            // 
            this.chkGiftIcon.Text = "Gift Icon";
            this.chkGiftIcon.Size = new System.Drawing.Size(141, 17);
            this.chkGiftIcon.Location = new System.Drawing.Point(8, 132);
            this.chkGiftIcon.TabIndex = 15;
            this.chkGiftIcon.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkGiftIcon.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.chkGiftIcon.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkGiftIcon.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkGiftIcon.BackColor = System.Drawing.SystemColors.Control;
            this.chkGiftIcon.CausesValidation = true;
            this.chkGiftIcon.Enabled = true;
            this.chkGiftIcon.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkGiftIcon.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkGiftIcon.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkGiftIcon.Appearance = System.Windows.Forms.Appearance.Normal;
            this.chkGiftIcon.TabStop = true;
            this.chkGiftIcon.Name = "chkGiftIcon";
            // 
            // chkListingDesigner
            // 
            this.chkListingDesigner.Text = "Listing Designer Template";
            this.chkListingDesigner.Size = new System.Drawing.Size(165, 17);
            this.chkListingDesigner.Location = new System.Drawing.Point(8, 192);
            this.chkListingDesigner.TabIndex = 18;
            this.chkListingDesigner.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkListingDesigner.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.chkListingDesigner.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkListingDesigner.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkListingDesigner.BackColor = System.Drawing.SystemColors.Control;
            this.chkListingDesigner.CausesValidation = true;
            this.chkListingDesigner.Enabled = true;
            this.chkListingDesigner.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkListingDesigner.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkListingDesigner.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkListingDesigner.Appearance = System.Windows.Forms.Appearance.Normal;
            this.chkListingDesigner.TabStop = true;
            this.chkListingDesigner.Name = "chkListingDesigner";
            // 
            // chkSubTitle
            // 
            this.chkSubTitle.Text = "Subtitle";
            this.chkSubTitle.Size = new System.Drawing.Size(165, 17);
            this.chkSubTitle.Location = new System.Drawing.Point(8, 212);
            this.chkSubTitle.TabIndex = 19;
            this.chkSubTitle.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkSubTitle.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.chkSubTitle.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkSubTitle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkSubTitle.BackColor = System.Drawing.SystemColors.Control;
            this.chkSubTitle.CausesValidation = true;
            this.chkSubTitle.Enabled = true;
            this.chkSubTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkSubTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkSubTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkSubTitle.Appearance = System.Windows.Forms.Appearance.Normal;
            this.chkSubTitle.TabStop = true;
            this.chkSubTitle.Name = "chkSubTitle";
            // 
            // Label8
            // 
            this.Label8.BackColor = System.Drawing.SystemColors.Control;
            this.Label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Label8.Text = "Item listed in two categories";
            this.Label8.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Label8.Size = new System.Drawing.Size(130, 13);
            this.Label8.Location = new System.Drawing.Point(8, 96);
            this.Label8.TabIndex = 47;
            this.Label8.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.Label8.Enabled = true;
            this.Label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label8.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label8.UseMnemonic = true;
            this.Label8.Visible = true;
            this.Label8.AutoSize = true;
            this.Label8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Label8.Name = "Label8";
            // 
            // Frame1
            // 
            this.Frame1.BackColor = System.Drawing.SystemColors.Control;
            this.Frame1.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Frame1.Size = new System.Drawing.Size(229, 153);
            this.Frame1.Location = new System.Drawing.Point(208, 36);
            this.Frame1.TabIndex = 34;
            this.Frame1.Text = "eBay Picture Services (ePS)";
            this.Frame1.Enabled = true;
            this.Frame1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Frame1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Frame1.Visible = true;
            this.Frame1.Name = "Frame1";
            // 
            // Picture1
            // 
            this.Picture1.BackColor = System.Drawing.SystemColors.Control;
            this.Picture1.Size = new System.Drawing.Size(221, 137);
            this.Picture1.Location = new System.Drawing.Point(4, 12);
            this.Picture1.TabIndex = 41;
            this.Picture1.Visible = true;
            this.Picture1.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Picture1.Dock = System.Windows.Forms.DockStyle.None;
            this.Picture1.CausesValidation = true;
            this.Picture1.Enabled = true;
            this.Picture1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Picture1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Picture1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Picture1.TabStop = false;
            this.Picture1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.Picture1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Picture1.Name = "Picture1";
            // 
            // chkPicLayoutSupersize
            // 
            this.chkPicLayoutSupersize.Text = "Supersize Picture";
            this.chkPicLayoutSupersize.Size = new System.Drawing.Size(105, 13);
            this.chkPicLayoutSupersize.Location = new System.Drawing.Point(32, 92);
            this.chkPicLayoutSupersize.TabIndex = 49;
            this.chkPicLayoutSupersize.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkPicLayoutSupersize.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.chkPicLayoutSupersize.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkPicLayoutSupersize.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkPicLayoutSupersize.BackColor = System.Drawing.SystemColors.Control;
            this.chkPicLayoutSupersize.CausesValidation = true;
            this.chkPicLayoutSupersize.Enabled = false;
            this.chkPicLayoutSupersize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkPicLayoutSupersize.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkPicLayoutSupersize.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkPicLayoutSupersize.Appearance = System.Windows.Forms.Appearance.Normal;
            this.chkPicLayoutSupersize.TabStop = true;
            this.chkPicLayoutSupersize.Name = "chkPicLayoutSupersize";
            // 
            // chkPicLayoutSlideshow
            // 
            this.chkPicLayoutSlideshow.Text = "Slide Show";
            this.chkPicLayoutSlideshow.Size = new System.Drawing.Size(105, 13);
            this.chkPicLayoutSlideshow.Location = new System.Drawing.Point(32, 72);
            this.chkPicLayoutSlideshow.TabIndex = 48;
            this.chkPicLayoutSlideshow.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkPicLayoutSlideshow.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.chkPicLayoutSlideshow.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkPicLayoutSlideshow.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkPicLayoutSlideshow.BackColor = System.Drawing.SystemColors.Control;
            this.chkPicLayoutSlideshow.CausesValidation = true;
            this.chkPicLayoutSlideshow.Enabled = false;
            this.chkPicLayoutSlideshow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkPicLayoutSlideshow.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkPicLayoutSlideshow.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkPicLayoutSlideshow.Appearance = System.Windows.Forms.Appearance.Normal;
            this.chkPicLayoutSlideshow.TabStop = true;
            this.chkPicLayoutSlideshow.Name = "chkPicLayoutSlideshow";
            // 
            // txtNumberOfPics
            // 
            this.txtNumberOfPics.AutoSize = false;
            this.txtNumberOfPics.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNumberOfPics.BackColor = System.Drawing.SystemColors.Window;
            this.txtNumberOfPics.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.txtNumberOfPics.Size = new System.Drawing.Size(21, 21);
            this.txtNumberOfPics.Location = new System.Drawing.Point(188, 4);
            this.txtNumberOfPics.MaxLength = 0;
            this.txtNumberOfPics.TabIndex = 6;
            this.txtNumberOfPics.Text = "1";
            this.txtNumberOfPics.AcceptsReturn = true;
            this.txtNumberOfPics.CausesValidation = true;
            this.txtNumberOfPics.Enabled = true;
            this.txtNumberOfPics.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNumberOfPics.HideSelection = true;
            this.txtNumberOfPics.ReadOnly = false;
            this.txtNumberOfPics.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNumberOfPics.Multiline = false;
            this.txtNumberOfPics.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNumberOfPics.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNumberOfPics.TabStop = true;
            this.txtNumberOfPics.Visible = true;
            this.txtNumberOfPics.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNumberOfPics.Name = "txtNumberOfPics";
            this.txtNumberOfPics.Enter += new System.EventHandler(this.txtNumberOfPics_GotFocus);
            this.txtNumberOfPics.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumberOfPics_KeyPress);
            this.txtNumberOfPics.Validating += new System.ComponentModel.CancelEventHandler(this.txtNumberOfPics_Validate);
            // 
            // optPicLayoutStandard
            // 
            this.optPicLayoutStandard.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.optPicLayoutStandard.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optPicLayoutStandard.Text = "Standard Layout";
            this.optPicLayoutStandard.Size = new System.Drawing.Size(101, 13);
            this.optPicLayoutStandard.Location = new System.Drawing.Point(16, 52);
            this.optPicLayoutStandard.TabIndex = 7;
            this.optPicLayoutStandard.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.optPicLayoutStandard.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.optPicLayoutStandard.BackColor = System.Drawing.SystemColors.Control;
            this.optPicLayoutStandard.CausesValidation = true;
            this.optPicLayoutStandard.Enabled = true;
            this.optPicLayoutStandard.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optPicLayoutStandard.Cursor = System.Windows.Forms.Cursors.Default;
            this.optPicLayoutStandard.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optPicLayoutStandard.Appearance = System.Windows.Forms.Appearance.Normal;
            this.optPicLayoutStandard.TabStop = true;
            this.optPicLayoutStandard.Checked = true;
            this.optPicLayoutStandard.Visible = true;
            this.optPicLayoutStandard.Name = "optPicLayoutStandard";
            this.optPicLayoutStandard.CheckedChanged += new System.EventHandler(this.optPicLayoutStandard_Click);
            // 
            // optPicLayoutPicturePack
            // 
            this.optPicLayoutPicturePack.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.optPicLayoutPicturePack.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optPicLayoutPicturePack.Text = "Picture Services Picture Pack";
            this.optPicLayoutPicturePack.Size = new System.Drawing.Size(169, 13);
            this.optPicLayoutPicturePack.Location = new System.Drawing.Point(16, 112);
            this.optPicLayoutPicturePack.TabIndex = 8;
            this.optPicLayoutPicturePack.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.optPicLayoutPicturePack.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.optPicLayoutPicturePack.BackColor = System.Drawing.SystemColors.Control;
            this.optPicLayoutPicturePack.CausesValidation = true;
            this.optPicLayoutPicturePack.Enabled = true;
            this.optPicLayoutPicturePack.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optPicLayoutPicturePack.Cursor = System.Windows.Forms.Cursors.Default;
            this.optPicLayoutPicturePack.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optPicLayoutPicturePack.Appearance = System.Windows.Forms.Appearance.Normal;
            this.optPicLayoutPicturePack.TabStop = true;
            this.optPicLayoutPicturePack.Checked = false;
            this.optPicLayoutPicturePack.Visible = true;
            this.optPicLayoutPicturePack.Name = "optPicLayoutPicturePack";
            this.optPicLayoutPicturePack.CheckedChanged += new System.EventHandler(this.optPicLayoutPicturePack_Click);
            // 
            // Label5
            // 
            this.Label5.BackColor = System.Drawing.SystemColors.Control;
            this.Label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Label5.Text = "Number of pics inserted through ePS:";
            this.Label5.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Label5.Size = new System.Drawing.Size(176, 13);
            this.Label5.Location = new System.Drawing.Point(8, 8);
            this.Label5.TabIndex = 43;
            this.Label5.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.Label5.Enabled = true;
            this.Label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label5.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label5.UseMnemonic = true;
            this.Label5.Visible = true;
            this.Label5.AutoSize = true;
            this.Label5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Label5.Name = "Label5";
            // 
            // Label6
            // 
            this.Label6.BackColor = System.Drawing.SystemColors.Control;
            this.Label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Label6.Text = "Picture Layout:";
            this.Label6.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Label6.Size = new System.Drawing.Size(71, 13);
            this.Label6.Location = new System.Drawing.Point(8, 32);
            this.Label6.TabIndex = 42;
            this.Label6.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.Label6.Enabled = true;
            this.Label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label6.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label6.UseMnemonic = true;
            this.Label6.Visible = true;
            this.Label6.AutoSize = true;
            this.Label6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Label6.Name = "Label6";
            // 
            // txtMinBid
            // 
            this.txtMinBid.AutoSize = false;
            this.txtMinBid.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMinBid.BackColor = System.Drawing.SystemColors.Window;
            this.txtMinBid.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.txtMinBid.Size = new System.Drawing.Size(57, 21);
            this.txtMinBid.Location = new System.Drawing.Point(124, 240);
            this.txtMinBid.MaxLength = 0;
            this.txtMinBid.TabIndex = 21;
            this.txtMinBid.Text = "1.00";
            this.txtMinBid.AcceptsReturn = true;
            this.txtMinBid.CausesValidation = true;
            this.txtMinBid.Enabled = true;
            this.txtMinBid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMinBid.HideSelection = true;
            this.txtMinBid.ReadOnly = false;
            this.txtMinBid.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMinBid.Multiline = false;
            this.txtMinBid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMinBid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMinBid.TabStop = true;
            this.txtMinBid.Visible = true;
            this.txtMinBid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtMinBid.Name = "txtMinBid";
            this.txtMinBid.Enter += new System.EventHandler(this.txtMinBid_GotFocus);
            this.txtMinBid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinBid_KeyPress);
            this.txtMinBid.Validating += new System.ComponentModel.CancelEventHandler(this.txtMinBid_Validate);
            // 
            // txtReservePrice
            // 
            this.txtReservePrice.AutoSize = false;
            this.txtReservePrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtReservePrice.BackColor = System.Drawing.SystemColors.Window;
            this.txtReservePrice.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.txtReservePrice.Size = new System.Drawing.Size(57, 21);
            this.txtReservePrice.Location = new System.Drawing.Point(124, 204);
            this.txtReservePrice.MaxLength = 0;
            this.txtReservePrice.TabIndex = 20;
            this.txtReservePrice.Text = "0";
            this.txtReservePrice.AcceptsReturn = true;
            this.txtReservePrice.CausesValidation = true;
            this.txtReservePrice.Enabled = true;
            this.txtReservePrice.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtReservePrice.HideSelection = true;
            this.txtReservePrice.ReadOnly = false;
            this.txtReservePrice.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtReservePrice.Multiline = false;
            this.txtReservePrice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtReservePrice.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtReservePrice.TabStop = true;
            this.txtReservePrice.Visible = true;
            this.txtReservePrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtReservePrice.Name = "txtReservePrice";
            this.txtReservePrice.Validating += new System.ComponentModel.CancelEventHandler(this.txtReservePrice_Validate);
            this.txtReservePrice.Enter += new System.EventHandler(this.txtReservePrice_GotFocus);
            this.txtReservePrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReservePrice_KeyPress);
            // 
            // txtSellerCost
            // 
            this.txtSellerCost.AutoSize = false;
            this.txtSellerCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSellerCost.BackColor = System.Drawing.SystemColors.Window;
            this.txtSellerCost.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.txtSellerCost.Size = new System.Drawing.Size(65, 21);
            this.txtSellerCost.Location = new System.Drawing.Point(380, 240);
            this.txtSellerCost.MaxLength = 0;
            this.txtSellerCost.TabIndex = 25;
            this.txtSellerCost.AcceptsReturn = true;
            this.txtSellerCost.CausesValidation = true;
            this.txtSellerCost.Enabled = true;
            this.txtSellerCost.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSellerCost.HideSelection = true;
            this.txtSellerCost.ReadOnly = false;
            this.txtSellerCost.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSellerCost.Multiline = false;
            this.txtSellerCost.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSellerCost.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSellerCost.TabStop = true;
            this.txtSellerCost.Visible = true;
            this.txtSellerCost.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtSellerCost.Name = "txtSellerCost";
            this.txtSellerCost.Enter += new System.EventHandler(this.txtSellerCost_GotFocus);
            this.txtSellerCost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSellerCost_KeyPress);
            this.txtSellerCost.Validating += new System.ComponentModel.CancelEventHandler(this.txtSellerCost_Validate);
            // 
            // Label11
            // 
            this.Label11.BackColor = System.Drawing.SystemColors.Control;
            this.Label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Label11.Text = "Units Sold:";
            this.Label11.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Label11.Size = new System.Drawing.Size(51, 13);
            this.Label11.Location = new System.Drawing.Point(324, 208);
            this.Label11.TabIndex = 40;
            this.Label11.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.Label11.Enabled = true;
            this.Label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label11.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label11.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label11.UseMnemonic = true;
            this.Label11.Visible = true;
            this.Label11.AutoSize = true;
            this.Label11.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Label11.Name = "Label11";
            // 
            // Label7
            // 
            this.Label7.BackColor = System.Drawing.SystemColors.Control;
            this.Label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Label7.Text = "Units Listed:";
            this.Label7.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Label7.Size = new System.Drawing.Size(58, 13);
            this.Label7.Location = new System.Drawing.Point(196, 244);
            this.Label7.TabIndex = 39;
            this.Label7.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.Label7.Enabled = true;
            this.Label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label7.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label7.UseMnemonic = true;
            this.Label7.Visible = true;
            this.Label7.AutoSize = true;
            this.Label7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Label7.Name = "Label7";
            // 
            // Label10
            // 
            this.Label10.BackColor = System.Drawing.SystemColors.Control;
            this.Label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Label10.Text = "days";
            this.Label10.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Label10.Size = new System.Drawing.Size(22, 13);
            this.Label10.Location = new System.Drawing.Point(284, 208);
            this.Label10.TabIndex = 37;
            this.Label10.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.Label10.Enabled = true;
            this.Label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label10.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label10.UseMnemonic = true;
            this.Label10.Visible = true;
            this.Label10.AutoSize = true;
            this.Label10.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Label10.Name = "Label10";
            // 
            // Label9
            // 
            this.Label9.BackColor = System.Drawing.SystemColors.Control;
            this.Label9.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Label9.Text = "Duration:";
            this.Label9.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Label9.Size = new System.Drawing.Size(43, 13);
            this.Label9.Location = new System.Drawing.Point(212, 208);
            this.Label9.TabIndex = 36;
            this.Label9.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.Label9.Enabled = true;
            this.Label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label9.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label9.UseMnemonic = true;
            this.Label9.Visible = true;
            this.Label9.AutoSize = true;
            this.Label9.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Label9.Name = "Label9";
            // 
            // Label4
            // 
            this.Label4.BackColor = System.Drawing.SystemColors.Control;
            this.Label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Label4.Text = "Starting price";
            this.Label4.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Label4.Size = new System.Drawing.Size(62, 13);
            this.Label4.Location = new System.Drawing.Point(56, 244);
            this.Label4.TabIndex = 33;
            this.Label4.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.Label4.Enabled = true;
            this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label4.UseMnemonic = true;
            this.Label4.Visible = true;
            this.Label4.AutoSize = true;
            this.Label4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Label4.Name = "Label4";
            // 
            // Label3
            // 
            this.Label3.BackColor = System.Drawing.SystemColors.Control;
            this.Label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Label3.Text = "Reserve price (if any):";
            this.Label3.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Label3.Size = new System.Drawing.Size(103, 13);
            this.Label3.Location = new System.Drawing.Point(16, 208);
            this.Label3.TabIndex = 32;
            this.Label3.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.Label3.Enabled = true;
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.UseMnemonic = true;
            this.Label3.Visible = true;
            this.Label3.AutoSize = true;
            this.Label3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Label3.Name = "Label3";
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.SystemColors.Control;
            this.Label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Label2.Text = "In order to accurately track the profit on this auction please fill out the foll" +
                "owing information:";
            this.Label2.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Label2.Size = new System.Drawing.Size(629, 16);
            this.Label2.Location = new System.Drawing.Point(20, 12);
            this.Label2.TabIndex = 31;
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Label2.Enabled = true;
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label2.UseMnemonic = true;
            this.Label2.Visible = true;
            this.Label2.AutoSize = false;
            this.Label2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Label2.Name = "Label2";
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Label1.Text = "Your cost:";
            this.Label1.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Label1.Size = new System.Drawing.Size(48, 13);
            this.Label1.Location = new System.Drawing.Point(328, 244);
            this.Label1.TabIndex = 30;
            this.Label1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.Label1.Enabled = true;
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.UseMnemonic = true;
            this.Label1.Visible = true;
            this.Label1.AutoSize = true;
            this.Label1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Label1.Name = "Label1";
            // 
            // frmEbaySaleOptionsUK
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(669, 337);
            this.Controls.Add(this.chkApplyVAT);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.Picture2);
            this.Controls.Add(this.txtUnitsSold);
            this.Controls.Add(this.txtInitialQuantity);
            this.Controls.Add(this.chkSaveSettings);
            this.Controls.Add(this.Frame2);
            this.Controls.Add(this.txtDuration);
            this.Controls.Add(this.Frame3);
            this.Controls.Add(this.Frame1);
            this.Controls.Add(this.txtMinBid);
            this.Controls.Add(this.txtReservePrice);
            this.Controls.Add(this.txtSellerCost);
            this.Controls.Add(this.Label11);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.Label10);
            this.Controls.Add(this.Label9);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Picture2.Controls.Add(this.optStandardAuction);
            this.Picture2.Controls.Add(this.optEbayMotors);
            this.Picture2.Controls.Add(this.chkVehicle);
            this.Frame2.Controls.Add(this.Picture3);
            this.Frame3.Controls.Add(this.Picture4);
            this.Frame1.Controls.Add(this.Picture1);
            this.Picture3.Controls.Add(this.optGalleryNone);
            this.Picture3.Controls.Add(this.optGalleryPicturePreview);
            this.Picture3.Controls.Add(this.optGalleryFeatured);
            this.Picture4.Controls.Add(this.chkBuyItNow);
            this.Picture4.Controls.Add(this.optListedTwice);
            this.Picture4.Controls.Add(this.optListedOnce);
            this.Picture4.Controls.Add(this.chkHomePageFeatured);
            this.Picture4.Controls.Add(this.chkHighLighted);
            this.Picture4.Controls.Add(this.chkBold);
            this.Picture4.Controls.Add(this.chkFeaturedPlus);
            this.Picture4.Controls.Add(this.chkScheduledListing);
            this.Picture4.Controls.Add(this.chkGiftIcon);
            this.Picture4.Controls.Add(this.chkListingDesigner);
            this.Picture4.Controls.Add(this.chkSubTitle);
            this.Picture4.Controls.Add(this.Label8);
            this.Picture1.Controls.Add(this.chkPicLayoutSupersize);
            this.Picture1.Controls.Add(this.chkPicLayoutSlideshow);
            this.Picture1.Controls.Add(this.txtNumberOfPics);
            this.Picture1.Controls.Add(this.optPicLayoutStandard);
            this.Picture1.Controls.Add(this.optPicLayoutPicturePack);
            this.Picture1.Controls.Add(this.Label5);
            this.Picture1.Controls.Add(this.Label6);
            this.Name = "frmEbaySaleOptionsUK";
            this.Text = "eBay UK Sale Options";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = (System.Drawing.Icon)resources.GetObject("eBaySaleOptionsUK.frx0000.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.CancelButton = this.cmdCancel;
            this.AcceptButton = this.cmdOK;
            this.Load += new System.EventHandler(this.Form_Load);
            this.Closed += new System.EventHandler(this.Form_Unload);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Set by Form_Load when editing the selected auction. It decides whether OK writes back to
        /// that row.
        /// </summary>
        private bool mblnUpdatingExistingAuction = false;
        /// <summary>
        /// True only when this dialog turned off the auctions refresh timer.
        /// </summary>
        private bool mblnRefreshDisabled = false;

        /// <summary>
        /// Also runs when Esc is pressed, because cmdCancel is the form's CancelButton.
        /// </summary>
        private void cmdCancel_Click(object sender, System.EventArgs e)
        {

            try {
                // Cancel resets the shared profit info so nothing entered here is kept.
                ModMain.InitializeProfitInfo();
                // Closing raises Closed, so Form_Unload restarts the refresh timer if Form_Load
                // paused it.
                this.Close();
            }
            catch (Exception ex) {
                // If the reset throws, the error is only logged and the dialog stays open.
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
            }
        }

        private void cmdHelp_Click(object sender, System.EventArgs e)
        {

            try {
                // Sends F1 to this form so its help handling shows the help, instead of opening
                // help from here.
                SendKeys.SendWait("{F1}");
            }
            catch (Exception ex) {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// The work runs in a fixed order: validate, copy the controls into the shared info, store
        /// defaults or clear the save flag, save settings, write the selected row when editing,
        /// then save the collection and close. An early return or an exception leaves the dialog
        /// open.
        /// </summary>
        private void cmdOk_Click(object sender, System.EventArgs e)
        {

            try {

                // Receives the parsed duration. The value is used only for the minimum check, and
                // the field itself is parsed again further down.
                int intTemp;
                // TryParse leaves 0 for empty or non-numeric text, so the "< 1" test also rejects
                // those, not just zero.
                int.TryParse(txtDuration.Text, out intTemp);

                if (intTemp < 1) {
                    MessageBox.Show("Auction Duration must be entered!", "Value Required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtDuration.Focus();
                    // Returning here leaves the shared info untouched, because nothing has been
                    // written to it before this point.
                    return;
                }

                if (Convert.ToDouble(txtMinBid.Text) < 0.01) {
                    MessageBox.Show("Minimum Bid Amount must be entered!", "Value Required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtMinBid.Focus();
                    return;
                }

                // Marks the shared info as tracking profit. Form_Load reads this same flag to
                // decide whether it is editing the selected auction.
                ModMain.Instance.gProfitTrackingInfo.TrackingProfit = true;

                // "S" stands for a standard auction and "M" for eBay Motors. Form_Load compares
                // against these same letters.
                if (optStandardAuction.Checked) {
                    ModMain.Instance.gProfitTrackingInfo.EBayAuctionCategory = "S";
                }
                else {
                    ModMain.Instance.gProfitTrackingInfo.EBayAuctionCategory = "M";

                    // The vehicle flag is only ever set under the Motors choice. The vehicle box
                    // is disabled and cleared whenever the standard auction is selected.
                    if (chkVehicle.CheckState == CheckState.Checked) {
                        ModMain.Instance.gProfitTrackingInfo.EbayVehicleAuction = true;
                    }
                    else {
                        // The vehicle flag is written in both directions under Motors, unlike the
                        // option flags below. Under the standard choice it is not written at all.
                        ModMain.Instance.gProfitTrackingInfo.EbayVehicleAuction = false;
                    }
                }

                // Each flag here is only ever set to true. An unchecked box leaves the field on
                // the shared info as it was.
                if (optGalleryPicturePreview.Checked) {
                    ModMain.Instance.gProfitTrackingInfo.EbayGalleryPicturePreview = true;
                }
                else if (optGalleryFeatured.Checked) {
                    ModMain.Instance.gProfitTrackingInfo.EbayGalleryFeatured = true;
                }

                // Every parse below is guarded by IsNumeric. Text that fails the test leaves the
                // field on the shared info unchanged.
                if (ModMain.IsNumeric(txtNumberOfPics.Text)) {
                    // txtNumberOfPics_KeyPress blocks '.', which keeps typed decimals out of this
                    // unsigned parse.
                    ModMain.Instance.gProfitTrackingInfo.EbayPicsInsertCount = uint.Parse(txtNumberOfPics.Text);
                }

                // The layout is recorded as one flag, checked in this order: slideshow,
                // supersize, standard, then picture pack as the fallback.
                if (chkPicLayoutSlideshow.CheckState == CheckState.Checked) {
                    ModMain.Instance.gProfitTrackingInfo.EbayPicLayoutSlideShow = true;
                }
                else if (chkPicLayoutSupersize.CheckState == CheckState.Checked) {
                    ModMain.Instance.gProfitTrackingInfo.EbayPicLayoutSupersize = true;
                }
                else if (optPicLayoutStandard.Checked) {
                    ModMain.Instance.gProfitTrackingInfo.EbayPicLayoutStandard = true;
                }
                else {
                    // Because the layout handlers clear slideshow and supersize whenever the
                    // standard layout is off, a ticked box here always means the standard radio is
                    // also checked.
                    ModMain.Instance.gProfitTrackingInfo.EbayPicLayoutPicturePack = true;
                }

                if (chkBuyItNow.CheckState == CheckState.Checked) {
                    ModMain.Instance.gProfitTrackingInfo.EbayBuyItNow = true;
                }

                // optListedOnce has no branch of its own. Choosing it leaves EbayMultipleListings
                // as it was on the shared info.
                if (optListedTwice.Checked) {
                    ModMain.Instance.gProfitTrackingInfo.EbayMultipleListings = true;
                }

                if (chkHomePageFeatured.CheckState == CheckState.Checked) {
                    ModMain.Instance.gProfitTrackingInfo.EbayFeaturedOnHome = true;
                }

                if (chkFeaturedPlus.CheckState == CheckState.Checked) {
                    ModMain.Instance.gProfitTrackingInfo.EbayFeaturedPlus = true;
                }

                if (chkHighLighted.CheckState == CheckState.Checked) {
                    ModMain.Instance.gProfitTrackingInfo.EbayItemHighlighted = true;
                }

                if (chkBold.CheckState == CheckState.Checked) {
                    ModMain.Instance.gProfitTrackingInfo.EbayItemBoldFace = true;
                }

                if (ModMain.IsNumeric(txtReservePrice.Text)) {
                    ModMain.Instance.gProfitTrackingInfo.ReservePrice =  Convert.ToDecimal(txtReservePrice.Text);
                }

                if (ModMain.IsNumeric(txtMinBid.Text)) {
                    ModMain.Instance.gProfitTrackingInfo.MinimumOpeningBid =  Convert.ToDecimal(txtMinBid.Text);
                }

                // By this point the duration is known to parse to at least 1, from the check at
                // the top of this method.
                if (ModMain.IsNumeric(txtDuration.Text)) {
                    ModMain.Instance.gProfitTrackingInfo.Duration =  int.Parse(txtDuration.Text);
                }

                if (ModMain.IsNumeric(txtInitialQuantity.Text)) {
                    ModMain.Instance.gProfitTrackingInfo.InitialQuantity =  uint.Parse(txtInitialQuantity.Text);
                }

                if (ModMain.IsNumeric(txtUnitsSold.Text)) {
                    // Units sold is parsed as a signed int, while initial quantity and picture
                    // count use uint.
                    ModMain.Instance.gProfitTrackingInfo.UnitsSold = int.Parse(txtUnitsSold.Text);
                }

                // Seller cost can be negative, because txtSellerCost_KeyPress lets a leading '-'
                // through.
                if (ModMain.IsNumeric(txtSellerCost.Text)) {
                    ModMain.Instance.gProfitTrackingInfo.SellerCost = Convert.ToDecimal(txtSellerCost.Text);
                }

                if (chkScheduledListing.CheckState == CheckState.Checked) {
                    ModMain.Instance.gProfitTrackingInfo.ScheduledListing = true;
                }

                if (chkGiftIcon.CheckState == CheckState.Checked) {
                    ModMain.Instance.gProfitTrackingInfo.GiftIcon = true;
                }

                if (chkListingDesigner.CheckState == CheckState.Checked) {
                    ModMain.Instance.gProfitTrackingInfo.ListingDesigner = true;
                }

                if (chkSubTitle.CheckState == CheckState.Checked) {
                    ModMain.Instance.gProfitTrackingInfo.SubTitle = true;
                }

                // The VAT flag only ever becomes true here. An unticked box keeps whatever value
                // the shared info already held.
                if (chkApplyVAT.CheckState == CheckState.Checked) {
                    ModMain.Instance.gProfitTrackingInfo.ApplyVAT = true;
                }

                // The entries become defaults only when the box is ticked. They are read back by
                // Form_Load when no tracked auction is selected.
                if (chkSaveSettings.CheckState == CheckState.Checked) {
                    // UnitsSold is not among the stored defaults, and Form_Load never reads it
                    // from settings.
                    Properties.Settings.Default.eBayAuctionCategory = ModMain.Instance.gProfitTrackingInfo.EBayAuctionCategory;
                    Properties.Settings.Default.eBayVehicleAuction = ModMain.Instance.gProfitTrackingInfo.EbayVehicleAuction;
                    Properties.Settings.Default.eBayGalleryPicturePreview = ModMain.Instance.gProfitTrackingInfo.EbayGalleryPicturePreview;
                    Properties.Settings.Default.eBayGalleryFeatured = ModMain.Instance.gProfitTrackingInfo.EbayGalleryFeatured;
                    Properties.Settings.Default.eBayPicsInsertCount = ModMain.Instance.gProfitTrackingInfo.EbayPicsInsertCount;
                    Properties.Settings.Default.eBayPicLayoutStandard = ModMain.Instance.gProfitTrackingInfo.EbayPicLayoutStandard;
                    Properties.Settings.Default.eBayPicLayoutSlideShow = ModMain.Instance.gProfitTrackingInfo.EbayPicLayoutSlideShow;
                    Properties.Settings.Default.eBayPicLayoutSupersize = ModMain.Instance.gProfitTrackingInfo.EbayPicLayoutSupersize;
                    Properties.Settings.Default.eBayPicLayoutPicturePack = ModMain.Instance.gProfitTrackingInfo.EbayPicLayoutPicturePack;
                    Properties.Settings.Default.eBayBuyItNow = ModMain.Instance.gProfitTrackingInfo.EbayBuyItNow;
                    Properties.Settings.Default.eBayMultipleListings = ModMain.Instance.gProfitTrackingInfo.EbayMultipleListings;
                    Properties.Settings.Default.eBayFeaturedOnHome = ModMain.Instance.gProfitTrackingInfo.EbayFeaturedOnHome;
                    Properties.Settings.Default.eBayFeaturedPlus = ModMain.Instance.gProfitTrackingInfo.EbayFeaturedPlus;
                    Properties.Settings.Default.eBayItemHighlighted = ModMain.Instance.gProfitTrackingInfo.EbayItemHighlighted;
                    Properties.Settings.Default.eBayItemBoldFace = ModMain.Instance.gProfitTrackingInfo.EbayItemBoldFace;
                    Properties.Settings.Default.eBayReservePrice = ModMain.Instance.gProfitTrackingInfo.ReservePrice;
                    Properties.Settings.Default.eBayMinimumOpeningBid = ModMain.Instance.gProfitTrackingInfo.MinimumOpeningBid;
                    Properties.Settings.Default.eBayDuration = ModMain.Instance.gProfitTrackingInfo.Duration;
                    Properties.Settings.Default.eBayInitialQuantity = ModMain.Instance.gProfitTrackingInfo.InitialQuantity;
                    Properties.Settings.Default.eBaySellerCost = ModMain.Instance.gProfitTrackingInfo.SellerCost;
                    Properties.Settings.Default.eBayScheduledListing = ModMain.Instance.gProfitTrackingInfo.ScheduledListing;
                    Properties.Settings.Default.eBayGiftIcon = ModMain.Instance.gProfitTrackingInfo.GiftIcon;
                    Properties.Settings.Default.eBayListingDesigner = ModMain.Instance.gProfitTrackingInfo.ListingDesigner;
                    Properties.Settings.Default.eBaySubTitle = ModMain.Instance.gProfitTrackingInfo.SubTitle;
                    Properties.Settings.Default.ApplyVAT = ModMain.Instance.gProfitTrackingInfo.ApplyVAT;
                }
                else {
                    // An unticked box records that defaults should not be kept, so the box shows
                    // unchecked next time.
                    Properties.Settings.Default.eBaySaveSettings = false;
                }

                // Settings are saved in both branches, so the eBaySaveSettings flag is always
                // persisted.
                Properties.Settings.Default.Save();

                // Only when the dialog was opened for an existing auction. The row is taken from
                // the first selected grid row and must match the auction Form_Load showed.
                if (mblnUpdatingExistingAuction) {
                    // With no grid row selected, the indexer throws and the catch logs it.
                    // Settings have already been saved by then.
                    AuctionsDataSet.AuctionRow selectedAuction = (ModMain.Instance.frmAuctionsInstance.AuctionGrid.SelectedRows[0].DataBoundItem as DataRowView).Row as AuctionsDataSet.AuctionRow;
                    selectedAuction.Duration = ModMain.Instance.gProfitTrackingInfo.Duration;
                    selectedAuction.InitialQuantity = ModMain.Instance.gProfitTrackingInfo.InitialQuantity;
                    selectedAuction.UnitsSold = ModMain.Instance.gProfitTrackingInfo.UnitsSold;
                    selectedAuction.EBayAuctionCategory = ModMain.Instance.gProfitTrackingInfo.EBayAuctionCategory;
                    selectedAuction.EbayVehicleAuction = ModMain.Instance.gProfitTrackingInfo.EbayVehicleAuction;
                    selectedAuction.EbayBuyItNow = ModMain.Instance.gProfitTrackingInfo.EbayBuyItNow;
                    selectedAuction.EbayFeaturedOnHome = ModMain.Instance.gProfitTrackingInfo.EbayFeaturedOnHome;
                    selectedAuction.EbayFeaturedPlus = ModMain.Instance.gProfitTrackingInfo.EbayFeaturedPlus;
                    selectedAuction.EbayGalleryFeatured = ModMain.Instance.gProfitTrackingInfo.EbayGalleryFeatured;
                    selectedAuction.EbayGalleryPicturePreview = ModMain.Instance.gProfitTrackingInfo.EbayGalleryPicturePreview;
                    selectedAuction.EbayItemBoldFace = ModMain.Instance.gProfitTrackingInfo.EbayItemBoldFace;
                    selectedAuction.EbayItemHighlighted = ModMain.Instance.gProfitTrackingInfo.EbayItemHighlighted;
                    selectedAuction.EbayMultipleListings = ModMain.Instance.gProfitTrackingInfo.EbayMultipleListings;
                    selectedAuction.EbayPicLayoutPicturePack = ModMain.Instance.gProfitTrackingInfo.EbayPicLayoutPicturePack;
                    selectedAuction.EbayPicLayoutSlideShow = ModMain.Instance.gProfitTrackingInfo.EbayPicLayoutSlideShow;
                    selectedAuction.EbayPicLayoutStandard = ModMain.Instance.gProfitTrackingInfo.EbayPicLayoutStandard;
                    selectedAuction.EbayPicLayoutSupersize = ModMain.Instance.gProfitTrackingInfo.EbayPicLayoutSupersize;
                    selectedAuction.EbayPicsInsertCount = ModMain.Instance.gProfitTrackingInfo.EbayPicsInsertCount;
                    selectedAuction.MinimumOpeningBid = ModMain.Instance.gProfitTrackingInfo.MinimumOpeningBid;
                    selectedAuction.ReservePrice = ModMain.Instance.gProfitTrackingInfo.ReservePrice;
                    selectedAuction.SellerCost = ModMain.Instance.gProfitTrackingInfo.SellerCost;
                    // Always true at this point, because TrackingProfit was set before the
                    // category choice.
                    selectedAuction.TrackingProfit = ModMain.Instance.gProfitTrackingInfo.TrackingProfit;
                    selectedAuction.ScheduledListing = ModMain.Instance.gProfitTrackingInfo.ScheduledListing;
                    selectedAuction.GiftIcon = ModMain.Instance.gProfitTrackingInfo.GiftIcon;
                    selectedAuction.ListingDesigner = ModMain.Instance.gProfitTrackingInfo.ListingDesigner;
                    selectedAuction.SubTitle = ModMain.Instance.gProfitTrackingInfo.SubTitle;
                    selectedAuction.ApplyVAT = ModMain.Instance.gProfitTrackingInfo.ApplyVAT;
                    // Profit is recalculated after all fields are copied, so it uses the new costs
                    // and options.
                    selectedAuction.CalcProfit();
                    ModMain.Instance.ItemCollectionController.Save();
                }

                // Saves the item collection on every OK, whether or not an existing auction was
                // updated.
                ModMain.Instance.ItemCollectionController.Save();
                // Close is reached only if validation passed and nothing above threw.
                this.Close();
            }
            catch (Exception ex) {
                // A failure here leaves the dialog open. Changes already made to the shared info,
                // settings or row stay as they were when the exception occurred.
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Runs once when the form loads. The controls end up reflecting either the selected row or
        /// the saved defaults, never a mix of the two, except for units sold.
        /// </summary>
        private void Form_Load(object sender, System.EventArgs e)
        {

            try {

                // Set when the saved defaults should fill the controls. That happens when no
                // auction is being edited, or when the edited auction is not yet tracking profit.
                bool blnOnlySavedSettings = false;

                // Pause the auctions list's refresh timer while this dialog is open. Remember that
                // this dialog paused it, so Form_Unload restarts it only in that case and never
                // starts a timer that was already off.
                if (ModMain.Instance.frmAuctionsInstance.tmrRefresh.Enabled) {
                    ModMain.Instance.frmAuctionsInstance.tmrRefresh.Enabled = false;
                    mblnRefreshDisabled = true;
                }

                // A TrackingProfit flag already set on the shared profit info means the dialog was
                // opened for the selected auction. That auction's values are preferred over the
                // saved defaults, and OK then writes back to that row.
                if (ModMain.Instance.gProfitTrackingInfo.TrackingProfit) {
                    mblnUpdatingExistingAuction = true;
                    // The auctions form supplies the row, and cmdOk_Click later reads the first
                    // selected grid row, which must be this same row.
                    AuctionsDataSet.AuctionRow selectedAuction = ModMain.Instance.frmAuctionsInstance.SelectedAuction;
                    // The title shows which auction is being edited, for example "eBay UK Sale
                    // Options - 123 Lamp".
                    this.Text += " - " + selectedAuction.Number + " " + selectedAuction.Description;

                    // Only an auction that is already tracking profit has meaningful option values
                    // to show. Otherwise the saved defaults are used, and only a positive
                    // units-sold count is carried over from the row.
                    if (selectedAuction.TrackingProfit) {
                        // Any stored category other than "M" shows as a standard auction. This is
                        // the reverse of the settings branch below, where anything other than "S"
                        // means Motors.
                        if (selectedAuction.EBayAuctionCategory.Equals("M")) {
                            optEbayMotors.Checked = true;
                            if (selectedAuction.EbayVehicleAuction) {
                                // The vehicle box is ticked only after the radio switch above,
                                // because unchecking the standard radio runs
                                // optStandardAuction_Click, which clears this box.
                                chkVehicle.CheckState = CheckState.Checked;
                            }
                        }
                        else {
                            optStandardAuction.Checked = true;
                        }

                        if (selectedAuction.EbayGalleryPicturePreview) {
                            optGalleryPicturePreview.Checked = true;
                        }
                        else if (selectedAuction.EbayGalleryFeatured) {
                            optGalleryFeatured.Checked = true;
                        }
                        else {
                            optGalleryNone.Checked = true;
                        }

                        txtNumberOfPics.Text = selectedAuction.EbayPicsInsertCount.ToString();

                        if (selectedAuction.EbayPicLayoutSlideShow) {
                            chkPicLayoutSlideshow.CheckState = CheckState.Checked;
                        }
                        else if (selectedAuction.EbayPicLayoutSupersize) {
                            chkPicLayoutSupersize.CheckState = CheckState.Checked;
                        }
                        else if (selectedAuction.EbayPicLayoutPicturePack) {
                            // Checking picture pack unchecks the standard radio, and the layout
                            // handlers then disable and clear slideshow and supersize.
                            optPicLayoutPicturePack.Checked = true;
                        }
                        else {
                            optPicLayoutStandard.Checked = true;
                            // Checked is already true from the designer, so assigning it again
                            // raises no CheckedChanged. The handler is called directly so the
                            // slideshow and supersize boxes get enabled.
                            optPicLayoutStandard_Click(null, new System.EventArgs());
                        }

                        if (selectedAuction.EbayBuyItNow) {
                            chkBuyItNow.CheckState = CheckState.Checked;
                        }

                        if (selectedAuction.EbayMultipleListings) {
                            optListedTwice.Checked = true;
                        }
                        else {
                            optListedOnce.Checked = true;
                        }

                        if (selectedAuction.EbayFeaturedOnHome) {
                            chkHomePageFeatured.CheckState = CheckState.Checked;
                        }

                        if (selectedAuction.EbayFeaturedPlus) {
                            chkFeaturedPlus.CheckState = CheckState.Checked;
                        }

                        if (selectedAuction.EbayItemHighlighted) {
                            chkHighLighted.CheckState = CheckState.Checked;
                        }

                        if (selectedAuction.EbayItemBoldFace) {
                            chkBold.CheckState = CheckState.Checked;
                        }

                        // The decimal values become text with ToString. A zero reserve shows as
                        // "0", the same as the designer default.
                        txtReservePrice.Text = selectedAuction.ReservePrice.ToString();
                        txtMinBid.Text = selectedAuction.MinimumOpeningBid.ToString();

                        // A stored duration of zero is treated as unset and shown as the 7-day
                        // default.
                        if (selectedAuction.Duration == 0) {
                            txtDuration.Text = "7";
                        }
                        else {
                            txtDuration.Text = selectedAuction.Duration.ToString();
                        }

                        // The initial quantity falls back to the auction's own quantity, then to
                        // 1. For example, InitialQuantity 0 and Quantity 3 show "3"; both 0 show
                        // "1".
                        if (selectedAuction.InitialQuantity != 0) {
                            txtInitialQuantity.Text = selectedAuction.InitialQuantity.ToString();
                        }
                        else if (selectedAuction.Quantity > 0) {
                            txtInitialQuantity.Text = selectedAuction.Quantity.ToString();
                        }
                        else {
                            txtInitialQuantity.Text = "1";
                        }

                        // Units sold is shown as stored, including 0, unlike the settings branch,
                        // which takes only a positive count.
                        txtUnitsSold.Text = selectedAuction.UnitsSold.ToString();
                        txtSellerCost.Text = selectedAuction.SellerCost.ToString();

                        if (selectedAuction.ScheduledListing) {
                            chkScheduledListing.CheckState = CheckState.Checked;
                        }

                        if (selectedAuction.GiftIcon) {
                            chkGiftIcon.CheckState = CheckState.Checked;
                        }

                        if (selectedAuction.ListingDesigner) {
                            chkListingDesigner.CheckState = CheckState.Checked;
                        }

                        if (selectedAuction.SubTitle) {
                            chkSubTitle.CheckState = CheckState.Checked;
                        }

                        if (selectedAuction.ApplyVAT) {
                            chkApplyVAT.CheckState = CheckState.Checked;
                        }
                    }
                    else {
                        // Auction rows that do not yet track profit still give their title and
                        // units sold, but every option comes from the saved defaults.
                        blnOnlySavedSettings = true;
                        if (selectedAuction.UnitsSold > 0) {
                            txtUnitsSold.Text = selectedAuction.UnitsSold.ToString();
                        }
                    }
                }
                else {
                    // mblnUpdatingExistingAuction stays false on this path, so OK writes to no
                    // grid row.
                    blnOnlySavedSettings = true;
                }

                if (blnOnlySavedSettings) {
                    // Any stored category other than "S", including an empty one, selects eBay
                    // Motors.
                    if (Properties.Settings.Default.eBayAuctionCategory == "S")
                    {
                        optStandardAuction.Checked = true;
                    }
                    else
                    {
                        // Checking Motors runs both radio handlers, which leaves the vehicle box
                        // enabled and cleared, so it is ticked only afterwards.
                        this.optEbayMotors.Checked = true;
                        if (Properties.Settings.Default.eBayVehicleAuction)
                        {
                            this.chkVehicle.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                    }
                    if (Properties.Settings.Default.eBayGalleryPicturePreview)
                    {
                        optGalleryPicturePreview.Checked = true;
                    }
                    else
                    {
                        if (Properties.Settings.Default.eBayGalleryFeatured)
                        {
                            this.optGalleryFeatured.Checked = true;
                        }
                        else
                        {
                            this.optGalleryNone.Checked = true;
                        }
                    }
                    // Convert.ToString turns the stored counts and prices back into text. A stored
                    // count of 0 shows as "0".
                    this.txtNumberOfPics.Text = Convert.ToString(Properties.Settings.Default.eBayPicsInsertCount);
                    if (Properties.Settings.Default.eBayPicLayoutSlideShow)
                    {
                        this.chkPicLayoutSlideshow.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                    else
                    {
                        if (Properties.Settings.Default.eBayPicLayoutSupersize)
                        {
                            this.chkPicLayoutSupersize.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else
                        {
                            if (Properties.Settings.Default.eBayPicLayoutPicturePack)
                            {
                                this.optPicLayoutPicturePack.Checked = true;
                            }
                            else
                            {
                                this.optPicLayoutStandard.Checked = true;
                                // Same as above: an unchanged Checked value raises no event, so
                                // the handler is called directly.
                                this.optPicLayoutStandard_Click(null, new System.EventArgs());
                            }
                        }
                    }
                    if (Properties.Settings.Default.eBayBuyItNow)
                    {
                        chkBuyItNow.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                    if (Properties.Settings.Default.eBayMultipleListings)
                    {
                        optListedTwice.Checked = true;
                    }
                    else
                    {
                        optListedOnce.Checked = true;
                    }
                    if (Properties.Settings.Default.eBayFeaturedOnHome)
                    {
                        this.chkHomePageFeatured.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                    if (Properties.Settings.Default.eBayFeaturedPlus)
                    {
                        this.chkFeaturedPlus.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                    if (Properties.Settings.Default.eBayItemHighlighted)
                    {
                        this.chkHighLighted.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                    if (Properties.Settings.Default.eBayItemBoldFace)
                    {
                        chkBold.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                    // txtUnitsSold is never filled from settings. It stays empty unless the
                    // selected row supplied a positive count, and OK then leaves UnitsSold as it
                    // was.
                    this.txtReservePrice.Text = Convert.ToString(Properties.Settings.Default.eBayReservePrice);
                    this.txtMinBid.Text = Convert.ToString(Properties.Settings.Default.eBayMinimumOpeningBid);
                    // A stored duration of 0 shows here as "0". OK then rejects it until the user
                    // enters at least 1.
                    this.txtDuration.Text = Convert.ToString(Properties.Settings.Default.eBayDuration);
                    this.txtInitialQuantity.Text = Convert.ToString(Properties.Settings.Default.eBayInitialQuantity);
                    this.txtSellerCost.Text = Convert.ToString(Properties.Settings.Default.eBaySellerCost);

                    if (Properties.Settings.Default.eBayScheduledListing)
                    {
                        this.chkScheduledListing.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                    if (Properties.Settings.Default.eBayGiftIcon)
                    {
                        this.chkGiftIcon.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                    if (Properties.Settings.Default.eBayListingDesigner)
                    {
                        this.chkListingDesigner.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                    if (Properties.Settings.Default.eBaySubTitle)
                    {
                        this.chkSubTitle.CheckState = System.Windows.Forms.CheckState.Checked;
                    }

                    // Both states are set explicitly here, so the box reflects the saved default
                    // rather than the designer's unchecked state.
                    if (Properties.Settings.Default.ApplyVAT)
                    {
                        chkApplyVAT.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                    else
                    {
                        chkApplyVAT.CheckState = System.Windows.Forms.CheckState.Unchecked;
                    }
                }

                // The save-settings box mirrors the stored flag whichever source prefilled the
                // other fields.
                if (Properties.Settings.Default.eBaySaveSettings) {
                    chkSaveSettings.CheckState = CheckState.Checked;
                }
                else {
                    chkSaveSettings.CheckState = CheckState.Unchecked;
                }
            }
            catch (Exception ex) {
                // A failure while filling is only logged. The dialog still opens with whatever
                // controls had already been set.
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Bound to Closed, so it runs after every close: OK, Cancel, Esc or the window's close
        /// box.
        /// </summary>
        private void Form_Unload(object sender, System.EventArgs e)
        {

            try {
                // Restart the refresh timer only if Form_Load paused it.
                if (mblnRefreshDisabled) {
                    // This restarts only the timer that Form_Load stopped, on the same auctions
                    // form instance.
                    ModMain.Instance.frmAuctionsInstance.tmrRefresh.Enabled = true;
                }
            }
            catch (Exception ex) {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Bound to CheckedChanged, so this runs both when Motors is checked and when it is
        /// unchecked.
        /// </summary>
        private void optEbayMotors_Click(object sender, System.EventArgs e)
        {
            // When the user picks the standard radio instead, optStandardAuction_Click also runs
            // for that switch and leaves the box disabled.
            chkVehicle.Enabled = true;
        }

        /// <summary>
        /// Bound to CheckedChanged of the picture-pack option. The sub-options follow the standard
        /// layout's state, so unchecking either radio ends in the same result.
        /// </summary>
        private void optPicLayoutPicturePack_Click(object sender, System.EventArgs e)
        {
            // Reads the standard radio rather than its own, so both layout handlers reach the same
            // state whichever of them fires.
            if (optPicLayoutStandard.Checked) {
                chkPicLayoutSlideshow.Enabled = true;
                chkPicLayoutSupersize.Enabled = true;
            }
            else {
                chkPicLayoutSlideshow.Enabled = false;
                chkPicLayoutSupersize.Enabled = false;
                // Clearing the boxes when they are disabled keeps a hidden slideshow or supersize
                // choice from being recorded.
                chkPicLayoutSlideshow.CheckState = CheckState.Unchecked;
                chkPicLayoutSupersize.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Slideshow and supersize apply only on top of the standard layout. They are enabled with
        /// it and cleared without it.
        /// </summary>
        private void optPicLayoutStandard_Click(object sender, System.EventArgs e)
        {

            try {

                // Form_Load also calls this directly with a null sender to enable the boxes when
                // the standard layout is already checked.
                if (optPicLayoutStandard.Checked) {
                    chkPicLayoutSlideshow.Enabled = true;
                    chkPicLayoutSupersize.Enabled = true;
                }
                else {
                    chkPicLayoutSlideshow.Enabled = false;
                    chkPicLayoutSupersize.Enabled = false;
                    chkPicLayoutSlideshow.CheckState = CheckState.Unchecked;
                    chkPicLayoutSupersize.CheckState = CheckState.Unchecked;
                }
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Also bound to CheckedChanged. The vehicle box is disabled and cleared whenever this
        /// radio changes, including when it is unchecked.
        /// </summary>
        private void optStandardAuction_Click(object sender, System.EventArgs e)
        {

            try {
                // Clearing as well as disabling keeps a hidden vehicle tick from reaching the
                // shared info under a standard auction.
                chkVehicle.Enabled = false;
                chkVehicle.CheckState = CheckState.Unchecked;
            }
            catch (Exception) {
            }
        }

        private void txtDuration_GotFocus(object sender, System.EventArgs e)
        {
            // Selecting all on entry lets a typed value replace the current one.
            txtDuration.SelectAll();
        }

        private void txtDuration_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            // The typed character is handled as its integer code, so the shared filter can inspect
            // and change it.
            int KeyAscii = e.KeyChar;
            // The filter may rewrite the key code. The possibly changed code is written back into
            // the event.
            ModMain.FilterOutNonNumeric(ref KeyAscii, txtDuration.Text);
            e.KeyChar = System.Convert.ToChar(KeyAscii);

            // 46 is the '.' character, rejected here so the duration stays a whole number of days.
            if (KeyAscii == 46) {
                // Marking the event handled stops the '.' from ever reaching the text.
                e.Handled = true;
            }
            else {
            }
        }

        private void txtDuration_Validate(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {

            try {
                // An empty duration reverts to the 7-day default when focus leaves.
                if (txtDuration.Text.Trim().Equals("")) {
                    txtDuration.Text = "7";
                }
            }
            catch (Exception) {
            }
        }

        private void txtInitialQuantity_GotFocus(object sender, System.EventArgs e)
        {
            // Selecting all on entry lets a typed quantity replace the current one.
            txtInitialQuantity.SelectAll();
        }

        private void txtInitialQuantity_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            int KeyAscii = e.KeyChar;
            // The filter may rewrite the key code, and the possibly changed code goes back into
            // the event on the next line.
            ModMain.FilterOutNonNumeric(ref KeyAscii, txtInitialQuantity.Text);
            e.KeyChar = System.Convert.ToChar(KeyAscii);

            // A '.' is rejected: the quantity is parsed as uint on OK.
            if (KeyAscii == 46) {
                e.Handled = true;
            }
            else {
            }
        }

        private void txtInitialQuantity_Validate(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {

            try {
                // An empty quantity reverts to 1.
                if (txtInitialQuantity.Text.Trim().Equals("")) {
                    txtInitialQuantity.Text = "1";
                }
            }
            catch (Exception) {
            }
        }

        private void txtMinBid_GotFocus(object sender, System.EventArgs e)
        {
            // Selecting all on entry lets a new price replace the default "1.00" in one go.
            txtMinBid.SelectAll();
        }

        /// <summary>
        /// No '.' rejection here, so the starting price may hold decimals.
        /// </summary>
        private void txtMinBid_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            int KeyAscii = e.KeyChar;
            // The only key rule here is the shared filter. Decimals and further '.' handling are
            // left to it.
            ModMain.FilterOutNonNumeric(ref KeyAscii, txtMinBid.Text);
            e.KeyChar = System.Convert.ToChar(KeyAscii);
        }

        private void txtMinBid_Validate(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty starting price becomes "0". The OK check still rejects anything below 0.01.
            if (txtMinBid.Text.Trim().Equals("")) {
                txtMinBid.Text = "0";
            }
        }

        private void txtNumberOfPics_GotFocus(object sender, System.EventArgs e)
        {
            // Selecting all on entry lets a new count replace the current one.
            txtNumberOfPics.SelectAll();
        }

        private void txtNumberOfPics_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            int KeyAscii = e.KeyChar;
            // The filtered key code is written back before the '.' check below, so that check sees
            // the filter's result.
            ModMain.FilterOutNonNumeric(ref KeyAscii, txtNumberOfPics.Text);
            e.KeyChar = System.Convert.ToChar(KeyAscii);

            try {
                // A '.' is rejected: the picture count is parsed as uint on OK.
                if (KeyAscii == 46) {
                    // A blocked '.' keeps the count a whole number for the uint parse on OK.
                    e.Handled = true;
                }
                else {
                }
            }
            catch (Exception) {
            }
        }

        private void txtNumberOfPics_Validate(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {

            try {
                // An empty picture count becomes 0.
                if (txtNumberOfPics.Text.Trim().Equals("")) {
                    txtNumberOfPics.Text = "0";
                }
            }
            catch (Exception) {
            }
        }

        private void txtReservePrice_Validate(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {

            try {
                // An empty reserve price becomes 0, the designer's default.
                if (txtReservePrice.Text.Trim().Equals("")) {
                    txtReservePrice.Text = "0";
                }
            }
            catch (Exception) {
            }
        }

        private void txtSellerCost_GotFocus(object sender, System.EventArgs e)
        {
            // Selecting all on entry lets a typed cost replace the current one.
            txtSellerCost.SelectAll();
        }

        private void txtSellerCost_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            // SelectionStart is the caret position, so the '-' exception below applies only when
            // typing at the very start of the text.
            int KeyAscii = e.KeyChar;

            // A '-' typed at the start of the text skips the numeric filter, so the seller cost
            // may be negative. Anywhere else, every key is filtered.
            if (txtSellerCost.SelectionStart == 0) {
                // The key is compared as a one-character string. Only '-' skips the filter, and it
                // reaches the text unchanged.
                if (!Convert.ToString(Convert.ToChar(KeyAscii)).Equals("-")) {
                    ModMain.FilterOutNonNumeric(ref KeyAscii, txtSellerCost.Text);
                    e.KeyChar = System.Convert.ToChar(KeyAscii);
                }
            }
            else {
                // Past the first position, '-' goes through the filter like any other key.
                ModMain.FilterOutNonNumeric(ref KeyAscii, txtSellerCost.Text);
                e.KeyChar = System.Convert.ToChar(KeyAscii);
            }
        }

        private void txtReservePrice_GotFocus(object sender, System.EventArgs e)
        {
            // Selecting all on entry lets a typed reserve replace the default "0".
            txtReservePrice.SelectAll();
        }

        private void txtReservePrice_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            int KeyAscii = e.KeyChar;
            // No '.' rejection here, so the reserve price may hold decimals, like the starting
            // price.
            ModMain.FilterOutNonNumeric(ref KeyAscii, txtReservePrice.Text);
            e.KeyChar = System.Convert.ToChar(KeyAscii);
        }

        private void txtSellerCost_Validate(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {

            try {
                // An empty seller cost becomes 0.
                if (txtSellerCost.Text.Trim().Equals("")) {
                    txtSellerCost.Text = "0";
                }
            }
            catch (Exception) {
            }
        }

        private void txtUnitsSold_GotFocus(object sender, System.EventArgs e)
        {
            // Selecting all on entry lets a typed count replace the current one.
            txtUnitsSold.SelectAll();
        }

        private void txtUnitsSold_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            int KeyAscii = e.KeyChar;
            // Filtered the same way as the other whole-number fields before the '.' check.
            ModMain.FilterOutNonNumeric(ref KeyAscii, txtUnitsSold.Text);
            e.KeyChar = System.Convert.ToChar(KeyAscii);

            // A '.' is rejected: units sold is parsed as int on OK.
            if (KeyAscii == 46) {
                // A blocked '.' keeps the text a whole number for the int parse on OK.
                e.Handled = true;
            }
            else {
            }
        }

        private void txtUnitsSold_Validate(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {

            try {
                // An empty units-sold field becomes 1, unlike the price fields, which become 0.
                if (txtUnitsSold.Text.Trim().Equals("")) {
                    txtUnitsSold.Text = "1";
                }
            }
            catch (Exception) {
            }
        }
	}
}
