/*
 * Handles the Effects menu for the active picture window. Each handler first calls GetActiveChild,
 * which stores the active window in m_tActiveChild and returns false when none is open, so nothing
 * happens without a window. Effects that need parameters show a modal dialog built from the same
 * font, language, options and window. Only on DialogResult.OK do they pass the dialog's values to
 * PerformEffect. The other effects call PerformEffect at once with zeros. Split instead sends its
 * pieces either into new windows or to files.
 */
using System;

using System.Collections.Generic;

using System.Windows.Forms;



namespace PicViewer

{

	public partial class FrmPicViewer : System.Windows.Forms.Form

	{
    /// <summary>
    /// PerformEffect takes an effect type, four numeric slots and an optional color matrix. For
    /// ChangeSize the slots hold the new width and height, and the rest are zero.
    /// </summary>
    private void MenEffectChangeSize_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
			FrmEffectSize frmEffectSize = new FrmEffectSize(Font, m_tLanguage, m_tOptions, m_tActiveChild);
			if (frmEffectSize.ShowDialog() == DialogResult.OK)
			{
				m_tActiveChild.PerformEffect(FrmChild.EffectType.ChangeSize, frmEffectSize.GetWidth(), frmEffectSize.GetHeight(), 0, 0, null);
				// The status text is refreshed after the dialog effects and the two quarter turns;
				// the single-step effects further down skip it.
				UpdateStatusText();
			}
		}
	}

    private void MenEffectExtend_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
			FrmEffectExtend frmEffectExtend = new FrmEffectExtend(Font, m_tLanguage, m_tOptions, m_tActiveChild);
			// Must be called before ShowDialog; this is the only dialog here that needs a setup
			// call besides its constructor.
			frmEffectExtend.InitExtendDialog();
			if (frmEffectExtend.ShowDialog() == DialogResult.OK)
			{
				// Extend slots: left and top offsets, then the new width and height.
				m_tActiveChild.PerformEffect(FrmChild.EffectType.Extend, frmEffectExtend.GetLeft(), frmEffectExtend.GetTop(), frmEffectExtend.GetWidthNew(), frmEffectExtend.GetHeightNew(), null);
				UpdateStatusText();
			}
		}
	}

    private void MenEffectSplit_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
			// The split dialog gets the active window and produces the pieces itself; this handler
			// only decides where they go.
			FrmSplit frmEffectSplit = new FrmSplit(Font, m_tLanguage, m_tOptions, m_tActiveChild);
			if (frmEffectSplit.ShowDialog() == DialogResult.OK)
			{
				FrmMessageBox fmb = new FrmMessageBox(Font, m_tLanguage, m_tOptions, this, false); ;
				bool bSuccess = true;

				// In-memory mode gives each bitmap its own new window; file mode hands everything
				// to SplitToFile.
				if (!frmEffectSplit.IsSplitToFileSelected())
				{
					List<System.Drawing.Bitmap> SplittedBitmaps = frmEffectSplit.GetSplittedBitmaps();

					// An empty piece list counts as failure, so the error below can appear even
					// though no window was touched.
					bSuccess = (SplittedBitmaps.Count > 0);
					for (int i = 0; i < SplittedBitmaps.Count; i++)
					{
						// m_tActiveChild is reassigned to each new window, so after the loop it
						// refers to the last piece opened. Passing true for bIgnoreMultipleWindows
						// always creates a new window. The empty name keeps it out of the recent
						// list and the duplicate-file check.
						m_tActiveChild = CreateMDIChild("", false, true);
						if (m_tActiveChild == null)
						{
							// If a window cannot be created the handler stops at once: the
							// remaining pieces are not opened and no failure message appears.
							return;
						}

						if (m_tActiveChild.LoadPictureFromBitmap(SplittedBitmaps[i]))
						{
							UpdateStatusText();
							UpdateChildEditingTool(m_tActiveChild);
						}
						else
						{
							// A piece that fails to load leaves an empty window, which is marked
							// unmodified and closed; bSuccess stays true.
							m_tActiveChild.m_bIsModified = false;
							m_tActiveChild.Close();
						}
					}
				}
				else //split to file
				{
					// The result of writing the files decides whether the failure message appears.
					bSuccess = frmEffectSplit.SplitToFile();
				}

				// The error box appears only when the confirmation option is on; with it off,
				// failures produce no message.
				if (!bSuccess && m_tOptions.m_bConfirmation)
				{
					fmb.DoMessageBox(m_sMFailedToSplitImage, FrmMessageBox.MessageBoxType.MBT_ERROR);
				}
			}
		}
	}

    private void MenEffectRotateLeft_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
      // Quarter turns take no parameters but, like the dialog effects, refresh the status text
      // afterwards.
      m_tActiveChild.PerformEffect(FrmChild.EffectType.RotateLeft, 0, 0, 0, 0, null);
      UpdateStatusText();
      }
    }

    private void MenEffectRotateRight_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
      m_tActiveChild.PerformEffect(FrmChild.EffectType.RotateRight, 0, 0, 0, 0, null);
      UpdateStatusText();
      }
    }

    private void MenEffectRotate_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
			FrmEffectRotate frmEffectRotate = new FrmEffectRotate(Font, m_tLanguage, m_tOptions, m_tActiveChild);
			if (frmEffectRotate.ShowDialog() == DialogResult.OK)
			{
				// Only the first slot is used, holding the dialog's angle.
				m_tActiveChild.PerformEffect(FrmChild.EffectType.Rotate, frmEffectRotate.GetRotationAngle(), 0, 0, 0, null);
				UpdateStatusText();
			}
		}
	}

    private void MenEffectMirror_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
      // Single-step effect with no dialog, all slots zero, no matrix and no status refresh; each
      // handler from here to the end of the file has this form unless it opens a dialog.
      m_tActiveChild.PerformEffect(FrmChild.EffectType.Mirror, 0, 0, 0, 0, null);
      }
    }

    private void MenEffectFlip_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
      m_tActiveChild.PerformEffect(FrmChild.EffectType.Flip, 0, 0, 0, 0, null);
      }
    }

    private void MenEffectSharpen_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
      m_tActiveChild.PerformEffect(FrmChild.EffectType.Sharpen, 0, 0, 0, 0, null);
      }
    }

    private void MenEffectBlur_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
      m_tActiveChild.PerformEffect(FrmChild.EffectType.Blur, 0, 0, 0, 0, null);
      }
    }

    private void MenEffectContrastBrightness_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
			FrmEffectContrastBrightness frmEffectContrast = new FrmEffectContrastBrightness(Font, m_tLanguage, m_tOptions, m_tActiveChild);
			if (frmEffectContrast.ShowDialog() == DialogResult.OK)
			{
				// Contrast goes in the first slot, brightness in the second.
				m_tActiveChild.PerformEffect(FrmChild.EffectType.ContrastBrightness, frmEffectContrast.GetContrast(), frmEffectContrast.GetBrightness(), 0, 0, null);
				UpdateStatusText();
			}
		}
	}

    private void MenEffectScaleColors_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
			FrmEffectScaleColors frmEffectScaleColors = new FrmEffectScaleColors(Font, m_tLanguage, m_tOptions, m_tActiveChild);
			if (frmEffectScaleColors.ShowDialog() == DialogResult.OK)
			{
				// The red, green and blue scale values fill the first three slots.
				m_tActiveChild.PerformEffect(FrmChild.EffectType.ScaleColors, frmEffectScaleColors.GetRed(), frmEffectScaleColors.GetGreen(), frmEffectScaleColors.GetBlue(), 0, null);
				UpdateStatusText();
			}
		}
	}

    private void MenEffectPixelize_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
      m_tActiveChild.PerformEffect(FrmChild.EffectType.Pixelize, 0, 0, 0, 0, null);
      }
    }

    private void MenEffectNegative_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
      m_tActiveChild.PerformEffect(FrmChild.EffectType.Negative, 0, 0, 0, 0, null);
      }
    }

    private void MenEffectGrayscale_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
      m_tActiveChild.PerformEffect(FrmChild.EffectType.Grayscale, 0, 0, 0, 0, null);
      }
    }

    private void MenEffectSwapColors_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
      m_tActiveChild.PerformEffect(FrmChild.EffectType.SwapColors, 0, 0, 0, 0, null);
      }
    }

    private void MenEffectSepia_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
      m_tActiveChild.PerformEffect(FrmChild.EffectType.Sepia, 0, 0, 0, 0, null);
      }
    }

    private void MenEffectSolarize_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
      m_tActiveChild.PerformEffect(FrmChild.EffectType.Solarize, 0, 0, 0, 0, null);
      }
    }

    private void MenEffectNormalize_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
      m_tActiveChild.PerformEffect(FrmChild.EffectType.Normalize, 0, 0, 0, 0, null);
      }
    }

    private void MenEffectReplaceColor_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
      m_tActiveChild.PerformEffect(FrmChild.EffectType.ReplaceColor, 0, 0, 0, 0, null);
      }
    }

    private void MenEffectColorMatrix_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
			FrmEffectColorMatrix frmEffectColorMatrix = new FrmEffectColorMatrix(Font, m_tLanguage, m_tOptions, m_tActiveChild);
			if (frmEffectColorMatrix.ShowDialog() == DialogResult.OK)
			{
				// The only call here that uses the matrix argument; all numeric slots are zero.
				m_tActiveChild.PerformEffect(FrmChild.EffectType.ColorMatrix, 0, 0, 0, 0, frmEffectColorMatrix.GetColorMatrix());
				UpdateStatusText();
			}
		}
	}

    private void MenEffectRelief_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
      m_tActiveChild.PerformEffect(FrmChild.EffectType.Relief, 0, 0, 0, 0, null);
      }
    }

    private void MenEffectRandom_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
      m_tActiveChild.PerformEffect(FrmChild.EffectType.Random, 0, 0, 0, 0, null);
      }
    }
    
    private void MenEffectInvertAlpha_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
      m_tActiveChild.PerformEffect(FrmChild.EffectType.InvertAlpha, 0, 0, 0, 0, null);
      }
    }

    private void MenEffectBitonal_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
      m_tActiveChild.PerformEffect(FrmChild.EffectType.Bitonal, 0, 0, 0, 0, null);
      }
    }

    private void MenEffectMedian_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
      m_tActiveChild.PerformEffect(FrmChild.EffectType.Median, 0, 0, 0, 0, null);
      }
    }

    private void MenEffectOilpainting_Click(object sender, System.EventArgs e)
    {
      if (GetActiveChild())
      {
      m_tActiveChild.PerformEffect(FrmChild.EffectType.Oilpainting, 0, 0, 0, 0, null);
      }
    }

  }

}
