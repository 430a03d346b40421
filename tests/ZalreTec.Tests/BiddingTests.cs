using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ZalreTec.Tests
{
    /// <summary>
    /// Bidding (jobs 26-34): snipes placed on the snipe timer, bids placed from the BidEntry dialog,
    /// bid groups and the bid-change alerts. The items 77000000xxxx and the user bidtester belong
    /// to these tests.
    /// </summary>
    public class BiddingTests
    {
        static int files;

        /// <summary>
        /// Opens a list file of its own as the program's open list. The test thread gets the UI
        /// thread's synchronisation context, so the bidders' completion handlers run on it as in the program.
        /// </summary>
        static ItemCollectionController OpenNewList(string name)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Harness.LoggedIn();
            string path = Harness.DataDirectory + "bidding-" + name + "-" + (++files) + ".dat";
            File.Delete(path);
            var controller = ModMain.Instance.ItemCollectionController;
            Assert.NotNull(controller.Load(path));
            return controller;
        }

        /// <summary>Creates an auction on the stand-in and adds it to the list as frmAuctions.AddAuction does.</summary>
        static AuctionsDataSet.AuctionRow NewItem(ItemCollectionController controller, string number, string endsIn = "1.00:00:00", string extra = "")
        {
            Harness.Control("/set?item=" + number + "&title=Bidding%20" + number + "&seller=sellerbob&start=10.00&endsIn=" + endsIn +
                "&location=Reno&shipping=5.00&quantity=1&description=x" + extra);
            ItemLoadFailureReason reason;
            ItemData item = controller.ItemUpdater.LoadItem(number, out reason);
            Assert.Equal(ItemLoadFailureReason.None, reason);
            return controller.Add(item, EBaySite.US);
        }

        static void Pump(Func<bool> done, int seconds = 30)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done(), "timed out");
        }

        /// <summary>
        /// Answers every message box the program shows while it runs (OK or the first button),
        /// and returns their texts.
        /// </summary>
        static List<string> MessageBoxes(Action action, Func<bool> done)
        {
            var texts = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            texts.Add(text == null ? f.Text : (string)text.GetValue(f));
                            f.Close();
                        }
                };
                timer.Start();
                action();
                Pump(done);
                timer.Stop();
            }
            return texts;
        }

        static object Field(object o, string name) =>
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        static void Call(object o, string name) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { o, EventArgs.Empty });

        /// <summary>Opens BidEntry on a refreshed row and fills it in as the user would.</summary>
        static BidEntry OpenBidEntry(ItemCollectionController controller, AuctionsDataSet.AuctionRow row, bool now, string user, string password, string amount)
        {
            var form = new BidEntry(row, controller, true);
            form.Show();
            Application.DoEvents();
            ((RadioButton)Field(form, now ? "optBidNow" : "optBidLater")).Checked = true;
            ((ComboBox)Field(form, "cboUserID")).Text = user;
            ((TextBox)Field(form, "txtPassword1")).Text = password;
            ((TextBox)Field(form, "txtPassword2")).Text = password;
            ((TextBox)Field(form, "txtAmount")).Text = amount;
            return form;
        }

        static string Store() => Harness.Control("/store");

        [Fact]
        public void PendingSnipeIsPlacedByTheSnipeTimerWhenItsTimeComes()
        {
            var controller = OpenNewList("snipe");
            var row = NewItem(controller, "770000000001", "00:10:00");
            row.MyBidAmount = 17.00m;
            row.MyBidUserID = "bobbuyer";
            row.MyBidPassword = "secret";
            row.MyBidQuantity = 1;
            row.MyBidWhenToPlace = TimeSynchronizer.EbayTime.AddSeconds(2);
            row.BidStatus = "PENDING";
            Assert.Same(row, controller.CurrentItems.PendingBidAuctions[0]);

            // tmrCheckSnipe_Timer calls CheckForSnipe on every tick.
            controller.CurrentItems.CheckForSnipe();
            Assert.Equal("BIDDING", row.MyBidStatus);
            Pump(() => row.MyBidStatus != "BIDDING");

            Assert.Equal("PLACED", row.MyBidStatus);
            Assert.Empty(controller.CurrentItems.PendingBidAuctions);
            Assert.Contains("<bid user=\"bobbuyer\" max=\"17.00\"", Store());
        }

        [Fact]
        public void BidNowWithAWrongPasswordShowsTheRefusalAndOffersReBid()
        {
            Harness.Control("/set?user=bidtester&password=right1&rating=3");
            var controller = OpenNewList("password");
            var row = NewItem(controller, "770000000002");
            var form = OpenBidEntry(controller, row, true, "bidtester", "wrong1", "12.00");
            try
            {
                var texts = MessageBoxes(() => Call(form, "cmdOK_Click"), () => row.MyBidStatus == "BAD PASSWORD");

                Assert.Single(texts);
                Assert.StartsWith("Bid placement failed due to unknown user or incorrect password", texts[0]);
                Assert.Equal("&Re-Bid", ((Button)Field(form, "cmdOK")).Text);
                Assert.True(form.Visible);
                Assert.DoesNotContain("<bid user=\"bidtester\"", Store());
            }
            finally
            {
                form.Close();
                form.Dispose();
            }
        }

        [Fact]
        public void SnipeSetUpInBidEntryIsPendingAndCanBeCancelled()
        {
            var controller = OpenNewList("setup");
            var row = NewItem(controller, "770000000003");
            // Opened with ShowDialog as SetUpSnipe does (Mono's Close of a modeless form validates
            // every control, and the "(none)" bid group refuses itself); OK ends the dialog.
            var form = new BidEntry(row, controller, true);
            form.Shown += (s, e) =>
            {
                ((RadioButton)Field(form, "optBidLater")).Checked = true;
                ((ComboBox)Field(form, "cboUserID")).Text = "bobbuyer";
                ((TextBox)Field(form, "txtPassword1")).Text = "secret";
                ((TextBox)Field(form, "txtPassword2")).Text = "secret";
                ((TextBox)Field(form, "txtAmount")).Text = "13.50";
                ((TextBox)Field(form, "txtHours")).Text = "0";
                ((TextBox)Field(form, "txtMinutes")).Text = "0";
                ((TextBox)Field(form, "txtSeconds")).Text = "8";
                Call(form, "cmdOK_Click");
                if (form.Visible) form.DialogResult = DialogResult.Abort; // never left open
            };
            Assert.Equal(DialogResult.OK, form.ShowDialog());

            Assert.False(form.SnipePlaced);
            form.Dispose();
            Assert.Equal("PENDING", row.MyBidStatus);
            Assert.Equal(13.50m, row.MyBidAmount);
            Assert.Equal("bobbuyer", row.MyBidUserID);
            Assert.Equal("secret", row.MyBidPassword);
            Assert.Equal(1, row.MyBidQuantity);
            Assert.Equal(row.EndTime.AddSeconds(-8), row.MyBidWhenToPlace);
            Assert.Same(row, controller.CurrentItems.PendingBidAuctions[0]);
            // Saved with the list: a reloaded list still holds the pending snipe.
            string path = controller.FilePath;
            controller.Load(path);
            var reloaded = controller["770000000003"];
            Assert.Equal("PENDING", reloaded.MyBidStatus);
            Assert.Equal(13.50m, reloaded.MyBidAmount);

            // Cancel pending bid (mnuActionBidCancel_Click).
            reloaded.CancelBid();
            controller.Save();
            Assert.Equal("", reloaded.MyBidStatus);
            Assert.Equal(0m, reloaded.MyBidAmount);
            Assert.Empty(controller.CurrentItems.PendingBidAuctions);
        }

        [Fact]
        public void BidNowOutbidOffersReBidWhichWinsAndARunningBidCanBeCancelled()
        {
            var controller = OpenNewList("bidnow");
            var row = NewItem(controller, "770000000004");
            Harness.Control("/bid?item=770000000004&user=alicebid&max=20.00");
            var form = OpenBidEntry(controller, row, true, "bobbuyer", "secret", "15.00");
            try
            {
                var texts = MessageBoxes(() => Call(form, "cmdOK_Click"), () => row.MyBidStatus == "OUTBID");
                Assert.StartsWith("Bid successfully placed but you were immediately outbid.", Assert.Single(texts));
                Assert.Equal("&Re-Bid", ((Button)Field(form, "cmdOK")).Text);
                Pump(() => ((Button)Field(form, "cmdOK")).Enabled);

                ((TextBox)Field(form, "txtAmount")).Text = "25.00";
                texts = MessageBoxes(() => Call(form, "cmdOK_Click"), () => form.IsDisposed || !form.Visible);
                Assert.StartsWith("Bid successfully placed - You are the high bidder!", Assert.Single(texts));
                Assert.True(form.SnipePlaced);
                Assert.Equal("PLACED", row.MyBidStatus);
                Assert.Contains("<bid user=\"bobbuyer\" max=\"25.00\"", Store());
            }
            finally
            {
                form.Dispose();
            }

            // Cancel while the bid runs: no message, the dialog stays for a re-bid, nothing is posted.
            var other = NewItem(controller, "770000000005");
            form = OpenBidEntry(controller, other, true, "bobbuyer", "secret", "31.00");
            try
            {
                var texts = MessageBoxes(() => { Call(form, "cmdOK_Click"); Call(form, "cmdCancel_Click"); },
                    () => ((Button)Field(form, "cmdOK")).Text == "&Re-Bid");
                Assert.Empty(texts);
                Assert.True(form.Visible);
                Assert.Equal("", other.MyBidStatus);
                Assert.DoesNotContain("max=\"31.00\"", Store());
            }
            finally
            {
                form.Close();
                form.Dispose();
            }

            // A snipe the snipe timer started (BIDDING) that ends cancelled does not stay BIDDING.
            other.BidStatus = "BIDDING";
            Bid cancelled = other.Bid;
            cancelled.mResult = bidresult.USER_CANCELLED;
            other.UpdateWithBidResult(cancelled);
            Assert.Equal("", other.MyBidStatus);

            // The refresh after a bid finds the item gone: the failure is kept on the row.
            Harness.Control("/set?item=770000000005&number=770000000005gone");
            typeof(ItemCollectionController).GetMethod("BidderRunWorkerCompleted", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(controller, new object[] { null, new System.ComponentModel.RunWorkerCompletedEventArgs(cancelled, null, false) });
            Assert.True(other.LastRefreshFailed);

            // The forms of a bid page: two inputs of one name (radio buttons) keep the last; each
            // form has its own action and method (GET when it names none).
            var forms = HtmlScrapeUtility.ParseForm("<form><input name='a' value='1'><input name='a' value='2'></form>");
            Assert.Equal("2", forms[0].GetParamValue("a"));
            forms = HtmlScrapeUtility.ParseFormOld("<form><input name=\"a\" value=\"1\"><input name=\"a\" value=\"2\"></form><form action=\"b\" method=\"post\"></form>");
            Assert.Equal(new[] { "", "GET", "2", "b", "POST" }, new[] { forms[0].Action, forms[0].Method, forms[0].GetParamValue("a"), forms[1].Action, forms[1].Method });
        }

        [Fact]
        public void WinningOneItemOfABidGroupStallsTheOthersAndLosingItResumesThem()
        {
            var controller = OpenNewList("group");
            var first = NewItem(controller, "770000000006", "00:10:00");
            var second = NewItem(controller, "770000000007", "00:10:00");
            string group = "biddingtests" + Harness.Port;
            foreach (var row in new[] { first, second })
            {
                row.MyBidAmount = row == first ? 14.00m : 16.00m;
                row.MyBidUserID = "bobbuyer";
                row.MyBidPassword = "secret";
                row.MyBidQuantity = 1;
                row.MyBidWhenToPlace = row == first ? TimeSynchronizer.EbayTime.AddSeconds(1) : row.EndTime.AddSeconds(-5);
                row.BidStatus = "PENDING";
                // As BidEntry.cmdOK_Click joins a group.
                row.Group = ModMain.Instance.GetBidGroup(group);
                row.Group.AddItem(row);
                row.MyBidGroup = group;
            }

            controller.CurrentItems.CheckForSnipe();
            Pump(() => first.MyBidStatus != "BIDDING");
            Assert.Equal("PLACED", first.MyBidStatus);
            Assert.Equal("BIDGROUPSTALLED", second.MyBidStatus);

            // Another bidder takes the lead; the next refresh finds the item outbid.
            Harness.Control("/bid?item=770000000006&user=alicebid&max=30.00");
            ItemLoadFailureReason reason;
            controller.ItemUpdater.LoadItem(first, out reason);
            Assert.Equal("OUTBID", first.MyBidStatus);
            Assert.Equal("PENDING", second.MyBidStatus);
        }
    }
}
