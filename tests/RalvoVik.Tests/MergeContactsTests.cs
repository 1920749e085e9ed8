/*
 * Checks the merge-contacts mode, in which only contact folders are written. A contact or
 * distribution list counts as a duplicate when the chosen fields match. One test runs the one-page
 * merge on a.ost and on a d.ost built from StoreD, then checks the PST and Duplicate.csv. The
 * other test calls WriterManager.mergeContactItems directly, with the fields to compare chosen
 * through MessageClass.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalvoVik.Classes;
using RalvoVik.Model;
using RalvoVik.View;
using Xunit;

namespace RalvoVik.Tests
{
    public class MergeContactsTests
    {
        /// <summary>
        /// Robert Ray's upper-case address and the Team list are expected to match items of a.ost
        /// by email and by group name; Ann Lee and Friends have no match.
        /// </summary>
        private const string StoreD =
            "<store><folder name=\"Inbox\"><mail subject=\"Hi\"/></folder>" +
            "<folder name=\"Contacts\"><contact fullName=\"Robert Ray\" email1Address=\"BOB@example.com\"/><contact fullName=\"Ann Lee\" email1Address=\"ann@example.com\"/>" +
            "<distList dlName=\"Team\"><member name=\"Ann Lee\" email=\"ann@example.com\"/></distList><distList dlName=\"Friends\"/></folder>" +
            "</store>";

        [Fact]
        public void MergeContactsWritesEachContactOnceByTheChosenFields()
        {
            string strDir = Data.NewFolder();
            string a = Data.File(strDir, "a.ost", Data.StoreA);
            string d = Data.File(strDir, "d.ost", StoreD);
            string strDest = Data.NewFolder();
            List<string> texts = null;
            Ui.WithMainForm(form =>
            {
                Ui.Find<RadioButton>(form, "radioButtonMergecontact").Checked = true;
                // Ticking Remove duplicates opens the properties dialog, where email and group
                // name are chosen before OK.
                Ui.WhenOpen<MD5_Properties>(dialog =>
                {
                    Ui.Find<CheckBox>(dialog, "Emailid_checkbox").Checked = true;
                    Ui.Find<CheckBox>(dialog, "checkBox_GrpName").Checked = true;
                    Ui.Click(dialog, "button_OK");
                }, () => Ui.Find<CheckBox>(form, "chkBox_RemoveDuplicates").Checked = true);
                foreach (string strFile in new[] { a, d })
                    form.m_objMainFormPresenter.AddFile(strFile);
                // Enabled directly, since the files were added through the presenter rather than
                // through the Add File button.
                Ui.Find<Button>(form, "btn_MergePST").Enabled = true;
                // The destination is typed with a leading backslash and backslash separators, the
                // form's path format.
                Ui.Find<TextBox>(form, "txtSavePst").Text = "\\" + strDest.Replace('/', '\\');
                texts = Ui.Answering(DialogResult.OK, t =>
                {
                    Ui.Click(form, "btn_MergePST");
                    Ui.WaitFor(() => t.Exists(s => s.EndsWith("successfully.")), 40);
                });
            }, "FULL");
            Assert.Equal("The OST files have been merged successfully.", texts.Last());
            Dictionary<string, List<string>> items = Store.Items(Path.Combine(strDest, "MergedPST.pst"));
            // Only Contacts is written; the Inbox mails of both files are left out in this mode.
            Assert.Equal(new[] { "Contacts" }, items.Keys);
            // a.ost's contact and list come first, then d.ost's two items that are not duplicates,
            // Ann Lee and Friends.
            Assert.Equal(new[] { "contact:Bob Ray", "distList:Team", "contact:Ann Lee", "distList:Friends" }, items["Contacts"]);
            string[] lines = File.ReadAllLines(Path.Combine(strDest, "Duplicate.csv"));
            // Each duplicate is listed with its source file, its folder path and its name: Robert
            // Ray by email, Team by group name.
            Assert.Equal(new[] { "FileName,FolderName,Name", d + ",\\d.ost\\Top of Outlook data file\\Contacts,Robert Ray", d + ",\\d.ost\\Top of Outlook data file\\Contacts,Team" }, lines);
        }

        [Fact]
        public void ContactsAreDuplicatesWhenTheChosenFieldsMatchIgnoringCase()
        {
            WriterManager writer = new WriterManager(null, null);
            // The duplicate table gets its DuplicateStr column here because the writer is built
            // with null arguments.
            writer.m_DupItemsDataTable.Columns.Add("DuplicateStr", typeof(string));
            // Compare by first and last name only. With email off, the second call below matches
            // despite its different address.
            MessageClass.FirstName = true;
            MessageClass.LastName = true;
            MessageClass.EmailID = false;
            CDT.SysMessagingItems.Folder folder = new CDT.SysMessagingItems.Folder { m_folderPath = "\\Contacts" };
            System.Func<string, string, string, bool> duplicate = (first, last, email) =>
                writer.mergeContactItems(new CDT.SysMessagingItems.ContactItem { FirstName = first, LastName = last, Email1Address = email, FoldePath = "\\Contacts" }, folder);
            // First call: nothing has been seen yet, so it is not a duplicate. Second: BOB ray
            // equals Bob Ray ignoring case. Third: Roy differs from Ray.
            Assert.False(duplicate("Bob", "Ray", "bob@example.com"));
            Assert.True(duplicate("BOB", "ray", "other@example.com"));
            Assert.False(duplicate("Bob", "Roy", "bob@example.com"));
        }
    }
}
