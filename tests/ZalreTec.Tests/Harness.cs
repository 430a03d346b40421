using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ZalreTec.Properties;

// The forms, the program's controller and its settings are shared: the test classes run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ZalreTec.Tests
{
    /// <summary>
    /// Starts the stand-in servers once per test run on a free local port, points the program's
    /// settings at it (proxy, data folder) the way the README's start command does, and loads the
    /// options, the vendor's settings and eBay's time as SentryApplicationContext does at start-up.
    /// </summary>
    static class Harness
    {
        public static readonly int Port;
        public static readonly string DataDirectory;

        static Harness()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Port = port;
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            new Thread(() => StandIn.Program.Main(new[] { port.ToString(), Path.Combine(bin, "store.xml"), Path.Combine(bin, "ZalreTec.exe") })) { IsBackground = true }.Start();
            for (int i = 0; i < 50 && !Listening(port); i++) Thread.Sleep(100);

            DataDirectory = Path.Combine(Path.GetTempPath(), "zalretec-tests-" + Port) + "/";
            Directory.CreateDirectory(DataDirectory);
            var settings = Settings.Default;
            settings.SentryDataDirectory = new Uri(DataDirectory);
            settings.UseSystemProxy = false;
            settings.UseCustomProxy = true;
            settings.ProxyAddress = new Uri("http://127.0.0.1:" + Port + "/");
            ModMain.Instance.WebClient.UpdateProxy();
            // The licence calls go over plain http, as the SentrySiteRoot setting makes them (without its message box).
            SettingsManager.SentrySecureSiteRoot = SettingsManager.SentrySiteRoot;
            SettingsManager.LoadAppOptions();
            SettingsManager.DownloadAppSettings();
            TimeSynchronizer.SynchronizeTimeToEbay();
        }

        static bool Listening(int port)
        {
            try { using (new TcpClient("127.0.0.1", port)) return true; }
            catch (SocketException) { return false; }
        }

        /// <summary>Sends a control request (/set, /bid, /store) to the stand-in and returns its answer.</summary>
        public static string Control(string pathAndQuery)
        {
            using (var client = new WebClient())
                return client.DownloadString("http://127.0.0.1:" + Port + pathAndQuery);
        }

        /// <summary>
        /// Closes each dialog shown modally while run runs (or hands it to answer, which returns false
        /// to pass it over), recording its caption and its text: a message box's message, else its controls' texts.
        /// </summary>
        public static List<string> AnswerDialogs(Action run, Func<Form, bool> answer = null)
        {
            var shown = new List<string>();
            var known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (!known.Contains(f) && f.Visible && f.Modal)
                    {
                        var message = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                        string text = f.Text + ": " + (message != null ? (string)message.GetValue(f) : string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                        if (answer != null && !answer(f))
                            continue;
                        known.Add(f);
                        shown.Add(text);
                        if (answer == null) f.Close();
                    }
            };
            timer.Start();
            try { run(); }
            finally { timer.Stop(); timer.Dispose(); }
            return shown;
        }

        /// <summary>For AnswerDialogs: a file dialog takes the name it holds, as its Save or Open button does; other dialogs close.</summary>
        public static bool AcceptFile(Form f)
        {
            var accept = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open");
            if (accept != null) accept.PerformClick(); else f.Close();
            return true;
        }

        /// <summary>Selects the grid row of row alone, as a click on it does.</summary>
        public static void Select(frmAuctions form, AuctionsDataSet.AuctionRow row)
        {
            form.AuctionGrid.ClearSelection();
            form.AuctionGrid.Rows.Cast<DataGridViewRow>()
                .First(r => ((System.Data.DataRowView)r.DataBoundItem).Row == row).Selected = true;
        }

        /// <summary>
        /// Stands where a successful login leaves the program: the licence service of the stand-in
        /// refuses every login, so the tests of the jobs behind it start from ApplyLoginAttempt,
        /// with a stored eBay ID of the stand-in's store.
        /// </summary>
        public static AccountController LoggedIn()
        {
            var accounts = AccountController.Instance;
            if (accounts.CurrentUser == null)
            {
                accounts.ReadFromDb();
                var login = new LoginAttempt
                {
                    LoginType = LoginType.LtAccountLogin,
                    Username = "tester",
                    Password = "pass",
                    LoginSuccessCode = eLoginSuccessCode.lscLoginOk,
                    RegistrationStatus = RegistrationStatusCode.RscRegisteredCurrent,
                    ResponseCode = eRegistrationResponseCode.rrcPaidRegistration,
                    DurationRemaining = TimeSpan.FromDays(30).TotalMilliseconds,
                    SubscriptionType = "Annual"
                };
                accounts.ApplyLoginAttempt(login);
                accounts.AddEbayAccount("bobbuyer", "secret");
            }
            return accounts;
        }
    }
}
