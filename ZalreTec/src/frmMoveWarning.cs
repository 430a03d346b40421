/*
 * Modal confirmation whose answer is left in the shared ModMain.gblnMoveConfirmed flag rather than
 * in DialogResult; the caller reads that flag after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalreTec
{
    /// <summary>
    /// Warns before moving an item that is winning its bid group. The caller sets
    /// ModMain.gblnMoveConfirmed before showing it; Abort clears it.
    /// </summary>
    public class frmMoveWarning : Form
    {
        // Required by the Windows Form Designer
        private IContainer components = null;
        private Label lblMessage;
        private Button cmdContinue;
        private Button cmdAbort;

        public frmMoveWarning()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void cmdContinue_Click(object sender, EventArgs e)
        {
            ModMain.gblnMoveConfirmed = true;
            Close();
        }

        private void cmdAbort_Click(object sender, EventArgs e)
        {
            ModMain.gblnMoveConfirmed = false;
            Close();
        }

        /// <summary>
        /// Abort is both AcceptButton and CancelButton and there is no control box, so Esc runs
        /// cmdAbort_Click and clears the flag.
        /// </summary>
        private void InitializeComponent()
        {
            lblMessage = new Label();
            cmdContinue = new Button();
            cmdAbort = new Button();
            SuspendLayout();
            //
            // lblMessage
            //
            lblMessage.Location = new Point(12, 12);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new Size(340, 68);
            lblMessage.TabIndex = 0;
            lblMessage.Text = "At least one of the items you are moving is currently winning its bid group. " +
                              "Once it is moved, the other items of that group in this list are no longer held " +
                              "back by it and their snipes may be placed." +
                              Environment.NewLine + Environment.NewLine + "Do you want to continue with the move?";
            //
            // cmdContinue
            //
            cmdContinue.Location = new Point(196, 88);
            cmdContinue.Name = "cmdContinue";
            cmdContinue.Size = new Size(75, 23);
            cmdContinue.TabIndex = 1;
            cmdContinue.Text = "&Continue";
            cmdContinue.UseVisualStyleBackColor = true;
            cmdContinue.Click += new EventHandler(cmdContinue_Click);
            //
            // cmdAbort
            //
            cmdAbort.Location = new Point(277, 88);
            cmdAbort.Name = "cmdAbort";
            cmdAbort.Size = new Size(75, 23);
            cmdAbort.TabIndex = 2;
            cmdAbort.Text = "&Abort";
            cmdAbort.UseVisualStyleBackColor = true;
            cmdAbort.Click += new EventHandler(cmdAbort_Click);
            //
            // frmMoveWarning
            //
            AcceptButton = cmdAbort;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cmdAbort;
            ClientSize = new Size(364, 123);
            ControlBox = false;
            Controls.Add(cmdAbort);
            Controls.Add(cmdContinue);
            Controls.Add(lblMessage);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmMoveWarning";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Bid Group Warning";
            ResumeLayout(false);
        }
    }
}
