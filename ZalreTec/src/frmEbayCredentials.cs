/*
 * Shows a dialog that collects an eBay user ID, a password typed twice and a default-ID flag, and
 * can test a sign-in before the user accepts. The public fields Username, Password and
 * WantsDefault carry values both ways: the three-argument constructor seeds them and the controls,
 * and OK copies the trimmed control values back before closing. Every edit in any of the three
 * text boxes reruns EnableDisableButtons, which enables OK and the test button only when all three
 * boxes are non-blank and the two passwords match. Cancel closes without touching the fields, so
 * the caller should read them only after an OK result.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ZalreTec
{
    public partial class frmEbayCredentials : Form
    {
        /// <summary>
        /// Holds the constructor's value until OK overwrites it with the trimmed user ID; stays
        /// null with the parameterless constructor until OK is pressed.
        /// </summary>
        public string Username;
        public string Password;
        public bool WantsDefault;

        public frmEbayCredentials()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the dialog for an existing ID. Each Text assignment raises TextChanged, so
        /// EnableDisableButtons runs three times here; after the verify box is filled with the same
        /// password, both buttons end enabled and the warning hidden, unless the password is blank.
        /// </summary>
        public frmEbayCredentials(string pstrUsername, string pstrPassword, bool pWantsDefault)
        {
            InitializeComponent();
            Username = pstrUsername;
            txtUserId.Text = pstrUsername; 
            // The ID can't be edited in this mode; the Load handler checks this to move focus to
            // the password box instead.
            txtUserId.Enabled = false;
            Password = pstrPassword;
            txtPassword.Text = pstrPassword;
            txtVerifyPassword.Text = pstrPassword;
            lblWarning.Text = "";
            WantsDefault = pWantsDefault;
            chkDefaultEbayID.Checked = pWantsDefault;
        }


        /// <summary>
        /// Tries a real sign-in with the trimmed box contents without storing them in the public
        /// fields. On failure, the global flags on AuctionBidder, read after Login returns, pick
        /// which explanation the user sees.
        /// </summary>
        private void btnTestSignIn_Click(object sender, EventArgs e)
        {
            try
            {
                string strTestUsername;
                string strTestPassword;
                EBaySession objSession;

                strTestUsername = txtUserId.Text.Trim();
                strTestPassword = txtPassword.Text.Trim();
                // The session is obtained before the wait cursor is shown, so a slow or throwing
                // lookup happens with the normal cursor.
                objSession = ModMain.Instance.GetSession(strTestUsername, strTestPassword);

                Cursor.Current = Cursors.WaitCursor;
                // The button stays disabled after the test; it is enabled again only when a text
                // change reruns EnableDisableButtons.
                btnTestSignIn.Enabled = false;

                if (objSession.Login(strTestPassword))
                {
                    Cursor.Current = Cursors.Default;

                    MessageBox.Show("eBay sign in succeeded using the supplied user ID and password.", "Test Sign In Result", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    Cursor.Current = Cursors.Default;

                    // The flags are checked in this order, so if several are set only the first
                    // matching message appears.
                    if(AuctionBidder.gblnSignInKeyFobRequired)
                    {
                        MessageBox.Show(Application.ProductName + " was unable to sign in to eBay because your eBay account has the PayPal Security Key activated. " +
                                        "This requires that a number displayed on the PayPal Security Key fob be entered to sign in.  " +
                                        Application.ProductName + " can't sign in to eBay when the PayPal Security Key is activated for the eBay account.  " +
                                        "You will need to deactivate the PayPal Security Key for your eBay account before " + Application.ProductName +
                                        " will be able to sign in or place bids.", "Test Sign In Result", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else if(AuctionBidder.gblnSignInSecurityCaptcha)
                    {
                        MessageBox.Show(Application.ProductName + " was unable to sign in to eBay because eBay is returning its " +
                                        "'Security Sign In' page which displays a numeric code in an image which the user must type in. " +
                                        "The Security Sign In page is usually returned after the user changes their password due to a security warning from eBay. " +
                                        Application.ProductName + " can't sign in while this extra requirement is in place. Normally eBay stops requiring the extra numeric entry once " +
                                        "the user has signed in and out again several times using their web browser. Please do the following:" +
                                        Environment.NewLine + Environment.NewLine +
                                        "1. Shut down " + Application.ProductName + " and don't start it again until after eBay stops " +
                                        "requiring that you enter the security numbers on the sign in page." + Environment.NewLine +
                                        "2. Using your web browser sign in and out several times (as many as 10) over the next 10 minutes." + Environment.NewLine +
                                        "3. Wait another 20 minutes and try signing in through your browser again." + Environment.NewLine +
                                        Environment.NewLine +
                                        "Once eBay stops requiring the numeric entry on the sign in page you can start up ZalreTec and try the 'Test eBay Sign In' button again to see if the problem is cleared."
                                        , "Test Sign In Result", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else if(AuctionBidder.gblnSignInSecurityMeasurePage)
                    {
                        // Points the user to the saved error page in the log folder taken from
                        // application settings.
                        MessageBox.Show(Application.ProductName + " was unable to sign in to eBay because eBay is returning a page stating that your " +
                                        "password is 'not strong enough' and asking that you change your password. You can see the page returned by " +
                                        "double-clicking on the SignInError.htm file in the " + Application.ProductName +
                                        " Logs folder located at the following location: " + Environment.NewLine + Environment.NewLine +
                                        Properties.Settings.Default.LogDirectory.LocalPath + Environment.NewLine + Environment.NewLine +
                                        "eBay makes this request usually when the password contains the user's eBay ID or a repetition of the same character. " +
                                        "You need to change your password on eBay to a more secure word for eBay to stop returning this response when " + Application.ProductName + " tries to sign in. " +
                                        "Once you have changed your password on eBay be sure to return to the Identification tab of the Options screen in " + Application.ProductName +
                                        " and update the stored password. Also, if you have any pending snipes that were set up using the old password you will need " +
                                        "to cancel them and set them up over again using the new password. "
                                        , "Test Sign In Result", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        // Fallback when Login failed and none of the three flags is set.
                        MessageBox.Show(Application.ProductName + " was unable to sign in to eBay using the supplied user ID and password." + Environment.NewLine +
                                        "Possible reasons may be:" + Environment.NewLine +
                                        "- incorrect ID or password entered" + Environment.NewLine +
                                        "- incorrect proxy server settings on the Proxy Server tab of the Options screen" + Environment.NewLine +
                                        "- a problem with the computer's Internet connection" + Environment.NewLine +
                                        "- a problem on eBay's site", "Test Sign In Result", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);                    
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors are only logged; no message box is shown, and the cursor is reset so it
                // isn't left as a wait cursor.
                Logger.LogError(MethodBase.GetCurrentMethod(),exc);
                Cursor.Current = Cursors.Default;

            }
        }

        /// <summary>
        /// The designer gives this button DialogResult.Cancel, so ShowDialog reports Cancel and the
        /// public fields keep their earlier values.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copies the values out before closing; the designer sets DialogResult.OK on this button.
        /// Trimming here differs from the untrimmed match check, so "abc " typed in both boxes is
        /// accepted and stored as "abc".
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Username = txtUserId.Text.Trim();
            this.Password = txtPassword.Text.Trim();
            this.WantsDefault = chkDefaultEbayID.Checked;
            this.Close();
        }

        /// <summary>
        /// Shared by all three text boxes, so any edit re-evaluates the button state.
        /// </summary>
        private void TextBoxTextChanged(object sender, EventArgs e)
        {
            this.EnableDisableButtons();
        }

        /// <summary>
        /// Sets the enabled state of OK and Test together and the warning text from the current
        /// boxes.
        /// </summary>
        private void EnableDisableButtons()
        {
            // A box holding only spaces counts as empty because each value is trimmed before the
            // check.
            if (string.IsNullOrEmpty(txtUserId.Text.Trim()) || string.IsNullOrEmpty(txtPassword.Text.Trim()) || string.IsNullOrEmpty(txtVerifyPassword.Text.Trim()))
            {
                this.btnOK.Enabled = false;
                this.btnTestSignIn.Enabled = false;
                this.lblWarning.Visible = true;
                this.lblWarning.Text = "Please enter both eBay username and password";
            }
            else if(this.txtPassword.Text != this.txtVerifyPassword.Text)
            {
                this.btnOK.Enabled = false;
                this.btnTestSignIn.Enabled = false;
                this.lblWarning.Visible = true;
                this.lblWarning.Text = "The two password entries do not match";
            }
            else
            {
                btnOK.Enabled = true;
                btnTestSignIn.Enabled = true;
                // Only the visibility changes here; the last warning text stays and reappears the
                // next time a branch above shows it.
                this.lblWarning.Visible = false;
            }
        }

        /// <summary>
        /// Puts the cursor in the first box the user can edit, selecting any text so typing
        /// replaces it.
        /// </summary>
        private void frmEbayCredentials_Load(object sender, EventArgs e)
        {
            if (txtUserId.Enabled)
            {
                this.txtUserId.Focus();
                this.txtUserId.SelectAll();
            }
            else
            {
                this.txtPassword.Focus();
                this.txtPassword.SelectAll();
            }
        }
    }
}
