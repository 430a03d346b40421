/*
 * Logs a user in against a remote client service over HTTP GET in one of two ways. The first is a
 * username and password subscription login, whose reply carries a brace-delimited block of
 * key:"value" pairs. The second is an email trial login, whose reply is an XML string element
 * holding comma-separated fields. Both paths fill a caller-supplied LoginAttempt with success
 * code, response code, registration status and remaining time. On network, proxy or server failure
 * they mark the attempt unverified with an hourly retry. ClientServiceHost must be set before
 * either login runs, and helpers turn remaining milliseconds into text, show message boxes per
 * response code and display server-sent flags.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;
using System.Management;
using System.Text.RegularExpressions;
using System.Reflection;

namespace ZalreTec
{
	//--------------------------------------------------Public
	public sealed class Authenticator {

		#region "Constants"
		/// <summary>
		/// Millisecond conversion factors; a year uses 365.25 days, so MS_PER_YEAR is
		/// 31,557,600,000 ms and MS_PER_DAY is 86,400,000 ms.
		/// </summary>
		public const double MS_PER_SECOND = 1000.0;
		public const double MS_PER_MINUTE = MS_PER_SECOND * 60;
		public const double MS_PER_HOUR = MS_PER_MINUTE * 60;
		public const double MS_PER_DAY = MS_PER_HOUR * 24;
		public const double MS_PER_YEAR = MS_PER_DAY * 365.25;
		/// <summary>
		/// One hour, 3,600,000 ms, the same interval SetUnverifiedStatus writes into
		/// NextLoginAction.
		/// </summary>
		public const double MS_REFRESH_LOGIN = MS_PER_HOUR;
		public const double MS_ASYNC_REGISTRATION_TIMEOUT = 15000; //15s
		public const string CRYPTO_PASSWORD = "CRYPTO_PASSWORD_PLACEHOLDER";
		public const string CRYPTO_SALT = "CRYPTO_SALT_PLACEHOLDER";
		#endregion


		/// <summary>
		/// Every request URL is built by string concatenation onto this value, so it must be
		/// assigned before LoginSubscription or LoginTrial is called.
		/// </summary>
		public static Uri ClientServiceHost;

		/// <summary>
		/// Sends the credentials, takes the first brace block from the reply and maps its result
		/// word onto the attempt and the returned SubscriptionLoginResult; an unparseable reply
		/// returns ServerError and leaves the attempt's codes as they were.
		/// </summary>
		public static SubscriptionLoginResult LoginSubscription(ref LoginAttempt attempt) {

			// Both values are URL-encoded so characters such as & or = in a password cannot split
			// the query string.
			string loginurl = ClientServiceHost + "/Login?username=" + HTTPClient.UrlDataEncode(attempt.Username) + "&password=" + HTTPClient.UrlDataEncode(attempt.Password);

			try {
				string response = ModMain.Instance.WebClient.GetRequest(loginurl);

				// The reply may wrap the data in other text, so only the first {...} block with no
				// inner closing brace is taken, for example {result:"Expired"}.
				Match m = Regex.Match(response, @"\{[^\}]+\}");

				if (!m.Success) return SubscriptionLoginResult.ServerError;

				string matchResult;
				bool renewing;
				DateTime expires;
				string type;

				if (!ExtractLoginResponse(m.Value, out matchResult, out renewing, out expires, out type))
					return SubscriptionLoginResult.ServerError;

				switch (matchResult) {
					case "Valid":
						attempt.LoginSuccessCode = eLoginSuccessCode.lscLoginOk;
						attempt.Renewing = renewing;
						attempt.SubscriptionType = type;
						// Remaining time is measured from TimeSynchronizer.EbayTime, not the local
						// clock, and a past expiry is clamped to 0; an expiry two hours ahead
						// gives 7,200,000.
						var msLeft = expires.Subtract(TimeSynchronizer.EbayTime).TotalMilliseconds;
						attempt.DurationRemaining = (msLeft < 0) ? 0 : msLeft;
						attempt.RegistrationStatus = RegistrationStatusCode.RscRegisteredCurrent;
						attempt.ResponseCode = eRegistrationResponseCode.rrcPaidRegistration;

						return SubscriptionLoginResult.MatchWithSubscription;

					case "ServerError":
						attempt.LoginSuccessCode = eLoginSuccessCode.lscLoginError;
						attempt.ResponseCode = eRegistrationResponseCode.rrcResponseError;
						return SubscriptionLoginResult.ServerError;

					case "BadCredentials":
						attempt.LoginSuccessCode = eLoginSuccessCode.lscBadPassword;
						attempt.ResponseCode = eRegistrationResponseCode.rrcInvalidRegistration;
						return SubscriptionLoginResult.NoMatch;

					case "NoSubscription":
						attempt.LoginSuccessCode = eLoginSuccessCode.lscLoginFail;
						attempt.ResponseCode = eRegistrationResponseCode.rrcRegistrationMissing;
						return SubscriptionLoginResult.MatchWithNoSubscription;

					case "Expired":
						attempt.LoginSuccessCode = eLoginSuccessCode.lscLoginFail;
						attempt.ResponseCode = eRegistrationResponseCode.rrcInvalidRegistration;
						return SubscriptionLoginResult.MatchWithExpiredSubscription;
				}

				// A result word not handled above is treated the same as a server error.
				attempt.LoginSuccessCode = eLoginSuccessCode.lscLoginError;
				attempt.ResponseCode = eRegistrationResponseCode.rrcResponseError;

				return SubscriptionLoginResult.ServerError;
			}
			catch (WebException exc) {
				// The log line rebuilds the URL with the password masked, so the credential is not
				// written to the log.
				string maskedUrl = ClientServiceHost + "/Login?username=" + HTTPClient.UrlDataEncode(attempt.Username) + "&password=XXXXXXX";
				Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Could not connect to url: '" + maskedUrl + "' Exception Message: '" + exc.Message + "'");
				return SubscriptionLoginResult.ConnectionError;
			}
			catch (NotSupportedException) {
				// Unlike the WebException branch, these failures also mark the attempt unverified
				// with an hourly retry and clear the awaiting flag.
				attempt.ResponseCode = eRegistrationResponseCode.rrcNoServerContact;
				SetUnverifiedStatus(attempt);
				mAwaitingRegistrationResponse = false;
				attempt.LoginSuccessCode = eLoginSuccessCode.lscLoginError;
				return SubscriptionLoginResult.ConnectionError;
			}
			catch (InvalidProxyException pe) {
				Logger.LogWarning(MethodInfo.GetCurrentMethod(), pe.Message);
				attempt.ResponseCode = eRegistrationResponseCode.rrcProxyFailure;
				SetUnverifiedStatus(attempt);
				mAwaitingRegistrationResponse = false;
				attempt.LoginSuccessCode = eLoginSuccessCode.lscLoginError;
				return SubscriptionLoginResult.ConnectionError;
			}
		}

		//--------------------------------------------------Public
		public static eLoginSuccessCode LoginTrial(ref LoginAttempt pAttempt) {
			// Builds the LoginByEmail URL from the machine codes, the encoded email and the client
			// version, then requests it up to twice while the reply is empty. A non-empty reply is
			// split into fields for ProcessResponse, and the resulting RegistrationStatus is
			// mapped to a success code.
			const string strParamName = "LoginByEmail";
			const string strAddressListName = "userEmail";
			string strEmail;
			string strURL;
			string strResultBlock;
			int Count = 0;
			bool Loop = false;

			strEmail = pAttempt.Email;
			Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Logging in via Email", LogCategory.SentryLogin);
			// HardwareCode and EnhHardwareCode are placed in the query as read; only the email is
			// URL-encoded.
			strURL = ClientServiceHost + "/" + strParamName + "?hardwareCode=" + HardwareCode + "&enhHardwareCode=" + EnhHardwareCode + "&" + strAddressListName + "=" + HTTPClient.UrlDataEncode(strEmail);
			strURL = strURL + "&clientVersion=" + ModMain.VersionString;

			Loop = true;
			while (Loop) {
				// Cleared at the top of every pass so that only the empty-reply branch below can
				// cause another request.
				Loop = false;
				try {
					strResultBlock = ModMain.Instance.WebClient.GetRequest(strURL);
				}
				catch (WebException exc) {
					Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Could not connect to url: '" + strURL + "' Exception Message: '" + exc.Message + "'");
					// A connection failure is turned into an empty reply, so it counts toward the
					// two attempts instead of returning at once.
					strResultBlock = "";
				}
				catch (NotSupportedException) {
					strResultBlock = "";
					pAttempt.ResponseCode = eRegistrationResponseCode.rrcNoServerContact;
					SetUnverifiedStatus(pAttempt);
					mAwaitingRegistrationResponse = false;
					pAttempt.LoginSuccessCode = eLoginSuccessCode.lscLoginError;
					return eLoginSuccessCode.lscLoginError;
				}
				catch (InvalidProxyException pe) {
					Logger.LogWarning(MethodInfo.GetCurrentMethod(), pe.Message);
					strResultBlock = "";
					pAttempt.ResponseCode = eRegistrationResponseCode.rrcProxyFailure;
					SetUnverifiedStatus(pAttempt);
					mAwaitingRegistrationResponse = false;
					pAttempt.LoginSuccessCode = eLoginSuccessCode.lscLoginError;
					return eLoginSuccessCode.lscLoginError;
				}

				// First empty reply makes Count 1 and loops again; the second makes Count 2 and
				// gives up with rrcNoServerContact.
				Count = Count + 1;//do a second attempt incase of no response
				if (strResultBlock == "") {
					if (Count < 2) {
						Loop = true;
					}
					else {
						//if that doesn't respond, then set the real error
						pAttempt.ResponseCode = eRegistrationResponseCode.rrcNoServerContact;
						SetUnverifiedStatus(pAttempt);
						mAwaitingRegistrationResponse = false;
						pAttempt.LoginSuccessCode = eLoginSuccessCode.lscLoginError;
						return eLoginSuccessCode.lscLoginError;
					}
				}
				else {
					// A reply containing DOCTYPE is an HTML page rather than the expected XML
					// string, so it is reported as a general error without parsing.
					if (strResultBlock.Contains("DOCTYPE")) {
						//received error page from registration server
						Logger.LogError(MethodInfo.GetCurrentMethod(), "Error page received from login server.");
						pAttempt.ResponseCode = eRegistrationResponseCode.rrcGeneralError;
						SetUnverifiedStatus(pAttempt);
						mAwaitingRegistrationResponse = false;
						pAttempt.LoginSuccessCode = eLoginSuccessCode.lscLoginError;
						return eLoginSuccessCode.lscLoginError;
					}
					// Strips the closing tag, then everything through the end of the opening
					// <string ...> tag; a reply such as <string
					// xmlns="...">VR,TrialVersion,...</string> leaves just VR,TrialVersion,....
					strResultBlock = strResultBlock.Replace("</string>", "");
					strResultBlock = strResultBlock.Substring(strResultBlock.IndexOf(">", strResultBlock.IndexOf("<string")) + 1);
					//XML result block
					string[] strResult = null;
					// Field positions matter to ProcessResponse: 0 is the reply kind, 1 the
					// result, 2 the duration, 4 the account status, 6 the subscription type, and 8
					// onward are flags.
					strResult = strResultBlock.Split(',');
					// ProcessResponse also returns true after catching an exception, having set
					// RscUnverified, which the switch below maps to lscLoginError.
					if (ProcessResponse(strResult, pAttempt)) {
						mAwaitingRegistrationResponse = false;

						// Statuses not listed, such as RscNotRegistered or the
						// RscRegisteredCurrent set when a paid account answers an email login,
						// fall to the default and give lscLoginError.
						switch (pAttempt.RegistrationStatus) {
							
							case RegistrationStatusCode.RscRegisteredCurrentIncorrectLoginMethod:
								pAttempt.LoginSuccessCode = eLoginSuccessCode.lscLoginFail;
								break;
								
							case RegistrationStatusCode.RscTrialCurrent:
								pAttempt.LoginSuccessCode = eLoginSuccessCode.lscTrialVersion;
								break;
							
							case RegistrationStatusCode.RscTrialExpired:
								pAttempt.LoginSuccessCode = eLoginSuccessCode.lscLoginFail;
								break;
							
							case RegistrationStatusCode.RscUnverified:
								pAttempt.LoginSuccessCode = eLoginSuccessCode.lscLoginError;
								break;
							default:
								Logger.LogError(MethodInfo.GetCurrentMethod(), "Unhandled case of pAttempt.RegistrationStatus pass");
								pAttempt.LoginSuccessCode = eLoginSuccessCode.lscLoginError;
								break;
						}
						return pAttempt.LoginSuccessCode;
					}
					else {
						mAwaitingRegistrationResponse = false;
						pAttempt.LoginSuccessCode = eLoginSuccessCode.lscLoginError;
						return eLoginSuccessCode.lscLoginError;
					}

				}
			}

			// Every pass of the loop either returns or sets Loop, so this line is a fallback only.
			return eLoginSuccessCode.lscLoginError;
		}

		/// <summary>
		/// Collects every word:"value" pair in order, ignoring the keys. One pair gives just the
		/// result word, and four give result, renewing flag, expiry and type; any other count, or
		/// an unparseable flag or date, returns false.
		/// </summary>
		private static bool ExtractLoginResponse(string json, out string matchResult, out bool renewing, out DateTime expirationDate, out string type) {
			// All out parameters get defaults first because C# requires them assigned before any
			// return; with {result:"Expired"} they stay at these defaults.
			matchResult = "";
			renewing = false;
			expirationDate = DateTime.MinValue;
			type = "";

			MatchCollection results = Regex.Matches(json, "\\w+:\"(?<value>[^\"]+)\"");

			if (results.Count < 1 || results.Count > 4) return false;

			matchResult = results[0].Groups["value"].Value;

			if (results.Count > 1) {

				if (results.Count != 4) return false;
				// bool.TryParse accepts "true" or "false" in any letter case; anything else
				// rejects the whole response.
				if (!bool.TryParse(results[1].Groups["value"].Value, out renewing)) return false;
				// DateTime.TryParse reads the text with the current culture's date formats.
				if (!DateTime.TryParse(results[2].Groups["value"].Value, out expirationDate)) return false;
				type = results[3].Groups["value"].Value;
			}

			return true;
		}

		/// <summary>
		/// Cleared on each finished login path and exposed read-only through
		/// AwaitingRegistrationResponse.
		/// </summary>
		private static bool mAwaitingRegistrationResponse = false;
		public static bool AwaitingRegistrationResponse
		{
			get
			{
				return mAwaitingRegistrationResponse;
			}
		}

		/// <summary>
		/// Returns the ComputerName environment variable, or "" if reading it throws; an unset
		/// variable yields null, which concatenates into the URL as nothing.
		/// </summary>
		public static string HardwareCode
		{
			get
			{
				try
				{
					return Environment.GetEnvironmentVariable("ComputerName");
				}
				catch (Exception ex)
				{
					Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
					return "";
				}
			}
		}

		/// <summary>
		/// Same source as HardwareCode with "Enh" prepended, so an unset variable gives just "Enh".
		/// </summary>
		public static string EnhHardwareCode
		{
			get
			{
				string Code = "";
				try
				{
					Code = "Enh"+Environment.GetEnvironmentVariable("ComputerName");
					return Code;
				}
				catch (Exception ex)
				{
					Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Error " + ex.Message);
					Code = "";
				}
				return Code;
			}
		}

		private static double mRegistrationResponseTimeout = 0;

		private static bool mAlreadyWarnedNearExpire = false;
		
		//prompt user for a valid username and password
		public static void PromptLoginMissing()
		{
			// Application.ProductName comes from the entry assembly's product attribute.
			MessageBox.Show("Please enter your " + Application.ProductName + " login to verify your registration", "Registration Required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
		
		//displays message based on registration result
		public static void ShowRegistrationMessage(eRegistrationResponseCode pResponseCode)
		{
			// Codes without a case here, such as rrcTrialRegistration or rrcPaidRegistration, show
			// no message; rrcNoServerContact and rrcResponseError share the connection-failure
			// text.
			switch (pResponseCode)
			{
				case eRegistrationResponseCode.rrcActivePaidSubscriptionExistsOnTrialLogin:
					MessageBox.Show("The account associated with this email has a current paid subscription. Please login with your username and password to use your paid subscription.", "Please Login Via Username and Password", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					break;
				case eRegistrationResponseCode.rrcTransactionIdNotFound:
					MessageBox.Show("The Transaction ID you entered was not found.  Please check your entry and try again, or contact support.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					break;
				case eRegistrationResponseCode.rrcInvalidRegistration:
					MessageBox.Show("The registration you've provided is invalid.  Please try again or contact support.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					break;
				case eRegistrationResponseCode.rrcNotEnoughLicenses:
					MessageBox.Show("You have exceeded your maximum allottment of installations, and may not register another.  If you believe you've received this message in error, please contact support.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					break;
				case eRegistrationResponseCode.rrcRegistrationMissing:
					MessageBox.Show("You must provide valid registration to use " + Application.ProductName + ".", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					break;
				case eRegistrationResponseCode.rrcNoServerContact:
				case eRegistrationResponseCode.rrcResponseError:
					MessageBox.Show(Application.ProductName+" failed to make a connection with the authentication server. Please check your internet connection and try again.", "Internet Connection Failure", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					break;
				case eRegistrationResponseCode.rrcGeneralError:
					MessageBox.Show("Error attempting to validate registration.  Please try again or contact suppport.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					break;
			}
		}

		//--------------------------------------------------Public
		//converts time remainign into a human-readable message
		public static string BuildDurationMsg(double timeleft)
		{
			// Picks the largest unit that timeleft exceeds; only when that unit's count comes out
			// as exactly 1 does it append the next smaller unit. Convert.ToInt32 rounds to
			// nearest, so 129,600,000 ms (1.5 days) gives 2 and "2 Days", while 108,000,000 ms
			// gives 1 day plus (108,000,000 - 86,400,000) / 3,600,000 = 6, "1 Day, 6 Hours".
			string DestVar = "";
			long years;
			long days;
			long hours;
			long minutes;

			if (timeleft > MS_PER_YEAR)
			{
				years = Convert.ToInt32(timeleft / MS_PER_YEAR);
				if (years == 1)
				{
					DestVar = "1 Year, ";
					days = Convert.ToInt32((timeleft - MS_PER_YEAR) / MS_PER_DAY);
					if (days == 1)
					{
						DestVar = DestVar + " 1 Day";
					}
					else
					{
						DestVar = DestVar + days + " Days";
					}
				}
				else
				{
					DestVar = years + " Years ";
				}
			}
			else if (timeleft > MS_PER_DAY)
			{
				days = Convert.ToInt32(timeleft / MS_PER_DAY);
				if (days == 1)
				{
					DestVar = "1 Day, ";
					hours = Convert.ToInt32((timeleft - MS_PER_DAY) / MS_PER_HOUR);
					if (hours == 1)
					{
						DestVar = DestVar + " 1 Hour";
					}
					else
					{
						DestVar = DestVar + hours + " Hours";
					}
				}
				else
				{
					DestVar = days + " Days";
				}
			}
			else if (timeleft > MS_PER_HOUR)
			{
				// This branch truncates with a cast instead of rounding, so 1.9 hours gives 1 and
				// then 114 - 60 = 54, "1 Hour, 54 Minutes".
				hours = (int)(timeleft / 3600000);
				if (hours == 1)
				{
					DestVar = "1 Hour, ";
					minutes = Convert.ToInt32((timeleft - MS_PER_HOUR) / MS_PER_MINUTE);
					if (minutes == 1)
					{
						DestVar = DestVar + " 1 Minute";
					}
					else
					{
						DestVar = DestVar + minutes + " Minutes";
					}
				}
				else
				{
					DestVar = hours + " Hours";
				}
			}
			else if (timeleft > MS_PER_MINUTE)
			{
				// For example 90,000 ms is 1.5 minutes, which rounds to 2 and gives "about 2
				// minutes".
				minutes = Convert.ToInt32(timeleft / MS_PER_MINUTE);
				if (minutes < 1)
				{
					DestVar = "under a minute";
				}
				else if (minutes == 1)
				{
					DestVar = "about 1 minute";
				}
				else
				{
					DestVar = "about " + minutes + " minutes";
				}
			}
			else
			{
				// One minute or less, including zero and negative values, yields an empty string.
				DestVar = "";
			}
			return DestVar;
		}

		/// <summary>
		/// A first field of TSD is accepted with the attempt unchanged, VR is mapped by its second
		/// field, and anything else returns false. Any exception, such as a reply with too few
		/// fields, is logged, marks the attempt unverified and returns true.
		/// </summary>
		private static bool ProcessResponse(string[] responseField, LoginAttempt pAttempt)
		{
			bool retValue = false;
			bool success = false;
			int i;
			string strValue = "";
			Match m;
			string pattern;
			//start parse from result string
			try
			{
				switch (responseField[0])
				{
					case "TSD":
						//TSD is not error response, but is server unavailable statement
						success = true;
						break;
					case "VR":
						switch (responseField[1])
						{
							case "Error":
								SetUnverifiedStatus(pAttempt);
								pAttempt.ResponseCode = eRegistrationResponseCode.rrcResponseError;
								break;
							case "TrialVersion":
								//valid trial registration
								pAttempt.ResponseCode = eRegistrationResponseCode.rrcTrialRegistration;
								pAttempt.RegistrationStatus = RegistrationStatusCode.RscTrialCurrent;
								// Index 6 is read before the length check on index 4, so a
								// TrialVersion reply needs at least seven fields or the catch
								// below marks it unverified.
								pAttempt.SubscriptionType = responseField[6];
								//add in account status check, to allow to older apps to work
								if (responseField.Length > 4)
								{
									pAttempt.AccountStatus = responseField[4];
								}
								else
								{
									//needs to be assumed as this is a trial
									pAttempt.AccountStatus = "TrialOnly";
								}
								//duration
								ParseDurationRemaining(responseField[2], ref pAttempt);
								break;
							case "NotCurrent":
								//delinquent registration
								pAttempt.DurationRemaining = 0;
								pAttempt.RegistrationStatus = RegistrationStatusCode.RscRegisteredExpired;
								pAttempt.ResponseCode = eRegistrationResponseCode.rrcDelinquentRegistration;
								//add in account status check, to allow to older apps to work
								if (responseField.Length > 4)
								{
									pAttempt.AccountStatus = responseField[4];
								}
								else
								{
									//needs to be assumed, because we only get this code with an active account
									pAttempt.AccountStatus = "Active";
								}
								break;
							case "TrialExpired":
								//expired trial
								pAttempt.DurationRemaining = 0;
								pAttempt.RegistrationStatus = RegistrationStatusCode.RscTrialExpired;
								pAttempt.ResponseCode = eRegistrationResponseCode.rrcTrialExpired;
								//add in account status check, to allow to older apps to work
								if (responseField.Length > 4)
								{
									pAttempt.AccountStatus = responseField[4];
								}
								else
								{
									//this is assumed as the trial must be expired on this account
									pAttempt.AccountStatus = "TrialOnly";
								}
								break;
							case "Invalid":
								pAttempt.DurationRemaining = 0;
								pAttempt.RegistrationStatus = RegistrationStatusCode.RscNotRegistered;
								pAttempt.ResponseCode = eRegistrationResponseCode.rrcInvalidRegistration;
								break;
							case "LicensesFull":
								pAttempt.DurationRemaining = 0;
								pAttempt.RegistrationStatus = RegistrationStatusCode.RscNotRegistered;
								pAttempt.ResponseCode = eRegistrationResponseCode.rrcNotEnoughLicenses;
								break;
							case "TransactionIdNotFound":
								pAttempt.DurationRemaining = 0;
								pAttempt.RegistrationStatus = RegistrationStatusCode.RscNotRegistered;
								pAttempt.ResponseCode = eRegistrationResponseCode.rrcTransactionIdNotFound;
								break;
							case "AccountNotFound":
								//no validation request was matched
								pAttempt.DurationRemaining = 0;
								pAttempt.RegistrationStatus = RegistrationStatusCode.RscNotRegistered;
								pAttempt.ResponseCode = eRegistrationResponseCode.rrcInvalidRegistration;
								break;
							case "ActivePaidSubscriptionExistsOnTrialLogin":
								//user attempted to login via email on host, but a paid subscription exists
								pAttempt.ResponseCode = eRegistrationResponseCode.rrcActivePaidSubscriptionExistsOnTrialLogin;
								pAttempt.RegistrationStatus = RegistrationStatusCode.RscRegisteredCurrent;
								break;
							default:
								SetUnverifiedStatus(pAttempt);
								pAttempt.ResponseCode = eRegistrationResponseCode.rrcGeneralError;
								Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Unhandled response from login server: " + responseField[1], LogCategory.SentryLogin);
								break;
						}
						// From index 8 onward each field is HTML-decoded and matched against a
						// type/message pair; fields that don't match are skipped, and a repeated
						// type makes StringDictionary.Add throw, which lands in the catch below.
						if (responseField.Length >= 9)
						{
							//get trailing flag values
							for (i = 8; i < responseField.Length; i++)
							{
								pattern = @"<type>(?<type>.*?)</type><message>(?<message>.*?)</message>";
								strValue = AuctionParser.HtmlDecode(responseField[i]);
								m = Regex.Match(strValue, pattern);
								if (m.Success)
								{
									pAttempt.Flags.Add(m.Groups["type"].Value, m.Groups["message"].Value);
								}
							}
						}
						success = true;
						break;
					default:
						success = false;
						break;
				}

				if (success)
				{
					// The static retry flag is cleared only for a verified status; it is separate
					// from the attempt's own RetryLoginAtIntervals set by SetUnverifiedStatus.
					if (pAttempt.RegistrationStatus != RegistrationStatusCode.RscUnverified)
					{
						mRetryLoginAtIntervals = false;
					}
					mAwaitingRegistrationResponse = false;
				}

				retValue = success;
			}
			catch (Exception ex)
			{
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
				// Returning true tells LoginTrial the reply was handled, and the RscUnverified
				// status set here then maps to lscLoginError.
				retValue = true;
				mAwaitingRegistrationResponse = false;
				SetUnverifiedStatus(pAttempt);
				return retValue;
			}
			return retValue;
		}

		/// <summary>
		/// Reads the flags from the server response, and respond appropriately
		/// </summary>
		public static void ReadFlags(LoginAttempt login)
		{
			// Walks the flags gathered by ProcessResponse. Known keys get fixed titles, upgrade
			// offers a Yes/No prompt that opens the download page, and other keys become the title
			// with each word capitalized. StringDictionary stores keys in lower case, so the case
			// labels must be lower case to match.
			DialogResult result;
			string capitalFlagTitle;
			foreach (string action in login.Flags.Keys)
			{
				switch (action)
				{
					case "v3subscription":
						//these type of flags are specific to the action name
						MessageBox.Show(login.Flags[action], "Your version 4.0 Upgrade", MessageBoxButtons.OK, MessageBoxIcon.Information);
						break;
					case "v3lifer":
						MessageBox.Show(login.Flags[action], "Version 4.0 Free Trial", MessageBoxButtons.OK, MessageBoxIcon.Information);
						break;
					case "upgrade":
						result = MessageBox.Show(
							login.Flags[action],
							"New " + Application.ProductName + " Version Available",
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Warning);

						if (result == DialogResult.Yes)
						{
							HTTPClient.OpenUrlInOutsideBrowser(SettingsManager.SentrySiteRoot + "download.aspx");
						}
						break;
					default:
						// Each word of the key is passed to Capitalize, so "account notice"
						// becomes "Account Notice".
						capitalFlagTitle = Regex.Replace(action, @"\b\w+\b", new MatchEvaluator(Capitalize));
						MessageBox.Show(login.Flags[action], capitalFlagTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
						break;
				}
			}
		}

		/// <summary>
		/// Upper-cases the first character of a word longer than one character; a single-character
		/// word such as "x" is returned unchanged.
		/// </summary>
		private static string Capitalize(Match m)
		{
			if (m.Value.Length > 1)
				return m.Value.Substring(0, 1).ToUpper() + m.Value.Substring(1, m.Value.Length - 1);
			else
				return m.Value;
		}

		/// <summary>
		/// Double.Parse uses the current culture; if that throws FormatException, dots are replaced
		/// by commas and parsing is tried again, and a second failure is recorded as -1.
		/// </summary>
		private static void ParseDurationRemaining(string Duration, ref LoginAttempt pAttempt)
		{
			double iDuration = 0;
			try
			{
				iDuration = Double.Parse(Duration);
			}
			catch (FormatException )
			{
				Logger.LogWarning(MethodInfo.GetCurrentMethod(), "Error parsing time remaining with decimal point.  Trying comma. ");
				string newval = "";
				try
				{
					newval = Duration.Replace(".", ",");
					iDuration = Double.Parse(newval);
				}
				catch
				{
					iDuration = -1;
					Logger.LogError(MethodInfo.GetCurrentMethod(), "Error parsing time remaining: " + Duration);
				}
			}

			// A failed parse gives zero remaining time and an unverified status with
			// rrcResponseError rather than throwing to the caller.
			if (iDuration == -1)
			{
				pAttempt.DurationRemaining = 0;
				pAttempt.RegistrationStatus = RegistrationStatusCode.RscUnverified;
				pAttempt.ResponseCode = eRegistrationResponseCode.rrcResponseError;
			}
			else
			{
				pAttempt.DurationRemaining = iDuration;
			}
		}

		private static double mNextLoginAction = 0;
		private static bool mRetryLoginAtIntervals = false;
		
		//establishes statuses and settings in case of an Error response
		private static void SetUnverifiedStatus(LoginAttempt pAttempt)
		{
			// Schedules the next login one hour ahead and requests interval retries; it leaves
			// ResponseCode and LoginSuccessCode alone, which is why every caller sets those
			// itself.
			pAttempt.NextLoginAction = MS_PER_HOUR;
			pAttempt.RegistrationStatus = RegistrationStatusCode.RscUnverified;
			pAttempt.RetryLoginAtIntervals = true;
		}

		public string PasswordAttempt { get; set; }
	}

	/// <summary>
	/// Mutable carrier passed through a login: the caller fills LoginType, Email, Username and
	/// Password, and the login methods fill the rest; the defaults mean no validation has happened
	/// yet.
	/// </summary>
	public class LoginAttempt
	{
		public LoginType LoginType = LoginType.LtNothing;
		public string Email = "";
		public string Username = "";
		public string Password = "";
		public eRegistrationResponseCode ResponseCode = eRegistrationResponseCode.rrcNoValidationPerformed;
		public string AccountStatus = "";
		public RegistrationStatusCode RegistrationStatus = RegistrationStatusCode.RscUnverified;
		/// <summary>
		/// Milliseconds on the subscription path, from TotalMilliseconds; on the trial path it is
		/// the server's number as parsed, and BuildDurationMsg reads it as milliseconds.
		/// </summary>
		public double DurationRemaining = 0;
		public double NextLoginAction = 0;
		public bool RetryLoginAtIntervals = false;
		public eLoginSuccessCode LoginSuccessCode = eLoginSuccessCode.lscLoginEmpty;
		public string SubscriptionType = "";
		public bool Renewing = false;

		/// <summary>
		/// Keys are the flag types from the server reply, stored lower-cased by StringDictionary so
		/// lookups ignore case; values are the message texts ReadFlags shows.
		/// </summary>
		public System.Collections.Specialized.StringDictionary Flags = new System.Collections.Specialized.StringDictionary();
	}
}
