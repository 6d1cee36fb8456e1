/*
 * Shows a fixed-size dialog for adding or editing a sitemap item. A tab control sits over a
 * gradient panel that holds the OK and Cancel buttons, and localized text is applied when the form
 * is built. OK closes the dialog only after the URL on the first tab's first control is non-empty,
 * passes URL validation and is not already in the sitemap (unless editing keeps it unchanged), and
 * the factory's check of the tab control succeeds. Cancel closes through its DialogResult.Cancel
 * setting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrareDor
{
	public class AddSitemapItemForm : System.Windows.Forms.Form {
		private ES.Controls.FadeButton buttonOK;
		private ES.Controls.FadeButton buttonCancel;
		private ES.Controls.GradientToolTip toolTip;
		private ES.Controls.CustomSitemapPanel customSitemapPanel;
		private System.Windows.Forms.TabControl tabControl;
		private System.ComponentModel.IContainer components;
		public AddSitemapItemForm() {
			bool initialized = false;
			try {
				this.InitializeComponent();
				this.toolTip.ToolTipTitle = BELVOVEX.NET.LangDic.GetText("str_Error");
				BELVOVEX.NET.LangDic.ApplyLanguage(this, this.toolTip);
				initialized = true;
			}
			finally {
				// If InitializeComponent or localization throws, the half-built form is disposed
				// before the exception leaves the constructor.
				if (!initialized) {
					base.Dispose(true);
				}
			}
		}
		public string TitleText {
			set {
				this.customSitemapPanel.TitleText = value;
			}
		}
		public TabControl SitemapItemTabControl {
			get {
				return this.tabControl;
			}
			set {
				this.tabControl = value;
			}
		}
		/// <summary>
		/// When disposing, the designer components are released first, and finally still runs base
		/// disposal if that throws.
		/// </summary>
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
			if (disposing) {
				try {
					this.DisposeComponents();
				}
				finally {
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
		}
		private void DisposeComponents() {
			if (this.components != null) {
				IDisposable disposable = this.components;
				if (disposable != null) {
					disposable.Dispose();
				}
			}
		}
		private void InitializeComponent() {
			this.tabControl = new System.Windows.Forms.TabControl();
			this.customSitemapPanel = new ES.Controls.CustomSitemapPanel();
			this.buttonOK = new ES.Controls.FadeButton();
			this.buttonCancel = new ES.Controls.FadeButton();
			this.toolTip = new ES.Controls.GradientToolTip();
			this.customSitemapPanel.SuspendLayout();
			this.SuspendLayout();
			this.tabControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tabControl.Location = new System.Drawing.Point(12, 56);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(528, 284);
			this.tabControl.TabIndex = 0;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.OnTabSelectedIndexChanged);
			this.customSitemapPanel.Controls.Add(this.buttonOK);
			this.customSitemapPanel.Controls.Add(this.buttonCancel);
			this.customSitemapPanel.DescriptionText = "";
			this.customSitemapPanel.DescriptionTextColor = System.Drawing.Color.Black;
			this.customSitemapPanel.DescriptionTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.customSitemapPanel.Dock = DockStyle.Fill;
			this.customSitemapPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			this.customSitemapPanel.GragientColor1 = System.Drawing.Color.FromArgb(244, 248, 254);
			this.customSitemapPanel.GragientColor2 = System.Drawing.Color.FromArgb(217, 232, 253);
			this.customSitemapPanel.LinePenColor = System.Drawing.Color.Black;
			this.customSitemapPanel.Location = new System.Drawing.Point(0, 0);
			this.customSitemapPanel.Name = "customSitemapPanel";
			this.customSitemapPanel.Size = new System.Drawing.Size(552, 387);
			this.customSitemapPanel.TabIndex = 3;
			this.customSitemapPanel.TitleText = "";
			this.customSitemapPanel.TitleTextColor = System.Drawing.Color.Black;
			this.customSitemapPanel.TitleTextFont = new System.Drawing.Font("Microsoft Sans Serif", 13.25F, ((FontStyle)((FontStyle.Bold | FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.buttonOK.BackColor = System.Drawing.Color.Transparent;
			this.buttonOK.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
			this.buttonOK.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
			this.buttonOK.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
			this.buttonOK.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
			this.buttonOK.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
			this.buttonOK.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
			this.buttonOK.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
			this.buttonOK.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
			this.buttonOK.FadingSpeed = 15;
			this.buttonOK.FlatAppearance.BorderSize = 0;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.GroupPosition = 0;
			this.buttonOK.IsPressed = false;
			this.buttonOK.KeepPress = false;
			this.buttonOK.Location = new System.Drawing.Point(384, 346);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Radius = 6;
			this.buttonOK.ShowBase = 0;
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.OnClickOK);
			this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
			this.buttonCancel.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
			this.buttonCancel.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
			this.buttonCancel.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
			this.buttonCancel.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
			this.buttonCancel.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
			this.buttonCancel.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
			this.buttonCancel.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
			this.buttonCancel.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FadingSpeed = 15;
			this.buttonCancel.FlatAppearance.BorderSize = 0;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.GroupPosition = 0;
			this.buttonCancel.IsPressed = false;
			this.buttonCancel.KeepPress = false;
			this.buttonCancel.Location = new System.Drawing.Point(465, 346);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Radius = 6;
			this.buttonCancel.ShowBase = 0;
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.toolTip.BackColor = System.Drawing.Color.Transparent;
			this.toolTip.BordersColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.toolTip.DownColor = System.Drawing.Color.FromArgb(240, 249, 255);
			this.toolTip.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.toolTip.OwnerDraw = true;
			this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
			this.toolTip.UperColor = System.Drawing.Color.FromArgb(244, 248, 254);
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(552, 387);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.customSitemapPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddSitemapItemForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.OnLoad);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
			this.customSitemapPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}


		private void OnClickOK(object sender, System.EventArgs e) {
			StandardSitemapControl standardControl = null;
			// Assumes the first control on tab 0 is a StandardSitemapControl. Each rejection below
			// selects tab 0 so the URL field is visible, shows the error tooltip there for 3000
			// ms, and focuses it.
			standardControl = (object)this.tabControl.TabPages[0].Controls[0] as StandardSitemapControl;
			if (string.IsNullOrEmpty(standardControl.URL)) {
				this.tabControl.SelectedIndex = 0;
				this.toolTip.Show(BELVOVEX.NET.LangDic.GetText("str_EmptyUrl"), standardControl.URLControl, 3000);
				Control urlControl = standardControl.URLControl;
				urlControl.Focus();
				return;
			}
			if (standardControl.URLControl.ValidateUrl(standardControl.URLControl.Text)) {
				if (StandardSitemapControl.IsEdit) {
					// In edit mode an existing URL is accepted only when it equals EditURL.
					// Editing "a" and keeping "a" passes, while changing it to an existing "b" is
					// rejected.
					if (SiteMap.This.ContainsItem(standardControl.URL) && !standardControl.URL.Equals(standardControl.EditURL)) {
						this.tabControl.SelectedIndex = 0;
						this.toolTip.Show(BELVOVEX.NET.LangDic.GetText("str_UrlExist"), standardControl.URLControl, 3000);
						Control urlControl = standardControl.URLControl;
						urlControl.Focus();
					} else {
						if (SiteMap.This.Factory.ValidateControl(this.tabControl, this.toolTip, false)) {
							// Setting DialogResult closes a modally shown form with OK.
							DialogResult = System.Windows.Forms.DialogResult.OK;
						}
					}
				} else {
					if (SiteMap.This.ContainsItem(standardControl.URL)) {
						this.tabControl.SelectedIndex = 0;
						this.toolTip.Show(BELVOVEX.NET.LangDic.GetText("str_UrlExist"), standardControl.URLControl, 3000);
						Control urlControl = standardControl.URLControl;
						urlControl.Focus();
					}
					else {
						if (SiteMap.This.Factory.ValidateControl(this.tabControl, this.toolTip, false)) {
							DialogResult = System.Windows.Forms.DialogResult.OK;
						}
					}
				}
			} else {
				this.tabControl.SelectedIndex = 0;
				this.toolTip.Show(BELVOVEX.NET.LangDic.GetText("str_MainUrlInvalid"), standardControl.URLControl, 3000);
				Control urlControl = standardControl.URLControl;
				urlControl.Focus();
			}
		}

		private void OnTabSelectedIndexChanged(object sender, System.EventArgs e) {
			// Hides any open error tooltip so it does not stay over a control on the tab being
			// left.
			this.toolTip.Hide(this);
		}

		private void OnLoad(object sender, System.EventArgs e) {
			this.tabControl.SelectedIndex = 0;
		}

		private void OnClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {

		}
	}
}
