/*
 * Main window of the capture tool. It lists the open top-level windows (name, size, id) and
 * captures the selected one through ClassCapturer in the chosen CaptureMode, or the screen
 * rectangle chosen with Define rectangle. Before a capture the window hides itself for
 * m_iHideInterval ms. The last capture shows in the preview and can be saved, printed and copied;
 * with a capture file name each capture is also written to file. Captures come from the menu, a
 * double-click in the list, the auto capture timer or the Ctrl/Shift/Alt + F key. The capture
 * settings edited here live in ClassOptions; settings and language load at construction and are
 * saved on closing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Capturer
{
    public partial class FrmCapturer : Form
    {
        // class variables
        private ClassOptions m_tOptions;        // options entire application
        private ClassInit m_tLanguage;          // language translations
        private ClassCapturer m_tCapturer;      // capture functions
        private Bitmap m_tBitmap;               // last captured image
        // messages
        private string m_sMFailedToSave;
        // other variables
        private bool m_bWasMaximized;
        private bool m_bCapturing;              // capture running, no second one meanwhile
        private bool m_bSettingsInit;           // controls being filled from the options

        public FrmCapturer()
        {
            InitializeComponent();

            // some own settings
            m_tOptions = new ClassOptions();
            m_tLanguage = new ClassInit(false, m_tOptions.m_sCharsetInternal);
            m_tCapturer = new ClassCapturer();
            m_tBitmap = null;
            m_bWasMaximized = false;
            m_bCapturing = false;
            m_bSettingsInit = false;

            DialogInit(); // initialize Dialog
        }

        // initialize Dialog
        private void DialogInit()
        {
            // must remember
            m_tOptions.InitHomeFolders(true);
            m_tOptions.m_sIniFile = m_tOptions.m_sAppDir + ClassOptions.CAPTURER_FILE;
            // read specific options
            m_tOptions.LoadIniFile(m_tOptions.m_sIniFile);
            m_tLanguage.SetCharset(m_tOptions.m_sCharsetInternal);   // set internal encoding
            // languages setup
            SetLanguageMenu(m_tOptions.m_sLanguageName);
            // position window
            m_tOptions.m_tWindowPos.SetToForm(this);
            // setup font only if custom values of font
            if (!m_tOptions.m_bUseBuildInFont)
            {
                this.Font = (m_tOptions.m_bUseFontSettings) ?
                    m_tOptions.CreateFont(m_tOptions.m_sFontName, m_tOptions.m_fFontSize,
                    SystemFonts.IconTitleFont) :
                    SystemFonts.IconTitleFont;
                m_tOptions.m_tFont = this.Font;
            }
            MenMain.Font = SystemFonts.MenuFont;

            ImgPreview.Width = m_tOptions.m_iPreviewWidth;
            InitCaptureSettings();

            // apply options to form
            ApplyOptions();

            RefreshWindowList();
        }

        // apply options
        private void ApplyOptions()
        {
            // assign colors
            m_tOptions.m_tFormColors.AssignColorsToForm(this);
        }

        // form resize
        private void FrmCapturer_Resize(object sender, EventArgs e)
        {
            // The Resize event fires after WindowState has changed, so maximizing sets the flag
            // here. Closing saves the window position with this flag (see
            // FrmCapturer_FormClosing).
            if (WindowState == FormWindowState.Maximized)
            {
                m_bWasMaximized = true;
                return;
            }
            // Only a restore to normal clears the flag. A window minimized from the maximized
            // state keeps it and is saved as maximized.
            if (WindowState != FormWindowState.Minimized && m_bWasMaximized)
            {
                m_bWasMaximized = false;
            }
        }

        // form closing
        private void FrmCapturer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the timer so no capture tick runs while the position and settings are being
            // saved.
            TmrAutoCapture.Enabled = false;
            // Reads the window bounds and the maximized flag into the options. The next line
            // writes them, with all other settings, to the ini file named in DialogInit.
            m_tOptions.m_tWindowPos.GetFromForm(this, m_bWasMaximized);
            m_tOptions.SaveIniFile(m_tOptions.m_sIniFile);
        }

        // capture key
        private void FrmCapturer_KeyDown(object sender, KeyEventArgs e)
        {
            // Index 0 of CbbKeyboardFKey is "-" (no key) and -1 means nothing is selected, so only
            // 1..12 reach the key test. Keys.F1..F12 are consecutive values: index 5 gives F1 + 4
            // = F5. Each modifier must match exactly, so with only Ctrl configured, Ctrl+Shift+F5
            // does not capture.
            if (m_tOptions.m_iKeyboardFKey > 0 &&
                e.KeyCode == Keys.F1 + (m_tOptions.m_iKeyboardFKey - 1) &&
                e.Control == m_tOptions.m_bKeyboardCtrl &&
                e.Shift == m_tOptions.m_bKeyboardShift &&
                e.Alt == m_tOptions.m_bKeyboardAlt)
            {
                // Marks the key as handled so the focused control does not also process it.
                e.Handled = true;
                CaptureSelectedWindow();
            }
        }

        // capture selected window
        private void MenCapture_Click(object sender, EventArgs e)
        {
            CaptureSelectedWindow();
        }

        // save captured image
        private void MenSaveAs_Click(object sender, EventArgs e)
        {
            // Nothing is saved, printed or copied before the first successful capture, because
            // m_tBitmap stays null until then.
            if (m_tBitmap == null)
                return;

            if (SvdFile.ShowDialog(this) == DialogResult.OK)
            {
                // SaveImage reports failure by returning false, which shows the translated message
                // set in SetLanguage.
                if (!m_tCapturer.SaveImage(m_tBitmap, SvdFile.FileName))
                    MessageBox.Show(this, m_sMFailedToSave, this.Text);
            }
        }

        // print captured image
        private void MenPrint_Click(object sender, EventArgs e)
        {
            if (m_tBitmap == null)
                return;

            FrmPrintPreviewPicture tForm = new FrmPrintPreviewPicture(this.Font, m_tLanguage, m_tOptions);
            // The print preview gets the current time as text in the fixed format, plus the fixed
            // title.
            tForm.DialogInit(m_tBitmap, DateTime.Now.ToString(ClassOptions.CAPTURER_DATETIME_FORMAT),
                ClassOptions.CAPTURER_TITLE);
            tForm.ShowDialog(this);
        }

        // close
        private void MenExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        // copy captured image to clipboard
        private void MenCopy_Click(object sender, EventArgs e)
        {
            if (m_tBitmap == null)
                return;

            try
            {
                // Copies either the bitmap or its text form made by the options, as configured.
                // Any clipboard exception is caught and ignored, so a failed copy leaves no
                // message.
                if (!m_tOptions.m_bClipboardAsText)
                    Clipboard.SetImage(m_tBitmap);
                else
                    m_tOptions.SaveToClipboardTextFromBitmap(m_tBitmap);
            }
            catch (Exception)
            {
            }
        }

        // rebuild window list
        private void MenRefresh_Click(object sender, EventArgs e)
        {
            RefreshWindowList();
        }

        // show options dialog
        private void MenOptions_Click(object sender, EventArgs e)
        {
            // The dialog receives the options by reference and writes them back only through
            // StoreOptions on OK. The font comes from the dialog, and the list is rebuilt because
            // its contents depend on the options.
            FrmOptions tForm = new FrmOptions(this.Font, m_tLanguage, ref m_tOptions);

            if (tForm.ShowDialog(this) == DialogResult.OK)
            {
                tForm.StoreOptions();
                this.Font = tForm.Font;
                ApplyOptions();
                RefreshWindowList();
            }
        }

        // language dialog
        private void MenLanguage_Click(object sender, EventArgs e)
        {
            FrmLanguage tForm = new FrmLanguage(this.Font, ref m_tOptions);

            if (tForm.ShowDialog(this) == DialogResult.OK)
            {
                // Only the language file is taken from the dialog. SetLanguage then reloads every
                // text of this window from it.
                m_tOptions.m_sLanguageFile = tForm.m_sCurrentLanguageFile;
                SetLanguage(m_tOptions.m_sLanguageFile);
            }
        }

        // display help
        private void MenUsage_Click(object sender, EventArgs e)
        {
            FrmHelp tForm = new FrmHelp(this.Font, m_tLanguage, m_tOptions);
            tForm.ShowDialog(this);
        }

        // display info
        private void MenInfo_Click(object sender, EventArgs e)
        {
            FrmInfo tForm = new FrmInfo(this.Font, m_tLanguage, m_tOptions);
            tForm.ShowDialog(this);
        }

        // choose the rectangle of CaptureMode.Rectangle on a capture of the screen
        private void BtnDefineRectangle_Click(object sender, EventArgs e)
        {
            Bitmap tScreen;
            Rectangle tRect;

            // Shares the guard with CaptureSelectedWindow, so a defined-rectangle screen capture
            // and a window capture never overlap.
            if (m_bCapturing)
                return;

            m_bCapturing = true;
            HideForCapture();
            // The screen is captured while this window is hidden, so it does not cover the area
            // being chosen.
            tScreen = m_tCapturer.CaptureScreen();
            ShowAfterCapture();
            m_bCapturing = false;
            // A failed screen capture ends here without opening the rectangle window.
            if (tScreen == null)
                return;

            // the rectangle window counts its selection's corners inclusive: width and height one less
            tRect = GetDefinedRectangle();
            FrmScreenRectangle tForm = new FrmScreenRectangle(this.Font, m_tLanguage, m_tOptions, m_tCapturer);
            tForm.SetImage(tScreen);
            // The stored rectangle is in screen coordinates, while the image starts at the virtual
            // screen's corner, which is negative with a monitor left of the primary. Example: with
            // VirtualScreen.Left -1920, a stored Left of 100 and Width of 300 become image x 2020
            // and width 299.
            tForm.SetRectangle(new Rectangle(tRect.Left - SystemInformation.VirtualScreen.Left,
                tRect.Top - SystemInformation.VirtualScreen.Top, tRect.Width - 1, tRect.Height - 1));
            if (tForm.ShowDialog(this) == DialogResult.OK)
            {
                tRect = tForm.GetRectangle();
                // With inclusive corners, a width or height of 0 is a one-pixel-wide selection,
                // which is rejected along with an empty one.
                if (tRect.Width > 0 && tRect.Height > 0)
                {
                    // Reverses the conversion from SetRectangle. Image Left 2020 with width 299
                    // becomes screen Left 100 with width 300, stored in the options.
                    SetDefinedRectangle(new Rectangle(tRect.Left + SystemInformation.VirtualScreen.Left,
                        tRect.Top + SystemInformation.VirtualScreen.Top, tRect.Width + 1, tRect.Height + 1));
                    // Switches the capture mode to the rectangle just defined, so the next capture
                    // uses it.
                    CbbCaptureMode.SelectedIndex = (int)CaptureMode.Rectangle;
                }
            }
        }

        // choose the capture file
        private void BtnCaptureToFile_Click(object sender, EventArgs e)
        {
            if (SvdCaptureToFile.ShowDialog(this) == DialogResult.OK)
                EdtCaptureToFile.Text = SvdCaptureToFile.FileName;
        }

        // auto capture on/off
        private void ChkAutoCapture_CheckedChanged(object sender, EventArgs e)
        {
            // The timer runs while the box is checked. Its interval is set from the settings in
            // CaptureSettings_Changed.
            TmrAutoCapture.Enabled = ChkAutoCapture.Checked;
        }

        private void TmrAutoCapture_Tick(object sender, EventArgs e)
        {
            // A tick during a running capture, or with no window selected outside rectangle mode,
            // gets null back and captures nothing.
            CaptureSelectedWindow();
        }

        // a capture setting control changed: keep it in the options
        private void CaptureSettings_Changed(object sender, EventArgs e)
        {
            // Events raised while InitCaptureSettings or SetLanguage fill the controls must not
            // write half-filled values into the options.
            if (m_bSettingsInit)
                return;

            // Every setting is copied on any change, whichever control raised it. An unselected
            // combo box stores -1, which the key test in FrmCapturer_KeyDown ignores.
            m_tOptions.m_iCaptureMode = CbbCaptureMode.SelectedIndex;
            m_tOptions.m_iAutoCaptureInterval = (int)NudAutoCaptureInterval.Value;
            m_tOptions.m_sCaptureToFileFileName = EdtCaptureToFile.Text;
            m_tOptions.m_bCaptureToFileOverwrite = ChkCaptureToFileOverwrite.Checked;
            m_tOptions.m_bKeyboardCtrl = ChkKeyboardCtrl.Checked;
            m_tOptions.m_bKeyboardShift = ChkKeyboardShift.Checked;
            m_tOptions.m_bKeyboardAlt = ChkKeyboardAlt.Checked;
            m_tOptions.m_iKeyboardFKey = CbbKeyboardFKey.SelectedIndex;
            TmrAutoCapture.Interval = m_tOptions.m_iAutoCaptureInterval;

            // Only a change of mode rebuilds the list, and only when the list sizes follow the
            // settings. The call from InitCaptureSettings has a null sender and never rebuilds it.
            if (sender == CbbCaptureMode && m_tOptions.m_bWindowListUseSettings)
                RefreshWindowList();
        }

        // double-click on preview: rectangle window on the last capture, its accepted part becomes the capture
        private void ImgPreview_DoubleClick(object sender, EventArgs e)
        {
            Rectangle tRect;
            Bitmap tBitmap;

            // Only with the option enabled and after a first capture.
            if (!m_tOptions.m_bShowRectangleWindowOnDoubleClick || m_tBitmap == null)
                return;

            FrmScreenRectangle tForm = new FrmScreenRectangle(this.Font, m_tLanguage, m_tOptions, m_tCapturer);
            // The rectangle window shows the last capture, so its coordinates are image
            // coordinates and no virtual-screen offset applies.
            tForm.SetImage(m_tBitmap);
            if (tForm.ShowDialog(this) == DialogResult.OK)
            {
                tRect = tForm.GetRectangle();
                if (tRect.Width > 0 && tRect.Height > 0)
                {
                    // Adds 1 to turn inclusive corners into a size. A selection of (10, 20, 99,
                    // 49) crops 100 x 50 pixels starting at 10, 20.
                    tBitmap = m_tCapturer.GetBitmapFromRectangle(m_tBitmap,
                        new Rectangle(tRect.Left, tRect.Top, tRect.Width + 1, tRect.Height + 1));
                    // The crop replaces the last capture, so save, print and copy then use it. It
                    // is not written to the capture file.
                    if (tBitmap != null)
                        SetPreview(tBitmap);
                }
            }
        }

        /// <summary>
        /// Capture the selected window (or, in CaptureMode.Rectangle, the defined rectangle), show
        /// it in the preview and, with a capture file name, save it
        /// </summary>
        /// <returns>Captured image or null</returns>
        public Bitmap CaptureSelectedWindow()
        {
            // The selection is read before hiding; with none, only rectangle mode can capture.
            IntPtr hWnd = GetSelectedWindow();
            CaptureMode tMode = (CaptureMode)m_tOptions.m_iCaptureMode;
            Bitmap tBitmap;

            if (m_bCapturing || (hWnd == IntPtr.Zero && tMode != CaptureMode.Rectangle))
                return null;

            m_bCapturing = true;
            // Brings the target window to the front so other windows don't cover it in the
            // capture; there is none to raise in rectangle mode without a selection.
            if (hWnd != IntPtr.Zero)
                m_tCapturer.BringToFront(hWnd);
            HideForCapture();
            // The defined rectangle is passed with every mode; hWnd is zero when rectangle mode
            // runs without a selection.
            tBitmap = m_tCapturer.CaptureWindow(hWnd, tMode, GetDefinedRectangle());
            ShowAfterCapture();
            m_bCapturing = false;

            // A failed capture leaves the previous preview and m_tBitmap unchanged.
            if (tBitmap == null)
                return null;

            SetPreview(tBitmap);
            // An empty name disables capture to file. GetCaptureFileName builds the name from the
            // pattern, the overwrite flag and the current time. Unlike Save as, a failed save here
            // shows no message.
            if (m_tOptions.m_sCaptureToFileFileName != "")
            {
                m_tCapturer.SaveImage(tBitmap, m_tCapturer.GetCaptureFileName(
                    m_tOptions.m_sCaptureToFileFileName, m_tOptions.m_bCaptureToFileOverwrite, DateTime.Now));
            }
            // The event handlers that call this ignore the returned bitmap.
            return tBitmap;
        }

        /// <summary>
        /// Rebuild the window list; selection kept where the window still exists
        /// </summary>
        public void RefreshWindowList()
        {
            // The selection is remembered by handle, because every item is recreated below.
            IntPtr hSelected = GetSelectedWindow();
            // Without m_bWindowListUseSettings, the size column always shows the whole window
            // (CaptureMode.Normal), whatever mode is selected.
            CaptureMode tMode = m_tOptions.m_bWindowListUseSettings ?
                (CaptureMode)m_tOptions.m_iCaptureMode : CaptureMode.Normal;
            Rectangle tRect;
            ListViewItem tItem;

            // BeginUpdate/EndUpdate keep the list from redrawing once per added item.
            LisWindows.BeginUpdate();
            LisWindows.Items.Clear();
            foreach (IntPtr hWnd in m_tCapturer.GetWindowList())
            {
                // When set, every refresh restores each listed window, including ones the user
                // minimized since.
                if (m_tOptions.m_bWindowListRestoreMinimized)
                    m_tCapturer.RestoreWindow(hWnd);

                tRect = m_tCapturer.GetWindowRectangle(hWnd, tMode, GetDefinedRectangle());
                // The id column shows the handle in hex with at least 8 digits: handle 0x1A2B
                // appears as "0x00001A2B", while a longer handle shows all its digits.
                tItem = new ListViewItem(new string[] { m_tCapturer.GetWindowName(hWnd),
                    tRect.Width.ToString() + " x " + tRect.Height.ToString(),
                    "0x" + hWnd.ToInt64().ToString("X8") });
                // GetSelectedWindow reads the handle back from Tag.
                tItem.Tag = hWnd;
                LisWindows.Items.Add(tItem);
                // The old selection returns only if the same handle is listed again. Otherwise
                // nothing is selected, and captures outside rectangle mode return null until a
                // window is chosen.
                if (hWnd == hSelected)
                    tItem.Selected = true;
            }
            LisWindows.EndUpdate();
        }

        /// <summary>
        /// Window of the selected list entry, zero if none
        /// </summary>
        public IntPtr GetSelectedWindow()
        {
            // Only the first selected item counts if several are selected.
            if (LisWindows.SelectedItems.Count == 0)
                return IntPtr.Zero;
            return (IntPtr)LisWindows.SelectedItems[0].Tag;
        }

        /// <summary>
        /// Rectangle of CaptureMode.Rectangle, in screen coordinates
        /// </summary>
        public Rectangle GetDefinedRectangle()
        {
            return new Rectangle(m_tOptions.m_iDefineRectangleLeft, m_tOptions.m_iDefineRectangleTop,
                m_tOptions.m_iDefineRectangleWidth, m_tOptions.m_iDefineRectangleHeight);
        }

        private void SetDefinedRectangle(Rectangle tRect)
        {
            // The rectangle is kept only in the options, so it is saved with the ini file on
            // closing.
            m_tOptions.m_iDefineRectangleLeft = tRect.Left;
            m_tOptions.m_iDefineRectangleTop = tRect.Top;
            m_tOptions.m_iDefineRectangleWidth = tRect.Width;
            m_tOptions.m_iDefineRectangleHeight = tRect.Height;
        }

        private void SetPreview(Bitmap tBitmap)
        {
            // The preview control and m_tBitmap always show the same image.
            m_tBitmap = tBitmap;
            ImgPreview.Image = m_tBitmap;
        }

        // hide the window and wait, so the windows beneath are drawn again
        private void HideForCapture()
        {
            // Application.DoEvents processes pending messages, so the hide and the repaint of the
            // windows beneath happen before the sleep. The sleep then blocks the UI thread for
            // m_iHideInterval ms. A timer tick or key press handled during DoEvents can start a
            // capture, which m_bCapturing turns away.
            Hide();
            Application.DoEvents();
            Thread.Sleep(m_tOptions.m_iHideInterval);
        }

        private void ShowAfterCapture()
        {
            // Activate returns focus to this window, so its KeyDown handler gets the capture key
            // again.
            Show();
            Activate();
        }

        // fill the capture setting controls from the options
        private void InitCaptureSettings()
        {
            // Raised here, so the control events below do not write into the options until
            // everything is filled.
            m_bSettingsInit = true;
            CbbKeyboardFKey.Items.Clear();
            // Items are "-" then F1..F12, so index and F-key number are the same value that
            // FrmCapturer_KeyDown expects.
            CbbKeyboardFKey.Items.Add("-");
            for (int iKey = 1; iKey <= 12; ++iKey)
                CbbKeyboardFKey.Items.Add("F" + iKey.ToString());
            if (m_tOptions.m_iKeyboardFKey >= 0 && m_tOptions.m_iKeyboardFKey <= 12)
                CbbKeyboardFKey.SelectedIndex = m_tOptions.m_iKeyboardFKey;
            // The mode items were filled by SetLanguage, which DialogInit calls through
            // SetLanguageMenu before this, so Items.Count is the number of capture modes here.
            if (m_tOptions.m_iCaptureMode >= 0 && m_tOptions.m_iCaptureMode < CbbCaptureMode.Items.Count)
                CbbCaptureMode.SelectedIndex = m_tOptions.m_iCaptureMode;
            // Clamps the stored interval into the control's range, so a value above Maximum
            // becomes Maximum.
            NudAutoCaptureInterval.Value = Math.Max(NudAutoCaptureInterval.Minimum,
                Math.Min(NudAutoCaptureInterval.Maximum, m_tOptions.m_iAutoCaptureInterval));
            EdtCaptureToFile.Text = m_tOptions.m_sCaptureToFileFileName;
            ChkCaptureToFileOverwrite.Checked = m_tOptions.m_bCaptureToFileOverwrite;
            ChkKeyboardCtrl.Checked = m_tOptions.m_bKeyboardCtrl;
            ChkKeyboardShift.Checked = m_tOptions.m_bKeyboardShift;
            ChkKeyboardAlt.Checked = m_tOptions.m_bKeyboardAlt;
            m_bSettingsInit = false;
            // Writes the normalized control values back into the options and sets the timer
            // interval, with a null sender, so the window list is not rebuilt.
            CaptureSettings_Changed(null, null);
        }

        // set all string in selected language
        private void SetLanguageMenu(string sDefLanguage)
        {
            string sName = "", sFilename = "", sSelLanguage = "";
            // A separate reader for the languages list, so m_tLanguage keeps only the chosen
            // language's texts.
            ClassInit tLanguageAll = new ClassInit(false, m_tOptions.m_sCharsetInternal);

            m_tOptions.m_sLanguagesFile = m_tOptions.m_sHomeBase + ClassOptions.LANGUAGE_FILE;

            // init default language
            if (sDefLanguage != "")
                sSelLanguage = sDefLanguage;

            // show current language
            m_tOptions.m_sLanguageFile = "";
            // Shows the built-in texts first, since the empty file name fails File.Exists. This is
            // also the result if the languages list cannot be loaded.
            SetLanguage("");

            // load all language
            if (tLanguageAll.LoadFromFile(m_tOptions.m_sLanguagesFile, true))
            {
                // Without a saved language name, the list's default entry is used.
                if (sSelLanguage == "")
                    sSelLanguage = tLanguageAll.EntryGetString(ClassOptions.LANGUAGE_DEFAULT, "");

                sName = tLanguageAll.EntryGetString(ClassOptions.LANGUAGE_NAME, "");
                sFilename = tLanguageAll.EntryGetString(ClassOptions.LANGUAGE_FILENAME, "");

                // search
                while (sName != "" && sFilename != "")
                {
                    if (sName == sSelLanguage)
                    {
                        m_tOptions.m_sLanguageFile = m_tOptions.m_sHomeBase + sFilename;
                        m_tOptions.m_sLanguageName = sSelLanguage;
                        break;
                    }
                    sName = tLanguageAll.EntryGetNextString(ClassOptions.LANGUAGE_NAME);
                    sFilename = tLanguageAll.EntryGetNextString(ClassOptions.LANGUAGE_FILENAME);
                }

                SetLanguage(m_tOptions.m_sLanguageFile);
            }
        }

        // refresh language strings; without a language file the built-in texts
        private void SetLanguage(string sLanguageFile)
        {
            // Clearing the items resets SelectedIndex to -1, so the mode is saved first and
            // restored afterwards.
            int iMode = CbbCaptureMode.SelectedIndex;

            if (!File.Exists(sLanguageFile) || !m_tLanguage.LoadFromFile(sLanguageFile, true))
                m_tLanguage.Clear();

            // menu
            MenFile.Text = m_tLanguage.EntryGetString("FrmMain.MenFile", "File");
            MenCapture.Text = m_tLanguage.EntryGetString("FrmMain.MenCapture", "Capture");
            MenSaveAs.Text = m_tLanguage.EntryGetString("FrmMain.MenSaveAs", "Save as");
            MenPrint.Text = m_tLanguage.EntryGetString("FrmMain.MenPrint", "Print");
            MenExit.Text = m_tLanguage.EntryGetString("FrmMain.MenExit", "Exit");
            MenEdit.Text = m_tLanguage.EntryGetString("FrmMain.MenEdit", "Edit");
            MenCopy.Text = m_tLanguage.EntryGetString("FrmMain.MenCopy", "Copy");
            MenView.Text = m_tLanguage.EntryGetString("FrmMain.MenView", "View");
            MenRefresh.Text = m_tLanguage.EntryGetString("FrmMain.MenRefresh", "Refresh window list");
            MenOptions.Text = m_tLanguage.EntryGetString("FrmMain.MenOptions", "Options");
            MenLanguage.Text = m_tLanguage.EntryGetString("FrmMain.MenLanguage", "Language");
            MenHelp.Text = m_tLanguage.EntryGetString("FrmMain.MenHelp", "?");
            MenUsage.Text = m_tLanguage.EntryGetString("FrmMain.MenUsage", "Help");
            MenInfo.Text = m_tLanguage.EntryGetString("FrmMain.MenInfo", "Info");

            // capture settings
            LblCaptureMode.Text = m_tLanguage.EntryGetString("FrmMain.LblCaptureMode", "Capture mode");
            BtnDefineRectangle.Text = m_tLanguage.EntryGetString("FrmMain.BtnDefineRectangle", "Define rectangle");
            ChkAutoCapture.Text = m_tLanguage.EntryGetString("FrmMain.ChkAutoCapture", "Auto capture [msec]");
            LblKeyboard.Text = m_tLanguage.EntryGetString("FrmMain.LblKeyboard", "Key");
            LblCaptureToFile.Text = m_tLanguage.EntryGetString("FrmMain.LblCaptureToFile", "Capture to file");
            ChkCaptureToFileOverwrite.Text = m_tLanguage.EntryGetString("FrmMain.ChkCaptureToFileOverwrite", "Overwrite");
            ColName.Text = m_tLanguage.EntryGetString("FrmMain.ColName", "Name");
            ColSize.Text = m_tLanguage.EntryGetString("FrmMain.ColSize", "Size");
            ColID.Text = m_tLanguage.EntryGetString("FrmMain.ColID", "ID");

            // capture modes in the order of CaptureMode
            m_bSettingsInit = true;
            // Refilled under m_bSettingsInit, so the clear and refill do not write -1 or a
            // temporary index into the options.
            CbbCaptureMode.Items.Clear();
            // The item order must follow CaptureMode, because the selected index is cast to
            // CaptureMode in CaptureSelectedWindow and RefreshWindowList.
            CbbCaptureMode.Items.Add(m_tLanguage.EntryGetString("FrmMain.CaptureModeNormal", "Window"));
            CbbCaptureMode.Items.Add(m_tLanguage.EntryGetString("FrmMain.CaptureModeClientArea", "Client area"));
            CbbCaptureMode.Items.Add(m_tLanguage.EntryGetString("FrmMain.CaptureModeNoBorders", "Window without borders"));
            CbbCaptureMode.Items.Add(m_tLanguage.EntryGetString("FrmMain.CaptureModeRectangle", "Rectangle"));
            // On the first call the combo box was empty, so iMode is -1 and nothing is selected
            // until InitCaptureSettings sets the stored mode.
            CbbCaptureMode.SelectedIndex = iMode;
            m_bSettingsInit = false;

            // messages
            m_sMFailedToSave = m_tLanguage.EntryGetString("FrmMain.m_sMFailedToSave", "Failed to save.");
        }
    }
}
