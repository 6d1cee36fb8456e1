using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	/// <summary>
	/// Player location editor the video list's context menu opens: the location of the selected
	/// items and their allow-embed choice (combo index 0 leaves each item's own value, 1 yes, 2 no).
	/// OK is refused while the location is not a url.
	/// </summary>
	public class SetPlayerLocValueFromContextMenu : System.Windows.Forms.Form
	{
		private ES.Controls.CustomSitemapPanel customSitemapPanel;
		private Label labelInfo;
		private ES.Controls.CustomTextBox textBoxInput;
		private Label labelAllowEmbed;
		private ComboBox comboBoxAllowEmbed;
		private ES.Controls.FadeButton buttonOK;
		private ES.Controls.FadeButton buttonCancel;
		private ES.Controls.GradientToolTip toolTip;
		private System.ComponentModel.IContainer components;

		public SetPlayerLocValueFromContextMenu()
		{
			// If any setup step throws, the half-built form is disposed before the exception
			// leaves the constructor.
			bool failed = true;
			try
			{
				InitializeComponent();
				LangDic.ApplyLanguage(this, toolTip);
				toolTip.ToolTipTitle = LangDic.GetText("str_Error");
				// The order of these three adds fixes the indexes callers read: 0 no change, 1
				// yes, 2 no.
				comboBoxAllowEmbed.Items.Add(LangDic.GetText("str_NoChange"));
				comboBoxAllowEmbed.Items.Add(LangDic.GetText("str_Yes"));
				comboBoxAllowEmbed.Items.Add(LangDic.GetText("str_No"));
				// Starting on no change means a plain OK keeps every item's own allow-embed value.
				comboBoxAllowEmbed.SelectedIndex = 0;
				failed = false;
			}
			finally
			{
				if (failed)
					Dispose();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		public string TitleText
		{
			set { customSitemapPanel.TitleText = value; }
		}

		public Label LabelInfoControl
		{
			get { return labelInfo; }
		}

		public TextBox TextBoxInputControl
		{
			get { return textBoxInput; }
		}

		public ComboBox ComboBoxInputControl
		{
			get { return comboBoxAllowEmbed; }
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.customSitemapPanel = new ES.Controls.CustomSitemapPanel();
			this.labelInfo = new System.Windows.Forms.Label();
			this.textBoxInput = new ES.Controls.CustomTextBox();
			this.labelAllowEmbed = new System.Windows.Forms.Label();
			this.comboBoxAllowEmbed = new System.Windows.Forms.ComboBox();
			this.buttonOK = new ES.Controls.FadeButton();
			this.buttonCancel = new ES.Controls.FadeButton();
			this.toolTip = new ES.Controls.GradientToolTip();
			this.customSitemapPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// customSitemapPanel
			// 
			this.customSitemapPanel.Controls.Add(this.labelInfo);
			this.customSitemapPanel.Controls.Add(this.textBoxInput);
			this.customSitemapPanel.Controls.Add(this.labelAllowEmbed);
			this.customSitemapPanel.Controls.Add(this.comboBoxAllowEmbed);
			this.customSitemapPanel.Controls.Add(this.buttonOK);
			this.customSitemapPanel.Controls.Add(this.buttonCancel);
			this.customSitemapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customSitemapPanel.Location = new System.Drawing.Point(0, 0);
			this.customSitemapPanel.Name = "customSitemapPanel";
			this.customSitemapPanel.Size = new System.Drawing.Size(420, 190);
			this.customSitemapPanel.TabIndex = 0;
			this.customSitemapPanel.TitleText = "";
			// 
			// labelInfo
			// 
			this.labelInfo.AutoSize = true;
			this.labelInfo.Location = new System.Drawing.Point(12, 55);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(0, 13);
			this.labelInfo.TabIndex = 5;
			// 
			// textBoxInput
			// 
			this.textBoxInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxInput.Location = new System.Drawing.Point(12, 71);
			this.textBoxInput.Name = "textBoxInput";
			this.textBoxInput.Size = new System.Drawing.Size(396, 20);
			this.textBoxInput.TabIndex = 0;
			// 
			// labelAllowEmbed
			// 
			this.labelAllowEmbed.AutoSize = true;
			this.labelAllowEmbed.Location = new System.Drawing.Point(12, 101);
			this.labelAllowEmbed.Name = "labelAllowEmbed";
			this.labelAllowEmbed.Size = new System.Drawing.Size(70, 13);
			this.labelAllowEmbed.TabIndex = 4;
			this.labelAllowEmbed.Text = "Allow embed";
			// 
			// comboBoxAllowEmbed
			// 
			this.comboBoxAllowEmbed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAllowEmbed.Location = new System.Drawing.Point(12, 117);
			this.comboBoxAllowEmbed.Name = "comboBoxAllowEmbed";
			this.comboBoxAllowEmbed.Size = new System.Drawing.Size(150, 21);
			this.comboBoxAllowEmbed.TabIndex = 1;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.Location = new System.Drawing.Point(252, 152);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.Location = new System.Drawing.Point(333, 152);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// toolTip
			// 
			this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
			// 
			// SetPlayerLocValueFromContextMenu
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(420, 190);
			this.Controls.Add(this.customSitemapPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetPlayerLocValueFromContextMenu";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
			this.customSitemapPanel.ResumeLayout(false);
			this.customSitemapPanel.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Keeps the dialog open on OK while the location is not a url.
		/// </summary>
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			// Only OK is checked; any other result closes without validation. Cancelling the close
			// keeps the dialog open and shows the error beside the box for 4000 ms.
			if (DialogResult == DialogResult.OK && !textBoxInput.ValidateUrl())
			{
				e.Cancel = true;
				toolTip.Show(LangDic.GetText("ErrMsg_IncorrectUrl"), textBoxInput, 4000);
				textBoxInput.Focus();
			}
		}
	}
}
