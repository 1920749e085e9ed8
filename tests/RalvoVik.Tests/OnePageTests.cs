/*
 * Drives the Add tab's one-page Merge and Join. Files go in through the presenter, Run clicks
 * Merge/Join and waits for the success box, and each test then reads the PST and the CSV files
 * written to the destination folder. Dialog keeps a timer running while it clicks a button, so
 * that any modal dialog the click opens closes with the given result. RemoveDuplicates chooses the
 * duplicate fields before a run. Tests that do not pass FULL see the demo notices and limits.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalvoVik.View;
using Xunit;

namespace RalvoVik.Tests
{
    /// <summary>
    /// The one-page Merge/Join of the Add tab: files, destination folder, options, the Merge/Join button.
    /// </summary>
    public class OnePageTests
    {
        /// <summary>Mails of Inbox that b.ost repeats inside its own Inbox (same message ID).</summary>
        private const string StoreC =
            "<store><folder name=\"Inbox\">" +
            "<mail subject=\"Lunch\" senderEmailAddress=\"bob@example.com\" internetMessageID=\"&lt;l1@x&gt;\"/>" +
            "<mail subject=\"Lunch again\" senderEmailAddress=\"bob@example.com\" internetMessageID=\"&lt;l1@x&gt;\"/>" +
            "</folder></store>";

        /// <summary>Adds the files (the Add File button re-enables the one-page controls), types the destination folder as "\\..." (the form's path rule; Mono maps it back) and clicks Merge/Join; answers every box with OK and returns their texts once the run ends.</summary>
        private static List<string> Run(MainForm p_form, string p_strDest, params string[] p_files)
        {
            // Files go straight to the presenter, so no file dialog has to be answered for them.
            foreach (string strFile in p_files)
                p_form.m_objMainFormPresenter.AddFile(strFile);
            // Cancelling the Add File dialog adds nothing, so only the files above are merged.
            Dialog(p_form, "button_AddFile", DialogResult.Cancel);
            Ui.Find<TextBox>(p_form, "txtSavePst").Text = "\\" + p_strDest.Replace('/', '\\');
            return Ui.Answering(DialogResult.OK, texts =>
            {
                Ui.Click(p_form, "btn_MergePST");
                // The run goes on after the click, so the test waits for the box ending in
                // successfully. instead of returning at once.
                Ui.WaitFor(() => texts.Exists(t => t.EndsWith("successfully.")), 40);
            });
        }

        /// <summary>Clicks the button and answers the dialog it opens with p_result (message boxes with OK); returns the texts of the boxes.</summary>
        private static List<string> Dialog(MainForm p_form, string p_strButton, DialogResult p_result)
        {
            // A WinForms Timer ticks on the UI thread, so it keeps firing while the modal dialog's
            // message loop runs.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Message boxes are skipped by type name and left to be answered with OK. Setting
                // DialogResult on a modal form closes it with that result, and ToList copies the
                // open forms before any of them closes.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name != "MessageBoxForm").ToList())
                    open.DialogResult = p_result;
            };
            timer.Start();
            // The timer is stopped and disposed in finally so it cannot close dialogs that open
            // later.
            try { return Ui.Answering(DialogResult.OK, () => Ui.Click(p_form, p_strButton)); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>Ticks "Remove duplicates" and confirms the properties dialog with p_tick done on it.</summary>
        private static void RemoveDuplicates(MainForm p_form, System.Action<MD5_Properties> p_tick)
        {
            // The dialog action comes first and the tick second, because ticking Remove duplicates
            // opens MD5_Properties.
            Ui.WhenOpen<MD5_Properties>(dialog => { p_tick(dialog); Ui.Click(dialog, "button_OK"); }, () => Ui.Find<CheckBox>(p_form, "chkBox_RemoveDuplicates").Checked = true);
        }

        [Fact]
        public void MergeWritesNamedPstWithSameNameFoldersMergedRowsAndLinks()
        {
            string strDir = Data.NewFolder();
            string a = Data.File(strDir, "a.ost", Data.StoreA);
            string b = Data.File(strDir, "b.ost", Data.StoreB);
            string strDest = Data.NewFolder();
            List<string> texts = null;
            Ui.WithMainForm(form =>
            {
                texts = Run(form, strDest, a, b);
                // Each grid row pairs the file name in column 0 with its status in column 3.
                Assert.Equal(new[] { "a.ost,Completed", "b.ost,Completed" }, form.dataGridView_DisplayExport.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "," + r.Cells[3].Value));
                Assert.Equal(100, form.progressBar_ExportReport.Value);
                // The links use the form's backslash path format; the report link may contain
                // forward slashes, so those are replaced before comparing.
                Assert.Equal("\\" + strDest.Replace('/', '\\') + "\\MergedPST.pst", form.lnklbl_MergedPSTPathvalue.Text);
                Assert.Equal("\\" + strDest.Replace('/', '\\') + "\\Report", form.lnklbl_ReportPathvalue.Text.Replace('/', '\\'));
                // When the run ends, the stop button reads Close.
                Assert.Equal("Close", Ui.Find<Button>(form, "btn_stopMerge").Text);
            });
            // Without FULL, the demo notice comes before the success box.
            Assert.Equal(new[] { "Demo version merges only first 15 items of each folder of OST Files.", "The OST files have been merged successfully." }, texts);
            Dictionary<string, List<string>> items = Store.Items(Path.Combine(strDest, "MergedPST.pst"));
            Assert.Equal(new[] { "mail:Report", "mail:Lunch", "mail:Lunch", "mail:Invoice" }, items["Inbox"]);
            Assert.Equal(new[] { "mail:Kickoff" }, items["Inbox\\Projects"]);
            Assert.Equal(new[] { "contact:Bob Ray", "distList:Team", "contact:Bob Ray", "contact:Eve Moss" }, items["Contacts"]);
            // Deleted Items is merged like any other folder unless it is excluded.
            Assert.Equal(new[] { "mail:Old" }, items["Deleted Items"]);
            Assert.True(File.Exists(Path.Combine(strDest, "Report", "Export Report", "b.ost.csv")));
            // No Duplicate.csv is written while Remove duplicates is off.
            Assert.False(File.Exists(Path.Combine(strDest, "Duplicate.csv")));
        }

        [Fact]
        public void MergeWithRemoveDuplicatesLeavesOutAndListsThem()
        {
            string strDir = Data.NewFolder();
            string a = Data.File(strDir, "a.ost", Data.StoreA);
            string b = Data.File(strDir, "b.ost", Data.StoreB);
            string strDest = Data.NewFolder();
            Ui.WithMainForm(form =>
            {
                // A mail counts as a duplicate when its subject and its sender both match.
                RemoveDuplicates(form, dialog => { dialog.Subject = true; dialog.From_Property = true; });
                Run(form, strDest, a, b);
                // b.ost shows 1 in column 2, matching its one left-out Lunch mail; a.ost shows 0.
                Assert.Equal(new[] { "a.ost,10,0", "b.ost,3,1" }, form.dataGridView_DisplayExport.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "," + r.Cells[1].Value + "," + r.Cells[2].Value));
            });
            Dictionary<string, List<string>> items = Store.Items(Path.Combine(strDest, "MergedPST.pst"));
            // Only one Lunch remains, because b.ost's Lunch repeats a.ost's subject and sender.
            Assert.Equal(new[] { "mail:Report", "mail:Lunch", "mail:Invoice" }, items["Inbox"]);
            // The last column of b.ost's Inbox row is its duplicate count, 1.
            Assert.EndsWith(",1", File.ReadAllLines(Path.Combine(strDest, "Report", "Export Report", "b.ost.csv")).Single(l => l.Contains("\\Inbox,")));
            // Duplicate.csv holds a header and one row giving b.ost's file path, folder, subject
            // and sender.
            Assert.Equal(new[] { "FileName,FolderName,Subject,Senders Address", b + ",\\Inbox,Lunch,bob@example.com" }, File.ReadAllLines(Path.Combine(strDest, "Duplicate.csv")));
        }

        [Fact]
        public void MergeExcludingDeletedItemsLeavesThatFolderOut()
        {
            string strDir = Data.NewFolder();
            string a = Data.File(strDir, "a.ost", Data.StoreA);
            string b = Data.File(strDir, "b.ost", Data.StoreB);
            string strDest = Data.NewFolder();
            Ui.WithMainForm(form =>
            {
                // With Exclude deleted items ticked, Deleted Items is not written, while the other
                // folders merge as usual.
                Ui.Find<CheckBox>(form, "chkBox_ExcludeDelItems").Checked = true;
                Run(form, strDest, a, b);
            });
            Dictionary<string, List<string>> items = Store.Items(Path.Combine(strDest, "MergedPST.pst"));
            Assert.Equal(new[] { "mail:Report", "mail:Lunch", "mail:Lunch", "mail:Invoice" }, items["Inbox"]);
            Assert.False(items.ContainsKey("Deleted Items"));
        }

        [Fact]
        public void DemoJoinWritesTheFirstTwoFoldersOfEachFile()
        {
            string strDir = Data.NewFolder();
            string a = Data.File(strDir, "a.ost", Data.StoreA);
            string b = Data.File(strDir, "b.ost", Data.StoreB);
            string strDest = Data.NewFolder();
            List<string> texts = null;
            Ui.WithMainForm(form =>
            {
                form.radioButtonJoin.Checked = true;
                texts = Run(form, strDest, a, b);
            });
            // A demo join writes two folders per file: a.ost gives Inbox and Inbox\Projects, and
            // b.ost gives Contacts and Inbox. Empty folders are dropped from the comparison by the
            // Count filter.
            Assert.Equal(new[] { "Demo version joins only first 2 folders of each OST File.", "The OST files have been joined successfully." }, texts);
            Dictionary<string, List<string>> items = Store.Items(Path.Combine(strDest, "MergedPST.pst"));
            Assert.Equal(new[] { "a.ost\\Top of Outlook data file\\Inbox", "a.ost\\Top of Outlook data file\\Inbox\\Projects", "b.ost\\Top of Outlook data file\\Contacts", "b.ost\\Top of Outlook data file\\Inbox" }, items.Where(i => i.Value.Count > 0).Select(i => i.Key).OrderBy(k => k));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void JoinKeepsEachFileApartWithOrWithoutDuplicates(bool p_bRemoveDuplicates)
        {
            string strDir = Data.NewFolder();
            string b = Data.File(strDir, "b.ost", Data.StoreB);
            string c = Data.File(strDir, "c.ost", StoreC);
            string strDest = Data.NewFolder();
            List<string> texts = null;
            Ui.WithMainForm(form =>
            {
                form.radioButtonJoin.Checked = true;
                // Duplicates are matched by message ID only, and StoreC's two mails share one ID.
                if (p_bRemoveDuplicates)
                    RemoveDuplicates(form, dialog => dialog.MessageID_Property = true);
                texts = Run(form, strDest, b, c);
            }, "FULL");
            Assert.Equal("The OST files have been joined successfully.", texts.Last());
            Dictionary<string, List<string>> items = Store.Items(Path.Combine(strDest, "MergedPST.pst"));
            // b.ost's folders come out the same in both cases.
            Assert.Equal(new[] { "mail:Lunch", "mail:Invoice" }, items["b.ost\\Top of Outlook data file\\Inbox"]);
            Assert.Equal(new[] { "contact:Bob Ray", "contact:Eve Moss" }, items["b.ost\\Top of Outlook data file\\Contacts"]);
            // With duplicates removed, c.ost's Inbox keeps only its first mail, Lunch; without
            // removal, it keeps both.
            Assert.Equal(p_bRemoveDuplicates ? new[] { "mail:Lunch" } : new[] { "mail:Lunch", "mail:Lunch again" }, items["c.ost\\Top of Outlook data file\\Inbox"]);
            Assert.False(items.ContainsKey("Inbox"));
            if (p_bRemoveDuplicates)
                Assert.Equal(2, File.ReadAllLines(Path.Combine(strDest, "Duplicate.csv")).Length);
        }

        [Fact]
        public void BrowseAndChecks()
        {
            string strDir = Data.NewFolder();
            string a = Data.File(strDir, "a.ost", Data.StoreA);
            string b = Data.File(strDir, "b.ost", Data.StoreB);
            Ui.WithMainForm(form =>
            {
                form.m_objMainFormPresenter.AddFile(a);
                Dialog(form, "button_AddFile", DialogResult.Cancel);
                // The folder browser is read through reflection so its SelectedPath can be set
                // before Browse opens it and Dialog answers it with OK.
                FolderBrowserDialog browser = (FolderBrowserDialog)typeof(MainForm).GetField("openFolderBrowser", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                browser.SelectedPath = Path.Combine(strDir, "missing");
                // A folder that does not exist is refused with Access denied, and the text box
                // stays empty.
                Assert.Equal(new[] { "Access denied on selected destination." }, Dialog(form, "btn_Browse", DialogResult.OK));
                Assert.Equal("", Ui.Find<TextBox>(form, "txtSavePst").Text);
                browser.SelectedPath = strDir;
                // An existing folder shows no box and is copied into the text box unchanged.
                Assert.Empty(Dialog(form, "btn_Browse", DialogResult.OK));
                Assert.Equal(strDir, Ui.Find<TextBox>(form, "txtSavePst").Text);
                System.Func<List<string>> merge = () => Ui.Answering(DialogResult.OK, () => Ui.Click(form, "btn_MergePST"));
                // The checks run in order, with the file count first.
                Assert.Equal(new[] { "Please select more than 1 OST file to proceed." }, merge());
                form.m_objMainFormPresenter.AddFile(b);
                // With two files, the browsed path is the next thing refused, as an improper
                // destination.
                Assert.Equal(new[] { "Please select proper destination path to export." }, merge());
                Ui.Find<TextBox>(form, "txtSavePst").Text = "";
                // An empty destination gets its own message.
                Assert.Equal(new[] { "Please select folder to save merge OST file." }, merge());
                Ui.Find<TextBox>(form, "txtSavePst").Text = "\\" + strDir.Replace('/', '\\');
            });
        }
    }
}
