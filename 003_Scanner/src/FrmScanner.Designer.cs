namespace Scanner
{
    partial class FrmScanner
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmScanner));
            this.MenMain = new System.Windows.Forms.MenuStrip();
            this.MenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSelectSource = new System.Windows.Forms.ToolStripMenuItem();
            this.MenAquire = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.MenPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.MenFileLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MenInvertSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.MenRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.MenClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenViewLog = new System.Windows.Forms.ToolStripMenuItem();
            this.MenViewLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.MenLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenUsage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenHelpLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.LisImages = new System.Windows.Forms.ListView();
            this.ColName = new System.Windows.Forms.ColumnHeader();
            this.PopImages = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PopSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.PopInvertSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.PopRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.PopClear = new System.Windows.Forms.ToolStripMenuItem();
            this.PopLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.PopSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.PopCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ImlPreview = new System.Windows.Forms.ImageList(this.components);
            this.SvdSave = new System.Windows.Forms.SaveFileDialog();
            this.MenMain.SuspendLayout();
            this.PopImages.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenMain
            // 
            this.MenMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenFile,
            this.MenEdit,
            this.MenView,
            this.MenHelp});
            this.MenMain.Location = new System.Drawing.Point(0, 0);
            this.MenMain.Name = "MenMain";
            this.MenMain.Size = new System.Drawing.Size(610, 25);
            this.MenMain.TabIndex = 0;
            this.MenMain.Text = "menuStrip1";
            // 
            // MenFile
            // 
            this.MenFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenSelectSource,
            this.MenAquire,
            this.MenSaveAs,
            this.MenPrint,
            this.MenFileLine01,
            this.MenExit});
            this.MenFile.Name = "MenFile";
            this.MenFile.Size = new System.Drawing.Size(39, 21);
            this.MenFile.Text = "File";
            // 
            // MenSelectSource
            // 
            this.MenSelectSource.Name = "MenSelectSource";
            this.MenSelectSource.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.MenSelectSource.Size = new System.Drawing.Size(227, 22);
            this.MenSelectSource.Text = "Select source";
            this.MenSelectSource.Click += new System.EventHandler(this.MenSelectSource_Click);
            // 
            // MenAquire
            // 
            this.MenAquire.Name = "MenAquire";
            this.MenAquire.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.A)));
            this.MenAquire.Size = new System.Drawing.Size(227, 22);
            this.MenAquire.Text = "Aquire";
            this.MenAquire.Click += new System.EventHandler(this.MenAquire_Click);
            // 
            // MenSaveAs
            // 
            this.MenSaveAs.Name = "MenSaveAs";
            this.MenSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.MenSaveAs.Size = new System.Drawing.Size(227, 22);
            this.MenSaveAs.Text = "Save pictures as ...";
            this.MenSaveAs.Click += new System.EventHandler(this.MenSaveAs_Click);
            // 
            // MenPrint
            // 
            this.MenPrint.Name = "MenPrint";
            this.MenPrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.MenPrint.Size = new System.Drawing.Size(227, 22);
            this.MenPrint.Text = "Print";
            this.MenPrint.Click += new System.EventHandler(this.MenPrint_Click);
            // 
            // MenFileLine01
            // 
            this.MenFileLine01.Name = "MenFileLine01";
            this.MenFileLine01.Size = new System.Drawing.Size(224, 6);
            // 
            // MenExit
            // 
            this.MenExit.Name = "MenExit";
            this.MenExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.MenExit.Size = new System.Drawing.Size(227, 22);
            this.MenExit.Text = "Quit";
            this.MenExit.Click += new System.EventHandler(this.MenExit_Click);
            // 
            // MenEdit
            // 
            this.MenEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenSelectAll,
            this.MenInvertSelection,
            this.MenRemove,
            this.MenClear,
            this.toolStripMenuItem1,
            this.MenCopy});
            this.MenEdit.Name = "MenEdit";
            this.MenEdit.Size = new System.Drawing.Size(42, 21);
            this.MenEdit.Text = "Edit";
            // 
            // MenSelectAll
            // 
            this.MenSelectAll.Name = "MenSelectAll";
            this.MenSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.MenSelectAll.Size = new System.Drawing.Size(242, 22);
            this.MenSelectAll.Text = "Select all";
            this.MenSelectAll.Click += new System.EventHandler(this.MenSelectAll_Click);
            // 
            // MenInvertSelection
            // 
            this.MenInvertSelection.Name = "MenInvertSelection";
            this.MenInvertSelection.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.MenInvertSelection.Size = new System.Drawing.Size(242, 22);
            this.MenInvertSelection.Text = "Invert selection";
            this.MenInvertSelection.Click += new System.EventHandler(this.MenInvertSelection_Click);
            // 
            // MenRemove
            // 
            this.MenRemove.Name = "MenRemove";
            this.MenRemove.Size = new System.Drawing.Size(242, 22);
            this.MenRemove.Text = "Remove";
            this.MenRemove.Click += new System.EventHandler(this.MenRemove_Click);
            // 
            // MenClear
            // 
            this.MenClear.Name = "MenClear";
            this.MenClear.Size = new System.Drawing.Size(242, 22);
            this.MenClear.Text = "Clear";
            this.MenClear.Click += new System.EventHandler(this.MenClear_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(239, 6);
            // 
            // MenCopy
            // 
            this.MenCopy.Name = "MenCopy";
            this.MenCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.MenCopy.Size = new System.Drawing.Size(242, 22);
            this.MenCopy.Text = "Copy";
            this.MenCopy.Click += new System.EventHandler(this.MenCopy_Click);
            // 
            // MenView
            // 
            this.MenView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenViewLog,
            this.MenViewLine01,
            this.MenOptions,
            this.MenLanguage});
            this.MenView.Name = "MenView";
            this.MenView.Size = new System.Drawing.Size(47, 21);
            this.MenView.Text = "View";
            // 
            // MenViewLog
            // 
            this.MenViewLog.Name = "MenViewLog";
            this.MenViewLog.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.MenViewLog.Size = new System.Drawing.Size(141, 22);
            this.MenViewLog.Text = "Log";
            this.MenViewLog.Click += new System.EventHandler(this.MenViewLog_Click);
            // 
            // MenViewLine01
            // 
            this.MenViewLine01.Name = "MenViewLine01";
            this.MenViewLine01.Size = new System.Drawing.Size(138, 6);
            // 
            // MenOptions
            // 
            this.MenOptions.Name = "MenOptions";
            this.MenOptions.Size = new System.Drawing.Size(141, 22);
            this.MenOptions.Text = "Options";
            this.MenOptions.Click += new System.EventHandler(this.MenOptions_Click);
            // 
            // MenLanguage
            // 
            this.MenLanguage.Name = "MenLanguage";
            this.MenLanguage.Size = new System.Drawing.Size(141, 22);
            this.MenLanguage.Text = "Language";
            this.MenLanguage.Click += new System.EventHandler(this.MenLanguage_Click);
            // 
            // MenHelp
            // 
            this.MenHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenUsage,
            this.MenHelpLine01,
            this.MenInfo});
            this.MenHelp.Name = "MenHelp";
            this.MenHelp.Size = new System.Drawing.Size(26, 21);
            this.MenHelp.Text = "?";
            // 
            // MenUsage
            // 
            this.MenUsage.Name = "MenUsage";
            this.MenUsage.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.MenUsage.Size = new System.Drawing.Size(124, 22);
            this.MenUsage.Text = "Help";
            this.MenUsage.Click += new System.EventHandler(this.MenUsage_Click);
            // 
            // MenHelpLine01
            // 
            this.MenHelpLine01.Name = "MenHelpLine01";
            this.MenHelpLine01.Size = new System.Drawing.Size(121, 6);
            // 
            // MenInfo
            // 
            this.MenInfo.Name = "MenInfo";
            this.MenInfo.Size = new System.Drawing.Size(124, 22);
            this.MenInfo.Text = "Info";
            this.MenInfo.Click += new System.EventHandler(this.MenInfo_Click);
            // 
            // LisImages
            // 
            this.LisImages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColName});
            this.LisImages.ContextMenuStrip = this.PopImages;
            this.LisImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LisImages.LargeImageList = this.ImlPreview;
            this.LisImages.Location = new System.Drawing.Point(0, 25);
            this.LisImages.Name = "LisImages";
            this.LisImages.Size = new System.Drawing.Size(610, 321);
            this.LisImages.TabIndex = 1;
            this.LisImages.UseCompatibleStateImageBehavior = false;
            this.LisImages.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LisImages_MouseDoubleClick);
            this.LisImages.Resize += new System.EventHandler(this.FrmScanner_Resize);
            // 
            // ColName
            // 
            this.ColName.Text = "Name";
            // 
            // PopImages
            // 
            this.PopImages.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopSelectAll,
            this.PopInvertSelection,
            this.PopRemove,
            this.PopClear,
            this.PopLine01,
            this.PopSaveAs,
            this.PopCopy});
            this.PopImages.Name = "PopImages";
            this.PopImages.Size = new System.Drawing.Size(164, 142);
            // 
            // PopSelectAll
            // 
            this.PopSelectAll.Name = "PopSelectAll";
            this.PopSelectAll.Size = new System.Drawing.Size(163, 22);
            this.PopSelectAll.Text = "Select all";
            this.PopSelectAll.Click += new System.EventHandler(this.MenSelectAll_Click);
            // 
            // PopInvertSelection
            // 
            this.PopInvertSelection.Name = "PopInvertSelection";
            this.PopInvertSelection.Size = new System.Drawing.Size(163, 22);
            this.PopInvertSelection.Text = "Invert selection";
            this.PopInvertSelection.Click += new System.EventHandler(this.MenInvertSelection_Click);
            // 
            // PopRemove
            // 
            this.PopRemove.Name = "PopRemove";
            this.PopRemove.Size = new System.Drawing.Size(163, 22);
            this.PopRemove.Text = "Remove";
            this.PopRemove.Click += new System.EventHandler(this.MenRemove_Click);
            // 
            // PopClear
            // 
            this.PopClear.Name = "PopClear";
            this.PopClear.Size = new System.Drawing.Size(163, 22);
            this.PopClear.Text = "Clear";
            this.PopClear.Click += new System.EventHandler(this.MenClear_Click);
            // 
            // PopLine01
            // 
            this.PopLine01.Name = "PopLine01";
            this.PopLine01.Size = new System.Drawing.Size(160, 6);
            // 
            // PopSaveAs
            // 
            this.PopSaveAs.Name = "PopSaveAs";
            this.PopSaveAs.Size = new System.Drawing.Size(163, 22);
            this.PopSaveAs.Text = "Save as ...";
            this.PopSaveAs.Click += new System.EventHandler(this.MenSaveAs_Click);
            // 
            // PopCopy
            // 
            this.PopCopy.Name = "PopCopy";
            this.PopCopy.Size = new System.Drawing.Size(163, 22);
            this.PopCopy.Text = "Copy";
            this.PopCopy.Click += new System.EventHandler(this.MenCopy_Click);
            // 
            // ImlPreview
            // 
            this.ImlPreview.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.ImlPreview.ImageSize = new System.Drawing.Size(200, 132);
            this.ImlPreview.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // SvdSave
            // 
            this.SvdSave.Filter = "(*.PNG)|*.png|(*.JPG)|*.jpg|(*.BMP)|*.bmp";
            // 
            // FrmScanner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(610, 346);
            this.Controls.Add(this.LisImages);
            this.Controls.Add(this.MenMain);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MenMain;
            this.Name = "FrmScanner";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Scanner";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmScanner_FormClosing);
            this.Shown += new System.EventHandler(this.FrmScanner_Shown);
            this.MenMain.ResumeLayout(false);
            this.MenMain.PerformLayout();
            this.PopImages.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip MenMain;
        private System.Windows.Forms.ToolStripMenuItem MenFile;
        private System.Windows.Forms.ToolStripMenuItem MenSelectSource;
        private System.Windows.Forms.ToolStripMenuItem MenAquire;
        private System.Windows.Forms.ToolStripSeparator MenFileLine01;
        private System.Windows.Forms.ToolStripMenuItem MenExit;
        private System.Windows.Forms.ToolStripMenuItem MenSaveAs;
        private System.Windows.Forms.ToolStripMenuItem MenEdit;
        private System.Windows.Forms.ToolStripMenuItem MenSelectAll;
        private System.Windows.Forms.ToolStripMenuItem MenInvertSelection;
        private System.Windows.Forms.ToolStripMenuItem MenRemove;
        private System.Windows.Forms.ToolStripMenuItem MenClear;
        private System.Windows.Forms.ToolStripMenuItem MenView;
        private System.Windows.Forms.ToolStripMenuItem MenOptions;
        private System.Windows.Forms.ToolStripMenuItem MenLanguage;
        private System.Windows.Forms.ToolStripMenuItem MenHelp;
        private System.Windows.Forms.ToolStripMenuItem MenUsage;
        private System.Windows.Forms.ToolStripMenuItem MenInfo;
        private System.Windows.Forms.ToolStripSeparator MenHelpLine01;
        private System.Windows.Forms.ListView LisImages;
        private System.Windows.Forms.ColumnHeader ColName;
        private System.Windows.Forms.ImageList ImlPreview;
        private System.Windows.Forms.SaveFileDialog SvdSave;
        private System.Windows.Forms.ToolStripMenuItem MenViewLog;
        private System.Windows.Forms.ToolStripSeparator MenViewLine01;
        private System.Windows.Forms.ToolStripMenuItem MenPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem MenCopy;
        private System.Windows.Forms.ContextMenuStrip PopImages;
        private System.Windows.Forms.ToolStripMenuItem PopSelectAll;
        private System.Windows.Forms.ToolStripMenuItem PopInvertSelection;
        private System.Windows.Forms.ToolStripMenuItem PopRemove;
        private System.Windows.Forms.ToolStripMenuItem PopClear;
        private System.Windows.Forms.ToolStripSeparator PopLine01;
        private System.Windows.Forms.ToolStripMenuItem PopSaveAs;
        private System.Windows.Forms.ToolStripMenuItem PopCopy;
    }
}
