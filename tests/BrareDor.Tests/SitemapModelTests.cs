using System;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BELVOVEX.NET;
using Xunit;

namespace BrareDor.Tests
{
    public class SitemapModelTests
    {
        /// <summary>
        /// The namespace expected on the urlset root.
        /// </summary>
        const string Ns = "http://www.sitemaps.org/schemas/sitemap/0.9";

        // A standard project as MainForm makes it: the list first, then the factory's sitemap.
        static SiteMap NewStandardSitemap(string exportDirectory)
        {
            SiteMap.Init(new ListView());
            SiteMap sitemap = new SiteMapFactory("sitemap", 0).InitSiteMap();
            sitemap.ExportDirectory = exportDirectory;
            return sitemap;
        }

        static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "bd-sitemap-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        static XmlDocument Load(string path)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // Files ending in ".gz" are decompressed while loading; others load as plain XML.
            if (path.EndsWith(".gz"))
            {
                using (GZipStream stream = new GZipStream(File.OpenRead(path), CompressionMode.Decompress))
                {
                    xmlDoc.Load(stream);
                }
            }
            else
            {
                xmlDoc.Load(path);
            }
            return xmlDoc;
        }

        [Fact]
        public void WrittenSitemapHoldsSetValuesOnlyAndReadsBack()
        {
            string folder = NewFolder();
            SiteMap sitemap = NewStandardSitemap(folder);
            // With this format, 2021-03-04 05:06 is written as "2021-03-04T05:06+02:00".
            sitemap.DateTimeFullFormat = "yyyy-MM-dd'T'HH:mm+02:00";
            SiteMapItem full = sitemap.CreateItem("http://www.example.com/a.html");
            full.LastModified = new DateTime(2021, 3, 4, 5, 6, 0);
            full.ChangeFrequency = 2;
            full.Priority = 0.8f;
            SiteMapItem partial = sitemap.CreateItem("http://www.example.com/b.html");
            partial.Priority = 0.3f;
            sitemap.CreateItem("http://www.example.com/c.html");

            StringCollection files = sitemap.GenerateSitemapXml();

            Assert.Equal(Path.Combine(folder, "sitemap.xml"), Assert.Single(files));
            XmlDocument xmlDoc = Load(files[0]);
            XmlNamespaceManager nsm = new XmlNamespaceManager(xmlDoc.NameTable);
            nsm.AddNamespace("s", Ns);
            Assert.Equal("urlset", xmlDoc.DocumentElement.LocalName);
            Assert.Equal(Ns, xmlDoc.DocumentElement.NamespaceURI);
            XmlNodeList urls = xmlDoc.SelectNodes("/s:urlset/s:url", nsm);
            Assert.Equal(3, urls.Count);
            Assert.Equal("http://www.example.com/a.html", urls[0].SelectSingleNode("s:loc", nsm).InnerText);
            Assert.Equal("2021-03-04T05:06+02:00", urls[0].SelectSingleNode("s:lastmod", nsm).InnerText);
            // Change frequency 2 is written as "daily".
            Assert.Equal("daily", urls[0].SelectSingleNode("s:changefreq", nsm).InnerText);
            Assert.Equal("0.8", urls[0].SelectSingleNode("s:priority", nsm).InnerText);
            // Unset values write no element: b has loc and priority (2 children), c only loc (1).
            Assert.Equal(2, urls[1].ChildNodes.Count);
            Assert.Equal(1, urls[2].ChildNodes.Count);

            SiteMap read = NewStandardSitemap(folder);
            // Loading the same document twice still gives 3 items, so URLs already present are not
            // added again.
            read.LoadSitemapXml(xmlDoc, true);
            read.LoadSitemapXml(xmlDoc, true);
            Assert.Equal(3, read.ItemCount);
            SiteMapItem a = read.GetItem(0);
            Assert.Equal(full.LastModified, a.LastModified);
            Assert.Equal(2, a.ChangeFrequency);
            Assert.Equal(0.8f, a.Priority);
            SiteMapItem b = read.GetItem(1);
            // Unset values read back as a null date, frequency -1 and priority -1f.
            Assert.Null(b.LastModified);
            Assert.Equal(-1, b.ChangeFrequency);
            Assert.Equal(0.3f, b.Priority);
            Assert.Equal(-1f, read.GetItem(2).Priority);
            // The display texts below are checked only after the language file is loaded and
            // applied. Columns 1 to 3 are date, frequency and priority; an unset date shows "".
            LangDic.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.lngp");
            LangDic.LanguageExt = "en";
            SiteMap.ApplyLanguage();
            Assert.Equal("daily", read.GetItemRealInfo(a, 2));
            Assert.Equal("", read.GetItemRealInfo(b, 1));
            Assert.Equal("0.3", read.GetItemRealInfo(b, 3));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ItemsOverUrlsCountGiveNumberedGZipFilesAndAPlainIndex()
        {
            string folder = NewFolder();
            // A stray file that CleanDirectory must remove.
            File.WriteAllText(Path.Combine(folder, "old.xml"), "");
            SiteMap sitemap = NewStandardSitemap(folder);
            // 5 items at 2 per file give three files holding 2, 2 and 1. Each is gzipped, and a
            // plain index is added.
            sitemap.UrlsCount = 2;
            sitemap.UseGZip = true;
            sitemap.CleanDirectory = true;
            sitemap.SitemapDestination = "http://www.example.com/maps";
            for (int i = 0; i < 5; i++)
            {
                sitemap.CreateItem("http://www.example.com/" + i);
            }

            sitemap.GenerateSitemapXml();

            Assert.Equal(new[] { "sitemap.xml.gz", "sitemap1.xml.gz", "sitemap2.xml.gz", "sitemapindex.xml" },
                Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(name => name, StringComparer.Ordinal));
            Assert.Equal(1, Load(Path.Combine(folder, "sitemap2.xml.gz")).GetElementsByTagName("url").Count);
            XmlDocument index = Load(Path.Combine(folder, "sitemapindex.xml"));
            Assert.Equal("sitemapindex", index.DocumentElement.Name);
            XmlNodeList locs = index.GetElementsByTagName("loc");
            Assert.Equal(3, locs.Count);
            // Index locations are SitemapDestination, "/" and the file name.
            Assert.Equal("http://www.example.com/maps/sitemap1.xml.gz", locs[1].InnerText);
            Assert.Equal(3, index.GetElementsByTagName("lastmod").Count);
            SiteMapFactory factory = sitemap.Factory;
            // The index is not detected as a standard sitemap, but a part file is.
            Assert.False(factory.DetectSitemapType(index));
            Assert.True(factory.DetectSitemapType(Load(Path.Combine(folder, "sitemap.xml.gz"))));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ProjectSettingsSurviveTheProjectFile()
        {
            // The export directory is saved with the project. The loaded sitemap ends up with it
            // even though it was built with "elsewhere".
            SiteMap sitemap = NewStandardSitemap("/tmp/export");
            sitemap.SitemapFileName = "map";
            sitemap.UrlsCount = 1000;
            sitemap.UseGZip = true;
            // A null date must survive as null, not as a default date.
            sitemap.LastModified = null;
            sitemap.Priority = 0.7f;
            sitemap.HTMLLinkColor = System.Drawing.Color.Red;
            StringCollection exceptions = new StringCollection();
            exceptions.Add("/private/");
            sitemap.Exceptions = exceptions;
            sitemap.ColumnsStatistic[2] = false;
            MemoryStream file = new MemoryStream();
            sitemap.SaveProjectSettings().Save(new BinaryWriter(file));

            SiteMap loaded = NewStandardSitemap("elsewhere");
            DataKey key = new DataKey();
            file.Position = 0;
            // The stream is rewound so the key is read from the bytes just written.
            key.Load(new BinaryReader(file), true);
            loaded.LoadProjectSettings(key);

            Assert.Equal("map", loaded.SitemapFileName);
            Assert.Equal("/tmp/export", loaded.ExportDirectory);
            Assert.Equal(1000, loaded.UrlsCount);
            Assert.True(loaded.UseGZip);
            Assert.Null(loaded.LastModified);
            Assert.Equal(0.7f, loaded.Priority);
            // Compared by ARGB, because Color equality also compares whether the colour is a named
            // one.
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), loaded.HTMLLinkColor.ToArgb());
            Assert.Equal("/private/", Assert.Single(loaded.Exceptions));
            Assert.False(loaded.ColumnsStatistic[2]);
            Assert.True(loaded.ProcessingAttributes["href"]);
        }

        [Fact]
        public void EachStandardColumnSortsBothWaysWithUnsetValuesFirstAscending()
        {
            SiteMap sitemap = NewStandardSitemap("x");
            SiteMapItem b = sitemap.CreateItem("http://b");
            b.LastModified = new DateTime(2020, 1, 1);
            b.ChangeFrequency = 6;
            b.Priority = 1f;
            SiteMapItem c = sitemap.CreateItem("http://c");
            SiteMapItem a = sitemap.CreateItem("http://a");
            a.LastModified = new DateTime(2019, 1, 1);
            a.ChangeFrequency = 0;
            a.Priority = 0.1f;
            // Column 0 sorts by URL: a, b, c. Columns 1 to 3 put c first, since it has nothing
            // set. a (2019, 0, 0.1) then comes before b (2020, 6, 1). Descending is the exact
            // reverse.
            SiteMapItem[][] ascending =
            {
                new[] { a, b, c },
                new[] { c, a, b },
                new[] { c, a, b },
                new[] { c, a, b },
            };

            for (int column = 0; column < 4; column++)
            {
                sitemap.Sort(column, true);
                Assert.Equal(ascending[column], new[] { sitemap.GetItem(0), sitemap.GetItem(1), sitemap.GetItem(2) });
                sitemap.Sort(column, false);
                // Reversed in place, so each row also serves as the descending expectation.
                Array.Reverse(ascending[column]);
                Assert.Equal(ascending[column], new[] { sitemap.GetItem(0), sitemap.GetItem(1), sitemap.GetItem(2) });
            }
        }

        [Fact]
        public void AddDialogAcceptsOnlyANewValidUrl()
        {
            SiteMap sitemap = NewStandardSitemap("x");
            sitemap.CreateItem("http://www.example.com/in-list");
            // IsEdit is static, so it is set before the control is made to keep other tests' state
            // from carrying over.
            StandardSitemapControl.IsEdit = false;
            StandardSitemapControl standard = new StandardSitemapControl();
            using (AddSitemapItemForm form = new AddSitemapItemForm())
            {
                form.SitemapItemTabControl.TabPages.Add("standard");
                form.SitemapItemTabControl.TabPages[0].Controls.Add(standard);
                // Shown modelessly, so DialogResult can be read after each click.
                form.Show();
                foreach (string url in new[] { "", "not a url", "http://www.example.com/in-list" })
                {
                    standard.URL = url;
                    ((Button)form.AcceptButton).PerformClick();
                    // An empty, malformed or already listed URL leaves the dialog open.
                    Assert.Equal(DialogResult.None, form.DialogResult);
                }
                standard.URL = "http://www.example.com/new";
                ((Button)form.AcceptButton).PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }
    }
}
