/*
 * Builds the license menu for code-search sitemap items. Its entries come from
 * CodeLicenseClass.VisualDic through CreateContextMenuStrip, followed by a separator and a default
 * entry that names the sitemap-wide license. The handlers write a license code to every selected
 * item and repaint the list.
 */
using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	/// <summary>
	/// Summary description for LicenseMenuBuilder.
	/// </summary>
	class LicenseMenuBuilder : MenuBuilder
	{
		public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
		{
			int[] selectedIndices = CreateSelectedIndicesArray();
			// The first selected item's license is the reference: if all the others match, that
			// value goes to CreateContextMenuStrip, otherwise -1 does, so licenses 3, 3, 5 give
			// -1.
			int value = ((SitemapItemCodeSearch)SiteMap.This.GetItem(selectedIndices[0])).License;
			for(int i = 1; i < selectedIndices.Length; ++i)
			{
				int cValue = ((SitemapItemCodeSearch)SiteMap.This.GetItem(selectedIndices[i])).License;
				if(value != cValue) 
				{
					CreateContextMenuStrip(
						contextMenuStrip, 
						SitemapItemCodeSearch.CodeLicenseClass.VisualDic, 
						new EventHandler( OnClickLicense ), 
						-1);
					// Inserting at index 1 places a separator right after the first generated
					// entry; both branches build the same layout.
					contextMenuStrip.Items.Insert(1, new ToolStripSeparator());

					contextMenuStrip.Items.Add( new ToolStripSeparator());

					// The default label fills cms_default with the visual name of the sitemap's
					// License, so that license must be a key of VisualDic.
					contextMenuStrip.Items.Add( 
						String.Format( LangDic.GetText("cms_default"), 
						SitemapItemCodeSearch.CodeLicenseClass.VisualDic[(SiteMap.This as SitemapCodeSearch).License]), null,
						new EventHandler( OnClickDefault ));
					return;
				}
			}
			CreateContextMenuStrip(
				contextMenuStrip, 
				SitemapItemCodeSearch.CodeLicenseClass.VisualDic, 
				new EventHandler( OnClickLicense ), 
				value);
			contextMenuStrip.Items.Insert(1, new ToolStripSeparator());

			contextMenuStrip.Items.Add( new ToolStripSeparator());

			contextMenuStrip.Items.Add( 
				String.Format( LangDic.GetText("cms_default"), 
				SitemapItemCodeSearch.CodeLicenseClass.VisualDic[(SiteMap.This as SitemapCodeSearch).License]), null,
				new EventHandler( OnClickDefault ));
		}	

		private void OnClickLicense(object sender, EventArgs e)
		{
			ToolStripMenuItem item = null;		

			int[] selectedIndices = null;

			item = (ToolStripMenuItem)sender;
			
			selectedIndices = CreateSelectedIndicesArray();

			// The clicked item's Tag must hold the license code as a boxed int.
			int newLicense = (int)item.Tag;
			for(int i = 0; i < selectedIndices.Length; ++i)
			{
				((SitemapItemCodeSearch)SiteMap.This.GetItem(selectedIndices[i])).License = newLicense;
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
				((SitemapItemCodeSearch)SiteMap.This.GetItem(selectedIndices[i])).License = ((SitemapCodeSearch)SiteMap.This).License;
			}

			SiteMap.ListView.Invalidate();
		}
	}
}
