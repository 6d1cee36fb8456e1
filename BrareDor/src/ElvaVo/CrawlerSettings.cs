/*
 * A modal dialog for editing five string lists that drive a crawler: sites, file extensions,
 * content types, exclusions, and parameters to remove. Before the form loads, the caller must
 * assign the four public StringCollection fields and a comboBoxSites instance, because OnLoad
 * clears every list view and refills it from those sources. The user edits entries in place. Add
 * buttons insert an item and open its label for typing, and Remove buttons delete every selected
 * item. When the dialog closes with DialogResult.OK, OnClosing writes the list views back into the
 * same collections and combo box, so the caller reads its results from the objects it passed in.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace ElvaVo
{
	public class CrawlerSettings : Form
	{
		//--------------------------------- event handler: public
		#region event handler: public

		public CrawlerSettings()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Reapplies localized text from LangDic to the captions and labels listed here. It is
		/// public so it can be called again after a language switch, and OnLoad also calls it.
		/// labelUserAgent and OKButton are not set here, so they keep their InitializeComponent
		/// text.
		/// </summary>
		public void LanguageChanged()
		{
			Text = LangDic.GetValue("title_crawler_settings");
			tabPageGeneral.Text         = LangDic.GetValue("tab_page_general");
			tabPageSites.Text           = LangDic.GetValue("grp_box_your_sites");
			buttonAddSite.Text          = LangDic.GetValue("button_add_long");
			buttonRemoveSite.Text       = LangDic.GetValue("button_remove");
			tabPageExtensions.Text      = LangDic.GetValue("tab_page_extentions");
			buttonAdd.Text              = LangDic.GetValue("button_add_long");
			buttonRemove.Text           = LangDic.GetValue("button_remove");
			tabPageTypes.Text           = LangDic.GetValue("tab_page_content_types");
			buttonAddType.Text          = LangDic.GetValue("button_add_long");
			buttonRemoveType.Text       = LangDic.GetValue("button_remove");
			tabPageExclude.Text         = LangDic.GetValue("grp_box_index_exclude");
			buttonAddExcl.Text          = LangDic.GetValue("button_add_long");
			buttonRemExcl.Text          = LangDic.GetValue("button_remove");
			tabPageRemoveParams.Text    = LangDic.GetValue("tab_page_remove_parameters");
			buttonAddRemParams.Text     = LangDic.GetValue("button_add_long");
			buttonRemoveRemParams.Text  = LangDic.GetValue("button_remove");
			buttonCancel.Text           = LangDic.GetValue("button_cancel");
			checkBoxSubdomens.Text      = LangDic.GetValue("check_box_subdomens");
			labelExtensions.Text        = LangDic.GetValue("label_extensions");
			labelTypes.Text             = LangDic.GetValue("label_content_types");
			labelExclude.Text           = LangDic.GetValue("label_exclude");
			labelRemoveParams.Text      = LangDic.GetValue("label_remove_params");
		}

		/// <summary>
		/// Starts in-place editing only when exactly one item is selected, so zero or several
		/// selected items do nothing. Editing works because every list view is built with LabelEdit
		/// = true.
		/// </summary>
		public void EditSelectedLabel(ListView lv)
		{
			if(lv.SelectedItems.Count==1)
			{
				lv.SelectedItems[0].BeginEdit();
			}
		}

		#endregion
		//--------------------------------- event handler: protected
		#region event handler: protected

		#endregion
		//--------------------------------- event handler: private
		#region event handler: private

		private void OnLoad(object sender, EventArgs e)
		{
			LanguageChanged();

			// Clearing first discards the designer's default items ("html", "htm", "text"), so
			// each list shows only what the caller supplied.
			listViewSites.Items.Clear();
			listViewExtensions.Items.Clear();
			listViewTypes.Items.Clear();
			listViewExclude.Items.Clear();
			listViewRemoveParams.Items.Clear();

			//Load sites
			for(int i=0; i<this.comboBoxSites.Items.Count; i++)
			{
				// Sites come from the combo box items via ToString, not from a StringCollection
				// like the other four lists.
				listViewSites.Items.Add(comboBoxSites.Items[i].ToString());
			}

			//Load extensions
			for(int i=0; i<strExtCol.Count; i++)
			{
				listViewExtensions.Items.Add(strExtCol[i]);
			}

			//Load content types
			for(int i=0; i<strContentTypesCol.Count; i++)
			{
				listViewTypes.Items.Add(strContentTypesCol[i]);
			}

			//Load exclude list
			for(int i=0; i<strExcludeCol.Count; i++)
			{
				listViewExclude.Items.Add(strExcludeCol[i]);
			}

			//Load remove params
			for(int i=0; i<strRemoveParamsCol.Count; i++)
			{
				listViewRemoveParams.Items.Add(strRemoveParamsCol[i]);
			}
		}

		/// <summary>
		/// Saves the lists back only when closing with OK. Any other result returns without
		/// touching the caller's collections.
		/// </summary>
		private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(DialogResult==DialogResult.OK)
			{
				// An empty extension list blocks saving. For example, if the user removes both
				// "html" and "htm" and presses OK, a message appears, e.Cancel keeps the form
				// open, and nothing is written back.
				if(listViewExtensions.Items.Count==0)
				{
					MessageBox.Show(LangDic.GetValue("msg_crawler_no_index_extension"), LangDic.GetValue("title_crawler"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					e.Cancel=true;
					return;
				}
				// Each target is cleared and then rebuilt in list order. An item whose label was
				// left blank after Add is copied as an empty string.
				strExtCol.Clear();
				strContentTypesCol.Clear();
				strExcludeCol.Clear();
				strRemoveParamsCol.Clear();
				comboBoxSites.Items.Clear();
				
				int i;
				for(i=0; i<listViewExtensions.Items.Count; i++)
				{
					strExtCol.Add(listViewExtensions.Items[i].Text);
				}
				for(i=0; i<listViewTypes.Items.Count; i++)
				{
					strContentTypesCol.Add(listViewTypes.Items[i].Text);
				}
				for(i=0; i<listViewExclude.Items.Count; i++)
				{
					strExcludeCol.Add(listViewExclude.Items[i].Text);
				}
				for(i=0; i<listViewRemoveParams.Items.Count; i++)
				{
					strRemoveParamsCol.Add(listViewRemoveParams.Items[i].Text);
				}
				for(i=0; i<listViewSites.Items.Count; i++)
				{
					comboBoxSites.Items.Add(listViewSites.Items[i].Text);
				}
			}
		}
		
		/// <summary>
		/// Closing with OK comes from OKButton.DialogResult being set to OK, so the saving happens
		/// in OnClosing rather than in this handler.
		/// </summary>
		private void OnOK(object sender, System.EventArgs e)
		{
		}

		private void OnExtAddClick(Object sender, System.EventArgs e)
		{
			// Items.Add returns the new item, and BeginEdit opens its blank label so the user
			// types the value straight away.
			listViewExtensions.Items.Add("").BeginEdit();
		}

		private void OnExtRemoveClick(object sender, System.EventArgs e)
		{
			// The guard is needed because a do-while runs once, and SelectedItems[0] would fail
			// with nothing selected. Each removal shrinks the selection, so three selected items
			// take three passes.
			if(listViewExtensions.SelectedItems.Count!=0)
			{
				do
				{
					listViewExtensions.Items.Remove(this.listViewExtensions.SelectedItems[0]);
				}while(listViewExtensions.SelectedItems.Count!=0);
			}
		}
	
		private void OnExtensionsDoubleClick(Object sender, System.EventArgs e)
		{
			EditSelectedLabel(listViewExtensions);
		}
		
		private void OnTypesAddClick(object sender, System.EventArgs e)
		{
			listViewTypes.Items.Add("").BeginEdit();
		}
		
		private void OnTypesRemoveClick(object sender, System.EventArgs e)
		{
			if(listViewTypes.SelectedItems.Count!=0)
			{
				do
				{
					listViewTypes.Items.Remove(this.listViewTypes.SelectedItems[0]);
				}while(listViewTypes.SelectedItems.Count!=0);
			}
		}
		
		private void OnTypesDoubleClick(object sender, System.EventArgs e)
		{
			EditSelectedLabel(listViewTypes);
		}
		
		private void OnAddExcludeClick(object sender, System.EventArgs e)
		{
			listViewExclude.Items.Add("").BeginEdit();
		}

		private void OnExcludeRemoveClick(object sender, System.EventArgs e)
		{
			if(listViewExclude.SelectedItems.Count!=0)
			{
				do
				{
					listViewExclude.Items.Remove(this.listViewExclude.SelectedItems[0]);
				}while(listViewExclude.SelectedItems.Count!=0);
			}
		}
		
		private void OnExcludeDoubleClick(object sender, System.EventArgs e)
		{
			EditSelectedLabel(listViewExclude);
		}

		private void OnAddSite(object sender, System.EventArgs e)
		{
			listViewSites.Items.Add("http://").BeginEdit();
		}

		private void OnRemoveSite(object sender, System.EventArgs e)
		{
			if(listViewSites.SelectedItems.Count!=0)
			{
				do
				{
					listViewSites.Items.Remove(this.listViewSites.SelectedItems[0]);
				}while(listViewSites.SelectedItems.Count!=0);
			}
		}
		
		private void OnSitesDoubleClick(object sender, System.EventArgs e)
		{
			EditSelectedLabel(listViewSites);
		}

		private void OnRemParamsAdd(object sender, System.EventArgs e)
		{
			listViewRemoveParams.Items.Add("").BeginEdit();
		}
		
		private void OnRemParamsRemove(object sender, System.EventArgs e)
		{
			if(listViewRemoveParams.SelectedItems.Count!=0)
			{
				do
				{
					listViewRemoveParams.Items.Remove(this.listViewRemoveParams.SelectedItems[0]);
				}while(listViewRemoveParams.SelectedItems.Count!=0);
			}
		}

		private void OnRemParamsDoubleClick(object sender, System.EventArgs e)
		{
			EditSelectedLabel(listViewRemoveParams);
		}
		
		#endregion
		//--------------------------------- member variables: public
		#region member variables: public

		public StringCollection strExtCol     = null;
		/// <summary>
		/// Like strExtCol, this must be assigned before the form loads. OnLoad reads its Count and
		/// OnClosing clears and refills it in place.
		/// </summary>
		public StringCollection strContentTypesCol = null;
		public StringCollection strExcludeCol = null;
		public StringCollection strRemoveParamsCol = null;
		/// <summary>
		/// InitializeComponent does not create this combo box, so the caller must assign one. Its
		/// items are both the source and the destination of the site list.
		/// </summary>
		public System.Windows.Forms.ComboBox comboBoxSites;
		/// <summary>
		/// Built as a DropDownList with five fixed entries. This class never reads or sets its
		/// selection.
		/// </summary>
		public System.Windows.Forms.ComboBox comboBoxUserAgent;
		/// <summary>
		/// Created with Visible = false on the General tab, yet LanguageChanged still sets its
		/// caption.
		/// </summary>
		public System.Windows.Forms.CheckBox checkBoxSubdomens;

		#endregion
		//--------------------------------- member variables: protected
		#region member variables: protected

		#endregion
		//--------------------------------- member variables: private
		#region member variables: private

		private System.Windows.Forms.Button buttonRemoveSite;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ListView listViewExtensions;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPageSites;
		private System.Windows.Forms.TabPage tabPageExtensions;
		private System.Windows.Forms.TabPage tabPageTypes;
		private System.Windows.Forms.TabPage tabPageExclude;
		private System.Windows.Forms.ListView listViewSites;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ListView listViewExclude;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ListView listViewRemoveParams;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Button buttonRemoveRemParams;
		private System.Windows.Forms.Button buttonAddRemParams;
		private System.Windows.Forms.TabPage tabPageRemoveParams;
		private System.Windows.Forms.TabPage tabPageGeneral;
		private System.Windows.Forms.Label labelUserAgent;
		private System.Windows.Forms.Label labelExtensions;
		private System.Windows.Forms.Label labelExclude;
		private System.Windows.Forms.Label labelRemoveParams;
		private System.Windows.Forms.Label labelTypes;
		private System.Windows.Forms.ListView listViewTypes;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.Button buttonAddType;
		private System.Windows.Forms.Button buttonRemoveType;
		private System.Windows.Forms.Button buttonAddSite;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonRemove;
		private System.Windows.Forms.Button buttonAddExcl;
		private System.Windows.Forms.Button buttonRemExcl;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button OKButton;
		/// <summary>
		/// Stays null unless components are added to it. Dispose checks for null before disposing
		/// it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>

		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit Dispose, not from a finalizer. The
			// base class then disposes the form's controls.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CrawlerSettings));
			this.buttonRemove = new System.Windows.Forms.Button();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.listViewExtensions = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.buttonRemExcl = new System.Windows.Forms.Button();
			this.buttonAddExcl = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.checkBoxSubdomens = new System.Windows.Forms.CheckBox();
			this.buttonRemoveSite = new System.Windows.Forms.Button();
			this.buttonAddSite = new System.Windows.Forms.Button();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.labelUserAgent = new System.Windows.Forms.Label();
			this.comboBoxUserAgent = new System.Windows.Forms.ComboBox();
			this.tabPageSites = new System.Windows.Forms.TabPage();
			this.listViewSites = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.tabPageExtensions = new System.Windows.Forms.TabPage();
			this.labelExtensions = new System.Windows.Forms.Label();
			this.tabPageTypes = new System.Windows.Forms.TabPage();
			this.tabPageExclude = new System.Windows.Forms.TabPage();
			this.labelExclude = new System.Windows.Forms.Label();
			this.listViewExclude = new System.Windows.Forms.ListView();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.tabPageRemoveParams = new System.Windows.Forms.TabPage();
			this.labelRemoveParams = new System.Windows.Forms.Label();
			this.listViewRemoveParams = new System.Windows.Forms.ListView();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.buttonAddRemParams = new System.Windows.Forms.Button();
			this.buttonRemoveRemParams = new System.Windows.Forms.Button();
			this.labelTypes = new System.Windows.Forms.Label();
			this.listViewTypes = new System.Windows.Forms.ListView();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.buttonAddType = new System.Windows.Forms.Button();
			this.buttonRemoveType = new System.Windows.Forms.Button();
			this.tabControl.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.tabPageSites.SuspendLayout();
			this.tabPageExtensions.SuspendLayout();
			this.tabPageTypes.SuspendLayout();
			this.tabPageExclude.SuspendLayout();
			this.tabPageRemoveParams.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonRemove
			// 
			this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonRemove.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonRemove.Location = new System.Drawing.Point(496, 232);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(124, 24);
			this.buttonRemove.TabIndex = 2;
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.Click += new System.EventHandler(this.OnExtRemoveClick);
			// 
			// buttonAdd
			// 
			this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonAdd.Location = new System.Drawing.Point(352, 232);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(124, 24);
			this.buttonAdd.TabIndex = 1;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.Click += new System.EventHandler(this.OnExtAddClick);
			// 
			// listViewExtensions
			// 
			this.listViewExtensions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewExtensions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								 this.columnHeader1});
			this.listViewExtensions.FullRowSelect = true;
			this.listViewExtensions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewExtensions.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																								new System.Windows.Forms.ListViewItem("html"),
																								new System.Windows.Forms.ListViewItem("htm")});
			this.listViewExtensions.LabelEdit = true;
			this.listViewExtensions.Location = new System.Drawing.Point(8, 40);
			this.listViewExtensions.Name = "listViewExtensions";
			this.listViewExtensions.Size = new System.Drawing.Size(616, 184);
			this.listViewExtensions.TabIndex = 8;
			this.listViewExtensions.View = System.Windows.Forms.View.SmallIcon;
			this.listViewExtensions.DoubleClick += new System.EventHandler(this.OnExtensionsDoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 500;
			// 
			// buttonRemExcl
			// 
			this.buttonRemExcl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonRemExcl.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonRemExcl.Location = new System.Drawing.Point(496, 232);
			this.buttonRemExcl.Name = "buttonRemExcl";
			this.buttonRemExcl.Size = new System.Drawing.Size(124, 24);
			this.buttonRemExcl.TabIndex = 3;
			this.buttonRemExcl.Text = "Remove";
			this.buttonRemExcl.Click += new System.EventHandler(this.OnExcludeRemoveClick);
			// 
			// buttonAddExcl
			// 
			this.buttonAddExcl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonAddExcl.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonAddExcl.Location = new System.Drawing.Point(352, 232);
			this.buttonAddExcl.Name = "buttonAddExcl";
			this.buttonAddExcl.Size = new System.Drawing.Size(124, 24);
			this.buttonAddExcl.TabIndex = 1;
			this.buttonAddExcl.Text = "Add";
			this.buttonAddExcl.Click += new System.EventHandler(this.OnAddExcludeClick);
			// 
			// OKButton
			// 
			this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.OKButton.Location = new System.Drawing.Point(464, 304);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(80, 24);
			this.OKButton.TabIndex = 6;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OnOK);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonCancel.Location = new System.Drawing.Point(560, 304);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 24);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "Cancel";
			// 
			// checkBoxSubdomens
			// 
			this.checkBoxSubdomens.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.checkBoxSubdomens.Location = new System.Drawing.Point(16, 128);
			this.checkBoxSubdomens.Name = "checkBoxSubdomens";
			this.checkBoxSubdomens.Size = new System.Drawing.Size(248, 24);
			this.checkBoxSubdomens.TabIndex = 5;
			this.checkBoxSubdomens.Text = "Include Subdomens";
			this.checkBoxSubdomens.Visible = false;
			// 
			// buttonRemoveSite
			// 
			this.buttonRemoveSite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonRemoveSite.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonRemoveSite.Location = new System.Drawing.Point(496, 232);
			this.buttonRemoveSite.Name = "buttonRemoveSite";
			this.buttonRemoveSite.Size = new System.Drawing.Size(124, 24);
			this.buttonRemoveSite.TabIndex = 3;
			this.buttonRemoveSite.Text = "Remove";
			this.buttonRemoveSite.Click += new System.EventHandler(this.OnRemoveSite);
			// 
			// buttonAddSite
			// 
			this.buttonAddSite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonAddSite.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonAddSite.Location = new System.Drawing.Point(352, 232);
			this.buttonAddSite.Name = "buttonAddSite";
			this.buttonAddSite.Size = new System.Drawing.Size(124, 24);
			this.buttonAddSite.TabIndex = 1;
			this.buttonAddSite.Text = "Add";
			this.buttonAddSite.Click += new System.EventHandler(this.OnAddSite);
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.Controls.Add(this.tabPageGeneral);
			this.tabControl.Controls.Add(this.tabPageSites);
			this.tabControl.Controls.Add(this.tabPageExtensions);
			this.tabControl.Controls.Add(this.tabPageTypes);
			this.tabControl.Controls.Add(this.tabPageExclude);
			this.tabControl.Controls.Add(this.tabPageRemoveParams);
			this.tabControl.Location = new System.Drawing.Point(8, 8);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(640, 288);
			this.tabControl.TabIndex = 8;
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.BackColor = System.Drawing.Color.White;
			this.tabPageGeneral.Controls.Add(this.labelUserAgent);
			this.tabPageGeneral.Controls.Add(this.comboBoxUserAgent);
			this.tabPageGeneral.Controls.Add(this.checkBoxSubdomens);
			this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.Size = new System.Drawing.Size(632, 262);
			this.tabPageGeneral.TabIndex = 4;
			this.tabPageGeneral.Text = "General";
			// 
			// labelUserAgent
			// 
			this.labelUserAgent.Location = new System.Drawing.Point(16, 16);
			this.labelUserAgent.Name = "labelUserAgent";
			this.labelUserAgent.Size = new System.Drawing.Size(240, 16);
			this.labelUserAgent.TabIndex = 7;
			this.labelUserAgent.Text = "User-agent:";
			// 
			// comboBoxUserAgent
			// 
			this.comboBoxUserAgent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUserAgent.Items.AddRange(new object[] {
																   "BrareDor",
																   "Internet Explorer 6.0",
																   "Internet Explorer 7.0",
																   "Mozilla Firefox 1.0",
																   "Mozilla Firefox 2.0"});
			this.comboBoxUserAgent.Location = new System.Drawing.Point(16, 40);
			this.comboBoxUserAgent.Name = "comboBoxUserAgent";
			this.comboBoxUserAgent.Size = new System.Drawing.Size(200, 21);
			this.comboBoxUserAgent.TabIndex = 4;
			// 
			// tabPageSites
			// 
			this.tabPageSites.BackColor = System.Drawing.Color.White;
			this.tabPageSites.Controls.Add(this.listViewSites);
			this.tabPageSites.Controls.Add(this.buttonRemoveSite);
			this.tabPageSites.Controls.Add(this.buttonAddSite);
			this.tabPageSites.Location = new System.Drawing.Point(4, 22);
			this.tabPageSites.Name = "tabPageSites";
			this.tabPageSites.Size = new System.Drawing.Size(632, 262);
			this.tabPageSites.TabIndex = 3;
			this.tabPageSites.Text = "Your sites";
			// 
			// listViewSites
			// 
			this.listViewSites.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewSites.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.columnHeader2});
			this.listViewSites.FullRowSelect = true;
			this.listViewSites.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewSites.LabelEdit = true;
			this.listViewSites.Location = new System.Drawing.Point(8, 8);
			this.listViewSites.Name = "listViewSites";
			this.listViewSites.Size = new System.Drawing.Size(616, 216);
			this.listViewSites.TabIndex = 8;
			this.listViewSites.View = System.Windows.Forms.View.SmallIcon;
			this.listViewSites.DoubleClick += new System.EventHandler(this.OnSitesDoubleClick);
			// 
			// columnHeader2
			// 
			this.columnHeader2.Width = 500;
			// 
			// tabPageExtensions
			// 
			this.tabPageExtensions.BackColor = System.Drawing.Color.White;
			this.tabPageExtensions.Controls.Add(this.labelExtensions);
			this.tabPageExtensions.Controls.Add(this.listViewExtensions);
			this.tabPageExtensions.Controls.Add(this.buttonAdd);
			this.tabPageExtensions.Controls.Add(this.buttonRemove);
			this.tabPageExtensions.Location = new System.Drawing.Point(4, 22);
			this.tabPageExtensions.Name = "tabPageExtensions";
			this.tabPageExtensions.Size = new System.Drawing.Size(632, 262);
			this.tabPageExtensions.TabIndex = 0;
			this.tabPageExtensions.Text = "Extensions";
			// 
			// labelExtensions
			// 
			this.labelExtensions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelExtensions.Location = new System.Drawing.Point(8, 8);
			this.labelExtensions.Name = "labelExtensions";
			this.labelExtensions.Size = new System.Drawing.Size(616, 32);
			this.labelExtensions.TabIndex = 9;
			this.labelExtensions.Text = "Extensions to follow";
			// 
			// tabPageTypes
			// 
			this.tabPageTypes.BackColor = System.Drawing.Color.White;
			this.tabPageTypes.Controls.Add(this.labelTypes);
			this.tabPageTypes.Controls.Add(this.listViewTypes);
			this.tabPageTypes.Controls.Add(this.buttonAddType);
			this.tabPageTypes.Controls.Add(this.buttonRemoveType);
			this.tabPageTypes.Location = new System.Drawing.Point(4, 22);
			this.tabPageTypes.Name = "tabPageTypes";
			this.tabPageTypes.Size = new System.Drawing.Size(632, 262);
			this.tabPageTypes.TabIndex = 5;
			this.tabPageTypes.Text = "Content Types";
			// 
			// tabPageExclude
			// 
			this.tabPageExclude.BackColor = System.Drawing.Color.White;
			this.tabPageExclude.Controls.Add(this.labelExclude);
			this.tabPageExclude.Controls.Add(this.buttonAddExcl);
			this.tabPageExclude.Controls.Add(this.buttonRemExcl);
			this.tabPageExclude.Controls.Add(this.listViewExclude);
			this.tabPageExclude.Location = new System.Drawing.Point(4, 22);
			this.tabPageExclude.Name = "tabPageExclude";
			this.tabPageExclude.Size = new System.Drawing.Size(632, 262);
			this.tabPageExclude.TabIndex = 1;
			this.tabPageExclude.Text = "Exclude";
			// 
			// labelExclude
			// 
			this.labelExclude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelExclude.Location = new System.Drawing.Point(8, 8);
			this.labelExclude.Name = "labelExclude";
			this.labelExclude.Size = new System.Drawing.Size(616, 32);
			this.labelExclude.TabIndex = 10;
			this.labelExclude.Text = "Exclude";
			// 
			// listViewExclude
			// 
			this.listViewExclude.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewExclude.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.columnHeader3});
			this.listViewExclude.FullRowSelect = true;
			this.listViewExclude.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewExclude.LabelEdit = true;
			this.listViewExclude.Location = new System.Drawing.Point(8, 40);
			this.listViewExclude.Name = "listViewExclude";
			this.listViewExclude.Size = new System.Drawing.Size(616, 184);
			this.listViewExclude.TabIndex = 8;
			this.listViewExclude.View = System.Windows.Forms.View.SmallIcon;
			this.listViewExclude.DoubleClick += new System.EventHandler(this.OnExcludeDoubleClick);
			// 
			// columnHeader3
			// 
			this.columnHeader3.Width = 500;
			// 
			// tabPageRemoveParams
			// 
			this.tabPageRemoveParams.BackColor = System.Drawing.Color.White;
			this.tabPageRemoveParams.Controls.Add(this.labelRemoveParams);
			this.tabPageRemoveParams.Controls.Add(this.listViewRemoveParams);
			this.tabPageRemoveParams.Controls.Add(this.buttonAddRemParams);
			this.tabPageRemoveParams.Controls.Add(this.buttonRemoveRemParams);
			this.tabPageRemoveParams.Location = new System.Drawing.Point(4, 22);
			this.tabPageRemoveParams.Name = "tabPageRemoveParams";
			this.tabPageRemoveParams.Size = new System.Drawing.Size(632, 262);
			this.tabPageRemoveParams.TabIndex = 2;
			this.tabPageRemoveParams.Text = "Remove parameters";
			// 
			// labelRemoveParams
			// 
			this.labelRemoveParams.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelRemoveParams.Location = new System.Drawing.Point(8, 8);
			this.labelRemoveParams.Name = "labelRemoveParams";
			this.labelRemoveParams.Size = new System.Drawing.Size(616, 32);
			this.labelRemoveParams.TabIndex = 11;
			this.labelRemoveParams.Text = "Remove parameters";
			// 
			// listViewRemoveParams
			// 
			this.listViewRemoveParams.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewRemoveParams.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								   this.columnHeader4});
			this.listViewRemoveParams.FullRowSelect = true;
			this.listViewRemoveParams.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewRemoveParams.LabelEdit = true;
			this.listViewRemoveParams.Location = new System.Drawing.Point(8, 40);
			this.listViewRemoveParams.Name = "listViewRemoveParams";
			this.listViewRemoveParams.Size = new System.Drawing.Size(616, 184);
			this.listViewRemoveParams.TabIndex = 9;
			this.listViewRemoveParams.View = System.Windows.Forms.View.SmallIcon;
			this.listViewRemoveParams.DoubleClick += new System.EventHandler(this.OnRemParamsDoubleClick);
			// 
			// columnHeader4
			// 
			this.columnHeader4.Width = 500;
			// 
			// buttonAddRemParams
			// 
			this.buttonAddRemParams.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonAddRemParams.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonAddRemParams.Location = new System.Drawing.Point(352, 232);
			this.buttonAddRemParams.Name = "buttonAddRemParams";
			this.buttonAddRemParams.Size = new System.Drawing.Size(124, 24);
			this.buttonAddRemParams.TabIndex = 1;
			this.buttonAddRemParams.Text = "Add";
			this.buttonAddRemParams.Click += new System.EventHandler(this.OnRemParamsAdd);
			// 
			// buttonRemoveRemParams
			// 
			this.buttonRemoveRemParams.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonRemoveRemParams.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonRemoveRemParams.Location = new System.Drawing.Point(496, 232);
			this.buttonRemoveRemParams.Name = "buttonRemoveRemParams";
			this.buttonRemoveRemParams.Size = new System.Drawing.Size(124, 24);
			this.buttonRemoveRemParams.TabIndex = 3;
			this.buttonRemoveRemParams.Text = "Remove";
			this.buttonRemoveRemParams.Click += new System.EventHandler(this.OnRemParamsRemove);
			// 
			// labelTypes
			// 
			this.labelTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelTypes.Location = new System.Drawing.Point(8, 8);
			this.labelTypes.Name = "labelTypes";
			this.labelTypes.Size = new System.Drawing.Size(616, 32);
			this.labelTypes.TabIndex = 13;
			this.labelTypes.Text = "Content types";
			// 
			// listViewTypes
			// 
			this.listViewTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewTypes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.columnHeader5});
			this.listViewTypes.FullRowSelect = true;
			this.listViewTypes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewTypes.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																						  new System.Windows.Forms.ListViewItem("text")});
			this.listViewTypes.LabelEdit = true;
			this.listViewTypes.Location = new System.Drawing.Point(8, 40);
			this.listViewTypes.Name = "listViewTypes";
			this.listViewTypes.Size = new System.Drawing.Size(616, 184);
			this.listViewTypes.TabIndex = 12;
			this.listViewTypes.View = System.Windows.Forms.View.SmallIcon;
			this.listViewTypes.DoubleClick += new System.EventHandler(this.OnTypesDoubleClick);
			// 
			// columnHeader5
			// 
			this.columnHeader5.Width = 500;
			// 
			// buttonAddType
			// 
			this.buttonAddType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonAddType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonAddType.Location = new System.Drawing.Point(352, 232);
			this.buttonAddType.Name = "buttonAddType";
			this.buttonAddType.Size = new System.Drawing.Size(124, 24);
			this.buttonAddType.TabIndex = 10;
			this.buttonAddType.Text = "Add";
			this.buttonAddType.Click += new System.EventHandler(this.OnTypesAddClick);
			// 
			// buttonRemoveType
			// 
			this.buttonRemoveType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonRemoveType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonRemoveType.Location = new System.Drawing.Point(496, 232);
			this.buttonRemoveType.Name = "buttonRemoveType";
			this.buttonRemoveType.Size = new System.Drawing.Size(124, 24);
			this.buttonRemoveType.TabIndex = 11;
			this.buttonRemoveType.Text = "Remove";
			this.buttonRemoveType.Click += new System.EventHandler(this.OnTypesRemoveClick);
			// 
			// CrawlerSettings
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(658, 336);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CrawlerSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Crawler Settings";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
			this.Load += new System.EventHandler(this.OnLoad);
			this.tabControl.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.tabPageSites.ResumeLayout(false);
			this.tabPageExtensions.ResumeLayout(false);
			this.tabPageTypes.ResumeLayout(false);
			this.tabPageExclude.ResumeLayout(false);
			this.tabPageRemoveParams.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
