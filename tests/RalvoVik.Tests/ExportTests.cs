using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RalvoVik.View;
using Xunit;

namespace RalvoVik.Tests
{
    public class ExportTests
    {
        private const string StoreA =
            "<store><folder name=\"Inbox\">" +
            "<mail subject=\"Lunch\" senderName=\"Bob Ray\" senderEmailAddress=\"bob@example.com\" to=\"ann@example.com\" sentOn=\"2024-03-10T12:00:00\" receivedDateTime=\"2024-03-10T12:01:00\"><body>Noon?</body></mail>" +
            "<mail subject=\"Lunch\" senderName=\"Bob Ray\" senderEmailAddress=\"bob@example.com\" to=\"ann@example.com\" sentOn=\"2024-03-10T12:05:00\" receivedDateTime=\"2024-03-10T12:06:00\"><body>Or one?</body></mail>" +
            "<folder name=\"Projects\"><mail subject=\"Kickoff\" senderName=\"Cy Lee\" senderEmailAddress=\"cy@example.com\" receivedDateTime=\"2024-02-01T09:00:00\"/></folder>" +
            "</folder>" +
            "<folder name=\"Contacts\"><contact fullName=\"Bob Ray\" email1Address=\"bob@example.com\"/></folder>" +
            "</store>";

        private const string Inbox = "Top of Outlook data file\\Inbox";

        /// <summary>
        /// Adds a.ost and b.ost, opens Options > Export, tries Convert with no destination, then
        /// exports in p_strFormat ("radioButton_PSTFile", ...) with naming convention p_iConvention
        /// into a new folder, waits for the run to end (b.ost's export report) and returns the folder.
        /// </summary>
        private static string Export(string p_strFormat, int p_iConvention, string p_strStoreA = StoreA)
        {
            string strDir = Data.NewFolder();
            string a = Data.File(strDir, "a.ost", p_strStoreA);
            string b = Data.File(strDir, "b.ost", Data.StoreB);
            string strDest = Data.NewFolder();
            Ui.WithMainForm(form =>
            {
                form.m_objMainFormPresenter.AddFile(a);
                form.m_objMainFormPresenter.AddFile(b);
                List<string> texts = Ui.Answering(DialogResult.OK, () => Ui.WhenOpen<ExportForm>(dialog =>
                {
                    Ui.Find<RadioButton>(dialog, p_strFormat).Checked = true;
                    dialog.comboBox_NamingConvention.SelectedIndex = p_iConvention;
                    Ui.Click(dialog, "button_Convert");
                    dialog.textBox_DestinationPath.Text = strDest;
                    Ui.Click(dialog, "button_Convert");
                }, () => form.addFileToolStripMenuItem.PerformClick()));
                Assert.Equal(new[] { "Please select destination path to export." }, texts);
                Assert.True(Ui.WaitFor(() => File.Exists(Path.Combine(strDest, "Report", "Export Report", "b.ost.csv"))));
            });
            return strDest;
        }

        private static string[] Files(string p_strFolder)
        {
            return Directory.GetFiles(p_strFolder).Select(Path.GetFileName).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void ExportToEmlWritesOneMimeFilePerMailNamedBySubject()
        {
            string strDest = Export("radioButton_EMLFile", 0);
            string strInbox = Path.Combine(strDest, "a", Inbox);
            Assert.Equal(new[] { "Lunch(1).EML", "Lunch.EML" }, Files(strInbox));
            Assert.Equal(new[] { "Kickoff.EML" }, Files(Path.Combine(strInbox, "Projects")));
            Assert.Equal(new[] { "Invoice.EML", "Lunch.EML" }, Files(Path.Combine(strDest, "b", Inbox)));
            MimeKit.MimeMessage mail = MimeKit.MimeMessage.Load(Path.Combine(strInbox, "Lunch(1).EML"));
            Assert.Equal("Lunch", mail.Subject);
            Assert.Equal("\"Bob Ray\" <bob@example.com>", mail.From.ToString());
            Assert.Equal("Or one?", mail.TextBody.Trim());
        }

        [Fact]
        public void ExportToEmlGoesOnInPlaceAfterAFolderWhosePathIsTooLong()
        {
            string strDest = Export("radioButton_EMLFile", 0, StoreA.Replace("<store>", "<store><folder name=\"" + new string('L', 200) + "\"><mail subject=\"Far\"/></folder>"));
            Assert.Equal(new[] { "Lunch(1).EML", "Lunch.EML" }, Files(Path.Combine(strDest, "a", Inbox)));
        }

        [Fact]
        public void ExportToMsgWritesOneOutlookMessagePerMailNamedSubjectDayMonthYear()
        {
            string strDest = Export("radioButton_MSGFile", 1);
            string strInbox = Path.Combine(strDest, "a", Inbox);
            Assert.Equal(new[] { "Lunch_10_3_2024(1).msg", "Lunch_10_3_2024.msg" }, Files(strInbox));
            Assert.Equal(new[] { "Kickoff_1_2_2024.msg" }, Files(Path.Combine(strInbox, "Projects")));
            using (OpenMcdf.RootStorage msg = OpenMcdf.RootStorage.OpenRead(Path.Combine(strInbox, "Lunch_10_3_2024.msg")))
            using (OpenMcdf.CfbStream subject = msg.OpenStream("__substg1.0_0037001F"))
            using (StreamReader reader = new StreamReader(subject, Encoding.Unicode))
            {
                Assert.Equal("Lunch", reader.ReadToEnd());
            }
        }

        [Fact]
        public void ExportToPdfWritesOnePdfPerMailNamedYearMonthDaySubject()
        {
            string strDest = Export("radioButton_PDFFile", 6);
            string strInbox = Path.Combine(strDest, "a", Inbox);
            Assert.Equal(new[] { "2024_3_10_Lunch(1).pdf", "2024_3_10_Lunch.pdf" }, Files(strInbox));
            Assert.Equal(2, Files(Path.Combine(strDest, "b", Inbox)).Length);
            using (UglyToad.PdfPig.PdfDocument pdf = UglyToad.PdfPig.PdfDocument.Open(Path.Combine(strInbox, "2024_3_10_Lunch(1).pdf")))
            {
                string strText = string.Join(" ", pdf.GetPages().Select(p => p.Text));
                Assert.Contains("Subject: Lunch", strText);
                Assert.Contains("Or one?", strText);
            }
        }

        [Fact]
        public void ExportToPstWritesOneStorePerFileWithItsItems()
        {
            string strDest = Export("radioButton_PSTFile", 0);
            Dictionary<string, List<string>> items = Store.Items(Path.Combine(strDest, "a.pst"));
            Assert.Equal(new[] { "mail:Lunch", "mail:Lunch" }, items["Inbox"]);
            Assert.Equal(new[] { "mail:Kickoff" }, items["Inbox\\Projects"]);
            Assert.Equal(new[] { "contact:Bob Ray" }, items["Contacts"]);
            Assert.Equal(new[] { "mail:Lunch", "mail:Invoice" }, Store.Items(Path.Combine(strDest, "b.pst"))["Inbox"]);
        }
    }
}
