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
                    try { a(); } catch (Exception ex) { tError = ex; }
                    tTimer.Dispose();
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

        static void AnswerDialogs()
        {
            if (s_tDialogs.Count == 0) return;
            foreach (Form f in new List<Form>(EnumerateForms()))
            {
                if (!s_tSeen.Contains(f) && s_tDialogs.Peek()(f)) { s_tSeen.Add(f); s_tDialogs.Dequeue(); return; }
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
