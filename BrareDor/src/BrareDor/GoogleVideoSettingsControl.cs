using System;
using System.Drawing;
using System.Windows.Forms;
using ES.Controls;
using BELVOVEX.NET;

namespace BrareDor
{
	/// <summary>
	/// Project-wide video defaults (SitemapVideo's settings). An optional value whose check box is
	/// off reads as unset: -1 for a number or a yes/no choice, null for a date. The yes/no choices
	/// are combo indices, 0 yes and 1 no, as the video items store them.
	/// </summary>
	public class GoogleVideoSettingsControl : UserControl
	{
		private TabControl tabControl;
		private TabPage tabPageRequiredFields;
		private TabPage tabPageOptionalAttributes;
		private TabPage tabPageOtherAttributes;
		private Label labelPlayerLoc;
		private CustomTextBox textBoxPlayerLoc;
		private Label labelAllowEmbed;
		private ComboBox comboBoxAllowEmbed;
		private Label labelThumbnailLoc;
		private CustomTextBox textBoxThumbnailLoc;
		private Label labelTitle;
		private CustomTextBox textBoxTitle;
		private Label labelDescription;
		private CustomTextBox textBoxDescription;
		private CheckBox checkBoxRating;
		private NumericUpDown numericUpDownRating;
		private CheckBox checkBoxViewCount;
		private NumericUpDown numericUpDownViewCount;
		private CheckBox checkBoxDuration;
		private NumericUpDown numericUpDownDuration;
		private CheckBox checkBoxPublicationDate;
		private DateTimePicker dateTimePickerPublicationDate;
		private CheckBox checkBoxExpirationDate;
		private DateTimePicker dateTimePickerExpirationDate;
		private CheckBox checkBoxFamilyFriendly;
		private ComboBox comboBoxFamilyFriendly;
		private CheckBox checkBoxRequiresSubscription;
		private ComboBox comboBoxRequiresSubscription;
		private Label labelTag;
		private CustomTextBox textBoxTag;
		private FadeButton buttonSetTag;
		private Label labelCategory;
		private CustomTextBox textBoxCategory;
		private Label labelRestriction;
		private CustomTextBox textBoxRestriction;
		private FadeButton buttonSetRestriction;
		private Label labelPrice;
		private CustomTextBox textBoxPrice;
		private FadeButton buttonSetPrice;
		private Label labelGalleryLoc;
		private CustomTextBox textBoxGalleryLoc;
		private Label labelGalleryTitle;
		private CustomTextBox textBoxGalleryTitle;
		private Label labelUploader;
		private CustomTextBox textBoxUploader;
		private Label labelUploaderURL;
		private CustomTextBox textBoxUploaderURL;
		private Label labelContentSegmentLoc;
		private CustomTextBox textBoxContentSegmentLoc;
		private FadeButton buttonSetContentSegmentLoc;
		private GradientToolTip toolTipInfo;
		private System.ComponentModel.IContainer components = null;

		public GoogleVideoSettingsControl()
		{
			InitializeComponent();
			LangDic.ApplyLanguage(this, toolTipInfo);
			Text = LangDic.GetText("str_GoogleVideo");
			// Captions read as the list's column headers.
			Control[] captions = { labelPlayerLoc, labelThumbnailLoc, labelTitle, labelDescription, checkBoxRating,
				checkBoxViewCount, checkBoxDuration, checkBoxPublicationDate, checkBoxExpirationDate, checkBoxFamilyFriendly,
				checkBoxRequiresSubscription, labelTag, labelCategory, labelRestriction, labelPrice, labelGalleryLoc,
				labelUploader, labelContentSegmentLoc };
			foreach (Control caption in captions)
			{
				// Builds the text key from the control name, so Name must already be set by
				// InitializeComponent. For example "checkBoxRating" becomes "column_Rating" and
				// "labelPlayerLoc" becomes "column_PlayerLoc". This runs after ApplyLanguage, so
				// it overrides any text that call gave these captions.
				caption.Text = LangDic.GetText("column_" + caption.Name.Replace("label", "").Replace("checkBox", ""));
			}
			foreach (ComboBox comboBox in new ComboBox[] { comboBoxAllowEmbed, comboBoxFamilyFriendly, comboBoxRequiresSubscription })
			{
				comboBox.Items.Add(LangDic.GetText("str_Yes"));
				comboBox.Items.Add(LangDic.GetText("str_No"));
				// Items must stay in yes, no order, because the index itself is the stored value:
				// 0 yes, 1 no.
				comboBox.SelectedIndex = 0;
			}
			buttonSetTag.Text = buttonSetRestriction.Text = buttonSetPrice.Text = buttonSetContentSegmentLoc.Text = LangDic.GetText("buttonSet");
			toolTipInfo.ToolTipTitle = LangDic.GetText("str_Info");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Properties

		public TabControl VideoTab
		{
			get { return tabControl; }
		}

		public TextBox PlayerLoc
		{
			get { return textBoxPlayerLoc; }
		}

		public TextBox ThumbnailLoc
		{
			get { return textBoxThumbnailLoc; }
		}

		public TextBox Title
		{
			get { return textBoxTitle; }
		}

		public TextBox Description
		{
			get { return textBoxDescription; }
		}

		public bool AllowEmbed
		{
			// This choice has no check box, so it always has a value. An index of -1 would read as
			// false.
			get { return comboBoxAllowEmbed.SelectedIndex == 0; }
			set { comboBoxAllowEmbed.SelectedIndex = value ? 0 : 1; }
		}

		public float Rating
		{
			// Ratings run from 0 to 5 in steps of 0.5, so the float conversion is exact.
			get { return checkBoxRating.Checked ? (float)numericUpDownRating.Value : -1; }
			set { SetNumber(checkBoxRating, numericUpDownRating, (decimal)value); }
		}

		public int ViewCount
		{
			get { return checkBoxViewCount.Checked ? (int)numericUpDownViewCount.Value : -1; }
			set { SetNumber(checkBoxViewCount, numericUpDownViewCount, value); }
		}

		public int Duration
		{
			get { return checkBoxDuration.Checked ? (int)numericUpDownDuration.Value : -1; }
			set { SetNumber(checkBoxDuration, numericUpDownDuration, value); }
		}

		public ValueType PublicationDate
		{
			// The date is boxed as ValueType so that null can stand for unset.
			get { return checkBoxPublicationDate.Checked ? (ValueType)dateTimePickerPublicationDate.Value : null; }
			set { SetDate(checkBoxPublicationDate, dateTimePickerPublicationDate, value); }
		}

		public ValueType ExpirationDate
		{
			get { return checkBoxExpirationDate.Checked ? (ValueType)dateTimePickerExpirationDate.Value : null; }
			set { SetDate(checkBoxExpirationDate, dateTimePickerExpirationDate, value); }
		}

		public int FamilyFriendly
		{
			get { return checkBoxFamilyFriendly.Checked ? comboBoxFamilyFriendly.SelectedIndex : -1; }
			set { SetYesNo(checkBoxFamilyFriendly, comboBoxFamilyFriendly, value); }
		}

		public int RequiresSubscription
		{
			get { return checkBoxRequiresSubscription.Checked ? comboBoxRequiresSubscription.SelectedIndex : -1; }
			set { SetYesNo(checkBoxRequiresSubscription, comboBoxRequiresSubscription, value); }
		}

		/// <summary>
		/// The tags, each followed by a comma, as AddTagForm keeps them. It hides Control.Tag:
		/// its callers read the video tags as a string.
		/// </summary>
		public new string Tag
		{
			get { return textBoxTag.Text; }
			set { textBoxTag.Text = value; }
		}

		public string Category
		{
			get { return textBoxCategory.Text; }
			set { textBoxCategory.Text = value; }
		}

		public string Restriction
		{
			get { return textBoxRestriction.Text; }
			set { textBoxRestriction.Text = value; }
		}

		public string Price
		{
			get { return textBoxPrice.Text; }
			set { textBoxPrice.Text = value; }
		}

		public string GalleryLoc
		{
			get { return textBoxGalleryLoc.Text; }
			set { textBoxGalleryLoc.Text = value; }
		}

		public string GalleryTitle
		{
			get { return textBoxGalleryTitle.Text; }
			set { textBoxGalleryTitle.Text = value; }
		}

		public string Uploader
		{
			get { return textBoxUploader.Text; }
			set { textBoxUploader.Text = value; }
		}

		public string UploaderURL
		{
			get { return textBoxUploaderURL.Text; }
			set { textBoxUploaderURL.Text = value; }
		}

		public string ContentSegmentLoc
		{
			get { return textBoxContentSegmentLoc.Text; }
			set { textBoxContentSegmentLoc.Text = value; }
		}

		private static void SetNumber(CheckBox checkBox, NumericUpDown numeric, decimal value)
		{
			checkBox.Checked = value >= 0;
			// NumericUpDown.Value throws when given a value outside Minimum..Maximum, so the value
			// is clamped first. An unset -1 is stored as the minimum, 0 by default, while the
			// check box is off. A Duration of 30000 is stored as 28800.
			numeric.Value = Math.Min(Math.Max(value, numeric.Minimum), numeric.Maximum);
		}

		private static void SetDate(CheckBox checkBox, DateTimePicker picker, ValueType value)
		{
			checkBox.Checked = value != null;
			// An unset date still resets the picker to now, so a value from an earlier setting
			// does not linger. A non-null value that is not a DateTime throws here.
			picker.Value = value != null ? (DateTime)value : DateTime.Now;
		}

		private static void SetYesNo(CheckBox checkBox, ComboBox comboBox, int value)
		{
			// Any value other than 0 or 1, such as -1, turns the check box off and leaves "yes"
			// showing behind it.
			checkBox.Checked = value == 0 || value == 1;
			comboBox.SelectedIndex = value == 1 ? 1 : 0;
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Lays out a caption and its input on one row of a tab page; the input gets the rest of
		/// the row up to a Set button when there is one.
		/// </summary>
		private void AddRow(TabPage page, int row, Control caption, Control input, FadeButton button)
		{
			// Rows are 28 pixels apart: row 8 starts at 234, below the 232-pixel page. That is why
			// the Other attributes page scrolls.
			int top = 10 + row * 28;
			caption.Location = new Point(8, top + 3);
			caption.Size = new Size(130, 17);
			input.Location = new Point(142, top);
			// Both widths end at x = 500: 142 + 358 without a button, or 142 + 277 = 419 with a
			// 6-pixel gap before the button at 425 + 75.
			input.Size = new Size(button == null ? 358 : 277, 20);
			input.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			page.Controls.Add(caption);
			page.Controls.Add(input);
			// OnCheckedChanged finds a check box's input through its Tag. InitializeComponent
			// calls that handler only after AddRow, so this must run first.
			if (caption is CheckBox)
				caption.Tag = input;
			if (button != null)
			{
				button.Location = new Point(425, top - 1);
				button.Size = new Size(75, 23);
				button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
				button.FlatStyle = FlatStyle.Flat;
				button.UseVisualStyleBackColor = true;
				page.Controls.Add(button);
			}
		}

		/// <summary>
		/// Each optional check box starts unchecked. Calling OnCheckedChanged once per box after
		/// its row is laid out disables every input until its box is ticked.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabControl = new TabControl();
			this.tabPageRequiredFields = new TabPage();
			this.tabPageOptionalAttributes = new TabPage();
			this.tabPageOtherAttributes = new TabPage();
			this.labelPlayerLoc = new Label();
			this.textBoxPlayerLoc = new CustomTextBox();
			this.labelAllowEmbed = new Label();
			this.comboBoxAllowEmbed = new ComboBox();
			this.labelThumbnailLoc = new Label();
			this.textBoxThumbnailLoc = new CustomTextBox();
			this.labelTitle = new Label();
			this.textBoxTitle = new CustomTextBox();
			this.labelDescription = new Label();
			this.textBoxDescription = new CustomTextBox();
			this.checkBoxRating = new CheckBox();
			this.numericUpDownRating = new NumericUpDown();
			this.checkBoxViewCount = new CheckBox();
			this.numericUpDownViewCount = new NumericUpDown();
			this.checkBoxDuration = new CheckBox();
			this.numericUpDownDuration = new NumericUpDown();
			this.checkBoxPublicationDate = new CheckBox();
			this.dateTimePickerPublicationDate = new DateTimePicker();
			this.checkBoxExpirationDate = new CheckBox();
			this.dateTimePickerExpirationDate = new DateTimePicker();
			this.checkBoxFamilyFriendly = new CheckBox();
			this.comboBoxFamilyFriendly = new ComboBox();
			this.checkBoxRequiresSubscription = new CheckBox();
			this.comboBoxRequiresSubscription = new ComboBox();
			this.labelTag = new Label();
			this.textBoxTag = new CustomTextBox();
			this.buttonSetTag = new FadeButton();
			this.labelCategory = new Label();
			this.textBoxCategory = new CustomTextBox();
			this.labelRestriction = new Label();
			this.textBoxRestriction = new CustomTextBox();
			this.buttonSetRestriction = new FadeButton();
			this.labelPrice = new Label();
			this.textBoxPrice = new CustomTextBox();
			this.buttonSetPrice = new FadeButton();
			this.labelGalleryLoc = new Label();
			this.textBoxGalleryLoc = new CustomTextBox();
			this.labelGalleryTitle = new Label();
			this.textBoxGalleryTitle = new CustomTextBox();
			this.labelUploader = new Label();
			this.textBoxUploader = new CustomTextBox();
			this.labelUploaderURL = new Label();
			this.textBoxUploaderURL = new CustomTextBox();
			this.labelContentSegmentLoc = new Label();
			this.textBoxContentSegmentLoc = new CustomTextBox();
			this.buttonSetContentSegmentLoc = new FadeButton();
			this.toolTipInfo = new GradientToolTip();
			this.tabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPageRequiredFields);
			this.tabControl.Controls.Add(this.tabPageOptionalAttributes);
			this.tabControl.Controls.Add(this.tabPageOtherAttributes);
			this.tabControl.Dock = DockStyle.Fill;
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new Size(520, 258);
			this.tabControl.TabIndex = 0;
			foreach (TabPage page in new TabPage[] { this.tabPageRequiredFields, this.tabPageOptionalAttributes, this.tabPageOtherAttributes })
			{
				page.BackColor = Color.White;
				page.Padding = new Padding(3);
				page.Size = new Size(512, 232);
			}
			this.tabPageRequiredFields.Name = "tabPageRequiredFields";
			this.tabPageRequiredFields.Text = "Required fields";
			this.tabPageOptionalAttributes.Name = "tabPageOptionalAttributes";
			this.tabPageOptionalAttributes.Text = "Optional attributes";
			this.tabPageOtherAttributes.Name = "tabPageOtherAttributes";
			this.tabPageOtherAttributes.Text = "Other attributes";
			// 
			// tabPageRequiredFields
			// 
			this.labelPlayerLoc.Name = "labelPlayerLoc";
			this.textBoxPlayerLoc.Name = "textBoxPlayerLoc";
			AddRow(this.tabPageRequiredFields, 0, this.labelPlayerLoc, this.textBoxPlayerLoc, null);
			this.labelAllowEmbed.Name = "labelAllowEmbed";
			this.labelAllowEmbed.Text = "Allow embed";
			this.comboBoxAllowEmbed.Name = "comboBoxAllowEmbed";
			this.comboBoxAllowEmbed.DropDownStyle = ComboBoxStyle.DropDownList;
			AddRow(this.tabPageRequiredFields, 1, this.labelAllowEmbed, this.comboBoxAllowEmbed, null);
			this.comboBoxAllowEmbed.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			this.comboBoxAllowEmbed.Width = 120;
			this.labelThumbnailLoc.Name = "labelThumbnailLoc";
			this.textBoxThumbnailLoc.Name = "textBoxThumbnailLoc";
			AddRow(this.tabPageRequiredFields, 2, this.labelThumbnailLoc, this.textBoxThumbnailLoc, null);
			this.labelTitle.Name = "labelTitle";
			this.textBoxTitle.Name = "textBoxTitle";
			this.textBoxTitle.MaxLength = 100;
			AddRow(this.tabPageRequiredFields, 3, this.labelTitle, this.textBoxTitle, null);
			this.labelDescription.Name = "labelDescription";
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.MaxLength = 2048;
			this.textBoxDescription.Multiline = true;
			this.textBoxDescription.ScrollBars = ScrollBars.Vertical;
			AddRow(this.tabPageRequiredFields, 4, this.labelDescription, this.textBoxDescription, null);
			this.textBoxDescription.Height = 100;
			this.textBoxDescription.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			// 
			// tabPageOptionalAttributes: a check box turns each value on
			// 
			this.checkBoxRating.Name = "checkBoxRating";
			this.numericUpDownRating.Name = "numericUpDownRating";
			this.numericUpDownRating.DecimalPlaces = 1;
			this.numericUpDownRating.Increment = 0.5M;
			this.numericUpDownRating.Maximum = 5;
			AddRow(this.tabPageOptionalAttributes, 0, this.checkBoxRating, this.numericUpDownRating, null);
			this.checkBoxViewCount.Name = "checkBoxViewCount";
			this.numericUpDownViewCount.Name = "numericUpDownViewCount";
			this.numericUpDownViewCount.Maximum = int.MaxValue;
			AddRow(this.tabPageOptionalAttributes, 1, this.checkBoxViewCount, this.numericUpDownViewCount, null);
			this.checkBoxDuration.Name = "checkBoxDuration";
			this.numericUpDownDuration.Name = "numericUpDownDuration";
			this.numericUpDownDuration.Maximum = 28800;
			AddRow(this.tabPageOptionalAttributes, 2, this.checkBoxDuration, this.numericUpDownDuration, null);
			this.checkBoxPublicationDate.Name = "checkBoxPublicationDate";
			this.dateTimePickerPublicationDate.Name = "dateTimePickerPublicationDate";
			this.dateTimePickerPublicationDate.Format = DateTimePickerFormat.Custom;
			AddRow(this.tabPageOptionalAttributes, 3, this.checkBoxPublicationDate, this.dateTimePickerPublicationDate, null);
			this.checkBoxExpirationDate.Name = "checkBoxExpirationDate";
			this.dateTimePickerExpirationDate.Name = "dateTimePickerExpirationDate";
			this.dateTimePickerExpirationDate.Format = DateTimePickerFormat.Custom;
			AddRow(this.tabPageOptionalAttributes, 4, this.checkBoxExpirationDate, this.dateTimePickerExpirationDate, null);
			this.checkBoxFamilyFriendly.Name = "checkBoxFamilyFriendly";
			this.comboBoxFamilyFriendly.Name = "comboBoxFamilyFriendly";
			this.comboBoxFamilyFriendly.DropDownStyle = ComboBoxStyle.DropDownList;
			AddRow(this.tabPageOptionalAttributes, 5, this.checkBoxFamilyFriendly, this.comboBoxFamilyFriendly, null);
			this.checkBoxRequiresSubscription.Name = "checkBoxRequiresSubscription";
			this.comboBoxRequiresSubscription.Name = "comboBoxRequiresSubscription";
			this.comboBoxRequiresSubscription.DropDownStyle = ComboBoxStyle.DropDownList;
			AddRow(this.tabPageOptionalAttributes, 6, this.checkBoxRequiresSubscription, this.comboBoxRequiresSubscription, null);
			foreach (CheckBox checkBox in new CheckBox[] { this.checkBoxRating, this.checkBoxViewCount, this.checkBoxDuration,
				this.checkBoxPublicationDate, this.checkBoxExpirationDate, this.checkBoxFamilyFriendly, this.checkBoxRequiresSubscription })
			{
				checkBox.CheckedChanged += new EventHandler(this.OnCheckedChanged);
				this.OnCheckedChanged(checkBox, EventArgs.Empty);
			}
			// 
			// tabPageOtherAttributes
			// 
			this.labelTag.Name = "labelTag";
			this.textBoxTag.Name = "textBoxTag";
			this.textBoxTag.ReadOnly = true;
			this.buttonSetTag.Name = "buttonSetTag";
			this.buttonSetTag.Click += new EventHandler(this.OnClickSetTag);
			AddRow(this.tabPageOtherAttributes, 0, this.labelTag, this.textBoxTag, this.buttonSetTag);
			this.labelCategory.Name = "labelCategory";
			this.textBoxCategory.Name = "textBoxCategory";
			this.textBoxCategory.MaxLength = 256;
			AddRow(this.tabPageOtherAttributes, 1, this.labelCategory, this.textBoxCategory, null);
			this.labelRestriction.Name = "labelRestriction";
			this.textBoxRestriction.Name = "textBoxRestriction";
			this.textBoxRestriction.ReadOnly = true;
			this.buttonSetRestriction.Name = "buttonSetRestriction";
			this.buttonSetRestriction.Click += new EventHandler(this.OnClickSetRestriction);
			AddRow(this.tabPageOtherAttributes, 2, this.labelRestriction, this.textBoxRestriction, this.buttonSetRestriction);
			this.labelPrice.Name = "labelPrice";
			this.textBoxPrice.Name = "textBoxPrice";
			this.textBoxPrice.ReadOnly = true;
			this.buttonSetPrice.Name = "buttonSetPrice";
			this.buttonSetPrice.Click += new EventHandler(this.OnClickSetPrice);
			AddRow(this.tabPageOtherAttributes, 3, this.labelPrice, this.textBoxPrice, this.buttonSetPrice);
			this.labelGalleryLoc.Name = "labelGalleryLoc";
			this.textBoxGalleryLoc.Name = "textBoxGalleryLoc";
			AddRow(this.tabPageOtherAttributes, 4, this.labelGalleryLoc, this.textBoxGalleryLoc, null);
			this.labelGalleryTitle.Name = "labelGalleryTitle";
			this.labelGalleryTitle.Text = "Gallery title";
			this.textBoxGalleryTitle.Name = "textBoxGalleryTitle";
			AddRow(this.tabPageOtherAttributes, 5, this.labelGalleryTitle, this.textBoxGalleryTitle, null);
			this.labelUploader.Name = "labelUploader";
			this.textBoxUploader.Name = "textBoxUploader";
			AddRow(this.tabPageOtherAttributes, 6, this.labelUploader, this.textBoxUploader, null);
			this.labelUploaderURL.Name = "labelUploaderURL";
			this.labelUploaderURL.Text = "Uploader URL";
			this.textBoxUploaderURL.Name = "textBoxUploaderURL";
			AddRow(this.tabPageOtherAttributes, 7, this.labelUploaderURL, this.textBoxUploaderURL, null);
			this.labelContentSegmentLoc.Name = "labelContentSegmentLoc";
			this.textBoxContentSegmentLoc.Name = "textBoxContentSegmentLoc";
			this.textBoxContentSegmentLoc.ReadOnly = true;
			this.buttonSetContentSegmentLoc.Name = "buttonSetContentSegmentLoc";
			this.buttonSetContentSegmentLoc.Click += new EventHandler(this.OnClickSetContentSegmentLoc);
			AddRow(this.tabPageOtherAttributes, 8, this.labelContentSegmentLoc, this.textBoxContentSegmentLoc, this.buttonSetContentSegmentLoc);
			this.tabPageOtherAttributes.AutoScroll = true;
			// 
			// toolTipInfo
			// 
			this.toolTipInfo.ToolTipIcon = ToolTipIcon.Info;
			// 
			// GoogleVideoSettingsControl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.Controls.Add(this.tabControl);
			this.Name = "GoogleVideoSettingsControl";
			this.Size = new Size(520, 258);
			this.Load += new EventHandler(this.OnLoadControl);
			this.tabControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private void OnLoadControl(object sender, EventArgs e)
		{
			// Both pickers use the Custom format, so this string decides how they show dates.
			dateTimePickerPublicationDate.CustomFormat = SiteMap.This.DateTimeFullFormat;
			dateTimePickerExpirationDate.CustomFormat = SiteMap.This.DateTimeFullFormat;
		}

		/// <summary>
		/// Each check box turns on the input of its row, which AddRow keeps in its Tag.
		/// </summary>
		private void OnCheckedChanged(object sender, EventArgs e)
		{
			// The sender must be a check box whose Tag holds a Control, or this throws.
			CheckBox checkBox = sender as CheckBox;
			((Control)checkBox.Tag).Enabled = checkBox.Checked;
		}

		private void OnClickSetTag(object sender, EventArgs e)
		{
			using (AddTagForm form = new AddTagForm())
			{
				form.Tags = textBoxTag.Text;
				// The text changes only on OK. Cancel keeps the old tags.
				if (form.ShowDialog() == DialogResult.OK)
					textBoxTag.Text = form.Tags;
			}
		}

		private void OnClickSetRestriction(object sender, EventArgs e)
		{
			using (SetVideoRestrictionDialog dialog = new SetVideoRestrictionDialog())
			{
				dialog.InputValue = textBoxRestriction.Text;
				if (dialog.ShowDialog() == DialogResult.OK)
					textBoxRestriction.Text = dialog.OutputValue;
			}
		}

		private void OnClickSetPrice(object sender, EventArgs e)
		{
			using (SetVideoPriceDialog dialog = new SetVideoPriceDialog())
			{
				dialog.InputValue = textBoxPrice.Text;
				if (dialog.ShowDialog() == DialogResult.OK)
					textBoxPrice.Text = dialog.OutputValue;
			}
		}

		private void OnClickSetContentSegmentLoc(object sender, EventArgs e)
		{
			using (SetVideoContentSegmentDialog dialog = new SetVideoContentSegmentDialog())
			{
				dialog.InputValue = textBoxContentSegmentLoc.Text;
				if (dialog.ShowDialog() == DialogResult.OK)
					textBoxContentSegmentLoc.Text = dialog.OutputValue;
			}
		}
	}
}
