/*
 * A dialog takes a page address, downloads that page as one string through a DownloadProces
 * dialog, then runs every href in the text through a same-site filter and adds the survivors to
 * SiteMap.This. onImportClick stores the typed address in strSitemapURL before the download
 * starts, because validateURL later reads that field both to resolve relative links and to decide
 * whether a link belongs to the same site. AddToSitemap is static and internal, so other imports
 * get the same duplicate check and project defaults. After the import, the list view's virtual
 * size is set to the new item count.
 */
namespace BrareDor
{
	using System;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using System.Text.RegularExpressions;
	using BELVOVEX.NET;

	/// <summary>
	/// Project > Import > HTML sitemap: downloads a page (or file) and adds each link of the same
	/// site to SiteMap.This with the project's defaults.
	/// </summary>
	public partial class ImportHTMLSitemap : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox textBoxHtmlSitemap;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button buttonImportHtmlSitemap;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Set from the text box in onImportClick just before the download; validateURL reads it as
		/// the base address and the site to compare against.
		/// </summary>
		public string strSitemapURL;
		private System.Windows.Forms.Label labelDownSitemap;
		/// <summary>
		/// Group 1 gets the href value whether it is double-quoted, single-quoted or bare, and it
		/// ends at the first quote, '&gt;' or whitespace, so href=/a b.html yields '/a'. When no
		/// such terminator follows, as at the very end of the text, the fallback takes the next run
		/// of non-space characters.
		/// </summary>
		static private Regex hrefReg = new Regex("href\\s*=\\s*(?:(\"|'|)(?<1>[^\"'>\\s]*)(\"|'|>|\\s)|(?<1>\\S+))",RegexOptions.IgnoreCase);

		public ImportHTMLSitemap()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This must come after InitializeComponent, because it overwrites the designer's texts
			// on controls that only exist from then on.
			LanguageChanged();
		}

		public void LanguageChanged()
		{
			Text = LangDic.GetText("title_import_html_sitemap");
			groupBox1.Text = LangDic.GetText("grp_box_input_html_sitemap");
			labelDownSitemap.Text = LangDic.GetText("label_downloading_sitemap");
			buttonImportHtmlSitemap.Text = LangDic.GetText("button_import");
			buttonCancel.Text = LangDic.GetText("button_cancel");
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportHTMLSitemap));
			this.textBoxHtmlSitemap = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.buttonImportHtmlSitemap = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelDownSitemap = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// textBoxHtmlSitemap
			// 
			this.textBoxHtmlSitemap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxHtmlSitemap.Location = new System.Drawing.Point(16, 32);
			this.textBoxHtmlSitemap.Name = "textBoxHtmlSitemap";
			this.textBoxHtmlSitemap.Size = new System.Drawing.Size(392, 20);
			this.textBoxHtmlSitemap.TabIndex = 0;
			this.textBoxHtmlSitemap.Text = "http://";
			this.textBoxHtmlSitemap.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(408, 56);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Input HTML Sitemap URL";
			// 
			// buttonImportHtmlSitemap
			// 
			this.buttonImportHtmlSitemap.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonImportHtmlSitemap.Location = new System.Drawing.Point(224, 72);
			this.buttonImportHtmlSitemap.Name = "buttonImportHtmlSitemap";
			this.buttonImportHtmlSitemap.Size = new System.Drawing.Size(88, 24);
			this.buttonImportHtmlSitemap.TabIndex = 2;
			this.buttonImportHtmlSitemap.Text = "Import";
			this.buttonImportHtmlSitemap.Click += new System.EventHandler(this.onImportClick);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(320, 72);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 24);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.onCancel);
			// 
			// labelDownSitemap
			// 
			this.labelDownSitemap.Location = new System.Drawing.Point(16, 78);
			this.labelDownSitemap.Name = "labelDownSitemap";
			this.labelDownSitemap.Size = new System.Drawing.Size(200, 16);
			this.labelDownSitemap.TabIndex = 4;
			this.labelDownSitemap.Text = "Downloading Sitemap. Please Wait!";
			this.labelDownSitemap.Visible = false;
			// 
			// ImportHTMLSitemap
			// 
			this.AcceptButton = this.buttonImportHtmlSitemap;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(426, 104);
			this.Controls.Add(this.labelDownSitemap);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonImportHtmlSitemap);
			this.Controls.Add(this.textBoxHtmlSitemap);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportHTMLSitemap";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Import HTML Sitemap";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.onClosing);
			this.ResumeLayout(false);

		}
		#endregion

		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		[return:MarshalAs(UnmanagedType.U1)]
		private bool validateURL(string URL)
		{

			// Relative links are resolved against the page; a link of another site (or not
			// http at all) is dropped.
			URL = CrawlerForm.ConcatURL(CrawlerForm.GetUrlPath(strSitemapURL), URL.Replace("&amp;", "&").Trim(), strSitemapURL);
			// The '&amp;' entity is turned back into '&' first, so a link written as
			// 'p?a=1&amp;b=2' in the markup is resolved as 'p?a=1&b=2'.
			if(URL == null || CrawlerForm.CompareDomens(strSitemapURL,URL)==false)
				return false;
			URL = CrawlerForm.RemoveFragment(URL);
			AddToSitemap(URL); 
			return true;
		}

		/// <summary>
		/// Adds the URL with the project's defaults, as every import does; null when the project
		/// holds it already.
		/// </summary>
		internal static SiteMapItem AddToSitemap(string URL)
		{
			// A link found twice on a page, or one already in the project, is not added again; the
			// caller gets null instead.
			if(SiteMap.This.ContainsItem(URL))
				return null;
			SiteMapItem item = SiteMap.This.CreateItem(URL);
			item.LastModified = get_LastMod();
			item.ChangeFrequency = SiteMap.This.Frequency;
			item.Priority = SiteMap.This.Priority;
			SiteMap.This.SetSitemapItemPropertiesFromSettings(item);
			return item;
		}
		
		private void GetURLs(string str)
		{
			// Matches are handled in document order. An empty capture, as from href="", is still
			// passed to validateURL, and its return value is not used here.
			MatchCollection mc = hrefReg.Matches(str);
			int j=0;

			while(j < mc.Count)
			{
				validateURL(mc[j].Groups[1].Value);
				j++;
			}
		}

		/// <summary>
		/// LastModifiedType 1 stamps each item with the moment of import; any other value copies
		/// the project's fixed LastModified. The result comes back boxed as a ValueType.
		/// </summary>
		private static ValueType get_LastMod()
		{
			if(SiteMap.This.LastModifiedType == 1) 
			{
				return DateTime.Now;
			}
			return SiteMap.This.LastModified; 
		}

		private void onImportClick(object sender, System.EventArgs e)
		{
			DownloadProces importHtmlSitemap = new DownloadProces();
			// This has to be stored before the download, because GetURLs runs afterwards and
			// validateURL needs it for every link.
			strSitemapURL = textBoxHtmlSitemap.Text;
			importHtmlSitemap.DownloadURL = strSitemapURL;
			importHtmlSitemap.DownloadType = DownloadProces.DownloadTypes.DownloadToString;
			// The label is visible only while the modal download dialog blocks here.
			labelDownSitemap.Visible = true;
			DialogResult result = importHtmlSitemap.ShowDialog();
			labelDownSitemap.Visible = false;
			// On any result other than OK, such as a cancelled download, nothing is added and this
			// dialog stays open for another try.
			if(result == DialogResult.OK)
			{
				ImportUrlsFromContent(importHtmlSitemap.OutputString);
				// Without this, the virtual list view would keep its old row count and not show
				// the new items.
				SiteMap.ListView.VirtualListSize = SiteMap.This.ItemCount;
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private static void msgBox(string str)
		{
			MessageBox.Show(str);
		}

		private void onCancel(object sender, System.EventArgs e)
		{
		}

		private void onClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		private void ImportUrlsFromContent(string content)
		{			
			GetURLs(content);
		}
	}
}
