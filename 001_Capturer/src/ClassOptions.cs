/*
 * Holds every user setting of the capture tool in public fields and moves them to and from an INI
 * file through ClassInit entries. The constructor fills DPI-scaled defaults. InitHomeFolders then
 * decides the settings folder and may record installation details. LoadIniFile and SaveIniFile
 * read and write a caller-given file, each building a ClassInit with the current
 * m_sCharsetInternal. The nested ClassFormPosition keeps a window's bounds and maximized state: it
 * captures them from a form, checks them against the screen before restoring them, and stores them
 * under a key prefix. The remaining methods are helpers for encodings, fonts, paths, starting
 * files and clipboard text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Diagnostics;

namespace Capturer
{
/// <summary>
/// Class of options
/// </summary>
public class ClassOptions
{
    /// <summary>
    /// Filled by InitHomeFolders from Environment.GetCommandLineArgs, so it stays null until that
    /// method has run; element 0 is the program path.
    /// </summary>
    public string[] m_saArgs;
    /// <summary>
    /// Set once in the constructor from Path.DirectorySeparatorChar as a one-character string;
    /// AddPathSeparator compares against its first character and IsNonWindowsSystem compares it
    /// with a backslash.
    /// </summary>
    public string m_sPathSeparator;

    /// <summary>
    /// Charset/codepage to be used for output
    /// </summary>
    public string m_sCharset;
    /// <summary>
    /// Charset/codepage to be used internally
    /// </summary>
    public string m_sCharsetInternal;

    /// <summary>
    /// File name
    /// </summary>
    public string m_sFileName;
    /// <summary>
    /// Folder of the running executable with a trailing separator once InitHomeFolders has run; the
    /// constructor leaves it empty.
    /// </summary>
    public string m_sHomeBase;
    /// <summary>
    /// Settings folder chosen by InitHomeFolders, always with a trailing separator: the executable
    /// folder, a user-chosen existing folder, or the per-user AppData subfolder.
    /// </summary>
    public string m_sAppDir;
    public string m_sAppDirRoot;
    public string m_sLanguageName;
    public string m_sLanguageFile;
    public string m_sLanguagesFile;
    public string m_sLicenseFile;
    public string m_sReadMeFile;
    public string m_sIniFile;
    /// <summary>
    /// Font name
    /// </summary>
    public string m_sFontName;
    /// <summary>
    /// Capture to file: file name
    /// </summary>
    public string m_sCaptureToFileFileName;
    /// <summary>
    /// Has user defined storage location for settings?
    /// </summary>
    public bool m_bUserDefStorage;

    /// <summary>
    /// DPI value
    /// </summary>
    public int m_iDPIValue;
    /// <summary>
    /// Interval for hiding window (msec)
    /// </summary>
    public int m_iHideInterval;
    /// <summary>
    /// width of preview image
    /// </summary>
    public int m_iPreviewWidth;
    /// <summary>
    /// How to capture
    /// </summary>
    public int m_iCaptureMode;
    /// <summary>
    /// Auto capture interval
    /// </summary>
    public int m_iAutoCaptureInterval;
    /// <summary>
    /// Predefined rectangle
    /// </summary>
    public int m_iDefineRectangleTop;
    /// <summary>
    /// Together with m_iDefineRectangleTop these values are saved and read under the
    /// DefineRectangle keys; on load the origin falls back to 0 and the size to the DPI-scaled
    /// default window size.
    /// </summary>
    public int m_iDefineRectangleLeft;
    public int m_iDefineRectangleWidth;
    public int m_iDefineRectangleHeight;

    /// <summary>
    /// F Key to start capture
    /// </summary>
    public int m_iKeyboardFKey;

    /// <summary>
    /// Print location
    /// </summary>
    public int m_iPrintLocation;
    /// <summary>
    /// Print size
    /// </summary>
    public int m_iPrintZoom;

    /// <summary>
    /// Font size
    /// </summary>
    public float m_fFontSize;

    /// <summary>
    /// Do not use language name from INI?
    /// </summary>
    public bool m_bNoIniLanguageName;
    /// <summary>
    /// Use build-in font ti show log
    /// </summary>
    public bool m_bUseBuildInFont;
    /// <summary>
    /// Use font from font settings ti show log
    /// </summary>
    public bool m_bUseFontSettings;
    /// <summary>
    /// Overwrite file when capturing to file?
    /// </summary>
    public bool m_bCaptureToFileOverwrite;
    /// <summary>
    /// Restore window when including window from window list?
    /// </summary>
    public bool m_bWindowListRestoreMinimized;
    /// <summary>
    /// Use capture settings when including window from window list?
    /// </summary>
    public bool m_bWindowListUseSettings;
    /// <summary>
    /// Close rectangle window on popup?
    /// </summary>
    public bool m_bCloseRectangleWindowOnPopUp;
    /// <summary>
    /// Show rectangle window on double click on tray icon?
    /// </summary>
    public bool m_bShowRectangleWindowOnDoubleClick;
    /// <summary>
    /// Keyboard combination: Ctrl
    /// </summary>
    public bool m_bKeyboardCtrl;
    /// <summary>
    /// Keyboard combination: Shift
    /// </summary>
    public bool m_bKeyboardShift;
    /// <summary>
    /// Keyboard combination: Alt
    /// </summary>
    public bool m_bKeyboardAlt;
    /// <summary>
    /// Save to clipboard as text?
    /// </summary>
    public bool m_bClipboardAsText;
    /// <summary>
    /// Print title and date?
    /// </summary>
    public bool m_bPrintUseTitle;

    /// <summary>
    /// Font
    /// </summary>
    public Font m_tFont;
    /// <summary>
    /// Window position, default
    /// </summary>
    public ClassFormPosition m_tWindowPosDef;
    /// <summary>
    /// Window position
    /// </summary>
    public ClassFormPosition m_tWindowPos;
    /// <summary>
    /// Form colors
    /// </summary>
    public ClassFormColors m_tFormColors;
    /// <summary>
    /// Form colors, default
    /// </summary>
    public ClassFormColors m_tFormColorsDef;

    /// <summary>
    /// Name of language file
    /// </summary>
    public static String LANGUAGE_FILE = "Capturer_Languages.ini";
    /// <summary>
    /// Language of language file
    /// </summary>
    public static String LANGUAGE_DEFAULT = "LanguageDefault";
    /// <summary>
    /// Language of language file
    /// </summary>
    public static String LANGUAGE_NAME = "LanguageName";
    /// <summary>
    /// Language of language file
    /// </summary>
    public static String LANGUAGE_FILENAME = "LanguageFile";
    /// <summary>
    /// Language of language file
    /// </summary>
    public static String LANGUAGE_INTERNAL = "English";

    public static String CAPTURER_TITLE = "Alternate Capturer";
    public static String ALTERNATE_PATH = "Alternate";
    public static String CAPTURER_PATH = "Capturer";
    public static String CAPTURER_FILE = "Capturer.ini";
    /// <summary>
    /// Name of the install-details file that CreateInfoFile writes under the machine-wide common
    /// application data folder.
    /// </summary>
    public static String CAPTURER_INFO = "Installation.ini";
    /// <summary>
    /// Compared with the Version entry stored in the install-details file; only a different value
    /// makes CreateInfoFile rewrite that file.
    /// </summary>
    public static String CAPTURER_VERSION = "Version 1.920 (2024-04-05)";
    /// <summary>
    /// File beside the executable that InitHomeFolders reads to learn whether the user chose where
    /// settings are kept.
    /// </summary>
    public static String CAPTURER_STORAGE = "SavePath.ini";
    /// <summary>
    /// Key in that file naming another storage folder, which is used only if it already exists.
    /// </summary>
    public static String CAPTURER_STORAGE_VAL = "ApplicationStorage";
    /// <summary>
    /// Key in that file whose value "1" keeps settings in the executable folder and takes priority
    /// over the folder key.
    /// </summary>
    public static String CAPTURER_STORAGE_EXEPATH = "UseExeFilePath";
    public static String CAPTURER_INFO_INSTALLDIR = "InstallationDirectory";
    public static String CAPTURER_INFO_LANGUAGEFILE = "LanguageFile";
    public static String CAPTURER_INFO_VERSION = "Version";
    public static String CAPTURER_INFO_INSTALLDATE = "InstallDate";
    public static String CAPTURER_INFO_INIFILE = "IniFile";
    /// <summary>
    /// Sortable timestamp pattern written as the InstallDate entry.
    /// </summary>
    public static String CAPTURER_INFO_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
    public static String CAPTURER_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
    /// <summary>
    /// Timestamp pattern without spaces or colons, so the result can be part of a file name.
    /// </summary>
    public static String CAPTURER_DATETIME_FILE = "yyyyMMdd_HHmmss";
    public static String CAPTURER_LINEFEED = "\r\n";
    /// <summary>
    /// Fallback for both charset fields, the replacement CheckCharset returns for unknown
    /// encodings, and the first combo-box entry.
    /// </summary>
    public static String CAPTURER_CHARSET_DEF = "utf-8";

    public static String CAPTURER_FILETYPE_DLL = ".dll";
    public static String CAPTURER_FILETYPE_EXE = ".exe";
    public static String CAPTURER_FILETYPE_PNG = ".png";
    public static String CAPTURER_FILETYPE_GIF = ".gif";
    public static String CAPTURER_FILETYPE_JPG = ".jpg";
    public static String CAPTURER_FILETYPE_BMP = ".bmp";
    public static String CAPTURER_FILETYPE_ICO = ".ico";

    /// <summary>
    /// Base window size at 96 DPI; the constructor scales it with CalcDPIValue and centres the
    /// result on the primary screen to form the default window position.
    /// </summary>
    public static int CAPTURER_WINDOW_DEFWIDTH       = 675;
    public static int CAPTURER_WINDOW_DEFHEIGHT      = 460;
    public static int CAPTURER_PREVIEW_DEFWIDTH      = 210;
    /// <summary>
    /// Default for m_iAutoCaptureInterval, both in the constructor and when LoadIniFile finds no
    /// entry.
    /// </summary>
    public static int CAPTURER_AUTOINTERVAL_DEF      = 5000;
    /// <summary>
    /// Baseline DPI for all base sizes; CalcDPIValue scales only above it, and GetDPIValue returns
    /// it when the screen DPI cannot be read.
    /// </summary>
    public static int CAPTURER_DEF_DPI               = 96;
    public static int CAPTURER_COL_NAME              = 0;
    public static int CAPTURER_COL_SIZE              = 1;
    public static int CAPTURER_COL_ID                = 2;
    /// <summary>
    /// Print location and zoom defaults, used by the constructor and as LoadIniFile fallbacks.
    /// </summary>
    public static int CAPTURER_PRINT_LOCATION_DEF    = 2;
    public static int CAPTURER_PRINT_ZOOM_DEF        = 90;

    public static Color CAPTURER_SELECTION_COLOR_A   = Color.Black;
    public static Color CAPTURER_SELECTION_COLOR_B   = Color.White;

    /// <summary>
    /// Class to store form position data
    /// </summary>
    public class ClassFormPosition
    {
        /// <summary>
        /// Left side
        /// </summary>
        public int Left
        {
            get; set;
        }
        /// <summary>
        /// Top
        /// </summary>
        public int Top
        {
            get; set;
        }
        /// <summary>
        /// Width
        /// </summary>
        public int Width
        {
            get; set;
        }
        /// <summary>
        /// Height
        /// </summary>
        public int Height
        {
            get; set;
        }
        /// <summary>
        /// Form was maximized?
        /// </summary>
        public bool Maximized
        {
            get; set;
        }

        /// <summary>
        /// Smallest width and height IsInVisibleScreenArea accepts; a stored size below either
        /// makes it return false, so SetToForm leaves the form's own bounds.
        /// </summary>
        private static int FORMPOS_MINWIDTH              = 50;
        private static int FORMPOS_MINHEIGHT             = 50;
        /// <summary>
        /// Size used by the parameterless constructor at origin 0,0; unlike the outer defaults it
        /// is not DPI-scaled.
        /// </summary>
        private static int FORMPOS_DEFWIDTH              = 600;
        private static int FORMPOS_DEFHEIGHT             = 400;

        /// <summary>
        /// Constructor
        /// </summary>
        public ClassFormPosition()
        {
            // Starts at the top-left corner with the fixed default size, not maximized.
            InitFormPosition(0, 0, FORMPOS_DEFWIDTH, FORMPOS_DEFHEIGHT, false);
        } //ClassFormPosition

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Left"></param>
        /// <param name="Top"></param>
        /// <param name="Width"></param>
        /// <param name="Height"></param>
        /// <param name="Maximized"></param>
        public ClassFormPosition(int Left, int Top, int Width, int Height, bool Maximized)
        {
            InitFormPosition(Left, Top, Width, Height, Maximized);
        } //ClassFormPosition

        /// <summary>
        /// Are the form positions visible on the screen?
        /// </summary>
        /// <returns>true, if form area fits to the screen, false if not</returns>
        public bool IsInVisibleScreenArea()
        {
            // Any exception from the screen queries makes the check report false, so SetToForm
            // keeps the form's current bounds.
            try
            {
                // WorkingArea is the primary screen without taskbars; tSizeMax keeps it for
                // clamping and centring even after tSize is widened below.
                Rectangle tSize = SystemInformation.WorkingArea;
                Rectangle tSizeMax = tSize;
                Rectangle tVirtualSize = SystemInformation.VirtualScreen;

                // Undersized stored bounds are rejected outright, before any clamping or centring.
                if(Width < FORMPOS_MINWIDTH || Height < FORMPOS_MINHEIGHT)
                {
                    return false;
                }

                // With monitors placed side by side the virtual screen is wider, so the bounds are
                // tested against the whole virtual desktop; monitors stacked only vertically don't
                // widen it, and the test stays on the primary working area.
                if(tVirtualSize.Width > tSize.Width)
                {
                    tSize = tVirtualSize;
                }

                // Fully inside and strictly smaller than the area keeps the stored bounds
                // unchanged. A window lying inside the area and exactly as wide or high as it
                // fails this test and the next one, so it reaches the final return false.
                if (Left >= tSize.Left && Left + Width <= tSize.Right &&
                        Top >= tSize.Top && Top + Height <= tSize.Bottom &&
                        Width < tSize.Width && Height < tSize.Height)
                {
                    return true;
                } //if
                else
                {
                    // Partly outside the area: the size is clamped and the window is centred on
                    // the primary working area, changing this object's own properties, then true
                    // is returned so SetToForm applies the corrected values. Example: area
                    // 1920x1040, Left 1800, Width 600, Top 100, Height 400; 1800+600 = 2400
                    // exceeds 1920, the size stays, Left becomes (1920-600)/2 = 660 and Top
                    // (1040-400)/2 = 320.
                    if (Left < tSize.Left || Left + Width > tSize.Right ||
                        Top < tSize.Top || Top + Height > tSize.Bottom)
                    {
                        // The size is compared with the tested area but clamped to the primary
                        // working area; on a single 1920-wide area a width of 2500 becomes 1920,
                        // and Left then becomes 0.
                        if (Width > tSize.Width)
                        {
                            Width = tSizeMax.Width;
                        } //if
                        if (Height > tSize.Height)
                        {
                            Height = tSizeMax.Height;
                        } //if
                        // Centring uses only the width and height of the primary working area.
                        Left = (tSizeMax.Width - Width) / 2;
                        Top = (tSizeMax.Height - Height) / 2;
                        return true;
                    } //if
                } //else
                return false;
            } //try
            catch (Exception)
            {
                return false;
            } //catch
        } //IsInVisibleScreenArea

        /// <summary>
        /// Initialize out the form position
        /// </summary>
        /// <param name="Left"></param>
        /// <param name="Top"></param>
        /// <param name="Width"></param>
        /// <param name="Height"></param>
        /// <param name="Maximized"></param>
        public void InitFormPosition(int Left, int Top, int Width, int Height, bool Maximized)
        {
            // The parameters share the property names, so this. is needed to assign the properties
            // rather than the parameters.
            this.Left = Left;
            this.Top = Top;
            this.Width = Width;
            this.Height = Height;
            this.Maximized = Maximized;
        } //InitFormPosition

        /// <summary>
        /// Get form position
        /// </summary>
        /// <param name="FrmSource"></param>
        /// <param name="WasMaximized"></param>
        public void GetFromForm(Form FrmSource, bool WasMaximized)
        {
            // For a form in normal state its current bounds are the ones to restore later.
            Left = FrmSource.Left;
            Top = FrmSource.Top;
            Width = FrmSource.Width;
            Height = FrmSource.Height;

            // For a maximized or minimized form the current bounds describe that state, so
            // RestoreBounds supplies the normal bounds to restore next time.
            if (FrmSource.WindowState != FormWindowState.Normal)
            {
                Left = FrmSource.RestoreBounds.Left;
                Top = FrmSource.RestoreBounds.Top;
                Width = FrmSource.RestoreBounds.Width;
                Height = FrmSource.RestoreBounds.Height;
            } //if

            // A minimized form no longer shows whether it was maximized before, so the caller's
            // flag decides; otherwise the flag is read from the window state.
            if (FrmSource.WindowState == FormWindowState.Minimized)
            {
                Maximized = WasMaximized;
            } //if
            else
            {
                Maximized = (FrmSource.WindowState == FormWindowState.Maximized);
            } //else
        } //GetFromForm

        /// <summary>
        /// Set form position
        /// </summary>
        /// <param name="FrmDest"></param>
        public void SetToForm(Form FrmDest)
        {
            // Bounds are applied only when the check passes, possibly after it has moved and
            // resized them; otherwise the form keeps the bounds it already has.
            if(IsInVisibleScreenArea())
            {
                FrmDest.Left = Left;
                FrmDest.Top = Top;
                FrmDest.Width = Width;
                FrmDest.Height = Height;
            } //if

            // Applied after the bounds, and even when the check failed, so the form opens
            // maximized with the stored normal size as its size to restore.
            if (Maximized)
            {
                FrmDest.WindowState = FormWindowState.Maximized;
            } //if
        } //SetToForm

        /// <summary>
        /// Load from Ini file
        /// </summary>
        /// <param name="sPhrase">Tagging phrase in Ini</param>
        /// <param name="tInit"></param>
        /// <param name="tDefaultPos">Default position if value not found</param>
        public void LoadFromClassInit(String sPhrase, ClassInit tInit, ClassFormPosition tDefaultPos)
        {
            // Keys are the prefix plus the field name; prefix "WinPos" reads WinPosTop, WinPosLeft
            // and so on. Each value falls back to the matching property of the given default
            // position. No range check happens here; SetToForm checks the values.
            Top = tInit.EntryGetInt(sPhrase + "Top", tDefaultPos.Top);
            Left = tInit.EntryGetInt(sPhrase + "Left", tDefaultPos.Left);
            Width = tInit.EntryGetInt(sPhrase + "Width", tDefaultPos.Width);
            Height = tInit.EntryGetInt(sPhrase + "Height", tDefaultPos.Height);
            Maximized = tInit.EntryGetBool(sPhrase + "Maximized", tDefaultPos.Maximized);
        } //LoadFromClassInit

        /// <summary>
        /// Add data to Ini
        /// </summary>
        /// <param name="sPhrase"></param>
        /// <param name="tInit"></param>
        public void SaveToClassInit(String sPhrase, ref ClassInit tInit)
        {
            // Writes the same prefixed keys LoadFromClassInit reads, so one prefix round-trips a
            // position.
            tInit.EntryAddInt(sPhrase + "Top", Top);
            tInit.EntryAddInt(sPhrase + "Left", Left);
            tInit.EntryAddInt(sPhrase + "Width", Width);
            tInit.EntryAddInt(sPhrase + "Height", Height);
            tInit.EntryAddBool(sPhrase + "Maximized", Maximized);
        } //SaveToClassInit
    } //ClassFormPosition

    /// <summary>
    /// Gives every field a value before any INI file is read, so a missing settings file still
    /// leaves usable settings.
    /// </summary>
    public ClassOptions()
    {
        char sPathSeparator = Path.DirectorySeparatorChar;
        m_sPathSeparator = sPathSeparator.ToString();
        m_sCharset = CAPTURER_CHARSET_DEF;
        m_sCharsetInternal = CAPTURER_CHARSET_DEF;
        m_sFileName = "";
        m_sHomeBase = "";
        m_sAppDir = "";
        m_sAppDirRoot = "";
        m_sLanguageName = "";
        m_sLanguageFile = "";
        m_sLanguagesFile = "";
        m_sLicenseFile = "";
        m_sReadMeFile = "";
        m_sIniFile = "";
        // Font name and size start from the system menu font, the same fallback LoadIniFile uses.
        m_sFontName = SystemFonts.MenuFont.Name;
        m_sCaptureToFileFileName = "";
        m_bUserDefStorage = false;

        // Must run before any CalcDPIValue call below, because CalcDPIValue scales by m_iDPIValue;
        // before this line the field is still 0 and no scaling would happen.
        m_iDPIValue = GetDPIValue();
        m_iHideInterval = ClassCapturer.CAPT_HIDE_INTERVAL_DEF;
        // At 144 DPI: 210*144/96 = 315 pixels.
        m_iPreviewWidth = CalcDPIValue(CAPTURER_PREVIEW_DEFWIDTH);
        m_iCaptureMode = 0;
        m_iAutoCaptureInterval = CAPTURER_AUTOINTERVAL_DEF;
        m_iDefineRectangleLeft = 0;
        m_iDefineRectangleTop = 0;
        m_iDefineRectangleWidth = CalcDPIValue(CAPTURER_WINDOW_DEFWIDTH);
        m_iDefineRectangleHeight = CalcDPIValue(CAPTURER_WINDOW_DEFHEIGHT);
        m_iKeyboardFKey = 0;
        m_iPrintLocation = CAPTURER_PRINT_LOCATION_DEF;
        m_iPrintZoom = CAPTURER_PRINT_ZOOM_DEF;
        m_fFontSize = SystemFonts.MenuFont.Size;

        m_bNoIniLanguageName = false;
        m_bUseBuildInFont = false;
        m_bUseFontSettings = false;
        m_bCaptureToFileOverwrite = false;
        m_bWindowListRestoreMinimized = false;
        m_bWindowListUseSettings = false;
        m_bCloseRectangleWindowOnPopUp = false;
        m_bShowRectangleWindowOnDoubleClick = false;
        // Hotkey modifiers default to Ctrl+Shift+Alt here, whereas LoadIniFile falls back to Ctrl
        // alone when the entries are missing.
        m_bKeyboardCtrl = true;
        m_bKeyboardShift = true;
        m_bKeyboardAlt = true;
        m_bClipboardAsText = false;
        m_bPrintUseTitle = true;
        // Default window centred on the primary screen's full bounds. At 144 DPI on 1920x1080 the
        // size is 1012x690 (675*144/96 = 1012.5, truncated), Left (1920-1012)/2 = 454 and Top
        // (1080-690)/2 = 195.
        m_tWindowPosDef = new ClassFormPosition(
            (Screen.PrimaryScreen.Bounds.Width - CalcDPIValue(CAPTURER_WINDOW_DEFWIDTH)) / 2,
            (Screen.PrimaryScreen.Bounds.Height - CalcDPIValue(CAPTURER_WINDOW_DEFHEIGHT)) / 2,
            CalcDPIValue(CAPTURER_WINDOW_DEFWIDTH),
            CalcDPIValue(CAPTURER_WINDOW_DEFHEIGHT),
            false);
        // A separate instance copied from the default, so changes to the current position,
        // including those made by IsInVisibleScreenArea, leave m_tWindowPosDef intact as the
        // LoadIniFile fallback.
        m_tWindowPos = new ClassFormPosition(
            m_tWindowPosDef.Left,
            m_tWindowPosDef.Top,
            m_tWindowPosDef.Width,
            m_tWindowPosDef.Height,
            false);
        // Two separate colour sets; m_tFormColorsDef serves as the fallback when LoadIniFile reads
        // colours.
        m_tFormColors = new ClassFormColors();
        m_tFormColorsDef = new ClassFormColors();

    } //ClassOptions

    /// <summary>
    /// Save INI file
    /// </summary>
    /// <param name="sFileName"></param>
    /// <returns>true if saving file was successful, false if not</returns>
    public bool SaveIniFile(string sFileName)
    {
        // The writer uses the internal charset as it stands now.
        ClassInit tInit;
        tInit = new ClassInit(true, m_sCharsetInternal);

        // Any exception while adding entries returns false before anything is written; only the
        // SaveToFile call after this block writes the file, and its result becomes the return
        // value.
        try
        {
            tInit.EntryAddInt("PreviewWidth", m_iPreviewWidth);
            tInit.EntryAddInt("CaptureMode", m_iCaptureMode);
            tInit.EntryAddInt("DefineRectangleLeft", m_iDefineRectangleLeft);
            tInit.EntryAddInt("DefineRectangleTop", m_iDefineRectangleTop);
            tInit.EntryAddInt("DefineRectangleWidth", m_iDefineRectangleWidth);
            tInit.EntryAddInt("DefineRectangleHeight", m_iDefineRectangleHeight);
            tInit.EntryAddInt("AutoCaptureInterval", m_iAutoCaptureInterval);
            tInit.EntryAddInt("AutoCaptureInterval", m_iAutoCaptureInterval);
            tInit.EntryAddString("CaptureToFileFileName", m_sCaptureToFileFileName);
            tInit.EntryAddBool("CaptureToFileOverwrite", m_bCaptureToFileOverwrite);
            tInit.EntryAddInt("AutoCaptureInterval", m_iAutoCaptureInterval);
            tInit.EntryAddInt("KeyboardFKey", m_iKeyboardFKey);
            tInit.EntryAddBool("KeyboardCtrl", m_bKeyboardCtrl);
            tInit.EntryAddBool("KeyboardShift", m_bKeyboardShift);
            tInit.EntryAddBool("KeyboardAlt", m_bKeyboardAlt);
            tInit.EntryAddBool("ClipboardAsText", m_bClipboardAsText);
            tInit.EntryAddInt("PrintLocation", m_iPrintLocation);
            tInit.EntryAddInt("PrintZoom", m_iPrintZoom);
            tInit.EntryAddBool("PrintUseTitle", m_bPrintUseTitle);
            tInit.EntryAddBool("WindowListRestoreMinimized", m_bWindowListRestoreMinimized);
            tInit.EntryAddBool("WindowListUseSettings", m_bWindowListUseSettings);
            tInit.EntryAddBool("CloseRectangleWindowOnPopUp", m_bCloseRectangleWindowOnPopUp);
            tInit.EntryAddBool("ShowRectangleWindowOnDoubleClick", m_bShowRectangleWindowOnDoubleClick);
            tInit.EntryAddInt("HideInterval", m_iHideInterval);

            // Colours add their own entries through ClassFormColors.
            m_tFormColors.SaveToClassInit(ref tInit);

            tInit.EntryAddString("FontName", m_sFontName);
            tInit.EntryAddFloat("FontSize", m_fFontSize);
            tInit.EntryAddBool("UseFontSettings", m_bUseFontSettings);
            tInit.EntryAddBool("UseBuildInFont", m_bUseBuildInFont);
            tInit.EntryAddBool("NoIniLanguageName", m_bNoIniLanguageName);

            // With the flag set the LanguageName entry is still written, but empty, so the file
            // keeps the key without a name.
            if (m_bNoIniLanguageName)
            {
                tInit.EntryAddString("LanguageName", "");
            }
            else
            {
                tInit.EntryAddString("LanguageName", m_sLanguageName);
            }

            // Window keys carry the "WinPos" prefix, matching LoadIniFile.
            m_tWindowPos.SaveToClassInit("WinPos", ref tInit);

            tInit.EntryAddString("Charset", m_sCharset);
            tInit.EntryAddString("CharsetInternal", m_sCharsetInternal);

            // Records the folders InitHomeFolders determined.
            tInit.EntryAddString("FolderHomeBase", m_sHomeBase);
            tInit.EntryAddString("FolderAppDir", m_sAppDir);
        } //try
        catch (Exception)
        {
            return false;
        } //catch

        return tInit.SaveToFile(sFileName, false);
    } //SaveIniFile

    /// <summary>
    /// Load INI file
    /// </summary>
    /// <param name="sFileName"></param>
    /// <returns>true if loading file was successful, false if not</returns>
    public bool LoadIniFile(string sFileName)
    {
        bool bRetExists;
        ClassInit tInit;

        // The reader uses the current internal charset, so a CharsetInternal value read from this
        // file only affects later loads and saves, not this one.
        tInit = new ClassInit(true, m_sCharsetInternal);
        // The result is kept for the return value; reading continues after a failed load, so every
        // field then receives its fallback.
        bRetExists = tInit.LoadFromFile(sFileName, true);

        try
        {
            // Each read passes a fallback for a missing entry; preview and rectangle sizes fall
            // back to DPI-scaled defaults as in the constructor.
            m_iPreviewWidth = tInit.EntryGetInt("PreviewWidth", CalcDPIValue(CAPTURER_PREVIEW_DEFWIDTH));
            m_iCaptureMode = tInit.EntryGetInt("CaptureMode", 0);
            m_iDefineRectangleLeft = tInit.EntryGetInt("DefineRectangleLeft", 0);
            m_iDefineRectangleTop = tInit.EntryGetInt("DefineRectangleTop", 0);
            m_iDefineRectangleWidth = tInit.EntryGetInt("DefineRectangleWidth", CalcDPIValue(CAPTURER_WINDOW_DEFWIDTH));
            m_iDefineRectangleHeight = tInit.EntryGetInt("DefineRectangleHeight", CalcDPIValue(CAPTURER_WINDOW_DEFHEIGHT));
            m_iKeyboardFKey = tInit.EntryGetInt("KeyboardFKey", 0);

            // Without stored entries the hotkey modifiers become Ctrl only.
            m_bKeyboardCtrl = tInit.EntryGetBool("KeyboardCtrl", true);
            m_bKeyboardShift = tInit.EntryGetBool("KeyboardShift", false);
            m_bKeyboardAlt = tInit.EntryGetBool("KeyboardAlt", false);
            m_bClipboardAsText = tInit.EntryGetBool("ClipboardAsText", false);
            m_sCaptureToFileFileName = tInit.EntryGetString("CaptureToFileFileName", "");
            m_bCaptureToFileOverwrite = tInit.EntryGetBool("CaptureToFileOverwrite", false);
            m_iAutoCaptureInterval = tInit.EntryGetInt("AutoCaptureInterval", CAPTURER_AUTOINTERVAL_DEF);
            m_bWindowListRestoreMinimized = tInit.EntryGetBool("WindowListRestoreMinimized", false);
            m_bWindowListUseSettings = tInit.EntryGetBool("WindowListUseSettings", false);
            m_bCloseRectangleWindowOnPopUp = tInit.EntryGetBool("CloseRectangleWindowOnPopUp", false);
            m_bShowRectangleWindowOnDoubleClick = tInit.EntryGetBool("ShowRectangleWindowOnDoubleClick", false);
            m_iHideInterval = tInit.EntryGetInt("HideInterval", ClassCapturer.CAPT_HIDE_INTERVAL_DEF);
            m_iPrintLocation = tInit.EntryGetInt("PrintLocation", CAPTURER_PRINT_LOCATION_DEF);
            m_iPrintZoom = tInit.EntryGetInt("PrintZoom", CAPTURER_PRINT_ZOOM_DEF);
            m_bPrintUseTitle = tInit.EntryGetBool("PrintUseTitle", true);

            // Colour fallbacks come from m_tFormColorsDef.
            m_tFormColors.LoadFromClassInit(tInit, m_tFormColorsDef);

            m_sFontName = tInit.EntryGetString("FontName", SystemFonts.MenuFont.Name);
            m_fFontSize = tInit.EntryGetFloat("FontSize", SystemFonts.MenuFont.Size);
            m_bUseFontSettings = tInit.EntryGetBool("UseFontSettings", false);
            m_bUseBuildInFont = tInit.EntryGetBool("UseBuildInFont", false);
            // A missing entry turns the flag on, so LanguageName is then saved empty.
            m_bNoIniLanguageName = tInit.EntryGetBool("NoIniLanguageName", true);
            m_sLanguageName = tInit.EntryGetString("LanguageName", "");

            // Missing window keys fall back to the centred default position built by the
            // constructor.
            m_tWindowPos.LoadFromClassInit("WinPos", tInit, m_tWindowPosDef);
            // Both charsets pass through CheckCharset: unknown names become utf-8 and an empty
            // value stays empty.
            m_sCharset = CheckCharset(tInit.EntryGetString("Charset", CAPTURER_CHARSET_DEF));
            m_sCharsetInternal = CheckCharset(tInit.EntryGetString("CharsetInternal", CAPTURER_CHARSET_DEF));
        } //try
        catch (Exception)
        {
            return false;
        } //catch

        // Returns what LoadFromFile reported, while the fields have been set from the file or its
        // fallbacks either way.
        return bRetExists;
    } //LoadIniFile

    /// <summary>
    /// Initialize home and storage folders
    /// </summary>
    /// <param name="bCreateInstallationStats">Create installation stats?</param>
    public void InitHomeFolders(bool bCreateInstallationStats)
    {
        ClassInit tInit = new ClassInit(false, m_sCharsetInternal);
        String sTmpFile;
        String sTmpVal;

        // Reset so a repeated call decides the storage location afresh.
        m_bUserDefStorage = false;

        //Start setting relevant folders
        m_saArgs = Environment.GetCommandLineArgs();

        //home of app
        m_sHomeBase = Path.GetDirectoryName(Application.ExecutablePath) + m_sPathSeparator;

        //output storage location for settings given by user
        sTmpFile = m_sHomeBase + CAPTURER_STORAGE;

        //has user defined storage location for settings?
        if (tInit.LoadFromFile(sTmpFile, true))
        {
            // The value "1" keeps settings beside the executable; any other value falls through to
            // the ApplicationStorage key.
            sTmpVal = tInit.EntryGetString(CAPTURER_STORAGE_EXEPATH, "");
            if (sTmpVal == "1")
            {
                //user defined to use .exe folder
                m_sAppDir = m_sHomeBase;
                m_bUserDefStorage = true;
            }
            else
            {
                //has user defined other storage?
                sTmpVal = tInit.EntryGetString(CAPTURER_STORAGE_VAL, "");
                // The named folder must already exist; an empty or unknown path leaves storage
                // undefined, which leads to the AppData location below.
                if (Directory.Exists(sTmpVal))
                {
                    // GetFullPath resolves a relative value against the current directory, and the
                    // separator is appended after it.
                    m_sAppDir = Path.GetFullPath(sTmpVal);
                    m_sAppDir += m_sPathSeparator;
                    m_bUserDefStorage = true;
                }
            } //else
        } //if

        // No usable user choice: settings go to the per-user AppData folder under Alternate and
        // then Capturer, each level created when absent.
        if (!m_bUserDefStorage)
        {
            //not yet defined, determine settings folder
            m_sAppDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + m_sPathSeparator;

            //layer 1 "Alternate"
            m_sAppDir = m_sAppDir + ALTERNATE_PATH + m_sPathSeparator;

            try
            {
                if (!Directory.Exists(m_sAppDir))
                {
                    Directory.CreateDirectory(m_sAppDir);
                } //if

                //layer 2 "Capturer"
                m_sAppDir = m_sAppDir + CAPTURER_PATH + m_sPathSeparator;

                //is there a folder inside appdata with app's name, otherwise create it
                if (!Directory.Exists(m_sAppDir))
                {
                    Directory.CreateDirectory(m_sAppDir);
                } //if
            } //try
            catch (Exception)
            {
                // If creating a folder fails, settings go beside the executable, but
                // m_bUserDefStorage stays false, so install details are still written afterwards.
                m_sAppDir = m_sHomeBase;
            } //catch
        } //if

        //create installstats if needed
        if (bCreateInstallationStats && !m_bUserDefStorage)
        {
            //only if machine settings are used
            CreateInfoFile();
        } //if
    } //InitHomeFolders

    /// <summary>
    /// Create installation stats file
    /// </summary>
    public void CreateInfoFile()
    {
        ClassInit tInit = new ClassInit(false, m_sCharsetInternal);
        string sBaseFolder;
        string sBaseFile;
        string sDateTime;

        // Every failure is swallowed, so this method never throws and may leave the install
        // details unwritten.
        try
        {
            // Time is taken before any file work, in the sortable format stored as InstallDate.
            sDateTime = DateTime.Now.ToString(CAPTURER_INFO_DATETIME_FORMAT);
            // Machine-wide common application data rather than the per-user folder, so one record
            // serves all users; each folder level is created when absent.
            sBaseFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            sBaseFolder = sBaseFolder + m_sPathSeparator + ALTERNATE_PATH + m_sPathSeparator;
            if (!Directory.Exists(sBaseFolder))
            {
                Directory.CreateDirectory(sBaseFolder);
            } //if
            sBaseFolder = sBaseFolder + CAPTURER_PATH + m_sPathSeparator;
            if (!Directory.Exists(sBaseFolder))
            {
                Directory.CreateDirectory(sBaseFolder);
            } //if
            // Full path of the install-details file inside the created folder.
            sBaseFile = sBaseFolder + CAPTURER_INFO;

            //does the file already exist?
            if (File.Exists(sBaseFile))
            {
                //would it be an update?
                tInit.LoadFromFile(sBaseFile, true);
                // The same version already recorded returns without rewriting, which keeps the
                // original InstallDate; a missing or different version rewrites every entry with
                // the current time.
                if (tInit.EntryGetString(CAPTURER_INFO_VERSION, "") == CAPTURER_VERSION)
                {
                    //no update, just return
                    return;
                } //if
            } //if

            //would be an install or update
            tInit.Clear();
            // The Clear call above drops whatever was loaded, so only these five entries end up in
            // the file.
            tInit.EntryAddString(CAPTURER_INFO_INSTALLDIR, m_sHomeBase);
            tInit.EntryAddString(CAPTURER_INFO_LANGUAGEFILE, LANGUAGE_FILE);
            tInit.EntryAddString(CAPTURER_INFO_INIFILE, CAPTURER_FILE);
            tInit.EntryAddString(CAPTURER_INFO_VERSION, CAPTURER_VERSION);
            tInit.EntryAddString(CAPTURER_INFO_INSTALLDATE, sDateTime);
            // The result of the save is not checked.
            tInit.SaveToFile(sBaseFile, false);
        } //try
        catch (Exception)
        {
        } //catch
    } //CreateInfoFile

    /// <summary>
    /// Check, if charset/codepage specified in Ini exists on this system
    /// </summary>
    /// <param name="sCharset">Charsetname/codepage</param>
    /// <returns>Existing charsetname/codepage, empty string for empty input, default charset if unknown</returns>
    public string CheckCharset(string sCharset)
    {
        String sRetCharset = "";

        // Empty input comes back unchanged, so the caller's default handling applies instead of
        // utf-8.
        if (sCharset == "")
        {
            //return empty string to use the default
            return sRetCharset;
        } //if

        try
        {
            // Encoding.GetEncoding throws for a name the system doesn't know, which selects utf-8;
            // a known name is returned exactly as given, so "nonsense" becomes utf-8 while "UTF-8"
            // stays "UTF-8".
            Encoding.GetEncoding(sCharset);
            sRetCharset = sCharset;
        } //try
        catch (Exception)
        {
            sRetCharset = CAPTURER_CHARSET_DEF;
        } //catch

        return sRetCharset;
    } //CheckCharset

    /// <summary>
    /// List all possible charsets
    /// </summary>
    public void SetAllCharsetsToComboBox(ref ComboBox tComboBoxCtrl)
    {
        EncodingInfo[] tEncoding = Encoding.GetEncodings();

        // Earlier entries are removed so repeated calls don't pile up items.
        tComboBoxCtrl.Items.Clear();

        //insert std charset
        tComboBoxCtrl.Items.Add(CAPTURER_CHARSET_DEF);

        //insert all other known charsets
        foreach (EncodingInfo enEncoding in tEncoding)
        {
            // Adds each installed encoding's name after the default, which stays at index 0.
            tComboBoxCtrl.Items.Add(enEncoding.Name);
        } //foreach

        // Always leaves the default charset selected.
        tComboBoxCtrl.SelectedIndex = 0;
    } //SetAllCharsetsToComboBox

    /// <summary>
    /// Get value of standard DPI
    /// </summary>
    /// <returns>value</returns>
    public int GetDPIValue()
    {
        // Starts at the 96 DPI baseline so a failure still yields a usable value.
        int iDefaultDPIValue = CAPTURER_DEF_DPI;

        try
        {
            // Reads the horizontal DPI from a Graphics for the desktop (window handle zero); the
            // cast truncates, so 120.0 becomes 120.
            using (Graphics tGraphics = Graphics.FromHwnd(IntPtr.Zero))
            {
                iDefaultDPIValue = (int)tGraphics.DpiX;
            }
        } //try
        catch (Exception)
        {
            iDefaultDPIValue = CAPTURER_DEF_DPI;
        } //catch

        return iDefaultDPIValue;
    } //GetDPIValue

    /// <summary>
    /// Calculate DPI value
    /// </summary>
    /// <param name="iOriginValue">origin value</param>
    /// <returns>calculated value</returns>
    public int CalcDPIValue(int iOriginValue)
    {
        int iCalcValue;

        // Scales only above 96 DPI; at or below it the value comes back unchanged, so sizes never
        // shrink. Multiplying before dividing keeps precision and the division truncates: at 120
        // DPI, 210 gives 25200/96 = 262.
        if (m_iDPIValue > CAPTURER_DEF_DPI)
        {
            iCalcValue = (iOriginValue * m_iDPIValue) / CAPTURER_DEF_DPI;
        } //if
        else
        {
            iCalcValue = iOriginValue;
        } //else

        return iCalcValue;
    } //CalcDPIValue

    /// <summary>
    /// Create Font object
    /// </summary>
    /// <param name="sName"></param>
    /// <param name="fSize"></param>
    /// <param name="tDefaultFont"></param>
    /// <returns>New font or default font, if creation failed</returns>
    public Font CreateFont(string sName, float fSize, Font tDefaultFont)
    {
        try
        {
            // The Font constructor throws for an invalid size such as zero or a negative value;
            // the default font passed in is then returned as the same object, not a copy.
            return new Font(sName, fSize);
        } //if
        catch (Exception)
        {
            return tDefaultFont;
        } //catch
    } //CreateFont

    /// <summary>
    /// Detect system type (Windows, e.g. Unix evtl. Linux. Mac)
    /// </summary>
    /// <returns>false if running on Windows, true if it is another system than Windows</returns>
    public bool IsNonWindowsSystem()
    {
        // On Windows the separator is a backslash; under Unix-like systems it is a slash, making
        // this true.
        return m_sPathSeparator != "\\";
    } //IsNonWindowsSystem

    /// <summary>
    /// Add path separator at the end, if needed
    /// </summary>
    /// <param name="sFolder">Folder</param>
    /// <returns>Folder including path separator at the end</returns>
    public string AddPathSeparator(string sFolder)
    {
        String sRet = sFolder;

        // Empty input returns empty rather than a lone separator that would point at a root; the
        // input must not be null, as indexing its last character would throw.
        if (sFolder == "")
        {
            return "";
        } //if

        // At most one separator is appended: "C:\Temp" becomes "C:\Temp\", while "C:\Temp\" stays
        // as it is.
        if (sRet[sRet.Length - 1] != m_sPathSeparator[0])
        {
            sRet += m_sPathSeparator;
        } //if

        return sRet;
    } //AddPathSeparator

    /// <summary>
    /// Start a file
    /// </summary>
    /// <param name="sFileName"></param>
    /// <returns>true, if successful, else false</returns>
    public bool StartProcess(string sFileName)
    {
        try
        {
            // On .NET Framework, Process.Start with a file name goes through the shell, so
            // documents open in their associated program; true only means the start call returned,
            // and any exception, for example a missing file or no associated program, gives false.
            Process.Start(sFileName);
        } //try
        catch (Exception)
        {
            return false;
        } //catch

        return true;
    } //StartProcess

    /// <summary>
    /// Save bitmap as Base64 text to clipboard
    /// </summary>
    /// <param name="tBitmap">Bitmap</param>
    /// <returns>true, if successful, else false</returns>
    public bool SaveToClipboardTextFromBitmap(Bitmap tBitmap)
    {
        try
        {
            // The null check sits inside the try, so null input gives the same false as a failure.
            if(tBitmap == null)
            {
                return false;
            }

            // The image is encoded as PNG in memory so that its bytes can be converted to text.
            var tMS = new MemoryStream();
            tBitmap.Save(tMS, System.Drawing.Imaging.ImageFormat.Png);

            // The PNG bytes go on the clipboard as Base64 plain text; Clipboard needs an STA
            // thread, and any exception from it returns false.
            Clipboard.SetText(System.Convert.ToBase64String(tMS.ToArray()));
        } //try
        catch (Exception)
        {
            return false;
        } //catch

        return true;

    } //SaveToClipboardTextFromBitmap
} //ClassOptions

} //namespace
