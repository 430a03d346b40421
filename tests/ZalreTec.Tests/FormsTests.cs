/*
 * Opens a list of the program's forms one after another and checks that each builds, shows and
 * carries a non-blank caption. Failures are gathered rather than thrown, so one assertion at the
 * end reports them all. A logged-in account set and a one-item watch list supply the constructors'
 * arguments: the watch list's frmAuctions, its controller and its first row. frmSplash is only
 * constructed and disposed, never shown.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using Xunit;

namespace ZalreTec.Tests
{
    public class FormsTests
    {
        /// <summary>
        /// Every form opens under Mono with its resources and shows a caption. frmSplash is only
        /// built: its Shown handler runs the login flow (a modal frmLoginOld and the licence
        /// service), which the account tests cover.
        /// </summary>
        [Fact]
        public void EveryFormOpensWithItsResources()
        {
            var accounts = Harness.LoggedIn();
            using (var grid = GridTests.OpenWatchList("forms", "230500000101"))
            {
                var row = grid.Rows[0];
                // These are factories, not instances, so a constructor that throws is caught
                // inside the loop and counted as a failure.
                var forms = new List<Func<Form>>
                {
                    () => grid.Form,
                    () => new frmLoginOld(accounts, null),
                    () => new BidEntry(row, grid.Controller, true),
                    () => new MassAddChecklist(new StringCollection { "230500000101" }),
                    () => new frmAbout(accounts),
                    () => new frmEbayCredentials(),
                    () => new frmEbaySaleOptions(),
                    () => new frmEbaySaleOptionsUK(),
                    () => new frmEbaySaleOptionsAU(),
                    () => new frmRenewRegistration(accounts.CurrentUser),
                    () => new frmUACWarning(),
                    () => new frmOptions(grid.Controller),
                    () => new SettingsEditor(),
                    () => new frmMassAddEbay(),
                    () => new frmNotes(row),
                    () => new frmShippingOverride(row),
                    () => new frmItemReport(accounts),
                    () => new frmAddURL(),
                    () => new frmAskProfitTracking(),
                    () => new frmMoveWarning(),
                    () => new frmCloseWarning(),
                    () => new frmAlerts(),
                };
                var failures = new List<string>();
                foreach (var create in forms)
                {
                    Form form = null;
                    try
                    {
                        form = create();
                        // OpenWatchList has already shown the watch-list form, so only the others
                        // are shown here.
                        if (form != grid.Form)
                            form.Show();
                        // This processes the messages queued by Show before the caption is read.
                        Application.DoEvents();
                        if (string.IsNullOrWhiteSpace(form.Text))
                            failures.Add(form.GetType().Name + ": empty caption");
                    }
                    catch (Exception ex)
                    {
                        // If the constructor threw, form is still null, so the factory's position
                        // names it: MassAddChecklist, for example, reports as constructor #3.
                        failures.Add((form == null ? "constructor #" + forms.IndexOf(create) : form.GetType().Name) + ": " + ex.GetBaseException().Message);
                    }
                    // This runs after a failure too, so no form stays open for the next one;
                    // grid.Form is closed by the watch list's Dispose.
                    if (form != null && form != grid.Form)
                    {
                        form.Close();
                        form.Dispose();
                    }
                }
                using (var splash = new frmSplash(true))
                    if (string.IsNullOrWhiteSpace(splash.Text))
                        failures.Add("frmSplash: empty caption");
                Assert.True(failures.Count == 0, string.Join("\n", failures));
            }
        }
    }
}
