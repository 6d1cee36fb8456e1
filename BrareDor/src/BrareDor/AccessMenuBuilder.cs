/*
 * Builds the access context menu for news sitemap items and writes the chosen access code to every
 * selected row. Menu positions double as codes: entry 0 stores -1, entries 2 and 3 store 0 and 1
 * by subtracting 2 from their index, and the last entry copies the sitemap-wide access. BuildMenu
 * then highlights the entry matching the access all selected rows share. The fixed order of added
 * items must stay in step with OnClickMenuItem and with the index choice at the end of BuildMenu.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	internal class AccessMenuBuilder : MenuBuilder
	{
		public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
		{
			int num = 0;
			int num2 = 0;
			int[] array = null;
			string text;
			contextMenuStrip.Items.Add(LangDic.GetText("cms_none"), null, OnClickNone);
			contextMenuStrip.Items.Add(new ToolStripSeparator());
			contextMenuStrip.Items.Add("Subscription", null, OnClickMenuItem);
			contextMenuStrip.Items.Add("Registration", null, OnClickMenuItem);
			contextMenuStrip.Items.Add(new ToolStripSeparator());
			// The default entry names the site-wide access: 0 gives "Subscription", 1 gives
			// "Registration", and any other value gives an empty name.
			if ((SiteMap.This as SitemapNews).Access == 0)
			{
				text = "Subscription";
			}
			else
			{
				string text2;
				if ((SiteMap.This as SitemapNews).Access == 1)
				{
					text2 = "Registration";
				}
				else
				{
					text2 = "";
				}
				text = text2;
			}
			string text4 = CreateDefaultString(text);
			contextMenuStrip.Items.Add(text4, null, OnClickDefault);
			// Reads the first selected index directly, so at least one row must be selected. If
			// any selected row's access differs from the first, the method returns and no entry is
			// checked.
			array = CreateSelectedIndicesArray();
			num = (SiteMap.This.GetItem(array[0]) as SitemapItemNews).Access;
			for (int i = 1; i < array.Length; i++)
			{
				int access = (SiteMap.This.GetItem(array[i]) as SitemapItemNews).Access;
				if (num != access)
				{
					return;
				}
			}
			// Maps the shared access to a menu position: -1 checks "none" at index 0, 0 checks
			// index 2, and any other value checks index 3.
			if (num == -1)
			{
				num2 = 0;
			}
			else if (num == 0)
			{
				num2 = 2;
			}
			else
			{
				num2 = 3;
			}
			(contextMenuStrip.Items[num2] as ToolStripMenuItem).Checked = true;
			contextMenuStrip.Items[num2].Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
			Color foreColor = Color.FromArgb(51, 94, 168);
			contextMenuStrip.Items[num2].ForeColor = foreColor;
		}

		private void OnClickMenuItem(object sender, EventArgs e)
		{
			int i = 0;
			ToolStripMenuItem toolStripMenuItem = null;
			int[] array = null;
			array = CreateSelectedIndicesArray();
			toolStripMenuItem = (ToolStripMenuItem)sender;
			// The clicked entry's index minus two is the stored code, e.g. "Registration" at index
			// 3 stores 1.
			for (; i < array.Length; i++)
			{
				(SiteMap.This.GetItem(array[i]) as SitemapItemNews).Access = toolStripMenuItem.Owner.Items.IndexOf(toolStripMenuItem) - 2;
			}
		}

		private void OnClickNone(object sender, EventArgs e)
		{
			int i = 0;
			int[] array = null;
			array = CreateSelectedIndicesArray();
			for (; i < array.Length; i++)
			{
				(SiteMap.This.GetItem(array[i]) as SitemapItemNews).Access = -1;
			}
		}

		private void OnClickDefault(object sender, EventArgs e)
		{
			int i = 0;
			int[] array = null;
			array = CreateSelectedIndicesArray();
			for (; i < array.Length; i++)
			{
				(SiteMap.This.GetItem(array[i]) as SitemapItemNews).Access = (SiteMap.This as SitemapNews).Access;
			}
		}
	}
}
