/*
 * Adds images to the items of the open sitemap project by loading each item's page on worker
 * threads and reading its <img> tags. Start processes every item, while the missing-images button
 * processes only items that have no images yet; both skip pages that the include and exclude
 * filters leave out. The click starts the first crawler, and each crawler starts one more for each
 * page it takes, until the chosen count is reached. Crawlers share a lock-guarded item index,
 * thread slots and count. Each crawler's end is passed to the form's thread, and the last one to
 * end restores the controls.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace BrareDor
{
	public partial class AddingImageToSitemapForm : Form
	{
		/// <summary>
		/// Twenty slots, one for each row that InitCrawlerListView adds and matching the crawler
		/// count's maximum of 20. Slot i is shown in list row i. The field is static, so all
		/// instances of the form share it.
		/// </summary>
		protected static Thread[] s_Threads = new Thread[20];
		/// <summary>
		/// Static stop request, checked by each crawler before it takes the next item and between
		/// the images of a page. A request already under way is not interrupted.
		/// </summary>
		protected static bool s_UserStop = false;
		/// <summary>
		/// Index of the next project item to hand out. It is read and advanced only under m_Lock,
		/// so each item goes to exactly one crawler.
		/// </summary>
		protected static int s_CurrentIndexdIndex = 0;
		/// <summary>
		/// Number of crawlers started and not yet ended. It goes up in StartNewThread and down in
		/// EndThreads, both under m_Lock.
		/// </summary>
		protected int m_CurCrawlersCount;
		protected int m_MaxCrawlersCount;
		/// <summary>
		/// Guards the item index, the thread slots, the crawler count, the project's image URL
		/// collection and the image lists of each item.
		/// </summary>
		protected object m_Lock;
		/// <summary>
		/// Pages processed in this run, incremented with Interlocked because crawlers finish pages
		/// at the same time.
		/// </summary>
		protected static int s_RealIndexedCount = 0;
		/// <summary>
		/// True when only items that have no images are processed; set by whichever button started
		/// the run.
		/// </summary>
		protected bool m_CollectMissingImages;
		/// <summary>
		/// Matches each tag from "&lt;img" to the first "&gt;", in any letter case. The whole match
		/// is passed on as the tag text.
		/// </summary>
		protected static Regex s_ImageTagRegex = new Regex("<img([^>]*)>", RegexOptions.IgnoreCase);
		protected Regex m_ExcludeRegex;
		protected Regex m_IncludeRegex;
		protected Hashtable m_CheckedUrlColl;
		private ES.Controls.CustomSitemapPanel customSitemapPanel;
		private GroupBox groupBoxCrawlerReport;
		private ES.Controls.DoubleBufferListView listViewCrawlers;
		private Label labelCrawlersCount;
		private NumericUpDown numericUpDownCrawlersCount;
		private ES.Controls.FadeButton buttonClose;
		private ES.Controls.FadeButton buttonStart;
		private ColumnHeader columnNumbers;
		private ColumnHeader columnUrls;
		private GroupBox groupBoxImageFiltres;
		private CheckBox checkBoxUseIncludeRegEx;
		private Label labelImageExclude;
		private Label labelImageInclude;
		private ES.Controls.CustomTextBox textBoxImageExclude;
		private ES.Controls.CustomTextBox textBoxImageInclude;
		private CheckBox checkBoxUseExcludeRegex;
		private ES.Controls.GradientToolTip toolTip;
		private ES.Controls.FadeButton buttonPreviewFiltredUrls;
		private Label labelItemsCount;
		private Label labelCrawledItemsCount;
		private System.Windows.Forms.Timer timer;
		private ES.Controls.FadeButton buttonGetMissingImages;
		private Label labelPreviewUrlsNumbers;
		private NumericUpDown numericUpDownPreviewUrlsNumber;
		private GroupBox groupBoxPreview;
		private System.ComponentModel.IContainer components;

		public
		AddingImageToSitemapForm()
		{
			// Set only after every step succeeds. If any step throws, the finally block disposes
			// the form before the exception leaves the constructor.
			bool initialized = false;
			try
			{
				InitializeComponent();
				// InitializeComponent sets the crawler count control to 5 before it attaches the
				// ValueChanged handler. The handler does not run for that value, so the same
				// default is set here.
				m_MaxCrawlersCount = 5;
				m_Lock = new object();
				m_CheckedUrlColl = new Hashtable();
				m_CollectMissingImages = false;
				InitCrawlerListView();
				//********************
				//Applying language
				//********************
				
				BELVOVEX.NET.LangDic.ApplyLanguage(this, toolTip);
				buttonStart.Text = BELVOVEX.NET.LangDic.GetText("str_Start");
				columnUrls.Text = BELVOVEX.NET.LangDic.GetText("column_now_crawling");
				columnNumbers.Text = BELVOVEX.NET.LangDic.GetText("column_crawlers");
				labelImageInclude.Text = BELVOVEX.NET.LangDic.GetText("tabPageInclude");
				labelImageExclude.Text = BELVOVEX.NET.LangDic.GetText("str_Exclude");
				checkBoxUseIncludeRegEx.Text = BELVOVEX.NET.LangDic.GetText("str_UseAsRegex");
				checkBoxUseExcludeRegex.Text = BELVOVEX.NET.LangDic.GetText("str_UseAsRegex");
				toolTip.ToolTipTitle = BELVOVEX.NET.LangDic.GetText("str_Note");
				customSitemapPanel.TitleText = BELVOVEX.NET.LangDic.GetText("str_PreviewMissedUrls");
				customSitemapPanel.TitleText = BELVOVEX.NET.LangDic.GetText("str_AddImageToSitemap");
				toolTip.SetToolTip(this.buttonGetMissingImages, BELVOVEX.NET.LangDic.GetText("str_GetMissingToolTip"));
				toolTip.SetToolTip(this.buttonStart, BELVOVEX.NET.LangDic.GetText("str_StartGettingMissImages"));
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Starts one crawler if fewer than m_MaxCrawlersCount are running. It puts the thread in
		/// the first free slot before starting it, all under the lock, so the new thread always
		/// finds itself in s_Threads.
		/// </summary>
		protected void StartNewThread()
		{
			Thread newThread = null;

			Monitor.Enter(m_Lock);
			try
			{
				if (m_CurCrawlersCount < m_MaxCrawlersCount)
				{
					m_CurCrawlersCount++;

					newThread = new Thread(CrawlingProcess);
					newThread.Priority = ThreadPriority.AboveNormal;
					for (int i = 0; i < s_Threads.Length; i++)
					{
						if (s_Threads[i] == null)
						{
							s_Threads[i] = newThread;
							break;
						}
					}
					newThread.Start();
				}
			}
			finally
			{
				Monitor.Exit(m_Lock);
			}
		}

		/// <summary>
		/// A crawler's thread body. It takes the project's items one by one in list order, skips
		/// the pages the filters leave out (the same rule PreviewFiltredUrls shows) and, when
		/// collecting missing images, the items that already have images. For each page taken it
		/// starts one more crawler up to the limit, loads the page and adds its images.
		/// </summary>
		protected void CrawlingProcess()
		{
			// The slot gives the list row to update. It is -1 if no free slot was found, and then
			// no row is written.
			int slot = Array.IndexOf(s_Threads, Thread.CurrentThread);
			// Both filter texts are read once, when the crawler starts. During a run
			// ResetStates(false) disables these boxes.
			bool includeEmpty = String.IsNullOrEmpty(textBoxImageInclude.Text);
			bool excludeEmpty = String.IsNullOrEmpty(textBoxImageExclude.Text);
			try
			{
				while (!s_UserStop)
				{
					SitemapItemImage item = null;
					lock (m_Lock)
					{
						// All items have been handed out, so this crawler ends; its finally block
						// still runs.
						if (s_CurrentIndexdIndex >= SiteMap.This.ItemCount)
						{
							break;
						}
						item = SiteMap.This.GetItem(s_CurrentIndexdIndex++) as SitemapItemImage;
					}
					if (m_CollectMissingImages && item.ImageLoc.Count != 0)
					{
						continue;
					}
					if ((!includeEmpty && !CheckFilter(item.Url, textBoxImageInclude.Text, checkBoxUseIncludeRegEx.Checked, true))
						|| (!excludeEmpty && CheckFilter(item.Url, textBoxImageExclude.Text, checkBoxUseExcludeRegex.Checked, false)))
					{
						continue;
					}
					// Raises the crawler count by one per page taken until the limit is reached.
					// For example, with a limit of 5, the first crawler's first page starts a
					// second crawler. After four pages have been taken in total, five are running
					// and later calls do nothing.
					StartNewThread();
					if (slot >= 0)
					{
						OnFormThread(delegate { listViewCrawlers.Items[slot].SubItems[1].Text = item.Url; });
					}
					try
					{
						AddImagesOfPage(item);
					}
					catch (Exception)
					{
						// A page that cannot be loaded keeps its images; the crawl goes on.
					}
					// Counts pages that failed as well, since the catch above lets the loop go on.
					Interlocked.Increment(ref s_RealIndexedCount);
					OnFormThread(UpdateInfo);
				}
			}
			finally
			{
				Thread thread = Thread.CurrentThread;
				// The thread is captured here because EndThreads runs later on the form's thread,
				// where Thread.CurrentThread is a different thread.
				OnFormThread(delegate { EndThreads(thread); });
			}
		}

		/// <summary>
		/// Runs a change of the form's controls on the form's thread, as CrawlerForm does; before
		/// the form has a handle it runs on the calling thread.
		/// </summary>
		private void OnFormThread(MethodInvoker update)
		{
			// BeginInvoke queues the change and returns at once, so a crawler never waits for the
			// form's thread.
			if (IsHandleCreated && InvokeRequired)
			{
				BeginInvoke(update);
				return;
			}
			update();
		}

		/// <summary>
		/// Loads the item's page and adds each &lt;img&gt; that passes the project's image rules,
		/// as SitemapImage.CreateCheckedItem does for crawled pages: an image already in the
		/// project is not added again, the alt text is the caption and the title the title, and
		/// the project defaults fill what the tag leaves empty.
		/// </summary>
		private void AddImagesOfPage(SitemapItemImage item)
		{
			SitemapImage sitemap = SiteMap.This as SitemapImage;
			HttpWebRequest request = WebRequest.Create(item.Url) as HttpWebRequest;
			request.UserAgent = SiteMap.This.UserAgent;
			request.Headers.Add("Accept-Encoding", "gzip");
			string content = null;
			using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
			{
				content = SiteMap.This.GetHTML(response);
			}
			MatchCollection matches = s_ImageTagRegex.Matches(content);
			for (int i = 0; i < matches.Count && !s_UserStop; i++)
			{
				// Groups[0] is the whole matched tag. The page content and URL are passed along
				// with it.
				ImageInfoClass info = new ImageInfoClass(matches[i].Groups[0].Value, content, item.Url,
					sitemap.UseImageSizeRange, sitemap.UseImageWidthHeight, sitemap.IncludeInternalImages,
					sitemap.ImageInclude, sitemap.UseImageIncludeRegex, sitemap.ImageExclude, sitemap.UseImageExcludeRegex);
				if (String.IsNullOrEmpty(info.Scr))
				{
					continue;
				}
				// The image URL is checked and recorded in one locked step, so two crawlers that
				// meet the same image add it only once. It is recorded before the checks below, so
				// an image rejected once is not examined again on other pages.
				lock (m_Lock)
				{
					if (sitemap.ImagesUrlsCollection.Contains(info.Scr))
					{
						continue;
					}
					sitemap.ImagesUrlsCollection.Add(info.Scr, null);
				}
				if (!sitemap.CheckExtension(info.Extension) || !sitemap.CheckAlt(info.Alt, info.Title)
					|| !sitemap.CheckAlign(info.Align) || !sitemap.CheckClass(info.Class)
					|| !sitemap.CheckId(info.Id) || !sitemap.CheckStyle(info.Style)
					|| !sitemap.CheckWidthHeight(info.Width, info.Height) || !sitemap.CheckSize(info.Size))
				{
					continue;
				}
				// The five lists grow together, so index i in each list describes the same image.
				lock (m_Lock)
				{
					item.ImageLoc.Add(info.Scr);
					item.ImageCaption.Add(String.IsNullOrEmpty(info.Alt) ? sitemap.ImageCaption : info.Alt);
					item.ImageGeoLocation.Add(sitemap.ImageGeoLocation);
					item.ImageTitle.Add(String.IsNullOrEmpty(info.Title) ? sitemap.ImageTitle : info.Title);
					item.ImageLicense.Add(sitemap.ImageLicense);
				}
				// The main window's changed flag, so closing asks to save the added images.
				MainForm.Modified = true;
			}
		}

		/// <summary>
		/// Only raises the stop request and disables the button of the running mode, so it cannot
		/// be pressed again. The crawlers end on their own, and the last one calls
		/// ResetStates(true), which enables the buttons again.
		/// </summary>
		protected bool StopThreads()
		{
			if (m_CurCrawlersCount == 0 || s_UserStop == true)
			{
				return true;
			}
			if (m_CollectMissingImages)
			{
				buttonGetMissingImages.Enabled = false;
			}
			else
			{
				buttonStart.Enabled = false;
			}
			s_UserStop = true;
			SiteMap.UserStop = false;

			return true;
		}


		/// <summary>
		/// Runs on the form's thread. It frees the ending thread's slot and clears its row, so a
		/// later StartNewThread can reuse the slot.
		/// </summary>
		protected void EndThreads(Thread thread)
		{
			Monitor.Enter(m_Lock);
			try
			{
				for (int i = 0; i < s_Threads.Length; i++)
				{
					if (s_Threads[i] != null
						&&
						s_Threads[i].Equals(thread))
					{
						listViewCrawlers.Items[i].SubItems[1].Text = string.Empty;
						s_Threads[i] = null;
						m_CurCrawlersCount--;
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(m_Lock);
			}
			if (m_CurCrawlersCount <= 0)
			{
				ResetStates(true);
			}
		}

		/// <summary>
		/// The value true means idle, false means running. While running, only the button of the
		/// current mode stays enabled, and it reads as Stop; the filter controls, the preview and
		/// Close are disabled. The crawler count control stays enabled, so the limit can change
		/// during a run.
		/// </summary>
		protected void ResetStates(bool value)
		{
			if (m_CollectMissingImages)
			{
				buttonStart.Enabled = false;
				buttonGetMissingImages.Enabled = true;
				if (value)
				{
				
					buttonGetMissingImages.Text = BELVOVEX.NET.LangDic.GetText("buttonGetMissingImages");
				}
				else
				{
					buttonGetMissingImages.Text = BELVOVEX.NET.LangDic.GetText("buttonStop");
				}

			}
			else
			{
				buttonStart.Enabled = true;
				buttonGetMissingImages.Enabled = false;
				if (value)
				{
					buttonStart.Text = BELVOVEX.NET.LangDic.GetText("str_Start");
				}
				else
				{
					buttonStart.Text = BELVOVEX.NET.LangDic.GetText("buttonStop");
				}
			}
			if (value)
			{
				buttonStart.Enabled = true;
				buttonGetMissingImages.Enabled = true;
			}
			textBoxImageExclude.Enabled = value;
			textBoxImageInclude.Enabled = value;
			checkBoxUseExcludeRegex.Enabled = value;
			checkBoxUseIncludeRegEx.Enabled = value;
			buttonPreviewFiltredUrls.Enabled = value;
			buttonClose.Enabled = value;
			numericUpDownPreviewUrlsNumber.Enabled = value;
		}

		/// <summary>
		/// Adds one row per thread slot; the second column shows the URL that crawler is loading.
		/// </summary>
		protected void InitCrawlerListView()
		{
			listViewCrawlers.Items.Clear();
			
			for ( int i = 0; i < 20; i++ )
			{
				listViewCrawlers.Items.Add((i + 1).ToString()).SubItems.Add("");
			}
		}

		protected void UpdateInfo()
		{
			// Shows the processed count, but only while it does not exceed the project's item
			// count.
			if (s_RealIndexedCount <= SiteMap.This.ItemCount)
			{
				int _itemIndex = s_RealIndexedCount;
				this.labelCrawledItemsCount.Text = BELVOVEX.NET.LangDic.GetText("labelCrawledItemsCount")+" "+ _itemIndex.ToString();
			}
		}

		protected bool CheckFilter(string url, string filter, bool @checked, bool isInclude)
		{
			if (!@checked)
			{
				string[] filterColl = filter.Split(',');
				for (int i = 0; i < filterColl.Length; i++)
				{
					// An empty entry, such as from a trailing comma, trims to "" and is skipped.
					if (filterColl[i].Trim().Length > 0 && url.Contains(filterColl[i].Trim()))
					{
						return true;
					}
				}
				return false;
			}
			else if (isInclude)
			{
				return m_IncludeRegex.IsMatch(url);
			}
			return m_ExcludeRegex.IsMatch(url);
		}

		protected bool IsWorking
		{
			get
			{
				return m_CurCrawlersCount != 0;
			}
		}

		/// <summary>
		/// Builds and lays out the form's controls, sets the crawler count range to 1–20 and the
		/// preview count to 1–1000, and attaches the event handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.customSitemapPanel = new ES.Controls.CustomSitemapPanel();
			this.groupBoxImageFiltres = new System.Windows.Forms.GroupBox();
			this.groupBoxPreview = new System.Windows.Forms.GroupBox();
			this.labelPreviewUrlsNumbers = new System.Windows.Forms.Label();
			this.numericUpDownPreviewUrlsNumber = new System.Windows.Forms.NumericUpDown();
			this.checkBoxUseExcludeRegex = new System.Windows.Forms.CheckBox();
			this.buttonPreviewFiltredUrls = new ES.Controls.FadeButton();
			this.checkBoxUseIncludeRegEx = new System.Windows.Forms.CheckBox();
			this.labelImageExclude = new System.Windows.Forms.Label();
			this.labelImageInclude = new System.Windows.Forms.Label();
			this.textBoxImageExclude = new ES.Controls.CustomTextBox();
			this.textBoxImageInclude = new ES.Controls.CustomTextBox();
			this.buttonClose = new ES.Controls.FadeButton();
			this.buttonGetMissingImages = new ES.Controls.FadeButton();
			this.buttonStart = new ES.Controls.FadeButton();
			this.groupBoxCrawlerReport = new System.Windows.Forms.GroupBox();
			this.labelCrawledItemsCount = new System.Windows.Forms.Label();
			this.labelItemsCount = new System.Windows.Forms.Label();
			this.labelCrawlersCount = new System.Windows.Forms.Label();
			this.numericUpDownCrawlersCount = new System.Windows.Forms.NumericUpDown();
			this.listViewCrawlers = new ES.Controls.DoubleBufferListView();
			this.columnNumbers = new System.Windows.Forms.ColumnHeader();
			this.columnUrls = new System.Windows.Forms.ColumnHeader();
			this.toolTip = new ES.Controls.GradientToolTip();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.customSitemapPanel.SuspendLayout();
			this.groupBoxImageFiltres.SuspendLayout();
			this.groupBoxPreview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPreviewUrlsNumber)).BeginInit();
			this.groupBoxCrawlerReport.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCrawlersCount)).BeginInit();
			this.SuspendLayout();
			// 
			// customSitemapPanel
			// 
			this.customSitemapPanel.Controls.Add(this.groupBoxImageFiltres);
			this.customSitemapPanel.Controls.Add(this.buttonClose);
			this.customSitemapPanel.Controls.Add(this.buttonGetMissingImages);
			this.customSitemapPanel.Controls.Add(this.buttonStart);
			this.customSitemapPanel.Controls.Add(this.groupBoxCrawlerReport);
			this.customSitemapPanel.DescriptionText = "";
			this.customSitemapPanel.DescriptionTextColor = System.Drawing.Color.Black;
			this.customSitemapPanel.DescriptionTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.customSitemapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customSitemapPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			this.customSitemapPanel.GragientColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(248)))), ((int)(((byte)(254)))));
			this.customSitemapPanel.GragientColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(232)))), ((int)(((byte)(253)))));
			this.customSitemapPanel.LinePenColor = System.Drawing.Color.Black;
			this.customSitemapPanel.Location = new System.Drawing.Point(0, 0);
			this.customSitemapPanel.Name = "customSitemapPanel";
			this.customSitemapPanel.Size = new System.Drawing.Size(794, 543);
			this.customSitemapPanel.TabIndex = 0;
			this.customSitemapPanel.TitleText = "";
			this.customSitemapPanel.TitleTextColor = System.Drawing.Color.Black;
			this.customSitemapPanel.TitleTextFont = new System.Drawing.Font("Microsoft Sans Serif", 13.25F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			// 
			// groupBoxImageFiltres
			// 
			this.groupBoxImageFiltres.Controls.Add(this.groupBoxPreview);
			this.groupBoxImageFiltres.Controls.Add(this.checkBoxUseExcludeRegex);
			this.groupBoxImageFiltres.Controls.Add(this.checkBoxUseIncludeRegEx);
			this.groupBoxImageFiltres.Controls.Add(this.labelImageExclude);
			this.groupBoxImageFiltres.Controls.Add(this.labelImageInclude);
			this.groupBoxImageFiltres.Controls.Add(this.textBoxImageExclude);
			this.groupBoxImageFiltres.Controls.Add(this.textBoxImageInclude);
			this.groupBoxImageFiltres.Location = new System.Drawing.Point(12, 319);
			this.groupBoxImageFiltres.Name = "groupBoxImageFiltres";
			this.groupBoxImageFiltres.Size = new System.Drawing.Size(770, 173);
			this.groupBoxImageFiltres.TabIndex = 3;
			this.groupBoxImageFiltres.TabStop = false;
			this.groupBoxImageFiltres.Text = "Filters";
			// 
			// groupBoxPreview
			// 
			this.groupBoxPreview.Controls.Add(this.buttonPreviewFiltredUrls);
			this.groupBoxPreview.Controls.Add(this.numericUpDownPreviewUrlsNumber);
			this.groupBoxPreview.Controls.Add(this.labelPreviewUrlsNumbers);
			this.groupBoxPreview.Location = new System.Drawing.Point(6, 103);
			this.groupBoxPreview.Name = "groupBoxPreview";
			this.groupBoxPreview.Size = new System.Drawing.Size(619, 60);
			this.groupBoxPreview.TabIndex = 8;
			this.groupBoxPreview.TabStop = false;
			this.groupBoxPreview.Text = "groupBox1";
			// 
			// labelPreviewUrlsNumbers
			// 
			this.labelPreviewUrlsNumbers.Location = new System.Drawing.Point(6, 31);
			this.labelPreviewUrlsNumbers.Name = "labelPreviewUrlsNumbers";
			this.labelPreviewUrlsNumbers.Size = new System.Drawing.Size(235, 18);
			this.labelPreviewUrlsNumbers.TabIndex = 5;
			this.labelPreviewUrlsNumbers.Text = "Количество  URL-ов для предпросмотра";
			this.labelPreviewUrlsNumbers.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// numericUpDownPreviewUrlsNumber
			// 
			this.numericUpDownPreviewUrlsNumber.Location = new System.Drawing.Point(247, 31);
			this.numericUpDownPreviewUrlsNumber.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numericUpDownPreviewUrlsNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownPreviewUrlsNumber.Name = "numericUpDownPreviewUrlsNumber";
			this.numericUpDownPreviewUrlsNumber.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownPreviewUrlsNumber.TabIndex = 6;
			this.numericUpDownPreviewUrlsNumber.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			// 
			// checkBoxUseExcludeRegex
			// 
			this.checkBoxUseExcludeRegex.AutoSize = true;
			this.checkBoxUseExcludeRegex.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxUseExcludeRegex.Location = new System.Drawing.Point(617, 79);
			this.checkBoxUseExcludeRegex.Name = "checkBoxUseExcludeRegex";
			this.checkBoxUseExcludeRegex.Size = new System.Drawing.Size(94, 17);
			this.checkBoxUseExcludeRegex.TabIndex = 5;
			this.checkBoxUseExcludeRegex.Text = "Use as RegEx";
			this.checkBoxUseExcludeRegex.UseVisualStyleBackColor = false;
			// 
			// buttonPreviewFiltredUrls
			// 
			this.buttonPreviewFiltredUrls.BackColor = System.Drawing.Color.Transparent;
			this.buttonPreviewFiltredUrls.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(239)))));
			this.buttonPreviewFiltredUrls.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(59)))), ((int)(((byte)(66)))), ((int)(((byte)(76)))));
			this.buttonPreviewFiltredUrls.ColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(157)))));
			this.buttonPreviewFiltredUrls.ColorDisabledStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
			this.buttonPreviewFiltredUrls.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(89)))));
			this.buttonPreviewFiltredUrls.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(63)))), ((int)(((byte)(26)))));
			this.buttonPreviewFiltredUrls.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
			this.buttonPreviewFiltredUrls.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(153)))), ((int)(((byte)(76)))), ((int)(((byte)(0)))));
			this.buttonPreviewFiltredUrls.FadingSpeed = 15;
			this.buttonPreviewFiltredUrls.FlatAppearance.BorderSize = 0;
			this.buttonPreviewFiltredUrls.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonPreviewFiltredUrls.GroupPosition = ES.Controls.FadeButton.GroupPos.none;
			this.buttonPreviewFiltredUrls.IsPressed = false;
			this.buttonPreviewFiltredUrls.KeepPress = false;
			this.buttonPreviewFiltredUrls.Location = new System.Drawing.Point(392, 29);
			this.buttonPreviewFiltredUrls.Name = "buttonPreviewFiltredUrls";
			this.buttonPreviewFiltredUrls.Radius = 6;
			this.buttonPreviewFiltredUrls.ShowBase = ES.Controls.FadeButton.EShowBase.Flat;
			this.buttonPreviewFiltredUrls.Size = new System.Drawing.Size(213, 23);
			this.buttonPreviewFiltredUrls.TabIndex = 7;
			this.buttonPreviewFiltredUrls.Text = "Предпросмотр фильтрованных URL";
			this.buttonPreviewFiltredUrls.UseVisualStyleBackColor = true;
			this.buttonPreviewFiltredUrls.Click += new System.EventHandler(this.OnClickPreviewFiltredUrls);
			// 
			// checkBoxUseIncludeRegEx
			// 
			this.checkBoxUseIncludeRegEx.AutoSize = true;
			this.checkBoxUseIncludeRegEx.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxUseIncludeRegEx.Location = new System.Drawing.Point(617, 40);
			this.checkBoxUseIncludeRegEx.Name = "checkBoxUseIncludeRegEx";
			this.checkBoxUseIncludeRegEx.Size = new System.Drawing.Size(94, 17);
			this.checkBoxUseIncludeRegEx.TabIndex = 3;
			this.checkBoxUseIncludeRegEx.Text = "Use as RegEx";
			this.checkBoxUseIncludeRegEx.UseVisualStyleBackColor = false;
			// 
			// labelImageExclude
			// 
			this.labelImageExclude.AutoSize = true;
			this.labelImageExclude.Location = new System.Drawing.Point(6, 61);
			this.labelImageExclude.Name = "labelImageExclude";
			this.labelImageExclude.Size = new System.Drawing.Size(45, 13);
			this.labelImageExclude.TabIndex = 2;
			this.labelImageExclude.Text = "Exclude";
			// 
			// labelImageInclude
			// 
			this.labelImageInclude.AutoSize = true;
			this.labelImageInclude.Location = new System.Drawing.Point(6, 22);
			this.labelImageInclude.Name = "labelImageInclude";
			this.labelImageInclude.Size = new System.Drawing.Size(42, 13);
			this.labelImageInclude.TabIndex = 1;
			this.labelImageInclude.Text = "Include";
			// 
			// textBoxImageExclude
			// 
			this.textBoxImageExclude.ActivateCtrlA = true;
			this.textBoxImageExclude.FocusSelect = false;
			this.textBoxImageExclude.Location = new System.Drawing.Point(6, 77);
			this.textBoxImageExclude.Name = "textBoxImageExclude";
			this.textBoxImageExclude.Size = new System.Drawing.Size(605, 20);
			this.textBoxImageExclude.TabIndex = 4;
			this.textBoxImageExclude.WaterText = "";
			this.textBoxImageExclude.WaterTextForeColor = System.Drawing.Color.Gray;
			this.textBoxImageExclude.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			// 
			// textBoxImageInclude
			// 
			this.textBoxImageInclude.ActivateCtrlA = true;
			this.textBoxImageInclude.FocusSelect = false;
			this.textBoxImageInclude.Location = new System.Drawing.Point(6, 38);
			this.textBoxImageInclude.Name = "textBoxImageInclude";
			this.textBoxImageInclude.Size = new System.Drawing.Size(605, 20);
			this.textBoxImageInclude.TabIndex = 2;
			this.textBoxImageInclude.WaterText = "";
			this.textBoxImageInclude.WaterTextForeColor = System.Drawing.Color.Gray;
			this.textBoxImageInclude.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.BackColor = System.Drawing.Color.Transparent;
			this.buttonClose.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(239)))));
			this.buttonClose.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(59)))), ((int)(((byte)(66)))), ((int)(((byte)(76)))));
			this.buttonClose.ColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(157)))));
			this.buttonClose.ColorDisabledStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
			this.buttonClose.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(89)))));
			this.buttonClose.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(63)))), ((int)(((byte)(26)))));
			this.buttonClose.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
			this.buttonClose.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(153)))), ((int)(((byte)(76)))), ((int)(((byte)(0)))));
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.FadingSpeed = 15;
			this.buttonClose.FlatAppearance.BorderSize = 0;
			this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonClose.GroupPosition = ES.Controls.FadeButton.GroupPos.none;
			this.buttonClose.IsPressed = false;
			this.buttonClose.KeepPress = false;
			this.buttonClose.Location = new System.Drawing.Point(707, 500);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Radius = 6;
			this.buttonClose.ShowBase = ES.Controls.FadeButton.EShowBase.Flat;
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 10;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			// 
			// buttonGetMissingImages
			// 
			this.buttonGetMissingImages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonGetMissingImages.BackColor = System.Drawing.Color.Transparent;
			this.buttonGetMissingImages.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(239)))));
			this.buttonGetMissingImages.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(59)))), ((int)(((byte)(66)))), ((int)(((byte)(76)))));
			this.buttonGetMissingImages.ColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(157)))));
			this.buttonGetMissingImages.ColorDisabledStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
			this.buttonGetMissingImages.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(89)))));
			this.buttonGetMissingImages.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(63)))), ((int)(((byte)(26)))));
			this.buttonGetMissingImages.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
			this.buttonGetMissingImages.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(153)))), ((int)(((byte)(76)))), ((int)(((byte)(0)))));
			this.buttonGetMissingImages.FadingSpeed = 15;
			this.buttonGetMissingImages.FlatAppearance.BorderSize = 0;
			this.buttonGetMissingImages.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonGetMissingImages.GroupPosition = ES.Controls.FadeButton.GroupPos.none;
			this.buttonGetMissingImages.IsPressed = false;
			this.buttonGetMissingImages.KeepPress = false;
			this.buttonGetMissingImages.Location = new System.Drawing.Point(12, 500);
			this.buttonGetMissingImages.Name = "buttonGetMissingImages";
			this.buttonGetMissingImages.Radius = 6;
			this.buttonGetMissingImages.ShowBase = ES.Controls.FadeButton.EShowBase.Flat;
			this.buttonGetMissingImages.Size = new System.Drawing.Size(292, 23);
			this.buttonGetMissingImages.TabIndex = 9;
			this.buttonGetMissingImages.Text = "Получить отсутствующую информацию о картинке";
			this.buttonGetMissingImages.UseVisualStyleBackColor = true;
			this.buttonGetMissingImages.Click += new System.EventHandler(this.OnClickGetMissingImages);
			// 
			// buttonStart
			// 
			this.buttonStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonStart.BackColor = System.Drawing.Color.Transparent;
			this.buttonStart.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(239)))));
			this.buttonStart.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(59)))), ((int)(((byte)(66)))), ((int)(((byte)(76)))));
			this.buttonStart.ColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(157)))));
			this.buttonStart.ColorDisabledStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
			this.buttonStart.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(89)))));
			this.buttonStart.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(63)))), ((int)(((byte)(26)))));
			this.buttonStart.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
			this.buttonStart.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(153)))), ((int)(((byte)(76)))), ((int)(((byte)(0)))));
			this.buttonStart.FadingSpeed = 15;
			this.buttonStart.FlatAppearance.BorderSize = 0;
			this.buttonStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonStart.GroupPosition = ES.Controls.FadeButton.GroupPos.none;
			this.buttonStart.IsPressed = false;
			this.buttonStart.KeepPress = false;
			this.buttonStart.Location = new System.Drawing.Point(626, 500);
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.Radius = 6;
			this.buttonStart.ShowBase = ES.Controls.FadeButton.EShowBase.Flat;
			this.buttonStart.Size = new System.Drawing.Size(75, 23);
			this.buttonStart.TabIndex = 8;
			this.buttonStart.Text = "Start";
			this.buttonStart.UseVisualStyleBackColor = true;
			this.buttonStart.Click += new System.EventHandler(this.OnClickStartCrawling);
			// 
			// groupBoxCrawlerReport
			// 
			this.groupBoxCrawlerReport.Controls.Add(this.labelCrawledItemsCount);
			this.groupBoxCrawlerReport.Controls.Add(this.labelItemsCount);
			this.groupBoxCrawlerReport.Controls.Add(this.labelCrawlersCount);
			this.groupBoxCrawlerReport.Controls.Add(this.numericUpDownCrawlersCount);
			this.groupBoxCrawlerReport.Controls.Add(this.listViewCrawlers);
			this.groupBoxCrawlerReport.Location = new System.Drawing.Point(12, 51);
			this.groupBoxCrawlerReport.Name = "groupBoxCrawlerReport";
			this.groupBoxCrawlerReport.Size = new System.Drawing.Size(770, 262);
			this.groupBoxCrawlerReport.TabIndex = 0;
			this.groupBoxCrawlerReport.TabStop = false;
			this.groupBoxCrawlerReport.Text = "groupBox1";
			// 
			// labelCrawledItemsCount
			// 
			this.labelCrawledItemsCount.AutoSize = true;
			this.labelCrawledItemsCount.Location = new System.Drawing.Point(98, 34);
			this.labelCrawledItemsCount.Name = "labelCrawledItemsCount";
			this.labelCrawledItemsCount.Size = new System.Drawing.Size(51, 13);
			this.labelCrawledItemsCount.TabIndex = 4;
			this.labelCrawledItemsCount.Text = "Indexed: ";
			// 
			// labelItemsCount
			// 
			this.labelItemsCount.AutoSize = true;
			this.labelItemsCount.Location = new System.Drawing.Point(98, 16);
			this.labelItemsCount.Name = "labelItemsCount";
			this.labelItemsCount.Size = new System.Drawing.Size(69, 13);
			this.labelItemsCount.TabIndex = 3;
			this.labelItemsCount.Text = "Items Count: ";
			// 
			// labelCrawlersCount
			// 
			this.labelCrawlersCount.AutoSize = true;
			this.labelCrawlersCount.Location = new System.Drawing.Point(643, 13);
			this.labelCrawlersCount.Name = "labelCrawlersCount";
			this.labelCrawlersCount.Size = new System.Drawing.Size(99, 13);
			this.labelCrawlersCount.TabIndex = 2;
			this.labelCrawlersCount.Text = "Number of Crawlers";
			// 
			// numericUpDownCrawlersCount
			// 
			this.numericUpDownCrawlersCount.Location = new System.Drawing.Point(644, 29);
			this.numericUpDownCrawlersCount.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.numericUpDownCrawlersCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownCrawlersCount.Name = "numericUpDownCrawlersCount";
			this.numericUpDownCrawlersCount.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownCrawlersCount.TabIndex = 0;
			this.numericUpDownCrawlersCount.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numericUpDownCrawlersCount.ValueChanged += new System.EventHandler(this.OnValueChangedCrawlersCount);
			// 
			// listViewCrawlers
			// 
			this.listViewCrawlers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewCrawlers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnNumbers,
            this.columnUrls});
			this.listViewCrawlers.FullRowSelect = true;
			this.listViewCrawlers.GridLines = true;
			this.listViewCrawlers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewCrawlers.Location = new System.Drawing.Point(6, 55);
			this.listViewCrawlers.Name = "listViewCrawlers";
			this.listViewCrawlers.Size = new System.Drawing.Size(758, 201);
			this.listViewCrawlers.TabIndex = 1;
			this.listViewCrawlers.UseCompatibleStateImageBehavior = false;
			this.listViewCrawlers.View = System.Windows.Forms.View.Details;
			// 
			// columnNumbers
			// 
			this.columnNumbers.Width = 100;
			// 
			// columnUrls
			// 
			this.columnUrls.Width = 625;
			// 
			// toolTip
			// 
			this.toolTip.BackColor = System.Drawing.Color.Transparent;
			this.toolTip.BordersColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.toolTip.DownColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(253)))));
			this.toolTip.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.toolTip.OwnerDraw = true;
			this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTip.UperColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(248)))), ((int)(((byte)(254)))));
			// 
			// timer
			// 
			this.timer.Interval = 3000;
			this.timer.Tick += new System.EventHandler(this.OnTimerTick);
			// 
			// AddingImageToSitemapForm
			// 
			this.AcceptButton = this.buttonStart;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(794, 543);
			this.Controls.Add(this.customSitemapPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddingImageToSitemapForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
			this.customSitemapPanel.ResumeLayout(false);
			this.groupBoxImageFiltres.ResumeLayout(false);
			this.groupBoxImageFiltres.PerformLayout();
			this.groupBoxPreview.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPreviewUrlsNumber)).EndInit();
			this.groupBoxCrawlerReport.ResumeLayout(false);
			this.groupBoxCrawlerReport.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCrawlersCount)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Raising the limit during a run lets the next StartNewThread add crawlers. Lowering it
		/// stops no running crawler.
		/// </summary>
		private void OnValueChangedCrawlersCount(object sender, EventArgs e)
		{
			decimal nudValue = numericUpDownCrawlersCount.Value;
			m_MaxCrawlersCount = Convert.ToInt32(nudValue);
		}

		/// <summary>
		/// Toggles a full run. Both regex filters are compiled first, and an invalid one shows a
		/// message and returns without starting or stopping.
		/// </summary>
		private void OnClickStartCrawling(object sender, EventArgs e)
		{
			Exception omReg1 = null;
			Exception omReg2 = null;

			m_CollectMissingImages = false;
			if (checkBoxUseIncludeRegEx.Checked)
			{
				try
				{
					m_IncludeRegex = new Regex(textBoxImageInclude.Text, RegexOptions.IgnoreCase);
				}
				catch (Exception ex)
				{
					omReg1 = ex;
					MsgBox.Show(BELVOVEX.NET.LangDic.GetText("str_WrongIncludeRegex") + omReg1.Message, "BrareDor", MsgBoxButtons.OK, MsgBoxIcon.Warning);
					return;
				}
			}
			if (checkBoxUseExcludeRegex.Checked)
			{
				try
				{
					m_ExcludeRegex = new Regex(textBoxImageExclude.Text, RegexOptions.IgnoreCase);
				}
				catch (Exception ex)
				{
					omReg2 = ex;
					MsgBox.Show(BELVOVEX.NET.LangDic.GetText("str_WrongExcludeRegex") + omReg2.Message, "BrareDor", MsgBoxButtons.OK, MsgBoxIcon.Warning);
					return;
				}
			}
			

			if (IsWorking)
			{
				// Skips a second stop request while crawlers are still ending.
				if (!s_UserStop)
				{
					for (int i = 0; i < s_Threads.Length; i++)
					{
						if (s_Threads[i] == null)
						{
							continue;
						}
						listViewCrawlers.Items[i].SubItems[1].Text = BELVOVEX.NET.LangDic.GetText("str_closing_internet_connection");
					}
					StopThreads();
				}
			}
			else
			{
				// Resets the shared index, counters and slots before the first crawler starts. The
				// others are started from within the crawlers.
				ResetStates(false);
				labelItemsCount.Text = BELVOVEX.NET.LangDic.GetText("labelItemsCount") + " " + SiteMap.This.ItemCount.ToString();
				s_UserStop = false;
				SiteMap.UserStop = false;

				m_CurCrawlersCount = 0;
				s_CurrentIndexdIndex = 0;
				s_RealIndexedCount = 0;
				for (int i = 0; i < s_Threads.Length; i++)
				{
					s_Threads[i] = null;
				}
				timer.Start();
				StartNewThread();
			}
		}

		/// <summary>
		/// Keeps the form open while crawlers run, since they still update its controls.
		/// </summary>
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			if (IsWorking)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Every 3000 ms it scrolls the main list to the item handed out last and repaints the list
		/// to show added images. After the crawlers end, it still does this once more before
		/// stopping.
		/// </summary>
		private void OnTimerTick(object sender, EventArgs e)
		{
			if (!IsWorking)
			{
				timer.Stop();
			}
			Monitor.Enter(m_Lock);
			try
			{
				// The last handed-out item is at index − 1. For example, index 0 means nothing has
				// been handed out yet, and index ItemCount scrolls to the last item.
				if (SiteMap.This.ItemCount != 0
					&&
					s_CurrentIndexdIndex - 1 >= 0
					&&
					s_CurrentIndexdIndex <= SiteMap.This.ItemCount)
				{
					SiteMap.ListView.EnsureVisible(s_CurrentIndexdIndex - 1);
				}

				SiteMap.ListView.Invalidate();
			}
			finally
			{
				Monitor.Exit(m_Lock);
			}
		}

		/// <summary>
		/// Same as OnClickStartCrawling, but it sets the missing-images mode, so crawlers skip
		/// items that already have images.
		/// </summary>
		private void OnClickGetMissingImages(object sender, EventArgs e)
		{
			Exception omReg1 = null;
			Exception omReg2 = null;


			m_CollectMissingImages = true;
			if (checkBoxUseIncludeRegEx.Checked)
			{
				try
				{
					m_IncludeRegex = new Regex(textBoxImageInclude.Text, RegexOptions.IgnoreCase);
				}
				catch (Exception ex)
				{
					omReg1 = ex;
					MsgBox.Show(BELVOVEX.NET.LangDic.GetText("str_WrongIncludeRegex") + omReg1.Message, "BrareDor", MsgBoxButtons.OK, MsgBoxIcon.Warning);
					return;
				}
			}
			if (checkBoxUseExcludeRegex.Checked)
			{
				try
				{
					m_ExcludeRegex = new Regex(textBoxImageExclude.Text, RegexOptions.IgnoreCase);
				}
				catch (Exception ex)
				{
					omReg2 = ex;
					MsgBox.Show(BELVOVEX.NET.LangDic.GetText("str_WrongExcludeRegex") + omReg2.Message, "BrareDor", MsgBoxButtons.OK, MsgBoxIcon.Warning);
					return;
				}
			}
			

			if (IsWorking)
			{
				if (!s_UserStop)
				{
					for (int i = 0; i < s_Threads.Length; i++)
					{
						if (s_Threads[i] == null)
						{
							continue;
						}
						listViewCrawlers.Items[i].SubItems[1].Text = BELVOVEX.NET.LangDic.GetText("str_closing_internet_connection");
					}
					StopThreads();
				}
			}
			else
			{
				ResetStates(false);
				labelItemsCount.Text = BELVOVEX.NET.LangDic.GetText("labelItemsCount") + " " + SiteMap.This.ItemCount.ToString();
				s_UserStop = false;
				SiteMap.UserStop = false;
				m_CurCrawlersCount = 0;
				s_CurrentIndexdIndex = 0;
				for (int i = 0; i < s_Threads.Length; i++)
				{
					s_Threads[i] = null;
				}
				timer.Start();
				StartNewThread();
			}
		}

		/// <summary>
		/// Compiles the checked regex filters, then opens a modal list of up to the chosen number
		/// of URLs that pass the same filter rules.
		/// </summary>
		private void OnClickPreviewFiltredUrls(object sender, EventArgs e)
		{
			Exception omReg1 = null;
			Exception omReg2 = null;
			PreviewFiltredUrls previewFiltredUrls = null;
			if (checkBoxUseIncludeRegEx.Checked)
			{
				try
				{
					m_IncludeRegex = new Regex(textBoxImageInclude.Text, RegexOptions.IgnoreCase);
				}
				catch (Exception ex)
				{
					omReg1 = ex;
					MsgBox.Show(BELVOVEX.NET.LangDic.GetText("str_WrongIncludeRegex") + omReg1.Message, "BrareDor", MsgBoxButtons.OK, MsgBoxIcon.Warning);
					return;
				}
			}
			if (checkBoxUseExcludeRegex.Checked)
			{
				try
				{
					m_ExcludeRegex = new Regex(textBoxImageExclude.Text, RegexOptions.IgnoreCase);
				}
				catch (Exception ex)
				{
					omReg2 = ex;
					MsgBox.Show(BELVOVEX.NET.LangDic.GetText("str_WrongExcludeRegex") + omReg2.Message, "BrareDor", MsgBoxButtons.OK, MsgBoxIcon.Warning);
					return;
				}
			}
			previewFiltredUrls = new PreviewFiltredUrls((int)numericUpDownPreviewUrlsNumber.Value, m_IncludeRegex, m_ExcludeRegex, checkBoxUseIncludeRegEx.Checked, checkBoxUseExcludeRegex.Checked, textBoxImageInclude.Text, textBoxImageExclude.Text);
			previewFiltredUrls.ShowDialog();
		}

		/// <summary>
		/// Disposes the designer components, and in a finally block still disposes the base form if
		/// that throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
