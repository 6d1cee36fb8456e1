/*
 * Downloads a robots.txt file from a URL the user types and adds each distinct Disallow path to a
 * list view supplied by the caller. Import is enabled only for text that passes the text box's URL
 * check and ends in "/robots.txt". Clicking it locks the UI, turns the button into a stop button
 * and runs DownloadRobotsFile on a new thread; a second click aborts that thread. The worker sends
 * every list and control change back to the UI thread through Invoke, and on success sets
 * DialogResult to OK. m_Working is shared by the click handler, the worker and the closing
 * handler, which refuses to close while it is set.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Threading;
using System.Text.RegularExpressions;
using ES.Controls;

#endregion

namespace BrareDor
{
    public class ImportRobotsForm : Form
    {
        /// <summary>
        /// List view owned by the caller and set through ListView before Import is clicked; the
        /// worker adds paths to it.
        /// </summary>
        private ListView m_ListView;
        private Thread m_DownloadThread;
        /// <summary>
        /// True from the start of a download until the worker or a stop click resets it; it picks
        /// start or stop in OnClickOk and blocks closing.
        /// </summary>
        private bool m_Working;

        private Regex m_RobotsRegex;

        private System.Windows.Forms.Label labelRobotsInfo;
        private ES.Controls.CustomSitemapPanel customSitemapPanel;
        private ES.Controls.CustomTextBox textBox;
        private ES.Controls.FadeButton buttonImport;
        private ES.Controls.FadeButton buttonCancel;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.ComponentModel.Container components = null;

        public ListView ListView
        {
            set { m_ListView = value; }
        }

        public ImportRobotsForm()
        {
            InitializeComponent();
            m_Working = false;
            m_DownloadThread = null;

            // Multiline makes $ match at each line end, so the lazy group takes the rest of one
            // line: "Disallow: /admin/" gives "/admin/". With CRLF files the group keeps the
            // trailing \r, which the later Trim calls remove.
            m_RobotsRegex = new Regex(@"Disallow:\s?(.*?)$", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            customSitemapPanel.TitleText = BELVOVEX.NET.LangDic.GetText("buttonImpurtFromRobots");
            BELVOVEX.NET.LangDic.ApplyLanguage(this, null);
        }

        private void DownloadRobotsFile()
        {
            StreamReader reader = null;
            WebResponse response = null;
            WebRequest webRequest = null;
            string robotsContents = null;
            MatchCollection mc = null;
            bool bExist;
            string errorMessage = null;

            try
            {
                webRequest = WebRequest.Create(textBox.Text);
                webRequest.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                response = webRequest.GetResponse();
                reader = new StreamReader(response.GetResponseStream());
                
                robotsContents = reader.ReadToEnd();
                robotsContents = robotsContents.Replace("*", "");

                if (reader != null)
                    reader.Close();
                if (response != null)
                    response.Close();

                if (m_RobotsRegex.IsMatch(robotsContents))
                {
                    mc = m_RobotsRegex.Matches(robotsContents);
                    for (int i = 0; i < mc.Count; i++)
                    {
                        // A bare "Disallow:" line yields an empty group and is skipped.
                        if (!string.IsNullOrEmpty(mc[i].Groups[1].Value.Trim()))
                        {
                            // Invoke runs the check-and-add on the UI thread and waits for it, so
                            // mc and i still hold this match while the delegate runs.
                            this.Invoke((MethodInvoker)delegate
                            {
                            bExist = false;
                            // Exact, case-sensitive text comparison, so a path already in the
                            // list, from earlier imports or earlier in this file, is added only
                            // once.
                            for (int k = 0; k < m_ListView.Items.Count; k++)
                            {
                                if (m_ListView.Items[k].Text.Equals(mc[i].Groups[1].Value.Trim()))
                                {
                                    bExist = true;
                                    break;
                                }
                            }

                            if (!bExist)
                                m_ListView.Items.Add(mc[i].Groups[1].Value.Trim());
                            });
                        }
                    }
                }
                // Restores the idle UI state and sets DialogResult to OK, ending the dialog with
                // the imported paths in place.
                this.Invoke((MethodInvoker)delegate
                {
                m_Working = false;
                progressBar.Visible = false;
                textBox.Enabled = true;
                buttonCancel.Enabled = true;
                buttonImport.Text = BELVOVEX.NET.LangDic.GetText("buttonImport");
                this.DialogResult = DialogResult.OK;
                });
            }
            catch (Exception exc)
            {
                errorMessage = string.Empty;
                // Abort raises an exception inside this thread while its state reads
                // AbortRequested, so a stop click shows the stopped message and not a general
                // error.
                if (m_DownloadThread.ThreadState == ThreadState.AbortRequested)
                {
                    errorMessage = BELVOVEX.NET.LangDic.GetText("str_RobotsImportStoped");
                }
                else
                {
                    errorMessage = BELVOVEX.NET.LangDic.GetText("str_Error") + " \"" + exc.Message + "\"";
                }
                this.Invoke((MethodInvoker)delegate
                {
                MsgBox.Show(errorMessage, "SiteMapWritePro", MessageBoxButtons.OK, MessageBoxIcon.Error, this);
                });

                if (reader != null)
                    reader.Close();
                if (response != null)
                    response.Close();
                // Restores the idle state without setting DialogResult, so the dialog stays open
                // for another attempt.
                this.Invoke((MethodInvoker)delegate
                {
                m_Working = false;
                progressBar.Visible = false;
                textBox.Enabled = true;
                buttonCancel.Enabled = true;
                buttonImport.Text = BELVOVEX.NET.LangDic.GetText("buttonImport");
                });
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelRobotsInfo = new System.Windows.Forms.Label();
            this.customSitemapPanel = new ES.Controls.CustomSitemapPanel();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.textBox = new ES.Controls.CustomTextBox();
            this.buttonImport = new ES.Controls.FadeButton();
            this.buttonCancel = new ES.Controls.FadeButton();
            this.customSitemapPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelRobotsInfo
            // 
            this.labelRobotsInfo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.labelRobotsInfo.AutoSize = true;
            this.labelRobotsInfo.Location = new System.Drawing.Point(12, 59);
            this.labelRobotsInfo.Name = "labelRobotsInfo";
            this.labelRobotsInfo.Size = new System.Drawing.Size(155, 13);
            this.labelRobotsInfo.TabIndex = 4;
            this.labelRobotsInfo.Text = "Введите URL robots.txt файла";
            // 
            // customSitemapPanel
            // 
            this.customSitemapPanel.Controls.Add(this.progressBar);
            this.customSitemapPanel.Controls.Add(this.textBox);
            this.customSitemapPanel.Controls.Add(this.buttonImport);
            this.customSitemapPanel.Controls.Add(this.buttonCancel);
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
            this.customSitemapPanel.Size = new System.Drawing.Size(530, 142);
            this.customSitemapPanel.TabIndex = 6;
            this.customSitemapPanel.TitleText = "";
            this.customSitemapPanel.TitleTextColor = System.Drawing.Color.Black;
            this.customSitemapPanel.TitleTextFont = new System.Drawing.Font("Microsoft Sans Serif", 13.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 104);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(320, 17);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 4;
            this.progressBar.Visible = false;
            // 
            // textBox
            // 
            this.textBox.ActivateCtrlA = true;
            this.textBox.FocusSelect = false;
            this.textBox.Location = new System.Drawing.Point(12, 75);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(506, 20);
            this.textBox.TabIndex = 3;
            this.textBox.WaterText = "http://www.example.com/robots.txt";
            this.textBox.WaterTextForeColor = System.Drawing.Color.Gray;
            this.textBox.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBox.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // buttonImport
            // 
            this.buttonImport.BackColor = System.Drawing.Color.Transparent;
            this.buttonImport.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
            this.buttonImport.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
            this.buttonImport.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
            this.buttonImport.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
            this.buttonImport.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
            this.buttonImport.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
            this.buttonImport.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
            this.buttonImport.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
            this.buttonImport.Enabled = false;
            this.buttonImport.FadingSpeed = 15;
            this.buttonImport.FlatAppearance.BorderSize = 0;
            this.buttonImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonImport.GroupPosition = ES.Controls.FadeButton.GroupPos.None;
            this.buttonImport.IsPressed = false;
            this.buttonImport.KeepPress = false;
            this.buttonImport.Location = new System.Drawing.Point(340, 101);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Radius = 6;
            this.buttonImport.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
            this.buttonImport.Size = new System.Drawing.Size(97, 23);
            this.buttonImport.TabIndex = 1;
            this.buttonImport.Text = "Импортировать";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.OnClickOk);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
            this.buttonCancel.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
            this.buttonCancel.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
            this.buttonCancel.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
            this.buttonCancel.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
            this.buttonCancel.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
            this.buttonCancel.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
            this.buttonCancel.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FadingSpeed = 15;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.GroupPosition = ES.Controls.FadeButton.GroupPos.None;
            this.buttonCancel.IsPressed = false;
            this.buttonCancel.KeepPress = false;
            this.buttonCancel.Location = new System.Drawing.Point(443, 101);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Radius = 6;
            this.buttonCancel.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // ImportRobotsForm
            // 
            this.AcceptButton = this.buttonImport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(530, 142);
            this.Controls.Add(this.labelRobotsInfo);
            this.Controls.Add(this.customSitemapPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportRobotsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.customSitemapPanel.ResumeLayout(false);
            this.customSitemapPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void OnTextChanged(object sender, EventArgs e)
        {
            if (textBox.ValidateUrl(textBox.Text) && textBox.Text.EndsWith("/robots.txt"))
            {
                buttonImport.Enabled = true;
            }
            else
            {
                buttonImport.Enabled = false;
            }
        }

        /// <summary>
        /// One button both starts and stops the download, switching on m_Working.
        /// </summary>
        private void OnClickOk(object sender, EventArgs e)
        {
            if (!m_Working)
            {
                m_DownloadThread = new Thread(DownloadRobotsFile);
                
                m_Working = true;                
                progressBar.Visible = true;
                textBox.Enabled = false;
                // Cancel is disabled during a download, so the stop click is the only way to end
                // it.
                buttonCancel.Enabled = false;
                buttonImport.Text = BELVOVEX.NET.LangDic.GetText("buttonStop");             
                m_DownloadThread.Start();
                
            }
            else
            {
                // Resets the UI at once without waiting for the worker; the worker's catch block
                // resets it again afterwards.
                m_DownloadThread.Abort();
                m_Working = false;
                progressBar.Visible = false;
                textBox.Enabled = true;
                buttonCancel.Enabled = true;
                buttonImport.Text = BELVOVEX.NET.LangDic.GetText("buttonImport");
            }
        }             
        
        /// <summary>
        /// Keeps the form open while the worker may still call back into it through Invoke.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_Working)            
                e.Cancel = true;
        }
    }
}
