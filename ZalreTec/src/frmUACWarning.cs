/*
 * A fixed-size dialog that shows images and text explaining how to approve a UAC prompt while the
 * program updates; its only action is closing when OK is clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalreTec
{
    [DefaultEvent("Load")]
    public class frmUACWarning : Form
    {
        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;
        private Button cmdOK;
        private Label Label3;
        private PictureBox Image2;
        private Label Label2;
        private Label Label1;
        private PictureBox Image1;
        public ToolTip ToolTip1 = null;

        public frmUACWarning()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void cmdOK_Click(object eventSender, EventArgs eventArgs)
        {
            Close();
        }

        /// <summary>
        /// OK is set as AcceptButton, but no CancelButton is assigned, so Escape does not close
        /// this dialog.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmUACWarning));
            ToolTip1 = new ToolTip(components);
            cmdOK = new Button();
            Label3 = new Label();
            Image2 = new PictureBox();
            Label2 = new Label();
            Label1 = new Label();
            Image1 = new PictureBox();
            ((ISupportInitialize)Image2).BeginInit();
            ((ISupportInitialize)Image1).BeginInit();
            SuspendLayout();
            //
            // cmdOK
            //
            cmdOK.BackColor = SystemColors.Control;
            cmdOK.Cursor = Cursors.Default;
            cmdOK.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmdOK.ForeColor = SystemColors.ControlText;
            cmdOK.Location = new Point(392, 428);
            cmdOK.Name = "cmdOK";
            cmdOK.RightToLeft = RightToLeft.No;
            cmdOK.Size = new Size(69, 25);
            cmdOK.TabIndex = 0;
            cmdOK.Text = "OK";
            cmdOK.UseVisualStyleBackColor = false;
            cmdOK.Click += new EventHandler(cmdOK_Click);
            //
            // Label3
            //
            Label3.BackColor = SystemColors.Control;
            Label3.Cursor = Cursors.Default;
            Label3.FlatStyle = FlatStyle.System;
            Label3.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label3.ForeColor = SystemColors.ControlText;
            Label3.Location = new Point(16, 424);
            Label3.Name = "Label3";
            Label3.RightToLeft = RightToLeft.No;
            Label3.Size = new Size(373, 33);
            Label3.TabIndex = 3;
            Label3.Text = "You may need to click in the Windows Taskbar before the UAC screen is displayed (see Taskbar image above).";
            //
            // Image2
            //
            Image2.BorderStyle = BorderStyle.Fixed3D;
            Image2.Image = (Image)resources.GetObject("Image2.Image");
            Image2.Location = new Point(72, 380);
            Image2.Name = "Image2";
            Image2.Size = new Size(332, 32);
            Image2.TabIndex = 4;
            Image2.TabStop = false;
            //
            // Label2
            //
            Label2.BackColor = SystemColors.Control;
            Label2.Cursor = Cursors.Default;
            Label2.FlatStyle = FlatStyle.System;
            Label2.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label2.ForeColor = SystemColors.ControlText;
            Label2.Location = new Point(16, 336);
            Label2.Name = "Label2";
            Label2.RightToLeft = RightToLeft.No;
            Label2.Size = new Size(449, 33);
            Label2.TabIndex = 2;
            Label2.Text = "If you see a screen like the one above you will need to click its \"Continue\" button in order for ZalreTec to be updated.";
            //
            // Label1
            //
            Label1.BackColor = SystemColors.Control;
            Label1.Cursor = Cursors.Default;
            Label1.FlatStyle = FlatStyle.System;
            Label1.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label1.ForeColor = SystemColors.ControlText;
            Label1.Location = new Point(16, 12);
            Label1.Name = "Label1";
            Label1.RightToLeft = RightToLeft.No;
            Label1.Size = new Size(437, 69);
            Label1.TabIndex = 1;
            Label1.Text = resources.GetString("Label1.Text");
            //
            // Image1
            //
            Image1.BorderStyle = BorderStyle.Fixed3D;
            Image1.Image = (Image)resources.GetObject("Image1.Image");
            Image1.Location = new Point(16, 84);
            Image1.Name = "Image1";
            Image1.Size = new Size(436, 239);
            Image1.TabIndex = 5;
            Image1.TabStop = false;
            //
            // frmUACWarning
            //
            AcceptButton = cmdOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(472, 464);
            Controls.Add(cmdOK);
            Controls.Add(Label3);
            Controls.Add(Image2);
            Controls.Add(Label2);
            Controls.Add(Label1);
            Controls.Add(Image1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmUACWarning";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Vista UAC Reminder";
            ((ISupportInitialize)Image2).EndInit();
            ((ISupportInitialize)Image1).EndInit();
            ResumeLayout(false);
        }
    }
}
