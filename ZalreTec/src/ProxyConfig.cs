/*
 * Three radio buttons pick the proxy mode, and the typed properties read and write the controls
 * directly, so the controls are the only store of the values. The radio buttons and the
 * credentials check box share one CheckedChanged handler, which recomputes which inputs are
 * editable. Setting a property from code fires that same event, so enablement follows values that
 * the host loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalreTec
{
    /// <summary>
    /// Proxy choice on the options dialog: the system proxy, a custom http proxy with optional
    /// credentials, or none. The options form loads and saves the values; ProxyValid tells it
    /// whether OK may be enabled.
    /// </summary>
    public class ProxyConfig : UserControl
    {
        // Required by the Windows Form Designer
        private IContainer components = null;
        private RadioButton optUseSystemProxy;
        private RadioButton optUseCustomProxy;
        private RadioButton optDoNotUseProxy;
        private Label lblAddress;
        private TextBox txtAddress;
        private CheckBox chkRequiresCredentials;
        private Label lblUsername;
        private TextBox txtUsername;
        private Label lblPassword;
        private TextBox txtPassword;

        public ProxyConfig()
        {
            InitializeComponent();
            // Needed because the system-proxy button is checked before its handler is attached, so
            // without this call the address and credential boxes would start out enabled.
            EnableDisableControls();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Buttons in one container are exclusive, so setting one to true clears the other two;
        /// setting the checked one to false leaves none chosen.
        /// </summary>
        public bool UseSystemProxy
        {
            get { return optUseSystemProxy.Checked; }
            set { optUseSystemProxy.Checked = value; }
        }

        public bool UseCustomProxy
        {
            get { return optUseCustomProxy.Checked; }
            set { optUseCustomProxy.Checked = value; }
        }

        public bool DoNotUseProxy
        {
            get { return optDoNotUseProxy.Checked; }
            set { optDoNotUseProxy.Checked = value; }
        }

        /// <summary>
        /// Null while the box does not hold an absolute address.
        /// </summary>
        public Uri Address
        {
            get
            {
                Uri address;
                // The text is trimmed first; a bare host such as "proxy:8080" either fails to
                // parse or gets a non-http scheme, and ProxyValid rejects it either way.
                if (Uri.TryCreate(txtAddress.Text.Trim(), UriKind.Absolute, out address))
                    return address;
                return null;
            }
            set { txtAddress.Text = value == null ? "" : value.AbsoluteUri; }
        }

        public bool RequiresCredentials
        {
            get { return chkRequiresCredentials.Checked; }
            set { chkRequiresCredentials.Checked = value; }
        }

        public string Username
        {
            // Returned whatever the check box state is; the credential values survive being
            // unchecked.
            get { return txtUsername.Text; }
            set { txtUsername.Text = value; }
        }

        public string Password
        {
            get { return txtPassword.Text; }
            set { txtPassword.Text = value; }
        }

        /// <summary>
        /// A custom proxy needs an http address; the other choices are always valid.
        /// </summary>
        public bool ProxyValid
        {
            get
            {
                if (!UseCustomProxy)
                    return true;
                Uri address = Address;
                return address != null && address.Scheme == Uri.UriSchemeHttp;
            }
        }

        private void EnableDisableControls()
        {
            txtAddress.Enabled = optUseCustomProxy.Checked;
            chkRequiresCredentials.Enabled = optUseCustomProxy.Checked;
            // Disabling the check box keeps its Checked value, so the credentials come back when
            // the custom proxy is chosen again.
            txtUsername.Enabled = optUseCustomProxy.Checked && chkRequiresCredentials.Checked;
            txtPassword.Enabled = optUseCustomProxy.Checked && chkRequiresCredentials.Checked;
        }

        private void OptionChanged(object sender, EventArgs e)
        {
            // A radio change raises CheckedChanged twice, once for the cleared button and once for
            // the newly checked one; each call rebuilds the state from scratch.
            EnableDisableControls();
        }

        private void InitializeComponent()
        {
            optUseSystemProxy = new RadioButton();
            optUseCustomProxy = new RadioButton();
            optDoNotUseProxy = new RadioButton();
            lblAddress = new Label();
            txtAddress = new TextBox();
            chkRequiresCredentials = new CheckBox();
            lblUsername = new Label();
            txtUsername = new TextBox();
            lblPassword = new Label();
            txtPassword = new TextBox();
            SuspendLayout();
            //
            // optUseSystemProxy
            //
            optUseSystemProxy.AutoSize = true;
            optUseSystemProxy.Checked = true;
            optUseSystemProxy.Location = new Point(3, 3);
            optUseSystemProxy.Name = "optUseSystemProxy";
            optUseSystemProxy.Size = new Size(194, 17);
            optUseSystemProxy.TabIndex = 0;
            optUseSystemProxy.TabStop = true;
            optUseSystemProxy.Text = "Use the system (Internet Explorer) proxy";
            optUseSystemProxy.UseVisualStyleBackColor = true;
            optUseSystemProxy.CheckedChanged += new EventHandler(OptionChanged);
            //
            // optUseCustomProxy
            //
            optUseCustomProxy.AutoSize = true;
            optUseCustomProxy.Location = new Point(3, 26);
            optUseCustomProxy.Name = "optUseCustomProxy";
            optUseCustomProxy.Size = new Size(147, 17);
            optUseCustomProxy.TabIndex = 1;
            optUseCustomProxy.Text = "Use this proxy server:";
            optUseCustomProxy.UseVisualStyleBackColor = true;
            optUseCustomProxy.CheckedChanged += new EventHandler(OptionChanged);
            //
            // lblAddress
            //
            lblAddress.AutoSize = true;
            lblAddress.Location = new Point(22, 52);
            lblAddress.Name = "lblAddress";
            lblAddress.Size = new Size(48, 13);
            lblAddress.TabIndex = 2;
            lblAddress.Text = "Address:";
            //
            // txtAddress
            //
            txtAddress.Location = new Point(96, 49);
            txtAddress.Name = "txtAddress";
            txtAddress.Size = new Size(250, 20);
            txtAddress.TabIndex = 3;
            //
            // chkRequiresCredentials
            //
            chkRequiresCredentials.AutoSize = true;
            chkRequiresCredentials.Location = new Point(25, 75);
            chkRequiresCredentials.Name = "chkRequiresCredentials";
            chkRequiresCredentials.Size = new Size(214, 17);
            chkRequiresCredentials.TabIndex = 4;
            chkRequiresCredentials.Text = "Proxy requires a user name and password";
            chkRequiresCredentials.UseVisualStyleBackColor = true;
            chkRequiresCredentials.CheckedChanged += new EventHandler(OptionChanged);
            //
            // lblUsername
            //
            lblUsername.AutoSize = true;
            lblUsername.Location = new Point(40, 101);
            lblUsername.Name = "lblUsername";
            lblUsername.Size = new Size(61, 13);
            lblUsername.TabIndex = 5;
            lblUsername.Text = "User name:";
            //
            // txtUsername
            //
            txtUsername.Location = new Point(114, 98);
            txtUsername.Name = "txtUsername";
            txtUsername.Size = new Size(232, 20);
            txtUsername.TabIndex = 6;
            //
            // lblPassword
            //
            lblPassword.AutoSize = true;
            lblPassword.Location = new Point(40, 127);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new Size(56, 13);
            lblPassword.TabIndex = 7;
            lblPassword.Text = "Password:";
            //
            // txtPassword
            //
            txtPassword.Location = new Point(114, 124);
            txtPassword.Name = "txtPassword";
            txtPassword.Size = new Size(232, 20);
            txtPassword.TabIndex = 8;
            txtPassword.UseSystemPasswordChar = true;
            //
            // optDoNotUseProxy
            //
            optDoNotUseProxy.AutoSize = true;
            optDoNotUseProxy.Location = new Point(3, 150);
            optDoNotUseProxy.Name = "optDoNotUseProxy";
            optDoNotUseProxy.Size = new Size(118, 17);
            optDoNotUseProxy.TabIndex = 9;
            optDoNotUseProxy.Text = "Do not use a proxy";
            optDoNotUseProxy.UseVisualStyleBackColor = true;
            optDoNotUseProxy.CheckedChanged += new EventHandler(OptionChanged);
            //
            // ProxyConfig
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(optDoNotUseProxy);
            Controls.Add(txtPassword);
            Controls.Add(lblPassword);
            Controls.Add(txtUsername);
            Controls.Add(lblUsername);
            Controls.Add(chkRequiresCredentials);
            Controls.Add(txtAddress);
            Controls.Add(lblAddress);
            Controls.Add(optUseCustomProxy);
            Controls.Add(optUseSystemProxy);
            Name = "ProxyConfig";
            Size = new Size(360, 172);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
