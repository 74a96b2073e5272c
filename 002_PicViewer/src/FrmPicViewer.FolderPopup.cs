/*
 * Context-menu actions on selected LisImages entries: open in an external editor, compare two
 * images, rename, delete and shred. Each reads file paths from the PICVIEW_COL_PATH column. Delete
 * and shred share one confirmation loop that remembers "yes to all" and can stop at Cancel.
 * Entries whose files were removed are taken out of the list as the loop goes.
 */
using System;


using System.Drawing;

using System.IO;

using System.Windows.Forms;



namespace PicViewer

{
	public partial class FrmPicViewer : System.Windows.Forms.Form

	{
    private void PopFolderOpenExternal_Click(object sender, System.EventArgs e)
    {
      // Only one selected index is used, and -1 means nothing is selected.
      int iSelectedIndex = m_tOptions.GetSelectedListViewIndex(ref LisImages);

      if (iSelectedIndex == -1)
      {
        return;
      }
      m_tOptions.OpenWithExternalEditor(LisImages.Items[iSelectedIndex].SubItems[ClassOptions.PICVIEW_COL_PATH].Text);
    }

    private void PopFolderCompare_Click(object sender, System.EventArgs e)
    {
      FrmMessageBox fmb = new FrmMessageBox(Font, m_tLanguage, m_tOptions, this, true);
      ClassPictureEditMagick cMagickCompare;
      ClassPictureEditMagick cMagick1;
      ClassPictureEditMagick cMagick2;

      FrmChild ActiveForm;

      string sPath1 = "";
      string sPath2 = "";
      string sMessage;
      bool bSuccess;

      // The first two selected items in list order are compared. Further selections are ignored,
      // and with fewer than two the handler does nothing.
      for (int i = 0; i < LisImages.Items.Count; i++)
      {
        if (LisImages.Items[i].Selected)
        {
          if (sPath1 == "")
          {
          sPath1 = LisImages.Items[i].SubItems[ClassOptions.PICVIEW_COL_PATH].Text;
          }
          else
          {
          sPath2 = LisImages.Items[i].SubItems[ClassOptions.PICVIEW_COL_PATH].Text;
          break;
          }
        }
      }

      if (sPath1 != "" && sPath2 != "")
      {
        cMagickCompare = new ClassPictureEditMagick();
        cMagickCompare.ForegroundColor = BtnForegroundColor.BackColor;
        cMagickCompare.BackgroundColor = BtnBackgroundColor.BackColor;
        cMagick1 = new ClassPictureEditMagick();
        cMagick1.UseImagePropertyItems = false;
        cMagick2 = new ClassPictureEditMagick();
        cMagick2.UseImagePropertyItems = false;

        // The same option picks the loader for both images.
        if (m_tOptions.m_bUseImageMagick)
        {
          bSuccess = cMagick1.LoadFromFileMagick(sPath1);
        }
        else
        {
          bSuccess = cMagick1.LoadFromFile(sPath1);
        }

        if (!bSuccess)
        {
          return;
        }

        if (m_tOptions.m_bUseImageMagick)
        {
          bSuccess = cMagick2.LoadFromFileMagick(sPath2);
        }
        else
        {
          bSuccess = cMagick2.LoadFromFile(sPath2);
        }

        // If the second load fails, the first image is released before returning.
        if (!bSuccess)
        {
          cMagick1 = null;
          GC.Collect();
          return;
        }

        // bSuccess now holds the comparison result. A true value is reported as equal images. The
        // comparison bitmap is built in cMagickCompare using the current foreground and background
        // colours.
        bSuccess = cMagickCompare.Compare(cMagick1.GetBitmap(), cMagick2.GetBitmap());

        // The comparison bitmap is shown in a new child window, whatever the result.
        ActiveForm = CreateMDIChild("", false, false);
        if (ActiveForm == null)
        {
          return;
        }

        if (ActiveForm.LoadPictureFromBitmap(cMagickCompare.GetBitmap()))
        {
          UpdateStatusText();
          UpdateChildEditingTool(ActiveForm);
        }
        else
        {
          // The modified flag is cleared before the failed child is closed.
          ActiveForm.m_bIsModified = false;
          ActiveForm.Close();
        }

        // The references are dropped and a collection is forced so the three bitmaps can be
        // reclaimed.
        cMagickCompare = null;
        cMagick1 = null;
        cMagick2 = null;
        GC.Collect();

        // The equal or not-equal message appears only when confirmations are enabled.
        if (m_tOptions.m_bConfirmation)
        {
          if (bSuccess)
          {
          sMessage = string.Format(m_sMImagesEqual, sPath1, sPath2);
          fmb.DoMessageBox(sMessage, FrmMessageBox.MessageBoxType.MBT_INFORMATION, FrmMessageBox.MessageBoxButtons.MBB_OK);
          }
          else
          {
          sMessage = string.Format(m_sMImagesNotEqual, sPath1, sPath2);
          fmb.DoMessageBox(sMessage, FrmMessageBox.MessageBoxType.MBT_WARNING, FrmMessageBox.MessageBoxButtons.MBB_OK);
          }
        }
      }
    }

    private void PopFolderRename_Click(object sender, System.EventArgs e)
    {
      FrmInput frmInput = new FrmInput(Font, m_tLanguage, m_tOptions);

      // Only the first selected item is renamed, because the loop breaks after it whether the
      // dialog is confirmed or not.
      for (int i = 0; i < LisImages.Items.Count; i++)
      {
      string sPath = LisImages.Items[i].SubItems[ClassOptions.PICVIEW_COL_PATH].Text;
      string sDirectory = Path.GetDirectoryName(sPath);
      if (LisImages.Items[i].Selected)
      {
        frmInput.SetInputText(Path.GetFileName(sPath));
        frmInput.SetInputMessage(sPath);
        frmInput.Text = PopFolderRename.Text;
        if (frmInput.ShowDialog() == DialogResult.OK)
        {
        string sNewfile;
        string sNewname = frmInput.GetInputText();
        // An empty name does nothing.
        if (sNewname != "")
        {
          sDirectory = m_tOptions.AddPathSeparator(sDirectory);
          sNewfile = sDirectory + sNewname;
          // The new file keeps the old directory. The list row gets the new path and name only
          // when CopyFile succeeds.
          if (m_tDirectory.CopyFile(sPath, sNewfile, false, false, true, false))
          {
          LisImages.Items[i].SubItems[ClassOptions.PICVIEW_COL_PATH].Text = sNewfile;
          LisImages.Items[i].SubItems[ClassOptions.PICVIEW_COL_NAME].Text = Path.GetFileName(sNewfile);
          }
        }
        }

        break;
      }
      }
    }

    private void PopFolderDelete_Click(object sender, System.EventArgs e)
    {
      FrmMessageBox fmb = new FrmMessageBox(Font, m_tLanguage, m_tOptions, this, true);
      FrmMessageBox.MessageBoxResult mbResult = FrmMessageBox.MessageBoxResult.MBR_NONE;

      for (int i = 0; i < LisImages.Items.Count; i++)
      {
      if (LisImages.Items[i].Selected)
      {
        string sPath = LisImages.Items[i].SubItems[ClassOptions.PICVIEW_COL_PATH].Text;
        if (sPath != "")
        {
          if (File.Exists(sPath) || Directory.Exists(sPath))
          {
			// After "yes to all" no further prompts are shown, and later items are handled as if
			// confirmed.
			if (mbResult != FrmMessageBox.MessageBoxResult.MBR_YESTOALL)
			{
				string sMessage = string.Format(m_sMDeleteConfirm, sPath);
               mbResult = fmb.DoMessageBox(sMessage, FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_YESTOALL_NO_CANCEL);
			}
			
			// Cancel stops at once, and the remaining selected items are left as they are.
			if (mbResult == FrmMessageBox.MessageBoxResult.MBR_CANCEL)
            {
            return;
            }

			if (mbResult != FrmMessageBox.MessageBoxResult.MBR_NO)
			{
				bool bSuccess;
				if (File.Exists(sPath))
					{
					// Non-Windows systems delete outright, while others use the recycle calls.
					// Paths that are directories go through the directory variants.
					if (m_tOptions.IsNonWindowsSystem())
					{
						bSuccess = m_tDirectory.DeleteFile(sPath, false);
					}
					else
					{
						bSuccess = m_tDirectory.RecycleFile(sPath, false);
					}
				}
				else
				{
					if (m_tOptions.IsNonWindowsSystem())
					{
					bSuccess = m_tDirectory.DeleteDirectory(sPath, true);
					}
					else
					{
					bSuccess = m_tDirectory.RecycleDirectory(sPath);
					}
				}
				
				if (bSuccess)
				{
					LisImages.Items.RemoveAt(i);
					// Stepping back keeps the next row from being skipped. After RemoveAt(3), the
					// old row 4 is now row 3, and i-- followed by i++ checks it next.
					i--;
				}
			}
          }
        }
      }
      }
    }

    private void PopFolderShred_Click(object sender, System.EventArgs e)
    {
      FrmMessageBox fmb = new FrmMessageBox(Font, m_tLanguage, m_tOptions, this, true);
      FrmMessageBox.MessageBoxResult mbResult = FrmMessageBox.MessageBoxResult.MBR_NONE;

      for (int i = 0; i < LisImages.Items.Count; i++)
      {
      if (LisImages.Items[i].Selected)
      {
	  string sPath = LisImages.Items[i].SubItems[ClassOptions.PICVIEW_COL_PATH].Text;
        if (sPath != "")
        {
          // Only existing files are shredded, and selected directories are skipped without a
          // prompt.
          if (File.Exists(sPath))
          {
			if (mbResult != FrmMessageBox.MessageBoxResult.MBR_YESTOALL)
			{
				string sMessage = string.Format(m_sMShredConfirm, sPath);
               mbResult = fmb.DoMessageBox(sMessage, FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_YESTOALL_NO_CANCEL);
			}
			
			if (mbResult == FrmMessageBox.MessageBoxResult.MBR_CANCEL)
            {
				return;
			}

			if (mbResult != FrmMessageBox.MessageBoxResult.MBR_NO)
			{
				// The file is overwritten m_iShredIterations times with the default block size.
				// The row is removed only on success.
				if (m_tDirectory.ShredFile(sPath, ClassDirectory.CLASSDIR_BLOCKSIZE_DEF, m_tOptions.m_iShredIterations, true, true))
				{
					LisImages.Items.RemoveAt(i);
					i--;
				}
			}
          }
        }
      }
      }
    }

  }

}
