using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace RalvoVik.Tests
{
    /// <summary>
    /// Runs the program's forms on their own UI thread, as the program does, and answers the
    /// modal message boxes they open, keeping each box's text.
    /// </summary>
    static class Ui
    {
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> s_queue = new System.Collections.Concurrent.BlockingCollection<Action>();
        private static Thread s_thread;

        /// <summary>
        /// Runs p_action on the one UI thread of the tests (Mono's Windows Forms keeps per-thread
        /// state, so every form lives on the same thread, as in the program).
        /// </summary>
        public static void Run(Action p_action)
        {
            lock (s_queue)
            {
                if (s_thread == null)
                {
                    s_thread = new Thread(() => { foreach (Action action in s_queue.GetConsumingEnumerable()) action(); });
                    s_thread.IsBackground = true;
                    s_thread.SetApartmentState(ApartmentState.STA);
                    s_thread.Start();
                }
            }
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            s_queue.Add(() =>
            {
                try { p_action(); }
                catch (Exception ex) { error = ex; }
                finally { done.Set(); }
            });
            if (!done.Wait(TimeSpan.FromMinutes(1)))
                throw new TimeoutException("UI thread did not finish");
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Runs p_action on a shown MainForm (the trial, as Main creates it, unless p_strLicType says otherwise) on its own UI thread.</summary>
        public static void WithMainForm(Action<MainForm> p_action, string p_strLicType = "DEMO")
        {
            Run(() =>
            {
                using (MainForm form = new MainForm(p_strLicType, "100"))
                {
                    form.Show();
                    Application.DoEvents();
                    p_action(form);
                }
                // Lets Mono's X11 driver finish with the destroyed windows before the next form.
                WaitFor(() => false, 1);
            });
        }

        /// <summary>Runs p_action on the UI thread; every message box it opens is answered with p_answer.</summary>
        public static List<string> Answering(DialogResult p_answer, Action p_action)
        {
            return Answering(p_answer, texts => p_action());
        }

        /// <summary>As Answering, handing p_action the list of box texts as it grows.</summary>
        public static List<string> Answering(DialogResult p_answer, Action<List<string>> p_action)
        {
            List<string> texts = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name != "MessageBoxForm")
                        continue;
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    texts.Add(text == null ? form.Text : (string)text.GetValue(form));
                    form.DialogResult = p_answer;
                }
            };
            timer.Start();
            try { p_action(texts); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        /// <summary>Runs p_action on the UI thread; the first form of type T it opens is handed to p_onOpen.</summary>
        public static void WhenOpen<T>(Action<T> p_onOpen, Action p_action) where T : Form
        {
            bool done = false;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null || done)
                    return;
                done = true;
                timer.Stop();
                p_onOpen(form);
            };
            timer.Start();
            try { p_action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>The control of that name inside p_form.</summary>
        public static T Find<T>(Control p_form, string p_strName) where T : Control
        {
            return (T)p_form.Controls.Find(p_strName, true).Single();
        }

        /// <summary>Clicks the named button of p_form.</summary>
        public static void Click(Control p_form, string p_strButton)
        {
            Find<Button>(p_form, p_strButton).PerformClick();
        }

        /// <summary>Pumps messages until p_done holds or the time runs out.</summary>
        public static bool WaitFor(Func<bool> p_done, int p_seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(p_seconds);
            while (!p_done())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }
    }
}
