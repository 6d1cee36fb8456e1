/*
 * Models a news sitemap: project-level defaults for the news fields, per-item values held in
 * SitemapItemNews, and the news XML. InitializeSettings, GetSettings and SetSettings move the
 * project values between the fields and the controls, and SetSitemapItemPropertiesFromSettings
 * copies them into an item. The two item methods move an item's values to and from the item
 * control. SaveItem/LoadItem and SaveProjectSettings/LoadProjectSettings store both levels under
 * string keys on top of the base data. PreBuildSitemap declares the namespace on the root, then
 * PostBuildSitemap writes one news block per item.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Text;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	class SitemapNews : SiteMap
	{
		/// <summary>
		/// Both values are set in the constructor and used by the xmlns declaration in
		/// PreBuildSitemap and by every element PostBuildSitemap and AppendNewsElement create, so
		/// they change all output together.
		/// </summary>
		protected string m_Namespace;
		protected string m_Prefix;

		/// <summary>
		/// Project defaults: SetSitemapItemPropertiesFromSettings copies them into an item, and
		/// LoadProjectSettings replaces every one of them.
		/// </summary>
		private string m_PublicationName = "The Example Times";
		private string m_PublicationLanguage = "English (en)";
		private string m_NewsTitle = "Companies A, B in Merger Talks";
		private string m_Keywords = "";
		private string m_Genres = "PressRelease, Blog";
		private string m_StockTickers = "";
		/// <summary>
		/// Holds a boxed DateTime, or null for no date, in which case PostBuildSitemap leaves
		/// publication_date out. The initial value is the time the object is created.
		/// </summary>
		private ValueType m_PublicationDate = DateTime.Now;
		/// <summary>
		/// An index into s_AccessValues: 0 and 1 write an access element, and any other value, such
		/// as the -1 set by PostBuildItem or LoadProjectSettings, writes none.
		/// </summary>
		private int m_Access = 0;

		/// <summary>
		/// PostBuildSitemap indexes this directly by Access, so the order fixes the mapping: 0
		/// writes Subscription and 1 writes Registration.
		/// </summary>
		static string[] s_AccessValues = new string[2] {"Subscription", "Registration"};

		/// <summary>
		/// The comparer, tag value setter, column and menu builder lists below all follow one
		/// column order, from Url to Priority. There are two comparers per column, ascending then
		/// reverse, and a null setter in the Url slot. A column added or moved has to change in
		/// every list at the same position.
		/// </summary>
		public SitemapNews(SiteMapFactory factory) : base(factory, 12)
		{
			m_UrlsCount = 1000;
			m_UrlsMaximum = 1000;

			m_Namespace = "http://www.google.com/schemas/sitemap-news/0.9";
			m_Prefix = "news";

			m_Comparers.Clear();
			m_Comparers.Add(new UrlComparer());
			m_Comparers.Add(new UrlReverseComparer());
			m_Comparers.Add(new PublicationNameComparer());
			m_Comparers.Add(new PublicationNameReverseComparer());
			m_Comparers.Add(new PublicationLanguageComparer());
			m_Comparers.Add(new PublicationLanguageReverseComparer());
			m_Comparers.Add(new GenresComparer());
			m_Comparers.Add(new GenresReverseComparer());
			m_Comparers.Add(new AccessComparer());
			m_Comparers.Add(new AccessReverseComparer());
			m_Comparers.Add(new NewsTitleComparer());
			m_Comparers.Add(new NewsTitleReverseComparer());
			m_Comparers.Add(new PubDateComparer());
			m_Comparers.Add(new PubDateReverseComparer());
			m_Comparers.Add(new StockTickersComparer());
			m_Comparers.Add(new StockTickersReverseComparer());
			m_Comparers.Add(new KeywordsComparer());
			m_Comparers.Add(new KeywordsReverseComparer());
			m_Comparers.Add(new LastModifiedComparer());
			m_Comparers.Add(new LastModifiedReverseComparer());
			m_Comparers.Add(new ChangeFrequencyComparer());
			m_Comparers.Add(new ChangeFrequencyReverseComparer());
			m_Comparers.Add(new PriorityComparer());
			m_Comparers.Add(new PriorityReverseComparer());

			m_TagValueSeterList.Clear();
			m_TagValueSeterList.Add(null);
			m_TagValueSeterList.Add(new NewsNameValueSeter());
			m_TagValueSeterList.Add(new LanguageValueSeter());
			m_TagValueSeterList.Add(new GenresValueSeter());
			m_TagValueSeterList.Add(new AccessValueSeter());
			m_TagValueSeterList.Add(new NewsTitleValueSeter());
			m_TagValueSeterList.Add(new PubDateValueSeter());
			m_TagValueSeterList.Add(new StockTickersValueSeter());
			m_TagValueSeterList.Add(new KeywordsValueSeter());
			m_TagValueSeterList.Add(new LastModValueSeter());
			m_TagValueSeterList.Add(new FrequencyValueSeter());
			m_TagValueSeterList.Add(new PriorityValueSeter());

			m_Columns.Clear();
			m_Columns.Add("Url");
			m_Columns.Add("PublicationName");
			m_Columns.Add("PublicationLanguage");
			m_Columns.Add("Genres");
			m_Columns.Add("Access");
			m_Columns.Add("Title");
			m_Columns.Add("PublicationDate");
			m_Columns.Add("StockTickers");
			m_Columns.Add("Keywords");
			m_Columns.Add("LastModified");
			m_Columns.Add("ChangeFrequency");
			m_Columns.Add("Priority");

			m_MenuBuilders.Clear();
			m_MenuBuilders.Add(new UrlMenuBuilder());
			m_MenuBuilders.Add(new PublicationNameMenuBuilder());
			m_MenuBuilders.Add(new PublicationLanguageMenuBuilder());
			m_MenuBuilders.Add(new GenresMenuBuilder());
			m_MenuBuilders.Add(new AccessMenuBuilder());
			m_MenuBuilders.Add(new NewsTitleMenuBuilder());
			m_MenuBuilders.Add(new NewsPubDateMenuBuilder());
			m_MenuBuilders.Add(new StockTickersMenuBuilder());
			m_MenuBuilders.Add(new KeywordsMenuBuilder());
			m_MenuBuilders.Add(new LastModifiedMenuBuilder());
			m_MenuBuilders.Add(new ChangeFrequencyMenuBuilder());
			m_MenuBuilders.Add(new PriorityMenuBuilder());

			// Looks up each width by column name, so every name in m_Columns must be a key of
			// m_ColumnInfos, and m_ColumnsWidth must not be longer than m_Columns.
			for(int items = 0; items < m_ColumnsWidth.Length; items++)
				m_ColumnsWidth[items] = m_ColumnInfos[m_Columns[items]];
		}

		#region Item

		public override void AddSitemapItemPropertiesToControl(SiteMapItem sitemapItem)
		{
			GoogleNewsSitemapControl control = null;
			SitemapItemNews item = null;

			control = Factory.SitemapItemControl as GoogleNewsSitemapControl;
			// The item has to be a SitemapItemNews; the as casts give null for any other type.
			item = sitemapItem as SitemapItemNews;

			control.NewsName.Text = item.PublicationName;
			control.NewsLanguage.Text = item.PublicationLanguage;
			control.NewsAccessValue = item.Access;
			control.NewsGenresValue = item.Genres;
			control.NewsTitle.Text = item.NewsTitle;
			control.PublicationDate = item.PublicationDate;
			control.NewsStockTickers.Text = item.StockTickers;
			control.NewsKeywords.Text = item.Keywords;
		}
        
		public override void SetSitemapItemPropertiesFromContorl(SiteMapItem sitemapItem)
		{
			GoogleNewsSitemapControl control = null;
			SitemapItemNews item = null;

			control = Factory.SitemapItemControl as GoogleNewsSitemapControl;
			item = sitemapItem as SitemapItemNews;

			item.PublicationName = control.NewsName.Text;
			item.PublicationLanguage = control.NewsLanguage.Text;
			item.Access = control.NewsAccessValue;
			item.Genres = control.NewsGenresValue;
			item.NewsTitle = control.NewsTitle.Text;
			item.PublicationDate = control.PublicationDate;
			item.StockTickers = control.NewsStockTickers.Text;
			item.Keywords = control.NewsKeywords.Text;
		}
        
		/// <summary>
		/// Copies every project default into the item as it stands, including a null publication
		/// date or null genres.
		/// </summary>
		public override void SetSitemapItemPropertiesFromSettings(SiteMapItem sitemapItem)
		{
			SitemapItemNews item = null;

			item = sitemapItem as SitemapItemNews;
             
			item.PublicationName = m_PublicationName;
			item.PublicationLanguage = m_PublicationLanguage;
			item.Access = m_Access;
			item.Genres = m_Genres;
			item.NewsTitle = m_NewsTitle;
			item.PublicationDate = m_PublicationDate;
			item.StockTickers = m_StockTickers;
			item.Keywords = m_Keywords;
		}

		/// <summary>
		/// When UrlCaseSensitive is not set, the url is lowercased first, so the item and its key in
		/// m_Items always carry the same string.
		/// </summary>
		public override SiteMapItem CreateItem(string url)
		{
			SitemapItemNews item = null;

			if(SiteMap.This.UrlCaseSensitive == false)
				url = url.ToLower();

			item = new SitemapItemNews(url);

			m_Items.Add(url, item);
			m_Index.Add(item);

			return (item);
		}

		#endregion

		#region Settings

		/// <summary>
		/// Fills only the settings control from the fields. GetSettings is the inverse, so edits
		/// made in the control reach the fields only when GetSettings runs.
		/// </summary>
		public override void InitializeSettings()
		{
			GoogleNewsSitemapControl control = null;

			control = Factory.SitemapSettingsControl as GoogleNewsSitemapControl;

			control.NewsName.Text = m_PublicationName;
			control.NewsLanguage.Text = m_PublicationLanguage;
			control.NewsAccessValue = m_Access;
			control.NewsGenresValue = m_Genres;
			control.NewsTitle.Text = m_NewsTitle;
			control.PublicationDate = m_PublicationDate;
			control.NewsStockTickers.Text = m_StockTickers;
			control.NewsKeywords.Text = m_Keywords;
		}

		public override void GetSettings()
		{
			GoogleNewsSitemapControl control = null;

			control = Factory.SitemapSettingsControl as GoogleNewsSitemapControl;

			m_PublicationName = control.NewsName.Text;
			m_PublicationLanguage = control.NewsLanguage.Text;
			m_Access = control.NewsAccessValue;
			m_Genres = control.NewsGenresValue;
			m_NewsTitle = control.NewsTitle.Text;
			m_PublicationDate = control.PublicationDate;
			m_StockTickers = control.NewsStockTickers.Text;
			m_Keywords = control.NewsKeywords.Text;
		}

		/// <summary>
		/// Unlike InitializeSettings, this pushes the project values into both controls, so the
		/// item editor also starts from the project defaults.
		/// </summary>
		public override void SetSettings()
		{
			GoogleNewsSitemapControl itemControl = null;
			GoogleNewsSitemapControl settingsControl = null;

			itemControl = Factory.SitemapItemControl as GoogleNewsSitemapControl;

			itemControl.NewsName.Text = m_PublicationName;
			itemControl.NewsLanguage.Text = m_PublicationLanguage;
			itemControl.NewsAccessValue = m_Access;
			itemControl.NewsGenresValue = m_Genres;
			itemControl.NewsTitle.Text = m_NewsTitle;
			itemControl.PublicationDate = m_PublicationDate;
			itemControl.NewsStockTickers.Text = m_StockTickers;
			itemControl.NewsKeywords.Text = m_Keywords;


			settingsControl = Factory.SitemapSettingsControl as GoogleNewsSitemapControl;

			settingsControl.NewsName.Text = m_PublicationName;
			settingsControl.NewsLanguage.Text = m_PublicationLanguage;
			settingsControl.NewsAccessValue = m_Access;
			settingsControl.NewsGenresValue = m_Genres;
			settingsControl.NewsTitle.Text = m_NewsTitle;
			settingsControl.PublicationDate = m_PublicationDate;
			settingsControl.NewsStockTickers.Text = m_StockTickers;
			settingsControl.NewsKeywords.Text = m_Keywords;
		}
              
		#endregion

		#region Setting Values

		/// <summary>
		/// NewsPubDateMenuBuilder reads this to show the default date and to apply it to selected
		/// items; readers must check for null before unboxing to DateTime.
		/// </summary>
		public ValueType PublicationDate
		{
			get{ return m_PublicationDate;	}
			set{ m_PublicationDate = value;	}
		}

		public string Keywords
		{
			get{ return m_Keywords;	}
			set{ m_Keywords = value;}
		}

		public string PublicationName
		{
			get{ return m_PublicationName;	}
			set{ m_PublicationName = value;	}
		}

		public string PublicationLanguage
		{
			get{ return m_PublicationLanguage; }
			set{ m_PublicationLanguage = value;	}
		}

		public string NewsTitle
		{
			get{ return m_NewsTitle;	}
			set{ m_NewsTitle = value;	}
		}

		public string Genres
		{
			get{ return m_Genres;	}
			set{ m_Genres = value;	}
		}

		public string StockTickers
		{
			get{ return m_StockTickers;	}
			set{ m_StockTickers = value;	}
		}

		public int Access
		{
			get{ return m_Access;	}
			set{ m_Access = value;	}
		}

		#endregion

		#region Read / Write

		public override DataKey SaveItem(SiteMapItem sitemapItem)
		{
			DataKey dataKey = null;
			SitemapItemNews item = null;

			item = sitemapItem as SitemapItemNews;

			dataKey = base.SaveItem(sitemapItem);
			dataKey.SetDateTime("PD", item.PublicationDate);
			dataKey.SetString("KW", item.Keywords);
			dataKey.SetString("N", item.PublicationName);
			dataKey.SetString("L", item.PublicationLanguage);
			dataKey.SetString("NT", item.NewsTitle);

			// Genres is written only when it is non-null. LoadItem reads a missing key as "", so
			// an item with null Genres comes back with an empty string.
			if(item.Genres != null)
				dataKey.SetString("G", item.Genres);

			dataKey.SetString("S", item.StockTickers);
			dataKey.SetInt("A", item.Access);

			return (dataKey);
		}

		public override SiteMapItem LoadItem(DataKey dataKey)
		{
			SitemapItemNews item = null;

			// Missing keys fall back to "" for the strings and to 0 for Access, so an item stored
			// without "A" is later written as Subscription.
			item = base.LoadItem(dataKey) as SitemapItemNews;
			item.PublicationDate = dataKey.GetDateTime("PD");
			item.Keywords = dataKey.GetString("KW", "");
			item.PublicationName = dataKey.GetString("N", "");
			item.PublicationLanguage = dataKey.GetString("L", "");
			item.NewsTitle = dataKey.GetString("NT", "");
			item.Genres = dataKey.GetString("G", "");
			item.StockTickers = dataKey.GetString("S", "");
			item.Access = dataKey.GetInt("A", 0);

			return (item);
		}

		public override DataKey SaveProjectSettings()
		{
			DataKey dataKey = null;

			dataKey = base.SaveProjectSettings();
			dataKey.SetString("PUBNAME", m_PublicationName);
			dataKey.SetString("PUBLANG", m_PublicationLanguage);
			dataKey.SetInt("ACCESS", m_Access);
			
			// LoadProjectSettings uses null as the GENRES default, so a null project genres
			// survives a save and reload as null, unlike item genres.
			if(m_Genres != null)
				dataKey.SetString("GENRES", m_Genres);

			dataKey.SetString("NEWSTITLE", m_NewsTitle);
			dataKey.SetDateTime("PUBDATE", m_PublicationDate);
			dataKey.SetString("STOCKTICKERS", m_StockTickers);
			dataKey.SetString("KEYWORD", m_Keywords);

			return (dataKey);
		}

		public override void LoadProjectSettings(DataKey dataKey)
		{
			base.LoadProjectSettings(dataKey);

			m_PublicationName = dataKey.GetString("PUBNAME", "");
			m_PublicationLanguage = dataKey.GetString("PUBLANG", "");
			// A missing ACCESS key gives -1, so such a project writes no access element, whereas
			// an item without "A" loads as 0.
			m_Access = dataKey.GetInt("ACCESS", -1);
			m_Genres = dataKey.GetString("GENRES", null);
			m_NewsTitle = dataKey.GetString("NEWSTITLE", "");
			m_PublicationDate = dataKey.GetDateTime("PUBDATE");
			m_StockTickers = dataKey.GetString("STOCKTICKERS", "");
			m_Keywords = dataKey.GetString("KEYWORD", "");
		}

		#endregion

		public override void PreBuildSitemap(XmlDocument xmlDoc, XmlElement xmlElement)
		{
			XmlAttribute xmlAtt = null;

			// The base step runs first. The xmlns attribute then binds the prefix on the root, so
			// every prefixed news element written later resolves to the news namespace, and the
			// root is then added to the document.
			base.PreBuildSitemap(xmlDoc, xmlElement);

			xmlAtt = xmlDoc.CreateAttribute("xmlns:" + m_Prefix);
			xmlAtt.Value = m_Namespace;
			xmlElement.Attributes.Append(xmlAtt);
			xmlDoc.AppendChild(xmlElement);
		}

		/// <summary>
		/// Writes the item's news:news block: publication (name, language as its ISO 639 code),
		/// then access, genres, publication date, title, keywords and stock tickers, each left out
		/// when it has no value.
		/// </summary>
		public override void PostBuildSitemap(XmlDocument xmlDoc, XmlElement xmlElement, SiteMapItem sitemapItem)
		{
			SitemapItemNews item = sitemapItem as SitemapItemNews;
			XmlElement newsElement = xmlDoc.CreateElement(m_Prefix, "news", m_Namespace);
			XmlElement publicationElement = xmlDoc.CreateElement(m_Prefix, "publication", m_Namespace);

			xmlElement.AppendChild(newsElement);
			newsElement.AppendChild(publicationElement);
			AppendNewsElement(xmlDoc, publicationElement, "name", item.PublicationName);
			AppendNewsElement(xmlDoc, publicationElement, "language",
				BELVOVEX.Methods.Standards.GetISO369Value(item.PublicationLanguage));

			// Guards the array index: only 0 and 1 are valid positions in s_AccessValues. For
			// example, Access 1 writes Registration, while -1 writes nothing instead of indexing
			// out of range.
			if(item.Access == 0 || item.Access == 1)
				AppendNewsElement(xmlDoc, newsElement, "access", s_AccessValues[item.Access]);
			AppendNewsElement(xmlDoc, newsElement, "genres", item.Genres);
			// The null check has to come before the unboxing cast, because unboxing null to
			// DateTime throws.
			if(item.PublicationDate != null)
				AppendNewsElement(xmlDoc, newsElement, "publication_date", FormatDate((DateTime)item.PublicationDate));
			AppendNewsElement(xmlDoc, newsElement, "title", item.NewsTitle);
			AppendNewsElement(xmlDoc, newsElement, "keywords", item.Keywords);
			AppendNewsElement(xmlDoc, newsElement, "stock_tickers", item.StockTickers);
		}

		/// <summary>
		/// An entry without news:access is open to all, which the item holds as -1; the setters
		/// only run for elements that are there.
		/// </summary>
		public override void PostBuildItem(XmlNode node, SiteMapItem item, bool import, int currentItemIndex)
		{
			// GetElementsByTagName(string) matches the qualified name news:access among all
			// descendants of the node.
			if(((XmlElement)node).GetElementsByTagName("news:access").Count == 0)
				((SitemapItemNews)item).Access = -1;
		}

		private void AppendNewsElement(XmlDocument xmlDoc, XmlElement parent, string name, string value)
		{
			XmlElement element = null;

			// Null or empty values produce no element, which keeps empty optional fields such as
			// keywords and stock tickers out of the output.
			if(String.IsNullOrEmpty(value))
				return;

			element = xmlDoc.CreateElement(m_Prefix, name, m_Namespace);
			element.InnerText = value;
			parent.AppendChild(element);
		}
	}
}
