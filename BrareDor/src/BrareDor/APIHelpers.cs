using System;
using System.Reflection;
using System.Windows.Forms;

namespace BrareDor
{
    /// <summary>
    /// Messages that the URL list's context menu sends to the main window (MainForm.WndProc);
    /// in the WM_APP range, since Mono posts its own 0x401 (mouse enter) and 0x403 (Invoke).
    /// </summary>
    public enum AppMessages
    {
        UM_LISTDUPLICATEURL = 0x8001,
        UM_LISTEDITURL = 0x8002,
        UM_LISTDELETEURL = 0x8003
    }

    /// <summary>
    /// Sends a window message synchronously. The message goes straight to the control's WndProc,
    /// so it works under Mono, which has no user32 SendMessage.
    /// </summary>
    public static class APIHelpers
    {
        private static readonly MethodInfo s_WndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

        public static void SendMsg(Control target, int msg)
        {
            object[] args = { Message.Create(target.Handle, msg, IntPtr.Zero, IntPtr.Zero) };
            s_WndProc.Invoke(target, args);
        }

        public static void SendMsg(IntPtr hWnd, int msg)
        {
            SendMsg(Control.FromHandle(hWnd), msg);
        }
    }
}
