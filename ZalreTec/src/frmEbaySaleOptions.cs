/*
 * Edits the profit settings of an auction through one form that sits between two stores: the
 * shared gProfitTrackingInfo object together with the auctions window's selected row, and the
 * application settings. Form_Load pauses the auctions window's refresh timer. It then fills the
 * controls either from the selected row or from the saved defaults, depending on two
 * TrackingProfit flags. KeyPress handlers pass each typed key through ModMain.FilterOutNonNumeric,
 * and Validating handlers put a default into any box left blank. cmdOk_Click reads the controls
 * back into gProfitTrackingInfo and may copy them to the settings; when an existing auction is
 * being edited it also writes them into the selected row, recalculates its profit and saves.
 * Form_Unload runs on Closed and turns the timer back on only if Form_Load turned it off.
 */
namespace ZalreTec
{
	/// <summary>
	/// Dialog for the listing options, prices and quantities used to work out an auction's profit.
	/// It is filled either from the selected auction row or from the saved defaults. On OK it
	/// writes the choices to gProfitTrackingInfo, optionally to the defaults, and to the row.
	/// </summary>
	public class frmEbaySaleOptions : System.Windows.Forms.Form
	{

		/// <summary>
		/// Set by Form_Load when profit tracking was already on. cmdOk_Click then copies the
		/// choices into the selected auction row and recalculates its profit.
		/// </summary>
		private bool mblnUpdatingExistingAuction = false;
		/// <summary>
		/// True only when Form_Load switched off the auctions refresh timer. Form_Unload reads it
		/// so that a timer that was already off stays off.
		/// </summary>
		private bool mblnRefreshDisabled = false;
		#region " Windows Form Designer generated code "

		/// <summary>
		/// Only builds and wires the controls. None of the auction or default values are shown
		/// until Form_Load runs.
		/// </summary>
		public frmEbaySaleOptions() 
		{

			// This call is required by the Windows Form Designer.
			InitializeComponent();

		}

		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			// Only a managed dispose releases the component container. A finalizer call, with
			// disposing false, goes straight to the base.
			if (disposing) {
				// InitializeComponent never assigns components, so it is still null here and this
				// check is what keeps the call from failing.
				if (components != null) {
					components.Dispose();
				}
			}
			// The base call runs in both cases, so the form's own window resources are released
			// whether or not disposing is true.
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdHelp;
		/// <summary>
		/// Used as a container, not for an image. It holds the category radio buttons and the two
		/// Motors boxes, and WinForms makes radio buttons exclusive only among siblings in the same
		/// container.
		/// </summary>
		private System.Windows.Forms.PictureBox Picture2;
		/// <summary>
		/// Starts checked, so the Motors boxes begin disabled and unticked until Motors is chosen.
		/// </summary>
		private System.Windows.Forms.RadioButton optStandardAuction;
		private System.Windows.Forms.RadioButton optEbayMotors;
		private System.Windows.Forms.CheckBox chkVehicle;
		private System.Windows.Forms.CheckBox chkMotorCycle;
		/// <summary>
		/// Starts with no text. Only the selected row ever fills it on load; the saved defaults
		/// never do.
		/// </summary>
		private System.Windows.Forms.TextBox txtUnitsSold;
		private System.Windows.Forms.TextBox txtInitialQuantity;
		/// <summary>
		/// Decides whether OK copies the choices into the application settings. Its starting state
		/// comes from eBaySaveSettings in Form_Load.
		/// </summary>
		private System.Windows.Forms.CheckBox chkSaveSettings;
		/// <summary>
		/// Titled Gallery. Its only child is Picture3, which holds the three gallery radio buttons
		/// as one exclusive group.
		/// </summary>
		private System.Windows.Forms.GroupBox Frame2;
		private System.Windows.Forms.PictureBox Picture3;
		private System.Windows.Forms.RadioButton optGalleryNone;
		private System.Windows.Forms.RadioButton optGalleryPicturePreview;
		private System.Windows.Forms.RadioButton optGalleryFeatured;
		/// <summary>
		/// Holds a whole number of days. OK reads it with int.Parse, and its Validating handler
		/// refuses 0.
		/// </summary>
		private System.Windows.Forms.TextBox txtDuration;
		/// <summary>
		/// Titled Optional Features. Its child Picture4 holds the feature boxes and the Yes/No pair
		/// for listing in two categories.
		/// </summary>
		private System.Windows.Forms.GroupBox Frame3;
		private System.Windows.Forms.PictureBox Picture4;
		private System.Windows.Forms.CheckBox chkEbayBorderOptionSelected;
		/// <summary>
		/// The Yes choice for two categories, mapped to EbayMultipleListings. Its No partner,
		/// optListedOnce, starts checked and maps to no flag of its own.
		/// </summary>
		private System.Windows.Forms.RadioButton optListedTwice;
		private System.Windows.Forms.RadioButton optListedOnce;
		private System.Windows.Forms.CheckBox chkBuyItNow;
		private System.Windows.Forms.CheckBox chkHomePageFeatured;
		private System.Windows.Forms.CheckBox chkHighLighted;
		private System.Windows.Forms.CheckBox chkBold;
		private System.Windows.Forms.CheckBox chkFeaturedPlus;
		private System.Windows.Forms.CheckBox chkScheduledListing;
		private System.Windows.Forms.CheckBox chkGiftIcon;
		private System.Windows.Forms.CheckBox chkListingDesigner;
		private System.Windows.Forms.CheckBox chkSubTitle;
		private System.Windows.Forms.Label Label8;
		/// <summary>
		/// Titled for eBay Picture Services. Its child Picture1 holds the picture count box and the
		/// four layout radio buttons.
		/// </summary>
		private System.Windows.Forms.GroupBox Frame1;
		private System.Windows.Forms.PictureBox Picture1;
		/// <summary>
		/// Read on OK as a uint picture count. Its KeyPress handler swallows '.', so only whole
		/// numbers are typed.
		/// </summary>
		private System.Windows.Forms.TextBox txtNumberOfPics;
		private System.Windows.Forms.RadioButton optPicLayoutStandard;
		private System.Windows.Forms.RadioButton optPicLayoutSlideshow;
		private System.Windows.Forms.RadioButton optPicLayoutPicturePack;
		private System.Windows.Forms.RadioButton optPicLayoutSupersize;
		private System.Windows.Forms.Label Label5;
		private System.Windows.Forms.Label Label6;
		private System.Windows.Forms.TextBox txtMinBid;
		private System.Windows.Forms.TextBox txtReservePrice;
		/// <summary>
		/// The only box whose KeyPress handler lets a leading '-' through, so this cost may be
		/// negative.
		/// </summary>
		private System.Windows.Forms.TextBox txtSellerCost;
		private System.Windows.Forms.Label Label11;
		private System.Windows.Forms.Label Label7;
		private System.Windows.Forms.Label Label10;
		private System.Windows.Forms.Label Label9;
		private System.Windows.Forms.Label Label4;
		private System.Windows.Forms.Label Label3;
		private System.Windows.Forms.Label Label2;
		private System.Windows.Forms.Label Label1;
		
		#endregion

		#region " Private Functions "

		/// <summary>
		/// Keeps motorcycle-implies-vehicle true whenever motorcycle is ticked.
		/// </summary>
		private void chkMotorCycle_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Click is raised by the mouse or keyboard, not by setting CheckState in code. The
			// flags Form_Load loads into these two boxes therefore do not go through this rule.
			if (chkMotorCycle.CheckState == System.Windows.Forms.CheckState.Checked) {
				//if the item is a motorcycle then it must also be a vehicle !!!
				chkVehicle.CheckState = System.Windows.Forms.CheckState.Checked;
			}
		}

		/// <summary>
		/// The converse rule: unticking vehicle also clears motorcycle, so motorcycle can never be
		/// left ticked on its own.
		/// </summary>
		private void chkVehicle_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Ticking vehicle alone changes nothing else. Only the unticked state is acted on.
			if (chkVehicle.CheckState == System.Windows.Forms.CheckState.Unchecked) {
				//if the item is not a vehicle then it can't be a motorcycle!!!
				chkMotorCycle.CheckState = System.Windows.Forms.CheckState.Unchecked;
			}
		}

		/// <summary>
		/// cmdCancel is also the form's CancelButton, so pressing Escape comes through here as
		/// well. The profit info is reset before closing so that no half-entered choices remain.
		/// </summary>
		private void cmdCancel_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// If InitializeProfitInfo throws, the catch swallows it before Close runs, so the
			// dialog stays open. cmdCancel's DialogResult is Cancel, so a caller using ShowDialog
			// gets DialogResult.Cancel back.
			try {
				//user wants to cancel the form
				ModMain.InitializeProfitInfo();
				// Close raises Closed, so Form_Unload restores the refresh timer on this path as
				// well.
				this.Close();
			} catch (System.Exception excep) {
				//gotta ignore errors here where the window is closed otherwise an error is thrown!
			
			}
		}

		/// <summary>
		/// Help is reached by faking an F1 key press, so it depends on whatever F1 handling the
		/// form has.
		/// </summary>
		private void cmdHelp_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// SendWait returns only after the key has been processed, so any help window has been
			// asked for before the handler ends.
			try {
				//send the F1 key press to bring up the help
				System.Windows.Forms.SendKeys.SendWait("{F1}");
			} catch (System.Exception excep) {
				//ignore errors where help could not be found
			}
		}

		private void cmdOk_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			try {
				//check that a min bid has been entered or is existing
				if ((System.Convert.ToDouble(txtMinBid.Text) < 0.01)) {
					// Example: a bid of 0 or 0.005 is turned back here, while 0.01 goes on. The
					// value is compared as a double.
					System.Windows.Forms.MessageBox.Show("Minimum Bid Amount must be entered!", "Value Required", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
					txtMinBid.Focus();
					// Nothing has been written yet on this path, so gProfitTrackingInfo is left
					// exactly as it was before OK was pressed.
					return;
				}
			
				// Set before anything else is written. The next Form_Load checks this flag to
				// decide whether it is editing an existing auction.
				ModMain.Instance.gProfitTrackingInfo.TrackingProfit = true;
			
			
				// The category is stored as "S" or "M". Form_Load tests the row for "M" and the
				// saved default for "S", so any other value falls into the opposite branch in each
				// case.
				if (optStandardAuction.Checked) {
					//standard auction
					ModMain.Instance.gProfitTrackingInfo.EBayAuctionCategory = "S";
				} else {
					//eBay Motors auction
					ModMain.Instance.gProfitTrackingInfo.EBayAuctionCategory = "M";
					// The vehicle and motorcycle flags are only written for a Motors auction.
					// optStandardAuction_Click also unticks both boxes when Standard is chosen.
					if (chkVehicle.CheckState == System.Windows.Forms.CheckState.Checked) {
						//an eBay motors auction with vehicle
						ModMain.Instance.gProfitTrackingInfo.EbayVehicleAuction = true;
					} else {
						// Each Motors flag is written in both states, so a true from an earlier
						// entry does not carry over into this one.
						ModMain.Instance.gProfitTrackingInfo.EbayVehicleAuction = false;
					}
					if (chkMotorCycle.CheckState == System.Windows.Forms.CheckState.Checked) {
						//an eBay motors auction with motorcycle
						ModMain.Instance.gProfitTrackingInfo.EbayMotorcycleAuction = true;
					} else {
						ModMain.Instance.gProfitTrackingInfo.EbayMotorcycleAuction = false;
					}
				}
			
			
				// At most one gallery choice is recorded. "None" sets neither flag.
				if (optGalleryPicturePreview.Checked) {
					ModMain.Instance.gProfitTrackingInfo.EbayGalleryPicturePreview = true;
				} else {
					if (optGalleryFeatured.Checked) {
						ModMain.Instance.gProfitTrackingInfo.EbayGalleryFeatured = true;
					} else {
						//not featured
					}
				}
			
			
				// The border flag is also written in both states, like the Motors flags.
				if (chkEbayBorderOptionSelected.CheckState == System.Windows.Forms.CheckState.Checked) {
					ModMain.Instance.gProfitTrackingInfo.EbayBorderOptionSelected = true;
				} else {
					ModMain.Instance.gProfitTrackingInfo.EbayBorderOptionSelected = false;
				}
			
			
				//explicitly check if txtNumberOfPics has a valid integer
				if (ModMain.IsNumeric(txtNumberOfPics.Text)) {
					ModMain.Instance.gProfitTrackingInfo.EbayPicsInsertCount = uint.Parse(txtNumberOfPics.Text);
				}
			
			
				// The order here is Standard, Slide Show, Supersize, then Picture Pack as the
				// fallback. Form_Load reads the flags back in its own order and uses Standard as
				// its fallback.
				if (optPicLayoutStandard.Checked) {
					ModMain.Instance.gProfitTrackingInfo.EbayPicLayoutStandard = true;
				} else {
					if (optPicLayoutSlideshow.Checked) {
						ModMain.Instance.gProfitTrackingInfo.EbayPicLayoutSlideShow = true;
					} else {
						if (optPicLayoutSupersize.Checked) {
							ModMain.Instance.gProfitTrackingInfo.EbayPicLayoutSupersize = true;
						} else {
							//picture pack
							ModMain.Instance.gProfitTrackingInfo.EbayPicLayoutPicturePack = true;
						}
					}
				}
			
			
				// From here on, each optional-feature flag is only assigned when its box is
				// ticked, as with the gallery and layout flags above. For an unticked box the
				// value is whatever gProfitTrackingInfo already held.
				if (chkBuyItNow.CheckState == System.Windows.Forms.CheckState.Checked) {
					ModMain.Instance.gProfitTrackingInfo.EbayBuyItNow = true;
				}
			
				// Only the Yes choice writes a flag. No leaves EbayMultipleListings untouched.
				if (optListedTwice.Checked) {
					ModMain.Instance.gProfitTrackingInfo.EbayMultipleListings = true;
				}
			
				if (chkHomePageFeatured.CheckState == System.Windows.Forms.CheckState.Checked) {
					ModMain.Instance.gProfitTrackingInfo.EbayFeaturedOnHome = true;
				}
			
				if (chkFeaturedPlus.CheckState == System.Windows.Forms.CheckState.Checked) {
					ModMain.Instance.gProfitTrackingInfo.EbayFeaturedPlus = true;
				}
			
				if (chkHighLighted.CheckState == System.Windows.Forms.CheckState.Checked) {
					ModMain.Instance.gProfitTrackingInfo.EbayItemHighlighted = true;
				}
			
				if (chkBold.CheckState == System.Windows.Forms.CheckState.Checked) {
					ModMain.Instance.gProfitTrackingInfo.EbayItemBoldFace = true;
				}
			
				// The Validating handlers turn a blank box into "0", so in normal use these fields
				// hold a number. Text that IsNumeric rejects leaves the previous value in place.
				if (ModMain.IsNumeric(txtReservePrice.Text)) {
					ModMain.Instance.gProfitTrackingInfo.ReservePrice = System.Convert.ToDecimal(txtReservePrice.Text);
				}
			
				if (ModMain.IsNumeric(txtMinBid.Text)) {
					ModMain.Instance.gProfitTrackingInfo.MinimumOpeningBid = System.Convert.ToDecimal(txtMinBid.Text);
				}
			
			
				// A Duration of 0 cannot get through txtDuration_Validate, and a blank box becomes
				// 7.
				if (ModMain.IsNumeric(txtDuration.Text)) {
					ModMain.Instance.gProfitTrackingInfo.Duration = int.Parse(txtDuration.Text);
				}
			
				// A blank Units Listed box is turned into "1" by its Validating handler.
				if (ModMain.IsNumeric(txtInitialQuantity.Text)) {
					ModMain.Instance.gProfitTrackingInfo.InitialQuantity = uint.Parse(txtInitialQuantity.Text);
				}
			
				// UnitsSold goes to the row but is not one of the saved defaults below.
				if (ModMain.IsNumeric(txtUnitsSold.Text)) {
					ModMain.Instance.gProfitTrackingInfo.UnitsSold = int.Parse(txtUnitsSold.Text);
				}
			
				if (ModMain.IsNumeric(txtSellerCost.Text)) {
					ModMain.Instance.gProfitTrackingInfo.SellerCost = System.Convert.ToDecimal(txtSellerCost.Text);
				}
			
				if (chkScheduledListing.CheckState == System.Windows.Forms.CheckState.Checked) {
					ModMain.Instance.gProfitTrackingInfo.ScheduledListing = true;
				}
			
				if (chkGiftIcon.CheckState == System.Windows.Forms.CheckState.Checked) {
					ModMain.Instance.gProfitTrackingInfo.GiftIcon = true;
				}
			
				if (chkListingDesigner.CheckState == System.Windows.Forms.CheckState.Checked) {
					ModMain.Instance.gProfitTrackingInfo.ListingDesigner = true;
				}
			
				if (chkSubTitle.CheckState == System.Windows.Forms.CheckState.Checked) {
					ModMain.Instance.gProfitTrackingInfo.SubTitle = true;
				}
			
				//save the settings in use from this time on
				if ((chkSaveSettings.CheckState == System.Windows.Forms.CheckState.Checked)) {
					// These are the same settings Form_Load reads in its defaults branch. A ticked
					// box therefore makes this auction's choices the starting point for the next
					// fresh entry.
					Properties.Settings.Default.eBayAuctionCategory = ModMain.Instance.gProfitTrackingInfo.EBayAuctionCategory;
					Properties.Settings.Default.eBayVehicleAuction = ModMain.Instance.gProfitTrackingInfo.EbayVehicleAuction;
					Properties.Settings.Default.eBayMotorcycleAuction = ModMain.Instance.gProfitTrackingInfo.EbayMotorcycleAuction;
					Properties.Settings.Default.eBayGalleryPicturePreview = ModMain.Instance.gProfitTrackingInfo.EbayGalleryPicturePreview;
					Properties.Settings.Default.eBayGalleryFeatured = ModMain.Instance.gProfitTrackingInfo.EbayGalleryFeatured;
					Properties.Settings.Default.eBayBorderOptionSelected = ModMain.Instance.gProfitTrackingInfo.EbayBorderOptionSelected;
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
				} else {
					// An unticked box is recorded in eBaySaveSettings, which Form_Load reads to
					// set this box the next time the dialog opens.
					ZalreTec.Properties.Settings.Default.eBaySaveSettings = false;
				}
				// Settings are written to disk whether or not the save box is ticked, so clearing
				// the box is remembered too.
				ZalreTec.Properties.Settings.Default.Save();
			
			
				//if the user is updating an existing auction then ensure the changed
				//profit settings are stored in the actual auction row!!!
				if (mblnUpdatingExistingAuction) {
					// The row is the auction selected in the auctions window, and it is only
					// written when Form_Load found tracking already on. Every profit field is
					// copied across before CalcProfit runs.
					AuctionsDataSet.AuctionRow selectedAuction = ModMain.Instance.frmAuctionsInstance.SelectedAuction;
					// TrackingProfit is true by now, so the copy below marks the row as tracked.
					// The next Form_Load for this auction then shows the row's own values instead
					// of the defaults.
					selectedAuction.Duration = ModMain.Instance.gProfitTrackingInfo.Duration;
					selectedAuction.InitialQuantity = ModMain.Instance.gProfitTrackingInfo.InitialQuantity;
					selectedAuction.UnitsSold = ModMain.Instance.gProfitTrackingInfo.UnitsSold;
					selectedAuction.EBayAuctionCategory = ModMain.Instance.gProfitTrackingInfo.EBayAuctionCategory;
					selectedAuction.EbayVehicleAuction = ModMain.Instance.gProfitTrackingInfo.EbayVehicleAuction;
					selectedAuction.EbayMotorcycleAuction = ModMain.Instance.gProfitTrackingInfo.EbayMotorcycleAuction;
					selectedAuction.EbayBuyItNow = ModMain.Instance.gProfitTrackingInfo.EbayBuyItNow;
					selectedAuction.EbayFeaturedOnHome = ModMain.Instance.gProfitTrackingInfo.EbayFeaturedOnHome;
					selectedAuction.EbayFeaturedPlus = ModMain.Instance.gProfitTrackingInfo.EbayFeaturedPlus;
					selectedAuction.EbayGalleryFeatured = ModMain.Instance.gProfitTrackingInfo.EbayGalleryFeatured;
					selectedAuction.EbayBorderOptionSelected = ModMain.Instance.gProfitTrackingInfo.EbayBorderOptionSelected;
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
					selectedAuction.TrackingProfit = ModMain.Instance.gProfitTrackingInfo.TrackingProfit;
					selectedAuction.ScheduledListing = ModMain.Instance.gProfitTrackingInfo.ScheduledListing;
					selectedAuction.GiftIcon = ModMain.Instance.gProfitTrackingInfo.GiftIcon;
					selectedAuction.ListingDesigner = ModMain.Instance.gProfitTrackingInfo.ListingDesigner;
					selectedAuction.SubTitle = ModMain.Instance.gProfitTrackingInfo.SubTitle;
					//update the profit amount as some of the settings make the profit change
					selectedAuction.CalcProfit();
					selectedAuction = null;
					ModMain.Instance.ItemCollectionController.Save();
				}
				// Runs on every OK that gets this far, whether or not a row was edited.
				ModMain.Instance.ItemCollectionController.Save();
				
				// Close is only reached when every step above succeeds. Any exception jumps to the
				// catch, is logged, and keeps the dialog open with the user's entries still in it.
				this.Close();
			} catch (System.Exception excep) {
				// The method is identified by reflection for the log. Close was never reached, so
				// the form stays open with the user's entries.
				Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), excep);
			}
		}
		/// <summary>
		/// The controls are filled from the selected auction row only when both
		/// gProfitTrackingInfo.TrackingProfit and the row's own TrackingProfit are set. In every
		/// other case they come from the saved defaults. When the row is not yet tracked, Units
		/// Sold is the one value still taken from the row.
		/// </summary>
		private void Form_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			AuctionsDataSet.AuctionRow selectedAuction = null;
			// When true, the defaults block further down fills the controls. It is set on both
			// paths that do not use the row's saved choices.
			bool unitsSoldInUse = false;
			try {
				//need to check if the tmrRefresh timer is enabled as it generates an endless popup
				//message about auctions ending when the users source data file is missing!!!
				if (ModMain.Instance.frmAuctionsInstance.tmrRefresh.Enabled) {
					ModMain.Instance.frmAuctionsInstance.tmrRefresh.Enabled = false;
					mblnRefreshDisabled = true;
				}
			
				//need to display the existing settings for the auction if it exists and the user
				//is updating an existing auction
				if (ModMain.Instance.gProfitTrackingInfo.TrackingProfit) {
					// Marks that OK must write back into the row. It is set as soon as global
					// tracking is on, even when the row itself is not tracked yet.
					mblnUpdatingExistingAuction = true;
					// The row is whichever auction is selected in the auctions window at the
					// moment the dialog loads.
					selectedAuction = ModMain.Instance.frmAuctionsInstance.SelectedAuction;
					
					// The auction's number and description are added to the title so the user can
					// see which auction is being edited.
					this.Text = this.Text + " - " + selectedAuction.Number + " " + selectedAuction.Description;
					
					// The row's saved choices are used only when that row was itself being tracked
					// before.
					if (selectedAuction.TrackingProfit) {
						if (selectedAuction.EBayAuctionCategory.Equals("M")) {
							// The radio is set before the boxes because optStandardAuction_Click
							// runs on any change to Standard's checked state and clears both
							// boxes. Since Standard starts checked, choosing Motors changes it, so
							// ticking the boxes first would be undone.
							optEbayMotors.Checked = true;
							if (selectedAuction.EbayVehicleAuction)
							{
								chkVehicle.CheckState = System.Windows.Forms.CheckState.Checked;
							}
							if (selectedAuction.EbayMotorcycleAuction)
							{
								chkMotorCycle.CheckState = System.Windows.Forms.CheckState.Checked;
							}
						} else {
							optStandardAuction.Checked = true;
						}
						
						// Preview is tested first. Example: a row with both gallery flags true
						// shows Picture Preview.
						if (selectedAuction.EbayGalleryPicturePreview) {
							optGalleryPicturePreview.Checked = true;
						} else {
							if (selectedAuction.EbayGalleryFeatured) {
								optGalleryFeatured.Checked = true;
							} else {
								optGalleryNone.Checked = true;
							}
						}
						
						if (selectedAuction.EbayBorderOptionSelected) {
							chkEbayBorderOptionSelected.CheckState = System.Windows.Forms.CheckState.Checked;
						} else {
							chkEbayBorderOptionSelected.CheckState = System.Windows.Forms.CheckState.Unchecked;
						}
						
						//to permit assignment of type "uint" into "string" have to explicitly convert using "ToString"
						txtNumberOfPics.Text = selectedAuction.EbayPicsInsertCount.ToString();
						
						// Example: a row with both SlideShow and Supersize true shows Slide Show,
						// and a row with none of the four flags shows Standard.
						if (selectedAuction.EbayPicLayoutSlideShow) {
							optPicLayoutSlideshow.Checked = true;
						} else {
							if (selectedAuction.EbayPicLayoutSupersize) {
								optPicLayoutSupersize.Checked = true;
							} else {
								if (selectedAuction.EbayPicLayoutPicturePack){
									optPicLayoutPicturePack.Checked = true;
								} else {
									optPicLayoutStandard.Checked = true;
								}
							}
						}
						
						// Unticked flags need no else branch, because every check box starts
						// unticked from InitializeComponent and Load runs once per form.
						if (selectedAuction.EbayBuyItNow) {
							chkBuyItNow.CheckState = System.Windows.Forms.CheckState.Checked;
						}
						
						// Both radios are set explicitly because optListedOnce starts checked.
						if (selectedAuction.EbayMultipleListings) {
							optListedTwice.Checked = true;
						} else {
							optListedOnce.Checked = true;
						}
						
						if (selectedAuction.EbayFeaturedOnHome) {
							chkHomePageFeatured.CheckState = System.Windows.Forms.CheckState.Checked;
						}
						
						if (selectedAuction.EbayFeaturedPlus) {
							chkFeaturedPlus.CheckState = System.Windows.Forms.CheckState.Checked;
						}
						
						if (selectedAuction.EbayItemHighlighted) {
							chkHighLighted.CheckState = System.Windows.Forms.CheckState.Checked;
						}
						
						if (selectedAuction.EbayItemBoldFace) {
							chkBold.CheckState = System.Windows.Forms.CheckState.Checked;
						}
						
						//to permit assignment of type "decimal" into "string" have to explicitly convert using "ToString"
						txtReservePrice.Text = selectedAuction.ReservePrice.ToString();
						
						txtMinBid.Text = selectedAuction.MinimumOpeningBid.ToString();
						
						
						// A duration of 0 means none was ever stored, so the usual 7 days is shown
						// instead.
						if (selectedAuction.Duration == 0) {
							txtDuration.Text = "7";
						} else {
							txtDuration.Text = selectedAuction.Duration.ToString();
						}
						// Units Listed falls back first to the auction's own Quantity and then to
						// 1. For example, InitialQuantity 0 with Quantity 3 shows "3"; both 0
						// shows "1".
						if (selectedAuction.InitialQuantity != 0) {
							//to permit assignment of type "uint" into "string" have to explicitly convert using "ToString"
							txtInitialQuantity.Text = selectedAuction.InitialQuantity.ToString();
						} else {
							if (selectedAuction.Quantity > 0) {
								txtInitialQuantity.Text = selectedAuction.Quantity.ToString();
							} else {
								txtInitialQuantity.Text = "1";
							}
						}
						
						//to permit assignment of type "int" into "string" have to explicitly convert using "ToString"
						txtUnitsSold.Text = selectedAuction.UnitsSold.ToString();
						
						//to permit assignment of type "decimal" into "string" have to explicitly convert using "ToString"
						txtSellerCost.Text = selectedAuction.SellerCost.ToString();
						
						if (selectedAuction.ScheduledListing) {
							chkScheduledListing.CheckState = System.Windows.Forms.CheckState.Checked;
						}
						
						if (selectedAuction.GiftIcon) {
							chkGiftIcon.CheckState = System.Windows.Forms.CheckState.Checked;
						}
						
						if (selectedAuction.ListingDesigner) {
							chkListingDesigner.CheckState = System.Windows.Forms.CheckState.Checked;
						}
						
						if (selectedAuction.SubTitle) {
							chkSubTitle.CheckState = System.Windows.Forms.CheckState.Checked;
						}
						
					} else {
						// The row is not tracked yet, so the options below come from the defaults.
						// Units Sold is kept from the row only when it is above zero.
						unitsSoldInUse = true;
						if (selectedAuction.UnitsSold > 0) {
							txtUnitsSold.Text = selectedAuction.UnitsSold.ToString();
						}
					}
				} else {
					// Profit tracking is off, so this is a fresh entry and the saved defaults
					// apply.
					unitsSoldInUse = true;
				}
				
				// Reached for a fresh entry and for an untracked row. In the second case Units
				// Sold keeps the row's value set just above, because this block never touches that
				// box.
				if (unitsSoldInUse) {
					// Only "S" selects Standard. Every other stored value, empty included, selects
					// Motors.
					if (ZalreTec.Properties.Settings.Default.eBayAuctionCategory == "S") {
						// Standard already starts checked, so setting it again raises no
						// CheckedChanged. The Motors boxes stay disabled and unticked from
						// InitializeComponent.
						optStandardAuction.Checked = true;
					} else {
						optEbayMotors.Checked = true;
						if (ZalreTec.Properties.Settings.Default.eBayVehicleAuction) {
							chkVehicle.CheckState = System.Windows.Forms.CheckState.Checked;
						}
						if (ZalreTec.Properties.Settings.Default.eBayMotorcycleAuction) {
							chkMotorCycle.CheckState = System.Windows.Forms.CheckState.Checked;
						}
					}
				
					if (ZalreTec.Properties.Settings.Default.eBayGalleryPicturePreview) {
						optGalleryPicturePreview.Checked = true;
					} else {
						if (ZalreTec.Properties.Settings.Default.eBayGalleryFeatured) {
							optGalleryFeatured.Checked = true;
						} else {
							optGalleryNone.Checked = true;
						}
					}
				
					if (ZalreTec.Properties.Settings.Default.eBayBorderOptionSelected) {
						chkEbayBorderOptionSelected.CheckState = System.Windows.Forms.CheckState.Checked;
					} else {
						chkEbayBorderOptionSelected.CheckState = System.Windows.Forms.CheckState.Unchecked;
					}
				
					// Convert.ToString renders each stored settings value in the current culture,
					// like the ToString calls in the row branch.
					txtNumberOfPics.Text = System.Convert.ToString(ZalreTec.Properties.Settings.Default.eBayPicsInsertCount);
				
					if (ZalreTec.Properties.Settings.Default.eBayPicLayoutSlideShow) {
						optPicLayoutSlideshow.Checked = true;
					} else {
						if (ZalreTec.Properties.Settings.Default.eBayPicLayoutSupersize) {
							optPicLayoutSupersize.Checked = true;
						} else {
							if (ZalreTec.Properties.Settings.Default.eBayPicLayoutPicturePack) {
								optPicLayoutPicturePack.Checked = true;
							} else {
								optPicLayoutStandard.Checked = true;
							}
						}
					}
				
					if (ZalreTec.Properties.Settings.Default.eBayBuyItNow) {
						chkBuyItNow.CheckState = System.Windows.Forms.CheckState.Checked;
					}
				
					if (ZalreTec.Properties.Settings.Default.eBayMultipleListings) {
						optListedTwice.Checked = true;
					} else {
						optListedOnce.Checked = true;
					}
				
					if (ZalreTec.Properties.Settings.Default.eBayFeaturedOnHome) {
						chkHomePageFeatured.CheckState = System.Windows.Forms.CheckState.Checked;
					}
				
					if (ZalreTec.Properties.Settings.Default.eBayFeaturedPlus) {
						chkFeaturedPlus.CheckState = System.Windows.Forms.CheckState.Checked;
					}
				
					if (ZalreTec.Properties.Settings.Default.eBayItemHighlighted) {
						chkHighLighted.CheckState = System.Windows.Forms.CheckState.Checked;
					}
				
					if (ZalreTec.Properties.Settings.Default.eBayItemBoldFace) {
						chkBold.CheckState = System.Windows.Forms.CheckState.Checked;
					}
				
					txtReservePrice.Text = System.Convert.ToString(ZalreTec.Properties.Settings.Default.eBayReservePrice);
				
					txtMinBid.Text = System.Convert.ToString(ZalreTec.Properties.Settings.Default.eBayMinimumOpeningBid);
				
					txtDuration.Text = System.Convert.ToString(ZalreTec.Properties.Settings.Default.eBayDuration);
				
					txtInitialQuantity.Text = System.Convert.ToString(ZalreTec.Properties.Settings.Default.eBayInitialQuantity);
				
					txtSellerCost.Text = System.Convert.ToString(ZalreTec.Properties.Settings.Default.eBaySellerCost);
				
					if (ZalreTec.Properties.Settings.Default.eBayScheduledListing) {
						chkScheduledListing.CheckState = System.Windows.Forms.CheckState.Checked;
					}
				
					if (ZalreTec.Properties.Settings.Default.eBayGiftIcon) {
						chkGiftIcon.CheckState = System.Windows.Forms.CheckState.Checked;
					}
				
					if (ZalreTec.Properties.Settings.Default.eBayListingDesigner) {
						chkListingDesigner.CheckState = System.Windows.Forms.CheckState.Checked;
					}
				
					if (ZalreTec.Properties.Settings.Default.eBaySubTitle) {
						chkSubTitle.CheckState = System.Windows.Forms.CheckState.Checked;
					}
				}
			
			
				//always display the save setting status so that users can see how the defaults
				//are being used (or not!)
				if (ZalreTec.Properties.Settings.Default.eBaySaveSettings) {
					chkSaveSettings.CheckState = System.Windows.Forms.CheckState.Checked;
				} else {
					chkSaveSettings.CheckState = System.Windows.Forms.CheckState.Unchecked;
				}
			
			
				if (mblnUpdatingExistingAuction) {
					selectedAuction = null;
				}
			} catch (System.Exception excep) {
				// A failure part way leaves the controls partly filled. Those set before the throw
				// keep their new state, and the rest keep their InitializeComponent values.
				Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), excep);
			}
		}

		/// <summary>
		/// Wired to Closed, so it runs however the dialog is shut. It restores only the timer that
		/// Form_Load turned off.
		/// </summary>
		private void Form_Unload(System.Object eventSender, System.EventArgs eventArgs)
		{
			try {
				if (mblnRefreshDisabled) {
					ModMain.Instance.frmAuctionsInstance.tmrRefresh.Enabled = true;
				}
			} catch (System.Exception excep) {
				Logger.LogError(System.Reflection.MethodBase.GetCurrentMethod(), excep);
			}
		}

		/// <summary>
		/// Wired to CheckedChanged. Choosing Motors lets the vehicle and motorcycle boxes be
		/// changed.
		/// </summary>
		private void optEbayMotors_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// This handler does not look at Checked, so it runs when Motors is unchecked as well
			// as when it is checked.
			chkVehicle.Enabled = true;
			chkMotorCycle.Enabled = true;
		}

		/// <summary>
		/// Also wired to CheckedChanged. Both boxes are disabled and cleared together, so a
		/// Standard auction never carries Motors flags.
		/// </summary>
		private void optStandardAuction_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Exceptions are swallowed, so a failure on any line here leaves the lines after it
			// undone.
			try {
				chkVehicle.Enabled = false;
				// Unticking vehicle from code does not raise Click, so chkVehicle_Click is not
				// involved. That is why motorcycle is cleared directly below.
				chkVehicle.CheckState = System.Windows.Forms.CheckState.Unchecked;
				chkMotorCycle.Enabled = false;
				chkMotorCycle.CheckState = System.Windows.Forms.CheckState.Unchecked;
			

			} catch (System.Exception excep) {
				//ignore this error as it is not too serious and happens when the object
				//is not ready to receive the setting as the form is loading
			
			}
		}

		/// <summary>
		/// Wired to Enter, so the whole value is selected whenever focus arrives and the first key
		/// typed replaces it. The other GotFocus handlers do the same for their boxes.
		/// </summary>
		private void txtDuration_GotFocus(System.Object eventSender, System.EventArgs eventArgs)
		{
			this.txtDuration.SelectAll();
		}

		private void txtDuration_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			// FilterOutNonNumeric may change the key code, and the result is written back so the
			// box gets the filtered character.
			int KeyAscii = System.Convert.ToInt32(eventArgs.KeyChar);
			ModMain.FilterOutNonNumeric(ref KeyAscii, this.txtDuration.Text);
			eventArgs.KeyChar = System.Convert.ToChar(KeyAscii);

			// Code 46 is '.'. Duration is a whole number of days, so the point is swallowed even
			// after filtering.
			if (KeyAscii == 46) {
				eventArgs.Handled = true;
			}
		}

		/// <summary>
		/// Wired to Validating, which runs when focus leaves the box for a control that causes
		/// validation, such as OK. Setting Cancel keeps focus in the box, so a refused duration
		/// stops the move to OK.
		/// </summary>
		private void txtDuration_Validate(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
		{
			try {
				//If textbox is blank, initialize the textbox to the default duration and exit the subroutine by returning control
				if (this.txtDuration.Text.Trim().Equals(string.Empty)){
					this.txtDuration.Text = "7";
					return;
				}
				
				// Example: '12' passes, and '0' parses but is refused for being zero. Text that
				// uint.TryParse cannot read, or a number beyond uint's range, is refused as well.
				uint tempUint;
				//Check validity of the data in the textbox before the text box looses focus
				//uint can never be negative!!!
				if (uint.TryParse(this.txtDuration.Text, out tempUint) == false || tempUint == 0){
					System.Windows.Forms.MessageBox.Show("Auction Duration must be entered!", "Value Required", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
					this.txtDuration.Focus();
					// A box that never receives focus is never validated, so its loaded text
					// reaches cmdOk_Click unchecked.
					eventArgs.Cancel = true;
				}
			} catch (System.Exception excep) {
				//ignore errors on form closing!
			}
		}

		private void txtInitialQuantity_GotFocus(System.Object eventSender, System.EventArgs eventArgs)
		{
			this.txtInitialQuantity.SelectAll();
		}

		private void txtInitialQuantity_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			int KeyAscii = System.Convert.ToInt32(eventArgs.KeyChar);
			ModMain.FilterOutNonNumeric(ref KeyAscii, this.txtInitialQuantity.Text);
            // The key code is cast to uint before the char conversion, unlike the other boxes; the
            // resulting character is the same for any key code of zero or more.
            eventArgs.KeyChar = System.Convert.ToChar((uint)KeyAscii);
			
			try {
				// Units Listed is a count, so '.' is swallowed.
				if (KeyAscii == 46) {
					eventArgs.Handled = true;
				}
			} catch (System.Exception excep) {
				//ignore errors on form closing!
			}
		}

		/// <summary>
		/// Only blank text is handled. Any other text, '0' included, is left as it stands for
		/// cmdOk_Click to read.
		/// </summary>
		private void txtInitialQuantity_Validate(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
		{
			try {
				//If textbox is blank, initialize the textbox to one ("1") and exit the subroutine by returning control
				if (this.txtInitialQuantity.Text.Trim().Equals(string.Empty)){
					this.txtInitialQuantity.Text = "1";
					return;
				}
			} catch (System.Exception excep) {
				//ignore errors on form closing!
			}
		}

		private void txtMinBid_GotFocus(System.Object eventSender, System.EventArgs eventArgs)
		{
			this.txtMinBid.SelectAll();
		}

		/// <summary>
		/// The minimum bid keeps '.', so decimal amounts can be typed.
		/// </summary>
		private void txtMinBid_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			int KeyAscii = System.Convert.ToInt32(eventArgs.KeyChar);
			ModMain.FilterOutNonNumeric(ref KeyAscii, this.txtMinBid.Text);
			eventArgs.KeyChar = System.Convert.ToChar(KeyAscii);
		}

		/// <summary>
		/// Blank becomes '0', which then fails cmdOk_Click's minimum of 0.01. An emptied bid box
		/// therefore still stops OK with the Value Required message.
		/// </summary>
		private void txtMinBid_Validate(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
		{
			try {
				//If textbox is blank, initialize the textbox to zero ("0") and exit the subroutine by returning control
				if (this.txtMinBid.Text.Trim().Equals(string.Empty)){
					this.txtMinBid.Text = "0";
					return;
				}
			} catch (System.Exception excep) {
				//ignore errors on form closing!
			}
		}

		private void txtNumberOfPics_GotFocus(System.Object eventSender, System.EventArgs eventArgs)
		{
			this.txtNumberOfPics.SelectAll();
		}

		private void txtNumberOfPics_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			int KeyAscii = System.Convert.ToInt32(eventArgs.KeyChar);
			ModMain.FilterOutNonNumeric(ref KeyAscii, this.txtNumberOfPics.Text);
			eventArgs.KeyChar = System.Convert.ToChar(KeyAscii);

			// The picture count is parsed as a uint in cmdOk_Click, so '.' is swallowed.
			if (KeyAscii == 46) {
				eventArgs.Handled = true;
			}
		}

		/// <summary>
		/// Blank becomes '0', which OK stores as a picture count of zero. The box starts at '1'
		/// from InitializeComponent, but Form_Load replaces that with the row or default value.
		/// </summary>
		private void txtNumberOfPics_Validate(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
		{
			try {
				//If textbox is blank, initialize the textbox to zero ("0") and exit the subroutine by returning control
				if (this.txtNumberOfPics.Text.Trim().Equals(string.Empty)){
					this.txtNumberOfPics.Text = "0";
					return;
				}
			} catch (System.Exception excep) {
				//ignore errors on form closing!
			}
		}

		/// <summary>
		/// Blank becomes '0', which OK stores as a ReservePrice of 0.
		/// </summary>
		private void txtReservePrice_Validate(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
		{
			try {
				//If textbox is blank, initialize the textbox to zero ("0") and exit the subroutine by returning control
				if (this.txtReservePrice.Text.Trim().Equals(string.Empty)){
					this.txtReservePrice.Text = "0";
					return;
				}
			} catch (System.Exception excep) {
				//ignore errors on form closing!
			}
		}

		private void txtSellerCost_GotFocus(System.Object eventSender, System.EventArgs eventArgs)
		{
			this.txtSellerCost.SelectAll();
		}

		private void txtSellerCost_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			int KeyAscii = System.Convert.ToInt32(eventArgs.KeyChar);
			// A '-' typed at the very start is let through unfiltered, so a negative cost can be
			// entered. Anywhere else, '-' goes through the normal numeric filter.
			if (this.txtSellerCost.SelectionStart == 0) {
				// Example: with the caret at position 0, '-' goes in exactly as typed. A '-' typed
				// once the caret has moved past 0 goes through FilterOutNonNumeric like any other
				// key.
				if (!System.Convert.ToString(System.Convert.ToChar(KeyAscii)).Equals("-")) {
					ModMain.FilterOutNonNumeric(ref KeyAscii, this.txtSellerCost.Text);
					eventArgs.KeyChar = System.Convert.ToChar(KeyAscii);
				}
			} else {
				ModMain.FilterOutNonNumeric(ref KeyAscii, this.txtSellerCost.Text);
				eventArgs.KeyChar = System.Convert.ToChar(KeyAscii);
			}
		
		}

		private void txtReservePrice_GotFocus(System.Object eventSender, System.EventArgs eventArgs)
		{
			this.txtReservePrice.SelectAll();
		}

		private void txtReservePrice_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			int KeyAscii = System.Convert.ToInt32(eventArgs.KeyChar);
			ModMain.FilterOutNonNumeric(ref KeyAscii, this.txtReservePrice.Text);
			eventArgs.KeyChar = System.Convert.ToChar(KeyAscii);
		}

		/// <summary>
		/// Blank becomes '0', which OK stores as a SellerCost of 0.
		/// </summary>
		private void txtSellerCost_Validate(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
		{
			try {
				//If textbox is blank, initialize the textbox to zero ("0") and exit the subroutine by returning control
				if (this.txtSellerCost.Text.Trim().Equals(string.Empty)){
					this.txtSellerCost.Text = "0";
					return;
				}
			} catch (System.Exception excep) {
				//ignore errors on form closing!
			}
		}

		private void txtUnitsSold_GotFocus(System.Object eventSender, System.EventArgs eventArgs)
		{
			this.txtUnitsSold.SelectAll();
		}

		private void txtUnitsSold_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			int KeyAscii = System.Convert.ToInt32(eventArgs.KeyChar);
			ModMain.FilterOutNonNumeric(ref KeyAscii, this.txtUnitsSold.Text);
			eventArgs.KeyChar = System.Convert.ToChar(KeyAscii);

			try {
				// Units Sold is parsed with int.Parse, so '.' is swallowed.
				if (KeyAscii == 46) {
					eventArgs.Handled = true;
				}
			} catch (System.Exception excep) {
				//ignore errors on form closing!
			}
		}

		/// <summary>
		/// Blank becomes '1' rather than '0', so emptying the box and leaving it records one unit
		/// sold.
		/// </summary>
		private void txtUnitsSold_Validate(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
		{
			try {
				//If textbox is blank, initialize the textbox to one ("1") and exit the subroutine by returning control
				if (this.txtUnitsSold.Text.Trim().Equals(string.Empty)){
					this.txtUnitsSold.Text = "1";
					return;
				}
			
			} catch (System.Exception excep) {
				//ignore errors on form closing!
			}
		}
		#endregion
		
		
		/// <summary>
		/// Creates every control, nests each radio group in its own PictureBox so the groups stay
		/// independent, and sets the values shown before Form_Load runs: Duration 7, one picture,
		/// minimum bid 1.00, reserve 0, Standard auction, no gallery, Standard layout and listed
		/// once. It attaches Click to the buttons and the Motors boxes, CheckedChanged to the
		/// category radios, Enter, KeyPress and Validating to the text boxes, and Load and Closed
		/// to the form. MaxLength 0 leaves the text boxes with no length limit. OK and Cancel are
		/// the AcceptButton and CancelButton, so Enter and Escape reach them.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEbaySaleOptions));
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdHelp = new System.Windows.Forms.Button();
			this.Picture2 = new System.Windows.Forms.PictureBox();
			this.optStandardAuction = new System.Windows.Forms.RadioButton();
			this.optEbayMotors = new System.Windows.Forms.RadioButton();
			this.chkVehicle = new System.Windows.Forms.CheckBox();
			this.chkMotorCycle = new System.Windows.Forms.CheckBox();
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
			this.chkEbayBorderOptionSelected = new System.Windows.Forms.CheckBox();
			this.optListedTwice = new System.Windows.Forms.RadioButton();
			this.optListedOnce = new System.Windows.Forms.RadioButton();
			this.chkBuyItNow = new System.Windows.Forms.CheckBox();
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
			this.txtNumberOfPics = new System.Windows.Forms.TextBox();
			this.optPicLayoutStandard = new System.Windows.Forms.RadioButton();
			this.optPicLayoutSlideshow = new System.Windows.Forms.RadioButton();
			this.optPicLayoutPicturePack = new System.Windows.Forms.RadioButton();
			this.optPicLayoutSupersize = new System.Windows.Forms.RadioButton();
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
			((System.ComponentModel.ISupportInitialize)(this.Picture2)).BeginInit();
			this.Picture2.SuspendLayout();
			this.Frame2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Picture3)).BeginInit();
			this.Picture3.SuspendLayout();
			this.Frame3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Picture4)).BeginInit();
			this.Picture4.SuspendLayout();
			this.Frame1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Picture1)).BeginInit();
			this.Picture1.SuspendLayout();
			this.SuspendLayout();
			//
			//cmdOK
			//
			this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
			this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOK.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdOK.Location = new System.Drawing.Point(448, 304);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOK.Size = new System.Drawing.Size(65, 25);
			this.cmdOK.TabIndex = 31;
			this.cmdOK.Text = "&OK";
			this.cmdOK.UseVisualStyleBackColor = true;
			this.cmdOK.Click += new System.EventHandler(this.cmdOk_Click);
			//
			//cmdCancel
			//
			this.cmdCancel.BackColor = System.Drawing.SystemColors.Control;
			this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdCancel.Location = new System.Drawing.Point(520, 304);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCancel.Size = new System.Drawing.Size(65, 25);
			this.cmdCancel.TabIndex = 32;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			//
			//cmdHelp
			//
			this.cmdHelp.BackColor = System.Drawing.SystemColors.Control;
			this.cmdHelp.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdHelp.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.cmdHelp.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdHelp.Location = new System.Drawing.Point(592, 304);
			this.cmdHelp.Name = "cmdHelp";
			this.cmdHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdHelp.Size = new System.Drawing.Size(65, 25);
			this.cmdHelp.TabIndex = 33;
			this.cmdHelp.Text = "&Help";
			this.cmdHelp.UseVisualStyleBackColor = true;
			this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
			//
			//Picture2
			//
			this.Picture2.BackColor = System.Drawing.SystemColors.Control;
			this.Picture2.Controls.Add(this.optStandardAuction);
			this.Picture2.Controls.Add(this.optEbayMotors);
			this.Picture2.Controls.Add(this.chkVehicle);
			this.Picture2.Controls.Add(this.chkMotorCycle);
			this.Picture2.Cursor = System.Windows.Forms.Cursors.Default;
			this.Picture2.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.Picture2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Picture2.Location = new System.Drawing.Point(16, 32);
			this.Picture2.Name = "Picture2";
			this.Picture2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Picture2.Size = new System.Drawing.Size(185, 73);
			this.Picture2.TabIndex = 48;
			this.Picture2.TabStop = false;
			//
			//optStandardAuction
			//
			this.optStandardAuction.BackColor = System.Drawing.SystemColors.Control;
			this.optStandardAuction.Checked = true;
			this.optStandardAuction.Cursor = System.Windows.Forms.Cursors.Default;
			this.optStandardAuction.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optStandardAuction.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.optStandardAuction.ForeColor = System.Drawing.SystemColors.ControlText;
			this.optStandardAuction.Location = new System.Drawing.Point(12, 8);
			this.optStandardAuction.Name = "optStandardAuction";
			this.optStandardAuction.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optStandardAuction.Size = new System.Drawing.Size(141, 15);
			this.optStandardAuction.TabIndex = 0;
			this.optStandardAuction.TabStop = true;
			this.optStandardAuction.Text = "Standard eBay Auction";
			this.optStandardAuction.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.optStandardAuction.UseVisualStyleBackColor = false;
			this.optStandardAuction.CheckedChanged += new System.EventHandler(this.optStandardAuction_Click);
			//
			//optEbayMotors
			//
			this.optEbayMotors.BackColor = System.Drawing.SystemColors.Control;
			this.optEbayMotors.Cursor = System.Windows.Forms.Cursors.Default;
			this.optEbayMotors.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optEbayMotors.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.optEbayMotors.ForeColor = System.Drawing.SystemColors.ControlText;
			this.optEbayMotors.Location = new System.Drawing.Point(12, 24);
			this.optEbayMotors.Name = "optEbayMotors";
			this.optEbayMotors.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optEbayMotors.Size = new System.Drawing.Size(160, 15);
			this.optEbayMotors.TabIndex = 1;
			this.optEbayMotors.TabStop = true;
			this.optEbayMotors.Text = "eBay Motors Vehicle Auction";
			this.optEbayMotors.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.optEbayMotors.UseVisualStyleBackColor = false;
			this.optEbayMotors.CheckedChanged += new System.EventHandler(this.optEbayMotors_Click);
			//
			//chkVehicle
			//
			this.chkVehicle.BackColor = System.Drawing.SystemColors.Control;
			this.chkVehicle.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkVehicle.Enabled = false;
			this.chkVehicle.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkVehicle.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.chkVehicle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkVehicle.Location = new System.Drawing.Point(28, 40);
			this.chkVehicle.Name = "chkVehicle";
			this.chkVehicle.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkVehicle.Size = new System.Drawing.Size(141, 13);
			this.chkVehicle.TabIndex = 2;
			this.chkVehicle.Text = "Item is a Vehicle";
			this.chkVehicle.UseVisualStyleBackColor = false;
			this.chkVehicle.Click += new System.EventHandler(this.chkVehicle_Click);
			//
			//chkMotorCycle
			//
			this.chkMotorCycle.BackColor = System.Drawing.SystemColors.Control;
			this.chkMotorCycle.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkMotorCycle.Enabled = false;
			this.chkMotorCycle.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkMotorCycle.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.chkMotorCycle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkMotorCycle.Location = new System.Drawing.Point(28, 56);
			this.chkMotorCycle.Name = "chkMotorCycle";
			this.chkMotorCycle.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkMotorCycle.Size = new System.Drawing.Size(141, 13);
			this.chkMotorCycle.TabIndex = 3;
			this.chkMotorCycle.Text = "Item is also a Motorcycle";
			this.chkMotorCycle.UseVisualStyleBackColor = false;
			this.chkMotorCycle.Click += new System.EventHandler(this.chkMotorCycle_Click);
			//
			//txtUnitsSold
			//
			this.txtUnitsSold.AcceptsReturn = true;
			this.txtUnitsSold.BackColor = System.Drawing.SystemColors.Window;
			this.txtUnitsSold.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtUnitsSold.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.txtUnitsSold.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtUnitsSold.Location = new System.Drawing.Point(380, 216);
			this.txtUnitsSold.MaxLength = 0;
			this.txtUnitsSold.Name = "txtUnitsSold";
			this.txtUnitsSold.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtUnitsSold.Size = new System.Drawing.Size(33, 21);
			this.txtUnitsSold.TabIndex = 28;
			this.txtUnitsSold.Enter += new System.EventHandler(this.txtUnitsSold_GotFocus);
			this.txtUnitsSold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnitsSold_KeyPress);
			this.txtUnitsSold.Validating += new System.ComponentModel.CancelEventHandler(this.txtUnitsSold_Validate);
			//
			//txtInitialQuantity
			//
			this.txtInitialQuantity.AcceptsReturn = true;
			this.txtInitialQuantity.BackColor = System.Drawing.SystemColors.Window;
			this.txtInitialQuantity.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtInitialQuantity.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.txtInitialQuantity.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtInitialQuantity.Location = new System.Drawing.Point(260, 256);
			this.txtInitialQuantity.MaxLength = 0;
			this.txtInitialQuantity.Name = "txtInitialQuantity";
			this.txtInitialQuantity.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtInitialQuantity.Size = new System.Drawing.Size(33, 21);
			this.txtInitialQuantity.TabIndex = 27;
			this.txtInitialQuantity.Enter += new System.EventHandler(this.txtInitialQuantity_GotFocus);
			this.txtInitialQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInitialQuantity_KeyPress);
			this.txtInitialQuantity.Validating += new System.ComponentModel.CancelEventHandler(this.txtInitialQuantity_Validate);
			//
			//chkSaveSettings
			//
			this.chkSaveSettings.BackColor = System.Drawing.SystemColors.Control;
			this.chkSaveSettings.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkSaveSettings.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkSaveSettings.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.chkSaveSettings.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkSaveSettings.Location = new System.Drawing.Point(324, 312);
			this.chkSaveSettings.Name = "chkSaveSettings";
			this.chkSaveSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkSaveSettings.Size = new System.Drawing.Size(117, 17);
			this.chkSaveSettings.TabIndex = 30;
			this.chkSaveSettings.Text = "Save these settings";
			this.chkSaveSettings.UseVisualStyleBackColor = false;
			//
			//Frame2
			//
			this.Frame2.BackColor = System.Drawing.SystemColors.Control;
			this.Frame2.Controls.Add(this.Picture3);
			this.Frame2.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.Frame2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame2.Location = new System.Drawing.Point(16, 112);
			this.Frame2.Name = "Frame2";
			this.Frame2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Frame2.Size = new System.Drawing.Size(165, 77);
			this.Frame2.TabIndex = 42;
			this.Frame2.TabStop = false;
			this.Frame2.Text = "Gallery";
			//
			//Picture3
			//
			this.Picture3.BackColor = System.Drawing.SystemColors.Control;
			this.Picture3.Controls.Add(this.optGalleryNone);
			this.Picture3.Controls.Add(this.optGalleryPicturePreview);
			this.Picture3.Controls.Add(this.optGalleryFeatured);
			this.Picture3.Cursor = System.Windows.Forms.Cursors.Default;
			this.Picture3.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.Picture3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Picture3.Location = new System.Drawing.Point(4, 12);
			this.Picture3.Name = "Picture3";
			this.Picture3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Picture3.Size = new System.Drawing.Size(157, 61);
			this.Picture3.TabIndex = 49;
			this.Picture3.TabStop = false;
			//
			//optGalleryNone
			//
			this.optGalleryNone.BackColor = System.Drawing.SystemColors.Control;
			this.optGalleryNone.Checked = true;
			this.optGalleryNone.Cursor = System.Windows.Forms.Cursors.Default;
			this.optGalleryNone.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optGalleryNone.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.optGalleryNone.ForeColor = System.Drawing.SystemColors.ControlText;
			this.optGalleryNone.Location = new System.Drawing.Point(8, 8);
			this.optGalleryNone.Name = "optGalleryNone";
			this.optGalleryNone.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optGalleryNone.Size = new System.Drawing.Size(145, 15);
			this.optGalleryNone.TabIndex = 4;
			this.optGalleryNone.TabStop = true;
			this.optGalleryNone.Text = "Item not in Gallery";
			this.optGalleryNone.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.optGalleryNone.UseVisualStyleBackColor = false;
			//
			//optGalleryPicturePreview
			//
			this.optGalleryPicturePreview.BackColor = System.Drawing.SystemColors.Control;
			this.optGalleryPicturePreview.Cursor = System.Windows.Forms.Cursors.Default;
			this.optGalleryPicturePreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optGalleryPicturePreview.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.optGalleryPicturePreview.ForeColor = System.Drawing.SystemColors.ControlText;
			this.optGalleryPicturePreview.Location = new System.Drawing.Point(8, 24);
			this.optGalleryPicturePreview.Name = "optGalleryPicturePreview";
			this.optGalleryPicturePreview.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optGalleryPicturePreview.Size = new System.Drawing.Size(145, 15);
			this.optGalleryPicturePreview.TabIndex = 5;
			this.optGalleryPicturePreview.TabStop = true;
			this.optGalleryPicturePreview.Text = "Item Picture Preview Only";
			this.optGalleryPicturePreview.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.optGalleryPicturePreview.UseVisualStyleBackColor = false;
			//
			//optGalleryFeatured
			//
			this.optGalleryFeatured.BackColor = System.Drawing.SystemColors.Control;
			this.optGalleryFeatured.Cursor = System.Windows.Forms.Cursors.Default;
			this.optGalleryFeatured.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optGalleryFeatured.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.optGalleryFeatured.ForeColor = System.Drawing.SystemColors.ControlText;
			this.optGalleryFeatured.Location = new System.Drawing.Point(8, 40);
			this.optGalleryFeatured.Name = "optGalleryFeatured";
			this.optGalleryFeatured.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optGalleryFeatured.Size = new System.Drawing.Size(141, 15);
			this.optGalleryFeatured.TabIndex = 6;
			this.optGalleryFeatured.TabStop = true;
			this.optGalleryFeatured.Text = "Item Featured in Gallery";
			this.optGalleryFeatured.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.optGalleryFeatured.UseVisualStyleBackColor = false;
			//
			//txtDuration
			//
			this.txtDuration.AcceptsReturn = true;
			this.txtDuration.BackColor = System.Drawing.SystemColors.Window;
			this.txtDuration.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtDuration.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.txtDuration.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtDuration.Location = new System.Drawing.Point(260, 216);
			this.txtDuration.MaxLength = 0;
			this.txtDuration.Name = "txtDuration";
			this.txtDuration.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtDuration.Size = new System.Drawing.Size(21, 21);
			this.txtDuration.TabIndex = 26;
			this.txtDuration.Text = "7";
			this.txtDuration.Enter += new System.EventHandler(this.txtDuration_GotFocus);
			this.txtDuration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDuration_KeyPress);
			this.txtDuration.Validating += new System.ComponentModel.CancelEventHandler(this.txtDuration_Validate);
			//
			//Frame3
			//
			this.Frame3.BackColor = System.Drawing.SystemColors.Control;
			this.Frame3.Controls.Add(this.Picture4);
			this.Frame3.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.Frame3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame3.Location = new System.Drawing.Point(460, 36);
			this.Frame3.Name = "Frame3";
			this.Frame3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Frame3.Size = new System.Drawing.Size(197, 257);
			this.Frame3.TabIndex = 39;
			this.Frame3.TabStop = false;
			this.Frame3.Text = "Optional Features";
			//
			//Picture4
			//
			this.Picture4.BackColor = System.Drawing.SystemColors.Control;
			this.Picture4.Controls.Add(this.chkEbayBorderOptionSelected);
			this.Picture4.Controls.Add(this.optListedTwice);
			this.Picture4.Controls.Add(this.optListedOnce);
			this.Picture4.Controls.Add(this.chkBuyItNow);
			this.Picture4.Controls.Add(this.chkHomePageFeatured);
			this.Picture4.Controls.Add(this.chkHighLighted);
			this.Picture4.Controls.Add(this.chkBold);
			this.Picture4.Controls.Add(this.chkFeaturedPlus);
			this.Picture4.Controls.Add(this.chkScheduledListing);
			this.Picture4.Controls.Add(this.chkGiftIcon);
			this.Picture4.Controls.Add(this.chkListingDesigner);
			this.Picture4.Controls.Add(this.chkSubTitle);
			this.Picture4.Controls.Add(this.Label8);
			this.Picture4.Cursor = System.Windows.Forms.Cursors.Default;
			this.Picture4.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.Picture4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Picture4.Location = new System.Drawing.Point(4, 12);
			this.Picture4.Name = "Picture4";
			this.Picture4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Picture4.Size = new System.Drawing.Size(189, 241);
			this.Picture4.TabIndex = 50;
			this.Picture4.TabStop = false;
			//
			//chkEbayBorderOptionSelected
			//
			this.chkEbayBorderOptionSelected.BackColor = System.Drawing.SystemColors.Control;
			this.chkEbayBorderOptionSelected.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkEbayBorderOptionSelected.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkEbayBorderOptionSelected.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.chkEbayBorderOptionSelected.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkEbayBorderOptionSelected.Location = new System.Drawing.Point(8, 84);
			this.chkEbayBorderOptionSelected.Name = "chkEbayBorderOptionSelected";
			this.chkEbayBorderOptionSelected.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkEbayBorderOptionSelected.Size = new System.Drawing.Size(141, 17);
			this.chkEbayBorderOptionSelected.TabIndex = 16;
			this.chkEbayBorderOptionSelected.Text = "Border";
			this.chkEbayBorderOptionSelected.UseVisualStyleBackColor = false;
			//
			//optListedTwice
			//
			this.optListedTwice.BackColor = System.Drawing.SystemColors.Control;
			this.optListedTwice.Cursor = System.Windows.Forms.Cursors.Default;
			this.optListedTwice.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optListedTwice.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.optListedTwice.ForeColor = System.Drawing.SystemColors.ControlText;
			this.optListedTwice.Location = new System.Drawing.Point(56, 120);
			this.optListedTwice.Name = "optListedTwice";
			this.optListedTwice.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optListedTwice.Size = new System.Drawing.Size(41, 21);
			this.optListedTwice.TabIndex = 18;
			this.optListedTwice.TabStop = true;
			this.optListedTwice.Text = "Yes";
			this.optListedTwice.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.optListedTwice.UseVisualStyleBackColor = false;
			//
			//optListedOnce
			//
			this.optListedOnce.BackColor = System.Drawing.SystemColors.Control;
			this.optListedOnce.Checked = true;
			this.optListedOnce.Cursor = System.Windows.Forms.Cursors.Default;
			this.optListedOnce.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optListedOnce.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.optListedOnce.ForeColor = System.Drawing.SystemColors.ControlText;
			this.optListedOnce.Location = new System.Drawing.Point(16, 120);
			this.optListedOnce.Name = "optListedOnce";
			this.optListedOnce.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optListedOnce.Size = new System.Drawing.Size(37, 21);
			this.optListedOnce.TabIndex = 17;
			this.optListedOnce.TabStop = true;
			this.optListedOnce.Text = "No";
			this.optListedOnce.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.optListedOnce.UseVisualStyleBackColor = false;
			//
			//chkBuyItNow
			//
			this.chkBuyItNow.BackColor = System.Drawing.SystemColors.Control;
			this.chkBuyItNow.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkBuyItNow.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkBuyItNow.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.chkBuyItNow.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkBuyItNow.Location = new System.Drawing.Point(8, 160);
			this.chkBuyItNow.Name = "chkBuyItNow";
			this.chkBuyItNow.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkBuyItNow.Size = new System.Drawing.Size(141, 17);
			this.chkBuyItNow.TabIndex = 20;
			this.chkBuyItNow.Text = "Buy It Now Feature Used";
			this.chkBuyItNow.UseVisualStyleBackColor = false;
			//
			//chkHomePageFeatured
			//
			this.chkHomePageFeatured.BackColor = System.Drawing.SystemColors.Control;
			this.chkHomePageFeatured.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkHomePageFeatured.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkHomePageFeatured.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.chkHomePageFeatured.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkHomePageFeatured.Location = new System.Drawing.Point(8, 4);
			this.chkHomePageFeatured.Name = "chkHomePageFeatured";
			this.chkHomePageFeatured.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkHomePageFeatured.Size = new System.Drawing.Size(165, 17);
			this.chkHomePageFeatured.TabIndex = 12;
			this.chkHomePageFeatured.Text = "Featured on eBay Home page";
			this.chkHomePageFeatured.UseVisualStyleBackColor = false;
			//
			//chkHighLighted
			//
			this.chkHighLighted.BackColor = System.Drawing.SystemColors.Control;
			this.chkHighLighted.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkHighLighted.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkHighLighted.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.chkHighLighted.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkHighLighted.Location = new System.Drawing.Point(8, 44);
			this.chkHighLighted.Name = "chkHighLighted";
			this.chkHighLighted.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkHighLighted.Size = new System.Drawing.Size(173, 17);
			this.chkHighLighted.TabIndex = 14;
			this.chkHighLighted.Text = "Item listing highlighted in yellow";
			this.chkHighLighted.UseVisualStyleBackColor = false;
			//
			//chkBold
			//
			this.chkBold.BackColor = System.Drawing.SystemColors.Control;
			this.chkBold.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkBold.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkBold.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.chkBold.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkBold.Location = new System.Drawing.Point(8, 64);
			this.chkBold.Name = "chkBold";
			this.chkBold.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkBold.Size = new System.Drawing.Size(141, 17);
			this.chkBold.TabIndex = 15;
			this.chkBold.Text = "Boldface lettering";
			this.chkBold.UseVisualStyleBackColor = false;
			//
			//chkFeaturedPlus
			//
			this.chkFeaturedPlus.BackColor = System.Drawing.SystemColors.Control;
			this.chkFeaturedPlus.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkFeaturedPlus.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkFeaturedPlus.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.chkFeaturedPlus.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkFeaturedPlus.Location = new System.Drawing.Point(8, 24);
			this.chkFeaturedPlus.Name = "chkFeaturedPlus";
			this.chkFeaturedPlus.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkFeaturedPlus.Size = new System.Drawing.Size(149, 17);
			this.chkFeaturedPlus.TabIndex = 13;
			this.chkFeaturedPlus.Text = "Featured Plus!";
			this.chkFeaturedPlus.UseVisualStyleBackColor = false;
			//
			//chkScheduledListing
			//
			this.chkScheduledListing.BackColor = System.Drawing.SystemColors.Control;
			this.chkScheduledListing.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkScheduledListing.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkScheduledListing.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.chkScheduledListing.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkScheduledListing.Location = new System.Drawing.Point(8, 180);
			this.chkScheduledListing.Name = "chkScheduledListing";
			this.chkScheduledListing.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkScheduledListing.Size = new System.Drawing.Size(141, 17);
			this.chkScheduledListing.TabIndex = 21;
			this.chkScheduledListing.Text = "Scheduled Listing";
			this.chkScheduledListing.UseVisualStyleBackColor = false;
			//
			//chkGiftIcon
			//
			this.chkGiftIcon.BackColor = System.Drawing.SystemColors.Control;
			this.chkGiftIcon.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkGiftIcon.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkGiftIcon.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.chkGiftIcon.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkGiftIcon.Location = new System.Drawing.Point(8, 140);
			this.chkGiftIcon.Name = "chkGiftIcon";
			this.chkGiftIcon.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkGiftIcon.Size = new System.Drawing.Size(141, 17);
			this.chkGiftIcon.TabIndex = 19;
			this.chkGiftIcon.Text = "Gift Icon";
			this.chkGiftIcon.UseVisualStyleBackColor = false;
			//
			//chkListingDesigner
			//
			this.chkListingDesigner.BackColor = System.Drawing.SystemColors.Control;
			this.chkListingDesigner.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkListingDesigner.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkListingDesigner.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.chkListingDesigner.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkListingDesigner.Location = new System.Drawing.Point(8, 200);
			this.chkListingDesigner.Name = "chkListingDesigner";
			this.chkListingDesigner.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkListingDesigner.Size = new System.Drawing.Size(165, 17);
			this.chkListingDesigner.TabIndex = 22;
			this.chkListingDesigner.Text = "Listing Designer Template";
			this.chkListingDesigner.UseVisualStyleBackColor = false;
			//
			//chkSubTitle
			//
			this.chkSubTitle.BackColor = System.Drawing.SystemColors.Control;
			this.chkSubTitle.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkSubTitle.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkSubTitle.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.chkSubTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkSubTitle.Location = new System.Drawing.Point(8, 220);
			this.chkSubTitle.Name = "chkSubTitle";
			this.chkSubTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkSubTitle.Size = new System.Drawing.Size(165, 17);
			this.chkSubTitle.TabIndex = 23;
			this.chkSubTitle.Text = "Subtitle";
			this.chkSubTitle.UseVisualStyleBackColor = false;
			//
			//Label8
			//
			this.Label8.AutoSize = true;
			this.Label8.BackColor = System.Drawing.SystemColors.Control;
			this.Label8.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Label8.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.Label8.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label8.Location = new System.Drawing.Point(8, 104);
			this.Label8.Name = "Label8";
			this.Label8.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label8.Size = new System.Drawing.Size(141, 14);
			this.Label8.TabIndex = 51;
			this.Label8.Text = "Item listed in two categories";
			//
			//Frame1
			//
			this.Frame1.BackColor = System.Drawing.SystemColors.Control;
			this.Frame1.Controls.Add(this.Picture1);
			this.Frame1.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.Frame1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame1.Location = new System.Drawing.Point(208, 36);
			this.Frame1.Name = "Frame1";
			this.Frame1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Frame1.Size = new System.Drawing.Size(229, 153);
			this.Frame1.TabIndex = 38;
			this.Frame1.TabStop = false;
			this.Frame1.Text = "eBay Picture Services (ePS)";
			//
			//Picture1
			//
			this.Picture1.BackColor = System.Drawing.SystemColors.Control;
			this.Picture1.Controls.Add(this.txtNumberOfPics);
			this.Picture1.Controls.Add(this.optPicLayoutStandard);
			this.Picture1.Controls.Add(this.optPicLayoutSlideshow);
			this.Picture1.Controls.Add(this.optPicLayoutPicturePack);
			this.Picture1.Controls.Add(this.optPicLayoutSupersize);
			this.Picture1.Controls.Add(this.Label5);
			this.Picture1.Controls.Add(this.Label6);
			this.Picture1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Picture1.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.Picture1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Picture1.Location = new System.Drawing.Point(4, 12);
			this.Picture1.Name = "Picture1";
			this.Picture1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Picture1.Size = new System.Drawing.Size(221, 137);
			this.Picture1.TabIndex = 45;
			this.Picture1.TabStop = false;
			//
			//txtNumberOfPics
			//
			this.txtNumberOfPics.AcceptsReturn = true;
			this.txtNumberOfPics.BackColor = System.Drawing.SystemColors.Window;
			this.txtNumberOfPics.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtNumberOfPics.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.txtNumberOfPics.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtNumberOfPics.Location = new System.Drawing.Point(188, 4);
			this.txtNumberOfPics.MaxLength = 0;
			this.txtNumberOfPics.Name = "txtNumberOfPics";
			this.txtNumberOfPics.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtNumberOfPics.Size = new System.Drawing.Size(21, 21);
			this.txtNumberOfPics.TabIndex = 7;
			this.txtNumberOfPics.Text = "1";
			this.txtNumberOfPics.Enter += new System.EventHandler(this.txtNumberOfPics_GotFocus);
			this.txtNumberOfPics.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumberOfPics_KeyPress);
			this.txtNumberOfPics.Validating += new System.ComponentModel.CancelEventHandler(this.txtNumberOfPics_Validate);
			//
			//optPicLayoutStandard
			//
			this.optPicLayoutStandard.BackColor = System.Drawing.SystemColors.Control;
			this.optPicLayoutStandard.Checked = true;
			this.optPicLayoutStandard.Cursor = System.Windows.Forms.Cursors.Default;
			this.optPicLayoutStandard.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optPicLayoutStandard.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.optPicLayoutStandard.ForeColor = System.Drawing.SystemColors.ControlText;
			this.optPicLayoutStandard.Location = new System.Drawing.Point(16, 52);
			this.optPicLayoutStandard.Name = "optPicLayoutStandard";
			this.optPicLayoutStandard.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optPicLayoutStandard.Size = new System.Drawing.Size(101, 18);
			this.optPicLayoutStandard.TabIndex = 8;
			this.optPicLayoutStandard.TabStop = true;
			this.optPicLayoutStandard.Text = "Standard Layout";
			this.optPicLayoutStandard.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.optPicLayoutStandard.UseVisualStyleBackColor = false;
			//
			//optPicLayoutSlideshow
			//
			this.optPicLayoutSlideshow.BackColor = System.Drawing.SystemColors.Control;
			this.optPicLayoutSlideshow.Cursor = System.Windows.Forms.Cursors.Default;
			this.optPicLayoutSlideshow.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optPicLayoutSlideshow.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.optPicLayoutSlideshow.ForeColor = System.Drawing.SystemColors.ControlText;
			this.optPicLayoutSlideshow.Location = new System.Drawing.Point(16, 72);
			this.optPicLayoutSlideshow.Name = "optPicLayoutSlideshow";
			this.optPicLayoutSlideshow.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optPicLayoutSlideshow.Size = new System.Drawing.Size(101, 20);
			this.optPicLayoutSlideshow.TabIndex = 9;
			this.optPicLayoutSlideshow.TabStop = true;
			this.optPicLayoutSlideshow.Text = "Slide Show";
			this.optPicLayoutSlideshow.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.optPicLayoutSlideshow.UseVisualStyleBackColor = false;
			//
			//optPicLayoutPicturePack
			//
			this.optPicLayoutPicturePack.BackColor = System.Drawing.SystemColors.Control;
			this.optPicLayoutPicturePack.Cursor = System.Windows.Forms.Cursors.Default;
			this.optPicLayoutPicturePack.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optPicLayoutPicturePack.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.optPicLayoutPicturePack.ForeColor = System.Drawing.SystemColors.ControlText;
			this.optPicLayoutPicturePack.Location = new System.Drawing.Point(16, 112);
			this.optPicLayoutPicturePack.Name = "optPicLayoutPicturePack";
			this.optPicLayoutPicturePack.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optPicLayoutPicturePack.Size = new System.Drawing.Size(169, 17);
			this.optPicLayoutPicturePack.TabIndex = 11;
			this.optPicLayoutPicturePack.TabStop = true;
			this.optPicLayoutPicturePack.Text = "Picture Services Picture Pack";
			this.optPicLayoutPicturePack.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.optPicLayoutPicturePack.UseVisualStyleBackColor = false;
			//
			//optPicLayoutSupersize
			//
			this.optPicLayoutSupersize.BackColor = System.Drawing.SystemColors.Control;
			this.optPicLayoutSupersize.Cursor = System.Windows.Forms.Cursors.Default;
			this.optPicLayoutSupersize.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optPicLayoutSupersize.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.optPicLayoutSupersize.ForeColor = System.Drawing.SystemColors.ControlText;
			this.optPicLayoutSupersize.Location = new System.Drawing.Point(16, 92);
			this.optPicLayoutSupersize.Name = "optPicLayoutSupersize";
			this.optPicLayoutSupersize.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optPicLayoutSupersize.Size = new System.Drawing.Size(137, 21);
			this.optPicLayoutSupersize.TabIndex = 10;
			this.optPicLayoutSupersize.TabStop = true;
			this.optPicLayoutSupersize.Text = "Supersize Picture";
			this.optPicLayoutSupersize.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.optPicLayoutSupersize.UseVisualStyleBackColor = false;
			//
			//Label5
			//
			this.Label5.AutoSize = true;
			this.Label5.BackColor = System.Drawing.SystemColors.Control;
			this.Label5.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Label5.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.Label5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label5.Location = new System.Drawing.Point(8, 8);
			this.Label5.Name = "Label5";
			this.Label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label5.Size = new System.Drawing.Size(187, 14);
			this.Label5.TabIndex = 47;
			this.Label5.Text = "Number of pics inserted through ePS:";
			//
			//Label6
			//
			this.Label6.AutoSize = true;
			this.Label6.BackColor = System.Drawing.SystemColors.Control;
			this.Label6.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Label6.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.Label6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label6.Location = new System.Drawing.Point(8, 32);
			this.Label6.Name = "Label6";
			this.Label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label6.Size = new System.Drawing.Size(79, 14);
			this.Label6.TabIndex = 46;
			this.Label6.Text = "Picture Layout:";
			//
			//txtMinBid
			//
			this.txtMinBid.AcceptsReturn = true;
			this.txtMinBid.BackColor = System.Drawing.SystemColors.Window;
			this.txtMinBid.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtMinBid.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.txtMinBid.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtMinBid.Location = new System.Drawing.Point(124, 256);
			this.txtMinBid.MaxLength = 0;
			this.txtMinBid.Name = "txtMinBid";
			this.txtMinBid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtMinBid.Size = new System.Drawing.Size(57, 21);
			this.txtMinBid.TabIndex = 25;
			this.txtMinBid.Text = "1.00";
			this.txtMinBid.Enter += new System.EventHandler(this.txtMinBid_GotFocus);
			this.txtMinBid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinBid_KeyPress);
			this.txtMinBid.Validating += new System.ComponentModel.CancelEventHandler(this.txtMinBid_Validate);
			//
			//txtReservePrice
			//
			this.txtReservePrice.AcceptsReturn = true;
			this.txtReservePrice.BackColor = System.Drawing.SystemColors.Window;
			this.txtReservePrice.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtReservePrice.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.txtReservePrice.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtReservePrice.Location = new System.Drawing.Point(124, 216);
			this.txtReservePrice.MaxLength = 0;
			this.txtReservePrice.Name = "txtReservePrice";
			this.txtReservePrice.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtReservePrice.Size = new System.Drawing.Size(57, 21);
			this.txtReservePrice.TabIndex = 24;
			this.txtReservePrice.Text = "0";
			this.txtReservePrice.Enter += new System.EventHandler(this.txtReservePrice_GotFocus);
			this.txtReservePrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReservePrice_KeyPress);
			this.txtReservePrice.Validating += new System.ComponentModel.CancelEventHandler(this.txtReservePrice_Validate);
			//
			//txtSellerCost
			//
			this.txtSellerCost.AcceptsReturn = true;
			this.txtSellerCost.BackColor = System.Drawing.SystemColors.Window;
			this.txtSellerCost.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtSellerCost.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.txtSellerCost.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtSellerCost.Location = new System.Drawing.Point(380, 256);
			this.txtSellerCost.MaxLength = 0;
			this.txtSellerCost.Name = "txtSellerCost";
			this.txtSellerCost.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtSellerCost.Size = new System.Drawing.Size(65, 21);
			this.txtSellerCost.TabIndex = 29;
			this.txtSellerCost.Enter += new System.EventHandler(this.txtSellerCost_GotFocus);
			this.txtSellerCost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSellerCost_KeyPress);
			this.txtSellerCost.Validating += new System.ComponentModel.CancelEventHandler(this.txtSellerCost_Validate);
			//
			//Label11
			//
			this.Label11.AutoSize = true;
			this.Label11.BackColor = System.Drawing.SystemColors.Control;
			this.Label11.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Label11.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.Label11.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label11.Location = new System.Drawing.Point(324, 220);
			this.Label11.Name = "Label11";
			this.Label11.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label11.Size = new System.Drawing.Size(58, 14);
			this.Label11.TabIndex = 44;
			this.Label11.Text = "Units Sold:";
			//
			//Label7
			//
			this.Label7.AutoSize = true;
			this.Label7.BackColor = System.Drawing.SystemColors.Control;
			this.Label7.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Label7.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.Label7.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label7.Location = new System.Drawing.Point(196, 260);
			this.Label7.Name = "Label7";
			this.Label7.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label7.Size = new System.Drawing.Size(66, 14);
			this.Label7.TabIndex = 43;
			this.Label7.Text = "Units Listed:";
			//
			//Label10
			//
			this.Label10.AutoSize = true;
			this.Label10.BackColor = System.Drawing.SystemColors.Control;
			this.Label10.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Label10.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.Label10.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label10.Location = new System.Drawing.Point(284, 220);
			this.Label10.Name = "Label10";
			this.Label10.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label10.Size = new System.Drawing.Size(31, 14);
			this.Label10.TabIndex = 41;
			this.Label10.Text = "days";
			//
			//Label9
			//
			this.Label9.AutoSize = true;
			this.Label9.BackColor = System.Drawing.SystemColors.Control;
			this.Label9.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label9.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Label9.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.Label9.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label9.Location = new System.Drawing.Point(212, 220);
			this.Label9.Name = "Label9";
			this.Label9.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label9.Size = new System.Drawing.Size(50, 14);
			this.Label9.TabIndex = 40;
			this.Label9.Text = "Duration:";
			//
			//Label4
			//
			this.Label4.AutoSize = true;
			this.Label4.BackColor = System.Drawing.SystemColors.Control;
			this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Label4.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label4.Location = new System.Drawing.Point(16, 260);
			this.Label4.Name = "Label4";
			this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label4.Size = new System.Drawing.Size(108, 14);
			this.Label4.TabIndex = 37;
			this.Label4.Text = "Minimum bid per item:";
			//
			//Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.BackColor = System.Drawing.SystemColors.Control;
			this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Label3.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label3.Location = new System.Drawing.Point(16, 220);
			this.Label3.Name = "Label3";
			this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label3.Size = new System.Drawing.Size(116, 14);
			this.Label3.TabIndex = 36;
			this.Label3.Text = "Reserve price (if any):";
			//
			//Label2
			//
			this.Label2.BackColor = System.Drawing.SystemColors.Control;
			this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Label2.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label2.Location = new System.Drawing.Point(20, 12);
			this.Label2.Name = "Label2";
			this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label2.Size = new System.Drawing.Size(629, 16);
			this.Label2.TabIndex = 35;
			this.Label2.Text = "In order to accurately track the profit on this auction please fill out the follo" + "wing information:";
			this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.BackColor = System.Drawing.SystemColors.Control;
			this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Label1.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label1.Location = new System.Drawing.Point(328, 260);
			this.Label1.Name = "Label1";
			this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label1.Size = new System.Drawing.Size(57, 14);
			this.Label1.TabIndex = 34;
			this.Label1.Text = "Your cost:";
			//
			//frmEbaySaleOptions
			//
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(669, 337);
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
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEbaySaleOptions";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "eBay Sale Options";
			this.Closed += new System.EventHandler(this.Form_Unload);
			this.Load += new System.EventHandler(this.Form_Load);
			((System.ComponentModel.ISupportInitialize)(this.Picture2)).EndInit();
			this.Picture2.ResumeLayout(false);
			this.Frame2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Picture3)).EndInit();
			this.Picture3.ResumeLayout(false);
			this.Frame3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Picture4)).EndInit();
			this.Picture4.ResumeLayout(false);
			this.Picture4.PerformLayout();
			this.Frame1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Picture1)).EndInit();
			this.Picture1.ResumeLayout(false);
			this.Picture1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
