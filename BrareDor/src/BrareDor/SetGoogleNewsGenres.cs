using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	/// <summary>
	/// Genre check list for news items. ImputValue and OutputValue hold the genres as the XML
	/// writes them, comma-separated ("PressRelease, Blog").
	/// </summary>
	public class SetGoogleNewsGenres : System.Windows.Forms.Form
	{
		private ES.Controls.CustomSitemapPanel customSitemapPanel;
		private CheckedListBox checkedListBoxGenres;
		private ES.Controls.FadeButton buttonOK;
		private ES.Controls.FadeButton buttonCancel;
		private System.ComponentModel.IContainer components;
		private string m_InputValue = "";
		private string m_OutputValue = "";

		public SetGoogleNewsGenres()
		{
			// If building the controls or applying the language throws, the half-built form is
			// disposed before the exception leaves the constructor.
			bool failed = true;
			try
			{
				InitializeComponent();
				LangDic.ApplyLanguage(this, null);
				customSitemapPanel.TitleText = LangDic.GetText("str_SetGenres");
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

		/// <summary>
		/// Set before ShowDialog: OnLoad checks the genres it names.
		/// </summary>
		public string ImputValue
		{
			set { m_InputValue = value ?? ""; }
		}

		public string OutputValue
		{
			get { return m_OutputValue; }
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.customSitemapPanel = new ES.Controls.CustomSitemapPanel();
			this.checkedListBoxGenres = new System.Windows.Forms.CheckedListBox();
			this.buttonOK = new ES.Controls.FadeButton();
			this.buttonCancel = new ES.Controls.FadeButton();
			this.customSitemapPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// customSitemapPanel
			// 
			this.customSitemapPanel.Controls.Add(this.checkedListBoxGenres);
			this.customSitemapPanel.Controls.Add(this.buttonOK);
			this.customSitemapPanel.Controls.Add(this.buttonCancel);
			this.customSitemapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customSitemapPanel.Location = new System.Drawing.Point(0, 0);
			this.customSitemapPanel.Name = "customSitemapPanel";
			this.customSitemapPanel.Size = new System.Drawing.Size(420, 200);
			this.customSitemapPanel.TabIndex = 0;
			this.customSitemapPanel.TitleText = "";
			// 
			// checkedListBoxGenres
			// 
			this.checkedListBoxGenres.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListBoxGenres.CheckOnClick = true;
			this.checkedListBoxGenres.Items.AddRange(new object[] {
			"PressRelease",
			"Satire",
			"Blog",
			"OpEd",
			"Opinion",
			"UserGenerated"});
			this.checkedListBoxGenres.Location = new System.Drawing.Point(12, 55);
			this.checkedListBoxGenres.Name = "checkedListBoxGenres";
			this.checkedListBoxGenres.Size = new System.Drawing.Size(396, 100);
			this.checkedListBoxGenres.TabIndex = 0;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.Location = new System.Drawing.Point(252, 165);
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
			this.buttonCancel.Location = new System.Drawing.Point(333, 165);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// SetGoogleNewsGenres
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(420, 200);
			this.Controls.Add(this.customSitemapPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetGoogleNewsGenres";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.customSitemapPanel.ResumeLayout(false);
			this.customSitemapPanel.PerformLayout();
			this.Load += new System.EventHandler(this.OnLoad);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
			this.ResumeLayout(false);
		}


		private void OnLoad(object sender, EventArgs e)
		{
			// Clears every check first, so only the genres named in ImputValue end up checked.
			for (int i = 0; i < checkedListBoxGenres.Items.Count; i++)
				checkedListBoxGenres.SetItemChecked(i, false);
			foreach (string genre in m_InputValue.Split(','))
			{
				// Trimming lets "PressRelease, Blog" and "PressRelease,Blog" both match. The match
				// is case-sensitive, and unknown names and empty input check nothing.
				int index = checkedListBoxGenres.Items.IndexOf(genre.Trim());
				if (index != -1)
					checkedListBoxGenres.SetItemChecked(index, true);
			}
		}

		/// <summary>
		/// On OK the checked genres, in list order, become OutputValue.
		/// </summary>
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			// On Cancel, OutputValue keeps its previous value, which is "" if OK was never
			// pressed.
			if (DialogResult != DialogResult.OK)
				return;
			string[] genres = new string[checkedListBoxGenres.CheckedItems.Count];
			checkedListBoxGenres.CheckedItems.CopyTo(genres, 0);
			// With PressRelease and Blog checked this gives "PressRelease, Blog", and with none
			// checked it gives "".
			m_OutputValue = string.Join(", ", genres);
		}
	}
}
