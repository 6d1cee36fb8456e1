/*
 * Walks a local folder on a worker thread and adds every file and subfolder that passes the
 * project's filters as a sitemap item, whose URL is the site address plus the path below the
 * folder. OnLoad turns the project's file extensions and its exclude and include parts into a
 * dictionary and two regexes. OnClickAddFiles copies the two text boxes into fields and starts
 * StartExplore on a new thread; a second click on the same button asks the walk to stop. Explore
 * recurses depth first and hands each accepted URL to SiteMap.This, and StartExplore then restores
 * the controls and refreshes the list size and the count. The m_Working flag is shared by the UI
 * thread and the worker: it carries the stop request, and it keeps the dialog open while a walk
 * runs.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BELVOVEX.NET;
using ES.Controls;
using System.Text.RegularExpressions;
using System.Threading;

namespace BrareDor
{
	/// <summary>
	/// Adds the files of a local copy of the site: each file becomes the site URL it maps to, the
	/// site address followed by the path below the folder, as CreateFtpSitemapDialog does for an
	/// FTP listing.
	/// </summary>
	public partial class CreateLocalSitemapDialog : Form
	{

		/// <summary>
		/// True from the click that starts a walk until StartExplore ends it. A stop click or an
		/// exception clears it earlier, and Explore sees that on entry to the next directory.
		/// </summary>
		private bool m_Working;

		/// <summary>
		/// Root of the walk, copied from the folder box on the UI thread before the worker starts.
		/// </summary>
		private string m_Folder;

		private string m_SiteUrl;

		/// <summary>
		/// Only the keys are consulted, and StringDictionary compares keys without regard to case.
		/// An empty dictionary turns the extension filter off.
		/// </summary>
		private StringDictionary m_ExtensionPartDict;

		/// <summary>
		/// Null when the project has no non-blank exclude parts, and then every URL passes
		/// CheckExcludeParts.
		/// </summary>
		private Regex m_ExcludePartRegex;

		/// <summary>
		/// Null when the project has no non-blank include parts, and then every URL passes
		/// CheckIncludeParts.
		/// </summary>
		private Regex m_IncludePartRegex;

		private ES.Controls.FadeButton buttonCancel;
		private ES.Controls.FadeButton buttonCreateSitemap;
		private ES.Controls.FadeButton buttonBrowse;
		private ES.Controls.CustomSitemapPanel customSitemapPanel;
		private System.Windows.Forms.GroupBox groupBoxLocalSettings;
		private System.Windows.Forms.Label labelFolder;
		private ES.Controls.CustomTextBox textBoxFolder;
		private System.Windows.Forms.Label labelSiteUrl;
		private ES.Controls.CustomTextBox textBoxSiteUrl;
		private System.Windows.Forms.Label labelInfo;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private ES.Controls.GradientToolTip toolTip;
		private System.ComponentModel.Container components;


		public CreateLocalSitemapDialog()
		{
			InitializeComponent();

			LangDic.ApplyLanguage(this, toolTip);

			customSitemapPanel.TitleText = LangDic.GetText("str_AddLocalFiles");

			// Created once here; OnLoad clears and refills it each time the dialog is shown.
			m_ExtensionPartDict = new StringDictionary();

			m_Working = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Runs on the worker thread started in OnClickAddFiles and recurses depth first. The
		/// relative path is "" for the folder itself and "sub/deeper" below it.
		/// </summary>
		private void Explore(string relativePath)
		{
			DirectoryInfo dirInfo = null;
			String url = null;
			SiteMapItem myItem = null;

			try
			{
				// A stop request is only seen on entry to each directory.
				if (m_Working == false)
				{
					labelInfo.Text = LangDic.GetText("str_StoppingLocalCrawler");
					return;
				}

				// Path.Combine with an empty relative path gives the folder itself. Deeper paths
				// are joined with "/", which Windows also accepts as a separator.
				dirInfo = new DirectoryInfo(Path.Combine(m_Folder, relativePath));
				labelInfo.Text = LangDic.GetText("str_Processing_Local") + dirInfo.FullName;

				foreach (FileInfo file in dirInfo.GetFiles())
				{
					url = m_SiteUrl + "/" + (relativePath.Length > 0 ? relativePath + "/" : "") + file.Name;

					// The extension check looks only at the file name, while the exclude and
					// include parts are matched against the whole URL.
					if (!CheckExtensionsPart(file.Name) || !CheckExcludeParts(url) || !CheckIncludeParts(url))
					{
						continue;
					}
					// When CreateCheckedItem returns null, no properties are set and the loop
					// moves on to the next file.
					myItem = SiteMap.This.CreateCheckedItem(url, null, null);
					if (myItem != null)
					{
						myItem.Priority = SiteMap.This.GetPriorityByDepth(url);
						// The file's last write time becomes the item's LastModified; the tests
						// check this for index.html.
						myItem.LastModified = file.LastWriteTime;
						myItem.ChangeFrequency = SiteMap.This.Frequency;
						SiteMap.This.SetSitemapItemPropertiesFromSettings(myItem);
					}
				}

				foreach (DirectoryInfo dir in dirInfo.GetDirectories())
				{
					url = m_SiteUrl + "/" + (relativePath.Length > 0 ? relativePath + "/" : "") + dir.Name;

					// A directory rejected by the exclude parts is also not descended into. One that
					// fails the include parts is not added, but its files are still walked.
					if (!CheckExcludeParts(url))
					{
						continue;
					}
					myItem = CheckIncludeParts(url) ? SiteMap.This.CreateCheckedItem(url, null, null) : null;
					if (myItem != null)
					{
						myItem.Priority = SiteMap.This.GetPriorityByDepth(url);
						myItem.LastModified = dir.LastWriteTime;
						myItem.ChangeFrequency = SiteMap.This.Frequency;
						SiteMap.This.SetSitemapItemPropertiesFromSettings(myItem);
					}

					// The child's relative path is built with "/", so "sub" and "deep" give
					// "sub/deep", and the URL built inside that call is "site/sub/deep/...".
					Explore(relativePath.Length > 0 ? relativePath + "/" + dir.Name : dir.Name);
				}
			}
			catch (Exception ex)
			{
				// The exception text is shown in a message box, and m_Working is cleared.
				MsgBox.Show(LangDic.GetText("URLException") + ex.Message, "BrareDor");
				labelInfo.Text = String.Empty;

				// Every remaining call ends at the stop check.
				m_Working = false;
			}
		}

		private void StartExplore()
		{
			// The empty relative path starts the walk at the root folder.
			Explore(String.Empty);

			// m_Working is still true here only if no stop click and no exception cleared it. In
			// that case the completion text replaces the status; otherwise the stopping text or
			// the empty text stays.
			if (m_Working == true)
			{
				labelInfo.Text = LangDic.GetText("str_AddingLocalComplate");
			}

			progressBar.Visible = false;
			groupBoxLocalSettings.Enabled = true;

			buttonCreateSitemap.Text = LangDic.GetText("buttonCreateSitemap");
			buttonCreateSitemap.Enabled = true;

			// Cleared only after the controls are restored. From here on OnFormClosing lets the
			// dialog close and a new click starts a fresh walk.
			m_Working = false;

			// The list view is virtual, so setting its size to the item count is what makes the
			// new items visible.
			SiteMap.ListView.VirtualListSize = SiteMap.This.ItemCount;

			SiteMap.GroupBox.Text = string.Format(LangDic.GetText("str_UrlsCount"), SiteMap.This.ItemCount);
		}

		/// <summary>
		/// A URL passes when there is no include regex or when any include part appears in it,
		/// ignoring case.
		/// </summary>
		private bool CheckIncludeParts(string url)
		{
			return (m_IncludePartRegex == null || m_IncludePartRegex.IsMatch(url));
		}

		/// <summary>
		/// A URL passes when there is no exclude regex or when none of the exclude parts appears in
		/// it.
		/// </summary>
		private bool CheckExcludeParts(string url)
		{
			return (m_ExcludePartRegex == null || !m_ExcludePartRegex.IsMatch(url));
		}

		/// <summary>
		/// A file passes when its extension is one of the project's file extensions (any case),
		/// or when the project lists none.
		/// </summary>
		private bool CheckExtensionsPart(string name)
		{
			// Only the text after the last dot counts: "page.php" gives "php" and "a.tar.gz" gives
			// "gz". A name without a dot fails whenever the dictionary is not empty.
			int dot = name.LastIndexOf('.');

			if (m_ExtensionPartDict.Count == 0)
			{
				return true;
			}
			return (dot >= 0 && m_ExtensionPartDict.ContainsKey(name.Substring(dot + 1)));
		}

		/// <summary>
		/// The parts are plain text, so "/admin/" matches any URL holding it. No parts gives null.
		/// </summary>
		private static Regex CreatePartsRegex(StringCollection parts)
		{
			// Each part is trimmed, blank parts are dropped, and the rest are escaped so that
			// characters such as "." and "?" match literally.
			StringCollection escaped = new StringCollection();

			foreach (string part in parts)
			{
				if (part.Trim().Length > 0)
				{
					escaped.Add(Regex.Escape(part.Trim()));
				}
			}
			if (escaped.Count == 0)
			{
				return null;
			}
			string[] array = new string[escaped.Count];
			escaped.CopyTo(array, 0);
			// Example: parts "/admin/" and ".htm" give the pattern "/admin/|\.htm", which matches
			// either text anywhere in a URL, in any case.
			return new Regex(String.Join("|", array), RegexOptions.IgnoreCase);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Shared setup for the three FadeButtons. Only the name, text, position, size and tab
		/// index differ between them.
		/// </summary>
		private static ES.Controls.FadeButton CreateButton(string name, string text, Point location, Size size, int tabIndex)
		{
			ES.Controls.FadeButton button = new ES.Controls.FadeButton();
			button.BackColor = System.Drawing.Color.Transparent;
			button.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
			button.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
			button.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
			button.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
			button.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
			button.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
			button.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
			button.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
			button.FadingSpeed = 15;
			button.FlatAppearance.BorderSize = 0;
			button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			button.GroupPosition = ES.Controls.FadeButton.GroupPos.Center;
			button.IsPressed = false;
			button.KeepPress = false;
			button.Location = location;
			button.Name = name;
			button.Radius = 6;
			button.ShowBase = ES.Controls.FadeButton.EShowBase.Allways;
			button.Size = size;
			button.TabIndex = tabIndex;
			button.Text = text;
			button.UseVisualStyleBackColor = true;
			return button;
		}

		/// <summary>
		/// Both text boxes start 440 pixels wide; InitializeComponent narrows the folder box
		/// afterwards so that Browse fits beside it.
		/// </summary>
		private static ES.Controls.CustomTextBox CreateTextBox(string name, string waterText, Point location, int tabIndex)
		{
			ES.Controls.CustomTextBox textBox = new ES.Controls.CustomTextBox();
			textBox.ActivateCtrlA = true;
			textBox.FocusSelect = false;
			textBox.Location = location;
			textBox.Name = name;
			textBox.Size = new System.Drawing.Size(440, 20);
			textBox.TabIndex = tabIndex;
			textBox.WaterText = waterText;
			textBox.WaterTextForeColor = System.Drawing.Color.Gray;
			textBox.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			return textBox;
		}

		/// <summary>
		/// Wires the Add files click, the Browse click, Load and FormClosing. Cancel closes the
		/// dialog through its DialogResult, which OnFormClosing refuses while a walk runs.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonCancel = CreateButton("buttonCancel", "Cancel", new System.Drawing.Point(433, 236), new System.Drawing.Size(75, 23), 2);
			this.buttonCreateSitemap = CreateButton("buttonCreateSitemap", "Add files", new System.Drawing.Point(327, 236), new System.Drawing.Size(100, 23), 1);
			this.buttonBrowse = CreateButton("buttonBrowse", "Browse...", new System.Drawing.Point(415, 40), new System.Drawing.Size(75, 23), 1);
			this.customSitemapPanel = new ES.Controls.CustomSitemapPanel();
			this.labelInfo = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.groupBoxLocalSettings = new System.Windows.Forms.GroupBox();
			this.labelFolder = new System.Windows.Forms.Label();
			this.textBoxFolder = CreateTextBox("textBoxFolder", "C:\\www\\example.com", new System.Drawing.Point(6, 41), 0);
			this.labelSiteUrl = new System.Windows.Forms.Label();
			this.textBoxSiteUrl = CreateTextBox("textBoxSiteUrl", "http://www.example.com/", new System.Drawing.Point(6, 90), 2);
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.toolTip = new ES.Controls.GradientToolTip();
			this.customSitemapPanel.SuspendLayout();
			this.groupBoxLocalSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// 
			// buttonCreateSitemap
			// 
			this.buttonCreateSitemap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCreateSitemap.Click += new System.EventHandler(this.OnClickAddFiles);
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Click += new System.EventHandler(this.OnClickBrowse);
			this.textBoxFolder.Size = new System.Drawing.Size(403, 20);
			// 
			// customSitemapPanel
			// 
			this.customSitemapPanel.Controls.Add(this.labelInfo);
			this.customSitemapPanel.Controls.Add(this.progressBar);
			this.customSitemapPanel.Controls.Add(this.groupBoxLocalSettings);
			this.customSitemapPanel.DescriptionText = "";
			this.customSitemapPanel.DescriptionTextColor = System.Drawing.Color.Black;
			this.customSitemapPanel.DescriptionTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.customSitemapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customSitemapPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			this.customSitemapPanel.GragientColor1 = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(248)), ((System.Byte)(254)));
			this.customSitemapPanel.GragientColor2 = System.Drawing.Color.FromArgb(((System.Byte)(217)), ((System.Byte)(232)), ((System.Byte)(253)));
			this.customSitemapPanel.LinePenColor = System.Drawing.Color.Black;
			this.customSitemapPanel.Location = new System.Drawing.Point(0, 0);
			this.customSitemapPanel.Name = "customSitemapPanel";
			this.customSitemapPanel.Size = new System.Drawing.Size(520, 278);
			this.customSitemapPanel.TabIndex = 1;
			this.customSitemapPanel.TitleText = "";
			this.customSitemapPanel.TitleTextColor = System.Drawing.Color.Black;
			this.customSitemapPanel.TitleTextFont = new System.Drawing.Font("Microsoft Sans Serif", 13.25F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			// 
			// labelInfo
			// 
			this.labelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelInfo.Location = new System.Drawing.Point(12, 218);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(496, 13);
			this.labelInfo.TabIndex = 2;
			this.labelInfo.Visible = false;
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.progressBar.Location = new System.Drawing.Point(12, 240);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(309, 15);
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.progressBar.TabIndex = 1;
			this.progressBar.Visible = false;
			// 
			// groupBoxLocalSettings
			// 
			this.groupBoxLocalSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxLocalSettings.Controls.Add(this.buttonBrowse);
			this.groupBoxLocalSettings.Controls.Add(this.textBoxSiteUrl);
			this.groupBoxLocalSettings.Controls.Add(this.labelSiteUrl);
			this.groupBoxLocalSettings.Controls.Add(this.textBoxFolder);
			this.groupBoxLocalSettings.Controls.Add(this.labelFolder);
			this.groupBoxLocalSettings.Location = new System.Drawing.Point(12, 55);
			this.groupBoxLocalSettings.Name = "groupBoxLocalSettings";
			this.groupBoxLocalSettings.Size = new System.Drawing.Size(496, 152);
			this.groupBoxLocalSettings.TabIndex = 0;
			this.groupBoxLocalSettings.TabStop = false;
			this.groupBoxLocalSettings.Text = "Local folder";
			// 
			// labelFolder
			// 
			this.labelFolder.AutoSize = true;
			this.labelFolder.Location = new System.Drawing.Point(6, 25);
			this.labelFolder.Name = "labelFolder";
			this.labelFolder.TabIndex = 2;
			this.labelFolder.Text = "Folder";
			// 
			// labelSiteUrl
			// 
			this.labelSiteUrl.AutoSize = true;
			this.labelSiteUrl.Location = new System.Drawing.Point(6, 74);
			this.labelSiteUrl.Name = "labelSiteUrl";
			this.labelSiteUrl.TabIndex = 2;
			this.labelSiteUrl.Text = "Site address of the folder";
			// 
			// toolTip
			// 
			this.toolTip.BackColor = System.Drawing.Color.Transparent;
			this.toolTip.BordersColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.toolTip.DownColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(228)), ((System.Byte)(253)));
			this.toolTip.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.toolTip.OwnerDraw = true;
			this.toolTip.UperColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(248)), ((System.Byte)(254)));
			// 
			// CreateLocalSitemapDialog
			// 
			this.AcceptButton = this.buttonCreateSitemap;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(520, 278);
			this.Controls.Add(this.buttonCreateSitemap);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.customSitemapPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateLocalSitemapDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.OnLoad);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
			this.customSitemapPanel.ResumeLayout(false);
			this.groupBoxLocalSettings.ResumeLayout(false);
			this.groupBoxLocalSettings.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The project's extensions and exclude and include parts are read each time the dialog
		/// opens, so a change in the project settings applies to the next walk.
		/// </summary>
		private void OnLoad(object sender, EventArgs e)
		{
			// Cleared first so extensions from an earlier showing do not linger. A repeated
			// extension only overwrites its own key.
			m_ExtensionPartDict.Clear();
			foreach (string extension in SiteMap.This.FileExtensions)
			{
				if (extension.Trim().Length > 0)
				{
					m_ExtensionPartDict[extension.Trim()] = extension.Trim();
				}
			}
			m_ExcludePartRegex = CreatePartsRegex(SiteMap.This.Exceptions);
			m_IncludePartRegex = CreatePartsRegex(SiteMap.This.Includes);
		}

		private void OnClickBrowse(object sender, EventArgs e)
		{
			// The browser opens at whatever folder is already typed, and the box changes only when
			// the user confirms with OK.
			folderBrowserDialog.SelectedPath = textBoxFolder.Text;
			if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
			{
				textBoxFolder.Text = folderBrowserDialog.SelectedPath;
			}
		}

		private void OnClickAddFiles(object sender, EventArgs e)
		{
			Thread myTread = null;

			if (m_Working == false)
			{
				// The boxes are read here, on the thread that owns them.
				m_Folder = textBoxFolder.Text;
				m_SiteUrl = textBoxSiteUrl.Text.TrimEnd('/');

				// The thread runs StartExplore, which performs the walk and then the cleanup of
				// the controls.
				myTread = new Thread(StartExplore);

				labelInfo.Visible = true;
				progressBar.Visible = true;
				groupBoxLocalSettings.Enabled = false;

				buttonCreateSitemap.Text = LangDic.GetText("buttonStop");

				// Set before Start, so the first check in Explore already sees a running walk.
				m_Working = true;

				myTread.Start();
			}
			else
			{
				// The button stays disabled until StartExplore re-enables it, so no new walk can
				// start while the old thread is still finishing.
				buttonCreateSitemap.Enabled = false;
				m_Working = false;
			}
		}

		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			if (m_Working == true)
			{
				// Closing is refused while a walk runs; the user has to stop it first.
				e.Cancel = true;
			}
		}
	}
}
