/*
 * Lets the user pick one source of eBay item numbers: the watch list of a stored eBay ID, or a
 * seller's or bidder's public item list. It reads at most ItemLimit numbers and drops those
 * already in the open list. The rest go to MassAddChecklist, and whatever is ticked there is
 * added. cmdFind_Click runs the whole flow: ReadWatchList or ReadItemList fetches the numbers, the
 * "Item #" prefix is put on for the checklist, and AddItems strips it again. Every input change
 * routes through InputChanged to EnableDisableControls. Any exception is logged and shown, and the
 * form stays open so the user can retry.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ZalreTec
{
    /// <summary>
    /// Mass add: reads the item numbers from the My eBay watch list of one of the user's eBay IDs,
    /// or from a seller's or bidder's item list, lets the user pick them in MassAddChecklist, and
    /// adds the picked items to the open list the way a single add does.
    /// </summary>
    public class frmMassAddEbay : Form
    {
        private const string WatchListUrl = "http://my.ebay.com/ws/eBayISAPI.dll?MyeBay&CurrentPage=MyeBayWatching";
        /// <summary>
        /// ReadItemList appends the trimmed, URL-encoded user ID to this prefix.
        /// </summary>
        private const string SellerListUrl = "http://cgi6.ebay.com/ws/eBayISAPI.dll?ViewListedItems&userid=";
        private const string BidderListUrl = "http://offer.ebay.com/ws/eBayISAPI.dll?ViewBidItems&userid=";
        /// <summary>
        /// AddItems strips exactly this many characters from each picked entry, so the checklist
        /// strings must start with this text.
        /// </summary>
        private const string ItemPrefix = "Item #";
        /// <summary>
        /// Most item numbers read from one list.
        /// </summary>
        private const int ItemLimit = 200;

        // Required by the Windows Form Designer
        private IContainer components = null;
        private RadioButton optWatchList;
        /// <summary>
        /// Holds the usernames of the current user's eBay IDs and is refilled on every Shown.
        /// </summary>
        private ComboBox cboEbayId;
        private RadioButton optSellerList;
        private TextBox txtSeller;
        private RadioButton optBidderList;
        private TextBox txtBidder;
        private Label lblStatus;
        private Button cmdFind;
        private Button cmdCancel;

        public frmMassAddEbay()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Preselects the default ID only if it is still in the list, else the first ID; with no
        /// stored IDs nothing is selected, so Find stays disabled for the watch list option.
        /// </summary>
        private void frmMassAddEbay_Shown(object sender, EventArgs e)
        {
            lblStatus.Text = "";
            cboEbayId.Items.Clear();
            foreach (AccountsDataSet.EbayIdRow ebayId in AccountController.Instance.CurrentUser.GetEbayIdRows())
                cboEbayId.Items.Add(ebayId.Username);
            string defaultId = AccountController.Instance.CurrentUser.DefaultEBayIdUsername;
            if (cboEbayId.Items.Contains(defaultId))
                cboEbayId.SelectedItem = defaultId;
            else if (cboEbayId.Items.Count > 0)
                cboEbayId.SelectedIndex = 0;
            // Needed when no selection was made above, because then SelectedIndexChanged never
            // fires to set the initial state.
            EnableDisableControls();
        }

        /// <summary>
        /// Only the checked option's input is enabled; Find needs a selected ID or non-blank text,
        /// so "   " in txtSeller leaves it disabled.
        /// </summary>
        private void EnableDisableControls()
        {
            cboEbayId.Enabled = optWatchList.Checked;
            txtSeller.Enabled = optSellerList.Checked;
            txtBidder.Enabled = optBidderList.Checked;
            if (optWatchList.Checked)
                cmdFind.Enabled = cboEbayId.SelectedItem != null;
            else if (optSellerList.Checked)
                cmdFind.Enabled = txtSeller.Text.Trim().Length > 0;
            else
                cmdFind.Enabled = txtBidder.Text.Trim().Length > 0;
        }

        private void InputChanged(object sender, EventArgs e)
        {
            EnableDisableControls();
        }

        private void cmdFind_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Disabled so a second click can't start another read; every path except success
                // re-enables it through EnableDisableControls.
                cmdFind.Enabled = false;
                ShowStatus("Reading the list from eBay...");

                ICollection<string> found = optWatchList.Checked ? ReadWatchList() : ReadItemList();

                StringCollection newItems = new StringCollection();
                foreach (string itemNumber in found)
                {
                    // Duplicates are checked on the prefixed string after trimming, so found
                    // {"123", " 123", "456"} with 456 already listed gives just "Item #123".
                    string number = itemNumber.Trim();
                    if (!ModMain.Instance.ItemCollectionController.ItemExists(number) && !newItems.Contains(ItemPrefix + number))
                        newItems.Add(ItemPrefix + number);
                }
                Logger.LogInformation(MethodBase.GetCurrentMethod(), newItems.Count + " new items found for mass add", LogCategory.MassAdd);
                Cursor.Current = Cursors.Default;

                if (newItems.Count == 0)
                {
                    ShowStatus("");
                    MessageBox.Show("No eBay items were found that are not already in your auctions list.", "Mass Add", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    EnableDisableControls();
                    return;
                }

                MassAddChecklist checklist = new MassAddChecklist(newItems);
                // Cancelling the checklist adds nothing and leaves this form open for another
                // search.
                if (checklist.ShowDialog(this) != DialogResult.OK)
                {
                    ShowStatus("");
                    EnableDisableControls();
                    return;
                }

                AddItems(checklist.SelectedItems);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // The exception may come before the cursor was reset, so it is restored here too.
                Cursor.Current = Cursors.Default;
                Logger.LogError(MethodBase.GetCurrentMethod(), ex);
                ShowStatus("");
                MessageBox.Show("Unable to read the list from eBay: " + ex.Message, "Mass Add", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                EnableDisableControls();
            }
        }

        /// <summary>
        /// The watch list is read through the chosen eBay ID's session, signing in first when the
        /// session is not signed in.
        /// </summary>
        private ICollection<string> ReadWatchList()
        {
            EBaySession session = ModMain.Instance.GetSession((string)cboEbayId.SelectedItem);
            if (session.TimedOut)
                session.Login();
            string page = session.GetPage(WatchListUrl);
            // A page that fails validation gives an empty list, which cmdFind_Click reports as no
            // items found rather than as an error.
            if (!AuctionParser.ValidateWatchListPage(page))
                return new List<string>();
            // Both counters are passed by ref and start at one page and no retries; their final
            // values are not used here.
            int pageCount = 1;
            int retryCount = 0;
            return AuctionParser.GetItemsFromWatchList(page, session, ItemLimit, ref pageCount, ref retryCount);
        }

        /// <summary>
        /// Seller and bidder lists are public; every page is read until no next page is given or
        /// the limit is reached.
        /// </summary>
        private ICollection<string> ReadItemList()
        {
            List<string> items = new List<string>();
            // Called without an eBay ID, as these lists are read without signing in.
            EBaySession session = ModMain.Instance.GetSession();
            string url = optSellerList.Checked
                             ? SellerListUrl + HTTPClient.UrlDataEncode(txtSeller.Text.Trim())
                             : BidderListUrl + HTTPClient.UrlDataEncode(txtBidder.Text.Trim());
            // Stops when no next page is given or ItemLimit numbers are collected; duplicates are
            // dropped, so a page can add fewer than it returns and the loop goes on.
            while (!string.IsNullOrEmpty(url) && items.Count < ItemLimit)
            {
                string nextPageUrl;
                string page = session.GetPage(url);
                // Asks only for the room left, e.g. with 150 collected at most 50 more.
                foreach (string itemNumber in AuctionParser.GetItemsFromSellerOrUserBidList(page, ItemLimit - items.Count, out nextPageUrl))
                {
                    if (!items.Contains(itemNumber))
                        items.Add(itemNumber);
                }
                // A relative next-page link is resolved against the URL of the page it came from.
                url = string.IsNullOrEmpty(nextPageUrl) ? null : new Uri(new Uri(url), nextPageUrl).AbsoluteUri;
            }
            return items;
        }

        /// <summary>
        /// Each picked item is loaded from eBay (or taken from the deleted-item cache) and added
        /// to the open list, which appends it to the list file.
        /// </summary>
        private void AddItems(StringCollection selectedItems)
        {
            ItemCollectionController controller = ModMain.Instance.ItemCollectionController;
            int added = 0;
            List<string> failed = new List<string>();

            Cursor.Current = Cursors.WaitCursor;
            for (int i = 0; i < selectedItems.Count; i++)
            {
                // Strips the prefix, e.g. "Item #123" gives "123".
                string itemNumber = selectedItems[i].Substring(ItemPrefix.Length).Trim();
                ShowStatus("Adding item " + (i + 1) + " of " + selectedItems.Count + " (#" + itemNumber + ")...");

                // Skipped items count as neither added nor failed, so the two totals can sum to
                // less than the number picked.
                if (controller.ItemExists(itemNumber))
                    continue;

                // The deleted-item cache is tried first; only on a miss is the item loaded from
                // eBay.
                ItemData item = controller.GetDeletedItem(itemNumber);
                if (item == null)
                {
                    ItemLoadFailureReason failureReason;
                    item = controller.ItemUpdater.LoadItem(itemNumber, out failureReason);
                    if (failureReason != ItemLoadFailureReason.None)
                        Logger.LogWarning(MethodBase.GetCurrentMethod(), "Item load failure for " + itemNumber + ": " + failureReason, LogCategory.MassAdd | LogCategory.Failure);
                }

                // A null item or a null result from Add counts the number as failed; items are
                // added under EBaySite.US.
                if (item != null && controller.Add(item, EBaySite.US) != null)
                    added++;
                else
                    failed.Add(itemNumber);
            }
            Cursor.Current = Cursors.Default;
            ShowStatus("");

            Logger.LogInformation(MethodBase.GetCurrentMethod(), "Mass add finished: " + added + " added, " + failed.Count + " failed", LogCategory.MassAdd);
            string message = added + " eBay item(s) added to your auctions list.";
            if (failed.Count > 0)
                message += Environment.NewLine + Environment.NewLine + "These items could not be added: " + string.Join(", ", failed.ToArray());
            MessageBox.Show(message, "Mass Add", MessageBoxButtons.OK, failed.Count > 0 ? MessageBoxIcon.Exclamation : MessageBoxIcon.Information);
        }

        /// <summary>
        /// Refresh repaints at once, since the UI thread stays busy with the blocking reads and
        /// adds and would not repaint in between.
        /// </summary>
        private void ShowStatus(string text)
        {
            lblStatus.Text = text;
            lblStatus.Refresh();
        }

        /// <summary>
        /// Every option, the ID combo and both text boxes route changes to InputChanged; Find is
        /// the AcceptButton and Close is the CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            optWatchList = new RadioButton();
            cboEbayId = new ComboBox();
            optSellerList = new RadioButton();
            txtSeller = new TextBox();
            optBidderList = new RadioButton();
            txtBidder = new TextBox();
            lblStatus = new Label();
            cmdFind = new Button();
            cmdCancel = new Button();
            SuspendLayout();
            //
            // optWatchList
            //
            optWatchList.AutoSize = true;
            optWatchList.Checked = true;
            optWatchList.Location = new Point(12, 15);
            optWatchList.Name = "optWatchList";
            optWatchList.Size = new Size(153, 17);
            optWatchList.TabIndex = 0;
            optWatchList.TabStop = true;
            optWatchList.Text = "My eBay watch list of eBay ID:";
            optWatchList.UseVisualStyleBackColor = true;
            optWatchList.CheckedChanged += new EventHandler(InputChanged);
            //
            // cboEbayId
            //
            cboEbayId.DropDownStyle = ComboBoxStyle.DropDownList;
            cboEbayId.Location = new Point(196, 13);
            cboEbayId.Name = "cboEbayId";
            cboEbayId.Size = new Size(176, 21);
            cboEbayId.TabIndex = 1;
            cboEbayId.SelectedIndexChanged += new EventHandler(InputChanged);
            //
            // optSellerList
            //
            optSellerList.AutoSize = true;
            optSellerList.Location = new Point(12, 43);
            optSellerList.Name = "optSellerList";
            optSellerList.Size = new Size(140, 17);
            optSellerList.TabIndex = 2;
            optSellerList.Text = "Items listed by seller ID:";
            optSellerList.UseVisualStyleBackColor = true;
            optSellerList.CheckedChanged += new EventHandler(InputChanged);
            //
            // txtSeller
            //
            txtSeller.Location = new Point(196, 41);
            txtSeller.Name = "txtSeller";
            txtSeller.Size = new Size(176, 20);
            txtSeller.TabIndex = 3;
            txtSeller.TextChanged += new EventHandler(InputChanged);
            //
            // optBidderList
            //
            optBidderList.AutoSize = true;
            optBidderList.Location = new Point(12, 71);
            optBidderList.Name = "optBidderList";
            optBidderList.Size = new Size(144, 17);
            optBidderList.TabIndex = 4;
            optBidderList.Text = "Items bid on by bidder ID:";
            optBidderList.UseVisualStyleBackColor = true;
            optBidderList.CheckedChanged += new EventHandler(InputChanged);
            //
            // txtBidder
            //
            txtBidder.Location = new Point(196, 69);
            txtBidder.Name = "txtBidder";
            txtBidder.Size = new Size(176, 20);
            txtBidder.TabIndex = 5;
            txtBidder.TextChanged += new EventHandler(InputChanged);
            //
            // lblStatus
            //
            lblStatus.Location = new Point(12, 100);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(360, 20);
            lblStatus.TabIndex = 6;
            //
            // cmdFind
            //
            cmdFind.Location = new Point(216, 128);
            cmdFind.Name = "cmdFind";
            cmdFind.Size = new Size(75, 23);
            cmdFind.TabIndex = 7;
            cmdFind.Text = "Find Items";
            cmdFind.UseVisualStyleBackColor = true;
            cmdFind.Click += new EventHandler(cmdFind_Click);
            //
            // cmdCancel
            //
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.Location = new Point(297, 128);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new Size(75, 23);
            cmdCancel.TabIndex = 8;
            cmdCancel.Text = "Close";
            cmdCancel.UseVisualStyleBackColor = true;
            //
            // frmMassAddEbay
            //
            AcceptButton = cmdFind;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cmdCancel;
            ClientSize = new Size(384, 163);
            Controls.Add(cmdCancel);
            Controls.Add(cmdFind);
            Controls.Add(lblStatus);
            Controls.Add(txtBidder);
            Controls.Add(optBidderList);
            Controls.Add(txtSeller);
            Controls.Add(optSellerList);
            Controls.Add(cboEbayId);
            Controls.Add(optWatchList);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmMassAddEbay";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Mass Add eBay Items";
            Shown += new EventHandler(frmMassAddEbay_Shown);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
