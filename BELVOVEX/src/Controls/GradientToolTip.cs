using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ES.Controls
{
    /// <summary>
    /// A tool tip drawn, when OwnerDraw is set, on a gradient from UperColor to DownColor with a
    /// border of BordersColor.
    /// </summary>
    public class GradientToolTip : ToolTip
    {
        public GradientToolTip()
        {
            UperColor = Color.White;
            DownColor = Color.White;
            BordersColor = Color.Black;
            GradientMode = LinearGradientMode.Vertical;
            Draw += OnDrawGradient;
        }

        public GradientToolTip(System.ComponentModel.IContainer container) : this()
        {
            container.Add(this);
        }

        public Color UperColor { get; set; }
        public Color DownColor { get; set; }
        public Color BordersColor { get; set; }
        public LinearGradientMode GradientMode { get; set; }

        /// <summary>
        /// The gradient paints the background, so the designers' BackColor (Transparent) is only
        /// kept: Mono's ToolTip hands it to a window that refuses a transparent colour.
        /// </summary>
        public new Color BackColor { get; set; }

        private void OnDrawGradient(object sender, DrawToolTipEventArgs e)
        {
            Rectangle r = e.Bounds;
            if (r.Width <= 0 || r.Height <= 0)
                return;
            using (LinearGradientBrush brush = new LinearGradientBrush(r, UperColor, DownColor, GradientMode))
                e.Graphics.FillRectangle(brush, r);
            using (Pen pen = new Pen(BordersColor))
                e.Graphics.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
            int y = r.Y + 3;
            if (!String.IsNullOrEmpty(ToolTipTitle))
            {
                using (Font bold = new Font(e.Font, FontStyle.Bold))
                {
                    TextRenderer.DrawText(e.Graphics, ToolTipTitle, bold, new Point(r.X + 3, y), ForeColor);
                    y += bold.Height;
                }
            }
            TextRenderer.DrawText(e.Graphics, e.ToolTipText, e.Font, new Point(r.X + 3, y), ForeColor);
        }
    }
}
