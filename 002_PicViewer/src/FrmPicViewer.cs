/*
 * Builds and runs the main picture viewer window. The constructor creates the options, directory
 * and language helpers, then DialogInit loads the settings file and applies them in order:
 * charset, language, window position, font, toolbar and image list sizes, then the GUI state
 * through ApplyDialogOptions and the add-on tool menus through ApplyToolOptions. The options
 * object is shared by nearly every method, which is why resize handlers check it for null. Once
 * the window is shown, command line files are loaded; dropped files go through the same LoadFiles
 * path. Resize handling re-fits the file list columns and refreshes the zoom of the active child
 * window.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace PicViewer
{
    /// <summary>
    /// Main window of the application.
    /// </summary>
    public partial class FrmPicViewer : Form
    {
        /// <summary>
        /// Handed in by the constructor and kept for the lifetime of the window.
        /// </summary>
        private ClassMutex m_tMutex;
        /// <summary>
        /// Created before any other helper because the directory and language helpers take its
        /// charset, and all later setup reads it.
        /// </summary>
        private ClassOptions m_tOptions;
        private ClassDirectory m_tDirectory;
        private ClassInit m_tLanguage;
        private FrmSearch m_tFormSearch;
        /// <summary>
        /// Set by GetActiveChild when it reports true; only read after such a call.
        /// </summary>
        private FrmChild m_tActiveChild;
        /// <summary>
        /// Starts as Point.Empty, which means no tab drag is in progress.
        /// </summary>
        private Point m_tTabDragStartPosition = Point.Empty;
        private TabPage m_tTabDragSource;
        private TabPage m_tTabDragDest;
        /// <summary>
        /// Last window state that was not Minimized, so a minimized window still remembers whether
        /// it was Normal or Maximized.
        /// </summary>
        private FormWindowState m_tWindowState;

        /// <summary>
        /// List of directory entries; it starts empty in the constructor.
        /// </summary>
        public System.Collections.Generic.List<ClassDirectoryEntry> m_tlFiles;
        /// <summary>
        /// All drawing and selection tool buttons of the edit toolbar, collected in the constructor
        /// so they can be handled as one group.
        /// </summary>
        public System.Collections.Generic.List<ToolStripButton> m_tlEditButtons;

        private string m_sMAllTypes;
        private string m_sMFailedToSplitImage;
        private string m_sMSavingFailed;
        private string m_sMDeleteConfirm;
        private string m_sMShredConfirm;
        private string m_sMImagesEqual;
        private string m_sMImagesNotEqual;

        private int m_iCurrentIndex;

        /// <summary>
        /// True from the moment the window is maximized until the first resize after it leaves that
        /// state; FrmPicViewer_Resize uses it to re-fit the list columns once on restore.
        /// </summary>
        private bool m_bWasMaximized;
        private bool m_bNoTabIndexUpdate;
        /// <summary>
        /// True only while ApplyDialogOptions replays the saved recent file and folder lists.
        /// </summary>
        private bool m_bRecentUpdate;
        /// <summary>
        /// The terminate and save flags are public and start false, except m_bTerminateAllowed,
        /// which starts true.
        /// </summary>
        public bool m_bTerminateAllTemp;
        public bool m_bTerminateAll;
        public bool m_bTerminateAllowed;
        public bool m_bSaveAll;

        private System.ComponentModel.IContainer components;
        private MenuStrip MenMain;
        private ToolStripMenuItem MenFile;
        private ToolStripMenuItem MenNew;
        private ToolStripMenuItem MenOpen;
        private ToolStripMenuItem MenReOpen;
        private ToolStripMenuItem MenSave;
        private ToolStripMenuItem MenSaveAs;
        private ToolStrip TlbMain;
        private OpenFileDialog OpdFile;
        private SaveFileDialog SvdFile;
        private ToolStripSeparator MenFileLine01;
        private ToolStripMenuItem MenRecent;
        private ToolStripSeparator MenRecentLine;
        private ToolStripMenuItem MenClear;
        private ToolStripMenuItem MenDeactivate;
        private ToolStripButton BtnNew;
        private Panel PnlStatus;
        private ContextMenuStrip PopTabFolders;
        private ToolStripMenuItem PopTabClose;
        private ToolStripMenuItem PopTabCloseAllOthers;
        private ToolStripMenuItem PopTabCopyName;
        private ToolStripMenuItem MenClose;
        private ToolStripMenuItem MenCloseAll;
        private ToolStripMenuItem MenCloseAllOthers;
        private ToolStripMenuItem MenWindow;
        private ToolStripMenuItem MenTile;
        private ToolStripMenuItem MenTileVertical;
        private ToolStripMenuItem MenCascade;
        private ToolStripMenuItem MenArrangeIcons;
        private ToolStripSeparator MenWindowLine01;
        private ToolStripMenuItem MenNext;
        private ToolStripMenuItem MenPrevious;
        private ToolStripSeparator MenWindowLine02;
        private ToolStripMenuItem MenAllowMultiple;
        private ToolStripMenuItem MenOneInstance;
        private ToolStripMenuItem MenHelp;
        private ToolStripMenuItem MenUsage;
        private ToolStripMenuItem MenLicense;
        private ToolStripMenuItem MenReadMe;
        private ToolStripMenuItem MenCheckUpdate;
        private ToolStripSeparator MenHelpLine01;
        private ToolStripMenuItem MenInfo;
        private ToolStripSeparator MenFileLine02;
        private ToolStripMenuItem MenExit;
        private ToolStripMenuItem MenView;
        private ToolStripMenuItem MenOptions;
        private ToolStripMenuItem MenLanguage;
        private ToolStripMenuItem MenEdit;
        private ToolStripMenuItem MenPasteToNew;
        private ToolStripButton BtnOpen;
        private ToolStripButton BtnSave;
        private ToolStripMenuItem MenUndo;
        private ToolStripMenuItem MenRedo;
        private ToolStripMenuItem MenEffect;
        private ToolStripMenuItem MenEffectChangeSize;
        private ToolStripMenuItem MenEffectExtend;
        private ToolStripMenuItem MenEffectSplit;
        private ToolStripSeparator MenEffectLine01;
        private ToolStripMenuItem MenEffectRotateLeft;
        private ToolStripMenuItem MenEffectRotateRight;
        private ToolStripMenuItem MenEffectRotate;
        private ToolStripMenuItem MenEffectMirror;
        private ToolStripMenuItem MenEffectFlip;
        private ToolStripMenuItem MenEffectSharpen;
        private ToolStripMenuItem MenEffectBlur;
        private ToolStripMenuItem MenEffectContrastBrightness;
        private ToolStripMenuItem MenEffectScaleColors;
        private ToolStripMenuItem MenEffectPixelize;
        private ToolStripMenuItem MenEffectNegative;
        private ToolStripMenuItem MenEffectGrayscale;
        private ToolStripMenuItem MenEffectSwapColors;
        private ToolStripMenuItem MenEffectSepia;
        private ToolStripMenuItem MenEffectSolarize;
        private ToolStripMenuItem MenEffectNormalize;
        private Label LblStatus;
        private ToolStripMenuItem MenProperties;
        private ToolStripButton BtnProperties;
        private ToolStripMenuItem MenZoomOrigin;
        private ToolStripMenuItem MenZoomFitWindow;
        private ToolStripMenuItem MenZoomIn;
        private ToolStripMenuItem MenZoomOut;
        private ToolStripSeparator MenViewLine02;
        private ToolStripMenuItem MenPasteAbove;
        private ToolStripMenuItem MenPasteBelow;
        private ToolStripMenuItem MenPasteLeft;
        private ToolStripMenuItem MenPasteRight;
        private System.Windows.Forms.Timer TimMutex;
        private ToolStripButton BtnZoomIn;
        private ToolStripButton BtnZoomOut;
        private ToolStripButton BtnZoomFitToWindow;
        private ToolStrip TlbEdit;
        private ToolStripButton BtnEditLine;
        private ToolStripButton BtnEditArrow;
        private ToolStripButton BtnEditEllipse;
        private ToolStripButton BtnEditRectangle;
        private ToolStripButton BtnEditRoundRectangle;
        private TabControl TabFolders;
        private Splitter SptFolder;
        private Panel PnlFolder;
        private ListView LisImages;
        private ToolStrip TlbFolder;
        private ToolStripButton BtnFolderSelect;
        private ToolStripSeparator BtnFolderSeparator01;
        private ToolStripButton BtnFolderOpenFileList;
        private ToolStripButton BtnFolderSaveFileList;
        private ToolStripButton BtnFolderClearList;
        private ToolStripButton BtnFolderAddFile;
        private ToolStripButton BtnFolderRemoveFile;
        private ToolStripSeparator BtnFolderSeparator02;
        private ToolStripButton BtnFolderThumbnails;
        private ComboBox CbbFolder;
        private ToolStripButton BtnEditFreehand;
        private ToolStripSeparator BtnEditSeparator02;
        private ToolStripButton BtnBackgroundColor;
        private ColorDialog CldColor;
        private ToolStripButton BtnEditFloodFill;
        private ToolStripButton BtnEditFreehandFilled;
        private ToolStripButton BtnEditSelectionRectangle;
        private ToolStripMenuItem MenCopy;
        private ToolStripButton BtnEditSelectionRoundRectangle;
        private ToolStripButton BtnEditSelectionEllipse;
        private ToolStripButton BtnEditSelectionFreehand;
        private ToolStripMenuItem MenCut;
        private ToolStripMenuItem MenCrop;
        private ToolStripButton BtnEditColorSelect;
        private ToolStripMenuItem MenPasteToSelection;
        private ToolStripButton BtnUndo;
        private ToolStripButton BtnRedo;
        private ToolStripSeparator BtnEditSeparator01;
        private ToolStripButton BtnRotateLeft;
        private ToolStripButton BtnRotateRight;
        private ToolStripButton BtnForegroundColor;
        private ToolStripButton BtnDrawingOptions;
        private ToolStripMenuItem MenCreateBackup;
        private ToolStripButton BtnSwapColors;
        private ToolStripSeparator MenEditLine01;
        private ToolStripMenuItem MenSetSelection;
        private ToolStripMenuItem MenPrint;
        private ToolStripMenuItem MenFullScreen;
        private ToolStripMenuItem MenDrawingOptions;
        private ToolStripButton BtnEditTextOut;
        private ToolStripMenuItem MenZoomCenterImage;
        private ToolStripMenuItem MenEffectReplaceColor;
        private ToolStripMenuItem MenPaste;
        private ToolStripMenuItem MenScreenshot;
        private ToolStripMenuItem MenTools;
        private ToolStripMenuItem MenToolGIFAnimation;
        private ToolStripMenuItem MenSaveSelection;
        private ToolStripMenuItem MenToolTIFMultipage;
        private ToolStripButton BtnPreviousFrame;
        private ToolStripButton BtnNextFrame;
        private ToolStripSeparator BtnMainSeparator01;
        private ToolStripSeparator BtnMainSeparator02;
        private ToolStripButton BtnPreviousImage;
        private ToolStripButton BtnNextImage;
        private ToolStripSeparator BtnMainSeparator03;
        private ToolStripButton BtnFullScreen;
        private ToolStripMenuItem MenSearchImages;
        private ToolStripSeparator MenViewLine01;
        private ToolStripMenuItem MenViewFolder;
        private ToolStripMenuItem MenRefreshFolder;
        private ToolStripMenuItem MenRecentFolder;
        private ToolStripSeparator MenRecentFolderLine;
        private ToolStripMenuItem MenRecentFolderClear;
        private ToolStripMenuItem MenRecentFolderDeactivate;
        private ImageList ImlThumbnails;
        private ColumnHeader ColName;
        private ColumnHeader ColType;
        private ColumnHeader ColSize;
        private ColumnHeader ColDate;
        private ColumnHeader ColPath;
        private System.Windows.Forms.Timer TimThumbnails;
        private ImageList ImlDefaults;
        private ToolStripButton BtnFolderStopThumbnails;
        private FolderBrowserDialog FldBrowse;
        private System.Windows.Forms.Timer TimScan;
        private ContextMenuStrip PopFolder;
        private ToolStripMenuItem PopFolderOpen;
        private ToolStripMenuItem PopFolderOpenExternal;
        private ToolStripSeparator PopFolderLine01;
        private ToolStripMenuItem PopFolderSelect;
        private ToolStripSeparator PopFolderLine02;
        private ToolStripMenuItem PopFolderAdd;
        private ToolStripMenuItem PopFolderRemove;
        private ToolStripMenuItem PopFolderClear;
        private ToolStripMenuItem MenSlideshow;
        private OpenFileDialog OpdFileList;
        private SaveFileDialog SvdFileList;
        private ToolStripMenuItem MenPreviousImage;
        private ToolStripMenuItem MenNextImage;
        private ToolStripMenuItem MenFolderPosition;
        private ToolStripMenuItem MenFolderPositionLeft;
        private ToolStripMenuItem MenFolderPositionRight;
        private ToolStripMenuItem MenFolderPositionTop;
        private ToolStripMenuItem MenFolderPositionBottom;
        private ToolStripButton BtnFolderUp;
        private ImageList ImlSmall;
        private ToolStripButton BtnViewFolder;
        private ToolStripButton BtnFolderRefresh;
        private ToolStripMenuItem MenSynchronizeFolder;
        private ToolStripMenuItem MenScanImage;
        private ToolStripMenuItem MenToolCapturer;
        private ToolStripMenuItem MenToolIconExtractor;
        private ToolStripMenuItem MenToolImageConverter;
        private ToolStripMenuItem MenToolFontExport;
        private ToolStripMenuItem MenEditingMode;
        private ToolStripMenuItem MenTabFolders;
        private ToolStripSeparator PopFolderLine03;
        private ToolStripMenuItem PopFolderImageConverter;
        private ToolStripMenuItem PopFolderGIFAnimation;
        private ToolStripMenuItem PopFolderTIFMultipage;
        private ToolStripMenuItem MenToolScanner;
        private ToolStripSeparator PopFolderLine04;
        private ToolStripMenuItem PopFolderRename;
        private ToolStripMenuItem PopFolderDelete;
        private ToolStripMenuItem PopFolderShred;
        private ToolStripButton BtnAllowMultiple;
        private ToolStripMenuItem MenEditExternal;
        private ToolStripMenuItem MenPasteToPicture;
        private ToolStripButton BtnOptions;
        private ToolStripSeparator BtnMainSeparator04;
        private ToolStripButton BtnEditPolygon;
        private ToolStripButton BtnEditStar;
        private ToolStripButton BtnEditSelectionPolygon;
        private ToolStripButton BtnEditSelectionStar;
        private ToolStripButton BtnEditSpeechBubble;
        private ToolStripButton BtnPrint;
        private ToolStripButton BtnEditHeart;
        private ToolStripButton BtnEditSelectionHeart;
        private ToolStripMenuItem MenEffectColorMatrix;
        private ToolStripMenuItem PopFolderCompare;
        private ToolStripMenuItem MenEffectArt;
        private ToolStripMenuItem MenEffectRelief;
        private ToolStripMenuItem MenEffectRandom;
        private ToolStripMenuItem MenEffectInvertAlpha;
        private ToolStripMenuItem MenEffectBitonal;
        private ToolStripMenuItem MenEffectMedian;
        private ToolStripMenuItem MenEffectOilpainting;

        /// <summary>
        /// Creates the main window and all dependent class objects.
        /// </summary>
        public FrmPicViewer(ClassMutex tMutex)
        {
            // Must run first: the edit button list, the reflection call and DialogInit below all
            // use controls that only exist after this call.
            InitializeComponent();

            m_tOptions = new ClassOptions();
            // Takes the designer colors of this form as the defaults, before the settings file can
            // override them.
            m_tOptions.m_tFormColors.SetDefaultColorsFromForm(this);

            // Both helpers get the charset the options object has before any file is loaded;
            // DialogInit sets it again after the settings file is read.
            m_tDirectory = new ClassDirectory(m_tOptions.m_sCharsetInternal);
            m_tLanguage = new ClassInit(false, m_tOptions.m_sCharsetInternal);

            m_tlFiles = new System.Collections.Generic.List<ClassDirectoryEntry>();

            // Built after InitializeComponent; before it these fields would still be null. The
            // first group holds shape and drawing tools, the rest fill, text, color pick and the
            // selection tools.
            m_tlEditButtons = new System.Collections.Generic.List<ToolStripButton> { BtnEditLine,
                BtnEditArrow, BtnEditEllipse, BtnEditRectangle, BtnEditRoundRectangle, BtnEditPolygon,
                    BtnEditStar, BtnEditSpeechBubble, BtnEditHeart,
                BtnEditFreehand, BtnEditFreehandFilled, BtnEditFloodFill, BtnEditTextOut,
                    BtnEditColorSelect, BtnEditSelectionRectangle,
                    BtnEditSelectionRoundRectangle, BtnEditSelectionEllipse,
                    BtnEditSelectionPolygon, BtnEditSelectionStar, BtnEditSelectionHeart,
                    BtnEditSelectionFreehand };

            // No search window exists yet.
            m_tFormSearch = null;
            m_tMutex = tMutex;
            m_bWasMaximized = false;
            m_bTerminateAll = false;
            m_bTerminateAllTemp = false;
            m_bTerminateAllowed = true;
            m_bSaveAll = false;

            // DoubleBuffered is a protected property of Control, so it is set on the list view
            // through reflection with a non-public instance binding; this cuts flicker while the
            // list is redrawn.
            LisImages.GetType().GetProperty("DoubleBuffered",
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic).SetValue(LisImages, true, null);

            // The form itself paints to an off-screen buffer and does all painting in WM_PAINT to
            // reduce flicker.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            // Runs last because it needs the options, directory and language objects and the edit
            // button list created above.
            DialogInit();
        }

        /// <summary>
        /// Gets windows message sent just before shutdown of system.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // WM_QUERYENDSESSION is sent when the Windows session is ending; only if the
            // ignore-changes option is set is m_bTerminateAll raised, and it is raised before base
            // processing handles the message.
            if (m.Msg == WM_QUERYENDSESSION && m_tOptions.m_bIgnoreChangesOnShutdown)
            {
                m_bTerminateAll = true;
            };

            // Every message, including the shutdown query, is always passed on to the base form.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Initializes the main window with its sub parts.
        /// </summary>
        private void DialogInit()
        {
            // Home folders must be known first because the license, readme and tool paths below
            // are built from m_sHomeBase.
            m_tOptions.InitHomeFolders(true);

            m_tOptions.m_sLicenseFile = m_tOptions.m_sHomeBase +
                ClassOptions.PICVIEW_LICENSE_FILE;

            m_tOptions.m_sReadMeFile = m_tOptions.m_sHomeBase +
                ClassOptions.PICVIEW_README_FILE;

            // Help entries are hidden when their file is missing, so the menu never offers a file
            // that cannot be opened.
            if (!File.Exists(m_tOptions.m_sLicenseFile))
            {
                MenLicense.Visible = false;
            };

            if (!File.Exists(m_tOptions.m_sReadMeFile))
            {
                MenReadMe.Visible = false;
            };

            // The settings file is read from the application folder, not from the home base
            // folder.
            m_tOptions.m_sIniFile = m_tOptions.m_sAppDir + ClassOptions.PICVIEW_FILE;
            m_bWasMaximized = false;
            // Settings load before everything that depends on them: charset, language menu, window
            // position and fonts below all read values from this file.
            m_tOptions.LoadIniFile(m_tOptions.m_sIniFile);
            // Re-applies the charset now that the settings file may have changed it; the
            // constructor used the value present before loading.
            m_tLanguage.SetCharset(m_tOptions.m_sCharsetInternal);
            SetLanguageMenu(m_tOptions.m_sLanguageName);
            m_tDirectory.SetCharset(m_tOptions.m_sCharsetInternal);
            m_tDirectory.m_bSearchSubFolders = true;

            // Allowed extensions come from the fixed input type constant, not from the user's
            // input type option, and subfolders are always searched.
            m_tDirectory.m_slAllowedExtensions = new System.Collections.Generic.List<string> (
                m_tDirectory.StringToExtensions(ClassOptions.PICVIEW_INPUT_FILETYPES));

            // Window position is set after the settings load so the saved position and size are
            // applied.
            m_tOptions.m_tWindowPos.SetToForm(this);
            // Checks whether ImageMagick is available, passing true.
            m_tOptions.CheckForImageMagick(true);

            // With the built-in font nothing changes; otherwise the system icon title font is
            // used, or the configured name and size are built through CreateFont, which is also
            // given the icon title font.
            if (!m_tOptions.m_bUseBuildInFont)
            { // update Font reference only if not build-in font
                if (!m_tOptions.m_bUseFontSettings)
                {
                    this.Font = SystemFonts.IconTitleFont;
                }
                else
                {
                    this.Font = m_tOptions.CreateFont(m_tOptions.m_sFontName,
                        m_tOptions.m_fFontSize, SystemFonts.IconTitleFont);
                };

                // The chosen font is stored back in the options so other windows can use the same
                // font.
                m_tOptions.m_tFont = this.Font;
            };

            // Resets the thumbnail state before the image lists below are filled and scaled.
            ClearThumbnails(true);

            // Menus and both context menus always use the system menu font, regardless of the font
            // chosen above.
            MenMain.Font = SystemFonts.MenuFont;
            PopTabFolders.Font = MenMain.Font;
            PopFolder.Font = MenMain.Font;

            // Tabs get a taller DPI-scaled height on non-Windows systems than on Windows.
            if (m_tOptions.IsNonWindowsSystem())
            {
                TabFolders.Height = m_tOptions.CalcDPIValue(36);
            }
            else
            {
                TabFolders.Height = m_tOptions.CalcDPIValue(30);
            };

            TlbMain.Font = this.Font;
            // A ToolStrip ignores a set Height while AutoSize is on, so AutoSize is turned off to
            // set the scaled height and image size and turned on again so the strip can grow to
            // fit.
            TlbMain.AutoSize = false;
            TlbMain.Height = m_tOptions.CalcDPIValue(37);

            TlbMain.ImageScalingSize = new Size(m_tOptions.CalcDPIValue(30),
                m_tOptions.CalcDPIValue(30));

            TlbMain.AutoSize = true;

            // The edit toolbar keeps AutoSize off, so its scaled height stays fixed.
            TlbEdit.AutoSize = false;
            TlbEdit.Height = m_tOptions.CalcDPIValue(27);
            TlbEdit.ImageScalingSize = new System.Drawing.Size(m_tOptions.CalcDPIValue(20),
                m_tOptions.CalcDPIValue(20));

            TlbFolder.AutoSize = true;
            TlbFolder.AutoSize = false;
            TlbFolder.Height = m_tOptions.CalcDPIValue(27);

            TlbFolder.ImageScalingSize = new Size(m_tOptions.CalcDPIValue(20),
                m_tOptions.CalcDPIValue(20));

            TlbFolder.AutoSize = true;

            // ImlDefaults is copied image by image into ImlSmall, so ImlDefaults keeps the
            // unscaled originals while only ImlSmall is scaled to the DPI-adjusted icon size.
            for (int i = 0; i < ImlDefaults.Images.Count; i++)
            {
              ImlSmall.Images.Add(ImlDefaults.Images[i]);
            };

            m_tOptions.ScaleImageList(ref ImlSmall, m_tOptions.CalcDPIValue(20),
                m_tOptions.CalcDPIValue(20));

            // True means first-time setup: saved GUI state and recent lists are restored, not only
            // the columns re-fitted.
            ApplyDialogOptions(true);
            ApplyToolOptions();
        }

        /// <summary>
        /// Activates and deactivates the tool menu commands.
        /// </summary>
        private void ApplyToolOptions()
        {
            // The GIF animation and multipage TIF tools are offered only on Windows.
            bool bEnabled = !m_tOptions.IsNonWindowsSystem();

            MenToolGIFAnimation.Visible = bEnabled;
            MenToolGIFAnimation.Enabled = bEnabled;
            PopFolderGIFAnimation.Visible = bEnabled;
            PopFolderGIFAnimation.Enabled = bEnabled;

            MenToolTIFMultipage.Visible = bEnabled;
            MenToolTIFMultipage.Enabled = bEnabled;
            PopFolderTIFMultipage.Visible = bEnabled;
            PopFolderTIFMultipage.Enabled = bEnabled;

            // Each external tool is offered only if its program exists in the home base folder;
            // Visible and Enabled are always set from the same flag.
            bEnabled = File.Exists(m_tOptions.m_sHomeBase + ClassOptions.CAPTURER_EXE);
            MenToolCapturer.Visible = bEnabled;
            MenToolCapturer.Enabled = bEnabled;

            bEnabled = File.Exists(m_tOptions.m_sHomeBase + ClassOptions.ICONEXTRACTOR_EXE);
            MenToolIconExtractor.Visible = bEnabled;
            MenToolIconExtractor.Enabled = bEnabled;

            bEnabled = File.Exists(m_tOptions.m_sHomeBase + ClassOptions.IMAGECONVERTER_EXE);
            MenToolImageConverter.Visible = bEnabled;
            MenToolImageConverter.Enabled = bEnabled;
            PopFolderImageConverter.Visible = bEnabled;
            PopFolderImageConverter.Enabled = bEnabled;

            bEnabled = File.Exists(m_tOptions.m_sHomeBase + ClassOptions.FONTEXPORT_EXE);
            MenToolFontExport.Visible = bEnabled;
            MenToolFontExport.Enabled = bEnabled;

            // The scanner needs both its program file and a Windows system; the scan command in
            // another menu shares this one flag.
            bEnabled = File.Exists(m_tOptions.m_sHomeBase + ClassOptions.SCANNER_EXE);

            if (bEnabled && m_tOptions.IsNonWindowsSystem())
            {
                bEnabled = false;
            };

            MenToolScanner.Visible = bEnabled;
            MenToolScanner.Enabled = bEnabled;

            MenScanImage.Visible = bEnabled;
            MenScanImage.Enabled = bEnabled;
        }

        /// <summary>
        /// Activates and deactivates the elements of the GUI according to the current options.
        /// </summary>
        private void ApplyDialogOptions(bool bInitOptions)
        {
            // Called at startup with true and, with false, only to re-apply colors, list mode,
            // filters and thumbnail size after options change.
            m_tOptions.m_tFormColors.AssignColorsToForm(this);

            LisImages.VirtualMode = m_tOptions.m_bVirtualListView;

            // Dialog filters are built from the user's type list with the fixed type constant and
            // the all-types label passed in as well.
            OpdFile.Filter = m_tOptions.ExtensionsToFileDialogFilter(m_tOptions.m_sInputFileTypes,
                ClassOptions.PICVIEW_INPUT_FILETYPES, m_sMAllTypes);

            SvdFile.Filter = m_tOptions.ExtensionsToFileDialogFilter(m_tOptions.m_sOutputFileTypes,
                ClassOptions.PICVIEW_OUTPUT_FILETYPES, m_sMAllTypes);

            // The thumbnail image list is rescaled to the configured thumbnail size, adjusted for
            // DPI.
            m_tOptions.ScaleImageList(ref ImlThumbnails, m_tOptions.CalcDPIValue(m_tOptions.m_iThumbnailWidth),
                m_tOptions.CalcDPIValue(m_tOptions.m_iThumbnailHeight));

            // Without init only the list columns are re-fitted; the saved toggles below are
            // applied only once, because they go through click handlers.
            if (!bInitOptions)
            {
                m_tOptions.SizeListViewColumns(ref LisImages);
            }
            else
            {
                try
                {
                    // Saved options are applied by calling the same Click handlers the menu and
                    // buttons use, with null sender and arguments, so those handlers must accept
                    // nulls.
                    if (m_tOptions.m_bEditingMode)
                    {
                        MenEditingMode_Click(null, null);
                    };

                    // Unlike the others, this handler is called when the option is off.
                    if (!m_tOptions.m_bShowTabFolders)
                    {
                        MenTabFolders_Click(null, null);
                    };

                    if (m_tOptions.m_bFolderVisible)
                    {
                        MenViewFolder_Click(null, null);
                    };

                    // The saved dock value is cast straight to DockStyle, so the settings file
                    // must hold a valid DockStyle number.
                    DockFolderPanel((DockStyle)m_tOptions.m_iFolderDock, true);

                    m_tOptions.SizeListViewColumns(ref LisImages);

                    if (m_tOptions.m_bAllowMultipleWindows)
                    {
                        MenAllowMultiple_Click(null, null);
                    };

                    if (m_tOptions.m_bOneInstance)
                    {
                        MenOneInstance_Click(null, null);
                    };

                    if (m_tOptions.m_bThumbnails)
                    {
                        BtnFolderThumbnails_Click(null, null);
                    };

                    MenZoomFitWindow.Checked = m_tOptions.m_bZoomToWindow;
                    MenZoomCenterImage.Checked = m_tOptions.m_bZoomCenter;

                    BtnBackgroundColor.BackColor = m_tOptions.GetBackgroundColor();
                    BtnForegroundColor.BackColor = m_tOptions.GetForegroundColor();

                    // Recent entries are replayed from the saved arrays; empty strings are
                    // skipped, so a saved list such as "a", "", "b" adds two entries, and at most
                    // PICVIEW_MAX_RECENT are read.
                    m_bRecentUpdate = true;

                    for (int i = 0; i < ClassOptions.PICVIEW_MAX_RECENT; i++)
                    {
                        if (m_tOptions.m_saRecentFiles[i] != "")
                        {
                            AddRecent(m_tOptions.m_saRecentFiles[i], false);
                        };
                    };

                    MenDeactivate.Checked = m_tOptions.m_bDeactivateRecent;

                    // The folder list uses the same bound and the same empty-entry rule as the
                    // file list.
                    for (int i = 0; i < ClassOptions.PICVIEW_MAX_RECENT; i++)
                    {
                        if (m_tOptions.m_saRecentFolders[i] != "")
                        {
                            AddRecentFolder(m_tOptions.m_saRecentFolders[i], false);
                        };
                    };

                    MenRecentFolderDeactivate.Checked = m_tOptions.m_bDeactivateRecentFolder;

                    m_bRecentUpdate = false;
                }
                catch
                {
                };
            };
        }

        /// <summary>
        /// Loads files which were passed as parameters to the application.
        /// </summary>
        private void FrmPicViewer_Shown(object sender, EventArgs e)
        {
            // The arguments are copied into a list so removing the first element leaves m_saArgs
            // unchanged.
            System.Collections.Generic.List<string> slArgs = new System.Collections.Generic.List<string>(m_tOptions.m_saArgs);

            // The first element is always dropped; files load only when at least one more entry
            // exists, so a single entry loads nothing.
            if (slArgs.Count > 1)
            {
                slArgs.RemoveAt(0);
                LoadFiles(slArgs);
            };
        }

        /// <summary>
        /// Refreshes image after resizing has been finished.
        /// </summary>
        private void FrmPicViewer_ResizeEnd(object sender, EventArgs e)
        {
            // Runs once after an interactive resize ends, so columns and zoom are refreshed once
            // rather than on every size step; m_tOptions is checked because resize events can come
            // before it is assigned.
            if (m_tOptions != null)
            {
                m_tOptions.SizeListViewColumns(ref LisImages);
            };

            if (GetActiveChild())
            {
                // Asks the active child window to recompute its zoom for the new client size; the
                // numeric arguments are all zero.
                m_tActiveChild.PerformAction(FrmChild.ActionType.ZoomRefresh, 0, 0, 0, 0, 0);
            };
        }

        /// <summary>
        /// Resizes inner Windows according to window size of parent window.
        /// </summary>
        private void FrmPicViewer_Resize(object sender, EventArgs e)
        {
            // Maximize and restore do not raise ResizeEnd, so this handler re-fits the columns for
            // those changes and leaves plain drag resizing to FrmPicViewer_ResizeEnd.
            if (WindowState == FormWindowState.Maximized)
            {
                m_bWasMaximized = true;

                if (m_tOptions != null)
                {
                    m_tOptions.SizeListViewColumns(ref LisImages);
                };
            }
            else
            if (WindowState != FormWindowState.Minimized)
            {
                // Restoring from maximized re-fits the columns once and clears the flag; a later
                // normal resize skips this. For example, maximize sets the flag, restore to Normal
                // re-fits and clears it, and minimizing does neither.
                if (m_bWasMaximized)
                {
                    m_bWasMaximized = false;

                    if (m_tOptions != null)
                    {
                        m_tOptions.SizeListViewColumns(ref LisImages);
                    };
                };
            };

            // A minimized state is never stored, so m_tWindowState keeps Normal or Maximized from
            // before.
            if (WindowState != FormWindowState.Minimized)
            {
                m_tWindowState = WindowState;
            };
        }

        /// <summary>
        /// Sets correct dragging effect.
        /// </summary>
        private void FrmPicViewer_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag gets the copy effect, whatever data it carries; the drop handler filters
            // out non-file data.
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Loads the dragged files.
        /// </summary>
        public void FrmPicViewer_DragDrop(object sender, DragEventArgs e)
        {
            // Only a file list can be dropped; other drag data, such as plain text, gives null
            // here and is ignored.
            string[] saFiles = e.Data.GetData(DataFormats.FileDrop) as string[];

            if (saFiles == null)
            {
                return;
            };

            System.Collections.Generic.List<string> slFiles =
                new System.Collections.Generic.List<string>(saFiles);

            // Dropped files go through the same LoadFiles path as command line files.
            LoadFiles(slFiles);
        }
    }
}
