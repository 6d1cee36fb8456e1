using System;
using System.Drawing;
using System.Windows.Forms;

namespace ES.Controls
{
    /// <summary>
    /// A text box with a watermark (WaterText) shown while it is empty and not focused. The
    /// watermark is a label over the box, so it never becomes Text.
    /// </summary>
    public class CustomTextBox : TextBox
    {
        private readonly Label m_WaterLabel = new Label();

        public CustomTextBox()
        {
            m_WaterLabel.Dock = DockStyle.Fill;
            m_WaterLabel.ForeColor = Color.Gray;
            m_WaterLabel.BackColor = BackColor;
            m_WaterLabel.Click += delegate { Focus(); };
            Controls.Add(m_WaterLabel);
        }

        /// <summary>
        /// Ctrl+A selects the whole text.
        /// </summary>
        public bool ActivateCtrlA { get; set; }

        /// <summary>
        /// Entering the box selects the whole text.
        /// </summary>
        public bool FocusSelect { get; set; }

        public string WaterText
        {
            get { return m_WaterLabel.Text; }
            set { m_WaterLabel.Text = value; UpdateWaterText(); }
        }

        public Color WaterTextForeColor
        {
            get { return m_WaterLabel.ForeColor; }
            set { m_WaterLabel.ForeColor = value; }
        }

        public Font WatreTextFont
        {
            get { return m_WaterLabel.Font; }
            set { m_WaterLabel.Font = value; }
        }

        /// <summary>
        /// True when url is an absolute http or https address.
        /// </summary>
        public bool ValidateUrl(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// Validates the box's own text.
        /// </summary>
        public bool ValidateUrl()
        {
            return ValidateUrl(Text);
        }

        private void UpdateWaterText()
        {
            m_WaterLabel.Visible = TextLength == 0 && !Focused;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            UpdateWaterText();
            base.OnTextChanged(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (FocusSelect)
                SelectAll();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            UpdateWaterText();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            UpdateWaterText();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (ActivateCtrlA && e.Control && e.KeyCode == Keys.A)
            {
                SelectAll();
                e.SuppressKeyPress = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            m_WaterLabel.BackColor = BackColor;
            base.OnBackColorChanged(e);
        }
    }
}
