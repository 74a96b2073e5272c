/*
 * Shows a report for the case where no application name was given: the program caption and
 * version, a note that the parameter is missing, each detected path from the shared ClassOptions
 * instance, and a closing note. The constructor must run SetLanguage before ShowInformation,
 * because the report is built from the three message strings that SetLanguage fills.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace UnInstCleanup
{
    public partial class FrmInfo : Form
    {
        /// <summary>
        /// Both objects are supplied by the caller rather than created here.
        /// </summary>
        private ClassInit m_tLanguage;
        private ClassOptions m_tOptions;

        private string m_sMApplicationMissing;
        private string m_sMValuesDetected;
        private string m_sMDeleteInformation;

        public FrmInfo(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            InitializeComponent();

            this.Font = tFont;
            m_tLanguage = tLanguage;
            m_tOptions = tOptions;

            SetLanguage();
            ShowInformation();
        }

 
        ///
        /// Private Function
        ///

        private void ShowInformation()
        {
            StringBuilder sbDetails = new StringBuilder("");
            String sPaths = "";

            LblVersion.Text = ClassOptions.UNINSTCLEANUP_CAPTION + " " + ClassOptions.UNINSTCLEANUP_VERSION;

            EdtInformation.Text = "";

            sbDetails.Append(m_sMApplicationMissing + ClassOptions.UNINSTCLEANUP_LINEFEED);
            sbDetails.Append(ClassOptions.UNINSTCLEANUP_LINEFEED);

            sbDetails.Append(m_sMValuesDetected + ClassOptions.UNINSTCLEANUP_LINEFEED);

            sbDetails.Append("m_sCommonPath = " + m_tOptions.m_sCommonPath + ClassOptions.UNINSTCLEANUP_LINEFEED);
            sbDetails.Append("m_sUserDataPath = " + m_tOptions.m_sUserDataPath + ClassOptions.UNINSTCLEANUP_LINEFEED);
            sbDetails.Append("m_sLocalDataPath = " + m_tOptions.m_sLocalDataPath + ClassOptions.UNINSTCLEANUP_LINEFEED);
            sbDetails.Append("m_sUsersPath = " + m_tOptions.m_sUsersPath + ClassOptions.UNINSTCLEANUP_LINEFEED);

            // Each user profile path is followed by a space, so the line ends with a trailing
            // space and an empty list leaves the value blank.
            for (int i = 0; i < m_tOptions.m_slUserPaths.Count; i++)
            {
                sPaths = sPaths + m_tOptions.m_slUserPaths[i] + " ";
            }

            sbDetails.Append("m_slUserPaths = " + sPaths + ClassOptions.UNINSTCLEANUP_LINEFEED);
            sbDetails.Append("m_slUserDataPathAdd = " + m_tOptions.m_sUserDataPathAdd + ClassOptions.UNINSTCLEANUP_LINEFEED);
            sbDetails.Append("m_sLocalDataPathAdd = " + m_tOptions.m_sLocalDataPathAdd + ClassOptions.UNINSTCLEANUP_LINEFEED);

            sbDetails.Append(ClassOptions.UNINSTCLEANUP_LINEFEED);

            sbDetails.Append(m_sMDeleteInformation + ClassOptions.UNINSTCLEANUP_LINEFEED);

            // The box is cleared first and then filled in one call, so it holds only this report.
            EdtInformation.AppendText(sbDetails.ToString());
        }

        /// <summary>
        /// Each text is looked up by a key of the form FormName.Member, with the English text
        /// passed alongside it.
        /// </summary>
        private void SetLanguage()
        {
			this.Text = m_tLanguage.EntryGetString("FrmInfo.Caption", "Info");
			BtnOK.Text = m_tLanguage.EntryGetString("FrmInfo.BtnOK", "OK");

			m_sMApplicationMissing = m_tLanguage.EntryGetString("FrmInfo.m_sMApplicationMissing", "Application parameter is missing.");
			m_sMValuesDetected = m_tLanguage.EntryGetString("FrmInfo.m_sMValuesDetected", "Values detected:");
			m_sMDeleteInformation = m_tLanguage.EntryGetString("FrmInfo.m_sMDeleteInformation", "NOTE: This is no standalone application. If this file does not belong to a Fabrikam installation, you may delete it.");
		}


    }
}
