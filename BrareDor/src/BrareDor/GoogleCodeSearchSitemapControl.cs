using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	/// <summary>
	/// Code search editor, used as both the item control and the settings control. The two lists
	/// hold SitemapItemCodeSearch.CodeFileTypeClass and CodeLicenseClass in key order, so
	/// SitemapItemCodeSearch.GlobalInit must run first.
	/// </summary>
	public class GoogleCodeSearchSitemapControl : UserControl
	{
		private Label labelFileType;
		private ComboBox comboBoxFileType;
		private Label labelLicense;
		private ComboBox comboBoxLicense;
		private Label labelFileName;
		private ES.Controls.CustomTextBox textBoxFileName;
		private Label labelPackageUrl;
		private ES.Controls.CustomTextBox textBoxPackageUrl;
		private Label labelPackageMap;
		private ES.Controls.CustomTextBox textBoxPackageMap;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// ApplyLanguage runs before the explicit texts so that they win. The lists are filled once
		/// here, and later changes to the dictionaries do not reach an existing control.
		/// </summary>
		public GoogleCodeSearchSitemapControl()
		{
			InitializeComponent();
			LangDic.ApplyLanguage(this, null);
			Text = LangDic.GetText("str_GoogleCodeSearch");
			labelFileType.Text = LangDic.GetText("column_FileType");
			labelLicense.Text = LangDic.GetText("column_License");
			labelFileName.Text = LangDic.GetText("column_FileName");
			labelPackageUrl.Text = LangDic.GetText("column_PackageUrl");
			labelPackageMap.Text = LangDic.GetText("column_PackageMap");
			// SelectedIndex is used as the key, so the order in which VisualDic yields its values
			// must match the keys 0, 1, 2 and so on. Otherwise every saved value maps to the wrong
			// item.
			foreach (string text in SitemapItemCodeSearch.CodeFileTypeClass.VisualDic.Values)
				comboBoxFileType.Items.Add(text);
			foreach (string text in SitemapItemCodeSearch.CodeLicenseClass.VisualDic.Values)
				comboBoxLicense.Items.Add(text);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Key into SitemapItemCodeSearch.CodeFileTypeClass.
		/// </summary>
		public int FileType
		{
			// Returns -1 when nothing is selected. Setting a value below -1 or at least the item
			// count throws ArgumentOutOfRangeException.
			get { return comboBoxFileType.SelectedIndex; }
			set { comboBoxFileType.SelectedIndex = value; }
		}

		/// <summary>
		/// Key into SitemapItemCodeSearch.CodeLicenseClass; 0 is none.
		/// </summary>
		public int License
		{
			// Same range rule as FileType: -1 means no selection, and out-of-range values throw.
			get { return comboBoxLicense.SelectedIndex; }
			set { comboBoxLicense.SelectedIndex = value; }
		}

		public string FileName
		{
			get { return textBoxFileName.Text; }
			set { textBoxFileName.Text = value; }
		}

		public string PackageUrl
		{
			get { return textBoxPackageUrl.Text; }
			set { textBoxPackageUrl.Text = value; }
		}

		public string PackageMap
		{
			get { return textBoxPackageMap.Text; }
			set { textBoxPackageMap.Text = value; }
		}

		private void InitializeComponent()
		{
			this.labelFileType = new System.Windows.Forms.Label();
			this.comboBoxFileType = new System.Windows.Forms.ComboBox();
			this.labelLicense = new System.Windows.Forms.Label();
			this.comboBoxLicense = new System.Windows.Forms.ComboBox();
			this.labelFileName = new System.Windows.Forms.Label();
			this.textBoxFileName = new ES.Controls.CustomTextBox();
			this.labelPackageUrl = new System.Windows.Forms.Label();
			this.textBoxPackageUrl = new ES.Controls.CustomTextBox();
			this.labelPackageMap = new System.Windows.Forms.Label();
			this.textBoxPackageMap = new ES.Controls.CustomTextBox();
			this.SuspendLayout();
			// 
			// labelFileType
			// 
			this.labelFileType.AutoSize = true;
			this.labelFileType.Location = new System.Drawing.Point(6, 12);
			this.labelFileType.Name = "labelFileType";
			this.labelFileType.TabIndex = 10;
			// 
			// comboBoxFileType
			// 
			this.comboBoxFileType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFileType.FormattingEnabled = true;
			this.comboBoxFileType.Location = new System.Drawing.Point(6, 28);
			this.comboBoxFileType.Name = "comboBoxFileType";
			this.comboBoxFileType.Size = new System.Drawing.Size(508, 21);
			this.comboBoxFileType.TabIndex = 0;
			// 
			// labelLicense
			// 
			this.labelLicense.AutoSize = true;
			this.labelLicense.Location = new System.Drawing.Point(6, 58);
			this.labelLicense.Name = "labelLicense";
			this.labelLicense.TabIndex = 11;
			// 
			// comboBoxLicense
			// 
			this.comboBoxLicense.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxLicense.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLicense.FormattingEnabled = true;
			this.comboBoxLicense.Location = new System.Drawing.Point(6, 74);
			this.comboBoxLicense.Name = "comboBoxLicense";
			this.comboBoxLicense.Size = new System.Drawing.Size(508, 21);
			this.comboBoxLicense.TabIndex = 1;
			// 
			// labelFileName
			// 
			this.labelFileName.AutoSize = true;
			this.labelFileName.Location = new System.Drawing.Point(6, 104);
			this.labelFileName.Name = "labelFileName";
			this.labelFileName.TabIndex = 12;
			// 
			// textBoxFileName
			// 
			this.textBoxFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxFileName.Location = new System.Drawing.Point(6, 120);
			this.textBoxFileName.Name = "textBoxFileName";
			this.textBoxFileName.Size = new System.Drawing.Size(508, 20);
			this.textBoxFileName.TabIndex = 2;
			// 
			// labelPackageUrl
			// 
			this.labelPackageUrl.AutoSize = true;
			this.labelPackageUrl.Location = new System.Drawing.Point(6, 150);
			this.labelPackageUrl.Name = "labelPackageUrl";
			this.labelPackageUrl.TabIndex = 13;
			// 
			// textBoxPackageUrl
			// 
			this.textBoxPackageUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxPackageUrl.Location = new System.Drawing.Point(6, 166);
			this.textBoxPackageUrl.Name = "textBoxPackageUrl";
			this.textBoxPackageUrl.Size = new System.Drawing.Size(508, 20);
			this.textBoxPackageUrl.TabIndex = 3;
			// 
			// labelPackageMap
			// 
			this.labelPackageMap.AutoSize = true;
			this.labelPackageMap.Location = new System.Drawing.Point(6, 196);
			this.labelPackageMap.Name = "labelPackageMap";
			this.labelPackageMap.TabIndex = 14;
			// 
			// textBoxPackageMap
			// 
			this.textBoxPackageMap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxPackageMap.Location = new System.Drawing.Point(6, 212);
			this.textBoxPackageMap.Name = "textBoxPackageMap";
			this.textBoxPackageMap.Size = new System.Drawing.Size(508, 20);
			this.textBoxPackageMap.TabIndex = 4;
			// 
			// GoogleCodeSearchSitemapControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.labelFileType);
			this.Controls.Add(this.comboBoxFileType);
			this.Controls.Add(this.labelLicense);
			this.Controls.Add(this.comboBoxLicense);
			this.Controls.Add(this.labelFileName);
			this.Controls.Add(this.textBoxFileName);
			this.Controls.Add(this.labelPackageUrl);
			this.Controls.Add(this.textBoxPackageUrl);
			this.Controls.Add(this.labelPackageMap);
			this.Controls.Add(this.textBoxPackageMap);
			this.Name = "GoogleCodeSearchSitemapControl";
			this.Size = new System.Drawing.Size(520, 258);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
