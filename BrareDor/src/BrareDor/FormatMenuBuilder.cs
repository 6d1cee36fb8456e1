/*
 * Builds the format menu for geo sitemap items, then applies the chosen format to every selected
 * item and repaints the list.
 */
using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	internal class FormatMenuBuilder : MenuBuilder
	{
		public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
		{
			int[] selectedIndices = CreateSelectedIndicesArray();

			int value = ((SitemapItemGeo)SiteMap.This.GetItem(selectedIndices[0])).Format;
			for(int i = 1; i < selectedIndices.Length; ++i)
			{
				int cValue = ((SitemapItemGeo)SiteMap.This.GetItem(selectedIndices[i])).Format;
				// Any mismatch, such as formats 0, 0, 2, makes CreateContextMenuStrip receive -1
				// in place of a shared format.
				if( value != cValue)
				{
					CreateContextMenuStrip( contextMenuStrip, SitemapItemGeo.GeoFormatClass.VisualDic,
						new EventHandler(OnClickFormat), -1);
					return;
				}
			}

			CreateContextMenuStrip( contextMenuStrip, SitemapItemGeo.GeoFormatClass.VisualDic,
				new EventHandler(OnClickFormat), value);
		}

		private void OnClickFormat(object sender, EventArgs e)
		{
			ToolStripMenuItem item = null;
			int[] selectedIndices = null;

			item = sender as ToolStripMenuItem;
			
			selectedIndices = CreateSelectedIndicesArray();

			// The cast requires each generated menu item's Tag to hold a boxed int format key.
			int newFormat = (int)item.Tag;
			for(int i = 0; i < selectedIndices.Length; ++i)
			{
				((SitemapItemGeo)SiteMap.This.GetItem(selectedIndices[i])).Format = newFormat;
			}

			SiteMap.ListView.Invalidate();
		}
	}
}
