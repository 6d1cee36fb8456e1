using System;
using System.Windows.Forms;

namespace BrareDor
{
	/// <summary>
	/// Shows one image, loaded from its address while the dialog is open; an image that cannot be
	/// loaded shows the picture box's error image.
	/// </summary>
	public class ImagePreviewDialog : Form
	{
		private PictureBox pictureBox;
		private System.ComponentModel.Container components;

		public ImagePreviewDialog(string imageUrl)
		{
			InitializeComponent();
			Text = imageUrl;
			// LoadAsync returns at once, so opening the dialog does not wait for the download.
			pictureBox.LoadAsync(imageUrl);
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
			this.pictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox.TabIndex = 0;
			this.pictureBox.TabStop = false;
			// 
			// ImagePreviewDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(480, 360);
			this.Controls.Add(this.pictureBox);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImagePreviewDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
