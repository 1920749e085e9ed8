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
        public static void Run(Action p_action)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { p_action(); }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(4)))
                throw new TimeoutException("UI thread did not finish");
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Runs p_action on a shown trial MainForm, created as Main creates it, on its own UI thread.</summary>
        public static void WithMainForm(Action<MainForm> p_action)
        {
            Run(() =>
            {
                using (MainForm form = new MainForm("DEMO", "100"))
                {
                    form.Show();
                    Application.DoEvents();
                    p_action(form);
                }
            });
        }

        /// <summary>Runs p_action on the UI thread; every message box it opens is answered with p_answer.</summary>
        public static List<string> Answering(DialogResult p_answer, Action p_action)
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
            try { p_action(); }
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

        /// <summary>Clicks the named button of p_form.</summary>
        public static void Click(Control p_form, string p_strButton)
        {
            ((Button)p_form.Controls.Find(p_strButton, true).Single()).PerformClick();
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
