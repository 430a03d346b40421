/*
 * Shared enumerations for login types, log categories, bid states and results, alerts, site
 * actions, registration status, proxy authentication, item-load failures and month numbering.
 * Those marked [Flags] are meant to be combined with | and tested with &; the rest are single
 * codes where one value is one state.
 */
using System;

namespace ZalreTec
{
    /// <summary>
    /// The values are explicit and not contiguous (0, 2, 4, -3), so stored numbers must be kept
    /// exactly; LtAccountLogin is 0 and is therefore the default.
    /// </summary>
    public enum LoginType
    {
        LtAccountLogin,
        LtTrialEmail = 2,
        LtAccountIdUserName = 4,
        LtNothing = -3
    }

    #region Logging Related

    /// <summary>
    /// Logger.LogDesired tests these as bit masks against its important-events set. For example,
    /// ItemRefresh | ProgramError passes under the Minimal filter because ProgramError is in that
    /// set, although ItemRefresh is not.
    /// </summary>
    [Flags]
    public enum LogCategory
    {
        Failure = 0x01,
        ItemRefresh = 0x02,
        MassAdd = 0x04,
        Bid = 0x08,
        TimeSynch = 0x10,
        SentryLogin = 0x20,
        UpdateCheck = 0x40,
        ProgramError = 0x80,
        Startup = 0x100,
        Logging = 0x200,
        SentryAccountSetup = 0x400,
        ApplyingOptions = 0x800,
        General = 0x1000,
        InterfaceChange = 0x2000,
        EBayLogin = 0x4000,
        SettingUpBid = 0x8000,
        ItemsToDriveDal = 0x10000,
        Printing = 121072
    }

    #endregion

    #region Properties related to auction status

    /// <summary>
    /// The values are distinct bits, but the enum is not marked [Flags], so ToString prints a
    /// combined value as a number.
    /// </summary>
    internal enum BidCategory
    {
        NotBidding = 0x01,
        Outbid     = 0x02,
        HighBidder = 0x04,
        BelowReserve = 0x08,
        Pending = 0x10
    }

    /// <summary>
    /// One update can carry several bits at once; for example, Outbid | Ended is 0x05.
    /// </summary>
    [Flags]
    public enum BidChangeType
    {
        Outbid = 0x01,
        UserIsParticipant = 0x02,
        Ended = 0x04,
        Cancelled = 0x08,
        BidGroupInvolved = 0x10,
        HighBidder = 0x20,
        ReserveNotMet = 0x40,
        UserBidPlaced = 0x80,
        ConnectionError = 0x100,
        UserError = 0x200,
        BidFailed = 0x400,
        BidAttempted = 0x800,
        BidAttributeChanged = 0x1000,
        RefreshCancelled = 0x2000,
        PreparingBid = 0x4000,
        BidsChanged = 0x8000,
        HighBidderLost = 0x10000,
        HighBidderWon = 0x20000,
        MyBidStatus = 0x40000,
        Won = 0x80000
    }

    #endregion

    #region Notification Related

    /// <summary>
    /// The last four names are aliases that share values with the first four, so a switch cannot
    /// list both names of a pair. ToString may return either name for such a value.
    /// </summary>
    internal enum AlertMode
    {
        AlertOutbid = 1,
        AlertMyAuctions = 2,
        AlertSnipeResult = 4,
        AlertAllChanges = 8,
        AlertNone = 16,
        NotifyMeIfWinning = AlertOutbid,
        NotifyMeIfLosing = AlertMyAuctions,
        AlertMeOfEnd = AlertSnipeResult,
        NotifyMe = AlertAllChanges
    }

    /// <summary>
    /// Mirrors AlertMode value for value; for example, (eAlertMode)AlertMode.AlertNone is amNone,
    /// 16.
    /// </summary>
    internal enum eAlertMode
    {
        amOutbid = AlertMode.AlertOutbid,
        amMyAuctions = AlertMode.AlertMyAuctions,
        amSnipeResults = AlertMode.AlertSnipeResult,
        amAllChanges = AlertMode.AlertAllChanges,
        amNone = AlertMode.AlertNone
    }

    /// <summary>
    /// The values are powers of two, but without [Flags].
    /// </summary>
    public enum NotifyMethod
    {
        MessageBox = 1,
        AlertForm = 2,
        BottomPane = 4
    }

    #endregion

    #region Bidding Related Traits

    /// <summary>
    /// Implicit values 0 to 4, in declared order.
    /// </summary>
    public enum WebSiteAction
    {
        // ReSharper disable InconsistentNaming
        CreateAccount,   
        BuyNow,
        ExtendLicense,
        RenewLicense,
        RecoverPw
        // ReSharper restore InconsistentNaming
    }

    /// <summary>
    /// [Flags], so a site value can combine variants; for example, US | MobileBasic is 5.
    /// </summary>
    [Flags]
    public enum EBaySite
    {
        US = 1,
        UK = 2,
        MobileBasic = 4
    }

    // ReSharper disable InconsistentNaming
    public enum bidAction
    { Exit = 1, GetKey = 2, PostBid = 4, CheckRetry = 8, Progress = 16, Login = 32, EvaluateKeyResult = 64 }

    /// <summary>
    /// Two blocks of values: 1 to 23 in sequence, then 1337 to 1341. A number between them, such as
    /// 24, has no name when cast to this enum.
    /// </summary>
    public enum bidresult
    {
        BID_PLACED_AS_HIGH_BID = 1,
        IN_PROCESS = 2,
        BID_PLACED_BUT_OUT_BID = 3,
        RESERVE_NOT_MET = 4,
        INVALID_PASSWORD_OR_USERID = 5,
        INVALID_BID_AMOUNT = 6,
        USER_NOT_REGISTERED = 7,
        AUCTION_ENDED = 8,
        AUCTION_ENDED_BUY_IT_NOW = 9,
        UNABLE_TO_CONNECT = 10,
        UNKNOWN_ERROR = 11,
        BIDDER_BLOCKED = 12,
        OPERATION_TIMEOUT = 13,
        BIDDER_COUNTRY_BLOCKED = 14,
        PRE_APPROVAL_REQUIRED = 15,
        ACCOUNT_SUSPENDED = 16,
        MUST_HAVE_PAYPAL = 17,
        BUYING_ACTIVITY_LIMIT_REACHED = 18,
        CREDIT_CARD_REQUIRED = 19,
        BID_EXCEEDED_BIN = 20,
        BUYER_REQUIREMENT_MAX_PURCHASES_EXCEEDED = 21,
        BUYER_REQUIREMENT_UNPAID_ITEM_STRIKES = 22,
        UNKNOWN = 23,

        USER_WON_AUCTION = 1337,
        USER_CANCELLED = 1338,
        AUCTION_LOST = 1339,
        SHIPPING_RESTRICTION_BLOCKED = 1340,
        BID_GROUP_CANCELLED = 1341
    }

    /// <summary>
    /// The numbers differ from bidresult for outcomes with similar names. For example,
    /// INVALID_BID_AMOUNT is 6 in bidresult but INVALID_BID_AMOUNT_RESPONSE is 1 here, so casting
    /// one enum to the other does not map matching members.
    /// </summary>
    public enum BidResponse
    {
        INVALID_BID_AMOUNT_RESPONSE = 1,
        AUCTION_ENDED_RESPONSE = 2,
        REVIEW_AND_CONFIRM_RESPONSE = 3,
        BIDDER_BLOCKED_RESPONSE = 4,
        BIDDER_COUNTRY_BLOCKED_RESPONSE = 5,
        PRE_APPROVAL_REQUIRED_RESPONSE = 6,
        ACCOUNT_SUSPENDED_RESPONSE = 7,
        MUST_HAVE_PAYPAL_RESPONSE = 8,
        RESERVE_NOT_MET_RESPONSE = 9,
        INVALID_PASSWORD_OR_USER_ID_RESPONSE = 10,
        USER_NOT_REGISTERED_RESPONSE = 11,
        BID_PLACED_BUT_OUT_BID_RESPONSE = 12,
        BID_PLACED_AS_HIGH_BID_RESPONSE = 13,
        CREDIT_CARD_REQUIRED_RESPONSE = 14,
        BUSINESS_USERS_ONLY_RESPONSE = 15,
        BUYING_ACTIVITY_LIMIT_REACHED_RESPONSE = 16,
        BID_EXCEEDED_BIN_RESPONSE = 17,
        BID_ASSISTANT_EDIT_RESPONSE = 18,
        BUYER_REQUIREMENT_MAX_PURCHASES_EXCEEDED_RESPONSE = 19,
        BUYER_REQUIREMENT_UNPAID_ITEM_STRIKES_RESPONSE = 20,
        AUCTION_LOST = 21,
        USER_WON = 1337
    }

    // ReSharper restore InconsistentNaming
    #endregion

    #region Registration Related

    public enum SubscriptionLoginResult
    {
        /// <summary>
        /// Implicit values 0 to 5; MatchWithNoSubscription is 0, which is what
        /// LoginEventArgs.Result holds when no result is passed.
        /// </summary>
        MatchWithNoSubscription,
        NoMatch,
        ConnectionError,
        ServerError,
        MatchWithSubscription,
        MatchWithExpiredSubscription
    }

    /// <summary>
    /// The values skip 5 and 6; RscRegisteredCurrentIncorrectLoginMethod is 7.
    /// </summary>
    public enum RegistrationStatusCode
    {
        /// <summary>
        /// The program is not registered
        /// </summary>
        RscNotRegistered    = -1,
        /// <summary>
        /// The program is unverified
        /// </summary>
        RscUnverified       = 0,
        /// <summary>
        /// ZalreTec is running as a trial and the trial is current
        /// </summary>
        RscTrialCurrent     = 1,
        /// <summary>
        /// ZalreTec is running as a trial and the trial is expired.
        /// </summary>
        RscTrialExpired     = 2,
        /// <summary>
        /// ZalreTec is registered and current
        /// </summary>
        RscRegisteredCurrent = 3,
        /// <summary>
        /// ZalreTec is registered and not current
        /// </summary>
        RscRegisteredExpired = 4,
        /// <summary>
        /// ZalreTec is registered and current, but being accessed incorrectly (ie Email login instead of UserName login)
        /// </summary>
        RscRegisteredCurrentIncorrectLoginMethod = 7
    }
    #endregion

    #region Browsing Related

    /// <summary>
    /// Plain codes 0 to 4, one authentication scheme each.
    /// </summary>
    public enum ProxyAuth
    {
        AuthNone = 0,
        AuthAutomatic = 1,
        AuthBasic = 2,
        AuthNTLM = 3,
        AuthDigest = 4
    }
    #endregion

    #region HTML Reading Enums
    /// <summary>
    /// None is 3, not 0, so a default-initialized value reads as ItemNotListed rather than None.
    /// </summary>
    public enum ItemLoadFailureReason
   {
		ItemNotListed=0,
		CaptchaBlocked=1,
		Error=2,
		None=3,
        WebFailure=4
	}
    #endregion

    #region Time Synchronization Related

    /// <summary>
    /// Month numbers, 1-based like DateTime.Month.
    /// </summary>
    public enum Months
    {
        /// <summary>
        /// Each month here is one more than its MonthsAbbrVers index; for example, MAR is 3 and
        /// MAR_INDEX is 2.
        /// </summary>
        JAN = 1,
        FEB = 2,
        MAR = 3,
        APR = 4,
        MAY = 5,
        JUN = 6,
        JUL = 7,
        AUG = 8,
        SEP = 9,
        OCT = 10,
        NOV = 11,
        DEC = 12
    }

    /// <summary>
    /// 0-based indexes into DateTimeFormatInfo.AbbreviatedMonthNames.
    /// </summary>
    public enum MonthsAbbrVers
    {
        JAN_INDEX = 0,
        FEB_INDEX = 1,
        MAR_INDEX = 2,
        APR_INDEX = 3,
        MAY_INDEX = 4,
        JUN_INDEX = 5,
        JUL_INDEX = 6,
        AUG_INDEX = 7,
        SEP_INDEX = 8,
        OCT_INDEX = 9,
        NOV_INDEX = 10,
        DEC_INDEX = 11
    }

    /// <summary>
    /// Its only member is the marker value -1.
    /// </summary>
    public enum SpecialDaysForCalculatingDayLightSavings
    {
        LAST_INSTANCE_OF_DAY = -1
    }
    #endregion

}
