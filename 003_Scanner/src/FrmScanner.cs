/*
 * Runs the main window of a TWAIN scanning tool. It turns each scanned DIB memory block into a
 * Bitmap and keeps the bitmaps in m_tlImages, in the same order as the LisImages items and
 * ImlPreview thumbnails, so menu actions map a list index straight to an image. MenAquire_Click
 * registers the form as a message filter, and PreFilterMessage passes every message to the TWAIN
 * wrapper until a transfer or close command arrives. GetImages then rebuilds the list, and
 * EndOfScan unhooks the filter and may auto-save and quit. Settings and language load at
 * construction and are saved on closing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Scanner
{
    public partial class FrmScanner : Form, System.Windows.Forms.IMessageFilter
    {
        // needed structure to restore bitmaps
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        internal class BITMAPINFOHEADER
        {
            /// <summary>
            /// Size of this header in bytes; the colour table and then the pixel rows start this
            /// many bytes after the block start, which GetBitmapFromDIBPointer relies on.
            /// </summary>
            public int biSize;
            public int biWidth;
            /// <summary>
            /// Row count of the DIB; it is also used as the Bitmap height and the number of scan
            /// lines copied.
            /// </summary>
            public int biHeight;
            public short biPlanes;
            /// <summary>
            /// Bits per pixel; together with biWidth it fixes the padded row length and, at 8 or
            /// less, the default palette size.
            /// </summary>
            public short biBitCount;
            public int biCompression;
            public int biSizeImage;
            public int biXPelsPerMeter;
            public int biYPelsPerMeter;
            /// <summary>
            /// Number of palette entries; zero means the full 2^biBitCount palette for low bit
            /// depths, which GetBitmapFromDIBPointer fills in.
            /// </summary>
            public int biClrUsed;
            public int biClrImportant;
        }
        /// <summary>
        /// Paints DIB rows onto a device context; here it copies the scanner DIB into a new Bitmap
        /// through that bitmap's HDC.
        /// </summary>
        [DllImport("gdi32.dll", ExactSpelling = true)]
        internal static extern int SetDIBitsToDevice(IntPtr hdc, int xdst, int ydst, int width, int height, int xsrc, int ysrc, int start, int lines, IntPtr bitsptr, IntPtr bmiptr, int color);
        /// <summary>
        /// Turns the global memory handle that the TWAIN transfer returns into a readable pointer
        /// to the DIB.
        /// </summary>
        [DllImport("kernel32.dll", ExactSpelling = true)]
        internal static extern IntPtr GlobalLock(IntPtr handle);
        /// <summary>
        /// Releases a global memory block; GetBitmapFromDIBPointer calls it after the pixels have
        /// been copied.
        /// </summary>
        [DllImport("kernel32.dll", ExactSpelling = true)]
        internal static extern IntPtr GlobalFree(IntPtr handle);

        // class variables
        private ClassOptions m_tOptions;        // options entire application
        /// <summary>
        /// Current translation table; SetLanguage reads every menu text and message from it, with a
        /// built-in fallback for each entry.
        /// </summary>
        private ClassInit m_tLanguage;          // language translations
        /// <summary>
        /// Wrapper around TWAIN; it needs Init with a window handle before Select or Acquire can
        /// work, and Finish on closing.
        /// </summary>
        private TwainLib.Twain m_tTwain;        // TWAIN services
        /// <summary>
        /// Scanned pages, index-aligned with LisImages items and ImlPreview images; print, copy,
        /// preview, remove and save all index into it with a list position.
        /// </summary>
        private List<Bitmap> m_tlImages;        // images
        /// <summary>
        /// Scanning log, filled through AddLogMessage by reference and shown by FrmLog; it can be
        /// cleared before a new scan.
        /// </summary>
        private List<string> m_slLog;           // log of scanning mechanics
        // messages
        private string m_sMNoTwainDevice;
        /// <summary>
        /// Loaded by SetLanguage together with the other messages.
        /// </summary>
        private string m_sMFailedToSave;
        // command line parameter
        private string m_sOutputFileName; // output file from command line
        // other variables
        // workaround to memorize state when the twain box shows
        private bool m_bWasMaximized;
        /// <summary>
        /// Gates the no-device message box in MenSelectSource_Click; it is only set to true here.
        /// </summary>
        private bool m_bShowMessages;
        /// <summary>
        /// True while this form is registered with Application.AddMessageFilter, so adding and
        /// removing stay paired and EndOfScan runs its work once per scan.
        /// </summary>
        private bool m_bMsgFilter;          // message filter connected

        public FrmScanner()
        {
            InitializeComponent();

            // some own settings
            m_tOptions = new ClassOptions();
            // Created with the internal charset before the ini file is read; DialogInit sets the
            // charset again once the stored options are known.
            m_tLanguage = new ClassInit(false, m_tOptions.m_sCharsetInternal);
            m_tTwain = new TwainLib.Twain();
            m_tlImages = new List<Bitmap>();
            m_slLog = new List<string>();
            m_bShowMessages = true;
            m_bMsgFilter = false;
            // Empty means no command-line output file; EndOfScan only auto-saves when this holds a
            // name.
            m_sOutputFileName = "";
            // enable double buffering
            LisImages.GetType().GetProperty("DoubleBuffered",
                System.Reflection.BindingFlags.NonPublic |
                System.Reflection.BindingFlags.Instance).SetValue(LisImages, true, null);

            // Runs after every field exists, because it reads options, sets the language and
            // applies colours. The line above sets ListView.DoubleBuffered through reflection
            // because that property is not public.
            DialogInit(); // initialize Dialog
        }

        // initialize Dialog
        private void DialogInit()
        {
            // must remember
            m_tOptions.InitHomeFolders(true);
            // InitHomeFolders must run first, since it sets the application folder that the ini
            // path is built from.
            m_tOptions.m_sIniFile = m_tOptions.m_sAppDir + ClassOptions.SCANNER_FILE;
            // initial values
            m_bWasMaximized = false; // memorize state when the twain box shows
            // read specific options
            m_tOptions.LoadIniFile(m_tOptions.m_sIniFile);
            // Loading the ini file can change the internal charset, so the translation table is
            // switched to it before any language file is read.
            m_tLanguage.SetCharset(m_tOptions.m_sCharsetInternal);   // set internal encoding
            // languages setup
            SetLanguageMenu(m_tOptions.m_sLanguageName);
            // position window
            m_tOptions.m_tWindowPos.SetToForm(this);
            // setup font only if custom values of font
            if (!m_tOptions.m_bUseBuildInFont)
            {
                // With font settings on, CreateFont gets the stored name and size and the
                // icon-title font as fallback; otherwise the icon-title font is used. The result
                // is kept in the options for other dialogs.
                this.Font = (m_tOptions.m_bUseFontSettings) ?
                    m_tOptions.CreateFont(m_tOptions.m_sFontName, m_tOptions.m_fFontSize,
                    SystemFonts.IconTitleFont) :
                    SystemFonts.IconTitleFont;
                m_tOptions.m_tFont = this.Font;
            }
            // Menus always use the system menu font, whatever form font was chosen, and the popup
            // menu copies it.
            MenMain.Font = SystemFonts.MenuFont;
            PopImages.Font = MenMain.Font;

            // Resizes the thumbnail list for the screen DPI; the two values match the height and
            // width of the designer's ImlPreview size.
            m_tOptions.ScaleImageList(ref ImlPreview, m_tOptions.CalcDPIValue(132),
                m_tOptions.CalcDPIValue(200));

            // apply options to form
            ApplyOptions();
        }

        // apply options
        private void ApplyOptions()
        {
            // assign colors
            m_tOptions.m_tFormColors.AssignColorsToForm(this);
        }

        // init dialog as soon as possible
        private void FrmScanner_Shown(object sender,
            System.EventArgs e)
        {
            // Copy of the startup arguments; the first entry is dropped before parameters are
            // read.
            List<string> slCmdParam;

            slCmdParam = new List<string>(m_tOptions.m_saArgs);

            // Done here rather than in the constructor because the window handle TWAIN needs
            // exists once the form is shown.
            m_tTwain.Init(this.Handle);

            // Only entries after the first count as parameters; with none the tool just waits for
            // menu use.
            if(slCmdParam.Count > 1)
            {
                slCmdParam.RemoveAt(0);

                // One or two parameters are accepted, such as the acquire keyword followed by an
                // output file; any other count is ignored.
                if (slCmdParam.Count == 1 || slCmdParam.Count == 2)
                {
                    // Lower-cased so the keyword match ignores case.
                    string sParam = slCmdParam[0].ToLower();
                    if (sParam == ClassOptions.SCANNER_SOURCE_PARAM)
                    {
                        // Source-selection mode shows the TWAIN chooser and closes the tool right
                        // after it returns.
                        MenSelectSource_Click(sender, e);
                        MenExit_Click(sender, e);
                    }
                    else if (sParam == ClassOptions.SCANNER_AQUIRE_PARAM)
                    {
                        // With a file name, EndOfScan saves the scanned pages in numbered files
                        // and exits; without one, the scan just fills the list.
                        if (slCmdParam.Count == 2)
                            m_sOutputFileName = slCmdParam[1];
                        MenAquire_Click(sender, e);
                    }
                }
            }
        }

        // form resize
        private void FrmScanner_Resize(object sender,
            System.EventArgs e)
        {
            // Records a maximized state so the closing handler can store it even if the window is
            // later shown differently.
            if (WindowState == FormWindowState.Maximized)
            {
                m_bWasMaximized = true;   // memorize state, when the twain box shows
                return;
            }

            // Restoring to normal clears the flag, while minimizing leaves it, so a maximized
            // window that is minimized is still saved as maximized.
            if (WindowState != FormWindowState.Minimized && m_bWasMaximized)
            {
                m_bWasMaximized = false;
            }
        }

        // form closing
        private void FrmScanner_FormClosing(object sender,
            System.Windows.Forms.FormClosingEventArgs e)
        {
            // The window position is taken before the ini file is written, so the saved file holds
            // the final position.
            m_tOptions.m_tWindowPos.GetFromForm(this, m_bWasMaximized);

            m_tOptions.SaveIniFile(m_tOptions.m_sIniFile);
            // Closes the TWAIN session after the settings have been saved.
            m_tTwain.Finish();
        }

        // show scanner selection box
        private void MenSelectSource_Click(object sender,
            System.EventArgs e)
        {
            // Shows the source chooser; only a Failure result is treated as an error, and any
            // other code is logged as success.
            TwainLib.TwRC tReturnCode = m_tTwain.Select();
            m_tOptions.AddLogMessage(ref m_slLog, "Selecting source");
            if (tReturnCode == TwainLib.TwRC.Failure)
                m_tOptions.AddLogMessage(ref m_slLog, "Failure");
            else
                m_tOptions.AddLogMessage(ref m_slLog, "Success");
            if (tReturnCode == TwainLib.TwRC.Failure && m_bShowMessages)
                MessageBox.Show(this, m_sMNoTwainDevice, this.Text);
        }

        // scan pictures
        private void MenAquire_Click(object sender,
            System.EventArgs e)
        {
            // Clears the list and the log together, so the log then only covers the new scan.
            if (m_tOptions.m_bClearListBeforeScan)
            {
                MenClear_Click(sender, e ); // first clear all existing items
                m_tOptions.ClearLog(ref m_slLog);
            }

            // The filter stays registered until EndOfScan, so a second acquire during a scan does
            // not add it twice.
            if (!m_bMsgFilter) // connect filter handler
            {
                m_bMsgFilter = true;
                Application.AddMessageFilter(this);
            }

            // If Acquire fails, no TWAIN message will end the scan, so EndOfScan runs at once to
            // unhook the filter; with no images it neither saves nor exits.
            m_tOptions.AddLogMessage(ref m_slLog, "Aquiring");
            if(!m_tTwain.Acquire())
            {
                m_tOptions.AddLogMessage(ref m_slLog, "Failure");
                EndOfScan();
            }
        }

        // save picture under filename
        private void MenSaveAs_Click(object sender,
            System.EventArgs e)
        {
            // Nothing to save with an empty list, so the dialog is not shown.
            if (LisImages.Items.Count <= 0)
                return;

            // Saves without forced numbering: one page keeps the chosen name, and several pages
            // get 1, 2, 3 added.
            if(SvdSave.ShowDialog() == DialogResult.OK)
                // save pictures with filename; a failed page is told
                if (!SaveScannedImages(SvdSave.FileName, false))
                    MessageBox.Show(this, m_sMFailedToSave, this.Text);
        }

        // open preview for print
        private void MenPrint_Click(object sender,
            System.EventArgs e)
        {
            // Only the first selected item is printed, even if several are selected.
            int iSelectedObj = -1;

            // find selected object
            for (int iObj = 0; iObj < LisImages.Items.Count; ++iObj)
            {
                if (LisImages.Items[iObj].Selected)
                {
                    iSelectedObj = iObj;
                    break;
                }
            }

            if (iSelectedObj == -1)
                return;

            // The preview dialog gets the image at the same index, which relies on LisImages and
            // m_tlImages staying aligned.
            FrmPrintPreviewPicture tForm = new FrmPrintPreviewPicture(
                this.Font, m_tLanguage, m_tOptions);

            // Caption text is the current time formatted with SCANNER_DATETIME_FORMAT and the
            // fixed scanner title.
            tForm.DialogInit(m_tlImages[iSelectedObj],
                DateTime.Now.ToString(ClassOptions.SCANNER_DATETIME_FORMAT),
                ClassOptions.SCANNER_TITLE);
            tForm.ShowDialog(this);
        }

        // close
        private void MenExit_Click(object sender,
            System.EventArgs e)
        {
            // close form
            Close();
        }

        // select all pictures
        private void MenSelectAll_Click(object sender,
            System.EventArgs e)
        {
            // Setting Selected on each item also selects items that are not visible.
            for (int iObj = 0; iObj < LisImages.Items.Count;
                ++iObj)
                LisImages.Items[iObj].Selected = true;
        }

        // invert all selections
        private void MenInvertSelection_Click(object sender,
            System.EventArgs e)
        {
            // Flips each item, so selected pages become unselected and the reverse.
            for (int iObj = 0; iObj < LisImages.Items.Count;
                ++iObj)
                LisImages.Items[iObj].Selected =
                    !LisImages.Items[iObj].Selected;
        }

        // remove selected pictures
        private void MenRemove_Click(object sender,
            System.EventArgs e)
        {
            // delete selection
            for (int iObj = 0; iObj < LisImages.Items.Count;
                ++iObj)
                if (LisImages.Items[iObj].Selected)
                {
                    // delete
                    LisImages.Items.RemoveAt(iObj);
                    // Removed at the same index as the list item to keep both lists aligned.
                    m_tlImages.RemoveAt(iObj);
                    // The next item has moved into this slot; decrementing makes the loop test it.
                    // Example: with items 0 to 3 and 1 and 2 selected, removing 1 moves the old 2
                    // to index 1, which is then checked and removed too.
                    --iObj; // correct index to new length 
                }
        }

        // clear all in this tool
        private void MenClear_Click(object sender,
            System.EventArgs e)
        {
            // BeginUpdate and EndUpdate hold back redrawing while the list, images and thumbnails
            // are emptied together.
            LisImages.BeginUpdate();

            LisImages.Items.Clear();
            m_tlImages.Clear();
            ImlPreview.Images.Clear();

            LisImages.EndUpdate();
        }

        // copy selected picture to cb
        private void MenCopy_Click(object sender,
            System.EventArgs e)
        {
            // As with printing, only the first selected page is copied.
            int iSelectedObj = -1;

            // find selected object
            for (int iObj = 0; iObj < LisImages.Items.Count; ++iObj)
            {
                if (LisImages.Items[iObj].Selected)
                {
                    iSelectedObj = iObj;
                    break;
                }
            }

            if (iSelectedObj == -1)
                return;

            // Clipboard failures, such as another process holding it, are caught so the copy
            // simply does nothing.
            try
            {
                // clipboard paste method
                if (!m_tOptions.m_bClipboardAsText)
                    Clipboard.SetImage(m_tlImages[iSelectedObj]);
                // classic paste method
                else
                {
                    // Text mode passes the bitmap to ClassPicture, which writes it to the
                    // clipboard in its own text form.
                    ClassPicture tPicture = new
                        ClassPicture(m_tlImages[iSelectedObj]);
                    tPicture.SaveToClipboardText();
                }
            }
            catch (Exception)
            {
            }
        }

        // open log
        private void MenViewLog_Click(object sender,
            System.EventArgs e)
        {
            // The log dialog gets the current log list, so it shows entries up to this moment.
            FrmLog tForm = new FrmLog(this.Font, m_tLanguage, m_tOptions, m_slLog);
            tForm.ShowDialog(this);
        }

        // show options dialog
        private void MenOptions_Click(object sender,
            EventArgs e)
        {
            // Options are passed by reference; StoreOptions writes the dialog values back into
            // m_tOptions only when OK is pressed.
            FrmOptions tForm = new FrmOptions(
                this.Font, m_tLanguage, ref m_tOptions);

            tForm.InitOptions();
            if (tForm.ShowDialog() == DialogResult.OK)
            {
                // After storing, the form takes the dialog's font and colours are applied again,
                // so changes show at once.
                tForm.StoreOptions();
                // apply font to all
                this.Font = tForm.Font;
                // update menu
                ApplyOptions();
            }
        }

        // language dialog
        public void MenLanguage_Click(object sender,
            EventArgs e)
        {
            FrmLanguage tForm = new FrmLanguage(
                this.Font, ref m_tOptions);

            if (tForm.ShowDialog() == DialogResult.OK)
            {
                // The chosen file is kept in the options and the menu texts are reloaded from it.
                m_tOptions.m_sLanguageFile = tForm.m_sCurrentLanguageFile;
                SetLanguage(m_tOptions.m_sLanguageFile);
            }
        }

        // display help
        private void MenUsage_Click(object sender, EventArgs e)
        {
            // Help and info dialogs get the current font, language and options.
            FrmHelp tForm = new FrmHelp(this.Font, m_tLanguage, m_tOptions);
            tForm.ShowDialog();
        }

        // display info
        private void MenInfo_Click(object sender, EventArgs e)
        {
            FrmInfo tForm = new FrmInfo(this.Font, m_tLanguage, m_tOptions);
            tForm.ShowDialog();
        }

        // display big preview
        private void LisImages_MouseDoubleClick(object sender,
            System.Windows.Forms.MouseEventArgs e)
        {
            // Opens the preview for the first selected item only, then stops the loop.
            FrmPreview tForm;

            // open dialog with selected image
            for (int iObj = 0; iObj < LisImages.Items.Count; ++iObj)
            {
                if(LisImages.Items[iObj].Selected)
                {
                    // The whole image list goes in by reference with the start index, so the
                    // preview can reach the other pages as well.
                    tForm = new FrmPreview(this.Font,
                        m_tLanguage, m_tOptions, ref m_tlImages, iObj);
                    // The stored preview position is applied before showing and read back
                    // afterwards; false means the maximized flag is not recorded for it.
                    m_tOptions.m_tPreviewPos.SetToForm(tForm);
                    tForm.ShowDialog(this);
                    m_tOptions.m_tPreviewPos.GetFromForm(tForm, false);
                    break;
                }
            }
        }

        // the filter for twain mechanics
        bool System.Windows.Forms.IMessageFilter.PreFilterMessage(ref Message tMessage)
        {
            // Every message passes through TWAIN while the filter is registered, and two log lines
            // are added for each, so the log grows with all window traffic during a scan.
            TwainLib.TwainCommand tCmd = m_tTwain.PassMessage(ref tMessage);

            m_tOptions.AddLogMessage(ref m_slLog, "Message type: " + tMessage.Msg.ToString());
            m_tOptions.AddLogMessage(ref m_slLog, "Twain command: " + tCmd.ToString());

            // not a twain message
            if (tCmd == TwainLib.TwainCommand.Not)
                return false;

            // Returning true below consumes the message, so TWAIN messages never reach normal
            // window handling.
            switch (tCmd)
            {
                // A close request and a close confirmation are handled the same way: end the scan,
                // then close the source.
                case TwainLib.TwainCommand.CloseRequest:
                    {
                        EndOfScan();
                        m_tTwain.CloseSrc();
                        break;
                    }
                case TwainLib.TwainCommand.CloseOk:
                    {
                        EndOfScan();
                        m_tTwain.CloseSrc();
                        break;
                    }
                case TwainLib.TwainCommand.TransferReady:
                    {
                        // Images are taken while the source is still open; converting them before
                        // EndOfScan matters, because the auto-save in EndOfScan checks the
                        // refreshed list count.
                        ArrayList tlScannedImages = m_tTwain.TransferPictures();
                        m_tTwain.CloseSrc();
                        GetImages(tlScannedImages);
                        EndOfScan();
                        break;
                    }
                // Device events are consumed without any action.
                case TwainLib.TwainCommand.DeviceEvent:
                    {
                        break;
                    }
            }

            return true;
        }

        // scan ended
        private void EndOfScan()
        {
            // The flag makes this run once per scan: after a transfer has ended the scan, a later
            // close message finds it false and does nothing.
            if(m_bMsgFilter)
            {
                // disconnect filter
                Application.RemoveMessageFilter(this);
                m_bMsgFilter = false;

                m_tOptions.AddLogMessage(ref m_slLog, "End of scan");

                // to be sure
                Activate();

                // auto save
                if(m_sOutputFileName != "" && LisImages.Items.Count > 0)
                {
                    // Command-line mode saves with forced numbering even for one page, tells a
                    // failed page, then closes the tool.
                    if (!SaveScannedImages(m_sOutputFileName, true))
                        MessageBox.Show(this, m_sMFailedToSave, this.Text);
                    MenExit_Click(null, null);
                }
            }
        }

        // get images from list of pointers
        private void GetImages(ArrayList tlScanningImages)
        {
            // Each entry of the TWAIN list holds a global memory handle to one DIB.
            IntPtr tDIBPointer;
            Bitmap image;

            for (int iObj = 0; iObj < tlScanningImages.Count; ++iObj)
            {
                tDIBPointer = (IntPtr)tlScanningImages[iObj];
                image = GetBitmapFromDIBPointer(tDIBPointer);
                // Pages that fail to convert come back as null and are skipped without a log
                // entry.
                if (image != null)
                {
                    m_tlImages.Add(image); // add to internal list
                    m_tOptions.AddLogMessage(ref m_slLog, "Image received: " +
                        image.Width.ToString() + " x " + image.Height.ToString());
                }
            }
            // The whole thumbnail list is rebuilt, so earlier pages keep their places and new ones
            // follow.
            RefreshLisImages();
        }

        // refresh list of pictures
        private void RefreshLisImages()
        {
            System.Windows.Forms.ListViewItem tLvi;
            Image tThumb;

            // Items and thumbnails are cleared together so ImageIndex values can be assigned from
            // zero again.
            LisImages.BeginUpdate();

            LisImages.Items.Clear();
            ImlPreview.Images.Clear(); // delete images

            LisImages.EndUpdate();

            for (int iObj = 0; iObj < m_tlImages.Count; ++iObj)
            {
                // Items are labelled 1, 2, 3 in the same order as m_tlImages.
                tLvi = LisImages.Items.Add((iObj + 1).ToString());

                // GetThumbnail fits the page to the image list size; the thumbnail is added in the
                // same order, so its index equals iObj.
                m_tOptions.GetThumbnail(m_tlImages[iObj],
                    ImlPreview, out tThumb);
                ImlPreview.Images.Add(tThumb);

                tLvi.ImageIndex = iObj;
            }
        }

        // get bitmap from windows DIB pointer
        private Bitmap GetBitmapFromDIBPointer(IntPtr tDIBPointer)
        {
            Bitmap tImage;
            try
            {
                BITMAPINFOHEADER tHeader;

                // get dib pointer
                IntPtr ptrDib = GlobalLock(tDIBPointer);

                tHeader = new BITMAPINFOHEADER();
                // Copies the header fields from the start of the locked DIB block.
                Marshal.PtrToStructure(ptrDib, tHeader);
                // Drivers may leave the image size at zero, so it is computed from padded rows:
                // each row is rounded up to a multiple of 32 bits. Example: width 101 at 24 bits
                // gives 2424 bits, 2455 after adding 31, 2432 after masking, so 304 bytes per row
                // times biHeight.
                if (tHeader.biSizeImage == 0)
                    tHeader.biSizeImage = ((((tHeader.biWidth * tHeader.biBitCount) + 31) & ~31) >> 3) * tHeader.biHeight;

                int clrUsed = tHeader.biClrUsed;
                // A zero palette count at 8 bits or less means a full palette, such as 256 entries
                // for 8 bits; deeper images keep zero and have no table.
                if (clrUsed == 0 && tHeader.biBitCount <= 8)
                {
                    clrUsed = 1 << tHeader.biBitCount;
                }

                //Ptr to bitsptr ;
                long lBits = (clrUsed * 4) + tHeader.biSize + (long)ptrDib;
                IntPtr p = (IntPtr)lBits;

                // A new Bitmap of the same size receives the pixels; drawing through its HDC lets
                // GDI convert the DIB format.
                tImage = new Bitmap(tHeader.biWidth, tHeader.biHeight);
                Graphics graphics = Graphics.FromImage(tImage);
                IntPtr hdc = graphics.GetHdc();
                // All rows from 0 to the full height are copied; the header pointer describes the
                // format, and 0 selects RGB colour-table entries.
                SetDIBitsToDevice(hdc, 0, 0, tImage.Width, tImage.Height, 0, 0, 0, tImage.Height, p, ptrDib, 0);
                graphics.ReleaseHdc(hdc);
                GlobalFree(ptrDib);

                return tImage;
            }
            catch (Exception)
            {
                // Any failure in locking, reading or drawing yields null, which GetImages skips.
                return null;
            }
        }

        // save all scanned images
        public bool SaveScannedImages(string sFileName, bool bForceNumber)
        {
            // One ClassPicture is reused for every page; SetImage swaps in each bitmap before
            // saving.
            ClassPicture tPicture = new ClassPicture();
            // The file name is split into folder, base name and extension so a number can be put
            // between name and extension.
            string sPath = m_tOptions.AddPathSeparator(Path.GetDirectoryName(sFileName));
            string sExt = Path.GetExtension(sFileName);
            string sName = Path.GetFileNameWithoutExtension(sFileName);
            string sCurFileName;
            bool bResult = true;

            // Without forced numbering, a single page keeps the exact chosen name; with several,
            // page.png becomes page1.png, page2.png and so on.
            if (!bForceNumber)
            {
                if (LisImages.Items.Count == 1)
                {
                    tPicture.SetImage(m_tlImages[0]);
                    return tPicture.SaveToFile(sFileName);
                }

                for (int iObj = 0; iObj < LisImages.Items.Count; ++iObj)
                {
                    // The loop bound is the list item count while it indexes m_tlImages, so both
                    // must hold the same number of entries.
                    sCurFileName = sPath + sName + (iObj + 1).ToString() + sExt;

                    tPicture.SetImage(m_tlImages[iObj]);
                    // A failed save marks the result false but the other pages are still saved.
                    if (!tPicture.SaveToFile(sCurFileName))
                        bResult = false;
                }
            }
            else
            {
                for (int iObj = 0; iObj < LisImages.Items.Count; ++iObj)
                {
                    // Forced numbering formats the index through NumberToString, so even a single
                    // page gets a number in its name.
                    sCurFileName = sPath + sName +
                        m_tOptions.NumberToString(iObj + 1, 1001).ToString()
                        + sExt;

                    tPicture.SetImage(m_tlImages[iObj]);
                    if (!tPicture.SaveToFile(sCurFileName))
                        bResult = false;
                }
            }
            // True when every save succeeded, and also when there was nothing to save.
            return bResult;
        }

        // set all string in selected language
        private void SetLanguageMenu(string sDefLanguage)
        {
            // sSelLanguage is the wanted language name; it stays empty until a stored or default
            // name is found.
            string sName = "", sFilename = "", sSelLanguage = "";
            ClassInit tLanguageAll = new
                ClassInit(false, m_tOptions.m_sCharsetInternal);

            // The language list file lives in the home base folder.
            m_tOptions.m_sLanguagesFile = m_tOptions.m_sHomeBase +
                ClassOptions.LANGUAGE_FILE;

            // init default language
            if (sDefLanguage != "")
                sSelLanguage = sDefLanguage;

            // show current language
            m_tOptions.m_sLanguageFile = "";
            // An empty name makes SetLanguage skip loading a file, so the menus first get their
            // built-in texts; these stay if the list cannot be read.
            SetLanguage("");

            // load all language
            if (tLanguageAll.LoadFromFile(m_tOptions.m_sLanguagesFile, true))
            {
                // With no stored language, the list's default entry is used.
                if (sSelLanguage == "")
                    sSelLanguage = tLanguageAll.EntryGetString(
                        ClassOptions.LANGUAGE_DEFAULT, "");

                // The language file was reset above, so the search runs whenever the list loads.
                if (m_tOptions.m_sLanguageFile == "")
                {
                    // Name and file name entries are read as parallel sequences, and the walk
                    // stops once either runs out.
                    sName = tLanguageAll.EntryGetString(
                        ClassOptions.LANGUAGE_NAME, "");
                    sFilename = tLanguageAll.EntryGetString(
                        ClassOptions.LANGUAGE_FILENAME, "");

                    // search
                    while (sName != "" && sFilename != "")
                    {
                        // On a match, the file path and the chosen name are stored in the options.
                        if (sName == sSelLanguage)
                        {
                            m_tOptions.m_sLanguageFile =
                                m_tOptions.m_sHomeBase + sFilename;

                            m_tOptions.m_sLanguageName = sSelLanguage;
                            break;
                        }

                        // Both cursors are advanced together so each name stays paired with its
                        // file.
                        sName = tLanguageAll.EntryGetNextString(
                            ClassOptions.LANGUAGE_NAME);
                        sFilename = tLanguageAll.EntryGetNextString(
                            ClassOptions.LANGUAGE_FILENAME);
                    }
                }

                // Loads the found file; if nothing matched the path is empty and the built-in
                // texts remain.
                SetLanguage(m_tOptions.m_sLanguageFile);
            }
        }

        // refresh language strings
        private void SetLanguage(string sLanguageFile)
        {
            // is user selected a real language?
            if (File.Exists(sLanguageFile))
                m_tLanguage.LoadFromFile(sLanguageFile, true);

            // menu
            MenFile.Text = m_tLanguage.EntryGetString("FrmMain.MenFile", "File");
            // Each lookup takes a key and a fallback text, which is used when the loaded table has
            // no entry; without a file the table keeps what it last loaded.
            MenSelectSource.Text = m_tLanguage.EntryGetString("FrmMain.MenSelectSource", "Selection source");
            MenAquire.Text = m_tLanguage.EntryGetString("FrmMain.MenAquire", "Aquire");
            MenSaveAs.Text = m_tLanguage.EntryGetString("FrmMain.MenSaveAs", "Save pictures as ...");
            MenPrint.Text = m_tLanguage.EntryGetString("FrmMain.MenPrint", "Print");
            MenExit.Text = m_tLanguage.EntryGetString("FrmMain.MenExit", "Quit");
            MenEdit.Text = m_tLanguage.EntryGetString("FrmMain.MenEdit", "Edit");
            MenSelectAll.Text = m_tLanguage.EntryGetString("FrmMain.MenSelectAll", "Select all");
            MenInvertSelection.Text = m_tLanguage.EntryGetString("FrmMain.MenInvertSelection", "Invert selection");
            MenRemove.Text = m_tLanguage.EntryGetString("FrmMain.MenRemove", "Remove");
            MenClear.Text = m_tLanguage.EntryGetString("FrmMain.MenClear", "Clear");
            MenCopy.Text = m_tLanguage.EntryGetString("FrmMain.MenCopy", "Copy");
            MenView.Text = m_tLanguage.EntryGetString("FrmMain.MenView", "View");
            MenViewLog.Text = m_tLanguage.EntryGetString("FrmMain.MenViewLog", "View log");
            MenOptions.Text = m_tLanguage.EntryGetString("FrmMain.MenOptions", "Options");
            MenLanguage.Text = m_tLanguage.EntryGetString("FrmMain.MenLanguage", "Language");
            MenHelp.Text = m_tLanguage.EntryGetString("FrmMain.MenHelp", "?");
            MenUsage.Text = m_tLanguage.EntryGetString("FrmMain.MenUsage", "Help");
            MenInfo.Text = m_tLanguage.EntryGetString("FrmMain.MenInfo", "Info");

            // messages
            m_sMNoTwainDevice = m_tLanguage.EntryGetString("FrmMain.m_sMNoTwainDevice", "No TWAIN device found.");
            // Messages are cached in fields so later dialogs show them in the current language.
            m_sMFailedToSave = m_tLanguage.EntryGetString("FrmMain.m_sMFailedToSave", "Failed to save.");

            // popup menu
            PopSelectAll.Text = MenSelectAll.Text;
            // Popup items copy the menu texts, so this must come after the menu texts are set.
            PopInvertSelection.Text = MenInvertSelection.Text;
            PopRemove.Text = MenRemove.Text;
            PopClear.Text = MenClear.Text;
            PopSaveAs.Text = MenSaveAs.Text;
            PopCopy.Text = MenCopy.Text;
        }
    }
}
