/*
 * The ListView is the only store of alerts. The constructor fills it from the file, AddAlert
 * inserts new rows at the top, and Save rewrites the file from the rows. Hiding instead of closing
 * keeps this instance alive, so AddAlert calls still land on the same list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ZalreTec.Properties;

namespace ZalreTec
{
	/// <summary>
	/// Lists the alerts raised on bid changes (Tools > View Alerts). Closing only hides it; the list
	/// is kept across runs in Alerts.txt in the data directory, one "time TAB message" line an alert.
	/// </summary>
	public class frmAlerts : Form
	{
		private System.ComponentModel.IContainer components = null;
		private ListView lvwAlerts;
		private ColumnHeader TimeColumn;
		private ColumnHeader MessageColumn;
		private Button cmdClear;
		private Button cmdClose;

		public frmAlerts()
		{
			InitializeComponent();
			LoadAlerts();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private static string AlertsFilePath
		{
			// Joined by plain concatenation, so LocalPath must end in a directory separator.
			get { return Settings.Default.SentryDataDirectory.LocalPath + "Alerts.txt"; }
		}

		public void AddAlert(string message)
		{
			// Line breaks are removed so each alert stays on one file line: "a\r\nb" becomes "a
			// b".
			AddAlertItem(TimeSynchronizer.ComputerTime.ToString("G"), message.Replace("\r", "").Replace("\n", " "));
		}

		public void Save()
		{
			try
			{
				// Passing false overwrites the whole file. A failure is only logged, so just this
				// save is lost.
				using (StreamWriter writer = new StreamWriter(AlertsFilePath, false))
				{
					foreach (ListViewItem item in lvwAlerts.Items)
						writer.WriteLine(item.Text + "\t" + item.SubItems[1].Text);
				}
			}
			catch (Exception ex)
			{
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
			}
		}

		private void LoadAlerts()
		{
			try
			{
				if (!File.Exists(AlertsFilePath))
					return;
				foreach (string line in File.ReadAllLines(AlertsFilePath))
				{
					int tab = line.IndexOf('\t');
					// The split is on the first tab: "1/2 3:04\tBid raised" gives time "1/2 3:04"
					// and message "Bid raised". Lines with no tab or with an empty time are
					// skipped.
					if (tab > 0)
						AddAlertItem(line.Substring(0, tab), line.Substring(tab + 1));
				}
			}
			catch (Exception ex)
			{
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
			}
		}

		private void AddAlertItem(string time, string message)
		{
			ListViewItem item = new ListViewItem(time);
			item.SubItems.Add(message);
			lvwAlerts.Items.Insert(0, item);
		}

		private void cmdClear_Click(object sender, EventArgs e)
		{
			// Only the list is emptied; the file changes on the next Save.
			lvwAlerts.Items.Clear();
		}

		private void cmdClose_Click(object sender, EventArgs e)
		{
			Hide();
		}

		private void frmAlerts_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Kept alive so the alerts raised later join the same list.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				// Other close reasons, such as application exit, let the form really close.
				e.Cancel = true;
				Hide();
			}
		}

		private void InitializeComponent()
		{
			this.lvwAlerts = new ListView();
			this.TimeColumn = new ColumnHeader();
			this.MessageColumn = new ColumnHeader();
			this.cmdClear = new Button();
			this.cmdClose = new Button();
			this.SuspendLayout();
			// 
			// lvwAlerts
			// 
			this.lvwAlerts.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.lvwAlerts.Columns.AddRange(new ColumnHeader[] { this.TimeColumn, this.MessageColumn });
			this.lvwAlerts.FullRowSelect = true;
			this.lvwAlerts.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.lvwAlerts.Location = new Point(12, 12);
			this.lvwAlerts.Name = "lvwAlerts";
			this.lvwAlerts.Size = new Size(560, 300);
			this.lvwAlerts.TabIndex = 0;
			this.lvwAlerts.UseCompatibleStateImageBehavior = false;
			this.lvwAlerts.View = View.Details;
			// 
			// TimeColumn
			// 
			this.TimeColumn.Text = "Time";
			this.TimeColumn.Width = 140;
			// 
			// MessageColumn
			// 
			this.MessageColumn.Text = "Alert";
			this.MessageColumn.Width = 400;
			// 
			// cmdClear
			// 
			this.cmdClear.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.cmdClear.Location = new Point(416, 322);
			this.cmdClear.Name = "cmdClear";
			this.cmdClear.Size = new Size(75, 23);
			this.cmdClear.TabIndex = 1;
			this.cmdClear.Text = "C&lear";
			this.cmdClear.UseVisualStyleBackColor = true;
			this.cmdClear.Click += new EventHandler(this.cmdClear_Click);
			// 
			// cmdClose
			// 
			this.cmdClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.cmdClose.DialogResult = DialogResult.Cancel;
			this.cmdClose.Location = new Point(497, 322);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new Size(75, 23);
			this.cmdClose.TabIndex = 2;
			this.cmdClose.Text = "&Close";
			this.cmdClose.UseVisualStyleBackColor = true;
			this.cmdClose.Click += new EventHandler(this.cmdClose_Click);
			// 
			// frmAlerts
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cmdClose;
			this.ClientSize = new Size(584, 357);
			this.Controls.Add(this.cmdClose);
			this.Controls.Add(this.cmdClear);
			this.Controls.Add(this.lvwAlerts);
			this.MinimizeBox = false;
			this.Name = "frmAlerts";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Alerts";
			this.FormClosing += new FormClosingEventHandler(this.frmAlerts_FormClosing);
			this.ResumeLayout(false);
		}
	}
}
