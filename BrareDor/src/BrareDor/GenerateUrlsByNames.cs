using System;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ES.Controls;
using BELVOVEX.NET;
using System.Text.RegularExpressions;

namespace BrareDor
{
	/// <summary>
	/// 	<para>This part generates URLs from a template and a list of names, one page for each
	/// 	name, as GenerateUrlsByRange does for a range of numbers.</para>
	/// </summary>
	public partial class GenerateUrlsByNames : Form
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
		/// Indicates whether the program is generating new urls.
		/// </summary>
		bool m_Working;

		/// <summary>
		/// Indicates whether the operation cancel is requested.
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
		private CustomTextBox textBoxParamNamesUrl;
		private GradientToolTip toolTipInfo;
		private TextBox textBoxNames;
		private GroupBox groupBoxNames;
		private GroupBox groupBoxPreview;
		private Label labelAddNamesInfo;
		private GroupBox groupBoxUrl;
		private CheckBox checkBoxCheckFor404;
		private IContainer components;

		/// <summary>
		/// Initializes a new instance
		/// </summary>
		public GenerateUrlsByNames()
		{
			InitializeComponent();
			// This is set after InitializeComponent, which resets TitleText to an empty string.
			this.customSitemapPanel.TitleText = LangDic.GetText("str_GenerateParametrNames");
			LangDic.ApplyLanguage(this, this.toolTipInfo);
			this.toolTipInfo.ToolTipTitle = LangDic.GetText("str_Info");

			this.m_UrlRegex = new Regex("http(s)?://([\\w-]+\\.)+[\\w-]+(/[\\w- ./?%&=]*)?");
			this.m_FormatRegex = new Regex("\\{0\\}");

			this.m_Working = false;
			this.m_ProgressValue = 0;
		}

		/// <summary>
		/// The names, one a line; blank lines are left out.
		/// </summary>
		string[] GetNames()
		{
			// "\r\n" is listed first so Windows line ends split as one break. Lines are trimmed,
			// so "a\r\n\r\n b \n" gives ["a", "b"].
			return this.textBoxNames.Text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None)
				.Where(name => name.Trim().Length > 0).Select(name => name.Trim()).ToArray();
		}

		/// <summary>
		/// Enables or disables
		/// </summary>
		private void EnabledControls(bool value)
		{
			this.groupBoxUrl.Enabled = value;
			this.groupBoxNames.Enabled = value;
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

		/// <summary>
		/// Gives the three buttons the same look, so only name, text, position, size and tab order
		/// differ.
		/// </summary>
		private static FadeButton CreateButton(string name, string text, Point location, Size size, int tabIndex)
		{
			FadeButton button = new FadeButton();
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
			button.GroupPosition = ES.Controls.FadeButton.GroupPos.None;
			button.IsPressed = false;
			button.KeepPress = false;
			button.Location = location;
			button.Name = name;
			button.Radius = 6;
			button.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
			button.Size = size;
			button.TabIndex = tabIndex;
			button.Text = text;
			button.UseVisualStyleBackColor = true;
			return button;
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBoxNames = new System.Windows.Forms.GroupBox();
			this.textBoxNames = new System.Windows.Forms.TextBox();
			this.groupBoxPreview = new System.Windows.Forms.GroupBox();
			this.labelPreview = new System.Windows.Forms.Label();
			this.labelAddNamesInfo = new System.Windows.Forms.Label();
			this.groupBoxUrl = new System.Windows.Forms.GroupBox();
			this.textBoxParamNamesUrl = new ES.Controls.CustomTextBox();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.checkBoxCheckFor404 = new System.Windows.Forms.CheckBox();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.customSitemapPanel = new ES.Controls.CustomSitemapPanel();
			this.buttonPreview = CreateButton("buttonPreview", "Preview", new System.Drawing.Point(12, 272), new System.Drawing.Size(131, 23), 3);
			this.buttonAddToSitemap = CreateButton("buttonAddToSitemap", "Add to Sitemap", new System.Drawing.Point(344, 317), new System.Drawing.Size(117, 23), 4);
			this.buttonClose = CreateButton("buttonClose", "Close", new System.Drawing.Point(467, 317), new System.Drawing.Size(75, 23), 5);
			this.toolTipInfo = new ES.Controls.GradientToolTip();
			this.groupBoxNames.SuspendLayout();
			this.groupBoxPreview.SuspendLayout();
			this.groupBoxUrl.SuspendLayout();
			this.customSitemapPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxNames
			// 
			this.groupBoxNames.Controls.Add(this.textBoxNames);
			this.groupBoxNames.ForeColor = System.Drawing.Color.FromArgb(51, 94, 168);
			this.groupBoxNames.Location = new System.Drawing.Point(12, 141);
			this.groupBoxNames.Name = "groupBoxNames";
			this.groupBoxNames.Size = new System.Drawing.Size(200, 125);
			this.groupBoxNames.TabIndex = 8;
			this.groupBoxNames.TabStop = false;
			this.groupBoxNames.Text = "{0} Names";
			// 
			// textBoxNames
			// 
			this.textBoxNames.AcceptsReturn = true;
			this.textBoxNames.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxNames.Multiline = true;
			this.textBoxNames.Name = "textBoxNames";
			this.textBoxNames.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxNames.TabIndex = 1;
			// 
			// groupBoxPreview
			// 
			this.groupBoxPreview.Controls.Add(this.labelPreview);
			this.groupBoxPreview.Location = new System.Drawing.Point(218, 141);
			this.groupBoxPreview.Name = "groupBoxPreview";
			this.groupBoxPreview.Size = new System.Drawing.Size(324, 125);
			this.groupBoxPreview.TabIndex = 9;
			this.groupBoxPreview.TabStop = false;
			this.groupBoxPreview.Text = "Preview";
			// 
			// labelPreview
			// 
			this.labelPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelPreview.ForeColor = System.Drawing.Color.Black;
			this.labelPreview.Name = "labelPreview";
			this.labelPreview.TabIndex = 0;
			this.labelPreview.Text = "Click preview button to see the result";
			this.labelPreview.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelAddNamesInfo
			// 
			this.labelAddNamesInfo.Location = new System.Drawing.Point(13, 57);
			this.labelAddNamesInfo.Name = "labelAddNamesInfo";
			this.labelAddNamesInfo.Size = new System.Drawing.Size(529, 34);
			this.labelAddNamesInfo.TabIndex = 10;
			this.labelAddNamesInfo.Text = "{0} is replaced by each name of the list.";
			// 
			// groupBoxUrl
			// 
			this.groupBoxUrl.Controls.Add(this.textBoxParamNamesUrl);
			this.groupBoxUrl.ForeColor = System.Drawing.Color.FromArgb(51, 94, 168);
			this.groupBoxUrl.Location = new System.Drawing.Point(12, 88);
			this.groupBoxUrl.Name = "groupBoxUrl";
			this.groupBoxUrl.Size = new System.Drawing.Size(530, 47);
			this.groupBoxUrl.TabIndex = 11;
			this.groupBoxUrl.TabStop = false;
			this.groupBoxUrl.Text = "URL";
			// 
			// textBoxParamNamesUrl
			// 
			this.textBoxParamNamesUrl.ActivateCtrlA = true;
			this.textBoxParamNamesUrl.FocusSelect = false;
			this.textBoxParamNamesUrl.Location = new System.Drawing.Point(6, 19);
			this.textBoxParamNamesUrl.Name = "textBoxParamNamesUrl";
			this.textBoxParamNamesUrl.Size = new System.Drawing.Size(518, 20);
			this.textBoxParamNamesUrl.TabIndex = 0;
			this.textBoxParamNamesUrl.WaterText = "http://sitemap.example/{0}.html";
			this.textBoxParamNamesUrl.WaterTextForeColor = System.Drawing.Color.Gray;
			this.textBoxParamNamesUrl.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.textBoxParamNamesUrl.TextChanged += new System.EventHandler(this.OnTextChangedUrl);
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(218, 275);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(324, 17);
			this.progressBar.Step = 1;
			this.progressBar.TabIndex = 12;
			this.progressBar.Visible = false;
			// 
			// checkBoxCheckFor404
			// 
			this.checkBoxCheckFor404.AutoSize = true;
			this.checkBoxCheckFor404.Enabled = false;
			this.checkBoxCheckFor404.Location = new System.Drawing.Point(12, 322);
			this.checkBoxCheckFor404.Name = "checkBoxCheckFor404";
			this.checkBoxCheckFor404.Size = new System.Drawing.Size(146, 17);
			this.checkBoxCheckFor404.TabIndex = 6;
			this.checkBoxCheckFor404.Text = "Check for 404";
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
			this.customSitemapPanel.Size = new System.Drawing.Size(554, 360);
			this.customSitemapPanel.TabIndex = 13;
			this.customSitemapPanel.TitleText = "";
			this.customSitemapPanel.TitleTextColor = System.Drawing.Color.Black;
			this.customSitemapPanel.TitleTextFont = new System.Drawing.Font("Microsoft Sans Serif", 13.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			// 
			// buttons
			// 
			this.buttonPreview.Enabled = false;
			this.buttonPreview.Click += new System.EventHandler(this.OnClickPreview);
			this.buttonAddToSitemap.Enabled = false;
			this.buttonAddToSitemap.Click += new System.EventHandler(this.OnClickAddToSitemap);
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
			// GenerateUrlsByNames
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(554, 360);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.checkBoxCheckFor404);
			this.Controls.Add(this.groupBoxUrl);
			this.Controls.Add(this.labelAddNamesInfo);
			this.Controls.Add(this.groupBoxPreview);
			this.Controls.Add(this.groupBoxNames);
			this.Controls.Add(this.customSitemapPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GenerateUrlsByNames";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.OnLoadForm);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosingForm);
			this.groupBoxNames.ResumeLayout(false);
			this.groupBoxNames.PerformLayout();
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
			// The pale gray marks the hint text. Preview switches the color to black.
			this.labelPreview.ForeColor = Color.FromArgb(224, 224, 224);
			this.labelPreview.Text = LangDic.GetText("labelPreview");
		}

		/// <summary>
		/// Adds a page for each name to the Sitemap and closes the form.
		/// </summary>
		void OnClickAddToSitemap(object sender, EventArgs e)
		{
			Thread generate = null;
			if (!this.m_Working)
			{
				this.timer.Start();
				generate = new Thread(new ThreadStart(this.AddUrlsToTheList));
				this.m_ProgressValue = 0;
				this.progressBar.Visible = true;
				// The names text box is disabled for the whole run, so the worker reads the same
				// list and the counter never passes this maximum.
				this.progressBar.Maximum = GetNames().Length;
				this.m_Working = true;
				this.m_CanStop = false;
				this.buttonAddToSitemap.Text = LangDic.GetText("buttonStop");
				// buttonAddToSitemap is left enabled on purpose, because it now acts as the Stop
				// button.
				this.EnabledControls(false);
				generate.Start();
			}
			else
			{
				this.m_CanStop = true;
				// The button stays disabled after a Stop until EndAdding enables it again, so Stop
				// cannot be requested twice.
				this.buttonAddToSitemap.Enabled = false;
			}
		}

		/// <summary>
		/// Checks URL validity.
		/// </summary>
		void OnTextChangedUrl(object sender, EventArgs e)
		{
			// The text must look like an http or https URL and contain a {0} placeholder. Neither
			// regex is anchored, so a match anywhere in the text counts.
			bool valid = this.m_UrlRegex.IsMatch(this.textBoxParamNamesUrl.Text) &&
				this.m_FormatRegex.IsMatch(this.textBoxParamNamesUrl.Text);

			this.buttonPreview.Enabled = valid;
			this.buttonAddToSitemap.Enabled = valid;
			this.checkBoxCheckFor404.Enabled = valid;
		}

		/// <summary>
		/// Shows the first three URLs and, after "...", the last one.
		/// </summary>
		void OnClickPreview(object sender, EventArgs e)
		{
			string[] names = GetNames();
			string result = String.Empty;

			this.labelPreview.ForeColor = Color.FromArgb(0, 0, 0);
			for (int i = 0; i < names.Length && i < 3; i++)
			{
				result += (i > 0 ? "\r\n" : "") + String.Format(this.textBoxParamNamesUrl.Text, names[i]);
			}
			if (names.Length > 3)
			{
				result += "\r\n ... \r\n" + String.Format(this.textBoxParamNamesUrl.Text, names[names.Length - 1]);
			}
			this.labelPreview.Text = result;
		}

		/// <summary>
		/// Cancels closing if it is prohibited.
		/// </summary>
		void OnClosingForm(object sender, FormClosingEventArgs e)
		{
			if (this.m_Working)
			{
				// The form is kept open while the worker runs, because the worker still calls
				// Invoke and BeginInvoke on it.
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
			this.progressBar.Value = this.m_ProgressValue;
		}

		/// <summary>
		/// Adds one page for each name, as GenerateUrlsByRange.AddUrlsToTheList does for each
		/// number.
		/// </summary>
		void AddUrlsToTheList()
		{
			string template = null;
			string[] names = null;
			bool check404 = false;

			// The values are read on the UI thread, which owns the controls.
			this.Invoke(new MethodInvoker(delegate
			{
				// Invoke blocks the worker until the UI thread has copied these values, so the
				// loop below never reads a control directly.
				template = this.textBoxParamNamesUrl.Text;
				names = GetNames();
				check404 = this.checkBoxCheckFor404.Checked;
			}));

			// m_CanStop is checked only between names, so a Stop request takes effect after the
			// current AddUrl returns. Pages already added stay added.
			for (int i = 0; i < names.Length && !this.m_CanStop; i++)
			{
				GenerateUrlsByRange.AddUrl(String.Format(template, names[i]), check404);
				// Only this thread writes the counter. OnTimerTick reads it on the UI thread, so
				// the bar lags by up to one timer interval.
				this.m_ProgressValue++;
			}
			// EndAdding touches controls and closes the form, so it has to run on the UI thread.
			// BeginInvoke lets this thread finish without waiting for it.
			this.BeginInvoke(new MethodInvoker(this.EndAdding));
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
			// The list view is virtual, so its size has to be set again before it can show the new
			// pages.
			SiteMap.ListView.VirtualListSize = SiteMap.This.ItemCount;
			SiteMap.ListView.Invalidate();
			this.Close();
		}
		#endregion
	}
}
