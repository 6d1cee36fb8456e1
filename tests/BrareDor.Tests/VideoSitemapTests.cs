using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BELVOVEX.NET;
using Xunit;

namespace BrareDor.Tests
{
    public class VideoSitemapTests
    {
        // A video project as MainForm makes it: the list first, then the factory's sitemap.
        static SitemapVideo NewVideoSitemap()
        {
            LangDic.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.lngp");
            LangDic.LanguageExt = "en";
            SiteMap.Init(new ListView());
            return (SitemapVideo)new SitemapFactoryVideo("googleVideo", 2).InitSiteMap();
        }

        static SitemapItemVideo.VideoUrlInfo AddVideo(SiteMapItem item, string contentLoc, int duration)
        {
            SitemapItemVideo.VideoUrlInfo video = new SitemapItemVideo.VideoUrlInfo();
            video.VideoContentLoc = contentLoc;
            video.VideoPlayerLoc = contentLoc + ".swf";
            video.VideoThumbnailLoc = contentLoc + ".jpg";
            video.VideoTitle = "Title of " + contentLoc;
            video.VideoDescription = "About " + contentLoc;
            video.VideoDuration = duration;
            ((SitemapItemVideo)item).VideoItemsList.Add(video);
            return video;
        }

        static string[] Videos(SiteMapItem item)
        {
            List<string> values = new List<string>();
            foreach (SitemapItemVideo.VideoUrlInfo v in ((SitemapItemVideo)item).VideoItemsList)
            {
                // One '|'-joined string per video lets a single array comparison cover every
                // listed field. Both sides go through this method, so the order only has to stay
                // the same here.
                values.Add(string.Join("|", v.VideoContentLoc, v.VideoPlayerLoc, v.VideoAllowEmbed, v.VideoThumbnailLoc, v.VideoTitle,
                    v.VideoDescription, v.VideoRating, v.VideoViewCount, v.VideoPublicationDate, v.VideoTag, v.VideoCategory,
                    v.VideoFamilyFriendly, v.VideoDuration, v.VideoExpirationDate, v.VideoRestriction, v.VideoPrice,
                    v.VideoGalleryLoc, v.VideoGalleryTitle, v.VideoUploader, v.VideoUploaderURL, v.VideoRequiresSubscription));
            }
            return values.ToArray();
        }

        [Fact]
        public void VideoProjectWritesVideoElementsReadsThemBackAndIsDetected()
        {
            // A GUID in "N" form gives a folder name no other run shares.
            string folder = Path.Combine(Path.GetTempPath(), "bd-video-" + Guid.NewGuid().ToString("N"));
            SitemapVideo sitemap = NewVideoSitemap();
            sitemap.ExportDirectory = folder;
            SiteMapItem a = sitemap.CreateItem("http://www.example.com/a.html");
            SitemapItemVideo.VideoUrlInfo first = AddVideo(a, "http://www.example.com/1.flv", 600);
            first.VideoAllowEmbed = true;
            first.VideoRating = 4.5f;
            first.VideoViewCount = 1234;
            first.VideoPublicationDate = new DateTime(2009, 11, 5);
            first.VideoExpirationDate = new DateTime(2020, 1, 31);
            // The trailing comma must not become an empty tag: the written XML holds exactly two
            // tag elements.
            first.VideoTag = "steak,grill,";
            first.VideoCategory = "Cooking";
            // By the setter test, 1 is what "No" maps to.
            first.VideoFamilyFriendly = 1;
            first.VideoRestriction = "US GB ";
            // The currency is taken from the text after the amount and written as the price's
            // currency attribute.
            first.VideoPrice = "1.99 EUR";
            first.VideoGalleryLoc = "http://www.example.com/gallery";
            first.VideoGalleryTitle = "Grilling";
            first.VideoUploader = "Griller";
            first.VideoUploaderURL = "http://www.example.com/griller";
            first.VideoRequiresSubscription = 0;
            // A content segment whose URL holds a comma, added in the segment editor, saved, and
            // opened and saved again unchanged.
            SetVideoContentSegmentDialog added = new SetVideoContentSegmentDialog();
            added.Show();
            added.Controls.Find("textBox", true)[0].Text = "http://www.example.com/s?p=1,2";
            ((NumericUpDown)added.Controls.Find("numericUpDown", true)[0]).Value = 30;
            ((Button)added.Controls.Find("buttonAdd", true)[0]).PerformClick();
            ((Button)added.Controls.Find("buttonOK", true)[0]).PerformClick();
            SetVideoContentSegmentDialog reopened = new SetVideoContentSegmentDialog();
            // The value is assigned before Show, and the list is read right after showing, so the
            // saved segment must be listed by then.
            reopened.InputValue = added.OutputValue;
            reopened.Show();
            // The comma inside the URL must not split it into two entries.
            Assert.Equal("http://www.example.com/s?p=1,2", ((ListView)reopened.Controls.Find("listView", true)[0]).Items[0].Text);
            ((Button)reopened.Controls.Find("buttonOK", true)[0]).PerformClick();
            Assert.Equal(added.OutputValue, reopened.OutputValue);
            first.VideoContentSegmentLoc = reopened.OutputValue;
            AddVideo(a, "http://www.example.com/2.flv", 30);
            SiteMapItem b = sitemap.CreateItem("http://www.example.com/b.html");
            AddVideo(b, "http://www.example.com/3.flv", 45).VideoRequiresSubscription = 1;

            XmlDocument xmlDoc = new XmlDocument();
            // Three videos fit into a single file. The result is its path, which is why the folder
            // can be deleted right after loading.
            xmlDoc.Load((string)Assert.Single(sitemap.GenerateSitemapXml()));
            Directory.Delete(folder, true);
            XmlNamespaceManager ns = new XmlNamespaceManager(xmlDoc.NameTable);
            ns.AddNamespace("s", SiteMap.SitemapNamespace);
            ns.AddNamespace("video", "http://www.google.com/schemas/sitemap-video/1.1");
            // Three videos across two url elements: two under a.html and one under b.html.
            Assert.Equal(3, xmlDoc.SelectNodes("//video:video", ns).Count);
            // url[1]/video[1] is the first video of a.html, so its allow_embed must read "yes".
            XmlElement player = (XmlElement)xmlDoc.SelectSingleNode("//s:url[1]/video:video[1]/video:player_loc", ns);
            Assert.Equal("yes", player.GetAttribute("allow_embed"));
            Assert.Equal(2, xmlDoc.SelectNodes("//s:url[1]/video:video[1]/video:tag", ns).Count);
            Assert.Equal("EUR", ((XmlElement)xmlDoc.SelectSingleNode("//video:price", ns)).GetAttribute("currency"));
            // Only the first video has a segment, and the text keeps its comma. The duration of 30
            // comes from the editor's number box.
            XmlElement segment = (XmlElement)Assert.Single(xmlDoc.SelectNodes("//video:content_segment_loc", ns).Cast<XmlNode>());
            Assert.Equal("http://www.example.com/s?p=1,2", segment.InnerText);
            Assert.Equal("30", segment.GetAttribute("duration"));
            Assert.True(sitemap.Factory.DetectSitemapType(xmlDoc));
            XmlDocument standard = new XmlDocument();
            // This file uses the same sitemap namespace, so detection has to rest on the video
            // elements, not on the namespace alone.
            standard.LoadXml("<urlset xmlns=\"http://www.sitemaps.org/schemas/sitemap/0.9\"><url><loc>http://www.example.com/</loc></url></urlset>");
            Assert.False(sitemap.Factory.DetectSitemapType(standard));

            SitemapVideo read = NewVideoSitemap();
            read.LoadSitemapXml(xmlDoc, true);
            Assert.Equal(2, read.ItemCount);
            // Every field listed by Videos must survive writing and reading back.
            Assert.Equal(Videos(a), Videos(read.GetItem(0)));
            Assert.Equal(Videos(b), Videos(read.GetItem(1)));
            // Column 1 shows the item's video count and column 2 its first video's content
            // location.
            Assert.Equal("2", read.GetItem(0).GetInfo(1));
            Assert.Equal("http://www.example.com/1.flv", read.GetItem(0).GetInfo(2));

            // The project file and the item editor (Edit in the list) keep each item's videos.
            Assert.Equal(Videos(a), Videos(NewVideoSitemap().LoadItem(sitemap.SaveItem(a))));
            SiteMapItem edited = sitemap.CreateItem("http://www.example.com/c.html");
            // The item goes into the editor controls and back out into a different item, the path
            // taken by Edit in the list.
            sitemap.AddSitemapItemPropertiesToControl(a);
            sitemap.SetSitemapItemPropertiesFromContorl(edited);
            Assert.Equal(Videos(a), Videos(edited));
        }

        [Fact]
        public void SortingByDurationAndByVideoCountFollowsTheFirstVideo()
        {
            SitemapVideo sitemap = NewVideoSitemap();
            SiteMapItem none = sitemap.CreateItem("http://www.example.com/none.html");
            SiteMapItem two = sitemap.CreateItem("http://www.example.com/two.html");
            AddVideo(two, "http://www.example.com/1.flv", 120);
            AddVideo(two, "http://www.example.com/2.flv", 5);
            SiteMapItem one = sitemap.CreateItem("http://www.example.com/one.html");
            AddVideo(one, "http://www.example.com/3.flv", 30);

            // Ascending by duration uses the first video: none (no video), one (30), two (120). If
            // the minimum were used, two would rank first with its 5.
            sitemap.Sort(sitemap.Columns.IndexOf("Duration"), true);
            Assert.Equal(new[] { none, one, two }, new[] { sitemap.GetItem(0), sitemap.GetItem(1), sitemap.GetItem(2) });
            // Descending on this column orders by video count: two (2), one (1), none (0).
            sitemap.Sort(sitemap.Columns.IndexOf("ImageCount"), false);
            Assert.Equal(new[] { two, one, none }, new[] { sitemap.GetItem(0), sitemap.GetItem(1), sitemap.GetItem(2) });

            // Every column sorts, shows its cell and opens its context menu over two selected rows.
            ListView list = SiteMap.ListView;
            // BuildMenu fills the list's context menu, so one must exist, and CreateControl gives
            // the list its handle before rows are selected.
            list.ContextMenuStrip = new ContextMenuStrip();
            list.CreateControl();
            sitemap.InitListView();
            list.Items.Add("0").Selected = true;
            list.Items.Add("1").Selected = true;
            for (int column = 0; column < sitemap.Columns.Count; column++)
            {
                sitemap.Sort(column, false);
                sitemap.Sort(column, true);
                Assert.NotNull(sitemap.GetItem(1).GetInfo(column));
                // Each column's menu is built on an empty strip.
                list.ContextMenuStrip.Items.Clear();
                sitemap.BuildMenu(column);
            }
            // The Title column shows the first video's title as AddVideo derived it.
            Assert.Equal("Title of http://www.example.com/3.flv", one.GetInfo(sitemap.Columns.IndexOf("Title")));
        }

        [Fact]
        public void ValueSettersConvertTheirTextAndRefuseBadValues()
        {
            // Called only to set up the language and list; the sitemap itself is not needed.
            NewVideoSitemap();
            SitemapItemVideo item = new SitemapItemVideo("http://www.example.com/");

            // Surrounding spaces are trimmed. "10 min" is refused and leaves 600 in place.
            Assert.True(new VideoDurationValueSeter().SetValue(item, " 600 "));
            Assert.False(new VideoDurationValueSeter().SetValue(item, "10 min"));
            Assert.Equal(600, item.Duration);

            Assert.True(new VideoExpirationDateValueSeter().SetValue(item, "2009-11-05T19:20:30+08:00"));
            Assert.False(new VideoExpirationDateValueSeter().SetValue(item, "tomorrow"));
            // The +08:00 offset is dropped: the stored time is the clock time as written, not
            // converted.
            Assert.Equal(new DateTime(2009, 11, 5, 19, 20, 30), item.ExpirationDate);

            // Matching ignores case ("No", "yes"). "No" stores 1, "yes" stores 0, and "maybe" is
            // refused, leaving 0.
            Assert.True(new VideoFamilyFriendlyValueSeter().SetValue(item, "No"));
            Assert.Equal(1, item.FamilyFriendly);
            Assert.True(new VideoFamilyFriendlyValueSeter().SetValue(item, "yes"));
            Assert.False(new VideoFamilyFriendlyValueSeter().SetValue(item, "maybe"));
            Assert.Equal(0, item.FamilyFriendly);

            Assert.True(new VideoAllowEmbedValueSeter().SetValue(item, "yes"));
            // Only yes and no are taken; "1" is refused and AllowEmbed stays true.
            Assert.False(new VideoAllowEmbedValueSeter().SetValue(item, "1"));
            Assert.True(item.AllowEmbed);
            Assert.True(new VideoAllowEmbedValueSeter().SetValue(item, "no"));
            Assert.False(item.AllowEmbed);
            // All setters wrote to the one video entry and none added another.
            Assert.Single(item.VideoItemsList);
        }

        // The video host as the program's proxy option reaches it: a loopback proxy that answers
        // every request with the watch page and records the addresses asked for.
        sealed class VideoHostStandIn : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system pick a free port; Address reads back the one actually bound.
            /// </summary>
            readonly TcpListener m_Listener = new TcpListener(IPAddress.Loopback, 0);
            readonly string m_Page;
            public readonly List<string> Requests = new List<string>();

            public VideoHostStandIn(string page)
            {
                m_Page = page;
                m_Listener.Start();
                // A background thread does not keep the test process alive after the run.
                new Thread(Serve) { IsBackground = true }.Start();
            }

            public Uri Address
            {
                get { return new Uri("http://127.0.0.1:" + ((IPEndPoint)m_Listener.LocalEndpoint).Port + "/"); }
            }

            void Serve()
            {
                try
                {
                    while (true)
                    {
                        using (TcpClient client = m_Listener.AcceptTcpClient())
                        {
                            StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                            string requestLine = reader.ReadLine();
                            // Headers are skipped up to the blank line that ends them. Requests
                            // here have no body.
                            while (!string.IsNullOrEmpty(reader.ReadLine()))
                            {
                            }
                            lock (Requests)
                            {
                                // Through a proxy the request line carries the absolute URL, so
                                // the second field is the full address asked for.
                                Requests.Add(requestLine.Split(' ')[1]);
                            }
                            byte[] body = Encoding.UTF8.GetBytes(m_Page);
                            // Content-Length with Connection: close tells the client where the
                            // page ends. Every request gets the same page.
                            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Type: text/html; charset=utf-8\r\nContent-Length: "
                                + body.Length + "\r\nConnection: close\r\n\r\n");
                            client.GetStream().Write(head, 0, head.Length);
                            client.GetStream().Write(body, 0, body.Length);
                        }
                    }
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }

            public void Dispose()
            {
                // Stopping makes AcceptTcpClient throw, and the catch blocks end the serving
                // thread quietly.
                m_Listener.Stop();
            }
        }

        [Fact]
        public void CrawledPageGetsItsEmbeddedVideoWithTheDetailsOfItsWatchPage()
        {
            // The player URL sits in script with escaped quotes, yet must come out unescaped. The
            // <br> must become "\r\n", "1,234" the number 1234, and the tag links "steak,grill,",
            // with the same trailing comma as typed tags.
            string watchPage = "<html><script>var p = '<embed src=\\\"http://www.youtube.com/player.swf\\\" />';</script>"
                + "<span id=\"eow-title\" class=\"watch-title\" title=\"Grilling steak\">Grilling steak</span>"
                + "<p id=\"eow-description\" >Line one<br>Line two</p>"
                + "<strong class=\"watch-view-count\">1,234</strong>"
                + "<span id=\"eow-date\" class=\"watch-video-date\">Nov 5, 2009</span>"
                + "<p><a href=\"/videos?c=26\">Howto</a></p>"
                + "<ul><li><a href=\"/results?search_query=steak\">steak</a></li><li><a href=\"/results?search_query=grill\">grill</a></li></ul></html>";
            // Only the first embed yields a video; the second one's src must be ignored. The
            // content location keeps "&hl=en".
            string page = "<html><body><embed src=\"http://www.youtube.com/v/AbC123&hl=en\" type=\"application/x-shockwave-flash\" width=\"425\" height=\"344\">"
                + "<embed src=\"http://www.example.com/other.swf\" width=\"1\"></body></html>";
            // The default proxy is process-wide, so it is put back in finally.
            IWebProxy oldProxy = WebRequest.DefaultWebProxy;
            using (VideoHostStandIn host = new VideoHostStandIn(watchPage))
            {
                WebRequest.DefaultWebProxy = new WebProxy(host.Address);
                try
                {
                    SitemapVideo sitemap = NewVideoSitemap();
                    SitemapItemVideo item = (SitemapItemVideo)sitemap.CreateCheckedItem("http://www.example.com/a.html", page, "http://www.example.com/");
                    SitemapItemVideo again = (SitemapItemVideo)sitemap.CreateCheckedItem("http://www.example.com/b.html", page, "http://www.example.com/");

                    Assert.NotEmpty(host.Requests);
                    // The watch address is built from the id after "/v/", which ends at '&'.
                    Assert.All(host.Requests, request => Assert.Equal("http://www.youtube.com/watch?v=AbC123", request));
                    SitemapItemVideo.VideoUrlInfo video = Assert.Single(item.VideoItemsList);
                    Assert.Equal("http://www.youtube.com/v/AbC123&hl=en", video.VideoContentLoc);
                    Assert.Equal("http://www.youtube.com/player.swf", video.VideoPlayerLoc);
                    Assert.Equal("Grilling steak", video.VideoTitle);
                    Assert.Equal("Line one\r\nLine two", video.VideoDescription);
                    Assert.Equal(1234, video.VideoViewCount);
                    Assert.Equal(new DateTime(2009, 11, 5), video.VideoPublicationDate);
                    Assert.Equal("Howto", video.VideoCategory);
                    Assert.Equal("steak,grill,", video.VideoTag);
                    // A video is listed under the first page that embeds it only.
                    Assert.Empty(again.VideoItemsList);
                }
                finally
                {
                    WebRequest.DefaultWebProxy = oldProxy;
                }
            }
        }
    }
}
