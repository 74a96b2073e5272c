/*
 * Lets the user pick a folder, file types and optional size and date ranges, then scans with a
 * ClassDirectory object and lists the matching files. BtnSearch_Click configures m_tDirectory,
 * clears the list, starts the scan and starts TimScan. Each tick, UpdateLisImages copies entries
 * from m_tDirectory.m_tlFiles into LisImages, and AddFileToList applies the size and date filters
 * to each one. Entries that are rejected are removed from m_tlFiles, so the list view's item count
 * stays the index of the next unprocessed entry. The list then feeds the preview, the open
 * delegate, the clipboard and export, and closing the form stops any scan before CloseFormDelegate
 * is called.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace PicViewer
{
    public partial class FrmSearch : Form
    {

        /// <summary>
        /// Set by the owner to open a file in a child window; LisImages_DoubleClick passes true and
        /// false for the two flags, and nothing is opened while it is null.
        /// </summary>
        public delegate FrmChild CreateMDIChild(string sFileName, bool bAddRecent, bool bIgnoreMultipleWindows);
        public CreateMDIChild LoadFileDelegate;
        
        /// <summary>
        /// Called last in FrmSearch_FormClosing, after the scan is stopped and the window position
        /// is stored; skipped when null.
        /// </summary>
        public delegate void FormSearchClosed();
        public FormSearchClosed CloseFormDelegate;

        /// <summary>
        /// True while AddRecentFolder edits CbbFolder, so the SelectedIndexChanged events that
        /// those edits raise do not call AddRecentFolder again.
        /// </summary>
        private bool m_bRecentFolderUpdate;
        /// <summary>
        /// Remembers that the last Resize was a maximize, so the next restore resizes the columns
        /// once; maximize and restore are handled here in Resize rather than through ResizeEnd.
        /// </summary>
        private bool m_bWasMaximized;
        /// <summary>
        /// True while LisImages_KeyUp changes the selection in bulk, so
        /// LisImages_SelectedIndexChanged does not load a preview for each changed item.
        /// </summary>
        private bool m_bListViewUpdate;
        
        private ClassInit m_tLanguage;
        private ClassOptions m_tOptions;
        /// <summary>
        /// Scan engine; UpdateLisImages reads its m_tlFiles by index and removes rejected entries
        /// from it.
        /// </summary>
        private ClassDirectory m_tDirectory;

        /// <summary>
        /// Localized text set in SetLanguage and used as the prefix of the export error message.
        /// </summary>
        private String m_sMFailedToSave;

        public FrmSearch(Font tFont, ClassInit tLanguage, ref ClassOptions tOptions)
        {
            InitializeComponent();

            this.m_bListViewUpdate = false;
            this.m_bRecentFolderUpdate = false;
            this.m_bWasMaximized = false;
            this.LoadFileDelegate = null;
            this.CloseFormDelegate = null;
            
            this.Font = tFont;
            this.PnlBackground.Font = tFont;
            this.PopFiles.Font = tFont;
            this.m_tLanguage = tLanguage;
            this.m_tOptions = tOptions;
            // Runs after InitializeComponent, so the colors from the options replace the designer
            // colors.
            this.m_tOptions.m_tFormColors.AssignColorsToForm(this);

            this.m_tDirectory = new ClassDirectory(this.m_tOptions.m_sCharsetInternal);

            // The first file type entry is the full option string, followed by one entry for each
            // extension parsed from it; three parsed extensions give four entries.
            String[] saExtensions = this.m_tDirectory.StringToExtensions(this.m_tOptions.m_sInputFileTypes);
            this.CbbFileTypes.Items.Add(this.m_tOptions.m_sInputFileTypes);
            for (int i = 0; i < saExtensions.Length; i++)
            {
                this.CbbFileTypes.Items.Add(saExtensions[i]);
            }

            // Default date range: "from" is seven days before now and "until" is today, each
            // written as zero-padded day, month and four-digit year text.
            this.EdtCheckDateDayFrom.Text = DateTime.Now.AddDays(-7).ToString("dd");
            this.EdtCheckDateMonthFrom.Text = DateTime.Now.AddDays(-7).ToString("MM");
            this.EdtCheckDateYearFrom.Text = DateTime.Now.AddDays(-7).ToString("yyyy");
            this.EdtCheckDateDayUntil.Text = DateTime.Now.ToString("dd");
            this.EdtCheckDateMonthUntil.Text = DateTime.Now.ToString("MM");
            this.EdtCheckDateYearUntil.Text = DateTime.Now.ToString("yyyy");

            // Runs last, so the localized texts replace the designer texts.
            this.SetLanguage();
        }

        /// <summary>
        /// Folders are appended with bOnTop false, which keeps their order and leaves
        /// CbbFolder.Text unchanged; clearing the selection before setting the text lets an
        /// extension string that is not in the item list still be shown.
        /// </summary>
        public void InitDialog(String[] saFolders, String sExtensions)
        {
            for (int i = 0; i < saFolders.Length; i++)
            {
                this.AddRecentFolder(saFolders[i], false);
            }
            this.CbbFileTypes.SelectedIndex = -1;
            this.CbbFileTypes.Text = sExtensions;

            this.SizeListViewColumns();
        }

        private void FrmSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops any running scan before the form position is read and the owner is told the
            // form closed.
            this.BtnStop_Click(sender, e);
            this.m_tOptions.m_tSearchPos.GetFromForm(this, false);
            if (this.CloseFormDelegate != null)
            {
                this.CloseFormDelegate();
            }
        }

        private void FrmSearch_ResizeEnd(object sender, EventArgs e)
        {
            this.SizeListViewColumns();
        }

        private void FrmSearch_Resize(object sender, EventArgs e)
        {
            // Resizes the columns on a maximize and on the first non-minimized resize after one; a
            // minimize does not count as a restore.
            if (WindowState == FormWindowState.Maximized)
            {
                m_bWasMaximized = true;
                this.SizeListViewColumns();
            }
            else if (WindowState != FormWindowState.Minimized && this.m_bWasMaximized)
            {
                m_bWasMaximized = false;
                this.SizeListViewColumns();
            }
        }

        #region Controls

        private void CbbFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores changes made by AddRecentFolder itself; a folder the user picks is moved to
            // the top of the list.
            if (m_bRecentFolderUpdate) return;
            this.AddRecentFolder(CbbFolder.Text, true);
        }

        private void BtnFolderSelect_Click(object sender, EventArgs e)
        {
            // Preselects the dialog with the current folder only when that folder exists.
            if (CbbFolder.Text != "" && Directory.Exists(CbbFolder.Text))
            {
                FldFolder.SelectedPath = CbbFolder.Text;
            }
            if (FldFolder.ShowDialog() == DialogResult.OK)
            {
                this.AddRecentFolder(FldFolder.SelectedPath, true);
            }
        }

        private void ImgPreview_DoubleClick(object sender, EventArgs e)
        {
            // Does nothing unless the internal preview is enabled in the options.
            if (!m_tOptions.m_bUseInternalPreview) return;

            // The preview window gets every listed path, not only the selection, and starts at the
            // selected row or at row 0 when nothing is selected.
            List<ClassDirectoryEntry> tlFiles = new List<ClassDirectoryEntry>();
            for (int i = 0; i < LisImages.Items.Count; i++)
            {
                tlFiles.Add(new ClassDirectoryEntry(LisImages.Items[i].SubItems[ClassOptions.PICVIEW_COL_PATH].Text));
            }
            if (tlFiles.Count > 0)
            {
                int iActIndex = this.m_tOptions.GetSelectedListViewIndex(ref LisImages);
                if (iActIndex == -1)
                {
                    iActIndex = 0;
                }

                FrmPreview tFrmPreview = new FrmPreview(this.Font, m_tLanguage, m_tOptions, tlFiles, iActIndex);
                // The window position is restored before the modal dialog opens and saved after it
                // closes.
                this.m_tOptions.m_tPreviewPos.SetToForm(tFrmPreview);
                tFrmPreview.ShowDialog(this);
                this.m_tOptions.m_tPreviewPos.GetFromForm(tFrmPreview, false);
            }
        }

        #endregion

        #region Buttons

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // The extension list is rebuilt from whatever text is in CbbFileTypes, so text typed
            // by the user counts as well as a picked item.
            m_tDirectory.m_slAllowedExtensions = new List<String>(m_tDirectory.StringToExtensions(CbbFileTypes.Text));
            m_tDirectory.m_bSearchSubFolders = ChkSubfolders.Checked;

            // The list is cleared and any earlier scan is stopped before a new one starts. The UI
            // switches to its scanning state only if StartScanning returns true; otherwise the
            // controls stay enabled and the list stays empty.
            this.ClearFileList();
            if (m_tDirectory.IsScanning())
            {
                m_tDirectory.StopScanning(); 
            }
            if (m_tDirectory.StartScanning(CbbFolder.Text))
            {
                this.EnableButtons(false);
                this.TimScan.Enabled = true;
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnStop_Click(object sender, EventArgs e)
        {
            // Also called from FrmSearch_FormClosing. TimScan stays enabled here, and its next
            // tick sees that the scan has stopped, adds any files still pending and disables
            // itself.
            if (m_tDirectory.IsScanning())
            {
                m_tDirectory.StopScanning();
            }
            this.EnableButtons(true);
            // Shows the item count in brackets, for example "[42]".
            LblScan.Text = "[" + LisImages.Items.Count.ToString() + "]";
        }

        #endregion

        #region ContextMenus

        private void LisImages_KeyUp(object sender, KeyEventArgs e)
        {
            m_bListViewUpdate = true;
            if (e.Control && !e.Shift && !e.Alt && e.KeyCode == Keys.A)
            {
                for (int i = 0; i < LisImages.Items.Count; i++)
                {
                    LisImages.Items[i].Selected = true;
                }
            }
            else if (e.Control && e.Shift && !e.Alt && e.KeyCode == Keys.I)
            {
                for (int i = 0; i < LisImages.Items.Count; i++)
                {
                    LisImages.Items[i].Selected = !LisImages.Items[i].Selected;
                }
            }
            else if (!e.Control && !e.Shift && !e.Alt && e.KeyCode == Keys.Delete)
            {
                this.m_tOptions.RemoveSelectedListViewItems(ref LisImages);
            }
            m_bListViewUpdate = false;
        }
        
        private void LisImages_DoubleClick(object sender, EventArgs e)
        {
            // Also wired to the Open context menu item. It uses the first selected row's hidden
            // Path column and opens the file only if it still exists.
            if (this.LoadFileDelegate != null && LisImages.SelectedItems != null && LisImages.SelectedItems.Count > 0)
            {
                String dsCurFilename = LisImages.SelectedItems[0].SubItems[ClassOptions.PICVIEW_COL_PATH].Text;
                if (dsCurFilename != "" && File.Exists(dsCurFilename))
                {
                    this.LoadFileDelegate(dsCurFilename, true, false);
                }
            }
        }

        private void LisImages_SelectedIndexChanged(object sender, EventArgs e)
        {
            String dsCurFilename = "";
            int iSelIndex = -1;

            //reset current preview image
            this.ImgPreview.Image = null;

            if (!ChkPreview.Checked || m_bListViewUpdate) return;

            iSelIndex = m_tOptions.GetSelectedListViewIndex(ref LisImages);
            if (iSelIndex == -1) return;
            dsCurFilename = LisImages.Items[iSelIndex].SubItems[ClassOptions.PICVIEW_COL_PATH].Text;
            this.GetPreview(dsCurFilename);
        }

        private void LisImages_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Sorting is delegated to the sorter that the options attach to the list; with no
            // sorter, clicking a column does nothing.
            ClassItemCompare tSorter = m_tOptions.GetListViewSorter(LisImages);
            if (tSorter != null)
            {
                tSorter.Column.IncludeImageIndex = true;
                tSorter.SortListViewByColumnIndex(LisImages, e.Column);
            }
        }

        private void PopOpenExternal_Click(object sender, EventArgs e)
        {
            if (LisImages.SelectedItems != null && LisImages.SelectedItems.Count > 0)
            {
                // Only the first selected row is opened externally.
                String dsCurFilename = LisImages.SelectedItems[0].SubItems[ClassOptions.PICVIEW_COL_PATH].Text;
                m_tOptions.OpenWithExternalEditor(dsCurFilename);
            }
        }

        private void PopCopy_Click(object sender, EventArgs e)
        {
            // Copies every listed path, not only the selected ones, each followed by
            // PICVIEW_LINEFEED; the clipboard is left unchanged when the list is empty.
            StringBuilder tsbCopy = new StringBuilder("");
            for (int i = 0; i < LisImages.Items.Count; i++)
            {
                tsbCopy.Append(LisImages.Items[i].SubItems[ClassOptions.PICVIEW_COL_PATH].Text + ClassOptions.PICVIEW_LINEFEED);
            }
            if (tsbCopy.Length > 0)
            {
                System.Windows.Forms.Clipboard.SetText(tsbCopy.ToString());
            }
        }

        private void PopExport_Click(object sender, EventArgs e)
        {
            FrmMessageBox tErrorBox = new FrmMessageBox(this.Font, this.m_tLanguage, this.m_tOptions, this, true);
            
            // Export is skipped for an empty list. The save dialog offers CSV and PVFL, and
            // SavePicViewFileList writes the chosen file.
            if (LisImages.Items.Count <= 0) return;

            if (SvdSave.ShowDialog() == DialogResult.OK)
            {
                if (!this.m_tOptions.SavePicViewFileList(SvdSave.FileName, ref LisImages))
                {
                    tErrorBox.DoMessageBox(m_sMFailedToSave + ": " + SvdSave.FileName, FrmMessageBox.MessageBoxType.MBT_ERROR);
                }
            }
        }

        #endregion

        #region Choices

        private void ChkCheckSize_Click(object sender, EventArgs e)
        {
            // By the time Click is raised the CheckBox has already toggled Checked. Only
            // visibility changes here; AddFileToList reads ChkCheckSize.Checked directly, so the
            // hidden fields keep their values.
            CbbCheckSizeFrom.Visible = ChkCheckSize.Checked;
            LblCheckSizeUpTo.Visible = ChkCheckSize.Checked;
            CbbCheckSizeUntil.Visible = ChkCheckSize.Checked;
        }

        private void ChkCheckDate_Click(object sender, EventArgs e)
        {
            // Visibility only; the date filter in AddFileToList depends on ChkCheckDate.Checked,
            // not on these fields being visible.
            EdtCheckDateYearFrom.Visible = ChkCheckDate.Checked;
            EdtCheckDateMonthFrom.Visible = ChkCheckDate.Checked;
            EdtCheckDateDayFrom.Visible = ChkCheckDate.Checked;
            LblCheckDateUpTo.Visible = ChkCheckDate.Checked;
            EdtCheckDateYearUntil.Visible = ChkCheckDate.Checked;
            EdtCheckDateMonthUntil.Visible = ChkCheckDate.Checked;
            EdtCheckDateDayUntil.Visible = ChkCheckDate.Checked;
        }

        #endregion

        private void TimScan_Tick(object sender, EventArgs e)
        {
            // When the scan has ended, the controls are re-enabled and the timer stops.
            // UpdateLisImages still runs afterwards to add files found just before the end, and if
            // it finds new files it replaces the "[n]" label with "[n] folder".
            if (!m_tDirectory.IsScanning())
            {
                EnableButtons(true);
                TimScan.Enabled = false;
                LblScan.Text = "[" + LisImages.Items.Count.ToString() + "]";
            }
            this.UpdateLisImages();
        }

        private void EnableButtons(bool bEnable)
        {
            // Hiding BtnSearch reveals BtnStop, which sits at the same place below it in the
            // z-order, while the disabled panel blocks option changes during a scan.
            this.PnlBackground.Enabled = bEnable;
            this.BtnSearch.Visible = bEnable;             
        }

        private void UpdateLisImages()
        {
            // The item count is the index of the next unprocessed m_tlFiles entry. With 10 items
            // and 14 files, entries 10 to 13 are tried; if entry 11 is rejected, it is removed and
            // i steps back so the entry that moved into slot 11 is tried next, and the loop bound
            // shrinks with the list.
            if (LisImages.Items.Count == m_tDirectory.m_tlFiles.Count) return;
            this.LisImages.BeginUpdate();
            for (int i = LisImages.Items.Count; i < m_tDirectory.m_tlFiles.Count; i++)
            {
                if (!this.AddFileToList(m_tDirectory.m_tlFiles[i].FilePath, false))
                {
                    m_tDirectory.m_tlFiles.RemoveAt(i);
                    i--;
                }
            }
            // Scrolls to the newest row only when the options ask for it; BeginUpdate and
            // EndUpdate batch the redraw of the new rows.
            if (this.m_tOptions.m_bScrollToLast && LisImages.Items.Count > 0)
            {
                LisImages.Items[LisImages.Items.Count - 1].EnsureVisible();
            }
            this.LisImages.EndUpdate();
            LblScan.Text = "[" + LisImages.Items.Count.ToString() + "] " + m_tDirectory.m_sCurrentFolder;
        }

        private void ClearFileList()
        {
            // Turns sorting off before clearing, so new items are appended in scan order instead
            // of being placed by a sorter from an earlier column click.
            LisImages.Sorting = System.Windows.Forms.SortOrder.None;
            LisImages.ListViewItemSorter = null;
            LisImages.Items.Clear();
        }

        private Boolean AddFileToList(String sFileName, Boolean bCheckExistance)
        {
            // The duplicate check compares full paths and is only done on request; UpdateLisImages
            // skips it.
            if (bCheckExistance)
            {
                for (int i = 0; i < LisImages.Items.Count; i++)
                {
                    if (LisImages.Items[i].SubItems[ClassOptions.PICVIEW_COL_PATH].Text == sFileName)
                    {
                        return false;
                    }
                }
            }
            try
            {
                if (File.Exists(sFileName) || Directory.Exists(sFileName))
                {
                    long lFileSize = m_tDirectory.GetFileSize(sFileName);
                    // A size bound that fails to parse, or that is 0, is ignored, and both bounds
                    // are inclusive. With 100000 and 500000, a 50000-byte file is rejected and a
                    // 300000-byte file is kept.
                    if (ChkCheckSize.Checked)
                    {
                        // check file size
                        Int64.TryParse(CbbCheckSizeFrom.Text, out long lSizeFrom);
                        Int64.TryParse(CbbCheckSizeUntil.Text, out long lSizeUntil);
                        if ((lSizeFrom != 0 && lFileSize < lSizeFrom) || (lSizeUntil != 0 && lFileSize > lSizeUntil))
                        {
                            return false;
                        }
                    }
                    // Dates are compared as strings formatted with PICVIEW_DATETIME_FORMAT, so the
                    // result matches time order only if that format puts the larger units first.
                    String sTmpDate = new FileInfo(sFileName).LastWriteTime.ToString(ClassOptions.PICVIEW_DATETIME_FORMAT);
                    String sTmpDateFrom = "";
                    String sTmpDateUntil = "";
                    if (ChkCheckDate.Checked)
                    {
                        // convert strings to integer values
                        Int32.TryParse(EdtCheckDateYearFrom.Text, out int iTmpYear);
                        Int32.TryParse(EdtCheckDateMonthFrom.Text, out int iTmpMonth);
                        Int32.TryParse(EdtCheckDateDayFrom.Text, out int iTmpDay);
                        // Text that fails to parse gives 0, and an impossible date such as day 31
                        // of month 2 makes the DateTime constructor throw; either way the bound
                        // becomes "" and is not checked.
                        try
                        {
                            sTmpDateFrom = new DateTime(iTmpYear, iTmpMonth, iTmpDay).ToString(ClassOptions.PICVIEW_DATETIME_FORMAT);
                        }
                        catch (Exception)
                        {
                            sTmpDateFrom = "";
                        }
                        Int32.TryParse(EdtCheckDateYearUntil.Text, out iTmpYear);
                        Int32.TryParse(EdtCheckDateMonthUntil.Text, out iTmpMonth);
                        Int32.TryParse(EdtCheckDateDayUntil.Text, out iTmpDay);
                        try
                        {
                            // The upper bound is set to 23:59:59 so the whole final day is
                            // included.
                            sTmpDateUntil = new DateTime(iTmpYear, iTmpMonth, iTmpDay, 23, 59, 59).ToString(ClassOptions.PICVIEW_DATETIME_FORMAT);
                        }
                        catch (Exception)
                        {
                            sTmpDateUntil = "";
                        }
                        if ( sTmpDateFrom != "" && sTmpDate.CompareTo(sTmpDateFrom) < 0)
                        {
                            return false;
                        }
                        if (sTmpDateUntil != "" && sTmpDate.CompareTo(sTmpDateUntil) > 0)
                        {
                            return false;
                        }
                    }
                    // Subitems are added in the order Name, Type, Size, Date, Path, which the
                    // PICVIEW_COL_* indexes used elsewhere depend on. The full path goes into the
                    // zero-width Path column, and the tooltip lists name, extension, size, date
                    // and folder on separate lines.
                    ListViewItem tNewItem = LisImages.Items.Add(Path.GetFileName(sFileName));
                    String sItemTooltip = Path.GetFileName(sFileName);
                    tNewItem.SubItems.Add(Path.GetExtension(sFileName));
                    sItemTooltip += ClassOptions.PICVIEW_LINEFEED + Path.GetExtension(sFileName);
                    tNewItem.SubItems.Add(lFileSize.ToString());
                    sItemTooltip += ClassOptions.PICVIEW_LINEFEED + lFileSize.ToString();
                    tNewItem.SubItems.Add(sTmpDate);
                    sItemTooltip += ClassOptions.PICVIEW_LINEFEED + sTmpDate;
                    tNewItem.SubItems.Add(sFileName);
                    sItemTooltip += ClassOptions.PICVIEW_LINEFEED + Path.GetDirectoryName(sFileName);
                    tNewItem.ImageIndex = 0;
                    tNewItem.ToolTipText = sItemTooltip;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        private void AddRecentFolder(String sFolder, Boolean bOnTop)
        {
            // Empty or null folders are ignored, and the flag stops CbbFolder_SelectedIndexChanged
            // from re-entering while the items change.
            if (sFolder == null || sFolder == "") return;

            this.m_bRecentFolderUpdate = true;

            // remove if already there
            for (int i = 0; i < this.CbbFolder.Items.Count; i++)
            {
                if (this.CbbFolder.Items[i].ToString() == sFolder)
                {
                    this.CbbFolder.Items.RemoveAt(i);
                    break;
                }
            }
            // bOnTop inserts the folder first and makes it the current text; otherwise it is
            // appended. If the list then exceeds PICVIEW_MAX_RECENT entries, the last entry is
            // dropped.
            if (bOnTop)
                CbbFolder.Items.Insert(0, sFolder);
            else
                CbbFolder.Items.Add(sFolder);
            // cut off if there are too much
            if (CbbFolder.Items.Count > ClassOptions.PICVIEW_MAX_RECENT)
                CbbFolder.Items.RemoveAt(CbbFolder.Items.Count - 1);

            // add path on top
            if (bOnTop)
                CbbFolder.Text = sFolder;

            this.m_bRecentFolderUpdate = false;
        }

        private void SizeListViewColumns()
        {
            // Guards against calls made before the constructor assigns the options.
            if (this.m_tOptions != null)
            {
                this.LisImages.BeginUpdate();
                // The shares 45, 8, 15 and 32 percent add up to the width minus a DPI-scaled 20.
                // If CalcDPIValue(20) returned 20, a 634-wide list would give 614 and widths of
                // 276, 49, 92 and 196, with Path kept at 0 so it stays hidden.
                int iClientWidth = this.LisImages.Width - this.m_tOptions.CalcDPIValue(20);
                this.LisImages.Columns[ClassOptions.PICVIEW_COL_NAME].Width = (int)(iClientWidth * 0.45);
                this.LisImages.Columns[ClassOptions.PICVIEW_COL_TYPE].Width = (int)(iClientWidth * 0.08);
                this.LisImages.Columns[ClassOptions.PICVIEW_COL_SIZE].Width = (int)(iClientWidth * 0.15);
                this.LisImages.Columns[ClassOptions.PICVIEW_COL_DATE].Width = (int)(iClientWidth * 0.32);
                this.LisImages.Columns[ClassOptions.PICVIEW_COL_PATH].Width = 0;
                this.LisImages.EndUpdate();
            }
        }

        /// <summary>
        /// Returns false for an empty or missing name or an unreadable image, leaving the preview
        /// empty; otherwise it loads the file through ImageMagick or the plain loader as the
        /// options choose.
        /// </summary>
        public Boolean GetPreview(String sFileName)
        {
            // reset current preview image
            this.ImgPreview.Image = null;

            // check file name
            if (sFileName == "" || !File.Exists(sFileName)) return false;

            // get file info
            ClassPictureEditMagick tPicEdit = new ClassPictureEditMagick();
            // Rotation by image properties and the background color come from the options before
            // the image is loaded.
            tPicEdit.RotateByImagePropertyItems = this.m_tOptions.m_bImageRotateByProperties;
            tPicEdit.BackgroundColor = this.m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Edit);
            bool bIsPicture;

            if (this.m_tOptions.m_bUseImageMagick)
            {
                bIsPicture = tPicEdit.LoadFromFileMagick(sFileName);
            }
            else
            {
                bIsPicture = tPicEdit.LoadFromFile(sFileName);
            }

            if (bIsPicture)
            {
                // The thumbnail is sized to the picture box; the extra true argument is passed
                // only when m_bThumbnailLoadRAW is set.
                if (!this.m_tOptions.m_bThumbnailLoadRAW)
                {
                    tPicEdit.GetThumbnail(this.ImgPreview.Width, this.ImgPreview.Height);
                }
                else
                {
                    tPicEdit.GetThumbnail(this.ImgPreview.Width, this.ImgPreview.Height, true);
                }

                // get small view
                this.ImgPreview.Image = tPicEdit.GetBitmap();
                // The bitmap is taken from tPicEdit before it is disposed.
                this.ImgPreview.Invalidate();

                // free memory
                tPicEdit.Dispose();

                return true;
            }

            return false;
        }

        private void SetLanguage()
        {
            // Each text is looked up by key in the language file, with the English text as the
            // fallback.
            this.Text = this.m_tLanguage.EntryGetString("FrmSearch.Caption", "Search pictures");
            this.LblFolder.Text = this.m_tLanguage.EntryGetString("FrmSearch.LblFolder", "Folder");
            this.BtnFolderSelect.Text = this.m_tLanguage.EntryGetString("FrmSearch.BtnFolderSelect", "Select");
            this.LblFileTypes.Text = this.m_tLanguage.EntryGetString("FrmSearch.LblFileTypes", "File types");
            this.ChkCheckSize.Text = this.m_tLanguage.EntryGetString("FrmSearch.ChkCheckSize", "Check size");
            this.LblCheckSizeUpTo.Text = this.m_tLanguage.EntryGetString("FrmSearch.LblCheckSizeUpTo", "up to");
            this.ChkCheckDate.Text = this.m_tLanguage.EntryGetString("FrmSearch.ChkCheckDate", "Check date");
            this.LblCheckDateUpTo.Text = this.m_tLanguage.EntryGetString("FrmSearch.LblCheckDateUpTo", "up to");
            this.ChkSubfolders.Text = this.m_tLanguage.EntryGetString("FrmSearch.ChkSubfolders", "Subfolders");
            this.ChkPreview.Text = this.m_tLanguage.EntryGetString("FrmSearch.ChkPreview", "Preview");
            this.LisImages.Columns[0].Text = this.m_tLanguage.EntryGetString("FrmSearch.LisImages0", "Name");
            this.LisImages.Columns[1].Text = this.m_tLanguage.EntryGetString("FrmSearch.LisImages1", "Type");
            this.LisImages.Columns[2].Text = this.m_tLanguage.EntryGetString("FrmSearch.LisImages2", "Size");
            this.LisImages.Columns[3].Text = this.m_tLanguage.EntryGetString("FrmSearch.LisImages3", "Date");
            this.LisImages.Columns[4].Text = this.m_tLanguage.EntryGetString("FrmSearch.LisImages4", "Path");
            this.BtnCancel.Text = this.m_tLanguage.EntryGetString("FrmSearch.BtnCancel", "Cancel");
            this.BtnSearch.Text = this.m_tLanguage.EntryGetString("FrmSearch.BtnSearch", "Search");
            this.BtnStop.Text = this.m_tLanguage.EntryGetString("FrmSearch.BtnStop", "Stop");
            this.PopOpen.Text = this.m_tLanguage.EntryGetString("FrmSearch.PopOpen", "Open");
            this.PopOpenExternal.Text = this.m_tLanguage.EntryGetString("FrmSearch.PopOpenExternal", "Open external");
            this.PopCopy.Text = this.m_tLanguage.EntryGetString("FrmSearch.PopCopy", "Copy");
            this.PopExport.Text = this.m_tLanguage.EntryGetString("FrmSearch.PopExport", "Export");
            this.m_sMFailedToSave = this.m_tLanguage.EntryGetString("FrmSearch.m_sMFailedToSave", "Failed to save file");
        }
    }
}
