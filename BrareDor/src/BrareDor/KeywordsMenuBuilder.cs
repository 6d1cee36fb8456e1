/*
 * Builds the keywords context menu for news sitemap items and applies the chosen keywords to every
 * selected row. The menu holds none, set value, copy and default entries in a fixed order, with
 * copy at index 3 disabled whenever ListViewMultyItemSelect returns true. Set value opens
 * SetValueFromContextMenu prefilled with the selection's shared keywords, copy reads the focused
 * row, and default copies the sitemap-wide keywords.
 */
using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	internal class KeywordsMenuBuilder : MenuBuilder
	{
		public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
		{
			contextMenuStrip.Items.Add(LangDic.GetText("cms_none"), null, OnClickNone);
			contextMenuStrip.Items.Add(new ToolStripSeparator());
			contextMenuStrip.Items.Add(LangDic.GetText("cms_SetValue"), null, OnClickSetValue);
			contextMenuStrip.Items.Add(LangDic.GetText("cms_Copy"), null, OnClickCopy);
			contextMenuStrip.Items[3].Enabled = !ListViewMultyItemSelect();
			contextMenuStrip.Items.Add(new ToolStripSeparator());
			contextMenuStrip.Items.Add(CreateDefaultString((SiteMap.This as SitemapNews).Keywords), null, OnClickDefault);
		}

		private void OnClickNone(object sender, EventArgs e)
		{
			int i = 0;
			int[] array = null;
			array = CreateSelectedIndicesArray();
			// Clearing stores an empty string for each selected row.
			for (; i < array.Length; i++)
			{
				(SiteMap.This.GetItem(array[i]) as SitemapItemNews).Keywords = "";
			}
		}

		private void OnClickSetValue(object sender, EventArgs e)
		{
			SetValueFromContextMenu setValueFromContextMenu = null;
			setValueFromContextMenu = new SetValueFromContextMenu();
			setValueFromContextMenu.TitleText = LangDic.GetText("column_Keywords");
			setValueFromContextMenu.LabelInfoControl.Text = LangDic.GetText("str_FileNameInfoLabel");
			int[] array = CreateSelectedIndicesArray();
			// Starts from the first selected row's keywords and blanks the prefill on the first
			// difference; rows holding "a" and "a" prefill "a", while "a" and "b" prefill nothing.
			string text = (SiteMap.This.GetItem(array[0]) as SitemapItemNews).Keywords;
			for (int i = 1; i < array.Length; i++)
			{
				string text2 = (SiteMap.This.GetItem(array[i]) as SitemapItemNews).Keywords;
				if (!text.Equals(text2))
				{
					text = "";
					break;
				}
			}
			setValueFromContextMenu.TextBoxInputControl.Text = text;
			// Only OK writes the text box contents to the selected rows; cancelling leaves them as
			// they were.
			if (setValueFromContextMenu.ShowDialog() == DialogResult.OK)
			{
				setValueFromContextMenu.TextBoxInputControl.Focus();
				for (int j = 0; j < array.Length; j++)
				{
					(SiteMap.This.GetItem(array[j]) as SitemapItemNews).Keywords = setValueFromContextMenu.TextBoxInputControl.Text;
				}
				// Repaints the list so the new keywords show.
				SiteMap.ListView.Invalidate();
			}
		}

		private void OnClickCopy(object sender, EventArgs e)
		{
			CopyValue((SiteMap.This.GetItem(SiteMap.ListView.FocusedItem.Index) as SitemapItemNews).Keywords);
		}

		private void OnClickDefault(object sender, EventArgs e)
		{
			int i = 0;
			int[] array = null;
			array = CreateSelectedIndicesArray();
			for (; i < array.Length; i++)
			{
				(SiteMap.This.GetItem(array[i]) as SitemapItemNews).Keywords = (SiteMap.This as SitemapNews).Keywords;
			}
		}
	}
}
