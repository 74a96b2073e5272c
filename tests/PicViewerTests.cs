/*
 * Drives the PicViewer program through its main window in xUnit tests. RunMain builds the form the
 * way the program's start-up does, runs a test's steps once the form is shown, then quits through
 * the File menu so that settings are written. The steps register dialog answers before the click
 * that opens the dialog, click menu and toolbar items, and check controls, open child windows,
 * pictures on disk and the stored INI settings. Each test makes its pictures in a fresh folder,
 * and Dispose deletes the INI file afterwards. Later tests call the options, directory and mutex
 * classes directly, and one starts the real executable twice under mono.
 */
extern alias PicV;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PicV::PicViewer;
using Xunit;
using PvMessageBox = PicV::UnInstCleanup.FrmMessageBox;
using PvLanguage = PicV::Scanner.FrmLanguage;

namespace Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test and calls Dispose after it, so the INI cleanup
    /// below runs once per test.
    /// </summary>
    public class PicViewerTests : IDisposable
    {
        // the settings a test leaves go with it, so that other tests start from the defaults
        public void Dispose() { if (File.Exists(IniFile)) File.Delete(IniFile); }

        /// <summary>
        /// Folder where the program's INI and mutex files are expected. IniFile and the
        /// single-instance test both build their paths on it.
        /// </summary>
        static string AppDir { get { return Path.Combine(Ui.Home, ".config", "Alternate", "PicViewer"); } }
        static string IniFile { get { return Path.Combine(AppDir, "PicViewer.ini"); } }
        /// <summary>
        /// Folder of the assembly holding FrmPicViewer. It is used to start PicViewer.exe as a
        /// process and to find the language list beside it.
        /// </summary>
        static string ExeDir { get { return Path.GetDirectoryName(typeof(FrmPicViewer).Assembly.Location); } }

        /// <summary>
        /// Each call gives a new folder named pv plus the first 8 hex digits of a new GUID (the "N"
        /// format has no dashes), so tests never share files.
        /// </summary>
        static string NewDir() { return Ui.NewDir(Ui.Home, "pv", Guid.NewGuid().ToString("N").Substring(0, 8)); }

        /// <summary>
        /// Writes a solid picture of iWidth x iHeight (64 x 48 by default) and returns its full
        /// path. The format follows the name alone, and the check is case-sensitive: "a.jpg" is
        /// written as JPEG, while "a.png" and even "B.JPG" are written as PNG data.
        /// </summary>
        static string NewPicture(string sDir, string sName, Color tColor, int iWidth = 64, int iHeight = 48)
        {
            string sFile = Path.Combine(sDir, sName);
            using (Bitmap b = new Bitmap(iWidth, iHeight))
            {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(tColor);
                b.Save(sFile, sName.EndsWith(".jpg") ? ImageFormat.Jpeg : ImageFormat.Png);
            }
            return sFile;
        }

        /// <summary>
        /// Reads the centre pixel, e.g. (32, 24) for a 64 x 48 picture. Disposing the bitmap at
        /// once releases the file, so later saves or deletes of the same path are not blocked.
        /// </summary>
        static Color PixelOf(string sFile)
        {
            using (Bitmap b = new Bitmap(sFile)) return b.GetPixel(b.Width / 2, b.Height / 2);
        }

        /// <summary>
        /// Reads the form's m_tOptions by name. Tests use it to change settings at run time, as the
        /// argument list and language paths are changed below.
        /// </summary>
        static ClassOptions Opt(FrmPicViewer f) { return Ui.Get<ClassOptions>(f, "m_tOptions"); }
        /// <summary>
        /// The string passed is the form's member name, such as "LisImages" or "CbbFolder", and the
        /// caller states the expected type.
        /// </summary>
        static T Ctl<T>(FrmPicViewer f, string sName) { return Ui.Get<T>(f, sName); }
        /// <summary>
        /// PerformClick raises the same Click handlers a user click would. It is used alike for
        /// menu items and toolbar buttons such as BtnFolderSelect.
        /// </summary>
        static void Menu(Form f, string sItem) { Ui.Get<ToolStripItem>(f, sItem).PerformClick(); }
        /// <summary>
        /// The cast expects every MDI child to be a FrmChild. With no picture open, ActiveMdiChild
        /// is null and so is the result.
        /// </summary>
        static FrmChild Active(FrmPicViewer f) { return (FrmChild)f.ActiveMdiChild; }
        static ListView List(FrmPicViewer f) { return Ctl<ListView>(f, "LisImages"); }
        /// <summary>
        /// Texts of the first column in display order. The sorting checks compare against this
        /// order.
        /// </summary>
        static string[] ListNames(FrmPicViewer f) { return List(f).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); }

        /// <summary>Runs the message loop until the condition holds (timers, scans).</summary>
        static void Wait(Func<bool> bDone, int iMs = 5000)
        {
            // Pending messages are pumped every 10 ms, so timers and folder scans that report
            // through the message loop get handled. After iMs (5 s by default) the wait gives up
            // without an error and leaves the following assert to fail.
            Stopwatch t = Stopwatch.StartNew();
            while (!bDone() && t.ElapsedMilliseconds < iMs) { Application.DoEvents(); Thread.Sleep(10); }
            // A last pump after the condition holds, so that work queued by the change just seen
            // has run before the caller checks.
            Application.DoEvents();
        }

        /// <summary>Answers the common dialog once its form shows (the form is kept between showings,
        /// which Ui.OnDialog answers only once).</summary>
        static void WhenShown(CommonDialog d, Action<Form> tAnswer)
        {
            // Polls every 50 ms on the UI thread until the dialog's inner form named "form" is
            // visible.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
            // The timer is stopped and disposed before the answer runs, so a later tick cannot
            // answer the same showing a second time.
            t.Tick += (s, e) => { Form x = Ui.Get<Form>(d, "form"); if (x.Visible) { t.Stop(); t.Dispose(); tAnswer(x); } };
            t.Start();
        }

        static void AnswerFolder(FrmPicViewer f, string sFolder)
        {
            // Stores the folder in the dialog's selectedPath, then sets the result to OK. The
            // caller clicks BtnFolderSelect right after this and gets that folder.
            FolderBrowserDialog d = Ctl<FolderBrowserDialog>(f, "FldBrowse");
            WhenShown(d, x => { Ui.Set(d, "selectedPath", sFolder); x.DialogResult = DialogResult.OK; });
        }

        /// <summary>
        /// Registers an answer for the next FrmMessageBox. The close test registers three in a row
        /// and expects them to be used in order, one per save question.
        /// </summary>
        static void AnswerSave(string sButton) { Ui.OnDialog<PvMessageBox>(m => Ui.Click(m, sButton)); }

        internal static void Drop(FrmPicViewer f, params string[] saFiles)
        {
            // Calls the window's drag-drop handler directly with a FileDrop data object, as if
            // saFiles had been dropped on the window. The files open in the order given.
            f.FrmPicViewer_DragDrop(f, new DragEventArgs(new DataObject(DataFormats.FileDrop, saFiles), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        /// <summary>FrmPicViewer as Program.Main makes it (its CreateMutex first); the steps run once
        /// it is shown, then File > Quit closes it. Each start begins without settings unless kept.</summary>
        static void RunMain(Action<FrmPicViewer> tSteps, bool bKeepIni = false, string[] saArgs = null)
        {
            // Without bKeepIni each run starts from default settings. A second RunMain with
            // bKeepIni set sees what the first run's quit stored.
            if (!bKeepIni && File.Exists(IniFile)) File.Delete(IniFile);
            // Exceptions thrown by the steps are caught on the form's thread and kept here. The
            // window still quits and the message loop ends before the failure is reported.
            Exception tError = null;
            Ui.Run(() =>
            {
                // Gets the non-public static Program.CreateMutex by reflection and invokes it
                // without arguments. Its ClassMutex is handed to the form as at program start.
                MethodInfo m = typeof(FrmPicViewer).Assembly.GetType("PicViewer.Program").GetMethod("CreateMutex", BindingFlags.NonPublic | BindingFlags.Static);
                FrmPicViewer f = new FrmPicViewer((ClassMutex)m.Invoke(null, null));
                // Replaces the argument list read at start. The first entry is the program name,
                // as StartWithFilesOpensEachAndListsTheirFolder passes "PicViewer.exe" before the
                // files.
                if (saArgs != null) Opt(f).m_saArgs = saArgs;
                // BeginInvoke runs the steps after the Shown handlers have returned, so the form
                // has finished showing before the test acts on it.
                f.Shown += (s, e) => f.BeginInvoke(new Action(() =>
                {
                    try { tSteps(f); } catch (Exception ex) { tError = ex; }
                    // Steps that quit the window themselves (the quit test) leave nothing more to
                    // do here.
                    if (f.IsDisposed || !f.Visible) return;
                    // Clearing the modified flags keeps the quit below from asking to save, a
                    // question no test would answer.
                    foreach (Form c in f.MdiChildren) ((FrmChild)c).m_bIsModified = false;
                    // Quitting by menu ends the run the way a user does. The StoredOptions checks
                    // after RunMain read the settings this quit leaves in the INI file.
                    Menu(f, "MenExit");
                }));
                // a dialog left unanswered is closed, so that the loop ends and the test fails alone
                System.Windows.Forms.Timer tGuard = new System.Windows.Forms.Timer { Interval = 20000 };
                // After 20 s, every modal form still open is closed. An unanswered dialog then
                // lets the run end, and the test fails on its own asserts instead of hanging.
                tGuard.Tick += (s, e) => { foreach (Form x in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToArray()) x.Close(); };
                tGuard.Start();
                // Returns once the window has closed; the guard timer is disposed after that.
                Ui.RunForm(f);
                tGuard.Dispose();
            });
            // The step's exception becomes the inner exception here, so its message and stack stay
            // visible in the test failure.
            if (tError != null) throw new TargetInvocationException(tError);
        }

        /// <summary>
        /// Loads the INI file into a fresh ClassOptions. The assert makes a missing or unreadable
        /// file fail the test, instead of letting defaults be compared.
        /// </summary>
        static ClassOptions StoredOptions()
        {
            ClassOptions o = null;
            Ui.Run(() => { o = new ClassOptions(); Assert.True(o.LoadIniFile(IniFile)); });
            return o;
        }

        // ---------------------------------------------------------------- jobs of the main window

        [Fact]
        public void StartWithoutFilesAndQuitKeepsTheViewForTheNextStart()
        {
            // The first run turns editing mode on, the folder tabs off and the folder panel to the
            // top, then hides the panel. The second run keeps the INI and must show all four
            // changes again.
            RunMain(f =>
            {
                Assert.Empty(f.MdiChildren);
                // With no picture open the status label shows "...". By default the editing
                // toolbar is hidden.
                Assert.Equal("...", Ctl<Label>(f, "LblStatus").Text);
                Assert.False(Ctl<ToolStrip>(f, "TlbEdit").Visible);
                Menu(f, "MenEditingMode");
                Menu(f, "MenTabFolders");
                Menu(f, "MenFolderPositionTop");
                Assert.True(Ctl<ToolStrip>(f, "TlbEdit").Visible);
                Assert.False(Ctl<TabControl>(f, "TabFolders").Visible);
                Assert.Equal(DockStyle.Top, Ctl<Panel>(f, "PnlFolder").Dock);
                Menu(f, "MenViewFolder");
                Assert.False(Ctl<Panel>(f, "PnlFolder").Visible);
            });
            // These four values are what the first run's quit wrote.
            ClassOptions o = StoredOptions();
            Assert.True(o.m_bEditingMode);
            Assert.False(o.m_bShowTabFolders);
            Assert.False(o.m_bFolderVisible);
            Assert.Equal((int)DockStyle.Top, o.m_iFolderDock);
            RunMain(f =>
            {
                Assert.True(Ctl<ToolStrip>(f, "TlbEdit").Visible);
                Assert.True(Ctl<ToolStripMenuItem>(f, "MenEditingMode").Checked);
                Assert.False(Ctl<TabControl>(f, "TabFolders").Visible);
                Assert.False(Ctl<Panel>(f, "PnlFolder").Visible);
                Assert.Equal(DockStyle.Top, Ctl<Panel>(f, "PnlFolder").Dock);
            }, true);
        }

        [Fact]
        public void StartWithFilesOpensEachAndListsTheirFolder()
        {
            string sDir = NewDir();
            string sA = NewPicture(sDir, "a.png", Color.Red), sB = NewPicture(sDir, "b.jpg", Color.Blue);
            File.WriteAllText(Path.Combine(sDir, "notes.txt"), "x");
            // Arguments are the program name, two pictures and a text file. Only the two pictures
            // open, in argument order. The folder list fills in the background, so the wait comes
            // before any check.
            RunMain(f =>
            {
                Wait(() => List(f).Items.Count >= 2);
                Assert.Equal(new[] { sA, sB }, f.MdiChildren.Select(c => ((FrmChild)c).m_sFileName).ToArray());
                Assert.Equal(new[] { "a.png", "b.jpg" }, Ctl<TabControl>(f, "TabFolders").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
                Assert.Equal(sDir, Ctl<ComboBox>(f, "CbbFolder").Text);
                Assert.Equal(new[] { "a.png", "b.jpg" }, ListNames(f));
            }, false, new[] { "PicViewer.exe", sA, sB, Path.Combine(sDir, "notes.txt") });
        }

        [Fact]
        public void OpenSaveBackupAndReopen()
        {
            string sDir = NewDir();
            string sA = NewPicture(sDir, "a.png", Color.FromArgb(200, 20, 40));
            RunMain(f =>
            {
                // The file answer is registered before MenOpen, which shows the open dialog.
                Ui.OnFileDialog(sA);
                Menu(f, "MenOpen");
                Assert.Equal(sA, Active(f).m_sFileName);
                // The negative of (200, 20, 40) is 255 minus each channel: (55, 235, 215). After
                // saving, the file's centre shows that colour.
                Menu(f, "MenEffectNegative");
                Assert.True(Active(f).m_bIsModified);
                Menu(f, "MenSave");
                Assert.False(Active(f).m_bIsModified);
                Assert.Equal(Color.FromArgb(55, 235, 215), PixelOf(sA));
                Menu(f, "MenCreateBackup");
                // The backup sits next to a.png and is named a_ followed by eight digits, an
                // underscore, six digits and .png.
                string[] saBackups = Directory.GetFiles(sDir, "a_*.png");
                Assert.Single(saBackups);
                Assert.Matches(@"a_\d{8}_\d{6}\.png$", saBackups[0]);
                // The second negative is not saved. Reopening reads the file again, so the pixel
                // is back to (55, 235, 215), not (200, 20, 40), and the picture is unmodified.
                Menu(f, "MenEffectNegative");
                Menu(f, "MenReOpen");
                Assert.False(Active(f).m_bIsModified);
                Assert.Equal(Color.FromArgb(55, 235, 215), ((Bitmap)Active(f).GetImage()).GetPixel(5, 5));
            });
        }

        [Fact]
        public void SaveAsWritesEveryOfferedFormat()
        {
            string sDir = NewDir();
            string sA = NewPicture(sDir, "a.png", Color.FromArgb(0, 128, 255));
            var tFormats = new Dictionary<string, ImageFormat> { { "png", ImageFormat.Png }, { "jpg", ImageFormat.Jpeg },
                { "bmp", ImageFormat.Bmp }, { "gif", ImageFormat.Gif }, { "tif", ImageFormat.Tiff } };
            // Each Save As writes the picture in the format of the chosen extension and makes that
            // file the active picture's name. RawFormat checks the real encoding, not just the
            // name. The colour may be off by up to 11 per channel, which leaves room for JPEG and
            // GIF losses.
            RunMain(f =>
            {
                Drop(f, sA);
                foreach (string sExt in tFormats.Keys)
                {
                    string sOut = Path.Combine(sDir, "out." + sExt);
                    Ui.OnFileDialog(sOut);
                    Menu(f, "MenSaveAs");
                    Assert.Equal(sOut, Active(f).m_sFileName);
                    using (Image i = Image.FromFile(sOut)) Assert.Equal(tFormats[sExt].Guid, i.RawFormat.Guid);
                    Color c = PixelOf(sOut);
                    Assert.True(Math.Abs(c.B - 255) < 12 && Math.Abs(c.G - 128) < 12 && c.R < 12, sExt + " " + c);
                }
                // The last file saved in the loop is expected first in the recent-files menu.
                Assert.Equal(Path.Combine(sDir, "out.tif"), Ctl<ToolStripMenuItem>(f, "MenRecent").DropDownItems[0].Tag);
            });
        }

        [Fact]
        public void CloseAsksToSaveThePictureThatCloses()
        {
            string sDir = NewDir();
            string[] saFiles = { NewPicture(sDir, "a.png", Color.Red), NewPicture(sDir, "b.png", Color.Red),
                NewPicture(sDir, "c.png", Color.Red), NewPicture(sDir, "d.png", Color.Red) };
            Color tNegative = Color.FromArgb(0, 255, 255);
            // All four pictures start red; after the negative they are cyan, (0, 255, 255). Tab 0
            // is a.png, so "close all others" asks about b, c and d in turn.
            RunMain(f =>
            {
                Drop(f, saFiles);
                TabControl tTabs = Ctl<TabControl>(f, "TabFolders");
                for (int i = 0; i < 4; i++)
                {
                    tTabs.SelectedIndex = i;
                    Menu(f, "MenEffectNegative");
                }
                tTabs.SelectedIndex = 0;
                Assert.EndsWith("a.png", Active(f).m_sFileName);
                // b: yes, c: no, d: cancel stops closing the others
                AnswerSave("BtnYes"); AnswerSave("BtnNo"); AnswerSave("BtnCancel");
                Menu(f, "MenCloseAllOthers");
                // The cancel on d stops the closing, so a and d stay open. b was saved, so it is
                // cyan on disk; c was closed without saving, so it is still red.
                Assert.Equal(new[] { "a.png", "d.png" }, f.MdiChildren.Select(c => Path.GetFileName(((FrmChild)c).m_sFileName)).ToArray());
                Assert.Equal(tNegative, PixelOf(saFiles[1]));
                Assert.Equal(Color.FromArgb(255, 0, 0), PixelOf(saFiles[2]));
                tTabs.SelectedIndex = 0;
                // Closing a with "No" leaves a.png red on disk. Then "Yes to all" saves d when
                // everything closes, leaving no tabs.
                AnswerSave("BtnNo");
                Menu(f, "MenClose");
                Assert.Single(f.MdiChildren);
                Assert.Equal(Color.FromArgb(255, 0, 0), PixelOf(saFiles[0]));
                AnswerSave("BtnYesToAll");
                Menu(f, "MenCloseAll");
                Assert.Empty(f.MdiChildren);
                Assert.Equal(tNegative, PixelOf(saFiles[3]));
                Assert.Empty(tTabs.TabPages);
            });
        }

        [Fact]
        public void QuitAsksToSaveChangedPicturesAndCancelKeepsTheWindow()
        {
            string sDir = NewDir();
            string sA = NewPicture(sDir, "a.png", Color.Red);
            bool bOpenAfterCancel = false;
            // Cancel at quit keeps the window and the picture open. The result is kept in a flag
            // because the second quit closes the window; RunMain then returns at its
            // IsDisposed/Visible check.
            RunMain(f =>
            {
                Drop(f, sA);
                Menu(f, "MenEffectNegative");
                AnswerSave("BtnCancel");
                Menu(f, "MenExit");
                bOpenAfterCancel = f.Visible && f.MdiChildren.Length == 1;
                AnswerSave("BtnYes");
                Menu(f, "MenExit");
            });
            // "Yes" at the second quit saved the cyan picture, and the picture was stored as the
            // newest recent file.
            Assert.True(bOpenAfterCancel);
            Assert.Equal(Color.FromArgb(0, 255, 255), PixelOf(sA));
            Assert.Equal(sA, StoredOptions().m_saRecentFiles[0]);
        }

        [Fact]
        public void RecentFilesAndFoldersClearAndDeactivate()
        {
            string sDir = NewDir(), sDir2 = NewDir();
            string sA = NewPicture(sDir, "a.png", Color.Red), sB = NewPicture(sDir, "b.png", Color.Red), sC = NewPicture(sDir, "c.png", Color.Red);
            // Only menu entries whose Tag is set are compared, i.e. those carrying a path.
            Func<FrmPicViewer, string, object[]> Tags = (f, s) => Ctl<ToolStripMenuItem>(f, s).DropDownItems.Cast<ToolStripItem>().Where(i => i.Tag != null).Select(i => i.Tag).ToArray();
            RunMain(f =>
            {
                Drop(f, sA);
                Drop(f, sB);
                // The newest is first: after dropping a then b the list reads b, a. Reopening a
                // from position 1 moves it to the front, giving a, b.
                Assert.Equal(new object[] { sB, sA }, Tags(f, "MenRecent"));
                Menu(f, "MenCloseAll");
                Ctl<ToolStripMenuItem>(f, "MenRecent").DropDownItems[1].PerformClick();
                Assert.Equal(sA, Active(f).m_sFileName);
                Assert.Equal(new object[] { sA, sB }, Tags(f, "MenRecent"));
                Menu(f, "MenClear");
                Assert.Empty(Tags(f, "MenRecent"));
                // Once the list is deactivated, a picture dropped afterwards is not recorded.
                Menu(f, "MenDeactivate");
                Drop(f, sC);
                Assert.Empty(Tags(f, "MenRecent"));
                // folders are kept apart from files
                AnswerFolder(f, sDir);
                Menu(f, "BtnFolderSelect");
                // Folders get their own list, stored with a trailing "/".
                Assert.Equal(new object[] { sDir + "/" }, Tags(f, "MenRecentFolder"));
                Menu(f, "MenRecentFolderDeactivate");
                // With the folder list deactivated, sDir2 is shown in the combo box but not
                // recorded, so the list still holds sDir alone.
                AnswerFolder(f, sDir2);
                Menu(f, "BtnFolderSelect");
                Assert.Equal(new object[] { sDir + "/" }, Tags(f, "MenRecentFolder"));
                Assert.Equal(sDir2 + "/", Ctl<ComboBox>(f, "CbbFolder").Text);
                Ctl<ToolStripMenuItem>(f, "MenRecentFolder").DropDownItems[0].PerformClick();
                Wait(() => List(f).Items.Count == 3);
                Assert.Equal(sDir + "/", Ctl<ComboBox>(f, "CbbFolder").Text);
                // The second click turns the folder list back on, which is why the stored flag
                // below is false. Clearing empties both the menu and the combo box.
                Menu(f, "MenRecentFolderDeactivate");
                Menu(f, "MenRecentFolderClear");
                Assert.Empty(Tags(f, "MenRecentFolder"));
                Assert.Empty(Ctl<ComboBox>(f, "CbbFolder").Items);
            });
            ClassOptions o = StoredOptions();
            Assert.True(o.m_bDeactivateRecent);
            Assert.False(o.m_bDeactivateRecentFolder);
            // A cleared recent slot is stored and loaded as an empty string.
            Assert.Equal("", o.m_saRecentFiles[0]);
        }

        [Fact]
        public void FolderPanelScansSortsAndMovesBetweenFolders()
        {
            string sDir = NewDir();
            Directory.CreateDirectory(Path.Combine(sDir, "sub"));
            NewPicture(sDir, "a.png", Color.Red, 300, 300);
            NewPicture(sDir, "b.png", Color.Red, 10, 10);
            string sC = NewPicture(Path.Combine(sDir, "sub"), "c.png", Color.Red);
            File.WriteAllText(Path.Combine(sDir, "notes.txt"), "x");
            // a.png is 300 x 300 and b.png 10 x 10, so the size column orders them b before a when
            // ascending. notes.txt is never listed.
            RunMain(f =>
            {
                ComboBox tFolder = Ctl<ComboBox>(f, "CbbFolder");
                AnswerFolder(f, sDir);
                Menu(f, "BtnFolderSelect");
                Wait(() => List(f).Items.Count == 3);
                Assert.Equal(new[] { "sub", "a.png", "b.png" }, ListNames(f));
                // The first click on the size column sorts ascending with the folder first. The
                // second click reverses the whole list, so sub moves to the end.
                Ui.Call(List(f), "OnColumnClick", new ColumnClickEventArgs(ClassOptions.PICVIEW_COL_SIZE));
                Assert.Equal(new[] { "sub", "b.png", "a.png" }, ListNames(f));
                Ui.Call(List(f), "OnColumnClick", new ColumnClickEventArgs(ClassOptions.PICVIEW_COL_SIZE));
                Assert.Equal(new[] { "a.png", "b.png", "sub" }, ListNames(f));
                // a folder opens by double-click, up goes back
                List(f).Items[2].Selected = true;
                Ui.Call(List(f), "OnDoubleClick", EventArgs.Empty);
                Wait(() => ListNames(f).SequenceEqual(new[] { "c.png" }));
                Assert.Equal(new[] { "c.png" }, ListNames(f));
                Menu(f, "BtnFolderUp");
                Wait(() => List(f).Items.Count == 3);
                Assert.Equal(sDir, tFolder.Text);
                // A picture created after the scan appears only after the refresh.
                NewPicture(sDir, "d.png", Color.Red);
                Menu(f, "MenRefreshFolder");
                Wait(() => List(f).Items.Count == 4);
                Assert.Contains("d.png", ListNames(f));
                // synchronize goes to the folder of the picture shown
                Drop(f, sC);
                tFolder.Text = sDir;
                Menu(f, "MenRefreshFolder");
                Wait(() => List(f).Items.Count == 4);
                Menu(f, "MenSynchronizeFolder");
                Wait(() => List(f).Items.Count == 1);
                Assert.Equal(Path.Combine(sDir, "sub"), tFolder.Text);
            });
        }

        [Fact]
        public void FolderPanelDocksOnEverySideWithAThinSplitter()
        {
            // Reads the splitter's thickness across its dock: the height for Top or Bottom, the
            // width for Left or Right.
            Func<FrmPicViewer, string> tDock = f =>
            {
                Splitter t = Ctl<Splitter>(f, "SptFolder");
                return t.Dock + ":" + (t.Dock == DockStyle.Top || t.Dock == DockStyle.Bottom ? t.Height : t.Width);
            };
            List<string> tlDocks = new List<string>();
            RunMain(f =>
            {
                foreach (string s in new[] { "MenFolderPositionTop", "MenFolderPositionRight", "MenFolderPositionBottom" })
                {
                    Menu(f, s);
                    tlDocks.Add(tDock(f));
                }
            });
            // The second run keeps the INI, so the last dock chosen (Bottom) comes back with the
            // same 3-pixel splitter.
            RunMain(f => tlDocks.Add(tDock(f)), true);
            Assert.Equal(new[] { "Top:3", "Right:3", "Bottom:3", "Bottom:3" }, tlDocks);
        }

        [Fact]
        public void FolderListEditsOpensAndSavesFileLists()
        {
            string sDir = NewDir();
            string sA = NewPicture(sDir, "a.png", Color.Red), sB = NewPicture(sDir, "b.png", Color.Green);
            string sOther = NewPicture(NewDir(), "x y.png", Color.Blue);
            string sList = Path.Combine(sDir, "list.pvfl"), sCsv = Path.Combine(sDir, "list.csv");
            // A picture from another folder, with a space in its name, is added to the scanned
            // list. The list is saved as .pvfl and as .csv before a.png is removed and the list
            // cleared.
            RunMain(f =>
            {
                AnswerFolder(f, sDir);
                Menu(f, "BtnFolderSelect");
                Wait(() => List(f).Items.Count == 2);
                Ui.OnFileDialog(sOther);
                Menu(f, "BtnFolderAddFile");
                Assert.Equal(new[] { "a.png", "b.png", "x y.png" }, ListNames(f));
                Ui.OnFileDialog(sList);
                Menu(f, "BtnFolderSaveFileList");
                Ui.OnFileDialog(sCsv);
                Menu(f, "BtnFolderSaveFileList");
                List(f).Items[0].Selected = true;
                Menu(f, "BtnFolderRemoveFile");
                Assert.Equal(new[] { "b.png", "x y.png" }, ListNames(f));
                Menu(f, "BtnFolderClearList");
                Assert.Empty(List(f).Items);
                // Each saved list loads back all three entries, including the removed a.png,
                // because both files were written before the removal.
                Ui.OnFileDialog(sCsv);
                Menu(f, "BtnFolderOpenFileList");
                Assert.Equal(new[] { "a.png", "b.png", "x y.png" }, ListNames(f));
                Menu(f, "BtnFolderClearList");
                Ui.OnFileDialog(sList);
                Menu(f, "BtnFolderOpenFileList");
                Assert.Equal(new[] { "a.png", "b.png", "x y.png" }, ListNames(f));
                // double-click on a picture opens it
                List(f).Items[2].Selected = true;
                Ui.Call(List(f), "OnDoubleClick", EventArgs.Empty);
                Assert.Equal(sOther, Active(f).m_sFileName);
            });
            // The .pvfl file holds one full path per line, in list order.
            Assert.Equal(new[] { sA, sB, sOther }, File.ReadAllLines(sList));
        }

        [Fact]
        public void ThumbnailsShowAndStop()
        {
            string sDir = NewDir();
            for (int i = 0; i < 3; i++) NewPicture(sDir, i + ".png", Color.FromArgb(40 * i, 100, 200));
            // Three different colours give three different thumbnails. Image indices 0 and 1 are
            // not counted as thumbnails here.
            RunMain(f =>
            {
                AnswerFolder(f, sDir);
                Menu(f, "BtnFolderSelect");
                Wait(() => List(f).Items.Count == 3);
                Menu(f, "BtnFolderThumbnails");
                Assert.Equal(View.LargeIcon, List(f).View);
                Wait(() => List(f).Items.Cast<ListViewItem>().All(i => i.ImageIndex > 1));
                Assert.Equal(3, List(f).Items.Cast<ListViewItem>().Select(i => i.ImageIndex).Where(i => i > 1).Distinct().Count());
                // Once all thumbnails are done, the stop button is hidden. A refresh shows it
                // again until it is pressed, and pressing it also stops the thumbnail timer.
                Assert.False(Ctl<ToolStripButton>(f, "BtnFolderStopThumbnails").Visible);
                Menu(f, "BtnFolderRefresh");
                Assert.True(Ctl<ToolStripButton>(f, "BtnFolderStopThumbnails").Visible);
                Menu(f, "BtnFolderStopThumbnails");
                Assert.False(Ctl<ToolStripButton>(f, "BtnFolderStopThumbnails").Visible);
                Assert.False(Ctl<System.Windows.Forms.Timer>(f, "TimThumbnails").Enabled);
                // Toggling thumbnails off returns to the details view with index 0 on every item.
                // The stored flag is off as well.
                Menu(f, "BtnFolderThumbnails");
                Assert.Equal(View.Details, List(f).View);
                Assert.All(List(f).Items.Cast<ListViewItem>(), i => Assert.Equal(0, i.ImageIndex));
            });
            Assert.False(StoredOptions().m_bThumbnails);
        }

        [Fact]
        public void ZoomAndPreviousNextPicture()
        {
            string sDir = NewDir();
            string sBig = NewPicture(sDir, "a.png", Color.Red, 2400, 1800);
            NewPicture(sDir, "b.png", Color.Red, 40, 30);
            NewPicture(sDir, "c.png", Color.Red, 40, 30);
            // A 2400 x 1800 picture starts zoomed below 0.5 to fit the window. MenZoomOrigin sets
            // 1.0 and unchecks fit-to-window.
            RunMain(f =>
            {
                Drop(f, sBig);
                Wait(() => List(f).Items.Count == 3);
                FrmChild c = Active(f);
                Assert.True(c.GetZoomValue() < 0.5);
                Menu(f, "MenZoomOrigin");
                Assert.Equal(1.0, c.GetZoomValue(), 2);
                Assert.False(Ctl<ToolStripMenuItem>(f, "MenZoomFitWindow").Checked);
                Menu(f, "MenZoomIn");
                double dIn = c.GetZoomValue();
                Assert.True(dIn > 1.0);
                Menu(f, "MenZoomOut");
                Menu(f, "MenZoomOut");
                Assert.True(c.GetZoomValue() < 1.0);
                Menu(f, "MenZoomFitWindow");
                Assert.True(c.GetZoomValue() < 0.5);
                // The status shows the percent cut off by the int cast; a zoom of 0.3125, for
                // example, gives "31%".
                Assert.Contains("a.png [2400 x 1800] " + (int)(c.GetZoomValue() * 100) + "%", Ctl<Label>(f, "LblStatus").Text);
                // previous / next open the neighbours in the folder list, wrapping round
                List(f).Items[0].Selected = true;
                Menu(f, "MenNextImage");
                Assert.EndsWith("b.png", Active(f).m_sFileName);
                // a small picture sits in the middle when centred, top left when not
                Menu(f, "MenZoomOrigin");
                PictureBox tImg = Ui.Get<PictureBox>(Active(f), "ImgMain");
                Assert.True(tImg.Left > 10);
                Menu(f, "MenZoomCenterImage");
                Assert.Equal(0, tImg.Left);
                Menu(f, "MenNextImage");
                Assert.EndsWith("c.png", Active(f).m_sFileName);
                // "Next" from c wraps to a, and "previous" from a wraps to c. Centring and
                // fit-to-window are both left off, as the stored values show.
                Menu(f, "MenNextImage");
                Assert.EndsWith("a.png", Active(f).m_sFileName);
                Menu(f, "MenPreviousImage");
                Assert.EndsWith("c.png", Active(f).m_sFileName);
            });
            ClassOptions o = StoredOptions();
            Assert.False(o.m_bZoomCenter);
            Assert.False(o.m_bZoomToWindow);
        }

        [Fact]
        public void WindowMenuArrangesAndSwitchesPictures()
        {
            string sDir = NewDir();
            string[] saFiles = { NewPicture(sDir, "a.png", Color.Red), NewPicture(sDir, "b.png", Color.Green), NewPicture(sDir, "c.png", Color.Blue) };
            // MenNext and MenPrevious cycle the active child, so one step each way returns to the
            // first.
            RunMain(f =>
            {
                Drop(f, saFiles);
                Assert.Equal(3, f.MdiChildren.Length);
                Func<string> Name = () => Path.GetFileName(Active(f).m_sFileName);
                string sFirst = Name();
                Menu(f, "MenNext");
                Assert.NotEqual(sFirst, Name());
                Menu(f, "MenPrevious");
                Assert.Equal(sFirst, Name());
                // Tiling gives three different tops, vertical tiling three different lefts, and
                // cascading three different locations.
                Menu(f, "MenTile");
                Assert.All(f.MdiChildren, c => Assert.Equal(FormWindowState.Normal, c.WindowState));
                Assert.Equal(3, f.MdiChildren.Select(c => c.Top).Distinct().Count());
                Menu(f, "MenTileVertical");
                Assert.Equal(3, f.MdiChildren.Select(c => c.Left).Distinct().Count());
                Menu(f, "MenCascade");
                Assert.Equal(3, f.MdiChildren.Select(c => c.Location).Distinct().Count());
                // one window only: a picture opened replaces the active one
                Menu(f, "MenAllowMultiple");
                Assert.False(Ctl<ToolStripButton>(f, "BtnAllowMultiple").Checked);
                Menu(f, "MenCloseAll");
                Ctl<ToolStripMenuItem>(f, "MenRecent").DropDownItems[0].PerformClick();
                Ctl<ToolStripMenuItem>(f, "MenRecent").DropDownItems[1].PerformClick();
                Assert.Single(f.MdiChildren);
                Assert.EndsWith("b.png", Active(f).m_sFileName);
            });
            Assert.False(StoredOptions().m_bAllowMultipleWindows);
        }

        [Fact]
        public void OptionsAreKeptAfterRestart()
        {
            string sDir = NewDir();
            string sA = NewPicture(sDir, "a.png", Color.White), sOut = Path.Combine(sDir, "out.png");
            // The first run changes three options and confirms them with OK. The second run, with
            // the INI kept, checks their effects.
            RunMain(f =>
            {
                Ui.OnDialog<FrmOptions>(o =>
                {
                    Ui.Get<CheckBox>(o, "ChkSyncToFolder").Checked = false;
                    Ui.Get<ComboBox>(o, "CbbJPEGQuality").Text = "55";
                    Ui.Get<CheckBox>(o, "ChkImageUseTransparency").Checked = true;
                    Ui.Click(o, "BtnOK");
                });
                Menu(f, "MenOptions");
                Assert.False(Opt(f).m_bSyncToFolder);
            });
            RunMain(f =>
            {
                Drop(f, sA);
                // With folder sync off, opening a picture leaves the folder box empty.
                Assert.Equal("", Ctl<ComboBox>(f, "CbbFolder").Text);
                Assert.Equal(55, Active(f).m_tPictureEdit.JPEGQuality);
                // the transparent colour (white by default) is left out when saving
                Ui.OnFileDialog(sOut);
                Menu(f, "MenSaveAs");
                Assert.Equal(0, PixelOf(sOut).A);
                bool bSync = true;
                string sQuality = null;
                // Reopening the options shows the stored values; Cancel changes nothing.
                Ui.OnDialog<FrmOptions>(o =>
                {
                    bSync = Ui.Get<CheckBox>(o, "ChkSyncToFolder").Checked;
                    sQuality = Ui.Get<ComboBox>(o, "CbbJPEGQuality").Text;
                    Ui.Click(o, "BtnCancel");
                });
                Menu(f, "MenOptions");
                Assert.False(bSync);
                Assert.Equal("55", sQuality);
            }, true);
        }

        [Fact]
        public void LanguageSwitchesToDeutsch()
        {
            // The home base gets a trailing "/", like other stored folders, and the language file
            // is looked up in the program folder.
            RunMain(f =>
            {
                // the language list lies beside the program
                Opt(f).m_sHomeBase = ExeDir + "/";
                Opt(f).m_sLanguagesFile = Path.Combine(ExeDir, ClassOptions.LANGUAGE_FILE);
                Ui.OnDialog<PvLanguage>(l =>
                {
                    ComboBox c = Ui.Get<ComboBox>(l, "CbbLanguage");
                    c.SelectedIndex = c.Items.IndexOf("Deutsch");
                    Ui.Click(l, "BtnOK");
                });
                // The menu texts change at once, and the chosen name is stored on quit.
                Menu(f, "MenLanguage");
                Assert.Equal("Datei", Ctl<ToolStripMenuItem>(f, "MenFile").Text);
                Assert.Equal("Öffnen", Ctl<ToolStripMenuItem>(f, "MenOpen").Text);
            });
            Assert.Equal("Deutsch", StoredOptions().m_sLanguageName);
        }

        [Fact]
        public void HelpShowsTheUsageAndInfoTheVersion()
        {
            string sHelp = null, sVersion = null;
            // The help text is checked for a "View" line followed by "-> Origin size", and for
            // having no line ending in ".r". The info dialog shows PICVIEW_VERSION.
            RunMain(f =>
            {
                Ui.OnDialog<FrmHelp>(h => { sHelp = Ui.Get<RichTextBox>(h, "MemHelp").Text; Ui.Click(h, "BtnOK"); });
                Menu(f, "MenUsage");
                Ui.OnDialog<FrmInfo>(i => { sVersion = Ui.Get<Label>(i, "LblVersion").Text; Ui.Click(i, "BtnOK"); });
                Menu(f, "MenInfo");
            });
            Assert.Matches(@"\nView\r?\n-> Origin size", sHelp);
            Assert.DoesNotMatch(@"\.r\r?\n", sHelp);
            Assert.Equal(ClassOptions.PICVIEW_VERSION, sVersion);
        }

        /// <summary>Names of the X windows on the display (xwininfo), where the programs' titles show.</summary>
        static string WindowNames()
        {
            // Runs xwininfo -root -tree and returns its whole output. Window titles appear quoted
            // in it, which the title checks depend on.
            ProcessStartInfo p = new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process x = Process.Start(p)) { string s = x.StandardOutput.ReadToEnd(); x.WaitForExit(); return s; }
        }

        static bool WaitForWindow(string sName)
        {
            // Polls every 200 ms for up to 30 s; the final check decides the result.
            Stopwatch t = Stopwatch.StartNew();
            while (!WindowNames().Contains(sName) && t.ElapsedMilliseconds < 30000) Thread.Sleep(200);
            return WindowNames().Contains(sName);
        }

        static Process StartPicViewer(string sArgs)
        {
            // Starts PicViewer.exe under mono as a separate process. sArgs is passed as given, so
            // callers quote paths themselves.
            ProcessStartInfo p = new ProcessStartInfo("mono", "\"" + Path.Combine(ExeDir, "PicViewer.exe") + "\" " + sArgs) { UseShellExecute = false };
            return Process.Start(p);
        }

        [Fact]
        public void SecondStartHandsItsFileToTheFirstWindow()
        {
            // Before starting, the INI is written with one-instance on and AppDir as the program
            // folder; the mutex file is expected there. The second start must hand second.png to
            // the first process and end by itself, while the first keeps running with both titles
            // shown.
            string sDir = NewDir();
            string sA = NewPicture(sDir, "first.png", Color.Red), sB = NewPicture(sDir, "second.png", Color.Blue);
            string sMutex = Path.Combine(AppDir, "PicViewer_Mutex.ini");
            if (File.Exists(IniFile)) File.Delete(IniFile);
            Directory.CreateDirectory(AppDir);
            Ui.Run(() => { ClassOptions o = new ClassOptions(); o.m_bOneInstance = true; o.m_sAppDir = AppDir + "/"; Assert.True(o.SaveIniFile(IniFile)); });
            Process tFirst = StartPicViewer("\"" + sA + "\"");
            try
            {
                Assert.True(WaitForWindow("\"PicView - [first.png]\""));
                Assert.True(File.Exists(sMutex));
                using (Process tSecond = StartPicViewer("\"" + sB + "\""))
                {
                    Assert.True(tSecond.WaitForExit(30000), "second start did not end");
                }
                Assert.True(WaitForWindow("\"PicView - [second.png]\""));
                Assert.Contains("\"first.png\"", WindowNames());
                Assert.False(tFirst.HasExited);
            }
            finally
            {
                // The first process is killed if still running, and the mutex and INI files are
                // removed, so later runs start without a held mutex.
                if (!tFirst.HasExited) tFirst.Kill();
                tFirst.WaitForExit(5000);
                File.Delete(sMutex);
                File.Delete(IniFile);
            }
        }

        // ---------------------------------------------------------------- rules the jobs rest on

        [Fact]
        public void OptionsSaveAndLoadRoundTrip()
        {
            // Covers many kinds of values: bools, ints, a string with quotes, a float, colours, a
            // font, a window position and a recent path with "ä" and a space.
            string sIni = Path.Combine(NewDir(), "o.ini");
            ClassOptions tLoaded = null, tDefaults = null;
            Ui.Run(() =>
            {
                ClassOptions o = new ClassOptions();
                o.m_bEditingMode = true; o.m_iFolderDock = (int)DockStyle.Bottom; o.m_iJPEGQuality = 33;
                o.m_sExternalEditor = "gimp \"x\""; o.m_fDrawingStarDivisor = 2.5f; o.m_tWindowColor = Color.FromArgb(1, 2, 3);
                o.m_saRecentFiles[3] = "/tmp/ä b.png"; o.m_sLanguageName = "Deutsch";
                o.m_tTextOutFont = new Font(FontFamily.GenericSerif, 17f, FontStyle.Italic);
                o.m_tWindowPos = new ClassOptions.ClassFormPosition(11, 12, 300, 200, true);
                o.AddForegroundColor(Color.FromArgb(255, 9, 8, 7));
                Assert.True(o.SaveIniFile(sIni));
                tLoaded = new ClassOptions();
                Assert.True(tLoaded.LoadIniFile(sIni));
                tDefaults = new ClassOptions();
                // Loading a file that does not exist returns false and leaves the defaults in
                // place.
                Assert.False(tDefaults.LoadIniFile(sIni + ".missing"));
            });
            Assert.True(tLoaded.m_bEditingMode);
            Assert.Equal((int)DockStyle.Bottom, tLoaded.m_iFolderDock);
            Assert.Equal(33, tLoaded.m_iJPEGQuality);
            Assert.Equal("gimp \"x\"", tLoaded.m_sExternalEditor);
            Assert.Equal(2.5f, tLoaded.m_fDrawingStarDivisor);
            // Colours are compared by ToArgb, because Color equality also compares how the colour
            // was made, not just its channels.
            Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), tLoaded.m_tWindowColor.ToArgb());
            Assert.Equal("/tmp/ä b.png", tLoaded.m_saRecentFiles[3]);
            Assert.Equal("", tLoaded.m_saRecentFiles[0]);
            Assert.Equal("Deutsch", tLoaded.m_sLanguageName);
            Assert.Equal(17f, tLoaded.m_tTextOutFont.Size);
            Assert.Equal(FontStyle.Italic, tLoaded.m_tTextOutFont.Style);
            Assert.Equal(new[] { 11, 12, 300, 200 }, new[] { tLoaded.m_tWindowPos.Left, tLoaded.m_tWindowPos.Top, tLoaded.m_tWindowPos.Width, tLoaded.m_tWindowPos.Height });
            Assert.True(tLoaded.m_tWindowPos.Maximized);
            Assert.Equal(Color.FromArgb(255, 9, 8, 7).ToArgb(), tLoaded.GetForegroundColor().ToArgb());
            Assert.Equal(ClassOptions.PICVIEW_JPEG_QUALITY_DEF, tDefaults.m_iJPEGQuality);
            Assert.True(tDefaults.m_bFolderVisible);
            Assert.Equal((int)DockStyle.Left, tDefaults.m_iFolderDock);
        }

        [Fact]
        public void AllowedExtensionsAndDialogFilter()
        {
            // Extensions match without regard to case. The list may use ";" or ", " and "*." is
            // optional. "jpeg" is not "jpg", a name without a dot matches nothing, and "*.*"
            // allows any name.
            Ui.Run(() =>
            {
                ClassOptions o = new ClassOptions();
                Assert.True(o.IsAllowedExtension("/a/B.PNG", "*.png;*.jpg"));
                Assert.True(o.IsAllowedExtension("x.jpg", "png, jpg"));
                Assert.False(o.IsAllowedExtension("x.jpeg", "*.png;*.jpg"));
                Assert.False(o.IsAllowedExtension("png", "*.png"));
                Assert.True(o.IsAllowedExtension("x.raw", "*.*"));
                Assert.True(o.IsPicViewFileList("/l/List.PVFL"));
                Assert.False(o.IsPicViewFileList("/l/list.csv"));
                // The filter starts with a combined entry for all extensions, then one entry per
                // extension with its name in upper case. The second argument is used only when the
                // first is empty.
                Assert.Equal("All (*.png;*.gif)|*.png;*.gif|(*.PNG)|*.png|(*.GIF)|*.gif", o.ExtensionsToFileDialogFilter("*.png;*.gif", "*.bmp", "All"));
                Assert.Equal("All (*.bmp)|*.bmp|(*.BMP)|*.bmp", o.ExtensionsToFileDialogFilter("", "*.bmp", "All"));
            });
        }

        [Fact]
        public void FileListsKeepPathsInBothFormats()
        {
            // The path sits in column 4 of a five-column list. One name holds ";" and quotes,
            // which the CSV must keep intact, and n.txt checks the type filter.
            string sDir = NewDir();
            string[] saPaths = { Path.Combine(sDir, "a.png"), Path.Combine(sDir, "x;\"y\".jpg"), Path.Combine(sDir, "n.txt") };
            List<string> slPvfl = null, slCsv = null, slCsvAll = null;
            string[] saCsvLines = null;
            Ui.Run(() =>
            {
                ClassOptions o = new ClassOptions();
                ListView l = new ListView();
                for (int i = 0; i < 5; i++) l.Columns.Add("C" + i);
                foreach (string s in saPaths) l.Items.Add(new ListViewItem(new[] { Path.GetFileName(s), "t", "1,5", "d", s }));
                Assert.True(o.SavePicViewFileList(Path.Combine(sDir, "l.pvfl"), ref l));
                Assert.True(o.SavePicViewFileList(Path.Combine(sDir, "l.csv"), ref l));
                slPvfl = o.LoadPicViewFileList(Path.Combine(sDir, "l.pvfl"), "*.png;*.jpg");
                slCsv = o.LoadPicViewFileList(Path.Combine(sDir, "l.csv"), "*.png;*.jpg");
                slCsvAll = o.LoadPicViewFileList(Path.Combine(sDir, "l.csv"), "*.*");
                saCsvLines = File.ReadAllLines(Path.Combine(sDir, "l.csv"));
                Assert.Empty(o.LoadPicViewFileList(Path.Combine(sDir, "missing.pvfl"), "*.*"));
            });
            // The .pvfl file keeps all three paths, but loading with "*.png;*.jpg" drops n.txt
            // from both formats.
            Assert.Equal(saPaths, File.ReadAllLines(Path.Combine(sDir, "l.pvfl")));
            Assert.Equal(saPaths.Take(2), slPvfl);
            Assert.Equal(saPaths.Take(2), slCsv);
            // the header row names no picture, so it is skipped by the type filter alone
            Assert.Equal(new[] { "C4" }.Concat(saPaths), slCsvAll);
            // The CSV has a header row plus one row per item: 1 + 3 = 4 lines.
            Assert.Equal(4, saCsvLines.Length);
        }

        [Fact]
        public void DirectoryScanFiltersAndFileJobs()
        {
            string sDir = NewDir();
            string sSub = Ui.NewDir(sDir, "sub");
            string sA = NewPicture(sDir, "a.png", Color.Red);
            NewPicture(sDir, "B.JPG", Color.Red);
            File.WriteAllText(Path.Combine(sDir, "n.txt"), "x");
            NewPicture(sSub, "c.png", Color.Red);
            // Folder names come first when included, subfolder results follow the folder's own,
            // and B.JPG matches "jpg" without regard to case.
            ClassDirectory d = new ClassDirectory("utf-8");
            Func<bool, bool, string[]> Scan = (bSub, bDirs) =>
            {
                d.m_bSearchSubFolders = bSub; d.m_bIncludeDirectories = bDirs;
                Assert.True(d.StartScanning(sDir));
                // Scanning runs in the background, so IsScanning is polled for up to 5 s before
                // the results are read.
                Stopwatch t = Stopwatch.StartNew();
                while (d.IsScanning() && t.ElapsedMilliseconds < 5000) Thread.Sleep(10);
                return d.m_tlFiles.Select(e => e.FileName).ToArray();
            };
            d.m_slAllowedExtensions = new List<string>(d.StringToExtensions("*.png;jpg"));
            Assert.Equal(new[] { "a.png", "B.JPG" }, Scan(false, false));
            Assert.Equal(new[] { "sub", "a.png", "B.JPG" }, Scan(false, true));
            Assert.Equal(new[] { "a.png", "B.JPG", "c.png" }, Scan(true, false));
            Assert.True(d.m_tlFiles[0].FileSize > 0);
            // A folder that does not exist makes StartScanning return false and empties the
            // earlier results.
            Assert.False(d.StartScanning(Path.Combine(sDir, "none")));
            Assert.Empty(d.m_tlFiles);
            // copy, no overwrite without leave, move, shred-move, delete a file and a folder (as outside Windows)
            string sCopy = Path.Combine(sDir, "new", "copy.png");
            // With every flag off, copying onto the existing copy fails; with the first flag set
            // it succeeds. The fifth flag moves the file, so the source is gone afterwards.
            Assert.True(d.CopyFile(sA, sCopy, false, true, false, false));
            Assert.False(d.CopyFile(sA, sCopy, false, false, false, false));
            Assert.True(d.CopyFile(sA, sCopy, true, false, false, false));
            string sMoved = Path.Combine(sDir, "moved.png");
            Assert.True(d.CopyFile(sCopy, sMoved, false, false, true, false));
            Assert.False(File.Exists(sCopy));
            Assert.True(d.CopyFile(sMoved, sCopy, false, false, true, true));
            Assert.False(File.Exists(sMoved));
            // After the two moves, only copy.png is left in "new", byte for byte the same as
            // a.png.
            Assert.Equal(File.ReadAllBytes(sA), File.ReadAllBytes(sCopy));
            Assert.Single(Directory.GetFiles(Path.Combine(sDir, "new")));
            Assert.True(d.DeleteFile(sCopy, true));
            Assert.True(d.DeleteDirectory(sSub, true));
            Assert.False(Directory.Exists(sSub));
        }

        [Fact]
        public void MutexHandsFilesToTheFirstInstance()
        {
            // The first CreateMutex writes PicViewer_Mutex.ini into the given folder, and a second
            // one then fails while the first holds it.
            string sDir = NewDir();
            string sExe = Path.Combine(ExeDir, "PicViewer.exe");
            ClassMutex tFirst = new ClassMutex(true, "utf-8"), tSecond = new ClassMutex(true, "utf-8");
            Assert.True(tFirst.CreateMutex(sExe, sDir));
            Assert.True(File.Exists(Path.Combine(sDir, "PicViewer_Mutex.ini")));
            Assert.False(tSecond.CreateMutex(sExe, sDir));
            Assert.False(tFirst.GetWindowMustBeShown(true));
            // The second instance asks for the window to be shown and posts two files, one with a
            // space. The first reads them when it refreshes.
            tSecond.SetWindowMustBeShown(true, false);
            Assert.True(tSecond.SetFilesToLoad(new List<string> { "/p/a b.png", "/p/c.png" }, true));
            Assert.True(tFirst.RefreshMutex(true));
            Assert.True(tFirst.IsResponseRequired(false, false));
            Assert.True(tFirst.GetWindowMustBeShown(true));
            Assert.Equal(new List<string> { "/p/a b.png", "/p/c.png" }, tFirst.GetFilesToLoad(true));
            // the second sees the answer: nothing left to load, no response required
            Assert.True(tSecond.LoadMutex());
            Assert.False(tSecond.IsResponseRequired(false, true));
            Assert.Empty(tSecond.GetFilesToLoad(false));
            // Once the first frees the mutex, the second can create it.
            Assert.True(tFirst.FreeMutex());
            Assert.True(tSecond.CreateMutex(sExe, sDir));
        }
    }
}
