using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
    /// <summary>
    /// Adds or edits one line of a crawler list of the project settings (parameters to remove,
    /// exceptions, includes, content types). OK is refused while the text is empty or another row
    /// of ListView already holds it; when editing, the row being edited (the selected one) doesn't
    /// count.
    /// </summary>
    public class AddEditRemoveParametrs : System.Windows.Forms.Form
    {
        private ListView m_ListView;
        private bool m_Edit;

        private ES.Controls.CustomSitemapPanel customSitemapPanel;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.TextBox textBox;
        private ES.Controls.FadeButton buttonOK;
        private ES.Controls.FadeButton buttonCancel;
        private ES.Controls.GradientToolTip toolTipError;

        public AddEditRemoveParametrs()
        {
            InitializeComponent();
            LangDic.ApplyLanguage(this, null);
            toolTipError.ToolTipTitle = LangDic.GetText("str_Error");
        }

        public string TitleText
        {
            set { customSitemapPanel.TitleText = value; Text = value; }
        }

        public Label Label
        {
            get { return label; }
        }

        public TextBox TextBox
        {
            get { return textBox; }
        }

        public ListView ListView
        {
            set { m_ListView = value; }
        }

        public bool Edit
        {
            set { m_Edit = value; }
        }

        /// <summary>
        /// Enter also arrives here through AcceptButton. OK carries no DialogResult, so the dialog
        /// stays open unless this method sets one. ListView must be set before the dialog is shown.
        /// </summary>
        private void OnClickOk(object sender, EventArgs e)
        {
            // The text is written back so the caller reads the trimmed value: "  a b " is stored
            // as "a b".
            textBox.Text = textBox.Text.Trim();
            if (textBox.Text.Length == 0)
            {
                toolTipError.Show(LangDic.GetText("ErrMsg_EmptyValue"), textBox, 4000);
                return;
            }
            for (int i = 0; i < m_ListView.Items.Count; i++)
            {
                // The match is exact and case-sensitive, so "ID" and "id" can both exist. In edit
                // mode every selected row is skipped, not just one.
                if (m_ListView.Items[i].Text.Equals(textBox.Text) && !(m_Edit && m_ListView.Items[i].Selected))
                {
                    toolTipError.Show(LangDic.GetText("ErrMsg_ValueExists"), textBox, 4000);
                    return;
                }
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.customSitemapPanel = new ES.Controls.CustomSitemapPanel();
            this.label = new System.Windows.Forms.Label();
            this.textBox = new System.Windows.Forms.TextBox();
            this.buttonOK = new ES.Controls.FadeButton();
            this.buttonCancel = new ES.Controls.FadeButton();
            this.toolTipError = new ES.Controls.GradientToolTip();
            this.customSitemapPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // customSitemapPanel
            // 
            this.customSitemapPanel.Controls.Add(this.label);
            this.customSitemapPanel.Controls.Add(this.textBox);
            this.customSitemapPanel.Controls.Add(this.buttonOK);
            this.customSitemapPanel.Controls.Add(this.buttonCancel);
            this.customSitemapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customSitemapPanel.Location = new System.Drawing.Point(0, 0);
            this.customSitemapPanel.Name = "customSitemapPanel";
            this.customSitemapPanel.Size = new System.Drawing.Size(400, 140);
            this.customSitemapPanel.TabIndex = 0;
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(12, 56);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(100, 13);
            this.label.TabIndex = 0;
            // 
            // textBox
            // 
            this.textBox.Location = new System.Drawing.Point(12, 74);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(376, 20);
            this.textBox.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(232, 106);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.OnClickOk);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(313, 106);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.ShowBase = ES.Controls.FadeButton.EShowBase.Yes;
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            // 
            // AddEditRemoveParametrs
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(400, 140);
            this.Controls.Add(this.customSitemapPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddEditRemoveParametrs";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.customSitemapPanel.ResumeLayout(false);
            this.customSitemapPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
