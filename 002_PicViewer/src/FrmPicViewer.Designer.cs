namespace PicViewer
{
    public partial class FrmPicViewer : System.Windows.Forms.Form
    {
        #region Methodi personalizzati
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPicViewer));
            this.MenMain = new System.Windows.Forms.MenuStrip();
            this.MenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenNew = new System.Windows.Forms.ToolStripMenuItem();
            this.MenOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenReOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSaveSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.MenCreateBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.MenScanImage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenScreenshot = new System.Windows.Forms.ToolStripMenuItem();
            this.MenClose = new System.Windows.Forms.ToolStripMenuItem();
            this.MenCloseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MenCloseAllOthers = new System.Windows.Forms.ToolStripMenuItem();
            this.MenPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.MenFileLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenRecent = new System.Windows.Forms.ToolStripMenuItem();
            this.MenRecentLine = new System.Windows.Forms.ToolStripSeparator();
            this.MenClear = new System.Windows.Forms.ToolStripMenuItem();
            this.MenDeactivate = new System.Windows.Forms.ToolStripMenuItem();
            this.MenRecentFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.MenRecentFolderLine = new System.Windows.Forms.ToolStripSeparator();
            this.MenRecentFolderClear = new System.Windows.Forms.ToolStripMenuItem();
            this.MenRecentFolderDeactivate = new System.Windows.Forms.ToolStripMenuItem();
            this.MenFileLine02 = new System.Windows.Forms.ToolStripSeparator();
            this.MenProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.MenExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenCut = new System.Windows.Forms.ToolStripMenuItem();
            this.MenCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.MenPasteToPicture = new System.Windows.Forms.ToolStripMenuItem();
            this.MenPasteToNew = new System.Windows.Forms.ToolStripMenuItem();
            this.MenPasteAbove = new System.Windows.Forms.ToolStripMenuItem();
            this.MenPasteBelow = new System.Windows.Forms.ToolStripMenuItem();
            this.MenPasteLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.MenPasteRight = new System.Windows.Forms.ToolStripMenuItem();
            this.MenPasteToSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.MenUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.MenRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.MenCrop = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSetSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEditLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenSearchImages = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEditExternal = new System.Windows.Forms.ToolStripMenuItem();
            this.MenView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenZoomOrigin = new System.Windows.Forms.ToolStripMenuItem();
            this.MenZoomFitWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.MenZoomCenterImage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.MenZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.MenPreviousImage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenNextImage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenFullScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSlideshow = new System.Windows.Forms.ToolStripMenuItem();
            this.MenViewLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenEditingMode = new System.Windows.Forms.ToolStripMenuItem();
            this.MenTabFolders = new System.Windows.Forms.ToolStripMenuItem();
            this.MenViewFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.MenFolderPosition = new System.Windows.Forms.ToolStripMenuItem();
            this.MenFolderPositionLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.MenFolderPositionRight = new System.Windows.Forms.ToolStripMenuItem();
            this.MenFolderPositionTop = new System.Windows.Forms.ToolStripMenuItem();
            this.MenFolderPositionBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSynchronizeFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.MenRefreshFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.MenViewLine02 = new System.Windows.Forms.ToolStripSeparator();
            this.MenDrawingOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.MenOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.MenLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffect = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectChangeSize = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectExtend = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectSplit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectArt = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectRelief = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectRandom = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectInvertAlpha = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectBitonal = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectMedian = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenEffectRotateLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectRotateRight = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectRotate = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectMirror = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectFlip = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectSharpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectBlur = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectContrastBrightness = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectScaleColors = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectPixelize = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectNegative = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectGrayscale = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectSwapColors = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectSepia = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectSolarize = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectNormalize = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectReplaceColor = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEffectColorMatrix = new System.Windows.Forms.ToolStripMenuItem();
            this.MenWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.MenTile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenTileVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.MenCascade = new System.Windows.Forms.ToolStripMenuItem();
            this.MenArrangeIcons = new System.Windows.Forms.ToolStripMenuItem();
            this.MenWindowLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenNext = new System.Windows.Forms.ToolStripMenuItem();
            this.MenPrevious = new System.Windows.Forms.ToolStripMenuItem();
            this.MenWindowLine02 = new System.Windows.Forms.ToolStripSeparator();
            this.MenAllowMultiple = new System.Windows.Forms.ToolStripMenuItem();
            this.MenOneInstance = new System.Windows.Forms.ToolStripMenuItem();
            this.MenTools = new System.Windows.Forms.ToolStripMenuItem();
            this.MenToolGIFAnimation = new System.Windows.Forms.ToolStripMenuItem();
            this.MenToolTIFMultipage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenToolCapturer = new System.Windows.Forms.ToolStripMenuItem();
            this.MenToolIconExtractor = new System.Windows.Forms.ToolStripMenuItem();
            this.MenToolImageConverter = new System.Windows.Forms.ToolStripMenuItem();
            this.MenToolFontExport = new System.Windows.Forms.ToolStripMenuItem();
            this.MenToolScanner = new System.Windows.Forms.ToolStripMenuItem();
            this.MenHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenUsage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.MenReadMe = new System.Windows.Forms.ToolStripMenuItem();
            this.MenCheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.MenHelpLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.TlbMain = new System.Windows.Forms.ToolStrip();
            this.BtnNew = new System.Windows.Forms.ToolStripButton();
            this.BtnOpen = new System.Windows.Forms.ToolStripButton();
            this.BtnSave = new System.Windows.Forms.ToolStripButton();
            this.BtnPrint = new System.Windows.Forms.ToolStripButton();
            this.BtnProperties = new System.Windows.Forms.ToolStripButton();
            this.BtnMainSeparator01 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.BtnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.BtnZoomFitToWindow = new System.Windows.Forms.ToolStripButton();
            this.BtnMainSeparator02 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnPreviousFrame = new System.Windows.Forms.ToolStripButton();
            this.BtnNextFrame = new System.Windows.Forms.ToolStripButton();
            this.BtnFullScreen = new System.Windows.Forms.ToolStripButton();
            this.BtnPreviousImage = new System.Windows.Forms.ToolStripButton();
            this.BtnNextImage = new System.Windows.Forms.ToolStripButton();
            this.BtnMainSeparator03 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnViewFolder = new System.Windows.Forms.ToolStripButton();
            this.BtnAllowMultiple = new System.Windows.Forms.ToolStripButton();
            this.BtnMainSeparator04 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnOptions = new System.Windows.Forms.ToolStripButton();
            this.PopTabFolders = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PopTabClose = new System.Windows.Forms.ToolStripMenuItem();
            this.PopTabCloseAllOthers = new System.Windows.Forms.ToolStripMenuItem();
            this.PopTabCopyName = new System.Windows.Forms.ToolStripMenuItem();
            this.OpdFile = new System.Windows.Forms.OpenFileDialog();
            this.SvdFile = new System.Windows.Forms.SaveFileDialog();
            this.PnlStatus = new System.Windows.Forms.Panel();
            this.LblStatus = new System.Windows.Forms.Label();
            this.TimMutex = new System.Windows.Forms.Timer(this.components);
            this.TlbEdit = new System.Windows.Forms.ToolStrip();
            this.BtnEditLine = new System.Windows.Forms.ToolStripButton();
            this.BtnEditArrow = new System.Windows.Forms.ToolStripButton();
            this.BtnEditEllipse = new System.Windows.Forms.ToolStripButton();
            this.BtnEditRectangle = new System.Windows.Forms.ToolStripButton();
            this.BtnEditRoundRectangle = new System.Windows.Forms.ToolStripButton();
            this.BtnEditPolygon = new System.Windows.Forms.ToolStripButton();
            this.BtnEditStar = new System.Windows.Forms.ToolStripButton();
            this.BtnEditSpeechBubble = new System.Windows.Forms.ToolStripButton();
            this.BtnEditHeart = new System.Windows.Forms.ToolStripButton();
            this.BtnEditFreehand = new System.Windows.Forms.ToolStripButton();
            this.BtnEditFreehandFilled = new System.Windows.Forms.ToolStripButton();
            this.BtnEditFloodFill = new System.Windows.Forms.ToolStripButton();
            this.BtnEditTextOut = new System.Windows.Forms.ToolStripButton();
            this.BtnEditColorSelect = new System.Windows.Forms.ToolStripButton();
            this.BtnEditSelectionRectangle = new System.Windows.Forms.ToolStripButton();
            this.BtnEditSelectionRoundRectangle = new System.Windows.Forms.ToolStripButton();
            this.BtnEditSelectionEllipse = new System.Windows.Forms.ToolStripButton();
            this.BtnEditSelectionPolygon = new System.Windows.Forms.ToolStripButton();
            this.BtnEditSelectionStar = new System.Windows.Forms.ToolStripButton();
            this.BtnEditSelectionHeart = new System.Windows.Forms.ToolStripButton();
            this.BtnEditSelectionFreehand = new System.Windows.Forms.ToolStripButton();
            this.BtnEditSeparator01 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnUndo = new System.Windows.Forms.ToolStripButton();
            this.BtnRedo = new System.Windows.Forms.ToolStripButton();
            this.BtnRotateLeft = new System.Windows.Forms.ToolStripButton();
            this.BtnRotateRight = new System.Windows.Forms.ToolStripButton();
            this.BtnEditSeparator02 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnDrawingOptions = new System.Windows.Forms.ToolStripButton();
            this.BtnForegroundColor = new System.Windows.Forms.ToolStripButton();
            this.BtnBackgroundColor = new System.Windows.Forms.ToolStripButton();
            this.BtnSwapColors = new System.Windows.Forms.ToolStripButton();
            this.TabFolders = new System.Windows.Forms.TabControl();
            this.SptFolder = new System.Windows.Forms.Splitter();
            this.PnlFolder = new System.Windows.Forms.Panel();
            this.LisImages = new System.Windows.Forms.ListView();
            this.ColName = new System.Windows.Forms.ColumnHeader();
            this.ColType = new System.Windows.Forms.ColumnHeader();
            this.ColSize = new System.Windows.Forms.ColumnHeader();
            this.ColDate = new System.Windows.Forms.ColumnHeader();
            this.ColPath = new System.Windows.Forms.ColumnHeader();
            this.PopFolder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PopFolderOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.PopFolderOpenExternal = new System.Windows.Forms.ToolStripMenuItem();
            this.PopFolderLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.PopFolderSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.PopFolderLine02 = new System.Windows.Forms.ToolStripSeparator();
            this.PopFolderAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.PopFolderRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.PopFolderClear = new System.Windows.Forms.ToolStripMenuItem();
            this.PopFolderLine03 = new System.Windows.Forms.ToolStripSeparator();
            this.PopFolderImageConverter = new System.Windows.Forms.ToolStripMenuItem();
            this.PopFolderGIFAnimation = new System.Windows.Forms.ToolStripMenuItem();
            this.PopFolderTIFMultipage = new System.Windows.Forms.ToolStripMenuItem();
            this.PopFolderLine04 = new System.Windows.Forms.ToolStripSeparator();
            this.PopFolderCompare = new System.Windows.Forms.ToolStripMenuItem();
            this.PopFolderRename = new System.Windows.Forms.ToolStripMenuItem();
            this.PopFolderDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.PopFolderShred = new System.Windows.Forms.ToolStripMenuItem();
            this.ImlThumbnails = new System.Windows.Forms.ImageList(this.components);
            this.ImlSmall = new System.Windows.Forms.ImageList(this.components);
            this.TlbFolder = new System.Windows.Forms.ToolStrip();
            this.BtnFolderUp = new System.Windows.Forms.ToolStripButton();
            this.BtnFolderSelect = new System.Windows.Forms.ToolStripButton();
            this.BtnFolderRefresh = new System.Windows.Forms.ToolStripButton();
            this.BtnFolderSeparator01 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnFolderAddFile = new System.Windows.Forms.ToolStripButton();
            this.BtnFolderRemoveFile = new System.Windows.Forms.ToolStripButton();
            this.BtnFolderClearList = new System.Windows.Forms.ToolStripButton();
            this.BtnFolderOpenFileList = new System.Windows.Forms.ToolStripButton();
            this.BtnFolderSaveFileList = new System.Windows.Forms.ToolStripButton();
            this.BtnFolderSeparator02 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnFolderThumbnails = new System.Windows.Forms.ToolStripButton();
            this.BtnFolderStopThumbnails = new System.Windows.Forms.ToolStripButton();
            this.CbbFolder = new System.Windows.Forms.ComboBox();
            this.CldColor = new System.Windows.Forms.ColorDialog();
            this.TimThumbnails = new System.Windows.Forms.Timer(this.components);
            this.ImlDefaults = new System.Windows.Forms.ImageList(this.components);
            this.FldBrowse = new System.Windows.Forms.FolderBrowserDialog();
            this.TimScan = new System.Windows.Forms.Timer(this.components);
            this.OpdFileList = new System.Windows.Forms.OpenFileDialog();
            this.SvdFileList = new System.Windows.Forms.SaveFileDialog();
            this.MenEffectOilpainting = new System.Windows.Forms.ToolStripMenuItem();
            this.MenMain.SuspendLayout();
            this.TlbMain.SuspendLayout();
            this.PopTabFolders.SuspendLayout();
            this.PnlStatus.SuspendLayout();
            this.TlbEdit.SuspendLayout();
            this.PnlFolder.SuspendLayout();
            this.PopFolder.SuspendLayout();
            this.TlbFolder.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenMain
            // 
            this.MenMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenFile,
            this.MenEdit,
            this.MenView,
            this.MenEffect,
            this.MenWindow,
            this.MenTools,
            this.MenHelp});
            this.MenMain.Location = new System.Drawing.Point(0, 0);
            this.MenMain.Name = "MenMain";
            this.MenMain.Size = new System.Drawing.Size(711, 24);
            this.MenMain.TabIndex = 0;
            this.MenMain.Text = "MenMain";
            // 
            // MenFile
            // 
            this.MenFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenNew,
            this.MenOpen,
            this.MenReOpen,
            this.MenSave,
            this.MenSaveAs,
            this.MenSaveSelection,
            this.MenCreateBackup,
            this.MenScanImage,
            this.MenScreenshot,
            this.MenClose,
            this.MenCloseAll,
            this.MenCloseAllOthers,
            this.MenPrint,
            this.MenFileLine01,
            this.MenRecent,
            this.MenRecentFolder,
            this.MenFileLine02,
            this.MenProperties,
            this.MenExit});
            this.MenFile.Name = "MenFile";
            this.MenFile.Size = new System.Drawing.Size(37, 20);
            this.MenFile.Text = "File";
            // 
            // MenNew
            // 
            this.MenNew.Name = "MenNew";
            this.MenNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.MenNew.Size = new System.Drawing.Size(262, 22);
            this.MenNew.Text = "New";
            this.MenNew.Click += new System.EventHandler(this.MenNew_Click);
            // 
            // MenOpen
            // 
            this.MenOpen.Name = "MenOpen";
            this.MenOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.MenOpen.Size = new System.Drawing.Size(262, 22);
            this.MenOpen.Text = "Open";
            this.MenOpen.Click += new System.EventHandler(this.MenOpen_Click);
            // 
            // MenReOpen
            // 
            this.MenReOpen.Name = "MenReOpen";
            this.MenReOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.MenReOpen.Size = new System.Drawing.Size(262, 22);
            this.MenReOpen.Text = "Reopen";
            this.MenReOpen.Click += new System.EventHandler(this.MenReOpen_Click);
            // 
            // MenSave
            // 
            this.MenSave.Name = "MenSave";
            this.MenSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.MenSave.Size = new System.Drawing.Size(262, 22);
            this.MenSave.Text = "Save";
            this.MenSave.Click += new System.EventHandler(this.MenSave_Click);
            // 
            // MenSaveAs
            // 
            this.MenSaveAs.Name = "MenSaveAs";
            this.MenSaveAs.Size = new System.Drawing.Size(262, 22);
            this.MenSaveAs.Text = "Save as";
            this.MenSaveAs.Click += new System.EventHandler(this.MenSaveAs_Click);
            // 
            // MenSaveSelection
            // 
            this.MenSaveSelection.Name = "MenSaveSelection";
            this.MenSaveSelection.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.MenSaveSelection.Size = new System.Drawing.Size(262, 22);
            this.MenSaveSelection.Text = "Save selection";
            this.MenSaveSelection.Click += new System.EventHandler(this.MenSaveSelection_Click);
            // 
            // MenCreateBackup
            // 
            this.MenCreateBackup.Name = "MenCreateBackup";
            this.MenCreateBackup.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.K)));
            this.MenCreateBackup.Size = new System.Drawing.Size(262, 22);
            this.MenCreateBackup.Text = "Create  backup";
            this.MenCreateBackup.Click += new System.EventHandler(this.MenCreateBackup_Click);
            // 
            // MenScanImage
            // 
            this.MenScanImage.Name = "MenScanImage";
            this.MenScanImage.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.A)));
            this.MenScanImage.Size = new System.Drawing.Size(262, 22);
            this.MenScanImage.Text = "Scan image";
            this.MenScanImage.Click += new System.EventHandler(this.MenScanImage_Click);
            // 
            // MenScreenshot
            // 
            this.MenScreenshot.Name = "MenScreenshot";
            this.MenScreenshot.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.C)));
            this.MenScreenshot.Size = new System.Drawing.Size(262, 22);
            this.MenScreenshot.Text = "Screenshot";
            this.MenScreenshot.Click += new System.EventHandler(this.MenScreenshot_Click);
            // 
            // MenClose
            // 
            this.MenClose.Name = "MenClose";
            this.MenClose.Size = new System.Drawing.Size(262, 22);
            this.MenClose.Text = "Close";
            this.MenClose.Click += new System.EventHandler(this.MenClose_Click);
            // 
            // MenCloseAll
            // 
            this.MenCloseAll.Name = "MenCloseAll";
            this.MenCloseAll.Size = new System.Drawing.Size(262, 22);
            this.MenCloseAll.Text = "Close all";
            this.MenCloseAll.Click += new System.EventHandler(this.MenCloseAll_Click);
            // 
            // MenCloseAllOthers
            // 
            this.MenCloseAllOthers.Name = "MenCloseAllOthers";
            this.MenCloseAllOthers.Size = new System.Drawing.Size(262, 22);
            this.MenCloseAllOthers.Text = "Close all others";
            this.MenCloseAllOthers.Click += new System.EventHandler(this.MenCloseAllOthers_Click);
            // 
            // MenPrint
            // 
            this.MenPrint.Name = "MenPrint";
            this.MenPrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.MenPrint.Size = new System.Drawing.Size(262, 22);
            this.MenPrint.Text = "Print";
            this.MenPrint.Click += new System.EventHandler(this.MenPrint_Click);
            // 
            // MenFileLine01
            // 
            this.MenFileLine01.Name = "MenFileLine01";
            this.MenFileLine01.Size = new System.Drawing.Size(259, 6);
            // 
            // MenRecent
            // 
            this.MenRecent.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenRecentLine,
            this.MenClear,
            this.MenDeactivate});
            this.MenRecent.Name = "MenRecent";
            this.MenRecent.Size = new System.Drawing.Size(262, 22);
            this.MenRecent.Text = "Recent";
            // 
            // MenRecentLine
            // 
            this.MenRecentLine.Name = "MenRecentLine";
            this.MenRecentLine.Size = new System.Drawing.Size(126, 6);
            // 
            // MenClear
            // 
            this.MenClear.Name = "MenClear";
            this.MenClear.Size = new System.Drawing.Size(129, 22);
            this.MenClear.Text = "Clear";
            this.MenClear.Click += new System.EventHandler(this.MenClear_Click);
            // 
            // MenDeactivate
            // 
            this.MenDeactivate.Name = "MenDeactivate";
            this.MenDeactivate.Size = new System.Drawing.Size(129, 22);
            this.MenDeactivate.Text = "Deactivate";
            this.MenDeactivate.Click += new System.EventHandler(this.MenDeactivate_Click);
            // 
            // MenRecentFolder
            // 
            this.MenRecentFolder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenRecentFolderLine,
            this.MenRecentFolderClear,
            this.MenRecentFolderDeactivate});
            this.MenRecentFolder.Name = "MenRecentFolder";
            this.MenRecentFolder.Size = new System.Drawing.Size(262, 22);
            this.MenRecentFolder.Text = "Recent folders";
            // 
            // MenRecentFolderLine
            // 
            this.MenRecentFolderLine.Name = "MenRecentFolderLine";
            this.MenRecentFolderLine.Size = new System.Drawing.Size(126, 6);
            // 
            // MenRecentFolderClear
            // 
            this.MenRecentFolderClear.Name = "MenRecentFolderClear";
            this.MenRecentFolderClear.Size = new System.Drawing.Size(129, 22);
            this.MenRecentFolderClear.Text = "Clear";
            this.MenRecentFolderClear.Click += new System.EventHandler(this.MenRecentFolderClear_Click);
            // 
            // MenRecentFolderDeactivate
            // 
            this.MenRecentFolderDeactivate.Name = "MenRecentFolderDeactivate";
            this.MenRecentFolderDeactivate.Size = new System.Drawing.Size(129, 22);
            this.MenRecentFolderDeactivate.Text = "Deactivate";
            this.MenRecentFolderDeactivate.Click += new System.EventHandler(this.MenRecentFolderDeactivate_Click);
            // 
            // MenFileLine02
            // 
            this.MenFileLine02.Name = "MenFileLine02";
            this.MenFileLine02.Size = new System.Drawing.Size(259, 6);
            // 
            // MenProperties
            // 
            this.MenProperties.Name = "MenProperties";
            this.MenProperties.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.MenProperties.Size = new System.Drawing.Size(262, 22);
            this.MenProperties.Text = "Properties";
            this.MenProperties.Click += new System.EventHandler(this.MenProperties_Click);
            // 
            // MenExit
            // 
            this.MenExit.Name = "MenExit";
            this.MenExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.MenExit.Size = new System.Drawing.Size(262, 22);
            this.MenExit.Text = "Quit";
            this.MenExit.Click += new System.EventHandler(this.MenExit_Click);
            // 
            // MenEdit
            // 
            this.MenEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenCut,
            this.MenCopy,
            this.MenPaste,
            this.MenPasteToPicture,
            this.MenPasteToNew,
            this.MenPasteAbove,
            this.MenPasteBelow,
            this.MenPasteLeft,
            this.MenPasteRight,
            this.MenPasteToSelection,
            this.MenUndo,
            this.MenRedo,
            this.MenCrop,
            this.MenSetSelection,
            this.MenEditLine01,
            this.MenSearchImages,
            this.MenEditExternal});
            this.MenEdit.Name = "MenEdit";
            this.MenEdit.Size = new System.Drawing.Size(39, 20);
            this.MenEdit.Text = "Edit";
            // 
            // MenCut
            // 
            this.MenCut.Name = "MenCut";
            this.MenCut.Size = new System.Drawing.Size(267, 22);
            this.MenCut.Text = "Cut";
            this.MenCut.Click += new System.EventHandler(this.MenCut_Click);
            // 
            // MenCopy
            // 
            this.MenCopy.Name = "MenCopy";
            this.MenCopy.Size = new System.Drawing.Size(267, 22);
            this.MenCopy.Text = "Copy";
            this.MenCopy.Click += new System.EventHandler(this.MenCopy_Click);
            // 
            // MenPaste
            // 
            this.MenPaste.Name = "MenPaste";
            this.MenPaste.Size = new System.Drawing.Size(267, 22);
            this.MenPaste.Text = "Paste";
            this.MenPaste.Click += new System.EventHandler(this.MenPaste_Click);
            // 
            // MenPasteToPicture
            // 
            this.MenPasteToPicture.Name = "MenPasteToPicture";
            this.MenPasteToPicture.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.MenPasteToPicture.Size = new System.Drawing.Size(267, 22);
            this.MenPasteToPicture.Text = "Paste to picture";
            this.MenPasteToPicture.Click += new System.EventHandler(this.MenPasteToPicture_Click);
            // 
            // MenPasteToNew
            // 
            this.MenPasteToNew.Name = "MenPasteToNew";
            this.MenPasteToNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.MenPasteToNew.Size = new System.Drawing.Size(267, 22);
            this.MenPasteToNew.Text = "Paste to new picture";
            this.MenPasteToNew.Click += new System.EventHandler(this.MenPasteToNew_Click);
            // 
            // MenPasteAbove
            // 
            this.MenPasteAbove.Name = "MenPasteAbove";
            this.MenPasteAbove.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.MenPasteAbove.Size = new System.Drawing.Size(267, 22);
            this.MenPasteAbove.Text = "Paste aboive";
            this.MenPasteAbove.Click += new System.EventHandler(this.MenPasteAbove_Click);
            // 
            // MenPasteBelow
            // 
            this.MenPasteBelow.Name = "MenPasteBelow";
            this.MenPasteBelow.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.W)));
            this.MenPasteBelow.Size = new System.Drawing.Size(267, 22);
            this.MenPasteBelow.Text = "Paste below";
            this.MenPasteBelow.Click += new System.EventHandler(this.MenPasteBelow_Click);
            // 
            // MenPasteLeft
            // 
            this.MenPasteLeft.Name = "MenPasteLeft";
            this.MenPasteLeft.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.MenPasteLeft.Size = new System.Drawing.Size(267, 22);
            this.MenPasteLeft.Text = "Paste left";
            this.MenPasteLeft.Click += new System.EventHandler(this.MenPasteLeft_Click);
            // 
            // MenPasteRight
            // 
            this.MenPasteRight.Name = "MenPasteRight";
            this.MenPasteRight.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.L)));
            this.MenPasteRight.Size = new System.Drawing.Size(267, 22);
            this.MenPasteRight.Text = "Paste right";
            this.MenPasteRight.Click += new System.EventHandler(this.MenPasteRight_Click);
            // 
            // MenPasteToSelection
            // 
            this.MenPasteToSelection.Name = "MenPasteToSelection";
            this.MenPasteToSelection.Size = new System.Drawing.Size(267, 22);
            this.MenPasteToSelection.Text = "Paste to selection";
            this.MenPasteToSelection.Click += new System.EventHandler(this.MenPasteToSelection_Click);
            // 
            // MenUndo
            // 
            this.MenUndo.Name = "MenUndo";
            this.MenUndo.Size = new System.Drawing.Size(267, 22);
            this.MenUndo.Text = "Undo";
            this.MenUndo.Click += new System.EventHandler(this.MenUndo_Click);
            // 
            // MenRedo
            // 
            this.MenRedo.Name = "MenRedo";
            this.MenRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.MenRedo.Size = new System.Drawing.Size(267, 22);
            this.MenRedo.Text = "Redo";
            this.MenRedo.Click += new System.EventHandler(this.MenRedo_Click);
            // 
            // MenCrop
            // 
            this.MenCrop.Name = "MenCrop";
            this.MenCrop.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.MenCrop.Size = new System.Drawing.Size(267, 22);
            this.MenCrop.Text = "Crop to selection";
            this.MenCrop.Click += new System.EventHandler(this.MenCrop_Click);
            // 
            // MenSetSelection
            // 
            this.MenSetSelection.Name = "MenSetSelection";
            this.MenSetSelection.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.MenSetSelection.Size = new System.Drawing.Size(267, 22);
            this.MenSetSelection.Text = "Set selection";
            this.MenSetSelection.Click += new System.EventHandler(this.MenSetSelection_Click);
            // 
            // MenEditLine01
            // 
            this.MenEditLine01.Name = "MenEditLine01";
            this.MenEditLine01.Size = new System.Drawing.Size(264, 6);
            // 
            // MenSearchImages
            // 
            this.MenSearchImages.Name = "MenSearchImages";
            this.MenSearchImages.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.MenSearchImages.Size = new System.Drawing.Size(267, 22);
            this.MenSearchImages.Text = "Search pictures";
            this.MenSearchImages.Click += new System.EventHandler(this.MenSearchImages_Click);
            // 
            // MenEditExternal
            // 
            this.MenEditExternal.Name = "MenEditExternal";
            this.MenEditExternal.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.MenEditExternal.Size = new System.Drawing.Size(267, 22);
            this.MenEditExternal.Text = "Edit with external editor";
            this.MenEditExternal.Click += new System.EventHandler(this.MenEditExternal_Click);
            // 
            // MenView
            // 
            this.MenView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenZoomOrigin,
            this.MenZoomFitWindow,
            this.MenZoomCenterImage,
            this.MenZoomIn,
            this.MenZoomOut,
            this.MenPreviousImage,
            this.MenNextImage,
            this.MenFullScreen,
            this.MenSlideshow,
            this.MenViewLine01,
            this.MenEditingMode,
            this.MenTabFolders,
            this.MenViewFolder,
            this.MenFolderPosition,
            this.MenSynchronizeFolder,
            this.MenRefreshFolder,
            this.MenViewLine02,
            this.MenDrawingOptions,
            this.MenOptions,
            this.MenLanguage});
            this.MenView.Name = "MenView";
            this.MenView.Size = new System.Drawing.Size(44, 20);
            this.MenView.Text = "View";
            // 
            // MenZoomOrigin
            // 
            this.MenZoomOrigin.Name = "MenZoomOrigin";
            this.MenZoomOrigin.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)));
            this.MenZoomOrigin.Size = new System.Drawing.Size(222, 22);
            this.MenZoomOrigin.Text = "Origin size";
            this.MenZoomOrigin.Click += new System.EventHandler(this.MenZoomOrigin_Click);
            // 
            // MenZoomFitWindow
            // 
            this.MenZoomFitWindow.Name = "MenZoomFitWindow";
            this.MenZoomFitWindow.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.LButton)
                        | System.Windows.Forms.Keys.Space)));
            this.MenZoomFitWindow.Size = new System.Drawing.Size(222, 22);
            this.MenZoomFitWindow.Text = "Fit to window";
            this.MenZoomFitWindow.Click += new System.EventHandler(this.MenZoomFitWindow_Click);
            // 
            // MenZoomCenterImage
            // 
            this.MenZoomCenterImage.Name = "MenZoomCenterImage";
            this.MenZoomCenterImage.Size = new System.Drawing.Size(222, 22);
            this.MenZoomCenterImage.Text = "Center picture";
            this.MenZoomCenterImage.Click += new System.EventHandler(this.MenZoomCenterImage_Click);
            // 
            // MenZoomIn
            // 
            this.MenZoomIn.Name = "MenZoomIn";
            this.MenZoomIn.ShortcutKeys = ((System.Windows.Forms.Keys)(((((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.LButton)
                        | System.Windows.Forms.Keys.RButton)
                        | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.F17)));
            this.MenZoomIn.Size = new System.Drawing.Size(222, 22);
            this.MenZoomIn.Text = "Zoom in";
            this.MenZoomIn.Click += new System.EventHandler(this.MenZoomIn_Click);
            // 
            // MenZoomOut
            // 
            this.MenZoomOut.Name = "MenZoomOut";
            this.MenZoomOut.ShortcutKeys = ((System.Windows.Forms.Keys)(((((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.LButton)
                        | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.F17)));
            this.MenZoomOut.Size = new System.Drawing.Size(222, 22);
            this.MenZoomOut.Text = "Zoom out";
            this.MenZoomOut.Click += new System.EventHandler(this.MenZoomOut_Click);
            // 
            // MenPreviousImage
            // 
            this.MenPreviousImage.Name = "MenPreviousImage";
            this.MenPreviousImage.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.LButton)
                        | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Space)));
            this.MenPreviousImage.Size = new System.Drawing.Size(222, 22);
            this.MenPreviousImage.Text = "Previous picture";
            this.MenPreviousImage.Click += new System.EventHandler(this.MenPreviousImage_Click);
            // 
            // MenNextImage
            // 
            this.MenNextImage.Name = "MenNextImage";
            this.MenNextImage.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.LButton)
                        | System.Windows.Forms.Keys.RButton)
                        | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Space)));
            this.MenNextImage.Size = new System.Drawing.Size(222, 22);
            this.MenNextImage.Text = "Next picture";
            this.MenNextImage.Click += new System.EventHandler(this.MenNextImage_Click);
            // 
            // MenFullScreen
            // 
            this.MenFullScreen.Name = "MenFullScreen";
            this.MenFullScreen.ShortcutKeys = System.Windows.Forms.Keys.F11;
            this.MenFullScreen.Size = new System.Drawing.Size(222, 22);
            this.MenFullScreen.Text = "Fullscreen";
            this.MenFullScreen.Click += new System.EventHandler(this.MenFullScreen_Click);
            // 
            // MenSlideshow
            // 
            this.MenSlideshow.Name = "MenSlideshow";
            this.MenSlideshow.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.MenSlideshow.Size = new System.Drawing.Size(222, 22);
            this.MenSlideshow.Text = "Slideshow";
            this.MenSlideshow.Click += new System.EventHandler(this.MenFullScreen_Click);
            // 
            // MenViewLine01
            // 
            this.MenViewLine01.Name = "MenViewLine01";
            this.MenViewLine01.Size = new System.Drawing.Size(219, 6);
            // 
            // MenEditingMode
            // 
            this.MenEditingMode.Name = "MenEditingMode";
            this.MenEditingMode.Size = new System.Drawing.Size(222, 22);
            this.MenEditingMode.Text = "Editing mode";
            this.MenEditingMode.Click += new System.EventHandler(this.MenEditingMode_Click);
            // 
            // MenTabFolders
            // 
            this.MenTabFolders.Checked = true;
            this.MenTabFolders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenTabFolders.Name = "MenTabFolders";
            this.MenTabFolders.Size = new System.Drawing.Size(222, 22);
            this.MenTabFolders.Text = "Tabfolders";
            this.MenTabFolders.Click += new System.EventHandler(this.MenTabFolders_Click);
            // 
            // MenViewFolder
            // 
            this.MenViewFolder.Name = "MenViewFolder";
            this.MenViewFolder.Size = new System.Drawing.Size(222, 22);
            this.MenViewFolder.Text = "Folder";
            this.MenViewFolder.Click += new System.EventHandler(this.MenViewFolder_Click);
            // 
            // MenFolderPosition
            // 
            this.MenFolderPosition.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenFolderPositionLeft,
            this.MenFolderPositionRight,
            this.MenFolderPositionTop,
            this.MenFolderPositionBottom});
            this.MenFolderPosition.Name = "MenFolderPosition";
            this.MenFolderPosition.Size = new System.Drawing.Size(222, 22);
            this.MenFolderPosition.Text = "Folder position";
            // 
            // MenFolderPositionLeft
            // 
            this.MenFolderPositionLeft.Name = "MenFolderPositionLeft";
            this.MenFolderPositionLeft.Size = new System.Drawing.Size(114, 22);
            this.MenFolderPositionLeft.Text = "Left";
            this.MenFolderPositionLeft.Click += new System.EventHandler(this.MenFolderPositionLeft_Click);
            // 
            // MenFolderPositionRight
            // 
            this.MenFolderPositionRight.Name = "MenFolderPositionRight";
            this.MenFolderPositionRight.Size = new System.Drawing.Size(114, 22);
            this.MenFolderPositionRight.Text = "Right";
            this.MenFolderPositionRight.Click += new System.EventHandler(this.MenFolderPositionLeft_Click);
            // 
            // MenFolderPositionTop
            // 
            this.MenFolderPositionTop.Name = "MenFolderPositionTop";
            this.MenFolderPositionTop.Size = new System.Drawing.Size(114, 22);
            this.MenFolderPositionTop.Text = "Top";
            this.MenFolderPositionTop.Click += new System.EventHandler(this.MenFolderPositionLeft_Click);
            // 
            // MenFolderPositionBottom
            // 
            this.MenFolderPositionBottom.Name = "MenFolderPositionBottom";
            this.MenFolderPositionBottom.Size = new System.Drawing.Size(114, 22);
            this.MenFolderPositionBottom.Text = "Bottom";
            this.MenFolderPositionBottom.Click += new System.EventHandler(this.MenFolderPositionLeft_Click);
            // 
            // MenSynchronizeFolder
            // 
            this.MenSynchronizeFolder.Name = "MenSynchronizeFolder";
            this.MenSynchronizeFolder.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.MenSynchronizeFolder.Size = new System.Drawing.Size(222, 22);
            this.MenSynchronizeFolder.Text = "Synchronize folder";
            this.MenSynchronizeFolder.Click += new System.EventHandler(this.MenSynchronizeFolder_Click);
            // 
            // MenRefreshFolder
            // 
            this.MenRefreshFolder.Name = "MenRefreshFolder";
            this.MenRefreshFolder.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.MenRefreshFolder.Size = new System.Drawing.Size(222, 22);
            this.MenRefreshFolder.Text = "Refresh folder";
            this.MenRefreshFolder.Click += new System.EventHandler(this.MenRefreshFolder_Click);
            // 
            // MenViewLine02
            // 
            this.MenViewLine02.Name = "MenViewLine02";
            this.MenViewLine02.Size = new System.Drawing.Size(219, 6);
            // 
            // MenDrawingOptions
            // 
            this.MenDrawingOptions.Name = "MenDrawingOptions";
            this.MenDrawingOptions.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.MenDrawingOptions.Size = new System.Drawing.Size(222, 22);
            this.MenDrawingOptions.Text = "Drawing options";
            this.MenDrawingOptions.Click += new System.EventHandler(this.MenDrawingOptions_Click);
            // 
            // MenOptions
            // 
            this.MenOptions.Name = "MenOptions";
            this.MenOptions.Size = new System.Drawing.Size(222, 22);
            this.MenOptions.Text = "Options";
            this.MenOptions.Click += new System.EventHandler(this.MenOptions_Click);
            // 
            // MenLanguage
            // 
            this.MenLanguage.Name = "MenLanguage";
            this.MenLanguage.Size = new System.Drawing.Size(222, 22);
            this.MenLanguage.Text = "Language";
            this.MenLanguage.Click += new System.EventHandler(this.MenLanguage_Click);
            // 
            // MenEffect
            // 
            this.MenEffect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenEffectChangeSize,
            this.MenEffectExtend,
            this.MenEffectSplit,
            this.MenEffectArt,
            this.MenEffectLine01,
            this.MenEffectRotateLeft,
            this.MenEffectRotateRight,
            this.MenEffectRotate,
            this.MenEffectMirror,
            this.MenEffectFlip,
            this.MenEffectSharpen,
            this.MenEffectBlur,
            this.MenEffectContrastBrightness,
            this.MenEffectScaleColors,
            this.MenEffectPixelize,
            this.MenEffectNegative,
            this.MenEffectGrayscale,
            this.MenEffectSwapColors,
            this.MenEffectSepia,
            this.MenEffectSolarize,
            this.MenEffectNormalize,
            this.MenEffectReplaceColor,
            this.MenEffectColorMatrix});
            this.MenEffect.Name = "MenEffect";
            this.MenEffect.Size = new System.Drawing.Size(49, 20);
            this.MenEffect.Text = "Effect";
            // 
            // MenEffectChangeSize
            // 
            this.MenEffectChangeSize.Name = "MenEffectChangeSize";
            this.MenEffectChangeSize.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.S)));
            this.MenEffectChangeSize.Size = new System.Drawing.Size(245, 22);
            this.MenEffectChangeSize.Text = "Change size";
            this.MenEffectChangeSize.Click += new System.EventHandler(this.MenEffectChangeSize_Click);
            // 
            // MenEffectExtend
            // 
            this.MenEffectExtend.Name = "MenEffectExtend";
            this.MenEffectExtend.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.E)));
            this.MenEffectExtend.Size = new System.Drawing.Size(245, 22);
            this.MenEffectExtend.Text = "Extend";
            this.MenEffectExtend.Click += new System.EventHandler(this.MenEffectExtend_Click);
            // 
            // MenEffectSplit
            // 
            this.MenEffectSplit.Name = "MenEffectSplit";
            this.MenEffectSplit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.T)));
            this.MenEffectSplit.Size = new System.Drawing.Size(245, 22);
            this.MenEffectSplit.Text = "Split";
            this.MenEffectSplit.Click += new System.EventHandler(this.MenEffectSplit_Click);
            // 
            // MenEffectArt
            // 
            this.MenEffectArt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.MenEffectArt.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenEffectRelief,
            this.MenEffectRandom,
            this.MenEffectInvertAlpha,
            this.MenEffectBitonal,
            this.MenEffectMedian,
            this.MenEffectOilpainting});
            this.MenEffectArt.Name = "MenEffectArt";
            this.MenEffectArt.Size = new System.Drawing.Size(245, 22);
            this.MenEffectArt.Text = "Art";
            // 
            // MenEffectRelief
            // 
            this.MenEffectRelief.Name = "MenEffectRelief";
            this.MenEffectRelief.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.Q)));
            this.MenEffectRelief.Size = new System.Drawing.Size(201, 22);
            this.MenEffectRelief.Text = "Relief";
            this.MenEffectRelief.Click += new System.EventHandler(this.MenEffectRelief_Click);
            // 
            // MenEffectRandom
            // 
            this.MenEffectRandom.Name = "MenEffectRandom";
            this.MenEffectRandom.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.X)));
            this.MenEffectRandom.Size = new System.Drawing.Size(201, 22);
            this.MenEffectRandom.Text = "Random";
            this.MenEffectRandom.Click += new System.EventHandler(this.MenEffectRandom_Click);
            // 
            // MenEffectInvertAlpha
            // 
            this.MenEffectInvertAlpha.Name = "MenEffectInvertAlpha";
            this.MenEffectInvertAlpha.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.I)));
            this.MenEffectInvertAlpha.Size = new System.Drawing.Size(201, 22);
            this.MenEffectInvertAlpha.Text = "Invert alpha";
            this.MenEffectInvertAlpha.Click += new System.EventHandler(this.MenEffectInvertAlpha_Click);
            // 
            // MenEffectBitonal
            // 
            this.MenEffectBitonal.Name = "MenEffectBitonal";
            this.MenEffectBitonal.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.D)));
            this.MenEffectBitonal.Size = new System.Drawing.Size(201, 22);
            this.MenEffectBitonal.Text = "Bitonal";
            this.MenEffectBitonal.Click += new System.EventHandler(this.MenEffectBitonal_Click);
            // 
            // MenEffectMedian
            // 
            this.MenEffectMedian.Name = "MenEffectMedian";
            this.MenEffectMedian.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.Y)));
            this.MenEffectMedian.Size = new System.Drawing.Size(201, 22);
            this.MenEffectMedian.Text = "Median";
            this.MenEffectMedian.Click += new System.EventHandler(this.MenEffectMedian_Click);
            // 
            // MenEffectLine01
            // 
            this.MenEffectLine01.Name = "MenEffectLine01";
            this.MenEffectLine01.Size = new System.Drawing.Size(242, 6);
            // 
            // MenEffectRotateLeft
            // 
            this.MenEffectRotateLeft.Name = "MenEffectRotateLeft";
            this.MenEffectRotateLeft.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.L)));
            this.MenEffectRotateLeft.Size = new System.Drawing.Size(245, 22);
            this.MenEffectRotateLeft.Text = "Rotate left";
            this.MenEffectRotateLeft.Click += new System.EventHandler(this.MenEffectRotateLeft_Click);
            // 
            // MenEffectRotateRight
            // 
            this.MenEffectRotateRight.Name = "MenEffectRotateRight";
            this.MenEffectRotateRight.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.R)));
            this.MenEffectRotateRight.Size = new System.Drawing.Size(245, 22);
            this.MenEffectRotateRight.Text = "Rotate right";
            this.MenEffectRotateRight.Click += new System.EventHandler(this.MenEffectRotateRight_Click);
            // 
            // MenEffectRotate
            // 
            this.MenEffectRotate.Name = "MenEffectRotate";
            this.MenEffectRotate.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.A)));
            this.MenEffectRotate.Size = new System.Drawing.Size(245, 22);
            this.MenEffectRotate.Text = "Rotate";
            this.MenEffectRotate.Click += new System.EventHandler(this.MenEffectRotate_Click);
            // 
            // MenEffectMirror
            // 
            this.MenEffectMirror.Name = "MenEffectMirror";
            this.MenEffectMirror.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.M)));
            this.MenEffectMirror.Size = new System.Drawing.Size(245, 22);
            this.MenEffectMirror.Text = "Mirror";
            this.MenEffectMirror.Click += new System.EventHandler(this.MenEffectMirror_Click);
            // 
            // MenEffectFlip
            // 
            this.MenEffectFlip.Name = "MenEffectFlip";
            this.MenEffectFlip.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.F)));
            this.MenEffectFlip.Size = new System.Drawing.Size(245, 22);
            this.MenEffectFlip.Text = "Flip";
            this.MenEffectFlip.Click += new System.EventHandler(this.MenEffectFlip_Click);
            // 
            // MenEffectSharpen
            // 
            this.MenEffectSharpen.Name = "MenEffectSharpen";
            this.MenEffectSharpen.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.S)));
            this.MenEffectSharpen.Size = new System.Drawing.Size(245, 22);
            this.MenEffectSharpen.Text = "Sharpen";
            this.MenEffectSharpen.Click += new System.EventHandler(this.MenEffectSharpen_Click);
            // 
            // MenEffectBlur
            // 
            this.MenEffectBlur.Name = "MenEffectBlur";
            this.MenEffectBlur.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.B)));
            this.MenEffectBlur.Size = new System.Drawing.Size(245, 22);
            this.MenEffectBlur.Text = "Blur";
            this.MenEffectBlur.Click += new System.EventHandler(this.MenEffectBlur_Click);
            // 
            // MenEffectContrastBrightness
            // 
            this.MenEffectContrastBrightness.Name = "MenEffectContrastBrightness";
            this.MenEffectContrastBrightness.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.K)));
            this.MenEffectContrastBrightness.Size = new System.Drawing.Size(245, 22);
            this.MenEffectContrastBrightness.Text = "Contrast/brightness";
            this.MenEffectContrastBrightness.Click += new System.EventHandler(this.MenEffectContrastBrightness_Click);
            // 
            // MenEffectScaleColors
            // 
            this.MenEffectScaleColors.Name = "MenEffectScaleColors";
            this.MenEffectScaleColors.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.J)));
            this.MenEffectScaleColors.Size = new System.Drawing.Size(245, 22);
            this.MenEffectScaleColors.Text = "Scale colors";
            this.MenEffectScaleColors.Click += new System.EventHandler(this.MenEffectScaleColors_Click);
            // 
            // MenEffectPixelize
            // 
            this.MenEffectPixelize.Name = "MenEffectPixelize";
            this.MenEffectPixelize.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.P)));
            this.MenEffectPixelize.Size = new System.Drawing.Size(245, 22);
            this.MenEffectPixelize.Text = "Pixelize";
            this.MenEffectPixelize.Click += new System.EventHandler(this.MenEffectPixelize_Click);
            // 
            // MenEffectNegative
            // 
            this.MenEffectNegative.Name = "MenEffectNegative";
            this.MenEffectNegative.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.V)));
            this.MenEffectNegative.Size = new System.Drawing.Size(245, 22);
            this.MenEffectNegative.Text = "Negative";
            this.MenEffectNegative.Click += new System.EventHandler(this.MenEffectNegative_Click);
            // 
            // MenEffectGrayscale
            // 
            this.MenEffectGrayscale.Name = "MenEffectGrayscale";
            this.MenEffectGrayscale.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.G)));
            this.MenEffectGrayscale.Size = new System.Drawing.Size(245, 22);
            this.MenEffectGrayscale.Text = "Grayscale";
            this.MenEffectGrayscale.Click += new System.EventHandler(this.MenEffectGrayscale_Click);
            // 
            // MenEffectSwapColors
            // 
            this.MenEffectSwapColors.Name = "MenEffectSwapColors";
            this.MenEffectSwapColors.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.W)));
            this.MenEffectSwapColors.Size = new System.Drawing.Size(245, 22);
            this.MenEffectSwapColors.Text = "Swap colors";
            this.MenEffectSwapColors.Click += new System.EventHandler(this.MenEffectSwapColors_Click);
            // 
            // MenEffectSepia
            // 
            this.MenEffectSepia.Name = "MenEffectSepia";
            this.MenEffectSepia.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.Z)));
            this.MenEffectSepia.Size = new System.Drawing.Size(245, 22);
            this.MenEffectSepia.Text = "Sepia";
            this.MenEffectSepia.Click += new System.EventHandler(this.MenEffectSepia_Click);
            // 
            // MenEffectSolarize
            // 
            this.MenEffectSolarize.Name = "MenEffectSolarize";
            this.MenEffectSolarize.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.O)));
            this.MenEffectSolarize.Size = new System.Drawing.Size(245, 22);
            this.MenEffectSolarize.Text = "Solarize";
            this.MenEffectSolarize.Click += new System.EventHandler(this.MenEffectSolarize_Click);
            // 
            // MenEffectNormalize
            // 
            this.MenEffectNormalize.Name = "MenEffectNormalize";
            this.MenEffectNormalize.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.N)));
            this.MenEffectNormalize.Size = new System.Drawing.Size(245, 22);
            this.MenEffectNormalize.Text = "Normalize";
            this.MenEffectNormalize.Click += new System.EventHandler(this.MenEffectNormalize_Click);
            // 
            // MenEffectReplaceColor
            // 
            this.MenEffectReplaceColor.Name = "MenEffectReplaceColor";
            this.MenEffectReplaceColor.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.C)));
            this.MenEffectReplaceColor.Size = new System.Drawing.Size(245, 22);
            this.MenEffectReplaceColor.Text = "Replace color";
            this.MenEffectReplaceColor.Click += new System.EventHandler(this.MenEffectReplaceColor_Click);
            // 
            // MenEffectColorMatrix
            // 
            this.MenEffectColorMatrix.Name = "MenEffectColorMatrix";
            this.MenEffectColorMatrix.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.T)));
            this.MenEffectColorMatrix.Size = new System.Drawing.Size(245, 22);
            this.MenEffectColorMatrix.Text = "Color matrix";
            this.MenEffectColorMatrix.Click += new System.EventHandler(this.MenEffectColorMatrix_Click);
            // 
            // MenWindow
            // 
            this.MenWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenTile,
            this.MenTileVertical,
            this.MenCascade,
            this.MenArrangeIcons,
            this.MenWindowLine01,
            this.MenNext,
            this.MenPrevious,
            this.MenWindowLine02,
            this.MenAllowMultiple,
            this.MenOneInstance});
            this.MenWindow.Name = "MenWindow";
            this.MenWindow.Size = new System.Drawing.Size(63, 20);
            this.MenWindow.Text = "Window";
            // 
            // MenTile
            // 
            this.MenTile.Name = "MenTile";
            this.MenTile.Size = new System.Drawing.Size(216, 22);
            this.MenTile.Text = "Tile horizontally";
            this.MenTile.Click += new System.EventHandler(this.MenTile_Click);
            // 
            // MenTileVertical
            // 
            this.MenTileVertical.Name = "MenTileVertical";
            this.MenTileVertical.Size = new System.Drawing.Size(216, 22);
            this.MenTileVertical.Text = "Tile vertically";
            this.MenTileVertical.Click += new System.EventHandler(this.MenTileVertical_Click);
            // 
            // MenCascade
            // 
            this.MenCascade.Name = "MenCascade";
            this.MenCascade.Size = new System.Drawing.Size(216, 22);
            this.MenCascade.Text = "Cascade";
            this.MenCascade.Click += new System.EventHandler(this.MenCascade_Click);
            // 
            // MenArrangeIcons
            // 
            this.MenArrangeIcons.Name = "MenArrangeIcons";
            this.MenArrangeIcons.Size = new System.Drawing.Size(216, 22);
            this.MenArrangeIcons.Text = "Arrange icon";
            this.MenArrangeIcons.Click += new System.EventHandler(this.MenArrangeIcons_Click);
            // 
            // MenWindowLine01
            // 
            this.MenWindowLine01.Name = "MenWindowLine01";
            this.MenWindowLine01.Size = new System.Drawing.Size(213, 6);
            // 
            // MenNext
            // 
            this.MenNext.Name = "MenNext";
            this.MenNext.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.MenNext.Size = new System.Drawing.Size(216, 22);
            this.MenNext.Text = "Next";
            this.MenNext.Click += new System.EventHandler(this.MenNext_Click);
            // 
            // MenPrevious
            // 
            this.MenPrevious.Name = "MenPrevious";
            this.MenPrevious.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F3)));
            this.MenPrevious.Size = new System.Drawing.Size(216, 22);
            this.MenPrevious.Text = "Previous";
            this.MenPrevious.Click += new System.EventHandler(this.MenPrevious_Click);
            // 
            // MenWindowLine02
            // 
            this.MenWindowLine02.Name = "MenWindowLine02";
            this.MenWindowLine02.Size = new System.Drawing.Size(213, 6);
            // 
            // MenAllowMultiple
            // 
            this.MenAllowMultiple.Name = "MenAllowMultiple";
            this.MenAllowMultiple.Size = new System.Drawing.Size(216, 22);
            this.MenAllowMultiple.Text = "Allow multiple";
            this.MenAllowMultiple.Click += new System.EventHandler(this.MenAllowMultiple_Click);
            // 
            // MenOneInstance
            // 
            this.MenOneInstance.Name = "MenOneInstance";
            this.MenOneInstance.Size = new System.Drawing.Size(216, 22);
            this.MenOneInstance.Text = "Only one program window";
            this.MenOneInstance.Click += new System.EventHandler(this.MenOneInstance_Click);
            // 
            // MenTools
            // 
            this.MenTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenToolGIFAnimation,
            this.MenToolTIFMultipage,
            this.MenToolCapturer,
            this.MenToolIconExtractor,
            this.MenToolImageConverter,
            this.MenToolFontExport,
            this.MenToolScanner});
            this.MenTools.Name = "MenTools";
            this.MenTools.Size = new System.Drawing.Size(46, 20);
            this.MenTools.Text = "Tools";
            // 
            // MenToolGIFAnimation
            // 
            this.MenToolGIFAnimation.Name = "MenToolGIFAnimation";
            this.MenToolGIFAnimation.Size = new System.Drawing.Size(162, 22);
            this.MenToolGIFAnimation.Text = "Animated GIF";
            this.MenToolGIFAnimation.Click += new System.EventHandler(this.MenToolGIFAnimation_Click);
            // 
            // MenToolTIFMultipage
            // 
            this.MenToolTIFMultipage.Name = "MenToolTIFMultipage";
            this.MenToolTIFMultipage.Size = new System.Drawing.Size(162, 22);
            this.MenToolTIFMultipage.Text = "Multipage TIFF";
            this.MenToolTIFMultipage.Click += new System.EventHandler(this.MenToolTIFMultipage_Click);
            // 
            // MenToolCapturer
            // 
            this.MenToolCapturer.Name = "MenToolCapturer";
            this.MenToolCapturer.Size = new System.Drawing.Size(162, 22);
            this.MenToolCapturer.Text = "Capturer";
            this.MenToolCapturer.Click += new System.EventHandler(this.MenToolCapturer_Click);
            // 
            // MenToolIconExtractor
            // 
            this.MenToolIconExtractor.Name = "MenToolIconExtractor";
            this.MenToolIconExtractor.Size = new System.Drawing.Size(162, 22);
            this.MenToolIconExtractor.Text = "Icon Extractor";
            this.MenToolIconExtractor.Click += new System.EventHandler(this.MenToolIconExtractor_Click);
            // 
            // MenToolImageConverter
            // 
            this.MenToolImageConverter.Name = "MenToolImageConverter";
            this.MenToolImageConverter.Size = new System.Drawing.Size(162, 22);
            this.MenToolImageConverter.Text = "Image Converter";
            this.MenToolImageConverter.Click += new System.EventHandler(this.MenToolImageConverter_Click);
            // 
            // MenToolFontExport
            // 
            this.MenToolFontExport.Name = "MenToolFontExport";
            this.MenToolFontExport.Size = new System.Drawing.Size(162, 22);
            this.MenToolFontExport.Text = "Font Export";
            this.MenToolFontExport.Click += new System.EventHandler(this.MenToolFontExport_Click);
            // 
            // MenToolScanner
            // 
            this.MenToolScanner.Name = "MenToolScanner";
            this.MenToolScanner.Size = new System.Drawing.Size(162, 22);
            this.MenToolScanner.Text = "Scanner";
            this.MenToolScanner.Click += new System.EventHandler(this.MenToolScanner_Click);
            // 
            // MenHelp
            // 
            this.MenHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenUsage,
            this.MenLicense,
            this.MenReadMe,
            this.MenCheckUpdate,
            this.MenHelpLine01,
            this.MenInfo});
            this.MenHelp.Name = "MenHelp";
            this.MenHelp.Size = new System.Drawing.Size(24, 20);
            this.MenHelp.Text = "?";
            // 
            // MenUsage
            // 
            this.MenUsage.Name = "MenUsage";
            this.MenUsage.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.MenUsage.Size = new System.Drawing.Size(165, 22);
            this.MenUsage.Text = "Usage";
            this.MenUsage.Click += new System.EventHandler(this.MenUsage_Click);
            // 
            // MenLicense
            // 
            this.MenLicense.Name = "MenLicense";
            this.MenLicense.Size = new System.Drawing.Size(165, 22);
            this.MenLicense.Text = "License";
            this.MenLicense.Click += new System.EventHandler(this.MenLicense_Click);
            // 
            // MenReadMe
            // 
            this.MenReadMe.Name = "MenReadMe";
            this.MenReadMe.Size = new System.Drawing.Size(165, 22);
            this.MenReadMe.Text = "Changes";
            this.MenReadMe.Click += new System.EventHandler(this.MenReadMe_Click);
            // 
            // MenCheckUpdate
            // 
            this.MenCheckUpdate.Name = "MenCheckUpdate";
            this.MenCheckUpdate.Size = new System.Drawing.Size(165, 22);
            this.MenCheckUpdate.Text = "Check for update";
            this.MenCheckUpdate.Click += new System.EventHandler(this.MenCheckUpdate_Click);
            // 
            // MenHelpLine01
            // 
            this.MenHelpLine01.Name = "MenHelpLine01";
            this.MenHelpLine01.Size = new System.Drawing.Size(162, 6);
            // 
            // MenInfo
            // 
            this.MenInfo.Name = "MenInfo";
            this.MenInfo.Size = new System.Drawing.Size(165, 22);
            this.MenInfo.Text = "Info";
            this.MenInfo.Click += new System.EventHandler(this.MenInfo_Click);
            // 
            // TlbMain
            // 
            this.TlbMain.BackColor = System.Drawing.SystemColors.Control;
            this.TlbMain.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.TlbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnNew,
            this.BtnOpen,
            this.BtnSave,
            this.BtnPrint,
            this.BtnProperties,
            this.BtnMainSeparator01,
            this.BtnZoomIn,
            this.BtnZoomOut,
            this.BtnZoomFitToWindow,
            this.BtnMainSeparator02,
            this.BtnPreviousFrame,
            this.BtnNextFrame,
            this.BtnFullScreen,
            this.BtnPreviousImage,
            this.BtnNextImage,
            this.BtnMainSeparator03,
            this.BtnViewFolder,
            this.BtnAllowMultiple,
            this.BtnMainSeparator04,
            this.BtnOptions});
            this.TlbMain.Location = new System.Drawing.Point(0, 24);
            this.TlbMain.Name = "TlbMain";
            this.TlbMain.Size = new System.Drawing.Size(711, 37);
            this.TlbMain.TabIndex = 1;
            // 
            // BtnNew
            // 
            this.BtnNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnNew.Image = global::PicViewer.Properties.Resources.btn_main_new;
            this.BtnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnNew.Name = "BtnNew";
            this.BtnNew.Size = new System.Drawing.Size(34, 34);
            this.BtnNew.Text = "New";
            this.BtnNew.Click += new System.EventHandler(this.MenNew_Click);
            // 
            // BtnOpen
            // 
            this.BtnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnOpen.Image = global::PicViewer.Properties.Resources.btn_main_open;
            this.BtnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnOpen.Name = "BtnOpen";
            this.BtnOpen.Size = new System.Drawing.Size(34, 34);
            this.BtnOpen.Text = "Open";
            this.BtnOpen.Click += new System.EventHandler(this.MenOpen_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnSave.Image = global::PicViewer.Properties.Resources.btn_main_save;
            this.BtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(34, 34);
            this.BtnSave.Text = "Save";
            this.BtnSave.Click += new System.EventHandler(this.MenSave_Click);
            // 
            // BtnPrint
            // 
            this.BtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnPrint.Image = global::PicViewer.Properties.Resources.btn_print;
            this.BtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new System.Drawing.Size(34, 34);
            this.BtnPrint.Text = "Print";
            this.BtnPrint.Click += new System.EventHandler(this.MenPrint_Click);
            // 
            // BtnProperties
            // 
            this.BtnProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnProperties.Image = global::PicViewer.Properties.Resources.btn_main_properties;
            this.BtnProperties.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnProperties.Name = "BtnProperties";
            this.BtnProperties.Size = new System.Drawing.Size(34, 34);
            this.BtnProperties.Text = "Properties";
            this.BtnProperties.Click += new System.EventHandler(this.MenProperties_Click);
            // 
            // BtnMainSeparator01
            // 
            this.BtnMainSeparator01.Name = "BtnMainSeparator01";
            this.BtnMainSeparator01.Size = new System.Drawing.Size(6, 37);
            // 
            // BtnZoomIn
            // 
            this.BtnZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnZoomIn.Image = global::PicViewer.Properties.Resources.btn_main_zoom_in;
            this.BtnZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnZoomIn.Name = "BtnZoomIn";
            this.BtnZoomIn.Size = new System.Drawing.Size(34, 34);
            this.BtnZoomIn.Text = "Zoom in";
            this.BtnZoomIn.Click += new System.EventHandler(this.MenZoomIn_Click);
            // 
            // BtnZoomOut
            // 
            this.BtnZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnZoomOut.Image = global::PicViewer.Properties.Resources.btn_main_zoom_out;
            this.BtnZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnZoomOut.Name = "BtnZoomOut";
            this.BtnZoomOut.Size = new System.Drawing.Size(34, 34);
            this.BtnZoomOut.Text = "Zoom out";
            this.BtnZoomOut.Click += new System.EventHandler(this.MenZoomOut_Click);
            // 
            // BtnZoomFitToWindow
            // 
            this.BtnZoomFitToWindow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnZoomFitToWindow.Image = global::PicViewer.Properties.Resources.btn_main_zoom_fit;
            this.BtnZoomFitToWindow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnZoomFitToWindow.Name = "BtnZoomFitToWindow";
            this.BtnZoomFitToWindow.Size = new System.Drawing.Size(34, 34);
            this.BtnZoomFitToWindow.Text = "Fit to window";
            this.BtnZoomFitToWindow.Click += new System.EventHandler(this.MenZoomFitWindow_Click);
            // 
            // BtnMainSeparator02
            // 
            this.BtnMainSeparator02.Name = "BtnMainSeparator02";
            this.BtnMainSeparator02.Size = new System.Drawing.Size(6, 37);
            // 
            // BtnPreviousFrame
            // 
            this.BtnPreviousFrame.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnPreviousFrame.Image = global::PicViewer.Properties.Resources.btn_main_previous_frame;
            this.BtnPreviousFrame.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnPreviousFrame.Name = "BtnPreviousFrame";
            this.BtnPreviousFrame.Size = new System.Drawing.Size(34, 34);
            this.BtnPreviousFrame.Text = "Previous frame";
            this.BtnPreviousFrame.Visible = false;
            this.BtnPreviousFrame.Click += new System.EventHandler(this.BtnPreviousFrame_Click);
            // 
            // BtnNextFrame
            // 
            this.BtnNextFrame.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnNextFrame.Image = global::PicViewer.Properties.Resources.btn_main_next_frame;
            this.BtnNextFrame.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnNextFrame.Name = "BtnNextFrame";
            this.BtnNextFrame.Size = new System.Drawing.Size(34, 34);
            this.BtnNextFrame.Text = "Next frame";
            this.BtnNextFrame.Visible = false;
            this.BtnNextFrame.Click += new System.EventHandler(this.BtnNextFrame_Click);
            // 
            // BtnFullScreen
            // 
            this.BtnFullScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnFullScreen.Image = global::PicViewer.Properties.Resources.btn_main_fullscreen;
            this.BtnFullScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnFullScreen.Name = "BtnFullScreen";
            this.BtnFullScreen.Size = new System.Drawing.Size(34, 34);
            this.BtnFullScreen.Text = "Fullscreen";
            this.BtnFullScreen.Click += new System.EventHandler(this.MenFullScreen_Click);
            // 
            // BtnPreviousImage
            // 
            this.BtnPreviousImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnPreviousImage.Image = global::PicViewer.Properties.Resources.btn_main_previous_file;
            this.BtnPreviousImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnPreviousImage.Name = "BtnPreviousImage";
            this.BtnPreviousImage.Size = new System.Drawing.Size(34, 34);
            this.BtnPreviousImage.Text = "Previous picture";
            this.BtnPreviousImage.Click += new System.EventHandler(this.MenPreviousImage_Click);
            // 
            // BtnNextImage
            // 
            this.BtnNextImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnNextImage.Image = global::PicViewer.Properties.Resources.btn_main_next_file;
            this.BtnNextImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnNextImage.Name = "BtnNextImage";
            this.BtnNextImage.Size = new System.Drawing.Size(34, 34);
            this.BtnNextImage.Text = "Next picture";
            this.BtnNextImage.Click += new System.EventHandler(this.MenNextImage_Click);
            // 
            // BtnMainSeparator03
            // 
            this.BtnMainSeparator03.Name = "BtnMainSeparator03";
            this.BtnMainSeparator03.Size = new System.Drawing.Size(6, 37);
            // 
            // BtnViewFolder
            // 
            this.BtnViewFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnViewFolder.Image = global::PicViewer.Properties.Resources.btn_main_folder;
            this.BtnViewFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnViewFolder.Name = "BtnViewFolder";
            this.BtnViewFolder.Size = new System.Drawing.Size(34, 34);
            this.BtnViewFolder.Text = "Show folder";
            this.BtnViewFolder.Click += new System.EventHandler(this.MenViewFolder_Click);
            // 
            // BtnAllowMultiple
            // 
            this.BtnAllowMultiple.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnAllowMultiple.Image = global::PicViewer.Properties.Resources.btn_main_multiple_windows;
            this.BtnAllowMultiple.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnAllowMultiple.Name = "BtnAllowMultiple";
            this.BtnAllowMultiple.Size = new System.Drawing.Size(34, 34);
            this.BtnAllowMultiple.Text = "Allow multiple";
            this.BtnAllowMultiple.Click += new System.EventHandler(this.MenAllowMultiple_Click);
            // 
            // BtnMainSeparator04
            // 
            this.BtnMainSeparator04.Name = "BtnMainSeparator04";
            this.BtnMainSeparator04.Size = new System.Drawing.Size(6, 37);
            // 
            // BtnOptions
            // 
            this.BtnOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnOptions.Image = global::PicViewer.Properties.Resources.btn_main_options;
            this.BtnOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnOptions.Name = "BtnOptions";
            this.BtnOptions.Size = new System.Drawing.Size(34, 34);
            this.BtnOptions.Text = "Options";
            this.BtnOptions.Click += new System.EventHandler(this.MenOptions_Click);
            // 
            // PopTabFolders
            // 
            this.PopTabFolders.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.PopTabFolders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopTabClose,
            this.PopTabCloseAllOthers,
            this.PopTabCopyName});
            this.PopTabFolders.Name = "PopTabfolder";
            this.PopTabFolders.Size = new System.Drawing.Size(162, 70);
            // 
            // PopTabClose
            // 
            this.PopTabClose.Name = "PopTabClose";
            this.PopTabClose.Size = new System.Drawing.Size(161, 22);
            this.PopTabClose.Text = "Close";
            this.PopTabClose.Click += new System.EventHandler(this.MenClose_Click);
            // 
            // PopTabCloseAllOthers
            // 
            this.PopTabCloseAllOthers.Name = "PopTabCloseAllOthers";
            this.PopTabCloseAllOthers.Size = new System.Drawing.Size(161, 22);
            this.PopTabCloseAllOthers.Text = "Close all but this";
            this.PopTabCloseAllOthers.Click += new System.EventHandler(this.MenCloseAllOthers_Click);
            // 
            // PopTabCopyName
            // 
            this.PopTabCopyName.Name = "PopTabCopyName";
            this.PopTabCopyName.Size = new System.Drawing.Size(161, 22);
            this.PopTabCopyName.Text = "Copy name";
            this.PopTabCopyName.Click += new System.EventHandler(this.PopTabCopyName_Click);
            // 
            // OpdFile
            // 
            this.OpdFile.Multiselect = true;
            // 
            // PnlStatus
            // 
            this.PnlStatus.Controls.Add(this.LblStatus);
            this.PnlStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlStatus.Location = new System.Drawing.Point(0, 396);
            this.PnlStatus.Name = "PnlStatus";
            this.PnlStatus.Size = new System.Drawing.Size(711, 28);
            this.PnlStatus.TabIndex = 4;
            // 
            // LblStatus
            // 
            this.LblStatus.AutoSize = true;
            this.LblStatus.Location = new System.Drawing.Point(12, 6);
            this.LblStatus.Name = "LblStatus";
            this.LblStatus.Size = new System.Drawing.Size(16, 15);
            this.LblStatus.TabIndex = 0;
            this.LblStatus.Text = "...";
            // 
            // TimMutex
            // 
            this.TimMutex.Interval = 1000;
            this.TimMutex.Tick += new System.EventHandler(this.TimMutex_Tick);
            // 
            // TlbEdit
            // 
            this.TlbEdit.BackColor = System.Drawing.SystemColors.Control;
            this.TlbEdit.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.TlbEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnEditLine,
            this.BtnEditArrow,
            this.BtnEditEllipse,
            this.BtnEditRectangle,
            this.BtnEditRoundRectangle,
            this.BtnEditPolygon,
            this.BtnEditStar,
            this.BtnEditSpeechBubble,
            this.BtnEditHeart,
            this.BtnEditFreehand,
            this.BtnEditFreehandFilled,
            this.BtnEditFloodFill,
            this.BtnEditTextOut,
            this.BtnEditColorSelect,
            this.BtnEditSelectionRectangle,
            this.BtnEditSelectionRoundRectangle,
            this.BtnEditSelectionEllipse,
            this.BtnEditSelectionPolygon,
            this.BtnEditSelectionStar,
            this.BtnEditSelectionHeart,
            this.BtnEditSelectionFreehand,
            this.BtnEditSeparator01,
            this.BtnUndo,
            this.BtnRedo,
            this.BtnRotateLeft,
            this.BtnRotateRight,
            this.BtnEditSeparator02,
            this.BtnDrawingOptions,
            this.BtnForegroundColor,
            this.BtnBackgroundColor,
            this.BtnSwapColors});
            this.TlbEdit.Location = new System.Drawing.Point(0, 61);
            this.TlbEdit.Name = "TlbEdit";
            this.TlbEdit.Size = new System.Drawing.Size(711, 27);
            this.TlbEdit.TabIndex = 13;
            this.TlbEdit.Visible = false;
            // 
            // BtnEditLine
            // 
            this.BtnEditLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnEditLine.DoubleClickEnabled = true;
            this.BtnEditLine.Image = global::PicViewer.Properties.Resources.btn_edit_line;
            this.BtnEditLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnEditLine.Name = "BtnEditLine";
            this.BtnEditLine.Size = new System.Drawing.Size(24, 24);
            this.BtnEditLine.Text = "Line";
            this.BtnEditLine.Click += new System.EventHandler(this.BtnEditLine_Click);
            this.BtnEditLine.DoubleClick += new System.EventHandler(this.BtnEditLine_DoubleClick);
            // 
            // BtnEditArrow
            // 
            this.BtnEditArrow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnEditArrow.DoubleClickEnabled = true;
            this.BtnEditArrow.Image = global::PicViewer.Properties.Resources.btn_edit_arrow;
            this.BtnEditArrow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnEditArrow.Name = "BtnEditArrow";
            this.BtnEditArrow.Size = new System.Drawing.Size(24, 24);
            this.BtnEditArrow.Text = "Arrow";
            this.BtnEditArrow.Click += new System.EventHandler(this.BtnEditLine_Click);
            this.BtnEditArrow.DoubleClick += new System.EventHandler(this.BtnEditLine_DoubleClick);
            // 
            // BtnEditEllipse
            // 
            this.BtnEditEllipse.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.BtnEditEllipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnEditEllipse.DoubleClickEnabled = true;
            this.BtnEditEllipse.Image = global::PicViewer.Properties.Resources.btn_edit_ellipse;
            this.BtnEditEllipse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnEditEllipse.Name = "BtnEditEllipse";
            this.BtnEditEllipse.Size = new System.Drawing.Size(24, 24);
            this.BtnEditEllipse.Text = "Ellipse";
            this.BtnEditEllipse.Click += new System.EventHandler(this.BtnEditLine_Click);
            this.BtnEditEllipse.DoubleClick += new System.EventHandler(this.BtnEditLine_DoubleClick);
            // 
            // BtnEditRectangle
            // 
            this.BtnEditRectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnEditRectangle.DoubleClickEnabled = true;
            this.BtnEditRectangle.Image = global::PicViewer.Properties.Resources.btn_edit_rectangle;
            this.BtnEditRectangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnEditRectangle.Name = "BtnEditRectangle";
            this.BtnEditRectangle.Size = new System.Drawing.Size(24, 24);
            this.BtnEditRectangle.Text = "Rectangle";
            this.BtnEditRectangle.Click += new System.EventHandler(this.BtnEditLine_Click);
            this.BtnEditRectangle.DoubleClick += new System.EventHandler(this.BtnEditLine_DoubleClick);
            // 
            // BtnEditRoundRectangle
            // 
            this.BtnEditRoundRectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnEditRoundRectangle.DoubleClickEnabled = true;
            this.BtnEditRoundRectangle.Image = global::PicViewer.Properties.Resources.btn_edit_rectangle_round;
            this.BtnEditRoundRectangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnEditRoundRectangle.Name = "BtnEditRoundRectangle";
            this.BtnEditRoundRectangle.Size = new System.Drawing.Size(24, 24);
            this.BtnEditRoundRectangle.Text = "Round rectangle";
            this.BtnEditRoundRectangle.Click += new System.EventHandler(this.BtnEditLine_Click);
            this.BtnEditRoundRectangle.DoubleClick += new System.EventHandler(this.BtnEditLine_DoubleClick);
            // 
            // BtnEditPolygon
            // 
            this.BtnEditPolygon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnEditPolygon.Image = global::PicViewer.Properties.Resources.btn_edit_polygon;
            this.BtnEditPolygon.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnEditPolygon.Name = "BtnEditPolygon";
            this.BtnEditPolygon.Size = new System.Drawing.Size(24, 24);
            this.BtnEditPolygon.Text = "Polygon";
            this.BtnEditPolygon.Click += new System.EventHandler(this.BtnEditLine_Click);
            this.BtnEditPolygon.DoubleClick += new System.EventHandler(this.BtnEditLine_DoubleClick);
            // 
            // BtnEditStar
            // 
            this.BtnEditStar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnEditStar.Image = global::PicViewer.Properties.Resources.btn_edit_star;
            this.BtnEditStar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnEditStar.Name = "BtnEditStar";
            this.BtnEditStar.Size = new System.Drawing.Size(24, 24);
            this.BtnEditStar.Text = "Star";
            this.BtnEditStar.Click += new System.EventHandler(this.BtnEditLine_Click);
            this.BtnEditStar.DoubleClick += new System.EventHandler(this.BtnEditLine_DoubleClick);
            // 
            // BtnEditSpeechBubble
            // 
            this.BtnEditSpeechBubble.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnEditSpeechBubble.Image = global::PicViewer.Properties.Resources.btn_edit_speechbubble;
            this.BtnEditSpeechBubble.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnEditSpeechBubble.Name = "BtnEditSpeechBubble";
            this.BtnEditSpeechBubble.Size = new System.Drawing.Size(24, 24);
            this.BtnEditSpeechBubble.Text = "Speech bubble";
            this.BtnEditSpeechBubble.Click += new System.EventHandler(this.BtnEditLine_Click);
            this.BtnEditSpeechBubble.DoubleClick += new System.EventHandler(this.BtnEditLine_DoubleClick);
            // 
            // BtnEditHeart
            // 
            this.BtnEditHeart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnEditHeart.Image = global::PicViewer.Properties.Resources.btn_edit_heart;
            this.BtnEditHeart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnEditHeart.Name = "BtnEditHeart";
            this.BtnEditHeart.Size = new System.Drawing.Size(24, 24);
            this.BtnEditHeart.Click += new System.EventHandler(this.BtnEditLine_Click);
            this.BtnEditHeart.DoubleClick += new System.EventHandler(this.BtnEditLine_DoubleClick);
            // 
            // BtnEditFreehand
            // 
            this.BtnEditFreehand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnEditFreehand.DoubleClickEnabled = true;
            this.BtnEditFreehand.Image = global::PicViewer.Properties.Resources.brn_edit_freehand;
            this.BtnEditFreehand.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnEditFreehand.Name = "BtnEditFreehand";
            this.BtnEditFreehand.Size = new System.Drawing.Size(24, 24);
            this.BtnEditFreehand.Text = "Freehand";
            this.BtnEditFreehand.Click += new System.EventHandler(this.BtnEditLine_Click);
            this.BtnEditFreehand.DoubleClick += new System.EventHandler(this.BtnEditLine_DoubleClick);
            // 
            // BtnEditFreehandFilled
            // 
            this.BtnEditFreehandFilled.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnEditFreehandFilled.DoubleClickEnabled = true;
            this.BtnEditFreehandFilled.Image = global::PicViewer.Properties.Resources.btn_edit_freehandfilled;
            this.BtnEditFreehandFilled.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnEditFreehandFilled.Name = "BtnEditFreehandFilled";
            this.BtnEditFreehandFilled.Size = new System.Drawing.Size(24, 24);
            this.BtnEditFreehandFilled.Text = "Freehand filled";
            this.BtnEditFreehandFilled.Click += new System.EventHandler(this.BtnEditLine_Click);
            this.BtnEditFreehandFilled.DoubleClick += new System.EventHandler(this.BtnEditLine_DoubleClick);
            // 
            // BtnEditFloodFill
            // 
            this.BtnEditFloodFill.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnEditFloodFill.DoubleClickEnabled = true;
            this.BtnEditFloodFill.Image = global::PicViewer.Properties.Resources.btn_edit_floodill;
            this.BtnEditFloodFill.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnEditFloodFill.Name = "BtnEditFloodFill";
            this.BtnEditFloodFill.Size = new System.Drawing.Size(24, 24);
            this.BtnEditFloodFill.Text = "Fill";
            this.BtnEditFloodFill.Click += new System.EventHandler(this.BtnEditLine_Click);
            this.BtnEditFloodFill.DoubleClick += new System.EventHandler(this.BtnEditFloodFill_DoubleClick);
            // 
            // BtnEditTextOut
            // 
            this.BtnEditTextOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnEditTextOut.DoubleClickEnabled = true;
            this.BtnEditTextOut.Image = global::PicViewer.Properties.Resources.btn_edit_textout;
            this.BtnEditTextOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnEditTextOut.Name = "BtnEditTextOut";
            this.BtnEditTextOut.Size = new System.Drawing.Size(24, 24);
            this.BtnEditTextOut.Text = "Text";
            this.BtnEditTextOut.Click += new System.EventHandler(this.BtnEditLine_Click);
            this.BtnEditTextOut.DoubleClick += new System.EventHandler(this.BtnEditFloodFill_DoubleClick);
            // 
            // BtnEditColorSelect
            // 
            this.BtnEditColorSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnEditColorSelect.Image = global::PicViewer.Properties.Resources.btn_edit_color_select;
            this.BtnEditColorSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnEditColorSelect.Name = "BtnEditColorSelect";
            this.BtnEditColorSelect.Size = new System.Drawing.Size(24, 24);
            this.BtnEditColorSelect.Text = "Select color";
            this.BtnEditColorSelect.Click += new System.EventHandler(this.BtnEditLine_Click);
            // 
            // BtnEditSelectionRectangle
            // 
            this.BtnEditSelectionRectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnEditSelectionRectangle.Image = global::PicViewer.Properties.Resources.btn_edit_selection_rectangle;
            this.BtnEditSelectionRectangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnEditSelectionRectangle.Name = "BtnEditSelectionRectangle";
            this.BtnEditSelectionRectangle.Size = new System.Drawing.Size(24, 24);
            this.BtnEditSelectionRectangle.Text = "Rectangle selection";
            this.BtnEditSelectionRectangle.Click += new System.EventHandler(this.BtnEditLine_Click);
            // 
            // BtnEditSelectionRoundRectangle
            // 
            this.BtnEditSelectionRoundRectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnEditSelectionRoundRectangle.Image = global::PicViewer.Properties.Resources.btn_edit_selection_rectangle_round;
            this.BtnEditSelectionRoundRectangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnEditSelectionRoundRectangle.Name = "BtnEditSelectionRoundRectangle";
            this.BtnEditSelectionRoundRectangle.Size = new System.Drawing.Size(24, 24);
            this.BtnEditSelectionRoundRectangle.Text = "Round rect selection";
            this.BtnEditSelectionRoundRectangle.Click += new System.EventHandler(this.BtnEditLine_Click);
            // 
            // BtnEditSelectionEllipse
            // 
            this.BtnEditSelectionEllipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnEditSelectionEllipse.Image = global::PicViewer.Properties.Resources.btn_edit_selection_ellipse;
            this.BtnEditSelectionEllipse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnEditSelectionEllipse.Name = "BtnEditSelectionEllipse";
            this.BtnEditSelectionEllipse.Size = new System.Drawing.Size(24, 24);
            this.BtnEditSelectionEllipse.Text = "Ellipse selection";
            this.BtnEditSelectionEllipse.Click += new System.EventHandler(this.BtnEditLine_Click);
            // 
            // BtnEditSelectionPolygon
            // 
            this.BtnEditSelectionPolygon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnEditSelectionPolygon.Image = global::PicViewer.Properties.Resources.btn_edit_selection_polygon;
            this.BtnEditSelectionPolygon.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnEditSelectionPolygon.Name = "BtnEditSelectionPolygon";
            this.BtnEditSelectionPolygon.Size = new System.Drawing.Size(24, 24);
            this.BtnEditSelectionPolygon.Text = "Polygon selection";
            this.BtnEditSelectionPolygon.Click += new System.EventHandler(this.BtnEditLine_Click);
            // 
            // BtnEditSelectionStar
            // 
            this.BtnEditSelectionStar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnEditSelectionStar.Image = global::PicViewer.Properties.Resources.btn_edit_selection_star;
            this.BtnEditSelectionStar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnEditSelectionStar.Name = "BtnEditSelectionStar";
            this.BtnEditSelectionStar.Size = new System.Drawing.Size(24, 24);
            this.BtnEditSelectionStar.Text = "Star selection";
            this.BtnEditSelectionStar.Click += new System.EventHandler(this.BtnEditLine_Click);
            // 
            // BtnEditSelectionHeart
            // 
            this.BtnEditSelectionHeart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnEditSelectionHeart.Image = global::PicViewer.Properties.Resources.btn_edit_selection_heart;
            this.BtnEditSelectionHeart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnEditSelectionHeart.Name = "BtnEditSelectionHeart";
            this.BtnEditSelectionHeart.Size = new System.Drawing.Size(24, 24);
            this.BtnEditSelectionHeart.Click += new System.EventHandler(this.BtnEditLine_Click);
            // 
            // BtnEditSelectionFreehand
            // 
            this.BtnEditSelectionFreehand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnEditSelectionFreehand.Image = global::PicViewer.Properties.Resources.btn_edit_selection_freehand;
            this.BtnEditSelectionFreehand.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnEditSelectionFreehand.Name = "BtnEditSelectionFreehand";
            this.BtnEditSelectionFreehand.Size = new System.Drawing.Size(24, 24);
            this.BtnEditSelectionFreehand.Text = "Freehand selection";
            this.BtnEditSelectionFreehand.Click += new System.EventHandler(this.BtnEditLine_Click);
            // 
            // BtnEditSeparator01
            // 
            this.BtnEditSeparator01.Name = "BtnEditSeparator01";
            this.BtnEditSeparator01.Size = new System.Drawing.Size(6, 27);
            // 
            // BtnUndo
            // 
            this.BtnUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnUndo.Image = global::PicViewer.Properties.Resources.btn_edit_undo;
            this.BtnUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnUndo.Name = "BtnUndo";
            this.BtnUndo.Size = new System.Drawing.Size(24, 24);
            this.BtnUndo.Text = "Undo";
            this.BtnUndo.Click += new System.EventHandler(this.MenUndo_Click);
            // 
            // BtnRedo
            // 
            this.BtnRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnRedo.Image = global::PicViewer.Properties.Resources.btn_edit_redo;
            this.BtnRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnRedo.Name = "BtnRedo";
            this.BtnRedo.Size = new System.Drawing.Size(24, 24);
            this.BtnRedo.Text = "Redo";
            this.BtnRedo.Click += new System.EventHandler(this.MenRedo_Click);
            // 
            // BtnRotateLeft
            // 
            this.BtnRotateLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnRotateLeft.Image = global::PicViewer.Properties.Resources.btn_edit_rotate_left;
            this.BtnRotateLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnRotateLeft.Name = "BtnRotateLeft";
            this.BtnRotateLeft.Size = new System.Drawing.Size(24, 24);
            this.BtnRotateLeft.Text = "Rotate left";
            this.BtnRotateLeft.Click += new System.EventHandler(this.MenEffectRotateLeft_Click);
            // 
            // BtnRotateRight
            // 
            this.BtnRotateRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnRotateRight.Image = global::PicViewer.Properties.Resources.btn_edit_rotate_right;
            this.BtnRotateRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnRotateRight.Name = "BtnRotateRight";
            this.BtnRotateRight.Size = new System.Drawing.Size(24, 24);
            this.BtnRotateRight.Text = "Rotate right";
            this.BtnRotateRight.Click += new System.EventHandler(this.MenEffectRotateRight_Click);
            // 
            // BtnEditSeparator02
            // 
            this.BtnEditSeparator02.Name = "BtnEditSeparator02";
            this.BtnEditSeparator02.Size = new System.Drawing.Size(6, 27);
            // 
            // BtnDrawingOptions
            // 
            this.BtnDrawingOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnDrawingOptions.Image = global::PicViewer.Properties.Resources.btn_edit_drawing_options;
            this.BtnDrawingOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnDrawingOptions.Name = "BtnDrawingOptions";
            this.BtnDrawingOptions.Size = new System.Drawing.Size(24, 24);
            this.BtnDrawingOptions.Text = "Drawing options";
            this.BtnDrawingOptions.Click += new System.EventHandler(this.MenDrawingOptions_Click);
            // 
            // BtnForegroundColor
            // 
            this.BtnForegroundColor.BackColor = System.Drawing.Color.Black;
            this.BtnForegroundColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnForegroundColor.Image = global::PicViewer.Properties.Resources.btn_edit_color;
            this.BtnForegroundColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnForegroundColor.Name = "BtnForegroundColor";
            this.BtnForegroundColor.Size = new System.Drawing.Size(24, 24);
            this.BtnForegroundColor.Text = "Foreground  color";
            this.BtnForegroundColor.Click += new System.EventHandler(this.BtnForegroundColor_Click);
            // 
            // BtnBackgroundColor
            // 
            this.BtnBackgroundColor.BackColor = System.Drawing.Color.White;
            this.BtnBackgroundColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnBackgroundColor.Image = global::PicViewer.Properties.Resources.btn_edit_color;
            this.BtnBackgroundColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnBackgroundColor.Name = "BtnBackgroundColor";
            this.BtnBackgroundColor.Size = new System.Drawing.Size(24, 24);
            this.BtnBackgroundColor.Text = "Background color";
            this.BtnBackgroundColor.Click += new System.EventHandler(this.BtnBackgroundColor_Click);
            // 
            // BtnSwapColors
            // 
            this.BtnSwapColors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnSwapColors.Image = global::PicViewer.Properties.Resources.btn_edit_swap_colors;
            this.BtnSwapColors.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnSwapColors.Name = "BtnSwapColors";
            this.BtnSwapColors.Size = new System.Drawing.Size(24, 24);
            this.BtnSwapColors.Text = "Swap colors";
            this.BtnSwapColors.Click += new System.EventHandler(this.BtnSwapColors_Click);
            // 
            // TabFolders
            // 
            this.TabFolders.AllowDrop = true;
            this.TabFolders.ContextMenuStrip = this.PopTabFolders;
            this.TabFolders.Dock = System.Windows.Forms.DockStyle.Top;
            this.TabFolders.Location = new System.Drawing.Point(0, 61);
            this.TabFolders.Name = "TabFolders";
            this.TabFolders.SelectedIndex = 0;
            this.TabFolders.Size = new System.Drawing.Size(711, 30);
            this.TabFolders.TabIndex = 14;
            this.TabFolders.SelectedIndexChanged += new System.EventHandler(this.TabFolders_SelectedIndexChanged);
            this.TabFolders.DragDrop += new System.Windows.Forms.DragEventHandler(this.TabFolders_DragDrop);
            this.TabFolders.DragOver += new System.Windows.Forms.DragEventHandler(this.TabFolders_DragOver);
            this.TabFolders.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabFolders_MouseDown);
            this.TabFolders.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TabFolders_MouseMove);
            // 
            // SptFolder
            // 
            this.SptFolder.Location = new System.Drawing.Point(300, 91);
            this.SptFolder.Name = "SptFolder";
            this.SptFolder.Size = new System.Drawing.Size(3, 305);
            this.SptFolder.TabIndex = 16;
            this.SptFolder.TabStop = false;
            this.SptFolder.Visible = false;
            this.SptFolder.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SptFolder_SplitterMoved);
            // 
            // PnlFolder
            // 
            this.PnlFolder.Controls.Add(this.LisImages);
            this.PnlFolder.Controls.Add(this.TlbFolder);
            this.PnlFolder.Controls.Add(this.CbbFolder);
            this.PnlFolder.Dock = System.Windows.Forms.DockStyle.Left;
            this.PnlFolder.Location = new System.Drawing.Point(0, 91);
            this.PnlFolder.Name = "PnlFolder";
            this.PnlFolder.Size = new System.Drawing.Size(300, 305);
            this.PnlFolder.TabIndex = 15;
            this.PnlFolder.Visible = false;
            // 
            // LisImages
            // 
            this.LisImages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColName,
            this.ColType,
            this.ColSize,
            this.ColDate,
            this.ColPath});
            this.LisImages.ContextMenuStrip = this.PopFolder;
            this.LisImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LisImages.HideSelection = false;
            this.LisImages.LargeImageList = this.ImlThumbnails;
            this.LisImages.Location = new System.Drawing.Point(0, 50);
            this.LisImages.Name = "LisImages";
            this.LisImages.ShowItemToolTips = true;
            this.LisImages.Size = new System.Drawing.Size(300, 255);
            this.LisImages.SmallImageList = this.ImlSmall;
            this.LisImages.TabIndex = 2;
            this.LisImages.UseCompatibleStateImageBehavior = false;
            this.LisImages.View = System.Windows.Forms.View.Details;
            this.LisImages.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.LisImages_ColumnClick);
            this.LisImages.DoubleClick += new System.EventHandler(this.LisImages_DoubleClick);
            this.LisImages.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LisImages_KeyUp);
            // 
            // ColName
            // 
            this.ColName.Text = "Name";
            this.ColName.Width = 120;
            // 
            // ColType
            // 
            this.ColType.Text = "Type";
            // 
            // ColSize
            // 
            this.ColSize.Text = "Size";
            this.ColSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ColDate
            // 
            this.ColDate.Text = "Date";
            // 
            // ColPath
            // 
            this.ColPath.Text = "Path";
            this.ColPath.Width = 0;
            // 
            // PopFolder
            // 
            this.PopFolder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopFolderOpen,
            this.PopFolderOpenExternal,
            this.PopFolderLine01,
            this.PopFolderSelect,
            this.PopFolderLine02,
            this.PopFolderAdd,
            this.PopFolderRemove,
            this.PopFolderClear,
            this.PopFolderLine03,
            this.PopFolderImageConverter,
            this.PopFolderGIFAnimation,
            this.PopFolderTIFMultipage,
            this.PopFolderLine04,
            this.PopFolderCompare,
            this.PopFolderRename,
            this.PopFolderDelete,
            this.PopFolderShred});
            this.PopFolder.Name = "PopFolder";
            this.PopFolder.Size = new System.Drawing.Size(163, 314);
            // 
            // PopFolderOpen
            // 
            this.PopFolderOpen.Name = "PopFolderOpen";
            this.PopFolderOpen.Size = new System.Drawing.Size(162, 22);
            this.PopFolderOpen.Text = "Open";
            this.PopFolderOpen.Click += new System.EventHandler(this.LisImages_DoubleClick);
            // 
            // PopFolderOpenExternal
            // 
            this.PopFolderOpenExternal.Name = "PopFolderOpenExternal";
            this.PopFolderOpenExternal.Size = new System.Drawing.Size(162, 22);
            this.PopFolderOpenExternal.Text = "Open  external";
            this.PopFolderOpenExternal.Click += new System.EventHandler(this.PopFolderOpenExternal_Click);
            // 
            // PopFolderLine01
            // 
            this.PopFolderLine01.Name = "PopFolderLine01";
            this.PopFolderLine01.Size = new System.Drawing.Size(159, 6);
            // 
            // PopFolderSelect
            // 
            this.PopFolderSelect.Name = "PopFolderSelect";
            this.PopFolderSelect.Size = new System.Drawing.Size(162, 22);
            this.PopFolderSelect.Text = "Select folder";
            this.PopFolderSelect.Click += new System.EventHandler(this.BtnFolderSelect_Click);
            // 
            // PopFolderLine02
            // 
            this.PopFolderLine02.Name = "PopFolderLine02";
            this.PopFolderLine02.Size = new System.Drawing.Size(159, 6);
            // 
            // PopFolderAdd
            // 
            this.PopFolderAdd.Name = "PopFolderAdd";
            this.PopFolderAdd.Size = new System.Drawing.Size(162, 22);
            this.PopFolderAdd.Text = "Add";
            this.PopFolderAdd.Click += new System.EventHandler(this.BtnFolderAddFile_Click);
            // 
            // PopFolderRemove
            // 
            this.PopFolderRemove.Name = "PopFolderRemove";
            this.PopFolderRemove.Size = new System.Drawing.Size(162, 22);
            this.PopFolderRemove.Text = "Remove";
            this.PopFolderRemove.Click += new System.EventHandler(this.BtnFolderRemoveFile_Click);
            // 
            // PopFolderClear
            // 
            this.PopFolderClear.Name = "PopFolderClear";
            this.PopFolderClear.Size = new System.Drawing.Size(162, 22);
            this.PopFolderClear.Text = "Clear";
            this.PopFolderClear.Click += new System.EventHandler(this.BtnFolderClearList_Click);
            // 
            // PopFolderLine03
            // 
            this.PopFolderLine03.Name = "PopFolderLine03";
            this.PopFolderLine03.Size = new System.Drawing.Size(159, 6);
            // 
            // PopFolderImageConverter
            // 
            this.PopFolderImageConverter.Name = "PopFolderImageConverter";
            this.PopFolderImageConverter.Size = new System.Drawing.Size(162, 22);
            this.PopFolderImageConverter.Text = "Image Converter";
            this.PopFolderImageConverter.Click += new System.EventHandler(this.MenToolImageConverter_Click);
            // 
            // PopFolderGIFAnimation
            // 
            this.PopFolderGIFAnimation.Name = "PopFolderGIFAnimation";
            this.PopFolderGIFAnimation.Size = new System.Drawing.Size(162, 22);
            this.PopFolderGIFAnimation.Text = "Animated GIF";
            this.PopFolderGIFAnimation.Click += new System.EventHandler(this.MenToolGIFAnimation_Click);
            // 
            // PopFolderTIFMultipage
            // 
            this.PopFolderTIFMultipage.Name = "PopFolderTIFMultipage";
            this.PopFolderTIFMultipage.Size = new System.Drawing.Size(162, 22);
            this.PopFolderTIFMultipage.Text = "Multipage TIFF";
            this.PopFolderTIFMultipage.Click += new System.EventHandler(this.MenToolTIFMultipage_Click);
            // 
            // PopFolderLine04
            // 
            this.PopFolderLine04.Name = "PopFolderLine04";
            this.PopFolderLine04.Size = new System.Drawing.Size(159, 6);
            // 
            // PopFolderCompare
            // 
            this.PopFolderCompare.Name = "PopFolderCompare";
            this.PopFolderCompare.Size = new System.Drawing.Size(162, 22);
            this.PopFolderCompare.Text = "Compare";
            this.PopFolderCompare.Click += new System.EventHandler(this.PopFolderCompare_Click);
            // 
            // PopFolderRename
            // 
            this.PopFolderRename.Name = "PopFolderRename";
            this.PopFolderRename.Size = new System.Drawing.Size(162, 22);
            this.PopFolderRename.Text = "Rename";
            this.PopFolderRename.Click += new System.EventHandler(this.PopFolderRename_Click);
            // 
            // PopFolderDelete
            // 
            this.PopFolderDelete.Name = "PopFolderDelete";
            this.PopFolderDelete.Size = new System.Drawing.Size(162, 22);
            this.PopFolderDelete.Text = "Delete";
            this.PopFolderDelete.Click += new System.EventHandler(this.PopFolderDelete_Click);
            // 
            // PopFolderShred
            // 
            this.PopFolderShred.Name = "PopFolderShred";
            this.PopFolderShred.Size = new System.Drawing.Size(162, 22);
            this.PopFolderShred.Text = "Shred";
            this.PopFolderShred.Click += new System.EventHandler(this.PopFolderShred_Click);
            // 
            // ImlThumbnails
            // 
            this.ImlThumbnails.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.ImlThumbnails.ImageSize = new System.Drawing.Size(100, 66);
            this.ImlThumbnails.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ImlSmall
            // 
            this.ImlSmall.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.ImlSmall.ImageSize = new System.Drawing.Size(48, 48);
            this.ImlSmall.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // TlbFolder
            // 
            this.TlbFolder.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.TlbFolder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnFolderUp,
            this.BtnFolderSelect,
            this.BtnFolderRefresh,
            this.BtnFolderSeparator01,
            this.BtnFolderAddFile,
            this.BtnFolderRemoveFile,
            this.BtnFolderClearList,
            this.BtnFolderOpenFileList,
            this.BtnFolderSaveFileList,
            this.BtnFolderSeparator02,
            this.BtnFolderThumbnails,
            this.BtnFolderStopThumbnails});
            this.TlbFolder.Location = new System.Drawing.Point(0, 23);
            this.TlbFolder.Name = "TlbFolder";
            this.TlbFolder.Size = new System.Drawing.Size(300, 27);
            this.TlbFolder.TabIndex = 1;
            // 
            // BtnFolderUp
            // 
            this.BtnFolderUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnFolderUp.Image = global::PicViewer.Properties.Resources.btn_folder_up;
            this.BtnFolderUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnFolderUp.Name = "BtnFolderUp";
            this.BtnFolderUp.Size = new System.Drawing.Size(24, 24);
            this.BtnFolderUp.Text = "Folder up";
            this.BtnFolderUp.Click += new System.EventHandler(this.BtnFolderUp_Click);
            // 
            // BtnFolderSelect
            // 
            this.BtnFolderSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnFolderSelect.Image = global::PicViewer.Properties.Resources.btn_folder_select;
            this.BtnFolderSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnFolderSelect.Name = "BtnFolderSelect";
            this.BtnFolderSelect.Size = new System.Drawing.Size(24, 24);
            this.BtnFolderSelect.Text = "Select folder";
            this.BtnFolderSelect.Click += new System.EventHandler(this.BtnFolderSelect_Click);
            // 
            // BtnFolderRefresh
            // 
            this.BtnFolderRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnFolderRefresh.Image = global::PicViewer.Properties.Resources.btn_folder_refresh;
            this.BtnFolderRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnFolderRefresh.Name = "BtnFolderRefresh";
            this.BtnFolderRefresh.Size = new System.Drawing.Size(24, 24);
            this.BtnFolderRefresh.Text = "Refresh";
            this.BtnFolderRefresh.Click += new System.EventHandler(this.MenRefreshFolder_Click);
            // 
            // BtnFolderSeparator01
            // 
            this.BtnFolderSeparator01.Name = "BtnFolderSeparator01";
            this.BtnFolderSeparator01.Size = new System.Drawing.Size(6, 27);
            // 
            // BtnFolderAddFile
            // 
            this.BtnFolderAddFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnFolderAddFile.Image = global::PicViewer.Properties.Resources.btn_folder_add_file;
            this.BtnFolderAddFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnFolderAddFile.Name = "BtnFolderAddFile";
            this.BtnFolderAddFile.Size = new System.Drawing.Size(24, 24);
            this.BtnFolderAddFile.Text = "Add picture";
            this.BtnFolderAddFile.Click += new System.EventHandler(this.BtnFolderAddFile_Click);
            // 
            // BtnFolderRemoveFile
            // 
            this.BtnFolderRemoveFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnFolderRemoveFile.Image = global::PicViewer.Properties.Resources.btn_folder_remove_file;
            this.BtnFolderRemoveFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnFolderRemoveFile.Name = "BtnFolderRemoveFile";
            this.BtnFolderRemoveFile.Size = new System.Drawing.Size(24, 24);
            this.BtnFolderRemoveFile.Text = "Remove picture";
            this.BtnFolderRemoveFile.Click += new System.EventHandler(this.BtnFolderRemoveFile_Click);
            // 
            // BtnFolderClearList
            // 
            this.BtnFolderClearList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnFolderClearList.Image = global::PicViewer.Properties.Resources.btn_folder_delete_file;
            this.BtnFolderClearList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnFolderClearList.Name = "BtnFolderClearList";
            this.BtnFolderClearList.Size = new System.Drawing.Size(24, 24);
            this.BtnFolderClearList.Text = "Clear list";
            this.BtnFolderClearList.Click += new System.EventHandler(this.BtnFolderClearList_Click);
            // 
            // BtnFolderOpenFileList
            // 
            this.BtnFolderOpenFileList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnFolderOpenFileList.Image = global::PicViewer.Properties.Resources.btn_folder_open_filelist;
            this.BtnFolderOpenFileList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnFolderOpenFileList.Name = "BtnFolderOpenFileList";
            this.BtnFolderOpenFileList.Size = new System.Drawing.Size(24, 24);
            this.BtnFolderOpenFileList.Text = "Open file list";
            this.BtnFolderOpenFileList.Click += new System.EventHandler(this.BtnFolderOpenFileList_Click);
            // 
            // BtnFolderSaveFileList
            // 
            this.BtnFolderSaveFileList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnFolderSaveFileList.Image = global::PicViewer.Properties.Resources.btn_folder_save_filelist;
            this.BtnFolderSaveFileList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnFolderSaveFileList.Name = "BtnFolderSaveFileList";
            this.BtnFolderSaveFileList.Size = new System.Drawing.Size(24, 24);
            this.BtnFolderSaveFileList.Text = "Save file list";
            this.BtnFolderSaveFileList.Click += new System.EventHandler(this.BtnFolderSaveFileList_Click);
            // 
            // BtnFolderSeparator02
            // 
            this.BtnFolderSeparator02.Name = "BtnFolderSeparator02";
            this.BtnFolderSeparator02.Size = new System.Drawing.Size(6, 27);
            // 
            // BtnFolderThumbnails
            // 
            this.BtnFolderThumbnails.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnFolderThumbnails.Image = global::PicViewer.Properties.Resources.btn_folder_thumbnails;
            this.BtnFolderThumbnails.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnFolderThumbnails.Name = "BtnFolderThumbnails";
            this.BtnFolderThumbnails.Size = new System.Drawing.Size(24, 24);
            this.BtnFolderThumbnails.Text = "Thumbnails";
            this.BtnFolderThumbnails.Click += new System.EventHandler(this.BtnFolderThumbnails_Click);
            // 
            // BtnFolderStopThumbnails
            // 
            this.BtnFolderStopThumbnails.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnFolderStopThumbnails.Image = global::PicViewer.Properties.Resources.btn_folder_stop_thumbnails;
            this.BtnFolderStopThumbnails.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnFolderStopThumbnails.Name = "BtnFolderStopThumbnails";
            this.BtnFolderStopThumbnails.Size = new System.Drawing.Size(24, 24);
            this.BtnFolderStopThumbnails.Text = "Stop thumbnails";
            this.BtnFolderStopThumbnails.Visible = false;
            this.BtnFolderStopThumbnails.Click += new System.EventHandler(this.BtnFolderStopThumbnails_Click);
            // 
            // CbbFolder
            // 
            this.CbbFolder.Dock = System.Windows.Forms.DockStyle.Top;
            this.CbbFolder.FormattingEnabled = true;
            this.CbbFolder.Location = new System.Drawing.Point(0, 0);
            this.CbbFolder.Name = "CbbFolder";
            this.CbbFolder.Size = new System.Drawing.Size(300, 23);
            this.CbbFolder.TabIndex = 0;
            this.CbbFolder.SelectedIndexChanged += new System.EventHandler(this.CbbFolder_SelectedIndexChanged);
            // 
            // TimThumbnails
            // 
            this.TimThumbnails.Interval = 5;
            this.TimThumbnails.Tick += new System.EventHandler(this.TimThumbnails_Tick);
            // 
            // ImlDefaults
            // 
            this.ImlDefaults.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImlDefaults.ImageStream")));
            this.ImlDefaults.TransparentColor = System.Drawing.Color.Transparent;
            this.ImlDefaults.Images.SetKeyName(0, "ico_file_large.png");
            this.ImlDefaults.Images.SetKeyName(1, "ico_folder_large.png");
            // 
            // TimScan
            // 
            this.TimScan.Tick += new System.EventHandler(this.TimScan_Tick);
            // 
            // OpdFileList
            // 
            this.OpdFileList.DefaultExt = "pvfl";
            this.OpdFileList.Filter = "(*.PVFL)|*.pvfl";
            // 
            // SvdFileList
            // 
            this.SvdFileList.Filter = "(*.PVFL)|*.pvfl|(*.CSV)|*.csv";
            // 
            // MenEffectOilpainting
            // 
            this.MenEffectOilpainting.Name = "MenEffectOilpainting";
            this.MenEffectOilpainting.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.E)));
            this.MenEffectOilpainting.Size = new System.Drawing.Size(201, 22);
            this.MenEffectOilpainting.Text = "Oil painting";
            this.MenEffectOilpainting.Click += new System.EventHandler(this.MenEffectOilpainting_Click);
            // 
            // FrmPicViewer
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(711, 424);
            this.Controls.Add(this.SptFolder);
            this.Controls.Add(this.PnlFolder);
            this.Controls.Add(this.TabFolders);
            this.Controls.Add(this.TlbEdit);
            this.Controls.Add(this.PnlStatus);
            this.Controls.Add(this.TlbMain);
            this.Controls.Add(this.MenMain);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.MenMain;
            this.Name = "FrmPicViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "PicView";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPicViewer_FormClosing);
            this.Shown += new System.EventHandler(this.FrmPicViewer_Shown);
            this.ResizeEnd += new System.EventHandler(this.FrmPicViewer_ResizeEnd);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FrmPicViewer_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FrmPicViewer_DragEnter);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmPicViewer_KeyUp);
            this.Resize += new System.EventHandler(this.FrmPicViewer_Resize);
            this.MenMain.ResumeLayout(false);
            this.MenMain.PerformLayout();
            this.TlbMain.ResumeLayout(false);
            this.TlbMain.PerformLayout();
            this.PopTabFolders.ResumeLayout(false);
            this.PnlStatus.ResumeLayout(false);
            this.PnlStatus.PerformLayout();
            this.TlbEdit.ResumeLayout(false);
            this.TlbEdit.PerformLayout();
            this.PnlFolder.ResumeLayout(false);
            this.PnlFolder.PerformLayout();
            this.PopFolder.ResumeLayout(false);
            this.TlbFolder.ResumeLayout(false);
            this.TlbFolder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
