namespace PicViewer
{
    partial class FrmChild
    {
        private System.ComponentModel.IContainer components = null;

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.PnlBackground = new System.Windows.Forms.Panel();
            this.ImgMain = new System.Windows.Forms.PictureBox();
            this.PnlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgMain)).BeginInit();
            this.SuspendLayout();
            // 
            // PnlBackground
            // 
            this.PnlBackground.AutoScroll = true;
            this.PnlBackground.Controls.Add(this.ImgMain);
            this.PnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlBackground.Location = new System.Drawing.Point(0, 0);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(462, 298);
            this.PnlBackground.TabIndex = 0;
            // 
            // ImgMain
            // 
            this.ImgMain.Location = new System.Drawing.Point(0, 0);
            this.ImgMain.Name = "ImgMain";
            this.ImgMain.Size = new System.Drawing.Size(407, 274);
            this.ImgMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ImgMain.TabIndex = 5;
            this.ImgMain.TabStop = false;
            this.ImgMain.Paint += new System.Windows.Forms.PaintEventHandler(this.ImgMain_Paint);
            this.ImgMain.DoubleClick += new System.EventHandler(this.ImgMain_DoubleClick);
            this.ImgMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ImgMain_MouseDown);
            this.ImgMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ImgMain_MouseMove);
            this.ImgMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ImgMain_MouseUp);
            // 
            // FrmChild
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(462, 298);
            this.Controls.Add(this.PnlBackground);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmChild";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Unnamed";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmChild_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.FrmChild_ResizeEnd);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FrmChild_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FrmChild_DragEnter);
            this.Resize += new System.EventHandler(this.FrmChild_Resize);
            this.PnlBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ImgMain)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.PictureBox ImgMain;
    }
}
