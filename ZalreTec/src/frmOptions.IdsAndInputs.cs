/*
 * Handles the options form's identification and input events: label and image clicks that toggle
 * check boxes, moving columns between two list boxes, enabling the time-zone controls, and
 * filtering and correcting numeric text boxes. The eBay ID list box and mstrCredentials are kept
 * in step. Each list entry is an ID, the one held in mstrDefaultID also carries the " (default
 * ID)" suffix, and every lookup strips that suffix to get the credentials key. Adding or updating
 * an ID ends by rebuilding mstrAuctions from _itemsController.CurrentItems. The test login builds
 * a session through ModMain.Instance and reports the result in a message box, and two switch
 * tables map country codes to list positions and back.
 */
using System;
using System.Reflection;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using ZalreTec.Properties;
using Microsoft.VisualBasic.CompilerServices;

namespace ZalreTec;

public partial class frmOptions : System.Windows.Forms.Form
{
    /// <summary>
    /// Clicking the image acts like clicking chkMinOnClose itself; lblMinOnClose_Click below does
    /// the same, so the setting can be toggled from either control.
    /// </summary>
    private void imgCloseButton_Click(object sender, System.EventArgs e)
    {
        try
        {
            // Only Unchecked leads to Checked; both Checked and Indeterminate fall to the else
            // branch and become Unchecked.
            if (chkMinOnClose.CheckState == System.Windows.Forms.CheckState.Unchecked)
            {
                chkMinOnClose.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            else
            {
                chkMinOnClose.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
        }
        catch (System.Exception exc)
        {
            Logger.LogError(System.Reflection.MethodInfo.GetCurrentMethod(), exc);
        }
    }

    private void lblMinOnClose_Click(object sender, System.EventArgs e)
    {
        try
        {
            if (chkMinOnClose.CheckState == System.Windows.Forms.CheckState.Unchecked)
            {
                chkMinOnClose.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            else
            {
                chkMinOnClose.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
        }
        catch (System.Exception exc)
        {
            Logger.LogError(System.Reflection.MethodInfo.GetCurrentMethod(), exc);
        }
    }

    /// <summary>
    /// Lets the label toggle chkAskProfit, with the same rule as above: Unchecked becomes Checked,
    /// and any other state becomes Unchecked.
    /// </summary>
    private void lblAskProfit_Click(object sender, System.EventArgs e)
    {
        try
        {
            if (chkAskProfit.CheckState == System.Windows.Forms.CheckState.Unchecked)
            {
                chkAskProfit.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            else
            {
                chkAskProfit.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
        }
        catch (System.Exception exc)
        {
            Logger.LogError(System.Reflection.MethodInfo.GetCurrentMethod(), exc);
        }
    }

    /// <summary>
    /// Moves the selected item from one list box to the end of the other, then reselects in the
    /// source so repeated double-clicks keep working down the list. Does nothing when the source
    /// has no selection. The target's selection is left as it was.
    /// </summary>
    private void MoveSelectedColumn(System.Windows.Forms.ListBox from, System.Windows.Forms.ListBox to)
    {
        if (from.SelectedIndex == -1)
            return;

        var oldIndex = from.SelectedIndex;

        var item = from.Items[oldIndex];
        // The item is removed before it is added, so it is never in both lists at once. It is
        // appended at the end of the target rather than placed by any order.
        from.Items.RemoveAt(oldIndex);
        to.Items.Add(item);

        // The selection steps back one place. With items A, B, C and B selected (index 1), B moves
        // and A (index 0) is selected. With A selected (index 0), B becomes the new index 0 and is
        // selected. An emptied source is left with no selection.
        if (from.Items.Count > 0)
        {
            if (oldIndex > 0)
                from.SetSelected(oldIndex - 1, true);
            else               // the only edge case: oldIndex = 0
                from.SetSelected(oldIndex, true);
        }
    }

    /// <summary>
    /// A double-click on an available column shows it, and a double-click on a displayed column
    /// (next handler) hides it again. Both share MoveSelectedColumn and differ only in argument
    /// order.
    /// </summary>
    private void lstAvailableColumns_DblClick(object sender, EventArgs e)
    {
        try
        {
            MoveSelectedColumn(lstAvailableColumns, lstDisplayedColumns);
        }
        catch (Exception exc)
        {
            Logger.LogError(System.Reflection.MethodInfo.GetCurrentMethod(), exc);
        }
    }

    private void lstDisplayedColumns_DblClick(object sender, EventArgs e)
    {
        try
        {
            MoveSelectedColumn(lstDisplayedColumns, lstAvailableColumns);
        }
        catch (Exception exc)
        {
            Logger.LogError(System.Reflection.MethodInfo.GetCurrentMethod(), exc);
        }
    }

    /// <summary>
    /// Shared handler for the time-zone option buttons; it reads only
    /// optUseUserTimeZoneOffset.Checked, so it gives the same result whichever button raised the
    /// event.
    /// </summary>
    private void ToggleTimeZoneOffset(object sender, EventArgs e)
    {
        try
        {
            if (optUseUserTimeZoneOffset.Checked)
            {
                txtUserHoursOffset.Enabled = true;
                // An enabled offset box gets a white background, and a disabled one takes the
                // form's own BackColor, so the box shows its state as well as its Enabled flag.
                txtUserHoursOffset.BackColor = Color.White;

                // The ahead and behind choices and their labels follow the same switch as the text
                // box, so no part of the offset can be edited while the user offset is off.
                optTimeAhead.Enabled = true;
                optTimeBehind.Enabled = true;

                lblMyLocalTime.Enabled = true;
                lblHours.Enabled = true;
                lblUSWestCoastTime.Enabled = true;
            }
            else
            {
                txtUserHoursOffset.Enabled = false;
                txtUserHoursOffset.BackColor = BackColor;

                optTimeAhead.Enabled = false;
                optTimeBehind.Enabled = false;

                lblMyLocalTime.Enabled = false;
                lblHours.Enabled = false;
                lblUSWestCoastTime.Enabled = false;
            }
        }
        catch (Exception exc)
        {
            Logger.LogError(System.Reflection.MethodInfo.GetCurrentMethod(), exc);
        }
    }

    /// <summary>
    /// Copies the text into mstrBidChangeSoundFileName on every change, so the field always matches
    /// the box, including partial paths while the user is still typing.
    /// </summary>
    private void txtBidChangeFile_Change(object sender, EventArgs e)
    {
        try
        {
            mstrBidChangeSoundFileName = txtBidChangeFile.Text;
        }
        catch (Exception exc)
        {
            Logger.LogError(System.Reflection.MethodInfo.GetCurrentMethod(), exc);
        }
    }

    /// <summary>
    /// The test, update and remove buttons each act on the selected ID, so they are enabled only
    /// while lstEbayIDs has a selection (SelectedIndex -1 means none).
    /// </summary>
    private void lstEbayIDs_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (lstEbayIDs.SelectedIndex != -1)
        {
            cmdTestLogin.Enabled = true;
            cmdUpdateEbayId.Enabled = true;
            cmdRemoveEBayID.Enabled = true;
        }
        else
        {
            cmdTestLogin.Enabled = false;
            cmdUpdateEbayId.Enabled = false;
            cmdRemoveEBayID.Enabled = false;
        }
    }

    /// <summary>
    /// Signs in once with the selected ID and its stored password and reports the outcome. While
    /// the attempt runs, the wait cursor is shown, the test button is disabled and AcceptButton is
    /// cleared, so pressing Enter clicks no button. All three are restored afterwards, including in
    /// the catch path.
    /// </summary>
    private void cmdTestLogin_Click(object sender, EventArgs e)
    {
        try
        {
            if (lstEbayIDs.SelectedIndex != -1)
            {
                // The list text may carry the " (default ID)" suffix, so it is stripped to get the
                // plain ID used as the key into mstrCredentials.
                string id = lstEbayIDs.SelectedItem.ToString().Replace(" (default ID)", "");
                string pw = mstrCredentials[id];
                // The session comes from ModMain.Instance.GetSession with the ID and password, and
                // the same password is passed again to Login below.
                EBaySession session =
                    ModMain.Instance.GetSession(id, pw);
                Cursor.Current = Cursors.WaitCursor;
                cmdTestLogin.Enabled = false;
                lstEbayIDs.Focus();
                AcceptButton = null;
                // A false result from Login is explained by checking three AuctionBidder flags in
                // a fixed order: key fob, security captcha, security-measure page. Only the first
                // flag that is set picks the message, and the generic list of reasons is shown
                // when none is set.
                if (session.Login(pw))
                {
                    // The cursor is reset before MessageBox.Show on each branch, so the wait
                    // cursor is not left showing while the dialog waits for the user.
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("eBay sign in succeeded using the supplied user ID and password.", "Test Sign In Result", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    if (AuctionBidder.gblnSignInKeyFobRequired)
                    {
                        MessageBox.Show(Application.ProductName + " was unable to sign in to eBay because your eBay account has the PayPal Security Key activated. This requires that a number displayed on the PayPal Security Key fob be entered to sign in.  " + Application.ProductName + " can't sign in to eBay when the PayPal Security Key is activated for the eBay account.  You will need to deactivate the PayPal Security Key for your eBay account before " + Application.ProductName + " will be able to sign in or place bids.", "Test Sign In Result", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (AuctionBidder.gblnSignInSecurityCaptcha)
                    {
                        MessageBox.Show(Application.ProductName + " was unable to sign in to eBay because eBay is returning its 'Security Sign In' page which displays a numeric code in an image which the user must type in. The Security Sign In page is usually returned after the user changes their password due to a security warning from eBay. " + Application.ProductName + " can't sign in while this extra requirement is in place. Normally eBay stops requiring the extra numeric entry once the user has signed in and out again several times using their web browser. Please do the following:" + Environment.NewLine + Environment.NewLine + "1. Shut down " + Application.ProductName + " and don't start it again until after eBay stops requiring that you enter the security numbers on the sign in page." + Environment.NewLine + "2. Using your web browser sign in and out several times (as many as 10) over the next 10 minutes." + Environment.NewLine + "3. Wait another 20 minutes and try signing in through your browser again." + Environment.NewLine + Environment.NewLine + "Once eBay stops requiring the numeric entry on the sign in page you can start up ZalreTec and try the 'Test eBay Sign In' button again to see if the problem is cleared.", "Test Sign In Result", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (AuctionBidder.gblnSignInSecurityMeasurePage)
                    {
                        // The message includes Settings.Default.LogDirectory.LocalPath, so the
                        // path the user sees is the configured log folder at the time of the
                        // failure.
                        MessageBox.Show(Application.ProductName + " was unable to sign in to eBay because eBay is returning a page stating that your password is 'not strong enough' and asking that you change your password. You can see the page returned by double-clicking on the SignInError.htm file in the " + Application.ProductName + " Logs folder located at the following location: " + Environment.NewLine + Environment.NewLine + Settings.Default.LogDirectory.LocalPath + Environment.NewLine + Environment.NewLine + "eBay makes this request usually when the password contains the user's eBay ID or a repetition of the same character. You need to change your password on eBay to a more secure word for eBay to stop returning this response when " + Application.ProductName + " tries to sign in. Once you have changed your password on eBay be sure to return to the Identification tab of the Options screen in " + Application.ProductName + " and update the stored password. Also, if you have any pending snipes that were set up using the old password you will need to cancel them and set them up over again using the new password. ", "Test Sign In Result", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else 
                    {
                        // StringBuilder.AppendLine puts a line break after each reason, and the
                        // last reason uses Append so the text ends without a trailing break.
                        var sb = new StringBuilder();
                        sb.AppendLine(Application.ProductName + " was unable to sign in to eBay using the supplied user ID and password.");
                        sb.AppendLine("Possible reasons may be:");
                        sb.AppendLine("- incorrect ID or password entered");
                        sb.AppendLine("- incorrect proxy server settings on the Proxy Server tab of the Options screen");
                        sb.AppendLine("- a problem with the computer's Internet connection");
                        sb.Append("- a problem on eBay's site");
                        MessageBox.Show(sb.ToString(), "Test Sign In Result", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                // Restores the controls changed before the login. The catch block below does the
                // same, so a thrown exception does not leave the button disabled or AcceptButton
                // cleared.
                cmdTestLogin.Enabled = true;
                cmdTestLogin.Focus();
                AcceptButton = cmdOK;
            }
        }
        catch (Exception exc)
        {
            Logger.LogError(System.Reflection.MethodInfo.GetCurrentMethod(), exc);
            // On an exception the cursor may still be the wait cursor, so it is reset here as well
            // as on the normal paths.
            Cursor.Current = Cursors.Default;
            cmdTestLogin.Enabled = true;
            cmdTestLogin.Focus();
            AcceptButton = cmdOK;
        }
    }

    /// <summary>
    /// Removes the selected ID from the list and from mstrCredentials, clears mstrDefaultID if that
    /// ID was the default, and selects the last remaining entry.
    /// </summary>
    private void cmdRemoveEBayID_Click(object sender, System.EventArgs e)
    {
        string strID = "";

        try
        {
            if (lstEbayIDs.SelectedIndex != -1)
            {
                // The suffix is stripped to get the credentials key; the comparison with
                // mstrDefaultID below also needs the plain ID, not the displayed text.
                strID = lstEbayIDs.SelectedItem.ToString().Replace(" (default ID)", "");
                lstEbayIDs.Items.RemoveAt(lstEbayIDs.SelectedIndex);
                // The log call runs before mstrDefaultID is cleared, so it can still tell whether
                // the removed ID was the default.
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Removing " + (mstrDefaultID == strID ? "default" : "") + " eBay ID '" + strID + "'", LogCategory.SentryAccountSetup);
                if (mstrDefaultID == strID)
                {
                    mstrDefaultID = "";
                }
                mstrCredentials.Remove(strID);
                // After a removal the selection moves to the last entry, not the neighbour of the
                // removed one; an empty list is left with no selection.
                if (lstEbayIDs.Items.Count > 0)
                    lstEbayIDs.SetSelected(lstEbayIDs.Items.Count - 1, true);
            }
        }
        catch (Exception exc)
        {
            Logger.LogError(System.Reflection.MethodInfo.GetCurrentMethod(), exc);
        }
    }

    /// <summary>
    /// Opens frmEbayCredentials to add an ID. An ID already in mstrCredentials may be made the
    /// default and, after a Yes/No prompt, have its password replaced. A new ID is added to both
    /// the dictionary and the list and then selected. The method then rebuilds mstrAuctions for the
    /// entered ID and password.
    /// </summary>
    private void cmdAddEBayID_Click(object sender, System.EventArgs e)
    {
        int intListItem = default;
        string strPW = "";
        string strNewID = "";

        try
        {
            var frmEBayLogin = new frmEbayCredentials();
            if (frmEBayLogin.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                // ContainsKey compares the entered username with the stored keys, which are the
                // plain IDs without the suffix.
                if (mstrCredentials.ContainsKey(frmEBayLogin.Username))
                {
                    if (frmEBayLogin.WantsDefault)
                    {
                        // This loop clears the suffix from the old default and relabels the
                        // chosen ID, wherever each sits in the list.
                        for (intListItem = 0; intListItem < lstEbayIDs.Items.Count; intListItem++)
                        {
                            // The username must match the whole stripped entry, so an ID that
                            // merely contains another ID is not relabelled by mistake.
                            if (frmEBayLogin.Username == lstEbayIDs.Items[intListItem].ToString().Replace(" (default ID)", ""))
                            {
                                // Writing to Items[intListItem] replaces the entry in place, so
                                // the list keeps its order while the suffix moves from the old
                                // default to the chosen ID.
                                lstEbayIDs.Items[intListItem] = frmEBayLogin.Username + " (default ID)";
                                mstrDefaultID = frmEBayLogin.Username;
                            }
                            else if (lstEbayIDs.Items[intListItem].ToString().Contains(" (default ID)"))
                            {
                                string strOldDefaultID = lstEbayIDs.Items[intListItem].ToString();
                                lstEbayIDs.Items[intListItem] = strOldDefaultID.Replace(" (default ID)", "");
                            }
                        }
                    }
                    // Answering No returns at once, so the default relabelling above stays in
                    // effect while the stored password and mstrAuctions are left as they were.
                    if (MessageBox.Show("Do you want to update this eBay id's password?", "The username " + frmEBayLogin.Username + " already exists", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        mstrCredentials[frmEBayLogin.Username] = frmEBayLogin.Password;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // Only new IDs are logged here; the existing-ID branch above writes no log
                    // entry.
                    Logger.LogInformation(MethodBase.GetCurrentMethod(), "Adding eBay id '" + frmEBayLogin.Username + (frmEBayLogin.WantsDefault ? " ' as default" : "'"), LogCategory.SentryAccountSetup);
                    // Add puts a new key in mstrCredentials; the ContainsKey branch above covers
                    // the case of a key that already exists.
                    mstrCredentials.Add(frmEBayLogin.Username, frmEBayLogin.Password);
                    if (frmEBayLogin.WantsDefault)
                    {
                        // Strips the suffix from the first entry that has it and stops. Only
                        // mstrDefaultID's entry carries the suffix, so at most one entry has it.
                        for (intListItem = 0; intListItem < lstEbayIDs.Items.Count; intListItem++)
                        {
                            if (lstEbayIDs.Items[intListItem].ToString().Contains(" (default ID)"))
                            {
                                string strOldDefaultID = lstEbayIDs.Items[intListItem].ToString();
                                lstEbayIDs.Items[intListItem] = strOldDefaultID.Replace(" (default ID)", "");
                                break;
                            }
                        }
                        // ListBox.Items.Add returns the index of the new entry, which is kept in
                        // intListItem so the SetSelected call below can select it.
                        intListItem = lstEbayIDs.Items.Add(frmEBayLogin.Username + " (default ID)");
                        mstrDefaultID = frmEBayLogin.Username;
                    }
                    else
                    {
                        intListItem = lstEbayIDs.Items.Add(frmEBayLogin.Username);
                    }
                    lstEbayIDs.SetSelected(intListItem, true);
                }
            }
            // These values are read for every dialog result, including Cancel and the existing-ID
            // path after Yes, so the scan below always uses whatever the dialog last held.
            strNewID = frmEBayLogin.Username;
            strPW = frmEBayLogin.Password;
            frmEBayLogin.Dispose();
            // mstrAuctions is reset before the scan, so it never keeps auction numbers from an
            // earlier add or update. An empty password skips the scan and leaves it empty.
            mstrAuctions = "";
            if (!string.IsNullOrEmpty(frmEBayLogin.Password))
            {
                foreach (AuctionsDataSet.AuctionRow CurrentItem in _itemsController.CurrentItems)
                {
                    // Only auctions whose bid status, trimmed and upper-cased, is PENDING are
                    // checked, so a status such as " pending " also counts.
                    if (CurrentItem.MyBidStatus.Trim().ToUpper() == "PENDING")
                    {
                        // An auction is listed when its bid user matches the entered ID, ignoring
                        // case, and its stored bid password differs from the entered one, also
                        // ignoring case and outer spaces. So passwords "Abc" and "ABC " count as
                        // equal and that auction is not listed.
                        if (CurrentItem.MyBidUserID.ToUpper().Trim() == strNewID.ToUpper() && CurrentItem.MyBidPassword.Trim().ToUpper() != strPW.Trim().ToUpper())
                        {
                            // Numbers are joined with a comma and a space, so two matches give
                            // "123, 456, " before the trailing separator is removed.
                            mstrAuctions = mstrAuctions + CurrentItem.Number + ", ";
                        }
                    }
                }
                if (!string.IsNullOrEmpty(mstrAuctions))
                {
                    // Substring2 is given start 0 and length Length - 2, so "123, 456, " (10
                    // characters) becomes "123, 456".
                    mstrAuctions = MyExtensions.Substring2(mstrAuctions, 0, mstrAuctions.Length - 2);
                }
            }
        }
        catch (Exception exc)
        {
            Logger.LogError(System.Reflection.MethodInfo.GetCurrentMethod(), exc);
        }
    }

    /// <summary>
    /// Edits the selected ID's password and default flag through frmEbayCredentials, opened with
    /// the current password and whether the ID is the default. The key stays strID, since the
    /// dialog's Username is not read here.
    /// </summary>
    private void cmdUpdateEBayID_Click(object sender, System.EventArgs e)
    {
        int intListItem = default;
        string strID = "";
        string strPW = "";

        try
        {
            if (lstEbayIDs.SelectedIndex != -1)
            {
                strID = lstEbayIDs.SelectedItem.ToString().Replace(" (default ID)", "");
                // The stored password is read from mstrCredentials with the suffix-stripped ID so
                // the dialog opens already filled in.
                strPW = mstrCredentials[strID];
                var frmEBayLogin = new frmEbayCredentials(strID, strPW, mstrDefaultID == strID);
                if (frmEBayLogin.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    // The password is replaced whenever the dialog returns OK, even when the text
                    // has not changed.
                    mstrCredentials[strID] = frmEBayLogin.Password;
                    if (frmEBayLogin.WantsDefault)
                    {
                        Logger.LogInformation(MethodBase.GetCurrentMethod(), "Updating eBay ID '" + strID + "' as default eBay", LogCategory.SentryAccountSetup);
                        // Only when the default is moving from another ID is the old suffix
                        // removed. If this ID was already the default, its entry is just rewritten
                        // below with the same text.
                        if (mstrDefaultID != strID)
                        {
                            for (intListItem = 0; intListItem <= lstEbayIDs.Items.Count - 1; intListItem++)
                            {
                                if (lstEbayIDs.Items[intListItem].ToString().Contains(" (default ID)"))
                                {
                                    lstEbayIDs.Items[intListItem] = lstEbayIDs.Items[intListItem].ToString().Replace(" (default ID)", "");
                                    break;
                                }
                            }
                        }
                        mstrDefaultID = strID;
                        // The selected entry is rewritten with the suffix; SelectedIndex still
                        // points at it because the loop above only replaces other entries in
                        // place.
                        lstEbayIDs.Items[lstEbayIDs.SelectedIndex] = mstrDefaultID + " (default ID)";
                    }
                    else if (mstrDefaultID == strID)
                    {
                        mstrDefaultID = "";
                        Logger.LogInformation(MethodBase.GetCurrentMethod(), "Removing default eBay ID status of eBay ID '" + strID + "'", LogCategory.SentryAccountSetup);
                        for (intListItem = 0; intListItem < lstEbayIDs.Items.Count; intListItem++)
                        {
                            lstEbayIDs.Items[intListItem] = lstEbayIDs.Items[intListItem].ToString().Replace(" (default ID)", "");
                        }
                    }
                    // The same pending-auction scan as in the add handler, but against the edited
                    // ID and the new password, rebuilding mstrAuctions from empty.
                    mstrAuctions = "";
                    if (!string.IsNullOrEmpty(frmEBayLogin.Password))
                    {
                        foreach (AuctionsDataSet.AuctionRow CurrentItem in _itemsController.CurrentItems)
                        {
                            if (CurrentItem.MyBidStatus.Trim().ToUpper() == "PENDING")
                            {
                                // Both checks ignore case, and the password check also ignores
                                // outer spaces, so only a real change in password marks an
                                // auction.
                                if (CurrentItem.MyBidPassword.Trim().ToUpper() != frmEBayLogin.Password.Trim().ToUpper() && CurrentItem.MyBidUserID.ToUpper().Trim() == strID.ToUpper())
                                {
                                    mstrAuctions = mstrAuctions + CurrentItem.Number + ", ";
                                }
                            }
                        }
                        if (!string.IsNullOrEmpty(mstrAuctions))
                        {
                            mstrAuctions = MyExtensions.Substring2(mstrAuctions, 0, mstrAuctions.Length - 2);
                        }
                    }
                }
            }
        }
        catch (Exception exc)
        {
            Logger.LogError(System.Reflection.MethodInfo.GetCurrentMethod(), exc);
        }
    }

    /// <summary>
    /// Rejects '.' outright by setting Handled, so the minutes box takes no fraction. Every other
    /// key goes to ModMain.FilterOutNonNumeric with the current text, and the returned code
    /// replaces the typed character.
    /// </summary>
    private void txtMinutes_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
        // The character is copied to an int because FilterOutNonNumeric takes it by ref; the value
        // it leaves is cast back to char below.
        int iTemp = e.KeyChar;

        try
        {
            if (e.KeyChar == Conversions.ToChar("."))
            {
                e.Handled = true;
                return;
            }
            ModMain.FilterOutNonNumeric(ref iTemp, txtMinutes.Text);
            e.KeyChar = (char)iTemp;
        }
        catch (Exception exc)
        {
            Logger.LogError(System.Reflection.MethodInfo.GetCurrentMethod(), exc);
        }
    }

    /// <summary>
    /// An emptied minutes box is set to "0" when it loses focus, so later numeric reads do not see
    /// an empty string.
    /// </summary>
    private void txtMinutes_LostFocus(object sender, EventArgs e)
    {
        try
        {
            if (string.IsNullOrEmpty(txtMinutes.Text))
            {
                txtMinutes.Text = "0";
            }
        }
        catch (Exception exc)
        {
            Logger.LogError(System.Reflection.MethodInfo.GetCurrentMethod(), exc);
        }
    }

    /// <summary>
    /// Same key rule as the minutes box: '.' is dropped and other keys go through
    /// FilterOutNonNumeric, which here is passed txtMinutes.Text as its current text.
    /// </summary>
    private void txtProxyPort_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
        int iTemp = e.KeyChar;

        try
        {
            if (e.KeyChar == Conversions.ToChar("."))
            {
                e.Handled = true;
                return;
            }
            ModMain.FilterOutNonNumeric(ref iTemp, txtMinutes.Text);
            e.KeyChar = (char)iTemp;
        }
        catch (Exception exc)
        {
            Logger.LogError(System.Reflection.MethodInfo.GetCurrentMethod(), exc);
        }
    }

    /// <summary>
    /// The resync box does not reject '.' before filtering, so unlike minutes and seconds it can
    /// hold a fraction such as ".08".
    /// </summary>
    private void txtReSynch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
        int iTemp = e.KeyChar;

        try
        {
            ModMain.FilterOutNonNumeric(ref iTemp, txtReSynch.Text);
            e.KeyChar = (char)iTemp;
        }
        catch (Exception exc)
        {
            Logger.LogError(System.Reflection.MethodInfo.GetCurrentMethod(), exc);
        }
    }

    /// <summary>
    /// Sets the resync value on leaving the box: empty becomes 1, anything below 0.08 becomes .08,
    /// and anything above 546 becomes 1. For example "0" becomes ".08", "600" becomes "1", and
    /// "2.5" stays.
    /// </summary>
    private void txtReSynch_LostFocus(object sender, EventArgs e)
    {
        try
        {
            if (string.IsNullOrEmpty(txtReSynch.Text))
            {
                txtReSynch.Text = "1";
            }

            // This clamp runs before the range check, so any value below 0.08 is raised to .08
            // before the check below sees it.
            if (Convert.ToDouble(txtReSynch.Text) < 0.08d)
                txtReSynch.Text = ".08";

            if (Convert.ToDouble(txtReSynch.Text) > 546d || Convert.ToDouble(txtReSynch.Text) <= 0d)
            {
                txtReSynch.Text = "1";
            }
        }
        catch (Exception exc)
        {
            Logger.LogError(System.Reflection.MethodInfo.GetCurrentMethod(), exc);
        }
    }

    /// <summary>
    /// Same rule as the minutes box: '.' is refused, and the rest is filtered against
    /// txtSeconds.Text.
    /// </summary>
    private void txtSeconds_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
        int iTemp = e.KeyChar;

        try
        {
            if (e.KeyChar == Conversions.ToChar("."))
            {
                e.Handled = true;
                return;
            }

            ModMain.FilterOutNonNumeric(ref iTemp, txtSeconds.Text);
            e.KeyChar = (char)iTemp;
        }
        catch (Exception exc)
        {
            Logger.LogError(System.Reflection.MethodInfo.GetCurrentMethod(), exc);
        }
    }

    /// <summary>
    /// An emptied seconds box is set to "0" when it loses focus.
    /// </summary>
    private void txtSeconds_LostFocus(object sender, EventArgs e)
    {
        try
        {
            if (string.IsNullOrEmpty(txtSeconds.Text))
            {
                txtSeconds.Text = "0";
            }
        }
        catch (Exception exc)
        {
            Logger.LogError(System.Reflection.MethodInfo.GetCurrentMethod(), exc);
        }
    }

    /// <summary>
    /// '.' is not refused here, so the offset can be fractional; the key goes straight to
    /// FilterOutNonNumeric.
    /// </summary>
    private void txtUserHoursOffset_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
        int iTemp = e.KeyChar;

        try
        {
            ModMain.FilterOutNonNumeric(ref iTemp, txtUserHoursOffset.Text);
            e.KeyChar = (char)iTemp;
        }
        catch (Exception exc)
        {
            Logger.LogError(System.Reflection.MethodInfo.GetCurrentMethod(), exc);
        }
    }

    /// <summary>
    /// Sets the offset on leaving the box: empty becomes 1, and values at or below 0 or above 546
    /// become 1. For example "0" becomes "1" and "8" stays.
    /// </summary>
    private void txtUserHoursOffset_LostFocus(object sender, EventArgs e)
    {
        try
        {
            if (string.IsNullOrEmpty(txtUserHoursOffset.Text))
            {
                txtUserHoursOffset.Text = "1";
            }

            if (Convert.ToDouble(txtUserHoursOffset.Text) > 546d || Convert.ToDouble(txtUserHoursOffset.Text) <= 0d)
            {
                txtUserHoursOffset.Text = "1";
            }
        }
        catch (Exception exc)
        {
            Logger.LogError(System.Reflection.MethodInfo.GetCurrentMethod(), exc);
        }
    }

    /// <summary>
    /// Copies the text into mstrAuctionWinnerSoundFileName on every change, like the bid-change
    /// sound box above.
    /// </summary>
    private void txtWonFile_Change(object sender, EventArgs e)
    {
        try
        {
            mstrAuctionWinnerSoundFileName = txtWonFile.Text;
        }
        catch (Exception exc)
        {
            Logger.LogError(System.Reflection.MethodInfo.GetCurrentMethod(), exc);
        }
    }

    /// <summary>
    /// Shared handler that selects all text in the TextBox that raised the event. The "as" cast
    /// gives null for any other sender, and the NullReferenceException from that is caught and
    /// logged.
    /// </summary>
    private void TextBoxSelectAll(object sender, EventArgs e)
    {
        try
        {
            (sender as TextBox).SelectAll();
        }
        catch (Exception exc)
        {
            Logger.LogError(System.Reflection.MethodInfo.GetCurrentMethod(), exc);
        }
    }

    /// <summary>
    /// Enables OK only while ProxyConfiguration.ProxyValid is true, so the form cannot be accepted
    /// with invalid proxy settings.
    /// </summary>
    private void EnableDisableOKByProxySettings()
    {
        try
        {
            if (!ProxyConfiguration.ProxyValid)
            {
                // The warning is shown only for an invalid address whose Scheme is "https". Other
                // invalid cases disable OK but leave the warning's visibility as it was.
                if (ProxyConfiguration.Address != null)
                {
                    if (ProxyConfiguration.Address.Scheme == "https")
                    {
                        ProxyServerWarning.Text = "The entered address in invalid, be sure it begins with \"http://\"";
                        ProxyServerWarning.Visible = true;
                    }
                }

                cmdOK.Enabled = false;
                return;
            }

            // A valid proxy enables OK and always hides the warning, clearing any message left
            // from an earlier invalid entry.
            cmdOK.Enabled = true;
            ProxyServerWarning.Visible = false;
        }
        catch (Exception Ex)
        {
            Logger.LogError(System.Reflection.MethodInfo.GetCurrentMethod(), Ex);
        }
    }

    /// <summary>
    /// Maps a country code to a zero-based list position. The switch assigns one-based positions 1
    /// to 40, and unknown codes get 40, the OTHER entry. The final decrement then gives 0 to 39.
    /// For example 61 gives 1 and then 0, and an unlisted code gives 40 and then 39.
    /// </summary>
    private int CountryCodeToListPosition(int intCountryCode)
    {
        int intIndex = 0;
        try
        {
            switch (intCountryCode)
            {
                case 61:
                    {
                        intIndex = 1;      // AUSTRALIA
                        break;
                    }

                case 43:
                    {
                        intIndex = 2;      // AUSTRIA
                        break;
                    }

                case 32:
                    {
                        intIndex = 3;      // BELGIUM
                        break;
                    }

                case 55:
                    {
                        intIndex = 4;      // BRAZIL
                        break;
                    }

                // Each case is matched by exact value, so this entry depends on code 2, not on the
                // number in the comment's country.
                case 2:
                    {
                        intIndex = 5;      // CANADA
                        break;
                    }

                case 56:
                    {
                        intIndex = 6;      // CHILE
                        break;
                    }

                case 45:
                    {
                        intIndex = 7;      // DENMARK
                        break;
                    }

                case 20:
                    {
                        intIndex = 8;      // EGYPT
                        break;
                    }

                case 358:
                    {
                        intIndex = 9;      // FINLAND
                        break;
                    }

                case 33:
                    {
                        intIndex = 10;     // FRANCE
                        break;
                    }

                case 49:
                    {
                        intIndex = 11;     // GERMANY
                        break;
                    }

                case 30:
                    {
                        intIndex = 12;     // GREECE
                        break;
                    }

                // Code 9999 maps to position 13 (zero-based 12), and ListPositionToCountryCode
                // below maps 13 back to 9999.
                case 9999:
                    {
                        intIndex = 13;
                        break;
                    }

                case 354:
                    {
                        intIndex = 14;     // ICELAND
                        break;
                    }

                case 981:
                    {
                        intIndex = 15;     // IRAN
                        break;
                    }

                case 964:
                    {
                        intIndex = 16;     // IRAQ
                        break;
                    }

                case 353:
                    {
                        intIndex = 17;     // IRELAND
                        break;
                    }

                case 972:
                    {
                        intIndex = 18;     // ISRAEL
                        break;
                    }

                case 39:
                    {
                        intIndex = 19;     // ITALY
                        break;
                    }

                case 81:
                    {
                        intIndex = 20;     // JAPAN
                        break;
                    }

                case 352:
                    {
                        intIndex = 21;     // LUXEMBOURG
                        break;
                    }

                case 52:
                    {
                        intIndex = 22;     // MEXICO
                        break;
                    }

                case 976:
                    {
                        intIndex = 23;     // MONGOLIA
                        break;
                    }

                case 31:
                    {
                        intIndex = 24;     // NETHERLANDS
                        break;
                    }

                case 64:
                    {
                        intIndex = 25;     // NEW ZEALAND
                        break;
                    }

                case 47:
                    {
                        intIndex = 26;     // NORWAY
                        break;
                    }

                case 595:
                    {
                        intIndex = 27;     // PARAGUAY
                        break;
                    }

                case 351:
                    {
                        intIndex = 28;     // PORTUGAL
                        break;
                    }

                case 86:
                    {
                        intIndex = 29;     // PRC
                        break;
                    }

                case 7:
                    {
                        intIndex = 30;     // RUSSIA
                        break;
                    }

                case 27:
                    {
                        intIndex = 31;     // SOUTH AFRICA
                        break;
                    }

                case 82:
                    {
                        intIndex = 32;     // SOUTH KOREA
                        break;
                    }

                case 34:
                    {
                        intIndex = 33;     // SPAIN
                        break;
                    }

                case 46:
                    {
                        intIndex = 34;     // SWEDEN
                        break;
                    }

                case 41:
                    {
                        intIndex = 35;     // SWITZERLAND
                        break;
                    }

                case 963:
                    {
                        intIndex = 36;     // SYRIA
                        break;
                    }

                case 886:
                    {
                        intIndex = 37;     // TAIWAN
                        break;
                    }

                case 44:
                    {
                        intIndex = 38;     // UK
                        break;
                    }

                case 1:
                    {
                        intIndex = 39;     // USA
                        break;
                    }

                default:
                    {
                        intIndex = 40;     // OTHER
                        break;
                    }
            }

            intIndex -= 1; // Convert to zero based value for ListBox
        }
        catch (Exception Ex)
        {
            Logger.LogError(System.Reflection.MethodInfo.GetCurrentMethod(), Ex);
        }
        return intIndex;
    }

    /// <summary>
    /// Inverse of CountryCodeToListPosition, but it takes a one-based position 1 to 39, so a
    /// zero-based ListBox index must be increased by one first. Position 39 and every unmatched
    /// value, including 0 and 40 (OTHER), return code 1.
    /// </summary>
    private int ListPositionToCountryCode(int intListPosition)
    {
        int intCode = 0;
        try
        {
            switch (intListPosition)
            {
                case 1:
                    {
                        intCode = 61;
                        break;
                    }

                case 2:
                    {
                        intCode = 43;
                        break;
                    }

                case 3:
                    {
                        intCode = 32;
                        break;
                    }

                case 4:
                    {
                        intCode = 55;
                        break;
                    }

                case 5:
                    {
                        intCode = 2;
                        break;
                    }

                case 6:
                    {
                        intCode = 56;
                        break;
                    }

                case 7:
                    {
                        intCode = 45;
                        break;
                    }

                case 8:
                    {
                        intCode = 20;
                        break;
                    }

                case 9:
                    {
                        intCode = 358;
                        break;
                    }

                case 10:
                    {
                        intCode = 33;
                        break;
                    }

                case 11:
                    {
                        intCode = 49;
                        break;
                    }

                case 12:
                    {
                        intCode = 30;
                        break;
                    }

                case 13:
                    {
                        intCode = 9999;
                        break;
                    }

                case 14:
                    {
                        intCode = 354;
                        break;
                    }

                case 15:
                    {
                        intCode = 981;
                        break;
                    }

                case 16:
                    {
                        intCode = 964;
                        break;
                    }

                case 17:
                    {
                        intCode = 353;
                        break;
                    }

                case 18:
                    {
                        intCode = 972;
                        break;
                    }

                case 19:
                    {
                        intCode = 39;
                        break;
                    }

                case 20:
                    {
                        intCode = 81;
                        break;
                    }

                case 21:
                    {
                        intCode = 352;
                        break;
                    }

                case 22:
                    {
                        intCode = 52;
                        break;
                    }

                case 23:
                    {
                        intCode = 976;
                        break;
                    }

                case 24:
                    {
                        intCode = 31;
                        break;
                    }

                case 25:
                    {
                        intCode = 64;
                        break;
                    }

                case 26:
                    {
                        intCode = 47;
                        break;
                    }

                case 27:
                    {
                        intCode = 595;
                        break;
                    }

                case 28:
                    {
                        intCode = 351;
                        break;
                    }

                case 29:
                    {
                        intCode = 86;
                        break;
                    }

                case 30:
                    {
                        intCode = 7;
                        break;
                    }

                case 31:
                    {
                        intCode = 27;
                        break;
                    }

                case 32:
                    {
                        intCode = 82;
                        break;
                    }

                case 33:
                    {
                        intCode = 34;
                        break;
                    }

                case 34:
                    {
                        intCode = 46;
                        break;
                    }

                case 35:
                    {
                        intCode = 41;
                        break;
                    }

                case 36:
                    {
                        intCode = 963;
                        break;
                    }

                case 37:
                    {
                        intCode = 886;
                        break;
                    }

                case 38:
                    {
                        intCode = 44;
                        break;
                    }

                case 39:
                    {
                        intCode = 1;
                        break;
                    }

                // Because the default returns 1, OTHER does not round-trip:
                // CountryCodeToListPosition gives OTHER position 40, and this method turns 40 into
                // 1.
                default:
                    {
                        intCode = 1;
                        break;
                    }
            }
        }
        catch (Exception Ex)
        {
            Logger.LogError(System.Reflection.MethodInfo.GetCurrentMethod(), Ex);
        }
        return intCode;
    }

    /// <summary>
    /// Items.Contains compares by Equals, so for string items the text must match exactly. A plain
    /// ID does not match an entry that carries the " (default ID)" suffix.
    /// </summary>
    private bool InListBox(System.Windows.Forms.ListBox lst, object objFind)
    {
        return lst.Items.Contains(objFind);
    }
}
