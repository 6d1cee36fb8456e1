using System;
using System.Windows.Forms;

namespace BrareDor
{
    /// <summary>
    /// Each member equals its MessageBoxButtons value, so the casts in Show pass it on unchanged.
    /// </summary>
    public enum MsgBoxButtons { OK = MessageBoxButtons.OK, YesNoCancel = MessageBoxButtons.YesNoCancel, YesNo = MessageBoxButtons.YesNo }

    public enum MsgBoxIcon { None = MessageBoxIcon.None, Warning = MessageBoxIcon.Warning }

    /// <summary>
    /// A separate enum from MsgBoxIcon, so Information reaches its own Show overload.
    /// </summary>
    public enum MsgBoxIcons { Information = MessageBoxIcon.Information }

    /// <summary>
    /// The program's message box, in every call form the forms use. The int forms take the
    /// program's own codes: buttons 0 = OK, 1 = Yes/No/Cancel, 2 = Yes/No, 3 = OK (a report);
    /// icon 0 = none, 1 = information.
    /// </summary>
    public static class MsgBox
    {
        public enum EButtons { YesNo = MessageBoxButtons.YesNo }

        public enum EIcon { Question = MessageBoxIcon.Question }

        /// <summary>
        /// Indexed by the program's button code: 0 and 3 both give OK. Any code outside 0 to 3
        /// throws IndexOutOfRangeException.
        /// </summary>
        private static readonly MessageBoxButtons[] s_Buttons = { MessageBoxButtons.OK, MessageBoxButtons.YesNoCancel, MessageBoxButtons.YesNo, MessageBoxButtons.OK };

        /// <summary>
        /// Only icon codes 0 and 1 are valid. Any other code throws IndexOutOfRangeException.
        /// </summary>
        private static readonly MessageBoxIcon[] s_Icons = { MessageBoxIcon.None, MessageBoxIcon.Information };

        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        public static DialogResult Show(string text, string caption, int buttons, int icon)
        {
            return MessageBox.Show(text, caption, s_Buttons[buttons], s_Icons[icon]);
        }

        public static DialogResult Show(string text, string caption, int buttons, int icon, IWin32Window owner)
        {
            // MessageBox.Show takes the owner first, so the box opens over that window.
            return MessageBox.Show(owner, text, caption, s_Buttons[buttons], s_Icons[icon]);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, IWin32Window owner)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MsgBoxButtons buttons, MsgBoxIcon icon)
        {
            return MessageBox.Show(text, caption, (MessageBoxButtons)buttons, (MessageBoxIcon)icon);
        }

        public static DialogResult Show(string text, string caption, MsgBoxButtons buttons, MsgBoxIcons icon)
        {
            return MessageBox.Show(text, caption, (MessageBoxButtons)buttons, (MessageBoxIcon)icon);
        }

        public static DialogResult Show(string text, string caption, EButtons buttons, EIcon icon)
        {
            return MessageBox.Show(text, caption, (MessageBoxButtons)buttons, (MessageBoxIcon)icon);
        }
    }
}
