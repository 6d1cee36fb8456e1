using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BELVOVEX.NET;
using Xunit;

namespace BrareDor.Tests
{
    /// <summary>
    /// Tools > Crawler on a small site served by a loopback HttpListener: the crawler panel hosted
    /// in a window as MainForm hosts it, started with its button, stopped and continued as the tray
    /// menu does.
    /// </summary>
    public class CrawlerTests
    {
        /// <summary>
        /// Home links a.html, b.html, c.html with a session parameter, an excluded /admin/ page, a
        /// broken link and an off-site link; b.html links deep.html (depth 2), which links
        /// beyond.html (depth 3, past the crawling depth of 2).
        /// </summary>
        sealed class Site : IDisposable
        {
            readonly HttpListener m_Listener = new HttpListener();
            public readonly string Root;
            public readonly List<string> Requests = new List<string>();
            /// <summary>Pages other than the home page wait for it.</summary>
            public readonly ManualResetEvent Gate = new ManualResetEvent(true);

            public Site()
            {
                // Binding port 0 and releasing it gives a free port, but another process could
                // take it before HttpListener starts.
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                int port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
                Root = "http://127.0.0.1:" + port + "/";
                m_Listener.Prefixes.Add(Root);
                m_Listener.Start();
                Dictionary<string, string> pages = new Dictionary<string, string>
                {
                    { "/", Page("Home", "<a href=\"a.html\">a</a> <a href='b.html'>b</a> <a href=\"c.html?sid=77\">c</a>"
                        + " <a href=\"/admin/secret.html\">x</a> <a href=\"missing.html\">m</a>"
                        + " <a href=\"http://localhost:" + port + "/off.html\">o</a>") },
                    { "/a.html", Page("Page A", "<a href=\"b.html#top\">b</a> <a href=\"/\">home</a> <a href=\"b.html?tabs=1\">t</a>") },
                    { "/b.html", Page("Page B", "<a href=\"deep.html\">d</a>") },
                    { "/c.html", Page("Page C", "<a href=\"./a.html\">a</a>") },
                    { "/deep.html", Page("Deep", "<a href=\"beyond.html\">b</a>") },
                    { "/beyond.html", Page("Beyond", "") },
                    { "/b.html?tabs=1", Page("Tabs", "") },
                    { "/admin/secret.html", Page("Secret", "") },
                };
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            HttpListenerContext context = m_Listener.GetContext();
                            // The test thread reads Requests while this thread adds to it.
                            lock (Requests)
                                Requests.Add(context.Request.RawUrl);
                            // The home page is answered at once; the other pages are held on Gate
                            // for up to 30 s so a crawl can be stopped mid-way.
                            if (context.Request.RawUrl != "/")
                                Gate.WaitOne(30000);
                            string page;
                            byte[] body = Encoding.UTF8.GetBytes(pages.TryGetValue(context.Request.RawUrl, out page) ? page : "not found");
                            // TryGetValue leaves page null on a miss, so unknown paths such as
                            // missing.html get 404.
                            context.Response.StatusCode = page != null ? 200 : 404;
                            context.Response.ContentType = "text/html; charset=utf-8";
                            context.Response.OutputStream.Write(body, 0, body.Length);
                            context.Response.Close();
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
            }

            static string Page(string title, string body)
            {
                return "<html><head><title>" + title + "</title></head><body>" + body + "</body></html>";
            }

            public void Dispose()
            {
                m_Listener.Close();
            }
        }

        static void PumpUntil(Func<bool> done)
        {
            // Messages are pumped because the crawler's updates run on this thread; the final
            // DoEvents handles anything posted just before done became true.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
        }

        /// <summary>A new standard project crawling the site to depth 2, in the crawler panel.</summary>
        static CrawlerForm NewCrawler(Site site, out SiteMap sitemap, out Form host)
        {
            LangDic.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.lngp");
            LangDic.LanguageExt = "en";
            // These are statics shared by all tests, so each test sets them again before building
            // its project.
            SiteMap.Init(new ListView());
            SiteMap.GroupBox = new GroupBox();
            sitemap = new SiteMapFactory("sitemap", 0).InitSiteMap();
            sitemap.CrawlingPath = site.Root;
            sitemap.CrawlingDepth = 2;
            host = new Form();
            CrawlerForm crawler = new CrawlerForm();
            crawler.Dock = DockStyle.Fill;
            crawler.SettingButton = new ToolStripButton();
            host.Controls.Add(crawler);
            host.Show();
            crawler.ResetCrawler();
            crawler.LoadStartSettings();
            return crawler;
        }

        static void AssertSiteCrawled(Site site, SiteMap sitemap)
        {
            Dictionary<string, SiteMapItem> items = Enumerable.Range(0, sitemap.ItemCount).Select(sitemap.GetItem).ToDictionary(i => i.Url);
            // Six pages are expected. beyond.html is at depth 3, past CrawlingDepth 2; admin is
            // excluded; off.html is off-site; missing.html is listed under errors instead.
            Assert.Equal(new[] { "", "a.html", "b.html", "c.html", "deep.html", "b.html?tabs=1" }.Select(p => site.Root + p).OrderBy(u => u), items.Keys.OrderBy(u => u));
            Assert.Equal(0, items[site.Root].Depth);
            Assert.Equal("Home", items[site.Root].Title);
            Assert.Equal(1, items[site.Root + "c.html"].Depth);
            Assert.Equal("Page C", items[site.Root + "c.html"].Title);
            Assert.Equal(2, items[site.Root + "deep.html"].Depth);
            Assert.Equal(new[] { site.Root + "missing.html" }, sitemap.ErrorsUrlColl.Keys.Cast<string>());
            // Nothing is left queued, so the crawl finished rather than stopped.
            Assert.Empty(sitemap.UncheckedUrlColl);
            lock (site.Requests)
            {
                Assert.DoesNotContain("/beyond.html", site.Requests);
                Assert.DoesNotContain("/admin/secret.html", site.Requests);
                Assert.DoesNotContain("/off.html", site.Requests);
                // c.html was reached only with the sid parameter removed, and a.html's b.html#top
                // link resolved to b.html.
                Assert.DoesNotContain("/c.html?sid=77", site.Requests);
            }
        }

        [Fact]
        public void CrawlAddsTheSitesPagesWithDepthAndTitleAndListsTheBrokenLink()
        {
            using (Site site = new Site())
            {
                SiteMap sitemap;
                Form host;
                CrawlerForm crawler = NewCrawler(site, out sitemap, out host);

                crawler.ButtonStartCrawling.PerformClick();
                // IsWorking is already true after the click, so starting the crawl does not wait
                // for it to end.
                Assert.True(crawler.IsWorking);
                PumpUntil(() => !crawler.IsWorking);

                AssertSiteCrawled(site, sitemap);
                Assert.Equal(6, SiteMap.ListView.VirtualListSize);
                host.Dispose();
            }
        }

        [Fact]
        public void StopThenContinueFinishesTheSameSet()
        {
            using (Site site = new Site())
            {
                // With the gate closed, only the home page answers until Set.
                site.Gate.Reset();
                SiteMap sitemap;
                Form host;
                CrawlerForm crawler = NewCrawler(site, out sitemap, out host);

                crawler.ButtonStartCrawling.PerformClick();
                // Two requests means the home page plus the first held page. The second
                // OnClickStartCrawling stops the crawl, as the tray menu does, and Set lets the
                // held request finish so the worker can end.
                PumpUntil(() => { lock (site.Requests) return site.Requests.Count == 2; });
                crawler.OnClickStartCrawling(null, null);
                site.Gate.Set();
                PumpUntil(() => !crawler.IsWorking);
                Assert.NotEmpty(sitemap.UncheckedUrlColl);
                Assert.True(sitemap.ItemCount < 5);

                // Continuing works from UncheckedUrlColl. It must end with the same set as an
                // uninterrupted crawl, with no duplicates.
                crawler.OnClickStartCrawling(null, null);
                PumpUntil(() => !crawler.IsWorking);

                AssertSiteCrawled(site, sitemap);
                host.Dispose();
            }
        }

        [Fact]
        public void TrayBalloonShowsWithoutBlockingAndTakesItsTextOnMessage1987()
        {
            CustomNotifyBalloon balloon = new CustomNotifyBalloon();
            Label label = balloon.Controls.OfType<Label>().Single();
            balloon.InfoText = "first";

            // ShowDialog returns here while the balloon stays visible. Setting InfoText alone
            // leaves the label unchanged until message 1987 is sent.
            balloon.ShowDialog();

            Assert.True(balloon.Visible);
            Assert.Equal("first", label.Text);
            balloon.InfoText = "second";
            Assert.Equal("first", label.Text);
            APIHelpers.SendMsg(balloon.Handle, 1987);
            Assert.Equal("second", label.Text);
            balloon.HideDialog();
            Assert.False(balloon.Visible);
            balloon.Dispose();
        }
    }
}
