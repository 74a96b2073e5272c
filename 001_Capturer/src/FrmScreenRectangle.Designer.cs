namespace Capturer
{
    partial class FrmScreenRectangle
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PopMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PopSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.PopCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.PopSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.PopPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.PopLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.PopAccept = new System.Windows.Forms.ToolStripMenuItem();
            this.PopClose = new System.Windows.Forms.ToolStripMenuItem();
            this.ImgPreview = new System.Windows.Forms.PictureBox();
            this.SvdFile = new System.Windows.Forms.SaveFileDialog();
            this.PopMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // PopMain
            // 
            this.PopMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopSelectAll,
            this.PopCopy,
            this.PopSaveAs,
            this.PopPrint,
            PopLine01,
            this.PopAccept,
            this.PopClose});
            this.PopMain.Name = "PopMain";
            this.PopMain.Size = new System.Drawing.Size(174, 142);
            // 
            // PopSelectAll
            // 
            this.PopSelectAll.Name = "PopSelectAll";
            this.PopSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.PopSelectAll.Size = new System.Drawing.Size(173, 22);
            this.PopSelectAll.Text = "Select all";
            this.PopSelectAll.Click += new System.EventHandler(this.PopSelectAll_Click);
            // 
            // PopCopy
            // 
            this.PopCopy.Name = "PopCopy";
            this.PopCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.PopCopy.Size = new System.Drawing.Size(173, 22);
            this.PopCopy.Text = "Copy";
            this.PopCopy.Click += new System.EventHandler(this.PopCopy_Click);
            // 
            // PopSaveAs
            // 
            this.PopSaveAs.Name = "PopSaveAs";
            this.PopSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.PopSaveAs.Size = new System.Drawing.Size(173, 22);
            this.PopSaveAs.Text = "Save as...";
            this.PopSaveAs.Click += new System.EventHandler(this.PopSaveAs_Click);
            // 
            // PopPrint
            // 
            this.PopPrint.Name = "PopPrint";
            this.PopPrint.Size = new System.Drawing.Size(173, 22);
            this.PopPrint.Text = "Print";
            this.PopPrint.Click += new System.EventHandler(this.PopPrint_Click);
            // 
            // PopLine01
            // 
            PopLine01.Name = "PopLine01";
            PopLine01.Size = new System.Drawing.Size(170, 6);
            // 
            // PopAccept
            // 
            this.PopAccept.Name = "PopAccept";
            this.PopAccept.Size = new System.Drawing.Size(173, 22);
            this.PopAccept.Text = "Accept";
            this.PopAccept.Click += new System.EventHandler(this.PopAccept_Click);
            // 
            // PopClose
            // 
            this.PopClose.Name = "PopClose";
            this.PopClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.PopClose.Size = new System.Drawing.Size(173, 22);
            this.PopClose.Text = "Close";
            this.PopClose.Click += new System.EventHandler(this.PopClose_Click);
            // 
            // ImgPreview
            // 
            this.ImgPreview.ContextMenuStrip = this.PopMain;
            this.ImgPreview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImgPreview.Location = new System.Drawing.Point(0, 0);
            this.ImgPreview.Name = "ImgPreview";
            this.ImgPreview.Size = new System.Drawing.Size(100, 100);
            this.ImgPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ImgPreview.TabIndex = 1;
            this.ImgPreview.TabStop = false;
            this.ImgPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.ImgPreview_Paint);
            this.ImgPreview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ImgPreview_MouseDown);
            this.ImgPreview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ImgPreview_MouseMove);
            this.ImgPreview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ImgPreview_MouseUp);
            // 
            // SvdFile
            // 
            this.SvdFile.Filter = "(*.jpg)|*.jpg|(*.png)|*.png|(*.bmp)|*.bmp|(*.tif)|*.tif|(*.gif)|*.gif";
            // 
            // FrmScreenRectangle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(859, 425);
            this.ContextMenuStrip = this.PopMain;
            this.Controls.Add(this.ImgPreview);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmScreenRectangle";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmScreenRectangle";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ImgPreview_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmScreenRectangle_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ImgPreview_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ImgPreview_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ImgPreview_MouseUp);
            this.PopMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.ContextMenuStrip PopMain;
        private System.Windows.Forms.ToolStripMenuItem PopSelectAll;
        private System.Windows.Forms.ToolStripMenuItem PopAccept;
        private System.Windows.Forms.ToolStripSeparator PopLine01;
        private System.Windows.Forms.ToolStripMenuItem PopClose;
        private System.Windows.Forms.PictureBox ImgPreview;
        private System.Windows.Forms.ToolStripMenuItem PopCopy;
        private System.Windows.Forms.ToolStripMenuItem PopSaveAs;
        private System.Windows.Forms.SaveFileDialog SvdFile;
        private System.Windows.Forms.ToolStripMenuItem PopPrint;
    }
}
