using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RalvoVik.View;
using Xunit;

namespace RalvoVik.Tests
{
    public class AddFilesTests
    {
        private static List<string> Paths(MainForm p_form)
        {
            return p_form.dataGridView_Display.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToList();
        }

        [Fact]
        public void AddFileListsPathAndSizeAndSkipsDuplicate()
        {
            string strDir = Data.NewFolder();
            string strFile = Data.File(strDir, "a.ost", Data.StoreA + new string(' ', 3000));
            Ui.WithMainForm(form =>
            {
                form.m_objMainFormPresenter.AddFile(strFile);
                Assert.False(form.m_objMainFormPresenter.fileAlreadyAdded);
                form.m_objMainFormPresenter.AddFile(strFile);
                Assert.True(form.m_objMainFormPresenter.fileAlreadyAdded);
                Assert.Equal(new[] { strFile }, Paths(form));
                Assert.Equal((new FileInfo(strFile).Length / 1024).ToString(), form.dataGridView_Display.Rows[0].Cells[2].Value.ToString());
            });
        }

        [Fact]
        public void FileMenuAddFileWarnsAboutAFileAlreadyListed()
        {
            string strFile = Data.File(Data.NewFolder(), "a.ost", Data.StoreA);
            Ui.WithMainForm(form =>
            {
                form.m_objMainFormPresenter.AddFile(strFile);
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name != "MessageBoxForm").ToList())
                    {
                        timer.Stop();
                        List<Control> controls = new List<Control> { dialog };
                        for (int i = 0; i < controls.Count; i++)
                            controls.AddRange(controls[i].Controls.Cast<Control>());
                        controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = strFile;
                        controls.OfType<Button>().First(c => c.Text == "Open").PerformClick();
                    }
                };
                timer.Start();
                List<string> texts = Ui.Answering(DialogResult.OK, () => form.ToolStripMenuItem_AddFile.PerformClick());
                timer.Dispose();
                Assert.Equal(new[] { "Files are already exist in the list. Duplicate files will be skipped." }, texts);
                Assert.False(form.m_objMainFormPresenter.fileAlreadyAdded);
                Assert.Equal(new[] { strFile }, Paths(form));
            });
        }

        [Fact]
        public void ListFileRowsHoldFullPathsAndSkipFilesAlreadyListed()
        {
            string strDir = Data.NewFolder();
            string a = Data.File(strDir, "a.ost", Data.StoreA);
            string b = Data.File(strDir, "b.ost", Data.StoreB);
            string strList = Data.File(strDir, "list.csv", a + "\n" + b + "\n");
            Ui.WithMainForm(form =>
            {
                form.m_objMainFormPresenter.AddFile(a);
                form.m_objMainFormPresenter.AddCSVFile(strList);
                Assert.Equal(new[] { a, b }, Paths(form));
            });
        }

        [Fact]
        public void AddFolderListsEveryOstBelowItOnce()
        {
            string strDir = Data.NewFolder();
            string a = Data.File(strDir, "a.ost", Data.StoreA);
            string b = Data.File(strDir, Path.Combine("sub", "b.ost"), Data.StoreB);
            string c = Data.File(strDir, Path.Combine("sub", "deeper", "c.ost"), Data.StoreB);
            Data.File(strDir, Path.Combine("sub", "notes.txt"), "x");
            Data.File(strDir, "old.pst", "x");
            Ui.WithMainForm(form =>
            {
                form.m_objMainFormPresenter.AddFolder(strDir);
                form.m_objMainFormPresenter.AddFolder(strDir);
                Assert.Equal(new[] { a, b, c }.OrderBy(p => p), Paths(form).OrderBy(p => p));
                Assert.True(form.m_objMainFormPresenter.fileAlreadyAdded);
            });
        }

        private static void TickRow(SearchFilesForm p_search, int p_iRow)
        {
            MethodInfo onCellClick = typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance);
            onCellClick.Invoke(p_search.dataGridviewForSearchFiles, new object[] { new DataGridViewCellEventArgs(0, p_iRow) });
        }

        [Fact]
        public void SearchListsOstFilesAndAddsTickedOnesToMainGrid()
        {
            string strDir = Data.NewFolder();
            string a = Data.File(strDir, "a.ost", Data.StoreA);
            string b = Data.File(strDir, Path.Combine("sub", "b.ost"), Data.StoreB);
            Data.File(strDir, "old.pst", "x");
            Ui.WithMainForm(form =>
            {
                List<string> alerts = null;
                Ui.WhenOpen<SearchFilesForm>(search =>
                {
                    Assert.Contains("All Drive", search.cbbfordrive.Items.Cast<object>().Select(i => i.ToString()));
                    search.cbbfordrive.Text = strDir;
                    Ui.Click(search, "btnSearchFiles");
                    Assert.True(Ui.WaitFor(() => search.dataGridviewForSearchFiles.m_dtCacheSource.Rows.Count == 2 && search.dataGridviewForSearchFiles.Rows.Count == 2));
                    DataTable table = search.dataGridviewForSearchFiles.m_dtCacheSource;
                    int iRowB = table.Rows.IndexOf(table.Select("[File Path] = '" + b + "'")[0]);
                    alerts = Ui.Answering(DialogResult.OK, () => Ui.Click(search, "Addfilebtn"));
                    Assert.True(search.Visible);
                    TickRow(search, iRowB);
                    Ui.Click(search, "Addfilebtn");
                }, () => form.btnSearchFileInDrive.PerformClick());
                Assert.Equal(new[] { "Please Select at least one file for proceed.." }, alerts);
                Assert.Equal(new[] { b }, Paths(form));
            });
        }

        [Fact]
        public void HeaderTicksAllFoundThenRemoveTakesSelectedAndRemoveAllAsksThenClears()
        {
            string strDir = Data.NewFolder();
            string a = Data.File(strDir, "a.ost", Data.StoreA);
            string b = Data.File(strDir, "b.ost", Data.StoreB);
            string c = Data.File(strDir, "c.ost", Data.StoreB);
            Ui.WithMainForm(form =>
            {
                Ui.WhenOpen<SearchFilesForm>(search =>
                {
                    search.cbbfordrive.Text = strDir;
                    Ui.Click(search, "btnSearchFiles");
                    Assert.True(Ui.WaitFor(() => search.dataGridviewForSearchFiles.Rows.Count == 3));
                    MethodInfo onHeaderClick = typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
                    onHeaderClick.Invoke(search.dataGridviewForSearchFiles, new object[] { new DataGridViewCellMouseEventArgs(0, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
                    Ui.Click(search, "Addfilebtn");
                }, () => form.btnSearchFileInDrive.PerformClick());
                Assert.Equal(new[] { a, b, c }, Paths(form).OrderBy(p => p));
                form.dataGridView_Display.Sort(form.dataGridView_Display.Columns[1], System.ComponentModel.ListSortDirection.Ascending);
                form.dataGridView_Display.ClearSelection();
                form.dataGridView_Display.Rows[1].Selected = true;
                form.button_Remove.PerformClick();
                Assert.Equal(new[] { a, c }, Paths(form));

                List<string> asked = Ui.Answering(DialogResult.No, () => form.button_RemoveAll.PerformClick());
                Assert.Equal(new[] { "Are you sure that you want to remove all files ?" }, asked);
                Assert.Equal(2, form.dataGridView_Display.Rows.Count);
                Ui.Answering(DialogResult.Yes, () => form.button_RemoveAll.PerformClick());
                Assert.Empty(Paths(form));
                Assert.False(form.button_Remove.Enabled || form.button_RemoveAll.Enabled || form.btn_MergePST.Enabled);
            });
        }
    }
}
