using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;

using ES.Controls;
using BELVOVEX.NET;



namespace BrareDor
{
	/// <summary>
	/// Project setting form.
	/// </summary>
	public partial class ProjectSettingForm : System.Windows.Forms.Form
	{
		System.ComponentModel.IContainer components;

		ImportRobotsForm m_ImportRobotsForm;
		private ES.Controls.CustomTextBox textBoxSitemapDestination;
		private System.Windows.Forms.NumericUpDown numericUpDownTimeOut;
		private System.Windows.Forms.Label labelTimeOut;
		private System.Windows.Forms.CheckBox checkBoxHTTPGZipCompression;
		private System.Windows.Forms.CheckBox checkBoxMatchCaseUrlImport;
		private System.Windows.Forms.CheckBox checkBoxEscapeUrls;
		private ReadyToUseSettingsList m_ReadyToUseSettingsList;
		private ES.Controls.GradientToolTip toolTipError;
		private ES.Controls.CustomTextBox textBoxExportDirectory;
		private System.Windows.Forms.TabPage tabPageGeneralSettings;
		private System.Windows.Forms.ComboBox comboBoxDefChangeFreq;
		private System.Windows.Forms.GroupBox groupBoxDefaultLastModified;
		private System.Windows.Forms.RadioButton radioButtonCurent;
		private System.Windows.Forms.RadioButton radioButtonNow;
		private System.Windows.Forms.RadioButton radioButtonNo;
		private System.Windows.Forms.DateTimePicker dateTimePickerDefLastModified;
		private System.Windows.Forms.Label labelTZ;
		private System.Windows.Forms.Label labelDateTimeFormat;
		private System.Windows.Forms.ComboBox comboBoxTimeZone;
		private System.Windows.Forms.ComboBox comboBoxDateTimeFormat;
		private System.Windows.Forms.NumericUpDown numericUpDownDefPriority;
		private System.Windows.Forms.CheckBox checkBoxUseDefPriority;
		private System.Windows.Forms.CheckBox checkBoxDefChangeFreq;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.Label labelProjSettingInfo;
		private System.Windows.Forms.TabPage tabPageCrawlerSettings;
		private ES.Controls.FadeButton buttonCancel;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPageGeneralSettings1;
		private System.Windows.Forms.TabPage tabPageFilters;
		private System.Windows.Forms.CheckedListBox checkedListBoxColumns;
		private System.Windows.Forms.TabPage tabPageIndexFileSettings;
		private System.Windows.Forms.TabPage tabPageFTPSettings;
		private System.Windows.Forms.CheckBox checkBoxUseLastModForIndex;
		private System.Windows.Forms.Label labelIndexLocation;
		private System.Windows.Forms.Label labelUrlsCount;
		private System.Windows.Forms.NumericUpDown numericUpDownUrlsCount;
		private System.Windows.Forms.Label labelIndexFileName;
		private System.Windows.Forms.TextBox textBoxIndexFileName;
		private System.Windows.Forms.Label labelDirectory;
		private ES.Controls.GradientToolTip toolTipInfo;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.Label labelFTPServer;
		private System.Windows.Forms.Label labelLogin;
		private ES.Controls.CustomTextBox textBoxLogin;
		private System.Windows.Forms.GroupBox groupBoxIndexSettings;
		private System.Windows.Forms.GroupBox groupBoxSitemapSettings;
		private System.Windows.Forms.TextBox textBoxSitemapFileName;
		private ES.Controls.CustomTextBox textBoxDirectory;
		private System.Windows.Forms.Label labelSitemapFileName;
		private System.Windows.Forms.Label labelExportDirectory;
		private System.Windows.Forms.Label labelFilterInfo;
		private System.Windows.Forms.CheckBox checkBoxUseGZip;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private ES.Controls.CustomSitemapPanel customPanel;
		private System.Windows.Forms.CheckBox checkBoxKeepAlive;
		private System.Windows.Forms.CheckBox checkBoxUsePassiveMode;
		private System.Windows.Forms.CheckBox checkBoxClearExportDirectory;
		private System.Windows.Forms.TabControl tabControl2;
		private System.Windows.Forms.TabPage tabPageClawlerGeneralSettings;
		private ES.Controls.CustomListView listViewExtension;
		private ES.Controls.FadeButton buttonFollowRemove;
		private System.Windows.Forms.Label labelFollowInfo;
		private System.Windows.Forms.ToolStripMenuItem toolStripItemExtAdd;
		private System.Windows.Forms.ToolStripMenuItem toolStripItemExtEdit;
		private System.Windows.Forms.ToolStripMenuItem toolStripItemExtRemove;
		private System.Windows.Forms.TabPage tabPageExceptions;
		private System.Windows.Forms.TabPage tabPageExtension;
		private System.Windows.Forms.Label labelExceptionInfo;
		private System.Windows.Forms.TabPage tabPageRemoveParametrs;
		private ES.Controls.FadeButton buttonImpurtFromRobots;
		private ES.Controls.FadeButton buttonExceptionAdd;
		private ES.Controls.CustomListView listViewExceptions;
		private ES.Controls.FadeButton buttonFollowDefault;
		private ES.Controls.FadeButton buttonFollowAdd;
		private ES.Controls.FadeButton buttonFollowEdit;
		private ES.Controls.CustomListView listViewReadyToUse;
		private ES.Controls.FadeButton buttonUse;
		private ES.Controls.CustomListView listViewPrioreties;
		private System.Windows.Forms.ImageList imageList;
		private ES.Controls.CustomTextBox textBoxFTPServer;
		private ES.Controls.FadeButton buttonBrowse;
		private ES.Controls.FadeButton buttonPriorityAdd;
		private ES.Controls.FadeButton buttonPriorityEdit;
		private ES.Controls.FadeButton buttonPriorityDelete;
		private ES.Controls.CustomListView listViewProcessingAttributes;
		private ES.Controls.CustomSitemapPanel customSitemapPanel;
		private ES.Controls.FadeButton buttonOK;
		private ES.Controls.FadeButton buttonContenetTypeEdit;
		private ES.Controls.FadeButton buttonContenetTypeRemove;
		private ES.Controls.CustomListView listViewRemoveParametrs;
		private ES.Controls.FadeButton buttonRemoveParamsAdd;
		private ES.Controls.FadeButton buttonRemoveParamsEdit;
		private ES.Controls.FadeButton buttonIncludeEdit;
		private ES.Controls.FadeButton buttonIncludeAdd;
		private ES.Controls.FadeButton buttonExceptionEdit;
		private System.Windows.Forms.Label labelDeleteParamsInfo;
		private System.Windows.Forms.GroupBox groupBoxSetPriority;
		private ES.Controls.FadeButton buttonRemoveParamsDelete;
		private System.Windows.Forms.ContextMenuStrip contextMenuRemoveParams;
		private System.Windows.Forms.ContextMenuStrip contextMenuIncludes;
		private System.Windows.Forms.ContextMenuStrip contextMenuExtension;
		private System.Windows.Forms.ToolStripMenuItem toolStripItemParamsAdd;
		private System.Windows.Forms.ToolStripMenuItem toolStripItemIncludeEdit;
		private System.Windows.Forms.ToolStripMenuItem toolStripItemParamsEdit;
		private System.Windows.Forms.ToolStripMenuItem toolStripItemParamsRemove;
		private System.Windows.Forms.TabPage tabPageInclude;
		private System.Windows.Forms.ContextMenuStrip contextMenuException;
		private System.Windows.Forms.ToolStripMenuItem toolStripItemExceptionAdd;
		private System.Windows.Forms.ToolStripMenuItem toolStripItemExceptionEdit;
		private System.Windows.Forms.ToolStripMenuItem toolStripItemExceptionRemove;
		private ES.Controls.CustomListView listViewIncludes;
		private System.Windows.Forms.Label labelIncudesInfo;
		private ES.Controls.FadeButton buttonIncludeRemove;
		private System.Windows.Forms.ToolStripMenuItem toolStripItemIncludeAdd;
		private System.Windows.Forms.ToolStripMenuItem toolStripItemIncludeDelete;
		private System.Windows.Forms.ToolStripMenuItem toolStripItemContentTypeDelete;
		private System.Windows.Forms.TabPage tabPageContentType;
		private ES.Controls.FadeButton buttonContentTypeAdd;
		private ES.Controls.CustomListView listViewContentType;
		private System.Windows.Forms.Label labelUserAgent;
		private System.Windows.Forms.TabPage tabPageReadyToUse;
		private System.Windows.Forms.CheckBox checkBoxMinimizeToTray;
		private System.Windows.Forms.ContextMenuStrip contextMenuContentType;
		private System.Windows.Forms.Label labelContentTypeInfo;
		private System.Windows.Forms.ToolStripMenuItem toolStripItemContentTypeAdd;
		private System.Windows.Forms.ToolStripMenuItem toolStripItemContentTypeEdit;
		private System.Windows.Forms.CheckBox checkBoxCrawlSubfoldersOnly;
		private System.Windows.Forms.Label labelCrawlingDepth;
		private System.Windows.Forms.NumericUpDown numericUpDownCrawlingDepth;
		private System.Windows.Forms.ComboBox comboBoxUserAgent;
		private System.Windows.Forms.ContextMenuStrip contextMenuPriority;
		private System.Windows.Forms.ToolStripMenuItem toolStripItemPriorityAdd;
		private System.Windows.Forms.ToolStripMenuItem toolStripItemPriorityEdit;
		private System.Windows.Forms.ToolStripMenuItem toolStripItemPriorityDelete;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.Label labelReadyToUseInfo;
		private System.Windows.Forms.TabPage tabPageProcessingAttributes;
		private System.Windows.Forms.CheckBox checkBoxTurnOffRemoveParams;
		private System.Windows.Forms.Label labelProcessingAttributesInfo;
		private ES.Controls.FadeButton buttonExceptionDelete;
        #region ProjectSettingForm()

		public ProjectSettingForm()
		{
			InitializeComponent();

			listViewProcessingAttributes.Columns.Add("",listViewProcessingAttributes.Width - 40);
			listViewRemoveParametrs.Columns.Add("",listViewRemoveParametrs.Width - 40);
			listViewContentType.Columns.Add("",listViewContentType.Width - 40);
			listViewReadyToUse.Columns.Add("",listViewReadyToUse.Width - 40);
			listViewExceptions.Columns.Add("",listViewExceptions.Width - 40);
			listViewExtension.Columns.Add("",listViewExtension.Width - 40);
			listViewIncludes.Columns.Add("",listViewIncludes.Width - 40);

			listViewPrioreties.Columns.Add(BELVOVEX.NET.LangDic.GetText("str_siteTreeLevel"), 120);
			listViewPrioreties.Columns.Add(BELVOVEX.NET.LangDic.GetText("column_Priority"), listViewPrioreties.Width - 160);
			
			m_ImportRobotsForm = new ImportRobotsForm();
			m_ReadyToUseSettingsList = new ReadyToUseSettingsList();

			for(int i=0; i<m_ReadyToUseSettingsList.ReadyToUseList.Count; i++)
			{
				listViewReadyToUse.Items.Add(m_ReadyToUseSettingsList.ReadyToUseList[i].Name);
				listViewReadyToUse.Items[i].Tag = m_ReadyToUseSettingsList.ReadyToUseList[i];
			}

			int j;
			for(j=0; j<m_ReadyToUseSettingsList.UserAgentsList.Count; j++)
			{
				comboBoxUserAgent.Items.Add(m_ReadyToUseSettingsList.UserAgentsList[j].Name);
			}


			string[] str = new string[7];
			str[0] = "_always";
			str[1] = "_hourly";
			str[2] = "_daily";
			str[3] = "_weekly";
			str[4] = "_monthly";
			str[5] = "_yearly";
			str[6] = "_never";

			for(j=0; j<7; j++)
			{
				comboBoxDefChangeFreq.Items.Add(LangDic.GetText(str[j]));
			}

// init time osne list			
			BELVOVEX.NET.TimeZone.InitializeTimeZoneList(comboBoxTimeZone);

			LangDic.ApplyLanguage(this, toolTipInfo);

			this.tabPageClawlerGeneralSettings.Text = LangDic.GetText("tabPageGeneralSettings1");
			this.buttonFollowAdd.Text		= LangDic.GetText("buttonAdd");
			this.buttonFollowEdit.Text		= LangDic.GetText("buttonEdit");
			this.buttonFollowRemove.Text	= LangDic.GetText("buttonRemove");
			this.buttonFollowDefault.Text	= LangDic.GetText("cms_defaultnormal");

			this.toolStripItemExtAdd.Text = LangDic.GetText("buttonAdd");
			this.toolStripItemExtEdit.Text = LangDic.GetText("buttonEdit");
			this.toolStripItemExtRemove.Text = LangDic.GetText("buttonRemove");

			this.buttonExceptionDelete.Text	= LangDic.GetText("buttonRemove");
			this.buttonExceptionEdit.Text = LangDic.GetText("buttonEdit");
			this.buttonExceptionAdd.Text = LangDic.GetText("buttonAdd");

			this.buttonRemoveParamsAdd.Text = LangDic.GetText("buttonAdd");
			this.buttonRemoveParamsEdit.Text = LangDic.GetText("buttonEdit");
			this.buttonRemoveParamsDelete.Text = LangDic.GetText("buttonRemove");

			this.toolStripItemParamsAdd.Text = LangDic.GetText("buttonAdd");
			this.toolStripItemParamsEdit.Text = LangDic.GetText("buttonEdit");
			this.toolStripItemParamsRemove.Text = LangDic.GetText("buttonRemove");
			
			this.toolStripItemExceptionAdd.Text = LangDic.GetText("buttonAdd");
			this.toolStripItemExceptionEdit.Text = LangDic.GetText("buttonEdit");
			this.toolStripItemExceptionRemove.Text = LangDic.GetText("buttonRemove");

			this.buttonIncludeAdd.Text = LangDic.GetText("buttonAdd");
			this.buttonIncludeEdit.Text = LangDic.GetText("buttonEdit");
			this.buttonIncludeRemove.Text = LangDic.GetText("buttonRemove");

			this.toolStripItemIncludeAdd.Text = LangDic.GetText("buttonAdd");
			this.toolStripItemIncludeEdit.Text = LangDic.GetText("buttonEdit");
			this.toolStripItemIncludeDelete.Text = LangDic.GetText("buttonRemove");

			this.buttonContentTypeAdd.Text = LangDic.GetText("buttonAdd");
			this.buttonContenetTypeEdit.Text = LangDic.GetText("buttonEdit");
			this.buttonContenetTypeRemove.Text = LangDic.GetText("buttonRemove");
			
			this.toolStripItemContentTypeAdd.Text = LangDic.GetText("buttonAdd");
			this.toolStripItemContentTypeEdit.Text = LangDic.GetText("buttonEdit");
			this.toolStripItemContentTypeDelete.Text = LangDic.GetText("buttonRemove");

			this.buttonPriorityAdd.Text = LangDic.GetText("buttonAdd");
			this.buttonPriorityEdit.Text = LangDic.GetText("buttonEdit");
			this.buttonPriorityDelete.Text = LangDic.GetText("buttonRemove");

			this.toolStripItemPriorityAdd.Text = LangDic.GetText("buttonAdd");
			this.toolStripItemPriorityEdit.Text = LangDic.GetText("buttonEdit");
			this.toolStripItemPriorityDelete.Text = LangDic.GetText("buttonRemove");

			this.customSitemapPanel.TitleText = LangDic.GetText("toolStripProjectSetting");
			
			this.toolTipInfo.ToolTipTitle = LangDic.GetText("str_Info");
			this.toolTipError.ToolTipTitle = LangDic.GetText("str_Error");
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

        
   #endregion
      #region Validating
		private bool ValidatingControls()
		{
			if((textBoxFTPServer.Text != "" ) ||
				(textBoxLogin.Text != "") ||
				(textBoxPassword.Text != ""))
			{
				if(textBoxFTPServer.Text == "")
				{
					toolTipError.Show(string.Format(LangDic.GetText("ErrMsg_Ftp"),labelFTPServer.Text),textBoxFTPServer,4000);
					return false;
				}
				if(textBoxLogin.Text == "")
				{
					toolTipError.Show(string.Format(LangDic.GetText("ErrMsg_Ftp"),labelLogin.Text),textBoxLogin,4000);
					return false;
				}
				if(textBoxPassword.Text == "")
				{
					toolTipError.Show(string.Format(LangDic.GetText("ErrMsg_Ftp"),labelPassword.Text),textBoxPassword,4000);
					return false;
				}
			}
			
			if(textBoxSitemapFileName.Text == "")
			{
				toolTipError.Show(LangDic.GetText("ErrMsg_SitemapName"),textBoxSitemapFileName,4000);
				return false;
			}

            return SiteMap.This.Factory.ValidateControl(this.tabControl, this.toolTipError, true);
		}
        #endregion 
        #region Access to UI
		public ContextMenuStrip ContextMenuExtension
		{
			get
			{
				return	contextMenuExtension;
			}
		}

		public ContextMenuStrip ContextMenuRemoveParams
		{
			get
			{
				return	contextMenuRemoveParams;
			}
		}

		public ContextMenuStrip ContextMenuException
		{
			get
			{
				return	contextMenuException;
			}
		}

		public ContextMenuStrip ContextMenuIncludes
		{
			get
			{
				return	contextMenuIncludes;
			}
		}

		public ContextMenuStrip ContextMenuContentType
		{
			get
			{
				return	contextMenuContentType;
			}
		}

		public ContextMenuStrip ContextMenuPriority
		{
			get
			{
				return	contextMenuPriority;
			}
		}

		public int DateTimeFormat 
		{
			get{ return comboBoxDateTimeFormat.SelectedIndex;}
			set{ comboBoxDateTimeFormat.SelectedIndex = value; }
		}

		public string TimeZone 
		{
			get{ return comboBoxTimeZone.SelectedItem.ToString();}
		}

		public string DateTimeFullFormat 
		{
			get
			{
				string format = null;

				BELVOVEX.NET.CustomDateTime.GMTValue = 
					BELVOVEX.NET.CustomDateTime.GetGMTstringFromSrting(comboBoxTimeZone.SelectedItem.ToString());
				
				format = BELVOVEX.NET.CustomDateTime.GetDateTimeFormatString(comboBoxDateTimeFormat.SelectedIndex,false);

				return format;
			}
		}

		public int Frequency
		{
			get
			{	
				if(checkBoxDefChangeFreq.Checked == false)
					return -1;
				
				return comboBoxDefChangeFreq.SelectedIndex;
			}

			set
			{	
				if(value == -1)
				{
					checkBoxDefChangeFreq.Checked = false;
					comboBoxDefChangeFreq.SelectedIndex = 4;
				}
				else
				{
					checkBoxDefChangeFreq.Checked = true;
					comboBoxDefChangeFreq.SelectedIndex = value;
				}
			}
		}

		public float Priority
		{
			get{
				if(checkBoxUseDefPriority.Checked == false)
					return -1;
				
				return (float)(numericUpDownDefPriority.Value);
			}

			set
			{	
				if(value == -1)
				{
					checkBoxUseDefPriority.Checked = false;
					numericUpDownDefPriority.Value = Convert.ToDecimal(0.5);
				}
				else
				{
					checkBoxUseDefPriority.Checked = true;
					numericUpDownDefPriority.Value = Convert.ToDecimal(value);
				}
			}
		}
		

		public int LastModifiedType
		{
			get{
				if(radioButtonNo.Checked == true)
					return 0;
				else if(radioButtonNow.Checked == true)
					return 1;	

				return 2;
			}

			set{
				if(value == 0)
					radioButtonNo.Checked = true;
				if(value == 1)
					radioButtonNow.Checked = true;
				if(value == 2)
					radioButtonCurent.Checked = true;
			}
		}

		public System.ValueType LastModified
		{
			get{
				if(radioButtonNo.Checked == true)
					return null;
				else if(radioButtonNow.Checked == true)
					return DateTime.Now;				
				return dateTimePickerDefLastModified.Value;
			}

			set{
				if(value ==null)
				{
					DateTime date = DateTime.Now;
					dateTimePickerDefLastModified.Value = date;
				}
				else
					dateTimePickerDefLastModified.Value = (DateTime)value;
			}
		}

		public TabControl SitemapSettingsTabControl
		{
			get{	return tabControl;	}
		}

		public TabControl GeneralTab
		{
			get{ return this.tabControl1; }
		}

		public CheckedListBox CheckedListBoxControl
		{
			get { return checkedListBoxColumns; }
		}
		
		public NumericUpDown UrlsCountControl
		{
			get { return numericUpDownUrlsCount; }
		}

		public int UrlsCount
		{
			get { return (int)numericUpDownUrlsCount.Value; }
			set 
			{
				decimal val = Convert.ToDecimal(value); 
				numericUpDownUrlsCount.Value = val;
			}
		}

		public string IndexFileName
		{
			get { return textBoxIndexFileName.Text; }
			set 
			{
				textBoxIndexFileName.Text = value;
			}
		}

		public string SitemapDestination
		{
			get { return textBoxSitemapDestination.Text; }
			set 
			{
				textBoxSitemapDestination.Text = value;
			}
		}

		public bool UseLastModForIndex
		{
			get { return checkBoxUseLastModForIndex.Checked; }
			set 
			{
				checkBoxUseLastModForIndex.Checked = value;
			}
		}

		public string FTPServer
		{
			get { return textBoxFTPServer.Text; }
			set 
			{
                textBoxFTPServer.Text = value;
			}
		}

		public string FTPLogin
		{
			get { return textBoxLogin.Text; }
			set 
			{
				textBoxLogin.Text = value;
			}
		}
		
		public string FTPPassword
		{
			get { return textBoxPassword.Text; }
			set 
			{
				textBoxPassword.Text = value;
			}
		}
		public string FTPDirectory
		{
			get { return textBoxDirectory.Text; }
			set 
			{
				textBoxDirectory.Text = value;
			}
		}
		public string SitemapFileName
		{
			get { return textBoxSitemapFileName.Text; }
			set 
			{
				textBoxSitemapFileName.Text = value;
			}
		}
		public string ExportDirectory
		{
			get { return textBoxExportDirectory.Text; }
			set 
			{
				textBoxExportDirectory.Text = value;
			}
		}
		public bool UseGZip
		{
			get { return checkBoxUseGZip.Checked; }
			set 
			{
				checkBoxUseGZip.Checked = value;
			}
		}

		public FolderBrowserDialog FolderBrowseDialog
		{
			get {return folderBrowserDialog;}
		}

		public bool CleanDirectory
		{
			get { return checkBoxClearExportDirectory.Checked; }
			set 
			{
				checkBoxClearExportDirectory.Checked = value;
			}
		}

		public bool FTPUsePassive
		{
			get { return checkBoxUsePassiveMode.Checked; }
			set 
			{
				checkBoxUsePassiveMode.Checked = value;
			}
		}
		public bool FTPKeepAlive
		{
			get { return checkBoxKeepAlive.Checked; }
			set 
			{
				checkBoxKeepAlive.Checked = value;
			}
		}
		public StringCollection FileExtensions
		{
			get 
			{
				StringCollection list = null;
				list = new StringCollection();
				
					for(int i=0; i<listViewExtension.Items.Count; i++)
					{
						list.Add(listViewExtension.Items[i].Text);
					}
				
				return list;
			}
			set 
			{
				listViewExtension.Items.Clear();

				for(int i=0; i<value.Count; i++)
				{
					listViewExtension.Items.Add(value[i]);
				}
			}
		}
		public StringCollection RemoveParametrs
		{
			get 
			{
				StringCollection list = null;
				list = new StringCollection();
				
					for(int i=0; i<listViewRemoveParametrs.Items.Count; i++)
					{
						list.Add(listViewRemoveParametrs.Items[i].Text);
					}
				
				return list;
			}
			set 
			{
				listViewRemoveParametrs.Items.Clear();

				for(int i=0; i<value.Count; i++)
				{
					listViewRemoveParametrs.Items.Add(value[i]);
				}
			}
		}
		#endregion 

	}

}
