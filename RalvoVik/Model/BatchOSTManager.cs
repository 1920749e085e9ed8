/*
 * Runs batch conversion of the mailbox files listed in the main form's grid. For each source it
 * asks ReaderManager for a reader, then replays the folders that reader reported. Each folder's
 * mail, calendar, contact, journal, task, note and distribution-list events pass through the demo
 * and date filters into WriterManager. Folder discoveries go into m_FolderInfo, m_FolderList and
 * f_folderPath; GetFolderItems, MergePSTStart and the progress math read them later, so the
 * folders must be registered before those methods run. Folder completion events write one report
 * row per folder, reset the writer's per-folder counters and move the progress bars, all updated
 * through the form's Invoke from worker threads.
 */
using System;
using System.Windows.Forms;
using RalvoVik.View;
using System.Collections;
using System.IO;
using CDT;
using System.Threading;
using CDT.MailExaminerCommon;
using CDT.SysMessagingItems;
using CDT.Reader.Reader2;
using OblaLor;
using System.Collections.Generic;
using System.Data;
using RalvoVik.Classes;
using log4net;
using RalvoVik;
using SysFramework.Tools;


namespace RalvoVik.Model
{
    /// <summary>
    /// This Class Will Manage the Reader and Writer
    /// so u can get updates on the Reader and Writer events
    /// Like if u want to know the number of mails,contacts,
    /// attachment found during en export.
    /// </summary>
    public class BatchOSTManager
    {
        #region Class_Variables
        #region Public_Members
        #region Static Members
        // Constants
        public static ILog m_objLogFile = LogManager.GetLogger("OSTManager");
        #endregion

        #region Non_Static_Members

        /// <summary>
        /// Set in the constructor and used as the prefix of the error messages that most handlers
        /// here send to m_objLogFile, followed by the method name.
        /// </summary>
        private string CLASS_NAME;
        /// <summary>
        /// This initializer builds a ReaderManager with the parameterless constructor. The
        /// constructor then replaces it with one bound to this manager and the form. Only that
        /// second instance gets the handlers from RegisterReaderMgrEvents.
        /// </summary>
        ReaderManager m_objReaderManager = new ReaderManager();

        /// <summary>
        /// Created in the constructor. This class reads and resets its m_bIsMerge, m_bJoin and
        /// per-folder counters directly, so the writer's state is shared between both objects.
        /// </summary>
        public WriterManager m_objWriterManager = null;
        /// <summary>
        /// Owner of every grid, tree view, label and progress bar touched here. UI work either runs
        /// on its thread or is marshalled through its Invoke.
        /// </summary>
        private MainForm m_objMainForm;


        //Folder class Object
        CDT.SysMessagingItems.Folder objFolder;

        //report class
        public ReportDetails ExportReport = null;
        /// <summary>
        /// Like ExportReport, set to null for each source file. It is saved after the file only if
        /// something created it in the meantime, as InitializeFailReportDetails does.
        /// </summary>
        public ReportDetails FailedReport = null;
        public ReportDetails LongPathReport = null;

        /// <summary>
        /// Export, MergePSTStart and JoinPST create a new ReportGenerator here for each source
        /// file. Generating the headers, adding rows and saving both reports all go through this
        /// same instance.
        /// </summary>
        public IReport m_obj_report;
        /// <summary>
        /// File name of the current source, without its directory. It names the report files and is
        /// the text of the grid row that UpdateRow and JoinPST add.
        /// </summary>
        public string m_FileNameReport = "";

        //exportpauseoption
        public float m_iPercentage;
        /// <summary>
        /// Progress already earned by finished files. CalculatePercentage adds the current file's
        /// share on top of it, and JoinPST copies m_iPercentage into it after each file.
        /// </summary>
        public float m_completedPercentage;
        /// <summary>
        /// Distinct source paths gathered by MergeJoin. MergePSTStart walks them in order and uses
        /// each one as the key into ReaderManager.ReaderList.
        /// </summary>
        public ArrayList filePath = new ArrayList();
        public ArrayList ExportedFolderList = new ArrayList();

        public System.Windows.Forms.ImageList m_ImageList;
        #endregion

        #endregion

        //Count of export mail
        public int mailboxCnt = -1;
        /// <summary>
        /// Row index in dataGridView_ExportDisplayReport that UpdateRow1 marks as Completed.
        /// MergePSTStart adds one after each file, and nothing in this class resets it, so it
        /// counts files over the object's whole life.
        /// </summary>
        public int fileCount = 0;
        #region Private_Members
        /// <summary>
        /// Count of rows handled so far; Export and JoinPST reset it to zero at their start.
        /// </summary>
        private int m_CountFile = 0;
        /// <summary>
        /// Zero-based index of the current file's row. updateMailsCount and updateDuplicateCount
        /// only write the row of dataGridView_DisplayExport whose Index equals this value.
        /// </summary>
        private int m_FileCount = 0;
        private int m_ConventionIndex = 0;
        /// <summary>
        /// Cap on items passed to the writer per folder in demo mode. Every item handler increments
        /// m_DemoCount and compares it with this cap, and eveFolderItemsCompletion resets the
        /// count. With 20 mails in one folder, items 1 to 15 are written and 16 to 20 are dropped.
        /// </summary>
        private int m_DemoVersion = 15;
        private int m_DemoCount = 0;
        /// <summary>
        /// Counts processed folders. In the join branch of GetFolderItems it counts only folders
        /// that hold at least one item, and it drives the demo folder cap. JoinPST resets it for
        /// each file; Export does not.
        /// </summary>
        private int m_JoinedFolderCount = 0;
        /// <summary>
        /// Folders visited, counted before any stop or skip check, so skipped folders still count
        /// toward progress. It is only ever incremented in this class, so it keeps growing across
        /// files and runs.
        /// </summary>
        private int m_FolderCompleted = 0;
        private float m_percentage_Completed = 0;
        /// <summary>
        /// Raised by exactly one per updateDuplicateCount call, whatever count that call carries.
        /// </summary>
        public int m_TotalDuplicateCnt;
        private int m_RowCount = 0;
        private int m_GridViewFileCnt = 0;
        /// <summary>
        /// One-based count of files started by JoinPST. It is not reset there, so a second JoinPST
        /// call continues from the previous count, and f_Index follows it.
        /// </summary>
        private int m_NoOfOSTFile = 0;
        private int f_Index;
        /// <summary>
        /// Starting status text for every row added by UpdateRow and JoinPST. Column 3 of those
        /// rows is later overwritten with Completed or Stopped.
        /// </summary>
        private string m_Status= "In Progress";

        /// <summary>
        /// Taken from the constructor argument. It turns on the per-folder item cap in the item
        /// handlers and the folder cap in the join branch of GetFolderItems.
        /// </summary>
        public bool m_IsDemoVersion = false;
        /// <summary>
        /// Holds the reader's answer in StopProcess. While it is false, a percentage of exactly 100
        /// makes CalculatePercentage invoke UpdatePer even from the UI thread.
        /// </summary>
        private bool m_ISResult = false;
        /// <summary>
        /// Set when the scan-complete handler runs off the UI thread. Once it is true, StopProcess
        /// does nothing and returns false; Export clears it at its start.
        /// </summary>
        private bool m_ScanComplete = false;
        public bool m_IsReaderComplete = false;
        /// <summary>
        /// Set at the end of StopProcess. GetFolderItems leaves its folder loop, Export skips
        /// reading the remaining rows and JoinPST ends its file loop once this is true. Only Export
        /// clears it again.
        /// </summary>
        public bool m_ProcessStopped = false;

        //source path as file or folder
        public string m_SrcPath;
        /// <summary>
        /// Destination for the current file. Export sets it per row, MergeJoin sets it to \Temp,
        /// and JoinPST takes it from the writer's m_strDestPstPath. The join branch of
        /// GetFolderItems derives tree paths from its last segment.
        /// </summary>
        public string m_DestPath;
        private string m_FileName;
        private string m_NamingConvention;
        private string m_ExportTypeAs;
        private string m_ArrayFileNames;
        public string m_SourceFilename;
        /// <summary>
        /// Path of the folder being replayed. eveFolderItemsCompletion writes it, with leading
        /// backslashes removed, as the first column of that folder's report row.
        /// </summary>
        public string m_currentFolderPath = string.Empty;


        /// <summary>
        /// These delegate types wrap methods of this class so they can be passed to
        /// MainForm.Invoke, which needs a delegate to run a call on the UI thread.
        /// </summary>
        public delegate void m_DeleUpdatePer();
        public delegate void m_DeleUpdatePer1();
        public delegate void m_DelUpdtRow();
        public delegate void m_DelUpdtRow1();
        public delegate void DisplayPercent(long percent);
        public delegate void ButtonEnabling();
        public delegate void DisplayCalCount(int iCalCount);
        public delegate void updateTreeView();
        public delegate void AddMainNode(string p_rootname);

        public event m_DeleUpdatePer m_eveUpdatePer;
        public event m_DeleUpdatePer1 m_eveUpdatePer1;
        public event m_DelUpdtRow m_eveUpdateRow;
        public event m_DelUpdtRow1 m_eveUpdateRow1;
        public event DisplayCalCount EventCalCount;
        public event UpdateMergedPSTInfo EventUpdateMergedPSTInfo;

        /// <summary>
        /// Folders reported by the reader, keyed by folder ID string. eveFolderFound fills it, each
        /// new mailbox clears it, and GetFolderItems walks its values to replay them.
        /// </summary>
        public Dictionary<string, CDT.SysMessagingItems.Folder> m_FolderInfo = new Dictionary<string, CDT.SysMessagingItems.Folder>();
        /// <summary>
        /// The same folders keyed by their trimmed path. Only the first folder seen for a given
        /// path is kept. MergePSTStart looks folders up here by the paths the user picked.
        /// </summary>
        public Dictionary<string, CDT.SysMessagingItems.Folder> m_FolderList = new Dictionary<string, CDT.SysMessagingItems.Folder>();
        /// <summary>
        /// Distinct trimmed folder paths, kept in step with the keys of m_FolderList. Its Count is
        /// the divisor of the per-folder progress in eveFolderItemsCompletion.
        /// </summary>
        public ArrayList f_folderPath = new ArrayList();
        public Dictionary<int, string> m_FileInfo = new Dictionary<int, string>();
        public Dictionary<string, System.IO.FileStream> f_objdictionary = new Dictionary<string, FileStream>();
        internal ExportedPSTDetails m_objExportedPSTDetails = null;
        public delegate void updateTreeSubNoteView(string treenode);
        public delegate void DisplayPercentage(long percent);
        public delegate void UpdateDeletedItemsFolder(int DeletedItemsFolderCount, string p_strMailBoxName, int p_parentFhandle);
        public delegate void UpdateMergedPSTInfo();
        /// <summary>
        /// Mergenode and MergePSTAddRootNode match addtoTreeView and addRootNode. This lets those
        /// methods be invoked on the UI thread with their arguments packed in an object array.
        /// </summary>
        public delegate void Mergenode(string p_foldername, int p_foldertype, TreeNode p_TreeNode, string p_parentPath, string p_childPath, int p_itemCount);
        public delegate void MergePSTAddRootNode(TreeNode p_objRootNode, string f_folderName, string p_parent, int p_folderItemCount);
        public delegate void MergePSTTreeView(string p_strNodeText, TreeNode p_objRootNode, ArrayList subFolderList, long l_lngTotalItems);
        public delegate void AllowSortingAfterExport();
        public delegate void ButtonEnablingAfterDrivefull();

        /// <summary>
        /// Node most recently built by addRootNodeToTreeView and handed to addRootNode.
        /// </summary>
        public TreeNode m_objMergePSTRootNode = null;
        public TreeNode m_objChildNode = null;
        /// <summary>
        /// Top node of the joined tree, created by addMainRootNode1. addNodesToTreeView,
        /// addRootNode, NodeExist and updateViewSubnode add under it or search it, so it must be
        /// set before they run.
        /// </summary>
        public TreeNode m_mainRootNode = null;
        /// <summary>
        /// Folder paths chosen by MergePSTStart for replay. For each source, only the paths that
        /// contain that source's file name are used.
        /// </summary>
        public ArrayList m_folderLists = new ArrayList();

        public bool m_bIsNewRootNode = false;

        /// <summary>
        /// Starting node for addSubFolders, set by the string overload of addRootNode.
        /// </summary>
        public TreeNode m_ParentNode;
        /// <summary>
        /// Name of the latest mailbox reported with a non-empty name. addMainRootNode1 builds the
        /// joined root only for this name, and addMainRootNode adds sub nodes only for other names.
        /// </summary>
        public string mailboxName;
        public bool m_bIsMerge;
        public bool m_bJoin;
        /// <summary>
        /// Checked by MergeJoin before it opens each row's file; stopScanSet and stopScanFile set
        /// it.
        /// </summary>
        public bool scanStop;
        /// <summary>
        /// Date filter for mails: each row holds a start DateTime in column 0 and an end DateTime
        /// in column 1. MergePSTStart replaces it with its argument. With no rows, every mail
        /// passes.
        /// </summary>
        public DataTable dateRangetd = new DataTable();
        public string m_destinationPath;
        #endregion

        #region Constructor
        /// <summary>
        /// This will initialize the Manager object
        /// </summary>
        public BatchOSTManager(MainForm p_objMainForm, bool p_IsDemoVersion)
        {
            CLASS_NAME = "OSTManager";
            m_objMainForm = p_objMainForm;
            m_IsDemoVersion = p_IsDemoVersion;
            // The reader manager is rebuilt here with links to this object and the form, and its
            // events are hooked right away. The writer is created last, and the handlers only
            // reach it when events actually fire.
            m_objReaderManager = new ReaderManager(this, m_objMainForm);

            RegisterReaderMgrEvents();

            m_objWriterManager = new WriterManager(this, m_objMainForm);
        }
        #endregion
        #endregion

        #region Public_Methods

        /// <summary>
        /// This Function will do the Initial work for the export
        /// before the export starts.This will create the report Folders
        /// in the source folder and get the Reader and will start the Scan
        /// and will initialize the Writer and pass the Report object to Writer
        /// </summary>
        /// <param name="p_ExportType">export Type</param>
        /// <param name="p_NamingConvntn">selected naming convention</param>
        /// <param name="p_SrcName">source Path</param>
        public void Export(string p_ExportType, string p_NamingConvntn, string p_DestPath, int p_ConvntnIndex)
        {
            string strFunctionName = "Export";
            // Per-run flags are reset here, so a stop or scan completion from an earlier run does
            // not block this one.
            m_CountFile = 0;
            m_ISResult = false;
            m_ScanComplete = false;
            m_ProcessStopped = false;
            this.m_ExportTypeAs = p_ExportType;
            m_objLogFile.Error("<--- Export Started --->");

            // Sorting on dataGridView_DisplayExport is turned off only when Export runs off the UI
            // thread. Called on the UI thread, this step is skipped.
            if (m_objMainForm.InvokeRequired)
            {
                m_objMainForm.Invoke(new ButtonEnabling(ButtonSettings));
            }

            Dictionary<string, int> dicFileCnt = new Dictionary<string, int>();
            // The form keeps the destination, so eveFolderItemsCompletion can place the export
            // report under it when it creates that report.
            m_objMainForm.m_ReportDestPath = p_DestPath;
            // A PST export writes each file's items through ConvertOstToPst in merge mode; the
            // other formats write only mails, through their own ConvertOstTo* methods.
            m_objWriterManager.m_bIsMerge = p_ExportType.StartsWith("PST");
            // Export never joins, so the join branch of GetFolderItems, with its tree building and
            // demo folder cap, stays off here.
            m_objWriterManager.m_bJoin = false;


            try
            {
                
                // Each row of dataGridView_Display is one source file, and column 1 holds its full
                // path. Any exception ends the loop for all remaining rows; the writer is still
                // released once in finally.
                foreach (DataGridViewRow row in m_objMainForm.dataGridView_Display.Rows)
                {
                    // dicFileCnt records 0 for the first row with a given column-1 value and adds
                    // one for each repeat.
                    if (dicFileCnt.ContainsKey(row.Cells[1].Value.ToString()))
                    {
                        dicFileCnt[row.Cells[1].Value.ToString()] = dicFileCnt[row.Cells[1].Value.ToString()] + 1;
                    }
                    else
                    {
                        dicFileCnt.Add(row.Cells[1].Value.ToString(), 0);
                    }
                    m_CountFile++;
                    m_RowCount++;
                    // Zero-based row index: on the third row m_CountFile is 3 and m_FileCount is
                    // 2.
                    m_FileCount = m_CountFile - 1;
                    m_DestPath = p_DestPath;
                    m_SrcPath = (string)row.Cells[1].Value;
                    m_NamingConvention = p_NamingConvntn;
                    m_ConventionIndex = p_ConvntnIndex;
                    m_FileName = Path.GetFileName(m_SrcPath);
                    m_FileNameReport = m_FileName;
                    // A fresh report generator and null reports for each file. This way
                    // eveFolderItemsCompletion starts a new export report, named after this file,
                    // on the file's first completed folder.
                    m_obj_report = new OblaLorGenerator.ReportGenerator();
                    ExportReport = null;
                    FailedReport = null;
                    m_GridViewFileCnt++;

                    // Each row waits one second on the calling thread before anything else happens
                    // for it.
                    Thread.Sleep(1000);

                    // After a stop, the remaining rows only update the fields above and re-bind
                    // the scan handler; nothing is read or written for them.
                    if (!m_ProcessStopped)
                    {
                        if (m_objMainForm.InvokeRequired)
                        {
                            // UpdateRow reads m_FileNameReport, and Invoke waits for it to finish,
                            // so the new row shows this file's name. When Export runs on the UI
                            // thread, no row is added.
                            m_objMainForm.Invoke(new m_DelUpdtRow(UpdateRow));
                        }
                        // The writer is created before the reader, so any mailbox or folder event
                        // the reader raises goes to a writer built for this source.
                        m_objWriterManager.GetWriter(p_ExportType, m_SrcPath, p_DestPath, m_NamingConvention, m_ConventionIndex);
                        m_objReaderManager.GetReader(m_SrcPath, m_DestPath);
                        m_objReaderManager.m_objGetScanParams.m_objGetParams.EnumMode = Mode.eSaving;
                        // Replays every folder registered in m_FolderInfo through the writer, one
                        // folder at a time.
                        GetFolderItems();
                        // A report is saved only if something created it during this file. A file
                        // with no completed folder has no export report to save.
                        if (ExportReport != null)
                            m_obj_report.SaveReport(ExportReport);
                        if (FailedReport != null)
                            m_obj_report.SaveReport(FailedReport);
                    }
                    // Removing first and then adding keeps exactly one scan-complete handler
                    // attached, because removing a delegate that is not subscribed does nothing.
                    // This handler is first attached after the first row, so it is not hooked
                    // while that row is processed.
                    m_objReaderManager.eveScanComplete -= new ReaderManager.ScanComplete(m_objReaderManager_eveScanComplete);
                    m_objReaderManager.eveScanComplete += new ReaderManager.ScanComplete(m_objReaderManager_eveScanComplete);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
            finally
            {
                // Released once, after all rows or after the first failure. JoinPST, by contrast,
                // releases the writer after each file.
                m_objWriterManager.m_IWriterObj.Release();
            }
        }

        public void ButtonSettings()
        {
            // Turns off sorting on every export grid column, and SortAfterExport turns it back on.
            // It touches controls, so it must run on the UI thread, as Export arranges through
            // Invoke.
            foreach (DataGridViewColumn dgvColumn in m_objMainForm.dataGridView_DisplayExport.Columns)
            {
                m_objMainForm.dataGridView_DisplayExport.Columns[dgvColumn.Name].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// This Function will set the Percentage on scan complete
        /// </summary>
        private void m_objReaderManager_eveScanComplete()
        {
            string strFunctionName = "m_objReaderManager_eveScanComplete";
            try
            {
                //Set Percentage
                if (!m_ProcessStopped && m_objMainForm.progressBar_ExportReport.Value != 100)
                {
                    if (m_objMainForm.InvokeRequired)
                    {
                        m_ScanComplete = true;
                        m_iPercentage = 100;
                        m_objMainForm.Invoke(new m_DeleUpdatePer(UpdatePer));
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }

        public void GetFolderItems()
        {
            // Replays each registered folder. The writer is told about the folder, then the
            // current reader is asked for that folder's items; the items come back through the
            // item handlers, and eveFolderItemsCompletion closes each folder. In join mode a node
            // for the folder is also added to the joined tree.
            CDT.SysMessagingItems.Folder folder = null;


            try
            {
                foreach (CDT.SysMessagingItems.Folder fol in m_FolderInfo.Values)
                {
                    // Counted before the stop and skip checks, so a skipped Deleted Items folder
                    // still moves the progress numerator.
                    m_FolderCompleted++;
                    if (m_ProcessStopped)
                    {
                        break;
                    }
                    // Plain substring match on the path, so every folder whose path contains
                    // Deleted Items, including its subfolders, is left out.
                    if (m_objWriterManager.m_bExcludeDeletedItems && fol.m_folderPath.Contains("Deleted Items"))
                        continue;
                    if (m_objWriterManager.m_bJoin)
                    {
                        try
                        {
                            CDT.SysMessagingItems.Folder folderObj = fol;

                            // Only folders holding at least one item count toward the demo folder
                            // cap; empty folders never trigger it.
                            if (folderObj.FolderItemCount >= 1)
                                m_JoinedFolderCount++;

                            // In demo mode the third non-empty folder since the counter was last
                            // reset ends the loop before it is written, and progress is pushed as
                            // if the file were done. The m_bJoin test here repeats the enclosing
                            // branch's condition.
                            if (m_objWriterManager.m_bJoin && m_IsDemoVersion && m_JoinedFolderCount > 2)
                            {
                                CalculatePercentage(100);
                                break;
                            }
                            // Maps the folder type to the icon group that addtoTreeView uses: 0
                            // for mail-like folders, 1 calendar, 2 sent items and drafts, 3 tasks,
                            // 4 notes, 5 contacts. Types not listed keep 0.
                            int defaultitemtype = 0;
                            switch (folderObj.m_FolderType)
                            {
                                case FolderType.inbox:
                                    defaultitemtype = 0;
                                    break;
                                case FolderType.calenderfolder:
                                    defaultitemtype = 1;
                                    break;
                                case FolderType.sentmail:
                                    defaultitemtype = 2;
                                    break;
                                case FolderType.task:
                                    defaultitemtype = 3;
                                    break;
                                case FolderType.Notes:
                                    defaultitemtype = 4;
                                    break;
                                case FolderType.contactfolder:
                                    defaultitemtype = 5;
                                    break;
                                case FolderType.Drafts:
                                    defaultitemtype = 2;
                                    break;
                                case FolderType.journal:
                                    defaultitemtype = 0;
                                    break;
                                case FolderType.Deleted:
                                    defaultitemtype = 0;
                                    break;
                            }
                            // Takes the last segment of the destination path: C:\Out\Merged gives
                            // \Merged, which is trimmed to Merged. Node tags are built from this
                            // prefix plus the folder path. Any exception in this block skips the
                            // folder's items, with nothing logged.
                            string subpath = m_DestPath.Substring(m_DestPath.LastIndexOf("\\"));
                            subpath = subpath.TrimStart(new char[] { '\\' });

                            // A folder whose parent is also registered is placed under the
                            // parent's path. Any other folder goes under the mailbox name without
                            // its extension, so a mailbox box.ost gives Merged\box.
                            if (m_FolderInfo.ContainsKey(folderObj.m_parentFolderID))
                            {
                                m_FolderInfo.TryGetValue(folderObj.m_parentFolderID, out folder);
                                if (folder != null)
                                {
                                    addNodesToTreeView(folderObj.m_strFolderName, defaultitemtype, subpath + "\\" + folder.m_folderPath.TrimEnd(new char[] { '\\' }), subpath + "\\" + folderObj.m_folderPath.TrimEnd(new char[] { '\\' }), folderObj.FolderItemCount);
                                }
                            }
                            else
                            {
                                string parentname = subpath + "\\" + folderObj.m_strMailboxName.Substring(0, folderObj.m_strMailboxName.LastIndexOf('.'));
                                addNodesToTreeView(folderObj.m_strFolderName, defaultitemtype, parentname, subpath + "\\" + folderObj.m_folderPath.TrimEnd(new char[] { '\\' }), folderObj.FolderItemCount);
                            }
                            // Set before the items are read, so the completion event for this
                            // folder reports this folder's path.
                            m_currentFolderPath = folderObj.m_folderPath;
                            // The writer learns the target folder before any item of that folder
                            // is requested from the reader.
                            m_objWriterManager.EveFolderFound(folderObj);
                            m_objReaderManager.m_objIReader2.GetFolderItems(m_objReaderManager.m_objGetScanParams.m_objGetParams, folderObj.m_objFolderID);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    else
                    {
                        // Non-join path: the same replay without tree updates. A failure is logged
                        // and the loop moves on to the next folder.
                        CDT.SysMessagingItems.Folder folderObj = fol;
                        m_currentFolderPath = folderObj.m_folderPath;
                        try
                        {
                            m_objWriterManager.EveFolderFound(folderObj);
                            m_objReaderManager.m_objIReader2.GetFolderItems(m_objReaderManager.m_objGetScanParams.m_objGetParams, folderObj.m_objFolderID);
                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.Error(CLASS_NAME + " ->GetFolderItems", ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->GetFolderItems", ex);
            }
        }

        private void UpdateRow()
        {
            string strFunctionName = "UpdateRow";
            try
            {
                // Adds a row for the current file with zero counts and the in-progress status. It
                // touches the grid, so it must run on the UI thread.
                m_objMainForm.dataGridView_ExportDisplayReport.Rows.Add(m_FileNameReport, 0, 0,m_Status);
                m_objMainForm.dataGridView_ExportDisplayReport.Refresh();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }

        private void UpdateRow1()
        {
            string strFunctionName = "UpdateRow";
            try
            {
                // Marks row fileCount as completed, so the rows of
                // dataGridView_ExportDisplayReport must follow the order in which MergePSTStart
                // processes files. An index past the last row throws, and the error is logged.
                m_objMainForm.dataGridView_ExportDisplayReport.Rows[fileCount].Cells[3].Value = "Completed";
                m_objMainForm.dataGridView_ExportDisplayReport.Refresh();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }


        private void UpdateMergedPSTDetails()
        {
            try
            {
                // Shows where the merged file and the reports are. The report path is the
                // destination's folder plus Report, so C:\Out\merged.pst gives C:\Out\Report.
                // Errors are ignored.
                m_objMainForm.grpBox_ExportReport.Visible = true;
                m_objMainForm.lbl_MergedPSTPath.Visible = true;
                m_objMainForm.lnklbl_MergedPSTPathvalue.Visible = true;
                m_objMainForm.lnklbl_MergedPSTPathvalue.Text = m_DestPath;
                m_objMainForm.lbl_ReportPath.Visible = true;
                m_objMainForm.lnklbl_ReportPathvalue.Visible = true;
                m_objMainForm.lnklbl_ReportPathvalue.Text = Path.GetDirectoryName(m_DestPath) + "\\Report";
            }
            catch (Exception)
            {

            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Registers Reader Manager Events
        /// </summary>
        private void RegisterReaderMgrEvents()
        {
            string strFunctionName = "RegisterReaderMgrEvents";
            try
            {
                // Each event is unsubscribed and then subscribed, which leaves exactly one handler
                // attached no matter how often this runs. eveDistListFound appears twice and still
                // ends with a single subscription. eveScanComplete is not hooked here; Export
                // attaches it.
                if (m_objReaderManager != null)
                {
                    m_objReaderManager.eveCalFound -= new ReaderManager.CalFound(m_objReaderManager_eveCalFound);
                    m_objReaderManager.eveCalFound += new ReaderManager.CalFound(m_objReaderManager_eveCalFound);

                    m_objReaderManager.eveContFound -= new ReaderManager.ContFound(m_objReaderManager_eveContFound);
                    m_objReaderManager.eveContFound += new ReaderManager.ContFound(m_objReaderManager_eveContFound);

                    m_objReaderManager.eveDistListFound -= new ReaderManager.DistListFound(m_objReaderManager_eveDistListFound);
                    m_objReaderManager.eveDistListFound += new ReaderManager.DistListFound(m_objReaderManager_eveDistListFound);

                    m_objReaderManager.eveFolderFound -= new ReaderManager.FolderFound(m_objReaderManager_eveFolderFound);
                    m_objReaderManager.eveFolderFound += new ReaderManager.FolderFound(m_objReaderManager_eveFolderFound);

                    m_objReaderManager.eveFolderItemsCompletion -= new ReaderManager.FolderItemsCompletion(m_objReaderManager_eveFolderItemsCompletion);
                    m_objReaderManager.eveFolderItemsCompletion += new ReaderManager.FolderItemsCompletion(m_objReaderManager_eveFolderItemsCompletion);

                    m_objReaderManager.eveJrnlFound -= new ReaderManager.JrnlFound(m_objReaderManager_eveJrnlFound);
                    m_objReaderManager.eveJrnlFound += new ReaderManager.JrnlFound(m_objReaderManager_eveJrnlFound);

                    m_objReaderManager.eveMailBoxFound -= new ReaderManager.MailboxFound(m_objReaderManager_eveMailBoxFound);
                    m_objReaderManager.eveMailBoxFound += new ReaderManager.MailboxFound(m_objReaderManager_eveMailBoxFound);

                    m_objReaderManager.eveMailFound -= new ReaderManager.MailFound(m_objReaderManager_eveMailFound);
                    m_objReaderManager.eveMailFound += new ReaderManager.MailFound(m_objReaderManager_eveMailFound);

                    m_objReaderManager.eveNotesFound -= new ReaderManager.NotesFound(m_objReaderManager_eveNotesFound);
                    m_objReaderManager.eveNotesFound += new ReaderManager.NotesFound(m_objReaderManager_eveNotesFound);

                    m_objReaderManager.eveDistListFound -= new ReaderManager.DistListFound(m_objReaderManager_eveDistListFound);
                    m_objReaderManager.eveDistListFound += new ReaderManager.DistListFound(m_objReaderManager_eveDistListFound);

                    m_objReaderManager.eveTskFound -= new ReaderManager.TskFound(m_objReaderManager_eveTskFound);
                    m_objReaderManager.eveTskFound += new ReaderManager.TskFound(m_objReaderManager_eveTskFound);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }

        private void m_objReaderManager_eveFolderItemsCompletion(ClsFolderCompletion p_ClsFolderCompletion)
        {
            string strFunctionName = "m_objReaderManager_eveFolderItemsCompletion";
            try
            {
                // The export report is created lazily on the first completed folder of a file,
                // because Export, MergePSTStart and JoinPST reset it to null for each file.
                if (ExportReport == null)
                {
                    InitializeExportReportDetails(m_FileNameReport, m_objMainForm.m_ReportDestPath);
                }

                // The order of these values must match the column headers added in
                // InitializeExportReportDetails. That order is folder path, total, mails,
                // calendar, contacts, distribution lists, journals, tasks, notes, failed,
                // duplicates.
                List<string> reportValues = new List<string>();
                // Values go in the same order as the headers that InitializeExportReportDetails
                // passes to GenerateReport; the total comes from the completion event, the rest
                // from the writer's counters.
                reportValues.Add(m_currentFolderPath.TrimStart(new char[] { '\\' }));
                reportValues.Add(p_ClsFolderCompletion.m_uiFolderItemsCnt.ToString());
                reportValues.Add(m_objWriterManager.m_MailCnt.ToString());
                reportValues.Add(m_objWriterManager.m_CalCount.ToString());
                reportValues.Add(m_objWriterManager.m_ConCount.ToString());
                reportValues.Add(m_objWriterManager.m_DistListCnt.ToString());
                reportValues.Add(m_objWriterManager.m_JournalCnt.ToString());
                reportValues.Add(m_objWriterManager.m_TaskCnt.ToString());
                reportValues.Add(m_objWriterManager.m_NoteCnt.ToString());
                reportValues.Add(m_objWriterManager.m_FailCnt.ToString());
                reportValues.Add(m_objWriterManager.m_FolderDuplicateCnt.ToString());
                m_obj_report.AddDetails(ExportReport, reportValues);

                // Counters are cleared after they are written, so each report row holds one
                // folder's counts, not a running total. m_DemoCount is reset too, which makes the
                // demo cap apply per folder.
                m_objWriterManager.m_MailCnt = 0;
                m_objWriterManager.m_ConCount = 0;
                m_objWriterManager.m_CalCount = 0;
                m_objWriterManager.m_TaskCnt = 0;
                m_objWriterManager.m_NoteCnt = 0;
                m_objWriterManager.m_JournalCnt = 0;
                m_objWriterManager.m_DistListCnt = 0;
                m_objWriterManager.m_FolderDuplicateCnt = 0;
                m_objWriterManager.m_FailCnt = 0;
                m_DemoCount = 0;

                // Share of folders visited, times 100: 3 of 4 gives 75, which CalculatePercentage
                // then scales by the number of files. With an empty f_folderPath, the float
                // division gives infinity or NaN instead of throwing.
                m_percentage_Completed = ((float)m_FolderCompleted / f_folderPath.Count) * 100;
                CalculatePercentage(m_percentage_Completed);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }

        private void m_objReaderManager_eveNotesFound(NoteItem p_objNote)
        {
            string strFunctionName = "m_objReaderManager_eveNotesFound";
            try
            {
                // Counts the note toward the demo cap. In demo mode it is passed on only while the
                // count stays within m_DemoVersion, and the join and non-join branches do the
                // same. Outside demo mode every note is passed on.
                m_DemoCount++;
                if (m_IsDemoVersion)
                {
                    if (m_objWriterManager.m_bJoin)
                    {
                        if (m_DemoCount <= m_DemoVersion)
                        {
                            m_objWriterManager.EveNoteFound(p_objNote);
                        }
                    }
                    else
                    {
                        if (m_DemoCount <= m_DemoVersion)
                        {

                            m_objWriterManager.EveNoteFound(p_objNote);
                        }
                    }
                }
                else
                {
                    m_objWriterManager.EveNoteFound(p_objNote);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }

        private void m_objReaderManager_eveMailBoxFound(object p_obj)
        {
            // mailboxCnt and the Clear below run before the thread check, so they run again when
            // the handler re-enters on the UI thread.
            mailboxCnt++;
            string strFunctionName = "m_objReaderManager_eveMailBoxFound";
            try
            {
                // Clearing here means m_FolderInfo holds only the folders of the current mailbox.
                // m_FolderList and f_folderPath are not cleared here, so they gather folders from
                // every mailbox.
                m_FolderInfo.Clear();
                Mailbox MailboxObj = (Mailbox)p_obj;
                if (m_objMainForm.InvokeRequired)
                {
                    // Re-posts the whole handler to the UI thread and returns, so the tree and
                    // writer work below always runs on the UI thread.
                    m_objMainForm.Invoke(new ReaderManager.MailboxFound(m_objReaderManager_eveMailBoxFound), new object[] { p_obj });
                    return;
                }
                try
                {
                    TagProperties prop = new TagProperties();
                    // A mailbox node stores its mailbox ID as ParentID, Name and node Name. Folder
                    // nodes use the same ID scheme, so Nodes.Find on a folder's parent ID can
                    // locate a mailbox node.
                    prop.ParentID = MailboxObj.m_objMailboxID.m_strMailboxID;
                    prop.Path = MailboxObj.m_strMailboxName;
                    prop.Name = MailboxObj.m_objMailboxID.m_strMailboxID;


                    TreeNode Node = null;
                    // A Root node named 101 is created only when the tree is empty, and every
                    // mailbox node is added under Nodes[0].
                    if (m_objMainForm.tveFolderList.Nodes.Count == 0)
                    {
                        Node = new TreeNode("Root");
                        Node.Name = "101";
                        Node.Checked = true;
                        m_objMainForm.tveFolderList.Nodes.Add(Node);
                    }


                    TreeNode rootNode = m_objMainForm.tveFolderList.Nodes[0];
                    Node = new TreeNode(MailboxObj.m_strMailboxName);
                    Node.Name = MailboxObj.m_objMailboxID.m_strMailboxID;
                    Node.Tag = prop;
                    Node.Checked = true;
                    rootNode.Nodes.Add(Node);
                    m_objMainForm.tveFolderList.Nodes[0].Expand();
                    m_objMainForm.tveFolderList.Nodes[0].ExpandAll();
                }
                catch (Exception e)
                {
                }
                // The writer is told about the mailbox even if the tree update above failed,
                // because that inner failure is swallowed.
                m_objWriterManager.MailBoxFound(p_obj, m_SrcPath, m_DestPath);

                if (!string.IsNullOrEmpty(MailboxObj.m_strMailboxName))
                {
                    mailboxName = MailboxObj.m_strMailboxName;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }

        internal class TagProperties
        {
            /// <summary>
            /// Stored in each tree node's Tag by the mailbox and folder handlers: the folder ID,
            /// left null for mailbox nodes, plus the parent ID, path and display name.
            /// </summary>
            internal FolderID FolderID;
            internal string ParentID;
            internal string Path;
            internal string Name;
        }

        public void addRootNode(string p_RootNode)
        {
            // Adds a top-level node to the folder tree and makes it the starting point for
            // addSubFolders. It must run on the UI thread.
            m_ParentNode = this.m_objMainForm.tveFolderList.Nodes.Add(p_RootNode);
        }

        public void addSubFolders(string strfolder, bool IsPrevChecked)
        {
            // Walks a backslash path below m_ParentNode, reusing children whose text equals each
            // segment and creating missing ones. For Inbox\Work with Inbox present, it descends
            // into Inbox and adds Work, checked as IsPrevChecked says and carrying Inbox's image
            // key. Empty segments are skipped.
            string[] folderscol = strfolder.Split(new char[] { '\\' });
            TreeNode ParentNode = m_ParentNode;
            try
            {
                foreach (string folder in folderscol)
                {
                    if (!string.IsNullOrEmpty(folder))
                    {
                        TreeNode node = new TreeNode(folder);
                        node.Text = folder;
                        if (NodeExists(ParentNode, folder))
                        {
                            for (int i = 0; i < ParentNode.Nodes.Count; i++)
                            {
                                if (ParentNode.Nodes[i].Text == folder)
                                {
                                    ParentNode = ParentNode.Nodes[i];
                                    break;
                                }
                            }

                        }
                        else
                        {
                            TreeNode childNode = new TreeNode(folder);
                            childNode.Checked = IsPrevChecked;
                            int nodeIndex = ParentNode.Nodes.Add(childNode);
                            childNode = ParentNode.Nodes[nodeIndex];
                            if (string.IsNullOrEmpty(childNode.ImageKey))
                            {
                                // Children inherit the parent's icon only when the path has
                                // several segments. A single-segment node keeps its empty
                                // ImageKey, and its selected key is set to that same empty value.
                                if (folderscol.Length > 1)
                                {
                                    childNode.ImageKey = ParentNode.ImageKey;
                                    childNode.SelectedImageKey = childNode.ImageKey;
                                }
                                else
                                {
                                    childNode.SelectedImageKey = childNode.ImageKey;
                                }
                            }
                            ParentNode = childNode;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(ex.Message);
                m_objLogFile.Error(ex.StackTrace);
            }
        

        }


        public bool NodeExists(TreeNode parentNode, string key)
        {
            // Checks only direct children, comparing Text exactly and case-sensitively.
            int i = 0;
            foreach (TreeNode childNode in parentNode.Nodes)
            {
                i++;
                if (childNode.Text == key)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// //This function will pass the Folder object found
        /// during the scan and will update in the Tree-View
        /// as soon as the Folder is scanned and will pass the
        /// folder info to the Writer
        /// </summary>
        /// <param name="p_obj"></param>
        private void m_objReaderManager_eveFolderFound(object p_obj)
        {
            string strFunctionName = "m_objReaderManager_eveFolderFound";
            try
            {
                // objFolder is a field, and it is what the re-posted call below receives as its
                // argument.
                objFolder = (CDT.SysMessagingItems.Folder)p_obj;
                // Leading and trailing backslashes are trimmed and the IPMRoot\ segment is
                // dropped, so \IPMRoot\Inbox\ becomes Inbox. This trimmed form is the key in
                // m_FolderList and f_folderPath.
                string folderpath = objFolder.m_folderPath.Trim(new char[] { '\\' });

                if (folderpath.Contains("IPMRoot\\"))
                {
                    folderpath = folderpath.Replace("IPMRoot\\", "").Trim();
                }

                // View and search folders return before registration, so they are never replayed,
                // reported or shown. Their subfolders, whose paths contain the same segment, are
                // dropped as well.
                if (folderpath.Contains("IPM_COMMON_VIEWS") || folderpath.Contains("IPM_VIEWS") || folderpath.Contains("Search Root"))
                {
                    return;
                }

                // Registration runs on the reader's thread and again when the handler re-enters on
                // the UI thread; the ContainsKey checks stop the second pass from adding twice.
                // Two folders with the same path but different IDs both reach m_FolderInfo, but
                // only the first reaches m_FolderList.
                if (!m_FolderInfo.ContainsKey(objFolder.m_objFolderID.m_strFolderID))
                {
                    m_FolderInfo.Add(objFolder.m_objFolderID.m_strFolderID, objFolder);
                    if (!f_folderPath.Contains(folderpath))
                    {
                        f_folderPath.Add(folderpath);
                        m_FolderList.Add(folderpath, objFolder);
                    }
                }

                if (m_objMainForm.InvokeRequired)
                {
                    m_objMainForm.Invoke(new ReaderManager.FolderFound(m_objReaderManager_eveFolderFound), new object[] { objFolder });
                    return;
                }
                try
                {
                    CDT.SysMessagingItems.Folder folderObj = objFolder;
                    TagProperties prop = new TagProperties();
                    prop.FolderID = folderObj.m_objFolderID;
                    prop.ParentID = folderObj.m_parentFolderID;
                    prop.Path = folderObj.m_folderPath;
                    prop.Name = folderObj.m_strFolderName;

               
                    TreeNode Node = null;
                    if (m_objMainForm.tveFolderList.Nodes.Count == 0)
                    {
                        Node = new TreeNode(objFolder.m_strMailboxName);
                        Node.Name = prop.FolderID.m_strFolderID;
                        Node.Tag = prop;
                        Node.Checked = true;
                        m_objMainForm.tveFolderList.Nodes.Add(Node);
                    }
                    else
                    {
                        // Nodes.Find matches on node Name, which holds folder or mailbox IDs, so
                        // this looks for the parent among all descendants of the first root. If
                        // nothing matches, the folder stays registered but gets no tree node.
                        TreeNode[] Nodes = m_objMainForm.tveFolderList.Nodes[0].Nodes.Find(prop.ParentID.ToString(), true);
                        if ((Nodes != null) && (Nodes.Length > 0))
                        {
                            // The ladder chooses the parent: with 2 to 10 matches it takes the
                            // last match in tree order; with 1 match or more than 10 it takes the
                            // first. Find walks nodes in order and mailboxes are appended at the
                            // end, so the last match lies in the later-added branch.
                            if (Nodes.Length == 2)
                            {
                                TreeNode MainNode = Nodes[1];
                                Node = new TreeNode(prop.Name);
                                Node.Name = prop.FolderID.m_strFolderID;
                                Node.Tag = prop;
                                // Every folder node gets the first image key of imlTreeIconss,
                                // whatever its folder type.
                                Node.ImageKey = m_objMainForm.imlTreeIconss.Images.Keys[0];
                                Node.Checked = true;

                                MainNode.Nodes.Add(Node);
                            }
                            else
                            {
                                if (Nodes.Length == 3)
                                {
                                    TreeNode MainNode = Nodes[2];
                                    Node = new TreeNode(prop.Name);
                                    Node.Name = prop.FolderID.m_strFolderID;
                                    Node.Tag = prop;
                                    Node.ImageKey = m_objMainForm.imlTreeIconss.Images.Keys[0];
                                    Node.Checked = true;

                                    MainNode.Nodes.Add(Node);
                                }
                                else
                                {
                                    if (Nodes.Length == 4)
                                    {
                                        TreeNode MainNode = Nodes[3];
                                        Node = new TreeNode(prop.Name);
                                        Node.Name = prop.FolderID.m_strFolderID;
                                        Node.Tag = prop;
                                        Node.ImageKey = m_objMainForm.imlTreeIconss.Images.Keys[0];

                                        Node.Checked = true;

                                        MainNode.Nodes.Add(Node);
                                    }
                                    else
                                    {
                                        if (Nodes.Length == 5)
                                        {
                                            TreeNode MainNode = Nodes[4];
                                            Node = new TreeNode(prop.Name);
                                            Node.Name = prop.FolderID.m_strFolderID;
                                            Node.Tag = prop;
                                            Node.ImageKey = m_objMainForm.imlTreeIconss.Images.Keys[0];
                                            Node.Checked = true;

                                            MainNode.Nodes.Add(Node);
                                        }
                                        else
                                        {
                                            if (Nodes.Length == 6)
                                            {
                                                TreeNode MainNode = Nodes[5];
                                                Node = new TreeNode(prop.Name);
                                                Node.Name = prop.FolderID.m_strFolderID;
                                                Node.Tag = prop;
                                                Node.ImageKey = m_objMainForm.imlTreeIconss.Images.Keys[0];
                                                Node.Checked = true;

                                                MainNode.Nodes.Add(Node);
                                            }
                                            else
                                            {
                                                if (Nodes.Length == 7)
                                                {
                                                    TreeNode MainNode = Nodes[6];
                                                    Node = new TreeNode(prop.Name);
                                                    Node.Name = prop.FolderID.m_strFolderID;
                                                    Node.Tag = prop;
                                                    Node.ImageKey = m_objMainForm.imlTreeIconss.Images.Keys[0];
                                                    Node.Checked = true;

                                                    MainNode.Nodes.Add(Node);
                                                }
                                                else
                                                {
                                                    if (Nodes.Length == 8)
                                                    {
                                                        TreeNode MainNode = Nodes[7];
                                                        Node = new TreeNode(prop.Name);
                                                        Node.Name = prop.FolderID.m_strFolderID;
                                                        Node.Tag = prop;
                                                        Node.ImageKey = m_objMainForm.imlTreeIconss.Images.Keys[0];
                                                        Node.Checked = true;

                                                        MainNode.Nodes.Add(Node);
                                                    }
                                                    else
                                                    {
                                                        if (Nodes.Length == 9)
                                                        {
                                                            TreeNode MainNode = Nodes[8];
                                                            Node = new TreeNode(prop.Name);
                                                            Node.Name = prop.FolderID.m_strFolderID;
                                                            Node.Tag = prop;
                                                            Node.ImageKey = m_objMainForm.imlTreeIconss.Images.Keys[0];
                                                            Node.Checked = true;

                                                            MainNode.Nodes.Add(Node);
                                                        }
                                                        else
                                                        {
                                                            if (Nodes.Length == 10)
                                                            {
                                                                TreeNode MainNode = Nodes[9];
                                                                Node = new TreeNode(prop.Name);
                                                                Node.Name = prop.FolderID.m_strFolderID;
                                                                Node.Tag = prop;
                                                                Node.ImageKey = m_objMainForm.imlTreeIconss.Images.Keys[0];
                                                                Node.Checked = true;

                                                                MainNode.Nodes.Add(Node);
                                                            }
                                                            else
                                                            {
                                                                TreeNode MainNode = Nodes[0];
                                                                Node = new TreeNode(prop.Name);
                                                                Node.Name = prop.FolderID.m_strFolderID;
                                                                Node.Tag = prop;
                                                                Node.ImageKey = m_objMainForm.imlTreeIconss.Images.Keys[0];
                                                                Node.Checked = true;

                                                                MainNode.Nodes.Add(Node);
                                                            }
                                                        
                                                        
                                                        }
                                                    
                                                    }

                                                }
                                            }
                                        }
                                    }
                                }
                            }


                        }
                        // The whole tree is expanded after each folder is placed, and also when no
                        // parent was found.
                        m_objMainForm.tveFolderList.Nodes[0].ExpandAll();
                    }
                }
                catch (System.Exception e)
                {
                    m_objLogFile.Error(CLASS_NAME + "-->" + strFunctionName, e);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }

        public void createSubNode(TreeNode mainRootnode, CDT.SysMessagingItems.Folder p_folderobj)
        {
            try
            {
                string[] strarr = { "\\" };
                string[] pathSegments = p_folderobj.m_folderPath.Split(strarr, StringSplitOptions.RemoveEmptyEntries);
                TreeNode childnode = mainRootnode;

                foreach (string fChildnode in pathSegments)
                {
                    if (!fChildnode.Equals(childnode.Text))
                    {
                        TreeNode subNode = new TreeNode(fChildnode);
                        subNode.Tag = fChildnode;
                    }
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// This function will pass the Mail object found
        /// during the scan and will update in the Tree-View
        /// as soon as the Mail object is scanned and will pass the
        /// Mail info to the Writer
        /// </summary>
        /// <param name="p_obj"></param>
        private void m_objReaderManager_eveMailFound(object p_obj)
        {
            string strFunctionName = "m_objReaderManager_eveMailFound";
            try
            {
              
                // A mail passes when any row's range includes its send day. SentOn.Date is that
                // day at midnight, so both bounds are compared with the midnight value; a time of
                // day on the end bound still admits mails sent that day.
                bool check = false;
                Mail t_mail = (Mail)p_obj;
                if (dateRangetd.Rows.Count > 0)
                {
                    foreach (DataRow row in dateRangetd.Rows)
                    {
                        // Columns 0 and 1 are cast straight to DateTime. A row with another type
                        // there throws, which is logged, and this mail is dropped.
                        DateTime startDate = (DateTime)row.ItemArray[0];
                        DateTime endDate = (DateTime)row.ItemArray[1];
                        if (startDate <= t_mail.SentOn.Date && endDate >= t_mail.SentOn.Date)
                        {
                            check = true;
                            break;
                        }
                        else
                        {
                            check = false;
                        }


                    }
                }

                if (check || dateRangetd.Rows.Count == 0)
                {

                    // Only mails that pass the date filter raise m_DemoCount, so mails filtered
                    // out do not use up the demo cap. The merge and non-merge branches apply the
                    // same cap.
                    m_DemoCount++;
                    if (m_IsDemoVersion)
                    {
                        if (m_objWriterManager.m_bIsMerge)
                        {
                            if (m_DemoCount <= m_DemoVersion)
                            {
                                m_objWriterManager.EveMailFound(p_obj);

                            }
                        }
                        else
                        {
                            if (m_DemoCount <= m_DemoVersion)
                            {
                                m_objWriterManager.EveMailFound(p_obj);
                            }
                        }

                    }
                    else
                    {
                        m_objWriterManager.EveMailFound(p_obj);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }

        /// <summary>
        /// will update the 
        /// Percentage for each file
        /// and update in the Progress bar
        /// </summary>
        /// <param name="p_iPercentage"></param>
        private void m_objReaderManager_eveUpdatePercent(int p_iPercentage)
        {
            string strFunctionName = "m_objReaderManager_eveUpdatePercent";
            int RowCount = m_objMainForm.dataGridView_Display.Rows.Count;
            // Integer math: with 3 files, 100 / 3 is 33, and a file at 50 percent adds 50 / 33 = 1
            // to the base. With over 100 rows the divisor becomes 0 and the next division throws
            // inside the try. With no rows, this line throws before the try.
            RowCount = 100 / RowCount;
            try
            {
                m_iPercentage = m_completedPercentage + (p_iPercentage / RowCount);

                if (m_iPercentage != 100)
                {
                    if (m_objMainForm.InvokeRequired)
                    {

                        m_objMainForm.Invoke(new m_DeleUpdatePer(UpdatePer));
                    }
                }
                if (m_iPercentage == 100 && m_ISResult == false)
                {
                    m_objMainForm.Invoke(new m_DeleUpdatePer(UpdatePer));
                }
                // Pumps pending window messages on whichever thread this handler runs on.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }

        /// <summary>
        /// will update the 
        /// Percentage for each file
        /// and update in the Progress bar
        /// </summary>
        /// <param name="p_iPercentage"></param>
        private void CalculatePercentage(float p_iPercentage)
        {
            string strFunctionName = "m_objReaderManager_eveUpdatePercent";
            // Float version of the progress step: the file's percentage divided by the number of
            // rows is added to m_completedPercentage. With 2 rows, a base of 50 and 75 for the
            // current file, the result is 87.5, drawn as 87. With no rows the division gives
            // infinity or NaN.
            float RowCount = m_objMainForm.dataGridView_Display.Rows.Count;
            try
            {
                m_iPercentage = m_completedPercentage + (p_iPercentage / RowCount);
                // Off the UI thread, any value other than 100 is drawn through UpdatePer; on the
                // UI thread such values are not drawn. Exactly 100 is drawn from either thread
                // while m_ISResult is false.
                if (m_iPercentage != 100)
                {
                    if (m_objMainForm.InvokeRequired)
                    {

                        m_objMainForm.Invoke(new m_DeleUpdatePer(UpdatePer));
                    }
                }
                if (m_iPercentage == 100 && m_ISResult == false)
                {
                    m_objMainForm.Invoke(new m_DeleUpdatePer(UpdatePer));
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }




        /// <summary>
        /// <c> addMainRootNode(System.string)
        /// GUI method invocation and addMainRootNode1 methodinvocation </c>
        /// </summary>
        /// <param name="p_mainNode"></param> 
        public void addMainNode(string p_mainNode)
        {
            try
            {
                // Runs addMainRootNode1 on the UI thread. Failures reaching this point are logged
                // at Debug level, not Error.
                this.m_objMainForm.Invoke(new AddMainNode(this.addMainRootNode1), new object[] { p_mainNode });
            }
            catch (Exception ex)
            {
                m_objLogFile.Debug(" RecieverClass -> addMainNode() : " + ex.Message);
                m_objLogFile.Debug(" Stack Strace :: " + ex.StackTrace);
            }
        }

        /// <summary>
        ///   This method is called from MainMenu when we have to MergePST by dedult instead of PST
        /// which is calling addMainRootNode.This method is calling FolderReceiverList method,
        /// create new instance of TreeNode and assign to rootNode and call method addRootNode1.
        /// After calling this method it call delegate treeUpdate.This method add children folder to root.
        /// </summary>
        /// <param name="p_rootName">It will get Index as string pass for finding root node</param>
        /// <returns></returns>
        public void addMainRootNode1(string p_rootName)
        {
            try
            {
                // Builds the joined tree's top node only when the name equals mailboxName. While
                // mailboxName is still null, Equals throws, the error is logged, and no root is
                // made. The node's Tag holds the name, which addNodesToTreeView compares with
                // parent paths.
                if (mailboxName.Equals(p_rootName))
                {
                    TreeNode Node = new TreeNode(p_rootName);
                    Node.Tag = p_rootName;
                    m_mainRootNode = Node;
                    // Invoke from the UI thread runs treeViewUpdate at once, so the node is
                    // already in the tree when this returns.
                    this.m_objMainForm.Invoke(new updateTreeView(this.treeViewUpdate));
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Reciever class addMainRootNode()" + ex.Message);
                m_objLogFile.Error("Stacktrace" + ex.StackTrace);
            }
        }


        public void addMainRootNode(string p_rootName)
        {
            try
            {
                // Adds the name as a child of m_mainRootNode unless it equals mailboxName. Errors,
                // including a missing root node, are swallowed without a log.
                if (!p_rootName.Equals(mailboxName))
                {
                    this.m_objMainForm.Invoke(new updateTreeSubNoteView(this.updateViewSubnode), p_rootName);
                }
            }
            catch (Exception ex)
            {
            }

        }


        public void updateViewSubnode(string subnode)
        {
            // Must run on the UI thread and needs m_mainRootNode to be set.
            m_mainRootNode.Nodes.Add(subnode);
        }


        public void treeViewUpdate()
        {
            // Adds the joined root at the top level of the folder tree, then turns on checkboxes
            // for the whole tree and expands it.
            m_objMainForm.tveFolderList.Nodes.Add(m_mainRootNode);
            m_objMainForm.tveFolderList.CheckBoxes = true;
            m_objMainForm.tveFolderList.ExpandAll();
        }




        /// <summary>
        /// This function make Gui operation and make call of nodesearch
        ///    and addnodestotreeview method. This will check whether the 
        /// node is present or not then according to this it will call nodesearch
        /// to addnodestotreeview</summary>
        public void addNodesToTreeView(string p_folderName, int p_defaultitemtype, string p_parentPath, string p_childPath, int p_itemCount)
        {
            try
            {
                // Looks for the node whose Tag equals p_parentPath, ignoring trailing backslashes,
                // and adds the folder under it on the UI thread. Direct children of m_mainRootNode
                // are checked first. Otherwise only the subtree of the last direct child is
                // searched; with no children, an empty new node is searched and nothing is added.
                TreeNode child = new TreeNode();
                foreach (TreeNode node in m_mainRootNode.Nodes)
                {

                    if (p_parentPath.TrimEnd(new char[] { '\\' }).Equals(node.Tag.ToString().TrimEnd(new char[] { '\\' })))
                    {
                        m_objMainForm.Invoke(new Mergenode(this.addtoTreeView), new object[] { p_folderName, p_defaultitemtype, node, p_parentPath, p_childPath, p_itemCount });
                        return;
                    }
                    child = node;

                }
                nodesearch(child, p_folderName, p_defaultitemtype, p_parentPath, p_childPath, p_itemCount);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" RecieverClass - addNodesToTreeView() : " + ex.Message);
                m_objLogFile.Error("StackTrace() : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// This method search for node name present or not. If node
        ///  are not present then it will call addtotreeview method
        ///  to add node on tree view. This method also call createnewtree node
        ///  on searching parent name . It will not found parentnode name
        ///  and will throw exception.To overcome from this problem it will call createnewtree method
        ///  in the catch block or if its parentname find then it will call addtotreeview method.</summary>
        /// <param name="ArrayList">subfoldrlist to be added into treeview</param>
        /// <param name="String">mapiobjectentryid</param>
        /// <param name="String">node</param>
        public void nodesearch(TreeNode p_treenode, string p_folderName, int p_defaultitemtype, string p_parentPath, string p_childPath, int p_itemcnt)
        {

            try
            {
                // Depth-first search for a node whose Tag matches p_parentPath. A return ends only
                // the current level, so outer levels keep scanning their remaining siblings, and a
                // second matching node in another branch would also receive the folder.
                if (p_treenode.Nodes.Count != 0)
                {
                    foreach (TreeNode node in p_treenode.Nodes)
                    {

                        if (p_parentPath.TrimEnd(new char[] { '\\' }).Equals(node.Tag.ToString().TrimEnd(new char[] { '\\' })))
                        {
                            m_objMainForm.Invoke(new Mergenode(this.addtoTreeView), new object[] { p_folderName, p_defaultitemtype, node, p_parentPath, p_childPath, p_itemcnt });
                            return;
                        }

                        nodesearch(node, p_folderName, p_defaultitemtype, p_parentPath, p_childPath, p_itemcnt);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" RecieverClass - nodesearch() : " + ex.Message);
                m_objLogFile.Error(" StackTrace() : " + ex.StackTrace);


            }
        }

        /// <summary>
        /// THis method check for folders path if they
        /// exist in tree node then method addrootnodetotreeview
        /// will be called otherwise addmainrootnode will be called
        /// to add subnodes.</summary>
        /// <param name="String">folderpath</param>
        /// <param name="int">p_itemtype</param>
        /// <param name="String">folderid</param>
        /// <param name="ArrayList">subfolderlist</param>
        public void createNewTree(string p_folderPath, int p_itemType, string p_parentName, int p_count)
        {
            try
            {
                string[] strarr = { "\\" };
                string currentPath = "\\", parentPath = "\\";
                string[] pathSegments = p_folderPath.Split(strarr, StringSplitOptions.RemoveEmptyEntries);
                int lastIndex = pathSegments.Length - 1;
                m_bIsNewRootNode = true;
                // The segment index decides the call: index 1 goes to addMainRootNode, index 2 to
                // addRootNodeToTreeView with the previous segment as parent, and index 0 and 3
                // onward to addNodesToTreeView. For A\B\C\D, node C is tagged with the path
                // through C, which is exactly the parent path used for D, so D lands under C.
                for (int i = 0; i < pathSegments.Length; i++)
                {
                    if (i != lastIndex)
                    {
                        p_count = 0;
                    }
                    // currentPath gathers the path including the current segment, and parentPath
                    // the path up to the previous one. A child is therefore looked up under its
                    // parent's path.
                    currentPath = currentPath + "\\" + pathSegments[i];

                    if (i == 1)
                    {
                        addMainRootNode(pathSegments[i]);
                    }
                    else
                    {

                        if (i == 2)
                        {
                            addRootNodeToTreeView(pathSegments[i],
                                        p_itemType,
                                        currentPath,
                                        pathSegments[i - 1],
                                        p_count);
                        }
                        else
                        {
                            addNodesToTreeView(pathSegments[i],
                                        p_itemType,
                                        parentPath,
                                        currentPath,
                                        p_count);
                        }
                    }
                    parentPath = parentPath + "\\" + pathSegments[i];
                }



            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" RecieverClass - createNewTree() : " + ex.Message);
                m_objLogFile.Error("StackTrace " + ex.StackTrace);
            }
        }

        /// <summary>
        /// It will add root node into treeview
        /// and call GUI changes</summary>
        public void addRootNodeToTreeView(string p_folderName, int p_defaultItemType, string p_folderPath, string p_parent, int p_itemCount)
        {
            try
            {
                // The full path in p_folderPath reaches addRootNode as its p_parent parameter and
                // becomes the node's Tag, so child folders can find it by path. This method's own
                // p_parent and p_defaultItemType are not passed on.
                m_objMergePSTRootNode = new TreeNode(p_folderName);
                m_objMainForm.Invoke(new MergePSTAddRootNode(this.addRootNode), new object[] { m_objMergePSTRootNode, p_folderName, p_folderPath, p_itemCount });
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" RecieverClass - addRootNode() : " + ex.Message);
                m_objLogFile.Error("StackTrace : " + ex.StackTrace);
            }
        }

        public void addRootNode(TreeNode p_objMergePstRootNode, string p_folderName, string p_parent, int p_folderItemCount)
        {
            try
            {
                //replace character %2F with '/' and '%25' with '%'            
                p_parent = p_parent.Replace("%2F", "/");
                p_parent = p_parent.Replace("%25", "%");

                Application.DoEvents();
                if (p_folderItemCount > 0)
                {
                    // The count is shown in brackets only when it is positive, as in Inbox[12].
                    // Every node added here uses image index 13.
                    p_objMergePstRootNode.Text = p_folderName + "[" + p_folderItemCount + "]";
                }
                else
                {
                    p_objMergePstRootNode.Text = p_folderName;
                }
                p_objMergePstRootNode.Tag = p_parent;
                p_objMergePstRootNode.ImageIndex = 13;
                p_objMergePstRootNode.SelectedImageIndex = 13;

                // m_mainRootNode must already exist; otherwise this throws and the error is
                // logged.
                m_mainRootNode.Nodes.Add(p_objMergePstRootNode);
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" RecieverClass - addRootNode() : " + ex.Message);
            }
        }

        public bool NodeExist(string p_folderName)
        {
            try
            {
                // Compares Text exactly, so a node whose text carries an item count such as [12]
                // does not match the bare name. A missing root is swallowed and reported as false.
                foreach (TreeNode node in m_mainRootNode.Nodes)
                {
                    if (node.Text.Equals(p_folderName))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return false;
        }

        /// <summary>
        /// This methode is to set up  the
        /// childnode name with item count
        /// along with GUI changes.
        /// </summary>
        /// <param name="p_foldername">This will have the foldername</param>
        /// <param name="p_foldertype">It have the type of folder default,HiddenMessage or SOAP Message</param>
        /// <param name="p_TreeNode">This will give the reference of rootnode</param>
        public void addtoTreeView(string p_folderName, int p_folderType, TreeNode p_TreeNode, string p_parentPath, string p_childPath, int p_itemcount)
        {
            try
            {
                TreeNode Node = new TreeNode();
                // The text gets a tab and [count] when the count is positive. The Tag is the
                // parent path plus the name, decoded the same way as in addRootNode, and later
                // children compare their parent path against it.
                p_folderName = p_folderName.Trim();
                if (p_itemcount > 0)
                {
                    Node.Text = p_folderName + "\t" + "[" + p_itemcount + "]";
                }
                else
                {
                    Node.Text = p_folderName;
                }

                string tag = p_parentPath + "\\" + p_folderName;
                tag = tag.Replace("%2F", "/");
                tag = tag.Replace("%25", "%");
                Node.Tag = tag;

                // Type values come from the mapping in GetFolderItems. Within type 0, the listed
                // folder names choose their own icons and any other name gets 14. Values outside 0
                // to 5 keep the node's default image.
                switch (p_folderType)
                {
                    case 0:
                        if (p_folderName == "Inbox")
                        {
                            Node.ImageIndex = 7;
                            Node.SelectedImageIndex = 7;

                        }
                        else
                        {
                            if (p_folderName == "Junk E-mail")
                            {
                                Node.ImageIndex = 4;
                                Node.SelectedImageIndex = 4;

                            }
                            else
                            {
                                if (p_folderName == "Drafts")
                                {
                                    Node.ImageIndex = 9;
                                    Node.SelectedImageIndex = 9;
                                }
                                else
                                {
                                    if (p_folderName == "Deleted Items")
                                    {
                                        Node.ImageIndex = 11;
                                        Node.SelectedImageIndex = 11;
                                    }
                                    else
                                    {
                                        if (p_folderName == "Outbox")
                                        {
                                            Node.ImageIndex = 12;
                                            Node.SelectedImageIndex = 12;
                                        }
                                        else
                                        {
                                            if (p_folderName == "Sent Items")
                                            {
                                                Node.ImageIndex = 5;
                                                Node.SelectedImageIndex = 5;
                                            }
                                            else
                                            {
                                                Node.ImageIndex = 14;
                                                Node.SelectedImageIndex = 14;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    case 1:
                        Node.ImageIndex = 2;
                        Node.SelectedImageIndex = 2;
                        break;
                    case 2:
                        Node.ImageIndex = 3;
                        Node.SelectedImageIndex = 3;
                        break;
                    case 3:
                        Node.ImageIndex = 6;
                        Node.SelectedImageIndex = 6;
                        break;
                    case 4:
                        Node.ImageIndex = 8;
                        Node.SelectedImageIndex = 8;
                        break;
                    case 5:
                        Node.ImageIndex = 10;
                        Node.SelectedImageIndex = 10;
                        break;
                }

                p_TreeNode.Nodes.Add(Node);

                m_objMainForm.tveFolderList.ExpandAll();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" RecieverClass - addtoTreeView() : " + ex.Message);
                m_objLogFile.Error(" StackTrace : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// This Function will update the 
        /// Progress Bar
        /// Dont Pass Invoke becoz
        /// this will be done from the 
        /// update percent function
        /// </summary>
        ///
        private void UpdatePer()
        {
            string strFunctionName = "UpdatePer";
            try
            {
                // Takes the form's exported-details object into this manager each time progress is
                // drawn.
                m_objExportedPSTDetails = m_objMainForm.m_objExportedPSTDetails;
                //If value is not 100 then increases 
                if (m_iPercentage != 100)
                {
                    // The float is cut down to an int for the bar, so 87.5 shows as 87.
                    m_objMainForm.progressBarMergeJoin.Value = (int)m_iPercentage;
                }
                //If value 100 then makes the progress bar 0 and enalbles the button
                if (m_iPercentage == 100)
                {
                    // Exactly 100 fills the bar, marks the form's process as completed and logs
                    // the end time at Error level.
                    m_objMainForm.progressBarMergeJoin.Value = (int)m_iPercentage;
                    m_objMainForm.processCompleted = true;
                    m_objLogFile.Error("<--- Export Completed --->");
                    m_objLogFile.Error("************************  END TIME : " + DateTime.Now.TimeOfDay + "  ************************");
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }

        private void SortAfterExport()
        {
            // Restores automatic sorting on every export grid column, undoing ButtonSettings; it
            // must run on the UI thread.
            foreach (DataGridViewColumn dgvColumn in m_objMainForm.dataGridView_DisplayExport.Columns)
            {
                m_objMainForm.dataGridView_DisplayExport.Columns[dgvColumn.Name].SortMode = DataGridViewColumnSortMode.Automatic;
            }
        }

        /// <summary>
        /// This function will pass the Appointment object found
        /// during the scan and will update in the Tree-View
        /// as soon as the Calendar object is scanned
        /// </summary>
        /// <param name="p_objAppointment"></param>
        private void m_objReaderManager_eveCalFound(AppointmentItem p_objAppointment)
        {
            string strFunctionName = "m_objReaderManager_eveCalFound";
            try
            {
                // Shares m_DemoCount with every other item type, so in demo mode the m_DemoVersion
                // cap counts mails, notes, appointments, contacts, journals, tasks and lists
                // together within one folder.
                m_DemoCount++;
                if (m_IsDemoVersion)
                {
                    if (m_objWriterManager.m_bJoin)
                    {
                        if (m_DemoCount <= m_DemoVersion)
                        {
                            m_objWriterManager.EveCalFound(p_objAppointment);
                        }
                    }
                    else
                    {
                        if (m_DemoCount <= m_DemoVersion)
                        {

                            m_objWriterManager.EveCalFound(p_objAppointment);
                        }
                    }
                }
                else
                {
                    m_objWriterManager.EveCalFound(p_objAppointment);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);

            }

        }

        /// <summary>
        /// This function will pass the Contact object found
        /// during the scan and will update in the Tree-View
        /// as soon as the Contact is scanned and will pass
        /// the Contact info to the Writer
        /// </summary>
        /// <param name="p_objContact"></param>
        private void m_objReaderManager_eveContFound(ContactItem p_objContact)
        {
            string strFunctionName = "m_objReaderManager_eveContFound";
            try
            {
                // Same cap as the other item handlers; both join branches pass the contact on
                // under the same condition.
                m_DemoCount++;
                if (m_IsDemoVersion)
                {
                    if (m_objWriterManager.m_bJoin)
                    {
                        if (m_DemoCount <= m_DemoVersion)
                        {
                            m_objWriterManager.EveContFound(p_objContact);
                        }
                    }
                    else
                    {
                        if (m_DemoCount <= m_DemoVersion)
                        {

                            m_objWriterManager.EveContFound(p_objContact);
                        }
                    }
                }
                else
                {
                    m_objWriterManager.EveContFound(p_objContact);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }

        /// <summary>
        /// This function will pass the Journal object found
        /// during the scan and will update in the Tree-View
        /// as soon as the Journal is scanned and will pass
        /// the object to the Writer
        /// </summary>
        /// <param name="p_objJournal"></param>
        private void m_objReaderManager_eveJrnlFound(JournalItem p_objJournal)
        {
            string strFunctionName = "m_objReaderManager_eveJrnlFound";
            try
            {
                // Journals go through the same per-folder demo cap; outside demo mode every
                // journal is passed to the writer.
                m_DemoCount++;
                if (m_IsDemoVersion)
                {
                    if (m_objWriterManager.m_bJoin)
                    {
                        if (m_DemoCount <= m_DemoVersion)
                        {
                            m_objWriterManager.EveJrnlFound(p_objJournal);
                        }
                    }
                    else
                    {
                        if (m_DemoCount <= m_DemoVersion)
                        {

                            m_objWriterManager.EveJrnlFound(p_objJournal);
                        }
                    }
                }
                else
                {
                    m_objWriterManager.EveJrnlFound(p_objJournal);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }

        /// <summary>
        /// This function will pass the Task object found
        /// during the scan and will update in the Tree-View
        /// as soon as the Task is scanned and will pass
        /// the Task info to the Writer
        /// </summary>
        /// <param name="p_objTask"></param>
        private void m_objReaderManager_eveTskFound(TaskItem p_objTask)
        {
            string strFunctionName = "m_objReaderManager_eveTskFound";
            try
            {
                // Tasks follow the same rule: counted first, then passed on only while within the
                // cap when demo mode is on.
                m_DemoCount++;
                if (m_IsDemoVersion)
                {
                    if (m_objWriterManager.m_bJoin)
                    {
                        if (m_DemoCount <= m_DemoVersion)
                        {
                            m_objWriterManager.EveTaskFound(p_objTask);
                        }
                    }
                    else
                    {
                        if (m_DemoCount <= m_DemoVersion)
                        {

                            m_objWriterManager.EveTaskFound(p_objTask);
                        }
                    }
                }
                else
                {
                    m_objWriterManager.EveTaskFound(p_objTask);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }

        /// <summary>
        /// This function will pass the DLists object found
        /// during the scan and will update in the Tree-View
        /// as soon as the DList is scanned and will pass
        /// the DList info to the Writer
        /// </summary>
        /// <param name="p_objJournal"></param>
        private void m_objReaderManager_eveDistListFound(DistListItem p_objDistList)
        {
            string strFunctionName = "m_objReaderManager_eveDistListFound";
            try
            {
                // Distribution lists are capped like every other item type, against the same
                // shared counter.
                m_DemoCount++;
                if (m_IsDemoVersion)
                {
                    if (m_objWriterManager.m_bJoin)
                    {
                        if (m_DemoCount <= m_DemoVersion)
                        {
                            m_objWriterManager.EveDistListItemFound(p_objDistList);
                        }
                    }
                    else
                    {
                        if (m_DemoCount <= m_DemoVersion)
                        {

                            m_objWriterManager.EveDistListItemFound(p_objDistList);
                        }
                    }
                }
                else
                {
                    m_objWriterManager.EveDistListItemFound(p_objDistList);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }

        /// <summary>
        /// Calls Stop Process for Reader
        /// </summary>
        /// <returns>Status of Stop Process</returns>
        public bool StopProcess()
        {
            string strFunctionName = "StopProcess";
            bool bStopped = false;
            try
            {
                // Acts only while the scan is not marked complete. Afterwards it returns false
                // without touching the reader or the writer.
                if (!m_ScanComplete)
                {
                    try
                    {
                        //Stops the Reader
                        bStopped = m_objReaderManager.m_objIReader2.StopProcess();
                        m_ISResult = bStopped;

                        // m_iPercentage ends at 100 when called off the UI thread, and UpdatePer
                        // then draws it on progressBarMergeJoin. On the UI thread it stays at 0,
                        // and progressBar_ExportReport is set to 100 directly instead.
                        m_iPercentage = 100;
                        //Resets the Reader variables
                        m_iPercentage = 0;
                        m_objReaderManager.ScanCount = 0;
                        m_objReaderManager.m_recordCount = 0;

                        //Resets the Percentage and Status in GUI
                        if (m_objMainForm.InvokeRequired)
                        {
                            m_iPercentage = 100;
                            this.m_objMainForm.Invoke(new m_DeleUpdatePer(UpdatePer));
                        }
                        else
                        {
                            m_objMainForm.progressBar_ExportReport.Value = 100;
                            System.Windows.Forms.Application.DoEvents();
                        }
                        // The user is told about the stop before the grid row is marked, the
                        // writer is released and the temporary folders are cleaned up.
                        SysUtil.ShowAlert(RalvoVik.Classes.MessageClass.strAppName, "", "Process has been stopped.", Choice.ok, IconType.stop);
                        if (m_objMainForm.radioButtonMerge.Checked == true)
                        {
                            // Only in merge mode is the export grid row at f_Index marked Stopped.
                            m_objMainForm.dataGridView_DisplayExport.Rows[f_Index].Cells[3].Value = "Stopped";
                        }
                        //Stops the Writer
                        m_objWriterManager.m_IWriterObj.Release();
                        try
                        {
                            // Empties the temp path and the Report and Temp folders under the
                            // application directory through the form, then removes those two
                            // folders. Directory.Delete without recursion removes only empty
                            // folders, and any error in this cleanup is ignored.
                            m_objMainForm.ProcessTempPath(MessageClass.TempPath);
                            if (System.IO.Directory.Exists(Application.StartupPath + "\\Report"))
                            {
                                m_objMainForm.ProcessTempPath(Application.StartupPath + "\\Report");
                                System.IO.Directory.Delete(Application.StartupPath + "\\Report");
                            }
                            if (System.IO.Directory.Exists(Application.StartupPath + "\\Temp"))
                            {
                                m_objMainForm.ProcessTempPath(Application.StartupPath + "\\Temp");
                                System.IO.Directory.Delete(Application.StartupPath + "\\Temp");
                            }
                        }
                        catch (System.Exception e)
                        {

                        }
                        // Set last, so the folder and file loops see the stop only after the
                        // reader, writer and folders have been dealt with.
                        m_ProcessStopped = true;
                        m_objMainForm.processCompleted = false;
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
            return bStopped;
        }

        /// <summary>
        /// Displays the count of Mails,Contacts etc
        /// in the Control Grid data view
        /// </summary>
        /// <param name="p_iCount">the count</param>
        /// <param name="p_objItemInfo">Item type</param>
        /// <param name="p_MailBoxName">Name of the Selected file </param>
        public void DisplayCount(int p_iCount, CDT.Writer.ItemInfo p_objItemInfo, string p_MailBoxName)
        {
            string strFunctionName = "DisplayCount";
            try
            {
                // The item-count cell of dataGridView_DisplayExport is updated for every type
                // first. Each type-specific method then writes the same Column_Item_count cell, in
                // the first dataGridView_ExportDisplayReport row with this mailbox name, so that
                // cell shows the latest count passed, whatever its type.
                updateMailsCount(p_iCount, p_MailBoxName);
                switch (p_objItemInfo.Type)
                {
                    case CDT.Writer.ItemType.Cal:
                        updateCalCount(p_iCount, p_MailBoxName);
                        break;
                    case CDT.Writer.ItemType.Con:
                        updateContCount(p_iCount, p_MailBoxName);
                        break;
                    case CDT.Writer.ItemType.Jrnl:
                        updateJrnlCount(p_iCount, p_MailBoxName);
                        break;
                    case CDT.Writer.ItemType.Mail:
                        updateMailCount(p_iCount, p_MailBoxName);
                        break;
                    case CDT.Writer.ItemType.Task:
                        updateTaskCount(p_iCount, p_MailBoxName);
                        break;
                    case CDT.Writer.ItemType.DL:
                        updateDistListCount(p_iCount, p_MailBoxName);
                        break;
                    // Attachments go through the contact method and unlisted types through the
                    // calendar one; both write the same cell.
                    case CDT.Writer.ItemType.Attachment:
                        updateContCount(p_iCount, p_MailBoxName);
                        break;
                    default:
                        updateCalCount(p_iCount, p_MailBoxName);
                        break;
                }
            }

            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }

        /// <summary>
        /// Updates the Report
        /// </summary>
        /// <param name="p_reportDetails">the ReportDetails object</param>
        /// <param name="p_reportValues">ArrayList of report values</param>
        public void updateReport(ReportDetails p_reportDetails, List<String> p_reportValues)
        {
            // Adds one row to the given report through the current file's generator; m_obj_report
            // must already be set.
            this.m_obj_report.AddDetails(p_reportDetails, p_reportValues);
        }

        /// <summary>
        /// Updates the Mail Count
        /// </summary>
        /// <param name="p_MailCount">the Mail count</param>
        /// <param name="p_strMailBoxName">Name of the Selected file</param>
        public void updateMailsCount(int p_MailCount, string p_strMailBoxName)
        {
            string strFunctionName = "updateMailsCount";
            try
            {
                // Needs both a name match and an Index equal to m_FileCount, so only the current
                // file's row changes even when two rows share a name. A null name cell throws, and
                // the error is logged.
                foreach (DataGridViewRow row in this.m_objMainForm.dataGridView_DisplayExport.Rows)
                {
                    if (row.Cells["Column_OSTName"].Value.ToString() == p_strMailBoxName && m_FileCount == row.Index)
                    {
                        row.Cells["Column_ItemCount"].Value = p_MailCount.ToString();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }

        /// <summary>
        /// Updates the Cal Count
        /// </summary>
        /// <param name="p_MailCount">the Cal count</param>
        /// <param name="p_strMailBoxName">Name of the Selected file</param>
        private void updateCalCount(int p_Count, string p_strMailBoxName)
        {
            string strFunctionName = "updateCalCount";
            try
            {
                // Only the first row whose file-name cell matches is updated, and the loop stops
                // there.
                foreach (DataGridViewRow row in this.m_objMainForm.dataGridView_ExportDisplayReport.Rows)
                {
                    if (row.Cells["Column_PST_file_name"].Value.ToString() == p_strMailBoxName)
                    {
                        row.Cells["Column_Item_count"].Value = p_Count;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }


        /// <summary>
        /// Updates the Duplicate Count
        /// </summary>
        /// <param name="p_MailCount">the Mail count</param>
        /// <param name="p_strMailBoxName">Name of the Selected file</param>
        public void updateDuplicateCount(int p_DuplicateCount, string p_strMailBoxName)
        {
            string strFunctionName = "updateCalCount";
            m_TotalDuplicateCnt++;
            try
            {
                // Writes the count to both grids: the first name match in the report grid, and, in
                // the export grid, the row whose index is m_FileCount.
                foreach (DataGridViewRow row in this.m_objMainForm.dataGridView_ExportDisplayReport.Rows)
                {
                    if (row.Cells["Column_PST_file_name"].Value.ToString() == p_strMailBoxName)
                    {
                        row.Cells["Column_duplicate_items"].Value = p_DuplicateCount;
                        break;
                    }
                }
                foreach (DataGridViewRow row in this.m_objMainForm.dataGridView_DisplayExport.Rows)
                {
                    if (row.Cells["Column_OSTName"].Value.ToString() == p_strMailBoxName && m_FileCount == row.Index)
                        row.Cells["Column_DuplicateItem"].Value = p_DuplicateCount;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }

        /// <summary>
        /// Updates the Mail Count
        /// </summary>
        /// <param name="p_MailCount">the Mail count</param>
        /// <param name="p_strMailBoxName">Name of the Selected file</param>
        private void updateMailCount(int p_Count, string p_strMailBoxName)
        {
            string strFunctionName = "updateMailCount";
            try
            {
                // Same lookup as the calendar update: the first row with this file name gets the
                // count.
                foreach (DataGridViewRow row in this.m_objMainForm.dataGridView_ExportDisplayReport.Rows)
                {
                    if (row.Cells["Column_PST_file_name"].Value.ToString() == p_strMailBoxName)
                    {
                        row.Cells["Column_Item_count"].Value = p_Count;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }

        /// <summary>
        /// Updates the Cal Count
        /// </summary>
        /// <param name="p_MailCount">the Cal count</param>
        /// <param name="p_strMailBoxName">Name of the Selected file</param>
        private void updateContCount(int p_Count, string p_strMailBoxName)
        {
            string strFunctionName = "updateContCount";
            try
            {
                // Writes the same item-count cell as the other type-specific methods, in the first
                // matching row.
                foreach (DataGridViewRow row in this.m_objMainForm.dataGridView_ExportDisplayReport.Rows)
                {
                    if (row.Cells["Column_PST_file_name"].Value.ToString() == p_strMailBoxName)
                    {
                        row.Cells["Column_Item_count"].Value = p_Count;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }

        /// <summary>
        /// Updates the Cal Count
        /// </summary>
        /// <param name="p_MailCount">the Cal count</param>
        /// <param name="p_strMailBoxName">Name of the Selected file</param>
        private void updateJrnlCount(int p_Count, string p_strMailBoxName)
        {
            string strFunctionName = "updateJrnlCount";
            try
            {
                // Journal counts land in the shared item-count cell as well, overwriting any
                // earlier value.
                foreach (DataGridViewRow row in this.m_objMainForm.dataGridView_ExportDisplayReport.Rows)
                {
                    if (row.Cells["Column_PST_file_name"].Value.ToString() == p_strMailBoxName)
                    {
                        row.Cells["Column_Item_count"].Value = p_Count;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }

        /// <summary>
        /// Updates the Cal Count
        /// </summary>
        /// <param name="p_MailCount">the Cal count</param>
        /// <param name="p_strMailBoxName">Name of the Selected file</param>
        private void updateTaskCount(int p_Count, string p_strMailBoxName)
        {
            string strFunctionName = "updateTaskCount";
            try
            {
                // Task counts also overwrite the shared item-count cell of the first matching row.
                foreach (DataGridViewRow row in this.m_objMainForm.dataGridView_ExportDisplayReport.Rows)
                {
                    if (row.Cells["Column_PST_file_name"].Value.ToString() == p_strMailBoxName)
                    {
                        row.Cells["Column_Item_count"].Value = p_Count;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }

        /// <summary>
        /// Updates the Cal Count
        /// </summary>
        /// <param name="p_MailCount">the Cal count</param>
        /// <param name="p_strMailBoxName">Name of the Selected file</param>
        private void updateDistListCount(int p_Count, string p_strMailBoxName)
        {
            string strFunctionName = "updateDistListCount";
            try
            {
                // Distribution-list counts go to the same cell, so only the latest count of any
                // type is shown.
                foreach (DataGridViewRow row in this.m_objMainForm.dataGridView_ExportDisplayReport.Rows)
                {
                    if (row.Cells["Column_PST_file_name"].Value.ToString() == p_strMailBoxName)
                    {
                        row.Cells["Column_Item_count"].Value = p_Count;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }

        /// <summary>
        /// Updates the Cal Count
        /// </summary>
        /// <param name="p_MailCount">the Cal count</param>
        /// <param name="p_strMailBoxName">Name of the Selected file</param>
        private void updateStickyNoteCount(int p_Count, string p_strMailBoxName)
        {
            string strFunctionName = "updateStickyNoteCount";
            try
            {
                // Writes the shared item-count cell just like the other update methods.
                foreach (DataGridViewRow row in this.m_objMainForm.dataGridView_ExportDisplayReport.Rows)
                {
                    if (row.Cells["Column_PST_file_name"].Value.ToString() == p_strMailBoxName)
                    {
                        row.Cells["Column_Item_count"].Value = p_Count;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }
        
        #endregion

        /// <summary>
        /// <c> MergeJoin() This method get filepath from the datagrid and call reader
        /// with that filepath.This will call initialization of reader and create
        /// object of reader and getting reader of that particular filedepending upon its extension
        /// type.(.pst,.mbx,.ost).</c>
        /// </summary>
        /// <returns>void</returns>
        public void MergeJoin()
        {
            try
            {
                // If neither radio button is checked, the flags keep their previous values. These
                // are this manager's own flags; MergePSTStart sets the writer's flags separately.
                if (m_objMainForm.radioButtonMerge.Checked == true)
                {
                    m_bIsMerge = true;
                    m_bJoin = false;

                }
                if (m_objMainForm.radioButtonJoin.Checked == true)
                {
                    m_bIsMerge = false;
                    m_bJoin = true;
                }

                // Clears sources, readers and folder registries so that the scan below starts from
                // an empty set; MergePSTStart later works only from what this loop fills in.
                filePath.Clear();
                m_objReaderManager.ReaderList.Clear();

                f_folderPath.Clear();
                m_FolderList.Clear();

                foreach (DataGridViewRow item in m_objMainForm.dataGridView_Display.Rows)
                {
                    string d_srcpath = (string)(item.Cells[1].Value);
                    m_SrcPath = d_srcpath;
                    m_SourceFilename = System.IO.Path.GetFileName(m_SrcPath);
                    // Every reader opened in this pass gets \Temp as its destination.
                    m_DestPath = "\\Temp";

                    // The stop flag is tested after the fields are set, so after a stop they
                    // describe the row where the loop ended.
                    if (scanStop)
                    {
                        break;
                    }

                    // GetReader runs for every row, but filePath keeps each path only once, in row
                    // order.
                    m_objReaderManager.GetReader(d_srcpath, m_DestPath);
                    if (!filePath.Contains(d_srcpath))
                    {
                        filePath.Add(d_srcpath);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->MergeJoin", ex);
            }
        }

        /// <summary>
        /// <c> stopScanSet() This method set bool value either true or either falls where if 
        /// it is true than user stop the scanning process of the merging or joining. 
        /// Conditional statement :(if(scanStop))</c>
        /// </summary>
        /// <returns>void</returns>
        public void stopScanSet(bool flag)
        {
            // Only sets the flag; MergeJoin checks it before opening the next file.
            scanStop = flag;
        }

        /// <summary>
        /// <c> stopScanFile() This method set bool value either true or either falls where if 
        /// it is true than user stop the opening and scanning process of the file. 
        /// Conditional statement :(if(scanStop))</c>
        /// </summary>
        /// <returns>void</returns>
        public void stopScanFile(bool flag)
        {
            scanStop = flag;
            if (scanStop)
            {
                // The lists are cleared only if the reader manager reports a successful stop;
                // otherwise the partial scan results stay in place.
                if (m_objReaderManager.StopReaderProcess())
                {
                    try
                    {
                        filePath.Clear();
                        m_objReaderManager.ReaderList.Clear();

                        f_folderPath.Clear();
                        m_FolderList.Clear();
                    }
                    catch (Exception)
                    { }
                }
            }
        }


        /// <summary>
        /// <c> MergePSTStart() This method call StartMergingOnthread to start Merging
        /// Process on thread passing merge option to it.</c>
        /// </summary>
        /// <returns>void</returns>
        /// <param name="p_folderList">It is list of folders on which those folder are selected by
        /// user to merge or join.</param>
        /// <param name="mergejoinoption">It is string for getting merge or join option from
        /// radiobutton timeinterval.</param>
        /// <param name="p_foldersPath">It is path of that particular folder where those folder
        /// are present.</param>
        /// <param name="checkItemType">It is option mails,contacts,calendar,journals,notes,tasks
        /// which items is need to be merged or to be joined.</param>
        /// <param name="dataTable">It have database with item startdate and enddate.</param>
        public void MergePSTStart(ArrayList p_folderList, string mergejoinoption, ArrayList p_foldersPath, CheckItemType checkItemType, DataTable dataTable)
        {
            // Replays the folders the user picked from every scanned source into one writer. For
            // each path in filePath, its reader is taken from ReaderList, a row is added, the
            // chosen folders belonging to that file are announced and read, the reports are saved
            // and the row is marked Completed.
            IReader2 curReader = null;
            bool withoutlook = m_objMainForm.withoutlook;
            string OutlookProfName = m_objMainForm.m_OutlookProfName;
            // filecount only feeds one branch of the folder-list choice below, and that branch
            // ends the same way as the fallback.
            int filecount = filePath.Count;
            m_destinationPath = m_objMainForm.m_DestinationPath;

            try
            {
                // The date filter is set before any folder is read, so eveMailFound applies it to
                // every mail of this run.
                dateRangetd = dataTable;

                if (mergejoinoption.Equals("Merge"))
                {
                    m_objWriterManager.m_bIsMerge = true;
                    m_objWriterManager.m_bJoin = false;
                }
                else if (mergejoinoption.Equals("Join"))
                {
                    m_objWriterManager.m_bJoin = true;
                    m_objWriterManager.m_bIsMerge = false;
                }


                // The writer is created before the empty-selection check, so an empty
                // p_foldersPath returns with the writer already made but nothing written.
                m_objWriterManager.GetWriter("pst", "sourcepath", m_destinationPath, withoutlook, OutlookProfName);
                if ((p_foldersPath != null) && (p_foldersPath.Count == 0))
                {
                    return;
                }

                // Result: when p_folderList is empty, p_foldersPath is used; otherwise
                // p_folderList is used, because both remaining branches choose it. A null
                // p_foldersPath together with an empty p_folderList throws here, and the exception
                // is logged and rethrown.
                if (((p_folderList.Count == 0) && (p_folderList.Count <= p_foldersPath.Count)))
                {
                    m_folderLists = p_foldersPath;
                }
                else if (((p_folderList.Count - filecount) > 0) && ((p_folderList.Count - filecount) <= p_foldersPath.Count))
                {
                    m_folderLists = p_folderList;
                }
                else
                {
                    m_folderLists = p_folderList;
                }

                // The item-type choice goes into the shared scan parameters, which every reader
                // receives in its GetFolderItems call.
                m_objReaderManager.m_objGetScanParams.m_objGetParams.ObjectFilter.ObjChkItemType = checkItemType;

                // With no readers left by MergeJoin, nothing is processed and no row is added.
                if (m_objReaderManager.ReaderList.Count > 0)
                {
                    foreach (string str in filePath)
                    {
                        // A path without a reader leaves curReader null. Each folder read then
                        // throws inside the per-folder catch, and the file ends with no items.
                        m_objReaderManager.ReaderList.TryGetValue(str, out curReader);
                        string filename = System.IO.Path.GetFileName(str);
                        m_FileNameReport = filename;
                        m_obj_report = new OblaLorGenerator.ReportGenerator();
                        ExportReport = null;
                        FailedReport = null;

                        // UpdateRow adds the row only when this runs off the UI thread.
                        if (m_objMainForm.InvokeRequired)
                        {
                            m_objMainForm.Invoke(new m_DelUpdtRow(UpdateRow));
                        }

                        if (mergejoinoption.Equals("Merge"))
                        {
                            foreach (string folderPath in m_folderLists)
                            {
                                CDT.SysMessagingItems.Folder folder = null;

                                try
                                {
                                    m_FolderCompleted++;

                                    // Junk and Deleted Items exclusion follow the form's check
                                    // boxes and match anywhere in the path, case-sensitively.
                                    // Free/busy folders are skipped in both modes, matched
                                    // case-insensitively.
                                    if (m_objMainForm.m_ExcludeJunksFolder && folderPath.Contains("Junk E-mail"))
                                        continue;

                                    if (m_objMainForm.m_ExcludeDeletedItems && folderPath.Contains("Deleted Items"))
                                        continue;

                                    if (folderPath.ToLower().Contains("freebusy data"))
                                        continue;

                                    // folderPath must equal a key of m_FolderList, which is the
                                    // trimmed form built in eveFolderFound.
                                    m_FolderList.TryGetValue(folderPath, out folder);
                                    // Merge leaves out the folder whose path is exactly the file
                                    // name, keeping only folders below the source's top level. A
                                    // folder belongs to this file only if its path contains the
                                    // file name, so folders from other sources in the shared list
                                    // are passed over.
                                    if (folder != null && !(folderPath.Equals(filename)))
                                    {
                                        if (folderPath.Contains(filename))
                                        {
                                            m_JoinedFolderCount++;
                                            m_currentFolderPath = folderPath;
                                            m_objWriterManager.EveFolderFound(folder);
                                            curReader.GetFolderItems(m_objReaderManager.m_objGetScanParams.m_objGetParams, folder.m_objFolderID);
                                        }
                                    }                                    
                                }
                                catch (System.Exception e)
                                {

                                }
                            }
                        }
                        else if (mergejoinoption.Equals("Join"))
                        {
                            // Join uses the same filters, but it also reads the folder whose path
                            // equals the file name.
                            foreach (string folderPath in m_folderLists)
                            {
                                m_FolderCompleted++;
                                CDT.SysMessagingItems.Folder folder = null;
                                try
                                {
                                    if (m_objMainForm.m_ExcludeJunksFolder && folderPath.Contains("Junk E-mail"))
                                        continue;

                                    if (m_objMainForm.m_ExcludeDeletedItems && folderPath.Contains("Deleted Items"))
                                        continue;

                                    if (folderPath.ToLower().Contains("freebusy data"))
                                        continue;

                                    m_FolderList.TryGetValue(folderPath, out folder);
                                    if (folder != null)
                                    {
                                        if (folderPath.Contains(filename))
                                        {
                                            m_JoinedFolderCount++;
                                            m_currentFolderPath = folderPath;
                                            m_objWriterManager.EveFolderFound(folder);
                                            curReader.GetFolderItems(m_objReaderManager.m_objGetScanParams.m_objGetParams, folder.m_objFolderID);
                                        }
                                    }                                    
                                }
                                catch (System.Exception e)
                                {

                                }
                            }
                        }
                        // Reports are saved for each file before its row is marked Completed.
                        if ((ExportReport != null))
                        {
                            m_obj_report.SaveReport(ExportReport);
                        }

                        if ((FailedReport != null))
                        {
                            m_obj_report.SaveReport(FailedReport);
                        }

                        if (m_objMainForm.InvokeRequired)
                        {
                            m_objMainForm.Invoke(new m_DelUpdtRow1(UpdateRow1));
                        }

                        fileCount++;
                    }
                }


            }
            catch (System.Exception ee)
            {
                // Logged, and handed on to the worker, which tells the user the run failed.
                m_objLogFile.Error(CLASS_NAME + " ->MergePSTStart", ee);
                throw;
            }
        }

        public void MergeStart()
        {
        }

        public void JoinStart()
        {
        }

        public void JoinPST()
        {
            string strFunctionName = "JoinPST";
            m_CountFile = 0;
            try
            {
                // mergePst runs once on the writer before any file. Each file then gets its own
                // GetWriter call and Release inside the loop.
                m_objWriterManager.mergePst();

                foreach (DataGridViewRow item in m_objMainForm.dataGridView_Display.Rows)
                {
                    m_NoOfOSTFile++;
                    // Resetting this for each file makes the demo folder cap in GetFolderItems
                    // apply to each file separately.
                    m_JoinedFolderCount = 0;
                    ExportReport = null;
                    FailedReport = null;
                    m_obj_report = new OblaLorGenerator.ReportGenerator();
                    // f_Index is the zero-based row of the current file. StopProcess, the
                    // "Completed" mark and the grid's counts (m_FileCount) rely on it.
                    f_Index = m_NoOfOSTFile - 1;
                    m_FileCount = f_Index;
                    string d_srcpath = (string)(item.Cells[1].Value);
                    m_SrcPath = d_srcpath;
                    m_DestPath = m_objWriterManager.m_strDestPstPath;
                    m_SourceFilename = System.IO.Path.GetFileName(m_SrcPath);
                    m_FileNameReport = m_SourceFilename;

                    m_CountFile++;

                    // Invoke blocks until the lambda has run, so it still reads this file's
                    // m_FileNameReport.
                    m_objMainForm.Invoke(new MethodInvoker(() => m_objMainForm.dataGridView_DisplayExport.Rows.Add(m_FileNameReport, 0, 0, m_Status)));
                    // m_NamingConvention and m_ConventionIndex are set only by Export, so here
                    // they carry whatever the last Export left, or their default values.
                    m_objWriterManager.GetWriter("pst", m_SrcPath, m_DestPath, m_NamingConvention, m_ConventionIndex);

                    if (m_objMainForm.InvokeRequired)
                    {
                        m_objMainForm.Invoke(new UpdateMergedPSTInfo(UpdateMergedPSTDetails));
                    }

                    // Asks for the joined root named after the destination file; addMainRootNode1
                    // builds it only if that name equals mailboxName. The source's own node is
                    // then added under that root, tagged with the destination name plus the file
                    // name without its extension.
                    addMainNode(m_objWriterManager.m_strDestPstName);
                    string fileName = item.Cells[1].Value.ToString();
                    fileName = Path.GetFileNameWithoutExtension(fileName);
                    addRootNodeToTreeView(fileName, 0, m_objWriterManager.m_strDestPstName + "\\" + fileName, m_objWriterManager.m_strDestPstName, 0);

                    m_objReaderManager.GetReader(d_srcpath, m_DestPath);
                    // Replays whatever eveFolderFound has registered in m_FolderInfo by this
                    // point.
                    GetFolderItems();
                    m_FileCount++;

                    // On a stop, the loop ends before this file's reports are saved, its row is
                    // marked or its writer is released.
                    if (m_ProcessStopped)
                    {
                        break;
                    }
                    // Keeps the progress earned so far as the base for the next file. If the first
                    // of two files ends at 50, the second adds its share on top of 50.
                    m_completedPercentage = m_iPercentage;

                    if ((ExportReport != null))
                    {
                        m_obj_report.SaveReport(ExportReport);
                    }

                    if ((FailedReport != null))
                    {
                        m_obj_report.SaveReport(FailedReport);
                    }
                    m_objMainForm.Invoke(new MethodInvoker(() => m_objMainForm.dataGridView_DisplayExport.Rows[f_Index].Cells[3].Value = "Completed"));
                    m_objWriterManager.m_IWriterObj.Release();
                }
                // processCompleted tells the form whether every file finished or the run was
                // stopped.
                if (m_ProcessStopped)
                {
                    m_objMainForm.processCompleted = false;
                }
                else
                {
                    m_objMainForm.processCompleted = true;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }

        public void InitializeExportReportDetails(string p_str_Source, string p_str_Destination)
        {
            string strFunctionName = "InitailizeReportDetails";
            try
            {
                List<string> lst_FieldName = new List<string>();
                //Report Details objecct for Exported File Details
                ExportReport = new ReportDetails();
                //exportreport format as pdf type

                if (m_objMainForm.chkBox_ReportFormat.Checked == true)
                {
                    ExportReport.m_format = m_ReportFormat.Pdf;
                    // The PDF report, like the CSV report, goes under the report folder
                    // p_str_Destination, for example "C:\Out\Report\Export Report\name.pdf".
                    ExportReport.m_reportPath = p_str_Destination + "\\Report\\Export Report\\" + p_str_Source + ".pdf";
                }
                else
                {
                    //exportreport format as csv type
                    ExportReport.m_format = m_ReportFormat.Csv;
                    // For CSV, source a.ost and destination C:\Out give C:\Out\Report\Export
                    // Report\a.ost.csv, because the source name keeps its own extension.
                    ExportReport.m_reportPath = p_str_Destination + "\\Report\\Export Report\\" + p_str_Source + ".csv";
                }

                ExportReport.m_Source = p_str_Source;
                ExportReport.m_Destination = p_str_Destination;

                lst_FieldName.Add("Folder Path");
                lst_FieldName.Add("Total Item Count");
                lst_FieldName.Add("Mails");
                lst_FieldName.Add("Calendar");
                lst_FieldName.Add("Contacts");
                lst_FieldName.Add("Distribution List");
                lst_FieldName.Add("Journals");
                lst_FieldName.Add("Task");
                lst_FieldName.Add("Notes");
                lst_FieldName.Add("Failed Count");
                lst_FieldName.Add("Duplicate Count");
                // GenerateReport receives the headers once, when the report is created;
                // eveFolderItemsCompletion adds the rows later through AddDetails.
                m_obj_report.GenerateReport(ExportReport, lst_FieldName);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }

        public void InitializeFailReportDetails(string p_str_Source, string p_str_Destination)
        {
            string strFunctionName = "InitailizeReportDetails";
            try
            {
                List<string> lst_FieldName = new List<string>();
                //Report Details objecct for Exported File Details
                FailedReport = new ReportDetails();
                //failedreport format as pdf or csv type
                if (m_objMainForm.chkBox_ReportFormat.Checked == true)
                {
                    // Fail reports go beside the export reports, under Report\Fail Report, with
                    // the format chosen by the same check box.
                    FailedReport.m_format = m_ReportFormat.Pdf;
                    // The PDF path, like the CSV path, uses the destination, as in the export report.
                    FailedReport.m_reportPath = p_str_Destination + "\\Report\\Fail Report\\" + p_str_Source + ".pdf";
                }
                else
                {
                    FailedReport.m_format = m_ReportFormat.Csv;
                    FailedReport.m_reportPath = p_str_Destination + "\\Report\\Fail Report\\" + p_str_Source + ".csv";
                }
                //failed report marking as failedreport type
                FailedReport.m_ReportType = ReportType.ErrorEventReport;
                FailedReport.m_Source = p_str_Source;
                FailedReport.m_Destination = p_str_Destination;
                // Three columns per failed item: folder path, item type and subject.
                lst_FieldName.Add("Folder Path");
                lst_FieldName.Add("Type");
                lst_FieldName.Add("Subject");
                m_obj_report.GenerateReport(FailedReport, lst_FieldName);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strFunctionName, ex);
            }
        }

        public void CheckOutlook()
        {
            try
            {
                // Asks the writer to run its version check. Any failure is ignored, so callers get
                // no sign of it.
                m_objWriterManager.CheckOutlookVersion();
            }
            catch (Exception)
            {

            }
        }
    }
}
