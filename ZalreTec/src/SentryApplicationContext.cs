/*
 * Starts the program and drives its windows from a notification-area icon rather than from one
 * fixed main form. Main does one of three things: it opens only the settings editor, warns that
 * another instance is running, or runs this context. The context's constructor prepares settings,
 * the tray icon and eBay time sync, then shows the splash login form. After a valid login the
 * auctions form opens; when that form closes because the account expired or the user asked for the
 * login screen, a fresh splash starts the cycle again, and any other close ends the message loop.
 * The login result and the login-screen request pass between handlers through fields set in
 * FormClosing and read in FormClosed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalreTec.Properties;
using System.Security.Cryptography;
using ScrapeEngine;
using System.Management;
using System.Reflection;

namespace ZalreTec
{
    /// <summary>
    /// No MainForm is assigned, so the message loop run by Application.Run keeps going while forms
    /// are swapped, until ExitThread is called.
    /// </summary>
    class SentryApplicationContext : ApplicationContext
    {
        private frmSplash _splash;
        private Auctions _initialItems;
        /// <summary>
        /// Null until BeginWatchList or RestoreMainForm creates the auctions form; the tray menu
        /// handlers read it.
        /// </summary>
        private frmAuctions mMainForm;
        /// <summary>
        /// Created hidden and shown only while the auctions form is minimized to the tray.
        /// </summary>
        private NotifyIcon mSysTrayIcon;
        private ContextMenu mSysTrayContextMenu;
        private MenuItem mSysTrayRestore;
        private MenuItem mSysTrayRefresh;
        private MenuItem mSysTrayExit;
        /// <summary>
        /// The splash's login result, copied in its FormClosing handler and then read in its
        /// FormClosed handler.
        /// </summary>
        private bool _validLogin = false;
        /// <summary>
        /// Copied from the auctions form while it closes, so the FormClosed handler can decide
        /// whether to show the login splash again.
        /// </summary>
        private bool UserWantsLoginScreen = false;

        //application entry point
        [STAThread]
        public static void Main(string[] args)
        {
            //support VIsual styles
            Application.EnableVisualStyles();

            //set rendering to application default
            Application.SetCompatibleTextRenderingDefault(false);

            //allow commandline calls to open only the settings editor window
            if (args.Length > 0 && args[0].ToLower().Contains("s"))
            {
                // Any first argument containing an s in either case, such as /S or -settings,
                // opens only the settings editor. The editor then runs as the message loop's form,
                // with no login and no tray icon.
                SettingsEditor editor = new SettingsEditor();
                editor.Show();
                Application.Run(editor);
            }
            //Make sure we are the only running instance
            else if (ModMain.ExistingInstanceRunning())
            {
                // Shown instead of starting when ModMain.ExistingInstanceRunning reports another
                // instance; Main then returns and the process ends.
                MessageBox.Show("An existing instance of " + Application.ProductName +
                                " is already running!" + Environment.NewLine + Environment.NewLine +
                                "Click the OK button and then click on the " +
                                Application.ProductName + " icon at the lower right hand corner of your screen to restore the" +
                                " currently running instance of " + Application.ProductName + "." + Environment.NewLine + Environment.NewLine +

                                "If there is no " + Application.ProductName + " icon in your system tray," +
                                "then minimize all windows to uncover the currently running instance of " +
                                Application.ProductName + ".",
                                "Already Running", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The constructor only shows the splash; Application.Run keeps this context's
                // message loop alive after that.
                SentryApplicationContext context = new SentryApplicationContext();
                Application.Run(context);
            }
        }

        //private constructor
        private SentryApplicationContext()
        {
            // Every startup failure is logged and ends the application, which has no form to show.
            try
            {
                // Use the Settings Upgrade method to migrate settings from a previous
                // installation of the application "if" the settings need upgrading
                if (Settings.Default.UpgradeSettings == true)
                {
                    // Upgrade copies values saved by an earlier installation. The flag reset to
                    // false is stored when OnApplicationExit saves settings, so the upgrade does
                    // not repeat on later starts once that save has happened.
                    Settings.Default.Upgrade();
                    Settings.Default.UpgradeSettings = false;
                }

                // Registered early so the closing log entries and the settings save run however
                // the application ends after this point.
                Application.ApplicationExit += new EventHandler(this.OnApplicationExit);

                #region configure system tray icon
                //create our menu items
                mSysTrayExit = new MenuItem("E&xit", new EventHandler(mSysTrayExit_Click));
                mSysTrayRefresh = new MenuItem("Refresh &All Items", new EventHandler(mSysTrayRefresh_Click));
                mSysTrayRestore = new MenuItem("&Restore", new EventHandler(RestoreMainForm));

                //add the menu items to the context menu
                mSysTrayContextMenu = new ContextMenu(new MenuItem[] {
                    this.mSysTrayRestore, this.mSysTrayRefresh, this.mSysTrayExit });

                //construct and configure the sys tray icon
                mSysTrayIcon = new NotifyIcon();
                // Double-click and left single-click both restore the form; a right click shows
                // the context menu assigned next.
                mSysTrayIcon.DoubleClick += new EventHandler(RestoreMainForm);
                mSysTrayIcon.MouseClick += new MouseEventHandler(mSysTrayIcon_MouseClick);
                mSysTrayIcon.ContextMenu = mSysTrayContextMenu;
                // The icon stays hidden while the auctions form is on screen;
                // mMainForm_FormClosing shows it when the form is minimized to the tray.
                mSysTrayIcon.Visible = false;
                mSysTrayIcon.Text = Application.ProductName;
                mSysTrayIcon.Icon = new Icon(Resources.Sentry, 16, 16); //load a 16x16 version of the app. icon
                #endregion

                SettingsManager.LoadAppOptions();
                Logger.LogStartupInformation();

                // check for strXMLSettings population and if length is zero, we need to download settings
                if (string.IsNullOrEmpty(SettingsManager.gstrXMLSettings))
                {
                    // The download runs only when gstrXMLSettings is still null or empty after the
                    // options are loaded.
                    SettingsManager.DownloadAppSettings();
                }

                TimeSynchronizer.SynchronizeTimeToEbay();

                //load the data set
                _splash = new frmSplash(true);
                // FormClosing fires before FormClosed, so _validLogin is already set when
                // frmSplashInstance_FormClosed chooses between the watch list and exit.
                _splash.FormClosing += new FormClosingEventHandler(_splash_FormClosing);
                _splash.FormClosed += new FormClosedEventHandler(frmSplashInstance_FormClosed);
                _splash.Show();

            }
            catch (Exception ex)
            {
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
                Application.Exit();
            }
        }

        /// <summary>
        /// Also subscribed for each splash shown after the auctions form closes, so every login
        /// attempt refreshes _validLogin.
        /// </summary>
        private void _splash_FormClosing(object sender, FormClosingEventArgs e)
        {
            //fire event
            _validLogin = ((frmSplash)sender).ValidLogin;
        }

        /// <summary>
        /// Creates and shows the auctions form and publishes it through
        /// ModMain.Instance.frmAuctionsInstance; it is called only after a valid login.
        /// </summary>
        private void BeginWatchList()
        {
            //intialize the frmAuctions object
            mMainForm = new frmAuctions(ModMain.Instance.ItemCollectionController, 
                                        AccountController.Instance);
            ModMain.Instance.frmAuctionsInstance = mMainForm;

            //register for event
            mMainForm.FormClosed += new FormClosedEventHandler(frmAuctionsInstance_FormClosed);
            mMainForm.FormClosing += new FormClosingEventHandler(mMainForm_FormClosing);

            //switch to watchlist form
            mMainForm.Show();

            // A form that fails to load is closed at once. Because LoadFailed skips the prompt in
            // mMainForm_FormClosing, the FormClosed handler then exits, unless the account expired
            // or the login screen was requested.
            if (mMainForm.LoadFailed)
            {
                mMainForm.Close();
            }
        }

        #region SysTray

        /// <summary>
        /// A left click restores the form; right clicks are left to the context menu.
        /// </summary>
        private void mSysTrayIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                RestoreMainForm(this, e);
        }

        private void mSysTrayRefresh_Click(object sender, EventArgs e)
        {
            // Refreshes through the auctions form's own refresh button handler, passing a null
            // sender.
            mMainForm.cmdRefresh_Click(null, new EventArgs());
        }

        private void mSysTrayExit_Click(object sender, EventArgs e)
        {
            // With no auctions form yet, the application exits without asking; otherwise it exits
            // only when the user confirms.
            if (mMainForm == null || mMainForm.VerifyExitWithUser())
            {
                // Hidden first so the icon does not stay in the notification area after the
                // process ends.
                mSysTrayIcon.Visible = false;
                Application.Exit();
            }
        }

        /// <summary>
        /// Used by the Restore menu item, by double-click and by left click. It creates the
        /// auctions form when none exists, or brings back a form minimized to the tray; a form
        /// already on screen is left as it is.
        /// </summary>
        private void RestoreMainForm(object sender, EventArgs e)
        {
            //if frmAuctions wasn't already loaded
            if (mMainForm == null)
            {
                //re-initialize the frmAuctions object
                mMainForm = new frmAuctions(ModMain.Instance.ItemCollectionController, 
                                            AccountController.Instance);
                mMainForm.FormClosed += new FormClosedEventHandler(frmAuctionsInstance_FormClosed);
                mMainForm.Show();
            }
            //else if minimized in systray
            else if (mMainForm.WindowState == FormWindowState.Minimized)
            {
                //ensure main form is restored and visible
                mMainForm.ShowInTaskbar = true;
                mMainForm.WindowState = FormWindowState.Normal;
                // The rows are updated as the form comes back into view after being hidden while
                // minimized.
                mMainForm.UpdateAllItemRows();

                // The tray icon hides again once the form is back on the taskbar.
                mSysTrayIcon.Visible = false;
            }
        }

        #endregion

        /// <summary>
        /// Runs after every splash closes, both the first one and any shown later for a new login.
        /// </summary>
        private void frmSplashInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                //if valid login
                if (_validLogin)
                {
                    //display main form
                    this.BeginWatchList();
                }
                else // we didn't get a valid account login
                {
                    //close application
                    ExitThread();
                }
            }
            catch (Exception ex)
            {
                // A failed BeginWatchList is logged and ends the application, as a failed login does.
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
                // ExitThread ends this context's message loop, so Application.Run in Main returns.
                ExitThread();
            }
        }

        // dispose of main form if it is created without displaying form
        private void mMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Minimize or confirm only on an ordinary close; a File Exit, a failed load, an
                // expired account or a request for the login screen lets the form close without a prompt.
                if ((mMainForm.FileExitCalled == false) && (mMainForm.LoadFailed == false) &&
                    (AccountController.Instance.CurrentAccountExpired == false) &&
                    (mMainForm.UserWantsLoginScreen == false))
                {
                    // Trace for a close-box click with MinimizeOnCloseButton on: CloseReason is
                    // UserClosing, so the close is cancelled, the form is minimized and taken off
                    // the taskbar, and the tray icon shows a balloon. With the setting off, the
                    // user is asked unless Application.Exit caused the close. Declining cancels
                    // the close; any other outcome sets ModMain.gblnAppTerminating.
                    if (e.CloseReason == CloseReason.UserClosing && Settings.Default.MinimizeOnCloseButton)
                    {
                        e.Cancel = true;
                        Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Minimizing To Task Bar",
                                              LogCategory.InterfaceChange);

                        mMainForm.WindowState = FormWindowState.Minimized;
                        // Taken off the taskbar, the form can be reached only through the tray
                        // icon, which leads to RestoreMainForm.
                        mMainForm.ShowInTaskbar = false;

                        //update and display sys tray icon
                        mSysTrayIcon.Visible = true;
                        mSysTrayIcon.BalloonTipTitle = "ZalreTec Minimized";
                        mSysTrayIcon.BalloonTipText = "ZalreTec has been minimized to the taskbar.";
                        // The balloon timeout is given in milliseconds.
                        mSysTrayIcon.ShowBalloonTip(3000);
                    }
                    else if (e.CloseReason != CloseReason.ApplicationExitCall && !mMainForm.VerifyExitWithUser())
                    {
                        e.Cancel = true;
                    }
                    else
                        ModMain.gblnAppTerminating = true;
                }

                // Copied on every close attempt, even a cancelled one, for
                // frmAuctionsInstance_FormClosed to read.
                this.UserWantsLoginScreen = mMainForm.UserWantsLoginScreen;
            }
            catch (Exception ex)
            {
                // A failure here is logged, and the close goes ahead unless e.Cancel was already
                // set.
                Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Either returns to login or ends the application, depending on account expiry and on the
        /// login request copied during FormClosing.
        /// </summary>
        private void frmAuctionsInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            //if account expired or user wants login screen
            if (AccountController.Instance.CurrentAccountExpired || this.UserWantsLoginScreen)
            {
                //display splash screen
                frmSplash frmSplashInstance = new frmSplash(false);
                // The new splash gets the same handlers as the first one, so a valid login there
                // opens a fresh auctions form through BeginWatchList.
                frmSplashInstance.FormClosing += new FormClosingEventHandler(_splash_FormClosing);
                frmSplashInstance.FormClosed += new FormClosedEventHandler(frmSplashInstance_FormClosed);
                frmSplashInstance.Show();
            }
            //else nooo! They closed me...
            else
            {
                // Only the log message depends on the reason, and every branch then ends the
                // message loop; None and any unlisted reason log the same message.
                switch (e.CloseReason)
                {
                    case CloseReason.WindowsShutDown:
                        Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Shutting down due to Windows session ending",
                                              LogCategory.InterfaceChange);
                        break;
                    case CloseReason.TaskManagerClosing:
                        Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Shutting down due to Task Manager terminating app",
                                              LogCategory.InterfaceChange);
                        break;
                    case CloseReason.UserClosing:
                        Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Shutting down due to Close Box click",
                                              LogCategory.InterfaceChange);
                        break;
                    case CloseReason.FormOwnerClosing:
                        Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Shutting down due to the owner form closing",
                                              LogCategory.InterfaceChange);
                        break;
                    case CloseReason.ApplicationExitCall:
                        Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Shutting down due call of Exit() method",
                                              LogCategory.InterfaceChange);
                        break;
                    case CloseReason.None:
                        Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Shutting down due to unknown cause",
                                              LogCategory.InterfaceChange);
                        break;
                    default:
                        Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Shutting down due to unknown cause",
                                              LogCategory.InterfaceChange);
                        break;
                }
                //close application
                this.ExitThread();
            }
        }

        /// <summary>
        /// Runs on Application.ApplicationExit, which the constructor subscribes to.
        /// </summary>
        private void OnApplicationExit(object sender, EventArgs e)
        {
            // The banner entries mark the end of a run in the log. Then the cache is cleared and
            // settings are saved, including the UpgradeSettings flag reset at startup.
            Logger.LogInformation(MethodInfo.GetCurrentMethod(), "*********************************", LogCategory.Startup);
            Logger.LogInformation(MethodInfo.GetCurrentMethod(), "* " + Application.ProductName.ToUpper() + " CLOSING *", LogCategory.Startup);
            Logger.LogInformation(MethodInfo.GetCurrentMethod(), "*********************************", LogCategory.Startup);

            // Clear the timestamp events list
            Logger.ClearCache();
            // Save all settings before exiting
            Properties.Settings.Default.Save();
        }
    }
}
