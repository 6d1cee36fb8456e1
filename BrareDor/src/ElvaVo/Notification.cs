/*
 * A dialog that sends the sitemap URL typed into comboBoxURL to several search-engine ping
 * endpoints and shows each engine's reply in its own label. Each Notify method raises
 * numWorkThreads, sends a GET request with the timeOut limit, and takes the first regex capture
 * from the reply body. It then writes a localized message from LangDic into the label and lowers
 * the counter again. When the counter drops back to zero, ResetStates re-enables the inputs, and
 * OnClosing refuses to close the form while the counter is nonzero. The static Start methods reach
 * the form through sThis, which the constructor sets.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Text.RegularExpressions;
using System.IO;
using System.Collections.Specialized;

namespace ElvaVo
{
	public partial class Notification : System.Windows.Forms.Form
	{
		/// <summary>
		/// Timeout in milliseconds given to every WebRequest; the constructor sets it to 10000,
		/// i.e. ten seconds per engine.
		/// </summary>
		private int timeOut;
		// -----------------------------
		private int numWorkThreads;
		// -----------------------------
		private static Notification sThis = null;
		// -----------------------------
		private System.Windows.Forms.Label labelGoogle;
		private System.Windows.Forms.Label labelYahoo;
		private System.Windows.Forms.Label labelAsk;
		private System.Windows.Forms.CheckBox checkBoxAsk;
		private System.Windows.Forms.Label labelMoreover;
		private System.Windows.Forms.CheckBox checkBoxMoreover;

		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Button buttonNotify;

		private System.Windows.Forms.PictureBox pictureBoxGoogle;
		private System.Windows.Forms.PictureBox pictureBoxYahoo;
		private System.Windows.Forms.PictureBox pictureBoxAsk;
		private System.Windows.Forms.PictureBox pictureBoxMoreover;
		private System.Windows.Forms.PictureBox pictureBoxLive;

		private System.Windows.Forms.Label labelLive;
		private System.Windows.Forms.CheckBox checkBoxLive;
		// -----------------------------
		public static StringCollection SUrls = new StringCollection();
		// -----------------------------
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox checkBoxGoogle;
		private System.Windows.Forms.CheckBox checkBoxYahoo;
		/// <summary>
		/// Public, and its Text is read at the moment each request is built, so an edit made while
		/// one request runs affects later requests.
		/// </summary>
		public System.Windows.Forms.ComboBox comboBoxURL;

		private System.Windows.Forms.LinkLabel linkSiteNotification;
		private System.ComponentModel.Container components = null;
		// -----------------------------
		public Notification( )
		{
			// Must run before LanguageChanged, which writes the Text of controls that only exist
			// once InitializeComponent has created them.
			InitializeComponent();
			LanguageChanged();

			// Counts notifications in progress; it drives both ResetStates and the close guard in
			// OnClosing.
			numWorkThreads = 0;
			// Each new form overwrites this static, so the Start methods act on the most recently
			// constructed form.
			sThis = this;
			timeOut = 10000;
		}
		// -----------------------------
		public static void StartNotifyGoogle( )
		{
			// Parameterless static entry point; if no form has been constructed yet, sThis is null
			// and this throws NullReferenceException.
			sThis.NotifyGoogle();
		}
		// -----------------------------
		public static void StartNotifyYahoo( )
		{
			sThis.NotifyYahoo();
		}
		// -----------------------------
		public static void StartNotifyAsk( )
		{
			sThis.NotifyAsk();
		}
		// -----------------------------
		public static void StartNotifyLive( )
		{
			sThis.NotifyLive();
		}
		// -----------------------------
		public static void StartNotifyMoreover( )
		{
			sThis.NotifyMoreover();
		}
		// -----------------------------
		public void NotifyGoogle( )
		{
			// Raised before the request so that OnClosing blocks closing for the whole time the
			// request is running.
			++numWorkThreads;
			try
			{
				// The combo text is appended unescaped; a malformed result makes new Uri throw,
				// and that lands in the catch below like any connection error.
				WebRequest webRequest = WebRequest.Create( new Uri( String.Concat("http://www.google.com/webmasters/sitemaps/ping?sitemap=", comboBoxURL.Text) ));
				webRequest.Timeout = timeOut;
				StreamReader sr = new StreamReader(webRequest.GetResponse().GetResponseStream());
				String strResponse = sr.ReadToEnd().ToString();
				MatchCollection matches;

				// The lazy group takes the text between the first <h2> and the next </h2>; without
				// Singleline, a heading that spans lines does not match and the failure message is
				// shown.
				matches = new Regex("<h2>(.*?)</h2>", RegexOptions.Compiled).Matches( strResponse );
				if( matches != null && matches.Count > 0 ){
					// For a reply containing "<h2>Sitemap received</h2>", Groups[1] is "Sitemap
					// received", appended to the google_answer text.
					labelGoogle.Text = String.Concat( LangDic.GetValue("google_answer"), matches[0].Groups[1].ToString() );
				} else {
					labelGoogle.Text = LangDic.GetValue("msg_google_failed");
				}
			}
			catch( Exception )
			{
				// Unlike the other engines, this appends a second connection-error string to the
				// failure text.
				labelGoogle.Text = String.Concat( LangDic.GetValue("msg_google_failed"), LangDic.GetValue("msg_error_connection") );
			}
			// Placed after try/catch so the counter drops after both success and a caught failure.
			--numWorkThreads;
			// Only the last notification to finish re-enables the inputs.
			if( numWorkThreads == 0 ){
				ResetStates();
			}
			pictureBoxGoogle.Visible = false;
		} 
		// -----------------------------
		public void NotifyYahoo( )
		{
			++numWorkThreads;
			try
			{
				WebRequest webRequest = WebRequest.Create( new Uri( String.Concat("http://search.yahooapis.com/SiteExplorerService/V1/updateNotification?appid=YOUR_YAHOO_APP_ID&url=", comboBoxURL.Text) ));
				webRequest.Timeout = timeOut;
				StreamReader sr = new StreamReader(webRequest.GetResponse().GetResponseStream());
				String strResponse = sr.ReadToEnd().ToString();
				MatchCollection matches;

				matches = new Regex("<Message>(.*?)</Message>", RegexOptions.Compiled).Matches( strResponse );
				if( matches != null && matches.Count > 0 ){
					labelYahoo.Text = String.Concat( LangDic.GetValue("yahoo_answer"), matches[0].Groups[1].ToString() );
				} else {
					labelYahoo.Text = LangDic.GetValue("msg_yahoo_failed");
				}
			}
			catch( Exception )
			{
				labelYahoo.Text = LangDic.GetValue("msg_yahoo_failed");
			}
			--numWorkThreads;
			if( numWorkThreads == 0 ){
				ResetStates();
			}
			pictureBoxYahoo.Visible = false;
		}
		// -----------------------------
		public void NotifyAsk( )
		{
			++numWorkThreads;
			try
			{
				WebRequest webRequest = WebRequest.Create( new Uri( String.Concat("http://submissions.ask.com/ping?sitemap=", comboBoxURL.Text) ));
				webRequest.Timeout = timeOut;
				StreamReader sr = new StreamReader(webRequest.GetResponse().GetResponseStream());
				String strResponse = sr.ReadToEnd().ToString();
				MatchCollection matches;

				matches = new Regex("<h1>(.*?)</h1>", RegexOptions.Compiled).Matches( strResponse );
				if( matches != null && matches.Count > 0 ){
					// A heading with "not" as a separate word, e.g. "Sitemap was not received",
					// counts as failure even though the heading was found.
					if( Regex.IsMatch( matches[0].Groups[1].ToString(), @"\snot\s" ) == true ){
						labelAsk.Text = LangDic.GetValue("msg_ask_failed");
					} else {
						labelAsk.Text = String.Concat( LangDic.GetValue("ask_answer"), matches[0].Groups[1].ToString() );
					}
				} else {
					labelAsk.Text = LangDic.GetValue("msg_ask_failed");
				}
			}
			catch( Exception )
			{
				labelAsk.Text = LangDic.GetValue("msg_ask_failed");
			}
			--numWorkThreads;
			if( numWorkThreads == 0 ){
				ResetStates();
			}
			pictureBoxAsk.Visible = false;
		}
		// -----------------------------
		public void LanguageChanged( )
		{
			this.Text = LangDic.GetValue("title_notify");
			label1.Text = LangDic.GetValue("sitemap_URL");
			buttonNotify.Text = LangDic.GetValue("button_notify");
			linkSiteNotification.Text = LangDic.GetValue("link_search_engine_notification");
			buttonClose.Text = LangDic.GetValue("button_close");
			// Status labels are reset to the waiting text too, so calling this after a run erases
			// the shown results.
			labelGoogle.Text = LangDic.GetValue("please_wait");
			labelYahoo.Text = LangDic.GetValue("please_wait");
			labelAsk.Text = LangDic.GetValue("please_wait");
			labelLive.Text = LangDic.GetValue("please_wait");
			labelMoreover.Text = LangDic.GetValue("please_wait");
		}
		// -----------------------------
		public void ResetStates( )
		{
			// Only the three inputs are re-enabled; the status labels keep their last text.
			buttonNotify.Enabled = true;
			buttonClose.Enabled = true;
			comboBoxURL.Enabled = true;
		}
		// -----------------------------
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
		// -----------------------------
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Notification));
			this.label1 = new System.Windows.Forms.Label();
			this.buttonNotify = new System.Windows.Forms.Button();
			this.checkBoxGoogle = new System.Windows.Forms.CheckBox();
			this.checkBoxYahoo = new System.Windows.Forms.CheckBox();
			this.linkSiteNotification = new System.Windows.Forms.LinkLabel();
			this.buttonClose = new System.Windows.Forms.Button();
			this.comboBoxURL = new System.Windows.Forms.ComboBox();
			this.labelGoogle = new System.Windows.Forms.Label();
			this.labelYahoo = new System.Windows.Forms.Label();
			this.labelAsk = new System.Windows.Forms.Label();
			this.checkBoxAsk = new System.Windows.Forms.CheckBox();
			this.labelMoreover = new System.Windows.Forms.Label();
			this.checkBoxMoreover = new System.Windows.Forms.CheckBox();
			this.pictureBoxGoogle = new System.Windows.Forms.PictureBox();
			this.pictureBoxYahoo = new System.Windows.Forms.PictureBox();
			this.pictureBoxAsk = new System.Windows.Forms.PictureBox();
			this.pictureBoxMoreover = new System.Windows.Forms.PictureBox();
			this.pictureBoxLive = new System.Windows.Forms.PictureBox();
			this.labelLive = new System.Windows.Forms.Label();
			this.checkBoxLive = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(128, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Sitemap URL";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// buttonNotify
			// 
			this.buttonNotify.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.buttonNotify.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonNotify.Location = new System.Drawing.Point(514, 7);
			this.buttonNotify.Name = "buttonNotify";
			this.buttonNotify.Size = new System.Drawing.Size(88, 24);
			this.buttonNotify.TabIndex = 1;
			this.buttonNotify.Text = "Notify";
			this.buttonNotify.Click += new System.EventHandler(this.OnNotify);
			// 
			// checkBoxGoogle
			// 
			this.checkBoxGoogle.Checked = true;
			this.checkBoxGoogle.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxGoogle.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxGoogle.Location = new System.Drawing.Point(24, 35);
			this.checkBoxGoogle.Name = "checkBoxGoogle";
			this.checkBoxGoogle.Size = new System.Drawing.Size(72, 32);
			this.checkBoxGoogle.TabIndex = 2;
			this.checkBoxGoogle.Text = "Google";
			// 
			// checkBoxYahoo
			// 
			this.checkBoxYahoo.Checked = true;
			this.checkBoxYahoo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxYahoo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxYahoo.Location = new System.Drawing.Point(24, 72);
			this.checkBoxYahoo.Name = "checkBoxYahoo";
			this.checkBoxYahoo.Size = new System.Drawing.Size(72, 32);
			this.checkBoxYahoo.TabIndex = 3;
			this.checkBoxYahoo.Text = "Yahoo!";
			// 
			// linkSiteNotification
			// 
			this.linkSiteNotification.Location = new System.Drawing.Point(24, 266);
			this.linkSiteNotification.Name = "linkSiteNotification";
			this.linkSiteNotification.Size = new System.Drawing.Size(448, 16);
			this.linkSiteNotification.TabIndex = 7;
			this.linkSiteNotification.TabStop = true;
			this.linkSiteNotification.Text = "Search engine notification at vendor.example";
			this.linkSiteNotification.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnSiteNotificationClick);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonClose.Location = new System.Drawing.Point(514, 258);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(88, 24);
			this.buttonClose.TabIndex = 8;
			this.buttonClose.Text = "Close";
			// 
			// comboBoxURL
			// 
			this.comboBoxURL.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.comboBoxURL.Location = new System.Drawing.Point(146, 8);
			this.comboBoxURL.Name = "comboBoxURL";
			this.comboBoxURL.Size = new System.Drawing.Size(360, 21);
			this.comboBoxURL.TabIndex = 0;
			// 
			// labelGoogle
			// 
			this.labelGoogle.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.labelGoogle.Location = new System.Drawing.Point(136, 44);
			this.labelGoogle.Name = "labelGoogle";
			this.labelGoogle.Size = new System.Drawing.Size(472, 17);
			this.labelGoogle.TabIndex = 12;
			this.labelGoogle.Text = "Please Wait!";
			this.labelGoogle.Visible = false;
			// 
			// labelYahoo
			// 
			this.labelYahoo.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.labelYahoo.Location = new System.Drawing.Point(136, 80);
			this.labelYahoo.Name = "labelYahoo";
			this.labelYahoo.Size = new System.Drawing.Size(472, 17);
			this.labelYahoo.TabIndex = 13;
			this.labelYahoo.Text = "Please Wait!";
			this.labelYahoo.Visible = false;
			// 
			// labelAsk
			// 
			this.labelAsk.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.labelAsk.Location = new System.Drawing.Point(136, 120);
			this.labelAsk.Name = "labelAsk";
			this.labelAsk.Size = new System.Drawing.Size(472, 17);
			this.labelAsk.TabIndex = 15;
			this.labelAsk.Text = "Please Wait!";
			this.labelAsk.Visible = false;
			// 
			// checkBoxAsk
			// 
			this.checkBoxAsk.Checked = true;
			this.checkBoxAsk.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxAsk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxAsk.Location = new System.Drawing.Point(24, 112);
			this.checkBoxAsk.Name = "checkBoxAsk";
			this.checkBoxAsk.Size = new System.Drawing.Size(72, 32);
			this.checkBoxAsk.TabIndex = 4;
			this.checkBoxAsk.Text = "Ask";
			// 
			// labelMoreover
			// 
			this.labelMoreover.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.labelMoreover.Location = new System.Drawing.Point(136, 200);
			this.labelMoreover.Name = "labelMoreover";
			this.labelMoreover.Size = new System.Drawing.Size(472, 48);
			this.labelMoreover.TabIndex = 17;
			this.labelMoreover.Text = "Please Wait!";
			this.labelMoreover.Visible = false;
			// 
			// checkBoxMoreover
			// 
			this.checkBoxMoreover.Checked = true;
			this.checkBoxMoreover.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxMoreover.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxMoreover.Location = new System.Drawing.Point(24, 192);
			this.checkBoxMoreover.Name = "checkBoxMoreover";
			this.checkBoxMoreover.Size = new System.Drawing.Size(80, 32);
			this.checkBoxMoreover.TabIndex = 6;
			this.checkBoxMoreover.Text = "Moreover";
			// 
			// pictureBoxGoogle
			// 
			this.pictureBoxGoogle.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxGoogle.Image")));
			this.pictureBoxGoogle.Location = new System.Drawing.Point(104, 40);
			this.pictureBoxGoogle.Name = "pictureBoxGoogle";
			this.pictureBoxGoogle.Size = new System.Drawing.Size(24, 24);
			this.pictureBoxGoogle.TabIndex = 24;
			this.pictureBoxGoogle.TabStop = false;
			this.pictureBoxGoogle.Visible = false;
			// 
			// pictureBoxYahoo
			// 
			this.pictureBoxYahoo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxYahoo.Image")));
			this.pictureBoxYahoo.Location = new System.Drawing.Point(104, 77);
			this.pictureBoxYahoo.Name = "pictureBoxYahoo";
			this.pictureBoxYahoo.Size = new System.Drawing.Size(24, 24);
			this.pictureBoxYahoo.TabIndex = 25;
			this.pictureBoxYahoo.TabStop = false;
			this.pictureBoxYahoo.Visible = false;
			// 
			// pictureBoxAsk
			// 
			this.pictureBoxAsk.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAsk.Image")));
			this.pictureBoxAsk.Location = new System.Drawing.Point(104, 116);
			this.pictureBoxAsk.Name = "pictureBoxAsk";
			this.pictureBoxAsk.Size = new System.Drawing.Size(24, 24);
			this.pictureBoxAsk.TabIndex = 26;
			this.pictureBoxAsk.TabStop = false;
			this.pictureBoxAsk.Visible = false;
			// 
			// pictureBoxMoreover
			// 
			this.pictureBoxMoreover.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMoreover.Image")));
			this.pictureBoxMoreover.Location = new System.Drawing.Point(104, 192);
			this.pictureBoxMoreover.Name = "pictureBoxMoreover";
			this.pictureBoxMoreover.Size = new System.Drawing.Size(24, 24);
			this.pictureBoxMoreover.TabIndex = 27;
			this.pictureBoxMoreover.TabStop = false;
			this.pictureBoxMoreover.Visible = false;
			// 
			// pictureBoxLive
			// 
			this.pictureBoxLive.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLive.Image")));
			this.pictureBoxLive.Location = new System.Drawing.Point(104, 152);
			this.pictureBoxLive.Name = "pictureBoxLive";
			this.pictureBoxLive.Size = new System.Drawing.Size(24, 24);
			this.pictureBoxLive.TabIndex = 30;
			this.pictureBoxLive.TabStop = false;
			this.pictureBoxLive.Visible = false;
			// 
			// labelLive
			// 
			this.labelLive.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.labelLive.Location = new System.Drawing.Point(136, 160);
			this.labelLive.Name = "labelLive";
			this.labelLive.Size = new System.Drawing.Size(472, 17);
			this.labelLive.TabIndex = 29;
			this.labelLive.Text = "Please Wait!";
			this.labelLive.Visible = false;
			// 
			// checkBoxLive
			// 
			this.checkBoxLive.Checked = true;
			this.checkBoxLive.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxLive.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxLive.Location = new System.Drawing.Point(24, 152);
			this.checkBoxLive.Name = "checkBoxLive";
			this.checkBoxLive.Size = new System.Drawing.Size(72, 32);
			this.checkBoxLive.TabIndex = 5;
			this.checkBoxLive.Text = "Live";
			// 
			// Notification
			// 
			this.AcceptButton = this.buttonNotify;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(626, 296);
			this.Controls.Add(this.pictureBoxLive);
			this.Controls.Add(this.labelLive);
			this.Controls.Add(this.checkBoxLive);
			this.Controls.Add(this.pictureBoxMoreover);
			this.Controls.Add(this.pictureBoxAsk);
			this.Controls.Add(this.pictureBoxYahoo);
			this.Controls.Add(this.pictureBoxGoogle);
			this.Controls.Add(this.labelMoreover);
			this.Controls.Add(this.checkBoxMoreover);
			this.Controls.Add(this.labelAsk);
			this.Controls.Add(this.checkBoxAsk);
			this.Controls.Add(this.labelYahoo);
			this.Controls.Add(this.labelGoogle);
			this.Controls.Add(this.comboBoxURL);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.linkSiteNotification);
			this.Controls.Add(this.checkBoxYahoo);
			this.Controls.Add(this.checkBoxGoogle);
			this.Controls.Add(this.buttonNotify);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Notification";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Notification";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);

		}
		// -----------------------------
		private void OnSiteNotificationClick(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens a fixed page through Globals.GoToPage.
			Globals.GoToPage( "http://www.vendor.example/notify.php" );
		}
		// -----------------------------
		private void OnLoad(object sender, System.EventArgs e)
		{			
			// The scheme prefix becomes the only item and is selected before LoadURLSettings runs.
			comboBoxURL.Items.Add( "http://" );
			comboBoxURL.SelectedIndex = 0;

			LoadURLSettings();
		}
		// -----------------------------
		private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Covers every way of closing, including buttonClose, which is the CancelButton; the
			// form stays open until every notification has finished.
			if( numWorkThreads != 0 ){
				e.Cancel = true;
			}
		}
		// -----------------------------
	}
}
