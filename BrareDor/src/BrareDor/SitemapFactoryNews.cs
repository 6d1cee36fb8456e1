/*
 * Describes the news sitemap type to the rest of the program: it sets the display name and
 * description, creates the SitemapNews model, recognises news sitemaps in loaded XML and validates
 * the news edit form. It creates two separate GoogleNewsSitemapControl instances, one for editing
 * single items and one for project settings. ValidateControl checks whichever of the two the
 * caller's flag selects.
 */
using System;
using System.Windows.Forms;
using BELVOVEX.NET;
using BELVOVEX.Methods;

namespace BrareDor
{
	class SitemapFactoryNews : SiteMapFactory
	{
		public SitemapFactoryNews(string id, int imageIndex) : base(id, imageIndex)
		{
			m_Name = LangDic.GetText("str_GoogleNews");
			m_Description = LangDic.GetText("str_GoogleNewsDesc");
			m_SitemapItemControl = new GoogleNewsSitemapControl();
			m_SitemapSettingsControl = new GoogleNewsSitemapControl();
		}

		public override SiteMap InitSiteMap()
		{
			return (new SitemapNews(this));
		}

		/// <summary>
		/// A urlset with news:news elements is a news sitemap.
		/// </summary>
		public override bool DetectSitemapType(System.Xml.XmlDocument xmlDoc)
		{
			// Searches the whole document by local name and namespace URI, so the prefix a file
			// uses does not matter, and one matching element anywhere is enough.
			return (xmlDoc.GetElementsByTagName("news", "http://www.google.com/schemas/sitemap-news/0.9").Count > 0);
		}

		public override bool ValidateControl(TabControl tabs, ToolTip callout, bool settings)
		{
			GoogleNewsSitemapControl currentControl = null;

			if(settings == true)
				currentControl = (GoogleNewsSitemapControl)m_SitemapSettingsControl;
			else	  
				currentControl = (GoogleNewsSitemapControl)m_SitemapItemControl;

			// The checks run in a fixed order and stop at the first failure: name, language,
			// genres (only when its checkbox is ticked), title, then stock tickers through
			// Func.ValidateForAcceptedValues. A failure switches the outer tabs to index 1 and
			// NewsTab to the page that holds the field (0, or 1 for stock tickers). It then shows
			// the message by the field for 4000 ms and gives the field focus.
			if(String.IsNullOrEmpty(currentControl.NewsName.Text))
			{
				tabs.SelectedIndex = 1;
				currentControl.NewsTab.SelectedIndex = 0;
				callout.Show(LangDic.GetText("ErrMsg_NewsName"), currentControl.NewsName, 4000);
                currentControl.NewsName.Focus();

				return (false);
			}
			else if(String.IsNullOrEmpty(currentControl.NewsLanguage.Text))
			{
				tabs.SelectedIndex = 1;
				currentControl.NewsTab.SelectedIndex = 0;
				callout.Show(LangDic.GetText("ErrMsg_NewsLang"), currentControl.NewsLanguage, 4000);
                currentControl.NewsLanguage.Focus();

				return (false);
			}
			else if(String.IsNullOrEmpty(currentControl.NewsGenres.Text) && true == currentControl.GenresCheckBox.Checked)
			{
				tabs.SelectedIndex = 1;
				currentControl.NewsTab.SelectedIndex = 0;
                callout.Show(LangDic.GetText("ErrMsg_NewsGenres"), currentControl.NewsGenres, 4000);
                currentControl.NewsGenres.Focus();

				return (false);
			}
			else if(String.IsNullOrEmpty(currentControl.NewsTitle.Text))
			{
				tabs.SelectedIndex = 1;
				currentControl.NewsTab.SelectedIndex = 0;
				callout.Show(LangDic.GetText("ErrMsg_NewsTitle"), currentControl.NewsTitle, 4000);
                currentControl.NewsTitle.Focus();

				return (false);
			}
			else if(false == Func.ValidateForAcceptedValues(currentControl.NewsStockTickers.Text))
			{
				tabs.SelectedIndex = 1;
				currentControl.NewsTab.SelectedIndex = 1;
				callout.Show(LangDic.GetText("ErrMsg_NewsStockTickers"), currentControl.NewsStockTickers, 4000);
                currentControl.NewsStockTickers.Focus();

				return (false);
			}

			return (true);
		}
	}
}
