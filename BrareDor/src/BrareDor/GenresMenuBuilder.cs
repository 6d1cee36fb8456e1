/*
 * Builds the genres context menu for news sitemap items and writes the chosen genres to every
 * selected row. Items go in a fixed order (none, separator, set value, copy, separator, default),
 * so the copy entry sits at index 3 and is disabled whenever ListViewMultyItemSelect returns true.
 * Set value opens SetGoogleNewsGenres, copy reads the focused row, and default copies the
 * sitemap-wide genres.
 */
using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	internal class GenresMenuBuilder : MenuBuilder
	{
		public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
		{
			contextMenuStrip.Items.Add(LangDic.GetText("cms_none"), null, OnClickNone);
			contextMenuStrip.Items.Add(new ToolStripSeparator());
			contextMenuStrip.Items.Add(LangDic.GetText("cms_SetValue"), null, OnClickSetValue);
			contextMenuStrip.Items.Add(LangDic.GetText("cms_Copy"), null, OnClickCopy);
			contextMenuStrip.Items[3].Enabled = !ListViewMultyItemSelect();
			contextMenuStrip.Items.Add(new ToolStripSeparator());
			contextMenuStrip.Items.Add(CreateDefaultString((SiteMap.This as SitemapNews).Genres), null, OnClickDefault);
		}

		private void OnClickSetValue(object sender, EventArgs e)
		{
			int[] array = null;
			SetGoogleNewsGenres setGoogleNewsGenres = null;
			string text = null;
			setGoogleNewsGenres = new SetGoogleNewsGenres();
			array = CreateSelectedIndicesArray();
			// Prefills the dialog with the genres shared by all selected rows; the static
			// string.Equals also compares null values, and the first mismatch resets the prefill
			// to empty.
			text = (SiteMap.This.GetItem(array[0]) as SitemapItemNews).Genres;
			for (int i = 1; i < array.Length; i++)
			{
				string genres = (SiteMap.This.GetItem(array[i]) as SitemapItemNews).Genres;
				if (!string.Equals(text, genres))
				{
					text = string.Empty;
					break;
				}
			}
			setGoogleNewsGenres.ImputValue = text;
			// Only OK writes OutputValue to the selected rows; cancelling changes nothing.
			if (setGoogleNewsGenres.ShowDialog() == DialogResult.OK)
			{
				for (int j = 0; j < array.Length; j++)
				{
					(SiteMap.This.GetItem(array[j]) as SitemapItemNews).Genres = setGoogleNewsGenres.OutputValue;
				}
				// Repaints the list so the new genres show.
				SiteMap.ListView.Invalidate();
			}
		}

		private void OnClickNone(object sender, EventArgs e)
		{
			int i = 0;
			int[] array = null;
			array = CreateSelectedIndicesArray();
			// Clearing stores null here, not an empty string.
			for (; i < array.Length; i++)
			{
				(SiteMap.This.GetItem(array[i]) as SitemapItemNews).Genres = null;
			}
		}

		private void OnClickCopy(object sender, EventArgs e)
		{
			CopyValue((SiteMap.This.GetItem(SiteMap.ListView.FocusedItem.Index) as SitemapItemNews).Genres);
		}

		private void OnClickDefault(object sender, EventArgs e)
		{
			int i = 0;
			int[] array = null;
			array = CreateSelectedIndicesArray();
			for (; i < array.Length; i++)
			{
				(SiteMap.This.GetItem(array[i]) as SitemapItemNews).Genres = (SiteMap.This as SitemapNews).Genres;
			}
		}
	}
}
