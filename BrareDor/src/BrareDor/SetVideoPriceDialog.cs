using System;
using System.Globalization;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace BrareDor
{
	/// <summary>
	/// Price editor of AddVideoSitemapDialog: the amount and its ISO 4217 currency, given and
	/// returned as one string "amount code" ("1.99 EUR"), the form SitemapVideo writes as
	/// video:price. "No price" returns an empty string.
	/// </summary>
	public class SetVideoPriceDialog : System.Windows.Forms.Form
	{
		private string m_InputValue;
		private string m_OutputValue;
		private ES.Controls.CustomSitemapPanel customSitemapPanel;
		private Label labelPrice;
		private NumericUpDown numericUpDownPrice;
		private Label labelCurrency;
		private ComboBox comboBoxCurrency;
		private ES.Controls.FadeButton buttonNoPrice;
		private ES.Controls.FadeButton buttonOK;
		private ES.Controls.FadeButton buttonCancel;
		private System.ComponentModel.IContainer components = null;

		public SetVideoPriceDialog()
		{
			// If any step below throws, the finally block disposes the half-built form before the
			// exception leaves the constructor.
			bool failed = true;
			try
			{
				InitializeComponent();
				LangDic.ApplyLanguage(this, null);
				customSitemapPanel.TitleText = LangDic.GetText("str_SetPrice");
				BELVOVEX.Methods.Standards.InitializeISO4217ComboBox(comboBoxCurrency);
				m_InputValue = "";
				m_OutputValue = "";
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
		/// Set this before the dialog is shown, because OnLoad reads it.
		/// </summary>
		public string InputValue
		{
			set { m_InputValue = value; }
		}

		public string OutputValue
		{
			get { return m_OutputValue; }
		}

		private void InitializeComponent()
		{
			this.customSitemapPanel = new ES.Controls.CustomSitemapPanel();
			this.labelPrice = new System.Windows.Forms.Label();
			this.numericUpDownPrice = new System.Windows.Forms.NumericUpDown();
			this.labelCurrency = new System.Windows.Forms.Label();
			this.comboBoxCurrency = new System.Windows.Forms.ComboBox();
			this.buttonNoPrice = new ES.Controls.FadeButton();
			this.buttonOK = new ES.Controls.FadeButton();
			this.buttonCancel = new ES.Controls.FadeButton();
			this.customSitemapPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPrice)).BeginInit();
			this.SuspendLayout();
			// 
			// customSitemapPanel
			// 
			this.customSitemapPanel.Controls.Add(this.labelPrice);
			this.customSitemapPanel.Controls.Add(this.numericUpDownPrice);
			this.customSitemapPanel.Controls.Add(this.labelCurrency);
			this.customSitemapPanel.Controls.Add(this.comboBoxCurrency);
			this.customSitemapPanel.Controls.Add(this.buttonNoPrice);
			this.customSitemapPanel.Controls.Add(this.buttonOK);
			this.customSitemapPanel.Controls.Add(this.buttonCancel);
			this.customSitemapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customSitemapPanel.Location = new System.Drawing.Point(0, 0);
			this.customSitemapPanel.Name = "customSitemapPanel";
			this.customSitemapPanel.Size = new System.Drawing.Size(420, 150);
			this.customSitemapPanel.TabIndex = 0;
			this.customSitemapPanel.TitleText = "";
			// 
			// labelPrice
			// 
			this.labelPrice.AutoSize = true;
			this.labelPrice.Location = new System.Drawing.Point(12, 55);
			this.labelPrice.Name = "labelPrice";
			this.labelPrice.Size = new System.Drawing.Size(31, 13);
			this.labelPrice.TabIndex = 5;
			this.labelPrice.Text = "Price";
			// 
			// numericUpDownPrice
			// 
			this.numericUpDownPrice.DecimalPlaces = 2;
			this.numericUpDownPrice.Location = new System.Drawing.Point(12, 71);
			this.numericUpDownPrice.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.numericUpDownPrice.Name = "numericUpDownPrice";
			this.numericUpDownPrice.Size = new System.Drawing.Size(100, 20);
			this.numericUpDownPrice.TabIndex = 0;
			// 
			// labelCurrency
			// 
			this.labelCurrency.AutoSize = true;
			this.labelCurrency.Location = new System.Drawing.Point(124, 55);
			this.labelCurrency.Name = "labelCurrency";
			this.labelCurrency.Size = new System.Drawing.Size(49, 13);
			this.labelCurrency.TabIndex = 6;
			this.labelCurrency.Text = "Currency";
			// 
			// comboBoxCurrency
			// 
			this.comboBoxCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCurrency.Location = new System.Drawing.Point(124, 70);
			this.comboBoxCurrency.Name = "comboBoxCurrency";
			this.comboBoxCurrency.Size = new System.Drawing.Size(284, 21);
			this.comboBoxCurrency.TabIndex = 1;
			// 
			// buttonNoPrice
			// 
			this.buttonNoPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonNoPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonNoPrice.Location = new System.Drawing.Point(12, 112);
			this.buttonNoPrice.Name = "buttonNoPrice";
			this.buttonNoPrice.Size = new System.Drawing.Size(100, 23);
			this.buttonNoPrice.TabIndex = 4;
			this.buttonNoPrice.Text = "No price";
			this.buttonNoPrice.UseVisualStyleBackColor = true;
			this.buttonNoPrice.Click += new System.EventHandler(this.OnClickNoPrice);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.Location = new System.Drawing.Point(252, 112);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.OnClickOK);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.Location = new System.Drawing.Point(333, 112);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// SetVideoPriceDialog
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
			this.Name = "SetVideoPriceDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.OnLoad);
			this.customSitemapPanel.ResumeLayout(false);
			this.customSitemapPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPrice)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Shows the amount and currency of InputValue; an empty or unreadable one shows 0 and the
		/// first currency.
		/// </summary>
		private void OnLoad(object sender, EventArgs e)
		{
			// Split always returns at least one element, so parts[0] exists even for an empty
			// input. The code is read from the last part.
			string[] parts = m_InputValue.Trim().Split(' ');
			decimal amount;
			numericUpDownPrice.Value = 0;
			// Throws on an empty currency list.
			comboBoxCurrency.SelectedIndex = 0;
			// The invariant culture reads the dot that OnClickOK writes. Assigning a Value outside
			// Minimum..Maximum would throw.
			if (Decimal.TryParse(parts[0], NumberStyles.Number, CultureInfo.InvariantCulture, out amount) && amount >= 0 && amount <= numericUpDownPrice.Maximum)
				numericUpDownPrice.Value = amount;
			for (int i = 0; parts.Length > 1 && i < comboBoxCurrency.Items.Count; i++)
			{
				if (BELVOVEX.Methods.Standards.GetISO4217Value(comboBoxCurrency.Items[i].ToString()) == parts[parts.Length - 1])
				{
					comboBoxCurrency.SelectedIndex = i;
					break;
				}
			}
		}

		private void OnClickOK(object sender, EventArgs e)
		{
			// For example, 5 with EUR selected gives "5.00 EUR".
			m_OutputValue = numericUpDownPrice.Value.ToString("0.00", CultureInfo.InvariantCulture) + " "
				+ BELVOVEX.Methods.Standards.GetISO4217Value(comboBoxCurrency.Text);
			DialogResult = DialogResult.OK;
		}

		private void OnClickNoPrice(object sender, EventArgs e)
		{
			// Cancel also leaves OutputValue empty, so only DialogResult tells "no price" from a
			// cancelled dialog.
			m_OutputValue = string.Empty;
			DialogResult = DialogResult.OK;
		}
	}
}
