using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ZalreTec.Properties;

namespace ZalreTec
{
	public partial class frmAuctions : Form
	{
		private System.ComponentModel.IContainer components;
		private ToolTip ToolTip1;

		private bool mblnLoadFailed;
		private bool mblnLoading;
		private bool mblnInFormLoad;
		private DateTime nextUpdateCheck;
		private DateTime _lastExpirationWarningTime;
		private BidEntry bidEntry;
		private string currentBottomPaneMessage = "";
		private DateTime notificationChangeTime;
		private System.Media.SoundPlayer mSpAlertSoundPlayer;
		private System.Media.SoundPlayer mSpWinnerSoundPlayer;
		private frmAlerts alert;

		public frmAuctions(ItemCollectionController itemController, AccountController accountController)
		{
			_itemController = itemController;
			_accountController = accountController;

			InitializeComponent();

			// The recent-file items in the order of Settings.RecentFileLocations.
			mnuRecentFiles = new SortedList<int, ToolStripMenuItem>();
			mnuRecentFiles.Add(0, _mnuRecentFiles_0);
			mnuRecentFiles.Add(1, _mnuRecentFiles_1);
			mnuRecentFiles.Add(2, _mnuRecentFiles_2);
			mnuRecentFiles.Add(3, _mnuRecentFiles_3);
			mnuRecentFiles.Add(4, _mnuRecentFiles_4);

			// Row styles; fonts and the four user colours are set by ApplySettingsToControls.
			mStyleDefault = new DataGridViewCellStyle();
			mStylePending = new DataGridViewCellStyle();
			mStyleOutbid = new DataGridViewCellStyle();
			mStyleReserveNotMet = new DataGridViewCellStyle();
			mStyleHighBidder = new DataGridViewCellStyle();
			mStyleError = new DataGridViewCellStyle();
			mStyleAlert = new DataGridViewCellStyle();
			mStyleDefaultProminent = new DataGridViewCellStyle();
			mStylePendingProminent = new DataGridViewCellStyle();
			mStyleOutbidProminent = new DataGridViewCellStyle();
			mStyleReserveProminent = new DataGridViewCellStyle();
			mStyleHighBidderProminent = new DataGridViewCellStyle();
			mStyleErrorProminent = new DataGridViewCellStyle();
			mStyleAlertProminent = new DataGridViewCellStyle();
			SetStyleColor(mStyleDefault, mStyleDefaultProminent, SystemColors.Window);
			mStyleError.ForeColor = mStyleErrorProminent.ForeColor = Color.DarkRed;
			SetStyleColor(mStyleError, mStyleErrorProminent, Color.LightGray);
			SetStyleColor(mStyleAlert, mStyleAlertProminent, Color.LightSkyBlue);

			// Watches the computer clock for changes made outside the program (started in Form_Load).
			timeChangeDetectionWorker = new BackgroundWorker();
			timeChangeDetectionWorker.WorkerSupportsCancellation = true;
			timeChangeDetectionWorker.WorkerReportsProgress = true;
			timeChangeDetectionWorker.DoWork += new DoWorkEventHandler(timeChangeDetectionWorker_DoWork);
			timeChangeDetectionWorker.ProgressChanged += new ProgressChangedEventHandler(timeChangeDetectionWorker_ProgressChanged);

			_itemController.FileLoaded += mAuctions_FileLoaded;
			_itemController.Changed += mAuctions_Changed;
			_itemController.BidChanged += mAuctions_BidChanged;
			_itemController.AttemptingSnipe += mAuctions_AttemptingSnipe;
			_itemController.AttemptedSnipe += mAuctions_AttemptedSnipe;
			_itemController.Updated += mAuctions_UpdatedAuction;
			webBrowser.StatusTextChanged += new EventHandler(webBrowser_StatusTextChanged);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			// The controller outlives this form, so its events are unhooked here.
			_itemController.FileLoaded -= mAuctions_FileLoaded;
			_itemController.Changed -= mAuctions_Changed;
			_itemController.BidChanged -= mAuctions_BidChanged;
			_itemController.AttemptingSnipe -= mAuctions_AttemptingSnipe;
			_itemController.AttemptedSnipe -= mAuctions_AttemptedSnipe;
			_itemController.Updated -= mAuctions_UpdatedAuction;
			Settings.Default.PropertyChanged -= Default_PropertyChanged;
			base.Dispose(disposing);
		}

		#region Properties

		public bool LoadFailed
		{
			get { return mblnLoadFailed; }
		}

		public bool FileExitCalled { get; set; }

		public bool UserWantsLoginScreen { get; set; }

		public DataGridView AuctionGrid
		{
			get { return dgvAuctions; }
		}

		/// <summary>
		/// The first selected row, or null when nothing is selected.
		/// </summary>
		public AuctionsDataSet.AuctionRow SelectedAuction
		{
			get
			{
				if (dgvAuctions.SelectedRows.Count == 0)
					return null;
				DataRowView view = dgvAuctions.SelectedRows[0].DataBoundItem as DataRowView;
				return view == null ? null : view.Row as AuctionsDataSet.AuctionRow;
			}
		}

		public List<AuctionsDataSet.AuctionRow> SelectedAuctions
		{
			get
			{
				var selected = new List<AuctionsDataSet.AuctionRow>(dgvAuctions.SelectedRows.Count);
				foreach (DataGridViewRow row in dgvAuctions.SelectedRows)
				{
					DataRowView view = row.DataBoundItem as DataRowView;
					if (view != null && view.Row is AuctionsDataSet.AuctionRow)
						selected.Add((AuctionsDataSet.AuctionRow)view.Row);
				}
				return selected;
			}
		}

		public Color HighBidderColor
		{
			get { return mStyleHighBidder.BackColor; }
			set { SetStyleColor(mStyleHighBidder, mStyleHighBidderProminent, value); }
		}

		public Color BelowReserveColor
		{
			get { return mStyleReserveNotMet.BackColor; }
			set { SetStyleColor(mStyleReserveNotMet, mStyleReserveProminent, value); }
		}

		public Color OutBidColor
		{
			get { return mStyleOutbid.BackColor; }
			set { SetStyleColor(mStyleOutbid, mStyleOutbidProminent, value); }
		}

		public Color PendingBidColor
		{
			get { return mStylePending.BackColor; }
			set { SetStyleColor(mStylePending, mStylePendingProminent, value); }
		}

		private bool AuctionsTabIsOpen
		{
			get { return tcTabControl.SelectedTab == tpAuctions; }
		}

		/// <summary>
		/// The status bar message; tmrClock_Timer clears it after ten seconds.
		/// </summary>
		private string BottomPaneNotification
		{
			get { return tsslNotification.Text ?? ""; }
			set { tsslNotification.Text = value; }
		}

		private DataGridViewColumn LastVisibleColumn
		{
			// Mono's Columns.GetLastColumn finds none, so the last in display order is looked up here.
			get { return dgvAuctions.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).LastOrDefault(); }
		}

		private frmMassAddEbay MassAdd
		{
			get
			{
				if (_massAdd == null || _massAdd.IsDisposed)
					_massAdd = new frmMassAddEbay();
				return _massAdd;
			}
		}

		private frmAlerts Alert
		{
			get
			{
				if (alert == null || alert.IsDisposed)
				{
					alert = new frmAlerts();
					alert.Owner = this;
				}
				return alert;
			}
		}

		#endregion

		#region Public Methods

		public void ApplySettingsToControls()
		{
			try
			{
				if (Settings.Default.GridFont != null)
				{
					dgvAuctions.Font = Settings.Default.GridFont;
					mStyleDefault.Font = mStylePending.Font = mStyleOutbid.Font = mStyleReserveNotMet.Font
						= mStyleHighBidder.Font = mStyleError.Font = mStyleAlert.Font = Settings.Default.GridFont;
					Font boldFont = new Font(Settings.Default.GridFont, FontStyle.Bold);
					mStyleDefaultProminent.Font = mStylePendingProminent.Font = mStyleOutbidProminent.Font = mStyleReserveProminent.Font
						= mStyleHighBidderProminent.Font = mStyleErrorProminent.Font = mStyleAlertProminent.Font = boldFont;
					// Mono draws no text in a row lower than the font's height and 5 px.
					dgvAuctions.RowTemplate.Height = boldFont.Height + 5;
					foreach (DataGridViewRow row in dgvAuctions.Rows)
						row.Height = dgvAuctions.RowTemplate.Height;
				}

				HighBidderColor = Settings.Default.HighBidderColor;
				BelowReserveColor = Settings.Default.BelowReserveColor;
				OutBidColor = Settings.Default.OutBidColor;
				PendingBidColor = Settings.Default.PendingBidColor;

				mSpAlertSoundPlayer = CreateSoundPlayer(Settings.Default.BidChangeSoundFile);
				mSpWinnerSoundPlayer = CreateSoundPlayer(Settings.Default.AuctionWinnerSoundFile);

				ApplyColumnSettings();
				dgvAuctions.AutoSizeColumnsMode = Settings.Default.AutoResizeColumns
					? DataGridViewAutoSizeColumnsMode.DisplayedCells : DataGridViewAutoSizeColumnsMode.None;

				// Filter: 1 = all, 2 = open, 3 = closed (see optShow*_Click)
				mblnLoading = true;
				RadioButton filterOption = Settings.Default.Filter == 2 ? optShowOpen : Settings.Default.Filter == 3 ? optShowClosed : optShowAll;
				filterOption.Checked = true;
				mblnLoading = false;
				if (filterOption == optShowOpen)
					optShowOpen_Click(filterOption, EventArgs.Empty);
				else if (filterOption == optShowClosed)
					optShowClosed_Click(filterOption, EventArgs.Empty);
				else
					optShowAll_Click(filterOption, EventArgs.Empty);

				PopulateRecentlyUsedFiles();

				// Tools > URLs: the item text is the link's name, its Tag the address
				mnuToolsURLs.DropDownItems.Clear();
				foreach (DictionaryEntry url in SettingsManager.UrlsSetting)
				{
					ToolStripMenuItem urlItem = new ToolStripMenuItem((string)url.Key);
					urlItem.Tag = url.Value;
					mnuToolsURLs.DropDownItems.Add(urlItem);
				}
				mnuToolsURLs.Enabled = mnuToolsURLs.DropDownItems.Count > 0;

				// The address list: "url - title" at the index of the url in BrowserHistory (see webBrowser_Navigated)
				cboAddress.Items.Clear();
				foreach (string url in Settings.Default.BrowserHistory)
					cboAddress.Items.Add(url + " - " + Settings.Default.BrowserHistoryTitles[url]);

				UpdateAllItemRows();
			}
			catch (Exception ex)
			{
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
			}
		}

		/// <summary>
		/// Stores the grid layout in Settings.AuctionColumnsSettings, one entry a column in the
		/// AuctionColumnsSettingsDefault format "displayIndex,columnName,visible,columnIndex".
		/// </summary>
		public void SaveColumnSettings()
		{
			try
			{
				StringCollection columns = new StringCollection();
				foreach (DataGridViewColumn col in dgvAuctions.Columns)
					columns.Add(col.DisplayIndex.ToString("00") + "," + col.Name + "," + col.Visible + "," + col.Index);
				Settings.Default.AuctionColumnsSettings = columns;
			}
			catch (Exception ex)
			{
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
			}
		}

		public void NotifyUser(NotifyMethod method, string message)
		{
			if ((method & NotifyMethod.MessageBox) != 0)
				MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			if ((method & NotifyMethod.AlertForm) != 0)
			{
				Alert.AddAlert(message);
				DisplayAlert();
			}
			if ((method & NotifyMethod.BottomPane) != 0)
				BottomPaneNotification = message;
		}

		public void OpenWebPageWithInternalBrowser(Uri url)
		{
			tcTabControl.SelectedTab = tpBrowser;
			webBrowser.Navigate(url);
		}

		/// <summary>
		/// Refreshes every item of the list (refresh button, F5, tray menu and the refresh countdown).
		/// </summary>
		internal void cmdRefresh_Click(object sender, EventArgs e)
		{
			// The countdown starts again from the refresh.
			ModMain.glngRefreshCount = 0;
			cmdRefresh_Click_strTime = TimeSynchronizer.ComputerTime;
			RefreshStart = cmdRefresh_Click_strTime;
			try
			{
				Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Refreshing all items", LogCategory.ItemRefresh);
				_itemController.BeginUpdate("mainUpdate");
			}
			catch (Exception ex)
			{
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
				NotifyUser(NotifyMethod.BottomPane, "Could not refresh the items, please try again later");
			}
		}

		#endregion

		#region Private Methods

		private void mnuActionRowUpdate_Click(object sender, EventArgs e)
		{
			try
			{
				List<AuctionsDataSet.AuctionRow> selected = SelectedAuctions;
				if (selected.Count == 0)
					return;
				Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Refreshing " + selected.Count + " selected item(s)", LogCategory.ItemRefresh);
				_itemController.BeginUpdate(selected, "rowUpdate");
			}
			catch (Exception ex)
			{
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
				NotifyUser(NotifyMethod.BottomPane, "Could not update the selected items, please try again later");
			}
		}

		private void RaiseAlert2(string message, AuctionsDataSet.AuctionRow auction)
		{
			if (auction != null)
			{
				auction.AlertRaised = true;
				UpdateAllItemRows();
			}
			NotifyUser(NotifyMethod.AlertForm, message);
		}

		private bool LoadFile(string path)
		{
			try
			{
				Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Loading auctions file " + path, LogCategory.ItemsToDriveDal);
				if (_itemController.Load(path) == null)
				{
					NotifyUser(NotifyMethod.MessageBox, "The file " + path + " could not be opened");
					return false;
				}
				// The grid is bound to the new list; FileLoaded has redone caption and recent files.
				UpdateBinding();
				EnableDisableRowOptions();
				return true;
			}
			catch (Exception ex)
			{
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
				return false;
			}
		}

		/// <summary>
		/// Shows the columns as Settings.AuctionColumnsSettings (or the default layout) lists them;
		/// the last visible column fills the grid.
		/// </summary>
		private void ApplyColumnSettings()
		{
			StringCollection columns = Settings.Default.AuctionColumnsSettings;
			if (columns == null || columns.Count == 0)
				columns = Settings.Default.AuctionColumnsSettingsDefault;
			if (columns == null)
				return;

			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAuctions));
			string[] sortedColumns = new string[columns.Count];
			columns.CopyTo(sortedColumns, 0);
			Array.Sort(sortedColumns);
			foreach (string entry in sortedColumns)
			{
				string[] fields = entry.Split(',');
				int colIndex = int.Parse(fields[3]);
				if (colIndex < 0 || colIndex >= dgvAuctions.Columns.Count)
					continue;
				DataGridViewColumn col = dgvAuctions.Columns[colIndex];
				// A column that filled the grid goes back to its designed width.
				if (col.AutoSizeMode == DataGridViewAutoSizeColumnMode.Fill)
					col.Width = (int)resources.GetObject(col.Name + ".Width");
				col.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
				col.DisplayIndex = Math.Min(int.Parse(fields[0]), dgvAuctions.Columns.Count - 1);
				col.Visible = bool.Parse(fields[2]);
			}
			FillGridWithLastVisibleColumn();

			// View > Displayed Columns and the grid's own menu: one check item a column
			DisplayedColumnsDropDown.Items.Clear();
			foreach (DataGridViewColumn col in dgvAuctions.Columns)
			{
				ToolStripMenuItem columnItem = new ToolStripMenuItem(col.HeaderText);
				columnItem.Tag = col;
				columnItem.Checked = col.Visible;
				columnItem.CheckOnClick = true;
				columnItem.CheckedChanged += new EventHandler(DisplayedColumnItem_CheckedChanged);
				DisplayedColumnsDropDown.Items.Add(columnItem);
			}
		}

		private void DisplayedColumnItem_CheckedChanged(object sender, EventArgs e)
		{
			ToolStripMenuItem columnItem = (ToolStripMenuItem)sender;
			DataGridViewColumn col = (DataGridViewColumn)columnItem.Tag;
			foreach (DataGridViewColumn eachCol in dgvAuctions.Columns)
				eachCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
			col.Visible = columnItem.Checked;
			FillGridWithLastVisibleColumn();
			SaveColumnSettings();
		}

		/// <summary>
		/// The last visible column fills the grid; it keeps its width where the columns overflow it.
		/// </summary>
		private void FillGridWithLastVisibleColumn()
		{
			DataGridViewColumn lastColumn = LastVisibleColumn;
			if (lastColumn == null)
				return;
			lastColumn.MinimumWidth = lastColumn.Width;
			lastColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		}

		/// <summary>
		/// Sets a row state's colour on its plain and prominent styles; the selected rows show it a
		/// shade darker.
		/// </summary>
		private void SetStyleColor(DataGridViewCellStyle plain, DataGridViewCellStyle prominent, Color color)
		{
			Color selection = Color.FromArgb(color.R * 3 / 4, color.G * 3 / 4, color.B * 3 / 4);
			plain.BackColor = prominent.BackColor = color;
			plain.SelectionBackColor = prominent.SelectionBackColor = selection;
			plain.SelectionForeColor = prominent.SelectionForeColor = plain.ForeColor.IsEmpty ? SystemColors.ControlText : plain.ForeColor;
			if (dgvAuctions != null)
				dgvAuctions.Invalidate();
		}

		private static SoundPlayer CreateSoundPlayer(Uri soundFile)
		{
			if (soundFile == null || !soundFile.IsAbsoluteUri || !System.IO.File.Exists(soundFile.LocalPath))
				return null;
			// Loaded here once: otherwise Play() loads it on a pool thread, where under Mono two
			// alerts in a row race over the half-loaded sound and the error ends the program.
			SoundPlayer player = new SoundPlayer(soundFile.LocalPath);
			player.Load();
			return player;
		}

		/// <summary>
		/// Runs until cancelled; reports a change of the computer clock (the clock moving by more than
		/// two seconds more or less than the time that really passed).
		/// </summary>
		private void timeChangeDetectionWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker worker = (BackgroundWorker)sender;
			Stopwatch elapsed = Stopwatch.StartNew();
			DateTime lastTime = TimeSynchronizer.ComputerTime;
			while (!worker.CancellationPending)
			{
				Thread.Sleep(1000);
				DateTime now = TimeSynchronizer.ComputerTime;
				double change = now.Subtract(lastTime).TotalSeconds - elapsed.Elapsed.TotalSeconds;
				elapsed.Restart();
				lastTime = now;
				if (Math.Abs(change) > 2)
					worker.ReportProgress(0, change);
			}
			e.Cancel = true;
		}

		/// <summary>
		/// The new computer time is taken as correct: the offset to eBay's clock is measured again
		/// on the next refresh tick.
		/// </summary>
		private void timeChangeDetectionWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Computer clock changed by " + ((double)e.UserState).ToString("0") + " seconds, re-synchronizing with eBay", LogCategory.TimeSynch);
			ModMain.gdatNextReSynch = TimeSynchronizer.ComputerTime;
		}

		#endregion
	}
}
