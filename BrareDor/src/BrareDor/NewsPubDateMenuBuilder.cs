using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	class NewsPubDateMenuBuilder : MenuBuilder
	{
		/// <summary>
		/// Now, then the project default date; the same handlers the Publication date column
		/// menu has always held.
		/// </summary>
		public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
		{
			ValueType pubDate = ((SitemapNews)SiteMap.This).PublicationDate;

			contextMenuStrip.Items.Add(LangDic.GetText("cms_Now"), null, OnClickNow);
			contextMenuStrip.Items.Add(new ToolStripSeparator());
			contextMenuStrip.Items.Add(CreateDefaultString(pubDate == null ? null :
				((DateTime)pubDate).ToString(SiteMap.This.DateTimeFullFormat)), null, OnClickDefault);
		}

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
