/*
 * Holds the stored accounts and the account that is logged in. A single AccountController, created
 * on first read of Instance, owns an AccountsDataSet and the AccountDal that loads it from the
 * local database and saves it back. Login and LoginTrial wrap the Authenticator calls between the
 * LoginStarted and LoginEnded events. LoginMostRecent replays the last-used account's stored login
 * through one of them, and ApplyLoginAttempt then records the result, saves and sets CurrentUser.
 * CurrentAccountExpired reads CurrentUser directly, so it needs a successful ApplyLoginAttempt
 * first.
 */
using System;
using System.Reflection;

namespace ZalreTec
{
    /// <summary>
    /// Result is set only by the two-argument constructor. For started events and trial logins it
    /// keeps the enum default, MatchWithNoSubscription.
    /// </summary>
    public class LoginEventArgs : EventArgs
    {
        public LoginAttempt Attempt;
        public SubscriptionLoginResult Result;

        public LoginEventArgs(LoginAttempt attempt, SubscriptionLoginResult result)
        {
            Attempt = attempt;
            Result = result;
        }
        public LoginEventArgs(LoginAttempt attempt)
        {
            Attempt = attempt;
        }
    }

    public class AccountController
    {
        /// <summary>
        /// Created on the first read of Instance and returned on every later read.
        /// </summary>
        private static AccountController instance;
        
        public delegate
            void LoginEventHandler(object sender, LoginEventArgs e);
        public event LoginEventHandler LoginStarted;
        public event LoginEventHandler LoginEnded;

        /// <summary>
        /// In-memory copy of the stored accounts; the methods here that change it then save the
        /// whole set through AccountDb.
        /// </summary>
        public readonly AccountsDataSet Accounts;
        private readonly AccountDal AccountDb;

        /// <summary>
        /// Only ApplyLoginAttempt assigns this, so it is null until a login has been applied.
        /// </summary>
        public AccountsDataSet.AccountRow CurrentUser { get; private set; }

        private AccountController()
        {
            Accounts = new AccountsDataSet();
            AccountDb = new AccountDal();            
        }

        public static AccountController Instance
        {
            get
            {
                if (instance == null)
                    instance = new AccountController();
                return instance;
            }
        }

        /// <summary>
        /// Adds the credentials under CurrentUser, then saves the whole data set. The save's result
        /// is not checked, so the returned row exists in memory either way.
        /// </summary>
        public AccountsDataSet.EbayIdRow AddEbayAccount(string strUsername, string strPassword)
        {
            var account = Accounts.AddEbayAccount(CurrentUser, strUsername, strPassword);
            AccountDb.UpdateAccountsDatabase(Accounts);
            return account;
        }

        internal bool ReadFromDb()
        {
            return AccountDb.ConnectToLocalDatabase(Accounts);
        }

        internal bool UpdateDb()
        {
            return (AccountDb.UpdateAccountsDatabase(Accounts));
        } 

        /// <summary>
        /// Logs in again as the last-used account without prompting. It returns false with a fresh
        /// LoginAttempt when there is no such account or its DurationRemaining is 0 or less. A
        /// trial-email account passes only if the trial login sets lscTrialVersion; any other type
        /// passes only on MatchWithSubscription.
        /// </summary>
        internal bool LoginMostRecent(out LoginAttempt loginAttempt)
        {
            var account = Accounts.GetLastUsedAccount();
            if (account == null || account.DurationRemaining <= 0)
            {
                loginAttempt = new LoginAttempt();
                return false;
            }

            // The login calls below update this through ref, so the caller receives the changed
            // attempt even when the method returns false.
            loginAttempt = account.LoginInformation;

            if (loginAttempt.LoginType == LoginType.LtTrialEmail)
            {
                LoginTrial(ref loginAttempt);
                if (loginAttempt.LoginSuccessCode != eLoginSuccessCode.lscTrialVersion)
                    return false;
            }
            else
            {
                var result = Login(ref loginAttempt);
                if (result != SubscriptionLoginResult.MatchWithSubscription)
                    return false;
            }

            // Reached only after a successful login; this stores the refreshed details and makes
            // the account current.
            ApplyLoginAttempt(loginAttempt);
            return true;
        }

        // Use this if you have completed a sucessful call to Login/Trial
        internal bool ApplyLoginAttempt(LoginAttempt login)
        {
            // A new account is added when none matches the attempt; otherwise the stored row takes
            // the attempt's details. If the add fails, the failure is logged and CurrentUser stays
            // unchanged.
            var matchingAccount = Accounts.GetStoredAccount(login);
            if (matchingAccount == null)
            {
                if (!Accounts.AddAccount(login, out matchingAccount))
                {
                    Logger.LogError(MethodBase.GetCurrentMethod(), "Issue with adding account");
                    return false;
                }
            }
            else
                matchingAccount.ApplyLoginAttempt(login);            
            
            matchingAccount.LastVersionUsed = ModMain.VersionNumber;
            matchingAccount.LastLoginDateTime = TimeSynchronizer.EbayTime;
            AccountDb.UpdateAccountsDatabase(Accounts);

            // Assigned last, after the row has been added or updated and the save has been called.
            CurrentUser = matchingAccount;
            return true;
        }

        /// <summary>
        /// LoginEnded receives the attempt as the Authenticator changed it, together with the
        /// result. If LoginSubscription throws, LoginEnded is never raised.
        /// </summary>
        internal SubscriptionLoginResult Login(ref LoginAttempt loginAttempt)
        {
            RaiseLoginStartedEvent(new LoginEventArgs(loginAttempt));     
            var result = Authenticator.LoginSubscription(ref loginAttempt);
            RaiseLoginEndedEvent(new LoginEventArgs(loginAttempt, result));
            return result;
        }

        /// <summary>
        /// The outcome travels only in loginAttempt. ReadFlags runs after the trial login so it
        /// sees the updated attempt, and LoginEnded carries no Result.
        /// </summary>
        internal void LoginTrial(ref LoginAttempt loginAttempt)
        {
            RaiseLoginStartedEvent(new LoginEventArgs(loginAttempt));
            Authenticator.LoginTrial(ref loginAttempt);
            Authenticator.ReadFlags(loginAttempt);
            RaiseLoginEndedEvent(new LoginEventArgs(loginAttempt));
        }

        /// <summary>
        /// Uses strict less-than, so an expiration equal to the current EbayTime still counts as
        /// not expired.
        /// </summary>
        public bool CurrentAccountExpired
        {
            get
            {
                if (CurrentUser.Expiration < TimeSynchronizer.EbayTime)
                {
                    return true;
                }
                return false;
            }
        }

        private void RaiseLoginStartedEvent(LoginEventArgs e)
        {
            // The handler is copied to a local first, so it cannot become null between the check
            // and the call.
            LoginEventHandler handler = LoginStarted;
            if (handler != null) handler(this, e);            
        }

        private void RaiseLoginEndedEvent(LoginEventArgs e)
        {
            LoginEventHandler handler = LoginEnded;
            if (handler != null) handler(this, e);
        }
    }
}
