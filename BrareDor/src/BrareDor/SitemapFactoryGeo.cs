/*
 * Creates geo sitemaps. The constructor fills the shared format table through
 * SitemapItemGeo.GlobalInit, sets the localized name and description, and makes two separate
 * GoogleGeoSitemapControl instances, one for item editing and one for settings.
 */
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	/// <summary>
	/// Summary description for SitemapFactoryGeo.
	/// </summary>
	class SitemapFactoryGeo : SiteMapFactory
	{
		public SitemapFactoryGeo(string id, int imageIndex) : base( id, imageIndex )
		{
			SitemapItemGeo.GlobalInit();

			m_Name = LangDic.GetText("str_GoogleGeo");
			m_Description = LangDic.GetText("str_GoogleGeoDesc");

			m_SitemapItemControl = new GoogleGeoSitemapControl();
			m_SitemapSettingsControl = new GoogleGeoSitemapControl();
		}		

		public override SiteMap InitSiteMap()
		{
			return new SitemapGeo( this );
		}
		
		/// <summary>
		/// A urlset with geo:geo elements is a geo sitemap.
		/// </summary>
		public override bool DetectSitemapType(System.Xml.XmlDocument xmlDoc)
		{
			// True when the document holds any element named geo in the geo sitemap namespace.
			return (xmlDoc.GetElementsByTagName("geo", "http://www.google.com/geo/schemas/sitemap/1.0").Count > 0);
		}

		public override bool ValidateControl(TabControl tc, ToolTip toolTip, bool settings)
		{
			return true;
		
		}
	}
}
