/*
 * Covers the watch list end to end through ItemCollectionController and its forms. Items are
 * created and bid on with Harness.Control, added by number, refreshed, saved to and reloaded from
 * list files, deleted, copied or moved to other files, mass added, and given notes and a shipping
 * override. Every test opens an empty list file of its own with OpenNewList, which makes it the
 * controller's open list. The file and row fields are then checked directly. Private form handlers
 * and controls are reached by reflection through Call and Field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using System.Windows.Forms;
using Xunit;
using ZalreTec.Properties;

namespace ZalreTec.Tests
{
    /// <summary>
    /// The watch list (jobs 11-18): items added by number, refreshed, kept in the list file,
    /// deleted, copied or moved, mass added, given notes and a shipping override. The items
    /// 33000000xxxx belong to these tests.
    /// </summary>
    public class WatchListTests
    {
        /// <summary>
        /// A shared counter that makes each list file name unique, so tests never reopen one
        /// another's files.
        /// </summary>
        static int files;

        /// <summary>Opens an empty list file of its own as the program's open list.</summary>
        static ItemCollectionController OpenNewList(string name)
        {
            Harness.LoggedIn();
            string path = Harness.DataDirectory + "watchlist-" + name + "-" + (++files) + ".dat";
            // Any file left by an earlier run is deleted so the list starts empty; deleting a
            // missing file does not throw.
            File.Delete(path);
            var controller = ModMain.Instance.ItemCollectionController;
            // Load returns null for a file it refuses, so non-null means the list opened and is
            // now the controller's FilePath.
            Assert.NotNull(controller.Load(path));
            return controller;
        }

        /// <summary>Creates an auction of these tests on the stand-in.</summary>
        static void NewItem(string number, string title, string start = "10.00", string endsIn = "1.00:00:00", string extra = "")
        {
            Harness.Control("/set?item=" + number + "&title=" + Uri.EscapeDataString(title) + "&seller=sellerbob&start=" + start +
                "&endsIn=" + endsIn + "&location=Reno&shipping=5.00&quantity=1&description=x" + extra);
        }

        /// <summary>Adds an item the way frmAuctions.AddAuction does.</summary>
        static AuctionsDataSet.AuctionRow AddByNumber(ItemCollectionController controller, string number)
        {
            // The deleted-item cache is tried first, so a deleted item comes back without a new
            // download; only on a miss is the page loaded.
            ItemData item = controller.GetDeletedItem(number);
            if (item == null)
            {
                ItemLoadFailureReason reason;
                item = controller.ItemUpdater.LoadItem(number, out reason);
                Assert.Equal(ItemLoadFailureReason.None, reason);
            }
            return item == null ? null : controller.Add(item, EBaySite.US);
        }

        /// <summary>Refreshes every item as cmdRefresh_Click does and waits for the update to finish.</summary>
        static void RefreshAll(ItemCollectionController controller)
        {
            // The updates come back through the UI thread's message loop, as in the program.
            var context = SynchronizationContext.Current;
            // Without a WindowsFormsSynchronizationContext, the update's completion would have no
            // message loop to post through, and LoadCompleted would never arrive while this thread
            // pumps DoEvents. The old context is restored in finally.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            bool done = false;
            LoadCompletedEventHandler onDone = (s, e) => done = true;
            controller.LoadCompleted += onDone;
            try
            {
                controller.BeginUpdate("mainUpdate");
                // Pumps messages every 20 ms for up to 20 seconds; a timeout falls through to the
                // assert on done, not an endless wait.
                for (DateTime until = DateTime.Now.AddSeconds(20); !done && DateTime.Now < until; Thread.Sleep(20))
                    Application.DoEvents();
            }
            finally
            {
                // Both handlers are taken off in finally, so a later test cannot flip this done
                // flag.
                controller.LoadCompleted -= onDone;
                SynchronizationContext.SetSynchronizationContext(context);
            }
            Assert.True(done);
        }

        /// <summary>
        /// Only non-public instance methods are searched, so a public or static name gives null and
        /// the Invoke call throws.
        /// </summary>
        static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);

        /// <summary>
        /// Reads a private instance field, such as a designer control, cast to T.
        /// </summary>
        static T Field<T>(object target, string name) =>
            (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);

        [Fact]
        public void AddingAnItemByNumberFillsTheRowFromItsPage()
        {
            NewItem("330000000001", "Copper Kettle", "12.00", "2.00:00:00");
            // One bid with a 14.00 maximum leaves the price at the 12.00 start, and alicebid
            // becomes the high bidder, as the asserts show.
            Harness.Control("/bid?item=330000000001&user=alicebid&max=14.00");
            var controller = OpenNewList("add");

            var row = AddByNumber(controller, "330000000001");

            Assert.NotNull(row);
            Assert.Equal("Copper Kettle", row.Description);
            Assert.Equal(12.00m, row.CurrentPrice);
            Assert.Equal("USD", row.AuctionCurrency);
            Assert.Equal("sellerbob", row.Seller);
            Assert.Equal(1, row.Bids);
            Assert.Equal("alicebid", row.HighBidder);
            Assert.Equal(5.00m, row.Shipping);
            // The item was set to end in two days, so it must end 48 hours after eBay time, give
            // or take 0.1 h.
            Assert.InRange((row.EndTime - TimeSynchronizer.EbayTime).TotalHours, 47.9, 48.1);
            Assert.Same(row, controller["330000000001"]);
            // The row is appended to the list file at once.
            Assert.Single(File.ReadAllLines(controller.FilePath), l => l.Length == 1166 && l.Contains("330000000001"));
        }

        [Fact]
        public void RefreshingAllItemsBringsPriceChangesAndRaisesBidChanged()
        {
            NewItem("330000000011", "Pewter Jug", "20.00");
            // A negative endsIn creates an item that has already ended when it is added.
            NewItem("330000000012", "Tin Whistle", "3.00", "-01:00:00");
            var controller = OpenNewList("refresh");
            var open = AddByNumber(controller, "330000000011");
            var ended = AddByNumber(controller, "330000000012");
            Harness.Control("/bid?item=330000000011&user=alicebid&max=25.00");
            // Maxima of 25.00 and 30.00 leave carolbid winning at 26.00, one above the lower
            // maximum.
            Harness.Control("/bid?item=330000000011&user=carolbid&max=30.00");
            // The price change on the ended item shows up only if a refresh fetches it, and the
            // asserts below expect it not to.
            Harness.Control("/set?item=330000000012&price=9.00");
            var changes = new List<AuctionBidChangedEventArgs>();
            AuctionBidChangedEventHandler onChange = (s, e) => changes.Add(e);
            controller.BidChanged += onChange;
            // The handler is taken off even if the refresh times out.
            try { RefreshAll(controller); }
            finally { controller.BidChanged -= onChange; }

            Assert.Equal(26.00m, open.CurrentPrice);
            Assert.Equal(2, open.Bids);
            Assert.Equal("carolbid", open.HighBidder);
            Assert.True(open.BidsChangeFlag);
            Assert.Contains(changes, c => c.ChangedAuction == open && c.Message.Contains("26.00"));
            // An item that had ended when it was added has had its final refresh: it is not fetched again.
            Assert.Equal(3.00m, ended.CurrentPrice);
            Assert.Equal("ENDED", ended.MyBidStatus);
            Assert.DoesNotContain(changes, c => c.ChangedAuction == ended);
        }

        [Fact]
        public void SavedListFileOpensAgainWithItsRows()
        {
            NewItem("330000000021", "Oak Stool", "15.00", "3.00:00:00");
            // A UK item in GBP with zero shipping, so the saved record must hold a second currency
            // and site.
            NewItem("330000000022", "Tea Caddy", "8.00", "2.00:00:00", "&site=UK&currency=GBP&shipping=0");
            Harness.Control("/bid?item=330000000021&user=alicebid&max=16.00");
            var controller = OpenNewList("save");
            string path = controller.FilePath;
            // Flagged is set before Save so the file has to keep it.
            AddByNumber(controller, "330000000021").Flagged = true;
            AddByNumber(controller, "330000000022");
            controller.Save();
            // Joins the saved fields into one string per row; both lists are sorted so the
            // comparison does not depend on load order.
            Func<AuctionsDataSet.AuctionRow, string> fields = r => string.Join("|", r.Number, r.Description, r.CurrentPrice.ToString("0.00"), r.AuctionCurrency,
                r.EndTime, r.Seller, r.Bids, r.HighBidder, r.Shipping.ToString("0.00"), r.Location, r.Quantity, r.Flagged, r.MyBidStatus);
            var saved = controller.CurrentItems.Select(fields).OrderBy(f => f).ToList();

            // A file with a line that is not a list record is refused and the open list stays.
            string bad = Harness.DataDirectory + "watchlist-bad.dat";
            File.WriteAllText(bad, "not a list record" + Environment.NewLine);
            // A file whose line is not a record returns null and leaves the open list as it was.
            Assert.Null(controller.Load(bad));
            Assert.Equal(path, controller.FilePath);

            // Another list is opened first so the rows below come from the file, not from memory.
            OpenNewList("other");
            Assert.NotNull(controller.Load(path));
            Assert.Equal(path, controller.FilePath);
            var reopened = controller.CurrentItems.Select(fields).OrderBy(f => f).ToList();
            Assert.Equal(2, reopened.Count);
            Assert.Equal(saved[0], reopened[0]);
            Assert.Equal(saved[1], reopened[1]);
            Assert.Contains("GBP", saved[1]);
        }

        [Fact]
        public void DeletedRowsLeaveTheFileAndComeBackFromTheCacheWithoutADownload()
        {
            NewItem("330000000031", "Glass Vase");
            NewItem("330000000032", "Iron Key");
            var controller = OpenNewList("delete");
            string path = controller.FilePath;
            var vase = AddByNumber(controller, "330000000031");
            AddByNumber(controller, "330000000032");

            // Deleted from the grid (without the confirmation box, which the setting turns off).
            bool confirm = Settings.Default.ConfirmDelete;
            // The setting is turned off so the delete handler shows no confirmation box, and it is
            // restored in finally.
            Settings.Default.ConfirmDelete = false;
            try
            {
                using (var form = new frmAuctions(controller, AccountController.Instance))
                {
                    form.Show();
                    Application.DoEvents();
                    form.AuctionGrid.ClearSelection();
                    foreach (DataGridViewRow gridRow in form.AuctionGrid.Rows)
                        gridRow.Selected = ((System.Data.DataRowView)gridRow.DataBoundItem).Row == vase;
                    Call(form, "mnuActionRowDelete_Click", null, EventArgs.Empty);
                    form.Close();
                }
            }
            finally { Settings.Default.ConfirmDelete = confirm; }
            Assert.False(controller.ItemExists("330000000031"));
            // Deleting rewrites the file without the vase, and the .bak still holds both lines
            // from before.
            Assert.Single(File.ReadAllLines(path), l => l.Contains("330000000032"));
            Assert.Equal(2, File.ReadAllLines(path + ".bak").Length);

            // Added again, it comes from the deleted-item cache, not from the (now renamed) page.
            Harness.Control("/set?item=330000000031&title=Renamed%20Vase");
            var again = AddByNumber(controller, "330000000031");
            Assert.Equal("Glass Vase", again.Description);
            // The cache entry is used up once the item is added back.
            Assert.Null(controller.GetDeletedItem("330000000031"));

            // A removal with a back-up copies the list file first.
            controller.Remove(again, true);
            Assert.Equal(2, File.ReadAllLines(path + ".bak").Length);
        }

        [Fact]
        public void RowsAreCopiedAndMovedToAnotherListFile()
        {
            NewItem("330000000041", "Brass Bell");
            NewItem("330000000042", "Clay Pot");
            NewItem("330000000043", "Silk Scarf");
            var controller = OpenNewList("move");
            string path = controller.FilePath;
            var bell = AddByNumber(controller, "330000000041");
            var pot = AddByNumber(controller, "330000000042");
            var scarf = AddByNumber(controller, "330000000043");
            string target = Harness.DataDirectory + "watchlist-target-" + (++files) + ".dat";
            File.Delete(target);

            // With false the row is copied, so it stays in the source list.
            Assert.True(controller.MoveRecordToDifferentFile(new[] { bell }, target, false));
            Assert.True(controller.ItemExists(bell.Number));
            // With true the rows are moved: they leave the source list and a .bak of it is made.
            Assert.True(controller.MoveRecordToDifferentFile(new[] { pot, scarf }, target, true));
            Assert.False(controller.ItemExists("330000000042") || controller.ItemExists("330000000043"));
            Assert.True(File.Exists(path + ".bak"));

            Assert.NotNull(controller.Load(target));
            // The target file holds all three, whether each was copied or moved.
            Assert.Equal(new[] { "Brass Bell", "Clay Pot", "Silk Scarf" }, controller.CurrentItems.Select(r => r.Description).OrderBy(d => d));
        }

        [Fact]
        public void BidGroupRowsAreStalledOrHeldBackWhenTheTargetHoldsTheGroupsWinner()
        {
            NewItem("330000000051", "Pine Box");
            NewItem("330000000052", "Elm Box");
            NewItem("330000000053", "Ash Box");
            Harness.Control("/bid?item=330000000051&user=bobbuyer&max=20.00");
            // bobbuyer is expected to be the user whose bids count: IsWinning holds for the first
            // item.
            Harness.Control("/bid?item=330000000053&user=bobbuyer&max=20.00");
            var controller = OpenNewList("group");
            var winner = AddByNumber(controller, "330000000051");
            var pending = AddByNumber(controller, "330000000052");
            var second = AddByNumber(controller, "330000000053");
            Assert.True(winner.IsWinning());
            // All three rows are put into one bid group, and only the middle row gets a pending
            // snipe of 15.00.
            winner.MyBidGroup = pending.MyBidGroup = second.MyBidGroup = "boxes";
            pending.MyBidAmount = 15m;
            pending.MyBidStatus = "PENDING";
            string target = Harness.DataDirectory + "watchlist-target-" + (++files) + ".dat";
            File.Delete(target);

            Assert.True(controller.MoveRecordToDifferentFile(new[] { winner }, target, false));
            Assert.True(controller.MoveRecordToDifferentFile(new[] { pending }, target, false));
            Assert.True(controller.MoveRecordToDifferentFile(new[] { second }, target, true));

            string[] lines = File.ReadAllLines(target);
            // The copied pending snipe of the group is stalled in the target only.
            Assert.Equal(2, lines.Length);
            // In the target's fixed-width record, the 20 characters from offset 269 hold the
            // status, compared after trimming: BIDGROUPSTALLED there, while the source row stays
            // PENDING.
            Assert.Equal("BIDGROUPSTALLED", lines.Single(l => l.Contains("330000000052")).Substring(269, 20).Trim());
            Assert.Equal("PENDING", pending.MyBidStatus);
            // A second winner of the group is not moved there, and stays in its own list.
            Assert.DoesNotContain(lines, l => l.Contains("330000000053"));
            Assert.True(controller.ItemExists("330000000053"));
            Assert.NotNull(controller.Load(target));
        }

        [Fact]
        public void MassAddReadsTheWatchListAndASellersListAndAddsThePickedItems()
        {
            // Six numbers, 330000000061 to 330000000066.
            var numbers = Enumerable.Range(61, 6).Select(i => "3300000000" + i).ToList();
            foreach (string n in numbers)
                NewItem(n, "Watched " + n, extra: "&seller=watchseller");
            // The user's current watching list is saved so finally can put it back for other
            // tests.
            string watching = (string)XElement.Parse(Harness.Control("/store")).Elements("user")
                .Single(u => (string)u.Attribute("id") == "bobbuyer").Attribute("watching");
            var controller = OpenNewList("massadd");
            AddByNumber(controller, numbers[0]);
            // The numbers are joined with '+', which the query string reads as spaces.
            Harness.Control("/set?user=bobbuyer&watching=" + string.Join("+", numbers));
            try
            {
                using (var form = new frmMassAddEbay())
                {
                    form.Show();
                    Application.DoEvents();
                    // Six watched items: the second page is read too.
                    Assert.Equal(numbers, ((ICollection<string>)Call(form, "ReadWatchList")).OrderBy(n => n));
                    Field<RadioButton>(form, "optSellerList").Checked = true;
                    Field<TextBox>(form, "txtSeller").Text = "watchseller";
                    // The seller's list leaves out what the open list holds already.
                    Assert.Equal(numbers.Skip(1), ((ICollection<string>)Call(form, "ReadItemList")).OrderBy(n => n));
                }
            }
            finally { Harness.Control("/set?user=bobbuyer&watching=" + Uri.EscapeDataString(watching)); }

            // The pick-list of cmdFind_Click: the items not yet in the list, all checked; one is unchecked.
            var found = new System.Collections.Specialized.StringCollection();
            // The checklist gets "Item #" labels, which are cut off again before each add below.
            found.AddRange(numbers.Skip(1).Select(n => "Item #" + n).ToArray());
            using (var checklist = new MassAddChecklist(found))
            {
                checklist.Show();
                var items = Field<CheckedListBox>(checklist, "FoundItems");
                Assert.Equal(5, items.CheckedItems.Count);
                Assert.Equal(5, items.Items.Count);
                Assert.StartsWith("5 ", Field<Label>(checklist, "AddCount").Text);
                // Unchecking the first entry leaves four picked items, so numbers[1] is never
                // added.
                items.SetItemChecked(0, false);
                Call(checklist, "Import_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, checklist.DialogResult);
                // Added the way frmMassAddEbay.AddItems adds each picked item.
                foreach (string picked in checklist.SelectedItems)
                    Assert.NotNull(AddByNumber(controller, picked.Substring("Item #".Length)));
            }
            // One item added earlier plus the four picked gives five.
            Assert.Equal(5, controller.Count);
            Assert.False(controller.ItemExists(numbers[1]));
        }

        [Fact]
        public void NotesAndShippingOverrideChangeTheRowAndAreSaved()
        {
            NewItem("330000000071", "Wool Rug");
            NewItem("330000000072", "Linen Throw");
            var controller = OpenNewList("notes");
            string path = controller.FilePath;
            var rug = AddByNumber(controller, "330000000071");
            var throwRow = AddByNumber(controller, "330000000072");

            // A note typed over two lines is kept on the item's one line of the list file.
            using (var notes = new frmNotes(rug))
            {
                notes.Show();
                // The CRLF and the trailing space are checked below to come back as one space and
                // trimmed, so the note fits on one line of the file.
                Field<TextBox>(notes, "txtNotes").Text = "Ask about the colour\r\nand the size ";
                Call(notes, "cmdOK_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, notes.DialogResult);
            }
            controller.Save();
            // Ticked with text the shipping is overridden; ticked but blank it is not.
            foreach (var row in new[] { rug, throwRow })
                using (var shipping = new frmShippingOverride(row))
                {
                    shipping.Show();
                    Field<CheckBox>(shipping, "chkOverride").Checked = true;
                    // Override text for the rug, only a space for the throw: a blank text, even
                    // with the box ticked, sets no override.
                    Field<TextBox>(shipping, "txtShipping").Text = row == rug ? "Pick-up only" : " ";
                    Call(shipping, "cmdOK_Click", null, EventArgs.Empty);
                }
            Assert.Equal("Ask about the colour and the size", rug.Notes);
            Assert.True(rug.ShippingOverriden);
            Assert.False(throwRow.ShippingOverriden);

            // Switching lists and reloading proves that the notes and the override were written to
            // the file.
            OpenNewList("other");
            Assert.NotNull(controller.Load(path));
            Assert.Equal(2, controller.Count);
            var back = controller["330000000071"];
            Assert.Equal("Ask about the colour and the size", back.Notes);
            Assert.True(back.ShippingOverriden);
            Assert.Equal("Pick-up only", back.OverrideShipping);
            Assert.False(controller["330000000072"].ShippingOverriden);
        }
    }
}
