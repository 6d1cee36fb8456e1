/*
 * Fills a context menu for the video expiration date of the selected list rows, and writes the
 * chosen date to each selected item. None clears the date to null, and Now stamps the current
 * local time. Default copies the sitemap-wide ExpirationDate, which may itself be null.
 */
using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	internal class ExpirationDateMenuBuilder : MenuBuilder
	{
		/// <summary>
		/// "None", "Now", and the sitemap-wide date as the default, as the last-modified menu.
		/// </summary>
		public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
		{
			string text = null;

			contextMenuStrip.Items.Add(LangDic.GetText("cms_none"), null, OnClickNone);
			contextMenuStrip.Items.Add(new ToolStripSeparator());
			contextMenuStrip.Items.Add(LangDic.GetText("cms_Now"), null, OnClickNow);
			contextMenuStrip.Items.Add(new ToolStripSeparator());
			// Only a sitemap date that is set gets formatted; otherwise text stays null, and the
			// default entry is built from null.
			if (((SitemapVideo)SiteMap.This).ExpirationDate != null)
			{
				text = SiteMap.This.FormatDate((DateTime)((SitemapVideo)SiteMap.This).ExpirationDate);
			}
			contextMenuStrip.Items.Add(CreateDefaultString(text), null, OnClickDefault);
		}

		private void OnClickNone(object sender, EventArgs e)
		{
			int i;
			int[] itemIndices = null;

			itemIndices = CreateSelectedIndicesArray();
			for (i = 0; i < itemIndices.Length; i++)
			{
				((SitemapItemVideo)SiteMap.This.GetItem(itemIndices[i])).ExpirationDate = null;
			}
		}

		private void OnClickNow(object sender, EventArgs e)
		{
			int i;
			int[] itemIndices = null;

			itemIndices = CreateSelectedIndicesArray();
			for (i = 0; i < itemIndices.Length; i++)
			{
				// The time is read inside the loop, so each item gets its own clock reading.
				DateTime dt = DateTime.Now;
				((SitemapItemVideo)SiteMap.This.GetItem(itemIndices[i])).ExpirationDate = dt;
			}
		}

		private void OnClickDefault(object sender, EventArgs e)
		{
			int i;
			int[] itemIndices = null;

			itemIndices = CreateSelectedIndicesArray();
			// When the sitemap has no date, this copies null as well.
			for (i = 0; i < itemIndices.Length; i++)
			{
				((SitemapItemVideo)SiteMap.This.GetItem(itemIndices[i])).ExpirationDate = ((SitemapVideo)SiteMap.This).ExpirationDate;
			}
		}
	}
}
