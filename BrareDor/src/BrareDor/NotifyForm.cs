/*
 * Lets the user send a sitemap address to several search engines and shows each engine's answer
 * next to its checkbox. Clicking Notify copies the address into m_SitemapUrl, locks the controls
 * and starts one background thread for each checked Google, Yahoo, Ask or Bing box, counting them
 * in m_WorkThreadsCount. Each thread makes one HTTP request with a ten-second timeout and turns
 * the reply or the failure into a localized message. It hands that message to EndNotify on the
 * form's thread through Invoke. The last EndNotify brings the count back to zero and unlocks the
 * controls, and until then the form refuses to close.
 */
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

using ES.Controls;
using BELVOVEX.NET;
using System.ComponentModel;

namespace BrareDor
{
   /// <summary>
   /// Форма отправки запроса поисковым машинам о появлении нового Sitemap
   /// </summary>
   public partial class NotifyForm : System.Windows.Forms.Form
   {
      #region Contructor********************************************************************************************************
      /// <summary>
      /// Builds the controls, then localizes them. The engine checkbox captions are assigned after
      /// ApplyLanguage, so they stay as engine names whatever language was applied.
      /// </summary>
      public NotifyForm():base() 
      {
         try
         {
            this.InitializeComponent();

            // Per-request timeout in milliseconds, so each engine gets ten seconds before its
            // request fails into the catch branch.
            m_TimeOut = 10000;
            m_WorkThreadsCount = 0;

            LangDic.ApplyLanguage(this, null);

            this.textBoxSitemapUrl.WaterText = "http://www.toolsite.example/sitemap.xml";

            this.customSitemapPanel.TitleText = LangDic.GetText("toolStripNotify");
            this.checkBoxGoogle.Text     =  "Google";
            this.checkBoxYahoo.Text      =  "Yahoo";
            this.checkBoxAsk.Text        =  "Ask";
            this.checkBoxLive.Text       =  "Bing";
            this.checkBoxMoreover.Text   =  "Moreover";
         }
         catch
         {
            // If any setup step throws, the partly built form releases its window and components
            // before the exception is passed on.
            base.Dispose(true);
            throw;
         }
         return;
      }
      #endregion

      #region private*********************************************************************************************************
      int           m_TimeOut;
      /// <summary>
      /// Number of notify threads whose EndNotify has not yet run. It is changed only on the form's
      /// thread, in OnClickNotify and in EndNotify reached through Invoke, and OnFormClosing reads
      /// it to block closing.
      /// </summary>
      int           m_WorkThreadsCount;
      /// <summary>
      /// The sitemap address as it was when Notify was clicked, read by the notify threads.
      /// </summary>
      string        m_SitemapUrl;

      /// <summary>
      /// Блокировка контролов на все время работы пока отправляется Notify Web запрос
      /// </summary>
      /// <param name="value">true - контролы не блокируются</param>
      private void EnableControls(bool value)
      {
         // Close and the URL box are locked along with Notify, so the address and the engine
         // choice cannot change while requests are out.
         checkBoxGoogle.Enabled  = value;
         checkBoxYahoo.Enabled   = value;
         checkBoxAsk.Enabled     = value;
         checkBoxLive.Enabled    = value;
         checkBoxMoreover.Enabled= value;
       
         textBoxSitemapUrl.Enabled = value;
         buttonClose.Enabled    = value;
         buttonNotify.Enabled   = value;
        return;
      }
      #endregion

      #region Component Designer generated code******************************************************************************
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;
      ES.Controls.FadeButton buttonClose;
      ES.Controls.CustomSitemapPanel customSitemapPanel;
      ES.Controls.FadeButton buttonNotify;
      ES.Controls.CustomTextBox textBoxSitemapUrl;

      private System.Windows.Forms.CheckBox checkBoxGoogle;

      private System.Windows.Forms.PictureBox pictureBoxGoogle;
      private System.Windows.Forms.PictureBox pictureBoxYahoo;
      private System.Windows.Forms.PictureBox pictureBoxAsk;
      private System.Windows.Forms.PictureBox pictureBoxLive;
      private System.Windows.Forms.PictureBox pictureBoxMoreover;
      private System.Windows.Forms.Label labelGoogle;
      private System.Windows.Forms.Label labelYahoo;
      private System.Windows.Forms.Label labelAsk;
      private System.Windows.Forms.Label labelLive;
      private System.Windows.Forms.Label labelMoreover;

      #region Дизайнер************************************************************************************************************
      private System.Windows.Forms.Label labelSitemapURL;
      private System.Windows.Forms.CheckBox checkBoxYahoo;
      private System.Windows.Forms.CheckBox checkBoxAsk;
      private System.Windows.Forms.CheckBox checkBoxLive;
      private System.Windows.Forms.CheckBox checkBoxMoreover;
      private System.Windows.Forms.LinkLabel linkLabelNotify;
      #endregion

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Designer layout: Google, Bing and Ask start checked, and Yahoo and Moreover are hidden.
      /// Each engine's picture box and label stay hidden until a run starts, and Notify is disabled
      /// until the URL text validates. Enter presses Notify and Escape presses Close.
      /// </summary>
      private void InitializeComponent()
      {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotifyForm));
			this.checkBoxGoogle = new System.Windows.Forms.CheckBox();
			this.labelSitemapURL = new System.Windows.Forms.Label();
			this.checkBoxYahoo = new System.Windows.Forms.CheckBox();
			this.checkBoxAsk = new System.Windows.Forms.CheckBox();
			this.checkBoxLive = new System.Windows.Forms.CheckBox();
			this.checkBoxMoreover = new System.Windows.Forms.CheckBox();
			this.linkLabelNotify = new System.Windows.Forms.LinkLabel();
			this.pictureBoxGoogle = new System.Windows.Forms.PictureBox();
			this.pictureBoxYahoo = new System.Windows.Forms.PictureBox();
			this.pictureBoxAsk = new System.Windows.Forms.PictureBox();
			this.pictureBoxLive = new System.Windows.Forms.PictureBox();
			this.pictureBoxMoreover = new System.Windows.Forms.PictureBox();
			this.labelGoogle = new System.Windows.Forms.Label();
			this.labelYahoo = new System.Windows.Forms.Label();
			this.labelAsk = new System.Windows.Forms.Label();
			this.labelLive = new System.Windows.Forms.Label();
			this.labelMoreover = new System.Windows.Forms.Label();
			this.buttonClose = new ES.Controls.FadeButton();
			this.customSitemapPanel = new ES.Controls.CustomSitemapPanel();
			this.textBoxSitemapUrl = new ES.Controls.CustomTextBox();
			this.buttonNotify = new ES.Controls.FadeButton();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxGoogle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxYahoo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxAsk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMoreover)).BeginInit();
			this.customSitemapPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// checkBoxGoogle
			// 
			this.checkBoxGoogle.Checked = true;
			this.checkBoxGoogle.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxGoogle.Location = new System.Drawing.Point(12, 112);
			this.checkBoxGoogle.Name = "checkBoxGoogle";
			this.checkBoxGoogle.Size = new System.Drawing.Size(60, 32);
			this.checkBoxGoogle.TabIndex = 2;
			this.checkBoxGoogle.Text = "Google";
			this.checkBoxGoogle.UseVisualStyleBackColor = true;
			// 
			// labelSitemapURL
			// 
			this.labelSitemapURL.AutoSize = true;
			this.labelSitemapURL.Location = new System.Drawing.Point(12, 56);
			this.labelSitemapURL.Name = "labelSitemapURL";
			this.labelSitemapURL.Size = new System.Drawing.Size(70, 13);
			this.labelSitemapURL.TabIndex = 4;
			this.labelSitemapURL.Text = "Url сайтмапа";
			// 
			// checkBoxYahoo
			// 
			this.checkBoxYahoo.Location = new System.Drawing.Point(12, 226);
			this.checkBoxYahoo.Name = "checkBoxYahoo";
			this.checkBoxYahoo.Size = new System.Drawing.Size(60, 32);
			this.checkBoxYahoo.TabIndex = 3;
			this.checkBoxYahoo.Text = "Yahoo!";
			this.checkBoxYahoo.UseVisualStyleBackColor = true;
			this.checkBoxYahoo.Visible = false;
			// 
			// checkBoxAsk
			// 
			this.checkBoxAsk.Checked = true;
			this.checkBoxAsk.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxAsk.Location = new System.Drawing.Point(12, 188);
			this.checkBoxAsk.Name = "checkBoxAsk";
			this.checkBoxAsk.Size = new System.Drawing.Size(44, 32);
			this.checkBoxAsk.TabIndex = 4;
			this.checkBoxAsk.Text = "Ask";
			this.checkBoxAsk.UseVisualStyleBackColor = true;
			// 
			// checkBoxLive
			// 
			this.checkBoxLive.Checked = true;
			this.checkBoxLive.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxLive.Location = new System.Drawing.Point(12, 150);
			this.checkBoxLive.Name = "checkBoxLive";
			this.checkBoxLive.Size = new System.Drawing.Size(46, 32);
			this.checkBoxLive.TabIndex = 5;
			this.checkBoxLive.Text = "Bing";
			this.checkBoxLive.UseVisualStyleBackColor = true;
			// 
			// checkBoxMoreover
			// 
			this.checkBoxMoreover.Location = new System.Drawing.Point(12, 264);
			this.checkBoxMoreover.Name = "checkBoxMoreover";
			this.checkBoxMoreover.Size = new System.Drawing.Size(71, 32);
			this.checkBoxMoreover.TabIndex = 6;
			this.checkBoxMoreover.Text = "Moreover";
			this.checkBoxMoreover.UseVisualStyleBackColor = true;
			this.checkBoxMoreover.Visible = false;
			// 
			// linkLabelNotify
			// 
			this.linkLabelNotify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.linkLabelNotify.AutoSize = true;
			this.linkLabelNotify.Location = new System.Drawing.Point(9, 261);
			this.linkLabelNotify.Name = "linkLabelNotify";
			this.linkLabelNotify.Size = new System.Drawing.Size(238, 13);
			this.linkLabelNotify.TabIndex = 8;
			this.linkLabelNotify.TabStop = true;
			this.linkLabelNotify.Text = "Search engine notification at toolsite.example";
			this.linkLabelNotify.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnClickNotifyLink);
			// 
			// pictureBoxGoogle
			// 
			this.pictureBoxGoogle.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxGoogle.Image")));
			this.pictureBoxGoogle.Location = new System.Drawing.Point(86, 112);
			this.pictureBoxGoogle.Name = "pictureBoxGoogle";
			this.pictureBoxGoogle.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxGoogle.TabIndex = 12;
			this.pictureBoxGoogle.TabStop = false;
			this.pictureBoxGoogle.Visible = false;
			// 
			// pictureBoxYahoo
			// 
			this.pictureBoxYahoo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxYahoo.Image")));
			this.pictureBoxYahoo.Location = new System.Drawing.Point(80, 226);
			this.pictureBoxYahoo.Name = "pictureBoxYahoo";
			this.pictureBoxYahoo.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxYahoo.TabIndex = 12;
			this.pictureBoxYahoo.TabStop = false;
			this.pictureBoxYahoo.Visible = false;
			// 
			// pictureBoxAsk
			// 
			this.pictureBoxAsk.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAsk.Image")));
			this.pictureBoxAsk.Location = new System.Drawing.Point(86, 188);
			this.pictureBoxAsk.Name = "pictureBoxAsk";
			this.pictureBoxAsk.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxAsk.TabIndex = 12;
			this.pictureBoxAsk.TabStop = false;
			this.pictureBoxAsk.Visible = false;
			// 
			// pictureBoxLive
			// 
			this.pictureBoxLive.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLive.Image")));
			this.pictureBoxLive.Location = new System.Drawing.Point(86, 150);
			this.pictureBoxLive.Name = "pictureBoxLive";
			this.pictureBoxLive.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxLive.TabIndex = 12;
			this.pictureBoxLive.TabStop = false;
			this.pictureBoxLive.Visible = false;
			// 
			// pictureBoxMoreover
			// 
			this.pictureBoxMoreover.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMoreover.Image")));
			this.pictureBoxMoreover.Location = new System.Drawing.Point(86, 264);
			this.pictureBoxMoreover.Name = "pictureBoxMoreover";
			this.pictureBoxMoreover.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxMoreover.TabIndex = 12;
			this.pictureBoxMoreover.TabStop = false;
			this.pictureBoxMoreover.Visible = false;
			// 
			// labelGoogle
			// 
			this.labelGoogle.Location = new System.Drawing.Point(124, 112);
			this.labelGoogle.Name = "labelGoogle";
			this.labelGoogle.Size = new System.Drawing.Size(410, 32);
			this.labelGoogle.TabIndex = 13;
			this.labelGoogle.Text = "Please Wait";
			this.labelGoogle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelGoogle.Visible = false;
			// 
			// labelYahoo
			// 
			this.labelYahoo.Location = new System.Drawing.Point(114, 226);
			this.labelYahoo.Name = "labelYahoo";
			this.labelYahoo.Size = new System.Drawing.Size(410, 32);
			this.labelYahoo.TabIndex = 13;
			this.labelYahoo.Text = "Please Wait";
			this.labelYahoo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelYahoo.Visible = false;
			// 
			// labelAsk
			// 
			this.labelAsk.Location = new System.Drawing.Point(124, 188);
			this.labelAsk.Name = "labelAsk";
			this.labelAsk.Size = new System.Drawing.Size(410, 32);
			this.labelAsk.TabIndex = 13;
			this.labelAsk.Text = "Please Wait";
			this.labelAsk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelAsk.Visible = false;
			// 
			// labelLive
			// 
			this.labelLive.Location = new System.Drawing.Point(124, 150);
			this.labelLive.Name = "labelLive";
			this.labelLive.Size = new System.Drawing.Size(410, 32);
			this.labelLive.TabIndex = 13;
			this.labelLive.Text = "Please Wait";
			this.labelLive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelLive.Visible = false;
			// 
			// labelMoreover
			// 
			this.labelMoreover.Location = new System.Drawing.Point(124, 264);
			this.labelMoreover.Name = "labelMoreover";
			this.labelMoreover.Size = new System.Drawing.Size(410, 32);
			this.labelMoreover.TabIndex = 13;
			this.labelMoreover.Text = "Please Wait";
			this.labelMoreover.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelMoreover.Visible = false;
			// 
			// buttonClose
			// 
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

			this.buttonClose.GroupPosition = ES.Controls.FadeButton.GroupPos.None;
			this.buttonClose.IsPressed = false;
			this.buttonClose.KeepPress = false;
			this.buttonClose.Location = new System.Drawing.Point(459, 250);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Radius = 6;
			this.buttonClose.ShowBase = ES.Controls.FadeButton.EShowBase.None;
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 7;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			// 
			// customSitemapPanel
			// 
			this.customSitemapPanel.Controls.Add(this.textBoxSitemapUrl);
			this.customSitemapPanel.Controls.Add(this.buttonNotify);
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
			this.customSitemapPanel.Size = new System.Drawing.Size(546, 298);
			this.customSitemapPanel.TabIndex = 14;
			this.customSitemapPanel.TitleText = "";
			this.customSitemapPanel.TitleTextColor = System.Drawing.Color.Black;
			this.customSitemapPanel.TitleTextFont = new System.Drawing.Font("Microsoft Sans Serif", 13.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			// 
			// textBoxSitemapUrl
			// 
			this.textBoxSitemapUrl.ActivateCtrlA = true;
			this.textBoxSitemapUrl.FocusSelect = false;
			this.textBoxSitemapUrl.Location = new System.Drawing.Point(12, 72);
			this.textBoxSitemapUrl.Name = "textBoxSitemapUrl";
			this.textBoxSitemapUrl.Size = new System.Drawing.Size(441, 20);
			this.textBoxSitemapUrl.TabIndex = 0;
			this.textBoxSitemapUrl.WaterText = "";
			this.textBoxSitemapUrl.WaterTextForeColor = System.Drawing.Color.Gray;
			this.textBoxSitemapUrl.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.textBoxSitemapUrl.TextChanged += new System.EventHandler(this.OnTextChangedSitemapUrl);
			// 
			// buttonNotify
			// 
			this.buttonNotify.BackColor = System.Drawing.Color.Transparent;
			this.buttonNotify.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(239)))));
			this.buttonNotify.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(59)))), ((int)(((byte)(66)))), ((int)(((byte)(76)))));
			this.buttonNotify.ColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(157)))));
			this.buttonNotify.ColorDisabledStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
			this.buttonNotify.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(89)))));
			this.buttonNotify.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(63)))), ((int)(((byte)(26)))));
			this.buttonNotify.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
			this.buttonNotify.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(153)))), ((int)(((byte)(76)))), ((int)(((byte)(0)))));
			this.buttonNotify.Enabled = false;
			this.buttonNotify.FadingSpeed = 15;
			this.buttonNotify.FlatAppearance.BorderSize = 0;
			this.buttonNotify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;

			this.buttonNotify.GroupPosition = ES.Controls.FadeButton.GroupPos.None;
			this.buttonNotify.IsPressed = false;
			this.buttonNotify.KeepPress = false;
			this.buttonNotify.Location = new System.Drawing.Point(459, 70);
			this.buttonNotify.Name = "buttonNotify";
			this.buttonNotify.Radius = 6;
			this.buttonNotify.ShowBase = ES.Controls.FadeButton.EShowBase.None;
			this.buttonNotify.Size = new System.Drawing.Size(75, 23);
			this.buttonNotify.TabIndex = 1;
			this.buttonNotify.Text = "Собщить";
			this.buttonNotify.UseVisualStyleBackColor = true;
			this.buttonNotify.Click += new System.EventHandler(this.OnClickNotify);
			// 
			// NotifyForm
			// 
			this.AcceptButton = this.buttonNotify;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(546, 298);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.labelMoreover);
			this.Controls.Add(this.labelLive);
			this.Controls.Add(this.labelAsk);
			this.Controls.Add(this.labelYahoo);
			this.Controls.Add(this.labelGoogle);
			this.Controls.Add(this.pictureBoxMoreover);
			this.Controls.Add(this.pictureBoxLive);
			this.Controls.Add(this.pictureBoxAsk);
			this.Controls.Add(this.pictureBoxYahoo);
			this.Controls.Add(this.pictureBoxGoogle);
			this.Controls.Add(this.linkLabelNotify);
			this.Controls.Add(this.checkBoxMoreover);
			this.Controls.Add(this.checkBoxLive);
			this.Controls.Add(this.checkBoxAsk);
			this.Controls.Add(this.checkBoxYahoo);
			this.Controls.Add(this.labelSitemapURL);
			this.Controls.Add(this.checkBoxGoogle);
			this.Controls.Add(this.customSitemapPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NotifyForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxGoogle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxYahoo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxAsk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMoreover)).EndInit();
			this.customSitemapPanel.ResumeLayout(false);
			this.customSitemapPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

      }

      /// <summary>
      /// With no engine box checked, it only shows a message. Otherwise each checked engine's label
      /// gets the wait text and is shown with its picture box before its thread starts. The count
      /// rises before each Start, and EndNotify calls queued by Invoke run only after this handler
      /// returns. For example, checking Google and Ask gives a count of 2, and the controls unlock
      /// on the second EndNotify.
      /// </summary>
      private void OnClickNotify(object sender, System.EventArgs e)
      {
         Thread workThread;

         if (!checkBoxGoogle.Checked &&
             !checkBoxYahoo.Checked &&
             !checkBoxAsk.Checked &&
             !checkBoxLive.Checked &&
             !checkBoxMoreover.Checked)
         {
            MsgBox.Show(LangDic.GetText("no_search_engine"), "BrareDor");
         }
         else
         {
            EnableControls(false);
            // Copied once here so every thread reads the same address, which cannot change while
            // the text box is disabled.
            m_SitemapUrl = textBoxSitemapUrl.Text;

            workThread = null;
            if (checkBoxGoogle.Checked)
            {
               workThread = new Thread(NotifyGoogle);

               this.labelGoogle.Text    = LangDic.GetText("please_wait");
               labelGoogle.Visible      = true;
               pictureBoxGoogle.Visible = true;

               m_WorkThreadsCount++;
               workThread.Start();
            }
            if (checkBoxYahoo.Checked)
            {
               workThread                 = new Thread(NotifyYahoo);

               this.labelYahoo.Text       = LangDic.GetText("please_wait");
               labelYahoo.Visible         = true;
               pictureBoxYahoo.Visible    = true;

               m_WorkThreadsCount++;
               workThread.Start();
            }
            if (checkBoxAsk.Checked)
            {
               workThread               = new Thread(NotifyAsk);
               this.labelAsk.Text       = LangDic.GetText("please_wait");
               labelAsk.Visible         = true;
               pictureBoxAsk.Visible    = true;
               m_WorkThreadsCount++;
               workThread.Start();
            }
            if (checkBoxLive.Checked)
            {
               workThread = new Thread(NotifyLive);
               this.labelLive.Text       = LangDic.GetText("please_wait");
               labelLive.Visible         = true;
               pictureBoxLive.Visible    = true;

               m_WorkThreadsCount++;
               workThread.Start();
            }
         }
         return;
      }

      /// <summary>
      /// Sends the sitemap address to Google; its answer page carries the result in the first h2.
      /// </summary>
      private void NotifyGoogle()
      {
         string text;
         try
         {
            WebRequest webRequest = WebRequest.Create(new Uri(String.Concat("http://www.google.com/webmasters/sitemaps/ping?sitemap=", Uri.EscapeDataString(m_SitemapUrl))));
            webRequest.Timeout = m_TimeOut;
            // The whole response body is read into memory before matching.
            StreamReader sr = new StreamReader(webRequest.GetResponse().GetResponseStream());
            String strResponse = sr.ReadToEnd();
            sr.Close();
            MatchCollection matches;

            // The lazy match stops at the first closing tag, and without Singleline it cannot
            // cross a line break. Only the first pair's inner text is shown, after the prefix.
            matches = new Regex("<h2>(.*?)</h2>", RegexOptions.Compiled).Matches(strResponse);
            if (matches != null && matches.Count > 0)
               text = String.Concat(LangDic.GetText("google_answer"), " ", matches[0].Groups[1].ToString());
            else
               text = LangDic.GetText("msg_google_failed");
         }
         catch (Exception)
         {
            // Google's failure text adds the connection-error message, while the others show
            // only their own failure text.
            text = String.Concat(LangDic.GetText("msg_google_failed"), " ", LangDic.GetText("msg_error_connection"));
         }
         // The labels belong to the form's thread, so the result goes through Invoke, which blocks
         // this thread until EndNotify has run.
         Invoke(new MethodInvoker(delegate { EndNotify(labelGoogle, pictureBoxGoogle, text); }));
      }

      /// <summary>
      /// Sends the sitemap address to Yahoo's update notification; its answer is an XML Message.
      /// </summary>
      private void NotifyYahoo()
      {
         string text;
         try
         {
            WebRequest webRequest = WebRequest.Create(new Uri(String.Concat("http://search.yahooapis.com/SiteExplorerService/V1/updateNotification?appid=YOUR_YAHOO_APP_ID&url=", Uri.EscapeDataString(m_SitemapUrl))));
            webRequest.Timeout = m_TimeOut;
            StreamReader sr = new StreamReader(webRequest.GetResponse().GetResponseStream());
            String strResponse = sr.ReadToEnd();
            sr.Close();
            MatchCollection matches;

            // Uses the same first-match rule as Google: only the first Message element on a single
            // line is shown, and no match counts as failure.
            matches = new Regex("<Message>(.*?)</Message>", RegexOptions.Compiled).Matches(strResponse);
            if (matches != null && matches.Count > 0)
               text = String.Concat(LangDic.GetText("yahoo_answer"), " ", matches[0].Groups[1].ToString());
            else
               text = LangDic.GetText("msg_yahoo_failed");
         }
         catch (Exception)
         {
            text = LangDic.GetText("msg_yahoo_failed");
         }
         Invoke(new MethodInvoker(delegate { EndNotify(labelYahoo, pictureBoxYahoo, text); }));
      }

      /// <summary>
      /// Sends the sitemap address to Ask; its answer is the first h1, a refusal when it says "not".
      /// </summary>
      private void NotifyAsk()
      {
         string text;
         try
         {
            WebRequest webRequest = WebRequest.Create(new Uri(String.Concat("http://submissions.ask.com/ping?sitemap=", Uri.EscapeDataString(m_SitemapUrl))));
            webRequest.Timeout = m_TimeOut;
            StreamReader sr = new StreamReader(webRequest.GetResponse().GetResponseStream());
            String strResponse = sr.ReadToEnd();
            sr.Close();
            MatchCollection matches;

            // For example, an h1 of "Ping received" is shown after the ask_answer prefix. "Sitemap
            // was not found" trips the "not" rule and shows msg_ask_failed, and a page with no h1
            // also counts as failure.
            matches = new Regex("<h1>(.*?)</h1>", RegexOptions.Compiled).Matches(strResponse);
            if (matches != null && matches.Count > 0)
            {
               // A headline with "not" between whitespace is a refusal even though the request
               // itself succeeded.
               if (Regex.IsMatch(matches[0].Groups[1].ToString(), @"\snot\s"))
                  text = LangDic.GetText("msg_ask_failed");
               else
                  text = String.Concat(LangDic.GetText("ask_answer"), " ", matches[0].Groups[1].ToString());
            }
            else
               text = LangDic.GetText("msg_ask_failed");
         }
         catch (Exception)
         {
            text = LangDic.GetText("msg_ask_failed");
         }
         Invoke(new MethodInvoker(delegate { EndNotify(labelAsk, pictureBoxAsk, text); }));
      }

      /// <summary>
      /// Sends the sitemap address to Bing (formerly Live Search), whose ping answers 200 OK when
      /// it takes the sitemap and an error status when it does not.
      /// </summary>
      private void NotifyLive()
      {
         string text;
         try
         {
            WebRequest webRequest = WebRequest.Create(new Uri(String.Concat("http://www.bing.com/webmaster/ping.aspx?siteMap=", Uri.EscapeDataString(m_SitemapUrl))));
            webRequest.Timeout = m_TimeOut;
            // Only the outcome of the request matters here. Any exception, including the
            // WebException that an error status raises, lands in the catch. The body is never
            // read; the response is only closed to release its connection.
            webRequest.GetResponse().Close();
            text = LangDic.GetText("live_answer");
         }
         catch (Exception)
         {
            text = LangDic.GetText("msg_live_failed");
         }
         Invoke(new MethodInvoker(delegate { EndNotify(labelLive, pictureBoxLive, text); }));
      }

      /// <summary>
      /// Runs on the form's thread when an engine has answered: shows the answer, and the last one
      /// to finish unlocks the controls.
      /// </summary>
      private void EndNotify(Label label, PictureBox pictureBox, string text)
      {
         // The picture box is the per-engine indicator shown in OnClickNotify, while the label
         // keeps the result text after the run ends.
         label.Text = text;
         pictureBox.Visible = false;
         // Pre-decrement: with two threads the first call leaves 1, and the second reaches 0 and
         // unlocks the controls.
         if (--m_WorkThreadsCount == 0)
            EnableControls(true);
      }

      private void OnClickNotifyLink(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // Opens the tool's site through the shared Globals helper.
         Globals.GoToPage("http://www.toolsite.example");
      }

      private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
      {
         // Cancels any close, including Escape or the title-bar button, while a request is still
         // out. This means a pending EndNotify is never invoked on a closed form.
         if (m_WorkThreadsCount != 0)
         {
            e.Cancel = true;
         }
         return;
      }

      private void OnTextChangedSitemapUrl(object sender, System.EventArgs e)
      {
         // Notify is usable only while the text box's ValidateUrl accepts the current text, so a
         // rejected address cannot be sent.
         this.buttonNotify.Enabled = textBoxSitemapUrl.ValidateUrl(textBoxSitemapUrl.Text);
         return;
      }
      #endregion

   }
}
