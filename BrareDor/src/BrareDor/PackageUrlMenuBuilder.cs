/*
 * Builds the package URL column menu for code-search sitemap items and handles its commands: clear
 * the URL, enter one in a dialog, copy the focused item's URL, or give the selection the
 * sitemap-wide PackageUrl. Every handler fetches the current selection through
 * CreateSelectedIndicesArray when clicked and casts the items to SitemapItemCodeSearch.
 */
using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	class PackageUrlMenuBuilder : MenuBuilder
	{
		public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
		{			
			contextMenuStrip.Items.Add(LangDic.GetText("cms_none"), 
				null, new EventHandler(OnClickNone));
			contextMenuStrip.Items.Add(new ToolStripSeparator());
			contextMenuStrip.Items.Add(
				LangDic.GetText("cms_SetValue"), null, new EventHandler(OnClickSetValue));
			contextMenuStrip.Items.Add(
				LangDic.GetText("cms_Copy"), null, new EventHandler(OnClickCopy));			
			// Copy, the fourth item, is disabled when ListViewMultyItemSelect returns true,
			// because OnClickCopy reads only the focused row.
			contextMenuStrip.Items[3].Enabled = ListViewMultyItemSelect() == true ? false: true;
			contextMenuStrip.Items.Add(new ToolStripSeparator());
			contextMenuStrip.Items.Add(CreateDefaultString((SiteMap.This as SitemapCodeSearch).PackageUrl),
				null, new EventHandler(OnClickDefault));
		}

		private void OnClickNone(object sender, EventArgs e)
		{
			int[] selectedIndices = null;

			selectedIndices = CreateSelectedIndicesArray();
			// Each selected item gets an empty string as its package URL.
			for(int i = 0; i < selectedIndices.Length; ++i)
			{
				((SitemapItemCodeSearch)SiteMap.This.GetItem(selectedIndices[i])).PackageUrl = "";
			}
		}

		private void OnClickSetValue(object sender, EventArgs e)
		{
			SetValueFromContextMenu form = null;
			int[] selectedIndices = null;

			bool bSetTextBoxInputTextFlag = true;

			form = new SetValueFromContextMenu();
			form.TitleText = LangDic.GetText("column_PackageUrl");
			form.LabelInfoControl.Text = LangDic.GetText("str_FileNameInfoLabel");

			selectedIndices = CreateSelectedIndicesArray();

			// The first selected URL is the reference: URLs "x", "x" prefill the box with "x",
			// while "x", "y" leave the box as the dialog created it.
			string firstValue = ((SitemapItemCodeSearch)SiteMap.This.GetItem(selectedIndices[0])).PackageUrl;

			for(int i = 1; i < SiteMap.ListView.SelectedIndices.Count; ++i)
			{			
				string cValue = ((SitemapItemCodeSearch)SiteMap.This.GetItem(selectedIndices[i])).PackageUrl;
				if( firstValue.Equals(cValue) == false)
				{
					bSetTextBoxInputTextFlag = false;
					break;
				}
			}

			if( bSetTextBoxInputTextFlag == true)
			{
				form.TextBoxInputControl.Text = firstValue;
			}

			// Cancel leaves every item unchanged.
			if(form.ShowDialog() != DialogResult.OK) 
				return;

			form.TextBoxInputControl.Focus();

			for(int i = 0; i < selectedIndices.Length; ++i)
			{
				(SiteMap.This.GetItem(selectedIndices[i]) as SitemapItemCodeSearch).PackageUrl = 
					form.TextBoxInputControl.Text;

			}

			SiteMap.ListView.Invalidate();
		}

		private void OnClickDefault(object sender, EventArgs e)
		{
			ToolStripMenuItem item = null;

			int[] selectedIndices = null;

			item = (ToolStripMenuItem)sender;

			selectedIndices = CreateSelectedIndicesArray();
			// Every selected item takes the sitemap-level PackageUrl from SitemapCodeSearch.
			for(int i = 0; i < selectedIndices.Length; ++i)
			{
				((SitemapItemCodeSearch)SiteMap.This.GetItem(selectedIndices[i])).PackageUrl = 
					((SitemapCodeSearch)SiteMap.This).PackageUrl;
			}
		}

		private void OnClickCopy(object sender, EventArgs e)
		{
			// Copies from the focused row rather than from the selection.
			SitemapItemCodeSearch item = SiteMap.This.GetItem(SiteMap.ListView.FocusedItem.Index) as 	SitemapItemCodeSearch;
			CopyValue(item.PackageUrl );
		}
	}
}
