using System;
using System.Windows.Forms;

namespace RalvoVik
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. There is no licence system here: the
        /// program starts as the unlicensed trial, so the demo limits stay in force.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm objMainForm = new MainForm("DEMO", "100");
            if (!objMainForm.IsDisposed)
            {
                Application.Run(objMainForm);
            }
        }
    }
}
