/*
 * Runs the cleanup dialog. The constructor reads the command line, the paths and the language
 * texts. The Shown handler then either opens FrmInfo and closes, when no application name was
 * passed, or lists the candidate folders. DoProcessing runs RemoveFolder for each name over the
 * paths held in m_tOptions and the folders under every user profile, then closes the form. A
 * silent switch skips the OK button and all prompts.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace UnInstCleanup
{
    public partial class FrmMain : Form
    {
        public ClassOptions m_tOptions;
        public ClassInit m_tLanguage;

        private string m_sMDeleteFolder;

        private string m_sParams;
        /// <summary>
        /// Set by the silent switch; it makes Shown start deletion at once and forces confirmation
        /// off.
        /// </summary>
        private Boolean m_bSilentUninstall;
        private Boolean m_bShowDetails;
        private Boolean m_bAppFound;
        /// <summary>
        /// Stays set for the rest of the run once chosen, so later folders are deleted without
        /// asking.
        /// </summary>
        private Boolean m_bYesToAll;

        public FrmMain()
        {
            InitializeComponent();

            //Init members
            m_tOptions = new ClassOptions();
            m_tLanguage = new ClassInit(false, m_tOptions.m_sCharsetInternal);

            m_bSilentUninstall = false;
            m_bShowDetails = false;
            m_bYesToAll = false;

            // Sized here in DPI-scaled units so that UpdateDialog can subtract and add back
            // exactly the same amount.
            EdtFolders.Height = m_tOptions.CalcDPIValue(ClassOptions.UNINSTCLEANUP_FOLDER_HEIGHT);

            DialogInit();

        }

        private void DialogInit()
        {
            // Must come first: it reads the command-line arguments and sets m_sHomeBase, which the
            // language file path and the argument loop below depend on.
            InitHomeFolders();
            
            m_tLanguage.SetCharset(m_tOptions.m_sCharsetInternal);
            
            m_tOptions.m_sLanguageFile = m_tOptions.m_sHomeBase + ClassOptions.LANGUAGE_FILE;
            SetLanguage(m_tOptions.m_sLanguageFile);

            Font = SystemFonts.IconTitleFont;
            Text = ClassOptions.UNINSTCLEANUP_CAPTION + " " + ClassOptions.UNINSTCLEANUP_VERSION;

            //Parse Arguments
            //Arg[0] = Path + file name of UnInstCleanup.exe

            m_sParams = "";
            m_bAppFound = false;

            // Names are stored in order and also joined with | for display, so arguments A and B
            // give m_sParams "A|B".
            if (m_tOptions.m_saArgs.Length > 1)
            {
                for (int i = 1; i < m_tOptions.m_saArgs.Length; i++)
                {
                    string sArg;

                    sArg = m_tOptions.m_saArgs[i];
                    // When the silent switch is the first argument, parsing ends with no
                    // application recorded; when it follows names, the loop stops and the names
                    // already read are kept.
                    if (sArg == ClassOptions.UNINSTCLEANUP_SILENT)
                    {
                        m_bSilentUninstall = true;
                        if (i != 1)
                        {
                            break;
                        }
                        m_bAppFound = false;
                        return;
                    }
                    else
                    {
                        if (m_sParams == "")
                        {
                            m_sParams = sArg;
                        }
                        else
                        {
                            m_sParams = m_sParams + "|" + sArg;
                        }

                        m_tOptions.m_slAppNames.Add(sArg);
                        m_bAppFound = true;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the current m_bShowDetails rather than toggling it. The first call from Shown,
        /// with details off, shrinks the form; each later BtnDetails click flips the flag first,
        /// then grows or shrinks the form by the same height.
        /// </summary>
        private void UpdateDialog()
        {
            if (!m_bShowDetails)
            {
                this.Height -= m_tOptions.CalcDPIValue(ClassOptions.UNINSTCLEANUP_FOLDER_HEIGHT);
            }
            else
            {
                this.Height += m_tOptions.CalcDPIValue(ClassOptions.UNINSTCLEANUP_FOLDER_HEIGHT);
            }


            EdtFolders.Visible = m_bShowDetails;
        }

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            StringBuilder sbDetails = new StringBuilder("");

            UpdateDialog();

            if (!m_bAppFound)
            {
                ShowInformation();
                return;
            }

            // The folder list is built only when a name was given; entries are joined with line
            // feeds and have no trailing one.
            m_tOptions.FillFoldersToProcess();

            EdtFolders.Text = "";
            for (int i = 0; i < m_tOptions.m_slFoldersToProcess.Count; i++)
            {
                sbDetails.Append(m_tOptions.m_slFoldersToProcess[i]);

                if (i < m_tOptions.m_slFoldersToProcess.Count - 1)
                {
                    sbDetails.Append(ClassOptions.UNINSTCLEANUP_LINEFEED);
                }
            }

            EdtFolders.AppendText(sbDetails.ToString());


            LblParams.Text = "[ " + m_sParams + " ]";

            // Silent mode starts deleting as soon as the form appears, without waiting for OK.
            if (m_bSilentUninstall)
            {
                DoProcessing();
            }
        }

        private void BtnDetails_Click(object sender, EventArgs e)
        {
            m_bShowDetails = !m_bShowDetails;
            UpdateDialog();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            DoProcessing();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ShowInformation()
        {
            FrmInfo frmInfo = new FrmInfo(Font, m_tLanguage, m_tOptions);
            frmInfo.ShowDialog(this);
            Close();
        }

        private void DoProcessing()
        {
            string sPath;
            // Confirmation comes from the check box but is always off in silent mode.
            Boolean bConfirmation = ChkConfirmation.Checked;
 
            if (m_bSilentUninstall)
            {
                bConfirmation = false;
            }

            // Processing stops at the first empty application name; for each name, the three paths
            // held directly in m_tOptions are handled before the folders built under each user
            // profile.
            for (int i = 0; i < m_tOptions.m_slAppNames.Count; i++)
            {
                if (m_tOptions.m_slAppNames[i] == "")
                {
                    break;
                }

                if (!RemoveFolder(m_tOptions.m_sCommonPath, m_tOptions.m_slAppNames[i], bConfirmation))
                {
                    break;
                }
                if (!RemoveFolder(m_tOptions.m_sUserDataPath, m_tOptions.m_slAppNames[i], bConfirmation))
                {
                    break;
                }
                if (!RemoveFolder(m_tOptions.m_sLocalDataPath, m_tOptions.m_slAppNames[i], bConfirmation))
                {
                    break;
                }

                for (int j = 0; j < m_tOptions.m_slUserPaths.Count; j++)
                {
                    if(m_tOptions.m_slUserPaths[j] == "")
                    {
                        break;
                    }

                    // Each profile path is combined with the roaming and local suffixes;
                    // RemoveFolder then appends the application name.
                    sPath = m_tOptions.m_slUserPaths[j] + m_tOptions.m_sUserDataPathAdd;
                    if (!RemoveFolder(sPath, m_tOptions.m_slAppNames[i], bConfirmation))
                    {
                        Close();
                        return;
                    }

                    sPath = m_tOptions.m_slUserPaths[j] + m_tOptions.m_sLocalDataPathAdd;
                    if (!RemoveFolder(sPath, m_tOptions.m_slAppNames[i], bConfirmation))
                    {
                        Close();
                        return;
                    }
                }
            }

            Close();
        }

        /// <summary>
        /// Returns false only when the user picks Cancel; a missing folder, a No answer or a failed
        /// deletion all return true, so the caller moves on.
        /// </summary>
        private Boolean RemoveFolder(string sBaseFolder, string sAppName, Boolean bConfirmation)
        {
            FrmMessageBox frmMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions, this);
            FrmMessageBox.MessageBoxResult eResult = FrmMessageBox.MessageBoxResult.MBR_NONE;

            string sMessage;
            string sFullPath = sBaseFolder + sAppName;
            // The label shows every path that is checked, including those that turn out not to
            // exist.
            LblFolder.Text = sFullPath;

            if (!Directory.Exists(sFullPath))
            {
                return true;
            }

            if (bConfirmation)
            {
                if (!m_bYesToAll)
                {
                    sMessage = String.Format(m_sMDeleteFolder, sFullPath);
                    eResult = frmMessageBox.DoMessageBox(sMessage, FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_YESTOALL_NO_CANCEL);

                    if (eResult == FrmMessageBox.MessageBoxResult.MBR_CANCEL)
                    {
                        return false;
                    }
                    if (eResult == FrmMessageBox.MessageBoxResult.MBR_NO)
                    {
                        return true;
                    }
                    if (eResult == FrmMessageBox.MessageBoxResult.MBR_YESTOALL)
                    {
                        m_bYesToAll = true;
                    }
                }
            }

            // Deletion is recursive; any exception from it or from the base-folder step is
            // swallowed, and the folder stays where it is.
            try
            {
                Directory.Delete(sFullPath, true);

                //Base folder must be empty, otherwise it remains
                if (Directory.GetFileSystemEntries(sBaseFolder).Length == 0)
                {
                    // A non-recursive delete, reached only after the listing shows that the base
                    // folder holds nothing else.
                    Directory.Delete(sBaseFolder);
                }
            }
            catch (Exception)
            {

            }

            return true;
        }

        private void InitHomeFolders()
        {
            m_tOptions.m_saArgs = Environment.GetCommandLineArgs();
            // Both paths end with the separator because later code appends file and folder names
            // directly to them.
            m_tOptions.m_sHomeBase = Path.GetDirectoryName(Application.ExecutablePath) + m_tOptions.m_sPathSeparator;
            m_tOptions.m_sAppDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + m_tOptions.m_sPathSeparator;
            m_tOptions.m_sAppDir += ClassOptions.ALTERNATE_PATH + m_tOptions.m_sPathSeparator;

            m_tOptions.GetSpecialFolders();
        }

        private void SetLanguage(string sLanguageFile)
        {
            // Loads the language file before the lookups below read their keys from it.
            m_tLanguage.LoadFromFile(sLanguageFile, true);

            LblMessage.Text = m_tLanguage.EntryGetString("FrmMain.LblMessage", "Do you want to delete the configurations files as well?");
            ChkConfirmation.Text = m_tLanguage.EntryGetString("FrmMain.ChkConfirmation", "Confirm each folder");
            BtnOK.Text = m_tLanguage.EntryGetString("FrmMain.BtnOK", "OK");
            BtnCancel.Text = m_tLanguage.EntryGetString("FrmMain.BtnCancel", "Cancel");

            m_sMDeleteFolder = m_tLanguage.EntryGetString("FrmMain.m_sMDeleteFolder", "Sure to delete folder '{0}'?");
        }



    }
}
