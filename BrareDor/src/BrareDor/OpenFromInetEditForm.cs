/*
 * A fixed-size dialog that asks for a link. OK stays disabled until the text box's ValidateUrl
 * accepts the current text, and Enter and Esc map to OK and Cancel. Callers read or preset the
 * text through LinkTextBoxText.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ES.Controls;

namespace BrareDor
{
	public class OpenFromInetEditForm : Form
	{
		private Label labelLink;
		private ES.Controls.FadeButton buttonCancel;
		private ES.Controls.FadeButton buttonOK;
		private CustomTextBox textBoxLink;
		private ES.Controls.CustomSitemapPanel customSitemapPanel;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Language texts are applied after InitializeComponent so the controls exist. If any step
        /// throws, the partly built form is disposed before the exception propagates.
        /// </summary>
        public OpenFromInetEditForm()
        {
            bool initialized = false;
            try
            {
                InitializeComponent();
                BELVOVEX.NET.LangDic.ApplyLanguage(this, null);
                customSitemapPanel.TitleText = BELVOVEX.NET.LangDic.GetText("toolStripEditURL");
                textBoxLink.WaterText = BELVOVEX.NET.LangDic.GetText("str_LinkIsEmpty");
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
			if (disposing)
			{
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		public string LinkTextBoxText
		{
			get	
			{
				return textBoxLink.Text;
			}
			// Setting a different text raises TextChanged, so a preset link also updates the OK
			// button.
			set
			{
				textBoxLink.Text = value;
			}
		}
		
		public void InitializeComponent()
        {
			this.labelLink = new System.Windows.Forms.Label();
			this.buttonCancel = new ES.Controls.FadeButton();
			this.buttonOK = new ES.Controls.FadeButton();
			this.textBoxLink = new ES.Controls.CustomTextBox();
			this.customSitemapPanel = new ES.Controls.CustomSitemapPanel();
			this.SuspendLayout();
			// labelLink
			// 
			this.labelLink.AutoSize = true;
			this.labelLink.Location = new System.Drawing.Point(12, 57);
			this.labelLink.Name = "labelLink";
			this.labelLink.Size = new System.Drawing.Size(27, 13);
			this.labelLink.TabIndex = 4;
			this.labelLink.Text = "Link";
			// 
			// buttonCancel
			// 
			this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
			this.buttonCancel.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(239)))));
			this.buttonCancel.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(59)))), ((int)(((byte)(66)))), ((int)(((byte)(76)))));
			this.buttonCancel.ColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(157)))));
			this.buttonCancel.ColorDisabledStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
			this.buttonCancel.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(89)))));
			this.buttonCancel.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(63)))), ((int)(((byte)(26)))));
			this.buttonCancel.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
			this.buttonCancel.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(153)))), ((int)(((byte)(76)))), ((int)(((byte)(0)))));
			this.buttonCancel.DialogResult=System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FadingSpeed = 15;
			this.buttonCancel.FlatAppearance.BorderSize = 0;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.GroupPosition = ES.Controls.FadeButton.GroupPos.Left;
			this.buttonCancel.IsPressed = false;
			this.buttonCancel.KeepPress = false;
			this.buttonCancel.Location = new System.Drawing.Point(443, 99);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Radius = 6;
			this.buttonCancel.ShowBase = ES.Controls.FadeButton.EShowBase.All;
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOK
			// 
			this.buttonOK.BackColor = System.Drawing.Color.Transparent;
			this.buttonOK.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(239)))));
			this.buttonOK.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(59)))), ((int)(((byte)(66)))), ((int)(((byte)(76)))));
			this.buttonOK.ColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(157)))));
			this.buttonOK.ColorDisabledStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
			this.buttonOK.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(89)))));
			this.buttonOK.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(63)))), ((int)(((byte)(26)))));
			this.buttonOK.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
			this.buttonOK.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(153)))), ((int)(((byte)(76)))), ((int)(((byte)(0)))));
			this.buttonOK.DialogResult=System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Enabled = false;
			this.buttonOK.FadingSpeed = 15;
			this.buttonOK.FlatAppearance.BorderSize = 0;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.GroupPosition = ES.Controls.FadeButton.GroupPos.Left;
			this.buttonOK.IsPressed = false;
			this.buttonOK.KeepPress = false;
			this.buttonOK.Location = new System.Drawing.Point(362, 99);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Radius = 6;
			this.buttonOK.ShowBase = ES.Controls.FadeButton.EShowBase.All;
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// textBoxLink
			// 
			this.textBoxLink.ActivateCtrlA = true;
			this.textBoxLink.FocusSelect = false;
			this.textBoxLink.Location = new System.Drawing.Point(12, 73);
			this.textBoxLink.Name = "textBoxLink";
			this.textBoxLink.Size = new System.Drawing.Size(506, 20);
			this.textBoxLink.TabIndex = 0;
			this.textBoxLink.WaterText = "";
			this.textBoxLink.WaterTextForeColor = System.Drawing.Color.Gray;
			this.textBoxLink.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.textBoxLink.TextChanged += new System.EventHandler(this.OnTextChangedLink);
			// 
			// customSitemapPanel
			// 
			this.customSitemapPanel.DescriptionText = "";
			this.customSitemapPanel.DescriptionTextColor = System.Drawing.Color.Black;
			this.customSitemapPanel.DescriptionTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.customSitemapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customSitemapPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			this.customSitemapPanel.GragientColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(248)))), ((int)(((byte)(254)))));
			this.customSitemapPanel.GragientColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(232)))), ((int)(((byte)(253)))));
			this.customSitemapPanel.LinePenColor = System.Drawing.Color.Black;
			this.customSitemapPanel.Location = new System.Drawing.Point(0, 0);
			this.customSitemapPanel.Name = "customSitemapPanel";
			this.customSitemapPanel.Size = new System.Drawing.Size(530, 142);
			this.customSitemapPanel.TabIndex = 7;
			this.customSitemapPanel.TitleText = "";
			this.customSitemapPanel.TitleTextColor = System.Drawing.Color.Black;
			this.customSitemapPanel.TitleTextFont = new System.Drawing.Font("Microsoft Sans Serif", 13.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			// 
			// OpenFromInetEditForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(530, 142);
			this.Controls.Add(this.textBoxLink);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.labelLink);
			this.Controls.Add(this.customSitemapPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OpenFromInetEditForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "BrareDor";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private void OnTextChangedLink(object sender, EventArgs e)
		{
            buttonOK.Enabled = textBoxLink.ValidateUrl(textBoxLink.Text);
		}

	}
}
