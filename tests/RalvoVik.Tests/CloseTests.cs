using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RalvoVik.Tests
{
    /// <summary>
    /// Closing asks first. On Yes the program ends only its own process (when named "RalvoVik"),
    /// never another program whose name starts so.
    /// </summary>
    public class CloseTests
    {
        private const string CloseQuestion = "Are you sure that you want to close the application ?";

        [Fact]
        public void ExitCancelAndCloseBoxAskFirstAndNoKeepsTheWindow()
        {
            List<string> texts = null;
            Ui.WithMainForm(form =>
            {
                texts = Ui.Answering(DialogResult.No, () =>
                {
                    ((ToolStripMenuItem)typeof(MainForm).GetField("ToolStripMenuItem_Exit", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
                    form.btnCancel.PerformClick();
                    form.Close();
                });
                Assert.True(form.Visible);
                Assert.False(form.IsDisposed);
            });
            Assert.Equal(new[] { CloseQuestion, CloseQuestion, CloseQuestion }, texts);
        }

        [Fact]
        public void YesOnStopOrCloseLeavesOtherProgramsNamedLikeItRunning()
        {
            string strProgram = Path.Combine(Data.NewFolder(), "RalvoVikOther");
            System.Diagnostics.Process.Start("cp", "/bin/sleep " + strProgram).WaitForExit();
            System.Diagnostics.Process other = System.Diagnostics.Process.Start(strProgram, "120");
            try
            {
                Ui.WithMainForm(form => Ui.Answering(DialogResult.Yes, () =>
                {
                    form.btn_stopMerge.PerformClick();
                    Assert.False(other.HasExited);
                    form.Close();
                }));
                Assert.False(other.HasExited);
            }
            finally
            {
                if (!other.HasExited)
                    other.Kill();
            }
        }

        [Fact]
        public void StopAndCloseOfResultPagesAskFirstAndNoLetsTheRunFinish()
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
                texts = Ui.Answering(DialogResult.No, t =>
                {
                    form.btn_stopMerge.PerformClick();
                    form.btnselectNext.PerformClick();
                    Ui.Click(form, "btnNextafterFilter");
                    Ui.Click(form, "btnstop");
                    Assert.True(Ui.WaitFor(() => t.Exists(s => s.EndsWith("successfully.")), 120));
                    Ui.Click(form, "btnstop");
                });
                Assert.True(form.Visible);
                Assert.Equal(new[] { "Completed", "Completed" }, form.dataGridView_ExportDisplayReport.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value));
            });
            Assert.Equal(new[] { "Are you sure that you want to stop the process ?", "Demo version merges only first 15 items of each folder of OST Files.", "Are you sure that you want to stop the process ?", "The OST files have been merged successfully.", "Are you sure you want to close the application ?" }, texts);
            Assert.True(File.Exists(Path.Combine(strDest, "MergedPSTFile.pst")));
        }
    }
}
