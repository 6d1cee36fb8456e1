/*
 * Fills a context menu for the video duration column of the selected list rows, and applies the
 * chosen action to every selected item. None stores -1, Default copies the sitemap-wide Duration,
 * and SetValue opens a numeric dialog. Each handler reads the selection again through
 * CreateSelectedIndicesArray when it is clicked. Each handler casts the global SiteMap.This and
 * its items to the video types.
 */
using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	internal class DurationMenuBuilder : MenuBuilder
	{
		public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
		{
			//Add None
			contextMenuStrip.Items.Add(LangDic.GetText("cms_none"), null, OnClickNone);
			contextMenuStrip.Items.Add(new ToolStripSeparator());
			//Add SetValue
			contextMenuStrip.Items.Add(LangDic.GetText("cms_SetValue"), null, OnClickSetValue);
			contextMenuStrip.Items.Add(new ToolStripSeparator());
			//Default
			int value = ((SitemapVideo)SiteMap.This).Duration;
			contextMenuStrip.Items.Add(CreateDefaultString(value.ToString()), null, OnClickDefault);
		}

		private void OnClickNone(object sender, EventArgs e)
		{
			int i;
			int[] itemIndices = null;

			itemIndices = CreateSelectedIndicesArray();
			for (i = 0; i < itemIndices.Length; i++)
			{
				((SitemapItemVideo)SiteMap.This.GetItem(itemIndices[i])).Duration = -1;
			}
		}

		private void OnClickDefault(object sender, EventArgs e)
		{
			int i;
			int[] itemIndices = null;

			itemIndices = CreateSelectedIndicesArray();
			for (i = 0; i < itemIndices.Length; i++)
			{
				((SitemapItemVideo)SiteMap.This.GetItem(itemIndices[i])).Duration = ((SitemapVideo)SiteMap.This).Duration;
			}
		}

		private void OnClickSetValue(object sender, EventArgs e)
		{
			int i;
			SetNumberFromContextMenu dialog = null;
			int[] itemIndices = null;

			dialog = new SetNumberFromContextMenu();
			dialog.TitleText = LangDic.GetText("column_Duration");
			dialog.LabelInfoControl.Text = LangDic.GetText("str_FileNameInfoLabel");

			// This reads the first index, so at least one row must be selected. The dialog starts
			// with the shared duration when all selected items agree, and with 0 otherwise; for
			// example, durations 30, 30 and 45 start it at 0.
			itemIndices = CreateSelectedIndicesArray();
			int value = ((SitemapItemVideo)SiteMap.This.GetItem(itemIndices[0])).Duration;
			for (i = 1; i < itemIndices.Length; i++)
			{
				int tmpValue = ((SitemapItemVideo)SiteMap.This.GetItem(itemIndices[i])).Duration;
				if (value != tmpValue)
				{
					value = 0;
					break;
				}
			}
			dialog.NumericInputControl.Value = value;
			if (dialog.ShowDialog() != DialogResult.OK)
				return;
			dialog.NumericInputControl.Focus();
			for (i = 0; i < itemIndices.Length; i++)
			{
				// The decimal is truncated to int, so 12.7 would store 12.
				decimal speed = dialog.NumericInputControl.Value;
				((SitemapItemVideo)SiteMap.This.GetItem(itemIndices[i])).Duration = (int)speed;
			}
			SiteMap.ListView.Invalidate();
		}
	}
}
