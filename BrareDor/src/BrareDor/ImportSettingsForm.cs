using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
    /// <summary>
    /// Chooses which groups of another project's settings Project ▸ Import project settings takes
    /// over. RemoveUnchecked takes the groups left unchecked out of the settings read from that
    /// project, so SiteMap.LoadProjectSettings keeps the current values for them.
    /// </summary>
    public class ImportSettingsForm : Form
    {
        private IContainer components;
        private CheckBox checkBoxGeneral;
        private CheckBox checkBoxFTP;
        private CheckBox checkBoxHTML;
        private CheckBox checkBoxCrawler;
        private CheckBox checkBoxColumns;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>
        /// The crawler's settings, as SiteMap.SaveProjectSettings names them; values and sub-keys.
        /// </summary>
        protected static string[] ms_CrawlerKeys = new string[] { "CrawlingPath", "MainTextBoxUrl", "UserAgent", "TimeOut",
            "CrawlingDepth", "CrawlOnlySubfolders", "TurnOffRemoveParametrs", "HTTPGZipCompression", "MinimizeToTray",
            "FileExtensions", "RemoveParametrs", "Exceptions", "Includes", "ContentTypes", "CrawlerPriorities", "ProcessingAttributes" };

        public ImportSettingsForm()
        {
            InitializeComponent();
            LangDic.ApplyLanguageForm(this, null);
        }

        /// <summary>
        /// FTP and HTML sitemap settings are the values named FTP… and HTML…; the crawler's are
        /// ms_CrawlerKeys; the columns are the sub-key "Columns"; the rest, the type's own settings
        /// among them, is general.
        /// </summary>
        public void RemoveUnchecked(DataKey settings)
        {
            // The names are copied first, so the loop does not walk the Values and SubKeys
            // collections it removes from. A name that is both a value and a sub-key is listed
            // twice.
            List<string> names = new List<string>(settings.Values.Keys);
            names.AddRange(settings.SubKeys.Keys);
            foreach (string name in names)
            {
                bool keep;
                // The first matching test decides the group, in the order FTP prefix, HTML prefix,
                // crawler list, Columns. Everything else counts as general.
                if (name.StartsWith("FTP"))
                    keep = checkBoxFTP.Checked;
                else if (name.StartsWith("HTML") && name != "HTTPGZipCompression")
                    keep = checkBoxHTML.Checked;
                else if (Array.IndexOf(ms_CrawlerKeys, name) >= 0)
                    keep = checkBoxCrawler.Checked;
                else if (name == "Columns")
                    keep = checkBoxColumns.Checked;
                else
                    keep = checkBoxGeneral.Checked;
                if (!keep)
                {
                    // Both the value and the sub-key of that name go, whichever of the two it was.
                    settings.RemoveValue(name);
                    settings.RemoveSubKey(name);
                }
            }
        }

        private CheckBox CreateCheckBox(string name, int top)
        {
            CheckBox checkBox = new CheckBox();
            // Every box starts checked. MainForm creates one instance and reuses it, so an import
            // starts with the choices left from the previous one.
            checkBox.Checked = true;
            checkBox.Location = new Point(16, top);
            checkBox.Name = name;
            checkBox.Size = new Size(300, 20);
            checkBox.Text = name;
            Controls.Add(checkBox);
            return checkBox;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.checkBoxGeneral = CreateCheckBox("checkBoxImportGeneral", 12);
            this.checkBoxFTP = CreateCheckBox("checkBoxImportFTP", 36);
            this.checkBoxHTML = CreateCheckBox("checkBoxImportHTML", 60);
            this.checkBoxCrawler = CreateCheckBox("checkBoxImportCrawler", 84);
            this.checkBoxColumns = CreateCheckBox("checkBoxImportColumns", 108);
            //
            // buttonOK
            //
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(160, 140);
            this.buttonOK.Name = "OK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = "OK";
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(241, 140);
            this.buttonCancel.Name = "Cancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Text = "Cancel";
            //
            // ImportSettingsForm
            //
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(328, 175);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportSettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ImportSettingsForm";
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
