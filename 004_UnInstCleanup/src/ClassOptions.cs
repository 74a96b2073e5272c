/*
 * Holds the program's fixed settings and working paths, and turns a list of application names into
 * the data folders that exist for them. GetSpecialFolders copies m_sAppDir, so it needs that field
 * set first, and it must run before FillFoldersToProcess, which joins the shared, local and
 * per-user base paths with each name in m_slAppNames. The nested ClassFormPosition records a
 * form's bounds and maximized state, stores them as ClassInit entries under a name prefix and
 * applies them back to a form. GetDPIValue and CalcDPIValue scale pixel sizes on displays above 96
 * DPI.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace UnInstCleanup
{
	/// <summary>
	/// Class holding program options and paths
	/// </summary>
	public class ClassOptions
	{
		public static string LANGUAGE_FILE = "UnInstCleanup.ini";
		public static string ALTERNATE_PATH = "Alternate";
		//Values in files should have the same charset, as long as
		//the charset could contain all used characters
		public static string UNINSTCLEANUP_CAPTION = "Alternate UnInstall Cleanup";
		public static string UNINSTCLEANUP_VERSION = "Version 1.600 (24.12.2023)";
		public static string UNINSTCLEANUP_CHARSET_DEF = "utf-8";
		public static string UNINSTCLEANUP_LINEFEED = "\r\n";
		public static string UNINSTCLEANUP_SILENT = "-silentuninstall";
		public static int UNINSTCLEANUP_MAX_APPS = 50;
		public static int UNINSTCLEANUP_DEF_DPI = 96;
		public static int UNINSTCLEANUP_FOLDER_HEIGHT = 75;
		public string[] m_saArgs;			//Unused arguments
		public string m_sPathSeparator;		//Directory character in the path.
		public string m_sCharsetInternal;	//String of self-defined charset.
		public string m_sFileName;			//INI-file location
		public string m_sHomeBase;			//Application directory
		public string m_sAppDir;			//Application directory, if synonyms are defined base path could be different from application path
		public string m_sCommonPath;		//Location of data for all users
		public string m_sLocalDataPath;		//Location of local data for current user
		public string m_sLocalDataPathAdd;	//Location of local data without current user for other users
		public string m_sUserDataPath;		//Location of roaming data for current user
		public string m_sUserDataPathAdd;	//Location of roaming data without current user for other users
		public string m_sUsersPath;			//Location of all users
		/// <summary>
		/// GetSpecialFolders appends every direct subfolder of the users folder here, the current
		/// user's included, without clearing the list first.
		/// </summary>
		public List<string> m_slUserPaths;	//List of all users
		public string m_sCurrentUser;		//Current user
		public List<string> m_slAppNames;	//Name of all known processes
		/// <summary>
		/// FillFoldersToProcess appends only folders that exist, in the order it finds them.
		/// </summary>
		public List<string> m_slFoldersToProcess;//Folders to process
		public string m_sLanguageFile;		//Language File for multi-language support
		public string m_sIniFile;			//File name for storing program status
		public int m_iDPIValue;				//DPI Values (DPI scaling factor 100% == 96)
		public Font m_tFont;
		public Font m_tEditorFont;

		public ClassOptions()
		{
			m_sPathSeparator = Path.DirectorySeparatorChar.ToString();
			m_sCharsetInternal = UNINSTCLEANUP_CHARSET_DEF;
			m_sFileName = "";
			m_sHomeBase = "";
			m_sAppDir = "";
			m_sCommonPath = "";
			m_sLocalDataPath = "";
			m_sLocalDataPathAdd = "";
			m_sUserDataPath = "";
			m_sUserDataPathAdd = "";
			m_sUsersPath = "";
			m_slUserPaths = new List<string>();
			m_sCurrentUser = "";
			m_slAppNames = new List<string>();
			m_slFoldersToProcess = new List<string>();
			m_sLanguageFile = "";
			m_sIniFile = "";
			// Measured once here; CalcDPIValue always uses this stored value.
			m_iDPIValue = GetDPIValue();
		}
		/// <summary>
		/// Reads the horizontal DPI through a Graphics object for the zero window handle and
		/// returns 96 if that fails.
		/// </summary>
		public int GetDPIValue()
		{
			int iDPI = UNINSTCLEANUP_DEF_DPI;
			try {
				using (Graphics tGraphics = Graphics.FromHwnd(IntPtr.Zero)) {
					iDPI = (int) tGraphics.DpiX;
				}
			}
			catch (Exception e) {
				iDPI = UNINSTCLEANUP_DEF_DPI;
			}
			return iDPI;

		}
		/// <summary>
		/// Only scales up: at 144 DPI a value of 75 becomes 75 * 144 / 96 = 112, with integer
		/// division dropping the .5, while at 96 DPI or below the value is returned unchanged.
		/// </summary>
		public int CalcDPIValue(int iOriginValue)
		{
			int iGetIt;
			if (m_iDPIValue > UNINSTCLEANUP_DEF_DPI) {
				iGetIt = iOriginValue * m_iDPIValue / UNINSTCLEANUP_DEF_DPI;
			}
			else {
				iGetIt = iOriginValue;
			}
			return iGetIt;
		}
		/// <summary>
		/// The shared and local paths get the ALTERNATE_PATH subfolder appended, while the roaming
		/// user path is taken unchanged from m_sAppDir.
		/// </summary>
		public void GetSpecialFolders()
		{
			
			string sHelper = "";
			m_sCommonPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + m_sPathSeparator;
			m_sCommonPath = m_sCommonPath + ALTERNATE_PATH + m_sPathSeparator;
			m_sUserDataPath = m_sAppDir;
			m_sLocalDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + m_sPathSeparator;
			m_sLocalDataPath = m_sLocalDataPath + ALTERNATE_PATH + m_sPathSeparator;
			try {
				m_sUsersPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
				if (Directory.Exists(m_sUsersPath)) {
					// Three parent steps climb from the roaming folder to the folder holding all
					// profiles, e.g. <users>\<name>\AppData\Roaming becomes <users>.
					m_sUsersPath = Directory.GetParent(m_sUsersPath).FullName;
					m_sUsersPath = Directory.GetParent(m_sUsersPath).ToString();
					m_sUsersPath = Directory.GetParent(m_sUsersPath).ToString();
					foreach (string dir in Directory.GetDirectories(m_sUsersPath)) {
						if (Path.GetDirectoryName(dir) == m_sUsersPath) {
							m_slUserPaths.Add(dir);
						}
					}
					m_sUsersPath +=  m_sPathSeparator;
					m_sCurrentUser = Environment.UserName;
					sHelper = m_sUsersPath + m_sCurrentUser;
					// Removing "<users>\<current user>" leaves the part below the profile, e.g.
					// "\AppData\Local\Alternate\" for the local path, which FillFoldersToProcess
					// appends to each other profile. If a path is not under the current profile,
					// Replace leaves it whole.
					m_sUserDataPathAdd = m_sUserDataPath.Replace(sHelper, "");
					m_sLocalDataPathAdd = m_sLocalDataPath.Replace(sHelper, "");
				}
			}
			catch (Exception e) {}
		}

		/// <summary>
		/// For each name, the existing shared, current-user roaming and current-user local folders
		/// are added, then the roaming and local folders of every profile. An empty name or empty
		/// profile path ends its loop early. Candidates equal to the current user's own paths are
		/// skipped so those folders are not added twice.
		/// </summary>
		public void FillFoldersToProcess()
		{
			{
				string sHelper1;
				string sHelper2;
				string sHelper3;
				for (int iA = 0; iA < m_slAppNames.Count; iA++) {
					if (m_slAppNames[iA] == "") {
						break;
					}
					sHelper1 = m_sCommonPath + m_slAppNames[iA];
					if (Directory.Exists(sHelper1)) {
						m_slFoldersToProcess.Add(sHelper1);
					}
					sHelper2 = m_sUserDataPath + m_slAppNames[iA];
					if (Directory.Exists(sHelper2)) {
						m_slFoldersToProcess.Add(sHelper2);
					}
					sHelper3 = m_sLocalDataPath + m_slAppNames[iA];
					if (Directory.Exists(sHelper3)) {
						m_slFoldersToProcess.Add(sHelper3);
					}
					for (int iB = 0;iB < m_slUserPaths.Count; iB++) {
						if (m_slUserPaths[iB] == "") {
							break;
						}
						sHelper1 = m_slUserPaths[iB] + m_sUserDataPathAdd + m_slAppNames[iA];
						if ((sHelper1 != sHelper2) && (Directory.Exists(sHelper1))) {
							m_slFoldersToProcess.Add(sHelper1);
						}
						sHelper1 = m_slUserPaths[iB] + m_sLocalDataPathAdd + m_slAppNames[iA];
						if ((sHelper1 != sHelper3) && (Directory.Exists(sHelper1))) {
							m_slFoldersToProcess.Add(sHelper1);
						}
					}
				}
			}
		}
		/// <summary>
		/// New instances start at 0,0 with size 600×400, not maximized.
		/// </summary>
		public class ClassFormPosition
		{
			/// <summary>
			/// Position and size of this form
			/// </summary>
			public int Left { get; set; }
			
			public int Top { get; set; }
			
			public int Width { get; set; }
			
			public int Height { get; set; }
			
			public bool Maximized { get; set; }

			/// <summary>
			/// Constructor: Initializes the position of this form with defaults
			/// </summary>
			public ClassFormPosition()
			{
				Left = 0;
				Top = 0;
				Width = 600;
				Height = 400;
				Maximized = false;
			}

			/// <summary>
			/// Constructor: Initializes the position of this form with given
			/// values
			/// </summary>
			/// <param name="Left"></param>
			/// <param name="Top"></param>
			/// <param name="Width"></param>
			/// <param name="Height"></param>
			/// <param name="Maximized"></param>
			public ClassFormPosition(int Left, int Top, int Width, int Height, bool Maximized)
			{
				InitFormPosition(Left, Top, Width, Height, Maximized);
			}

			public void InitFormPosition
				(int Left, int Top, int Width, int Height, bool Maximized)
			{
				/// <summary>
				/// Sets the Position and Size of RestoreBounds
				/// </summary>
				this.Left = Left;
				this.Top = Top;
				this.Width = Width;
				this.Height = Height;
				this.Maximized = Maximized;
			}
			/// <summary>
			/// SetToForm applies bounds only when this holds; e.g. a Left of -8 from a window on a
			/// monitor left of the primary one fails, and the form keeps its own position.
			/// </summary>
			public bool HasPositiveValues()
			{
				/// Checks, whether the given position values are reasonable
				return (Top >= 0) && (Left >= 0) && (Width > 50) && (Height > 50);
			}
			/// <summary>
			/// When the form is maximized or minimized, RestoreBounds supplies its normal-state
			/// bounds. A minimized form does not show whether it was maximized before, so the
			/// caller passes WasMaximized.
			/// </summary>
			public void GetFromForm(Form FrmSource, bool WasMaximized)
			{
				/// <summary>
				/// Get the Window Position and size from the given form
				/// </summary>
				/// <param name="FrmSource"></param>
				Left = FrmSource.Left;
				Top = FrmSource.Top;
				Width = FrmSource.Width;
				Height = FrmSource.Height;
				if (FrmSource.WindowState != FormWindowState.Normal) {
					Left = FrmSource.RestoreBounds.Left;
					Top = FrmSource.RestoreBounds.Top;
					Width = FrmSource.RestoreBounds.Width;
					Height = FrmSource.RestoreBounds.Height;
				}
				if (FrmSource.WindowState == FormWindowState.Minimized) {
					Maximized = WasMaximized;
				}
				else {
					Maximized = (FrmSource.WindowState == FormWindowState.Maximized);
				}
			}

			/// <summary>
			/// Set the given form to the position and size as in
			/// this class
			/// </summary>
			/// <param name="FrmDest"></param>
			public void SetToForm(Form FrmDest)
			{
				if (HasPositiveValues()) {
					FrmDest.Left = Left;
					FrmDest.Top = Top;
					FrmDest.Width = Width;
					FrmDest.Height = Height;
				}
				// Bounds are applied first, so the form keeps them as its normal size beneath the
				// maximized state.
				if (Maximized) {
					FrmDest.WindowState = FormWindowState.Maximized;
				}
			}
			/// <summary>
			/// Each key is sPhrase plus the property name, e.g. "MainTop"; missing keys take their
			/// value from tDefaultPos, while non-numeric stored values read as 0.
			/// </summary>
			public void LoadFromClassInit(string sPhrase, ClassInit tInit, ClassOptions.ClassFormPosition tDefaultPos)
			{
				Top = tInit.EntryGetInt(sPhrase + "Top", tDefaultPos.Top);
				Left = tInit.EntryGetInt(sPhrase + "Left", tDefaultPos.Left);
				Width = tInit.EntryGetInt(sPhrase + "Width", tDefaultPos.Width);
				Height = tInit.EntryGetInt(sPhrase + "Height", tDefaultPos.Height);
				Maximized = tInit.EntryGetBool(sPhrase + "Maximized", tDefaultPos.Maximized);
			}
			/// <summary>
			/// Uses the Add methods, not Set, so saving into a buffer that already holds these keys
			/// adds duplicates, and LoadFromClassInit reads the first ones.
			/// </summary>
			public void SaveToClassInit(string sPhrase, ref ClassInit tInit)
			{
				tInit.EntryAddInt(sPhrase + "Top", Top);
				tInit.EntryAddInt(sPhrase + "Left", Left);
				tInit.EntryAddInt(sPhrase + "Width", Width);
				tInit.EntryAddInt(sPhrase + "Height", Height);
				tInit.EntryAddBool(sPhrase + "Maximized", Maximized);
			}
		}
	}
}
