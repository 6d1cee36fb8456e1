using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	/// <summary>
	/// Tag list editor of AddVideoSitemapDialog. Tags is the list as one string, each tag followed
	/// by a comma ("steak,grill,"), the form SitemapVideo reads from and writes to video:tag
	/// elements.
	/// </summary>
	public class AddTagForm : System.Windows.Forms.Form
	{
		private ES.Controls.CustomSitemapPanel customSitemapPanel;
		private Label labelTag;
		private ES.Controls.CustomTextBox textBoxTag;
		private ES.Controls.FadeButton buttonAdd;
		private ListBox listBoxTags;
		private ES.Controls.FadeButton buttonRemove;
		private ES.Controls.FadeButton buttonOK;
		private ES.Controls.FadeButton buttonCancel;
		private System.ComponentModel.IContainer components = null;

		public AddTagForm()
		{
			// If InitializeComponent or the language step throws, the finally block disposes the
			// half-built form, and the exception still reaches the caller.
			bool failed = true;
			try
			{
				InitializeComponent();
				LangDic.ApplyLanguage(this, null);
				customSitemapPanel.TitleText = LangDic.GetText("str_SetTags");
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

		public string Tags
		{
			get
			{
				// Items steak and grill give "steak,grill,". No items give an empty string.
				string tags = string.Empty;
				foreach (object tag in listBoxTags.Items)
					tags += tag + ",";
				return tags;
			}
			set
			{
				listBoxTags.Items.Clear();
				// Splitting "steak, grill,," yields steak and grill. Blank pieces are skipped, but
				// duplicates in the input are kept.
				foreach (string tag in (value ?? string.Empty).Split(','))
				{
					if (tag.Trim().Length != 0)
						listBoxTags.Items.Add(tag.Trim());
				}
			}
		}

		private void InitializeComponent()
		{
			this.customSitemapPanel = new ES.Controls.CustomSitemapPanel();
			this.labelTag = new System.Windows.Forms.Label();
			this.textBoxTag = new ES.Controls.CustomTextBox();
			this.buttonAdd = new ES.Controls.FadeButton();
			this.listBoxTags = new System.Windows.Forms.ListBox();
			this.buttonRemove = new ES.Controls.FadeButton();
			this.buttonOK = new ES.Controls.FadeButton();
			this.buttonCancel = new ES.Controls.FadeButton();
			this.customSitemapPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// customSitemapPanel
			// 
			this.customSitemapPanel.Controls.Add(this.labelTag);
			this.customSitemapPanel.Controls.Add(this.textBoxTag);
			this.customSitemapPanel.Controls.Add(this.buttonAdd);
			this.customSitemapPanel.Controls.Add(this.listBoxTags);
			this.customSitemapPanel.Controls.Add(this.buttonRemove);
			this.customSitemapPanel.Controls.Add(this.buttonOK);
			this.customSitemapPanel.Controls.Add(this.buttonCancel);
			this.customSitemapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customSitemapPanel.Location = new System.Drawing.Point(0, 0);
			this.customSitemapPanel.Name = "customSitemapPanel";
			this.customSitemapPanel.Size = new System.Drawing.Size(360, 300);
			this.customSitemapPanel.TabIndex = 0;
			this.customSitemapPanel.TitleText = "";
			// 
			// labelTag
			// 
			this.labelTag.AutoSize = true;
			this.labelTag.Location = new System.Drawing.Point(12, 55);
			this.labelTag.Name = "labelTag";
			this.labelTag.Size = new System.Drawing.Size(26, 13);
			this.labelTag.TabIndex = 6;
			this.labelTag.Text = "Tag";
			// 
			// textBoxTag
			// 
			this.textBoxTag.Location = new System.Drawing.Point(12, 71);
			this.textBoxTag.Name = "textBoxTag";
			this.textBoxTag.Size = new System.Drawing.Size(255, 20);
			this.textBoxTag.TabIndex = 0;
			// 
			// buttonAdd
			// 
			this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAdd.Location = new System.Drawing.Point(273, 69);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(75, 23);
			this.buttonAdd.TabIndex = 1;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new System.EventHandler(this.OnClickAdd);
			// 
			// listBoxTags
			// 
			this.listBoxTags.Location = new System.Drawing.Point(12, 98);
			this.listBoxTags.Name = "listBoxTags";
			this.listBoxTags.Size = new System.Drawing.Size(255, 160);
			this.listBoxTags.TabIndex = 2;
			// 
			// buttonRemove
			// 
			this.buttonRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonRemove.Location = new System.Drawing.Point(273, 98);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(75, 23);
			this.buttonRemove.TabIndex = 3;
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.UseVisualStyleBackColor = true;
			this.buttonRemove.Click += new System.EventHandler(this.OnClickRemove);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.Location = new System.Drawing.Point(192, 266);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.Location = new System.Drawing.Point(273, 266);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// AddTagForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(360, 300);
			this.Controls.Add(this.customSitemapPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddTagForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.customSitemapPanel.ResumeLayout(false);
			this.customSitemapPanel.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Adds the typed tag once; a comma would split it, so commas are dropped.
		/// </summary>
		private void OnClickAdd(object sender, EventArgs e)
		{
			string tag = textBoxTag.Text.Replace(",", "").Trim();
			if (tag.Length != 0 && !listBoxTags.Items.Contains(tag))
				listBoxTags.Items.Add(tag);
			// The box is cleared even when the tag was empty or already listed.
			textBoxTag.Clear();
			textBoxTag.Focus();
		}

		private void OnClickRemove(object sender, EventArgs e)
		{
			if (listBoxTags.SelectedIndex != -1)
				listBoxTags.Items.RemoveAt(listBoxTags.SelectedIndex);
		}
	}
}
