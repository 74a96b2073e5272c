// Tests of 001_Capturer: its jobs driven through FrmCapturer's menus and controls against a red
// form of the test that a fake window manager frame (an X window of the test) surrounds in blue,
// so that the capture modes differ as under a window manager; then the rules they rest on.
extern alias Capt;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Capt::Capturer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each window test goes through WithTarget, so the capturer always faces the same red form in
    /// the same blue frame, and every size and pixel position asserted below follows from Client,
    /// Framed and the frame sizes 4 and 20. The tests from CaptureFileNameGetsDateTimeThenCounter
    /// on call ClassCapturer and ClassOptions directly, with no window.
    /// </summary>
    public class CapturerTests
    {
        /// <summary>A window manager's part played on X: a frame around a form's window, listed in _NET_CLIENT_LIST_STACKING.</summary>
        sealed class FakeFrame : IDisposable
        {
            /// <summary>
            /// Xlib entry points. Each call works on the display connection opened in the
            /// constructor, so these tests can only run against an X server.
            /// </summary>
            [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr s);
            [DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr d);
            [DllImport("libX11.so.6")] static extern IntPtr XDefaultRootWindow(IntPtr d);
            [DllImport("libX11.so.6")] static extern IntPtr XCreateSimpleWindow(IntPtr d, IntPtr p, int x, int y, int w, int h, int b, ulong lBorder, ulong lBack);
            [DllImport("libX11.so.6")] static extern int XMapWindow(IntPtr d, IntPtr w);
            [DllImport("libX11.so.6")] static extern int XUnmapWindow(IntPtr d, IntPtr w);
            [DllImport("libX11.so.6")] static extern int XDestroyWindow(IntPtr d, IntPtr w);
            [DllImport("libX11.so.6")] static extern int XReparentWindow(IntPtr d, IntPtr w, IntPtr p, int x, int y);
            [DllImport("libX11.so.6")] static extern int XQueryTree(IntPtr d, IntPtr w, out IntPtr r, out IntPtr p, out IntPtr k, out int n);
            [DllImport("libX11.so.6")] static extern IntPtr XInternAtom(IntPtr d, string s, bool b);
            /// <summary>
            /// With format 32, Xlib reads the data as C longs, which are 64 bits wide on 64-bit
            /// Linux, so the values are passed as long[] and not int[].
            /// </summary>
            [DllImport("libX11.so.6")] static extern int XChangeProperty(IntPtr d, IntPtr w, IntPtr p, IntPtr t, int f, int m, long[] a, int n);
            [DllImport("libX11.so.6")] static extern int XDeleteProperty(IntPtr d, IntPtr w, IntPtr p);
            /// <summary>
            /// The attributes are written into a plain byte buffer larger than the structure.
            /// IsMapped then reads its one field by offset.
            /// </summary>
            [DllImport("libX11.so.6")] static extern int XGetWindowAttributes(IntPtr d, IntPtr w, byte[] a);
            [DllImport("libX11.so.6")] static extern int XSync(IntPtr d, bool b);
            /// <summary>
            /// m_hDisplay is owned by this object and closed in Dispose. m_hFrame is the blue
            /// window that holds the form's window while the frame lives.
            /// </summary>
            readonly IntPtr m_hDisplay, m_hRoot, m_hFrame;
            /// <summary>
            /// Public so that WindowListFollowsItsOptions can compare it with the handle stored in
            /// a list item's Tag.
            /// </summary>
            public readonly IntPtr m_hWnd;

            /// <summary>Frame of the given colour: iSide pixels left, right and bottom, iTitle on top.</summary>
            public FakeFrame(Form tForm, int iSide, int iTitle, Color tColor)
            {
                // k receives the root window and the child array, and n the child count. None of
                // them is used.
                IntPtr k; int n;
                m_hDisplay = XOpenDisplay(IntPtr.Zero);
                m_hRoot = XDefaultRootWindow(m_hDisplay);
                // The parent of the form's handle is taken as the window that gets framed, listed
                // and iconified, so every later call works on that parent and not on tForm.Handle.
                XQueryTree(m_hDisplay, tForm.Handle, out k, out m_hWnd, out k, out n);
                // The frame is laid out from the client area on the screen. With Client at
                // (300,200) and 312 x 213, side 4 and title 20 give a frame at (296,180) of 320 x
                // 237, which is the Framed rectangle.
                Rectangle r = tForm.RectangleToScreen(tForm.ClientRectangle);
                m_hFrame = XCreateSimpleWindow(m_hDisplay, m_hRoot, r.X - iSide, r.Y - iTitle, r.Width + 2 * iSide, r.Height + iTitle + iSide, 0, 0, (ulong)(tColor.ToArgb() & 0xFFFFFF));
                // Placing the window at (iSide, iTitle) inside the frame keeps the red client area
                // at its old screen position, surrounded by blue.
                XReparentWindow(m_hDisplay, m_hWnd, m_hFrame, iSide, iTitle);
                XMapWindow(m_hDisplay, m_hFrame);
                // The stacking list is replaced by a one-element list holding only this window.
                // The capturer's window list therefore sees just the target.
                XChangeProperty(m_hDisplay, m_hRoot, XInternAtom(m_hDisplay, "_NET_CLIENT_LIST_STACKING", false), (IntPtr)33, 32, 0, new[] { (long)m_hWnd }, 1);
                // Without this sync the frame could still be unmapped when the first capture reads
                // the screen.
                Sync();
            }

            /// <summary>
            /// XSync flushes the requests to the server. Pump then lets the forms handle whatever
            /// events those requests caused.
            /// </summary>
            void Sync() { XSync(m_hDisplay, false); Pump(); }

            /// <summary>Iconifies the window as a window manager does: unmapped, WM_STATE IconicState.</summary>
            public void Iconify()
            {
                // Only the framed window is unmapped, and the frame stays mapped. IsMapped reports
                // this same window, so tests can see whether the capturer maps it again.
                XUnmapWindow(m_hDisplay, m_hWnd);
                IntPtr a = XInternAtom(m_hDisplay, "WM_STATE", false);
                XChangeProperty(m_hDisplay, m_hWnd, a, a, 32, 0, new long[] { 3, 0 }, 2);
                Sync();
            }

            // map_state of XWindowAttributes (64-bit layout) is IsViewable
            public bool IsMapped { get { byte[] a = new byte[256]; XGetWindowAttributes(m_hDisplay, m_hWnd, a); return BitConverter.ToInt32(a, 92) == 2; } }

            /// <summary>
            /// Undoes the constructor in reverse: the list entry first, then the window back to the
            /// root, then the frame itself.
            /// </summary>
            public void Dispose()
            {
                XDeleteProperty(m_hDisplay, m_hRoot, XInternAtom(m_hDisplay, "_NET_CLIENT_LIST_STACKING", false));
                // The window must leave the frame before XDestroyWindow, because destroying a
                // window also destroys its children, the form's window among them.
                XReparentWindow(m_hDisplay, m_hWnd, m_hRoot, 0, 0);
                XDestroyWindow(m_hDisplay, m_hFrame);
                XSync(m_hDisplay, false);
                XCloseDisplay(m_hDisplay);
            }
        }

        /// <summary>
        /// The colours are built with FromArgb rather than taken as named colours. Color equality
        /// also compares the known-colour state, and pixels read with GetPixel are never named
        /// colours, so a named Blue would not equal them.
        /// </summary>
        static readonly Color Blue = Color.FromArgb(0, 0, 255), Red = Color.FromArgb(255, 0, 0);
        // The red target form's client area on the screen, and the blue frame the fake window manager puts around it.
        static readonly Rectangle Client = new Rectangle(300, 200, 312, 213), Framed = new Rectangle(296, 180, 320, 237);

        /// <summary>
        /// Settings file where the capturer keeps its options under the test home. WithTarget
        /// deletes it, so no test inherits options saved by another.
        /// </summary>
        static string IniFile { get { return Path.Combine(Ui.Home, ".config", "Alternate", "Capturer", ClassOptions.CAPTURER_FILE); } }
        static ClassOptions Options(FrmCapturer f) { return Ui.Get<ClassOptions>(f, "m_tOptions"); }
        static void Menu(Form f, string sItem) { Ui.Get<ToolStripMenuItem>(f, sItem).PerformClick(); }
        /// <summary>
        /// Each capture leaves its result in the preview box. The tests read it from there, and it
        /// stays null until something has been captured.
        /// </summary>
        static Bitmap Preview(FrmCapturer f) { return (Bitmap)Ui.Get<PictureBox>(f, "ImgPreview").Image; }
        /// <summary>
        /// Ten rounds of message handling with 20 ms pauses, about 200 ms in all. This gives the X
        /// server and the forms time to settle between steps.
        /// </summary>
        static void Pump() { for (int i = 0; i < 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); } }

        /// <summary>
        /// Capturer as Program starts it (settings of earlier tests removed, short hide interval), with
        /// a red window framed by the fake window manager selected in its list.
        /// </summary>
        static void WithTarget(Action<FrmCapturer, FakeFrame> a)
        {
            // File.Delete does nothing when the file is missing, so the first run needs no check.
            File.Delete(IniFile);
            Ui.Run(() =>
            {
                // The random suffix makes the title unique. The selection below therefore matches
                // this form only, and not a leftover window from another test.
                Form tTarget = new Form { Text = "Target" + Guid.NewGuid().ToString("N").Substring(0, 8), BackColor = Red,
                    StartPosition = FormStartPosition.Manual, Location = Client.Location, ClientSize = Client.Size };
                tTarget.Show();
                Pump();
                // The using block disposes the frame after the capturer is closed, so the form's
                // window is back under the root before the frame is destroyed.
                using (FakeFrame tFrame = new FakeFrame(tTarget, 4, 20, Blue))
                {
                    FrmCapturer f = new FrmCapturer();
                    // Set after construction and before Show, so the short interval is in force
                    // from the first capture on.
                    Options(f).m_iHideInterval = 10;
                    f.Show();
                    Pump();
                    // Each item is assigned, not just the matching one, so any item selected
                    // beforehand is deselected.
                    foreach (ListViewItem tItem in Ui.Get<ListView>(f, "LisWindows").Items)
                        tItem.Selected = tItem.Text == tTarget.Text;
                    a(f, tFrame);
                    f.Close();
                }
            });
        }

        static Bitmap FromBase64(string s) { return new Bitmap(new MemoryStream(Convert.FromBase64String(s))); }

        [Fact]
        public void CapturesSelectedWindowInEachMode()
        {
            var tlShots = new List<Bitmap>();
            WithTarget((f, tFrame) =>
            {
                for (int i = 0; i < 3; i++)
                {
                    // Indexes 0, 1 and 2 give, in order, the three shots asserted below: normal,
                    // client area and no borders.
                    Ui.Get<ComboBox>(f, "CbbCaptureMode").SelectedIndex = i;
                    Menu(f, "MenCapture");
                    tlShots.Add(Preview(f));
                }
            });
            // Normal: frame and client; client area: the red only; no borders: the title bar stays.
            Assert.Equal(Framed.Size, tlShots[0].Size);
            // Pixel (0,0) of the normal shot lies in the frame. Pixel (4,20) is the first client
            // pixel, inside 4 pixels of side and 20 of title.
            Assert.Equal(Blue, tlShots[0].GetPixel(0, 0));
            Assert.Equal(Red, tlShots[0].GetPixel(4, 20));
            Assert.Equal(Client.Size, tlShots[1].Size);
            Assert.Equal(Red, tlShots[1].GetPixel(0, 0));
            Assert.Equal(Red, tlShots[1].GetPixel(311, 212));
            // No borders drops the 4-pixel sides and bottom but keeps the title. That leaves 312
            // wide and 213 + 20 = 233 high, red starting at row 20.
            Assert.Equal(new Size(312, 233), tlShots[2].Size);
            Assert.Equal(Blue, tlShots[2].GetPixel(0, 0));
            Assert.Equal(Red, tlShots[2].GetPixel(0, 20));
            Assert.Equal(Red, tlShots[2].GetPixel(311, 232));
        }

        [Fact]
        public void DefineRectangleThenCapturesIt()
        {
            int iMode = -1;
            Bitmap tShot = null;
            WithTarget((f, tFrame) =>
            {
                // No window selected, Capturer over the place: it hides itself for both captures.
                Ui.Get<ListView>(f, "LisWindows").SelectedItems.Clear();
                // Moved so that it sits over the captured region, which forces the capturer to
                // hide itself both for the screen image and for the capture.
                f.Location = new Point(250, 150);
                Pump();
                // Drag from (286,170) to (335,209) on the screen image: 50 x 40 pixels with both corners.
                Ui.OnDialog<FrmScreenRectangle>(r =>
                {
                    PictureBox tPicture = Ui.Get<PictureBox>(r, "ImgPreview");
                    // Both corners count, so (286,170) to (335,209) spans 335 - 286 + 1 = 50 by
                    // 209 - 170 + 1 = 40 pixels.
                    Ui.Call(r, "ImgPreview_MouseDown", tPicture, new MouseEventArgs(MouseButtons.Left, 1, 286, 170, 0));
                    Ui.Call(r, "ImgPreview_MouseMove", tPicture, new MouseEventArgs(MouseButtons.Left, 0, 335, 209, 0));
                    Ui.Call(r, "ImgPreview_MouseUp", tPicture, new MouseEventArgs(MouseButtons.Left, 1, 335, 209, 0));
                    tPicture.Update();
                    Ui.Get<ToolStripMenuItem>(r, "PopAccept").PerformClick();
                });
                Ui.Click(f, "BtnDefineRectangle");
                // Read before capturing, to check that accepting a rectangle switches the capture
                // mode by itself.
                iMode = Options(f).m_iCaptureMode;
                Menu(f, "MenCapture");
                tShot = Preview(f);
            });
            Assert.Equal((int)CaptureMode.Rectangle, iMode);
            Assert.Equal(new Size(50, 40), tShot.Size);
            // Shot pixel (15,15) is screen (301,185), inside the 20-pixel title band of the frame
            // (rows 180 to 199). Pixel (49,39) is screen (335,209), inside the red client.
            Assert.Equal(Blue, tShot.GetPixel(15, 15));
            Assert.Equal(Red, tShot.GetPixel(49, 39));
            // Screen (286,170) lies outside the frame. Anything there but blue shows the capturer
            // was hidden and not captured.
            Assert.NotEqual(Blue, tShot.GetPixel(0, 0));
        }

        [Fact]
        public void AutoCaptureSavesEachImageUnderNewName()
        {
            // A fresh folder per run, so the file count below only includes this run's captures.
            string sDir = Ui.NewDir(Ui.Home, "auto" + Guid.NewGuid().ToString("N"));
            WithTarget((f, tFrame) =>
            {
                Ui.Get<ComboBox>(f, "CbbCaptureMode").SelectedIndex = (int)CaptureMode.ClientArea;
                Ui.Get<TextBox>(f, "EdtCaptureToFile").Text = Path.Combine(sDir, "auto.png");
                Ui.Get<NumericUpDown>(f, "NudAutoCaptureInterval").Value = 100;
                Ui.Get<CheckBox>(f, "ChkAutoCapture").Checked = true;
                // Up to 50 pumps, roughly 10 seconds, waiting until three captures exist. The
                // check in the loop stops it as soon as there are three.
                for (int i = 0; i < 50 && Directory.GetFiles(sDir).Length < 3; i++) Pump();
                Ui.Get<CheckBox>(f, "ChkAutoCapture").Checked = false;
            });
            string[] saFiles = Directory.GetFiles(sDir);
            Assert.True(saFiles.Length >= 3);
            foreach (string sFile in saFiles)
            {
                // The base name gets an 8-digit date and 6-digit time. An optional counter
                // follows, which is needed when two captures fall in the same second.
                Assert.Matches(@"^auto_\d{8}_\d{6}(_\d+)?\.png$", Path.GetFileName(sFile));
                using (Bitmap b = new Bitmap(sFile)) { Assert.Equal(Client.Size, b.Size); Assert.Equal(Red, b.GetPixel(5, 5)); }
            }
        }

        [Fact]
        public void HotkeyCapturesWithItsModifiersOnly()
        {
            Bitmap tWrong = null, tRight = null;
            WithTarget((f, tFrame) =>
            {
                Ui.Get<ComboBox>(f, "CbbKeyboardFKey").SelectedIndex = 5;
                Ui.Get<CheckBox>(f, "ChkKeyboardCtrl").Checked = true;
                Ui.Get<CheckBox>(f, "ChkKeyboardShift").Checked = false;
                // Wrong combinations come first: Ctrl+Shift+F5 while Shift is unchecked, then
                // Ctrl+F6 with the wrong key. Neither may capture, so the preview is still null
                // when read.
                Ui.Call(f, "OnKeyDown", new KeyEventArgs(Keys.F5 | Keys.Control | Keys.Shift));
                Ui.Call(f, "OnKeyDown", new KeyEventArgs(Keys.F6 | Keys.Control));
                tWrong = Preview(f);
                Ui.Call(f, "OnKeyDown", new KeyEventArgs(Keys.F5 | Keys.Control));
                tRight = Preview(f);
            });
            Assert.Null(tWrong);
            // The options file was deleted in WithTarget, so the hotkey captures in the default
            // mode, whose shot is the framed size as in the normal mode.
            Assert.Equal(Framed.Size, tRight.Size);
        }

        [Fact]
        public void SaveAsWritesTheCapture()
        {
            string sFile = Path.Combine(Ui.NewDir(Ui.Home, "save"), "shot.bmp");
            WithTarget((f, tFrame) =>
            {
                Menu(f, "MenCapture");
                // The file dialog's answer is arranged before the click that opens it, and the
                // chosen .bmp extension decides the saved format.
                Ui.OnFileDialog(sFile);
                Menu(f, "MenSaveAs");
            });
            using (Bitmap b = new Bitmap(sFile))
            {
                Assert.Equal(ImageFormat.Bmp, b.RawFormat);
                Assert.Equal(Framed.Size, b.Size);
                Assert.Equal(Blue, b.GetPixel(0, 0));
            }
        }

        [Fact]
        public void CopyPutsCaptureAsBase64TextWhenAskedTo()
        {
            string sText = null;
            WithTarget((f, tFrame) =>
            {
                Menu(f, "MenCapture");
                // Changed after the capture and before the copy, so only copying depends on it.
                Options(f).m_bClipboardAsText = true;
                Menu(f, "MenCopy");
                sText = Clipboard.GetText();
            });
            using (Bitmap b = FromBase64(sText))
            {
                Assert.Equal(Framed.Size, b.Size);
                // Image pixel (10,30) is client pixel (6,10), since the frame adds 4 on the left
                // and 20 on top.
                Assert.Equal(Red, b.GetPixel(10, 30));
            }
        }

        [Fact]
        public void RectangleWindowOnPreviewCopiesSavesPrintsAndAccepts()
        {
            string sFile = Path.Combine(Ui.NewDir(Ui.Home, "rect"), "all.gif");
            string sText = null;
            Image tPrinted = null;
            Bitmap tShot = null, tAfterClose = null, tAccepted = null;
            WithTarget((f, tFrame) =>
            {
                ClassOptions o = Options(f);
                // Double-clicking the preview opens the rectangle window only when this is set.
                // The test double-clicks twice below.
                o.m_bShowRectangleWindowOnDoubleClick = true;
                o.m_bClipboardAsText = true;
                Menu(f, "MenCapture");
                tShot = Preview(f);
                PictureBox tPreview = Ui.Get<PictureBox>(f, "ImgPreview");
                // Its own dialogs open after the answer, so that they get answered too.
                Ui.OnDialog<FrmScreenRectangle>(r => r.BeginInvoke(new Action(() =>
                {
                    Ui.Get<ToolStripMenuItem>(r, "PopSelectAll").PerformClick();
                    Ui.Get<PictureBox>(r, "ImgPreview").Update();
                    Ui.Get<ToolStripMenuItem>(r, "PopCopy").PerformClick();
                    sText = Clipboard.GetText();
                    Ui.OnFileDialog(sFile);
                    Ui.Get<ToolStripMenuItem>(r, "PopSaveAs").PerformClick();
                    Ui.OnDialog<FrmPrintPreviewPicture>(p => { tPrinted = Ui.Get<Image>(p, "m_tImage"); Ui.Click(p, "BtnOK"); });
                    Ui.Get<ToolStripMenuItem>(r, "PopPrint").PerformClick();
                    Ui.Get<ToolStripMenuItem>(r, "PopClose").PerformClick();
                })));
                // The first double-click runs the select-all, copy, save, print and close sequence
                // queued above. The main preview must still hold the same bitmap afterwards.
                Ui.Call(tPreview, "OnDoubleClick", EventArgs.Empty);
                tAfterClose = Preview(f);
                // A 10 x 20 selection from (2,2): frame at its top left, client at its bottom right.
                Ui.OnDialog<FrmScreenRectangle>(r =>
                {
                    PictureBox tPicture = Ui.Get<PictureBox>(r, "ImgPreview");
                    // Coordinates are in the captured image. (2,2) to (11,21) with both corners is
                    // 10 x 20: image (2,2) falls in the blue frame, and (11,21) falls in red past
                    // 4 and 20.
                    Ui.Call(r, "ImgPreview_MouseDown", tPicture, new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
                    Ui.Call(r, "ImgPreview_MouseMove", tPicture, new MouseEventArgs(MouseButtons.Left, 0, 11, 21, 0));
                    Ui.Call(r, "ImgPreview_MouseUp", tPicture, new MouseEventArgs(MouseButtons.Left, 1, 11, 21, 0));
                    tPicture.Update();
                    Ui.Get<ToolStripMenuItem>(r, "PopAccept").PerformClick();
                });
                Ui.Call(tPreview, "OnDoubleClick", EventArgs.Empty);
                tAccepted = Preview(f);
            });
            using (Bitmap b = FromBase64(sText)) Assert.Equal(Framed.Size, b.Size);
            using (Bitmap b = new Bitmap(sFile)) { Assert.Equal(ImageFormat.Gif, b.RawFormat); Assert.Equal(Framed.Size, b.Size); }
            // Assert.Same checks identity, so neither printing nor closing the window may replace
            // or copy the preview's bitmap.
            Assert.Same(tShot, tPrinted);
            Assert.Same(tShot, tAfterClose);
            Assert.Equal(new Size(10, 20), tAccepted.Size);
            Assert.Equal(Blue, tAccepted.GetPixel(0, 0));
            Assert.Equal(Red, tAccepted.GetPixel(9, 19));
        }

        [Fact]
        public void PrintShowsPreviewOfCapture()
        {
            Bitmap tShot = null;
            Image tPrinted = null, tPage = null;
            WithTarget((f, tFrame) =>
            {
                Menu(f, "MenCapture");
                tShot = Preview(f);
                Ui.OnDialog<FrmPrintPreviewPicture>(p =>
                {
                    tPrinted = Ui.Get<Image>(p, "m_tImage");
                    // Non-null means the print preview drew a page image, in addition to holding
                    // the capture itself.
                    tPage = Ui.Get<PictureBox>(p, "PctPreview").Image;
                    Ui.Click(p, "BtnOK");
                });
                Menu(f, "MenPrint");
            });
            Assert.Same(tShot, tPrinted);
            Assert.NotNull(tPage);
        }

        [Fact]
        public void OptionsAndWindowPositionKeptAfterRestart()
        {
            ClassOptions o = null;
            Point tLocation = Point.Empty;
            WithTarget((f, tFrame) =>
            {
                Ui.OnDialog<FrmOptions>(d =>
                {
                    Ui.Get<CheckBox>(d, "ChkWindowListUseSettings").Checked = true;
                    Ui.Get<TextBox>(d, "EdtHideInterval").Text = "20";
                    Ui.Click(d, "BtnOK");
                });
                Menu(f, "MenOptions");
                // Moved after the options dialog closes. The position kept must come from closing
                // the capturer, not from OK in the dialog.
                f.Location = new Point(123, 77);
            });
            // A second run with a new form reads back the settings file written when the first run
            // closed it.
            Ui.Run(() =>
            {
                FrmCapturer f = new FrmCapturer();
                o = Options(f);
                f.Show();
                tLocation = f.Location;
                f.Close();
            });
            Assert.True(o.m_bWindowListUseSettings);
            Assert.Equal(20, o.m_iHideInterval);
            Assert.Equal(new Point(123, 77), tLocation);
        }

        [Fact]
        public void LanguageSwitchesToDeutschAndBack()
        {
            string sDeutsch = null, sMode = null, sEnglish = null;
            WithTarget((f, tFrame) =>
            {
                // The language files lie beside Capturer.exe, not beside the test runner.
                ClassOptions o = Options(f);
                o.m_sHomeBase = Path.GetDirectoryName(typeof(FrmCapturer).Assembly.Location) + Path.DirectorySeparatorChar;
                o.m_sLanguagesFile = o.m_sHomeBase + ClassOptions.LANGUAGE_FILE;
                foreach (string sLanguage in new[] { "Deutsch", "English" })
                {
                    Ui.OnDialog<FrmLanguage>(d => { Ui.Get<ComboBox>(d, "CbbLanguage").SelectedItem = sLanguage; Ui.Click(d, "BtnOK"); });
                    Menu(f, "MenLanguage");
                    // The first pass is Deutsch, so the texts read while sDeutsch is still null
                    // are the German ones. The second pass fills sEnglish.
                    if (sDeutsch == null) { sDeutsch = Ui.Get<ToolStripMenuItem>(f, "MenFile").Text; sMode = Ui.Get<ComboBox>(f, "CbbCaptureMode").Text; }
                    else sEnglish = Ui.Get<ToolStripMenuItem>(f, "MenFile").Text;
                }
            });
            Assert.Equal("Datei", sDeutsch);
            Assert.Equal("Fenster", sMode);
            Assert.Equal("File", sEnglish);
        }

        [Fact]
        public void HelpAndInfoShowTheirTexts()
        {
            string sHelp = null, sVersion = null;
            Image tIcon = null;
            WithTarget((f, tFrame) =>
            {
                Ui.OnDialog<FrmHelp>(d => { sHelp = Ui.Get<RichTextBox>(d, "MemHelp").Text; Ui.Click(d, "BtnOK"); });
                Menu(f, "MenUsage");
                Ui.OnDialog<FrmInfo>(d => { sVersion = Ui.Get<Label>(d, "LblVersion").Text; tIcon = Ui.Get<PictureBox>(d, "ImgIcon").Image; Ui.Click(d, "BtnOK"); });
                Menu(f, "MenInfo");
            });
            Assert.Contains("->Capture", sHelp);
            Assert.Equal(ClassOptions.CAPTURER_VERSION, sVersion);
            Assert.NotNull(tIcon);
        }

        [Fact]
        public void CaptureFileNameGetsDateTimeThenCounter()
        {
            ClassCapturer c = new ClassCapturer();
            string sDir = Ui.NewDir(Ui.Home, "names" + Guid.NewGuid().ToString("N"));
            string sName = Path.Combine(sDir, "cap.jpg");
            DateTime t = new DateTime(2026, 1, 2, 3, 4, 5);
            // With overwrite true the name comes back unchanged, even though a timestamp could
            // have been added.
            Assert.Equal(sName, c.GetCaptureFileName(sName, true, t));
            Assert.Equal("", c.GetCaptureFileName("", false, t));
            // A timestamp from the digits of t is inserted before the extension, as in
            // cap_<date>_<time>.jpg.
            string sFirst = c.GetCaptureFileName(sName, false, t);
            Assert.Equal(Path.Combine(sDir, "cap_20260102_030405.jpg"), sFirst);
            File.WriteAllText(sFirst, "");
            File.WriteAllText(Path.Combine(sDir, "cap_20260102_030405_1.jpg"), "");
            // With the plain timestamped name and _1 both present, the counter moves on to _2 and
            // skips each name already taken.
            Assert.Equal(Path.Combine(sDir, "cap_20260102_030405_2.jpg"), c.GetCaptureFileName(sName, false, t));
        }

        [Fact]
        public void SaveImagePicksFormatFromExtension()
        {
            ClassCapturer c = new ClassCapturer();
            string sDir = Ui.NewDir(Ui.Home, "formats");
            var tFormats = new Dictionary<string, ImageFormat> { { "jpg", ImageFormat.Jpeg }, { "png", ImageFormat.Png },
                { "bmp", ImageFormat.Bmp }, { "tif", ImageFormat.Tiff }, { "gif", ImageFormat.Gif }, { "xyz", ImageFormat.Png } };
            using (Bitmap b = new Bitmap(4, 3))
            {
                foreach (var tPair in tFormats)
                {
                    string sFile = Path.Combine(sDir, "a." + tPair.Key);
                    Assert.True(c.SaveImage(b, sFile));
                    using (Image i = Image.FromFile(sFile)) Assert.Equal(tPair.Value, i.RawFormat);
                }
                // Saving into a missing folder and saving a null image both return false instead
                // of throwing.
                Assert.False(c.SaveImage(b, Path.Combine(sDir, "missing", "a.png")));
            }
            Assert.False(c.SaveImage(null, Path.Combine(sDir, "b.png")));
        }

        [Fact]
        public void GetBitmapFromRectangleClampsToImage()
        {
            ClassCapturer c = new ClassCapturer();
            using (Bitmap b = new Bitmap(10, 8))
            {
                b.SetPixel(0, 0, Red);
                b.SetPixel(9, 7, Blue);
                using (Bitmap tTopLeft = c.GetBitmapFromRectangle(b, new Rectangle(-2, -2, 5, 5)))
                {
                    // The rectangle (-2,-2,5,5) is clamped to the image: its right and bottom
                    // edges at -2 + 5 = 3 leave a 3 x 3 area starting at (0,0).
                    Assert.Equal(new Size(3, 3), tTopLeft.Size);
                    Assert.Equal(Red, tTopLeft.GetPixel(0, 0));
                }
                // As the rectangle window passes a full selection: width and height one more.
                using (Bitmap tAll = c.GetBitmapFromRectangle(b, new Rectangle(0, 0, 11, 9)))
                {
                    Assert.Equal(b.Size, tAll.Size);
                    Assert.Equal(Blue, tAll.GetPixel(9, 7));
                }
                // A rectangle that starts at x = 10, the image's width, lies wholly outside and
                // yields null.
                Assert.Null(c.GetBitmapFromRectangle(b, new Rectangle(10, 0, 5, 5)));
            }
            Assert.Null(c.GetBitmapFromRectangle(null, new Rectangle(0, 0, 5, 5)));
        }

        [Fact]
        public void WindowListFollowsItsOptions()
        {
            string sSettingsSize = null, sNormalSize = null;
            bool bMappedWithout = true, bListedIconic = false, bMappedWith = false;
            WithTarget((f, tFrame) =>
            {
                ClassOptions o = Options(f);
                ListView tList = Ui.Get<ListView>(f, "LisWindows");
                o.m_bWindowListUseSettings = true;
                // The size column is read right after the mode change, with no refresh in between.
                // With UseSettings on and client-area mode it shows the client size.
                Ui.Get<ComboBox>(f, "CbbCaptureMode").SelectedIndex = (int)CaptureMode.ClientArea;
                sSettingsSize = tList.Items[0].SubItems[ClassOptions.CAPTURER_COL_SIZE].Text;
                o.m_bWindowListUseSettings = false;
                Menu(f, "MenRefresh");
                // After a refresh with UseSettings off, the column shows the framed size, 312 + 8
                // by 213 + 24 = 320 x 237.
                sNormalSize = tList.Items[0].SubItems[ClassOptions.CAPTURER_COL_SIZE].Text;
                tFrame.Iconify();
                Menu(f, "MenRefresh");
                // The stacking list names only the framed window, so exactly one item is expected,
                // and its Tag must be that window's handle even while iconified.
                bListedIconic = tList.Items.Count == 1 && (IntPtr)tList.Items[0].Tag == tFrame.m_hWnd;
                // Without the restore option, a refresh lists the iconified window but leaves it
                // unmapped.
                bMappedWithout = tFrame.IsMapped;
                o.m_bWindowListRestoreMinimized = true;
                Menu(f, "MenRefresh");
                // With the restore option on, the same refresh maps the window again.
                bMappedWith = tFrame.IsMapped;
            });
            Assert.Equal("312 x 213", sSettingsSize);
            Assert.Equal("320 x 237", sNormalSize);
            Assert.True(bListedIconic);
            Assert.False(bMappedWithout);
            Assert.True(bMappedWith);
        }

        [Fact]
        public void OptionsSaveAndLoadRoundTrip()
        {
            string sFile = Path.Combine(Ui.NewDir(Ui.Home, "ini"), "Capturer.ini");
            // A first save of the defaults keeps the default rectangle, not 0 x 0.
            ClassOptions tDefaults = new ClassOptions();
            // The defaults are saved before anything is set. The default rectangle size is
            // expected back, scaled by CalcDPIValue, and not 0 x 0.
            Assert.True(tDefaults.SaveIniFile(sFile));
            ClassOptions tLoaded = new ClassOptions();
            Assert.True(tLoaded.LoadIniFile(sFile));
            Assert.Equal(tDefaults.CalcDPIValue(ClassOptions.CAPTURER_WINDOW_DEFWIDTH), tLoaded.m_iDefineRectangleWidth);
            Assert.Equal(tDefaults.CalcDPIValue(ClassOptions.CAPTURER_WINDOW_DEFHEIGHT), tLoaded.m_iDefineRectangleHeight);

            ClassOptions o = new ClassOptions();
            o.m_iCaptureMode = 2; o.m_iDefineRectangleLeft = 11; o.m_iDefineRectangleTop = 12; o.m_iDefineRectangleWidth = 13; o.m_iDefineRectangleHeight = 14;
            // Each option gets a value chosen for this round trip. The expected array below lists
            // them in the order they are assigned here.
            o.m_iAutoCaptureInterval = 1500; o.m_sCaptureToFileFileName = "/x/y.png"; o.m_bCaptureToFileOverwrite = true;
            o.m_iKeyboardFKey = 7; o.m_bKeyboardCtrl = false; o.m_bKeyboardShift = true; o.m_bKeyboardAlt = true;
            o.m_bClipboardAsText = true; o.m_bWindowListRestoreMinimized = true; o.m_bWindowListUseSettings = true;
            o.m_bCloseRectangleWindowOnPopUp = true; o.m_bShowRectangleWindowOnDoubleClick = true; o.m_iHideInterval = 33;
            o.m_iPreviewWidth = 150; o.m_bNoIniLanguageName = false; o.m_sLanguageName = "Deutsch";
            Assert.True(o.SaveIniFile(sFile));
            ClassOptions r = new ClassOptions();
            Assert.True(r.LoadIniFile(sFile));
            // All values are compared in one array, so a single wrong field fails the test and the
            // failure shows its position.
            Assert.Equal(new object[] { 2, 11, 12, 13, 14, 1500, "/x/y.png", true, 7, false, true, true, true, true, true, true, true, 33, 150, "Deutsch" },
                new object[] { r.m_iCaptureMode, r.m_iDefineRectangleLeft, r.m_iDefineRectangleTop, r.m_iDefineRectangleWidth, r.m_iDefineRectangleHeight,
                    r.m_iAutoCaptureInterval, r.m_sCaptureToFileFileName, r.m_bCaptureToFileOverwrite, r.m_iKeyboardFKey, r.m_bKeyboardCtrl,
                    r.m_bKeyboardShift, r.m_bKeyboardAlt, r.m_bClipboardAsText, r.m_bWindowListRestoreMinimized, r.m_bWindowListUseSettings,
                    r.m_bCloseRectangleWindowOnPopUp, r.m_bShowRectangleWindowOnDoubleClick, r.m_iHideInterval, r.m_iPreviewWidth, r.m_sLanguageName });
        }
    }
}
