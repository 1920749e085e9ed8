using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RalvoVik.Tests
{
    /// <summary>
    /// Walks the wizard of MainForm as a user does: files, Next (scan), destination, Next, filters, Start.
    /// </summary>
    static class Wizard
    {
        public static bool Scanning(MainForm p_form)
        {
            return (bool)typeof(MainForm).GetField("m_folderprocess", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p_form);
        }

        /// <summary>Adds the files and scans them into the folder tree (Next on the Add tab).</summary>
        public static void Scan(MainForm p_form, params string[] p_files)
        {
            foreach (string strFile in p_files)
                p_form.m_objMainFormPresenter.AddFile(strFile);
            p_form.btnNext.PerformClick();
            Assert.True(Ui.WaitFor(() => !Scanning(p_form) && p_form.tveFolderList.Nodes.Count > 0));
        }

        /// <summary>The destination folder, as its Browse button sets it.</summary>
        public static void NewPstIn(MainForm p_form, string p_strFolder)
        {
            Ui.Find<RadioButton>(p_form, "rdobtnMergePst").Checked = true;
            Ui.Find<TextBox>(p_form, "txtdestMergeNew").Text = p_strFolder;
            p_form.m_DestinationPath = p_strFolder;
        }

        /// <summary>Next to the filters (Merge/Join tab), answering its boxes with OK.</summary>
        public static List<string> ToFilters(MainForm p_form)
        {
            return Ui.Answering(DialogResult.OK, () => p_form.btnselectNext.PerformClick());
        }

        /// <summary>Next to the filters unless there already, then Start; answers every box with OK and returns their texts once the run ends.</summary>
        public static List<string> Start(MainForm p_form)
        {
            return Ui.Answering(DialogResult.OK, texts =>
            {
                TabControl tabs = Ui.Find<TabControl>(p_form, "tabMergeOST");
                if (tabs.SelectedTab.Name != "tbFilter")
                    p_form.btnselectNext.PerformClick();
                if (tabs.SelectedTab.Name != "tbFilter")
                    return;
                Ui.Click(p_form, "btnNextafterFilter");
                if (tabs.SelectedTab.Name == "tbMergeJoin")
                    Assert.True(Ui.WaitFor(() => texts.Exists(t => t.EndsWith("successfully.")), 120));
            });
        }
    }
}
