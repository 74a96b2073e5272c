/*
 * Toolbar handlers for the folder file list LisImages. They load and save list files, add and
 * remove entries, clear the list and control thumbnails. Loading, adding and clearing keep the
 * status text and thumbnail generation in step with the list contents. The thumbnail toggle also
 * switches the list between details and large-icon views.
 */
using System;

using System.Collections.Generic;


using System.Windows.Forms;



namespace PicViewer

{
	public partial class FrmPicViewer : System.Windows.Forms.Form

	{


    private void BtnFolderOpenFileList_Click(object sender, System.EventArgs e)
    {
      if (OpdFileList.ShowDialog() == DialogResult.OK)
      {
      LoadFileList(OpdFileList.FileName);
      }
    }

    private bool LoadFileList(string sFileName)
    {
    // The current list is replaced only when the loaded file gives at least one entry, so an empty
    // or unreadable list file leaves it untouched.
    List<string> slFileList = m_tOptions.LoadPicViewFileList(sFileName, m_tOptions.m_sInputFileTypes);
    if (slFileList.Count > 0)
    {
      // Passing null sender and args reuses the clear handler. It also stops and clears thumbnails
      // before the new entries are added.
      BtnFolderClearList_Click(null, null);
      for (int i = 0; i < slFileList.Count ; i++)
      {
      AddFileToList(new ClassDirectoryEntry(slFileList[i]), true);
      }
    }

    // Returns true only if entries were loaded.
    return slFileList.Count > 0;
    }

    private void BtnFolderSaveFileList_Click(object sender, System.EventArgs e)
    {
      // Nothing is saved for an empty list.
      if (LisImages.Items.Count > 0)
      {
        if (SvdFileList.ShowDialog() == DialogResult.OK)
        {
        m_tOptions.SavePicViewFileList(SvdFileList.FileName, ref LisImages);
        }
      }
    }

    private void BtnFolderAddFile_Click(object sender, System.EventArgs e)
    {
      if (OpdFile.ShowDialog() == DialogResult.OK)
      {
        for (int i = 0; i < OpdFile.FileNames.Length; i ++)
        {
        AddFileToList(new ClassDirectoryEntry(OpdFile.FileNames[i]), true);
        }
      }

      // These run even when the dialog is cancelled, so thumbnails restart for whatever the list
      // holds.
      UpdateStatusText();
      EndOfScanning();
      StartThumbnails();
    }

    private void BtnFolderRemoveFile_Click(object sender, System.EventArgs e)
    {
      m_tOptions.RemoveSelectedListViewItems(ref LisImages);
      UpdateStatusText();
    }

    private void BtnFolderClearList_Click(object sender, System.EventArgs e)
    {
      m_tOptions.ClearListView(ref LisImages);
      // Thumbnail work is stopped before its results are cleared.
      StopThumbnails();
      ClearThumbnails(false);
      UpdateStatusText();
    }

    private void BtnFolderThumbnails_Click(object sender, System.EventArgs e)
    {
      BtnFolderThumbnails.Checked = !BtnFolderThumbnails.Checked;
      // The option follows the button's new state.
      m_tOptions.m_bThumbnails = BtnFolderThumbnails.Checked;
      if (!m_tOptions.m_bThumbnails)
      {
      for (int i = 0; i < LisImages.Items.Count; i++)
      {
        // Every icon index except 1 is reset to 0, so items showing image 1 keep it.
        if (LisImages.Items[i].ImageIndex != 1)
        {
        LisImages.Items[i].ImageIndex = 0;
        }
      }

      LisImages.View = View.Details;
      }
      else
      {
      LisImages.View = View.LargeIcon;
      StartThumbnails();
      }
    }

    private void BtnFolderStopThumbnails_Click(object sender, System.EventArgs e)
    {
      // Scanning is stopped before thumbnail generation.
      StopScanning();
      StopThumbnails();
    }

  }
}
