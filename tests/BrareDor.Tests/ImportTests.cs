using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BELVOVEX.NET;
using Xunit;

namespace BrareDor.Tests
{
    /// <summary>
    /// Project > Import > HTML sitemap, RSS 2.0 and CSV, each dialog shown as MainForm shows it; the
    /// pages and feeds come from a loopback HttpListener.
    /// </summary>
    public class ImportTests
    {
        /// <summary>
        /// Set by the timer in Import. The text is that of the last message box closed, and it is
        /// not reset between calls.
        /// </summary>
        private int m_MessageBoxes;
        private string m_MessageText;

        /// <summary>Serves body, "{root}" replaced by the server's root URL, at every path but /missing (404).</summary>
        private static HttpListener Serve(string body, out string root)
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string url = root = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = listener.GetContext();
                        // {root} is filled per request, so links can point back at this server.
                        byte[] bytes = Encoding.UTF8.GetBytes(body.Replace("{root}", url));
                        context.Response.StatusCode = context.Request.Url.AbsolutePath == "/missing" ? 404 : 200;
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            return listener;
        }

        /// <summary>A standard project with set defaults for imported items.</summary>
        private static SiteMap NewProject()
        {
            LangDic.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.lngp");
            LangDic.LanguageExt = "en";
            SiteMap.Init(new ListView());
            // Imported items that carry no values of their own must take these.
            SiteMap sitemap = new SiteMapFactory("sitemap", 0).InitSiteMap();
            sitemap.Frequency = 3;
            sitemap.Priority = 0.3f;
            sitemap.LastModifiedType = 2;
            sitemap.LastModified = new DateTime(2020, 1, 2, 3, 4, 0);
            return sitemap;
        }

        /// <summary>
        /// Shows the dialog modally; once it is up the user types the text into the box and clicks
        /// the button. Message boxes are counted and closed; a dialog still open after the click is
        /// cancelled.
        /// </summary>
        private DialogResult Import(Form dialog, string textBox, string button, string text)
        {
            m_MessageBoxes = 0;
            bool clicked = false;
            // A WinForms timer ticks on the UI thread, inside ShowDialog's modal loop and any
            // message box's nested loop.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // A copy, since closing a form changes OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        m_MessageBoxes++;
                        // The private text field is read when present; otherwise the text is null.
                        FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        m_MessageText = field == null ? null : (string)field.GetValue(form);
                        form.Close();
                    }
                }
                // The text and click happen once. The timer keeps ticking to close message boxes
                // raised by the click.
                if (!clicked && dialog.Visible)
                {
                    clicked = true;
                    // Posted so the click runs after this tick returns. A message box shown during
                    // PerformClick is then closed by later ticks.
                    dialog.BeginInvoke((Action)delegate
                    {
                        ((TextBox)dialog.Controls.Find(textBox, true)[0]).Text = text;
                        ((Button)dialog.Controls.Find(button, true)[0]).PerformClick();
                        // A dialog left open is closed, so ShowDialog returns Cancel; this is how
                        // a failed import shows.
                        if (dialog.Visible)
                            dialog.Close();
                    });
                }
            };
            timer.Start();
            try
            {
                return dialog.ShowDialog();
            }
            finally
            {
                // Stops the timer from ticking into later dialogs.
                timer.Dispose();
            }
        }

        private static string[] Urls(SiteMap sitemap)
        {
            return Enumerable.Range(0, sitemap.ItemCount).Select(i => sitemap.GetItem(i).Url).ToArray();
        }

        [Fact]
        public void HtmlSitemapAddsEachSameSiteLinkOnceWithTheProjectDefaults()
        {
            SiteMap sitemap = NewProject();
            string root;
            // Expected: /a.html once, b.html joined to /map/, c.html without its fragment. The
            // off-site and mailto links are dropped.
            string page = "<html><body><a href=\"/a.html\">A</a> <a href='b.html'>B</a>"
                + " <a href=\"http://www.example.com/x.html\">off-site</a> <a href=\"mailto:me@127.0.0.1\">mail</a>"
                + " <a href=/a.html>again</a> <a href=\"{root}c.html#top\">C</a></body></html>";
            using (HttpListener host = Serve(page, out root))
            {
                // A page that can't be had is reported, and the dialog stays open with nothing added.
                Assert.Equal(DialogResult.Cancel, Import(new ImportHTMLSitemap(), "textBoxHtmlSitemap", "buttonImportHtmlSitemap", root + "missing"));
                Assert.Equal(1, m_MessageBoxes);
                Assert.Equal(0, sitemap.ItemCount);

                Assert.Equal(DialogResult.OK, Import(new ImportHTMLSitemap(), "textBoxHtmlSitemap", "buttonImportHtmlSitemap", root + "map/index.html"));
            }
            Assert.Equal(new[] { root + "a.html", root + "map/b.html", root + "c.html" }, Urls(sitemap));
            // The list view must show the new items.
            Assert.Equal(3, SiteMap.ListView.VirtualListSize);
            SiteMapItem item = sitemap.GetItem(1);
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 0), item.LastModified);
            Assert.Equal(3, item.ChangeFrequency);
            Assert.Equal(0.3f, item.Priority);
        }

        [Fact]
        public void RssAddsEachItemsLinkWithItsPublicationDate()
        {
            SiteMap sitemap = NewProject();
            string root;
            // Off-site links are kept here. The clock time is kept as written: the +0200 item
            // stays 11:30.
            string feed = "<?xml version=\"1.0\"?><rss version=\"2.0\"><channel><title>T</title><link>{root}</link>"
                + "<item><title>1</title><link>{root}one.html</link><pubDate>Mon, 01 Mar 2021 10:00:00 GMT</pubDate></item>"
                + "<item><title>2</title><link>{root}two.html</link><pubDate>Tue, 02 Mar 2021 11:30:00 +0200</pubDate></item>"
                + "<item><title>3</title><link>http://www.example.com/three.html</link><pubDate>Wed, 03 Mar 2021 12:00:00 GMT</pubDate></item>"
                + "</channel></rss>";
            using (HttpListener host = Serve(feed, out root))
            {
                Assert.Equal(DialogResult.OK, Import(new ImportRSSToSitemap(), "textBoxRss", "buttonImportRss", root + "feed.xml"));
            }
            Assert.Equal(new[] { root + "one.html", root + "two.html", "http://www.example.com/three.html" }, Urls(sitemap));
            Assert.Equal(new DateTime(2021, 3, 1, 10, 0, 0), sitemap.GetItem(0).LastModified);
            Assert.Equal(new DateTime(2021, 3, 2, 11, 30, 0), sitemap.GetItem(1).LastModified);
            Assert.Equal(new DateTime(2021, 3, 3, 12, 0, 0), sitemap.GetItem(2).LastModified);
            Assert.Equal(3, SiteMap.ListView.VirtualListSize);
        }

        [Fact]
        public void CsvAddsARowPerUrlInTheSitemapsValueFormsAndCountsTheRest()
        {
            SiteMap sitemap = NewProject();
            string file = Path.Combine(Path.GetTempPath(), "bd-import-" + Guid.NewGuid().ToString("N") + ".csv");
            // A header, a full row, a quoted URL alone and a row whose URL is invalid. Only that
            // last row counts as skipped.
            File.WriteAllLines(file, new[]
            {
                "url,lastmod,changefreq,priority",
                "http://www.example.com/full.html,2021-03-04T05:06:00+02:00,daily,0.8",
                "\"http://www.example.com/only.html\"",
                "not a url,2021-01-01,weekly,0.1",
            });
            try
            {
                Assert.Equal(DialogResult.OK, Import(new ImportCSVToSitemap(), "textBoxCsv", "buttonImportCsv", file));
            }
            finally
            {
                File.Delete(file);
            }
            Assert.Equal(new[] { "http://www.example.com/full.html", "http://www.example.com/only.html" }, Urls(sitemap));
            SiteMapItem full = sitemap.GetItem(0);
            Assert.Equal(new DateTime(2021, 3, 4, 5, 6, 0), full.LastModified);
            // "daily" maps to 2, and the +02:00 offset leaves 05:06 as written.
            Assert.Equal(2, full.ChangeFrequency);
            Assert.Equal(0.8f, full.Priority);
            SiteMapItem only = sitemap.GetItem(1);
            // A URL-only row takes the project defaults.
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 0), only.LastModified);
            Assert.Equal(3, only.ChangeFrequency);
            Assert.Equal(0.3f, only.Priority);
            Assert.Equal(1, m_MessageBoxes);
            Assert.Contains("1 rows were skipped", m_MessageText);
            Assert.Equal(2, SiteMap.ListView.VirtualListSize);
        }
    }
}
