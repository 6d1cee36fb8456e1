using System;
using System.Windows.Forms;

namespace ES.Controls
{
    /// <summary>
    /// A double-buffered list view for virtual mode that keeps the sort state: a header click
    /// sets SelectedColumn, or flips SortAscending when the column is already selected, before
    /// the ColumnClick event reaches the owner, which sorts its data by them.
    /// </summary>
    public class VirtualListView : ListView
    {
        public VirtualListView()
        {
            DoubleBuffered = true;
            SelectedColumn = -1;
            SortAscending = true;
        }

        /// <summary>
        /// Index of the column the list is sorted by, -1 for none.
        /// </summary>
        public int SelectedColumn { get; set; }

        public bool SortAscending { get; set; }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            if (e.Column == SelectedColumn)
            {
                SortAscending = !SortAscending;
            }
            else
            {
                SelectedColumn = e.Column;
                SortAscending = true;
            }
            base.OnColumnClick(e);
        }
    }
}
