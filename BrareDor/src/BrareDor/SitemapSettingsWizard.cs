using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
    /// <summary>
    /// The settings wizard behind Tools ▸ Wizard, which the main window keeps hidden and disabled.
    /// MainForm only shows it; its one step chooses the project type into WizardSettings.
    /// </summary>
    public class SitemapSettingsWizard : Form
    {
        private IContainer components;
        private ComboBox comboBoxProjectType;
        private Button buttonOK;
        private Button buttonCancel;
        /// <summary>
        /// Owned by this form and disposed together with it in Dispose.
        /// </summary>
        protected WizardSettings m_WizardSettings = new WizardSettings();

        public SitemapSettingsWizard()
        {
            InitializeComponent();
            LangDic.ApplyLanguageForm(this, null);
        }

        protected override void OnShown(EventArgs e)
        {
            // Rebuilt at show time, so the entries use the texts LangDic gives for the current
            // language.
            comboBoxProjectType.Items.Clear();
            // The position of each entry is the ProjectType value, so this order must not change.
            // For example, index 1 is News.
            comboBoxProjectType.Items.AddRange(new object[] { LangDic.GetText("str_GoogleSitemap"), LangDic.GetText("str_GoogleNews"),
                LangDic.GetText("str_GoogleVideo"), LangDic.GetText("str_GoogleCodeSearch"), LangDic.GetText("str_GoogleGeo"),
                LangDic.GetText("str_GoogleMobile"), LangDic.GetText("str_GoogleImage") });
            // ProjectType must be between -1 and 6, or setting SelectedIndex throws
            // ArgumentOutOfRangeException.
            comboBoxProjectType.SelectedIndex = m_WizardSettings.ProjectType;
            base.OnShown(e);
        }

        private void OnClickOK(object sender, EventArgs e)
        {
            // Runs only on OK. Cancel closes the form and leaves ProjectType unchanged.
            m_WizardSettings.ProjectType = comboBoxProjectType.SelectedIndex;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.comboBoxProjectType = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // comboBoxProjectType
            //
            this.comboBoxProjectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProjectType.Location = new System.Drawing.Point(12, 12);
            this.comboBoxProjectType.Name = "comboBoxProjectType";
            this.comboBoxProjectType.Size = new System.Drawing.Size(304, 21);
            //
            // buttonOK
            //
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(160, 48);
            this.buttonOK.Name = "OK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.OnClickOK);
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(241, 48);
            this.buttonCancel.Name = "Cancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Text = "Cancel";
            //
            // SitemapSettingsWizard
            //
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(328, 83);
            this.Controls.Add(this.comboBoxProjectType);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SitemapSettingsWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SitemapSettingsWizard";
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                // InitializeComponent always creates components, so the settings are disposed on
                // every disposing call.
                m_WizardSettings.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
