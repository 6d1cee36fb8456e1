using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
    /// <summary>
    /// Adds or edits the priority the crawler gives to pages of one site-tree level. The caller
    /// sets the level and the priority's bounds.
    /// </summary>
    public class AddEditPriority : System.Windows.Forms.Form
    {
        private ES.Controls.CustomSitemapPanel customSitemapPanel;
        private System.Windows.Forms.Label labelTreeLevel;
        private System.Windows.Forms.NumericUpDown numericUpDownTreeLevel;
        private System.Windows.Forms.Label labelPriority;
        private System.Windows.Forms.NumericUpDown numericUpDownPriority;
        private ES.Controls.FadeButton buttonOK;
        private ES.Controls.FadeButton buttonCancel;

        public AddEditPriority()
        {
            InitializeComponent();
            LangDic.ApplyLanguage(this, null);
        }

        public string TitleText
        {
            set { customSitemapPanel.TitleText = value; Text = value; }
        }

        public NumericUpDown TreeLevelNumeric
        {
            get { return numericUpDownTreeLevel; }
        }

        /// <summary>
        /// Designer bounds: tree level runs from 1 to 1000 and starts at 1. Priority runs from 0 to
        /// 1 in steps of 0.1 and starts at 0.5, because the scaled decimals encode 0.1 and 0.5. OK
        /// closes the dialog without any check.
        /// </summary>
        public NumericUpDown PriorityNumeric
        {
            get { return numericUpDownPriority; }
        }

        private void InitializeComponent()
        {
            this.customSitemapPanel = new ES.Controls.CustomSitemapPanel();
            this.labelTreeLevel = new System.Windows.Forms.Label();
            this.numericUpDownTreeLevel = new System.Windows.Forms.NumericUpDown();
            this.labelPriority = new System.Windows.Forms.Label();
            this.numericUpDownPriority = new System.Windows.Forms.NumericUpDown();
            this.buttonOK = new ES.Controls.FadeButton();
            this.buttonCancel = new ES.Controls.FadeButton();
            this.customSitemapPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTreeLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPriority)).BeginInit();
            this.SuspendLayout();
            // 
            // customSitemapPanel
            // 
            this.customSitemapPanel.Controls.Add(this.labelTreeLevel);
            this.customSitemapPanel.Controls.Add(this.numericUpDownTreeLevel);
            this.customSitemapPanel.Controls.Add(this.labelPriority);
            this.customSitemapPanel.Controls.Add(this.numericUpDownPriority);
            this.customSitemapPanel.Controls.Add(this.buttonOK);
            this.customSitemapPanel.Controls.Add(this.buttonCancel);
            this.customSitemapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customSitemapPanel.Location = new System.Drawing.Point(0, 0);
            this.customSitemapPanel.Name = "customSitemapPanel";
            this.customSitemapPanel.Size = new System.Drawing.Size(300, 150);
            this.customSitemapPanel.TabIndex = 0;
            // 
            // labelTreeLevel
            // 
            this.labelTreeLevel.Location = new System.Drawing.Point(12, 58);
            this.labelTreeLevel.Name = "labelTreeLevel";
            this.labelTreeLevel.Size = new System.Drawing.Size(180, 16);
            this.labelTreeLevel.TabIndex = 0;
            // 
            // numericUpDownTreeLevel
            // 
            this.numericUpDownTreeLevel.Location = new System.Drawing.Point(200, 56);
            this.numericUpDownTreeLevel.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownTreeLevel.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownTreeLevel.Name = "numericUpDownTreeLevel";
            this.numericUpDownTreeLevel.Size = new System.Drawing.Size(88, 20);
            this.numericUpDownTreeLevel.TabIndex = 1;
            this.numericUpDownTreeLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelPriority
            // 
            this.labelPriority.Location = new System.Drawing.Point(12, 86);
            this.labelPriority.Name = "labelPriority";
            this.labelPriority.Size = new System.Drawing.Size(180, 16);
            this.labelPriority.TabIndex = 2;
            // 
            // numericUpDownPriority
            // 
            this.numericUpDownPriority.DecimalPlaces = 1;
            this.numericUpDownPriority.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownPriority.Location = new System.Drawing.Point(200, 84);
            this.numericUpDownPriority.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownPriority.Name = "numericUpDownPriority";
            this.numericUpDownPriority.Size = new System.Drawing.Size(88, 20);
            this.numericUpDownPriority.TabIndex = 3;
            this.numericUpDownPriority.Value = new decimal(new int[] { 5, 0, 0, 65536 });
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(132, 116);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(213, 116);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            // 
            // AddEditPriority
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(300, 150);
            this.Controls.Add(this.customSitemapPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddEditPriority";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.customSitemapPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTreeLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPriority)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
