namespace PicViewer
{
    partial class FrmSearch
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PnlBackground = new System.Windows.Forms.Panel();
            this.ChkPreview = new System.Windows.Forms.CheckBox();
            this.ImgPreview = new System.Windows.Forms.PictureBox();
            this.EdtCheckDateDayUntil = new System.Windows.Forms.TextBox();
            this.EdtCheckDateMonthUntil = new System.Windows.Forms.TextBox();
            this.EdtCheckDateYearUntil = new System.Windows.Forms.TextBox();
            this.LblCheckDateUpTo = new System.Windows.Forms.Label();
            this.EdtCheckDateDayFrom = new System.Windows.Forms.TextBox();
            this.EdtCheckDateMonthFrom = new System.Windows.Forms.TextBox();
            this.EdtCheckDateYearFrom = new System.Windows.Forms.TextBox();
            this.ChkCheckDate = new System.Windows.Forms.CheckBox();
            this.LblCheckSizeUpTo = new System.Windows.Forms.Label();
            this.CbbCheckSizeUntil = new System.Windows.Forms.ComboBox();
            this.CbbCheckSizeFrom = new System.Windows.Forms.ComboBox();
            this.ChkCheckSize = new System.Windows.Forms.CheckBox();
            this.ChkSubfolders = new System.Windows.Forms.CheckBox();
            this.LblScan = new System.Windows.Forms.Label();
            this.BtnFolderSelect = new System.Windows.Forms.Button();
            this.CbbFileTypes = new System.Windows.Forms.ComboBox();
            this.LblFileTypes = new System.Windows.Forms.Label();
            this.CbbFolder = new System.Windows.Forms.ComboBox();
            this.LblFolder = new System.Windows.Forms.Label();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnSearch = new System.Windows.Forms.Button();
            this.BtnStop = new System.Windows.Forms.Button();
            this.FldFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.LisImages = new System.Windows.Forms.ListView();
            this.ColName = new System.Windows.Forms.ColumnHeader();
            this.ColType = new System.Windows.Forms.ColumnHeader();
            this.ColSize = new System.Windows.Forms.ColumnHeader();
            this.ColDate = new System.Windows.Forms.ColumnHeader();
            this.ColPath = new System.Windows.Forms.ColumnHeader();
            this.PopFiles = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PopOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.PopOpenExternal = new System.Windows.Forms.ToolStripMenuItem();
            this.PopCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.PopExport = new System.Windows.Forms.ToolStripMenuItem();
            this.TimScan = new System.Windows.Forms.Timer(this.components);
            this.SvdSave = new System.Windows.Forms.SaveFileDialog();
            this.PnlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreview)).BeginInit();
            this.PopFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlBackground
            // 
            this.PnlBackground.BackColor = System.Drawing.Color.White;
            this.PnlBackground.Controls.Add(this.ChkPreview);
            this.PnlBackground.Controls.Add(this.ImgPreview);
            this.PnlBackground.Controls.Add(this.EdtCheckDateDayUntil);
            this.PnlBackground.Controls.Add(this.EdtCheckDateMonthUntil);
            this.PnlBackground.Controls.Add(this.EdtCheckDateYearUntil);
            this.PnlBackground.Controls.Add(this.LblCheckDateUpTo);
            this.PnlBackground.Controls.Add(this.EdtCheckDateDayFrom);
            this.PnlBackground.Controls.Add(this.EdtCheckDateMonthFrom);
            this.PnlBackground.Controls.Add(this.EdtCheckDateYearFrom);
            this.PnlBackground.Controls.Add(this.ChkCheckDate);
            this.PnlBackground.Controls.Add(this.LblCheckSizeUpTo);
            this.PnlBackground.Controls.Add(this.CbbCheckSizeUntil);
            this.PnlBackground.Controls.Add(this.CbbCheckSizeFrom);
            this.PnlBackground.Controls.Add(this.ChkCheckSize);
            this.PnlBackground.Controls.Add(this.ChkSubfolders);
            this.PnlBackground.Controls.Add(this.LblScan);
            this.PnlBackground.Controls.Add(this.BtnFolderSelect);
            this.PnlBackground.Controls.Add(this.CbbFileTypes);
            this.PnlBackground.Controls.Add(this.LblFileTypes);
            this.PnlBackground.Controls.Add(this.CbbFolder);
            this.PnlBackground.Controls.Add(this.LblFolder);
            this.PnlBackground.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlBackground.Location = new System.Drawing.Point(0, 0);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(634, 265);
            this.PnlBackground.TabIndex = 0;
            // 
            // ChkPreview
            // 
            this.ChkPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ChkPreview.AutoSize = true;
            this.ChkPreview.Checked = true;
            this.ChkPreview.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkPreview.Location = new System.Drawing.Point(444, 209);
            this.ChkPreview.Name = "ChkPreview";
            this.ChkPreview.Size = new System.Drawing.Size(69, 19);
            this.ChkPreview.TabIndex = 18;
            this.ChkPreview.Text = "Preview";
            this.ChkPreview.UseVisualStyleBackColor = true;
            // 
            // ImgPreview
            // 
            this.ImgPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ImgPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ImgPreview.Location = new System.Drawing.Point(444, 47);
            this.ImgPreview.Name = "ImgPreview";
            this.ImgPreview.Size = new System.Drawing.Size(172, 147);
            this.ImgPreview.TabIndex = 22;
            this.ImgPreview.TabStop = false;
            this.ImgPreview.DoubleClick += new System.EventHandler(this.ImgPreview_DoubleClick);
            // 
            // EdtCheckDateDayUntil
            // 
            this.EdtCheckDateDayUntil.Location = new System.Drawing.Point(299, 174);
            this.EdtCheckDateDayUntil.Name = "EdtCheckDateDayUntil";
            this.EdtCheckDateDayUntil.Size = new System.Drawing.Size(38, 21);
            this.EdtCheckDateDayUntil.TabIndex = 16;
            this.EdtCheckDateDayUntil.Visible = false;
            // 
            // EdtCheckDateMonthUntil
            // 
            this.EdtCheckDateMonthUntil.Location = new System.Drawing.Point(255, 174);
            this.EdtCheckDateMonthUntil.Name = "EdtCheckDateMonthUntil";
            this.EdtCheckDateMonthUntil.Size = new System.Drawing.Size(38, 21);
            this.EdtCheckDateMonthUntil.TabIndex = 15;
            this.EdtCheckDateMonthUntil.Visible = false;
            // 
            // EdtCheckDateYearUntil
            // 
            this.EdtCheckDateYearUntil.Location = new System.Drawing.Point(195, 174);
            this.EdtCheckDateYearUntil.Name = "EdtCheckDateYearUntil";
            this.EdtCheckDateYearUntil.Size = new System.Drawing.Size(54, 21);
            this.EdtCheckDateYearUntil.TabIndex = 14;
            this.EdtCheckDateYearUntil.Visible = false;
            // 
            // LblCheckDateUpTo
            // 
            this.LblCheckDateUpTo.AutoSize = true;
            this.LblCheckDateUpTo.Location = new System.Drawing.Point(35, 180);
            this.LblCheckDateUpTo.Name = "LblCheckDateUpTo";
            this.LblCheckDateUpTo.Size = new System.Drawing.Size(34, 15);
            this.LblCheckDateUpTo.TabIndex = 13;
            this.LblCheckDateUpTo.Text = "up to";
            this.LblCheckDateUpTo.Visible = false;
            // 
            // EdtCheckDateDayFrom
            // 
            this.EdtCheckDateDayFrom.Location = new System.Drawing.Point(299, 143);
            this.EdtCheckDateDayFrom.Name = "EdtCheckDateDayFrom";
            this.EdtCheckDateDayFrom.Size = new System.Drawing.Size(38, 21);
            this.EdtCheckDateDayFrom.TabIndex = 12;
            this.EdtCheckDateDayFrom.Visible = false;
            // 
            // EdtCheckDateMonthFrom
            // 
            this.EdtCheckDateMonthFrom.Location = new System.Drawing.Point(255, 143);
            this.EdtCheckDateMonthFrom.Name = "EdtCheckDateMonthFrom";
            this.EdtCheckDateMonthFrom.Size = new System.Drawing.Size(38, 21);
            this.EdtCheckDateMonthFrom.TabIndex = 11;
            this.EdtCheckDateMonthFrom.Visible = false;
            // 
            // EdtCheckDateYearFrom
            // 
            this.EdtCheckDateYearFrom.Location = new System.Drawing.Point(195, 143);
            this.EdtCheckDateYearFrom.Name = "EdtCheckDateYearFrom";
            this.EdtCheckDateYearFrom.Size = new System.Drawing.Size(54, 21);
            this.EdtCheckDateYearFrom.TabIndex = 10;
            this.EdtCheckDateYearFrom.Visible = false;
            // 
            // ChkCheckDate
            // 
            this.ChkCheckDate.AutoSize = true;
            this.ChkCheckDate.Location = new System.Drawing.Point(13, 145);
            this.ChkCheckDate.Name = "ChkCheckDate";
            this.ChkCheckDate.Size = new System.Drawing.Size(87, 19);
            this.ChkCheckDate.TabIndex = 9;
            this.ChkCheckDate.Text = "Check date";
            this.ChkCheckDate.UseVisualStyleBackColor = true;
            this.ChkCheckDate.Click += new System.EventHandler(this.ChkCheckDate_Click);
            // 
            // LblCheckSizeUpTo
            // 
            this.LblCheckSizeUpTo.AutoSize = true;
            this.LblCheckSizeUpTo.Location = new System.Drawing.Point(35, 110);
            this.LblCheckSizeUpTo.Name = "LblCheckSizeUpTo";
            this.LblCheckSizeUpTo.Size = new System.Drawing.Size(34, 15);
            this.LblCheckSizeUpTo.TabIndex = 7;
            this.LblCheckSizeUpTo.Text = "up to";
            this.LblCheckSizeUpTo.Visible = false;
            // 
            // CbbCheckSizeUntil
            // 
            this.CbbCheckSizeUntil.FormattingEnabled = true;
            this.CbbCheckSizeUntil.Items.AddRange(new object[] {
            "500",
            "1000",
            "2500",
            "5000",
            "10000",
            "25000",
            "50000",
            "100000",
            "250000",
            "500000",
            "750000",
            "1000000"});
            this.CbbCheckSizeUntil.Location = new System.Drawing.Point(195, 107);
            this.CbbCheckSizeUntil.Name = "CbbCheckSizeUntil";
            this.CbbCheckSizeUntil.Size = new System.Drawing.Size(79, 23);
            this.CbbCheckSizeUntil.TabIndex = 8;
            this.CbbCheckSizeUntil.Text = "500000";
            this.CbbCheckSizeUntil.Visible = false;
            // 
            // CbbCheckSizeFrom
            // 
            this.CbbCheckSizeFrom.FormattingEnabled = true;
            this.CbbCheckSizeFrom.Items.AddRange(new object[] {
            "500",
            "1000",
            "2500",
            "5000",
            "10000",
            "25000",
            "50000",
            "100000",
            "250000",
            "500000",
            "750000",
            "1000000"});
            this.CbbCheckSizeFrom.Location = new System.Drawing.Point(195, 77);
            this.CbbCheckSizeFrom.Name = "CbbCheckSizeFrom";
            this.CbbCheckSizeFrom.Size = new System.Drawing.Size(79, 23);
            this.CbbCheckSizeFrom.TabIndex = 6;
            this.CbbCheckSizeFrom.Text = "100000";
            this.CbbCheckSizeFrom.Visible = false;
            // 
            // ChkCheckSize
            // 
            this.ChkCheckSize.AutoSize = true;
            this.ChkCheckSize.Location = new System.Drawing.Point(14, 79);
            this.ChkCheckSize.Name = "ChkCheckSize";
            this.ChkCheckSize.Size = new System.Drawing.Size(85, 19);
            this.ChkCheckSize.TabIndex = 5;
            this.ChkCheckSize.Text = "Check size";
            this.ChkCheckSize.UseVisualStyleBackColor = true;
            this.ChkCheckSize.Click += new System.EventHandler(this.ChkCheckSize_Click);
            // 
            // ChkSubfolders
            // 
            this.ChkSubfolders.AutoSize = true;
            this.ChkSubfolders.Checked = true;
            this.ChkSubfolders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkSubfolders.Location = new System.Drawing.Point(14, 209);
            this.ChkSubfolders.Name = "ChkSubfolders";
            this.ChkSubfolders.Size = new System.Drawing.Size(85, 19);
            this.ChkSubfolders.TabIndex = 17;
            this.ChkSubfolders.Text = "Subfolders";
            this.ChkSubfolders.UseVisualStyleBackColor = true;
            // 
            // LblScan
            // 
            this.LblScan.AutoSize = true;
            this.LblScan.Location = new System.Drawing.Point(11, 240);
            this.LblScan.Name = "LblScan";
            this.LblScan.Size = new System.Drawing.Size(16, 15);
            this.LblScan.TabIndex = 19;
            this.LblScan.Text = "...";
            // 
            // BtnFolderSelect
            // 
            this.BtnFolderSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnFolderSelect.Location = new System.Drawing.Point(507, 9);
            this.BtnFolderSelect.Name = "BtnFolderSelect";
            this.BtnFolderSelect.Size = new System.Drawing.Size(110, 26);
            this.BtnFolderSelect.TabIndex = 2;
            this.BtnFolderSelect.Text = "Selelct";
            this.BtnFolderSelect.UseVisualStyleBackColor = true;
            this.BtnFolderSelect.Click += new System.EventHandler(this.BtnFolderSelect_Click);
            // 
            // CbbFileTypes
            // 
            this.CbbFileTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbFileTypes.FormattingEnabled = true;
            this.CbbFileTypes.Location = new System.Drawing.Point(195, 43);
            this.CbbFileTypes.Name = "CbbFileTypes";
            this.CbbFileTypes.Size = new System.Drawing.Size(243, 23);
            this.CbbFileTypes.TabIndex = 4;
            // 
            // LblFileTypes
            // 
            this.LblFileTypes.AutoSize = true;
            this.LblFileTypes.Location = new System.Drawing.Point(11, 46);
            this.LblFileTypes.Name = "LblFileTypes";
            this.LblFileTypes.Size = new System.Drawing.Size(58, 15);
            this.LblFileTypes.TabIndex = 3;
            this.LblFileTypes.Text = "File types";
            // 
            // CbbFolder
            // 
            this.CbbFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbFolder.FormattingEnabled = true;
            this.CbbFolder.Location = new System.Drawing.Point(123, 9);
            this.CbbFolder.Name = "CbbFolder";
            this.CbbFolder.Size = new System.Drawing.Size(378, 23);
            this.CbbFolder.TabIndex = 1;
            this.CbbFolder.SelectedIndexChanged += new System.EventHandler(this.CbbFolder_SelectedIndexChanged);
            // 
            // LblFolder
            // 
            this.LblFolder.AutoSize = true;
            this.LblFolder.Location = new System.Drawing.Point(10, 12);
            this.LblFolder.Name = "LblFolder";
            this.LblFolder.Size = new System.Drawing.Size(42, 15);
            this.LblFolder.TabIndex = 0;
            this.LblFolder.Text = "Folder";
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(262, 372);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(110, 26);
            this.BtnCancel.TabIndex = 5;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnSearch
            // 
            this.BtnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSearch.Location = new System.Drawing.Point(512, 372);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.Size = new System.Drawing.Size(110, 26);
            this.BtnSearch.TabIndex = 4;
            this.BtnSearch.Text = "Search";
            this.BtnSearch.UseVisualStyleBackColor = true;
            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // BtnStop
            // 
            this.BtnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnStop.Location = new System.Drawing.Point(512, 372);
            this.BtnStop.Name = "BtnStop";
            this.BtnStop.Size = new System.Drawing.Size(110, 25);
            this.BtnStop.TabIndex = 6;
            this.BtnStop.Text = "Stop";
            this.BtnStop.UseVisualStyleBackColor = true;
            this.BtnStop.Click += new System.EventHandler(this.BtnStop_Click);
            // 
            // LisImages
            // 
            this.LisImages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LisImages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColName,
            this.ColType,
            this.ColSize,
            this.ColDate,
            this.ColPath});
            this.LisImages.ContextMenuStrip = this.PopFiles;
            this.LisImages.HideSelection = false;
            this.LisImages.Location = new System.Drawing.Point(0, 265);
            this.LisImages.Name = "LisImages";
            this.LisImages.ShowItemToolTips = true;
            this.LisImages.Size = new System.Drawing.Size(634, 101);
            this.LisImages.TabIndex = 1;
            this.LisImages.UseCompatibleStateImageBehavior = false;
            this.LisImages.View = System.Windows.Forms.View.Details;
            this.LisImages.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.LisImages_ColumnClick);
            this.LisImages.SelectedIndexChanged += new System.EventHandler(this.LisImages_SelectedIndexChanged);
            this.LisImages.DoubleClick += new System.EventHandler(this.LisImages_DoubleClick);
            this.LisImages.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LisImages_KeyUp);
            // 
            // ColName
            // 
            this.ColName.Text = "Name";
            this.ColName.Width = 220;
            // 
            // ColType
            // 
            this.ColType.Text = "Type";
            this.ColType.Width = 80;
            // 
            // ColSize
            // 
            this.ColSize.Text = "Size";
            this.ColSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ColSize.Width = 80;
            // 
            // ColDate
            // 
            this.ColDate.Text = "Date";
            this.ColDate.Width = 190;
            // 
            // ColPath
            // 
            this.ColPath.Text = "Path";
            this.ColPath.Width = 0;
            // 
            // PopFiles
            // 
            this.PopFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopOpen,
            this.PopOpenExternal,
            this.PopCopy,
            this.PopExport});
            this.PopFiles.Name = "PopFiles";
            this.PopFiles.Size = new System.Drawing.Size(157, 92);
            // 
            // PopOpen
            // 
            this.PopOpen.Name = "PopOpen";
            this.PopOpen.Size = new System.Drawing.Size(156, 22);
            this.PopOpen.Text = "Open";
            this.PopOpen.Click += new System.EventHandler(this.LisImages_DoubleClick);
            // 
            // PopOpenExternal
            // 
            this.PopOpenExternal.Name = "PopOpenExternal";
            this.PopOpenExternal.Size = new System.Drawing.Size(156, 22);
            this.PopOpenExternal.Text = "Open (external)";
            this.PopOpenExternal.Click += new System.EventHandler(this.PopOpenExternal_Click);
            // 
            // PopCopy
            // 
            this.PopCopy.Name = "PopCopy";
            this.PopCopy.Size = new System.Drawing.Size(156, 22);
            this.PopCopy.Text = "Copy";
            this.PopCopy.Click += new System.EventHandler(this.PopCopy_Click);
            // 
            // PopExport
            // 
            this.PopExport.Name = "PopExport";
            this.PopExport.Size = new System.Drawing.Size(156, 22);
            this.PopExport.Text = "Export";
            this.PopExport.Click += new System.EventHandler(this.PopExport_Click);
            // 
            // TimScan
            // 
            this.TimScan.Tick += new System.EventHandler(this.TimScan_Tick);
            // 
            // SvdSave
            // 
            this.SvdSave.Filter = "(*.CSV)|*.csv|(*.PVFL)|*.pvfl";
            // 
            // FrmSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(634, 404);
            this.Controls.Add(this.LisImages);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnSearch);
            this.Controls.Add(this.PnlBackground);
            this.Controls.Add(this.BtnStop);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(650, 420);
            this.Name = "FrmSearch";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Search pictures";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSearch_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.FrmSearch_ResizeEnd);
            this.Resize += new System.EventHandler(this.FrmSearch_Resize);
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreview)).EndInit();
            this.PopFiles.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.ComboBox CbbFolder;
        private System.Windows.Forms.Label LblFolder;
        private System.Windows.Forms.ComboBox CbbFileTypes;
        private System.Windows.Forms.Label LblFileTypes;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnSearch;
        private System.Windows.Forms.Button BtnStop;
        private System.Windows.Forms.Button BtnFolderSelect;
        private System.Windows.Forms.FolderBrowserDialog FldFolder;
        private System.Windows.Forms.Label LblScan;
        private System.Windows.Forms.ListView LisImages;
        private System.Windows.Forms.ColumnHeader ColName;
        private System.Windows.Forms.Timer TimScan;
        private System.Windows.Forms.CheckBox ChkSubfolders;
        private System.Windows.Forms.ContextMenuStrip PopFiles;
        private System.Windows.Forms.ToolStripMenuItem PopOpen;
        private System.Windows.Forms.ToolStripMenuItem PopOpenExternal;
        private System.Windows.Forms.ToolStripMenuItem PopCopy;
        private System.Windows.Forms.ToolStripMenuItem PopExport;
        private System.Windows.Forms.SaveFileDialog SvdSave;
        private System.Windows.Forms.ColumnHeader ColType;
        private System.Windows.Forms.ColumnHeader ColSize;
        private System.Windows.Forms.ColumnHeader ColDate;
        private System.Windows.Forms.ColumnHeader ColPath;
        private System.Windows.Forms.CheckBox ChkCheckSize;
        private System.Windows.Forms.Label LblCheckSizeUpTo;
        private System.Windows.Forms.ComboBox CbbCheckSizeUntil;
        private System.Windows.Forms.ComboBox CbbCheckSizeFrom;
        private System.Windows.Forms.TextBox EdtCheckDateDayUntil;
        private System.Windows.Forms.TextBox EdtCheckDateMonthUntil;
        private System.Windows.Forms.TextBox EdtCheckDateYearUntil;
        private System.Windows.Forms.Label LblCheckDateUpTo;
        private System.Windows.Forms.TextBox EdtCheckDateDayFrom;
        private System.Windows.Forms.TextBox EdtCheckDateMonthFrom;
        private System.Windows.Forms.TextBox EdtCheckDateYearFrom;
        private System.Windows.Forms.CheckBox ChkCheckDate;
        private System.Windows.Forms.CheckBox ChkPreview;
        private System.Windows.Forms.PictureBox ImgPreview;
    }
}
