using System;
using System.Diagnostics;
using System.IO;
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
    /// The outputs: the FTP upload against Debian's pyftpdlib on 127.0.0.1, and the HTML sitemap with
    /// titles from a loopback HttpListener.
    /// </summary>
    public class OutputTests
    {
        /// <summary>
        /// Arguments are the root folder and the port; the permission letters give the user read
        /// and write rights in root.
        /// </summary>
        const string FtpScript = "import sys\n" +
            "from pyftpdlib.authorizers import DummyAuthorizer\n" +
            "from pyftpdlib.handlers import FTPHandler\n" +
            "from pyftpdlib.servers import FTPServer\n" +
            "a = DummyAuthorizer()\n" +
            "a.add_user('user', 'secret', sys.argv[1], perm='elradfmw')\n" +
            "FTPHandler.authorizer = a\n" +
            "FTPServer(('127.0.0.1', int(sys.argv[2])), FTPHandler).serve_forever()\n";

        static int FreePort()
        {
            // Port 0 lets the OS choose a free port; the listener is stopped so the server can
            // bind it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "bd-output-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// A pyftpdlib server whose user "user"/"secret" owns root; the project points at it, folder "site".
        /// </summary>
        static Process StartFtpServer(string root, SiteMap sitemap)
        {
            int port = FreePort();
            string script = root + ".py";
            File.WriteAllText(script, FtpScript);
            // Quoted so paths with spaces reach the script as single arguments.
            ProcessStartInfo info = new ProcessStartInfo("/usr/bin/python3", "\"" + script + "\" \"" + root + "\" " + port);
            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            Process server = Process.Start(info);
            // Stderr is read asynchronously and discarded, so a full pipe never stalls the server.
            server.ErrorDataReceived += delegate { };
            server.BeginErrorReadLine();
            // Up to 100 tries × 100 ms, about 10 s, for the server to accept connections;
            // afterwards the test goes on anyway.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            // Made on disk because FTPDirectory "/site/" is relative to the server root.
            Directory.CreateDirectory(Path.Combine(root, "site"));
            sitemap.FTPServer = "127.0.0.1:" + port;
            sitemap.FTPLogin = "user";
            sitemap.FTPPassword = "secret";
            sitemap.FTPDirectory = "/site/";
            return server;
        }

        static SiteMap NewProject(int count)
        {
            LangDic.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.lngp");
            LangDic.LanguageExt = "en";
            // SiteMap keeps static state; a fresh ListView is given to every project.
            SiteMap.Init(new ListView());
            SiteMap sitemap = new SiteMapFactory("sitemap", 0).InitSiteMap();
            sitemap.ExportDirectory = NewFolder();
            for (int i = 0; i < count; i++)
            {
                // i % 2 splits items across two folders: with 5 items dir0 holds 0, 2, 4 and dir1
                // holds 1, 3.
                sitemap.CreateItem("http://www.example.com/dir" + (i % 2) + "/page" + i + ".html").Title = "Page " + i;
            }
            return sitemap;
        }

        static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Call(object form, string name, params object[] args)
        {
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        static void PumpWhile(Func<bool> working)
        {
            // Pumps messages so updates the worker posts to the UI run; after 60 s the assert
            // fails instead of hanging.
            DateTime end = DateTime.Now.AddSeconds(60);
            while (working() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.False(working());
        }

        /// <summary>
        /// What the licence prompt's No answer leads to (OnClickUpload): FTP.Working set and the
        /// Upload thread started; then waits until the thread has unlocked the form.
        /// </summary>
        static void UploadBehindThePrompt(FtpForm form)
        {
            // Set before the thread starts, so PumpWhile cannot see false before Upload has begun.
            BELVOVEX.Network.FTP.Working = true;
            new Thread(() => Call(form, "Upload")).Start();
            PumpWhile(() => BELVOVEX.Network.FTP.Working);
        }

        [Fact]
        public void UploadGeneratesTheSitemapAndSendsItToTheFolder()
        {
            SiteMap sitemap = NewProject(3);
            string root = NewFolder();
            Process server = StartFtpServer(root, sitemap);
            try
            {
                using (FtpForm form = new FtpForm())
                {
                    form.Show();
                    // While generating, only the single sitemap.xml is listed.
                    Assert.Equal(new object[] { "sitemap.xml" }, Field<CheckedListBox>(form, "checkedListBox").Items.Cast());
                    UploadBehindThePrompt(form);
                    Assert.Equal(LangDic.GetText("str_ftpUploadComplete"), Field<Label>(form, "labelFtpStatus").Text);
                    Assert.True(Field<Button>(form, "buttonClose").Enabled);
                }
            }
            finally
            {
                server.Kill();
            }
            byte[] written = File.ReadAllBytes(Path.Combine(sitemap.ExportDirectory, "sitemap.xml"));
            // The uploaded copy must match byte for byte what was generated into ExportDirectory.
            Assert.Equal(written, File.ReadAllBytes(Path.Combine(root, "site", "sitemap.xml")));
            Assert.Contains("http://www.example.com/dir1/page1.html", Encoding.UTF8.GetString(written));
        }

        [Fact]
        public void UploadTakesTheExportedFilesAndTheIndexWithoutGenerating()
        {
            SiteMap sitemap = NewProject(3);
            // 3 items at 2 per file give sitemap.xml, sitemap1.xml and an index.
            sitemap.UrlsCount = 2;
            sitemap.GenerateSitemapXml();
            // A marker appended after export, so the byte comparison fails if upload regenerates
            // instead of sending the files on disk.
            File.AppendAllText(Path.Combine(sitemap.ExportDirectory, "sitemap1.xml"), "<!-- as exported -->");
            string root = NewFolder();
            Process server = StartFtpServer(root, sitemap);
            try
            {
                using (FtpForm form = new FtpForm())
                {
                    form.Show();
                    Field<RadioButton>(form, "radioButtonDoNotGenerate").Checked = true;
                    Assert.Equal(new object[] { "sitemap.xml", "sitemap1.xml", "sitemapindex.xml" }, Field<CheckedListBox>(form, "checkedListBox").Items.Cast());
                    UploadBehindThePrompt(form);
                }
            }
            finally
            {
                server.Kill();
            }
            // Sorted ordinally because Directory.GetFiles returns no fixed order.
            Assert.Equal(new[] { "sitemap.xml", "sitemap1.xml", "sitemapindex.xml" }, Array.ConvertAll(Directory.GetFiles(Path.Combine(root, "site")), Path.GetFileName).OrderBy());
            foreach (string name in new[] { "sitemap.xml", "sitemap1.xml", "sitemapindex.xml" })
            {
                Assert.Equal(File.ReadAllBytes(Path.Combine(sitemap.ExportDirectory, name)), File.ReadAllBytes(Path.Combine(root, "site", name)));
            }
        }

        [Fact]
        public void UploadRefusedByTheServerReportsItAndUnlocksTheForm()
        {
            SiteMap sitemap = NewProject(1);
            string root = NewFolder();
            Process server = StartFtpServer(root, sitemap);
            // Replaces the right password StartFtpServer just set, so login is refused.
            sitemap.FTPPassword = "wrong";
            try
            {
                using (FtpForm form = new FtpForm())
                {
                    form.Show();
                    UploadBehindThePrompt(form);
                    // The error text without its placeholder is the prefix; the server's message
                    // follows it.
                    Assert.StartsWith(LangDic.GetText("str_ftpError").Replace("{0}", ""), Field<Label>(form, "labelFtpStatus").Text);
                    // Upload is enabled again, so the user can retry.
                    Assert.True(Field<Button>(form, "buttonUpload").Enabled);
                }
            }
            finally
            {
                server.Kill();
            }
            // A refused login leaves nothing on the server.
            Assert.Empty(Directory.GetFiles(Path.Combine(root, "site")));
        }

        // The pages are XML but for the footer's HTML entity.
        static XmlDocument LoadPage(string path)
        {
            XmlDocument page = new XmlDocument();
            // &copy; is not predefined in XML, so it is swapped for its numeric reference before
            // parsing.
            page.LoadXml(File.ReadAllText(path).Replace("&copy;", "&#169;"));
            return page;
        }

        [Fact]
        public void HtmlSitemapPagesHoldTheirLinksAndNavigationAndAreUploaded()
        {
            SiteMap sitemap = NewProject(5);
            // Item 4 gets no title; 5 items at 2 per page give 3 pages.
            sitemap.GetItem(4).Title = "";
            sitemap.HTMLURLQuantity = 2;
            string root = NewFolder();
            Process server = StartFtpServer(root, sitemap);
            try
            {
                using (GenerateHTMLSitemapForm htmlForm = new GenerateHTMLSitemapForm())
                using (FtpForm form = new FtpForm())
                {
                    htmlForm.Show();
                    // As the HTML form's Upload button hands it on.
                    form.HtmlGenerationType = 0;
                    form.IsHtmlSitemal = true;
                    form.Show();
                    // One file per page: sitemap.html, then sitemap1.html and sitemap2.html.
                    Assert.Equal(new object[] { "sitemap.html", "sitemap1.html", "sitemap2.html" }, Field<CheckedListBox>(form, "checkedListBox").Items.Cast());
                    UploadBehindThePrompt(form);
                }
            }
            finally
            {
                server.Kill();
            }
            // Sorted by directory: dir0/page0, page2, page4, then dir1/page1, page3.
            XmlDocument first = LoadPage(Path.Combine(root, "site", "sitemap.html"));
            XmlNodeList links = first.SelectNodes("//table[@class='tbstyle']//a");
            Assert.Equal(2, links.Count);
            Assert.Equal("http://www.example.com/dir0/page0.html", links[0].Attributes["href"].Value);
            Assert.Equal("Page 0", links[0].InnerText);
            Assert.Equal("Page 2", links[1].InnerText);
            Assert.Equal("Page 1 of 3", first.SelectSingleNode("//td[@class='menu_control']").InnerText);
            Assert.NotNull(first.SelectSingleNode("//a[@href='sitemap1.html' and .='2']"));
            // The first page has no link back.
            Assert.Null(first.SelectSingleNode("//a[.='<']"));

            XmlDocument second = LoadPage(Path.Combine(root, "site", "sitemap1.html"));
            links = second.SelectNodes("//table[@class='tbstyle']//a");
            Assert.Equal(2, links.Count);
            // An item without a title shows its address.
            Assert.Equal("http://www.example.com/dir0/page4.html", links[0].InnerText);
            Assert.Equal("http://www.example.com/dir1/page1.html", links[1].Attributes["href"].Value);
            XmlNodeList groups = second.SelectNodes("//table[@class='tbstyle']//th");
            // The second page holds dir0/page4 and dir1/page1, so it has one group header per
            // directory.
            Assert.Equal("Top / dir0 / ", groups[0].InnerText);
            Assert.Equal("Top / dir1 / ", groups[1].InnerText);
            Assert.Equal("Page 2 of 3", second.SelectSingleNode("//td[@class='menu_control']").InnerText);
            Assert.NotNull(second.SelectSingleNode("//a[@href='sitemap.html' and .='1']"));
            Assert.NotNull(second.SelectSingleNode("//a[@href='sitemap.html' and .='<']"));
            Assert.NotNull(second.SelectSingleNode("//a[@href='sitemap2.html' and .='>']"));
            Assert.True(File.Exists(Path.Combine(root, "site", "sitemap2.html")));
        }

        [Fact]
        public void HtmlExportMakesTheExportFolderFirst()
        {
            SiteMap sitemap = NewProject(2);
            // A folder that does not exist yet, which the export has to create.
            sitemap.ExportDirectory = Path.Combine(sitemap.ExportDirectory, "Sitemaps");
            sitemap.CleanDirectory = true;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            // Export's question is answered Yes, its report closed.
            timer.Tick += delegate
            {
                // Found by type name; one box per tick is answered, so a second question waits for
                // the next tick.
                foreach (Form box in Application.OpenForms)
                    if (box.GetType().Name == "MessageBoxForm")
                    {
                        box.DialogResult = DialogResult.Yes;
                        break;
                    }
            };
            using (GenerateHTMLSitemapForm form = new GenerateHTMLSitemapForm())
            {
                form.Show();
                timer.Start();
                Call(form, "OnClickExport", null, EventArgs.Empty);
                timer.Dispose();
            }
            Assert.True(File.Exists(Path.Combine(sitemap.ExportDirectory, "sitemap.html")));
        }

        [Fact]
        public void MissingTitlesAreDownloadedFromThePagesOthersKept()
        {
            int port = FreePort();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread serve = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        // Throws HttpListenerException once the listener is stopped, which ends
                        // this thread.
                        HttpListenerContext context = listener.GetContext();
                        string path = context.Request.Url.AbsolutePath;
                        // Line breaks, indentation and &amp; around the title, so the stored title
                        // must come back trimmed and decoded.
                        byte[] page = Encoding.UTF8.GetBytes("<html><head>\n<title>\n  Served " + path + " &amp; more\n</title></head></html>");
                        // Paths containing "missing" answer 404, though a page body is still sent.
                        context.Response.StatusCode = path.Contains("missing") ? 404 : 200;
                        context.Response.ContentType = "text/html; charset=utf-8";
                        context.Response.OutputStream.Write(page, 0, page.Length);
                        context.Response.Close();
                    }
                }
                catch (HttpListenerException)
                {
                }
            });
            serve.Start();
            try
            {
                SiteMap sitemap = NewProject(0);
                string site = "http://127.0.0.1:" + port;
                // An item that already has a title must keep it.
                sitemap.CreateItem(site + "/a.html").Title = "Kept";
                sitemap.CreateItem(site + "/b.html");
                sitemap.CreateItem(site + "/missing.html");
                using (GenerateHTMLSitemapForm form = new GenerateHTMLSitemapForm())
                {
                    form.Show();
                    Call(form, "OnClickCollectMissingTitles", null, EventArgs.Empty);
                    PumpWhile(() => Field<bool>(form, "m_Working"));
                    Assert.True(Field<Button>(form, "buttonExport").Enabled);
                }
                Assert.Equal("Kept", sitemap.GetItem(0).Title);
                Assert.Equal("Served /b.html & more", sitemap.GetItem(1).Title);
                // A failed download may leave null or an empty title; both pass.
                Assert.Equal("", sitemap.GetItem(2).Title ?? "");
            }
            finally
            {
                listener.Stop();
            }
        }
    }

    static class OutputTestExtensions
    {
        /// <summary>
        /// Copied into a plain array so Assert.Equal compares the items one by one.
        /// </summary>
        public static object[] Cast(this CheckedListBox.ObjectCollection items)
        {
            object[] result = new object[items.Count];
            items.CopyTo(result, 0);
            return result;
        }

        public static string[] OrderBy(this string[] names)
        {
            // Sorts in place and returns the same array.
            Array.Sort(names, StringComparer.Ordinal);
            return names;
        }
    }
}
