/*
 * Models a geo sitemap: it keeps a project-wide Format, fills new items with it, stores it with
 * each item and with the project, and writes a geo:format element under each url. The constructor
 * sets up parallel lists in column order (Url, Format, LastModified, ChangeFrequency, Priority),
 * with one menu builder and one value setter per column and an ascending and a descending comparer
 * per column. The settings methods move Format between m_Format, the settings control and the item
 * control, and the property methods move it between items and the item control.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using BELVOVEX.NET;

namespace BrareDor
{
	/// <summary>
	/// Summary description for SitemapGeo.
	/// </summary>
	class SitemapGeo : SiteMap
	{
		protected string m_Namespace;
		protected string m_Prefix;

		protected int m_Format;

		public int Format
		{
			get { return m_Format; }
			set { m_Format = value; }
		}

		public SitemapGeo(SiteMapFactory factory) : base( factory, 5)
		{
			m_Format = SitemapGeoFormat.GeoRss;

			m_UrlsCount = 50000;
			m_UrlsMaximum = 50000;

			m_Namespace = "http://www.google.com/geo/schemas/sitemap/1.0";
			m_Prefix = "geo";

			// Comparers go in ascending and descending pairs in column order, so column k's pair
			// sits at positions 2k and 2k+1; Format's pair is at 2 and 3.
			m_Comparers.Clear();
			m_Comparers.Add( new UrlComparer() );
			m_Comparers.Add( new UrlReverseComparer());
			m_Comparers.Add( new FormatComparer());
			m_Comparers.Add( new FormatReverseComparer());
			m_Comparers.Add( new LastModifiedComparer() );
			m_Comparers.Add( new LastModifiedReverseComparer() );
			m_Comparers.Add( new ChangeFrequencyComparer() );
			m_Comparers.Add( new ChangeFrequencyReverseComparer() );
			m_Comparers.Add( new PriorityComparer() );
			m_Comparers.Add( new PriorityReverseComparer() );

			m_TagValueSeterList.Clear();
			// The null slot lines up with the Url column, which gets no tag value setter.
			m_TagValueSeterList.Add( null );
			m_TagValueSeterList.Add( new GeoFormatValueSeter() );
			m_TagValueSeterList.Add( new LastModValueSeter());
			m_TagValueSeterList.Add( new FrequencyValueSeter());
			m_TagValueSeterList.Add( new PriorityValueSeter());

			m_Columns.Clear();
			m_Columns.Add( "Url" );
			m_Columns.Add( "Format" );
			m_Columns.Add( "LastModified" );
			m_Columns.Add( "ChangeFrequency" );
			m_Columns.Add( "Priority" );

			m_MenuBuilders.Clear();
			m_MenuBuilders.Add( new UrlMenuBuilder() );
			m_MenuBuilders.Add( new FormatMenuBuilder() );
			m_MenuBuilders.Add( new LastModifiedMenuBuilder());
			m_MenuBuilders.Add( new ChangeFrequencyMenuBuilder());
			m_MenuBuilders.Add( new PriorityMenuBuilder() );

			// Reads m_Columns[i] for each width slot, so the five names above must cover the
			// length of m_ColumnsWidth; each width comes from the shared m_ColumnInfos table,
			// keyed by column name.
			for(int i = 0; i < m_ColumnsWidth.Length; ++i)
			{
				m_ColumnsWidth[i] = SiteMap.m_ColumnInfos[m_Columns[i]];
			}
		}

		public override void AddSitemapItemPropertiesToControl(SiteMapItem sitemapItem)
		{
			SitemapItemGeo item = sitemapItem as SitemapItemGeo;
			GoogleGeoSitemapControl control = Factory.SitemapItemControl as GoogleGeoSitemapControl;
			
			control.Format = item.Format;
		}

		public override void SetSitemapItemPropertiesFromContorl(SiteMapItem sitemapItem)
		{
			SitemapItemGeo item = sitemapItem as SitemapItemGeo;
			GoogleGeoSitemapControl control = Factory.SitemapItemControl as GoogleGeoSitemapControl;

			item.Format = control.Format;
		}

		public override void SetSitemapItemPropertiesFromSettings(SiteMapItem sitemapItem)
		{
			SitemapItemGeo item = sitemapItem as SitemapItemGeo;
			// New items take the project-wide format held in m_Format.
			item.Format = m_Format;
		}

		public override SiteMapItem CreateItem(string url)
		{
			// The same url, lowercased when UrlCaseSensitive is false, becomes both the item's
			// address and its key in m_Items.
			if(SiteMap.This.UrlCaseSensitive == false)
			{
				url = url.ToLower();
			}

			SitemapItemGeo item = new SitemapItemGeo(url);
			// The item is kept both in m_Items under its url and in m_Index.
			m_Items.Add( url, item );
			m_Index.Add(item);
			return item;
		}

		#region Settings

		public override void InitializeSettings()
		{
			GoogleGeoSitemapControl control = Factory.SitemapSettingsControl as GoogleGeoSitemapControl;
			control.Format = m_Format;
		}

		public override void GetSettings()
		{
			GoogleGeoSitemapControl control = Factory.SitemapSettingsControl as GoogleGeoSitemapControl;
			// Reads the chosen format back from the settings control into the project value.
			m_Format = control.Format;
		}

		/// <summary>
		/// Unlike InitializeSettings, which sets only the settings control, this also resets the
		/// item control to the project format.
		/// </summary>
		public override void SetSettings()
		{
			GoogleGeoSitemapControl source = Factory.SitemapSettingsControl as GoogleGeoSitemapControl;
			GoogleGeoSitemapControl target = Factory.SitemapItemControl as GoogleGeoSitemapControl;

			source.Format = m_Format;
			target.Format = m_Format;
		}

		#endregion

		#region Process

		public override DataKey SaveItem(SiteMapItem sitemapItem)
		{
			DataKey dataKey = null;
			
			SitemapItemGeo item = null;
			
			item = sitemapItem as SitemapItemGeo;

			dataKey = base.SaveItem(sitemapItem);
			// Stored under key "GF", apart from the base's "F" (change frequency). LoadItem reads
			// the same key and falls back to 2 when it is absent.
			dataKey.SetInt( "GF", item.Format);

			return dataKey;
		}

		public override SiteMapItem LoadItem(DataKey dataKey)
		{
			SitemapItemGeo item = null;

			item = base.LoadItem(dataKey) as SitemapItemGeo;
			// Depends on base.LoadItem returning a SitemapItemGeo; items saved without a GF key
			// load with format 2, the georss entry in GlobalInit's table.
			item.Format = dataKey.GetInt("GF", 2);

			return item;
		}

		public override DataKey SaveProjectSettings()
		{
			DataKey dataKey = null;

			dataKey = base.SaveProjectSettings();
			dataKey.SetInt("PSF", m_Format);

			return dataKey;
		}

		public override void LoadProjectSettings(DataKey dataKey)
		{
			base.LoadProjectSettings(dataKey);

			// Projects saved without a PSF key fall back to format 2.
			m_Format = dataKey.GetInt("PSF", 2);
		}

		#endregion		

		#region Build

		public override void PreBuildSitemap(XmlDocument xmlDoc, XmlElement xmlElement)
		{
			XmlAttribute attribute = null;

			base.PreBuildSitemap(xmlDoc, xmlElement);

			attribute = xmlDoc.CreateAttribute("xmlns:geo");
			attribute.Value = m_Namespace;
			xmlElement.Attributes.Append(attribute);

			// The configured urlset element becomes the document's root; XmlDocument accepts only
			// a single root element, so this runs once per document.
			xmlDoc.AppendChild(xmlElement );
		}

		public override void PostBuildSitemap(XmlDocument xmlDoc, XmlElement xmlElement, SiteMapItem sitemapItem)
		{
			XmlElement animatedImageElement = null, tagElement = null;
			SitemapItemGeo item = sitemapItem as SitemapItemGeo;

			animatedImageElement = null;
			tagElement = null;

			// Produces a geo:geo element holding geo:format under the url element; the text is the
			// XmlDic entry for the item's Format, so format 1 writes kmz.
			tagElement = xmlDoc.CreateElement(m_Prefix, "geo", m_Namespace);
			xmlElement.AppendChild(tagElement);
			animatedImageElement = xmlDoc.CreateElement(m_Prefix, "format", m_Namespace);
			animatedImageElement.InnerText = SitemapItemGeo.GeoFormatClass.XmlDic[item.Format];
			tagElement.AppendChild(animatedImageElement);
		}

		#endregion
	}
}
