/*
 * Runs the wizard merge on generated OST files and checks the merged PST, the report grid, the
 * per-file export reports and the demo item limit. It also covers merging into an existing PST and
 * the wizard's input checks. The tests read the PST back through Store.Items, keyed by folder
 * path, with entries like mail:Subject in write order. Same-name folders from different files
 * become one folder, holding the first file's items before the second's.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace RalvoVik.Tests
{
    public class MergeTests
    {
        [Fact]
        public void WizardMergeWritesOnePstWithSameNameFoldersMergedAndReports()
        {
            string strDir = Data.NewFolder();
            string a = Data.File(strDir, "a.ost", Data.StoreA);
            string b = Data.File(strDir, "b.ost", Data.StoreB);
            string strDest = Data.NewFolder();
            List<string> texts = null;
            Ui.WithMainForm(form =>
            {
                Wizard.Scan(form, a, b);
                Wizard.NewPstIn(form, strDest);
                texts = Wizard.Start(form);
                // Column 3 of the report grid holds each file's status, and both files must read
                // Completed.
                Assert.Equal(new[] { "Completed", "Completed" }, form.dataGridView_ExportDisplayReport.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Select(r => r.Cells[3].Value));
            });
            Assert.Equal("The OST files have been merged successfully.", texts.Last());
            Dictionary<string, List<string>> items = Store.Items(Path.Combine(strDest, "MergedPSTFile.pst"));
            // Lunch appears twice, once from each file, because no duplicate removal is set.
            Assert.Equal(new[] { "mail:Report", "mail:Lunch", "mail:Lunch", "mail:Invoice" }, items["Inbox"]);
            Assert.Equal(new[] { "mail:Kickoff" }, items["Inbox\\Projects"]);
            Assert.Equal(new[] { "contact:Bob Ray", "distList:Team", "contact:Bob Ray", "contact:Eve Moss" }, items["Contacts"]);
            Assert.Equal(new[] { "task:Taxes" }, items["Tasks"]);
            Assert.Equal(new[] { "note:Milk" }, items["Notes"]);
            string[] report = File.ReadAllLines(Path.Combine(strDest, "Report", "Export Report", "a.ost.csv"));
            // The report may begin with a UTF-8 byte order mark, which is trimmed before the
            // header check.
            Assert.StartsWith("Folder Path,Total Item Count,Mails,Calendar,Contacts,Distribution List,Journals,Task,Notes,Failed Count,Duplicate Count", report[0].TrimStart('\uFEFF'));
            // Row for the Contacts folder: 2 items in total, 1 contact and 1 distribution list,
            // with no failures and no duplicates.
            Assert.Contains("a.ost\\Top of Outlook data file\\Contacts,2,0,0,1,1,0,0,0,0,0", report);
            Assert.True(File.Exists(Path.Combine(strDest, "Report", "Export Report", "b.ost.csv")));
        }

        /// <summary>
        /// Builds a store whose one Inbox holds p_iCount mails with subjects p_strPrefix1 through
        /// p_strPrefixN, all sharing one sent date.
        /// </summary>
        private static string Mails(int p_iCount, string p_strPrefix)
        {
            StringBuilder text = new StringBuilder("<store><folder name=\"Inbox\">");
            for (int i = 1; i <= p_iCount; i++)
                text.Append("<mail subject=\"" + p_strPrefix + i + "\" sentOn=\"2024-01-05T10:00:00\"/>");
            return text.Append("</folder></store>").ToString();
        }

        /// <summary>
        /// DEMO keeps the first 15 items of each folder of each file, so 15 from a.ost plus 2 from
        /// b.ost gives 17. FULL keeps all of them, 17 + 2 = 19.
        /// </summary>
        [Theory]
        [InlineData("DEMO", 17)]
        [InlineData("FULL", 19)]
        public void DemoTakesFirst15ItemsOfEachFolderOfEachFile(string p_strLicType, int p_iInboxItems)
        {
            string strDir = Data.NewFolder();
            string a = Data.File(strDir, "a.ost", Mails(17, "a"));
            string b = Data.File(strDir, "b.ost", Mails(2, "b"));
            string strDest = Data.NewFolder();
            Ui.WithMainForm(form =>
            {
                Wizard.Scan(form, a, b);
                Wizard.NewPstIn(form, strDest);
                Wizard.Start(form);
            }, p_strLicType);
            List<string> inbox = Store.Items(Path.Combine(strDest, "MergedPSTFile.pst"))["Inbox"];
            Assert.Equal(p_iInboxItems, inbox.Count);
            // b.ost's two mails are kept in both cases, because the limit applies to each file
            // separately.
            Assert.Equal(2, inbox.Count(s => s.StartsWith("mail:b")));
        }

        [Fact]
        public void MergeIntoExistingPstAppendsToItsFolders()
        {
            string strDir = Data.NewFolder();
            string a = Data.File(strDir, "a.ost", Data.StoreA);
            string b = Data.File(strDir, "b.ost", Data.StoreB);
            string strPstDir = Data.NewFolder();
            // The existing PST already has an Inbox and an Archive folder.
            string strPst = Data.File(strPstDir, "old.pst", "<store><folder name=\"Inbox\"><mail subject=\"Kept\"/></folder><folder name=\"Archive\"><mail subject=\"Older\"/></folder></store>");
            Ui.WithMainForm(form =>
            {
                Wizard.Scan(form, a, b);
                Ui.Find<System.Windows.Forms.RadioButton>(form, "rdobtnMergeExistingPst").Checked = true;
                Ui.Find<System.Windows.Forms.TextBox>(form, "txbDestExistingpst").Text = strPst;
                // The destination file and its folder are set on the form's fields as well as in
                // the text box.
                form.m_DestinationPath = strPst;
                form.m_destinationDirPath = strPstDir;
                Wizard.Start(form);
            });
            Dictionary<string, List<string>> items = Store.Items(strPst);
            // New items are appended after the existing Kept mail; Archive is absent from the
            // sources and stays as it was.
            Assert.Equal(new[] { "mail:Kept", "mail:Report", "mail:Lunch", "mail:Lunch", "mail:Invoice" }, items["Inbox"]);
            Assert.Equal(new[] { "mail:Older" }, items["Archive"]);
            // Reports are written beside the existing PST, in its folder.
            Assert.True(File.Exists(Path.Combine(strPstDir, "Report", "Export Report", "a.ost.csv")));
        }

        [Fact]
        public void WizardChecksFilesFoldersAndDestination()
        {
            string strDir = Data.NewFolder();
            string a = Data.File(strDir, "a.ost", Data.StoreA);
            string b = Data.File(strDir, "b.ost", Data.StoreB);
            Ui.WithMainForm(form =>
            {
                form.m_objMainFormPresenter.AddFile(a);
                // One file is not enough and Next shows an error box; adding files and folders
                // stays possible afterwards.
                Assert.Equal(new[] { "Please select more than 1 OST file to proceed." }, Ui.Answering(System.Windows.Forms.DialogResult.OK, () => form.btnNext.PerformClick()));
                Assert.True(form.ToolStripMenuItem_AddFile.Enabled && ((System.Windows.Forms.ToolStripMenuItem)typeof(MainForm).GetField("ToolStripMenuItem_AddFolder", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form)).Enabled);
                Wizard.Scan(form, b);
                Ui.Find<System.Windows.Forms.RadioButton>(form, "rdoMergeSelectedFolders").Checked = true;
                // In selected-folders mode with the root unticked, no folder is chosen, and Start
                // reports that.
                form.tveFolderList.Nodes[0].Checked = false;
                Assert.Equal(new[] { "There is no Folder(s) selected. Please select Folder(s) for Merge." }, Wizard.Start(form));
                form.tveFolderList.Nodes[0].Checked = true;
                // Once the folders are ticked again, an empty destination is the next check to
                // fail.
                Wizard.NewPstIn(form, "");
                Assert.Equal(new[] { "Destination path should not be empty." }, Wizard.Start(form));
            });
        }
    }
}
