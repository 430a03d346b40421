/*
 * Checks start-up services against the harness: account and trial logins are both turned down, and
 * the clock syncs with the harness's time.
 */
using System;
using Xunit;

namespace ZalreTec.Tests
{
    public class StartupTests
    {
        [Fact]
        public void LicenceServiceRefusesPaidAndTrialLogins()
        {
            // A non-zero port shows the harness is running before any service call goes out.
            Assert.True(Harness.Port > 0);
            var accounts = AccountController.Instance;

            var paid = new LoginAttempt { LoginType = LoginType.LtAccountLogin, Username = "someone", Password = "secret" };
            // The refused paid login comes back as NoMatch, and its success code is written back
            // into the attempt passed by ref.
            Assert.Equal(SubscriptionLoginResult.NoMatch, accounts.Login(ref paid));
            Assert.Equal(eLoginSuccessCode.lscBadPassword, paid.LoginSuccessCode);

            var trial = new LoginAttempt { LoginType = LoginType.LtTrialEmail, Email = "someone@example.com" };
            accounts.LoginTrial(ref trial);
            Assert.NotEqual(eLoginSuccessCode.lscTrialVersion, trial.LoginSuccessCode);
            // A trial request is not granted trial status and is marked expired.
            Assert.Equal(RegistrationStatusCode.RscTrialExpired, trial.RegistrationStatus);
        }

        [Fact]
        public void TimeIsSynchronisedWithTheStandIn()
        {
            Assert.True(Harness.Port > 0);
            TimeSynchronizer.SynchronizeTimeToEbay();
            Assert.True(TimeSynchronizer.gblnSynchSucceeded);
            // After the sync, the local clock must be within five seconds of the harness's time
            // either way.
            Assert.True(Math.Abs(TimeSynchronizer.ComputerSecondsAhead) < 5);
        }
    }
}
