using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	/// <summary>
	/// Geo sitemap editor, used as both the item control and the settings control: one list of the
	/// formats in SitemapItemGeo.GeoFormatClass, so SitemapItemGeo.GlobalInit must run first.
	/// </summary>
	public class GoogleGeoSitemapControl : UserControl
	{
		private Label labelFormat;
		private ComboBox comboBoxFormat;
		private System.ComponentModel.IContainer components = null;

		public GoogleGeoSitemapControl()
		{
			InitializeComponent();
			LangDic.ApplyLanguage(this, null);
			Text = LangDic.GetText("str_GoogleGeo");
			labelFormat.Text = LangDic.GetText("column_Format");
			// The index of each added item becomes the stored format key, so VisualDic must yield
			// its values in key order.
			foreach (string text in SitemapItemGeo.GeoFormatClass.VisualDic.Values)
				comboBoxFormat.Items.Add(text);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Key into SitemapItemGeo.GeoFormatClass; the list holds the keys 0..2 in order.
		/// </summary>
		public int Format
		{
			// Returns -1 until something is selected. Setting a value outside -1 to 2 throws
			// ArgumentOutOfRangeException.
			get { return comboBoxFormat.SelectedIndex; }
			set { comboBoxFormat.SelectedIndex = value; }
		}

		private void InitializeComponent()
		{
			this.labelFormat = new System.Windows.Forms.Label();
			this.comboBoxFormat = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// labelFormat
			// 
			this.labelFormat.AutoSize = true;
			this.labelFormat.Location = new System.Drawing.Point(6, 12);
			this.labelFormat.Name = "labelFormat";
			this.labelFormat.Size = new System.Drawing.Size(39, 13);
			this.labelFormat.TabIndex = 1;
			// 
			// comboBoxFormat
			// 
			this.comboBoxFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFormat.FormattingEnabled = true;
			this.comboBoxFormat.Location = new System.Drawing.Point(6, 28);
			this.comboBoxFormat.Name = "comboBoxFormat";
			this.comboBoxFormat.Size = new System.Drawing.Size(508, 21);
			this.comboBoxFormat.TabIndex = 0;
			// 
			// GoogleGeoSitemapControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.labelFormat);
			this.Controls.Add(this.comboBoxFormat);
			this.Name = "GoogleGeoSitemapControl";
			this.Size = new System.Drawing.Size(520, 258);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
