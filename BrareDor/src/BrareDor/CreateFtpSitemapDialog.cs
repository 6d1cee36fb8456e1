using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using ES;
using BELVOVEX.NET;
using ES.Controls;
using System.Text.RegularExpressions;
using System.Threading;

namespace BrareDor
{
	public partial class CreateFtpSitemapDialog : Form
	{

		private bool m_Working;

		private StringDictionary m_ExtensionPartDict;

		private Regex m_ExcludePartRegex;

		private Regex m_IncludePartRegex;

		private ES.Controls.FadeButton buttonCancel;
		private ES.Controls.FadeButton buttonCreateSitemap;
		private ES.Controls.CustomSitemapPanel customSitemapPanel;
		private System.Windows.Forms.GroupBox groupBoxFTPSettings;
		private System.Windows.Forms.Label labelFTPServer;
		private ES.Controls.CustomTextBox textBoxFTPServer;
		private System.Windows.Forms.Label labelLogin;
		private ES.Controls.CustomTextBox textBoxLogin;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.TextBox textBoxPassword;
		private ES.Controls.CustomTextBox textBoxDirectory;
		private System.Windows.Forms.Label labelDirectory;
		private System.Windows.Forms.CheckBox checkBoxUsePassiveMode;
		private System.Windows.Forms.CheckBox checkBoxKeepAlive;
		private ES.Controls.FadeButton buttonImportFromSettings;
		private System.Windows.Forms.Label labelInfo;
		private System.Windows.Forms.ProgressBar progressBar;
		private ES.Controls.GradientToolTip toolTip;
		private System.ComponentModel.Container components;


		public CreateFtpSitemapDialog()
		{
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();		

			LangDic.ApplyLanguage(this, null);

			groupBoxFTPSettings.Text = LangDic.GetText("tabPageFTPSettings");
			customSitemapPanel.TitleText = LangDic.GetText("str_AddFtpFiles");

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
		/// Runs on the worker thread started in OnClickAddFiles and recurses depth first, with one
		/// FTPDirectoryInfo per folder built from the current box values.
		/// </summary>
		private void Explore(Object dir)
		{

			FTPDirectoryInfo dirInfo = null;


			String url = null;

			String sDir = dir as string;

			String login = null;
			String password = null;
			String directory = null;
			bool usePassive = false;
			bool keepAlive = false;

			SiteMapItem directoryItem = null;
			SiteMapItem fileItem = null;

			try
			{
			
				// A stop request is only seen here, on entry to each directory, so the current
				// listing finishes first. An error also clears m_Working, so every remaining call
				// ends here too.
				if (m_Working == false)
				{
					this.Invoke((MethodInvoker)delegate
					{
						labelInfo.Text = LangDic.GetText("str_StoppingFTPCrawler");
						progressBar.Visible = false;
						groupBoxFTPSettings.Enabled = true;

						buttonCreateSitemap.Text = LangDic.GetText("buttonCreateSitemap");
						buttonCreateSitemap.Enabled = true;

						m_Working = false;

						SiteMap.ListView.VirtualListSize = SiteMap.This.ItemCount;
						
						SiteMap.GroupBox.Text = string.Format(LangDic.GetText("str_UrlsCount"),SiteMap.This.ItemCount);
					});
					return;
				}

				this.Invoke((MethodInvoker)delegate
				{
					labelInfo.Text = LangDic.GetText("str_Processing_FTP") + sDir;
					login = textBoxLogin.Text;
					password = textBoxPassword.Text;
					directory = textBoxDirectory.Text;
					usePassive = checkBoxUsePassiveMode.Checked;
					keepAlive = checkBoxKeepAlive.Checked;
				});
				dirInfo = new FTPDirectoryInfo(sDir, login, password, directory,usePassive,keepAlive);
			
			
				foreach (FTPFileInfo file in dirInfo.GetFile())
				{
					url = "http://" + sDir + "/" + file.Name;
					url = (string.IsNullOrEmpty(directory)?url:url.Replace("/" + CorrectDirectoryEntry(directory), ""));

					// Only files go through the extension check; directories are filtered by the
					// exclude and include patterns alone.
					if (!CheckExtensionsPart(file.Name))
					{
						continue;
					}
					if (!CheckExcludeParts(url))
					{
						continue;
					}
					if (!CheckIncludeParts(url))
					{
						continue;
					}
					fileItem = SiteMap.This.CreateCheckedItem(url, null, null);
					
					// A null result is skipped and gets no properties.
					if (fileItem != null)
					{
						fileItem.Priority = SiteMap.This.GetPriorityByDepth(url);
						fileItem.LastModified = SiteMap.This.LastModified;
						fileItem.ChangeFrequency = SiteMap.This.Frequency;
						SiteMap.This.SetSitemapItemPropertiesFromSettings(fileItem);
					}
				}

				foreach (FTPFileInfo subDirectory in dirInfo.GetDirectory())
				{
					url = "http://" + sDir + "/" + subDirectory.Name;
					url = (string.IsNullOrEmpty(directory)?url:url.Replace("/" + CorrectDirectoryEntry(directory), ""));

					// A directory rejected by the exclude parts is also not descended into, so nothing
					// below it is added. One that fails the include parts is not added, but its files
					// are still listed.
					if (!CheckExcludeParts(url))
					{
						continue;
					}

					directoryItem = CheckIncludeParts(url) ? SiteMap.This.CreateCheckedItem(url,null,null) : null;

					if (directoryItem != null)
					{
						directoryItem.Priority = SiteMap.This.GetPriorityByDepth(url);
						directoryItem.LastModified = SiteMap.This.LastModified;
						directoryItem.ChangeFrequency = SiteMap.This.Frequency;
						SiteMap.This.SetSitemapItemPropertiesFromSettings(directoryItem);
					}

					Explore(sDir + "/" + subDirectory.Name);
				}
			}
			catch(Exception ex)
			{
				
				this.Invoke((MethodInvoker)delegate
				{
					MsgBox.Show(LangDic.GetText("URLException") + ex.Message, "SiteMapWritePro");
					labelInfo.Text = String.Empty;
					progressBar.Visible = false;
					groupBoxFTPSettings.Enabled = true;

					buttonCreateSitemap.Text = LangDic.GetText("buttonCreateSitemap");
					buttonCreateSitemap.Enabled = true;

					m_Working = false;

					SiteMap.ListView.VirtualListSize = SiteMap.This.ItemCount;
					
					SiteMap.GroupBox.Text = string.Format(LangDic.GetText("str_UrlsCount"),SiteMap.This.ItemCount);
				});
				return;
			}
			
		
		}

		private void StartExplore()
		{
			// With server "ftp.example.com" and directory "/public_html/" this gives
			// "ftp.example.com/public_html"; with no directory the server text is used as is.
			string start = null;
			this.Invoke((MethodInvoker)delegate
			{
				start = CorrectHostEntry(textBoxFTPServer.Text) + CorrectDirectoryEntry(textBoxDirectory.Text);
			});
			Explore(start);

			this.Invoke((MethodInvoker)delegate
			{
				// m_Working is false here after a stop or an error, so the completion text is shown
				// only for a full crawl.
				if (m_Working == true)
				{
					labelInfo.Text = LangDic.GetText("str_AddingFtpComplate");
				}

				progressBar.Visible = false;
				groupBoxFTPSettings.Enabled = true;

				buttonCreateSitemap.Text = LangDic.GetText("buttonCreateSitemap");
				buttonCreateSitemap.Enabled = true;

				// Clearing the flag lets the dialog close again and lets the next click start a new
				// crawl.
				m_Working = false;

				SiteMap.ListView.VirtualListSize = SiteMap.This.ItemCount;
				
				SiteMap.GroupBox.Text = string.Format(LangDic.GetText("str_UrlsCount"),SiteMap.This.ItemCount);
			});
		}

		private bool CheckIncludeParts(string url)
		{
			// A null pattern lets every URL through.
			if (m_IncludePartRegex == null)
			{
				return true;
			}

			return m_IncludePartRegex.IsMatch(url);
		}

		private bool CheckExcludeParts(string url)
		{
			if (m_ExcludePartRegex == null)
			{
				return true;
			}
			if (m_ExcludePartRegex.IsMatch(url))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// A file passes when its extension is one of the project's file extensions (any case),
		/// or when the project lists none.
		/// </summary>
		private bool CheckExtensionsPart(string name)
		{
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
			return new Regex(String.Join("|", array), RegexOptions.IgnoreCase);
		}

		/// <summary>
		/// The project's extensions and exclude and include parts are read each time the dialog
		/// opens, so a change in the project settings applies to the next listing.
		/// </summary>
		private void OnLoad(object sender, EventArgs e)
		{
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

		private string CorrectHostEntry(string ftpHost)
		{
			
			return (string.IsNullOrEmpty(textBoxDirectory.Text)?ftpHost:(ftpHost.EndsWith("/") ? ftpHost : ftpHost + "/"));
		}

		private string CorrectDirectoryEntry(string ftpDirectory)
		{
			if (string.IsNullOrEmpty(ftpDirectory))
			{
				return ftpDirectory;
			}
			// Only one slash is removed at each end.
			ftpDirectory = (ftpDirectory.StartsWith("/") == true ? ftpDirectory.Remove(0, 1) : ftpDirectory);
			return (ftpDirectory.EndsWith("/") == true ? ftpDirectory.Remove(ftpDirectory.Length-1) : ftpDirectory);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonCancel = new ES.Controls.FadeButton();
			this.buttonCreateSitemap = new ES.Controls.FadeButton();
			this.customSitemapPanel = new ES.Controls.CustomSitemapPanel();
			this.labelInfo = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.groupBoxFTPSettings = new System.Windows.Forms.GroupBox();
			this.buttonImportFromSettings = new ES.Controls.FadeButton();
			this.checkBoxKeepAlive = new System.Windows.Forms.CheckBox();
			this.checkBoxUsePassiveMode = new System.Windows.Forms.CheckBox();
			this.labelDirectory = new System.Windows.Forms.Label();
			this.textBoxDirectory = new ES.Controls.CustomTextBox();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.labelPassword = new System.Windows.Forms.Label();
			this.textBoxLogin = new ES.Controls.CustomTextBox();
			this.labelLogin = new System.Windows.Forms.Label();
			this.textBoxFTPServer = new ES.Controls.CustomTextBox();
			this.labelFTPServer = new System.Windows.Forms.Label();
			this.toolTip = new ES.Controls.GradientToolTip();
			this.customSitemapPanel.SuspendLayout();
			this.groupBoxFTPSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
			this.buttonCancel.ColorBase = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(209)), ((System.Byte)(239)));
			this.buttonCancel.ColorBaseStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(59)), ((System.Byte)(66)), ((System.Byte)(76)));
			this.buttonCancel.ColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(157)), ((System.Byte)(157)), ((System.Byte)(157)));
			this.buttonCancel.ColorDisabledStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(76)), ((System.Byte)(76)));
			this.buttonCancel.ColorOn = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(213)), ((System.Byte)(89)));
			this.buttonCancel.ColorOnStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(63)), ((System.Byte)(26)));
			this.buttonCancel.ColorPress = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(127)), ((System.Byte)(0)));
			this.buttonCancel.ColorPressStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(153)), ((System.Byte)(76)), ((System.Byte)(0)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FadingSpeed = 15;
			this.buttonCancel.FlatAppearance.BorderSize = 0;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.GroupPosition = ES.Controls.FadeButton.GroupPos.Center;
			this.buttonCancel.IsPressed = false;
			this.buttonCancel.KeepPress = false;
			this.buttonCancel.Location = new System.Drawing.Point(433, 236);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Radius = 6;
			this.buttonCancel.ShowBase = ES.Controls.FadeButton.EShowBase.Allways;
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonCreateSitemap
			// 
			this.buttonCreateSitemap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCreateSitemap.BackColor = System.Drawing.Color.Transparent;
			this.buttonCreateSitemap.ColorBase = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(209)), ((System.Byte)(239)));
			this.buttonCreateSitemap.ColorBaseStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(59)), ((System.Byte)(66)), ((System.Byte)(76)));
			this.buttonCreateSitemap.ColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(157)), ((System.Byte)(157)), ((System.Byte)(157)));
			this.buttonCreateSitemap.ColorDisabledStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(76)), ((System.Byte)(76)));
			this.buttonCreateSitemap.ColorOn = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(213)), ((System.Byte)(89)));
			this.buttonCreateSitemap.ColorOnStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(63)), ((System.Byte)(26)));
			this.buttonCreateSitemap.ColorPress = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(127)), ((System.Byte)(0)));
			this.buttonCreateSitemap.ColorPressStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(153)), ((System.Byte)(76)), ((System.Byte)(0)));
			this.buttonCreateSitemap.FadingSpeed = 15;
			this.buttonCreateSitemap.FlatAppearance.BorderSize = 0;
			this.buttonCreateSitemap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCreateSitemap.GroupPosition = ES.Controls.FadeButton.GroupPos.Center;
			this.buttonCreateSitemap.IsPressed = false;
			this.buttonCreateSitemap.KeepPress = false;
			this.buttonCreateSitemap.Location = new System.Drawing.Point(327, 236);
			this.buttonCreateSitemap.Name = "buttonCreateSitemap";
			this.buttonCreateSitemap.Radius = 6;
			this.buttonCreateSitemap.ShowBase = ES.Controls.FadeButton.EShowBase.Allways;
			this.buttonCreateSitemap.Size = new System.Drawing.Size(100, 23);
			this.buttonCreateSitemap.TabIndex = 1;
			this.buttonCreateSitemap.Text = "Add files";
			this.buttonCreateSitemap.UseVisualStyleBackColor = true;
			this.buttonCreateSitemap.Click += new System.EventHandler(this.OnClickAddFiles);
			// 
			// customSitemapPanel
			// 
			this.customSitemapPanel.Controls.Add(this.labelInfo);
			this.customSitemapPanel.Controls.Add(this.progressBar);
			this.customSitemapPanel.Controls.Add(this.groupBoxFTPSettings);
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
			this.labelInfo.Text = "Info .... ";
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
			// groupBoxFTPSettings
			// 
			this.groupBoxFTPSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxFTPSettings.Controls.Add(this.buttonImportFromSettings);
			this.groupBoxFTPSettings.Controls.Add(this.checkBoxKeepAlive);
			this.groupBoxFTPSettings.Controls.Add(this.checkBoxUsePassiveMode);
			this.groupBoxFTPSettings.Controls.Add(this.labelDirectory);
			this.groupBoxFTPSettings.Controls.Add(this.textBoxDirectory);
			this.groupBoxFTPSettings.Controls.Add(this.textBoxPassword);
			this.groupBoxFTPSettings.Controls.Add(this.labelPassword);
			this.groupBoxFTPSettings.Controls.Add(this.textBoxLogin);
			this.groupBoxFTPSettings.Controls.Add(this.labelLogin);
			this.groupBoxFTPSettings.Controls.Add(this.textBoxFTPServer);
			this.groupBoxFTPSettings.Controls.Add(this.labelFTPServer);
			this.groupBoxFTPSettings.Location = new System.Drawing.Point(12, 55);
			this.groupBoxFTPSettings.Name = "groupBoxFTPSettings";
			this.groupBoxFTPSettings.Size = new System.Drawing.Size(496, 152);
			this.groupBoxFTPSettings.TabIndex = 0;
			this.groupBoxFTPSettings.TabStop = false;
			this.groupBoxFTPSettings.Text = "Параметры FTP";
			// 
			// buttonImportFromSettings
			// 
			this.buttonImportFromSettings.BackColor = System.Drawing.Color.Transparent;
			this.buttonImportFromSettings.ColorBase = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(209)), ((System.Byte)(239)));
			this.buttonImportFromSettings.ColorBaseStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(59)), ((System.Byte)(66)), ((System.Byte)(76)));
			this.buttonImportFromSettings.ColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(157)), ((System.Byte)(157)), ((System.Byte)(157)));
			this.buttonImportFromSettings.ColorDisabledStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(76)), ((System.Byte)(76)));
			this.buttonImportFromSettings.ColorOn = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(213)), ((System.Byte)(89)));
			this.buttonImportFromSettings.ColorOnStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(63)), ((System.Byte)(26)));
			this.buttonImportFromSettings.ColorPress = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(127)), ((System.Byte)(0)));
			this.buttonImportFromSettings.ColorPressStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(153)), ((System.Byte)(76)), ((System.Byte)(0)));
			this.buttonImportFromSettings.FadingSpeed = 15;
			this.buttonImportFromSettings.FlatAppearance.BorderSize = 0;
			this.buttonImportFromSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonImportFromSettings.GroupPosition = ES.Controls.FadeButton.GroupPos.Center;
			this.buttonImportFromSettings.IsPressed = false;
			this.buttonImportFromSettings.KeepPress = false;
			this.buttonImportFromSettings.Location = new System.Drawing.Point(315, 123);
			this.buttonImportFromSettings.Name = "buttonImportFromSettings";
			this.buttonImportFromSettings.Radius = 6;
			this.buttonImportFromSettings.ShowBase = ES.Controls.FadeButton.EShowBase.Allways;
			this.buttonImportFromSettings.Size = new System.Drawing.Size(175, 23);
			this.buttonImportFromSettings.TabIndex = 6;
			this.buttonImportFromSettings.Text = "Import from settings";
			this.buttonImportFromSettings.UseVisualStyleBackColor = true;
			this.buttonImportFromSettings.Click += new System.EventHandler(this.OnClickImportFromSettings);
			// 
			// checkBoxKeepAlive
			// 
			this.checkBoxKeepAlive.AutoSize = true;
			this.checkBoxKeepAlive.Location = new System.Drawing.Point(6, 129);
			this.checkBoxKeepAlive.Name = "checkBoxKeepAlive";
			this.checkBoxKeepAlive.Size = new System.Drawing.Size(171, 17);
			this.checkBoxKeepAlive.TabIndex = 5;
			this.checkBoxKeepAlive.Text = "Поддерживать подключение";
			this.checkBoxKeepAlive.UseVisualStyleBackColor = true;
			// 
			// checkBoxUsePassiveMode
			// 
			this.checkBoxUsePassiveMode.AutoSize = true;
			this.checkBoxUsePassiveMode.Checked = true;
			this.checkBoxUsePassiveMode.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxUsePassiveMode.Location = new System.Drawing.Point(6, 106);
			this.checkBoxUsePassiveMode.Name = "checkBoxUsePassiveMode";
			this.checkBoxUsePassiveMode.Size = new System.Drawing.Size(259, 17);
			this.checkBoxUsePassiveMode.TabIndex = 4;
			this.checkBoxUsePassiveMode.Text = "Используйте пассивный режим для передачи";
			this.checkBoxUsePassiveMode.UseVisualStyleBackColor = true;
			// 
			// labelDirectory
			// 
			this.labelDirectory.AutoSize = true;
			this.labelDirectory.Location = new System.Drawing.Point(260, 64);
			this.labelDirectory.Name = "labelDirectory";
			this.labelDirectory.Size = new System.Drawing.Size(69, 13);
			this.labelDirectory.TabIndex = 2;
			this.labelDirectory.Text = "Директория";
			// 
			// textBoxDirectory
			// 
			this.textBoxDirectory.ActivateCtrlA = true;
			this.textBoxDirectory.FocusSelect = false;
			this.textBoxDirectory.Location = new System.Drawing.Point(260, 80);
			this.textBoxDirectory.Name = "textBoxDirectory";
			this.textBoxDirectory.Size = new System.Drawing.Size(230, 20);
			this.textBoxDirectory.TabIndex = 3;
			this.textBoxDirectory.WaterText = "/public_html/";
			this.textBoxDirectory.WaterTextForeColor = System.Drawing.Color.Gray;
			this.textBoxDirectory.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(6, 80);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.Size = new System.Drawing.Size(230, 20);
			this.textBoxPassword.TabIndex = 2;
			this.textBoxPassword.UseSystemPasswordChar = true;
			// 
			// labelPassword
			// 
			this.labelPassword.AutoSize = true;
			this.labelPassword.Location = new System.Drawing.Point(6, 64);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(45, 13);
			this.labelPassword.TabIndex = 2;
			this.labelPassword.Text = "Пароль";
			// 
			// textBoxLogin
			// 
			this.textBoxLogin.ActivateCtrlA = true;
			this.textBoxLogin.FocusSelect = false;
			this.textBoxLogin.Location = new System.Drawing.Point(260, 41);
			this.textBoxLogin.Name = "textBoxLogin";
			this.textBoxLogin.Size = new System.Drawing.Size(230, 20);
			this.textBoxLogin.TabIndex = 1;
			this.textBoxLogin.WaterText = "admin";
			this.textBoxLogin.WaterTextForeColor = System.Drawing.Color.Gray;
			this.textBoxLogin.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			// 
			// labelLogin
			// 
			this.labelLogin.AutoSize = true;
			this.labelLogin.Location = new System.Drawing.Point(260, 25);
			this.labelLogin.Name = "labelLogin";
			this.labelLogin.Size = new System.Drawing.Size(38, 13);
			this.labelLogin.TabIndex = 2;
			this.labelLogin.Text = "Логин";
			// 
			// textBoxFTPServer
			// 
			this.textBoxFTPServer.ActivateCtrlA = true;
			this.textBoxFTPServer.FocusSelect = false;
			this.textBoxFTPServer.Location = new System.Drawing.Point(6, 41);
			this.textBoxFTPServer.Name = "textBoxFTPServer";
			this.textBoxFTPServer.Size = new System.Drawing.Size(230, 20);
			this.textBoxFTPServer.TabIndex = 0;
			this.textBoxFTPServer.WaterText = "ftp.example.com";
			this.textBoxFTPServer.WaterTextForeColor = System.Drawing.Color.Gray;
			this.textBoxFTPServer.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			// 
			// labelFTPServer
			// 
			this.labelFTPServer.AutoSize = true;
			this.labelFTPServer.Location = new System.Drawing.Point(6, 25);
			this.labelFTPServer.Name = "labelFTPServer";
			this.labelFTPServer.Size = new System.Drawing.Size(67, 13);
			this.labelFTPServer.TabIndex = 2;
			this.labelFTPServer.Text = "FTP Сервер";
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
			// CreateFtpSitemapDialog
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
			this.Name = "CreateFtpSitemapDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.OnLoad);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
			this.customSitemapPanel.ResumeLayout(false);
			this.groupBoxFTPSettings.ResumeLayout(false);
			this.groupBoxFTPSettings.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void OnClickImportFromSettings(object sender, EventArgs e)
		{
			// The start directory may be empty; the other three settings are required.
			if (string.IsNullOrEmpty(SiteMap.This.FTPLogin) || string.IsNullOrEmpty(SiteMap.This.FTPPassword) || string.IsNullOrEmpty(SiteMap.This.FTPServer))
			{
				MsgBox.Show(LangDic.GetText("str_NotAllFTPSettingsSet"), "BrareDor");
				return;
			}
			checkBoxKeepAlive.Checked = SiteMap.This.FTPKeepAlive;
			checkBoxUsePassiveMode.Checked = SiteMap.This.FTPUsePassive;
			textBoxPassword.Text = SiteMap.This.FTPPassword;
			textBoxDirectory.Text = SiteMap.This.FTPDirectory;
			textBoxFTPServer.Text = SiteMap.This.FTPServer;
			textBoxLogin.Text = SiteMap.This.FTPLogin;
		}
	
		private void OnClickAddFiles(object sender, EventArgs e)
		{
			Thread thread = null;


			if (m_Working == false)
			{
				
				thread = new Thread( StartExplore );
			
				labelInfo.Visible = true;
				progressBar.Visible = true;
				groupBoxFTPSettings.Enabled = false;

				buttonCreateSitemap.Text = LangDic.GetText("buttonStop");

				// Set before the thread starts, or the first Explore call would see false and take
				// the stop branch at once.
				m_Working = true;
				
				thread.Start();
			}
			else
			{
				// Stays disabled until the worker thread resets the button, so a crawl that is
				// stopping cannot be restarted.
				buttonCreateSitemap.Enabled = false;
				m_Working = false;
			}
			
		}

		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			if (m_Working == true)
			{
				// Closing is refused while a crawl runs; the user has to stop it first.
				e.Cancel = true;
			}
		}
	}
}
