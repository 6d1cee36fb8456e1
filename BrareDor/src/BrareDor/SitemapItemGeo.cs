/*
 * A geo sitemap item that carries an integer Format code; a static table filled by GlobalInit maps
 * codes 0, 1 and 2 to display labels and XML text.
 */
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	/// <summary>
	/// Summary description for SitemapItemGeo.
	/// </summary>
	class SitemapItemGeo : SiteMapItem
	{
		private static StaticDictionary m_GeoFormatClass = new StaticDictionary();

		public static void GlobalInit()
		{
			m_GeoFormatClass.AddToDictionary(0, "KML file (kml)", "kml");
			m_GeoFormatClass.AddToDictionary(1, "KMZ archive (kmz)", "kmz");
			m_GeoFormatClass.AddToDictionary(2, "RSS with geoRSS extensions (georss)", "georss");
		}

		public static StaticDictionary GeoFormatClass
		{
			get { return m_GeoFormatClass; }
		}

		protected int m_Format;		

		public int Format
		{
			get { return m_Format; }
			set { m_Format = value; }
		}

		public override string GetInfo(int realColumn)
		{
			// For the Format column this shows the label from VisualDic, or an empty string for a
			// code outside the table such as 7; other columns fall through to the base.
			if (SiteMap.This.Columns[realColumn] == "Format")
				return m_GeoFormatClass.VisualDic.ContainsKey(m_Format) ? m_GeoFormatClass.VisualDic[m_Format] : string.Empty;
			return base.GetInfo(realColumn);
		}

		public SitemapItemGeo(string url) : base(url)
		{
			// The default format is the georss entry.
			m_Format = SitemapGeoFormat.GeoRss;
		}

		public SitemapItemGeo() : base()
		{
			m_Format = SitemapGeoFormat.GeoRss;
		}
	}

}
