/*
 * Hosts one picture inside a tab of the parent viewer and handles loading, creating, editing,
 * zooming, printing and saving it, reporting its state back to the parent. The image shown in
 * ImgMain and the image held by the picture edit class are kept in step by hand: most operations
 * first push ImgMain.Image into the edit class with SetImage, let it work, then read the result
 * back, store it in the undo buffer, set the modified flag and refresh the titles. Zoom is tracked
 * as a zoom type plus a factor. PerformRefreshZoom sizes ImgMain from the picture size,
 * PerformPosition places it, and GetZoomValue derives the factor back from the resulting box size.
 * The parent drives most of this through PerformAction and PerformEffect, and its shared flags
 * decide how closing and saving behave when several child forms close together.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using System.Drawing.Imaging;
using System.Security.Cryptography;

namespace PicViewer
{
    /////////////////////////////////////////////////////////////////////////////
    //
    //  CLASS:          FrmChild  
    //
    //  DESCRIPTION:    Class for a MDI child form. 
    //
    /////////////////////////////////////////////////////////////////////////////
    public partial class FrmChild : System.Windows.Forms.Form
    {
        //========
        // ENUM's
        //========
        public enum ActionType
        {
            /// <summary>
            /// Commands carried out by PerformAction, which unpacks any arguments for them from its
            /// float parameters.
            /// </summary>
            CreateNew = 0,
            Print,
            Cut,
            Copy,
            Paste,
            PasteAbove,
            PasteBelow,
            PasteRight,
            PasteLeft,
            PasteToSelection,
            Undo,
            Redo,
            Crop,
            SetSelection,
            ZoomOrigin,
            ZoomFit,
            ZoomIn,
            ZoomOut,
            ZoomRefresh,
            Position,
            NextFrame,
            PreviousFrame,
            ChangeColors,
            ClearUndoBuffer,
            SaveChanges,
            ApplyDrawingOptions,
            UpdateTitles,
            UpdateSettings,
            SetLanguage
        }

        public enum ImagePosition
        {
            /// <summary>
            /// Centered centers the box only while it fits in the client area; switching to TopLeft
            /// moves it back to the origin.
            /// </summary>
            Centered = 0,
            TopLeft
        }

        public enum ZoomType
        {
            /// <summary>
            /// FitToWindow and OriginSize size the box directly from the client area or the
            /// picture; only ZoomedByValue multiplies the picture size by m_dZoomValue.
            /// </summary>
            FitToWindow = 0,
            OriginSize,
            ZoomedByValue
        }

        public enum EffectType
        {
            /// <summary>
            /// Effects run by PerformEffect; only part of them are also handled on a selection by
            /// ApplySelectionEffect, and the rest always change the whole picture.
            /// </summary>
            ChangeSize,
            Extend,
            RotateLeft,
            RotateRight,
            Rotate,
            Mirror,
            Flip,
            Sharpen,
            Blur,
            ContrastBrightness,
            ScaleColors,
            Pixelize,
            Negative,
            Grayscale,
            SwapColors,
            Sepia,
            Solarize,
            Normalize,
            ReplaceColor,
            ColorMatrix,
            Relief,
            Random,
            InvertAlpha,
            Bitonal,
            Median,
            Oilpainting
        }


        //============
        // VARIABLES
        //============
        // private variables
        private ClassOptions m_tOptions;
        /// <summary>
        /// Per-form copy of the option colors, made in the constructor, that PerformUpdateSettings
        /// applies to this form.
        /// </summary>
        private ClassFormColors m_tFormColors;
        /// <summary>
        /// Language source for the message strings read in SetLanguage and for the dialogs this
        /// form opens.
        /// </summary>
        private ClassInit m_tLanguage;

        /// <summary>
        /// Parent viewer; this form calls its save handler, tab removal, button and settings
        /// updates, and reads and writes its shared closing flags.
        /// </summary>
        private FrmPicViewer m_tFormParent;

        // public variables
        public TabPage m_tTabPage;  // container for the child form

        /// <summary>
        /// Its image can differ from ImgMain.Image: for multi-frame TIF files it holds the loaded
        /// picture while ImgMain shows a bitmap copy of one frame.
        /// </summary>
        public ClassPictureEditMagick m_tPictureEdit;   // provides access to all picture manipulations

        /// <summary>
        /// InitBuffer fills it with the starting image on load or create, and each committed edit
        /// then appends a step through AddUndo.
        /// </summary>
        public ClassPictureUndo m_tPictureUndo;         // provides access to the picture undo buffers

        /// <summary>
        /// Empty for new, pasted, screenshot and bitmap pictures, and null until the first picture
        /// is loaded or created; PerformUpdateTitles and BackupPicture both treat null as no file.
        /// </summary>
        public string m_sFileName;          // Current filename (including the path) of the picture.
        /// <summary>
        /// Set only by PerformUpdateTitles, and only once a tab page is assigned; the save prompt
        /// and the print preview use it as the name.
        /// </summary>
        public string m_sTitle;             // Current title (without a path).

        /// <summary>
        /// Localized texts loaded by SetLanguage; the defaults of the three message texts contain a
        /// {0} placeholder that String.Format fills with a file name or title.
        /// </summary>
        private string m_sMUnnamed;
        private string m_sMLoadingFailed;
        private string m_sMSavingFailed;
        private string m_sMSaveChanges;

        /// <summary>
        /// Ratio of displayed size to picture size along the longer side, so 1.0 is original size
        /// and 0.5 shows an 800-pixel-wide picture 400 pixels wide; GetZoomValue recomputes it and
        /// PerformZoom steps it.
        /// </summary>
        private double m_dZoomValue;            // Current zoom factor for the picture.
        private ImagePosition m_tImagePosition; // Current position type.
        private ZoomType m_tZoomType;           // Current zoom type.

        /// <summary>
        /// Updated after every size-changing operation. Zero means no picture yet, which makes
        /// PerformZoom and GetZoomValue return early and makes GetStatusText print dots.
        /// </summary>
        public int m_iWidth;            // Current picture width.
        public int m_iHeight;           // Current picture height.
        /// <summary>
        /// Zero-based; PerformNextFrame and PerformPreviousFrame move it between 0 and
        /// m_iFrameCount - 1.
        /// </summary>
        public int m_iFramePosition;    // Position of the displayed frame.
        /// <summary>
        /// Stays 1 for every picture except multi-frame TIF files, so frame stepping only works for
        /// those.
        /// </summary>
        public int m_iFrameCount;       // Count of frames inside the picture.
        public bool m_bIsModified;      // Is there something to save?
        /// <summary>
        /// Every editing path checks this first and then returns false or does nothing; SavePicture
        /// also skips copying the displayed frame back into the edit class while it is set.
        /// </summary>
        public bool m_bEditingDisabled; // If there are more than 1 frame the editing is disabled.
        /// <summary>
        /// While m_bTerminate is true and m_bTerminateResponse is false, FrmChild_FormClosing
        /// cancels the close at once and tells the parent not to go on.
        /// </summary>
        private bool m_bTerminate;          // Termination was already called.
        private bool m_bTerminateResponse;  // Termination permitted?
        /// <summary>
        /// Remembers the maximized state so that restoring from it also refreshes the zoom.
        /// </summary>
        private bool m_bWasMaximized;   // Form state flag.


        //===============
        // CONSTRUCTOR's
        //===============
        // Initializes a new instance of the FrmChild class.
        public FrmChild(System.Drawing.Font tFont, ClassInit tLanguage, ref ClassOptions tOptions, FrmPicViewer tParent)
        {
            // The controls must exist before the edit class is wired to ImgMain below.
            InitializeComponent();

            // Font from the caller; PerformUpdateSettings later replaces it with the font from the
            // options.
            this.Font = tFont;
            m_tLanguage = tLanguage;

            m_tOptions = tOptions;
            // A copy, so this form keeps its own color set for AssignColorsToForm.
            m_tFormColors = m_tOptions.m_tFormColors.CreateCopy();

            // The edit class draws on ImgMain directly and calls back before and after each edit,
            // so the displayed image can be handed over first and the result committed afterwards.
            m_tPictureEdit = new ClassPictureEditMagick();
            m_tPictureEdit.EditPictureBox = ImgMain;
            m_tPictureEdit.EditBeforeDelegate = this.PerformEditBeforeChange;
            m_tPictureEdit.EditAfterDelegate = this.PerformEditAfterChange;
            // Undo depth and compression are taken from the options once, at creation.
            m_tPictureUndo = new ClassPictureUndo(m_tOptions.m_iUndoMaximum);
            m_tPictureUndo.CompressUndo = m_tOptions.m_bUndoCompressed;

            m_tFormParent = tParent;

            // Starts with top-left placement and fit-to-window; PerformInitialZooming replaces
            // both from the options once a picture arrives.
            m_tImagePosition = ImagePosition.TopLeft;
            m_tZoomType = ZoomType.FitToWindow;

            // Zero size marks "no picture yet" for the zoom and status code.
            m_iWidth = 0;
            m_iHeight = 0;
            m_iFrameCount = 1;
            m_iFramePosition = 0;
            m_bIsModified = false;
            m_bTerminate = false;
            m_bTerminateResponse = false;
            m_bEditingDisabled = false;
            m_bWasMaximized = false;

            // The options can only be applied after the edit class exists.
            // PerformUpdateSettings(true) also loads the language strings, and because no tab page
            // is assigned yet, its title update writes nothing.
            PerformApplyDrawingOptions();
            PerformUpdateSettings(true);

            // Works together with DoubleBuffered from the designer to reduce flicker while
            // painting.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }


        //===========
        // PROPERTY
        //===========
        // This makes double buffered more effective.
        protected override CreateParams CreateParams
        {
            get 
            {
                // Starts from the base parameters so all standard styles are kept, and only one
                // extended style bit is added on top.
                CreateParams tModifiedCP = base.CreateParams;
                tModifiedCP.ExStyle |= 0x02000000;
                return tModifiedCP;
            }
        }


        //=================
        // EVENT HANDLERS
        //=================
        // Specifies how the form should react when dragging files over it.
        private void FrmChild_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag over the form is accepted as a copy; the dragged data is not checked
            // here.
            e.Effect = DragDropEffects.Copy;
        }

        // We want to share drag and drop for the MDI child forms.
        private void FrmChild_DragDrop(object sender, DragEventArgs e)
        {
            // Drops go to the same handler the main window uses, with the original sender.
            m_tFormParent.FrmPicViewer_DragDrop(sender, e);
        }

        // Used for the fit to window zoom type.
        private void FrmChild_ResizeEnd(object sender, EventArgs e)
        {
            // Fires once the user finishes dragging the border, so fit and position are recomputed
            // once per resize rather than on each size step.
            PerformRefreshZoom(true);
        }

        // Used for the fit to window or zoomed by value zoom type.
        private void FrmChild_Resize(object sender, EventArgs e)
        {
            // Maximizing and restoring raise Resize but not ResizeEnd, so those two changes
            // refresh the zoom here. Ordinary border drags are left to FrmChild_ResizeEnd, and
            // minimizing is ignored.
            if (this.WindowState == FormWindowState.Maximized)
            {
                m_bWasMaximized = true;
                PerformRefreshZoom(true);
            }
            else if ((this.WindowState != FormWindowState.Minimized) && (m_bWasMaximized == true))
            {
                m_bWasMaximized = false;
                PerformRefreshZoom(true);
            }
        }

        // Save the picture when it's modified.
        private void FrmChild_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The "to all" buttons are offered when the parent itself is closing or its close-all
            // flag is set, since more children with changes may follow.
            bool bIsMDIChildExit = ((e.CloseReason == CloseReason.MdiFormClosing) || (m_tFormParent.m_bTerminateAllTemp == true));
            // Allowed by default; only the cancel paths below turn it off again.
            m_tFormParent.m_bTerminateAllowed = true;

            // A pending termination without permission cancels this close right away, before any
            // prompt.
            if (m_bTerminate && !m_bTerminateResponse)
            {
                m_bTerminate = true;
                m_tFormParent.m_bTerminateAllowed = false;
                e.Cancel = true;
                return;
            }

            // An earlier "No to all" in the same close run sets m_bTerminateAll, so later children
            // close without saving or asking. An earlier "Yes to all" sets m_bSaveAll, so later
            // children save without asking.
            if (m_bIsModified && !m_tFormParent.m_bTerminateAll)
            {
                if (!m_tFormParent.m_bSaveAll)
                {
                    // MBR_NO has no case and falls through to closing without saving; the same
                    // happens with confirmations switched off, because SaveChanges then answers
                    // MBR_NO.
                    switch (SaveChanges(bIsMDIChildExit))
                    {
                        // Cancel keeps this form open and also ends any save-all run.
                        case FrmMessageBox.MessageBoxResult.MBR_CANCEL:
                            e.Cancel = true;
                            m_tFormParent.m_bTerminateAllowed = false;    // false causes, that we don't close this form with continueformclosingevent immediately              
                            m_tFormParent.m_bSaveAll = false;
                            return;

                        case FrmMessageBox.MessageBoxResult.MBR_YES:
                            m_tFormParent.MenSave_Click(sender, e);
                            m_tFormParent.m_bSaveAll = false;
                            break;

                        case FrmMessageBox.MessageBoxResult.MBR_NOTOALL:
                            m_tFormParent.m_bTerminateAll = true;
                            break;

                        case FrmMessageBox.MessageBoxResult.MBR_YESTOALL:
                            m_tFormParent.MenSave_Click(sender, e);
                            m_tFormParent.m_bSaveAll = true;
                            break;
                    }
                }
                else
                {
                    m_tFormParent.MenSave_Click(sender, e);
                }
            }

            // The tab is removed before FreeResources disposes this form's edit and undo data.
            m_tFormParent.RemoveMDIChildTab(this);

            e.Cancel = false;
            m_tFormParent.RemoveMDIChildTab(this);
            e.Cancel = false;
            // Runs only when the close goes ahead; every cancel path above returns before reaching
            // it.
            this.FreeResources();
        }

        // Asks the user to save changes.
        private FrmMessageBox.MessageBoxResult SaveChanges(bool bToAll)
        {
            // The dialog is built before the confirmation check but is only shown when
            // confirmations are on.
            FrmMessageBox tFrmMessageBox = new FrmMessageBox(this.Font, m_tLanguage, m_tOptions, m_tFormParent, true);
            FrmMessageBox.MessageBoxResult tRetVal;

            string sMessage = String.Format(m_sMSaveChanges, m_sTitle);
            string sCaption = ClassOptions.PICVIEW_TITLE + " - " + m_sTitle;
            // With confirmations off the answer is always No, so changes are dropped without
            // asking: FrmChild_FormClosing closes without saving and PerformSaveChanges clears the
            // modified flag.
            if (m_tOptions.m_bConfirmation == false)
            {
                return FrmMessageBox.MessageBoxResult.MBR_NO;
            }
            // The five-button variant is only used when several forms close together;
            // PerformSaveChanges always passes false and gets the plain three buttons.
            if (bToAll)
            {
                tRetVal = tFrmMessageBox.DoMessageBox(sMessage, sCaption, FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_YESTOALL_NO_NOTOALL_CANCEL);
            }
            else
            {
                tRetVal = tFrmMessageBox.DoMessageBox(sMessage, sCaption, FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_NO_CANCEL);
            }
            return tRetVal;
        }

        // Dispose the unmanaged resources for the picture edit class and the picture undo class.
        private void FreeResources()
        {
            // Tells the edit class whether ImgMain shows an image of its own, as with multi-frame
            // TIF files where a bitmap copy of the active frame is displayed; the undo buffers are
            // released afterwards.
            m_tPictureEdit.DisposeEdit(ImgMain.Image != m_tPictureEdit.GetImage());
            m_tPictureUndo.Dispose();
        }

        // MouseDown event for the ImgMain.
        private void ImgMain_MouseDown(object sender, MouseEventArgs e)
        {
            // All mouse and paint events of the picture box go to the edit class unchanged, and
            // the edit class runs the active tool on them.
            m_tPictureEdit.MouseDown_Event(sender, e);
        }

        // MouseMove event for the ImgMain.
        private void ImgMain_MouseMove(object sender, MouseEventArgs e)
        {
            m_tPictureEdit.MouseMove_Event(sender, e);
        }

        // MouseUp event for the ImgMain.
        private void ImgMain_MouseUp(object sender, MouseEventArgs e)
        {
            m_tPictureEdit.MouseUp_Event(sender, e);
        }

        // DoubleClick event for the ImgMain.
        private void ImgMain_DoubleClick(object sender, EventArgs e)
        {
            m_tPictureEdit.DoubleClick_Event(sender, e);
        }

        // Paint event for the ImgMain.
        private void ImgMain_Paint(object sender, PaintEventArgs e)
        {
            m_tPictureEdit.Paint_Event(sender, e);
        }


        //======
        // API
        //======
        // Creates a new picture.
        public void CreateNewPicture()
        {
            // Width, height and background color come from the options; PerformCreateNew resets
            // the file name, zoom and undo buffer.
            this.PerformCreateNew(m_tOptions.m_iNewWidth, m_tOptions.m_iNewHeight, m_tOptions.GetBackgroundColor());
        }

        // Loads a picture and inits the statusbar.
        public bool LoadPicture(string sFileName)
        {
            // Built up front so that the single exit path below can show the failure message.
            FrmMessageBox tFrmMessageBox = new FrmMessageBox(this.Font, m_tLanguage, m_tOptions, m_tFormParent, true);

            Image tImage;
            string sText;
            bool bRetVal = false;

            try
            {
                // Unsaved changes are offered for saving first; a cancelled prompt stops the load
                // and returns false without an error message.
                if (!PerformSaveChanges())
                {
                    return false;
                }

                // Reset before loading; if the load fails, the flag stays cleared.
                m_bEditingDisabled = false;

                // An option picks ImageMagick or the built-in loader; either one stores the
                // picture inside the edit class.
                if (m_tOptions.m_bUseImageMagick)
                {
                    bRetVal = m_tPictureEdit.LoadFromFileMagick(sFileName);
                }
                else
                {
                    bRetVal = m_tPictureEdit.LoadFromFile(sFileName);
                }
                if (bRetVal)
                {
                    tImage = m_tPictureEdit.GetImage();
                    // Any picture with more than one frame becomes view-only, but only TIF gets
                    // frame stepping; other multi-frame formats keep m_iFrameCount at 1.
                    m_bEditingDisabled = m_tPictureEdit.ImageFrameCount > 1;
                    m_iFrameCount = 1;
                    m_iFramePosition = 0;
                    if ((m_bEditingDisabled) && (m_tPictureEdit.ImageFrameType == ClassPicture.FrameType.Tif))
                    {
                        m_iFrameCount = m_tPictureEdit.ImageFrameCount;
                        m_iFramePosition = 0;
                        // Shows a 32-bit copy of the frame: libgdiplus leaves a 24-bit one blank at its own size.
                        tImage = m_tPictureEdit.GetBitmap();
                    }
                    // The edit class already holds the loaded picture, so it is not set again; the
                    // file counts as unmodified and the undo history starts fresh.
                    InitializePicture(tImage, sFileName, false, false, true);
                }
            }
            catch (Exception)
            {
                // Any exception during the save prompt, the load or the setup is reported as a
                // failed load.
                bRetVal = false;
            }

            // The error box appears only when confirmations are enabled; false is returned either
            // way.
            if (!bRetVal)
            {
                sText = String.Format(m_sMLoadingFailed, sFileName);
                if (m_tOptions.m_bConfirmation)
                {
                    tFrmMessageBox.DoMessageBox(sText, FrmMessageBox.MessageBoxType.MBT_ERROR);
                }
            }
            return bRetVal;
        }

        // Loads a picture from the clipboard and inits the statusbar.
        public bool LoadPictureFromClipboard(bool bInitUndoBuffer = true)
        {
            Image tImage;
            bool bRetVal;

            // The clipboard option decides whether the picture is read as image data or built from
            // clipboard text.
            if (m_tOptions.m_bClipboardAsText == false)
            {
                bRetVal = m_tPictureEdit.LoadFromClipboard();
            }
            else
            {
                bRetVal = m_tPictureEdit.LoadFromClipboardText();
            }

            if (bRetVal)
            {
                tImage = m_tPictureEdit.GetImage();
                // Clipboard pictures have no file name and start modified; passing false for
                // bInitUndoBuffer appends the picture to the current undo history instead of
                // starting a new one.
                InitializePicture(tImage, "", true, true, bInitUndoBuffer);
                return true;
            }
            return false;
        }

        // Loads a picture from a screenshot and inits the statusbar.
        public bool LoadPictureFromScreenshot()
        {
            // The parent is passed to the screenshot code, and on success the capture becomes a
            // modified, unnamed picture with a fresh undo history.
            if (m_tPictureEdit.LoadFromScreenshot(m_tFormParent))
            {
                Image tImage = m_tPictureEdit.GetImage();
                InitializePicture(tImage, "", true);
                return true;
            }
            return false;
        }

        // Loads a picture from bitmap and inits the statusbar.
        // NOTE: Needed by the History Undo Picture.
        public bool LoadPictureFromBitmap(Bitmap tBitmap)
        {
            // A null bitmap is refused, and the current picture stays untouched.
            if (tBitmap == null)
            {
                return false;
            }

            // The name is unused and therefore empty.
            this.InitializePicture(tBitmap, "", true, true, true);

            return true;
        }

        // Inits the statusbar with the given image.
        private void InitializePicture(Image tImage, string sFileName, bool bModified, bool bSetImageToClassPicture = true, bool bInitUndoBuffer = true)
        {
            // Callers whose picture already sits in the edit class pass false here, as LoadPicture
            // does.
            if (bSetImageToClassPicture == true)
            {
                m_tPictureEdit.SetImage(tImage);
            }

            // Size, name, reset and display must come before PerformInitialZooming, which sizes
            // ImgMain from m_iWidth and m_iHeight.
            m_iWidth = tImage.Width;
            m_iHeight = tImage.Height;
            m_sFileName = sFileName;

            // ImgMain is emptied and shrunk to 10 by 10 at the origin before the new image is
            // assigned, so no size or offset of the previous picture carries over.
            this.ResetImgMain();
            ImgMain.Image = tImage;
            // Set before the title update so the asterisk matches the new state.
            m_bIsModified = bModified;
            PerformInitialZooming();
            PerformUpdateTitles();

            // Processes pending window messages, so the resized box and new titles get painted
            // before the tool reset and the undo work.
            System.Windows.Forms.Application.DoEvents();

            // Any active tool is dropped, and the parent's edit buttons are unchecked to match.
            m_tPictureEdit.SetToolType(ClassPictureEdit.ToolType.None);
            m_tFormParent.UncheckAllEditButtons();
            // InitBuffer starts a new history with this image, compressed as the options say;
            // AddUndo appends the image to the existing history.
            if (bInitUndoBuffer == true)
            {
                m_tPictureUndo.InitBuffer(tImage, m_tOptions.m_bUndoCompressed);
            }
            else
            {
                m_tPictureUndo.AddUndo(tImage);
            }
        }

        // Resets the ImgMain for new image allocation.
        public void ResetImgMain()
        {
            // The 10 by 10 size is only a placeholder; when called through InitializePicture,
            // PerformInitialZooming sets the real size afterwards.
            ImgMain.Image = null;
            ImgMain.Top = 0;
            ImgMain.Width = 10;
            ImgMain.Left = 0;
            ImgMain.Height = 10;
        }

        // Saves a picture and updates the statusbar.
        public bool SavePicture(string sFileName)
        {
            FrmMessageBox tFrmMessageBox = new FrmMessageBox(this.Font, m_tLanguage, m_tOptions, m_tFormParent, true);

            string sText;
            bool bRetVal = false;

            try
            {
                // For editable pictures the displayed image is copied into the edit class first;
                // for multi-frame pictures the edit class keeps the image it loaded.
                if (!m_bEditingDisabled)
                {
                    m_tPictureEdit.SetImage(ImgMain.Image);
                }

                // The backup copies the file currently at m_sFileName, which differs from
                // sFileName when saving under a new name.
                if (m_tOptions.m_bCreateBackupBeforeSaving)
                {
                    BackupPicture();
                }

                if (m_tOptions.m_bUseImageMagick == false)
                {
                    bRetVal = m_tPictureEdit.SaveToFile(sFileName);
                }
                else
                {
                    bRetVal = m_tPictureEdit.SaveToFileMagick(sFileName);
                }
                // Only a successful save adopts the new name and clears the modified flag.
                if (bRetVal)
                {
                    m_sFileName = sFileName;
                    m_bIsModified = false;
                    PerformUpdateTitles();
                }
            }
            catch (Exception)
            {
                bRetVal = false;
            }

            // Failures, exceptions included, are reported the same way as in LoadPicture.
            if (!bRetVal)
            {
                sText = String.Format(m_sMSavingFailed, sFileName);

                if (m_tOptions.m_bConfirmation)
                {
                    tFrmMessageBox.DoMessageBox(sText, FrmMessageBox.MessageBoxType.MBT_ERROR);
                }
            }
            return bRetVal;
        }

        // Creates a backup of the current picture file.
        public bool BackupPicture()
        {
            // An empty or missing name, or a file that no longer exists, leaves nothing to back
            // up; File.Exists also returns false for null.
            if ((m_sFileName == "") || (!File.Exists(m_sFileName)))
            {
                return false;
            }

            try
            {
                string sTargetPath;
                string sFileName = Path.GetFileNameWithoutExtension(m_sFileName);
                string sFileExt;
                string sFilePath = Path.GetDirectoryName(m_sFileName);
                sFilePath = m_tOptions.AddPathSeparator(sFilePath);
                sFileExt = Path.GetExtension(m_sFileName);

                // The timestamp goes between name and extension in the same folder, so
                // folder\cat.png becomes folder\cat<timestamp>.png; AddPathSeparator restores the
                // separator that GetDirectoryName drops.
                sTargetPath = sFilePath + sFileName +
                    DateTime.Now.ToString(ClassOptions.PICVIEW_DATETIME_FORMAT_BACKUP) +
                    sFileExt;
                // An existing backup with the same name is overwritten, and any IO error just
                // yields false.
                File.Copy(m_sFileName, sTargetPath, true);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        // Performs a action.
        public bool PerformAction(ActionType tActionType, float fParam1 = 0, float fParam2 = 0, float fParam3 = 0, float fParam4 = 0, float fParam5 = 0)
        {
            // Starts as true, so actions without a result of their own, such as zooming,
            // positioning, frame steps and settings updates, report success.
            bool bRetVal = true;
            // All numeric arguments arrive as floats and are cast back to int, enum or ARGB color
            // per action.
            switch (tActionType)
            {
                case ActionType.CreateNew:
                    // fParam1 and fParam2 are width and height, and fParam3 is the background
                    // color as an ARGB integer.
                    bRetVal = this.PerformCreateNew((int)fParam1, (int)fParam2, Color.FromArgb((int)fParam3));
                    break;

                case ActionType.SaveChanges:
                    bRetVal = this.PerformSaveChanges();
                    break;

                case ActionType.Print:
                    bRetVal = this.PerformPrint();
                    break;

                case ActionType.Cut:
                    bRetVal = this.PerformCutCopy(true);
                    break;

                case ActionType.Copy:
                    bRetVal = this.PerformCutCopy(false);
                    break;

                case ActionType.Paste:
                    bRetVal = this.PerformPaste();
                    break;

                // The four side pastes share one handler, which picks the side from the action
                // type.
                case ActionType.PasteAbove:
                case ActionType.PasteBelow:
                case ActionType.PasteRight:
                case ActionType.PasteLeft:
                    bRetVal = this.PerformPasteSide(tActionType);
                    break;

                case ActionType.PasteToSelection:
                    bRetVal = this.PerformPasteToSelection();
                    break;

                case ActionType.Undo:
                    bRetVal = this.PerformUndoRedo(false);
                    break;

                case ActionType.Redo:
                    bRetVal = this.PerformUndoRedo(true);
                    break;

                case ActionType.Crop:
                    bRetVal = this.PerformCrop();
                    break;

                case ActionType.SetSelection:
                    // Left, top, right and bottom, followed by the tool type as its integer value.
                    bRetVal = this.PerformSetSelection((int)fParam1, (int)fParam2, (int)fParam3, (int)fParam4, (ClassPictureEdit.ToolType)(int)fParam5);
                    break;

                case ActionType.ZoomOrigin:
                case ActionType.ZoomFit:
                case ActionType.ZoomIn:
                case ActionType.ZoomOut:
                    // ZoomRefresh below re-applies the current zoom type and position without
                    // changing the type.
                    this.PerformZoom(tActionType);
                    break;

                case ActionType.ZoomRefresh:
                    this.PerformRefreshZoom(true);
                    break;

                case ActionType.Position:
                    // fParam1 holds the ImagePosition value.
                    this.PerformPosition((ImagePosition)(int)fParam1);
                    break;

                case ActionType.NextFrame:
                    this.PerformNextFrame();
                    break;

                case ActionType.PreviousFrame:
                    this.PerformPreviousFrame();
                    break;

                case ActionType.ChangeColors:
                    // Colors arrive as ARGB integers, and the pre-shape brushes are rebuilt so
                    // they use the new colors at once.
                    m_tPictureEdit.ForegroundColor = Color.FromArgb((int)fParam1);
                    m_tPictureEdit.BackgroundColor = Color.FromArgb((int)fParam2);
                    m_tPictureEdit.InitPreShapeBrushes(true);
                    break;

                case ActionType.ApplyDrawingOptions:
                    this.PerformApplyDrawingOptions();
                    break;

                case ActionType.UpdateTitles:
                    this.PerformUpdateTitles();
                    break;

                case ActionType.UpdateSettings:
                    this.PerformUpdateSettings(true);
                    break;

                case ActionType.SetLanguage:
                    this.SetLanguage();
                    break;
            }
            return bRetVal;
        }

        // Performs editing effects.
        public bool PerformEffect(EffectType tEffectType, float fParam1 = 0f, float fParam2 = 0f, float fParam3 = 0f, float fParam4 = 0f, System.Drawing.Imaging.ColorMatrix tParam5 = null)
        {
            Image tImage;
            bool bRetVal = false;

            // Multi-frame pictures are view-only, so no effect runs and false is returned.
            if (m_bEditingDisabled)
            {
                return false;
            }
            try
            {
                // The edit class works on its own image, so it first receives what ImgMain
                // currently shows.
                m_tPictureEdit.SetImage(ImgMain.Image);

                // With an active selection the effect is first tried on the selection only. When
                // that returns false, including for the size and rotation effects it does not
                // handle, the whole picture is changed instead.
                if (m_tPictureEdit.EditProcessingState == ClassPictureEdit.ProcessingState.Selection)
                {
                    bRetVal = ApplySelectionEffect(tEffectType, fParam1, fParam2, fParam3, fParam4, tParam5);
                }
                if (bRetVal == false)
                {
                    switch (tEffectType)
                    {
                        case EffectType.ChangeSize:
                            m_tPictureEdit.Resize((int)fParam1, (int)fParam2);
                            break;

                        case EffectType.Extend:
                            // The edit class's Crop carries out Extend, using the four caller
                            // values.
                            m_tPictureEdit.Crop((int)fParam1, (int)fParam2, (int)fParam3, (int)fParam4);
                            break;

                        case EffectType.RotateLeft:
                            // On non-Windows systems quarter turns use angle rotation instead of
                            // RotateFlip; 270 degrees turns left and 90 turns right.
                            if (m_tOptions.IsNonWindowsSystem())
                            {
                                m_tPictureEdit.RotateByAngle(270);
                            }
                            else
                            {
                                m_tPictureEdit.RotateFlip(RotateFlipType.Rotate270FlipNone);
                            }
                            break;

                        case EffectType.RotateRight:
                            if (m_tOptions.IsNonWindowsSystem())
                            {
                                m_tPictureEdit.RotateByAngle(90);
                            }
                            else
                            {
                                m_tPictureEdit.RotateFlip(RotateFlipType.Rotate90FlipNone);
                            }
                            break;

                        case EffectType.Rotate:
                            m_tPictureEdit.RotateByAngle(fParam1);
                            break;

                        case EffectType.Mirror:
                            m_tPictureEdit.FlipImage(true, false);
                            break;

                        case EffectType.Flip:
                            m_tPictureEdit.FlipImage(false, true);
                            break;

                        case EffectType.Sharpen:
                            m_tPictureEdit.ApplySharpen();
                            break;

                        case EffectType.Blur:
                            m_tPictureEdit.ApplySmoothing();
                            break;

                        case EffectType.ContrastBrightness:
                            // Contrast is applied before brightness, each taken from its own
                            // parameter.
                            m_tPictureEdit.ApplyContrast(fParam1);
                            m_tPictureEdit.ApplyBrightness(fParam2);
                            break;

                        case EffectType.ScaleColors:
                            m_tPictureEdit.ApplyScaleColors(fParam1, fParam2, fParam3);
                            break;

                        case EffectType.Pixelize:
                            // The pixel size comes from the drawing options, not from the
                            // parameters.
                            m_tPictureEdit.ApplyPixelize(m_tPictureEdit.EffectPixelSize);
                            break;

                        case EffectType.Negative:
                            m_tPictureEdit.ApplyColorFilter(ClassPictureEffect.ColorFilter.Invert);
                            break;

                        case EffectType.Grayscale:
                            m_tPictureEdit.ApplyColorFilter(ClassPictureEffect.ColorFilter.Grayscale);
                            break;

                        case EffectType.SwapColors:
                            m_tPictureEdit.ApplyRGBShift();
                            break;

                        case EffectType.Sepia:
                            m_tPictureEdit.ApplyColorFilter(ClassPictureEffect.ColorFilter.Sepia);
                            break;

                        case EffectType.Solarize:
                            m_tPictureEdit.ApplySolarize();
                            break;

                        case EffectType.Normalize:
                            m_tPictureEdit.ApplyNormalization(false, 0.1f, 0.1f);
                            break;

                        case EffectType.ReplaceColor:
                            m_tPictureEdit.ApplyReplaceColor(m_tPictureEdit.ForegroundColor, m_tPictureEdit.BackgroundColor);
                            break;

                        case EffectType.ColorMatrix:
                            m_tPictureEdit.ApplyColorMatrix(tParam5);
                            break;

                        case EffectType.Relief:
                            m_tPictureEdit.ApplyEmboss();
                            break;

                        case EffectType.Random:
                            m_tPictureEdit.ApplyRandom(false, true, true, true, true, true, true, 0, 255);
                            break;

                        case EffectType.InvertAlpha:
                            m_tPictureEdit.ApplyInverAlpha();
                            break;

                        case EffectType.Bitonal:
                            m_tPictureEdit.ApplyBitonal(m_tPictureEdit.ForegroundColor, m_tPictureEdit.BackgroundColor, 255);
                            break;

                        case EffectType.Median:
                            m_tPictureEdit.ApplyMedian(4);
                            break;

                        case EffectType.Oilpainting:
                            m_tPictureEdit.ApplyOilpainting(20, 7);
                            break;
                    }
                }
                // The result is read back from the edit class, displayed, measured and stored as a
                // new undo step, even when only the selection changed.
                tImage = m_tPictureEdit.GetImage();
                m_iWidth = tImage.Width;
                m_iHeight = tImage.Height;
                ImgMain.Image = tImage;
                m_tPictureUndo.AddUndo(ImgMain.Image);
                m_bIsModified = true;
                // Only effects that can change the picture size need the box resized and
                // repositioned; Mirror, Flip and the color effects keep the old size.
                if ((tEffectType == EffectType.ChangeSize) ||
                    (tEffectType == EffectType.Extend) ||
                    (tEffectType == EffectType.RotateLeft) ||
                    (tEffectType == EffectType.RotateRight) ||
                    (tEffectType == EffectType.Rotate))
                {
                    PerformRefreshZoom(true);
                }
                PerformUpdateTitles();
                return true;
            }
            catch (Exception)
            {
                // Any exception makes the effect report false.
                return false;
            }
        }

        // Apply effects to the selection only.
        private bool ApplySelectionEffect(EffectType tEffectType, float fParam1 = 0f, float fParam2 = 0f, float fParam3 = 0f, float fParam4 = 0f, System.Drawing.Imaging.ColorMatrix tParam5 = null)
        {
            ClassPictureEffect tClassPictureEffect = null;
            Brush tBrush;
            bool bRetVal = false;

            // Repeats the caller's checks, so it returns false on its own when there is no
            // selection or editing is disabled.
            if (m_bEditingDisabled)
            {
                return false;
            }
            if (m_tPictureEdit.EditProcessingState != ClassPictureEdit.ProcessingState.Selection)
            {
                return false;
            }
            try
            {
                // The selection is copied into a separate bitmap for the effect class to work on;
                // null means there is no usable selection.
                Bitmap tBitmap = m_tPictureEdit.GetSelectionAsBitmap(false);
                if (tBitmap == null)
                {
                    return false;
                }
                tClassPictureEffect = new ClassPictureEffect(tBitmap);

                // Size-changing effects and rotations have no case here, so they leave bRetVal
                // false and PerformEffect falls back to the whole picture.
                switch (tEffectType)
                {
                    case EffectType.Mirror:
                        bRetVal = tClassPictureEffect.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        break;

                    case EffectType.Flip:
                        // Rotating by 180 degrees and then mirroring on the X axis equals a
                        // vertical flip, the same result Flip gives on the whole picture.
                        bRetVal = tClassPictureEffect.RotateFlip(RotateFlipType.Rotate180FlipX);
                        break;

                    case EffectType.Sharpen:
                        bRetVal = tClassPictureEffect.ApplySharpen();
                        break;

                    case EffectType.ContrastBrightness:
                        // Only the result of the brightness step decides success.
                        tClassPictureEffect.ApplyContrast(fParam1);
                        bRetVal = tClassPictureEffect.ApplyBrightness(fParam2);
                        break;

                    case EffectType.ScaleColors:
                        bRetVal = tClassPictureEffect.ApplyScaleColors(fParam1, fParam2, fParam3);
                        break;

                    case EffectType.Blur:
                        bRetVal = tClassPictureEffect.ApplySmoothing();
                        break;

                    case EffectType.Pixelize:
                        bRetVal = tClassPictureEffect.ApplyPixelize(m_tPictureEdit.EffectPixelSize);
                        break;

                    case EffectType.Negative:
                        bRetVal = tClassPictureEffect.ApplyColorFilter(ClassPictureEffect.ColorFilter.Invert);
                        break;

                    case EffectType.Grayscale:
                        bRetVal = tClassPictureEffect.ApplyColorFilter(ClassPictureEffect.ColorFilter.Grayscale);
                        break;

                    case EffectType.SwapColors:
                        bRetVal = tClassPictureEffect.ApplyRGBShift();
                        break;

                    case EffectType.Sepia:
                        bRetVal = tClassPictureEffect.ApplyColorFilter(ClassPictureEffect.ColorFilter.Sepia);
                        break;

                    case EffectType.Solarize:
                        bRetVal = tClassPictureEffect.ApplySolarize();
                        break;

                    case EffectType.Normalize:
                        bRetVal = tClassPictureEffect.ApplyNormalization(false, 0.1f, 0.1f);
                        break;

                    case EffectType.ReplaceColor:
                        bRetVal = tClassPictureEffect.ApplyReplaceColor(m_tPictureEdit.ForegroundColor, m_tPictureEdit.BackgroundColor);
                        break;

                    case EffectType.ColorMatrix:
                        bRetVal = tClassPictureEffect.ApplyColorMatrix(tParam5);
                        break;

                    case EffectType.Relief:
                        bRetVal = tClassPictureEffect.ApplyEmboss();
                        break;

                    case EffectType.Random:
                        bRetVal = tClassPictureEffect.ApplyRandom(false, true, true, true, true, true, true, 0, 255);
                        break;

                    case EffectType.InvertAlpha:
                        bRetVal = tClassPictureEffect.ApplyInverAlpha();
                        break;

                    case EffectType.Bitonal:
                        bRetVal = tClassPictureEffect.ApplyBitonal(m_tPictureEdit.ForegroundColor, m_tPictureEdit.BackgroundColor, 405);
                        break;

                    case EffectType.Median:
                        bRetVal = tClassPictureEffect.ApplyMedian(4);
                        break;

                    case EffectType.Oilpainting:
                        bRetVal = tClassPictureEffect.ApplyOilpainting(20, 7);
                        break;
                }
                if (bRetVal)
                {
                    // The processed bitmap is painted back through a texture brush that fills the
                    // selection, and the brush is disposed straight after.
                    tBrush = new TextureBrush(tClassPictureEffect.GetImage());
                    m_tPictureEdit.FillSelectionWithBrush(tBrush);
                    tBrush.Dispose();
                }
                return bRetVal;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // The effect object is disposed on every path after its creation, including
                // exceptions.
                if (tClassPictureEffect != null)
                {
                    tClassPictureEffect.Dispose();
                }
            }
        }

        // Performs editing with the given editing type.
        public void PerformEdit(ClassPictureEdit.ToolType tToolType)
        {
            // No tool can be chosen while editing is disabled.
            if (m_bEditingDisabled)
            {
                return;
            }
            // Text output first asks for text and font in a dialog filled with the last values,
            // and stores the new values back into the options on OK.
            if (tToolType == ClassPictureEdit.ToolType.TextOut)
            {
                FrmTextOut tFrmTextOut = new FrmTextOut(this.Font, m_tLanguage, m_tOptions, this);
                tFrmTextOut.SetTextFont(m_tOptions.m_tTextOutFont);
                tFrmTextOut.SetText(m_tOptions.m_sTextOutLastValue);
                if (tFrmTextOut.ShowDialog() == DialogResult.OK)
                {
                    m_tOptions.m_tTextOutFont = tFrmTextOut.GetTextFont();
                    m_tOptions.m_sTextOutLastValue = tFrmTextOut.GetText();
                    if (m_tOptions.m_sTextOutLastValue != "")
                    {
                        // Scroll offsets are in screen pixels, and dividing by the zoom gives the
                        // picture coordinates of the visible top-left corner: with a scroll of 300
                        // and zoom 0.5, the text starts at picture x 600.
                        int iCurrentX = (int)(this.PnlBackground.HorizontalScroll.Value / m_dZoomValue);
                        int iCurrentY = (int)(this.PnlBackground.VerticalScroll.Value / m_dZoomValue);
                        m_tPictureEdit.SetTextOutMovable(m_tOptions.m_sTextOutLastValue, m_tOptions.m_tTextOutFont, iCurrentX, iCurrentY);
                    }
                }
                else
                {
                    // Cancelling the dialog drops the text tool; OK with empty text leaves the
                    // tool as it was.
                    m_tPictureEdit.SetToolType(ClassPictureEdit.ToolType.None);
                }
            }
            else
            {
                m_tPictureEdit.SetToolType(tToolType);
            }
        }

        // The delegate for the start of an edit event.
        public void PerformEditBeforeChange()
        {
            // Assign the current image to the picture edit class.
            m_tPictureEdit.SetImage(ImgMain.Image);
        }

        // The delegate for the end of an edit event.
        public void PerformEditAfterChange()
        {
            // Picking a color changes no pixels, so only the parent's settings are refreshed and
            // no undo step is added.
            if (m_tPictureEdit.EditToolType == ClassPictureEdit.ToolType.ColorSelect)
            {
                m_tFormParent.UpdateMDIChildSettings(this);
            }
            else if (m_tPictureEdit.EditToolType == ClassPictureEdit.ToolType.TextOut)
            {
                // After text is placed, the tool is reset and the parent refreshed, then the
                // change is committed like any other edit.
                m_tPictureEdit.SetToolType(ClassPictureEdit.ToolType.None);
                m_tFormParent.UpdateMDIChildSettings(this);
                ImgMain.Image = m_tPictureEdit.GetImage();
                m_tPictureUndo.AddUndo(ImgMain.Image);
                m_bIsModified = true;
                PerformUpdateTitles();
            }
            else
            {
                // Every other tool commits its result: display, undo step, modified flag and
                // titles.
                ImgMain.Image = m_tPictureEdit.GetImage();
                m_tPictureUndo.AddUndo(ImgMain.Image);
                m_bIsModified = true;
                PerformUpdateTitles();
            }
        }

        // Creates a new file.
        public bool PerformCreateNew(int iWidth, int iHeight, Color tBackgroundColor)
        {
            try
            {
                // On success the blank picture is displayed with an empty name, zoomed as the
                // options say, and starts unmodified with a fresh undo history.
                if (m_tPictureEdit.CreatePicture(iWidth, iHeight, tBackgroundColor))
                {
                    Image tImage = m_tPictureEdit.GetImage();
                    ImgMain.Image = tImage;
                    m_iWidth = tImage.Width;
                    m_iHeight = tImage.Height;
                    m_sFileName = "";
                    PerformInitialZooming();
                    PerformUpdateTitles();
                    m_tPictureEdit.SetToolType(ClassPictureEdit.ToolType.None);
                    m_tPictureUndo.InitBuffer(tImage, m_tOptions.m_bUndoCompressed);
                    m_bIsModified = false;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                // Any exception from creating the picture reports false.
                return false;
            }
        }

        // Saves the current changes with the current file name.
        public bool PerformSaveChanges()
        {
            FrmMessageBox.MessageBoxResult tRetVal;

            // on saving, the m_sFileName should be set.
            if (m_bIsModified)
            {
                // Asks with the plain three-button prompt; on Yes, true is returned as soon as the
                // parent's save handler returns.
                tRetVal = SaveChanges(false);
                if (tRetVal == FrmMessageBox.MessageBoxResult.MBR_YES)
                {
                    m_tFormParent.MenSave_Click(this, null);
                    return true;
                }
                // No drops the changes by clearing the flag, so the caller may replace the
                // picture; Cancel or any other answer returns false.
                if (tRetVal == FrmMessageBox.MessageBoxResult.MBR_NO)
                {
                    m_bIsModified = false;
                    return true;
                }
                return false;
            }
            // An unmodified picture needs no prompt.
            return true;
        }

        // Uses the options for the drawing tool.
        public void PerformApplyDrawingOptions()
        {
            // Adjust properties
            m_tPictureEdit.RotateByImagePropertyItems = m_tOptions.m_bImageRotateByProperties;
            // Options are copied one by one into the edit class, which uses them when drawing.
            m_tPictureEdit.UseImagePropertyItems = m_tOptions.m_bImageUseProperties;

            // General options
            m_tPictureEdit.BackgroundColor = m_tOptions.GetBackgroundColor();
            m_tPictureEdit.BackgroundColorAlpha = m_tOptions.m_iBackgroundColorAlpha;
            m_tPictureEdit.ForegroundColor = m_tOptions.GetForegroundColor();
            m_tPictureEdit.ForegroundColorAlpha = m_tOptions.m_iForegroundColorAlpha;
            m_tPictureEdit.DrawingUseShadow = m_tOptions.m_bDrawingUseShadow;
            m_tPictureEdit.DrawingShadowPosition.X = m_tOptions.m_iDrawingShadowX;
            m_tPictureEdit.DrawingShadowPosition.Y = m_tOptions.m_iDrawingShadowY;
            m_tPictureEdit.EffectPixelSize = m_tOptions.m_iEffectPixelizeSize;
            m_tPictureEdit.DrawingPenWidth = m_tOptions.m_iDrawingPenWidth;
            // Integer options are cast straight to the matching enums, so the stored numbers are
            // the enum values themselves.
            m_tPictureEdit.DrawingPenDashStyle = (DashStyle)m_tOptions.m_iDrawingPenDashStyle;
            m_tPictureEdit.DrawingPenStartCap = (System.Drawing.Drawing2D.LineCap)m_tOptions.m_iDrawingPenStartCap;
            m_tPictureEdit.DrawingPenEndCap = (System.Drawing.Drawing2D.LineCap)m_tOptions.m_iDrawingPenEndCap;
            // Flood-fill tolerances are set per color channel and narrowed to byte.
            m_tPictureEdit.EffectFloodFillToleranceRed = (byte)m_tOptions.m_iEffectFloodFillToleranceRed;
            m_tPictureEdit.EffectFloodFillToleranceGreen = (byte)m_tOptions.m_iEffectFloodFillToleranceGreen;
            m_tPictureEdit.EffectFloodFillToleranceBlue = (byte)m_tOptions.m_iEffectFloodFillToleranceBlue;
            m_tPictureEdit.DrawingInterpolationMode = (InterpolationMode)m_tOptions.m_iDrawingInterpolationMode;
            m_tPictureEdit.DrawingSmoothingMode = (SmoothingMode)m_tOptions.m_iDrawingSmoothingMode;
            m_tPictureEdit.DrawingTextOutRendering = (TextRenderingHint)m_tOptions.m_iDrawingTextOutRendering;
            m_tPictureEdit.DrawingBrushType = (ClassPictureDraw.BrushType)m_tOptions.m_iDrawingBrushType;
            m_tPictureEdit.DrawingBrushTypeText = (ClassPictureDraw.BrushType)m_tOptions.m_iDrawingBrushTypeText;
            m_tPictureEdit.BackgroundColorB = m_tOptions.m_tBackgroundColorB;
            m_tPictureEdit.DrawingBrushHatchType = (HatchStyle)m_tOptions.m_iDrawingBrushHatchStyle;

            // Shape param options
            m_tPictureEdit.DrawingBrushLinearAngle = m_tOptions.m_iDrawingBrushLinearAngle;
            m_tPictureEdit.DrawingBrushLinearPointAX = m_tOptions.m_iDrawingBrushLinearAX;
            m_tPictureEdit.DrawingBrushLinearPointAY = m_tOptions.m_iDrawingBrushLinearAY;
            m_tPictureEdit.DrawingBrushLinearPointBX = m_tOptions.m_iDrawingBrushLinearBX;
            m_tPictureEdit.DrawingBrushLinearPointBY = m_tOptions.m_iDrawingBrushLinearBY;

            m_tPictureEdit.DrawingRoundRectDimension = m_tOptions.m_iDrawingRoundRectDimension;
            m_tPictureEdit.DrawingArrowLength = m_tOptions.m_iDrawingArrowLength;
            m_tPictureEdit.DrawingArrowAngle = m_tOptions.m_iDrawingArrowAngle;
            m_tPictureEdit.DrawingArrowType = (ClassPictureDraw.ArrowType)m_tOptions.m_iDrawingArrowType;
            m_tPictureEdit.DrawingPolygonCount = m_tOptions.m_iDrawingPolygonCount;
            m_tPictureEdit.DrawingPolygonAngle = m_tOptions.m_iDrawingPolygonAngle;
            m_tPictureEdit.DrawingStarDivisor = m_tOptions.m_fDrawingStarDivisor;
            m_tPictureEdit.DrawingSpeechBubbleLength = m_tOptions.m_iDrawingSpeechBubbleLength;
            m_tPictureEdit.DrawingSpeechBubbleAngle = m_tOptions.m_iDrawingSpeechBubbleAngle;
            m_tPictureEdit.DrawingSpeechBubbleType = (ClassPictureDraw.SpeechBubbleType)m_tOptions.m_iDrawingSpeechBubbleType;
            m_tPictureEdit.EffectASCIICharacters = m_tOptions.m_sEffectASCIICharacters;

            // Edit region options
            m_tPictureEdit.EditMouseCoordAllowOverlap = m_tOptions.m_bEditMouseCoordAllowOverlap;
            // The overlap flags are also set in PerformUpdateSettings, so both paths keep them
            // current.
            m_tPictureEdit.EditSelectionAllowOverlap = m_tOptions.m_bEditSelectionAllowOverlap;

            // Init pre-shape brushes
            m_tPictureEdit.InitPreShapeBrushes(true);

            // Init selection brushes (DPIValue has default value 1)
            m_tPictureEdit.InitSelectionBrushes(m_tOptions.CalcDPIValue(2));
        }

        // Shows a print preview of the current picture.
        public bool PerformPrint()
        {
            // The preview receives the displayed image and current title, and only an OK close
            // counts as success.
            FrmPrintPreviewPicture tFrmPrintPreviewPicture = new FrmPrintPreviewPicture(this.Font, m_tLanguage, m_tOptions);

            tFrmPrintPreviewPicture.DialogInit(ImgMain.Image, m_sTitle, ClassOptions.PICVIEW_TITLE);
            return (tFrmPrintPreviewPicture.ShowDialog() == DialogResult.OK);
        }

        // Cuts or copies the selection bitmap into the clipboard.
        public bool PerformCutCopy(bool bDoCut)
        {
            Bitmap tBitmap = null;
            // True means the whole picture is used; it only turns false when a selection yields a
            // bitmap.
            bool bSelectedArea = true;

            if (m_bEditingDisabled)
            {
                return false;
            }
            try
            {
                if (m_tPictureEdit.EditProcessingState == ClassPictureEdit.ProcessingState.Selection)
                {
                    bSelectedArea = false;

                    // A selection that yields no bitmap falls back to the whole picture.
                    tBitmap = m_tPictureEdit.GetSelectionAsBitmap(true);
                    if (tBitmap == null)
                    {
                        bSelectedArea = true;
                    }
                }

                if (bSelectedArea)
                {
                    // A whole-picture copy is a new bitmap made from the displayed image, so
                    // clearing the picture for a cut does not touch the clipboard data.
                    tBitmap = new Bitmap(ImgMain.Image);

                    if (bDoCut)
                    {
                        // Clear the picture
                        m_tPictureEdit.ClearPicture(m_tPictureEdit.BackgroundColor);
                    }
                }
                else if (bDoCut)
                {
                    // Fill the selection area with the background color
                    m_tPictureEdit.FillSelectionWithBrush(m_tPictureEdit.BackgroundBrush);
                }

                // Image mode hands the bitmap over as it is; text mode converts it and disposes it
                // afterwards.
                if (m_tOptions.m_bClipboardAsText == false)
                {
                    // Save as image into clipboard
                    m_tPictureEdit.SaveToClipboardFromBitmap(tBitmap);
                }
                else
                {
                    // Save as text into clipboard
                    m_tPictureEdit.SaveToClipboardTextFromBitmap(tBitmap);
                    tBitmap.Dispose();
                }

                // Only a cut changes the picture, so only a cut adds an undo step and marks the
                // picture modified.
                if (bDoCut)
                {
                    ImgMain.Image = m_tPictureEdit.GetImage();
                    m_tPictureUndo.AddUndo(ImgMain.Image);
                    m_bIsModified = true;
                    PerformUpdateTitles();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // Pastes a image from the clipboard.
        private bool PerformPaste()
        {
            Bitmap tBitmap = null;

            if (m_bEditingDisabled)
            {
                return false;
            }
            // The clipboard must hold the kind of data the clipboard option expects: image mode
            // ignores text, and text mode ignores images.
            if (m_tOptions.m_bClipboardAsText == false)
            {
                // contains a image?
                if (!Clipboard.ContainsImage())
                {
                    return false;
                }

                // load image from clipboard
                tBitmap = m_tPictureEdit.LoadFromClipboardToBitmap();
            }
            else
            {
                // contains text?
                if (!Clipboard.ContainsText())
                {
                    return false;
                }

                // load image from clipboard text
                tBitmap = m_tPictureEdit.LoadFromClipboardTextToBitmap();
            }

            if (tBitmap == null)
            {
                return false;
            }

            // The pasted image starts at the visible top-left corner in picture coordinates,
            // computed as for text in PerformEdit.
            int iCurrentX = (int)(this.PnlBackground.HorizontalScroll.Value / m_dZoomValue);
            int iCurrentY = (int)(this.PnlBackground.VerticalScroll.Value / m_dZoomValue);
            // Pixels of the current background color are made transparent before the image is
            // placed.
            tBitmap.MakeTransparent(m_tPictureEdit.BackgroundColor);
            // The pasted image stays movable in the edit class. Nothing is committed to undo here,
            // and the local bitmap is disposed right after the hand-over.
            m_tPictureEdit.SetPastedImageMovable(tBitmap, iCurrentX, iCurrentY);
            tBitmap.Dispose();
            return true;
        }

        // Pastes a image to left, right, above or below of the current image.
        private bool PerformPasteSide(ActionType tType)
        {
            Image tImage;
            Bitmap tBitmap = null;
            if(m_bEditingDisabled)
            {
                return false;
            }
            if (m_tOptions.m_bClipboardAsText == false)
            {
                // contains a image?
                if (!Clipboard.ContainsImage())
                {
                    return false;
                }

                // load image from clipboard
                tBitmap = m_tPictureEdit.LoadFromClipboardToBitmap();
            }
            else
            {
                // contains text?
                if (!Clipboard.ContainsText())
                {
                    return false;
                }

                // load image from clipboard text
                tBitmap = m_tPictureEdit.LoadFromClipboardTextToBitmap();
            }
            if (tBitmap == null)
            {
                return false;
            }
            // The edit class receives the displayed image first, then joins the clipboard picture
            // onto the chosen side; the new size is read back afterwards.
            m_tPictureEdit.SetImage(ImgMain.Image);
            switch (tType)
            {
                case ActionType.PasteAbove:
                    m_tPictureEdit.Combine(tBitmap, ClassPicture.CombinePosition.Top);
                    break;

                case ActionType.PasteBelow:
                    m_tPictureEdit.Combine(tBitmap ,ClassPicture.CombinePosition.Bottom);
                    break;

                case ActionType.PasteLeft:
                    m_tPictureEdit.Combine(tBitmap, ClassPicture.CombinePosition.Left);
                    break;

                case ActionType.PasteRight:
                    m_tPictureEdit.Combine(tBitmap, ClassPicture.CombinePosition.Right);
                    break;
            }
            tImage = m_tPictureEdit.GetImage();
            ImgMain.Image = tImage;
            m_tPictureUndo.AddUndo(ImgMain.Image);
            m_iWidth = tImage.Width;
            m_iHeight = tImage.Height;
            tBitmap.Dispose();
            m_bIsModified = true;
            // The size may have changed, so the initial zoom and position from the options are
            // applied again.
            PerformInitialZooming();
            PerformUpdateTitles();
            return true;
        }

        // Pastes a image from the clipboard to the marked selection.
        private bool PerformPasteToSelection()
        {
            Bitmap tBitmap = null;

            if (m_bEditingDisabled)
            {
                return false;
            }
            // An active selection is required; the clipboard picture then fills its shape.
            if (m_tPictureEdit.EditProcessingState != ClassPictureEdit.ProcessingState.Selection)
            {
                return false;
            }

            if (m_tOptions.m_bClipboardAsText == false)
            {
                // contains a image?
                if (!Clipboard.ContainsImage())
                {
                    return false;
                }

                // load image from clipboard
                tBitmap = m_tPictureEdit.LoadFromClipboardToBitmap();
            }
            else
            {
                // contains text?
                if (!Clipboard.ContainsText())
                {
                    return false;
                }

                // load image from clipboard text
                tBitmap = m_tPictureEdit.LoadFromClipboardTextToBitmap();
            }
            if (tBitmap == null)
            {
                return false;
            }

            tBitmap.MakeTransparent(m_tPictureEdit.BackgroundColor);
            TextureBrush tTextureBrush = new TextureBrush(tBitmap);
            // Tile mode repeats the clipboard picture when the selection is larger than it; its
            // background color was made transparent first, as in PerformPaste.
            tTextureBrush.WrapMode = WrapMode.Tile;
            m_tPictureEdit.FillSelectionWithBrush(tTextureBrush);
            tTextureBrush.Dispose();
            ImgMain.Image = m_tPictureEdit.GetImage();
            m_tPictureUndo.AddUndo(ImgMain.Image);
            m_bIsModified = true;
            tBitmap.Dispose();
            return true;
        }

        // Performs the undo or redo operation.
        private bool PerformUndoRedo(bool bDoRedo)
        {
            Image tImage;
            int iLastWidth;
            int iLastHeight;

            if (m_bEditingDisabled)
            {
                return false;
            }

            // Undo and redo return the stored image for the new position, or null when the history
            // has no step in that direction.
            if (bDoRedo == false)
            {
                tImage = m_tPictureUndo.GetUndo();
            }
            else
            {
                tImage = m_tPictureUndo.GetRedo();
            }

            if (tImage == null)
            {
                return false;
            }
            // The old size is kept so the check below can tell whether the box needs resizing.
            iLastWidth = m_iWidth;
            iLastHeight = m_iHeight;
            m_iWidth = tImage.Width;
            m_iHeight = tImage.Height;
            ImgMain.Image = tImage;
            // The edit class is pointed at the restored image, so the next edit starts from it.
            m_tPictureEdit.SetImage(ImgMain.Image);

            // Forces a collection after the swap, so the memory of images no longer shown can be
            // reclaimed right away.
            System.GC.Collect();

            if ((m_iWidth != iLastWidth) || (m_iHeight != iLastHeight))
            {
                PerformRefreshZoom(true);
            }
            // When the undo buffer reports its last undo position, the picture is marked
            // unmodified and the titles are updated; otherwise the flag stays as it was.
            if (m_tPictureUndo.IsLastUndoPosition())
            {
                m_bIsModified = false;
                PerformUpdateTitles();
            }
            // Recomputes the zoom factor from the box, which may have been resized above.
            GetZoomValue();
            return true;
        }

        // Crops the current image to a rectangle.
        private bool PerformCrop()
        {
            if (m_bEditingDisabled)
            {
                return false;
            }
            // The selection bitmap becomes the whole picture; without a usable selection nothing
            // changes and false is returned.
            Bitmap tBitmap = m_tPictureEdit.GetSelectionAsBitmap(true);
            if (tBitmap == null)
            {
                return false;
            }

            // Resets all related selections.
            m_tPictureEdit.ResetAllCoordinates();
            m_iWidth = tBitmap.Width;
            m_iHeight = tBitmap.Height;
            ImgMain.Image = tBitmap;
            m_tPictureUndo.AddUndo(tBitmap);
            m_tPictureEdit.SetImage(ImgMain.Image);
            m_bIsModified = true;
            // As in PerformPasteSide, the options' initial zoom and position are re-applied for
            // the new size.
            PerformInitialZooming();
            PerformUpdateTitles();
            return true;
        }

        // Sets the selection tool size.
        private bool PerformSetSelection(int iLeft, int iTop, int iRight, int iBottom, ClassPictureEdit.ToolType tType)
        {
            if (m_bEditingDisabled)
            {
                return false;
            }
            // Freehand and any tool that is not a selection are replaced by the rectangle
            // selection, since only two corner points are given.
            if (m_tPictureEdit.IsToolTypeSelection(tType) == false ||tType == ClassPictureEdit.ToolType.SelectionFreeHand)
            {
                tType = ClassPictureEdit.ToolType.SelectionRectangle;
            }
            // The two points are the top-left and bottom-right corners as the caller passes them;
            // the edit class returns whether the selection was set.
            return m_tPictureEdit.SetSelectionMovable(tType, new Point(iLeft, iTop), new Point(iRight, iBottom));
        }

        // Performs zooming.
        private void PerformZoom(ActionType tType)
        {
            // The previous horizontal factor is captured before any resize, so movable text,
            // selections and pasted images can be rescaled from the old factor to the new one
            // below.
            double dZoomFactorX = m_tPictureEdit.EditZoomFactorX;
            // Without a picture there is nothing to size.
            if ((m_iWidth == 0) || (m_iHeight == 0))
            {
                return;
            }
            switch (tType)
            {
                case ActionType.ZoomFit:
                    m_tZoomType = ZoomType.FitToWindow;
                    break;

                case ActionType.ZoomOrigin:
                    m_tZoomType = ZoomType.OriginSize;
                    break;

                case ActionType.ZoomOut:
                    m_tZoomType = ZoomType.ZoomedByValue;
                    // Zooming out steps down while the displayed width is above the picture width
                    // divided by the maximum. With width 800, maximum 8 and step 10, a zoom of 0.2
                    // shows 160 pixels, which is above 100, so the zoom drops to 0.1.
                    if (m_iWidth * m_dZoomValue > m_iWidth / m_tOptions.m_iZoomMaximum)
                    {
                        m_dZoomValue -= m_tOptions.m_iZoomStep / 100.0;
                    }
                    break;

                case ActionType.ZoomIn:
                    m_tZoomType = ZoomType.ZoomedByValue;
                    // Zooming in steps up while the displayed width is below the form width times
                    // the maximum; with a 500-pixel form and maximum 8 the limit is 4000 pixels,
                    // and a step of 10 adds 0.1.
                    if (m_iWidth * m_dZoomValue < this.Width * m_tOptions.m_iZoomMaximum)
                    {
                        m_dZoomValue += m_tOptions.m_iZoomStep / 100.0;
                    }
                    break;
            }

            // The box is resized without positioning, since PerformPosition runs at the end
            // anyway; GetZoomValue then derives the exact factor from the new box size.
            PerformRefreshZoom(false);
            GetZoomValue();

            // Only the one movable object that matches the current processing state is rescaled.
            if (m_tPictureEdit.EditProcessingState == ClassPictureEdit.ProcessingState.TextOut)
            {
                m_tPictureEdit.ZoomTextOutMovable(dZoomFactorX, m_dZoomValue);
            }
            else if (m_tPictureEdit.EditProcessingState == ClassPictureEdit.ProcessingState.Selection)
            {
                m_tPictureEdit.ZoomSelectionMovable(dZoomFactorX, m_dZoomValue);
            }
            else if (m_tPictureEdit.EditProcessingState == ClassPictureEdit.ProcessingState.PastedImage)
            {
                m_tPictureEdit.ZoomPastedImageMovable(dZoomFactorX, m_dZoomValue);
            }
            // The pre-shape brushes are rebuilt after the zoom change, as they are after a color
            // change.
            m_tPictureEdit.InitPreShapeBrushes(true);
            PerformPosition(m_tImagePosition);
        }

        // Applys the default zoom settings from options.
        private void PerformInitialZooming()
        {
            // The position is chosen first so that PerformZoom, which ends with PerformPosition,
            // places the picture accordingly.
            if (m_tOptions.m_bZoomCenter)
            {
                m_tImagePosition = ImagePosition.Centered;
            }
            else
            {
                m_tImagePosition = ImagePosition.TopLeft;
            }
            if (m_tOptions.m_bZoomToWindow)
            {
                PerformZoom(ActionType.ZoomFit);
            }
            else
            {
                PerformZoom(ActionType.ZoomOrigin);
            }
        }

        // Refreshes the zoom value for the image box and the picture edit class.
        // The bUpdateImagePosition was used for the resize event.
        private void PerformRefreshZoom(bool bUpdateImagePosition)
        {
            switch (m_tZoomType)
            {
                // Fits the picture into the pictures window.
                case ZoomType.FitToWindow:
                    // Fit-to-window keeps the aspect ratio: it fits one side, and if the other
                    // side then overflows the client area, it fits that side instead. An 800x700
                    // picture in a 400x300 area first gets 400x350, which is too tall, so it
                    // becomes 342x300.
                    this.PnlBackground.AutoScroll = false;
                    if (m_iWidth > m_iHeight)
                    {
                        // Fits by width.
                        ImgMain.Width = ClientSize.Width;
                        ImgMain.Height = (int)(ImgMain.Width * ((double)m_iHeight / (double)m_iWidth));
                        if (ImgMain.Height > ClientSize.Height)
                        {
                            // Fits by height.
                            ImgMain.Height = ClientSize.Height;
                            ImgMain.Width = (int)(ImgMain.Height * ((double)m_iWidth / (double)m_iHeight));
                        }
                    }
                    else
                    {
                        // For portrait and square pictures, scrolling is switched on again right
                        // after being switched off above.
                        if (this.PnlBackground.AutoScroll == false)
                        {
                            this.PnlBackground.AutoScroll = true;
                        }
                        // Fits by height.
                        ImgMain.Height = ClientSize.Height;
                        // A 300x600 picture in a 400x300 area gets height 300 and width 150, which
                        // fits.
                        ImgMain.Width = (int)(ImgMain.Height * ((double)m_iWidth / (double)m_iHeight));
                        if (ImgMain.Width > ClientSize.Width)
                        {
                            // Fits by width.
                            ImgMain.Width = ClientSize.Width;
                            ImgMain.Height = (int)(ImgMain.Width * ((double)m_iHeight / (double)m_iWidth));
                        }
                    }
                    break;

                // Uses the pictures size.
                case ZoomType.OriginSize:
                    // Original size shows the picture pixel for pixel, with scrolling for anything
                    // larger than the window.
                    if (this.PnlBackground.AutoScroll == false)
                    {
                        this.PnlBackground.AutoScroll = true;
                    }
                    ImgMain.Width = m_iWidth;
                    ImgMain.Height = m_iHeight;
                    break;

                // Uses zoom by value.
                case ZoomType.ZoomedByValue:
                    if (this.PnlBackground.AutoScroll == false)
                    {
                        this.PnlBackground.AutoScroll = true;
                    }
                    // The size is truncated to whole pixels: 801 times 0.5 gives 400.
                    ImgMain.Width = (int)(m_iWidth * m_dZoomValue);
                    ImgMain.Height = (int)(m_iHeight * m_dZoomValue);
                    break;
            }
            // Callers that position the picture themselves pass false.
            if (bUpdateImagePosition)
            {
                PerformPosition(m_tImagePosition);
            }
        }

        // Gets the current zoom factor from the image box.
        public double GetZoomValue()
        {
            // Returns 1 for an empty picture without touching m_dZoomValue.
            if ((m_iWidth == 0) || (m_iHeight == 0))
            {
                return 1;
            }

            // The factor is taken along the longer side: an 800x400 picture shown at 400x200 gives
            // 0.5.
            if (m_iWidth < m_iHeight)
            {
                m_dZoomValue = (double)ImgMain.Height / (double)m_iHeight;
            }
            else
            {
                m_dZoomValue = (double)ImgMain.Width / (double)m_iWidth;
            }
            // The edit class gets separate X and Y factors, because fitted and truncated box sizes
            // can differ slightly from one uniform ratio.
            this.m_tPictureEdit.EditZoomFactorX = ((double)ImgMain.Width / (double)m_iWidth);
            this.m_tPictureEdit.EditZoomFactorY = ((double)ImgMain.Height / (double)m_iHeight);

            return m_dZoomValue;
        }

        // Performs a thumbnail layout to the picture.
        private void PerformPosition(ImagePosition tPosition)
        {
            // Starts from the current offsets, so a scrolled picture keeps its place unless a rule
            // below moves it.
            int iImageLeft = ImgMain.Left;
            int iImageTop = ImgMain.Top;

            // Avoids unused space in the picture's window while resizing, if the top left position is set by the user.
            if ((tPosition == ImagePosition.TopLeft) &&
                (m_tImagePosition != ImagePosition.TopLeft))
            {
                iImageLeft = 0;
                iImageTop = 0;
            }
            // Centering only applies while the whole box fits: a 400x200 box in a 500x300 area
            // goes to 50, 50. Otherwise positive offsets are reset to 0 and negative, scrolled
            // ones are kept.
            if (tPosition == ImagePosition.Centered)
            {
                if ((ImgMain.Width <= ClientSize.Width) && (ImgMain.Height <= ClientSize.Height))
                {

                    iImageLeft = (ClientSize.Width - ImgMain.Width) / 2;
                    iImageTop = (ClientSize.Height - ImgMain.Height) / 2;
                }
                else
                {
                    if (ImgMain.Left > 0)
                    {
                        iImageLeft = 0;
                    }
                    if (ImgMain.Top > 0)
                    {
                        iImageTop = 0;
                    }
                }
            }
            // Left and Top are only assigned when they change.
            if (ImgMain.Left != iImageLeft)
            {
                ImgMain.Left = iImageLeft;
            }
            if (ImgMain.Top != iImageTop)
            {
                ImgMain.Top = iImageTop;
            }
            // The requested position becomes the current one, then the zoom factor is refreshed
            // from the box.
            m_tImagePosition = tPosition;
            GetZoomValue();
        }

        // Performs showing the next frame from the loaded picture.
        private void PerformNextFrame()
        {
            // Single-frame pictures and non-TIF pictures keep the count at 1 and do not step.
            if (m_iFrameCount == 1)
            {
                return;
            }
            try
            {
                // Stops at the last frame: with 3 frames, position 2 does not advance.
                if (m_iFramePosition < (m_iFrameCount - 1))
                {
                    m_iFramePosition++;
                    // The active frame is switched on the edit class's picture and a bitmap copy
                    // of it is displayed, the same way LoadPicture shows the first TIF frame.
                    m_tPictureEdit.GetImage().SelectActiveFrame(FrameDimension.Page, m_iFramePosition);
                    ImgMain.Image = m_tPictureEdit.GetBitmap();
                }
            }
            catch (Exception)
            {
            }
        }

        // Performs showing the previous frame from the loaded picture.
        private void PerformPreviousFrame()
        {
            if (m_iFrameCount == 1)
            {
                return;
            }
            try
            {
                // Stops at the first frame, position 0.
                if (m_iFramePosition > 0)
                {
                    m_iFramePosition--;
                    m_tPictureEdit.GetImage().SelectActiveFrame(FrameDimension.Page, m_iFramePosition);
                    ImgMain.Image = m_tPictureEdit.GetBitmap();
                }
            }
            catch (Exception)
            {
            }
        }

        // Performs updating the form caption and the tab text.
        private void PerformUpdateTitles()
        {
            string sTitle;
            // Only an existing file gives the title its name; new, pasted or deleted files show
            // the localized unnamed text.
            if (m_sFileName != "" && File.Exists(m_sFileName))
            {
                sTitle = Path.GetFileName(m_sFileName);
            }
            else
            {
                sTitle = m_sMUnnamed;
            }
            string sText = sTitle;
            // An asterisk marks unsaved changes, as in "cat.png*".
            if (m_bIsModified)
            {
                sText = sText + "*";
            }
            // Without a tab page nothing is written, m_sTitle included, as happens during
            // construction.
            if (m_tTabPage != null)
            {
                // Form caption and tab text are only rewritten when the title or the text actually
                // changed.
                if ((m_sTitle != sTitle) || (this.Text != sText))
                {
                    m_sTitle = sTitle;
                    this.Text = sText;
                    m_tTabPage.Text = sText;
                }
            }
        }

        // Performs updating childform settings.
        private void PerformUpdateSettings(bool bSetLanguage)
        {
            // Titles are refreshed before the language is loaded and again afterwards, since the
            // unnamed text may have changed.
            this.PerformUpdateTitles();
            this.Font = m_tOptions.m_tFont;
            // Applies the color copy made in the constructor, not the live option colors.
            m_tFormColors.AssignColorsToForm(this);

            this.PnlBackground.BackColor = m_tOptions.m_tWindowColor;
            m_tPictureEdit.EditMouseCoordAllowOverlap = m_tOptions.m_bEditMouseCoordAllowOverlap;
            m_tPictureEdit.EditSelectionAllowOverlap = m_tOptions.m_bEditSelectionAllowOverlap;
            // JPEG quality and transparency settings are passed on here, so a settings update also
            // affects the next save.
            m_tPictureEdit.JPEGQuality = m_tOptions.m_iJPEGQuality;
            m_tPictureEdit.UseTransparency = m_tOptions.m_bImageUseTransparency;
            m_tPictureEdit.TransparentColor = m_tOptions.m_tImageTransparentColor;

            if (bSetLanguage)
            {
                SetLanguage();
                PerformUpdateTitles();
            }
        }

        // Returns a current line for the statusbar.
        public string GetStatusText()
        {
            string sStatusTitle = "";

            // Begins with the caption, asterisk included.
            if (this.Text != null)
            {
                sStatusTitle = this.Text;
            }
            // A picture without a size shows three dots in place of size and zoom.
            if ((m_iWidth <= 0) || (m_iHeight <= 0))
            {
                sStatusTitle += "...";
            }
            else
            {
                sStatusTitle = sStatusTitle + " [" + m_iWidth.ToString() + " x " +
                    m_iHeight.ToString() + "]";
                // Gives, for example, "cat.png* [800 x 600] 50%"; calling GetZoomValue also
                // updates the edit class's zoom factors.
                sStatusTitle = sStatusTitle + " " + ((int)(GetZoomValue() * 100.0)).ToString() + "%";
            }
            return sStatusTitle;
        }

        // Retrieves the image.
        public Image GetImage()
        {
            // Returns the displayed image, which for multi-frame TIF files is the bitmap copy of
            // the current frame, not the loaded picture.
            return ImgMain.Image;
        }

        // Assigns the language to the GUI.
        private void SetLanguage()
        {
            // Each entry falls back to the English default given here; the {0} in the messages
            // receives a file name or title.
            m_sMUnnamed = m_tLanguage.EntryGetString("FrmChild.m_sMUnnamed", "Unnamed");
            m_sMLoadingFailed = m_tLanguage.EntryGetString("FrmChild.m_sMLoadingFailed", "Failed to load file '{0}'.");
            m_sMSavingFailed = m_tLanguage.EntryGetString("FrmChild.m_sMSavingFailed", "Failed to save file '{0}'.");
            m_sMSaveChanges = m_tLanguage.EntryGetString("FrmChild.m_sMSaveChanges", "Save changes to file '{0}'?");
        }
    }
}
