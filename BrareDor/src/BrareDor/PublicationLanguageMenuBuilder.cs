/*
 * Builds the publication language context menu for news sitemap items and writes the chosen
 * language to every selected row. The menu has set value, copy at index 1 (disabled whenever
 * ListViewMultyItemSelect returns true), a separator and default. Set value opens
 * SetNewsLanguageFromContext, whose combo box carries the value in and out; copy reads the focused
 * row; default copies the sitemap-wide publication language.
 */
using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	internal class PublicationLanguageMenuBuilder : MenuBuilder
	{
		public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
		{
			contextMenuStrip.Items.Add(LangDic.GetText("cms_SetValue"), null, OnClickSetValue);
			contextMenuStrip.Items.Add(LangDic.GetText("cms_Copy"), null, OnClickCopy);
			contextMenuStrip.Items[1].Enabled = !ListViewMultyItemSelect();
			contextMenuStrip.Items.Add(new ToolStripSeparator());
			contextMenuStrip.Items.Add(CreateDefaultString((SiteMap.This as SitemapNews).PublicationLanguage), null, OnClickDefault);
		}

		private void OnClickSetValue(object sender, EventArgs e)
		{
			SetNewsLanguageFromContext setNewsLanguageFromContext = null;
			setNewsLanguageFromContext = new SetNewsLanguageFromContext();
			setNewsLanguageFromContext.TitleText = LangDic.GetText("column_PublicationLanguage");
			setNewsLanguageFromContext.LabelInfoControl.Text = LangDic.GetText("str_FileNameInfoLabel");
			int[] array = CreateSelectedIndicesArray();
			// Prefills the combo box with the language all selected rows share; a single differing
			// row leaves it empty, e.g. two rows set to "en" prefill "en", but "en" and "de"
			// prefill nothing.
			string text = (SiteMap.This.GetItem(array[0]) as SitemapItemNews).PublicationLanguage;
			for (int i = 1; i < array.Length; i++)
			{
				string text2 = (SiteMap.This.GetItem(array[i]) as SitemapItemNews).PublicationLanguage;
				if (!text.Equals(text2))
				{
					text = string.Empty;
					break;
				}
			}
			setNewsLanguageFromContext.ComboBoxInputControl.Text = text;
			// Only OK writes the combo box text to the selected rows.
			if (setNewsLanguageFromContext.ShowDialog() == DialogResult.OK)
			{
				setNewsLanguageFromContext.ComboBoxInputControl.Focus();
				for (int j = 0; j < array.Length; j++)
				{
					(SiteMap.This.GetItem(array[j]) as SitemapItemNews).PublicationLanguage = setNewsLanguageFromContext.ComboBoxInputControl.Text;
				}
				// Repaints the list so the new languages show.
				SiteMap.ListView.Invalidate();
			}
		}

		private void OnClickCopy(object sender, EventArgs e)
		{
			CopyValue((SiteMap.This.GetItem(SiteMap.ListView.FocusedItem.Index) as SitemapItemNews).PublicationLanguage);
		}

		private void OnClickDefault(object sender, EventArgs e)
		{
			int i = 0;
			int[] array = null;
			array = CreateSelectedIndicesArray();
			for (; i < array.Length; i++)
			{
				(SiteMap.This.GetItem(array[i]) as SitemapItemNews).PublicationLanguage = (SiteMap.This as SitemapNews).PublicationLanguage;
			}
		}
	}
}
