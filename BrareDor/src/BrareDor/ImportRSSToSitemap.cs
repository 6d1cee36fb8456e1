/*
 * A dialog downloads an RSS feed as a stream through DownloadProces, parses it as XML and passes
 * the link of every item element to ImportHTMLSitemap.AddToSitemap, so the same duplicate check
 * and project defaults apply as for the HTML import. When an item is newly added and carries a
 * pubDate, LastModValueSeter then sets its last-modified value from that text. Links are taken as
 * written, not resolved against the feed address or compared with its site.
 */
namespace BrareDor
{
	using System;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;
	using System.Text.RegularExpressions;
	using System.Xml;
	using BELVOVEX.NET;
	/// <summary>
	/// Project > Import > RSS 2.0: downloads a feed (or file) and adds each item's link to
	/// SiteMap.This with the project's defaults and its publication date as last-modified.
	/// </summary>
	public partial class ImportRSSToSitemap : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Button buttonCancel;

		private System.Windows.Forms.TextBox textBoxRss;
		private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelLoading;
        private System.Windows.Forms.Button buttonImportRss;
		public static Regex reg = new Regex("");

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ImportRSSToSitemap()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			LanguageChanged();
		}

		public void LanguageChanged()
		{
			Text = LangDic.GetText("title_import_rss");
			groupBox1.Text = LangDic.GetText("grp_box_input_rss");
			labelLoading.Text = LangDic.GetText("label_loading_rss");
			buttonImportRss.Text = LangDic.GetText("button_import");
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportRSSToSitemap));
			this.labelLoading = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonImportRss = new System.Windows.Forms.Button();
			this.textBoxRss = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.SuspendLayout();
			// 
			// labelLoading
			// 
			this.labelLoading.Location = new System.Drawing.Point(16, 80);
			this.labelLoading.Name = "labelLoading";
			this.labelLoading.Size = new System.Drawing.Size(168, 16);
			this.labelLoading.TabIndex = 9;
			this.labelLoading.Text = "Loading RSS ...";
			this.labelLoading.Visible = false;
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
			// 
			// buttonImportRss
			// 
			this.buttonImportRss.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonImportRss.Location = new System.Drawing.Point(224, 72);
			this.buttonImportRss.Name = "buttonImportRss";
			this.buttonImportRss.Size = new System.Drawing.Size(88, 24);
			this.buttonImportRss.TabIndex = 2;
			this.buttonImportRss.Text = "Import";
			this.buttonImportRss.Click += new System.EventHandler(this.onImportClick);
			// 
			// textBoxRss
			// 
			this.textBoxRss.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxRss.Location = new System.Drawing.Point(16, 32);
			this.textBoxRss.Name = "textBoxRss";
			this.textBoxRss.Size = new System.Drawing.Size(392, 20);
			this.textBoxRss.TabIndex = 0;
			this.textBoxRss.Text = "http://";
			// 
			// groupBox1
			// 
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(408, 56);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Input RSS URL";
			// 
			// ImportRSSToSitemap
			// 
			this.AcceptButton = this.buttonImportRss;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(424, 110);
			this.Controls.Add(this.labelLoading);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonImportRss);
			this.Controls.Add(this.textBoxRss);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportRSSToSitemap";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Import RSS 2.0";
			this.ResumeLayout(false);

		}
		#endregion

		private void onImportClick(object sender, System.EventArgs e)
		{
			DownloadProces rssDownload = new DownloadProces();
			rssDownload.DownloadURL = textBoxRss.Text; 
            // A stream is asked for rather than a string, because XmlDocument.Load reads the
            // stream directly.
            rssDownload.DownloadType = DownloadProces.DownloadTypes.DownloadToStream;
			labelLoading.Visible = true;
			DialogResult result = rssDownload.ShowDialog();
			labelLoading.Visible = false;
			// Any result other than OK, such as a cancelled download, leaves the dialog open with
			// nothing added.
			if(result == DialogResult.OK)
			{
				LoadFromRss(rssDownload.OutputStream);
                DialogResult = DialogResult.OK;
				Close();
			}
		}
		/// <summary>
		/// Adds the link of each item of the feed, its pubDate (read as a sitemap lastmod) as
		/// last-modified when the date can be read.
		/// </summary>
		private void LoadFromRss(System.IO.Stream stream)
		{
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, the parser does not fetch external DTDs or entities while loading
			// the feed.
			xmlDoc.XmlResolver = null;
			// A feed that is not well-formed throws XmlException here, before any item is added.
			xmlDoc.Load(stream);
			// GetElementsByTagName finds "item" elements at any depth, and rssItem["link"] is the
			// first child element named link.
			foreach(XmlElement rssItem in xmlDoc.GetElementsByTagName("item"))
			{
				if(rssItem["link"] == null)
					continue;
				SiteMapItem item = ImportHTMLSitemap.AddToSitemap(rssItem["link"].InnerText.Trim());
				// A null item means the URL was already in the project, so its existing date is
				// left unchanged.
				if(item != null && rssItem["pubDate"] != null)
					new LastModValueSeter().SetValue(item, rssItem["pubDate"].InnerText);
			}
			// The row count is refreshed once, after all items have been added.
			SiteMap.ListView.VirtualListSize = SiteMap.This.ItemCount;
		}

		private void msgBox(string str)
		{
			MessageBox.Show(str);
		}
	}
}
