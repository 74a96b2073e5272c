/*
 * Drives the PicViewer main window and its dialogs to check searching, previews, properties,
 * folder-list actions, comparing, full screen, print preview, tools and file operations. Each test
 * makes files in a fresh folder, runs its steps inside Ui.Run, records what the forms show into
 * local lists and asserts afterwards. Modal dialogs are answered by OnModal, which queues one
 * handler per expected dialog and calls it from a shared timer once the topmost visible modal form
 * has the right type. Pump and Wait poll with DoEvents for up to ten seconds for scans and started
 * scripts.
 */
extern alias PicV;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PicV::PicViewer;
using Xunit;
using MsgBox = PicV::UnInstCleanup.FrmMessageBox;

namespace Tests
{
    /// <summary>
    /// xUnit makes one instance per test and disposes it afterwards, so Dispose runs after every
    /// test; the answer queue and its timer are static and shared by all tests of the class.
    /// </summary>
    public class PicViewerBrowseTests : IDisposable
    {
        /// <summary>Answers a failed test left queued must not answer another test's dialogs.</summary>
        public void Dispose() { Ui.Run(() => s_tAnswers.Clear()); }

        /// <summary>The main window as Program starts it, shown.</summary>
        static FrmPicViewer NewMain()
        {
            ClassMutex tMutex = new ClassMutex(false, "utf-8");
            tMutex.EnableMutex(false);
            FrmPicViewer frmMain = new FrmPicViewer(tMutex);
            // Show raises Load, and DoEvents then handles pending messages such as layout and
            // paint before the test touches the controls.
            frmMain.Show();
            Application.DoEvents();
            return frmMain;
        }

        /// <summary>
        /// Options are read from the live window, so a test can change the editor, slideshow
        /// interval or home folder the window then uses.
        /// </summary>
        static ClassOptions Options(FrmPicViewer m) { return Ui.Get<ClassOptions>(m, "m_tOptions"); }

        /// <summary>
        /// When the click opens a modal dialog, PerformClick returns only after that dialog closes,
        /// which is why answers are queued with OnModal before the call.
        /// </summary>
        static void Menu(Form f, string sName) { Ui.Get<ToolStripItem>(f, sName).PerformClick(); Application.DoEvents(); }

        /// <summary>
        /// Polls bDone with DoEvents and 20 ms sleeps until it is true or ten seconds pass; a
        /// timeout does not throw, so the assertions that follow report the failure.
        /// </summary>
        static void Pump(Func<bool> bDone)
        {
            DateTime tEnd = DateTime.Now.AddSeconds(10);
            while (!bDone() && DateTime.Now < tEnd) { Application.DoEvents(); Thread.Sleep(20); }
            // A last DoEvents handles messages posted by the step that ended the wait.
            Application.DoEvents();
        }

        /// <summary>
        /// The folder name is the first eight characters of a new GUID in "N" form, hex digits
        /// without hyphens, so tests never share files.
        /// </summary>
        static string NewDir() { return Ui.NewDir(Ui.Home, "browse", Guid.NewGuid().ToString("N").Substring(0, 8)); }

        static string Png(string sDir, string sName, int iWidth, int iHeight, Color tColor)
        {
            string sPath = Path.Combine(sDir, sName);
            using (Bitmap b = new Bitmap(iWidth, iHeight))
            {
                // Clear fills every pixel, so the picture is a single colour, e.g. 20 x 10 all
                // red.
                using (Graphics g = Graphics.FromImage(b)) g.Clear(tColor);
                // The extension picks the encoder: a name ending in .jpg is saved as JPEG,
                // anything else as PNG.
                b.Save(sPath, sName.EndsWith(".jpg") ? ImageFormat.Jpeg : ImageFormat.Png);
            }
            return sPath;
        }

        /// <summary>A JPEG with an EXIF block (make, model, orientation) put in after its start marker.</summary>
        static string ExifJpeg(string sDir, string sName)
        {
            // Starts from a 32 x 24 JPEG written by Png, since the .jpg name picks the JPEG
            // encoder; the EXIF block is spliced into its bytes below.
            byte[] baJpeg = File.ReadAllBytes(Png(sDir, sName, 32, 24, Color.Orange));
            // Each tuple holds tag, TIFF field type and value bytes: type 2 is NUL-terminated
            // ASCII and type 3 a 16-bit value, here 1 in little-endian order.
            var tlTags = new List<Tuple<ushort, ushort, byte[]>> {
                Tuple.Create((ushort)0x010F, (ushort)2, Encoding.ASCII.GetBytes("TestCam\0")),
                Tuple.Create((ushort)0x0110, (ushort)2, Encoding.ASCII.GetBytes("Model 7\0")),
                Tuple.Create((ushort)0x0112, (ushort)3, new byte[] { 1, 0 }) };
            MemoryStream s = new MemoryStream();
            BinaryWriter w = new BinaryWriter(s);
            // The little-endian TIFF header "II*\0" is followed by 8, the offset of the first
            // directory, which starts right after the header with its entry count.
            w.Write(Encoding.ASCII.GetBytes("II*\0")); w.Write(8); w.Write((ushort)tlTags.Count);
            // Offsets count from the TIFF header: 8 header bytes, 2 for the count, 12 per entry
            // and 4 for the next-directory link; with three entries the data starts at 8 + 2 + 36
            // + 4 = 50.
            int iData = 8 + 2 + tlTags.Count * 12 + 4;
            List<byte> baData = new List<byte>();
            foreach (var t in tlTags)
            {
                // The count is 1 for the 16-bit value and the byte length for strings, e.g. 8 for
                // "TestCam\0".
                w.Write(t.Item1); w.Write(t.Item2); w.Write(t.Item2 == 3 ? 1 : t.Item3.Length);
                // Values of up to four bytes sit in the entry itself, zero padded (the orientation
                // becomes 1,0,0,0); longer ones get an offset into the data area instead,
                // "TestCam\0" at 50 and "Model 7\0" at 58.
                if (t.Item3.Length <= 4) { w.Write(t.Item3); w.Write(new byte[4 - t.Item3.Length]); }
                else { w.Write(iData + baData.Count); baData.AddRange(t.Item3); }
            }
            // A zero next-directory offset ends the list, and the string data follows at exactly
            // the offset 50 computed above.
            w.Write(0); w.Write(baData.ToArray());
            byte[] baExif = Encoding.ASCII.GetBytes("Exif\0\0").Concat(s.ToArray()).ToArray();
            // A JPEG segment length counts its own two length bytes but not the FF E1 marker,
            // hence the + 2.
            int iLen = baExif.Length + 2;
            // The length is written big-endian, high byte first; the (byte) cast keeps only the
            // low 8 bits.
            byte[] baApp1 = new byte[] { 0xFF, 0xE1, (byte)(iLen >> 8), (byte)iLen }.Concat(baExif).ToArray();
            // APP1 goes right after the first two bytes, the start marker, and the whole file is
            // rewritten.
            File.WriteAllBytes(Path.Combine(sDir, sName), baJpeg.Take(2).Concat(baApp1).Concat(baJpeg.Skip(2)).ToArray());
            return Path.Combine(sDir, sName);
        }

        /// <summary>Picks the folder in the folder box as a user does and waits for the list.</summary>
        static ListView OpenFolder(FrmPicViewer m, string sDir)
        {
            ComboBox cbb = Ui.Get<ComboBox>(m, "CbbFolder");
            // Setting SelectedIndex raises the selection change as a user's pick would; the list
            // counts as filled once the TimScan timer has stopped.
            cbb.SelectedIndex = cbb.Items.Add(sDir);
            Pump(() => !Ui.Get<System.Windows.Forms.Timer>(m, "TimScan").Enabled);
            return Ui.Get<ListView>(m, "LisImages");
        }

        static void Select(ListView l, params string[] saNames)
        {
            // Items not named are deselected, so each call replaces the whole selection.
            foreach (ListViewItem i in l.Items) i.Selected = saNames.Contains(i.Text);
            Application.DoEvents();
        }

        /// <summary>
        /// Returns the texts in the list's current display order, which the tests use to check
        /// sorting and removals.
        /// </summary>
        static string[] Names(ListView l) { return l.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); }

        /// <summary>
        /// FIFO of answers shared by all tests; only the head is tried, so dialogs must appear in
        /// the order their answers were queued.
        /// </summary>
        static readonly Queue<Func<Form, bool>> s_tAnswers = new Queue<Func<Form, bool>>();
        /// <summary>
        /// Created on the first OnModal call and never stopped, so it keeps ticking through later
        /// tests.
        /// </summary>
        static System.Windows.Forms.Timer s_tAnswerTimer;

        /// <summary>Queues an answer for the topmost modal form once it is of type T; answers here and in
        /// Ui.OnDialog wait for each other only through the forms they answer.</summary>
        static void OnModal<T>(Action<T> tAnswer) where T : Form
        {
            // An answer returns false for a form of another type and stays queued for a later
            // tick.
            s_tAnswers.Enqueue(f => { if (!(f is T)) return false; tAnswer((T)f); return true; });
            if (s_tAnswerTimer != null) return;
            // A WinForms timer ticks on the UI thread, so it fires both inside a modal dialog's
            // own message loop and during Pump's DoEvents.
            s_tAnswerTimer = new System.Windows.Forms.Timer { Interval = 100 };
            s_tAnswerTimer.Tick += (o, e) =>
            {
                // Application.OpenForms lists forms in the order they opened, so the last modal
                // visible one is the most recently shown dialog.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
                // An answer is dequeued only after it has run; a tick with no modal form or an
                // empty queue does nothing.
                if (f != null && s_tAnswers.Count > 0 && s_tAnswers.Peek()(f)) s_tAnswers.Dequeue();
            };
            s_tAnswerTimer.Start();
        }

        /// <summary>A shell script that writes its folder and arguments into a file, as a stand-in program.</summary>
        static string Script(string sPath, string sOut)
        {
            // The script writes its working folder and its arguments, joined by "|", into sOut;
            // tests check the part after "|" against the path they expect.
            File.WriteAllText(sPath, "#!/bin/sh\necho \"$(pwd)|$*\" > '" + sOut + "'\n");
            // The script must be executable before it can be started, and WaitForExit makes sure
            // chmod has finished.
            System.Diagnostics.Process.Start("chmod", "+x \"" + sPath + "\"").WaitForExit();
            return sPath;
        }


        static string Wait(string sFile)
        {
            // A file that exists but is still empty is not read yet, because the shell creates the
            // redirect target before echo writes to it; null means nothing arrived within the
            // wait.
            Pump(() => File.Exists(sFile) && new FileInfo(sFile).Length > 0);
            return File.Exists(sFile) ? File.ReadAllText(sFile).Trim() : null;
        }

        [Fact]
        public void SearchFindsPreviewsOpensCopiesAndExports()
        {
            string sDir = NewDir();
            // a.png lies in the root and b.png in sub, so both are found only with the subfolder
            // option on; notes.txt does not match the type filter.
            string sA = Png(sDir, "a.png", 20, 10, Color.Red), sB = Png(Ui.NewDir(sDir, "sub"), "b.png", 30, 10, Color.Blue);
            File.WriteAllText(Path.Combine(sDir, "notes.txt"), "x");
            string sPvfl = Path.Combine(sDir, "list.pvfl"), sCsv = Path.Combine(sDir, "list.csv"), sSaved = Path.Combine(sDir, "saved.png");
            // saPreview holds the preview title at open (0) and after Next, Previous, Last and
            // First (1 to 4).
            string[] saFound = null, saPreview = new string[5];
            string sClip = null, sOpened = null;
            bool bPreview = false;
            Rectangle tBounds = Rectangle.Empty, tBoundsAgain = Rectangle.Empty;
            Ui.Run(() =>
            {
                FrmPicViewer m = NewMain();
                Menu(m, "MenSearchImages");
                // The search window is not modal, so the test carries on while it stays open.
                FrmSearch s = Ui.Get<FrmSearch>(m, "m_tFormSearch");
                Ui.Get<ComboBox>(s, "CbbFolder").Text = sDir;
                Ui.Get<ComboBox>(s, "CbbFileTypes").Text = "*.png;*.jpg";
                Ui.Get<CheckBox>(s, "ChkSubfolders").Checked = true;
                Ui.Click(s, "BtnSearch");
                Pump(() => !Ui.Get<System.Windows.Forms.Timer>(s, "TimScan").Enabled);
                ListView l = Ui.Get<ListView>(s, "LisImages");
                // SubItems[4] is read as the full path and compared with sA and sB.
                saFound = l.Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text).ToArray();
                Select(l, "b.png");
                bPreview = Ui.Get<PictureBox>(s, "ImgPreview").Image != null;
                // The preview opens on b.png at 2 of 2. Next wraps to a.png at 1/2, Previous goes
                // back to b.png, Last stays there, and First goes to a.png.
                OnModal<FrmPreview>(f =>
                {
                    saPreview[0] = f.Text;
                    foreach (var t in new[] { Tuple.Create(1, "BtnNext"), Tuple.Create(2, "BtnPrevious"), Tuple.Create(3, "BtnLast"), Tuple.Create(4, "BtnFirst") })
                    {
                        Ui.Click(f, t.Item2);
                        saPreview[t.Item1] = f.Text;
                    }
                    // Posting lets this answer return and be dequeued before the save dialog and
                    // Close run in the preview's own loop; run inline, the tick would stay blocked
                    // in the nested dialog with this answer still at the queue head. The preview
                    // then shows a.png, so the saved picture is 20 x 10.
                    f.BeginInvoke(new Action(() =>
                    {
                        Ui.OnFileDialog(sSaved);
                        Ui.Get<ToolStripItem>(f, "PopSaveAs").PerformClick();
                        f.Close();
                    }));
                });
                // The call returns only once the queued answer has closed the modal preview.
                Ui.Call(s, "ImgPreview_DoubleClick", null, EventArgs.Empty);
                // Copy puts every listed path on the clipboard, one per line ending in CRLF, even
                // though only b.png is selected.
                Ui.Get<ToolStripItem>(s, "PopCopy").PerformClick();
                sClip = Clipboard.GetText();
                // The same Export item writes by the chosen extension: .pvfl gives a plain list of
                // paths, and .csv gives a first line plus one row per file, three lines for two
                // files.
                Ui.OnFileDialog(sPvfl);
                Ui.Get<ToolStripItem>(s, "PopExport").PerformClick();
                Ui.OnFileDialog(sCsv);
                Ui.Get<ToolStripItem>(s, "PopExport").PerformClick();
                // Open loads the selected b.png into a new MDI child of the main window, which
                // becomes the active child.
                Ui.Get<ToolStripItem>(s, "PopOpen").PerformClick();
                sOpened = ((FrmChild)m.ActiveMdiChild).m_sFileName;
                // Bounds set before closing must come back when the menu shows the search window
                // again.
                s.Bounds = new Rectangle(40, 50, 500, 420);
                tBounds = s.Bounds;
                s.Close();
                Application.DoEvents();
                Menu(m, "MenSearchImages");
                tBoundsAgain = Ui.Get<FrmSearch>(m, "m_tFormSearch").Bounds;
            });
            Assert.Equal(new[] { sA, sB }, saFound);
            Assert.True(bPreview);
            // A title names the picture, its position and its size, e.g. "b.png [2/2] - 30 x 10".
            Assert.StartsWith("b.png [2/2] - 30 x 10", saPreview[0]);
            Assert.StartsWith("a.png [1/2] - 20 x 10", saPreview[1]);
            Assert.StartsWith("b.png [2/2]", saPreview[2]);
            Assert.StartsWith("b.png [2/2]", saPreview[3]);
            Assert.StartsWith("a.png [1/2]", saPreview[4]);
            Assert.Equal(sA + "\r\n" + sB + "\r\n", sClip);
            Assert.Equal(new[] { sA, sB }, File.ReadAllLines(sPvfl));
            string[] saCsv = File.ReadAllLines(sCsv);
            Assert.Equal(3, saCsv.Length);
            Assert.Contains("b.png", saCsv[2]);
            Assert.Contains(sB, saCsv[2]);
            Assert.Equal(sB, sOpened);
            Assert.Equal(tBounds, tBoundsAgain);
            using (Image i = Image.FromFile(sSaved)) Assert.Equal(new Size(20, 10), i.Size);
        }

        /// <summary>Runs a search in FrmSearch with the filters set as given and returns the names found.</summary>
        static string[] Search(FrmSearch s, string sTypes, bool bSub, string sSizeFrom, string sSizeUntil, DateTime? tFrom, DateTime? tUntil)
        {
            Ui.Get<ComboBox>(s, "CbbFileTypes").Text = sTypes;
            Ui.Get<CheckBox>(s, "ChkSubfolders").Checked = bSub;
            // A null sSizeFrom turns the size check off, while an empty string keeps the check on
            // with that end left open.
            Ui.Get<CheckBox>(s, "ChkCheckSize").Checked = sSizeFrom != null;
            Ui.Get<ComboBox>(s, "CbbCheckSizeFrom").Text = sSizeFrom ?? "";
            Ui.Get<ComboBox>(s, "CbbCheckSizeUntil").Text = sSizeUntil ?? "";
            Ui.Get<CheckBox>(s, "ChkCheckDate").Checked = tFrom != null;
            // tUntil is read only when tFrom is set, so both must be given together; month and day
            // are written as two digits.
            if (tFrom != null)
            {
                foreach (var t in new[] { Tuple.Create("From", tFrom.Value), Tuple.Create("Until", tUntil.Value) })
                {
                    Ui.Get<TextBox>(s, "EdtCheckDateYear" + t.Item1).Text = t.Item2.Year.ToString();
                    Ui.Get<TextBox>(s, "EdtCheckDateMonth" + t.Item1).Text = t.Item2.Month.ToString("00");
                    Ui.Get<TextBox>(s, "EdtCheckDateDay" + t.Item1).Text = t.Item2.Day.ToString("00");
                }
            }
            Ui.Click(s, "BtnSearch");
            Pump(() => !Ui.Get<System.Windows.Forms.Timer>(s, "TimScan").Enabled);
            // Sorting here makes the result independent of the list's current sort column.
            return Names(Ui.Get<ListView>(s, "LisImages")).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void SearchFiltersByTypeSubfolderSizeAndDate()
        {
            string sDir = NewDir();
            Png(sDir, "small.png", 4, 4, Color.Red);
            // big.png is 5000 zero bytes under a png name: it matches by type and size but cannot
            // be shown as a picture.
            File.WriteAllBytes(Path.Combine(sDir, "big.png"), new byte[5000]);
            Png(sDir, "old.jpg", 8, 8, Color.Green);
            // old.jpg gets a 2020 write time so the date filter can tell it apart from the files
            // just made.
            File.SetLastWriteTime(Path.Combine(sDir, "old.jpg"), new DateTime(2020, 5, 10, 12, 0, 0));
            Png(Ui.NewDir(sDir, "deep"), "deep.png", 4, 4, Color.Blue);
            Ui.Run(() =>
            {
                FrmPicViewer m = NewMain();
                Menu(m, "MenSearchImages");
                FrmSearch s = Ui.Get<FrmSearch>(m, "m_tFormSearch");
                Ui.Get<ComboBox>(s, "CbbFolder").Text = sDir;
                // The type list may be given as "png, jpg", without wildcards.
                Assert.Equal(new[] { "big.png", "deep.png", "old.jpg", "small.png" }, Search(s, "png, jpg", true, null, null, null, null));
                // a click on the size column sorts by size, a second click the other way round
                ListView l = Ui.Get<ListView>(s, "LisImages");
                // Column 2 is the size column; the first click leaves the 5000-byte file last, and
                // the second click reverses the order.
                Ui.Call(s, "LisImages_ColumnClick", l, new ColumnClickEventArgs(2));
                Assert.Equal("big.png", Names(l).Last());
                Ui.Call(s, "LisImages_ColumnClick", l, new ColumnClickEventArgs(2));
                Assert.Equal("big.png", Names(l).First());
                // a file that is no picture: no small preview, and the preview window says N/A
                Select(l, "big.png");
                // A file that fails to load leaves the small preview empty instead of raising an
                // error.
                Assert.Null(Ui.Get<PictureBox>(s, "ImgPreview").Image);
                string sTitle = null;
                OnModal<FrmPreview>(f => { sTitle = f.Text; f.Close(); });
                Ui.Call(s, "ImgPreview_DoubleClick", null, EventArgs.Empty);
                // [1/4]: big.png is first after the reversed size sort, out of the four files
                // found.
                Assert.Equal("big.png [1/4] - N/A", sTitle);
                Assert.Equal(new[] { "big.png", "small.png" }, Search(s, "*.png", false, null, null, null, null));
                // With 1000 as the lower bound only the 5000-byte file remains, and as the upper
                // bound the two tiny PNGs remain, deep.png through the subfolder option.
                Assert.Equal(new[] { "big.png" }, Search(s, "*.png", false, "1000", "", null, null));
                Assert.Equal(new[] { "deep.png", "small.png" }, Search(s, "*.png", true, "", "1000", null, null));
                // May 1 to June 1 2020 brackets old.jpg's write time of May 10; the last seven
                // days catch the files just made and leave old.jpg out.
                Assert.Equal(new[] { "old.jpg" }, Search(s, "*.*", true, null, null, new DateTime(2020, 5, 1), new DateTime(2020, 6, 1)));
                Assert.Equal(new[] { "big.png", "deep.png", "small.png" }, Search(s, "*.*", true, null, null, DateTime.Today.AddDays(-7), DateTime.Today));
            });
        }

        [Fact]
        public void PropertiesShowFileExifZoomUndoColoursAndHash()
        {
            string sDir = NewDir();
            string sJpg = ExifJpeg(sDir, "c.jpg"), sPng = Png(sDir, "d.png", 6, 4, Color.Red);
            // The lowercase hex MD5 of c.jpg's bytes is the form the Properties window must show.
            string sMd5 = string.Concat(MD5.Create().ComputeHash(File.ReadAllBytes(sJpg)).Select(b => b.ToString("x2")));
            var tText = new Dictionary<string, string>();
            Ui.Run(() =>
            {
                FrmPicViewer m = NewMain();
                ListView l = OpenFolder(m, sDir);
                // Opening d.png and then c.jpg leaves both open with c.jpg active; Previous and
                // Next below walk them as d.png 1/2 and c.jpg 2/2.
                Select(l, "d.png");
                Menu(m, "PopFolderOpen");
                Select(l, "c.jpg");
                Menu(m, "PopFolderOpen");
                // Negative changes the picture, so the undo count read below is not 0.
                Menu(m, "MenEffectNegative");
                OnModal<FrmProperties>(f =>
                {
                    foreach (string sName in new[] { "EdtFileName", "EdtType", "EdtPath", "EdtWidth", "EdtHeight", "EdtZoom", "EdtInfo", "LblUndoCountValue" })
                        tText[sName] = Ui.Get<Control>(f, sName).Text;
                    // Index 1 of the hash box selects MD5, as the comparison with sMd5 shows.
                    Ui.Get<ComboBox>(f, "CbbHash").SelectedIndex = 1;
                    tText["MD5"] = Ui.Get<TextBox>(f, "EdtHash").Text;
                    Ui.Click(f, "BtnColors");
                    tText["Colors"] = Ui.Get<TextBox>(f, "EdtColors").Text;
                    // Clearing the undo buffer leaves a count of 1, not 0.
                    Ui.Click(f, "BtnUndoBufferClear");
                    tText["UndoCleared"] = Ui.Get<Label>(f, "LblUndoCountValue").Text;
                    Ui.Click(f, "BtnCopy");
                    tText["Clip"] = Clipboard.GetText();
                    Ui.Click(f, "BtnPrevious");
                    tText["Previous"] = Ui.Get<TextBox>(f, "EdtFileName").Text + " " + f.Text;
                    Ui.Click(f, "BtnNext");
                    tText["Next"] = Ui.Get<TextBox>(f, "EdtFileName").Text + " " + f.Text;
                    Ui.Click(f, "BtnOK");
                });
                // Properties opens modally, so this returns only after the queued answer has
                // pressed OK.
                Menu(m, "MenProperties");
            });
            Assert.Equal("c.jpg", tText["EdtFileName"]);
            Assert.Equal(".jpg", tText["EdtType"]);
            Assert.Equal(sJpg, tText["EdtPath"]);
            Assert.Equal("32 24", tText["EdtWidth"] + " " + tText["EdtHeight"]);
            Assert.EndsWith("%", tText["EdtZoom"]);
            Assert.Contains("Camera make: TestCam", tText["EdtInfo"]);
            Assert.Contains("Camera model: Model 7", tText["EdtInfo"]);
            Assert.NotEqual("0", tText["LblUndoCountValue"]);
            Assert.Equal(sMd5, tText["MD5"]);
            Assert.True(int.Parse(tText["Colors"]) >= 1);
            Assert.Equal("1", tText["UndoCleared"]);
            Assert.Contains("c.jpg", tText["Clip"]);
            Assert.Contains("MD5: " + sMd5, tText["Clip"]);
            Assert.Equal("d.png Properties [1 / 2]", tText["Previous"]);
            Assert.Equal("c.jpg Properties [2 / 2]", tText["Next"]);
        }

        [Fact]
        public void HashValuesOfKnownFile()
        {
            string sFile = Path.Combine(NewDir(), "abc.txt");
            File.WriteAllText(sFile, "abc");
            // ClassHash is reached by name and created with nonPublic set to true, so it needs no
            // public constructor; the hash kind is given by the name of a HASH_TYPE member.
            Type t = typeof(FrmPicViewer).Assembly.GetType("PicViewer.ClassHash");
            object tHash = Activator.CreateInstance(t, true);
            // The lambda captures the variable sFile, not its value, so assigning it later changes
            // the file hashed.
            Func<string, string> Hash = s => (string)t.GetMethod("GetHashStringFromFile").Invoke(tHash, new object[] { sFile, Enum.Parse(t.GetNestedType("HASH_TYPE"), s) });
            // The expected values are the MD5, SHA-1 and SHA-256/384/512 digests of the three
            // bytes "abc", in lowercase hex.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Hash("HTP_MD5"));
            Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", Hash("HTP_SHA1"));
            Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", Hash("HTP_SHA2_256"));
            Assert.Equal("cb00753f45a35e8bb5a03d699ac65007272c32ab0eded1631a8b605a43ff5bed8086072ba1e7cc2358baeca134c825a7", Hash("HTP_SHA2_384"));
            Assert.Equal("ddaf35a193617abacc417349ae20413112e6fa4e89a97ea20a9eeee64b55d39a2192992a274fc1a836ba3c23a3feebbd454d4423643ce80e2a9ac94fa54ca49f", Hash("HTP_SHA2_512"));
            sFile = sFile + ".missing";
            // A missing file yields "" rather than an exception.
            Assert.Equal("", Hash("HTP_MD5"));
        }

        [Fact]
        public void ExifOfJpegMadeByTest()
        {
            string sDir = NewDir();
            // PropertyItems is keyed by readable names, and the orientation is given as its
            // number.
            var tItems = new PicV::ImageInfo.Info(ExifJpeg(sDir, "e.jpg")).PropertyItems;
            Assert.Equal("TestCam", tItems["Camera make"]);
            Assert.Equal("Model 7", tItems["Camera model"]);
            Assert.Equal("1", tItems["Orientation"]);
            // A plain PNG gives no entry whose name starts with "Camera".
            Assert.DoesNotContain(new PicV::ImageInfo.Info(Png(sDir, "f.png", 4, 4, Color.Red)).PropertyItems.Keys, k => k.StartsWith("Camera"));
        }

        [Fact]
        public void FolderPopupOpensRenamesDeletesShredsAddsAndRemoves()
        {
            string sDir = NewDir(), sOther = NewDir();
            foreach (string s in new[] { "a", "b", "c", "d", "e", "f" }) Png(sDir, s + ".png", 4, 4, Color.Red);
            // added.png lives in another folder, to show that Add takes a file from outside the
            // listed folder.
            string sAdd = Png(sOther, "added.png", 4, 4, Color.Green);
            string sOut = Path.Combine(sOther, "editor.txt");
            var tSteps = new List<string>();
            Ui.Run(() =>
            {
                FrmPicViewer m = NewMain();
                // The external editor is a script, so its output file shows which path it was
                // given.
                Options(m).m_sExternalEditor = Script(Path.Combine(sOther, "editor.sh"), sOut);
                ListView l = OpenFolder(m, sDir);
                Select(l, "a.png");
                Menu(m, "PopFolderOpen");
                tSteps.Add(((FrmChild)m.ActiveMdiChild).m_sFileName);
                // Wait returns "folder|arguments", and only the end is checked against a.png's
                // path.
                Menu(m, "PopFolderOpenExternal");
                tSteps.Add(Wait(sOut));
                // The rename keeps the item's place, so renamed.png stays first in the list.
                OnModal<FrmInput>(f => { Ui.Get<TextBox>(f, "EdtInput").Text = "renamed.png"; Ui.Click(f, "BtnOK"); });
                Menu(m, "PopFolderRename");
                tSteps.Add(string.Join(",", Names(l)));
                // Delete b, c, d: No for b, Yes to all for c and d; then e with Cancel
                Select(l, "b.png", "c.png", "d.png");
                OnModal<MsgBox>(f => { tSteps.Add(Ui.Get<Label>(f, "LblMessage").Text); Ui.Click(f, "BtnNo"); });
                OnModal<MsgBox>(f => Ui.Click(f, "BtnYesToAll"));
                Menu(m, "PopFolderDelete");
                Select(l, "e.png");
                // Cancel on e.png's prompt deletes nothing, so e.png stays in the list and on
                // disk.
                OnModal<MsgBox>(f => Ui.Click(f, "BtnCancel"));
                Menu(m, "PopFolderDelete");
                tSteps.Add(string.Join(",", Names(l)));
                Select(l, "f.png");
                OnModal<MsgBox>(f => { tSteps.Add(Ui.Get<Label>(f, "LblMessage").Text); Ui.Click(f, "BtnYes"); });
                Menu(m, "PopFolderShred");
                tSteps.Add(string.Join(",", Names(l)));
                // Add puts the picked file into the list without copying it, so added.png stays
                // only in the other folder.
                Ui.OnFileDialog(sAdd);
                Menu(m, "PopFolderAdd");
                tSteps.Add(string.Join(",", Names(l)));
                Select(l, "b.png");
                // Remove drops b.png from the list only; the file stays on disk, as the folder
                // check at the end shows.
                Menu(m, "PopFolderRemove");
                tSteps.Add(string.Join(",", Names(l)));
                // Clear empties the list and leaves every file in place.
                Menu(m, "PopFolderClear");
                tSteps.Add(l.Items.Count.ToString());
            });
            Assert.Equal(Path.Combine(sDir, "a.png"), tSteps[0]);
            Assert.EndsWith("|" + Path.Combine(sDir, "a.png"), tSteps[1]);
            Assert.Equal("renamed.png,b.png,c.png,d.png,e.png,f.png", tSteps[2]);
            Assert.Equal("Sure to delete file '" + Path.Combine(sDir, "b.png") + "'?", tSteps[3]);
            Assert.Equal("renamed.png,b.png,e.png,f.png", tSteps[4]);
            Assert.Equal("Sure to shred file '" + Path.Combine(sDir, "f.png") + "'?", tSteps[5]);
            Assert.Equal("renamed.png,b.png,e.png", tSteps[6]);
            Assert.Equal("renamed.png,b.png,e.png,added.png", tSteps[7]);
            Assert.Equal("renamed.png,e.png,added.png", tSteps[8]);
            Assert.Equal("0", tSteps[9]);
            // On disk only deleted, shredded and renamed files changed: c, d and f are gone, and a
            // is now renamed.png.
            Assert.Equal(new[] { "b.png", "e.png", "renamed.png" }, Directory.GetFiles(sDir).Select(Path.GetFileName).OrderBy(n => n).ToArray());
            Assert.True(File.Exists(sAdd));
        }

        /// <summary>A key press as the form gets it: the command keys first, then the key release.</summary>
        static void Key(Form f, Keys tKeys)
        {
            Message tMsg = Message.Create(f.Handle, 0x100, IntPtr.Zero, IntPtr.Zero);
            object[] taArgs = { tMsg, tKeys };
            // ProcessCmdKey is protected, so it is invoked through reflection on Control, with the
            // Message passed in an array because the parameter is by reference.
            bool bDone = (bool)typeof(Control).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f, taArgs);
            // Only a key the command handling did not take goes on to OnKeyUp, and never after the
            // key has closed the form.
            if (!bDone && !f.IsDisposed) Ui.Call(f, "OnKeyUp", new KeyEventArgs(tKeys));
            Application.DoEvents();
        }

        [Fact]
        public void CompareShowsDifferencePictureInNewWindow()
        {
            string sDir = NewDir();
            Png(sDir, "a.png", 6, 4, Color.Red);
            Png(sDir, "b.png", 6, 4, Color.Red);
            // a and b are the same 6 x 4 red picture; c is 8 x 4 with one blue pixel at (2,1), so
            // a and c differ both in size and in that pixel.
            string sC = Png(sDir, "c.png", 8, 4, Color.Red);
            // The pixels are copied into a second bitmap and the first is disposed before saving,
            // because a GDI+ bitmap keeps its source file open.
            using (Bitmap b = new Bitmap(sC)) { Bitmap c = new Bitmap(b); c.SetPixel(2, 1, Color.Blue); b.Dispose(); c.Save(sC, ImageFormat.Png); }
            var tlMessages = new List<string>();
            Bitmap tDiff = null;
            Color tFore = Color.Empty;
            int iChildren = 0;
            Ui.Run(() =>
            {
                FrmPicViewer m = NewMain();
                // The foreground colour button's BackColor is the colour the difference picture
                // paints differing pixels with.
                tFore = Ui.Get<ToolStripButton>(m, "BtnForegroundColor").BackColor;
                ListView l = OpenFolder(m, sDir);
                Select(l, "a.png", "c.png");
                OnModal<MsgBox>(f => { tlMessages.Add(Ui.Get<Label>(f, "LblMessage").Text); Ui.Click(f, "BtnOK"); });
                Menu(m, "PopFolderCompare");
                // The difference picture takes the larger size, 8 x 4. Equal pixels keep their
                // colour, so (0,0) is red, while the changed pixel (2,1) and the area only c
                // covers, e.g. (7,3), get the foreground colour.
                tDiff = new Bitmap(((FrmChild)m.ActiveMdiChild).GetImage());
                Select(l, "a.png", "b.png");
                OnModal<MsgBox>(f => { tlMessages.Add(Ui.Get<Label>(f, "LblMessage").Text); Ui.Click(f, "BtnOK"); });
                Menu(m, "PopFolderCompare");
                iChildren = m.MdiChildren.Length;
            });
            Assert.Equal(new[] { "Pictures are not equal: '" + Path.Combine(sDir, "a.png") + "', '" + sC + "'!",
                "Pictures are equal: '" + Path.Combine(sDir, "a.png") + "', '" + Path.Combine(sDir, "b.png") + "'." }, tlMessages);
            Assert.Equal(new Size(8, 4), tDiff.Size);
            Assert.Equal(Color.Red.ToArgb(), tDiff.GetPixel(0, 0).ToArgb());
            Assert.Equal(tFore.ToArgb(), tDiff.GetPixel(2, 1).ToArgb());
            Assert.Equal(tFore.ToArgb(), tDiff.GetPixel(7, 3).ToArgb());
            Assert.NotEqual(Color.Red.ToArgb(), tFore.ToArgb());
            Assert.Equal(2, iChildren);
        }

        [Fact]
        public void FullScreenOverListAndPictureWithKeysPopupAndSlideshow()
        {
            string sDir = NewDir();
            Png(sDir, "a.png", 4, 4, Color.Red);
            Png(sDir, "b.png", 6, 4, Color.Green);
            Png(sDir, "c.png", 8, 4, Color.Blue);
            var tlSteps = new List<string>();
            Ui.Run(() =>
            {
                FrmPicViewer m = NewMain();
                // A 100 ms slideshow interval keeps the wait for a picture change short.
                Options(m).m_iSlideshowInterval = 100;
                ListView l = OpenFolder(m, sDir);
                Select(l, "b.png");
                Menu(m, "PopFolderOpen");
                OnModal<FrmFullScreen>(f =>
                {
                    // N names the shown picture with its position and width, e.g. "b.png [2/3] 6".
                    Func<string> N = () => Ui.Get<ToolStripItem>(f, "PopImageName").Text + " " + Ui.Get<PictureBox>(f, "ImgMain").Image.Width;
                    tlSteps.Add(N());
                    // Plain arrows step and wrap at both ends (c to a, a to c). Ctrl+arrows, the
                    // popup items' shortcuts, step the same way: from c, Ctrl+Left gives b and
                    // Ctrl+Right then gives c.
                    foreach (Keys k in new[] { Keys.Right, Keys.Right, Keys.Left, Keys.Control | Keys.Left, Keys.Control | Keys.Right })
                    {
                        Key(f, k);
                        tlSteps.Add(N());
                    }
                    // The popup items step like the keys: Next from c wraps to a, and Previous
                    // goes back to c.
                    Ui.Get<ToolStripItem>(f, "PopNextImage").PerformClick();
                    tlSteps.Add(N());
                    Ui.Get<ToolStripItem>(f, "PopPreviousImage").PerformClick();
                    tlSteps.Add(N());
                    tlSteps.Add(Ui.Get<ToolStripMenuItem>(f, "PopNextImage").ShortcutKeys + "/" + Ui.Get<ToolStripMenuItem>(f, "PopPreviousImage").ShortcutKeys);
                    // Escape closes the full-screen form, so Visible reads False.
                    Key(f, Keys.Escape);
                    tlSteps.Add(f.Visible.ToString());
                });
                // F11 opens full screen for the active b.png and is answered by the handler queued
                // just before it.
                Key(m, Keys.F11);
                OnModal<FrmFullScreen>(f =>
                {
                    string sFirst = Ui.Get<ToolStripItem>(f, "PopImageName").Text;
                    // Waits up to ten seconds for the slideshow to show another picture.
                    Pump(() => Ui.Get<ToolStripItem>(f, "PopImageName").Text != sFirst);
                    string sNow = Ui.Get<ToolStripItem>(f, "PopImageName").Text;
                    // Records the start picture, whether the slideshow moved to another of the
                    // three, and the timer interval taken from the options (100).
                    tlSteps.Add(sFirst + " > " + (sNow != sFirst && sNow.EndsWith("/3]")) + " " + Ui.Get<System.Windows.Forms.Timer>(f, "TimSlideshow").Interval);
                    // F5 switches the running slideshow off, and Ctrl+Q closes the form like
                    // Escape.
                    Key(f, Keys.F5);
                    tlSteps.Add(Ui.Get<ToolStripMenuItem>(f, "PopSlideshow").Checked.ToString());
                    Key(f, Keys.Control | Keys.Q);
                    tlSteps.Add(f.Visible.ToString());
                });
                // F4 opens full screen with the slideshow already running, answered by the second
                // handler.
                Key(m, Keys.F4);
                // one picture: the list no longer holds the active one
                Menu(m, "PopFolderClear");
                // After Clear the list is empty, so full screen shows only the active b.png, with
                // no position and with Next disabled.
                OnModal<FrmFullScreen>(f =>
                {
                    tlSteps.Add(Ui.Get<ToolStripItem>(f, "PopImageName").Text + " " + Ui.Get<PictureBox>(f, "ImgMain").Image.Width + " " + Ui.Get<ToolStripItem>(f, "PopNextImage").Enabled);
                    Ui.Get<ToolStripItem>(f, "PopQuit").PerformClick();
                });
                Menu(m, "MenFullScreen");
            });
            Assert.Equal(new[] { "b.png [2/3] 6", "c.png [3/3] 8", "a.png [1/3] 4", "c.png [3/3] 8", "b.png [2/3] 6", "c.png [3/3] 8",
                "a.png [1/3] 4", "c.png [3/3] 8", "Right, Control/Left, Control", "False",
                "b.png [2/3] > True 100", "False", "False", "b.png 6 False" }, tlSteps);
        }

        [Fact]
        public void PrintPreviewWithoutPrinterSaysSoAndDrawsThePage()
        {
            string sDir = NewDir();
            // A solid red picture makes the printed area easy to find in the preview by its
            // colour.
            Png(sDir, "a.png", 40, 30, Color.Red);
            var tlSteps = new List<string>();
            Rectangle[] taRed = new Rectangle[2];
            Size[] taSize = new Size[2];
            ClassOptions tOptions = null;
            Ui.Run(() =>
            {
                FrmPicViewer m = NewMain();
                tOptions = Options(m);
                ListView l = OpenFolder(m, sDir);
                Select(l, "a.png");
                Menu(m, "PopFolderOpen");
                OnModal<FrmPrintPreviewPicture>(f =>
                {
                    // Without a printer the label says so and Print is disabled, yet the preview
                    // is still drawn.
                    tlSteps.Add(Ui.Get<Label>(f, "LblPrinter").Text + " " + Ui.Get<Button>(f, "BtnPrint").Enabled + " " + f.Text);
                    PictureBox p = Ui.Get<PictureBox>(f, "PctPreview");
                    // Location 0 puts the red box within the first quarter of the page width and
                    // height.
                    Ui.Get<ComboBox>(f, "CbbLocation").SelectedIndex = 0;
                    taRed[0] = RedBox((Bitmap)p.Image);
                    taSize[0] = p.Size;
                    // Location 4 moves the box into the last quarter on both axes, and zoom-in
                    // makes the preview picture box taller.
                    Ui.Get<ComboBox>(f, "CbbLocation").SelectedIndex = 4;
                    Ui.Get<ComboBox>(f, "CbbZoom").Text = "50";
                    Ui.Click(f, "BtnZoomIn");
                    taRed[1] = RedBox((Bitmap)p.Image);
                    taSize[1] = p.Size;
                    Ui.Click(f, "BtnOK");
                });
                Menu(m, "MenPrint");
            });
            Assert.Equal("No printer available! False Print preview", tlSteps[0]);
            Assert.False(taRed[0].IsEmpty);
            Assert.True(taRed[0].Left < taSize[0].Width / 4 && taRed[0].Top < taSize[0].Height / 4);
            Assert.True(taRed[1].Right > taSize[1].Width * 3 / 4 && taRed[1].Bottom > taSize[1].Height * 3 / 4);
            Assert.True(taSize[1].Height > taSize[0].Height);
            // OK stores location 4 and the typed zoom 50 in the options; BtnZoomIn left the stored
            // print zoom at 50.
            Assert.Equal(4, tOptions.m_iPrintLocation);
            Assert.Equal(50, tOptions.m_iPrintZoom);
        }

        static Rectangle RedBox(Bitmap b)
        {
            // Only strongly red pixels count (R above 200, G and B below 60), so pale or blended
            // pixels are left out; Rectangle.Empty means none were found.
            int iL = int.MaxValue, iT = int.MaxValue, iR = -1, iB = -1;
            for (int y = 0; y < b.Height; y++)
                for (int x = 0; x < b.Width; x++)
                {
                    Color c = b.GetPixel(x, y);
                    if (c.R > 200 && c.G < 60 && c.B < 60) { iL = Math.Min(iL, x); iT = Math.Min(iT, y); iR = Math.Max(iR, x); iB = Math.Max(iB, y); }
                }
            // The + 1 makes the box include its last column and row, e.g. red in columns 3 to 5
            // gives a width of 3.
            return iR < 0 ? Rectangle.Empty : Rectangle.FromLTRB(iL, iT, iR + 1, iB + 1);
        }

        [Fact]
        public void ToolsStartCapturerAndHideWhatIsMissing()
        {
            string sHome = NewDir() + "/", sOut = sHome + "capturer.txt";
            // Capturer.exe is an executable script and Scanner.exe an empty file; no other tool
            // program exists in the folder.
            Script(sHome + "Capturer.exe", sOut);
            File.WriteAllText(sHome + "Scanner.exe", "");
            var tlSteps = new List<string>();
            Ui.Run(() =>
            {
                FrmPicViewer m = NewMain();
                Options(m).m_sHomeBase = sHome;
                // ApplyToolOptions runs again after the home folder changes, so item visibility
                // follows the new folder; only the capturer item is available, even though
                // Scanner.exe exists.
                Ui.Call(m, "ApplyToolOptions");
                foreach (string s in new[] { "MenToolCapturer", "MenToolIconExtractor", "MenToolImageConverter", "MenToolFontExport", "MenToolScanner", "MenScanImage", "MenToolGIFAnimation", "MenToolTIFMultipage", "PopFolderImageConverter" })
                    tlSteps.Add(s + "=" + Ui.Get<ToolStripItem>(m, s).Available);
                Menu(m, "MenToolCapturer");
                // The capturer runs in the home folder without arguments, so its output is the
                // folder without its trailing slash, followed by "|" alone.
                tlSteps.Add(Wait(sOut));
            });
            Assert.Equal(new[] { "MenToolCapturer=True", "MenToolIconExtractor=False", "MenToolImageConverter=False", "MenToolFontExport=False",
                "MenToolScanner=False", "MenScanImage=False", "MenToolGIFAnimation=False", "MenToolTIFMultipage=False", "PopFolderImageConverter=False",
                sHome.TrimEnd('/') + "|" }, tlSteps);
        }

        [Fact]
        public void ScannedImagesComeFromScannerAquire()
        {
            string sPages = NewDir();
            Png(sPages, "p1.png", 10, 8, Color.Red);
            Png(sPages, "p2.png", 12, 8, Color.Blue);
            // The variable passes a folder of two page pictures to GetScannedImages and is cleared
            // right after the call, so later tests do not see it.
            Environment.SetEnvironmentVariable("TWAIN_STUB_FOLDER", sPages);
            ClassOptions tOptions = new ClassOptions();
            tOptions.m_sHomeBase = Path.GetDirectoryName(typeof(FrmPicViewer).Assembly.Location) + "/";
            List<string> slFiles = tOptions.GetScannedImages();
            Environment.SetEnvironmentVariable("TWAIN_STUB_FOLDER", null);
            Assert.Equal(2, slFiles.Count);
            // Widths 10 and 12 show one file per page, in the order p1, p2.
            Assert.Equal(new[] { 10, 12 }, slFiles.Select(f => { using (Image i = Image.FromFile(f)) return i.Width; }).ToArray());
            foreach (string f in slFiles) File.Delete(f);
        }

        [Fact]
        public void EditExternalLicenceAndChangesOpenTheirFiles()
        {
            string sDir = NewDir(), sBin = Ui.NewDir(sDir, "bin"), sOut = Path.Combine(sDir, "opened.txt");
            string sPic = Png(sDir, "a.png", 4, 4, Color.Red), sLicence = Path.Combine(sDir, "licence.txt");
            File.WriteAllText(sLicence, "x");
            // The script is named xdg-open and its folder is put first in PATH below, so programs
            // started through xdg-open write what they were given into opened.txt.
            Script(Path.Combine(sBin, "xdg-open"), sOut);
            string sPath = Environment.GetEnvironmentVariable("PATH");
            var tlSteps = new List<string>();
            Ui.Run(() =>
            {
                FrmPicViewer m = NewMain();
                // Both items are hidden on a fresh window.
                tlSteps.Add(Ui.Get<ToolStripItem>(m, "MenLicense").Available + " " + Ui.Get<ToolStripItem>(m, "MenReadMe").Available);
                // PATH is restored in finally even if a step throws, so later tests see the usual
                // search path.
                Environment.SetEnvironmentVariable("PATH", sBin + ":" + sPath);
                try
                {
                    ListView l = OpenFolder(m, sDir);
                    Select(l, "a.png");
                    Menu(m, "PopFolderOpen");
                    // With the window's default options, Edit external reaches xdg-open with the
                    // picture's path.
                    Menu(m, "MenEditExternal");
                    tlSteps.Add(Wait(sOut));
                    // Deleting the output between steps makes Wait see only the next program's
                    // output.
                    File.Delete(sOut);
                    // Once a licence file is set, the licence item opens it through xdg-open.
                    Options(m).m_sLicenseFile = sLicence;
                    Menu(m, "MenLicense");
                    tlSteps.Add(Wait(sOut));
                    File.Delete(sOut);
                    // Once an editor is set, Edit external starts that editor instead, with the
                    // same picture path.
                    Options(m).m_sExternalEditor = Script(Path.Combine(sBin, "editor"), sOut);
                    Menu(m, "MenEditExternal");
                    tlSteps.Add(Wait(sOut));
                }
                finally { Environment.SetEnvironmentVariable("PATH", sPath); }
            });
            Assert.Equal("False False", tlSteps[0]);
            Assert.EndsWith("|" + sPic, tlSteps[1]);
            Assert.EndsWith("|" + sLicence, tlSteps[2]);
            Assert.EndsWith("|" + sPic, tlSteps[3]);
        }

        [Fact]
        public void RenameDeleteAndShredRulesOnFiles()
        {
            string sDir = NewDir();
            string sA = Png(sDir, "a.png", 4, 4, Color.Red), sB = Png(sDir, "b.png", 4, 4, Color.Blue);
            string sSub = Ui.NewDir(sDir, "sub");
            File.WriteAllText(Path.Combine(sSub, "x.txt"), "x");
            byte[] baA = File.ReadAllBytes(sA);
            var tlSteps = new List<string>();
            Ui.Run(() =>
            {
                FrmPicViewer m = NewMain();
                ListView l = OpenFolder(m, sDir);
                // renaming onto an existing name is refused and changes nothing
                Select(l, "a.png");
                OnModal<FrmInput>(f => { Ui.Get<TextBox>(f, "EdtInput").Text = "b.png"; Ui.Click(f, "BtnOK"); });
                Menu(m, "PopFolderRename");
                tlSteps.Add(string.Join(",", Names(l)));
                // a folder entry is deleted with its content
                Select(l, "sub");
                OnModal<MsgBox>(f => Ui.Click(f, "BtnYes"));
                Menu(m, "PopFolderDelete");
                tlSteps.Add(string.Join(",", Names(l)));
                // without confirmation shown for each: Yes to all shreds both
                Select(l, "a.png", "b.png");
                OnModal<MsgBox>(f => Ui.Click(f, "BtnYesToAll"));
                Menu(m, "PopFolderShred");
                tlSteps.Add(string.Join(",", Names(l)));
            });
            Assert.Equal("sub,a.png,b.png", tlSteps[0]);
            Assert.Equal("a.png,b.png", tlSteps[1]);
            Assert.Equal("", tlSteps[2]);
            Assert.False(Directory.Exists(sSub));
            Assert.Empty(Directory.GetFileSystemEntries(sDir));
        }

        [Fact]
        public void ShredOverwritesBeforeDeleting()
        {
            string sFile = Path.Combine(NewDir(), "s.bin");
            // 70000 bytes all equal to 7, so bytes left over from the old content can be counted
            // after shredding.
            File.WriteAllBytes(sFile, Enumerable.Repeat((byte)7, 70000).ToArray());
            ClassDirectory d = new ClassDirectory("utf-8");
            // With both flags false the file is overwritten in place and kept at its length, and
            // fewer than 1000 of its bytes are still 7.
            Assert.True(d.ShredFile(sFile, 4096, 2, false, false));
            byte[] ba = File.ReadAllBytes(sFile);
            Assert.Equal(70000, ba.Length);
            Assert.True(ba.Count(b => b == 7) < 1000);
            // With both flags true the file is removed, leaving its folder empty; a second call on
            // the missing file returns false.
            Assert.True(d.ShredFile(sFile, 4096, 1, true, true));
            Assert.Empty(Directory.GetFileSystemEntries(Path.GetDirectoryName(sFile)));
            Assert.False(d.ShredFile(sFile, 4096, 1, true, true));
        }
    }
}
