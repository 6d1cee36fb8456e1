using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
    /// <summary>
    /// Chooses the sitemap type of a new project. MainForm adds the factories in the order of its
    /// factory list, so SelectedSitemap is an index into that list; imageList holds one image per type
    /// at the same index.
    /// </summary>
    public class NewProjectForm : Form
    {
        private IContainer components;
        public ImageList imageList;
        private ListView listViewTypes;
        private Label labelDescription;
        private Button buttonOK;
        private Button buttonCancel;

        public NewProjectForm()
        {
            InitializeComponent();
            LangDic.ApplyLanguageForm(this, null);
        }

        public void AddFactory(string name, string description, int imageIndex)
        {
            ListViewItem item = new ListViewItem(name, imageIndex);
            item.Tag = description;
            listViewTypes.Items.Add(item);
            // The first factory added is preselected, so the dialog opens with a type already
            // chosen.
            if (listViewTypes.Items.Count == 1)
                item.Selected = true;
        }

        public int SelectedSitemap
        {
            get
            {
                // No selection gives 0, the first type, so callers get an index even when nothing
                // is highlighted.
                return listViewTypes.SelectedIndices.Count > 0 ? listViewTypes.SelectedIndices[0] : 0;
            }
        }

        private void OnSelectedTypeChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so there is at most one selection and index 0 is the chosen
            // type.
            buttonOK.Enabled = listViewTypes.SelectedIndices.Count > 0;
            if (buttonOK.Enabled)
                labelDescription.Text = (string)listViewTypes.SelectedItems[0].Tag;
        }

        private void OnDoubleClickType(object sender, EventArgs e)
        {
            if (listViewTypes.SelectedIndices.Count > 0)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Loads seven images, "imageList.Image0" to "imageList.Image6", from the form's resources.
        /// An imageIndex of seven or more in AddFactory shows no image.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewProjectForm));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.listViewTypes = new System.Windows.Forms.ListView();
            this.labelDescription = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // imageList
            //
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(32, 32);
            for (int i = 0; i < 7; i++)
                this.imageList.Images.Add((System.Drawing.Image)resources.GetObject("imageList.Image" + i));
            //
            // listViewTypes
            //
            this.listViewTypes.HideSelection = false;
            this.listViewTypes.LargeImageList = this.imageList;
            this.listViewTypes.Location = new System.Drawing.Point(12, 12);
            this.listViewTypes.MultiSelect = false;
            this.listViewTypes.Name = "listViewTypes";
            this.listViewTypes.Size = new System.Drawing.Size(440, 200);
            this.listViewTypes.TabIndex = 0;
            this.listViewTypes.SelectedIndexChanged += new System.EventHandler(this.OnSelectedTypeChanged);
            this.listViewTypes.DoubleClick += new System.EventHandler(this.OnDoubleClickType);
            //
            // labelDescription
            //
            this.labelDescription.Location = new System.Drawing.Point(12, 220);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(440, 48);
            this.labelDescription.TabIndex = 1;
            //
            // buttonOK
            //
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(296, 276);
            this.buttonOK.Name = "OK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(377, 276);
            this.buttonCancel.Name = "Cancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            //
            // NewProjectForm
            //
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(464, 311);
            this.Controls.Add(this.listViewTypes);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewProjectForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NewProjectForm";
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
