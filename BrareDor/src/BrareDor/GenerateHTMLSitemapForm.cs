/*
 * Dialog that turns the loaded sitemap items into one or more HTML sitemap pages. It previews a
 * chosen page in a WebBrowser, exports all pages to the export folder, hands upload to FtpForm and
 * fetches page titles on a worker thread. OnLoad copies SiteMap.This items into m_Items, sorts
 * them by depth and text, and splits them into directory ranges (m_UrlRange); every later page
 * count and page slice reads these two lists. GenerateSitemapHTML builds each page as an
 * XmlDocument, and m_Navigate chooses between preview (only the selected page, saved to one temp
 * file) and export (every page, numbered files, progress shown). Setting controls call
 * UpdateGeneratedPage, which regenerates the preview only while the preview tab is open. m_Working
 * is shared between the UI thread and the title thread: it locks the dialog, stops the download
 * loop and blocks closing.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using BELVOVEX.NET;
using ES.Controls;
using System.Text;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml;

namespace BrareDor
{
    public partial class GenerateHTMLSitemapForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Last constructed instance, returned by the static This property; each new form
        /// overwrites it.
        /// </summary>
        protected static GenerateHTMLSitemapForm m_This = null;
        /// <summary>
        /// SiteMapItem objects copied from SiteMap.This in OnLoad and sorted with
        /// ListViewDirComparer. The list view rows, the page slices and the m_UrlRange indices all
        /// refer to this sorted order. It is null until OnLoad runs.
        /// </summary>
        protected ArrayList m_Items = null;
        /// <summary>
        /// Row object handed to the virtual list view; OnRetrieveVirtualItem replaces it for each
        /// requested row.
        /// </summary>
        protected ListViewItem m_ListViewItems = null;
        /// <summary>
        /// Index in m_Items of the item whose title is being downloaded, or -1 for none; the list
        /// view paints that row as in process.
        /// </summary>
        protected int m_CurItem = -1;
        /// <summary>
        /// True while a title download thread runs. It is set on the UI thread before the thread
        /// starts and read by the thread's loop on each pass. Clearing it stops the loop after the
        /// current request, and OnClosing refuses to close while it is set.
        /// </summary>
        protected bool m_Working = false;
        /// <summary>
        /// Preview mode flag for GenerateSitemapHTML. True renders only the page chosen in
        /// numericUpDownGoToPage into one file. False writes every page, creates and cleans the
        /// export folder and drives the progress display.
        /// </summary>
        protected bool m_Navigate = false;
        /// <summary>
        /// Upload dialog created once in the constructor and shown again on each Upload click.
        /// </summary>
        protected FtpForm m_FtpForm = null;
        private Label labelSelectPageForPreview;
        private NumericUpDown numericUpDownGoToPage;
        private Panel panel1;
        private CustomSitemapPanel customSitemapPanel;
        private FadeButton buttonClose;
        private FadeButton buttonDownloadTitles;
        private FadeButton buttonExport;
        private FadeButton buttonUpload;
        private VirtualListView listView;
        private FadeButton buttonRefreshTitles;
        /// <summary>
        /// Directory ranges built in OnLoad, each with a label and inclusive start and end indices
        /// into m_Items; in categories navigation each range is one page.
        /// </summary>
        protected List<UrlsRange> m_UrlRange = null;


        private ComboBox comboBoxNavigation;
        private Label labelNavigation;
        private ColorDialog colorDialog;


        /// <summary>
        /// Обновляем сгенерированную страницу
        /// </summary>
        public void UpdateGeneratedPage()
        {
            // Tab 0 is the page list, so leaving preview mode there means later setting changes do
            // not regenerate the temp file.
            if (this.tabControl.SelectedIndex == 0) //Редактируем свойства
            {
                this.m_Navigate = false;
            }
            else  // Просматриваем генерированную страницу
            {
                // Links per page; the control's minimum of 1 keeps the divisions below from
                // dividing by zero.
                int iUrlQuantity = Convert.ToInt32(this.numericUpDownURLQuantity.Value);

                // Index 2 is categories navigation, where the page count is the number of
                // directory ranges instead of the quantity division.
                if (this.comboBoxNavigation.SelectedIndex != 2)//Категории
                {
                    // With no more items than fit on one page, the maximum is left as it was.
                    if (this.m_Items.Count > iUrlQuantity)
                    {
                        int iQuantity;
                        // Ceiling division: 25 items at 10 per page gives 25 % 10 = 5, so 25 / 10
                        // + 1 = 3 pages, while 20 items give exactly 2.
                        if ((this.m_Items.Count % iUrlQuantity) == 0)
                            iQuantity = this.m_Items.Count / iUrlQuantity;
                        else
                            iQuantity = (this.m_Items.Count / iUrlQuantity) + 1;

                        this.numericUpDownGoToPage.Maximum = iQuantity;
                    }
                }
                else
                {
                    this.numericUpDownGoToPage.Maximum = this.m_UrlRange.Count;
                }

                // The flag must be set before the call so GenerateSitemapHTML renders only the
                // chosen page into the temp file.
                this.m_Navigate = true;
                this.OnGoToPageValueChanged(null, null);
            } 
        }

        public GenerateHTMLSitemapForm()
        {
            // Stays false if anything below throws, so the finally block disposes the half built
            // form; the exception still propagates to the caller.
            bool bInit = false;
            try
            {
                InitializeComponent();

                m_This = this;

                // The first column shows each item's URL and the second its title, matching the
                // two values OnRetrieveVirtualItem supplies per row.
                this.listView.Columns.Add("URL", 345);
                this.listView.Columns.Add(LangDic.GetText("str_Title"), 200);

                m_FtpForm = new FtpForm();
                this.m_ListViewItems = new System.Windows.Forms.ListViewItem();
                this.m_CurItem = -1;
                this.m_Working = false;
                this.m_Navigate = false;
                this.comboBoxFontStyle.SelectedIndex = 0;
                this.comboBoxNavigation.SelectedIndex = 0;

                this.customSitemapPanel.TitleText = LangDic.GetText("toolStripGenerateHTMLSitemap");

                // The navigation entries are filled again with localized texts. Their order must
                // stay short, all pages, categories, because indices 0, 1 and 2 select those modes
                // throughout the form.
                this.comboBoxNavigation.Items.Clear();
                this.comboBoxNavigation.Items.Add(LangDic.GetText("str_short"));
                this.comboBoxNavigation.Items.Add(LangDic.GetText("str_allpages"));
                this.comboBoxNavigation.Items.Add(LangDic.GetText("str_categories"));

                LangDic.ApplyLanguage(this, null);

                bInit = true;

            }
            finally
            {
                // Only reached on failure; base.Dispose(true) releases what InitializeComponent
                // had already created.
                if (bInit == false)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Получаем адрес директорий URL
        /// (в цикле проверяем сколько директорий в URL)
        /// </summary>
        public StringCollection GetUrlDirectories(string url)
        {
            StringCollection dirs = null;
            string[] line = null;
            dirs = new StringCollection();

            // For a URL whose path is /a/b/page.html, splitting on slash gives the scheme part, an
            // empty part, the host, a, b and page.html. Indices from 3 up to but not including the
            // last segment yield a and b. The last segment is treated as the file name and
            // skipped, so a path /a/ yields a, and a bare host with or without a trailing slash
            // yields an empty collection.
            line = url.Split(new char[] { '/' });
            if (line.Length > 3)
            {
                for (int i = 3; i < line.Length - 1; i++)
                {
                    dirs.Add(line[i]);
                }
            }
            return dirs;
        }

        /// <summary>
        /// True when both collections have the same count and equal strings at each position,
        /// compared with String.Equals, so case and order both matter; two empty collections are
        /// equal.
        /// </summary>
        public bool CompareColls(StringCollection col1, StringCollection col2)
        {
            if (col1.Count != col2.Count)
            {
                return false;
            }
            else
            {
                for (int i = 0; i < col1.Count; i++)
                {
                    if (!col1[i].Equals(col2[i]))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Builds the page numbers shown around current page N (1-based) in short navigation, given
        /// count pages and k from GetKaifecent. For each power 10^j below 10^k it takes pages at
        /// distances 10^j, 10^j+1 and 10^j+2 below N, keeping only those above 1, and above N,
        /// keeping only those up to count. Example N=50, count=200, k=3: 38, 39, 40, 47, 48, 49,
        /// 50, 51, 52, 53, 60, 61, 62, 150, 151, 152.
        /// </summary>
        public List<int> GeneratingNumberingArray(int N, int count, int k)
        {
            List<int> Numbering = null;

            Numbering = new List<int>();

            for (int j = 0; j != k; j++)
            {
                // Page 1 is never added here, since N - i must exceed 1; the navigation bar links
                // page 1 separately.
                for (int i = Pow(10, j); i < Pow(10, j) + 3; i++)
                    if (N - i > 1)
                        Numbering.Add(N - i);
            }
            int tmp = 0;
            // Lower numbers were collected nearest first, so swapping from both ends puts them in
            // ascending order before N is appended.
            for (int i = 0; i < (Numbering.Count)/2; i++)
            {
                tmp = Numbering[i];
                Numbering[i] = Numbering[Numbering.Count - 1 - i];
                Numbering[Numbering.Count - 1 - i] = tmp;
            }

            Numbering.Add(N);

            for (int j = 0; j != k; j++)
            {
                // Upper numbers are collected in ascending order already, so they need no
                // reversal.
                for (int i = Pow(10, j); i < Math.Pow(10, j) + 3; i++)
                    if (N + i <= count)
                        Numbering.Add(N + i);
            }
            return Numbering;
        }

        /// <summary>
        /// Counts the decimal digits of count by dividing by 10 until one digit remains: 200 goes
        /// to 20 then 2, k=2, result 3, and any value 0 to 9 gives 1. Used as k in
        /// GeneratingNumberingArray, so more pages add jumps of 10, 100 and so on.
        /// </summary>
        public int GetKaifecent(int count)
        {
            int k = 0;
            while (true)
            {
                if ((count / 10) == 0)
                    break;
                else
                {
                    count /= 10;
                    k++;
                }
            }
            return k+1;
        }

        /// <summary>
        /// Integer power by recursion, expecting y of zero or more: Pow(10, 2) = 10 * 10 * Pow(10,
        /// 0) = 100.
        /// </summary>
        public int Pow(int x, int y)
        {
            if (y == 0)
                return 1;
            else
                return x* Pow(x, y - 1);
        }


        public static GenerateHTMLSitemapForm This
        {
            get { return m_This; }
        }

        /// <summary>
        /// Exposes the list and preview tabs to other forms.
        /// </summary>
        public TabControl HTMLTabControl
        {
            get { return this.tabControl; }
        }

        /// <summary>
        /// Copies every setting control into SiteMap.This, mirroring the block at the end of
        /// OnLoad, so a new setting needs a line in both. Called from OnClosing once no title
        /// thread runs.
        /// </summary>
        protected void SaveSettings()
        {
            SiteMap.This.HTMLTitle = this.textBoxTitle.Text;
            SiteMap.This.HTMLHeading = this.textBoxHeading.Text;
            SiteMap.This.HTMLLastMod = this.textBoxLastModified.Text;
            SiteMap.This.HTMLURLQuantity = (int)this.numericUpDownURLQuantity.Value;
            SiteMap.This.HTMLPageBackColor = this.panelPageBackColor.BackColor;
            SiteMap.This.HTMLLinkColor = this.panelLinkColor.BackColor;
            SiteMap.This.HTMLActiveLinkColor = this.panelActivLinkColor.BackColor;
            SiteMap.This.HTMLVisitLinkColor = this.panelVisitedLinkColor.BackColor;
            SiteMap.This.HTMLFontStyle = this.comboBoxFontStyle.Text;
            SiteMap.This.HTMLFontSize = (int)this.numericUpDownFontSize.Value;
            SiteMap.This.HTMLFontColor = this.panelFontColor.BackColor;
            SiteMap.This.HTMLTabelBackColor = this.panelTabelBackColor.BackColor;
            SiteMap.This.HTMLTabelBorderColor = this.panelTabelBorderColor.BackColor;
            SiteMap.This.HTMLBorderWidth = (int)this.numericUpDownTabelWidth.Value;
            SiteMap.This.HTMLCellSpacing = (int)this.numericUpDownCellSpacing.Value;
            SiteMap.This.HTMLCellPadding = (int)this.numericUpDownCellPadding.Value;
            SiteMap.This.HTMLColumns = (int)this.numericUpDownColumns.Value;
            SiteMap.This.HTMLGroupDirs = this.checkBoxGroupDirs.Checked;
            SiteMap.This.HTMLNavigation = this.comboBoxNavigation.SelectedIndex;
        }

        /// <summary>
        /// Генерируем страницы HTML Sitemap
        /// </summary>
        public void GenerateSitemapHTML(string filename, ProgressBar progBar, LoadSaveForm form)
        {
            // Prefix for the first and previous page links. It is set to empty below, so those
            // links are plain file names like the others.
            string tableUrl = null;
            string[] line = null;

            // Total number of pages, worked out as in UpdateGeneratedPage; with no more items than
            // one page holds it stays 1.
            var m_TotalCountOfPage = 1;

            int iUrlQuantity = Convert.ToInt32(this.numericUpDownURLQuantity.Value);
            if (this.comboBoxNavigation.SelectedIndex != 2)//Категории
            {
                if (this.m_Items.Count > iUrlQuantity)
                {
                    if ((this.m_Items.Count % iUrlQuantity) == 0)
                        m_TotalCountOfPage = this.m_Items.Count / iUrlQuantity;
                    else
                        m_TotalCountOfPage = (this.m_Items.Count / iUrlQuantity) + 1;
                }
            }
            else
                m_TotalCountOfPage = this.m_UrlRange.Count;


            // A real export makes its folder first, as SiteMap.GenerateSitemapXml does.
            if (!this.m_Navigate)
                Directory.CreateDirectory(SiteMap.This.ExportDirectory);
            // Only a real export removes existing .html files from the export folder, and only
            // when the CleanDirectory option is on; preview never touches that folder.
            if (SiteMap.This.CleanDirectory == true && !this.m_Navigate)
            {
                line = Directory.GetFiles(SiteMap.This.ExportDirectory, "*.html");
                for (int j = 0; j < line.Length; j++)
                {
                    File.Delete(line[j]);
                }
            }
            tableUrl = string.Empty;
            Uri myUri = new Uri(this.listView.Items[0].Text);

            if (!this.m_Navigate)
            {
                // Export progress counts pages: a given ProgressBar steps by 1 up to the page
                // count, or, when progBar is null as OnClickExport passes it, the LoadSaveForm
                // takes the same maximum.
                if (progBar != null)
                {
                    progBar.Step = 1;
                    progBar.Maximum = m_TotalCountOfPage;
                }
                else
                {
                    form.Maximum = m_TotalCountOfPage;
                    form.LabelText = LangDic.GetText("str_GenHTMLProgress");
                }
            }

            // Setting values are read once here and shared by the style sheet of every page.
            string tabelWidth = this.numericUpDownTabelWidth.Value.ToString();
            string fontStyle = this.comboBoxFontStyle.Text;
            string fontSize = this.numericUpDownFontSize.Value.ToString();
            string fontColor = ColorTranslator.ToHtml(this.panelFontColor.BackColor);
            string linkColor = ColorTranslator.ToHtml(this.panelLinkColor.BackColor);
            string visitedLinkColor = ColorTranslator.ToHtml(this.panelVisitedLinkColor.BackColor);
            string activeLinkColor = ColorTranslator.ToHtml(this.panelActivLinkColor.BackColor);
            string tabelBackColor = ColorTranslator.ToHtml(this.panelTabelBackColor.BackColor);

            // In preview only the page at numericUpDownGoToPage minus 1 is built and the others
            // are skipped. In export every page is built and advances the progress display once;
            // Application.DoEvents lets the progress form repaint during the loop.
            for (int i = 0; i < m_TotalCountOfPage; i++)
            {
                if (this.m_Navigate == true)
                {
                    if (i != ((int)this.numericUpDownGoToPage.Value - 1))
                        continue;
                }
                else if (progBar != null)
                {
                    progBar.PerformStep();
                    progBar.Update();
                }
                else
                {
                    form.CurrentIndex++;
                    Application.DoEvents();
                }

                // The extra CSS classes are only emitted for short navigation, whose table uses
                // tborder, alt1, smallfont and menu_control.
                var navigationStyle = "";
                if (comboBoxNavigation.SelectedIndex == 0)
                {
                    var tabellBorder = "\r\n.tborder {\r\n-moz-background-clip:border;\r\n-moz-background-inline-policy:continuous;\r\n-moz-background-origin:padding;\r\nbackground:#FFFFFF none repeat scroll 0 0;\r\nborder:1px solid #7B94C3;\r\ncolor:#000000;\r\n}\r\n";
                    var tabellAlternate = "\r\n.alt1, .alt1Active {\r\n-moz-background-clip:border;\r\n-moz-background-inline-policy:continuous;\r\n-moz-background-origin:padding;\r\nbackground:#F5F5FF none repeat scroll 0 0;\r\ncolor:#000000;\r\n}\r\n";
                    var smallFont = "\r\n.smallfont {\r\n-x-system-font:none;\r\nfont-family:verdana,geneva,lucida,'lucida grande',arial,helvetica,sans-serif;\r\nfont-size:11px;\r\nfont-size-adjust:none;\r\nfont-stretch:normal;\r\nfont-style:normal;\r\nfont-variant:normal;\r\nfont-weight:normal;\r\nline-height:normal;\r\n}\r\n";
                    var menuControl = "\r\n.menu_control {\r\n-moz-background-clip:border;\r\n-moz-background-inline-policy:continuous;\r\n-moz-background-origin:padding;\r\n-x-system-font:none;\r\nbackground:#738FBF none repeat scroll 0 0;\r\ncolor:#FFFFFF;\r\nfont-family:tahoma,verdana,geneva,lucida,'lucida grande',arial,helvetica,sans-serif;\r\nfont-size:11px;\r\nfont-size-adjust:none;\r\nfont-stretch:normal;\r\nfont-style:normal;\r\nfont-variant:normal;\r\nfont-weight:bold;\r\nline-height:normal;\r\npadding:3px 6px;\r\nwhite-space:nowrap;\r\n}\r\n";
                    navigationStyle = string.Concat(tabellBorder, tabellAlternate, smallFont, menuControl);
                }

                // Each page is a fresh XmlDocument: html, then head with title, meta and style,
                // then body.
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("html");
                XmlElement navHead = doc.CreateElement("head");
                XmlElement title1 = doc.CreateElement("title");
                XmlElement style1 = doc.CreateElement("style");
                XmlAttribute type1 = doc.CreateAttribute("type");
                type1.Value = "text/css";
                // The style sheet has five parts: the body text font, size and color; the link
                // color; the visited, hover and active rules; the tbstyle border from the border
                // width and the table background color; and the navigation classes, which are
                // empty outside short navigation.
                string[] st = new string[5] {
                    String.Format("body,td,th,p {{ font-family: {0}; font-size: {1}px; color: {2}; }} ", fontStyle, fontSize, fontColor),
                    String.Format(" a:link {{ color: {0}; text-decoration: none; }} ", linkColor),
                    String.Format(" a:visited {{ color: {0}; text-decoration: none; }} a:hover {{ text-decoration: underline; }} a:active {{ color: {1}; text-decoration: none; }} ", visitedLinkColor, activeLinkColor),
                    String.Format("  .tbstyle {{ border:  {0}px solid {1}; }} ", tabelWidth, tabelBackColor),
                    navigationStyle
                };
                style1.InnerText = string.Concat(st);
                style1.Attributes.Append(type1);
                // InnerText escapes markup characters, so the title, heading and last-modified
                // texts appear as plain text.
                title1.InnerText = this.textBoxTitle.Text;
                XmlElement meta = doc.CreateElement("meta");
                XmlAttribute httpEquiv = doc.CreateAttribute("http-equiv");
                httpEquiv.Value = "Content-Type";
                meta.Attributes.Append(httpEquiv);
                XmlAttribute content = doc.CreateAttribute("content");
                content.Value = "text/html; charset=utf-8";
                meta.Attributes.Append(content);
                navHead.AppendChild(title1);
                navHead.AppendChild(meta);
                navHead.AppendChild(style1);
                root.AppendChild(navHead);

                XmlElement body = doc.CreateElement("body");
                XmlAttribute bgcolor = doc.CreateAttribute("bgcolor");
                bgcolor.Value = ColorTranslator.ToHtml(this.panelPageBackColor.BackColor);
                body.Attributes.Append(bgcolor);

                XmlElement center = body.OwnerDocument.CreateElement("center");
                XmlElement heading = body.OwnerDocument.CreateElement("h3");
                heading.InnerText = this.textBoxHeading.Text;
                center.AppendChild(heading);
                XmlElement lastmod = body.OwnerDocument.CreateElement("p");
                // The last-modified line is the label plus today's date in the current culture's
                // short date format, taken at generation time and not from the items.
                lastmod.InnerText = this.textBoxLastModified.Text + " " + DateTime.Now.ToString("d");
                center.AppendChild(lastmod);

                body.AppendChild(center);

                //Вывод страниц
                this.GenerateSitemapHTMLTabel(body, i);

                body.AppendChild(doc.CreateElement("br"));

                XmlElement CenterLogo = doc.CreateElement("center");
                XmlElement Logo1 = doc.CreateElement("small");
                Random r = new Random();
                // Random.Next excludes its upper bound, so each page picks 0 to 8 independently.
                // The str_logo text is set through InnerXml, which parses it as markup instead of
                // escaping it.
                var iLogoText = r.Next(0, 9);
                Logo1.InnerXml = LangDic.GetString("str_logo", iLogoText.ToString());
                CenterLogo.AppendChild(Logo1);

                Logo1 = doc.CreateElement("small");
                XmlElement Logoa = doc.CreateElement("a");
                XmlAttribute LogoSitemap = doc.CreateAttribute("href");
                LogoSitemap.Value = "http://www.product.example/?lang=" + LangDic.LanguageExt;
                Logoa.Attributes.Append(LogoSitemap);
                Logo1.AppendChild(Logoa);

                CenterLogo.AppendChild(Logo1);

                CenterLogo.AppendChild(doc.CreateElement("br"));

                Logo1 = doc.CreateElement("small");
                Logo1.InnerXml = "Copyright &copy; 2007 - 2010 ";

                CenterLogo.AppendChild(Logo1);

                Logo1 = doc.CreateElement("small");
                Logoa = doc.CreateElement("a");
                LogoSitemap = doc.CreateAttribute("href");
                LogoSitemap.Value = "http://www.vendor.example";
                Logoa.InnerText = "Sample Vendor";
                Logoa.Attributes.Append(LogoSitemap);

                Logo1.AppendChild(Logoa);
                CenterLogo.AppendChild(Logo1);

                // Short navigation: one table row with the page-of cell, links to page 1 and the
                // previous page, the GeneratingNumberingArray window, then links to the next and
                // last pages.
                if (this.comboBoxNavigation.SelectedIndex == 0) //Короткая
                {
                    XmlElement nav = doc.CreateElement("table");
                    XmlElement navTr = doc.CreateElement("tr");
                    XmlElement navTd = doc.CreateElement("td");
                    XmlElement navnav = doc.CreateElement("strong");
                    XmlElement navA = doc.CreateElement("span");
                    nav.SetAttribute("border", "0");
                    nav.SetAttribute("align", "center");
                    nav.SetAttribute("cellpadding", "3");
                    nav.SetAttribute("cellspacing", "1");
                    nav.SetAttribute("class", "tborder");

                    navTd.SetAttribute("class", "menu_control");
                    navTd.SetAttribute("style", "font-weight: normal;");
                    // str_HtmlPageOf is a format taking the 1-based page number and the page
                    // count, for example 3 and 7 when i = 2 of 7 pages.
                    navTd.InnerText = String.Format(LangDic.GetText("str_HtmlPageOf"), i+1, m_TotalCountOfPage);

                    navTr.AppendChild(navTd);

                    // The first page gets no link to page 1 or to the previous page.
                    if (i != 0)//Первая станица
                    {
                        navTd = doc.CreateElement("td");
                        navTd.SetAttribute("class", "alt1");
                        navTd.SetAttribute("nowrap", "nowrap");
                        navA = doc.CreateElement("a");
                        navA.SetAttribute("class", "smallfont");
                        navA.SetAttribute("href", tableUrl + SiteMap.This.SitemapFileName + ".html");
                        navnav = doc.CreateElement("strong");
                        navnav.InnerText = "1";
                        navA.AppendChild(navnav);
                        navTd.AppendChild(navA);
                        navTr.AppendChild(navTd);

                        navTd = doc.CreateElement("td");
                        navTd.SetAttribute("class", "alt1");
                        navA = doc.CreateElement("a");
                        navA.SetAttribute("class", "smallfont");
                        // The first page's file has no number.
                        navA.SetAttribute("href", tableUrl + SiteMap.This.SitemapFileName + (i == 1 ? "" : (i - 1).ToString()) + ".html");
                        navA.SetAttribute("title", LangDic.GetText("str_PreviousPage"));
                        navA.InnerText = "<";
                        navTd.AppendChild(navA);
                        navTr.AppendChild(navTd);
                    }

                    // The window of 1-based page numbers around the current page, spread by the
                    // digit count of the total.
                    List<int> Numbering = this.GeneratingNumberingArray(i + 1, m_TotalCountOfPage, GetKaifecent(m_TotalCountOfPage));
                    for (int j = 0; j < Numbering.Count; j++)
                    {
                        // The current page is shown as bold text in an alt2 cell without a link.
                        if (Numbering[j] == (i + 1))
                        {
                            navTd = doc.CreateElement("td");
                            navTd.SetAttribute("class", "alt2");

                            navA = doc.CreateElement("span");
                            navA.SetAttribute("class", "smallfont");
                            navnav = doc.CreateElement("strong");
                            navnav.InnerText = (i + 1).ToString();
                            navA.AppendChild(navnav);
                            navTd.AppendChild(navA);
                            navTr.AppendChild(navTd);
                        }
                        else
                        {
                            navTd = doc.CreateElement("td");
                            navTd.SetAttribute("class", "alt1");

                            navA = doc.CreateElement("a");
                            navA.SetAttribute("class", "smallfont");
                            // Numbering holds 1-based page numbers while file names use the
                            // 0-based page index, so page 5 links to the file numbered 4; page 1
                            // never reaches this branch.
                            navA.SetAttribute("href", SiteMap.This.SitemapFileName + (Numbering[j] - 1).ToString() + ".html");
                            navA.InnerText = Numbering[j].ToString();
                            navTd.AppendChild(navA);
                            navTr.AppendChild(navTd);
                        }
                    }

                    // On every page but the last, add a next link to index i + 1 and a bold link
                    // to the last page, index total minus 1.
                    if (i != (m_TotalCountOfPage - 1)) // Последняя страница
                    {
                        navTd = doc.CreateElement("td");
                        navTd.SetAttribute("class", "alt1");

                        navA = doc.CreateElement("a");
                        navA.SetAttribute("class", "smallfont");
                        navA.SetAttribute("href", SiteMap.This.SitemapFileName + (i + 1).ToString() + ".html");
                        navA.SetAttribute("title", LangDic.GetText("str_NextPage"));
                        navA.InnerText = ">";
                        navTd.AppendChild(navA);
                        navTr.AppendChild(navTd);


                        navTd = doc.CreateElement("td");
                        navTd.SetAttribute("class", "alt1");
                        navTd.SetAttribute("nowrap", "nowrap");
                        navA = doc.CreateElement("a");
                        navA.SetAttribute("class", "smallfont");
                        navA.SetAttribute("href", SiteMap.This.SitemapFileName + (m_TotalCountOfPage - 1) + ".html");
                        navnav = doc.CreateElement("strong");
                        navnav.InnerText = m_TotalCountOfPage.ToString();
                        navA.AppendChild(navnav);
                        navTd.AppendChild(navA);
                        navTr.AppendChild(navTd);
                    }
                    nav.AppendChild(navTr);
                    body.AppendChild(nav);
                }

                // All pages navigation: one plain link per page appended to the body, numbered
                // from 1, with page index 0 mapping to the unnumbered file.
                if (this.comboBoxNavigation.SelectedIndex == 1)//Полностью
                {
                    for (int i1 = 0; i1 < m_TotalCountOfPage; i1++)
                    {
                        XmlElement nav = doc.CreateElement("a");
                        if (i1 == 0)
                            nav.SetAttribute("href", SiteMap.This.SitemapFileName + ".html");
                        else
                            nav.SetAttribute("href", SiteMap.This.SitemapFileName + i1 + ".html");
                        nav.InnerText = (i1+1).ToString();
                        body.AppendChild(nav);
                    }
                }
                // Categories navigation: a centred row of links, one per directory range, labelled
                // with the range's directory text. Range r lives in the file numbered r, and range
                // 0 in the unnumbered one.
                if (this.comboBoxNavigation.SelectedIndex == 2)//Категории
                {
                    XmlElement nav = doc.CreateElement("div");
                    nav.SetAttribute("align", "center");
                    for (int i1 = 0; i1 < m_UrlRange.Count; i1++)
                    {
                        XmlElement navA = doc.CreateElement("a");

                        if (i1 == 0)
                            navA.SetAttribute("href", SiteMap.This.SitemapFileName + ".html");
                        else
                            navA.SetAttribute("href", SiteMap.This.SitemapFileName + i1 + ".html");

                        navA.InnerText = this.m_UrlRange[i1].m_Directory;
                        nav.AppendChild(navA);
                    }
                    body.AppendChild(nav);
                }

                body.AppendChild(CenterLogo);
                root.AppendChild(body);
                doc.AppendChild(root);

                // Export names page 0 filename.html and page i filename plus i plus .html,
                // matching the links above. Preview saves its one page to filename as given, the
                // temp path.
                if (this.m_Navigate == false)
                    if (i == 0)
                        doc.Save(filename + ".html");
                    else
                        doc.Save(filename + i.ToString() + ".html");
                else
                    doc.Save(filename);
            }
        }

        /// <summary>
        /// Appends the centred table of links of page pageIndex: the page's share of the sorted
        /// items (the quantity per page, or the page's category range), each link showing the
        /// item's title, or its URL when it has none, in the set number of columns. With grouping
        /// by directories each directory starts with a heading row, as the category links name it.
        /// </summary>
        protected void GenerateSitemapHTMLTabel(XmlElement body, int pageIndex)
        {
            XmlDocument doc = body.OwnerDocument;
            int start, end;
            // Categories take the inclusive range built in OnLoad. Otherwise page pageIndex covers
            // quantity items from pageIndex * quantity, clipped at the end of the list.
            if (this.comboBoxNavigation.SelectedIndex == 2)//Категории
            {
                start = this.m_UrlRange[pageIndex].m_Start;
                end = this.m_UrlRange[pageIndex].m_End;
            }
            else
            {
                int iUrlQuantity = Convert.ToInt32(this.numericUpDownURLQuantity.Value);
                start = pageIndex * iUrlQuantity;
                // end is inclusive: 25 items at 10 per page give page 2 a start of 20 and an end
                // of min(30, 25) - 1 = 24.
                end = Math.Min(start + iUrlQuantity, this.m_Items.Count) - 1;
            }
            int columns = Convert.ToInt32(this.numericUpDownColumns.Value);

            XmlElement center = doc.CreateElement("center");
            XmlElement table = doc.CreateElement("table");
            table.SetAttribute("class", "tbstyle");
            table.SetAttribute("bgcolor", ColorTranslator.ToHtml(this.panelTabelBackColor.BackColor));
            table.SetAttribute("bordercolor", ColorTranslator.ToHtml(this.panelTabelBorderColor.BackColor));
            table.SetAttribute("cellspacing", this.numericUpDownCellSpacing.Value.ToString());
            table.SetAttribute("cellpadding", this.numericUpDownCellPadding.Value.ToString());

            XmlElement tr = null;
            // Starting at columns makes the first item open a row.
            int column = columns;
            StringCollection dirs = null;
            for (int i = start; i <= end; i++)
            {
                SiteMapItem item = this.m_Items[i] as SiteMapItem;
                if (this.checkBoxGroupDirs.Checked)
                {
                    StringCollection itemDirs = this.GetUrlDirectories(item.Url);
                    // A heading row appears whenever an item's directory list differs from the
                    // previous item's, so grouping follows the sorted order. The heading spans all
                    // columns and reads Top / a / b / for directories a and b; root items have an
                    // empty list and read Top / .
                    if (dirs == null || !this.CompareColls(dirs, itemDirs))
                    {
                        dirs = itemDirs;
                        XmlElement th = doc.CreateElement("th");
                        th.SetAttribute("colspan", columns.ToString());
                        th.SetAttribute("align", "left");
                        th.InnerText = "Top / ";
                        foreach (string dir in dirs)
                            th.InnerText += dir + " / ";
                        tr = doc.CreateElement("tr");
                        tr.AppendChild(th);
                        table.AppendChild(tr);
                        // Resetting column forces the next item into a fresh row under the
                        // heading.
                        column = columns;
                    }
                }
                // A full row opens a new one: with 3 columns items go 3 per row, and the fourth
                // opens row two.
                if (column == columns)
                {
                    tr = doc.CreateElement("tr");
                    table.AppendChild(tr);
                    column = 0;
                }
                XmlElement td = doc.CreateElement("td");
                XmlElement a = doc.CreateElement("a");
                a.SetAttribute("href", item.Url);
                // The link text is the title when there is one, otherwise the URL itself.
                a.InnerText = string.IsNullOrEmpty(item.Title) ? item.Url : item.Title;
                td.AppendChild(a);
                tr.AppendChild(td);
                column++;
            }
            center.AppendChild(table);
            body.AppendChild(center);
        }

        /// <summary>
        /// The first &lt;title&gt; of a page; its text may span lines.
        /// </summary>
        protected static System.Text.RegularExpressions.Regex s_TitleRegex = new System.Text.RegularExpressions.Regex("<title.*?>(.*?)</title>",
            System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);

        /// <summary>
        /// Title thread of Refresh titles: downloads every item's page for its title.
        /// </summary>
        protected void GetAllTitle()
        {
            this.DownloadTitles(false);
        }

        /// <summary>
        /// Title thread of Download missing titles: only items without a title.
        /// </summary>
        protected void GetMissingTitle()
        {
            this.DownloadTitles(true);
        }

        /// <summary>
        /// Walks the list until done or stopped (m_Working cleared), marking the row in process,
        /// and sets each item's title from its page; a page that fails or has no title leaves the
        /// item as it is. Then it unlocks the dialog.
        /// </summary>
        protected void DownloadTitles(bool missingOnly)
        {
            try
            {
                // The loop condition reads m_Working on each pass. The UI thread clears it for
                // Stop, so the loop ends once the request in progress finishes.
                for (int i = 0; i < this.m_Items.Count && this.m_Working; i++)
                {
                    SiteMapItem item = this.m_Items[i] as SiteMapItem;
                    // In missing-only mode, items that already have a title are passed over
                    // without a request.
                    if (missingOnly && !string.IsNullOrEmpty(item.Title))
                        continue;
                    this.m_CurItem = i;
                    // This method runs on the worker thread, so the list repaint is marshalled to
                    // the UI thread through Invoke, which waits for it.
                    this.Invoke(new MethodInvoker(this.listView.Invalidate));
                    try
                    {
                        // A malformed URL throws UriFormatException, and a failed request or error
                        // status throws WebException. Both are swallowed below, so the item keeps
                        // its title and the loop moves on.
                        System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(item.Url);
                        using (System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse())
                        {
                            // Group 1 is the text between the first title tags of the page text
                            // from SiteMap.This.GetHTML. It is entity-decoded and trimmed, so a
                            // title of " A &amp; B " becomes "A & B".
                            System.Text.RegularExpressions.Match match = s_TitleRegex.Match(SiteMap.This.GetHTML(response));
                            if (match.Success)
                                item.Title = System.Web.HttpUtility.HtmlDecode(match.Groups[1].Value).Trim();
                        }
                    }
                    catch (System.Net.WebException)
                    {
                    }
                    catch (UriFormatException)
                    {
                    }
                }
            }
            finally
            {
                // The finally block runs however the loop ends. m_CurItem is cleared first; then
                // the UI thread restores the button texts, re-enables the dialog and clears
                // m_Working, so a new download can start only after this point.
                this.m_CurItem = -1;
                this.Invoke(new MethodInvoker(delegate
                {
                    this.m_Working = false;
                    this.buttonDownloadTitles.Text = LangDic.GetText("buttonDownloadTitles");
                    this.buttonRefreshTitles.Text = LangDic.GetText("buttonRefreshTitles");
                    this.splitContainer.Enabled = true;
                    this.buttonClose.Enabled = true;
                    this.buttonExport.Enabled = true;
                    this.buttonUpload.Enabled = true;
                    this.buttonDownloadTitles.Enabled = true;
                    this.buttonRefreshTitles.Enabled = true;
                    this.listView.Invalidate();
                }));
            }
        }

        /// <summary>
        /// Releases the designer component container when one exists.
        /// </summary>
        private void DisposeComponents()
        {
            if (this.components != null)
            {
                ((IDisposable)(this.components)).Dispose();
            }
        }

        private Panel panelFontColor;
        private GroupBox groupBoxLinkSettings;
        private Panel panelVisitedLinkColor;
        private Label labelVisitedLinkColor;
        private Panel panelLinkColor;
        private Panel panelActivLinkColor;
        private Label labelActiveLinkColor;
        private Label labelLinkColor;
        private GroupBox groupBoxFontSettings;
        private Label labelFontColor;
        private Label labelFontSize;
        private ComboBox comboBoxFontStyle;
        private Label labelFontStyle;
        private TabControl tabControl;
        private TabPage tabPageSitemapPages;
        private TabPage tabPagePreview;
        private WebBrowser webBrowser;
        private SplitContainer splitContainer;
        private GroupBox groupBoxPageProperties;
        private Panel panelPageBackColor;
        private Label labelPageBackColor;
        private TextBox textBoxLastModified;
        private TextBox textBoxHeading;
        private TextBox textBoxTitle;
        private Label labelHtmlLastModified;
        private Label labelHeading;
        private Label labelTitle;
        private GroupBox groupBoxTabelSettings;
        private Panel panelTabelBackColor;
        private Label labelTabelBackColor;
        private Label labelTabelBorderColor;
        private Panel panelTabelBorderColor;
        private TableLayoutPanel tableLayoutPanel;
        private NumericUpDown numericUpDownColumns;
        private NumericUpDown numericUpDownCellPadding;
        private NumericUpDown numericUpDownCellSpacing;
        private NumericUpDown numericUpDownTabelWidth;
        private Label labelTabelColumns;
        private Label labelCellPadding;
        private Label labelCellSpacing;
        private Label labelTabelWidht;
        private CheckBox checkBoxGroupDirs;
        private Label labelURLQuantity;
        private NumericUpDown numericUpDownURLQuantity;
        private NumericUpDown numericUpDownFontSize;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Designer layout: it creates and places the controls and wires their events, including
        /// the change and click handlers that call UpdateGeneratedPage. Most handlers are attached
        /// after the initial values are set, so those values fire no events. The URL quantity and
        /// go-to-page controls have a minimum of 1.
        /// </summary>
        protected void InitializeComponent()
        {
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.groupBoxLinkSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.labelVisitedLinkColor = new System.Windows.Forms.Label();
            this.panelVisitedLinkColor = new System.Windows.Forms.Panel();
            this.panelLinkColor = new System.Windows.Forms.Panel();
            this.panelActivLinkColor = new System.Windows.Forms.Panel();
            this.labelActiveLinkColor = new System.Windows.Forms.Label();
            this.labelLinkColor = new System.Windows.Forms.Label();
            this.groupBoxFontSettings = new System.Windows.Forms.GroupBox();
            this.numericUpDownFontSize = new System.Windows.Forms.NumericUpDown();
            this.panelFontColor = new System.Windows.Forms.Panel();
            this.labelFontColor = new System.Windows.Forms.Label();
            this.labelFontSize = new System.Windows.Forms.Label();
            this.comboBoxFontStyle = new System.Windows.Forms.ComboBox();
            this.labelFontStyle = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageSitemapPages = new System.Windows.Forms.TabPage();
            this.listView = new ES.Controls.VirtualListView();
            this.tabPagePreview = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.labelSelectPageForPreview = new System.Windows.Forms.Label();
            this.numericUpDownGoToPage = new System.Windows.Forms.NumericUpDown();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.groupBoxTabelSettings = new System.Windows.Forms.GroupBox();
            this.labelTabelBackColor = new System.Windows.Forms.Label();
            this.panelTabelBackColor = new System.Windows.Forms.Panel();
            this.panelTabelBorderColor = new System.Windows.Forms.Panel();
            this.checkBoxGroupDirs = new System.Windows.Forms.CheckBox();
            this.labelTabelColumns = new System.Windows.Forms.Label();
            this.labelCellPadding = new System.Windows.Forms.Label();
            this.labelTabelBorderColor = new System.Windows.Forms.Label();
            this.labelCellSpacing = new System.Windows.Forms.Label();
            this.labelTabelWidht = new System.Windows.Forms.Label();
            this.numericUpDownColumns = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownCellPadding = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownCellSpacing = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownTabelWidth = new System.Windows.Forms.NumericUpDown();
            this.groupBoxPageProperties = new System.Windows.Forms.GroupBox();
            this.labelNavigation = new System.Windows.Forms.Label();
            this.comboBoxNavigation = new System.Windows.Forms.ComboBox();
            this.labelURLQuantity = new System.Windows.Forms.Label();
            this.numericUpDownURLQuantity = new System.Windows.Forms.NumericUpDown();
            this.panelPageBackColor = new System.Windows.Forms.Panel();
            this.labelPageBackColor = new System.Windows.Forms.Label();
            this.textBoxLastModified = new System.Windows.Forms.TextBox();
            this.textBoxHeading = new System.Windows.Forms.TextBox();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.labelHtmlLastModified = new System.Windows.Forms.Label();
            this.labelHeading = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.customSitemapPanel = new ES.Controls.CustomSitemapPanel();
            this.buttonRefreshTitles = new ES.Controls.FadeButton();
            this.buttonDownloadTitles = new ES.Controls.FadeButton();
            this.buttonExport = new ES.Controls.FadeButton();
            this.buttonUpload = new ES.Controls.FadeButton();
            this.buttonClose = new ES.Controls.FadeButton();
            this.groupBoxLinkSettings.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.groupBoxFontSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageSitemapPages.SuspendLayout();
            this.tabPagePreview.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGoToPage)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.groupBoxTabelSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCellPadding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCellSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTabelWidth)).BeginInit();
            this.groupBoxPageProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownURLQuantity)).BeginInit();
            this.customSitemapPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // colorDialog
            // 
            this.colorDialog.FullOpen = true;
            // 
            // groupBoxLinkSettings
            // 
            this.groupBoxLinkSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxLinkSettings.Controls.Add(this.tableLayoutPanel);
            this.groupBoxLinkSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(94)))), ((int)(((byte)(168)))));
            this.groupBoxLinkSettings.Location = new System.Drawing.Point(3, 182);
            this.groupBoxLinkSettings.Name = "groupBoxLinkSettings";
            this.groupBoxLinkSettings.Size = new System.Drawing.Size(233, 85);
            this.groupBoxLinkSettings.TabIndex = 1;
            this.groupBoxLinkSettings.TabStop = false;
            this.groupBoxLinkSettings.Text = "Параметры ссылки";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel.Controls.Add(this.labelVisitedLinkColor, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.panelVisitedLinkColor, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.panelLinkColor, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.panelActivLinkColor, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.labelActiveLinkColor, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.labelLinkColor, 0, 0);
            this.tableLayoutPanel.Location = new System.Drawing.Point(6, 15);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(221, 63);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // labelVisitedLinkColor
            // 
            this.labelVisitedLinkColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelVisitedLinkColor.AutoSize = true;
            this.labelVisitedLinkColor.ForeColor = System.Drawing.Color.Black;
            this.labelVisitedLinkColor.Location = new System.Drawing.Point(3, 47);
            this.labelVisitedLinkColor.Name = "labelVisitedLinkColor";
            this.labelVisitedLinkColor.Size = new System.Drawing.Size(139, 13);
            this.labelVisitedLinkColor.TabIndex = 2;
            this.labelVisitedLinkColor.Text = "Цвет посещенной ссылки";
            // 
            // panelVisitedLinkColor
            // 
            this.panelVisitedLinkColor.BackColor = System.Drawing.Color.RoyalBlue;
            this.panelVisitedLinkColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelVisitedLinkColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelVisitedLinkColor.Location = new System.Drawing.Point(189, 43);
            this.panelVisitedLinkColor.Name = "panelVisitedLinkColor";
            this.panelVisitedLinkColor.Size = new System.Drawing.Size(29, 14);
            this.panelVisitedLinkColor.TabIndex = 9;
            this.panelVisitedLinkColor.Click += new System.EventHandler(this.OnClickVisitedLinkColor);
            // 
            // panelLinkColor
            // 
            this.panelLinkColor.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panelLinkColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLinkColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelLinkColor.Location = new System.Drawing.Point(189, 3);
            this.panelLinkColor.Name = "panelLinkColor";
            this.panelLinkColor.Size = new System.Drawing.Size(29, 14);
            this.panelLinkColor.TabIndex = 7;
            this.panelLinkColor.Click += new System.EventHandler(this.OnClickLinkColor);
            // 
            // panelActivLinkColor
            // 
            this.panelActivLinkColor.BackColor = System.Drawing.Color.MediumBlue;
            this.panelActivLinkColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelActivLinkColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelActivLinkColor.Location = new System.Drawing.Point(189, 23);
            this.panelActivLinkColor.Name = "panelActivLinkColor";
            this.panelActivLinkColor.Size = new System.Drawing.Size(29, 14);
            this.panelActivLinkColor.TabIndex = 8;
            this.panelActivLinkColor.Click += new System.EventHandler(this.OnClickActiveLinkColor);
            // 
            // labelActiveLinkColor
            // 
            this.labelActiveLinkColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelActiveLinkColor.AutoSize = true;
            this.labelActiveLinkColor.ForeColor = System.Drawing.Color.Black;
            this.labelActiveLinkColor.Location = new System.Drawing.Point(3, 27);
            this.labelActiveLinkColor.Name = "labelActiveLinkColor";
            this.labelActiveLinkColor.Size = new System.Drawing.Size(123, 13);
            this.labelActiveLinkColor.TabIndex = 1;
            this.labelActiveLinkColor.Text = "Цвет активной ссылки";
            // 
            // labelLinkColor
            // 
            this.labelLinkColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelLinkColor.AutoSize = true;
            this.labelLinkColor.ForeColor = System.Drawing.Color.Black;
            this.labelLinkColor.Location = new System.Drawing.Point(3, 7);
            this.labelLinkColor.Name = "labelLinkColor";
            this.labelLinkColor.Size = new System.Drawing.Size(73, 13);
            this.labelLinkColor.TabIndex = 0;
            this.labelLinkColor.Text = "Цвет ссылки";
            // 
            // groupBoxFontSettings
            // 
            this.groupBoxFontSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFontSettings.Controls.Add(this.numericUpDownFontSize);
            this.groupBoxFontSettings.Controls.Add(this.panelFontColor);
            this.groupBoxFontSettings.Controls.Add(this.labelFontColor);
            this.groupBoxFontSettings.Controls.Add(this.labelFontSize);
            this.groupBoxFontSettings.Controls.Add(this.comboBoxFontStyle);
            this.groupBoxFontSettings.Controls.Add(this.labelFontStyle);
            this.groupBoxFontSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(94)))), ((int)(((byte)(168)))));
            this.groupBoxFontSettings.Location = new System.Drawing.Point(3, 273);
            this.groupBoxFontSettings.Name = "groupBoxFontSettings";
            this.groupBoxFontSettings.Size = new System.Drawing.Size(233, 76);
            this.groupBoxFontSettings.TabIndex = 2;
            this.groupBoxFontSettings.TabStop = false;
            this.groupBoxFontSettings.Text = "Параметры шрифта";
            // 
            // numericUpDownFontSize
            // 
            this.numericUpDownFontSize.Location = new System.Drawing.Point(55, 46);
            this.numericUpDownFontSize.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDownFontSize.Name = "numericUpDownFontSize";
            this.numericUpDownFontSize.Size = new System.Drawing.Size(68, 20);
            this.numericUpDownFontSize.TabIndex = 11;
            this.numericUpDownFontSize.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDownFontSize.ValueChanged += new System.EventHandler(this.OnValueChangedFontSize);
            // 
            // panelFontColor
            // 
            this.panelFontColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFontColor.BackColor = System.Drawing.Color.Black;
            this.panelFontColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFontColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelFontColor.Location = new System.Drawing.Point(195, 48);
            this.panelFontColor.Name = "panelFontColor";
            this.panelFontColor.Size = new System.Drawing.Size(29, 14);
            this.panelFontColor.TabIndex = 12;
            this.panelFontColor.Click += new System.EventHandler(this.OnClickFontColor);
            // 
            // labelFontColor
            // 
            this.labelFontColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFontColor.AutoSize = true;
            this.labelFontColor.ForeColor = System.Drawing.Color.Black;
            this.labelFontColor.Location = new System.Drawing.Point(146, 48);
            this.labelFontColor.Name = "labelFontColor";
            this.labelFontColor.Size = new System.Drawing.Size(32, 13);
            this.labelFontColor.TabIndex = 4;
            this.labelFontColor.Text = "Цвет";
            // 
            // labelFontSize
            // 
            this.labelFontSize.AutoSize = true;
            this.labelFontSize.ForeColor = System.Drawing.Color.Black;
            this.labelFontSize.Location = new System.Drawing.Point(6, 48);
            this.labelFontSize.Name = "labelFontSize";
            this.labelFontSize.Size = new System.Drawing.Size(46, 13);
            this.labelFontSize.TabIndex = 2;
            this.labelFontSize.Text = "Размер";
            // 
            // comboBoxFontStyle
            // 
            this.comboBoxFontStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxFontStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFontStyle.FormattingEnabled = true;
            this.comboBoxFontStyle.Items.AddRange(new object[] {
            "Default Font",
            "Verdana, Arial, Helvetica, sans-serif",
            "Arial, Helvetica, sans-serif",
            "Times New Roman, Times, serif",
            "Courier New, Courier, monospace",
            "Georgia, Times New Roman, Times, serif",
            "Geneva, Arial, Helvetica, sans-serif"});
            this.comboBoxFontStyle.Location = new System.Drawing.Point(54, 18);
            this.comboBoxFontStyle.Name = "comboBoxFontStyle";
            this.comboBoxFontStyle.Size = new System.Drawing.Size(173, 21);
            this.comboBoxFontStyle.TabIndex = 10;
            this.comboBoxFontStyle.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedStyle);
            // 
            // labelFontStyle
            // 
            this.labelFontStyle.AutoSize = true;
            this.labelFontStyle.ForeColor = System.Drawing.Color.Black;
            this.labelFontStyle.Location = new System.Drawing.Point(6, 21);
            this.labelFontStyle.Name = "labelFontStyle";
            this.labelFontStyle.Size = new System.Drawing.Size(37, 13);
            this.labelFontStyle.TabIndex = 0;
            this.labelFontStyle.Text = "Стиль";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageSitemapPages);
            this.tabControl.Controls.Add(this.tabPagePreview);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(605, 554);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.OnSelectedTapPageIndexChanged);
            // 
            // tabPageSitemapPages
            // 
            this.tabPageSitemapPages.BackColor = System.Drawing.Color.White;
            this.tabPageSitemapPages.Controls.Add(this.listView);
            this.tabPageSitemapPages.Location = new System.Drawing.Point(4, 22);
            this.tabPageSitemapPages.Name = "tabPageSitemapPages";
            this.tabPageSitemapPages.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSitemapPages.Size = new System.Drawing.Size(597, 528);
            this.tabPageSitemapPages.TabIndex = 0;
            this.tabPageSitemapPages.Text = "Pages";
            // 
            // listView
            // 
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(3, 3);
            this.listView.Name = "listView";
            this.listView.SelectedColumn = -1;
            this.listView.Size = new System.Drawing.Size(591, 522);
            this.listView.SortAscending = true;
            this.listView.TabIndex = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.VirtualMode = true;
            this.listView.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.OnRetrieveVirtualItem);
            // 
            // tabPagePreview
            // 
            this.tabPagePreview.BackColor = System.Drawing.Color.White;
            this.tabPagePreview.Controls.Add(this.panel1);
            this.tabPagePreview.Controls.Add(this.labelSelectPageForPreview);
            this.tabPagePreview.Controls.Add(this.numericUpDownGoToPage);
            this.tabPagePreview.Location = new System.Drawing.Point(4, 22);
            this.tabPagePreview.Name = "tabPagePreview";
            this.tabPagePreview.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePreview.Size = new System.Drawing.Size(597, 528);
            this.tabPagePreview.TabIndex = 1;
            this.tabPagePreview.Text = "Preview HTML Sitemap";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.webBrowser);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(591, 471);
            this.panel1.TabIndex = 3;
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(589, 469);
            this.webBrowser.TabIndex = 0;
            // 
            // labelSelectPageForPreview
            // 
            this.labelSelectPageForPreview.Location = new System.Drawing.Point(143, 481);
            this.labelSelectPageForPreview.Name = "labelSelectPageForPreview";
            this.labelSelectPageForPreview.Size = new System.Drawing.Size(185, 13);
            this.labelSelectPageForPreview.TabIndex = 2;
            this.labelSelectPageForPreview.Text = "Выберите страницу для просмотра";
            this.labelSelectPageForPreview.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDownGoToPage
            // 
            this.numericUpDownGoToPage.Location = new System.Drawing.Point(334, 479);
            this.numericUpDownGoToPage.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownGoToPage.Name = "numericUpDownGoToPage";
            this.numericUpDownGoToPage.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownGoToPage.TabIndex = 1;
            this.numericUpDownGoToPage.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownGoToPage.ValueChanged += new System.EventHandler(this.OnGoToPageValueChanged);
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.Location = new System.Drawing.Point(0, 56);
            this.splitContainer.MinimumSize = new System.Drawing.Size(822, 377);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.tabControl);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.groupBoxTabelSettings);
            this.splitContainer.Panel2.Controls.Add(this.groupBoxPageProperties);
            this.splitContainer.Panel2.Controls.Add(this.groupBoxFontSettings);
            this.splitContainer.Panel2.Controls.Add(this.groupBoxLinkSettings);
            this.splitContainer.Panel2MinSize = 200;
            this.splitContainer.Size = new System.Drawing.Size(854, 554);
            this.splitContainer.SplitterDistance = 605;
            this.splitContainer.TabIndex = 0;
            // 
            // groupBoxTabelSettings
            // 
            this.groupBoxTabelSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxTabelSettings.Controls.Add(this.labelTabelBackColor);
            this.groupBoxTabelSettings.Controls.Add(this.panelTabelBackColor);
            this.groupBoxTabelSettings.Controls.Add(this.panelTabelBorderColor);
            this.groupBoxTabelSettings.Controls.Add(this.checkBoxGroupDirs);
            this.groupBoxTabelSettings.Controls.Add(this.labelTabelColumns);
            this.groupBoxTabelSettings.Controls.Add(this.labelCellPadding);
            this.groupBoxTabelSettings.Controls.Add(this.labelTabelBorderColor);
            this.groupBoxTabelSettings.Controls.Add(this.labelCellSpacing);
            this.groupBoxTabelSettings.Controls.Add(this.labelTabelWidht);
            this.groupBoxTabelSettings.Controls.Add(this.numericUpDownColumns);
            this.groupBoxTabelSettings.Controls.Add(this.numericUpDownCellPadding);
            this.groupBoxTabelSettings.Controls.Add(this.numericUpDownCellSpacing);
            this.groupBoxTabelSettings.Controls.Add(this.numericUpDownTabelWidth);
            this.groupBoxTabelSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(94)))), ((int)(((byte)(168)))));
            this.groupBoxTabelSettings.Location = new System.Drawing.Point(3, 355);
            this.groupBoxTabelSettings.Name = "groupBoxTabelSettings";
            this.groupBoxTabelSettings.Size = new System.Drawing.Size(233, 196);
            this.groupBoxTabelSettings.TabIndex = 4;
            this.groupBoxTabelSettings.TabStop = false;
            this.groupBoxTabelSettings.Text = "Параметры таблицы";
            // 
            // labelTabelBackColor
            // 
            this.labelTabelBackColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelTabelBackColor.AutoSize = true;
            this.labelTabelBackColor.ForeColor = System.Drawing.Color.Black;
            this.labelTabelBackColor.Location = new System.Drawing.Point(6, 20);
            this.labelTabelBackColor.Name = "labelTabelBackColor";
            this.labelTabelBackColor.Size = new System.Drawing.Size(61, 13);
            this.labelTabelBackColor.TabIndex = 0;
            this.labelTabelBackColor.Text = "Цвет фона";
            // 
            // panelTabelBackColor
            // 
            this.panelTabelBackColor.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.panelTabelBackColor.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelTabelBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTabelBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelTabelBackColor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(248)))), ((int)(((byte)(255)))));
            this.panelTabelBackColor.Location = new System.Drawing.Point(195, 19);
            this.panelTabelBackColor.Name = "panelTabelBackColor";
            this.panelTabelBackColor.Size = new System.Drawing.Size(29, 14);
            this.panelTabelBackColor.TabIndex = 13;
            this.panelTabelBackColor.Click += new System.EventHandler(this.OnClickTabelBackColor);
            // 
            // panelTabelBorderColor
            // 
            this.panelTabelBorderColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTabelBorderColor.BackColor = System.Drawing.Color.Black;
            this.panelTabelBorderColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTabelBorderColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelTabelBorderColor.Location = new System.Drawing.Point(195, 44);
            this.panelTabelBorderColor.Name = "panelTabelBorderColor";
            this.panelTabelBorderColor.Size = new System.Drawing.Size(29, 14);
            this.panelTabelBorderColor.TabIndex = 14;
            this.panelTabelBorderColor.Click += new System.EventHandler(this.OnClickTabelBorderColor);
            // 
            // checkBoxGroupDirs
            // 
            this.checkBoxGroupDirs.AutoSize = true;
            this.checkBoxGroupDirs.Checked = true;
            this.checkBoxGroupDirs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxGroupDirs.ForeColor = System.Drawing.Color.Black;
            this.checkBoxGroupDirs.Location = new System.Drawing.Point(9, 173);
            this.checkBoxGroupDirs.Name = "checkBoxGroupDirs";
            this.checkBoxGroupDirs.Size = new System.Drawing.Size(152, 17);
            this.checkBoxGroupDirs.TabIndex = 19;
            this.checkBoxGroupDirs.Text = "Груперовать директории";
            this.checkBoxGroupDirs.UseVisualStyleBackColor = true;
            this.checkBoxGroupDirs.CheckedChanged += new System.EventHandler(this.OnCheckedChangedGroupDirs);
            // 
            // labelTabelColumns
            // 
            this.labelTabelColumns.AutoSize = true;
            this.labelTabelColumns.ForeColor = System.Drawing.Color.Black;
            this.labelTabelColumns.Location = new System.Drawing.Point(6, 149);
            this.labelTabelColumns.Name = "labelTabelColumns";
            this.labelTabelColumns.Size = new System.Drawing.Size(117, 13);
            this.labelTabelColumns.TabIndex = 6;
            this.labelTabelColumns.Text = "Колличество колонок";
            // 
            // labelCellPadding
            // 
            this.labelCellPadding.AutoSize = true;
            this.labelCellPadding.ForeColor = System.Drawing.Color.Black;
            this.labelCellPadding.Location = new System.Drawing.Point(6, 123);
            this.labelCellPadding.Name = "labelCellPadding";
            this.labelCellPadding.Size = new System.Drawing.Size(143, 13);
            this.labelCellPadding.TabIndex = 6;
            this.labelCellPadding.Text = "Внктренний просвет ячеки";
            // 
            // labelTabelBorderColor
            // 
            this.labelTabelBorderColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelTabelBorderColor.AutoSize = true;
            this.labelTabelBorderColor.ForeColor = System.Drawing.Color.Black;
            this.labelTabelBorderColor.Location = new System.Drawing.Point(6, 45);
            this.labelTabelBorderColor.Name = "labelTabelBorderColor";
            this.labelTabelBorderColor.Size = new System.Drawing.Size(67, 13);
            this.labelTabelBorderColor.TabIndex = 1;
            this.labelTabelBorderColor.Text = "Цвет рамки";
            // 
            // labelCellSpacing
            // 
            this.labelCellSpacing.AutoSize = true;
            this.labelCellSpacing.ForeColor = System.Drawing.Color.Black;
            this.labelCellSpacing.Location = new System.Drawing.Point(6, 97);
            this.labelCellSpacing.Name = "labelCellSpacing";
            this.labelCellSpacing.Size = new System.Drawing.Size(128, 13);
            this.labelCellSpacing.TabIndex = 6;
            this.labelCellSpacing.Text = "Внешний просвет ячеки";
            // 
            // labelTabelWidht
            // 
            this.labelTabelWidht.AutoSize = true;
            this.labelTabelWidht.ForeColor = System.Drawing.Color.Black;
            this.labelTabelWidht.Location = new System.Drawing.Point(6, 71);
            this.labelTabelWidht.Name = "labelTabelWidht";
            this.labelTabelWidht.Size = new System.Drawing.Size(81, 13);
            this.labelTabelWidht.TabIndex = 6;
            this.labelTabelWidht.Text = "Ширина рамки";
            // 
            // numericUpDownColumns
            // 
            this.numericUpDownColumns.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownColumns.Location = new System.Drawing.Point(155, 147);
            this.numericUpDownColumns.Name = "numericUpDownColumns";
            this.numericUpDownColumns.Size = new System.Drawing.Size(72, 20);
            this.numericUpDownColumns.TabIndex = 18;
            this.numericUpDownColumns.ValueChanged += new System.EventHandler(this.OnValueChangedColumns);
            // 
            // numericUpDownCellPadding
            // 
            this.numericUpDownCellPadding.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownCellPadding.Location = new System.Drawing.Point(155, 121);
            this.numericUpDownCellPadding.Name = "numericUpDownCellPadding";
            this.numericUpDownCellPadding.Size = new System.Drawing.Size(72, 20);
            this.numericUpDownCellPadding.TabIndex = 17;
            this.numericUpDownCellPadding.ValueChanged += new System.EventHandler(this.OnValueChangedCellPadding);
            // 
            // numericUpDownCellSpacing
            // 
            this.numericUpDownCellSpacing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownCellSpacing.Location = new System.Drawing.Point(155, 95);
            this.numericUpDownCellSpacing.Name = "numericUpDownCellSpacing";
            this.numericUpDownCellSpacing.Size = new System.Drawing.Size(72, 20);
            this.numericUpDownCellSpacing.TabIndex = 16;
            this.numericUpDownCellSpacing.ValueChanged += new System.EventHandler(this.OnValueChangedCellSpacing);
            // 
            // numericUpDownTabelWidth
            // 
            this.numericUpDownTabelWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownTabelWidth.Location = new System.Drawing.Point(155, 69);
            this.numericUpDownTabelWidth.Name = "numericUpDownTabelWidth";
            this.numericUpDownTabelWidth.Size = new System.Drawing.Size(72, 20);
            this.numericUpDownTabelWidth.TabIndex = 15;
            this.numericUpDownTabelWidth.ValueChanged += new System.EventHandler(this.OnValueChangedTabWidth);
            // 
            // groupBoxPageProperties
            // 
            this.groupBoxPageProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPageProperties.Controls.Add(this.labelNavigation);
            this.groupBoxPageProperties.Controls.Add(this.comboBoxNavigation);
            this.groupBoxPageProperties.Controls.Add(this.labelURLQuantity);
            this.groupBoxPageProperties.Controls.Add(this.numericUpDownURLQuantity);
            this.groupBoxPageProperties.Controls.Add(this.panelPageBackColor);
            this.groupBoxPageProperties.Controls.Add(this.labelPageBackColor);
            this.groupBoxPageProperties.Controls.Add(this.textBoxLastModified);
            this.groupBoxPageProperties.Controls.Add(this.textBoxHeading);
            this.groupBoxPageProperties.Controls.Add(this.textBoxTitle);
            this.groupBoxPageProperties.Controls.Add(this.labelHtmlLastModified);
            this.groupBoxPageProperties.Controls.Add(this.labelHeading);
            this.groupBoxPageProperties.Controls.Add(this.labelTitle);
            this.groupBoxPageProperties.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(94)))), ((int)(((byte)(168)))));
            this.groupBoxPageProperties.Location = new System.Drawing.Point(3, 3);
            this.groupBoxPageProperties.Name = "groupBoxPageProperties";
            this.groupBoxPageProperties.Size = new System.Drawing.Size(233, 173);
            this.groupBoxPageProperties.TabIndex = 3;
            this.groupBoxPageProperties.TabStop = false;
            this.groupBoxPageProperties.Text = "Параметры страницы";
            // 
            // labelNavigation
            // 
            this.labelNavigation.AutoSize = true;
            this.labelNavigation.ForeColor = System.Drawing.Color.Black;
            this.labelNavigation.Location = new System.Drawing.Point(6, 99);
            this.labelNavigation.Name = "labelNavigation";
            this.labelNavigation.Size = new System.Drawing.Size(62, 13);
            this.labelNavigation.TabIndex = 6;
            this.labelNavigation.Text = "Навигация";
            // 
            // comboBoxNavigation
            // 
            this.comboBoxNavigation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxNavigation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNavigation.FormattingEnabled = true;
            this.comboBoxNavigation.Items.AddRange(new object[] {
            "Краткая",
            "Все страницы",
            "Категории"});
            this.comboBoxNavigation.Location = new System.Drawing.Point(83, 96);
            this.comboBoxNavigation.Name = "comboBoxNavigation";
            this.comboBoxNavigation.Size = new System.Drawing.Size(144, 21);
            this.comboBoxNavigation.TabIndex = 4;
            this.comboBoxNavigation.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedNavigation);
            // 
            // labelURLQuantity
            // 
            this.labelURLQuantity.AutoSize = true;
            this.labelURLQuantity.ForeColor = System.Drawing.Color.Black;
            this.labelURLQuantity.Location = new System.Drawing.Point(6, 125);
            this.labelURLQuantity.Name = "labelURLQuantity";
            this.labelURLQuantity.Size = new System.Drawing.Size(107, 13);
            this.labelURLQuantity.TabIndex = 4;
            this.labelURLQuantity.Text = "Количество ссылок";
            // 
            // numericUpDownURLQuantity
            // 
            this.numericUpDownURLQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownURLQuantity.Location = new System.Drawing.Point(156, 123);
            this.numericUpDownURLQuantity.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownURLQuantity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownURLQuantity.Name = "numericUpDownURLQuantity";
            this.numericUpDownURLQuantity.Size = new System.Drawing.Size(71, 20);
            this.numericUpDownURLQuantity.TabIndex = 5;
            this.numericUpDownURLQuantity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownURLQuantity.ValueChanged += new System.EventHandler(this.OnValueChangedUrlsCount);
            // 
            // panelPageBackColor
            // 
            this.panelPageBackColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPageBackColor.BackColor = System.Drawing.Color.White;
            this.panelPageBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPageBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelPageBackColor.Location = new System.Drawing.Point(195, 149);
            this.panelPageBackColor.Name = "panelPageBackColor";
            this.panelPageBackColor.Size = new System.Drawing.Size(29, 14);
            this.panelPageBackColor.TabIndex = 6;
            this.panelPageBackColor.Click += new System.EventHandler(this.OnClickPageBackColor);
            // 
            // labelPageBackColor
            // 
            this.labelPageBackColor.AutoSize = true;
            this.labelPageBackColor.ForeColor = System.Drawing.Color.Black;
            this.labelPageBackColor.Location = new System.Drawing.Point(6, 150);
            this.labelPageBackColor.Name = "labelPageBackColor";
            this.labelPageBackColor.Size = new System.Drawing.Size(61, 13);
            this.labelPageBackColor.TabIndex = 2;
            this.labelPageBackColor.Text = "Цвет фона";
            // 
            // textBoxLastModified
            // 
            this.textBoxLastModified.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLastModified.Location = new System.Drawing.Point(83, 70);
            this.textBoxLastModified.Name = "textBoxLastModified";
            this.textBoxLastModified.Size = new System.Drawing.Size(144, 20);
            this.textBoxLastModified.TabIndex = 3;
            this.textBoxLastModified.Text = "Last modified:";
            this.textBoxLastModified.TextChanged += new System.EventHandler(this.OnLastModifiedTextChanged);
            // 
            // textBoxHeading
            // 
            this.textBoxHeading.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxHeading.Location = new System.Drawing.Point(83, 44);
            this.textBoxHeading.Name = "textBoxHeading";
            this.textBoxHeading.Size = new System.Drawing.Size(144, 20);
            this.textBoxHeading.TabIndex = 2;
            this.textBoxHeading.Text = "HTML Sitemap";
            this.textBoxHeading.TextChanged += new System.EventHandler(this.OnTextChangedHeading);
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTitle.Location = new System.Drawing.Point(83, 18);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(144, 20);
            this.textBoxTitle.TabIndex = 1;
            this.textBoxTitle.Text = "HTML Sitemap";
            this.textBoxTitle.TextChanged += new System.EventHandler(this.OnTextChangedTitle);
            // 
            // labelHtmlLastModified
            // 
            this.labelHtmlLastModified.AutoSize = true;
            this.labelHtmlLastModified.ForeColor = System.Drawing.Color.Black;
            this.labelHtmlLastModified.Location = new System.Drawing.Point(6, 73);
            this.labelHtmlLastModified.Name = "labelHtmlLastModified";
            this.labelHtmlLastModified.Size = new System.Drawing.Size(62, 13);
            this.labelHtmlLastModified.TabIndex = 0;
            this.labelHtmlLastModified.Text = "Посл. изм.";
            // 
            // labelHeading
            // 
            this.labelHeading.AutoSize = true;
            this.labelHeading.ForeColor = System.Drawing.Color.Black;
            this.labelHeading.Location = new System.Drawing.Point(6, 47);
            this.labelHeading.Name = "labelHeading";
            this.labelHeading.Size = new System.Drawing.Size(55, 13);
            this.labelHeading.TabIndex = 0;
            this.labelHeading.Text = "Заглавие";
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.ForeColor = System.Drawing.Color.Black;
            this.labelTitle.Location = new System.Drawing.Point(6, 21);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(61, 13);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Заголовок";
            // 
            // customSitemapPanel
            // 
            this.customSitemapPanel.Controls.Add(this.buttonRefreshTitles);
            this.customSitemapPanel.Controls.Add(this.buttonDownloadTitles);
            this.customSitemapPanel.Controls.Add(this.buttonExport);
            this.customSitemapPanel.Controls.Add(this.buttonUpload);
            this.customSitemapPanel.Controls.Add(this.buttonClose);
            this.customSitemapPanel.DescriptionText = "";
            this.customSitemapPanel.DescriptionTextColor = System.Drawing.Color.Black;
            this.customSitemapPanel.DescriptionTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.customSitemapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customSitemapPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.customSitemapPanel.GragientColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(248)))), ((int)(((byte)(254)))));
            this.customSitemapPanel.GragientColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(232)))), ((int)(((byte)(253)))));
            this.customSitemapPanel.LinePenColor = System.Drawing.Color.Black;
            this.customSitemapPanel.Location = new System.Drawing.Point(0, 0);
            this.customSitemapPanel.Name = "customSitemapPanel";
            this.customSitemapPanel.Size = new System.Drawing.Size(854, 657);
            this.customSitemapPanel.TabIndex = 6;
            this.customSitemapPanel.TitleText = "";
            this.customSitemapPanel.TitleTextColor = System.Drawing.Color.Black;
            this.customSitemapPanel.TitleTextFont = new System.Drawing.Font("Microsoft Sans Serif", 13.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            // 
            // buttonRefreshTitles
            // 
            this.buttonRefreshTitles.BackColor = System.Drawing.Color.Transparent;
            this.buttonRefreshTitles.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(239)))));
            this.buttonRefreshTitles.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(59)))), ((int)(((byte)(66)))), ((int)(((byte)(76)))));
            this.buttonRefreshTitles.ColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(157)))));
            this.buttonRefreshTitles.ColorDisabledStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
            this.buttonRefreshTitles.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(89)))));
            this.buttonRefreshTitles.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(63)))), ((int)(((byte)(26)))));
            this.buttonRefreshTitles.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.buttonRefreshTitles.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(153)))), ((int)(((byte)(76)))), ((int)(((byte)(0)))));
            this.buttonRefreshTitles.FadingSpeed = 15;
            this.buttonRefreshTitles.FlatAppearance.BorderSize = 0;
            this.buttonRefreshTitles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRefreshTitles.GroupPosition = ES.Controls.FadeButton.GroupPos.None;
            this.buttonRefreshTitles.IsPressed = false;
            this.buttonRefreshTitles.KeepPress = false;
            this.buttonRefreshTitles.Location = new System.Drawing.Point(224, 616);
            this.buttonRefreshTitles.Name = "buttonRefreshTitles";
            this.buttonRefreshTitles.Radius = 6;
            this.buttonRefreshTitles.ShowBase = ES.Controls.FadeButton.EShowBase.Button;
            this.buttonRefreshTitles.Size = new System.Drawing.Size(131, 23);
            this.buttonRefreshTitles.TabIndex = 21;
            this.buttonRefreshTitles.Text = "Обнавить заголовки";
            this.buttonRefreshTitles.UseVisualStyleBackColor = true;
            this.buttonRefreshTitles.Click += new System.EventHandler(this.OnClickRefreshTitles);
            // 
            // buttonDownloadTitles
            // 
            this.buttonDownloadTitles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDownloadTitles.BackColor = System.Drawing.Color.Transparent;
            this.buttonDownloadTitles.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(239)))));
            this.buttonDownloadTitles.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(59)))), ((int)(((byte)(66)))), ((int)(((byte)(76)))));
            this.buttonDownloadTitles.ColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(157)))));
            this.buttonDownloadTitles.ColorDisabledStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
            this.buttonDownloadTitles.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(89)))));
            this.buttonDownloadTitles.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(63)))), ((int)(((byte)(26)))));
            this.buttonDownloadTitles.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.buttonDownloadTitles.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(153)))), ((int)(((byte)(76)))), ((int)(((byte)(0)))));
            this.buttonDownloadTitles.FadingSpeed = 15;
            this.buttonDownloadTitles.FlatAppearance.BorderSize = 0;
            this.buttonDownloadTitles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDownloadTitles.GroupPosition = ES.Controls.FadeButton.GroupPos.None;
            this.buttonDownloadTitles.IsPressed = false;
            this.buttonDownloadTitles.KeepPress = false;
            this.buttonDownloadTitles.Location = new System.Drawing.Point(4, 616);
            this.buttonDownloadTitles.Name = "buttonDownloadTitles";
            this.buttonDownloadTitles.Radius = 6;
            this.buttonDownloadTitles.ShowBase = ES.Controls.FadeButton.EShowBase.Button;
            this.buttonDownloadTitles.Size = new System.Drawing.Size(214, 23);
            this.buttonDownloadTitles.TabIndex = 20;
            this.buttonDownloadTitles.Text = "Загрузить отсутствующие заголовки";
            this.buttonDownloadTitles.UseVisualStyleBackColor = true;
            this.buttonDownloadTitles.Click += new System.EventHandler(this.OnClickCollectMissingTitles);
            // 
            // buttonExport
            // 
            this.buttonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonExport.BackColor = System.Drawing.Color.Transparent;
            this.buttonExport.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(239)))));
            this.buttonExport.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(59)))), ((int)(((byte)(66)))), ((int)(((byte)(76)))));
            this.buttonExport.ColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(157)))));
            this.buttonExport.ColorDisabledStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
            this.buttonExport.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(89)))));
            this.buttonExport.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(63)))), ((int)(((byte)(26)))));
            this.buttonExport.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.buttonExport.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(153)))), ((int)(((byte)(76)))), ((int)(((byte)(0)))));
            this.buttonExport.FadingSpeed = 15;
            this.buttonExport.FlatAppearance.BorderSize = 0;
            this.buttonExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExport.GroupPosition = ES.Controls.FadeButton.GroupPos.None;
            this.buttonExport.IsPressed = false;
            this.buttonExport.KeepPress = false;
            this.buttonExport.Location = new System.Drawing.Point(445, 616);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Radius = 6;
            this.buttonExport.ShowBase = ES.Controls.FadeButton.EShowBase.Button;
            this.buttonExport.Size = new System.Drawing.Size(75, 23);
            this.buttonExport.TabIndex = 22;
            this.buttonExport.Text = "Export";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.OnClickExport);
            // 
            // buttonUpload
            // 
            this.buttonUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonUpload.BackColor = System.Drawing.Color.Transparent;
            this.buttonUpload.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(239)))));
            this.buttonUpload.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(59)))), ((int)(((byte)(66)))), ((int)(((byte)(76)))));
            this.buttonUpload.ColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(157)))));
            this.buttonUpload.ColorDisabledStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
            this.buttonUpload.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(89)))));
            this.buttonUpload.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(63)))), ((int)(((byte)(26)))));
            this.buttonUpload.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.buttonUpload.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(153)))), ((int)(((byte)(76)))), ((int)(((byte)(0)))));
            this.buttonUpload.FadingSpeed = 15;
            this.buttonUpload.FlatAppearance.BorderSize = 0;
            this.buttonUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUpload.GroupPosition = ES.Controls.FadeButton.GroupPos.None;
            this.buttonUpload.IsPressed = false;
            this.buttonUpload.KeepPress = false;
            this.buttonUpload.Location = new System.Drawing.Point(526, 616);
            this.buttonUpload.Name = "buttonUpload";
            this.buttonUpload.Radius = 6;
            this.buttonUpload.ShowBase = ES.Controls.FadeButton.EShowBase.Button;
            this.buttonUpload.Size = new System.Drawing.Size(75, 23);
            this.buttonUpload.TabIndex = 23;
            this.buttonUpload.Text = "Upload";
            this.buttonUpload.UseVisualStyleBackColor = true;
            this.buttonUpload.Click += new System.EventHandler(this.OnClickUpload);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.BackColor = System.Drawing.Color.Transparent;
            this.buttonClose.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(239)))));
            this.buttonClose.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(59)))), ((int)(((byte)(66)))), ((int)(((byte)(76)))));
            this.buttonClose.ColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(157)))));
            this.buttonClose.ColorDisabledStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
            this.buttonClose.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(89)))));
            this.buttonClose.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(63)))), ((int)(((byte)(26)))));
            this.buttonClose.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.buttonClose.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(153)))), ((int)(((byte)(76)))), ((int)(((byte)(0)))));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.FadingSpeed = 15;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.GroupPosition = ES.Controls.FadeButton.GroupPos.None;
            this.buttonClose.IsPressed = false;
            this.buttonClose.KeepPress = false;
            this.buttonClose.Location = new System.Drawing.Point(770, 616);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Radius = 6;
            this.buttonClose.ShowBase = ES.Controls.FadeButton.EShowBase.Button;
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 24;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // GenerateHTMLSitemapForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(854, 657);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.customSitemapPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GenerateHTMLSitemapForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.OnLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.groupBoxLinkSettings.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.groupBoxFontSettings.ResumeLayout(false);
            this.groupBoxFontSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageSitemapPages.ResumeLayout(false);
            this.tabPagePreview.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGoToPage)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.groupBoxTabelSettings.ResumeLayout(false);
            this.groupBoxTabelSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCellPadding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCellSpacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTabelWidth)).EndInit();
            this.groupBoxPageProperties.ResumeLayout(false);
            this.groupBoxPageProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownURLQuantity)).EndInit();
            this.customSitemapPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #region Виртуальный лист
        /// <summary>
        /// Supplies row e.ItemIndex of the virtual list from m_Items: the URL, then either the
        /// item's title or, for the m_CurItem row, the localized in-process text with its own
        /// colors and the form's font.
        /// </summary>
        private void OnRetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            SiteMapItem item = null;
            // A fresh ListViewItem for every row: under Mono, refilling the one the list already
            // shows invalidates the list again from its own painting, without end.
            this.m_ListViewItems = new ListViewItem();
            // e.ItemIndex indexes the sorted m_Items, not SiteMap's own order.
            item = m_Items[e.ItemIndex] as SiteMapItem;
            this.m_ListViewItems.Text = item.Url;
            if (this.m_CurItem == e.ItemIndex)
            {
                Color colorSelectedFore = Color.Black;
                Color colorSelectedBack = Color.Blue;
                this.m_ListViewItems.SubItems.Add(LangDic.GetText("str_Processing"), colorSelectedBack, colorSelectedFore, this.Font);
            }
            else
            {
                this.m_ListViewItems.SubItems.Add(item.Title);
            }
            e.Item = this.m_ListViewItems;
        }

        #endregion

        /// <summary>
        /// При загрузке
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            // Without items every action button is disabled, leaving only Close.
            this.buttonDownloadTitles.Enabled = (SiteMap.This.ItemCount == 0) ? false : true;
            this.buttonExport.Enabled = (SiteMap.This.ItemCount == 0) ? false : true;
            this.buttonRefreshTitles.Enabled = (SiteMap.This.ItemCount == 0) ? false : true;
            this.buttonUpload.Enabled = (SiteMap.This.ItemCount == 0) ? false : true;

            // A copy of SiteMap's item references; sorting it below changes only this form's
            // order.
            this.m_Items = new ArrayList(SiteMap.This.ItemCount);
            for (int i = 0; i < SiteMap.This.ItemCount; ++i)
                this.m_Items.Add(SiteMap.This.GetItem(i));


            this.m_Items.Sort(new GenerateHTMLSitemapForm.ListViewDirComparer());

            // The virtual list asks for rows by index below this size, so it must match m_Items.
            this.listView.VirtualListSize = SiteMap.This.ItemCount;
            this.listView.Invalidate();

            // Builds m_UrlRange over the sorted list. The first item always opens a range labelled
            // Top / , and its directories become the ones compared. Each later item whose
            // non-empty directory list differs opens a new range, closing the previous one at i -
            // 1. Items without directories stay in whichever range is open. Ranges follow
            // consecutive runs, so a directory whose items are not adjacent after sorting yields
            // several ranges.
            this.m_UrlRange = new List<UrlsRange>();

            StringCollection urlDir = null;
            UrlsRange urlRange = null;
            for (int i = 0; i < this.m_Items.Count; i++)
            {
                SiteMapItem item = m_Items[i] as SiteMapItem;
                if (urlDir == null)
                {
                    urlDir = this.GetUrlDirectories(item.Url);

                    urlRange = new UrlsRange();
                    urlRange.m_Directory = "Top / ";
                    urlRange.m_Start = i;
                    this.m_UrlRange.Add(urlRange);
                }

                StringCollection tmpDir = this.GetUrlDirectories(item.Url);
                if (tmpDir.Count == 0)
                    continue;

                if (this.CompareColls(urlDir, tmpDir) == false)
                {
                    urlRange.m_End = i - 1;
                    urlDir = tmpDir;
                    urlRange = new UrlsRange();

                    urlRange.m_Directory = "Top / ";
                    for (int j = 0; j < tmpDir.Count; j++)
                    {
                        // The label lists every directory level, for example Top / a / b / for
                        // items under /a/b/.
                        urlRange.m_Directory += urlDir[j]+" / ";
                    }

                    urlRange.m_Start = i;
                    this.m_UrlRange.Add(urlRange);
                }
            }

            // Closes the last open range at the end of the list; with no items no range exists and
            // m_UrlRange stays empty.
            if (urlRange != null)
                urlRange.m_End = this.m_Items.Count - 1;

            // Settings are loaded after m_Items and m_UrlRange exist, because setting these
            // controls fires their change events, and the navigation handler reads both lists.
            this.textBoxTitle.Text = SiteMap.This.HTMLTitle;
            this.textBoxHeading.Text = SiteMap.This.HTMLHeading;
            this.textBoxLastModified.Text = SiteMap.This.HTMLLastMod;
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside the control's range,
            // so saved values must fit it, for example a URL quantity of at least 1.
            this.numericUpDownURLQuantity.Value = Convert.ToDecimal(SiteMap.This.HTMLURLQuantity);
            this.panelPageBackColor.BackColor = SiteMap.This.HTMLPageBackColor;
            this.panelLinkColor.BackColor = SiteMap.This.HTMLLinkColor;
            this.panelActivLinkColor.BackColor = SiteMap.This.HTMLActiveLinkColor;
            this.panelVisitedLinkColor.BackColor = SiteMap.This.HTMLVisitLinkColor;
            this.comboBoxFontStyle.Text = SiteMap.This.HTMLFontStyle;
            this.numericUpDownFontSize.Value = Convert.ToDecimal(SiteMap.This.HTMLFontSize);
            this.panelFontColor.BackColor = SiteMap.This.HTMLFontColor;
            this.panelTabelBackColor.BackColor = SiteMap.This.HTMLTabelBackColor;
            this.panelTabelBorderColor.BackColor = SiteMap.This.HTMLTabelBorderColor;
            this.numericUpDownTabelWidth.Value = Convert.ToDecimal(SiteMap.This.HTMLBorderWidth);
            this.numericUpDownCellSpacing.Value = Convert.ToDecimal(SiteMap.This.HTMLCellSpacing);
            this.numericUpDownCellPadding.Value = Convert.ToDecimal(SiteMap.This.HTMLCellPadding);
            this.numericUpDownColumns.Value = Convert.ToDecimal(SiteMap.This.HTMLColumns);
            this.checkBoxGroupDirs.Checked = SiteMap.This.HTMLGroupDirs;
            this.comboBoxNavigation.SelectedIndex = SiteMap.This.HTMLNavigation;
        }


        #region OnClick( , )...

        /// <summary>
        /// Acts as both start and stop. When idle it locks everything except this button, sets
        /// m_Working before starting the thread so the loop condition holds, and switches to the
        /// list tab where the in-process row shows; a click while working clears m_Working to stop.
        /// </summary>
        private void OnClickCollectMissingTitles(object sender, EventArgs e)
        {
            Thread thread = null;
            if (!this.m_Working)
            {
                thread = new Thread(new ThreadStart(this.GetMissingTitle));
                this.buttonDownloadTitles.Text = LangDic.GetText("buttonStop");
                this.splitContainer.Enabled = false;
                this.buttonClose.Enabled = false;
                this.buttonExport.Enabled = false;
                this.buttonUpload.Enabled = false;
                this.buttonRefreshTitles.Enabled = false;
                this.m_Working = true;
                this.tabControl.SelectedIndex = 0;
                thread.Start();
            }
            else
            {
                this.m_Working = false;
            }
        }

        /// <summary>
        /// Closing is refused while a title thread runs, since that thread still invokes on this
        /// form; otherwise the settings are stored in SiteMap.This.
        /// </summary>
        private void OnClosing(object Sender, FormClosingEventArgs e)
        {
            if (this.m_Working)
            {
                e.Cancel = true;
                return;
            }
            SaveSettings();
        }

        /// <summary>
        /// Each color handler opens the shared ColorDialog at the panel's current color and, only
        /// on OK, stores the choice in the panel's BackColor, where generation reads it. This one
        /// feeds the a:link rule.
        /// </summary>
        private void OnClickLinkColor(object sender, EventArgs e)
        {
            Color c = this.panelLinkColor.BackColor;
            this.colorDialog.Color = c;
            if (this.colorDialog.ShowDialog() != DialogResult.OK)
                return;
            this.panelLinkColor.BackColor = this.colorDialog.Color;
            UpdateGeneratedPage();
        }

        /// <summary>
        /// Feeds the a:active rule.
        /// </summary>
        private void OnClickActiveLinkColor(object sender, EventArgs e)
        {
            Color c = this.panelActivLinkColor.BackColor;
            this.colorDialog.Color = c;
            if (this.colorDialog.ShowDialog() != DialogResult.OK)
                return;
            this.panelActivLinkColor.BackColor = this.colorDialog.Color;
            UpdateGeneratedPage();
        }

        /// <summary>
        /// Feeds the a:visited rule.
        /// </summary>
        private void OnClickVisitedLinkColor(object sender, EventArgs e)
        {
            Color c = this.panelVisitedLinkColor.BackColor;
            this.colorDialog.Color = c;
            if (this.colorDialog.ShowDialog() != DialogResult.OK)
                return;
            this.panelVisitedLinkColor.BackColor = this.colorDialog.Color;
            UpdateGeneratedPage();
        }

        /// <summary>
        /// Feeds the body bgcolor attribute.
        /// </summary>
        private void OnClickPageBackColor(object sender, EventArgs e)
        {
            Color c = this.panelPageBackColor.BackColor;
            this.colorDialog.Color = c;
            if (this.colorDialog.ShowDialog() != DialogResult.OK)
                return;
            this.panelPageBackColor.BackColor = this.colorDialog.Color;
            UpdateGeneratedPage();
        }

        /// <summary>
        /// Feeds the text color of body, td, th and p.
        /// </summary>
        private void OnClickFontColor(object sender, EventArgs e)
        {
            Color c = this.panelFontColor.BackColor;
            this.colorDialog.Color = c;
            if (this.colorDialog.ShowDialog() != DialogResult.OK)
                return;
            this.panelFontColor.BackColor = this.colorDialog.Color;
            UpdateGeneratedPage();
        }

        /// <summary>
        /// Feeds the table bgcolor attribute and the color in the tbstyle border rule.
        /// </summary>
        private void OnClickTabelBackColor(object sender, EventArgs e)
        {
            Color c = this.panelTabelBackColor.BackColor;
            this.colorDialog.Color = c;
            if (this.colorDialog.ShowDialog() != DialogResult.OK)
                return;
            this.panelTabelBackColor.BackColor = this.colorDialog.Color;
            UpdateGeneratedPage();
        }

        /// <summary>
        /// Feeds the table bordercolor attribute.
        /// </summary>
        private void OnClickTabelBorderColor(object sender, EventArgs e)
        {
            Color c = this.panelTabelBorderColor.BackColor;
            this.colorDialog.Color = c;
            if (this.colorDialog.ShowDialog() != DialogResult.OK)
                return;
            this.panelTabelBorderColor.BackColor = this.colorDialog.Color;
            UpdateGeneratedPage();
        }

        /// <summary>
        /// Export writes every page. m_Navigate is cleared for the run and set back to true
        /// afterwards, whether or not the user confirmed.
        /// </summary>
        private void OnClickExport(object sender, EventArgs e)
        {
            this.m_Navigate = false;

            // The page count for the confirmation message is computed as in GenerateSitemapHTML.
            var m_TotalCountOfPage = 1;

            int iUrlQuantity = Convert.ToInt32(this.numericUpDownURLQuantity.Value);
            if (this.comboBoxNavigation.SelectedIndex != 2)//Категории
            {
                if (this.m_Items.Count > iUrlQuantity)
                {
                    if ((this.m_Items.Count % iUrlQuantity) == 0)
                        m_TotalCountOfPage = this.m_Items.Count / iUrlQuantity;
                    else
                        m_TotalCountOfPage = (this.m_Items.Count / iUrlQuantity) + 1;
                }
            }
            else
                m_TotalCountOfPage = this.m_UrlRange.Count;

            if (MsgBox.Show(String.Format(LangDic.GetText("str_ExportToHtml"), m_TotalCountOfPage.ToString()), "", 2, 1, this) == DialogResult.Yes)
            {
                // GenerateSitemapHTML appends the page index, so files become name.html,
                // name1.html and so on in the export folder.
                string filename = SiteMap.This.ExportDirectory + "\\" + SiteMap.This.SitemapFileName;
                // The progress dialog is passed as form with progBar null, so GenerateSitemapHTML
                // drives this dialog.
                LoadSaveForm form = new LoadSaveForm(1, this, LangDic.GetText("str_GenHTMLProgress"));
                Application.DoEvents();
                try
                {
                    //Генерируем HTML Sitemap
                    this.GenerateSitemapHTML(filename, null, form);
                    MsgBox.Show(LangDic.GetText("str_SuccessfulGenerated"), "BrareDor", 3, 1, this);

                }
                catch (Exception ex)
                {
                    MsgBox.Show(LangDic.GetText("str_UnableExportHTML") + ex.Message, "BrareDor", 0, 0);
                }
                finally
                {
                    // Runs after success or failure, so the progress dialog always closes.
                    form.CloseDialog = true;
                    form.CheckClosed();
                }
            }
            this.m_Navigate = true;
        }

        /// <summary>
        /// Before the modal upload dialog opens, the URL quantity is stored in SiteMap.This and the
        /// navigation mode and number of category ranges are handed to the dialog. Preview mode is
        /// off while the dialog is open and restored when ShowDialog returns.
        /// </summary>
        private void OnClickUpload(object sender, EventArgs e)
        {
            this.m_Navigate = false;

            decimal iUrlQuantity = this.numericUpDownURLQuantity.Value;
            SiteMap.This.HTMLURLQuantity = (int)iUrlQuantity;

            m_FtpForm.HtmlGenerationType = this.comboBoxNavigation.SelectedIndex;
            m_FtpForm.CategoriesCount = this.m_UrlRange.Count;
            m_FtpForm.IsHtmlSitemal = true;

            m_FtpForm.ShowDialog();

            this.m_Navigate = true;
        }

        /// <summary>
        /// Categories ignore the URL quantity, so its control is disabled.
        /// </summary>
        private void OnSelectedIndexChangedNavigation(object sender, EventArgs e)
        {
            if (this.comboBoxNavigation.SelectedIndex == 2)
                this.numericUpDownURLQuantity.Enabled = false;
            else
                this.numericUpDownURLQuantity.Enabled = true;
            

            // m_Items is still null when the constructor first selects a navigation entry, before
            // OnLoad runs.
            if (this.m_Items != null)
            {
                if (this.comboBoxNavigation.SelectedIndex != 2)//Категории
                {
                    decimal iUrlQuantity = this.numericUpDownURLQuantity.Value; ;
                    if (this.m_Items.Count > iUrlQuantity)
                    {
                        if (this.m_Items.Count % (int)this.numericUpDownURLQuantity.Value == 0)
                        {
                            this.numericUpDownGoToPage.Maximum = this.m_Items.Count / (int)this.numericUpDownURLQuantity.Value;
                        }
                        else
                        {
                            this.numericUpDownGoToPage.Maximum = this.m_Items.Count / (int)this.numericUpDownURLQuantity.Value + 1;
                        }
                    }
                }
                else
                {
                    this.numericUpDownGoToPage.Maximum = this.m_UrlRange.Count;
                }
            }
            UpdateGeneratedPage();
        }
        
        /// <summary>
        /// Regenerates the preview into MyTempSiteMap.html in the temp folder and shows it in the
        /// browser. It renders a single page only when m_Navigate is true, as its callers set it.
        /// </summary>
        private void OnGoToPageValueChanged(object sender, EventArgs e)
        {
            string filename = null;

            // In virtual mode Items.Count is VirtualListSize, the item count set in OnLoad, so an
            // empty sitemap generates nothing.
            if ((this.listView.Items.Count == 0) == true)
                return;

            filename = System.IO.Path.GetTempPath();

            filename += "MyTempSiteMap.html";

            //Генерируем HTML Sitemap
            this.GenerateSitemapHTML(filename, null, null);
            this.webBrowser.Navigate(filename);
        }

        /// <summary>
        /// Same logic as UpdateGeneratedPage, run when the tab changes. The list tab leaves preview
        /// mode; the preview tab sets the page maximum and renders the selected page.
        /// </summary>
        private void OnSelectedTapPageIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControl.SelectedIndex == 0) //Редактируем свойства
            {
                this.m_Navigate = false;
            }
            else  // Просматриваем генерированную страницу
            {
                if (this.comboBoxNavigation.SelectedIndex != 2)//Категории
                {
                    decimal iUrlQuantity = this.numericUpDownURLQuantity.Value;
                    if (this.m_Items.Count > iUrlQuantity)
                    {
                        if (this.m_Items.Count % (int)this.numericUpDownURLQuantity.Value == 0)
                        {
                            this.numericUpDownGoToPage.Maximum = this.m_Items.Count / (int)this.numericUpDownURLQuantity.Value;
                        }
                        else
                        {
                            this.numericUpDownGoToPage.Maximum = this.m_Items.Count / (int)this.numericUpDownURLQuantity.Value + 1;
                        }
                    }
                }
                else
                {
                    this.numericUpDownGoToPage.Maximum = this.m_UrlRange.Count;
                }

                this.m_Navigate = true;
                this.OnGoToPageValueChanged(sender, e);
            }
        }

        /// <summary>
        /// These handlers each re-render the preview when a setting changes; while the list tab is
        /// shown, UpdateGeneratedPage only clears preview mode.
        /// </summary>
        private void OnLastModifiedTextChanged(object sender, EventArgs e)
        {
            UpdateGeneratedPage();
        }

        private void OnTextChangedHeading(object sender, EventArgs e)
        {
            UpdateGeneratedPage();
        }

        private void OnTextChangedTitle(object sender, EventArgs e)
        {
            UpdateGeneratedPage();
        }

        private void OnValueChangedUrlsCount(object sender, EventArgs e)
        {
            UpdateGeneratedPage();
        }

        private void OnSelectedIndexChangedStyle(object sender, EventArgs e)
        {
            UpdateGeneratedPage();
        }

        private void OnValueChangedFontSize(object sender, EventArgs e)
        {
            UpdateGeneratedPage();
        }

        private void OnValueChangedTabWidth(object sender, EventArgs e)
        {
            UpdateGeneratedPage();
        }

        private void OnValueChangedCellSpacing(object sender, EventArgs e)
        {
            UpdateGeneratedPage();
        }

        private void OnValueChangedCellPadding(object sender, EventArgs e)
        {
            UpdateGeneratedPage();
        }

        private void OnValueChangedColumns(object sender, EventArgs e)
        {
            UpdateGeneratedPage();
        }

        private void OnCheckedChangedGroupDirs(object sender, EventArgs e)
        {
            UpdateGeneratedPage();
        }

        /// <summary>
        /// Same start and stop toggle as OnClickCollectMissingTitles, except that the thread
        /// refreshes the title of every item.
        /// </summary>
        private void OnClickRefreshTitles(object sender, EventArgs e)
        {
            Thread thread = null;
            if (!this.m_Working)
            {
                thread = new Thread(new ThreadStart(this.GetAllTitle));
                this.buttonRefreshTitles.Text = LangDic.GetText("buttonStop");
                this.splitContainer.Enabled = false;
                this.buttonClose.Enabled = false;
                this.buttonExport.Enabled = false;
                this.buttonUpload.Enabled = false;
                this.buttonDownloadTitles.Enabled = false;
                this.m_Working = true;
                this.tabControl.SelectedIndex = 0;

                thread.Start();
            }
            else
            {
                this.m_Working = false;
            }
        }



        #endregion

        /// <summary>
        /// With disposing true, the component container is released first and base.Dispose(true)
        /// runs even if that throws. The finalizer path only calls base.Dispose(false).
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            base.Dispose(false);
        }

        /// <summary>
        /// Сортирует список URL по директориям
        /// </summary>
        public class ListViewDirComparer : System.Collections.IComparer
        {
            /// <summary>
            /// Orders by the number of slashes first, so shallower URLs come before deeper ones,
            /// then by the culture-sensitive string.Compare. A URL with 3 slashes against one with
            /// 4 gives 3 - 4 = -1. An argument that is not a SiteMapItem makes the as cast null,
            /// and reading Url then throws NullReferenceException.
            /// </summary>
            protected virtual int Compare(object x, object y)
            {
                string t1 = (x as SiteMapItem).Url;
                string t2 = (y as SiteMapItem).Url;

                int ct1 = 0;
                for (int i = 0; i < t1.Length; i++)
                {
                    if (t1[i] == '/')
                        ct1++;
                }

                int ct2 = 0;
                for (int i = 0; i < t2.Length; i++)
                {
                    if (t2[i] == '/')
                        ct2++;
                }

                int res = ct1 - ct2;
                if (res != 0)
                    return res;
                else
                    return string.Compare(t1, t2);
            }
            #region Члены IComparer

            /// <summary>
            /// ArrayList.Sort calls this explicit interface member, which forwards to the protected
            /// virtual Compare so a subclass can change the order.
            /// </summary>
            int System.Collections.IComparer.Compare(object x, object y)
            {
                return this.Compare(x, y);
            }

            #endregion
        }

        /// <summary>
        /// One category page: the Top / label and the inclusive first and last indices into the
        /// sorted m_Items.
        /// </summary>
        public class UrlsRange
        {
            public string m_Directory = null;
            public int m_Start = 0;
            /// <summary>
            /// Inclusive; set when the next range opens or, for the last range, at the end of
            /// OnLoad.
            /// </summary>
            public int m_End = 0;
        }
    }
}
