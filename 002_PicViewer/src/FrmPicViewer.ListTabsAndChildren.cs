/*
 * Connects the folder list, the tab strip and the MDI picture windows. A folder scan runs in
 * m_tDirectory while TimScan polls it and appends new entries to LisImages, so list row i matches
 * m_tlFiles[i]. When the scan ends the list is sorted, and TimThumbnails then loads one thumbnail
 * per tick. Each picture window is an FrmChild paired with a TabPage whose Tag points at it; tab
 * lookup, tab selection and tab dragging all rely on that link. CreateMDIChild is the shared path
 * for opening images, whether from the list, the mutex queue, LoadFiles or split pieces, and it
 * never opens the same file twice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace PicViewer
{
    public partial class FrmPicViewer : System.Windows.Forms.Form
    {
        /// <summary>
        /// A blank size column marks a folder row, because AddFileToList writes an empty size for
        /// folders. A file row opens in a window if the path still exists. A folder row becomes the
        /// new scan folder, but only when sender is LisImages itself.
        /// </summary>
        private void LisImages_DoubleClick(System.Object sender, EventArgs e)
        {
            string sPath = "";
            int iItem = m_tOptions.GetSelectedListViewIndex(ref LisImages);
            if (iItem>=0) {
                sPath = LisImages.Items[iItem].SubItems[ClassOptions.PICVIEW_COL_PATH].Text;
                if (LisImages.Items[iItem].SubItems[ClassOptions.PICVIEW_COL_SIZE].Text != "")
                {
                    if (File.Exists(sPath))
                    {
                        CreateMDIChild(sPath, true, false);
                    }
                }
                else
                {
                    //it's a folder
                    if (sender == LisImages)
                    {
                        CbbFolder.Text = sPath;
                        StartScanning();
                    }
                }
            }

        }

        private void LisImages_ColumnClick(System.Object sender, ColumnClickEventArgs e)
        {
            ClassItemCompare tCompare = LisImages.ListViewItemSorter as ClassItemCompare;
            // Header clicks are ignored while a scan is still filling the list.
            if (m_tDirectory.IsScanning())
            {
                return;
            }
            tCompare = m_tOptions.GetListViewSorter(LisImages);
            if (tCompare!=null) {
                // Clicking the current sort column toggles its order, and clicking another column
                // switches to that column ascending. Example: name ascending, click name, get name
                // descending; click date, get date ascending.
                if (tCompare.Column.ColumnIndex == e.Column)
                {
                    if (tCompare.Column.Order == SortOrder.Ascending)
                    {
                        tCompare.Column.Order = SortOrder.Descending;
                    }
                    else
                    {
                        tCompare.Column.Order = SortOrder.Ascending;
                    }
                }
                else
                {
                    tCompare.Column.ColumnIndex = e.Column;
                    tCompare.Column.Order = SortOrder.Ascending;
                }
                SortByColumn(tCompare.Column);
                if (m_tOptions.m_bFileSortOrderRemember)
                {
                    // ColumnToSortOrder packs column and order into one integer; EndOfScanning
                    // unpacks it with SortOrderToColumn after the next scan.
                    m_tOptions.m_iFileSortOrder = tCompare.ColumnToSortOrder(tCompare.Column);
                }
            }
        }

        /// <summary>
        /// In virtual list mode nothing is sorted here, although the caller has already updated the
        /// comparer's column and order.
        /// </summary>
        private void SortByColumn(ClassItemCompare.ClassItemColumn tColumn)
        {
            ClassItemCompare tCompare = m_tOptions.GetListViewSorter(LisImages);
            if (tCompare == null)
            {
                return ;
            }
            if (! m_tOptions.m_bVirtualListView)
            {
                tCompare.SortListViewByColumn(LisImages, tColumn);
            }
        }

        private void LisImages_KeyUp(System.Object sender, KeyEventArgs e)
        {
            if (e.Control && !e.Shift && !e.Alt && e.KeyCode == Keys.A)
            {
                //select all
                for (int i = 0; i < LisImages.Items.Count; i++)
                {
                    LisImages.Items[i].Selected = true;
                }
            }
            else if (e.Control && e.Shift && !e.Alt && e.KeyCode == Keys.I)
            {
                //invert the selected items
                for (int i = 0; i < LisImages.Items.Count; i++)
                {
                    LisImages.Items[i].Selected = !LisImages.Items[i].Selected;
                }
            }
            else if (!e.Control && !e.Shift && !e.Alt && e.KeyCode == Keys.Delete)
            {
                //File|Remove
                BtnFolderRemoveFile_Click(sender, e);
            }
        }

        private void PopTabCopyName_Click(object sender, EventArgs e)
        {
            if (GetActiveChild())
            {
                // Windows without a file name copy nothing.
                if (m_tActiveChild.m_sFileName != "")
                {
                    Clipboard.SetText(m_tActiveChild.m_sFileName);
                }
            }
        }

        /// <summary>
        /// On each tick the mutex is refreshed. When it reports that the window must be shown, the
        /// main window is raised and each queued file that still exists is opened and added to the
        /// recent list.
        /// </summary>
        private void TimMutex_Tick(object sender, EventArgs e)
        {
            if (m_tMutex.IsMutexEnabled())
            {
                //mutex
                m_tMutex.RefreshMutex(false);
                if (m_tMutex.GetWindowMustBeShown(true))
                {
                    ShowProgramWindow(true);
                    List<string> slFiles = m_tMutex.GetFilesToLoad(true);
                    for (int i = 0; i < slFiles.Count; i++)
                    {
                        if (File.Exists(slFiles[i]))
                        {
                            CreateMDIChild(slFiles[i], true, false);
                        }
                    }
                }
            }
        }

        private void TabFolders_SelectedIndexChanged(object sender, EventArgs e)
            {
            // m_bNoTabIndexUpdate suppresses this handler while a drop is moving tab contents.
            if ( m_bNoTabIndexUpdate ) { return ;}
            if (TabFolders.SelectedIndex < 0) { return; }
            if (TabFolders.TabPages.Count <= 0) { return; }
            
            //found a tab
            try {
                // The tab's Tag holds its window. Any failure, such as a Tag that is not an
                // FrmChild, is swallowed, and the selection change is then not passed on to the
                // windows.
                FrmChild tChild = (FrmChild)TabFolders.TabPages[TabFolders.SelectedIndex].Tag;
                ActivateMdiChild(tChild);
                tChild.BringToFront();
                UpdateMDIChildSettings(tChild);
            }
            catch (Exception) {
            }
        }

        private void TabFolders_MouseDown(object sender, MouseEventArgs e) {
            //when the mouse goes down, store the mouse position as well as the tab page that was dragged by the user.
            m_tTabDragStartPosition = new Point(e.X, e.Y);
            // The drag source is whichever tab is selected at mouse-down, not necessarily the one
            // under the cursor.
            m_tTabDragSource = TabFolders.SelectedTab;
            }

        private void TabFolders_MouseMove(object sender, MouseEventArgs e) {

            //the mouse button must be pressed for a tab to be dragged. So if it's not, return early.
            if (e.Button != MouseButtons.Left) { return ;}
            
            //verify if the position the mouse has moved to is far enough to start dragging.
            Rectangle tDragDropRectangle = new Rectangle(this.m_tTabDragStartPosition, System.Drawing.Size.Empty);
            // Rectangle.Inflate grows the empty rectangle by DragSize on each side. With a 4×4
            // drag size, for example, the mouse must leave an 8×8 box around the press point
            // before dragging starts.
            tDragDropRectangle.Inflate(System.Windows.Forms.SystemInformation.DragSize);
            
            //if a tab is being hovered over, begin dragging it and supply the group that being hovered over.
            TabPage tab = HoverTab();
            if (tab != null && !tDragDropRectangle.Contains(e.X, e.Y)) {
                // DoDragDrop returns only after the drop or cancel, so the start point is cleared
                // once the whole drag is over.
                TabFolders.DoDragDrop(tab, DragDropEffects.All);
            
                // Clear the drag start since we're all done here.
                m_tTabDragStartPosition = System.Drawing.Point.Empty;
                }
            }

        private void TabFolders_DragOver(object sender, DragEventArgs e) {
            //verify there is a group being hovered over.
            TabPage tab = HoverTab();
            // No tab under the cursor refuses the drop; m_tTabDragDest is then set to null at the
            // end.
            if (tab == null) {
                e.Effect = DragDropEffects.None;
                }
            else {
                //verify that we want to drop the tab onto the tabpage that is being hovered.
                if (e.Data.GetDataPresent(typeof(System.Windows.Forms.TabPage))) {
                    // Only TabPage data is offered a move effect. Other data leaves the effect
                    // unchanged, but the hovered tab is still recorded as destination.
                    e.Effect = DragDropEffects.Move;
                    TabPage dragTab = (TabPage)e.Data.GetData(typeof(System.Windows.Forms.TabPage));
                    //don't show any visual feedback if the tabs are the same or they're not valid
                    if (tab == dragTab) {
                        // Hovering a tab over itself still records it as destination; DragDrop
                        // then compares the destination with m_tTabDragSource.
                        m_tTabDragDest = tab;
                        return;
                        }
                    else {
                        TabFolders.GetTabRect(TabFolders.TabPages.IndexOf(tab)).Inflate(-3, -3);                        
                        }
                    }
                }

            //set the actual destination tab page.
            m_tTabDragDest = tab;
            }

        private void TabFolders_DragDrop(object sender, DragEventArgs e) {
            // Both ends must be known and different; otherwise the drop leaves tabs and fields
            // unchanged.
            if (m_tTabDragDest != null && m_tTabDragSource != null) {
                // The flag is raised around the move, so selecting the destination tab does not
                // run TabFolders_SelectedIndexChanged. After the move the destination tab holds
                // the dragged window.
                if (m_tTabDragDest != m_tTabDragSource) {
                    //ensure the blocking of the tabindex-update-event
                    this.m_bNoTabIndexUpdate = true;
                    //swap titles and bind-variables
                    SwapTabPages(m_tTabDragSource, m_tTabDragDest);
                    //now change the selected tab page to the dragdest-one
                    TabFolders.SelectedTab = m_tTabDragDest;
                    //allow the tab-index-update-events again
                    this.m_bNoTabIndexUpdate = false;
                    // Clearing both fields ends the drag; another drop is ignored until a new
                    // mouse-down sets a source.
                    m_tTabDragSource = null;
                    m_tTabDragDest = null;
                    }
                }
            }

        /// <summary>
        /// Hit-tests the screen cursor, converted to tab-control coordinates, against each tab
        /// header. Returns the first match, or null when the cursor is over no header.
        /// </summary>
        private TabPage HoverTab() {
            for (int i = 0; i <= TabFolders.TabCount - 1; i++) {
                if (TabFolders.GetTabRect(i).Contains(TabFolders.PointToClient(Cursor.Position))) {
                    return TabFolders.TabPages[i];
                    }
                }
            return null;
            }

        /// <summary>
        /// Moves only Text and Tag, never the TabPage objects: tPage1's contents go to tPage2's
        /// position, and the tabs in between shift one step toward tPage1's old slot. Example with
        /// X,A,B,C: moving A from 1 to 3 gives X,B,C,A, and moving A back from 3 to 1 restores
        /// X,A,B,C. Lookups by window go through Tag, so they follow the move.
        /// </summary>
        private void SwapTabPages(TabPage tPage1, TabPage tPage2) {
            int iPage1 = TabFolders.TabPages.IndexOf(tPage1);
            int iPage2 = TabFolders.TabPages.IndexOf(tPage2);
            string sTitle;
            object tTag;
            if (iPage1 < iPage2) {
                sTitle = tPage1.Text;
                tTag = tPage1.Tag;
                for (int i = iPage1; i < iPage2; i++) {
                    TabFolders.TabPages[i].Text = TabFolders.TabPages[i + 1].Text;
                    TabFolders.TabPages[i].Tag = TabFolders.TabPages[i + 1].Tag;
                    }
                tPage2.Text = sTitle;
                tPage2.Tag = tTag;
                }
            else {
                sTitle = tPage1.Text;
                tTag = tPage1.Tag;
                for (int i = iPage1; i > iPage2; i--) {
                    TabFolders.TabPages[i].Text = TabFolders.TabPages[i - 1].Text;
                    TabFolders.TabPages[i].Tag = TabFolders.TabPages[i - 1].Tag;
                    }
                tPage2.Text = sTitle;
                tPage2.Tag = tTag;
                }
            }

        /// <summary>
        /// Returns false only for a null or empty list, otherwise true, even when nothing opened.
        /// Missing files are skipped. The first name that IsPicViewFileList accepts is loaded as a
        /// list and ends the loop, so any later names are not processed. Each image with an allowed
        /// extension opens in its own new window.
        /// </summary>
        private bool LoadFiles(List<string> slFileNames)
        {
            string sFile;
            string sFolder = "";

            if ( slFileNames == null || slFileNames.Count <= 0 ) { return false ;}
            for (int i = 0; i < slFileNames.Count; i++)
            {
                sFile = slFileNames[i];
                if (File.Exists(sFile))
                {
                    if (m_tOptions.IsPicViewFileList(sFile))
                    {
                        LoadFileList(sFile);
                        break;
                    }
                    if (m_tOptions.IsAllowedExtension(sFile, m_tOptions.m_sInputFileTypes))
                    {
                        if (CreateMDIChild(sFile, true, true)!=null)
                        {
                            // Only windows actually created count: CreateMDIChild returns null for
                            // a file that is already open, so such a file does not change the
                            // folder.
                            sFolder = Path.GetDirectoryName(sFile);
                            UpdateStatusText();
                        }
                    }
                }
                
            }
            // sFolder now holds the folder of the last image opened. If it differs from the combo
            // text and folder sync is on, the list is rescanned there.
            if (sFolder !="")
            {
                if (CbbFolder.Text != sFolder)
                {
                    if ( m_tOptions.m_bSyncToFolder )
                    {
                        CbbFolder.Text = sFolder;
                        StartScanning();
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the window showing the file, or null when loading fails, saving is aborted, the
        /// file is already open elsewhere (that window is shown instead) or an exception occurs. A
        /// new window is made when bIgnoreMultipleWindows is set, multiple windows are allowed, or
        /// no child is active. Otherwise the active child is reused once its SaveChanges action
        /// returns true. An empty or missing file name skips loading, and the window is returned as
        /// it is.
        /// </summary>
        private FrmChild CreateMDIChild(string sFileName, bool bAddRecent, bool bIgnoreMultipleWindows)
        {
            FrmChild tChild = null;
            FrmChild tPreview;
            bool bNew = false;
            try
            {
                if (bIgnoreMultipleWindows || m_tOptions.m_bAllowMultipleWindows || ActiveMdiChild == null)
                {
                    tChild = new FrmChild(this.Font, m_tLanguage, ref m_tOptions, this);
                    tChild.MdiParent = this;
                    bNew = true;
                }
                else
                {
                    //use the current window!
                    tChild = (FrmChild)ActiveMdiChild;
                    // A false result from SaveChanges aborts the call and leaves the reused window
                    // untouched.
                    if (! tChild.PerformAction(FrmChild.ActionType.SaveChanges, 0, 0, 0, 0, 0))
                    {
                        //action aborted!
                        return null;
                    }
                }
                if (sFileName != ""  && File.Exists(sFileName))
                {
                    //if a Child with that name has already been loaded,
                    //show this window and close the new window!
                    tPreview = FindMDIChild(sFileName, true);
                    if (tPreview == null)
                    {
                        tChild.Show();
                        tChild.WindowState = FormWindowState.Maximized;
                        //load, as it doesn't exist
                        if (!LoadMDIChild(sFileName, tChild, bAddRecent))
                        {
                            // A failed load closes the window, even a reused one, and the caller
                            // gets null.
                            tChild.Close();
                            return null;
                        }
                    }
                    else
                    {
                        // A freshly made window is closed; a reused window stays open with its old
                        // picture.
                        if (tPreview != tChild && bNew)
                        {
                            tChild.Close();
                        }
                        ShowMDIChild(tPreview);
                        return null;
                    }
                }
                if (bNew)
                {
                    // Only new windows get a tab. Tag and m_tTabPage link the window and the tab
                    // both ways, and the new tab becomes selected.
                    TabPage tTabPage = new TabPage();
                    tTabPage.Tag = tChild;
                    tChild.m_tTabPage = tTabPage;
                    TabFolders.TabPages.Add(tTabPage);
                    TabFolders.SelectedIndex = TabFolders.TabPages.Count - 1;
                }
                tChild.PerformAction(FrmChild.ActionType.UpdateTitles, 0, 0, 0, 0, 0);
                tChild.Show();
                if (bNew)
                {
                    tChild.WindowState = FormWindowState.Maximized;
                }
                MenMain.Refresh();
                UpdateMDIChildSettings(tChild);
            }
            catch (Exception)
            {
                return null;
            }
            return tChild;
        }

        public void RemoveMDIChildTab(FrmChild tChild)
        {
            // The tab is found by its Tag; a window without a tab leaves the tab strip unchanged.
            int iIndex = GetMDIChildTabIndex(tChild);
            if (iIndex >= 0 && iIndex < TabFolders.TabPages.Count)
            {
                TabFolders.TabPages.RemoveAt(iIndex);
            }
        }

        private void ShowMDIChild(FrmChild tChild)
        {
            // Selects the window's tab and syncs the toolbar; a window without a tab is ignored.
            int iIndex = GetMDIChildTabIndex(tChild);
            if (iIndex >= 0 && iIndex < TabFolders.TabPages.Count)
            {
                TabFolders.SelectedIndex = iIndex;
                tChild.BringToFront();
                UpdateMDIChildSettings(tChild);
            }
        }

        /// <summary>
        /// Linear search over all MDI children by exact file name; an empty name never matches.
        /// </summary>
        private FrmChild FindMDIChild(string sFileName, bool bShowChild)
        {
            FrmChild tChild = null;
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                tChild = (FrmChild)MdiChildren[i];
                //search for the file name in the MdiChild's tag label!
                if (tChild.m_sFileName == sFileName && sFileName != "")
                {
                    if (bShowChild)
                    {
                        ShowMDIChild(tChild);
                    }
                    return tChild;
                }
            }
            return null;
        }

        /// <summary>
        /// On success, adds the file to the recent list when asked, reapplies the current editing
        /// tool and refreshes the titles. Returns false for a null window or a failed load.
        /// </summary>
        private bool LoadMDIChild(string sFileName, FrmChild tChild, bool bAddRecent)
        {
            if (tChild != null)
            {
                if (tChild.LoadPicture(sFileName))
                {
                    if (bAddRecent)
                    {
                        AddRecent(sFileName, true);
                    }
                    UpdateChildEditingTool(tChild);
                    tChild.PerformAction(FrmChild.ActionType.UpdateTitles, 0, 0, 0, 0, 0);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Index of the tab whose Tag is this window, or -1 when the window is null, has no tab, or
        /// the search throws.
        /// </summary>
        private int GetMDIChildTabIndex(FrmChild tChild)
        {
            try
            {
                if (tChild != null)
                {
                    for (int i = 0; i < TabFolders.TabPages.Count; i++)
                    {
                        if (TabFolders.TabPages[i].Tag == tChild)
                        {
                            return i ;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return -1;
            }
            return -1;
        }

        /// <summary>
        /// Re-applies the remembered tool by calling the edit-button click handler with the stored
        /// button. Skipped when editing mode is off, the window forbids editing, or the stored
        /// index lies outside the button list.
        /// </summary>
        public void UpdateChildEditingTool(FrmChild tChild)
        {
            if (tChild != null)
            {
                if (m_tOptions.m_bEditingMode && !tChild.m_bEditingDisabled)
                {
                    if (m_tOptions.m_iEditingTool >= 0 && m_tOptions.m_iEditingTool < m_tlEditButtons.Count)
                    {
                        BtnEditLine_Click(m_tlEditButtons[m_tOptions.m_iEditingTool], null);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the window's colors and tool into the toolbar. The frame buttons appear only for
        /// multi-frame TIFF images in windows where editing is disabled.
        /// </summary>
        public void UpdateMDIChildSettings(FrmChild tChild)
        {
            BtnForegroundColor.BackColor = tChild.m_tPictureEdit.ForegroundColor;
            BtnBackgroundColor.BackColor = tChild.m_tPictureEdit.BackgroundColor;
            BtnNextFrame.Visible = false;
            BtnPreviousFrame.Visible = false;
            if (tChild.m_bEditingDisabled)
            {
                TlbEdit.Enabled = false;
                if (tChild.m_tPictureEdit.ImageFrameCount > 1 && tChild.m_tPictureEdit.ImageFrameType == ClassPicture.FrameType.Tif)
                {
                    BtnNextFrame.Visible = true;
                    BtnPreviousFrame.Visible = true;
                }
            }
            else
            {
                int i;
                TlbEdit.Enabled = true;
                UncheckAllEditButtons();
                // Relies on m_tlEditButtons having the same order as EditToolType: button i is
                // checked when i equals the tool's numeric value.
                for (i = 0; i < m_tlEditButtons.Count; i++)
                {
                    if (i == (int)tChild.m_tPictureEdit.EditToolType)
                    {
                        m_tlEditButtons[i].Checked = true;
                        break;
                    }
                }
                if (m_tOptions.m_bDrawingOptionsToAllWindows)
                {
                    // With the all-windows option on, this window's colors are pushed to every
                    // child as ARGB values.
                    DoActionOnAllMDIChildren(FrmChild.ActionType.ChangeColors,BtnForegroundColor.BackColor.ToArgb(), BtnBackgroundColor.BackColor.ToArgb());
                }
            }
            UpdateStatusText();
        }

        public void UncheckAllEditButtons()
        {
            for (int i = 0; i < m_tlEditButtons.Count; i++)
            {
                m_tlEditButtons[i].Checked = false;
            }
        }

        /// <summary>
        /// Builds a row of name, type, size in KB with two decimals, date and path. Folders get a
        /// blank type and size, which is how other code here recognizes them, and image index 1
        /// instead of 0. With bCheckExistance, a path that is already listed returns false. Any
        /// exception, such as an unparsable date, also returns false.
        /// </summary>
        private bool AddFileToList(ClassDirectoryEntry tFileEntry, bool bCheckExistance)
        {
            if (bCheckExistance)
            {
                for (int i = 0; i < LisImages.Items.Count; i++)
                {
                    if (LisImages.Items[i].SubItems[ClassOptions.PICVIEW_COL_PATH].Text == tFileEntry.FilePath)
                    {
                        return false;
                    }
                }
            }
            try
            {
                string sAllInfo = "";
                ListViewItem tItem = new ListViewItem(tFileEntry.FileName);
                if (!tFileEntry.IsFolder)
                {
                    tItem.SubItems.Add(tFileEntry.FileType);
                    float iSizeInKByte = m_tDirectory.GetSizeAsKB(tFileEntry.FileSize);
                    string sSize = iSizeInKByte.ToString("0.00");
                    tItem.SubItems.Add(sSize);
                    tItem.ImageIndex = 0;
                }
                else
                {
                    tItem.SubItems.Add("");
                    tItem.SubItems.Add("");
                    tItem.ImageIndex = 1;
                }
                DateTime fileDate = DateTime.Parse(tFileEntry.FileDate);
                string sDate = fileDate.ToString(ClassOptions.PICVIEW_DATETIME_FORMAT);
                tItem.SubItems.Add(sDate);
                tItem.SubItems.Add(tFileEntry.FilePath);
                // The tooltip joins every column except the path, with PICVIEW_LINEFEED between
                // them.
                for (int i = 0; i < ClassOptions.PICVIEW_COL_COUNT; i++)
                {
                    if (i != ClassOptions.PICVIEW_COL_PATH)
                    {
                        sAllInfo += tItem.SubItems[i].Text;
                        if (i < ClassOptions.PICVIEW_COL_COUNT - 1)
                        {
                            sAllInfo += ClassOptions.PICVIEW_LINEFEED;
                        }
                    }
                }
                tItem.ToolTipText = sAllInfo;
                LisImages.Items.Add(tItem);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }


        private void EnableButtons(bool bAllItems, bool bEnable)
        {
            // With bAllItems false only the stop-thumbnails button changes; it is visible exactly
            // while controls are disabled.
            if (bAllItems)
            {
                TlbFolder.Enabled = bEnable;
                CbbFolder.Enabled = bEnable;
                MenFile.Enabled = bEnable;
                MenEdit.Enabled = bEnable;
                MenView.Enabled = bEnable;
                PopFolder.Enabled = bEnable;
            }
            BtnFolderStopThumbnails.Visible = !bEnable;
        }

        private void UpdateLisImages()
        {
            // a little optimization!
            if (LisImages.Items.Count == m_tDirectory.m_tlFiles.Count)
            {
                return; ;
            }
            LisImages.BeginUpdate();
            for (int i = LisImages.Items.Count; i < m_tDirectory.m_tlFiles.Count; i++)
            {
                if (!AddFileToList(m_tDirectory.m_tlFiles[i], false))
                {
                    m_tDirectory.m_tlFiles.RemoveAt(i);
                    i--;
                }
            }
            if (m_tOptions.m_bScrollToLast && LisImages.Items.Count > 0)
            {
                LisImages.Items[LisImages.Items.Count - 1].EnsureVisible();
            }
            LisImages.EndUpdate();
        }

        private void StartScanning()
        {
            // StopScanning only re-enables the UI and stops the timer; a scanner that is still
            // running is stopped below.
            StopScanning();
            // Scans only the folder named in the combo, listing its subfolders as entries without
            // descending into them.
            m_tDirectory.m_slAllowedExtensions = new List<string>(m_tDirectory.StringToExtensions(m_tOptions.m_sInputFileTypes));
            m_tDirectory.m_bIncludeDirectories = true;
            m_tDirectory.m_bSearchSubFolders = false;
            BtnFolderClearList_Click(null , null);
            if (m_tDirectory.IsScanning())
            {
                m_tDirectory.StopScanning();
            }
            // If the scan does not start, the UI stays enabled and the list stays empty.
            if (m_tDirectory.StartScanning(CbbFolder.Text))
            {
                EnableButtons(true, false);
                TimScan.Enabled = true;
            }
        }

        private void StopScanning()
        {
            EnableButtons(true, true);
            TimScan.Enabled = false;
        }

        private void TimScan_Tick(object sender, System.EventArgs e)
        {
            // When the scanner has finished, the timer is switched off first. UpdateLisImages
            // still runs, so the last entries reach the list before it is sorted and thumbnails
            // start.
            if (!m_tDirectory.IsScanning())
            {
                EnableButtons(true, true);
                TimScan.Enabled = false;
            }
            UpdateLisImages();
            if (!TimScan.Enabled)
            {
                EnableButtons(true, true);
                UpdateStatusText();
                EndOfScanning();
                StartThumbnails();
            }
        }

        private void EndOfScanning()
        {
            ClassItemCompare tCompare;
            if (m_tOptions.m_bFileSortOrderRemember)
            {
                tCompare = m_tOptions.GetListViewSorter(LisImages);
                if (tCompare!=null) {
                    SortByColumn(tCompare.SortOrderToColumn(m_tOptions.m_iFileSortOrder, LisImages.Columns.Count));
                }
            }
        }

        private void StartThumbnails()
        {
            // Thumbnails load one row per TimThumbnails tick, starting from the first row in the
            // current sort order.
            TimThumbnails.Enabled = false;
            EnableButtons(false, false);
            m_iCurrentIndex = 0;
            TimThumbnails.Enabled = true;
        }

        private void StopThumbnails()
        {
            m_iCurrentIndex = 0;
            EnableButtons(false, true);
            TimThumbnails.Enabled = false;
        }

        /// <summary>
        /// Optionally resizes the image list to the DPI-scaled thumbnail size, clears the old cache
        /// and creates a new one bound to ImlThumbnails and ImlDefaults.
        /// </summary>
        private void ClearThumbnails(bool bResizeImageLists)
        {
            if (bResizeImageLists)
            {
                m_tOptions.ScaleImageList(ref ImlThumbnails, m_tOptions.CalcDPIValue(m_tOptions.m_iThumbnailWidth), m_tOptions.CalcDPIValue(m_tOptions.m_iThumbnailHeight));
            }
            if (m_tOptions.m_tThumbCache != null)
            {
                m_tOptions.m_tThumbCache.ClearThumbcache();
            }
            m_tOptions.m_tThumbCache = new ClassThumbcache(ref ImlThumbnails, ImlDefaults);
        }

        private void TimThumbnails_Tick(object sender, System.EventArgs e)
        {
            string sFile;
            int iThumbnailImageIndex = 0;
            // Stops once the index passes the last row or thumbnails are switched off.
            if (m_iCurrentIndex>=LisImages.Items.Count || m_iCurrentIndex < 0 || ! m_tOptions.m_bThumbnails)
            {
                StopThumbnails();
                return;
            }
            sFile = LisImages.Items[m_iCurrentIndex].SubItems[ClassOptions.PICVIEW_COL_PATH].Text; 
            // Folder rows, which have a blank size, are skipped but still advance the index. A
            // file row gets its cached thumbnail index, or a newly loaded one on a cache miss.
            if (LisImages.Items[m_iCurrentIndex].SubItems[ClassOptions.PICVIEW_COL_SIZE].Text != "")
            {
                if (! m_tOptions.GetThumbnailImageIndex(sFile, ref iThumbnailImageIndex))
                {
                    m_tOptions.LoadNewThumbnail(sFile);
                    m_tOptions.GetNewThumbnailIndex(ref iThumbnailImageIndex);
                }
                LisImages.Items[m_iCurrentIndex].ImageIndex = iThumbnailImageIndex;
            }
            m_iCurrentIndex++;
        }

        public void UpdateStatusText()
        {
            FrmChild tChild = (FrmChild)ActiveMdiChild;

            // Example: child status "S", 3 open windows and 120 rows give "S [3] [120]"; with no
            // active window and 120 rows the text is "... [120]".
            if (tChild != null && MdiChildren != null)  
                { 
                LblStatus.Text = tChild.GetStatusText();
                LblStatus.Text +=  " [" + MdiChildren.Length.ToString() + "]";
            }
            else
            {
                LblStatus.Text = "...";
            }
            if (LisImages.Items.Count>0)
            {
                LblStatus.Text +=  " [" + LisImages.Items.Count.ToString() + "]";
            }
        }

        public void ShowProgramWindow(bool bForce)
        {
            Show();
            // The remembered state is restored unless it was Minimized, in which case Normal is
            // used.
            if (m_tWindowState != FormWindowState.Minimized)
            {
                WindowState = m_tWindowState;
            }
            else
            {
                WindowState = FormWindowState.Normal;
            }
            if (bForce)
            {
                // Setting TopMost for 50 ms and clearing it brings the window in front of others
                // without keeping it there.
                TopMost = true;
                Thread.Sleep(50);
                TopMost = false;
            }
        }

        /// <summary>
        /// Also stores the active child in m_tActiveChild, which the effect handlers use after this
        /// returns true.
        /// </summary>
        public bool GetActiveChild()
        {
            m_tActiveChild = (FrmChild)ActiveMdiChild;
            return m_tActiveChild != null;
        }

        private void DoActionOnAllMDIChildren(FrmChild.ActionType tAction, float fParam1 = 0, float fParam2 = 0, float fParam3 = 0, float fParam4 = 0, float fParam5 = 0)
        {
            // Every MDI child is cast to FrmChild and receives the same action and parameters.
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                ((FrmChild)MdiChildren[i]).PerformAction(tAction, fParam1, fParam2, fParam3, fParam4, fParam5);
            }
        }

        /// <summary>
        /// First calls SetLanguage with an empty file name, then reads the languages file.
        /// sDefLanguage is used as the key when given; otherwise the file's default entry is. Name
        /// and file entries are walked as parallel lists until either comes back empty, and the
        /// first name equal to the key sets the language file and name. With no match, or if the
        /// file fails to load, no language file is set.
        /// </summary>
        private void SetLanguageMenu(string sDefLanguage)
        {
            string sKey = "";
            string sName = "";
            string sFile = "";
            ClassInit tInit = new ClassInit(false, m_tOptions.m_sCharsetInternal);
            m_tOptions.m_sLanguagesFile = m_tOptions.m_sHomeBase + ClassOptions.LANGUAGE_FILE;
            if (sDefLanguage != "")
            {
                sKey = sDefLanguage;
            }
            m_tOptions.m_sLanguageFile = "";
            SetLanguage("");
            if (tInit.LoadFromFile(m_tOptions.m_sLanguagesFile, true))
            {
                if (sKey == "")
                {
                    sKey = tInit.EntryGetString(ClassOptions.LANGUAGE_DEFAULT, "");
                }
                if (m_tOptions.m_sLanguageFile == "")
                {
                    sName = tInit.EntryGetString(ClassOptions.LANGUAGE_NAME, "");
                    sFile = tInit.EntryGetString(ClassOptions.LANGUAGE_FILENAME, "");
                    while (sName != "" && sFile != "")
                    {
                        if (sName == sKey)
                        {
                            m_tOptions.m_sLanguageFile = m_tOptions.m_sHomeBase + sFile;
                            m_tOptions.m_sLanguageName = sKey;
                            break;
                        }
                        sName = tInit.EntryGetNextString(ClassOptions.LANGUAGE_NAME);
                        sFile = tInit.EntryGetNextString(ClassOptions.LANGUAGE_FILENAME);
                    }
                }
                SetLanguage(m_tOptions.m_sLanguageFile);
            }
        }
    }
}
