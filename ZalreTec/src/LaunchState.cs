/*
 * Result codes for the login and registration steps. eLoginSuccessCode reports how a login attempt
 * ended, and eRegistrationResponseCode reports what the registration check returned.
 * AccountController treats lscTrialVersion, not lscLoginOk, as success for a trial login.
 */
namespace ZalreTec
{
	// ReSharper disable InconsistentNaming
	
	public enum eLoginSuccessCode
	{
		lscLoginOk = 0,
		lscLoginFail = 1,
		lscLoginError = 2,
		lscLoginQuit = 3,
		lscLoginEmpty = 4,
		lscBadPassword = 5,
		lscTrialVersion = 6,
		lscUserBackout = 7,
		lscUserIgnoringRenewal = 8,
        lscUserWantsToLoginAsDifferentUser = 9,
        RetryWithDisabledProxy = 10
	}

	/// <summary>
	/// Every negative value in this enum is an error case.
	/// </summary>
	public enum eRegistrationResponseCode
	{
		rrcNoServerContact = -4,
		rrcGeneralError = -3,
		rrcRegistrationMissing = -2,
		rrcResponseError = -1,
		rrcPaidRegistration = 0,
		rrcTrialRegistration = 1,
		rrcDelinquentRegistration = 2,
		rrcTrialExpired = 3,
		rrcInvalidRegistration = 4,
		rrcNotEnoughLicenses = 5,
		rrcTransactionIdNotFound = 6,
		rrcNoValidationPerformed = 7,
		rrcActivePaidSubscriptionExistsOnTrialLogin = 8,
        rrcProxyFailure = 9
	}
	// ReSharper restore InconsistentNaming
}
