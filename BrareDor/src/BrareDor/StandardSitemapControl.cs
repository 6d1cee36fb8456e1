/*
 * A Windows Forms control for editing one sitemap entry: a required URL plus an optional
 * last-modified time, change frequency and priority. Each optional value is paired with a
 * checkbox. Its property returns a sentinel (null or -1) while the box is unchecked, and assigning
 * that sentinel clears the box. The constructor builds the child controls, fills the frequency
 * list with localized names in a fixed order and localizes the control. On load, the date picker
 * takes its format from SiteMap.This, and every URL change is copied there too.
 */
using System;
using System.Windows.Forms;

namespace BrareDor
{
    public class StandardSitemapControl : UserControl
    {
        #region Private
        /// <summary>
        /// Static, so one flag is shared by every instance of this control and its subclasses, read
        /// and written through IsEdit.
        /// </summary>
        protected static bool m_IsEdit = false;
        protected string m_EditURL = null;

        private System.Windows.Forms.GroupBox groupBoxRequiredFields;
        private System.Windows.Forms.Label labelURL;
        private System.Windows.Forms.GroupBox groupBoxOptionalAttributes;
        private System.Windows.Forms.CheckBox checkBoxUseLastModified;
        private System.Windows.Forms.Label labelPriority;
        private System.Windows.Forms.Label labeFrequency;
        private System.Windows.Forms.ComboBox comboBoxFrequency;
        private System.Windows.Forms.Label labelLastModified;
        private System.Windows.Forms.DateTimePicker dateTimePickerLastModified;
        private System.Windows.Forms.CheckBox checkBoxUsePriority;
        private System.Windows.Forms.CheckBox checkBoxUseFrequency;
        private System.Windows.Forms.NumericUpDown numericUpDownPriority;
        private ES.Controls.GradientToolTip toolTipInfo;
        private ES.Controls.CustomTextBox textBoxURL;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Public
        public static bool IsEdit
        {
            get { return m_IsEdit; }
            set { m_IsEdit = value; }
        }

        public ES.Controls.CustomTextBox URLControl
        {
            get { return textBoxURL; }
        }

        /// <summary>
        /// Returns a boxed DateTime while the checkbox is ticked, otherwise null. The setter
        /// unchecks on null and leaves the picker's date as it was. Any other value must be a
        /// DateTime or the cast throws.
        /// </summary>
        public ValueType LastModified
        {
            get
            {
                if (checkBoxUseLastModified.Checked)
                {
                    return dateTimePickerLastModified.Value;
                }

                return null;
            }

            set
            {
                if (value == null)
                {
                    checkBoxUseLastModified.Checked = false;
                }
                else
                {
                    checkBoxUseLastModified.Checked = true;
                    dateTimePickerLastModified.Value = ((DateTime)value);
                }
            }
        }

        public string EditURL
        {
            get { return m_EditURL; }
            set { m_EditURL = value; }
        }

        public string URL
        {
            get { return textBoxURL.Text; }
            set { textBoxURL.Text = value; }
        }

        /// <summary>
        /// The value is the combo box index in the order the constructor adds items, so 0 is
        /// "_always" and 6 is "_never"; -1 means unused. Assigning -1 unchecks the box and resets
        /// the selection to index 4. Any other value below -1 or above 6 makes SelectedIndex throw.
        /// </summary>
        public int Frequency
        {
            get
            {
                if (checkBoxUseFrequency.Checked)
                {
                    return comboBoxFrequency.SelectedIndex;
                }

                return -1;
            }

            set
            {
                if (value == -1)
                {
                    checkBoxUseFrequency.Checked = false;
                    comboBoxFrequency.SelectedIndex = 4;
                }
                else
                {
                    checkBoxUseFrequency.Checked = true;
                    comboBoxFrequency.SelectedIndex = value;
                }
            }
        }

        /// <summary>
        /// -1 means unused; assigning it resets the spinner to 0.5 and unchecks the box. Other
        /// values must lie within the spinner's range of 0 to 1 (Maximum is set to 1 in
        /// InitializeComponent), or NumericUpDown throws. For example, 0.8f is stored as 0.8m.
        /// </summary>
        public float Priority
        {
            get
            {
                if (checkBoxUsePriority.Checked)
                {
                    return Convert.ToSingle(numericUpDownPriority.Value);
                }

                return -1;
            }

            set
            {
                if (value == -1)
                {
                    decimal defValue = Convert.ToDecimal(0.5);
                    numericUpDownPriority.Value = defValue;

                    checkBoxUsePriority.Checked = false;
                }
                else
                {
                    checkBoxUsePriority.Checked = true;

                    decimal priority = Convert.ToDecimal(value);
                    numericUpDownPriority.Value = priority;
                }
            }
        }
        #endregion

        #region Constructor, Dispose
        public StandardSitemapControl()
        {
            this.InitializeComponent();

            // The position of each key here fixes the integer that Frequency reads and writes.
            string[] items = new string[] { "_always", "_hourly", "_daily", "_weekly", "_monthly", "_yearly", "_never" };

            for (int i = 0; i < items.Length; i++)
            {
                this.comboBoxFrequency.Items.Add(BELVOVEX.NET.LangDic.GetText(items[i]));
            }
            
            BELVOVEX.NET.LangDic.ApplyLanguage(this, this.toolTipInfo);
            toolTipInfo.ToolTipTitle = BELVOVEX.NET.LangDic.GetText("str_Info");
        }

        /// <summary>
        /// The try/finally makes base.Dispose run even if disposing the designer components throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.groupBoxRequiredFields = new System.Windows.Forms.GroupBox();
            this.textBoxURL = new ES.Controls.CustomTextBox();
            this.labelURL = new System.Windows.Forms.Label();
            this.groupBoxOptionalAttributes = new System.Windows.Forms.GroupBox();
            this.checkBoxUsePriority = new System.Windows.Forms.CheckBox();
            this.checkBoxUseFrequency = new System.Windows.Forms.CheckBox();
            this.numericUpDownPriority = new System.Windows.Forms.NumericUpDown();
            this.checkBoxUseLastModified = new System.Windows.Forms.CheckBox();
            this.labelPriority = new System.Windows.Forms.Label();
            this.labeFrequency = new System.Windows.Forms.Label();
            this.comboBoxFrequency = new System.Windows.Forms.ComboBox();
            this.labelLastModified = new System.Windows.Forms.Label();
            this.dateTimePickerLastModified = new System.Windows.Forms.DateTimePicker();
            this.toolTipInfo = new ES.Controls.GradientToolTip();
            this.groupBoxRequiredFields.SuspendLayout();
            this.groupBoxOptionalAttributes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPriority)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxRequiredFields
            // 
            this.groupBoxRequiredFields.Controls.Add(this.textBoxURL);
            this.groupBoxRequiredFields.Controls.Add(this.labelURL);
            this.groupBoxRequiredFields.Location = new System.Drawing.Point(3, 3);
            this.groupBoxRequiredFields.Name = "groupBoxRequiredFields";
            this.groupBoxRequiredFields.Size = new System.Drawing.Size(514, 50);
            this.groupBoxRequiredFields.TabIndex = 0;
            this.groupBoxRequiredFields.TabStop = false;
            this.groupBoxRequiredFields.Text = "Обязательные поля";
            // 
            // textBoxURL
            // 
            this.textBoxURL.ActivateCtrlA = true;
            this.textBoxURL.FocusSelect = false;
            this.textBoxURL.Location = new System.Drawing.Point(48, 19);
            this.textBoxURL.MaxLength = 2048;
            this.textBoxURL.Name = "textBoxURL";
            this.textBoxURL.Size = new System.Drawing.Size(460, 20);
            this.textBoxURL.TabIndex = 6;
            this.textBoxURL.WaterText = "http://www.example_url.com";
            this.textBoxURL.WaterTextForeColor = System.Drawing.Color.Gray;
            this.textBoxURL.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBoxURL.TextChanged += new System.EventHandler(this.OnTextChangedUrl);
            // 
            // labelURL
            // 
            this.labelURL.AutoSize = true;
            this.labelURL.Location = new System.Drawing.Point(13, 22);
            this.labelURL.Name = "labelURL";
            this.labelURL.Size = new System.Drawing.Size(29, 13);
            this.labelURL.TabIndex = 1;
            this.labelURL.Text = "URL";
            // 
            // groupBoxOptionalAttributes
            // 
            this.groupBoxOptionalAttributes.Controls.Add(this.checkBoxUsePriority);
            this.groupBoxOptionalAttributes.Controls.Add(this.checkBoxUseFrequency);
            this.groupBoxOptionalAttributes.Controls.Add(this.numericUpDownPriority);
            this.groupBoxOptionalAttributes.Controls.Add(this.checkBoxUseLastModified);
            this.groupBoxOptionalAttributes.Controls.Add(this.labelPriority);
            this.groupBoxOptionalAttributes.Controls.Add(this.labeFrequency);
            this.groupBoxOptionalAttributes.Controls.Add(this.comboBoxFrequency);
            this.groupBoxOptionalAttributes.Controls.Add(this.labelLastModified);
            this.groupBoxOptionalAttributes.Controls.Add(this.dateTimePickerLastModified);
            this.groupBoxOptionalAttributes.Location = new System.Drawing.Point(3, 59);
            this.groupBoxOptionalAttributes.Name = "groupBoxOptionalAttributes";
            this.groupBoxOptionalAttributes.Size = new System.Drawing.Size(514, 173);
            this.groupBoxOptionalAttributes.TabIndex = 1;
            this.groupBoxOptionalAttributes.TabStop = false;
            this.groupBoxOptionalAttributes.Text = "Необязательные атрибуты";
            // 
            // checkBoxUsePriority
            // 
            this.checkBoxUsePriority.AutoSize = true;
            this.checkBoxUsePriority.Checked = true;
            this.checkBoxUsePriority.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUsePriority.Location = new System.Drawing.Point(209, 143);
            this.checkBoxUsePriority.Name = "checkBoxUsePriority";
            this.checkBoxUsePriority.Size = new System.Drawing.Size(154, 17);
            this.checkBoxUsePriority.TabIndex = 5;
            this.checkBoxUsePriority.Text = "Использовать приоритет";
            this.checkBoxUsePriority.UseVisualStyleBackColor = true;
            this.checkBoxUsePriority.CheckedChanged += new System.EventHandler(this.OnCheckedChangedPriority);
            // 
            // checkBoxUseFrequency
            // 
            this.checkBoxUseFrequency.AutoSize = true;
            this.checkBoxUseFrequency.Checked = true;
            this.checkBoxUseFrequency.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUseFrequency.Location = new System.Drawing.Point(209, 94);
            this.checkBoxUseFrequency.Name = "checkBoxUseFrequency";
            this.checkBoxUseFrequency.Size = new System.Drawing.Size(203, 17);
            this.checkBoxUseFrequency.TabIndex = 3;
            this.checkBoxUseFrequency.Text = "Использовать частоту обновления";
            this.checkBoxUseFrequency.UseVisualStyleBackColor = true;
            this.checkBoxUseFrequency.CheckedChanged += new System.EventHandler(this.OnCheckedChangedFrequency);
            // 
            // numericUpDownPriority
            // 
            this.numericUpDownPriority.DecimalPlaces = 2;
            this.numericUpDownPriority.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownPriority.Location = new System.Drawing.Point(209, 117);
            this.numericUpDownPriority.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPriority.Name = "numericUpDownPriority";
            this.numericUpDownPriority.Size = new System.Drawing.Size(224, 20);
            this.numericUpDownPriority.TabIndex = 4;
            // 
            // checkBoxUseLastModified
            // 
            this.checkBoxUseLastModified.AutoSize = true;
            this.checkBoxUseLastModified.Checked = true;
            this.checkBoxUseLastModified.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUseLastModified.Location = new System.Drawing.Point(209, 44);
            this.checkBoxUseLastModified.Name = "checkBoxUseLastModified";
            this.checkBoxUseLastModified.Size = new System.Drawing.Size(197, 17);
            this.checkBoxUseLastModified.TabIndex = 1;
            this.checkBoxUseLastModified.Text = "Использовать время обновления";
            this.checkBoxUseLastModified.UseVisualStyleBackColor = true;
            this.checkBoxUseLastModified.CheckedChanged += new System.EventHandler(this.OnCheckedChangedLastModified);
            // 
            // labelPriority
            // 
            this.labelPriority.Location = new System.Drawing.Point(81, 116);
            this.labelPriority.Name = "labelPriority";
            this.labelPriority.Size = new System.Drawing.Size(122, 18);
            this.labelPriority.TabIndex = 3;
            this.labelPriority.Text = "Приоритет";
            this.labelPriority.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labeFrequency
            // 
            this.labeFrequency.Location = new System.Drawing.Point(81, 67);
            this.labeFrequency.Name = "labeFrequency";
            this.labeFrequency.Size = new System.Drawing.Size(122, 18);
            this.labeFrequency.TabIndex = 3;
            this.labeFrequency.Text = "Частота обновления";
            this.labeFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxFrequency
            // 
            this.comboBoxFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFrequency.FormattingEnabled = true;
            this.comboBoxFrequency.Location = new System.Drawing.Point(209, 67);
            this.comboBoxFrequency.Name = "comboBoxFrequency";
            this.comboBoxFrequency.Size = new System.Drawing.Size(224, 21);
            this.comboBoxFrequency.TabIndex = 2;
            // 
            // labelLastModified
            // 
            this.labelLastModified.Location = new System.Drawing.Point(81, 20);
            this.labelLastModified.Name = "labelLastModified";
            this.labelLastModified.Size = new System.Drawing.Size(122, 16);
            this.labelLastModified.TabIndex = 1;
            this.labelLastModified.Text = "Последнее изменение";
            this.labelLastModified.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateTimePickerLastModified
            // 
            this.dateTimePickerLastModified.CustomFormat = "";
            this.dateTimePickerLastModified.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerLastModified.Location = new System.Drawing.Point(209, 18);
            this.dateTimePickerLastModified.Name = "dateTimePickerLastModified";
            this.dateTimePickerLastModified.Size = new System.Drawing.Size(224, 20);
            this.dateTimePickerLastModified.TabIndex = 0;
            // 
            // toolTipInfo
            // 
            this.toolTipInfo.BackColor = System.Drawing.Color.Transparent;
            this.toolTipInfo.BordersColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.toolTipInfo.DownColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(253)))));
            this.toolTipInfo.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.toolTipInfo.OwnerDraw = true;
            this.toolTipInfo.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipInfo.UperColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(248)))), ((int)(((byte)(254)))));
            // 
            // StandardSitemapControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxOptionalAttributes);
            this.Controls.Add(this.groupBoxRequiredFields);
            this.Name = "StandardSitemapControl";
            this.Size = new System.Drawing.Size(520, 258);
            this.Load += new System.EventHandler(this.OnLoad);
            this.groupBoxRequiredFields.ResumeLayout(false);
            this.groupBoxRequiredFields.PerformLayout();
            this.groupBoxOptionalAttributes.ResumeLayout(false);
            this.groupBoxOptionalAttributes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPriority)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Events
        /// <summary>
        /// Checked setters such as LastModified = null also raise CheckedChanged, so programmatic
        /// changes disable or enable the matching editor the same way a click does.
        /// </summary>
        private void OnCheckedChangedLastModified(object sender, EventArgs e)
        {
            dateTimePickerLastModified.Enabled = checkBoxUseLastModified.Checked;
        }

        private void OnCheckedChangedFrequency(object sender, EventArgs e)
        {
            comboBoxFrequency.Enabled = checkBoxUseFrequency.Checked;
        }

        private void OnCheckedChangedPriority(object sender, EventArgs e)
        {
            numericUpDownPriority.Enabled = checkBoxUsePriority.Checked;
        }

        /// <summary>
        /// Until Load runs, the picker keeps the empty CustomFormat set in InitializeComponent.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            this.dateTimePickerLastModified.CustomFormat = SiteMap.This.DateTimeFullFormat;
        }

        /// <summary>
        /// Fires on every edit, including assignments through the URL property, so
        /// SiteMap.This.MainTextBoxUrl always mirrors the box's current text.
        /// </summary>
        private void OnTextChangedUrl(object sender, EventArgs e)
        {
            SiteMap.This.MainTextBoxUrl = this.textBoxURL.Text;
        }
        #endregion
    }
}
