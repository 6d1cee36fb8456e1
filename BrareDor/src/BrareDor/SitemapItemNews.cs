/*
 * Holds the news-specific fields of one sitemap entry (publication, title, keywords, genres,
 * tickers, date, access level) and renders them as text cells. GetInfo reads the column name at
 * the given index from SiteMap.This.Columns, answers news column names from these fields and hands
 * any other name to the base class. Both constructors start strings as empty, the date as null and
 * access as 0.
 */
using System;

namespace BrareDor
{
	internal class SitemapItemNews : SiteMapItem
	{

		private string m_PublicationName;
		private string	m_PublicationLanguage;
		private string	m_NewsTitle;
		private string	m_Keywords;
		private string	m_Genres;
		private string	m_StockTickers;
		/// <summary>
		/// Boxed so that null can mean no date; GetInfo casts it to DateTime, so any non-null value
		/// must be a DateTime.
		/// </summary>
		private ValueType m_PublicationDate;
		/// <summary>
		/// Index into s_AccessValues: 0 is "Subscription", 1 is "Registration".
		/// </summary>
		private int		m_Access;
		private static string[]	s_AccessValues = {"Subscription",
													"Registration"};

		public SitemapItemNews(string url) : base(url)
		{
			m_PublicationName			= string.Empty;
			m_PublicationLanguage		= string.Empty;
			m_NewsTitle					= string.Empty;
			m_Keywords					= string.Empty;
			m_Genres					= string.Empty;
			m_StockTickers				= string.Empty;
			m_PublicationDate			= null;
			m_Access					= 0;
		}

		public SitemapItemNews()
		{
			m_PublicationName			= string.Empty;
			m_PublicationLanguage		= string.Empty;
			m_NewsTitle					= string.Empty;
			m_Keywords					= string.Empty;
			m_Genres					= string.Empty;
			m_StockTickers				= string.Empty;
			m_PublicationDate			= null;
			m_Access					= 0;
		}


		public ValueType PublicationDate
		{
			get { return m_PublicationDate; }
			set { m_PublicationDate = value; }
		}

		public string Keywords
		{
			get { return m_Keywords; }
			set { m_Keywords = value; }
		}

		public string PublicationName
		{
			get { return m_PublicationName; }
			set { m_PublicationName = value; }
		}

		public string PublicationLanguage
		{
			get { return m_PublicationLanguage; }
			set { m_PublicationLanguage = value; }
		}

		public string NewsTitle
		{
			get { return m_NewsTitle; }
			set { m_NewsTitle = value; }
		}

		public string Genres
		{
			get { return m_Genres; }
			set { m_Genres = value; }
		}

		public string StockTickers
		{
			get { return m_StockTickers; }
			set { m_StockTickers = value; }
		}

		public int Access
		{
			get { return m_Access; }
			set { m_Access = value; }
		}

		/// <summary>
		/// The news columns' cells; the standard columns come from the base.
		/// </summary>
		public override string GetInfo(int realColumn)
		{
			switch (SiteMap.This.Columns[realColumn])
			{
				case "PublicationName":
					return m_PublicationName;
				case "PublicationLanguage":
					return m_PublicationLanguage;
				case "Genres":
					return m_Genres;
				case "Access":
					// The range check keeps other values off the array; Access 2 or -1 yields an
					// empty cell instead of an exception.
					return (m_Access == 0 || m_Access == 1) ? s_AccessValues[m_Access] : string.Empty;
				case "Title":
					return m_NewsTitle;
				case "PublicationDate":
					// The invariant culture keeps the text the same whatever the machine's locale.
					return m_PublicationDate == null ? string.Empty : ((DateTime)m_PublicationDate).ToString(SiteMap.This.DateTimeFullFormat, System.Globalization.CultureInfo.InvariantCulture);
				case "StockTickers":
					return m_StockTickers;
				case "Keywords":
					return m_Keywords;
			}
			// Reached for every column name not matched above.
			return base.GetInfo(realColumn);
		}

	}
}
