/*
 * Round-trip tests for the four typed sitemap kinds. Each one builds a sitemap through its factory
 * and fills items from the factory's item control or directly. It then writes the XML to a fresh
 * temp folder, checks the typed elements by namespace, loads the file into a new sitemap, compares
 * item values and checks type detection. The other tests cover sorting, info text and context
 * menus for every column, the value setters that parse typed input, and saving and loading single
 * items as project keys. NewSitemap keeps the needed order: the static SiteMap.Init before the
 * factory's InitSiteMap.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using BELVOVEX.NET;
using Xunit;

namespace BrareDor.Tests
{
    public class TypedSitemapTests
    {
        /// <summary>
        /// The typed extension elements are looked up in these namespaces; the standard elements
        /// such as loc use SiteMap.SitemapNamespace instead.
        /// </summary>
        const string NewsNs = "http://www.google.com/schemas/sitemap-news/0.9";
        const string CodeNs = "http://www.google.com/codesearch/schemas/sitemap/1.0";
        const string GeoNs = "http://www.google.com/geo/schemas/sitemap/1.0";
        const string MobileNs = "http://www.google.com/schemas/sitemap-mobile/1.0";

        // A project as MainForm makes it: the list first, then the factory's sitemap.
        static SiteMap NewSitemap(SiteMapFactory factory, string folder)
        {
            // Each call passes a fresh ListView. The column test reads it back through the static
            // SiteMap.ListView to attach a menu.
            SiteMap.Init(new ListView());
            SiteMap sitemap = factory.InitSiteMap();
            sitemap.ExportDirectory = folder;
            // A fixed offset makes written dates predictable. The news test expects 14:30 on
            // 2008-12-23 to appear as "2008-12-23T14:30+02:00".
            sitemap.DateTimeFullFormat = "yyyy-MM-dd'T'HH:mm+02:00";
            return sitemap;
        }

        static string NewFolder()
        {
            // The "N" format gives the GUID as 32 hex digits without hyphens, so each test gets
            // its own folder.
            string folder = Path.Combine(Path.GetTempPath(), "bd-typed-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        // Writes the sitemap and loads the file it wrote.
        static XmlDocument Write(SiteMap sitemap)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // Assert.Single fails unless GenerateSitemapXml returned exactly one path, and returns
            // that path for loading.
            xmlDoc.Load((string)Assert.Single(sitemap.GenerateSitemapXml()));
            return xmlDoc;
        }

        // MainForm's order: the typed factories first, the standard one last.
        static string DetectedType(XmlDocument xmlDoc)
        {
            // The first factory whose DetectSitemapType returns true decides the answer, so the
            // result depends on this order; null means none matched.
            SiteMapFactory[] factories = { new SitemapFactoryNews("googleNews", 1), new SitemapFactoryCodeSearch("googleCodeSearch", 3),
                new SitemapFactoryGeo("googleGeo", 4), new SitemapFactoryMobile("googleMobile", 5), new SiteMapFactory("sitemap", 0) };
            foreach (SiteMapFactory factory in factories)
                if (factory.DetectSitemapType(xmlDoc))
                    return factory.ID;
            return null;
        }

        static string Text(XmlDocument xmlDoc, string ns, string name, int index)
        {
            // XmlNodeList's indexer returns null past the end instead of throwing, so a missing
            // element makes Text return null.
            XmlNode node = xmlDoc.GetElementsByTagName(name, ns)[index];
            return node == null ? null : node.InnerText;
        }

        [Fact]
        public void NewsItemsAreWrittenReadBackAndRecognised()
        {
            string folder = NewFolder();
            SitemapFactoryNews factory = new SitemapFactoryNews("googleNews", 1);
            SiteMap sitemap = NewSitemap(factory, folder);
            // This keeps "News/A.html" as typed. The code search test leaves it unset and expects
            // its loc written in lower case.
            sitemap.UrlCaseSensitive = true;
            // The factory's item control holds editor values. SetSitemapItemPropertiesFromContorl
            // copies them onto the item created just before.
            GoogleNewsSitemapControl control = (GoogleNewsSitemapControl)factory.SitemapItemControl;
            SiteMapItem first = sitemap.CreateItem("http://www.example.com/News/A.html");
            control.NewsName.Text = "The Example Times";
            // The language is entered as a display name with the code in brackets, and the written
            // element holds only "en".
            control.NewsLanguage.Text = "English (en)";
            // Access 1 is expected to be written as "Registration" and read back as 1.
            control.NewsAccessValue = 1;
            control.NewsGenresValue = "PressRelease, Blog";
            control.NewsTitle.Text = "Companies A, B in Merger Talks";
            control.PublicationDate = new DateTime(2008, 12, 23, 14, 30, 0);
            control.NewsStockTickers.Text = "NASDAQ:A, NASDAQ:B";
            control.NewsKeywords.Text = "business, merger";
            sitemap.SetSitemapItemPropertiesFromContorl(first);
            // The second item starts from the settings and then overrides them. Access -1 and null
            // Genres write no access or genres element, so only one of each is counted below.
            SitemapItemNews second = (SitemapItemNews)sitemap.CreateItem("http://www.example.com/News/B.html");
            sitemap.SetSitemapItemPropertiesFromSettings(second);
            second.PublicationName = "Daily";
            second.PublicationLanguage = "de";
            second.Access = -1;
            second.Genres = null;
            second.NewsTitle = "B";
            second.PublicationDate = new DateTime(2009, 1, 2, 3, 4, 0);

            XmlDocument xmlDoc = Write(sitemap);

            Assert.Equal("http://www.example.com/News/A.html", Text(xmlDoc, SiteMap.SitemapNamespace, "loc", 0));
            Assert.Equal(2, xmlDoc.GetElementsByTagName("news", NewsNs).Count);
            Assert.Equal("en", Text(xmlDoc, NewsNs, "language", 0));
            Assert.Equal("Registration", Text(xmlDoc, NewsNs, "access", 0));
            Assert.Equal(1, xmlDoc.GetElementsByTagName("access", NewsNs).Count);
            Assert.Equal(1, xmlDoc.GetElementsByTagName("genres", NewsNs).Count);
            Assert.Equal("2008-12-23T14:30+02:00", Text(xmlDoc, NewsNs, "publication_date", 0));
            Assert.Equal("NASDAQ:A, NASDAQ:B", Text(xmlDoc, NewsNs, "stock_tickers", 0));

            // The file is read into a fresh sitemap from the same factory, so every value checked
            // must have come from the XML.
            SiteMap read = NewSitemap(factory, folder);
            read.UrlCaseSensitive = true;
            read.LoadSitemapXml(xmlDoc, true);
            SitemapItemNews a = (SitemapItemNews)read.GetItem(0);
            Assert.Equal("http://www.example.com/News/A.html", a.Url);
            Assert.Equal("The Example Times", a.PublicationName);
            Assert.Equal("en", a.PublicationLanguage);
            Assert.Equal(1, a.Access);
            Assert.Equal("PressRelease, Blog", a.Genres);
            Assert.Equal("Companies A, B in Merger Talks", a.NewsTitle);
            // The read date equals the entered local time; the +02:00 written with it does not
            // shift the value.
            Assert.Equal(new DateTime(2008, 12, 23, 14, 30, 0), a.PublicationDate);
            Assert.Equal("NASDAQ:A, NASDAQ:B", a.StockTickers);
            Assert.Equal("business, merger", a.Keywords);
            SitemapItemNews b = (SitemapItemNews)read.GetItem(1);
            Assert.Equal("Daily", b.PublicationName);
            Assert.Equal("de", b.PublicationLanguage);
            // No access element was written for this item, yet it reads back as -1.
            Assert.Equal(-1, b.Access);
            Assert.Equal(new DateTime(2009, 1, 2, 3, 4, 0), b.PublicationDate);
            Assert.Equal("googleNews", DetectedType(xmlDoc));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void CodeSearchItemsAreWrittenReadBackAndRecognised()
        {
            string folder = NewFolder();
            SitemapFactoryCodeSearch factory = new SitemapFactoryCodeSearch("googleCodeSearch", 3);
            SiteMap sitemap = NewSitemap(factory, folder);
            GoogleCodeSearchSitemapControl control = (GoogleCodeSearchSitemapControl)factory.SitemapItemControl;
            SiteMapItem first = sitemap.CreateItem("http://www.example.com/Src/Main.java");
            // The asserts below expect 17 to write "java" and 7 to write "gpl"; the second item's
            // 13 writes "c".
            control.FileType = 17;
            control.License = 7;
            control.FileName = "Main.java";
            control.PackageUrl = "http://www.example.com/src.zip";
            control.PackageMap = "src/Main.java";
            sitemap.SetSitemapItemPropertiesFromContorl(first);
            SiteMapItem second = sitemap.CreateItem("http://www.example.com/b.c");
            sitemap.SetSitemapItemPropertiesFromSettings(second);
            ((SitemapItemCodeSearch)second).FileType = 13;

            XmlDocument xmlDoc = Write(sitemap);

            // UrlCaseSensitive is not set here, so the URL is written lowercased.
            Assert.Equal("http://www.example.com/src/main.java", Text(xmlDoc, SiteMap.SitemapNamespace, "loc", 0));
            Assert.Equal("java", Text(xmlDoc, CodeNs, "filetype", 0));
            Assert.Equal("gpl", Text(xmlDoc, CodeNs, "license", 0));
            // Only the first item writes a licence; the second reads back as 0.
            Assert.Equal(1, xmlDoc.GetElementsByTagName("license", CodeNs).Count);
            Assert.Equal("c", Text(xmlDoc, CodeNs, "filetype", 1));

            SiteMap read = NewSitemap(factory, folder);
            read.LoadSitemapXml(xmlDoc, true);
            SitemapItemCodeSearch a = (SitemapItemCodeSearch)read.GetItem(0);
            Assert.Equal(17, a.FileType);
            Assert.Equal(7, a.License);
            Assert.Equal("Main.java", a.FileName);
            Assert.Equal("http://www.example.com/src.zip", a.PackageUrl);
            Assert.Equal("src/Main.java", a.PackageMap);
            Assert.Equal(13, ((SitemapItemCodeSearch)read.GetItem(1)).FileType);
            Assert.Equal(0, ((SitemapItemCodeSearch)read.GetItem(1)).License);
            Assert.Equal("googleCodeSearch", DetectedType(xmlDoc));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void GeoItemsAreWrittenReadBackAndRecognised()
        {
            string folder = NewFolder();
            SitemapFactoryGeo factory = new SitemapFactoryGeo("googleGeo", 4);
            SiteMap sitemap = NewSitemap(factory, folder);
            sitemap.UrlCaseSensitive = true;
            SiteMapItem first = sitemap.CreateItem("http://www.example.com/A.kml");
            ((GoogleGeoSitemapControl)factory.SitemapItemControl).Format = 0;
            sitemap.SetSitemapItemPropertiesFromContorl(first);
            // This item skips the settings copy and gets its format set directly on the item.
            SiteMapItem second = sitemap.CreateItem("http://www.example.com/b.kmz");
            ((SitemapItemGeo)second).Format = 1;

            XmlDocument xmlDoc = Write(sitemap);

            Assert.Equal("http://www.example.com/A.kml", Text(xmlDoc, SiteMap.SitemapNamespace, "loc", 0));
            Assert.Equal("kml", Text(xmlDoc, GeoNs, "format", 0));
            Assert.Equal("kmz", Text(xmlDoc, GeoNs, "format", 1));
            SiteMap read = NewSitemap(factory, folder);
            read.LoadSitemapXml(xmlDoc, true);
            Assert.Equal(0, ((SitemapItemGeo)read.GetItem(0)).Format);
            Assert.Equal(1, ((SitemapItemGeo)read.GetItem(1)).Format);
            Assert.Equal("googleGeo", DetectedType(xmlDoc));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void MobileItemsAreWrittenReadBackAndRecognised()
        {
            string folder = NewFolder();
            SitemapFactoryMobile factory = new SitemapFactoryMobile("googleMobile", 5);
            SiteMap sitemap = NewSitemap(factory, folder);
            // Only the first item gets a priority. Both items still get a mobile element, and the
            // 0.8 must survive reading.
            sitemap.CreateItem("http://www.example.com/m/a.html").Priority = 0.8f;
            sitemap.CreateItem("http://www.example.com/m/b.html");

            XmlDocument xmlDoc = Write(sitemap);

            Assert.Equal(2, xmlDoc.GetElementsByTagName("mobile", MobileNs).Count);
            SiteMap read = NewSitemap(factory, folder);
            read.LoadSitemapXml(xmlDoc, true);
            Assert.Equal(2, read.ItemCount);
            Assert.Equal(0.8f, read.GetItem(0).Priority);
            Assert.Equal("googleMobile", DetectedType(xmlDoc));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void EveryColumnSortsShowsAndOpensItsMenu()
        {
            // The standard factory is left out, so only the typed sitemaps' columns are exercised.
            SiteMapFactory[] factories = { new SitemapFactoryNews("googleNews", 1), new SitemapFactoryCodeSearch("googleCodeSearch", 3),
                new SitemapFactoryGeo("googleGeo", 4), new SitemapFactoryMobile("googleMobile", 5) };
            foreach (SiteMapFactory factory in factories)
            {
                // Nothing is written here, so the folder is never created.
                SiteMap sitemap = NewSitemap(factory, "unused");
                ListView list = SiteMap.ListView;
                // BuildMenu fills this strip, and the assertions count its items.
                list.ContextMenuStrip = new ContextMenuStrip();
                list.CreateControl();
                sitemap.InitListView();
                // The items are added as "b" then "a", so the final ascending sort must reorder
                // them.
                sitemap.SetSitemapItemPropertiesFromSettings(sitemap.CreateItem("http://www.example.com/b"));
                SiteMapItem second = sitemap.CreateItem("http://www.example.com/a");
                sitemap.SetSitemapItemPropertiesFromSettings(second);
                // A null publication date checks that sorting and GetInfo cope with a missing date
                // on the news columns.
                if (second is SitemapItemNews)
                    ((SitemapItemNews)second).PublicationDate = null;
                // One selected list row per item.
                list.Items.Add("b").Selected = true;
                list.Items.Add("a").Selected = true;

                for (int column = 0; column < sitemap.Columns.Count; column++)
                {
                    // Each column is sorted both ways, then GetInfo on the second item must not
                    // return null for that column.
                    sitemap.Sort(column, false);
                    sitemap.Sort(column, true);
                    Assert.NotNull(sitemap.GetItem(1).GetInfo(column));
                    // Clearing first makes the count reflect only the menu built for this column.
                    list.ContextMenuStrip.Items.Clear();
                    sitemap.BuildMenu(column);
                    Assert.NotEqual(0, list.ContextMenuStrip.Items.Count);
                }
                // The test expects column 0 sorted with true to put the "a" URL ahead of "b".
                sitemap.Sort(0, true);
                Assert.Equal("http://www.example.com/a", sitemap.GetItem(0).Url);
                if (sitemap is SitemapNews)
                {
                    // None leaves both rows' genres null; Set value then opens its dialog.
                    list.ContextMenuStrip.Items.Clear();
                    sitemap.BuildMenu(sitemap.Columns.IndexOf("Genres"));
                    list.ContextMenuStrip.Items[0].PerformClick();
                    bool shown = false;
                    // Answering handles the modal dialog the click opens: it records whether that
                    // is SetGoogleNewsGenres and closes it with Cancel.
                    MainWindowTests.Answering(form => { shown = form is SetGoogleNewsGenres; return DialogResult.Cancel; },
                        () => list.ContextMenuStrip.Items[2].PerformClick());
                    Assert.True(shown);
                }
            }
        }

        [Fact]
        public void NewsPublicationDateAndLanguageTakeOnlyAcceptedValues()
        {
            SiteMap sitemap = NewSitemap(new SitemapFactoryNews("googleNews", 1), "unused");
            ((SitemapNews)sitemap).PublicationLanguage = "English (en)";
            SitemapItemNews item = (SitemapItemNews)sitemap.CreateItem("http://www.example.com/");

            // A bare date is accepted, as is a full timestamp with an offset and surrounding
            // spaces. The second keeps 10:30 despite its +01:00.
            Assert.True(new PubDateValueSeter().SetValue(item, "2008-12-23"));
            Assert.Equal(new DateTime(2008, 12, 23), item.PublicationDate);
            Assert.True(new PubDateValueSeter().SetValue(item, " 2009-05-01T10:30:00+01:00 "));
            Assert.Equal(new DateTime(2009, 5, 1, 10, 30, 0), item.PublicationDate);
            // Unparsable text returns false and leaves the previous date in place.
            Assert.False(new PubDateValueSeter().SetValue(item, "yesterday"));
            Assert.Equal(new DateTime(2009, 5, 1, 10, 30, 0), item.PublicationDate);
            // An empty language takes the sitemap's PublicationLanguage, which is kept here in its
            // display form.
            new LanguageValueSeter().SetValue(item, "");
            Assert.Equal("English (en)", item.PublicationLanguage);

            // An empty ticker list passes. Each ticker needs an exchange prefix, so "AMAT" fails,
            // and the six-ticker list is rejected while two pass.
            Assert.True(BELVOVEX.Methods.Func.ValidateForAcceptedValues(""));
            Assert.True(BELVOVEX.Methods.Func.ValidateForAcceptedValues("NASDAQ:AMAT, BOM:500325"));
            Assert.False(BELVOVEX.Methods.Func.ValidateForAcceptedValues("AMAT"));
            Assert.False(BELVOVEX.Methods.Func.ValidateForAcceptedValues("A:1, B:2, C:3, D:4, E:5, F:6"));
        }

        [Fact]
        public void CodeSearchFileTypeAndLicenceAreLookedUpByTheirXmlText()
        {
            SiteMap sitemap = NewSitemap(new SitemapFactoryCodeSearch("googleCodeSearch", 3), "unused");
            SitemapItemCodeSearch item = (SitemapItemCodeSearch)sitemap.CreateItem("http://www.example.com/a.cs");

            // The file type is matched by its text after trimming: " C++ " sets 15. An unknown
            // name such as "cobol2" returns false and leaves 15 in place.
            Assert.True(new CodeSearchFileTypeValueSeter().SetValue(item, " C++ "));
            Assert.Equal(15, item.FileType);
            Assert.False(new CodeSearchFileTypeValueSeter().SetValue(item, "cobol2"));
            Assert.Equal(15, item.FileType);
            Assert.True(new CodeSearchLicenseValueSeter().SetValue(item, "mit"));
            Assert.Equal(12, item.License);

            // A project item saved without a licence loads as none (0), which writes no licence.
            DataKey saved = sitemap.SaveItem(item);
            // Removing the "L" value gives a saved item with no licence, which the new sitemap
            // must load as 0.
            saved.RemoveValue("L");
            SiteMap loaded = NewSitemap(new SitemapFactoryCodeSearch("googleCodeSearch", 3), "unused");
            Assert.Equal(0, ((SitemapItemCodeSearch)loaded.LoadItem(saved)).License);
        }

        [Fact]
        public void GeoFormatIsKeptApartFromTheChangeFrequencyInTheProject()
        {
            SitemapFactoryGeo factory = new SitemapFactoryGeo("googleGeo", 4);
            SiteMap sitemap = NewSitemap(factory, "unused");
            SitemapItemGeo item = (SitemapItemGeo)sitemap.CreateItem("http://www.example.com/a.kml");
            // Format and ChangeFrequency get different values, so the round trip shows if one
            // overwrites the other.
            item.Format = 0;
            item.ChangeFrequency = 5;

            // The item is saved from one sitemap and loaded into a new one from the same factory.
            SitemapItemGeo loaded = (SitemapItemGeo)NewSitemap(factory, "unused").LoadItem(sitemap.SaveItem(item));

            Assert.Equal(0, loaded.Format);
            Assert.Equal(5, loaded.ChangeFrequency);
        }
    }
}
