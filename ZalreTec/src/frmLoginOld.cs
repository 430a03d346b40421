/*
 * A borderless login dialog sits over a splash form and offers account login, a free-trial sign-in
 * by e-mail, and links for a new account, password recovery and help. The caller builds it with an
 * account controller and the splash form. Before showing it, the caller may set StatusBarSize,
 * AlignToSplash, FailMessage or ChangeLink, then reads LoginInformation after it closes. Load
 * sizes and places the form and makes it transparent, Shown fades it in, and FormClosed fades it
 * out. The login and trial buttons fill the shared LoginAttempt and close with Yes, while Escape
 * closes with No.
 */
namespace ZalreTec
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using ZalreTec.Properties;

    public class frmLoginOld : Form
    {
        // Methods
        public frmLoginOld(AccountController accountController, frmSplash parent)
        {
            // InitializeComponent runs first so that every control exists before any handler can
            // fire. The two stored references are read later by the trial check and by Load.
            this.InitializeComponent();
            this._accountController = accountController;
            this._parent = parent;
        }

        private void btnFreeTrial_Click(object sender, EventArgs e)
        {
            // The trimmed text is used only for the comparison below, so surrounding spaces cannot
            // stop a match.
            string strLower = this.txtEmail.Text.Trim();
            VersionRange versionFamily = ModMain.VersionFamily;
            foreach (AccountsDataSet.AccountRow row in this._accountController.Accounts.Account)
            {
                // Only the first row with an e-mail whose last-used version is in the current
                // version family decides the outcome. Rows without an e-mail, or from another
                // family, are skipped.
                if ((!row.IsEmailNull() && !string.IsNullOrEmpty(row.Email)) && versionFamily.IncludesVersion(row.LastVersionUsed))
                {
                    if (strLower.ToLower() == row.Email.ToLower())
                    {
                        break;
                    }
                    // A different e-mail already holds a trial here. If its time is used up, the
                    // trial is refused. Otherwise the user is sent back to that address.
                    if (row.DurationRemaining <= 0.0)
                    {
                        // A remaining duration of zero or less counts as used up. The form stays
                        // open with no result set.
                        MessageBox.Show("Our records show that you have already used up your 10 Day trial.", "Free Trial Denied", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    MessageBox.Show("Your free trial is under the email address: '" + row.Email + "', please login with that email address if you would like to try the software");
                    return;
                }
            }
            // This is reached when no row in the family has an e-mail, or when the first such row
            // has the same e-mail.
            this.loginAttempt.Email = this.txtEmail.Text;
            // The stored Email is the box text as typed, not the trimmed copy compared above.
            this.loginAttempt.LoginType = LoginType.LtTrialEmail;
            // Yes is the result for both trial and account login. The caller tells them apart by
            // LoginInformation.LoginType.
            base.DialogResult = DialogResult.Yes;
            base.Close();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // The help file comes from HelpNamespace, which InitializeComponent takes from
                // Settings.HelpProvidePath. Any exception is logged and the form stays open.
                Help.ShowHelp(this, this.helpProvider.HelpNamespace);
            }
            catch (Exception exception)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Only the login type, user name and password are set here, on the same LoginAttempt
            // object that LoginInformation returns.
            this.loginAttempt.LoginType = LoginType.LtAccountLogin;
            this.loginAttempt.Username = this.txtUsername.Text;
            this.loginAttempt.Password = this.txtPassword.Text;
            base.DialogResult = DialogResult.Yes;
            base.Close();
        }

        /// <summary>
        /// An empty or whitespace url makes the link fall back to the account-creation page.
        /// </summary>
        public void ChangeLink(string name, string url)
        {
            this.lnkNoAccount.Text = name;
            this.linkUrl = url;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // The components container holds the ErrorProvider. The child controls are
                // disposed through base.Dispose.
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmLoginOld_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This fades out in steps of 0.1 at about 12 ms each, so about 120 ms from full
            // opacity. DoEvents keeps painting during the loop.
            while (this.Opacity > 0.0)
            {
                this.Opacity -= 0.1;
                // Sleep blocks the UI thread, so without DoEvents the fade steps would not be
                // repainted between pauses.
                Application.DoEvents();
                Thread.Sleep(12);
            }
        }

        private void frmLoginOld_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so Escape reaches the form even while a text box has focus.
            if (e.KeyCode == Keys.Escape)
            {
                // Only this path sets LoginSuccessCode. Closing with No tells the caller that no
                // attempt was made.
                this.loginAttempt.LoginSuccessCode = eLoginSuccessCode.lscUserBackout;
                base.DialogResult = DialogResult.No;
                base.Close();
            }
        }

        private void frmLoginOld_Load(object sender, EventArgs e)
        {
            if ((this._parent != null) && this.AlignToSplash)
            {
                // This fits inside the splash status bar. With a StatusBarSize of 400x100 the form
                // is 380x82, 10 px from the splash's left edge and 13 px above its bottom edge.
                base.Size = new Size(this.StatusBarSize.Width - 20, this.StatusBarSize.Height - 0x12);
                // The Y value sits the form on the splash's bottom edge. With the splash at Y=200
                // and height 300, and the form 82 high, Y = 200 + 300 - (82 + 13) = 405.
                base.Location = new Point(this._parent.Location.X + 10, (this._parent.Location.Y + this._parent.Height) - (base.Height + 13));
            }
            else if (this._parent == null)
            {
                // A missing parent is logged, but the form still opens at its designer size and
                // position.
                Logger.LogError(MethodBase.GetCurrentMethod(), "Form Login Old called at unexpected time");
            }
            // Opacity starts at 0 so that the Shown handler can fade the form in from fully
            // transparent.
            this.Opacity = 0.0;
        }

        private void frmLoginOld_Shown(object sender, EventArgs e)
        {
            // The fade-in mirrors the close: ten 0.1 steps with a 12 ms pause before each.
            while (this.Opacity < 1.0)
            {
                // The pause comes before each step, so the form is fully transparent for about 12
                // ms after Shown fires.
                Thread.Sleep(12);
                this.Opacity += 0.1;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The designer setup places the controls in a table: the login fields sit on row 1, the
        /// links and the help button (button1) on row 2, and the trial group on row 3. AcceptButton
        /// makes Enter press Login, and KeyPreview routes keys to frmLoginOld_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmLoginOld));
            this.lblPleaseLogin = new Label();
            this.txtUsername = new TextBox();
            this.txtPassword = new TextBox();
            this.lblUserName = new Label();
            this.lblPassword = new Label();
            this.btnLogin = new Button();
            this.lnkNoAccount = new LinkLabel();
            this.lnkForgotPassword = new LinkLabel();
            this.gbFreeTrial = new GroupBox();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.label1 = new Label();
            this.txtEmail = new TextBox();
            this.btnFreeTrial = new Button();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.button1 = new Button();
            this.helpProvider = new HelpProvider();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.Warning = new Label();
            this.gbFreeTrial.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.errorProvider1).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            base.SuspendLayout();
            manager.ApplyResources(this.lblPleaseLogin, "lblPleaseLogin");
            this.tableLayoutPanel1.SetColumnSpan(this.lblPleaseLogin, 2);
            this.lblPleaseLogin.ForeColor = Color.Maroon;
            this.lblPleaseLogin.Name = "lblPleaseLogin";
            manager.ApplyResources(this.txtUsername, "txtUsername");
            this.txtUsername.CausesValidation = false;
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.TextChanged += new EventHandler(this.txtUsername_TextChanged);
            manager.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.TextChanged += new EventHandler(this.txtPassword_TextChanged);
            manager.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.Name = "lblUserName";
            manager.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            manager.ApplyResources(this.btnLogin, "btnLogin");
            this.btnLogin.MinimumSize = new Size(0x4b, 0);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            manager.ApplyResources(this.lnkNoAccount, "lnkNoAccount");
            this.tableLayoutPanel1.SetColumnSpan(this.lnkNoAccount, 2);
            this.lnkNoAccount.Name = "lnkNoAccount";
            this.lnkNoAccount.TabStop = true;
            this.lnkNoAccount.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkNoAccount_LinkClicked);
            manager.ApplyResources(this.lnkForgotPassword, "lnkForgotPassword");
            this.tableLayoutPanel1.SetColumnSpan(this.lnkForgotPassword, 2);
            this.lnkForgotPassword.Name = "lnkForgotPassword";
            this.lnkForgotPassword.TabStop = true;
            this.lnkForgotPassword.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkForgotPassword_LinkClicked);
            manager.ApplyResources(this.gbFreeTrial, "gbFreeTrial");
            this.tableLayoutPanel1.SetColumnSpan(this.gbFreeTrial, 5);
            this.gbFreeTrial.Controls.Add(this.flowLayoutPanel1);
            this.gbFreeTrial.Name = "gbFreeTrial";
            this.gbFreeTrial.TabStop = false;
            manager.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Controls.Add(this.txtEmail);
            this.flowLayoutPanel1.Controls.Add(this.btnFreeTrial);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            manager.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            manager.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.TextChanged += new EventHandler(this.txtEmail_TextChanged);
            this.txtEmail.Validating += new CancelEventHandler(this.txtEmail_Validating);
            manager.ApplyResources(this.btnFreeTrial, "btnFreeTrial");
            this.btnFreeTrial.MinimumSize = new Size(0x4b, 0);
            this.btnFreeTrial.Name = "btnFreeTrial";
            this.btnFreeTrial.UseVisualStyleBackColor = true;
            this.btnFreeTrial.Click += new EventHandler(this.btnFreeTrial_Click);
            this.errorProvider1.ContainerControl = this;
            manager.ApplyResources(this.button1, "button1");
            this.button1.MinimumSize = new Size(0x4b, 0);
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.btnHelp_Click);
            this.helpProvider.HelpNamespace = Settings.Default.HelpProvidePath;
            manager.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblPleaseLogin, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblUserName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtUsername, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblPassword, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtPassword, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnLogin, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.lnkNoAccount, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lnkForgotPassword, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.button1, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.gbFreeTrial, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.Warning, 2, 0);
            this.tableLayoutPanel1.MinimumSize = new Size(0, 120);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            manager.ApplyResources(this.Warning, "Warning");
            this.tableLayoutPanel1.SetColumnSpan(this.Warning, 3);
            this.Warning.ForeColor = Color.Firebrick;
            this.Warning.Name = "Warning";
            this.AcceptButton = this.btnLogin;
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            base.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            base.Name = "frmLoginOld";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.TransparencyKey = Color.Magenta;
            base.FormClosed += new FormClosedEventHandler(this.frmLoginOld_FormClosed);
            base.Load += new EventHandler(this.frmLoginOld_Load);
            base.Shown += new EventHandler(this.frmLoginOld_Shown);
            base.KeyDown += new KeyEventHandler(this.frmLoginOld_KeyDown);
            this.gbFreeTrial.ResumeLayout(false);
            this.gbFreeTrial.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.errorProvider1).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void lnkForgotPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The forgot-password address joins the secure site root with a path from
                // settings. A failure to open the browser is logged, not shown.
                HTTPClient.OpenUrlInOutsideBrowser(SettingsManager.SentrySecureSiteRoot + Settings.Default.SentryForgotPasswordURL);
            }
            catch (Exception exception)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void lnkNoAccount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Whitespace counts as unset, so the default create-account address is used.
                if (string.IsNullOrWhiteSpace(this.linkUrl))
                {
                    // The default joins SentrySiteRoot, not the secure root, with the
                    // create-account path from settings.
                    HTTPClient.OpenUrlInOutsideBrowser(SettingsManager.SentrySiteRoot + Settings.Default.CreateAccountPageURL);
                }
                else
                {
                    HTTPClient.OpenUrlInOutsideBrowser(this.linkUrl);
                }
            }
            catch (Exception exception)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), exception);
            }
        }

        private void txtEmail_TextChanged(object sender, EventArgs e)
        {
            // The trial button is enabled only while the trimmed text is a valid e-mail.
            if (ModMain.IsEmail(this.txtEmail.Text.Trim()))
            {
                this.errorProvider1.SetError(this.txtEmail, "");
                this.btnFreeTrial.Enabled = true;
            }
            else
            {
                // Invalid text only disables the button here. An error icon appears only when
                // Validating rejects the text.
                this.btnFreeTrial.Enabled = false;
            }
            // Clearing the box also clears any earlier format error, because an empty field is
            // allowed.
            if (this.txtEmail.Text.Trim() == "")
            {
                this.errorProvider1.SetError(this.txtEmail, "");
            }
        }

        private void txtEmail_Validating(object sender, CancelEventArgs e)
        {
            // An empty field passes validation. Any other invalid text keeps focus in the box and
            // selects it.
            if ((this.txtEmail.Text.Trim() != "") && !ModMain.IsEmail(this.txtEmail.Text.Trim()))
            {
                // Cancelling keeps focus in the box, so the user cannot tab away until the text is
                // a valid e-mail or blank.
                e.Cancel = true;
                this.txtEmail.SelectAll();
                this.errorProvider1.SetError(this.txtEmail, "Email must follow correct email format or be empty");
            }
            else
            {
                this.errorProvider1.SetError(this.txtEmail, "");
            }
        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            // Both fields must be non-empty. This same check runs from both text handlers, so
            // editing either field updates the button.
            this.btnLogin.Enabled = !string.IsNullOrEmpty(this.txtUsername.Text) && !string.IsNullOrEmpty(this.txtPassword.Text);
        }

        private void txtUsername_TextChanged(object sender, EventArgs e)
        {
            // IsNullOrEmpty is used rather than a whitespace check, so a single space counts as
            // input and enables Login.
            this.btnLogin.Enabled = !string.IsNullOrEmpty(this.txtUsername.Text) && !string.IsNullOrEmpty(this.txtPassword.Text);
        }

        // Properties
        public string FailMessage
        {
            get
            {
                // Returns the warning label's text exactly as it was last set.
                return this.Warning.Text;
            }
            set
            {
                this.Warning.Text = value;
                // Setting blank or whitespace text hides the warning label.
                this.Warning.Visible = !string.IsNullOrWhiteSpace(value);
            }
        }

        public LoginAttempt LoginInformation
        {
            get
            {
                // The same LoginAttempt instance is returned every time. Its fields are filled by
                // the button handlers and are meant to be read after the dialog closes.
                return this.loginAttempt;
            }
        }

        // Fields
        public Size StatusBarSize;
        /// <summary>
        /// When this is false, or there is no parent, the designer size and position are kept.
        /// </summary>
        public bool AlignToSplash = true;
        /// <summary>
        /// Only the free-trial check reads this, and only through its Accounts table.
        /// </summary>
        private readonly AccountController _accountController;
        /// <summary>
        /// Null until ChangeLink is called, which makes lnkNoAccount open the default
        /// create-account page.
        /// </summary>
        private string linkUrl;
        /// <summary>
        /// Created once per form, so every click handler writes into the same object.
        /// </summary>
        private LoginAttempt loginAttempt = new LoginAttempt();
        /// <summary>
        /// Used only by Load, for sizing against the splash form and placing the dialog over it.
        /// </summary>
        private readonly frmSplash _parent;
        private IContainer components;
        private Label lblPleaseLogin;
        private TextBox txtUsername;
        private TextBox txtPassword;
        private Label lblUserName;
        private Label lblPassword;
        private Button btnLogin;
        private LinkLabel lnkNoAccount;
        private LinkLabel lnkForgotPassword;
        private GroupBox gbFreeTrial;
        private Button btnFreeTrial;
        private TextBox txtEmail;
        private Label label1;
        private ErrorProvider errorProvider1;
        /// <summary>
        /// This is the Help button, wired to btnHelp_Click in InitializeComponent.
        /// </summary>
        private Button button1;
        private HelpProvider helpProvider;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Set through FailMessage, which shows this label only when the text is not blank.
        /// </summary>
        private Label Warning;
    }
}
