/*
 * Runs the merge and join page of the main form. Radio buttons set the mode and shared
 * MessageClass flags, and Browse picks a destination folder and tests that it can be written. The
 * Merge button validates the input, opens the duplicate log, applies the split-size cap and checks
 * free space, then starts a BackgroundWorker that calls the presenter's batch manager. The
 * completion handler finishes the progress bar, reports success and empties the temporary and
 * report folders through ProcessTempPath. The tab Selecting handler reads the process flags set
 * here to decide which tab changes to cancel.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Drawing;
using SysFramework.Tools;
using RalvoVik.Classes;
using System.Diagnostics;
using System.Xml.Serialization;
namespace RalvoVik
{
    public partial class MainForm : System.Windows.Forms.Form
    {


        #region Outlook Bit Format

        /// <summary>
        /// Method is used to get bit format of outlook
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetOutlookBitFormat()
        {
            // Reads the Bitness value from the registry keys for versions 14.0, 15.0 and 16.0 in
            // that order, stopping at the first key that has one. It maps that value
            // case-insensitively to "x86" or "x64". A value outside those two, or no key at all,
            // leaves the result empty. A 32-bit process returns "x86" without reading the
            // registry. After an exception is logged, the method returns whatever result was set
            // so far.
            string strRegistryKeyValue = "";
            string strReportValue = "";
            try
            {

                string keyName;
                // IntPtr.Size is the pointer size of the running process, so 8 means a 64-bit
                // process, which sees the 64-bit view of LocalMachine.
                if (IntPtr.Size == 8)
                {
                    keyName = "SOFTWARE\\Microsoft\\Office\\14.0\\Outlook";
                    // The key is opened read-only; a missing key gives null and is passed over.
                    RegistryKey myKey = Registry.LocalMachine.OpenSubKey(keyName, false);
                    if (myKey != null)
                    {
                        if (myKey.GetValueNames() != null && myKey.GetValueNames().Contains("Bitness"))
                        {
                            // Example: a stored "X64" lowers to "x64" and is reported as such.
                            // "arm64" matches neither case, so the report stays empty while
                            // strRegistryKeyValue is set, and that also stops the later keys from
                            // being tried.
                            strRegistryKeyValue = (string)myKey.GetValue("Bitness");

                            switch (strRegistryKeyValue.ToLower())
                            {
                                case "x86":
                                    strReportValue = "x86";
                                    break;
                                case "x64":
                                    strReportValue = "x64";
                                    break;
                            }
                        }
                        myKey.Close();
                    }
                    // The next version's key is read only when no Bitness string was found in the
                    // key before it.
                    if (strRegistryKeyValue == "" || strRegistryKeyValue == null)
                    {
                        keyName = "SOFTWARE\\Microsoft\\Office\\15.0\\Outlook";
                        myKey = Registry.LocalMachine.OpenSubKey(keyName, false);
                        if (myKey != null)
                        {
                            if (myKey.GetValueNames() != null && myKey.GetValueNames().Contains("Bitness"))
                            {
                                strRegistryKeyValue = (string)myKey.GetValue("Bitness");

                                switch (strRegistryKeyValue.ToLower())
                                {
                                    case "x86":
                                        strReportValue = "x86";
                                        break;
                                    case "x64":
                                        strReportValue = "x64";
                                        break;
                                }
                            }
                            myKey.Close();
                        }
                    }

                    if (strRegistryKeyValue == "" || strRegistryKeyValue == null)
                    {
                        keyName = "SOFTWARE\\Microsoft\\Office\\16.0\\Outlook";
                        myKey = Registry.LocalMachine.OpenSubKey(keyName, false);
                        if (myKey != null)
                        {
                            if (myKey.GetValueNames() != null && myKey.GetValueNames().Contains("Bitness"))
                            {
                                strRegistryKeyValue = (string)myKey.GetValue("Bitness");

                                switch (strRegistryKeyValue.ToLower())
                                {
                                    case "x86":
                                        strReportValue = "x86";
                                        break;
                                    case "x64":
                                        strReportValue = "x64";
                                        break;
                                }
                            }
                            myKey.Close();
                        }
                    }
                    return strReportValue;
                }
                // Reached only in a 32-bit process, where IntPtr.Size is 4; no registry lookup is
                // made.
                return "x86";
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" PstMergeFrmClass - GetOutlookBitFormat() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
            return strReportValue;
        }


        #endregion

        #region Form Events

        /// <summary>
        /// Exit form on click Exit Menu click
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToolStripMenuItem_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dataGridView_Display_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void radioButtonJoin_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // MergeContacts is cleared on every change of this button, checked or unchecked.
                MessageClass.MergeContacts = false;
                // This handler fires both when the Join button is checked and when it is
                // unchecked, so the choice is read from the Merge button. Any state where Merge is
                // not checked, the contact option included, records "Join".
                if (radioButtonMerge.Checked)
                {
                    mergejoinoption = "Merge";
                    // Clearing the duplicate option raises its CheckedChanged handler with Checked
                    // false, which does nothing, so no property dialog opens from here.
                    chkBox_RemoveDuplicates.Checked = false;
                    chkBox_RemoveDuplicates.Checked = false;
                }
                else
                {
                    mergejoinoption = "Join";
                }
                // The option is enabled again on every mode change; btn_MergePST_Click disables it
                // before starting the worker.
                chkBox_RemoveDuplicates.Enabled = true;
                chkBox_RemoveDuplicates.Enabled = true;
            }
            catch (Exception excep)
            {
                m_objLogFile.Error("MainForm Class ->radioButtonJoin_CheckedChanged() :: " + excep.Message);
                m_objLogFile.Error("Stack Strace :: " + excep.StackTrace);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void radioButtonMerge_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Unlike the Join handler, this one leaves mergejoinoption unchanged and resets
                // only the shared contact flag and the duplicate checkbox.
                MessageClass.MergeContacts = false;
                if (radioButtonMerge.Checked)
                {
                    chkBox_RemoveDuplicates.Checked = false;
                    chkBox_RemoveDuplicates.Checked = false;
                }
                chkBox_RemoveDuplicates.Enabled = true;
                chkBox_RemoveDuplicates.Enabled = true;
            }
            catch (Exception excep)
            {
                m_objLogFile.Error("MainForm Class ->radioButtonJoin_CheckedChanged() :: " + excep.Message);
                m_objLogFile.Error("Stack Strace :: " + excep.StackTrace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void radioButtonMergecontact_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs both when this button is checked and when it is unchecked, and each run
                // sets MergeContacts true. The duplicate option is cleared only when the button is
                // now checked.
                MessageClass.MergeContacts = true;
                if (radioButtonMergecontact.Checked)
                {
                    chkBox_RemoveDuplicates.Checked = false;
                }
                chkBox_RemoveDuplicates.Enabled = true;
                
            }
            catch (Exception excep)
            {
                m_objLogFile.Error("MainForm Class ->radioButtonJoin_CheckedChanged() :: " + excep.Message);
                m_objLogFile.Error("Stack Strace :: " + excep.StackTrace);
            }
        }
        #endregion

        #region  Browse button
        /// <summary>
        /// Method is used to Browse and get the PST Folder Path
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_Browse_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog offers a New Folder button, so a destination can be created while
                // browsing.
                openFolderBrowser.ShowNewFolderButton = true;
                if (openFolderBrowser.ShowDialog() == DialogResult.OK)
                {
                    txtSavePst.Text = openFolderBrowser.SelectedPath;
                    m_DestinationPath = txtSavePst.Text;
                    try
                    {
                        // This is a write test: it creates a file with a random name in the chosen
                        // folder, and DeleteOnClose removes it when the using block disposes the
                        // stream. Any failure lands in the catch, which shows an alert and clears
                        // both the text box and m_DestinationPath.
                        using (File.Create(m_DestinationPath + "\\" + Path.GetRandomFileName(), 1, FileOptions.DeleteOnClose)) { }
                    }
                    catch
                    {
                        SysUtil.ShowAlert(MessageClass.strAppTitle, "Access denied on selected destination.", Choice.Ok, IconType.Error);
                        txtSavePst.Text = "";
                        m_DestinationPath = "";
                    }
                }

                // The Merge button is enabled whether the dialog was confirmed, cancelled or the
                // write test failed. btn_MergePST_Click rejects an empty path on its own.
                btn_MergePST.Enabled = true;
            }
            catch (Exception excep)
            {
            }
        }
        #endregion

        #region Cancel button clike
        /// <summary>
        /// Exit form on cancel
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception excep)
            {
                m_objLogFile.Error("MainForm Class ->btn_Cancel_Click() :: " + excep.Message);
                m_objLogFile.Error("Stack Strace :: " + excep.StackTrace);
            }
        }
        #endregion

        #region Merge Button
        /// <summary>
        /// Method is used to merge the selected Pst
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_MergePST_Click(object sender, EventArgs e)
        {
            // The checks run in this order, and each returns early with an alert: fewer than two
            // listed files, an empty destination, then a path the regex rejects. After that the
            // destination fields and flags are set, the folder is created, the duplicate log is
            // opened, the split cap is applied and free space is checked. A return from the
            // split-size or free-space checks therefore comes after those earlier steps have
            // already run. The last step disables the inputs and starts the worker.
            try
            {
                Application.DoEvents();
                // Each grid row is one listed file, so a single file gives RowCount 1 and is
                // refused; a run needs at least two.
                if (dataGridView_Display.RowCount < 2)
                {
                    SysUtil.ShowAlert(MessageClass.strAppTitle, "Please select more than 1 OST file to proceed.", Choice.Ok, IconType.Exc);
                    return;
                }
                // Only the exact empty string is caught here; any other text goes on to the regex
                // below.
                if (txtSavePst.Text == "")
                {
                    Application.DoEvents();
                    SysUtil.ShowAlert(MessageClass.strAppName, "", "Please select folder to save merge OST file.", Choice.Ok, IconType.Exc);
                    return;
                }
                else
                {
                    try
                    {
                        // The regex accepts a drive letter with a colon, or a leading backslash,
                        // followed either by one backslash or by backslash-led segments without /
                        // : * ? < > " or |. For example, "C:\", "C:\Out\Merged" and
                        // "\\server\share" match. "C:" alone, "Out\Merged" and "C:\Out|x" do not
                        // match.
                        System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^(([a-zA-Z]\:)|(\\))(\\{1}|((\\{1})[^\\]([^/:*?<>""|]*))+)$");
                        if (!regex.IsMatch(txtSavePst.Text))
                        {
                            Application.DoEvents();
                            SysUtil.ShowAlert(MessageClass.strAppName, "", "Please select proper destination path to export.", Choice.Ok, IconType.Exc);
                            return;
                        }
                    }
                    catch (Exception excep)
                    {

                    }
                    string strDestPath = txtSavePst.Text;
                    // m_strfoldrPath and m_ReportDestPath carry the destination to the later steps
                    // of the run; createAltfilename may later replace m_strfoldrPath with a
                    // numbered folder.
                    m_strfoldrPath = txtSavePst.Text;
                    m_ReportDestPath = m_strfoldrPath;
                    // m_bProcessFlag is one of the conditions tabControl1_Selecting checks before
                    // it lets the merge-join tab open.
                    m_bProcessFlag = true;
                    m_bInitialProcessFlag = true;
                    // CreateDirectory also builds any missing parent folders along the path.
                    if (!Directory.Exists(strDestPath))
                    {
                        Directory.CreateDirectory(strDestPath);
                    }
                    // Join shows the folder tree; Merge and contact merge show the export grid.
                    if (radioButtonJoin.Checked)
                    {
                        Application.DoEvents();
                        tveFolderList.Visible = true;
                        tveFolderList.Enabled = true;
                        Application.DoEvents();
                    }
                    else
                    {
                        Application.DoEvents();
                        dataGridView_DisplayExport.Visible = true;
                        dataGridView_DisplayExport.Enabled = true;
                    }
                        // Duplicate.csv is written only when duplicate removal is on, and it sits
                        // directly in the destination folder.
                        if (chkBox_RemoveDuplicates.Checked)
                        {
                            Application.DoEvents();
                            m_filepath = m_strfoldrPath + "\\Duplicate.csv";
                            try
                            {
                                // The file is opened in append mode, so each run adds another
                                // header line after any earlier rows. The writer stays open in the
                                // field for the worker to use.
                                // A log left open by an earlier run (or one that returned early) is
                                // closed first, so the file can be opened again.
                                if (m_strmwrFile != null)
                                    m_strmwrFile.Close();
                                m_strmwrFile = new StreamWriter(m_filepath, true);
                                if (!radioButtonMergecontact.Checked)
                                {
                                    // The header depends on the mode: Join and Merge log subject
                                    // and sender, while contact merge logs the contact name.
                                    m_strmwrFile.WriteLine("FileName,FolderName,Subject,Senders Address");
                                }
                                else
                                {
                                    m_strmwrFile.WriteLine("FileName,FolderName,Name");
                                }
                                // The header is flushed at once, so it reaches the file even if
                                // the run ends before any rows are written.
                                m_strmwrFile.Flush();
                            }
                            catch (Exception ex)
                            {
                                m_objLogFile.Error("MainForm Class -> Duplicate.csv", ex);
                            }
                        }
                    // These alerts only inform the user; the run carries on after OK.
                    if (m_IsDemoVersion)
                    {
                        if (radioButtonJoin.Checked)
                        {
                            SysUtil.ShowAlert(MessageClass.strAppTitle, "Demo version joins only first 2 folders of each OST File.", Choice.Ok, IconType.Exc);
                        }
                        else
                        {
                            SysUtil.ShowAlert(MessageClass.strAppTitle, "Demo version merges only first 15 items of each folder of OST Files.", Choice.Ok, IconType.Exc);
                        }
                    }


                    if (chkBox_Splitsize.Checked)
                    {
                        if (string.IsNullOrEmpty(DomainUpDown_Size.Text))
                        {
                            SysUtil.ShowAlert(MessageClass.strAppTitle, "Please select split pst size to continue.", Choice.Ok, IconType.Exc);
                            return;
                        }
                        else
                        {
                            // The cap is only ever lowered: a smaller chosen size replaces
                            // MessageClass.MaxPSTSize, and a larger one leaves it as it is.
                            // Example: 500 in MB gives 500 × 1024 × 1024 = 524,288,000 bytes,
                            // which becomes the cap if the current cap is larger. SelectedItem
                            // must be set, otherwise ToString throws into the outer catch.
                            if (comboBox_SplitSize.SelectedItem.ToString() == "MB")
                            {
                                if (MessageClass.MaxPSTSize > ((long)DomainUpDown_Size.Value * 1024 * 1024))
                                {
                                    MessageClass.MaxPSTSize = (int)DomainUpDown_Size.Value * 1024 * 1024;
                                }

                            }
                            else
                            {
                                // Any unit other than MB is treated as GB. For example, 2 gives 2
                                // × 1024³ = 2,147,483,648 bytes, computed as long.
                                if (MessageClass.MaxPSTSize > ((long)DomainUpDown_Size.Value * 1024 * 1024 * 1024))
                                {
                                    MessageClass.MaxPSTSize = (long)DomainUpDown_Size.Value * 1024 * 1024 * 1024;
                                }

                            }
                        }
                    }
                    if (chkBox_Splitsize.Checked && string.IsNullOrEmpty(DomainUpDown_Size.Text))
                    {
                        SysUtil.ShowAlert(MessageClass.strAppName, "Please select split pst size to continue.", Choice.Ok, IconType.Exc);
                        return;
                    }

                    // GetFreeSpace returns gigabytes, so multiplying by 1024 gives megabytes, and
                    // the prompt appears below 10 MB. For example, 0.005 GB becomes 5.12 MB and
                    // triggers it. When free space cannot be read, the method returns
                    // double.MaxValue, whose product is infinity and is never below 10.
                    double lngFreeSpace = GetFreeSpace(txtSavePst.Text);
                    if ((lngFreeSpace * 1024) < 10)
                    {
                        if (SysUtil.ShowAlert(MessageClass.strAppTitle, "Please free up drive space and click YES to continue or NO to cancel.", Choice.YesNo, IconType.Exc) == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                        else
                        {
                            lngFreeSpace = GetFreeSpace(txtSavePst.Text);
                            // After the first Yes, the loop only continues while free space is
                            // under 1 MB. A result of 0 keeps prompting until the user chooses No.
                            while ((lngFreeSpace * 1024) < 1)
                            {
                                if (SysUtil.ShowAlert(MessageClass.strAppTitle, "Please free up drive space and click YES to continue or NO to cancel.", Choice.YesNo, IconType.Exc) == System.Windows.Forms.DialogResult.No)
                                {
                                    return;
                                }
                                lngFreeSpace = GetFreeSpace(txtSavePst.Text);
                            }
                        }
                    }
                    // The inputs for files, destination, mode and options are disabled, so the
                    // choices made above cannot change once the worker has started.
                    button_AddFile.Enabled = false;
                    button_AddFolder.Enabled = false;
                    button_Remove.Enabled = false;
                    button_RemoveAll.Enabled = false;
                    ToolStripMenuItem_AddFile.Enabled = false;
                    chkBox_Splitsize.Enabled = false;
                    chkBox_RemoveDuplicates.Enabled = false;
                    chkBox_RemoveDuplicates.Enabled = false;
                    btn_MergePST.Enabled = false;
                    radioButtonJoin.Enabled = false;
                    radioButtonMerge.Enabled = false;
                    radioButtonMergecontact.Enabled = false;
                    btn_Browse.Enabled = false;
                    ToolStripMenuItem_AddFolder.Enabled = false;
                    // A new worker is created for each run. DoWork runs f_objBG_DoWork on a
                    // thread-pool thread. RunWorkerCompleted is raised back on the UI thread
                    // because the worker is started from it, so the completion handler can update
                    // controls.
                    BackgroundWorker f_objBG = new BackgroundWorker();
                    f_objBG.DoWork += new DoWorkEventHandler(f_objBG_DoWork);
                    f_objBG.RunWorkerCompleted += new RunWorkerCompletedEventHandler(f_objBG_RunWorkerCompleted);
                    f_objBG.RunWorkerAsync();
                    // Brings the progress page into view while the worker runs.
                    tabMergeOST.SelectedTab = tpMerge;
                }
            }
            catch (Exception excep)
            {
                m_objLogFile.Error("MainForm Class ->btn_Cancel_Click() :: " + excep.Message);
                m_objLogFile.Error("Stack Strace :: " + excep.StackTrace);
            }
        }
        #endregion

        #region Merging completed
        /// <summary>
        /// Removes characters that are not allowed in file names
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string RemoveInvalidCharsForPST(string p_strName)
        {
            // Removes each character listed by Path.GetInvalidFileNameChars, then any colon, and
            // returns null or empty input unchanged. Example on Windows: "Inbox: 2/3" loses ':'
            // and '/' and becomes "Inbox 23".
            if (!String.IsNullOrEmpty(p_strName))
            {
                foreach (char c in System.IO.Path.GetInvalidFileNameChars())
                {
                    if (p_strName.Contains(c.ToString()))
                    {
                        p_strName = p_strName.Replace(c.ToString(), "");
                    }
                }
                // The set returned by GetInvalidFileNameChars depends on the platform, so the
                // colon is removed explicitly to be sure it is gone wherever the code runs.
                p_strName = p_strName.Replace(":", "");
            }
            return p_strName;
        }

        /// <summary>
        /// Method is called when PST merging is over
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void f_objBG_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread once the worker has ended, whether its work returned normally
            // or threw.
            try
            {
                try
                {
                    // Forces the bar to 100 and renames the stop button to Close. Any failure here
                    // is ignored, so the alerts and cleanup below still run.
                    if (progressBar_ExportReport.Value != 100)
                    {
                        progressBar_ExportReport.Value = 100;
                        Application.DoEvents();
                    }
                    btn_stopMerge.Text = "Close";
                }
                catch (Exception exp)
                { }
                
                // processCompleted decides whether a success alert appears, and the wording
                // follows the Join button's current state.
                if (processCompleted)
                {
                    if (radioButtonJoin.Checked)
                    {
                        SysUtil.ShowAlert(MessageClass.strAppName, "The OST files have been joined successfully.", Choice.Ok, IconType.Exc);
                    }
                    else
                    {
                        SysUtil.ShowAlert(MessageClass.strAppName, "The OST files have been merged successfully.", Choice.Ok, IconType.Exc);
                    }
                }

                try
                {
                    // Empties MessageClass.TempPath but keeps the folder itself, then empties and
                    // deletes the Report and Temp folders under the startup path. Directory.Delete
                    // without recursion needs an empty folder. Anything ProcessTempPath could not
                    // remove makes it throw, and the catch then skips the rest of this block.
                    ProcessTempPath(MessageClass.TempPath);

                    if (Directory.Exists(Application.StartupPath + "\\Report"))
                    {
                        ProcessTempPath(Application.StartupPath + "\\Report");
                        Directory.Delete(Application.StartupPath + "\\Report");
                    }
                    if (Directory.Exists(Application.StartupPath + "\\Temp"))
                    {
                        ProcessTempPath(Application.StartupPath + "\\Temp");
                        Directory.Delete(Application.StartupPath + "\\Temp");
                    }
                }
                catch (Exception exp)
                { }
                // processCompleted is set true after every completion. m_folderprocess is cleared,
                // so tabControl1_Selecting stops cancelling tab changes for that reason.
                processCompleted = true;

                m_folderprocess = false;
            }
            catch (Exception excep)
            { }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void f_objBG_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, so it must not touch form controls directly. JoinPST is
            // the call made for every mode started from btn_MergePST_Click.
            m_objMainFormPresenter.m_objBatchOSTManager.JoinPST();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void f_objBagW_DoWork(object sender, DoWorkEventArgs e)
        {
            // Set before the work starts, so tabControl1_Selecting cancels tab changes while
            // MergeJoin runs. It is set back to false in f_objBG_RunWorkerCompleted.
            m_folderprocess = true;
            m_objMainFormPresenter.m_objBatchOSTManager.MergeJoin();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void f_objBagW_RunWorkerCompleted(object sender, RunWorkerCompletedEventHandler e)
        { }

        /// <summary>
        /// Deletes the contents of the Temp directory
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ProcessTempPath(string p_strTempPath)
        {
            // Works depth-first: each subfolder is emptied by the recursive call and then deleted
            // if it holds nothing, and finally the files directly in p_strTempPath are deleted.
            // The folder passed in is kept. Each call has its own catch, so a failure inside one
            // subfolder is logged and leaves that subfolder in place while its parent goes on. A
            // missing p_strTempPath makes GetDirectories throw, and that is logged too.
            string _STR_METHOD_NAME = "ProcessTempPath";
            try
            {
                DirectoryInfo objDirInfo = new DirectoryInfo(p_strTempPath);
                foreach (DirectoryInfo objCurrentDir in objDirInfo.GetDirectories())
                {
                    string strSubDirPath = objCurrentDir.FullName;
                    if (Directory.Exists(strSubDirPath))
                    {
                        ProcessTempPath(strSubDirPath);
                    }
                    if (File.Exists(strSubDirPath))
                    {
                        foreach (FileInfo objFile in objCurrentDir.GetFiles())
                        {
                            objFile.Delete();
                        }
                    }

                    // The disk is checked again after the recursion, so a subfolder is removed
                    // only when every item inside it was deleted.
                    if ((Directory.GetFiles(strSubDirPath).Length == 0) && (Directory.GetDirectories(strSubDirPath).Length == 0))
                    {
                        objCurrentDir.Delete();
                    }
                }

                foreach (FileInfo objFileInfo in objDirInfo.GetFiles())
                {
                    objFileInfo.Delete();
                }
            }
            catch (Exception exp)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + _STR_METHOD_NAME, exp);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetTotalFileSize(ArrayList p_FileList)
        {
            // Sums the lengths of all listed files and returns gigabytes rounded to two decimals,
            // built from whole megabytes plus the leftover kilobytes. Example: 1,610,612,736 bytes
            // gives 1536 MB and 0 KB, and 1536 / 1024 = 1.5. A missing file or a non-string entry
            // throws, and the result is then 0.
            double lngTotalSize = 0;
            double lngTotalBytes = 0;
            double lngWholeMB = 0;
            double lngRemainderKB = 0;
            try
            {
                foreach (string strFileName in p_FileList)
                {
                    FileInfo objfileinfo = new FileInfo(strFileName);
                    lngTotalBytes = lngTotalBytes + objfileinfo.Length;
                }

                // Example: 5,000,000 bytes gives 4 whole MB plus 786.8125 KB left over, about 4.77
                // MB, which rounds to 0.00 GB. Totals of a few megabytes therefore report as 0.
                lngWholeMB = Math.Floor(lngTotalBytes / (1024 * 1024));
                lngRemainderKB = lngTotalBytes % (1024 * 1024) / 1024;

                lngTotalSize = Math.Round(((lngWholeMB + (lngRemainderKB / 1024)) / 1024), 2);
            }
            catch (Exception excep)
            {
                m_objLogFile.Error("PstMergeFrmClass-> GetTotalFileSize()", excep);
                lngTotalSize = 0;
            }
            return lngTotalSize;
        }

        /// <summary>
        /// Returns free space on the destination's drive in GB, rounded to two decimals. Where it
        /// cannot be read, such as on a network share, which has no drive, it returns
        /// double.MaxValue, so the run is not held up asking to free space.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetFreeSpace(string p_strDestPath)
        {
            double lngFreeSpace = 0;
            double lngWholeMB = 0;
            double lngRemainderKB = 0;
            try
            {
                // Only the root of the path is used, so the destination folder need not exist yet.
                // The full path gives the root the system resolves ("/" under Mono for "C:\...").
                DriveInfo objDriveInfo = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(p_strDestPath)));
                // TotalFreeSpace counts all free bytes on the volume and ignores per-user quotas,
                // unlike AvailableFreeSpace.
                double lngFreeBytes = objDriveInfo.TotalFreeSpace;
                lngWholeMB = Math.Floor(lngFreeBytes / (1024 * 1024));
                lngRemainderKB = lngFreeBytes % (1024 * 1024) / 1024;
                // Uses the same conversion as GetTotalFileSize. For example, 10,737,418,240 free
                // bytes are 10240 whole MB and 0 KB, which gives 10.0 GB.
                lngFreeSpace = Math.Round(((lngWholeMB + (lngRemainderKB / 1024)) / 1024), 2);
            }
            catch (Exception excep)
            {
                m_objLogFile.Error("PstMergeFrmClass-> GetFreeSpace()", excep);
                lngFreeSpace = double.MaxValue;
            }
            return lngFreeSpace;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createAltfilename(String p_strPathToSave)
        {

            try
            {
                // Picks the output folder name under p_strPathToSave. If a folder with that name
                // already exists, the first free numbered name from getNewPstName is used and
                // stored in both m_strNwFolderpath and m_strfoldrPath. If it does not exist,
                // neither field is changed here.
                Application.DoEvents();
                string strPstName = string.Empty;
                // When no user name is set, the fixed name "PrinoVexMerge" is used.
                if (m_strnwPSTUsername != null)
                {
                    strPstName = m_strnwPSTUsername;
                }
                else
                {
                    strPstName = "PrinoVexMerge";
                }

                String destpath = Path.Combine(p_strPathToSave, strPstName);
                if (Directory.Exists(destpath))
                {
                    strPstName = getNewPstName(p_strPathToSave, strPstName);
                    Application.DoEvents();
                    destpath = Path.Combine(p_strPathToSave, strPstName);
                    m_strNwFolderpath = destpath;
                    m_strfoldrPath = m_strNwFolderpath;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MainForm Class -> createAltfilename() : " + ex.Message);
                m_objLogFile.Error(" MainForm Class ->  : " + ex.StackTrace);
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getNewPstName(string p_strDestPath, string p_strPstName)
        {
            // Tries "name(1)" through "name(99)" and returns the first one whose folder does not
            // exist. Example: with "Merge" and "Merge(1)" present, the result is "Merge(2)". If
            // all 99 exist, the loop ends on "name(99)", which is returned even though that folder
            // exists.
            String strNewPstName = null;
            try
            {
                int i;
                for (i = 1; i < 100; i++)
                {
                    string strFolderPath;
                    strNewPstName = p_strPstName + "(" + i + ")";
                    Application.DoEvents();
                    strFolderPath = Path.Combine(p_strDestPath, strNewPstName);

                    if (!Directory.Exists(strFolderPath))
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception, such as invalid path characters in Path.Combine, the last name
                // built is returned; it is null if the very first attempt failed.
                MessageBox.Show("Please provide another foldername");
            }

            return strNewPstName;
        }

        /// <summary>
        /// Value validate event of split size
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void domainUpDown_Size_Validated(object sender, EventArgs e)
        {
            try
            {
                
                {
                    // Only an empty entry is replaced: 50 when the unit is MB, and 1 for any other
                    // unit. A value the user typed is left as it is.
                    if (string.IsNullOrEmpty(DomainUpDown_Size.Text))
                    {
                        if (comboBox_SplitSize.SelectedItem.ToString() == "MB")
                        {
                            DomainUpDown_Size.Text = "50";
                        }
                        else
                        {
                            DomainUpDown_Size.Text = "1";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MainForm Class -> domainUpDown_Size_Validated() : " + ex.Message);
                m_objLogFile.Error(" MainForm Class ->  : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Enables the numeric textbox and combobox for split size based on split size checkbox
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chkBox_Splitsize_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The size and unit controls can be used only while splitting is turned on.
                if (chkBox_Splitsize.Checked)
                {
                    DomainUpDown_Size.Enabled = true;
                    comboBox_SplitSize.Enabled = true;
                }
                else
                {
                    DomainUpDown_Size.Enabled = false;
                    comboBox_SplitSize.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MainForm Class -> chkBox_Splitsize_CheckedChanged() : " + ex.Message);
                m_objLogFile.Error(" MainForm Class ->  : " + ex.StackTrace);
            }
        }
        #endregion

        #region Remove duplicate message check box
        /// <summary>
        /// Enables the MD5 Properties dialog window if Remove Duplicate Checkbox is checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chkBox_RemoveDuplicates_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a change to checked does anything. The property dialog's panel is set up
                // for the current mode and then shown modally, and the code after ShowDialog runs
                // once the dialog closes.
                if (chkBox_RemoveDuplicates.Checked)
                {
                    SetFilterScreen();
                    m_MD5_PropertiesObj.ShowDialog();

                    // In Merge mode, the MessageClass mail flags are copied into the dialog's
                    // properties and the contact flags are cleared. Any other mode, Join included,
                    // copies the contact checkboxes into MessageClass and clears the mail flags.
                    if (radioButtonMerge.Checked)
                    {
                        m_MD5_PropertiesObj.BCC_Property = MessageClass.BCC_Property;
                        m_MD5_PropertiesObj.Body_Property = MessageClass.Body_Property;
                        m_MD5_PropertiesObj.CC_Property = MessageClass.CC_Property;
                        m_MD5_PropertiesObj.Attachment = MessageClass.Attachment;
                        m_MD5_PropertiesObj.Transport_Message_Property = MessageClass.Transport_Message_Property;
                        m_MD5_PropertiesObj.From_Property = MessageClass.From_Property;
                        m_MD5_PropertiesObj.To_Property = MessageClass.To_Property;
                        m_MD5_PropertiesObj.Subject = MessageClass.Subject;
                        m_MD5_PropertiesObj.MessageID_Property = MessageClass.Message_ID;
                        MessageClass.EmailID = false;
                        MessageClass.EmailID2 = false;
                        MessageClass.EmailID3 = false;
                        MessageClass.FileAs = false;
                        MessageClass.IMAddress = false;
                        MessageClass.FirstName = false;
                        MessageClass.LastName = false;
                        MessageClass.GroupMembers = false;
                        MessageClass.GroupName = false;
                    }
                    else
                    {
                        MessageClass.CompanyName = objContactFields.Company_checkbox.Checked;
                        MessageClass.EmailID = objContactFields.Emailid_checkbox.Checked;
                        MessageClass.EmailID2 = objContactFields.Emailid2_checkbox.Checked;
                        MessageClass.EmailID3 = objContactFields.Emailid3_checkbox.Checked;
                        MessageClass.FileAs = objContactFields.Fileas_checkbox.Checked;
                        MessageClass.IMAddress = objContactFields.IMAddress_checkbox.Checked;
                        MessageClass.FirstName = objContactFields.FN_checkbox.Checked;
                        MessageClass.LastName = objContactFields.LN_checkbox.Checked;
                        MessageClass.GroupMembers = objContactFields.checkBox_GrpMember.Checked;
                        MessageClass.GroupName = objContactFields.checkBox_GrpName.Checked;
                        MessageClass.BCC_Property = false;
                        MessageClass.Body_Property = false;
                        MessageClass.CC_Property = false;
                        MessageClass.From_Property = false;
                        MessageClass.To_Property = false;
                        MessageClass.Transport_Message_Property = false;
                        MessageClass.Subject = false;
                        MessageClass.Attachment = false;
                        MessageClass.Message_ID = false;
                    }

                    // If the dialog was closed without OK, the box is unchecked again. That raises
                    // this handler once more with Checked false, which returns without showing the
                    // dialog.
                    if (!m_MD5_PropertiesObj.m_IsOKclicked)
                    {
                        ((CheckBox)sender).Checked = false;
                    }
                    
                }
            }
            catch (Exception ex)
            { }
        }
        #endregion

        #region Add filters

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetFilterScreen()
        {
            try
            {
                // Moves either the mail property group or the contact field panel into the
                // dialog's panel2 and removes the other first, so only one set of choices shows.
                // Controls.Find searches all nested controls; if panel2 is missing, objCont[0]
                // throws and the catch ignores it. In Join mode neither branch runs, and the panel
                // keeps whatever it held last.
                if (radioButtonMerge.Checked == true)
                {
                    Control[] objCont = m_MD5_PropertiesObj.Controls.Find("panel2", true);
                    objCont[0].Controls.Remove(objContactFields);
                    this.m_MD5_PropertiesObj.groupBox1.Dock = DockStyle.Fill;
                    objCont[0].Controls.Add(this.m_MD5_PropertiesObj.groupBox1);
                }
                else if (radioButtonMergecontact.Checked == true)
                {
                    Control[] objCont = m_MD5_PropertiesObj.Controls.Find("panel2", true);
                    objCont[0].Controls.Remove(this.m_MD5_PropertiesObj.groupBox1);
                    objContactFields.Dock = DockStyle.Fill;
                    objCont[0].Controls.Add(objContactFields);
                }
            }
            catch (Exception ex)
            { }
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void supportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the SupportLink app setting through the shell. If that throws, the same
                // value is passed as the argument to a browser executable, and a second failure is
                // ignored.
                System.Diagnostics.Process.Start(System.Configuration.ConfigurationManager.AppSettings["SupportLink"]);
            }
            catch (Exception e1)
            {
                try
                {
                    System.Diagnostics.Process.Start("IExplore.exe", System.Configuration.ConfigurationManager.AppSettings["SupportLink"]);
                }
                catch (Exception e2)
                {

                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // The checks run in order, and the first match decides. While m_bProcessFlagStart is
            // true, every branch that could allow a change is skipped and the last one cancels, so
            // the tabs are locked. Otherwise the merge tab needs at least two files, and the
            // filter tab needs at least one of the three destination or profile fields filled.
            // m_folderprocess cancels any change not already decided above, and the merge-join tab
            // needs both m_filterType and m_bProcessFlag.
            if (tabMergeOST.SelectedTab == tpMerge && dataGridView_Display.RowCount < 2 && !(m_bProcessFlagStart))
            {
                e.Cancel = true;
            }
            else if (tabMergeOST.SelectedTab == tpMerge && dataGridView_Display.RowCount >= 2 && !(m_bProcessFlagStart))
            {
                // The tab that is already selected is assigned again, and the change goes ahead.
                tabMergeOST.SelectedTab = tpMerge;
            }
            else if (tabMergeOST.SelectedTab == tbFilter && txtdestMergeNew.Text == "" && txbDestExistingpst.Text == "" && combOutlookProfile.Text == "" && !(m_bProcessFlagStart))
            {
                e.Cancel = true;
            }
            else if (m_folderprocess)
                e.Cancel = true;
            else if (tabMergeOST.SelectedTab == tbMergeJoin && !m_filterType && !(m_bProcessFlagStart))
            {
                e.Cancel = true;
            }
            else if (tabMergeOST.SelectedTab == tbMergeJoin && !m_bProcessFlag && !(m_bProcessFlagStart))
            {
                e.Cancel = true;
            }
            else if (m_bProcessFlagStart)
                e.Cancel = true;
        }
    }
}
