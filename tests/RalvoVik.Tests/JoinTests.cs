/*
 * Drives the main form through join runs and a selected-folder merge of two generated OST files,
 * then reads the written PST back to check which folders and items it holds. Each test builds its
 * files and destination in new folders, does its form work inside the lambda passed to
 * Ui.WithMainForm, and asserts on the PST only after that call returns. In join mode every source
 * keeps its own top folder path, such as a.ost\Top of Outlook data file\Inbox. A plain merge
 * combines same-name folders under keys like Inbox.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RalvoVik.Tests
{
    public class JoinTests
    {
        [Fact]
        public void WizardJoinKeepsEachFileUnderItsOwnTopFolder()
        {
            string strDir = Data.NewFolder();
            string a = Data.File(strDir, "a.ost", Data.StoreA);
            string b = Data.File(strDir, "b.ost", Data.StoreB);
            string strDest = Data.NewFolder();
            List<string> texts = null;
            Ui.WithMainForm(form =>
            {
                // Join is chosen before the scan, so the all-folders option label read next is
                // expected to say Join rather than merge.
                form.radioButtonJoin.Checked = true;
                Wizard.Scan(form, a, b);
                Assert.Equal("Join all folders", Ui.Find<RadioButton>(form, "rdoMergeAllFolders").Text);
                Wizard.NewPstIn(form, strDest);
                texts = Wizard.Start(form);
            });
            Assert.Equal("The OST files have been joined successfully.", texts.Last());
            Dictionary<string, List<string>> items = Store.Items(Path.Combine(strDest, "MergedPSTFile.pst"));
            // Lunch appears under both a.ost and b.ost because joined files keep separate folders
            // and nothing is merged across them.
            Assert.Equal(new[] { "mail:Report", "mail:Lunch" }, items["a.ost\\Top of Outlook data file\\Inbox"]);
            Assert.Equal(new[] { "mail:Kickoff" }, items["a.ost\\Top of Outlook data file\\Inbox\\Projects"]);
            Assert.Equal(new[] { "mail:Lunch", "mail:Invoice" }, items["b.ost\\Top of Outlook data file\\Inbox"]);
            Assert.Equal(new[] { "contact:Bob Ray", "contact:Eve Moss" }, items["b.ost\\Top of Outlook data file\\Contacts"]);
            Assert.Equal(new[] { "task:Taxes" }, items["a.ost\\Top of Outlook data file\\Tasks"]);
            // No plain Inbox key: the join output never uses the merged, unprefixed folder layout.
            Assert.False(items.ContainsKey("Inbox"));
        }

        [Fact]
        public void OnlyTickedFoldersAndTheirSubfoldersAreMerged()
        {
            string strDir = Data.NewFolder();
            string a = Data.File(strDir, "a.ost", Data.StoreA);
            string b = Data.File(strDir, "b.ost", Data.StoreB);
            string strDest = Data.NewFolder();
            Ui.WithMainForm(form =>
            {
                Wizard.Scan(form, a, b);
                Ui.Find<RadioButton>(form, "rdoMergeSelectedFolders").Checked = true;
                // The root is unticked first so that only the two folders ticked below count as
                // chosen.
                form.tveFolderList.Nodes[0].Checked = false;
                Assert.True(form.tveFolderList.Enabled);
                TreeNode[] all = Flatten(form.tveFolderList.Nodes).ToArray();
                all.Single(n => n.FullPath == "Root\\a.ost\\Top of Outlook data file\\Inbox").Checked = true;
                all.Single(n => n.FullPath == "Root\\b.ost\\Top of Outlook data file\\Contacts").Checked = true;
                // Ticking Inbox also ticks its subfolder Projects, which is why Inbox\Projects
                // reaches the output without being ticked here.
                Assert.True(all.Single(n => n.FullPath.EndsWith("Inbox\\Projects")).Checked);
                Wizard.NewPstIn(form, strDest);
                Wizard.Start(form);
            });
            Dictionary<string, List<string>> items = Store.Items(Path.Combine(strDest, "MergedPSTFile.pst"));
            // The radio for join was never set, so this is a merge and the keys lose the file
            // prefix; b.ost's Inbox was not ticked, so Inbox holds only a.ost's Report and Lunch.
            Assert.Equal(new[] { "Contacts", "Inbox", "Inbox\\Projects" }, items.Keys.OrderBy(k => k));
            Assert.Equal(new[] { "mail:Report", "mail:Lunch" }, items["Inbox"]);
            Assert.Equal(new[] { "contact:Bob Ray", "contact:Eve Moss" }, items["Contacts"]);
        }

        /// <summary>
        /// Walks the tree depth first, yielding each node before its children, so Single can search
        /// every level by FullPath.
        /// </summary>
        private static IEnumerable<TreeNode> Flatten(TreeNodeCollection p_nodes)
        {
            foreach (TreeNode node in p_nodes)
            {
                yield return node;
                foreach (TreeNode child in Flatten(node.Nodes))
                    yield return child;
            }
        }

        [Fact]
        public void JoinAfterMergeInOneRunJoins()
        {
            string strDir = Data.NewFolder();
            string a = Data.File(strDir, "a.ost", Data.StoreA);
            string b = Data.File(strDir, "b.ost", Data.StoreB);
            string strMerged = Data.NewFolder();
            string strJoined = Data.NewFolder();
            Ui.WithMainForm(form =>
            {
                Wizard.Scan(form, a, b);
                Wizard.NewPstIn(form, strMerged);
                Wizard.Start(form);
                // The same manager that ran the merge is reused, and the join is started by
                // calling it directly instead of through the wizard.
                Model.BatchOSTManager manager = form.m_objMainFormPresenter.m_objBatchOSTManager;
                form.m_DestinationPath = strJoined;
                form.radioButtonJoin.Checked = true;
                manager.MergeJoin();
                // Only the mail and contact types are enabled, and the date table has startdate
                // and enddate columns but no rows.
                CDT.MailExaminerCommon.CheckItemType types = new CDT.MailExaminerCommon.CheckItemType { bCkhMail = true, bCkhContact = true };
                System.Data.DataTable dates = new System.Data.DataTable();
                dates.Columns.Add("startdate", typeof(System.DateTime));
                dates.Columns.Add("enddate", typeof(System.DateTime));
                manager.MergePSTStart(new System.Collections.ArrayList(), "Join", manager.f_folderPath, types, dates);
            });
            Dictionary<string, List<string>> items = Store.Items(Path.Combine(strJoined, "MergedPSTFile.pst"));
            // A file-prefixed Inbox and no plain Inbox show that the second run joined instead of
            // repeating the first run's merge.
            Assert.Equal(new[] { "mail:Lunch", "mail:Invoice" }, items["b.ost\\Top of Outlook data file\\Inbox"]);
            Assert.False(items.ContainsKey("Inbox"));
        }
    }
}
