using System;
using System.Drawing;
using System.Windows.Forms;

namespace ES.Controls
{
    /// <summary>
    /// A list view that, with ActivateColorLines, colours its rows EvenColor and OddColor in turn.
    /// </summary>
    public class CustomListView : ListView
    {
        public enum EListViewCustomStyles { NotSet }

        private bool m_ActivateColorLines;

        public CustomListView()
        {
            EvenColor = SystemColors.Window;
            OddColor = SystemColors.Window;
        }

        public bool ActivateColorLines
        {
            get { return m_ActivateColorLines; }
            set { m_ActivateColorLines = value; OwnerDraw = value; }
        }

        public Color EvenColor { get; set; }
        public Color OddColor { get; set; }
        public EListViewCustomStyles ListViewCustomStyles { get; set; }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            Color color = e.ItemIndex % 2 == 0 ? EvenColor : OddColor;
            if (e.Item.BackColor != color)
                e.Item.BackColor = color;
            e.DrawDefault = true;
            base.OnDrawItem(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawSubItem(e);
        }
    }
}
