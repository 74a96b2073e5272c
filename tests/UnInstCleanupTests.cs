/*
 * Exercises the uninstall cleanup dialog against real folders under the test run's HOME. Each test
 * makes uniquely named folders, builds FrmMain through NewMain in the state the program would give
 * it after reading the command line, and queues answers for the dialogs it expects. It then runs
 * the form on the shared UI thread from Ui and checks which folders still exist. Answers are taken
 * in queue order, so OnDialog calls must be made before RunForm and in the order the dialogs
 * appear. The two switch tests instead start the built exe under mono, so the real command-line
 * parsing runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using UnInstCleanup;
using Xunit;

namespace Tests
{
    public class UnInstCleanupTests
    {
        /// <summary>
        /// The no-argument test expects this as the user data path, and Local below as the local
        /// data path, each followed by a slash.
        /// </summary>
        static string Roaming { get { return Path.Combine(Ui.Home, ".config", "Alternate"); } }
        static string Local { get { return Path.Combine(Ui.Home, ".local", "share", "Alternate"); } }
        // Under the run's HOME (<base>/<user>/home) another profile is <base>/<other>/home.
        static string OtherRoaming { get { return Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Ui.Home)), "other", "home", ".config", "Alternate"); } }

        /// <summary>FrmMain as Program starts it, with the names the command line would give.</summary>
        static FrmMain NewMain(params string[] saNames)
        {
            FrmMain frmMain = new FrmMain();
            // The option list is replaced, not appended to, so any names FrmMain took from the
            // test runner's own command line are dropped.
            ClassOptions tOptions = frmMain.m_tOptions;
            tOptions.m_slAppNames.Clear();
            tOptions.m_slAppNames.AddRange(saNames);
            // Set through reflection because the fields are private. With no names, m_bAppFound is
            // false, and the no-argument test then expects the info window.
            Ui.Set(frmMain, "m_bAppFound", saNames.Length > 0);
            // Joined with '|'; the OK test expects LblParams to show this as "[ A|B ]".
            Ui.Set(frmMain, "m_sParams", string.Join("|", saNames));
            return frmMain;
        }

        /// <summary>
        /// Adds the first 8 hex digits of a GUID, e.g. "A" becomes "A3f9c0a1b", so folders from
        /// other tests or earlier runs never match.
        /// </summary>
        static string Unique(string s) { return s + Guid.NewGuid().ToString("N").Substring(0, 8); }

        [Fact]
        public void NoArgumentShowsDetectedPathsAndEnds()
        {
            string sText = null;
            Ui.Run(() =>
            {
                FrmMain frmMain = NewMain();
                // The answer runs on a timer tick while RunForm is still looping, so the text is
                // captured before the form is disposed at the end of Ui.Run.
                Ui.OnDialog<FrmInfo>(f => { sText = Ui.Get<TextBox>(f, "EdtInformation").Text; f.Close(); });
                Ui.RunForm(frmMain);
                Assert.True(frmMain.IsDisposed || !frmMain.Visible);
                ClassOptions o = frmMain.m_tOptions;
                Assert.Contains("m_sCommonPath = " + o.m_sCommonPath, sText);
                Assert.Contains("m_sUserDataPath = " + Roaming + "/", sText);
                Assert.Contains("m_sLocalDataPath = " + Local + "/", sText);
                Assert.Contains("m_sUsersPath = " + o.m_sUsersPath, sText);
                Assert.Contains("m_slUserPaths = " + string.Join(" ", o.m_slUserPaths), sText);
                // These suffixes begin at the home folder, the same <base>/<user>/home layout that
                // OtherRoaming relies on.
                Assert.Contains("m_slUserDataPathAdd = /home/.config/Alternate/", sText);
                Assert.Contains("m_sLocalDataPathAdd = /home/.local/share/Alternate/", sText);
            });
        }

        [Fact]
        public void OkDeletesListedFoldersOfEveryProfileAndEmptyBase()
        {
            string sA = Unique("A"), sB = Unique("B");
            // sA exists in two profiles. sB gets a subfolder holding a file, so its removal must
            // include contents.
            string sA1 = Ui.NewDir(Roaming, sA), sA2 = Ui.NewDir(OtherRoaming, sA), sB1 = Ui.NewDir(Local, sB, "sub");
            File.WriteAllText(Path.Combine(sB1, "x.ini"), "x");
            string sFolders = null, sParams = null;
            Ui.Run(() =>
            {
                FrmMain frmMain = NewMain(sA, sB);
                // Reads the texts in Shown. The click from ClickWhenShown is posted with
                // BeginInvoke, so it runs after this handler.
                frmMain.Shown += (s, e) =>
                {
                    sFolders = Ui.Get<TextBox>(frmMain, "EdtFolders").Text;
                    sParams = Ui.Get<Label>(frmMain, "LblParams").Text;
                };
                Ui.ClickWhenShown(frmMain, "BtnOK");
                Ui.RunForm(frmMain);
            });
            Assert.Equal("[ " + sA + "|" + sB + " ]", sParams);
            // Lines are split on CRLF. Expected order: current profile roaming, other profile
            // roaming, then local.
            Assert.Equal(new[] { sA1, sA2, Path.Combine(Local, sB) }, sFolders.Split(new[] { "\r\n" }, StringSplitOptions.None));
            Assert.False(Directory.Exists(sA1));
            Assert.False(Directory.Exists(sA2));
            Assert.False(Directory.Exists(Path.Combine(Local, sB)));
            // The other profile's Alternate folder held only sA, so it goes too.
            Assert.False(Directory.Exists(OtherRoaming));
        }

        [Fact]
        public void ConfirmEachFolderAsksAndCancelStops()
        {
            string sA = Unique("A"), sB = Unique("B"), sC = Unique("C");
            string sA1 = Ui.NewDir(Roaming, sA), sB1 = Ui.NewDir(Roaming, sB), sC1 = Ui.NewDir(Roaming, sC);
            var laAsked = new List<string>();
            Ui.Run(() =>
            {
                FrmMain frmMain = NewMain(sA, sB, sC);
                // With confirmation on, each folder prompts. The three queued answers are Yes, No,
                // Cancel in that order.
                Ui.Get<CheckBox>(frmMain, "ChkConfirmation").Checked = true;
                Ui.OnDialog<FrmMessageBox>(f => { laAsked.Add(Ui.Get<Label>(f, "LblMessage").Text); Ui.Click(f, "BtnYes"); });
                Ui.OnDialog<FrmMessageBox>(f => { laAsked.Add(Ui.Get<Label>(f, "LblMessage").Text); Ui.Click(f, "BtnNo"); });
                Ui.OnDialog<FrmMessageBox>(f => { laAsked.Add(Ui.Get<Label>(f, "LblMessage").Text); Ui.Click(f, "BtnCancel"); });
                Ui.ClickWhenShown(frmMain, "BtnOK");
                Ui.RunForm(frmMain);
            });
            // The current user's profile path names the kept folder B again; Cancel there ends the run.
            Assert.Equal(new[] { "Sure to delete folder '" + sA1 + "'?", "Sure to delete folder '" + sB1 + "'?", "Sure to delete folder '" + sB1 + "'?" }, laAsked);
            Assert.False(Directory.Exists(sA1));
            Assert.True(Directory.Exists(sB1));
            // C survives because the Cancel answer ended the run before C was reached.
            Assert.True(Directory.Exists(sC1));
        }

        [Fact]
        public void YesToAllDeletesTheRestWithoutAsking()
        {
            string sA = Unique("A"), sB = Unique("B");
            string sA1 = Ui.NewDir(Roaming, sA), sB1 = Ui.NewDir(Roaming, sB);
            int iAsked = 0;
            Ui.Run(() =>
            {
                FrmMain frmMain = NewMain(sA, sB);
                Ui.Get<CheckBox>(frmMain, "ChkConfirmation").Checked = true;
                Ui.OnDialog<FrmMessageBox>(f => { iAsked++; Ui.Click(f, "BtnYesToAll"); });
                // A guard answer. If a second box appeared, iAsked would reach 2 and the test
                // would fail.
                Ui.OnDialog<FrmMessageBox>(f => { iAsked++; Ui.Click(f, "BtnCancel"); });
                Ui.ClickWhenShown(frmMain, "BtnOK");
                Ui.RunForm(frmMain);
            });
            Assert.Equal(1, iAsked);
            Assert.False(Directory.Exists(sA1));
            Assert.False(Directory.Exists(sB1));
        }

        [Fact]
        public void CancelClosesWithoutDeleting()
        {
            string sA = Unique("A");
            string sA1 = Ui.NewDir(Roaming, sA);
            Ui.Run(() =>
            {
                FrmMain frmMain = NewMain(sA);
                Ui.ClickWhenShown(frmMain, "BtnCancel");
                Ui.RunForm(frmMain);
            });
            Assert.True(Directory.Exists(sA1));
        }

        static Process Start(params string[] saArgs)
        {
            // The exe is expected next to the test assembly. Arguments are joined with spaces,
            // unquoted; Unique names contain none.
            string sExe = Path.Combine(Path.GetDirectoryName(typeof(FrmMain).Assembly.Location), "UnInstCleanup.exe");
            var tInfo = new ProcessStartInfo("mono", "\"" + sExe + "\" " + string.Join(" ", saArgs)) { UseShellExecute = false };
            return Process.Start(tInfo);
        }

        [Fact]
        public void SilentSwitchAfterNamesDeletesWithoutPromptAndStopsParsing()
        {
            string sA = Unique("A"), sB = Unique("B");
            string sA1 = Ui.NewDir(Roaming, sA), sB1 = Ui.NewDir(Roaming, sB);
            // The switch sits between the names: A before it is deleted, B after it is expected to
            // remain.
            using (Process p = Start(sA, ClassOptions.UNINSTCLEANUP_SILENT, sB))
            {
                // Returns false if the process is still running after 30 seconds, which means a
                // prompt appeared.
                Assert.True(p.WaitForExit(30000));
            }
            Assert.False(Directory.Exists(sA1));
            Assert.True(Directory.Exists(sB1));
        }

        [Fact]
        public void SilentSwitchFirstRecordsNoApplication()
        {
            string sA = Unique("A");
            string sA1 = Ui.NewDir(Roaming, sA);
            using (Process p = Start(ClassOptions.UNINSTCLEANUP_SILENT, sA))
            {
                // Without an application the info window waits for the user.
                Assert.False(p.WaitForExit(4000));
                // Kill ensures the waiting window does not outlive the test.
                p.Kill();
            }
            Assert.True(Directory.Exists(sA1));
        }

        [Fact]
        public void MessageBoxClosedWithoutButtonIsCancel()
        {
            Ui.Run(() =>
            {
                var tOptions = new ClassOptions();
                // Built directly, outside FrmMain. DoMessageBox shows it modally inside Ui.Run,
                // where the queued answer closes it from a timer tick.
                var frmBox = new FrmMessageBox(SystemFonts.IconTitleFont, new ClassInit(false, "utf-8"), tOptions, null);
                Ui.OnDialog<FrmMessageBox>(f => f.Close());
                Assert.Equal(FrmMessageBox.MessageBoxResult.MBR_CANCEL, frmBox.DoMessageBox("Question", FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_NO));
            });
        }
    }
}
