/*
 * A dialog keeps a list of sitemap URLs, stored under the "OFIF" settings key, and downloads the
 * selected one on a worker thread into a new temporary folder. OnClickOpen starts DownloadFiles on
 * m_Download and locks the controls, and a second click aborts that thread. The worker reads the
 * selection and drives the status label and progress bars through Invoke and BeginInvoke, then
 * posts EndDownload, which unlocks the controls and closes with OK when m_DirPath is set.
 * m_Working is shared by the handlers and FormClosing, which blocks closing while it is true and
 * otherwise saves the list.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Cache;
using System.Xml;
using System.Drawing;
using System.Threading;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using ES.Controls;
using BELVOVEX.NET;

namespace BrareDor
{
	public partial class OpenFromInternetForm : Form
	{
#region Variables
		/// <summary>
		/// Set by the worker only once every file is in place, and cleared at the start of each
		/// run, so a non-null value means the last run completed.
		/// </summary>
		private string				m_DirPath = null;
		/// <summary>
		/// True from the start of a download until EndDownload or a stop click; it switches
		/// OnClickOpen between starting and stopping and blocks closing.
		/// </summary>
		private bool				m_Working = false;
		private Thread				m_Download = null;
#endregion Variables
#region Control Definitions
		private CustomSitemapPanel	customSitemapPanel;
		private FadeButton			buttonClose;
		private FadeButton			buttonOpen;
		private FadeButton			buttonEdit;
		private FadeButton			buttonRemove;
		private CustomListView		listView;
		private FadeButton			buttonAdd;
		private ProgressBar			progressBarBlocks;
		private ToolStripMenuItem	toolStripItemGoToLink;
		private Label				labelLink;
		private ContextMenuStrip	contextMenuStrip;
		private ProgressBar			progressBar;
		private Label				labelInfo;
		private ToolStripMenuItem	toolStripItemOpen;
		private ToolStripSeparator	toolStripSeparator1;
		private ToolStripMenuItem	toolStripItemEdit;
		private ToolStripMenuItem	toolStripItemRemove;
		private GradientToolTip		errorlTip;
		private CustomTextBox		textBoxUrl;
		private System.ComponentModel.IContainer components;
#endregion Control Definitions
	
		
		public OpenFromInternetForm() :base()
		{
			InitializeComponent();
			// One column slightly narrower than the list, so each item shows a single URL without
			// a horizontal scroll bar.
			listView.Columns.Add("", listView.Width - 30);
			LoadSettings();
			
			toolStripItemOpen.Text			= LangDic.GetText("buttonOpen");
			toolStripItemEdit.Text			= LangDic.GetText("buttonEdit");
			toolStripItemRemove.Text		= LangDic.GetText("buttonRemove");
			toolStripItemGoToLink.Text		= LangDic.GetText("cms_GoToPage");
			
			errorlTip.ToolTipTitle			= LangDic.GetText("str_Error");
			m_Working						= false;
			customSitemapPanel.TitleText		= LangDic.GetText("toolStripOpenFromInet");
			textBoxUrl.WaterText			= LangDic.GetText("str_LinkIsEmptyOpenFromInet");
			
			LangDic.ApplyLanguage(this, null);
		}
		
		/// <summary>
		/// Picks which of the two overlapping bars is visible. With style true and a known length,
		/// the block bar gets ContentLength as its Maximum; an unknown length (-1) or style false
		/// shows the marquee bar. A length above int.MaxValue makes Convert.ToInt32 throw, which
		/// ends the download through DownloadFiles' catch.
		/// </summary>
		void SetProgressBarStyle(WebResponse value, bool style)
		{
			int	max = Convert.ToInt32(value.ContentLength);
			
			if(!style)
				max = -1;
				
			if(max == -1)
			{
				progressBarBlocks.Hide();
				progressBar.Show();
				progressBar.BringToFront();
				progressBar.Update();
				progressBarBlocks.Update();
			}
			else
			{
				progressBar.Hide();
				progressBarBlocks.Show();
				// For example, a 5000-byte response gives Maximum 5000, and with Step 1024 the bar
				// is full after five steps, since PerformStep stops at Maximum.
				progressBarBlocks.Maximum = max;
				progressBarBlocks.BringToFront();
				progressBarBlocks.Update();
				progressBar.Update();
			}
		}
		
		
		/// <summary>
		/// Thread body of Open: downloads the selected sitemap into a new temporary folder and, when
		/// it is a sitemap index, every sitemap it lists. DirectoryPath names the folder once all
		/// files are there; a failure or a stop deletes the folder and shows why in the status line.
		/// </summary>
		void DownloadFiles()
		{
			string		url = null;
			string		path = null;
			// A random name gives each run its own folder, so files from separate runs never mix.
			string		dirPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			string		message = null;
			XmlDocument	xmlDoc = new XmlDocument();
			XmlNodeList	list = null;
			
			m_DirPath = null;
			// The list view belongs to the form's thread, so the selected URL is read through
			// Invoke; this assumes an item is selected.
			Invoke(new MethodInvoker(delegate { url = listView.SelectedItems[0].Text; }));
			try
			{
				Directory.CreateDirectory(dirPath);
				path = DownloadFile(url, dirPath, 0);
				
				// With no resolver, loading fetches no external DTDs or entities.
				xmlDoc.XmlResolver = null;
				// Goes by the saved name, e.g. "0_sitemap.xml.gz" ends in ".gz" and is
				// decompressed while parsing; the file on disk stays compressed.
				if(Path.GetExtension(path).ToLower().Equals(".gz"))
				{
					using(GZipStream compressedzipFile = new GZipStream(File.OpenRead(path), CompressionMode.Decompress))
						xmlDoc.Load(compressedzipFile);
				}
				else
				{
					xmlDoc.Load(path);
				}
				
				// A sitemap index brings each sitemap it lists; the index file stays in the folder.
				if(xmlDoc.DocumentElement.LocalName.Equals("sitemapindex"))
				{
					list = xmlDoc.GetElementsByTagName("loc");
					for(int i = 0; i < list.Count; i++)
						DownloadFile(list[i].InnerText.Trim(), dirPath, i + 1);
				}
				// Assigned last, so an exception on any file leaves it null and the folder is
				// deleted below.
				m_DirPath = dirPath;
			}
			catch(ThreadAbortException)
			{
				// A stop from OnClickOpen; the folder is cleaned up below as for a failure.
				Thread.ResetAbort();
				message = LangDic.GetText("str_ftpWasStoped");
			}
			catch(Exception exc)
			{
				message = LangDic.GetText("str_Error") + " \"" + exc.Message + "\"";
			}
			
			if(m_DirPath == null && Directory.Exists(dirPath))
				Directory.Delete(dirPath, true);
			
			BeginInvoke(new MethodInvoker(delegate { EndDownload(message); }));
		}
		
		/// <summary>
		/// Downloads one file into dirPath under its own name, numbered so that two sitemaps of the
		/// same name do not overwrite each other; the block bar advances a step per 1024 bytes.
		/// </summary>
		string DownloadFile(string url, string dirPath, int number)
		{
			WebRequest	webRequest = WebRequest.Create(url);
			string		name = Path.GetFileName(webRequest.RequestUri.LocalPath);
			string		path = Path.Combine(dirPath, number.ToString() + "_" + (name.Length == 0 ? "sitemap.xml" : name));
			byte[]		buffer = new byte[1024];
			int			count;
			
			// Every request goes to the server and its response is not cached.
			webRequest.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
			using(WebResponse response = webRequest.GetResponse())
			using(Stream stream = response.GetResponseStream())
			using(FileStream file = new FileStream(path, FileMode.Create))
			{
				// Invoke waits, so the bar is reset and sized before the first step is queued.
				Invoke(new MethodInvoker(delegate
				{
					labelInfo.Text = string.Format(LangDic.GetText("str_DownloadingFile"), url);
					progressBarBlocks.Value = 0;
					SetProgressBarStyle(response, true);
				}));
				
				while((count = stream.Read(buffer, 0, buffer.Length)) > 0)
				{
					file.Write(buffer, 0, count);
					// A read shorter than 1024 bytes still adds a full step, so the bar can fill
					// before the stream ends.
					BeginInvoke(new MethodInvoker(progressBarBlocks.PerformStep));
				}
			}
			return path;
		}
		
		/// <summary>
		/// Back on the form's thread: unlocks the controls, and closes the dialog with OK when the
		/// files are in DirectoryPath, else shows the message.
		/// </summary>
		void EndDownload(string message)
		{
			m_Working					= false;
			textBoxUrl.Enabled			= true;
			listView.Enabled			= true;
			buttonClose.Enabled			= true;
			buttonOpen.Text				= LangDic.GetText("buttonOpen");
			progressBar.Hide();
			progressBarBlocks.Value		= 0;
			progressBarBlocks.Show();
			// OnClickOpen disabled these controls outright; these calls set them again from the
			// URL text and the selection.
			OnTextChangedLink(this, EventArgs.Empty);
			OnSelectedIndexChanged(this, EventArgs.Empty);
			
			if(m_DirPath != null)
			{
				labelInfo.Text = LangDic.GetText("str_status");
				// Setting DialogResult closes the modal dialog; FormClosing then finds m_Working
				// false and saves the list.
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				labelInfo.Text = message;
			}
		}
		
		public string DirectoryPath
		{
			get {return m_DirPath;}
		}
		
		/// <summary>
		/// Values are named "0", "1", ..., and are read in that order up to ValueCount; a missing
		/// key leaves the list empty.
		/// </summary>
		public void LoadSettings()
		{
			listView.Items.Clear();
			
			DataKey	key = Settings.RootKey.GetSubKey("OFIF");
			
			if(key == null)
				return;
				
			for(int i = 0; i < key.ValueCount; i++)
				listView.Items.Add(key.GetString(i.ToString(), ""));
		}
		
		/// <summary>
		/// Writes item i under the name i, the layout LoadSettings reads back.
		/// </summary>
		public void SaveSettings()
		{
			DataKey key = Settings.CreateKey("OFIF");
					
			for(int i = 0; i < listView.Items.Count; i++)
				key.SetString(i.ToString(), listView.Items[i].Text);
		}
		
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Both progress bars sit at the same spot; progressBar is a marquee and progressBarBlocks
		/// steps 1024 at a time. Add, Edit, Remove and Open start disabled.
		/// </summary>
		public void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripItemOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripItemGoToLink = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripItemEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripItemRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.labelLink = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.labelInfo = new System.Windows.Forms.Label();
			this.progressBarBlocks = new System.Windows.Forms.ProgressBar();
			this.customSitemapPanel = new ES.Controls.CustomSitemapPanel();
			this.textBoxUrl = new ES.Controls.CustomTextBox();
			this.buttonAdd = new ES.Controls.FadeButton();
			this.listView = new ES.Controls.CustomListView();
			this.buttonEdit = new ES.Controls.FadeButton();
			this.buttonRemove = new ES.Controls.FadeButton();
			this.buttonClose = new ES.Controls.FadeButton();
			this.buttonOpen = new ES.Controls.FadeButton();
			this.errorlTip = new ES.Controls.GradientToolTip();
			this.contextMenuStrip.SuspendLayout();
			this.customSitemapPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripItemOpen, this.toolStripItemGoToLink, this.toolStripSeparator1, this.toolStripItemEdit, this.toolStripItemRemove});
			this.contextMenuStrip.Size = new System.Drawing.Size(119, 98);
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuOpening);
			// 
			// toolStripItemOpen
			// 
			this.toolStripItemOpen.Size = new System.Drawing.Size(118, 22);
			this.toolStripItemOpen.Text = "Open";
			this.toolStripItemOpen.Name = "toolStripItemOpen";
			this.toolStripItemOpen.Click += new System.EventHandler(this.OnClickOpen);
			// 
			// toolStripItemGoToLink
			// 
			this.toolStripItemGoToLink.Size = new System.Drawing.Size(118, 22);
			this.toolStripItemGoToLink.Text = "Go to link";
			this.toolStripItemGoToLink.Name = "toolStripItemGoToLink";
			this.toolStripItemGoToLink.Click += new System.EventHandler(this.OnClickGoToLink);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Size = new System.Drawing.Size(115, 6);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// toolStripItemEdit
			// 
			this.toolStripItemEdit.Size = new System.Drawing.Size(118, 22);
			this.toolStripItemEdit.Text = "Edit";
			this.toolStripItemEdit.Name = "toolStripItemEdit";
			this.toolStripItemEdit.Click += new System.EventHandler(this.OnClickEdit);
			// 
			// toolStripItemRemove
			// 
			this.toolStripItemRemove.Size = new System.Drawing.Size(118, 22);
			this.toolStripItemRemove.Text = "Remove";
			this.toolStripItemRemove.Name = "toolStripItemRemove";
			this.toolStripItemRemove.Click += new System.EventHandler(this.OnClickRemove);
			// 
			// labelLink
			// 
			this.labelLink.AutoSize = true;
			this.labelLink.TabIndex = 5;
			this.labelLink.Text = "Link";
			this.labelLink.Name = "labelLink";
			this.labelLink.Location = new System.Drawing.Point(12, 57);
			this.labelLink.Size = new System.Drawing.Size(27, 13);
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.progressBar.Step = 0;
			this.progressBar.TabIndex = 8;
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.progressBar.Location = new System.Drawing.Point(12, 294);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(538, 15);
			// 
			// labelInfo
			// 
			this.labelInfo.AutoSize = true;
			this.labelInfo.TabIndex = 9;
			this.labelInfo.Text = "Status.";
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Location = new System.Drawing.Point(12, 278);
			this.labelInfo.Size = new System.Drawing.Size(40, 13);
			// 
			// progressBarBlocks
			// 
			this.progressBarBlocks.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.progressBarBlocks.Step = 1024;
			this.progressBarBlocks.TabIndex = 10;
			this.progressBarBlocks.Location = new System.Drawing.Point(12, 294);
			this.progressBarBlocks.Name = "progressBarBlocks";
			this.progressBarBlocks.Size = new System.Drawing.Size(538, 15);
			// 
			// customSitemapPanel
			// 
			this.customSitemapPanel.Controls.Add(this.textBoxUrl);
			this.customSitemapPanel.Controls.Add(this.buttonAdd);
			this.customSitemapPanel.Controls.Add(this.listView);
			this.customSitemapPanel.Controls.Add(this.buttonEdit);
			this.customSitemapPanel.Controls.Add(this.buttonRemove);
			this.customSitemapPanel.Controls.Add(this.buttonClose);
			this.customSitemapPanel.Controls.Add(this.buttonOpen);
			this.customSitemapPanel.Controls.Add(this.labelInfo);
			this.customSitemapPanel.Controls.Add(this.progressBarBlocks);
			this.customSitemapPanel.DescriptionText = "";
			this.customSitemapPanel.DescriptionTextColor = System.Drawing.Color.Black;
			this.customSitemapPanel.DescriptionTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.customSitemapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customSitemapPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			this.customSitemapPanel.GragientColor1 = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(248)), ((System.Byte)(254)));
			this.customSitemapPanel.GragientColor2 = System.Drawing.Color.FromArgb(((System.Byte)(217)), ((System.Byte)(232)), ((System.Byte)(253)));
			this.customSitemapPanel.LinePenColor = System.Drawing.Color.Black;
			this.customSitemapPanel.Location = new System.Drawing.Point(0, 0);
			this.customSitemapPanel.Name = "customSitemapPanel";
			this.customSitemapPanel.Size = new System.Drawing.Size(562, 356);
			this.customSitemapPanel.TabIndex = 11;
			this.customSitemapPanel.TitleText = "";
			this.customSitemapPanel.TitleTextColor = System.Drawing.Color.Black;
			this.customSitemapPanel.TitleTextFont = new System.Drawing.Font("Microsoft Sans Serif", 13.25f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			// 
			// textBoxUrl
			// 
			this.textBoxUrl.ActivateCtrlA = true;
			this.textBoxUrl.FocusSelect = false;
			this.textBoxUrl.Location = new System.Drawing.Point(12, 73);
			this.textBoxUrl.Name = "textBoxUrl";
			this.textBoxUrl.Size = new System.Drawing.Size(443, 20);
			this.textBoxUrl.TabIndex = 0;
			this.textBoxUrl.WaterText = "http://www.example.com/sitemap.xml";
			this.textBoxUrl.WaterTextForeColor = System.Drawing.Color.Gray;
			this.textBoxUrl.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.textBoxUrl.TextChanged += new System.EventHandler(this.OnTextChangedLink);
			// 
			// buttonAdd
			// 
			this.buttonAdd.BackColor = System.Drawing.Color.Transparent;
			this.buttonAdd.ColorBase = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(209)), ((System.Byte)(239)));
			this.buttonAdd.ColorBaseStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(59)), ((System.Byte)(66)), ((System.Byte)(76)));
			this.buttonAdd.ColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(157)), ((System.Byte)(157)), ((System.Byte)(157)));
			this.buttonAdd.ColorDisabledStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(76)), ((System.Byte)(76)));
			this.buttonAdd.ColorOn = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(213)), ((System.Byte)(89)));
			this.buttonAdd.ColorOnStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(63)), ((System.Byte)(26)));
			this.buttonAdd.ColorPress = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(127)), ((System.Byte)(0)));
			this.buttonAdd.ColorPressStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(153)), ((System.Byte)(76)), ((System.Byte)(0)));
			this.buttonAdd.Enabled = false;
			this.buttonAdd.FadingSpeed = 15;
			this.buttonAdd.FlatAppearance.BorderSize = 0;
			this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAdd.GroupPosition = ES.Controls.FadeButton.GroupPos.Alone;
			this.buttonAdd.IsPressed = false;
			this.buttonAdd.KeepPress = false;
			this.buttonAdd.Location = new System.Drawing.Point(461, 71);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Radius = 6;
			this.buttonAdd.ShowBase = ES.Controls.FadeButton.EShowBase.ShowAll;
			this.buttonAdd.Size = new System.Drawing.Size(89, 23);
			this.buttonAdd.TabIndex = 1;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new System.EventHandler(this.OnClickAdd);
			// 
			// listView
			// 
			this.listView.ActivateColorLines = true;
			this.listView.ContextMenuStrip = this.contextMenuStrip;
			this.listView.EvenColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.listView.FullRowSelect = true;
			this.listView.GridLines = true;
			this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listView.HideSelection = false;
			this.listView.ListViewCustomStyles = ES.Controls.CustomListView.EListViewCustomStyles.NotSet;
			this.listView.Location = new System.Drawing.Point(12, 99);
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.listView.OddColor = System.Drawing.Color.FromArgb(((System.Byte)(247)), ((System.Byte)(250)), ((System.Byte)(253)));
			this.listView.Size = new System.Drawing.Size(538, 176);
			this.listView.TabIndex = 2;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
			this.listView.DoubleClick += new System.EventHandler(this.OnDoubleClick);
			// 
			// buttonEdit
			// 
			this.buttonEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonEdit.BackColor = System.Drawing.Color.Transparent;
			this.buttonEdit.ColorBase = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(209)), ((System.Byte)(239)));
			this.buttonEdit.ColorBaseStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(59)), ((System.Byte)(66)), ((System.Byte)(76)));
			this.buttonEdit.ColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(157)), ((System.Byte)(157)), ((System.Byte)(157)));
			this.buttonEdit.ColorDisabledStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(76)), ((System.Byte)(76)));
			this.buttonEdit.ColorOn = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(213)), ((System.Byte)(89)));
			this.buttonEdit.ColorOnStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(63)), ((System.Byte)(26)));
			this.buttonEdit.ColorPress = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(127)), ((System.Byte)(0)));
			this.buttonEdit.ColorPressStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(153)), ((System.Byte)(76)), ((System.Byte)(0)));
			this.buttonEdit.Enabled = false;
			this.buttonEdit.FadingSpeed = 15;
			this.buttonEdit.FlatAppearance.BorderSize = 0;
			this.buttonEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonEdit.GroupPosition = ES.Controls.FadeButton.GroupPos.Alone;
			this.buttonEdit.IsPressed = false;
			this.buttonEdit.KeepPress = false;
			this.buttonEdit.Location = new System.Drawing.Point(12, 315);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Radius = 6;
			this.buttonEdit.ShowBase = ES.Controls.FadeButton.EShowBase.ShowAll;
			this.buttonEdit.Size = new System.Drawing.Size(91, 23);
			this.buttonEdit.TabIndex = 4;
			this.buttonEdit.Text = "Edit";
			this.buttonEdit.UseVisualStyleBackColor = true;
			this.buttonEdit.Click += new System.EventHandler(this.OnClickEdit);
			// 
			// buttonRemove
			// 
			this.buttonRemove.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonRemove.BackColor = System.Drawing.Color.Transparent;
			this.buttonRemove.ColorBase = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(209)), ((System.Byte)(239)));
			this.buttonRemove.ColorBaseStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(59)), ((System.Byte)(66)), ((System.Byte)(76)));
			this.buttonRemove.ColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(157)), ((System.Byte)(157)), ((System.Byte)(157)));
			this.buttonRemove.ColorDisabledStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(76)), ((System.Byte)(76)));
			this.buttonRemove.ColorOn = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(213)), ((System.Byte)(89)));
			this.buttonRemove.ColorOnStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(63)), ((System.Byte)(26)));
			this.buttonRemove.ColorPress = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(127)), ((System.Byte)(0)));
			this.buttonRemove.ColorPressStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(153)), ((System.Byte)(76)), ((System.Byte)(0)));
			this.buttonRemove.Enabled = false;
			this.buttonRemove.FadingSpeed = 15;
			this.buttonRemove.FlatAppearance.BorderSize = 0;
			this.buttonRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonRemove.GroupPosition = ES.Controls.FadeButton.GroupPos.Alone;
			this.buttonRemove.IsPressed = false;
			this.buttonRemove.KeepPress = false;
			this.buttonRemove.Location = new System.Drawing.Point(109, 315);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Radius = 6;
			this.buttonRemove.ShowBase = ES.Controls.FadeButton.EShowBase.ShowAll;
			this.buttonRemove.Size = new System.Drawing.Size(75, 23);
			this.buttonRemove.TabIndex = 5;
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.UseVisualStyleBackColor = true;
			this.buttonRemove.Click += new System.EventHandler(this.OnClickRemove);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonClose.BackColor = System.Drawing.Color.Transparent;
			this.buttonClose.ColorBase = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(209)), ((System.Byte)(239)));
			this.buttonClose.ColorBaseStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(59)), ((System.Byte)(66)), ((System.Byte)(76)));
			this.buttonClose.ColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(157)), ((System.Byte)(157)), ((System.Byte)(157)));
			this.buttonClose.ColorDisabledStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(76)), ((System.Byte)(76)));
			this.buttonClose.ColorOn = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(213)), ((System.Byte)(89)));
			this.buttonClose.ColorOnStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(63)), ((System.Byte)(26)));
			this.buttonClose.ColorPress = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(127)), ((System.Byte)(0)));
			this.buttonClose.ColorPressStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(153)), ((System.Byte)(76)), ((System.Byte)(0)));
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.FadingSpeed = 15;
			this.buttonClose.FlatAppearance.BorderSize = 0;
			this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonClose.GroupPosition = ES.Controls.FadeButton.GroupPos.Alone;
			this.buttonClose.IsPressed = false;
			this.buttonClose.KeepPress = false;
			this.buttonClose.Location = new System.Drawing.Point(475, 315);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Radius = 6;
			this.buttonClose.ShowBase = ES.Controls.FadeButton.EShowBase.ShowAll;
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 6;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			// 
			// buttonOpen
			// 
			this.buttonOpen.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonOpen.BackColor = System.Drawing.Color.Transparent;
			this.buttonOpen.ColorBase = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(209)), ((System.Byte)(239)));
			this.buttonOpen.ColorBaseStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(59)), ((System.Byte)(66)), ((System.Byte)(76)));
			this.buttonOpen.ColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(157)), ((System.Byte)(157)), ((System.Byte)(157)));
			this.buttonOpen.ColorDisabledStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(76)), ((System.Byte)(76)));
			this.buttonOpen.ColorOn = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(213)), ((System.Byte)(89)));
			this.buttonOpen.ColorOnStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(63)), ((System.Byte)(26)));
			this.buttonOpen.ColorPress = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(127)), ((System.Byte)(0)));
			this.buttonOpen.ColorPressStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(153)), ((System.Byte)(76)), ((System.Byte)(0)));
			this.buttonOpen.Enabled = false;
			this.buttonOpen.FadingSpeed = 15;
			this.buttonOpen.FlatAppearance.BorderSize = 0;
			this.buttonOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOpen.GroupPosition = ES.Controls.FadeButton.GroupPos.Alone;
			this.buttonOpen.IsPressed = false;
			this.buttonOpen.KeepPress = false;
			this.buttonOpen.Location = new System.Drawing.Point(394, 315);
			this.buttonOpen.Name = "buttonOpen";
			this.buttonOpen.Radius = 6;
			this.buttonOpen.ShowBase = ES.Controls.FadeButton.EShowBase.ShowAll;
			this.buttonOpen.Size = new System.Drawing.Size(75, 23);
			this.buttonOpen.TabIndex = 3;
			this.buttonOpen.Text = "Open";
			this.buttonOpen.UseVisualStyleBackColor = true;
			this.buttonOpen.Click += new System.EventHandler(this.OnClickOpen);
			// 
			// errorlTip
			// 
			this.errorlTip.BackColor = System.Drawing.Color.Transparent;
			this.errorlTip.BordersColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.errorlTip.DownColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(228)), ((System.Byte)(253)));
			this.errorlTip.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.errorlTip.OwnerDraw = true;
			this.errorlTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
			this.errorlTip.UperColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(248)), ((System.Byte)(254)));
			// 
			// OpenFromInternetForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(562, 356);
			this.Controls.Add(this.labelLink);
			this.Controls.Add(this.customSitemapPanel);
			this.Controls.Add(this.progressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OpenFromInternetForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.OnLoad);
			this.Move += new System.EventHandler(this.OnMove);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
			this.contextMenuStrip.ResumeLayout(false);
			this.customSitemapPanel.ResumeLayout(false);
			this.customSitemapPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
#region Event Handles
		void OnClickAdd(object sender, EventArgs e)
		{
			// The match is not anchored, so any text containing an http or https URL with a dotted
			// host passes.
			Regex	r = new System.Text.RegularExpressions.Regex(@"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?");
			
			if(!r.IsMatch(textBoxUrl.Text))
			{
				errorlTip.Show(LangDic.GetText("str_UrlIsntValide"), textBoxUrl, 10, textBoxUrl.Height - 10, 4000);
				textBoxUrl.Focus();
				return;
			}

			// The comparison is exact and case-sensitive; a duplicate selects the existing item
			// instead of adding.
			for(int i = 0; i < listView.Items.Count; i++)
			{
				if(listView.Items[i].Text.Equals(textBoxUrl.Text))
				{
					errorlTip.Show(LangDic.GetText("str_UrlExist"), textBoxUrl, 100, textBoxUrl.Height - 10, 4000);
					listView.Items[i].Selected = true;
					return;
				}
			}
			
			// New URLs go to the top, and that order is what SaveSettings stores.
			listView.Items.Insert(0, textBoxUrl.Text);
			textBoxUrl.Clear();
		}
		
		void OnClickEdit(object sender, EventArgs e)
		{
			OpenFromInetEditForm frm = new OpenFromInetEditForm();
			
			frm.LinkTextBoxText = listView.Items[listView.SelectedIndices[0]].Text;
			
			if(frm.ShowDialog() == DialogResult.OK)
			{
				for(int i = 0; i < listView.Items.Count; i++)
				{
					// An edited link that equals any item, including the unchanged item itself,
					// selects that item and changes nothing.
					if(listView.Items[i].Text.Equals(frm.LinkTextBoxText))
					{
						listView.Items[i].Selected = true;
						return;
					}
				}
				
				listView.Items[listView.SelectedIndices[0]].Text = frm.LinkTextBoxText;
			}
		}
		
		void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			// This covers the title bar's close box as well, since the Close button is disabled
			// during a download.
			if(m_Working)
				e.Cancel = true;
			else
			{
				SaveSettings();
			}
		}
		
		void OnSelectedIndexChanged(object sender, EventArgs e)
		{
			buttonEdit.Enabled = listView.SelectedItems.Count == 0 ? false : true;
			buttonRemove.Enabled = listView.SelectedItems.Count == 0 ? false : true;
			buttonOpen.Enabled  = listView.SelectedItems.Count == 0 ? false : true;
		}
		
		void OnClickRemove(object sender, EventArgs e)
		{
			if(MsgBox.Show(LangDic.GetText("str_deleteUrl"), "BrareDor", MsgBox.EButtons.YesNo, MsgBox.EIcon.Question) == DialogResult.Yes)
			{
				listView.Items.Remove(listView.SelectedItems[0]);
			}
		}
		
		void OnClickOpen(object sender, EventArgs e)
		{
			if(!m_Working)
			{
				// The thread starts before the controls are locked; its first Invoke waits until
				// this handler returns, so the worker never sees the form half-updated.
				m_Download = new Thread(new ThreadStart(DownloadFiles));
				m_Download.Start();
				
				textBoxUrl.Enabled			= false;
				buttonAdd.Enabled			= false;
				buttonEdit.Enabled			= false;
				buttonClose.Enabled			= false;
				listView.Enabled			= false;
				buttonRemove.Enabled		= false;
				buttonOpen.Text				= LangDic.GetText("buttonStop");
				progressBarBlocks.Hide();
				progressBar.Show();
				progressBar.BringToFront();
				progressBar.Update();
				progressBarBlocks.Update();
				m_Working = true;
			}
			else
			{
				// Open stays disabled after a stop until EndDownload re-enables it from the
				// selection.
				m_Working = false;
				labelInfo.Text = LangDic.GetText("str_ftpWasStoped");
				
				progressBarBlocks.Hide();
				progressBar.Show();
				progressBar.BringToFront();
				progressBar.Update();
				progressBarBlocks.Update();

				buttonOpen.Enabled			= false;
				// The abort surfaces in DownloadFiles as ThreadAbortException, which deletes the
				// folder and posts EndDownload with the stop message.
				m_Download.Abort();
			}
		}
		
		void OnDoubleClick(object sender, EventArgs e)
		{
			// The list is disabled while downloading, so a double-click can only start a download.
			OnClickOpen(sender, e);
		}
		
		void OnContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The menu does not open without a selection, so its items can read SelectedItems[0].
			if(listView.SelectedItems.Count == 0)
				e.Cancel = true;
		}
		
		void OnLoad(object sender, EventArgs e)
		{
			labelInfo.Text = LangDic.GetText("str_status");
		}
		
		void OnMove(object sender, EventArgs e)
		{
			// The error tip is placed relative to textBoxUrl, so it is hidden once the window
			// moves.
			errorlTip.Hide(this);
		}
		
		void OnClickGoToLink(object sender, EventArgs e)
		{
			Globals.DoShellCommand(listView.SelectedItems[0].Text);
		}
		
		void OnTextChangedLink(object sender, EventArgs e)
		{
			// This enables Add by ValidateUrl; OnClickAdd still applies its own pattern on click.
			buttonAdd.Enabled = textBoxUrl.ValidateUrl(textBoxUrl.Text);
		}
#endregion Event Handles
	}
}
