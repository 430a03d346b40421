/*
 * Shows a fixed dialog for one account whose license is running out or has run out, and records
 * the user's choice in LoginCode for the caller to read after the form closes. Load sets LoginCode
 * to lscLoginFail and fills the labels. Each button then opens the purchase page, refreshes the
 * license through AccountController, or sets a flag and closes. When the close reason is
 * UserClosing, FormClosed turns the two flags into the final code, so the flags decide the value
 * the caller sees.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Xml.XPath;
using System.Windows.Forms;

namespace ZalreTec
{
	public class frmRenewRegistration : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnBuyNow;
		private System.Windows.Forms.Button btnRefreshRegistration;
		private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblTrialPeriod;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnContinue;
        private System.Windows.Forms.Label lblRefreshStatus;
        /// <summary>
        /// Backs LoginCode; written by Load, the buttons and FormClosed.
        /// </summary>
        private eLoginSuccessCode mLoginCode;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Row whose license is shown and refreshed; its LoginInformation seeds loginAttempt.
        /// </summary>
        private AccountsDataSet.AccountRow account;
        private bool mAwaitResponse = false;
        /// <summary>
        /// Passed by ref to AccountController, which may fill or replace it; the resulting object
        /// is then applied to the account.
        /// </summary>
        private LoginAttempt loginAttempt = null;
        private bool mContinuingWithoutRenewal;
        private bool mLoggingInWithDifferentAccount;

		/// <summary>
		/// The flags are set before InitializeComponent, and their properties only store values, so
		/// this order has no side effects.
		/// </summary>
		public frmRenewRegistration(AccountsDataSet.AccountRow account)
		{
            this.account = account;

            // set default property settings.
            ContinuingWithoutRenewal = false;
            LoggingInWithDifferentAccount = false;

			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        public eLoginSuccessCode LoginCode
        {
            get
            {
                return mLoginCode;
            }
        }

        internal void UpdateCaption()
        {
            // An empty duration message is treated as expired: the labels change and Continue is
            // disabled, leaving renewing, refreshing or logging in differently.
            string msg = Authenticator.BuildDurationMsg(this.account.DurationRemaining);
            if (string.IsNullOrEmpty(msg))
            {
                lblTrialPeriod.Text = "Your license has expired.";
                lblMessage.Text = "Thank You for using " + Application.ProductName + ". Please choose the ‘Renew License’ button to continue enjoying the benefits of " + Application.ProductName + ".";
                btnContinue.Enabled = false;
            }
            else
            {
                lblTrialPeriod.Text = "Your license expires in " + Authenticator.BuildDurationMsg(this.account.DurationRemaining) + ".";
                btnContinue.Enabled = true;
            }
        }

        private void btnBuyNow_Click(object sender, System.EventArgs e)
        {
            // Opens the purchase address, built from the secure site root plus the configured
            // path, with the system's default handler.
            Process.Start(SettingsManager.SentrySecureSiteRoot + ZalreTec.Properties.Settings.Default.SentryPurchaseURL);
        }

        private void btnRefreshRegistration_Click(object sender, System.EventArgs e)
        {
            this.loginAttempt = this.account.LoginInformation;
            this.lblRefreshStatus.Visible = true;
            this.lblRefreshStatus.Text = "Refreshing License Information for user: " + this.account.ToString("n");
            // Trial accounts go through LoginTrial and its registration status; every other login
            // type goes through Login and its subscription result.
            if (this.loginAttempt.LoginType == LoginType.LtTrialEmail)
            {
                AccountController.Instance.LoginTrial(ref this.loginAttempt);
                switch (this.loginAttempt.RegistrationStatus)
                {
                    case RegistrationStatusCode.RscTrialCurrent:
                        // Only a current trial is applied to the account. An expired trial or any
                        // other status returns before Close, so the dialog stays open.
                        AccountController.Instance.ApplyLoginAttempt(this.loginAttempt);
                        MessageBox.Show("Your trial account under the username " + account.ToString("n") + " is current.", "Current License", MessageBoxButtons.OK);
                        break;

                    case RegistrationStatusCode.RscTrialExpired:
                        MessageBox.Show("Your trial license has expired.", "Expired License", MessageBoxButtons.OK);
                        return;

                    default:
                        Authenticator.ShowRegistrationMessage(this.loginAttempt.ResponseCode);
                        return;
                }
            }
            else
            {
                SubscriptionLoginResult result = AccountController.Instance.Login(ref this.loginAttempt);
                if (result == SubscriptionLoginResult.MatchWithSubscription)
                {
                    AccountController.Instance.ApplyLoginAttempt(this.loginAttempt);
                    MessageBox.Show("Your account under the username " + account.ToString("n") + " is current.", "Current License", MessageBoxButtons.OK);
                }
                else if (result == SubscriptionLoginResult.MatchWithExpiredSubscription)
                {
                    // Unlike an expired trial, an expired paid subscription is applied to the
                    // account and the form closes.
                    AccountController.Instance.ApplyLoginAttempt(this.loginAttempt);
                    MessageBox.Show("Your paid license has expired.", "Expired License", MessageBoxButtons.OK);
                }
                else
                {
                    MessageBox.Show("An unexpected response was returned by the server", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            lblRefreshStatus.Visible = false;
			// Paid outcomes and a current trial reach here. Form.Close reports UserClosing, so
			// FormClosed runs with neither flag set and gives lscUserIgnoringRenewal.
			this.Close();
        }

        private void btnLogin_Click(object sender, System.EventArgs e)
        {
			// FormClosed overwrites this value, but it reads LoggingInWithDifferentAccount and so
			// arrives at the same code.
			mLoginCode = eLoginSuccessCode.lscUserWantsToLoginAsDifferentUser;
			LoggingInWithDifferentAccount=true;
			Close();
        }

        private void frmRenewRegistration_Load(object sender, System.EventArgs e)
        {
			// Default until a button or FormClosed changes it; a close for any reason other than
			// UserClosing keeps whatever value was last set.
			mLoginCode = eLoginSuccessCode.lscLoginFail;
            UpdateCaption();
        }

		private void frmRenewRegistration_FormClosed(object sender, FormClosedEventArgs e)
		{
			// ContinuingWithoutRenewal is checked first, so it wins if both flags are true. With
			// neither flag set, closing the window also counts as ignoring renewal.
			if(e.CloseReason == CloseReason.UserClosing)
			{
				if(this.ContinuingWithoutRenewal)
					mLoginCode = eLoginSuccessCode.lscUserIgnoringRenewal;
				else if(LoggingInWithDifferentAccount)
					mLoginCode = eLoginSuccessCode.lscUserWantsToLoginAsDifferentUser;
				else
					mLoginCode = eLoginSuccessCode.lscUserIgnoringRenewal;
			}
		}
		
        /// <summary>
        /// Reachable only while time remains, because UpdateCaption disables this button when the
        /// duration message is empty.
        /// </summary>
        private void btnContinue_Click(object sender, System.EventArgs e)
		{
			mLoginCode = eLoginSuccessCode.lscUserIgnoringRenewal;
			this.ContinuingWithoutRenewal = true;
			Close();
		}
		
		public bool ContinuingWithoutRenewal
		{
			get
			{
				return mContinuingWithoutRenewal;
			}
			set
			{
				mContinuingWithoutRenewal = value;
			}
		}

        public bool LoggingInWithDifferentAccount
		{
			get
			{
				return mLoggingInWithDifferentAccount;
			}
			set
			{
				mLoggingInWithDifferentAccount = value;
			}
		}

	    #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRenewRegistration));
			this.btnBuyNow = new System.Windows.Forms.Button();
			this.btnRefreshRegistration = new System.Windows.Forms.Button();
			this.btnLogin = new System.Windows.Forms.Button();
			this.lblMessage = new System.Windows.Forms.Label();
			this.lblTrialPeriod = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnContinue = new System.Windows.Forms.Button();
			this.lblRefreshStatus = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnBuyNow
			// 
			this.btnBuyNow.Location = new System.Drawing.Point(119, 121);
			this.btnBuyNow.Name = "btnBuyNow";
			this.btnBuyNow.Size = new System.Drawing.Size(115, 23);
			this.btnBuyNow.TabIndex = 0;
			this.btnBuyNow.Text = "Renew Your License";
			this.btnBuyNow.UseVisualStyleBackColor = true;
			this.btnBuyNow.Click += new System.EventHandler(this.btnBuyNow_Click);
			// 
			// btnRefreshRegistration
			// 
			this.btnRefreshRegistration.Location = new System.Drawing.Point(240, 121);
			this.btnRefreshRegistration.Name = "btnRefreshRegistration";
			this.btnRefreshRegistration.Size = new System.Drawing.Size(114, 23);
			this.btnRefreshRegistration.TabIndex = 1;
			this.btnRefreshRegistration.Text = "Refresh License Info";
			this.btnRefreshRegistration.UseVisualStyleBackColor = true;
			this.btnRefreshRegistration.Click += new System.EventHandler(this.btnRefreshRegistration_Click);
			// 
			// btnLogin
			// 
			this.btnLogin.Location = new System.Drawing.Point(360, 121);
			this.btnLogin.Name = "btnLogin";
			this.btnLogin.Size = new System.Drawing.Size(153, 23);
			this.btnLogin.TabIndex = 2;
			this.btnLogin.Text = "Login With Different Account";
			this.btnLogin.UseVisualStyleBackColor = true;
			this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
			// 
			// lblMessage
			// 
			this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMessage.Location = new System.Drawing.Point(122, 33);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(484, 46);
			this.lblMessage.TabIndex = 3;
			this.lblMessage.Text = "Thank You for using ZalreTec.";
			// 
			// lblTrialPeriod
			// 
			this.lblTrialPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTrialPeriod.ForeColor = System.Drawing.Color.Red;
			this.lblTrialPeriod.Location = new System.Drawing.Point(122, 9);
			this.lblTrialPeriod.Name = "lblTrialPeriod";
			this.lblTrialPeriod.Size = new System.Drawing.Size(472, 24);
			this.lblTrialPeriod.TabIndex = 4;
			this.lblTrialPeriod.Text = "Time Remaining";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::ZalreTec.Properties.Resources.identity;
			this.pictureBox1.Location = new System.Drawing.Point(12, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(104, 107);
			this.pictureBox1.TabIndex = 5;
			this.pictureBox1.TabStop = false;
			// 
			// btnContinue
			// 
			this.btnContinue.Location = new System.Drawing.Point(519, 121);
			this.btnContinue.Name = "btnContinue";
			this.btnContinue.Size = new System.Drawing.Size(143, 23);
			this.btnContinue.TabIndex = 6;
			this.btnContinue.Text = "Continue Without Renewal";
			this.btnContinue.UseVisualStyleBackColor = true;
			this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
			// 
			// lblRefreshStatus
			// 
			this.lblRefreshStatus.AutoSize = true;
			this.lblRefreshStatus.Location = new System.Drawing.Point(126, 105);
			this.lblRefreshStatus.Name = "lblRefreshStatus";
			this.lblRefreshStatus.Size = new System.Drawing.Size(153, 13);
			this.lblRefreshStatus.TabIndex = 7;
			this.lblRefreshStatus.Text = "Refreshing License Information";
			this.lblRefreshStatus.Visible = false;
			// 
			// frmRenewRegistration
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(674, 156);
			this.Controls.Add(this.lblRefreshStatus);
			this.Controls.Add(this.btnContinue);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.lblTrialPeriod);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.btnLogin);
			this.Controls.Add(this.btnRefreshRegistration);
			this.Controls.Add(this.btnBuyNow);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmRenewRegistration";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "frmRenewRegistration";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRenewRegistration_FormClosed);
			this.Load += new System.EventHandler(this.frmRenewRegistration_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
