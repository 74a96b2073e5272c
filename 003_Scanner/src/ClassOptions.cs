/*
 * Holds the scanning tool's settings as public fields, with fixed file names, INI key names and
 * defaults kept in static fields. The constructor fills every field with defaults and scales the
 * default window size by the desktop DPI, which it reads once into m_iDPIValue. InitHomeFolders
 * sets m_sHomeBase and m_sAppDir, the folders the settings file paths are built from, so it must
 * run before the INI file is loaded or saved; it can also call CreateInfoFile to record install
 * details in the all-users data folder. LoadIniFile and SaveIniFile move the fields to and from a
 * ClassInit object using matching keys, and the nested ClassFormPosition does the same for window
 * bounds under a key prefix. The remaining methods are standalone helpers for charsets, image
 * lists, fonts, paths, processes, thumbnails, logging and zero-padded numbers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text;
namespace Scanner
{
  public class ClassOptions
  {
    // language file
    public static string LANGUAGE_FILE = "Scanner_Languages.ini";
    /// <summary>
    /// These are entry names for the languages file; nothing in this class reads them.
    /// </summary>
    public static string LANGUAGE_DEFAULT = "LanguageDefault";
    public static string LANGUAGE_NAME = "LanguageName";
    public static string LANGUAGE_FILENAME = "LanguageFile";
    public static string LANGUAGE_INTERNAL = "English";
    // about
    public static string SCANNER_TITLE = "Alternate Scanner";
    /// <summary>
    /// ALTERNATE_PATH and SCANNER_PATH are used as two nested folder levels under both the per-user
    /// and the all-users application data folders, giving paths that end in Alternate\Scanner\.
    /// </summary>
    public static string ALTERNATE_PATH = "Alternate";
    public static string SCANNER_PATH = "Scanner";
    public static string SCANNER_FILE = "Scanner.ini";
    public static string SCANNER_INFO = "Installation.ini";
    /// <summary>
    /// CreateInfoFile compares this text by exact string equality, so any change to it, even in
    /// spacing, makes the installation info file be rewritten on the next call.
    /// </summary>
    public static string SCANNER_VERSION = "Version 1.230 (2024-08-04)";
    /// <summary>
    /// SCANNER_STORAGE is looked for next to the executable. If its SCANNER_STORAGE_EXEPATH entry
    /// is "1", the executable folder is used for settings; otherwise its SCANNER_STORAGE_VAL entry
    /// may name another existing folder.
    /// </summary>
    public static string SCANNER_STORAGE = "SavePath.ini";
    public static string SCANNER_STORAGE_VAL = "ApplicationStorage";
    public static string SCANNER_STORAGE_EXEPATH = "UseExeFilePath";
    /// <summary>
    /// These are the entry names CreateInfoFile writes into the installation info file.
    /// </summary>
    public static string SCANNER_INFO_INSTALLDIR = "InstallationDirectory";
    public static string SCANNER_INFO_LANGUAGEFILE = "LanguageFile";
    public static string SCANNER_INFO_VERSION = "Version";
    public static string SCANNER_INFO_INSTALLDATE = "InstallDate";
    public static string SCANNER_INFO_INIFILE = "IniFile";
    public static string SCANNER_INFO_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
    // common use
    public static string SCANNER_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
    /// <summary>
    /// Unlike SCANNER_DATETIME_FORMAT, this pattern has no spaces or colons.
    /// </summary>
    public static string SCANNER_DATETIME_FILE = "yyyyMMdd_HHmmss";
    public static string SCANNER_SOURCE_PARAM = "-source";
    public static string SCANNER_AQUIRE_PARAM = "-aquire";
    /// <summary>
    /// The carriage return and line feed pair is written as a literal, so it does not follow
    /// Environment.NewLine on other platforms.
    /// </summary>
    public static string SCANNER_LINEFEED = "\r\n";
    // charset
    public static string SCANNER_CHARSET_DEF = "utf-8";
    // file filter
    public static string SCANNER_FILETYPE_PNG = ".png";
    public static string SCANNER_FILETYPE_GIF = ".gif";
    public static string SCANNER_FILETYPE_JPG = ".jpg";
    public static string SCANNER_FILETYPE_BMP = ".bmp";
    // window sizes
    public static int SCANNER_WINDOW_DEFWIDTH = 450;
    public static int SCANNER_WINDOW_DEFHEIGHT = 300;
    /// <summary>
    /// The constructor uses only the width and height defaults, passing them through CalcDPIValue;
    /// at 144 DPI, 450 x 300 becomes 675 x 450.
    /// </summary>
    public static int SCANNER_PREVIEW_DEFWIDTH = 210;
    // auto update interval in ms
    public static int SCANNER_AUTOINTERVAL_DEF = 5000;
    // standard DPI
    public static int SCANNER_DEF_DPI = 96;
    // Columns on LogList
    public static int SCANNER_COL_NAME = 0;
    public static int SCANNER_COL_SIZE = 1;
    public static int SCANNER_COL_ID = 2;
    // -------------------------------------------------------
    // |                  CONFIGURATION                      |
    // -------------------------------------------------------
    /// <summary>
    /// Print location on image on print configuration
    /// </summary>
    public static int SCANNER_PRINT_LOCATION_DEF = 2;
    /// <summary>
    /// Print zoom in percent on print configuration
    /// </summary>
    public static int SCANNER_PRINT_ZOOM_DEF = 90;

    // -------------------------------------------------------
    // |                      PUBLIC                         |
    // -------------------------------------------------------
    public class ClassFormPosition
    {
      /// <summary>
      /// IsInVisibleScreenArea rejects stored bounds whose width or height is below the minimums.
      /// Only the parameterless constructor uses the default size.
      /// </summary>
      private static int FORMPOS_MINWIDTH = 50;
      private static int FORMPOS_MINHEIGHT = 50;
      private static int FORMPOS_DEFWIDTH = 600;
      private static int FORMPOS_DEFHEIGHT = 400;
      /// <summary>
      /// Left, Top, Width and Height keep the normal (restored) bounds even while Maximized is
      /// true, because GetFromForm reads RestoreBounds for any window that is not in the normal
      /// state.
      /// </summary>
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

      /// <summary>
      /// Both constructors route through here, so all five values are always set together.
      /// </summary>
      public void InitFormPosition(int Left, int Top, int Width, int Height, bool Maximized)
      {
        this.Left = Left;
        this.Top = Top;
        this.Width = Width;
        this.Height = Height;
        this.Maximized = Maximized;
      }
      /// <summary>
      /// Checks form position if it is visible
      /// </summary>
      /// <returns>
      /// Flag to know that position is updated</returns>
      public bool IsInVisibleScreenArea()
      {
        try
        {
          // WorkingArea is the primary screen without the taskbar. A copy is kept in TmpOriginSize
          // because TmpSize may be widened to the whole virtual screen below, and the copy is
          // still needed for shrinking and centring.
          Rectangle TmpSize = SystemInformation.WorkingArea;
          Rectangle TmpOriginSize = TmpSize;
          // VirtualScreen spans all monitors. When it is wider than the working area, the bounds
          // checks run against it, so a window on a second monitor passes. For example, two
          // 1920-wide monitors give a virtual width of 3840, so Left 2000 with Width 600 still
          // fits.
          Rectangle TmpSysSize = SystemInformation.VirtualScreen;
          // check form size
          if (Width < FORMPOS_MINWIDTH || Height < FORMPOS_MINHEIGHT) return false;
          // check for multi screens
          if (TmpSysSize.Width > TmpSize.Width) TmpSize = TmpSysSize;
          // checks overflows of both screens
          if (Left >= TmpSize.Left && Left + this.Width <= TmpSize.Right
             && Top >= TmpSize.Top && Top + this.Height <= TmpSize.Bottom
             && Width < TmpSize.Width && Height < TmpSize.Height)
          {
            // position and size is ok
            return true;
          }
          // check for overflows on screen and calculate default position and size
          if (Left < TmpSize.Left || Left + this.Width > TmpSize.Right
             || Top < TmpSize.Top || Top + this.Height > TmpSize.Bottom)
          {
            // check size of form to adjust tiny form
            if (Width > TmpSize.Width) Width = TmpOriginSize.Width;
            // Oversized dimensions are cut to the primary working area, not to the virtual screen.
            // A form 4000 wide on a 3840 virtual screen becomes the primary width, for example
            // 1920.
            if (Height > TmpSize.Height) Height = TmpOriginSize.Height;
            // recalc position
            Left = (TmpOriginSize.Width - Width) / 2;
            // Centring uses only the primary working area's width and height. With a 1920 x 1040
            // working area and a 600 x 400 form, Left becomes 660 and Top becomes 320.
            Top = (TmpOriginSize.Height - Height) / 2;
            // True means the bounds are now usable, either unchanged or moved here. False covers
            // three cases: a form below the minimum size, a position inside the screen whose size
            // does not fit, and an error.
            return true;
          }
          // position is inside but size does not fit, keep default
          return false;
        }
        catch (Exception eException)
        {
          // Any exception from the screen queries gives false, so SetToForm leaves the form's
          // current bounds in place.
          return false;
        }
      }

      /// <summary>
      /// Get form dimensions and position from other form
      /// </summary>
      /// <param name="FrmSource">
      /// Source form.</param>
      /// <param name="WasMaximized">
      /// Flag if form was maximized from last time</param>
      public void GetFromForm(Form FrmSource, bool WasMaximized)
      {
        // get original dimensions and position
        Left = FrmSource.Left;
        // The live bounds are taken first; for a form in the normal state they are the final
        // values.
        Top = FrmSource.Top;
        Width = FrmSource.Width;
        Height = FrmSource.Height;
        if (FrmSource.WindowState != FormWindowState.Normal)
        {
          // get restored dimensions and position
          Left = FrmSource.RestoreBounds.Left;
          // For a minimised or maximised form the live bounds are not what should be restored.
          // RestoreBounds, the bounds the form had in the normal state, replace them.
          Top = FrmSource.RestoreBounds.Top;
          Width = FrmSource.RestoreBounds.Width;
          Height = FrmSource.RestoreBounds.Height;
        }
        // get window state
        if (FrmSource.WindowState == FormWindowState.Minimized)
        {
          // A minimised form cannot show whether it was maximised before it was minimised, so the
          // caller's WasMaximized flag carries that state through.
          Maximized = WasMaximized;
        }
        else
        {
          // The normal state gives false and the maximised state gives true.
          Maximized = (FrmSource.WindowState == FormWindowState.Maximized);
        }
      }

      /// <summary>
      /// Set form dimensions and position on other form
      /// </summary>
      /// <param name="FrmDest">
      /// Destination form.</param>
      public void SetToForm(Form FrmDest)
      {
        // Bounds are copied only when IsInVisibleScreenArea returns true. That call may first
        // shrink and recentre this object's own values, so it must come before the assignments.
        // When it returns false, the form keeps the bounds it already has.
        if (IsInVisibleScreenArea())
        {
          // set position and size
          FrmDest.Left = Left;
          FrmDest.Top = Top;
          FrmDest.Width = Width;
          FrmDest.Height = Height;
        }
        // The maximised state is applied after the bounds, so the bounds set above become the size
        // the form restores to. It is applied even when the bounds were rejected.
        if (Maximized) FrmDest.WindowState = FormWindowState.Maximized;
      }

      /// <summary>
      /// Load form position from INI script
      /// </summary>
      /// <param name="sPhrase">
      /// Phrase.</param>
      /// <param name="tInit">
      /// A ClassInit class of INI handler.</param>
      /// <param name="tDefaultPos">
      /// Default position if param not found.</param>
      public void LoadFromClassInit(string sPhrase, ClassInit tInit, ClassOptions.ClassFormPosition tDefaultPos)
      {
        // Each key is the prefix joined directly to the field name, so the prefix "WinPos" reads
        // "WinPosTop", "WinPosLeft" and so on. Every entry gets the matching field of tDefaultPos
        // as its fallback, one entry at a time.
        Top = tInit.EntryGetInt(sPhrase + "Top", tDefaultPos.Top);
        Left = tInit.EntryGetInt(sPhrase + "Left", tDefaultPos.Left);
        Width = tInit.EntryGetInt(sPhrase + "Width", tDefaultPos.Width);
        Height = tInit.EntryGetInt(sPhrase + "Height", tDefaultPos.Height);
        Maximized = tInit.EntryGetBool(sPhrase + "Maximized", tDefaultPos.Maximized);
      }
      /// <summary>
      /// Save form position as INI script
      /// </summary>
      /// <param name="sPhrase">
      /// Phrase.</param>
      /// <param name="tInit">
      /// A ClassInit class of INI handler.</param>
      public void SaveToClassInit(string sPhrase, ref ClassInit tInit)
      {
        // These are the same five prefixed keys LoadFromClassInit reads, so saving and loading
        // must use the same prefix.
        tInit.EntryAddInt(sPhrase + "Top", Top);
        tInit.EntryAddInt(sPhrase + "Left", Left);
        tInit.EntryAddInt(sPhrase + "Width", Width);
        tInit.EntryAddInt(sPhrase + "Height", Height);
        tInit.EntryAddBool(sPhrase + "Maximized", Maximized);
      }
    }
    // window positions
    public ClassOptions.ClassFormPosition m_tWindowPosDef;
    public ClassOptions.ClassFormPosition m_tWindowPos;
    public ClassOptions.ClassFormPosition m_tPreviewPos;
    /// <summary>
    /// m_tFormColorsDef is passed as the fallback when colours are loaded, so it is the only colour
    /// object here that is never loaded into.
    /// </summary>
    public ClassFormColors m_tFormColors;
    public ClassFormColors m_tFormColorsDef;
    // Program system core settings and options
    public string[] m_saArgs;
    /// <summary>
    /// The separator is a one-character string. AddPathSeparator compares its first character, and
    /// IsNonWindowsSystem compares it with a backslash.
    /// </summary>
    public string m_sPathSeparator;
    public string m_sCharset;
    /// <summary>
    /// The internal charset is the encoding name given to every ClassInit created here, so it
    /// decides how the settings files themselves are read and written. m_sCharset is only stored
    /// and validated.
    /// </summary>
    public string m_sCharsetInternal;
    public string m_sFileName;
    /// <summary>
    /// InitHomeFolders sets m_sHomeBase to the executable folder and m_sAppDir to the settings
    /// folder, both with a trailing separator.
    /// </summary>
    public string m_sHomeBase;
    public string m_sAppDir;
    public string m_sAppDirRoot;
    public string m_sLanguageName;
    public string m_sLanguageFile;
    public string m_sLanguagesFile;
    public string m_sLicenseFile;
    public string m_sReadMeFile;
    public string m_sIniFile;
    public string m_sFontName;
    /// <summary>
    /// The DPI is read once, at construction; all later scaling through CalcDPIValue uses this
    /// value.
    /// </summary>
    public int m_iDPIValue;
    public int m_iPrintLocation;
    public int m_iPrintZoom;
    /// <summary>
    /// m_bUserDefStorage is true when SavePath.ini chose the storage folder; it also stops the
    /// installation info file from being written.
    /// </summary>
    public bool m_bUserDefStorage;
    public bool m_bUseFontSettings;
    public bool m_bUseBuildInFont;
    /// <summary>
    /// When this flag is true, SaveIniFile stores the language name as an empty string.
    /// </summary>
    public bool m_bNoIniLanguageName;
    public bool m_bClearListBeforeScan;
    public bool m_bClipboardAsText;
    public bool m_bPrintUseTitle;
    public float m_fFontSize;
    public Font m_tFont;

    public ClassOptions()
    {
      m_sPathSeparator = System.IO.Path.DirectorySeparatorChar.ToString();
      // make init setting
      m_sCharset = SCANNER_CHARSET_DEF;
      m_sCharsetInternal = SCANNER_CHARSET_DEF;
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
      // The font defaults come from the system menu font, the same fallback LoadIniFile uses.
      m_sFontName = SystemFonts.MenuFont.Name;
      m_bUserDefStorage = false;
      // m_iDPIValue must be set before the CalcDPIValue calls below, because they scale by it.
      m_iDPIValue = GetDPIValue();
      m_iPrintLocation = SCANNER_PRINT_LOCATION_DEF;
      m_iPrintZoom = SCANNER_PRINT_ZOOM_DEF;
      m_fFontSize = SystemFonts.MenuFont.Size;
      m_bNoIniLanguageName = false;
      m_bUseBuildInFont = false;
      m_bUseFontSettings = false;
      m_bClearListBeforeScan = true;
      m_bClipboardAsText = false;
      m_bPrintUseTitle = true;
      // The default window is centred on the full primary screen bounds. At 96 DPI on a 1920 x
      // 1080 screen it is 450 x 300 at Left 735 and Top 390.
      m_tWindowPosDef = new ClassFormPosition(
           (Screen.PrimaryScreen.Bounds.Width - CalcDPIValue(SCANNER_WINDOW_DEFWIDTH)) / 2,
           (Screen.PrimaryScreen.Bounds.Height - CalcDPIValue(SCANNER_WINDOW_DEFHEIGHT)) / 2,
          CalcDPIValue(SCANNER_WINDOW_DEFWIDTH), CalcDPIValue(SCANNER_WINDOW_DEFHEIGHT), false);
      // These are separate objects copied value by value, so later changes to the live positions
      // never alter the default. The preview window starts with the same bounds as the main
      // window.
      m_tWindowPos = new ClassFormPosition(m_tWindowPosDef.Left, m_tWindowPosDef.Top,
                                   m_tWindowPosDef.Width, m_tWindowPosDef.Height, false);
      m_tPreviewPos = new ClassFormPosition(m_tWindowPosDef.Left, m_tWindowPosDef.Top,
                                     m_tWindowPosDef.Width, m_tWindowPosDef.Height, false);
      m_tFormColors = new ClassFormColors();
      m_tFormColorsDef = new ClassFormColors();
    }

    /// <summary>
    /// Save all settings of the ini file
    /// </summary>
    /// <param name="sFileName">
    /// Destination filename with complete path for ini file.</param>
    /// <returns>
    /// Operation was succesful or not</returns>
    public bool SaveIniFile(string sFileName)
    {
      // create object for ini file
      ClassInit tInit = new ClassInit(true, m_sCharsetInternal);
      // If adding any entry throws, the method returns false before SaveToFile, so no partly
      // filled file is written here.
      try
      {
        // write all entries
        tInit.EntryAddBool("ClearListBeforeScan", m_bClearListBeforeScan);
        tInit.EntryAddBool("ClipboardAsText", m_bClipboardAsText);
        tInit.EntryAddInt("PrintLocation", m_iPrintLocation);
        tInit.EntryAddInt("PrintZoom", m_iPrintZoom);
        tInit.EntryAddBool("PrintUseTitle", m_bPrintUseTitle);
        m_tFormColors.SaveToClassInit(ref tInit);
        tInit.EntryAddString("FontName", m_sFontName);
        tInit.EntryAddFloat("FontSize", m_fFontSize);
        tInit.EntryAddBool("UseFontSettings", m_bUseFontSettings);
        tInit.EntryAddBool("UseBuildInFont", m_bUseBuildInFont);
        tInit.EntryAddBool("NoIniLanguageName", m_bNoIniLanguageName);
        // The flag itself is saved just above; the stored name is then either blanked or set to
        // the current name.
        if (m_bNoIniLanguageName)
        {
          tInit.EntryAddString("LanguageName", "");
        }
        else
        {
          tInit.EntryAddString("LanguageName", m_sLanguageName);
        }
        // These prefixes must match the ones LoadIniFile passes for the same positions.
        m_tWindowPos.SaveToClassInit("WinPos", ref tInit);
        m_tPreviewPos.SaveToClassInit("PreviewPos", ref tInit);
        tInit.EntryAddString("Charset", m_sCharset);
        tInit.EntryAddString("CharsetInternal", m_sCharsetInternal);
        tInit.EntryAddString("FolderHomeBase", m_sHomeBase);
        tInit.EntryAddString("FolderAppDir", m_sAppDir);
      }
      catch (Exception eException)
      {
        // error while set entry
        return false;
      }
      // save ini file and return there result
      return tInit.SaveToFile(sFileName, false);
    }

    /// <summary>
    /// Load all settings of the ini file
    /// </summary>
    /// <param name="sFileName">
    /// Destination filename with complete path for ini file of all settings.</param>
    /// <returns>
    /// Operation was succesful or not</returns>
    public bool LoadIniFile(string sFileName)
    {
      // create object for ini file
      ClassInit tInit = new ClassInit(true, m_sCharsetInternal);
      // load file and handle result
      bool bResult = tInit.LoadFromFile(sFileName, true);
      // Entries are read even when loading the file failed. Each getter is given the default for
      // its field, and the load result is reported at the end.
      try
      {
        // read entries
        m_bClearListBeforeScan = tInit.EntryGetBool("ClearListBeforeScan", true);
        m_bClipboardAsText = tInit.EntryGetBool("ClipboardAsText", false);
        m_iPrintLocation = tInit.EntryGetInt("PrintLocation", SCANNER_PRINT_LOCATION_DEF);
        m_iPrintZoom = tInit.EntryGetInt("PrintZoom", SCANNER_PRINT_ZOOM_DEF);
        m_bPrintUseTitle = tInit.EntryGetBool("PrintUseTitle", true);
        // Colours are read with m_tFormColorsDef as the fallback source.
        m_tFormColors.LoadFromClassInit(tInit, m_tFormColorsDef);
        m_sFontName = tInit.EntryGetString("FontName", SystemFonts.MenuFont.Name);
        m_fFontSize = tInit.EntryGetFloat("FontSize", SystemFonts.MenuFont.Size);
        m_bUseFontSettings = tInit.EntryGetBool("UseFontSettings", false);
        m_bUseBuildInFont = tInit.EntryGetBool("UseBuildInFont", false);
        m_bNoIniLanguageName = tInit.EntryGetBool("NoIniLanguageName", true);
        m_sLanguageName = tInit.EntryGetString("LanguageName", "");
        // Loaded bounds are not checked here; SetToForm checks them against the screen when they
        // are applied to a form.
        m_tWindowPos.LoadFromClassInit("WinPos", tInit, m_tWindowPosDef);
        m_tPreviewPos.LoadFromClassInit("PreviewPos", tInit, m_tWindowPosDef);
        // CheckCharset turns an unknown name into utf-8, but a stored empty string stays empty.
        m_sCharset = CheckCharset(tInit.EntryGetString("Charset", SCANNER_CHARSET_DEF));
        m_sCharsetInternal = CheckCharset(tInit.EntryGetString("CharsetInternal", SCANNER_CHARSET_DEF));
      }
      catch (Exception eException)
      {
        // read error
        return false;
      }
      // The result is true only when the file loaded and every entry was read without an
      // exception.
      return bResult;
    }

    /// <summary>
    /// Init path and storage configuration
    /// </summary>
    /// <param name="bCreateInstallationStats">
    /// Create installation info file an write it. Will not be created if settings is stored on exe path like portable</param>
    public void InitHomeFolders(bool bCreateInstallationStats)
    {
      // create object for ini file
      ClassInit tInit = new ClassInit(false, m_sCharsetInternal);
      // load user defined storeage
      m_bUserDefStorage = false;
      // get commandline params (first search for special folder)
      m_saArgs = System.Environment.GetCommandLineArgs();
      // get program install folder
      m_sHomeBase = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + m_sPathSeparator;
      // load ini file for user defined storing location
      string sUserDefStorageFile = m_sHomeBase + SCANNER_STORAGE;
      // SavePath.ini is read from the executable folder; m_sHomeBase already ends with a
      // separator. If the file does not load, the per-user default below is used.
      if (tInit.LoadFromFile(sUserDefStorageFile, true))
      {
        string sAppPath = tInit.EntryGetString(SCANNER_STORAGE_EXEPATH, "");
        // Only the exact string "1" selects the executable folder; any other value falls through
        // to the folder entry.
        if (sAppPath == "1")
        {
          // load and check for user defined app storage folder on exe path
          m_sAppDir = m_sHomeBase;
          m_bUserDefStorage = true;
        }
        else
        {
          // A named folder is used only if it exists now. A relative path is resolved against the
          // current directory by Path.GetFullPath. A missing folder leaves m_bUserDefStorage
          // false, so the per-user default applies.
          sAppPath = tInit.EntryGetString(SCANNER_STORAGE_VAL, "");
          if (Directory.Exists(sAppPath))
          {
            // load and check for user defined app storage folder
            m_sAppDir = Path.GetFullPath(sAppPath);
            m_sAppDir += m_sPathSeparator;
            m_bUserDefStorage = true;
          }
        }
      }
      // if no user storage defined use system folder ans subfolder
      if (!m_bUserDefStorage)
      {
        // get default home base
        m_sAppDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + m_sPathSeparator;
        // ensure parent folder
        m_sAppDir = m_sAppDir + ALTERNATE_PATH + m_sPathSeparator;
        // The per-user path is built one level at a time, ending as
        // ApplicationData\Alternate\Scanner\, and each missing level is created. If creation
        // fails, the executable folder is used instead.
        try
        {
          if (!Directory.Exists(m_sAppDir))
          {
            Directory.CreateDirectory(m_sAppDir);
          }
          // add app dir and ensure path
          m_sAppDir = m_sAppDir + SCANNER_PATH + m_sPathSeparator;
          if (!Directory.Exists(m_sAppDir))
          {
            Directory.CreateDirectory(m_sAppDir);
          }
        }
        catch (System.Exception excpt)
        {
          // error while create special folder
          m_sAppDir = m_sHomeBase;
        }
      }
      // Installation details are written only when the per-user default folder is in use; a folder
      // chosen through SavePath.ini skips this step.
      if (bCreateInstallationStats && !m_bUserDefStorage)
      {
        // create info file and write it
        CreateInfoFile();
      }
    }

    /// <summary>
    /// Create and write installation info file in root system folder for install detect
    /// </summary>
    public void CreateInfoFile()
    {
      // create object for ini file
      ClassInit tInit = new ClassInit(false, m_sCharsetInternal);
      // Every error is swallowed because the info file is optional; a failure leaves no file and
      // reports nothing.
      try
      {
        // get time and date
        string timeStamp = System.DateTime.Now.ToString(SCANNER_INFO_DATETIME_FORMAT);
        // get all users folder for installation info file
        string sFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
        // ensure alternate folder
        sFolder = sFolder + m_sPathSeparator + ALTERNATE_PATH + m_sPathSeparator;
        // The file goes under the all-users data folder, in Alternate\Scanner\Installation.ini, so
        // it is shared by every account on the machine.
        if (!System.IO.Directory.Exists(sFolder))
        {
          System.IO.Directory.CreateDirectory(sFolder);
        }
        // ensure scanner folder
        sFolder = sFolder + SCANNER_PATH + m_sPathSeparator;
        if (!System.IO.Directory.Exists(sFolder))
        {
          System.IO.Directory.CreateDirectory(sFolder);
        }
        // create info file and write it
        sFolder += SCANNER_INFO;
        if (System.IO.File.Exists(sFolder))
        {
          // The load result is ignored. If the file cannot be read, the version comparison fails
          // and the file is rewritten.
          tInit.LoadFromFile(sFolder, true);
          // A file that already holds the same version string is left alone, so its install date
          // stays the time this version was first recorded.
          if (tInit.EntryGetString(SCANNER_INFO_VERSION, "") == SCANNER_VERSION)
          {
            return;
          }
        }
        // With no file or a different version, all entries are cleared and written again, so the
        // install date becomes the current time.
        tInit.Clear();
        tInit.EntryAddString(SCANNER_INFO_INSTALLDIR, m_sHomeBase);
        tInit.EntryAddString(SCANNER_INFO_LANGUAGEFILE, LANGUAGE_FILE);
        tInit.EntryAddString(SCANNER_INFO_INIFILE, SCANNER_FILE);
        tInit.EntryAddString(SCANNER_INFO_VERSION, SCANNER_VERSION);
        tInit.EntryAddString(SCANNER_INFO_INSTALLDATE, timeStamp);
        // write info file
        tInit.SaveToFile(sFolder, false);
      }
      catch (System.Exception excpt)
      {
        // nothing, only info file
      }
    }

    /// <summary>
    /// Check for supported character code pages
    /// </summary>
    /// <param name="sCharset">
    /// The name of charset page to test</param>
    /// <returns>
    /// The name of charset, the default charset if not supported or empty string if none given</returns>
    public string CheckCharset(string sCharset)
    {
      // Empty input returns an empty string, not the default charset.
      string sResult = "";
      // nothing
      if (sCharset == "") return sResult;
      // Encoding.GetEncoding throws for unknown names, so "windows-1252" is returned as given and
      // "abc" gives utf-8. The encoding object is discarded, and the caller's spelling of the name
      // is kept.
      try
      {
        // test charset
        System.Text.Encoding.GetEncoding(sCharset);
        // return valid charset set
        sResult = sCharset;
      }
      catch (System.Exception excpt)
      {
        // no correct charset
        sResult = SCANNER_CHARSET_DEF;
      }
      return sResult;
    }

    /// <summary>
    /// Fill combo box with all supported character code pages names
    /// </summary>
    /// <param name="tComboBoxCtrl">
    /// The combobox to insert all names</param>
    public void SetAllCharsetsToComboBox(ref ComboBox tComboBoxCtrl)
    {
      // get all encodings
      System.Text.EncodingInfo[] arrEnc = Encoding.GetEncodings();
      // The list is cleared first, so repeated calls do not pile up entries.
      tComboBoxCtrl.Items.Clear();
      // add standard
      tComboBoxCtrl.Items.Add(SCANNER_CHARSET_DEF);
      // add all from os supported charsets
      foreach (EncodingInfo tEncInfo in arrEnc)
      {
        // utf-8 is added at the top and usually appears again among the system encodings, which
        // include it.
        tComboBoxCtrl.Items.Add(tEncInfo.Name);
      }
      // Index 0 is always the utf-8 entry added first, whatever charset is currently configured.
      tComboBoxCtrl.SelectedIndex = 0;
    }

    /// <summary>
    /// Scale all images in a image list to a specific dpi value
    /// </summary>
    /// <param name="tDestImageList">
    /// The original image list and after scale finalized list</param>
    /// <param name="iWidthDest">
    /// The preferred width</param>
    /// <param name="iHeightDest">
    /// The preferred height</param>
    public void ScaleImageList(ref ImageList tDestImageList, int iWidthDest, int iHeightDest)
    {
      // copy original imagelist to temporary imagelist
      ImageList tOriginList = new ImageList();
      // The images are copied to a temporary list first because the destination list is cleared
      // and resized below.
      tOriginList.ImageSize = tDestImageList.ImageSize;
      tOriginList.TransparentColor = tDestImageList.TransparentColor;
      tOriginList.ColorDepth = tDestImageList.ColorDepth;
      for (int iIndex = 0; iIndex < tDestImageList.Images.Count; iIndex++)
      {
        tOriginList.Images.Add(tDestImageList.Images[iIndex]);
      }
      // Each side is capped at 256, the largest ImageList image size, and the aspect ratio is
      // kept. 512 x 384 becomes 256 x 192, and 200 x 400 becomes 128 x 256.
      int iDestWidth = iWidthDest;
      int iDestHeight = iHeightDest;
      if (iDestWidth > 256)
      {
        iDestWidth = 256;
        iDestHeight = (int)(iDestWidth * ((double)iHeightDest / (double)iWidthDest));
      }
      if (iDestHeight > 256)
      {
        iDestHeight = 256;
        iDestWidth = (int)(iDestHeight * ((double)iWidthDest / (double)iHeightDest));
      }
      // clear destination image list
      tDestImageList.ImageSize = new Size(iDestWidth, iDestHeight);
      // Re-adding the copied images makes the list scale each one to the new ImageSize.
      tDestImageList.Images.Clear();
      // rescale original imagelist to destination imagelist
      for (int iIndex = 0; iIndex < tOriginList.Images.Count; iIndex++)
      {
        tDestImageList.Images.Add(tOriginList.Images[iIndex]);
      }
      tOriginList.Dispose();
    }

    /// <summary>
    /// Gets the DPI value of desktop
    /// </summary>
    /// <returns>
    /// The DPI value wich the desktop uses</returns>
    public int GetDPIValue()
    {
      // If the DPI cannot be read, the result stays at the standard 96.
      int iResult = SCANNER_DEF_DPI;
      // A Graphics created for the desktop handle reports the screen's horizontal DPI, truncated
      // to an int; 125 percent scaling usually reports 120.
      try
      {
        // get object with display properties.
        using (Graphics tGraphics = Graphics.FromHwnd(IntPtr.Zero))
        {
          iResult = (int)tGraphics.DpiX;
        }
      }
      catch (System.Exception excpt)
      {
        // no value
        iResult = SCANNER_DEF_DPI;
      }
      return iResult;
    }

    /// <summary>
    /// Calculates the current originvalue with DPI formula
    /// </summary>
    /// <param name="iOriginValue">
    /// The origin int value</param>
    /// <returns>
    /// The value after DPI calculation</returns>
    public int CalcDPIValue(int iOriginValue)
    {
      int iResult;
      // Values are only scaled up; a DPI at or below 96 returns the input unchanged. At 120 DPI,
      // 450 becomes 450 * 120 / 96 = 562 after integer division, and multiplying first keeps that
      // precision.
      if (m_iDPIValue > SCANNER_DEF_DPI)
      {
        iResult = (iOriginValue * m_iDPIValue) / SCANNER_DEF_DPI;
      }
      else
      {
        iResult = iOriginValue;
      }
      return iResult;
    }

    /// <summary>
    /// Create font object only with name and size
    /// </summary>
    /// <param name="sName">
    /// The font name</param>
    /// <param name="fSize">
    /// The font size</param>
    /// <param name="tDefaultFont">
    /// The default font for fallback</param>
    /// <returns>
    /// Created font or default font on error</returns>
    public Font CreateFont(string sName, float fSize, Font tDefaultFont)
    {
      // create object
      try
      {
        // If construction throws, for example for a non-positive size, the caller's fallback font
        // object itself is returned, not a new font.
        return new Font(sName, fSize);
      }
      catch (System.Exception excpt)
      {
        // error, use default
        return tDefaultFont;
      }
    }

    /// <summary>
    /// True if not a Window system
    /// </summary>
    /// <returns>
    /// Detect result</returns>
    public bool IsNonWindowsSystem()
    {
      // DirectorySeparatorChar is a backslash on Windows and a forward slash on Unix-like
      // runtimes.
      return (m_sPathSeparator != "\\");
    }

    /// <summary>
    /// Create path with os compatibility
    /// </summary>
    /// <param name="sFolder">
    /// The name of a valid folder</param>
    /// <returns>
    /// The folder with correct seperator at end or emtpy string on error</returns>
    public string AddPathSeparator(string sFolder)
    {
      // init result
      string sResFolder = sFolder;
      // check for valid folder
      if (sFolder == "") return "";
      // add seperator if needed
      if (sResFolder[sResFolder.Length - 1] != m_sPathSeparator[0])
      {
        // Only the last character is checked, so "C:\Data" becomes "C:\Data\" and "C:\Data\" is
        // returned unchanged.
        sResFolder = sResFolder + m_sPathSeparator;
      }
      return sResFolder;
    }

    /// <summary>
    /// Starts a process with associated application
    /// </summary>
    /// <param name="sFileName">
    /// The filename to open</param>
    public bool StartProcess(string sFileName)
    {
      try
      {
        // Process.Start opens the file with its associated application through the shell. Any
        // failure, such as a missing file or no associated program, returns false.
        System.Diagnostics.Process.Start(sFileName);
      }
      catch (System.Exception excpt)
      {
        // error during create process
        return false;
      }
      return true;
    }

    /// <summary>
    /// Create thumbnail from source image
    /// </summary>
    /// <param name="tOriginImage">
    /// The image</param>
    /// <param name="tImageList">
    /// The main image list to get the size</param>
    /// <param name="tImage">
    /// The thumbnail image as result</param>
    /// <returns>
    /// Flag if operation was successfull</returns>
    public bool GetThumbnail(System.Drawing.Image tOriginImage, ImageList tImageList,
                             out System.Drawing.Image tImage)
    {
      // create picture class
      ClassPicture tPicture = new ClassPicture();
      // set original image
      tPicture.SetImage(tOriginImage);
      // The thumbnail is sized to the image list's ImageSize, so the list must already be scaled.
      bool bResult;
      // if valid image loaded and operation successfull
      bResult = tPicture.GetThumbnail(tImageList.ImageSize.Width, tImageList.ImageSize.Height);
      // tImage is assigned whatever the thumbnail call returned, so the out value is set even when
      // the result is false.
      tImage = tPicture.GetImage();
      return bResult;
    }

    /// <summary>
    /// Clear logging list
    /// </summary>
    /// <param name="slLog">
    /// The stringlist with functioncall log</param>
    public void ClearLog(ref List<string> slLog)
    {
      // clear list
      slLog.Clear();
    }

    /// <summary>
    /// Add message with time stamp to logging list
    /// </summary>
    /// <param name="slLog">
    /// The stringlist with functioncall log</param>
    /// <param name="sMessage">
    /// The message to add</param>
    public void AddLogMessage(ref List<string> slLog, string sMessage)
    {
      // time stamp
      string sTimeChar = System.DateTime.Now.ToString(SCANNER_DATETIME_FORMAT) + " > ";
      // Each entry is the timestamp, then " > ", then the message.
      sTimeChar += sMessage;
      // add to log list
      slLog.Add(sTimeChar);
    }

    /// <summary>
    /// To create number with zeros in front of number. Allways the maximum number of digits
    /// of maximum number.
    /// </summary>
    /// <param name="iNumber">
    /// Number to convert</param>
    /// <param name="iMaxNumber">
    /// Maximum number to calculate the maximum number of digits</param>
    /// <returns>
    /// The number string with leading zeros</returns>
    public string NumberToString(int iNumber, int iMaxNumber)
    {
      // convert directly
      string sResult = iNumber.ToString();
      // The padding width follows the range of iMaxNumber: below 10 there is no padding, and 10000
      // or more jumps straight to eight digits. NumberToString(7, 250) gives "007",
      // NumberToString(7, 20000) gives "00000007", and a longer number is never cut, so
      // NumberToString(1234, 50) gives "1234".
      if (iMaxNumber >= 10 && iMaxNumber < 100)
      {
        // make two digits
        sResult = iNumber.ToString("D2");
      }
      else if (iMaxNumber >= 100 && iMaxNumber < 1000)
      {
        // make three digits
        sResult = iNumber.ToString("D3");
      }
      else if (iMaxNumber >= 1000 && iMaxNumber < 10000)
      {
        // make four digits
        sResult = iNumber.ToString("D4");
      }
      else if (iMaxNumber >= 10000)
      {
        // make 8 digits
        sResult = iNumber.ToString("D8");
      }
      return sResult;
    }

  }
}
