using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
    /// <summary>
    /// Asks which sitemap type an opened or imported sitemap is. MainForm fills ComboBoxSitemapTypes
    /// with the factories' names in the order of its factory list, preselects the detected type, and
    /// reads the chosen index back; each entry is drawn with the type's image from ImageList.
    /// </summary>
    public class ImportForm : Form
    {
        private IContainer components;
        private ComboBox comboBoxSitemapTypes;
        private Label labelSitemapType;
        private Button buttonOK;
        private Button buttonCancel;
        protected ImageList m_ImageList;

        public ImportForm()
        {
            InitializeComponent();
            LangDic.ApplyLanguageForm(this, null);
        }

        public ComboBox ComboBoxSitemapTypes
        {
            get
            {
                return comboBoxSitemapTypes;
            }
        }

        /// <summary>
        /// Image i has to match combo entry i, because both follow the factory order.
        /// </summary>
        public ImageList ImageList
        {
            set
            {
                m_ImageList = value;
            }
        }

        private void OnDrawSitemapType(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // DrawItem can arrive with Index -1, for example when nothing is selected. In that
            // case only the background is drawn.
            if (e.Index < 0)
                return;
            int x = e.Bounds.Left + 2;
            // Entries beyond the image count are drawn as text only, starting at the left edge.
            if (m_ImageList != null && e.Index < m_ImageList.Images.Count)
            {
                // The icon is a square two pixels smaller than the item height: with ItemHeight 20
                // it is 18×18, and the text starts 22 pixels further right.
                e.Graphics.DrawImage(m_ImageList.Images[e.Index], x, e.Bounds.Top + 1, e.Bounds.Height - 2, e.Bounds.Height - 2);
                x += e.Bounds.Height + 2;
            }
            TextRenderer.DrawText(e.Graphics, comboBoxSitemapTypes.Items[e.Index].ToString(), e.Font,
                new Point(x, e.Bounds.Top + 2), e.ForeColor);
            e.DrawFocusRectangle();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelSitemapType = new System.Windows.Forms.Label();
            this.comboBoxSitemapTypes = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // labelSitemapType
            //
            this.labelSitemapType.Location = new System.Drawing.Point(12, 12);
            this.labelSitemapType.Name = "labelSitemapType";
            this.labelSitemapType.Size = new System.Drawing.Size(320, 18);
            this.labelSitemapType.TabIndex = 0;
            this.labelSitemapType.Text = "labelSitemapType";
            //
            // comboBoxSitemapTypes
            //
            this.comboBoxSitemapTypes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxSitemapTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSitemapTypes.ItemHeight = 20;
            this.comboBoxSitemapTypes.Location = new System.Drawing.Point(12, 34);
            this.comboBoxSitemapTypes.Name = "comboBoxSitemapTypes";
            this.comboBoxSitemapTypes.Size = new System.Drawing.Size(320, 26);
            this.comboBoxSitemapTypes.TabIndex = 1;
            this.comboBoxSitemapTypes.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnDrawSitemapType);
            //
            // buttonOK
            //
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(176, 72);
            this.buttonOK.Name = "OK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(257, 72);
            this.buttonCancel.Name = "Cancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            //
            // ImportForm
            //
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(344, 107);
            this.Controls.Add(this.labelSitemapType);
            this.Controls.Add(this.comboBoxSitemapTypes);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ImportForm";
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
