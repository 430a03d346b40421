/*
 * Wraps HttpWebRequest for GET and form POST calls that share one cookie container and an optional
 * proxy chosen from application settings. UpdateProxy, run by the constructor, builds the proxy
 * once; each request then attaches it whenever the system or custom proxy setting is on, so a
 * settings change needs another UpdateProxy call. For a custom proxy with authentication the class
 * hands itself to the proxy as its ICredentials, so GetCredential supplies the stored username and
 * the password passed through ModMain.UnScramble. GET failures that look proxy-related become
 * InvalidProxyException, and static helpers handle URL escaping and opening pages in an outside
 * browser.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Collections.Specialized;
using System.Reflection;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Security.Permissions;

namespace ZalreTec
{
    public class HTTPClient : ICredentials
    {
        /// <summary>
        /// Built by UpdateProxy; requests assign it only while a system or custom proxy setting is
        /// on.
        /// </summary>
        private IWebProxy _proxy;
        // added so that the Login can persist between HttpWebRequests
        CookieContainer cookies = new CookieContainer();

        public HTTPClient()
        {
            UpdateProxy();
        }
        /// <summary>
        /// The system proxy takes precedence when both settings are on; when neither is on, no
        /// branch runs and _proxy keeps whatever value it already had.
        /// </summary>
        public void UpdateProxy()
        {
            if (Properties.Settings.Default.UseSystemProxy)
            {
                _proxy = WebRequest.GetSystemWebProxy();
                // The system proxy authenticates as the logged-on user through the default
                // credentials.
                _proxy.Credentials = CredentialCache.DefaultCredentials;                
            }
            else if (Properties.Settings.Default.UseCustomProxy)
            {
                // A custom proxy needs a non-null address with a non-empty AbsoluteUri; otherwise
                // only an error is logged and _proxy is left unchanged.
                if (Properties.Settings.Default.ProxyAddress != null && !string.IsNullOrEmpty(Properties.Settings.Default.ProxyAddress.AbsoluteUri))
                {
                    Logger.LogInformation(MethodBase.GetCurrentMethod(), "Using user's custom Proxy settings. Address:'" + Properties.Settings.Default.ProxyAddress.AbsoluteUri + "'", LogCategory.ApplyingOptions);
                    _proxy = new WebProxy(Properties.Settings.Default.ProxyAddress);
                    if (Properties.Settings.Default.ProxyRequiresAuth)
                    {
                        if (!String.IsNullOrEmpty(Properties.Settings.Default.ProxyUsername))
                        {
                            Logger.LogInformation(MethodBase.GetCurrentMethod(), "Proxy username: " + Properties.Settings.Default.ProxyUsername, LogCategory.ApplyingOptions);
                        }
                        if (!String.IsNullOrEmpty(Properties.Settings.Default.ProxyPassword))
                        {
                            Logger.LogInformation(MethodBase.GetCurrentMethod(), "Proxy password length: " + Convert.ToString(Properties.Settings.Default.ProxyPassword.Length), LogCategory.ApplyingOptions);
                        }
                        // Passing this object lets the proxy call GetCredential(Uri, string) when
                        // it needs credentials, so the username and password are read from
                        // settings at that moment.
                        _proxy.Credentials = this;
                    }
                    else
                    {
                        Logger.LogInformation(MethodBase.GetCurrentMethod(), "Proxy not using user name and password authentication", LogCategory.ApplyingOptions);
                    }
                }
                else
                {
                    Logger.LogError(MethodBase.GetCurrentMethod(), "Should not have a null ProxyAddress settings with UseProxyServer true");
                }
            }
        }

        /// <summary>
        /// ICredentials implementation used by the custom proxy; it ignores the Uri and auth type,
        /// and returns null after logging an error when custom proxy authentication is off.
        /// </summary>
        public NetworkCredential GetCredential(Uri uriObj, string strAuthType)
        {
            if (Properties.Settings.Default.UseCustomProxy && Properties.Settings.Default.ProxyRequiresAuth)
                return new NetworkCredential(Properties.Settings.Default.ProxyUsername, ModMain.UnScramble(Properties.Settings.Default.ProxyPassword));
            else
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), "Should not be in this function");
                return null;
            }
        }

        /// <summary>
        /// Covers both proxy modes: default credentials for the system proxy, stored credentials
        /// for an authenticating custom proxy, and null with an error log in every other case.
        /// </summary>
        public ICredentials GetCredential()
        {
            if (Properties.Settings.Default.UseSystemProxy)
                return CredentialCache.DefaultCredentials;
            else if (Properties.Settings.Default.UseCustomProxy && Properties.Settings.Default.ProxyRequiresAuth)
                return new NetworkCredential(Properties.Settings.Default.ProxyUsername, ModMain.UnScramble(Properties.Settings.Default.ProxyPassword));
            else
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), "Should not be in this function");
                return null;
            }
        }

        /// <summary>
        /// For callers that need only the body; the response time is discarded.
        /// </summary>
        public string GetRequest(string url)
        {
            DateTime responseTime;
            return GetRequest(url, out responseTime);
        }

        /// <summary>
        /// Routes through the shared cookies field, the same container the short PostRequest
        /// overload uses.
        /// </summary>
        public string GetRequest(string url, out DateTime responseTime)
        {
            try
            {
                return GetRequest(url, cookies, out responseTime);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Raised at the start of GetRequest and lowered before it returns a result or rethrows a
        /// non-proxy WebException.
        /// </summary>
        public static bool gblnInGetHTML = false;
        /// <summary>
        /// Returns the body decoded as UTF-8; responseTime is taken from TimeSynchronizer after the
        /// body is read and stays DateTime.MinValue when no response is read.
        /// </summary>
        public string GetRequest(string strURL, CookieContainer cookieJar, out DateTime responseTime)
        {
            string strPageRead = "";
            responseTime = DateTime.MinValue;

            gblnInGetHTML = true;
            // fire web request based on input
            HttpWebRequest webRequest;
            // Catch any URI exceptions here, the rest of the exceptions are caught in the calling functions
            try
            {
                webRequest = (HttpWebRequest)HttpWebRequest.Create(strURL);
            }
            catch (UriFormatException e)
            {
                throw e;
            }
            webRequest.UserAgent = "Mozilla/5.0 (Windows NT 6.1; rv:6.0) Gecko/20110814 Firefox/6.0";
            webRequest.CookieContainer = cookieJar;
            // 15000 ms is a 15 second limit, the same value the short PostRequest overload passes.
            webRequest.Timeout = 15000;
            
            // Relies on _proxy having been built by UpdateProxy for the current settings.
            if (Properties.Settings.Default.UseSystemProxy || Properties.Settings.Default.UseCustomProxy)
            {
                try
                {
                    webRequest.Proxy = _proxy;
                }
                catch (NotSupportedException e)
                {
                    Logger.LogWarning(MethodBase.GetCurrentMethod(), e.Message);
                    throw new InvalidProxyException(e.Message);
                }
            }
            // Try to fire the URL, most likely exceptions here if there is a proxy issue or bad URL
            try
            {
                // GetResponse raises WebException for timeouts, proxy failures and HTTP error
                // statuses, which the handler below sorts into proxy and non-proxy cases.
                HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();

                // Stream it into strPageRead
                Stream dataStream = response.GetResponseStream();                
                // The body is decoded as UTF-8 whatever charset the server declares.
                StreamReader reader = new StreamReader(dataStream, System.Text.Encoding.UTF8);
                strPageRead = reader.ReadToEnd();
                // Return the time response came back
                responseTime = TimeSynchronizer.EbayTime;

                response.Close(); reader.Close();
            }
            catch (WebException ex)
            {
                // If the status code is protocol error, this is some kind of issue with the proxy
                bool blnThrowProxyError = false;
                // ProtocolError counts as a proxy fault only while a custom proxy is configured,
                // while name-resolution and prohibited-by-proxy statuses always do.
                switch (ex.Status)
                {
                    case WebExceptionStatus.ProtocolError:
                        if (Properties.Settings.Default.UseCustomProxy) blnThrowProxyError = true;
                        break;
                    case WebExceptionStatus.ProxyNameResolutionFailure:
                        blnThrowProxyError = true;
                        break;
                    case WebExceptionStatus.RequestProhibitedByProxy:
                        blnThrowProxyError = true;
                        break;
                }

                // A message mentioning 407, the HTTP status for proxy authentication required,
                // also counts as a proxy fault whatever the status.
                if (ex.Message.Contains("407"))
                    blnThrowProxyError = true;
                
                if (blnThrowProxyError)
                {
                    Logger.LogWarning(MethodBase.GetCurrentMethod(), "Proxy Issue Detected. Status: " + ex.Status.ToString() + ", Message: " + ex.Message, LogCategory.General);
                    throw new InvalidProxyException(ex.Message);
                }
                else
                {
                    gblnInGetHTML = false;
                    throw ex; 
                }
            }
            catch (Exception e)
            {
                // Any failure other than a WebException, such as a stream read error, is logged
                // and turned into an empty string instead of an exception.
                Logger.LogError(MethodBase.GetCurrentMethod(), e);
                gblnInGetHTML = false;
                return String.Empty;
            }

            gblnInGetHTML = false;
            return strPageRead;
        }

        /// <summary>
        /// Sends postVariables as a form-urlencoded body and puts the trimmed reply in response.
        /// Returns true whenever a reply is read, even with a non-200 status, which is only logged;
        /// returns false when the proxy cannot be set or a non-web exception occurs; WebException
        /// reaches the caller.
        /// </summary>
        internal bool PostRequest(string url, NameValueCollection postVariables, CookieContainer cookieJar, int timeout, out string response)
        {
            HttpWebRequest webRequest = null;
            response = "";
            try
            {
                webRequest = (HttpWebRequest)HttpWebRequest.Create(url);
                webRequest.CookieContainer = cookieJar;
                webRequest.KeepAlive = true;
                webRequest.Headers.Set(HttpRequestHeader.Pragma, "no-cache");
                webRequest.Timeout = timeout;
                webRequest.Method = "POST";
                webRequest.ContentType = "application/x-www-form-urlencoded";

                if (Properties.Settings.Default.UseSystemProxy || Properties.Settings.Default.UseCustomProxy)
                {
                    try
                    {
                        webRequest.Proxy = this._proxy;
                    }
                    catch (NotSupportedException e)
                    {
                        Logger.LogWarning(MethodBase.GetCurrentMethod(), e.Message);
                        // Unlike GetRequest, a proxy that cannot be set here gives false rather
                        // than InvalidProxyException.
                        return false;
                    }
                }

                // added to fix 500 internal error -- seems to often work to fix intermittent errors talking 
                // to server.
                webRequest.UserAgent = "Mozilla/5.0 (Windows NT 6.1; rv:6.0) Gecko/20110814 Firefox/6.0";

                // if variables to post are NULL, send the response only
                if (postVariables != null)
                {
                    // Build a string with all the params, properly encoded.
                    // We assume that the arrays returned by GetValues() and
                    // GetKey() have the same length and are in sync.
                    int i = 0;
                    string paramsString = "";
                    foreach (string k in postVariables.Keys)
                    {
                        // Only the first pair has no leading ampersand; for example keys a="1" and
                        // b="x y" produce a=1&b=x%20y.
                        if (i == 0)
                        {
                            paramsString = UrlDataEncode(k) + "=" + UrlDataEncode(postVariables[k]);
                            i++;
                        }
                        else
                        {
                            paramsString += "&" + UrlDataEncode(k) + "=" + UrlDataEncode(postVariables[k]);
                        }
                    }
                    // ContentLength must be the byte count of the UTF-8 body and must be set
                    // before GetRequestStream is opened.
                    byte[] requestBytes = System.Text.Encoding.UTF8.GetBytes(paramsString);
                    webRequest.ContentLength = requestBytes.Length;
                    Stream requestStream = webRequest.GetRequestStream();
                    using (requestStream)
                    {
                        requestStream.Write(requestBytes, 0, requestBytes.Length);
                        requestStream.Close();
                    }
                }

                // Try to fire the URL, most likely exceptions here if there is a proxy issue or bad URL
                using (HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse())
                {
                    using (StreamReader streamReader = new StreamReader(webResponse.GetResponseStream()))
                    {
                        response = streamReader.ReadToEnd().Trim();
                    }
                    if (webResponse.StatusCode != HttpStatusCode.OK)  // other than 200 OK is an error usually.. 
                    {
                        Logger.LogWarning(MethodBase.GetCurrentMethod(), "Response Status: '" + webResponse.StatusDescription, LogCategory.General);
                    }
                }
                return true;
            }
            catch (WebException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), e);
                return false;
            }
        }

        internal bool PostRequest(string url, NameValueCollection postVariables, out string response)
        {
            // Uses the shared cookies field and the same 15 second timeout as GetRequest.
            return PostRequest(url, postVariables, cookies, 15000, out response);
        }

        internal void ClearCookies()
        {
            // Replaces the container rather than emptying it; later calls through the short
            // overloads use the new one, while containers passed in explicitly are unaffected.
            this.cookies = new System.Net.CookieContainer();
        }


        public static string UrlDecode(string strStringToDecode)
        {
            // Unescapes %XX sequences first and then turns plus signs into spaces, so "a+b%20c"
            // becomes "a b c".
            string strDecoded = Uri.UnescapeDataString(strStringToDecode);
            strDecoded = strDecoded.Replace('+', ' ');
            return strDecoded;
        }

        // Pass in the URL to the webpage. Will open the user's default browser.
        public static void OpenWebPage(System.Uri url)
        {
            // Tries the shell handler for the URL first; if that throws, launches IExplore.exe
            // with the same address, and a failure there reaches the caller.
            try
            {
                HTTPClient.OpenUrlInOutsideBrowser(url.AbsoluteUri);
            }
            catch
            {
                try
                {
                    System.Diagnostics.Process.Start("IExplore.exe", url.AbsoluteUri);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        public static void OpenUrlInOutsideBrowser(string url)
        {
            try
            {
                // Process.Start with a URL leaves it to the shell, which opens the default handler
                // for the scheme.
                System.Diagnostics.Process.Start(url);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Percent-encodes data with EscapeDataString; if that throws UriFormatException it escapes
        /// the text in 100-character chunks with EscapeUriString instead, and on any other failure
        /// it logs and returns data unchanged.
        /// </summary>
        public static string UrlDataEncode(string data)
        {
            try
            {
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                // No need to use GetEncoding, UrlEncoded assumes Unicode service
                builder.Append(System.Uri.EscapeDataString(data));
                return builder.ToString();
            }
            catch (UriFormatException)
            {
                StringBuilder builder = new System.Text.StringBuilder();
                int intChunkSize = 100;
                int j = 0;
                // With 250 characters the loop takes 0-99 and 100-199, then stops at j=200 because
                // 200 < 150 fails, leaving 200-249 for the tail below.
                while (j < data.Length - intChunkSize) // If data.length is actually small, like like 90, we will skip this, thus +1 below to catch it
                {
                    builder.Append(System.Uri.EscapeUriString(data.Substring(j, intChunkSize)));
                    j += intChunkSize;
                }

                // After the loop at most 100 characters remain from j, and this appends them in
                // one piece.
                if (j < data.Length - 1)
                    builder.Append(System.Uri.EscapeUriString(data.Substring(j, (data.Length - j))));

                return builder.ToString();
            }
            catch (Exception e)
            {
                Logger.LogError(MethodBase.GetCurrentMethod(), e);
                return data;
            }
        }
    }
}
