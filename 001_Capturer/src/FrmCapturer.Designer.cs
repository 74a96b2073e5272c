namespace Capturer
{
    partial class FrmCapturer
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCapturer));
            this.MenMain = new System.Windows.Forms.MenuStrip();
            this.MenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenCapture = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.MenPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.MenLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenUsage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.PnlSettings = new System.Windows.Forms.Panel();
            this.LblCaptureMode = new System.Windows.Forms.Label();
            this.CbbCaptureMode = new System.Windows.Forms.ComboBox();
            this.BtnDefineRectangle = new System.Windows.Forms.Button();
            this.ChkAutoCapture = new System.Windows.Forms.CheckBox();
            this.NudAutoCaptureInterval = new System.Windows.Forms.NumericUpDown();
            this.LblKeyboard = new System.Windows.Forms.Label();
            this.ChkKeyboardCtrl = new System.Windows.Forms.CheckBox();
            this.ChkKeyboardShift = new System.Windows.Forms.CheckBox();
            this.ChkKeyboardAlt = new System.Windows.Forms.CheckBox();
            this.CbbKeyboardFKey = new System.Windows.Forms.ComboBox();
            this.LblCaptureToFile = new System.Windows.Forms.Label();
            this.EdtCaptureToFile = new System.Windows.Forms.TextBox();
            this.BtnCaptureToFile = new System.Windows.Forms.Button();
            this.ChkCaptureToFileOverwrite = new System.Windows.Forms.CheckBox();
            this.LisWindows = new System.Windows.Forms.ListView();
            this.ColName = new System.Windows.Forms.ColumnHeader();
            this.ColSize = new System.Windows.Forms.ColumnHeader();
            this.ColID = new System.Windows.Forms.ColumnHeader();
            this.ImgPreview = new System.Windows.Forms.PictureBox();
            this.TmrAutoCapture = new System.Windows.Forms.Timer(this.components);
            this.SvdFile = new System.Windows.Forms.SaveFileDialog();
            this.SvdCaptureToFile = new System.Windows.Forms.SaveFileDialog();
            this.MenMain.SuspendLayout();
            this.PnlSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NudAutoCaptureInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // MenMain
            // 
            this.MenMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MenFile, this.MenEdit, this.MenView, this.MenHelp });
            this.MenMain.Location = new System.Drawing.Point(0, 0);
            this.MenMain.Name = "MenMain";
            this.MenMain.Size = new System.Drawing.Size(659, 24);
            this.MenMain.TabIndex = 0;
            // 
            // MenFile
            // 
            this.MenFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MenCapture, this.MenSaveAs, this.MenPrint, this.MenSep1, this.MenExit });
            this.MenFile.Name = "MenFile";
            this.MenFile.Text = "File";
            // 
            // MenCapture
            // 
            this.MenCapture.Name = "MenCapture";
            this.MenCapture.Text = "Capture";
            this.MenCapture.Click += new System.EventHandler(this.MenCapture_Click);
            // 
            // MenSaveAs
            // 
            this.MenSaveAs.Name = "MenSaveAs";
            this.MenSaveAs.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.MenSaveAs.Text = "Save as";
            this.MenSaveAs.Click += new System.EventHandler(this.MenSaveAs_Click);
            // 
            // MenPrint
            // 
            this.MenPrint.Name = "MenPrint";
            this.MenPrint.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P;
            this.MenPrint.Text = "Print";
            this.MenPrint.Click += new System.EventHandler(this.MenPrint_Click);
            // 
            // MenSep1
            // 
            this.MenSep1.Name = "MenSep1";
            // 
            // MenExit
            // 
            this.MenExit.Name = "MenExit";
            this.MenExit.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q;
            this.MenExit.Text = "Exit";
            this.MenExit.Click += new System.EventHandler(this.MenExit_Click);
            // 
            // MenEdit
            // 
            this.MenEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MenCopy });
            this.MenEdit.Name = "MenEdit";
            this.MenEdit.Text = "Edit";
            // 
            // MenCopy
            // 
            this.MenCopy.Name = "MenCopy";
            this.MenCopy.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
            this.MenCopy.Text = "Copy";
            this.MenCopy.Click += new System.EventHandler(this.MenCopy_Click);
            // 
            // MenView
            // 
            this.MenView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MenRefresh, this.MenSep2, this.MenOptions, this.MenLanguage });
            this.MenView.Name = "MenView";
            this.MenView.Text = "View";
            // 
            // MenRefresh
            // 
            this.MenRefresh.Name = "MenRefresh";
            this.MenRefresh.Text = "Refresh window list";
            this.MenRefresh.Click += new System.EventHandler(this.MenRefresh_Click);
            // 
            // MenSep2
            // 
            this.MenSep2.Name = "MenSep2";
            // 
            // MenOptions
            // 
            this.MenOptions.Name = "MenOptions";
            this.MenOptions.Text = "Options";
            this.MenOptions.Click += new System.EventHandler(this.MenOptions_Click);
            // 
            // MenLanguage
            // 
            this.MenLanguage.Name = "MenLanguage";
            this.MenLanguage.Text = "Language";
            this.MenLanguage.Click += new System.EventHandler(this.MenLanguage_Click);
            // 
            // MenHelp
            // 
            this.MenHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MenUsage, this.MenInfo });
            this.MenHelp.Name = "MenHelp";
            this.MenHelp.Text = "?";
            // 
            // MenUsage
            // 
            this.MenUsage.Name = "MenUsage";
            this.MenUsage.Text = "Help";
            this.MenUsage.Click += new System.EventHandler(this.MenUsage_Click);
            // 
            // MenInfo
            // 
            this.MenInfo.Name = "MenInfo";
            this.MenInfo.Text = "Info";
            this.MenInfo.Click += new System.EventHandler(this.MenInfo_Click);
            // 
            // PnlSettings
            // 
            this.PnlSettings.Controls.AddRange(new System.Windows.Forms.Control[] { this.LblCaptureMode, this.CbbCaptureMode, this.BtnDefineRectangle, this.ChkAutoCapture, this.NudAutoCaptureInterval, this.LblKeyboard, this.ChkKeyboardCtrl, this.ChkKeyboardShift, this.ChkKeyboardAlt, this.CbbKeyboardFKey, this.LblCaptureToFile, this.EdtCaptureToFile, this.BtnCaptureToFile, this.ChkCaptureToFileOverwrite });
            this.PnlSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlSettings.Location = new System.Drawing.Point(0, 24);
            this.PnlSettings.Name = "PnlSettings";
            this.PnlSettings.Size = new System.Drawing.Size(659, 100);
            this.PnlSettings.TabIndex = 1;
            // 
            // LblCaptureMode
            // 
            this.LblCaptureMode.AutoSize = true;
            this.LblCaptureMode.Location = new System.Drawing.Point(8, 12);
            this.LblCaptureMode.Name = "LblCaptureMode";
            this.LblCaptureMode.Size = new System.Drawing.Size(110, 15);
            this.LblCaptureMode.TabIndex = 0;
            this.LblCaptureMode.Text = "Capture mode";
            // 
            // CbbCaptureMode
            // 
            this.CbbCaptureMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbCaptureMode.SelectedIndexChanged += new System.EventHandler(this.CaptureSettings_Changed);
            this.CbbCaptureMode.Location = new System.Drawing.Point(190, 8);
            this.CbbCaptureMode.Name = "CbbCaptureMode";
            this.CbbCaptureMode.Size = new System.Drawing.Size(150, 23);
            this.CbbCaptureMode.TabIndex = 1;
            // 
            // BtnDefineRectangle
            // 
            this.BtnDefineRectangle.UseVisualStyleBackColor = true;
            this.BtnDefineRectangle.Click += new System.EventHandler(this.BtnDefineRectangle_Click);
            this.BtnDefineRectangle.Location = new System.Drawing.Point(350, 7);
            this.BtnDefineRectangle.Name = "BtnDefineRectangle";
            this.BtnDefineRectangle.Size = new System.Drawing.Size(160, 26);
            this.BtnDefineRectangle.TabIndex = 2;
            this.BtnDefineRectangle.Text = "Define rectangle";
            // 
            // ChkAutoCapture
            // 
            this.ChkAutoCapture.AutoSize = true;
            this.ChkAutoCapture.CheckedChanged += new System.EventHandler(this.ChkAutoCapture_CheckedChanged);
            this.ChkAutoCapture.Location = new System.Drawing.Point(8, 40);
            this.ChkAutoCapture.Name = "ChkAutoCapture";
            this.ChkAutoCapture.Size = new System.Drawing.Size(120, 19);
            this.ChkAutoCapture.TabIndex = 3;
            this.ChkAutoCapture.Text = "Auto capture";
            // 
            // NudAutoCaptureInterval
            // 
            this.NudAutoCaptureInterval.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.NudAutoCaptureInterval.Maximum = new decimal(new int[] { 86400000, 0, 0, 0 });
            this.NudAutoCaptureInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NudAutoCaptureInterval.Value = new decimal(new int[] { 5000, 0, 0, 0 });
            this.NudAutoCaptureInterval.ValueChanged += new System.EventHandler(this.CaptureSettings_Changed);
            this.NudAutoCaptureInterval.Location = new System.Drawing.Point(190, 38);
            this.NudAutoCaptureInterval.Name = "NudAutoCaptureInterval";
            this.NudAutoCaptureInterval.Size = new System.Drawing.Size(80, 23);
            this.NudAutoCaptureInterval.TabIndex = 4;
            // 
            // LblKeyboard
            // 
            this.LblKeyboard.AutoSize = true;
            this.LblKeyboard.Location = new System.Drawing.Point(340, 42);
            this.LblKeyboard.Name = "LblKeyboard";
            this.LblKeyboard.Size = new System.Drawing.Size(60, 15);
            this.LblKeyboard.TabIndex = 5;
            this.LblKeyboard.Text = "Key";
            // 
            // ChkKeyboardCtrl
            // 
            this.ChkKeyboardCtrl.AutoSize = true;
            this.ChkKeyboardCtrl.CheckedChanged += new System.EventHandler(this.CaptureSettings_Changed);
            this.ChkKeyboardCtrl.Location = new System.Drawing.Point(395, 40);
            this.ChkKeyboardCtrl.Name = "ChkKeyboardCtrl";
            this.ChkKeyboardCtrl.Size = new System.Drawing.Size(55, 19);
            this.ChkKeyboardCtrl.TabIndex = 6;
            this.ChkKeyboardCtrl.Text = "Ctrl";
            // 
            // ChkKeyboardShift
            // 
            this.ChkKeyboardShift.AutoSize = true;
            this.ChkKeyboardShift.CheckedChanged += new System.EventHandler(this.CaptureSettings_Changed);
            this.ChkKeyboardShift.Location = new System.Drawing.Point(455, 40);
            this.ChkKeyboardShift.Name = "ChkKeyboardShift";
            this.ChkKeyboardShift.Size = new System.Drawing.Size(55, 19);
            this.ChkKeyboardShift.TabIndex = 7;
            this.ChkKeyboardShift.Text = "Shift";
            // 
            // ChkKeyboardAlt
            // 
            this.ChkKeyboardAlt.AutoSize = true;
            this.ChkKeyboardAlt.CheckedChanged += new System.EventHandler(this.CaptureSettings_Changed);
            this.ChkKeyboardAlt.Location = new System.Drawing.Point(520, 40);
            this.ChkKeyboardAlt.Name = "ChkKeyboardAlt";
            this.ChkKeyboardAlt.Size = new System.Drawing.Size(45, 19);
            this.ChkKeyboardAlt.TabIndex = 8;
            this.ChkKeyboardAlt.Text = "Alt";
            // 
            // CbbKeyboardFKey
            // 
            this.CbbKeyboardFKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbKeyboardFKey.SelectedIndexChanged += new System.EventHandler(this.CaptureSettings_Changed);
            this.CbbKeyboardFKey.Location = new System.Drawing.Point(570, 38);
            this.CbbKeyboardFKey.Name = "CbbKeyboardFKey";
            this.CbbKeyboardFKey.Size = new System.Drawing.Size(60, 23);
            this.CbbKeyboardFKey.TabIndex = 9;
            // 
            // LblCaptureToFile
            // 
            this.LblCaptureToFile.AutoSize = true;
            this.LblCaptureToFile.Location = new System.Drawing.Point(8, 72);
            this.LblCaptureToFile.Name = "LblCaptureToFile";
            this.LblCaptureToFile.Size = new System.Drawing.Size(110, 15);
            this.LblCaptureToFile.TabIndex = 10;
            this.LblCaptureToFile.Text = "Capture to file";
            // 
            // EdtCaptureToFile
            // 
            this.EdtCaptureToFile.TextChanged += new System.EventHandler(this.CaptureSettings_Changed);
            this.EdtCaptureToFile.Location = new System.Drawing.Point(190, 68);
            this.EdtCaptureToFile.Name = "EdtCaptureToFile";
            this.EdtCaptureToFile.Size = new System.Drawing.Size(300, 23);
            this.EdtCaptureToFile.TabIndex = 11;
            // 
            // BtnCaptureToFile
            // 
            this.BtnCaptureToFile.UseVisualStyleBackColor = true;
            this.BtnCaptureToFile.Click += new System.EventHandler(this.BtnCaptureToFile_Click);
            this.BtnCaptureToFile.Location = new System.Drawing.Point(495, 67);
            this.BtnCaptureToFile.Name = "BtnCaptureToFile";
            this.BtnCaptureToFile.Size = new System.Drawing.Size(30, 25);
            this.BtnCaptureToFile.TabIndex = 12;
            this.BtnCaptureToFile.Text = "...";
            // 
            // ChkCaptureToFileOverwrite
            // 
            this.ChkCaptureToFileOverwrite.AutoSize = true;
            this.ChkCaptureToFileOverwrite.CheckedChanged += new System.EventHandler(this.CaptureSettings_Changed);
            this.ChkCaptureToFileOverwrite.Location = new System.Drawing.Point(535, 70);
            this.ChkCaptureToFileOverwrite.Name = "ChkCaptureToFileOverwrite";
            this.ChkCaptureToFileOverwrite.Size = new System.Drawing.Size(90, 19);
            this.ChkCaptureToFileOverwrite.TabIndex = 13;
            this.ChkCaptureToFileOverwrite.Text = "Overwrite";
            // 
            // LisWindows
            // 
            this.LisWindows.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.ColName, this.ColSize, this.ColID });
            this.LisWindows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LisWindows.FullRowSelect = true;
            this.LisWindows.HideSelection = false;
            this.LisWindows.MultiSelect = false;
            this.LisWindows.View = System.Windows.Forms.View.Details;
            this.LisWindows.Location = new System.Drawing.Point(0, 124);
            this.LisWindows.Name = "LisWindows";
            this.LisWindows.Size = new System.Drawing.Size(449, 297);
            this.LisWindows.TabIndex = 2;
            this.LisWindows.DoubleClick += new System.EventHandler(this.MenCapture_Click);
            // 
            // ColName
            // 
            this.ColName.Text = "Name";
            this.ColName.Width = 250;
            // 
            // ColSize
            // 
            this.ColSize.Text = "Size";
            this.ColSize.Width = 90;
            // 
            // ColID
            // 
            this.ColID.Text = "ID";
            this.ColID.Width = 90;
            // 
            // ImgPreview
            // 
            this.ImgPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ImgPreview.Dock = System.Windows.Forms.DockStyle.Right;
            this.ImgPreview.Location = new System.Drawing.Point(449, 124);
            this.ImgPreview.Name = "ImgPreview";
            this.ImgPreview.Size = new System.Drawing.Size(210, 297);
            this.ImgPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ImgPreview.TabIndex = 3;
            this.ImgPreview.TabStop = false;
            this.ImgPreview.DoubleClick += new System.EventHandler(this.ImgPreview_DoubleClick);
            // 
            // TmrAutoCapture
            // 
            this.TmrAutoCapture.Tick += new System.EventHandler(this.TmrAutoCapture_Tick);
            // 
            // SvdFile
            // 
            this.SvdFile.Filter = "(*.jpg)|*.jpg|(*.png)|*.png|(*.bmp)|*.bmp|(*.tif)|*.tif|(*.gif)|*.gif";
            this.SvdFile.FilterIndex = 2;
            // 
            // SvdCaptureToFile
            // 
            this.SvdCaptureToFile.Filter = "(*.jpg)|*.jpg|(*.png)|*.png|(*.bmp)|*.bmp|(*.tif)|*.tif|(*.gif)|*.gif";
            this.SvdCaptureToFile.FilterIndex = 2;
            // 
            // FrmCapturer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(659, 421);
            this.Controls.Add(this.LisWindows);
            this.Controls.Add(this.ImgPreview);
            this.Controls.Add(this.PnlSettings);
            this.Controls.Add(this.MenMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.MenMain;
            this.Name = "FrmCapturer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Alternate Capturer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCapturer_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCapturer_KeyDown);
            this.Resize += new System.EventHandler(this.FrmCapturer_Resize);
            this.MenMain.ResumeLayout(false);
            this.MenMain.PerformLayout();
            this.PnlSettings.ResumeLayout(false);
            this.PnlSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NudAutoCaptureInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip MenMain;
        private System.Windows.Forms.ToolStripMenuItem MenFile;
        private System.Windows.Forms.ToolStripMenuItem MenCapture;
        private System.Windows.Forms.ToolStripMenuItem MenSaveAs;
        private System.Windows.Forms.ToolStripMenuItem MenPrint;
        private System.Windows.Forms.ToolStripSeparator MenSep1;
        private System.Windows.Forms.ToolStripMenuItem MenExit;
        private System.Windows.Forms.ToolStripMenuItem MenEdit;
        private System.Windows.Forms.ToolStripMenuItem MenCopy;
        private System.Windows.Forms.ToolStripMenuItem MenView;
        private System.Windows.Forms.ToolStripMenuItem MenRefresh;
        private System.Windows.Forms.ToolStripSeparator MenSep2;
        private System.Windows.Forms.ToolStripMenuItem MenOptions;
        private System.Windows.Forms.ToolStripMenuItem MenLanguage;
        private System.Windows.Forms.ToolStripMenuItem MenHelp;
        private System.Windows.Forms.ToolStripMenuItem MenUsage;
        private System.Windows.Forms.ToolStripMenuItem MenInfo;
        private System.Windows.Forms.Panel PnlSettings;
        private System.Windows.Forms.Label LblCaptureMode;
        private System.Windows.Forms.ComboBox CbbCaptureMode;
        private System.Windows.Forms.Button BtnDefineRectangle;
        private System.Windows.Forms.CheckBox ChkAutoCapture;
        private System.Windows.Forms.NumericUpDown NudAutoCaptureInterval;
        private System.Windows.Forms.Label LblKeyboard;
        private System.Windows.Forms.CheckBox ChkKeyboardCtrl;
        private System.Windows.Forms.CheckBox ChkKeyboardShift;
        private System.Windows.Forms.CheckBox ChkKeyboardAlt;
        private System.Windows.Forms.ComboBox CbbKeyboardFKey;
        private System.Windows.Forms.Label LblCaptureToFile;
        private System.Windows.Forms.TextBox EdtCaptureToFile;
        private System.Windows.Forms.Button BtnCaptureToFile;
        private System.Windows.Forms.CheckBox ChkCaptureToFileOverwrite;
        private System.Windows.Forms.ListView LisWindows;
        private System.Windows.Forms.ColumnHeader ColName;
        private System.Windows.Forms.ColumnHeader ColSize;
        private System.Windows.Forms.ColumnHeader ColID;
        private System.Windows.Forms.PictureBox ImgPreview;
        private System.Windows.Forms.Timer TmrAutoCapture;
        private System.Windows.Forms.SaveFileDialog SvdFile;
        private System.Windows.Forms.SaveFileDialog SvdCaptureToFile;
    }
}
