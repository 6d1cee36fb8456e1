/*
 * Builds the code search flavour of a sitemap: SitemapCodeSearch adds five per-URL fields (file
 * type, licence, file name, package URL, package map) to the standard sitemap columns, along with
 * comparers that sort by several of them. The five m_ fields are project defaults. They move
 * between the settings control (InitializeSettings, GetSettings, SetSettings), new items
 * (SetSitemapItemPropertiesFromSettings) and the DataKey store (SaveProjectSettings,
 * LoadProjectSettings). Per-item values travel between SitemapItemCodeSearch and the item control
 * and are stored under short keys in SaveItem and LoadItem. For XML output, PreBuildSitemap
 * declares the codesearch namespace on the root and PostBuildSitemap adds a codesearch block under
 * each item's element.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using BELVOVEX.NET;

namespace BrareDor
{
	class SitemapCodeSearch : SiteMap
	{
		/// <summary>
		/// Namespace URI written as xmlns:codesearch and used for every codesearch element;
		/// DetectSitemapType in the factory looks for the same URI.
		/// </summary>
		protected string m_Namespace;
		/// <summary>
		/// Prefix for the created elements; it must stay "codesearch" to match the xmlns:codesearch
		/// attribute added in PreBuildSitemap.
		/// </summary>
		protected string m_Prefix;
		/// <summary>
		/// Project default file type, an id from the CodeFileTypeClass table; 9 is the C# entry
		/// there.
		/// </summary>
		protected int m_FileType;
		/// <summary>
		/// Project default licence id; 0 is the "none" entry, which PostBuildSitemap leaves out of
		/// the XML.
		/// </summary>
		protected int m_License;
		protected string m_FileName;
		protected string m_PackageUrl;
		protected string m_PackageMap;

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public SitemapCodeSearch(SiteMapFactory factory)
			: base(factory, 9)
		{
			// Init
			m_FileType = 9;
			// These defaults equal the fallbacks in LoadProjectSettings and the item constructors,
			// so a fresh project and a project with missing keys start alike.
			m_License = 0;
			m_FileName = string.Empty;
			m_PackageUrl = string.Empty;
			m_PackageMap = string.Empty;

			// Url
			m_UrlsCount = 50000;
			// Both the URL count and its maximum are set to 50000 for this sitemap type.
			m_UrlsMaximum = 50000;

			// Extension URL
			m_Namespace = "http://www.google.com/codesearch/schemas/sitemap/1.0";
			m_Prefix = "codesearch";

			// Comparer
			m_Comparers.Clear();

			// Comparer
			m_Comparers.Add(new UrlComparer());
			// Comparers are added as ascending/descending pairs in the same column order as
			// m_Columns below: Url, the five code search fields, then LastModified,
			// ChangeFrequency and Priority.
			m_Comparers.Add(new UrlReverseComparer());
			m_Comparers.Add(new FileTypeComparer());
			m_Comparers.Add(new FileTypeReverseComparer());
			m_Comparers.Add(new LicenseComparer());
			m_Comparers.Add(new LicenseReverseComparer());
			m_Comparers.Add(new FileNameComparer());
			m_Comparers.Add(new FileNameReverseComparer());
			m_Comparers.Add(new PackageUrlComparer());
			m_Comparers.Add(new PackageUrlReverseComparer());
			m_Comparers.Add(new PackageMapComparer());
			m_Comparers.Add(new PackageMapReverseComparer());
			m_Comparers.Add(new LastModifiedComparer());
			m_Comparers.Add(new LastModifiedReverseComparer());
			m_Comparers.Add(new ChangeFrequencyComparer());
			m_Comparers.Add(new ChangeFrequencyReverseComparer());
			m_Comparers.Add(new PriorityComparer());
			m_Comparers.Add(new PriorityReverseComparer());

			// TagValueSeter
			m_TagValueSeterList.Clear();

			// The null takes the slot of the Url column, so the setters that follow stay aligned
			// with m_Columns.
			m_TagValueSeterList.Add(null);

			m_TagValueSeterList.Add(new CodeSearchFileTypeValueSeter());
			m_TagValueSeterList.Add(new CodeSearchLicenseValueSeter());
			m_TagValueSeterList.Add(new CodeSearchFileNameValueSeter());
			m_TagValueSeterList.Add(new CodeSearchPackageUrlValueSeter());
			m_TagValueSeterList.Add(new CodeSearchPackageMapValueSeter());

			m_TagValueSeterList.Add(new LastModValueSeter());
			m_TagValueSeterList.Add(new FrequencyValueSeter());
			m_TagValueSeterList.Add(new PriorityValueSeter());

			// Columns
			m_Columns.Clear();

			// Column names are matched in GetInfo of SitemapItemCodeSearch and used as keys into
			// SiteMap.m_ColumnInfos, so they must be spelt exactly as there.
			m_Columns.Add("Url");

			m_Columns.Add("FileType");
			m_Columns.Add("License");
			m_Columns.Add("FileName");
			m_Columns.Add("PackageUrl");
			m_Columns.Add("PackageMap");

			m_Columns.Add("LastModified");
			m_Columns.Add("ChangeFrequency");
			m_Columns.Add("Priority");

			// MenuItems
			m_MenuBuilders.Clear();
			// One menu builder per column, in the same order as m_Columns.
			m_MenuBuilders.Add(new UrlMenuBuilder());

			m_MenuBuilders.Add(new FileTypeMenuBuilder());
			m_MenuBuilders.Add(new LicenseMenuBuilder());
			m_MenuBuilders.Add(new FileNameMenuBuilder());
			m_MenuBuilders.Add(new PackageUrlMenuBuilder());
			m_MenuBuilders.Add(new PackageMapMenuBuilder());

			m_MenuBuilders.Add(new LastModifiedMenuBuilder());
			m_MenuBuilders.Add(new ChangeFrequencyMenuBuilder());
			m_MenuBuilders.Add(new PriorityMenuBuilder());

			// colunm infos
			for (int x = 0; x < m_ColumnsWidth.Length; x++)
			{
				// Looks up each width by column name, so m_Columns must hold at least
				// m_ColumnsWidth.Length entries; this loop therefore has to run after the columns
				// are filled.
				m_ColumnsWidth[x] = SiteMap.m_ColumnInfos[m_Columns[x]];
			}
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// File type
		/// </summary>
		public int FileType
		{
			get { return m_FileType; }
			set { m_FileType = value; }
		}

		/// <summary>
		/// License
		/// </summary>
		public int License
		{
			get { return m_License; }
			set { m_License = value; }
		}

		/// <summary>
		/// File name
		/// </summary>
		public string FileName
		{
			get { return m_FileName; }
			set { m_FileName = value; }
		}

		/// <summary>
		/// PackageUrl
		/// </summary>
		public string PackageUrl
		{
			get { return m_PackageUrl; }
			set { m_PackageUrl = value; }
		}

		/// <summary>
		/// PackageMap
		/// </summary>
		public string PackageMap
		{
			get { return m_PackageMap; }
			set { m_PackageMap = value; }
		}

		#endregion Properties

		#region Override from SiteMap

		/// <summary>
		/// Add SitemapItem properties to control
		/// </summary>
		/// <param name="sitemapItem">SitemapItem</param>
		override public void AddSitemapItemPropertiesToControl(SiteMapItem sitemapItem)
		{
			GoogleCodeSearchSitemapControl control = Factory.SitemapItemControl as GoogleCodeSearchSitemapControl;
			SitemapItemCodeSearch item = sitemapItem as SitemapItemCodeSearch;

			// Both casts use as, so this requires the factory's item control to be a
			// GoogleCodeSearchSitemapControl and the item a SitemapItemCodeSearch; otherwise a
			// null is dereferenced here.
			control.FileType = item.FileType;
			control.License = item.License;
			control.FileName = item.FileName;
			control.PackageUrl = item.PackageUrl;
			control.PackageMap = item.PackageMap;
		}

		/// <summary>
		/// Set SitemapItem properties from control
		/// </summary>
		/// <param name="sitemapItem">SitemapItem</param>
		override public void SetSitemapItemPropertiesFromContorl(SiteMapItem sitemapItem)
		{
			GoogleCodeSearchSitemapControl control = Factory.SitemapItemControl as GoogleCodeSearchSitemapControl;
			SitemapItemCodeSearch item = sitemapItem as SitemapItemCodeSearch;

			// Reverse direction of AddSitemapItemPropertiesToControl: the values edited in the
			// item control are written back to the item.
			item.FileType = control.FileType;
			item.License = control.License;
			item.FileName = control.FileName;
			item.PackageUrl = control.PackageUrl;
			item.PackageMap = control.PackageMap;
		}

		/// <summary>
		/// Set SitemapItem properties from settings
		/// </summary>
		/// <param name="sitemapItem">SitemapItem</param>
		override public void SetSitemapItemPropertiesFromSettings(SiteMapItem sitemapItem)
		{
			SitemapItemCodeSearch item = sitemapItem as SitemapItemCodeSearch;

			// Copies the project defaults onto an item, so every field of the item is overwritten
			// with the current settings.
			item.FileType = m_FileType;
			item.License = m_License;
			item.FileName = m_FileName;
			item.PackageUrl = m_PackageUrl;
			item.PackageMap = m_PackageMap;
		}

		/// <summary>
		/// CreateItem
		/// </summary>
		/// <param name="url">url</param>
		override public SiteMapItem CreateItem(string url)
		{
			SitemapItemCodeSearch sitemapItem = null;

			// LowerCase
			if (!This.UrlCaseSensitive)
			{
				// Lowercasing happens before the URL is used as the key in m_Items, so with
				// case-insensitive URLs "/A.cs" and "/a.cs" give the same key.
				url = url.ToLower();
			}

			// Create
			sitemapItem = new SitemapItemCodeSearch(url);

			// Add to All Items Dictionary
			m_Items.Add(url, sitemapItem);

			// Add to Full Items ArrayList
			m_Index.Add(sitemapItem);

			// The item is registered both in m_Items, keyed by URL, and in m_Index; both additions
			// happen together so the two collections stay in step.
			return sitemapItem;
		}

		/// <summary>
		/// Initalize settings
		/// </summary>
		override public void InitializeSettings()
		{
			// From Settings
			GoogleCodeSearchSitemapControl settingsControl = Factory.SitemapSettingsControl as GoogleCodeSearchSitemapControl;

			// Pushes the stored project defaults into the settings control; GetSettings reads them
			// back.
			settingsControl.FileType = m_FileType;
			settingsControl.License = m_License;
			settingsControl.FileName = m_FileName;
			settingsControl.PackageUrl = m_PackageUrl;
			settingsControl.PackageMap = m_PackageMap;
		}

		/// <summary>
		/// Get settings
		/// </summary>
		override public void GetSettings()
		{
			// From Settings
			GoogleCodeSearchSitemapControl sitemapSettingsControl = Factory.SitemapSettingsControl as GoogleCodeSearchSitemapControl;

			// Reads the values the user entered in the settings control into the project defaults.
			m_FileType = sitemapSettingsControl.FileType;
			m_License = sitemapSettingsControl.License;
			m_FileName = sitemapSettingsControl.FileName;
			m_PackageUrl = sitemapSettingsControl.PackageUrl;
			m_PackageMap = sitemapSettingsControl.PackageMap;
		}

		/// <summary>
		/// Set settings
		/// </summary>
		override public void SetSettings()
		{
			// From Siteitem
			GoogleCodeSearchSitemapControl sitemapItemControl = Factory.SitemapItemControl as GoogleCodeSearchSitemapControl;

			// From Settings
			GoogleCodeSearchSitemapControl sitemapSettingsControl = Factory.SitemapSettingsControl as GoogleCodeSearchSitemapControl;

			// To Settings
			sitemapSettingsControl.FileType = m_FileType;
			// Writes the defaults to both controls, so the item control also starts from the
			// project values.
			sitemapSettingsControl.License = m_License;
			sitemapSettingsControl.FileName = m_FileName;
			sitemapSettingsControl.PackageUrl = m_PackageUrl;
			sitemapSettingsControl.PackageMap = m_PackageMap;

			// To SitemapItem
			sitemapItemControl.FileType = m_FileType;
			sitemapItemControl.License = m_License;
			sitemapItemControl.FileName = m_FileName;
			sitemapItemControl.PackageUrl = m_PackageUrl;
			sitemapItemControl.PackageMap = m_PackageMap;
		}

		/// <summary>
		/// Save sitemapItem
		/// </summary>
		/// <param name="sitemapItem">SitemapItem</param>
		override public DataKey SaveItem(SiteMapItem sitemapItem)
		{
			SitemapItemCodeSearch item = sitemapItem as SitemapItemCodeSearch;

			// The base creates the key and stores the standard fields; the code search fields are
			// added on top under the short names FT, L, FN, PU and PM, which LoadItem must read
			// back by the same names.
			DataKey dataKey = base.SaveItem(sitemapItem);

			dataKey.SetInt("FT", item.FileType);
			dataKey.SetInt("L", item.License);
			dataKey.SetString("FN", item.FileName);
			dataKey.SetString("PU", item.PackageUrl);
			dataKey.SetString("PM", item.PackageMap);

			return dataKey;
		}

		/// <summary>
		/// Load sitemapItem
		/// </summary>
		/// <param name="dataKey">DataKey</param>
		/// <returns>SitemapItem</returns>
		override public SiteMapItem LoadItem(DataKey dataKey)
		{
			// The base must return a SitemapItemCodeSearch here, or item is null and the
			// assignments below throw.
			SitemapItemCodeSearch item = base.LoadItem(dataKey) as SitemapItemCodeSearch;

			// If a key is missing, the fallbacks here are used: file type 9, licence 0 (none) and
			// empty strings.
			item.FileType = dataKey.GetInt("FT", 9);
			item.License = dataKey.GetInt("L", 0);
			item.FileName = dataKey.GetString("FN", "");
			item.PackageUrl = dataKey.GetString("PU", "");
			item.PackageMap = dataKey.GetString("PM", "");

			return item;
		}

		/// <summary>
		/// Save ProjectSettings of the project
		/// </summary>
		override public DataKey SaveProjectSettings()
		{
			DataKey dataKey = base.SaveProjectSettings();

			// Project keys carry a PS prefix, so they stay distinct from the per-item keys written
			// in SaveItem.
			dataKey.SetInt("PSFT", m_FileType);
			dataKey.SetInt("PSL", m_License);
			dataKey.SetString("PSFN", m_FileName);
			dataKey.SetString("PSPU", m_PackageUrl);
			dataKey.SetString("PSPM", m_PackageMap);

			return dataKey;
		}

		/// <summary>
		/// Load ProjectSettings of the project
		/// </summary>
		/// <param name="dataKey">DataKey</param>
		override public void LoadProjectSettings(DataKey dataKey)
		{
			base.LoadProjectSettings(dataKey);

			// Fallbacks for missing keys match the constructor defaults: file type 9, licence 0,
			// empty strings.
			m_FileType = dataKey.GetInt("PSFT", 9);
			m_License = dataKey.GetInt("PSL", 0);
			m_FileName = dataKey.GetString("PSFN", "");
			m_PackageUrl = dataKey.GetString("PSPU", "");
			m_PackageMap = dataKey.GetString("PSPM", "");
		}

		/// <summary>
		/// PrebuildSitemap
		/// </summary>
		/// <param name="xmlDoc">XmlDocument</param>
		/// <param name="xmlElement">XmlElement</param>
		override public void PreBuildSitemap(XmlDocument xmlDoc, XmlElement xmlElement)
		{
			XmlAttribute xmlns;

			// The base runs first; then the codesearch namespace is declared on the root so the
			// prefixed child elements serialise as codesearch:... instead of repeating the URI.
			base.PreBuildSitemap(xmlDoc, xmlElement);

			// Locals
			xmlns = xmlDoc.CreateAttribute("xmlns:codesearch");
			xmlns.Value = m_Namespace;
			xmlElement.Attributes.Append(xmlns);

			xmlDoc.AppendChild(xmlElement);
		}

		/// <summary>
		/// Postbuild this item
		/// </summary>
		/// <param name="xmlDoc">XmlDocument</param>
		/// <param name="xmlElement">XmlElement</param>
		/// <param name="sitemapItem">SitemapItem</param>
		override public void PostBuildSitemap(XmlDocument xmlDoc, XmlElement xmlElement, SiteMapItem sitemapItem)
		{
			SitemapItemCodeSearch sitemapItemCodeSearch = sitemapItem as SitemapItemCodeSearch;

			// Creates one codesearch:codesearch wrapper per item; this is the element that
			// DetectSitemapType searches for when a file is read back.
			XmlElement xmlCodeSearchElement = xmlDoc.CreateElement(m_Prefix, "codesearch", m_Namespace);
			xmlElement.AppendChild(xmlCodeSearchElement);

			// FileType
			XmlElement xmlFileType = xmlDoc.CreateElement(m_Prefix, "filetype", m_Namespace);
			// File type is always written, as the entry for the item's id in
			// CodeFileTypeClass.XmlDic, so every item needs an id present in that table.
			xmlFileType.InnerText = SitemapItemCodeSearch.CodeFileTypeClass.XmlDic[sitemapItemCodeSearch.FileType];
			xmlCodeSearchElement.AppendChild(xmlFileType);

			// License
			if (sitemapItemCodeSearch.License != 0)
			{
				XmlElement xmlLicense = xmlDoc.CreateElement(m_Prefix, "license", m_Namespace);
				xmlLicense.InnerText = SitemapItemCodeSearch.CodeLicenseClass.XmlDic[sitemapItemCodeSearch.License];
				xmlCodeSearchElement.AppendChild(xmlLicense);
			}

			// FileName
			if (!string.IsNullOrEmpty(sitemapItemCodeSearch.FileName))
			{
				XmlElement xmlFileName = xmlDoc.CreateElement(m_Prefix, "filename", m_Namespace);
				xmlFileName.InnerText = sitemapItemCodeSearch.FileName;
				xmlCodeSearchElement.AppendChild(xmlFileName);
			}

			// PackageUrl
			if (!string.IsNullOrEmpty(sitemapItemCodeSearch.PackageUrl))
			{
				XmlElement xmlPackageUrl = xmlDoc.CreateElement(m_Prefix, "packageurl", m_Namespace);
				xmlPackageUrl.InnerText = sitemapItemCodeSearch.PackageUrl;
				xmlCodeSearchElement.AppendChild(xmlPackageUrl);
			}

			// PackageMap
			if (!string.IsNullOrEmpty(sitemapItemCodeSearch.PackageMap))
			{
				XmlElement xmlPackageMap = xmlDoc.CreateElement(m_Prefix, "packagemap", m_Namespace);
				xmlPackageMap.InnerText = sitemapItemCodeSearch.PackageMap;
				xmlCodeSearchElement.AppendChild(xmlPackageMap);
			}
		}

		#endregion Override from SiteMap
	}

	/// <summary>
	/// FileType comparer
	/// </summary>
	internal class FileTypeComparer : IComparer
	{
		protected virtual int Compare(object x, object y)
		{
			int res;
			// Orders by the integer file type id; e.g. 4 against 17 gives a negative result, so id
			// 4 sorts first. Both arguments must be SitemapItemCodeSearch or the cast throws.
			res = ((SitemapItemCodeSearch)x).FileType.CompareTo(((SitemapItemCodeSearch)y).FileType);
			return res;
		}

		/// <summary>
		/// Explicit IComparer implementation forwarding to the protected virtual method, so a
		/// subclass can change the ordering by overriding Compare.
		/// </summary>
		int IComparer.Compare(object x, object y)
		{
			return Compare(x, y);
		}
	}

	/// <summary>
	/// FileType reverse comparer
	/// </summary>
	internal class FileTypeReverseComparer : IComparer
	{
		protected virtual int Compare(object x, object y)
		{
			int res;
			// Same as FileTypeComparer with x and y swapped, giving descending order.
			res = ((SitemapItemCodeSearch)y).FileType.CompareTo(((SitemapItemCodeSearch)x).FileType);
			return res;
		}

		int IComparer.Compare(object x, object y)
		{
			return Compare(x, y);
		}
	}

	/// <summary>
	/// License comparer
	/// </summary>
	internal class LicenseComparer : IComparer
	{
		protected virtual int Compare(object x, object y)
		{
			int res;
			// Orders by licence id, so "none" (0) sorts before all named licences.
			res = ((SitemapItemCodeSearch)x).License.CompareTo(((SitemapItemCodeSearch)y).License);
			return res;
		}

		int IComparer.Compare(object x, object y)
		{
			return Compare(x, y);
		}
	}

	/// <summary>
	/// license reverse comparer
	/// </summary>
	internal class LicenseReverseComparer : IComparer
	{
		protected virtual int Compare(object x, object y)
		{
			int res;
			// Arguments swapped against LicenseComparer for descending order.
			res = ((SitemapItemCodeSearch)y).License.CompareTo(((SitemapItemCodeSearch)x).License);
			return res;
		}

		int IComparer.Compare(object x, object y)
		{
			return Compare(x, y);
		}
	}

	/// <summary>
	/// FileName comparer
	/// </summary>
	internal class FileNameComparer : IComparer
	{
		protected virtual int Compare(object x, object y)
		{
			int res;
			// Uses string.CompareTo, a culture-sensitive comparison; it needs x's FileName to be
			// non-null, while a null on y's side compares as smaller.
			res = ((SitemapItemCodeSearch)x).FileName.CompareTo(((SitemapItemCodeSearch)y).FileName);
			return res;
		}

		int IComparer.Compare(object x, object y)
		{
			return Compare(x, y);
		}
	}

	/// <summary>
	/// FileName reverse comparer
	/// </summary>
	internal class FileNameReverseComparer : IComparer
	{
		protected virtual int Compare(object x, object y)
		{
			int res;
			// Swapping x and y reverses the order; here y's FileName must be non-null.
			res = ((SitemapItemCodeSearch)y).FileName.CompareTo(((SitemapItemCodeSearch)x).FileName);
			return res;
		}

		int IComparer.Compare(object x, object y)
		{
			return Compare(x, y);
		}
	}

	/// <summary>
	/// PackageUrl comparer
	/// </summary>
	internal class PackageUrlComparer : IComparer
	{
		protected virtual int Compare(object x, object y)
		{
			int res;
			// Ascending culture-sensitive ordering of package URLs; x's value must be non-null.
			res = ((SitemapItemCodeSearch)x).PackageUrl.CompareTo(((SitemapItemCodeSearch)y).PackageUrl);
			return res;
		}

		int IComparer.Compare(object x, object y)
		{
			return Compare(x, y);
		}
	}

	/// <summary>
	/// PackageUrl reverse comparer
	/// </summary>
	internal class PackageUrlReverseComparer : IComparer
	{
		protected virtual int Compare(object x, object y)
		{
			int res;
			// Descending counterpart of PackageUrlComparer; y's value must be non-null.
			res = ((SitemapItemCodeSearch)y).PackageUrl.CompareTo(((SitemapItemCodeSearch)x).PackageUrl);
			return res;
		}

		int IComparer.Compare(object x, object y)
		{
			return Compare(x, y);
		}
	}
}
