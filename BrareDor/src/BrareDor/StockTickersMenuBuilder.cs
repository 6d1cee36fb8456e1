/*
 * Builds the stock tickers context menu for news sitemap items and applies the chosen tickers to
 * every selected row. Entries are added in a fixed order (none, separator, set value, copy,
 * separator, default), so copy sits at index 3 and is disabled whenever ListViewMultyItemSelect
 * returns true. Set value opens SetValueFromContextMenu without setting CantBeEmpty, none stores
 * an empty string, copy reads the focused row, and default copies the sitemap-wide tickers.
 */
using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	internal class StockTickersMenuBuilder : MenuBuilder
	{
		public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
		{
			contextMenuStrip.Items.Add(LangDic.GetText("cms_none"), null, OnClickNone);
			contextMenuStrip.Items.Add(new ToolStripSeparator());
			contextMenuStrip.Items.Add(LangDic.GetText("cms_SetValue"), null, OnClickSetValue);
			contextMenuStrip.Items.Add(LangDic.GetText("cms_Copy"), null, OnClickCopy);
			contextMenuStrip.Items[3].Enabled = !ListViewMultyItemSelect();
			contextMenuStrip.Items.Add(new ToolStripSeparator());
			contextMenuStrip.Items.Add(CreateDefaultString((SiteMap.This as SitemapNews).StockTickers), null, OnClickDefault);
		}

		private void OnClickSetValue(object sender, EventArgs e)
		{
			SetValueFromContextMenu setValueFromContextMenu = null;
			setValueFromContextMenu = new SetValueFromContextMenu();
			setValueFromContextMenu.TitleText = LangDic.GetText("column_StockTickers");
			setValueFromContextMenu.LabelInfoControl.Text = LangDic.GetText("str_FileNameInfoLabel");
			int[] array = CreateSelectedIndicesArray();
			// Starts from the first selected row's tickers and blanks the prefill at the first
			// differing row, so a mixed selection opens an empty text box.
			string text = (SiteMap.This.GetItem(array[0]) as SitemapItemNews).StockTickers;
			for (int i = 1; i < array.Length; i++)
			{
				string text2 = (SiteMap.This.GetItem(array[i]) as SitemapItemNews).StockTickers;
				if (!text.Equals(text2))
				{
					text = string.Empty;
					break;
				}
			}
			setValueFromContextMenu.TextBoxInputControl.Text = text;
			// Only OK writes the text box contents to the selected rows; cancelling leaves them
			// unchanged.
			if (setValueFromContextMenu.ShowDialog() == DialogResult.OK)
			{
				setValueFromContextMenu.TextBoxInputControl.Focus();
				for (int j = 0; j < array.Length; j++)
				{
					(SiteMap.This.GetItem(array[j]) as SitemapItemNews).StockTickers = setValueFromContextMenu.TextBoxInputControl.Text;
				}
				// Repaints the list so the new tickers show.
				SiteMap.ListView.Invalidate();
			}
		}

		private void OnClickNone(object sender, EventArgs e)
		{
			int i = 0;
			int[] array = null;
			array = CreateSelectedIndicesArray();
			// Clearing stores an empty string for each selected row.
			for (; i < array.Length; i++)
			{
				(SiteMap.This.GetItem(array[i]) as SitemapItemNews).StockTickers = "";
			}
		}

		private void OnClickCopy(object sender, EventArgs e)
		{
			CopyValue((SiteMap.This.GetItem(SiteMap.ListView.FocusedItem.Index) as SitemapItemNews).StockTickers);
		}

		private void OnClickDefault(object sender, EventArgs e)
		{
			int i = 0;
			int[] array = null;
			array = CreateSelectedIndicesArray();
			// Each selected row receives the sitemap-wide tickers, overwriting whatever it held.
			for (; i < array.Length; i++)
			{
				(SiteMap.This.GetItem(array[i]) as SitemapItemNews).StockTickers = (SiteMap.This as SitemapNews).StockTickers;
			}
		}
	}
}
