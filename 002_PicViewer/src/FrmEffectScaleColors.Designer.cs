namespace PicViewer
{
    partial class FrmEffectScaleColors
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.MenMain = new System.Windows.Forms.MenuStrip();
            this.MenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.PnlBackground = new System.Windows.Forms.Panel();
            this.CbbBlue = new System.Windows.Forms.ComboBox();
            this.TrbBlue = new System.Windows.Forms.TrackBar();
            this.LblBlue = new System.Windows.Forms.Label();
            this.CbbGreen = new System.Windows.Forms.ComboBox();
            this.TrbGreen = new System.Windows.Forms.TrackBar();
            this.LblGreen = new System.Windows.Forms.Label();
            this.CbbRed = new System.Windows.Forms.ComboBox();
            this.TrbRed = new System.Windows.Forms.TrackBar();
            this.LblRed = new System.Windows.Forms.Label();
            this.OpdOpen = new System.Windows.Forms.OpenFileDialog();
            this.SvdSave = new System.Windows.Forms.SaveFileDialog();
            this.PnlPreview = new System.Windows.Forms.Panel();
            this.ImgPreview = new System.Windows.Forms.PictureBox();
            this.MenMain.SuspendLayout();
            this.PnlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrbBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrbGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrbRed)).BeginInit();
            this.PnlPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(293, 229);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(110, 26);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(177, 229);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // MenMain
            // 
            this.MenMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenFile});
            this.MenMain.Location = new System.Drawing.Point(0, 0);
            this.MenMain.Name = "MenMain";
            this.MenMain.Size = new System.Drawing.Size(574, 24);
            this.MenMain.TabIndex = 3;
            this.MenMain.Text = "menuStrip1";
            // 
            // MenFile
            // 
            this.MenFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenOpen,
            this.MenSaveAs});
            this.MenFile.Name = "MenFile";
            this.MenFile.Size = new System.Drawing.Size(37, 20);
            this.MenFile.Text = "File";
            // 
            // MenOpen
            // 
            this.MenOpen.Name = "MenOpen";
            this.MenOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.MenOpen.Size = new System.Drawing.Size(154, 22);
            this.MenOpen.Text = "Open";
            this.MenOpen.Click += new System.EventHandler(this.MenOpen_Click);
            // 
            // MenSaveAs
            // 
            this.MenSaveAs.Name = "MenSaveAs";
            this.MenSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.MenSaveAs.Size = new System.Drawing.Size(154, 22);
            this.MenSaveAs.Text = "Save as";
            this.MenSaveAs.Click += new System.EventHandler(this.MenSaveAs_Click);
            // 
            // PnlBackground
            // 
            this.PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlBackground.BackColor = System.Drawing.Color.White;
            this.PnlBackground.Controls.Add(this.PnlPreview);
            this.PnlBackground.Controls.Add(this.CbbBlue);
            this.PnlBackground.Controls.Add(this.TrbBlue);
            this.PnlBackground.Controls.Add(this.LblBlue);
            this.PnlBackground.Controls.Add(this.CbbGreen);
            this.PnlBackground.Controls.Add(this.TrbGreen);
            this.PnlBackground.Controls.Add(this.LblGreen);
            this.PnlBackground.Controls.Add(this.CbbRed);
            this.PnlBackground.Controls.Add(this.TrbRed);
            this.PnlBackground.Controls.Add(this.LblRed);
            this.PnlBackground.Location = new System.Drawing.Point(0, 22);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(574, 198);
            this.PnlBackground.TabIndex = 4;
            // 
            // CbbBlue
            // 
            this.CbbBlue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbBlue.FormattingEnabled = true;
            this.CbbBlue.Items.AddRange(new object[] {
            "-80",
            "-60",
            "-40",
            "-20",
            "-10",
            "-5",
            "0",
            "5",
            "10",
            "20",
            "40",
            "60",
            "80"});
            this.CbbBlue.Location = new System.Drawing.Point(508, 137);
            this.CbbBlue.Name = "CbbBlue";
            this.CbbBlue.Size = new System.Drawing.Size(61, 23);
            this.CbbBlue.TabIndex = 8;
            this.CbbBlue.Text = "0";
            this.CbbBlue.TextChanged += new System.EventHandler(this.CbbBlue_TextChanged);
            // 
            // TrbBlue
            // 
            this.TrbBlue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TrbBlue.Location = new System.Drawing.Point(256, 137);
            this.TrbBlue.Maximum = 100;
            this.TrbBlue.Minimum = -100;
            this.TrbBlue.Name = "TrbBlue";
            this.TrbBlue.Size = new System.Drawing.Size(246, 45);
            this.TrbBlue.TabIndex = 7;
            this.TrbBlue.TickFrequency = 10;
            this.TrbBlue.ValueChanged += new System.EventHandler(this.TrbBlue_ValueChanged);
            // 
            // LblBlue
            // 
            this.LblBlue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LblBlue.AutoSize = true;
            this.LblBlue.Location = new System.Drawing.Point(191, 140);
            this.LblBlue.Name = "LblBlue";
            this.LblBlue.Size = new System.Drawing.Size(32, 15);
            this.LblBlue.TabIndex = 6;
            this.LblBlue.Text = "Blue";
            // 
            // CbbGreen
            // 
            this.CbbGreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbGreen.FormattingEnabled = true;
            this.CbbGreen.Items.AddRange(new object[] {
            "-80",
            "-60",
            "-40",
            "-20",
            "-10",
            "-5",
            "0",
            "5",
            "10",
            "20",
            "40",
            "60",
            "80"});
            this.CbbGreen.Location = new System.Drawing.Point(508, 79);
            this.CbbGreen.Name = "CbbGreen";
            this.CbbGreen.Size = new System.Drawing.Size(61, 23);
            this.CbbGreen.TabIndex = 5;
            this.CbbGreen.Text = "0";
            this.CbbGreen.TextChanged += new System.EventHandler(this.CbbGreen_TextChanged);
            // 
            // TrbGreen
            // 
            this.TrbGreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TrbGreen.Location = new System.Drawing.Point(256, 79);
            this.TrbGreen.Maximum = 100;
            this.TrbGreen.Minimum = -100;
            this.TrbGreen.Name = "TrbGreen";
            this.TrbGreen.Size = new System.Drawing.Size(246, 45);
            this.TrbGreen.TabIndex = 4;
            this.TrbGreen.TickFrequency = 10;
            this.TrbGreen.ValueChanged += new System.EventHandler(this.TrbGreen_ValueChanged);
            // 
            // LblGreen
            // 
            this.LblGreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LblGreen.AutoSize = true;
            this.LblGreen.Location = new System.Drawing.Point(191, 82);
            this.LblGreen.Name = "LblGreen";
            this.LblGreen.Size = new System.Drawing.Size(41, 15);
            this.LblGreen.TabIndex = 3;
            this.LblGreen.Text = "Green";
            // 
            // CbbRed
            // 
            this.CbbRed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbRed.FormattingEnabled = true;
            this.CbbRed.Items.AddRange(new object[] {
            "-80",
            "-60",
            "-40",
            "-20",
            "-10",
            "-5",
            "0",
            "5",
            "10",
            "20",
            "40",
            "60",
            "80"});
            this.CbbRed.Location = new System.Drawing.Point(508, 18);
            this.CbbRed.Name = "CbbRed";
            this.CbbRed.Size = new System.Drawing.Size(61, 23);
            this.CbbRed.TabIndex = 2;
            this.CbbRed.Text = "0";
            this.CbbRed.TextChanged += new System.EventHandler(this.CbbRed_TextChanged);
            // 
            // TrbRed
            // 
            this.TrbRed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TrbRed.Location = new System.Drawing.Point(256, 12);
            this.TrbRed.Maximum = 100;
            this.TrbRed.Minimum = -100;
            this.TrbRed.Name = "TrbRed";
            this.TrbRed.Size = new System.Drawing.Size(246, 45);
            this.TrbRed.TabIndex = 1;
            this.TrbRed.TickFrequency = 10;
            this.TrbRed.ValueChanged += new System.EventHandler(this.TrbRed_ValueChanged);
            // 
            // LblRed
            // 
            this.LblRed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LblRed.AutoSize = true;
            this.LblRed.Location = new System.Drawing.Point(191, 18);
            this.LblRed.Name = "LblRed";
            this.LblRed.Size = new System.Drawing.Size(30, 15);
            this.LblRed.TabIndex = 0;
            this.LblRed.Text = "Red";
            // 
            // OpdOpen
            // 
            this.OpdOpen.Filter = "(*.PVSDEF)|*.pvsdef";
            // 
            // SvdSave
            // 
            this.SvdSave.DefaultExt = "pvsdef";
            this.SvdSave.Filter = "(*.PVSDEF)|*.pvsdef";
            // 
            // PnlPreview
            // 
            this.PnlPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlPreview.Controls.Add(this.ImgPreview);
            this.PnlPreview.Location = new System.Drawing.Point(12, 12);
            this.PnlPreview.Name = "PnlPreview";
            this.PnlPreview.Size = new System.Drawing.Size(170, 170);
            this.PnlPreview.TabIndex = 9;
            // 
            // ImgPreview
            // 
            this.ImgPreview.Location = new System.Drawing.Point(0, 0);
            this.ImgPreview.Name = "ImgPreview";
            this.ImgPreview.Size = new System.Drawing.Size(170, 170);
            this.ImgPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ImgPreview.TabIndex = 1;
            this.ImgPreview.TabStop = false;
            // 
            // FrmEffectScaleColors
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(574, 267);
            this.Controls.Add(this.PnlBackground);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.MenMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainMenuStrip = this.MenMain;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 306);
            this.Name = "FrmEffectScaleColors";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scale colors";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEffectScaleColors_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.FrmEffectScaleColors_ResizeEnd);
            this.MenMain.ResumeLayout(false);
            this.MenMain.PerformLayout();
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrbBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrbGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrbRed)).EndInit();
            this.PnlPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.MenuStrip MenMain;
        private System.Windows.Forms.ToolStripMenuItem MenFile;
        private System.Windows.Forms.ToolStripMenuItem MenOpen;
        private System.Windows.Forms.ToolStripMenuItem MenSaveAs;
        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.ComboBox CbbBlue;
        private System.Windows.Forms.TrackBar TrbBlue;
        private System.Windows.Forms.Label LblBlue;
        private System.Windows.Forms.ComboBox CbbGreen;
        private System.Windows.Forms.TrackBar TrbGreen;
        private System.Windows.Forms.Label LblGreen;
        private System.Windows.Forms.ComboBox CbbRed;
        private System.Windows.Forms.TrackBar TrbRed;
        private System.Windows.Forms.Label LblRed;
        private System.Windows.Forms.OpenFileDialog OpdOpen;
        private System.Windows.Forms.SaveFileDialog SvdSave;
        private System.Windows.Forms.Panel PnlPreview;
        private System.Windows.Forms.PictureBox ImgPreview;
    }
}
