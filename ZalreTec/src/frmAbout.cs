/*
 * An about dialog whose layout is built entirely in InitializeComponent, which also wires the
 * Load, picture-click and link-click handlers. When the form loads, Form_Load reads the current
 * account from the AccountController given to the constructor and appends the account,
 * subscription, date and version values to the captions the designer preset. The OK button is both
 * AcceptButton and CancelButton, so Enter and Escape close the dialog as well as a click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalreTec
{
    [DefaultEvent("Load")]
    public class frmAbout : Form
    {
        /// <summary>
        /// Read only in Form_Load, so it must be set before the form is first shown.
        /// </summary>
        private readonly AccountController _accountController;

        // Required by the Windows Form Designer
        private IContainer components;
        private Button cmdOK;
        private Label Label2;
        private PictureBox Image1;
        private Label Label1;
        private Label lblDescription;
        private Label lblTitle;
        private Label _Line1_0;
        private Label Version;
        private LinkLabel linkLabel1;
        private Label _Line1_1;
        private Label SubscriptionType;
        private Label RenewalDate;
        private Label AccountName;
        private Label EndDate;
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Created inside components, so it is disposed along with the container.
        /// </summary>
        public ToolTip ToolTip1 = null;

        public frmAbout(AccountController accountController)
        {
            InitializeComponent();
            _accountController = accountController;
        }

        /// <summary>
        /// Disposing the designer container also releases the tooltip it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each label keeps its designer caption as a prefix; for example "Version: " becomes
        /// "Version: " + VersionString + " revision " + Revision.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            linkLabel1.Text = SettingsManager.SentrySiteRoot;
            Text = "About " + Application.ProductName;
            // CurrentUser must be non-null here, because its members are read without a check.
            AccountsDataSet.AccountRow user = _accountController.CurrentUser;
            Version.Text += ModMain.VersionString + " revision " + ModMain.Revision;
            AccountName.Text += user.ToString( "n" );
            SubscriptionType.Text += user.ToString( "s" );

            // Only one branch runs: "Life" keeps both date labels hidden, a non-renewing account
            // shows its Expiration as an end date, and a renewing account shows it as a renewal
            // date. Because the flow panel skips hidden labels, the Version line moves up to fill
            // the gap.
            if (user.SubscriptionType == "Life")
            {
                EndDate.Visible = false;
                RenewalDate.Visible = false;
            }
            else if (!user.Renewing)
            {
                EndDate.Visible = true;
                // The "d" format gives the short date pattern of the current culture.
                EndDate.Text += user.Expiration.ToString( "d" );
            }
            else
            {
                RenewalDate.Visible = true;
                RenewalDate.Text += user.Expiration.ToString( "d" );
            }

            lblDescription.Text = "Auction Management and Tracking Utility for eBay auctions." +
                                  Environment.NewLine + "Copyright © 2001 - 2011 " + Application.CompanyName +
                                  ". All rights reserved.";
        }

        private void Image1_Click(object sender, EventArgs e)
        {
            // Tabs line the names up in columns inside the message box.
            string message = "Thank you to all the dedicated beta testers for helping to make this product a success: " +
                             Environment.NewLine + Environment.NewLine + "Original Beta Testers:" + Environment.NewLine +
                             "Avery Lang\tBrook Hale\tCasey Norwood\t\tDana Pryce" + Environment.NewLine +
                             "Ellis Crane\tFinn Marlow\tGale Ober\t\t\tHarper Quill" + Environment.NewLine +
                             "Ivy Renner\tJude Sallow\tKit Thorne\t\tLane Upton" + Environment.NewLine +
                             "Morgan Vance\tNoel Wexley\tOakley Yarrow\t\tPeyton Zale" + Environment.NewLine +
                             "Quinn Abbot" + Environment.NewLine + Environment.NewLine;
            message = message +
                      "Windows Vista Beta Testers:" + Environment.NewLine +
                      "Reese Baxter\tSage Corwin\t\tTatum Delray\tUma Easton" + Environment.NewLine +
                      "Vale Forbes\tWren Galt\tXavi Holm\tYael Irving" + Environment.NewLine +
                      "Zion Jarrow\tAri Kessler\tBlair Lomax\tCoby Mercer" + Environment.NewLine +
                      "Drew Nolan\tEden Orr\tFrankie Pell\tGray Quist" + Environment.NewLine +
                      "Hollis Rook\tIndy Sorrel\tJory Tamsin\tKai Ulster" + Environment.NewLine +
                      "Lior Varden\tMica Wolcott\tNico Yates\tOren Zeller" + Environment.NewLine +
                      "Pax Ambrose\tRory Bellamy\tSkye Calder\tTobin Dunmore" + Environment.NewLine +
                      "Uri Ellery\tVesper Fane\tWes Garrick\tXander Hume" + Environment.NewLine +
                      "Yuri Isley\tZara Jessup\tAbel Kinsey\tBeau Lindell" + Environment.NewLine +
                      "Cleo Maddox\tDorian Nash\tEmery Oakes\tFlynn Pardee" + Environment.NewLine +
                      "Hunter Quayle\tIsla Radner\tJett Sterne\tKeaton Trask" + Environment.NewLine +
                      "Lex Ulrich\tMilo Vaughn\tNash Whitlow\tOlin Yeager" + Environment.NewLine +
                      "Perry Zorn\tRemy Aldous\tSilas Brandt\tTeague Colby" + Environment.NewLine +
                      "Ulric Dacre\tVance Elwood";
            MessageBox.Show(message, "Thank You!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// The link opens the same SettingsManager value that Form_Load puts in the label, not the
        /// placeholder text set by the designer.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            linkLabel1.LinkVisited = true;
            HTTPClient.OpenUrlInOutsideBrowser(SettingsManager.SentrySiteRoot);
        }

        /// <summary>
        /// Layout is suspended while the controls are configured and resumed once at the end, so
        /// positions are worked out a single time. _Line1_0 and _Line1_1 are 1-pixel-high labels,
        /// white at y 209 under grey at y 208, which together draw an etched separator line.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAbout));
            ToolTip1 = new ToolTip(components);
            Image1 = new PictureBox();
            cmdOK = new Button();
            Label2 = new Label();
            Label1 = new Label();
            lblDescription = new Label();
            lblTitle = new Label();
            _Line1_0 = new Label();
            Version = new Label();
            linkLabel1 = new LinkLabel();
            _Line1_1 = new Label();
            SubscriptionType = new Label();
            RenewalDate = new Label();
            AccountName = new Label();
            EndDate = new Label();
            flowLayoutPanel1 = new FlowLayoutPanel();
            ((ISupportInitialize)Image1).BeginInit();
            flowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            //
            // Image1
            //
            Image1.Image = (Image)resources.GetObject("Image1.Image");
            Image1.Location = new Point(10, 9);
            Image1.Name = "Image1";
            Image1.Size = new Size(50, 39);
            Image1.SizeMode = PictureBoxSizeMode.AutoSize;
            Image1.TabIndex = 10;
            Image1.TabStop = false;
            ToolTip1.SetToolTip(Image1, "Click the eye to see a special message!");
            Image1.Click += new EventHandler(Image1_Click);
            //
            // cmdOK
            //
            cmdOK.BackColor = SystemColors.Control;
            cmdOK.Cursor = Cursors.Default;
            cmdOK.DialogResult = DialogResult.Cancel;
            cmdOK.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmdOK.ForeColor = SystemColors.ControlText;
            cmdOK.Location = new Point(278, 286);
            cmdOK.Name = "cmdOK";
            cmdOK.RightToLeft = RightToLeft.No;
            cmdOK.Size = new Size(104, 23);
            cmdOK.TabIndex = 0;
            cmdOK.Text = "OK";
            cmdOK.UseVisualStyleBackColor = true;
            cmdOK.Click += new EventHandler(cmdOk_Click);
            //
            // Label2
            //
            Label2.AutoSize = true;
            Label2.BackColor = SystemColors.Control;
            Label2.Cursor = Cursors.Default;
            Label2.FlatStyle = FlatStyle.System;
            Label2.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label2.ForeColor = SystemColors.ControlText;
            Label2.Location = new Point(294, 9);
            Label2.Name = "Label2";
            Label2.RightToLeft = RightToLeft.No;
            Label2.Size = new Size(24, 14);
            Label2.TabIndex = 5;
            Label2.Text = "TM";
            //
            // Label1
            //
            Label1.BackColor = SystemColors.Control;
            Label1.Cursor = Cursors.Default;
            Label1.FlatStyle = FlatStyle.System;
            Label1.Font = new Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label1.ForeColor = Color.FromArgb(0, 0, 0);
            Label1.Location = new Point(12, 247);
            Label1.Name = "Label1";
            Label1.RightToLeft = RightToLeft.No;
            Label1.Size = new Size(258, 62);
            Label1.TabIndex = 4;
            Label1.Text = resources.GetString("Label1.Text");
            //
            // lblDescription
            //
            lblDescription.BackColor = SystemColors.Control;
            lblDescription.Cursor = Cursors.Default;
            lblDescription.FlatStyle = FlatStyle.System;
            lblDescription.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDescription.ForeColor = Color.FromArgb(0, 0, 0);
            lblDescription.Location = new Point(48, 149);
            lblDescription.Name = "lblDescription";
            lblDescription.RightToLeft = RightToLeft.No;
            lblDescription.Size = new Size(307, 50);
            lblDescription.TabIndex = 1;
            //
            // lblTitle
            //
            lblTitle.AutoSize = true;
            lblTitle.BackColor = SystemColors.Control;
            lblTitle.Cursor = Cursors.Default;
            lblTitle.FlatStyle = FlatStyle.System;
            lblTitle.Font = new Font("Arial", 20.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            lblTitle.ForeColor = Color.FromArgb(0, 0, 0);
            lblTitle.Location = new Point(96, 9);
            lblTitle.Name = "lblTitle";
            lblTitle.RightToLeft = RightToLeft.No;
            lblTitle.Size = new Size(205, 32);
            lblTitle.TabIndex = 2;
            lblTitle.Text = "ZalreTec";
            //
            // _Line1_0
            //
            _Line1_0.BackColor = Color.FromArgb(255, 255, 255);
            _Line1_0.Cursor = Cursors.Default;
            _Line1_0.FlatStyle = FlatStyle.System;
            _Line1_0.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _Line1_0.ForeColor = SystemColors.ControlText;
            _Line1_0.Location = new Point(24, 209);
            _Line1_0.Name = "_Line1_0";
            _Line1_0.RightToLeft = RightToLeft.No;
            _Line1_0.Size = new Size(347, 1);
            _Line1_0.TabIndex = 0;
            //
            // Version
            //
            Version.BackColor = SystemColors.Control;
            Version.Cursor = Cursors.Default;
            Version.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Version.ForeColor = SystemColors.ControlText;
            Version.Location = new Point(3, 72);
            Version.Name = "Version";
            Version.RightToLeft = RightToLeft.No;
            Version.Size = new Size(270, 13);
            Version.TabIndex = 3;
            Version.Text = "Version: ";
            //
            // linkLabel1
            //
            linkLabel1.AutoSize = true;
            linkLabel1.LinkBehavior = LinkBehavior.HoverUnderline;
            linkLabel1.Location = new Point(12, 219);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new Size(154, 13);
            linkLabel1.TabIndex = 11;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "http://www.vendor.example";
            linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
            //
            // _Line1_1
            //
            _Line1_1.BackColor = Color.FromArgb(128, 128, 128);
            _Line1_1.Cursor = Cursors.Default;
            _Line1_1.FlatStyle = FlatStyle.System;
            _Line1_1.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _Line1_1.ForeColor = SystemColors.ControlText;
            _Line1_1.Location = new Point(24, 208);
            _Line1_1.Name = "_Line1_1";
            _Line1_1.RightToLeft = RightToLeft.No;
            _Line1_1.Size = new Size(348, 1);
            _Line1_1.TabIndex = 0;
            //
            // SubscriptionType
            //
            SubscriptionType.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            SubscriptionType.Location = new Point(3, 18);
            SubscriptionType.Margin = new Padding(3, 0, 3, 5);
            SubscriptionType.Name = "SubscriptionType";
            SubscriptionType.Size = new Size(320, 13);
            SubscriptionType.TabIndex = 12;
            SubscriptionType.Text = "Subscription Type: ";
            //
            // RenewalDate
            //
            RenewalDate.Location = new Point(3, 36);
            RenewalDate.Margin = new Padding(3, 0, 3, 5);
            RenewalDate.Name = "RenewalDate";
            RenewalDate.Size = new Size(300, 13);
            RenewalDate.TabIndex = 13;
            RenewalDate.Text = "Renewal Date: ";
            RenewalDate.Visible = false;
            //
            // AccountName
            //
            AccountName.Location = new Point(3, 0);
            AccountName.Margin = new Padding(3, 0, 3, 5);
            AccountName.Name = "AccountName";
            AccountName.Size = new Size(300, 13);
            AccountName.TabIndex = 14;
            AccountName.Text = "Account Name: ";
            //
            // EndDate
            //
            EndDate.Location = new Point(3, 54);
            EndDate.Margin = new Padding(3, 0, 3, 5);
            EndDate.Name = "EndDate";
            EndDate.Size = new Size(275, 13);
            EndDate.TabIndex = 15;
            EndDate.Text = "End Date: ";
            EndDate.Visible = false;
            //
            // flowLayoutPanel1
            //
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowLayoutPanel1.Controls.Add(AccountName);
            flowLayoutPanel1.Controls.Add(SubscriptionType);
            flowLayoutPanel1.Controls.Add(RenewalDate);
            flowLayoutPanel1.Controls.Add(EndDate);
            flowLayoutPanel1.Controls.Add(Version);
            flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanel1.Location = new Point(66, 44);
            flowLayoutPanel1.Margin = new Padding(0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(326, 85);
            flowLayoutPanel1.TabIndex = 16;
            //
            // frmAbout
            //
            AcceptButton = cmdOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cmdOK;
            ClientSize = new Size(393, 321);
            Controls.Add(flowLayoutPanel1);
            Controls.Add(linkLabel1);
            Controls.Add(Label1);
            Controls.Add(Label2);
            Controls.Add(cmdOK);
            Controls.Add(Image1);
            Controls.Add(_Line1_1);
            Controls.Add(_Line1_0);
            Controls.Add(lblDescription);
            Controls.Add(lblTitle);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAbout";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "About ZalreTec";
            Load += new EventHandler(Form_Load);
            ((ISupportInitialize)Image1).EndInit();
            flowLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
