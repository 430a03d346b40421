// Stands in for the servers the program talks to: eBay (see EBay.cs) and the vendor's hosts
// (settings XML, update XML and the licence service, which refuses every login).
// It is the program's HTTP proxy (settings UseCustomProxy and ProxyAddress), so each request
// arrives in absolute form ("GET http://offer.ebay.com/ws/... HTTP/1.1") and is answered by host.
// Usage: mono StandIn.exe PORT [store.xml] [path/to/ZalreTec.exe]
// Requests to the hosts standin, 127.0.0.1 or localhost are the control paths for tests:
//   /set?item=N&attr=value...  /set?user=ID&attr=value...  /bid?item=N&user=ID&max=A  /store
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;

namespace StandIn
{
    public class Program
    {
        static EBay ebay;
        static string exePath;

        public static void Main(string[] args)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string storePath = args.Skip(1).FirstOrDefault(a => a.EndsWith(".xml", StringComparison.OrdinalIgnoreCase)) ?? Path.Combine(dir, "store.xml");
            exePath = args.Skip(1).FirstOrDefault(a => !a.EndsWith(".xml", StringComparison.OrdinalIgnoreCase)) ?? Path.Combine(dir, "ZalreTec.exe");
            ebay = new EBay(storePath);
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("StandIn listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    // Request line and headers, up to the blank line.
                    var head = new StringBuilder();
                    int b;
                    while (!head.ToString().EndsWith("\r\n\r\n") && (b = stream.ReadByte()) >= 0)
                        head.Append((char)b);
                    string[] lines = head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    if (lines.Length == 0) return;
                    string[] requestLine = lines[0].Split(' ');
                    var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    foreach (string line in lines.Skip(1))
                    {
                        int colon = line.IndexOf(':');
                        if (colon > 0) headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                    }
                    string body = "";
                    // Only a body announced by Content-Length is read here; a chunked request
                    // body, which an HTTP/1.1 server has to accept, is left unread and the form
                    // fields stay empty.
                    if (headers.TryGetValue("Content-Length", out string length) && int.Parse(length) > 0)
                    {
                        if (headers.TryGetValue("Expect", out string expect) && expect.ToLowerInvariant().Contains("100-continue"))
                            Write(stream, Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
                        var bytes = new byte[int.Parse(length)];
                        int read = 0;
                        while (read < bytes.Length && (b = stream.Read(bytes, read, bytes.Length - read)) > 0) read += b;
                        body = Encoding.UTF8.GetString(bytes, 0, read);
                    }
                    // Absolute form through the proxy; origin form when a test calls the stand-in directly.
                    Uri url = requestLine[1].StartsWith("/") ? new Uri("http://" + (headers.ContainsKey("Host") ? headers["Host"] : "standin") + requestLine[1]) : new Uri(requestLine[1]);
                    var q = Parse(url.Query.TrimStart('?'));
                    foreach (var pair in Parse(body)) q[pair.Key] = pair.Value;
                    headers.TryGetValue("Cookie", out string cookie);
                    Answer answer;
                    lock (ebay) answer = Route(requestLine[0], url, q, cookie ?? "");
                    var response = new StringBuilder();
                    response.Append("HTTP/1.1 " + answer.Status + "\r\nContent-Type: " + answer.Type + "; charset=utf-8\r\n");
                    byte[] content = Encoding.UTF8.GetBytes(answer.Body);
                    // Each connection carries a single request and answer and is then closed,
                    // whereas HTTP/1.1 servers keep a connection open for further requests by
                    // default.
                    response.Append("Content-Length: " + content.Length + "\r\nConnection: close\r\n");
                    if (answer.Cookie != null) response.Append("Set-Cookie: " + answer.Cookie + "\r\n");
                    response.Append("\r\n");
                    Write(stream, Encoding.ASCII.GetBytes(response.ToString()));
                    Write(stream, content);
                    // Close only once the client has read the answer, so no reset cuts it short.
                    client.Client.Shutdown(SocketShutdown.Send);
                    stream.ReadTimeout = 2000;
                    try { while (stream.Read(new byte[512], 0, 512) > 0) { } } catch (IOException) { }
                    Console.WriteLine(requestLine[0] + " " + url + " -> " + answer.Status);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("error: " + ex.Message);
                }
            }
        }

        static void Write(Stream stream, byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        /// <summary>Query or form text to a case-insensitive map; "&amp;item=" in a URL counts as "&item=".</summary>
        public static Dictionary<string, string> Parse(string text)
        {
            var map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string pair in text.Split('&'))
            {
                if (pair.Length == 0) continue;
                int eq = pair.IndexOf('=');
                string key = Uri.UnescapeDataString((eq < 0 ? pair : pair.Substring(0, eq)).Replace('+', ' '));
                if (key.StartsWith("amp;")) key = key.Substring(4);
                map[key] = eq < 0 ? "" : Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
            }
            return map;
        }

        static Answer Route(string method, Uri url, Dictionary<string, string> q, string cookie)
        {
            string host = url.Host.ToLowerInvariant();
            string path = url.AbsolutePath;
            if (method == "CONNECT")
                return new Answer("501 Not Implemented", "The stand-in speaks plain http only.");
            if (host == "standin" || host == "127.0.0.1" || host == "localhost")
                return Control(path, q);
            if (host.EndsWith("zalretec.example"))
                return Vendor(host, path);
            if (host.Contains("ebay."))
                return ebay.Handle(host, url, q, cookie);
            return new Answer("404 Not Found", "<html><body>Unknown host " + host + "</body></html>");
        }

        /// <summary>The vendor's hosts. Every licence login is refused.</summary>
        static Answer Vendor(string host, string path)
        {
            if (path.EndsWith("/LoginByEmail", StringComparison.OrdinalIgnoreCase))
                return new Answer("200 OK", "<string>VR,TrialExpired</string>", "text/xml");
            if (path.EndsWith("/Login", StringComparison.OrdinalIgnoreCase))
                return new Answer("200 OK", "{Result:\"BadCredentials\"}", "text/plain");
            if (path.IndexOf("autoupdate", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (!File.Exists(exePath))
                    return new Answer("404 Not Found", "No program at " + exePath);
                Version v = AssemblyName.GetAssemblyName(exePath).Version;
                return new Answer("200 OK", "<u><path>http://" + host + "/download.aspx</path><version>" + v.ToString(3) + "</version></u>", "text/xml");
            }
            if (path.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                return new Answer("200 OK", ebay.Settings, "text/xml");
            return new Answer("404 Not Found", "Not found: " + path);
        }

        /// <summary>Control paths for tests: change the store, bid as another user, read the store.</summary>
        static Answer Control(string path, Dictionary<string, string> q)
        {
            switch (path.Trim('/').ToLowerInvariant())
            {
                case "set":
                    return new Answer("200 OK", ebay.Set(q), "text/xml");
                case "bid":
                    return new Answer("200 OK", ebay.Bid(q["item"], q["user"], decimal.Parse(q["max"], System.Globalization.CultureInfo.InvariantCulture)), "text/plain");
                case "store":
                    return new Answer("200 OK", ebay.Dump(), "text/xml");
            }
            return new Answer("404 Not Found", "Control paths: /set, /bid, /store");
        }
    }
}
