/*
 * Both text boxes share one TextChanged handler that decides from the trimmed values whether OK is
 * enabled. OK starts disabled and returns DialogResult.OK. Enter maps to OK through AcceptButton
 * and Escape maps to Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalreTec
{
    /// <summary>
    /// Asks for a link name and address. OK is enabled once both are filled; the caller reads
    /// UrlName and Url after an OK result.
    /// </summary>
    public class frmAddURL : Form
    {
        // Required by the Windows Form Designer
        private IContainer components = null;
        private Label lblName;
        private Label lblUrl;
        private TextBox txtName;
        private TextBox txtUrl;
        private Button cmdOK;
        private Button cmdCancel;

        public frmAddURL()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        public string UrlName
        {
            get { return txtName.Text.Trim(); }
        }

        public string Url
        {
            get { return txtUrl.Text.Trim(); }
        }

        private void TextBoxTextChanged(object sender, EventArgs e)
        {
            // Blank input counts as empty after Trim, so "   " keeps OK off. Any non-blank text in
            // both boxes enables OK; the address format is not checked.
            cmdOK.Enabled = UrlName.Length > 0 && Url.Length > 0;
        }

        private void InitializeComponent()
        {
            lblName = new Label();
            lblUrl = new Label();
            txtName = new TextBox();
            txtUrl = new TextBox();
            cmdOK = new Button();
            cmdCancel = new Button();
            SuspendLayout();
            //
            // lblName
            //
            lblName.AutoSize = true;
            lblName.Location = new Point(12, 15);
            lblName.Name = "lblName";
            lblName.Size = new Size(38, 13);
            lblName.TabIndex = 0;
            lblName.Text = "Name:";
            //
            // txtName
            //
            txtName.Location = new Point(56, 12);
            txtName.Name = "txtName";
            txtName.Size = new Size(316, 20);
            txtName.TabIndex = 1;
            txtName.TextChanged += new EventHandler(TextBoxTextChanged);
            //
            // lblUrl
            //
            lblUrl.AutoSize = true;
            lblUrl.Location = new Point(12, 41);
            lblUrl.Name = "lblUrl";
            lblUrl.Size = new Size(32, 13);
            lblUrl.TabIndex = 2;
            lblUrl.Text = "URL:";
            //
            // txtUrl
            //
            txtUrl.Location = new Point(56, 38);
            txtUrl.Name = "txtUrl";
            txtUrl.Size = new Size(316, 20);
            txtUrl.TabIndex = 3;
            txtUrl.TextChanged += new EventHandler(TextBoxTextChanged);
            //
            // cmdOK
            //
            cmdOK.DialogResult = DialogResult.OK;
            cmdOK.Enabled = false;
            cmdOK.Location = new Point(216, 70);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new Size(75, 23);
            cmdOK.TabIndex = 4;
            cmdOK.Text = "OK";
            cmdOK.UseVisualStyleBackColor = true;
            //
            // cmdCancel
            //
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.Location = new Point(297, 70);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new Size(75, 23);
            cmdCancel.TabIndex = 5;
            cmdCancel.Text = "Cancel";
            cmdCancel.UseVisualStyleBackColor = true;
            //
            // frmAddURL
            //
            AcceptButton = cmdOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cmdCancel;
            ClientSize = new Size(384, 105);
            Controls.Add(cmdCancel);
            Controls.Add(cmdOK);
            Controls.Add(txtUrl);
            Controls.Add(lblUrl);
            Controls.Add(txtName);
            Controls.Add(lblName);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAddURL";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Add URL";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
