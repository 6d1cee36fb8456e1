using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	class NewsPubDateMenuBuilder : MenuBuilder
	{
		/// <summary>
		/// Assumes SiteMap.This is the news sitemap and every selected item is a SitemapItemNews.
		/// </summary>
		private void OnClickNow(object sender, EventArgs e)
		{
			int itemIndex = 0;
			int[] itemArray = null;
 
            itemArray = CreateSelectedIndicesArray();

			for(itemIndex = 0; itemIndex < itemArray.Length; itemIndex++)
			{
				// Cast to modified SitemapItem class and access selected extended property
				((SitemapItemNews)SiteMap.This.GetItem(itemArray[itemIndex])).PublicationDate = DateTime.Now;
			}
		}

		/// <summary>
		/// Copies the project default date onto every selected item.
		/// </summary>
		private void OnClickDefault(object sender, EventArgs e)
		{
			int itemIndex = 0;
			int[] itemArray = null;
 
            itemArray = CreateSelectedIndicesArray();

			for(itemIndex = 0; itemIndex < itemArray.Length; itemIndex++)
			{
				// Cast to modified SitemapItem class and access selected extended property
				((SitemapItemNews)SiteMap.This.GetItem(itemArray[itemIndex])).PublicationDate = ((SitemapNews)SiteMap.This).PublicationDate;
			}
		}
	};
}
