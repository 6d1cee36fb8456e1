/*
 * Tests for the image sitemap project. They cover writing image elements to XML, recognising that
 * XML, reading it back and keeping images in the project file. They also crawl pages from a local
 * HttpListener so that each page's images are attached to its item, and they check how
 * ImageInfoClass resolves and parses single img tags. Each test builds fresh shared state through
 * NewImageSitemap. The crawl test also checks the toolbar button and the Tools menu item that the
 * factory's PreInit adds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using BELVOVEX.NET;
using Xunit;

namespace BrareDor.Tests
{
    public class ImageSitemapTests
    {
        // An image project as MainForm makes it: the list first, then the factory's sitemap.
        static SitemapImage NewImageSitemap()
        {
            LangDic.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.lngp");
            LangDic.LanguageExt = "en";
            SiteMap.Init(new ListView());
            // SiteMap.Init runs first because the list view is static and the factory's sitemap is
            // built after it.
            return (SitemapImage)new SitemapFactoryImage("googleImage", 6).InitSiteMap();
        }

        /// <summary>
        /// The five lists are parallel: index i in each of them describes the same image, so every
        /// field is added even when it is empty.
        /// </summary>
        static void AddImage(SiteMapItem item, string loc, string caption, string geoLocation, string title, string license)
        {
            SitemapItemImage image = (SitemapItemImage)item;
            image.ImageLoc.Add(loc);
            image.ImageCaption.Add(caption);
            image.ImageGeoLocation.Add(geoLocation);
            image.ImageTitle.Add(title);
            image.ImageLicense.Add(license);
        }

        static string[] Images(SiteMapItem item)
        {
            SitemapItemImage image = (SitemapItemImage)item;
            List<string> values = new List<string>();
            for (int i = 0; i < image.ImageLoc.Count; i++)
            {
                // Fields are joined with "|", so an image with only a location reads as "loc||||".
                values.Add(string.Join("|", image.ImageLoc[i], image.ImageCaption[i], image.ImageGeoLocation[i], image.ImageTitle[i], image.ImageLicense[i]));
            }
            return values.ToArray();
        }

        [Fact]
        public void ImageProjectWritesImageElementsReadsThemBackAndIsDetected()
        {
            // Export goes to a unique temp folder that is deleted once the XML is loaded.
            string folder = Path.Combine(Path.GetTempPath(), "bd-image-" + Guid.NewGuid().ToString("N"));
            SitemapImage sitemap = NewImageSitemap();
            sitemap.ExportDirectory = folder;
            SiteMapItem a = sitemap.CreateItem("http://www.example.com/a.html");
            AddImage(a, "http://www.example.com/1.jpg", "Red car", "Paris, France", "Car", "http://www.example.com/licence");
            AddImage(a, "http://www.example.com/2.png", "Blue car", "Lyon", "Other car", "http://www.example.com/licence");
            // Case sensitivity is switched on before B.html is created; the later assertion
            // expects the capital B to survive in the written loc.
            sitemap.UrlCaseSensitive = true;
            SiteMapItem b = sitemap.CreateItem("http://www.example.com/B.html");
            AddImage(b, "http://www.example.com/3.gif", "", "", "", "");
            AddImage(b, "http://www.example.com/4.gif", "Bike", "Nice", "A bike", "http://www.example.com/free");

            XmlDocument xmlDoc = new XmlDocument();
            // Assert.Single requires exactly one generated file and returns its path for loading.
            xmlDoc.Load((string)Assert.Single(sitemap.GenerateSitemapXml()));
            Directory.Delete(folder, true);
            // Four image elements in the image namespace, two for each page.
            Assert.Equal(4, xmlDoc.GetElementsByTagName("image", "http://www.google.com/schemas/sitemap-image/1.1").Count);
            Assert.Equal("http://www.example.com/B.html", xmlDoc.GetElementsByTagName("loc", SiteMap.SitemapNamespace)[1].InnerText);
            // The factory recognises its own image XML and rejects a plain urlset without images.
            Assert.True(sitemap.Factory.DetectSitemapType(xmlDoc));
            XmlDocument standard = new XmlDocument();
            standard.LoadXml("<urlset xmlns=\"http://www.sitemaps.org/schemas/sitemap/0.9\"><url><loc>http://www.example.com/</loc></url></urlset>");
            Assert.False(sitemap.Factory.DetectSitemapType(standard));

            SitemapImage read = NewImageSitemap();
            read.LoadSitemapXml(xmlDoc, true);
            Assert.Equal(2, read.ItemCount);
            Assert.Equal(Images(a), Images(read.GetItem(0)));
            Assert.Equal(Images(b), Images(read.GetItem(1)));
            // Per these assertions, GetInfo(1) gives the image count as text and GetInfo(2) gives
            // the first image's location.
            Assert.Equal("2", read.GetItem(0).GetInfo(1));
            Assert.Equal("http://www.example.com/1.jpg", read.GetItem(0).GetInfo(2));

            // The project file keeps the images of each item.
            SitemapImage project = NewImageSitemap();
            // Saving an item to the project format and loading it back keeps all five image
            // fields.
            Assert.Equal(Images(a), Images(project.LoadItem(sitemap.SaveItem(a))));
        }

        static void Serve(HttpListener listener, Dictionary<string, string> pages)
        {
            while (listener.IsListening)
            {
                try
                {
                    HttpListenerContext context = listener.GetContext();
                    string page;
                    // When the path is not in the map, page stays null, the body is empty and the
                    // status is 404.
                    byte[] data = Encoding.UTF8.GetBytes(pages.TryGetValue(context.Request.Url.AbsolutePath, out page) ? page : "");
                    context.Response.StatusCode = page != null ? 200 : 404;
                    context.Response.ContentType = "text/html; charset=utf-8";
                    context.Response.OutputStream.Write(data, 0, data.Length);
                    context.Response.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        [Fact]
        public void AddImagesCrawlPutsEachPagesImagesOnItsItem()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            // Only the probe's free port is kept; the probe is stopped so that the HttpListener
            // can take it.
            string root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            Dictionary<string, string> pages = new Dictionary<string, string>();
            // Relative "pic.png" resolves under /site/, "/img/b.jpg" resolves from the root, and
            // the absolute c.gif is kept. Upper-case IMG and SRC with single quotes are found too.
            // skip.bmp and page.html do not appear among the expected images.
            pages["/site/a.html"] = "<html><body><img src=\"pic.png\" alt=\"A picture\"><IMG SRC='/img/b.jpg' title='Bee'>"
                + "<img src=\"" + root + "c.gif\"><img src=\"skip.bmp\"><img src=\"page.html\"></body></html>";
            // b.html is cut off inside an img tag, with text after it.
            pages["/site/b.html"] = "<html><body><img src=\"../e.jpeg\"><img src=../e.jpeg><p><img src=\"cut.png\" alt=\"The rest of this page"
                + " is missing because the server stopped sending it before the tag was closed";
            pages["/site/d.html"] = "<html><body><img src=\"d.png\"></body></html>";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(root);
            listener.Start();
            // The serving thread ends after listener.Stop, because GetContext then throws and
            // IsListening turns false.
            new Thread(() => Serve(listener, pages)).Start();

            SitemapImage sitemap = NewImageSitemap();
            // Images without alt get this caption: b.jpg and c.gif carry it, while pic.png keeps
            // its alt "A picture" and b.jpg's title "Bee" goes to the title field.
            sitemap.ImageCaption = "Default caption";
            SiteMapItem a = sitemap.CreateItem(root + "site/a.html");
            SiteMapItem b = sitemap.CreateItem(root + "site/b.html");
            sitemap.CreateItem(root + "site/missing.html");
            SiteMapItem d = sitemap.CreateItem(root + "site/d.html");
            // The main window gets the command as a toolbar button and a Tools item, with the
            // embedded placeholder images.
            ToolStrip toolStrip = new ToolStrip();
            // Eight placeholder buttons, so the assertions expect the factory's button at index 8
            // and its menu entry after the one existing item.
            for (int i = 0; i < 8; i++)
            {
                toolStrip.Items.Add(new ToolStripButton());
            }
            ToolStripMenuItem tools = new ToolStripMenuItem();
            tools.DropDownItems.Add(new ToolStripMenuItem());
            sitemap.Factory.PreInit(toolStrip, tools);
            Assert.Equal("buttonAddImageToSitemap", toolStrip.Items[8].Name);
            Assert.Equal(32, toolStrip.Items[8].Image.Width);
            Assert.Equal("toolStripAddImageToSitemap", tools.DropDownItems[1].Name);

            AddingImageToSitemapForm form = new AddingImageToSitemapForm();
            form.Show();
            // A page is crawled only when it passes both filters; the exclude list's trailing
            // comma leaves no term that matches every page.
            form.Controls.Find("textBoxImageInclude", true)[0].Text = "/site/";
            // "d.html," leaves d.html uncrawled, so d gets no images even though its page has
            // d.png.
            form.Controls.Find("textBoxImageExclude", true)[0].Text = "d.html,";
            // The crawl starts by invoking the private click handler directly.
            typeof(AddingImageToSitemapForm).GetMethod("OnClickStartCrawling", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { null, EventArgs.Empty });
            PropertyInfo working = typeof(AddingImageToSitemapForm).GetProperty("IsWorking", BindingFlags.Instance | BindingFlags.NonPublic);
            DateTime end = DateTime.Now.AddSeconds(30);
            // IsWorking is polled for at most 30 seconds while messages are pumped.
            while ((bool)working.GetValue(form) && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            listener.Stop();

            Assert.False((bool)working.GetValue(form));
            // The count covers all four items, including missing.html, whose page answers 404.
            Assert.Equal("Items count: 4", form.Controls.Find("labelItemsCount", true)[0].Text);
            Assert.True(form.Controls.Find("buttonClose", true)[0].Enabled);
            Assert.Equal(new[] { root + "site/pic.png|A picture|||", root + "img/b.jpg|Default caption||Bee|", root + "c.gif|Default caption|||" },
                Images(a));
            Assert.Equal(new[] { root + "e.jpeg|Default caption|||" }, Images(b));
            Assert.Empty(Images(d));

            // The crawler's own reading of the cut-off page ends too.
            SiteMapItem crawled = null;
            // Reading the cut-off page runs on a task with a 10 second limit; the result must also
            // be a real item.
            Assert.True(Task.Run(() => crawled = sitemap.CreateCheckedItem(root + "site/copy.html", pages["/site/b.html"], "")).Wait(10000));
            Assert.NotNull(crawled);
        }
        static string Source(string tag, string html)
        {
            // Source returns the resolved Scr of one tag against a fixed page URL whose query
            // string does not appear in the results. The remaining arguments are the same for
            // every call.
            return new ImageInfoClass(tag, html, "http://127.0.0.1/dir/page.html?x=1", false, false, false, "", false, "", false).Scr;
        }

        [Fact]
        public void ImageSourcesAreJoinedWithThePageOrItsBase()
        {
            // Examples: "a.png" joins the page's directory, "/img/b.png" the host, "../c.png"
            // climbs above dir, an absolute URL is kept, and a base href replaces the page as the
            // starting point.
            Assert.Equal("http://127.0.0.1/dir/a.png", Source("<img src=\"a.png\">", ""));
            Assert.Equal("http://127.0.0.1/img/b.png", Source("<img src='/img/b.png'>", ""));
            Assert.Equal("http://127.0.0.1/c.png", Source("<img src=../c.png>", ""));
            Assert.Equal("http://cdn.example/d.png", Source("<img src=\"http://cdn.example/d.png\">", ""));
            Assert.Equal("http://127.0.0.1/base/e.png", Source("<img src=\"e.png\">", "<head><base href=\"http://127.0.0.1/base/\"></head>"));
        }

        [Fact]
        public void ImageTagGivesExtensionAndAttributes()
        {
            // "x.JPG?v=2" gives ".jpg", lower case and without the query. align=left gives 1 and
            // width "120px" gives 120; the missing title and height give "" and 0.
            ImageInfoClass info = new ImageInfoClass("<img class=\"thumb\" src=\"x.JPG?v=2\" alt=\"A car\" align=left width=\"120px\">", "",
                "http://127.0.0.1/page.html", false, false, false, "", false, "", false);
            Assert.Equal(".jpg", info.Extension);
            Assert.Equal("A car", info.Alt);
            Assert.Equal("thumb", info.Class);
            Assert.Equal("", info.Title);
            Assert.Equal(1, info.Align);
            Assert.Equal(120, info.Width);
            Assert.Equal(0, info.Height);
            // The dot in the page's folder "a.b" does not count, so a source path without an
            // extension gives an empty Extension.
            Assert.Equal("", new ImageInfoClass("<img src=\"/pics/noext\">", "", "http://127.0.0.1/a.b/page.html", false, false, false, "", false, "", false).Extension);
        }
    }
}
