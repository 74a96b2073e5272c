/*
 * Help-menu handlers. They open the usage and information dialogs modally, or use StartProcess to
 * open the licence file, the readme file and an update-check link built from two ClassOptions
 * constants.
 */
using System;



using System.Windows.Forms;



namespace PicViewer

{
	public partial class FrmPicViewer : System.Windows.Forms.Form

	{
    private void MenUsage_Click(object sender, System.EventArgs e)
    {
      FrmHelp FrmHelp = new FrmHelp(Font, m_tLanguage, m_tOptions);
      FrmHelp.ShowDialog();
    }

    private void MenLicense_Click(object sender, System.EventArgs e)
    {
      m_tOptions.StartProcess(m_tOptions.m_sLicenseFile);
    }

    private void MenReadMe_Click(object sender, System.EventArgs e)
    {
      m_tOptions.StartProcess(m_tOptions.m_sReadMeFile);
    }

    private void MenCheckUpdate_Click(object sender, System.EventArgs e)
    {
		// The link is the base web address constant followed by the version-check constant.
		string sHttpLink = ClassOptions.PICVIEW_VERSION_CHECK_WEBLINK + ClassOptions.PICVIEW_VERSION_CHECK;

		m_tOptions.StartProcess(sHttpLink);
	}

    private void MenInfo_Click(object sender, System.EventArgs e)
    {
      FrmInfo frmInfo = new FrmInfo(Font, m_tLanguage, m_tOptions);
      frmInfo.ShowDialog();
	}

  }

}
