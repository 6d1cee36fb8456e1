using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BELVOVEX.NET;
using ES.Controls;
using Xunit;

namespace BrareDor.Tests
{
    public class FindReplaceTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so the count starts at zero in every test.
        /// </summary>
        private int m_MessageBoxes;

        public FindReplaceTests()
        {
            LangDic.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.lngp");
            LangDic.LanguageExt = "en";
        }

        /// <summary>
        /// A project of these URLs over a virtual list as the main window builds it.
        /// </summary>
        private static SiteMap NewProject(params string[] urls)
        {
            VirtualListView listView = new VirtualListView { VirtualMode = true, View = View.Details };
            // Virtual mode asks for rows through this handler. It reads SiteMap.This, so the
            // project built below must be current when rows are drawn.
            listView.RetrieveVirtualItem += (s, e) => e.Item = new ListViewItem(SiteMap.This.GetItem(e.ItemIndex).Url);
            // Reading Handle creates the list's window before the list is used.
            IntPtr handle = listView.Handle;
            SiteMap.Init(listView);
            SiteMap sitemap = new SiteMapFactory("sitemap", 0).InitSiteMap();
            // Case-sensitive, so mixed-case URLs are kept as given; the capitals test switches
            // this off.
            sitemap.UrlCaseSensitive = true;
            foreach (string url in urls)
            {
                sitemap.CreateItem(url);
            }
            // The virtual list only knows the row count set here, after all items are added.
            listView.VirtualListSize = sitemap.Count;
            return sitemap;
        }

        /// <summary>
        /// Shows the dialog as Edit > Find does (Modified in and out), lets act work on it, then
        /// closes it with its Close button. Message boxes on the way are counted and closed.
        /// </summary>
        private bool RunDialog(bool modified, ToolStripMenuItem findNext, Action<FindAndReplaceForm> act)
        {
            FindAndReplaceForm form = new FindAndReplaceForm();
            form.FindNextMenuItem = findNext;
            form.Modified = modified;
            Exception failure = null;
            bool acted = false;
            // A Windows Forms timer, so Tick runs on this thread inside the modal loop of
            // ShowDialog.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Message boxes are found by type name, counted and closed, so the code
                    // waiting on them goes on.
                    if (open.GetType().Name == "MessageBoxForm")
                    {
                        m_MessageBoxes++;
                        open.Close();
                    }
                }
                // act runs only once, though the timer keeps ticking.
                if (form.Visible && !acted)
                {
                    acted = true;
                    // BeginInvoke runs act after Tick returns. Message boxes that act opens are
                    // then closed by later ticks, which run from those boxes' own modal loops.
                    form.BeginInvoke((Action)delegate
                    {
                        try { act(form); }
                        catch (Exception e) { failure = e; }
                        // Cancel is pressed even when act failed, so ShowDialog always returns and
                        // the failure is rethrown after it.
                        Click(form, "buttonCancel");
                    });
                }
            };
            timer.Start();
            try
            {
                form.ShowDialog();
            }
            finally
            {
                timer.Dispose();
            }
            if (failure != null)
            {
                throw new Exception("in the dialog", failure);
            }
            return form.Modified;
        }

        private static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        private static void Type(Form form, string textBox, string text)
        {
            form.Controls.Find(textBox, true)[0].Text = text;
        }

        private static int SelectedRow()
        {
            // Exactly one row must be selected.
            return Assert.Single(SiteMap.ListView.SelectedIndices.Cast<int>());
        }

        [Fact]
        public void FindNextWrapsAroundAndHonoursMatchCase()
        {
            // "shop" matches rows 0 and 2 with Match case off; the third press wraps round to row
            // 0. With Match case on, only row 2 matches, so pressing again stays on it.
            NewProject("http://www.example.com/Shop/a.html", "http://www.example.com/b.html", "http://www.example.com/shop/c.html");
            ToolStripMenuItem findNext = new ToolStripMenuItem();
            FindAndReplaceForm dialog = null;
            bool modified = RunDialog(false, findNext, form =>
            {
                dialog = form;
                Type(form, "textBoxFind", "shop");
                Assert.True(findNext.Enabled);
                Click(form, "buttonFindNext");
                Assert.Equal(0, SelectedRow());
                Click(form, "buttonFindNext");
                Assert.Equal(2, SelectedRow());
                Click(form, "buttonFindNext");
                Assert.Equal(0, SelectedRow());
                ((CheckBox)form.Controls.Find("checkBoxMatchCase", true)[0]).Checked = true;
                Click(form, "buttonFindNext");
                Assert.Equal(2, SelectedRow());
                Click(form, "buttonFindNext");
                Assert.Equal(2, SelectedRow());
            });
            Assert.Equal(0, m_MessageBoxes);
            Assert.False(modified);

            // F3 in the main window goes on from the found row with the dialog closed.
            SiteMap.ListView.SelectedIndices.Clear();
            SiteMap.ListView.SelectedIndices.Add(1);
            // Starting from row 1 with the dialog closed, the next match is row 2.
            dialog.OnClickFindNextUrl(null, EventArgs.Empty);
            Assert.Equal(2, SelectedRow());
        }

        [Fact]
        public void ReplaceAllChangesEveryMatchAndSetsModified()
        {
            SiteMap sitemap = NewProject("http://old.example.com/a.html", "http://www.example.com/b.html", "http://old.example.com/c.html");
            bool modified = RunDialog(false, new ToolStripMenuItem(), form =>
            {
                Type(form, "textBoxFind", "nothing");
                // A search with no match leaves Modified false. The two presses account for the
                // two message boxes counted below.
                Click(form, "buttonReplaceAll");
                Assert.False(form.Modified);
                Type(form, "textBoxFind", "old.example");
                Type(form, "textBoxReplace", "new.example");
                Click(form, "buttonReplaceAll");
            });
            Assert.True(modified);
            Assert.Equal(2, m_MessageBoxes);
            Assert.Equal(new[] { "http://new.example.com/a.html", "http://www.example.com/b.html", "http://new.example.com/c.html" },
                Enumerable.Range(0, sitemap.Count).Select(i => sitemap.GetItem(i).Url));
            // The lookup follows the new URL, so the key changed along with Url.
            Assert.True(sitemap.ContainsItem("http://new.example.com/c.html"));
            Assert.False(sitemap.ContainsItem("http://old.example.com/a.html"));
        }

        [Fact]
        public void RemoveAllRemovesTheMatchingItems()
        {
            SiteMap sitemap = NewProject("http://www.example.com/tmp/1", "http://www.example.com/keep1", "http://www.example.com/tmp/2",
                "http://www.example.com/tmp/3", "http://www.example.com/keep2", "http://www.example.com/tmp/4");
            bool modified = RunDialog(false, new ToolStripMenuItem(), form =>
            {
                // Upper-case "/TMP/" matches the lower-case paths, as Match case is off by
                // default. All four go at once, with one message box.
                Type(form, "textBoxFind", "/TMP/");
                Click(form, "buttonRemoveAll");
            });
            Assert.True(modified);
            Assert.Equal(1, m_MessageBoxes);
            Assert.Equal(new[] { "http://www.example.com/keep1", "http://www.example.com/keep2" },
                Enumerable.Range(0, sitemap.Count).Select(i => sitemap.GetItem(i).Url));
            Assert.Equal(2, sitemap.ItemCount);
            Assert.Equal(2, SiteMap.ListView.VirtualListSize);
        }

        [Fact]
        public void EmptyFindTextFindsAndChangesNothing()
        {
            SiteMap sitemap = NewProject("http://www.example.com/a.html", "http://www.example.com/b.html");
            ToolStripMenuItem findNext = new ToolStripMenuItem();
            // true is handed in; with empty find text nothing may reset it.
            bool modified = RunDialog(true, findNext, form =>
            {
                Type(form, "textBoxFind", "a");
                // Typing text and then clearing it checks that the controls are disabled again
                // once the box is empty.
                Type(form, "textBoxFind", "");
                Assert.False(findNext.Enabled);
                Assert.False(form.Controls.Find("groupBoxReplace", true)[0].Enabled);
                Assert.False(form.Controls.Find("groupBoxRemove", true)[0].Enabled);
                Click(form, "buttonFindNext");
                Click(form, "buttonRemoveAll");
                form.OnClickFindNextUrl(null, EventArgs.Empty);
            });
            // The flag handed in comes back as it was.
            Assert.True(modified);
            Assert.Equal(0, m_MessageBoxes);
            Assert.Empty(SiteMap.ListView.SelectedIndices);
            Assert.Equal(2, sitemap.Count);
        }

        [Fact]
        public void UrlsWithCapitalsAreKeyedInLowerCaseOnEveryPath()
        {
            SiteMap sitemap = NewProject("http://www.example.com/a.html", "http://www.example.com/contact.html");
            // With case sensitivity off, URLs are keyed in lower case.
            sitemap.UrlCaseSensitive = false;
            // Replace with Match case off: the first press finds the row, the second renames it.
            RunDialog(false, new ToolStripMenuItem(), form =>
            {
                Type(form, "textBoxFind", "CONTACT");
                Type(form, "textBoxReplace", "kontakt");
                Click(form, "buttonReplace");
                Click(form, "buttonReplace");
            });
            Assert.Equal("http://www.example.com/kontakt.html", sitemap.GetItem(1).Url);
            // The walk's and the crawler's path: the second offer is not added and does not throw.
            Assert.Equal("http://www.example.com/page.html", sitemap.CreateCheckedItem("http://www.example.com/Page.HTML", null, null).Url);
            // The same URL in another case is now a duplicate: null comes back, with no exception.
            Assert.Null(sitemap.CreateCheckedItem("http://www.example.com/Page.HTML", null, null));
            // Edit link: the lower-case form of the new URL is then a duplicate for Add URL.
            sitemap.RenameItem(sitemap.GetItem(0), "http://www.example.com/Mixed-Case.html");
            Assert.True(sitemap.ContainsItem("http://www.example.com/mixed-case.html"));

            SiteMap video = new SitemapFactoryVideo("googleVideo", 2).InitSiteMap();
            Assert.Equal("http://www.example.com/clip/one.html", video.CreateItem("http://www.example.com/Clip/One.html").Url);
            // The lookup also lower-cases, so the mixed-case form is found.
            Assert.True(video.ContainsItem("http://www.example.com/Clip/One.html"));
        }
    }
}
