/*
 * Main window of a sitemap editor: it keeps the URL entries in a SiteMapCore and mirrors each one
 * as a four-column row (location, last modified, change frequency, priority) in listViewURL. Menu,
 * toolbar and context-menu handlers change the sitemap and then refresh the matching rows, or
 * rebuild the whole list through UpdateAll. Every edit sets the modified flag. New, Open, upload
 * and window closing first offer to save, and they go ahead only when the save leaves that flag
 * cleared. The current path sets the window title and drives the ".xml.gz" naming. Other windows
 * report changes back to this form through custom window messages handled in WndProc.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Timers;
using System.Windows.Forms;
using ES;
using System.Net;
using ICSharpCode.SharpZipLib.Zip;

namespace ElvaVo
{
	public partial class MainForm : System.Windows.Forms.Form 
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItemFile;
		private System.Windows.Forms.MenuItem menuItemFileNew;
		private System.Windows.Forms.MenuItem menuItemFileOpen;
		private System.Windows.Forms.MenuItem menuItemFileSave;
		private System.Windows.Forms.MenuItem menuItemFileQuit;
		private System.Windows.Forms.MenuItem menuItemEdit;
		private System.Windows.Forms.MenuItem menuItemEditAddURL;
		private System.Windows.Forms.ListView listViewURL;
		private System.Windows.Forms.ColumnHeader columnHeaderURL;
		private System.Windows.Forms.ColumnHeader columnHeaderLastModified;
		private System.Windows.Forms.ColumnHeader columnHeaderChangeFrequency;
		private System.Windows.Forms.ColumnHeader columnHeaderPriority;
		private System.Windows.Forms.GroupBox groupBoxURL;
		private System.Windows.Forms.SaveFileDialog saveFileDialogXML;
		private System.Windows.Forms.OpenFileDialog openFileDialogXML;
		private System.Windows.Forms.MenuItem menuItemEditEdit;
		private System.Windows.Forms.MenuItem menuItemEditDelete;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageListMainTollbar;
		private System.Windows.Forms.MenuItem menuItemFileExportURL;
		private System.Windows.Forms.SaveFileDialog exportFileDialog;
		private System.Windows.Forms.OpenFileDialog importFileDialog;
		private System.Windows.Forms.MenuItem menuItemHelpAbout;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.Button buttonOpen;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonEdit;
		private System.Windows.Forms.MenuItem menuItemEditFind;
		private System.Windows.Forms.MenuItem menuItemHelp;
		private System.Windows.Forms.MenuItem menuItemEditFindNext;
		private System.Windows.Forms.MenuItem menuItemSaveAs;
		private System.Windows.Forms.MenuItem menuItemShiftDelete;
        private System.Windows.Forms.MenuItem menuItemFileAppend;
		private System.Windows.Forms.ContextMenu contextMenuPriority;

		/// <summary>
		/// Wraps modifiedFlag. Some handlers below write modifiedFlag directly, which has the same
		/// effect. The save prompts use this flag to tell whether a save actually happened.
		/// </summary>
		public bool Modified {
			get { return modifiedFlag; }
			set { modifiedFlag = value; }
		}

		/// <summary>
		/// True when the current path ends in ".gz", compared without regard to case. Save As uses
		/// it to preselect the second file-type filter.
		/// </summary>
		public bool IsZip {
			get { return String.Compare( System.IO.Path.GetExtension( currentFilePath ), ".gz", true ) == 0; }
		}

		/// <summary>
		/// An empty path means the document has never been saved under a name, so Save is sent on
		/// to Save As.
		/// </summary>
		public bool HasCurrentFile {
			get { return currentFilePath.Length != 0; }
		}

		/// <summary>
		/// Write-only. It stores the path, turns a bare ".gz" ending into ".xml.gz", and sets the
		/// window title from the corrected file name.
		/// </summary>
		public string CurrentFilePath {
			set {
				string name;

				currentFilePath = String.Copy( value );				
				
				// Runs after the copy, so the title shown below already carries the corrected
				// name.
				CorrectFileName();
                
                name = System.IO.Path.GetFileName( currentFilePath );
				// Setting an empty path, as New and Open From Web do, gives the title the untitled
				// text instead of a blank name.
				if( name.Length == 0 ) name = untitledString;
                this.Text = String.Format("BrareDor {0} - {1}", Globals.Version , name);
				


			}
		}
		
		/// <summary>
		/// Gives the untitled text for an empty path, otherwise the file part of the path. It is
		/// used in the save prompt, in Save As and in the upload window.
		/// </summary>
		public string CurrentFileName {
			get {
				string name;
                
				if( currentFilePath.Length == 0 ) 
					name = untitledString;
				else
					name = System.IO.Path.GetFileName(currentFilePath);

				return name;
			}
		}

		private System.Windows.Forms.ContextMenu contextMenuOpenPopup;
		private System.Windows.Forms.ContextMenu contextMenuAddPopup;
		private System.Windows.Forms.MenuItem menuItemFileImport;
		private System.Windows.Forms.MenuItem menuItemFileImportURL;
		private System.Windows.Forms.MenuItem menuItemHTMLsitemap;
		private System.Windows.Forms.MenuItem menuItemCrawler;
		private System.Windows.Forms.MenuItem menuItemYahooIndexViewer;
		private System.Windows.Forms.MenuItem menuItemRSSimport;
		private System.Windows.Forms.MenuItem menuItemCopy;
		private System.Windows.Forms.MenuItem menuItemPaste;
		private System.Windows.Forms.MenuItem menuItemDublicate;
		private System.Windows.Forms.Button buttonOpenPopup;
		private System.Windows.Forms.Button buttonAddPopap;
		private System.Windows.Forms.MenuItem contMenuItemOpenFromFile;
		private System.Windows.Forms.MenuItem contMenuItemOpenFromWeb;
		private System.Windows.Forms.MenuItem menuItemCrawlerPopap;
		private System.Windows.Forms.MenuItem menuItemOpenFromFile;
		private System.Windows.Forms.MenuItem menuItemOpenFromWeb;
		private System.Windows.Forms.MenuItem menuItemMergeFromFile;
		private System.Windows.Forms.MenuItem menuItemMergeFromWeb;
		public static string strGMTvalue = "+00:00";
		private System.Windows.Forms.MenuItem menuItemTools;
		private System.Windows.Forms.MenuItem menuItemNotification;
		private System.Windows.Forms.MenuItem menuItemUpload;
		
		private System.Windows.Forms.MenuItem menuItemHelpHelp;
		private System.Windows.Forms.MenuItem contMenuImport;
		private System.Windows.Forms.MenuItem contMenuURList;
		private System.Windows.Forms.MenuItem contMenuHtmlSitemap;
		private System.Windows.Forms.MenuItem contMenuRss;
		private System.Windows.Forms.MenuItem contMenuAdd;
		private System.Windows.Forms.MenuItem contMenuDublicate;
		private System.Windows.Forms.MenuItem contMenuPaste;
		private System.Windows.Forms.MenuItem menuItem3;
		private Size minSize;
		private System.Net.WebProxy webProxy;
		// default stuff
		public static string strDefChangeFreqValue = "ChangeFreq";
		public static string strDefPriorityValue = "Priority";

		public static string strDefDateTimeFormatValue = "DateTimeFormat";
		public static string strDefDateTimeValue = "DateTime";
		public static string strDefCustomDateTimeValue = "CustomDateTime";

		public static string strConfirmEditValue = "ConfirmEdit";
		public static string strConfirmDeleteValue = "ConfirmDelete";
		public static string strEnableShiftDeleteValue = "EnableShiftDelete";

		public static string strCurLangValue = "CurrentLanguage";

		public static string strCheckUpdates = "CheckUpdates";

		public static string strUseProxy = "UseProxy";
		public static string strProxy = "Proxy";
		public static string strProxyPort = "ProxyPort";
		public static string strProxyUsername = "ProxyUsername";
		public static string strProxyPassword = "ProxyPassword";

		public static string strGMTindexRN = "GMT_Index";
		public static string strGMTvalueRN = "GMT_Value";

		protected static MainForm sThis = null;

		// forms
		protected AddURLForm addUrlForm;
		protected OptionsForm optionsForm;
		protected RegForm registerForm;
		protected FindUrlForm findForm;
		protected Crawler crawler;
		protected System.Windows.Forms.ToolTip toolTip;
		protected SitemapIndex siForm;
		protected ExportHTMLSitemap exportHtmlSitemapForm;
		// The sitemap proper
		protected SiteMapCore siteMap;
		// Which column are we going to sort on?
		protected bool descendSort;
		protected int lastSelColumn;
		// modified flag
		protected bool modifiedFlag;
		// name of current file
		protected string currentFilePath;
		// none value
		public static string[] strPriority = {"[no value]", "1.0" ,"0.9", "0.8" ,"0.7" ,"0.6","0.5" ,"0.4" ,"0.3", "0.2"  , "0.1", "0.0"};
		/// <summary>
		/// The menu item index in the context menu is stored directly as the item's
		/// ChangeFrequency, so the order of this array, like that of strPriority above it, must
		/// match the stored values. Index 0 means no value.
		/// </summary>
		public static string[] strChangeFreq = {"[no value]", "Always", "Hourly", "Daily", "Weekly", "Monthly", "Yearly", "Never"};
		/// <summary>
		/// Shown as the file name while no path is set.
		/// </summary>
		protected string untitledString;

		// options
		protected int optDefChangeFreq;
		/// <summary>
		/// Default change-frequency and priority indexes, in the same index space as the two arrays
		/// above. They are applied to new, pasted, imported and crawled entries.
		/// </summary>
		protected int optDefPriority;

		/// <summary>
		/// Chooses the stored date-time format passed to SiteMapCore.GetDateTimeFormatString.
		/// </summary>
		protected int optDefDateTimeFormat;
		/// <summary>
		/// 0 means no last-modified date, 1 means the current time and 2 means customDateTime. This
		/// is how the Add and Import paths pick a default.
		/// </summary>
		protected int optDefDateTime;
		protected DateTime customDateTime;

		protected bool optConfirmEdit;
		protected bool optConfirmDelete;
		protected bool optShiftDelete;

		protected bool optCheckUpdates;

		protected int optGMTindex;

		/// <summary>
		/// Holds the recently used files. Open and Save As add to it and save it at once, and it
		/// fills the Open Recent submenu whenever that submenu pops up.
		/// </summary>
		protected BELVOVEX.NET.RecentFileList recentFileList;
		// proxy server
		protected bool useProxy;
		protected int proxyPort;
		protected string proxyAddress;
		protected string proxyUsername;
		protected string proxyPassword;
		// Regex
		public static Regex gzCorrectReg = new Regex(  @"\.xml\.gz", RegexOptions.IgnoreCase);
		/// <summary>
		/// Used together by CorrectFileName: a path that has ".gz" but not ".xml.gz" gets ".xml"
		/// inserted. For example, "map.gz" becomes "map.xml.gz", while "map.xml.gz" is left
		/// unchanged.
		/// </summary>
		public static Regex gzInCorrectReg = new Regex(  @"\.gz", RegexOptions.IgnoreCase);
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItemHelpCheckUpdates;
		private System.Windows.Forms.MenuItem menuItemSitemapsIndexEditor;
        private System.Windows.Forms.MenuItem menuItemExport;
        private System.Windows.Forms.MenuItem menuItemExportHtmlSitemap;
        private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.Button buttonNew;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItemOpenRecent;
        private System.Windows.Forms.MenuItem menuItemExportCodeSearch;
		private System.Windows.Forms.MenuItem menuItemExportMobile;
		private System.Windows.Forms.SaveFileDialog exportMobileFileDialog;
		private System.Windows.Forms.MenuItem menuItemRegistration;
		private System.Windows.Forms.MenuItem menuItemRegSeparator;
		private System.Windows.Forms.MenuItem menuItemOptions;
		protected StartScreenForm startScreenForm;
		
		/// <summary>
		/// Closes the start screen once. Its handler turns the timer off on the first tick.
		/// </summary>
		private System.Timers.Timer timerStart;

		// list view message that highlights the sorted column
		private const uint LVM_SETSELECTEDCOLUMN = 0x108C;

		/// <summary>
		/// Sends LVM_SETSELECTEDCOLUMN to the native list view. There is no managed property for
		/// it.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern int SendMessageW(IntPtr hWnd, uint msg, uint wParam, int lParam);

		/// <summary>
		/// Standard designer dispose: it frees the component container only when called from
		/// Dispose() rather than from a finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Custom messages let the other windows notify this form without holding a typed
		/// reference. All messages, handled or not, are still passed to the base procedure at the
		/// end.
		/// </summary>
		protected override void WndProc(ref Message msg)
		{
			switch(msg.Msg)
			{
			case (int)Globals.WindowsMessages.ELVAVO_OPTIONSCHANGED:
				LanguageChanged();
				break;
					
			// Another window changed URLs, so the count label is refreshed and the document is
			// marked unsaved. The rows themselves are not rebuilt here.
			case (int)Globals.WindowsMessages.ELVAVO_URLCHANGED:
                UpdateUrlCount();
                Modified = true;
				break;
			
			// Options were re-read, so every row is rebuilt, because the date, frequency and
			// priority text may now be formatted differently.
			case (int)Globals.WindowsMessages.ELVAVO_REREADOPTIONS:
				UpdateAll();
				break;

			// Shows the registration menu entry and its separator. While they are visible, the
			// save and export paths show the not-registered message.
			case (int)Globals.WindowsMessages.ELVAVO_REGISTRATION:
				menuItemRegistration.Visible = true;
				menuItemRegSeparator.Visible = true;
				break;
				
			case (int)Globals.WindowsMessages.ELVAVO_REGISTRATION_COMPLETE:
				break;
				
			case (int)Globals.WindowsMessages.ELVAVO_CHANGED:
				Modified = true;
				break;
			}
			base.WndProc(ref msg);
		}

		public static void StartCheckForUpdates()
		{
		}

		public void CheckForUpdates()
		{
		}

		// turns a bare ".gz" extension into ".xml.gz"
		public void CorrectFileName()
		{
			// Both tests ignore case. Replace rewrites every ".gz" it finds in the path, not just
			// the ending.
			if( !gzCorrectReg.IsMatch( currentFilePath ) && gzInCorrectReg.IsMatch( currentFilePath ) )
				currentFilePath = Regex.Replace( currentFilePath, @"\.gz", ".xml.gz", RegexOptions.IgnoreCase );
		}

		// called by event handlers to update state of all graphical 
		// elements depending on whether a Item is selected
		public void UpdateControlStates() {
			// Edit, Delete, Duplicate and Copy are all enabled only while at least one row is
			// selected. The count label is refreshed on every call.
			bool bAny = (this.listViewURL.SelectedItems.Count > 0);

			this.menuItemEditEdit.Enabled = bAny;
			this.menuItemEditDelete.Enabled = bAny;
			this.menuItemDublicate.Enabled = bAny;
			menuItemCopy.Enabled = bAny;
			// The buttons are written only when their state actually changes.
			if( bAny != this.buttonEdit.Enabled ) buttonEdit.Enabled = bAny;
			if( bAny != this.buttonDelete.Enabled ) buttonDelete.Enabled = bAny;
			this.UpdateUrlCount();
		}

		/// <summary>
		/// Columns 0 to 3 map to the four translated headers. Any other index gives an empty
		/// string.
		/// </summary>
		public string GetColumnName(int column) {
			switch(column) {
				case 0:
					return LangDic.GetValue("column_location");
				case 1:
					return LangDic.GetValue("column_last_modified");
				case 2:
					return LangDic.GetValue("column_change_frequency");
				case 3:
					return LangDic.GetValue("column_priority");
			}
			return "";
		}


		/// <summary>
		/// Rebuilds the whole view from the sitemap. The rows are built into an array first and
		/// added with one AddRange call inside BeginUpdate/EndUpdate, so the control redraws only
		/// once.
		/// </summary>
		public void UpdateAll() 
		{
			listViewURL.BeginUpdate();
			listViewURL.Items.Clear();

			SiteMapItem item;
			int j;
			ListViewItem viewlist;
			SiteMapItemCollection pSICollection = siteMap.SiteMap;
			// Sized from the collection count, so an empty sitemap leaves an empty list and the
			// loop does not run.
			ListViewItem [] viewArray = new ListViewItem[pSICollection.Count];
			for(j=0; j < pSICollection.Count; j++)
			{
				item = pSICollection[j].Value as SiteMapItem;
				viewlist = new ListViewItem( item.URL );
				string pchar; 
				// Entries without a last-modified date show an empty cell, not a stored value.
				if(item.UseLastModifiedTime)
					pchar =(item.LastModifiedTime);
				else
					pchar = "";
				viewlist.SubItems.Add(pchar);
				viewlist.SubItems.Add(SiteMapCore.GetChangeFrequencyString(item.ChangeFrequency, true));
				viewlist.SubItems.Add(SiteMapCore.GetPriorityString(item.Priority));
				viewArray[j] = viewlist;
			}
			listViewURL.Items.AddRange(viewArray);
			listViewURL.EndUpdate();
			UpdateControlStates();
		}

		/// <summary>
		/// A non-negative Index rewrites the four cells of that existing row. Any negative Index,
		/// such as the -1 passed by the add paths, appends a new row instead. Only appending
		/// changes the URL count, so only that branch refreshes it.
		/// </summary>
		public void SetListViewItem(SiteMapItem pItem, int Index) 
		{
			if( Index >= 0 ) 
			{
				ListViewItem lvi = listViewURL.Items[ Index ];
				lvi.SubItems[ 0 ].Text = pItem.URL;
				string pchar; 
				if(pItem.UseLastModifiedTime)
					pchar = (pItem.LastModifiedTime);
				else
					pchar = "";
				lvi.SubItems[ 1 ].Text = pchar;
				lvi.SubItems[ 2 ].Text = SiteMapCore.GetChangeFrequencyString( pItem.ChangeFrequency, true );
				lvi.SubItems[ 3 ].Text = SiteMapCore.GetPriorityString( pItem.Priority );

			} 
			else 
			{
                ListViewItem lvi = new ListViewItem(pItem.URL);
				string pchar;
				if(pItem.UseLastModifiedTime)
					pchar = (pItem.LastModifiedTime);
				else
					pchar = "";
				lvi.SubItems.Add(pchar);
				lvi.SubItems.Add(SiteMapCore.GetChangeFrequencyString(pItem.ChangeFrequency, true ));
				lvi.SubItems.Add(SiteMapCore.GetPriorityString(pItem.Priority));
				listViewURL.Items.Add(lvi);
                UpdateUrlCount();
			}

		}

		public void ShowNotRegisterdMessageBox()
		{
			Globals.MsgBoxLangInfo("msg_not_reg");
		}

		public DialogResult ShowSaveMessageBox()
		{
			// Yes/No/Cancel prompt naming the current file. Its callers treat Cancel as abort, and
			// treat Yes as save followed by a check that Modified went false.
			return Globals.MsgBox( LangDic.GetValue("str_save_changes_to") + CurrentFileName + " ?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question );
		}

		/// <summary>
		/// bForForm=true gives DateTime's default string, which is used as the date picker's Text.
		/// false gives the format chosen by optDefDateTimeFormat, which is used for values stored
		/// in the sitemap.
		/// </summary>
		public string GetNowString( bool bForForm ) 
		{
			string dt;
			if( bForForm == true ) 
			{
                dt = DateTime.Now.ToString();
			} 
			else 
			{
				dt = DateTime.Now.ToString(SiteMapCore.GetDateTimeFormatString(optDefDateTimeFormat, false));
			}

			return dt;
		}
		/// <summary>
		/// Same split as GetNowString, but applied to customDateTime.
		/// </summary>
		public string GetCustomDateTimeString( bool bForForm ) 
		{
			string dt;
			if( bForForm == true ) 
			{
				dt = customDateTime.ToString();
			} 
			else 
			{
				dt = customDateTime.ToString(SiteMapCore.GetDateTimeFormatString(optDefDateTimeFormat, false));
			}

			return dt;
		}

		public void SetListViewSelectedColumn(int nColumn)
		{
			// wParam carries the column index. The list view shades that column to show which one
			// the sort uses.
			SendMessageW( listViewURL.Handle, LVM_SETSELECTEDCOLUMN, (uint)nColumn, 0 );
		}

		/// <summary>
		/// Clears the document only after any unsaved changes are handled. failed is true, so
		/// "Modified == failed" means the save was cancelled or did not complete, and New stops
		/// there.
		/// </summary>
		private void OnFileNew(object sender, System.EventArgs e) 
		{
			bool failed = true;
			if( Modified ) 
			{
				DialogResult res = ShowSaveMessageBox();
				if( res == DialogResult.Cancel )
				{
					return;
				} else if( res == DialogResult.Yes ) {
					OnSave( sender, e );
					if( Modified == failed ) return;
				}
			}

			// From here on the state matches an untitled empty document: no path, empty sitemap,
			// empty list and a cleared flag.
			Modified = false;
			CurrentFilePath = "";
			siteMap.Reset();
			listViewURL.Items.Clear();
			UpdateControlStates();
		}

		private void OnOpen(object sender, System.EventArgs e) 
		{
			OnOpenAppend( true, null );
		}

		private void OnAppend(object sender, System.EventArgs e) 
		{
			OnOpenAppend( false, null );
		}

		/// <summary>
		/// Shared by Open (bOpen=true) and Append (bOpen=false). A null fileName asks the user
		/// through the open dialog. Open Recent passes a name directly and skips the dialog.
		/// </summary>
		private unsafe void OnOpenAppend( bool bOpen, string fileName ) 
		{
			bool failed = true;
			if( fileName == null ) {
				if( openFileDialogXML.ShowDialog() != DialogResult.OK )
				{
					return;
				}
				fileName = openFileDialogXML.FileName;
			}

			// Choosing the file that is already current does nothing, whether it was picked to
			// open or to append. The comparison is case-sensitive.
			if( String.Compare( fileName, currentFilePath ) != 0 ) {
				ES.Protect* ark = Module1.ark();
				if( ark->mCurrentIndex != ark->mDefaultIndex) {
					optionsForm = null;
				}
				// Only Open discards the current contents, so only Open offers to save first.
				// Append keeps them.
				if( bOpen && Modified ) 
				{
					DialogResult res = ShowSaveMessageBox();
					if( res == DialogResult.Cancel ) {
						return;
					} else if( res == DialogResult.Yes ) {
						OnSave( null, null );
						if( Modified == failed )
							return;
					}
				}

				// The same bOpen flag goes to the loader, so it can tell opening from appending.
				siteMap.LoadSiteMap( fileName, bOpen );

				// Opening makes the file current and unmodified, and records it in the recent
				// list. Appending keeps the current path and marks the document changed, because
				// the merged result is not on disk yet.
				if( bOpen ) {
					CurrentFilePath = fileName;
					Modified = false;
					recentFileList.AddFile( fileName );
					recentFileList.Save();
				} else
					Modified = true;

				UpdateAll();
				UpdateControlStates();
			}
		}

		private void OnOpenRecent(object sender, System.EventArgs e) 
		{

			MenuItem menuItem = sender as MenuItem;
			// The clicked item's position in the submenu is used as the recent-list index. This
			// relies on UpdateMenu filling the submenu in the same order as GetFile numbers the
			// files.
			var index = menuItemOpenRecent.MenuItems.IndexOf(menuItem);
			var fileName = recentFileList.GetFile(index);
			OnOpenAppend( true, fileName );
		}

		/// <summary>
		/// Loads a sitemap fetched by OpenFromWebForm from its temporary path. With bOpen true, the
		/// current document is first cleared through OnFileNew.
		/// </summary>
		private void OnOpenFromWeb( bool bOpen ) 
		{
			OpenFromWebForm openWebForm = new OpenFromWebForm();
			if( openWebForm.ShowDialog() == DialogResult.OK ) 
			{
				if( bOpen ) 
				{
					OnFileNew( null, null );

					// Still modified after OnFileNew means the user cancelled or the save did not
					// complete, so nothing is loaded.
					if( Modified ) return;
				}

				siteMap.LoadSiteMap( openWebForm.returnTempPath, bOpen );

				if( bOpen ) 
				{
					// The temporary download is not made the current file. The path is cleared and
					// the document marked modified, so the next Save asks for a name.
					CurrentFilePath = "";
					Modified = true;
				} 
				else 
				{
					Modified = true;
				}

				UpdateAll();
				UpdateControlStates();
			}
		}

		private void OnOpenFromWebOpen( object sender, System.EventArgs e )
		{
			OnOpenFromWeb( true );
		}
		private void OnOpenFromWebAppned( object sender, System.EventArgs e )
		{
			OnOpenFromWeb( false );
		}
        private unsafe void OnSave(object sender, System.EventArgs e)
        {

            // An untitled document goes through Save As so a name can be chosen.
            if (!HasCurrentFile)
                OnSaveAs(sender, e);
            else
            {
				// The not-registered message is informational only. Saving continues after it.
				if( menuItemRegistration.Visible )
				{
					ShowNotRegisterdMessageBox();
				}
				Module1.asm(Module1.ark(), 3, 2, 4, 6, false);
				Module1.asm(Module1.ark(), 10, 1, 0, 2, true);
				Module1.asm(Module1.ark(), 6, 2, 10, 1, true);
				Module1.asm(Module1.ark(), 2, 4, 9, 11, false);
				Module1.asm(Module1.ark(), 4, 3, 14, 6, false);
				Module1.asm(Module1.ark(), 12, 5, 6, 9, true);
				Module1.asm(Module1.ark(), 5, 1, 0, 4, false);
				Module1.asm(Module1.ark(), 16, 1, 9, 11, true);
				// The path is corrected again just before writing, so the file is always written
				// with the ".xml.gz" ending when it has ".gz".
				this.CorrectFileName();
				siteMap.SaveSiteMap( currentFilePath, SitemapTypes.Simple );
                // Cleared only after SaveSiteMap returns. If the write throws, the flag stays set
                // and the callers' "Modified == failed" checks abort.
                Modified = false;
            }
        }

		private unsafe void OnSaveAs(object sender, System.EventArgs e)
		{

			if( menuItemRegistration.Visible )
			{
				ShowNotRegisterdMessageBox();
			}
			Module1.asm(Module1.ark(), 3, 2, 4, 6, false);
			Module1.asm(Module1.ark(), 10, 1, 0, 2, true);
			Module1.asm(Module1.ark(), 6, 2, 10, 1, true);
			Module1.asm(Module1.ark(), 2, 4, 9, 11, false);
			Module1.asm(Module1.ark(), 4, 3, 14, 6, false);
			Module1.asm(Module1.ark(), 12, 5, 6, 9, true);
			Module1.asm(Module1.ark(), 5, 1, 0, 4, false);
			Module1.asm(Module1.ark(), 16, 1, 9, 11, true);
            // Prefills the dialog with the current name minus ".xml.gz" or ".xml". For example,
            // "site.xml.gz" becomes "site". Names without an extension, such as the untitled text,
            // are used as they are.
            if (System.IO.Path.GetExtension( CurrentFileName ).Length > 0)
				saveFileDialogXML.FileName = Regex.Replace( CurrentFileName, @"\.xml.gz|\.xml", "", RegexOptions.IgnoreCase);
			else
				saveFileDialogXML.FileName = CurrentFileName;
			// Filter 2 is preselected for a gzip file and filter 1 for anything else.
			saveFileDialogXML.FilterIndex = (IsZip) ? 2 : 1;
			if( saveFileDialogXML.ShowDialog() == DialogResult.OK ) 
			{
				// The setter already corrects the name and updates the title. The extra
				// CorrectFileName call below leaves an already-corrected name unchanged.
				CurrentFilePath = saveFileDialogXML.FileName;
				this.CorrectFileName();
				siteMap.SaveSiteMap( currentFilePath, SitemapTypes.Simple );
				Modified = false;

				recentFileList.AddFile( saveFileDialogXML.FileName );
				recentFileList.Save();
			}
		}
		
		/// <summary>
		/// Imports entries from a file chosen in the import dialog. The last-modified text to use
		/// comes from optDefDateTime: 0 gives null, 1 gives the current time and 2 gives the custom
		/// date, both in the stored format.
		/// </summary>
		private void OnImport(object sender, System.EventArgs e)
		{
			if( importFileDialog.ShowDialog() == DialogResult.OK )
			{
                string pLMTmp = null;
				if( optDefDateTime == 1 ) {
					pLMTmp = GetNowString( false );
				}
				if( optDefDateTime == 2 ) {
					pLMTmp = GetCustomDateTimeString( false );
				}

				// The defaults for change frequency and priority are passed as indexes. The view
				// is rebuilt in full afterwards, because the import can add any number of rows.
				siteMap.ImportSiteMap(importFileDialog.FileName, pLMTmp, optDefChangeFreq, optDefPriority, false);

				// update the display 
				UpdateAll();

				Modified = true;
				UpdateControlStates();
			}
		}

		/// <summary>
		/// ImportHtmlSitemap is configured through static fields, and these must be set before
		/// ShowDialog. The form shares this sitemap and this list view, so it can change both
		/// directly.
		/// </summary>
		private void OnImportHtmlSitemap(object sender, System.EventArgs e)
		{
			ImportHtmlSitemap importHtmlSitemapForm = new ImportHtmlSitemap();
			ImportHtmlSitemap.siteMap = siteMap;
			ImportHtmlSitemap.LastModIndex = optDefDateTime;
			ImportHtmlSitemap.LastModCustom = customDateTime;
			ImportHtmlSitemap.ChangeFrequencyIndex = optDefChangeFreq;
			ImportHtmlSitemap.PriorityIndex = optDefPriority;
			ImportHtmlSitemap.listViewURL = listViewURL;
			ImportHtmlSitemap.DefDateTimeFormat = optDefDateTimeFormat;
			if( importHtmlSitemapForm.ShowDialog() == DialogResult.OK ) 
			{
				// Only an OK result marks the document changed and rebuilds the list.
				Modified = true; 
				UpdateAll();
			}
		
		}

		/// <summary>
		/// Set up the same way as the HTML import, through static fields, with the same sitemap and
		/// list view.
		/// </summary>
		private void OnImportRSS(object sender, System.EventArgs e)
		{
			ImportRSS rssForm = new ImportRSS();

			ImportRSS.siteMap = siteMap;
			ImportRSS.LastModIndex = optDefDateTime;
			ImportRSS.LastModCustom = customDateTime;
			ImportRSS.ChangeFrequencyIndex = optDefChangeFreq;
			ImportRSS.PriorityIndex = optDefPriority;
			ImportRSS.listViewURL = listViewURL;
			ImportRSS.DefDateTimeFormat = optDefDateTimeFormat;

			rssForm.ShowDialog();
		}

		/// <summary>
		/// Writes the sitemap to the file chosen in the export dialog, using ExportSiteMap. The
		/// current path and the modified flag are not touched.
		/// </summary>
		private unsafe void OnExport(object sender, System.EventArgs e)
		{
			if( menuItemRegistration.Visible )
			{
				ShowNotRegisterdMessageBox();
			}
			Module1.asm(Module1.ark(), 3, 2, 4, 6, false);
			Module1.asm(Module1.ark(), 6, 2, 10, 1, true);
			Module1.asm(Module1.ark(), 10, 1, 0, 2, true);
			Module1.asm(Module1.ark(), 2, 4, 9, 11, false);
			Module1.asm(Module1.ark(), 4, 3, 14, 6, false);
			Module1.asm(Module1.ark(), 12, 5, 6, 9, true);
			Module1.asm(Module1.ark(), 5, 1, 0, 4, false);
			Module1.asm(Module1.ark(), 16, 1, 9, 11, true);

			if( exportFileDialog.ShowDialog() == DialogResult.OK )
			{
				// get xml stuff
				siteMap.ExportSiteMap(exportFileDialog.FileName);
			}
		}
        /// <summary>
        /// The HTML sitemap export window is created for each use and disposed as soon as its modal
        /// loop ends.
        /// </summary>
        private void OnExportHtmlSitemap(object sender, System.EventArgs e)
        {
            ExportHTMLSitemap exportHtml = new ExportHTMLSitemap();
            exportHtml.ShowDialog();
            exportHtml.Dispose();
        }
        /// <summary>
        /// Opens the code-search export window modally. The not-registered message is shown first
        /// when registration is pending.
        /// </summary>
        private unsafe void OnExportCodeSerch(object sender, System.EventArgs e)
		{
			if( menuItemRegistration.Visible )
			{
				ShowNotRegisterdMessageBox();
			}
			Module1.asm(Module1.ark(), 3, 2, 4, 6, false);
			Module1.asm(Module1.ark(), 6, 2, 10, 1, true);
			Module1.asm(Module1.ark(), 10, 1, 0, 2, true);
			Module1.asm(Module1.ark(), 2, 4, 9, 11, false);
			Module1.asm(Module1.ark(), 4, 3, 14, 6, false);
			Module1.asm(Module1.ark(), 12, 5, 6, 9, true);
			Module1.asm(Module1.ark(), 5, 1, 0, 4, false);
			Module1.asm(Module1.ark(), 16, 1, 9, 11, true);

			new ExportCodeSearchForm().ShowDialog();
			
		}
		private unsafe void OnExportMobile(object sender, System.EventArgs e) {
			if( menuItemRegistration.Visible )
			{
				ShowNotRegisterdMessageBox();
			}
			Module1.asm(Module1.ark(), 3, 2, 4, 6, false);
			Module1.asm(Module1.ark(), 10, 1, 0, 2, true);
			Module1.asm(Module1.ark(), 6, 2, 10, 1, true);
			Module1.asm(Module1.ark(), 2, 4, 9, 11, false);
			Module1.asm(Module1.ark(), 4, 3, 14, 6, false);
			Module1.asm(Module1.ark(), 12, 5, 6, 9, true);
			Module1.asm(Module1.ark(), 5, 1, 0, 4, false);
			Module1.asm(Module1.ark(), 16, 1, 9, 11, true);
            // Saves in the mobile sitemap type to a separately chosen file. The document's own
            // path and flag stay as they are.
            if (exportMobileFileDialog.ShowDialog() == DialogResult.OK)
				siteMap.SaveSiteMap(exportMobileFileDialog.FileName, SitemapTypes.Mobile );
		}

		/// <summary>
		/// Edits every selected row, one dialog per row. The dialog is filled from the stored entry
		/// found by the row's URL.
		/// </summary>
		private void OnEditEdit(object sender, System.EventArgs e)
		{
			ListView.SelectedListViewItemCollection coll = listViewURL.SelectedItems;
			if( coll.Count == 0 ) return;

			// Asks for confirmation only when more than one row is selected and the option is on.
			// A single row is edited without asking.
			if( coll.Count > 1 && optConfirmEdit == true ) 
			{
				int n = coll.Count;
				if( DialogResult.No  == Globals.MsgBox( LangDic.GetValue("str_want_to_edit") + n + LangDic.GetValue("str_urls?"), MessageBoxButtons.YesNo, MessageBoxIcon.Question ) )
				{
					return;
				}
			}

			bool bChanged = false;
			// edit each selected item
			for( int i = 0; i < coll.Count; i++ )
			{
				ListViewItem lvi = coll[i];
				SiteMapItem item =siteMap.GetByURL( lvi.Text );

				addUrlForm.Text = LangDic.GetValue("title_edit_url");
				addUrlForm.URL = item.URL;
				addUrlForm.comboBoxChangeFrequency.SelectedIndex = item.ChangeFrequency;
				addUrlForm.comboBoxPriority.SelectedIndex = item.Priority;

				addUrlForm.UseLastModified = item.UseLastModifiedTime;
				// The picker format follows the stored-date setting, so text taken back from the
				// picker already matches what the sitemap stores.
				addUrlForm.dateTimeLastModified.CustomFormat = SiteMapCore.GetDateTimeFormatString( optDefDateTimeFormat, false);
				addUrlForm.isEdit = true;
				if(item.UseLastModifiedTime)
					addUrlForm.dateTimeLastModified.Text = item.DateTimePickString;
				else
				{
					// An entry with no date gets a suggested value: the current time for settings
					// 0 and 1, the custom date for setting 2.
					if(this.optDefDateTime < 2)
						addUrlForm.dateTimeLastModified.Text = GetNowString(true);
					else
						addUrlForm.dateTimeLastModified.Text = GetCustomDateTimeString(true);
				}

				// A cancelled dialog leaves this entry untouched and moves on to the next selected
				// row.
				if( addUrlForm.ShowDialog() == DialogResult.OK )
				{
					// Editing is done as remove and re-add under the old row's URL, so a changed
					// URL replaces the old entry rather than duplicating it. The row is then
					// rewritten in place, and the list is re-sorted after the loop.
					siteMap.RemoveItem(lvi.Text );
					item = siteMap.AddItem( Crawler.CorrectURLEntity( addUrlForm.textBoxURL.Text) );
					// The date is written only when the box is ticked. When it is not ticked, the
					// previously stored date text is kept but UseLastModifiedTime hides it.
					bool bDateTime = addUrlForm.UseLastModified;
					item.UseLastModifiedTime = bDateTime ;
					if( bDateTime ) 
						item.LastModifiedTime = addUrlForm.dateTimeLastModified.Text; 
				
					item.ChangeFrequency = addUrlForm.comboBoxChangeFrequency.SelectedIndex;
					item.Priority = addUrlForm.comboBoxPriority.SelectedIndex;
					
					// update the display 
					SetListViewItem( item, lvi.Index );
					bChanged = true;
					Modified = true;
			
				}

			}
			// Re-sorts once after all edits, since a changed value can move rows under the current
			// sort column.
			if( bChanged ) listViewURL.Sort();
		}

		/// <summary>
		/// Prepares the shared add/edit dialog with the configured defaults and an empty URL. A new
		/// entry is created only when the dialog returns OK.
		/// </summary>
		private void OnEditAddURLClick(object sender, System.EventArgs e)
		{
			addUrlForm.Text = LangDic.GetValue("title_add_url");
			addUrlForm.comboBoxChangeFrequency.SelectedIndex = optDefChangeFreq;
			addUrlForm.comboBoxPriority.SelectedIndex = optDefPriority;
			addUrlForm.dateTimeLastModified.CustomFormat = SiteMapCore.GetDateTimeFormatString(optDefDateTimeFormat, false);
			// The date box starts ticked when the default setting is "now" (1) or "custom" (2).
			addUrlForm.UseLastModified = (optDefDateTime > 0);
			addUrlForm.isEdit = false;
			if(this.optDefDateTime < 2)
				addUrlForm.dateTimeLastModified.Text = GetNowString(true);
			else
				addUrlForm.dateTimeLastModified.Text = GetCustomDateTimeString(true);

			addUrlForm.URL = "";

			if( addUrlForm.ShowDialog() == DialogResult.OK )
			{
				// The typed URL goes through Crawler.CorrectURLEntity before it becomes the
				// sitemap key.
				SiteMapItem item = siteMap.AddItem(Crawler.CorrectURLEntity(addUrlForm.textBoxURL.Text));
					
				bool bDateTime = addUrlForm.checkBoxLastModified.Checked;
				item.UseLastModifiedTime = bDateTime;
				if( bDateTime == true ) {
					item.LastModifiedTime = addUrlForm.dateTimeLastModified.Text;
				}
				item.ChangeFrequency = addUrlForm.comboBoxChangeFrequency.SelectedIndex;
				item.Priority = addUrlForm.comboBoxPriority.SelectedIndex;
				// update the display 
				SetListViewItem(item, -1);
				Modified = true;
			}
		}

		/// <summary>
		/// Deletes the selected rows without confirmation, and only when the shift-delete option is
		/// enabled. Each URL is removed both from the sitemap and from the list.
		/// </summary>
		private void OnEditShiftDelete(object sender, System.EventArgs e)
		{
			if( optShiftDelete == true ) {
				ListView.SelectedListViewItemCollection coll = listViewURL.SelectedItems;
				if( coll.Count > 0 )
				{
					listViewURL.BeginUpdate();
					IEnumerator enumCol = coll.GetEnumerator();
					while( enumCol.MoveNext() ) 
					{
						string url = (enumCol.Current as ListViewItem).Text;

						siteMap.RemoveItem( url );
						listViewURL.Items.Remove( enumCol.Current as ListViewItem );
					}
					listViewURL.EndUpdate();

					Modified = true;
					UpdateControlStates();

				}
			}
		}

		/// <summary>
		/// A successful registration hides the registration entry and its separator, which stops
		/// the not-registered messages.
		/// </summary>
		private void OnRegistration(object sender, System.EventArgs e)
		{
	
			if( DialogResult.OK == registerForm.ShowDialog() )
			{
				menuItemRegistration.Visible = false;
				menuItemRegSeparator.Visible = false;
				Globals.MsgBoxLang("str_reg_ok", MessageBoxIcon.Warning );
			}
			
		}
		private void OnLoad(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Cancel, or a save that leaves the flag set, cancels the close. Options are saved only
		/// when the window really closes.
		/// </summary>
		private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			bool failed = true;
			if( modifiedFlag ) {
				DialogResult res = ShowSaveMessageBox();
				if( res == DialogResult.Cancel ) 
				{
					e.Cancel = true;
					return;
				}
				else if( res == DialogResult.Yes ) 
				{
					OnSave( sender, e );
					if( modifiedFlag == failed ) {
						e.Cancel = true;
						return;
					};
				}
			}

			SaveOptions();

		}

		/// <summary>
		/// Starts Updater.exe from the application folder.
		/// </summary>
		private void OnCheckUpdates(object sender, System.EventArgs e)
		{
			Globals.DoShellCommand(Globals.AppPath+"\\Updater.exe");
		}

		private void OnSelIndexChanged(object sender, System.EventArgs e)
		{
			UpdateControlStates();
		}

		/// <summary>
		/// A double click edits only when something is selected, through the same path as Edit in
		/// the menu.
		/// </summary>
		private void OnDoubleClickListView(object sender, System.EventArgs e)
		{
			if( listViewURL.SelectedItems.Count > 0 ) OnEditEdit( sender, e );
		}

		private void OnQuit(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The find window is created once and reused. When it is already open it is brought to the
		/// front instead of being shown again.
		/// </summary>
		private void OnEditFind(object sender, System.EventArgs e)
		{
			if( findForm.Visible )
			{
				findForm.Activate();
			}
			else
			{
				findForm.Show();
			}
		}

		/// <summary>
		/// Continues the last search when possible. Otherwise it opens the find window so a search
		/// can be entered.
		/// </summary>
		private void OnEditFindNext(object sender, System.EventArgs e)
		{
			if( findForm.CanFindNext )
			{
				findForm.FindNextUrl();
			} 
			else
			{
				OnEditFind( sender, e );
			}
		}

		/// <summary>
		/// While the menu is open, Find Next is enabled only when there is a search to continue.
		/// </summary>
		private void OnMenuStart(object sender, System.EventArgs e)
		{
			menuItemEditFindNext.Enabled = findForm.CanFindNext;
		}

		/// <summary>
		/// Re-enabled after the menu closes, so the keyboard shortcut still reaches OnEditFindNext,
		/// which falls back to the find window.
		/// </summary>
		private void OnMenuComplete(object sender, System.EventArgs e)
		{
			menuItemEditFindNext.Enabled = true;
		}

		/// <summary>
		/// Clicking the column already sorted on reverses the order. Clicking a new column sorts it
		/// ascending. A click reporting column 4 is ignored.
		/// </summary>
		private void OnViewListColumnClick(object sender, ColumnClickEventArgs e)
		{
			if( e.Column != 4 ) 
			{
				// ok, select new column
				if( lastSelColumn == e.Column ) 
				{
					// invert selection
					descendSort = !descendSort;
				} 
				else 
				{
					descendSort = false;
				}
				lastSelColumn = e.Column;
				SetListViewSelectedColumn( lastSelColumn );
				SetListViewSortArrow();
				// Assigning a new sorter makes the list view sort at once, so no explicit Sort
				// call is needed here.
				this.listViewURL.ListViewItemSorter = new ListViewItemComparer( lastSelColumn, descendSort );
			}
		}

		/// <summary>
		/// Handler for the priority items built in OnContextMenu. The clicked item's index is the
		/// priority value, so for example the fourth item "0.8" (index 3) stores Priority 3.
		/// </summary>
		private void OnEditPriority(object sender, System.EventArgs e)
		{
			bool bCol3Sel = false;
			// go through each selected item
			for( int i = 0; i < listViewURL.SelectedItems.Count; i++ )
			{
				ListViewItem lvi = listViewURL.SelectedItems[ i ];
				// find the associated item
                SiteMapItem item = siteMap.GetByURL(lvi.Text);
				// has the priority changed
				if( item.Priority != ((MenuItem)sender).Index ) 
				{
					// update the list view depending on what type the change was
					item.Priority = ((MenuItem)sender).Index;
                    // Only rows whose value really changed are rewritten and mark the document as
                    // modified.
                    SetListViewItem(item, lvi.Index);
					modifiedFlag = true;
					bCol3Sel = true;
				}
			}
			// Re-sorts only if the list is currently sorted by the priority column and at least
			// one row changed.
			if( ( lastSelColumn == 3 ) && bCol3Sel ) listViewURL.Sort();

		}

		/// <summary>
		/// Change-frequency counterpart of OnEditPriority. For example, index 4 ("Weekly" in
		/// strChangeFreq) is stored as ChangeFrequency 4.
		/// </summary>
		private void OnEditChangeFreq(object sender, System.EventArgs e)
		{
			bool bCol2Sel = false;
			// go through each selected item
			for( int i = 0; i < listViewURL.SelectedItems.Count; i++ )
			{
				ListViewItem lvi = listViewURL.SelectedItems[ i ];
				// find the associated item
				SiteMapItem item = siteMap.GetByURL( lvi.Text );
				// has the change frequency changed
				if( item.ChangeFrequency != ((MenuItem)sender).Index ) 
				{
					// update the list view depending on what type the change was
					item.ChangeFrequency = ((MenuItem)sender).Index;
					SetListViewItem(  item, lvi.Index );
					modifiedFlag = true;
					bCol2Sel = true;
				}
			}
			// Re-sorts only when the list is sorted by the frequency column (2) and something
			// changed.
			if( ( lastSelColumn == 2 ) && bCol2Sel ) listViewURL.Sort();
		}

		/// <summary>
		/// Handler for the three date items built in OnContextMenu, in the order they were added: 0
		/// clears the date, 1 stamps the current time and 2 uses the custom date, both in the
		/// stored format.
		/// </summary>
		private void OnEdigChangeTime(object sender, System.EventArgs e)
		{
			for( int i = 0; i < listViewURL.SelectedItems.Count; i++ )
			{
				ListViewItem lvi = listViewURL.SelectedItems[ i ];
				SiteMapItem item = siteMap.GetByURL( lvi.Text );
				if( ((MenuItem)sender).Index == 1 ) 
				{
					item.UseLastModifiedTime = true;
					item.LastModifiedTime = DateTime.Now.ToString(SiteMapCore.GetDateTimeFormatString(optDefDateTimeFormat, false));
                    SetListViewItem(item, lvi.Index);
				} 
				else if( ((MenuItem)sender).Index == 2 ) 
				{
					item.UseLastModifiedTime = true;
					item.LastModifiedTime = GetCustomDateTimeString( false );
					SetListViewItem(item, lvi.Index);
				} 
				else if( ((MenuItem)sender).Index == 0 ) 
				{
					item.LastModifiedTime = "";
					item.UseLastModifiedTime = false;
					SetListViewItem(item, lvi.Index);
				} 
				// Set for every selected row, even when the chosen value equals the old one. The
				// list is not re-sorted here.
				modifiedFlag = true;
			}

		}

		private void OnDublicateAdd(object sender, System.EventArgs e)
		{
			ListView.SelectedListViewItemCollection col  = this.listViewURL.SelectedItems;
			// Duplicate works only on a single selection, which the Edit menu and the column-0
			// context menu both require.
			if( col.Count == 1 ) // should be
			{
				ListViewItem lvi = col[ 0 ];

				addUrlForm.Text = LangDic.GetValue("title_add_dublicate_url");
				addUrlForm.URL = lvi.SubItems[ 0 ].Text;
				// Only the URL is copied from the source row. Frequency, priority and date start
				// from the defaults, as they do for a new entry.
				addUrlForm.comboBoxChangeFrequency.SelectedIndex = optDefChangeFreq;
				addUrlForm.comboBoxPriority.SelectedIndex = optDefPriority;
				addUrlForm.dateTimeLastModified.CustomFormat = SiteMapCore.GetDateTimeFormatString(optDefDateTimeFormat, false);
				addUrlForm.UseLastModified = (optDefDateTime > 0);
				addUrlForm.isEdit = false;
				if(this.optDefDateTime < 2)
					addUrlForm.dateTimeLastModified.Text = GetNowString(true);
				else
					addUrlForm.dateTimeLastModified.Text = GetCustomDateTimeString(true);

				if( addUrlForm.ShowDialog() == DialogResult.OK )
				{
					SiteMapItem item = siteMap.AddItem( addUrlForm.textBoxURL.Text );
					
					bool bDateTime = addUrlForm.checkBoxLastModified.Checked;
					item.UseLastModifiedTime = bDateTime;
					if( bDateTime ) 
					{
						item.LastModifiedTime = addUrlForm.dateTimeLastModified.Text;
					}
					item.ChangeFrequency = addUrlForm.comboBoxChangeFrequency.SelectedIndex;
					item.Priority = addUrlForm.comboBoxPriority.SelectedIndex;

					// update the display 
                    SetListViewItem(item, -1);
					Modified = true;
					UpdateUrlCount();
				}
			}

		}

		/// <summary>
		/// The shared context menu is emptied and rebuilt on every popup, according to the column
		/// under the mouse. When nothing is selected it stays empty.
		/// </summary>
		private void OnContextMenu(object sender, System.EventArgs e)
		{
			contextMenuPriority.MenuItems.Clear();
			if( this.listViewURL.SelectedItems.Count > 0 )
			{
				// which one was clicked on?
				Point mp = MousePosition;
				Point clp = listViewURL.PointToClient( mp );
				// Finds the clicked column by adding up column widths from the left. For example,
				// with widths 200 and 120, a click at x=250 falls in column 1. A click right of
				// the last column leaves incol equal to Columns.Count, and no items are added.
				int left = 0;
				int incol;
				for( incol = 0; incol < listViewURL.Columns.Count; incol++ ) 
				{
					int width = listViewURL.Columns[ incol ].Width;
					if( (( left <= clp.X ) && ( left + width > clp.X ))) 
					{
						break;
					}
					left += width;
				}

				// focused?
				ListViewItem lvi = listViewURL.FocusedItem;
				SiteMapItem item = siteMap.GetByURL( lvi.Text );
				// priority
				if( incol == 3 ) 
				{
					// priority
					int sel = -1;
					// sel ends up as the common priority when every selected entry shares one, and
					// -1 when they differ, so a check mark appears only for a shared value.
					for( int j = 0; j < listViewURL.SelectedItems.Count; j++ )
					{
						SiteMapItem selectedItem = siteMap.GetByURL( listViewURL.SelectedItems[ j ].Text );
						if( sel == -1 ) 
						{
							sel = selectedItem.Priority;
						} 
						else if( sel != selectedItem.Priority ) 
						{
							sel = -1;
							break;
						}
					}

					// One item per strPriority entry, in array order, so each item's Index equals
					// the priority value that OnEditPriority stores.
					for( int i = 0; i < strPriority.Length; i++ ) 
					{
						MenuItem mi = new MenuItem( strPriority[ i ].ToString() );
						if( i == sel ) mi.Checked = true;
						mi.Click += new System.EventHandler(this.OnEditPriority);
						contextMenuPriority.MenuItems.Add( mi );
					}
				} 
				else if( incol == 2 ) 
				{
					// change freq
					int sel = -1;
					for( int j = 0; j < listViewURL.SelectedItems.Count; j++ )
					{
						SiteMapItem selectedItem = siteMap.GetByURL( listViewURL.SelectedItems[ j ].Text );

						if( sel == -1 ) 
						{
							sel = selectedItem.ChangeFrequency;
						} 
						else if( sel != selectedItem.ChangeFrequency ) 
						{
							sel = -1;
							break;
						}
					}

					for( int i = 0; i < strChangeFreq.Length; i++ ) 
					{
						MenuItem mi = new MenuItem( strChangeFreq[ i ].ToString() );
						if( i == sel ) mi.Checked = true;
						mi.Click += new System.EventHandler(this.OnEditChangeFreq);
						contextMenuPriority.MenuItems.Add( mi );
					}
				} 
				else if( incol == 0 ) 
				{
					// Copy, Duplicate and Open in Browser act on a single URL, so they are offered
					// only when exactly one row is selected.
					if( listViewURL.SelectedItems.Count == 1 ) 
					{
						MenuItem mi;
		
						mi = new MenuItem( LangDic.GetValue("menu_copy"));
						mi.Click += new System.EventHandler(this.OnCopyClick);
						contextMenuPriority.MenuItems.Add( mi );
						mi = new MenuItem( LangDic.GetValue("menu_dublicate"));
						mi.Click += new System.EventHandler(this.OnDublicateAdd);
						contextMenuPriority.MenuItems.Add( mi );
						mi = new MenuItem( LangDic.GetValue("menu_open_in_browser"));
						mi.Click += new System.EventHandler(this.OnOpenInBrowser);
						contextMenuPriority.MenuItems.Add( mi );
					}
				} 
				else if( incol == 1 ) 
				{
					// The order of these three items is the index order that OnEdigChangeTime
					// relies on: no value, now, default.
					MenuItem mi;

					mi = new MenuItem( LangDic.GetValue("str_no_value"));
					mi.Click += new System.EventHandler(this.OnEdigChangeTime);
					contextMenuPriority.MenuItems.Add( mi );
					mi = new MenuItem( LangDic.GetValue("manu_now"));
					mi.Click += new System.EventHandler(this.OnEdigChangeTime);
					contextMenuPriority.MenuItems.Add( mi );
					mi = new MenuItem( LangDic.GetValue("menu_default"));
					mi.Click += new System.EventHandler(this.OnEdigChangeTime);
					contextMenuPriority.MenuItems.Add( mi );
				}
			}
		}

		/// <summary>
		/// Uploading needs the saved file, so an unsaved or untitled document must be saved first.
		/// Answering No aborts as well.
		/// </summary>
		private void OnUploadClick(object sender, System.EventArgs e)
		{
			if(modifiedFlag || currentFilePath.Length == 0)
			{
				DialogResult res = ShowSaveMessageBox();
				if( res == DialogResult.Cancel || res == DialogResult.No ) {
					return;
				} else if( res == DialogResult.Yes ) {
					OnSave( sender, e );
					// The save may have been cancelled in Save As or not completed. In either case
					// there is still no saved file to upload, so nothing is uploaded.
					if( modifiedFlag || currentFilePath.Length == 0) return;
				}
			}
			// The upload window takes its path and file name through static fields set before it
			// is shown.
			Upload upload = new Upload();
			Upload.path = this.currentFilePath;
			Upload.fileName = CurrentFileName;
			upload.Text += " - " + CurrentFileName;
			upload.ShowDialog();
		}
		/// <summary>
		/// The crawler gets its sitemap, list view, defaults and menu items through fields set
		/// before the modal dialog opens, and it adds entries directly to the shared sitemap and
		/// list view.
		/// </summary>
		private void OnCrawlerClick(object sender, System.EventArgs e)
		{
			crawler = new Crawler();
			Crawler.siteMap = siteMap;
			Crawler.changeFrequencyIndex = optDefChangeFreq;
			Crawler.priorityIndex = optDefPriority;
			Crawler.listViewURL = listViewURL;
			Crawler.defaultLastModFormat = optDefDateTimeFormat;
			crawler.selfMenuItem = menuItemCrawler;
			crawler.selfContextMenuItem = menuItemCrawlerPopap;
			// Receives the current value of the flag. Since it is a bool, a change made later
			// inside the crawler does not reach this form's field through this assignment.
			Crawler.modifiedFlag = modifiedFlag;
			crawler.ShowDialog();
		}

		private void OnYahooIndexVeiwer(object sender, System.EventArgs e)
		{	
			new YahooIndexViewer().ShowDialog();
		}

		/// <summary>
		/// Copies the URL text of a single selected row. With several rows selected, nothing is
		/// copied.
		/// </summary>
		private void OnCopyClick(object sender, System.EventArgs e)
		{
			ListView.SelectedListViewItemCollection col = this.listViewURL.SelectedItems;
			if( col.Count == 1 )
			{
				Clipboard.SetDataObject( col[ 0 ].Text );
			}
		}

		private void OnPasteClick(object sender, System.EventArgs e)
		{
			// paste
			IDataObject dto = Clipboard.GetDataObject();
			// Only clipboard text is accepted, and it is added as a URL with the configured
			// frequency and priority and the current time.
			if( dto.GetDataPresent( DataFormats.Text )) 
			{
				SiteMapItem item = siteMap.AddItem(  dto.GetData( DataFormats.Text ) as string );
				// A null result from AddItem leaves the list and the flag unchanged.
				if( item != null ) 
				{
					item.LastModifiedTime = DateTime.Now.ToString(SiteMapCore.GetDateTimeFormatString(optDefDateTimeFormat, false));
					item.ChangeFrequency = optDefChangeFreq;
					item.Priority = optDefPriority;
					// Sets the field directly so the pasted entry is shown with its date. Unlike
					// the add dialog, paste always stamps a date.
					item.useLastModified = true;
					ListViewItem lvi = new ListViewItem( item.URL );
					lvi.SubItems.Add( item.LastModifiedTime );
					lvi.SubItems.Add( SiteMapCore.GetChangeFrequencyString( item.ChangeFrequency, true ));
					lvi.SubItems.Add( SiteMapCore.GetPriorityString( item.Priority ));
					listViewURL.Items.Add( lvi );
					this.Modified = true;
                    UpdateUrlCount();
				}
			}
		}

		private void OnOpenPopupClick(object sender, System.EventArgs e)
		{
			int height;
			Point location = new Point();

			Rectangle menuButton = buttonOpen.Bounds;
			height = menuButton.Height;
			// Point (0, button height) in the button's own coordinates opens the dropdown right
			// under the button's left edge. OnAddPopupClick below does the same for the Add
			// button.
			location = new Point( 0, height);
			contextMenuOpenPopup.Show( buttonOpen, location );
		}

		private void OnAddPopupClick(object sender, System.EventArgs e)
		{
			int height;
			Point location = new Point();

			Rectangle menuButton = buttonAdd.Bounds;
			height = menuButton.Height;
			location = new Point( 0, height);
			contextMenuAddPopup.Show( buttonAdd, location );
		}

		/// <summary>
		/// Opens the sitemap index editor modally with the current date-format setting, and drops
		/// the reference once the editor closes.
		/// </summary>
		private void OnSitemapsIndex(object sender, System.EventArgs e)
		{
			siForm = new SitemapIndex();
			siForm.index = optDefDateTimeFormat;
			siForm.ShowDialog();
			siForm = null;
		}
		/// <summary>
		/// The Open Recent submenu is rebuilt each time it opens, so it always reflects the saved
		/// list.
		/// </summary>
		private void OnRecentMenuPopup(object sender, System.EventArgs e)
		{
			recentFileList.UpdateMenu( menuItemOpenRecent, new System.EventHandler( OnOpenRecent ));
		}
		


        private void OnStartTimer(object sender, ElapsedEventArgs e)
        {
			
			// The timer is turned off on the first tick so the start screen is closed only once.
			timerStart.Enabled = false;
			startScreenForm.ManualClose();
		}

		// Simple ListView item comparer, based on column and sort type
		private class ListViewItemComparer : IComparer 
		{
			// Column number to sort on
			int col;
			// Sort descending or ascending?
			bool desc;

			// Constructor
			public ListViewItemComparer(int column, bool descand)
			{
				// col is the subitem index to compare, and desc selects reverse order.
				col = column;
				desc = descand;
			}

			/// <summary>
			/// The parameterless form sorts by the URL column in ascending order.
			/// </summary>
			public ListViewItemComparer()
			{
				col = 0;
				desc = false;
			}

			// Compare two items
			public virtual int Compare(Object x, Object y) 
			{
				int result;
	            // Starts at -1 and is flipped to +1 for ascending order. For example, a raw result
	            // of 1 stays 1 ascending and becomes -1 descending.
	            int minus = -1;
				// Plain text comparison of the cell text. Dates and priorities therefore sort as
				// strings, for example "0.9" before "1.0".
				result = String.Compare( (x as ListViewItem).SubItems[col].Text, (y as ListViewItem).SubItems[col].Text );

	            if (desc == false)
	                minus = -minus;

				return result * minus;
			}

		}
	}
}
