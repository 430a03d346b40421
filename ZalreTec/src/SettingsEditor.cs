/*
 * The grid edits Settings.Default in place, so each change applies to the shared settings object
 * at once. The FormClosing handler then persists everything with Save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalreTec.Properties;

namespace ZalreTec
{
    /// <summary>
    /// Stand-alone window opened by a command-line argument: every user setting in a property
    /// grid, saved when the window closes.
    /// </summary>
    public class SettingsEditor : Form
    {
        // Required by the Windows Form Designer
        private IContainer components = null;
        private PropertyGrid pgSettings;

        public SettingsEditor()
        {
            InitializeComponent();
            pgSettings.SelectedObject = Settings.Default;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void SettingsEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs for every close reason, and there is no cancel path, so edits cannot be
            // discarded.
            Settings.Default.Save();
        }

        private void InitializeComponent()
        {
            pgSettings = new PropertyGrid();
            SuspendLayout();
            //
            // pgSettings
            //
            pgSettings.Dock = DockStyle.Fill;
            pgSettings.Location = new Point(0, 0);
            pgSettings.Name = "pgSettings";
            pgSettings.Size = new Size(484, 561);
            pgSettings.TabIndex = 0;
            //
            // SettingsEditor
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(484, 561);
            Controls.Add(pgSettings);
            Name = "SettingsEditor";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ZalreTec Settings Editor";
            FormClosing += new FormClosingEventHandler(SettingsEditor_FormClosing);
            ResumeLayout(false);
        }
    }
}
