/*
 * Yes/No exit prompt for pending snipes. Both buttons carry a DialogResult, so clicking either one
 * closes the form with that result. AcceptButton and CancelButton are both No, so pressing Enter
 * or Esc also answers No.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalreTec.Properties;

namespace ZalreTec
{
    /// <summary>
    /// Warns that pending snipes are not placed while the program is closed. Yes or No is
    /// returned; the caller keeps the program open on No. The check box turns the warning off.
    /// </summary>
    public class frmCloseWarning : Form
    {
        // Required by the Windows Form Designer
        private IContainer components = null;
        private Label lblMessage;
        private CheckBox chkDontWarn;
        private Button cmdYes;
        private Button cmdNo;

        public frmCloseWarning()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void frmCloseWarning_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosed fires whichever button closed the form, so ticking the box and then
            // choosing No still turns the warning off for later exits.
            if (chkDontWarn.Checked)
                Settings.Default.WarnOfSnipesOnExit = false;
        }

        private void InitializeComponent()
        {
            lblMessage = new Label();
            chkDontWarn = new CheckBox();
            cmdYes = new Button();
            cmdNo = new Button();
            SuspendLayout();
            //
            // lblMessage
            //
            lblMessage.Location = new Point(12, 12);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new Size(340, 54);
            lblMessage.TabIndex = 0;
            lblMessage.Text = "You have pending snipes. They will not be placed while ZalreTec is closed." +
                              Environment.NewLine + Environment.NewLine + "Do you still want to exit?";
            //
            // chkDontWarn
            //
            chkDontWarn.AutoSize = true;
            chkDontWarn.Location = new Point(12, 74);
            chkDontWarn.Name = "chkDontWarn";
            chkDontWarn.Size = new Size(164, 17);
            chkDontWarn.TabIndex = 1;
            chkDontWarn.Text = "Don't show this warning again";
            chkDontWarn.UseVisualStyleBackColor = true;
            //
            // cmdYes
            //
            cmdYes.DialogResult = DialogResult.Yes;
            cmdYes.Location = new Point(196, 102);
            cmdYes.Name = "cmdYes";
            cmdYes.Size = new Size(75, 23);
            cmdYes.TabIndex = 2;
            cmdYes.Text = "&Yes";
            cmdYes.UseVisualStyleBackColor = true;
            //
            // cmdNo
            //
            cmdNo.DialogResult = DialogResult.No;
            cmdNo.Location = new Point(277, 102);
            cmdNo.Name = "cmdNo";
            cmdNo.Size = new Size(75, 23);
            cmdNo.TabIndex = 3;
            cmdNo.Text = "&No";
            cmdNo.UseVisualStyleBackColor = true;
            //
            // frmCloseWarning
            //
            AcceptButton = cmdNo;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cmdNo;
            ClientSize = new Size(364, 137);
            // Only Yes or No can close it, so the caller never gets another result.
            ControlBox = false;
            Controls.Add(cmdNo);
            Controls.Add(cmdYes);
            Controls.Add(chkDontWarn);
            Controls.Add(lblMessage);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmCloseWarning";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Pending Snipes";
            FormClosed += new FormClosedEventHandler(frmCloseWarning_FormClosed);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
