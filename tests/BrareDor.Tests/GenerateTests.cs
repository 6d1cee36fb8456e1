/*
 * xUnit tests that drive the URL generator dialogs the way a user does. Each test resets the
 * shared SiteMap state, shows a form, fills its private controls by reflection, clicks its button,
 * and pumps messages until the form's m_Working flag clears, then checks the URLs in the sitemap.
 * GenerateUrlsByRange and GenerateUrlsByNames are covered, the range dialog once with a local
 * HttpListener that answers 404 for one page. The local folder and FTP tests build the same small
 * site on disk and expect the same URLs, priorities and list size; the FTP test serves the site
 * through a pyftpdlib child process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BELVOVEX.NET;
using Xunit;

namespace BrareDor.Tests
{
    public class GenerateTests
    {
        // A standard project as MainForm makes it, with the list and the count box the dialogs update.
        static SiteMap NewSitemap()
        {
            // The language file is set before any dialog calls LangDic.GetText.
            LangDic.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.lngp");
            LangDic.LanguageExt = "en";
            // The list view and the count box are static on SiteMap, so replacing them here keeps
            // one test's items out of the next.
            SiteMap.Init(new ListView());
            SiteMap.GroupBox = new GroupBox();
            return new SiteMapFactory("sitemap", 0).InitSiteMap();
        }

        static T Get<T>(Form form, string name)
        {
            // Reads a private instance field by name. A misspelt name makes GetField return null,
            // and the GetValue call then throws NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // Clicks the button and pumps messages until the dialog's worker thread has finished.
        static void ClickAndWait(Form form, string button)
        {
            // PerformClick runs the handler synchronously, and the handler starts the worker
            // thread. The loop pumps messages so that form events keep being processed while the
            // worker runs.
            Get<Button>(form, button).PerformClick();
            Stopwatch watch = Stopwatch.StartNew();
            while (Get<bool>(form, "m_Working") && watch.Elapsed.TotalSeconds < 60)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // One more pump handles messages queued just as the flag cleared. The assertion then
            // fails if the 60 second limit ran out first.
            Application.DoEvents();
            Assert.False(Get<bool>(form, "m_Working"));
        }

        static string[] Urls(SiteMap sitemap)
        {
            // Sorted ordinally so that assertions do not depend on the order in which items were
            // added; for example, "/admin" sorts before "/index.html".
            return Enumerable.Range(0, sitemap.Count).Select(i => sitemap.GetItem(i).Url).OrderBy(u => u, StringComparer.Ordinal).ToArray();
        }

        static int FreePort()
        {
            // Port 0 lets the system choose a free port. The listener is stopped at once so that
            // the test's own server can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void RangePreviewsThenAddsOnePagePerNumber()
        {
            SiteMap sitemap = NewSitemap();
            // The sitemap already holds page_id=2 before the range 1..5 is added. The final checks
            // expect five URLs and a list size of 5, so that page is not added a second time.
            sitemap.CreateItem("http://www.example.com/?page_id=2");
            using (GenerateUrlsByRange form = new GenerateUrlsByRange())
            {
                form.Show();
                Get<TextBox>(form, "textBoxParamRangeUrl").Text = "http://www.example.com/?page_id={0}";
                Get<NumericUpDown>(form, "numericUpDownEnd").Value = 5;
                Get<NumericUpDown>(form, "numericUpDownStart").Value = 1;
                Get<Button>(form, "buttonPreview").PerformClick();
                // The preview lists the first three URLs, then " ... ", then the last one, joined
                // with CRLF.
                Assert.Equal("http://www.example.com/?page_id=1\r\nhttp://www.example.com/?page_id=2\r\nhttp://www.example.com/?page_id=3\r\n ... \r\nhttp://www.example.com/?page_id=5",
                    Get<Label>(form, "labelPreview").Text);

                ClickAndWait(form, "buttonAddToSitemap");
                // After adding, the form is no longer visible.
                Assert.False(form.Visible);
            }
            Assert.Equal(Enumerable.Range(1, 5).Select(i => "http://www.example.com/?page_id=" + i), Urls(sitemap));
            Assert.Equal(5, SiteMap.ListView.VirtualListSize);
            // Generated items take the project's default priority and change frequency.
            Assert.Equal(sitemap.Priority, sitemap.GetItem(1).Priority);
            Assert.Equal(sitemap.Frequency, sitemap.GetItem(1).ChangeFrequency);
        }

        [Fact]
        public void RangeWithTheCheckLeavesOutPagesThatDoNotAnswer()
        {
            SiteMap sitemap = NewSitemap();
            string prefix = "http://127.0.0.1:" + FreePort() + "/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Thread host = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    // Once the listener stops, GetContext throws; the empty catch swallows that,
                    // and the loop ends because IsListening is now false.
                    try
                    {
                        HttpListenerContext context = listener.GetContext();
                        // Any path ending in "3" gets 404 and every other path gets 200, so page3
                        // is the only page the check leaves out.
                        context.Response.StatusCode = context.Request.Url.AbsolutePath.EndsWith("3") ? 404 : 200;
                        context.Response.Close();
                    }
                    catch (Exception) { }
                }
            });
            // A background thread cannot keep the test process alive if the loop is still blocked.
            host.IsBackground = true;
            host.Start();
            try
            {
                using (GenerateUrlsByRange form = new GenerateUrlsByRange())
                {
                    form.Show();
                    Get<TextBox>(form, "textBoxParamRangeUrl").Text = prefix + "page{0}";
                    Get<NumericUpDown>(form, "numericUpDownEnd").Value = 4;
                    Get<NumericUpDown>(form, "numericUpDownStart").Value = 1;
                    Get<CheckBox>(form, "checkBoxCheckFor404").Checked = true;
                    ClickAndWait(form, "buttonAddToSitemap");
                }
            }
            finally
            {
                // Stopped in finally so that the port is released even when an assertion fails.
                listener.Stop();
            }
            Assert.Equal(new[] { prefix + "page1", prefix + "page2", prefix + "page4" }, Urls(sitemap));
        }

        [Fact]
        public void NamesAddOnePagePerNameAndSkipBlankLines()
        {
            SiteMap sitemap = NewSitemap();
            using (GenerateUrlsByNames form = new GenerateUrlsByNames())
            {
                form.Show();
                Get<TextBox>(form, "textBoxParamNamesUrl").Text = "http://www.example.com/{0}.html";
                // The blank line is skipped and " beta " is trimmed, which gives exactly three
                // URLs.
                Get<TextBox>(form, "textBoxNames").Text = "alpha\r\n\r\n beta \r\ngamma\r\n";
                ClickAndWait(form, "buttonAddToSitemap");
            }
            Assert.Equal(new[] { "http://www.example.com/alpha.html", "http://www.example.com/beta.html", "http://www.example.com/gamma.html" }, Urls(sitemap));
            Assert.Equal(3, SiteMap.ListView.VirtualListSize);
        }

        // index.html, style.css, sub/page.php, sub/deep/c.htm, admin/secret.html under folder.
        static string MakeSite(string folder)
        {
            // One CreateDirectory call creates both sub and sub/deep.
            Directory.CreateDirectory(Path.Combine(folder, "sub", "deep"));
            Directory.CreateDirectory(Path.Combine(folder, "admin"));
            foreach (string file in new[] { "index.html", "style.css", "sub/page.php", "sub/deep/c.htm", "admin/secret.html" })
            {
                File.WriteAllText(Path.Combine(folder, file), "<html></html>");
            }
            // A fixed write time lets the local test check that LastModified is copied from the
            // file.
            File.SetLastWriteTime(Path.Combine(folder, "index.html"), new DateTime(2020, 1, 2, 3, 4, 5));
            return folder;
        }

        // The project's default extensions leave out style.css and its default exclude part
        // "/admin/" the files in admin; folders are pages too. Priorities 1.0, 0.8, 0.5 by depth.
        static void AssertSite(SiteMap sitemap, string site)
        {
            // The folder URL "/admin" has no trailing slash, so it does not hold the exclude part
            // "/admin/" and is kept, while "/admin/secret.html" is dropped. Six URLs remain.
            Dictionary<string, float> expected = new Dictionary<string, float>
            {
                { site + "/admin", 1.0f }, { site + "/index.html", 1.0f }, { site + "/sub", 1.0f },
                { site + "/sub/deep", 0.8f }, { site + "/sub/deep/c.htm", 0.5f }, { site + "/sub/page.php", 0.8f }
            };
            Assert.Equal(expected.Keys.OrderBy(u => u, StringComparer.Ordinal), Urls(sitemap));
            foreach (string url in expected.Keys)
            {
                // ItemsColl is looked up by URL to find each item's priority.
                Assert.Equal(expected[url], ((SiteMapItem)sitemap.ItemsColl[url]).Priority);
            }
            Assert.Equal(6, SiteMap.ListView.VirtualListSize);
        }

        [Fact]
        public void LocalFolderGivesTheSiteUrlsOfItsFiles()
        {
            SiteMap sitemap = NewSitemap();
            // A unique temp folder keeps runs apart, and the finally block deletes it.
            string folder = MakeSite(Path.Combine(Path.GetTempPath(), "bd-local-" + Guid.NewGuid().ToString("N")));
            void Walk()
            {
                using (CreateLocalSitemapDialog form = new CreateLocalSitemapDialog())
                {
                    form.Show();
                    Get<TextBox>(form, "textBoxFolder").Text = folder;
                    // The trailing slash is trimmed by the dialog, so the expected URLs have a
                    // single slash after the host.
                    Get<TextBox>(form, "textBoxSiteUrl").Text = "http://www.example.com/";
                    ClickAndWait(form, "buttonCreateSitemap");
                }
            }
            try
            {
                Walk();
                AssertSite(sitemap, "http://www.example.com");
                Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), (DateTime)((SiteMapItem)sitemap.ItemsColl["http://www.example.com/index.html"]).LastModified);

                // An include part that only file names hold: the folders are left out but still walked.
                sitemap = NewSitemap();
                // The include part ".htm" appears in "index.html" and "c.htm" but in no folder URL
                // and not in "page.php". Finding c.htm shows that sub and sub/deep were still
                // walked even though they were not added.
                sitemap.Includes.Add(".htm");
                Walk();
                Assert.Equal(new[] { "http://www.example.com/index.html", "http://www.example.com/sub/deep/c.htm" }, Urls(sitemap));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void FtpListingGivesTheSameUrlsAsTheFolder()
        {
            // The script gives one user list and read permissions ("elr"), with the home folder
            // from the second argument and the port from the first.
            const string server =
                "import sys\n" +
                "from pyftpdlib.authorizers import DummyAuthorizer\n" +
                "from pyftpdlib.handlers import FTPHandler\n" +
                "from pyftpdlib.servers import FTPServer\n" +
                "authorizer = DummyAuthorizer()\n" +
                "authorizer.add_user('user', 'secret', sys.argv[2], perm='elr')\n" +
                "FTPHandler.authorizer = authorizer\n" +
                "FTPServer(('127.0.0.1', int(sys.argv[1])), FTPHandler).serve_forever()\n";
            // Debian's python3, which python3-pyftpdlib installs into.
            SiteMap sitemap = NewSitemap();
            string root = Path.Combine(Path.GetTempPath(), "bd-ftp-" + Guid.NewGuid().ToString("N"));
            // The site sits in public_html below the FTP root, and the dialog is pointed at that
            // directory.
            MakeSite(Path.Combine(root, "public_html"));
            int port = FreePort();
            // The script uses only single quotes, so it can be passed to python3 -c inside double
            // quotes.
            ProcessStartInfo start = new ProcessStartInfo("/usr/bin/python3", "-c \"" + server + "\" " + port + " " + root);
            start.UseShellExecute = false;
            start.RedirectStandardError = true;
            void Walk()
            {
                using (CreateFtpSitemapDialog form = new CreateFtpSitemapDialog())
                {
                    form.Show();
                    Get<TextBox>(form, "textBoxFTPServer").Text = "127.0.0.1:" + port;
                    Get<TextBox>(form, "textBoxLogin").Text = "user";
                    Get<TextBox>(form, "textBoxPassword").Text = "secret";
                    Get<TextBox>(form, "textBoxDirectory").Text = "/public_html/";
                    ClickAndWait(form, "buttonCreateSitemap");
                }
            }
            Process process = Process.Start(start);
            // Standard error is read asynchronously and discarded, so the redirected pipe cannot
            // fill up and block the server.
            process.ErrorDataReceived += (s, e) => { };
            process.BeginErrorReadLine();
            try
            {
                Stopwatch watch = Stopwatch.StartNew();
                while (true)
                {
                    try
                    {
                        // Connection attempts repeat every 100 ms until the server accepts one,
                        // for at most 20 seconds.
                        new TcpClient("127.0.0.1", port).Close();
                        break;
                    }
                    catch (SocketException)
                    {
                        Assert.True(watch.Elapsed.TotalSeconds < 20, "pyftpdlib did not start");
                        Thread.Sleep(100);
                    }
                }
                Walk();
                // The FTP walk must give the same six URLs and priorities as the local walk, with
                // the server address as the site.
                AssertSite(sitemap, "http://127.0.0.1:" + port);

                // An include part that only file names hold: the folders are left out but still listed.
                sitemap = NewSitemap();
                sitemap.Includes.Add(".htm");
                Walk();
                Assert.Equal(new[] { "http://127.0.0.1:" + port + "/index.html", "http://127.0.0.1:" + port + "/sub/deep/c.htm" }, Urls(sitemap));
            }
            finally
            {
                // serve_forever never returns by itself, so the process is killed and awaited
                // before the files are deleted.
                process.Kill();
                process.WaitForExit();
                Directory.Delete(root, true);
            }
        }
    }
}
