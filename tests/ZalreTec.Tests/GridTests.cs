using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZalreTec.Properties;

namespace ZalreTec.Tests
{
    public class GridTests
    {
        /// <summary>
        /// The watch list as the program opens it: the program's item controller loads a list file
        /// of this test's own stand-in items, then frmAuctions shows it.
        /// </summary>
        internal sealed class WatchList : IDisposable
        {
            public frmAuctions Form;
            public ItemCollectionController Controller;
            public List<AuctionsDataSet.AuctionRow> Rows = new List<AuctionsDataSet.AuctionRow>();
            public string FilePath;

            public void Dispose()
            {
                Form.Close();
                Form.Dispose();
                Application.DoEvents();
                Logger.ClearCache();
            }
        }

        internal static WatchList OpenWatchList(string name, params string[] items)
        {
            Harness.LoggedIn();
            var list = new WatchList { Controller = ModMain.Instance.ItemCollectionController, FilePath = Harness.DataDirectory + "gridui-" + name + ".dat" };
            File.Delete(list.FilePath);
            // The last used list opens, as LoadDefaultAuctionFile opens it at start-up.
            Settings.Default.RecentFileLocations = new System.Collections.Specialized.StringCollection { list.FilePath };
            Assert.True(list.Controller.LoadDefaultAuctionFile());
            int hours = 0;
            foreach (string number in items)
            {
                hours += 5;
                Harness.Control("/set?item=" + number + "&title=Gridui+item+" + number + "&seller=sellerbob&start=5.00&endsIn=" + hours + ":00:00&location=Reno,+Nevada,+United+States&shipping=2.00&quantity=1&description=Grid+test+item");
                bool updated;
                var row = list.Controller.CreateItem(number, EBaySite.US, out updated);
                Assert.NotNull(row);
                list.Controller.Add(row);
                list.Rows.Add(row);
            }
            list.Controller.Save();
            list.Form = new frmAuctions(list.Controller, AccountController.Instance);
            ModMain.Instance.frmAuctionsInstance = list.Form;
            list.Form.Show();
            Application.DoEvents();
            return list;
        }

        internal static T Get<T>(object o, string name)
        {
            var t = o.GetType();
            var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (f != null)
                return (T)f.GetValue(o);
            return (T)t.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o, null);
        }

        internal static object Call(object o, string name, params object[] args)
        {
            var m = o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, Array.ConvertAll(args, a => a.GetType()), null)
                    ?? o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>Settings a test changes, put back afterwards (they are shared by the whole run).</summary>
        static IDisposable Keep(params string[] names)
        {
            var saved = names.ToDictionary(n => n, n => Settings.Default[n]);
            return new Restore(() => { foreach (var pair in saved) Settings.Default[pair.Key] = pair.Value; });
        }

        sealed class Restore : IDisposable
        {
            readonly Action _undo;
            public Restore(Action undo) { _undo = undo; }
            public void Dispose() { _undo(); }
        }

        /// <summary>Job 19: All/Open/Closed, the end-time sort on a header click and the row flag.</summary>
        [Fact]
        public void GridFiltersSortsByEndTimeAndFlagsRows()
        {
            using (Keep("Filter"))
            using (var w = OpenWatchList("filter", "230500000201", "230500000202", "230500000203"))
            {
                w.Rows[1].MyBidStatus = "WON";
                var binding = Get<BindingSource>(w.Form, "ItemBindingSource");
                var grid = w.Form.AuctionGrid;

                Get<RadioButton>(w.Form, "optShowOpen").PerformClick();
                Application.DoEvents();
                Assert.Equal(2, Settings.Default.Filter);
                Assert.Equal(2, binding.Count);
                Get<RadioButton>(w.Form, "optShowClosed").PerformClick();
                Application.DoEvents();
                Assert.Equal(3, Settings.Default.Filter);
                Assert.Equal("230500000202", ((AuctionsDataSet.AuctionRow)((System.Data.DataRowView)binding[0]).Row).Number);
                Assert.Equal(1, binding.Count);
                Get<RadioButton>(w.Form, "optShowAll").PerformClick();
                Application.DoEvents();
                Assert.Equal(1, Settings.Default.Filter);
                Assert.Equal(3, binding.Count);

                // Any programmatic-sort header sorts by end time: latest first, then earliest first.
                var column = grid.Columns.Cast<DataGridViewColumn>().First(c => c.SortMode == DataGridViewColumnSortMode.Programmatic);
                var header = new DataGridViewCellMouseEventArgs(column.Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Call(w.Form, "dgvAuctions_ColumnHeaderMouseClick", grid, header);
                Assert.Equal("230500000203", ((AuctionsDataSet.AuctionRow)((System.Data.DataRowView)grid.Rows[0].DataBoundItem).Row).Number);
                Call(w.Form, "dgvAuctions_ColumnHeaderMouseClick", grid, header);
                Assert.Equal("230500000201", ((AuctionsDataSet.AuctionRow)((System.Data.DataRowView)grid.Rows[0].DataBoundItem).Row).Number);

                var rowHeader = new DataGridViewCellMouseEventArgs(-1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Call(w.Form, "dgvAuctions_RowHeaderMouseClick", grid, rowHeader);
                Assert.True(w.Rows[0].Flagged);
                Call(w.Form, "dgvAuctions_RowHeaderMouseClick", grid, rowHeader);
                Assert.False(w.Rows[0].Flagged);
            }
        }

        /// <summary>Job 19 under Mono: every row is tall enough for its text, also in a larger font, and Time Remaining can be read.</summary>
        [Fact]
        public void RowsFitTheGridFontAndTimeRemainingKeepsItsWidth()
        {
            using (Keep("GridFont"))
            using (var w = OpenWatchList("rows", "230500000801"))
            {
                var grid = w.Form.AuctionGrid;
                var time = grid.Columns["TimeRemainingColumn"];
                Assert.True(time.Width > TextRenderer.MeasureText(time.HeaderText, grid.ColumnHeadersDefaultCellStyle.Font).Width);
                Assert.Equal(DataGridViewAutoSizeColumnMode.Fill, grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Last().AutoSizeMode);
                // Mono's grid draws no text in a row lower than the font's height and 5 px.
                Func<int> needed = () => new System.Drawing.Font(Settings.Default.GridFont, System.Drawing.FontStyle.Bold).Height + 5;
                Assert.True(grid.Rows[0].Height >= needed());
                Settings.Default.GridFont = new System.Drawing.Font("Microsoft Sans Serif", 14f);
                w.Form.ApplySettingsToControls();
                Assert.True(grid.Rows[0].Height >= needed());
            }
        }

        /// <summary>Job 20: File New, Save As, Open and the recent files menu.</summary>
        [Fact]
        public void FileNewSaveAsOpenAndRecentFiles()
        {
            using (var w = OpenWatchList("files", "230500000301"))
            {
                Assert.Equal("ZalreTec - gridui-files.dat", w.Form.Text);

                Call(w.Form, "mnuFileNew_Click", w.Form, EventArgs.Empty);
                string newFile = w.Controller.FilePath;
                Assert.Matches(@"Auctions\d+\.dat$", newFile);
                Assert.Equal("ZalreTec - " + Path.GetFileName(newFile), w.Form.Text);
                Assert.Equal(0, w.Form.AuctionGrid.Rows.Count);
                Assert.Equal(newFile, Settings.Default.RecentFileLocations[0]);
                var recent = Get<ToolStripMenuItem>(w.Form, "_mnuRecentFiles_1");
                Assert.Equal("&1 " + w.FilePath, recent.Text);
                Assert.True(recent.Available && !Get<ToolStripMenuItem>(w.Form, "_mnuRecentFiles_0").Available);

                // Recent file: back to the first list.
                Call(w.Form, "mnuRecentFiles_Click", recent, EventArgs.Empty);
                Assert.Equal(w.FilePath, w.Controller.FilePath);
                Assert.Equal("ZalreTec - gridui-files.dat", w.Form.Text);
                Assert.Equal(1, w.Form.AuctionGrid.Rows.Count);

                // Save As writes the list under the new name and opens it there.
                string copy = Harness.DataDirectory + "gridui-files-copy.dat";
                File.Delete(copy);
                Get<SaveFileDialog>(w.Form, "saveAuctionsFileDialog").FileName = copy;
                Harness.AnswerDialogs(() => Call(w.Form, "mnuFileSaveAs_Click", w.Form, EventArgs.Empty), Harness.AcceptFile);
                Assert.Equal(copy, w.Controller.FilePath);
                Assert.StartsWith("ZalreTec - ", w.Form.Text);
                Assert.EndsWith("gridui-files-copy.dat - tester", w.Form.Text);
                Assert.Contains("230500000301", File.ReadAllText(copy));

                // Open the new (empty) list through the open dialog.
                Get<OpenFileDialog>(w.Form, "openAuctionsFileDialog").FileName = newFile;
                Harness.AnswerDialogs(() => Call(w.Form, "mnuFileOpen_Click", w.Form, EventArgs.Empty), Harness.AcceptFile);
                Assert.Equal(newFile, w.Controller.FilePath);
                Assert.Equal(0, w.Form.AuctionGrid.Rows.Count);

                // Cancelled, Save As writes nothing and Open opens nothing: the dialogs' last names stay unused.
                string saved = File.ReadAllText(copy);
                Harness.AnswerDialogs(() => Call(w.Form, "mnuFileSaveAs_Click", w.Form, EventArgs.Empty));
                Assert.Equal(saved, File.ReadAllText(copy));
                Assert.Equal(newFile, w.Controller.FilePath);
                Call(w.Form, "mnuRecentFiles_Click", Get<ToolStripMenuItem>(w.Form, "_mnuRecentFiles_2"), EventArgs.Empty);
                Assert.Equal(w.FilePath, w.Controller.FilePath);
                Harness.AnswerDialogs(() => Call(w.Form, "mnuFileOpen_Click", w.Form, EventArgs.Empty));
                Assert.Equal(w.FilePath, w.Controller.FilePath);
                File.Delete(newFile);
            }
        }

        /// <summary>Job 15: Copy and Move to another list file, a duplicate refused, the bid group warning's Abort and Continue.</summary>
        [Fact]
        public void CopiesAndMovesRowsToAnotherListFile()
        {
            using (var w = OpenWatchList("move", "230500000701", "230500000702"))
            {
                string target = Harness.DataDirectory + "gridui-move-target.dat";
                File.Delete(target);
                Get<SaveFileDialog>(w.Form, "saveAuctionsFileDialog").FileName = target;
                Func<string, AuctionsDataSet.AuctionRow, Func<Form, bool>, List<string>> menu = (handler, row, answer) =>
                {
                    Harness.Select(w.Form, row);
                    return Harness.AnswerDialogs(() => Call(w.Form, handler, w.Form, EventArgs.Empty), answer);
                };
                Func<string[]> targetItems = () => File.ReadAllLines(target).Select(l => l.Substring(2, 20).Trim()).ToArray();

                // Cancelled, nothing is copied; then the file dialog answered with the target, the row stays in this list.
                menu("mnuActionCopy_Click", w.Rows[0], null);
                Assert.False(File.Exists(target));
                Assert.Single(menu("mnuActionCopy_Click", w.Rows[0], Harness.AcceptFile));
                Assert.Equal(new[] { "230500000701" }, targetItems());
                Assert.Equal(2, w.Form.AuctionGrid.Rows.Count);

                // Again: refused, the item is already there.
                var shown = menu("mnuActionCopy_Click", w.Rows[0], Harness.AcceptFile);
                Assert.Contains(shown, d => d.Contains("item 230500000701 \"Gridui item 230500000701\" is already in destination file"));
                Assert.Equal(new[] { "230500000701" }, targetItems());

                // Move a row winning its bid group: the warning's Abort keeps it, Continue moves it.
                w.Rows[1].MyBidGroup = "gridmove";
                w.Rows[1].HighBidder = "bobbuyer";
                foreach (bool proceed in new[] { false, true })
                {
                    int warned = 0;
                    menu("mnuActionMove_Click", w.Rows[1], f =>
                    {
                        if (f is frmMoveWarning) { warned++; Get<Button>(f, proceed ? "cmdContinue" : "cmdAbort").PerformClick(); }
                        else Harness.AcceptFile(f);
                        return true;
                    });
                    Assert.Equal(1, warned);
                    Assert.Equal(proceed ? new[] { "230500000701", "230500000702" } : new[] { "230500000701" }, targetItems());
                    Assert.Equal(!proceed, w.Controller.ItemExists("230500000702"));
                    Assert.Equal(proceed ? 1 : 2, w.Form.AuctionGrid.Rows.Count);
                }
                File.Delete(target);
            }
        }

        /// <summary>Job 21 and 22: tab-delimited and Excel export; the print report up to the browser.</summary>
        [Fact]
        public void ExportsTabDelimitedExcelAndPrintReport()
        {
            using (var w = OpenWatchList("export", "230500000401"))
            {
                string tab = Harness.DataDirectory + "gridui-export.txt", xls = Harness.DataDirectory + "gridui-export.xls";
                File.Delete(tab);
                File.Delete(xls);
                Get<SaveFileDialog>(w.Form, "sfdTabDelimited").FileName = tab;
                var shown = Harness.AnswerDialogs(() => Call(w.Form, "mnuFileExportTabDelimited_Click", w.Form, EventArgs.Empty), Harness.AcceptFile);
                Assert.Contains(shown, d => d.StartsWith("File Exported"));
                string[] lines = File.ReadAllLines(tab);
                Assert.Contains("\t", lines[0]);
                Assert.Contains(lines, l => l.Contains("230500000401") && l.Contains("Gridui item 230500000401"));

                Get<SaveFileDialog>(w.Form, "saveExcelFileDialog").FileName = xls;
                shown = Harness.AnswerDialogs(() => Call(w.Form, "mnuFileExportExcel_Click", w.Form, EventArgs.Empty), Harness.AcceptFile);
                Assert.True(File.Exists(xls), string.Join("\n", shown));
                // Cancelled, an export asks nothing more (no "Overwrite File?") and writes nothing.
                Assert.Single(Harness.AnswerDialogs(() => Call(w.Form, "mnuFileExportTabDelimited_Click", w.Form, EventArgs.Empty)));
                string excel = File.ReadAllText(xls);
                Assert.Contains("urn:schemas-microsoft-com:office:excel", excel);
                Assert.Contains(ModMain.GetPreferredViewItemBaseUrl().Replace("&amp;", "&") + "230500000401", excel.Replace("&amp;", "&"));

                // Mono's WebBrowser never completes a page, so PrintReport would wait for ever at
                // the print preview: its report is checked as PrintReport builds it.
                string report = (string)Call(w.Form, "CreateHTMLData");
                Assert.Contains("Gridui item 230500000401", report);
            }
        }
        /// <summary>
        /// Runs a page-opening action from the watch-list tab. Mono's WebBrowser has no engine and
        /// its Process.Start of a URL finds no desktop opener here, so which page opens can't be
        /// seen: a page reached (in the built-in browser, or there as the fallback of the external
        /// one) shows as the switch to the browser tab.
        /// </summary>
        static bool OpensPage(frmAuctions form, Action open)
        {
            var tabs = Get<TabControl>(form, "tcTabControl");
            tabs.SelectedTab = Get<TabPage>(form, "tpAuctions");
            open();
            return tabs.SelectedTab == Get<TabPage>(form, "tpBrowser");
        }

        /// <summary>Jobs 23-25: the item page, its bid history, the seller's feedback and the item report.</summary>
        [Fact]
        public void OpensItemBidHistoryFeedbackPagesAndItemReport()
        {
            using (Keep("OpenURLsInSameBrowser", "PreferredEbaySite"))
            using (var w = OpenWatchList("pages", "230500000501"))
            {
                Harness.Control("/bid?item=230500000501&user=alicebid&max=7.00");
                Settings.Default.PreferredEbaySite = "US";
                w.Form.AuctionGrid.Rows[0].Selected = true;

                foreach (bool sameBrowser in new[] { true, false })
                {
                    Settings.Default.OpenURLsInSameBrowser = sameBrowser;
                    Assert.True(OpensPage(w.Form, () => Call(w.Form, "tsbOpenWebPage_Click", w.Form, EventArgs.Empty)));
                    Assert.True(OpensPage(w.Form, () => Call(w.Form, "mnuActionBidHistory_Click", w.Form, EventArgs.Empty)));
                    Assert.True(OpensPage(w.Form, () => Call(w.Form, "mnuActionSellerFeedback_Click", w.Form, EventArgs.Empty)));
                }

                // Tools > Item Report on the selected row reads the stand-in's pages.
                string report = null;
                Harness.AnswerDialogs(() => Call(w.Form, "mnuToolsItemReport_Click", w.Form, EventArgs.Empty), f =>
                {
                    var text = Get<TextBox>(f, "txtReport").Text;
                    if (!text.StartsWith("Item Report")) return false;
                    report = text;
                    f.Close();
                    return true;
                });
                Assert.Contains("Item Report for eBay item #230500000501", report);
                Assert.DoesNotContain("(not available)", report);
                Assert.Contains("Grid test item", report);
            }
        }

        /// <summary>Jobs 27 and 36: the bid dialog is for the page shown, or on the watch list for the selected row; the saved history fills the address list.</summary>
        [Fact]
        public void BidIsForTheItemShownAndTheAddressListHoldsTheSavedHistory()
        {
            using (Keep("BrowserHistory", "BrowserHistoryTitles"))
            {
                Settings.Default.BrowserHistory = new System.Collections.Specialized.StringCollection { "http://www.ebay.com/b", "http://www.ebay.com/a" };
                Settings.Default.BrowserHistoryTitles = new System.Collections.Specialized.StringDictionary { { "http://www.ebay.com/b", "Page B" }, { "http://www.ebay.com/a", "Page A" } };
                using (var w = OpenWatchList("bidfrom", "230500000901", "230500000902", "230500000903"))
                {
                    var address = Get<ComboBox>(w.Form, "cboAddress");
                    Assert.Equal(new[] { "http://www.ebay.com/b - Page B", "http://www.ebay.com/a - Page A" }, address.Items.Cast<string>());
                    address.SelectedIndex = 1;
                    Call(w.Form, "cboAddress_DropDownClosed", address, EventArgs.Empty);
                    Assert.Equal("http://www.ebay.com/a", address.Text);
                    // Applied again (Options OK), the list is not doubled.
                    w.Form.ApplySettingsToControls();
                    Assert.Equal(2, address.Items.Count);

                    var tabs = Get<TabControl>(w.Form, "tcTabControl");
                    Func<string> bidDialogFor = () =>
                    {
                        string number = null;
                        Harness.AnswerDialogs(() => Call(w.Form, "mnuActionBid_Click", w.Form, EventArgs.Empty), f =>
                        {
                            if (f is BidEntry) { number = Get<AuctionsDataSet.AuctionRow>(f, "mAuc").Number; Get<Button>(f, "cmdCancel").PerformClick(); }
                            else f.Close();
                            return true;
                        });
                        return number;
                    };
                    tabs.SelectedTab = Get<TabPage>(w.Form, "tpBrowser");
                    foreach (string number in new[] { "230500000901", "230500000902" })
                    {
                        address.Text = "http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=" + number;
                        Assert.Equal(number, bidDialogFor());
                    }
                    tabs.SelectedTab = Get<TabPage>(w.Form, "tpAuctions");
                    Harness.Select(w.Form, w.Rows[2]);
                    Assert.Equal("230500000903", bidDialogFor());
                }
            }
        }

        /// <summary>Jobs 37 and 39: add the page's or the hovered item; the Tools > URLs links set in Options.</summary>
        [Fact]
        public void BrowserAddsItemsOpensLinksAndUserUrls()
        {
            // Options OK writes back every setting (the proxy included): all are put back after.
            using (Keep(Settings.Default.Properties.Cast<System.Configuration.SettingsProperty>().Select(p => p.Name).ToArray()))
            using (new Restore(() => ModMain.Instance.WebClient.UpdateProxy()))
            using (var w = OpenWatchList("browser", "230500000601"))
            {
                Settings.Default.NotifyOnAuctionAddFromBrowser = false;
                Settings.Default.AskToTrackProfit = false;
                Settings.Default.OpenURLsInSameBrowser = false;
                Harness.Control("/set?item=230500000602&title=Gridui+page+item&seller=sellerbob&start=3.00&endsIn=6:00:00&shipping=1.00&quantity=1&description=Shown");
                Harness.Control("/set?item=230500000603&title=Gridui+link+item&seller=sellerbob&start=3.00&endsIn=7:00:00&shipping=1.00&quantity=1&description=Hovered");
                Call(w.Form, "mnuViewBrowser_Click", w.Form, EventArgs.Empty);

                // The page in the address bar, then the hovered link's item.
                Get<ComboBox>(w.Form, "cboAddress").Text = "http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=230500000602";
                Call(w.Form, "tsbAddAuction_Click", w.Form, EventArgs.Empty);
                Assert.True(w.Controller.ItemExists("230500000602"));
                ModMain.gstrRightClickItemNumber = "230500000603";
                Call(w.Form, "mnuBrowserAdd_Click_1", w.Form, EventArgs.Empty);
                Assert.True(w.Controller.ItemExists("230500000603"));
                Assert.Equal("", ModMain.gstrRightClickItemNumber);
                Assert.Equal(3, w.Form.AuctionGrid.Rows.Count);

                // Options > Urls: a link added there shows in Tools > URLs and opens.
                using (var options = new frmOptions(w.Controller))
                {
                    options.Show();
                    Application.DoEvents();
                    Harness.AnswerDialogs(() => Call(options, "cmdAdd_Click", options, EventArgs.Empty), f =>
                    {
                        if (!(f is frmAddURL)) return false;
                        Get<TextBox>(f, "txtName").Text = "Gridui link";
                        Get<TextBox>(f, "txtUrl").Text = "http://www.ebay.com/gridui-bookmark";
                        Get<Button>(f, "cmdOK").PerformClick();
                        return true;
                    });
                    Harness.AnswerDialogs(() => Call(options, "cmdOk_Click", options, EventArgs.Empty));
                }
                var urls = w.Form.mnuToolsURLs;
                // The links are kept in a StringDictionary, which lower-cases their names.
                var link = urls.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "gridui link");
                Assert.Equal("http://www.ebay.com/gridui-bookmark", link.Tag);
                Assert.True(OpensPage(w.Form, () => Call(w.Form, "mnuToolsURLs_DropDownItemClicked", urls, new ToolStripItemClickedEventArgs(link))));
            }
        }
    }
}
