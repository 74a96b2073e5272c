extern alias PicV;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PicV::PicViewer;
using Xunit;

namespace Tests
{
    /// <summary>PicViewer's new pictures, clipboard, undo, selection, drawing and effects.</summary>
    public class PicViewerEditTests
    {
        const int WHITE = -1, RED = unchecked((int)0xFFFF0000), GREEN = unchecked((int)0xFF00FF00), BLUE = unchecked((int)0xFF0000FF);

        /// <summary>The main window as Program starts it, shown, without settings of earlier starts.</summary>
        static FrmPicViewer NewMain()
        {
            ClassOptions tOptions = new ClassOptions();
            tOptions.InitHomeFolders(false);
            File.Delete(tOptions.m_sAppDir + ClassOptions.PICVIEW_FILE);
            ClassMutex tMutex = new ClassMutex(false, "utf-8");
            tMutex.EnableMutex(false);
            FrmPicViewer frmMain = new FrmPicViewer(tMutex);
            frmMain.Show();
            Application.DoEvents();
            return frmMain;
        }

        static ClassOptions Options(FrmPicViewer f) { return Ui.Get<ClassOptions>(f, "m_tOptions"); }

        static void Menu(Form f, string sName) { Ui.Get<ToolStripItem>(f, sName).PerformClick(); Application.DoEvents(); }

        /// <summary>A shortcut key as the form's menus receive it.</summary>
        static void Key(Form f, Keys tKeys)
        {
            MethodInfo m = typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance);
            m.Invoke(f, new object[] { Message.Create(f.Handle, 0x100, (IntPtr)(int)(tKeys & Keys.KeyCode), IntPtr.Zero), tKeys });
            Application.DoEvents();
        }

        /// <summary>A key released in the main window (its KeyUp handles Ctrl+Z/X/C/V).</summary>
        static void KeyUp(FrmPicViewer f, Keys tKeys) { f.FrmPicViewer_KeyUp(f, new KeyEventArgs(tKeys)); Application.DoEvents(); }

        /// <summary>Answers the next dialog of type T once its own loop runs, so it may open dialogs itself.</summary>
        static void InDialog<T>(Action<T> tAnswer) where T : Form { Ui.OnDialog<T>(f => f.BeginInvoke(new Action(() => tAnswer(f)))); }

        /// <summary>File > New through FrmNew: a new child window with a plain picture.</summary>
        static FrmChild NewPicture(FrmPicViewer frmMain, int iWidth, int iHeight, Color tColor)
        {
            Ui.OnDialog<FrmNew>(f =>
            {
                Ui.Get<ComboBox>(f, "CbbWidth").Text = iWidth.ToString();
                Ui.Get<ComboBox>(f, "CbbHeight").Text = iHeight.ToString();
                Ui.Get<Panel>(f, "PnlBackgroundColor").BackColor = tColor;
                Ui.Click(f, "BtnOK");
            });
            Menu(frmMain, "MenNew");
            return (FrmChild)frmMain.ActiveMdiChild;
        }

        static Bitmap Pic(FrmChild c) { return (Bitmap)Ui.Get<PictureBox>(c, "ImgMain").Image; }

        static int At(Bitmap b, int x, int y) { return b.GetPixel(x, y).ToArgb(); }

        static int Count(Bitmap b, int iArgb)
        {
            int n = 0;
            for (int y = 0; y < b.Height; y++) for (int x = 0; x < b.Width; x++) if (b.GetPixel(x, y).ToArgb() == iArgb) n++;
            return n;
        }

        /// <summary>Paints quarters straight into the child's picture: red, green / blue, white.</summary>
        static void Quarters(FrmChild c)
        {
            Bitmap b = Pic(c);
            for (int y = 0; y < b.Height; y++)
                for (int x = 0; x < b.Width; x++)
                    b.SetPixel(x, y, y < b.Height / 2 ? (x < b.Width / 2 ? Color.Red : Color.Lime) : (x < b.Width / 2 ? Color.Blue : Color.White));
        }

        static void Clear(FrmChild c, Color t) { using (Graphics g = Graphics.FromImage(Pic(c))) g.Clear(t); }

        /// <summary>A mouse drag on the child's picture box through its handlers, in picture pixels.</summary>
        static void Drag(FrmChild c, params int[] iaXY)
        {
            PictureBox tBox = Ui.Get<PictureBox>(c, "ImgMain");
            double dZoom = c.m_tPictureEdit.EditZoomFactorX;
            Func<int, int, MouseButtons, MouseEventArgs> tAt = (x, y, b) => new MouseEventArgs(b, 1, (int)Math.Round(x * dZoom), (int)Math.Round(y * dZoom), 0);
            Ui.Call(c, "ImgMain_MouseMove", tBox, tAt(iaXY[0], iaXY[1], MouseButtons.None));
            Ui.Call(c, "ImgMain_MouseDown", tBox, tAt(iaXY[0], iaXY[1], MouseButtons.Left));
            for (int i = 2; i < iaXY.Length; i += 2)
                Ui.Call(c, "ImgMain_MouseMove", tBox, tAt(iaXY[i], iaXY[i + 1], MouseButtons.Left));
            Ui.Call(c, "ImgMain_MouseUp", tBox, tAt(iaXY[iaXY.Length - 2], iaXY[iaXY.Length - 1], MouseButtons.Left));
            Application.DoEvents();
        }

        static void DoubleClick(FrmChild c) { Ui.Call(c, "ImgMain_DoubleClick", Ui.Get<PictureBox>(c, "ImgMain"), EventArgs.Empty); Application.DoEvents(); }

        static string NewDir() { return Ui.NewDir(Ui.Home, "edit" + Guid.NewGuid().ToString("N").Substring(0, 8)); }

        /// <summary>An uncompressed RGB (24-bit) TIFF of 90 x 90 pixels, one page per colour.</summary>
        static byte[] Tiff(params Color[] taPages)
        {
            MemoryStream tMS = new MemoryStream();
            BinaryWriter w = new BinaryWriter(tMS);
            w.Write(new byte[] { 73, 73, 42, 0, 0, 0, 0, 0 });
            long lNext = 4;
            foreach (Color t in taPages)
            {
                long lData = tMS.Position;
                for (int i = 0; i < 8100; i++) w.Write(new[] { t.R, t.G, t.B });
                long lBits = tMS.Position;
                w.Write(new byte[] { 8, 0, 8, 0, 8, 0 });
                long lIfd = tMS.Position;
                tMS.Position = lNext; w.Write((int)lIfd); tMS.Position = lIfd;
                int[,] iaTags = { { 256, 3, 1, 90 }, { 257, 3, 1, 90 }, { 258, 3, 3, (int)lBits }, { 259, 3, 1, 1 }, { 262, 3, 1, 2 },
                    { 273, 4, 1, (int)lData }, { 277, 3, 1, 3 }, { 278, 3, 1, 90 }, { 279, 4, 1, 24300 }, { 284, 3, 1, 1 } };
                w.Write((short)10);
                for (int i = 0; i < 10; i++) { w.Write((short)iaTags[i, 0]); w.Write((short)iaTags[i, 1]); w.Write(iaTags[i, 2]); w.Write(iaTags[i, 3]); }
                lNext = tMS.Position;
                w.Write(0);
            }
            return tMS.ToArray();
        }

        //=== Jobs ===

        [Fact]
        public void NewPictureTakesSizeRatioAndColourAndScreenshotOpensAsNew()
        {
            string sHeight = null;
            Size tNew = Size.Empty, tShot = Size.Empty;
            int iColour = 0, iChildren = 0;
            Ui.Run(() =>
            {
                FrmPicViewer m = NewMain();
                Ui.OnDialog<FrmNew>(f =>
                {
                    CheckBox tFormat = Ui.Get<CheckBox>(f, "ChkFormat");
                    tFormat.Checked = true;
                    Ui.Call(f, "ChkFormat_Click", tFormat, EventArgs.Empty);
                    Ui.Get<ComboBox>(f, "CbbWidth").Text = "64";
                    sHeight = Ui.Get<ComboBox>(f, "CbbHeight").Text;
                    Ui.Get<ComboBox>(f, "CbbFormat").SelectedIndex = 3;
                    Ui.Get<Panel>(f, "PnlBackgroundColor").BackColor = Color.Navy;
                    Ui.Click(f, "BtnOK");
                });
                Key(m, Keys.Control | Keys.N);
                Bitmap b = Pic((FrmChild)m.ActiveMdiChild);
                tNew = b.Size;
                iColour = At(b, 20, 15);
                Key(m, Keys.Control | Keys.Shift | Keys.C);
                iChildren = m.MdiChildren.Length;
                tShot = Pic((FrmChild)m.ActiveMdiChild).Size;
            });
            Assert.Equal("48", sHeight);
            Assert.Equal(new Size(64, 36), tNew);
            Assert.Equal(Color.Navy.ToArgb(), iColour);
            Assert.Equal(2, iChildren);
            Assert.Equal(SystemInformation.VirtualScreen.Size, tShot);
        }

        [Fact]
        public void ClipboardAsTextCopiesCutsAndPastesEveryWay()
        {
            Size tNew = Size.Empty, tToPicture = Size.Empty;
            List<Size> tlSides = new List<Size>();
            int[] iaNew = null, iaRight = null, iaMoved = null, iaCut = null, iaIntoSelection = null;
            Ui.Run(() =>
            {
                FrmPicViewer m = NewMain();
                Options(m).m_bClipboardAsText = true;
                FrmChild c = NewPicture(m, 40, 30, Color.White);
                Quarters(c);
                Menu(m, "BtnEditSelectionRectangle");
                Drag(c, 15, 10, 25, 20);
                KeyUp(m, Keys.Control | Keys.C);
                Assert.True(Clipboard.ContainsText());
                // Cut copies too and fills the selection with the background colour.
                KeyUp(m, Keys.Control | Keys.X);
                Bitmap b = Pic(c);
                iaCut = new[] { At(b, 16, 11), At(b, 14, 11), At(b, 26, 11) };

                Key(m, Keys.Control | Keys.E);
                FrmChild c2 = (FrmChild)m.ActiveMdiChild;
                b = Pic(c2);
                tNew = b.Size;
                iaNew = new[] { At(b, 1, 1), At(b, 8, 1), At(b, 1, 8), At(b, 8, 8) };
                Menu(m, "MenPasteRight");
                b = Pic(c2);
                iaRight = new[] { At(b, 11, 1), At(b, 18, 1), At(b, 11, 8) };
                tlSides.Add(b.Size);
                foreach (string s in new[] { "MenPasteBelow", "MenPasteLeft", "MenPasteAbove" })
                {
                    Menu(m, s);
                    tlSides.Add(Pic(c2).Size);
                }

                // Paste as a movable picture, dragged 10 pixels to the right, then placed by a double-click.
                // It comes at (10, 10); dragged from (12, 12) to (22, 12).
                FrmChild c3 = NewPicture(m, 40, 30, Color.White);
                KeyUp(m, Keys.Control | Keys.V);
                Drag(c3, 12, 12, 17, 12, 22, 12);
                DoubleClick(c3);
                b = Pic(c3);
                iaMoved = new[] { At(b, 12, 12), At(b, 22, 12), At(b, 22, 17) };

                // Paste into a selection tiles the clipboard picture there.
                Menu(m, "BtnEditSelectionRectangle");
                Drag(c3, 0, 0, 20, 10);
                Menu(m, "MenPasteToSelection");
                b = Pic(c3);
                iaIntoSelection = new[] { At(b, 1, 1), At(b, 11, 1), At(b, 8, 1) };

                Key(m, Keys.Control | Keys.H);
                tToPicture = Pic(c3).Size;
            });
            Assert.Equal(new Size(10, 10), tNew);
            Assert.Equal(new[] { RED, GREEN, BLUE, WHITE }, iaNew);
            Assert.Equal(new[] { RED, GREEN, BLUE }, iaRight);
            Assert.Equal(new[] { new Size(20, 10), new Size(20, 20), new Size(30, 20), new Size(30, 30) }, tlSides);
            Assert.Equal(new[] { WHITE, RED, BLUE }, iaMoved);
            Assert.Equal(new[] { RED, RED, GREEN }, iaIntoSelection);
            Assert.Equal(new[] { WHITE, RED, GREEN }, iaCut);
            Assert.Equal(new Size(10, 10), tToPicture);
        }

        [Fact]
        public void UndoAndRedoFollowButtonsAndKeysWithinTheLimit()
        {
            List<int> tlSteps = new List<int>();
            bool bCompressed = false;
            Ui.Run(() =>
            {
                FrmPicViewer m = NewMain();
                Options(m).m_iUndoMaximum = 3;
                Options(m).m_bUndoCompressed = true;
                FrmChild c = NewPicture(m, 20, 10, Color.Red);
                bCompressed = c.m_tPictureUndo.CompressUndo;
                Menu(m, "MenEffectNegative");
                Menu(m, "MenEffectSwapColors");
                Menu(m, "MenEffectNegative");
                Action tStep = () => tlSteps.Add(At(Pic(c), 5, 5));
                tStep();
                Menu(m, "BtnUndo"); tStep();
                KeyUp(m, Keys.Control | Keys.Z); tStep();
                Menu(m, "BtnUndo"); tStep();
                Key(m, Keys.Control | Keys.Y); tStep();
                Menu(m, "BtnRedo"); tStep();
                Menu(m, "MenRedo"); tStep();
            });
            Assert.True(bCompressed);
            // red > cyan > (swap) yellow > (negative) blue; three states are kept, so red is gone.
            int CYAN = unchecked((int)0xFF00FFFF), YELLOW = unchecked((int)0xFFFFFF00);
            Assert.Equal(new[] { BLUE, YELLOW, CYAN, CYAN, YELLOW, BLUE, BLUE }, tlSteps);
        }

        [Fact]
        public void SelectionToolsDialogCropAndSaveSelection()
        {
            string sDir = NewDir(), sOut = Path.Combine(sDir, "part.png");
            List<string> tlShapes = new List<string>();
            Size tCrop = Size.Empty, tSaved = Size.Empty;
            int iCrop = 0, iSaved = 0;
            Ui.Run(() =>
            {
                FrmPicViewer m = NewMain();
                FrmChild c = NewPicture(m, 40, 30, Color.White);
                Quarters(c);
                foreach (string s in "Rectangle RoundRectangle Ellipse Polygon Star Heart Freehand".Split(' '))
                {
                    Menu(m, "BtnEditSelection" + s);
                    Drag(c, 15, 10, 20, 12, 22, 18, 25, 20);
                    Bitmap b = c.m_tPictureEdit.GetSelectionAsBitmap(true);
                    // the shape lies within the drag, over the red and green quarters
                    tlShapes.Add(s + (b.Width <= 10 && b.Height <= 10 && b.Width > 5 && b.Height > 5 && Count(b, RED) > 0 && Count(b, GREEN) > 0));
                }
                Ui.OnDialog<FrmSelection>(f => { Ui.Get<ToolStripMenuItem>(f, "MenSelectBottomRightQuarter").PerformClick(); Ui.Click(f, "BtnOK"); });
                Key(m, Keys.F10);
                Ui.OnFileDialog(sOut);
                Key(m, Keys.F8);
                Key(m, Keys.Control | Keys.D);
                tCrop = Pic(c).Size;
                iCrop = Count(Pic(c), WHITE);
            });
            using (Bitmap b = new Bitmap(sOut)) { tSaved = b.Size; iSaved = Count(b, WHITE); }
            Assert.Equal("Rectangle RoundRectangle Ellipse Polygon Star Heart Freehand".Split(' ').Select(s => s + "True"), tlShapes);
            Assert.Equal(new Size(20, 15), tCrop);
            Assert.Equal(300, iCrop);
            Assert.Equal(new Size(20, 15), tSaved);
            Assert.Equal(300, iSaved);
        }

        [Fact]
        public void DrawingToolsUseColoursOptionsAndShadow()
        {
            List<string> tlDrawn = new List<string>();
            int iPicked = 0, iTab = -1, iText = 0, iFilled = 0, iLine = 0, iShadow = 0, iForeground = 0;
            bool bShadowHere = false, bShadowThere = true, bShadowAll = false;
            int iTabFill = -1;
            string sZoomedOut = null;
            Ui.Run(() =>
            {
                FrmPicViewer m = NewMain();
                FrmChild cOther = NewPicture(m, 40, 30, Color.White);
                FrmChild c = NewPicture(m, 40, 30, Color.White);
                // A double-click on a shape tool opens the drawing options on its tab; shadow for this window only.
                Ui.OnDialog<FrmDrawingOptions>(f =>
                {
                    iTab = Ui.Get<TabControl>(f, "TabOptions").SelectedIndex;
                    Ui.Get<CheckBox>(f, "ChkDrawingOptionsToAllWindows").Checked = false;
                    Ui.Get<CheckBox>(f, "ChkDrawingUseShadow").Checked = true;
                    Ui.Get<NumericUpDown>(f, "NudDrawingShadowX").Value = 0;
                    Ui.Get<NumericUpDown>(f, "NudDrawingShadowY").Value = 4;
                    Ui.Get<NumericUpDown>(f, "NudDrawingPenWidth").Value = 1;
                    Ui.Click(f, "BtnOK");
                });
                Ui.Call(Ui.Get<ToolStripItem>(m, "BtnEditArrow"), "OnDoubleClick", EventArgs.Empty);
                bShadowHere = c.m_tPictureEdit.DrawingUseShadow;
                bShadowThere = cOther.m_tPictureEdit.DrawingUseShadow;
                Ui.OnDialog<FrmDrawingOptions>(f =>
                {
                    iTabFill = Ui.Get<TabControl>(f, "TabOptions").SelectedIndex;
                    Ui.Get<CheckBox>(f, "ChkDrawingOptionsToAllWindows").Checked = true;
                    Ui.Click(f, "BtnOK");
                });
                Ui.Call(Ui.Get<ToolStripItem>(m, "BtnEditFloodFill"), "OnDoubleClick", EventArgs.Empty);
                bShadowAll = cOther.m_tPictureEdit.DrawingUseShadow;
                // The shadow is drawn in the background colour (white), so on grey here.
                Clear(c, Color.Gray);
                Menu(m, "BtnEditLine");
                Drag(c, 5, 10, 35, 10);
                iLine = At(Pic(c), 20, 10) == c.m_tPictureEdit.ForegroundColor.ToArgb() ? 1 : 0;
                iShadow = At(Pic(c), 20, 14);

                Pic(c).SetPixel(2, 2, Color.Blue);
                Menu(m, "BtnEditColorSelect");
                Drag(c, 2, 2);
                iPicked = Ui.Get<ToolStripItem>(m, "BtnForegroundColor").BackColor.ToArgb();
                foreach (string s in "Line Arrow Ellipse Rectangle RoundRectangle Polygon Star SpeechBubble Heart Freehand FreehandFilled".Split(' '))
                {
                    Clear(c, Color.White);
                    Menu(m, "BtnEdit" + s);
                    Drag(c, 5, 5, 20, 15, 30, 25, 35, 25);
                    // counted with the edges that smoothing blends
                    Bitmap b = Pic(c);
                    int n = 0;
                    for (int y = 0; y < b.Height; y++) for (int x = 0; x < b.Width; x++) { Color t = b.GetPixel(x, y); if (t.B > t.R + 60 && t.B > t.G + 60) n++; }
                    tlDrawn.Add(s + (n > 10));
                }
                Clear(c, Color.White);
                Ui.OnDialog<FrmTextOut>(f => { Ui.Get<TextBox>(f, "EdtText").Text = "WW"; Ui.Click(f, "BtnOK"); });
                Menu(m, "BtnEditTextOut");
                DoubleClick(c);
                iText = Count(Pic(c), BLUE);

                // Swapped colours: flood fill paints with the background colour, now blue.
                Menu(m, "BtnSwapColors");
                iForeground = c.m_tPictureEdit.ForegroundColor.ToArgb();
                Clear(c, Color.White);
                Menu(m, "BtnEditFloodFill");
                Drag(c, 10, 10);
                iFilled = Count(Pic(c), BLUE);

                // Text of 8 points stays movable when zoomed out below 1/8.
                Options(m).m_tTextOutFont = new Font(FontFamily.GenericSansSerif, 8);
                Menu(m, "MenZoomOrigin");
                Ui.OnDialog<FrmTextOut>(f => Ui.Click(f, "BtnOK"));
                Menu(m, "BtnEditTextOut");
                for (int i = 0; i < 9; i++)
                {
                    Menu(m, "MenZoomOut");
                }
                sZoomedOut = c.m_tPictureEdit.EditProcessingState + " " + (Ui.Get<double>(c, "m_dZoomValue") < 0.125);
            });
            Assert.Equal("TextOut True", sZoomedOut);
            Assert.Equal(BLUE, iPicked);
            Assert.All(tlDrawn, s => Assert.EndsWith("True", s));
            Assert.True(iText > 5, "text pixels " + iText);
            Assert.Equal(1, iTab);
            Assert.True(bShadowHere);
            Assert.False(bShadowThere);
            Assert.Equal(2, iTabFill);
            Assert.True(bShadowAll);
            Assert.Equal(1, iLine);
            Assert.Equal(WHITE, iShadow);
            Assert.NotEqual(BLUE, iForeground);
            Assert.Equal(40 * 30, iFilled);
        }

        [Fact]
        public void EffectsApplyToPictureAndSelectionFromMenus()
        {
            Dictionary<string, int> tlPlain = new Dictionary<string, int>();
            int[] iaSelection = null;
            Ui.Run(() =>
            {
                FrmPicViewer m = NewMain();
                FrmChild c = NewPicture(m, 40, 30, Color.White);
                foreach (string s in "RotateLeft RotateRight Mirror Flip Sharpen Blur Pixelize Negative Grayscale SwapColors Sepia Solarize Normalize ReplaceColor Relief Random InvertAlpha Bitonal Median Oilpainting".Split(' '))
                {
                    Clear(c, Color.White);
                    Quarters(c);
                    Menu(m, "MenEffect" + s);
                    tlPlain[s] = At(Pic(c), 5, 5);
                }
                // one colour leaves nothing to stretch: the picture stays as it is
                Clear(c, Color.FromArgb(200, 100, 50));
                Menu(m, "MenEffectNormalize");
                tlPlain["NormalizeOneColour"] = At(Pic(c), 5, 5);
                // On a selection only its inside changes; mirrored inside the selection.
                Clear(c, Color.White);
                Quarters(c);
                Menu(m, "BtnEditSelectionRectangle");
                Drag(c, 15, 10, 25, 20);
                Menu(m, "MenEffectMirror");
                Menu(m, "MenEffectNegative");
                Bitmap b = Pic(c);
                iaSelection = new[] { At(b, 16, 11), At(b, 24, 11), At(b, 14, 11), At(b, 26, 11) };
            });
            Assert.Equal(string.Join(" ", new Dictionary<string, int>
            {
                // 40 x 30 in quarters red, green / blue, white; the pixel at (5, 5)
                { "RotateLeft", GREEN }, { "RotateRight", BLUE }, { "Mirror", GREEN }, { "Flip", BLUE },
                { "Sharpen", RED }, { "Blur", RED }, { "Pixelize", RED }, { "Negative", unchecked((int)0xFF00FFFF) },
                { "Grayscale", unchecked((int)0xFF4C4C4C) }, { "SwapColors", BLUE }, { "Sepia", unchecked((int)0xFF645845) },
                { "Solarize", WHITE }, { "Normalize", RED }, { "ReplaceColor", RED }, { "Relief", unchecked((int)0xFF808080) },
                { "Random", tlPlain["Random"] & unchecked((int)0xFFFF0000) }, { "InvertAlpha", 0 }, { "Bitonal", unchecked((int)0xFF000000) },
                { "Median", RED }, { "Oilpainting", RED }, { "NormalizeOneColour", unchecked((int)0xFFC86432) },
            }.Select(k => k.Key + "=" + k.Value.ToString("X8"))), string.Join(" ", tlPlain.Select(k => k.Key + "=" + k.Value.ToString("X8"))));
            Assert.Equal(new[] { unchecked((int)0xFFFF00FF), unchecked((int)0xFF00FFFF), RED, GREEN }, iaSelection);
        }

        [Fact]
        public void EffectsReachTheLastRowAndColumnAndReliefStaysDark()
        {
            int iSwapped = 0, iInverted = 0, iRelief = 0;
            Ui.Run(() =>
            {
                FrmPicViewer m = NewMain();
                FrmChild c = NewPicture(m, 40, 30, Color.Red);
                Menu(m, "MenEffectSwapColors");
                iSwapped = At(Pic(c), 39, 29);
                Clear(c, Color.Red);
                Menu(m, "MenEffectInvertAlpha");
                iInverted = At(Pic(c), 39, 29);
                // red at (19, 14) before white at (20, 15): green and blue fall below 0
                Quarters(c);
                Menu(m, "MenEffectRelief");
                iRelief = At(Pic(c), 19, 14);
            });
            Assert.Equal(BLUE, iSwapped);
            Assert.Equal(0, iInverted);
            Assert.Equal(unchecked((int)0xFF800000), iRelief);
        }

        [Fact]
        public void ShapeSelectionNeedsBothCorners()
        {
            bool bDrawable = true;
            Ui.Run(() =>
            {
                FrmPicViewer m = NewMain();
                FrmChild c = NewPicture(m, 40, 30, Color.Red);
                Menu(m, "BtnEditSelectionRectangle");
                Ui.Get<ClassPictureEdit.MouseCoords>(c.m_tPictureEdit, "m_tObjectCoords").MouseDown.Assign(10, 10);
                bDrawable = c.m_tPictureEdit.IsSelectionDrawable(ClassPictureEdit.ToolType.SelectionRectangle);
            });
            Assert.False(bDrawable);
        }

        [Fact]
        public void EffectDialogsChangeThePicture()
        {
            string sDir = NewDir();
            List<Size> tlSizes = new List<Size>();
            int iSizeCorner = 0, iExtendCorner = 0, iBrightSlider = 0, iBright = 0, iScaled = 0, iMatrix = 0, iSplitChildren = 0;
            Size tSplit = Size.Empty;
            Ui.Run(() =>
            {
                FrmPicViewer m = NewMain();
                FrmChild c = NewPicture(m, 40, 30, Color.FromArgb(100, 100, 100));
                Ui.OnDialog<FrmEffectSize>(f => { Ui.Get<ComboBox>(f, "CbbWidth").Text = "120"; Ui.Click(f, "BtnOK"); });
                Menu(m, "MenEffectChangeSize");
                tlSizes.Add(Pic(c).Size);
                iSizeCorner = At(Pic(c), 0, 0);
                // A preset takes its percent of the picture, not of the size an earlier preset gave.
                Ui.OnDialog<FrmEffectExtend>(f => { Ui.Get<ToolStripMenuItem>(f, "MenShrinkBy5Percent").PerformClick(); Ui.Get<ToolStripMenuItem>(f, "MenExtendBy5Pecrent").PerformClick(); Ui.Click(f, "BtnOK"); });
                Menu(m, "MenEffectExtend");
                tlSizes.Add(Pic(c).Size);
                iExtendCorner = At(Pic(c), 0, 0);
                Ui.OnDialog<FrmEffectExtend>(f => { Ui.Get<ToolStripMenuItem>(f, "MenShrinkBy5Percent").PerformClick(); Ui.Click(f, "BtnOK"); });
                Menu(m, "MenEffectExtend");
                tlSizes.Add(Pic(c).Size);
                Ui.OnDialog<FrmEffectRotate>(f => { Ui.Get<ComboBox>(f, "CbbRotationAngle").Text = "90"; Ui.Click(f, "BtnOK"); });
                Menu(m, "MenEffectRotate");
                tlSizes.Add(Pic(c).Size);

                c = NewPicture(m, 40, 30, Color.FromArgb(100, 100, 100));
                Ui.OnDialog<FrmEffectContrastBrightness>(f => { Ui.Get<ComboBox>(f, "CbbBrightness").Text = "50"; iBrightSlider = Ui.Get<TrackBar>(f, "TrbBrightness").Value; Ui.Click(f, "BtnOK"); });
                Menu(m, "MenEffectContrastBrightness");
                iBright = At(Pic(c), 5, 5);
                Ui.OnDialog<FrmEffectScaleColors>(f => { Ui.Get<ComboBox>(f, "CbbBlue").Text = "10"; Ui.Click(f, "BtnOK"); });
                Menu(m, "MenEffectScaleColors");
                iScaled = At(Pic(c), 5, 5);
                Quarters(c);
                Ui.OnDialog<FrmEffectColorMatrix>(f => { Ui.Call(f, "ImgPreset1_Click", Ui.Get<PictureBox>(f, "ImgPreset2"), EventArgs.Empty); Ui.Click(f, "BtnOK"); });
                Menu(m, "MenEffectColorMatrix");
                iMatrix = At(Pic(c), 5, 5);

                int iBefore = m.MdiChildren.Length;
                Ui.OnDialog<FrmSplit>(f => { Ui.Get<ComboBox>(f, "CbbPartXCount").Text = "2"; Ui.Get<ComboBox>(f, "CbbPartYCount").Text = "1"; Ui.Click(f, "BtnOK"); });
                Key(m, Keys.Alt | Keys.T);
                iSplitChildren = m.MdiChildren.Length - iBefore;
                tSplit = Pic((FrmChild)m.ActiveMdiChild).Size;
                c.Activate();
                Application.DoEvents();
                // To files: by part size, then along the edges of a selection (nine parts).
                Action<int, string, string, string> tSplitToFile = (iBy, sX, sY, sName) =>
                {
                    Ui.OnDialog<FrmSplit>(f =>
                    {
                        Ui.Get<ComboBox>(f, "CbbSplitBy").SelectedIndex = iBy;
                        Ui.Get<CheckBox>(f, "ChkSplitToFile").Checked = true;
                        Ui.Get<TextBox>(f, "EdtFileName").Text = Path.Combine(sDir, sName);
                        Ui.Get<ComboBox>(f, "CbbPartXSize").Text = sX;
                        Ui.Get<ComboBox>(f, "CbbPartYSize").Text = sY;
                        Ui.Click(f, "BtnOK");
                    });
                    Menu(m, "MenEffectSplit");
                };
                tSplitToFile(1, "40", "10", "part.png");
                Menu(m, "BtnEditSelectionRectangle");
                Drag(c, 10, 10, 30, 20);
                tSplitToFile(2, "", "", "sel.png");
            });
            // the percent presets take the width for left and right, the height for top and bottom
            Assert.Equal(new[] { new Size(120, 90), new Size(132, 98), new Size(120, 90), new Size(90, 120) }, tlSizes);
            Assert.Equal(unchecked((int)0xFF646464), iSizeCorner);
            Assert.Equal(WHITE, iExtendCorner);
            Assert.Equal(50, iBrightSlider);
            Assert.Equal(unchecked((int)0xFFE3E3E3), iBright);
            Assert.Equal(unchecked((int)0xFFE3E3FC), iScaled);
            Assert.Equal(unchecked((int)0xFF4C4C4C), iMatrix);
            Assert.Equal(2, iSplitChildren);
            Assert.Equal(new Size(20, 30), tSplit);
            string[] saParts = Directory.GetFiles(sDir, "part*.png").OrderBy(s => s).ToArray();
            Assert.Equal(3, saParts.Length);
            using (Bitmap b = new Bitmap(saParts[0])) Assert.Equal(new Size(40, 10), b.Size);
            saParts = Directory.GetFiles(sDir, "sel*.png").OrderBy(s => s).ToArray();
            Assert.Equal(9, saParts.Length);
            using (Bitmap b = new Bitmap(saParts[4])) Assert.Equal(new Size(20, 10), b.Size);
        }

        [Fact]
        public void TiffFramesStepWithTheFrameButtons()
        {
            string sTif = Path.Combine(NewDir(), "pages.tif");
            File.WriteAllBytes(sTif, Tiff(Color.Red, Color.Blue, Color.Lime));
            List<string> tlSteps = new List<string>();
            Ui.Run(() =>
            {
                FrmPicViewer m = NewMain();
                PicViewerTests.Drop(m, sTif);
                Application.DoEvents();
                FrmChild c = (FrmChild)m.ActiveMdiChild;
                Action tStep = () => tlSteps.Add(c.m_iFramePosition + ":" + At(Pic(c), 2, 2).ToString("X8"));
                tStep();
                foreach (string s in new[] { "BtnNextFrame", "BtnNextFrame", "BtnNextFrame", "BtnPreviousFrame" })
                {
                    Menu(m, s);
                    tStep();
                }
            });
            Assert.Equal(new[] { "0:FFFF0000", "1:FF0000FF", "2:FF00FF00", "2:FF00FF00", "1:FF0000FF" }, tlSteps);
        }

        [Fact]
        public void TiffShowsOnScreenAtOriginSize()
        {
            string sDir = NewDir(), sOne = Path.Combine(sDir, "one.tif"), sPages = Path.Combine(sDir, "pages.tif");
            File.WriteAllBytes(sOne, Tiff(Color.Red));
            File.WriteAllBytes(sPages, Tiff(Color.Red, Color.Blue));
            List<string> tlShown = new List<string>();
            Ui.Run(() =>
            {
                FrmPicViewer m = NewMain();
                PicViewerTests.Drop(m, sOne, sPages);
                Action tShown = () =>
                {
                    for (int i = 0; i < 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                    PictureBox tBox = Ui.Get<PictureBox>(m.ActiveMdiChild, "ImgMain");
                    using (Bitmap b = new Bitmap(1, 1))
                    {
                        using (Graphics g = Graphics.FromImage(b)) g.CopyFromScreen(tBox.PointToScreen(new Point(45, 45)), Point.Empty, b.Size);
                        tlShown.Add(tBox.Width + ":" + At(b, 0, 0).ToString("X8"));
                    }
                };
                foreach (string s in new[] { "MenZoomOrigin", "BtnNextFrame", "MenPrevious", "MenZoomOrigin" })
                {
                    Menu(m, s);
                    if (s != "MenPrevious") tShown();
                }
            });
            Assert.Equal(new[] { "90:FFFF0000", "90:FF0000FF", "90:FFFF0000" }, tlShown);
        }

        [Fact]
        public void MultipageTiffSavesTheShownPageAndGoesOn()
        {
            string sDir = NewDir(), sTif = Path.Combine(sDir, "pages.tif"), sOut = Path.Combine(sDir, "saved.tif");
            File.WriteAllBytes(sTif, Tiff(Color.Red, Color.Blue, Color.Lime));
            int iFrames = 0;
            Ui.Run(() =>
            {
                FrmPicViewer m = NewMain();
                PicViewerTests.Drop(m, sTif);
                Application.DoEvents();
                Menu(m, "BtnNextFrame");
                Ui.OnFileDialog(sOut);
                Menu(m, "MenSaveAs");
                Menu(m, "BtnNextFrame");
                iFrames = ((FrmChild)m.ActiveMdiChild).m_iFramePosition;
            });
            Assert.Equal(2, iFrames);
            using (Image i = Image.FromFile(sOut))
            {
                Assert.Equal(1, i.GetFrameCount(System.Drawing.Imaging.FrameDimension.Page));
                Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)i).GetPixel(2, 2).ToArgb());
            }
        }

        [Fact]
        public void ImageMagickBoxResetsTheFileTypesInOptions()
        {
            string sTypes = null;
            Ui.Run(() =>
            {
                FrmPicViewer m = NewMain();
                Ui.OnDialog<FrmOptions>(f =>
                {
                    CheckBox tBox = Ui.Get<CheckBox>(f, "ChkUseImageMagick");
                    tBox.Checked = false;
                    Ui.Get<TextBox>(f, "EdtInputFileTypes").Text = "*.x";
                    Ui.Call(tBox, "OnClick", EventArgs.Empty);
                    sTypes = tBox.Checked + " " + Ui.Get<TextBox>(f, "EdtInputFileTypes").Text;
                    Ui.Click(f, "BtnCancel");
                });
                Menu(m, "MenOptions");
            });
            Assert.Equal("True " + ClassOptions.PICVIEW_INPUT_FILETYPES2, sTypes);
        }

        //=== Rules ===

        /// <summary>8 x 8: the left half (200,100,50), the right half (20,40,60).</summary>
        static Bitmap Halves()
        {
            Bitmap b = new Bitmap(8, 8);
            for (int y = 0; y < 8; y++) for (int x = 0; x < 8; x++) b.SetPixel(x, y, x < 4 ? Color.FromArgb(200, 100, 50) : Color.FromArgb(20, 40, 60));
            return b;
        }

        static bool Apply(ClassPictureEffect e, string s)
        {
            switch (s)
            {
                case "RotateByAngle90": return e.RotateByAngle(90);
                case "FlipX": return e.FlipImage(true, false);
                case "Grayscale": return e.ApplyColorFilter(ClassPictureEffect.ColorFilter.Grayscale);
                case "Sepia": return e.ApplyColorFilter(ClassPictureEffect.ColorFilter.Sepia);
                case "Invert": return e.ApplyColorFilter(ClassPictureEffect.ColorFilter.Invert);
                case "Brightness50": return e.ApplyBrightness(50);
                case "Contrast50": return e.ApplyContrast(50);
                case "Solarize": return e.ApplySolarize();
                case "Emboss": return e.ApplyEmboss();
                case "InvertAlpha": return e.ApplyInverAlpha();
                case "Pixelize2": return e.ApplyPixelize(2);
                case "RGBShift": return e.ApplyRGBShift();
                case "ScaleColors": return e.ApplyScaleColors(10, 0, 20);
                case "Random": return e.ApplyRandom(false, true, true, true, true, true, true, 0x0F, 0x0F);
                case "Smoothing": return e.ApplySmoothing();
                case "Sharpen": return e.ApplySharpen();
                case "Normalization": return e.ApplyNormalization(false, 0.1f, 0.1f);
                case "FloodFill": return e.ApplyFloodFill(new Point(1, 1), Color.Lime, 10, 10, 10);
                case "ReplaceColor": return e.ApplyReplaceColor(Color.FromArgb(20, 40, 60), Color.Black);
                case "ColorMatrix": return e.ApplyColorMatrix(e.GetColorMatrixInvert());
                case "Median": return e.ApplyMedian(3);
                case "Bitonal": return e.ApplyBitonal(Color.Black, Color.White, 200);
                case "Oilpainting": return e.ApplyOilpainting(20, 3);
            }
            return false;
        }

        [Theory]
        // pixels (1,1), (3,3), (4,3), (6,6) of Halves() after the filter
        [InlineData("RotateByAngle90", 0xFFC86432, 0xFFC86432, 0xFFC86432, 0xFF14283C)]
        [InlineData("FlipX", 0xFF14283C, 0xFF14283C, 0xFFC86432, 0xFFC86432)]
        [InlineData("Grayscale", 0xFF7C7C7C, 0xFF7C7C7C, 0xFF242424, 0xFF242424)]
        [InlineData("Sepia", 0xFFA49272, 0xFFA49272, 0xFF312C22, 0xFF312C22)]
        [InlineData("Invert", 0xFF379BCD, 0xFF379BCD, 0xFFEBD7C3, 0xFFEBD7C3)]
        [InlineData("Brightness50", 0xFFFFE3B1, 0xFFFFE3B1, 0xFF93A7BB, 0xFF93A7BB)]
        [InlineData("Contrast50", 0xFFFF4100, 0xFFFF4100, 0xFF000000, 0xFF000000)]
        [InlineData("Solarize", 0xFFC89BCD, 0xFFC89BCD, 0xFFEBD7C3, 0xFFEBD7C3)]
        [InlineData("Emboss", 0xFF808080, 0xFFFFBC76, 0xFF808080, 0xFF808080)]
        [InlineData("InvertAlpha", 0u, 0u, 0u, 0u)]
        [InlineData("Pixelize2", 0xFFC86432, 0xFFC86432, 0xFF14283C, 0xFF14283C)]
        [InlineData("RGBShift", 0xFF6432C8, 0xFF6432C8, 0xFF283C14, 0xFF283C14)]
        [InlineData("ScaleColors", 0xFFE16465, 0xFFE16465, 0xFF2D286F, 0xFF2D286F)]
        [InlineData("Random", 0xFF080402, 0xFF080402, 0xFF04080C, 0xFF04080C)]
        [InlineData("Smoothing", 0xFFC86432, 0xFF894E35, 0xFF493938, 0xFF17283B)]
        [InlineData("Sharpen", 0xFFC86432, 0xFFC86432, 0xFF000A41, 0xFF0F203D)]
        [InlineData("Normalization", 0xFFFFFF00, 0xFFFFFF00, 0xFF0000FF, 0xFF0000FF)]
        [InlineData("FloodFill", 0xFF00FF00, 0xFF00FF00, 0xFF14283C, 0xFF14283C)]
        [InlineData("ReplaceColor", 0xFFC86432, 0xFFC86432, 0xFF000000, 0xFF000000)]
        [InlineData("ColorMatrix", 0xFF379BCD, 0xFF379BCD, 0xFFEBD7C3, 0xFFEBD7C3)]
        [InlineData("Median", 0xFFC86432, 0xFFC86432, 0xFF14283C, 0xFF14283C)]
        [InlineData("Bitonal", 0xFFFFFFFF, 0xFFFFFFFF, 0xFF000000, 0xFF000000)]
        [InlineData("Oilpainting", 0xFFC86432, 0xFFC86432, 0xFF14283C, 0xFF14283C)]
        public void EffectFilterGivesKnownPixels(string sFilter, uint u11, uint u33, uint u43, uint u66)
        {
            ClassPictureEffect e = new ClassPictureEffect(Halves());
            Assert.True(Apply(e, sFilter));
            Bitmap b = new Bitmap(e.GetImage());
            Assert.Equal(new[] { u11, u33, u43, u66 }, new[] { At(b, 1, 1), At(b, 3, 3), At(b, 4, 3), At(b, 6, 6) }.Select(i => (uint)i).ToArray());
        }

        [Fact]
        public void UndoBufferKeepsItsLimitAndDropsRedoAfterANewStep()
        {
            Func<int, Bitmap> tPlain = i => { Bitmap b = new Bitmap(2, 2); b.SetPixel(0, 0, Color.FromArgb(i, i, i)); return b; };
            Func<Image, int> tValue = i => i == null ? -1 : ((Bitmap)i).GetPixel(0, 0).R;
            foreach (bool bCompressed in new[] { false, true })
            {
                ClassPictureUndo u = new ClassPictureUndo(3);
                u.InitBuffer(tPlain(0), bCompressed);
                Assert.True(u.IsLastUndoPosition());
                for (int i = 1; i <= 4; i++) u.AddUndo(tPlain(i));
                Assert.Equal(3, u.GetBufferSize());
                Assert.Equal(new[] { 3, 2, -1 }, new[] { tValue(u.GetUndo()), tValue(u.GetUndo()), tValue(u.GetUndo()) });
                Assert.Equal(new[] { 3, 4, -1 }, new[] { tValue(u.GetRedo()), tValue(u.GetRedo()), tValue(u.GetRedo()) });
                u.GetUndo();
                u.GetUndo();
                u.AddUndo(tPlain(9));
                Assert.Equal(2, u.GetBufferSize());
                Assert.Equal(-1, tValue(u.GetRedo()));
                Assert.Equal(2, tValue(u.GetUndo()));
                Assert.False(u.IsLastUndoPosition());
                u = new ClassPictureUndo(0);
                for (int i = 0; i < 30; i++) u.AddUndo(tPlain(i));
                Assert.Equal(30, u.GetBufferSize());
            }
        }

        [Fact]
        public void SelectionIsClippedToThePictureUnlessOverlapIsAllowed()
        {
            Size tClipped = Size.Empty, tOverlap = Size.Empty;
            int iOutside = 0;
            Ui.Run(() =>
            {
                FrmPicViewer m = NewMain();
                Options(m).m_bEditSelectionAllowOverlap = false;
                FrmChild c = NewPicture(m, 40, 30, Color.Red);
                Menu(m, "BtnEditSelectionRectangle");
                Drag(c, 30, 20, 45, 25, 60, 50);
                tClipped = c.m_tPictureEdit.GetSelectionAsBitmap(true).Size;
                Options(m).m_bEditSelectionAllowOverlap = true;
                c = NewPicture(m, 40, 30, Color.Red);
                Menu(m, "BtnEditSelectionRectangle");
                Drag(c, 30, 20, 45, 25, 60, 50);
                Bitmap b = c.m_tPictureEdit.GetSelectionAsBitmap(true);
                tOverlap = b.Size;
                iOutside = At(b, 20, 20);
            });
            Assert.Equal(new Size(10, 10), tClipped);
            Assert.Equal(new Size(30, 30), tOverlap);
            Assert.Equal(0, iOutside & unchecked((int)0xFF000000));
        }

        [Theory]
        // a 4 x 2 red picture, a 2 x 4 blue one put beside it, free space in green
        [InlineData(ClassPicture.CombinePosition.Top, 4, 6, 0, 0, 0, 4, 3, 1)]
        [InlineData(ClassPicture.CombinePosition.Bottom, 4, 6, 0, 2, 0, 0, 3, 3)]
        [InlineData(ClassPicture.CombinePosition.Left, 6, 4, 0, 0, 2, 0, 3, 3)]
        [InlineData(ClassPicture.CombinePosition.Right, 6, 4, 4, 0, 0, 0, 1, 3)]
        public void CombinePutsThePictureOnItsSide(ClassPicture.CombinePosition tPosition, int iWidth, int iHeight, int iNewX, int iNewY, int iOldX, int iOldY, int iFreeX, int iFreeY)
        {
            Bitmap tOld = new Bitmap(4, 2), tNew = new Bitmap(2, 4);
            using (Graphics g = Graphics.FromImage(tOld)) g.Clear(Color.Red);
            using (Graphics g = Graphics.FromImage(tNew)) g.Clear(Color.Blue);
            ClassPicture p = new ClassPicture(tOld) { BackgroundColor = Color.Lime };
            Assert.True(p.Combine(tNew, tPosition));
            Bitmap b = new Bitmap(p.GetImage());
            Assert.Equal(new Size(iWidth, iHeight), b.Size);
            Assert.Equal(new[] { BLUE, BLUE, RED, RED, GREEN }, new[] { At(b, iNewX, iNewY), At(b, iNewX + 1, iNewY + 3), At(b, iOldX, iOldY), At(b, iOldX + 3, iOldY + 1), At(b, iFreeX, iFreeY) });
        }

        [Fact]
        public void ParameterFilesOfTheDialogsRoundTrip()
        {
            string sDir = NewDir();
            var taCases = new[]
            {
                new { Menu = "MenEffectExtend", Type = typeof(FrmEffectExtend), Box = "CbbTop", Value = "7", File = "e.pvedef" },
                new { Menu = "MenSetSelection", Type = typeof(FrmSelection), Box = "CbbRight", Value = "12", File = "s.pvedef" },
                new { Menu = "MenEffectContrastBrightness", Type = typeof(FrmEffectContrastBrightness), Box = "CbbContrast", Value = "-30", File = "c.pvcdef" },
                new { Menu = "MenEffectScaleColors", Type = typeof(FrmEffectScaleColors), Box = "CbbGreen", Value = "25", File = "s.pvsdef" },
                new { Menu = "MenEffectColorMatrix", Type = typeof(FrmEffectColorMatrix), Box = "CbbBlue03", Value = "0.5", File = "m.pvmdef" },
            };
            List<string> tlRead = new List<string>();
            Ui.Run(() =>
            {
                FrmPicViewer m = NewMain();
                NewPicture(m, 40, 30, Color.Gray);
                foreach (var t in taCases)
                {
                    string sFile = Path.Combine(sDir, t.File);
                    Action<Form> tSave = f =>
                    {
                        Ui.Get<ComboBox>(f, t.Box).Text = t.Value;
                        Ui.OnFileDialog(sFile);
                        Ui.Get<ToolStripMenuItem>(f, "MenSaveAs").PerformClick();
                        Ui.Click(f, "BtnCancel");
                    };
                    Action<Form> tOpen = f =>
                    {
                        Ui.OnFileDialog(sFile);
                        Ui.Get<ToolStripMenuItem>(f, "MenOpen").PerformClick();
                        tlRead.Add(Ui.Get<ComboBox>(f, t.Box).Text);
                        Ui.Click(f, "BtnCancel");
                    };
                    Ui.OnDialog<Form>(f => { if (f.GetType() == t.Type) f.BeginInvoke(new Action(() => tSave(f))); });
                    Menu(m, t.Menu);
                    Ui.OnDialog<Form>(f => { if (f.GetType() == t.Type) f.BeginInvoke(new Action(() => tOpen(f))); });
                    Menu(m, t.Menu);
                }
            });
            Assert.Equal(taCases.Select(t => t.Value), tlRead);
        }
    }
}
