/*
 * Drives the main form's wizard for combining OST files: adding sources, choosing merge or join,
 * picking a destination, setting item-type filters and split size, then running the job on a
 * background worker and reporting the result. btnNext_Click leaves the add tab, fills the Outlook
 * profile list and starts folder loading. btnselectNext_Click checks the destination, and
 * btnNextafterFilter_Click builds checkItemType and starts the merge, whose completion handler
 * finishes the UI and removes temp folders. The handlers share form fields such as m_FolderList,
 * m_flagSelectedFolder, m_folderprocess, m_DestinationPath, m_destinationDirPath,
 * m_ReportDestPath, m_OutlookProfName and processCompleted, so each step relies on the earlier
 * ones having set them.
 */
using Microsoft.Win32;
using log4net;
using CDT.Reader;
using CDT.ReaderManager;
using Redemption;
using SysFramework.Tools;
using CDT.SysMessagingItems;
using RalvoVik.Classes;
using RalvoVik.View;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Hashtable = System.Collections.Hashtable;

namespace RalvoVik
{
    public partial class MainForm : Form
    {
        #region Common Function

        /// <summary>
        /// Opens the folder that holds the merged PST shown in the label; Path.GetDirectoryName
        /// drops the file name first. Any failure, such as an empty label or a missing folder, is
        /// swallowed so the click does nothing.
        /// </summary>
        private void lnklbl_MergedPSTPathvalue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(Path.GetDirectoryName(lnklbl_MergedPSTPathvalue.Text));
            }
            catch (Exception) { }
        }

        #endregion Common Function

        #region Convert Tab

        #region StopConversion

        /// <summary>
        /// Serves as both Stop and Close: processCompleted picks the prompt, and on Yes the same
        /// steps run in either case. Pending reports are saved and then the running process is
        /// killed, which ends the application together with any background merge still in progress.
        /// </summary>
        private void btn_stopMerge_Click(object sender, EventArgs e)
        {
            try
            {
                if (processCompleted)
                {
                    DialogResult close = SysUtil.ShowAlert("PrinoVex OST Merge", "Are you sure you want to close the application ?", Choice.YesNo, IconType.Question);

                    if (close == DialogResult.No)
                        return;
                }
                else
                {
                    DialogResult stop = SysUtil.ShowAlert("PrinoVex OST Merge", "Are you sure that you want to stop the process ?", Choice.YesNo, IconType.Question);

                    if (stop == DialogResult.No)
                        return;
                }

                try
                {
                    // The bar is forced to 100 and DoEvents lets it repaint before the process is
                    // killed below.
                    if (progressBar_ExportReport.Value != 100)
                    {
                        progressBar_ExportReport.Value = 100;
                        Application.DoEvents();
                    }
                    // Export and failed reports are saved before the kill so results gathered so
                    // far are kept; errors here are ignored so the kill still happens.
                    if (m_objMainFormPresenter.m_objBatchOSTManager != null)
                    {
                        if (m_objMainFormPresenter.m_objBatchOSTManager.ExportReport != null)
                            m_objMainFormPresenter.m_objBatchOSTManager.m_obj_report.SaveReport(m_objMainFormPresenter.m_objBatchOSTManager.ExportReport);
                        if (m_objMainFormPresenter.m_objBatchOSTManager.FailedReport != null)
                            m_objMainFormPresenter.m_objBatchOSTManager.m_obj_report.SaveReport(m_objMainFormPresenter.m_objBatchOSTManager.FailedReport);
                    }
                }
                catch (Exception)
                {
                }

                string AssemblyName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;


                // The Id test matches only the current process, so at most one process is killed,
                // and only when its name starts with the assembly name.
                foreach (Process k in Process.GetProcesses())
                {
                    if (k.Id == Process.GetCurrentProcess().Id && k.ProcessName.StartsWith(AssemblyName))
                    {
                        k.Kill();
                    }
                }
            }
            catch (Exception)
            { }
        }

        #endregion StopConversion

        #endregion Convert Tab

        #region Prerequisite Checking

        /// <summary>
        /// Deletes any earlier Prerequisite.txt in the startup folder and then calls
        /// checkRequisition with true; errors are logged with message and stack trace instead of
        /// reaching the user.
        /// </summary>
        private void prerequisiteToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            try
            {
                string path = Application.StartupPath + "\\Prerequisite.txt";

                if (File.Exists(path))
                    File.Delete(path);

                checkRequisition(true);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MainForm Class -> checkPrerequisiteToolStripMenuItem_Click() :: " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }

        #endregion Prerequisite Checking

        #region Mail Form Tool strip = Display Name

        /// <summary>
        /// Sets the size spinner's range for the chosen unit and resets the value to its minimum.
        /// The MB branch scales the shared limit by 1024, so a limit of 20 gives 50 to 20480 in MB
        /// and 1 to 20 otherwise.
        /// </summary>
        private void comboBox_SplitSize_SelectedValueChanged(object sender, EventArgs e)
        {
            if (comboBox_SplitSize.SelectedItem.ToString() == "MB")
            {
                DomainUpDown_Size.Minimum = 50;
                DomainUpDown_Size.Maximum = Classes.MessageClass.Max_sizeSupportedByOutlook * 1024;
                DomainUpDown_Size.Value = 50;
            }
            else
            {
                DomainUpDown_Size.Minimum = 1;
                DomainUpDown_Size.Maximum = Classes.MessageClass.Max_sizeSupportedByOutlook;
                DomainUpDown_Size.Value = 1;
            }
        }

        #region All Other ToolSTrip Events

        /// <summary>
        /// Adds every file the presenter finds in a chosen folder. The dialog result is not
        /// checked; a cancelled dialog leaves SelectedPath empty, so nothing is added.
        /// </summary>
        private void ToolStripMenuItem_AddFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folder = null;

            try
            {
                folder = new FolderBrowserDialog();
                folder.ShowNewFolderButton = false;
                folder.ShowDialog();
                
                if (!string.IsNullOrEmpty(folder.SelectedPath))
                {
                    m_objMainFormPresenter.AddFolder(folder.SelectedPath);
                }
                
                // Action buttons are enabled only once the grid has at least one row, whether from
                // this add or an earlier one.
                if (dataGridView_Display.RowCount > 0)
                {
                    btn_Browse.Enabled = true;
                    button_Remove.Enabled = true;
                    button_RemoveAll.Enabled = true;
                    btn_MergePST.Enabled = true;
                }
                // The presenter sets fileAlreadyAdded while adding; it is reset after the warning
                // so the next add starts without it.
                if (m_objMainFormPresenter.fileAlreadyAdded == true)
                {
                    SysUtil.ShowAlert(MessageClass.strAppTitle, "Few added files are already exist in the list. Duplicate files will be skipped.", Choice.OK, IconType.Warning);
                    m_objMainFormPresenter.fileAlreadyAdded = false;
                }
            }
            catch (Exception)
            {

            }
        }

        #endregion All Other ToolSTrip Events

        #endregion Mail Form Tool strip = Display Name

        #region Hotkey function
        /// <summary>
        /// Form-level hotkeys: Keys.ToString on a key with a modifier yields text such as "M, Alt",
        /// so Alt+M clicks Remove and Alt+L clicks Remove All. The base method still runs for every
        /// key, so normal key handling is kept and its result is returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData.ToString())
            {
                case "M, Alt":
                    button_Remove.PerformClick();
                    break;
                case "L, Alt":
                    button_RemoveAll.PerformClick();
                    break;
            }
            
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion Hotkey function

        #region Link Label Events

        /// <summary>
        /// Opens the report path through the shell; failures such as a missing path are ignored.
        /// </summary>
        private void lnklbl_ReportPathvalue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(lnklbl_ReportPathvalue.Text);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same action as the handler above, bound to the same link label under a second name.
        /// </summary>
        private void lnklbl_ReportPathvalue_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(lnklbl_ReportPathvalue.Text);
            }
            catch (Exception) { }
        }

        #endregion Link Label Events

        #region Mail Form ToolStrip - Display Name Functions

        /// <summary>
        /// Shows the Name dialog and keeps its user name for the new PST; a null result, as when
        /// the dialog gives no name, leaves the earlier m_strnwPSTUsername in place.
        /// </summary>
        private void toolstrip_displayname_Click(object sender, EventArgs e)
        {
            Name nameobj = new Name();

            nameobj.ShowDialog();
            if (nameobj.m_strUsername != null)
            {
                m_strnwPSTUsername = nameobj.m_strUsername;
            }
        }

        #endregion Mail Form ToolStrip - Display Name Functions

        private void groupBoxAdvanceOption_Enter(object sender, EventArgs e)
        {

        }

        private void lbl_Join_Click(object sender, EventArgs e)
        {

        }

        #region Merge Next And Back Function

        /// <summary>
        /// Leaves the merge tab for the filter tab only when every check passes; each failed check
        /// shows an alert and returns without changing tabs.
        /// </summary>
        private void btnselectNext_Click(object sender, EventArgs e)
        {
            // m_folderprocess stays true while the folder tree loads; it is cleared by stopScan or
            // by the loading worker's completion.
            if (m_folderprocess)
            {
                SysUtil.ShowAlert("PrinoVex OST Merge", " Folder still loading please do not proceed.");
                return;
            }

            // Both modes apply the same rule and differ only in the message wording: choosing
            // selected folders requires m_FolderList to hold at least one folder.
            if (radioButtonMerge.Checked)
            {
                if (m_flagSelectedFolder && m_FolderList.Count == 0)
                {
                    SysUtil.ShowAlert("PrinoVex OST Merge", "There is no Folder(s) selected. Please select Folder(s) for Merge.");
                    return;
                }
            }
            else
            {
                if (m_flagSelectedFolder && m_FolderList.Count == 0)
                {
                    SysUtil.ShowAlert("PrinoVex OST Merge", "There is no Folder(s) selected. Please select Folder(s) for Join.");

                    return;
                }
            }

            #region Check Destination Folder Option

            // The three destination checks run one after another, and the last checked option
            // decides m_newpstcreate, the split checkbox and m_OutlookProfName. PST destinations
            // clear the profile name, so btnNextafterFilter will not use the profile report
            // folder.
            if (rdobtnMergePst.Checked == true)
            {
                m_newpstcreate = true;
                if (txtdestMergeNew.Text == "")
                {
                    SysUtil.ShowAlert(MessageClass.strAppName, "Destination path should not be empty.");
                    return;
                }
                sysSplitPSTChkb.Enabled = true;


                m_OutlookProfName = "";
            }

            if (rdobtnMergeExistingPst.Checked)
            {
                m_newpstcreate = false;
                if (txbDestExistingpst.Text == "")
                {
                    SysUtil.ShowAlert(MessageClass.strAppName, "Please select Existing PST file for merge into it.");
                    return;
                }
                sysSplitPSTChkb.Enabled = true;


                m_OutlookProfName = "";
            }

            // A profile destination needs a profile list filled by btnNext_Click and a chosen
            // name; split output is turned off and unchecked because it applies only to PST
            // destinations.
            if (rdobtnMergeOF.Checked == true)
            {
                m_newpstcreate = false;
                if (combOutlookProfile.Items.Count == 0)
                {
                    SysUtil.ShowAlert(MessageClass.strAppName, "Please configure outlook profile.");
                    return;
                }
                if (combOutlookProfile.Text == "")
                {
                    SysUtil.ShowAlert(MessageClass.strAppName, "Please select outlook profile.");
                    return;
                }
                else
                {
                    sysSplitPSTChkb.Enabled = false;
                    sysSplitPSTChkb.Checked = false;

                    m_OutlookProfName = combOutlookProfile.Text;
                }

            }

            tabMergeOST.SelectedTab = tbFilter;

            #endregion Check Destination Folder Option
        }

        /// <summary>
        /// Returns to the add tab and undoes what btnNext_Click set up: it turns adding back on,
        /// empties the profile list so the next Next does not add duplicates, stops loading and
        /// resets folder selection to all folders.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem_AddFile.Enabled = true;
                ToolStripMenuItem_AddFolder.Enabled = true;

                if (combOutlookProfile.Items.Count > 0)
                    combOutlookProfile.Items.Clear();

                stopScan();
                tabMergeOST.SelectedTab = tpAdd;

                // Only the node at index 0 is removed, which is the tree's root as loaded, so its
                // subtree goes with it.
                if (tveFolderList.Nodes.Count > 0)
                    tveFolderList.Nodes.RemoveAt(0);                                
                pictureBox1.Visible = true;

                rdoMergeAllFolders.Checked = true;
                m_flagSelectedFolder = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Calls stopScanSet(false) on the batch manager; btnNext_Click calls it before starting a
        /// new folder-loading worker.
        /// </summary>
        private void stopScanSet()
        {
            m_objMainFormPresenter.m_objBatchOSTManager.stopScanSet(false);
        }

        /// <summary>
        /// Calls stopScanFile(true) on the batch manager and clears m_folderprocess so
        /// btnselectNext_Click no longer blocks. Failures, such as a null manager, are ignored.
        /// </summary>
        private void stopScan()
        {
            try
            {
                m_objMainFormPresenter.m_objBatchOSTManager.stopScanFile(true);
                m_folderprocess = false;
                pictureBox1.Visible = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Goes back from the filter tab to the merge tab and clears m_filterType, which
        /// btnNextafterFilter_Click sets again.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            tabMergeOST.SelectedTab = tpMerge;
            m_filterType = false;
        }

        #endregion Merge Next And Back Function

        #region Select Destination Folder(PST Type)
        /// <summary>
        /// Opens a new duplicate-options form on each click with the six item-type filter states,
        /// and subscribes to its event so the form can set the skip-duplicates checkbox here.
        /// </summary>
        private void sysButton1_Click(object sender, EventArgs e)
        {
            removeDuplicateform = new RemoveDuplicateOptionForm(chbMailFilter.Checked, ckbCalFilter.Checked, chbContactsFilter.Checked, chbTaskFilter.Checked, chbJournalFilter.Checked, chbNotesFilter.Checked);
            removeDuplicateform.EventcheckChangeSkipCheckbox += new RemoveDuplicateOptionForm.checkChangeSkipCheckbox(RemoveDuplicateform_EventcheckChangeSkipCheckbox);
            removeDuplicateform.ShowDialog();
        }

        /// <summary>
        /// Setting the checkbox raises sysChbSkipDuplicateItems_CheckedChanged, which updates
        /// m_removeDuplicateFlag and the MessageClass item flags to match.
        /// </summary>
        private void RemoveDuplicateform_EventcheckChangeSkipCheckbox(Boolean val)
        {
            Application.DoEvents();
            try
            {
                sysChbSkipDuplicateItems.Checked = val;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Picks a folder for a new PST and clears m_destinationDirPath so btnNextafterFilter_Click
        /// sends reports to this folder.
        /// </summary>
        private void btnDestNewPSTPath_Click(object sender, EventArgs e)
        {
            try
            {
                openFolderBrowser.ShowNewFolderButton = true;
                if (openFolderBrowser.ShowDialog() == DialogResult.OK)
                {
                    txtdestMergeNew.Text = openFolderBrowser.SelectedPath;
                    m_DestinationPath = txtdestMergeNew.Text;
                    m_destinationDirPath = "";

                    try
                    {
                        // Tests write access by creating a randomly named file with a 1-byte
                        // buffer and DeleteOnClose, so the file is removed when the using block
                        // closes it. If creation fails, the path is cleared.
                        using (FileStream fs = File.Create(m_DestinationPath + "\\" + Path.GetRandomFileName(), 1, FileOptions.DeleteOnClose))
                        {
                        }
                    }
                    catch
                    {
                        SysUtil.ShowAlert(MessageClass.strAppTitle, "Access denied on selected destination.", Choice.OK, IconType.Error);
                        txtdestMergeNew.Text = "";
                        m_DestinationPath = "";
                    }


                }
                // The merge button is enabled whether the dialog was accepted, cancelled or the
                // path failed the access test.
                btn_MergePST.Enabled = true;

            }
            catch (Exception) { }
        }
        #endregion Select Destination Folder(PST Type)

        #region Skip Duplicate Filter Checkbox
        /// <summary>
        /// Copies the checkbox state into m_removeDuplicateFlag, the criteria button and all six
        /// MessageClass item flags. btnNextafterFilter_Click reads m_removeDuplicateFlag to decide
        /// whether to log the duplicate criteria.
        /// </summary>
        private void sysChbSkipDuplicateItems_CheckedChanged(object sender, EventArgs e)
        {
            if (sysChbSkipDuplicateItems.Checked)
            {
                sysbtnSpecifyCriteria.Enabled = true;
                m_removeDuplicateFlag = true;
                MessageClass.Mail = true;
                MessageClass.Contact = true;
                MessageClass.Calendar = true;
                MessageClass.Notes = true;
                MessageClass.Task = true;
                MessageClass.Journal = true;
            }
            if (!sysChbSkipDuplicateItems.Checked)
            {
                sysbtnSpecifyCriteria.Enabled = false;
                m_removeDuplicateFlag = false;
                MessageClass.Mail = false;
                MessageClass.Contact = false;
                MessageClass.Calendar = false;
                MessageClass.Notes = false;
                MessageClass.Task = false;
                MessageClass.Journal = false;
            }

        }
        #endregion Skip Duplicate Filter Checkbox

        #region Merge Join Next-

        /// <summary>
        /// Moves from the add tab to the merge tab. It resets earlier choices, stops any earlier
        /// folder loading, sets the Desktop as the default destination and report folder, requires
        /// at least two rows, fills the Outlook profile list and starts a worker that loads
        /// folders. Any exception ends the handler without a message.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // This cleanup has its own try so a failure here, such as on the first run with no
                // tree, does not stop the rest of the handler.
                try
                {
                    chkboxUseOutlookMode.Checked = false;
                    rdobtnMergePst.Checked = true;

                    stopScan();

                    if (tveFolderList.Nodes.Count > 0)
                        tveFolderList.Nodes.RemoveAt(0);
                }
                catch (Exception)
                { }

                stopScanSet();
                pictureBox1.Visible = true;
                ToolStripMenuItem_AddFile.Enabled = false;
                ToolStripMenuItem_AddFolder.Enabled = false;
                string defaultdir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                txtdestMergeNew.Text = defaultdir;
                m_DestinationPath = defaultdir;
                m_ReportDestPath = defaultdir;
                m_FolderList.Clear();
                Application.DoEvents();
                // The check comes after the defaults are set, so a rejected Next still leaves the
                // Desktop paths and an empty m_FolderList; only the add menus are turned back on.
                if (dataGridView_Display.RowCount < 2)
                {
                    SysUtil.ShowAlert(MessageClass.strAppTitle, "Please select more than 1 OST file to proceed.", Choice.OK, IconType.Information);
                    ToolStripMenuItem_AddFile.Enabled = true;
                    ToolStripMenuItem_AddFolder.Enabled = true;
                    return;
                }

                Application.DoEvents();

                #region Get Outlook profile list

                // Profiles are read through a Redemption RDOSession created from its COM class ID.
                // If creation or enumeration fails, the error is logged and the combo stays empty,
                // so btnselectNext_Click later rejects the profile destination.
                Redemption.RDOSession rdso = null;

                try
                {
                    //add outlook profile on combobox
                    rdso = (RDOSession)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("29AB7A12-B531-450E-8F7A-EA94C2F3C05F")));

                    if (rdso != null)
                    {
                        if (rdso.Profiles.Count > 0)
                        {
                            foreach (string profilenames in rdso.Profiles)
                            {
                                combOutlookProfile.Items.Add(profilenames);
                                Application.DoEvents();
                            }
                        }
                    }
                }
                catch (Exception Ex)
                {
                    m_objLogFile.Error((CLASS_NAME + " outlookProfileAdd->"), Ex);
                }

                #endregion Get Outlook profile list

                // The worker runs f_objBagW_DoWork off the UI thread while the tab switch below
                // goes ahead; its completion handler clears the loading flag.
                BackgroundWorker objBagW = new BackgroundWorker();
                objBagW.DoWork += new DoWorkEventHandler(f_objBagW_DoWork);
                objBagW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(F_objBagW_RunWorkerCompleted);
                objBagW.RunWorkerAsync();

                // Option labels switch between the words Merge and Join only when they still hold
                // the other word, so pressing Next again in the same mode changes nothing.
                // Skip-duplicates is offered only in merge mode and is unchecked on each switch.
                if (radioButtonMerge.Checked == true)
                {
                    tabMergeOST.SelectedTab = tpMerge;

                    if (rdoMergeAllFolders.Text.Contains("Join"))
                    {
                        rdoMergeAllFolders.Text = rdoMergeAllFolders.Text.Replace("Join", "Merge");
                        rdoMergeSelectedFolders.Text = rdoMergeSelectedFolders.Text.Replace("Join", "Merge");
                        rdobtnMergePst.Text = rdobtnMergePst.Text.Replace("Join", "Merge");
                        rdobtnMergeExistingPst.Text = rdobtnMergeExistingPst.Text.Replace("Join", "Merge");
                        rdobtnMergeOF.Text = rdobtnMergeOF.Text.Replace("Join", "Merge");
                        sysChbSkipDuplicateItems.Enabled = true;
                        sysChbSkipDuplicateItems.Checked = false;
                    }
                }

                if (radioButtonJoin.Checked == true)
                {
                    tabMergeOST.SelectedTab = tpMerge;

                    if (rdoMergeAllFolders.Text.Contains("Merge"))
                    {
                        rdoMergeAllFolders.Text = rdoMergeAllFolders.Text.Replace("Merge", "Join");
                        rdoMergeSelectedFolders.Text = rdoMergeSelectedFolders.Text.Replace("Merge", "Join");
                        rdobtnMergePst.Text = rdobtnMergePst.Text.Replace("Merge", "Join");
                        rdobtnMergeExistingPst.Text = rdobtnMergeExistingPst.Text.Replace("Merge", "Join");
                        rdobtnMergeOF.Text = rdobtnMergeOF.Text.Replace("Merge", "Join");
                        sysChbSkipDuplicateItems.Enabled = false;
                        sysChbSkipDuplicateItems.Checked = false;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs after folder loading ends: it clears m_folderprocess so btnselectNext_Click can go
        /// ahead, and hides the busy image.
        /// </summary>
        private void F_objBagW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_folderprocess = false;
            pictureBox1.Visible = false;
        }

        /// <summary>
        /// Marks that specific folders were chosen and enables the tree; btnselectNext_Click then
        /// needs at least one folder in m_FolderList.
        /// </summary>
        private void rdoMergeSelectedFolders_CheckedChanged(object sender, EventArgs e)
        {
            m_flagSelectedFolder = true;
            tveFolderList.Enabled = true;
        }

        /// <summary>
        /// Disables the tree and checks the root node. An already checked root is set false and
        /// then true, so the tree raises its check-change events again and any handler that spreads
        /// the root's state runs once more. An empty tree throws on Nodes[0], and that is
        /// swallowed.
        /// </summary>
        private void rdoMergeAllFolders_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                tveFolderList.Enabled = false;

                TreeNode selectedNode = tveFolderList.Nodes[0];


                if (selectedNode.Checked)
                {
                    selectedNode.Checked = false;
                    selectedNode.Checked = true;
                }
                else
                {
                    selectedNode.Checked = true;
                }
            }
            catch (Exception)
            {
            }
        }

        private void tveFolderList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            getRootFolder(e.Node);

            // For a FullPath of "Root\Inbox\Sub", IndexOf gives 4 and the substring is
            // "Inbox\Sub"; with no backslash, IndexOf gives -1 and the whole path is kept.
            string str = e.Node.FullPath;
            int index = str.IndexOf('\\');
            string s = str.Substring(index + 1);
        }

        /// <summary>
        /// Follows Parent links to the top of the tree; a node with no parent returns itself, and
        /// Inbox under Root returns Root.
        /// </summary>
        private TreeNode getRootFolder(TreeNode p_node)
        {
            TreeNode node = p_node;
            TreeNode rootNode = p_node;

            while (node.Parent != null)
            {
                rootNode = node.Parent;
                node = rootNode;
            }
            return rootNode;
        }

        #region Merge Exchange Fileter button

        /// <summary>
        /// Filter tab Next: builds a new checkItemType from the item-type boxes, sets the split
        /// limit, picks the report folder and starts the merge worker. Flags such as m_bProcessFlag
        /// and MessageClass.MaxPSTSize may already be changed when a later check returns early.
        /// </summary>
        private void btnNextafterFilter_Click(object sender, EventArgs e)
        {
            checkItemType = new CDT.MailExaminerCommon.CheckItemType();
            // The duplicate criteria are written to the log at Error level so they appear in the
            // log whatever threshold is set.
            if (m_removeDuplicateFlag)
            {
                m_objLogFile.Error("================Filter Applied=============== ");
                m_objLogFile.Error("================Mail============== ");
                m_objLogFile.Error("To :" + MessageClass.Mail_To);
                m_objLogFile.Error("Subject :" + MessageClass.Mail_Subject);
                m_objLogFile.Error("Body :" + MessageClass.Mail_body);
                m_objLogFile.Error("From :" + MessageClass.Mail_From);
                m_objLogFile.Error("Cc :" + MessageClass.Mail_CC);
                m_objLogFile.Error("Bcc :" + MessageClass.Mail_BCC);
                m_objLogFile.Error("Attachment :" + MessageClass.Mail_Attachment);
                m_objLogFile.Error("Internet Message Id :" + MessageClass.Mail_InternetMsgId);
                m_objLogFile.Error("Sent Date :" + MessageClass.Mail_SendDateTime);
                m_objLogFile.Error("================Contact============== ");
                m_objLogFile.Error("Full Name :" + MessageClass.Contact_FullName);
                m_objLogFile.Error("Mail Address :" + MessageClass.Contact_MailAddress);
                m_objLogFile.Error("Mobile No :" + MessageClass.Contact_MobileNo);
                m_objLogFile.Error("Job Title :" + MessageClass.Contact_JobTitles);
                m_objLogFile.Error("Category :" + MessageClass.Contact_Category);
                m_objLogFile.Error("Company :" + MessageClass.Contact_Company);
                m_objLogFile.Error("Birthday :" + MessageClass.Contact_BirthDay);
                m_objLogFile.Error("================Calendar============== ");
            }
            if (m_IsDemoVersion)
            {
                if (radioButtonJoin.Checked == true)
                {
                    SysUtil.ShowAlert(MessageClass.strAppTitle, "Demo version joins only first 15 items of each folder of OST Files.", Choice.OK, IconType.Information);
                }
                else
                {
                    SysUtil.ShowAlert(MessageClass.strAppTitle, "Demo version merges only first 15 items of each folder of OST Files.", Choice.OK, IconType.Information);
                }
            }

            if (chbMailFilter.Checked == false && ckbCalFilter.Checked == false && chbTaskFilter.Checked == false && chbContactsFilter.Checked == false && chbNotesFilter.Checked == false && chbJournalFilter.Checked == false)
            {
                SysUtil.ShowAlert("PrinoVex OST Merge", "Please select at least one Item type.");
                return;
            }

            if (chbMailFilter.Checked == true)
            {
                checkItemType.bCkhMail = true;
            }
            if (ckbCalFilter.Checked == true)
            {
                checkItemType.bCkhCalendar = true;
            }
            if (chbTaskFilter.Checked == true)
            {
                checkItemType.bCkhTask = true;
            }
            // Choosing contacts also selects distribution lists, so both go through together.
            if (chbContactsFilter.Checked == true)
            {
                checkItemType.bCkhContact = true;
                checkItemType.bCkhDistList = true;
            }
            if (chbNotesFilter.Checked == true)
            {
                checkItemType.bCkhNote = true;
            }
            if (chbJournalFilter.Checked == true)
            {
                checkItemType.bCkhJournal = true;
            }
            if (chbMailFilter.Checked || ckbCalFilter.Checked || chbTaskFilter.Checked || chbContactsFilter.Checked || chbNotesFilter.Checked || chbJournalFilter.Checked)
                m_filterType = true;

            m_bProcessFlag = true;

            if (sysSplitPSTChkb.Checked == true)
            {
                if (string.IsNullOrEmpty(numericUpDown1.Text))
                {
                    SysUtil.ShowAlert(MessageClass.strAppTitle, "Please select split pst size to continue.", Choice.OK, IconType.Information);
                    return;
                }

                // MaxPSTSize is only ever lowered here, never raised: 500 MB gives 524,288,000
                // bytes and 2 GB gives 2,147,483,648 bytes. The cast to long comes before the
                // multiplication, so the byte count is computed in 64-bit arithmetic.
                if (cmbSelectMbGb.SelectedItem.ToString() == "MB")
                {
                    if (MessageClass.MaxPSTSize > (long)numericUpDown1.Value * 1024 * 1024)
                        MessageClass.MaxPSTSize = (long)numericUpDown1.Value * 1024 * 1024;
                }
                else
                {
                    if (MessageClass.MaxPSTSize > (long)numericUpDown1.Value * 1024 * 1024 * 1024)
                        MessageClass.MaxPSTSize = (long)numericUpDown1.Value * 1024 * 1024 * 1024;
                }
            }
            if (sysSplitPSTChkb.Checked == true && string.IsNullOrEmpty(numericUpDown1.Text))
            {
                SysUtil.ShowAlert(MessageClass.strAppName, "Please select split pst size to continue.", Choice.OK, IconType.Information);
                return;
            }

            // The report folder follows m_destinationDirPath when it is set, otherwise the folder
            // chosen for a new PST.
            if (string.IsNullOrEmpty(m_destinationDirPath))
            {
                exportDestLinklbl.Text = m_DestinationPath;
                m_ReportDestPath = m_DestinationPath;
            }
            else
            {
                exportDestLinklbl.Text = m_destinationDirPath;
                m_ReportDestPath = m_destinationDirPath;
            }

            // When merging into an Outlook profile, reports go to Desktop\OutlookProfile\<profile
            // name>, which is created if it is missing, and this replaces the choice above.
            if (m_MergeInOutlookProfile && !string.IsNullOrEmpty(m_OutlookProfName))
            {
                string strDesktopPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                strDesktopPath = strDesktopPath + "\\OutlookProfile\\" + m_OutlookProfName;
                if (!Directory.Exists(strDesktopPath))
                    Directory.CreateDirectory(strDesktopPath);
                exportDestLinklbl.Text = strDesktopPath;
                m_ReportDestPath = strDesktopPath;
            }
            tabMergeOST.SelectedTab = tbMergeJoin;

            // The merge runs on a worker thread; an exception from F_objBGWork_DoWork reaches the
            // completion handler as e.Error instead of being thrown on the UI thread.
            BackgroundWorker objBGWork = new BackgroundWorker();
            objBGWork.DoWork += new DoWorkEventHandler(F_objBGWork_DoWork);
            objBGWork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(F_objBGWork_RunWorkerCompleted);
            objBGWork.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the UI thread after the merge: it shows completion, renames the stop button to
        /// Close and sets processCompleted so that button now offers to close the application.
        /// e.Error decides between the failure and success alerts.
        /// </summary>
        private void F_objBGWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                lblProgressbar.Text = "Completed";
                try
                {
                    if (progressBarMergeJoin.Value != 100)
                    {
                        progressBarMergeJoin.Value = 100;
                        Application.DoEvents();
                    }

                    btnstop.Text = "Close";
                }
                catch(Exception)
                { }

                processCompleted = true;

                if (e.Error != null)
                {
                    m_objLogFile.Error(CLASS_NAME + " ->F_objBGWork_RunWorkerCompleted", e.Error);
                    SysUtil.ShowAlert(MessageClass.strAppName, "The OST files could not be " + (radioButtonMerge.Checked ? "merged." : "joined."), Choice.OK, IconType.ERROR);
                }
                else if (processCompleted)
                {
                    if (radioButtonMerge.Checked == true)
                    {
                        SysUtil.ShowAlert(MessageClass.strAppName, "The OST files have been merged successfully.", Choice.OK, IconType.Information);
                    }
                    else
                    {
                        SysUtil.ShowAlert(MessageClass.strAppName, "The OST files have been joined successfully.", Choice.OK, IconType.Information);
                    }
                }

                //Delete temp folder
                try
                {
                    // Directory.Delete without the recursive flag fails on a folder that is not
                    // empty, so ProcessTempPath runs on each folder before it is deleted. Any
                    // failure ends the cleanup silently.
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
                catch (Exception)
                {
                }

                processCompleted = true;
            }

            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and uses state set earlier on the UI thread: m_FolderList,
        /// mergejoinoption, checkItemType and dataTable. checkItemType is built in
        /// btnNextafterFilter_Click before RunWorkerAsync is called.
        /// </summary>
        private void F_objBGWork_DoWork(object sender, DoWorkEventArgs e)
        {
            m_bProcessFlagStart = true;
            m_objMainFormPresenter.m_objBatchOSTManager.MergePSTStart(m_FolderList, mergejoinoption, m_objMainFormPresenter.m_objBatchOSTManager.f_folderPath, checkItemType, dataTable);
        }

        #endregion Merge Exchange Fileter button

        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {

        }

        #endregion Merge Join Next-
    }
}
