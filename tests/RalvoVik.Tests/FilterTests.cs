using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalvoVik.Classes;
using RalvoVik.View;
using Xunit;

namespace RalvoVik.Tests
{
    public class FilterTests
    {
        /// <summary>Merges a.ost and b.ost with p_setFilters applied on the Filter tab; returns the output folder.</summary>
        private static string Merge(Action<MainForm> p_setFilters, string p_strStoreA = Data.StoreA)
        {
            string strDir = Data.NewFolder();
            string a = Data.File(strDir, "a.ost", p_strStoreA);
            string b = Data.File(strDir, "b.ost", Data.StoreB);
            string strDest = Data.NewFolder();
            Ui.WithMainForm(form =>
            {
                Wizard.Scan(form, a, b);
                Wizard.NewPstIn(form, strDest);
                Wizard.ToFilters(form);
                p_setFilters(form);
                Assert.EndsWith("successfully.", Wizard.Start(form).Last());
            });
            return strDest;
        }

        [Fact]
        public void OnlyTickedItemTypesAreWrittenAndNoneIsRefused()
        {
            string[] types = { "ckbCalFilter", "chbContactsFilter", "chbTaskFilter", "chbJournalFilter", "chbNotesFilter" };
            string strDest = Merge(form =>
            {
                foreach (string strBox in types.Concat(new[] { "chbMailFilter" }))
                    Ui.Find<CheckBox>(form, strBox).Checked = false;
                Assert.Contains("Please select at least one Item type.", Wizard.Start(form));
                Ui.Find<CheckBox>(form, "chbMailFilter").Checked = true;
            });
            Dictionary<string, List<string>> items = Store.Items(Path.Combine(strDest, "MergedPSTFile.pst"));
            Assert.Equal(4, items["Inbox"].Count);
            Assert.True(items.Values.SelectMany(v => v).All(i => i.StartsWith("mail:")));
        }

        private static void AddRange(MainForm p_form, DateTime p_start, DateTime p_end)
        {
            Ui.WhenOpen<DateRange>(range =>
            {
                Ui.Find<DateTimePicker>(range, "dateTimePicker_StartDate").Value = p_start;
                Ui.Find<DateTimePicker>(range, "dateTimePicker_EndDate").Value = p_end;
                Ui.Click(range, "button_Add");
            }, () => Ui.Click(p_form, "btnAddDateRange"));
        }

        [Fact]
        public void DateRangesAddRemoveAndKeepOnlyMailsInside()
        {
            string strDest = Merge(form =>
            {
                DataGridView ranges = Ui.Find<DataGridView>(form, "sysDataGridView1");
                AddRange(form, new DateTime(2020, 1, 1), new DateTime(2020, 2, 1));
                AddRange(form, new DateTime(2021, 1, 1), new DateTime(2021, 2, 1));
                Assert.Equal(2, ranges.Rows.Count);
                ranges.SelectAll();
                Ui.Click(form, "btnRemoveDateRange");
                Assert.Equal(0, ranges.Rows.Count);
                AddRange(form, new DateTime(2024, 1, 1), new DateTime(2024, 2, 1));
            });
            Dictionary<string, List<string>> items = Store.Items(Path.Combine(strDest, "MergedPSTFile.pst"));
            Assert.Equal(new[] { "mail:Report" }, items["Inbox"]);
            Assert.Equal(new[] { "mail:Kickoff" }, items["Inbox\\Projects"]);
            Assert.Equal(new[] { "contact:Bob Ray", "distList:Team", "contact:Bob Ray", "contact:Eve Moss" }, items["Contacts"]);
        }

        [Fact]
        public void SkipDuplicatesWritesEqualItemsOnceAndCountsThem()
        {
            string strDest = Merge(form =>
            {
                form.Controls.Find("sysChbSkipDuplicateItems", true).OfType<CheckBox>().Single().Checked = true;
                bool? keep = null;
                Ui.WhenOpen<RemoveDuplicateOptionForm>(criteria =>
                {
                    criteria.EventcheckChangeSkipCheckbox += val => keep = val;
                    Ui.Click(criteria, "button_OK");
                }, () => Ui.Click(form, "sysbtnSpecifyCriteria"));
                Assert.True(keep);
            });
            Dictionary<string, List<string>> items = Store.Items(Path.Combine(strDest, "MergedPSTFile.pst"));
            Assert.Equal(new[] { "mail:Report", "mail:Lunch", "mail:Invoice" }, items["Inbox"]);
            Assert.Equal(new[] { "contact:Bob Ray", "distList:Team", "contact:Eve Moss" }, items["Contacts"]);
            string[] report = File.ReadAllLines(Path.Combine(strDest, "Report", "Export Report", "b.ost.csv"));
            Assert.Contains("b.ost\\Top of Outlook data file\\Inbox,2,1,0,0,0,0,0,0,0,1", report);
        }

        [Fact]
        public void SkipDuplicatesKeepsMailsWithBlankCriteriaOrTextDifferingOutsideAscii()
        {
            string strStoreA = Data.StoreA.Replace("<folder name=\"Projects\">", "<mail/><mail subject=\"Menu\"><body>Grüße</body></mail><mail subject=\"Menu\"><body>Größe</body></mail><folder name=\"Projects\">");
            string strDest = Merge(form =>
            {
                form.Controls.Find("sysChbSkipDuplicateItems", true).OfType<CheckBox>().Single().Checked = true;
                Ui.WhenOpen<RemoveDuplicateOptionForm>(criteria =>
                {
                    foreach (string strBox in new[] { "checkBox_Mail_To", "checkBox_Mail_From", "checkBox_Mail_SendDateTime" })
                        Ui.Find<CheckBox>(criteria, strBox).Checked = false;
                    Ui.Click(criteria, "button_OK");
                }, () => Ui.Click(form, "sysbtnSpecifyCriteria"));
            }, strStoreA);
            Assert.Equal(new[] { "mail:Report", "mail:Lunch", "mail:", "mail:Menu", "mail:Menu", "mail:Invoice" }, Store.Items(Path.Combine(strDest, "MergedPSTFile.pst"))["Inbox"]);
        }

        [Fact]
        public void ExcludedDeletedItemsAndJunkFoldersAreNotWritten()
        {
            string strStoreA = Data.StoreA.Replace("</store>", "<folder name=\"Junk E-mail\"><mail subject=\"Spam\"/></folder></store>");
            string strDest = Merge(form =>
            {
                form.Controls.Find("sysChbExcludeDeleted", true).OfType<CheckBox>().Single().Checked = true;
                form.Controls.Find("sysChbExcludeJunkFolder", true).OfType<CheckBox>().Single().Checked = true;
            }, strStoreA);
            Dictionary<string, List<string>> items = Store.Items(Path.Combine(strDest, "MergedPSTFile.pst"));
            Assert.False(items.ContainsKey("Deleted Items") || items.ContainsKey("Junk E-mail"));
            Assert.Equal(4, items["Inbox"].Count);
        }

        [Fact]
        public void SplitGoesOnInANewFilePastTheSize()
        {
            string strDest = Merge(form =>
            {
                // A limit below the smallest the box offers (50 MB) reaches the writer through the same minimum.
                MessageClass.MaxPSTSize = 1000;
                form.Controls.Find("sysSplitPSTChkb", true).OfType<CheckBox>().Single().Checked = true;
            });
            string[] files = Directory.GetFiles(strDest, "*.pst").OrderBy(f => f).ToArray();
            Assert.True(files.Length > 1);
            Assert.Equal(14, files.Sum(f => Store.Items(f).Values.Sum(v => v.Count)));
        }
    }
}
