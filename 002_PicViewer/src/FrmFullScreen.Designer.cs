namespace PicViewer
{
    partial class FrmFullScreen
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox ImgMain;
        private System.Windows.Forms.ContextMenuStrip PopImage;
        private System.Windows.Forms.ToolStripMenuItem PopQuit;
        private System.Windows.Forms.ToolStripMenuItem PopImageName;
        private System.Windows.Forms.ToolStripSeparator PopLine01;
        private System.Windows.Forms.ToolStripMenuItem PopSlideshow;
        private System.Windows.Forms.ToolStripMenuItem PopNextImage;
        private System.Windows.Forms.ToolStripMenuItem PopPreviousImage;
        private System.Windows.Forms.ToolStripSeparator PopLine02;
        private System.Windows.Forms.Timer TimSlideshow;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ImgMain = new System.Windows.Forms.PictureBox();
            this.PopImage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PopImageName = new System.Windows.Forms.ToolStripMenuItem();
            this.PopLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.PopSlideshow = new System.Windows.Forms.ToolStripMenuItem();
            this.PopNextImage = new System.Windows.Forms.ToolStripMenuItem();
            this.PopPreviousImage = new System.Windows.Forms.ToolStripMenuItem();
            this.PopLine02 = new System.Windows.Forms.ToolStripSeparator();
            this.PopQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.TimSlideshow = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ImgMain)).BeginInit();
            this.PopImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // ImgMain
            // 
            this.ImgMain.ContextMenuStrip = this.PopImage;
            this.ImgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ImgMain.Location = new System.Drawing.Point(0, 0);
            this.ImgMain.Name = "ImgMain";
            this.ImgMain.Size = new System.Drawing.Size(530, 375);
            this.ImgMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ImgMain.TabIndex = 0;
            this.ImgMain.TabStop = false;
            // 
            // PopImage
            // 
            this.PopImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopImageName,
            this.PopLine01,
            this.PopSlideshow,
            this.PopPreviousImage,
            this.PopNextImage,
            this.PopLine02,
            this.PopQuit});
            this.PopImage.Name = "PopImage";
            this.PopImage.Size = new System.Drawing.Size(236, 148);
            // 
            // PopImageName
            // 
            this.PopImageName.Enabled = false;
            this.PopImageName.Name = "PopImageName";
            this.PopImageName.Size = new System.Drawing.Size(235, 22);
            this.PopImageName.Text = "...";
            // 
            // PopLine01
            // 
            this.PopLine01.Name = "PopLine01";
            this.PopLine01.Size = new System.Drawing.Size(232, 6);
            // 
            // PopSlideshow
            // 
            this.PopSlideshow.Name = "PopSlideshow";
            this.PopSlideshow.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.PopSlideshow.Size = new System.Drawing.Size(235, 22);
            this.PopSlideshow.Text = "Slideshow";
            this.PopSlideshow.Click += new System.EventHandler(this.PopSlideshow_Click);
            // 
            // PopNextImage
            // 
            this.PopNextImage.Name = "PopNextImage";
            this.PopNextImage.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Right;
            this.PopNextImage.Size = new System.Drawing.Size(235, 22);
            this.PopNextImage.Text = "Next Picture";
            this.PopNextImage.Click += new System.EventHandler(this.PopNextImage_Click);
            // 
            // PopPreviousImage
            // 
            this.PopPreviousImage.Name = "PopPreviousImage";
            this.PopPreviousImage.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Left;
            this.PopPreviousImage.Size = new System.Drawing.Size(235, 22);
            this.PopPreviousImage.Text = "Previous Picture";
            this.PopPreviousImage.Click += new System.EventHandler(this.PopPreviousImage_Click);
            // 
            // PopLine02
            // 
            this.PopLine02.Name = "PopLine02";
            this.PopLine02.Size = new System.Drawing.Size(232, 6);
            // 
            // PopQuit
            // 
            this.PopQuit.Name = "PopQuit";
            this.PopQuit.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q;
            this.PopQuit.Size = new System.Drawing.Size(235, 22);
            this.PopQuit.Text = "Quit";
            this.PopQuit.Click += new System.EventHandler(this.PopQuit_Click);
            // 
            // TimSlideshow
            // 
            this.TimSlideshow.Tick += new System.EventHandler(this.TimSlideshow_Tick);
            // 
            // FrmFullScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(530, 375);
            this.Controls.Add(this.ImgMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmFullScreen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmFullScreen";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmFullScreen_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.ImgMain)).EndInit();
            this.PopImage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
