using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrareDor
{
    /// <summary>
    /// Progress dialog for long saves and exports. It shows itself, without blocking, over its
    /// owner when created; the caller moves CurrentIndex, pumps messages with
    /// Application.DoEvents and sets CloseDialog when the work is done.
    /// </summary>
    public class LoadSaveForm : Form
    {
        private Label labelText;
        private ProgressBar progressBar;
        private bool m_CloseDialog;

        public LoadSaveForm(int maximum, Form owner, string labelText)
        {
            InitializeComponent();
            this.labelText.Text = labelText;
            progressBar.Maximum = maximum;
            Show(owner);
        }

        public int CurrentIndex
        {
            get { return progressBar.Value; }
            set { progressBar.Value = value; }
        }

        public int Maximum
        {
            set { progressBar.Maximum = value; }
        }

        public string LabelText
        {
            set { labelText.Text = value; }
        }

        /// <summary>
        /// Setting it to true closes the dialog.
        /// </summary>
        public bool CloseDialog
        {
            set { m_CloseDialog = value; CheckClosed(); }
        }

        /// <summary>
        /// Closes the dialog if CloseDialog was set and it is still open.
        /// </summary>
        public void CheckClosed()
        {
            if (m_CloseDialog && !IsDisposed)
                Close();
        }

        private void InitializeComponent()
        {
            this.labelText = new Label();
            this.progressBar = new ProgressBar();
            this.SuspendLayout();
            this.labelText.AutoSize = true;
            this.labelText.Location = new Point(12, 12);
            this.labelText.Name = "labelText";
            this.progressBar.Location = new Point(12, 34);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(360, 20);
            this.ClientSize = new Size(384, 68);
            this.ControlBox = false;
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "LoadSaveForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "BrareDor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
