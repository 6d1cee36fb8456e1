using System;
using System.Windows.Forms;
using ES.Controls;
using BELVOVEX.NET;

namespace BrareDor
{
	/// <summary>
	/// Adds an image to, or edits the selected image of, the list view of GoogleImageSitemapControl:
	/// the address is the row's text, caption, geo location, title and licence are sub-items 1 to 4.
	/// One instance is reused; Edit and ListViewControl are set before each ShowDialog.
	/// </summary>
	public class AddImageSitemapDialog : Form
	{
		protected bool m_Edit;
		protected ListView m_ListView;
		private CustomSitemapPanel customSitemapPanel;
		private FadeButton buttonOK;
		private FadeButton buttonCancel;
		private GradientToolTip toolTipInfo;
		private Label labelImageLoc;
		private CustomTextBox textBoxImageLoc;
		private Label labelImageCaption;
		private CustomTextBox textBoxImageCaption;
		private Label labelImageGeoLocation;
		private CustomTextBox textBoxImageGeoLocation;
		private Label labelImageTitle;
		private CustomTextBox textBoxImageTitle;
		private Label labelImageLicense;
		private CustomTextBox textBoxImageLicense;
		private System.ComponentModel.Container components;

		public AddImageSitemapDialog()
		{
			InitializeComponent();
			LangDic.ApplyLanguage(this, toolTipInfo);
			toolTipInfo.ToolTipTitle = LangDic.GetText("str_Info");
			// The labels read as the list view's column headers.
			labelImageLoc.Text = LangDic.GetText("column_ImageLoc");
			labelImageCaption.Text = LangDic.GetText("column_ImageCaption");
			labelImageGeoLocation.Text = LangDic.GetText("column_ImageGeoLocation");
			labelImageTitle.Text = LangDic.GetText("column_ImageTitle");
			labelImageLicense.Text = LangDic.GetText("column_ImageLicense");
		}

		public bool Edit
		{
			set { m_Edit = value; }
		}

		public ListView ListViewControl
		{
			set { m_ListView = value; }
		}

		/// <summary>
		/// The text boxes in column order, so box i shows sub-item i.
		/// </summary>
		private CustomTextBox[] TextBoxes
		{
			// This builds a new array on each call. Its order must match the list view's sub-item
			// order.
			get { return new CustomTextBox[] { textBoxImageLoc, textBoxImageCaption, textBoxImageGeoLocation, textBoxImageTitle, textBoxImageLicense }; }
		}

		/// <summary>
		/// Edit shows the selected row; Add starts with an empty address and the project defaults of
		/// the image settings, as Quick Add uses them.
		/// </summary>
		private void OnFormLoad(object sender, EventArgs e)
		{
			customSitemapPanel.TitleText = LangDic.GetText(m_Edit ? "str_EditImageDialog" : "str_AddImageDialog");
			CustomTextBox[] boxes = TextBoxes;
			if (m_Edit)
			{
				// Edit mode needs a selected row with at least five sub-items; with no selection
				// this line throws.
				ListViewItem item = m_ListView.SelectedItems[0];
				for (int i = 0; i < boxes.Length; i++)
				{
					boxes[i].Text = item.SubItems[i].Text;
				}
			}
			else
			{
				// Add mode needs the factory's settings control to be a
				// GoogleImageSettingsControl; otherwise settings is null and the reads below
				// throw.
				GoogleImageSettingsControl settings = SiteMap.This.Factory.SitemapSettingsControl as GoogleImageSettingsControl;
				textBoxImageLoc.Text = String.Empty;
				textBoxImageCaption.Text = settings.ImageCaption;
				textBoxImageGeoLocation.Text = settings.ImageGeoLocation;
				textBoxImageTitle.Text = settings.ImageTitle;
				textBoxImageLicense.Text = settings.ImageLicense;
			}
			textBoxImageLoc.Focus();
		}

		/// <summary>
		/// The address must be a valid URL and not already in the list (the edited row aside);
		/// otherwise the dialog stays open with a hint.
		/// </summary>
		private void OnClickOK(object sender, EventArgs e)
		{
			// OK has no DialogResult, so both clicks and Enter end up here, and the dialog closes
			// only at the end of this method.
			if (!textBoxImageLoc.ValidateUrl())
			{
				toolTipInfo.Show(LangDic.GetText("str_ImageUrlNotValid"), textBoxImageLoc, 4000);
				return;
			}
			for (int i = 0; i < m_ListView.Items.Count; i++)
			{
				// The edited row is found by comparing its index with the first selected row, so
				// it may keep its own address.
				if (m_Edit && m_ListView.SelectedItems[0].Index == i)
					continue;
				if (m_ListView.Items[i].Text == textBoxImageLoc.Text)
				{
					toolTipInfo.Show(LangDic.GetText("str_ImageUrlExist"), textBoxImageLoc, 4000);
					return;
				}
			}
			CustomTextBox[] boxes = TextBoxes;
			// A new item gets five empty sub-items up front so SubItems[i] exists for every box.
			// An edited row is changed in place, so it changes only on OK.
			ListViewItem item = m_Edit ? m_ListView.SelectedItems[0] : new ListViewItem(new string[boxes.Length]);
			for (int i = 0; i < boxes.Length; i++)
			{
				item.SubItems[i].Text = boxes[i].Text;
			}
			if (!m_Edit)
			{
				m_ListView.Items.Add(item);
			}
			DialogResult = DialogResult.OK;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.customSitemapPanel = new ES.Controls.CustomSitemapPanel();
			this.labelImageLoc = new System.Windows.Forms.Label();
			this.textBoxImageLoc = new ES.Controls.CustomTextBox();
			this.labelImageCaption = new System.Windows.Forms.Label();
			this.textBoxImageCaption = new ES.Controls.CustomTextBox();
			this.labelImageGeoLocation = new System.Windows.Forms.Label();
			this.textBoxImageGeoLocation = new ES.Controls.CustomTextBox();
			this.labelImageTitle = new System.Windows.Forms.Label();
			this.textBoxImageTitle = new ES.Controls.CustomTextBox();
			this.labelImageLicense = new System.Windows.Forms.Label();
			this.textBoxImageLicense = new ES.Controls.CustomTextBox();
			this.buttonOK = new ES.Controls.FadeButton();
			this.buttonCancel = new ES.Controls.FadeButton();
			this.toolTipInfo = new ES.Controls.GradientToolTip();
			this.customSitemapPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// customSitemapPanel
			// 
			this.customSitemapPanel.Controls.Add(this.labelImageLoc);
			this.customSitemapPanel.Controls.Add(this.textBoxImageLoc);
			this.customSitemapPanel.Controls.Add(this.labelImageCaption);
			this.customSitemapPanel.Controls.Add(this.textBoxImageCaption);
			this.customSitemapPanel.Controls.Add(this.labelImageGeoLocation);
			this.customSitemapPanel.Controls.Add(this.textBoxImageGeoLocation);
			this.customSitemapPanel.Controls.Add(this.labelImageTitle);
			this.customSitemapPanel.Controls.Add(this.textBoxImageTitle);
			this.customSitemapPanel.Controls.Add(this.labelImageLicense);
			this.customSitemapPanel.Controls.Add(this.textBoxImageLicense);
			this.customSitemapPanel.Controls.Add(this.buttonOK);
			this.customSitemapPanel.Controls.Add(this.buttonCancel);
			this.customSitemapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customSitemapPanel.Location = new System.Drawing.Point(0, 0);
			this.customSitemapPanel.Name = "customSitemapPanel";
			this.customSitemapPanel.Size = new System.Drawing.Size(472, 245);
			this.customSitemapPanel.TabIndex = 0;
			this.customSitemapPanel.TitleText = "";
			// 
			// labelImageLoc
			// 
			this.labelImageLoc.Location = new System.Drawing.Point(12, 63);
			this.labelImageLoc.Name = "labelImageLoc";
			this.labelImageLoc.Size = new System.Drawing.Size(112, 13);
			this.labelImageLoc.TabIndex = 10;
			// 
			// textBoxImageLoc
			// 
			this.textBoxImageLoc.ActivateCtrlA = true;
			this.textBoxImageLoc.FocusSelect = true;
			this.textBoxImageLoc.Location = new System.Drawing.Point(130, 60);
			this.textBoxImageLoc.Name = "textBoxImageLoc";
			this.textBoxImageLoc.Size = new System.Drawing.Size(330, 20);
			this.textBoxImageLoc.TabIndex = 0;
			this.textBoxImageLoc.WaterText = "http://www.example.com/image.jpg";
			this.textBoxImageLoc.WaterTextForeColor = System.Drawing.Color.Gray;
			// 
			// labelImageCaption
			// 
			this.labelImageCaption.Location = new System.Drawing.Point(12, 91);
			this.labelImageCaption.Name = "labelImageCaption";
			this.labelImageCaption.Size = new System.Drawing.Size(112, 13);
			this.labelImageCaption.TabIndex = 11;
			// 
			// textBoxImageCaption
			// 
			this.textBoxImageCaption.ActivateCtrlA = true;
			this.textBoxImageCaption.FocusSelect = true;
			this.textBoxImageCaption.Location = new System.Drawing.Point(130, 88);
			this.textBoxImageCaption.Name = "textBoxImageCaption";
			this.textBoxImageCaption.Size = new System.Drawing.Size(330, 20);
			this.textBoxImageCaption.TabIndex = 1;
			// 
			// labelImageGeoLocation
			// 
			this.labelImageGeoLocation.Location = new System.Drawing.Point(12, 119);
			this.labelImageGeoLocation.Name = "labelImageGeoLocation";
			this.labelImageGeoLocation.Size = new System.Drawing.Size(112, 13);
			this.labelImageGeoLocation.TabIndex = 12;
			// 
			// textBoxImageGeoLocation
			// 
			this.textBoxImageGeoLocation.ActivateCtrlA = true;
			this.textBoxImageGeoLocation.FocusSelect = true;
			this.textBoxImageGeoLocation.Location = new System.Drawing.Point(130, 116);
			this.textBoxImageGeoLocation.Name = "textBoxImageGeoLocation";
			this.textBoxImageGeoLocation.Size = new System.Drawing.Size(330, 20);
			this.textBoxImageGeoLocation.TabIndex = 2;
			// 
			// labelImageTitle
			// 
			this.labelImageTitle.Location = new System.Drawing.Point(12, 147);
			this.labelImageTitle.Name = "labelImageTitle";
			this.labelImageTitle.Size = new System.Drawing.Size(112, 13);
			this.labelImageTitle.TabIndex = 13;
			// 
			// textBoxImageTitle
			// 
			this.textBoxImageTitle.ActivateCtrlA = true;
			this.textBoxImageTitle.FocusSelect = true;
			this.textBoxImageTitle.Location = new System.Drawing.Point(130, 144);
			this.textBoxImageTitle.Name = "textBoxImageTitle";
			this.textBoxImageTitle.Size = new System.Drawing.Size(330, 20);
			this.textBoxImageTitle.TabIndex = 3;
			// 
			// labelImageLicense
			// 
			this.labelImageLicense.Location = new System.Drawing.Point(12, 175);
			this.labelImageLicense.Name = "labelImageLicense";
			this.labelImageLicense.Size = new System.Drawing.Size(112, 13);
			this.labelImageLicense.TabIndex = 14;
			// 
			// textBoxImageLicense
			// 
			this.textBoxImageLicense.ActivateCtrlA = true;
			this.textBoxImageLicense.FocusSelect = true;
			this.textBoxImageLicense.Location = new System.Drawing.Point(130, 172);
			this.textBoxImageLicense.Name = "textBoxImageLicense";
			this.textBoxImageLicense.Size = new System.Drawing.Size(330, 20);
			this.textBoxImageLicense.TabIndex = 4;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(304, 210);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.OnClickOK);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(385, 210);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Cancel";
			// 
			// AddImageSitemapDialog
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(472, 245);
			this.Controls.Add(this.customSitemapPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddImageSitemapDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.customSitemapPanel.ResumeLayout(false);
			this.customSitemapPanel.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
