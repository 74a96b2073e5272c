extern alias Scan;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Scan::Scanner;
using Scan::UnInstCleanup;
using Scan::PicViewer;
using Scan::Capturer;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Tests
{
    public class ScannerTests
    {
        const string QUADRANTS = "FFFF0000 FF00FF00 FF0000FF FFFFFFFF";
        static readonly Color[] s_taQuadrants = { Color.Red, Color.Lime, Color.Blue, Color.White };

        [DllImport("libwinapi.so")]
        static extern IntPtr GlobalAlloc(int iFlags, IntPtr iBytes);

        static string ScannerDir { get { return Path.GetDirectoryName(typeof(FrmScanner).Assembly.Location); } }

        /// <summary>A folder of pages for the scanner stand-in: a.png 41 x 31 (24 bits), b.bmp 20 x 10
        /// (8 bits with palette), both coloured red, green, blue, white from top left to bottom right.</summary>
        static string Pages()
        {
            string sDir = Ui.NewDir(Ui.Home, "pages" + Guid.NewGuid().ToString("N"));
            using (Bitmap b = new Bitmap(41, 31))
            {
                for (int y = 0; y < 31; y++)
                    for (int x = 0; x < 41; x++)
                        b.SetPixel(x, y, s_taQuadrants[(y < 15 ? 0 : 2) + (x < 20 ? 0 : 1)]);
                b.Save(Path.Combine(sDir, "a.png"), ImageFormat.Png);
            }
            using (Bitmap b = new Bitmap(20, 10, PixelFormat.Format8bppIndexed))
            {
                ColorPalette tPalette = b.Palette;
                for (int i = 0; i < 4; i++) tPalette.Entries[i + 1] = s_taQuadrants[i];
                b.Palette = tPalette;
                BitmapData d = b.LockBits(new Rectangle(0, 0, 20, 10), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
                for (int y = 0; y < 10; y++)
                    for (int x = 0; x < 20; x++)
                        Marshal.WriteByte(d.Scan0, y * d.Stride + x, (byte)(1 + (y < 5 ? 0 : 2) + (x < 10 ? 0 : 1)));
                b.UnlockBits(d);
                b.Save(Path.Combine(sDir, "b.bmp"), ImageFormat.Bmp);
            }
            Environment.SetEnvironmentVariable("TWAIN_STUB_FOLDER", sDir);
            return sDir;
        }

        static string Corners(Image tImage)
        {
            Bitmap b = tImage as Bitmap ?? new Bitmap(tImage);
            return string.Join(" ", new[] { b.GetPixel(0, 0), b.GetPixel(b.Width - 1, 0), b.GetPixel(0, b.Height - 1),
                b.GetPixel(b.Width - 1, b.Height - 1) }.Select(c => c.ToArgb().ToString("X8")));
        }

        static void Menu(Form f, string sItem) { Ui.Get<ToolStripMenuItem>(f, sItem).PerformClick(); }
        static ClassOptions Options(FrmScanner f) { return Ui.Get<ClassOptions>(f, "m_tOptions"); }
        static List<Bitmap> Images(FrmScanner f) { return Ui.Get<List<Bitmap>>(f, "m_tlImages"); }
        static ListView List(FrmScanner f) { return Ui.Get<ListView>(f, "LisImages"); }
        static int[] Selected(FrmScanner f) { return List(f).Items.Cast<ListViewItem>().Where(i => i.Selected).Select(i => i.Index).ToArray(); }

        /// <summary>FrmScanner as Program creates it. Installed, the language files lie beside
        /// Scanner.exe, the folder DialogInit takes for the home base; under the test runner the
        /// executable is the runner's, so the language setup runs again with Scanner.exe's folder.</summary>
        static FrmScanner NewScanner()
        {
            FrmScanner f = new FrmScanner();
            Options(f).m_sHomeBase = ScannerDir + Path.DirectorySeparatorChar;
            Ui.Call(f, "SetLanguageMenu", Options(f).m_sLanguageName);
            return f;
        }

        /// <summary>Shows the scanner and runs each step from its loop once no scan is under way
        /// (a step may click Aquire), then closes it as the user would.</summary>
        static void RunScanner(FrmScanner f, params Action[] taSteps)
        {
            Exception tError = null;
            int iStep = 0, iWait = 0;
            Timer tTimer = new Timer { Interval = 30 };
            tTimer.Tick += (s, e) =>
            {
                // the stand-in answers the next message after Acquire: make sure one comes
                if (Ui.Get<bool>(f, "m_bMsgFilter") && ++iWait < 200) { f.Invalidate(); return; }
                tTimer.Stop();
                try { taSteps[iStep++](); } catch (Exception ex) { tError = ex; iStep = taSteps.Length; }
                if (iStep < taSteps.Length) tTimer.Start(); else f.Close();
            };
            f.Shown += (s, e) => tTimer.Start();
            Ui.RunForm(f);
            tTimer.Dispose();
            if (tError != null) throw new Exception("step " + iStep, tError);
        }

        /// <summary>Drops the Scanner.ini a test changed, so that the next ones start with defaults.</summary>
        static void ForgetSettings()
        {
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Alternate", "Scanner", "Scanner.ini"));
        }

        /// <summary>Runs Scanner.exe with the arguments and the stand-in's pages; the exit code, -1 if it did not end.</summary>
        static int RunScannerProcess(string sPages, params string[] saArgs)
        {
            ProcessStartInfo tInfo = new ProcessStartInfo("mono", "\"" + Path.Combine(ScannerDir, "Scanner.exe") + "\" " + string.Join(" ", saArgs));
            tInfo.UseShellExecute = false;
            tInfo.EnvironmentVariables["TWAIN_STUB_FOLDER"] = sPages;
            using (Process p = Process.Start(tInfo))
            {
                if (p.WaitForExit(30000)) return p.ExitCode;
                p.Kill();
                return -1;
            }
        }

        [Fact]
        public void AquireShowsPagesAsNumberedThumbnails()
        {
            Pages();
            string[] saLabels = null, saLabelsKept = null;
            int iThumbs = 0;
            Color tThumbPixel = Color.Empty;
            string sCorners = null, sCornersIndexed = null;
            Ui.Run(() =>
            {
                FrmScanner f = new FrmScanner();
                RunScanner(f, () => Menu(f, "MenAquire"),
                    () =>
                    {
                        saLabels = List(f).Items.Cast<ListViewItem>().Select(i => i.Text + ":" + i.ImageIndex).ToArray();
                        ImageList tThumbs = Ui.Get<ImageList>(f, "ImlPreview");
                        iThumbs = tThumbs.Images.Count;
                        // the page keeps its aspect, centred: a bit above the middle lies its red quarter
                        tThumbPixel = ((Bitmap)tThumbs.Images[0]).GetPixel(5, tThumbs.ImageSize.Height / 2 - 10);
                        sCorners = Corners(Images(f)[0]);
                        sCornersIndexed = Corners(Images(f)[1]);
                        Options(f).m_bClearListBeforeScan = false;
                        Menu(f, "MenAquire");
                    },
                    () => saLabelsKept = List(f).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
            });
            Assert.Equal(new[] { "1:0", "2:1" }, saLabels);
            Assert.Equal(2, iThumbs);
            Assert.Equal(Color.Red.ToArgb(), tThumbPixel.ToArgb());
            Assert.Equal(QUADRANTS, sCorners);
            Assert.Equal(QUADRANTS, sCornersIndexed);
            // without "clear list before scan" the new pages follow the old ones
            Assert.Equal(new[] { "1", "2", "3", "4" }, saLabelsKept);
        }

        [Fact]
        public void AquireArgumentSavesNumberedFilesAndEnds()
        {
            string sPages = Pages(), sOut = Path.Combine(Ui.NewDir(Ui.Home, "out" + Guid.NewGuid().ToString("N")), "scan.png");
            Assert.Equal(0, RunScannerProcess(sPages, "-aquire", "\"" + sOut + "\""));
            string sDir = Path.GetDirectoryName(sOut);
            Assert.Equal(new[] { "scan0001.png", "scan0002.png" }, Directory.GetFiles(sDir).Select(Path.GetFileName).OrderBy(s => s).ToArray());
            using (Bitmap b = new Bitmap(Path.Combine(sDir, "scan0001.png"))) Assert.Equal(QUADRANTS, Corners(b));
            using (Bitmap b = new Bitmap(Path.Combine(sDir, "scan0002.png"))) Assert.Equal(new Size(20, 10), b.Size);
            // a folder that cannot be written: the failure is told before the end (in process, to answer it)
            string sMessage = null;
            bool bClosed = false;
            Ui.Run(() =>
            {
                FrmScanner f = new FrmScanner();
                Options(f).m_saArgs = new[] { "Scanner.exe", "-aquire", "/proc/scan.png" };
                Ui.OnDialog<Form>(d => { sMessage = Ui.Get<string>(d, "msgbox_text"); d.Close(); });
                f.FormClosed += (s, e) => bClosed = true;
                Ui.RunForm(f);
            });
            Assert.Equal("Failed to save.", sMessage);
            Assert.True(bClosed);
        }

        [Fact]
        public void SourceArgumentSelectsAndEnds()
        {
            Assert.Equal(0, RunScannerProcess(Pages(), "-source"));
            // No pages: the message, then the end (in process, to answer the message box).
            Environment.SetEnvironmentVariable("TWAIN_STUB_FOLDER", Ui.NewDir(Ui.Home, "empty"));
            string sMessage = null;
            bool bClosed = false;
            Ui.Run(() =>
            {
                FrmScanner f = new FrmScanner();
                Options(f).m_saArgs = new[] { "Scanner.exe", "-source" };
                Ui.OnDialog<Form>(d => { sMessage = Ui.Get<string>(d, "msgbox_text"); d.Close(); });
                f.FormClosed += (s, e) => bClosed = true;
                Ui.RunForm(f);
            });
            Assert.Equal("No TWAIN device found.", sMessage);
            Assert.True(bClosed);
        }

        [Fact]
        public void SaveAsWritesOnePageUnderItsNameAndSeveralNumbered()
        {
            Pages();
            string sDir = Ui.NewDir(Ui.Home, "save" + Guid.NewGuid().ToString("N"));
            // each run its own window: the save dialog stays the same form for a window
            Ui.Run(() =>
            {
                FrmScanner f = new FrmScanner();
                RunScanner(f, () => Menu(f, "MenAquire"), () => { Ui.OnFileDialog(Path.Combine(sDir, "many.png")); Menu(f, "MenSaveAs"); });
            });
            Ui.Run(() =>
            {
                FrmScanner f = new FrmScanner();
                RunScanner(f, () => Menu(f, "MenAquire"),
                    () => { List(f).Items[0].Selected = true; Menu(f, "MenRemove"); Ui.OnFileDialog(Path.Combine(sDir, "one.png")); Menu(f, "MenSaveAs"); });
            });
            // a folder that cannot be written: the failure is told
            string sMessage = null;
            Ui.Run(() =>
            {
                FrmScanner f = new FrmScanner();
                RunScanner(f, () => Menu(f, "MenAquire"), () =>
                {
                    Ui.OnFileDialog("/proc/scan.png");
                    Ui.OnDialog<Form>(d => { sMessage = Ui.Get<string>(d, "msgbox_text"); d.Close(); });
                    Menu(f, "MenSaveAs");
                });
            });
            Assert.Equal("Failed to save.", sMessage);
            Assert.Equal(new[] { "many1.png", "many2.png", "one.png" }, Directory.GetFiles(sDir).Select(Path.GetFileName).OrderBy(s => s).ToArray());
            using (Bitmap b = new Bitmap(Path.Combine(sDir, "many1.png"))) Assert.Equal(QUADRANTS, Corners(b));
            using (Bitmap b = new Bitmap(Path.Combine(sDir, "one.png"))) Assert.Equal(new Size(20, 10), b.Size);
        }

        [Fact]
        public void PrintShowsPreviewOfSelectedPage()
        {
            Pages();
            Image tShown = null, tPage = null;
            string sTitle = null;
            bool bPreview = false;
            Ui.Run(() =>
            {
                FrmScanner f = new FrmScanner();
                RunScanner(f, () => Menu(f, "MenAquire"), () =>
                {
                    List(f).Items[1].Selected = true;
                    tPage = Images(f)[1];
                    Ui.OnDialog<FrmPrintPreviewPicture>(d =>
                    {
                        tShown = Ui.Get<Image>(d, "m_tImage");
                        sTitle = Ui.Get<TextBox>(d, "EdtTitle").Text;
                        bPreview = Ui.Get<PictureBox>(d, "PctPreview").Image != null;
                        d.Close();
                    });
                    Menu(f, "MenPrint");
                });
            });
            Assert.Same(tPage, tShown);
            Assert.True(bPreview);
            Assert.True(DateTime.TryParseExact(sTitle, ClassOptions.SCANNER_DATETIME_FORMAT, null, System.Globalization.DateTimeStyles.None, out _));
        }

        [Fact]
        public void CopyPutsImageOrBase64TextOnClipboard()
        {
            Pages();
            bool bImage = false;
            string sText = null;
            Ui.Run(() =>
            {
                FrmScanner f = new FrmScanner();
                RunScanner(f, () => Menu(f, "MenAquire"), () =>
                {
                    List(f).Items[0].Selected = true;
                    Clipboard.SetText("x");
                    Menu(f, "MenCopy");
                    bImage = Clipboard.ContainsImage();
                    Options(f).m_bClipboardAsText = true;
                    Menu(f, "MenCopy");
                    sText = Clipboard.GetText();
                });
            });
            // Mono cannot read an image back from its own clipboard: that it holds one must do.
            Assert.True(bImage);
            using (Bitmap b = new Bitmap(new MemoryStream(Convert.FromBase64String(sText))))
                Assert.Equal(QUADRANTS, Corners(b));
        }

        [Fact]
        public void EditMenuSelectsInvertsRemovesAndClears()
        {
            Pages();
            var tlSeen = new List<string>();
            Ui.Run(() =>
            {
                FrmScanner f = new FrmScanner();
                Func<string> tState = () => string.Join(",", Selected(f)) + "|" + List(f).Items.Count + "|" + Images(f).Count;
                RunScanner(f, () => Menu(f, "MenAquire"),
                    () =>
                    {
                        Menu(f, "MenSelectAll"); tlSeen.Add(tState());
                        Menu(f, "MenInvertSelection"); tlSeen.Add(tState());
                        Menu(f, "MenInvertSelection"); Menu(f, "MenRemove"); tlSeen.Add(tState());
                        Menu(f, "MenAquire");
                    },
                    () =>
                    {
                        List(f).Items[0].Selected = true;
                        Menu(f, "MenInvertSelection"); tlSeen.Add(tState());
                        Menu(f, "MenRemove"); tlSeen.Add(tState() + "|" + Images(f)[0].Width);
                        Menu(f, "MenClear"); tlSeen.Add(tState() + "|" + Ui.Get<ImageList>(f, "ImlPreview").Images.Count);
                    });
            });
            Assert.Equal(new[] { "0,1|2|2", "|2|2", "|0|0", "1|2|2", "|1|1|41", "|0|0|0" }, tlSeen);
        }

        [Fact]
        public void ViewLogShowsTheScan()
        {
            Pages();
            string sLog = null;
            Ui.Run(() =>
            {
                FrmScanner f = new FrmScanner();
                RunScanner(f, () => Menu(f, "MenAquire"), () =>
                {
                    Ui.OnDialog<FrmLog>(d => { sLog = Ui.Get<TextBox>(d, "EdtLog").Text; d.Close(); });
                    Menu(f, "MenViewLog");
                });
            });
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d > Aquiring\r\n", sLog);
            Assert.Contains(" > Twain command: TransferReady\r\n", sLog);
            Assert.Contains(" > Image received: 41 x 31\r\n", sLog);
            Assert.Contains(" > Image received: 20 x 10\r\n", sLog);
            Assert.EndsWith(" > End of scan\r\n", sLog);
        }

        [Fact]
        public void OptionsAndWindowPositionAreKeptAfterRestart()
        {
            Environment.SetEnvironmentVariable("TWAIN_STUB_FOLDER", null);
            Rectangle tBounds = new Rectangle(120, 90, 520, 380), tBoundsRead = Rectangle.Empty;
            ClassOptions tRead = null;
            Color tBack = Color.Empty, tListBack = Color.Empty;
            float fFont = 0;
            Ui.Run(() =>
            {
                FrmScanner f = new FrmScanner();
                RunScanner(f, () =>
                {
                    Ui.OnDialog<FrmOptions>(d =>
                    {
                        Ui.Get<CheckBox>(d, "ChkClearListBeforScan").Checked = false;
                        Ui.Get<CheckBox>(d, "ChkClipboardAsText").Checked = true;
                        // first press: default colours, second: dark ones
                        Ui.Click(d, "BtnColorsReset");
                        Ui.Click(d, "BtnColorsReset");
                        Ui.OnDialog<Form>(fd =>
                        {
                            ListBox tSizes = fd.Controls.OfType<ListBox>().First();
                            tSizes.SelectedIndex = tSizes.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf("14");
                            fd.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                            d.BeginInvoke(new Action(() => Ui.Click(d, "BtnOK")));
                        });
                        d.BeginInvoke(new Action(() => Ui.Click(d, "BtnFont")));
                    });
                    Menu(f, "MenOptions");
                    f.Bounds = tBounds;
                });
            });
            Ui.Run(() =>
            {
                FrmScanner f = new FrmScanner();
                RunScanner(f, () => { tRead = Options(f); tBack = f.BackColor; tListBack = List(f).BackColor; fFont = f.Font.Size; tBoundsRead = f.Bounds; });
            });
            ForgetSettings();
            Assert.False(tRead.m_bClearListBeforeScan);
            Assert.True(tRead.m_bClipboardAsText);
            Assert.Equal(Color.FromArgb(32, 32, 34).ToArgb(), tBack.ToArgb());
            Assert.Equal(Color.FromArgb(45, 45, 48).ToArgb(), tListBack.ToArgb());
            Assert.True(tRead.m_bUseFontSettings);
            Assert.Equal(14f, fFont);
            Assert.Equal(tBounds, tBoundsRead);
        }

        [Fact]
        public void LanguageDialogSwitchesTextsToDeutsch()
        {
            Environment.SetEnvironmentVariable("TWAIN_STUB_FOLDER", null);
            string[] saItems = null;
            string sBefore = null, sFile = null, sAquire = null, sPopCopy = null;
            Ui.Run(() =>
            {
                FrmScanner f = NewScanner();
                RunScanner(f, () =>
                {
                    sBefore = Ui.Get<ToolStripMenuItem>(f, "MenFile").Text;
                    Ui.OnDialog<FrmLanguage>(d =>
                    {
                        ComboBox c = Ui.Get<ComboBox>(d, "CbbLanguage");
                        saItems = c.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                        c.SelectedItem = "Deutsch";
                        Ui.Click(d, "BtnOK");
                    });
                    Menu(f, "MenLanguage");
                    sFile = Ui.Get<ToolStripMenuItem>(f, "MenFile").Text;
                    sAquire = Ui.Get<ToolStripMenuItem>(f, "MenAquire").Text;
                    sPopCopy = Ui.Get<ToolStripMenuItem>(f, "PopCopy").Text;
                });
            });
            ForgetSettings();
            Assert.Equal(new[] { "English", "Deutsch" }, saItems);
            Assert.Equal("File", sBefore);
            Assert.Equal("Datei", sFile);
            Assert.Equal("Scannen", sAquire);
            Assert.Equal("Kopieren", sPopCopy);
        }

        [Fact]
        public void HelpShowsTheEnglishFileTextAndInfoTheVersion()
        {
            string sHelp = null, sVersion = null;
            Ui.Run(() =>
            {
                FrmScanner f = NewScanner();
                RunScanner(f, () =>
                {
                    Ui.OnDialog<FrmHelp>(d => { sHelp = Ui.Get<RichTextBox>(d, "MemHelp").Text; d.Close(); });
                    Menu(f, "MenUsage");
                    Ui.OnDialog<FrmInfo>(d => { sVersion = Ui.Get<Label>(d, "LblVersion").Text; d.Close(); });
                    Menu(f, "MenInfo");
                });
            });
            Assert.StartsWith("Alternate Scanner", sHelp);
            Assert.Contains("scan pages from a TWAIN scanner", sHelp);
            Assert.Equal(ClassOptions.SCANNER_VERSION, sVersion);
        }

        [Fact]
        public void DoubleClickOpensPreviewThatWalksThePages()
        {
            Pages();
            var tlCaptions = new List<string>();
            int iPages = 0;
            Ui.Run(() =>
            {
                FrmScanner f = new FrmScanner();
                RunScanner(f, () => Menu(f, "MenAquire"), () =>
                {
                    List(f).Items[1].Selected = true;
                    Ui.OnDialog<FrmPreview>(d =>
                    {
                        tlCaptions.Add(d.Text);
                        Ui.Click(d, "BtnNext"); tlCaptions.Add(d.Text);
                        Ui.Click(d, "BtnLast"); tlCaptions.Add(d.Text);
                        Ui.Click(d, "BtnPrevious"); tlCaptions.Add(d.Text);
                        Ui.Call(d, "OnKeyUp", new KeyEventArgs(Keys.Control | Keys.Down)); tlCaptions.Add(d.Text);
                        d.Close();
                    });
                    Ui.Call(List(f), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 30, 30, 0));
                    iPages = Images(f).Count;
                });
            });
            Assert.Equal(new[] { "Preview [2/2] - 20 x 10", "Preview [1/2] - 41 x 31", "Preview [2/2] - 20 x 10", "Preview [1/2] - 41 x 31",
                "Preview [2/2] - 20 x 10" }, tlCaptions);
            Assert.Equal(2, iPages);
        }

        // --- rules ---

        static IntPtr Dib(int iWidth, int iHeight, int iBits, int iClrUsed, int[] iaPalette, byte[][] baRows)
        {
            int iStride = ((iWidth * iBits + 31) & ~31) >> 3, iOffset = 40 + iaPalette.Length * 4;
            IntPtr p = GlobalAlloc(0x40, (IntPtr)(iOffset + iStride * iHeight));
            Marshal.Copy(new[] { 40, iWidth, iHeight, iBits << 16 | 1, 0, 0, 0, 0, iClrUsed, 0 }, 0, p, 10);
            Marshal.Copy(iaPalette, 0, p + 40, iaPalette.Length);
            for (int y = 0; y < baRows.Length; y++) Marshal.Copy(baRows[y], 0, p + iOffset + y * iStride, baRows[y].Length);
            return p;
        }

        [Fact]
        public void DibBecomesBitmapFor24BitsAnd8BitsWithPalette()
        {
            string s24 = null, s8 = null, s8Used = null;
            Ui.Run(() =>
            {
                FrmScanner f = new FrmScanner();
                // 3 x 2, bottom-up, rows padded from 9 to 12 bytes, blue-green-red order
                IntPtr p24 = Dib(3, 2, 24, 0, new int[0], new[] {
                    new byte[] { 255, 0, 0, 0, 0, 0, 0, 0, 0 },
                    new byte[] { 0, 0, 255, 0, 0, 0, 255, 255, 255 } });
                // 5 x 2 with biClrUsed 0: the full palette of 256 entries comes before the rows
                int[] iaPalette = new int[256];
                iaPalette[1] = 0xFF0000; iaPalette[2] = 0x00FF00; iaPalette[255] = 0x0000FF;
                IntPtr p8 = Dib(5, 2, 8, 0, iaPalette, new[] { new byte[] { 255, 0, 0, 0, 2 }, new byte[] { 1, 0, 0, 0, 2 } });
                IntPtr p8Used = Dib(5, 2, 8, 2, new[] { 0xFF0000, 0x0000FF }, new[] { new byte[] { 1, 0, 0, 0, 1 }, new byte[] { 0, 0, 0, 0, 1 } });
                s24 = Corners((Bitmap)Ui.Call(f, "GetBitmapFromDIBPointer", p24));
                s8 = Corners((Bitmap)Ui.Call(f, "GetBitmapFromDIBPointer", p8));
                s8Used = Corners((Bitmap)Ui.Call(f, "GetBitmapFromDIBPointer", p8Used));
            });
            Assert.Equal("FFFF0000 FFFFFFFF FF0000FF FF000000", s24);
            Assert.Equal("FFFF0000 FF00FF00 FF0000FF FF00FF00", s8);
            Assert.Equal("FFFF0000 FF0000FF FF0000FF FF0000FF", s8Used);
        }

        [Fact]
        public void SaveScannedImagesNumbersByFlagAndCount()
        {
            string sDir = Ui.NewDir(Ui.Home, "numbers" + Guid.NewGuid().ToString("N"));
            bool bForced = false, bPlain = false, bMissing = true;
            Ui.Run(() =>
            {
                FrmScanner f = new FrmScanner();
                Images(f).Add(new Bitmap(7, 5));
                Ui.Call(f, "RefreshLisImages");
                bForced = f.SaveScannedImages(Path.Combine(sDir, "p.bmp"), true);
                bPlain = f.SaveScannedImages(Path.Combine(sDir, "q.jpg"), false);
                Images(f).Add(new Bitmap(3, 3));
                Ui.Call(f, "RefreshLisImages");
                bMissing = f.SaveScannedImages(Path.Combine(sDir, "no", "r.png"), false);
            });
            Assert.True(bForced && bPlain);
            Assert.False(bMissing);
            Assert.Equal(new[] { "p0001.bmp", "q.jpg" }, Directory.GetFiles(sDir).Select(Path.GetFileName).OrderBy(s => s).ToArray());
            Assert.Equal("BM", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(sDir, "p0001.bmp")), 0, 2));
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(Path.Combine(sDir, "q.jpg")).Take(2).ToArray());
        }

        [Fact]
        public void ClassTableGrowsByRowsAndAnswersEmptyOutsideIt()
        {
            ClassTable t = new ClassTable("utf-8");
            Assert.False(t.SetValue(0, 0, "x"));
            t.InitTable(1, 1);
            Assert.True(t.SetValue(0, 0, "a"));
            t.AddRows(2);
            Assert.True(t.SetValue(0, 2, "c"));
            Assert.Equal(new[] { "a", "", "c" }, new[] { t.GetValue(0, 0), t.GetValue(0, 1), t.GetValue(0, 2) });
            Assert.False(t.SetValue(1, 0, "x"));
            Assert.Equal("", t.GetValue(0, 3));
            Assert.True(t.DeleteRow(0));
            Assert.Equal("c", t.GetValue(0, 1));
            t.InitTable(2, 1);
            Assert.Equal("", t.GetValue(0, 1));
        }

        [Fact]
        public void FormColorsSurviveSaveAndLoadAndFallBackToDefaults()
        {
            ClassFormColors tColors = new ClassFormColors();
            tColors.ResetDefaultColorsDark();
            tColors.ResetColors();
            tColors.SetColor(ClassFormColors.ColorType.Button, Color.FromArgb(1, 2, 3));
            ClassInit tInit = new ClassInit(true, "utf-8");
            tColors.SaveToClassInit(ref tInit);
            string sFile = Path.Combine(Ui.Home, "colors" + Guid.NewGuid().ToString("N") + ".ini");
            Assert.True(tInit.SaveToFile(sFile, false));

            ClassInit tLoad = new ClassInit(true, "utf-8");
            Assert.True(tLoad.LoadFromFile(sFile, true));
            ClassFormColors tRead = new ClassFormColors(), tDefault = new ClassFormColors();
            tRead.LoadFromClassInit(tLoad, tDefault);
            foreach (ClassFormColors.ColorType c in Enum.GetValues(typeof(ClassFormColors.ColorType)))
                Assert.Equal(tColors.GetColor(c).ToArgb(), tRead.GetColor(c).ToArgb());

            tDefault.SetColor(ClassFormColors.ColorType.Form, Color.FromArgb(9, 8, 7));
            tRead.LoadFromClassInit(new ClassInit(true, "utf-8"), tDefault);
            Assert.Equal(Color.FromArgb(9, 8, 7).ToArgb(), tRead.GetColor(ClassFormColors.ColorType.Form).ToArgb());
        }

        [Fact]
        public void LanguageListIsWalkedByNameInPairs()
        {
            var tlSeen = new List<string>();
            Ui.Run(() =>
            {
                FrmScanner f = new FrmScanner();
                ClassOptions o = Options(f);
                o.m_sHomeBase = ScannerDir + Path.DirectorySeparatorChar;
                foreach (string sName in new[] { "Klingon", "Deutsch", "" })
                {
                    Ui.Call(f, "SetLanguageMenu", sName);
                    tlSeen.Add(Path.GetFileName(o.m_sLanguageFile) + "|" + o.m_sLanguageName + "|" + Ui.Get<ToolStripMenuItem>(f, "MenFile").Text);
                }
                o.m_sLanguageName = "Deutsch";
                FrmLanguage d = new FrmLanguage(f.Font, ref o);
                tlSeen.Add(Ui.Get<ComboBox>(d, "CbbLanguage").SelectedIndex + "|" + Path.GetFileName(d.m_sCurrentLanguageFile));
                // Without a stored name, the stored file picks the entry.
                o.m_sLanguageName = "";
                o.m_sLanguageFile = d.m_sCurrentLanguageFile;
                d = new FrmLanguage(f.Font, ref o);
                tlSeen.Add(Ui.Get<ComboBox>(d, "CbbLanguage").SelectedIndex + "|" + Path.GetFileName(d.m_sCurrentLanguageFile));
            });
            Assert.Equal(new[] { "||File", "Scanner_Deutsch.ini|Deutsch|Datei", "Scanner_English.ini|English|File", "1|Scanner_Deutsch.ini", "1|Scanner_Deutsch.ini" }, tlSeen);
        }
    }
}
