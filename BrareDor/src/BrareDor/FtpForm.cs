/*
 * Dialog that lists the sitemap files a project produces, optionally regenerates them, and uploads
 * the checked ones to the project's FTP folder. The caller sets IsHtmlSitemal, HtmlGenerationType
 * and CategoriesCount before showing it, because OnLoad reads them to build the file names.
 * OnClickUpload starts Upload on a worker thread, which sends every control update back through
 * Invoke. The static FTP.Working flag is the shared run/stop signal and blocks closing, and
 * UpdateFormControls resets it when the thread ends.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
namespace BrareDor
{
	public partial class FtpForm : System.Windows.Forms.Form
	{
		protected bool m_IsHtmlSitemap;
		/// <summary>
		/// When this is 2 for an HTML sitemap, OnLoad lists one file per category rather than
		/// splitting by URL count.
		/// </summary>
		protected int m_HtmlGenerationType = 0;
		protected int m_CatigoriesCount = 0;
		/// <summary>
		/// Filled in OnLoad with .html, .xml or .xml.gz; appended to each listed name and shown
		/// when files are missing.
		/// </summary>
		protected string extension;
		private ES.Controls.CustomSitemapPanel customSitemapPanel;
		private ES.Controls.FadeButton buttonClose;
		private ES.Controls.FadeButton buttonUpload;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label labelFtpStatus;
		private System.Windows.Forms.CheckedListBox checkedListBox;
		private System.Windows.Forms.GroupBox groupBoxSitemapXmlInfo;
		private System.Windows.Forms.RadioButton radioButtonDoNotGenerate;
		private System.Windows.Forms.RadioButton radioButtonGenerate;
		private System.Windows.Forms.Label labelUploadProgress;
		private System.ComponentModel.Container components;
		/// <summary>
		/// Runs on the UI thread whenever Upload ends, by completion, stop or error: clears
		/// progress, re-enables inputs, clears FTP.Working so the form may close, and restores the
		/// caption OnClickUpload set to Stop.
		/// </summary>
		protected void UpdateFormControls()
		{
			this.labelFtpStatus.Update();
			this.progressBar.Value = 0;
			this.progressBar.Update();
			this.labelUploadProgress.Text = "";
			this.labelUploadProgress.Update();
			this.radioButtonDoNotGenerate.Enabled = true;
			this.radioButtonGenerate.Enabled = true;
			this.buttonClose.Enabled = true;
			BELVOVEX.Network.FTP.Working = false;
			this.buttonClose.Enabled = true;
			this.buttonUpload.Enabled = true;
			this.buttonUpload.Text = BELVOVEX.NET.LangDic.GetText("buttonUpload");
		}
		public bool IsHtmlSitemal
		{
			get
			{
				return this.m_IsHtmlSitemap;
			}
			set
			{
				this.m_IsHtmlSitemap = value;
			}
		}
		public int HtmlGenerationType
		{
			get
			{
				return this.m_HtmlGenerationType;
			}
			set
			{
				this.m_HtmlGenerationType = value;
			}
		}
		public int CategoriesCount
		{
			set
			{
				this.m_CatigoriesCount = value;
			}
		}
		/// <summary>
		/// If InitializeComponent or the language setup throws, flag stays false and the finally
		/// block disposes the half-built form before the exception propagates.
		/// </summary>
		public FtpForm()
		{
			bool flag = false;
			try
			{
				this.InitializeComponent();
				this.m_IsHtmlSitemap = false;
				this.m_HtmlGenerationType = 0;
				this.m_CatigoriesCount = 0;
				this.extension = string.Empty;
				BELVOVEX.NET.LangDic.ApplyLanguage(this, null);
				this.customSitemapPanel.TitleText = BELVOVEX.NET.LangDic.GetText("str_UploadSitemap");
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}
		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}
		/// <summary>
		/// Besides placement it wires the click, radio, Load and FormClosing handlers, and starts
		/// with Generate checked and the list disabled, as OnCheckedChanged sets for Generate.
		/// </summary>
		public void InitializeComponent()
		{
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.labelFtpStatus = new System.Windows.Forms.Label();
			this.checkedListBox = new System.Windows.Forms.CheckedListBox();
			this.groupBoxSitemapXmlInfo = new System.Windows.Forms.GroupBox();
			this.radioButtonDoNotGenerate = new System.Windows.Forms.RadioButton();
			this.radioButtonGenerate = new System.Windows.Forms.RadioButton();
			this.labelUploadProgress = new System.Windows.Forms.Label();
			this.customSitemapPanel = new ES.Controls.CustomSitemapPanel();
			this.buttonClose = new ES.Controls.FadeButton();
			this.buttonUpload = new ES.Controls.FadeButton();
			this.groupBoxSitemapXmlInfo.SuspendLayout();
			this.customSitemapPanel.SuspendLayout();
			base.SuspendLayout();
			this.progressBar.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom);
			this.progressBar.Location = new System.Drawing.Point(12, 285);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(431, 15);
			this.progressBar.TabIndex = 0;
			this.labelFtpStatus.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom);
			this.labelFtpStatus.AutoSize = true;
			this.labelFtpStatus.Location = new System.Drawing.Point(12, 269);
			this.labelFtpStatus.Name = "labelFtpStatus";
			this.labelFtpStatus.Size = new System.Drawing.Size(35, 13);
			this.labelFtpStatus.TabIndex = 3;
			this.labelFtpStatus.Text = "label1";
			this.checkedListBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom);
			this.checkedListBox.CheckOnClick = true;
			this.checkedListBox.Enabled = false;
			this.checkedListBox.FormattingEnabled = true;
			this.checkedListBox.Location = new System.Drawing.Point(6, 19);
			this.checkedListBox.MultiColumn = true;
			this.checkedListBox.Name = "checkedListBox";
			this.checkedListBox.Size = new System.Drawing.Size(419, 139);
			this.checkedListBox.TabIndex = 4;
			this.groupBoxSitemapXmlInfo.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom);
			this.groupBoxSitemapXmlInfo.Controls.Add(this.radioButtonDoNotGenerate);
			this.groupBoxSitemapXmlInfo.Controls.Add(this.checkedListBox);
			this.groupBoxSitemapXmlInfo.Controls.Add(this.radioButtonGenerate);
			this.groupBoxSitemapXmlInfo.Location = new System.Drawing.Point(12, 59);
			this.groupBoxSitemapXmlInfo.Name = "groupBoxSitemapXmlInfo";
			this.groupBoxSitemapXmlInfo.Size = new System.Drawing.Size(431, 205);
			this.groupBoxSitemapXmlInfo.TabIndex = 5;
			this.groupBoxSitemapXmlInfo.TabStop = false;
			this.groupBoxSitemapXmlInfo.Text = "Информация о загружаемых файлах";
			this.radioButtonDoNotGenerate.AutoSize = true;
			this.radioButtonDoNotGenerate.Location = new System.Drawing.Point(6, 181);
			this.radioButtonDoNotGenerate.Name = "radioButtonDoNotGenerate";
			this.radioButtonDoNotGenerate.Size = new System.Drawing.Size(393, 17);
			this.radioButtonDoNotGenerate.TabIndex = 1;
			this.radioButtonDoNotGenerate.Text = "Загрузить ранее созданые файлы XML Sitemap из директории экспорта";
			this.radioButtonDoNotGenerate.UseVisualStyleBackColor = true;
			this.radioButtonDoNotGenerate.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			this.radioButtonGenerate.AutoSize = true;
			this.radioButtonGenerate.Checked = true;
			this.radioButtonGenerate.Location = new System.Drawing.Point(6, 161);
			this.radioButtonGenerate.Name = "radioButtonGenerate";
			this.radioButtonGenerate.Size = new System.Drawing.Size(279, 17);
			this.radioButtonGenerate.TabIndex = 0;
			this.radioButtonGenerate.TabStop = true;
			this.radioButtonGenerate.Text = "Генерировать XML Sitemap и загрузить на сервер";
			this.radioButtonGenerate.UseVisualStyleBackColor = true;
			this.radioButtonGenerate.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			this.labelUploadProgress.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom);
			this.labelUploadProgress.AutoSize = true;
			this.labelUploadProgress.Location = new System.Drawing.Point(12, 310);
			this.labelUploadProgress.Name = "labelUploadProgress";
			this.labelUploadProgress.Size = new System.Drawing.Size(167, 13);
			this.labelUploadProgress.TabIndex = 6;
			this.labelUploadProgress.Text = "1 байтов отправлено из 125693";
			this.customSitemapPanel.Controls.Add(this.buttonClose);
			this.customSitemapPanel.Controls.Add(this.buttonUpload);
			this.customSitemapPanel.DescriptionText = "";
			this.customSitemapPanel.DescriptionTextColor = System.Drawing.Color.Black;
			this.customSitemapPanel.DescriptionTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			this.customSitemapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customSitemapPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			this.customSitemapPanel.GragientColor1 = System.Drawing.Color.FromArgb(244, 248, 254);
			this.customSitemapPanel.GragientColor2 = System.Drawing.Color.FromArgb(217, 232, 253);
			this.customSitemapPanel.LinePenColor = System.Drawing.Color.Black;
			this.customSitemapPanel.Location = new System.Drawing.Point(0, 0);
			this.customSitemapPanel.Name = "customSitemapPanel";
			this.customSitemapPanel.Size = new System.Drawing.Size(455, 347);
			this.customSitemapPanel.TabIndex = 7;
			this.customSitemapPanel.TitleText = "";
			this.customSitemapPanel.TitleTextColor = System.Drawing.Color.Black;
			this.customSitemapPanel.TitleTextFont = new System.Drawing.Font("Microsoft Sans Serif", 13.25f, (System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 204);
			this.buttonClose.BackColor = System.Drawing.Color.Transparent;
			this.buttonClose.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
			this.buttonClose.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
			this.buttonClose.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
			this.buttonClose.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
			this.buttonClose.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
			this.buttonClose.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
			this.buttonClose.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
			this.buttonClose.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.FadingSpeed = 15;
			this.buttonClose.FlatAppearance.BorderSize = 0;
			this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonClose.GroupPosition = ES.Controls.FadeButton.GroupPos.None;
			this.buttonClose.IsPressed = false;
			this.buttonClose.KeepPress = false;
			this.buttonClose.Location = new System.Drawing.Point(368, 305);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Radius = 6;
			this.buttonClose.ShowBase = ES.Controls.FadeButton.EShowBase.Fade;
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 1;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonUpload.BackColor = System.Drawing.Color.Transparent;
			this.buttonUpload.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
			this.buttonUpload.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
			this.buttonUpload.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
			this.buttonUpload.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
			this.buttonUpload.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
			this.buttonUpload.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
			this.buttonUpload.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
			this.buttonUpload.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
			this.buttonUpload.FadingSpeed = 15;
			this.buttonUpload.FlatAppearance.BorderSize = 0;
			this.buttonUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonUpload.GroupPosition = ES.Controls.FadeButton.GroupPos.None;
			this.buttonUpload.IsPressed = false;
			this.buttonUpload.KeepPress = false;
			this.buttonUpload.Location = new System.Drawing.Point(276, 305);
			this.buttonUpload.Name = "buttonUpload";
			this.buttonUpload.Radius = 6;
			this.buttonUpload.ShowBase = ES.Controls.FadeButton.EShowBase.Fade;
			this.buttonUpload.Size = new System.Drawing.Size(86, 23);
			this.buttonUpload.TabIndex = 0;
			this.buttonUpload.Text = "Upload";
			this.buttonUpload.UseVisualStyleBackColor = true;
			this.buttonUpload.Click += new System.EventHandler(this.OnClickUpload);
			base.AcceptButton = this.buttonUpload;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			base.CancelButton = this.buttonClose;
			base.ClientSize = new System.Drawing.Size(455, 347);
			base.Controls.Add(this.labelUploadProgress);
			base.Controls.Add(this.groupBoxSitemapXmlInfo);
			base.Controls.Add(this.labelFtpStatus);
			base.Controls.Add(this.progressBar);
			base.Controls.Add(this.customSitemapPanel);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FtpForm";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			base.Load += new System.EventHandler(this.OnLoad);
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
			this.groupBoxSitemapXmlInfo.ResumeLayout(false);
			this.groupBoxSitemapXmlInfo.PerformLayout();
			this.customSitemapPanel.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		/// <summary>
		/// Acts as Start or Stop depending on FTP.Working.
		/// </summary>
		private void OnClickUpload(object sender, System.EventArgs e)
		{
			System.Threading.Thread thread = null;
			// The prompt appears only when unregistered; Yes opens registration instead of
			// uploading, while No continues to the branches below.
			if (!Protection.Registered && MsgBox.Show(BELVOVEX.NET.LangDic.GetText("strNotRegVersion"), "BrareDor", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, this) == System.Windows.Forms.DialogResult.Yes)
			{
				RegisterForm.ShowForm(this);
			}
			else if (BELVOVEX.Network.FTP.Working)
			{
				// Clearing the flag makes the worker return at its next check; the button stays
				// disabled until UpdateFormControls runs.
				this.labelFtpStatus.Text = BELVOVEX.NET.LangDic.GetText("str_ftpWasStoped");
				this.buttonUpload.Enabled = false;
				BELVOVEX.Network.FTP.Working = false;
			}
			else
			{
				// Inputs stay locked while the worker runs, and OnFormClosing refuses to close
				// until the flag is reset.
				thread = new System.Threading.Thread(new System.Threading.ThreadStart(this.Upload));
				thread.Start();
				this.radioButtonDoNotGenerate.Enabled = false;
				this.radioButtonGenerate.Enabled = false;
				this.buttonClose.Enabled = false;
				this.buttonUpload.Text = BELVOVEX.NET.LangDic.GetText("buttonStop");
				BELVOVEX.Network.FTP.Working = true;
			}
		}
		/// <summary>
		/// The upload thread (OnClickUpload). With "generate" it first writes the files into
		/// ExportDirectory: the XML sitemap with the project's writer, or the HTML sitemap pages
		/// with GenerateHTMLSitemapForm. Then it sends each checked file, binary, to the project's
		/// FTP server and folder, showing the bytes sent, until FTP.Working is cleared by Stop.
		/// </summary>
		private void Upload()
		{
			System.Collections.Generic.List<string> files = new System.Collections.Generic.List<string>();
			bool generate = false;
			// Runs once OnClickUpload has returned, so FTP.Working is already set.
			this.Invoke(new MethodInvoker(delegate
			{
				generate = this.radioButtonGenerate.Checked;
				foreach (object item in this.checkedListBox.CheckedItems)
				{
					files.Add(this.checkedListBox.GetItemText(item));
				}
			}));
			try
			{
				if (generate)
				{
					this.SetStatus(BELVOVEX.NET.LangDic.GetText("str_ftpGenerating"));
					if (this.m_IsHtmlSitemap)
					{
						GenerateHTMLSitemapForm.This.Invoke(new MethodInvoker(delegate
						{
							GenerateHTMLSitemapForm.This.GenerateSitemapHTML(System.IO.Path.Combine(SiteMap.This.ExportDirectory, SiteMap.This.SitemapFileName), this.progressBar, null);
						}));
					}
					else
					{
						SiteMap.This.GenerateSitemapXml();
					}
				}
				string folder = "ftp://" + SiteMap.This.FTPServer.Replace("ftp://", "").TrimEnd('/') + "/";
				if (!string.IsNullOrEmpty(SiteMap.This.FTPDirectory))
				{
					folder += SiteMap.This.FTPDirectory.Trim('/') + "/";
				}
				byte[] buffer = new byte[8192];
				foreach (string file in files)
				{
					// Checked before each file and each chunk, so Stop takes effect within one 8
					// KB write.
					if (!BELVOVEX.Network.FTP.Working)
					{
						return;
					}
					this.SetStatus(string.Format(BELVOVEX.NET.LangDic.GetText("str_ftpUploading"), file));
					System.Net.FtpWebRequest request = (System.Net.FtpWebRequest)System.Net.WebRequest.Create(folder + file);
					request.Method = System.Net.WebRequestMethods.Ftp.UploadFile;
					request.UseBinary = true;
					request.UsePassive = SiteMap.This.FTPUsePassive;
					request.KeepAlive = SiteMap.This.FTPKeepAlive;
					request.Credentials = new System.Net.NetworkCredential(SiteMap.This.FTPLogin, SiteMap.This.FTPPassword);
					// Read from ExportDirectory under the name used on the server; ContentLength
					// comes from the local length.
					using (FileStream fileStream = File.OpenRead(System.IO.Path.Combine(SiteMap.This.ExportDirectory, file)))
					{
						long total = fileStream.Length;
						long sent = 0;
						request.ContentLength = total;
						using (Stream ftpStream = request.GetRequestStream())
						{
							int read;
							while ((read = fileStream.Read(buffer, 0, buffer.Length)) > 0)
							{
								if (!BELVOVEX.Network.FTP.Working)
								{
									request.Abort();
									return;
								}
								ftpStream.Write(buffer, 0, read);
								sent += read;
								// Invoke waits for the UI thread, so each update shows this
								// chunk's count; a 20000-byte file typically reports 8192, 16384
								// and 20000.
								this.Invoke(new MethodInvoker(delegate
								{
									this.progressBar.Maximum = (int)total;
									this.progressBar.Value = (int)sent;
									this.labelUploadProgress.Text = string.Format(BELVOVEX.NET.LangDic.GetText("str_ftpBytesSent"), sent, total);
								}));
							}
						}
					}
					// The server's reply to the transfer is read here, so a rejected upload raises
					// an exception into the catch below.
					request.GetResponse().Close();
				}
				this.SetStatus(BELVOVEX.NET.LangDic.GetText("str_ftpUploadComplete"));
			}
			catch (Exception ex)
			{
				// After Stop the flag is already false, so errors from the aborted request are not
				// shown.
				if (BELVOVEX.Network.FTP.Working)
				{
					this.SetStatus(string.Format(BELVOVEX.NET.LangDic.GetText("str_ftpError"), ex.Message));
				}
			}
			finally
			{
				this.Invoke(new MethodInvoker(this.UpdateFormControls));
			}
		}
		/// <summary>
		/// Sets the status text on the UI thread and blocks until done.
		/// </summary>
		private void SetStatus(string text)
		{
			this.Invoke(new MethodInvoker(delegate
			{
				this.labelFtpStatus.Text = text;
			}));
		}
		/// <summary>
		/// Builds the list from the caller's settings; names are SitemapFileName, then
		/// SitemapFileName1, 2 and so on, each plus the extension.
		/// </summary>
		private void OnLoad(object sender, System.EventArgs e)
		{
			this.checkedListBox.Items.Clear();
			int val = 0;
			int urlsQuantity = 0;
			string text;
			string text2;
			if (this.m_IsHtmlSitemap)
			{
				this.extension = ".html";
				this.radioButtonDoNotGenerate.Text = BELVOVEX.NET.LangDic.GetText("str_DoNotGenerateHTML");
				this.radioButtonGenerate.Text = BELVOVEX.NET.LangDic.GetText("str_GenerateHTML");
				// Per-category HTML output: exactly CategoriesCount files, no split by URL count
				// and no index file.
				if (this.m_HtmlGenerationType == 2)
				{
					int i = 0;
					while (i < this.m_CatigoriesCount)
					{
						if (i == 0)
						{
							text2 = SiteMap.This.SitemapFileName + this.extension;
						}
						else
						{
							text2 = SiteMap.This.SitemapFileName + i + this.extension;
						}
						this.checkedListBox.Items.Add(text2);
						this.checkedListBox.SetItemChecked(i, true);
						i++;
					}
					return;
				}
				urlsQuantity = SiteMap.This.HTMLURLQuantity;
			}
			else
			{
				if (SiteMap.This.UseGZip)
				{
					text = ".xml.gz";
				}
				else
				{
					text = ".xml";
				}
				this.extension = text;
				urlsQuantity = SiteMap.This.UrlsCount;
				this.radioButtonDoNotGenerate.Text = BELVOVEX.NET.LangDic.GetText("radioButtonDoNotGenerate");
				this.radioButtonGenerate.Text = BELVOVEX.NET.LangDic.GetText("radioButtonGenerate");
			}
			// More items than fit in one file: the count rounds up, so 120 items at 50 per file
			// give 3 files, while 100 give 2.
			if (SiteMap.This.ItemCount > urlsQuantity)
			{
				if (SiteMap.This.ItemCount % urlsQuantity == 0)
				{
					val = SiteMap.This.ItemCount / urlsQuantity;
				}
				else
				{
					val = SiteMap.This.ItemCount / urlsQuantity + 1;
				}
				int i = 0;
				while (i < val)
				{
					if (i == 0)
					{
						text2 = SiteMap.This.SitemapFileName + this.extension;
					}
					else
					{
						text2 = SiteMap.This.SitemapFileName + i + this.extension;
					}
					this.checkedListBox.Items.Add(text2);
					this.checkedListBox.SetItemChecked(i, true);
					i++;
				}
				// XML output also lists the index file, always as plain .xml even with GZip.
				if (!this.m_IsHtmlSitemap)
				{
					this.checkedListBox.Items.Add(SiteMap.This.IndexFileName + ".xml");
					this.checkedListBox.SetItemChecked(this.checkedListBox.Items.Count - 1, true);
				}
				return;
			}
			this.checkedListBox.Items.Add(SiteMap.This.SitemapFileName + this.extension);
			this.checkedListBox.SetItemChecked(0, true);
		}
		/// <summary>
		/// Fires for both radio buttons on each switch. Generate checks every entry and locks the
		/// list; DoNotGenerate unlocks it only if every listed file already exists in
		/// ExportDirectory.
		/// </summary>
		private void OnCheckedChanged(object sender, System.EventArgs e)
		{
			string text = null;
			if (this.radioButtonGenerate.Checked)
			{
				int i = 0;
				while (i < this.checkedListBox.Items.Count)
				{
					this.checkedListBox.SetItemChecked(i, true);
					i++;
				}
				this.checkedListBox.Enabled = false;
			}
			if (this.radioButtonDoNotGenerate.Checked)
			{
				int i = 0;
				while (i < this.checkedListBox.Items.Count)
				{
					text = SiteMap.This.ExportDirectory + "\\" + this.checkedListBox.GetItemText(this.checkedListBox.Items[i]);
					if (!System.IO.File.Exists(text))
					{
						string strText = string.Format(BELVOVEX.NET.LangDic.GetText("str_FilesDontExist"), this.extension);
						MsgBox.Show(strText, "BrareDor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, this);
						// A missing file reverts to Generate, which re-enters this handler and
						// rechecks and locks the list.
						this.radioButtonGenerate.Checked = true;
						return;
					}
					i++;
				}
				this.checkedListBox.Enabled = true;
			}
		}
		/// <summary>
		/// Blocks closing, including from the window frame, while an upload is in progress.
		/// </summary>
		private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (BELVOVEX.Network.FTP.Working)
			{
				e.Cancel = true;
			}
		}
		/// <summary>
		/// The components container is disposed first; the finally still runs base disposal if that
		/// throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			base.Dispose(false);
		}
	}
}
