/*
 * A Windows Forms editor for a sitemap index. Each list row holds a location and a last-modified
 * date as text, and rows are added or edited through one shared AddSitemap dialog. The rows are
 * written out as an XML sitemapindex document. The bSaved flag is cleared by every list change and
 * set again by a completed save or by New. New, closing and upload check it through
 * ShowSaveMessageBox before they discard or go on. An empty currentFilePath means untitled, in
 * which case Save falls through to Save As. Visible strings come from LangDic and are refreshed by
 * LanguageChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace ElvaVo
{
	/// <summary>
	/// Class represents sitemap index editor form
	/// </summary>
	public partial class SitemapIndex : Form
	{
		/// <summary>
		/// Single dialog instance reused for both adding and editing; the IsEdit flag and the
		/// fields set before each ShowDialog decide which mode it runs in.
		/// </summary>
		public AddSitemap	addSitemap;
		/// <summary>
		/// Passed to SiteMapCore.GetDateTimeFormatString to pick the last-modified date format;
		/// this form only reads it, so it stays 0 unless set from outside.
		/// </summary>
		public int			index;
		/// <summary>
		/// Empty string means no file yet; HasCurrentFile, get_CurrentFileName, onSave and onUpload
		/// all test its length.
		/// </summary>
		public string		currentFilePath;
		/// <summary>
		/// True while the list matches the last save or a fresh document; New, close and upload
		/// prompt only when it is false.
		/// </summary>
		public bool			bSaved;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuItemFile;
		private System.Windows.Forms.MenuItem menuItemFileNew;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItemFileOpen;
		private System.Windows.Forms.MenuItem menuItemFileSave;
		private System.Windows.Forms.MenuItem menuItemSaveAs;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItemFileQuit;
		private System.Windows.Forms.MenuItem menuItemEdit;
		private System.Windows.Forms.MenuItem menuItemEditAddURL;
		private System.Windows.Forms.MenuItem menuItemEditEdit;
		private System.Windows.Forms.MenuItem menuItemEditDelete;
		private System.Windows.Forms.MenuItem menuItemShiftDelete;
		private System.Windows.Forms.GroupBox groupBoxSitemapIndex;
		private System.Windows.Forms.ColumnHeader columnHeaderLocation;
		private System.Windows.Forms.ColumnHeader columnHeaderLastMod;
		private System.Windows.Forms.Button buttonEdit;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonOpen;
		private System.Windows.Forms.OpenFileDialog openFileDialogXML;
		private System.Windows.Forms.SaveFileDialog saveFileDialogXML;
		private System.Windows.Forms.ListView listViewSitemaps;
		private System.Windows.Forms.Button buttonNew;
		private System.Windows.Forms.Button buttonUpload;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Initialization
		/// <summary>
		/// Class constructor
		/// </summary>
		public SitemapIndex()
		{
			// standard initialization
			InitializeComponent();
			// Starts as an empty string rather than null so the Length checks elsewhere work
			// before any file is chosen.
			currentFilePath = "";
			bSaved = true;

			// set initial title
			set_Title("");

			// create child form to list input
			this.addSitemap = new AddSitemap(this.listViewSitemaps);

			// update languages
			this.LanguageChanged();

			// update controls states
			this.UpdateControlStates();

		}
		#endregion

		/// <summary>
		/// Common tasks to update controls states.
		/// </summary>
		public void UpdateControlStates()
		{
			// The list view has MultiSelect off, so at most one item is selected; Edit and Delete
			// are usable only when there is a selection.
			bool bEnabled = (this.listViewSitemaps.SelectedItems.Count != 0); 

			// update menu items
			this.menuItemEditEdit.Enabled = bEnabled;
			this.menuItemEditDelete.Enabled = bEnabled;

			// update toolbar buttons
			if (this.buttonEdit.Enabled != bEnabled)
				this.buttonEdit.Enabled = bEnabled;
			if (this.buttonDelete.Enabled != bEnabled)
				this.buttonDelete.Enabled = bEnabled;

		}

		/// <summary>
		/// Common tasks to set the title of the form
		/// </summary>
		public void set_Title( string fileName )
		{
			// if no file name, use 'untitled' string
			string strFileName = (fileName.Length == 0) ? 
				LangDic.GetValue("untitled") :
				fileName;

			// set window title
			this.Text = String.Format("{0} - {1}", 
				LangDic.GetValue("title_sitemap_index_editor"), 
				strFileName);
		}

		/// <summary>
		/// Common tasks to set current file path used by sitemap index
		/// </summary>
		/// <param name="filePath">String containing path to xml file</param>
		public void set_CurrentFilePath( string filePath )
		{
			this.currentFilePath = String.Copy(filePath);

			// update form title
			this.set_Title(Path.GetFileName(this.currentFilePath));
		}

		/// <summary>
		/// Common tasks to return current file name
		/// </summary>
		public string get_CurrentFileName()
		{
			// Gives prompts and the save dialog a name even without a file, e.g. a path ending in
			// "\index.xml" yields "index.xml", and no path yields the localized untitled string.
			return (this.currentFilePath.Length == 0) ? 
				LangDic.GetValue("untitled") :
				Path.GetFileName(this.currentFilePath);
		}

		/// <summary>
		/// Common tasks to return if document has file
		/// </summary>
		public bool HasCurrentFile()
		{
			return (this.currentFilePath.Length != 0);
		}

		/// <summary>
		/// Common tasks to update strings upon language change.
		/// </summary>
		public void LanguageChanged()
		{
			// FileDialog xml file filters
			string filter = LangDic.GetValue("str_sitemap_files") + " (*.xml)|*.xml|" + 
				LangDic.GetValue("str_all_files") + " (*.*)|*.*";

			// Both dialogs share the same localized filter, with the sitemap XML pattern first and
			// all files second.
			this.openFileDialogXML.Filter = filter;
			this.saveFileDialogXML.Filter = filter;
			this.saveFileDialogXML.Title = LangDic.GetValue("title_save_xml");
			this.openFileDialogXML.Title = LangDic.GetValue("title_open_xml");

			// update child form controls
			this.addSitemap.LanguageChanged();

			// update controls
			this.buttonNew.Text = LangDic.GetValue("button_new");
			this.buttonAdd.Text = LangDic.GetValue("button_add");
			this.buttonClose.Text = LangDic.GetValue("button_close");
			this.buttonDelete.Text = LangDic.GetValue("button_delete");
			this.buttonEdit.Text = LangDic.GetValue("button_edit");
			this.buttonOpen.Text = LangDic.GetValue("button_open");
			this.buttonSave.Text = LangDic.GetValue("button_save");
			this.buttonUpload.Text = LangDic.GetValue("button_upload_tools");
			this.columnHeaderLocation.Text = LangDic.GetValue("column_location");
			this.columnHeaderLastMod.Text = LangDic.GetValue("column_last_modified");

			this.menuItemFile.Text = LangDic.GetValue("menu_file");
			this.menuItemFileNew.Text = LangDic.GetValue("menu_new");
			this.menuItemFileOpen.Text = LangDic.GetValue("menu_open");
			this.menuItemFileSave.Text = LangDic.GetValue("menu_save");
			this.menuItemSaveAs.Text = LangDic.GetValue("menu_save_as");
			this.menuItemFileQuit.Text = LangDic.GetValue("menu_quit");
			this.menuItemEdit.Text = LangDic.GetValue("menu_edit");
			this.menuItemEditAddURL.Text = LangDic.GetValue("title_add_url");
			this.menuItemEditEdit.Text = LangDic.GetValue("menu_edit_url");
			this.menuItemEditDelete.Text = LangDic.GetValue("menu_delete");

		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases designer components only on explicit disposal, then lets the base form
			// dispose its controls.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SitemapIndex));
			this.groupBoxSitemapIndex = new System.Windows.Forms.GroupBox();
			this.listViewSitemaps = new System.Windows.Forms.ListView();
			this.columnHeaderLocation = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderLastMod = new System.Windows.Forms.ColumnHeader();
			this.buttonEdit = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonOpen = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.openFileDialogXML = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialogXML = new System.Windows.Forms.SaveFileDialog();
			this.buttonNew = new System.Windows.Forms.Button();
			this.buttonUpload = new System.Windows.Forms.Button();
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuItemFile = new System.Windows.Forms.MenuItem();
			this.menuItemFileNew = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItemFileOpen = new System.Windows.Forms.MenuItem();
			this.menuItemFileSave = new System.Windows.Forms.MenuItem();
			this.menuItemSaveAs = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItemFileQuit = new System.Windows.Forms.MenuItem();
			this.menuItemEdit = new System.Windows.Forms.MenuItem();
			this.menuItemEditAddURL = new System.Windows.Forms.MenuItem();
			this.menuItemEditEdit = new System.Windows.Forms.MenuItem();
			this.menuItemEditDelete = new System.Windows.Forms.MenuItem();
			this.menuItemShiftDelete = new System.Windows.Forms.MenuItem();
			this.groupBoxSitemapIndex.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxSitemapIndex
			// 
			this.groupBoxSitemapIndex.Controls.Add(this.listViewSitemaps);
			this.groupBoxSitemapIndex.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxSitemapIndex.Location = new System.Drawing.Point(8, 72);
			this.groupBoxSitemapIndex.Name = "groupBoxSitemapIndex";
			this.groupBoxSitemapIndex.Size = new System.Drawing.Size(466, 185);
			this.groupBoxSitemapIndex.TabIndex = 7;
			this.groupBoxSitemapIndex.TabStop = false;
			this.groupBoxSitemapIndex.Text = "Sitemaps";
			// 
			// listViewSitemaps
			// 
			this.listViewSitemaps.Activation = System.Windows.Forms.ItemActivation.OneClick;
			this.listViewSitemaps.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listViewSitemaps.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								this.columnHeaderLocation,
																								this.columnHeaderLastMod});
			this.listViewSitemaps.FullRowSelect = true;
			this.listViewSitemaps.GridLines = true;
			this.listViewSitemaps.HideSelection = false;
			this.listViewSitemaps.Location = new System.Drawing.Point(8, 16);
			this.listViewSitemaps.MultiSelect = false;
			this.listViewSitemaps.Name = "listViewSitemaps";
			this.listViewSitemaps.Size = new System.Drawing.Size(448, 161);
			this.listViewSitemaps.TabIndex = 7;
			this.listViewSitemaps.View = System.Windows.Forms.View.Details;
			this.listViewSitemaps.DoubleClick += new System.EventHandler(this.onDubleClick);
			this.listViewSitemaps.SelectedIndexChanged += new System.EventHandler(this.onSelectedIndexChanged);
			// 
			// columnHeaderLocation
			// 
			this.columnHeaderLocation.Text = "Location";
			this.columnHeaderLocation.Width = 259;
			// 
			// columnHeaderLastMod
			// 
			this.columnHeaderLastMod.Text = "Last Modified";
			this.columnHeaderLastMod.Width = 167;
			// 
			// buttonEdit
			// 
			this.buttonEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonEdit.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.buttonEdit.Image = ((System.Drawing.Image)(resources.GetObject("buttonEdit.Image")));
			this.buttonEdit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonEdit.Location = new System.Drawing.Point(360, 8);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Size = new System.Drawing.Size(50, 50);
			this.buttonEdit.TabIndex = 5;
			this.buttonEdit.Text = "Edit";
			this.buttonEdit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonEdit.Click += new System.EventHandler(this.onEditSitemaps);
			// 
			// buttonDelete
			// 
			this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonDelete.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.buttonDelete.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Image")));
			this.buttonDelete.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonDelete.Location = new System.Drawing.Point(304, 8);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(50, 50);
			this.buttonDelete.TabIndex = 4;
			this.buttonDelete.Text = "Delele";
			this.buttonDelete.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonDelete.Click += new System.EventHandler(this.onDeleteSitemap);
			// 
			// buttonAdd
			// 
			this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAdd.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.buttonAdd.Image = ((System.Drawing.Image)(resources.GetObject("buttonAdd.Image")));
			this.buttonAdd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonAdd.Location = new System.Drawing.Point(248, 8);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(50, 50);
			this.buttonAdd.TabIndex = 3;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonAdd.Click += new System.EventHandler(this.onAddSitemapClick);
			// 
			// buttonSave
			// 
			this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSave.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.buttonSave.Image = ((System.Drawing.Image)(resources.GetObject("buttonSave.Image")));
			this.buttonSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonSave.Location = new System.Drawing.Point(128, 8);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(50, 50);
			this.buttonSave.TabIndex = 2;
			this.buttonSave.Text = "Save";
			this.buttonSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonSave.Click += new System.EventHandler(this.onSave);
			// 
			// buttonOpen
			// 
			this.buttonOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOpen.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.buttonOpen.Image = ((System.Drawing.Image)(resources.GetObject("buttonOpen.Image")));
			this.buttonOpen.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonOpen.Location = new System.Drawing.Point(72, 8);
			this.buttonOpen.Name = "buttonOpen";
			this.buttonOpen.Size = new System.Drawing.Size(50, 50);
			this.buttonOpen.TabIndex = 1;
			this.buttonOpen.Text = "Open";
			this.buttonOpen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonOpen.Click += new System.EventHandler(this.onOpenIndex);
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonClose.Location = new System.Drawing.Point(384, 266);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(80, 24);
			this.buttonClose.TabIndex = 8;
			this.buttonClose.Text = "Cancel";
			// 
			// openFileDialogXML
			// 
			this.openFileDialogXML.DefaultExt = "xml";
			this.openFileDialogXML.Filter = "Sitemap file (*.xml)|*.xml|All files (*.*)|*.*";
			this.openFileDialogXML.Title = "Open SiteMap File (XML) ";
			// 
			// saveFileDialogXML
			// 
			this.saveFileDialogXML.CheckPathExists = false;
			this.saveFileDialogXML.DefaultExt = "xml";
			this.saveFileDialogXML.Filter = "Sitemap file (*.xml)|*.xml|All files (*.*)|*.*";
			// 
			// buttonNew
			// 
			this.buttonNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonNew.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.buttonNew.Image = ((System.Drawing.Image)(resources.GetObject("buttonNew.Image")));
			this.buttonNew.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonNew.Location = new System.Drawing.Point(16, 8);
			this.buttonNew.Name = "buttonNew";
			this.buttonNew.Size = new System.Drawing.Size(50, 50);
			this.buttonNew.TabIndex = 0;
			this.buttonNew.Text = "New";
			this.buttonNew.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonNew.Click += new System.EventHandler(this.onNew);
			// 
			// buttonUpload
			// 
			this.buttonUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonUpload.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.buttonUpload.Image = ((System.Drawing.Image)(resources.GetObject("buttonUpload.Image")));
			this.buttonUpload.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonUpload.Location = new System.Drawing.Point(416, 8);
			this.buttonUpload.Name = "buttonUpload";
			this.buttonUpload.Size = new System.Drawing.Size(50, 50);
			this.buttonUpload.TabIndex = 6;
			this.buttonUpload.Text = "Upload";
			this.buttonUpload.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonUpload.Click += new System.EventHandler(this.onUpload);
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItemFile,
																					 this.menuItemEdit});
			// 
			// menuItemFile
			// 
			this.menuItemFile.Index = 0;
			this.menuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItemFileNew,
																						 this.menuItem5,
																						 this.menuItemFileOpen,
																						 this.menuItemFileSave,
																						 this.menuItemSaveAs,
																						 this.menuItem6,
																						 this.menuItemFileQuit});
			this.menuItemFile.Text = "File";
			// 
			// menuItemFileNew
			// 
			this.menuItemFileNew.Index = 0;
			this.menuItemFileNew.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.menuItemFileNew.Text = "New";
			this.menuItemFileNew.Click += new System.EventHandler(this.onNew);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 1;
			this.menuItem5.Text = "-";
			// 
			// menuItemFileOpen
			// 
			this.menuItemFileOpen.Index = 2;
			this.menuItemFileOpen.Text = "Open";
			this.menuItemFileOpen.Click += new System.EventHandler(this.onOpenIndex);
			// 
			// menuItemFileSave
			// 
			this.menuItemFileSave.Index = 3;
			this.menuItemFileSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.menuItemFileSave.Text = "Save ...";
			this.menuItemFileSave.Click += new System.EventHandler(this.onSave);
			// 
			// menuItemSaveAs
			// 
			this.menuItemSaveAs.Index = 4;
			this.menuItemSaveAs.Text = "Save As...";
			this.menuItemSaveAs.Click += new System.EventHandler(this.onSaveAs);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 5;
			this.menuItem6.Text = "-";
			// 
			// menuItemFileQuit
			// 
			this.menuItemFileQuit.Index = 6;
			this.menuItemFileQuit.Shortcut = System.Windows.Forms.Shortcut.CtrlQ;
			this.menuItemFileQuit.Text = "Quit";
			this.menuItemFileQuit.Click += new System.EventHandler(this.OnExit);
			// 
			// menuItemEdit
			// 
			this.menuItemEdit.Index = 1;
			this.menuItemEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					     this.menuItemEditAddURL,
																					     this.menuItemEditEdit,
																					     this.menuItemEditDelete,
																					     this.menuItemShiftDelete});
			this.menuItemEdit.Text = "Edit";
			// 
			// menuItemEditAddURL
			// 
			this.menuItemEditAddURL.Index = 0;
			this.menuItemEditAddURL.Shortcut = System.Windows.Forms.Shortcut.CtrlU;
			this.menuItemEditAddURL.Text = "Add URL";
			this.menuItemEditAddURL.Click += new System.EventHandler(this.onAddSitemapClick);
			// 
			// menuItemEditEdit
			// 
			this.menuItemEditEdit.Index = 1;
			this.menuItemEditEdit.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
			this.menuItemEditEdit.Text = "Edit URL";
			this.menuItemEditEdit.Click += new System.EventHandler(this.onEditSitemaps);
			// 
			// menuItemEditDelete
			// 
			this.menuItemEditDelete.Index = 2;
			this.menuItemEditDelete.Shortcut = System.Windows.Forms.Shortcut.Del;
			this.menuItemEditDelete.Text = "Delete";
			this.menuItemEditDelete.Click += new System.EventHandler(this.onDeleteSitemap);
			// 
			// menuItemShiftDelete
			// 
			this.menuItemShiftDelete.Index = 3;
			this.menuItemShiftDelete.Shortcut = System.Windows.Forms.Shortcut.ShiftDel;
			this.menuItemShiftDelete.Text = "Del";
			this.menuItemShiftDelete.Visible = false;
			// 
			// SitemapIndex
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(482, 304);
			this.Controls.Add(this.buttonUpload);
			this.Controls.Add(this.buttonNew);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonOpen);
			this.Controls.Add(this.buttonEdit);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.groupBoxSitemapIndex);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.mainMenu;
			this.MinimizeBox = false;
			this.Name = "SitemapIndex";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Sitemap index editor";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.onClosing);
			this.groupBoxSitemapIndex.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Prepares the shared dialog for a new entry, and appends a row only if the user confirms
		/// with OK.
		/// </summary>
		private void onAddSitemapClick(object sender, System.EventArgs e)
		{
			// add item
			this.addSitemap.IsEdit = false;

			// init widgets
			this.addSitemap.dateTimeLastModified.CustomFormat = SiteMapCore.GetDateTimeFormatString(this.index, false);
			// Clears the URL left over from the previous add or edit; the date picker keeps its
			// last value.
			this.addSitemap.textBoxURL.Text = "";
			this.addSitemap.Text = LangDic.GetValue("title_add_url");

			// show dialog box
			if (DialogResult.OK == this.addSitemap.ShowDialog())
			{
				// create new item and add it to the listview
				ListViewItem item = new ListViewItem(this.addSitemap.textBoxURL.Text);
				// The date is stored already formatted as text, and SaveSitemapIndex writes that
				// text unchanged into lastmod, so the format chosen by index decides the XML
				// content.
				item.SubItems.Add(this.addSitemap.dateTimeLastModified.Value.ToString(
					SiteMapCore.GetDateTimeFormatString(this.index, false)));
				this.listViewSitemaps.Items.Add(item);
				// Any accepted change marks the document dirty so later close, New or upload
				// prompts to save.
				this.bSaved = false;
			}
		}

		private void onEditSitemaps(object sender, System.EventArgs e)
		{
			// Works on the first selected item only, which is the sole one because multi-select is
			// off.
			ListView.SelectedListViewItemCollection items = this.listViewSitemaps.SelectedItems;

			if (items.Count != 0)
			{
				// edit
				this.addSitemap.IsEdit = true;
		
				// init widgets
				this.addSitemap.dateTimeLastModified.CustomFormat = SiteMapCore.GetDateTimeFormatString(this.index, false);
				this.addSitemap.Text = LangDic.GetValue("title_edit_url");
				// Loads the row's current location and date into the dialog so the user edits
				// existing values.
				this.addSitemap.URL = items[0].SubItems[0].Text;
				this.addSitemap.dateTimeLastModified.Text = items[0].SubItems[1].Text;
			
				// show dialog box
				if (DialogResult.OK == this.addSitemap.ShowDialog())
				{
					// update list item
					ListViewItem.ListViewSubItem itemLoc = 
						new ListViewItem.ListViewSubItem(items[0],this.addSitemap.textBoxURL.Text);
					ListViewItem.ListViewSubItem itemLastMod = 
						new ListViewItem.ListViewSubItem(items[0],this.addSitemap.dateTimeLastModified.Value.ToString(
						SiteMapCore.GetDateTimeFormatString(this.index, false)));
					// Both cells are replaced with new subitems owned by the same row, keeping
					// column 0 as location and column 1 as last-modified, the order
					// SaveSitemapIndex reads.
					items[0].SubItems[0] = itemLoc;
					items[0].SubItems[1] = itemLastMod;
					this.bSaved = false;
				}
			}
		}

		private void onDubleClick(object sender, System.EventArgs e)
		{
			// Double-click reuses the edit path; the null arguments are harmless because
			// onEditSitemaps does not read them.
			onEditSitemaps(null, null);
		}

		private void onDeleteSitemap(object sender, System.EventArgs e)
		{
			ListView.SelectedListViewItemCollection items = this.listViewSitemaps.SelectedItems;

			// The && short-circuits, so no confirmation appears when nothing is selected; only an
			// answer other than No removes the row.
			if ( items.Count != 0
				&& DialogResult.No != MessageBox.Show(LangDic.GetValue("str_want_to_delete") + 
													  LangDic.GetValue("str_urls?"),
													  LangDic.GetValue("str_app_name"), 
												      MessageBoxButtons.YesNo,
													  MessageBoxIcon.Question))
			{
				// remove item
				this.listViewSitemaps.Items.Remove(items[0]);
				this.bSaved = false;
				// Removing the selected row leaves nothing selected, so this disables Edit and
				// Delete again.
				this.UpdateControlStates();
			}
		}

		/// <summary>
		/// Builds the whole XML document from the list view rows, with a UTF-8 declaration, a
		/// sitemapindex root and one sitemap element per row in list order.
		/// </summary>
		private void SaveSitemapIndex(string strPath)
		{
			int i;

			//Create new xml document
			XmlDocument xmlDocument = new XmlDocument();
			
			//Create xml declaration
			XmlDeclaration xmlDeclaration = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", "");
			xmlDocument.AppendChild(xmlDeclaration);
			
			//Create root element
			XmlElement root = xmlDocument.CreateElement("sitemapindex");

			//Create xmlns attribute 
			XmlAttribute xmlns = xmlDocument.CreateAttribute("xmlns");
			// The sitemap schema namespace is added as a plain xmlns attribute on the root; child
			// elements are created without a namespace and inherit it in the written file.
			xmlns.Value = "http://www.sitemaps.org/schemas/sitemap/0.9";
			root.Attributes.Append(xmlns);

			for (i=0; i<this.listViewSitemaps.Items.Count; i++)
			{
				// create new sitemap element
				XmlElement eSitemap	 = xmlDocument.CreateElement("sitemap");

				// create loc and last mod elements
				XmlElement eLoc		 = xmlDocument.CreateElement("loc");
				eLoc.InnerText		 = this.listViewSitemaps.Items[i].SubItems[0].Text;
				eSitemap.AppendChild(eLoc);

				// lastmod is written only when the date cell is non-empty; loc is always written,
				// even if empty.
				if (!this.listViewSitemaps.Items[i].SubItems[1].Text.Equals(""))
				{
					XmlElement eLastMod  = xmlDocument.CreateElement("lastmod");
					eLastMod.InnerText = this.listViewSitemaps.Items[i].SubItems[1].Text;
					eSitemap.AppendChild(eLastMod);
				}

				// append element and parent element
				root.AppendChild(eSitemap);
			}

			// The root is appended after the declaration so the declaration comes first in the
			// output.
			xmlDocument.AppendChild(root);
			// Writes to currentFilePath, so callers must set that path before calling; any I/O
			// exception propagates out and the caller's bSaved = true is skipped.
			xmlDocument.Save(this.currentFilePath);
		}

		private void onSave(object sender, System.EventArgs e)
		{
			// With no file path, Save behaves as Save As. If that dialog is cancelled bSaved stays
			// false, which is how onClosing, onNew and onUpload detect an abandoned save.
			if (this.HasCurrentFile())
			{
				// save file
				this.SaveSitemapIndex(this.currentFilePath);
				this.bSaved = true;
			}
			else 
				this.onSaveAs(sender,e);
		}

		private void onSaveAs(object sender, System.EventArgs e)
		{
			// Prefills the dialog with the current name, or the untitled string.
			this.saveFileDialogXML.FileName = this.get_CurrentFileName();
			if (DialogResult.OK == this.saveFileDialogXML.ShowDialog())
			{
				// The path, and with it the title, is set first because SaveSitemapIndex writes to
				// currentFilePath.
				this.set_CurrentFilePath( this.saveFileDialogXML.FileName);
				this.SaveSitemapIndex( this.currentFilePath );
				this.bSaved = true;
			}
		}

		private void onClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// prompt user to save changes if any
			if (!this.bSaved)
			{
				// Cancel vetoes the close; Yes saves and vetoes if the save did not complete; No
				// closes and drops the changes.
				DialogResult result = ShowSaveMessageBox();

				if (result == DialogResult.Cancel)
					// cancel
					e.Cancel = true;
				else if (result == DialogResult.Yes)
				{
					// save before exiting
					this.onSave(null, null);
					if (!this.bSaved)
						// save cancelled
						e.Cancel = true;
				}
			}
		}

		private void onNew(object sender, System.EventArgs e)
		{
			// prompt user to save changes if any
			if (!this.bSaved)
			{
				// Same three-way prompt as closing: Cancel or an abandoned save keeps the current
				// list, and No discards it.
				DialogResult result = ShowSaveMessageBox();
				// save changes ?
				if (result == DialogResult.Cancel)
					// cancel
					return;
				else if (result == DialogResult.Yes)
				{
					// save before exiting
					this.onSave(sender, e);
					if (!this.bSaved)
						// save cancelled
						return;
				}
			}

			// default stuff
			this.listViewSitemaps.Items.Clear();
			// The empty list counts as saved, and the empty path makes the next Save ask for a
			// file name.
			this.bSaved = true;
			this.set_CurrentFilePath("");
			this.UpdateControlStates();
		}

		private string get_AppPath()
		{
			return Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
		}

		/// <summary>
		/// Common functions to show save document ?
		/// </summary>
		/// <returns>The dialog result value identifying the user's selection</returns>
		private DialogResult ShowSaveMessageBox()
		{
			// Produces text such as the localized save prefix, then "index.xml ?" or the untitled
			// string followed by " ?".
			string message = LangDic.GetValue("str_save_changes_to") + 
				this.get_CurrentFileName() + " ?";
			return MessageBox.Show(message, 
				LangDic.GetValue("str_app_name"),
				MessageBoxButtons.YesNoCancel, 
				MessageBoxIcon.Warning);
		}

		private void onUpload(object sender, System.EventArgs e)
		{
			// prompt user to save changes if any
			if (!this.bSaved || this.currentFilePath.Length == 0)
			{
				// Upload needs a file on disk, so this also prompts for a clean but untitled list.
				// No on an untitled list aborts. No on a dirty list that has a path uploads the
				// last saved file, not the unsaved edits.
				DialogResult result = ShowSaveMessageBox();
				// save changes ?
				if (result == DialogResult.Cancel)
					// cancel
					return;
				else if (result == DialogResult.Yes)
				{
					// save before exiting
					this.onSave(null, null);
					// Both checks are needed: Save As can be cancelled, leaving the path empty and
					// bSaved false.
					if (!this.bSaved || this.currentFilePath.Length == 0)
						// save cancelled
						return;
				}
				else if (result == DialogResult.No && this.currentFilePath.Length == 0)
					return;
			}
			Upload u = new Upload();
			// The file location is handed over through static fields on Upload, set before
			// ShowDialog so the dialog can read them.
			Upload.path = this.currentFilePath;
			Upload.fileName = Path.GetFileName(this.currentFilePath);
			u.Text = u.Text + " - " + this.currentFilePath;
			u.ShowDialog();
		}

		/// <summary>
		/// Keeps the Edit and Delete controls in step with the list selection.
		/// </summary>
		private void onSelectedIndexChanged(object sender, System.EventArgs e)
		{
			//Update control states
			this.UpdateControlStates();
		}

		private void OnExit(object sender, System.EventArgs e)
		{
			// Close raises the Closing event, so quitting from the menu still goes through the
			// unsaved-changes prompt in onClosing.
			this.Close();
		}
	}
}
