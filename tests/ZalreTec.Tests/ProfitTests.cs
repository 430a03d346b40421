/*
 * Drives the sale-options dialog through the watch list's profit-tracking menu for one US, one UK
 * and one AU item, then checks the row fields and the grid's Profit column that its OK fills. Each
 * item is first created through Harness.Control, loaded, added to a watch list and selected in the
 * grid before the menu handler runs. The dialog is modal, so a callback registered beforehand
 * fills it and clicks OK. The shared ModMain.Instance.gProfitTrackingInfo carries the dialog's
 * choices: the test checks it is cleared after each dialog, and that CreateItem and Add copy its
 * values into new rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ZalreTec.Tests.MaintenanceTests;

namespace ZalreTec.Tests
{
    /// <summary>
    /// Profit tracking (job 35): the row menu opens the sale-options dialog of the item's
    /// currency, whose OK fills the row and its Profit column. The items 4400000000xx belong to
    /// these tests.
    /// </summary>
    public class ProfitTests
    {
        /// <summary>
        /// Each site's dialog: opening bid 10.00, one unit listed and sold at 20.00, seller cost
        /// 5.00, bold title. Fees by the site's table: US 0.60 insertion + 1.00 bold + 5.25% of
        /// 20.00 = 2.65; UK (0.35 + 0.75 + 1.05) plus 17.5% VAT = 2.53;
        /// AU, an eBay Motors motorcycle: 20.00 insertion + 1.50 bold + 30.00 final value = 51.50.
        /// </summary>
        [Fact]
        public void SaleOptionsFillTheRowAndItsProfitForEachSite()
        {
            // Each expected profit is the 20.00 sale less the 5.00 seller cost, less that site's
            // fees. US gives 15 - 2.65 = 12.35. UK gives 15 - 2.53 = 12.47, where 2.15 × 1.175 =
            // 2.52625 rounds to 2.53. AU gives 15 - 51.50 = -36.50.
            var cases = new[]
            {
                new { Number = "440000000001", Currency = "USD", Dialog = typeof(frmEbaySaleOptions), Profit = 15m - 2.65m },
                new { Number = "440000000002", Currency = "GBP", Dialog = typeof(frmEbaySaleOptionsUK), Profit = 15m - 2.53m },
                new { Number = "440000000003", Currency = "AUD", Dialog = typeof(frmEbaySaleOptionsAU), Profit = 15m - 51.50m },
            };
            // Only non-USD items get a currency parameter; the USD row's currency assert below
            // shows that USD is what an item gets without one.
            foreach (var c in cases)
                Harness.Control("/set?item=" + c.Number + "&title=Profit+" + c.Currency + "&seller=sellerbob&start=20.00&endsIn=1.00:00:00" +
                    "&location=Reno&shipping=5.00&quantity=1&description=x" + (c.Currency == "USD" ? "" : "&currency=" + c.Currency));

            // The whole run is wrapped in KeepingSettings and uses a list opened by OpenWatchList,
            // both brought in by the using static of MaintenanceTests.
            KeepingSettings(() =>
            {
                var watch = OpenWatchList("profit");
                try
                {
                    var controller = ModMain.Instance.ItemCollectionController;
                    foreach (var c in cases)
                    {
                        // A load failure shows up as a reason other than None, so it is asserted
                        // before the row is built from the item.
                        ItemData item = controller.ItemUpdater.LoadItem(c.Number, out ItemLoadFailureReason reason);
                        Assert.Equal(ItemLoadFailureReason.None, reason);
                        // Each item is added with EBaySite.US, yet the row takes its currency from
                        // the item itself, as the next assert shows; that currency is what picks
                        // the dialog.
                        var row = controller.Add(item, EBaySite.US);
                        Assert.Equal(c.Currency, row.AuctionCurrency);
                        Assert.Equal(20m, row.CurrentPrice);
                        // Lets the grid take in the new row before it is searched for it.
                        Application.DoEvents();

                        DataGridView grid = watch.AuctionGrid;
                        // The grid row is found by its bound DataRow, so the test does not depend
                        // on sort order or row position.
                        DataGridViewRow gridRow = grid.Rows.Cast<DataGridViewRow>().First(r => ((DataRowView)r.DataBoundItem).Row == row);
                        grid.ClearSelection();
                        // WinForms refuses a hidden cell as CurrentCell, so the first visible cell
                        // is used; with it and Selected set, the form's SelectedAuction reports
                        // this row.
                        grid.CurrentCell = gridRow.Cells.Cast<DataGridViewCell>().First(cell => cell.Visible);
                        gridRow.Selected = true;
                        Assert.Same(row, watch.SelectedAuction);

                        Form shown = null;
                        Exception failed = null;
                        // The callback is registered before the menu click because the modal
                        // dialog opens, and blocks, inside that click. A fill that throws closes
                        // the dialog so the modal loop ends, and the exception is asserted after
                        // the call returns.
                        WhenShown<Form>(dialog =>
                        {
                            shown = dialog;
                            try { Fill(dialog); }
                            catch (Exception ex) { failed = ex; dialog.Close(); }
                        }, f => f.Modal);
                        Call(watch, "mnuActionProfitTracking_Click", watch, EventArgs.Empty);
                        Application.DoEvents();
                        Assert.Null(failed);

                        Assert.IsType(c.Dialog, shown);
                        Assert.True(row.TrackingProfit);
                        // Only the AU dialog, with eBay Motors and motorcycle chosen in Fill, sets
                        // category "M" and the motorcycle flag; the other sites keep "S".
                        Assert.Equal(c.Currency == "AUD" ? "M" : "S", row.EBayAuctionCategory);
                        Assert.Equal(c.Currency == "AUD", row.EbayMotorcycleAuction);
                        Assert.Equal(10m, row.MinimumOpeningBid);
                        Assert.Equal(5m, row.SellerCost);
                        Assert.Equal(1, row.UnitsSold);
                        Assert.True(row.EbayItemBoldFace);
                        Assert.Equal(c.Currency == "GBP", row.ApplyVAT);
                        Assert.Equal(c.Profit, row.CurrentProfit);
                        // The grid cell is checked apart from the row property, so the Profit
                        // column must be refreshed from the row and not only the DataRow.
                        Assert.Equal(c.Profit, Convert.ToDecimal(gridRow.Cells["ProfitColumn"].Value));
                        // Once the dialog has filled the row, the shared tracking info is cleared
                        // again.
                        Assert.False(ModMain.Instance.gProfitTrackingInfo.TrackingProfit);
                    }

                    // An item added (CreateItem) takes the choices the dialog left in gProfitTrackingInfo.
                    Harness.Control("/set?item=440000000004&title=Profit+add&seller=sellerbob&start=20.00&endsIn=1.00:00:00&location=Reno&shipping=5.00&quantity=1&description=x");
                    // The global tracking info is set by hand here as a dialog would leave it;
                    // CreateItem reads it when it builds the item.
                    ModMain.Instance.gProfitTrackingInfo.TrackingProfit = true;
                    ModMain.Instance.gProfitTrackingInfo.EBayAuctionCategory = "M";
                    ModMain.Instance.gProfitTrackingInfo.EbayMotorcycleAuction = true;
                    Assert.True(controller.CreateItem("440000000004", EBaySite.US, out bool updated).EbayMotorcycleAuction);

                    // So does an item added by number (AddAuction: ItemCollectionController.Add), which resets them after.
                    Harness.Control("/set?item=440000000005&title=Profit+number&seller=sellerbob&start=20.00&endsIn=1.00:00:00&location=Reno&shipping=5.00&quantity=1&description=x");
                    ModMain.Instance.gProfitTrackingInfo.TrackingProfit = true;
                    ModMain.Instance.gProfitTrackingInfo.SellerCost = 5m;
                    // Add copies the tracking info into the row and clears TrackingProfit
                    // afterwards, which the third assert checks.
                    var added = controller.Add(controller.ItemUpdater.LoadItem("440000000005", out ItemLoadFailureReason loaded), EBaySite.US);
                    Assert.True(added.TrackingProfit);
                    Assert.Equal(5m, added.SellerCost);
                    Assert.False(ModMain.Instance.gProfitTrackingInfo.TrackingProfit);
                }
                finally
                {
                    // Disposed in finally so a failed assert does not leave the list form open for
                    // later tests.
                    watch.Dispose();
                }
            });
        }

        /// <summary>Fills a sale-options dialog with the listing of the test and clicks OK.</summary>
        static void Fill(Form dialog)
        {
            // Every CheckBox held in a field of the dialog is cleared first, whether public or
            // not. Listing options left on would add fees, and then the fees would no longer be
            // the ones in the summary.
            foreach (var field in dialog.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
                if (field.GetValue(dialog) is CheckBox box)
                    box.Checked = false;
            // These radio buttons pick a standard auction with no gallery, a standard picture
            // layout and a single listing, so none of them adds to the fees.
            foreach (string option in new[] { "optStandardAuction", "optGalleryNone", "optPicLayoutStandard", "optListedOnce" })
                Get<RadioButton>(dialog, option).Checked = true;
            Get<TextBox>(dialog, "txtMinBid").Text = "10.00";
            Get<TextBox>(dialog, "txtReservePrice").Text = "0";
            Get<TextBox>(dialog, "txtDuration").Text = "7";
            Get<TextBox>(dialog, "txtInitialQuantity").Text = "1";
            Get<TextBox>(dialog, "txtUnitsSold").Text = "1";
            Get<TextBox>(dialog, "txtSellerCost").Text = "5.00";
            Get<TextBox>(dialog, "txtNumberOfPics").Text = "1";
            Get<CheckBox>(dialog, "chkBold").Checked = true;
            // VAT applies only on the UK dialog, which makes the 17.5% on top of its fees.
            if (dialog is frmEbaySaleOptionsUK)
                Get<CheckBox>(dialog, "chkApplyVAT").Checked = true;
            // On the AU dialog, eBay Motors with the motorcycle box gives the 20.00 insertion and
            // 30.00 final value fees of the summary.
            if (dialog is frmEbaySaleOptionsAU)
            {
                Get<RadioButton>(dialog, "optEbayMotors").Checked = true;
                Get<CheckBox>(dialog, "chkMotorCycle").Checked = true;
            }
            // PerformClick runs the OK handler, which writes the options into the row; the tests
            // above read them back from there.
            Get<Button>(dialog, "cmdOK").PerformClick();
        }
    }
}
