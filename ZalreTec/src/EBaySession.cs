using System;
using System.Collections.Specialized;
using System.Net;
using System.Reflection;

namespace ZalreTec
{
    /// <summary>
    /// One HTTP session with one eBay site, signed in as one user or reading anonymously. It keeps
    /// its own cookies; requests go through the program's web client, so the proxy settings apply.
    /// </summary>
    public class EBaySession
    {
        /// <summary>
        /// eBay drops a sign-in after a while, so the session signs in again once this has passed.
        /// </summary>
        private static readonly TimeSpan SignInLifetime = new TimeSpan(0, 30, 0);

        private readonly EBaySite _site;
        private readonly string _username;
        private string _password;
        private readonly CookieContainer _cookies;
        private DateTime _lastSignIn = DateTime.MinValue;
        private bool _adultAccess;

        /// <summary>
        /// An anonymous session for reading pages.
        /// </summary>
        public EBaySession(EBaySite site)
            : this(site, "", "")
        {
        }

        public EBaySession(EBaySite site, string username, string password)
        {
            _site = site;
            _username = username ?? "";
            _password = password ?? "";
            _cookies = new CookieContainer();
        }

        /// <summary>
        /// Reads the pages of another site as the user of source, sharing its cookies.
        /// </summary>
        public EBaySession(EBaySite site, EBaySession source)
        {
            _site = site;
            _username = source._username;
            _password = source._password;
            _cookies = source._cookies;
            _lastSignIn = source._lastSignIn;
            _adultAccess = source._adultAccess;
        }

        public EBaySite Site
        {
            get { return _site; }
        }

        public string Username
        {
            get { return _username; }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        public bool IsUserSession
        {
            get { return !string.IsNullOrEmpty(_username); }
        }

        /// <summary>
        /// True until the session has signed in, and again once the sign-in is old.
        /// </summary>
        public bool TimedOut
        {
            get { return _lastSignIn == DateTime.MinValue || DateTime.Now.Subtract(_lastSignIn) > SignInLifetime; }
        }

        /// <summary>
        /// True once the user has accepted the adult terms in this session.
        /// </summary>
        public bool HasAdultAccess
        {
            get { return _adultAccess; }
        }

        /// <summary>
        /// The site's eBayISAPI.dll, taken from the site's item-page address.
        /// </summary>
        private string IsapiUrl
        {
            get
            {
                string viewItemUrl = _site == EBaySite.UK ? SettingsManager.gAppOptions.eBayUKURL : SettingsManager.gAppOptions.eBayUSURL;
                int query = viewItemUrl.IndexOf('?');
                return query < 0 ? viewItemUrl : viewItemUrl.Substring(0, query);
            }
        }

        public bool Login()
        {
            return Login(_password);
        }

        /// <summary>
        /// Signs in on the site's sign-in page. On failure the AuctionBidder.gblnSignIn* flags tell
        /// why, and the answer is written to the log folder.
        /// </summary>
        public bool Login(string password)
        {
            AuctionBidder.gblnSignInKeyFobRequired = false;
            AuctionBidder.gblnSignInSecurityCaptcha = false;
            AuctionBidder.gblnSignInSecurityMeasurePage = false;
            if (!IsUserSession)
                return false;

            Logger.LogInformation(MethodBase.GetCurrentMethod(), "Signing in to eBay " + _site + " as " + _username, LogCategory.EBayLogin);
            string page;
            try
            {
                // The sign-in page sets the cookies the sign-in form is checked against.
                GetPage(IsapiUrl + "?SignIn", false);
                var data = new NameValueCollection();
                data.Add("MfcISAPICommand", "SignInWelcome");
                data.Add("userid", _username);
                data.Add("pass", password);
                data.Add("keepMeSignInOption", "1");
                PostPage(IsapiUrl, data, 15000, out page);
            }
            catch (WebException exc)
            {
                Logger.LogWarning(MethodBase.GetCurrentMethod(), "eBay sign in failed: " + exc.Message, LogCategory.EBayLogin);
                return false;
            }
            catch (InvalidProxyException exc)
            {
                Logger.LogWarning(MethodBase.GetCurrentMethod(), "eBay sign in failed: " + exc.Message, LogCategory.EBayLogin);
                return false;
            }

            if (AuctionBidder.CorrectSignInResponseFound(page))
            {
                _password = password;
                _lastSignIn = DateTime.Now;
                _adultAccess = false;
                Logger.LogInformation(MethodBase.GetCurrentMethod(), "Signed in to eBay " + _site + " as " + _username, LogCategory.EBayLogin);
                return true;
            }

            _lastSignIn = DateTime.MinValue;
            AuctionBidder.gblnSignInKeyFobRequired = AuctionBidder.SignInKeyFobRequired(page);
            AuctionBidder.gblnSignInSecurityCaptcha = AuctionParser.IsCaptchaBlockPage(page);
            AuctionBidder.gblnSignInSecurityMeasurePage = page.IndexOf("Security Measure", StringComparison.OrdinalIgnoreCase) >= 0;
            Logger.LogWarning(MethodBase.GetCurrentMethod(), "eBay sign in failed for " + _username, page, "SignInError.htm");
            return false;
        }

        /// <summary>
        /// Signs in if needed and accepts the adult-only terms, so adult items can be read.
        /// </summary>
        public bool AdultLogin()
        {
            if (TimedOut && !Login())
                return false;

            string page;
            try
            {
                var data = new NameValueCollection();
                data.Add("MfcISAPICommand", "AdultLogin");
                data.Add("userid", _username);
                data.Add("pass", _password);
                PostPage(IsapiUrl, data, 15000, out page);
            }
            catch (WebException exc)
            {
                Logger.LogWarning(MethodBase.GetCurrentMethod(), "Mature audiences sign in failed: " + exc.Message, LogCategory.EBayLogin);
                return false;
            }
            catch (InvalidProxyException exc)
            {
                Logger.LogWarning(MethodBase.GetCurrentMethod(), "Mature audiences sign in failed: " + exc.Message, LogCategory.EBayLogin);
                return false;
            }

            bool adultTerms;
            AuctionParser.Scraper.GetProduct("isAdultTou", "isAdultTou", page, out adultTerms);
            _adultAccess = !string.IsNullOrEmpty(page) && !adultTerms && !AuctionParser.IsLoginPage(page);
            if (!_adultAccess)
                Logger.LogWarning(MethodBase.GetCurrentMethod(), "Mature audiences sign in failed for " + _username, page, "AdultSignInError.htm");
            return _adultAccess;
        }

        public string GetPage(string url)
        {
            return GetPage(url, true);
        }

        /// <summary>
        /// With signInIfAsked, a sign-in page in answer is met by signing in and fetching the page
        /// once more. WebException and InvalidProxyException go on to the caller.
        /// </summary>
        public string GetPage(string url, bool signInIfAsked)
        {
            DateTime pageTime;
            return GetPage(url, signInIfAsked, out pageTime);
        }

        /// <summary>
        /// pageTime is the eBay time the answer came back.
        /// </summary>
        internal string GetPage(string url, bool signInIfAsked, out DateTime pageTime)
        {
            string page = ModMain.Instance.WebClient.GetRequest(url, _cookies, out pageTime);
            if (signInIfAsked && IsUserSession && AuctionParser.IsLoginPage(page) && Login())
                page = ModMain.Instance.WebClient.GetRequest(url, _cookies, out pageTime);
            return page;
        }

        public void PostPage(string url, NameValueCollection postData, int timeoutMs, out string response)
        {
            ModMain.Instance.WebClient.PostRequest(url, postData, _cookies, timeoutMs, out response);
            if (response == null)
                response = "";
        }
    }
}
