/*
 * Holds the picture viewer's settings as public fields, with fixed file names, INI key names and
 * defaults in static fields. The fields start with their defaults, the constructor adds those
 * scaled by the desktop DPI. InitHomeFolders sets m_sHomeBase (program folder) and m_sAppDir
 * (settings folder); LoadIniFile and SaveIniFile move the settings to and from PICVIEW_FILE (XML
 * style ClassInit, key = field name without its prefix), the nested ClassFormPosition keeps window
 * bounds under a key prefix. The remaining methods are the helpers the windows share: charsets,
 * DPI, fonts, paths, processes and the sibling tools, file types and dialog filters, list views,
 * thumbnails, file lists (.pvfl, .csv), the effect parameter files and the drawing colours.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace PicViewer
{
    /// <summary>
    /// The windows share one instance and read and write its public fields directly. The field
    /// initializers supply the defaults, and LoadIniFile keeps them for every key the file lacks.
    /// </summary>
    public class ClassOptions
    {
        // language file
        public static string LANGUAGE_FILE = "PicViewer_Languages.ini";
        public static string LANGUAGE_DEFAULT = "LanguageDefault";
        public static string LANGUAGE_NAME = "LanguageName";
        public static string LANGUAGE_FILENAME = "LanguageFile";
        public static string LANGUAGE_INTERNAL = "English";
        // about, files and folders
        public static string PICVIEW_TITLE = "PicView";
        public static string PICVIEW_VERSION = "Version 1.000 (2024-08-04)";
        public static string PICVIEW_VERSION_CHECK_WEBLINK = "http://www.dornenia.example/";
        public static string PICVIEW_VERSION_CHECK = "versioncheck.htm?program=PicViewer";
        /// <summary>
        /// Folder name placed under both the user's and the all-users application data folders;
        /// this program's settings folder and the sibling tools' folders sit below it.
        /// </summary>
        public static string ALTERNATE_PATH = "Alternate";
        public static string PICVIEW_PATH = "PicViewer";
        /// <summary>
        /// Also written into the installation info file by CreateInfoFile.
        /// </summary>
        public static string PICVIEW_FILE = "PicViewer.ini";
        public static string PICVIEW_INFO = "Installation.ini";
        public static string PICVIEW_LICENSE_FILE = "PicViewer_License.txt";
        public static string PICVIEW_README_FILE = "PicViewer_ReadMe.txt";
        /// <summary>
        /// Read from the program folder by InitHomeFolders. Its UseExeFilePath key with the value
        /// "1" keeps the settings beside the program; otherwise ApplicationStorage must name a
        /// folder that exists.
        /// </summary>
        public static string PICVIEW_STORAGE = "SavePath.ini";
        public static string PICVIEW_STORAGE_VAL = "ApplicationStorage";
        public static string PICVIEW_STORAGE_EXEPATH = "UseExeFilePath";
        /// <summary>
        /// Keys of the installation info file that CreateInfoFile writes.
        /// </summary>
        public static string PICVIEW_INFO_INSTALLDIR = "InstallationDirectory";
        public static string PICVIEW_INFO_LANGUAGEFILE = "LanguageFile";
        public static string PICVIEW_INFO_VERSION = "Version";
        public static string PICVIEW_INFO_INSTALLDATE = "InstallDate";
        public static string PICVIEW_INFO_INIFILE = "IniFile";
        // sibling tools in the program folder (name = settings folder and ini name)
        public static string CAPTURER_EXE = "Capturer.exe";
        /// <summary>
        /// The tools are started from m_sHomeBase, the program folder.
        /// </summary>
        public static string ICONEXTRACTOR_EXE = "IconExtractor.exe";
        public static string IMAGECONVERTER_EXE = "ImageConverter.exe";
        public static string FONTEXPORT_EXE = "FontExport.exe";
        public static string SCANNER_EXE = "Scanner.exe";
        public static string IMAGECONVERTER_TEMP = "ImageConverter_FileList.pvfl";
        /// <summary>
        /// The scanner is started with this switch followed by the quoted target file path built in
        /// GetScannedImages.
        /// </summary>
        public static string PICVIEW_SCANNER_AQUIRE = "-aquire";
        public static string PICVIEW_SCANNER_FILE = "PicViewerScan";
        // common use
        public static string PICVIEW_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
        /// <summary>
        /// Appended to file names: an underscore, eight date digits, an underscore and six time
        /// digits, with no characters a file name cannot hold.
        /// </summary>
        public static string PICVIEW_DATETIME_FORMAT_BACKUP = "_yyyyMMdd_HHmmss";
        public static string PICVIEW_LINEFEED = "\r\n";
        public static string PICVIEW_CHARSET_DEF = "utf-8";
        public static string PICVIEW_FILELIST_EXT = ".pvfl";
        public static string PICVIEW_CSV_EXT = ".csv";
        // file types: extension lists separated by ';'
        public static string PICVIEW_INPUT_FILETYPES = "*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff;*.ico;*.emf;*.wmf";
        /// <summary>
        /// Lists are split on ';' by ClassDirectory.StringToExtensions. Static initialisation runs
        /// in declaration order, so the base list must stay declared above; otherwise it would
        /// still be null here and the extended list would lack it.
        /// </summary>
        public static string PICVIEW_INPUT_FILETYPES2 = PICVIEW_INPUT_FILETYPES + ";*.tga;*.pcx;*.psd;*.webp;*.ppm;*.pgm;*.pbm;*.dds;*.xcf;*.svg;*.jp2;*.heic";
        public static string PICVIEW_OUTPUT_FILETYPES = "*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff";
        public static string PICVIEW_OUTPUT_FILETYPES2 = PICVIEW_OUTPUT_FILETYPES + ";*.tga;*.pcx;*.webp;*.ppm;*.ico";
        public static string PICVIEW_IMAGE_DEFAULT_EXT = ".jpg";
        // columns of the file lists
        public static int PICVIEW_COL_NAME = 0;
        public static int PICVIEW_COL_TYPE = 1;
        public static int PICVIEW_COL_SIZE = 2;
        public static int PICVIEW_COL_DATE = 3;
        /// <summary>
        /// The path column holds the full file name used by lookups and by .pvfl files.
        /// </summary>
        public static int PICVIEW_COL_PATH = 4;
        /// <summary>
        /// The fewest columns SizeListViewColumns accepts.
        /// </summary>
        public static int PICVIEW_COL_COUNT = 5;
        // defaults
        public static int PICVIEW_DEF_DPI = 96;
        public static int PICVIEW_WINDOW_DEFWIDTH = 900;
        public static int PICVIEW_WINDOW_DEFHEIGHT = 640;
        /// <summary>
        /// Length of both recent arrays and of the RecentFileN and RecentFolderN key series.
        /// </summary>
        public static int PICVIEW_MAX_RECENT = 10;
        /// <summary>
        /// Upper bound of both picked-colour lists, both when adding and when loading.
        /// </summary>
        public static int PICVIEW_MAX_COLORS = 16;
        public static int PICVIEW_PRINT_LOCATION_DEF = 2;
        public static int PICVIEW_PRINT_ZOOM_DEF = 90;
        public static int PICVIEW_THUMB_WIDTH = 80;
        public static int PICVIEW_THUMB_HEIGHT = 60;
        public static int PICVIEW_NEW_WIDTH = 640;
        public static int PICVIEW_NEW_HEIGHT = 480;
        public static int PICVIEW_JPEG_QUALITY_DEF = 90;
        public static int PICVIEW_SLIDESHOW_INTERVAL_DEF = 3000;
        public static int PICVIEW_EDITING_TOOL_DEF = 21;
        public static int PICVIEW_FILESORTORDER_DEF = 0;
        public static int PICVIEW_ZOOM_MAX_DEF = 10;
        public static int PICVIEW_ZOOM_STEP_DEF = 10;
        public static int PICVIEW_FOLDER_WIDTH_DEF = 260;
        public static int PICVIEW_FOLDER_HEIGHT_DEF = 200;
        public static Color PICVIEW_FULLSCREEN_COLOR_DEF = Color.Black;
        public static Color PICVIEW_WINDOW_COLOR_DEF = SystemColors.AppWorkspace;
        /// <summary>
        /// Each name is both the tool's settings folder under the shared root and the base name of
        /// its ini file.
        /// </summary>
        private static string[] PICVIEW_TOOLS = { "Capturer", "IconExtractor", "ImageConverter", "FontExport", "Scanner" };

        /// <summary>
        /// Bounds of one window plus its maximised flag, stored under a key prefix with the
        /// suffixes Top, Left, Width, Height and Maximized.
        /// </summary>
        public class ClassFormPosition
        {
            /// <summary>
            /// Bounds smaller than these in either direction are rejected by IsInVisibleScreenArea.
            /// </summary>
            private static int FORMPOS_MINWIDTH = 50;
            private static int FORMPOS_MINHEIGHT = 50;
            /// <summary>
            /// Size used by the parameterless constructor, placed at the origin.
            /// </summary>
            private static int FORMPOS_DEFWIDTH = 600;
            private static int FORMPOS_DEFHEIGHT = 400;
            public int Left { get; set; }
            public int Top { get; set; }
            public int Width { get; set; }
            public int Height { get; set; }
            public bool Maximized { get; set; }

            public ClassFormPosition()
            {
                InitFormPosition(0, 0, FORMPOS_DEFWIDTH, FORMPOS_DEFHEIGHT, false);
            }
            public ClassFormPosition(int Left, int Top, int Width, int Height, bool Maximized)
            {
                InitFormPosition(Left, Top, Width, Height, Maximized);
            }
            public void InitFormPosition(int Left, int Top, int Width, int Height, bool Maximized)
            {
                this.Left = Left;
                this.Top = Top;
                this.Width = Width;
                this.Height = Height;
                this.Maximized = Maximized;
            }
            // true if the bounds can be used, after moving a window that lies off the screen
            public bool IsInVisibleScreenArea()
            {
                try
                {
                    // The test area is the primary screen's working area, widened to the whole
                    // virtual screen when that is wider, so a window on a monitor beside it
                    // passes.
                    Rectangle TmpSize = SystemInformation.WorkingArea;
                    Rectangle TmpOriginSize = TmpSize;
                    Rectangle TmpSysSize = SystemInformation.VirtualScreen;
                    if (Width < FORMPOS_MINWIDTH || Height < FORMPOS_MINHEIGHT) return false;
                    if (TmpSysSize.Width > TmpSize.Width) TmpSize = TmpSysSize;
                    // A window fully inside and smaller than the area keeps its bounds. A window
                    // inside but exactly as wide or high as the area fails both this test and the
                    // next one, giving false.
                    if (Left >= TmpSize.Left && Left + Width <= TmpSize.Right && Top >= TmpSize.Top
                        && Top + Height <= TmpSize.Bottom && Width < TmpSize.Width && Height < TmpSize.Height)
                        return true;
                    // A window partly outside is cut to the working-area size if too large and
                    // centred, which changes the stored values. Example: working area 1920 x 1040,
                    // window 800 x 600 at Left 3000, no wider virtual screen: Left becomes (1920 -
                    // 800) / 2 = 560 and Top (1040 - 600) / 2 = 220.
                    if (Left < TmpSize.Left || Left + Width > TmpSize.Right || Top < TmpSize.Top || Top + Height > TmpSize.Bottom)
                    {
                        if (Width > TmpSize.Width) Width = TmpOriginSize.Width;
                        if (Height > TmpSize.Height) Height = TmpOriginSize.Height;
                        Left = (TmpOriginSize.Width - Width) / 2;
                        Top = (TmpOriginSize.Height - Height) / 2;
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            public void GetFromForm(Form FrmSource, bool WasMaximized)
            {
                // RestoreBounds is the size the window returns to, so a maximised or minimised
                // window stores its normal bounds instead of the screen-filling or hidden ones.
                Rectangle tBounds = (FrmSource.WindowState == FormWindowState.Normal) ? FrmSource.Bounds : FrmSource.RestoreBounds;
                // A minimised window cannot tell whether it was maximised before, so the caller
                // passes that state in.
                InitFormPosition(tBounds.Left, tBounds.Top, tBounds.Width, tBounds.Height,
                    FrmSource.WindowState == FormWindowState.Minimized ? WasMaximized : FrmSource.WindowState == FormWindowState.Maximized);
            }
            public void SetToForm(Form FrmDest)
            {
                // Bounds are applied only if usable, possibly after being moved; otherwise the
                // form keeps the bounds it already has.
                if (IsInVisibleScreenArea())
                {
                    FrmDest.Left = Left;
                    FrmDest.Top = Top;
                    FrmDest.Width = Width;
                    FrmDest.Height = Height;
                }
                // Maximised is applied whatever the bounds test said, and after the bounds, so
                // restoring brings back the stored size.
                if (Maximized) FrmDest.WindowState = FormWindowState.Maximized;
            }
            public void LoadFromClassInit(string sPhrase, ClassInit tInit, ClassFormPosition tDefaultPos)
            {
                // Each key falls back to the same property of tDefaultPos; with the prefix
                // "WinPos" the keys are WinPosTop, WinPosLeft and so on.
                Top = tInit.EntryGetInt(sPhrase + "Top", tDefaultPos.Top);
                Left = tInit.EntryGetInt(sPhrase + "Left", tDefaultPos.Left);
                Width = tInit.EntryGetInt(sPhrase + "Width", tDefaultPos.Width);
                Height = tInit.EntryGetInt(sPhrase + "Height", tDefaultPos.Height);
                Maximized = tInit.EntryGetBool(sPhrase + "Maximized", tDefaultPos.Maximized);
            }
            public void SaveToClassInit(string sPhrase, ref ClassInit tInit)
            {
                tInit.EntryAddInt(sPhrase + "Top", Top);
                tInit.EntryAddInt(sPhrase + "Left", Left);
                tInit.EntryAddInt(sPhrase + "Width", Width);
                tInit.EntryAddInt(sPhrase + "Height", Height);
                tInit.EntryAddBool(sPhrase + "Maximized", Maximized);
            }
        }

        // window positions and colours
        public ClassFormPosition m_tWindowPosDef;
        /// <summary>
        /// m_tWindowPosDef is the fallback for all three windows when the ini file lacks their
        /// keys; it is never saved.
        /// </summary>
        public ClassFormPosition m_tWindowPos;
        public ClassFormPosition m_tSearchPos;
        public ClassFormPosition m_tPreviewPos;
        public ClassFormColors m_tFormColors = new ClassFormColors();
        /// <summary>
        /// Stays null until assigned elsewhere; meanwhile the thumbnail methods return false.
        /// </summary>
        public ClassThumbcache m_tThumbCache = null;
        // system, folders and files (not stored)
        public string[] m_saArgs = new string[0];
        /// <summary>
        /// InitHomeFolders replaces the argument array with Environment.GetCommandLineArgs, whose
        /// first entry is the program itself. The separator is one character; AddPathSeparator
        /// compares it and IsNonWindowsSystem tests it against a backslash.
        /// </summary>
        public string m_sPathSeparator = Path.DirectorySeparatorChar.ToString();
        /// <summary>
        /// Both charsets are stored in the ini file and checked by CheckCharset on load. The
        /// internal one also selects the encoding of every ClassInit and of the file lists.
        /// </summary>
        public string m_sCharset = PICVIEW_CHARSET_DEF;
        public string m_sCharsetInternal = PICVIEW_CHARSET_DEF;
        /// <summary>
        /// Set by InitHomeFolders, each ending with the separator; m_sAppDirRoot is the shared
        /// parent of the tools' folders.
        /// </summary>
        public string m_sHomeBase = "";
        public string m_sAppDir = "";
        public string m_sAppDirRoot = "";
        public string m_sIniFile = "";
        public string m_sLicenseFile = "";
        public string m_sReadMeFile = "";
        public string m_sLanguagesFile = "";
        public string m_sLanguageFile = "";
        /// <summary>
        /// Set first in the constructor, because CalcDPIValue reads it.
        /// </summary>
        public int m_iDPIValue;
        /// <summary>
        /// True when SavePath.ini chose the settings folder. The sibling tools' ini files are then
        /// looked for in that same folder, and no installation info is written.
        /// </summary>
        public bool m_bUserDefStorage = false;
        public bool m_bVirtualListView = false;
        // program settings
        public string m_sLanguageName = "";
        /// <summary>
        /// Name and size are stored in the ini file; m_tFont itself is not one of the entries.
        /// </summary>
        public string m_sFontName = SystemFonts.IconTitleFont.Name;
        public float m_fFontSize = SystemFonts.IconTitleFont.Size;
        public Font m_tFont = SystemFonts.IconTitleFont;
        public bool m_bUseFontSettings = false;
        public bool m_bUseBuildInFont = false;
        /// <summary>
        /// When set, SaveIniFile writes an empty LanguageName.
        /// </summary>
        public bool m_bNoIniLanguageName = false;
        public bool m_bClipboardAsText = false;
        public bool m_bConfirmation = true;
        public bool m_bIgnoreChangesOnShutdown = false;
        public int m_iUndoMaximum = ClassPictureUndo.CPCU_UNDO_MAX;
        public bool m_bUndoCompressed = ClassPictureUndo.CPCU_COMPRESSED;
        public string m_sCSVSeparator = ClassTable.TAB_CSVSEPARATOR;
        public string m_sCSVQuoteMark = ClassTable.TAB_CSVQUOTEMARK;
        public Color m_tFullScreenColor = PICVIEW_FULLSCREEN_COLOR_DEF;
        public Color m_tWindowColor = PICVIEW_WINDOW_COLOR_DEF;
        public int m_iSlideshowInterval = PICVIEW_SLIDESHOW_INTERVAL_DEF;
        public int m_iPrintLocation = PICVIEW_PRINT_LOCATION_DEF;
        public int m_iPrintZoom = PICVIEW_PRINT_ZOOM_DEF;
        public bool m_bPrintUseTitle = true;
        // main window
        public string[] m_saRecentFiles = Enumerable.Repeat("", PICVIEW_MAX_RECENT).ToArray();
        /// <summary>
        /// Exactly PICVIEW_MAX_RECENT entries each, since IniEntries passes every index by
        /// reference.
        /// </summary>
        public string[] m_saRecentFolders = Enumerable.Repeat("", PICVIEW_MAX_RECENT).ToArray();
        public bool m_bDeactivateRecent = false;
        public bool m_bDeactivateRecentFolder = false;
        public bool m_bZoomToWindow = true;
        public bool m_bZoomCenter = true;
        public int m_iZoomMaximum = PICVIEW_ZOOM_MAX_DEF;
        public int m_iZoomStep = PICVIEW_ZOOM_STEP_DEF;
        public bool m_bFolderVisible = true;
        public bool m_bShowTabFolders = true;
        public bool m_bEditingMode = false;
        public bool m_bAllowMultipleWindows = true;
        public bool m_bOneInstance = false;
        public bool m_bThumbnails = false;
        /// <summary>
        /// Stored as the integer value of the DockStyle.
        /// </summary>
        public int m_iFolderDock = (int)DockStyle.Left;
        /// <summary>
        /// Filled in by the constructor from the DPI-scaled defaults, before any loading.
        /// </summary>
        public int m_iFolderWidth;
        public int m_iFolderHeight;
        // image settings
        public int m_iThumbnailWidth = PICVIEW_THUMB_WIDTH;
        public int m_iThumbnailHeight = PICVIEW_THUMB_HEIGHT;
        public bool m_bThumbnailLoadRAW = false;
        public bool m_bImageRotateByProperties = true;
        public bool m_bImageUseProperties = true;
        public int m_iNewWidth = PICVIEW_NEW_WIDTH;
        public int m_iNewHeight = PICVIEW_NEW_HEIGHT;
        public int m_iJPEGQuality = PICVIEW_JPEG_QUALITY_DEF;
        public Color m_tImageTransparentColor = ClassPicture.CPC_TRANSPARENT_COLOR_DEF;
        public bool m_bImageUseTransparency = false;
        public string m_sEffectASCIICharacters = ClassPictureEffect.CPCE_ASCII_CHARARCTERS_DEF;
        public int m_iEditingTool = PICVIEW_EDITING_TOOL_DEF;
        public bool m_bEditSelectionAllowOverlap = false;
        public bool m_bEditMouseCoordAllowOverlap = false;
        // file settings
        public bool m_bScrollToLast = false;
        public bool m_bSyncToFolder = true;
        public bool m_bFileSortOrderRemember = false;
        public int m_iFileSortOrder = PICVIEW_FILESORTORDER_DEF;
        public bool m_bUseImageMagick = false;
        public string m_sInputFileTypes = PICVIEW_INPUT_FILETYPES;
        public string m_sOutputFileTypes = PICVIEW_OUTPUT_FILETYPES;
        public string m_sExternalEditor = "";
        public bool m_bCreateBackupBeforeSaving = false;
        public bool m_bUseInternalPreview = true;
        public string m_sImageDefaultExtension = PICVIEW_IMAGE_DEFAULT_EXT;
        public int m_iShredIterations = ClassDirectory.CLASSDIR_SHREDITERATIONS_DEF;
        // drawing options
        public bool m_bDrawingOptionsToAllWindows = false;
        public bool m_bDrawingUseShadow = false;
        public int m_iBackgroundColorAlpha = 255;
        public int m_iForegroundColorAlpha = 255;
        public Color m_tBackgroundColorB = Color.Black;
        public int m_iDrawingShadowX = ClassPictureDraw.CPCD_SHADOWX_DEF;
        public int m_iDrawingShadowY = ClassPictureDraw.CPCD_SHADOWY_DEF;
        public int m_iEffectPixelizeSize = ClassPictureEffect.CPCE_PIXELIZE_SIZE_DEF;
        public int m_iDrawingPenWidth = ClassPictureDraw.CPCD_PEN_WIDTH_DEF;
        /// <summary>
        /// Enum values are kept as integers so that IniEntry stores them with its int overload.
        /// </summary>
        public int m_iDrawingPenDashStyle = (int)ClassPictureDraw.CPCD_PEN_DASHSTYLE_DEF;
        public int m_iDrawingPenStartCap = (int)ClassPictureDraw.CPCD_PEN_STARTCAP_DEF;
        public int m_iDrawingPenEndCap = (int)ClassPictureDraw.CPCD_PEN_ENDCAP_DEF;
        public int m_iEffectFloodFillToleranceRed = ClassPictureEffect.CPCE_FLOODFILL_TOLERANCE_DEF;
        public int m_iEffectFloodFillToleranceGreen = ClassPictureEffect.CPCE_FLOODFILL_TOLERANCE_DEF;
        public int m_iEffectFloodFillToleranceBlue = ClassPictureEffect.CPCE_FLOODFILL_TOLERANCE_DEF;
        public int m_iDrawingInterpolationMode = (int)ClassPictureDraw.CPCD_INTERPLATIONMODE_DEF;
        public int m_iDrawingSmoothingMode = (int)ClassPictureDraw.CPCD_SMOOTHINGMODE_DEF;
        public int m_iDrawingTextOutRendering = (int)ClassPictureDraw.CPCD_TEXTOUT_RENDERING_DEF;
        public int m_iDrawingBrushType = (int)ClassPictureDraw.CPCD_BRUSH_TYPE_DEF;
        public int m_iDrawingBrushTypeText = (int)ClassPictureDraw.CPCD_BRUSH_TYPE_DEF;
        public int m_iDrawingBrushHatchStyle = (int)ClassPictureDraw.CPCD_BRUSH_HATCHSTYLE_DEF;
        public int m_iDrawingBrushLinearAngle = ClassPictureDraw.CPCD_BRUSH_LINEARANGLE_DEF;
        public int m_iDrawingBrushLinearAX = ClassPictureDraw.CPCD_BRUSH_LINEARPOINTAX_DEF;
        public int m_iDrawingBrushLinearAY = ClassPictureDraw.CPCD_BRUSH_LINEARPOINTAY_DEF;
        public int m_iDrawingBrushLinearBX = ClassPictureDraw.CPCD_BRUSH_LINEARPOINTBX_DEF;
        public int m_iDrawingBrushLinearBY = ClassPictureDraw.CPCD_BRUSH_LINEARPOINTBY_DEF;
        public int m_iDrawingRoundRectDimension = ClassPictureDraw.CPCD_ROUNDRECT_DIMENSION_DEF;
        public int m_iDrawingArrowLength = ClassPictureDraw.CPCD_ARROW_LENGTH_DEF;
        public int m_iDrawingArrowAngle = ClassPictureDraw.CPCD_ARROW_ANGLE_DEF;
        public int m_iDrawingArrowType = (int)ClassPictureDraw.CPCD_ARROW_TYPE_DEF;
        public int m_iDrawingPolygonCount = ClassPictureDraw.CPCD_POLYGON_COUNT_DEF;
        public int m_iDrawingPolygonAngle = ClassPictureDraw.CPCD_POLYGON_ANGLE_DEF;
        public float m_fDrawingStarDivisor = ClassPictureDraw.CPCD_STAR_DIVISOR_DEF;
        public int m_iDrawingSpeechBubbleLength = ClassPictureDraw.CPCD_SPEECHBUBBLE_LENGTH_DEF;
        public int m_iDrawingSpeechBubbleAngle = ClassPictureDraw.CPCD_SPEECHBUBBLE_ANGLE_DEF;
        public int m_iDrawingSpeechBubbleType = (int)ClassPictureDraw.CPCD_SPEECHBUBBLE_TYPE_DEF;
        public string m_sTextOutLastValue = "";
        public Font m_tTextOutFont = ClassPictureDraw.CPCD_FONT_DEF;
        // picked colours, the current one first
        private List<Color> m_tlForegroundColors = new List<Color> { Color.Black };
        /// <summary>
        /// Neither list is ever empty: each starts with one colour, AddColor leaves the added
        /// colour at index 0, and loading replaces a list only with a non-empty one. Index 0 in the
        /// getters therefore exists.
        /// </summary>
        private List<Color> m_tlBackgroundColors = new List<Color> { Color.White };
        // ImageMagick usable: 0 not checked yet, 1 yes, -1 no
        private int m_iImageMagickState = 0;

        public ClassOptions()
        {
            // DPI comes first because the CalcDPIValue calls below read it. At 144 DPI the folder
            // pane becomes 260 * 144 / 96 = 390 wide and 300 high.
            m_iDPIValue = GetDPIValue();
            m_iFolderWidth = CalcDPIValue(PICVIEW_FOLDER_WIDTH_DEF);
            m_iFolderHeight = CalcDPIValue(PICVIEW_FOLDER_HEIGHT_DEF);
            // default window centred on the primary screen, the other windows start alike
            int iWidth = CalcDPIValue(PICVIEW_WINDOW_DEFWIDTH), iHeight = CalcDPIValue(PICVIEW_WINDOW_DEFHEIGHT);
            // At 144 DPI the window is 1350 x 960; on a 1920 x 1080 primary screen it is placed at
            // (1920 - 1350) / 2 = 285 and (1080 - 960) / 2 = 60.
            m_tWindowPosDef = new ClassFormPosition((Screen.PrimaryScreen.Bounds.Width - iWidth) / 2,
                (Screen.PrimaryScreen.Bounds.Height - iHeight) / 2, iWidth, iHeight, false);
            // Separate objects, so moving one window does not move the others or the fallback.
            m_tWindowPos = new ClassFormPosition(m_tWindowPosDef.Left, m_tWindowPosDef.Top, iWidth, iHeight, false);
            m_tSearchPos = new ClassFormPosition(m_tWindowPosDef.Left, m_tWindowPosDef.Top, iWidth, iHeight, false);
            m_tPreviewPos = new ClassFormPosition(m_tWindowPosDef.Left, m_tWindowPosDef.Top, iWidth, iHeight, false);
        }

        // one entry each way: saved with its key, or loaded with the current value as default
        private void IniEntry(ClassInit tInit, bool bSave, string sKey, ref bool bValue)
        {
            // On load the field's current value is the default, so a key missing from the file
            // leaves the initializer or constructor value in place.
            if (bSave) tInit.EntryAddBool(sKey, bValue); else bValue = tInit.EntryGetBool(sKey, bValue);
        }
        private void IniEntry(ClassInit tInit, bool bSave, string sKey, ref int iValue)
        {
            if (bSave) tInit.EntryAddInt(sKey, iValue); else iValue = tInit.EntryGetInt(sKey, iValue);
        }
        private void IniEntry(ClassInit tInit, bool bSave, string sKey, ref float fValue)
        {
            if (bSave) tInit.EntryAddFloat(sKey, fValue); else fValue = tInit.EntryGetFloat(sKey, fValue);
        }
        private void IniEntry(ClassInit tInit, bool bSave, string sKey, ref string sValue)
        {
            if (bSave) tInit.EntryAddString(sKey, sValue); else sValue = tInit.EntryGetStringEmptyAllowed(sKey, sValue);
        }
        private void IniEntry(ClassInit tInit, bool bSave, string sKey, ref Color tValue)
        {
            // Colours pass through the int overload as ARGB. The field is rebuilt from the integer
            // in both directions, so even saving turns a named or system colour into a plain ARGB
            // colour.
            int iValue = tValue.ToArgb();
            IniEntry(tInit, bSave, sKey, ref iValue);
            tValue = Color.FromArgb(iValue);
        }
        private void IniEntry(ClassInit tInit, bool bSave, string sKey, ref List<Color> tlValue)
        {
            // Saved as decimal ARGB values joined by commas; black and white give "-16777216,-1".
            List<string> slValue = tlValue.ConvertAll(tColor => tColor.ToArgb().ToString());
            string sValue = string.Join(",", slValue.ToArray());
            IniEntry(tInit, bSave, sKey, ref sValue);
            List<Color> tlLoaded = new List<Color>();
            // Entries that are not integers are dropped, and at most PICVIEW_MAX_COLORS are kept.
            foreach (string sColor in sValue.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int iColor;
                if (int.TryParse(sColor, out iColor) && tlLoaded.Count < PICVIEW_MAX_COLORS) tlLoaded.Add(Color.FromArgb(iColor));
            }
            // An empty or unreadable value keeps the list as it was. After saving, the list is
            // rebuilt from the saved text.
            if (tlLoaded.Count > 0) tlValue = tlLoaded;
        }

        // all stored settings, in both directions
        private void IniEntries(ClassInit tInit, bool bSave)
        {
            // One list serves both directions, so keys and fields cannot drift apart between
            // saving and loading; a new setting needs only one line here.
            IniEntry(tInit, bSave, "UseFontSettings", ref m_bUseFontSettings);
            IniEntry(tInit, bSave, "UseBuildInFont", ref m_bUseBuildInFont);
            IniEntry(tInit, bSave, "FontName", ref m_sFontName);
            IniEntry(tInit, bSave, "FontSize", ref m_fFontSize);
            IniEntry(tInit, bSave, "NoIniLanguageName", ref m_bNoIniLanguageName);
            IniEntry(tInit, bSave, "ClipboardAsText", ref m_bClipboardAsText);
            IniEntry(tInit, bSave, "Confirmation", ref m_bConfirmation);
            IniEntry(tInit, bSave, "IgnoreChangesOnShutdown", ref m_bIgnoreChangesOnShutdown);
            IniEntry(tInit, bSave, "UndoMaximum", ref m_iUndoMaximum);
            IniEntry(tInit, bSave, "UndoCompressed", ref m_bUndoCompressed);
            IniEntry(tInit, bSave, "CSVSeparator", ref m_sCSVSeparator);
            IniEntry(tInit, bSave, "CSVQuoteMark", ref m_sCSVQuoteMark);
            IniEntry(tInit, bSave, "FullScreenColor", ref m_tFullScreenColor);
            IniEntry(tInit, bSave, "WindowColor", ref m_tWindowColor);
            IniEntry(tInit, bSave, "SlideshowInterval", ref m_iSlideshowInterval);
            IniEntry(tInit, bSave, "PrintLocation", ref m_iPrintLocation);
            IniEntry(tInit, bSave, "PrintZoom", ref m_iPrintZoom);
            IniEntry(tInit, bSave, "PrintUseTitle", ref m_bPrintUseTitle);
            // With ten entries the keys run from RecentFile0 to RecentFile9 and from RecentFolder0
            // to RecentFolder9.
            for (int i = 0; i < PICVIEW_MAX_RECENT; i++)
            {
                IniEntry(tInit, bSave, "RecentFile" + i.ToString(), ref m_saRecentFiles[i]);
                IniEntry(tInit, bSave, "RecentFolder" + i.ToString(), ref m_saRecentFolders[i]);
            }
            IniEntry(tInit, bSave, "DeactivateRecent", ref m_bDeactivateRecent);
            IniEntry(tInit, bSave, "DeactivateRecentFolder", ref m_bDeactivateRecentFolder);
            IniEntry(tInit, bSave, "ZoomToWindow", ref m_bZoomToWindow);
            IniEntry(tInit, bSave, "ZoomCenter", ref m_bZoomCenter);
            IniEntry(tInit, bSave, "ZoomMaximum", ref m_iZoomMaximum);
            IniEntry(tInit, bSave, "ZoomStep", ref m_iZoomStep);
            IniEntry(tInit, bSave, "FolderVisible", ref m_bFolderVisible);
            IniEntry(tInit, bSave, "ShowTabFolders", ref m_bShowTabFolders);
            IniEntry(tInit, bSave, "EditingMode", ref m_bEditingMode);
            IniEntry(tInit, bSave, "AllowMultipleWindows", ref m_bAllowMultipleWindows);
            IniEntry(tInit, bSave, "OneInstance", ref m_bOneInstance);
            IniEntry(tInit, bSave, "Thumbnails", ref m_bThumbnails);
            IniEntry(tInit, bSave, "FolderDock", ref m_iFolderDock);
            IniEntry(tInit, bSave, "FolderWidth", ref m_iFolderWidth);
            IniEntry(tInit, bSave, "FolderHeight", ref m_iFolderHeight);
            IniEntry(tInit, bSave, "ThumbnailWidth", ref m_iThumbnailWidth);
            IniEntry(tInit, bSave, "ThumbnailHeight", ref m_iThumbnailHeight);
            IniEntry(tInit, bSave, "ThumbnailLoadRAW", ref m_bThumbnailLoadRAW);
            IniEntry(tInit, bSave, "ImageRotateByProperties", ref m_bImageRotateByProperties);
            IniEntry(tInit, bSave, "ImageUseProperties", ref m_bImageUseProperties);
            IniEntry(tInit, bSave, "NewWidth", ref m_iNewWidth);
            IniEntry(tInit, bSave, "NewHeight", ref m_iNewHeight);
            IniEntry(tInit, bSave, "JPEGQuality", ref m_iJPEGQuality);
            IniEntry(tInit, bSave, "ImageTransparentColor", ref m_tImageTransparentColor);
            IniEntry(tInit, bSave, "ImageUseTransparency", ref m_bImageUseTransparency);
            IniEntry(tInit, bSave, "EffectASCIICharacters", ref m_sEffectASCIICharacters);
            IniEntry(tInit, bSave, "EditingTool", ref m_iEditingTool);
            IniEntry(tInit, bSave, "EditSelectionAllowOverlap", ref m_bEditSelectionAllowOverlap);
            IniEntry(tInit, bSave, "EditMouseCoordAllowOverlap", ref m_bEditMouseCoordAllowOverlap);
            IniEntry(tInit, bSave, "ScrollToLast", ref m_bScrollToLast);
            IniEntry(tInit, bSave, "SyncToFolder", ref m_bSyncToFolder);
            IniEntry(tInit, bSave, "FileSortOrderRemember", ref m_bFileSortOrderRemember);
            IniEntry(tInit, bSave, "FileSortOrder", ref m_iFileSortOrder);
            IniEntry(tInit, bSave, "UseImageMagick", ref m_bUseImageMagick);
            IniEntry(tInit, bSave, "InputFileTypes", ref m_sInputFileTypes);
            IniEntry(tInit, bSave, "OutputFileTypes", ref m_sOutputFileTypes);
            IniEntry(tInit, bSave, "ExternalEditor", ref m_sExternalEditor);
            IniEntry(tInit, bSave, "CreateBackupBeforeSaving", ref m_bCreateBackupBeforeSaving);
            IniEntry(tInit, bSave, "UseInternalPreview", ref m_bUseInternalPreview);
            IniEntry(tInit, bSave, "ImageDefaultExtension", ref m_sImageDefaultExtension);
            IniEntry(tInit, bSave, "ShredIterations", ref m_iShredIterations);
            IniEntry(tInit, bSave, "DrawingOptionsToAllWindows", ref m_bDrawingOptionsToAllWindows);
            IniEntry(tInit, bSave, "DrawingUseShadow", ref m_bDrawingUseShadow);
            IniEntry(tInit, bSave, "BackgroundColorAlpha", ref m_iBackgroundColorAlpha);
            IniEntry(tInit, bSave, "ForegroundColorAlpha", ref m_iForegroundColorAlpha);
            IniEntry(tInit, bSave, "BackgroundColorB", ref m_tBackgroundColorB);
            IniEntry(tInit, bSave, "BackgroundColors", ref m_tlBackgroundColors);
            IniEntry(tInit, bSave, "ForegroundColors", ref m_tlForegroundColors);
            IniEntry(tInit, bSave, "DrawingShadowX", ref m_iDrawingShadowX);
            IniEntry(tInit, bSave, "DrawingShadowY", ref m_iDrawingShadowY);
            IniEntry(tInit, bSave, "EffectPixelizeSize", ref m_iEffectPixelizeSize);
            IniEntry(tInit, bSave, "DrawingPenWidth", ref m_iDrawingPenWidth);
            IniEntry(tInit, bSave, "DrawingPenDashStyle", ref m_iDrawingPenDashStyle);
            IniEntry(tInit, bSave, "DrawingPenStartCap", ref m_iDrawingPenStartCap);
            IniEntry(tInit, bSave, "DrawingPenEndCap", ref m_iDrawingPenEndCap);
            IniEntry(tInit, bSave, "EffectFloodFillToleranceRed", ref m_iEffectFloodFillToleranceRed);
            IniEntry(tInit, bSave, "EffectFloodFillToleranceGreen", ref m_iEffectFloodFillToleranceGreen);
            IniEntry(tInit, bSave, "EffectFloodFillToleranceBlue", ref m_iEffectFloodFillToleranceBlue);
            IniEntry(tInit, bSave, "DrawingInterpolationMode", ref m_iDrawingInterpolationMode);
            IniEntry(tInit, bSave, "DrawingSmoothingMode", ref m_iDrawingSmoothingMode);
            IniEntry(tInit, bSave, "DrawingTextOutRendering", ref m_iDrawingTextOutRendering);
            IniEntry(tInit, bSave, "DrawingBrushType", ref m_iDrawingBrushType);
            IniEntry(tInit, bSave, "DrawingBrushTypeText", ref m_iDrawingBrushTypeText);
            IniEntry(tInit, bSave, "DrawingBrushHatchStyle", ref m_iDrawingBrushHatchStyle);
            IniEntry(tInit, bSave, "DrawingBrushLinearAngle", ref m_iDrawingBrushLinearAngle);
            IniEntry(tInit, bSave, "DrawingBrushLinearAX", ref m_iDrawingBrushLinearAX);
            IniEntry(tInit, bSave, "DrawingBrushLinearAY", ref m_iDrawingBrushLinearAY);
            IniEntry(tInit, bSave, "DrawingBrushLinearBX", ref m_iDrawingBrushLinearBX);
            IniEntry(tInit, bSave, "DrawingBrushLinearBY", ref m_iDrawingBrushLinearBY);
            IniEntry(tInit, bSave, "DrawingRoundRectDimension", ref m_iDrawingRoundRectDimension);
            IniEntry(tInit, bSave, "DrawingArrowLength", ref m_iDrawingArrowLength);
            IniEntry(tInit, bSave, "DrawingArrowAngle", ref m_iDrawingArrowAngle);
            IniEntry(tInit, bSave, "DrawingArrowType", ref m_iDrawingArrowType);
            IniEntry(tInit, bSave, "DrawingPolygonCount", ref m_iDrawingPolygonCount);
            IniEntry(tInit, bSave, "DrawingPolygonAngle", ref m_iDrawingPolygonAngle);
            IniEntry(tInit, bSave, "DrawingStarDivisor", ref m_fDrawingStarDivisor);
            IniEntry(tInit, bSave, "DrawingSpeechBubbleLength", ref m_iDrawingSpeechBubbleLength);
            IniEntry(tInit, bSave, "DrawingSpeechBubbleAngle", ref m_iDrawingSpeechBubbleAngle);
            IniEntry(tInit, bSave, "DrawingSpeechBubbleType", ref m_iDrawingSpeechBubbleType);
            IniEntry(tInit, bSave, "TextOutLastValue", ref m_sTextOutLastValue);
            // the text tool's font as name, size and style
            string sFontName = m_tTextOutFont.Name;
            float fFontSize = m_tTextOutFont.Size;
            int iFontStyle = (int)m_tTextOutFont.Style;
            IniEntry(tInit, bSave, "TextOutFontName", ref sFontName);
            IniEntry(tInit, bSave, "TextOutFontSize", ref fFontSize);
            IniEntry(tInit, bSave, "TextOutFontStyle", ref iFontStyle);
            if (!bSave)
            {
                try
                {
                    // If the Font constructor throws, for example for a size of zero or less, the
                    // previous font stays.
                    m_tTextOutFont = new Font(sFontName, fFontSize, (FontStyle)iFontStyle);
                }
                catch (Exception)
                {
                }
            }
        }

        public bool SaveIniFile(string sFileName)
        {
            // All entries are gathered first. If building them throws, false is returned and
            // nothing is written; otherwise the result of SaveToFile is returned.
            ClassInit tInit = new ClassInit(true, m_sCharsetInternal);
            try
            {
                IniEntries(tInit, true);
                // Written here rather than in IniEntries because its value depends on
                // m_bNoIniLanguageName.
                tInit.EntryAddString("LanguageName", m_bNoIniLanguageName ? "" : m_sLanguageName);
                m_tFormColors.SaveToClassInit(ref tInit);
                m_tWindowPos.SaveToClassInit("WinPos", ref tInit);
                m_tSearchPos.SaveToClassInit("SearchPos", ref tInit);
                m_tPreviewPos.SaveToClassInit("PreviewPos", ref tInit);
                tInit.EntryAddString("Charset", m_sCharset);
                tInit.EntryAddString("CharsetInternal", m_sCharsetInternal);
                // The folder entries are written out, but LoadIniFile does not read them back.
                tInit.EntryAddString("FolderHomeBase", m_sHomeBase);
                tInit.EntryAddString("FolderAppDir", m_sAppDir);
            }
            catch (Exception)
            {
                return false;
            }
            return tInit.SaveToFile(sFileName, false);
        }

        public bool LoadIniFile(string sFileName)
        {
            ClassInit tInit = new ClassInit(true, m_sCharsetInternal);
            // The entries are read even when LoadFromFile returned false. That result is what the
            // method returns, unless reading throws.
            bool bResult = tInit.LoadFromFile(sFileName, true);
            try
            {
                IniEntries(tInit, false);
                m_sLanguageName = tInit.EntryGetString("LanguageName", m_sLanguageName);
                // the current colours (the main window's after SetDefaultColorsFromForm) are the defaults
                m_tFormColors.LoadFromClassInit(tInit, m_tFormColors.CreateCopy());
                // All three windows fall back to the same default bounds.
                m_tWindowPos.LoadFromClassInit("WinPos", tInit, m_tWindowPosDef);
                m_tSearchPos.LoadFromClassInit("SearchPos", tInit, m_tWindowPosDef);
                m_tPreviewPos.LoadFromClassInit("PreviewPos", tInit, m_tWindowPosDef);
                // An unknown charset name becomes utf-8 and an empty one stays empty. The
                // ClassInit above was created with the internal charset as it stood before
                // loading.
                m_sCharset = CheckCharset(tInit.EntryGetString("Charset", PICVIEW_CHARSET_DEF));
                m_sCharsetInternal = CheckCharset(tInit.EntryGetString("CharsetInternal", PICVIEW_CHARSET_DEF));
            }
            catch (Exception)
            {
                return false;
            }
            return bResult;
        }

        // program folder, settings folder (SavePath.ini beside the program, else the user's
        // application data) and command line
        public void InitHomeFolders(bool bCreateInstallationStats)
        {
            ClassInit tInit = new ClassInit(false, m_sCharsetInternal);
            m_bUserDefStorage = false;
            m_saArgs = Environment.GetCommandLineArgs();
            // Program folder with a trailing separator: the base for the tools' exe files and for
            // SavePath.ini.
            m_sHomeBase = Path.GetDirectoryName(Application.ExecutablePath) + m_sPathSeparator;
            // Shared root under the user's application data; the settings folder and the tools'
            // folders are built below it.
            m_sAppDirRoot = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + m_sPathSeparator + ALTERNATE_PATH + m_sPathSeparator;
            if (tInit.LoadFromFile(m_sHomeBase + PICVIEW_STORAGE, true))
            {
                string sAppPath = tInit.EntryGetString(PICVIEW_STORAGE_EXEPATH, "");
                // "1" keeps the settings beside the program. Any other value falls through to the
                // ApplicationStorage folder, which is used only if it exists.
                if (sAppPath == "1")
                {
                    m_sAppDir = m_sHomeBase;
                    m_bUserDefStorage = true;
                }
                else
                {
                    sAppPath = tInit.EntryGetString(PICVIEW_STORAGE_VAL, "");
                    if (Directory.Exists(sAppPath))
                    {
                        // Made absolute, so a relative entry is resolved against the current
                        // directory.
                        m_sAppDir = AddPathSeparator(Path.GetFullPath(sAppPath));
                        m_bUserDefStorage = true;
                    }
                }
            }
            if (!m_bUserDefStorage)
            {
                try
                {
                    // The default is this program's folder under the shared root, created if
                    // needed; if that throws, the program folder is used instead.
                    m_sAppDir = m_sAppDirRoot + PICVIEW_PATH + m_sPathSeparator;
                    Directory.CreateDirectory(m_sAppDir);
                }
                catch (Exception)
                {
                    m_sAppDir = m_sHomeBase;
                }
            }
            // The info file is written only when asked for and only for the default storage.
            if (bCreateInstallationStats && !m_bUserDefStorage)
            {
                CreateInfoFile();
            }
        }

        // installation info in the all-users data folder, rewritten when the version changes
        public void CreateInfoFile()
        {
            ClassInit tInit = new ClassInit(false, m_sCharsetInternal);
            try
            {
                string sFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + m_sPathSeparator
                    + ALTERNATE_PATH + m_sPathSeparator + PICVIEW_PATH + m_sPathSeparator;
                Directory.CreateDirectory(sFolder);
                sFolder += PICVIEW_INFO;
                if (File.Exists(sFolder))
                {
                    tInit.LoadFromFile(sFolder, true);
                    // An info file that already holds this version is left as it is, so its
                    // install date records the first run of the version.
                    if (tInit.EntryGetString(PICVIEW_INFO_VERSION, "") == PICVIEW_VERSION) return;
                }
                // Loaded entries are dropped so the rewritten file holds only the five keys below.
                tInit.Clear();
                tInit.EntryAddString(PICVIEW_INFO_INSTALLDIR, m_sHomeBase);
                tInit.EntryAddString(PICVIEW_INFO_LANGUAGEFILE, LANGUAGE_FILE);
                tInit.EntryAddString(PICVIEW_INFO_INIFILE, PICVIEW_FILE);
                tInit.EntryAddString(PICVIEW_INFO_VERSION, PICVIEW_VERSION);
                tInit.EntryAddString(PICVIEW_INFO_INSTALLDATE, DateTime.Now.ToString(PICVIEW_DATETIME_FORMAT));
                tInit.SaveToFile(sFolder, false);
            }
            catch (Exception)
            {
                // only info file
            }
        }

        // the charset if supported, else the default; "" stays ""
        public string CheckCharset(string sCharset)
        {
            // Encoding.GetEncoding throws for a name it does not know, which sends the catch to
            // the default.
            if (sCharset == "") return "";
            try
            {
                Encoding.GetEncoding(sCharset);
                return sCharset;
            }
            catch (Exception)
            {
                return PICVIEW_CHARSET_DEF;
            }
        }

        private Encoding GetEncoding()
        {
            try
            {
                Encoding tEncoding = Encoding.GetEncoding(m_sCharsetInternal);
                // UTF-8 is swapped for an encoder without a byte order mark, so file lists are
                // written without one. An empty or unknown charset name also ends in BOM-less
                // UTF-8.
                return (tEncoding is UTF8Encoding) ? new UTF8Encoding(false) : tEncoding;
            }
            catch (Exception)
            {
                return new UTF8Encoding(false);
            }
        }

        public int GetDPIValue()
        {
            try
            {
                // A Graphics object for window handle zero measures the screen. DpiX is truncated
                // to an int, for example 120 at 125 % scaling.
                using (Graphics tGraphics = Graphics.FromHwnd(IntPtr.Zero))
                {
                    return (int)tGraphics.DpiX;
                }
            }
            catch (Exception)
            {
                return PICVIEW_DEF_DPI;
            }
        }

        // scales a 96 DPI value to the desktop's DPI (only upwards)
        public int CalcDPIValue(int iOriginValue)
        {
            // Multiplying before dividing keeps precision: at 120 DPI, 20 becomes 20 * 120 / 96 =
            // 25 and 260 becomes 325. At 96 DPI or below the value comes back unchanged.
            if (m_iDPIValue > PICVIEW_DEF_DPI) return (iOriginValue * m_iDPIValue) / PICVIEW_DEF_DPI;
            return iOriginValue;
        }

        public Font CreateFont(string sName, float fSize, Font tDefaultFont)
        {
            try
            {
                // Any exception from the Font constructor returns the given default instead.
                return new Font(sName, fSize);
            }
            catch (Exception)
            {
                return tDefaultFont;
            }
        }

        public bool IsNonWindowsSystem()
        {
            // Decided by the directory separator alone.
            return (m_sPathSeparator != "\\");
        }

        public string AddPathSeparator(string sFolder)
        {
            // Null or empty gives an empty string, not a lone separator. "C:\Temp" becomes
            // "C:\Temp\", and a path already ending in the separator is returned as it is.
            if (string.IsNullOrEmpty(sFolder)) return "";
            if (sFolder[sFolder.Length - 1] != m_sPathSeparator[0]) return sFolder + m_sPathSeparator;
            return sFolder;
        }

        // opens a file, folder or link with its associated application (xdg-open outside Windows,
        // where Mono does not open documents itself)
        public bool StartProcess(string sFileName)
        {
            // The file name is quoted here, so the other overload leaves it unchanged; its result
            // is returned.
            if (IsNonWindowsSystem()) return StartProcess("xdg-open", "\"" + sFileName + "\"", false);
            try
            {
                // Any exception, for example when nothing can open the file, gives false.
                Process.Start(sFileName);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        // starts a program with arguments (quoted if they hold a space), in the program's own folder if bInExeFolder
        public bool StartProcess(string sExeFile, string sArguments, bool bInExeFolder)
        {
            try
            {
                // Arguments are wrapped in quotes only when they contain a space and do not
                // already start with a quote, so my file.png becomes "my file.png".
                if (sArguments.IndexOf(' ') >= 0 && !sArguments.StartsWith("\"")) sArguments = "\"" + sArguments + "\"";
                ProcessStartInfo tInfo = new ProcessStartInfo(sExeFile, sArguments);
                tInfo.UseShellExecute = false;
                // The working directory is the exe's folder, resolved against the current
                // directory when sExeFile is relative.
                if (bInExeFolder) tInfo.WorkingDirectory = Path.GetDirectoryName(Path.GetFullPath(sExeFile));
                Process.Start(tInfo);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        // the external editor of the options with the file, else the file's associated application
        public bool OpenWithExternalEditor(string sFileName)
        {
            // The editor is used only if one is set and the file exists on disk; otherwise the
            // associated application opens the file.
            if (m_sExternalEditor != "" && File.Exists(m_sExternalEditor))
                return StartProcess(m_sExternalEditor, "\"" + sFileName + "\"", false);
            return StartProcess(sFileName);
        }

        // runs the scanner tool, which saves the scanned pages as numbered files and ends, and returns those files
        public List<string> GetScannedImages()
        {
            List<string> slFiles = new List<string>();
            string sFolder = AddPathSeparator(Path.GetTempPath());
            // Temp folder plus a name made of the prefix and a time stamp to the second; the
            // scanner receives the full target path.
            string sName = PICVIEW_SCANNER_FILE + DateTime.Now.ToString(PICVIEW_DATETIME_FORMAT_BACKUP);
            string sExt = ClassPicture.CPC_EXTENSION_BMP;
            try
            {
                ProcessStartInfo tInfo = new ProcessStartInfo(m_sHomeBase + SCANNER_EXE,
                    PICVIEW_SCANNER_AQUIRE + " \"" + sFolder + sName + sExt + "\"");
                tInfo.UseShellExecute = false;
                tInfo.WorkingDirectory = m_sHomeBase;
                using (Process tProcess = Process.Start(tInfo))
                {
                    // Blocks the calling thread until the scanner ends.
                    tProcess.WaitForExit();
                }
                // Every file in the temp folder that starts with the name and ends with the
                // extension is collected, then sorted by name.
                slFiles.AddRange(Directory.GetFiles(sFolder, sName + "*" + sExt));
                slFiles.Sort();
            }
            catch (Exception)
            {
            }
            // On an exception, the files found so far are returned, usually none.
            return slFiles;
        }

        // writes the language (bLanguage) or the font and colours (bSettings) into the settings
        // files of the sibling tools that have one
        public void UpdateAllToolIniFiles(bool bLanguage, bool bSettings)
        {
            foreach (string sTool in PICVIEW_TOOLS)
            {
                // With user-defined storage every tool's ini lies in the shared settings folder.
                // Otherwise each tool has its own folder, for example m_sAppDirRoot + "Capturer" +
                // separator + "Capturer.ini".
                string sFile = (m_bUserDefStorage ? m_sAppDir : m_sAppDirRoot + sTool + m_sPathSeparator) + sTool + ".ini";
                ClassInit tInit = new ClassInit(true, m_sCharsetInternal);
                // Tools whose ini file is missing or cannot be loaded are skipped; no file is
                // created.
                if (!File.Exists(sFile) || !tInit.LoadFromFile(sFile, true)) continue;
                if (bLanguage)
                {
                    tInit.EntrySetString("LanguageName", m_sLanguageName, true);
                }
                if (bSettings)
                {
                    tInit.EntrySetString("FontName", m_sFontName, true);
                    // The invariant culture gives a decimal point regardless of the user's locale.
                    tInit.EntrySetString("FontSize", m_fFontSize.ToString(CultureInfo.InvariantCulture), true);
                    tInit.EntrySetString("UseFontSettings", m_bUseFontSettings ? "1" : "0", true);
                    // "Color" plus the enum name gives the same keys as FCOL_ENTRY in
                    // ClassFormColors, for example ColorEditFont.
                    foreach (ClassFormColors.ColorType tType in Enum.GetValues(typeof(ClassFormColors.ColorType)))
                        tInit.EntrySetString("Color" + tType.ToString(), m_tFormColors.GetColor(tType).ToArgb().ToString(), true);
                }
                tInit.SaveToFile(sFile, false);
            }
        }

        // true if the ImageMagick library can be used; if not and bUpdateOption, the option is switched off
        public bool CheckForImageMagick(bool bUpdateOption)
        {
            if (m_iImageMagickState == 0)
            {
                // Marked unusable before the test, so a failing or throwing test leaves -1 and the
                // check is not repeated.
                m_iImageMagickState = -1;
                // elsewhere the program runs on Mono, whose libgdiplus clashes with the library's GLib
                // and aborts the process as soon as the native library is loaded
                if (!IsNonWindowsSystem())
                {
                    try
                    {
                        if (TestImageMagick()) m_iImageMagickState = 1;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // A failed check can switch the option off; a passing one never switches it on.
            if (m_iImageMagickState < 0 && bUpdateOption) m_bUseImageMagick = false;
            return m_iImageMagickState > 0;
        }

        /// <summary>
        /// Not inlined, so the ImageMagick types are resolved only when this method is compiled,
        /// inside the caller's try, where a load failure is caught.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TestImageMagick()
        {
            using (ImageMagick.MagickImage tImage = new ImageMagick.MagickImage(ImageMagick.MagickColors.White, 1, 1))
            {
                // Creating a 1 x 1 white image loads the native library; a width of 1 shows that
                // it works.
                return tImage.Width == 1;
            }
        }

        // the patterns of a type list ("*.png;*.jpg"), parsed as the folder scan does
        private List<string> GetExtensions(string sFileTypes)
        {
            // A new ClassDirectory is created for each parse.
            return new List<string>(new ClassDirectory(m_sCharsetInternal).StringToExtensions(sFileTypes));
        }

        public bool IsAllowedExtension(string sFileName, string sFileTypes)
        {
            List<string> slPatterns = GetExtensions(sFileTypes);
            // "Photo.JPG" gives ".jpg", which is found as "*.jpg" in a list like "*.bmp;*.jpg".
            // "*.*" admits every file, and it is the only pattern that admits a file without an
            // extension.
            string sExt = Path.GetExtension(sFileName).ToLower();
            return slPatterns.Contains("*.*") || (sExt != "" && slPatterns.Contains("*" + sExt));
        }

        // "All types (*.png;*.jpg)|*.png;*.jpg|(*.PNG)|*.png|..." from the user's list, else the default list
        public string ExtensionsToFileDialogFilter(string sUserTypes, string sDefaultTypes, string sAllTypes)
        {
            List<string> slPatterns = GetExtensions(sUserTypes);
            // An empty user list falls back to the default list.
            if (slPatterns.Count == 0) slPatterns = GetExtensions(sDefaultTypes);
            string sAll = string.Join(";", slPatterns.ToArray());
            // Display texts and patterns alternate, separated by '|', as FileDialog.Filter
            // expects; the first pair combines all patterns.
            StringBuilder tFilter = new StringBuilder(sAllTypes + " (" + sAll + ")|" + sAll);
            foreach (string sPattern in slPatterns)
            {
                tFilter.Append("|(" + sPattern.ToUpper() + ")|" + sPattern);
            }
            return tFilter.ToString();
        }

        // list views: index of the first selected item or -1
        public int GetSelectedListViewIndex(ref ListView tListView)
        {
            if (tListView.SelectedIndices.Count > 0) return tListView.SelectedIndices[0];
            return -1;
        }

        // selects only the item, focuses it and scrolls it into view
        public bool SetSelectedListViewItem(ref ListView tListView, int iIndex)
        {
            // An out-of-range index returns false and leaves the selection alone.
            if (iIndex < 0 || iIndex >= tListView.Items.Count) return false;
            tListView.SelectedItems.Clear();
            tListView.Items[iIndex].Selected = true;
            tListView.Items[iIndex].Focused = true;
            tListView.Items[iIndex].EnsureVisible();
            return true;
        }

        public int GetListViewIndexForFileName(ref ListView tListView, string sFileName)
        {
            for (int i = 0; i < tListView.Items.Count; i++)
            {
                // Exact, case-sensitive comparison with the path column; items with fewer sub
                // items are skipped.
                if (tListView.Items[i].SubItems.Count > PICVIEW_COL_PATH && tListView.Items[i].SubItems[PICVIEW_COL_PATH].Text == sFileName) return i;
            }
            return -1;
        }

        public void RemoveSelectedListViewItems(ref ListView tListView)
        {
            tListView.BeginUpdate();
            // Removing from the end keeps the indexes still to be checked valid; BeginUpdate holds
            // back redrawing meanwhile.
            for (int i = tListView.Items.Count - 1; i >= 0; i--)
            {
                if (tListView.Items[i].Selected) tListView.Items.RemoveAt(i);
            }
            tListView.EndUpdate();
        }

        // empties the list; the sorter goes too, so that filling it again does not sort each item
        public void ClearListView(ref ListView tListView)
        {
            tListView.ListViewItemSorter = null;
            tListView.Items.Clear();
        }

        // the list's ClassItemCompare, created and assigned if it has none yet
        public ClassItemCompare GetListViewSorter(ListView tListView)
        {
            // A list without a sorter, or with one of another type, gets a new ClassItemCompare.
            if (tListView == null) return null;
            ClassItemCompare tSorter = tListView.ListViewItemSorter as ClassItemCompare;
            if (tSorter == null)
            {
                // assigning sorts at once: by the unique path, since a comparer without a column
                // would shuffle the equal items (Mono); then without a column as a new sorter is
                tSorter = new ClassItemCompare(PICVIEW_COL_PATH);
                tListView.ListViewItemSorter = tSorter;
                tSorter.Column = new ClassItemCompare.ClassItemColumn();
            }
            return tSorter;
        }

        // name 45 %, type 8 %, size 15 %, date 32 % of the width, the path column hidden
        public void SizeListViewColumns(ref ListView tListView)
        {
            // Lists with fewer than five columns are left alone.
            if (tListView.Columns.Count < PICVIEW_COL_COUNT) return;
            // A DPI-scaled 20 pixels are kept free, and a list narrower than that gets zero
            // widths. At 96 DPI a 520-pixel list leaves 500: 225, 40, 75 and 160.
            int iClientWidth = Math.Max(tListView.Width - CalcDPIValue(20), 0);
            tListView.BeginUpdate();
            tListView.Columns[PICVIEW_COL_NAME].Width = (int)(iClientWidth * 0.45);
            tListView.Columns[PICVIEW_COL_TYPE].Width = (int)(iClientWidth * 0.08);
            tListView.Columns[PICVIEW_COL_SIZE].Width = (int)(iClientWidth * 0.15);
            tListView.Columns[PICVIEW_COL_DATE].Width = (int)(iClientWidth * 0.32);
            // Width 0 hides the path column while its text stays readable in code.
            tListView.Columns[PICVIEW_COL_PATH].Width = 0;
            tListView.EndUpdate();
        }

        // copies the images into a list of the new size (at most 256, aspect kept)
        public void ScaleImageList(ref ImageList tDestImageList, int iWidthDest, int iHeightDest)
        {
            List<Image> tlImages = new List<Image>();
            // The images are taken out first because they are added again after the size change.
            foreach (Image tImage in tDestImageList.Images) tlImages.Add(tImage);
            int iWidth = iWidthDest, iHeight = iHeightDest;
            // ImageList images cannot exceed 256 pixels per side, so the larger side is capped and
            // the other scaled to keep the aspect: 400 x 300 becomes 256 x 192, and 300 x 600
            // becomes 128 x 256.
            if (iWidth > 256)
            {
                iWidth = 256;
                iHeight = (int)(iWidth * ((double)iHeightDest / iWidthDest));
            }
            if (iHeight > 256)
            {
                iHeight = 256;
                iWidth = (int)(iHeight * ((double)iWidthDest / iHeightDest));
            }
            tDestImageList.Images.Clear();
            // At least 1 x 1, since the ImageList does not accept a zero size.
            tDestImageList.ImageSize = new Size(Math.Max(iWidth, 1), Math.Max(iHeight, 1));
            foreach (Image tImage in tlImages) tDestImageList.Images.Add(tImage);
        }

        // a picture loaded the way the options say (ImageMagick, rotation), shrunk to the size given
        private Bitmap LoadThumbnail(string sFileName, int iWidth, int iHeight, bool bRaw)
        {
            Bitmap tBitmap = null;
            ClassPictureEditMagick tPicture = new ClassPictureEditMagick();
            tPicture.RotateByImagePropertyItems = m_bImageRotateByProperties;
            // The edit background colour is handed to the picture as its background colour.
            tPicture.BackgroundColor = m_tFormColors.GetColor(ClassFormColors.ColorType.Edit);
            try
            {
                // Loaded through ImageMagick or the built-in loader as the option says; any
                // exception gives null.
                bool bResult = m_bUseImageMagick ? tPicture.LoadFromFileMagick(sFileName) : tPicture.LoadFromFile(sFileName);
                if (bResult && tPicture.GetThumbnail(iWidth, iHeight, bRaw)) tBitmap = tPicture.GetBitmap();
            }
            catch (Exception)
            {
                tBitmap = null;
            }
            // The picture object is disposed in every case, after the bitmap has been taken.
            tPicture.Dispose();
            return tBitmap;
        }

        public bool GetPreviewToPictureBox(string sFileName, ref PictureBox tPictureBox)
        {
            // An empty or missing file name returns false without touching the picture box.
            if (sFileName == "" || !File.Exists(sFileName)) return false;
            tPictureBox.Image = LoadThumbnail(sFileName, tPictureBox.Width, tPictureBox.Height, m_bThumbnailLoadRAW);
            return tPictureBox.Image != null;
        }

        // thumbnail maker for the cache (ClassThumbcache.GetThumbnail), sized as its image list
        private bool CreateThumbnail(string sFileName, out Image tImage)
        {
            // Thumbnails take the size of the cache's image list.
            Size tSize = m_tThumbCache.ThumbnailImageList.ImageSize;
            tImage = LoadThumbnail(sFileName, tSize.Width, tSize.Height, m_bThumbnailLoadRAW);
            return tImage != null;
        }

        public bool GetThumbnailImageIndex(string sFileName, ref int iImageIndex)
        {
            if (m_tThumbCache == null) return false;
            int iIndex = m_tThumbCache.GetImageIndex(sFileName);
            if (iIndex == ClassThumbcache.CTC_INDEXNOTFOUND) return false;
            // On false the caller's index is left unchanged.
            iImageIndex = iIndex;
            return true;
        }

        public bool LoadNewThumbnail(string sFileName)
        {
            // Passes CreateThumbnail as the maker; returns false while no cache exists.
            return m_tThumbCache != null && m_tThumbCache.LoadTempThumbnail(sFileName, CreateThumbnail);
        }

        public bool GetNewThumbnailIndex(ref int iImageIndex)
        {
            if (m_tThumbCache == null) return false;
            int iIndex = m_tThumbCache.AddTempThumbnail();
            if (iIndex == ClassThumbcache.CTC_INDEXNOTFOUND) return false;
            iImageIndex = iIndex;
            return true;
        }

        // file lists: .pvfl holds one path a line, .csv every column of the list with a header row
        public bool IsPicViewFileList(string sFileName)
        {
            // Only .pvfl counts here; SavePicViewFileList and LoadPicViewFileList tell .csv lists
            // apart themselves.
            return Path.GetExtension(sFileName).ToLower() == PICVIEW_FILELIST_EXT;
        }

        public bool SavePicViewFileList(string sFileName, ref ListView tListView)
        {
            List<string> slLines = new List<string>();
            // The target's extension decides the format; anything but .csv is written as a plain
            // path list.
            bool bCSV = Path.GetExtension(sFileName).ToLower() == PICVIEW_CSV_EXT;
            try
            {
                if (bCSV)
                {
                    List<string> slHeader = new List<string>();
                    foreach (ColumnHeader tColumn in tListView.Columns) slHeader.Add(tColumn.Text);
                    slLines.Add(ToCSVLine(slHeader));
                }
                foreach (ListViewItem tItem in tListView.Items)
                {
                    if (!bCSV)
                    {
                        // An item without a path column throws here, and the whole save returns
                        // false.
                        slLines.Add(tItem.SubItems[PICVIEW_COL_PATH].Text);
                        continue;
                    }
                    List<string> slFields = new List<string>();
                    foreach (ListViewItem.ListViewSubItem tSubItem in tItem.SubItems) slFields.Add(tSubItem.Text);
                    slLines.Add(ToCSVLine(slFields));
                }
                // File.WriteAllLines ends each line with the system line break and encodes through
                // GetEncoding, so UTF-8 files get no byte order mark.
                File.WriteAllLines(sFileName, slLines.ToArray(), GetEncoding());
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        // the paths of a list file whose extension is in sFileTypes
        public List<string> LoadPicViewFileList(string sFileName, string sFileTypes)
        {
            List<string> slFiles = new List<string>();
            bool bCSV = Path.GetExtension(sFileName).ToLower() == PICVIEW_CSV_EXT;
            try
            {
                foreach (string sLine in File.ReadAllLines(sFileName, GetEncoding()))
                {
                    // Plain list lines are trimmed; CSV fields are used as parsed, without
                    // trimming.
                    string sFile = sLine.Trim();
                    if (bCSV)
                    {
                        List<string> slFields = FromCSVLine(sLine);
                        // A CSV file's header row goes through the same test, so it is kept only
                        // if its path column title ends in an allowed extension.
                        sFile = slFields.Count > PICVIEW_COL_PATH ? slFields[PICVIEW_COL_PATH] : "";
                    }
                    if (sFile != "" && IsAllowedExtension(sFile, sFileTypes)) slFiles.Add(sFile);
                }
            }
            catch (Exception)
            {
            }
            // A missing or unreadable file returns the paths read before the failure.
            return slFiles;
        }

        private string ToCSVLine(List<string> slFields)
        {
            string sQuote = m_sCSVQuoteMark;
            // Each field is wrapped in the quote mark with inner quote marks doubled: with " and ;
            // the fields a"b and c give "a""b";"c". An empty quote mark leaves the fields as they
            // are.
            List<string> slQuoted = slFields.ConvertAll(sField => sQuote + (sQuote == "" ? sField : sField.Replace(sQuote, sQuote + sQuote)) + sQuote);
            return string.Join(m_sCSVSeparator, slQuoted.ToArray());
        }

        private List<string> FromCSVLine(string sLine)
        {
            List<string> slFields = new List<string>();
            StringBuilder tField = new StringBuilder();
            bool bQuoted = false;
            int iQuote = m_sCSVQuoteMark.Length, iSeparator = m_sCSVSeparator.Length;
            // Single pass: a quote mark toggles quoted mode, a separator outside quotes ends the
            // field, and any other character is copied. Example: "a""b";c yields a"b and c.
            for (int i = 0; i < sLine.Length;)
            {
                if (iQuote > 0 && string.CompareOrdinal(sLine, i, m_sCSVQuoteMark, 0, iQuote) == 0)
                {
                    // a doubled quote mark inside quotes is one quote mark
                    if (bQuoted && string.CompareOrdinal(sLine, i + iQuote, m_sCSVQuoteMark, 0, iQuote) == 0)
                    {
                        tField.Append(m_sCSVQuoteMark);
                        i += iQuote;
                    }
                    else bQuoted = !bQuoted;
                    i += iQuote;
                }
                else if (!bQuoted && iSeparator > 0 && string.CompareOrdinal(sLine, i, m_sCSVSeparator, 0, iSeparator) == 0)
                {
                    slFields.Add(tField.ToString());
                    tField.Length = 0;
                    i += iSeparator;
                }
                else tField.Append(sLine[i++]);
            }
            // The last field is added after the loop, so an empty line gives one empty field and a
            // trailing separator gives an empty last field.
            slFields.Add(tField.ToString());
            return slFields;
        }

        // effect parameter files: key="value" lines; a missing key gives ""
        public bool LoadCustomFile(string sFileName, string[] saKeys, ref string[] saValues)
        {
            ClassInit tInit = new ClassInit(false, m_sCharsetInternal);
            // If the file cannot be loaded, false is returned and saValues is not touched.
            if (!tInit.LoadFromFile(sFileName, true)) return false;
            // Array.Resize creates the array when it is null or grows it when it is short; extra
            // entries of a longer array are kept.
            if (saValues == null || saValues.Length < saKeys.Length) Array.Resize(ref saValues, saKeys.Length);
            for (int i = 0; i < saKeys.Length; i++)
            {
                saValues[i] = tInit.EntryGetStringEmptyAllowed(saKeys[i], "");
            }
            return true;
        }

        public bool SaveCustomFile(string sFileName, string[] saKeys, string[] saValues)
        {
            ClassInit tInit = new ClassInit(false, m_sCharsetInternal);
            try
            {
                for (int i = 0; i < saKeys.Length; i++)
                {
                    // Missing or null values are written as empty strings, so every key appears in
                    // the file.
                    tInit.EntryAddString(saKeys[i], (saValues != null && i < saValues.Length && saValues[i] != null) ? saValues[i] : "");
                }
                return tInit.SaveToFile(sFileName, false);
            }
            catch (Exception)
            {
                return false;
            }
        }

        // colours picked for drawing, the current one first
        private void AddColor(List<Color> tlColors, Color tColor)
        {
            // Remove uses Color equality, which also compares the colour's name, so a named colour
            // and the same ARGB value count as different entries. Adding black to [red, black]
            // gives [black, red].
            tlColors.Remove(tColor);
            tlColors.Insert(0, tColor);
            // Only the oldest entries beyond the limit are dropped.
            if (tlColors.Count > PICVIEW_MAX_COLORS) tlColors.RemoveRange(PICVIEW_MAX_COLORS, tlColors.Count - PICVIEW_MAX_COLORS);
        }

        public void AddForegroundColor(Color tColor)
        {
            AddColor(m_tlForegroundColors, tColor);
        }

        public void AddBackgroundColor(Color tColor)
        {
            AddColor(m_tlBackgroundColors, tColor);
        }

        public Color GetForegroundColor()
        {
            return m_tlForegroundColors[0];
        }

        public Color GetBackgroundColor()
        {
            return m_tlBackgroundColors[0];
        }

        // number with leading zeros to the digit count of the maximum number
        public string NumberToString(int iNumber, int iMaxNumber)
        {
            // Widths jump from 4 to 8 digits: a maximum of 250 gives 7 as "007", a maximum of
            // 12000 gives "00000007", and below 10 there is no padding.
            if (iMaxNumber >= 10000) return iNumber.ToString("D8");
            if (iMaxNumber >= 1000) return iNumber.ToString("D4");
            if (iMaxNumber >= 100) return iNumber.ToString("D3");
            if (iMaxNumber >= 10) return iNumber.ToString("D2");
            return iNumber.ToString();
        }
    }
}
