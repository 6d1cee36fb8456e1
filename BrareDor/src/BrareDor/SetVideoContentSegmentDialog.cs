/*
 * Edits a list of URL and duration pairs kept as one string of the form "url (duration)" joined by
 * commas. The caller sets InputValue before the form loads, and OnLoad splits that string into
 * rows of the list view. The user adds rows while the URL box validates, or removes the selected
 * row. OK joins the rows back into OutputValue and closes with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BELVOVEX.NET;


namespace BrareDor
{
    /// <summary>
    /// Summary description for SetVideoContentSegmentDialog.
    /// </summary>
    public class SetVideoContentSegmentDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Read only in OnLoad, so it must be set before the form is shown.
        /// </summary>
        private string m_InputValue;
        /// <summary>
        /// Assigned only in OnClickOK, so it stays null if the dialog is cancelled before OK is
        /// ever clicked.
        /// </summary>
        private string m_OutputValue;
        private ES.Controls.CustomSitemapPanel customSitemapPanel;
        private ES.Controls.CustomTextBox textBox;
        private System.Windows.Forms.NumericUpDown numericUpDown;
        private System.Windows.Forms.Label labelURL;
        private System.Windows.Forms.ListView listView;
        private ES.Controls.FadeButton buttonOK;
        private ES.Controls.FadeButton buttonCancel;
        private ES.Controls.FadeButton buttonRemove;
        private ES.Controls.FadeButton buttonAdd;
        private System.Windows.Forms.Label labelDuration;
        private System.Windows.Forms.ColumnHeader columnURL;
        private System.Windows.Forms.ColumnHeader columnDuration;
        private ES.Controls.GradientToolTip toolTip;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructor
        /// </summary>
        public SetVideoContentSegmentDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The label and column texts are set after ApplyLanguage, so these values replace
            // anything it applied to them.
            LangDic.ApplyLanguage(this, null);
            this.labelDuration.Text = LangDic.GetText("column_Duration");
            this.columnDuration.Text = LangDic.GetText("column_Duration");
            this.toolTip.ToolTipTitle = LangDic.GetText("str_Info");
            this.columnURL.Text = "URL";
            this.customSitemapPanel.TitleText = LangDic.GetText("str_SetVideoContentSegmentLoc");
        }

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        public string InputValue
        {
            set { this.m_InputValue = value; }
        }
        public string OutputValue
        {
            get { return this.m_OutputValue; }
        }

        private void InitializeComponent()
        {
            this.customSitemapPanel = new ES.Controls.CustomSitemapPanel();
            this.labelDuration = new System.Windows.Forms.Label();
            this.listView = new System.Windows.Forms.ListView();
            this.columnURL = new System.Windows.Forms.ColumnHeader();
            this.columnDuration = new System.Windows.Forms.ColumnHeader();
            this.buttonRemove = new ES.Controls.FadeButton();
            this.buttonOK = new ES.Controls.FadeButton();
            this.buttonAdd = new ES.Controls.FadeButton();
            this.buttonCancel = new ES.Controls.FadeButton();
            this.numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.labelURL = new System.Windows.Forms.Label();
            this.textBox = new ES.Controls.CustomTextBox();
            this.toolTip = new ES.Controls.GradientToolTip();
            this.customSitemapPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // customSitemapPanel
            // 
            this.customSitemapPanel.Controls.Add(this.labelDuration);
            this.customSitemapPanel.Controls.Add(this.listView);
            this.customSitemapPanel.Controls.Add(this.buttonRemove);
            this.customSitemapPanel.Controls.Add(this.buttonOK);
            this.customSitemapPanel.Controls.Add(this.buttonAdd);
            this.customSitemapPanel.Controls.Add(this.buttonCancel);
            this.customSitemapPanel.Controls.Add(this.numericUpDown);
            this.customSitemapPanel.Controls.Add(this.labelURL);
            this.customSitemapPanel.Controls.Add(this.textBox);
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
            this.customSitemapPanel.Size = new System.Drawing.Size(503, 230);
            this.customSitemapPanel.TabIndex = 0;
            this.customSitemapPanel.TitleText = "";
            this.customSitemapPanel.TitleTextColor = System.Drawing.Color.Black;
            this.customSitemapPanel.TitleTextFont = new System.Drawing.Font("Microsoft Sans Serif", 13.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            // 
            // labelDuration
            // 
            this.labelDuration.AutoSize = true;
            this.labelDuration.Location = new System.Drawing.Point(311, 55);
            this.labelDuration.Name = "labelDuration";
            this.labelDuration.Size = new System.Drawing.Size(47, 13);
            this.labelDuration.TabIndex = 5;
            this.labelDuration.Text = "Duration";
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnURL,
            this.columnDuration});
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView.Location = new System.Drawing.Point(12, 97);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(479, 85);
            this.listView.TabIndex = 3;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            // 
            // columnURL
            // 
            this.columnURL.Width = 350;
            // 
            // columnDuration
            // 
            this.columnDuration.Width = 100;
            // 
            // buttonRemove
            // 
            this.buttonRemove.BackColor = System.Drawing.Color.Transparent;
            this.buttonRemove.ColorBase = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(209)), ((System.Byte)(239)));
            this.buttonRemove.ColorBaseStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(59)), ((System.Byte)(66)), ((System.Byte)(76)));
            this.buttonRemove.ColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(157)), ((System.Byte)(157)), ((System.Byte)(157)));
            this.buttonRemove.ColorDisabledStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(76)), ((System.Byte)(76)));
            this.buttonRemove.ColorOn = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(213)), ((System.Byte)(89)));
            this.buttonRemove.ColorOnStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(63)), ((System.Byte)(26)));
            this.buttonRemove.ColorPress = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(127)), ((System.Byte)(0)));
            this.buttonRemove.ColorPressStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(153)), ((System.Byte)(76)), ((System.Byte)(0)));
            this.buttonRemove.Enabled = false;
            this.buttonRemove.FadingSpeed = 15;
            this.buttonRemove.FlatAppearance.BorderSize = 0;
            this.buttonRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRemove.GroupPosition = ES.Controls.FadeButton.GroupPos.Left;
            this.buttonRemove.IsPressed = false;
            this.buttonRemove.KeepPress = false;
            this.buttonRemove.Location = new System.Drawing.Point(12, 188);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Radius = 6;
            this.buttonRemove.ShowBase = ES.Controls.FadeButton.EShowBase.BaseStroke;
            this.buttonRemove.Size = new System.Drawing.Size(75, 23);
            this.buttonRemove.TabIndex = 6;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.OnClickRemove);
            // 
            // buttonOK
            // 
            this.buttonOK.BackColor = System.Drawing.Color.Transparent;
            this.buttonOK.ColorBase = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(209)), ((System.Byte)(239)));
            this.buttonOK.ColorBaseStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(59)), ((System.Byte)(66)), ((System.Byte)(76)));
            this.buttonOK.ColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(157)), ((System.Byte)(157)), ((System.Byte)(157)));
            this.buttonOK.ColorDisabledStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(76)), ((System.Byte)(76)));
            this.buttonOK.ColorOn = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(213)), ((System.Byte)(89)));
            this.buttonOK.ColorOnStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(63)), ((System.Byte)(26)));
            this.buttonOK.ColorPress = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(127)), ((System.Byte)(0)));
            this.buttonOK.ColorPressStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(153)), ((System.Byte)(76)), ((System.Byte)(0)));
            this.buttonOK.FadingSpeed = 15;
            this.buttonOK.FlatAppearance.BorderSize = 0;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOK.GroupPosition = ES.Controls.FadeButton.GroupPos.Left;
            this.buttonOK.IsPressed = false;
            this.buttonOK.KeepPress = false;
            this.buttonOK.Location = new System.Drawing.Point(335, 188);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Radius = 6;
            this.buttonOK.ShowBase = ES.Controls.FadeButton.EShowBase.BaseStroke;
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnClickOK);
            // 
            // buttonAdd
            // 
            this.buttonAdd.BackColor = System.Drawing.Color.Transparent;
            this.buttonAdd.ColorBase = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(209)), ((System.Byte)(239)));
            this.buttonAdd.ColorBaseStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(59)), ((System.Byte)(66)), ((System.Byte)(76)));
            this.buttonAdd.ColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(157)), ((System.Byte)(157)), ((System.Byte)(157)));
            this.buttonAdd.ColorDisabledStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(76)), ((System.Byte)(76)));
            this.buttonAdd.ColorOn = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(213)), ((System.Byte)(89)));
            this.buttonAdd.ColorOnStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(63)), ((System.Byte)(26)));
            this.buttonAdd.ColorPress = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(127)), ((System.Byte)(0)));
            this.buttonAdd.ColorPressStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(153)), ((System.Byte)(76)), ((System.Byte)(0)));
            this.buttonAdd.Enabled = false;
            this.buttonAdd.FadingSpeed = 15;
            this.buttonAdd.FlatAppearance.BorderSize = 0;
            this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAdd.GroupPosition = ES.Controls.FadeButton.GroupPos.Left;
            this.buttonAdd.IsPressed = false;
            this.buttonAdd.KeepPress = false;
            this.buttonAdd.Location = new System.Drawing.Point(416, 70);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Radius = 6;
            this.buttonAdd.ShowBase = ES.Controls.FadeButton.EShowBase.BaseStroke;
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 2;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.OnClickAdd);
            // 
            // buttonCancel
            // 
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
            this.buttonCancel.GroupPosition = ES.Controls.FadeButton.GroupPos.Left;
            this.buttonCancel.IsPressed = false;
            this.buttonCancel.KeepPress = false;
            this.buttonCancel.Location = new System.Drawing.Point(416, 188);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Radius = 6;
            this.buttonCancel.ShowBase = ES.Controls.FadeButton.EShowBase.BaseStroke;
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // numericUpDown
            // 
            this.numericUpDown.Enabled = false;
            this.numericUpDown.Location = new System.Drawing.Point(311, 71);
            this.numericUpDown.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(99, 20);
            this.numericUpDown.TabIndex = 1;
            // 
            // labelURL
            // 
            this.labelURL.AutoSize = true;
            this.labelURL.Location = new System.Drawing.Point(12, 55);
            this.labelURL.Name = "labelURL";
            this.labelURL.Size = new System.Drawing.Size(29, 13);
            this.labelURL.TabIndex = 1;
            this.labelURL.Text = "URL";
            // 
            // textBox
            // 
            this.textBox.ActivateCtrlA = true;
            this.textBox.FocusSelect = false;
            this.textBox.Location = new System.Drawing.Point(12, 71);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(293, 20);
            this.textBox.TabIndex = 0;
            this.textBox.WaterText = "http://www.example.com/url1";
            this.textBox.WaterTextForeColor = System.Drawing.Color.Gray;
            this.textBox.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.textBox.TextChanged += new System.EventHandler(this.OnTextChangedUrl);
            // 
            // toolTip
            // 
            this.toolTip.BackColor = System.Drawing.Color.Transparent;
            this.toolTip.BordersColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.toolTip.DownColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(228)), ((System.Byte)(253)));
            this.toolTip.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.toolTip.OwnerDraw = true;
            this.toolTip.UperColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(248)), ((System.Byte)(254)));
            // 
            // SetVideoContentSegmentDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(503, 230);
            this.Controls.Add(this.customSitemapPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetVideoContentSegmentDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.OnLoad);
            this.customSitemapPanel.ResumeLayout(false);
            this.customSitemapPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The Add button and the duration box are usable only while the text box holds a URL that
        /// ValidateUrl accepts.
        /// </summary>
        private void OnTextChangedUrl(object sender, EventArgs e)
        {
            bool success = this.textBox.ValidateUrl();
            this.buttonAdd.Enabled = success;
            this.numericUpDown.Enabled = success;
        }
        private void OnClickAdd(object sender, EventArgs e)
        {
            // Checks for a duplicate by exact, case-sensitive comparison of the URL text alone, so
            // the same URL with another duration is still rejected.
            for (int i = 0; i < this.listView.Items.Count; i++)
            {
                if (this.listView.Items[i].Text == this.textBox.Text)
                {
                    toolTip.Show(LangDic.GetText("str_ImageUrlExist"), this.listView,4000);
                    return;
                }
            }

            decimal duration = this.numericUpDown.Value;
            // The URL becomes the row text and the duration goes in the second column, the one
            // OnClickOK reads back through SubItems[1].
            this.listView.Items.Add(this.textBox.Text).SubItems.Add(duration.ToString());
            this.textBox.Text = string.Empty;
            duration = 0;
            this.numericUpDown.Value = duration;
        }
        private void OnClickOK(object sender, EventArgs e)
        {
            this.m_OutputValue = string.Empty;
            for (int i = 0; i < this.listView.Items.Count; i++)
            {
                this.m_OutputValue += string.Format("{0} ({1})", this.listView.Items[i].Text, this.listView.Items[i].SubItems[1].Text) + ",";
            }
            if (!string.IsNullOrEmpty(this.m_OutputValue))
            {
                // Drops the trailing comma; an empty list leaves the output as an empty string.
                this.m_OutputValue = this.m_OutputValue.Remove(this.m_OutputValue.Length - 1);
            }
            DialogResult = DialogResult.OK;
        }
        private void OnLoad(object sender, EventArgs e)
        {
            string value;
            string[] values = null;
            string url = null;
            string duration = null;


            this.listView.Items.Clear();

            // Url (Duration) 
            if (!string.IsNullOrEmpty(this.m_InputValue))
            {
                // Splits only on commas that follow ")", so commas inside a URL are kept, and a
                // run of commas counts as one separator. For example, "a (5),b (10)" gives "a (5)"
                // and "b (10)".
                values = Regex.Split(this.m_InputValue, "(?<=\\)),+");
                for (int i = 0; i < values.Length; i++)
                {
                    value = values[i];
                    if (!string.IsNullOrEmpty(value))
                    {
                        // The URL is everything before the first "(", without the space that
                        // OnClickOK writes before the bracket.
                        url = value.Substring(0, value.IndexOf("(")).TrimEnd();
                        // Takes the text between the first "(" and the final character, which is
                        // taken to be ")". For "a (5)", "(" is at index 2, so Substring(3, 5 - 2 -
                        // 2) gives "5".
                        duration = value.Substring(value.IndexOf("(") + 1, value.Length - value.IndexOf("(") - 2);
                        this.listView.Items.Add(url).SubItems.Add(duration);
                    }
                }
            }
           
        }
        private void OnClickRemove(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row can be selected.
            if (this.listView.SelectedItems.Count > 0)
            {
                this.listView.SelectedItems[0].Remove();
            }
        }
        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            this.buttonRemove.Enabled = (this.listView.SelectedItems.Count > 0);
        }
    }
}
