using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using ZalreTec.Properties;

namespace ZalreTec.Tests
{
    /// <summary>
    /// Maintenance, options and help (jobs 40-47). The stand-in user maintuser belongs to these
    /// tests. Every test puts the settings back as it found them.
    /// </summary>
    public class MaintenanceTests
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        internal static T Get<T>(object form, string name) => (T)form.GetType().GetField(name, Members).GetValue(form);

        internal static void Call(object form, string name, params object[] args) =>
            form.GetType().GetMethod(name, Members, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(form, args);

        static readonly List<Timer> pending = new List<Timer>();

        /// <summary>Runs the action, then stops its dialog answers, closes the forms it left open and puts every setting back.</summary>
        internal static void KeepingSettings(Action action)
        {
            Assert.True(Harness.Port > 0); // the settings kept are the ones the harness sets
            var saved = Settings.Default.Properties.Cast<SettingsProperty>().ToDictionary(p => p.Name, p => Settings.Default[p.Name]);
            var forms = Application.OpenForms.Cast<Form>().ToList();
            try { action(); }
            finally
            {
                pending.ForEach(t => t.Dispose());
                pending.Clear();
                foreach (Form form in Application.OpenForms.Cast<Form>().Except(forms).ToList())
                    form.Dispose();
                foreach (var pair in saved) Settings.Default[pair.Key] = pair.Value;
                Settings.Default.Save();
                ModMain.Instance.WebClient.UpdateProxy();
            }
        }

        /// <summary>The watch list window as SentryApplicationContext.BeginWatchList opens it, over a list file of its own.</summary>
        internal static frmAuctions OpenWatchList(string name)
        {
            Harness.LoggedIn();
            string path = Harness.DataDirectory + "maint-" + name + ".dat";
            File.Delete(path);
            Assert.NotNull(ModMain.Instance.ItemCollectionController.Load(path));
            var form = new frmAuctions(ModMain.Instance.ItemCollectionController, AccountController.Instance);
            ModMain.Instance.frmAuctionsInstance = form;
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Answers the next modal dialog of type T with the action (which closes it) once it is shown.</summary>
        internal static void WhenShown<T>(Action<T> answer, Func<T, bool> which = null) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            pending.Add(timer);
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (which == null || which(f)));
                if (dialog == null) return;
                timer.Stop();
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        /// <summary>A short silent sound file (8 kHz, 8 bit, mono).</summary>
        static void SilentWave(string path)
        {
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write(System.Text.Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + 80);
                w.Write(System.Text.Encoding.ASCII.GetBytes("WAVEfmt ")); w.Write(16);
                w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
                w.Write(System.Text.Encoding.ASCII.GetBytes("data")); w.Write(80);
                w.Write(Enumerable.Repeat((byte)128, 80).ToArray());
            }
        }

        static frmOptions OpenOptions()
        {
            var options = new frmOptions(ModMain.Instance.ItemCollectionController);
            options.Show();
            Application.DoEvents();
            return options;
        }

        /// <summary>Brings the tab to the front, as the user does, and clicks the button on it.</summary>
        static void Click(Form form, string tab, string button)
        {
            Get<TabControl>(form, "tabControl").SelectedTab = Get<TabPage>(form, tab);
            Application.DoEvents();
            Get<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        static void Ok(frmOptions options)
        {
            Get<Button>(options, "cmdOK").PerformClick();
            Application.DoEvents();
            Assert.True(options.IsDisposed || !options.Visible);
        }

        /// <summary>
        /// The stand-in's update XML gives the version of the built ZalreTec.exe. The program
        /// reads its version from Application.ProductVersion: under the runner there is no entry
        /// assembly, so that is ZalreTec's own and the check (at start-up through frmAuctions too)
        /// finds no update. In an application domain whose program is an older one (StandIn.exe,
        /// 1.0.0, whose Main stops at once for want of a port) the same check offers the update.
        /// </summary>
        [Fact]
        public void UpdateIsOfferedOnlyWhenTheServedVersionIsNewer()
        {
            Assert.True(Harness.Port > 0);
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string built = AssemblyName.GetAssemblyName(Path.Combine(bin, "ZalreTec.exe")).Version.ToString(3);

            Assert.Equal(built, ModMain.VersionString);
            Assert.False(SettingsManager.CheckForUpdate(out string path, out string version));
            Assert.Equal(built, version);
            var watch = OpenWatchList("update");
            try
            {
                Call(watch, "CheckForUpdate", false);
                Assert.Equal("No Software Update Found", watch.GetType().GetProperty("BottomPaneNotification", Members).GetValue(watch));
            }
            finally
            {
                watch.Dispose();
            }

            AppDomain older = AppDomain.CreateDomain("older program", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                Assert.ThrowsAny<Exception>(() => older.ExecuteAssembly(Path.Combine(bin, "StandIn.exe"), new[] { "no port" }));
                var check = (UpdateCheckInOtherProgram)older.CreateInstanceAndUnwrap(typeof(UpdateCheckInOtherProgram).Assembly.FullName, typeof(UpdateCheckInOtherProgram).FullName);
                Assert.True(check.Run(Harness.Port, out string programVersion, out path, out version));
                Assert.Equal("1.0.0", programVersion);
                Assert.Equal(built, version);
                Assert.EndsWith(".zalretec.example/download.aspx", path);
            }
            finally
            {
                AppDomain.Unload(older);
            }

            // A served version with more digits is not newer: 1.11.72 is older than 3.0.0.
            FieldInfo served = typeof(StandIn.Program).GetField("exePath", BindingFlags.NonPublic | BindingFlags.Static);
            object exe = served.GetValue(null);
            served.SetValue(null, Path.Combine(bin, "HtmlAgilityPack.dll"));
            try
            {
                Assert.False(SettingsManager.CheckForUpdate(out path, out version));
                Assert.Equal("1.11.72", version);
            }
            finally
            {
                served.SetValue(null, exe);
            }
        }

        /// <summary>Each tab of the options dialog is saved by OK and applied back to the watch list.</summary>
        [Fact]
        public void OptionsAreSavedAndAppliedToTheWatchList()
        {
            KeepingSettings(() =>
            {
                Settings.Default.HighBidderColor = Color.FromArgb(10, 20, 30);
                // A fresh install has no sound files saved.
                Settings.Default.BidChangeSoundFile = Settings.Default.AuctionWinnerSoundFile = null;
                var watch = OpenWatchList("options");
                var options = OpenOptions();
                try
                {
                    // General: refresh interval, and the grid's colours back to the defaults.
                    Get<TextBox>(options, "txtMinutes").Text = "3";
                    Get<TextBox>(options, "txtSeconds").Text = "20";
                    Assert.False(Get<CheckBox>(options, "chkDefaultColors").Checked);
                    Get<CheckBox>(options, "chkDefaultColors").Checked = true;
                    // A colour picked then keeps (the box unticks), the others stay the defaults.
                    WhenShown<Form>(dialog => { Get<ColorDialog>(options, "colorDialog").Color = Color.FromArgb(1, 2, 3); dialog.Close(); }, f => f.Modal);
                    Click(options, "tpGeneral", "cmdOutBidColor");
                    // Time synchronisation, alerts, browser.
                    Get<TextBox>(options, "txtReSynch").Text = "2.5";
                    Get<RadioButton>(options, "optAlertOutbid").Checked = true;
                    // The bid sound picked through its file dialog, the won sound typed.
                    SilentWave(Harness.DataDirectory + "maint-bid.wav");
                    SilentWave(Harness.DataDirectory + "maint-won.wav");
                    WhenShown<Form>(dialog =>
                    {
                        dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = Harness.DataDirectory + "maint-bid.wav";
                        Harness.AcceptFile(dialog);
                    }, f => f.Modal);
                    Click(options, "tpAlerts", "cmdBidChangeFile");
                    Assert.Equal(Harness.DataDirectory + "maint-bid.wav", Get<TextBox>(options, "txtBidChangeFile").Text);
                    // A pick cancelled keeps what the box holds, though the dialog opens on the saved file.
                    Settings.Default.BidChangeSoundFile = Settings.Default.AuctionWinnerSoundFile = new Uri(Harness.DataDirectory + "maint-won.wav");
                    foreach (string picker in new[] { "cmdBidChangeFile", "cmdWonAuctionFile" })
                    {
                        WhenShown<Form>(dialog => dialog.Close(), f => f.Modal);
                        Click(options, "tpAlerts", picker);
                    }
                    Assert.Equal(Harness.DataDirectory + "maint-bid.wav", Get<TextBox>(options, "txtBidChangeFile").Text);
                    Assert.Equal("", Get<TextBox>(options, "txtWonFile").Text);
                    Get<TextBox>(options, "txtWonFile").Text = Harness.DataDirectory + "maint-won.wav";
                    Get<CheckBox>(options, "chkDontPlaySounds").Checked = Settings.Default.PlaySound;
                    Get<TextBox>(options, "txtSearchPage").Text = "http://search.example/find";
                    // Links: added through its dialog, as cmdAdd does.
                    WhenShown<frmAddURL>(add =>
                    {
                        Get<TextBox>(add, "txtName").Text = "Maint link";
                        Get<TextBox>(add, "txtUrl").Text = "http://links.example/maint";
                        Get<Button>(add, "cmdOK").PerformClick();
                    });
                    Click(options, "tpUrls", "cmdAdd");
                    // Grid: the profit column leaves the display, the font changes through the font dialog's Apply.
                    var displayed = Get<ListBox>(options, "lstDisplayedColumns");
                    displayed.SelectedItem = watch.AuctionGrid.Columns["ProfitColumn"];
                    Click(options, "tpGridColumns", "cmdRemoveColumn");
                    Get<FontDialog>(options, "fontDialog").Font = new Font(FontFamily.GenericSansSerif, 11f, FontStyle.Bold);
                    Call(options, "fontDialog_Apply", options, EventArgs.Empty);
                    // Logging; an emptied log folder (a refused pick empties it) keeps the saved one.
                    Get<TextBox>(options, "txtLogFileLocation").Text = "";
                    Get<RadioButton>(options, "MaxLogging").Checked = true;
                    bool playSound = Settings.Default.PlaySound;

                    // Mono's Close validates the emptied box, which says it can't be written to.
                    Harness.AnswerDialogs(() => Ok(options));
                    Assert.Equal(new TimeSpan(0, 3, 20), Settings.Default.RefreshWaitTime);
                    Assert.Equal(Color.FromArgb(128, 255, 128).ToArgb(), Settings.Default.HighBidderColor.ToArgb());
                    Assert.Equal(Color.FromArgb(128, 255, 128).ToArgb(), watch.HighBidderColor.ToArgb());
                    Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), Settings.Default.OutBidColor.ToArgb());
                    Assert.Equal(new TimeSpan(2, 30, 0), Settings.Default.SynchTimeInterval);
                    Assert.Equal((int)SettingsManager.AlertModes.OutBid, (int)Settings.Default.AlertMode);
                    Assert.Equal(!playSound, Settings.Default.PlaySound);
                    Assert.Equal(Harness.DataDirectory + "maint-bid.wav", Settings.Default.BidChangeSoundFile.LocalPath);
                    Assert.Equal(Harness.DataDirectory + "maint-bid.wav", Get<System.Media.SoundPlayer>(watch, "mSpAlertSoundPlayer").SoundLocation);
                    Assert.Equal(Harness.DataDirectory + "maint-won.wav", Get<System.Media.SoundPlayer>(watch, "mSpWinnerSoundPlayer").SoundLocation);
                    Assert.Equal("http://search.example/find", Settings.Default.BrowserSearchPage.AbsoluteUri);
                    Assert.Equal("http://links.example/maint", SettingsManager.UrlsSetting["Maint link"]);
                    var toolsUrls = Get<ToolStripMenuItem>(watch, "mnuToolsURLs");
                    Assert.Contains(toolsUrls.DropDownItems.Cast<ToolStripItem>(), i => string.Equals(i.Text, "Maint link", StringComparison.OrdinalIgnoreCase) && (string)i.Tag == "http://links.example/maint");
                    Assert.False(watch.AuctionGrid.Columns["ProfitColumn"].Visible);
                    Assert.Contains(Settings.Default.AuctionColumnsSettings.Cast<string>(), c => c.Contains(",ProfitColumn,False,"));
                    Assert.Equal(11f, Settings.Default.GridFont.Size);
                    Assert.False(Settings.Default.GridFont.Bold);
                    Assert.Equal(11f, watch.AuctionGrid.Font.Size);
                    Assert.Equal((uint)LogFilter.Maximum, Settings.Default.LogFilter);
                }
                finally
                {
                    options.Dispose();
                    watch.Dispose();
                }
            });
        }

        /// <summary>
        /// The Identification tab adds, updates and removes stored eBay IDs through the
        /// credentials dialog and OK; the sign-in test is EBaySession.Login against the stand-in.
        /// </summary>
        [Fact]
        public void StoredEbayIdsAreAddedUpdatedRemovedAndTested()
        {
            Harness.Control("/set?user=maintuser&password=right1&rating=3");
            var accounts = Harness.LoggedIn();
            KeepingSettings(() =>
            {
                var watch = OpenWatchList("ids");
                try
                {
                    // A session of the ID still holds an old password; OK hands it the new one.
                    EBaySession session = ModMain.Instance.GetSession("maintuser", "stale");
                    var options = OpenOptions();
                    var ids = Get<ListBox>(options, "lstEbayIDs");
                    WhenShown<frmEbayCredentials>(dialog =>
                    {
                        Get<TextBox>(dialog, "txtUserId").Text = "maintuser";
                        Get<TextBox>(dialog, "txtPassword").Text = "wrong1";
                        Get<TextBox>(dialog, "txtVerifyPassword").Text = "wrong1";
                        Get<Button>(dialog, "btnOK").PerformClick();
                    });
                    Click(options, "tpIdentification", "cmdAddUpdateEBayID");
                    Assert.Equal("maintuser", ids.SelectedItem);
                    WhenShown<frmEbayCredentials>(dialog =>
                    {
                        Assert.False(Get<TextBox>(dialog, "txtUserId").Enabled);
                        Get<TextBox>(dialog, "txtPassword").Text = "right1";
                        Get<TextBox>(dialog, "txtVerifyPassword").Text = "right1";
                        Get<Button>(dialog, "btnOK").PerformClick();
                    });
                    Click(options, "tpIdentification", "cmdUpdateEbayId");
                    Ok(options);

                    Assert.Equal("right1", accounts.CurrentUser.GetEbayRow("maintuser").Password);
                    Assert.NotNull(accounts.CurrentUser.GetEbayRow("bobbuyer"));
                    Assert.Equal("right1", session.Password);
                    // The test sign-in of the tab (cmdTestLogin_Click): right, then wrong.
                    Assert.Same(session, ModMain.Instance.GetSession("maintuser", "right1"));
                    Assert.True(session.Login("right1"));
                    Assert.False(session.Login("wrong1"));
                    Assert.False(AuctionBidder.gblnSignInKeyFobRequired || AuctionBidder.gblnSignInSecurityCaptcha || AuctionBidder.gblnSignInSecurityMeasurePage);

                    options = OpenOptions();
                    ids = Get<ListBox>(options, "lstEbayIDs");
                    ids.SelectedItem = "maintuser";
                    Click(options, "tpIdentification", "cmdRemoveEBayID");
                    Assert.DoesNotContain("maintuser", ids.Items.Cast<string>());
                    Ok(options);

                    var removed = accounts.CurrentUser.GetEbayRow("maintuser");
                    Assert.True(removed == null || removed.RowState == System.Data.DataRowState.Deleted || removed.RowState == System.Data.DataRowState.Detached);
                    Assert.NotNull(accounts.CurrentUser.GetEbayRow("bobbuyer"));
                }
                finally
                {
                    watch.Dispose();
                }
            });
        }

        /// <summary>
        /// The Proxy tab: OK stores the proxy (the password scrambled), the web client takes it
        /// up and hands the plain password to the proxy; opening and closing the dialog again
        /// leaves the password as it was.
        /// </summary>
        [Fact]
        public void ProxySettingsReachTheWebClient()
        {
            KeepingSettings(() =>
            {
                var watch = OpenWatchList("proxy");
                try
                {
                    var options = OpenOptions();
                    var proxy = Get<ProxyConfig>(options, "ProxyConfiguration");
                    Assert.True(proxy.UseCustomProxy);
                    Assert.Equal(Settings.Default.ProxyAddress, proxy.Address);
                    proxy.RequiresCredentials = true;
                    proxy.Username = "proxyuser";
                    proxy.Password = "proxypass";
                    Ok(options);

                    Assert.True(Settings.Default.ProxyRequiresAuth);
                    Assert.Equal("proxyuser", Settings.Default.ProxyUsername);
                    Assert.NotEqual("proxypass", Settings.Default.ProxyPassword);
                    Assert.Equal("proxypass", ModMain.UnScramble(Settings.Default.ProxyPassword));
                    NetworkCredential credential = ModMain.Instance.WebClient.GetCredential(Settings.Default.ProxyAddress, "Basic");
                    Assert.Equal("proxyuser", credential.UserName);
                    Assert.Equal("proxypass", credential.Password);

                    string stored = Settings.Default.ProxyPassword;
                    options = OpenOptions();
                    Assert.Equal("proxypass", Get<ProxyConfig>(options, "ProxyConfiguration").Password);
                    Ok(options);
                    Assert.Equal(stored, Settings.Default.ProxyPassword);
                    // Requests still go through the proxy.
                    Assert.Contains("<version>", ModMain.Instance.WebClient.GetRequest("http://www.zalretec.example/autoupdate/zalretec.xml"));
                }
                finally
                {
                    watch.Dispose();
                }
            });
        }

        /// <summary>
        /// File locations and launch on start: a new data folder takes the lists with it, a new
        /// log folder the log file; ticking launch on start writes the Run value of the (here
        /// emulated) registry, unticking removes it.
        /// </summary>
        [Fact]
        public void DataFolderLogFolderAndLaunchOnStartAreApplied()
        {
            const string runKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
            bool madeRunKey = Registry.CurrentUser.OpenSubKey(runKey) == null;
            if (madeRunKey) Registry.CurrentUser.CreateSubKey(runKey).Close();
            KeepingSettings(() =>
            {
                var watch = OpenWatchList("folders");
                string oldData = Settings.Default.SentryDataDirectory.LocalPath;
                string newData = Path.Combine(Harness.DataDirectory, "moved-" + Guid.NewGuid().ToString("N"));
                string newLogs = newData + "-logs";
                Directory.CreateDirectory(newData);
                Directory.CreateDirectory(newLogs);
                File.WriteAllText(oldData + "maint-list.dat", "list");
                if (!File.Exists(Settings.Default.LogPath.LocalPath)) File.WriteAllText(Settings.Default.LogPath.LocalPath, "log");
                try
                {
                    var options = OpenOptions();
                    var data = Get<TextBox>(options, "txtDataDirectory");
                    data.Text = newData;
                    Call(options, "txtDataDirectory_Validate", data, new System.ComponentModel.CancelEventArgs());
                    var logs = Get<TextBox>(options, "txtLogFileLocation");
                    logs.Text = newLogs;
                    Call(options, "txtLogFileLocation_Validate", logs, new System.ComponentModel.CancelEventArgs());
                    Get<CheckBox>(options, "chkLaunchOnWindowsStart").Checked = true;
                    Ok(options);

                    Assert.Equal(newData + "/", Settings.Default.SentryDataDirectory.LocalPath);
                    Assert.Equal("list", File.ReadAllText(Path.Combine(newData, "maint-list.dat")));
                    Assert.Equal(newLogs + "/", Settings.Default.LogDirectory.LocalPath);
                    Assert.Equal(newLogs, Path.GetDirectoryName(Settings.Default.LogPath.LocalPath));
                    Assert.True(File.Exists(Settings.Default.LogPath.LocalPath));
                    Assert.True(Settings.Default.LaunchOnWindowsStart);
                    using (var run = Registry.CurrentUser.OpenSubKey(runKey))
                        Assert.Equal(Application.ExecutablePath, run.GetValue("ZalreTec"));

                    options = OpenOptions();
                    Get<CheckBox>(options, "chkLaunchOnWindowsStart").Checked = false;
                    Ok(options);
                    Assert.False(Settings.Default.LaunchOnWindowsStart);
                    using (var run = Registry.CurrentUser.OpenSubKey(runKey))
                        Assert.Null(run.GetValue("ZalreTec"));
                }
                finally
                {
                    watch.Dispose();
                    File.Delete(oldData + "maint-list.dat");
                    if (madeRunKey) Registry.CurrentUser.DeleteSubKeyTree(runKey, false);
                }
            });
        }

        /// <summary>Help > Web opens the help page (in the built-in browser when links open there).</summary>
        [Fact]
        public void HelpWebOpensTheHelpPage()
        {
            KeepingSettings(() =>
            {
                Settings.Default.OpenURLsInSameBrowser = true;
                var watch = OpenWatchList("help");
                try
                {
                    Assert.True(Uri.IsWellFormedUriString(ModMain.gstrHelpURL, UriKind.Absolute));
                    var tabs = Get<TabControl>(watch, "tcTabControl");
                    Assert.NotSame(Get<TabPage>(watch, "tpBrowser"), tabs.SelectedTab);
                    Get<ToolStripMenuItem>(watch, "mnuHelpWeb").PerformClick();
                    Application.DoEvents();
                    Assert.Same(Get<TabPage>(watch, "tpBrowser"), tabs.SelectedTab);
                }
                finally
                {
                    watch.Dispose();
                }
            });
        }
    }

    /// <summary>Runs the update check of ZalreTec in an application domain of another program.</summary>
    public class UpdateCheckInOtherProgram : MarshalByRefObject
    {
        public bool Run(int port, out string programVersion, out string path, out string servedVersion)
        {
            Settings.Default.LogFilter = (uint)LogFilter.None;
            Settings.Default.UseSystemProxy = false;
            Settings.Default.UseCustomProxy = true;
            Settings.Default.ProxyAddress = new Uri("http://127.0.0.1:" + port + "/");
            ModMain.Instance.WebClient.UpdateProxy();
            programVersion = ModMain.VersionString;
            return SettingsManager.CheckForUpdate(out path, out servedVersion);
        }
    }
}
