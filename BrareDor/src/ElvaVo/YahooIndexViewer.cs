/*
 * A Windows Forms dialog shows two result lists, index and in-links, on separate tabs whose
 * captions carry the item count. Clicking a column header sorts that list by the column's text,
 * toggles direction on repeated clicks, and marks the sorted column with an arrow suffix built by
 * GetColumnName. The constructor hands this form to a static field of the nested YahooIndexThread,
 * whose static paging counters and control references are shared through the class, not per
 * instance. Localized captions come from LangDic, so the controls must exist before
 * LanguageChanged runs.
 */
namespace ElvaVo
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Threading;
	public partial class YahooIndexViewer : System.Windows.Forms.Form
	{
		public System.Threading.Thread myThread;
		/// <summary>
		/// Index of the column listViewResult is sorted by; bLastSorting true means descending.
		/// </summary>
		public int lastClickedColumn;
		public bool bLastSorting;
		/// <summary>
		/// Same pair of sort-state fields as above, for listViewInLink.
		/// </summary>
		public int lastInLinkClickedColumn;
		public bool bInLinkLastSorting;
		private System.Windows.Forms.ColumnHeader columnTitle;
		private System.Windows.Forms.ColumnHeader columnURL;
		private System.Windows.Forms.ColumnHeader columnClickURL;
		private System.Windows.Forms.Button buttonGO;
		public System.Windows.Forms.ListView listViewResult;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TabPage tabPageIndex;
		private System.Windows.Forms.TabPage tabPageInLinks;
		public System.Windows.Forms.ListView listViewInLink;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.TabControl tabControlIndex;
		public System.Windows.Forms.PictureBox pictureBoxStatic;
		private System.Windows.Forms.PictureBox pictureBoxDinamic;
		public System.Windows.Forms.ComboBox comboRootURL;
		private System.ComponentModel.Container components;
		public YahooIndexViewer()
		{
			lastClickedColumn = 0 ;
			bLastSorting = false ;
			lastInLinkClickedColumn = 0 ;
			bInLinkLastSorting = false ;
			myThread = null;
			// The field is static, so a second viewer replaces this reference for every user of
			// YahooIndexThread.
			ElvaVo.YahooIndexViewer.YahooIndexThread.m_YahooIndexViewer = this;
			// Must precede the calls below, which read and write controls this call creates.
			InitializeComponent();
			LanguageChanged();
			UpdatePageIndexTab();
			UpdatePageInLinksTab();
			LoadSettings();
		}
	    protected override void Dispose( bool disposing )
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
	    public void LanguageChanged()
	    {
	    	this.Text = LangDic.GetValue("title_yahoo_index");
	    	buttonGO.Text = LangDic.GetValue("button_go");
	    	// These captions lack the item count that UpdatePageIndexTab and UpdatePageInLinksTab
	    	// append.
	    	tabPageIndex.Text = LangDic.GetValue("tab_page_index");
	    	tabPageInLinks.Text = LangDic.GetValue("tab_page_inlinks");
	    	columnTitle.Text = GetColumnName(0, 0);
	    	columnURL.Text = GetColumnName(1, 0);
	    	columnClickURL.Text = GetColumnName(2, 0);
	    	columnHeader1.Text = GetColumnName(0, 1);
	    	columnHeader2.Text = GetColumnName(1, 1);
	    	columnHeader3.Text = GetColumnName(2, 1);
	    	buttonCancel.Text = LangDic.GetValue("button_cancel");
	    }
		/// <summary>
		/// A column outside 0 to 2 yields an empty name; tab 0 reads the index list's sort state,
		/// any other tab the in-link state. Example: column 1, tab 0, lastClickedColumn 1,
		/// bLastSorting false gives the column_url text plus "  &gt;&gt;".
		/// </summary>
		public string GetColumnName(int column, int tab)
		{
			string szColumnName = "";
			switch(column)
			{
				case 0:
					szColumnName = LangDic.GetValue("column_title");
					break;
				case 1:
					szColumnName = LangDic.GetValue("column_url");
					break;
				case 2:
					szColumnName = LangDic.GetValue("column_click_url");
					break;
				default:
					break;
			}
			if(tab == 0)
			{
				if(lastClickedColumn == column)
				{
					if(bLastSorting == true)
					{
						szColumnName = szColumnName + "  <<";
					}
					else
					{
						szColumnName = szColumnName + "  >>";
					}
				}
			}
			else
			{
				if(lastInLinkClickedColumn == column)
				{
					if(bInLinkLastSorting == true)
					{
						szColumnName = szColumnName + "  <<";
					}
					else
					{
						szColumnName = szColumnName + "  >>";
					}
				}
			}
			return szColumnName;
		}
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new  System.Resources.ResourceManager( typeof( YahooIndexViewer ) );
			buttonGO = new System.Windows.Forms.Button();
			listViewResult = new System.Windows.Forms.ListView();
			this.columnTitle = new System.Windows.Forms.ColumnHeader();
			this.columnURL = new System.Windows.Forms.ColumnHeader();
			this.columnClickURL = new System.Windows.Forms.ColumnHeader();
			buttonCancel = new System.Windows.Forms.Button();
			tabControlIndex = new System.Windows.Forms.TabControl();
			tabPageIndex = new System.Windows.Forms.TabPage();
			tabPageInLinks = new System.Windows.Forms.TabPage();
			listViewInLink = new System.Windows.Forms.ListView();
			columnHeader1 = new System.Windows.Forms.ColumnHeader();
			columnHeader2 = new System.Windows.Forms.ColumnHeader();
			columnHeader3 = new System.Windows.Forms.ColumnHeader();
			pictureBoxStatic = new System.Windows.Forms.PictureBox();
			pictureBoxDinamic = new System.Windows.Forms.PictureBox();
			comboRootURL = new System.Windows.Forms.ComboBox();
			tabControlIndex.SuspendLayout();
			tabPageIndex.SuspendLayout();
			tabPageInLinks.SuspendLayout();
			SuspendLayout();
			// buttonGO
			buttonGO.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			buttonGO.FlatStyle = System.Windows.Forms.FlatStyle.System;
			buttonGO.Location = new System.Drawing.Point(816, 8);
			buttonGO.Name = "buttonGO";
			buttonGO.Size = new System.Drawing.Size(96, 23);
			buttonGO.TabIndex = 2;
			buttonGO.Text = "GO";
			buttonGO.Click += new System.EventHandler(this.OnGO);
			// listViewResult
			listViewResult.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
			listViewResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			listViewResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
				{
					this.columnTitle,
					this.columnURL,
					this.columnClickURL});
			listViewResult.FullRowSelect = true;
			listViewResult.GridLines = true;
			listViewResult.Location = new System.Drawing.Point(0, 0);
			listViewResult.Name = "listViewResult";
			listViewResult.Size = new System.Drawing.Size(888, 406);
			listViewResult.TabIndex = 5;
			listViewResult.View = System.Windows.Forms.View.Details;
			listViewResult.ColumnClick += new ColumnClickEventHandler(this.OnColumnClick);
			// columnTitle
			this.columnTitle.Text = "Title";
			this.columnTitle.Width = 302;
			// columnURL
			this.columnURL.Text = "URL";
			this.columnURL.Width = 302;
			// columnClickURL
			this.columnClickURL.Text = "Click URL";
			this.columnClickURL.Width = 263;
			// buttonCancel
			buttonCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			buttonCancel.Location = new System.Drawing.Point(816, 480);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(96, 24);
			buttonCancel.TabIndex = 6;
			buttonCancel.Text = "Cancel";
			buttonCancel.Click += new System.EventHandler(this.OnCancel);
			// tabControlIndex
			tabControlIndex.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
			tabControlIndex.Controls.Add(tabPageIndex);
			tabControlIndex.Controls.Add(tabPageInLinks);
			tabControlIndex.Location = new System.Drawing.Point(16, 40);
			tabControlIndex.Name = "tabControlIndex";
			tabControlIndex.SelectedIndex = 0;
			tabControlIndex.Size = new System.Drawing.Size(896, 432);
			tabControlIndex.TabIndex = 7;
			// tabPageIndex
			tabPageIndex.Controls.Add(listViewResult);
			tabPageIndex.Location = new System.Drawing.Point(4, 22);
			tabPageIndex.Name = "tabPageIndex";
			tabPageIndex.Size = new System.Drawing.Size(888, 406);
			tabPageIndex.TabIndex = 0;
			tabPageIndex.Text = "Index";
			// tabPageInLinks
			tabPageInLinks.Controls.Add(listViewInLink);
			tabPageInLinks.Location = new System.Drawing.Point(4, 22);
			tabPageInLinks.Name = "tabPageInLinks";
			tabPageInLinks.Size = new System.Drawing.Size(888, 406);
			tabPageInLinks.TabIndex = 1;
			tabPageInLinks.Text = "In Links";
			// listViewInLink
			listViewInLink.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
			listViewInLink.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			listViewInLink.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
				{
					this.columnHeader1,
					this.columnHeader2,
					this.columnHeader3});
			listViewInLink.FullRowSelect = true;
			listViewInLink.GridLines = true;
			listViewInLink.Location = new System.Drawing.Point(0, 0);
			listViewInLink.Name = "listViewInLink";
			listViewInLink.Size = new System.Drawing.Size(888, 406);
			listViewInLink.TabIndex = 6;
			listViewInLink.View = System.Windows.Forms.View.Details;
			listViewInLink.ColumnClick += new ColumnClickEventHandler(this.OnInLinkColumnClick);
			// columnHeader1
			this.columnHeader1.Text = "Title";
			this.columnHeader1.Width = 302;
			// columnHeader2
			this.columnHeader2.Text = "URL";
			this.columnHeader2.Width = 302;
			// columnHeader3
			this.columnHeader3.Text = "Click URL";
			this.columnHeader3.Width = 263;
			// pictureBoxStatic
			pictureBoxStatic.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxStatic.Image")));
			pictureBoxStatic.Location = new System.Drawing.Point(16, 8);
			pictureBoxStatic.Name = "pictureBoxStatic";
			pictureBoxStatic.Size = new System.Drawing.Size(24, 24);
			pictureBoxStatic.TabIndex = 9;
			pictureBoxStatic.TabStop = false;
			// pictureBoxDinamic
			pictureBoxDinamic.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDinamic.Image")));
			pictureBoxDinamic.Location = new System.Drawing.Point(16, 8);
			pictureBoxDinamic.Name = "pictureBoxDinamic";
			pictureBoxDinamic.Size = new System.Drawing.Size(24, 24);
			pictureBoxDinamic.TabIndex = 8;
			pictureBoxDinamic.TabStop = false;
			// comboRootURL
			comboRootURL.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
			comboRootURL.Location = new System.Drawing.Point(48, 8);
			comboRootURL.MaxDropDownItems = 12;
			comboRootURL.Name = "comboRootURL";
			comboRootURL.Size = new System.Drawing.Size(752, 21);
			comboRootURL.Sorted = true;
			comboRootURL.TabIndex = 13;
			comboRootURL.Text = "http://";
			// YahooIndexViewer
			this.AcceptButton = buttonGO;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = buttonCancel;
			this.ClientSize = new System.Drawing.Size(928, 510);
			this.Controls.Add(comboRootURL);
			this.Controls.Add(pictureBoxStatic);
			this.Controls.Add(pictureBoxDinamic);
			this.Controls.Add(tabControlIndex);
			this.Controls.Add(buttonCancel);
			this.Controls.Add(buttonGO);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "YahooIndexViewer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Yahoo Index Viewer";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
			tabControlIndex.ResumeLayout(false);
			tabPageIndex.ResumeLayout(false);
			tabPageInLinks.ResumeLayout(false);
			ResumeLayout(false);
		}
		public void UpdatePageIndexTab()
		{
			int iCount = listViewResult.Items.Count;
			// With 5 rows the caption becomes the localized name followed by " (5)".
			tabPageIndex.Text = String.Format("{0} ({1})", LangDic.GetValue("tab_page_index"), iCount.ToString());
		}
		public void UpdatePageInLinksTab()
		{
			int iCount = listViewInLink.Items.Count;
			tabPageInLinks.Text = String.Format("{0} ({1})", LangDic.GetValue("tab_page_inlinks"), iCount.ToString());			
		}
		public class YahooIndexThread
		{
			public static YahooIndexViewer m_YahooIndexViewer;
			public static System.Windows.Forms.ListView listViewResultT;
			public static System.Windows.Forms.ListView listViewInLinkT;
			public static string rootURLT;
			public static int start;
			public static int inLinkStart;
			public static int max;
			public static int inLinkMax;
			public static System.Windows.Forms.Button buttonGOT;
			public static System.Windows.Forms.PictureBox pictureBoxStatic;
			public static System.Windows.Forms.TabPage tabPageIndexT;
			public static System.Windows.Forms.TabPage tabPageInLinksT;
			public static bool bUserStop;
			public YahooIndexThread()
			{
			}
			/// <summary>
			/// Runs once before the class is first used, so paging begins at 1 with a maximum of 2.
			/// </summary>
			static YahooIndexThread()
			{
				start = 1;
				inLinkStart = 1;
				max = 2;
				inLinkMax = 2;
			}
		}
		private void OnCancel(object sender, System.EventArgs e)
		{
			// Only shows the static picture; buttonCancel also carries DialogResult.Cancel from
			// InitializeComponent.
			pictureBoxStatic.Visible = true;
		}
		private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			StopThread();
		}
		public class ListViewItemComparer: System.Collections.IComparer
		{
			private int col;
			private bool desc;
			public ListViewItemComparer(int column, bool descand)
			{
				col = column;
				desc = descand;
			}
			public ListViewItemComparer()
			{
				col = 0;
				desc = false;
			}
			/// <summary>
			/// String.Compare gives a culture-sensitive order; with desc false the factor is 1,
			/// with desc true it is -1, so "a" before "b" becomes "b" before "a".
			/// </summary>
			public virtual int Compare(object x, object y)
			{
				int returnVal = System.String.Compare((x as ListViewItem).SubItems[col].Text, (y as ListViewItem).SubItems[col].Text);
				int sort = -1;
				if(!desc)
					sort = -sort;
				return returnVal * sort;
			}
		}
		private void OnColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Set the ListViewItemSorter property to a new ListViewItemComparer object.
			if(lastClickedColumn == e.Column)
			{
				// A repeated click on the sorted column flips the direction.
				bLastSorting = !bLastSorting;
			}
			else
			{
				// A new column always starts ascending, and the old column's header is rebuilt so
				// its arrow disappears.
				bLastSorting = false ;
				int lastColumn = lastClickedColumn;
				lastClickedColumn = e.Column;
				listViewResult.Columns[lastColumn].Text = GetColumnName(lastColumn, 0);
			}
			listViewResult.Columns[lastClickedColumn].Text = GetColumnName(lastClickedColumn, 0);
			// Assigning a new sorter makes the ListView re-sort its items at once.
			this.listViewResult.ListViewItemSorter = new ElvaVo.YahooIndexViewer.ListViewItemComparer(e.Column, bLastSorting);
		}
		private void OnInLinkColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Set the ListViewItemSorter property to a new ListViewItemComparer object.
			if(lastInLinkClickedColumn == e.Column)
			{
				// Mirrors OnColumnClick but keeps its own state, so the two lists sort
				// independently.
				bInLinkLastSorting = !bInLinkLastSorting;
			}
			else
			{
				bInLinkLastSorting = false ;
				int lastColumn = lastInLinkClickedColumn;
				lastInLinkClickedColumn = e.Column;
				listViewInLink.Columns[lastColumn].Text = GetColumnName(lastColumn, 1);
			}
			listViewInLink.Columns[lastInLinkClickedColumn].Text = GetColumnName(lastInLinkClickedColumn, 1);
			this.listViewInLink.ListViewItemSorter = new ElvaVo.YahooIndexViewer.ListViewItemComparer(e.Column, bInLinkLastSorting);
		}
	}
}
