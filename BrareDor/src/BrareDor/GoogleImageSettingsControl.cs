/*
 * Presents image-crawl settings as a tab control with three pages: optional text attributes, image
 * filters, and include/exclude patterns. The public properties read and write the child controls
 * directly, so the controls themselves hold all state and nothing is cached. Checkbox handlers
 * enable or disable the inputs each one governs. Handlers on each min/max numeric pair rewrite
 * each other's bounds so that, once they have run, the minimum stays at least one below the
 * maximum. The constructor builds the layout first and then applies localized text.
 */
using ES.Controls;
using BELVOVEX.NET;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace BrareDor
{
	public class GoogleImageSettingsControl : UserControl
	{
		private TabControl tabControl;
		private TabPage tabPageOptionalAttributes;
		private CustomTextBox textBoxImageCaption;
		private CustomTextBox textBoxImageTitle;
		private CustomTextBox textBoxImageLicense;
		private CustomTextBox textBoxImageGeoLocation;
		private Label labelImageGeoLocation;
		private Label labelImageTitle;
		private Label labelImageLicense;
		private Label labelImageCaption;
		/// <summary>
		/// Passed to LangDic.ApplyLanguage along with the control, and its title is set from the
		/// language table in the constructor.
		/// </summary>
		private GradientToolTip toolTipInfo;
		private TabPage tabPageFiltersForImage;
		private GroupBox groupBoxImageExt;
		private GroupBox groupBox1;
		private RadioButton radioButtonRight;
		private RadioButton radioButtonLeft;
		private RadioButton radioButtonMiddle;
		private RadioButton radioButtonBottom;
		private RadioButton radioButtonTop;
		private CheckBox checkBoxImageJpg;
		private CheckBox checkBoxImageBmp;
		private CheckBox checkBoxImageGif;
		private CheckBox checkBoxImagePng;
		private GroupBox groupBoxOther;
		private TextBox textBoxImageStyle;
		private TextBox textBoxImageUseID;
		private CheckBox checkBoxUseAlign;
		private TextBox textBoxImageClass;
		private CheckBox checkBoxUseWidthHeight;
		/// <summary>
		/// Hosts the width and height numeric pairs together with the checkbox that enables them.
		/// </summary>
		private GroupBox groupBox4;
		private Label labelLine1;
		private NumericUpDown numericUpDownWidthMin;
		private GroupBox groupBoxImageSizeRange;
		private CheckBox checkBoxUseSizeRange;
		private NumericUpDown numericUpDownSizeMax;
		private Label labelLine3;
		private NumericUpDown numericUpDownSizeMin;
		private CheckBox checkBoxAltExist;
		private CheckBox checkBoxUseStyle;
		private Label labelHeigth;
		private CheckBox checkBoxUseClass;
		private CheckBox checkBoxUseID;
		private Label labelSize;
		private NumericUpDown numericUpDownWidthMax;
		private Label labelLine2;
		private NumericUpDown numericUpDownHeightMax;
		private NumericUpDown numericUpDownHeightMin;
		private Label labelWidth;
		private CheckBox checkBoxIncludeInternalImgs;
		private TabPage tabPageFilters;
		private Label labelImageInclude;
		private CustomTextBox textBoxImageInclude;
		private Label labelImageExclude;
		private CustomTextBox textBoxImageExclude;
		private CheckBox checkBoxUseIncludeRegEx;
		private CheckBox checkBoxUseExcludeRegex;
		private System.ComponentModel.Container components;
		/// <summary>
		/// Any exception from layout building or localization leaves initialized false, so the
		/// finally block disposes the partly built control before the exception propagates.
		/// </summary>
		public GoogleImageSettingsControl()
		{
			bool initialized = false;
			try
			{
				this.InitializeComponent();
				LangDic.ApplyLanguage(this, this.toolTipInfo);
				this.Text = LangDic.GetText("str_GoogleImage");
				this.labelImageCaption.Text = LangDic.GetText("column_ImageCaption");
				this.labelImageGeoLocation.Text = LangDic.GetText("column_ImageGeoLocation");
				this.labelImageTitle.Text = LangDic.GetText("column_ImageTitle");
				this.labelImageLicense.Text = LangDic.GetText("column_ImageLicense");
				this.toolTipInfo.ToolTipTitle = LangDic.GetText("str_Info");
				this.labelImageInclude.Text = LangDic.GetText("tabPageInclude");
				this.labelImageExclude.Text = LangDic.GetText("str_Exclude");
				this.checkBoxUseIncludeRegEx.Text = LangDic.GetText("str_UseAsRegex");
				this.checkBoxUseExcludeRegex.Text = LangDic.GetText("str_UseAsRegex");
				// These literal texts are assigned after the language pass, so they are what shows
				// on these controls, since a later assignment wins over whatever the pass set.
				this.checkBoxImagePng.Text = "png";
				this.checkBoxImageBmp.Text = "bmp";
				this.checkBoxImageGif.Text = "gif";
				this.checkBoxImageJpg.Text = "jpeg/jpg";
				this.labelLine1.Text = "-";
				this.labelLine2.Text = "-";
				this.labelLine3.Text = "-";
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// When disposing is true, base.Dispose still runs if disposing the component container
		/// throws, because it sits in the finally block.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		/// <summary>
		/// The null check lets disposal proceed when no component container was ever created.
		/// </summary>
		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}
		/// <summary>
		/// The text properties here and below pass strings straight to and from the text boxes,
		/// with no trimming or validation.
		/// </summary>
		public string ImageCaption
		{
			get
			{
				return this.textBoxImageCaption.Text;
			}
			set
			{
				this.textBoxImageCaption.Text = value;
			}
		}
		public string ImageGeoLocation
		{
			get
			{
				return this.textBoxImageGeoLocation.Text;
			}
			set
			{
				this.textBoxImageGeoLocation.Text = value;
			}
		}
		public string ImageTitle
		{
			get
			{
				return this.textBoxImageTitle.Text;
			}
			set
			{
				this.textBoxImageTitle.Text = value;
			}
		}
		public string ImageLicense
		{
			get
			{
				return this.textBoxImageLicense.Text;
			}
			set
			{
				this.textBoxImageLicense.Text = value;
			}
		}
		/// <summary>
		/// Assigning true fires CheckedChanged when the state actually changes, which enables the
		/// style text box just as a user click would.
		/// </summary>
		public bool UseImageStyle
		{
			get
			{
				bool @checked = this.checkBoxUseStyle.Checked;
				return @checked;
			}
			set
			{
				this.checkBoxUseStyle.Checked = value;
			}
		}
		public string UseImageStyleStr
		{
			get
			{
				return this.textBoxImageStyle.Text;
			}
			set
			{
				this.textBoxImageStyle.Text = value;
			}
		}
		public bool UseImageID
		{
			get
			{
				bool @checked = this.checkBoxUseID.Checked;
				return @checked;
			}
			set
			{
				this.checkBoxUseID.Checked = value;
			}
		}
		public string UseImageIDStr
		{
			get
			{
				return this.textBoxImageUseID.Text;
			}
			set
			{
				this.textBoxImageUseID.Text = value;
			}
		}
		public bool UseImageClass
		{
			get
			{
				bool @checked = this.checkBoxUseClass.Checked;
				return @checked;
			}
			set
			{
				this.checkBoxUseClass.Checked = value;
			}
		}
		public string UseImageClassStr
		{
			get
			{
				return this.textBoxImageClass.Text;
			}
			set
			{
				this.textBoxImageClass.Text = value;
			}
		}
		public bool CheckForAlt
		{
			get
			{
				bool @checked = this.checkBoxAltExist.Checked;
				return @checked;
			}
			set
			{
				this.checkBoxAltExist.Checked = value;
			}
		}
		public bool ImagePngExtension
		{
			get
			{
				bool @checked = this.checkBoxImagePng.Checked;
				return @checked;
			}
			set
			{
				this.checkBoxImagePng.Checked = value;
			}
		}
		public bool ImageBmpExtension
		{
			get
			{
				bool @checked = this.checkBoxImageBmp.Checked;
				return @checked;
			}
			set
			{
				this.checkBoxImageBmp.Checked = value;
			}
		}
		public bool ImageJpgExtension
		{
			get
			{
				bool @checked = this.checkBoxImageJpg.Checked;
				return @checked;
			}
			set
			{
				this.checkBoxImageJpg.Checked = value;
			}
		}
		public bool ImageGifExtension
		{
			get
			{
				bool @checked = this.checkBoxImageGif.Checked;
				return @checked;
			}
			set
			{
				this.checkBoxImageGif.Checked = value;
			}
		}
		public bool UseImageSizeRange
		{
			get
			{
				bool @checked = this.checkBoxUseSizeRange.Checked;
				return @checked;
			}
			set
			{
				this.checkBoxUseSizeRange.Checked = value;
			}
		}
		/// <summary>
		/// The getter casts the decimal to int, dropping any fraction. The setter goes through
		/// NumericUpDown.Value, which throws ArgumentOutOfRangeException outside the current
		/// Minimum..Maximum. Those bounds are moved by the ValueChanged handlers below.
		/// </summary>
		public int ImageSizeMin
		{
			get
			{
				return (int)this.numericUpDownSizeMin.Value;
			}
			set
			{
				decimal num = Convert.ToDecimal(value);
				this.numericUpDownSizeMin.Value = num;
			}
		}
		public int ImageSizeMax
		{
			get
			{
				return (int)this.numericUpDownSizeMax.Value;
			}
			set
			{
				decimal num = Convert.ToDecimal(value);
				this.numericUpDownSizeMax.Value = num;
			}
		}
		public bool UseImageWidthHeight
		{
			get
			{
				bool @checked = this.checkBoxUseWidthHeight.Checked;
				return @checked;
			}
			set
			{
				this.checkBoxUseWidthHeight.Checked = value;
			}
		}
		/// <summary>
		/// With WidthMax at 240 and its handler already run, WidthMin.Maximum is 239, so setting
		/// ImageWidthMin to 300 throws. To raise both values, set the maximum first.
		/// </summary>
		public int ImageWidthMin
		{
			get
			{
				return (int)this.numericUpDownWidthMin.Value;
			}
			set
			{
				decimal num = Convert.ToDecimal(value);
				this.numericUpDownWidthMin.Value = num;
			}
		}
		public int ImageWidthMax
		{
			get
			{
				return (int)this.numericUpDownWidthMax.Value;
			}
			set
			{
				decimal num = Convert.ToDecimal(value);
				this.numericUpDownWidthMax.Value = num;
			}
		}
		public int ImageHeightMin
		{
			get
			{
				return (int)this.numericUpDownHeightMin.Value;
			}
			set
			{
				decimal num = Convert.ToDecimal(value);
				this.numericUpDownHeightMin.Value = num;
			}
		}
		public int ImageHeightMax
		{
			get
			{
				return (int)this.numericUpDownHeightMax.Value;
			}
			set
			{
				decimal num = Convert.ToDecimal(value);
				this.numericUpDownHeightMax.Value = num;
			}
		}
		public bool UseImageAlign
		{
			get
			{
				bool @checked = this.checkBoxUseAlign.Checked;
				return @checked;
			}
			set
			{
				this.checkBoxUseAlign.Checked = value;
			}
		}
		/// <summary>
		/// The checks follow the buttons' top-to-bottom order in the group: Top 0, Left 1, Right 2,
		/// Bottom 3, Middle 4. The buttons share one group box, so normally only one is checked. -1
		/// comes back only if none is checked. Top starts checked, so the default is 0. The value
		/// is read even while UseImageAlign is off and the buttons are disabled.
		/// </summary>
		public int ImageAlignValue
		{
			get
			{
				int result;
				if (this.radioButtonTop.Checked)
				{
					result = 0;
				}
				else
				{
					if (this.radioButtonLeft.Checked)
					{
						result = 1;
					}
					else
					{
						if (this.radioButtonRight.Checked)
						{
							result = 2;
						}
						else
						{
							if (this.radioButtonBottom.Checked)
							{
								result = 3;
							}
							else
							{
								if (this.radioButtonMiddle.Checked)
								{
									result = 4;
								}
								else
								{
									result = -1;
								}
							}
						}
					}
				}
				return result;
			}
			set
			{
				// Values outside 0..4 match no case and leave the current selection unchanged.
				// Checking one button clears the others in the same group.
				switch (value)
				{
					case 0:
						this.radioButtonTop.Checked = true;
						break;
					case 1:
						this.radioButtonLeft.Checked = true;
						break;
					case 2:
						this.radioButtonRight.Checked = true;
						break;
					case 3:
						this.radioButtonBottom.Checked = true;
						break;
					case 4:
						this.radioButtonMiddle.Checked = true;
						break;
				}
			}
		}
		public bool IncludeInternalImages
		{
			get
			{
				bool @checked = this.checkBoxIncludeInternalImgs.Checked;
				return @checked;
			}
			set
			{
				this.checkBoxIncludeInternalImgs.Checked = value;
			}
		}
		public string ImageInclude
		{
			get
			{
				return this.textBoxImageInclude.Text;
			}
			set
			{
				this.textBoxImageInclude.Text = value;
			}
		}
		public bool UseImageIncludeRegex
		{
			get
			{
				bool @checked = this.checkBoxUseIncludeRegEx.Checked;
				return @checked;
			}
			set
			{
				this.checkBoxUseIncludeRegEx.Checked = value;
			}
		}
		public string ImageExclude
		{
			get
			{
				return this.textBoxImageExclude.Text;
			}
			set
			{
				this.textBoxImageExclude.Text = value;
			}
		}
		public bool UseImageExcludeRegex
		{
			get
			{
				bool @checked = this.checkBoxUseExcludeRegex.Checked;
				return @checked;
			}
			set
			{
				this.checkBoxUseExcludeRegex.Checked = value;
			}
		}
		/// <summary>
		/// Exposes the text box instance itself rather than its text, so callers can work with the
		/// control directly.
		/// </summary>
		public CustomTextBox ImageIncludeControl
		{
			get
			{
				return this.textBoxImageInclude;
			}
		}
		public CustomTextBox ImageExcludeControl
		{
			get
			{
				return this.textBoxImageExclude;
			}
		}
		public TabControl ImageTabControl
		{
			get
			{
				return this.tabControl;
			}
		}
		/// <summary>
		/// Creates all child controls, then wires them into three tab pages inside a fill-docked
		/// tab control. Layout is suspended and each NumericUpDown is in BeginInit/EndInit while
		/// properties are set. Defaults: all range and attribute checkboxes are unchecked, so their
		/// inputs start disabled. Minimum values start at 0. WidthMax starts at 240, HeightMax at
		/// 320 and SizeMax at 1000. The Top radio button starts checked. The CheckedChanged and
		/// ValueChanged handlers are attached here.
		/// </summary>
		public void InitializeComponent()
		{
			this.tabControl = new TabControl();
			this.tabPageOptionalAttributes = new TabPage();
			this.textBoxImageLicense = new CustomTextBox();
			this.labelImageLicense = new Label();
			this.textBoxImageTitle = new CustomTextBox();
			this.labelImageTitle = new Label();
			this.textBoxImageGeoLocation = new CustomTextBox();
			this.labelImageGeoLocation = new Label();
			this.textBoxImageCaption = new CustomTextBox();
			this.labelImageCaption = new Label();
			this.tabPageFiltersForImage = new TabPage();
			this.checkBoxIncludeInternalImgs = new CheckBox();
			this.groupBoxOther = new GroupBox();
			this.checkBoxUseClass = new CheckBox();
			this.checkBoxUseID = new CheckBox();
			this.checkBoxUseStyle = new CheckBox();
			this.checkBoxAltExist = new CheckBox();
			this.textBoxImageClass = new TextBox();
			this.textBoxImageStyle = new TextBox();
			this.textBoxImageUseID = new TextBox();
			this.groupBox1 = new GroupBox();
			this.checkBoxUseAlign = new CheckBox();
			this.radioButtonRight = new RadioButton();
			this.radioButtonLeft = new RadioButton();
			this.radioButtonMiddle = new RadioButton();
			this.radioButtonBottom = new RadioButton();
			this.radioButtonTop = new RadioButton();
			this.groupBoxImageExt = new GroupBox();
			this.checkBoxImageJpg = new CheckBox();
			this.checkBoxImageBmp = new CheckBox();
			this.checkBoxImageGif = new CheckBox();
			this.checkBoxImagePng = new CheckBox();
			this.groupBoxImageSizeRange = new GroupBox();
			this.checkBoxUseSizeRange = new CheckBox();
			this.labelSize = new Label();
			this.numericUpDownSizeMax = new NumericUpDown();
			this.labelLine3 = new Label();
			this.numericUpDownSizeMin = new NumericUpDown();
			this.groupBox4 = new GroupBox();
			this.checkBoxUseWidthHeight = new CheckBox();
			this.labelHeigth = new Label();
			this.labelWidth = new Label();
			this.labelLine2 = new Label();
			this.labelLine1 = new Label();
			this.numericUpDownHeightMax = new NumericUpDown();
			this.numericUpDownWidthMax = new NumericUpDown();
			this.numericUpDownHeightMin = new NumericUpDown();
			this.numericUpDownWidthMin = new NumericUpDown();
			this.toolTipInfo = new GradientToolTip();
			this.tabPageFilters = new TabPage();
			this.labelImageInclude = new Label();
			this.textBoxImageInclude = new CustomTextBox();
			this.labelImageExclude = new Label();
			this.textBoxImageExclude = new CustomTextBox();
			this.checkBoxUseIncludeRegEx = new CheckBox();
			this.checkBoxUseExcludeRegex = new CheckBox();
			this.tabControl.SuspendLayout();
			this.tabPageOptionalAttributes.SuspendLayout();
			this.tabPageFiltersForImage.SuspendLayout();
			this.groupBoxOther.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBoxImageExt.SuspendLayout();
			this.groupBoxImageSizeRange.SuspendLayout();
			this.numericUpDownSizeMax.BeginInit();
			this.numericUpDownSizeMin.BeginInit();
			this.groupBox4.SuspendLayout();
			this.numericUpDownHeightMax.BeginInit();
			this.numericUpDownWidthMax.BeginInit();
			this.numericUpDownHeightMin.BeginInit();
			this.numericUpDownWidthMin.BeginInit();
			this.tabPageFilters.SuspendLayout();
			base.SuspendLayout();
			this.tabControl.Controls.Add(this.tabPageOptionalAttributes);
			this.tabControl.Controls.Add(this.tabPageFiltersForImage);
			this.tabControl.Controls.Add(this.tabPageFilters);
			this.tabControl.Dock = DockStyle.Fill;
			this.tabControl.Location = new Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new Size(538, 329);
			this.tabControl.TabIndex = 0;
			this.tabPageOptionalAttributes.BackColor = Color.White;
			this.tabPageOptionalAttributes.Controls.Add(this.textBoxImageLicense);
			this.tabPageOptionalAttributes.Controls.Add(this.labelImageLicense);
			this.tabPageOptionalAttributes.Controls.Add(this.textBoxImageTitle);
			this.tabPageOptionalAttributes.Controls.Add(this.labelImageTitle);
			this.tabPageOptionalAttributes.Controls.Add(this.textBoxImageGeoLocation);
			this.tabPageOptionalAttributes.Controls.Add(this.labelImageGeoLocation);
			this.tabPageOptionalAttributes.Controls.Add(this.textBoxImageCaption);
			this.tabPageOptionalAttributes.Controls.Add(this.labelImageCaption);
			this.tabPageOptionalAttributes.Location = new Point(4, 22);
			this.tabPageOptionalAttributes.Name = "tabPageOptionalAttributes";
			this.tabPageOptionalAttributes.Padding = new Padding(3);
			this.tabPageOptionalAttributes.Size = new Size(530, 303);
			this.tabPageOptionalAttributes.TabIndex = 0;
			this.tabPageOptionalAttributes.Text = "Необязательные атрибуты";
			this.textBoxImageLicense.ActivateCtrlA = true;
			this.textBoxImageLicense.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.textBoxImageLicense.FocusSelect = false;
			this.textBoxImageLicense.Location = new Point(6, 145);
			this.textBoxImageLicense.Name = "textBoxImageLicense";
			this.textBoxImageLicense.Size = new Size(518, 20);
			this.textBoxImageLicense.TabIndex = 3;
			this.textBoxImageLicense.WaterText = "";
			this.textBoxImageLicense.WaterTextForeColor = Color.Gray;
			this.textBoxImageLicense.WatreTextFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.labelImageLicense.AutoSize = true;
			this.labelImageLicense.Location = new Point(6, 129);
			this.labelImageLicense.Name = "labelImageLicense";
			this.labelImageLicense.Size = new Size(44, 13);
			this.labelImageLicense.TabIndex = 6;
			this.labelImageLicense.Text = "License";
			this.textBoxImageTitle.ActivateCtrlA = true;
			this.textBoxImageTitle.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.textBoxImageTitle.FocusSelect = false;
			this.textBoxImageTitle.Location = new Point(6, 106);
			this.textBoxImageTitle.Name = "textBoxImageTitle";
			this.textBoxImageTitle.Size = new Size(518, 20);
			this.textBoxImageTitle.TabIndex = 2;
			this.textBoxImageTitle.WaterText = "";
			this.textBoxImageTitle.WaterTextForeColor = Color.Gray;
			this.textBoxImageTitle.WatreTextFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.labelImageTitle.AutoSize = true;
			this.labelImageTitle.Location = new Point(6, 90);
			this.labelImageTitle.Name = "labelImageTitle";
			this.labelImageTitle.Size = new Size(27, 13);
			this.labelImageTitle.TabIndex = 4;
			this.labelImageTitle.Text = "Title";
			this.textBoxImageGeoLocation.ActivateCtrlA = true;
			this.textBoxImageGeoLocation.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.textBoxImageGeoLocation.FocusSelect = false;
			this.textBoxImageGeoLocation.Location = new Point(6, 67);
			this.textBoxImageGeoLocation.Name = "textBoxImageGeoLocation";
			this.textBoxImageGeoLocation.Size = new Size(518, 20);
			this.textBoxImageGeoLocation.TabIndex = 1;
			this.textBoxImageGeoLocation.WaterText = "";
			this.textBoxImageGeoLocation.WaterTextForeColor = Color.Gray;
			this.textBoxImageGeoLocation.WatreTextFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.labelImageGeoLocation.AutoSize = true;
			this.labelImageGeoLocation.Location = new Point(6, 51);
			this.labelImageGeoLocation.Name = "labelImageGeoLocation";
			this.labelImageGeoLocation.Size = new Size(71, 13);
			this.labelImageGeoLocation.TabIndex = 2;
			this.labelImageGeoLocation.Text = "Geo Location";
			this.textBoxImageCaption.ActivateCtrlA = true;
			this.textBoxImageCaption.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.textBoxImageCaption.FocusSelect = false;
			this.textBoxImageCaption.Location = new Point(6, 28);
			this.textBoxImageCaption.Name = "textBoxImageCaption";
			this.textBoxImageCaption.Size = new Size(518, 20);
			this.textBoxImageCaption.TabIndex = 0;
			this.textBoxImageCaption.WaterText = "";
			this.textBoxImageCaption.WaterTextForeColor = Color.Gray;
			this.textBoxImageCaption.WatreTextFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.labelImageCaption.AutoSize = true;
			this.labelImageCaption.Location = new Point(6, 12);
			this.labelImageCaption.Name = "labelImageCaption";
			this.labelImageCaption.Size = new Size(43, 13);
			this.labelImageCaption.TabIndex = 0;
			this.labelImageCaption.Text = "Caption";
			this.tabPageFiltersForImage.BackColor = Color.White;
			this.tabPageFiltersForImage.Controls.Add(this.groupBoxOther);
			this.tabPageFiltersForImage.Controls.Add(this.groupBox1);
			this.tabPageFiltersForImage.Controls.Add(this.checkBoxIncludeInternalImgs);
			this.tabPageFiltersForImage.Controls.Add(this.groupBoxImageExt);
			this.tabPageFiltersForImage.Controls.Add(this.groupBoxImageSizeRange);
			this.tabPageFiltersForImage.Controls.Add(this.groupBox4);
			this.tabPageFiltersForImage.Location = new Point(4, 22);
			this.tabPageFiltersForImage.Name = "tabPageFiltersForImage";
			this.tabPageFiltersForImage.Padding = new Padding(3);
			this.tabPageFiltersForImage.Size = new Size(530, 303);
			this.tabPageFiltersForImage.TabIndex = 1;
			this.tabPageFiltersForImage.Text = "Настройки паука для Google Image";
			this.checkBoxIncludeInternalImgs.AutoSize = true;
			this.checkBoxIncludeInternalImgs.Location = new Point(6, 232);
			this.checkBoxIncludeInternalImgs.Name = "checkBoxIncludeInternalImgs";
			this.checkBoxIncludeInternalImgs.Size = new Size(156, 17);
			this.checkBoxIncludeInternalImgs.TabIndex = 5;
			this.checkBoxIncludeInternalImgs.Text = "Include internal images only";
			this.checkBoxIncludeInternalImgs.UseVisualStyleBackColor = true;
			this.groupBoxOther.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.groupBoxOther.Controls.Add(this.checkBoxUseClass);
			this.groupBoxOther.Controls.Add(this.checkBoxUseID);
			this.groupBoxOther.Controls.Add(this.checkBoxUseStyle);
			this.groupBoxOther.Controls.Add(this.checkBoxAltExist);
			this.groupBoxOther.Controls.Add(this.textBoxImageClass);
			this.groupBoxOther.Controls.Add(this.textBoxImageStyle);
			this.groupBoxOther.Controls.Add(this.textBoxImageUseID);
			this.groupBoxOther.Location = new Point(144, 6);
			this.groupBoxOther.Name = "groupBoxOther";
			this.groupBoxOther.Size = new Size(380, 111);
			this.groupBoxOther.TabIndex = 2;
			this.groupBoxOther.TabStop = false;
			this.groupBoxOther.Text = "Other";
			this.checkBoxUseClass.AutoSize = true;
			this.checkBoxUseClass.Location = new Point(12, 62);
			this.checkBoxUseClass.Name = "checkBoxUseClass";
			this.checkBoxUseClass.Size = new Size(73, 17);
			this.checkBoxUseClass.TabIndex = 4;
			this.checkBoxUseClass.Text = "Use Class";
			this.checkBoxUseClass.UseVisualStyleBackColor = true;
			this.checkBoxUseClass.CheckedChanged += new EventHandler(this.OnCheckedChangedUseClass);
			this.checkBoxUseID.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.checkBoxUseID.Location = new Point(208, 19);
			this.checkBoxUseID.Name = "checkBoxUseID";
			this.checkBoxUseID.Size = new Size(166, 17);
			this.checkBoxUseID.TabIndex = 2;
			this.checkBoxUseID.Text = "Use ID";
			this.checkBoxUseID.UseVisualStyleBackColor = true;
			this.checkBoxUseID.CheckedChanged += new EventHandler(this.OnCheckedChangedUseID);
			this.checkBoxUseStyle.AutoSize = true;
			this.checkBoxUseStyle.Location = new Point(12, 19);
			this.checkBoxUseStyle.Name = "checkBoxUseStyle";
			this.checkBoxUseStyle.Size = new Size(71, 17);
			this.checkBoxUseStyle.TabIndex = 0;
			this.checkBoxUseStyle.Text = "Use Style";
			this.checkBoxUseStyle.UseVisualStyleBackColor = true;
			this.checkBoxUseStyle.CheckedChanged += new EventHandler(this.OnCheckedChangedUseStyle);
			this.checkBoxAltExist.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.checkBoxAltExist.Location = new Point(205, 80);
			this.checkBoxAltExist.Name = "checkBoxAltExist";
			this.checkBoxAltExist.Size = new Size(169, 24);
			this.checkBoxAltExist.TabIndex = 6;
			this.checkBoxAltExist.Text = "Проверить аттр. \"Alt\" ";
			this.checkBoxAltExist.UseVisualStyleBackColor = true;
			this.textBoxImageClass.Enabled = false;
			this.textBoxImageClass.Location = new Point(9, 79);
			this.textBoxImageClass.Name = "textBoxImageClass";
			this.textBoxImageClass.Size = new Size(169, 20);
			this.textBoxImageClass.TabIndex = 5;
			this.textBoxImageStyle.Enabled = false;
			this.textBoxImageStyle.Location = new Point(9, 36);
			this.textBoxImageStyle.Name = "textBoxImageStyle";
			this.textBoxImageStyle.Size = new Size(172, 20);
			this.textBoxImageStyle.TabIndex = 1;
			this.textBoxImageUseID.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.textBoxImageUseID.Enabled = false;
			this.textBoxImageUseID.Location = new Point(205, 36);
			this.textBoxImageUseID.Name = "textBoxImageUseID";
			this.textBoxImageUseID.Size = new Size(169, 20);
			this.textBoxImageUseID.TabIndex = 3;
			this.groupBox1.Controls.Add(this.checkBoxUseAlign);
			this.groupBox1.Controls.Add(this.radioButtonRight);
			this.groupBox1.Controls.Add(this.radioButtonLeft);
			this.groupBox1.Controls.Add(this.radioButtonMiddle);
			this.groupBox1.Controls.Add(this.radioButtonBottom);
			this.groupBox1.Controls.Add(this.radioButtonTop);
			this.groupBox1.Location = new Point(6, 81);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(132, 145);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.checkBoxUseAlign.AutoSize = true;
			this.checkBoxUseAlign.Location = new Point(7, 0);
			this.checkBoxUseAlign.Name = "checkBoxUseAlign";
			this.checkBoxUseAlign.Size = new Size(71, 17);
			this.checkBoxUseAlign.TabIndex = 1;
			this.checkBoxUseAlign.Text = "Use Align";
			this.checkBoxUseAlign.UseVisualStyleBackColor = true;
			this.checkBoxUseAlign.CheckedChanged += new EventHandler(this.OnCheckedChangedUseAlign);
			this.radioButtonRight.AutoSize = true;
			this.radioButtonRight.Enabled = false;
			this.radioButtonRight.Location = new Point(6, 65);
			this.radioButtonRight.Name = "radioButtonRight";
			this.radioButtonRight.Size = new Size(50, 17);
			this.radioButtonRight.TabIndex = 2;
			this.radioButtonRight.Text = "Right";
			this.radioButtonRight.UseVisualStyleBackColor = true;
			this.radioButtonLeft.AutoSize = true;
			this.radioButtonLeft.Enabled = false;
			this.radioButtonLeft.Location = new Point(6, 42);
			this.radioButtonLeft.Name = "radioButtonLeft";
			this.radioButtonLeft.Size = new Size(43, 17);
			this.radioButtonLeft.TabIndex = 1;
			this.radioButtonLeft.Text = "Left";
			this.radioButtonLeft.UseVisualStyleBackColor = true;
			this.radioButtonMiddle.AutoSize = true;
			this.radioButtonMiddle.Enabled = false;
			this.radioButtonMiddle.Location = new Point(6, 111);
			this.radioButtonMiddle.Name = "radioButtonMiddle";
			this.radioButtonMiddle.Size = new Size(56, 17);
			this.radioButtonMiddle.TabIndex = 4;
			this.radioButtonMiddle.Text = "Middle";
			this.radioButtonMiddle.UseVisualStyleBackColor = true;
			this.radioButtonBottom.AutoSize = true;
			this.radioButtonBottom.Enabled = false;
			this.radioButtonBottom.Location = new Point(6, 88);
			this.radioButtonBottom.Name = "radioButtonBottom";
			this.radioButtonBottom.Size = new Size(58, 17);
			this.radioButtonBottom.TabIndex = 3;
			this.radioButtonBottom.Text = "Bottom";
			this.radioButtonBottom.UseVisualStyleBackColor = true;
			this.radioButtonTop.AutoSize = true;
			this.radioButtonTop.Checked = true;
			this.radioButtonTop.Enabled = false;
			this.radioButtonTop.Location = new Point(6, 19);
			this.radioButtonTop.Name = "radioButtonTop";
			this.radioButtonTop.Size = new Size(44, 17);
			this.radioButtonTop.TabIndex = 0;
			this.radioButtonTop.TabStop = true;
			this.radioButtonTop.Text = "Top";
			this.radioButtonTop.UseVisualStyleBackColor = true;
			this.groupBoxImageExt.Controls.Add(this.checkBoxImageJpg);
			this.groupBoxImageExt.Controls.Add(this.checkBoxImageBmp);
			this.groupBoxImageExt.Controls.Add(this.checkBoxImageGif);
			this.groupBoxImageExt.Controls.Add(this.checkBoxImagePng);
			this.groupBoxImageExt.Location = new Point(6, 6);
			this.groupBoxImageExt.Name = "groupBoxImageExt";
			this.groupBoxImageExt.Size = new Size(132, 69);
			this.groupBoxImageExt.TabIndex = 0;
			this.groupBoxImageExt.TabStop = false;
			this.groupBoxImageExt.Text = "Extension";
			this.checkBoxImageJpg.AutoSize = true;
			this.checkBoxImageJpg.Location = new Point(59, 42);
			this.checkBoxImageJpg.Name = "checkBoxImageJpg";
			this.checkBoxImageJpg.Size = new Size(65, 17);
			this.checkBoxImageJpg.TabIndex = 3;
			this.checkBoxImageJpg.Text = "jpeg/jpg";
			this.checkBoxImageJpg.UseVisualStyleBackColor = true;
			this.checkBoxImageBmp.AutoSize = true;
			this.checkBoxImageBmp.Location = new Point(59, 19);
			this.checkBoxImageBmp.Name = "checkBoxImageBmp";
			this.checkBoxImageBmp.Size = new Size(46, 17);
			this.checkBoxImageBmp.TabIndex = 1;
			this.checkBoxImageBmp.Text = "bmp";
			this.checkBoxImageBmp.UseVisualStyleBackColor = true;
			this.checkBoxImageGif.AutoSize = true;
			this.checkBoxImageGif.Location = new Point(6, 42);
			this.checkBoxImageGif.Name = "checkBoxImageGif";
			this.checkBoxImageGif.Size = new Size(37, 17);
			this.checkBoxImageGif.TabIndex = 2;
			this.checkBoxImageGif.Text = "gif";
			this.checkBoxImageGif.UseVisualStyleBackColor = true;
			this.checkBoxImagePng.AutoSize = true;
			this.checkBoxImagePng.Location = new Point(6, 19);
			this.checkBoxImagePng.Name = "checkBoxImagePng";
			this.checkBoxImagePng.Size = new Size(44, 17);
			this.checkBoxImagePng.TabIndex = 0;
			this.checkBoxImagePng.Text = "png";
			this.checkBoxImagePng.UseVisualStyleBackColor = true;
			this.groupBoxImageSizeRange.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.groupBoxImageSizeRange.Controls.Add(this.checkBoxUseSizeRange);
			this.groupBoxImageSizeRange.Controls.Add(this.labelSize);
			this.groupBoxImageSizeRange.Controls.Add(this.numericUpDownSizeMax);
			this.groupBoxImageSizeRange.Controls.Add(this.labelLine3);
			this.groupBoxImageSizeRange.Controls.Add(this.numericUpDownSizeMin);
			this.groupBoxImageSizeRange.Location = new Point(144, 179);
			this.groupBoxImageSizeRange.Name = "groupBoxImageSizeRange";
			this.groupBoxImageSizeRange.Size = new Size(380, 47);
			this.groupBoxImageSizeRange.TabIndex = 4;
			this.groupBoxImageSizeRange.TabStop = false;
			this.checkBoxUseSizeRange.AutoSize = true;
			this.checkBoxUseSizeRange.Location = new Point(6, 1);
			this.checkBoxUseSizeRange.Name = "checkBoxUseSizeRange";
			this.checkBoxUseSizeRange.Size = new Size(124, 17);
			this.checkBoxUseSizeRange.TabIndex = 0;
			this.checkBoxUseSizeRange.Text = "Use Size Range (kb)";
			this.checkBoxUseSizeRange.UseVisualStyleBackColor = true;
			this.checkBoxUseSizeRange.CheckedChanged += new EventHandler(this.OnCheckedChangedUseSizeRange);
			this.labelSize.AutoSize = true;
			this.labelSize.Location = new Point(6, 26);
			this.labelSize.Name = "labelSize";
			this.labelSize.Size = new Size(27, 13);
			this.labelSize.TabIndex = 11;
			this.labelSize.Text = "Size";
			this.numericUpDownSizeMax.Enabled = false;
			this.numericUpDownSizeMax.Location = new Point(143, 21);
			this.numericUpDownSizeMax.Maximum = new decimal(new int[]
			{
				999999,
				0,
				0,
				0
			});
			this.numericUpDownSizeMax.Name = "numericUpDownSizeMax";
			this.numericUpDownSizeMax.Size = new Size(70, 20);
			this.numericUpDownSizeMax.TabIndex = 2;
			this.numericUpDownSizeMax.Value = new decimal(new int[]
			{
				1000,
				0,
				0,
				0
			});
			this.numericUpDownSizeMax.ValueChanged += new EventHandler(this.OnValueChangedSizeMax);
			this.labelLine3.Location = new Point(130, 22);
			this.labelLine3.Name = "labelLine3";
			this.labelLine3.Size = new Size(10, 20);
			this.labelLine3.TabIndex = 7;
			this.labelLine3.Text = "-";
			this.labelLine3.TextAlign = ContentAlignment.MiddleCenter;
			this.numericUpDownSizeMin.Enabled = false;
			this.numericUpDownSizeMin.Location = new Point(57, 22);
			this.numericUpDownSizeMin.Maximum = new decimal(new int[]
			{
				999989,
				0,
				0,
				0
			});
			this.numericUpDownSizeMin.Name = "numericUpDownSizeMin";
			this.numericUpDownSizeMin.Size = new Size(70, 20);
			this.numericUpDownSizeMin.TabIndex = 1;
			this.numericUpDownSizeMin.ValueChanged += new EventHandler(this.OnValueChangedSizeMin);
			this.groupBox4.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.groupBox4.Controls.Add(this.checkBoxUseWidthHeight);
			this.groupBox4.Controls.Add(this.labelHeigth);
			this.groupBox4.Controls.Add(this.labelWidth);
			this.groupBox4.Controls.Add(this.labelLine2);
			this.groupBox4.Controls.Add(this.labelLine1);
			this.groupBox4.Controls.Add(this.numericUpDownHeightMax);
			this.groupBox4.Controls.Add(this.numericUpDownWidthMax);
			this.groupBox4.Controls.Add(this.numericUpDownHeightMin);
			this.groupBox4.Controls.Add(this.numericUpDownWidthMin);
			this.groupBox4.Location = new Point(144, 123);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new Size(380, 49);
			this.groupBox4.TabIndex = 3;
			this.groupBox4.TabStop = false;
			this.checkBoxUseWidthHeight.AutoSize = true;
			this.checkBoxUseWidthHeight.Location = new Point(6, 1);
			this.checkBoxUseWidthHeight.Name = "checkBoxUseWidthHeight";
			this.checkBoxUseWidthHeight.Size = new Size(169, 17);
			this.checkBoxUseWidthHeight.TabIndex = 0;
			this.checkBoxUseWidthHeight.Text = "Use Width/Height Range (pix)";
			this.checkBoxUseWidthHeight.UseVisualStyleBackColor = true;
			this.checkBoxUseWidthHeight.CheckedChanged += new EventHandler(this.OnCheckedChangedUseWidthHeight);
			this.labelHeigth.AutoSize = true;
			this.labelHeigth.Location = new Point(179, 26);
			this.labelHeigth.Name = "labelHeigth";
			this.labelHeigth.Size = new Size(45, 13);
			this.labelHeigth.TabIndex = 10;
			this.labelHeigth.Text = "Высота";
			this.labelWidth.AutoSize = true;
			this.labelWidth.Location = new Point(6, 26);
			this.labelWidth.Name = "labelWidth";
			this.labelWidth.Size = new Size(46, 13);
			this.labelWidth.TabIndex = 9;
			this.labelWidth.Text = "Ширина";
			this.labelLine2.Location = new Point(282, 22);
			this.labelLine2.Name = "labelLine2";
			this.labelLine2.Size = new Size(10, 20);
			this.labelLine2.TabIndex = 7;
			this.labelLine2.Text = "-";
			this.labelLine2.TextAlign = ContentAlignment.MiddleCenter;
			this.labelLine1.Location = new Point(110, 22);
			this.labelLine1.Name = "labelLine1";
			this.labelLine1.Size = new Size(10, 20);
			this.labelLine1.TabIndex = 7;
			this.labelLine1.Text = "-";
			this.labelLine1.TextAlign = ContentAlignment.MiddleCenter;
			this.numericUpDownHeightMax.Enabled = false;
			this.numericUpDownHeightMax.Location = new Point(296, 22);
			this.numericUpDownHeightMax.Maximum = new decimal(new int[]
			{
				9999,
				0,
				0,
				0
			});
			this.numericUpDownHeightMax.Name = "numericUpDownHeightMax";
			this.numericUpDownHeightMax.Size = new Size(49, 20);
			this.numericUpDownHeightMax.TabIndex = 4;
			this.numericUpDownHeightMax.Value = new decimal(new int[]
			{
				320,
				0,
				0,
				0
			});
			this.numericUpDownHeightMax.ValueChanged += new EventHandler(this.OnValueChangedHeightMax);
			this.numericUpDownWidthMax.Enabled = false;
			this.numericUpDownWidthMax.Location = new Point(124, 22);
			this.numericUpDownWidthMax.Maximum = new decimal(new int[]
			{
				9999,
				0,
				0,
				0
			});
			this.numericUpDownWidthMax.Name = "numericUpDownWidthMax";
			this.numericUpDownWidthMax.Size = new Size(49, 20);
			this.numericUpDownWidthMax.TabIndex = 2;
			this.numericUpDownWidthMax.Value = new decimal(new int[]
			{
				240,
				0,
				0,
				0
			});
			this.numericUpDownWidthMax.ValueChanged += new EventHandler(this.OnValueChangedWidthMax);
			this.numericUpDownHeightMin.Enabled = false;
			this.numericUpDownHeightMin.Location = new Point(228, 22);
			this.numericUpDownHeightMin.Maximum = new decimal(new int[]
			{
				9999,
				0,
				0,
				0
			});
			this.numericUpDownHeightMin.Name = "numericUpDownHeightMin";
			this.numericUpDownHeightMin.Size = new Size(49, 20);
			this.numericUpDownHeightMin.TabIndex = 3;
			this.numericUpDownHeightMin.ValueChanged += new EventHandler(this.OnValueChangedHeightMin);
			this.numericUpDownWidthMin.Enabled = false;
			this.numericUpDownWidthMin.Location = new Point(57, 22);
			this.numericUpDownWidthMin.Maximum = new decimal(new int[]
			{
				9999,
				0,
				0,
				0
			});
			this.numericUpDownWidthMin.Name = "numericUpDownWidthMin";
			this.numericUpDownWidthMin.Size = new Size(49, 20);
			this.numericUpDownWidthMin.TabIndex = 1;
			this.numericUpDownWidthMin.ValueChanged += new EventHandler(this.OnValueChangedWidthMin);
			this.toolTipInfo.BackColor = Color.Transparent;
			this.toolTipInfo.BordersColor = Color.FromArgb(0, 0, 0);
			this.toolTipInfo.DownColor = Color.FromArgb(210, 228, 253);
			this.toolTipInfo.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.toolTipInfo.OwnerDraw = true;
			this.toolTipInfo.ToolTipIcon = ToolTipIcon.Info;
			this.toolTipInfo.UperColor = Color.FromArgb(244, 248, 254);
			this.tabPageFilters.BackColor = Color.White;
			this.tabPageFilters.Controls.Add(this.checkBoxUseExcludeRegex);
			this.tabPageFilters.Controls.Add(this.checkBoxUseIncludeRegEx);
			this.tabPageFilters.Controls.Add(this.textBoxImageExclude);
			this.tabPageFilters.Controls.Add(this.labelImageExclude);
			this.tabPageFilters.Controls.Add(this.textBoxImageInclude);
			this.tabPageFilters.Controls.Add(this.labelImageInclude);
			this.tabPageFilters.Location = new Point(4, 22);
			this.tabPageFilters.Name = "tabPageFilters";
			this.tabPageFilters.Padding = new Padding(3);
			this.tabPageFilters.Size = new Size(530, 303);
			this.tabPageFilters.TabIndex = 2;
			this.tabPageFilters.Text = "Filters";
			this.labelImageInclude.AutoSize = true;
			this.labelImageInclude.Location = new Point(6, 12);
			this.labelImageInclude.Name = "labelImageInclude";
			this.labelImageInclude.Size = new Size(42, 13);
			this.labelImageInclude.TabIndex = 2;
			this.labelImageInclude.Text = "Include";
			this.textBoxImageInclude.ActivateCtrlA = true;
			this.textBoxImageInclude.FocusSelect = false;
			this.textBoxImageInclude.Location = new Point(6, 28);
			this.textBoxImageInclude.Name = "textBoxImageInclude";
			this.textBoxImageInclude.Size = new Size(354, 20);
			this.textBoxImageInclude.TabIndex = 3;
			this.textBoxImageInclude.WaterText = "";
			this.textBoxImageInclude.WaterTextForeColor = Color.Gray;
			this.textBoxImageInclude.WatreTextFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.labelImageExclude.AutoSize = true;
			this.labelImageExclude.Location = new Point(6, 51);
			this.labelImageExclude.Name = "labelImageExclude";
			this.labelImageExclude.Size = new Size(45, 13);
			this.labelImageExclude.TabIndex = 4;
			this.labelImageExclude.Text = "Exclude";
			this.textBoxImageExclude.ActivateCtrlA = true;
			this.textBoxImageExclude.FocusSelect = false;
			this.textBoxImageExclude.Location = new Point(6, 67);
			this.textBoxImageExclude.Name = "textBoxImageExclude";
			this.textBoxImageExclude.Size = new Size(354, 20);
			this.textBoxImageExclude.TabIndex = 5;
			this.textBoxImageExclude.WaterText = "";
			this.textBoxImageExclude.WaterTextForeColor = Color.Gray;
			this.textBoxImageExclude.WatreTextFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.checkBoxUseIncludeRegEx.AutoSize = true;
			this.checkBoxUseIncludeRegEx.BackColor = Color.Transparent;
			this.checkBoxUseIncludeRegEx.Location = new Point(366, 30);
			this.checkBoxUseIncludeRegEx.Name = "checkBoxUseIncludeRegEx";
			this.checkBoxUseIncludeRegEx.Size = new Size(155, 17);
			this.checkBoxUseIncludeRegEx.TabIndex = 6;
			this.checkBoxUseIncludeRegEx.Text = "Использовать как RegEx";
			this.checkBoxUseIncludeRegEx.UseVisualStyleBackColor = false;
			this.checkBoxUseExcludeRegex.AutoSize = true;
			this.checkBoxUseExcludeRegex.BackColor = Color.Transparent;
			this.checkBoxUseExcludeRegex.Location = new Point(366, 69);
			this.checkBoxUseExcludeRegex.Name = "checkBoxUseExcludeRegex";
			this.checkBoxUseExcludeRegex.Size = new Size(155, 17);
			this.checkBoxUseExcludeRegex.TabIndex = 7;
			this.checkBoxUseExcludeRegex.Text = "Использовать как RegEx";
			this.checkBoxUseExcludeRegex.UseVisualStyleBackColor = false;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.Controls.Add(this.tabControl);
			base.Name = "GoogleImageSettingsControl";
			base.Size = new Size(538, 329);
			this.tabControl.ResumeLayout(false);
			this.tabPageOptionalAttributes.ResumeLayout(false);
			this.tabPageOptionalAttributes.PerformLayout();
			this.tabPageFiltersForImage.ResumeLayout(false);
			this.tabPageFiltersForImage.PerformLayout();
			this.groupBoxOther.ResumeLayout(false);
			this.groupBoxOther.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBoxImageExt.ResumeLayout(false);
			this.groupBoxImageExt.PerformLayout();
			this.groupBoxImageSizeRange.ResumeLayout(false);
			this.groupBoxImageSizeRange.PerformLayout();
			this.numericUpDownSizeMax.EndInit();
			this.numericUpDownSizeMin.EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.numericUpDownHeightMax.EndInit();
			this.numericUpDownWidthMax.EndInit();
			this.numericUpDownHeightMin.EndInit();
			this.numericUpDownWidthMin.EndInit();
			this.tabPageFilters.ResumeLayout(false);
			this.tabPageFilters.PerformLayout();
			base.ResumeLayout(false);
		}
		/// <summary>
		/// Keeps the style text box usable only while its checkbox is checked. The ID and class
		/// handlers below follow the same pattern.
		/// </summary>
		private void OnCheckedChangedUseStyle(object sender, EventArgs e)
		{
			this.textBoxImageStyle.Enabled = this.checkBoxUseStyle.Checked;
		}
		private void OnCheckedChangedUseID(object sender, EventArgs e)
		{
			this.textBoxImageUseID.Enabled = this.checkBoxUseID.Checked;
		}
		private void OnCheckedChangedUseClass(object sender, EventArgs e)
		{
			this.textBoxImageClass.Enabled = this.checkBoxUseClass.Checked;
		}
		/// <summary>
		/// One checkbox gates both ends of the size range, so the pair is always enabled or
		/// disabled together.
		/// </summary>
		private void OnCheckedChangedUseSizeRange(object sender, EventArgs e)
		{
			this.numericUpDownSizeMin.Enabled = this.checkBoxUseSizeRange.Checked;
			this.numericUpDownSizeMax.Enabled = this.checkBoxUseSizeRange.Checked;
		}
		/// <summary>
		/// All four width and height inputs follow the single checkbox; there is no separate switch
		/// for width and height.
		/// </summary>
		private void OnCheckedChangedUseWidthHeight(object sender, EventArgs e)
		{
			this.numericUpDownWidthMin.Enabled = this.checkBoxUseWidthHeight.Checked;
			this.numericUpDownWidthMax.Enabled = this.checkBoxUseWidthHeight.Checked;
			this.numericUpDownHeightMax.Enabled = this.checkBoxUseWidthHeight.Checked;
			this.numericUpDownHeightMin.Enabled = this.checkBoxUseWidthHeight.Checked;
		}
		/// <summary>
		/// Caps the minimum at one below the current maximum and raises the maximum's floor to one
		/// above the current minimum. Example: with min 0 and max 1000, changing min to 10 sets
		/// SizeMin.Maximum to 999 and SizeMax.Minimum to 11.
		/// </summary>
		private void OnValueChangedSizeMin(object sender, EventArgs e)
		{
			int num = 1;
			decimal num2 = this.numericUpDownSizeMax.Value - num;
			this.numericUpDownSizeMin.Maximum = num2;
			num2 = this.numericUpDownSizeMin.Value + num;
			this.numericUpDownSizeMax.Minimum = num2;
		}
		/// <summary>
		/// Applies the same two bounds as the min handler, so either control changing leaves a gap
		/// of at least 1. Example: with min 10, lowering max to 50 keeps SizeMax.Minimum at 11 and
		/// sets SizeMin.Maximum to 49.
		/// </summary>
		private void OnValueChangedSizeMax(object sender, EventArgs e)
		{
			int num = 1;
			decimal num2 = this.numericUpDownSizeMin.Value + num;
			this.numericUpDownSizeMax.Minimum = num2;
			num2 = this.numericUpDownSizeMax.Value - num;
			this.numericUpDownSizeMin.Maximum = num2;
		}
		/// <summary>
		/// The radio buttons are enabled or disabled as a group; the checked button is left as it
		/// was either way.
		/// </summary>
		private void OnCheckedChangedUseAlign(object sender, EventArgs e)
		{
			bool @checked = this.checkBoxUseAlign.Checked;
			this.radioButtonTop.Enabled = @checked;
			this.radioButtonLeft.Enabled = @checked;
			this.radioButtonRight.Enabled = @checked;
			this.radioButtonBottom.Enabled = @checked;
			this.radioButtonMiddle.Enabled = @checked;
		}
		/// <summary>
		/// Same scheme as the size range, applied to width in pixels. Example: with WidthMax 240,
		/// setting min to 20 gives WidthMin.Maximum 239 and WidthMax.Minimum 21.
		/// </summary>
		private void OnValueChangedWidthMin(object sender, EventArgs e)
		{
			int num = 1;
			decimal num2 = this.numericUpDownWidthMax.Value - num;
			this.numericUpDownWidthMin.Maximum = num2;
			num2 = this.numericUpDownWidthMin.Value + num;
			this.numericUpDownWidthMax.Minimum = num2;
		}
		/// <summary>
		/// Mirror of the width-min handler, so the width bounds stay consistent whichever control
		/// the user changes.
		/// </summary>
		private void OnValueChangedWidthMax(object sender, EventArgs e)
		{
			int num = 1;
			decimal num2 = this.numericUpDownWidthMin.Value + num;
			this.numericUpDownWidthMax.Minimum = num2;
			num2 = this.numericUpDownWidthMax.Value - num;
			this.numericUpDownWidthMin.Maximum = num2;
		}
		/// <summary>
		/// Same scheme for height. Example: with HeightMax 320, setting min to 100 gives
		/// HeightMin.Maximum 319 and HeightMax.Minimum 101.
		/// </summary>
		private void OnValueChangedHeightMin(object sender, EventArgs e)
		{
			int num = 1;
			decimal num2 = this.numericUpDownHeightMax.Value - num;
			this.numericUpDownHeightMin.Maximum = num2;
			num2 = this.numericUpDownHeightMin.Value + num;
			this.numericUpDownHeightMax.Minimum = num2;
		}
		/// <summary>
		/// Mirror of the height-min handler. Lowering HeightMax to 150 with min 100 sets
		/// HeightMin.Maximum to 149 and leaves HeightMax.Minimum at 101.
		/// </summary>
		private void OnValueChangedHeightMax(object sender, EventArgs e)
		{
			int num = 1;
			decimal num2 = this.numericUpDownHeightMin.Value + num;
			this.numericUpDownHeightMax.Minimum = num2;
			num2 = this.numericUpDownHeightMax.Value - num;
			this.numericUpDownHeightMin.Maximum = num2;
		}
	}
}
