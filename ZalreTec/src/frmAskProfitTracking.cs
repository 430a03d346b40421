/*
 * Yes opens the sale options form as a modal child, then ends this dialog with DialogResult.Yes
 * whatever that form returns. No closes through its own DialogResult. The check box is read in
 * FormClosed, so it applies whichever way the dialog ends, Escape included. The setting is changed
 * only in memory here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalreTec.Properties;

namespace ZalreTec
{
    /// <summary>
    /// Asked before an item is added when AskToTrackProfit is on. Yes opens the listing options
    /// for the preferred site, which fill gProfitTrackingInfo for the item about to be added. The
    /// check box stops the question for later adds.
    /// </summary>
    public class frmAskProfitTracking : Form
    {
        // Required by the Windows Form Designer
        private IContainer components = null;
        private Label lblQuestion;
        private CheckBox chkDontAsk;
        private Button cmdYes;
        private Button cmdNo;

        public frmAskProfitTracking()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void cmdYes_Click(object sender, EventArgs e)
        {
            Form saleOptions;
            // Only "UK" and "AU" choose their own forms; any other value, null included, falls to
            // the default form.
            switch (Settings.Default.PreferredEbaySite)
            {
                case "UK":
                    saleOptions = new frmEbaySaleOptionsUK();
                    break;
                case "AU":
                    saleOptions = new frmEbaySaleOptionsAU();
                    break;
                default:
                    saleOptions = new frmEbaySaleOptions();
                    break;
            }
            // The sale options result is ignored, so cancelling there still yields Yes here.
            saleOptions.ShowDialog(this);
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void frmAskProfitTracking_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This only ever turns the question off; leaving the box unchecked never turns it back
            // on.
            if (chkDontAsk.Checked)
                Settings.Default.AskToTrackProfit = false;
        }

        private void InitializeComponent()
        {
            lblQuestion = new Label();
            chkDontAsk = new CheckBox();
            cmdYes = new Button();
            cmdNo = new Button();
            SuspendLayout();
            //
            // lblQuestion
            //
            lblQuestion.Location = new Point(12, 12);
            lblQuestion.Name = "lblQuestion";
            lblQuestion.Size = new Size(300, 32);
            lblQuestion.TabIndex = 0;
            lblQuestion.Text = "Do you want to track the profit for this item?";
            //
            // chkDontAsk
            //
            chkDontAsk.AutoSize = true;
            chkDontAsk.Location = new Point(12, 50);
            chkDontAsk.Name = "chkDontAsk";
            chkDontAsk.Size = new Size(112, 17);
            chkDontAsk.TabIndex = 1;
            chkDontAsk.Text = "Don't ask me again";
            chkDontAsk.UseVisualStyleBackColor = true;
            //
            // cmdYes
            //
            cmdYes.Location = new Point(156, 78);
            cmdYes.Name = "cmdYes";
            cmdYes.Size = new Size(75, 23);
            cmdYes.TabIndex = 2;
            cmdYes.Text = "&Yes";
            cmdYes.UseVisualStyleBackColor = true;
            cmdYes.Click += new EventHandler(cmdYes_Click);
            //
            // cmdNo
            //
            cmdNo.DialogResult = DialogResult.No;
            cmdNo.Location = new Point(237, 78);
            cmdNo.Name = "cmdNo";
            cmdNo.Size = new Size(75, 23);
            cmdNo.TabIndex = 3;
            cmdNo.Text = "&No";
            cmdNo.UseVisualStyleBackColor = true;
            //
            // frmAskProfitTracking
            //
            AcceptButton = cmdYes;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cmdNo;
            ClientSize = new Size(324, 113);
            Controls.Add(cmdNo);
            Controls.Add(cmdYes);
            Controls.Add(chkDontAsk);
            Controls.Add(lblQuestion);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAskProfitTracking";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Profit Tracking";
            FormClosed += new FormClosedEventHandler(frmAskProfitTracking_FormClosed);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
