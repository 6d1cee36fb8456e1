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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.customSitemapPanel = new ES.Controls.CustomSitemapPanel();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.labelProjSettingInfo = new System.Windows.Forms.Label();
			this.customPanel = new ES.Controls.CustomSitemapPanel();
			this.buttonOK = new ES.Controls.FadeButton();
			this.buttonCancel = new ES.Controls.FadeButton();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageGeneralSettings = new System.Windows.Forms.TabPage();
			this.tabPageFilters = new System.Windows.Forms.TabPage();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageGeneralSettings1 = new System.Windows.Forms.TabPage();
			this.tabPageIndexFileSettings = new System.Windows.Forms.TabPage();
			this.tabPageFTPSettings = new System.Windows.Forms.TabPage();
			this.tabPageCrawlerSettings = new System.Windows.Forms.TabPage();
			this.labelDateTimeFormat = new System.Windows.Forms.Label();
			this.comboBoxDateTimeFormat = new System.Windows.Forms.ComboBox();
			this.labelTZ = new System.Windows.Forms.Label();
			this.comboBoxTimeZone = new System.Windows.Forms.ComboBox();
			this.groupBoxDefaultLastModified = new System.Windows.Forms.GroupBox();
			this.radioButtonNo = new System.Windows.Forms.RadioButton();
			this.radioButtonNow = new System.Windows.Forms.RadioButton();
			this.radioButtonCurent = new System.Windows.Forms.RadioButton();
			this.dateTimePickerDefLastModified = new System.Windows.Forms.DateTimePicker();
			this.checkBoxDefChangeFreq = new System.Windows.Forms.CheckBox();
			this.comboBoxDefChangeFreq = new System.Windows.Forms.ComboBox();
			this.checkBoxUseDefPriority = new System.Windows.Forms.CheckBox();
			this.numericUpDownDefPriority = new System.Windows.Forms.NumericUpDown();
			this.checkBoxMinimizeToTray = new System.Windows.Forms.CheckBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.labelExportDirectory = new System.Windows.Forms.Label();
			this.textBoxExportDirectory = new ES.Controls.CustomTextBox();
			this.buttonBrowse = new ES.Controls.FadeButton();
			this.checkBoxClearExportDirectory = new System.Windows.Forms.CheckBox();
			this.checkBoxUseGZip = new System.Windows.Forms.CheckBox();
			this.groupBoxSitemapSettings = new System.Windows.Forms.GroupBox();
			this.labelSitemapFileName = new System.Windows.Forms.Label();
			this.textBoxSitemapFileName = new System.Windows.Forms.TextBox();
			this.labelUrlsCount = new System.Windows.Forms.Label();
			this.numericUpDownUrlsCount = new System.Windows.Forms.NumericUpDown();
			this.groupBoxIndexSettings = new System.Windows.Forms.GroupBox();
			this.labelIndexFileName = new System.Windows.Forms.Label();
			this.textBoxIndexFileName = new System.Windows.Forms.TextBox();
			this.labelIndexLocation = new System.Windows.Forms.Label();
			this.textBoxSitemapDestination = new ES.Controls.CustomTextBox();
			this.checkBoxUseLastModForIndex = new System.Windows.Forms.CheckBox();
			this.labelFTPServer = new System.Windows.Forms.Label();
			this.textBoxFTPServer = new ES.Controls.CustomTextBox();
			this.labelLogin = new System.Windows.Forms.Label();
			this.textBoxLogin = new ES.Controls.CustomTextBox();
			this.labelPassword = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.labelDirectory = new System.Windows.Forms.Label();
			this.textBoxDirectory = new ES.Controls.CustomTextBox();
			this.checkBoxUsePassiveMode = new System.Windows.Forms.CheckBox();
			this.checkBoxKeepAlive = new System.Windows.Forms.CheckBox();
			this.tabControl2 = new System.Windows.Forms.TabControl();
			this.tabPageClawlerGeneralSettings = new System.Windows.Forms.TabPage();
			this.tabPageExtension = new System.Windows.Forms.TabPage();
			this.tabPageExceptions = new System.Windows.Forms.TabPage();
			this.tabPageInclude = new System.Windows.Forms.TabPage();
			this.tabPageRemoveParametrs = new System.Windows.Forms.TabPage();
			this.tabPageContentType = new System.Windows.Forms.TabPage();
			this.tabPageProcessingAttributes = new System.Windows.Forms.TabPage();
			this.tabPageReadyToUse = new System.Windows.Forms.TabPage();
			this.checkBoxCrawlSubfoldersOnly = new System.Windows.Forms.CheckBox();
			this.labelCrawlingDepth = new System.Windows.Forms.Label();
			this.numericUpDownCrawlingDepth = new System.Windows.Forms.NumericUpDown();
			this.labelTimeOut = new System.Windows.Forms.Label();
			this.numericUpDownTimeOut = new System.Windows.Forms.NumericUpDown();
			this.labelUserAgent = new System.Windows.Forms.Label();
			this.comboBoxUserAgent = new System.Windows.Forms.ComboBox();
			this.checkBoxHTTPGZipCompression = new System.Windows.Forms.CheckBox();
			this.checkBoxMatchCaseUrlImport = new System.Windows.Forms.CheckBox();
			this.checkBoxEscapeUrls = new System.Windows.Forms.CheckBox();
			this.groupBoxSetPriority = new System.Windows.Forms.GroupBox();
			this.listViewPrioreties = new ES.Controls.CustomListView();
			this.buttonPriorityAdd = new ES.Controls.FadeButton();
			this.buttonPriorityEdit = new ES.Controls.FadeButton();
			this.buttonPriorityDelete = new ES.Controls.FadeButton();
			this.labelFollowInfo = new System.Windows.Forms.Label();
			this.listViewExtension = new ES.Controls.CustomListView();
			this.buttonFollowAdd = new ES.Controls.FadeButton();
			this.buttonFollowEdit = new ES.Controls.FadeButton();
			this.buttonFollowRemove = new ES.Controls.FadeButton();
			this.buttonFollowDefault = new ES.Controls.FadeButton();
			this.labelExceptionInfo = new System.Windows.Forms.Label();
			this.listViewExceptions = new ES.Controls.CustomListView();
			this.buttonExceptionAdd = new ES.Controls.FadeButton();
			this.buttonExceptionEdit = new ES.Controls.FadeButton();
			this.buttonExceptionDelete = new ES.Controls.FadeButton();
			this.buttonImpurtFromRobots = new ES.Controls.FadeButton();
			this.labelIncudesInfo = new System.Windows.Forms.Label();
			this.listViewIncludes = new ES.Controls.CustomListView();
			this.buttonIncludeAdd = new ES.Controls.FadeButton();
			this.buttonIncludeEdit = new ES.Controls.FadeButton();
			this.buttonIncludeRemove = new ES.Controls.FadeButton();
			this.checkBoxTurnOffRemoveParams = new System.Windows.Forms.CheckBox();
			this.labelDeleteParamsInfo = new System.Windows.Forms.Label();
			this.listViewRemoveParametrs = new ES.Controls.CustomListView();
			this.buttonRemoveParamsAdd = new ES.Controls.FadeButton();
			this.buttonRemoveParamsEdit = new ES.Controls.FadeButton();
			this.buttonRemoveParamsDelete = new ES.Controls.FadeButton();
			this.labelContentTypeInfo = new System.Windows.Forms.Label();
			this.listViewContentType = new ES.Controls.CustomListView();
			this.buttonContentTypeAdd = new ES.Controls.FadeButton();
			this.buttonContenetTypeEdit = new ES.Controls.FadeButton();
			this.buttonContenetTypeRemove = new ES.Controls.FadeButton();
			this.labelProcessingAttributesInfo = new System.Windows.Forms.Label();
			this.listViewProcessingAttributes = new ES.Controls.CustomListView();
			this.labelReadyToUseInfo = new System.Windows.Forms.Label();
			this.listViewReadyToUse = new ES.Controls.CustomListView();
			this.buttonUse = new ES.Controls.FadeButton();
			this.labelFilterInfo = new System.Windows.Forms.Label();
			this.checkedListBoxColumns = new System.Windows.Forms.CheckedListBox();
			this.contextMenuExtension = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripItemExtAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripItemExtEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripItemExtRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuException = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripItemExceptionAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripItemExceptionEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripItemExceptionRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuIncludes = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripItemIncludeAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripItemIncludeEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripItemIncludeDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuRemoveParams = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripItemParamsAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripItemParamsEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripItemParamsRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuContentType = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripItemContentTypeAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripItemContentTypeEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripItemContentTypeDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuPriority = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripItemPriorityAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripItemPriorityEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripItemPriorityDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.toolTipInfo = new ES.Controls.GradientToolTip();
			this.toolTipError = new ES.Controls.GradientToolTip();
			this.customSitemapPanel.SuspendLayout();
			this.customPanel.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabPageGeneralSettings.SuspendLayout();
			this.tabPageFilters.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPageGeneralSettings1.SuspendLayout();
			this.tabPageIndexFileSettings.SuspendLayout();
			this.tabPageFTPSettings.SuspendLayout();
			this.tabPageCrawlerSettings.SuspendLayout();
			this.groupBoxDefaultLastModified.SuspendLayout();
			this.groupBoxSitemapSettings.SuspendLayout();
			this.groupBoxIndexSettings.SuspendLayout();
			this.tabControl2.SuspendLayout();
			this.tabPageClawlerGeneralSettings.SuspendLayout();
			this.tabPageExtension.SuspendLayout();
			this.tabPageExceptions.SuspendLayout();
			this.tabPageInclude.SuspendLayout();
			this.tabPageRemoveParametrs.SuspendLayout();
			this.tabPageContentType.SuspendLayout();
			this.tabPageProcessingAttributes.SuspendLayout();
			this.tabPageReadyToUse.SuspendLayout();
			this.groupBoxSetPriority.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDefPriority)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownUrlsCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCrawlingDepth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeOut)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox.Location = new System.Drawing.Point(556, 8);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(48, 48);
			this.pictureBox.TabIndex = 0;
			// 
			// labelProjSettingInfo
			// 
			this.labelProjSettingInfo.BackColor = System.Drawing.Color.Transparent;
			this.labelProjSettingInfo.Location = new System.Drawing.Point(12, 42);
			this.labelProjSettingInfo.Name = "labelProjSettingInfo";
			this.labelProjSettingInfo.Size = new System.Drawing.Size(530, 16);
			this.labelProjSettingInfo.TabIndex = 1;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(452, 11);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Click += new System.EventHandler(this.OnClickOk);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(533, 11);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Click += new System.EventHandler(this.OnClickCancel);
			// 
			// tabPageGeneralSettings
			// 
			this.tabPageGeneralSettings.Controls.Add(this.tabControl1);
			this.tabPageGeneralSettings.Name = "tabPageGeneralSettings";
			this.tabPageGeneralSettings.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageGeneralSettings.TabIndex = 0;
			this.tabPageGeneralSettings.UseVisualStyleBackColor = true;
			// 
			// tabPageFilters
			// 
			this.tabPageFilters.Controls.Add(this.labelFilterInfo);
			this.tabPageFilters.Controls.Add(this.checkedListBoxColumns);
			this.tabPageFilters.Name = "tabPageFilters";
			this.tabPageFilters.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageFilters.TabIndex = 1;
			this.tabPageFilters.UseVisualStyleBackColor = true;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPageGeneralSettings1);
			this.tabControl1.Controls.Add(this.tabPageIndexFileSettings);
			this.tabControl1.Controls.Add(this.tabPageFTPSettings);
			this.tabControl1.Controls.Add(this.tabPageCrawlerSettings);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.TabIndex = 0;
			// 
			// tabPageGeneralSettings1
			// 
			this.tabPageGeneralSettings1.Controls.Add(this.labelDateTimeFormat);
			this.tabPageGeneralSettings1.Controls.Add(this.comboBoxDateTimeFormat);
			this.tabPageGeneralSettings1.Controls.Add(this.labelTZ);
			this.tabPageGeneralSettings1.Controls.Add(this.comboBoxTimeZone);
			this.tabPageGeneralSettings1.Controls.Add(this.groupBoxDefaultLastModified);
			this.tabPageGeneralSettings1.Controls.Add(this.checkBoxDefChangeFreq);
			this.tabPageGeneralSettings1.Controls.Add(this.comboBoxDefChangeFreq);
			this.tabPageGeneralSettings1.Controls.Add(this.checkBoxUseDefPriority);
			this.tabPageGeneralSettings1.Controls.Add(this.numericUpDownDefPriority);
			this.tabPageGeneralSettings1.Controls.Add(this.checkBoxMinimizeToTray);
			this.tabPageGeneralSettings1.Controls.Add(this.checkBox3);
			this.tabPageGeneralSettings1.Name = "tabPageGeneralSettings1";
			this.tabPageGeneralSettings1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageGeneralSettings1.TabIndex = 0;
			this.tabPageGeneralSettings1.UseVisualStyleBackColor = true;
			// 
			// tabPageIndexFileSettings
			// 
			this.tabPageIndexFileSettings.Controls.Add(this.labelExportDirectory);
			this.tabPageIndexFileSettings.Controls.Add(this.textBoxExportDirectory);
			this.tabPageIndexFileSettings.Controls.Add(this.buttonBrowse);
			this.tabPageIndexFileSettings.Controls.Add(this.checkBoxClearExportDirectory);
			this.tabPageIndexFileSettings.Controls.Add(this.checkBoxUseGZip);
			this.tabPageIndexFileSettings.Controls.Add(this.groupBoxSitemapSettings);
			this.tabPageIndexFileSettings.Controls.Add(this.groupBoxIndexSettings);
			this.tabPageIndexFileSettings.Name = "tabPageIndexFileSettings";
			this.tabPageIndexFileSettings.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageIndexFileSettings.TabIndex = 1;
			this.tabPageIndexFileSettings.UseVisualStyleBackColor = true;
			// 
			// tabPageFTPSettings
			// 
			this.tabPageFTPSettings.Controls.Add(this.labelFTPServer);
			this.tabPageFTPSettings.Controls.Add(this.textBoxFTPServer);
			this.tabPageFTPSettings.Controls.Add(this.labelLogin);
			this.tabPageFTPSettings.Controls.Add(this.textBoxLogin);
			this.tabPageFTPSettings.Controls.Add(this.labelPassword);
			this.tabPageFTPSettings.Controls.Add(this.textBoxPassword);
			this.tabPageFTPSettings.Controls.Add(this.labelDirectory);
			this.tabPageFTPSettings.Controls.Add(this.textBoxDirectory);
			this.tabPageFTPSettings.Controls.Add(this.checkBoxUsePassiveMode);
			this.tabPageFTPSettings.Controls.Add(this.checkBoxKeepAlive);
			this.tabPageFTPSettings.Name = "tabPageFTPSettings";
			this.tabPageFTPSettings.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageFTPSettings.TabIndex = 2;
			this.tabPageFTPSettings.UseVisualStyleBackColor = true;
			// 
			// tabPageCrawlerSettings
			// 
			this.tabPageCrawlerSettings.Controls.Add(this.tabControl2);
			this.tabPageCrawlerSettings.Name = "tabPageCrawlerSettings";
			this.tabPageCrawlerSettings.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageCrawlerSettings.TabIndex = 3;
			this.tabPageCrawlerSettings.UseVisualStyleBackColor = true;
			// 
			// labelDateTimeFormat
			// 
			this.labelDateTimeFormat.Location = new System.Drawing.Point(12, 15);
			this.labelDateTimeFormat.Name = "labelDateTimeFormat";
			this.labelDateTimeFormat.Size = new System.Drawing.Size(200, 16);
			this.labelDateTimeFormat.TabIndex = 0;
			// 
			// comboBoxDateTimeFormat
			// 
			this.comboBoxDateTimeFormat.Items.AddRange(new object[] {
			"YYYY-MM-DD",
			"YYYY-MM-DDThh:mmTZD",
			"YYYY-MM-DDThh:mm:ssTZD"});
			this.comboBoxDateTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDateTimeFormat.Location = new System.Drawing.Point(220, 12);
			this.comboBoxDateTimeFormat.Name = "comboBoxDateTimeFormat";
			this.comboBoxDateTimeFormat.Size = new System.Drawing.Size(220, 21);
			this.comboBoxDateTimeFormat.TabIndex = 1;
			this.comboBoxDateTimeFormat.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedDateTimeFormat);
			// 
			// labelTZ
			// 
			this.labelTZ.Location = new System.Drawing.Point(12, 45);
			this.labelTZ.Name = "labelTZ";
			this.labelTZ.Size = new System.Drawing.Size(200, 16);
			this.labelTZ.TabIndex = 2;
			// 
			// comboBoxTimeZone
			// 
			this.comboBoxTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTimeZone.Location = new System.Drawing.Point(220, 42);
			this.comboBoxTimeZone.Name = "comboBoxTimeZone";
			this.comboBoxTimeZone.Size = new System.Drawing.Size(360, 21);
			this.comboBoxTimeZone.TabIndex = 3;
			this.comboBoxTimeZone.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedTimeZone);
			// 
			// groupBoxDefaultLastModified
			// 
			this.groupBoxDefaultLastModified.Controls.Add(this.radioButtonNo);
			this.groupBoxDefaultLastModified.Controls.Add(this.radioButtonNow);
			this.groupBoxDefaultLastModified.Controls.Add(this.radioButtonCurent);
			this.groupBoxDefaultLastModified.Controls.Add(this.dateTimePickerDefLastModified);
			this.groupBoxDefaultLastModified.Location = new System.Drawing.Point(12, 74);
			this.groupBoxDefaultLastModified.Name = "groupBoxDefaultLastModified";
			this.groupBoxDefaultLastModified.Size = new System.Drawing.Size(568, 100);
			this.groupBoxDefaultLastModified.TabIndex = 4;
			// 
			// radioButtonNo
			// 
			this.radioButtonNo.Location = new System.Drawing.Point(12, 20);
			this.radioButtonNo.Name = "radioButtonNo";
			this.radioButtonNo.Size = new System.Drawing.Size(200, 20);
			this.radioButtonNo.TabIndex = 0;
			// 
			// radioButtonNow
			// 
			this.radioButtonNow.Checked = true;
			this.radioButtonNow.Location = new System.Drawing.Point(12, 44);
			this.radioButtonNow.Name = "radioButtonNow";
			this.radioButtonNow.Size = new System.Drawing.Size(200, 20);
			this.radioButtonNow.TabIndex = 1;
			// 
			// radioButtonCurent
			// 
			this.radioButtonCurent.Location = new System.Drawing.Point(12, 68);
			this.radioButtonCurent.Name = "radioButtonCurent";
			this.radioButtonCurent.Size = new System.Drawing.Size(200, 20);
			this.radioButtonCurent.TabIndex = 2;
			this.radioButtonCurent.CheckedChanged += new System.EventHandler(this.OnCheckedChangedCustomRadio);
			// 
			// dateTimePickerDefLastModified
			// 
			this.dateTimePickerDefLastModified.CustomFormat = "yyyy-MM-dd";
			this.dateTimePickerDefLastModified.Enabled = false;
			this.dateTimePickerDefLastModified.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerDefLastModified.Location = new System.Drawing.Point(220, 66);
			this.dateTimePickerDefLastModified.Name = "dateTimePickerDefLastModified";
			this.dateTimePickerDefLastModified.Size = new System.Drawing.Size(220, 20);
			this.dateTimePickerDefLastModified.TabIndex = 3;
			// 
			// checkBoxDefChangeFreq
			// 
			this.checkBoxDefChangeFreq.Location = new System.Drawing.Point(12, 190);
			this.checkBoxDefChangeFreq.Name = "checkBoxDefChangeFreq";
			this.checkBoxDefChangeFreq.Size = new System.Drawing.Size(200, 20);
			this.checkBoxDefChangeFreq.TabIndex = 5;
			this.checkBoxDefChangeFreq.CheckedChanged += new System.EventHandler(this.OnCheckedChangedUseDefFreq);
			// 
			// comboBoxDefChangeFreq
			// 
			this.comboBoxDefChangeFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDefChangeFreq.Location = new System.Drawing.Point(220, 188);
			this.comboBoxDefChangeFreq.Name = "comboBoxDefChangeFreq";
			this.comboBoxDefChangeFreq.Size = new System.Drawing.Size(220, 21);
			this.comboBoxDefChangeFreq.TabIndex = 6;
			// 
			// checkBoxUseDefPriority
			// 
			this.checkBoxUseDefPriority.Location = new System.Drawing.Point(12, 220);
			this.checkBoxUseDefPriority.Name = "checkBoxUseDefPriority";
			this.checkBoxUseDefPriority.Size = new System.Drawing.Size(200, 20);
			this.checkBoxUseDefPriority.TabIndex = 7;
			this.checkBoxUseDefPriority.CheckedChanged += new System.EventHandler(this.OnCheckedChangedUseDefPriority);
			// 
			// numericUpDownDefPriority
			// 
			this.numericUpDownDefPriority.DecimalPlaces = 1;
			this.numericUpDownDefPriority.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numericUpDownDefPriority.Location = new System.Drawing.Point(220, 218);
			this.numericUpDownDefPriority.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownDefPriority.Name = "numericUpDownDefPriority";
			this.numericUpDownDefPriority.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownDefPriority.TabIndex = 8;
			this.numericUpDownDefPriority.Value = new decimal(new int[] { 5, 0, 0, 65536 });
			// 
			// checkBoxMinimizeToTray
			// 
			this.checkBoxMinimizeToTray.Location = new System.Drawing.Point(12, 250);
			this.checkBoxMinimizeToTray.Name = "checkBoxMinimizeToTray";
			this.checkBoxMinimizeToTray.Size = new System.Drawing.Size(200, 20);
			this.checkBoxMinimizeToTray.TabIndex = 9;
			this.checkBoxMinimizeToTray.Visible = false;
			// 
			// checkBox3
			// 
			this.checkBox3.Location = new System.Drawing.Point(220, 250);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(200, 20);
			this.checkBox3.TabIndex = 10;
			this.checkBox3.Visible = false;
			// 
			// labelExportDirectory
			// 
			this.labelExportDirectory.Location = new System.Drawing.Point(12, 12);
			this.labelExportDirectory.Name = "labelExportDirectory";
			this.labelExportDirectory.Size = new System.Drawing.Size(400, 16);
			this.labelExportDirectory.TabIndex = 0;
			// 
			// textBoxExportDirectory
			// 
			this.textBoxExportDirectory.Location = new System.Drawing.Point(12, 32);
			this.textBoxExportDirectory.Name = "textBoxExportDirectory";
			this.textBoxExportDirectory.Size = new System.Drawing.Size(450, 20);
			this.textBoxExportDirectory.TabIndex = 1;
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Location = new System.Drawing.Point(470, 30);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonBrowse.Size = new System.Drawing.Size(110, 23);
			this.buttonBrowse.TabIndex = 2;
			this.buttonBrowse.Click += new System.EventHandler(this.OnClickBrowse);
			// 
			// checkBoxClearExportDirectory
			// 
			this.checkBoxClearExportDirectory.Location = new System.Drawing.Point(12, 60);
			this.checkBoxClearExportDirectory.Name = "checkBoxClearExportDirectory";
			this.checkBoxClearExportDirectory.Size = new System.Drawing.Size(560, 20);
			this.checkBoxClearExportDirectory.TabIndex = 3;
			// 
			// checkBoxUseGZip
			// 
			this.checkBoxUseGZip.Location = new System.Drawing.Point(12, 84);
			this.checkBoxUseGZip.Name = "checkBoxUseGZip";
			this.checkBoxUseGZip.Size = new System.Drawing.Size(560, 20);
			this.checkBoxUseGZip.TabIndex = 4;
			// 
			// groupBoxSitemapSettings
			// 
			this.groupBoxSitemapSettings.Controls.Add(this.labelSitemapFileName);
			this.groupBoxSitemapSettings.Controls.Add(this.textBoxSitemapFileName);
			this.groupBoxSitemapSettings.Controls.Add(this.labelUrlsCount);
			this.groupBoxSitemapSettings.Controls.Add(this.numericUpDownUrlsCount);
			this.groupBoxSitemapSettings.Location = new System.Drawing.Point(12, 110);
			this.groupBoxSitemapSettings.Name = "groupBoxSitemapSettings";
			this.groupBoxSitemapSettings.Size = new System.Drawing.Size(568, 80);
			this.groupBoxSitemapSettings.TabIndex = 5;
			// 
			// labelSitemapFileName
			// 
			this.labelSitemapFileName.Location = new System.Drawing.Point(12, 24);
			this.labelSitemapFileName.Name = "labelSitemapFileName";
			this.labelSitemapFileName.Size = new System.Drawing.Size(200, 16);
			this.labelSitemapFileName.TabIndex = 0;
			// 
			// textBoxSitemapFileName
			// 
			this.textBoxSitemapFileName.Location = new System.Drawing.Point(220, 21);
			this.textBoxSitemapFileName.Name = "textBoxSitemapFileName";
			this.textBoxSitemapFileName.Size = new System.Drawing.Size(200, 20);
			this.textBoxSitemapFileName.TabIndex = 1;
			this.textBoxSitemapFileName.TextChanged += new System.EventHandler(this.OnTextChangedSitemapFileName);
			// 
			// labelUrlsCount
			// 
			this.labelUrlsCount.Location = new System.Drawing.Point(12, 52);
			this.labelUrlsCount.Name = "labelUrlsCount";
			this.labelUrlsCount.Size = new System.Drawing.Size(200, 16);
			this.labelUrlsCount.TabIndex = 2;
			// 
			// numericUpDownUrlsCount
			// 
			this.numericUpDownUrlsCount.Location = new System.Drawing.Point(220, 50);
			this.numericUpDownUrlsCount.Maximum = new decimal(new int[] { 50000, 0, 0, 0 });
			this.numericUpDownUrlsCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownUrlsCount.Name = "numericUpDownUrlsCount";
			this.numericUpDownUrlsCount.Size = new System.Drawing.Size(100, 20);
			this.numericUpDownUrlsCount.TabIndex = 3;
			this.numericUpDownUrlsCount.Value = new decimal(new int[] { 50000, 0, 0, 0 });
			// 
			// groupBoxIndexSettings
			// 
			this.groupBoxIndexSettings.Controls.Add(this.labelIndexFileName);
			this.groupBoxIndexSettings.Controls.Add(this.textBoxIndexFileName);
			this.groupBoxIndexSettings.Controls.Add(this.labelIndexLocation);
			this.groupBoxIndexSettings.Controls.Add(this.textBoxSitemapDestination);
			this.groupBoxIndexSettings.Controls.Add(this.checkBoxUseLastModForIndex);
			this.groupBoxIndexSettings.Location = new System.Drawing.Point(12, 198);
			this.groupBoxIndexSettings.Name = "groupBoxIndexSettings";
			this.groupBoxIndexSettings.Size = new System.Drawing.Size(568, 108);
			this.groupBoxIndexSettings.TabIndex = 6;
			// 
			// labelIndexFileName
			// 
			this.labelIndexFileName.Location = new System.Drawing.Point(12, 24);
			this.labelIndexFileName.Name = "labelIndexFileName";
			this.labelIndexFileName.Size = new System.Drawing.Size(200, 16);
			this.labelIndexFileName.TabIndex = 0;
			// 
			// textBoxIndexFileName
			// 
			this.textBoxIndexFileName.Location = new System.Drawing.Point(220, 21);
			this.textBoxIndexFileName.Name = "textBoxIndexFileName";
			this.textBoxIndexFileName.Size = new System.Drawing.Size(200, 20);
			this.textBoxIndexFileName.TabIndex = 1;
			this.textBoxIndexFileName.TextChanged += new System.EventHandler(this.OnTextChangedIndexFileName);
			// 
			// labelIndexLocation
			// 
			this.labelIndexLocation.Location = new System.Drawing.Point(12, 52);
			this.labelIndexLocation.Name = "labelIndexLocation";
			this.labelIndexLocation.Size = new System.Drawing.Size(200, 16);
			this.labelIndexLocation.TabIndex = 2;
			// 
			// textBoxSitemapDestination
			// 
			this.textBoxSitemapDestination.Location = new System.Drawing.Point(220, 49);
			this.textBoxSitemapDestination.Name = "textBoxSitemapDestination";
			this.textBoxSitemapDestination.Size = new System.Drawing.Size(336, 20);
			this.textBoxSitemapDestination.TabIndex = 3;
			// 
			// checkBoxUseLastModForIndex
			// 
			this.checkBoxUseLastModForIndex.Location = new System.Drawing.Point(12, 78);
			this.checkBoxUseLastModForIndex.Name = "checkBoxUseLastModForIndex";
			this.checkBoxUseLastModForIndex.Size = new System.Drawing.Size(540, 20);
			this.checkBoxUseLastModForIndex.TabIndex = 4;
			// 
			// labelFTPServer
			// 
			this.labelFTPServer.Location = new System.Drawing.Point(12, 15);
			this.labelFTPServer.Name = "labelFTPServer";
			this.labelFTPServer.Size = new System.Drawing.Size(150, 16);
			this.labelFTPServer.TabIndex = 0;
			// 
			// textBoxFTPServer
			// 
			this.textBoxFTPServer.Location = new System.Drawing.Point(170, 12);
			this.textBoxFTPServer.Name = "textBoxFTPServer";
			this.textBoxFTPServer.Size = new System.Drawing.Size(400, 20);
			this.textBoxFTPServer.TabIndex = 1;
			// 
			// labelLogin
			// 
			this.labelLogin.Location = new System.Drawing.Point(12, 45);
			this.labelLogin.Name = "labelLogin";
			this.labelLogin.Size = new System.Drawing.Size(150, 16);
			this.labelLogin.TabIndex = 2;
			// 
			// textBoxLogin
			// 
			this.textBoxLogin.Location = new System.Drawing.Point(170, 42);
			this.textBoxLogin.Name = "textBoxLogin";
			this.textBoxLogin.Size = new System.Drawing.Size(200, 20);
			this.textBoxLogin.TabIndex = 3;
			// 
			// labelPassword
			// 
			this.labelPassword.Location = new System.Drawing.Point(12, 75);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(150, 16);
			this.labelPassword.TabIndex = 4;
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(170, 72);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new System.Drawing.Size(200, 20);
			this.textBoxPassword.TabIndex = 5;
			// 
			// labelDirectory
			// 
			this.labelDirectory.Location = new System.Drawing.Point(12, 105);
			this.labelDirectory.Name = "labelDirectory";
			this.labelDirectory.Size = new System.Drawing.Size(150, 16);
			this.labelDirectory.TabIndex = 6;
			// 
			// textBoxDirectory
			// 
			this.textBoxDirectory.Location = new System.Drawing.Point(170, 102);
			this.textBoxDirectory.Name = "textBoxDirectory";
			this.textBoxDirectory.Size = new System.Drawing.Size(400, 20);
			this.textBoxDirectory.TabIndex = 7;
			// 
			// checkBoxUsePassiveMode
			// 
			this.checkBoxUsePassiveMode.Location = new System.Drawing.Point(170, 132);
			this.checkBoxUsePassiveMode.Name = "checkBoxUsePassiveMode";
			this.checkBoxUsePassiveMode.Size = new System.Drawing.Size(400, 20);
			this.checkBoxUsePassiveMode.TabIndex = 8;
			// 
			// checkBoxKeepAlive
			// 
			this.checkBoxKeepAlive.Location = new System.Drawing.Point(170, 156);
			this.checkBoxKeepAlive.Name = "checkBoxKeepAlive";
			this.checkBoxKeepAlive.Size = new System.Drawing.Size(400, 20);
			this.checkBoxKeepAlive.TabIndex = 9;
			// 
			// tabControl2
			// 
			this.tabControl2.Controls.Add(this.tabPageClawlerGeneralSettings);
			this.tabControl2.Controls.Add(this.tabPageExtension);
			this.tabControl2.Controls.Add(this.tabPageExceptions);
			this.tabControl2.Controls.Add(this.tabPageInclude);
			this.tabControl2.Controls.Add(this.tabPageRemoveParametrs);
			this.tabControl2.Controls.Add(this.tabPageContentType);
			this.tabControl2.Controls.Add(this.tabPageProcessingAttributes);
			this.tabControl2.Controls.Add(this.tabPageReadyToUse);
			this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.TabIndex = 0;
			// 
			// tabPageClawlerGeneralSettings
			// 
			this.tabPageClawlerGeneralSettings.Controls.Add(this.checkBoxCrawlSubfoldersOnly);
			this.tabPageClawlerGeneralSettings.Controls.Add(this.labelCrawlingDepth);
			this.tabPageClawlerGeneralSettings.Controls.Add(this.numericUpDownCrawlingDepth);
			this.tabPageClawlerGeneralSettings.Controls.Add(this.labelTimeOut);
			this.tabPageClawlerGeneralSettings.Controls.Add(this.numericUpDownTimeOut);
			this.tabPageClawlerGeneralSettings.Controls.Add(this.labelUserAgent);
			this.tabPageClawlerGeneralSettings.Controls.Add(this.comboBoxUserAgent);
			this.tabPageClawlerGeneralSettings.Controls.Add(this.checkBoxHTTPGZipCompression);
			this.tabPageClawlerGeneralSettings.Controls.Add(this.checkBoxMatchCaseUrlImport);
			this.tabPageClawlerGeneralSettings.Controls.Add(this.checkBoxEscapeUrls);
			this.tabPageClawlerGeneralSettings.Controls.Add(this.groupBoxSetPriority);
			this.tabPageClawlerGeneralSettings.Name = "tabPageClawlerGeneralSettings";
			this.tabPageClawlerGeneralSettings.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageClawlerGeneralSettings.TabIndex = 0;
			this.tabPageClawlerGeneralSettings.UseVisualStyleBackColor = true;
			// 
			// tabPageExtension
			// 
			this.tabPageExtension.Controls.Add(this.labelFollowInfo);
			this.tabPageExtension.Controls.Add(this.listViewExtension);
			this.tabPageExtension.Controls.Add(this.buttonFollowAdd);
			this.tabPageExtension.Controls.Add(this.buttonFollowEdit);
			this.tabPageExtension.Controls.Add(this.buttonFollowRemove);
			this.tabPageExtension.Controls.Add(this.buttonFollowDefault);
			this.tabPageExtension.Name = "tabPageExtension";
			this.tabPageExtension.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageExtension.TabIndex = 1;
			this.tabPageExtension.UseVisualStyleBackColor = true;
			// 
			// tabPageExceptions
			// 
			this.tabPageExceptions.Controls.Add(this.labelExceptionInfo);
			this.tabPageExceptions.Controls.Add(this.listViewExceptions);
			this.tabPageExceptions.Controls.Add(this.buttonExceptionAdd);
			this.tabPageExceptions.Controls.Add(this.buttonExceptionEdit);
			this.tabPageExceptions.Controls.Add(this.buttonExceptionDelete);
			this.tabPageExceptions.Controls.Add(this.buttonImpurtFromRobots);
			this.tabPageExceptions.Name = "tabPageExceptions";
			this.tabPageExceptions.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageExceptions.TabIndex = 2;
			this.tabPageExceptions.UseVisualStyleBackColor = true;
			// 
			// tabPageInclude
			// 
			this.tabPageInclude.Controls.Add(this.labelIncudesInfo);
			this.tabPageInclude.Controls.Add(this.listViewIncludes);
			this.tabPageInclude.Controls.Add(this.buttonIncludeAdd);
			this.tabPageInclude.Controls.Add(this.buttonIncludeEdit);
			this.tabPageInclude.Controls.Add(this.buttonIncludeRemove);
			this.tabPageInclude.Name = "tabPageInclude";
			this.tabPageInclude.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageInclude.TabIndex = 3;
			this.tabPageInclude.UseVisualStyleBackColor = true;
			// 
			// tabPageRemoveParametrs
			// 
			this.tabPageRemoveParametrs.Controls.Add(this.checkBoxTurnOffRemoveParams);
			this.tabPageRemoveParametrs.Controls.Add(this.labelDeleteParamsInfo);
			this.tabPageRemoveParametrs.Controls.Add(this.listViewRemoveParametrs);
			this.tabPageRemoveParametrs.Controls.Add(this.buttonRemoveParamsAdd);
			this.tabPageRemoveParametrs.Controls.Add(this.buttonRemoveParamsEdit);
			this.tabPageRemoveParametrs.Controls.Add(this.buttonRemoveParamsDelete);
			this.tabPageRemoveParametrs.Name = "tabPageRemoveParametrs";
			this.tabPageRemoveParametrs.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRemoveParametrs.TabIndex = 4;
			this.tabPageRemoveParametrs.UseVisualStyleBackColor = true;
			// 
			// tabPageContentType
			// 
			this.tabPageContentType.Controls.Add(this.labelContentTypeInfo);
			this.tabPageContentType.Controls.Add(this.listViewContentType);
			this.tabPageContentType.Controls.Add(this.buttonContentTypeAdd);
			this.tabPageContentType.Controls.Add(this.buttonContenetTypeEdit);
			this.tabPageContentType.Controls.Add(this.buttonContenetTypeRemove);
			this.tabPageContentType.Name = "tabPageContentType";
			this.tabPageContentType.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageContentType.TabIndex = 5;
			this.tabPageContentType.UseVisualStyleBackColor = true;
			// 
			// tabPageProcessingAttributes
			// 
			this.tabPageProcessingAttributes.Controls.Add(this.labelProcessingAttributesInfo);
			this.tabPageProcessingAttributes.Controls.Add(this.listViewProcessingAttributes);
			this.tabPageProcessingAttributes.Name = "tabPageProcessingAttributes";
			this.tabPageProcessingAttributes.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageProcessingAttributes.TabIndex = 6;
			this.tabPageProcessingAttributes.UseVisualStyleBackColor = true;
			// 
			// tabPageReadyToUse
			// 
			this.tabPageReadyToUse.Controls.Add(this.labelReadyToUseInfo);
			this.tabPageReadyToUse.Controls.Add(this.listViewReadyToUse);
			this.tabPageReadyToUse.Controls.Add(this.buttonUse);
			this.tabPageReadyToUse.Name = "tabPageReadyToUse";
			this.tabPageReadyToUse.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageReadyToUse.TabIndex = 7;
			this.tabPageReadyToUse.UseVisualStyleBackColor = true;
			// 
			// checkBoxCrawlSubfoldersOnly
			// 
			this.checkBoxCrawlSubfoldersOnly.Location = new System.Drawing.Point(12, 8);
			this.checkBoxCrawlSubfoldersOnly.Name = "checkBoxCrawlSubfoldersOnly";
			this.checkBoxCrawlSubfoldersOnly.Size = new System.Drawing.Size(400, 20);
			this.checkBoxCrawlSubfoldersOnly.TabIndex = 0;
			// 
			// labelCrawlingDepth
			// 
			this.labelCrawlingDepth.Location = new System.Drawing.Point(12, 36);
			this.labelCrawlingDepth.Name = "labelCrawlingDepth";
			this.labelCrawlingDepth.Size = new System.Drawing.Size(160, 16);
			this.labelCrawlingDepth.TabIndex = 1;
			// 
			// numericUpDownCrawlingDepth
			// 
			this.numericUpDownCrawlingDepth.Location = new System.Drawing.Point(180, 34);
			this.numericUpDownCrawlingDepth.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.numericUpDownCrawlingDepth.Name = "numericUpDownCrawlingDepth";
			this.numericUpDownCrawlingDepth.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownCrawlingDepth.TabIndex = 2;
			// 
			// labelTimeOut
			// 
			this.labelTimeOut.Location = new System.Drawing.Point(12, 62);
			this.labelTimeOut.Name = "labelTimeOut";
			this.labelTimeOut.Size = new System.Drawing.Size(160, 16);
			this.labelTimeOut.TabIndex = 3;
			// 
			// numericUpDownTimeOut
			// 
			this.numericUpDownTimeOut.Increment = new decimal(new int[] { 1000, 0, 0, 0 });
			this.numericUpDownTimeOut.Location = new System.Drawing.Point(180, 60);
			this.numericUpDownTimeOut.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
			this.numericUpDownTimeOut.Name = "numericUpDownTimeOut";
			this.numericUpDownTimeOut.Size = new System.Drawing.Size(100, 20);
			this.numericUpDownTimeOut.TabIndex = 4;
			this.numericUpDownTimeOut.Value = new decimal(new int[] { 100000, 0, 0, 0 });
			// 
			// labelUserAgent
			// 
			this.labelUserAgent.Location = new System.Drawing.Point(12, 89);
			this.labelUserAgent.Name = "labelUserAgent";
			this.labelUserAgent.Size = new System.Drawing.Size(160, 16);
			this.labelUserAgent.TabIndex = 5;
			// 
			// comboBoxUserAgent
			// 
			this.comboBoxUserAgent.Items.AddRange(new object[] {
			"Custom"});
			this.comboBoxUserAgent.Location = new System.Drawing.Point(180, 86);
			this.comboBoxUserAgent.Name = "comboBoxUserAgent";
			this.comboBoxUserAgent.Size = new System.Drawing.Size(390, 21);
			this.comboBoxUserAgent.TabIndex = 6;
			this.comboBoxUserAgent.SelectedIndexChanged += new System.EventHandler(this.OnUserAgentSelectedIndexChanged);
			// 
			// checkBoxHTTPGZipCompression
			// 
			this.checkBoxHTTPGZipCompression.Location = new System.Drawing.Point(12, 114);
			this.checkBoxHTTPGZipCompression.Name = "checkBoxHTTPGZipCompression";
			this.checkBoxHTTPGZipCompression.Size = new System.Drawing.Size(400, 20);
			this.checkBoxHTTPGZipCompression.TabIndex = 7;
			// 
			// checkBoxMatchCaseUrlImport
			// 
			this.checkBoxMatchCaseUrlImport.Location = new System.Drawing.Point(12, 136);
			this.checkBoxMatchCaseUrlImport.Name = "checkBoxMatchCaseUrlImport";
			this.checkBoxMatchCaseUrlImport.Size = new System.Drawing.Size(400, 20);
			this.checkBoxMatchCaseUrlImport.TabIndex = 8;
			// 
			// checkBoxEscapeUrls
			// 
			this.checkBoxEscapeUrls.Location = new System.Drawing.Point(12, 158);
			this.checkBoxEscapeUrls.Name = "checkBoxEscapeUrls";
			this.checkBoxEscapeUrls.Size = new System.Drawing.Size(400, 20);
			this.checkBoxEscapeUrls.TabIndex = 9;
			// 
			// groupBoxSetPriority
			// 
			this.groupBoxSetPriority.Controls.Add(this.listViewPrioreties);
			this.groupBoxSetPriority.Controls.Add(this.buttonPriorityAdd);
			this.groupBoxSetPriority.Controls.Add(this.buttonPriorityEdit);
			this.groupBoxSetPriority.Controls.Add(this.buttonPriorityDelete);
			this.groupBoxSetPriority.Location = new System.Drawing.Point(12, 182);
			this.groupBoxSetPriority.Name = "groupBoxSetPriority";
			this.groupBoxSetPriority.Size = new System.Drawing.Size(558, 140);
			this.groupBoxSetPriority.TabIndex = 10;
			// 
			// listViewPrioreties
			// 
			this.listViewPrioreties.ContextMenuStrip = this.contextMenuPriority;
			this.listViewPrioreties.FullRowSelect = true;
			this.listViewPrioreties.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewPrioreties.HideSelection = false;
			this.listViewPrioreties.Location = new System.Drawing.Point(10, 20);
			this.listViewPrioreties.MultiSelect = false;
			this.listViewPrioreties.Name = "listViewPrioreties";
			this.listViewPrioreties.Size = new System.Drawing.Size(420, 110);
			this.listViewPrioreties.TabIndex = 0;
			this.listViewPrioreties.View = System.Windows.Forms.View.Details;
			this.listViewPrioreties.SelectedIndexChanged += new System.EventHandler(this.OnPrioritiesSelectedIndexChanged);
			this.listViewPrioreties.DoubleClick += new System.EventHandler(this.OnDoubleClickPriority);
			// 
			// buttonPriorityAdd
			// 
			this.buttonPriorityAdd.Location = new System.Drawing.Point(438, 20);
			this.buttonPriorityAdd.Name = "buttonPriorityAdd";
			this.buttonPriorityAdd.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonPriorityAdd.Size = new System.Drawing.Size(110, 23);
			this.buttonPriorityAdd.TabIndex = 1;
			this.buttonPriorityAdd.Click += new System.EventHandler(this.OnClickAddPriority);
			// 
			// buttonPriorityEdit
			// 
			this.buttonPriorityEdit.Enabled = false;
			this.buttonPriorityEdit.Location = new System.Drawing.Point(438, 49);
			this.buttonPriorityEdit.Name = "buttonPriorityEdit";
			this.buttonPriorityEdit.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonPriorityEdit.Size = new System.Drawing.Size(110, 23);
			this.buttonPriorityEdit.TabIndex = 2;
			this.buttonPriorityEdit.Click += new System.EventHandler(this.OnClickEditPriority);
			// 
			// buttonPriorityDelete
			// 
			this.buttonPriorityDelete.Enabled = false;
			this.buttonPriorityDelete.Location = new System.Drawing.Point(438, 78);
			this.buttonPriorityDelete.Name = "buttonPriorityDelete";
			this.buttonPriorityDelete.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonPriorityDelete.Size = new System.Drawing.Size(110, 23);
			this.buttonPriorityDelete.TabIndex = 3;
			this.buttonPriorityDelete.Click += new System.EventHandler(this.OnClickDeletePriority);
			// 
			// labelFollowInfo
			// 
			this.labelFollowInfo.Location = new System.Drawing.Point(12, 6);
			this.labelFollowInfo.Name = "labelFollowInfo";
			this.labelFollowInfo.Size = new System.Drawing.Size(556, 30);
			this.labelFollowInfo.TabIndex = 0;
			// 
			// listViewExtension
			// 
			this.listViewExtension.ContextMenuStrip = this.contextMenuExtension;
			this.listViewExtension.FullRowSelect = true;
			this.listViewExtension.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewExtension.HideSelection = false;
			this.listViewExtension.Location = new System.Drawing.Point(12, 40);
			this.listViewExtension.MultiSelect = true;
			this.listViewExtension.Name = "listViewExtension";
			this.listViewExtension.Size = new System.Drawing.Size(410, 282);
			this.listViewExtension.TabIndex = 1;
			this.listViewExtension.View = System.Windows.Forms.View.Details;
			this.listViewExtension.SelectedIndexChanged += new System.EventHandler(this.OnExtensionListSelectedIndexChanged);
			this.listViewExtension.DoubleClick += new System.EventHandler(this.OnDoubleClickFileExtension);
			// 
			// buttonFollowAdd
			// 
			this.buttonFollowAdd.Location = new System.Drawing.Point(430, 40);
			this.buttonFollowAdd.Name = "buttonFollowAdd";
			this.buttonFollowAdd.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonFollowAdd.Size = new System.Drawing.Size(140, 23);
			this.buttonFollowAdd.TabIndex = 2;
			this.buttonFollowAdd.Click += new System.EventHandler(this.OnClickAddExtension);
			// 
			// buttonFollowEdit
			// 
			this.buttonFollowEdit.Enabled = false;
			this.buttonFollowEdit.Location = new System.Drawing.Point(430, 69);
			this.buttonFollowEdit.Name = "buttonFollowEdit";
			this.buttonFollowEdit.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonFollowEdit.Size = new System.Drawing.Size(140, 23);
			this.buttonFollowEdit.TabIndex = 3;
			this.buttonFollowEdit.Click += new System.EventHandler(this.OnClickEditExtension);
			// 
			// buttonFollowRemove
			// 
			this.buttonFollowRemove.Enabled = false;
			this.buttonFollowRemove.Location = new System.Drawing.Point(430, 98);
			this.buttonFollowRemove.Name = "buttonFollowRemove";
			this.buttonFollowRemove.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonFollowRemove.Size = new System.Drawing.Size(140, 23);
			this.buttonFollowRemove.TabIndex = 4;
			this.buttonFollowRemove.Click += new System.EventHandler(this.OnClickRemoveExtension);
			// 
			// buttonFollowDefault
			// 
			this.buttonFollowDefault.Location = new System.Drawing.Point(430, 127);
			this.buttonFollowDefault.Name = "buttonFollowDefault";
			this.buttonFollowDefault.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonFollowDefault.Size = new System.Drawing.Size(140, 23);
			this.buttonFollowDefault.TabIndex = 5;
			this.buttonFollowDefault.Click += new System.EventHandler(this.OnClickDefaultExtension);
			// 
			// labelExceptionInfo
			// 
			this.labelExceptionInfo.Location = new System.Drawing.Point(12, 6);
			this.labelExceptionInfo.Name = "labelExceptionInfo";
			this.labelExceptionInfo.Size = new System.Drawing.Size(556, 30);
			this.labelExceptionInfo.TabIndex = 0;
			// 
			// listViewExceptions
			// 
			this.listViewExceptions.ContextMenuStrip = this.contextMenuException;
			this.listViewExceptions.FullRowSelect = true;
			this.listViewExceptions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewExceptions.HideSelection = false;
			this.listViewExceptions.Location = new System.Drawing.Point(12, 40);
			this.listViewExceptions.MultiSelect = true;
			this.listViewExceptions.Name = "listViewExceptions";
			this.listViewExceptions.Size = new System.Drawing.Size(410, 282);
			this.listViewExceptions.TabIndex = 1;
			this.listViewExceptions.View = System.Windows.Forms.View.Details;
			this.listViewExceptions.SelectedIndexChanged += new System.EventHandler(this.OnExceptionSelectedIndexChanged);
			this.listViewExceptions.DoubleClick += new System.EventHandler(this.OnDoubleClickException);
			// 
			// buttonExceptionAdd
			// 
			this.buttonExceptionAdd.Location = new System.Drawing.Point(430, 40);
			this.buttonExceptionAdd.Name = "buttonExceptionAdd";
			this.buttonExceptionAdd.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonExceptionAdd.Size = new System.Drawing.Size(140, 23);
			this.buttonExceptionAdd.TabIndex = 2;
			this.buttonExceptionAdd.Click += new System.EventHandler(this.OnClickAddException);
			// 
			// buttonExceptionEdit
			// 
			this.buttonExceptionEdit.Enabled = false;
			this.buttonExceptionEdit.Location = new System.Drawing.Point(430, 69);
			this.buttonExceptionEdit.Name = "buttonExceptionEdit";
			this.buttonExceptionEdit.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonExceptionEdit.Size = new System.Drawing.Size(140, 23);
			this.buttonExceptionEdit.TabIndex = 3;
			this.buttonExceptionEdit.Click += new System.EventHandler(this.OnClickEditException);
			// 
			// buttonExceptionDelete
			// 
			this.buttonExceptionDelete.Enabled = false;
			this.buttonExceptionDelete.Location = new System.Drawing.Point(430, 98);
			this.buttonExceptionDelete.Name = "buttonExceptionDelete";
			this.buttonExceptionDelete.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonExceptionDelete.Size = new System.Drawing.Size(140, 23);
			this.buttonExceptionDelete.TabIndex = 4;
			this.buttonExceptionDelete.Click += new System.EventHandler(this.OnClickDeleteException);
			// 
			// buttonImpurtFromRobots
			// 
			this.buttonImpurtFromRobots.Location = new System.Drawing.Point(430, 127);
			this.buttonImpurtFromRobots.Name = "buttonImpurtFromRobots";
			this.buttonImpurtFromRobots.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonImpurtFromRobots.Size = new System.Drawing.Size(140, 23);
			this.buttonImpurtFromRobots.TabIndex = 5;
			this.buttonImpurtFromRobots.Click += new System.EventHandler(this.OnClickImportFromRobotsTxt);
			// 
			// labelIncudesInfo
			// 
			this.labelIncudesInfo.Location = new System.Drawing.Point(12, 6);
			this.labelIncudesInfo.Name = "labelIncudesInfo";
			this.labelIncudesInfo.Size = new System.Drawing.Size(556, 30);
			this.labelIncudesInfo.TabIndex = 0;
			// 
			// listViewIncludes
			// 
			this.listViewIncludes.ContextMenuStrip = this.contextMenuIncludes;
			this.listViewIncludes.FullRowSelect = true;
			this.listViewIncludes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewIncludes.HideSelection = false;
			this.listViewIncludes.Location = new System.Drawing.Point(12, 40);
			this.listViewIncludes.MultiSelect = true;
			this.listViewIncludes.Name = "listViewIncludes";
			this.listViewIncludes.Size = new System.Drawing.Size(410, 282);
			this.listViewIncludes.TabIndex = 1;
			this.listViewIncludes.View = System.Windows.Forms.View.Details;
			this.listViewIncludes.SelectedIndexChanged += new System.EventHandler(this.OnIncludesSelectedIndexChanged);
			this.listViewIncludes.DoubleClick += new System.EventHandler(this.OnDoubleClickIncludes);
			// 
			// buttonIncludeAdd
			// 
			this.buttonIncludeAdd.Location = new System.Drawing.Point(430, 40);
			this.buttonIncludeAdd.Name = "buttonIncludeAdd";
			this.buttonIncludeAdd.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonIncludeAdd.Size = new System.Drawing.Size(140, 23);
			this.buttonIncludeAdd.TabIndex = 2;
			this.buttonIncludeAdd.Click += new System.EventHandler(this.OnClickAddIncludes);
			// 
			// buttonIncludeEdit
			// 
			this.buttonIncludeEdit.Enabled = false;
			this.buttonIncludeEdit.Location = new System.Drawing.Point(430, 69);
			this.buttonIncludeEdit.Name = "buttonIncludeEdit";
			this.buttonIncludeEdit.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonIncludeEdit.Size = new System.Drawing.Size(140, 23);
			this.buttonIncludeEdit.TabIndex = 3;
			this.buttonIncludeEdit.Click += new System.EventHandler(this.OnClickEditIncludes);
			// 
			// buttonIncludeRemove
			// 
			this.buttonIncludeRemove.Enabled = false;
			this.buttonIncludeRemove.Location = new System.Drawing.Point(430, 98);
			this.buttonIncludeRemove.Name = "buttonIncludeRemove";
			this.buttonIncludeRemove.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonIncludeRemove.Size = new System.Drawing.Size(140, 23);
			this.buttonIncludeRemove.TabIndex = 4;
			this.buttonIncludeRemove.Click += new System.EventHandler(this.OnClickDeleteIncludes);
			// 
			// checkBoxTurnOffRemoveParams
			// 
			this.checkBoxTurnOffRemoveParams.Location = new System.Drawing.Point(12, 40);
			this.checkBoxTurnOffRemoveParams.Name = "checkBoxTurnOffRemoveParams";
			this.checkBoxTurnOffRemoveParams.Size = new System.Drawing.Size(400, 20);
			this.checkBoxTurnOffRemoveParams.TabIndex = 0;
			this.checkBoxTurnOffRemoveParams.CheckedChanged += new System.EventHandler(this.OnCheckedChangedRemoveParams);
			// 
			// labelDeleteParamsInfo
			// 
			this.labelDeleteParamsInfo.Location = new System.Drawing.Point(12, 6);
			this.labelDeleteParamsInfo.Name = "labelDeleteParamsInfo";
			this.labelDeleteParamsInfo.Size = new System.Drawing.Size(556, 30);
			this.labelDeleteParamsInfo.TabIndex = 1;
			// 
			// listViewRemoveParametrs
			// 
			this.listViewRemoveParametrs.ContextMenuStrip = this.contextMenuRemoveParams;
			this.listViewRemoveParametrs.FullRowSelect = true;
			this.listViewRemoveParametrs.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewRemoveParametrs.HideSelection = false;
			this.listViewRemoveParametrs.Location = new System.Drawing.Point(12, 66);
			this.listViewRemoveParametrs.MultiSelect = true;
			this.listViewRemoveParametrs.Name = "listViewRemoveParametrs";
			this.listViewRemoveParametrs.Size = new System.Drawing.Size(410, 256);
			this.listViewRemoveParametrs.TabIndex = 2;
			this.listViewRemoveParametrs.View = System.Windows.Forms.View.Details;
			this.listViewRemoveParametrs.SelectedIndexChanged += new System.EventHandler(this.OnRemoveParametrsSelectedIndexChanged);
			this.listViewRemoveParametrs.DoubleClick += new System.EventHandler(this.OnDoubleClickRemoveParams);
			// 
			// buttonRemoveParamsAdd
			// 
			this.buttonRemoveParamsAdd.Location = new System.Drawing.Point(430, 66);
			this.buttonRemoveParamsAdd.Name = "buttonRemoveParamsAdd";
			this.buttonRemoveParamsAdd.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonRemoveParamsAdd.Size = new System.Drawing.Size(140, 23);
			this.buttonRemoveParamsAdd.TabIndex = 3;
			this.buttonRemoveParamsAdd.Click += new System.EventHandler(this.OnClickAddRemoveParametrs);
			// 
			// buttonRemoveParamsEdit
			// 
			this.buttonRemoveParamsEdit.Enabled = false;
			this.buttonRemoveParamsEdit.Location = new System.Drawing.Point(430, 95);
			this.buttonRemoveParamsEdit.Name = "buttonRemoveParamsEdit";
			this.buttonRemoveParamsEdit.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonRemoveParamsEdit.Size = new System.Drawing.Size(140, 23);
			this.buttonRemoveParamsEdit.TabIndex = 4;
			this.buttonRemoveParamsEdit.Click += new System.EventHandler(this.OnClickEditRemoveParametrs);
			// 
			// buttonRemoveParamsDelete
			// 
			this.buttonRemoveParamsDelete.Enabled = false;
			this.buttonRemoveParamsDelete.Location = new System.Drawing.Point(430, 124);
			this.buttonRemoveParamsDelete.Name = "buttonRemoveParamsDelete";
			this.buttonRemoveParamsDelete.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonRemoveParamsDelete.Size = new System.Drawing.Size(140, 23);
			this.buttonRemoveParamsDelete.TabIndex = 5;
			this.buttonRemoveParamsDelete.Click += new System.EventHandler(this.OnClickRemoveRemoveParametrs);
			// 
			// labelContentTypeInfo
			// 
			this.labelContentTypeInfo.Location = new System.Drawing.Point(12, 6);
			this.labelContentTypeInfo.Name = "labelContentTypeInfo";
			this.labelContentTypeInfo.Size = new System.Drawing.Size(556, 30);
			this.labelContentTypeInfo.TabIndex = 0;
			// 
			// listViewContentType
			// 
			this.listViewContentType.ContextMenuStrip = this.contextMenuContentType;
			this.listViewContentType.FullRowSelect = true;
			this.listViewContentType.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewContentType.HideSelection = false;
			this.listViewContentType.Location = new System.Drawing.Point(12, 40);
			this.listViewContentType.MultiSelect = true;
			this.listViewContentType.Name = "listViewContentType";
			this.listViewContentType.Size = new System.Drawing.Size(410, 282);
			this.listViewContentType.TabIndex = 1;
			this.listViewContentType.View = System.Windows.Forms.View.Details;
			this.listViewContentType.SelectedIndexChanged += new System.EventHandler(this.OnContentTypesListSelectedIndexChanged);
			this.listViewContentType.DoubleClick += new System.EventHandler(this.OnDoubleClickContentType);
			// 
			// buttonContentTypeAdd
			// 
			this.buttonContentTypeAdd.Location = new System.Drawing.Point(430, 40);
			this.buttonContentTypeAdd.Name = "buttonContentTypeAdd";
			this.buttonContentTypeAdd.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonContentTypeAdd.Size = new System.Drawing.Size(140, 23);
			this.buttonContentTypeAdd.TabIndex = 2;
			this.buttonContentTypeAdd.Click += new System.EventHandler(this.OnClickAddContentType);
			// 
			// buttonContenetTypeEdit
			// 
			this.buttonContenetTypeEdit.Enabled = false;
			this.buttonContenetTypeEdit.Location = new System.Drawing.Point(430, 69);
			this.buttonContenetTypeEdit.Name = "buttonContenetTypeEdit";
			this.buttonContenetTypeEdit.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonContenetTypeEdit.Size = new System.Drawing.Size(140, 23);
			this.buttonContenetTypeEdit.TabIndex = 3;
			this.buttonContenetTypeEdit.Click += new System.EventHandler(this.OnClickEditContentType);
			// 
			// buttonContenetTypeRemove
			// 
			this.buttonContenetTypeRemove.Enabled = false;
			this.buttonContenetTypeRemove.Location = new System.Drawing.Point(430, 98);
			this.buttonContenetTypeRemove.Name = "buttonContenetTypeRemove";
			this.buttonContenetTypeRemove.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonContenetTypeRemove.Size = new System.Drawing.Size(140, 23);
			this.buttonContenetTypeRemove.TabIndex = 4;
			this.buttonContenetTypeRemove.Click += new System.EventHandler(this.OnClickDeleteContentType);
			// 
			// labelProcessingAttributesInfo
			// 
			this.labelProcessingAttributesInfo.Location = new System.Drawing.Point(12, 6);
			this.labelProcessingAttributesInfo.Name = "labelProcessingAttributesInfo";
			this.labelProcessingAttributesInfo.Size = new System.Drawing.Size(556, 30);
			this.labelProcessingAttributesInfo.TabIndex = 0;
			// 
			// listViewProcessingAttributes
			// 
			this.listViewProcessingAttributes.CheckBoxes = true;
			this.listViewProcessingAttributes.FullRowSelect = true;
			this.listViewProcessingAttributes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewProcessingAttributes.Location = new System.Drawing.Point(12, 40);
			this.listViewProcessingAttributes.Name = "listViewProcessingAttributes";
			this.listViewProcessingAttributes.Size = new System.Drawing.Size(410, 282);
			this.listViewProcessingAttributes.TabIndex = 1;
			this.listViewProcessingAttributes.View = System.Windows.Forms.View.Details;
			// 
			// labelReadyToUseInfo
			// 
			this.labelReadyToUseInfo.Location = new System.Drawing.Point(12, 6);
			this.labelReadyToUseInfo.Name = "labelReadyToUseInfo";
			this.labelReadyToUseInfo.Size = new System.Drawing.Size(556, 30);
			this.labelReadyToUseInfo.TabIndex = 0;
			// 
			// listViewReadyToUse
			// 
			this.listViewReadyToUse.FullRowSelect = true;
			this.listViewReadyToUse.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewReadyToUse.HideSelection = false;
			this.listViewReadyToUse.Location = new System.Drawing.Point(12, 40);
			this.listViewReadyToUse.MultiSelect = false;
			this.listViewReadyToUse.Name = "listViewReadyToUse";
			this.listViewReadyToUse.Size = new System.Drawing.Size(410, 282);
			this.listViewReadyToUse.TabIndex = 1;
			this.listViewReadyToUse.View = System.Windows.Forms.View.Details;
			this.listViewReadyToUse.SelectedIndexChanged += new System.EventHandler(this.OnReadyToUseListSelectedIndexChanged);
			this.listViewReadyToUse.DoubleClick += new System.EventHandler(this.OnDoubleClickReadyToUse);
			// 
			// buttonUse
			// 
			this.buttonUse.Enabled = false;
			this.buttonUse.Location = new System.Drawing.Point(430, 40);
			this.buttonUse.Name = "buttonUse";
			this.buttonUse.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonUse.Size = new System.Drawing.Size(140, 23);
			this.buttonUse.TabIndex = 2;
			this.buttonUse.Click += new System.EventHandler(this.OnClickReadyToUse);
			// 
			// labelFilterInfo
			// 
			this.labelFilterInfo.Location = new System.Drawing.Point(12, 8);
			this.labelFilterInfo.Name = "labelFilterInfo";
			this.labelFilterInfo.Size = new System.Drawing.Size(580, 30);
			this.labelFilterInfo.TabIndex = 0;
			// 
			// checkedListBoxColumns
			// 
			this.checkedListBoxColumns.CheckOnClick = true;
			this.checkedListBoxColumns.Location = new System.Drawing.Point(12, 42);
			this.checkedListBoxColumns.Name = "checkedListBoxColumns";
			this.checkedListBoxColumns.Size = new System.Drawing.Size(300, 300);
			this.checkedListBoxColumns.TabIndex = 1;
			// 
			// contextMenuExtension
			// 
			this.contextMenuExtension.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripItemExtAdd,
			this.toolStripItemExtEdit,
			this.toolStripItemExtRemove});
			this.contextMenuExtension.Name = "contextMenuExtension";
			this.contextMenuExtension.Size = new System.Drawing.Size(120, 70);
			this.contextMenuExtension.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningExtensionMenuStrip);
			// 
			// toolStripItemExtAdd
			// 
			this.toolStripItemExtAdd.Name = "toolStripItemExtAdd";
			this.toolStripItemExtAdd.Size = new System.Drawing.Size(120, 22);
			this.toolStripItemExtAdd.Click += new System.EventHandler(this.OnClickAddExtension);
			// 
			// toolStripItemExtEdit
			// 
			this.toolStripItemExtEdit.Name = "toolStripItemExtEdit";
			this.toolStripItemExtEdit.Size = new System.Drawing.Size(120, 22);
			this.toolStripItemExtEdit.Click += new System.EventHandler(this.OnClickEditExtension);
			// 
			// toolStripItemExtRemove
			// 
			this.toolStripItemExtRemove.Name = "toolStripItemExtRemove";
			this.toolStripItemExtRemove.Size = new System.Drawing.Size(120, 22);
			this.toolStripItemExtRemove.Click += new System.EventHandler(this.OnClickRemoveExtension);
			// 
			// contextMenuException
			// 
			this.contextMenuException.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripItemExceptionAdd,
			this.toolStripItemExceptionEdit,
			this.toolStripItemExceptionRemove});
			this.contextMenuException.Name = "contextMenuException";
			this.contextMenuException.Size = new System.Drawing.Size(120, 70);
			this.contextMenuException.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningExceptionContextMenu);
			// 
			// toolStripItemExceptionAdd
			// 
			this.toolStripItemExceptionAdd.Name = "toolStripItemExceptionAdd";
			this.toolStripItemExceptionAdd.Size = new System.Drawing.Size(120, 22);
			this.toolStripItemExceptionAdd.Click += new System.EventHandler(this.OnClickAddException);
			// 
			// toolStripItemExceptionEdit
			// 
			this.toolStripItemExceptionEdit.Name = "toolStripItemExceptionEdit";
			this.toolStripItemExceptionEdit.Size = new System.Drawing.Size(120, 22);
			this.toolStripItemExceptionEdit.Click += new System.EventHandler(this.OnClickEditException);
			// 
			// toolStripItemExceptionRemove
			// 
			this.toolStripItemExceptionRemove.Name = "toolStripItemExceptionRemove";
			this.toolStripItemExceptionRemove.Size = new System.Drawing.Size(120, 22);
			this.toolStripItemExceptionRemove.Click += new System.EventHandler(this.OnClickDeleteException);
			// 
			// contextMenuIncludes
			// 
			this.contextMenuIncludes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripItemIncludeAdd,
			this.toolStripItemIncludeEdit,
			this.toolStripItemIncludeDelete});
			this.contextMenuIncludes.Name = "contextMenuIncludes";
			this.contextMenuIncludes.Size = new System.Drawing.Size(120, 70);
			this.contextMenuIncludes.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningIncludeContextMenu);
			// 
			// toolStripItemIncludeAdd
			// 
			this.toolStripItemIncludeAdd.Name = "toolStripItemIncludeAdd";
			this.toolStripItemIncludeAdd.Size = new System.Drawing.Size(120, 22);
			this.toolStripItemIncludeAdd.Click += new System.EventHandler(this.OnClickAddIncludes);
			// 
			// toolStripItemIncludeEdit
			// 
			this.toolStripItemIncludeEdit.Name = "toolStripItemIncludeEdit";
			this.toolStripItemIncludeEdit.Size = new System.Drawing.Size(120, 22);
			this.toolStripItemIncludeEdit.Click += new System.EventHandler(this.OnClickEditIncludes);
			// 
			// toolStripItemIncludeDelete
			// 
			this.toolStripItemIncludeDelete.Name = "toolStripItemIncludeDelete";
			this.toolStripItemIncludeDelete.Size = new System.Drawing.Size(120, 22);
			this.toolStripItemIncludeDelete.Click += new System.EventHandler(this.OnClickDeleteIncludes);
			// 
			// contextMenuRemoveParams
			// 
			this.contextMenuRemoveParams.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripItemParamsAdd,
			this.toolStripItemParamsEdit,
			this.toolStripItemParamsRemove});
			this.contextMenuRemoveParams.Name = "contextMenuRemoveParams";
			this.contextMenuRemoveParams.Size = new System.Drawing.Size(120, 70);
			this.contextMenuRemoveParams.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningRemoveParamsContextMenu);
			// 
			// toolStripItemParamsAdd
			// 
			this.toolStripItemParamsAdd.Name = "toolStripItemParamsAdd";
			this.toolStripItemParamsAdd.Size = new System.Drawing.Size(120, 22);
			this.toolStripItemParamsAdd.Click += new System.EventHandler(this.OnClickAddRemoveParametrs);
			// 
			// toolStripItemParamsEdit
			// 
			this.toolStripItemParamsEdit.Name = "toolStripItemParamsEdit";
			this.toolStripItemParamsEdit.Size = new System.Drawing.Size(120, 22);
			this.toolStripItemParamsEdit.Click += new System.EventHandler(this.OnClickEditRemoveParametrs);
			// 
			// toolStripItemParamsRemove
			// 
			this.toolStripItemParamsRemove.Name = "toolStripItemParamsRemove";
			this.toolStripItemParamsRemove.Size = new System.Drawing.Size(120, 22);
			this.toolStripItemParamsRemove.Click += new System.EventHandler(this.OnClickRemoveRemoveParametrs);
			// 
			// contextMenuContentType
			// 
			this.contextMenuContentType.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripItemContentTypeAdd,
			this.toolStripItemContentTypeEdit,
			this.toolStripItemContentTypeDelete});
			this.contextMenuContentType.Name = "contextMenuContentType";
			this.contextMenuContentType.Size = new System.Drawing.Size(120, 70);
			this.contextMenuContentType.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningContentTypeContextMenu);
			// 
			// toolStripItemContentTypeAdd
			// 
			this.toolStripItemContentTypeAdd.Name = "toolStripItemContentTypeAdd";
			this.toolStripItemContentTypeAdd.Size = new System.Drawing.Size(120, 22);
			this.toolStripItemContentTypeAdd.Click += new System.EventHandler(this.OnClickAddContentType);
			// 
			// toolStripItemContentTypeEdit
			// 
			this.toolStripItemContentTypeEdit.Name = "toolStripItemContentTypeEdit";
			this.toolStripItemContentTypeEdit.Size = new System.Drawing.Size(120, 22);
			this.toolStripItemContentTypeEdit.Click += new System.EventHandler(this.OnClickEditContentType);
			// 
			// toolStripItemContentTypeDelete
			// 
			this.toolStripItemContentTypeDelete.Name = "toolStripItemContentTypeDelete";
			this.toolStripItemContentTypeDelete.Size = new System.Drawing.Size(120, 22);
			this.toolStripItemContentTypeDelete.Click += new System.EventHandler(this.OnClickDeleteContentType);
			// 
			// contextMenuPriority
			// 
			this.contextMenuPriority.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripItemPriorityAdd,
			this.toolStripItemPriorityEdit,
			this.toolStripItemPriorityDelete});
			this.contextMenuPriority.Name = "contextMenuPriority";
			this.contextMenuPriority.Size = new System.Drawing.Size(120, 70);
			this.contextMenuPriority.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningPriorityContextMenu);
			// 
			// toolStripItemPriorityAdd
			// 
			this.toolStripItemPriorityAdd.Name = "toolStripItemPriorityAdd";
			this.toolStripItemPriorityAdd.Size = new System.Drawing.Size(120, 22);
			this.toolStripItemPriorityAdd.Click += new System.EventHandler(this.OnClickAddPriority);
			// 
			// toolStripItemPriorityEdit
			// 
			this.toolStripItemPriorityEdit.Name = "toolStripItemPriorityEdit";
			this.toolStripItemPriorityEdit.Size = new System.Drawing.Size(120, 22);
			this.toolStripItemPriorityEdit.Click += new System.EventHandler(this.OnClickEditPriority);
			// 
			// toolStripItemPriorityDelete
			// 
			this.toolStripItemPriorityDelete.Name = "toolStripItemPriorityDelete";
			this.toolStripItemPriorityDelete.Size = new System.Drawing.Size(120, 22);
			this.toolStripItemPriorityDelete.Click += new System.EventHandler(this.OnClickDeletePriority);
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			// 
			// folderBrowserDialog
			// 
			// 
			// toolTipInfo
			// 
			// 
			// toolTipError
			// 
			// 
			// customSitemapPanel
			// 
			this.customSitemapPanel.Controls.Add(this.pictureBox);
			this.customSitemapPanel.Controls.Add(this.labelProjSettingInfo);
			this.customSitemapPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.customSitemapPanel.Name = "customSitemapPanel";
			this.customSitemapPanel.Size = new System.Drawing.Size(620, 64);
			this.customSitemapPanel.TabIndex = 2;
			// 
			// customPanel
			// 
			this.customPanel.Controls.Add(this.buttonOK);
			this.customPanel.Controls.Add(this.buttonCancel);
			this.customPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.customPanel.Name = "customPanel";
			this.customPanel.Size = new System.Drawing.Size(620, 44);
			this.customPanel.TabIndex = 1;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPageGeneralSettings);
			this.tabControl.Controls.Add(this.tabPageFilters);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.TabIndex = 0;
			// 
			// ProjectSettingForm
			// 
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(620, 560);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.customSitemapPanel);
			this.Controls.Add(this.customPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProjectSettingForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.OnLoad);
			this.groupBoxSetPriority.ResumeLayout(false);
			this.tabPageReadyToUse.ResumeLayout(false);
			this.tabPageProcessingAttributes.ResumeLayout(false);
			this.tabPageContentType.ResumeLayout(false);
			this.tabPageRemoveParametrs.ResumeLayout(false);
			this.tabPageInclude.ResumeLayout(false);
			this.tabPageExceptions.ResumeLayout(false);
			this.tabPageExtension.ResumeLayout(false);
			this.tabPageClawlerGeneralSettings.ResumeLayout(false);
			this.tabControl2.ResumeLayout(false);
			this.groupBoxIndexSettings.ResumeLayout(false);
			this.groupBoxSitemapSettings.ResumeLayout(false);
			this.groupBoxDefaultLastModified.ResumeLayout(false);
			this.tabPageCrawlerSettings.ResumeLayout(false);
			this.tabPageFTPSettings.ResumeLayout(false);
			this.tabPageIndexFileSettings.ResumeLayout(false);
			this.tabPageGeneralSettings1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPageFilters.ResumeLayout(false);
			this.tabPageGeneralSettings.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.customPanel.ResumeLayout(false);
			this.customSitemapPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDefPriority)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownUrlsCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCrawlingDepth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeOut)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

        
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
			set{ comboBoxTimeZone.Text = value; }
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
