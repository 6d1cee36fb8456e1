/*
 * Builds the package map column menu for code-search sitemap items and handles its commands: clear
 * the value, type one in a dialog, copy the focused item's value, or copy the sitemap-wide
 * PackageMap onto the selection. Each handler reads the selection again from
 * CreateSelectedIndicesArray when clicked, so it acts on the rows selected at that moment.
 */
using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	class PackageMapMenuBuilder : MenuBuilder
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
			// Copy, at index 3, is disabled when ListViewMultyItemSelect returns true, since
			// OnClickCopy reads only the focused row.
			contextMenuStrip.Items[3].Enabled = ListViewMultyItemSelect() == true ? false: true;
			contextMenuStrip.Items.Add(new ToolStripSeparator());
			contextMenuStrip.Items.Add(CreateDefaultString((SiteMap.This as SitemapCodeSearch).PackageMap),
				null, new EventHandler(OnClickDefault));
		}

		private void OnClickNone(object sender, EventArgs e)
		{
			int[] selectedIndices = null;

			selectedIndices = CreateSelectedIndicesArray();
			// Sets an empty string rather than null, so the firstValue.Equals call in
			// OnClickSetValue never meets a null from this path.
			for(int i = 0; i < selectedIndices.Length; ++i)
			{
				((SitemapItemCodeSearch)SiteMap.This.GetItem(selectedIndices[i])).PackageMap = "";
			}
		}

		private void OnClickSetValue(object sender, EventArgs e)
		{
			SetValueFromContextMenu form = null;
			int[] selectedIndices = null;

			bool bSetTextBoxInputTextFlag = true;

			form = new SetValueFromContextMenu();
			form.TitleText = LangDic.GetText("column_PackageMap");
			form.LabelInfoControl.Text = LangDic.GetText("str_FileNameInfoLabel");

			selectedIndices = CreateSelectedIndicesArray();

			// The box is prefilled only when all selected items share one value; any difference
			// leaves it as the dialog created it.
			string firstValue = ((SitemapItemCodeSearch)SiteMap.This.GetItem(selectedIndices[0])).PackageMap;

			for(int i = 1; i < selectedIndices.Length; ++i)
			{			
				string cValue = ((SitemapItemCodeSearch)SiteMap.This.GetItem(selectedIndices[i])).PackageMap;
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

			// Cancel returns before any item changes.
			if(form.ShowDialog() != DialogResult.OK) 
				return;

			form.TextBoxInputControl.Focus();

			for(int i = 0; i < selectedIndices.Length; ++i)
			{
				((SitemapItemCodeSearch)SiteMap.This.GetItem(selectedIndices[i])).PackageMap = form.TextBoxInputControl.Text;
			}

			SiteMap.ListView.Invalidate();
		}

		private void OnClickDefault(object sender, EventArgs e)
		{
			ToolStripMenuItem item = null;

			int[] selectedIndices = null;

			item = (ToolStripMenuItem)sender;

			selectedIndices = CreateSelectedIndicesArray();
			for(int i = 0; i < selectedIndices.Length; ++i)
			{
				((SitemapItemCodeSearch)SiteMap.This.GetItem(selectedIndices[i])).PackageMap = 
					((SitemapCodeSearch)SiteMap.This).PackageMap;
			}
		}

		private void OnClickCopy(object sender, EventArgs e)
		{
			// Uses the focused row, which may differ from the selection.
			SitemapItemCodeSearch item = (SitemapItemCodeSearch)SiteMap.This.GetItem(SiteMap.ListView.FocusedItem.Index);
			CopyValue( item.PackageMap );
		}
	}
}
