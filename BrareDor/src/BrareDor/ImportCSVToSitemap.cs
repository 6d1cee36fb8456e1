namespace BrareDor
{
	using System;
	using System.IO;
	using System.Windows.Forms;
	using BELVOVEX.NET;

	/// <summary>
	/// Project > Import > CSV: adds one item per row of a CSV file (URL, last-modified, change
	/// frequency, priority; the last three as written in a sitemap and each optional) to
	/// SiteMap.This with the project's defaults. Rows that aren't URLs are skipped and counted.
	/// </summary>
	public partial class ImportCSVToSitemap : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox textBoxCsv;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button buttonBrowse;
		private System.Windows.Forms.Button buttonImportCsv;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.OpenFileDialog openFileDialogCsv;

		// The columns after the URL, converted as the sitemap's own tags are.
		private static TagValueSeter[] setters = { new LastModValueSeter(), new FrequencyValueSeter(), new PriorityValueSeter() };

		public ImportCSVToSitemap()
		{
			InitializeComponent();
			LanguageChanged();
		}

		public void LanguageChanged()
		{
			Text = LangDic.GetText("title_import_csv");
			groupBox1.Text = LangDic.GetText("grp_box_input_csv");
			buttonImportCsv.Text = LangDic.GetText("button_import");
			buttonCancel.Text = LangDic.GetText("button_cancel");
			openFileDialogCsv.Filter = LangDic.GetText("str_CsvFile") + "|*.csv";
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportCSVToSitemap));
			this.textBoxCsv = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.buttonImportCsv = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.openFileDialogCsv = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// textBoxCsv
			// 
			this.textBoxCsv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxCsv.Location = new System.Drawing.Point(16, 32);
			this.textBoxCsv.Name = "textBoxCsv";
			this.textBoxCsv.Size = new System.Drawing.Size(360, 20);
			this.textBoxCsv.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(408, 56);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Input CSV file";
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonBrowse.Location = new System.Drawing.Point(380, 31);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(28, 22);
			this.buttonBrowse.TabIndex = 1;
			this.buttonBrowse.Text = "...";
			this.buttonBrowse.Click += new System.EventHandler(this.onBrowseClick);
			// 
			// buttonImportCsv
			// 
			this.buttonImportCsv.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonImportCsv.Location = new System.Drawing.Point(224, 72);
			this.buttonImportCsv.Name = "buttonImportCsv";
			this.buttonImportCsv.Size = new System.Drawing.Size(88, 24);
			this.buttonImportCsv.TabIndex = 2;
			this.buttonImportCsv.Text = "Import";
			this.buttonImportCsv.Click += new System.EventHandler(this.onImportClick);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(320, 72);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 24);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			// 
			// ImportCSVToSitemap
			// 
			this.AcceptButton = this.buttonImportCsv;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(426, 104);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonImportCsv);
			this.Controls.Add(this.buttonBrowse);
			this.Controls.Add(this.textBoxCsv);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportCSVToSitemap";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Import CSV";
			this.ResumeLayout(false);

		}
		#endregion

		private void onBrowseClick(object sender, System.EventArgs e)
		{
			if(openFileDialogCsv.ShowDialog() == DialogResult.OK)
				textBoxCsv.Text = openFileDialogCsv.FileName;
		}

		private void onImportClick(object sender, System.EventArgs e)
		{
			int skipped = 0;
			string[] lines = null;
			try
			{
				// An empty or unreadable path lands in the catch below. Its message is shown and
				// the dialog stays open.
				lines = File.ReadAllLines(textBoxCsv.Text);
			}
			catch(Exception exp)
			{
				MsgBox.Show(exp.Message, "BrareDor", 0, 1);
				return;
			}
			for(int i = 0; i < lines.Length; i++)
			{
				// Excel writes ';' where the decimal separator is ','.
				string[] values = lines[i].Split(lines[i].IndexOf(';') >= 0 ? ';' : ',');
				for(int j = 0; j < values.Length; j++)
					values[j] = values[j].Trim().Trim('"');
				Uri uri;
				// StartsWith("http") accepts both the http and https schemes.
				if(!Uri.TryCreate(values[0], UriKind.Absolute, out uri) || !uri.Scheme.StartsWith(Uri.UriSchemeHttp))
				{
					// The first row may be the columns' header, and an empty line is no row.
					if(i > 0 && values[0].Length > 0)
						skipped++;
					continue;
				}
				// When AddToSitemap returns null, the row's other columns are ignored.
				SiteMapItem item = ImportHTMLSitemap.AddToSitemap(values[0]);
				// Columns after the fourth are ignored, and a row with fewer columns keeps the
				// project defaults for the rest.
				for(int j = 1; item != null && j < values.Length && j <= setters.Length; j++)
					setters[j - 1].SetValue(item, values[j]);
			}
			// Rows go into SiteMap.This and not into the virtual view, so the view's size is
			// updated once after all rows are read.
			SiteMap.ListView.VirtualListSize = SiteMap.This.ItemCount;
			if(skipped > 0)
				MsgBox.Show(String.Format(LangDic.GetText("str_CsvRowsSkipped"), skipped), "BrareDor", 0, 1);
			// The result is OK even when some rows were skipped.
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
