/*
 * Builds a plain-text report for one item. The Go handler accepts a typed number or extracts one
 * from a pasted URL. BuildReport then fetches the item page, bid history and listing description
 * through the session GetSession picks. HtmlToText and its recursive AppendText walk turn each
 * HTML page into trimmed lines. Fetching runs on the UI thread, so the handler shows a wait
 * message and disables Go until it ends; any exception is logged and written into the report box
 * instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using HtmlAgilityPack;

namespace ZalreTec
{
    /// <summary>
    /// Item report: for one item number it reads the item's bid history page and its full
    /// description page through the default eBay ID's session (or an anonymous one) and shows
    /// both as text.
    /// </summary>
    public class frmItemReport : Form
    {
        private readonly AccountController _accountController;

        // Required by the Windows Form Designer
        private IContainer components = null;
        private Label lblItemNumber;
        private TextBox txtItemNumber;
        private Button cmdGo;
        private TextBox txtReport;
        private Button cmdClose;

        public frmItemReport(AccountController accountController)
        {
            InitializeComponent();
            _accountController = accountController;
        }

        /// <summary>
        /// Starts with the given item's report once the window shows.
        /// </summary>
        public frmItemReport(string itemNumber, AccountController accountController)
            : this(accountController)
        {
            // Setting the text fires TextChanged, which enables Go before the Shown handler below
            // reuses the click handler to start the report at once.
            txtItemNumber.Text = itemNumber;
            Shown += new EventHandler(cmdGo_Click);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void txtItemNumber_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only input leaves Go disabled, so the click handler never sees blank text
            // from the button.
            cmdGo.Enabled = txtItemNumber.Text.Trim().Length > 0;
        }

        private void cmdGo_Click(object sender, EventArgs e)
        {
            string itemNumber = txtItemNumber.Text.Trim();
            if (!ModMain.IsNumeric(itemNumber))
                itemNumber = AuctionParser.GetAuctionNumberFromURL(itemNumber, false);
            // Covers both a URL with no recognisable number and one whose extracted value is still
            // not numeric.
            if (string.IsNullOrEmpty(itemNumber) || !ModMain.IsNumeric(itemNumber))
            {
                MessageBox.Show("Please enter an eBay item number.", "Item Report", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Writes the cleaned number back, so a pasted URL is replaced by the number the report
            // is about.
            txtItemNumber.Text = itemNumber;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                cmdGo.Enabled = false;
                txtReport.Text = "Reading item " + itemNumber + " from eBay...";
                // Forces a repaint so the wait message appears before BuildReport blocks the UI
                // thread.
                txtReport.Refresh();
                txtReport.Text = BuildReport(itemNumber);
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), ex);
                txtReport.Text = "The report for item " + itemNumber + " could not be made: " + ex.Message;
            }
            // These run after both success and a caught failure, since the catch does not rethrow.
            Cursor.Current = Cursors.Default;
            cmdGo.Enabled = true;
        }

        private string BuildReport(string itemNumber)
        {
            EBaySession session = GetSession();
            // The base URL is held HTML-encoded, so "&amp;" is turned back into a real query
            // separator before the item number is appended.
            string itemPage = session.GetPage(ModMain.GetPreferredViewItemBaseUrl().Replace("&amp;", "&") + itemNumber);
            string bidHistory = AuctionParser.GetBidHistoryPage(itemNumber, session);
            // The description is found from the item page just read, so it depends on that request
            // having succeeded.
            string description = AuctionParser.GetOriginalListingPage(itemPage, session);

            StringBuilder report = new StringBuilder();
            report.AppendLine("Item Report for eBay item #" + itemNumber);
            report.AppendLine("Created " + TimeSynchronizer.EbayTime.ToString("g") + " (eBay time)");
            report.AppendLine();
            report.AppendLine("BID HISTORY");
            report.AppendLine(string.IsNullOrEmpty(bidHistory) ? "(not available)" : HtmlToText(bidHistory));
            report.AppendLine();
            report.AppendLine("ITEM DESCRIPTION");
            report.AppendLine(string.IsNullOrEmpty(description) ? "(not available)" : HtmlToText(description));
            return report.ToString();
        }

        /// <summary>
        /// The default eBay ID's session when there is one, so pages that need a sign-in can be
        /// read; otherwise the anonymous session.
        /// </summary>
        private EBaySession GetSession()
        {
            EBaySession session = null;
            if (_accountController.CurrentUser != null)
            {
                string user = _accountController.CurrentUser.DefaultEBayIdUsername;
                if (!string.IsNullOrEmpty(user))
                    session = ModMain.Instance.GetSession(user);
            }
            // Falls back to the anonymous session when there is no signed-in user, no default ID,
            // or no session for that ID.
            if (session == null)
                return ModMain.Instance.GetSession();
            // A timed-out session signs in again before it is used, so pages that need a sign-in
            // can still be read.
            if (session.TimedOut)
                session.Login();
            return session;
        }

        /// <summary>
        /// Page text without scripts and styles, one line per row, paragraph or break.
        /// </summary>
        private static string HtmlToText(string html)
        {
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(html);
            StringBuilder text = new StringBuilder();
            AppendText(doc.DocumentNode, text);

            StringBuilder result = new StringBuilder();
            // Lines left empty after collapsing are dropped, so nested blocks ending together
            // yield one line break rather than several blank lines.
            foreach (string line in text.ToString().Split('\n'))
            {
                // Collapses runs of whitespace, e.g. "  Bid \t history " becomes "Bid history".
                string trimmed = System.Text.RegularExpressions.Regex.Replace(line, @"\s+", " ").Trim();
                if (trimmed.Length > 0)
                    result.AppendLine(trimmed);
            }
            return result.ToString();
        }

        private static void AppendText(HtmlNode node, StringBuilder text)
        {
            switch (node.NodeType)
            {
                case HtmlNodeType.Text:
                    text.Append(HtmlEntity.DeEntitize(node.InnerText));
                    return;
                case HtmlNodeType.Comment:
                    return;
            }
            switch (node.Name)
            {
                // These subtrees are skipped whole, so script code and style rules never reach the
                // text.
                case "script":
                case "style":
                case "head":
                    return;
                case "td":
                case "th":
                    // A space before each cell keeps neighbours apart, e.g. <td>A</td><td>B</td>
                    // gives " A B", trimmed later to "A B".
                    text.Append(' ');
                    break;
            }
            foreach (HtmlNode child in node.ChildNodes)
                AppendText(child, text);
            // The break is appended after the children, so each block's own text ends its line.
            switch (node.Name)
            {
                case "br":
                case "p":
                case "div":
                case "tr":
                case "li":
                case "table":
                case "h1":
                case "h2":
                case "h3":
                    text.Append('\n');
                    break;
            }
        }

        private void InitializeComponent()
        {
            lblItemNumber = new Label();
            txtItemNumber = new TextBox();
            cmdGo = new Button();
            txtReport = new TextBox();
            cmdClose = new Button();
            SuspendLayout();
            //
            // lblItemNumber
            //
            lblItemNumber.AutoSize = true;
            lblItemNumber.Location = new Point(12, 15);
            lblItemNumber.Name = "lblItemNumber";
            lblItemNumber.Size = new Size(70, 13);
            lblItemNumber.TabIndex = 0;
            lblItemNumber.Text = "Item Number:";
            //
            // txtItemNumber
            //
            txtItemNumber.Location = new Point(88, 12);
            txtItemNumber.Name = "txtItemNumber";
            txtItemNumber.Size = new Size(160, 20);
            txtItemNumber.TabIndex = 1;
            txtItemNumber.TextChanged += new EventHandler(txtItemNumber_TextChanged);
            //
            // cmdGo
            //
            cmdGo.Enabled = false;
            cmdGo.Location = new Point(254, 10);
            cmdGo.Name = "cmdGo";
            cmdGo.Size = new Size(75, 23);
            cmdGo.TabIndex = 2;
            cmdGo.Text = "Go";
            cmdGo.UseVisualStyleBackColor = true;
            cmdGo.Click += new EventHandler(cmdGo_Click);
            //
            // txtReport
            //
            txtReport.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtReport.BackColor = SystemColors.Window;
            txtReport.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtReport.Location = new Point(12, 40);
            txtReport.Multiline = true;
            txtReport.Name = "txtReport";
            txtReport.ReadOnly = true;
            txtReport.ScrollBars = ScrollBars.Both;
            txtReport.Size = new Size(560, 380);
            txtReport.TabIndex = 3;
            txtReport.WordWrap = false;
            //
            // cmdClose
            //
            cmdClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdClose.DialogResult = DialogResult.Cancel;
            cmdClose.Location = new Point(497, 428);
            cmdClose.Name = "cmdClose";
            cmdClose.Size = new Size(75, 23);
            cmdClose.TabIndex = 4;
            cmdClose.Text = "Close";
            cmdClose.UseVisualStyleBackColor = true;
            //
            // frmItemReport
            //
            AcceptButton = cmdGo;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cmdClose;
            ClientSize = new Size(584, 463);
            Controls.Add(cmdClose);
            Controls.Add(txtReport);
            Controls.Add(cmdGo);
            Controls.Add(txtItemNumber);
            Controls.Add(lblItemNumber);
            MinimizeBox = false;
            Name = "frmItemReport";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Item Report";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
