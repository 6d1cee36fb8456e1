/*
 * Lets the user choose countries from a checkbox list filled with ISO 3166 entries and returns
 * their codes as one space-separated string. The caller sets InputValue before the form loads.
 * OnLoad clears every check and re-checks the items whose codes appear in that input. Each check
 * change runs OnItemCheckedListView, which adds or removes the code in m_OutputValue and shows the
 * result in the read-only text box, and the caller reads it back through OutputValue.
 */
using System;
using System.Windows.Forms;

namespace BrareDor
{
    /// <summary>
    /// Summary description for SetVideoRestrictionDialog.
    /// </summary>
    public class SetVideoRestrictionDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the chosen codes, each followed by a single space, in the order their items were
        /// checked.
        /// </summary>
        private string m_OutputValue;
        private string m_InputValue;
        private ES.Controls.CustomSitemapPanel customSitemapPanel;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader columnHeader;
        private ES.Controls.FadeButton buttonOK;
        private ES.Controls.FadeButton buttonCancel;
        private System.Windows.Forms.Label labelCountryNamesAndCode;
        private System.Windows.Forms.Label labelCountry;
        private ES.Controls.CustomTextBox textBoxCountry;
        private ES.Controls.FadeButton buttonAllowAll;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public SetVideoRestrictionDialog()
        {
            // The flag is cleared only after every step succeeds, so if any step throws, the
            // finally block disposes the half-built form and the exception still propagates.
            bool failed = true;

            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();
                BELVOVEX.NET.LangDic.ApplyLanguage(this, null);

                customSitemapPanel.TitleText = BELVOVEX.NET.LangDic.GetText("str_SetRestriction");

                // Empty defaults let OnLoad split and the checked handler append or replace
                // without meeting null.
                m_InputValue = "";
                m_OutputValue = "";

                // OnLoad uses the indexes from GetISO3166ValueIndex directly as positions in
                // listView.Items, so that lookup and this list must agree.
                BELVOVEX.Methods.Standards.InitializeISO3166ListView(listView);

                failed = false;
            }
            finally
            {
                if (failed)
                    Dispose();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        #region Properties

        public string OutputValue
        {
            get
            {
                return m_OutputValue;
            }
        }
        /// <summary>
        /// OnLoad reads this value, so it must be set before the dialog is shown.
        /// </summary>
        public string InputValue
        {
            set
            {
                m_InputValue = value;
            }
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.customSitemapPanel = new ES.Controls.CustomSitemapPanel();
            this.buttonAllowAll = new ES.Controls.FadeButton();
            this.labelCountry = new System.Windows.Forms.Label();
            this.textBoxCountry = new ES.Controls.CustomTextBox();
            this.labelCountryNamesAndCode = new System.Windows.Forms.Label();
            this.buttonOK = new ES.Controls.FadeButton();
            this.buttonCancel = new ES.Controls.FadeButton();
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.customSitemapPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // customSitemapPanel
            // 
            this.customSitemapPanel.Controls.Add(this.buttonAllowAll);
            this.customSitemapPanel.Controls.Add(this.labelCountry);
            this.customSitemapPanel.Controls.Add(this.textBoxCountry);
            this.customSitemapPanel.Controls.Add(this.labelCountryNamesAndCode);
            this.customSitemapPanel.Controls.Add(this.buttonOK);
            this.customSitemapPanel.Controls.Add(this.buttonCancel);
            this.customSitemapPanel.Controls.Add(this.listView);
            this.customSitemapPanel.DescriptionText = "";
            this.customSitemapPanel.DescriptionTextColor = System.Drawing.Color.Black;
            this.customSitemapPanel.DescriptionTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.customSitemapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customSitemapPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.customSitemapPanel.GragientColor1 = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(248)), ((System.Byte)(254)));
            this.customSitemapPanel.GragientColor2 = System.Drawing.Color.FromArgb(((System.Byte)(217)), ((System.Byte)(232)), ((System.Byte)(253)));
            this.customSitemapPanel.LinePenColor = System.Drawing.Color.Black;
            this.customSitemapPanel.Location = new System.Drawing.Point(0, 0);
            this.customSitemapPanel.Name = "customSitemapPanel";
            this.customSitemapPanel.Size = new System.Drawing.Size(503, 314);
            this.customSitemapPanel.TabIndex = 0;
            this.customSitemapPanel.TitleText = "";
            this.customSitemapPanel.TitleTextColor = System.Drawing.Color.Black;
            this.customSitemapPanel.TitleTextFont = new System.Drawing.Font("Microsoft Sans Serif", 13.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            // 
            // buttonAllowAll
            // 
            this.buttonAllowAll.BackColor = System.Drawing.Color.Transparent;
            this.buttonAllowAll.ColorBase = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(209)), ((System.Byte)(239)));
            this.buttonAllowAll.ColorBaseStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(59)), ((System.Byte)(66)), ((System.Byte)(76)));
            this.buttonAllowAll.ColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(157)), ((System.Byte)(157)), ((System.Byte)(157)));
            this.buttonAllowAll.ColorDisabledStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(76)), ((System.Byte)(76)));
            this.buttonAllowAll.ColorOn = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(213)), ((System.Byte)(89)));
            this.buttonAllowAll.ColorOnStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(63)), ((System.Byte)(26)));
            this.buttonAllowAll.ColorPress = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(127)), ((System.Byte)(0)));
            this.buttonAllowAll.ColorPressStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(153)), ((System.Byte)(76)), ((System.Byte)(0)));
            this.buttonAllowAll.FadingSpeed = 15;
            this.buttonAllowAll.FlatAppearance.BorderSize = 0;
            this.buttonAllowAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAllowAll.GroupPosition = ES.Controls.FadeButton.GroupPos.no;
            this.buttonAllowAll.IsPressed = false;
            this.buttonAllowAll.KeepPress = false;
            this.buttonAllowAll.Location = new System.Drawing.Point(12, 271);
            this.buttonAllowAll.Name = "buttonAllowAll";
            this.buttonAllowAll.Radius = 6;
            this.buttonAllowAll.ShowBase = ES.Controls.FadeButton.EShowBase.AllCorner;
            this.buttonAllowAll.Size = new System.Drawing.Size(140, 23);
            this.buttonAllowAll.TabIndex = 5;
            this.buttonAllowAll.Text = "Разрешить все страны";
            this.buttonAllowAll.UseVisualStyleBackColor = true;
            this.buttonAllowAll.Click += new System.EventHandler(this.OnClickAllowAll);
            // 
            // labelCountry
            // 
            this.labelCountry.AutoSize = true;
            this.labelCountry.Location = new System.Drawing.Point(12, 55);
            this.labelCountry.Name = "labelCountry";
            this.labelCountry.Size = new System.Drawing.Size(54, 13);
            this.labelCountry.TabIndex = 4;
            this.labelCountry.Text = "Country(s)";
            // 
            // textBoxCountry
            // 
            this.textBoxCountry.ActivateCtrlA = true;
            this.textBoxCountry.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right);
            this.textBoxCountry.BackColor = System.Drawing.Color.White;
            this.textBoxCountry.FocusSelect = false;
            this.textBoxCountry.Location = new System.Drawing.Point(12, 71);
            this.textBoxCountry.Name = "textBoxCountry";
            this.textBoxCountry.ReadOnly = true;
            this.textBoxCountry.Size = new System.Drawing.Size(479, 20);
            this.textBoxCountry.TabIndex = 3;
            this.textBoxCountry.WaterText = "";
            this.textBoxCountry.WaterTextForeColor = System.Drawing.Color.Gray;
            this.textBoxCountry.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            // 
            // labelCountryNamesAndCode
            // 
            this.labelCountryNamesAndCode.AutoSize = true;
            this.labelCountryNamesAndCode.Location = new System.Drawing.Point(12, 94);
            this.labelCountryNamesAndCode.Name = "labelCountryNamesAndCode";
            this.labelCountryNamesAndCode.Size = new System.Drawing.Size(140, 13);
            this.labelCountryNamesAndCode.TabIndex = 2;
            this.labelCountryNamesAndCode.Text = "Country names and code list";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.buttonOK.BackColor = System.Drawing.Color.Transparent;
            this.buttonOK.ColorBase = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(209)), ((System.Byte)(239)));
            this.buttonOK.ColorBaseStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(59)), ((System.Byte)(66)), ((System.Byte)(76)));
            this.buttonOK.ColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(157)), ((System.Byte)(157)), ((System.Byte)(157)));
            this.buttonOK.ColorDisabledStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(76)), ((System.Byte)(76)));
            this.buttonOK.ColorOn = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(213)), ((System.Byte)(89)));
            this.buttonOK.ColorOnStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(63)), ((System.Byte)(26)));
            this.buttonOK.ColorPress = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(127)), ((System.Byte)(0)));
            this.buttonOK.ColorPressStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(153)), ((System.Byte)(76)), ((System.Byte)(0)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.FadingSpeed = 15;
            this.buttonOK.FlatAppearance.BorderSize = 0;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOK.GroupPosition = ES.Controls.FadeButton.GroupPos.no;
            this.buttonOK.IsPressed = false;
            this.buttonOK.KeepPress = false;
            this.buttonOK.Location = new System.Drawing.Point(335, 271);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Radius = 6;
            this.buttonOK.ShowBase = ES.Controls.FadeButton.EShowBase.AllCorner;
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.ColorBase = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(209)), ((System.Byte)(239)));
            this.buttonCancel.ColorBaseStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(59)), ((System.Byte)(66)), ((System.Byte)(76)));
            this.buttonCancel.ColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(157)), ((System.Byte)(157)), ((System.Byte)(157)));
            this.buttonCancel.ColorDisabledStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(76)), ((System.Byte)(76)));
            this.buttonCancel.ColorOn = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(213)), ((System.Byte)(89)));
            this.buttonCancel.ColorOnStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(63)), ((System.Byte)(26)));
            this.buttonCancel.ColorPress = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(127)), ((System.Byte)(0)));
            this.buttonCancel.ColorPressStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(153)), ((System.Byte)(76)), ((System.Byte)(0)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FadingSpeed = 15;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.GroupPosition = ES.Controls.FadeButton.GroupPos.no;
            this.buttonCancel.IsPressed = false;
            this.buttonCancel.KeepPress = false;
            this.buttonCancel.Location = new System.Drawing.Point(416, 271);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Radius = 6;
            this.buttonCancel.ShowBase = ES.Controls.FadeButton.EShowBase.AllCorner;
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // listView
            // 
            this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView.CheckBoxes = true;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                       this.columnHeader});
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView.Location = new System.Drawing.Point(12, 110);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(479, 155);
            this.listView.TabIndex = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.OnItemCheckedListView);
            // 
            // columnHeader
            // 
            this.columnHeader.Width = 450;
            // 
            // SetVideoRestrictionDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(503, 314);
            this.Controls.Add(this.customSitemapPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetVideoRestrictionDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.OnLoad);
            this.customSitemapPanel.ResumeLayout(false);
            this.customSitemapPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private void OnItemCheckedListView(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            textBoxCountry.Text = "";
            if (e.Item.Checked)
                m_OutputValue += BELVOVEX.Methods.Standards.GetISO3166Value(e.Item.Text) + " ";
            else
                m_OutputValue = m_OutputValue.Replace(BELVOVEX.Methods.Standards.GetISO3166Value(e.Item.Text) + " ", "");
            textBoxCountry.Text = m_OutputValue;
        }

        private void OnLoad(object sender, System.EventArgs e)
        {
            // Clearing the output first stops codes from an earlier showing of the dialog from
            // being carried over.
            m_OutputValue = "";
            for (int ii=0; ii<listView.Items.Count; ii++)
                listView.Items[ii].Checked = false;

            textBoxCountry.Text = string.Empty;

            // A trailing or doubled space gives empty pieces, for example "X Y " splits into "X",
            // "Y" and "", and the check below skips them.
            string[] splitStr = m_InputValue.Split(' ');
            for (int jj=0; jj<splitStr.Length; jj++)
            {
                if (!string.IsNullOrEmpty(splitStr[jj]))
                {
                    int index = BELVOVEX.Methods.Standards.GetISO3166ValueIndex(splitStr[jj]);
                    // Unknown codes return -1 and are ignored. Checking a known item fires the
                    // checked handler, which rebuilds m_OutputValue in input order.
                    if (index != -1)
                        listView.Items[index].Checked = true;
                }
            }
        }

        private void OnClickAllowAll(object sender, System.EventArgs e)
        {
            // Closes the modal dialog with OK and an empty output, whatever items are checked.
            m_OutputValue = string.Empty;
            DialogResult = DialogResult.OK;
        }
    }
}
