/*
 * Toolbar handlers for the picture-editing strip. They step animation frames, choose the drawing
 * tool and change the foreground and background colours. Each one acts through GetActiveChild and
 * m_tActiveChild, so it does nothing to a picture while no child window is active. Colour changes
 * are sent to the child as two ARGB integers in foreground, background order.
 */
using System;


using System.Drawing;

using System.Windows.Forms;



namespace PicViewer

{
	public partial class FrmPicViewer : System.Windows.Forms.Form

	{
	private void BtnPreviousFrame_Click(object sender, System.EventArgs e)
	{
	  // The trailing zeros fill action parameters that frame stepping does not use.
	  if (GetActiveChild())
	  {
	  m_tActiveChild.PerformAction(FrmChild.ActionType.PreviousFrame, 0, 0, 0, 0, 0);
	  }
	}

	private void BtnNextFrame_Click(object sender, System.EventArgs e)
	{
	  if (GetActiveChild())
	  {
	  m_tActiveChild.PerformAction(FrmChild.ActionType.NextFrame, 0, 0, 0, 0, 0);
	  }
    }

    private void BtnEditLine_Click(object sender, System.EventArgs e)
    {
      // The tool is found from the button's position in m_tlEditButtons, so that list must stay in
      // the same order as ClassPictureEdit.ToolType.
      ToolStripButton EditButton = (ToolStripButton) sender;
      ClassPictureEdit.ToolType Tool;
      // The state is read before UncheckAllEditButtons runs so that the click can toggle it and
      // not just clear it.
      bool bState = EditButton.Checked;
      int iIndex = -1;

      UncheckAllEditButtons();

      for (int i = 0; i < m_tlEditButtons.Count; i++)
      {
      if (m_tlEditButtons[i] == EditButton)
      {
        iIndex = i;
        // The button ends opposite to its state before the click. An unchecked button at index 2
        // becomes checked and selects (ToolType)2. A checked button becomes unchecked and selects
        // None.
        EditButton.Checked = !bState;
        break;
      }
      }

      if (GetActiveChild())
      {
      if (EditButton.Checked)
      {
        Tool = (ClassPictureEdit.ToolType) iIndex;
      }
      else
      {
        Tool = ClassPictureEdit.ToolType.None;
      }

      m_tActiveChild.PerformEdit(Tool);
      }
	}

    private void BtnEditLine_DoubleClick(object sender, System.EventArgs e)
    {
      // Double-clicking a tool opens the drawing options with that tool's button as sender,
      // whichever control raised the event.
      MenDrawingOptions_Click(BtnEditLine, e);
	}

    private void BtnEditFloodFill_DoubleClick(object sender, System.EventArgs e)
    {
      MenDrawingOptions_Click(BtnEditFloodFill, e);
    }

    private void BtnForegroundColor_Click(object sender, System.EventArgs e)
    {
      // The dialog opens on the current colour, and nothing changes unless the user confirms a
      // different colour.
      CldColor.Color = BtnForegroundColor.BackColor;
      if (CldColor.ShowDialog() == DialogResult.OK)
      {
        if (CldColor.Color != BtnForegroundColor.BackColor)
        {
          BtnForegroundColor.BackColor = CldColor.Color;
          // The colour is also recorded in the options.
          m_tOptions.AddForegroundColor(CldColor.Color);
          if (GetActiveChild())
          {
          // The new colours go to the active child or to every MDI child, depending on this
          // option. Either way, they are sent only when an active child exists.
          if (!m_tOptions.m_bDrawingOptionsToAllWindows)
          {
          m_tActiveChild.PerformAction(FrmChild.ActionType.ChangeColors, BtnForegroundColor.BackColor.ToArgb(), BtnBackgroundColor.BackColor.ToArgb(), 0, 0, 0);
          }
          else
          {
          DoActionOnAllMDIChildren(FrmChild.ActionType.ChangeColors, BtnForegroundColor.BackColor.ToArgb(), BtnBackgroundColor.BackColor.ToArgb(), 0, 0, 0);
          }
          }
        }
      }
    }

    private void BtnBackgroundColor_Click(object sender, System.EventArgs e)
    {
      // Mirrors the foreground handler for the background colour. Both colours are still sent,
      // with the foreground first.
      CldColor.Color = BtnBackgroundColor.BackColor;
      if (CldColor.ShowDialog() == DialogResult.OK)
      {
        if (CldColor.Color != BtnBackgroundColor.BackColor)
        {
          BtnBackgroundColor.BackColor = CldColor.Color;
          m_tOptions.AddBackgroundColor(CldColor.Color);
          if (GetActiveChild())
          {
          if (!m_tOptions.m_bDrawingOptionsToAllWindows)
          {
          m_tActiveChild.PerformAction(FrmChild.ActionType.ChangeColors, BtnForegroundColor.BackColor.ToArgb(), BtnBackgroundColor.BackColor.ToArgb(), 0, 0, 0);
          }
          else
          {
          DoActionOnAllMDIChildren(FrmChild.ActionType.ChangeColors, BtnForegroundColor.BackColor.ToArgb(), BtnBackgroundColor.BackColor.ToArgb(), 0, 0, 0);
          }
          }
        }
      }
    }

    private void BtnSwapColors_Click(object sender, System.EventArgs e)
    {
      // The buttons swap only when a child is active, and only the active child is told, whatever
      // the all-windows option says.
      if (GetActiveChild())
      {
      Color cTemp = BtnBackgroundColor.BackColor;
      BtnBackgroundColor.BackColor = BtnForegroundColor.BackColor;
      BtnForegroundColor.BackColor = cTemp;
      m_tActiveChild.PerformAction(FrmChild.ActionType.ChangeColors, BtnForegroundColor.BackColor.ToArgb(), BtnBackgroundColor.BackColor.ToArgb(), 0, 0, 0);
      }
	}

  }
}
