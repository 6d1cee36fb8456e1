/*
 * Builds the publication name context menu for news sitemap items and writes the chosen name to
 * every selected row. The menu has set value, copy at index 1 (disabled whenever
 * ListViewMultyItemSelect returns true), a separator and default. Set value opens
 * SetValueFromContextMenu with CantBeEmpty set, copy reads the focused row, and default copies the
 * sitemap-wide publication name.
 */
using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	internal class PublicationNameMenuBuilder : MenuBuilder
	{
		public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
		{
			contextMenuStrip.Items.Add(LangDic.GetText("cms_SetValue"), null, OnClickSetValue);
			contextMenuStrip.Items.Add(LangDic.GetText("cms_Copy"), null, OnClickCopy);
			contextMenuStrip.Items[1].Enabled = !ListViewMultyItemSelect();
			contextMenuStrip.Items.Add(new ToolStripSeparator());
			contextMenuStrip.Items.Add(CreateDefaultString((SiteMap.This as SitemapNews).PublicationName), null, OnClickDefault);
		}

		private void OnClickSetValue(object sender, EventArgs e)
		{
			SetValueFromContextMenu setValueFromContextMenu = null;
			setValueFromContextMenu = new SetValueFromContextMenu();
			setValueFromContextMenu.TitleText = LangDic.GetText("column_PublicationName");
			setValueFromContextMenu.LabelInfoControl.Text = LangDic.GetText("str_FileNameInfoLabel");
			setValueFromContextMenu.CantBeEmpty = true;
			int[] array = CreateSelectedIndicesArray();
			// Prefills the text box with the name shared by all selected rows; the first row that
			// differs blanks it, so the dialog never shows one row's name as if it held for all.
			string text = (SiteMap.This.GetItem(array[0]) as SitemapItemNews).PublicationName;
			for (int i = 1; i < array.Length; i++)
			{
				string text2 = (SiteMap.This.GetItem(array[i]) as SitemapItemNews).PublicationName;
				if (!text.Equals(text2))
				{
					text = string.Empty;
					break;
				}
			}
			setValueFromContextMenu.TextBoxInputControl.Text = text;
			// Only OK writes the text box contents to every selected row.
			if (setValueFromContextMenu.ShowDialog() == DialogResult.OK)
			{
				setValueFromContextMenu.TextBoxInputControl.Focus();
				for (int j = 0; j < array.Length; j++)
				{
					(SiteMap.This.GetItem(array[j]) as SitemapItemNews).PublicationName = setValueFromContextMenu.TextBoxInputControl.Text;
				}
				// Repaints the list so the new names show.
				SiteMap.ListView.Invalidate();
			}
		}

		private void OnClickCopy(object sender, EventArgs e)
		{
			CopyValue((SiteMap.This.GetItem(SiteMap.ListView.FocusedItem.Index) as SitemapItemNews).PublicationName);
		}

		private void OnClickDefault(object sender, EventArgs e)
		{
			int i = 0;
			int[] array = null;
			array = CreateSelectedIndicesArray();
			for (; i < array.Length; i++)
			{
				(SiteMap.This.GetItem(array[i]) as SitemapItemNews).PublicationName = (SiteMap.This as SitemapNews).PublicationName;
			}
		}
	}
}
