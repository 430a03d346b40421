using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ZalreTec.Properties;

namespace ZalreTec
{
    /// <summary>
    /// Start-up window. It reads the stored accounts, tries the automatic login when allowed, and
    /// otherwise shows the login panel over its status bar until a login is accepted by the
    /// licence service or the user backs out. The caller reads ValidLogin while the form closes.
    /// </summary>
    public class frmSplash : Form
    {
        /// <summary>
        /// False when the splash is reopened for a different login, so the last account is not
        /// logged in again automatically.
        /// </summary>
        private readonly bool _allowAutomaticLogin;
        private bool _validLogin;

        // Required by the Windows Form Designer
        private IContainer components = null;
        private Label lblTitle;
        private Label lblVersion;
        private Label lblStatus;
        private Panel pnlStatusBar;

        public frmSplash(bool allowAutomaticLogin)
        {
            InitializeComponent();
            _allowAutomaticLogin = allowAutomaticLogin;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        public bool ValidLogin
        {
            get { return _validLogin; }
        }

        private void frmSplash_Load(object sender, EventArgs e)
        {
            lblVersion.Text = "Version " + ModMain.VersionString;
        }

        /// <summary>
        /// Mono raises Shown inside Show(): the login loop is posted, so it runs once the message
        /// loop is going and a back-out can end it.
        /// </summary>
        private void frmSplash_Shown(object sender, EventArgs e)
        {
            BeginInvoke(new MethodInvoker(RunStartup));
        }

        private void RunStartup()
        {
            try
            {
                ShowStatus("Loading accounts...");
                if (!AccountController.Instance.ReadFromDb())
                    Logger.LogError(MethodBase.GetCurrentMethod(), "Unable to read the local accounts database");

                if (_allowAutomaticLogin && Settings.Default.AutomaticLogin)
                {
                    ShowStatus("Logging in...");
                    LoginAttempt lastAttempt;
                    if (AccountController.Instance.LoginMostRecent(out lastAttempt))
                        _validLogin = true;
                    else
                        Logger.LogInformation(MethodBase.GetCurrentMethod(), "Automatic login failed", LogCategory.SentryLogin);
                }

                string failMessage = "";
                while (!_validLogin)
                {
                    ShowStatus("");
                    frmLoginOld login = new frmLoginOld(AccountController.Instance, this);
                    login.StatusBarSize = pnlStatusBar.Size;
                    login.FailMessage = failMessage;

                    // Escape or closing the panel ends the start-up without a login.
                    if (login.ShowDialog(this) != DialogResult.Yes)
                        break;

                    LoginAttempt attempt = login.LoginInformation;
                    ShowStatus("Logging in...");
                    failMessage = RunLogin(ref attempt);
                    if (failMessage == null)
                        _validLogin = true;
                }

                // The watch list opens on the list used last.
                if (_validLogin)
                {
                    ShowStatus("Loading items...");
                    ModMain.Instance.ItemCollectionController.LoadDefaultAuctionFile();
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), ex);
            }
            Close();
        }

        /// <summary>
        /// Runs the chosen login against the licence service and applies it only when the service
        /// accepts it, the same tests LoginMostRecent makes. Returns null on success, otherwise the
        /// text for the login panel.
        /// </summary>
        private string RunLogin(ref LoginAttempt attempt)
        {
            if (attempt.LoginType == LoginType.LtTrialEmail)
            {
                AccountController.Instance.LoginTrial(ref attempt);
                if (attempt.LoginSuccessCode != eLoginSuccessCode.lscTrialVersion)
                {
                    Authenticator.ShowRegistrationMessage(attempt.ResponseCode);
                    if (attempt.RegistrationStatus == RegistrationStatusCode.RscTrialExpired)
                        return "Your free trial has expired.";
                    return "Free trial login failed.";
                }
            }
            else
            {
                SubscriptionLoginResult result = AccountController.Instance.Login(ref attempt);
                switch (result)
                {
                    case SubscriptionLoginResult.MatchWithSubscription:
                        break;
                    case SubscriptionLoginResult.NoMatch:
                        return "Invalid username or password.";
                    case SubscriptionLoginResult.MatchWithNoSubscription:
                        return "This account has no subscription.";
                    case SubscriptionLoginResult.MatchWithExpiredSubscription:
                        return "Your subscription has expired.";
                    default:
                        Authenticator.ShowRegistrationMessage(attempt.ResponseCode);
                        return "Unable to contact the login server.";
                }
            }

            if (!AccountController.Instance.ApplyLoginAttempt(attempt))
                return "Unable to store the account on this computer.";
            return null;
        }

        private void ShowStatus(string text)
        {
            lblStatus.Text = text;
            lblStatus.Refresh();
        }

        private void InitializeComponent()
        {
            lblTitle = new Label();
            lblVersion = new Label();
            lblStatus = new Label();
            pnlStatusBar = new Panel();
            pnlStatusBar.SuspendLayout();
            SuspendLayout();
            //
            // lblTitle
            //
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Arial", 26.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            lblTitle.ForeColor = Color.White;
            lblTitle.Location = new Point(24, 40);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(165, 41);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "ZalreTec";
            //
            // lblVersion
            //
            lblVersion.AutoSize = true;
            lblVersion.ForeColor = Color.White;
            lblVersion.Location = new Point(30, 92);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(45, 13);
            lblVersion.TabIndex = 1;
            lblVersion.Text = "Version";
            //
            // lblStatus
            //
            lblStatus.Dock = DockStyle.Fill;
            lblStatus.Location = new Point(0, 0);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(400, 150);
            lblStatus.TabIndex = 0;
            lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            //
            // pnlStatusBar
            //
            pnlStatusBar.BackColor = SystemColors.Control;
            pnlStatusBar.Controls.Add(lblStatus);
            pnlStatusBar.Dock = DockStyle.Bottom;
            pnlStatusBar.Location = new Point(0, 140);
            pnlStatusBar.Name = "pnlStatusBar";
            pnlStatusBar.Size = new Size(400, 150);
            pnlStatusBar.TabIndex = 2;
            //
            // frmSplash
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Navy;
            ClientSize = new Size(400, 290);
            Controls.Add(pnlStatusBar);
            Controls.Add(lblVersion);
            Controls.Add(lblTitle);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmSplash";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ZalreTec";
            Load += new EventHandler(frmSplash_Load);
            Shown += new EventHandler(frmSplash_Shown);
            pnlStatusBar.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
