using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
    /// <summary>
    /// Editor for a video page's videos. The list view is the only store: each row is one video,
    /// with the content location as the item text and the other values as sub-items 1 to 19 in
    /// the order AddVideoSitemapDialog writes them and SitemapVideo reads them.
    /// </summary>
    public class GoogleVideoSitemapControl : UserControl
    {
        #region Variables
        /// <summary>
        /// One dialog instance is kept and reused for both add and edit.
        /// </summary>
        AddVideoSitemapDialog m_AddVideoSitemapDialog = null;
        #endregion

        #region Designer Variables
        private TabControl tabControl;
        private TabPage tabPageRequiredFields;
        private ES.Controls.DoubleBufferListView listView;
        private ES.Controls.FadeButton buttonAdd;
        private ES.Controls.FadeButton buttonEdit;
        private ES.Controls.FadeButton buttonRemove;
        private System.ComponentModel.IContainer components = null;
        #endregion

        public GoogleVideoSitemapControl()
        {
            InitializeComponent();
            LangDic.ApplyLanguage(this, null);

            Text = LangDic.GetText("str_GoogleVideo");
            // The column order fixes the sub-item indices (see the class summary).
            string[] columns = { "ContentLoc", "PlayerLoc", "AllowEmbed", "ThumbnailLoc", "Title", "Description",
                "Rating", "ViewCount", "PublicationDate", "Tag", "Category", "FamilyFriendly", "Duration",
                "ExpirationDate", "Restriction", "Price", "GalleryLoc", "Uploader", "ContentSegmentLoc",
                "RequiresSubscription" };
            foreach (string column in columns)
            {
                // The content location is the row's own text and gets the wide column; the
                // nineteen other columns hold sub-items and share the narrow width.
                listView.Columns.Add(LangDic.GetText("column_" + column), column == "ContentLoc" ? 200 : 80, HorizontalAlignment.Left);
            }

            m_AddVideoSitemapDialog = new AddVideoSitemapDialog();
        }

        /// <summary>
        /// Callers get the list view itself, so any row they add, change or remove changes the
        /// editor's only store of videos.
        /// </summary>
        public ListView VideoListView
        {
            get { return listView; }
        }

        #region Component Designer generated code
        public void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageRequiredFields = new System.Windows.Forms.TabPage();
            this.listView = new ES.Controls.DoubleBufferListView();
            this.buttonAdd = new ES.Controls.FadeButton();
            this.buttonEdit = new ES.Controls.FadeButton();
            this.buttonRemove = new ES.Controls.FadeButton();
            this.tabControl.SuspendLayout();
            this.tabPageRequiredFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageRequiredFields);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(520, 258);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageRequiredFields
            // 
            this.tabPageRequiredFields.BackColor = System.Drawing.Color.White;
            this.tabPageRequiredFields.Controls.Add(this.listView);
            this.tabPageRequiredFields.Controls.Add(this.buttonAdd);
            this.tabPageRequiredFields.Controls.Add(this.buttonEdit);
            this.tabPageRequiredFields.Controls.Add(this.buttonRemove);
            this.tabPageRequiredFields.Location = new System.Drawing.Point(4, 22);
            this.tabPageRequiredFields.Name = "tabPageRequiredFields";
            this.tabPageRequiredFields.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRequiredFields.Size = new System.Drawing.Size(512, 232);
            this.tabPageRequiredFields.TabIndex = 0;
            this.tabPageRequiredFields.Text = "Videos";
            // 
            // listView
            // 
            this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(6, 6);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(500, 194);
            this.listView.TabIndex = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            this.listView.DoubleClick += new System.EventHandler(this.OnListViewDoubleClick);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAdd.Location = new System.Drawing.Point(431, 206);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.OnClickAdd);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEdit.Enabled = false;
            this.buttonEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEdit.Location = new System.Drawing.Point(350, 206);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(75, 23);
            this.buttonEdit.TabIndex = 2;
            this.buttonEdit.Text = "Edit";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.OnClickEdit);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemove.Enabled = false;
            this.buttonRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRemove.Location = new System.Drawing.Point(269, 206);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(75, 23);
            this.buttonRemove.TabIndex = 3;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.OnClickRemove);
            // 
            // GoogleVideoSitemapControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tabControl);
            this.Name = "GoogleVideoSitemapControl";
            this.Size = new System.Drawing.Size(520, 258);
            this.tabControl.ResumeLayout(false);
            this.tabPageRequiredFields.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Click Events of Add, Edit and Remove
        private void OnClickAdd(object sender, EventArgs e)
        {
            // Both properties are set before every ShowDialog because the one dialog serves add
            // and edit alike and would otherwise keep the previous call's mode and list.
            m_AddVideoSitemapDialog.IsEdit = false;
            m_AddVideoSitemapDialog.VideoListView = listView;
            m_AddVideoSitemapDialog.ShowDialog();
        }

        /// <summary>
        /// The dialog edits the selected row, so Edit is enabled for a single selection only.
        /// </summary>
        private void OnClickEdit(object sender, EventArgs e)
        {
            m_AddVideoSitemapDialog.IsEdit = true;
            m_AddVideoSitemapDialog.VideoListView = listView;
            m_AddVideoSitemapDialog.ShowDialog();
        }

        private void OnClickRemove(object sender, EventArgs e)
        {
            // Nothing is removed on No, and the selection stays as it was.
            if (MsgBox.Show(LangDic.GetText("str_deleteUrl"), "BrareDor", MsgBoxButtons.YesNo, MsgBoxIcon.None) == DialogResult.Yes)
            {
                // Always the first selected row: each removal shrinks SelectedIndices.
                while (listView.SelectedIndices.Count != 0)
                {
                    listView.Items.RemoveAt(listView.SelectedIndices[0]);
                }
            }
        }

        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit works on exactly one row, while Remove handles any number of selected rows.
            buttonEdit.Enabled = listView.SelectedIndices.Count == 1;
            buttonRemove.Enabled = listView.SelectedIndices.Count != 0;
        }

        private void OnListViewDoubleClick(object sender, EventArgs e)
        {
            // A double-click with no row or several rows selected does nothing, in line with the
            // Edit button's rule.
            if (listView.SelectedItems.Count == 1)
                OnClickEdit(sender, e);
        }
        #endregion
    }
}
