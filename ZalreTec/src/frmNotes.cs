/*
 * Edits one auction row's notes. The constructor loads row.Notes into the box, OK writes the
 * flattened text back into that same row, and Cancel leaves the row unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalreTec
{
    /// <summary>
    /// Edits the notes of one auction row. OK writes the text to the row and returns OK; the
    /// caller saves the list.
    /// </summary>
    public class frmNotes : Form
    {
        private readonly AuctionsDataSet.AuctionRow _row;

        // Required by the Windows Form Designer
        private IContainer components = null;
        private TextBox txtNotes;
        private Button cmdOK;
        private Button cmdCancel;

        public frmNotes(AuctionsDataSet.AuctionRow row)
        {
            InitializeComponent();
            _row = row;
            Text = "Notes - Item " + row.Number;
            txtNotes.Text = row.Notes;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Example: " first\r\nsecond\n" becomes " first second " after the replacements and "first
        /// second" after Trim.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            // The list file holds one item a line, so a note keeps no line break.
            _row.Notes = txtNotes.Text.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ').Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            txtNotes = new TextBox();
            cmdOK = new Button();
            cmdCancel = new Button();
            SuspendLayout();
            //
            // txtNotes
            //
            txtNotes.Location = new Point(12, 12);
            // The list file keeps 250 characters of notes.
            txtNotes.MaxLength = 250;
            txtNotes.Multiline = true;
            txtNotes.Name = "txtNotes";
            txtNotes.ScrollBars = ScrollBars.Vertical;
            txtNotes.Size = new Size(360, 120);
            txtNotes.TabIndex = 0;
            //
            // cmdOK
            //
            cmdOK.Location = new Point(216, 142);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new Size(75, 23);
            cmdOK.TabIndex = 1;
            cmdOK.Text = "OK";
            cmdOK.UseVisualStyleBackColor = true;
            cmdOK.Click += new EventHandler(cmdOK_Click);
            //
            // cmdCancel
            //
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.Location = new Point(297, 142);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new Size(75, 23);
            cmdCancel.TabIndex = 2;
            cmdCancel.Text = "Cancel";
            cmdCancel.UseVisualStyleBackColor = true;
            //
            // frmNotes
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cmdCancel;
            ClientSize = new Size(384, 177);
            Controls.Add(cmdCancel);
            Controls.Add(cmdOK);
            Controls.Add(txtNotes);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmNotes";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Notes";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
