/*
 * Builds a context menu for a category column and applies the chosen action to the selected
 * sitemap video items. Each handler gets the selected indices and then writes the Category of each
 * of those items through SiteMap.This, or copies one item's value. The default entry copies the
 * sitemap-wide Category from SitemapVideo onto the items.
 */
using System;
using System.Windows.Forms;

namespace BrareDor
{
	class CategoryMenuBuilder : MenuBuilder
	{
		#region BuildMenu

		public override void BuildMenu( ContextMenuStrip contextMenuStrip, ListView list )
		{
			contextMenuStrip.Items.Add( BELVOVEX.NET.LangDic.GetText( "cms_none" ), null, new EventHandler( this.OnClickNone ) );
			contextMenuStrip.Items.Add( new ToolStripSeparator() );
			contextMenuStrip.Items.Add( BELVOVEX.NET.LangDic.GetText( "cms_SetValue" ), null, new EventHandler( this.OnClickSetValue ) );
			contextMenuStrip.Items.Add( BELVOVEX.NET.LangDic.GetText( "cms_Copy" ), null, new EventHandler( this.OnClickCopy ) );
			// Index 3 is the Copy entry, after the none entry, a separator and the set value
			// entry; it is disabled whenever ListViewMultyItemSelect returns true.
			contextMenuStrip.Items[ 3 ].Enabled = ListViewMultyItemSelect() ? false : true;
			contextMenuStrip.Items.Add( new ToolStripSeparator() );
			// The label is built from the sitemap-level category as it stands when the menu is
			// built.
			contextMenuStrip.Items.Add( CreateDefaultString( ( SiteMap.This as SitemapVideo ).Category ), null, new EventHandler( this.OnClickDefault ) );
		}

		#endregion
		#region OnClick

		//none
		private void OnClickNone( object sender, EventArgs e )
		{
			int[] indices = null;
			indices = CreateSelectedIndicesArray();

			for ( int i = 0; i < indices.Length; i++ )
			{
				( SiteMap.This.GetItem( indices[ i ] ) as SitemapItemVideo ).Category = "";
			}
		}

		//set value
		private void OnClickSetValue( object sender, EventArgs e )
		{
			SetValueFromContextMenu setValueFromContextMenu = null;
			int[] indices = null;
			string firstString, secondString;
			setValueFromContextMenu = new SetValueFromContextMenu();
			setValueFromContextMenu.TitleText = BELVOVEX.NET.LangDic.GetText( "column_Category" );
			setValueFromContextMenu.LabelInfoControl.Text = BELVOVEX.NET.LangDic.GetText( "str_FileNameInfoLabel" );

			indices = CreateSelectedIndicesArray();
			// Prefills the dialog with the category all selected items share; for "a", "a", "b"
			// the loop stops at the third item and leaves the box empty.
			firstString = ( SiteMap.This.GetItem( indices[ 0 ] ) as SitemapItemVideo ).Category;

			for ( int i = 1; i < indices.Length; i++ )
			{
				secondString = ( SiteMap.This.GetItem( indices[ i ] ) as SitemapItemVideo ).Category;
				if ( !firstString.Equals( secondString ) )
				{
					firstString = "";
					break;
				}
			}
			setValueFromContextMenu.TextBoxInputControl.Text = firstString;

			// Cancelling returns before the write loop, so no item changes.
			if ( setValueFromContextMenu.ShowDialog() != DialogResult.OK )
			{
				return;
			}

			setValueFromContextMenu.TextBoxInputControl.Focus();
			for ( int i = 0; i < indices.Length; i++ )
			{
				( SiteMap.This.GetItem( indices[ i ] ) as SitemapItemVideo ).Category = setValueFromContextMenu.TextBoxInputControl.Text;
			}
			// Redraws the list so the new values show.
			SiteMap.ListView.Invalidate();
		}

		//copy
		private void OnClickCopy( object sender, EventArgs e )
		{
			// Copies from the focused item only, not from the whole selection.
			CopyValue( (SiteMap.This.GetItem( SiteMap.ListView.FocusedItem.Index )as SitemapItemVideo).Category );
		}

		//default
		private void OnClickDefault( object sender, EventArgs e )
		{
			int[] indices = null;

			indices = CreateSelectedIndicesArray();

			for ( int i = 0; i < indices.Length; i++ )
			{
				( SiteMap.This.GetItem( indices[ i ] ) as SitemapItemVideo ).Category = ( SiteMap.This as SitemapVideo ).Category;
			}
		}

		#endregion
	}
}
