/*
 * Tools-menu handlers that open the GIF-animation and multipage-TIF dialogs, or start helper
 * executables found in m_sHomeBase. Each handler first checks that its main-menu item is enabled.
 * The listview popup entries reach these handlers too, so the same check applies to both routes.
 * The image converter also receives the current file list through a file.
 */
using System;



using System.Windows.Forms;



namespace PicViewer

{
	public partial class FrmPicViewer : System.Windows.Forms.Form

	{
    private void MenToolGIFAnimation_Click(object sender, System.EventArgs e)
    {
		// This early return also blocks the popup route while the main menu item is disabled.
		if (!MenToolGIFAnimation.Enabled)
		{
		return;
		}
      
		FrmGifAnimation frmGifAnimation = new FrmGifAnimation(Font, m_tLanguage, m_tOptions);

		// Only a call from the listview popup preloads the list's images as sources.
		if (sender == PopFolderGIFAnimation) //starting from popup menu in listview
		{
			frmGifAnimation.SetSourceImagesFromListView(LisImages);
		}
      
		frmGifAnimation.ShowDialog();
    }

    private void MenToolTIFMultipage_Click(object sender, System.EventArgs e)
    {
		if (!MenToolTIFMultipage.Enabled)
		{
		return;
		}
      
		FrmTifMultipage frmTifMultipage = new FrmTifMultipage(Font, m_tLanguage, m_tOptions);

		if (sender == PopFolderTIFMultipage) //starting from popup menu in listview
		{
			frmTifMultipage.SetSourceImagesFromListView(LisImages);
		}
      
		frmTifMultipage.ShowDialog();
    }

    private void MenToolCapturer_Click(object sender, System.EventArgs e)
    {
		// The executable path is the home base directory followed by the tool's file name.
		string sExecutable = m_tOptions.m_sHomeBase + ClassOptions.CAPTURER_EXE;

		if (!MenToolCapturer.Enabled)
		{
		return;
		}
		m_tOptions.StartProcess(sExecutable, "", true);
	}

    private void MenToolIconExtractor_Click(object sender, System.EventArgs e)
    {
		string sExecutable = m_tOptions.m_sHomeBase + ClassOptions.ICONEXTRACTOR_EXE;

		if (!MenToolIconExtractor.Enabled)
		{
		return;
		}
		m_tOptions.StartProcess(sExecutable, "", true);
	}

    private void MenToolImageConverter_Click(object sender, System.EventArgs e)
    {
		string sExecutable = m_tOptions.m_sHomeBase + ClassOptions.IMAGECONVERTER_EXE;
		// The list file is written to the application directory and passed to the converter as its
		// argument, overwriting any earlier copy.
		string sImageFileList = m_tOptions.m_sAppDir + ClassOptions.IMAGECONVERTER_TEMP;

		if (!MenToolImageConverter.Enabled)
		{
		return;
		}
		//save list to transfer to image converter
		m_tOptions.SavePicViewFileList(sImageFileList, ref LisImages);
		m_tOptions.StartProcess(sExecutable, sImageFileList, true);
	}

    private void MenToolFontExport_Click(object sender, System.EventArgs e)
    {
		string sExecutable = m_tOptions.m_sHomeBase + ClassOptions.FONTEXPORT_EXE;

		if (!MenToolFontExport.Enabled)
		{
		return;
		}
		m_tOptions.StartProcess(sExecutable, "", true);
    }

    private void MenToolScanner_Click(object sender, System.EventArgs e)
    {
		string sExecutable = m_tOptions.m_sHomeBase + ClassOptions.SCANNER_EXE;

		if (!MenToolScanner.Enabled)
		{
		return;
		}
		m_tOptions.StartProcess(sExecutable, "", true);
    }

  }

}
