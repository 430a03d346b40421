// Stands in for eBay: sign-in, item pages, the official time page, the bid key (review and confirm)
// page, the bid post, bid history, the shipping frame, the watch list and seller/bidder lists.
// Every page is made from the store (store.xml): <user> and <item> elements whose attributes are
// the data and whose <bid> children are the bids. Bidding follows eBay's proxy rules: the higher
// maximum leads, and the price is one increment above the runner-up, capped at the leader's maximum.
// Times are US Pacific, as on eBay.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace StandIn
{
    public class EBay
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        const string TimeFormat = "yyyy-MM-dd HH:mm:ss";
        const int PageSize = 5;
        readonly XElement store;
        /// <summary>
        /// Signed-in sessions stay in this in-memory map until the process ends, and nothing signs
        /// a user out or lets a token expire, unlike eBay, whose sign-ins time out.
        /// </summary>
        readonly Dictionary<string, string> sessions = new Dictionary<string, string>();
        readonly Random random = new Random();

        public EBay(string path)
        {
            store = XElement.Load(path);
            foreach (XElement e in store.Elements("item").ToList())
            {
                Apply(e, "endsIn", (string)e.Attribute("endsIn"));
                foreach (XElement bid in e.Elements("bid").Where(b => b.Attribute("time") == null))
                    bid.SetAttributeValue("time", PacificNow().ToString(TimeFormat, Inv));
                if (e.Attribute("price") == null) e.SetAttributeValue("price", Computed(e).ToString("0.00", Inv));
            }
        }

        public string Settings => (store.Element("Application") ?? new XElement("Application")).ToString();

        public string Dump() => store.ToString();

        public Answer Handle(string host, Uri url, Dictionary<string, string> q, string cookie)
        {
            Match session = Regex.Match(cookie, @"ebaysid=(\w+)");
            string user = session.Success && sessions.ContainsKey(session.Groups[1].Value) ? sessions[session.Groups[1].Value] : null;
            Match itm = Regex.Match(url.AbsolutePath, @"/itm/(?:[^/]+/)?(\d+)");
            string number = q.ContainsKey("item") ? q["item"] : itm.Success ? itm.Groups[1].Value : null;
            if (host.StartsWith("signin.") || Has(q, "SignIn") || Has(q, "SignInWelcome") || Has(q, "AdultLogin"))
                return SignIn(host, q);
            if (Has(q, "EbayTime"))
                return TimePage();
            if (Has(q, "MakeBid"))
                return q.ContainsKey("uiid") || q.ContainsKey("pass") ? PostBid(host, q, user) : KeyPage(host, q, user);
            if (Has(q, "ViewBids"))
                return BidHistory(number);
            if (Has(q, "NextGenGetItemShippingCost"))
                return ShippingFrame(number);
            if (q.Keys.Any(k => k.StartsWith("ViewItemDesc", StringComparison.OrdinalIgnoreCase)))
                return Description(number);
            if (Has(q, "ViewListedItems") || Has(q, "ViewBidItems"))
                return List(host, q, Has(q, "ViewBidItems"));
            if (host.StartsWith("m."))
                return MobilePage(First(q, "itemId"), url.AbsolutePath.StartsWith("/bid"));
            if (host.StartsWith("my."))
                return WatchList(host, q, user);
            // BinConfirm links from the item pages end up here because they carry an item number.
            // Buy It Now therefore just shows the item page again, where eBay would start a
            // purchase.
            if (number != null)
                return ItemPage(number);
            return new Answer("404 Not Found", Html("eBay", "<p>Page not found: " + url + "</p>"));
        }

        // ---- store -------------------------------------------------------------------------

        /// <summary>/set?item=N&amp;attr=value... or /set?user=ID&amp;attr=value...; creates the element if new.</summary>
        public string Set(Dictionary<string, string> q)
        {
            bool isItem = q.ContainsKey("item");
            string id = isItem ? q["item"] : q["user"];
            XElement e = isItem ? Item(id) : User(id);
            if (e == null)
            {
                e = isItem ? new XElement("item", new XAttribute("number", id)) : new XElement("user", new XAttribute("id", id));
                store.Add(e);
            }
            foreach (var pair in q.Where(p => p.Key != "item" && p.Key != "user"))
                Apply(e, pair.Key, pair.Value);
            if (isItem && e.Attribute("price") == null)
                e.SetAttributeValue("price", Computed(e).ToString("0.00", Inv));
            return e.ToString();
        }

        /// <summary>endsIn (a TimeSpan such as 2.03:15:00, negative for ended) is kept as a Pacific end time.</summary>
        static void Apply(XElement e, string name, string value)
        {
            if (name == "endsIn" && value != null)
            {
                e.SetAttributeValue("end", PacificNow().Add(TimeSpan.Parse(value, Inv)).ToString(TimeFormat, Inv));
                e.SetAttributeValue("endsIn", null);
            }
            else if (name != "endsIn")
                e.SetAttributeValue(name, value);
        }

        XElement Item(string number) => number == null ? null : store.Elements("item").FirstOrDefault(e => (string)e.Attribute("number") == number);

        XElement User(string id) => id == null ? null : store.Elements("user").FirstOrDefault(e => string.Equals((string)e.Attribute("id"), id, StringComparison.OrdinalIgnoreCase));

        static decimal D(XElement e, string name) => e?.Attribute(name) == null ? 0 : decimal.Parse((string)e.Attribute(name), Inv);

        static string Rating(XElement user) => (string)user?.Attribute("rating") ?? "0";

        static bool Has(Dictionary<string, string> q, string name) => q.ContainsKey(name) || q.Values.Any(v => string.Equals(v, name, StringComparison.OrdinalIgnoreCase));

        static string First(Dictionary<string, string> q, params string[] names) => names.Where(q.ContainsKey).Select(n => q[n]).FirstOrDefault();

        string Token()
        {
            var sb = new StringBuilder();
            for (int i = 0; i < 16; i++) sb.Append(random.Next(16).ToString("x"));
            return sb.ToString();
        }

        // ---- time --------------------------------------------------------------------------

        /// <summary>US Pacific time: UTC-8, UTC-7 from the second Sunday of March to the first Sunday of November.</summary>
        public static DateTime PacificNow()
        {
            DateTime standard = DateTime.UtcNow.AddHours(-8);
            return IsDaylight(standard) ? standard.AddHours(1) : standard;
        }

        static bool IsDaylight(DateTime t) => t >= Sunday(t.Year, 3, 2).AddHours(2) && t < Sunday(t.Year, 11, 1).AddHours(1);

        static DateTime Sunday(int year, int month, int nth)
        {
            var day = new DateTime(year, month, 1);
            while (day.DayOfWeek != DayOfWeek.Sunday) day = day.AddDays(1);
            return day.AddDays(7 * (nth - 1));
        }

        static string Zone(DateTime pacific) => IsDaylight(pacific) ? "PDT" : "PST";

        static DateTime End(XElement item) => item.Attribute("end") == null ? DateTime.MaxValue : DateTime.ParseExact((string)item.Attribute("end"), TimeFormat, Inv);

        static bool Ended(XElement item) => PacificNow() >= End(item);

        static string TimeLeft(TimeSpan t)
        {
            if (t.Days > 0) return t.Days + "d " + t.Hours.ToString("00") + "h " + t.Minutes.ToString("00") + "m";
            if (t.Hours > 0) return t.Hours + "h " + t.Minutes.ToString("00") + "m " + t.Seconds.ToString("00") + "s";
            if (t.Minutes > 0) return t.Minutes + "m " + t.Seconds.ToString("00") + "s";
            return Math.Max(t.Seconds, 1) + "s";
        }

        Answer TimePage()
        {
            DateTime now = PacificNow();
            return new Answer("200 OK", Html("eBay Official Time", "<h1>The official eBay time</h1><p>" +
                now.ToString("dddd, MMMM d, yyyy HH:mm:ss", Inv) + " " + Zone(now) + "</p>"));
        }

        // ---- bidding -----------------------------------------------------------------------

        /// <summary>Bids by maximum, highest first; equal maximums keep the earlier bid first.</summary>
        static List<XElement> Ranked(XElement item) => item.Elements("bid").OrderByDescending(b => D(b, "max")).ThenBy(b => (string)b.Attribute("time")).ToList();

        static decimal Increment(decimal price) =>
            price < 1 ? 0.05m : price < 5 ? 0.25m : price < 25 ? 0.50m : price < 100 ? 1m : price < 250 ? 2.50m :
            price < 500 ? 5m : price < 1000 ? 10m : price < 2500 ? 25m : price < 5000 ? 50m : 100m;

        /// <summary>The price the bids give: one increment above the runner-up, capped at the leader's
        /// maximum, never below the start price, and raised to the reserve once the leader's maximum meets it.</summary>
        static decimal Computed(XElement item)
        {
            List<XElement> bids = Ranked(item);
            decimal price = D(item, "start") > 0 ? D(item, "start") : D(item, "bin");
            if (bids.Count > 1)
                price = Math.Max(price, Math.Min(D(bids[0], "max"), D(bids[1], "max") + Increment(D(bids[1], "max"))));
            if (bids.Count > 0 && D(item, "reserve") > 0 && D(bids[0], "max") >= D(item, "reserve"))
                price = Math.Max(price, D(item, "reserve"));
            return price;
        }

        /// <summary>The least maximum the user may bid: the start price, one increment above the price,
        /// or above the user's own maximum while leading.</summary>
        static decimal Minimum(XElement item, string user)
        {
            List<XElement> bids = Ranked(item);
            if (bids.Count == 0) return D(item, "price");
            if ((string)bids[0].Attribute("user") == user) return D(bids[0], "max") + 0.01m;
            return D(item, "price") + Increment(D(item, "price"));
        }

        /// <summary>Checks a maximum bid; null when it may be placed, else the page that refuses it.</summary>
        string Refusal(XElement item, string user, decimal max)
        {
            if (Ended(item))
                return "<p>Bidding has ended on this item.</p>";
            if (max < Minimum(item, user))
                return "<p>Problem with bid amount. Your bid must be at least " + Money(item, Minimum(item, user)) + ".</p>";
            if (D(item, "bin") > 0 && !item.Elements("bid").Any() && max >= D(item, "bin"))
                return "<p id=\"MakeBidErrorBidGreaterThanBin_BINblock\">Your maximum bid is at or above the Buy It Now price of " + Money(item, D(item, "bin")) + ". Buy the item instead.</p>";
            return null;
        }

        /// <summary>Places a bid by the proxy rules and returns the page that tells the bidder the outcome.</summary>
        public string Bid(string number, string user, decimal max)
        {
            XElement item = Item(number);
            if (item == null || item.Attribute("start") == null)
                return "<p>Invalid Item</p>";
            string refusal = Refusal(item, user, max);
            if (refusal != null)
                return refusal;
            // A user who bids again replaces their single bid element, so the bid history keeps
            // only their latest maximum and time. eBay's bid history lists each bid separately.
            XElement mine = item.Elements("bid").FirstOrDefault(b => (string)b.Attribute("user") == user);
            if (mine == null) item.Add(mine = new XElement("bid", new XAttribute("user", user)));
            mine.SetAttributeValue("max", max.ToString("0.00", Inv));
            mine.SetAttributeValue("time", PacificNow().ToString(TimeFormat, Inv));
            item.SetAttributeValue("price", Math.Max(D(item, "price"), Computed(item)).ToString("0.00", Inv));
            XElement leader = Ranked(item)[0];
            string state = "<p>Current bid: " + Money(item, D(item, "price")) + "</p><p>Your maximum bid: " + Money(item, max) + "</p>";
            if ((string)leader.Attribute("user") != user)
                return "<h2>You have been outbid by another bidder.</h2>" + state;
            if (D(item, "reserve") > 0 && D(leader, "max") < D(item, "reserve"))
                return "<h2>You're the high bidder, but the reserve price has not been met.</h2>" + state;
            return "<h2>You're the high bidder on this item.</h2>" + state;
        }

        /// <summary>The bid key page: the signed-in user's review of the bid, with key and uiid.</summary>
        Answer KeyPage(string host, Dictionary<string, string> q, string user)
        {
            if (user == null)
                return SignInPage(host, "");
            XElement item = Item(First(q, "item"));
            if (item == null || item.Attribute("start") == null)
                return Page(item, "<p>Invalid Item</p>");
            string maxbid = First(q, "maxbid");
            string refusal = maxbid == null ? (Ended(item) ? "<p>Bidding has ended on this item.</p>" : null) : Refusal(item, user, decimal.Parse(maxbid, Inv));
            if (refusal != null)
                return Page(item, refusal);
            return Page(item, "<h1>Review and confirm your bid</h1>" +
                "<p>Current bid: " + Money(item, D(item, "price")) + "</p>" + (maxbid == null ? "" : "<p>Your maximum bid: " + Money(item, decimal.Parse(maxbid, Inv)) + "</p>") +
                "<form name=\"PlaceBid\" method=\"post\" action=\"http://" + host + "/ws/eBayISAPI.dll\">" +
                "<input type=\"hidden\" name=\"MfcISAPICommand\" value=\"MakeBid\">" +
                "<input type=\"hidden\" name=\"item\" value=\"" + (string)item.Attribute("number") + "\">" +
                "<input type=\"hidden\" name=\"maxbid\" value=\"" + maxbid + "\">" +
                "<input type=\"hidden\" name=\"quant\" value=\"" + (First(q, "quant") ?? "1") + "\">" +
                "<input type=\"hidden\" name=\"mode\" value=\"1\">" +
                "<input type=\"hidden\" name=\"uiid\" value=\"" + Token() + "\">" +
                "<input type=\"hidden\" name=\"key\" value=\"" + Token() + "\">" +
                "<input type=\"submit\" value=\"Confirm Bid\"></form>");
        }

        /// <summary>The bid post: the user and password in the URL (or the session) place the maximum bid.</summary>
        Answer PostBid(string host, Dictionary<string, string> q, string sessionUser)
        {
            XElement item = Item(First(q, "item"));
            string id = First(q, "user") ?? sessionUser;
            string pass = First(q, "pass");
            if (id == null || (pass == null && !string.Equals(id, sessionUser, StringComparison.OrdinalIgnoreCase)))
                return SignInPage(host, "");
            XElement user = User(id);
            if (user == null)
                return Page(item, "<p>Your User ID is not valid.</p>");
            if (pass != null && pass != (string)user.Attribute("password"))
                return Page(item, "<p>Your password is not valid.</p>");
            if (!decimal.TryParse(First(q, "maxbid"), NumberStyles.Number, Inv, out decimal max))
                return Page(item, "<p>Problem with bid amount. Enter a number.</p>");
            return Page(item, Bid(First(q, "item"), (string)user.Attribute("id"), max));
        }

        // ---- sign-in -----------------------------------------------------------------------

        Answer SignIn(string host, Dictionary<string, string> q)
        {
            string id = First(q, "userid", "user", "username");
            if (id == null)
                return SignInPage(host, "");
            XElement user = User(id);
            if (user == null)
                return SignInPage(host, "<p><b>Your User ID is not valid.</b></p>");
            if (First(q, "pass", "password") != (string)user.Attribute("password"))
                return SignInPage(host, "<p><b>Your password is not valid.</b></p>");
            string token = Token();
            sessions[token] = (string)user.Attribute("id");
            return new Answer("200 OK", Html("My eBay", "<h1>Welcome to eBay, " + (string)user.Attribute("id") + "</h1>" +
                "<p><a href=\"http://my.ebay.com/ws/eBayISAPI.dll?MyeBay\">Continue to My eBay</a></p>"))
            { Cookie = "ebaysid=" + token + "; Domain=" + host.Substring(host.IndexOf("ebay.") - 1) + "; Path=/" };
        }

        static Answer SignInPage(string host, string error)
        {
            string domain = host.Substring(host.IndexOf("ebay."));
            return new Answer("200 OK", "<!--srcId: SignIn-->\n" + Html("Sign In", "<h1>Sign in</h1>" + error +
                "<p><b>New to eBay?</b> <a href=\"http://reg." + domain + "/reg/PartialReg\">Register</a></p>" +
                "<form name=\"SignInForm\" method=\"post\" action=\"http://signin." + domain + "/ws/eBayISAPI.dll?co_partnerId=2&amp;siteid=0&amp;UsingSSL=1\">" +
                "<p><b>Already an eBay user?</b></p>" +
                "<input type=\"hidden\" name=\"MfcISAPICommand\" value=\"SignInWelcome\">" +
                "User ID <input type=\"text\" name=\"userid\" value=\"\"> Password <input type=\"password\" name=\"pass\" value=\"\">" +
                "<input type=\"submit\" title=\"Sign in\" value=\"Sign in\"></form>"));
        }

        // ---- pages -------------------------------------------------------------------------

        static string Html(string title, string body) => "<html><head><title>" + title + "</title></head><body>" + body + "</body></html>";

        static Answer Page(XElement item, string body) => new Answer("200 OK", Html(item == null ? "eBay" : (string)item.Attribute("title") + " | eBay", body));

        static string Domain(XElement item)
        {
            string site = (string)item?.Attribute("site") ?? "US";
            return site == "US" ? "ebay.com" : site == "UK" ? "ebay.co.uk" : "ebay." + site.ToLowerInvariant();
        }

        static string Currency(XElement item) => (string)item.Attribute("currency") ?? ((string)item.Attribute("site") == "UK" ? "GBP" : "USD");

        static string Money(XElement item, decimal amount)
        {
            string currency = Currency(item);
            return (currency == "USD" ? "US $" : currency + " ") + amount.ToString("0.00", Inv);
        }

        Answer ItemPage(string number)
        {
            XElement item = Item(number);
            if (item == null)
                return new Answer("200 OK", Html("eBay", "<p>This item is not available. It may have been removed or the number is wrong.</p>"));
            if (Domain(item) != "ebay.com" && Domain(item) != "ebay.co.uk")
                return Page(item, "<p>This item is not available on this site. It is listed on eBay " + (string)item.Attribute("site") + ".</p>");
            List<XElement> bids = Ranked(item);
            bool auction = item.Attribute("start") != null, ended = Ended(item);
            string priceCurrency = "<span itemprop=\"priceCurrency\" content=\"" + Currency(item) + "\"></span>";
            var body = new StringBuilder("<h1 id=\"itemTitle\">" + (string)item.Attribute("title") + "</h1>");
            if (item.Attribute("end") != null)
            {
                DateTime end = End(item);
                string endText = "<span class=\"vi-tm-left\"><span>(" + end.ToString("MMM dd, yyyy", Inv) + "</span> <span>" + end.ToString("HH:mm:ss", Inv) + " " + Zone(end) + ")</span></span>";
                body.Append(ended
                    ? "<div id=\"endedBox\"><div>Ended:</div><div>" + endText + "</div></div><p>Bidding has ended on this item.</p>"
                    : "<div id=\"timeBox\"><div>Time left:</div><div><span>" + TimeLeft(end - PacificNow()) + "</span> " + endText + "</div></div>");
            }
            body.Append("<table>");
            if (auction)
            {
                string label = bids.Count == 0 ? "Starting bid:" : ended ? "Winning bid:" : "Current bid:";
                string reserve = D(item, "reserve") == 0 ? "" : bids.Count > 0 && D(bids[0], "max") >= D(item, "reserve") ? " <span id=\"reserve\">Reserve met</span>" : " <span id=\"reserve\">Reserve not met</span>";
                body.Append("<tr><th>" + label + "</th><td><span itemprop=\"price\">" + Money(item, D(item, "price")) + "</span>" + priceCurrency + reserve + "</td></tr>");
                body.Append("<tr><th>Bid history:</th><td><a href=\"http://offer." + Domain(item) + "/ws/eBayISAPI.dll?ViewBids&amp;item=" + number + "\">" + bids.Count + (bids.Count == 1 ? " bid" : " bids") + "</a></td></tr>");
                if (!ended)
                    body.Append("<tr><th>Your max bid:</th><td><form method=\"get\" action=\"http://offer." + Domain(item) + "/ws/eBayISAPI.dll\"><input type=\"hidden\" name=\"MfcISAPICommand\" value=\"MakeBid\"><input type=\"hidden\" name=\"item\" value=\"" + number + "\">" +
                        "<input type=\"text\" name=\"maxbid\"> <span>(Enter " + Money(item, Minimum(item, null)) + " or more)</span> <input id=\"bidBtn_btn\" type=\"submit\" value=\"Place bid\"></form></td></tr>");
                if (D(item, "bin") > 0 && bids.Count == 0 && !ended)
                    body.Append("<tr><th>Buy It Now price:</th><td><span id=\"bb_bdp\">" + Money(item, D(item, "bin")) + "</span> <a id=\"binBtn_btn\" href=\"http://offer." + Domain(item) + "/ws/eBayISAPI.dll?BinConfirm&amp;item=" + number + "\">Buy It Now</a></td></tr>");
            }
            else
                body.Append("<tr><th>Price:</th><td><span id=\"prcIsum\" itemprop=\"price\">" + Money(item, D(item, "price")) + "</span>" + priceCurrency +
                    (ended ? "" : " <a id=\"binBtn_btn\" href=\"http://offer." + Domain(item) + "/ws/eBayISAPI.dll?BinConfirm&amp;item=" + number + "\">Buy It Now</a>") + "</td></tr>");
            body.Append("<tr><th>Quantity:</th><td><span id=\"qtySubTxt\">" + ((string)item.Attribute("quantity") ?? "1") + " available</span></td></tr>");
            body.Append("<tr><th>Shipping:</th><td>" + (D(item, "shipping") == 0 ? "<span id=\"fshippingCost\"><span>FREE</span></span>" : "<span id=\"fshippingCost\">" + Money(item, D(item, "shipping")) + "</span>") + "</td></tr>");
            body.Append("</table>");
            body.Append("<div class=\"sh-loc\">Item location: " + (string)item.Attribute("location") + "</div>");
            string seller = (string)item.Attribute("seller");
            body.Append("<div class=\"si-content\"><div><a href=\"http://www." + Domain(item) + "/usr/" + seller + "\">" + seller + "</a> (" + Rating(User(seller)) + ")</div></div>");
            body.Append("<p><a href=\"http://cgi." + Domain(item) + "/ws/eBayISAPI.dll?ViewItemDescV4&amp;item=" + number + "\">See full description</a></p>");
            return Page(item, body.ToString());
        }

        /// <summary>The mobile item page (m.ebay.com/itm?itemId=N) or its bid page (/bid?itemId=N).</summary>
        Answer MobilePage(string number, bool bidPage)
        {
            XElement item = Item(number);
            if (item == null)
                return new Answer("200 OK", Html("eBay", "<p>This item is not available.</p>"));
            Func<string, string, string> row = (label, value) => "<tr><td><span>" + label + "</span></td><td>" + value + "</td></tr>";
            List<XElement> bids = Ranked(item);
            bool ended = Ended(item);
            if (bidPage)
                return Page(item, "<table>" + row("Minimum bid:", Money(item, Minimum(item, null))) + "</table>");
            var body = new StringBuilder("<div id=\"Teaser_Item\">" + (string)item.Attribute("title") + "</div><table>");
            if (item.Attribute("start") != null)
            {
                body.Append(row(ended ? "Winning Bid:" : "Current bid:", Money(item, D(item, "price"))));
                body.Append(row("Bid count:", bids.Count.ToString()));
                if (bids.Count > 0)
                    body.Append(row("High bidder:", (string)bids[0].Attribute("user") + " (" + Rating(User((string)bids[0].Attribute("user"))) + ")"));
            }
            if (D(item, "bin") > 0 && bids.Count == 0 && !ended)
                body.Append(row("Buy it now for:", Money(item, D(item, "bin"))));
            if (item.Attribute("end") != null)
                body.Append(ended ? row("Ended:", End(item).ToString("MMM dd, yyyy HH:mm:ss", Inv)) : row("Time left:", TimeLeft(End(item) - PacificNow())));
            body.Append(row("Seller:", (string)item.Attribute("seller") + " (" + Rating(User((string)item.Attribute("seller"))) + ")"));
            body.Append(row("Location:", (string)item.Attribute("location")));
            return Page(item, body + "</table>");
        }

        Answer Description(string number)
        {
            XElement item = Item(number);
            return Page(item, "<div id=\"ds_div\">" + (string)item?.Attribute("description") + "</div>");
        }

        Answer BidHistory(string number)
        {
            XElement item = Item(number);
            if (item == null)
                return Page(null, "<p>Invalid Item</p>");
            var rows = new StringBuilder();
            List<XElement> bids = Ranked(item);
            foreach (XElement bid in bids)
            {
                string who = (string)item.Attribute("private") == "true" ? "Bidders in this private listing are not shown" : "Member Id: " + (string)bid.Attribute("user") + " (" + Rating(User((string)bid.Attribute("user"))) + ")";
                DateTime time = DateTime.ParseExact((string)bid.Attribute("time"), TimeFormat, Inv);
                rows.Append("<tr><td>" + (rows.Length == 0 ? "High bidder" : "") + "</td><td>" + who + "</td><td>" + Money(item, bid == bids[0] ? D(item, "price") : D(bid, "max")) +
                    "</td><td><!-- Display time of bid if it is provided **-->" + time.ToString("MMM dd, yyyy HH:mm:ss", Inv) + " " + Zone(time) + "</td></tr>");
            }
            return Page(item, "<h1>Bid History</h1><p>Item number: " + number + "</p><p>" + (string)item.Attribute("title") + "</p><p>Current bid: " + Money(item, D(item, "price")) + "</p>" +
                "<table><tr><th></th><th><b>Bidder</b></th><th><b>Bid Amount</b></th><th><b>Bid Time</b></th></tr>" + rows + "</table>");
        }

        /// <summary>The shipping frame answers with HTML escaped as in a script string, one row for every destination.</summary>
        Answer ShippingFrame(string number)
        {
            XElement item = Item(number);
            if (item == null)
                return Page(null, "<p>Invalid Item</p>");
            string cost = D(item, "shipping") == 0 ? "Free" : Money(item, D(item, "shipping"));
            // Every item gets one Worldwide row at its single shipping cost, while eBay shows the
            // costs the seller set for each destination.
            return new Answer("200 OK", "{\"shippingCost\":\"<table><tr><td>" + cost + "<\\/td><td><span class=\\\"sh-TblCnt\\\">Worldwide<\\/span><\\/td><\\/tr><\\/table>\"}");
        }

        Answer WatchList(string host, Dictionary<string, string> q, string sessionUser)
        {
            // A userid in the query picks whose watch list to show, with no sign-in needed, while
            // eBay shows a watch list only to its signed-in owner.
            XElement user = User(First(q, "userid") ?? sessionUser);
            if (user == null)
                return SignInPage(host, "");
            string id = (string)user.Attribute("id");
            string[] watching = ((string)user.Attribute("watching") ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int page = int.Parse(First(q, "pg") ?? "1");
            var body = new StringBuilder("<h2>Watching</h2>");
            foreach (string number in watching.Skip((page - 1) * PageSize).Take(PageSize))
                body.Append("<div id=\"itIn\"><a href=\"http://www." + Domain(Item(number)) + "/itm/" + number + "\">" + (string)Item(number)?.Attribute("title") + "</a></div>");
            if (watching.Length > page * PageSize)
                body.Append("<p><a href=\"http://" + host + "/ws/eBayISAPI.dll?MyeBay&amp;userid=" + id + "&amp;pg=" + (page + 1) + "&amp;View=WatchingNext\">Next</a></p>");
            return new Answer("200 OK", Html("My eBay: Watching", body.ToString()));
        }

        /// <summary>A seller's open listings (ViewListedItems) or the items a user has bid on (ViewBidItems).</summary>
        Answer List(string host, Dictionary<string, string> q, bool bidItems)
        {
            string id = First(q, "userid") ?? "";
            int page = int.Parse(First(q, "page") ?? "1");
            List<XElement> items = store.Elements("item").Where(e => bidItems
                ? e.Elements("bid").Any(b => string.Equals((string)b.Attribute("user"), id, StringComparison.OrdinalIgnoreCase))
                : string.Equals((string)e.Attribute("seller"), id, StringComparison.OrdinalIgnoreCase) && !Ended(e)).ToList();
            var rows = new StringBuilder();
            foreach (XElement e in items.Skip((page - 1) * PageSize).Take(PageSize))
                rows.Append("<tr><td><a href=\"http://cgi." + Domain(e) + "/ws/eBayISAPI.dll?ViewItem&amp;item=" + (string)e.Attribute("number") + "\">" + (string)e.Attribute("title") + "</a></td><td>" + Money(e, D(e, "price")) + "</td></tr>");
            string next = items.Count > page * PageSize ? "<p><a href=\"http://" + host + "/ws/eBayISAPI.dll?" + (bidItems ? "ViewBidItems" : "ViewListedItems") + "&amp;userid=" + id + "&amp;page=" + (page + 1) + "\">&gt;&gt;</a></p>" : "";
            return new Answer("200 OK", Html("Items of " + id, "<table>" + rows + "</table>" + next));
        }
    }
}
