using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	/// <summary>
	/// Number editor the list's context menus open to set one numeric column of the selected
	/// items; -1 stands for "not set".
	/// </summary>
	public class SetNumberFromContextMenu : System.Windows.Forms.Form
	{
		private ES.Controls.CustomSitemapPanel customSitemapPanel;
		private Label labelInfo;
		private NumericUpDown numericInput;
		private ES.Controls.FadeButton buttonOK;
		private ES.Controls.FadeButton buttonCancel;
		private System.ComponentModel.IContainer components;

		public SetNumberFromContextMenu()
		{
			// If any setup step throws, the half-built form is disposed before the exception
			// leaves the constructor.
			bool failed = true;
			try
			{
				InitializeComponent();
				LangDic.ApplyLanguage(this, null);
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

		public NumericUpDown NumericInputControl
		{
			// The range is -1 to int.MaxValue, and -1 is the "not set" value, so callers must tell
			// it apart from a real number.
			get { return numericInput; }
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.customSitemapPanel = new ES.Controls.CustomSitemapPanel();
			this.labelInfo = new System.Windows.Forms.Label();
			this.numericInput = new System.Windows.Forms.NumericUpDown();
			this.buttonOK = new ES.Controls.FadeButton();
			this.buttonCancel = new ES.Controls.FadeButton();
			((System.ComponentModel.ISupportInitialize)(this.numericInput)).BeginInit();
			this.customSitemapPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// customSitemapPanel
			// 
			this.customSitemapPanel.Controls.Add(this.labelInfo);
			this.customSitemapPanel.Controls.Add(this.numericInput);
			this.customSitemapPanel.Controls.Add(this.buttonOK);
			this.customSitemapPanel.Controls.Add(this.buttonCancel);
			this.customSitemapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customSitemapPanel.Location = new System.Drawing.Point(0, 0);
			this.customSitemapPanel.Name = "customSitemapPanel";
			this.customSitemapPanel.Size = new System.Drawing.Size(420, 150);
			this.customSitemapPanel.TabIndex = 0;
			this.customSitemapPanel.TitleText = "";
			// 
			// labelInfo
			// 
			this.labelInfo.AutoSize = true;
			this.labelInfo.Location = new System.Drawing.Point(12, 55);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(0, 13);
			this.labelInfo.TabIndex = 3;
			// 
			// numericInput
			// 
			this.numericInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.numericInput.Location = new System.Drawing.Point(12, 71);
			this.numericInput.Name = "numericInput";
			this.numericInput.Size = new System.Drawing.Size(396, 20);
			this.numericInput.TabIndex = 0;
			this.numericInput.Minimum = new decimal(-1);
			this.numericInput.Maximum = new decimal(int.MaxValue);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.Location = new System.Drawing.Point(252, 112);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.Location = new System.Drawing.Point(333, 112);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// SetNumberFromContextMenu
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(420, 150);
			this.Controls.Add(this.customSitemapPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetNumberFromContextMenu";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.numericInput)).EndInit();
			this.customSitemapPanel.ResumeLayout(false);
			this.customSitemapPanel.PerformLayout();
			this.ResumeLayout(false);
		}

	}
}
