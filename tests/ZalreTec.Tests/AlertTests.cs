/*
 * Tests that drive the watch-list window (frmAuctions) and its dialogs much as a user would,
 * reaching private fields and event handlers by reflection through Get, Call and Click. Each test
 * builds a fresh list file with OpenList, which defines items through Harness.Control and loads
 * them with the program's own item updater, then opens the window with OpenWatchList. Work that
 * finishes later is awaited with Pump, which keeps the Windows Forms message loop running. Modal
 * dialogs are answered from a timer inside Dialogs. Changed settings are put back by Keeping, and
 * static program state is put back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZalreTec.Properties;

namespace ZalreTec.Tests
{
    /// <summary>
    /// Alerts and sounds on bid changes (job 26), time synchronisation (28), viewing a pending bid (33)
    /// and exit, the pending-snipes warning and the tray (34). The items 66000000xxxx belong to these tests.
    /// </summary>
    public class AlertTests
    {
        /// <summary>
        /// Covers private and public instance members, so the designer's control fields and the
        /// private menu handlers can both be found.
        /// </summary>
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Shared by every call to OpenList, so each list file name is new within a run: the third
        /// call, made with "exit", writes alerts-exit-3.dat.
        /// </summary>
        static int files;

        /// <summary>
        /// GetField gives null for an unknown name, so a misspelt field name ends in a
        /// NullReferenceException rather than a clear message.
        /// </summary>
        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Members).GetValue(o);

        static object Call(object o, string name, params object[] args)
        {
            // Reflection wraps whatever the method throws in a TargetInvocationException;
            // rethrowing the inner exception lets assertion failures and program errors surface as
            // themselves.
            try { return o.GetType().GetMethod(name, Members).Invoke(o, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>
        /// Calls a handler the way a click would, but with the form itself as sender and
        /// EventArgs.Empty as arguments.
        /// </summary>
        static void Click(object o, string handler) => Call(o, handler, o, EventArgs.Empty);

        /// <summary>Runs the action with the named settings, puts them back afterwards.</summary>
        static void Keeping(string[] names, Action action)
        {
            // Values are captured before the action runs, and the finally block writes them back
            // even when an assertion fails, so later tests see the original settings.
            var saved = names.ToDictionary(n => n, n => Settings.Default[n]);
            try { action(); }
            finally { foreach (var pair in saved) Settings.Default[pair.Key] = pair.Value; }
        }

        /// <summary>A list file of its own, with new stand-in items added as frmAuctions.AddAuction adds them.</summary>
        static List<AuctionsDataSet.AuctionRow> OpenList(string name, params string[] numbers)
        {
            // With this context on the test thread, work the program posts back to the UI runs
            // here whenever messages are pumped.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Harness.LoggedIn();
            string path = Harness.DataDirectory + "alerts-" + name + "-" + (++files) + ".dat";
            // Deleting any file left by an earlier run makes Load start from an empty list.
            File.Delete(path);
            var controller = ModMain.Instance.ItemCollectionController;
            Assert.NotNull(controller.Load(path));
            var rows = new List<AuctionsDataSet.AuctionRow>();
            foreach (string number in numbers)
            {
                // Each item starts at 10.00 and ends in "1.00:00:00", which is one day in
                // TimeSpan's d.hh:mm:ss form, so snipes set relative to its end stay in the future
                // for the whole test.
                Harness.Control("/set?item=" + number + "&title=Alerts%20" + number + "&seller=sellerbob&start=10.00&endsIn=1.00:00:00" +
                    "&location=Reno&shipping=5.00&quantity=1&description=x");
                ItemLoadFailureReason reason;
                ItemData item = controller.ItemUpdater.LoadItem(number, out reason);
                Assert.Equal(ItemLoadFailureReason.None, reason);
                // Rows come back in the order of the numbers given, so [0] is always the first
                // number.
                rows.Add(controller.Add(item, EBaySite.US));
            }
            controller.Save();
            return rows;
        }

        /// <summary>The watch list window as SentryApplicationContext.BeginWatchList opens it.</summary>
        static frmAuctions OpenWatchList()
        {
            var form = new frmAuctions(ModMain.Instance.ItemCollectionController, AccountController.Instance);
            // Registering the window in ModMain lets program code that looks it up there find this
            // instance.
            ModMain.Instance.frmAuctionsInstance = form;
            form.Show();
            // Pumping once lets the window's load and show handlers run before the test goes on.
            Application.DoEvents();
            return form;
        }

        static void Close(Form form)
        {
            // A test may already have closed and disposed the window, as the exit test does, so
            // only a live form is closed here.
            if (!form.IsDisposed)
            {
                form.Close();
                form.Dispose();
            }
            Application.DoEvents();
        }

        static void Pump(Func<bool> done, int seconds = 20)
        {
            // Polls every 20 ms while pumping messages; done is checked once more after the loop,
            // so a timeout fails the test with "timed out" instead of returning quietly.
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done(), "timed out");
        }

        /// <summary>Answers every modal dialog shown while the action runs (message boxes: OK) and returns their texts.</summary>
        static List<string> Dialogs(Action action, Func<Form, bool> answer = null)
        {
            var texts = new List<string>();
            // A Windows Forms timer ticks on this thread, and a modal dialog runs its own message
            // loop, so Tick still fires while the action is blocked inside ShowDialog.
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // OpenForms is copied first because closing a form inside the loop changes the
                    // collection.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.Visible && f.Modal)
                        {
                            // Message boxes keep their text in a private msgbox_text field; any
                            // other modal form is recorded by its Name, which is how
                            // "frmCloseWarning" appears in the results.
                            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            texts.Add(text == null ? f.Name : (string)text.GetValue(f));
                            // A custom answer returns true when it has dealt with the dialog
                            // itself; otherwise the dialog is just closed, which leaves a message
                            // box with its default OK.
                            if (answer == null || !answer(f))
                                f.Close();
                        }
                };
                timer.Start();
                action();
                // The timer stops as soon as the action returns, so a dialog shown after that
                // point is not answered.
                timer.Stop();
            }
            return texts;
        }

        /// <summary>The close warning's answer, its "don't warn again" box ticked or not.</summary>
        static Func<Form, bool> Warning(DialogResult answer, bool dontWarn = false) => f =>
        {
            // Any answer other than Yes clicks cmdNo. Returning true tells Dialogs not to close
            // the form itself as well.
            Assert.IsType<frmCloseWarning>(f);
            Get<CheckBox>(f, "chkDontWarn").Checked = dontWarn;
            Get<Button>(f, answer == DialogResult.Yes ? "cmdYes" : "cmdNo").PerformClick();
            return true;
        };

        static void PendingSnipe(AuctionsDataSet.AuctionRow row, decimal amount, DateTime when)
        {
            // Fills in the bid fields that make the row a pending snipe for the given amount and
            // time, using fixed test credentials.
            row.MyBidAmount = amount;
            row.MyBidUserID = "bobbuyer";
            row.MyBidPassword = "secret";
            row.MyBidQuantity = 1;
            row.MyBidWhenToPlace = when;
            row.BidStatus = "PENDING";
        }

        /// <summary>A silent PCM wave file, standing for the user's chosen sound.</summary>
        static Uri SoundFile()
        {
            string path = Harness.DataDirectory + "alert.wav";
            using (var w = new BinaryWriter(File.Create(path)))
            {
                // 400000 bytes of 8-bit mono audio at 8000 bytes per second give 50 seconds of
                // sound, and 128 is the midpoint, which is silence for unsigned 8-bit PCM.
                int data = 400000;
                // The RIFF size is the 36 header bytes after this field plus the data, and
                // BinaryWriter writes these ASCII chars one byte each.
                w.Write("RIFF".ToCharArray()); w.Write(36 + data); w.Write("WAVEfmt ".ToCharArray());
                // Format chunk: size 16, PCM (1), one channel, 8000 Hz, byte rate 8000 (8000 × 1
                // channel × 8 bits / 8), block align 1, 8 bits per sample.
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
                w.Write("data".ToCharArray()); w.Write(data); w.Write(Enumerable.Repeat((byte)128, data).ToArray());
            }
            return new Uri(path);
        }

        [Fact]
        public void BidChangeRaisesAnAlertListedInViewAlertsAndOnlyTheStatusBarWhenSilent()
        {
            Keeping(new[] { "AlertMode", "PlaySound", "BidChangeSoundFile", "AuctionWinnerSoundFile" }, () =>
            {
                Settings.Default.AlertMode = (ushort)SettingsManager.AlertModes.AllBids;
                Settings.Default.PlaySound = true;
                // Both sound settings point at the same silent file, so the win sound and the
                // alert sound can both be played below.
                Settings.Default.BidChangeSoundFile = Settings.Default.AuctionWinnerSoundFile = SoundFile();
                var row = OpenList("alert", "660000000001")[0];
                var form = OpenWatchList();
                try
                {
                    // Another bidder bids; the row refresh (Action > Update) finds it.
                    Harness.Control("/bid?item=660000000001&user=alicebid&max=20.00");
                    // The expected price is the runner-up's maximum plus 0.50 while alicebid's
                    // 20.00 stays highest: 12.00 gives $12.50 here, and 15.00 gives $15.50 later.
                    Harness.Control("/bid?item=660000000001&user=carolbid&max=12.00");
                    // The row must be selected, because the row-level Update handler acts on the
                    // grid selection.
                    Harness.Select(form, row);
                    Click(form, "mnuActionRowUpdate_Click");
                    // The alert field is still null until the first alert, so it is checked for
                    // null before Visible is read.
                    Pump(() => Get<frmAlerts>(form, "alert") != null && Get<frmAlerts>(form, "alert").Visible);

                    var alerts = Get<frmAlerts>(form, "alert");
                    var list = Get<ListView>(alerts, "lvwAlerts");
                    // The alert text is in the second column of each list item.
                    Func<string, bool> listed = text => list.Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text == text);
                    Assert.True(listed("The bid count has changed to 2 for item #660000000001"));
                    Assert.True(listed("The current price has changed from $10.00 to $12.50 for item #660000000001"));
                    Assert.True(row.AlertRaised);

                    // Closed, it is kept; Tools > View Alerts shows it again with the same alerts.
                    alerts.Close();
                    // Closing only hides the alert window: the same instance comes back below with
                    // its entries intact.
                    Application.DoEvents();
                    Assert.False(alerts.Visible);
                    Click(form, "mnuToolsViewAlerts_Click");
                    Application.DoEvents();
                    Assert.Same(alerts, Get<frmAlerts>(form, "alert"));
                    Assert.True(alerts.Visible);
                    Assert.True(listed("The bid count has changed to 2 for item #660000000001"));

                    // Action > Clear out-bid color coding (the cancel item) takes the alert colour off the row too.
                    Assert.Equal(System.Drawing.Color.LightSkyBlue, form.AuctionGrid.SelectedRows[0].DefaultCellStyle.BackColor);
                    Click(form, "mnuActionBidCancel_Click");
                    Assert.False(row.AlertRaised);
                    Assert.NotEqual(System.Drawing.Color.LightSkyBlue, form.AuctionGrid.SelectedRows[0].DefaultCellStyle.BackColor);

                    // There is no sound device here: the players are loaded, and alerts in a row play
                    // on pool threads without an error there (which would end the run).
                    Assert.NotNull(Get<System.Media.SoundPlayer>(form, "mSpAlertSoundPlayer"));
                    Assert.True((bool)Call(form, "PlayAlertSound"));
                    // A second call while the first sound may still be playing checks that
                    // overlapping plays do not fail.
                    Assert.True((bool)Call(form, "PlayAlertSound"));
                    Assert.True((bool)Call(form, "PlayWonSound"));
                    // The pause gives the pool threads time to run before the test moves on.
                    Thread.Sleep(1000);

                    // Silent: the change shows in the status bar only.
                    Settings.Default.AlertMode = (ushort)SettingsManager.AlertModes.Silent;
                    // Kept so the test can show that Silent mode adds no entry to the alert list.
                    int count = list.Items.Count;
                    Harness.Control("/bid?item=660000000001&user=carolbid&max=15.00");
                    Click(form, "mnuActionRowUpdate_Click");
                    var status = Get<ToolStripStatusLabel>(form, "tsslNotification");
                    // The status bar is updated after the refresh, so the test waits for the text
                    // rather than reading it at once.
                    Pump(() => status.Text == "The current price has changed from $12.50 to $15.50 for item #660000000001");
                    Assert.Equal(count, list.Items.Count);
                    // The alert list is kept across runs.
                    alerts.Save();
                    // The saved line holds a tab before the message, which is why the expected
                    // text starts with \t.
                    Assert.Contains("\tThe bid count has changed to 2 for item #660000000001", File.ReadAllText(Harness.DataDirectory + "Alerts.txt"));
                }
                finally
                {
                    // In finally, so a failed assertion does not leave the window open for the
                    // next test.
                    Close(form);
                }
            });
        }

        [Fact]
        public void CloseBoxMinimisesToTheTrayAndExitWarnsOfPendingSnipes()
        {
            // The exit path sets this static flag and BeginWatchList replaces the registered
            // window, so both are saved here and restored in finally.
            bool terminating = ModMain.gblnAppTerminating;
            var previous = ModMain.Instance.frmAuctionsInstance;
            Keeping(new[] { "MinimizeOnCloseButton", "WarnOfSnipesOnExit" }, () =>
            {
                Settings.Default.MinimizeOnCloseButton = true;
                Settings.Default.WarnOfSnipesOnExit = true;
                var row = OpenList("exit", "660000000002")[0];
                // The end is a day away, so a snipe 10 seconds before it stays pending for the
                // whole test and triggers the exit warning.
                PendingSnipe(row, 12.00m, row.EndTime.AddSeconds(-10));

                // The application context as its start-up leaves it (its constructor runs the login):
                // the tray icon made, then BeginWatchList opens the watch list.
                var context = (ApplicationContext)FormatterServices.GetUninitializedObject(typeof(frmAuctions).Assembly.GetType("ZalreTec.SentryApplicationContext"));
                // The icon starts hidden, so the Visible check after the close box proves that
                // minimising showed it.
                var tray = new NotifyIcon { Icon = System.Drawing.SystemIcons.Application, Visible = false };
                context.GetType().GetField("mSysTrayIcon", Members).SetValue(context, tray);
                Call(context, "BeginWatchList");
                var form = ModMain.Instance.frmAuctionsInstance;
                Application.DoEvents();
                try
                {
                    // The close box minimises to the tray.
                    Assert.Empty(Dialogs(() => form.Close()));
                    Application.DoEvents();
                    Assert.False(form.IsDisposed);
                    Assert.False(form.ShowInTaskbar);
                    Assert.True(tray.Visible);
                    Assert.Equal("ZalreTec has been minimized to the taskbar.", tray.BalloonTipText);
                    // The tray's Restore acts on a minimised window only: Xvfb has no window manager to
                    // iconify it, so Mono reads its state back as Normal and Restore can't be followed here.

                    // File > Exit with a pending snipe warns; No keeps the program.
                    Assert.Equal(new[] { "frmCloseWarning" }, Dialogs(() => Click(form, "mnuFileExit_Click"), Warning(DialogResult.No)));
                    // No on the warning must leave the exit undone.
                    Assert.False(form.FileExitCalled);

                    // Without minimising, the close box asks too: No keeps the window open.
                    Settings.Default.MinimizeOnCloseButton = false;
                    Assert.Single(Dialogs(() => form.Close(), Warning(DialogResult.No)));
                    Application.DoEvents();
                    Assert.False(form.IsDisposed);
                    Assert.True(form.Visible);

                    // Yes with "don't warn me again" turns the warning off: no more warning, exit allowed.
                    Assert.Single(Dialogs(() => Assert.True(form.VerifyExitWithUser()), Warning(DialogResult.Yes, true)));
                    Assert.False(Settings.Default.WarnOfSnipesOnExit);
                    Assert.Empty(Dialogs(() => Assert.True(form.VerifyExitWithUser())));

                    // Without pending snipes no warning is shown even when it is on.
                    Settings.Default.WarnOfSnipesOnExit = true;
                    // Cancelling the only pending snipe leaves nothing to warn about.
                    row.CancelBid();
                    Assert.Empty(Dialogs(() => Assert.True(form.VerifyExitWithUser())));

                    // The close box now closes the window.
                    Assert.Empty(Dialogs(() => form.Close()));
                    Application.DoEvents();
                    Assert.True(form.IsDisposed);
                    Assert.True(ModMain.gblnAppTerminating);
                }
                finally
                {
                    Close(form);
                    tray.Dispose();
                    ModMain.gblnAppTerminating = terminating;
                    ModMain.Instance.frmAuctionsInstance = previous;
                }
            });
        }

        [Fact]
        public void ToolsSynchMeasuresTheOffsetToEbayTimeOrReportsTheFailure()
        {
            // An empty list is enough, because only the window's Synch menu item is needed.
            OpenList("synch");
            var form = OpenWatchList();
            var url = Settings.Default.TimeDisplayURL;
            try
            {
                // A time page without eBay's time: the failure box, no offset.
                TimeSynchronizer.ComputerSecondsAhead = 500;
                Settings.Default.TimeDisplayURL = new Uri("http://viv.ebay.com/ws/eBayISAPI.dll?ViewItem&item=110000000001");
                var texts = Dialogs(() => Click(form, "mnuToolsSynch_Click"));
                Assert.Contains("was unable to synchronize your time with eBay", Assert.Single(texts));
                Assert.False(TimeSynchronizer.gblnSynchSucceeded);
                Assert.Equal(0, TimeSynchronizer.ComputerSecondsAhead);

                // Set again to 500, so success has to replace it with a measured value near zero.
                TimeSynchronizer.ComputerSecondsAhead = 500;
                Settings.Default.TimeDisplayURL = url;
                texts = Dialogs(() => Click(form, "mnuToolsSynch_Click"));
                Assert.Contains("has checked eBay's official time, compared it with your PC's time setting", Assert.Single(texts));
                Assert.True(TimeSynchronizer.gblnSynchSucceeded);
                Assert.InRange(TimeSynchronizer.ComputerSecondsAhead, -5, 5);
            }
            finally
            {
                Settings.Default.TimeDisplayURL = url;
                // If the run ended without a successful synchronisation, it is redone so later
                // tests do not start from the failed state with an offset of 0.
                if (!TimeSynchronizer.gblnSynchSucceeded) TimeSynchronizer.SynchronizeTimeToEbay();
                Close(form);
            }
        }

        [Fact]
        public void ViewBidStatusDescribesTheSnipeAndItsBidGroup()
        {
            var rows = OpenList("view", "660000000003", "660000000004");
            var first = rows[0];
            var second = rows[1];
            // Adding the harness port keeps this group's name apart from groups made under other
            // ports.
            string group = "alerttests" + Harness.Port;
            // Ninety seconds before the end becomes "1 minute and 30 seconds" in the expected
            // text.
            PendingSnipe(first, 13.50m, first.EndTime.AddSeconds(-90));
            // Set one minute before the current eBay time, so the text speaks of placing the bid
            // "as soon as possible".
            PendingSnipe(second, 1234.00m, TimeSynchronizer.EbayTime.AddMinutes(-1));
            foreach (var row in rows)
            {
                // Both rows get the same named group, so each message names the other item as the
                // one whose win blocks this snipe.
                row.Group = ModMain.Instance.GetBidGroup(group);
                row.Group.AddItem(row);
                row.MyBidGroup = group;
            }
            // A stalled snipe is not placed by the snipe timer, whatever its time.
            second.BidStatus = "BIDGROUPSTALLED";
            var form = OpenWatchList();
            try
            {
                Harness.Select(form, first);
                string text = Assert.Single(Dialogs(() => Click(form, "mnuActionViewBid_Click")));
                DateTime when = first.MyBidWhenToPlace;
                // The date parts use the current culture, as the program's own text does, so the
                // expected string follows the machine's settings.
                Assert.Equal("A maximum bid of $13.50 will be placed on this Auction on " + when.ToString("dddd, MMMM d") + " at " + when.ToString("h:mm:ss tt") +
                    " US West Coast Time (" + TimeSynchronizer.FromEbayTimeToComputerTime(when) + " your computer's local time) exactly 1 minute and 30 seconds before the Auction ends" +
                    " using eBay user ID bobbuyer." + Environment.NewLine + Environment.NewLine +
                    "This Auction is part of conditional bid group \"" + group + "\" which is comprised of this Auction and Auction number 660000000004.  " +
                    "If auction number 660000000004 is won then the snipe on this auction will not be placed.", text);

                Harness.Select(form, second);
                text = Assert.Single(Dialogs(() => Click(form, "mnuActionViewBid_Click")));
                Assert.StartsWith("This bid is currently stalled since it is part of a bid group with a winning item.", text);
                // The amount 1234.00 is shown with a thousands separator as $1,234.00.
                Assert.Contains(" If this bid is ever set to pending a maximum bid of $1,234.00 will be placed on this Auction as soon as possible using eBay user ID bobbuyer.", text);
                Assert.EndsWith("If this auction is won then the snipe on auction number 660000000003 will not be placed.", text);
            }
            finally
            {
                // Both snipes are cancelled even when an assertion fails, so no pending snipe is
                // left on the open list.
                foreach (var row in rows) row.CancelBid();
                Close(form);
            }
        }
    }
}
