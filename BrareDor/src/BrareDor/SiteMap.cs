/*
 * Holds one sitemap project: its URLs as SiteMapItem entries, its settings, and the ListView
 * columns that show them. Each item is stored twice, in m_Items keyed by its URL (lower-cased
 * unless URLs are case-sensitive) and in m_Index in list order, and every add, rename and remove
 * here updates both. Visible columns map through m_RealColumns to real column indexes, and those
 * indexes pick the width, comparer pair, menu builder and item info. Settings travel to and from
 * DataKey trees, sitemap XML is read by LoadSitemapXml and written by GenerateSitemapXml, and
 * derived types hook in through the virtual methods. The static Init must run before any instance
 * is built, since the constructor reads the column widths it fills.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Net.Security;
using System.Xml;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using ES.Controls;
using BELVOVEX.NET;
using System.Security.Cryptography.X509Certificates;
using System.Globalization;
using System.IO.Compression;
using System.Net;

namespace BrareDor
{
    /// <summary>
    /// One instance per open project; the constructor also makes the newest instance the static
    /// This.
    /// </summary>
    public class SiteMap
    {
        #region Fields

        /// <summary>
        /// URL tables exposed through the properties below; in this class they are only created,
        /// empty, by the constructor.
        /// </summary>
        protected Hashtable m_UncheckedUrlColl;
        protected Hashtable m_CheckedUrlColl;
        protected Hashtable m_InProcessUrlColl;
        protected Hashtable m_ErrorsUrlColl;

        /// <summary>
        /// Saved and loaded with the project; FormatDate uses m_DateTimeFullFormat, not this
        /// number.
        /// </summary>
        protected int m_DateTimeFormat;
        /// <summary>
        /// Default change frequency as an index into GetFrequencyByIndex's names, so the default 4
        /// means "monthly".
        /// </summary>
        protected int m_Frequency;
        protected int m_LastModifiedType;
        protected int m_UrlsMaximum;
        protected int m_HTMLURLQuantity;
        protected int m_HTMLFontSize;
        protected int m_HTMLBorderWidth;
        protected int m_HTMLCellSpacing;
        protected int m_HTMLColumns;
        protected int m_HTMLNavigation;
        protected int m_HTMLCellPadding;
        protected int m_HTMLGoToPage;
        protected int m_CrawlingDepth;
        protected int m_TimeOut;

        /// <summary>
        /// Default priority; GetPriorityByDepth falls back to it when CrawlerPriorities is empty.
        /// </summary>
        protected float m_Priority;

        protected string m_CrawlingPath;
        protected string m_TimeZone;
        /// <summary>
        /// Pattern for every lastmod that is written; the default "yyyy-MM-dd" gives only the day.
        /// </summary>
        protected string m_DateTimeFullFormat;
        protected string m_IndexFileName;
        protected string m_SitemapDestination;
        protected string m_FtpServer;
        protected string m_FtpLogin;
        protected string m_FtpPassword;
        protected string m_FtpDirectory;
        protected string m_SitemapFileName;
        protected string m_ExportDirectory;
        protected string m_HTMLTitle;
        protected string m_HTMLHeading;
        protected string m_HTMLLastMod;
        protected string m_HTMLFontStyle;
        protected string m_UserAgent;

        /// <summary>
        /// A boxed DateTime, or null when unset, which is why SaveProjectSettings checks it before
        /// writing.
        /// </summary>
        protected ValueType m_LastModifed;

        /// <summary>
        /// Shown flag per real column index, of length infoCount; InitListView builds m_RealColumns
        /// from it.
        /// </summary>
        protected bool[] m_ColumnsState;
        /// <summary>
        /// Width per real column index, filled from m_ColumnInfos by the constructor and kept up to
        /// date by ColumnWidthChanged.
        /// </summary>
        protected int[] m_ColumnsWidth;

        protected bool m_UseLastModForIndex;
        protected bool m_UseGZip;
        protected bool m_HTTPGZipCompression;
        protected bool m_CleanDirectory;
        protected bool m_HTMLGroupDirs;
        protected bool m_FtpUsePassive;
        protected bool m_FtpKeepAlive;
        protected bool m_MinimizeToTray;
        protected bool m_TurnOffRemoveParametrs;
        protected bool m_CrawlOnlySubfolders;
        protected bool m_CanStopTheProcess;
        /// <summary>
        /// Decides whether CreateItem, ContainsItem and RenameItem lower-case URLs before keying;
        /// changing it with items already loaded leaves the old keys as they were.
        /// </summary>
        protected bool m_UrlCaseSensitive;
        protected bool m_EscapeUrls;

        protected Color m_HTMLPageBackColor;
        protected Color m_HTMLLinkColor;
        protected Color m_HTMLActiveLinkColor;
        protected Color m_HTMLVisitLinkColor;
        protected Color m_HTMLFontColor;
        protected Color m_HTMLTabelBackColor;
        protected Color m_HTMLTabelBorderColor;

        /// <summary>
        /// These lists are saved as subkeys of numbered strings by SaveStrings and replaced
        /// wholesale by LoadStrings.
        /// </summary>
        protected StringCollection m_FileExtensions;
        protected StringCollection m_RemoveParametrs;
        protected StringCollection m_Exceptions;
        protected StringCollection m_Includes;
        protected StringCollection m_ContentTypes;
        /// <summary>
        /// Priorities as strings, one per folder level; GetPriorityByDepth parses them, accepting a
        /// comma as the decimal mark.
        /// </summary>
        protected StringCollection m_CrawlerPriorities;

        /// <summary>
        /// Attribute key to on/off flag, saved as a subkey of bools.
        /// </summary>
        protected Dictionary<string, bool> m_ProcessingAttributes;

        protected String m_MainTextBoxUrl;

        /// <summary>
        /// The most recently constructed project, returned by This.
        /// </summary>
        protected static SiteMap m_This;
        protected static bool m_UserStop;
        /// <summary>
        /// Guards the check-then-create in CreateCheckedItem; the Lock setter can swap in another
        /// object.
        /// </summary>
        protected static object m_Lock = new object();
        protected SiteMapFactory m_Factory;
        /// <summary>
        /// URL (in its keyed case) to SiteMapItem; Hashtable.Add throws on a duplicate key, so
        /// callers check ContainsItem first.
        /// </summary>
        protected Hashtable m_Items;
        /// <summary>
        /// The same items in list order; positions here are the ListView's virtual indexes and what
        /// Sort reorders.
        /// </summary>
        protected ArrayList m_Index;
        /// <summary>
        /// Two comparers per real column: index column*2 sorts ascending, column*2+1 descending.
        /// </summary>
        protected List<IComparer> m_Comparers;
        /// <summary>
        /// Matched by tag name in LoadSitemapXml; each matching setter gets the element's text.
        /// </summary>
        protected List<TagValueSeter> m_TagValueSeterList;
        /// <summary>
        /// One context-menu builder per real column, picked by BuildMenu.
        /// </summary>
        protected List<MenuBuilder> m_MenuBuilders;
        /// <summary>
        /// Column names by real index; GetColumnName prefixes "column_" to look up the shown text
        /// and the constructor looks up default widths by them.
        /// </summary>
        protected StringCollection m_Columns;
        protected int m_InfoCount;
        /// <summary>
        /// Visible position to real column index; only the first m_RealInfoCount entries are valid
        /// after InitListView.
        /// </summary>
        protected int[] m_RealColumns;
        protected int m_RealInfoCount;
        /// <summary>
        /// Most items per sitemap file; GenerateSitemapXml divides by it, so it must be above zero.
        /// </summary>
        protected int m_UrlsCount;

        protected static Control m_MainFormContorl = null;
        protected static ListView m_ListView = null;
        protected static GroupBox m_GroupBox = null;
        /// <summary>
        /// Shown priority choices, filled once by Init, with an empty first entry.
        /// </summary>
        protected static StringCollection m_PriorityStrings = new StringCollection();
        protected static StringCollection m_ChangeFrequencyStrings = new StringCollection();
        /// <summary>
        /// Default width per column name, filled by Init and read by the constructor.
        /// </summary>
        protected static Dictionary<String, int> m_ColumnInfos = new Dictionary<string, int>();

        /// <summary>
        /// Group 1 is the charset name: "text/html; charset=iso-8859-1" gives "iso-8859-1", since
        /// \w+ takes "iso" and the two optional parts take "-8859" and "-1".
        /// </summary>
        protected static Regex s_MainCharsetRegex = new Regex(@"charset=((\w+)-?([0-9]+)?(-[0-9])?)(.*?)",
                                                              RegexOptions.IgnoreCase | RegexOptions.Multiline);

        protected static Regex s_CommentRegex = new Regex(@"<!--.*?(\n?.*?)+(-->|$)",
                                                          RegexOptions.IgnoreCase | RegexOptions.Multiline);

        /// <summary>
        /// Finds absolute http or https URLs: dotted host labels of word characters and hyphens,
        /// then an optional path of the listed characters.
        /// </summary>
        public static Regex url_Regex = new Regex(@"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?");

        #endregion Fields

        #region Properties

        public Hashtable UncheckedUrlColl
        {
            get { return m_UncheckedUrlColl; }
        }

        public Hashtable CheckedUrlColl
        {
            get { return m_CheckedUrlColl; }
        }

        public Hashtable InProcessUrlColl
        {
            get { return m_InProcessUrlColl; }
        }

        public Hashtable ErrorsUrlColl
        {
            get { return m_ErrorsUrlColl; }
        }

        #endregion Properties

        #region Methodes

        /// <summary>
        /// Removes from m_Index by position, then from m_Items by the removed item's URL, keeping
        /// both collections in step.
        /// </summary>
        public void RemoveItem(int index)
        {
            SiteMapItem item = null;

            item = (SiteMapItem)m_Index[index];
            m_Index.RemoveAt(index);
            m_Items.Remove(item.Url);
        }

        /// <summary>
        /// Keys are removed before the range because after ArrayList.RemoveRange the positions
        /// index + i would point at later items. With m_Index [a,b,c,d], RemoveRange(1,2) drops b
        /// and c from m_Items, then from m_Index, leaving [a,d].
        /// </summary>
        public void RemoveRange(int index, int range)
        {
            int i = 0;
            while (i < range)
            {
                m_Items.Remove(((SiteMapItem)m_Index[index + i]).Url);
                i++;
            }
            m_Index.RemoveRange(index, range);
        }

        /// <summary>
        /// Replaces both collections with new empty ones presized to capcity, so every existing
        /// item is dropped.
        /// </summary>
        public void SetCapacity(int capcity)
        {
            IDisposable disposable = m_Items as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            disposable = m_Index as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            m_Items = null;
            m_Index = null;
            m_Items = new Hashtable(capcity);
            m_Index = new ArrayList(capcity);
        }

        /// <summary>
        /// The old key must go before item.Url changes, since the item is filed under its old URL.
        /// Add throws if the new URL is already present, so callers check ContainsItem first, as
        /// ReplaceSearchedItemUrl does.
        /// </summary>
        public void RenameItem(SiteMapItem item, string url)
        {
            m_Items.Remove(item.Url);

            // Keyed by CreateItem's case rule.
            url = m_UrlCaseSensitive ? url : url.ToLower();
            item.Url = url;
            m_Items.Add(url, item);
        }

        /// <summary>
        /// index is a visible column position; the width is stored under its real column so it
        /// survives columns being hidden and shown again.
        /// </summary>
        public void ColumnWidthChanged(int index, int width)
        {
            m_ColumnsWidth[m_RealColumns[index]] = width;
        }

        /// <summary>
        /// The visible position is mapped to its real column so the menu matches that column's
        /// data.
        /// </summary>
        public void BuildMenu(int column)
        {
            column = GetRealColumnIndex(column);

            m_MenuBuilders[column].BuildMenu(m_ListView.ContextMenuStrip, m_ListView);
        }

        public int GetRealColumnIndex(int index)
        {
            return m_RealColumns[index];
        }

        /// <summary>
        /// index is a position in m_Index, which is also the ListView row index.
        /// </summary>
        public SiteMapItem GetItem(int index)
        {
            return (SiteMapItem)m_Index[index];
        }

        /// <summary>
        /// index here is a real column index, as InitListView passes it.
        /// </summary>
        public string GetColumnName(int index)
        {
            String key = LangDic.GetText("column_" + m_Columns[index]);
            return (key);
        }

        public bool ContainsItem(string url)
        {
            // The same case rule as CreateItem, which keys the items in lower case unless URLs
            // are case-sensitive.
            return m_Items.Contains(m_UrlCaseSensitive ? url : url.ToLower());
        }

        /// <summary>
        /// Index 0 to 6 of the sitemap change frequencies; any other index throws
        /// IndexOutOfRangeException, so callers check first, as GenerateSitemapXml does with &gt;=
        /// 0.
        /// </summary>
        public string GetFrequencyByIndex(int index)
        {
            string[] frequency = null;

            frequency = new string[] { "always", "hourly", "daily", "weekly", "monthly", "yearly", "never" };

            return frequency[index];
        }

        /// <summary>
        /// Case-sensitive match against the same list as GetFrequencyByIndex; "monthly" gives 4,
        /// "Monthly" or an unknown name gives -1.
        /// </summary>
        public int GetFrequencyIndexByName(string name)
        {
            string[] frequency = null;

            frequency = new string[] { "always", "hourly", "daily", "weekly", "monthly", "yearly", "never" };

            for (int i = 0; i < frequency.Length; i++)
            {
                if (name.Equals(frequency[i]))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Maps the visible column to its real index before asking the item for that column's text.
        /// </summary>
        public string GetItemRealInfo(SiteMapItem item, int index)
        {
            return item.GetInfo(m_RealColumns[index]);
        }

        /// <summary>
        /// The lock makes the contains check and CreateItem one step, so two threads finding the
        /// same URL add it once; the second gets null.
        /// </summary>
        public virtual SiteMapItem CreateCheckedItem(string url, string content, string baseURL)
        {
            lock (m_Lock)
            {
                if (ContainsItem(url))
                {
                    return null;
                }

                return CreateItem(url);
            }
        }

        /// <summary>
        /// The comparer is chosen from the real column: real column 2 sorted descending uses
        /// m_Comparers[5], the reverse frequency comparer.
        /// </summary>
        public void Sort(int index, bool asc)
        {
            int descNum;
            if (asc)
            {
                descNum = 0;
            }
            else
            {
                descNum = 1;
            }
            index = m_RealColumns[index];
            m_Index.Sort(m_Comparers[index * 2 + descNum]);
        }

        #region Settings

        /// <summary>
        /// Packs the indexes of shown columns into m_RealColumns and rebuilds the ListView headers.
        /// With states {true,false,true,true} it gives {0,2,3} and RealInfoCount 3; later entries
        /// keep old values. It must run after any change to ColumnsState and after Init has set the
        /// ListView.
        /// </summary>
        public virtual void InitListView()
        {
            m_RealInfoCount = 0;

            for (int i = 0; i < m_InfoCount; i++)
            {
                if (m_ColumnsState[i])
                {
                    m_RealColumns[m_RealInfoCount] = i;
                    m_RealInfoCount++;
                }
            }

            m_ListView.Columns.Clear();
            for (int i = 0; i < m_RealInfoCount; i++)
            {
                int colIndex = m_RealColumns[i];
                m_ListView.Columns.Add(GetColumnName(colIndex), m_ColumnsWidth[colIndex]);
            }
        }

        public virtual void AddSitemapItemPropertiesToControl(SiteMapItem sitemapItem)
        {
        }

        public virtual void SetSitemapItemPropertiesFromContorl(SiteMapItem sitemapItem)
        {
        }

        public virtual void SetSitemapItemPropertiesFromSettings(SiteMapItem sitemapItem)
        {
        }

        public virtual void InitializeSettings()
        {
        }

        public virtual void GetSettings()
        {
        }

        public virtual void SetSettings()
        {
        }

        /// <summary>
        /// Short keys U, LM, F, P, T and D, read back by LoadItem; LM is written only when the item
        /// has a last-modified date.
        /// </summary>
        public virtual DataKey SaveItem(SiteMapItem sitemapItem)
        {
            DataKey dk = null;

            dk = new DataKey();

            dk.SetString("U", sitemapItem.Url);

            if (sitemapItem.LastModified != null)
            {
                dk.SetDateTime("LM", sitemapItem.LastModified);
            }

            dk.SetInt("F", sitemapItem.ChangeFrequency);
            dk.SetFloat("P", sitemapItem.Priority);
            dk.SetString("T", sitemapItem.Title);
            dk.SetInt("D", sitemapItem.Depth);

            return dk;
        }

        /// <summary>
        /// CreateItem files the item in both collections before its fields are set, so a URL
        /// already in the project makes Hashtable.Add throw. Missing keys give frequency 4
        /// ("monthly"), priority 0.5, an empty title and depth -1.
        /// </summary>
        public virtual SiteMapItem LoadItem(DataKey dataKey)
        {
            SiteMapItem si = null;

            si = CreateItem(dataKey.GetString("U", ""));
            si.LastModified = dataKey.GetDateTime("LM");
            si.ChangeFrequency = dataKey.GetInt("F", 4);
            si.Priority = dataKey.GetFloat("P", 0.5f);
            si.Title = dataKey.GetString("T", "");
            si.Depth = dataKey.GetInt("D", -1);
            return si;
        }

        public virtual SiteMapItem CreateItem(string url)
        {
            SiteMapItem item = null;

            if (!m_UrlCaseSensitive)
            {
                url = url.ToLower();
            }
            item = new SiteMapItem(url);

            m_Items.Add(url, item);
            m_Index.Add(item);

            return item;
        }

        /// <summary>
        /// Besides the xmlns attribute, this also appends the root to the document, which
        /// GenerateSitemapXml relies on; an override that skips the base must attach the root
        /// itself.
        /// </summary>
        public virtual void PreBuildSitemap(XmlDocument xmlDoc, XmlElement xmlElement)
        {
            XmlAttribute attr = null;

            attr = xmlDoc.CreateAttribute("xmlns");
            attr.Value = "http://www.sitemaps.org/schemas/sitemap/0.9";
            xmlElement.Attributes.Append(attr);

            xmlDoc.AppendChild(xmlElement);
        }

        public virtual void PostBuildSitemap(XmlDocument xmlDoc, XmlElement xmlElement, SiteMapItem sitemapItem)
        {
        }

        public virtual void PostBuildItem(XmlNode node, SiteMapItem item, bool import, int currentItemIndex)
        {
        }

        public virtual void PostSaveItems(BinaryWriter bw)
        {
        }

        public virtual void PostLoadItems(BinaryReader br)
        {
        }

        /// <summary>
        /// The project's settings as stored in the .smwp file. Types with settings of their own
        /// override this, call the base first and add their keys to the key it returns.
        /// </summary>
        public virtual DataKey SaveProjectSettings()
        {
            // Every setting gets a named key; lists and per-column values go into subkeys.
            DataKey dk = new DataKey();

            dk.SetInt("DateTimeFormat", m_DateTimeFormat);
            dk.SetString("TimeZone", m_TimeZone);
            dk.SetString("DateTimeFullFormat", m_DateTimeFullFormat);
            dk.SetInt("Frequency", m_Frequency);
            dk.SetFloat("Priority", m_Priority);
            // m_LastModifed is boxed and may be null, so the date is written only when set.
            if (m_LastModifed != null)
            {
                dk.SetDateTime("LastModified", m_LastModifed);
            }
            dk.SetInt("LastModifiedType", m_LastModifiedType);
            dk.SetInt("UrlsCount", m_UrlsCount);
            dk.SetInt("UrlsMaximum", m_UrlsMaximum);
            dk.SetString("IndexFileName", m_IndexFileName);
            dk.SetString("SitemapDestination", m_SitemapDestination);
            dk.SetBool("UseLastModForIndex", m_UseLastModForIndex);
            dk.SetString("SitemapFileName", m_SitemapFileName);
            dk.SetString("ExportDirectory", m_ExportDirectory);
            dk.SetBool("UseGZip", m_UseGZip);
            dk.SetBool("CleanDirectory", m_CleanDirectory);
            dk.SetBool("UrlCaseSensitive", m_UrlCaseSensitive);
            dk.SetBool("EscapeUrls", m_EscapeUrls);

            dk.SetString("FTPServer", m_FtpServer);
            dk.SetString("FTPLogin", m_FtpLogin);
            dk.SetString("FTPPassword", m_FtpPassword);
            dk.SetString("FTPDirectory", m_FtpDirectory);
            dk.SetBool("FTPUsePassive", m_FtpUsePassive);
            dk.SetBool("FTPKeepAlive", m_FtpKeepAlive);

            dk.SetString("HTMLTitle", m_HTMLTitle);
            dk.SetString("HTMLHeading", m_HTMLHeading);
            dk.SetString("HTMLLastMod", m_HTMLLastMod);
            dk.SetInt("HTMLURLQuantity", m_HTMLURLQuantity);
            dk.SetColor("HTMLPageBackColor", m_HTMLPageBackColor);
            dk.SetColor("HTMLLinkColor", m_HTMLLinkColor);
            dk.SetColor("HTMLActiveLinkColor", m_HTMLActiveLinkColor);
            dk.SetColor("HTMLVisitLinkColor", m_HTMLVisitLinkColor);
            dk.SetString("HTMLFontStyle", m_HTMLFontStyle);
            dk.SetInt("HTMLFontSize", m_HTMLFontSize);
            dk.SetColor("HTMLFontColor", m_HTMLFontColor);
            dk.SetColor("HTMLTabelBackColor", m_HTMLTabelBackColor);
            dk.SetColor("HTMLTabelBorderColor", m_HTMLTabelBorderColor);
            dk.SetInt("HTMLBorderWidth", m_HTMLBorderWidth);
            dk.SetInt("HTMLCellSpacing", m_HTMLCellSpacing);
            dk.SetInt("HTMLCellPadding", m_HTMLCellPadding);
            dk.SetInt("HTMLColumns", m_HTMLColumns);
            dk.SetBool("HTMLGroupDirs", m_HTMLGroupDirs);
            dk.SetInt("HTMLNavigation", m_HTMLNavigation);
            dk.SetInt("HTMLGoToPage", m_HTMLGoToPage);

            dk.SetString("CrawlingPath", m_CrawlingPath);
            dk.SetString("MainTextBoxUrl", m_MainTextBoxUrl);
            dk.SetString("UserAgent", m_UserAgent);
            dk.SetInt("TimeOut", m_TimeOut);
            dk.SetInt("CrawlingDepth", m_CrawlingDepth);
            dk.SetBool("CrawlOnlySubfolders", m_CrawlOnlySubfolders);
            dk.SetBool("TurnOffRemoveParametrs", m_TurnOffRemoveParametrs);
            dk.SetBool("HTTPGZipCompression", m_HTTPGZipCompression);
            dk.SetBool("MinimizeToTray", m_MinimizeToTray);

            SaveStrings(dk, "FileExtensions", m_FileExtensions);
            SaveStrings(dk, "RemoveParametrs", m_RemoveParametrs);
            SaveStrings(dk, "Exceptions", m_Exceptions);
            SaveStrings(dk, "Includes", m_Includes);
            SaveStrings(dk, "ContentTypes", m_ContentTypes);
            SaveStrings(dk, "CrawlerPriorities", m_CrawlerPriorities);

            // One bool value per attribute, named by the attribute itself.
            DataKey sub = dk.CreateSubKey("ProcessingAttributes");
            foreach (KeyValuePair<string, bool> pair in m_ProcessingAttributes)
            {
                sub.SetBool(pair.Key, pair.Value);
            }

            // Shown state and width of each column, by real column index.
            sub = dk.CreateSubKey("Columns");
            // Written for all infoCount columns, shown or not, so hidden columns keep their
            // widths.
            for (int i = 0; i < m_InfoCount; i++)
            {
                sub.SetBool("S" + i, m_ColumnsState[i]);
                sub.SetInt("W" + i, m_ColumnsWidth[i]);
            }

            return dk;
        }

        /// <summary>
        /// Reads what SaveProjectSettings wrote. A key that is missing keeps the current value.
        /// </summary>
        public virtual void LoadProjectSettings(DataKey dataKey)
        {
            DataKey dk = dataKey;

            // Each read passes the current value as the fallback, so keys missing from older files
            // keep the constructor defaults.
            m_DateTimeFormat = dk.GetInt("DateTimeFormat", m_DateTimeFormat);
            m_TimeZone = dk.GetString("TimeZone", m_TimeZone);
            m_DateTimeFullFormat = dk.GetString("DateTimeFullFormat", m_DateTimeFullFormat);
            m_Frequency = dk.GetInt("Frequency", m_Frequency);
            m_Priority = dk.GetFloat("Priority", m_Priority);
            // LastModified is the one key read without a current-value fallback; what GetDateTime
            // gives for a missing key decides it.
            m_LastModifed = dk.GetDateTime("LastModified");
            m_LastModifiedType = dk.GetInt("LastModifiedType", m_LastModifiedType);
            m_UrlsCount = dk.GetInt("UrlsCount", m_UrlsCount);
            m_UrlsMaximum = dk.GetInt("UrlsMaximum", m_UrlsMaximum);
            m_IndexFileName = dk.GetString("IndexFileName", m_IndexFileName);
            m_SitemapDestination = dk.GetString("SitemapDestination", m_SitemapDestination);
            m_UseLastModForIndex = dk.GetBool("UseLastModForIndex", m_UseLastModForIndex);
            m_SitemapFileName = dk.GetString("SitemapFileName", m_SitemapFileName);
            m_ExportDirectory = dk.GetString("ExportDirectory", m_ExportDirectory);
            m_UseGZip = dk.GetBool("UseGZip", m_UseGZip);
            m_CleanDirectory = dk.GetBool("CleanDirectory", m_CleanDirectory);
            m_UrlCaseSensitive = dk.GetBool("UrlCaseSensitive", m_UrlCaseSensitive);
            m_EscapeUrls = dk.GetBool("EscapeUrls", m_EscapeUrls);

            m_FtpServer = dk.GetString("FTPServer", m_FtpServer);
            m_FtpLogin = dk.GetString("FTPLogin", m_FtpLogin);
            m_FtpPassword = dk.GetString("FTPPassword", m_FtpPassword);
            m_FtpDirectory = dk.GetString("FTPDirectory", m_FtpDirectory);
            m_FtpUsePassive = dk.GetBool("FTPUsePassive", m_FtpUsePassive);
            m_FtpKeepAlive = dk.GetBool("FTPKeepAlive", m_FtpKeepAlive);

            m_HTMLTitle = dk.GetString("HTMLTitle", m_HTMLTitle);
            m_HTMLHeading = dk.GetString("HTMLHeading", m_HTMLHeading);
            m_HTMLLastMod = dk.GetString("HTMLLastMod", m_HTMLLastMod);
            m_HTMLURLQuantity = dk.GetInt("HTMLURLQuantity", m_HTMLURLQuantity);
            m_HTMLPageBackColor = dk.GetColor("HTMLPageBackColor", m_HTMLPageBackColor);
            m_HTMLLinkColor = dk.GetColor("HTMLLinkColor", m_HTMLLinkColor);
            m_HTMLActiveLinkColor = dk.GetColor("HTMLActiveLinkColor", m_HTMLActiveLinkColor);
            m_HTMLVisitLinkColor = dk.GetColor("HTMLVisitLinkColor", m_HTMLVisitLinkColor);
            m_HTMLFontStyle = dk.GetString("HTMLFontStyle", m_HTMLFontStyle);
            m_HTMLFontSize = dk.GetInt("HTMLFontSize", m_HTMLFontSize);
            m_HTMLFontColor = dk.GetColor("HTMLFontColor", m_HTMLFontColor);
            m_HTMLTabelBackColor = dk.GetColor("HTMLTabelBackColor", m_HTMLTabelBackColor);
            m_HTMLTabelBorderColor = dk.GetColor("HTMLTabelBorderColor", m_HTMLTabelBorderColor);
            m_HTMLBorderWidth = dk.GetInt("HTMLBorderWidth", m_HTMLBorderWidth);
            m_HTMLCellSpacing = dk.GetInt("HTMLCellSpacing", m_HTMLCellSpacing);
            m_HTMLCellPadding = dk.GetInt("HTMLCellPadding", m_HTMLCellPadding);
            m_HTMLColumns = dk.GetInt("HTMLColumns", m_HTMLColumns);
            m_HTMLGroupDirs = dk.GetBool("HTMLGroupDirs", m_HTMLGroupDirs);
            m_HTMLNavigation = dk.GetInt("HTMLNavigation", m_HTMLNavigation);
            m_HTMLGoToPage = dk.GetInt("HTMLGoToPage", m_HTMLGoToPage);

            m_CrawlingPath = dk.GetString("CrawlingPath", m_CrawlingPath);
            m_MainTextBoxUrl = dk.GetString("MainTextBoxUrl", m_MainTextBoxUrl);
            m_UserAgent = dk.GetString("UserAgent", m_UserAgent);
            m_TimeOut = dk.GetInt("TimeOut", m_TimeOut);
            m_CrawlingDepth = dk.GetInt("CrawlingDepth", m_CrawlingDepth);
            m_CrawlOnlySubfolders = dk.GetBool("CrawlOnlySubfolders", m_CrawlOnlySubfolders);
            m_TurnOffRemoveParametrs = dk.GetBool("TurnOffRemoveParametrs", m_TurnOffRemoveParametrs);
            m_HTTPGZipCompression = dk.GetBool("HTTPGZipCompression", m_HTTPGZipCompression);
            m_MinimizeToTray = dk.GetBool("MinimizeToTray", m_MinimizeToTray);

            // LoadStrings returns the stored list in place of the default, or the current list
            // when the subkey is absent.
            m_FileExtensions = LoadStrings(dk, "FileExtensions", m_FileExtensions);
            m_RemoveParametrs = LoadStrings(dk, "RemoveParametrs", m_RemoveParametrs);
            m_Exceptions = LoadStrings(dk, "Exceptions", m_Exceptions);
            m_Includes = LoadStrings(dk, "Includes", m_Includes);
            m_ContentTypes = LoadStrings(dk, "ContentTypes", m_ContentTypes);
            m_CrawlerPriorities = LoadStrings(dk, "CrawlerPriorities", m_CrawlerPriorities);

            // A present subkey replaces the whole dictionary, so defaults not stored in the file
            // are gone; each stored value must be a bool or the cast throws.
            DataKey sub = dk.GetSubKey("ProcessingAttributes");
            if (sub != null)
            {
                m_ProcessingAttributes = new Dictionary<string, bool>();
                foreach (KeyValuePair<string, object> pair in sub.Values)
                {
                    m_ProcessingAttributes.Add(pair.Key, (bool)pair.Value);
                }
            }

            sub = dk.GetSubKey("Columns");
            if (sub != null)
            {
                // Only the first m_InfoCount columns are read; a file with fewer stored columns
                // leaves the rest unchanged.
                for (int i = 0; i < m_InfoCount; i++)
                {
                    m_ColumnsState[i] = sub.GetBool("S" + i, m_ColumnsState[i]);
                    m_ColumnsWidth[i] = sub.GetInt("W" + i, m_ColumnsWidth[i]);
                }
            }
        }

        /// <summary>
        /// A string list as a subkey with the values "0", "1", ... in order.
        /// </summary>
        protected static void SaveStrings(DataKey dataKey, string name, StringCollection strings)
        {
            // Values are named by position, so an empty collection still writes an empty subkey,
            // which LoadStrings turns into an empty list.
            DataKey sub = dataKey.CreateSubKey(name);
            for (int i = 0; i < strings.Count; i++)
            {
                sub.SetString(i.ToString(), strings[i]);
            }
        }

        /// <summary>
        /// Reads "0", "1", ... until the first missing name, so a gap ends the list; an empty but
        /// present subkey yields an empty collection, not the default.
        /// </summary>
        protected static StringCollection LoadStrings(DataKey dataKey, string name, StringCollection strings)
        {
            DataKey sub = dataKey.GetSubKey(name);
            if (sub == null)
            {
                return strings;
            }
            strings = new StringCollection();
            for (int i = 0; sub.GetString(i.ToString(), null) != null; i++)
            {
                strings.Add(sub.GetString(i.ToString()));
            }
            return strings;
        }

        #region Sitemap XML

        /// <summary>
        /// The sitemaps.org namespace of urlset, url and sitemapindex.
        /// </summary>
        public const string SitemapNamespace = "http://www.sitemaps.org/schemas/sitemap/0.9";

        /// <summary>
        /// Adds the &lt;url&gt; entries of a sitemap to the project. Every element inside an entry
        /// goes to the value setter with its tag name; URLs already in the project are skipped.
        /// PostBuildItem then reads what the setters can't.
        /// </summary>
        public void LoadSitemapXml(XmlDocument xmlDoc, bool import)
        {
            // GetElementsByTagName matches by qualified name, so <url> entries in the default
            // namespace are found wherever they sit.
            XmlNodeList urlNodes = xmlDoc.GetElementsByTagName("url");

            for (int i = 0; i < urlNodes.Count; i++)
            {
                // The indexer returns the first child element named "loc"; entries without one are
                // skipped.
                XmlNode locNode = urlNodes[i]["loc"];
                if (locNode == null)
                {
                    continue;
                }
                string url = locNode.InnerText.Trim();
                // Skipping known URLs keeps CreateItem's Hashtable.Add from throwing on
                // duplicates, whether already in the project or repeated in the file.
                if (url.Length == 0 || ContainsItem(url))
                {
                    continue;
                }

                SiteMapItem item = CreateItem(url);
                // All descendant elements, loc included and nested ones too. node.Name is the
                // qualified name, so a prefixed element matches only a setter whose TagName
                // carries the same prefix; every matching setter is called.
                foreach (XmlNode node in urlNodes[i].SelectNodes(".//*"))
                {
                    foreach (TagValueSeter seter in m_TagValueSeterList)
                    {
                        if (seter != null && seter.TagName == node.Name)
                        {
                            seter.SetValue(item, node.InnerText);
                        }
                    }
                }
                // i counts every <url> in the document, skipped ones included, so it is the
                // entry's position in the file, not in m_Index.
                PostBuildItem(urlNodes[i], item, import, i);
            }
        }

        /// <summary>
        /// Writes the project's XML sitemap into ExportDirectory (its files deleted first when
        /// CleanDirectory is set): SitemapFileName.xml, and when there are more than UrlsCount items
        /// SitemapFileName1.xml, SitemapFileName2.xml ...; ".xml.gz" when UseGZip is set. With
        /// several files it also writes the sitemap index IndexFileName.xml, whose entries are
        /// SitemapDestination plus each file name. The type adds its own elements through
        /// PreBuildSitemap and PostBuildSitemap. Returns the paths written, the index last.
        /// </summary>
        public StringCollection GenerateSitemapXml()
        {
            StringCollection files = new StringCollection();
            string extension = m_UseGZip ? ".xml.gz" : ".xml";
            // Ceiling division with at least one file. With 120000 items and UrlsCount 50000:
            // (120000 + 49999) / 50000 = 3 files, holding items 0-49999, 50000-99999 and
            // 100000-119999. With no items it is 1 file with an empty urlset.
            int fileCount = Math.Max(1, (m_Index.Count + m_UrlsCount - 1) / m_UrlsCount);

            Directory.CreateDirectory(m_ExportDirectory);
            if (m_CleanDirectory)
            {
                // Only files directly in the export directory are deleted; subdirectories are left
                // alone.
                foreach (string file in Directory.GetFiles(m_ExportDirectory))
                {
                    File.Delete(file);
                }
            }

            for (int n = 0; n < fileCount; n++)
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null));
                XmlElement root = xmlDoc.CreateElement("urlset", SitemapNamespace);
                // The root is attached to the document here, after the XML declaration, not by
                // this method.
                PreBuildSitemap(xmlDoc, root);

                // The last file stops at the item count: for n = 2 above, last is min(120000,
                // 150000) = 120000.
                int last = Math.Min(m_Index.Count, (n + 1) * m_UrlsCount);
                for (int i = n * m_UrlsCount; i < last; i++)
                {
                    SiteMapItem item = (SiteMapItem)m_Index[i];
                    XmlElement urlElement = xmlDoc.CreateElement("url", SitemapNamespace);
                    root.AppendChild(urlElement);

                    AppendSitemapElement(xmlDoc, urlElement, "loc", item.Url);
                    if (item.LastModified != null)
                    {
                        AppendSitemapElement(xmlDoc, urlElement, "lastmod", FormatDate((DateTime)item.LastModified));
                    }
                    // A negative frequency or priority leaves that element out; these are optional
                    // in a sitemap entry.
                    if (item.ChangeFrequency >= 0)
                    {
                        AppendSitemapElement(xmlDoc, urlElement, "changefreq", GetFrequencyByIndex(item.ChangeFrequency));
                    }
                    if (item.Priority >= 0)
                    {
                        // One decimal place with a period whatever the machine's culture: 1 gives
                        // "1.0", 0.5 gives "0.5".
                        AppendSitemapElement(xmlDoc, urlElement, "priority", item.Priority.ToString("0.0", CultureInfo.InvariantCulture));
                    }
                    PostBuildSitemap(xmlDoc, urlElement, item);
                }

                // The first file has no number, then 1, 2 ...: sitemap.xml, sitemap1.xml,
                // sitemap2.xml.
                string path = Path.Combine(m_ExportDirectory, m_SitemapFileName + (n == 0 ? "" : n.ToString()) + extension);
                SaveSitemapXml(xmlDoc, path, m_UseGZip);
                files.Add(path);
            }

            if (fileCount > 1)
            {
                string destination = m_SitemapDestination;
                if (destination.Length != 0 && !destination.EndsWith("/"))
                {
                    destination += "/";
                }

                XmlDocument indexDoc = new XmlDocument();
                indexDoc.AppendChild(indexDoc.CreateXmlDeclaration("1.0", "UTF-8", null));
                XmlElement indexRoot = indexDoc.CreateElement("sitemapindex", SitemapNamespace);
                indexDoc.AppendChild(indexRoot);
                for (int n = 0; n < fileCount; n++)
                {
                    XmlElement sitemapElement = indexDoc.CreateElement("sitemap", SitemapNamespace);
                    indexRoot.AppendChild(sitemapElement);
                    // files[n] is the n-th sitemap written above, since the index has not been
                    // added yet.
                    AppendSitemapElement(indexDoc, sitemapElement, "loc", destination + Path.GetFileName(files[n]));
                    if (m_UseLastModForIndex)
                    {
                        // Every index entry gets the same time, the moment the index is written.
                        AppendSitemapElement(indexDoc, sitemapElement, "lastmod", FormatDate(DateTime.Now));
                    }
                }

                string indexPath = Path.Combine(m_ExportDirectory, m_IndexFileName + ".xml");
                // The index is never gzip-compressed, even when the sitemaps are.
                SaveSitemapXml(indexDoc, indexPath, false);
                files.Add(indexPath);
            }

            return files;
        }

        /// <summary>
        /// A date in the project's format, which carries its time zone offset (DateTimeFullFormat).
        /// </summary>
        public string FormatDate(DateTime date)
        {
            // The invariant culture keeps digits and separators fixed for any machine.
            return date.ToString(m_DateTimeFullFormat, CultureInfo.InvariantCulture);
        }

        protected static void AppendSitemapElement(XmlDocument xmlDoc, XmlElement parent, string name, string text)
        {
            // Each element is created in the sitemap namespace so it matches its parent and does
            // not get an empty xmlns of its own.
            XmlElement element = xmlDoc.CreateElement(name, SitemapNamespace);
            element.InnerText = text;
            parent.AppendChild(element);
        }

        /// <summary>
        /// UTF-8 without a byte order mark, gzip-compressed when gzip is set.
        /// </summary>
        protected static void SaveSitemapXml(XmlDocument xmlDoc, string path, bool gzip)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            settings.Indent = true;

            // Disposal runs in reverse: the writer flushes the XML, then the gzip stream writes
            // its end, then the file closes. Without gzip, stream is the same object as file.
            using (Stream file = new FileStream(path, FileMode.Create))
            using (Stream stream = gzip ? new GZipStream(file, CompressionMode.Compress) : file)
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                xmlDoc.Save(writer);
            }
        }

        #endregion Sitemap XML

        /// <summary>
        /// A URL's priority by its level in the site: CrawlerPriorities[0] for a page at the root
        /// ("http://host/page.html"), [1] one folder down, and so on; deeper levels take the last
        /// entry. The project's Priority when the list is empty.
        /// </summary>
        public float GetPriorityByDepth(string url)
        {
            // An empty list means no per-level priorities, so every URL gets the project default.
            if (m_CrawlerPriorities.Count == 0)
            {
                return m_Priority;
            }

            string path = url;
            // The scheme is cut off so its "//" is not counted as levels.
            int start = path.IndexOf("://");
            if (start >= 0)
            {
                path = path.Substring(start + 3);
            }
            // The query is cut off so slashes in parameters do not count.
            int query = path.IndexOf('?');
            if (query >= 0)
            {
                path = path.Substring(0, query);
            }

            int level = 0;
            foreach (char c in path)
            {
                if (c == '/')
                {
                    level++;
                }
            }
            int index = Math.Min(Math.Max(level, 1), m_CrawlerPriorities.Count) - 1;

            // A comma decimal mark is turned into a period so "0,8" parses as 0.8 under the
            // invariant culture; a non-numeric entry throws FormatException.
            return Single.Parse(m_CrawlerPriorities[index].Replace(',', '.'), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The text of a downloaded page: unzipped when the server sent it gzip or deflate
        /// compressed, and decoded by the charset of the Content-Type header, else of the page's own
        /// meta tag, else as UTF-8.
        /// </summary>
        public string GetHTML(HttpWebResponse response)
        {
            Stream stream = response.GetResponseStream();
            // A missing Content-Encoding header counts as empty, so the body is read as is.
            string contentEncoding = (response.ContentEncoding ?? "").ToLower();
            if (contentEncoding.Contains("gzip"))
            {
                stream = new GZipStream(stream, CompressionMode.Decompress);
            }
            else if (contentEncoding.Contains("deflate"))
            {
                stream = new DeflateStream(stream, CompressionMode.Decompress);
            }

            // The whole body is read into memory, since the charset may have to be found in the
            // bytes themselves.
            MemoryStream buffer = new MemoryStream();
            stream.CopyTo(buffer);
            stream.Close();
            byte[] bytes = buffer.ToArray();

            Match match = s_MainCharsetRegex.Match(response.ContentType ?? "");
            if (!match.Success)
            {
                // The body is read as ASCII only to look for a charset, e.g. in a meta tag; that
                // name is ASCII in pages that declare it this way.
                match = s_MainCharsetRegex.Match(Encoding.ASCII.GetString(bytes));
            }
            Encoding encoding = Encoding.UTF8;
            if (match.Success)
            {
                try
                {
                    // An unknown charset name makes GetEncoding throw ArgumentException, which is
                    // caught, so decoding falls back to UTF-8.
                    encoding = Encoding.GetEncoding(match.Groups[1].Value);
                }
                catch (ArgumentException)
                {
                }
            }
            return encoding.GetString(bytes);
        }

        #endregion Settings

        #endregion Methodes

        #region Constructors

        public SiteMap(SiteMapFactory factory, int infoCount)
        {
            string[] fileExtensions = null;
            string[] removeParametrs = null;
            string[] contentTypes = null;
            string[] crawlerPriorities = null;

            // The static This always points at the newest instance.
            m_This = this;

            m_Items = new Hashtable();
            m_Index = new ArrayList();

            m_Factory = factory;
            m_InfoCount = infoCount;

            // All columns start shown and in order, so m_RealColumns is {0, 1, 2, ...} until
            // InitListView runs.
            m_RealColumns = new int[infoCount];
            m_ColumnsState = new bool[infoCount];
            m_ColumnsWidth = new int[infoCount];

            for (int i = 0; i < infoCount; i++)
            {
                m_ColumnsState[i] = true;
                m_RealColumns[i] = i;
            }

            m_UncheckedUrlColl = new Hashtable();
            m_CheckedUrlColl = new Hashtable();
            m_InProcessUrlColl = new Hashtable();
            m_ErrorsUrlColl = new Hashtable();

            m_DateTimeFormat = 0;
            m_TimeZone = BELVOVEX.NET.TimeZone.SelectedTimeZone;
            m_DateTimeFullFormat = @"yyyy-MM-dd";
            m_Frequency = 4;
            m_Priority = 0.5f;
            m_LastModifed = DateTime.Now;
            m_LastModifiedType = 1;
            // At most 50000 entries per sitemap file before GenerateSitemapXml splits into further
            // files.
            m_UrlsCount = 50000;
            m_UrlsMaximum = 50000;
            m_IndexFileName = "sitemapindex";
            m_SitemapDestination = String.Empty;
            m_UseLastModForIndex = true;
            m_FtpServer = "";
            m_FtpLogin = "";
            m_FtpPassword = "";
            m_FtpDirectory = "";
            m_FtpKeepAlive = true;
            m_FtpUsePassive = false;
            m_SitemapFileName = "sitemap";
            m_ExportDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + System.IO.Path.DirectorySeparatorChar + "Sitemaps";
            m_UseGZip = false;
            m_HTTPGZipCompression = true;
            m_CleanDirectory = false;
            m_HTMLTitle = "HTML Sitemap";
            m_HTMLHeading = "HTML Sitemap";
            m_HTMLLastMod = "Last Modified:";
            m_HTMLURLQuantity = 50;
            m_HTMLPageBackColor = Color.White;
            m_HTMLLinkColor = Color.Blue;
            m_HTMLActiveLinkColor = Color.MediumBlue;
            m_HTMLVisitLinkColor = Color.RoyalBlue;
            m_HTMLFontStyle = "Default Font";
            m_HTMLFontSize = 12;
            m_HTMLFontColor = Color.Black;
            m_HTMLTabelBackColor = Color.FromArgb(232, 248, 255);
            m_HTMLTabelBorderColor = Color.Black;
            m_HTMLBorderWidth = 0;
            m_HTMLCellSpacing = 0;
            m_HTMLCellPadding = 3;
            m_HTMLColumns = 1;
            m_HTMLGroupDirs = true;
            m_HTMLNavigation = 0;
            m_HTMLGoToPage = 1;
            m_MinimizeToTray = false;
            m_CrawlOnlySubfolders = false;
            m_CrawlingDepth = 0;
            m_TurnOffRemoveParametrs = false;
            m_UrlCaseSensitive = false;
            m_EscapeUrls = true;
            m_UserAgent = "Mozilla/5.0 (Windows; U; MSIE 7.0; Windows NT 6.0; en-US)";
            m_CrawlingPath = "http://www.";
            m_MainTextBoxUrl = String.Empty;
            m_TimeOut = 100000;
            m_FileExtensions = new StringCollection();
            fileExtensions = new string[]
                {
                    "html",
                    "xhtml",
                    "aspx",
                    "cfm",
                    "cgi",
                    "do",
                    "htm",
                    "asp",
                    "jsp",
                    "mv",
                    "mvc",
                    "php",
                    "php3",
                    "php4",
                    "php5",
                    "phtml",
                    "pl",
                    "py",
                    "shtml",
                    "nsf",
                    "sc"
                };
            m_FileExtensions.AddRange(fileExtensions);


            m_RemoveParametrs = new StringCollection();
            removeParametrs = new string[]
                {
                    "phpsessid",
                    "phpsessionid",
                    "session",
                    "sessionid",
                    "s",
                    "sid"
                };
            m_RemoveParametrs.AddRange(removeParametrs);

            m_Exceptions = new StringCollection();
            m_Exceptions.AddRange(new string[] { "/temp/", "/admin/" });

            m_Includes = new StringCollection();

            m_ContentTypes = new StringCollection();
            contentTypes = new string[] { "text/html", "text/plain" };
            m_ContentTypes.AddRange(contentTypes);

            m_CrawlerPriorities = new StringCollection();
            // One priority per folder level for GetPriorityByDepth: root pages 1.0, one folder
            // down 0.8, deeper 0.5.
            crawlerPriorities = new string[] { "1.0", "0.8", "0.5" };
            m_CrawlerPriorities.AddRange(crawlerPriorities);

            m_ProcessingAttributes = new Dictionary<string, bool>();
            m_ProcessingAttributes.Add("href", true);
            m_ProcessingAttributes.Add("data", true);
            m_ProcessingAttributes.Add("cite", true);
            m_ProcessingAttributes.Add("action", true);
            m_ProcessingAttributes.Add("src", false);
            m_ProcessingAttributes.Add(@"onclick=""location\.href", true);

            // Order matters: the pair for real column c sits at 2c and 2c+1, matching m_Columns
            // below.
            m_Comparers = new List<IComparer>();
            m_Comparers.Add(new UrlComparer());
            m_Comparers.Add(new UrlReverseComparer());
            m_Comparers.Add(new LastModifiedComparer());
            m_Comparers.Add(new LastModifiedReverseComparer());
            m_Comparers.Add(new ChangeFrequencyComparer());
            m_Comparers.Add(new ChangeFrequencyReverseComparer());
            m_Comparers.Add(new PriorityComparer());
            m_Comparers.Add(new PriorityReverseComparer());

            // LoadSitemapXml tries every setter against every element, so their order only matters
            // when two share a tag name.
            m_TagValueSeterList = new List<TagValueSeter>();
            m_TagValueSeterList.Add(new UrlValueSeter());
            m_TagValueSeterList.Add(new LastModValueSeter());
            m_TagValueSeterList.Add(new FrequencyValueSeter());
            m_TagValueSeterList.Add(new PriorityValueSeter());

            m_Columns = new StringCollection();
            m_Columns.Add("Url");
            m_Columns.Add("LastModified");
            m_Columns.Add("ChangeFrequency");
            m_Columns.Add("Priority");

            m_MenuBuilders = new List<MenuBuilder>();
            m_MenuBuilders.Add(new UrlMenuBuilder());
            m_MenuBuilders.Add(new LastModifiedMenuBuilder());
            m_MenuBuilders.Add(new ChangeFrequencyMenuBuilder());
            m_MenuBuilders.Add(new PriorityMenuBuilder());

            // The dictionary indexer throws KeyNotFoundException if Init has not filled
            // m_ColumnInfos, and infoCount must be at least the four base columns or the width
            // array is too short.
            for (int colIndex = 0; colIndex < m_Columns.Count; colIndex++)
            {
                m_ColumnsWidth[colIndex] = m_ColumnInfos[m_Columns[colIndex]];
            }
        }

        #endregion Constructors

        #region ErrorValues Class

        /// <summary>
        /// An error description and the depth at which it happened.
        /// </summary>
        public class ErrorValues
        {
            #region Fields

            public String m_ErrorDesc;
            public int m_ErrorDepth;

            #endregion Fields

            #region Constructors

            public ErrorValues(String errorDesc, int depth)
            {
                m_ErrorDesc = errorDesc;
                m_ErrorDepth = depth;
            }

            #endregion Constructors
        }

        #endregion ErrorValues Class

        #region Properties

        public String MainTextBoxUrl
        {
            get { return m_MainTextBoxUrl; }
            set { m_MainTextBoxUrl = value; }
        }

        public String CrawlingPath
        {
            get { return m_CrawlingPath; }
            set { m_CrawlingPath = value; }
        }

        public String UserAgent
        {
            get { return m_UserAgent; }
            set { m_UserAgent = value; }
        }

        public int DateTimeFormat
        {
            get { return m_DateTimeFormat; }
            set { m_DateTimeFormat = value; }
        }

        public String TimeZone
        {
            get { return m_TimeZone; }
            set { m_TimeZone = value; }
        }

        public String DateTimeFullFormat
        {
            get { return m_DateTimeFullFormat; }
            set { m_DateTimeFullFormat = value; }
        }

        public int Frequency
        {
            get { return m_Frequency; }
            set { m_Frequency = value; }
        }

        public float Priority
        {
            get { return m_Priority; }
            set { m_Priority = value; }
        }

        public ValueType LastModified
        {
            get { return m_LastModifed; }
            set { m_LastModifed = value; }
        }

        public int LastModifiedType
        {
            get { return m_LastModifiedType; }
            set { m_LastModifiedType = value; }
        }

        public bool[] ColumnsStatistic
        {
            get { return m_ColumnsState; }
        }

        public int[] ColumnsWidth
        {
            get { return m_ColumnsWidth; }
        }

        public int RealInfoCount
        {
            get { return m_RealInfoCount; }
        }

        public int UrlsMaximum
        {
            get { return m_UrlsMaximum; }
            set { m_UrlsMaximum = value; }
        }

        public String IndexFileName
        {
            get { return m_IndexFileName; }
            set { m_IndexFileName = value; }
        }

        public String SitemapDestination
        {
            get { return m_SitemapDestination; }
            set { m_SitemapDestination = value; }
        }

        public bool UseLastModForIndex
        {
            get { return m_UseLastModForIndex; }
            set { m_UseLastModForIndex = value; }
        }

        public String FTPServer
        {
            get { return m_FtpServer; }
            set { m_FtpServer = value; }
        }

        public String FTPLogin
        {
            get { return m_FtpLogin; }
            set { m_FtpLogin = value; }
        }

        public String FTPPassword
        {
            get { return m_FtpPassword; }
            set { m_FtpPassword = value; }
        }

        public String FTPDirectory
        {
            get { return m_FtpDirectory; }
            set { m_FtpDirectory = value; }
        }

        public String SitemapFileName
        {
            get { return m_SitemapFileName; }
            set { m_SitemapFileName = value; }
        }

        public String ExportDirectory
        {
            get { return m_ExportDirectory; }
            set { m_ExportDirectory = value; }
        }

        public bool UseGZip
        {
            get { return m_UseGZip; }
            set { m_UseGZip = value; }
        }

        public bool HTTPGZipCompression
        {
            get { return m_HTTPGZipCompression; }
            set { m_HTTPGZipCompression = value; }
        }

        public bool CleanDirectory
        {
            get { return m_CleanDirectory; }
            set { m_CleanDirectory = value; }
        }

        public String HTMLTitle
        {
            get { return m_HTMLTitle; }
            set { m_HTMLTitle = value; }
        }

        public String HTMLHeading
        {
            get { return m_HTMLHeading; }
            set { m_HTMLHeading = value; }
        }

        public String HTMLLastMod
        {
            get { return m_HTMLLastMod; }
            set { m_HTMLLastMod = value; }
        }

        public int HTMLURLQuantity
        {
            get { return m_HTMLURLQuantity; }
            set { m_HTMLURLQuantity = value; }
        }

        public Color HTMLPageBackColor
        {
            get { return m_HTMLPageBackColor; }
            set { m_HTMLPageBackColor = value; }
        }

        public Color HTMLLinkColor
        {
            get { return m_HTMLLinkColor; }
            set { m_HTMLLinkColor = value; }
        }

        public Color HTMLActiveLinkColor
        {
            get { return m_HTMLActiveLinkColor; }
            set { m_HTMLActiveLinkColor = value; }
        }

        public Color HTMLVisitLinkColor
        {
            get { return m_HTMLVisitLinkColor; }
            set { m_HTMLVisitLinkColor = value; }
        }

        public String HTMLFontStyle
        {
            get { return m_HTMLFontStyle; }
            set { m_HTMLFontStyle = value; }
        }

        public int HTMLFontSize
        {
            get { return m_HTMLFontSize; }
            set { m_HTMLFontSize = value; }
        }

        public Color HTMLFontColor
        {
            get { return m_HTMLFontColor; }
            set { m_HTMLFontColor = value; }
        }

        public Color HTMLTabelBackColor
        {
            get { return m_HTMLTabelBackColor; }
            set { m_HTMLTabelBackColor = value; }
        }

        public Color HTMLTabelBorderColor
        {
            get { return m_HTMLTabelBorderColor; }
            set { m_HTMLTabelBorderColor = value; }
        }

        public int HTMLBorderWidth
        {
            get { return m_HTMLBorderWidth; }
            set { m_HTMLBorderWidth = value; }
        }

        public int HTMLCellSpacing
        {
            get { return m_HTMLCellSpacing; }
            set { m_HTMLCellSpacing = value; }
        }

        public int HTMLCellPadding
        {
            get { return m_HTMLCellPadding; }
            set { m_HTMLCellPadding = value; }
        }

        public int HTMLColumns
        {
            get { return m_HTMLColumns; }
            set { m_HTMLColumns = value; }
        }

        public bool HTMLGroupDirs
        {
            get { return m_HTMLGroupDirs; }
            set { m_HTMLGroupDirs = value; }
        }

        public int HTMLNavigation
        {
            get { return m_HTMLNavigation; }
            set { m_HTMLNavigation = value; }
        }

        public int HTMLGoToPage
        {
            get { return m_HTMLGoToPage; }
            set { m_HTMLGoToPage = value; }
        }

        public bool FTPUsePassive
        {
            get { return m_FtpUsePassive; }
            set { m_FtpUsePassive = value; }
        }

        public bool FTPKeepAlive
        {
            get { return m_FtpKeepAlive; }
            set { m_FtpKeepAlive = value; }
        }

        public StringCollection FileExtensions
        {
            get { return m_FileExtensions; }
            // The previous collection is emptied before the new one is stored, so any other
            // reference to it sees no entries.
            set
            {
                m_FileExtensions.Clear();
                m_FileExtensions = value;
            }
        }

        public StringCollection RemoveParametrs
        {
            get { return m_RemoveParametrs; }
            set
            {
                m_RemoveParametrs.Clear();
                m_RemoveParametrs = value;
            }
        }

        public StringCollection Exceptions
        {
            get { return m_Exceptions; }
            set
            {
                m_Exceptions.Clear();
                m_Exceptions = value;
            }
        }

        public StringCollection Includes
        {
            get { return m_Includes; }
            set
            {
                m_Includes.Clear();
                m_Includes = value;
            }
        }

        public StringCollection ContentTypes
        {
            get { return m_ContentTypes; }
            set
            {
                m_ContentTypes.Clear();
                m_ContentTypes = value;
            }
        }

        public StringCollection CrawlerPriorities
        {
            get { return m_CrawlerPriorities; }
            set
            {
                m_CrawlerPriorities.Clear();
                m_CrawlerPriorities = value;
            }
        }

        public bool MinimaizeToTray
        {
            get { return m_MinimizeToTray; }
            set { m_MinimizeToTray = value; }
        }

        public bool CrawlOnlySubfolders
        {
            get { return m_CrawlOnlySubfolders; }
            set { m_CrawlOnlySubfolders = value; }
        }

        public bool TurnOffRemoveParametrs
        {
            get { return m_TurnOffRemoveParametrs; }
            set { m_TurnOffRemoveParametrs = value; }
        }

        public int CrawlingDepth
        {
            get { return m_CrawlingDepth; }
            set { m_CrawlingDepth = value; }
        }

        public Dictionary<string, bool> ProcessingAttributes
        {
            get { return m_ProcessingAttributes; }
            // As with the string lists, the old dictionary is cleared first, so any other
            // reference to it sees it empty.
            set
            {
                m_ProcessingAttributes.Clear();
                m_ProcessingAttributes = value;
            }
        }

        public bool CanStopTheProcess
        {
            get { return m_CanStopTheProcess; }
            set { m_CanStopTheProcess = value; }
        }

        public bool UrlCaseSensitive
        {
            get { return m_UrlCaseSensitive; }
            set { m_UrlCaseSensitive = value; }
        }

        public bool EscapeUrls
        {
            get { return m_EscapeUrls; }
            set { m_EscapeUrls = value; }
        }

        public int TimeOut
        {
            get { return m_TimeOut; }
            set { m_TimeOut = value; }
        }

        /// <summary>
        /// CreateCheckedItem locks on whatever object is set here; threads must share the same
        /// object for the check-then-create to be exclusive.
        /// </summary>
        public static object Lock
        {
            set { m_Lock = value; }
        }

        /// <summary>
        /// Static, so shared by all instances.
        /// </summary>
        public static bool UserStop
        {
            get { return m_UserStop; }
            set { m_UserStop = value; }
        }

        public static StringCollection PriorityStrings
        {
            get { return m_PriorityStrings; }
        }

        public static StringCollection ChangeFrequencyStrings
        {
            get { return m_ChangeFrequencyStrings; }
        }

        public static ListView ListView
        {
            get { return m_ListView; }
        }

        public static GroupBox GroupBox
        {
            get { return m_GroupBox; }
            set { m_GroupBox = value; }
        }

        public static Control MainFormControl
        {
            get { return m_MainFormContorl; }
            set { m_MainFormContorl = value; }
        }

        public static SiteMap This
        {
            get
            {
                return m_This;
            }
        }
        #endregion Properties


        #region SearchHelper methodes

        /// <summary>
        /// Searches every item once, starting at startIndex and wrapping around: with 5 items and
        /// startIndex 3 it checks 3, 4, 0, 1, 2. Returns the first matching position or -1; an
        /// empty list never enters the loop, so there is no modulo by zero.
        /// </summary>
        public int GetSearchedItemIndex(string findText, int startIndex, bool matchCase)
        {
            int i;
            string url = null;

            for (i = startIndex; i < (m_Index.Count + startIndex); i++)
            {
                url = ((m_Index[i % m_Index.Count]) as SiteMapItem).Url;
                if (!matchCase)
                {
                    url = url.ToLower();
                    findText = findText.ToLower();
                }
                if (url.Contains(findText))
                {
                    return i % m_Index.Count;
                }
            }
            return -1;
        }

        /// <summary>
        /// Removes every item whose URL contains the text, a run of consecutive matches at a time,
        /// and returns how many were removed. counter is one more than the current run's length.
        /// </summary>
        public int RemoveSerchedRange(string delTextPart, bool matchCase)
        {
            int i, counter, rtr, delStart;
            string url = null;

            counter = 1;
            rtr = 0;
            delStart = 0;

            for (i = 0; i < m_Index.Count; i++)
            {
                url = ((m_Index[i]) as SiteMapItem).Url;
                if (!matchCase)
                {
                    url = url.ToLower();
                    delTextPart = delTextPart.ToLower();
                }
                if (url.Contains(delTextPart))
                {
                    if (counter == 1)
                    {
                        delStart = i;
                    }
                    counter++;
                }
                else
                {
                    if (counter > 1)
                    {
                        // With [a, b*, c*, d]: at d, counter is 3, so b and c go, i becomes 3 - 3
                        // = 0 and the loop's i++ brings it to 1, where d now sits and is checked
                        // again.
                        RemoveRange(delStart, counter - 1);
                        i = i - (counter);
                        rtr = rtr + (counter - 1);
                        counter = 1;
                    }
                }

            }

            // Removes a run that reaches the end of the list; with no open run counter is 1 and
            // the range is empty.
            RemoveRange(delStart, counter - 1);
            // The virtual list size must match m_Index after removals, or the ListView would ask
            // for rows that are gone.
            m_ListView.VirtualListSize = m_Index.Count;
            rtr = rtr + (counter - 1);

            return rtr;
        }


        /// <summary>
        /// With replaceAll false, only the item at startIndex is renamed, and that replacement
        /// matches case only with matchCase. With replaceAll true, every URL containing the text is rewritten.
        /// When the new URL already exists, that item is dropped as a duplicate instead. The return
        /// value counts only renamed items, not dropped ones.
        /// </summary>
        public int ReplaceSearchedItemUrl(string replaceWhot, string replaceWith, int startIndex, bool matchCase, bool replaceAll)
        {
            string urlLow;
            string url;
            int j, removedItems, i;
            SiteMapItem item;
            SiteMapItem oldItem = null;
            url = null;
            item = null;
            urlLow = null;

            removedItems = 0;

            if (!replaceAll)
            {
                oldItem = (SiteMapItem)m_Index[startIndex];
                // Without matchCase the URL and the text are lower-cased first, as in replace-all.
                url = matchCase ? oldItem.Url.Replace(replaceWhot, replaceWith) : oldItem.Url.ToLower().Replace(replaceWhot.ToLower(), replaceWith);
                if (!ContainsItem(url))
                {
                    RenameItem(oldItem, url);
                    m_ListView.Invalidate();
                }
                else
                {
                    // The new URL already exists, so the item is left unchanged and the user is
                    // told.
                    MsgBox.Show(String.Format(LangDic.GetText("str_itemExsit"), url), "BrareDor", MsgBoxButtons.OK, MsgBoxIcons.Information);
                }
            }
            else
            {
                // The bound is read each pass, so it shrinks as duplicates are removed.
                for (i = 0; i < m_Items.Count; i++)
                {
                    item = GetItem(i);
                    urlLow = item.Url;

                    if (!matchCase)
                    {
                        replaceWhot = replaceWhot.ToLower();
                        urlLow = urlLow.ToLower();

                    }
                    if (urlLow.Contains(replaceWhot))
                    {
                        urlLow = urlLow.Replace(replaceWhot, replaceWith);
                        if (ContainsItem(urlLow))
                        {
                            // Stepping i back keeps the item that moved into this position from
                            // being skipped, and the ListView shrinks by one row to match.
                            RemoveItem(i);
                            i = i - 1;
                            j = m_ListView.VirtualListSize--;
                        }
                        else
                        {
                            RenameItem(item, urlLow);

                            removedItems++;
                        }
                        // When CanStopTheProcess is set, the loop stops after the first matching
                        // item.
                        if (m_CanStopTheProcess)
                        {
                            m_ListView.Invalidate();
                            return removedItems;
                        }
                    }
                }
                m_ListView.Invalidate();
            }

            return removedItems;
        }

        #endregion SearchHelper methodes


        public int Count
        {
            get { return m_Index.Count; }
        }

        public Hashtable ItemsColl
        {
            get { return m_Items; }
        }

        public int ItemCount
        {
            get { return m_Items.Count; }
        }

        public int InfoCount
        {
            get { return m_InfoCount; }
        }


        public SiteMapFactory Factory
        {
            get { return m_Factory; }
        }

        /// <summary>
        /// Localized names in the same order as GetFrequencyByIndex, so a frequency index picks its
        /// shown name in either list.
        /// </summary>
        public static void ApplyLanguage()
        {
            m_ChangeFrequencyStrings.Clear();
            m_ChangeFrequencyStrings.Add(LangDic.GetText("_always"));
            m_ChangeFrequencyStrings.Add(LangDic.GetText("_hourly"));
            m_ChangeFrequencyStrings.Add(LangDic.GetText("_daily"));
            m_ChangeFrequencyStrings.Add(LangDic.GetText("_weekly"));
            m_ChangeFrequencyStrings.Add(LangDic.GetText("_monthly"));
            m_ChangeFrequencyStrings.Add(LangDic.GetText("_yearly"));
            m_ChangeFrequencyStrings.Add(LangDic.GetText("_never"));
        }

        /// <summary>
        /// Must run before any SiteMap is constructed, since the constructor reads m_ColumnInfos.
        /// The priority strings are appended, not replaced, on each call.
        /// </summary>
        public static void Init(ListView listView)
        {
            String[] priorityArray = null;

            m_ListView = listView;

            priorityArray = new string[] { "", "1.0", "0.9", "0.8", "0.7", "0.6", "0.5", "0.4", "0.3", "0.2", "0.1", "0.0" };
            m_PriorityStrings.AddRange(priorityArray);

            // Default widths in pixels, by the same names as m_Columns; names not in the base
            // column list serve types that add columns.
            m_ColumnInfos["Url"] = 360;
            m_ColumnInfos["LastModified"] = 150;
            m_ColumnInfos["ChangeFrequency"] = 118;
            m_ColumnInfos["Priority"] = 66;

            m_ColumnInfos["PublicationDate"] = 150;
            m_ColumnInfos["Keywords"] = 140;

            m_ColumnInfos["PlayerLoc"] = 200;
            m_ColumnInfos["ContentLoc"] = 200;
            m_ColumnInfos["ThumbnailLoc"] = 200;
            m_ColumnInfos["Title"] = 200;
            m_ColumnInfos["Description"] = 300;
            m_ColumnInfos["Rating"] = 53;
            m_ColumnInfos["ViewCount"] = 100;
            m_ColumnInfos["Tag"] = 200;
            m_ColumnInfos["Category"] = 200;
            m_ColumnInfos["FamilyFriendly"] = 100;
            m_ColumnInfos["Duration"] = 100;
            m_ColumnInfos["ExpirationDate"] = 150;
            m_ColumnInfos["FileType"] = 100;
            m_ColumnInfos["License"] = 100;

            m_ColumnInfos["FileName"] = 100;
            m_ColumnInfos["PackageUrl"] = 140;
            m_ColumnInfos["PackageMap"] = 140;
            m_ColumnInfos["Format"] = 100;

            m_ColumnInfos["PublicationName"] = 140;
            m_ColumnInfos["PublicationLanguage"] = 90;
            m_ColumnInfos["Genres"] = 140;
            m_ColumnInfos["Access"] = 140;
            m_ColumnInfos["StockTickers"] = 140;

            m_ColumnInfos["ImageLoc"] = 140;
            m_ColumnInfos["ImageCaption"] = 140;
            m_ColumnInfos["ImageGeoLocation"] = 140;
            m_ColumnInfos["ImageTitle"] = 140;
            m_ColumnInfos["ImageLicense"] = 140;
            m_ColumnInfos["ImageCount"] = 60;

            m_ColumnInfos["VideoUrlLocation"] = 200;
            m_ColumnInfos["Restriction"] = 140;
            m_ColumnInfos["Price"] = 100;
            m_ColumnInfos["GalleryLoc"] = 200;
            m_ColumnInfos["Uploader"] = 150;

            m_ColumnInfos["ContentSegmentLoc"] = 200;
            m_ColumnInfos["RequiresSubscription"] = 100;
        }

        public StringCollection Columns
        {
            get
            {
                return m_Columns;
            }
        }

        /// <summary>
        /// Items per sitemap file for GenerateSitemapXml; it must stay above zero because it is a
        /// divisor.
        /// </summary>
        public int UrlsCount
        {
            set { m_UrlsCount = value; }
            get { return m_UrlsCount; }
        }
    }
}
