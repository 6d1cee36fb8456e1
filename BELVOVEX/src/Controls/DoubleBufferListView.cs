using System;
using System.Windows.Forms;

namespace ES.Controls
{
    /// <summary>
    /// A list view painted through a back buffer, so it does not flicker while it fills.
    /// </summary>
    public class DoubleBufferListView : ListView
    {
        public DoubleBufferListView()
        {
            DoubleBuffered = true;
        }
    }
}
