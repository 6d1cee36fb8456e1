using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrareDor
{
    /// <summary>
    /// The crawler's status balloon above the tray while the main window is hidden. MainForm's
    /// timer sets InfoText and sends message 1987, which shows the new text; ShowDialog shows the
    /// balloon without blocking and without taking the focus.
    /// </summary>
    public class CustomNotifyBalloon : Form
    {
        public const int UM_UPDATEINFO = 1987;

        private Label labelInfo;
        private string m_InfoText = String.Empty;

        public CustomNotifyBalloon()
        {
            labelInfo = new Label();
            labelInfo.Dock = DockStyle.Fill;
            labelInfo.Padding = new Padding(8);
            labelInfo.Name = "labelNotifyInfo";
            Controls.Add(labelInfo);
            Name = "CustomNotifyBalloon";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = SystemColors.Info;
            ClientSize = new Size(260, 70);
            Text = Globals.AppName;
        }

        public string InfoText
        {
            set { m_InfoText = value; }
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// Shows the balloon at the bottom right of the screen, over the tray.
        /// </summary>
        public new void ShowDialog()
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width - 8, area.Bottom - Height - 8);
            labelInfo.Text = m_InfoText;
            Show();
        }

        public void HideDialog()
        {
            Hide();
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == UM_UPDATEINFO)
            {
                labelInfo.Text = m_InfoText;
            }
            base.WndProc(ref m);
        }
    }
}
