/*
 * Window-menu handlers. They arrange the MDI children, cycle the active child forward or backward,
 * and toggle the multiple-window and single-instance options. The single-instance toggle releases
 * and recreates the mutex, enables TimMutex to match and saves the ini file at once.
 */
using System;


using System.Windows.Forms;



namespace PicViewer

{
	public partial class FrmPicViewer : System.Windows.Forms.Form

	{
    private void MenTile_Click(object sender, System.EventArgs e)
    {
      LayoutMdi(MdiLayout.TileHorizontal);
	}

    private void MenTileVertical_Click(object sender, System.EventArgs e)
    {
      LayoutMdi(MdiLayout.TileVertical);
	}

    private void MenCascade_Click(object sender, System.EventArgs e)
    {
    LayoutMdi(MdiLayout.Cascade);
    }

    private void MenArrangeIcons_Click(object sender, System.EventArgs e)
    {
      LayoutMdi(MdiLayout.ArrangeIcons);
	}

    private void MenNext_Click(object sender, System.EventArgs e)
    {
      int iChildIndex = -1;
      FrmChild ActiveForm = (FrmChild) ActiveMdiChild;
      if (ActiveForm != null)
      {
        // With only one child the search is skipped, the index stays -1, and nothing changes.
        if (MdiChildren.Length > 1)
        {
          for (int i = 0; i < MdiChildren.Length; i++)
          {
            if ((FrmChild) MdiChildren[i] == ActiveForm)
            {
            iChildIndex = i;
            break;
            }
          }
        }

        if (iChildIndex >= 0)
        {
          // Moving past the last child wraps to the first. With three children, index 2 becomes 0.
          if (iChildIndex + 1 >= MdiChildren.Length)
          {
            iChildIndex = 0;
          }
          else
          {
            iChildIndex++;
          }

          ActiveForm = (FrmChild) MdiChildren[iChildIndex];
          ShowMDIChild(ActiveForm);
        }
      }
    }

    private void MenPrevious_Click(object sender, System.EventArgs e)
    {
      int iChildIndex = -1;
      FrmChild ActiveForm = (FrmChild) ActiveMdiChild;
      if (ActiveForm != null)
      {
        if (MdiChildren.Length > 1)
        {
          for (int i = 0; i < MdiChildren.Length; i++)
          {
          if ((FrmChild) MdiChildren[i] == ActiveForm)
          {
            iChildIndex = i;
            break;
          }
          }
        }

        if (iChildIndex >= 0)
        {
          // Moving before the first child wraps to the last. With three children, index 0 becomes
          // 2.
          if (iChildIndex - 1 < 0)
          {
          iChildIndex = MdiChildren.Length - 1;
          }
          else
          {
          iChildIndex--;
          }

          ActiveForm = (FrmChild) MdiChildren[iChildIndex];
          ShowMDIChild(ActiveForm);
        }
      }
    }

    private void MenAllowMultiple_Click(object sender, System.EventArgs e)
    {
      MenAllowMultiple.Checked = !MenAllowMultiple.Checked;
      // The toolbar button and the option are kept in step with the menu check.
      BtnAllowMultiple.Checked = MenAllowMultiple.Checked;
      m_tOptions.m_bAllowMultipleWindows = MenAllowMultiple.Checked;
    }

    private void MenOneInstance_Click(object sender, System.EventArgs e)
    {
      // The mutex is always released first, and it is recreated only when the option ends up
      // enabled.
      m_tMutex.FreeMutex();

      MenOneInstance.Checked = !MenOneInstance.Checked;
      m_tOptions.m_bOneInstance = MenOneInstance.Checked;
      TimMutex.Enabled = m_tOptions.m_bOneInstance;
      if (m_tOptions.m_bOneInstance)
      {
        m_tMutex.CreateMutex(Application.ExecutablePath, m_tOptions.m_sAppDir);
        m_tMutex.EnableMutex(true);
      }

      // The change is written to the ini file at once.
      m_tOptions.SaveIniFile(m_tOptions.m_sIniFile);
    }

  }

}
