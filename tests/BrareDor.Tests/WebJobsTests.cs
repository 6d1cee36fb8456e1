using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BELVOVEX.NET;
using Xunit;

namespace BrareDor.Tests
{
    /// <summary>
    /// Project > Open > From internet and Tools > Notify, against loopback HttpListeners: one serves the
    /// sitemaps, one stands in for the engines as the program's own proxy (Options' Proxy()).
    /// </summary>
    public class WebJobsTests
    {
        /// <summary>A loopback web host; handler writes each answer.</summary>
        sealed class Host : IDisposable
        {
            readonly HttpListener m_Listener = new HttpListener();
            public readonly int Port;
            public readonly List<string> Requests = new List<string>();

            public Host(Action<HttpListenerContext> handler)
            {
                // HttpListener prefixes need a concrete port, so a free one is found by binding
                // port 0 briefly and releasing it.
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                Port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
                m_Listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
                m_Listener.Start();
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            HttpListenerContext context = m_Listener.GetContext();
                            lock (Requests)
                                Requests.Add(context.Request.Headers["Host"] + " " + context.Request.RawUrl);
                            handler(context);
                            // The handler only writes. Closing here sends each answer.
                            context.Response.Close();
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
            }

            public void Dispose()
            {
                m_Listener.Close();
            }
        }

        static void Answer(HttpListenerContext context, int status, byte[] body)
        {
            // The status must be set before the first write, because the headers go out with it.
            context.Response.StatusCode = status;
            context.Response.OutputStream.Write(body, 0, body.Length);
        }

        static void Answer(HttpListenerContext context, int status, string body)
        {
            Answer(context, status, Encoding.UTF8.GetBytes(body));
        }

        static object Field(object form, string name)
        {
            // Private members are looked up by name. A renamed field or handler makes this throw
            // rather than fail an assertion.
            return form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Call(object form, string name)
        {
            // Handlers are called as the click would call them: the form as sender and empty event
            // data.
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        static void PumpUntil(Func<bool> done)
        {
            // A 30-second limit turns a job that never finishes into a failure instead of a hang.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                // DoEvents lets the UI thread run what worker threads post to the form while the
                // test waits on that same thread.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // One more pass handles anything posted just before the condition became true.
            Application.DoEvents();
        }

        static string Urlset(params string[] locs)
        {
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?><urlset xmlns=\"http://www.sitemaps.org/schemas/sitemap/0.9\">");
            foreach (string loc in locs)
                sb.Append("<url><loc>" + loc + "</loc></url>");
            return sb.Append("</urlset>").ToString();
        }

        static void Init()
        {
            LangDic.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.lngp");
            LangDic.LanguageExt = "en";
            // The settings are reset so options set by one test do not reach the next.
            Settings.RootKey.Reset();
        }

        /// <summary>Opens the form's only recent URL as the user does: select it, click Open, wait.</summary>
        static OpenFromInternetForm Open(string url)
        {
            Settings.CreateKey("OFIF").SetString("0", url);
            OpenFromInternetForm form = new OpenFromInternetForm();
            form.Show();
            ListView listView = (ListView)Field(form, "listView");
            listView.Items[0].Selected = true;
            Call(form, "OnClickOpen");
            PumpUntil(() => !(bool)Field(form, "m_Working"));
            return form;
        }

        [Fact]
        public void SitemapIndexFromTheInternetBringsEachSitemapAndAllUrls()
        {
            Init();
            byte[] gzipped;
            using (MemoryStream ms = new MemoryStream())
            {
                // The gzip stream must be disposed before ToArray, so that its final block and
                // footer are written.
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
                {
                    byte[] xml = Encoding.UTF8.GetBytes(Urlset("http://127.0.0.1/c.html"));
                    gz.Write(xml, 0, xml.Length);
                }
                gzipped = ms.ToArray();
            }
            // The handler reads root when a request arrives. It is set once the port is known and
            // before anything is requested.
            string root = null;
            using (Host host = new Host(context =>
            {
                string path = context.Request.Url.AbsolutePath;
                if (path == "/sitemapindex.xml")
                    Answer(context, 200, "<?xml version=\"1.0\" encoding=\"UTF-8\"?><sitemapindex xmlns=\"http://www.sitemaps.org/schemas/sitemap/0.9\">"
                        + "<sitemap><loc>" + root + "a/sitemap.xml</loc></sitemap><sitemap><loc>" + root + "b/sitemap1.xml.gz</loc></sitemap></sitemapindex>");
                else if (path == "/a/sitemap.xml")
                    Answer(context, 200, Urlset("http://127.0.0.1/a.html", "http://127.0.0.1/b.html"));
                else if (path == "/b/sitemap1.xml.gz")
                    Answer(context, 200, gzipped);
                else
                    Answer(context, 404, "");
            }))
            {
                root = "http://127.0.0.1:" + host.Port + "/";
                using (OpenFromInternetForm form = Open(root + "sitemapindex.xml"))
                {
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    string[] files = Directory.GetFiles(form.DirectoryPath);
                    // Three files: the index and the two sitemaps it lists.
                    Assert.Equal(3, files.Length);

                    // What MainForm.OnClickOpenFromInternet does: each file by its own extension
                    // into a new standard sitemap.
                    SiteMap.Init(new ListView());
                    SiteMap sitemap = new SiteMapFactory("sitemap", 0).InitSiteMap();
                    foreach (string file in files)
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        // The extension is compared case-insensitively. Only .gz files are
                        // decompressed.
                        if (Path.GetExtension(file).ToLower().Equals(".gz"))
                            using (GZipStream gz = new GZipStream(File.OpenRead(file), CompressionMode.Decompress))
                                xmlDoc.Load(gz);
                        else
                            xmlDoc.Load(file);
                        sitemap.LoadSitemapXml(xmlDoc, true);
                    }
                    List<string> urls = new List<string>();
                    for (int i = 0; i < sitemap.ItemCount; i++)
                        urls.Add(sitemap.GetItem(i).Url);
                    // Files come back in no fixed order, so the URLs are compared sorted.
                    urls.Sort();
                    Assert.Equal(new[] { "http://127.0.0.1/a.html", "http://127.0.0.1/b.html", "http://127.0.0.1/c.html" }, urls.ToArray());
                    Directory.Delete(form.DirectoryPath, true);
                }
            }
        }

        [Fact]
        public void MissingSitemapIsReportedAndLeavesNoFolder()
        {
            Init();
            using (Host host = new Host(context => Answer(context, 404, "")))
            using (OpenFromInternetForm form = Open("http://127.0.0.1:" + host.Port + "/sitemap.xml"))
            {
                // On a 404 no folder is made, the status code is shown, and Open is enabled again
                // for another try.
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                Assert.Null(form.DirectoryPath);
                Assert.Contains("404", ((Label)Field(form, "labelInfo")).Text);
                Assert.True(((Control)Field(form, "buttonOpen")).Enabled);
            }
        }

        /// <summary>
        /// A loopback web proxy (Mono's HttpListener on 127.0.0.1 refuses requests for other hosts):
        /// the engines' fixed addresses reach it as the default web proxy; answer gives the status
        /// and body for a request's host.
        /// </summary>
        sealed class Proxy : IDisposable
        {
            readonly TcpListener m_Listener = new TcpListener(IPAddress.Loopback, 0);
            public readonly List<string> Requests = new List<string>();

            public int Port
            {
                get { return ((IPEndPoint)m_Listener.LocalEndpoint).Port; }
            }

            public Proxy(Func<string, KeyValuePair<int, string>> answer)
            {
                m_Listener.Start();
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            using (TcpClient client = m_Listener.AcceptTcpClient())
                            {
                                NetworkStream stream = client.GetStream();
                                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                                // As a proxy, the second field of the request line is the absolute
                                // target URL.
                                string target = reader.ReadLine().Split(' ')[1];
                                string host = null, line;
                                int length = 0;
                                while (!string.IsNullOrEmpty(line = reader.ReadLine()))
                                    if (line.StartsWith("Host:", StringComparison.OrdinalIgnoreCase))
                                        host = line.Substring(5).Trim();
                                    else if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                                        length = int.Parse(line.Substring(15).Trim());
                                // A posted body is read before the answer.
                                char[] posted = new char[length];
                                // Read can return fewer characters than asked, so it loops until
                                // the length is reached or the stream ends. n starts at 1 only to
                                // enter the loop.
                                for (int read = 0, n = 1; read < length && n > 0; read += n)
                                    n = reader.Read(posted, read, length - read);
                                lock (Requests)
                                    Requests.Add(host + " " + target);
                                KeyValuePair<int, string> reply = answer(host);
                                byte[] body = Encoding.UTF8.GetBytes(reply.Value);
                                // The reason phrase is arbitrary; only the status code and body
                                // matter.
                                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + reply.Key + " Answer\r\nContent-Type: text/html\r\nContent-Length: "
                                    + body.Length + "\r\nConnection: close\r\n\r\n");
                                stream.Write(head, 0, head.Length);
                                stream.Write(body, 0, body.Length);
                            }
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
            }

            public void Dispose()
            {
                m_Listener.Stop();
            }
        }

        [Fact]
        public void EachEnginePingCarriesTheEscapedSitemapAndItsAnswerIsShown()
        {
            Init();
            // Clearing accept turns every engine's next reply into a failure: Google answers 404,
            // Yahoo and Ask answer 200 with a failure body, and the rest answer 400.
            bool accept = true;
            IWebProxy saved = WebRequest.DefaultWebProxy;
            using (Proxy proxy = new Proxy(host =>
            {
                if (host == "www.google.com")
                    return new KeyValuePair<int, string>(accept ? 200 : 404, "<html><body><h2>Sitemap Notification Received</h2></body></html>");
                if (host == "search.yahooapis.com")
                    return new KeyValuePair<int, string>(200, accept ? "<?xml version=\"1.0\"?><Success><Message>Update notification has successfully submitted.</Message></Success>" : "<Error/>");
                if (host == "submissions.ask.com")
                    return new KeyValuePair<int, string>(200, accept ? "<h1>Ping Successful</h1>" : "<h1>Your Sitemap was not received</h1>");
                return new KeyValuePair<int, string>(accept ? 200 : 400, "Thanks for submitting your Sitemap.");
            }))
            {
                try
                {
                    // These options point the program's proxy at the loopback proxy, and Proxy()
                    // applies them.
                    Settings.RootKey.SetBool("CUE", true);
                    Settings.RootKey.SetBool("checkBoxUseProxy", true);
                    Settings.RootKey.SetString("textBoxProxyAddress", "127.0.0.1");
                    Settings.RootKey.SetString("textBoxProxyPort", proxy.Port.ToString());
                    using (OptionsForm options = new OptionsForm())
                        options.Proxy();

                    const string sitemap = "http://127.0.0.1/sitemap.xml?a=1&b=2";
                    using (NotifyForm form = new NotifyForm())
                    {
                        form.Show();
                        ((TextBox)Field(form, "textBoxSitemapUrl")).Text = sitemap;
                        ((CheckBox)Field(form, "checkBoxYahoo")).Checked = true;
                        Func<string, string> label = name => ((Label)Field(form, name)).Text;

                        Call(form, "OnClickNotify");
                        // Each engine runs on its own worker thread; the counter reaches 0 once
                        // all have answered.
                        PumpUntil(() => (int)Field(form, "m_WorkThreadsCount") == 0);
                        // The shown answer is the text taken from each reply: the h2, the Message
                        // element, the h1. Live shows only its prefix.
                        Assert.Equal(LangDic.GetText("google_answer") + " Sitemap Notification Received", label("labelGoogle"));
                        Assert.Equal(LangDic.GetText("yahoo_answer") + " Update notification has successfully submitted.", label("labelYahoo"));
                        Assert.Equal(LangDic.GetText("ask_answer") + " Ping Successful", label("labelAsk"));
                        Assert.Equal(LangDic.GetText("live_answer"), label("labelLive"));
                        Assert.True(((Control)Field(form, "buttonNotify")).Enabled);

                        string escaped = Uri.EscapeDataString(sitemap);
                        lock (proxy.Requests)
                        {
                            Assert.Contains("www.google.com http://www.google.com/webmasters/sitemaps/ping?sitemap=" + escaped, proxy.Requests);
                            Assert.Contains("search.yahooapis.com http://search.yahooapis.com/SiteExplorerService/V1/updateNotification?appid=YOUR_YAHOO_APP_ID&url=" + escaped, proxy.Requests);
                            Assert.Contains("submissions.ask.com http://submissions.ask.com/ping?sitemap=" + escaped, proxy.Requests);
                            Assert.Contains("www.bing.com http://www.bing.com/webmaster/ping.aspx?siteMap=" + escaped, proxy.Requests);
                        }

                        accept = false;
                        Call(form, "OnClickNotify");
                        PumpUntil(() => (int)Field(form, "m_WorkThreadsCount") == 0);
                        // Google's 404 adds the connection error text. The others show only their
                        // failure message.
                        Assert.Equal(LangDic.GetText("msg_google_failed") + " " + LangDic.GetText("msg_error_connection"), label("labelGoogle"));
                        Assert.Equal(LangDic.GetText("msg_yahoo_failed"), label("labelYahoo"));
                        Assert.Equal(LangDic.GetText("msg_ask_failed"), label("labelAsk"));
                        Assert.Equal(LangDic.GetText("msg_live_failed"), label("labelLive"));
                    }
                }
                finally
                {
                    // Proxy() changed the process-wide default proxy, so it is restored here.
                    WebRequest.DefaultWebProxy = saved;
                }
            }
        }

        [Fact]
        public void NotifyWithNoEngineTickedSaysSoAndKeepsTheControls()
        {
            Init();
            int messages = 0;
            // OnClickNotify shows a modal box and returns only once it is closed. This timer,
            // which still ticks inside the modal loop, counts and closes it.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms)
                    if (box.GetType().Name == "MessageBoxForm")
                    {
                        messages++;
                        box.Close();
                        break;
                    }
            };
            using (NotifyForm form = new NotifyForm())
            {
                form.Show();
                ((TextBox)Field(form, "textBoxSitemapUrl")).Text = "http://127.0.0.1/sitemap.xml";
                foreach (string engine in new[] { "checkBoxGoogle", "checkBoxAsk", "checkBoxLive" })
                    ((CheckBox)Field(form, engine)).Checked = false;
                timer.Start();
                Call(form, "OnClickNotify");
                timer.Dispose();
                // Exactly one message, no worker started, and the controls left enabled.
                Assert.Equal(1, messages);
                Assert.Equal(0, (int)Field(form, "m_WorkThreadsCount"));
                Assert.True(((Control)Field(form, "buttonNotify")).Enabled);
                Assert.True(((Control)Field(form, "checkBoxGoogle")).Enabled);
            }
        }

        static DialogResult SendErrorReport()
        {
            // ShowDialog returns only when sending has ended, with OK or Cancel.
            using (SendErrorProcessForm form = new SendErrorProcessForm(new InvalidOperationException("crash in test"), Protection.SystemID, Protection.RegKey))
                return form.ShowDialog();
        }

        [Fact]
        public void ErrorReportSendEndsWithOkWhenAnsweredAndCancelWhenNot()
        {
            Init();
            IWebProxy saved = WebRequest.DefaultWebProxy;
            try
            {
                using (Proxy proxy = new Proxy(host => new KeyValuePair<int, string>(200, "Received")))
                {
                    WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", proxy.Port);
                    Assert.Equal(DialogResult.OK, SendErrorReport());
                    // The report is a single request.
                    Assert.Equal(1, proxy.Requests.Count);
                }
                // The proxy's port is closed now.
                Assert.Equal(DialogResult.Cancel, SendErrorReport());
            }
            finally
            {
                WebRequest.DefaultWebProxy = saved;
            }
        }
    }
}
