/*
 * Handles the option controls of the main form and keeps the form's fields in step with what the
 * user picks. Date ranges are stored four ways (grid rows, DataTable rows and two date lists), and
 * checked folder-tree paths are kept in m_FolderList. Other handlers set the split-size bounds,
 * the exclusion flags, the merge destination mode and the files brought in from the search dialog.
 * The stop button saves any pending reports, releases the writer held through the presenter and
 * then kills this application's processes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using log4net;

using SysFramework.Tools;

using RalvoVik;
using RalvoVik.Classes;
using RalvoVik.Presenter;
using RalvoVik.View;

namespace RalvoVik
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Opens the date range dialog; any exception from showing it is discarded, so the click
        /// has no visible effect on failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnAddDateRange_Click(Object sender, EventArgs e)
        {
            try
            {
                
                showDateRangeFilter();

            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Runs the modal date range dialog; each call creates a fresh dialog and subscribes the
        /// add handler to that instance only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void showDateRangeFilter()
        {
            // Lets pending window messages run before the modal dialog opens, and again after it
            // closes, so the form repaints in between.
            Application.DoEvents();
            // The dialog is disposed once it closes, also when Add has dropped the field.
            using (dateRange = new DateRange())
            {
                // The handler must be attached before ShowDialog, because the dialog raises the
                // event while it is still open.
                dateRange.EventAddDateRange += DateRange_EventAddDateRange;
                dateRange.ShowDialog();
            }
            Application.DoEvents();

        }
        /// <summary>
        /// Records one chosen range in the grid, in dataTable and in both date lists, so the four
        /// stores stay the same length and in the same order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void DateRange_EventAddDateRange(DateTime startDate, DateTime endDate)
        {
            // Grid cells 0 and 1 hold the start and end dates; the remove handler casts these
            // cells back to DateTime to find the matching DataTable row.
            sysDataGridView1.Rows.Add(startDate, endDate);
            DataRow objDataRow = dataTable.NewRow();
            objDataRow["startdate"] = startDate;
            objDataRow["enddate"] = endDate;
            dataTable.Rows.Add(objDataRow);
            startDatelist.Add(startDate);
            endDateList.Add(endDate);

            // Drops the form's reference while the using block still owns the dialog, so the block
            // still disposes it.
            if (dateRange != null)
            {
               
                dateRange = null;
            }
        }

        # region Folder TreeView Event

        /// <summary>
        /// Adds or removes the checked node's path in m_FolderList and then pushes the same check
        /// state down to the node's children.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void tveFolderList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (e.Node.Checked)
                {
                    try
                    {
                        string path = e.Node.FullPath;
                        // Strips the root node's text: "Root\Inbox\Sub" becomes "Inbox\Sub". A
                        // node with no backslash keeps its whole text, since IndexOf gives -1 and
                        // the cut starts at 0.
                        path = path.Substring(path.IndexOf('\\') + 1);

                        // The Contains test keeps each path only once, and the root node itself
                        // ("Root") is never stored.
                        if ((!m_FolderList.Contains(path)) && (!path.Equals("Root")))
                        {
                            this.m_FolderList.Add(path);
                        }
                    }
                    catch (Exception exp)
                    {
                    }

                    // Setting each child's Checked raises this handler again for that child, so
                    // the state spreads down the whole subtree, one level per call.
                    checkTreeViewNode(e.Node, e.Node.Checked);
                }
                else
                {
                    try
                    {
                        string path = e.Node.FullPath;
                        path = path.Substring(path.IndexOf('\\') + 1);

                        // Uses the same trimmed path as the add branch, so an unchecked node
                        // removes exactly the entry its check added.
                        this.m_FolderList.Remove(path);
                    }
                    catch (Exception expc)
                    {
                    }

                    checkTreeViewNode(e.Node, e.Node.Checked);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("tveFolderList_AfterCheck :" + ex.Message);
                m_objLogFile.Error("tveFolderList_AfterCheck : " + ex.StackTrace);
            }
        }
        /// <summary>
        /// Sets only the direct children; deeper levels are reached because each change fires
        /// tveFolderList_AfterCheck again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void checkTreeViewNode(TreeNode node, Boolean isChecked)
        {
            try
            {
                foreach (TreeNode childNode in node.Nodes)
                {
                    // Skipping children that already match avoids raising a check event that would
                    // change nothing.
                    if (childNode.Checked != isChecked)
                    {
                        childNode.Checked = isChecked;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("checkTreeViewNode :" + ex.Message);
                m_objLogFile.Error("checkTreeViewNode : " + ex.StackTrace);
            }
        } 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void tveFolderList_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {

        }
       
        # endregion

        # region NumericUpDown  
       
        /// <summary>
        /// When the size box is left empty, restores the lowest allowed value for the current unit,
        /// matching the minimums set in CmbSelectMbGb_SelectedValueChanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void NumericUpDown1_Validated(object sender, EventArgs e)
        {
            try
            {
                // A missing unit selection makes SelectedItem null; the resulting exception is
                // caught and logged below.
                if (String.IsNullOrEmpty(this.numericUpDown1.Text))
                {
                    if (cmbSelectMbGb.SelectedItem.ToString() == "MB")
                    {
                        numericUpDown1.Text = "50";
                    }
                    else
                    {
                        numericUpDown1.Text = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MainForm Class -> numericUpDown1_Validated() : " + ex.Message);
                m_objLogFile.Error(" MainForm Class ->  : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Switches the size limits between units. The GB range is 1 to
        /// MessageClass.Max_sizeSupportedByOutlook, and the MB range covers the same top size times
        /// 1024.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CmbSelectMbGb_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbSelectMbGb.SelectedItem.ToString() == "MB")
            {
                numericUpDown1.Minimum = 50;
                // Multiplying by 1024 turns the GB ceiling into MB, so both choices allow the same
                // largest part size.
                numericUpDown1.Maximum = MessageClass.Max_sizeSupportedByOutlook * 1024;
                // Resetting Value to the new minimum stops a number meant for the old unit from
                // carrying over; for example, 2 GB would otherwise become 2 MB.
                numericUpDown1.Value = 50;
            }
            else
            {
                numericUpDown1.Minimum = 1;
                this.numericUpDown1.Maximum = MessageClass.Max_sizeSupportedByOutlook;
                numericUpDown1.Value = 1;
            }
        }

        #endregion

        # region Exclude Deleted , Junk Folders CheckBox

        /// <summary>
        /// Exclude Deleted Items Check Box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void sysChbExcludeDeleted_CheckedChanged(object sender, EventArgs e)
        {
            // The flag mirrors the box's state and is read by other code when the merge runs.
            if (sysChbExcludeDeleted.Checked)
                m_ExcludeDeletedItems = true;
            else
                m_ExcludeDeletedItems = false;
        }
        
        /// <summary>
        /// Exclude Junk Items Check Box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void sysChbExcludeJunkFolder_CheckedChanged(object sender, EventArgs e)
        {
            if (sysChbExcludeJunkFolder.Checked)
                m_ExcludeJunksFolder = true;
            else
                m_ExcludeJunksFolder = false;
        }
        # endregion

        # region DateRangeFilter

        /// <summary>
        /// Removes each selected grid row and then deletes the DataTable rows with the same start
        /// and end dates. If the same range was added twice, one removal deletes both matching
        /// DataTable rows. startDatelist and endDateList are not changed here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnRemoveDateRange_Click(Object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in sysDataGridView1.SelectedRows)
                {
                    sysDataGridView1.Rows.RemoveAt(row.Index);
                   
                    // The removed row object still carries its cell values, so the dates are read
                    // after RemoveAt.
                    DateTime start_date = (DateTime)row.Cells[0].Value;
                    DateTime end_date = (DateTime)row.Cells[1].Value;

                    foreach (DataRow row_date in dataTable.Select())
                    {
                        if (row_date["startdate"].Equals(start_date) && row_date["enddate"].Equals(end_date))
                        {
                            // Delete removes an added row from the table, so the loop walks a copy
                            // of the rows. The DataTable row and the grid row are matched by value.
                            row_date.Delete();
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        #endregion

        #region Button for changing the existing PST Destination

        /// <summary>
        /// Lets the user pick an existing .pst file as the merge target and records both its full
        /// path and its folder.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnChangeExistingFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openExistingFile = new OpenFileDialog();
            openExistingFile.Filter = "PST Files (*.pst)|*.PST";
            if (openExistingFile.ShowDialog() == DialogResult.OK)
            {
                // The dialog allows one file by default, so FileNames[0] is the chosen path.
                txbDestExistingpst.Text = openExistingFile.FileNames[0];
                m_DestinationPath = txbDestExistingpst.Text;
                FileInfo destinationFile_info = new FileInfo(txbDestExistingpst.Text);
                // FileInfo only parses the path here; DirectoryName gives the folder that holds
                // the chosen file.
                m_destinationDirPath = destinationFile_info.DirectoryName;
            }
            openExistingFile.Dispose();
        }

        # endregion

        #region Merge based on Options selected

        /// <summary>
        /// New-file mode: shows the new-destination path box with the desktop as its default, and
        /// clears and hides the existing-file controls. This is the only mode that leaves the mode
        /// check box enabled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void rdobtnMergePst_CheckedChanged(object sender, EventArgs e)
        {
            if (rdobtnMergePst.Checked)
            {
                this.txtdestMergeNew.Visible = true;

                // Starts the new-file destination at the current user's desktop folder.
                this.txtdestMergeNew.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                this.btnDestNewPSTPath.Visible = true;

                this.txbDestExistingpst.Visible = false;
                this.txbDestExistingpst.Text = "";
                this.btnChangeExistingFile.Visible = false;

                this.combOutlookProfile.Visible = false;
                this.lblWithDefltOutlookProf.Visible = false;
                // Setting Checked here raises chkboxUseOutlookMode_CheckedChanged when the state
                // changes, which sets withoutlook and shows the help links.
                chkboxUseOutlookMode.Checked = true;
                chkboxUseOutlookMode.Enabled = true;
                linkLblMSOutlook.Enabled = true;

                m_MergeInOutlookProfile = false;   
            }
        }

        /// <summary>
        /// Existing-file mode: shows the picker for an existing file. This handler doesn't test
        /// Checked, so these settings run both when the button is checked and when it is unchecked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void rdobtnMergeExistingPst_CheckedChanged(object sender, EventArgs e)
        {
            this.txtdestMergeNew.Visible = false;
            this.txtdestMergeNew.Text = "";
            this.btnDestNewPSTPath.Visible = false;

            this.txbDestExistingpst.Visible = true;
            this.btnChangeExistingFile.Visible = true;

            this.combOutlookProfile.Visible = false;
            this.lblWithDefltOutlookProf.Visible = false;

            chkboxUseOutlookMode.Enabled = false;
            linkLblMSOutlook.Enabled = true;
            chkboxUseOutlookMode.Checked = true;

            m_MergeInOutlookProfile = false;
        }

        /// <summary>
        /// Profile mode: shows the profile combo and hides both file-path controls. The visibility
        /// changes run on both check and uncheck; only m_MergeInOutlookProfile follows the button's
        /// Checked state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void rdobtnMergeOF_CheckedChanged(object sender, EventArgs e)
        {
            this.txtdestMergeNew.Visible = false;
            this.txtdestMergeNew.Text = "";
            this.btnDestNewPSTPath.Visible = false;

            this.txbDestExistingpst.Visible = false;
            this.txbDestExistingpst.Text = "";
            this.btnChangeExistingFile.Visible = false;

            this.combOutlookProfile.Visible = true;

            chkboxUseOutlookMode.Enabled = false;
            linkLblMSOutlook.Enabled = true;
            chkboxUseOutlookMode.Checked = true;
            // m_MergeInOutlookProfile is true only while this button is checked; the other two
            // modes set it to false.
            if (rdobtnMergeOF.Checked)
                m_MergeInOutlookProfile = true;
            else
                m_MergeInOutlookProfile = false;
        }

        # endregion

        # region Close and Stop the Application

        /// <summary>
        /// Confirms with the user, saves whatever reports exist, releases the writer and then kills
        /// processes whose names start with this assembly's name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnstop_Click(object sender, EventArgs e)
        {
            try 
            {
            
                // processCompleted only picks the prompt text; answering No returns before
                // anything is saved or stopped.
                if (this.processCompleted)
                {
                    if (SysUtil.ShowAlert("PrinoVex OST Merge", "Are you sure you want to close the application ?",
                    Choice.YesNo, IconType.Critical) == DialogResult.No)
                    {
                        return;
                    }
                }
                else
                {
                    if (SysUtil.ShowAlert("PrinoVex OST Merge", "Are you sure that you want to stop the process ?",
                        Choice.YesNo, IconType.Critical) == DialogResult.No)
                    {
                        return;
                    }
                }
                
                
                try
                {
                    // Fills the progress bar and pumps messages so the full bar is painted before
                    // the processes are killed.
                    if (progressBar_ExportReport.Value != 100)
                    {
                        progressBar_ExportReport.Value = 100;
                        Application.DoEvents();
                    }

                    // Each report is saved only if it exists. Any failure in this block is
                    // discarded, so the kill loop below still runs.
                    if (m_objMainFormPresenter.m_objBatchOSTManager != null)
                    {
                        if (m_objMainFormPresenter.m_objBatchOSTManager.ExportReport != null)
                        {
                            m_objMainFormPresenter.m_objBatchOSTManager.m_obj_report.SaveReport(m_objMainFormPresenter.m_objBatchOSTManager.ExportReport);
                        }

                        if (m_objMainFormPresenter.m_objBatchOSTManager.FailedReport != null)
                        {
                            m_objMainFormPresenter.m_objBatchOSTManager.m_obj_report.SaveReport(m_objMainFormPresenter.m_objBatchOSTManager.FailedReport);
                        }

                        // Releases the writer before the kill, so the destination file is released
                        // while the process is still running.
                        if (m_objMainFormPresenter.m_objBatchOSTManager.m_objWriterManager != null)
                            m_objMainFormPresenter.m_objBatchOSTManager.m_objWriterManager.m_IWriterObj.Release();


                    }
                }
                catch (Exception)
                { 
                }

                // The running process's name matches this prefix too, so this loop also ends the
                // application itself.
                String applicationName = Assembly.GetExecutingAssembly().GetName().Name;
                Process[] processes = Process.GetProcesses();

                foreach (Process process in processes)
                {
                    // StartsWith also matches other processes whose names begin with the same
                    // text, such as a second copy of the program.
                    if (process.ProcessName.StartsWith(applicationName))
                    {
                        process.Kill();
                    }
                }
            }
            catch (Exception ex)
            {
                
            }

        }
        # endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void comboBox_SplitSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// The part-size box and the unit combo are only usable while splitting is turned on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void sysSplitPSTChkb_CheckedChanged(object sender, EventArgs e)
        {
            if (sysSplitPSTChkb.Checked)
            {
                numericUpDown1.Enabled = true;
                cmbSelectMbGb.Enabled = true;
                
            }
            else
            {
                numericUpDown1.Enabled = false;
                cmbSelectMbGb.Enabled = false;

            }                
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmbSelectMbGb_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        
# region Export ToLinkLabel

        

        /// <summary>
        /// Passes the label's text to the shell, which opens it with the default handler; a failure
        /// to start is ignored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void exportDestLinklbl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(exportDestLinklbl.Text);
            }
            catch (Exception ex)
            { 
            }
        }

# endregion

        
        # region SearchButton Drive

        /// <summary>
        /// Shows the file search dialog modally; the files it picks arrive through the subscribed
        /// event before ShowDialog returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSearchFileInDrive_Click(object sender, EventArgs e)
        {
            try
            {
                SearchFilesForm searchFiledrive = new SearchFilesForm();
               
                searchFiledrive.EventAddDataTableLstOfFiles += new SearchFilesForm.AddDataTableLstOfFiles(SearchFilesForm_EventAddDataTableLstOfFiles);
                searchFiledrive.ShowDialog();
                searchFiledrive.Dispose();
            }
            catch (Exception ex)
            {

            }
            // The remove buttons are enabled after the dialog closes, even if no file was added or
            // the dialog failed.
            button_Remove.Enabled = true;
            button_RemoveAll.Enabled = true;
        }

        /// <summary>
        /// Adds the path of each ticked row to the presenter and shows one duplicate warning for
        /// the whole batch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void SearchFilesForm_EventAddDataTableLstOfFiles(DataTable p_objDataTable)
        {
            try
            {
                foreach (DataRow objDataRow in p_objDataTable.Rows)
                {
                    // Column 0 is the tick flag; Equals(true) counts only a boolean true, so false
                    // or DBNull rows are skipped. Column 2 holds the file path.
                    if (objDataRow[0].Equals(true))
                    {
                        if (!string.IsNullOrEmpty(objDataRow[2].ToString()))
                        {
                            m_objMainFormPresenter.AddFile(objDataRow[2].ToString());
                        }
                    }
                }
                // AddFile sets fileAlreadyAdded when it meets a duplicate. It is read once after
                // the loop and then reset, so three ticked rows with one duplicate give one alert,
                // and the next batch starts with the flag cleared.
                if (m_objMainFormPresenter.fileAlreadyAdded)
                {
                    SysUtil.ShowAlert(MessageClass.strAppTitle, "Files are already exist in the list. Duplicate files will be skipped.", Choice.Ok, IconType.Information);
                    this.m_objMainFormPresenter.fileAlreadyAdded = false;
                }
            }
            catch (Exception ex)
            { 
            }
        }
        # endregion
        # region Outlook is not Installed
        /// <summary>
        /// Keeps withoutlook and the four help controls in step with the check box; the radio
        /// handlers above also drive this through Checked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void chkboxUseOutlookMode_CheckedChanged(object sender, EventArgs e)
        {
            if (chkboxUseOutlookMode.Checked)
            { 
                this.withoutlook=true;
                this.linkLblMSOutlook.Visible = true;
                this.label3.Visible = true;
                this.linkLabel1.Visible = true;
                this.label5.Visible = true;
            }
            else
            {
                this.withoutlook=false;
                this.linkLblMSOutlook.Visible = false;
                this.label3.Visible = false;
                this.linkLabel1.Visible = false;
                this.label5.Visible = false;
            }
        }
        /// <summary>
        /// Opens a fixed help web page in the default handler; a failure to start is ignored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.support.ostmerge.example/outlook/how-to-increase-data-file-size-limit.html");

            }
            catch (Exception ex)
            { 
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void linkLblMSOutlook_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.support.ostmerge.example/outlook/outlook-not-installed-configured-properly.html");

            }
            catch (Exception ex)
            { 
            }
        }
#endregion

        /// <summary>
        /// components holds what the designer created for this form; base.Dispose then disposes the
        /// form's child controls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
