/*
 * Handlers that change the current folder in the CbbFolder combo box, by picking a recent entry,
 * moving up one level or browsing. Each successful change starts a new scan of the folder. Picking
 * an entry or browsing to a folder also records it as a recent folder.
 */
using System;


using System.Windows.Forms;



namespace PicViewer

{
	public partial class FrmPicViewer : System.Windows.Forms.Form

	{
    private void CbbFolder_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // While m_bRecentUpdate is set, selection changes are ignored and neither recorded nor
      // scanned.
      if (m_bRecentUpdate)
      {
      return;
      }

      AddRecentFolder(CbbFolder.Text, true);

      StartScanning();
    }

    private void BtnFolderUp_Click(object sender, System.EventArgs e)
    {
      if (CbbFolder.Text != "")
      {
        string sCbbName = CbbFolder.Text;

        try
        {
          // A trailing separator needs one extra Parent step. For "C:\a\b\", GetParent gives
          // "C:\a\b" and .Parent gives "C:\a". Without the separator, "C:\a\b" gives "C:\a"
          // directly.
          if (sCbbName[sCbbName.Length - 1] == m_tOptions.m_sPathSeparator[0])
          {
          sCbbName = System.IO.Directory.GetParent(sCbbName).Parent.FullName;
          }
          else
          {
          sCbbName = System.IO.Directory.GetParent(sCbbName).FullName;
          }
        }
        catch (Exception)
        {
        }

        // If the lookup throws, for example at a drive root where GetParent returns null, the text
        // keeps its old value and that folder is scanned again.
        CbbFolder.Text = sCbbName;

        StartScanning();
      }
    }

    private void BtnFolderSelect_Click(object sender, System.EventArgs e)
    {
      // The browser starts at the current folder only when it exists.
      if (CbbFolder.Text != "" && System.IO.Directory.Exists(CbbFolder.Text))
      {
      FldBrowse.SelectedPath = CbbFolder.Text;
      }

      if (FldBrowse.ShowDialog() == DialogResult.OK)
      {
        // A separator is appended so that browsed paths match the form of the other folder paths.
        FldBrowse.SelectedPath = m_tOptions.AddPathSeparator(FldBrowse.SelectedPath);
        AddRecentFolder(FldBrowse.SelectedPath, true);
        CbbFolder.Text = FldBrowse.SelectedPath;

        StartScanning();
      }
    }

  }
}
