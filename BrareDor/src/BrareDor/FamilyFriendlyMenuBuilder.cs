/*
 * Builds the family-friendly context menu for the selected rows, marks the entry that matches
 * their current value, and writes the chosen value back. The stored value is tied to menu
 * positions: None at 0 stores -1, Yes at 2 stores 0, and No at 3 stores 1. Both the checking step
 * in BuildMenu and OnClickSetValue depend on this item order.
 */
using System;
using System.Windows.Forms;
using BELVOVEX.NET;
using System.Drawing;

namespace BrareDor
{
	internal class FamilyFriendlyMenuBuilder : MenuBuilder
	{
		public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
		{
			int i;
			int[] itemIndices = null;
			//Add None
			contextMenuStrip.Items.Add(LangDic.GetText("cms_none"), null, OnClickNone);
			contextMenuStrip.Items.Add(new ToolStripSeparator());
			//Add Yes, No, Separator
			contextMenuStrip.Items.Add(LangDic.GetText("str_Yes"), null, OnClickSetValue);
			contextMenuStrip.Items.Add(LangDic.GetText("str_No"), null, OnClickSetValue);
			contextMenuStrip.Items.Add(new ToolStripSeparator());
			string defaultString;

			// Maps the sitemap-wide value to its label: 0 is Yes, 1 is No, and any other value
			// shows an empty default.
			if (((SitemapVideo)SiteMap.This).FamilyFriendly == 0)
				defaultString = LangDic.GetText("str_Yes");
			else if (((SitemapVideo)SiteMap.This).FamilyFriendly == 1)
				defaultString = LangDic.GetText("str_No");
			else
				defaultString = "";

			string none = CreateDefaultString(defaultString);
			//Default
			contextMenuStrip.Items.Add(none, null, OnClickDefault);

			//CheckFirst
			itemIndices = CreateSelectedIndicesArray();

			int first = ((SitemapItemVideo)SiteMap.This.GetItem(itemIndices[0])).FamilyFriendly;
			bool foundDifference = false;
			for (i = 1; i < itemIndices.Length; i++)
			{
				int index = ((SitemapItemVideo)SiteMap.This.GetItem(itemIndices[i])).FamilyFriendly;
				if (first != index)
				{
					foundDifference = true;
					break;
				}
			}
			// Turns the shared value into a menu index. Mixed values or -1 mark None at 0;
			// otherwise the value plus 2 marks Yes or No. For example, if all items are No, the
			// index is 1 + 2 = 3.
			if (foundDifference)
				first = 0;
			else
			{
				if (first == -1)
					first = 0;
				else
					first += 2;
			}

			((ToolStripMenuItem)contextMenuStrip.Items[first]).Checked = true;
			contextMenuStrip.Items[first].Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
			contextMenuStrip.Items[first].ForeColor = Color.FromArgb(51, 94, 168);
		}

		private void OnClickNone(object sender, EventArgs e)
		{
			int i;
			int[] itemIndices = null;

			itemIndices = CreateSelectedIndicesArray();
			for (i = 0; i < itemIndices.Length; i++)
			{
				((SitemapItemVideo)SiteMap.This.GetItem(itemIndices[i])).FamilyFriendly = -1;
			}
		}

		private void OnClickDefault(object sender, EventArgs e)
		{
			int i;
			int[] itemIndices = null;

			itemIndices = CreateSelectedIndicesArray();
			for (i = 0; i < itemIndices.Length; i++)
			{
				((SitemapItemVideo)SiteMap.This.GetItem(itemIndices[i])).FamilyFriendly = ((SitemapVideo)SiteMap.This).FamilyFriendly;
			}
		}

		private void OnClickSetValue(object sender, EventArgs e)
		{
			int i;
			ToolStripMenuItem item;
			int[] itemIndices = null;

			item = null;
			itemIndices = CreateSelectedIndicesArray();
			// Yes and No share this handler, which tells them apart only by the clicked item's
			// position in its owning menu. Inserting items before them would shift the stored
			// values.
			item = (ToolStripMenuItem)sender;
			for (i = 0; i < itemIndices.Length; i++)
			{
				((SitemapItemVideo)SiteMap.This.GetItem(itemIndices[i])).FamilyFriendly = item.Owner.Items.IndexOf(item) - 2;
			}
		}
	}
}
