using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	/// <summary>
	/// Summary description for SitemapFactoryMobile.
	/// </summary>
	internal class SitemapFactoryMobile : SiteMapFactory
	{
		/// <summary>
		/// Sets the localised name and description shown for the mobile sitemap type.
		/// </summary>
		public SitemapFactoryMobile(string id, int imageIndex) : base( id, imageIndex )
		{
			m_Name = LangDic.GetText("str_GoogleMobile");
			m_Description = LangDic.GetText("str_GoogleMobileDesc");
		}

		public override SiteMap InitSiteMap()
		{
			return new SitemapMobile( this );
		}
		/// <summary>
		/// A urlset with mobile:mobile elements is a mobile sitemap.
		/// </summary>
		public override bool DetectSitemapType(System.Xml.XmlDocument xmlDoc)
		{
			return (xmlDoc.GetElementsByTagName("mobile", "http://www.google.com/schemas/sitemap-mobile/1.0").Count > 0);
		}

		/// <summary>
		/// Always returns true, so this type never blocks on validation.
		/// </summary>
		public override bool ValidateControl(TabControl tc, ToolTip toolTip, bool settings)
		{
			return true;
		}
	}
}
