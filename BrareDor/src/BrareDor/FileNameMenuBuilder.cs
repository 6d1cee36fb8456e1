/*
 * Builds the right-click menu for the file name column of a code-search sitemap and handles its
 * commands, each of which writes one string to every selected item. The handlers read the
 * selection from CreateSelectedIndicesArray when clicked and cast each item to
 * SitemapItemCodeSearch, so the menu works only while the current sitemap holds such items. The
 * default entry copies the sitemap-wide FileName from SitemapCodeSearch onto the selected items.
 */
using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	class FileNameMenuBuilder : MenuBuilder
	{
		public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
		{
			contextMenuStrip.Items.Add(LangDic.GetText("cms_none"),
				null, new EventHandler(OnClickNone));
			contextMenuStrip.Items.Add( new ToolStripSeparator());
			contextMenuStrip.Items.Add(
				LangDic.GetText("cms_SetValue"), null, new EventHandler( OnClickSetValue ));
			contextMenuStrip.Items.Add(
				LangDic.GetText("cms_Copy"), null, new EventHandler( OnClickCopy ));

			// Item 3 is Copy, after None, the separator and Set value; it is disabled when
			// ListViewMultyItemSelect returns true, because OnClickCopy reads only the focused
			// row.
			contextMenuStrip.Items[3].Enabled = ListViewMultyItemSelect() == true ? false: true;
			contextMenuStrip.Items.Add( new ToolStripSeparator());

			contextMenuStrip.Items.Add( CreateDefaultString((SiteMap.This as SitemapCodeSearch).FileName),
				null, new EventHandler( OnClickDefault ) );
		}

		private void OnClickNone(object sender, EventArgs e)
		{
			int[] selectedIndices = null;	

			selectedIndices = CreateSelectedIndicesArray();
			for(int i = 0; i < selectedIndices.Length; ++i)
			{
				((SitemapItemCodeSearch)SiteMap.This.GetItem(selectedIndices[i])).FileName = "";
			}
		}

		private void OnClickSetValue(object sender, EventArgs e)
		{
			SetValueFromContextMenu form = null;
			int[] selectedIndices = null;

			bool bSetTextBoxInputTextFlag = true;

			form = new SetValueFromContextMenu();
			form.TitleText = LangDic.GetText("column_FileName");
			form.LabelInfoControl.Text = LangDic.GetText("str_FileNameInfoLabel");

			selectedIndices = CreateSelectedIndicesArray();

			// The dialog is prefilled only when every selected item has the same name: names
			// "a.cs", "a.cs" prefill "a.cs", while "a.cs", "b.cs" leave the box as the dialog
			// created it.
			string firstValue = ((SitemapItemCodeSearch)SiteMap.This.GetItem(selectedIndices[0])).FileName;

			for(int i = 1; i < selectedIndices.Length; ++i)
			{			
				string cValue = ((SitemapItemCodeSearch)SiteMap.This.GetItem(selectedIndices[i])).FileName;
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

			// Cancelling returns before any item is written.
			if(form.ShowDialog() != DialogResult.OK) return;

			form.TextBoxInputControl.Focus();

			for(int i = 0; i < selectedIndices.Length; ++i)
			{
				((SitemapItemCodeSearch)SiteMap.This.GetItem(selectedIndices[i])).FileName = form.TextBoxInputControl.Text;
			}

			// Repaints the list so the new names show at once.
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
				((SitemapItemCodeSearch)SiteMap.This.GetItem(selectedIndices[i])).FileName = 
					((SitemapCodeSearch)SiteMap.This).FileName;
			}
		}

		private void OnClickCopy(object sender, EventArgs e)
		{
			CopyValue( (SiteMap.This.GetItem(SiteMap.ListView.FocusedItem.Index) as SitemapItemCodeSearch).FileName );
		}
	}
}
