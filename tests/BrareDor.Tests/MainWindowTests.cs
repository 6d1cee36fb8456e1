using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace BrareDor.Tests
{
    /// <summary>
    /// The main window as the program starts it, driven through its own handlers; its modal dialogs
    /// and message boxes are answered by a timer.
    /// </summary>
    public class MainWindowTests : IClassFixture<MainWindowTests.Window>
    {
        /// <summary>
        /// One form for the whole class through IClassFixture, so every test starts from whatever
        /// the previous one left; tests reset m_Modified themselves before opening.
        /// </summary>
        public class Window : IDisposable
        {
            public MainForm Form = new MainForm();

            public void Dispose()
            {
                Form.Dispose();
            }
        }

        /// <summary>
        /// Left without its closing '&gt;' so each sitemap can add its own namespace declarations
        /// first.
        /// </summary>
        const string Head = "<urlset xmlns=\"http://www.sitemaps.org/schemas/sitemap/0.9\"";

        // One sitemap of each type, in MainForm's factory order, each with a value of its own.
        static readonly string[] s_Sitemaps =
        {
            Head + "><url><loc>http://www.example.com/a.html</loc><lastmod>2020-01-02T03:04:00+00:00</lastmod><changefreq>daily</changefreq><priority>0.3</priority></url>"
                + "<url><loc>http://www.example.com/b.html</loc></url></urlset>",
            Head + " xmlns:news=\"http://www.google.com/schemas/sitemap-news/0.9\"><url><loc>http://www.example.com/a.html</loc><news:news><news:publication>"
                + "<news:name>The Example Times</news:name><news:language>en</news:language></news:publication><news:genres>Blog</news:genres>"
                + "<news:publication_date>2008-12-23</news:publication_date><news:title>Merger talks</news:title><news:keywords>business</news:keywords>"
                + "</news:news></url></urlset>",
            Head + " xmlns:video=\"http://www.google.com/schemas/sitemap-video/1.1\"><url><loc>http://www.example.com/a.html</loc><video:video>"
                + "<video:thumbnail_loc>http://www.example.com/t.jpg</video:thumbnail_loc><video:title>Grilling</video:title>"
                + "<video:description>Steaks</video:description><video:content_loc>http://www.example.com/v.flv</video:content_loc>"
                + "<video:duration>600</video:duration></video:video></url></urlset>",
            Head + " xmlns:codesearch=\"http://www.google.com/codesearch/schemas/sitemap/1.0\"><url><loc>http://www.example.com/a.php</loc>"
                + "<codesearch:codesearch><codesearch:filetype>php</codesearch:filetype><codesearch:license>gpl</codesearch:license>"
                + "</codesearch:codesearch></url></urlset>",
            Head + " xmlns:geo=\"http://www.google.com/geo/schemas/sitemap/1.0\"><url><loc>http://www.example.com/a.kml</loc>"
                + "<geo:geo><geo:format>kml</geo:format></geo:geo></url></urlset>",
            Head + " xmlns:mobile=\"http://www.google.com/schemas/sitemap-mobile/1.0\"><url><loc>http://www.example.com/a.html</loc>"
                + "<mobile:mobile/></url></urlset>",
            Head + " xmlns:image=\"http://www.google.com/schemas/sitemap-image/1.1\"><url><loc>http://www.example.com/a.html</loc>"
                + "<image:image><image:loc>http://www.example.com/i.jpg</image:loc><image:caption>A dog</image:caption></image:image></url></urlset>",
        };

        /// <summary>
        /// One entry per element of s_Sitemaps, at the same index; a value only that type's
        /// generated XML carries, so a type that lost its extension data fails the Contains check.
        /// </summary>
        static readonly string[] s_OwnValues = { "daily", "The Example Times", "Grilling", "gpl", "kml", "mobile", "A dog" };

        readonly MainForm m_Form;

        public MainWindowTests(Window window)
        {
            m_Form = window.Form;
        }

        /// <summary>
        /// Matched by name, declaring type and argument count; Single throws if there is no match
        /// or more than one, so an overload with the same count breaks every caller.
        /// </summary>
        object Call(string method, params object[] args)
        {
            return typeof(MainForm).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                .Single(m => m.Name == method && m.DeclaringType == typeof(MainForm) && m.GetParameters().Length == args.Length).Invoke(m_Form, args);
        }

        T Field<T>(string name)
        {
            // Static is included so static fields resolve too; GetValue ignores the instance for
            // them.
            return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Static).GetValue(m_Form);
        }

        void SetField(string name, object value)
        {
            typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Static).SetValue(m_Form, value);
        }

        /// <summary>
        /// Runs action while a timer answers each modal form that comes up with answer(form), which
        /// sets its result (or closes it).
        /// </summary>
        internal static void Answering(Func<Form, DialogResult> answer, Action action)
        {
            // A WinForms timer ticks on the UI thread, and only while a message loop runs, which
            // the modal dialog's own loop supplies; ticks come every 100 ms.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Copied first because answering closes forms and so changes OpenForms during the
                // loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only visible modal forms other than the main window; a form still open on
                    // the next tick is answered again.
                    if (form.Modal && form.Visible && !(form is MainForm))
                        form.DialogResult = answer(form);
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Stopped even when action throws, so no leftover ticks answer dialogs of the next
                // test.
                timer.Stop();
            }
        }

        /// <summary>Mono's file dialog gives OK only through its Open button, for the name in its box.</summary>
        static DialogResult Open(Form form, string path)
        {
            // The DropDown-style combo box is the file name box; the Open button then closes the
            // dialog with that name.
            form.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            form.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            return DialogResult.OK;
        }

        static string NewFolder()
        {
            // A fresh folder per call, so projects and generated files never meet those of another
            // type or run.
            string folder = Path.Combine(Path.GetTempPath(), "bd-main-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        static string Generate(SiteMap sitemap, string folder)
        {
            sitemap.ExportDirectory = folder;
            // Each sample sitemap is small enough to give exactly one file; Single fails
            // otherwise.
            return File.ReadAllText((string)Assert.Single(sitemap.GenerateSitemapXml()));
        }

        [Fact]
        public void EachTypeOfProjectSurvivesSaveAndOpen()
        {
            // The index is both into s_Sitemaps and into m_SiteMapFactories, so the arrays must
            // stay in factory order.
            for (int type = 0; type < s_Sitemaps.Length; type++)
            {
                string folder = NewFolder();
                string project = Path.Combine(folder, "project.smwp");
                File.WriteAllText(Path.Combine(folder, "in.xml"), s_Sitemaps[type]);

                // Open the sitemap as a new project of the detected type, then save it as a project.
                SetField("m_Modified", false);
                // With m_Modified false, opening asks nothing about unsaved changes; the remaining
                // dialogs are all answered OK.
                Answering(form => DialogResult.OK, () => Call("OpenFile", Path.Combine(folder, "in.xml")));
                SiteMap sitemap = Field<SiteMap>("m_SiteMap");
                Assert.Equal(Field<System.Collections.Generic.List<SiteMapFactory>>("m_SiteMapFactories")[type].ID, sitemap.Factory.ID);
                // Before and after go to separate folders so the second generation cannot
                // overwrite the first file.
                string before = Generate(sitemap, Path.Combine(folder, "before"));
                Assert.Contains(s_OwnValues[type], before);
                Call("SaveProject", project);

                SetField("m_Modified", false);
                Answering(form => DialogResult.OK, () => Call("OpenFile", project));
                SiteMap opened = Field<SiteMap>("m_SiteMap");
                // A distinct object shows the project was really read back, so equal output proves
                // the round trip.
                Assert.NotSame(sitemap, opened);
                Assert.Equal(sitemap.Factory.ID, opened.Factory.ID);
                Assert.Equal(before, Generate(opened, Path.Combine(folder, "after")));
                // A project just opened from disk counts as unchanged.
                Assert.False(Field<bool>("m_Modified"));
            }
        }

        [Fact]
        public void SitemapIndexOpensTheSitemapsBesideIt()
        {
            string folder = NewFolder();
            File.WriteAllText(Path.Combine(folder, "sitemap1.xml"), s_Sitemaps[0]);
            // The second sitemap is gzip-compressed, so the index import must read .gz files; both
            // locs name files found beside the index.
            using (Stream gzip = new System.IO.Compression.GZipStream(File.Create(Path.Combine(folder, "sitemap2.xml.gz")), System.IO.Compression.CompressionMode.Compress))
            {
                byte[] bytes = Encoding.UTF8.GetBytes(Head + "><url><loc>http://www.example.com/c.html</loc></url></urlset>");
                gzip.Write(bytes, 0, bytes.Length);
            }
            File.WriteAllText(Path.Combine(folder, "index.xml"), "<sitemapindex xmlns=\"http://www.sitemaps.org/schemas/sitemap/0.9\">"
                + "<sitemap><loc>http://www.example.com/sitemap1.xml</loc></sitemap><sitemap><loc>http://www.example.com/sitemap2.xml.gz</loc></sitemap></sitemapindex>");

            // Imported into an open project, then opened as a project of the detected type.
            SetField("m_Modified", false);
            // New with every dialog answered OK gives an empty project to import into.
            Answering(form => DialogResult.OK, () => Field<ToolStripItem>("toolStripNew").PerformClick());
            Answering(form => Open(form, Path.Combine(folder, "index.xml")), () => Field<ToolStripItem>("toolStripImprtXmlFile").PerformClick());
            // 3 rows = 2 URLs from sitemap1.xml + 1 from the gzipped sitemap2.xml.gz.
            Assert.Equal(3, Field<ListView>("listView").VirtualListSize);
            SetField("m_Modified", false);
            Answering(form => DialogResult.OK, () => Call("OpenFile", Path.Combine(folder, "index.xml")));
            SiteMap sitemap = Field<SiteMap>("m_SiteMap");
            // An index opened as a file yields a project of the plain "sitemap" type.
            Assert.Equal("sitemap", sitemap.Factory.ID);
            Assert.Equal(3, sitemap.ItemCount);
            Assert.True(sitemap.ContainsItem("http://www.example.com/c.html"));
        }

        [Fact]
        public void ClosingWithChangesAsksAndFollowsTheAnswer()
        {
            string folder = NewFolder();
            File.WriteAllText(Path.Combine(folder, "in.xml"), s_Sitemaps[0]);
            SetField("m_Modified", false);
            Answering(form => DialogResult.OK, () => Call("OpenFile", Path.Combine(folder, "in.xml")));
            string project = Path.Combine(folder, "changed.SMWP");
            // Setting m_FileName gives the Yes answer a place to save, which is the file the loop
            // checks for.
            SetField("m_FileName", project);

            // Yes comes last: once it has written the file, File.Exists could no longer show that
            // Cancel and No saved nothing.
            foreach (DialogResult answer in new[] { DialogResult.Cancel, DialogResult.No, DialogResult.Yes })
            {
                // Set every round so each close has unsaved changes to ask about.
                SetField("m_Modified", true);
                int asked = 0;
                // Cancel starts false, so only the Cancel answer can leave it true.
                FormClosingEventArgs e = new FormClosingEventArgs(CloseReason.UserClosing, false);
                Answering(form => { asked++; return answer; }, () => Call("OnClosing", m_Form, e));
                // Exactly one question per close attempt, whatever the answer.
                Assert.Equal(1, asked);
                Assert.Equal(answer == DialogResult.Cancel, e.Cancel);
                Assert.Equal(answer == DialogResult.Yes, File.Exists(project));
            }
        }

        [Fact]
        public void MonosOwnWindowMessagesNeitherDuplicateNorDelete()
        {
            // Mono posts 0x401 to a window the mouse enters and 0x403 for Invoke.
            string folder = NewFolder();
            File.WriteAllText(Path.Combine(folder, "in.xml"), s_Sitemaps[0]);
            SetField("m_Modified", false);
            Answering(form => DialogResult.OK, () => Call("OpenFile", Path.Combine(folder, "in.xml")));
            // Shown so the form has a handle to receive the messages.
            m_Form.Show();
            // A selected row gives a delete something to act on; no question and both items kept
            // show neither message deleted or duplicated it.
            Field<ListView>("listView").SelectedIndices.Add(0);

            int asked = 0;
            Answering(form => { asked++; return DialogResult.Yes; }, () =>
            {
                APIHelpers.SendMsg(m_Form, 0x401);
                APIHelpers.SendMsg(m_Form, 0x403);
            });
            Assert.Equal(0, asked);
            Assert.Equal(2, Field<SiteMap>("m_SiteMap").ItemCount);
        }

        [Fact]
        public void AValueSetFromTheContextMenuMarksTheProjectChanged()
        {
            string folder = NewFolder();
            File.WriteAllText(Path.Combine(folder, "in.xml"), s_Sitemaps[0]);
            // Only the import dialog gets OK; any other question, such as saving a previous test's
            // changes, is answered No.
            Answering(form => form is ImportForm ? DialogResult.OK : DialogResult.No, () => Call("OpenFile", Path.Combine(folder, "in.xml")));
            m_Form.Show();
            ListView list = Field<ListView>("listView");
            list.SelectedIndices.Add(0);
            SetField("m_Modified", false);

            // The Priority column's menu, as a right click over it opens it; its item 10 is 0.8.
            ContextMenuStrip menu = Field<ContextMenuStrip>("contextMenuStrip");
            // x = widths of the first three columns + 5, i.e. 5 px inside the fourth column; y =
            // 30 falls on the rows.
            System.Drawing.Point point = new System.Drawing.Point(list.Columns[0].Width + list.Columns[1].Width + list.Columns[2].Width + 5, 30);
            // The cursor is moved there as well, as a real right click would leave it over the
            // column.
            Cursor.Position = list.PointToScreen(point);
            menu.Show(list, point);
            menu.Items[10].PerformClick();
            Assert.Equal(0.8f, Field<SiteMap>("m_SiteMap").GetItem(0).Priority);
            Assert.True(Field<bool>("m_Modified"));

            // With a decimal comma too, "none" clears the priority and the menu opens over it again.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // German culture writes 0.8 as "0,8", so the menu must not depend on the current
            // culture's number format.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                menu.Show(list, point);
                menu.Items[0].PerformClick();
                // -1 is the value "none" stores.
                Assert.Equal(-1f, Field<SiteMap>("m_SiteMap").GetItem(0).Priority);
                menu.Show(list, point);
                // The first item checked shows the menu reads -1 back as "none".
                Assert.True(((ToolStripMenuItem)menu.Items[0]).Checked);
            }
            finally
            {
                // Restored even on failure, so later tests on this thread keep their culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TextsJoinedWithANameKeepTheirTrailingSpace()
        {
            // "The file " + name + " has changed": the language file keeps the space.
            Assert.Equal("The file ", BELVOVEX.NET.LangDic.GetText("str_TheFile"));
        }

        [Fact]
        public void CtrlASelectsEveryRow()
        {
            string folder = NewFolder();
            File.WriteAllText(Path.Combine(folder, "in.xml"), s_Sitemaps[0]);
            Answering(form => form is ImportForm ? DialogResult.OK : DialogResult.No, () => Call("OpenFile", Path.Combine(folder, "in.xml")));
            m_Form.Show();
            ListView list = Field<ListView>("listView");
            Call("OnKeyDown", list, new KeyEventArgs(Keys.Control | Keys.A));
            // Lets the selection changes queued by the key handler take effect before counting.
            Application.DoEvents();
            // Both URLs of s_Sitemaps[0].
            Assert.Equal(2, list.SelectedIndices.Count);
        }

        [Fact]
        public void OpeningAProjectOverAShownListRaisesNoError()
        {
            string folder = NewFolder();
            File.WriteAllText(Path.Combine(folder, "in.xml"), s_Sitemaps[0]);
            Answering(form => form is ImportForm ? DialogResult.OK : DialogResult.No, () => Call("OpenFile", Path.Combine(folder, "in.xml")));
            Call("SaveProject", Path.Combine(folder, "p.smwp"));
            m_Form.Show();
            SetField("m_Modified", false);

            // The progress form lets the list repaint while the items load.
            Field<ListView>("listView").Invalidate();
            int errors = 0;
            // Every dialog is cancelled; each BugReportForm counts as an error.
            Answering(form => { errors += form is BugReportForm ? 1 : 0; return DialogResult.Cancel; }, () => Call("OpenFile", Path.Combine(folder, "p.smwp")));
            Assert.Equal(0, errors);
            Assert.Equal(2, Field<SiteMap>("m_SiteMap").ItemCount);
        }

        [Fact]
        public void ImportedUrlsShowInTheListWithTheirCount()
        {
            string folder = NewFolder();
            // The second URL differs from the first only in the case of its path.
            File.WriteAllLines(Path.Combine(folder, "urls.txt"), new[] { "http://www.example.com/a.html", "http://www.example.com/A.html" });
            File.WriteAllText(Path.Combine(folder, "in.xml"), s_Sitemaps[0]);
            SetField("m_Modified", false);
            Answering(form => DialogResult.OK, () => Field<ToolStripItem>("toolStripNew").PerformClick());

            // A case variant of a listed URL is skipped, not an abort of the import.
            Answering(form => Open(form, Path.Combine(folder, "urls.txt")), () => Field<ToolStripItem>("toolStripImprtURLList").PerformClick());
            // Only one row: the case variant was skipped and the import went on.
            Assert.Equal(1, Field<ListView>("listView").VirtualListSize);

            Answering(form => Open(form, Path.Combine(folder, "in.xml")), () => Field<ToolStripItem>("toolStripImprtXmlFile").PerformClick());
            Assert.Equal(2, Field<ListView>("listView").VirtualListSize);
            // The group box caption carries the row count.
            Assert.Equal("URLs: 2", Field<GroupBox>("groupBox").Text);
        }

        [Fact]
        public void CrawledPagesAndTheUploadsSettingsMarkTheProjectChanged()
        {
            string folder = NewFolder();
            File.WriteAllText(Path.Combine(folder, "in.xml"), s_Sitemaps[0]);
            Answering(form => DialogResult.OK, () => Call("OpenFile", Path.Combine(folder, "in.xml")));
            SetField("m_Modified", false);
            // A page added by the crawler must count as a change to the project.
            Field<CrawlerForm>("m_CrawlerForm").AddToSitemap("http://www.example.com/c.html", "http://www.example.com/", "<title>C</title>");
            Assert.True(Field<bool>("m_Modified"));

            // Upload without FTP settings: the project settings open, and OK keeps what was set.
            SetField("m_Modified", false);
            // Called as the Upload button would be, with no sender.
            Answering(form => DialogResult.OK, () => Call("OnClickUpload", null, EventArgs.Empty));
            Assert.True(Field<bool>("m_Modified"));
        }
    }
}
