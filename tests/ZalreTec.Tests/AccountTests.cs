/*
 * xUnit tests that drive the WinForms program's account storage, login, licence expiry and
 * start-up flows end to end, reaching private fields and handlers by reflection. Each test starts
 * from the account that Harness.LoggedIn provides and switches users with ApplyLoginAttempt. Its
 * finally block re-applies that login, because the controller, Settings.Default and
 * ModMain.Instance are shared by every test. Pump starts an action and runs the message loop until
 * a condition holds, handing each login-chain dialog to a callback once. Field and Call reach
 * private members, and MessageBoxes lets Harness.AnswerDialogs close message boxes and collect
 * their text.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZalreTec.Properties;

namespace ZalreTec.Tests
{
    public class AccountTests
    {
        [Fact]
        public void AccountIsStoredAndReadBackThroughAccountDal()
        {
            // The tester login is kept so that the finally block can make it the current user
            // again for the other tests.
            var accounts = Harness.LoggedIn();
            var tester = accounts.CurrentUser.LoginInformation;
            try
            {
                var login = new LoginAttempt { LoginType = LoginType.LtAccountLogin, Username = "dal-user", Password = "first",
                    RegistrationStatus = RegistrationStatusCode.RscRegisteredCurrent, DurationRemaining = TimeSpan.FromDays(5).TotalMilliseconds };
                // Applying a login with the same username and a new password returns the same
                // CurrentUser object, as the Assert.Same below checks, so the second apply updates
                // the existing account instead of adding one.
                Assert.True(accounts.ApplyLoginAttempt(login));
                var first = accounts.CurrentUser;
                accounts.AddEbayAccount("dalbuyer", "dalsecret");
                login.Password = "second";
                Assert.True(accounts.ApplyLoginAttempt(login));
                Assert.Same(first, accounts.CurrentUser);

                // A new data set filled by a new AccountDal reads only what was written to the
                // database file, so these asserts check persisted values, not in-memory state.
                var fresh = new AccountsDataSet();
                Assert.True(new AccountDal().ConnectToLocalDatabase(fresh));
                var stored = fresh.GetStoredAccount(login);
                Assert.Equal(first.ID, stored.ID);
                Assert.Equal("second", stored.LoginInformation.Password);
                Assert.Equal("dalbuyer", stored.DefaultEBayIdUsername);
                // The eBay account was added as "dalbuyer" but is looked up as "DALBUYER", so this
                // also asserts that the row lookup ignores case.
                Assert.Equal("dalsecret", stored.GetEbayRow("DALBUYER").Password);
                // The lower bound of 4.99 days leaves about 14 minutes (0.01 × 1440) for time
                // passing between the apply and the read.
                Assert.InRange(stored.TimeRemaining.TotalDays, 4.99, 5.0);

                // A copied account row (same ID, same last login) is dropped on the next load, and the account stays.
                string file = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\ZalreTec\Accounts.sdf";
                using (var db = new SqlCeConnection("Data Source = \"" + file + "\";"))
                {
                    db.Open();
                    // SELECT * copies every column, including ID and the last login, so the table
                    // briefly holds two identical rows for one account.
                    var copy = new SqlCeCommand("INSERT INTO Account SELECT * FROM Account WHERE ID = @id", db);
                    copy.Parameters.Add(new SqlCeParameter("@id", System.Data.SqlDbType.Int) { Value = first.ID });
                    copy.ExecuteNonQuery();
                }
                fresh = new AccountsDataSet();
                Assert.True(new AccountDal().ConnectToLocalDatabase(fresh));
                // The ?. makes a missing account fail the Equal instead of throwing a
                // NullReferenceException.
                Assert.Equal(first.ID, fresh.GetStoredAccount(login)?.ID);
            }
            finally { accounts.ApplyLoginAttempt(tester); }
        }

        [Fact]
        public void RefusedAutomaticLoginFallsBackToTheLoginWindow()
        {
            var accounts = Harness.LoggedIn();
            var tester = accounts.CurrentUser.LoginInformation;
            // Re-applying the login makes the tester the most recent account, which is the one the
            // splash tries for an automatic login.
            accounts.ApplyLoginAttempt(tester); // the most recent account, read again by the splash
            var results = new List<SubscriptionLoginResult>();
            AccountController.LoginEventHandler ended = (s, e) => results.Add(e.Result);
            accounts.LoginEnded += ended;
            // With AutomaticLogin on, the splash logs in by itself. The finally block turns it off
            // again because Settings.Default is shared.
            Settings.Default.AutomaticLogin = true;
            var splash = new frmSplash(true);
            bool closed = false;
            splash.FormClosed += (s, e) => closed = true;
            var seen = new List<Form>();
            try
            {
                // Each login-chain dialog is recorded and then backed out of. The asserts expect
                // exactly one refused (NoMatch) attempt and exactly one frmLoginOld.
                Pump(splash.Show, () => closed, f => { seen.Add(f); Escape(f); });
                Assert.Equal(SubscriptionLoginResult.NoMatch, Assert.Single(results));
                Assert.IsType<frmLoginOld>(Assert.Single(seen));
                Assert.False(splash.ValidLogin);
            }
            finally
            {
                Settings.Default.AutomaticLogin = false;
                accounts.LoginEnded -= ended;
                splash.Dispose();
                accounts.ApplyLoginAttempt(tester);
            }
        }

        [Fact]
        public void ExpiredPaidAccountGetsTheRenewDialogThenTheLoginScreen()
        {
            var accounts = Harness.LoggedIn();
            var tester = accounts.CurrentUser.LoginInformation;
            frmAuctions form = null;
            try
            {
                // Five days left: the renew dialog counts them and lets the user continue.
                accounts.ApplyLoginAttempt(new LoginAttempt { LoginType = LoginType.LtAccountLogin, Username = "lapsing", Password = "pw",
                    RegistrationStatus = RegistrationStatusCode.RscRegisteredCurrent, DurationRemaining = TimeSpan.FromDays(5).TotalMilliseconds });
                var renew = new frmRenewRegistration(accounts.CurrentUser);
                renew.Show();
                Assert.Equal("Your license expires in 5 Days.", Field<Label>(renew, "lblTrialPeriod").Text);
                Assert.True(Field<Button>(renew, "btnContinue").Enabled);
                renew.Dispose();

                // Run out: the clock tick opens the renew dialog, which cannot be continued.
                accounts.ApplyLoginAttempt(new LoginAttempt { LoginType = LoginType.LtAccountLogin, Username = "lapsed", Password = "pw",
                    RegistrationStatus = RegistrationStatusCode.RscRegisteredCurrent, SubscriptionType = "Annual" });
                Thread.Sleep(20);
                Assert.True(accounts.CurrentAccountExpired);
                // Its Refresh asks the licence service, which refuses: the message, then the dialog closes.
                form = new frmAuctions(ModMain.Instance.ItemCollectionController, accounts);
                string caption = null;
                bool? canContinue = null, closedByRefresh = null;
                // Pump shows the form and starts its clock timer, and stops once the form is
                // hidden. The act callback reads the renew dialog's caption and Continue button,
                // then clicks Refresh. AnswerDialogs, filtered by MessageBoxes, returns the text
                // of each message box closed meanwhile.
                var boxes = Harness.AnswerDialogs(() => Pump(() => { form.Show(); form.tmrClock.Enabled = true; }, () => !form.Visible, f =>
                {
                    caption = Field<Label>(f, "lblTrialPeriod").Text;
                    canContinue = Field<Button>(f, "btnContinue").Enabled;
                    bool closed = false;
                    f.FormClosed += (s, e) => closed = true;
                    Call(f, "btnRefreshRegistration_Click", f, EventArgs.Empty);
                    // The flag is read right after the click, so it records only whether Refresh
                    // closed the dialog during the click itself.
                    closedByRefresh = closed;
                }), MessageBoxes);
                Assert.Equal("Your license has expired.", caption);
                Assert.False(canContinue);
                Assert.Equal("Error: An unexpected response was returned by the server", Assert.Single(boxes));
                Assert.True(closedByRefresh);
                Assert.True(form.UserWantsLoginScreen);
                form.Dispose();

                // An expired trial: Refresh is refused too and leaves the dialog open; while running,
                // the clock tick shows the trial's message and goes back to the login screen.
                accounts.ApplyLoginAttempt(new LoginAttempt { LoginType = LoginType.LtTrialEmail, Email = "lapsed-trial@example.com",
                    RegistrationStatus = RegistrationStatusCode.RscTrialCurrent });
                Thread.Sleep(20);
                Assert.True(accounts.CurrentAccountExpired);
                renew = new frmRenewRegistration(accounts.CurrentUser);
                renew.Show();
                // Unlike the paid case, the refusal here leaves the dialog visible, as the next
                // assert checks.
                boxes = Harness.AnswerDialogs(() => Call(renew, "btnRefreshRegistration_Click", renew, EventArgs.Empty));
                Assert.Equal("Expired License: Your trial license has expired.", Assert.Single(boxes));
                Assert.True(renew.Visible);
                renew.Dispose();
                form = new frmAuctions(ModMain.Instance.ItemCollectionController, accounts);
                var dialogs = new List<Form>();
                // Passing dialogs.Add as act records any login-chain dialog that appears.
                // Assert.Empty then shows that an expired trial goes straight from the message box
                // back to the login screen.
                boxes = Harness.AnswerDialogs(() => Pump(() => { form.Show(); form.tmrClock.Enabled = true; }, () => !form.Visible, dialogs.Add), MessageBoxes);
                Assert.StartsWith("Your Trial Has Expired: Your ZalreTec trial has expired.", Assert.Single(boxes));
                Assert.Empty(dialogs);
                Assert.True(form.UserWantsLoginScreen);
            }
            finally
            {
                form?.Dispose();
                accounts.ApplyLoginAttempt(tester);
            }
        }

        [Fact]
        public void BackingOutOfTheLoginEndsTheRunAndAsADifferentUserDoesNotReopenTheWatchList()
        {
            var accounts = Harness.LoggedIn();
            var tester = accounts.CurrentUser.LoginInformation;
            // The watch list that ModMain held is saved so the finally block can put it back after
            // the new contexts replace it.
            var previous = ModMain.Instance.frmAuctionsInstance;
            SentryApplicationContext first = null, context = null;
            int exits = 0;
            frmAuctions main = null;
            // Activator is called with nonPublic true because it must reach
            // SentryApplicationContext's non-public constructor. Each context adds its ThreadExit
            // to the exits counter, which the Pump conditions below wait on.
            Func<SentryApplicationContext> start = () =>
            {
                var started = (SentryApplicationContext)Activator.CreateInstance(typeof(SentryApplicationContext), true);
                started.ThreadExit += (s, e) => exits++;
                return started;
            };
            try
            {
                // Start-up as Main starts it: the login window opens once the message loop runs. Its trial box lies inside
                // the panel; a trial is refused by the licence service, and backing out of the next panel ends the run.
                var logins = new List<frmLoginOld>();
                bool boxInside = false, badEmailRefused = false;
                Pump(() => first = start(), () => exits == 1, f =>
                {
                    logins.Add((frmLoginOld)f);
                    // Only the first login window is filled in. The second, opened after the trial
                    // is refused, is escaped, and that ends the run (exits becomes 1).
                    if (logins.Count > 1) { Escape(f); return; }
                    // Maps the control's client area to screen coordinates and then into the
                    // form's client coordinates, and checks that the form's client rectangle
                    // contains it.
                    Func<Control, bool> inside = c => f.ClientRectangle.Contains(f.RectangleToClient(c.RectangleToScreen(c.ClientRectangle)));
                    boxInside = inside(Field<TextBox>(f, "txtEmail")) && inside(Field<Button>(f, "btnFreeTrial"));
                    Field<TextBox>(f, "txtEmail").Text = "not-an-email";
                    // A malformed address must leave the trial button disabled before a valid one
                    // is typed.
                    badEmailRefused = !Field<Button>(f, "btnFreeTrial").Enabled;
                    Field<TextBox>(f, "txtEmail").Text = "new.user@example.com";
                    Field<Button>(f, "btnFreeTrial").PerformClick();
                });
                Assert.True(boxInside && badEmailRefused);
                Assert.Equal(2, logins.Count);
                Assert.Equal("Your free trial has expired.", logins[1].FailMessage);
                Assert.Equal(1, exits);

                // A new start (Mono's context ends once only): the licence service refuses every login here, so an
                // accepted one is applied as the splash applies it, and the program opens the watch list.
                Pump(() => context = start(), () => ModMain.Instance.frmAuctionsInstance != previous, f =>
                {
                    accounts.ApplyLoginAttempt(tester);
                    // Sets the splash's private _validLogin through the login window's _parent
                    // field, as the splash does after an accepted login. The login window is then
                    // closed so start-up goes on to the watch list.
                    typeof(frmSplash).GetField("_validLogin", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Field<frmSplash>(f, "_parent"), true);
                    f.Close();
                });
                main = ModMain.Instance.frmAuctionsInstance;
                Assert.True(main.Visible);

                // Help > Register > Login With Different Account, then back out of the login window.
                Pump(() => Call(main, "mnuHelpRegister_Click", main, EventArgs.Empty),
                     () => exits == 2 || ModMain.Instance.frmAuctionsInstance != main,
                     f => { if (f is frmRenewRegistration) Call(f, "btnLogin_Click", f, EventArgs.Empty); else Escape(f); });
                // The main form stays the same instance, and exits reaches 2, so backing out ended
                // this run without reopening the watch list.
                Assert.True(main.UserWantsLoginScreen);
                Assert.Same(main, ModMain.Instance.frmAuctionsInstance);
                Assert.Equal(2, exits);
            }
            finally
            {
                // If start-up made another frmAuctions, that one is disposed as well as main
                // before the saved one is restored.
                if (ModMain.Instance.frmAuctionsInstance != main) ModMain.Instance.frmAuctionsInstance?.Dispose();
                main?.Dispose();
                ModMain.Instance.frmAuctionsInstance = previous;
                first?.Dispose();
                context?.Dispose();
                accounts.ApplyLoginAttempt(tester);
            }
        }

        [Fact]
        public void AboutBoxShowsTheSubscriptionAndItsEnd()
        {
            var accounts = Harness.LoggedIn();
            var tester = accounts.CurrentUser.LoginInformation;
            try
            {
                var about = new frmAbout(accounts);
                about.Show();
                // The labels end with their values, so EndsWith checks the value without depending
                // on the label prefix.
                Assert.EndsWith("tester", Field<Label>(about, "AccountName").Text);
                Assert.EndsWith("Annual", Field<Label>(about, "SubscriptionType").Text);
                Assert.True(Field<Label>(about, "EndDate").Visible);
                // For the harness's Annual subscription, the end date shows Expiration in the
                // short date format ("d"), and no renewal date is shown.
                Assert.EndsWith(accounts.CurrentUser.Expiration.ToString("d"), Field<Label>(about, "EndDate").Text);
                Assert.False(Field<Label>(about, "RenewalDate").Visible);
                about.Dispose();

                // A Life subscription hides both the end date and the renewal date.
                accounts.ApplyLoginAttempt(new LoginAttempt { LoginType = LoginType.LtAccountLogin, Username = "lifer", Password = "pw",
                    RegistrationStatus = RegistrationStatusCode.RscRegisteredCurrent, SubscriptionType = "Life",
                    DurationRemaining = TimeSpan.FromDays(3650).TotalMilliseconds });
                about = new frmAbout(accounts);
                about.Show();
                Assert.False(Field<Label>(about, "EndDate").Visible);
                Assert.False(Field<Label>(about, "RenewalDate").Visible);
                about.Dispose();
            }
            finally { accounts.ApplyLoginAttempt(tester); }
        }

        /// <summary>
        /// Runs start, then pumps messages until done (at most 20 s). The dialogs of the login chain
        /// (login window, renew dialog) are handed to act once each, after they have faded in.
        /// </summary>
        static void Pump(Action start, Func<bool> done, Action<Form> act)
        {
            // Counts, per form, the timer ticks on which the form was visible and fully faded in.
            var seen = new Dictionary<Form, int>();
            var watch = Stopwatch.StartNew();
            // A WinForms timer ticks on the UI thread. It keeps ticking while start blocks in a
            // modal loop, such as ShowDialog, where the while loop below cannot run.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only frmLoginOld and frmRenewRegistration that are visible and at least 0.99
                    // opaque count, so act never sees a dialog that is still fading in.
                    if (!(f is frmLoginOld || f is frmRenewRegistration) || !f.Visible || f.Opacity < 0.99) continue;
                    seen.TryGetValue(f, out int n);
                    seen[f] = ++n;
                    // act fires on the second qualifying tick only, about 50 ms after the dialog
                    // first counted as shown, and exactly once for each form.
                    if (n == 2) act(f);
                }
                // After 20 s every tick closes the modal forms, so a start stuck in ShowDialog
                // returns and Pump can end.
                if (watch.Elapsed.TotalSeconds > 20)
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        Console.WriteLine("AccountTests: closing left-over dialog " + f.GetType().Name + " '" + f.Text + "'");
                        f.Close();
                    }
            };
            timer.Start();
            try
            {
                start();
                // Pump returns after 20 s even if done never holds. The caller's asserts then
                // report what happened.
                while (!done() && watch.Elapsed.TotalSeconds < 20)
                {
                    Application.DoEvents();
                    // The short sleep keeps the loop from spinning the CPU between DoEvents calls.
                    Thread.Sleep(10);
                }
            }
            finally { timer.Dispose(); }
        }

        /// <summary>For Harness.AnswerDialogs: closes the message boxes only (the login chain's dialogs are Pump's).</summary>
        static bool MessageBoxes(Form f)
        {
            // Only forms whose runtime type is named MessageBoxForm are closed. Returning false
            // leaves any other form to Pump.
            if (f.GetType().Name != "MessageBoxForm") return false;
            f.Close();
            return true;
        }

        /// <summary>
        /// Invokes the private KeyDown handler directly with an Escape key, which is how the tests
        /// back out of the login window.
        /// </summary>
        static void Escape(Form login) => Call(login, "frmLoginOld_KeyDown", login, new KeyEventArgs(Keys.Escape));

        /// <summary>
        /// GetField sees only non-public fields declared on the runtime type itself, not on its
        /// base classes. A wrong name gives null, and the call then throws a
        /// NullReferenceException.
        /// </summary>
        static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// An exception thrown inside the invoked handler arrives wrapped in a
        /// TargetInvocationException.
        /// </summary>
        static void Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
    }
}
