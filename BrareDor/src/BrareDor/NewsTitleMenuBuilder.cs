/*
 * Builds the news title context menu for news sitemap items and writes the chosen title to every
 * selected row. There is no none entry, so copy sits at index 1 and is disabled whenever
 * ListViewMultyItemSelect returns true. Set value opens SetValueFromContextMenu with CantBeEmpty
 * set, copy reads the focused row, and default copies the sitemap-wide news title.
 */
using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	internal class NewsTitleMenuBuilder : MenuBuilder
	{
		public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
		{
			contextMenuStrip.Items.Add(LangDic.GetText("cms_SetValue"), null, OnClickSetValue);
			contextMenuStrip.Items.Add(LangDic.GetText("cms_Copy"), null, OnClickCopy);
			contextMenuStrip.Items[1].Enabled = !ListViewMultyItemSelect();
			contextMenuStrip.Items.Add(new ToolStripSeparator());
			contextMenuStrip.Items.Add(CreateDefaultString((SiteMap.This as SitemapNews).NewsTitle), null, OnClickDefault);
		}

		private void OnClickSetValue(object sender, EventArgs e)
		{
			SetValueFromContextMenu setValueFromContextMenu = null;
			setValueFromContextMenu = new SetValueFromContextMenu();
			setValueFromContextMenu.TitleText = LangDic.GetText("column_Title");
			setValueFromContextMenu.LabelInfoControl.Text = LangDic.GetText("str_FileNameInfoLabel");
			setValueFromContextMenu.CantBeEmpty = true;
			int[] array = CreateSelectedIndicesArray();
			// Prefills the text box with the title shared by all selected rows, or with an empty
			// string once any row differs from the first.
			string text = (SiteMap.This.GetItem(array[0]) as SitemapItemNews).NewsTitle;
			for (int i = 1; i < array.Length; i++)
			{
				string text2 = (SiteMap.This.GetItem(array[i]) as SitemapItemNews).NewsTitle;
				if (!text.Equals(text2))
				{
					text = string.Empty;
					break;
				}
			}
			setValueFromContextMenu.TextBoxInputControl.Text = text;
			// Only OK copies the text box contents into every selected row.
			if (setValueFromContextMenu.ShowDialog() == DialogResult.OK)
			{
				setValueFromContextMenu.TextBoxInputControl.Focus();
				for (int j = 0; j < array.Length; j++)
				{
					(SiteMap.This.GetItem(array[j]) as SitemapItemNews).NewsTitle = setValueFromContextMenu.TextBoxInputControl.Text;
				}
				// Repaints the list so the new titles show.
				SiteMap.ListView.Invalidate();
			}
		}

		private void OnClickCopy(object sender, EventArgs e)
		{
			CopyValue((SiteMap.This.GetItem(SiteMap.ListView.FocusedItem.Index) as SitemapItemNews).NewsTitle);
		}

		private void OnClickDefault(object sender, EventArgs e)
		{
			int i = 0;
			int[] array = null;
			array = CreateSelectedIndicesArray();
			for (; i < array.Length; i++)
			{
				(SiteMap.This.GetItem(array[i]) as SitemapItemNews).NewsTitle = (SiteMap.This as SitemapNews).NewsTitle;
			}
		}
	}
}
