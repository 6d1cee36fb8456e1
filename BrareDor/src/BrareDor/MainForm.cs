/*
 * Runs the main window of a sitemap editor. It holds one SiteMap project at a time, shows it in a
 * virtual list view, and builds it from one of several SiteMapFactory types. Each way of starting
 * a project (new, open project, open sitemap or index, open from the internet) runs the same
 * sequence: the old factory's PostInit, the new factory's InitSiteMap and PreInit, then
 * InitListView, InitTabControl, InitializeProjectSettings and EnableButtons(true). The static
 * m_Modified flag drives the save prompt that comes before a project is replaced or the window
 * closes. SaveProject and OpenProject share one binary layout, and the crawler panel, tray icon
 * and status balloon switch the window between list editing and crawling.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ES.Controls;
using BELVOVEX.NET;

namespace BrareDor {
    #region  mainForm
    /// <summary>
    /// mainForm
    /// </summary>
    public partial class MainForm : Form {
        #region Forms

        /// <summary>
        /// OptionsForm
        /// </summary>
        protected OptionsForm m_OptionsForm;

        /// <summary>
        /// NewProjectForm
        /// </summary>
        protected NewProjectForm m_NewProjectForm;

        /// <summary>
        /// AddSitemapItemForm
        /// </summary>
        protected AddSitemapItemForm m_AddSitemapItemForm;

        /// <summary>
        /// GenerateHTMLSitemapForm
        /// </summary>
        protected GenerateHTMLSitemapForm m_GenerateHTMLSitemapForm;

        /// <summary>
        /// StandardSitemapControl
        /// </summary>
        protected StandardSitemapControl m_StandardSitemapControl;

        /// <summary>
        /// ProjectSettingForm
        /// </summary>
        protected ProjectSettingForm m_ProjectSettingsForm;

        /// <summary>
        /// OpenFromInternetForm
        /// </summary>
        protected OpenFromInternetForm m_OpenFromInternetForm;

        /// <summary>
        /// ImportForm
        /// </summary>
        protected ImportForm m_ImportForm;

        /// <summary>
        /// FtpForm
        /// </summary>
        protected FtpForm m_FtpForm;

        /// <summary>
        /// CrawlerForm
        /// </summary>
        protected CrawlerForm m_CrawlerForm;

        /// <summary>
        /// SiteMapFactories
        /// </summary>
        protected List<SiteMapFactory> m_SiteMapFactories;

        /// <summary>
        /// SettingsWizard
        /// </summary>
        protected SitemapSettingsWizard m_SitemapSettingsWizard;

        /// <summary>
        /// SiteMap
        /// </summary>
        protected SiteMap m_SiteMap;

        /// <summary>
        /// filename
        /// </summary>
        protected string m_FileName;

        /// <summary>
        /// RecentFileList
        /// </summary>
        protected RecentFileList m_RecentFileList;

        /// <summary>
        /// FindAndReplaceForm
        /// </summary>
        protected FindAndReplaceForm m_FindAndReplaceForm;

        /// <summary>
        /// GenerateUrlsByRange
        /// </summary>
        protected GenerateUrlsByRange m_GenerateUrlsByRange;

        /// <summary>
        /// GenerateUrlsByNames
        /// </summary>
        protected GenerateUrlsByNames m_GenerateUrlsByNames;

        /// <summary>
        /// NotifyForm
        /// </summary>
        protected NotifyForm m_NotifyForm;

        /// <summary>
        /// ImportSettingsForm
        /// </summary>
        protected ImportSettingsForm m_ImportSettingsForm;

        /// <summary>
        /// AboutForm
        /// </summary>
        protected AboutForm m_AboutForm;

        /// <summary>
        /// BunnerForm
        /// </summary>
        protected BunnerForm m_BunnerForm;

        /// <summary>
        /// Both dialogs are built once in the constructor and reused. Their handlers compare the
        /// sitemap's ItemCount before and after ShowDialog to decide whether the project changed,
        /// because the dialogs add items themselves.
        /// </summary>
        protected CreateLocalSitemapDialog m_CreateLocalSitemapDialog;
        protected CreateFtpSitemapDialog m_CreateFtpSitemapDialog;

        #endregion

        #region Menu

        #region toolStripProject

        /// <summary>
        /// 
        /// </summary>
        private ToolStripMenuItem toolStripCreateFTPSitemap;

        #endregion

        #region toolStripHelp

        #endregion

        #endregion

        /// <summary>
        /// notify
        /// </summary>
        protected CustomNotifyBalloon m_NotifyTip;

        /// <summary>
        /// lvi
        /// </summary>
        protected ListViewItem m_Lvi;

        /// <summary>
        /// проект изменен
        /// </summary>
        protected static bool m_Modified= false;

        /// <summary>
        /// Счетчик для notify icon
        /// </summary>
        protected int m_TickCount;

        /// <summary>
        /// Разрешить счет для notify icon
        /// </summary>
        protected bool m_AddTick;

        #region Controls

        private ToolStripButton buttonGenerateHTML;
        private ToolStripMenuItem toolStripWizard;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem buttonGenerate;
        private ToolStripMenuItem buttonParametrRange;
        private ToolStripMenuItem buttonParameterName;
        private ToolStripMenuItem toolStripImprtHTMLSitemap;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem toolStripImprtRSS;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem toolStripGenerateParamRange;
        private ToolStripMenuItem toolStripGenerateNameRange;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem toolStripImprtCSV;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripMenuItem toolStripCreateLocalSitemap;
        private ToolStripMenuItem toolStripNotify;
        private ToolStripMenuItem toolStripImprtProjectSettings;
        /// <summary>
        /// Picks the project file whose settings OnClickImportProjectSettings reads. It is given
        /// openFileDialog's filter, so it offers the same project files as Open.
        /// </summary>
        private OpenFileDialog impotrProjectSettingsDialog;
        private ToolStripMenuItem toolStripRegistration;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem toolStripOnLineHelp;
        private ToolStripMenuItem toolStripUpdate;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem toolStripAbout;
        /// <summary>
        /// Visible only while the form itself is hidden (see OnFormVisibleChanged). Its clicks show
        /// and hide the status balloon, and its context menu stops or continues the crawler.
        /// </summary>
        private NotifyIcon notifyIcon;
        private ContextMenuStrip menuStripNotifyTip;
        /// <summary>
        /// Each tick refreshes the status balloon's text. OnPerformInfoTimerTick stops the timer
        /// itself after 100 counted ticks.
        /// </summary>
        private System.Windows.Forms.Timer timerPerformInfo;
        private ToolStripMenuItem toolStripMenuItemStopCrawling;
        private ToolStripMenuItem toolStripMenuItemRestoreWindow;
        private ToolStripMenuItem toolStripMenuItemContinueCrawling;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem toolStripMenuItemDontHideStatus;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem toolStripFTP;
        private ToolStripMenuItem toolStripShiftDel;
        private ToolStripButton buttonCrawlerMenu;
        private ToolStripButton buttonAddMain;
        private ToolStripButton buttonOpen;
        /// <summary>
        /// Hosts the crawler form. Its Visible flag is the crawler-mode state that OnClickCrawler,
        /// OnClickEditURL and OnRetrieveVirtualItem test, so it must only change through
        /// EnableButtonsInCrawlerMode.
        /// </summary>
        private Panel panelForCrawler;
        private FadeButton buttonMinimizeToTray;
        private FadeButton buttonCloseCrawler;
        private GradientToolTip toolTipWarning;
        /// <summary>
        /// Not created in InitializeComponent: the constructor builds it in virtual mode. It keeps
        /// no items of its own, so VirtualListSize has to be set to the sitemap's item count after
        /// every change, or rows go missing or are requested past the end.
        /// </summary>
        private VirtualListView listView;
        private ToolStripMenuItem toolStripFind;
        private ToolStripMenuItem toolStripFindNext;
        private ToolStripMenuItem toolStripImprtXmlFile;
        private OpenFileDialog importXmlGzipFile;
        private ToolStripButton buttonUpload;
        private ToolStripLabel toolStripLabel2;
        private ToolStripMenuItem toolStripGenerateXmlSitemap;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripLabel toolStripLabelImage;
        private ToolStripLabel toolStripLabel3;
        private ToolStripLabel toolStripLabel4;
        private ToolStripButton buttonGenerateXml;
        private ToolStripMenuItem toolStripGenerateHTMLSitemap;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripSeparator toolStripSeparator5;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        private ToolStripMenuItem toolStripExit;
        private MenuStrip menuStrip;
        private ToolStripMenuItem toolStripProject;
        private ToolStripMenuItem toolStripEdit;
        private ToolStripMenuItem toolStripTools;
        private ToolStripMenuItem toolStripProjectSetting;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton buttonProjSettings;
        private ToolStripMenuItem toolStripImport;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem toolStripExport;
        private ToolStripMenuItem toolStripExportURLList;
        private SaveFileDialog exportURLListDialog;
        private ToolStripMenuItem toolStripImprtURLList;
        private OpenFileDialog importURLListDialog;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem toolStripRecentDocuments;
        private ToolStripMenuItem toolStripRecentList;
        private ToolStripMenuItem toolStripHelp;
        private ToolStripMenuItem toolStripNew;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripOpen;
        private ToolStripMenuItem toolStripOpenFile;
        private ToolStripMenuItem toolStripOpenFromInet;
        private ToolStripMenuItem buttonOpenFile;
        private ToolStripMenuItem buttonOpenFromInet;
        private ToolStripMenuItem toolStripOptions;
        private ToolStripMenuItem buttonAddURL;
        private ToolStripMenuItem buttonDuplicate;
        private ToolStripMenuItem buttonCrawler;
        private ToolStripMenuItem toolStripAddURL;
        private ToolStripMenuItem toolStripDuplicate;
        private ToolStripMenuItem toolStripEditURL;
        private ToolStripMenuItem toolStripDelete;
        private ToolStripMenuItem toolStripSave;
        private ToolStripMenuItem toolStripSaveAs;
        private ToolStrip toolStrip;
        private ToolStripButton buttonNew;
        private ToolStripDropDownButton dropDownButtonOpen;
        private GroupBox groupBox;
        private ToolStripButton buttonSave;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel toolStripLabel1;
        private ToolStripDropDownButton buttonAdd;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem toolStripCrawler;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton buttonDelete;
        private ToolStripButton buttonEdit;
        /// <summary>
        /// Owns the components created with it in InitializeComponent: both context menus, the
        /// notify icon and the timer. DisposeComponents releases them through it.
        /// </summary>
        private IContainer components;

        #endregion

        /// <summary>
        /// Builds the window and every dialog it reuses, in an order that several later steps
        /// depend on. If any step throws, the finally block disposes the half-built form, and the
        /// exception still reaches the caller.
        /// </summary>
        public MainForm() {
            BugReportForm bugReportDialog = null;
            // Set to true only by the last statement of the try block. The finally block uses it
            // to tell a failed construction from a finished one.
            bool constructed = false;
            try {
                bugReportDialog = new BugReportForm();
                // Hooked before anything else, so unhandled exceptions raised later in UI event
                // handlers on this thread go to the bug report form.
                Application.ThreadException += bugReportDialog.OnThreadException;

                // Creates the toolbar, menus and other controls. Every later step touches them, so
                // this call must come first.
                InitializeComponent();

                Globals.SetSMWPToRegistry();

                Globals.Init();

                Protection.RegMenuParent = toolStripHelp;
                // After registration is confirmed, the first two Help items are hidden: the
                // registration entry and the separator that follows it, as ordered in
                // InitializeComponent.
                if (Protection.Registered) {
                    toolStripHelp.DropDownItems[0].Visible = false;
                    toolStripHelp.DropDownItems[1].Visible = false;
                }

                // The window starts with no project and no file name. Handlers that test m_SiteMap
                // for null, and the untitled title from SetProjectName(null), depend on this
                // state.
                m_Lvi = new ListViewItem();
                m_SiteMap = null;
                m_FileName = null;
                m_Modified = false;
                m_TickCount = 0;

                // Gives SiteMap code a reference to this form before any sitemap exists.
                SiteMap.MainFormControl = this;
                this.listView = new VirtualListView();
                this.listView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom  | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                this.listView.HideSelection = false;
                this.listView.GridLines = true;
                this.listView.ContextMenuStrip = this.contextMenuStrip;
                this.listView.Location = new System.Drawing.Point(6, 19);
                this.listView.Name = "listView";
                this.listView.Size = new System.Drawing.Size(806, 382);
                this.listView.TabIndex = 2;
                this.listView.UseCompatibleStateImageBehavior = false;
                this.listView.View = System.Windows.Forms.View.Details;
                this.listView.VirtualMode = true;
                this.listView.FullRowSelect = true;
                // Needed because the list is in virtual mode: every row it draws comes from
                // OnRetrieveVirtualItem. Column clicks, double-clicks, width changes and keys are
                // routed to this form too.
                listView.RetrieveVirtualItem += OnRetrieveVirtualItem;
                listView.ColumnClick += OnListViewColumnClick;
                listView.DoubleClick += OnListViewDoubleClick;
                listView.ColumnWidthChanged += OnListColumnWidthChanged;
                listView.KeyDown += OnKeyDown;
                groupBox.Controls.Add(listView);
                // Dock is set after the control is added to the box. It overrides the fixed
                // Location and Size above, so the list fills the group box.
                listView.Dock = DockStyle.Fill;

                // Fixes this thread's culture, so number and date formatting in the UI thread does
                // not follow the user's regional settings.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                // The language file is set before any LangDic text is looked up below.
                LangDic.FileName = Globals.GetPath("Language.lngp");

                // LoadSettings, two lines down, loads this list, so the list has to exist first.
                m_RecentFileList = new RecentFileList();

                SiteMap sitemap = SiteMap.This;
                SiteMap.GroupBox = groupBox;

                // Reads the general settings and the recent-file list. The Protection properties
                // are set after it, from Globals and LangDic.
                LoadSettings();

                Protection.From = Globals.From;
                Protection.Version = Globals.Version;
                Protection.Language = LangDic.LanguageExt;

                // Each dialog is created once and kept for the life of the window. Handlers reopen
                // them with ShowDialog, so whatever a dialog holds stays from one use to the next.
                m_OptionsForm = new OptionsForm();
                m_NewProjectForm = new NewProjectForm();
                m_AddSitemapItemForm = new AddSitemapItemForm();
                m_StandardSitemapControl = new StandardSitemapControl();
                m_ProjectSettingsForm = new ProjectSettingForm();
                m_ImportForm = new ImportForm();
                m_FtpForm = new FtpForm();
                m_GenerateHTMLSitemapForm = new GenerateHTMLSitemapForm();
                m_OpenFromInternetForm = new OpenFromInternetForm();
                m_FindAndReplaceForm = new FindAndReplaceForm();
                m_SitemapSettingsWizard = new SitemapSettingsWizard();
                m_CrawlerForm = new CrawlerForm();
                m_GenerateUrlsByRange = new GenerateUrlsByRange();
                m_GenerateUrlsByNames = new GenerateUrlsByNames();
                m_NotifyForm = new NotifyForm();
                m_ImportSettingsForm = new ImportSettingsForm();
                m_AboutForm = new AboutForm();
                m_NotifyTip = new CustomNotifyBalloon();
                m_CreateLocalSitemapDialog = new CreateLocalSitemapDialog();
                m_CreateFtpSitemapDialog = new CreateFtpSitemapDialog();

                m_BunnerForm = new BunnerForm();
                // Shown modally, so the rest of the setup waits until the banner closes.
                m_BunnerForm.ShowDialog();

                // Tab 0 of the add/edit dialog gets the standard item control. InitTabControl
                // relies on this and only ever removes or adds tab 1 for the type-specific
                // control.
                m_AddSitemapItemForm.SitemapItemTabControl.TabPages.Add(LangDic.GetText("str_GoogleSitemap"));
                m_AddSitemapItemForm.SitemapItemTabControl.TabPages[0].Controls.Add(m_StandardSitemapControl);

                m_FindAndReplaceForm.FindNextMenuItem = toolStripFindNext;

                // The factories get the new-project dialog's image list before
                // InitSitemapFactories creates them.
                SiteMapFactory.Images = m_NewProjectForm.imageList;

                // The factory list must exist before any project can be created, because every
                // project path indexes it. m_OptionsForm.Proxy runs once here at start-up.
                InitSitemapFactories();
                m_OptionsForm.Proxy();

                SiteMap.Init(listView);
                SiteMap.ApplyLanguage();

                // No project is open yet, so the project commands start disabled and the list box
                // is hidden.
                EnableButtons(false);

                LangDic.ApplyLanguage(this,null);

                LangDic.ApplyLanguage(menuStrip);
                // These explicit assignments come after the two ApplyLanguage calls, so for these
                // items the keys named here decide the text.
                toolStripMenuItemStopCrawling.Text      = LangDic.GetText("str_StopCrawling");
                toolStripOptions.Text                   = LangDic.GetText("OptionsForm"); 
                toolStripMenuItemContinueCrawling.Text  = LangDic.GetText("str_ContinueCrawling");
                toolStripMenuItemRestoreWindow.Text     = LangDic.GetText("str_RestoreWindow");

                buttonNew.Text                          = LangDic.GetText("toolStripNew");
                buttonOpen.Text                         = LangDic.GetText("toolStripOpenButton");
                buttonOpenFile.Text                     = LangDic.GetText("toolStripOpenFile");
                buttonOpenFromInet.Text                 = LangDic.GetText("toolStripOpenFromInet");
                buttonSave.Text                         = LangDic.GetText("toolStripSaveButton");
                buttonAddURL.Text                       = LangDic.GetText("toolStripAddURL");
                buttonDuplicate.Text                    = LangDic.GetText("toolStripDuplicate");
                buttonCrawler.Text                      = LangDic.GetText("toolStripCrawler");
                buttonGenerate.Text                     = LangDic.GetText("str_GenerateUrls");
                buttonParametrRange.Text                = LangDic.GetText("buttonParametrRange");
                buttonParameterName.Text                = LangDic.GetText("buttonParameterName");

                buttonAddMain.Text                 = LangDic.GetText("buttonAddShort");
                buttonDelete.Text                       = LangDic.GetText("buttonDeleteShort");
                buttonEdit.Text                         = LangDic.GetText("buttonEditShort");
                buttonUpload.Text                       = "FTP";
                toolStripFTP.Text                       = "FTP";
                buttonGenerateXml.Text                  = LangDic.GetText("buttonGenerateXml");
                buttonGenerateHTML.Text                 = LangDic.GetText("buttonGenerateHTML");
                buttonProjSettings.Text                 = LangDic.GetText("buttonProjSettings");
                buttonCrawlerMenu.Text                  = LangDic.GetText("toolStripCrawler");
                toolTipWarning.ToolTipTitle             = LangDic.GetText("str_Info");

                buttonOpen.ToolTipText                  = LangDic.GetText("toolStripOpen");
                buttonProjSettings.ToolTipText          = LangDic.GetText("str_settings");
                buttonSave.ToolTipText                  = LangDic.GetText("toolStripSave");
                buttonAddMain.ToolTipText          = LangDic.GetText("buttonAdd");
                buttonDelete.ToolTipText                = LangDic.GetText("toolStripDelete");
                buttonEdit.ToolTipText                  = LangDic.GetText("buttonEdit");

                toolStripGenerateParamRange.Text        = LangDic.GetText("str_GenerateParametrRange");
                toolStripGenerateNameRange.Text         = LangDic.GetText("str_GenerateNameRange");
                toolStripCreateFTPSitemap.Text          = LangDic.GetText("str_AddFtpFiles");

                InitializeToolStripRenderer();

                //save file dialog
                openFileDialog.Filter                       = LangDic.GetText("str_OpenFileFiltre");
                saveFileDialog.Filter                       = LangDic.GetText("str_SaveFileFiltre");
                openFileDialog.Title                        = LangDic.GetText("toolStripOpenFile");
                saveFileDialog.FileName                     = LangDic.GetText("str_Untitled");

                //crawler
                this.m_CrawlerForm.Dock = DockStyle.Fill;
                // The crawler form gets the project settings button. The form then fills the panel
                // that EnableButtonsInCrawlerMode shows and hides.
                this.m_CrawlerForm.SettingButton = this.buttonProjSettings;
                this.panelForCrawler.Controls.Add(this.m_CrawlerForm);

                // Reached only when no step above threw.
                constructed = true;
            } finally {
                if (!constructed) {
                    // Releases what was created before the failure. A finally block does not
                    // catch, so the exception still goes to the code that called new MainForm().
                    base.Dispose(true);
                }
            }
        }

        private void InitializeToolStripRenderer() {
        }

        #region properties

        /// <summary>
        /// m_Modified
        /// </summary>
        public static bool Modified {
            // Static, so code without a reference to this form can flag the open project as
            // changed. There is only a setter; this class reads m_Modified directly.
            set {
                m_Modified = value;
            }
        }

        #endregion

        #region Private Functions

        #region Settings load save
        /// <summary>
        /// Сохранить настройки
        /// </summary>
        protected void SaveSettings() {

            // Called from OnClosing only when the window really closes. It writes the recent list,
            // the internet dialog's settings and the general settings, in that order.
            m_RecentFileList.SaveList();

            m_OpenFromInternetForm.SaveSettings();

            //мои настройки
            Settings.Save();
        }

        /// <summary>
        /// Загрузить настройки
        /// </summary>
        protected void LoadSettings() {
            //свои настройки
            Settings.Load();

            // The path must be set before LoadList, which reads the list from it. SaveList later
            // writes back to the same path.
            m_RecentFileList.RegPath = "Software\\DrasaLin\\BrareDor\\RecentFiles";
            m_RecentFileList.LoadList();
        }
        #endregion

        #region init functions
        /// <summary>
        /// Загрузка фабрик sitemap ф-й
        /// </summary>
        protected void InitSitemapFactories() {
            // A factory's position in this list is its project type number.
            // NewProjectForm.SelectedSitemap, ImportForm's combo index and GetSitemapTypeByID all
            // index the list, and InitializeProjectSettings also uses the number as the toolbar
            // image index. Reordering the entries changes all of these together.
            m_SiteMapFactories = new List<SiteMapFactory>();
            // Index 0 is the detection fallback. InitProjectForSitemap and OnClickOpenFromInternet
            // ask factories 1 onward first and try this one only when none of them accepts the
            // document.
            m_SiteMapFactories.Add(new SiteMapFactory("sitemap", 0));
            m_SiteMapFactories.Add(new SitemapFactoryNews("googleNews", 1));
            m_SiteMapFactories.Add(new SitemapFactoryVideo("googleVideo", 2));
            m_SiteMapFactories.Add(new SitemapFactoryCodeSearch("googleCodeSearch", 3));
            m_SiteMapFactories.Add(new SitemapFactoryGeo("googleGeo", 4));
            m_SiteMapFactories.Add(new SitemapFactoryMobile("googleMobile", 5));
            m_SiteMapFactories.Add(new SitemapFactoryImage("googleImage", 6));

            // Each factory is registered with the new-project dialog in list order, so the
            // dialog's choice index equals the list index.
            for (int i = 0; i < m_SiteMapFactories.Count; i++)
            {
                SiteMapFactory smf = m_SiteMapFactories[i];
                m_NewProjectForm.AddFactory(smf.Name, smf.Description, smf.ImageIndex);
            }
        }

        /// <summary>
        /// Инициализация таблицы urls
        /// </summary>
        protected void InitListView() {
            // The list is emptied first, so it asks for no rows while the sitemap rebuilds its
            // columns.
            listView.VirtualListSize = 0;
            m_SiteMap.InitListView();

            // The column checklist is rebuilt from the new sitemap's columns.
            // InitializeProjectSettings later sets its boxes by position with the same offset of
            // one, so it must run after this.
            m_ProjectSettingsForm.CheckedListBoxControl.Items.Clear();
            // Column 0 is left out of the checklist. Column i pairs with ColumnsStatistic[i].
            for (int i = 1; i < m_SiteMap.Columns.Count; i++)
            {
                m_ProjectSettingsForm.CheckedListBoxControl.Items.Add(m_SiteMap.GetColumnName(i), SiteMap.This.ColumnsStatistic[i]);
            }
            m_Lvi.SubItems.Clear();
            for (int i = 0; i < m_SiteMap.InfoCount; i++) m_Lvi.SubItems.Add("");
            // Resets the selected sort column and repaints from the new sitemap.
            listView.SelectedColumn = 0;
            listView.Invalidate();
        }

        /// <summary>
        /// Инициализация таб-контрола в AddSitemapItemForm
        /// </summary>
        protected void InitTabControl() {
            // Swaps the type-specific pages in two dialogs: tab 1 of the add/edit dialog, and the
            // middle page of the project settings dialog. It runs after m_SiteMap has been
            // replaced, because it reads the new factory's controls.
            TabControl.TabPageCollection  tpc = null;
            TabPage tp = null;
            tpc = null;
            // Removes the previous type's item page and keeps the standard page at tab 0.
            if (m_AddSitemapItemForm.SitemapItemTabControl.TabCount == 2) {
                m_AddSitemapItemForm.SitemapItemTabControl.TabPages.RemoveAt(1);
            }

            // A type without its own item control leaves the add/edit dialog with tab 0 only.
            if (m_SiteMap.Factory.SitemapItemControl != null) {
                m_AddSitemapItemForm.SitemapItemTabControl.TabPages.Add(m_SiteMap.Factory.SitemapItemControl.Text);
                m_AddSitemapItemForm.SitemapItemTabControl.TabPages[1].Controls.Add(m_SiteMap.Factory.SitemapItemControl);
            }

            //project settings form
            tp = null;
            // The project settings dialog shows the general page first, then an optional type
            // page, then one more page that must stay last. tp holds that last page while the
            // other pages are removed, and the dialog is reset to its first page.
            tpc = m_ProjectSettingsForm.SitemapSettingsTabControl.TabPages;
            m_ProjectSettingsForm.SitemapSettingsTabControl.SelectedIndex = 0;
            if (m_ProjectSettingsForm.SitemapSettingsTabControl.TabCount == 2) {
                tp = tpc[1];
                while (tpc.Count != 1) {
                    tpc.RemoveAt(1);
                }
            }

            // Example: after a type with its own settings page there are 3 tabs, so tp is tab 2,
            // tabs 1 and 2 are removed, and tp is added back last below. With 2 tabs, tp is tab 1.
            // After the first block the count is 1, so this block runs only when the first one did
            // not.
            if (m_ProjectSettingsForm.SitemapSettingsTabControl.TabCount == 3) {
                tp = tpc[2];
                while (tpc.Count != 1) {
                    tpc.RemoveAt(1);
                }
            }

            // The new type's settings page goes in at index 1, filling the page, and the kept page
            // follows it, giving 3 tabs. Without a type page only the kept page returns, giving 2
            // tabs.
            if (m_SiteMap.Factory.SitemapSettingsControl != null) {
                tpc.Add(m_SiteMap.Factory.SitemapSettingsControl.Text);
                tpc[1].Controls.Add(m_SiteMap.Factory.SitemapSettingsControl);
                m_SiteMap.Factory.SitemapSettingsControl.Dock = DockStyle.Fill;
                tpc.Add(tp);
            } else {
                tpc.Add(tp);
            }
        }

        /// <summary>
        /// Набор действий при включении / выключении
        /// </summary>
        /// <param name="value"></param>
        protected void EnableButtons([MarshalAs(UnmanagedType.U1)] bool value) {
            // true means a project is open. The list box is hidden while no project is open, and
            // the project-wide commands follow value together.
            groupBox.Visible = value;
            buttonAddMain.Enabled = value;
            buttonCrawlerMenu.Enabled = value;
            buttonSave.Enabled = value;
            buttonAdd.Enabled = value;
            toolStripFind.Enabled = value;

            buttonSave.Enabled = value;
            buttonProjSettings.Enabled = value;

            toolStripSave.Enabled = value;
            toolStripSaveAs.Enabled = value;
            toolStripCrawler.Enabled = value;
            toolStripProjectSetting.Enabled = value;
            toolStripExportURLList.Enabled = value;
            toolStripImprtURLList.Enabled = value;
            toolStripImprtXmlFile.Enabled = value;
            toolStripImprtHTMLSitemap.Enabled = value;

            buttonUpload.Enabled = value;
            toolStripGenerateXmlSitemap.Enabled = value;
            buttonGenerateXml.Enabled = value;
            buttonGenerateHTML.Enabled = value;
            toolStripGenerateHTMLSitemap.Enabled = value;
            toolStripImprtProjectSettings.Enabled = value;

            toolStripFTP.Enabled = value;
            toolStripImprtRSS.Enabled = value;
            toolStripGenerateParamRange.Enabled = value;
            toolStripGenerateNameRange.Enabled = value;
            toolStripImprtCSV.Enabled = value;
            toolStripCreateLocalSitemap.Enabled = value;
            toolStripCreateFTPSitemap.Enabled = value;

            toolStripAddURL.Enabled = value;
            //-------------- edit menu -----------------------------
            toolStripFindNext.Enabled = false;
            // The commands that need a selected row are turned off whatever value is.
            // OnRetrieveVirtualItem turns them back on once the list reports a selection.
            toolStripEditURL.Enabled = false;
            toolStripDuplicate.Enabled = false;
            toolStripDelete.Enabled = false;
            toolStripShiftDel.Enabled = false;
            buttonDuplicate.Enabled = false;
            buttonDelete.Enabled = false;
            buttonEdit.Enabled = false;
        }

        /// <summary>
        /// Сохранить SMWP файл
        /// </summary>
        /// <param name="filename"></param>
        protected void SaveProject(string filename) {
            // Writes the project in the layout OpenProject reads: a four-field header, the
            // settings key, one key per item, the three crawler tables and the type's trailing
            // data. A change to the order or the value types here must be matched in OpenProject
            // and OnClickImportProjectSettings.
            BinaryWriter                br = null;

            LoadSaveForm                lsf = null;
            uint                        count = 0;

            IDictionaryEnumerator       eh = null;
            Hashtable                   urlsErrList = null;
            IDictionaryEnumerator       ie = null;
            Hashtable                   checkedUrlList = null;
            IDictionaryEnumerator       en = null;
            Hashtable                   urlsList = null;

            FileStream                  fs = null;
            uint                        len = 0;
            SiteMap.ErrorValues         err = null;
            SiteMapItem                 item = null;
            string                      TypeIndicator = null;

            Exception                   e = null;
            br = null;
            lsf = null;
            item = null;
            urlsList = null;
            en = null;
            checkedUrlList = null;
            ie = null;  
            urlsErrList = null;
            eh = null;
            err = null;
            //--------------------open file------------------
            fs = null;
            try {
                // FileMode.Create replaces an existing file. If the file cannot be opened, the
                // user sees the error and nothing is written.
                fs = new FileStream(filename, FileMode.Create);
            } catch (Exception exp) {
                e = exp;
                MsgBox.Show(LangDic.GetText("str_FileCantSave") + e.Message, "BrareDor", 0, 1, this);
                return;
            }
            br = new BinaryWriter(fs);
            //--------------------write file version header---
            const uint fileVersionCode = 1347898707;
            // OpenProject and OnClickImportProjectSettings read this field back and ignore it.
            const uint dataVersion = 0;

            // The item count is written before the items, so the reader knows how many item keys
            // follow. The type ID lets the reader pick the factory with GetSitemapTypeByID.
            len = (uint)m_SiteMap.ItemCount;
            TypeIndicator = m_SiteMap.Factory.ID;

            // Both readers reject a file whose first value differs from fileVersionCode.
            br.Write(fileVersionCode);
            br.Write(dataVersion);
            br.Write(len);
            // BinaryWriter writes the string with a length prefix, which ReadString on the reading
            // side expects.
            br.Write(TypeIndicator);
            //----------------------
            lsf = new LoadSaveForm((int)len, this, LangDic.GetText("str_SaveProgress"));
            Application.DoEvents();
            //--------------------write project settings-----
            m_SiteMap.SaveProjectSettings().Save(br);

            //--------------------write sitemap urls----------
            count = 0;
            // Each item is saved as its own key, in list order, so loading rebuilds the same
            // order.
            while (count < len) {
                item = m_SiteMap.GetItem((int)count);
                m_SiteMap.SaveItem(item).Save(br);
                lsf.CurrentIndex = (int)count;
                Application.DoEvents();
                count++;
            }

            //--------------------write unchecked urls----------
             
            urlsList = m_SiteMap.UncheckedUrlColl;
            lsf.LabelText = LangDic.GetText("str_SaveCrawler");
            lsf.Maximum = urlsList.Count;
            lsf.CurrentIndex = 0;
            // Each table is written as its count followed by key/value pairs. The values of the
            // unchecked and checked tables must be ints, as the casts here and ReadInt32 in
            // OpenProject expect.
            br.Write(urlsList.Count);

            en = urlsList.GetEnumerator();
            while (en.MoveNext()) {
                br.Write((string)en.Key);
                br.Write((int)en.Value);
                lsf.CurrentIndex++;
                Application.DoEvents();
            }

            //--------------------write checked urls----------

            checkedUrlList = m_SiteMap.CheckedUrlColl;
            lsf.Maximum = checkedUrlList.Count;
            lsf.CurrentIndex = 0;
            br.Write(checkedUrlList.Count);
            ie = checkedUrlList.GetEnumerator();

            while (ie.MoveNext()) {
                br.Write((string)ie.Key);
                br.Write((int)ie.Value);
                lsf.CurrentIndex++;
                Application.DoEvents();
            }

            //--------------------write urls with errors----------

            urlsErrList = m_SiteMap.ErrorsUrlColl;
            lsf.Maximum = urlsErrList.Count;
            lsf.CurrentIndex = 0;
            // An error entry carries two values after its URL: the description and then the depth,
            // which OpenProject reads with ReadInt32.
            br.Write(urlsErrList.Count);
            eh = urlsErrList.GetEnumerator();

            while (eh.MoveNext()) {
                br.Write((string)eh.Key);
                err = (SiteMap.ErrorValues)eh.Value;
                br.Write(err.m_ErrorDesc);
                br.Write(err.m_ErrorDepth);
                lsf.CurrentIndex++;
                Application.DoEvents();
            }
            // The sitemap type writes its own data last. OpenProject calls PostLoadItems at the
            // same point in the stream.
            m_SiteMap.PostSaveItems(br);
            br.Close();
            fs.Close();
            // The progress dialog is closed only after the file is closed.
            lsf.CloseDialog = true;
        }

        /// <summary>
        /// SetProjectName
        /// </summary>
        /// <param name="filename"></param>
        protected void SetProjectName(string filename) {
            // A null name means the project has no file yet, which makes the next Save go to Save
            // As. Only named projects are added to the recent list.
            m_FileName = filename;
            if (filename == null) {
                Text = "BrareDor - " + LangDic.GetText("str_Untitled");
            } else {
                Text = "BrareDor - " + Path.GetFileName(filename);
                m_RecentFileList.AddFile(filename);
            }
        }

        /// <summary>
        /// Loads a sitemap file into xmlDoc. A .gz file is read through GZipStream.
        /// </summary>
        private static void LoadSitemapFile(XmlDocument xmlDoc, string path) {
            // The extension is compared in lower case, so .GZ and .gz are both decompressed. Any
            // other file is loaded as plain XML.
            if (Path.GetExtension(path).ToLower() == ".gz") {
                // Disposing the GZip stream also closes the file stream it wraps, so the file is
                // released when loading ends.
                using (GZipStream compressedzipFile = new GZipStream(new FileStream(path, FileMode.Open, FileAccess.Read), CompressionMode.Decompress)) {
                    xmlDoc.Load(compressedzipFile);
                }
            } else {
                xmlDoc.Load(path);
            }
        }

        /// <summary>
        /// Открыть файл индекса
        /// </summary>
        /// <param name="xmlDoc">Документ</param>
        /// <param name="path">имя файла</param>
        /// <param name="detectType">определить тип</param>
        protected void OpenIndexFile(XmlDocument xmlDoc, string path, [MarshalAs(UnmanagedType.U1)] bool detectType) {
            // Finds the sitemaps listed in an index as files next to the index itself. Only the
            // text after the last slash of each loc is kept, and names with no file in the index's
            // folder are skipped without notice.
            ArrayList                               pathList = null;
            uint                                    k;
            int                                     i = 0;
            int                                     j = 0;
            uint                                    num = 0u;
            int                                     num2 = 0;
           
            XmlNodeList                             list = null;
            pathList = null;
            uint                                    num4 = 0u;

            SiteMapFactory                          factory = null;
            string                                  tmpStr = null;
            factory = null;
            list = xmlDoc.GetElementsByTagName("loc");
            pathList = new ArrayList();
            for (i = 0; i < list.Count; i++)
            {
                // Example: a loc ending in /maps/part1.xml.gz gives part1.xml.gz, which is looked
                // for under that name in the folder of the index file.
                tmpStr = list[i].InnerText.Substring(list[i].InnerText.LastIndexOf("/") + 1);
                if (File.Exists(Path.GetDirectoryName(path) + @"\" + tmpStr))
                {
                    pathList.Add(Path.GetDirectoryName(path) + @"\" + tmpStr);
                }
            }
            // No listed file exists locally, so nothing is loaded and the project stays as it was.
            if (pathList.Count == 0) {
                MsgBox.Show(LangDic.GetText("str_noIndexes"), "BrareDor", 0, 1);
            } else if (!detectType) {
                j = 0;
                while (j < pathList.Count) {
                    LoadSitemapFile(xmlDoc, pathList[j].ToString());
                    m_SiteMap.LoadSitemapXml(xmlDoc, true);
                    j++;
                }
                // The project is left untitled, even one that had a file name, so the next Save
                // asks for a new name.
                SetProjectName(null);
            } else {
                // Opening as a new project. The type is proposed from the first listed file, then
                // every file, the first one included, is loaded into the new sitemap. The
                // detection load by itself adds no items.
                LoadSitemapFile(xmlDoc, pathList[0].ToString());
                if (!InitProjectForSitemap(xmlDoc)) {
                    return;
                }

                for (num2 = 0; num2 < pathList.Count; num2++) {
                    LoadSitemapFile(xmlDoc, pathList[num2].ToString());
                    m_SiteMap.LoadSitemapXml(xmlDoc, true);
                }
                SetProjectName(null);
            }
        }

        /// <summary>
        /// Proposes the detected type of a sitemap in ImportForm and, once the user confirms one,
        /// starts a new project of that type. False when no type accepts the document or the user
        /// cancels.
        /// </summary>
        /// <param name="xmlDoc">Документ</param>
        protected bool InitProjectForSitemap(XmlDocument xmlDoc) {
            uint                                    k;
            uint                                    num = 0u;
            uint                                    num4 = 0u;
            SiteMapFactory                          factory = null;

            // Factories 1 onward are asked in order and the first that accepts the document wins.
            // Factory 0 is asked only when none of them did, and if it also refuses, the document
            // is rejected without a dialog.
            num4 = 0u;
            for (k = 1u; k != m_SiteMapFactories.Count; k += 1u) {
                if (m_SiteMapFactories[(int)k].DetectSitemapType(xmlDoc)) {
                    num4 = k;
                    break;
                }
            }
            if ((num4 == 0u) && !m_SiteMapFactories[0].DetectSitemapType(xmlDoc)) {
                return false;
            }

            // The combo lists every factory in list order, so its SelectedIndex maps straight back
            // to m_SiteMapFactories. The detected type is preselected, and the user may pick
            // another.
            m_ImportForm.ComboBoxSitemapTypes.Items.Clear();
            m_ImportForm.ImageList = m_NewProjectForm.imageList;
            num = 0u;
            while (num != m_SiteMapFactories.Count) {
                m_ImportForm.ComboBoxSitemapTypes.Items.Add(m_SiteMapFactories[(int)num].Name);
                num += 1u;
            }
            m_ImportForm.ComboBoxSitemapTypes.SelectedIndex = (int)num4;
            if (m_ImportForm.ShowDialog() != DialogResult.OK) {
                return false;
            }

            factory = m_SiteMapFactories[m_ImportForm.ComboBoxSitemapTypes.SelectedIndex];
            // The old type's factory gets PostInit with the toolbar and Tools menu before the
            // sitemap is replaced, and the new factory gets PreInit afterwards. Every place that
            // changes the project type keeps this pairing.
            if (m_SiteMap != null) {
                m_SiteMap.Factory.PostInit(toolStrip, toolStripTools);
            }
            m_SiteMap = factory.InitSiteMap();
            factory.PreInit(toolStrip, toolStripTools);
            // InitListView has to come before InitializeProjectSettings, which checks the boxes of
            // the checklist InitListView has just rebuilt.
            InitListView();
            InitTabControl();

            InitializeProjectSettings();

            EnableButtons(true);
            return true;
        }

        /// <summary>
        /// Сохранить как...
        /// </summary>
        /// <returns></returns>
        protected DialogResult SaveMessageBox() {
            // Asks whether to save the changed project and names the file if there is one. Callers
            // treat Cancel as stop, Yes as save first, and any other answer as discarding the
            // changes.
            string tmpStr = null;
            string buf = null;
            tmpStr = null;
            if (!string.IsNullOrEmpty(m_FileName)) {
                 tmpStr = Path.GetFileName(m_FileName);
            }
            buf = LangDic.GetText("str_TheFile") + tmpStr + LangDic.GetText("str_HasChanged");
            return MsgBox.Show(buf, "BrareDor", 1, 1);
        }

        /// <summary>
        /// обновить настройки проекта
        /// </summary>
        protected void InitializeProjectSettings() {
            int     i;

            // The factory's position in the list doubles as its image index. An ID that no factory
            // has falls back to image 0.
            toolStripLabelImage.Image = m_NewProjectForm.imageList.Images[GetSitemapTypeByID(m_SiteMap.Factory.ID)];
            toolStripLabelImage.Text = m_SiteMap.Factory.Name;
            // Copies each project setting from the sitemap into the settings dialog, so the dialog
            // opens showing this project's values rather than the previous one's.
            m_ProjectSettingsForm.CleanDirectory = m_SiteMap.CleanDirectory;
            m_ProjectSettingsForm.UseGZip = m_SiteMap.UseGZip;
            m_ProjectSettingsForm.HTTPGZipCompression = m_SiteMap.HTTPGZipCompression;
            m_ProjectSettingsForm.ExportDirectory = m_SiteMap.ExportDirectory;
            m_ProjectSettingsForm.SitemapFileName = m_SiteMap.SitemapFileName;

            //ftp
            m_ProjectSettingsForm.FTPServer = m_SiteMap.FTPServer;
            m_ProjectSettingsForm.FTPLogin = m_SiteMap.FTPLogin;
            m_ProjectSettingsForm.FTPPassword = m_SiteMap.FTPPassword;
            m_ProjectSettingsForm.FTPDirectory = m_SiteMap.FTPDirectory;
            m_ProjectSettingsForm.FTPUsePassive = m_SiteMap.FTPUsePassive;
            m_ProjectSettingsForm.FTPKeepAlive = m_SiteMap.FTPKeepAlive;
            m_ProjectSettingsForm.UseLastModForIndex = m_SiteMap.UseLastModForIndex;


            m_ProjectSettingsForm.UrlsCountControl.Maximum = m_SiteMap.UrlsMaximum;

            m_ProjectSettingsForm.SitemapDestination = m_SiteMap.SitemapDestination;
            m_ProjectSettingsForm.DateTimeFormat = m_SiteMap.DateTimeFormat;
            m_ProjectSettingsForm.TimeZone = m_SiteMap.TimeZone;
            m_ProjectSettingsForm.Frequency = m_SiteMap.Frequency;
            m_ProjectSettingsForm.Priority = m_SiteMap.Priority;
            m_ProjectSettingsForm.LastModifiedType = m_SiteMap.LastModifiedType;
            m_ProjectSettingsForm.LastModified = m_SiteMap.LastModified;
            m_ProjectSettingsForm.UrlsCount = m_SiteMap.UrlsCount;
            m_ProjectSettingsForm.IndexFileName = m_SiteMap.IndexFileName;
            m_ProjectSettingsForm.FileExtensions = m_SiteMap.FileExtensions;   //file extensions
            m_ProjectSettingsForm.RemoveParametrs = m_SiteMap.RemoveParametrs;   //ignote wih parametrs
            m_ProjectSettingsForm.Exceptions = m_SiteMap.Exceptions; //exceptions
            m_ProjectSettingsForm.Includes = m_SiteMap.Includes;        //includes
            m_ProjectSettingsForm.ContentTypes = m_SiteMap.ContentTypes; //content-type
            m_ProjectSettingsForm.CrawlerPriorities = m_SiteMap.CrawlerPriorities;
            m_ProjectSettingsForm.CrawlSubfoldersOnly = m_SiteMap.CrawlOnlySubfolders;
            m_ProjectSettingsForm.CrawlingDepth = m_SiteMap.CrawlingDepth;
            m_ProjectSettingsForm.TurnOffRemoveParametrs = m_SiteMap.TurnOffRemoveParametrs;
            m_ProjectSettingsForm.ProcessingAttributes = m_SiteMap.ProcessingAttributes;

            m_ProjectSettingsForm.UserAgent = m_SiteMap.UserAgent;
            m_ProjectSettingsForm.TimeOut = m_SiteMap.TimeOut;

            m_ProjectSettingsForm.UrlCaseSensitive = m_SiteMap.UrlCaseSensitive;
            m_ProjectSettingsForm.EscapeUrls = m_SiteMap.EscapeUrls;
            
            //Сведения !!!
            for (i = 0; i < m_ProjectSettingsForm.CheckedListBoxControl.Items.Count; i++)
                m_ProjectSettingsForm.CheckedListBoxControl.SetItemChecked(i, m_SiteMap.ColumnsStatistic[i + 1]);

            // Called last, after the dialog holds the project's values.
            m_SiteMap.InitializeSettings();
        }

        /// <summary>
        /// Searches the factory list by ID. An unknown ID gives 0, so such a project file opens as
        /// the general type instead of failing.
        /// </summary>
        protected int GetSitemapTypeByID(string id) {
            int num = 0;

            while (num < m_SiteMapFactories.Count) {
                if (m_SiteMapFactories[num].ID.Equals(id)) {
                    return (num);
                }
                num++;
            }
            return (0);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m) {
            // Three custom messages map to the duplicate, edit and delete commands. Every message,
            // these three included, is then passed on to base.WndProc.
            int msg = m.Msg;

            switch (msg) {
                // The context menu's messages trigger duplicate, edit and delete with null
                // sender and args.
                case (int)AppMessages.UM_LISTDUPLICATEURL:
                    OnClickDuplicate(null, null);
                    break;

                case (int)AppMessages.UM_LISTEDITURL:
                    OnClickEditURL(null, null);
                    break;

                case (int)AppMessages.UM_LISTDELETEURL:
                    OnClickDelete(null, null);
                    break;
            }

            base.WndProc(ref m);
        }
        #endregion


        #region crawler
        /// <summary>
        /// EnableButtonsInCrawlerMode
        /// </summary>
        /// <param name="enable"></param>
        protected void EnableButtonsInCrawlerMode([MarshalAs(UnmanagedType.U1)] bool enable) {
            // enable true goes back to list editing and hides the crawler panel. false enters
            // crawler mode: the list shrinks to a strip at the bottom, the panel fills the space
            // above it, and most toolbar, Project and Edit commands are disabled.
            int     num = 0;
            int     i = 0;

            panelForCrawler.Visible = !enable;

            if (!enable) {
                // The list box is placed 150 pixels high above the tray button. Example: with a
                // 792x566 client area and a 23-pixel button, y = 566 - 12 - 150 - 23 - 4 = 377, so
                // the box sits at (12, 377) and is 768x150.
                int num2 = (this.ClientRectangle.Bottom - 12) - 150 - this.buttonMinimizeToTray.Height - 4;
                groupBox.Location = new Point(12, num2);
                Size size = new Size(this.ClientRectangle.Right - 24, 150);
                groupBox.Size = size;
                groupBox.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                // The panel takes the height left above the box. Example with the initial sizes
                // (menu 24, toolbar 52): 566 - 150 - 24 - 52 - 20 - 23 - 4 = 293, so the panel,
                // which starts at y = 82, ends 2 pixels above the box.
                int height = ((this.ClientRectangle.Bottom - this.groupBox.Height) - this.menuStrip.Height) - this.toolStrip.Height - 20- this.buttonMinimizeToTray.Height - 4;
                Size size2 = new Size(size.Width, height);
                panelForCrawler.Size = size2;
                buttonCrawlerMenu.ToolTipText = LangDic.GetText("buttonCloseCrawler");
            } else {
                // Returns to the initial layout. With a 792x566 client area the box is 768x472 at
                // (12, 82), the same as InitializeComponent sets it, and is anchored on all four
                // sides again.
                Point point = new Point(12, 82);
                groupBox.Location = point;
                Size size3 = new Size(this.ClientRectangle.Right - 24, this.ClientRectangle.Height - 12 - 82);
                this.groupBox.Size = size3;
                groupBox.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Top;
                buttonCrawlerMenu.ToolTipText = LangDic.GetText("toolStripCrawler");
            }
            this.buttonMinimizeToTray.Visible = !enable;
            this.buttonCloseCrawler.Visible = !enable;

            this.menuStrip.Enabled = enable;
            this.buttonNew.Enabled = enable;
            this.buttonOpen.Enabled = enable;
            this.dropDownButtonOpen.Enabled = enable;
            this.buttonSave.Enabled = enable;
            this.buttonGenerateXml.Enabled = enable;
            this.buttonGenerateHTML.Enabled = enable;
            this.buttonAdd.Enabled = enable;
            this.buttonAddMain.Enabled = enable;
            this.buttonDelete.Enabled = enable;
            this.buttonEdit.Enabled = enable;
            this.buttonUpload.Enabled = enable;

            // The type's factory adjusts its own toolbar and Tools menu items for the mode.
            m_SiteMap.Factory.PreInitCrawler(toolStrip, toolStripTools, enable);
            // Every item of the Project and Edit menus takes the same enabled state as the mode.
            for (num = 0; num < this.toolStripProject.DropDownItems.Count; num++)
            {
                toolStripProject.DropDownItems[num].Enabled = enable;
            }
            for (i = 0; i < this.toolStripEdit.DropDownItems.Count; i++)
            {
                toolStripEdit.DropDownItems[i].Enabled = enable;
            }
        }
        #endregion

        #endregion Private Functions

        #region Properties

        /// <summary>
        /// m_ShellOpenFileName
        /// </summary>
        public static string ShellOpenFileName {
            // Set before the form loads. OnFormLoad opens this file if the name is not empty.
            set {
                m_ShellOpenFileName = value;
            }
        }

        #endregion Properties

        #region Private Fields
        /// <summary>
        /// m_ShellOpenFileName
        /// </summary>
        protected static string m_ShellOpenFileName = null;

        #endregion Private Fields

        #region InitializeComponent

        #region inicializer

        private void DisposeComponents() {
            IDisposable disposable=null;
            // Disposes the designer container, and with it the components created in it. A null
            // container is skipped.
            if (this.components != null) {
                disposable = this.components;
                if (disposable != null) {
                    disposable.Dispose();
                }
            }
        }
        #endregion
        #region InitializeComponent
        /// <summary>
        /// initialize all components 
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager    resources = null;
            ToolStripItem[]             tsiArray1 = null;
            tsiArray1 = null;
            ToolStripItem[]             tsiArray2, tsiArray3, tsiArray4, tsiArray5;
            tsiArray2 = null;
            tsiArray3 = null;
            tsiArray4 = null;
            ToolStripItem[] tsiArray6 = null;
            tsiArray5 = null;
            ToolStripItem[]             tsiArray7, tsiArray8, tsiArray9, tsiArray10, tsiArray11, tsiArray12, tsiArray13;
            tsiArray7 = null;
            tsiArray8 = null;
            tsiArray9 = null;
            tsiArray10 = null;
            tsiArray11 = null;
            tsiArray12 = null;
            tsiArray13 = null;
            this.components = new System.ComponentModel.Container();
            resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripProject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripWizard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripOpenFromInet = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripGenerateXmlSitemap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripGenerateHTMLSitemap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripImprtURLList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripImprtXmlFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripImprtHTMLSitemap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripImprtRSS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripImprtCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripImprtProjectSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripExportURLList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripProjectSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripRecentDocuments = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripRecentList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripAddURL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripEditURL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDuplicate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripShiftDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripFind = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripFindNext = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTools = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripCrawler = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripFTP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripNotify = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripGenerateParamRange = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripGenerateNameRange = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripCreateLocalSitemap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripRegistration = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripOnLineHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.buttonNew = new System.Windows.Forms.ToolStripButton();
            this.buttonOpen = new System.Windows.Forms.ToolStripButton();
            this.dropDownButtonOpen = new System.Windows.Forms.ToolStripDropDownButton();
            this.buttonOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonOpenFromInet = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.buttonSave = new System.Windows.Forms.ToolStripButton();
            this.buttonGenerateXml = new System.Windows.Forms.ToolStripButton();
            this.buttonGenerateHTML = new System.Windows.Forms.ToolStripButton();
            this.buttonCrawlerMenu = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.buttonProjSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.buttonAddMain = new System.Windows.Forms.ToolStripButton();
            this.buttonAdd = new System.Windows.Forms.ToolStripDropDownButton();
            this.buttonAddURL = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonDuplicate = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonCrawler = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonGenerate = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonParametrRange = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonParameterName = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonDelete = new System.Windows.Forms.ToolStripButton();
            this.buttonEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelImage = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.buttonUpload = new System.Windows.Forms.ToolStripButton();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.exportURLListDialog = new System.Windows.Forms.SaveFileDialog();
            this.importURLListDialog = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.importXmlGzipFile = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.impotrProjectSettingsDialog = new System.Windows.Forms.OpenFileDialog();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.menuStripNotifyTip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemStopCrawling = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemContinueCrawling = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemRestoreWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemDontHideStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.timerPerformInfo = new System.Windows.Forms.Timer(this.components);
            this.panelForCrawler = new System.Windows.Forms.Panel();
            this.buttonMinimizeToTray = new ES.Controls.FadeButton();
            this.buttonCloseCrawler = new ES.Controls.FadeButton();
            this.toolTipWarning = new ES.Controls.GradientToolTip();
            this.toolStripCreateFTPSitemap = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.menuStripNotifyTip.SuspendLayout();
            this.SuspendLayout();
           
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = System.Drawing.Color.White;
            tsiArray1 = new ToolStripItem[4];
            tsiArray1[0] = this.toolStripProject;
            tsiArray1[1] = this.toolStripEdit;
            tsiArray1[2] = this.toolStripTools;
            tsiArray1[3] = this.toolStripHelp;
            this.menuStrip.Items.AddRange(tsiArray1);
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStrip.Size = new System.Drawing.Size(792, 24);
            this.menuStrip.TabIndex = 0;
           
            // 
            //this.toolStripProject
            // 
            tsiArray2 = new ToolStripItem[20];
            tsiArray2[0] = this.toolStripWizard;
            tsiArray2[1] = this.toolStripSeparator10;
            tsiArray2[2] = this.toolStripNew;
            tsiArray2[3] = this.toolStripSeparator1;
            tsiArray2[4] = this.toolStripOpen;
            tsiArray2[5] = this.toolStripSeparator2;
            tsiArray2[6] = this.toolStripSave;
            tsiArray2[7] = this.toolStripSaveAs;
            tsiArray2[8] = this.toolStripSeparator7;
            tsiArray2[9] = this.toolStripGenerateXmlSitemap;
            tsiArray2[10] = this.toolStripGenerateHTMLSitemap;
            tsiArray2[11] = this.toolStripSeparator9;
            tsiArray2[12] = this.toolStripImport;
            tsiArray2[13] = this.toolStripExport;
            tsiArray2[14] = this.toolStripSeparator6;
            tsiArray2[15] = this.toolStripProjectSetting;
            tsiArray2[16] = this.toolStripSeparator8;
            tsiArray2[17] = this.toolStripRecentDocuments;
            tsiArray2[18] = this.toolStripSeparator5;
            tsiArray2[19] = this.toolStripExit;
            this.toolStripProject.DropDownItems.AddRange(tsiArray2);
            this.toolStripProject.Name = "toolStripProject";
            this.toolStripProject.Size = new System.Drawing.Size(56, 20);
            this.toolStripProject.Text = "Проект";
            this.toolStripProject.DropDownOpening += OnProjectDropDownOpening;
            this.toolStripProject.DropDownClosed += OnDropDownClosedToolStripItems;
            // 
            // toolStripWizard
            // 
            this.toolStripWizard.Enabled = false;
            this.toolStripWizard.Image = ((System.Drawing.Image)(resources.GetObject("toolStripWizard.Image")));
            this.toolStripWizard.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripWizard.Name = "toolStripWizard";
            this.toolStripWizard.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.toolStripWizard.Size = new System.Drawing.Size(276, 22);
            this.toolStripWizard.Text = "Мастер настроек";
            this.toolStripWizard.Visible = false;
            this.toolStripWizard.Click += OnClickSettingsWizard;
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(273, 6);
            this.toolStripSeparator10.Visible = false;
            // 
            // toolStripNew
            // 
            this.toolStripNew.Image = ((System.Drawing.Image)(resources.GetObject("toolStripNew.Image")));
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.toolStripNew.Size = new System.Drawing.Size(276, 22);
            this.toolStripNew.Text = "Новый";
            this.toolStripNew.Click += OnClickCreateNewProject;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(273, 6);
            // 
            // toolStripOpen
            // 
            tsiArray3 = new ToolStripItem[2];
            tsiArray3[0] = this.toolStripOpenFile;
            tsiArray3[1] = this.toolStripOpenFromInet;
            this.toolStripOpen.DropDownItems.AddRange(tsiArray3);
            this.toolStripOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripOpen.Image")));
            this.toolStripOpen.Name = "toolStripOpen";
            this.toolStripOpen.Size = new System.Drawing.Size(276, 22);
            this.toolStripOpen.Text = "Открыть";
            // 
            // toolStripOpenFile
            // 
            this.toolStripOpenFile.Image = ((System.Drawing.Image)(resources.GetObject("toolStripOpenFile.Image")));
            this.toolStripOpenFile.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripOpenFile.Name = "toolStripOpenFile";
            this.toolStripOpenFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.toolStripOpenFile.Size = new System.Drawing.Size(256, 22);
            this.toolStripOpenFile.Text = "Открыть проект/файл";
            this.toolStripOpenFile.Click += OnClickOpenFileProject;
            // 
            // toolStripOpenFromInet
            // 
            this.toolStripOpenFromInet.Image = ((System.Drawing.Image)(resources.GetObject("toolStripOpenFromInet.Image")));
            this.toolStripOpenFromInet.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripOpenFromInet.Name = "toolStripOpenFromInet";
            this.toolStripOpenFromInet.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.toolStripOpenFromInet.Size = new System.Drawing.Size(256, 22);
            this.toolStripOpenFromInet.Text = "Открыть файл из интернета";
            this.toolStripOpenFromInet.Click += OnClickOpenFromInternet;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(273, 6);
            // 
            // toolStripSave
            // 
            this.toolStripSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSave.Image")));
            this.toolStripSave.Name = "toolStripSave";
            this.toolStripSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.toolStripSave.Size = new System.Drawing.Size(276, 22);
            this.toolStripSave.Text = "Сохранить";
            this.toolStripSave.Click += OnClickSave;
            // 
            // toolStripSaveAs
            // 
            this.toolStripSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSaveAs.Image")));
            this.toolStripSaveAs.Name = "toolStripSaveAs";
            this.toolStripSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.toolStripSaveAs.Size = new System.Drawing.Size(276, 22);
            this.toolStripSaveAs.Text = "Сохранить как...";
            this.toolStripSaveAs.Click += OnClickSaveAs;
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(273, 6);
            // 
            // toolStripGenerateXmlSitemap
            // 
            this.toolStripGenerateXmlSitemap.Image = ((System.Drawing.Image)(resources.GetObject("toolStripGenerateXmlSitemap.Image")));
            this.toolStripGenerateXmlSitemap.Name = "toolStripGenerateXmlSitemap";
            this.toolStripGenerateXmlSitemap.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.X)));
            this.toolStripGenerateXmlSitemap.Size = new System.Drawing.Size(276, 22);
            this.toolStripGenerateXmlSitemap.Text = "Генерировать Xml Sitemap";
            this.toolStripGenerateXmlSitemap.Click += OnClickGenerateSitemapXml;
            // 
            // toolStripGenerateHTMLSitemap
            // 
            this.toolStripGenerateHTMLSitemap.Image = ((System.Drawing.Image)(resources.GetObject("toolStripGenerateHTMLSitemap.Image")));
            this.toolStripGenerateHTMLSitemap.Name = "toolStripGenerateHTMLSitemap";
            this.toolStripGenerateHTMLSitemap.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.H)));
            this.toolStripGenerateHTMLSitemap.Size = new System.Drawing.Size(276, 22);
            this.toolStripGenerateHTMLSitemap.Text = "Генерировать HTML Sitemap";
            this.toolStripGenerateHTMLSitemap.Click += OnClickGenarateHTMLSitemap;
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(273, 6);
            // 
            // toolStripImport
            // 
            tsiArray4 = new ToolStripItem[9];
            tsiArray4[0] = this.toolStripImprtURLList;
            tsiArray4[1] = this.toolStripImprtXmlFile;
            tsiArray4[2] = this.toolStripSeparator16;
            tsiArray4[3] = this.toolStripImprtHTMLSitemap;
            tsiArray4[4] = this.toolStripImprtRSS;
            tsiArray4[5] = this.toolStripSeparator18;
            tsiArray4[6] = this.toolStripImprtCSV;
            tsiArray4[7] = this.toolStripSeparator15;
            tsiArray4[8] = this.toolStripImprtProjectSettings;
            this.toolStripImport.DropDownItems.AddRange(tsiArray4);
            this.toolStripImport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripImport.Image")));
            this.toolStripImport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripImport.Name = "toolStripImport";
            this.toolStripImport.Size = new System.Drawing.Size(276, 22);
            this.toolStripImport.Text = "Импорт";
            // 
            // toolStripImprtURLList
            // 
            this.toolStripImprtURLList.Name = "toolStripImprtURLList";
            this.toolStripImprtURLList.Size = new System.Drawing.Size(173, 22);
            this.toolStripImprtURLList.Text = "Список URL";
            this.toolStripImprtURLList.Click += OnClickImportURLList;
            // 
            // toolStripImprtXmlFile
            // 
            this.toolStripImprtXmlFile.Name = "toolStripImprtXmlFile";
            this.toolStripImprtXmlFile.Size = new System.Drawing.Size(173, 22);
            this.toolStripImprtXmlFile.Text = "Xml Файл";
            this.toolStripImprtXmlFile.Click += OnClickImportXmlGZip;
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(170, 6);
            // 
            // toolStripImprtHTMLSitemap
            // 
            this.toolStripImprtHTMLSitemap.Name = "toolStripImprtHTMLSitemap";
            this.toolStripImprtHTMLSitemap.Size = new System.Drawing.Size(173, 22);
            this.toolStripImprtHTMLSitemap.Text = "HTML Sitemap";
            this.toolStripImprtHTMLSitemap.Click += OnClickImportHTMLSitemap;
            // 
            // toolStripImprtRSS
            // 
            this.toolStripImprtRSS.Name = "toolStripImprtRSS";
            this.toolStripImprtRSS.Size = new System.Drawing.Size(173, 22);
            this.toolStripImprtRSS.Text = "RSS 2.0";
            this.toolStripImprtRSS.Click += OnClickImportRSS;
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(170, 6);
            // 
            // toolStripImprtCSV
            // 
            this.toolStripImprtCSV.Name = "toolStripImprtCSV";
            this.toolStripImprtCSV.Size = new System.Drawing.Size(173, 22);
            this.toolStripImprtCSV.Text = "CSV файл";
            this.toolStripImprtCSV.Click += OnClickImportCSV;
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(170, 6);
            // 
            // toolStripImprtProjectSettings
            // 
            this.toolStripImprtProjectSettings.Name = "toolStripImprtProjectSettings";
            this.toolStripImprtProjectSettings.Size = new System.Drawing.Size(173, 22);
            this.toolStripImprtProjectSettings.Text = "Настройки проекта";
            this.toolStripImprtProjectSettings.Click += OnClickImportProjectSettings;
            // 
            // toolStripExport
            // 
            tsiArray5 = new ToolStripItem[1];
            tsiArray5[0] = this.toolStripExportURLList;
            this.toolStripExport.DropDownItems.AddRange(tsiArray5);
            this.toolStripExport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripExport.Image")));
            this.toolStripExport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripExport.Name = "toolStripExport";
            this.toolStripExport.Size = new System.Drawing.Size(276, 22);
            this.toolStripExport.Text = "Экспорт";
            // 
            // toolStripExportURLList
            // 
            this.toolStripExportURLList.Name = "toolStripExportURLList";
            this.toolStripExportURLList.Size = new System.Drawing.Size(132, 22);
            this.toolStripExportURLList.Text = "Список URL";
            this.toolStripExportURLList.Click += OnClickExportURLList;
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(273, 6);
            // 
            // toolStripProjectSetting
            // 
            this.toolStripProjectSetting.Image = ((System.Drawing.Image)(resources.GetObject("toolStripProjectSetting.Image")));
            this.toolStripProjectSetting.Name = "toolStripProjectSetting";
            this.toolStripProjectSetting.Size = new System.Drawing.Size(276, 22);
            this.toolStripProjectSetting.Text = "Настройки проекта";
            this.toolStripProjectSetting.Click += OnClickProjectSettings;
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(273, 6);
            // 
            // toolStripRecentDocuments
            // 
            tsiArray6 = new ToolStripItem[1];
            tsiArray6[0] = this.toolStripRecentList;
            this.toolStripRecentDocuments.DropDownItems.AddRange(tsiArray6);
            this.toolStripRecentDocuments.Name = "toolStripRecentDocuments";
            this.toolStripRecentDocuments.Size = new System.Drawing.Size(276, 22);
            this.toolStripRecentDocuments.Text = "Недавние документы";
            this.toolStripRecentDocuments.DropDownOpening += OnDropDownOpening;
            // 
            // toolStripRecentList
            // 
            this.toolStripRecentList.Name = "toolStripRecentList";
            this.toolStripRecentList.Size = new System.Drawing.Size(124, 22);
            this.toolStripRecentList.Text = "Recent list";
            this.toolStripRecentList.Click += OnClickRecentList;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(273, 6);
            // 
            // toolStripExit
            // 
            this.toolStripExit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripExit.Image")));
            this.toolStripExit.Name = "toolStripExit";
            this.toolStripExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.toolStripExit.Size = new System.Drawing.Size(276, 22);
            this.toolStripExit.Text = "Выход";
            this.toolStripExit.Click += OnClickExit;
            // 
            // toolStripEdit
            // 
            tsiArray7 = new ToolStripItem[8];
            tsiArray7[0] = this.toolStripAddURL;
            tsiArray7[1] = this.toolStripEditURL;
            tsiArray7[2] = this.toolStripDuplicate;
            tsiArray7[3] = this.toolStripDelete;
            tsiArray7[4] = this.toolStripShiftDel;
            tsiArray7[5] = this.toolStripSeparator3;
            tsiArray7[6] = this.toolStripFind;
            tsiArray7[7] = this.toolStripFindNext;
            this.toolStripEdit.DropDownItems.AddRange(tsiArray7);
            this.toolStripEdit.Name = "toolStripEdit";
            this.toolStripEdit.Size = new System.Drawing.Size(98, 20);
            this.toolStripEdit.Text = "Редактировать";
            this.toolStripEdit.DropDownOpened += OnDropDownOpenedToolStripItems;
            this.toolStripEdit.DropDownClosed += OnDropDownClosedToolStripItems;
            this.toolStripEdit.Click += OnClickEditMenu;
            // 
            // toolStripAddURL
            // 
            this.toolStripAddURL.Image = ((System.Drawing.Image)(resources.GetObject("toolStripAddURL.Image")));
            this.toolStripAddURL.Name = "toolStripAddURL";
            this.toolStripAddURL.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.toolStripAddURL.Size = new System.Drawing.Size(216, 22);
            this.toolStripAddURL.Text = "Add URL";
            this.toolStripAddURL.Click += OnAddURL;
            // 
            // toolStripEditURL
            // 
            this.toolStripEditURL.Enabled = false;
            this.toolStripEditURL.Image = ((System.Drawing.Image)(resources.GetObject("toolStripEditURL.Image")));
            this.toolStripEditURL.Name = "toolStripEditURL";
            this.toolStripEditURL.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.toolStripEditURL.Size = new System.Drawing.Size(216, 22);
            this.toolStripEditURL.Text = "Edit URL";
            this.toolStripEditURL.Click += OnClickEditURL;
            // 
            // toolStripDuplicate
            // 
            this.toolStripDuplicate.Enabled = false;
            this.toolStripDuplicate.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDuplicate.Image")));
            this.toolStripDuplicate.Name = "toolStripDuplicate";
            this.toolStripDuplicate.ShortcutKeys = Keys.D|Keys.Control;
            this.toolStripDuplicate.Size = new System.Drawing.Size(216, 22);
            this.toolStripDuplicate.Text = "Duplicate";
            this.toolStripDuplicate.Click += OnClickDuplicate;
            // 
            // toolStripDelete
            // 
            this.toolStripDelete.Enabled = false;
            this.toolStripDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDelete.Image")));
            this.toolStripDelete.Name = "toolStripDelete";
            this.toolStripDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Delete)));
            this.toolStripDelete.Size = new System.Drawing.Size(216, 22);
            this.toolStripDelete.Text = "Delete";
            this.toolStripDelete.Click += OnClickDelete;
            // 
            // toolStripShiftDel
            // 
            this.toolStripShiftDel.Name = "toolStripShiftDel";
            this.toolStripShiftDel.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Delete)));
            this.toolStripShiftDel.Size = new System.Drawing.Size(216, 22);
            this.toolStripShiftDel.Text = "Del";
            this.toolStripShiftDel.Visible = false;
            this.toolStripShiftDel.Click += OnClickShiftDelete;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(213, 6);
            // 
            // toolStripFind
            // 
            this.toolStripFind.Image = ((System.Drawing.Image)(resources.GetObject("toolStripFind.Image")));
            this.toolStripFind.Name = "toolStripFind";
            this.toolStripFind.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.toolStripFind.Size = new System.Drawing.Size(216, 22);
            this.toolStripFind.Text = "Find and Replace URL";
            this.toolStripFind.Click += OnClickFindAndReplace;
            // 
            // toolStripFindNext
            // 
            this.toolStripFindNext.Image = ((System.Drawing.Image)(resources.GetObject("toolStripFindNext.Image")));
            this.toolStripFindNext.Name = "toolStripFindNext";
            this.toolStripFindNext.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3)));
            this.toolStripFindNext.Size = new System.Drawing.Size(216, 22);
            this.toolStripFindNext.Text = "Find Next URL";
            this.toolStripFindNext.Click += OnClickFindNext;
            // 
            // toolStripTools
            // 
            tsiArray8 = new ToolStripItem[11];
            tsiArray8[0] = this.toolStripCrawler;
            tsiArray8[1] = this.toolStripFTP;
            tsiArray8[2] = this.toolStripNotify;
            tsiArray8[3] = this.toolStripSeparator17;
            tsiArray8[4] = this.toolStripGenerateParamRange;
            tsiArray8[5] = this.toolStripGenerateNameRange;
            tsiArray8[6] = this.toolStripSeparator19;
            tsiArray8[7] = this.toolStripCreateLocalSitemap;
            tsiArray8[8] = this.toolStripCreateFTPSitemap;
            tsiArray8[9] = this.toolStripSeparator4;
            tsiArray8[10] = this.toolStripOptions;
            this.toolStripTools.DropDownItems.AddRange(tsiArray8);
            this.toolStripTools.Name = "toolStripTools";
            this.toolStripTools.Size = new System.Drawing.Size(87, 20);
            this.toolStripTools.Text = "Инструменты";
            this.toolStripTools.DropDownOpened += OnDropDownOpenedToolStripItems;
            this.toolStripTools.DropDownClosed += OnDropDownClosedToolStripItems;
            // 
            // toolStripCrawler
            // 
            this.toolStripCrawler.Image = ((System.Drawing.Image)(resources.GetObject("toolStripCrawler.Image")));
            this.toolStripCrawler.Name = "toolStripCrawler";
            this.toolStripCrawler.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.C)));
            this.toolStripCrawler.Size = new System.Drawing.Size(247, 22);
            this.toolStripCrawler.Text = "Crawler";
            this.toolStripCrawler.Click += OnClickCrawler;
            // 
            // toolStripFTP
            // 
            this.toolStripFTP.Image = ((System.Drawing.Image)(resources.GetObject("toolStripFTP.Image")));
            this.toolStripFTP.Name = "toolStripFTP";
            this.toolStripFTP.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.F)));
            this.toolStripFTP.Size = new System.Drawing.Size(247, 22);
            this.toolStripFTP.Text = "FTP";
            this.toolStripFTP.Click += OnClickUpload;
            // 
            // toolStripNotify
            // 
            this.toolStripNotify.Image = ((System.Drawing.Image)(resources.GetObject("toolStripNotify.Image")));
            this.toolStripNotify.Name = "toolStripNotify";
            this.toolStripNotify.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.N)));
            this.toolStripNotify.Size = new System.Drawing.Size(247, 22);
            this.toolStripNotify.Text = "Notify search engines";
            this.toolStripNotify.Click += OnClickNotify;
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(244, 6);
            // 
            // toolStripGenerateParamRange
            // 
            this.toolStripGenerateParamRange.Name = "toolStripGenerateParamRange";
            this.toolStripGenerateParamRange.Size = new System.Drawing.Size(247, 22);
            this.toolStripGenerateParamRange.Text = "Parametr Range";
            this.toolStripGenerateParamRange.Click += OnClickGenerateByRange;
            // 
            // toolStripGenerateNameRange
            // 
            this.toolStripGenerateNameRange.Name = "toolStripGenerateNameRange";
            this.toolStripGenerateNameRange.Size = new System.Drawing.Size(247, 22);
            this.toolStripGenerateNameRange.Text = "Names Range";
            this.toolStripGenerateNameRange.Click += OnClickGenerateByNames;
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(244, 6);
            // 
            // toolStripCreateLocalSitemap
            // 
            this.toolStripCreateLocalSitemap.Name = "toolStripCreateLocalSitemap";
            this.toolStripCreateLocalSitemap.Size = new System.Drawing.Size(247, 22);
            this.toolStripCreateLocalSitemap.Text = "Create local Sitemap";
            this.toolStripCreateLocalSitemap.Click += OnClickCreateLocalSitemap;
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(244, 6);
            // 
            // toolStripOptions
            // 
            this.toolStripOptions.Image = ((System.Drawing.Image)(resources.GetObject("toolStripOptions.Image")));
            this.toolStripOptions.Name = "toolStripOptions";
            this.toolStripOptions.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.O)));
            this.toolStripOptions.Size = new System.Drawing.Size(247, 22);
            this.toolStripOptions.Text = "Options";
            this.toolStripOptions.Click += OnClickOptions;
            // 
            // toolStripHelp
            // 
            tsiArray11 = new ToolStripItem[6];
            tsiArray11[0] = this.toolStripRegistration;
            tsiArray11[1] = this.toolStripSeparator11;
            tsiArray11[2] = this.toolStripOnLineHelp;
            tsiArray11[3] = this.toolStripUpdate;
            tsiArray11[4] = this.toolStripSeparator12;
            tsiArray11[5] = this.toolStripAbout;
            this.toolStripHelp.DropDownItems.AddRange(tsiArray11);
            this.toolStripHelp.Name = "toolStripHelp";
            this.toolStripHelp.Size = new System.Drawing.Size(59, 20);
            this.toolStripHelp.Text = "Помощь";
            this.toolStripHelp.DropDownOpened += OnDropDownOpenedToolStripItems;
            this.toolStripHelp.DropDownClosed += OnDropDownClosedToolStripItems;
            // 
            // toolStripRegistration
            // 
            this.toolStripRegistration.Image = ((System.Drawing.Image)(resources.GetObject("toolStripRegistration.Image")));
            this.toolStripRegistration.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripRegistration.Name = "toolStripRegistration";
            this.toolStripRegistration.Size = new System.Drawing.Size(135, 22);
            this.toolStripRegistration.Text = "Registration";
            this.toolStripRegistration.Click += OnClickRegistration;
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(132, 6);
            // 
            // toolStripOnLineHelp
            // 
            this.toolStripOnLineHelp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripOnLineHelp.Image")));
            this.toolStripOnLineHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripOnLineHelp.Name = "toolStripOnLineHelp";
            this.toolStripOnLineHelp.Size = new System.Drawing.Size(135, 22);
            this.toolStripOnLineHelp.Text = "On-Line Help";
            this.toolStripOnLineHelp.Click += OnClickOnLineHelp;
            // 
            // toolStripUpdate
            // 
            this.toolStripUpdate.Image = ((System.Drawing.Image)(resources.GetObject("toolStripUpdate.Image")));
            this.toolStripUpdate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripUpdate.Name = "toolStripUpdate";
            this.toolStripUpdate.Size = new System.Drawing.Size(135, 22);
            this.toolStripUpdate.Text = "Update";
            this.toolStripUpdate.Click += OnClickCheckForUpdate;
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(132, 6);
            // 
            // toolStripAbout
            // 
            this.toolStripAbout.Image = ((System.Drawing.Image)(resources.GetObject("toolStripAbout.Image")));
            this.toolStripAbout.Name = "toolStripAbout";
            this.toolStripAbout.Size = new System.Drawing.Size(135, 22);
            this.toolStripAbout.Text = "About";
            this.toolStripAbout.Click += OnClickAbout;
            // 
            // toolStrip
            // 
            this.toolStrip.AutoSize = false;
            this.toolStrip.BackColor = System.Drawing.Color.White;
            this.toolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            tsiArray9 = new ToolStripItem[18];
            tsiArray9[0] = this.buttonNew;
            tsiArray9[1] = this.buttonOpen;
            tsiArray9[2] = this.dropDownButtonOpen;
            tsiArray9[3] = this.toolStripLabel3;
            tsiArray9[4] = this.buttonSave;
            tsiArray9[5] = this.buttonGenerateXml;
            tsiArray9[6] = this.buttonGenerateHTML;
            tsiArray9[7] = this.buttonCrawlerMenu;
            tsiArray9[8] = this.toolStripLabel4;
            tsiArray9[9] = this.buttonProjSettings;
            tsiArray9[10] = this.toolStripLabel1;
            tsiArray9[11] = this.buttonAddMain;
            tsiArray9[12] = this.buttonAdd;
            tsiArray9[13] = this.buttonDelete;
            tsiArray9[14] = this.buttonEdit;
            tsiArray9[15] = this.toolStripLabelImage;
            tsiArray9[16] = this.toolStripLabel2;
            tsiArray9[17] = this.buttonUpload;
            this.toolStrip.Items.AddRange(tsiArray9);
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.Size = new System.Drawing.Size(792, 52);
            this.toolStrip.TabIndex = 1;
            // 
            // buttonNew
            // 
            this.buttonNew.AutoSize = false;
            this.buttonNew.Image = ((System.Drawing.Image)(resources.GetObject("buttonNew.Image")));
            this.buttonNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(48, 48);
            this.buttonNew.Text = "New";
            this.buttonNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonNew.Click += OnClickCreateNewProject;
            // 
            // buttonOpen
            // 
            this.buttonOpen.AutoSize = false;
            this.buttonOpen.Image = ((System.Drawing.Image)(resources.GetObject("buttonOpen.Image")));
            this.buttonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(48, 48);
            this.buttonOpen.Text = "Open";
            this.buttonOpen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonOpen.Click += OnClickOpenFileProject;
            // 
            // dropDownButtonOpen
            // 
            this.dropDownButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            tsiArray10 = new ToolStripItem[2];
            tsiArray10[0] = this.buttonOpenFile;
            tsiArray10[1] = this.buttonOpenFromInet;
            this.dropDownButtonOpen.DropDownItems.AddRange(tsiArray10);
            this.dropDownButtonOpen.Image = ((System.Drawing.Image)(resources.GetObject("dropDownButtonOpen.Image")));
            this.dropDownButtonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dropDownButtonOpen.Name = "dropDownButtonOpen";
            this.dropDownButtonOpen.Size = new System.Drawing.Size(13, 49);
            this.dropDownButtonOpen.Text = "Open";
            this.dropDownButtonOpen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // buttonOpenFile
            // 
            this.buttonOpenFile.Image = ((System.Drawing.Image)(resources.GetObject("buttonOpenFile.Image")));
            this.buttonOpenFile.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.buttonOpenFile.Name = "buttonOpenFile";
            this.buttonOpenFile.Size = new System.Drawing.Size(166, 22);
            this.buttonOpenFile.Text = "Open file";
            this.buttonOpenFile.Click += OnClickOpenFileProject;
            // 
            // buttonOpenFromInet
            // 
            this.buttonOpenFromInet.Image = ((System.Drawing.Image)(resources.GetObject("buttonOpenFromInet.Image")));
            this.buttonOpenFromInet.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.buttonOpenFromInet.Name = "buttonOpenFromInet";
            this.buttonOpenFromInet.Size = new System.Drawing.Size(166, 22);
            this.buttonOpenFromInet.Text = "Open from internet";
            this.buttonOpenFromInet.Click += OnClickOpenFromInternet;
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.AutoSize = false;
            this.toolStripLabel3.BackColor = System.Drawing.Color.Transparent;
            this.toolStripLabel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(15, 15);
            this.toolStripLabel3.Text = "     ";
            // 
            // buttonSave
            // 
            this.buttonSave.AutoSize = false;
            this.buttonSave.Image = ((System.Drawing.Image)(resources.GetObject("buttonSave.Image")));
            this.buttonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(48, 48);
            this.buttonSave.Text = "Save";
            this.buttonSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonSave.Click += OnClickSave;
            // 
            // buttonGenerateXml
            // 
            this.buttonGenerateXml.AutoSize = false;
            this.buttonGenerateXml.Image = ((System.Drawing.Image)(resources.GetObject("buttonGenerateXml.Image")));
            this.buttonGenerateXml.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonGenerateXml.Name = "buttonGenerateXml";
            this.buttonGenerateXml.Size = new System.Drawing.Size(48, 48);
            this.buttonGenerateXml.Text = "XML";
            this.buttonGenerateXml.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonGenerateXml.Click += OnClickGenerateSitemapXml;
            // 
            // buttonGenerateHTML
            // 
            this.buttonGenerateHTML.AutoSize = false;
            this.buttonGenerateHTML.Image = ((System.Drawing.Image)(resources.GetObject("buttonGenerateHTML.Image")));
            this.buttonGenerateHTML.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonGenerateHTML.Name = "buttonGenerateHTML";
            this.buttonGenerateHTML.Size = new System.Drawing.Size(48, 48);
            this.buttonGenerateHTML.Text = "HTML";
            this.buttonGenerateHTML.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonGenerateHTML.Click += OnClickGenarateHTMLSitemap;
            // 
            // buttonCrawlerMenu
            // 
            this.buttonCrawlerMenu.AutoSize = false;
            this.buttonCrawlerMenu.Image = ((System.Drawing.Image)(resources.GetObject("buttonCrawlerMenu.Image")));
            this.buttonCrawlerMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonCrawlerMenu.Name = "buttonCrawlerMenu";
            this.buttonCrawlerMenu.Size = new System.Drawing.Size(48, 48);
            this.buttonCrawlerMenu.Text = "Crawler";
            this.buttonCrawlerMenu.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonCrawlerMenu.Click += OnClickCrawler;
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.AutoSize = false;
            this.toolStripLabel4.BackColor = System.Drawing.Color.Transparent;
            this.toolStripLabel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(15, 15);
            this.toolStripLabel4.Text = "     ";
            // 
            // buttonProjSettings
            // 
            this.buttonProjSettings.AutoSize = false;
            this.buttonProjSettings.Image = ((System.Drawing.Image)(resources.GetObject("buttonProjSettings.Image")));
            this.buttonProjSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonProjSettings.Name = "buttonProjSettings";
            this.buttonProjSettings.Size = new System.Drawing.Size(48, 48);
            this.buttonProjSettings.Text = "Settings";
            this.buttonProjSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonProjSettings.Click += OnClickProjectSettings;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.AutoSize = false;
            this.toolStripLabel1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripLabel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(15, 15);
            this.toolStripLabel1.Text = "     ";
            // 
            // buttonAddMain
            // 
            this.buttonAddMain.AutoSize = false;
            this.buttonAddMain.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddMain.Image")));
            this.buttonAddMain.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonAddMain.Name = "buttonAddMain";
            this.buttonAddMain.Size = new System.Drawing.Size(48, 48);
            this.buttonAddMain.Text = "Add";
            this.buttonAddMain.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonAddMain.Click += OnAddURL;
            // 
            // buttonAdd
            // 
            this.buttonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            tsiArray11 = new ToolStripItem[4];
            tsiArray11[0] = this.buttonAddURL;
            tsiArray11[1] = this.buttonDuplicate;
            tsiArray11[2] = this.buttonCrawler;
            tsiArray11[3] = this.buttonGenerate;
            this.buttonAdd.DropDownItems.AddRange(tsiArray11);
            this.buttonAdd.Image = ((System.Drawing.Image)(resources.GetObject("buttonAdd.Image")));
            this.buttonAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.buttonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(13, 49);
            this.buttonAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // buttonAddURL
            // 
            this.buttonAddURL.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddURL.Image")));
            this.buttonAddURL.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.buttonAddURL.Name = "buttonAddURL";
            this.buttonAddURL.Size = new System.Drawing.Size(140, 22);
            this.buttonAddURL.Text = "Add URL";
            this.buttonAddURL.Click += OnAddURL;
            // 
            // buttonDuplicate
            // 
            this.buttonDuplicate.Enabled = false;
            this.buttonDuplicate.Image = ((System.Drawing.Image)(resources.GetObject("buttonDuplicate.Image")));
            this.buttonDuplicate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.buttonDuplicate.Name = "buttonDuplicate";
            this.buttonDuplicate.Size = new System.Drawing.Size(140, 22);
            this.buttonDuplicate.Text = "Duplicate";
            this.buttonDuplicate.Click += OnClickDuplicate;
            // 
            // buttonCrawler
            // 
            this.buttonCrawler.Image = ((System.Drawing.Image)(resources.GetObject("buttonCrawler.Image")));
            this.buttonCrawler.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.buttonCrawler.Name = "buttonCrawler";
            this.buttonCrawler.Size = new System.Drawing.Size(140, 22);
            this.buttonCrawler.Text = "Crawler";
            this.buttonCrawler.Click += OnClickCrawler;
            // 
            // buttonGenerate
            // 
            tsiArray12 = new ToolStripItem[2];
            tsiArray12[0] = this.buttonParametrRange;
            tsiArray12[1] = this.buttonParameterName;
            this.buttonGenerate.DropDownItems.AddRange(tsiArray12);
            this.buttonGenerate.Name = "buttonGenerate";
            this.buttonGenerate.Size = new System.Drawing.Size(140, 22);
            this.buttonGenerate.Text = "Generate Urls";
            // 
            // buttonParametrRange
            // 
            this.buttonParametrRange.Name = "buttonParametrRange";
            this.buttonParametrRange.Size = new System.Drawing.Size(152, 22);
            this.buttonParametrRange.Text = "Parametr Range";
            this.buttonParametrRange.Click += OnClickGenerateByRange;
            // 
            // buttonParameterName
            // 
            this.buttonParameterName.Name = "buttonParameterName";
            this.buttonParameterName.Size = new System.Drawing.Size(152, 22);
            this.buttonParameterName.Text = "Names";
            this.buttonParameterName.Click += OnClickGenerateByNames;
            // 
            // buttonDelete
            // 
            this.buttonDelete.AutoSize = false;
            this.buttonDelete.Enabled = false;
            this.buttonDelete.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Image")));
            this.buttonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(48, 48);
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonDelete.Click += OnClickDelete;
            // 
            // buttonEdit
            // 
            this.buttonEdit.AutoSize = false;
            this.buttonEdit.Enabled = false;
            this.buttonEdit.Image = ((System.Drawing.Image)(resources.GetObject("buttonEdit.Image")));
            this.buttonEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(48, 48);
            this.buttonEdit.Text = "Edit";
            this.buttonEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonEdit.Click += OnClickEditURL;
            // 
            // toolStripLabelImage
            // 
            this.toolStripLabelImage.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabelImage.AutoSize = false;
            this.toolStripLabelImage.BackColor = System.Drawing.Color.Transparent;
            this.toolStripLabelImage.Name = "toolStripLabelImage";
            this.toolStripLabelImage.Size = new System.Drawing.Size(150, 48);
            this.toolStripLabelImage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.AutoSize = false;
            this.toolStripLabel2.BackColor = System.Drawing.Color.Transparent;
            this.toolStripLabel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(15, 15);
            this.toolStripLabel2.Text = "     ";
            // 
            // buttonUpload
            // 
            this.buttonUpload.AutoSize = false;
            this.buttonUpload.Enabled = false;
            this.buttonUpload.Image = ((System.Drawing.Image)(resources.GetObject("buttonUpload.Image")));
            this.buttonUpload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonUpload.Name = "buttonUpload";
            this.buttonUpload.Size = new System.Drawing.Size(48, 48);
            this.buttonUpload.Text = "Upload";
            this.buttonUpload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonUpload.Click += OnClickUpload;
            // 
            // groupBox
            // 
            this.groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox.Location = new System.Drawing.Point(12, 82);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(768, 472);
            this.groupBox.TabIndex = 2;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "URL";
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.BackColor = System.Drawing.Color.White;
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip.Opening += OnContextMenuOpening;
            this.contextMenuStrip.Closing += OnContectMenuClosing;
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.menuStripNotifyTip;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.MouseClick += OnMouseClickNotifyIcon;
            this.notifyIcon.MouseDoubleClick += OnMouseDoubleClickNotifyIcon;
            // 
            // menuStripNotifyTip
            // 
            tsiArray13 = new ToolStripItem[6];
            tsiArray13[0] = this.toolStripMenuItemStopCrawling;
            tsiArray13[1] = this.toolStripMenuItemContinueCrawling;
            tsiArray13[2] = this.toolStripSeparator14;
            tsiArray13[3] = this.toolStripMenuItemRestoreWindow;
            tsiArray13[4] = this.toolStripSeparator13;
            tsiArray13[5] = this.toolStripMenuItemDontHideStatus;
            this.menuStripNotifyTip.Items.AddRange(tsiArray13);
            this.menuStripNotifyTip.Name = "menuStripNotifyTip";
            this.menuStripNotifyTip.Size = new System.Drawing.Size(162, 104);
            this.menuStripNotifyTip.Opening += OnNotifyMenuOpening;
            // 
            // toolStripMenuItemStopCrawling
            // 
            this.toolStripMenuItemStopCrawling.Name = "toolStripMenuItemStopCrawling";
            this.toolStripMenuItemStopCrawling.Size = new System.Drawing.Size(161, 22);
            this.toolStripMenuItemStopCrawling.Text = "Stop Crawling";
            this.toolStripMenuItemStopCrawling.Click += OnClickStopCrawling;
            // 
            // toolStripMenuItemContinueCrawling
            // 
            this.toolStripMenuItemContinueCrawling.Name = "toolStripMenuItemContinueCrawling";
            this.toolStripMenuItemContinueCrawling.Size = new System.Drawing.Size(161, 22);
            this.toolStripMenuItemContinueCrawling.Text = "Continue Crawling";
            this.toolStripMenuItemContinueCrawling.Click += OnClickContinueCrawling;
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(158, 6);
            // 
            // toolStripMenuItemRestoreWindow
            // 
            this.toolStripMenuItemRestoreWindow.Name = "toolStripMenuItemRestoreWindow";
            this.toolStripMenuItemRestoreWindow.Size = new System.Drawing.Size(161, 22);
            this.toolStripMenuItemRestoreWindow.Text = "Restore Window";
            this.toolStripMenuItemRestoreWindow.Click += OnClickRestoreWindow;
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(158, 6);
            // 
            // toolStripMenuItemDontHideStatus
            // 
            this.toolStripMenuItemDontHideStatus.Name = "toolStripMenuItemDontHideStatus";
            this.toolStripMenuItemDontHideStatus.Size = new System.Drawing.Size(161, 22);
            this.toolStripMenuItemDontHideStatus.Text = "Don't hide status";
            this.toolStripMenuItemDontHideStatus.Click += OnClickDoNotHideStatus;
            // 
            // timerPerformInfo
            // 
            this.timerPerformInfo.Tick += OnPerformInfoTimerTick;
            // 
            // panelForCrawler
            // 
            this.panelForCrawler.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelForCrawler.Location = new System.Drawing.Point(12, 82);
            this.panelForCrawler.Name = "panelForCrawler";
            this.panelForCrawler.Size = new System.Drawing.Size(768, 472);
            this.panelForCrawler.TabIndex = 0;
            this.panelForCrawler.Visible = false;
            // 
            // buttonMinimizeToTray
            // 
            this.buttonMinimizeToTray.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonMinimizeToTray.BackColor = System.Drawing.Color.Transparent;
            this.buttonMinimizeToTray.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(239)))));
            this.buttonMinimizeToTray.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(59)))), ((int)(((byte)(66)))), ((int)(((byte)(76)))));
            this.buttonMinimizeToTray.ColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(157)))));
            this.buttonMinimizeToTray.ColorDisabledStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
            this.buttonMinimizeToTray.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(89)))));
            this.buttonMinimizeToTray.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(63)))), ((int)(((byte)(26)))));
            this.buttonMinimizeToTray.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.buttonMinimizeToTray.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(153)))), ((int)(((byte)(76)))), ((int)(((byte)(0)))));
            this.buttonMinimizeToTray.FadingSpeed = 15;
            this.buttonMinimizeToTray.FlatAppearance.BorderSize = 0;
            this.buttonMinimizeToTray.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMinimizeToTray.GroupPosition = ES.Controls.FadeButton.GroupPos.Single;
            this.buttonMinimizeToTray.IsPressed = false;
            this.buttonMinimizeToTray.KeepPress = false;
            this.buttonMinimizeToTray.Location = new System.Drawing.Point(12, 531);
            this.buttonMinimizeToTray.Name = "buttonMinimizeToTray";
            this.buttonMinimizeToTray.Radius = 6;
            this.buttonMinimizeToTray.ShowBase = ES.Controls.FadeButton.EShowBase.None;
            this.buttonMinimizeToTray.Size = new System.Drawing.Size(143, 23);
            this.buttonMinimizeToTray.TabIndex = 3;
            this.buttonMinimizeToTray.Text = "Минимизировать в трэй";
            this.buttonMinimizeToTray.UseVisualStyleBackColor = true;
            this.buttonMinimizeToTray.Visible = false;
            this.buttonMinimizeToTray.Click += OnClickMinimizeToTray;
            // 
            // buttonCloseCrawler
            // 
            this.buttonCloseCrawler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCloseCrawler.BackColor = System.Drawing.Color.Transparent;
            this.buttonCloseCrawler.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(239)))));
            this.buttonCloseCrawler.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(59)))), ((int)(((byte)(66)))), ((int)(((byte)(76)))));
            this.buttonCloseCrawler.ColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(157)))));
            this.buttonCloseCrawler.ColorDisabledStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
            this.buttonCloseCrawler.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(89)))));
            this.buttonCloseCrawler.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(63)))), ((int)(((byte)(26)))));
            this.buttonCloseCrawler.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.buttonCloseCrawler.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(153)))), ((int)(((byte)(76)))), ((int)(((byte)(0)))));
            this.buttonCloseCrawler.FadingSpeed = 15;
            this.buttonCloseCrawler.FlatAppearance.BorderSize = 0;
            this.buttonCloseCrawler.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCloseCrawler.GroupPosition = ES.Controls.FadeButton.GroupPos.Single;
            this.buttonCloseCrawler.IsPressed = false;
            this.buttonCloseCrawler.KeepPress = false;
            this.buttonCloseCrawler.Location = new System.Drawing.Point(688, 531);
            this.buttonCloseCrawler.Name = "buttonCloseCrawler";
            this.buttonCloseCrawler.Radius = 6;
            this.buttonCloseCrawler.ShowBase = ES.Controls.FadeButton.EShowBase.None;
            this.buttonCloseCrawler.Size = new System.Drawing.Size(92, 23);
            this.buttonCloseCrawler.TabIndex = 3;
            this.buttonCloseCrawler.Text = "Закрыть паук";
            this.buttonCloseCrawler.UseVisualStyleBackColor = true;
            this.buttonCloseCrawler.Visible = false;
            this.buttonCloseCrawler.Click += OnClickCloseCrawler;
            // 
            // toolTipWarning
            // 
            this.toolTipWarning.BackColor = System.Drawing.Color.Transparent;
            this.toolTipWarning.BordersColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.toolTipWarning.DownColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(253)))));
            this.toolTipWarning.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.toolTipWarning.OwnerDraw = true;
            this.toolTipWarning.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipWarning.UperColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(248)))), ((int)(((byte)(254)))));
            // 
            // toolStripCreateFTPSitemap
            // 
            this.toolStripCreateFTPSitemap.Name = "toolStripCreateFTPSitemap";
            this.toolStripCreateFTPSitemap.Size = new System.Drawing.Size(247, 22);
            this.toolStripCreateFTPSitemap.Text = "Create ftp Sitemap";
            this.toolStripCreateFTPSitemap.Click += OnClickCreateFTPSitemap;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(toolStrip);
            this.Controls.Add(menuStrip);
            this.Controls.Add(groupBox);
            this.Controls.Add(panelForCrawler);
            this.Controls.Add(buttonMinimizeToTray);
            this.Controls.Add(buttonCloseCrawler);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = menuStrip;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BrareDor";
            this.Load += OnFormLoad;
            this.VisibleChanged += OnFormVisibleChanged;
            FormClosing += OnClosing;
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.menuStripNotifyTip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

        #region Toolstrip interface

        /// <summary>
        /// toolStripOptions_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickOptions(object sender, EventArgs e) {
            m_OptionsForm.ShowDialog();
        }


        /// <summary>
        /// toolStripNew_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickCreateNewProject(object sender, EventArgs e) {

            // Replaces the open project with an empty one of the type chosen in the new-project
            // dialog, after offering to save unsaved changes.
            SiteMapFactory smf = null;

            if (m_Modified) {
                DialogResult res = SaveMessageBox();
                if (res == DialogResult.Cancel) {
                    return;
                }
                if (res == DialogResult.Yes) {
                    OnClickSave(null, null);
                    // Still modified means the save did not happen, because Save As was cancelled
                    // or the name did not end in .smwp, so the new project is not started.
                    if (m_Modified)
                        return;
                }
            }

            // Cancelling the type dialog keeps the old project unchanged.
            if (m_NewProjectForm.ShowDialog() != DialogResult.OK) {
                return;
            }


            smf = m_SiteMapFactories[m_NewProjectForm.SelectedSitemap];

            if (m_SiteMap != null) {
                m_SiteMap.Factory.PostInit(toolStrip, toolStripTools);
            }
            m_SiteMap = smf.InitSiteMap();
            smf.PreInit(toolStrip, toolStripTools);
            groupBox.Text = string.Format(LangDic.GetText("str_UrlsCount"), m_SiteMap.ItemCount);
            InitListView();
            InitTabControl();

            InitializeProjectSettings();


            EnableButtons(true);
            // A new project starts unchanged and untitled. The crawler is reset and reloads its
            // start settings, and the HTML dialog returns to its first tab, so nothing from the
            // previous project carries over.
            m_Modified = false;
            SetProjectName(null);
            m_CrawlerForm.ResetCrawler();
            m_CrawlerForm.LoadStartSettings();
            m_GenerateHTMLSitemapForm.HTMLTabControl.SelectedIndex = 0;
        }
        #region Menu Edit
        /// <summary>
        /// toolStripDelete_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickDelete(object sender, EventArgs e) {
            // Removes the selected rows by grouping consecutive indices into runs, so RemoveRange
            // is called once per run and not once per row.
            int num = 0;
            int[] numArray = null;
            int item = 0;
            int index = 0;
            int top = 0;
            int num5 = 0;
            string message = null;
            numArray = null;
            if (listView.SelectedIndices.Count == 0) {
                return;
            }
            // When setting CUD is on, the user confirms the deletion after seeing the number of
            // selected rows.
            if (Settings.GetBool("CUD")) {
                num5 = listView.SelectedIndices.Count;
                message = LangDic.GetText("str_DeleteItemsFromList") + num5.ToString();
                if (MsgBox.Show(message, "BrareDor", 2, 0) != DialogResult.Yes) {
                    return;
                }
            }
            // The selected indices are copied first, because removing rows changes the list. The
            // run logic below expects them in ascending order.
            numArray = new int[listView.SelectedIndices.Count];
            listView.SelectedIndices.CopyTo(numArray, 0);
            item = numArray[0];
            index = 1;
            // The first visible row is remembered, so the list can scroll back to about the same
            // place afterwards.
            top = listView.TopItem.Index;
            for (num = 0; num < (numArray.Length - 1); num++) {
                if (numArray[num] == (numArray[num + 1] - 1)) {
                    index++;
                    continue;
                }
                m_SiteMap.RemoveRange(item, index);
                // item is the run start in the list as it is after the earlier removals. It moves
                // forward by the number of rows left between two runs. Example: selection 2, 3, 7
                // removes (2, 2); item becomes 2 + (7 - 3 - 1) = 5, where old row 7 now sits; the
                // last call removes (5, 1).
                item += (numArray[num + 1] - numArray[num]) - 1;
                index = 1;
            }
            m_SiteMap.RemoveRange(item, index);
            listView.VirtualListSize = m_SiteMap.Count;
            groupBox.Text = string.Format(LangDic.GetText("str_UrlsCount"), m_SiteMap.ItemCount);
            listView.SelectedIndices.Clear();
            // With no row left there is nothing to scroll to.
            if (m_SiteMap.Count == 0) {
                return;
            }
            // Clamped when rows at the end were deleted. Example: top 95 with 90 rows left becomes
            // 89.
            if (top >= m_SiteMap.Count) {
                top = m_SiteMap.Count - 1;
            }
            listView.EnsureVisible(top);
            m_Modified = true;
        }

        /// <summary>
        /// OnClickEditURL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickEditURL(object sender, EventArgs e) {

            // Opens the add/edit dialog once for each selected row, in selection order. Cancel on
            // one row skips only that row and goes on to the next.
            SiteMapItem smi= null;
            ListView.SelectedIndexCollection indices = null;
            string message = null;
            ListViewItem item = null;
            smi = null;

            // Editing is ignored while the crawler panel is shown. Double-click and UM_LISTEDITURL
            // also arrive here.
            if (panelForCrawler.Visible) {
                return;
            }

            // The static IsEdit flag tells the shared item control that it is editing an existing
            // item, not adding one.
            StandardSitemapControl.IsEdit = true;
            m_AddSitemapItemForm.TitleText = LangDic.GetText("toolStripEditURL");
            indices = listView.SelectedIndices;

            // When setting CUE is on, the user is asked before more than one row is edited.
            if (Settings.GetBool("CUE") && (indices.Count > 1)) {
                message = LangDic.GetText("msg_EditURLs") + indices.Count + " URL ?";
                if (MsgBox.Show(message, "BrareDor", 2, 0) == DialogResult.No) {
                    return;
                }
            }
            int i = 0;
            while (i < indices.Count) {
                item = listView.Items[listView.SelectedIndices[i]];
                smi = m_SiteMap.GetItem(listView.SelectedIndices[i]);

                // The dialog is filled from the item: the standard fields here, and the type's own
                // fields through AddSitemapItemPropertiesToControl.
                m_StandardSitemapControl.EditURL = smi.Url;
                m_StandardSitemapControl.URL = smi.Url;
                m_StandardSitemapControl.LastModified = smi.LastModified;
                m_StandardSitemapControl.Frequency = smi.ChangeFrequency;
                m_StandardSitemapControl.Priority = smi.Priority;
                m_SiteMap.AddSitemapItemPropertiesToControl(smi);
                if (m_AddSitemapItemForm.ShowDialog() == DialogResult.OK) {
                    // The URL goes through RenameItem only when it changed. string.Compare is
                    // case-sensitive, so a change of case alone counts as a rename.
                    if (string.Compare(smi.Url, m_StandardSitemapControl.URL) != 0) {
                        m_SiteMap.RenameItem(smi, m_StandardSitemapControl.URL);
                    }
                    smi.LastModified = m_StandardSitemapControl.LastModified;
                    smi.ChangeFrequency = m_StandardSitemapControl.Frequency;
                    smi.Priority = m_StandardSitemapControl.Priority;
                    m_SiteMap.SetSitemapItemPropertiesFromContorl(smi);
                    listView.Invalidate();
                    m_Modified = true;
                }
                i++;
            }
        }

        /// <summary>
        /// OnClickFindAndReplace
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickFindAndReplace(object sender, EventArgs e) {
            // The dialog gets the current flag and returns its own, so replacements it makes mark
            // the project as changed.
            m_FindAndReplaceForm.Modified = m_Modified;
            m_FindAndReplaceForm.ShowDialog();
            m_Modified = m_FindAndReplaceForm.Modified;
            // Remove all may have taken rows out of the list.
            groupBox.Text = string.Format(LangDic.GetText("str_UrlsCount"), m_SiteMap.ItemCount);
        }
        /// <summary>
        /// toolStripProjectSetting_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickProjectSettings(object sender, EventArgs e) {
             // Only OK marks the project as changed.
             if (m_ProjectSettingsForm.ShowDialog() == DialogResult.OK) {
                 m_Modified = true;
             }
        }

        /// <summary>
        /// Edit/Add URL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAddURL(object sender, EventArgs e) {
            // The item control starts empty, with the project's default priority, frequency and
            // last-modified value. SetSettings is called on the sitemap before the dialog opens.
            SiteMapItem smi = null;
            StandardSitemapControl.IsEdit = false;
            m_StandardSitemapControl.URL = "";

            m_StandardSitemapControl.Priority = m_SiteMap.Priority;
            m_StandardSitemapControl.Frequency = m_SiteMap.Frequency;
            m_StandardSitemapControl.LastModified = m_SiteMap.LastModified;

            m_SiteMap.SetSettings();

            m_AddSitemapItemForm.TitleText = LangDic.GetText("toolStripAddURL");
            if (m_AddSitemapItemForm.ShowDialog() != DialogResult.OK) {
                return;
            }
            // CreateItem returns the new item, whose fields are then set from the dialog,
            // including the type's own fields. The virtual list grows by one row for it.
            smi = m_SiteMap.CreateItem(m_StandardSitemapControl.URL);
            smi.LastModified = m_StandardSitemapControl.LastModified;
            smi.ChangeFrequency = m_StandardSitemapControl.Frequency;
            smi.Priority = m_StandardSitemapControl.Priority;
            m_SiteMap.SetSitemapItemPropertiesFromContorl(smi);
            listView.VirtualListSize = listView.Items.Count + 1;
            groupBox.Text = string.Format(LangDic.GetText("str_UrlsCount"), m_SiteMap.ItemCount);
            m_Modified = true;
        }

        /// <summary>
        /// OnClickDuplicate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickDuplicate(object sender, EventArgs e) {
            // Works only when exactly one row is selected. The dialog opens filled from that row,
            // and OK adds a new item while the original stays as it was.
            SiteMapItem                             smi = null;
            ListView.SelectedIndexCollection        ic = null;
            smi = null;
            if (listView.Items.Count == 0) {
                return;
            }
            ic = listView.SelectedIndices;
            if (ic.Count > 1) {
                return;
            }
            if (ic.Count == 0) {
                return;
            }
            smi = m_SiteMap.GetItem(ic[0]);
            m_StandardSitemapControl.URL = smi.Url;
            m_StandardSitemapControl.LastModified = smi.LastModified;
            m_StandardSitemapControl.Frequency = smi.ChangeFrequency;
            m_StandardSitemapControl.Priority = smi.Priority;
            m_SiteMap.AddSitemapItemPropertiesToControl(smi);
            // IsEdit false makes the dialog treat the filled values as a new item.
            StandardSitemapControl.IsEdit = false;
            m_AddSitemapItemForm.TitleText = LangDic.GetText("toolStripDuplicate");
            if (m_AddSitemapItemForm.ShowDialog() != DialogResult.OK) {
                return;
            }
            smi = m_SiteMap.CreateItem(m_StandardSitemapControl.URL);
            smi.LastModified = m_StandardSitemapControl.LastModified;
            smi.ChangeFrequency = m_StandardSitemapControl.Frequency;
            smi.Priority = m_StandardSitemapControl.Priority;
            m_SiteMap.SetSitemapItemPropertiesFromContorl(smi);
            listView.VirtualListSize = listView.Items.Count + 1;
            groupBox.Text = string.Format(LangDic.GetText("str_UrlsCount"), m_SiteMap.ItemCount);
            m_Modified = true;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickExportURLList(object sender, EventArgs e) {
            // Writes the first column of every row as one line. In virtual mode listView.Items
            // goes through OnRetrieveVirtualItem, so the text is GetItemRealInfo column 0. Both
            // filter choices get the same plain lines.
            int i = 0;
            StreamWriter sw = null;
            string filtre = null;
            sw = null;
            if (listView.Items.Count == 0) {
                MsgBox.Show(LangDic.GetText("str_NoExportItems"), "BrareDor", 0, 1);
                return;
            }
            filtre = LangDic.GetText("str_TextFile") + @"|*.txt|" + LangDic.GetText("str_ExcelFile") + @"|*.xls";
            exportURLListDialog.Title = LangDic.GetText("exportURLList");
            exportURLListDialog.Filter = filtre;
            if (exportURLListDialog.ShowDialog() != DialogResult.OK) {
                return;
            }
            sw = new StreamWriter(exportURLListDialog.FileName);
            i = 0;
            while (i < listView.Items.Count) {
                sw.WriteLine(listView.Items[i].Text);
                i++;
            }
            sw.Close();
        }

        /// <summary>
        /// OnClickImprtURLList
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickImportURLList(object sender, EventArgs e) {
            // Adds each non-empty line that is not yet in the sitemap as a new item. Priority,
            // frequency and last-modified come from the project settings dialog, not from the
            // sitemap.
            SiteMapItem smi =null;
            string buf =null;
            StreamReader sr = null;
            Exception E = null;
            string filtre = null;
            sr = null;
            buf = null;
            smi = null;
            E = null;
            filtre = LangDic.GetText("str_TextFile") + @"|*.txt|" + LangDic.GetText("str_ExcelFile") + @"|*.xls";
            importURLListDialog.Title = LangDic.GetText("importURLList");
            importURLListDialog.Filter = filtre;
            m_SiteMap.SetSettings();

            if (importURLListDialog.ShowDialog() != DialogResult.OK) {
                return;
            }
            try {
                sr = new StreamReader(importURLListDialog.FileName);
                while (!sr.EndOfStream) {
                    buf = sr.ReadLine();
                    if (!m_SiteMap.ContainsItem(buf) && !String.IsNullOrEmpty(buf)) {
                        smi = m_SiteMap.CreateItem(buf);
                        smi.LastModified = m_ProjectSettingsForm.LastModified;
                        smi.ChangeFrequency = m_ProjectSettingsForm.Frequency;
                        smi.Priority = m_ProjectSettingsForm.Priority;
                        m_SiteMap.SetSitemapItemPropertiesFromSettings(smi);
                    }
                }
                // The virtual list is resized once after the whole file has been read, not once
                // per line.
                listView.VirtualListSize = m_SiteMap.ItemCount;
                groupBox.Text = string.Format(LangDic.GetText("str_UrlsCount"), m_SiteMap.ItemCount);
                listView.Invalidate();
                sr.Close();
                m_Modified = true;
            } catch (Exception exp) {
                E = exp;
                MsgBox.Show(E.Message, "BrareDor", 0, 1);
            }
        }
        #endregion
        /// <summary>
        /// save as...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickSaveAs(object sender, EventArgs e) {
            // Only a name ending in .smwp is saved. Any other name leaves the file, the title and
            // the modified flag unchanged.
            string extension = null;
            saveFileDialog.Title = LangDic.GetText("toolStripSaveAs");
            if (saveFileDialog.ShowDialog() != DialogResult.OK) {
                return;
            }
            extension = Path.GetExtension(saveFileDialog.FileName).ToLower();
            if (extension == ".smwp") {
                // The name is set before writing, so the title and the recent list already show
                // it.
                SetProjectName(saveFileDialog.FileName);
                SaveProject(saveFileDialog.FileName);
                m_Modified = false;
            }
        }

        /// <summary>
        /// toolStripSave_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickSave(object sender, EventArgs e) {
            // A project without a file goes to Save As. Otherwise m_FileName ends in .smwp,
            // because only SaveAs and OpenProject set a name and both take .smwp files.
            string extension = null;
            if (m_FileName == null) {
                OnClickSaveAs(null, null);
                return;
            }
            extension = Path.GetExtension(m_FileName).ToLower();
            if (extension == ".smwp") {
                SaveProject(m_FileName);
            }
            m_Modified = false;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDropDownOpening(object sender, EventArgs e) {
            // Rebuilds the recent documents submenu each time it opens and connects every entry to
            // OnClickRecentList.
            m_RecentFileList.UpdateMenu(toolStripRecentDocuments, new EventHandler(OnClickRecentList));
        }

        private void OnProjectDropDownOpening(object sender, EventArgs e) {
            // Prepares the recent documents entry when the Project menu opens, then repaints the
            // form.
            m_RecentFileList.InitMenu(toolStripRecentDocuments);
            Invalidate();
        }


        /// <summary>
        /// toolStripImprtXmlFile_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickImportXmlGZip(object sender, EventArgs e) {
            // Imports an XML or GZip sitemap into the open project. A sitemap index goes to
            // OpenIndexFile without type detection, so the files it lists are added to this
            // project too.
            XmlDocument xmlDoc =null;
            XmlNodeList sitemapIndex = null;
            GZipStream compressedzipFile = null;
            string extension = null;
            xmlDoc = null;
            FileStream inFile = null;
            compressedzipFile = null;
            sitemapIndex = null;
            importXmlGzipFile.Title = LangDic.GetText("importXmlGZipFile");
            importXmlGzipFile.Filter = LangDic.GetText("importXmlGZipFileFilter");
            m_SiteMap.SetSettings();

            if (importXmlGzipFile.ShowDialog() != DialogResult.OK) {
                return;
            }

            extension = Path.GetExtension(importXmlGzipFile.FileName);
            xmlDoc = new XmlDocument();
            // A null resolver stops XmlDocument from fetching external DTDs or entities while
            // loading.
            xmlDoc.XmlResolver = null;
            if (extension == ".gz") {
                inFile = new FileStream(importXmlGzipFile.FileName, FileMode.Open, FileAccess.Read);
                compressedzipFile = new GZipStream(inFile, CompressionMode.Decompress);
                xmlDoc.Load(compressedzipFile);
                compressedzipFile.Close();
            }
            if (extension == ".xml") {
                xmlDoc.Load(importXmlGzipFile.FileName);
            }

            sitemapIndex = xmlDoc.GetElementsByTagName("sitemapindex");
            if (sitemapIndex.Count != 0) {
                OpenIndexFile(xmlDoc, importXmlGzipFile.FileName, false);
            } else {
                m_SiteMap.LoadSitemapXml(xmlDoc, true);
            }
            // The virtual list shows the new rows only once its size is set.
            listView.VirtualListSize = m_SiteMap.ItemCount;
            listView.Invalidate();
            m_Modified = true;
            groupBox.Text = string.Format(LangDic.GetText("str_UrlsCount"), m_SiteMap.ItemCount);
        }

        /// <summary>
        /// toolStripUpload_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickUpload(object sender, EventArgs e) {
            // Upload needs an FTP server, login and password, and then an export folder. If one is
            // missing, the settings dialog opens on the page that holds it (page 2 of the general
            // tab for FTP, page 1 for the folder) and the upload does not start.
            if (String.IsNullOrEmpty(m_SiteMap.FTPServer) || String.IsNullOrEmpty(m_SiteMap.FTPLogin) || String.IsNullOrEmpty(m_SiteMap.FTPPassword))
            {
                if (MsgBox.Show(LangDic.GetText("str_SetFtpSettings"), "BrareDor", 0, 1) == DialogResult.OK) {
                    m_ProjectSettingsForm.SitemapSettingsTabControl.SelectedIndex = 0;
                    m_ProjectSettingsForm.GeneralTab.SelectedIndex = 2;
                    // As from Project settings: the settings saved with OK change the project.
                    if (m_ProjectSettingsForm.ShowDialog() == DialogResult.OK)
                        m_Modified = true;
                }
                return;
            }
            if (String.IsNullOrEmpty(m_SiteMap.ExportDirectory)) {
                if (MsgBox.Show(LangDic.GetText("str_SetExportDir"), "BrareDor", 0, 1) == DialogResult.OK) {
                    m_ProjectSettingsForm.SitemapSettingsTabControl.SelectedIndex = 0;
                    m_ProjectSettingsForm.GeneralTab.SelectedIndex = 1;
                    if (m_ProjectSettingsForm.ShowDialog() == DialogResult.OK)
                        m_Modified = true;
                }
                return;
            }

            m_FtpForm.IsHtmlSitemal = false;
            m_FtpForm.ShowDialog();
        }

        /// <summary>
        /// toolStripOpenFromInet_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickOpenFromInternet(object sender, EventArgs e)
        {
            // Opens the files that the internet dialog downloaded into a folder as a new project.
            // The type is proposed from one file, then every file in the folder is loaded into the
            // new sitemap and the folder is deleted.
            XmlDocument xmlDoc =null;
            string[] trueIndexPath = null;
            xmlDoc = null;

            if (m_OpenFromInternetForm.ShowDialog() != DialogResult.OK) {
                return;
            }

            trueIndexPath = Directory.GetFiles(m_OpenFromInternetForm.DirectoryPath);
            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            // A downloaded sitemap index lies beside the sitemaps it lists: the type is proposed
            // from the first file that is not an index.
            for (int f = 0; f < trueIndexPath.Length; f++)
            {
                LoadSitemapFile(xmlDoc, trueIndexPath[f]);
                if (xmlDoc.GetElementsByTagName("sitemapindex").Count == 0)
                    break;
            }

            // Same detection order as InitProjectForSitemap: factories 1 onward first, factory 0
            // as the fallback.
            uint num = 0u;
            for (uint i = 1u; i != m_SiteMapFactories.Count; i += 1u)
            {
                if (m_SiteMapFactories[(int)i].DetectSitemapType(xmlDoc))
                {
                    num = i;
                    break;
                }
            }

            if ((num == 0u) && !m_SiteMapFactories[0].DetectSitemapType(xmlDoc))
            {
                return;
            }

            m_ImportForm.ComboBoxSitemapTypes.Items.Clear();
            m_ImportForm.ImageList = m_NewProjectForm.imageList;
            uint num2 = 0u;
            while (num2 != m_SiteMapFactories.Count)
            {
                m_ImportForm.ComboBoxSitemapTypes.Items.Add(m_SiteMapFactories[(int)num2].Name);
                num2 += 1u;
            }
            m_ImportForm.ComboBoxSitemapTypes.SelectedIndex = (int)num;
            if (m_ImportForm.ShowDialog() != DialogResult.OK)
            {
                // Cancelling the type choice still removes the downloaded folder.
                Directory.Delete(m_OpenFromInternetForm.DirectoryPath, true);
                return;
            }

            SiteMapFactory smf = m_SiteMapFactories[m_ImportForm.ComboBoxSitemapTypes.SelectedIndex];
            if (m_SiteMap != null)
            {
                m_SiteMap.Factory.PostInit(toolStrip, toolStripTools);
            }
            m_SiteMap = smf.InitSiteMap();
            smf.PreInit(toolStrip, toolStripTools);
            InitListView();
            InitTabControl();

            InitializeProjectSettings();

            EnableButtons(true);

            for (int i = 0; i < trueIndexPath.Length; i++)
            {
                LoadSitemapFile(xmlDoc, trueIndexPath[i]);
                m_SiteMap.LoadSitemapXml(xmlDoc, true);
            }
            // The project came from downloads, so it stays untitled and is marked as changed,
            // which makes closing or replacing it ask for a save.
            SetProjectName(null);
            Directory.Delete(m_OpenFromInternetForm.DirectoryPath, true);
            m_CrawlerForm.LoadStartSettings();
            m_GenerateHTMLSitemapForm.HTMLTabControl.SelectedIndex = 0;
            groupBox.Text = string.Format(LangDic.GetText("str_UrlsCount"), m_SiteMap.ItemCount);
            m_Modified = true;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickSettingsWizard(object sender, EventArgs e) {
            m_SitemapSettingsWizard.ShowDialog();
        }
        #region crawler

        /// <summary>
        /// OnClickCrawler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickCrawler(object sender, EventArgs e)
        {
            // Toggles crawler mode by passing the panel's current visibility: visible passes true
            // and returns to list editing, hidden passes false and enters crawler mode. While the
            // crawler is working, leaving is refused and a tooltip near the top right explains
            // this for 5000 ms.
            if (!panelForCrawler.Visible || !m_CrawlerForm.IsWorking)
            {
                EnableButtonsInCrawlerMode(panelForCrawler.Visible);
            }
            else
            {
                int y;
                int x = base.ClientRectangle.Right - 325;
                y = 160;
                toolTipWarning.Show(LangDic.GetText("str_CrawlerIsWorking"), this, x, y, 5000);
            }

            if (panelForCrawler.Visible)
            {
                // In crawler mode Enter presses the crawler's start button and Esc the close
                // button. Outside crawler mode both are cleared.
                AcceptButton = m_CrawlerForm.ButtonStartCrawling;
                CancelButton = buttonCloseCrawler;
            }
            else
            {
                AcceptButton = null;
                CancelButton = null;
            }
        }

        /// <summary>
        /// OnClickGenerateByRange
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickGenerateByRange(object sender, EventArgs e)
        {
            // The generator dialog adds items itself, so the project counts as changed only when
            // the item count moved.
            int num = m_SiteMap.ItemCount;
            m_GenerateUrlsByRange.ShowDialog();
            if (num != m_SiteMap.ItemCount)
                m_Modified = true;

            groupBox.Text = string.Format(LangDic.GetText("str_UrlsCount"), m_SiteMap.ItemCount);

        }

        /// <summary>
        /// OnClickGenerateByNames
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickGenerateByNames(object sender, EventArgs e)
        {
            int num = m_SiteMap.ItemCount;
            m_GenerateUrlsByNames.ShowDialog();
            if (num != m_SiteMap.ItemCount)
                m_Modified = true;
            groupBox.Text = string.Format(LangDic.GetText("str_UrlsCount"), m_SiteMap.ItemCount);
        }
        #endregion

        #region Menu Edit
        #region SubItem Search
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickFindNext(object sender, EventArgs e) {
            m_FindAndReplaceForm.OnClickFindNextUrl(sender, e);
        }
        #endregion
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickEditMenu(object sender, EventArgs e) {
        }
        #endregion

        #region Menu Help
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickNotify(object sender, EventArgs e) {
            m_NotifyForm.ShowDialog();
        }

        /// <summary>
        /// OnClickAbout
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickAbout(object sender, EventArgs e) {
            m_AboutForm.ShowDialog();
        }
        #endregion
        #endregion
        #region NotifyTips
        /// <summary>
        /// OnFormVisibleChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFormVisibleChanged(object sender, EventArgs e) {
            // The tray icon shows only while the window is hidden, for example after minimizing to
            // the tray.
            if (!Visible) {
                notifyIcon.Visible = true;
            } else {
                notifyIcon.Visible = false;
            }
        }

        /// <summary>
        /// OnPerformInfoTimerTick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPerformInfoTimerTick(object sender, EventArgs e) {
            // After 100 counted ticks the balloon hides and the timer stops. While Don't hide
            // status is on, m_AddTick is false, so the count does not advance and the balloon
            // stays up.
            if (m_TickCount == 100) {
                m_TickCount = 0;
                m_NotifyTip.HideDialog();
                timerPerformInfo.Enabled = false;
            } else {
                if (m_CrawlerForm.IsWorking) {
                    // While crawling, the balloon shows the item count and the sizes of the
                    // unchecked and error tables. Otherwise it shows the stopped text.
                    m_NotifyTip.InfoText = string.Format(LangDic.GetText("str_NotifyIconText"), m_SiteMap.ItemCount,
                        m_SiteMap.UncheckedUrlColl.Count, m_SiteMap.ErrorsUrlColl.Count);
                } else {
                    m_NotifyTip.InfoText = LangDic.GetText("str_CrawlerStoped");
                }

                // Sends the balloon window a custom message after its text is set.
                APIHelpers.SendMsg(m_NotifyTip.Handle, 1987);

                if (m_AddTick) {
                    m_TickCount++;
                }
            }
        }

        /// <summary>
        /// OnMouseClickNotifyIcon
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseClickNotifyIcon(object sender, MouseEventArgs e) {
            // A left click shows the balloon and restarts the count. A right click hides it,
            // unless Don't hide status is checked.
            if (e.Button == MouseButtons.Left) {
                timerPerformInfo.Enabled = true;
                m_AddTick = true;
                m_NotifyTip.ShowDialog();
                m_TickCount = 0;
            }

            if (e.Button == MouseButtons.Right) {
                if (m_NotifyTip.Visible && !toolStripMenuItemDontHideStatus.Checked) {
                    timerPerformInfo.Enabled = false;
                    m_TickCount = 0;
                    m_AddTick = true;
                    m_NotifyTip.HideDialog();
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnNotifyMenuOpening(object sender, CancelEventArgs e) {
            // Keeps the pin item in line with the balloon: if the balloon was closed while pinned,
            // the item is unchecked and counting resumes. Stop and Continue are enabled by crawler
            // state.
            if (!m_NotifyTip.Visible && toolStripMenuItemDontHideStatus.Checked) {
                toolStripMenuItemDontHideStatus.Checked = false;
                m_AddTick = true;
            }
            toolStripMenuItemStopCrawling.Enabled = m_CrawlerForm.IsWorking;
            toolStripMenuItemContinueCrawling.Enabled = !m_CrawlerForm.IsWorking;
        }
        #endregion
        #region Handler for List View
        /// <summary>
        /// OnRetrieveVirtualItem
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e) {
            // Builds the row for e.ItemIndex. Column 0 and the next RealInfoCount - 1 subitems
            // come from GetItemRealInfo on the matching item.
            bool vis;
            SiteMapItem smi = null;
            int i;
            // A fresh ListViewItem for every row: under Mono, refilling the one the list already
            // shows invalidates the list again from its own painting, without end.
            m_Lvi = new ListViewItem();

            smi = m_SiteMap.GetItem(e.ItemIndex);

            m_Lvi.Text = m_SiteMap.GetItemRealInfo(smi, 0);

            if (m_SiteMap.RealInfoCount > 1) {
                for (i = 1; i < m_SiteMap.RealInfoCount; i++) {
                    m_Lvi.SubItems.Add(m_SiteMap.GetItemRealInfo(smi, i));
                }
            }

            e.Item = m_Lvi;

            // Each row request also refreshes the commands that depend on the selection: Delete
            // and Edit need at least one selected row, Duplicate exactly one. This is skipped in
            // crawler mode, where EnableButtonsInCrawlerMode sets them.
            if (!panelForCrawler.Visible) {
                vis = listView.SelectedIndices.Count > 0;
                bool flag2 = listView.SelectedIndices.Count == 1;
                buttonDelete.Enabled = vis;
                toolStripDelete.Enabled = vis;
                toolStripShiftDel.Enabled = vis;
                buttonEdit.Enabled = vis;
                toolStripEditURL.Enabled = vis;
                toolStripDuplicate.Enabled = flag2;
                buttonDuplicate.Enabled = flag2;
            }
        }

        /// <summary>
        /// OnListViewColumnClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnListViewColumnClick(object sender, ColumnClickEventArgs e) {
            // Sorts the sitemap by the column and direction the list control keeps. The selection
            // is cleared because its indices would now point at other items.
            m_SiteMap.Sort(listView.SelectedColumn, listView.SortAscending);
            listView.SelectedIndices.Clear();
            listView.Invalidate();
        }

        /// <summary>
        /// OnListViewDoubleClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnListViewDoubleClick (object sender, EventArgs e) {
            OnClickEditURL(sender, e);
        }

        /// <summary>
        /// OnListColumnWidthChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnListColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // Passes the new width of the column to the sitemap.
            m_SiteMap.ColumnWidthChanged(e.ColumnIndex, listView.Columns[e.ColumnIndex].Width);
        }

        private void OnContectMenuClosing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // A menu builder's item sets the value on the selected rows.
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
                m_Modified = true;
            // Repaints so that values set from the menu show at once.
            listView.Invalidate();
        }
        #endregion

        #region Notify Menu

        /// <summary>
        /// OnClickRestoreWindow
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickRestoreWindow(object sender, EventArgs e) {
            // Brings the window back, which hides the tray icon, and stops the balloon and its
            // timer.
            Visible = true;
            timerPerformInfo.Enabled = false;
            m_NotifyTip.HideDialog();
        }

        /// <summary>
        /// OnClickStopCrawling
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickStopCrawling(object sender, EventArgs e) {
            // OnClickStartCrawling toggles the crawler, so both tray items call it and test
            // IsWorking to choose the direction.
            if (m_CrawlerForm.IsWorking) {
                m_CrawlerForm.OnClickStartCrawling(null, null);
            }
        }

        /// <summary>
        /// OnClickContinueCrawling
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickContinueCrawling(object sender, EventArgs e) {
            if (!m_CrawlerForm.IsWorking) {
                m_CrawlerForm.OnClickStartCrawling(null, null);
            }
        }
        #endregion

        #region ---MENU PROJECT ---

        private void OnClickCheckForUpdate(object sender, EventArgs e) {
            // Runs the updater program found through Globals.GetPath.
            Globals.DoShellCommand(Globals.GetPath("Updater.exe"));
        }

        private void OnClickRegistration(object sender, EventArgs e) {
            RegisterForm.ShowForm(this);
        }
        #endregion

        #region shortcuts

        /// <summary>
        /// OnClickExit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickExit(object sender, EventArgs e) {
            // Close goes through OnClosing, so unsaved changes are asked about there.
            Close();
        }
        /// <summary>
        /// При нажатие клавиши SHIFT-Delete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickShiftDelete(object sender, EventArgs e) {
            // Same run-based removal as OnClickDelete, without the confirmation question. It acts
            // only when setting CSD is on.
            int num = 0;
            int[] numArray = null;
            int item = 0;
            int index = 0;
            int top = 0;
            if (!Settings.GetBool("CSD")) {
                return;
            }
            numArray = new int[listView.SelectedIndices.Count];
            listView.SelectedIndices.CopyTo(numArray, 0);
            item = numArray[0];
            index = 1;
            top = listView.TopItem.Index;
            for (num = 0; num < (numArray.Length - 1); num++) {
                if (numArray[num] == (numArray[num + 1] - 1)) {
                    index++;
                } else {
                    m_SiteMap.RemoveRange(item, index);
                    item += (numArray[num + 1] - numArray[num]) - 1;
                    index = 1;
                }
            }
            m_SiteMap.RemoveRange(item, index);
            listView.VirtualListSize = m_SiteMap.Count;
            groupBox.Text = string.Format(LangDic.GetText("str_UrlsCount"), m_SiteMap.ItemCount);
            listView.SelectedIndices.Clear();
            if (m_SiteMap.Count == 0) {
                return;
            }
            if (top >= m_SiteMap.Count) {
                top = m_SiteMap.Count - 1;
            }
            listView.EnsureVisible(top);
            m_Modified = true;
        }

        /// <summary>
        /// OnClickMinimizeToTray
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickMinimizeToTray(object sender, EventArgs e) {
            // Hiding the window makes the tray icon appear through OnFormVisibleChanged.
            Visible = false;
        }

        /// <summary>
        /// OnClickCloseCrawler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickCloseCrawler(object sender, EventArgs e) {
            // Uses the same toggle as the crawler button, so a working crawler keeps the panel
            // open.
            OnClickCrawler(null, null);
        }
        #endregion

        #region Notify icon

        /// <summary>
        /// OnMouseDoubleClickNotifyIcon
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseDoubleClickNotifyIcon(object sender, MouseEventArgs e) {
            // Restores the window, resets the tick count and removes the balloon.
            Visible = true;
            m_TickCount = 0;
            timerPerformInfo.Enabled = false;
            m_NotifyTip.HideDialog();
        }

        /// <summary>
        /// OnClickDoNotHideStatus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickDoNotHideStatus(object sender, EventArgs e) {

            // Toggles the pinned balloon. Pinning shows it, starts the timer and stops counting;
            // unpinning hides it and lets counting resume.
            if (toolStripMenuItemDontHideStatus.Checked) {
                toolStripMenuItemDontHideStatus.Checked = false;
                m_AddTick = true;
                m_NotifyTip.HideDialog();
            } else {
                timerPerformInfo.Enabled = true;
                toolStripMenuItemDontHideStatus.Checked = true;
                m_AddTick = false;
                m_NotifyTip.ShowDialog();
            }
        }
        #endregion

        #region ---MENU HELP ---

        /// <summary>
        /// OnClickOnLineHelp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickOnLineHelp(object sender, EventArgs e) {
            string helpUrl = null;
            // The help address includes the language extension, so the page opens in the UI
            // language.
            helpUrl = "http://www.docs-portal.example/"+LangDic.LanguageExt
                + "/online-documentation.html?&utm_nooverride=1";
            Globals.DoShellCommand(helpUrl);
            return;
        }
        #endregion
        #region keydount

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnKeyDown(object sender, KeyEventArgs e) {
            // Ctrl+A in the list selects every row of the virtual list. BeginUpdate and EndUpdate
            // keep the list from repainting once per added index.
            if (e.Control && e.KeyCode == Keys.A) {
                if ((listView.Items.Count != 0) && (listView.Items[0] != null)) {
                    // Ctrl+A selects every row: under Mono, a Shift+End sent after selecting row 0
                    // in code selects the last row alone.
                    listView.BeginUpdate();
                    for (int i = 0; i < listView.VirtualListSize; i++)
                        listView.SelectedIndices.Add(i);
                    listView.EndUpdate();
                }
            }
        }
        #endregion
        #region ToolButtons
        /// <summary>
        /// OnClickImportHTMLSitemap
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickImportHTMLSitemap(object sender, EventArgs e) {
            // The import dialog adds the items itself. On OK this method only marks the project as
            // changed and updates the count in the box title.
            ImportHTMLSitemap importHTMLSitemap = null;

            importHTMLSitemap = new ImportHTMLSitemap();
            if (importHTMLSitemap.ShowDialog() != DialogResult.OK) {
                return;
            }
            importHTMLSitemap.Close();
            m_Modified = true;
            groupBox.Text = string.Format(LangDic.GetText("str_UrlsCount"), m_SiteMap.ItemCount);
        }

        /// <summary>
        /// OnClickImportRSS
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickImportRSS(object sender, EventArgs e) {
            // Same pattern as the HTML sitemap import: the dialog adds the items.
            ImportRSSToSitemap importRSS = null;

            importRSS = new ImportRSSToSitemap();
            if (importRSS.ShowDialog() != DialogResult.OK) {
                return;
            }
            importRSS.Close();
            m_Modified = true;
            groupBox.Text = string.Format(LangDic.GetText("str_UrlsCount"), m_SiteMap.ItemCount);
        }

        /// <summary>
        /// OnClickImportCSV
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickImportCSV(object sender, EventArgs e) {
            // Same pattern as the HTML sitemap import: the dialog adds the items.
            ImportCSVToSitemap importCSV = null;

            importCSV = new ImportCSVToSitemap();
            if (importCSV.ShowDialog() != DialogResult.OK) {
                return;
            }
            importCSV.Close();
            m_Modified = true;
            groupBox.Text = string.Format(LangDic.GetText("str_UrlsCount"), m_SiteMap.ItemCount);
        }
        /// <summary>
        ///  OnClickCreateLocalSitemap 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickCreateLocalSitemap(object sender, EventArgs e) {
            int num = m_SiteMap.ItemCount;
            m_CreateLocalSitemapDialog.ShowDialog();
            // As for the generated URLs, the project is changed when the dialog added items.
            if (num != m_SiteMap.ItemCount)
                m_Modified = true;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickCreateFTPSitemap(object sender, EventArgs e) {
            int num = m_SiteMap.ItemCount;
            m_CreateFtpSitemapDialog.ShowDialog();
            // As for the generated URLs, the project is changed when the dialog added items.
            if (num != m_SiteMap.ItemCount)
                m_Modified = true;
        }
        #endregion

        #region Open, load and close

        /// <summary>
        /// OnFormLoad
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFormLoad(object sender, EventArgs e) {
            // A project or sitemap given on the command line opens as if chosen in the open dialog.
            if (!string.IsNullOrEmpty(m_ShellOpenFileName)) {
                OpenFile(m_ShellOpenFileName);
            }
            // The protection check runs after any file given on the command line has been opened.
            Protection.CheckBlocked();
        }

        /// <summary>
        /// OnClosing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClosing(object sender, FormClosingEventArgs e) {
            // Closing is cancelled when the user cancels the prompt. Settings are saved only once
            // the window is sure to close.
            if (m_Modified) {
                DialogResult res = SaveMessageBox();
                if (res == DialogResult.Cancel) {
                    e.Cancel = true;
                    return;
                }
                if (res == DialogResult.Yes) {
                    OnClickSave(null, null);
                    // A cancelled Save As keeps the window open, as for a new project.
                    if (m_Modified) {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            SaveSettings();
        }

        /// <summary>
        /// toolStripOpenFile_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickOpenFileProject(object sender, EventArgs e) {
            if (openFileDialog.ShowDialog() != DialogResult.OK) {
                return;
            }
            // OpenFile tells projects from sitemaps by extension.
            OpenFile(openFileDialog.FileName);
        }

        /// <summary>
        /// A file of the recent documents menu; one that is gone leaves the list.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickRecentList(object sender, EventArgs e) {
            // The menu entry's text is the full path of the file.
            string filename = ((ToolStripItem)sender).Text;
            if (!File.Exists(filename)) {
                m_RecentFileList.RemoveFile(filename);
                MsgBox.Show(LangDic.GetText("str_TheFile") + filename + LangDic.GetText("str_FileNotFound"), "BrareDor", 0, 1);
                return;
            }
            OpenFile(filename);
        }

        /// <summary>
        /// Opens a .smwp project, or an XML or GZip sitemap or sitemap index as a new project of the
        /// type the user confirms. Unsaved changes are asked about first.
        /// </summary>
        /// <param name="filename">имя файла</param>
        protected void OpenFile(string filename) {
            XmlDocument xmlDoc = null;
            // Kept so that afterwards it can tell whether a new project replaced the old one.
            SiteMap before = m_SiteMap;
            string extension = Path.GetExtension(filename).ToLower();

            // Same save prompt as for a new project. A save that did not happen stops the open.
            if (m_Modified) {
                DialogResult res = SaveMessageBox();
                if (res == DialogResult.Cancel) {
                    return;
                }
                if (res == DialogResult.Yes) {
                    OnClickSave(null, null);
                    if (m_Modified)
                        return;
                }
            }

            // .smwp files go to OpenProject, which does its own list and dialog setup.
            if (extension == ".smwp") {
                OpenProject(filename);
                return;
            }

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            // Every other file is read as XML and decompressed first if it is .gz.
            LoadSitemapFile(xmlDoc, filename);

            // A sitemap index takes its type from its first listed file. A plain sitemap has its
            // type proposed and is loaded into the new project once the type is confirmed.
            if (xmlDoc.GetElementsByTagName("sitemapindex").Count != 0) {
                OpenIndexFile(xmlDoc, filename, true);
            } else if (InitProjectForSitemap(xmlDoc)) {
                m_SiteMap.LoadSitemapXml(xmlDoc, true);
                SetProjectName(null);
            }
            // Nothing was opened when the type was not confirmed.
            if (m_SiteMap == before) {
                return;
            }
            // The crawler, HTML dialog and list are reset for the new project, which is marked as
            // changed because it came from a sitemap rather than a project file.
            m_CrawlerForm.ResetCrawler();
            m_CrawlerForm.LoadStartSettings();
            m_GenerateHTMLSitemapForm.HTMLTabControl.SelectedIndex = 0;
            groupBox.Text = string.Format(LangDic.GetText("str_UrlsCount"), m_SiteMap.ItemCount);
            listView.VirtualListSize = m_SiteMap.ItemCount;
            m_Modified = true;
        }

        /// <summary>
        /// Reads a project in the layout SaveProject writes: the header, the project settings, the
        /// items, the crawler's three URL tables and the type's own trailing data.
        /// </summary>
        /// <param name="filename">имя файла</param>
        protected void OpenProject(string filename) {
            BinaryReader br = null;
            LoadSaveForm lsf = null;
            Hashtable table = null;
            DataKey dataKey = null;
            SiteMapFactory smf = null;
            uint len, count;
            int tableCount, i;

            try {
                // The reader owns the file stream, so closing the reader in finally closes both.
                br = new BinaryReader(new FileStream(filename, FileMode.Open, FileAccess.Read));
                // The same four header fields SaveProject writes, in the same order.
                if (br.ReadUInt32() != 1347898707) {
                    // A wrong first value is reported together with the file name. smf is still
                    // null at this point, so the current project stays as it was.
                    throw new Exception(Path.GetFileName(filename));
                }
                // The data version is read and not checked.
                br.ReadUInt32();
                len = br.ReadUInt32();
                // An unknown type ID opens as the general type, through GetSitemapTypeByID's
                // fallback to 0.
                smf = m_SiteMapFactories[GetSitemapTypeByID(br.ReadString())];

                if (m_SiteMap != null) {
                    m_SiteMap.Factory.PostInit(toolStrip, toolStripTools);
                }
                // The list shows no rows while the items load, since the progress form lets it
                // repaint from the new, still empty sitemap.
                listView.VirtualListSize = 0;
                m_SiteMap = smf.InitSiteMap();
                smf.PreInit(toolStrip, toolStripTools);

                dataKey = new DataKey();
                // The keys are read in the order SaveProject wrote them: settings first, then len
                // items.
                dataKey.Load(br, true);
                m_SiteMap.LoadProjectSettings(dataKey);

                lsf = new LoadSaveForm((int)len, this, LangDic.GetText("str_LoadProgress"));
                Application.DoEvents();
                for (count = 0; count < len; count++) {
                    dataKey = new DataKey();
                    dataKey.Load(br, true);
                    m_SiteMap.LoadItem(dataKey);
                    lsf.CurrentIndex = (int)count;
                    Application.DoEvents();
                }

                // The unchecked and checked tables hold a depth per URL, the error table an
                // ErrorValues.
                table = m_SiteMap.UncheckedUrlColl;
                for (tableCount = br.ReadInt32(), i = 0; i < tableCount; i++) {
                    table[br.ReadString()] = br.ReadInt32();
                }
                table = m_SiteMap.CheckedUrlColl;
                for (tableCount = br.ReadInt32(), i = 0; i < tableCount; i++) {
                    table[br.ReadString()] = br.ReadInt32();
                }
                table = m_SiteMap.ErrorsUrlColl;
                for (tableCount = br.ReadInt32(), i = 0; i < tableCount; i++) {
                    string url = br.ReadString();
                    string desc = br.ReadString();
                    table[url] = new SiteMap.ErrorValues(desc, br.ReadInt32());
                }
                m_SiteMap.PostLoadItems(br);
            } catch (Exception exp) {
                MsgBox.Show(LangDic.GetText("str_FileCantOpen") + exp.Message, "BrareDor", 0, 1, this);
                // A failure before the type was read keeps the old project. A later failure falls
                // through and shows the new project with whatever was read before the error.
                if (smf == null) {
                    return;
                }
            } finally {
                // The reader and the progress dialog are closed on every path, failure included.
                if (br != null)
                    br.Close();
                if (lsf != null)
                    lsf.CloseDialog = true;
            }

            // Same setup sequence as the other open paths. A project opened from its file starts
            // unchanged and named after that file.
            InitListView();
            InitTabControl();
            InitializeProjectSettings();
            EnableButtons(true);
            SetProjectName(filename);
            m_CrawlerForm.ResetCrawler();
            m_CrawlerForm.LoadStartSettings();
            m_GenerateHTMLSitemapForm.HTMLTabControl.SelectedIndex = 0;
            groupBox.Text = string.Format(LangDic.GetText("str_UrlsCount"), m_SiteMap.ItemCount);
            listView.VirtualListSize = m_SiteMap.ItemCount;
            m_Modified = false;
        }

        /// <summary>
        /// Project ▸ Import project settings: another project's settings, the groups chosen in
        /// ImportSettingsForm, into this project.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickImportProjectSettings(object sender, EventArgs e) {
            // Reads only the header and the settings key of another project file. Its items and
            // tables are not read.
            DataKey dataKey = new DataKey();
            impotrProjectSettingsDialog.Title = LangDic.GetText("toolStripImprtProjectSettings");
            impotrProjectSettingsDialog.Filter = openFileDialog.Filter;
            if (impotrProjectSettingsDialog.ShowDialog() != DialogResult.OK) {
                return;
            }
            try {
                using (BinaryReader br = new BinaryReader(new FileStream(impotrProjectSettingsDialog.FileName, FileMode.Open, FileAccess.Read))) {
                    if (br.ReadUInt32() != 1347898707) {
                        throw new Exception(Path.GetFileName(impotrProjectSettingsDialog.FileName));
                    }
                    // Skips the data version, item count and type ID to reach the settings key.
                    br.ReadUInt32();
                    br.ReadUInt32();
                    br.ReadString();
                    dataKey.Load(br, true);
                }
            } catch (Exception exp) {
                MsgBox.Show(LangDic.GetText("str_FileCantOpen") + exp.Message, "BrareDor", 0, 1, this);
                return;
            }
            if (m_ImportSettingsForm.ShowDialog() != DialogResult.OK) {
                return;
            }
            // Only the groups checked in the dialog stay in the key; the others are removed before
            // the settings are applied.
            m_ImportSettingsForm.RemoveUnchecked(dataKey);
            m_SiteMap.LoadProjectSettings(dataKey);
            // InitListView rebuilds the column checklist, which InitializeProjectSettings then
            // fills from the new settings.
            InitListView();
            InitializeProjectSettings();
            m_Modified = true;
        }

        /// <summary>
        /// Generate XML sitemap: the project's sitemap files into its export folder.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickGenerateSitemapXml(object sender, EventArgs e) {
            StringCollection files = null;
            // An empty project writes no files.
            if (m_SiteMap.ItemCount == 0) {
                MsgBox.Show(LangDic.GetText("str_NoExportItems"), "BrareDor", 0, 1);
                return;
            }
            // Without an export folder the project settings open on the page that holds it, as
            // for the upload.
            if (String.IsNullOrEmpty(m_SiteMap.ExportDirectory)) {
                if (MsgBox.Show(LangDic.GetText("str_SetExportDir"), "BrareDor", 0, 1) == DialogResult.OK) {
                    m_ProjectSettingsForm.SitemapSettingsTabControl.SelectedIndex = 0;
                    m_ProjectSettingsForm.GeneralTab.SelectedIndex = 1;
                    m_ProjectSettingsForm.ShowDialog();
                }
                return;
            }
            try {
                // GenerateSitemapXml returns the names of the files written, and their count goes
                // into the message. A write error is shown to the user and not rethrown.
                files = m_SiteMap.GenerateSitemapXml();
            } catch (Exception exp) {
                MsgBox.Show(LangDic.GetText("str_FileCantSave") + exp.Message, "BrareDor", 0, 1, this);
                return;
            }
            MsgBox.Show(string.Format(LangDic.GetText("str_SitemapGenerated"), files.Count, m_SiteMap.ExportDirectory), "BrareDor", 0, 1);
        }

        /// <summary>
        /// Generate HTML sitemap
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickGenarateHTMLSitemap(object sender, EventArgs e) {
            m_GenerateHTMLSitemapForm.ShowDialog();
        }

        /// <summary>
        /// The list's context menu is the clicked column's, built by the sitemap's menu builder for
        /// that column; with no row selected there is nothing to edit.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnContextMenuOpening(object sender, CancelEventArgs e) {
            // x is the mouse position in the list's client coordinates at the moment the menu
            // opens.
            int x = listView.PointToClient(Control.MousePosition).X;
            int column = -1;
            int left = 0;

            contextMenuStrip.Items.Clear();
            // The menu is rebuilt on each opening; without a project or a selected row it does not
            // open.
            if (m_SiteMap == null || listView.SelectedIndices.Count == 0) {
                e.Cancel = true;
                return;
            }
            // The column under the mouse, in the order the columns are shown.
            foreach (ColumnHeader header in listView.Columns) {
                // Column widths are added up in collection order to find the column under x.
                // Example: widths 300, 100 and 80 with x = 350 give column 1, since 300 <= 350 <
                // 400.
                if (x >= left && x < left + header.Width) {
                    column = header.Index;
                }
                left += header.Width;
            }
            if (column < 0) {
                e.Cancel = true;
                return;
            }
            // BuildMenu fills contextMenuStrip for that column, and the menu is cancelled when it
            // added nothing.
            m_SiteMap.BuildMenu(column);
            e.Cancel = contextMenuStrip.Items.Count == 0;
        }
        #endregion

        private void OnDropDownOpenedToolStripItems(object sender, EventArgs e) {
            // Repaints the form when one of these menus opens or closes.
            Invalidate();
        }

        private void OnDropDownClosedToolStripItems(object sender, EventArgs e) {
            Invalidate();
        }

        #region overriding
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            // When disposing, the components are released first and base.Dispose runs in finally
            // even if that throws. A finalizer call goes straight to base.Dispose(false).
            if (disposing) {
                try {
                    this.DisposeComponents();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
        #endregion
    }
    #endregion
}
