// Test helper: runs Windows Forms code on one UI thread, answers modal dialogs and reaches
// the private members that the forms keep.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace Tests
{
    static class Ui
    {
        static readonly BlockingCollection<Action> s_tQueue = new BlockingCollection<Action>();
        static readonly Queue<Func<Form, bool>> s_tDialogs = new Queue<Func<Form, bool>>();
        // Forms already answered or left from earlier tests: a closed modal form stays around.
        static readonly HashSet<Form> s_tSeen = new HashSet<Form>();
        static bool s_bStuck;
        // A modal form that no answer takes is closed after a while and fails the test instead of holding it.
        static readonly Dictionary<Form, DateTime> s_tUnanswered = new Dictionary<Form, DateTime>();
        static Exception s_tDialogError;

        static Ui()
        {
            Thread tThread = new Thread(() => { foreach (Action a in s_tQueue.GetConsumingEnumerable()) a(); });
            tThread.IsBackground = true;
            tThread.SetApartmentState(ApartmentState.STA);
            tThread.Start();
        }

        /// <summary>Runs the action on the UI thread and rethrows what it throws.</summary>
        public static void Run(Action a)
        {
            // A UI thread that hangs takes every later UI test with it: those fail at once.
            if (s_bStuck) throw new TimeoutException("UI thread is still held by an earlier test");
            Exception tError = null;
            using (ManualResetEventSlim tDone = new ManualResetEventSlim())
            {
                s_tQueue.Add(() =>
                {
                    s_tSeen.UnionWith(EnumerateForms());
                    Timer tTimer = new Timer { Interval = 100 };
                    tTimer.Tick += (s, e) => AnswerDialogs();
                    tTimer.Start();
                    s_tDialogError = null;
                    try { a(); } catch (Exception ex) { tError = ex; }
                    tTimer.Dispose();
                    tError = tError ?? s_tDialogError;
                    foreach (Form f in new List<Form>(EnumerateForms())) f.Dispose();
                    s_tDialogs.Clear();
                    tDone.Set();
                });
                if (!tDone.Wait(60000)) { s_bStuck = true; throw new TimeoutException("UI action did not end"); }
            }
            if (tError != null) throw new TargetInvocationException(tError);
        }

        /// <summary>Queues an answer for the next visible form of type T that is not the main one.</summary>
        public static void OnDialog<T>(Action<T> tAnswer) where T : Form
        {
            s_tDialogs.Enqueue(f => { if (!(f is T) || !f.Visible || !f.Modal) return false; tAnswer((T)f); return true; });
        }

        /// <summary>Types the name into the next file dialog (Mono's own form) and presses Open or Save. Mono makes
        /// thumbnails of the folder's pictures in a thread that locks against closing the dialog while it waits for
        /// the UI thread: it is stopped first, and the dialog is answered on a later tick once that thread let go.</summary>
        public static void OnFileDialog(string sFile)
        {
            DateTime tAnswerAt = DateTime.MaxValue;
            s_tDialogs.Enqueue(f =>
            {
                if (f.GetType().Name != "DialogForm" || !f.Visible || !f.Modal) return false;
                FileDialog d = Get<CommonDialog>(f, "owner") as FileDialog;
                if (d == null) return false;
                if (tAnswerAt == DateTime.MaxValue)
                {
                    object tThumbnails = Get<object>(Get<object>(d, "mwfFileView"), "thumbCreator");
                    if (tThumbnails != null) Set(tThumbnails, "stopped", true);
                    tAnswerAt = DateTime.Now.AddMilliseconds(300);
                }
                if (DateTime.Now < tAnswerAt) return false;
                Get<ComboBox>(d, "fileNameComboBox").Text = sFile;
                Get<Button>(d, "openSaveButton").PerformClick();
                return true;
            });
        }

        static void AnswerDialogs()
        {
            foreach (Form f in new List<Form>(EnumerateForms()))
            {
                if (s_tSeen.Contains(f)) continue;
                try
                {
                    if (s_tDialogs.Count > 0 && s_tDialogs.Peek()(f)) { Answered(f); s_tDialogs.Dequeue(); return; }
                }
                catch (Exception ex) { Fail(f, ex); return; }
                if (!f.Visible || !f.Modal) continue;
                if (!s_tUnanswered.ContainsKey(f)) s_tUnanswered[f] = DateTime.Now;
                else if (DateTime.Now - s_tUnanswered[f] > TimeSpan.FromSeconds(15))
                    Fail(f, new TimeoutException("No answer for " + f.GetType().Name + " \"" + f.Text + "\": " + string.Join(" | ", Texts(f))));
            }
        }

        /// <summary>A form answered here that hides may be shown again (a file dialog keeps its form) and is answered anew.</summary>
        static void Answered(Form f)
        {
            s_tSeen.Add(f);
            EventHandler tHidden = null;
            tHidden = (s, e) => { if (!f.Visible) { s_tSeen.Remove(f); f.VisibleChanged -= tHidden; } };
            f.VisibleChanged += tHidden;
        }

        static void Fail(Form f, Exception ex)
        {
            s_tDialogError = s_tDialogError ?? ex;
            s_tSeen.Add(f);
            f.DialogResult = DialogResult.Cancel;
            f.Close();
        }

        static IEnumerable<string> Texts(Control c)
        {
            foreach (Control k in c.Controls)
            {
                if (k.Text != "") yield return k.Text;
                foreach (string s in Texts(k)) yield return s;
            }
        }

        static IEnumerable<Form> EnumerateForms() { foreach (Form f in Application.OpenForms) yield return f; }

        /// <summary>Shows the form as the program does and runs its loop until it is closed.</summary>
        public static void RunForm(Form tForm)
        {
            Timer tGuard = new Timer { Interval = 30000 };
            bool bTimedOut = false;
            tGuard.Tick += (s, e) => { bTimedOut = true; tGuard.Stop(); tForm.Close(); };
            tGuard.Start();
            Application.Run(tForm);
            tGuard.Dispose();
            if (bTimedOut) throw new TimeoutException(tForm.GetType().Name + " did not close");
        }

        public static T Get<T>(object o, string sName)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(sName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingMemberException(o.GetType().Name, sName);
        }

        public static void Set(object o, string sName, object tValue)
        {
            o.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, tValue);
        }

        public static object Call(object o, string sName, params object[] taArgs)
        {
            return o.GetType().GetMethod(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, taArgs);
        }

        public static void Click(Form f, string sButton) { Get<Button>(f, sButton).PerformClick(); }

        /// <summary>Clicks the button once the form is up, as a user would after it appears.</summary>
        public static void ClickWhenShown(Form f, string sButton)
        {
            f.Shown += (s, e) => f.BeginInvoke(new Action(() => Click(f, sButton)));
        }

        /// <summary>A new folder under the temporary HOME that the test run uses.</summary>
        public static string NewDir(params string[] saParts)
        {
            string sPath = Path.Combine(saParts);
            Directory.CreateDirectory(sPath);
            return sPath;
        }

        public static string Home { get { return Environment.GetEnvironmentVariable("HOME"); } }
    }
}
