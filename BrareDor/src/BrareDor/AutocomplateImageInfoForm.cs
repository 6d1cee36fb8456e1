/*
 * Fetches the page at the given URL on a worker thread, pulls out its image tags and fills a
 * caller-supplied ListView with the images that pass the current sitemap image filters. While it
 * works, the form is a small borderless wait box. The caller must set ScrListView before showing
 * the form, because the worker starts from the Shown event. Each row has five columns: the image
 * source, the alt text or default caption, the geo location, the title or default title, and the
 * license. On any failure a message is shown and the form closes with the list left as it was.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using BELVOVEX.NET;

#endregion

namespace BrareDor {
  public class AutocomplateImageInfoForm : Form {
    protected string m_Url;
    protected bool m_Working;
    protected Regex m_ImageTagRegex;
    protected ListView m_ScrListView;
    private PictureBox pictureBox;
    private Label labelInfo;
    private Container components;

    public AutocomplateImageInfoForm(string url) {
      Thread thread = null;
      bool init_status = false;
      try {
        InitializeComponent();
        m_Url = url;
        m_Working = true;
        // Matches each opening tag starting with "<img" up to the first '>', in any letter case;
        // the whole tag text (group 0) is handed to ImageInfoClass for parsing.
        m_ImageTagRegex = new Regex("<img([^>]*)>", RegexOptions.IgnoreCase);
        LangDic.ApplyLanguage(this, null);
        // Started once the dialog is shown, so ScrListView must be set before the dialog is shown.
        thread = new Thread(AutocomplateProcess);
        // Invoke needs a window handle, so starting the worker only once the form is shown means
        // Close and the list updates can be marshalled.
        Shown += delegate { thread.Start(); };
        init_status = true;
      } finally {
        // If any step above threw, the half-built form is disposed before the exception leaves the
        // constructor.
        if (!init_status)
          base.Dispose(true);
      }
    }

    /// <summary>
    /// Runs on a worker thread and reaches the ListView and Close through Invoke; m_Working must be
    /// cleared before each Close, or OnFormClosing cancels it.
    /// </summary>
    protected void AutocomplateProcess() {
      HttpWebRequest page_request = null;
      HttpWebResponse page_response = null;
      string page_data = null;
      MatchCollection matches = null;
      SitemapImage sitemap_image = null;
      List<ImageInfoClass> results = null;
      GoogleImageSettingsControl generator_image = null;
      Hashtable srcs = null;
      ImageInfoClass image_info = null;
      ImageInfoClass result_image_info = null;
      ListViewItem list_item = null;
      Exception error = null;

      try {
        page_request = WebRequest.Create(m_Url) as HttpWebRequest;
        page_request.UserAgent = SiteMap.This.UserAgent;
        page_request.Headers.Add("Accept-Encoding", "gzip");
        page_response = page_request.GetResponse() as HttpWebResponse;
        page_data = SiteMap.This.GetHTML(page_response);

        matches = m_ImageTagRegex.Matches(page_data);
        sitemap_image = SiteMap.This as SitemapImage;
        results = new List<ImageInfoClass>();
        generator_image = SiteMap.This.Factory.SitemapSettingsControl as GoogleImageSettingsControl;
        srcs = new Hashtable();

        for (int i = 0; i < matches.Count; i++) {
          image_info = new ImageInfoClass(matches[i].Groups[0].Value, page_data, m_Url, sitemap_image.UseImageSizeRange, sitemap_image.UseImageWidthHeight,
                                          sitemap_image.IncludeInternalImages, sitemap_image.ImageInclude, sitemap_image.UseImageIncludeRegex, sitemap_image.ImageExclude,
                                          sitemap_image.UseImageExcludeRegex);
          // Tags without a source attribute are dropped.
          if (string.IsNullOrEmpty(image_info.Scr)) continue;
          // The Hashtable serves as a set of sources already seen. The source is recorded before
          // the filters run, so a later tag with the same source is skipped even if the first one
          // was rejected.
          if (!srcs.Contains(image_info.Scr))
            srcs.Add(image_info.Scr, null);
          else
            continue;

          // Filters run in this order, and the first failing check drops the tag.
          if (!sitemap_image.CheckExtension(image_info.Extension)) continue;
          if (!sitemap_image.CheckAlt(image_info.Alt, image_info.Title)) continue;
          if (!sitemap_image.CheckAlign(image_info.Align)) continue;
          if (!sitemap_image.CheckClass(image_info.Class)) continue;
          if (!sitemap_image.CheckId(image_info.Id)) continue;
          if (!sitemap_image.CheckStyle(image_info.Style)) continue;
          if (!sitemap_image.CheckWidthHeight(image_info.Width, image_info.Height)) continue;
          if (!sitemap_image.CheckSize(image_info.Size)) continue;

          results.Add(image_info);
        }

        // Runs on the UI thread, and the worker waits until it finishes.
        Invoke((MethodInvoker)delegate {
        // If no image survives, the existing list items are kept rather than cleared.
        if (results.Count > 0) {
          m_ScrListView.Items.Clear();
          for (int i = 0; i < results.Count; i++) {
            result_image_info = results[i];
            list_item = new ListViewItem(result_image_info.Scr);

            // A page value takes precedence over the generator default. For example, an empty alt
            // with ImageCaption "Photo" gives "Photo"; empty strings keep the column count at
            // five.
            if (!string.IsNullOrEmpty(result_image_info.Alt))
              list_item.SubItems.Add(result_image_info.Alt);
            else if (!string.IsNullOrEmpty(generator_image.ImageCaption))
              list_item.SubItems.Add(generator_image.ImageCaption);
            else
              list_item.SubItems.Add(string.Empty);

            if (!string.IsNullOrEmpty(generator_image.ImageGeoLocation))
              list_item.SubItems.Add(generator_image.ImageGeoLocation);
            else
              list_item.SubItems.Add(string.Empty);

            if (!string.IsNullOrEmpty(result_image_info.Title))
              list_item.SubItems.Add(result_image_info.Title);
            else if (!string.IsNullOrEmpty(generator_image.ImageTitle))
              list_item.SubItems.Add(generator_image.ImageTitle);
            else
              list_item.SubItems.Add(string.Empty);

            if (!string.IsNullOrEmpty(generator_image.ImageLicense))
              list_item.SubItems.Add(generator_image.ImageLicense);
            else
              list_item.SubItems.Add(string.Empty);

            m_ScrListView.Items.Add(list_item);
          }
        }

        m_Working = false;
        Close();
        });
      } catch (Exception ex) {
        error = ex;
        // The error box is shown from the worker thread before the form is closed.
        MsgBox.Show(LangDic.GetText("URLException") + error.Message, "BrareDor", MessageBoxButtons.OK, MessageBoxIcon.Error);
        m_Working = false;
        Invoke((MethodInvoker)Close);
      }
    }

    /// <summary>
    /// Write-only; the worker reads the field and replaces the items of this list.
    /// </summary>
    public ListView ScrListView {
      set {
        m_ScrListView = value;
      }
    }

    #region Windows Form Designer generated code

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutocomplateImageInfoForm));
      this.pictureBox = new System.Windows.Forms.PictureBox();
      this.labelInfo = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
      this.SuspendLayout();
      //
      // pictureBox
      //
      this.pictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                                                                     | System.Windows.Forms.AnchorStyles.Right)));
      this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
      this.pictureBox.Location = new System.Drawing.Point(37, 52);
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.Size = new System.Drawing.Size(219, 20);
      this.pictureBox.TabIndex = 0;
      this.pictureBox.TabStop = false;
      //
      // labelInfo
      //
      this.labelInfo.Anchor =
        ((System.Windows.Forms.AnchorStyles)
         ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)
          | System.Windows.Forms.AnchorStyles.Right)));
      this.labelInfo.Location = new System.Drawing.Point(12, 9);
      this.labelInfo.Name = "labelInfo";
      this.labelInfo.Size = new System.Drawing.Size(268, 40);
      this.labelInfo.TabIndex = 1;
      this.labelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      //
      // AutocomplateImageInfoForm
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(288, 80);
      this.ControlBox = false;
      this.Controls.Add(this.labelInfo);
      this.Controls.Add(this.pictureBox);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AutocomplateImageInfoForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Any close request, including one from the user, is refused while the worker is still
    /// running.
    /// </summary>
    private void OnFormClosing(object sender, FormClosingEventArgs e) {
      if (m_Working)
        e.Cancel = true;
    }

    protected override void Dispose(bool disposing) {
      if (disposing) {
        try {
          if (components != null) components.Dispose();
        } finally {
          base.Dispose(disposing);
        }
      } else
        base.Dispose(disposing);
    }

    #endregion
  }
}
