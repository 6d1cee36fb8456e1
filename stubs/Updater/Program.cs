// Stand-in for Updater.exe, the outside updater that is not part of this repository (README,
// "Stand-ins"). Help > Check for update starts it from beside BrareDor.exe; it has no update source
// to ask, says so and ends.
using System;
using System.Windows.Forms;

static class Program
{
    [STAThread]
    static void Main()
    {
        MessageBox.Show("No update source is set, so there is nothing to check.", "BrareDor Updater", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
}
