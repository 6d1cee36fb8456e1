/*
 * Shows a borderless, screen-centered window that resists ordinary closing: OnClosing cancels
 * every close while bCanClose is false, so only ManualClose, which sets the flag first, can
 * dismiss it. Clicking the link label goes through OnClick to Globals.GoToPage.
 */
namespace ElvaVo
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class StartScreenForm : System.Windows.Forms.Form
    {
        protected bool bCanClose;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel linkLabelElvaVo;
        private System.Windows.Forms.Label labelES;   
        private System.ComponentModel.Container components;
        
        public StartScreenForm()
        {
            InitializeComponent();
            bCanClose = false;
        }
        
        // This method allows closing the form from outside Window code
        public void ManualClose()
        {
            // The flag has to be set before Close, or OnClosing would cancel this close too.
            bCanClose = true;
            Close();
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StartScreenForm));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.linkLabelElvaVo = new System.Windows.Forms.LinkLabel();
            this.labelES = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(21, 99);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // linkLabelElvaVo
            // 
            this.linkLabelElvaVo.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelElvaVo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(178)));
            this.linkLabelElvaVo.Location = new System.Drawing.Point(224, 94);
            this.linkLabelElvaVo.Name = "linkLabelElvaVo";
            this.linkLabelElvaVo.Size = new System.Drawing.Size(152, 16);
            this.linkLabelElvaVo.TabIndex = 1;
            this.linkLabelElvaVo.TabStop = true;
            this.linkLabelElvaVo.Text = "www.product-site.example";
            this.linkLabelElvaVo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // labelES
            // 
            this.labelES.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelES.BackColor = System.Drawing.Color.Transparent;
            this.labelES.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(204)));
            this.labelES.Location = new System.Drawing.Point(154, 122);
            this.labelES.Name = "labelES";
            this.labelES.Size = new System.Drawing.Size(292, 16);
            this.labelES.TabIndex = 0;
            this.labelES.Text = "Copyright © 2007-2009 Sample Software";
            this.labelES.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StartScreenForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(600, 150);
            this.Controls.Add(this.labelES);
            this.Controls.Add(this.linkLabelElvaVo);
            this.Controls.Add(this.pictureBox1);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "StartScreenForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "StartScreenForm";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
            this.ResumeLayout(false);
        }

        private void OnClosing(object sender, CancelEventArgs e)
        {
            // Any close request that does not come through ManualClose is cancelled here.
            if (!bCanClose)
            {
                e.Cancel = true;
            }
        }

        private void OnClick(object sender, System.EventArgs e)
        {
            Globals.GoToPage("http://www.product-site.example");
        }

        private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // OnClick does not use its arguments, so nulls are passed.
            OnClick(null, null);
        }

    }
}
