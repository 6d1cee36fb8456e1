/*
 * Builds sitemap pages from a URL template in which {0} is replaced by each number of a Start–End
 * range. Typing the URL enables the buttons once it looks like an http(s) address and contains
 * {0}; Preview then shows the first few values and the last. Add to Sitemap starts a worker thread
 * that adds the pages one by one, optionally checking that each one answers. The worker increments
 * a shared counter that a UI timer copies into the progress bar, and a second click sets a stop
 * flag that the worker reads before each page. When the worker finishes, it posts EndAdding back
 * to the UI thread, which refreshes the list and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Threading;
using System.Net;
using ES.Controls;
using BELVOVEX.NET;
using System.Text.RegularExpressions;

namespace BrareDor
{
	/// <summary>
	/// 	<para>This part is responsible for automatic URL generation by specified
	/// 	parameter and range.</para>
	/// </summary>
	public partial class GenerateUrlsByRange : Form
	{
		/// <summary>
		/// URL validation regex.
		/// </summary>
		private Regex m_UrlRegex;
		
		/// <summary>
		/// Format regex.
		/// </summary>
		private Regex m_FormatRegex;
		
		/// <summary>
		/// Indicates whether the program is generating new urls and checking them
		/// for response.
		/// </summary>
		bool m_Working;
		
		/// <summary>
		/// Indicates whether the operation cancel is enabled.
		/// </summary>
		bool m_CanStop;

		/// <summary>
		/// Current progress value shown by the progress bar.
		/// </summary>
		int m_ProgressValue;

		private System.Windows.Forms.Timer timer;
		private Label labelPreview;
		private ProgressBar progressBar;
		private CustomSitemapPanel customSitemapPanel;
		private FadeButton buttonClose;
		private FadeButton buttonPreview;
		private FadeButton buttonAddToSitemap;
		private CustomTextBox textBoxParamRangeUrl;
		private GradientToolTip toolTipInfo;
		private NumericUpDown numericUpDownEnd;
		private NumericUpDown numericUpDownStart;
		private GroupBox groupBoxRange;
		private Label labelStart;
		private Label labelEnd;
		private GroupBox groupBoxPreview;
		private Label labelAddRangeInfo;
		private GroupBox groupBoxUrl;
		private CheckBox checkBoxCheckFor404;
		private IContainer components;

		/// <summary>
		/// Initializes a new instance
		/// </summary>
		public GenerateUrlsByRange()
		{
			InitializeComponent();
			this.customSitemapPanel.TitleText = LangDic.GetText("str_GenerateParametrRange");
			LangDic.ApplyLanguage(this, this.toolTipInfo);
			this.toolTipInfo.ToolTipTitle = LangDic.GetText("str_Info");
			
			// Accepts http or https, one or more dot-separated host parts, and an optional path;
			// IsMatch searches, so the URL may sit anywhere in the text.
			this.m_UrlRegex = new Regex("http(s)?://([\\w-]+\\.)+[\\w-]+(/[\\w- ./?%&=]*)?");
			// Matches the literal "{0}" placeholder that String.Format later replaces with each
			// number.
			this.m_FormatRegex = new Regex("\\{0\\}");
			
			this.m_Working = false;
			this.m_ProgressValue = 0;
		}
		
		/// <summary>
		/// Enables or disables
		/// </summary>
		/// <param name="value"></param>
		private void EnabledControls(bool value)
		{
			// Leaves buttonAddToSitemap out, so it stays clickable as the Stop button while the
			// work runs.
			this.groupBoxUrl.Enabled = value;
			this.groupBoxRange.Enabled = value;
			this.buttonClose.Enabled = value;
			this.buttonPreview.Enabled = value;
			this.checkBoxCheckFor404.Enabled = value;
		}

		/// <summary>
		/// Releases the resources used by the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.numericUpDownEnd = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownStart = new System.Windows.Forms.NumericUpDown();
			this.groupBoxRange = new System.Windows.Forms.GroupBox();
			this.labelEnd = new System.Windows.Forms.Label();
			this.labelStart = new System.Windows.Forms.Label();
			this.groupBoxPreview = new System.Windows.Forms.GroupBox();
			this.labelPreview = new System.Windows.Forms.Label();
			this.labelAddRangeInfo = new System.Windows.Forms.Label();
			this.groupBoxUrl = new System.Windows.Forms.GroupBox();
			this.textBoxParamRangeUrl = new ES.Controls.CustomTextBox();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.checkBoxCheckFor404 = new System.Windows.Forms.CheckBox();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.customSitemapPanel = new ES.Controls.CustomSitemapPanel();
			this.buttonPreview = new ES.Controls.FadeButton();
			this.buttonAddToSitemap = new ES.Controls.FadeButton();
			this.buttonClose = new ES.Controls.FadeButton();
			this.toolTipInfo = new ES.Controls.GradientToolTip();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownEnd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStart)).BeginInit();
			this.groupBoxRange.SuspendLayout();
			this.groupBoxPreview.SuspendLayout();
			this.groupBoxUrl.SuspendLayout();
			this.customSitemapPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// numericUpDownEnd
			// 
			this.numericUpDownEnd.Location = new System.Drawing.Point(10, 78);
			this.numericUpDownEnd.Maximum = new decimal(new int[] {
			10000000,
			0,
			0,
			0});
			this.numericUpDownEnd.Name = "numericUpDownEnd";
			this.numericUpDownEnd.Size = new System.Drawing.Size(115, 20);
			this.numericUpDownEnd.TabIndex = 2;
			this.numericUpDownEnd.Value = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.numericUpDownEnd.ValueChanged += new System.EventHandler(this.OnValueChangedNumerics);
			// 
			// numericUpDownStart
			// 
			this.numericUpDownStart.Location = new System.Drawing.Point(10, 36);
			this.numericUpDownStart.Maximum = new decimal(new int[] {
			10000000,
			0,
			0,
			0});
			this.numericUpDownStart.Name = "numericUpDownStart";
			this.numericUpDownStart.Size = new System.Drawing.Size(115, 20);
			this.numericUpDownStart.TabIndex = 1;
			this.numericUpDownStart.ValueChanged += new System.EventHandler(this.OnValueChangedNumerics);
			// 
			// groupBoxRange
			// 
			this.groupBoxRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBoxRange.Controls.Add(this.labelEnd);
			this.groupBoxRange.Controls.Add(this.labelStart);
			this.groupBoxRange.Controls.Add(this.numericUpDownStart);
			this.groupBoxRange.Controls.Add(this.numericUpDownEnd);
			this.groupBoxRange.ForeColor = System.Drawing.Color.FromArgb(51, 94, 168);
			this.groupBoxRange.Location = new System.Drawing.Point(12, 141);
			this.groupBoxRange.Name = "groupBoxRange";
			this.groupBoxRange.Size = new System.Drawing.Size(131, 104);
			this.groupBoxRange.TabIndex = 8;
			this.groupBoxRange.TabStop = false;
			this.groupBoxRange.Text = "{0} Range";
			// 
			// labelEnd
			// 
			this.labelEnd.AutoSize = true;
			this.labelEnd.ForeColor = System.Drawing.Color.Black;
			this.labelEnd.Location = new System.Drawing.Point(7, 62);
			this.labelEnd.Name = "labelEnd";
			this.labelEnd.Size = new System.Drawing.Size(26, 13);
			this.labelEnd.TabIndex = 5;
			this.labelEnd.Text = "End";
			// 
			// labelStart
			// 
			this.labelStart.AutoSize = true;
			this.labelStart.ForeColor = System.Drawing.Color.Black;
			this.labelStart.Location = new System.Drawing.Point(7, 20);
			this.labelStart.Name = "labelStart";
			this.labelStart.Size = new System.Drawing.Size(29, 13);
			this.labelStart.TabIndex = 5;
			this.labelStart.Text = "Start";
			// 
			// groupBoxPreview
			// 
			this.groupBoxPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxPreview.Controls.Add(this.labelPreview);
			this.groupBoxPreview.Location = new System.Drawing.Point(149, 141);
			this.groupBoxPreview.Name = "groupBoxPreview";
			this.groupBoxPreview.Size = new System.Drawing.Size(393, 104);
			this.groupBoxPreview.TabIndex = 9;
			this.groupBoxPreview.TabStop = false;
			this.groupBoxPreview.Text = "Preview";
			// 
			// labelPreview
			// 
			this.labelPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.labelPreview.ForeColor = System.Drawing.Color.Black;
			this.labelPreview.Location = new System.Drawing.Point(6, 16);
			this.labelPreview.Name = "labelPreview";
			this.labelPreview.Size = new System.Drawing.Size(381, 85);
			this.labelPreview.TabIndex = 0;
			this.labelPreview.Text = "Click preview button to see the result";
			this.labelPreview.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelAddRangeInfo
			// 
			this.labelAddRangeInfo.Location = new System.Drawing.Point(13, 57);
			this.labelAddRangeInfo.Name = "labelAddRangeInfo";
			this.labelAddRangeInfo.Size = new System.Drawing.Size(529, 34);
			this.labelAddRangeInfo.TabIndex = 10;
			this.labelAddRangeInfo.Text = "Используйте данную форму для автоматической генерации добавления страниц в сайтмеп файл. {0} будет заменен на указанную вами серию.";
			// 
			// groupBoxUrl
			// 
			this.groupBoxUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxUrl.Controls.Add(this.textBoxParamRangeUrl);
			this.groupBoxUrl.ForeColor = System.Drawing.Color.FromArgb(51, 94, 168);
			this.groupBoxUrl.Location = new System.Drawing.Point(12, 88);
			this.groupBoxUrl.Name = "groupBoxUrl";
			this.groupBoxUrl.Size = new System.Drawing.Size(530, 47);
			this.groupBoxUrl.TabIndex = 11;
			this.groupBoxUrl.TabStop = false;
			this.groupBoxUrl.Text = "URL";
			// 
			// textBoxParamRangeUrl
			// 
			this.textBoxParamRangeUrl.ActivateCtrlA = true;
			this.textBoxParamRangeUrl.FocusSelect = false;
			this.textBoxParamRangeUrl.Location = new System.Drawing.Point(6, 19);
			this.textBoxParamRangeUrl.Name = "textBoxParamRangeUrl";
			this.textBoxParamRangeUrl.Size = new System.Drawing.Size(518, 20);
			this.textBoxParamRangeUrl.TabIndex = 0;
			this.textBoxParamRangeUrl.WaterText = "http://sitemap.example/?page_id={0}&&lang=en";
			this.textBoxParamRangeUrl.WaterTextForeColor = System.Drawing.Color.Gray;
			this.textBoxParamRangeUrl.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.textBoxParamRangeUrl.TextChanged += new System.EventHandler(this.OnTextChangedUrl);
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.progressBar.Location = new System.Drawing.Point(149, 253);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(393, 17);
			this.progressBar.Step = 1;
			this.progressBar.TabIndex = 12;
			this.progressBar.Visible = false;
			// 
			// checkBoxCheckFor404
			// 
			this.checkBoxCheckFor404.AutoSize = true;
			this.checkBoxCheckFor404.Location = new System.Drawing.Point(12, 281);
			this.checkBoxCheckFor404.Name = "checkBoxCheckFor404";
			this.checkBoxCheckFor404.Size = new System.Drawing.Size(146, 17);
			this.checkBoxCheckFor404.TabIndex = 6;
			this.checkBoxCheckFor404.Text = "Проверить наличие 404";
			this.checkBoxCheckFor404.UseVisualStyleBackColor = true;
			// 
			// timer
			// 
			this.timer.Tick += new System.EventHandler(this.OnTimerTick);
			// 
			// customSitemapPanel
			// 
			this.customSitemapPanel.Controls.Add(this.buttonPreview);
			this.customSitemapPanel.Controls.Add(this.buttonAddToSitemap);
			this.customSitemapPanel.Controls.Add(this.buttonClose);
			this.customSitemapPanel.DescriptionText = "";
			this.customSitemapPanel.DescriptionTextColor = System.Drawing.Color.Black;
			this.customSitemapPanel.DescriptionTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.customSitemapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customSitemapPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			this.customSitemapPanel.GragientColor1 = System.Drawing.Color.FromArgb(244, 248, 254);
			this.customSitemapPanel.GragientColor2 = System.Drawing.Color.FromArgb(217, 232, 253);
			this.customSitemapPanel.LinePenColor = System.Drawing.Color.Black;
			this.customSitemapPanel.Location = new System.Drawing.Point(0, 0);
			this.customSitemapPanel.Name = "customSitemapPanel";
			this.customSitemapPanel.Size = new System.Drawing.Size(554, 319);
			this.customSitemapPanel.TabIndex = 13;
			this.customSitemapPanel.TitleText = "";
			this.customSitemapPanel.TitleTextColor = System.Drawing.Color.Black;
			this.customSitemapPanel.TitleTextFont = new System.Drawing.Font("Microsoft Sans Serif", 13.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			// 
			// buttonPreview
			// 
			this.buttonPreview.BackColor = System.Drawing.Color.Transparent;
			this.buttonPreview.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
			this.buttonPreview.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
			this.buttonPreview.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
			this.buttonPreview.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
			this.buttonPreview.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
			this.buttonPreview.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
			this.buttonPreview.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
			this.buttonPreview.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
			this.buttonPreview.Enabled = false;
			this.buttonPreview.FadingSpeed = 15;
			this.buttonPreview.FlatAppearance.BorderSize = 0;
			this.buttonPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonPreview.GroupPosition = ES.Controls.FadeButton.GroupPos.None;
			this.buttonPreview.IsPressed = false;
			this.buttonPreview.KeepPress = false;
			this.buttonPreview.Location = new System.Drawing.Point(12, 251);
			this.buttonPreview.Name = "buttonPreview";
			this.buttonPreview.Radius = 6;
			this.buttonPreview.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonPreview.Size = new System.Drawing.Size(131, 23);
			this.buttonPreview.TabIndex = 3;
			this.buttonPreview.Text = "Preview";
			this.buttonPreview.UseVisualStyleBackColor = true;
			this.buttonPreview.Click += new System.EventHandler(this.OnClickPreview);
			// 
			// buttonAddToSitemap
			// 
			this.buttonAddToSitemap.BackColor = System.Drawing.Color.Transparent;
			this.buttonAddToSitemap.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
			this.buttonAddToSitemap.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
			this.buttonAddToSitemap.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
			this.buttonAddToSitemap.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
			this.buttonAddToSitemap.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
			this.buttonAddToSitemap.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
			this.buttonAddToSitemap.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
			this.buttonAddToSitemap.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
			this.buttonAddToSitemap.Enabled = false;
			this.buttonAddToSitemap.FadingSpeed = 15;
			this.buttonAddToSitemap.FlatAppearance.BorderSize = 0;
			this.buttonAddToSitemap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAddToSitemap.GroupPosition = ES.Controls.FadeButton.GroupPos.None;
			this.buttonAddToSitemap.IsPressed = false;
			this.buttonAddToSitemap.KeepPress = false;
			this.buttonAddToSitemap.Location = new System.Drawing.Point(344, 276);
			this.buttonAddToSitemap.Name = "buttonAddToSitemap";
			this.buttonAddToSitemap.Radius = 6;
			this.buttonAddToSitemap.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonAddToSitemap.Size = new System.Drawing.Size(117, 23);
			this.buttonAddToSitemap.TabIndex = 4;
			this.buttonAddToSitemap.Text = "Add to Sitemap";
			this.buttonAddToSitemap.UseVisualStyleBackColor = true;
			this.buttonAddToSitemap.Click += new System.EventHandler(this.OnClickAddToSitemap);
			// 
			// buttonClose
			// 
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
			this.buttonClose.Location = new System.Drawing.Point(467, 276);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Radius = 6;
			this.buttonClose.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 5;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			// 
			// toolTipInfo
			// 
			this.toolTipInfo.BackColor = System.Drawing.Color.Transparent;
			this.toolTipInfo.BordersColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.toolTipInfo.DownColor = System.Drawing.Color.FromArgb(210, 228, 253);
			this.toolTipInfo.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.toolTipInfo.OwnerDraw = true;
			this.toolTipInfo.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTipInfo.UperColor = System.Drawing.Color.FromArgb(244, 248, 254);
			// 
			// GenerateUrlsByRange
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(554, 319);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.checkBoxCheckFor404);
			this.Controls.Add(this.groupBoxUrl);
			this.Controls.Add(this.labelAddRangeInfo);
			this.Controls.Add(this.groupBoxPreview);
			this.Controls.Add(this.groupBoxRange);
			this.Controls.Add(this.customSitemapPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GenerateUrlsByRange";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.OnLoadForm);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosingForm);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownEnd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStart)).EndInit();
			this.groupBoxRange.ResumeLayout(false);
			this.groupBoxRange.PerformLayout();
			this.groupBoxPreview.ResumeLayout(false);
			this.groupBoxUrl.ResumeLayout(false);
			this.groupBoxUrl.PerformLayout();
			this.customSitemapPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		#region UI
		
		/// <summary>
		/// Loading the form.
		/// </summary>
		void OnLoadForm(object sender, EventArgs e)
		{
			// The preview text is grey until OnClickPreview turns it black.
			this.labelPreview.ForeColor = Color.FromArgb(224, 224, 224);
			this.labelPreview.Text = LangDic.GetText("labelPreview");
		}
		
		/// <summary>
		/// Updating start and end values.
		/// </summary>
		void OnValueChangedNumerics(object sender, EventArgs e)
		{
			// Updating minimums
			this.numericUpDownStart.Minimum = 0;
			// Keeps Start below End, so the range always holds at least two values: with Start 5,
			// End cannot go below 6 and Start cannot go above End minus one.
			this.numericUpDownEnd.Minimum = (int) this.numericUpDownStart.Value + 1;

			// Updating maximums
			this.numericUpDownStart.Maximum = (int)this.numericUpDownEnd.Value - 1;
		}
		
		/// <summary>
		/// Adds the preview result to the Sitemap and closes the form.
		/// </summary>
		void OnClickAddToSitemap(object sender, EventArgs e)
		{
			Thread generate = null;
			if (!this.m_Working)
			{
				// The timer starts before the thread, so progress is shown from the first page.
				this.timer.Start();
				generate = new Thread(new ThreadStart(this.AddUrlsToTheList));
				this.m_ProgressValue = 0;
				this.progressBar.Visible = true;
				// The range includes both ends, so Start 5 and End 10 give 6 steps, which matches
				// the worker's loop count.
				this.progressBar.Maximum = (int)this.numericUpDownEnd.Value - (int)this.numericUpDownStart.Value + 1;
				this.m_Working = true;
				this.m_CanStop = false;
				this.buttonAddToSitemap.Text = LangDic.GetText("buttonStop");
				// While the worker runs, only the Stop button stays enabled; EndAdding turns the
				// controls back on.
				this.EnabledControls(false);
				generate.Start();
			}
			else
			{
				// The worker sees this flag before its next page; the button stays disabled until
				// EndAdding re-enables it.
				this.m_CanStop = true;
				this.buttonAddToSitemap.Enabled = false;
			}
		}
		
		/// <summary>
		/// Checks URL validity.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void OnTextChangedUrl(object sender, EventArgs e)
		{
			// Both regexes must match: a URL without {0} would generate the same page for every
			// value.
			if (this.m_UrlRegex.IsMatch(this.textBoxParamRangeUrl.Text) &&
				this.m_FormatRegex.IsMatch(this.textBoxParamRangeUrl.Text)) // Это UL и формат
			{
				this.buttonPreview.Enabled = true;
				this.buttonAddToSitemap.Enabled = true;
				this.checkBoxCheckFor404.Enabled = true;
			}
			else
			{
				this.buttonPreview.Enabled = false;
				this.buttonAddToSitemap.Enabled = false;
				this.checkBoxCheckFor404.Enabled = false;
			}
		}

		/// <summary>
		/// Generates a preview for URLs.
		/// </summary>
		void OnClickPreview(object sender, EventArgs e)
		{
			// Constants for middle range, e.g. Start + 2; or Start + 1000,
			// Change values, if you want to get better numbers
			const int xOperationIndex = 1;
			const int yOperationIndex = 2;
			
			string result = null;
			
			this.labelPreview.ForeColor = Color.FromArgb(0, 0, 0);

			// Example for Start 5 and End 10: the preview reads 5, 6, 7, then "...", then 10.
			decimal singleResultOne = this.numericUpDownStart.Value;
			result = String.Format(this.textBoxParamRangeUrl.Text, singleResultOne.ToString());

			decimal minResult = this.numericUpDownStart.Value;
			decimal maxResult = this.numericUpDownEnd.Value;
			// Each extra line appears only if the range reaches it; with Start 5 and End 6, only 5
			// and 6 are shown.
			if (((int)minResult + 1) <= (int)maxResult)
			{
				decimal singleResultTwo = this.numericUpDownStart.Value + xOperationIndex;
				result += "\r\n" +String.Format(this.textBoxParamRangeUrl.Text, singleResultTwo.ToString());
			}
			minResult = this.numericUpDownStart.Value;
			maxResult = this.numericUpDownEnd.Value;
			if (((int)minResult + 2) <= (int)maxResult)
			{
				decimal singleResultThree = this.numericUpDownStart.Value + yOperationIndex;
				result += "\r\n" + String.Format(this.textBoxParamRangeUrl.Text, singleResultThree.ToString());
			}
			maxResult = this.numericUpDownEnd.Value;
			minResult = this.numericUpDownStart.Value;
			// With a gap of 2, the end value is already the third line, so it is not repeated; for
			// example, Start 5 and End 7 show 5, 6, 7.
			if (((int)maxResult - (int)minResult) >= 3)
			{
				decimal singleResultFour = this.numericUpDownEnd.Value;
				result += "\r\n ... \r\n" + String.Format(this.textBoxParamRangeUrl.Text, singleResultFour.ToString());
			}
			
			this.labelPreview.Text = result;
		}
		
		/// <summary>
		/// Cancels closing if it is prohibited.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void OnClosingForm(object sender, FormClosingEventArgs e)
		{
			// Closing is refused while m_Working is set; EndAdding clears it before calling Close.
			if (this.m_Working)
			{
				e.Cancel = true;
			}
		}
		#endregion
		#region Threads
		
		/// <summary>
		/// Updates progressBar.
		/// </summary>
		void OnTimerTick(object sender, EventArgs e)
		{
			// Runs on the UI thread and copies the counter the worker increments, because the
			// worker does not touch the progress bar itself.
			this.progressBar.Value = this.m_ProgressValue;
		}

		/// <summary>
		/// Adds one page for each value from Start to End, both included, with the project's
		/// default priority, last modified and change frequency. Pages already in the project, and
		/// with the 404 check pages that do not answer, are skipped. A stop request is seen before
		/// each page.
		/// </summary>
		void AddUrlsToTheList()
		{
			string template = null;
			int start = 0;
			int end = 0;
			bool check404 = false;

			// The values are read on the UI thread, which owns the controls.
			this.Invoke(new MethodInvoker(delegate
			{
				// Copied into locals, so the loop uses fixed values even if the controls change
				// later.
				template = this.textBoxParamRangeUrl.Text;
				start = (int)this.numericUpDownStart.Value;
				end = (int)this.numericUpDownEnd.Value;
				check404 = this.checkBoxCheckFor404.Checked;
			}));

			// The stop flag is checked before each page, so the current page always finishes
			// first.
			for (int i = start; i <= end && !this.m_CanStop; i++)
			{
				// Each number is written into {0}; for example, 7 in ".../?page_id={0}" gives
				// ".../?page_id=7".
				AddUrl(String.Format(template, i.ToString()), check404);
				// The counter advances even for pages that are skipped, so the progress bar still
				// reaches its maximum.
				this.m_ProgressValue++;
			}
			// BeginInvoke posts EndAdding to the UI thread without waiting, so the worker thread
			// ends right away.
			this.BeginInvoke(new MethodInvoker(this.EndAdding));
		}

		/// <summary>
		/// Adds one generated page with the project's default priority, last modified and change
		/// frequency, unless the project holds it or, with check404, it does not answer. The names
		/// form adds its pages through this too.
		/// </summary>
		internal static void AddUrl(string url, bool check404)
		{
			SiteMapItem item = null;
			// Short-circuit order means the network check runs only when check404 is set and the
			// URL is not already in the project.
			if (!SiteMap.This.ContainsItem(url) && (!check404 || CheckUrl(url)))
			{
				item = SiteMap.This.CreateItem(url);
				item.Priority = SiteMap.This.Priority;
				item.LastModified = SiteMap.This.LastModified;
				item.ChangeFrequency = SiteMap.This.Frequency;
				// Runs after the defaults above are assigned; any properties it sets come after
				// them.
				SiteMap.This.SetSitemapItemPropertiesFromSettings(item);
			}
		}

		/// <summary>
		/// True when the page answers; an error status such as 404 or no answer at all gives
		/// false.
		/// </summary>
		internal static bool CheckUrl(string url)
		{
			HttpWebRequest request = null;

			try
			{
				request = (HttpWebRequest)WebRequest.Create(url);
				request.UserAgent = SiteMap.This.UserAgent;
				request.Timeout = SiteMap.This.TimeOut;
				// GetResponse throws a WebException for an error status or a timeout; Close
				// releases the connection.
				request.GetResponse().Close();
				return true;
			}
			catch (WebException)
			{
				// Only WebException is caught and mapped to false.
				return false;
			}
		}

		/// <summary>
		/// Runs on the UI thread when the work ends: shows the new pages and closes the form.
		/// </summary>
		void EndAdding()
		{
			this.timer.Stop();
			this.progressBar.Visible = false;
			this.m_Working = false;
			this.buttonAddToSitemap.Text = LangDic.GetText("buttonAddToSitemap");
			this.buttonAddToSitemap.Enabled = true;
			this.EnabledControls(true);
			// The list is virtual, so its size must be set to the new item count before the added
			// pages appear.
			SiteMap.ListView.VirtualListSize = SiteMap.This.ItemCount;
			SiteMap.ListView.Invalidate();
			// Closing succeeds here because m_Working was cleared above.
			this.Close();
		}
		#endregion
	}
}
