/*
 * A mobile sitemap item with no fields of its own; GetInfo passes every column straight to the
 * base.
 */
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	/// <summary>
	/// Summary description for SitemapItemMobile.
	/// </summary>
	internal class SitemapItemMobile : SiteMapItem
	{
		public SitemapItemMobile(string url) : base(url)
		{
		}

		public SitemapItemMobile() : base()
		{
		}

		public override string GetInfo(int index)
		{
			return base.GetInfo(index);
		}

	}
}
