#pragma warning disable 1591

namespace ElvaVo
{
	/// <summary>
	/// Simple = Google Sitemap (greater than 50,000 URLs add multiple copies). "Text","GZ","XML"
	/// CodeSearch = Google CodeSearch Sitemap "Text","GZ","XML"
	/// Mobile = Mobile Sitemap (Coming Soon!)
	/// </summary>
	public enum SitemapTypes
	{
		/// <summary>
		/// Simple = Google Sitemap (greater than 50,000 URLs add multiple copies). "Text","GZ","XML"
		/// </summary>
		Simple,
		/// <summary>
		/// CodeSearch = Google CodeSearch Sitemap "Text","GZ","XML"
		/// </summary>
		CodeSearch,
		/// <summary>
		/// Mobile = Mobile Sitemap (Coming Soon!)
		/// </summary>
		Mobile
	}
}
#pragma warning restore 1591
