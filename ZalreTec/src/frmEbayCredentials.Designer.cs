namespace ZalreTec
{
    partial class frmEbayCredentials
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEbayCredentials));
            this.lblEbayIdPrompt = new System.Windows.Forms.Label();
            this.lblEbayPasswordPrompt = new System.Windows.Forms.Label();
            this.lblVerifyPasswordPrompt = new System.Windows.Forms.Label();
            this.chkDefaultEbayID = new System.Windows.Forms.CheckBox();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtVerifyPassword = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnTestSignIn = new System.Windows.Forms.Button();
            this.lblWarning = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblEbayIdPrompt
            // 
            this.lblEbayIdPrompt.AutoSize = true;
            this.lblEbayIdPrompt.Location = new System.Drawing.Point(21, 16);
            this.lblEbayIdPrompt.Name = "lblEbayIdPrompt";
            this.lblEbayIdPrompt.Size = new System.Drawing.Size(73, 13);
            this.lblEbayIdPrompt.TabIndex = 0;
            this.lblEbayIdPrompt.Text = "eBay User ID:";
            // 
            // lblEbayPasswordPrompt
            // 
            this.lblEbayPasswordPrompt.AutoSize = true;
            this.lblEbayPasswordPrompt.Location = new System.Drawing.Point(38, 48);
            this.lblEbayPasswordPrompt.Name = "lblEbayPasswordPrompt";
            this.lblEbayPasswordPrompt.Size = new System.Drawing.Size(56, 13);
            this.lblEbayPasswordPrompt.TabIndex = 1;
            this.lblEbayPasswordPrompt.Text = "Password:";
            // 
            // lblVerifyPasswordPrompt
            // 
            this.lblVerifyPasswordPrompt.AutoSize = true;
            this.lblVerifyPasswordPrompt.Location = new System.Drawing.Point(9, 78);
            this.lblVerifyPasswordPrompt.Name = "lblVerifyPasswordPrompt";
            this.lblVerifyPasswordPrompt.Size = new System.Drawing.Size(85, 13);
            this.lblVerifyPasswordPrompt.TabIndex = 2;
            this.lblVerifyPasswordPrompt.Text = "Verify Password:";
            // 
            // chkDefaultEbayID
            // 
            this.chkDefaultEbayID.AutoSize = true;
            this.chkDefaultEbayID.Location = new System.Drawing.Point(100, 101);
            this.chkDefaultEbayID.Name = "chkDefaultEbayID";
            this.chkDefaultEbayID.Size = new System.Drawing.Size(101, 17);
            this.chkDefaultEbayID.TabIndex = 3;
            this.chkDefaultEbayID.Text = "Default eBay ID";
            this.chkDefaultEbayID.UseVisualStyleBackColor = true;
            // 
            // txtUserId
            // 
            this.txtUserId.Location = new System.Drawing.Point(100, 13);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(249, 20);
            this.txtUserId.TabIndex = 4;
            this.txtUserId.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(100, 45);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(249, 20);
            this.txtPassword.TabIndex = 5;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // txtVerifyPassword
            // 
            this.txtVerifyPassword.Location = new System.Drawing.Point(100, 75);
            this.txtVerifyPassword.Name = "txtVerifyPassword";
            this.txtVerifyPassword.Size = new System.Drawing.Size(249, 20);
            this.txtVerifyPassword.TabIndex = 6;
            this.txtVerifyPassword.UseSystemPasswordChar = true;
            this.txtVerifyPassword.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(12, 146);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(93, 146);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnTestSignIn
            // 
            this.btnTestSignIn.Enabled = false;
            this.btnTestSignIn.Location = new System.Drawing.Point(248, 146);
            this.btnTestSignIn.Name = "btnTestSignIn";
            this.btnTestSignIn.Size = new System.Drawing.Size(101, 23);
            this.btnTestSignIn.TabIndex = 9;
            this.btnTestSignIn.Text = "Test eBay sign in";
            this.btnTestSignIn.UseVisualStyleBackColor = true;
            this.btnTestSignIn.Click += new System.EventHandler(this.btnTestSignIn_Click);
            // 
            // lblWarning
            // 
            this.lblWarning.AutoSize = true;
            this.lblWarning.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblWarning.Location = new System.Drawing.Point(13, 127);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(235, 13);
            this.lblWarning.TabIndex = 10;
            this.lblWarning.Text = "Please enter both eBay username and password";
            // 
            // frmEbayCredentials
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 181);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.btnTestSignIn);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtVerifyPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtUserId);
            this.Controls.Add(this.chkDefaultEbayID);
            this.Controls.Add(this.lblVerifyPasswordPrompt);
            this.Controls.Add(this.lblEbayPasswordPrompt);
            this.Controls.Add(this.lblEbayIdPrompt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEbayCredentials";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Enter eBay Credentials";
            this.Load += new System.EventHandler(this.frmEbayCredentials_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblEbayIdPrompt;
        private System.Windows.Forms.Label lblEbayPasswordPrompt;
        private System.Windows.Forms.Label lblVerifyPasswordPrompt;
        private System.Windows.Forms.CheckBox chkDefaultEbayID;
        private System.Windows.Forms.TextBox txtUserId;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtVerifyPassword;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnTestSignIn;
        private System.Windows.Forms.Label lblWarning;
    }
}
