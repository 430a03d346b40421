/*
 * Extends the typed account data set with lookups, record creation and decrypted views over
 * encrypted columns. Stored accounts are found by matching a login attempt. New records get the
 * next free ID and take their values from a login attempt. eBay IDs are attached to an owner
 * account. Username, passwords and remaining duration are kept encrypted and decrypted on every
 * read. Registration status, renewing flag and subscription type live only in memory and are
 * filled by ApplyLoginAttempt. Every table scan skips deleted rows, because reading the columns of
 * a deleted DataRow throws.
 */
using System;
using System.Reflection;

namespace ZalreTec
{
    public partial class AccountsDataSet
    {
        /// <summary>
        /// Trial logins are kept under their e-mail address, account logins under their username.
        /// </summary>
        public AccountRow GetStoredAccount(LoginAttempt login)
        {
            // Linear scan where the first match wins, so if two rows share a name, the earlier one
            // in table order is returned.
            foreach (AccountRow account in Account)
            {
                if (account.RowState == System.Data.DataRowState.Deleted)
                    continue;

                // A trial attempt matches only trial records, by e-mail. Any other attempt matches
                // only non-trial records, by decrypted username. Both comparisons ignore case, so
                // a trial e-mail never matches an account login even if the strings are equal.
                if (login.LoginType == LoginType.LtTrialEmail)
                {
                    if (account.LoginType == LoginType.LtTrialEmail && string.Equals(account.Email, login.Email, StringComparison.OrdinalIgnoreCase))
                        return account;
                }
                else if (account.LoginType != LoginType.LtTrialEmail && string.Equals(account.Username, login.Username, StringComparison.OrdinalIgnoreCase))
                    return account;
            }
            // Also reached when the table is empty.
            return null;
        }

        /// <summary>
        /// The account with the latest login time, or null when none has logged in.
        /// </summary>
        public AccountRow GetLastUsedAccount()
        {
            AccountRow lastUsed = null;
            foreach (AccountRow account in Account)
            {
                // Rows that never logged in cannot win. Because the comparison is strict, a tie
                // keeps the earlier row.
                if (account.RowState == System.Data.DataRowState.Deleted || account.IsLastLoginDateTimeNull())
                    continue;
                if (lastUsed == null || account.LastLoginDateTime > lastUsed.LastLoginDateTime)
                    lastUsed = account;
            }
            return lastUsed;
        }

        /// <summary>
        /// Adds a record for a login not stored yet. Its ID is one above the highest stored ID.
        /// </summary>
        public bool AddAccount(LoginAttempt login, out AccountRow account)
        {
            account = null;
            try
            {
                // Starting at 1 gives 1 for an empty table; stored IDs 3 and 7 give 8. Gaps left
                // by deleted rows are never reused.
                int id = 1;
                foreach (AccountRow row in Account)
                {
                    if (row.RowState != System.Data.DataRowState.Deleted && row.ID >= id)
                        id = row.ID + 1;
                }

                account = Account.NewAccountRow();
                account.ID = id;
                account.LastVersionUsed = ModMain.VersionNumber;
                // The login time is set before the duration is applied because Expiration adds the
                // stored duration to this time, so the licence is counted from now.
                account.LastLoginDateTime = TimeSynchronizer.EbayTime;
                account.ApplyLoginAttempt(login);
                // The row joins the table only here, so an exception earlier leaves the table
                // unchanged. Any failure is logged and reported as false with account set to null.
                Account.AddAccountRow(account);
                return true;
            }
            catch (Exception ex)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), ex);
                account = null;
                return false;
            }
        }

        /// <summary>
        /// The owner's first eBay ID becomes its default.
        /// </summary>
        public EbayIdRow AddEbayAccount(AccountRow owner, string username, string password)
        {
            // The new ID is flagged default only when the owner has no default yet, which is
            // always true for its first ID.
            return EbayId.AddEbayIdRow(owner, username, ModMain.Encrypt(password), owner.DefaultEbayId == null);
        }

        public partial class AccountRow
        {
            // What the licence server last said; there are no columns for these, so a record read
            // from the file is unverified until a login is applied to it.
            private RegistrationStatusCode mRegistrationStatus = RegistrationStatusCode.RscUnverified;
            /// <summary>
            /// Like the registration status, these have no column and keep their defaults until a
            /// login is applied.
            /// </summary>
            private bool mRenewing;
            private string mSubscriptionType = "";

            internal LoginType LoginType
            {
                get
                {
                    // A record counts as a trial only when it has no username but a non-empty
                    // e-mail. Everything else, including an entirely empty record, is an account
                    // login.
                    if (Username.Length == 0 && !IsEmailNull() && Email.Length > 0)
                        return LoginType.LtTrialEmail;
                    return LoginType.LtAccountLogin;
                }
            }

            public string Username
            {
                // A missing column reads as an empty string, which is what the trial check above
                // relies on.
                get { return IsEncUsernameNull() ? "" : ModMain.Decrypt(EncUsername); }
            }

            private string Password
            {
                get { return IsEncPasswordNull() ? "" : ModMain.Decrypt(EncPassword); }
            }

            /// <summary>
            /// Milliseconds of licence left now: the duration stored at the last login, less the time since.
            /// </summary>
            public double DurationRemaining
            {
                // Clamped at zero after expiry. For example, a stored 3,600,000 ms with 5,400,000
                // ms elapsed gives a TimeRemaining of minus 30 minutes and 0 here.
                get { return Math.Max(0, TimeRemaining.TotalMilliseconds); }
            }

            public DateTime Expiration
            {
                get
                {
                    double stored = IsEncDurationRemainingNull() ? 0 : ModMain.DecryptDouble(EncDurationRemaining);
                    // With no login time recorded, the expiration is measured from now, so the
                    // remaining time equals the stored duration.
                    DateTime from = IsLastLoginDateTimeNull() ? TimeSynchronizer.EbayTime : LastLoginDateTime;
                    return from.AddMilliseconds(stored);
                }
            }

            public TimeSpan TimeRemaining
            {
                // Negative once the expiration has passed.
                get { return Expiration - TimeSynchronizer.EbayTime; }
            }

            public bool Registered
            {
                // Only a current registration counts; every other status, including the initial
                // unverified one, is false.
                get { return mRegistrationStatus == RegistrationStatusCode.RscRegisteredCurrent; }
            }

            public RegistrationStatusCode RegistrationStatus
            {
                get { return mRegistrationStatus; }
            }

            public bool Renewing
            {
                get { return mRenewing; }
            }

            public string SubscriptionType
            {
                get { return mSubscriptionType; }
            }

            /// <summary>
            /// A login attempt rebuilt from this record, to sign in with it again.
            /// </summary>
            public LoginAttempt LoginInformation
            {
                get
                {
                    // The password comes back decrypted. The duration is what is left now, not
                    // what was stored, so re-signing in with this attempt carries the shrinking
                    // balance.
                    return new LoginAttempt
                    {
                        LoginType = LoginType,
                        Email = IsEmailNull() ? "" : Email,
                        Username = Username,
                        Password = Password,
                        RegistrationStatus = mRegistrationStatus,
                        DurationRemaining = DurationRemaining,
                        SubscriptionType = mSubscriptionType,
                        Renewing = mRenewing
                    };
                }
            }

            public void ApplyLoginAttempt(LoginAttempt login)
            {
                // Empty or null e-mail, username and password keep the stored values, so a partial
                // attempt does not erase them. Duration, status, renewing flag and subscription
                // type are always overwritten.
                if (!string.IsNullOrEmpty(login.Email))
                    Email = login.Email;
                if (!string.IsNullOrEmpty(login.Username))
                    EncUsername = ModMain.Encrypt(login.Username);
                if (!string.IsNullOrEmpty(login.Password))
                    EncPassword = ModMain.Encrypt(login.Password);
                // The duration is later read back against LastLoginDateTime, which this method
                // does not change. Expiration is therefore measured from whatever login time the
                // row already holds.
                EncDurationRemaining = ModMain.Encrypt(login.DurationRemaining);
                mRegistrationStatus = login.RegistrationStatus;
                mRenewing = login.Renewing;
                mSubscriptionType = login.SubscriptionType ?? "";
            }

            /// <summary>
            /// The eBay ID marked as default, or null. Setting it clears the mark on the others.
            /// </summary>
            public EbayIdRow DefaultEbayId
            {
                get
                {
                    // If several rows are flagged, the first found is returned.
                    foreach (EbayIdRow ebayId in GetEbayIdRows())
                    {
                        if (ebayId.IsDefault)
                            return ebayId;
                    }
                    return null;
                }
                set
                {
                    foreach (EbayIdRow ebayId in GetEbayIdRows())
                    {
                        // Only rows whose flag actually changes are written. Setting null clears
                        // every flag, and so does a value that is not one of this account's rows.
                        if (ebayId.IsDefault != (ebayId == value))
                            ebayId.IsDefault = ebayId == value;
                    }
                }
            }

            public string DefaultEBayIdUsername
            {
                get
                {
                    EbayIdRow ebayId = DefaultEbayId;
                    return ebayId == null ? "" : ebayId.Username;
                }
            }

            public int EBayIDCount
            {
                get { return GetEbayIdRows().Length; }
            }

            /// <summary>
            /// eBay user IDs are not case sensitive.
            /// </summary>
            public EbayIdRow GetEbayRow(string username)
            {
                foreach (EbayIdRow ebayId in GetEbayIdRows())
                {
                    // Returns the first match, or null when none matches.
                    if (string.Equals(ebayId.Username, username, StringComparison.OrdinalIgnoreCase))
                        return ebayId;
                }
                return null;
            }

            /// <summary>
            /// "n": the name the account signs in with; "s": the subscription type.
            /// </summary>
            public string ToString(string format)
            {
                switch (format)
                {
                    case "n":
                        // Trial records sign in with their e-mail; all others with their username.
                        return LoginType == LoginType.LtTrialEmail ? Email : Username;
                    case "s":
                        return mSubscriptionType;
                    default:
                        // Any other format, including null, falls back to the parameterless
                        // ToString.
                        return ToString();
                }
            }
        }

        public partial class EbayIdRow
        {
            public string Password
            {
                // A missing column reads as an empty string. The setter always encrypts whatever
                // value it is given.
                get { return IsEncPasswordNull() ? "" : ModMain.Decrypt(EncPassword); }
                set { EncPassword = ModMain.Encrypt(value); }
            }
        }
    }
}
