/*
 * Defines two comparers that order SitemapItemCodeSearch objects by their PackageMap value, one
 * ascending and one descending, and a menu builder for changing the file type of the selected list
 * items. The builder reads the selected indices and checks whether all of those items share one
 * file type. It then adds eight named groups to the context menu, each covering a range of file
 * type values from the VisualDic table. Clicking an entry writes its type to every selected item
 * and repaints the site map list.
 */
using System;
using System.Windows.Forms;
using ES.Controls;
using System.Collections.Generic;

namespace BrareDor
{
	/// <summary>
	/// Compares Package Maps
	/// </summary>
	internal class PackageMapComparer:System.Collections.IComparer
	{		
		protected virtual int Compare(object x,object y)
		{
			int m_Result = ((SitemapItemCodeSearch)x).PackageMap.CompareTo(((SitemapItemCodeSearch)y).PackageMap);
			return(m_Result);
		}

		#region IComparer Implementation
		int System.Collections.IComparer.Compare(object x, object y)
		{
			return(Compare(x,y));
		}
		#endregion
	}

	/// <summary>
	/// Compares Package Maps (Reverse)
	/// </summary>
	internal class PackageMapReverseComparer:System.Collections.IComparer
	{		
		protected virtual int Compare(object x,object y)
		{
			// The operands are swapped relative to PackageMapComparer, which inverts the sign of
			// the result and so gives descending order.
			int m_Result = ((SitemapItemCodeSearch)y).PackageMap.CompareTo(((SitemapItemCodeSearch)x).PackageMap);
			return(m_Result);
		}

		#region IComparer Implementation
		int System.Collections.IComparer.Compare(object x, object y)
		{
			return(Compare(x,y));
		}
		#endregion
	}

	#region File Type Menu Builder
	/// <summary>
	/// Builds a context menu for selecting a file types
	/// </summary>
	internal class FileTypeMenuBuilder:MenuBuilder
	{
		#region MenuBuilder Overrides
		/// <summary>
		/// Builds a context menu for file type selection
		/// </summary>
		/// <param name="contextMenuStrip"></param>
		/// <param name="list"></param>
		public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
		{
			#region Add File Type Context Menu Items Code
			int[] m_PackageMap = null;
			int m_FileType;
			int i;
			m_PackageMap = CreateSelectedIndicesArray();
			m_FileType = ((SitemapItemCodeSearch)SiteMap.This.GetItem(m_PackageMap[0])).FileType;
			// The loop starts at 1 because entry 0 seeded the value; any mismatch gives -1 and
			// stops. For types {5,5,9}, it hits 9 at i=2 and yields -1, while {5,5,5} keeps 5.
			for(i=1;i<m_PackageMap.Length;i++)
			{
				if(m_FileType != ((SitemapItemCodeSearch)SiteMap.This.GetItem(m_PackageMap[i])).FileType)
				{
					m_FileType = -1;
					break;
				}
			}
			// Adjacent groups share boundary values, so the eight groups chain from 0 up to 70;
			// each call also receives the shared type, or -1 when the selection is mixed.
			CreateContextMenuStrip(contextMenuStrip,"Appel",0,SitemapItemCodeSearch.CodeFileTypeClass.VisualDic,new EventHandler(OnClick),0,2,m_FileType);
			CreateContextMenuStrip(contextMenuStrip,"Web",1,SitemapItemCodeSearch.CodeFileTypeClass.VisualDic,new EventHandler(OnClick),2,8,m_FileType);
			CreateContextMenuStrip(contextMenuStrip,"General",2,SitemapItemCodeSearch.CodeFileTypeClass.VisualDic,new EventHandler(OnClick),8,18,m_FileType);
			CreateContextMenuStrip(contextMenuStrip,"Markup",3,SitemapItemCodeSearch.CodeFileTypeClass.VisualDic,new EventHandler(OnClick),18,25,m_FileType);
			CreateContextMenuStrip(contextMenuStrip,"Mathematics",4,SitemapItemCodeSearch.CodeFileTypeClass.VisualDic,new EventHandler(OnClick),25,27,m_FileType);
			CreateContextMenuStrip(contextMenuStrip,"Database",5,SitemapItemCodeSearch.CodeFileTypeClass.VisualDic,new EventHandler(OnClick),27,29,m_FileType);
			CreateContextMenuStrip(contextMenuStrip,"Other",6,SitemapItemCodeSearch.CodeFileTypeClass.VisualDic,new EventHandler(OnClick),29,67,m_FileType);
			CreateContextMenuStrip(contextMenuStrip,"Text",7,SitemapItemCodeSearch.CodeFileTypeClass.VisualDic,new EventHandler(OnClick),67,70,m_FileType);
			#endregion
		}

		private void OnClick(object sender, EventArgs e)
		{
			#region Set File Type Code
			//ToolStripMenuItem Code
			{
				int i;
				int[] m_PackageMap = null;
				m_PackageMap = CreateSelectedIndicesArray();
				// The clicked item's Tag is unboxed directly as an int, so every entry this
				// builder creates must carry an int Tag.
				int m_FileType = (int)((ToolStripMenuItem)sender).Tag;
				for(i=0;i<m_PackageMap.Length;i++)
					((SitemapItemCodeSearch)SiteMap.This.GetItem(m_PackageMap[i])).FileType = m_FileType;
				SiteMap m_SiteMap = SiteMap.This;
				// Changing FileType does not itself redraw the list, so the view is invalidated to
				// repaint the new types.
				SiteMap.ListView.Invalidate();
			}
			#endregion
		}
		#endregion
	}
	#endregion
}
