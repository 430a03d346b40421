/*
 * A dialog that edits one auction row's shipping override. The constructor copies the row's stored
 * text and flag into the controls, and the checkbox handler keeps the text box enabled only while
 * the override is ticked. OK writes both values back to the row and then saves the item
 * collection. Cancel sets DialogResult.Cancel and writes nothing to the row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalreTec
{
    /// <summary>
    /// Lets the user replace the shipping shown for one auction row with their own text. OK
    /// writes the flag and text to the row and saves the list, since the caller does not.
    /// </summary>
    public class frmShippingOverride : Form
    {
        private readonly AuctionsDataSet.AuctionRow _row;

        // Required by the Windows Form Designer
        private IContainer components = null;
        private CheckBox chkOverride;
        private Label lblShipping;
        private TextBox txtShipping;
        private Button cmdOK;
        private Button cmdCancel;

        public frmShippingOverride(AuctionsDataSet.AuctionRow row)
        {
            InitializeComponent();
            _row = row;
            Text = "Override Shipping - Item " + row.Number;
            txtShipping.Text = row.OverrideShipping;
            chkOverride.Checked = row.ShippingOverriden;
            // This is needed for an unticked row: Checked stays false, so CheckedChanged never
            // fires and the text box would otherwise stay enabled.
            txtShipping.Enabled = chkOverride.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void chkOverride_CheckedChanged(object sender, EventArgs e)
        {
            txtShipping.Enabled = chkOverride.Checked;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Blank text overrides nothing.
            _row.ShippingOverriden = chkOverride.Checked && txtShipping.Text.Trim() != "";
            // The text is stored even when the flag ends up false, so unticking keeps the last
            // text for the next time the dialog opens.
            _row.OverrideShipping = txtShipping.Text.Trim();
            ModMain.Instance.ItemCollectionController.Save();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            chkOverride = new CheckBox();
            lblShipping = new Label();
            txtShipping = new TextBox();
            cmdOK = new Button();
            cmdCancel = new Button();
            SuspendLayout();
            //
            // chkOverride
            //
            chkOverride.AutoSize = true;
            chkOverride.Location = new Point(12, 12);
            chkOverride.Name = "chkOverride";
            chkOverride.Size = new Size(164, 17);
            chkOverride.TabIndex = 0;
            chkOverride.Text = "Override displayed shipping";
            chkOverride.UseVisualStyleBackColor = true;
            chkOverride.CheckedChanged += new EventHandler(chkOverride_CheckedChanged);
            //
            // lblShipping
            //
            lblShipping.AutoSize = true;
            lblShipping.Location = new Point(12, 42);
            lblShipping.Name = "lblShipping";
            lblShipping.Size = new Size(51, 13);
            lblShipping.TabIndex = 1;
            lblShipping.Text = "Shipping:";
            //
            // txtShipping
            //
            txtShipping.Location = new Point(69, 39);
            // The list file keeps 15 characters of shipping.
            txtShipping.MaxLength = 15;
            txtShipping.Name = "txtShipping";
            txtShipping.Size = new Size(181, 20);
            txtShipping.TabIndex = 2;
            //
            // cmdOK
            //
            cmdOK.Location = new Point(94, 72);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new Size(75, 23);
            cmdOK.TabIndex = 3;
            cmdOK.Text = "OK";
            cmdOK.UseVisualStyleBackColor = true;
            cmdOK.Click += new EventHandler(cmdOK_Click);
            //
            // cmdCancel
            //
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.Location = new Point(175, 72);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new Size(75, 23);
            cmdCancel.TabIndex = 4;
            cmdCancel.Text = "Cancel";
            cmdCancel.UseVisualStyleBackColor = true;
            //
            // frmShippingOverride
            //
            AcceptButton = cmdOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cmdCancel;
            ClientSize = new Size(262, 107);
            Controls.Add(cmdCancel);
            Controls.Add(cmdOK);
            Controls.Add(txtShipping);
            Controls.Add(lblShipping);
            Controls.Add(chkOverride);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmShippingOverride";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Override Shipping";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
