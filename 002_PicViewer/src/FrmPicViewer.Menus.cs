using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PicViewer
{
	public partial class FrmPicViewer : Form
	{
		#region =============== object
		public void FrmPicViewer_KeyUp(object sender, KeyEventArgs e)
		{
			if ( !CbbFolder.Focused && e.Control && !e.Shift && !e.Alt && e.KeyCode == Keys.Z )
			{
				MenUndo_Click(sender, e);
				return;
			}
			if ( !CbbFolder.Focused && e.Control && !e.Shift && !e.Alt && e.KeyCode == Keys.X )
			{
				MenCut_Click(sender, e);
				return;
			}
			if ( !CbbFolder.Focused && e.Control && !e.Shift && !e.Alt && e.KeyCode == Keys.C )
			{
				MenCopy_Click(sender, e);
				return;
			}
			if ( !CbbFolder.Focused && e.Control && !e.Shift && !e.Alt && e.KeyCode == Keys.V )
			{
				MenPaste_Click(sender, e);
			}
		}
		private void FrmPicViewer_FormClosing(object sender, FormClosingEventArgs e)
		{
			if ( !m_bTerminateAllowed )
			{
				e.Cancel = true;
				return;
			}

			if ( m_tFormSearch != null )
			{
				m_tFormSearch.Close();
				m_tFormSearch = null;
			}

			StopScanning();
			StopThumbnails();

			if ( m_tOptions.m_bNoIniLanguageName )
			{
				m_tOptions.m_sLanguageFile = "";
			}

			// Save settings to the ini file.
			m_tOptions.m_tWindowPos.GetFromForm(this, m_bWasMaximized);
			m_tOptions.m_bZoomToWindow = MenZoomFitWindow.Checked;

			m_tOptions.m_bDeactivateRecent = MenDeactivate.Checked;
			for ( int i = 0; i < ClassOptions.PICVIEW_MAX_RECENT; i++ )
			{
				m_tOptions.m_saRecentFiles[i] = "";
			}
			for ( int i = 0; i < MenRecent.DropDownItems.Count; i++ )
			{
				if ( MenRecent.DropDownItems[i] == MenRecentLine ||
					 MenRecent.DropDownItems[i].Tag == null || i >= ClassOptions.PICVIEW_MAX_RECENT )
				{
					break;
				}
				m_tOptions.m_saRecentFiles[i] = MenRecent.DropDownItems[i].Tag.ToString();
			}

			m_tOptions.m_bDeactivateRecentFolder = MenRecentFolderDeactivate.Checked;
			StoreRecentFolders();

			m_tOptions.m_iFolderWidth = PnlFolder.Width;
			m_tOptions.m_iFolderHeight = PnlFolder.Height;

			m_tOptions.SaveIniFile(m_tOptions.m_sIniFile);
			m_tMutex.FreeMutex();
		}
		private void SptFolder_SplitterMoved(object sender, SplitterEventArgs e)
		{
			m_tOptions.SizeListViewColumns(ref LisImages);
		}
		private void MenNew_Click(object sender, EventArgs e)
		{
			FrmNew NewDialog = new FrmNew(this.Font, m_tLanguage, m_tOptions);
			if ( NewDialog.ShowDialog() == DialogResult.OK )
			{
				FrmChild ChildWindow = CreateMDIChild("", false, false);
				if ( ChildWindow != null )
				{
					ChildWindow.PerformAction(FrmChild.ActionType.CreateNew,
											  NewDialog.GetWidth(), NewDialog.GetHeight(), (float)NewDialog.GetBackgroundColor().ToArgb(), 0.0f, 0.0f);
					UpdateChildEditingTool(ChildWindow);
					UpdateStatusText();
				}
			}
		}
		private void MenOpen_Click(object sender, EventArgs e)
		{
			if ( OpdFile.ShowDialog() == DialogResult.OK )
			{
				List<string> sFiles = new List<string>();
				for ( int i = 0; i < OpdFile.FileNames.Length; i++ )
				{
					sFiles.Add(OpdFile.FileNames[i]);
				}

				LoadFiles(sFiles);
			}
		}
		private void MenReOpen_Click(object sender, EventArgs e)
		{
			FrmChild ActiveMdiChild = (FrmChild)this.ActiveMdiChild;
			if ( ActiveMdiChild != null )
			{
				if ( File.Exists(ActiveMdiChild.m_sFileName) )
				{
					ActiveMdiChild.m_bIsModified = false;
					ActiveMdiChild.LoadPicture(ActiveMdiChild.m_sFileName);
				}
			}
		}
		public void MenSave_Click(object sender, EventArgs e)
		{
			FrmChild ActiveMdiChild = (sender as FrmChild) ?? (FrmChild)this.ActiveMdiChild;
			if ( ActiveMdiChild != null )
			{
				if ( File.Exists(ActiveMdiChild.m_sFileName) )
				{
					if ( ActiveMdiChild.SavePicture(ActiveMdiChild.m_sFileName) )
					{
						AddRecent(ActiveMdiChild.m_sFileName, true);
					}
				}
				else
				{
					MenSaveAs_Click(sender, e);
				}
			}
		}
		public void MenSaveAs_Click(object sender, EventArgs e)
		{
			if ( sender is FrmChild ? (m_tActiveChild = (FrmChild)sender) != null : GetActiveChild() )
			{
				if ( m_tActiveChild.m_sFileName != "" && File.Exists(m_tActiveChild.m_sFileName) )
				{
					SvdFile.FileName = m_tActiveChild.m_sFileName;
				}
				SvdFile.DefaultExt = m_tOptions.m_sImageDefaultExtension;

				try
				{
					if ( m_tActiveChild.m_sFileName != "" )
					{
						SvdFile.InitialDirectory = Path.GetDirectoryName(m_tActiveChild.m_sFileName);
					}
					else
					{
						SvdFile.InitialDirectory = "";
					}
				}
				catch ( Exception ex )
				{
					SvdFile.InitialDirectory = "";
				}
				if ( SvdFile.ShowDialog() == DialogResult.OK )
				{
					if ( m_tActiveChild.SavePicture(SvdFile.FileName) )
					{
						UpdateStatusText();
						AddRecent(SvdFile.FileName, true);
					}
				}
			}
		}
		private void MenSaveSelection_Click(object sender, EventArgs e)
		{
			FrmMessageBox MessageBox = new FrmMessageBox(this.Font, m_tLanguage, m_tOptions, this, true);
			bool bOk = false;
			if ( GetActiveChild() && m_tActiveChild.m_tPictureEdit.EditProcessingState == ClassPictureEdit.ProcessingState.Selection )
			{
				Bitmap ClipboardImage = m_tActiveChild.m_tPictureEdit.GetSelectionAsBitmap(true);
				if ( ClipboardImage != null )
				{
					if ( SvdFile.ShowDialog() == DialogResult.OK )
					{
						ClassPictureEditMagick PictureEdit = new ClassPictureEditMagick();
						PictureEdit.UseImagePropertyItems = m_tOptions.m_bImageUseProperties;
						PictureEdit.JPEGQuality = m_tOptions.m_iJPEGQuality;
						PictureEdit.UseTransparency = m_tOptions.m_bImageUseTransparency;
						PictureEdit.TransparentColor = m_tOptions.m_tImageTransparentColor;
						PictureEdit.SetImage(ClipboardImage);
						if ( m_tOptions.m_bUseImageMagick )
						{
							bOk = PictureEdit.SaveToFileMagick(SvdFile.FileName);
						}
						else
						{
							bOk = PictureEdit.SaveToFile(SvdFile.FileName);
						}
						PictureEdit.Dispose();
						if ( !bOk )
						{
							string sMessage = string.Format(m_sMSavingFailed, SvdFile.FileName);
							if ( m_tOptions.m_bConfirmation )
							{
								MessageBox.DoMessageBox(sMessage, FrmMessageBox.MessageBoxType.MBT_ERROR);
							}
						}
					}
				}
			}
		}
		private void MenCreateBackup_Click(object sender, EventArgs e)
		{
			if ( GetActiveChild() )
			{
				m_tActiveChild.BackupPicture();
			}
		}
		private void MenScanImage_Click(object sender, EventArgs e)
		{
			List<string> sFiles = m_tOptions.GetScannedImages();
			for ( int i = 0; i < sFiles.Count; i++ )
			{
				FrmChild ChildWindow = CreateMDIChild(sFiles[i], false, true);
				if ( ChildWindow != null )
				{
					ChildWindow.m_sFileName = "";
					ChildWindow.m_sTitle = "";
					ChildWindow.m_bIsModified = true;
					ChildWindow.PerformAction(FrmChild.ActionType.UpdateTitles, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f);
				}

				File.Delete(sFiles[i]);
			}
			UpdateStatusText();
		}
		private void MenScreenshot_Click(object sender, EventArgs e)
		{
			FrmChild ChildWindow = CreateMDIChild("", false, false);
			if ( ChildWindow == null )
			{
				return;
			}

			if ( ChildWindow.LoadPictureFromScreenshot() )
			{
				UpdateStatusText();
			}
			else
			{
				ChildWindow.m_bIsModified = false;
				ChildWindow.Close();
			}
		}
		private void MenClose_Click(object sender, EventArgs e)
		{
			if ( GetActiveChild() )
			{
				m_tActiveChild.Close();
				UpdateStatusText();
			}
		}
		private void MenCloseAll_Click(object sender, EventArgs e)
		{
			this.m_bTerminateAllTemp = true;
			for ( int i = 0; i < this.MdiChildren.Length; i++ )
			{
				((FrmChild)this.MdiChildren[i]).Close();
				i--;
				if ( !m_bTerminateAllowed ) { break; }
			}
			this.m_bSaveAll = false;
			this.m_bTerminateAll = false;
			this.m_bTerminateAllTemp = false;
			UpdateStatusText();
		}
		private void MenCloseAllOthers_Click(object sender, EventArgs e)
		{
			GetActiveChild();
			this.m_bTerminateAllTemp = true;
			for ( int i = 0; i < this.MdiChildren.Length; i++ )
			{
				FrmChild MdiChild = (FrmChild)this.MdiChildren[i];
				if ( MdiChild != m_tActiveChild )
				{
					MdiChild.Close();
					i--;
					if ( !m_bTerminateAllowed ) { break; }
				}
			}
			this.m_bSaveAll = false;
			this.m_bTerminateAll = false;
			this.m_bTerminateAllTemp = false;
			UpdateStatusText();
		}
		private void MenPrint_Click(object sender, EventArgs e)
		{
			if ( GetActiveChild() )
			{
				m_tActiveChild.PerformAction(FrmChild.ActionType.Print, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f);
			}
		}
		private void MenClear_Click(object sender, EventArgs e)
		{
			int iCount = MenRecent.DropDownItems.Count;
			for ( int i = 0; i < iCount; i++ )
			{
				if ( MenRecent.DropDownItems[0] == MenRecentLine )
				{
					break;
				}
				MenRecent.DropDownItems.RemoveAt(0);
			}
		}
		private void MenDeactivate_Click(object sender, EventArgs e)
		{
			MenDeactivate.Checked = !MenDeactivate.Checked;
		}
		private void MenRecent_Click(object sender, EventArgs e)
		{
			try
			{
				string sFile = ((ToolStripMenuItem)sender).Tag.ToString();
				if ( sFile != "" && File.Exists(sFile) )
				{
					CreateMDIChild(sFile, true, false);
				}
			}
			catch ( Exception ex )
			{
			}
		}
		private void AddRecent(string sFileName, bool bOnTop)
		{
			if ( MenDeactivate.Checked || sFileName == null || sFileName == "" )
			{
				return;
			}

			ToolStripMenuItem MenuItem = new ToolStripMenuItem();
			MenuItem.Text = Path.GetFileName(sFileName);
			MenuItem.Tag = sFileName;
			MenuItem.Click += new EventHandler(MenRecent_Click);

			for ( int i = 0; i < MenRecent.DropDownItems.Count; i++ )
			{
				if ( MenRecent.DropDownItems[i].Tag != null &&
					 MenRecent.DropDownItems[i].Tag.ToString() == sFileName )
				{
					MenRecent.DropDownItems.RemoveAt(i);
					break;
				}
			}

			if ( bOnTop || MenRecent.DropDownItems.Count == 3 )
			{
				MenRecent.DropDownItems.Insert(0, MenuItem);
			}
			else
			{
				MenRecent.DropDownItems.Insert(MenRecent.DropDownItems.Count - 3, MenuItem);
			}

			if ( MenRecent.DropDownItems.Count > ClassOptions.PICVIEW_MAX_RECENT + 3 )
			{
				MenRecent.DropDownItems.RemoveAt(MenRecent.DropDownItems.Count - 4);
			}
		}




		private void MenRecentFolder_Click(object sender, EventArgs e)
		{
			try
			{
				string sFolder = ((ToolStripMenuItem)sender).Tag.ToString();
				AddRecentFolder(sFolder, true);
				CbbFolder.Text = sFolder;
				StartScanning();
			}
			catch ( Exception ex )
			{
			}
		}
		private void AddRecentFolder(string sFolder, bool bOnTop)
		{
			if ( MenRecentFolderDeactivate.Checked || sFolder == null || sFolder == "" ) { return; }

			// Menu --------------------------------------------
			ToolStripMenuItem MenuItem = new ToolStripMenuItem();
			MenuItem.Text = sFolder;
			MenuItem.Tag = sFolder;
			MenuItem.Click += new EventHandler(MenRecentFolder_Click);

			for ( int i = 0; i < MenRecentFolder.DropDownItems.Count; i++ )
			{
				if ( MenRecentFolder.DropDownItems[i].Tag != null &&
					 MenRecentFolder.DropDownItems[i].Tag.ToString() == sFolder )
				{
					MenRecentFolder.DropDownItems.RemoveAt(i);
					break;
				}
			}

			if ( bOnTop || MenRecentFolder.DropDownItems.Count == 3 )
			{
				MenRecentFolder.DropDownItems.Insert(0, MenuItem);
			}
			else
			{
				MenRecentFolder.DropDownItems.Insert(MenRecentFolder.DropDownItems.Count - 3, MenuItem);
			}

			if ( MenRecentFolder.DropDownItems.Count > ClassOptions.PICVIEW_MAX_RECENT + 3 )
			{
				MenRecentFolder.DropDownItems.RemoveAt(MenRecentFolder.DropDownItems.Count - 4);
			}

			// Combobox ----------------------------------------
			m_bRecentUpdate = true;
			for ( int i = 0; i < CbbFolder.Items.Count; i++ )
			{
				if ( CbbFolder.Items[i].ToString() == sFolder )
				{
					CbbFolder.Items.RemoveAt(i);
					break;
				}
			}

			if ( bOnTop )
			{
				CbbFolder.Items.Insert(0, sFolder);
			}
			else
			{
				CbbFolder.Items.Add(sFolder);
			}

			if ( CbbFolder.Items.Count > ClassOptions.PICVIEW_MAX_RECENT )
			{
				CbbFolder.Items.RemoveAt(CbbFolder.Items.Count - 1);
			}

			if ( bOnTop )
			{
				CbbFolder.Text = sFolder;
			}
			m_bRecentUpdate = false;
		}
		private void StoreRecentFolders()
		{
			for ( int i = 0; i < ClassOptions.PICVIEW_MAX_RECENT; i++ )
			{
				m_tOptions.m_saRecentFolders[i] = "";
			}
			for ( int i = 0; i < CbbFolder.Items.Count; i++ )
			{
				m_tOptions.m_saRecentFolders[i] = CbbFolder.Items[i].ToString();
			}
		}
		private void MenRecentFolderClear_Click(object sender, EventArgs e)
		{
			// Menu -----------
			int iCount = MenRecentFolder.DropDownItems.Count;
			for ( int i = 0; i < iCount; i++ )
			{
				if ( MenRecentFolder.DropDownItems[0] == MenRecentFolderLine )
				{
					break;
				}
				MenRecentFolder.DropDownItems.RemoveAt(0);
			}

			// Combobox Items -
			for ( int i = 0; i < m_tOptions.m_saRecentFolders.Length; i++ )
			{
				m_tOptions.m_saRecentFolders[i] = "";
			}
			CbbFolder.Items.Clear();
		}
		private void MenRecentFolderDeactivate_Click(object sender, EventArgs e)
		{
			MenRecentFolderDeactivate.Checked = !MenRecentFolderDeactivate.Checked;
			m_tOptions.m_bDeactivateRecentFolder = MenRecentFolderDeactivate.Checked;
		}






		private void MenProperties_Click(object sender, EventArgs e)
		{
			if ( ActiveMdiChild != null && MdiChildren != null && MdiChildren.Length > 0 )
			{
				FrmProperties Properties = new FrmProperties(
						this.Font, m_tLanguage, m_tOptions, new List<Form>(this.MdiChildren), this.ActiveMdiChild
				);
				Properties.ShowDialog();
			}
		}
		private void MenExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void MenCut_Click(object sender, EventArgs e)
		{
			if ( GetActiveChild() )
			{
				m_tActiveChild.PerformAction(FrmChild.ActionType.Cut, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f);
			}
		}
		private void MenCopy_Click(object sender, EventArgs e)
		{
			if ( GetActiveChild() )
			{
				m_tActiveChild.PerformAction(FrmChild.ActionType.Copy, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f);
			}
		}
		private void MenPaste_Click(object sender, EventArgs e)
		{
			if ( GetActiveChild() )
			{
				m_tActiveChild.PerformAction(FrmChild.ActionType.Paste, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f);
				UncheckAllEditButtons();
			}
		}
		private void MenPasteToPicture_Click(object sender, EventArgs e)
		{
			if ( GetActiveChild() )
			{
				if ( m_tActiveChild.LoadPictureFromClipboard(false) )
				{
					UpdateStatusText();
					UpdateChildEditingTool(m_tActiveChild);
				}
			}
		}
		private void MenPasteToNew_Click(object sender, EventArgs e)
		{
			if ( ( !m_tOptions.m_bClipboardAsText && Clipboard.ContainsImage()) ||
				 ( m_tOptions.m_bClipboardAsText  && Clipboard.ContainsText() ) )
			{
				FrmChild ChildWindow = CreateMDIChild("", false, false);
				if ( ChildWindow == null )
				{
					return;
				}
				if ( ChildWindow.LoadPictureFromClipboard(true) )
				{
					UpdateStatusText();
					UpdateChildEditingTool(ChildWindow);
				}
				else
				{
					ChildWindow.m_bIsModified = false;
					ChildWindow.Close();
				}
			}
		}
		private void MenPasteAbove_Click(object sender, EventArgs e)
		{
			if ( GetActiveChild() )
			{
				m_tActiveChild.PerformAction(FrmChild.ActionType.PasteAbove, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f);
				UpdateStatusText();
			}
		}
		private void MenPasteBelow_Click(object sender, EventArgs e)
		{
			if ( GetActiveChild() )
			{
				m_tActiveChild.PerformAction(FrmChild.ActionType.PasteBelow, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f);
				UpdateStatusText();
			}
		}
		private void MenPasteLeft_Click(object sender, EventArgs e)
		{
			if ( GetActiveChild() )
			{
				m_tActiveChild.PerformAction(FrmChild.ActionType.PasteLeft, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f);
				UpdateStatusText();
			}
		}
		private void MenPasteRight_Click(object sender, EventArgs e)
		{
			if ( GetActiveChild() )
			{
				m_tActiveChild.PerformAction(FrmChild.ActionType.PasteRight, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f);
				UpdateStatusText();
			}
		}
		private void MenPasteToSelection_Click(object sender, EventArgs e)
		{
			if ( GetActiveChild() )
			{
				m_tActiveChild.PerformAction(FrmChild.ActionType.PasteToSelection, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f);
				UpdateStatusText();
			}
		}

		private void MenUndo_Click(object sender, EventArgs e)
		{
			if ( GetActiveChild() )
			{
				m_tActiveChild.PerformAction(FrmChild.ActionType.Undo, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f);
				UpdateStatusText();
			}
		}
		private void MenRedo_Click(object sender, System.EventArgs e)
		{
			if ( GetActiveChild() )
			{
				m_tActiveChild.PerformAction(FrmChild.ActionType.Redo, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f);
				UpdateStatusText();
			}
		}
		private void MenCrop_Click(object sender, EventArgs e)
		{
			if ( GetActiveChild() )
			{
				m_tActiveChild.PerformAction(FrmChild.ActionType.Crop, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f);
				UpdateStatusText();
			}
		}
		private void MenSetSelection_Click(object sender, EventArgs e)
		{
			if ( GetActiveChild() )
			{
				FrmSelection SelectionDialog = new FrmSelection(this.Font, m_tLanguage, m_tOptions,
																m_tActiveChild);
				SelectionDialog.InitSelectionDialog();
				if ( SelectionDialog.ShowDialog() == DialogResult.OK )
				{
					m_tActiveChild.PerformAction(FrmChild.ActionType.SetSelection, SelectionDialog.GetLeft(),
												 SelectionDialog.GetTop(), SelectionDialog.GetRight(),
												 SelectionDialog.GetBottom(), (int)SelectionDialog.GetSelectionType());
					UpdateMDIChildSettings(m_tActiveChild);
				}
			}
		}



		private void MenSearchImages_Click(object sender, EventArgs e)
		{
			if ( m_tFormSearch == null )
			{
				m_tFormSearch = new FrmSearch(this.Font, m_tLanguage, ref m_tOptions);
				m_tOptions.m_tSearchPos.SetToForm(m_tFormSearch);
				StoreRecentFolders();
				m_tFormSearch.InitDialog(m_tOptions.m_saRecentFolders, m_tOptions.m_sInputFileTypes);
				m_tFormSearch.LoadFileDelegate = new FrmSearch.CreateMDIChild(CreateMDIChild);
				m_tFormSearch.CloseFormDelegate = new FrmSearch.FormSearchClosed(FormSearchClosed);
				m_tFormSearch.Show(this);
			}
			else
			{
				m_tFormSearch.BringToFront();
			}
		}
		public void FormSearchClosed()
		{
			m_tFormSearch = null;
		}






		private void MenEditExternal_Click(object sender, EventArgs e)
		{
			if ( GetActiveChild() && m_tActiveChild.m_sFileName != "" )
			{
				m_tOptions.OpenWithExternalEditor(m_tActiveChild.m_sFileName);
			}
		}
		private void MenZoomOrigin_Click(object sender, EventArgs e)
		{
			MenZoomFitWindow.Checked = false;
			m_tOptions.m_bZoomToWindow = MenZoomFitWindow.Checked;

			if ( GetActiveChild() )
			{
				m_tActiveChild.PerformAction(FrmChild.ActionType.ZoomOrigin, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f);
				UpdateStatusText();
			}
		}
		private void MenZoomFitWindow_Click(object sender, EventArgs e)
		{
			MenZoomFitWindow.Checked = !MenZoomFitWindow.Checked;
			m_tOptions.m_bZoomToWindow = MenZoomFitWindow.Checked;

			if ( !MenZoomFitWindow.Checked )
			{
				MenZoomOrigin_Click(sender, e);
			}
			else
			{
				if ( GetActiveChild() )
				{
					m_tActiveChild.PerformAction(FrmChild.ActionType.ZoomFit, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f);
					UpdateStatusText();
				}
			}
		}
		private void MenZoomCenterImage_Click(object sender, EventArgs e)
		{
			MenZoomCenterImage.Checked = !MenZoomCenterImage.Checked;
			m_tOptions.m_bZoomCenter = MenZoomCenterImage.Checked;

			if ( !MenZoomFitWindow.Checked )
			{
				MenZoomOrigin_Click(sender, e);
			}

			if ( GetActiveChild() )
			{
				if ( m_tOptions.m_bZoomCenter )
				{
					m_tActiveChild.PerformAction(FrmChild.ActionType.Position, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f);
				}
				else
				{
					m_tActiveChild.PerformAction(FrmChild.ActionType.Position, 1.0f, 0.0f, 0.0f, 0.0f, 0.0f);
				}
				UpdateStatusText();
			}
		}
		private void MenZoomIn_Click(object sender, EventArgs e)
		{
			if ( GetActiveChild() )
			{
				m_tActiveChild.PerformAction(FrmChild.ActionType.ZoomIn, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f);
				UpdateStatusText();
			}
		}
		private void MenZoomOut_Click(object sender, EventArgs e)
		{
			if ( GetActiveChild() )
			{
				m_tActiveChild.PerformAction(FrmChild.ActionType.ZoomOut, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f);
				UpdateStatusText();
			}
		}
		private void MenPreviousImage_Click(object sender, EventArgs e)
		{
			int newIndex = m_tOptions.GetSelectedListViewIndex(ref LisImages);
			if ( newIndex == -1 )
			{
				newIndex = 0;
			}
			if ( newIndex > 0 )
			{
				newIndex--;
			}
			else
			{
				newIndex = LisImages.Items.Count - 1;
			}
			if ( m_tOptions.SetSelectedListViewItem(ref LisImages, newIndex) )
			{
				LisImages_DoubleClick(sender, e);
			}
		}
		private void MenNextImage_Click(object sender, EventArgs e)
		{
			int newIndex = m_tOptions.GetSelectedListViewIndex(ref LisImages);
			if ( newIndex == -1 )
			{
				newIndex = 0;
			}
			if ( newIndex < LisImages.Items.Count - 1 )
			{
				newIndex++;
			}
			else
			{
				newIndex = 0;
			}
			if ( m_tOptions.SetSelectedListViewItem(ref LisImages, newIndex) )
			{
				LisImages_DoubleClick(sender, e);
			}
		}
		private void MenFullScreen_Click(object sender, EventArgs e)
		{
			if ( GetActiveChild() )
			{
				FrmFullScreen FullScreenDialog = new FrmFullScreen(this.Font, m_tLanguage, m_tOptions);

				List<string> sFiles = new List<string>();
				int iActiveIndex = -1;
				if ( File.Exists(m_tActiveChild.m_sFileName) )
				{
					iActiveIndex = m_tOptions.GetListViewIndexForFileName(ref LisImages, m_tActiveChild.m_sFileName);
				}
				if ( LisImages.Items.Count == 0 || iActiveIndex == -1 )
				{
					FullScreenDialog.SetSingleImage(m_tActiveChild.GetImage(), m_tActiveChild.m_sFileName);
				}
				else
				{
					for ( int i = 0; i < LisImages.Items.Count; i++ )
					{
						sFiles.Add(LisImages.Items[i].SubItems[ClassOptions.PICVIEW_COL_PATH].Text);
					}
					if ( !m_tActiveChild.m_bIsModified )
					{
						FullScreenDialog.SetMultipleImages(sFiles, iActiveIndex);
					}
					else
					{
						FullScreenDialog.SetMultipleImagesWithBase(sFiles, m_tActiveChild.GetImage(), iActiveIndex, iActiveIndex);
					}
				}
				if ( sender == MenSlideshow )
				{
					FullScreenDialog.StartSlideshow();
				}
				FullScreenDialog.ShowDialog(this);
			}
		}





		private void MenEditingMode_Click(object sender, EventArgs e)
		{
			MenEditingMode.Checked = !MenEditingMode.Checked;
			m_tOptions.m_bEditingMode = MenEditingMode.Checked;
			TlbEdit.Visible = MenEditingMode.Checked;
		}
		private void MenTabFolders_Click(object sender, EventArgs e)
		{
			MenTabFolders.Checked = !MenTabFolders.Checked;
			m_tOptions.m_bShowTabFolders = MenTabFolders.Checked;
			TabFolders.Visible = m_tOptions.m_bShowTabFolders;
		}
		private void MenViewFolder_Click(object sender, EventArgs e)
		{
			MenViewFolder.Checked = !MenViewFolder.Checked;
			m_tOptions.m_bFolderVisible = MenViewFolder.Checked;
			SptFolder.Visible = m_tOptions.m_bFolderVisible;
			PnlFolder.Visible = m_tOptions.m_bFolderVisible;
			BtnViewFolder.Checked = m_tOptions.m_bFolderVisible;
		}

		private void MenFolderPositionLeft_Click(object sender, EventArgs e)
		{
			DockStyle DockStyleNew = DockStyle.Left;
			if ( sender == MenFolderPositionRight ) { DockStyleNew = DockStyle.Right; }
			else if ( sender == MenFolderPositionTop ) { DockStyleNew = DockStyle.Top; }
			else if ( sender == MenFolderPositionBottom ) { DockStyleNew = DockStyle.Bottom; }

			DockFolderPanel(DockStyleNew, false);
		}
		private void DockFolderPanel(DockStyle tDockStyle, bool bSizePanel)
		{
			// The splitter keeps its thickness whatever side it is docked to.
			int iSplitterThickness = Math.Min(SptFolder.Width, SptFolder.Height);
			this.PnlFolder.Dock = tDockStyle;
			this.SptFolder.Dock = tDockStyle;

			if ( bSizePanel )
			{
				if ( tDockStyle == DockStyle.Top || tDockStyle == DockStyle.Bottom )
				{
					PnlFolder.Height = m_tOptions.m_iFolderHeight;
				}
				else
				{
					PnlFolder.Width = m_tOptions.m_iFolderWidth;
				}
			}
			if ( tDockStyle == DockStyle.Left || tDockStyle == DockStyle.Right )
			{
				SptFolder.Width = iSplitterThickness;
				if ( PnlFolder.Width > ClientSize.Width * 0.7 )
				{
					PnlFolder.Width = (int)( ClientSize.Width * 0.3 );
				}
			}
			if ( tDockStyle == DockStyle.Top || tDockStyle == DockStyle.Bottom )
			{
				SptFolder.Height = iSplitterThickness;
				if ( PnlFolder.Height > ClientSize.Height * 0.7 )
				{
					PnlFolder.Height = (int)( ClientSize.Height * 0.4 );
				}
			}

			m_tOptions.m_iFolderDock = (int)tDockStyle;
			m_tOptions.SizeListViewColumns(ref LisImages);
		}






		private void MenSynchronizeFolder_Click(object sender, EventArgs e)
		{
			if ( GetActiveChild() && m_tActiveChild.m_sFileName != "" && File.Exists(m_tActiveChild.m_sFileName) )
			{
				string sFolder = Path.GetDirectoryName(m_tActiveChild.m_sFileName);
				CbbFolder.Text = sFolder;
				StartScanning();
			}
		}
		private void MenRefreshFolder_Click(object sender, EventArgs e)
		{
			if ( CbbFolder.Text != "" && Directory.Exists(CbbFolder.Text) )
			{
				StartScanning();
			}
		}






		private void MenDrawingOptions_Click(object sender, EventArgs e)
		{
			FrmDrawingOptions DrawingOptions = new FrmDrawingOptions(this.Font, m_tLanguage, m_tOptions);

			if ( GetActiveChild() )
			{
				DrawingOptions.InitDrawingOptionsFromChild(m_tActiveChild);
			}
			else
			{
				DrawingOptions.InitDrawingOptions();
			}
			if ( sender == BtnEditLine ) { DrawingOptions.SelectTabPage(1); }
			if ( sender == BtnEditFloodFill ) { DrawingOptions.SelectTabPage(2); }

			if ( DrawingOptions.ShowDialog() == DialogResult.OK )
			{
				DrawingOptions.StoreDrawingOptions();
				if ( m_tActiveChild != null )
				{
					if ( !m_tOptions.m_bDrawingOptionsToAllWindows )
					{
						m_tActiveChild.PerformAction(FrmChild.ActionType.ApplyDrawingOptions, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f);
					}
					else
					{
						DoActionOnAllMDIChildren(FrmChild.ActionType.ApplyDrawingOptions, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f);
					}
					UpdateMDIChildSettings(m_tActiveChild);
				}
				else
				{
					BtnForegroundColor.BackColor = m_tOptions.GetForegroundColor();
					BtnBackgroundColor.BackColor = m_tOptions.GetBackgroundColor();
				}
			}
		}
		private void MenOptions_Click(object sender, EventArgs e)
		{
			FrmOptions OptionsDialog = new FrmOptions(this.Font, m_tLanguage, ref m_tOptions);
			OptionsDialog.InitOptions();
			if ( OptionsDialog.ShowDialog() == DialogResult.OK )
			{
				OptionsDialog.StoreOptions();
				ApplyDialogOptions(false);

				this.Font = OptionsDialog.Font;
				for ( int i = 0; i < this.MdiChildren.Length; i++ )
				{
					((FrmChild)this.MdiChildren[i]).PerformAction(FrmChild.ActionType.UpdateSettings, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f);
				}
				m_tOptions.UpdateAllToolIniFiles(false, true);
			}
		}
		private void MenLanguage_Click(object sender, EventArgs e)
		{
			FrmLanguage LanguageDialog = new FrmLanguage(this.Font, ref m_tOptions);
			if ( LanguageDialog.ShowDialog() == DialogResult.OK )
			{
				m_tOptions.m_sLanguageFile = LanguageDialog.m_sCurrentLanguageFile;
				SetLanguage(m_tOptions.m_sLanguageFile);
				for ( int i = 0; i < this.MdiChildren.Length; i++ )
				{
					((FrmChild)this.MdiChildren[i]).PerformAction(FrmChild.ActionType.UpdateSettings, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f);
				}
				m_tOptions.UpdateAllToolIniFiles(true, false);
			}
		}
		#endregion
	}
}
