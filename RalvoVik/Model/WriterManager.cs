/*
 * Writes mailbox items into one output: a merged or joined PST through a writer loaded from a DLL,
 * or one EML, MSG or PDF file per mail. GetWriter reads an encrypted XML registry of writer DLLs,
 * loads the writer and routes its success, failure, drive-full and file-name events back into
 * counters, the failure report and the main form. The handlers depend on call order: MailBoxFound
 * picks the output folder and zeroes counters, EveFolderFound records the current folder, and the
 * Eve*Found item handlers then send each item to the writer's AddItem, after any optional
 * duplicate checks. Duplicate checks build a key from the fields switched on in MessageClass flags
 * and look it up in m_DupItemsDataTable, whose only column CheckOutlookVersion adds, so that call
 * must come first. The mode flags set in mergePst (join, merge, merge contacts, remove duplicates)
 * decide which branch each handler takes.
 */
using CDT.MailExaminerCommon;
using CDT.SysMessagingItems;
using CDT.Writer;
using CDT.WriterManager;
using Logger;
using log4net;
using Redemption;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using RalvoVik.Classes;
using CDT.MessagingHelper;

namespace RalvoVik.Model
{
    /// <summary>
    /// One instance holds all run state: counters, naming state, the duplicate-key table and the
    /// loaded writer. Many fields are public, so the form and the batch manager read results from
    /// them directly.
    /// </summary>
    public class WriterManager
    {

        #region Member Variables
        private ExceptionLogger m_LogFileObj = new ExceptionLogger("WriterManager");
        /// <summary>
        /// Static, so every instance logs through the same log4net logger named WriterManager. Most
        /// error paths below log here and go on, rather than rethrowing.
        /// </summary>
        public static ILog m_objLogFile = log4net.LogManager.GetLogger("WriterManager");
        private string CLASS_NAME = "WriterManager";
        /// <summary>
        /// Name of the destination PST file including its .pst extension. mergePst sets it, and
        /// createNewMergePst passes it as the store's display name.
        /// </summary>
        public string m_strDestPstName = "";
        /// <summary>
        /// Full path of the destination PST. mergePst fills it, and the writer's file-name-changed
        /// event replaces it with the name the writer actually used.
        /// </summary>
        public string m_strDestPstPath = "";

        /// <summary>
        /// Supplies the option flags (merge in profile, new PST, remove duplicates, report path)
        /// and the radio buttons and check boxes read by mergePst. The form is disabled while the
        /// drive-full prompt is open.
        /// </summary>
        private MainForm m_objMainForm;
        
        /// <summary>
        /// Holds the ItemInfo of the last appointment reported by the success event. Only the
        /// APPOINTMENT branch assigns it.
        /// </summary>
        private CDT.Writer.ItemInfo m_objItemInfo;
        /// <summary>
        /// Rebuilt on every GetWriter call and passed to the writer loader as the only element of
        /// its parameter array.
        /// </summary>
        private CDT.Writer.SysWriterCommon.CreateWriterParams m_objWriterParams;
        /// <summary>
        /// Folder last reported by EveFolderFound. EveMailFound passes it to mergeMailItems, whose
        /// keys start with this folder's path, so identical mails in different folders get
        /// different keys.
        /// </summary>
        private CDT.SysMessagingItems.Folder m_Folder;
        /// <summary>
        /// Batch manager that owns the folder lookups (m_FolderList by path, m_FolderInfo by folder
        /// id), the progress and count display, the reports and StopProcess.
        /// </summary>
        private BatchOSTManager m_objBatchOSTManager;
        private CDT.SysMessagingItems.Mail m_objMail;
        /// <summary>
        /// Output root for the current mailbox, equal to the destination path passed to
        /// MailBoxFound. The long-path fallbacks create a CDTPL folder under it.
        /// </summary>
        public string m_FinalPath;

        #endregion

        #region Constructor
        /// <summary>
        /// Only stores the two collaborators. No writer exists until GetWriter succeeds, and until
        /// then every AddItem call below is skipped by its null check.
        /// </summary>
        public WriterManager(BatchOSTManager p_objBatchOSTManager, MainForm p_objMainForm)
        {
            m_objBatchOSTManager = p_objBatchOSTManager;
            m_objMainForm = p_objMainForm;
        }
        #endregion

        #region Member Variables
        /// <summary>
        /// Writer loaded by GetWriterObj. Each AddItem call is guarded by a null check, so items
        /// are silently not written while no writer is loaded.
        /// </summary>
        public IWriter m_IWriterObj;
        /// <summary>
        /// Set by CheckIfFilePathIsLongEML and read right after it by ConvertOstToEml to choose
        /// between the normal branch and the shortened-path branch.
        /// </summary>
        private bool m_PathChanged;
        /// <summary>
        /// m_IsWrtObj is the public result of the last GetWriter call. m_IsWrtResult keeps the raw
        /// result of GetWriterObj.
        /// </summary>
        public bool m_IsWrtObj = false;
        public bool m_IsWrtResult = false;
        static bool m_DiskFullContinue = false;

        public string m_strPstName;

        public int m_UpdateCount;
        /// <summary>
        /// Per-type success counts raised by the export-success event, plus m_FailCnt raised by the
        /// failure event. MailBoxFound and resetToZero set them back to zero.
        /// </summary>
        public int m_MailCnt, m_ConCount, m_CalCount, m_TaskCnt, m_NoteCnt, m_JournalCnt, m_DistListCnt, m_FailCnt = 0;
        /// <summary>
        /// Items skipped as duplicates in the current mailbox. MailBoxFound and resetToZero reset
        /// it.
        /// </summary>
        public int m_FolderDuplicateCnt = 0;
        /// <summary>
        /// Running duplicate count sent to updateDuplicateCount for display. resetToZero clears it,
        /// but MailBoxFound leaves it running.
        /// </summary>
        public int m_FolderDuplicateCntGridV = 0;

        /// <summary>
        /// Counter behind naming convention 7 for mail. SelectNamingConvention uses its current
        /// value as the name and then adds one. The converters set it back to 1 whenever the source
        /// folder changes, so each folder's files are numbered from 1.
        /// </summary>
        public int Count = 1;
        public int MailCount = 1;
        /// <summary>
        /// EveFolderFound resets it to 0 for each folder, and ConvertOstToPDF raises it once per
        /// file-name collision.
        /// </summary>
        public int m_iCount = 1;
        public int m_MailBoxNameCnt = 0;
        public int m_NewConventionIndex;
        public static int m_FolderCount = 0;

        /// <summary>
        /// Total of items written successfully across all types, passed to DisplayCount on each
        /// success.
        /// </summary>
        public int m_AllItemcnt = 0;

        /// <summary>
        /// Mails handled by the per-file converters for the current mailbox. ConvertOstToEml
        /// reports it through updateMailsCount and lowers it again when a mail is retried or its
        /// copy fails.
        /// </summary>
        private int m_iMailCount = 0;
        /// <summary>
        /// Naming convention chosen in the second GetWriter overload. SelectNamingConvention reads
        /// it for mail and contacts, and the path helpers read it too; the value 7 means numbered
        /// file names.
        /// </summary>
        private int m_ConventionIndex;

        /// <summary>
        /// Export type set by GetWriter. EveMailFound compares it exactly, case included, with
        /// "EML", "MSG" and "PDF", and treats any other value as PST output.
        /// </summary>
        public string m_objExportAs;
        /// <summary>
        /// Output of SelectNamingConvention. The converter that called it sanitizes it and uses it
        /// as the base file name. It keeps its previous value when an item does not qualify for
        /// naming.
        /// </summary>
        private string m_NamingConv;
        private string m_NamingConvSender;
        /// <summary>
        /// Folder path of the previous mail seen by a converter. It is compared with
        /// m_TempFolderPath to detect a folder change and reset Count.
        /// </summary>
        private string m_FinalFolderPath;
        private string m_TempFolderPath = null;
        public string m_MailBoxName;
        private string m_NamingConvention;
        private string m_NewMailBoxName;
        /// <summary>
        /// Last destination passed to the naming-convention GetWriter overload. When a different
        /// destination arrives, f_objdict is cleared.
        /// </summary>
        private string m_strTempDest;
        /// <summary>
        /// Per-mailbox output folder picked by MailBoxFound: the destination plus a subfolder name
        /// that does not collide. The converters put each mail's folder path beneath it.
        /// </summary>
        private string m_strFinalPath;
        /// <summary>
        /// Static, so it counts the EML files copied by every instance in the process.
        /// </summary>
        public static int m_emlfileCount = 0;
        /// <summary>
        /// Join mode: folders and items are added as found. mergePst sets this flag from the form's
        /// radio button, as it does m_bIsMerge, m_bMergeContacts, m_bRemoveDuplicates and
        /// m_bExcludeDeletedItems below.
        /// </summary>
        public bool m_bJoin = false;
        /// <summary>
        /// Merge mode: top-of-store prefixes are removed from folder paths, so that sources share
        /// one folder tree, and the per-type duplicate checks may apply.
        /// </summary>
        public bool m_bIsMerge = false;
        /// <summary>
        /// Merge-contacts mode. EveTaskFound skips every task and EveFolderFound adds no folders
        /// while it is set; contacts and distribution lists take the merge path.
        /// </summary>
        private bool m_bMergeContacts = false;
        public bool m_bExcludeDeletedItems = false;
        /// <summary>
        /// With merge contacts, contacts and distribution lists go through mergeContactItems and
        /// mergeDistributionItems. Without merge contacts, PST mails go through mergeMailItems.
        /// </summary>
        private bool m_bRemoveDuplicates = false;        

        /// <summary>
        /// Redemption session and PST store that createNewMergePst opens for the destination file.
        /// </summary>
        public Redemption.RDOSession m_objDestRDOSession;
        public Redemption.RDOPstStore m_objDestinationStore;
       
        /// <summary>
        /// Per-user temp folder under AppData. MailBoxFound creates it, and EveCalFound uses it as
        /// temp storage for appointments; the other handlers use MessageClass.TempPath instead.
        /// </summary>
        string TempApplicationPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\CDTPL\PSTMerge\";

        /// <summary>
        /// Case-insensitive map that the naming-convention GetWriter overload clears when the
        /// destination path changes.
        /// </summary>
        Dictionary<string, int> f_objdict = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Case-insensitive map cleared at the start of every folder in EveFolderFound.
        /// </summary>
        Dictionary<string, int> str_Mail = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        #endregion
        
        /// <summary>
        /// Shared table of duplicate keys for all item types. CheckOutlookVersion adds its only
        /// column, DuplicateStr, which every Select below filters on. Keys are not removed when the
        /// folder or mailbox changes, so an item matches any earlier item handled by this instance
        /// that has the same key.
        /// </summary>
        public System.Data.DataTable m_DupItemsDataTable = new System.Data.DataTable();

        #region GetWriter()
        //When the Conventional variables are not present.
        public bool GetWriter(string p_ExportType, string p_SrcPath, string p_DestPath, bool withoutlook, string p_OutlookProfileName)
        {
            // Stored first, so that EveMailFound routes mails by this type even when loading the
            // writer fails.
            m_objExportAs = p_ExportType;
            string strPath = null;
            string strWriterDllName = null;
            string strWriterFactoryClass = null;
            string strWriterDllPath = null;
            object[] objParams = new object[1];
            // Loader from the CDT.WriterManager library, a different class from this one. It
            // instantiates a writer from a DLL path and a factory class name.
            CDT.WriterManager.WriterManager objWriterMgr = new CDT.WriterManager.WriterManager();
            // Cleared first, so that a failure anywhere below returns false.
            m_IsWrtObj = false;
            try
            {
                m_objWriterParams = new CDT.Writer.SysWriterCommon.CreateWriterParams();
                

                // In this overload only the exact lowercase type "pst" builds a writer.
                if (p_ExportType == "pst")
                {
                    // The empty version string means the first XML entry whose name matches "pst"
                    // supplies the factory class and the DLL name.
                    GetClassNameFromWriterXMLFile(p_ExportType, out strWriterFactoryClass, out strWriterDllName, "");

                    // When withoutlook is false, PAW.dll replaces the DLL named in the XML, while
                    // the factory class from the XML is kept.
                    if (!withoutlook)
                    {
                        strWriterDllName = "PAW.dll";
                    }
                    // The Outlook profile name is passed only when merging into a profile, a name
                    // is given and the chosen DLL is not PAW.dll. So with withoutlook false it is
                    // never passed.
                    if (m_objMainForm.m_MergeInOutlookProfile && !strWriterDllName.Equals("PAW.dll") && !string.IsNullOrEmpty(p_OutlookProfileName))
                    {
                        m_objWriterParams.OutlooProfileName = p_OutlookProfileName;
                    }
                    // Writer DLLs are looked up in the folder of the running assembly.
                    strWriterDllPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + strWriterDllName;
                    // For a new PST, p_DestPath is a folder and the fixed file MergedPSTFile.pst
                    // inside it is used. Otherwise p_DestPath is already the PST file path.
                    if (m_objMainForm.m_newpstcreate)
                    {
                        strPath = p_DestPath + @"\MergedPSTFile.pst";
                        

                    }
                    else
                    {
                        strPath = p_DestPath;
                    }

                    m_objWriterParams.p_strPath = strPath;

                    // An existing file is appended to and a missing one is created. Running twice
                    // into the same folder therefore adds to the earlier MergedPSTFile.pst.
                    if (File.Exists(strPath))
                    {
                        m_objWriterParams.objMode = CDT.Writer.SysWriterCommon.Mode.APPEND;
                    }
                    else
                    {
                        m_objWriterParams.objMode = CDT.Writer.SysWriterCommon.Mode.NEW;
                    }

                    // Byte limit computed by CheckOutlookVersion from its GB setting. If that
                    // method has not run, whatever MessageClass.MaxPSTSize holds is used.
                    m_objWriterParams.SizeLimit = MessageClass.MaxPSTSize;

                    objParams[0] = m_objWriterParams;

                    m_IsWrtResult = this.GetWriterObj(p_ExportType, strWriterFactoryClass, strWriterDllPath, objWriterMgr, objParams);

                }

                if (m_IsWrtResult == true)
                {
                    m_IsWrtObj = true;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->GetWriter", ex);
            }
            return m_IsWrtObj;
        }

        //When the coventional variables are present- EML convention PDF convention

        public bool GetWriter(string p_ExportType, string p_SrcPath, string p_DestPath, string p_NamingConvention, int p_ConventionIndex)
        {
            string strMethodName = "GetWriter";
            m_objExportAs = p_ExportType;
            string strWriterDllName = null;
            string strWriterFactoryClass = null;
            string strPath = null;
            // Saved for SelectNamingConvention and the path helpers, where 7 selects numbered file
            // names.
            m_NamingConvention = p_NamingConvention;
            m_ConventionIndex = p_ConventionIndex;
            object[] objParams = new object[1];
            // The first call only records the destination. A later call with a different
            // destination clears f_objdict.
            if (m_strTempDest == null)
            {
                m_strTempDest = p_DestPath;
            }
            if (m_strTempDest != p_DestPath)
            {
                f_objdict.Clear();
                m_strTempDest = p_DestPath;

            }
            CDT.WriterManager.WriterManager objWriterMgr = new CDT.WriterManager.WriterManager();
            m_IsWrtObj = false;
            try
            {
                m_objWriterParams = new CDT.Writer.SysWriterCommon.CreateWriterParams();
                // For EML, MSG or PDF the writer is found in the XML registry by p_ExportType,
                // with no DLL override.
                GetClassNameFromWriterXMLFile(p_ExportType, out strWriterFactoryClass, out strWriterDllName, "");

                string strWriterDllPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + strWriterDllName;

                // If p_DestPath names an existing file, the writer opens in APPEND mode, otherwise
                // in NEW mode. A folder path gives NEW, because File.Exists is false for
                // directories.
                strPath = p_DestPath;
                m_objWriterParams.p_strPath = strPath;
                if (File.Exists(strPath))
                {
                    m_objWriterParams.objMode = CDT.Writer.SysWriterCommon.Mode.APPEND;
                }
                else
                {
                    m_objWriterParams.objMode = CDT.Writer.SysWriterCommon.Mode.NEW;
                }

                m_objWriterParams.SizeLimit = MessageClass.MaxPSTSize;

                objParams[0] = m_objWriterParams;

                m_IsWrtResult = this.GetWriterObj(p_ExportType, strWriterFactoryClass, strWriterDllPath, objWriterMgr, objParams);

                if (m_IsWrtResult == true)
                {
                    m_IsWrtObj = true;
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strMethodName, ex);
            }
            return m_IsWrtObj;
        }
        #endregion

        #region GetWriterObj()
        /// <summary>
        /// Creates the writer through the library loader and subscribes this class's handlers.
        /// Returns true only when a writer came back and all subscriptions completed; an exception
        /// is logged and gives false.
        /// </summary>
        private bool GetWriterObj(string p_ExportType
            , string p_WriterFactoryClass
            , string p_WriterDllPath
            , CDT.WriterManager.WriterManager p_WriterManagerObj
            , object[] p_objParams)
        {
            bool bIsWrtObj = false;
            try
            {
                // The cast to IWriter throws for an object of any other type. The catch logs this
                // and the method returns false.
                m_IWriterObj = (IWriter)p_WriterManagerObj.GetWriter(p_WriterDllPath, p_WriterFactoryClass, p_objParams);
                // Starts as true. m_IWriterObj_OnExportDriveFull switches it off when the user
                // answers No.
                m_IWriterObj.DiskFullContinue = true;
                if (m_IWriterObj != null)
                {
                    // Each handler is removed before it is added, so a repeated call on the same
                    // writer does not subscribe it twice. Removing a handler that is not
                    // subscribed does nothing.
                    m_IWriterObj.OnExportDriveFull -= new ExportDriveFull(m_IWriterObj_OnExportDriveFull);
                    m_IWriterObj.OnExportDriveFull += new ExportDriveFull(m_IWriterObj_OnExportDriveFull);
                    m_IWriterObj.OnExportFailure -= new ExportFailure(m_IWriterObj_OnExportFailure);
                    m_IWriterObj.OnExportFailure += new ExportFailure(m_IWriterObj_OnExportFailure);
                    m_IWriterObj.OnExportSuccess -= new ExportSuccess(m_IWriterObj_OnExportSuccess);
                    m_IWriterObj.OnExportSuccess += new ExportSuccess(m_IWriterObj_OnExportSuccess);
                    m_IWriterObj.onExportFileNameChanged += new ExportFileNameChanged(m_IWriterObj_OnFileNameChanged);
                    bIsWrtObj = true;
                }
            }
            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + "->GetWriterObj()", e);
            }
            return bIsWrtObj;
        }

        /// <summary>
        /// Keeps m_strDestPstPath in step with the file name the writer reports after it changes
        /// the name.
        /// </summary>
        void m_IWriterObj_OnFileNameChanged(ExportFileInfo p_objEptFileInfo)
        {
            m_strDestPstPath = p_objEptFileInfo.ChangedFileName;
        }
        #endregion

        #region Event Handlers of Writer Object

        #region Event Written on Export Success
        /// <summary>
        /// Runs for each item the writer stored. It raises the total and the counter for the item's
        /// type, refreshes the progress display with the running total, and deletes the item's
        /// temporary EML file if one exists. An item type with no case is neither counted nor
        /// cleaned up.
        /// </summary>
        private void m_IWriterObj_OnExportSuccess(CDT.Writer.ItemInfo p_objItemInfo)
        { 
            try
            {
                    switch (p_objItemInfo.Type)
                    {
                        case CDT.Writer.ItemType.APPOINTMENT:
                            m_AllItemcnt = m_AllItemcnt + 1;
                            m_CalCount += 1;
                            // Only appointments keep their ItemInfo in m_objItemInfo.
                            m_objItemInfo = p_objItemInfo;
                            m_objBatchOSTManager.DisplayCount(m_AllItemcnt, p_objItemInfo, m_MailBoxName);

                            // EmlPath is the item's temp file. Deleting it here means temp files
                            // do not pile up across items.
                            if (File.Exists(p_objItemInfo.EmlPath))
                                File.Delete(p_objItemInfo.EmlPath);
                            break;
                        case CDT.Writer.ItemType.CONTACT:
                            m_AllItemcnt = m_AllItemcnt + 1;
                            m_ConCount += 1;
                            m_objBatchOSTManager.DisplayCount(m_AllItemcnt, p_objItemInfo, m_MailBoxName);
                            if (File.Exists(p_objItemInfo.EmlPath))
                                File.Delete(p_objItemInfo.EmlPath);
                            break;
                        case CDT.Writer.ItemType.JOURNAL:
                            m_AllItemcnt = m_AllItemcnt + 1;
                            m_JournalCnt += 1;
                            m_objBatchOSTManager.DisplayCount(m_AllItemcnt, p_objItemInfo, m_MailBoxName);
                            if (File.Exists(p_objItemInfo.EmlPath))
                                File.Delete(p_objItemInfo.EmlPath);
                            break;
                        case CDT.Writer.ItemType.MAIL:
                            m_AllItemcnt = m_AllItemcnt + 1;
                            m_MailCnt += 1;
                            m_objBatchOSTManager.DisplayCount(m_AllItemcnt, p_objItemInfo, m_MailBoxName);
                            if (File.Exists(p_objItemInfo.EmlPath))
                                File.Delete(p_objItemInfo.EmlPath);
                            break;
                        case CDT.Writer.ItemType.TASK:
                            m_AllItemcnt = m_AllItemcnt + 1;
                            m_TaskCnt += 1;
                            m_objBatchOSTManager.DisplayCount(m_AllItemcnt, p_objItemInfo, m_MailBoxName);
                            if (File.Exists(p_objItemInfo.EmlPath))
                                File.Delete(p_objItemInfo.EmlPath);
                            break;
                        case CDT.Writer.ItemType.DISTLIST:
                            m_AllItemcnt = m_AllItemcnt + 1;
                            m_DistListCnt += 1;
                            m_objBatchOSTManager.DisplayCount(m_AllItemcnt, p_objItemInfo, m_MailBoxName);
                            if (File.Exists(p_objItemInfo.EmlPath))
                                File.Delete(p_objItemInfo.EmlPath);
                            break;
                        case CDT.Writer.ItemType.NOTE:
                            m_AllItemcnt = m_AllItemcnt + 1;
                            m_NoteCnt += 1;
                            m_objBatchOSTManager.DisplayCount(m_AllItemcnt, p_objItemInfo, m_MailBoxName);
                            if (File.Exists(p_objItemInfo.EmlPath))
                                File.Delete(p_objItemInfo.EmlPath);
                            break;
                    }

            }
            catch (Exception ex)
            {
                m_objLogFile.Error("WritingManger class : m_ObjWriter_OnExportSuccess() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }
        #endregion

        #region Event Written on Export Failure
        /// <summary>
        /// Runs for each item the writer could not store. It counts the item, maps its type to the
        /// label shown in the report, and appends one row (folder, type label, subject) to the
        /// failure report, creating the report on the first failure.
        /// </summary>
        private void m_IWriterObj_OnExportFailure(CDT.Writer.ItemInfo p_objItemInfo)
        {
            List<string> lststrErr = new List<string>();
            string strItemType = string.Empty;
            try
            {
                // Counted before anything that can throw, so the fail count is right even when
                // writing the report fails.
                m_FailCnt += 1;
                switch (p_objItemInfo.Type)
                {
                    case CDT.Writer.ItemType.MAIL:
                        strItemType = "Mail";
                        break;
                    case CDT.Writer.ItemType.APPOINTMENT:
                        strItemType = "Calendar";
                        break;
                    case CDT.Writer.ItemType.CONTACT:
                        strItemType = "Contact";
                        break;
                    case CDT.Writer.ItemType.DISTLIST:
                        strItemType = "Contact Group";
                        break;
                    case CDT.Writer.ItemType.JOURNAL:
                        strItemType = "Journal";
                        break;
                    case CDT.Writer.ItemType.TASK:
                        strItemType = "Task";
                        break;
                    case CDT.Writer.ItemType.NOTE:
                        strItemType = "Sticky Note";
                        break;
                }
                // The failure report is created lazily, so a run with no failures creates none.
                // The file name comes from the batch manager and the folder from the form's report
                // path.
                if (null == m_objBatchOSTManager.FailedReport)
                {
                    m_objBatchOSTManager.InitializeFailReportDetails(m_objBatchOSTManager.m_FileNameReport, m_objMainForm.m_ReportDestPath);
                }

                // Row layout is the folder path without leading backslashes, the type label, then
                // the subject; "\Inbox\Old" becomes "Inbox\Old". An item type with no case gets an
                // empty label.
                lststrErr.Add(p_objItemInfo.FolderPath.TrimStart('\\'));
                lststrErr.Add(strItemType);
                lststrErr.Add(p_objItemInfo.Subject);
                m_objBatchOSTManager.updateReport(m_objBatchOSTManager.FailedReport, lststrErr);
            }
            catch (Exception e)
            {
                m_objLogFile.Error("Stack Strace :: " + e.StackTrace);
            }
        }
        #endregion


        #region  event handler when writing drive is full
        /// <summary>
        /// Raised by the writer when the target drive is full. The form is disabled while a Yes/No
        /// prompt is open. No switches off DiskFullContinue and stops the batch; Yes changes
        /// nothing. The form is then enabled again.
        /// </summary>
        private void m_IWriterObj_OnExportDriveFull()
        {
            try
            {
                // Invoke marshals the call onto the form's thread when the event arrives on
                // another thread. When the event already runs on the UI thread, the form is
                // neither disabled nor enabled here.
                if (m_objMainForm.InvokeRequired)
                {
                    m_objMainForm.Invoke(new EnableOrDisableForm(DisableForm));
                }
                // ShowAlert is evaluated before the null check on m_IWriterObj. The prompt
                // therefore shows even without a writer, but then a No answer changes and stops
                // nothing.
                if (SysFramework.Tools.SysUtil.ShowAlert(MessageClass.strAppName, " Please free up drive space and click YES to continue or NO to cancel process. ", SysFramework.Tools.Choice.YesNo, SysFramework.Tools.IconType.WARNING) == DialogResult.No && null != m_IWriterObj)
                {
                    m_IWriterObj.DiskFullContinue = false;
                    m_objBatchOSTManager.StopProcess();
                }
                if (m_objMainForm.InvokeRequired)
                {
                    m_objMainForm.Invoke(new EnableOrDisableForm(EnableForm));
                }
            }
            catch (Exception e)
            {
                m_objLogFile.Error("WritingManger class : m_ObjWriter_OnExportDriveFull() : " + e.Message);
                m_objLogFile.Error("Stack Strace :: " + e.StackTrace);
            }
        }
        #endregion

        #endregion

        #region Enable Or Disable Form

        /// <summary>
        /// Called through EnableOrDisableForm when the drive-full event arrives on another thread.
        /// </summary>
        public void DisableForm()
        {
            m_objMainForm.Enabled = false;
        }

        public void EnableForm()
        {
            m_objMainForm.Enabled = true;
        }

        /// <summary>
        /// Parameterless delegate type used to marshal DisableForm and EnableForm onto the UI
        /// thread through Control.Invoke.
        /// </summary>
        public delegate void EnableOrDisableForm();

        #endregion

        #region Get Email Box and its Folders through Redemption

        /// <summary>
        /// Starts a new mailbox. It makes sure the temp folder exists, records the mailbox name,
        /// picks an output subfolder under p_DestPath that does not collide, and zeroes the
        /// per-type, duplicate and fail counters. If p_MailBoxInfo is not a
        /// CDT.SysMessagingItems.Mailbox, the cast throws into the catch and the counters keep
        /// their old values.
        /// </summary>
        public void MailBoxFound(object p_MailBoxInfo, string p_SrcPath, string p_DestPath)
        {
            m_iMailCount = 0;
            string MethodName = "MailBoxFound";
            try
            {
                // CreateDirectory also creates any missing parent folders.
                if (!Directory.Exists(TempApplicationPath))
                    Directory.CreateDirectory(TempApplicationPath);


                CDT.SysMessagingItems.Mailbox srcMailbox = (CDT.SysMessagingItems.Mailbox)p_MailBoxInfo;
                m_MailBoxName = srcMailbox.m_strMailboxName;

                string srcFileName = Path.GetFileNameWithoutExtension(p_SrcPath);

                m_iMailCount = 0;
                try
                {
                    m_MailBoxName = srcMailbox.m_strMailboxName;
                    m_FinalPath = p_DestPath + "\\" + srcFileName;
                }
                catch (Exception E)
                {
                    m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, E);
                }

                // The final value of m_FinalPath is the destination path itself. The converters
                // place m_strFinalPath, the per-mailbox subfolder, beneath it.
                m_FinalPath = p_DestPath;

                // A subfolder is chosen only when the destination exists. Otherwise m_strFinalPath
                // keeps its previous value.
                if (Directory.Exists(m_FinalPath))
                {
                    int Count = 1;

                    // The first candidate uses the source file's name; on a collision the name
                    // switches to the mailbox name plus a counter. Example: destination D:\Out,
                    // source Backup.ost and D:\Out\Backup already present, with mailbox
                    // "Team.Box", give D:\Out\Team(1), then (2) and so on until a free name is
                    // found.
                    string pstfileName = Path.GetFileNameWithoutExtension(p_SrcPath);
                    string finalFolderPath = m_FinalPath + "\\" + pstfileName;

                    if (Directory.Exists(finalFolderPath))
                    {
                        while (Directory.Exists(finalFolderPath))
                        {
                            pstfileName = Path.GetFileNameWithoutExtension(m_MailBoxName);
                            
                            finalFolderPath = m_FinalPath + "\\" + pstfileName + "(" + Count + ")";
                            
                            Count += 1;
                            
                        }
                    }
                    // Only the name is chosen here; this method does not create the folder.
                    m_strFinalPath = finalFolderPath;
                    // m_NewMailBoxName holds only the last path segment, such as "Backup" or
                    // "Team(1)".
                    m_NewMailBoxName = System.IO.Path.GetFileName(finalFolderPath);
                }

                // Unlike resetToZero, this leaves m_FolderDuplicateCntGridV running.
                m_MailCnt = 0;
                m_ConCount = 0;
                m_CalCount = 0;
                m_TaskCnt = 0;
                m_NoteCnt = 0;
                m_JournalCnt = 0;
                m_DistListCnt = 0;
                m_FolderDuplicateCnt = 0;  
                m_FailCnt = 0;

                m_AllItemcnt = 0;

            }
            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, e);
            }
        }

        #endregion

        /// <summary>
        /// Zeroes every counter, including the display duplicate count. EveFolderFound calls it
        /// when a folder belongs to a different mailbox from the current one.
        /// </summary>
        private void resetToZero()
        {
            m_MailCnt = 0;
            m_ConCount = 0;
            m_CalCount = 0;
            m_TaskCnt = 0;
            m_NoteCnt = 0;
            m_JournalCnt = 0;
            m_DistListCnt = 0;
            m_FolderDuplicateCnt = 0;
            m_FolderDuplicateCntGridV = 0;
            m_FailCnt = 0;
            m_AllItemcnt = 0;
        }

        #region Handling The Folder

        /// <summary>
        /// Handles one folder. It clears per-folder state, detects a switch to another mailbox, and
        /// in join or merge mode asks the writer to create the folder. In merge mode the folder
        /// path is first rewritten without its top-of-store prefix, so folders from different
        /// sources map to the same target path.
        /// </summary>
        public void EveFolderFound(object p_FldrFound)
        {
            string MethodName = "EveFolderFound";
            try
            {

                // The per-folder PDF collision counter starts again at zero.
                m_iCount = 0;

                str_Mail.Clear();

                CDT.SysMessagingItems.Folder srcFolder = (CDT.SysMessagingItems.Folder)p_FldrFound;
                m_Folder = srcFolder;
                // The first folder sets the mailbox name. A folder from another mailbox resets all
                // counters first, so the counts restart for the new mailbox.
                if (m_MailBoxName == null)
                {
                    m_MailBoxName = srcFolder.m_strMailboxName;
                }
                else if (!m_MailBoxName.Equals(srcFolder.m_strMailboxName))
                {
                    resetToZero();
                    m_MailBoxName = srcFolder.m_strMailboxName;
                }
                // Join adds every folder unchanged, the root included. It is skipped when merge or
                // merge contacts is also set.
                if (m_bJoin && (!m_bIsMerge) && (!m_bMergeContacts))
                {
                    if (null != m_IWriterObj)
                        m_IWriterObj.AddFolder(srcFolder);
                }
                else if (m_bIsMerge && !m_bMergeContacts)
                {
                    try
                    {
                        // Everything up to the end of the prefix is cut away. Example: in "\Top of
                        // Personal Folders\Inbox" the prefix starts at index 1 and is 23
                        // characters long, so the path becomes "\Inbox". The root path "\Top of
                        // Personal Folders\" becomes "\", and the method returns without adding
                        // the folder.
                        string outlookPath = @"Top of Personal Folders";
                        string expressMailPath = @"Top of Outlook data file";
                        if (srcFolder.m_folderPath.Contains(outlookPath))
                        {
                            int prefixLength = outlookPath.Length;
                            int pathStart = srcFolder.m_folderPath.IndexOf(outlookPath) + prefixLength;
                            // This changes the folder object that was passed in, which is also
                            // m_Folder, so mergeMailItems later builds its keys from the shortened
                            // path.
                            srcFolder.m_folderPath = srcFolder.m_folderPath.Substring(pathStart);
                            if (srcFolder.m_folderPath.Equals("\\"))
                            {
                                return;
                            }
                        }
                        else if (srcFolder.m_folderPath.Contains(expressMailPath))
                        {
                            // The second prefix is handled the same way. A path with neither
                            // prefix is added unchanged.
                            int prefixLength = expressMailPath.Length;
                            int pathStart = srcFolder.m_folderPath.IndexOf(expressMailPath) + prefixLength;
                            srcFolder.m_folderPath = srcFolder.m_folderPath.Substring(pathStart);
                            if (srcFolder.m_folderPath.Equals("\\"))
                            {
                                return;
                            }
                        }
                        if (null != m_IWriterObj)
                            m_IWriterObj.AddFolder(srcFolder);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, e);
            }
        }

        #endregion

        #region Handling the mail items - While merging API event

        /// <summary>
        /// Entry point for each mail found. The export type selects per-file EML, MSG or PDF
        /// output. Any other type means PST output, where merge with remove-duplicates first asks
        /// mergeMailItems whether the mail was seen before; the &amp;&amp; short-circuits, so
        /// mergeMailItems runs only when that mode is set.
        /// </summary>
        public void EveMailFound(object p_MailFound)
        {
            string MethodName = "WriteMailFound";
            CDT.SysMessagingItems.Mail objEmailItem = null;
            try
            {
                // The event argument must be a CDT.SysMessagingItems.Mail. Any other type makes
                // the cast throw into the catch, which logs the error, and the item is dropped.
                objEmailItem = (CDT.SysMessagingItems.Mail)p_MailFound;
                if (m_objExportAs == "EML")
                    ConvertOstToEml(objEmailItem);
                else if (m_objExportAs == "MSG")
                    ConvertOstToMSG(objEmailItem);
                else if (m_objExportAs == "PDF")
                    ConvertOstToPDF(objEmailItem);
                // The one-page Merge/Join leaves out (and lists in Duplicate.csv) the mails mergeMailItems finds again.
                else if (!(m_bRemoveDuplicates && !m_bMergeContacts && mergeMailItems(m_Folder, objEmailItem)))
                    ConvertOstToPst(objEmailItem);
            }
            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, e);
            }
        }

        /// <summary>
        /// Writes one mail into the PST writer. The target folder is looked up by path in
        /// m_FolderList. Merge mode strips the top-of-store prefix; with the form's
        /// remove-duplicate option and MessageClass.Mail, removeDuplicateMailItemsCheck then
        /// decides whether the mail is written or counted as a duplicate. Join mode runs that check
        /// without looking at MessageClass.Mail. With neither mode set, nothing is written.
        /// </summary>
        public void ConvertOstToPst(object p_MailFound)
        {
            CDT.SysMessagingItems.Mail objEmailItem = (CDT.SysMessagingItems.Mail)p_MailFound;
            CDT.SysMessagingItems.Folder objFolder = null;
            try
            {
                // Builds the lookup key from the mail's folder path: "\IPMRoot\Inbox\" trims to
                // "IPMRoot\Inbox" and then becomes "Inbox". An unknown key leaves objFolder null;
                // merge mode then throws on first use, and the catch logs it and the mail is not
                // written.
                string folderIdLocal = objEmailItem.FolderPath.Trim('\\');
                folderIdLocal = folderIdLocal.Replace(@"IPMRoot\", "").Trim();   //Remove IPM Subtree from the name(generally a part of all PST files)
                if (m_objBatchOSTManager.m_FolderList.ContainsKey(folderIdLocal))
                {
                    objFolder = m_objBatchOSTManager.m_FolderList[folderIdLocal];
                }
                // The writer gets its temp storage from MessageClass.TempPath, and the item itself
                // travels in objGenericMsgItem.
                CDT.Writer.CreateParams objCreateParam = new CDT.Writer.CreateParams();
                objCreateParam.TempStorageFolderPath = MessageClass.TempPath;
                objCreateParam.objGenericMsgItem = objEmailItem;

                if (m_bIsMerge)
                {
                    string outlookPath = @"Top of Personal Folders";
                    string expressMailPath = @"Top of Outlook data file";
                    // Stripping changes the folder object shared in m_FolderList. It happens only
                    // once per folder, because the next mail no longer finds the prefix.
                    if (objFolder.m_folderPath.Contains(outlookPath))
                    {
                        int prefixLength = outlookPath.Length;
                        int pathStart = objFolder.m_folderPath.IndexOf(outlookPath) + prefixLength;
                        objFolder.m_folderPath = objFolder.m_folderPath.Substring(pathStart);
                    }
                    else if (objFolder.m_folderPath.Contains(expressMailPath))
                    {
                        int prefixLength = expressMailPath.Length;
                        int pathStart = objFolder.m_folderPath.IndexOf(expressMailPath) + prefixLength;
                        objFolder.m_folderPath = objFolder.m_folderPath.Substring(pathStart);
                    }

                    // With the form's remove-duplicate option off, every mail is written.
                    if (m_objMainForm.m_removeDuplicateFlag)
                    {
                        if (MessageClass.Mail)
                        {
                            if (removeDuplicateMailItemsCheck(objEmailItem))
                            {
                                if (null != m_IWriterObj)
                                    m_IWriterObj.AddItem(objFolder, objCreateParam);
                            }
                            else
                            {
                                // A duplicate is not written. Both duplicate counters rise and the
                                // running display count is sent to the batch manager.
                                m_FolderDuplicateCnt = m_FolderDuplicateCnt + 1;
                                m_FolderDuplicateCntGridV = m_FolderDuplicateCntGridV + 1;
                                m_objBatchOSTManager.updateDuplicateCount(m_FolderDuplicateCntGridV, m_MailBoxName);
                            }
                        }
                        else
                        {
                            if (null != m_IWriterObj)
                                m_IWriterObj.AddItem(objFolder, objCreateParam);
                        }
                    }
                    else
                    {
                        if (null != m_IWriterObj)
                            m_IWriterObj.AddItem(objFolder, objCreateParam);
                    }
                }
                else if (m_bJoin)
                {
                    if (m_objMainForm.m_removeDuplicateFlag)
                    {
                        if (removeDuplicateMailItemsCheck(objEmailItem))
                        {
                            if (null != m_IWriterObj)
                                m_IWriterObj.AddItem(objFolder, objCreateParam);
                        }
                        else
                        {
                            m_FolderDuplicateCnt = m_FolderDuplicateCnt + 1;
                            m_FolderDuplicateCntGridV = m_FolderDuplicateCntGridV + 1;
                            m_objBatchOSTManager.updateDuplicateCount(m_FolderDuplicateCntGridV, m_MailBoxName);
                        }
                    }
                    else
                    {
                        if (null != m_IWriterObj)
                            m_IWriterObj.AddItem(objFolder, objCreateParam);
                    }
                }
            }
            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + "ConvertOstToPst", e);
            }
            finally
            {
                // The mail's temp EML is deleted whether it was written, skipped as a duplicate,
                // or failed.
                if (!string.IsNullOrEmpty(objEmailItem.m_strEMLFilePath) && File.Exists(objEmailItem.m_strEMLFilePath))
                {
                    File.Delete(objEmailItem.m_strEMLFilePath);
                }
            }
        }

        /// <summary>
        /// Decides whether a mail is new under the per-type duplicate option. Returns true (write
        /// it) when its key is unseen or cannot be built, and false when an identical key is
        /// already stored. The key concatenates, with no separators, the fields switched on in
        /// MessageClass: subject, body hash, To, sender address, CC, attachments, sender name,
        /// message id, sent date, BCC.
        /// </summary>
        private bool removeDuplicateMailItemsCheck(CDT.SysMessagingItems.Mail p_Mail)
        {
            bool _blnResult = false;
            string to = "";
            string subject = "";
            string bodyContent = "";
            string senderName = "";
            string msgIdentity = "";
            string ccContent = "";
            string bccContent = "";
            string duplicatecheckstr = "";

            // Each selected text field is trimmed. A null or empty value contributes an empty
            // string.
            if (MessageClass.Mail_Subject)
            {
                if (!string.IsNullOrEmpty(p_Mail.Subject))
                {
                    subject = p_Mail.Subject.Trim();
                }
                duplicatecheckstr = duplicatecheckstr + subject;
            }
            
            // The body is compared as an MD5 hash of its text with spaces removed and case
            // ignored. The HTML body is used when the plain body is empty; when both are empty
            // nothing is added.
            if (MessageClass.Mail_body)
            {
                if (string.IsNullOrEmpty(p_Mail.Body))
                {
                    bodyContent = "";
                    if (!string.IsNullOrEmpty(p_Mail.HTMLBody))
                    {
                        bodyContent = createMD5Hash(p_Mail.HTMLBody.Trim().Replace(" ", string.Empty));
                    }
                    else
                    {
                        bodyContent = "";
                    }
                }
                else
                {
                    bodyContent = createMD5Hash(p_Mail.Body.Trim().Replace(" ", string.Empty));
                }
                duplicatecheckstr = duplicatecheckstr + bodyContent;
            }
            
            if (MessageClass.Mail_To)
            {
                if (string.IsNullOrEmpty(p_Mail.To))
                {
                    to = "";
                }
                else
                {
                    to = p_Mail.To.Trim();
                }
                duplicatecheckstr = duplicatecheckstr + to;
            }
            
            // From uses the sender's e-mail address. Mail_SenderName further down appends the
            // display name.
            if (MessageClass.Mail_From)
            {
                if (!string.IsNullOrEmpty(p_Mail.SenderEmailAddress))
                {
                    senderName = p_Mail.SenderEmailAddress.Trim();
                }
                duplicatecheckstr = duplicatecheckstr + senderName;
            }
            
            if (MessageClass.Mail_CC)
            {
                if (string.IsNullOrEmpty(p_Mail.CC))
                {
                    ccContent = "";
                }
                else
                {
                    ccContent = p_Mail.CC.Trim();
                }
                duplicatecheckstr = duplicatecheckstr + ccContent;
            }
            
            // Attachments add their count, then the file names joined by '-'; two files a.pdf and
            // b.txt give "2a.pdf-b.txt". A mail without attachments adds "0". Errors while reading
            // attachments are ignored and leave the key as built so far.
            if (MessageClass.Mail_Attachment)
            {
                try
                {
                    CDT.SysMessagingItems.GenericMessageItem objGenericItem = p_Mail;
                    if (objGenericItem.Attachments != null && objGenericItem.Attachments.Count > 0)
                    {
                        duplicatecheckstr = duplicatecheckstr + objGenericItem.Attachments.Count;
                        for (int i = 0; i < objGenericItem.Attachments.Count; i++)
                        {
                            CDT.SysMessagingItems.Attachment objAttachment = objGenericItem.Attachments[i];
                            if (!string.IsNullOrEmpty(objAttachment.FileName))
                            {
                                duplicatecheckstr = duplicatecheckstr + objAttachment.FileName + "-";
                            }
                        }                        
                        duplicatecheckstr = duplicatecheckstr.TrimEnd('-');
                    }
                    else
                    {
                        duplicatecheckstr = duplicatecheckstr + 0;
                        duplicatecheckstr = duplicatecheckstr.Trim();
                    }
                }
                catch (Exception)
                {
                }
            }
            
            if (MessageClass.Mail_SenderName)
            {
                if (string.IsNullOrEmpty(p_Mail.SenderName))
                {
                    senderName = "";
                }
                else
                {
                    senderName = p_Mail.SenderName.Trim();
                }
                duplicatecheckstr = duplicatecheckstr + senderName;
            }
            
            if (MessageClass.Mail_InternetMsgId)
            {
                if (!string.IsNullOrEmpty(p_Mail.InternetMessageID))
                {
                    msgIdentity = p_Mail.InternetMessageID.Trim();
                }
                duplicatecheckstr = duplicatecheckstr + msgIdentity;
            }
            // The sent time contributes only its date, as yyyy-MM-dd from createDateTime.
            if (MessageClass.Mail_SendDateTime)
            {
                var sentTime = createDateTime(p_Mail.SentOn.Day, p_Mail.SentOn.Month, p_Mail.SentOn.Second, p_Mail.SentOn.Minute, p_Mail.SentOn.Hour, p_Mail.SentOn.Year);
                duplicatecheckstr = duplicatecheckstr + sentTime;
            }
            if (MessageClass.Mail_BCC)
            {
                if (!string.IsNullOrEmpty(p_Mail.BCC))
                {
                    bccContent = p_Mail.BCC.Trim();
                }
                duplicatecheckstr = duplicatecheckstr + bccContent;
            }

            // A mail whose chosen fields are all blank is not compared and is written.
            if (duplicatecheckstr.Equals("0") || duplicatecheckstr.Length == 0)
            {
                return true;
            }
            // The stored row keeps the unescaped key. Only the filter expression gets each single
            // quote doubled, as DataTable.Select string literals require: key O'Neil becomes the
            // filter DuplicateStr='O''Neil'.
            string contentDuplicate = duplicatecheckstr;
            duplicatecheckstr = duplicatecheckstr.Replace("'", "''");
            if (m_DupItemsDataTable.Select("DuplicateStr='" + duplicatecheckstr + "'").Length < 1)
            {
                // The first sighting stores the key and returns true, so the next mail with the
                // same key returns false.
                if (!string.IsNullOrEmpty(duplicatecheckstr))
                {
                    DataRow Row = m_DupItemsDataTable.NewRow();
                    Row[0] = contentDuplicate;
                    m_DupItemsDataTable.Rows.Add(Row);
                    _blnResult = true;
                }
            }
            else
            {
                _blnResult = false;
            }
            return _blnResult;
        }
        /// <summary>
        /// Formats a date as yyyy-MM-dd with zero-padded month and day: day 5, month 3, year 2021
        /// give "2021-03-05". Hour, minute and second do not appear in the result, so items from
        /// the same day compare equal on this field. Returns an empty string if an exception
        /// occurs.
        /// </summary>
        private string createDateTime(int p_iDay, int p_iMonth, int p_iSec, int p_iMin, int p_iHr, int p_iYear)
        {
            Int32 day = 0, month = 0, hour = 0, minute = 0, second = 0;

            string sDay = "";
            string sMonth = "";

            string sYear = "";
            String ssendTime = "";

            try
            {
                day = p_iDay;
                month = p_iMonth;
                second = p_iSec;
                minute = p_iMin;
                hour = p_iHr;
                sYear = p_iYear.ToString();
                String ssec = "";
                if (second > 0)
                {
                    ssec = Convert.ToString(second);
                    if (!(ssec.Length < 10))
                    {
                        ssec.ToString();
                    }
                    else
                    {
                        string.Concat("0", ssec.ToString());
                    }
                }
                else
                {
                    ssec = Convert.ToString(second);
                    if (minute > 0)
                    {
                        minute = --minute;
                    }
                    string.Concat("0", ssec.ToString());
                }
                if (!(minute < 10))
                {
                    minute.ToString();
                }
                else
                {
                    string.Concat("0", minute.ToString());
                }
                if (!(hour < 10))
                {
                    hour.ToString();
                }
                else
                {
                    string.Concat("0", hour.ToString());
                }
                if (day < 10)
                {
                    sDay = "0" + day.ToString();
                }
                else
                {
                    sDay = day.ToString();
                }
                if (month < 10)
                {
                    sMonth = "0" + month.ToString();
                }
                else
                {
                    sMonth = month.ToString();
                }

                System.Text.StringBuilder sbString = new System.Text.StringBuilder(100);
                sbString.AppendFormat("{0}-{1}-{2}", sYear, sMonth, sDay);
                ssendTime = sbString.ToString();
            }
            catch (Exception)
            {
            }
            return ssendTime;

        }
        #endregion

        #region Handling the mail items - While spliting API event

        /// <summary>
        /// Produces one PDF per mail. It takes the file name from the naming convention, maps the
        /// mail's folder under the mailbox output folder and finds a free file name. It then fills
        /// in fixed page and display settings, hands the item to the writer, and empties the item's
        /// temp folder.
        /// </summary>
        public void ConvertOstToPDF(object p_MailFound)
        {
            string strMethodName = "ConvertOstToPDF";
            try
            {
                string strDestinationPath = null;
                string strCreatedFilePath = null;
                string strDestinationFile = null;
                CDT.SysMessagingItems.Mail objEmailItem = (CDT.SysMessagingItems.Mail)p_MailFound;
                m_TempFolderPath = objEmailItem.m_strFolderPath;
                CDT.SysMessagingItems.Folder objFolder = null;

                int f_NumberOfString = 1;
                // Remembers the previous mail's folder. On the first mail, or when the folder
                // changes, Count goes back to 1, so convention 7 numbers files per folder.
                if (m_FinalFolderPath == null)
                {
                    m_FinalFolderPath = m_TempFolderPath;
                }
                if (m_TempFolderPath != m_FinalFolderPath)
                {
                    Count = 1;
                    m_FinalFolderPath = m_TempFolderPath;
                }

                // SelectNamingConvention sets m_NamingConv as a side effect. The name is then
                // cleared of characters invalid in file names: "Re: Plan?" becomes "Re_ Plan_".
                SelectNamingConvention(objEmailItem, "Mail");
                m_NamingConv = RemoveInvalidCharsFromFileName(m_NamingConv);
                // Maps the source folder under the output folder by dropping the mailbox name at
                // its start. Example: folder "\Box1\Inbox", mailbox "Box1" and m_strFinalPath
                // "D:\Out\Backup" give "Box1\Inbox", then "\Inbox", then "D:\Out\Backup\Inbox".
                // This needs MailBoxFound to have set both fields, and the folder path to start
                // with the mailbox name.
                strDestinationPath = objEmailItem.FolderPath;
                strDestinationPath = strDestinationPath.TrimStart('\\');
                int len = m_MailBoxName.Length;
                strDestinationPath = strDestinationPath.Substring(len);
                strDestinationPath = m_strFinalPath + strDestinationPath;
                m_iMailCount++;

                // PDF and MSG export find the folder by folder id in m_FolderInfo, not by path as
                // the PST handlers do. An unknown id passes a null folder to the writer.
                string folderIdLocal = objEmailItem.m_objMail_ID.m_objFolderID.m_strFolderID;
                if (m_objBatchOSTManager.m_FolderInfo.ContainsKey(folderIdLocal))
                {
                    objFolder = m_objBatchOSTManager.m_FolderInfo[folderIdLocal];
                }

                CDT.Writer.CreateParams objCreateParam = new CDT.Writer.CreateParams();
                strCreatedFilePath = strDestinationPath + "\\" + m_NamingConv + ".pdf";

                // Collisions get a counter suffix: Name.pdf, then Name(1).pdf, Name(2).pdf and so
                // on. The check runs against the target folder, which this method does not create.
                while (File.Exists(strCreatedFilePath))
                {
                    strCreatedFilePath = strDestinationPath + "\\" + m_NamingConv + "(" + f_NumberOfString + ")" + ".pdf";
                    f_NumberOfString = f_NumberOfString + 1;
                    m_iCount = m_iCount + 1;
                }

                strDestinationFile = Path.GetFileNameWithoutExtension(strCreatedFilePath);
                // Only convention 7 checks for a folder path over 250 characters. In that case the
                // name becomes the number of files in the short folder plus one, while the
                // destination folder stays the same.
                if (m_ConventionIndex == 7)
                {
                    strDestinationFile = CheckIfFilePathIsLong(strDestinationPath, m_FinalPath, strDestinationFile);
                }
                objCreateParam.DestinationFileNameWithoutExtension = strDestinationFile;
                objCreateParam.DestinationFolderPath = strDestinationPath;
                objCreateParam.objGenericMsgItem = objEmailItem;
                objCreateParam.ShortFolderPath = m_FinalPath;
                string strTempPath = objEmailItem.m_strEMLFilePath;
                // Folder of the item's temp EML. ProcessTempPath empties it once the writer has
                // the item.
                strTempPath = Path.GetDirectoryName(strTempPath);

                // Fixed page layout: all four margins "2.0", A4 landscape, with MIME view on.
                CDT.Writer.SysWriterCommon.PDFSettings pdfsetting = new CDT.Writer.SysWriterCommon.PDFSettings();
                pdfsetting.Top_Margin = "2.0";
                pdfsetting.Left_Margin = "2.0";
                pdfsetting.Bottom_Margin = "2.0";
                pdfsetting.Right_Margin = "2.0";
                pdfsetting.Paper_Size = "A4";
                pdfsetting.Paper_Orientation = "Landscape";
                pdfsetting.MIMEView = true;
                objCreateParam.pdfPageDetails = pdfsetting;

                objCreateParam.TempStorageFolderPath = MessageClass.TempPath;
                objCreateParam.ShowSubject = true;
                objCreateParam.ShowCC = true;
                objCreateParam.ShowDate = true;
                objCreateParam.ShowImages = true;
                objCreateParam.ShowReceiver = true;
                objCreateParam.ShowAttachment = true;
                objCreateParam.ShowRfcHeaders = true;
                objCreateParam.HtmlContent = objEmailItem.Body;
                objCreateParam.DestinationFileNameWithoutExtension = strDestinationFile;
                objCreateParam.DestinationFolderPath = strDestinationPath;
                objCreateParam.objGenericMsgItem = objEmailItem;
                objCreateParam.ShortFolderPath = m_FinalPath;
                objCreateParam.ExportMode = Export_Mode.Express;
                // Without a writer no PDF is produced, but the temp folder is still emptied below.
                if (m_IWriterObj!=null)
                m_IWriterObj.AddItem(objFolder, objCreateParam);
                // Deletes the temp folder's files and empty subfolders; the folder itself remains.
                ProcessTempPath(strTempPath);
            }
            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strMethodName, e);
            }
        }

        /// <summary>
        /// Writes one mail as an .EML file. It builds the name and target folder as the PDF export
        /// does, creates the folder, finds a free file name and makes sure a temp EML exists. It
        /// then copies that file into place, reports the count and deletes the temp file. On the
        /// two error codes treated as a full drive the user is asked to free space: Yes retries the
        /// whole mail, No stops the batch.
        /// </summary>
        private void ConvertOstToEml(object p_MailFound)
        {
            string strMethodName = "ConvertOstToEml";
            try
            {
                string strDestinationPath = null;
                string strCreatedFilePath = null;
                string strDestinationFile = null;
                CDT.SysMessagingItems.Mail objEmailItem = (CDT.SysMessagingItems.Mail)p_MailFound;
                m_TempFolderPath = objEmailItem.FolderPath;
                // Temp EML path taken from the mail. It is both the conversion target and the copy
                // source below.
                string strEmlFilePath = objEmailItem.m_strEMLFilePath;

                int f_NumberOfString = 1;
                if (m_FinalFolderPath == null)
                {
                    m_FinalFolderPath = m_TempFolderPath;
                }
                if (m_TempFolderPath != m_FinalFolderPath)
                {
                    Count = 1;
                    m_FinalFolderPath = m_TempFolderPath;
                }

                SelectNamingConvention(objEmailItem, "Mail");
                m_NamingConv = RemoveInvalidCharsFromFileName(m_NamingConv);
                strDestinationPath = objEmailItem.FolderPath;
                strDestinationPath = strDestinationPath.TrimStart('\\');
                int len = m_MailBoxName.Length;
                strDestinationPath = strDestinationPath.Substring(len);

                strDestinationPath = m_strFinalPath + strDestinationPath;
                m_iMailCount++;

                // Also sets m_PathChanged. For a target folder of 250 characters or fewer it
                // returns the folder unchanged and the first branch runs. For a longer folder it
                // returns a full, shortened file path in the CDTPL folder, or in the short folder
                // itself when that ends with BRASATRO, and the second branch runs.
                strDestinationFile = CheckIfFilePathIsLongEML(strDestinationPath, m_FinalPath, m_NamingConv);
                if (!m_PathChanged)
                {
                    try
                    {
                        if (!Directory.Exists(strDestinationPath))
                        {
                            Directory.CreateDirectory(strDestinationPath);
                        }
                    }
                    catch (Exception exa)
                    {
                        // Takes the low 16 bits of the exception's HRESULT and compares them with
                        // the two codes the code treats as a full drive.
                        int _errorcode = System.Runtime.InteropServices.Marshal.GetHRForException(exa) & 0xFFFF;
                        if (_errorcode == 39 || _errorcode == 112)
                        {
                            DialogResult result1 = SysFramework.Tools.SysUtil.ShowAlert(MessageClass.strAppName, "Drive Full. Please free some space ", SysFramework.Tools.Choice.YesNo, SysFramework.Tools.IconType.ERROR);
                            if (result1 == DialogResult.Yes)
                            {
                                // Undoes this attempt's count before the retry, so the mail is
                                // counted once.
                                m_iMailCount--;
                                ConvertOstToEml(p_MailFound);
                                return;
                            }
                            else
                            {
                                m_objBatchOSTManager.StopProcess();
                            }
                        }
                    }
                    // Trailing spaces are trimmed from the name before .EML is added. Collision
                    // names use the untrimmed name: Name.EML, then Name(1).EML, Name(2).EML.
                    strCreatedFilePath = strDestinationPath.TrimEnd('\\') + @"\" + m_NamingConv.TrimEnd(' ') + ".EML";
                    while (File.Exists(strCreatedFilePath))
                    {
                        strCreatedFilePath = Path.GetDirectoryName(strCreatedFilePath) + @"\" + m_NamingConv + @"(" + f_NumberOfString + ")" + ".EML";
                        f_NumberOfString = f_NumberOfString + 1;
                    }
                    // If no temp EML exists at the given path, one is produced there from the mail
                    // object.
                    if (!(File.Exists(objEmailItem.m_strEMLFilePath)))
                    {
                        new MailManipulator().convertEmailItemToEml(ref objEmailItem, strEmlFilePath, strEmlFilePath);
                    }
                    // GetValidPath sanitizes the path, creates its folder, and shortens or moves
                    // the path when it is over 254 characters.
                    strDestinationFile = GetValidPath(strDestinationPath, strCreatedFilePath, m_FinalPath);
                }
                else
                {
                    // On the shortened-path branch, collisions are resolved inside the short
                    // folder with the same counter scheme.
                    while (File.Exists(strDestinationFile))
                    {
                        strDestinationFile = Path.GetDirectoryName(strDestinationFile) + @"\" + m_NamingConv + @"(" + f_NumberOfString + ")" + ".EML";
                        f_NumberOfString = f_NumberOfString + 1;
                    }
                    if (!(File.Exists(objEmailItem.m_strEMLFilePath)))
                    {
                        new MailManipulator().convertEmailItemToEml(ref objEmailItem, strEmlFilePath, strEmlFilePath);
                    }
                }
                try
                {
                    // File.Copy does not overwrite. A file that appeared in the meantime therefore
                    // fails here, and, since it is not a drive-full code, is rethrown and logged
                    // with the count lowered.
                    File.Copy(strEmlFilePath, strDestinationFile);
                    m_emlfileCount = m_emlfileCount + 1;
                }
                catch (Exception FullEx)
                {
                    int _errorcode = System.Runtime.InteropServices.Marshal.GetHRForException(FullEx) & 0xFFFF;
                    if (_errorcode == 39 || _errorcode == 112)
                    {
                        DialogResult result1 = SysFramework.Tools.SysUtil.ShowAlert(MessageClass.strAppName, "Drive Full. Please free some space ", SysFramework.Tools.Choice.YesNo, SysFramework.Tools.IconType.ERROR);
                        if (result1 == DialogResult.Yes)
                        {
                            m_iMailCount--;
                            ConvertOstToEml(p_MailFound);
                        }
                        else
                        {
                            m_objBatchOSTManager.StopProcess();
                        }
                    }
                    else
                    {
                        // Any other copy failure is not counted, and is logged below.
                        m_iMailCount--;
                        throw;
                    }
                }

                // Reports this mailbox's running count to the batch manager, then removes the temp
                // EML, so each temp file lasts only for its own copy.
                m_objBatchOSTManager.updateMailsCount(m_iMailCount, m_MailBoxName);
                File.Delete(strEmlFilePath);
            }
            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strMethodName, e);
            }
        }

        /// <summary>
        /// Returns the root path unchanged.
        /// </summary>
        public static string CheckIfBRASATRORequired(string f_strRootPath)
        {
            return f_strRootPath;
        }

        /// <summary>
        /// Next number for numbered file names: the count of files directly in the folder plus one,
        /// as a string; 4 files give "5". A missing folder makes the exception reach the caller.
        /// </summary>
        public static string GetLastCounterFromDestination(string p_FilePath)
        {
            int Count = 0;
            try
            {
                Count = Directory.GetFiles(p_FilePath).Length;
                Count++;
            }
            catch (Exception)
            {
                throw;
            }
            return Count.ToString();
        }

        /// <summary>
        /// Used for convention 7 in PDF and MSG export. When the target folder path is longer than
        /// 250 characters, it makes sure the short folder exists (m_FinalPath\CDTPL, or the short
        /// folder itself when it ends with BRASATRO) and returns a number from that folder's file
        /// count as the name. Otherwise it returns f_FileName unchanged.
        /// </summary>
        public string CheckIfFilePathIsLong(string p_FilePath, string p_ShortFolderPath, string f_FileName)
        {
            string strMethodName = "CheckIfFilePathIsLong";
            try
            {
                if (p_FilePath.Length > 250)
                {
                    if (!p_ShortFolderPath.EndsWith("BRASATRO"))
                    {
                        // "D:\Out\" becomes "D:\Out\CDTPL"; the trailing backslash is trimmed
                        // first so that none is doubled.
                        p_ShortFolderPath = p_ShortFolderPath.TrimEnd('\\') + @"\CDTPL";
                        p_FilePath = p_ShortFolderPath;
                    }
                    else 
                    {
                        p_FilePath = p_ShortFolderPath;
                    }
                    if (!Directory.Exists(p_FilePath))
                    {
                        Directory.CreateDirectory(p_FilePath);
                    }

                    if((p_FilePath.Length+f_FileName.Length+4)>250)
                    {
                        int length = p_FilePath.Length + f_FileName.Length+4 - 250;
                        f_FileName = f_FileName.Substring(0, f_FileName.Length - length - 4);
                    }
                    f_FileName = GetLastCounterFromDestination(p_FilePath);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strMethodName, ex);
            }
            return f_FileName;
        }

        

        /// <summary>
        /// EML variant that returns a full file path rather than a name, and records in
        /// m_PathChanged whether the target folder was too long. ConvertOstToEml reads
        /// m_PathChanged right after calling it.
        /// </summary>
        public string CheckIfFilePathIsLongEML(string p_FilePath, string p_ShortFolderPath, string f_FileName)
        {
            string strMethodName = "CheckIfFilePathIsLongEML";
            try
            {
                m_PathChanged = false;
                if (p_FilePath.Length > 250)
                {
                    m_PathChanged = true;
                    if (!p_ShortFolderPath.EndsWith("BRASATRO"))
                    {
                        p_ShortFolderPath = p_ShortFolderPath.TrimEnd('\\') + @"\CDTPL";
                        p_FilePath = p_ShortFolderPath;
                    }
                    else
                    {
                        p_FilePath = p_ShortFolderPath;
                    }
                    if (!Directory.Exists(p_FilePath))
                    {
                        Directory.CreateDirectory(p_FilePath);
                    }
                    // Trims the name so that folder, name and four characters stay within 250.
                    // Example: a 20-character folder and a 240-character name give an excess of
                    // 14, so the name is cut to 240 - 14 - 4 = 222 characters and the checked
                    // total becomes 246.
                    if ((p_FilePath.Length + f_FileName.Length + 4) > 250)
                    {
                        int length = p_FilePath.Length + f_FileName.Length + 4 - 250;
                        f_FileName = f_FileName.Substring(0, f_FileName.Length - length - 4);
                    }
                    p_FilePath = p_FilePath + @"\" + f_FileName + ".eml";
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strMethodName, ex);
            }
            return p_FilePath;
        }

        
        #endregion

        #region Handling the mail items - While spliting API event for msg

        /// <summary>
        /// Produces one .msg file per mail, with the same naming, folder mapping and collision
        /// suffixes as the PDF export. For convention 7 the name is shortened through
        /// CheckIfFilePathIsLong before use. The writer then creates the file and the item's temp
        /// folder is emptied. Unlike ConvertOstToEml, it reports no count to the batch manager.
        /// </summary>
        public void ConvertOstToMSG(object p_MailFound)
        {
            string strMethodName = "ConvertOstToEml";
            try
            {
                string strDestinationPath = null;
                string strCreatedFilePath = null;
                CDT.SysMessagingItems.Mail objEmailItem = (CDT.SysMessagingItems.Mail)p_MailFound;
                m_TempFolderPath = objEmailItem.FolderPath;
                CDT.SysMessagingItems.Folder objFolder = null;

                int f_NumberOfString = 1;
                if (m_FinalFolderPath == null)
                {
                    m_FinalFolderPath = m_TempFolderPath;
                }
                if (m_TempFolderPath != m_FinalFolderPath)
                {
                    Count = 1;
                    m_FinalFolderPath = m_TempFolderPath;
                }

                SelectNamingConvention(objEmailItem, "Mail");
                m_NamingConv = RemoveInvalidCharsFromFileName(m_NamingConv);
                strDestinationPath = objEmailItem.FolderPath;
                strDestinationPath = strDestinationPath.TrimStart('\\');
                int len = m_MailBoxName.Length;
                strDestinationPath = strDestinationPath.Substring(len);
                strDestinationPath = m_strFinalPath + strDestinationPath;
                m_iMailCount++;

                // For convention 7 the numbered name replaces m_NamingConv before the collision
                // check, so that check runs against the numbered name.
                if (m_ConventionIndex == 7)
                {
                    m_NamingConv = CheckIfFilePathIsLong(strDestinationPath, m_FinalPath, m_NamingConv);
                }

                string folderIdLocal = objEmailItem.m_objMail_ID.m_objFolderID.m_strFolderID;
                if (m_objBatchOSTManager.m_FolderInfo.ContainsKey(folderIdLocal))
                {
                    objFolder = m_objBatchOSTManager.m_FolderInfo[folderIdLocal];
                }


                CDT.Writer.CreateParams objCreateParam = new CDT.Writer.CreateParams();

                // Tries Name.msg, then Name(1).msg, Name(2).msg until a name is free. Only the
                // name without its extension is passed to the writer.
                strCreatedFilePath = strDestinationPath + "\\" + m_NamingConv + ".msg";

                while (File.Exists(strCreatedFilePath))
                {

                    strCreatedFilePath = strDestinationPath + "\\" + m_NamingConv + "(" + f_NumberOfString + ")" + ".msg";
                    f_NumberOfString = f_NumberOfString + 1;
                }

                objCreateParam.DestinationFileNameWithoutExtension = Path.GetFileNameWithoutExtension(strCreatedFilePath);
                objCreateParam.DestinationFolderPath = strDestinationPath;
                objCreateParam.objGenericMsgItem = objEmailItem;
                objCreateParam.ShortFolderPath = m_FinalPath;

                string strTempPath = objEmailItem.m_strEMLFilePath;
                strTempPath = Path.GetDirectoryName(strTempPath);

                // Without a writer no file is created, but the temp folder is still emptied.
                if (m_IWriterObj != null)
                {
                    m_IWriterObj.AddItem(objFolder, objCreateParam);
                }

                ProcessTempPath(strTempPath);

            }
            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strMethodName, e);
            }
        }

        #endregion

        #region Handling the calender items

        /// <summary>
        /// Writes one appointment. The folder is found by path in m_FolderList, as for mail. Merge
        /// mode strips the top-of-store prefix; when the form's remove-duplicate option and
        /// MessageClass.Calendar are both on, appointments that
        /// removeDuplicateAppointmentItemsCheck has already seen are skipped and counted. Join mode
        /// writes every appointment.
        /// </summary>
        public void EveCalFound(object p_AppointmentItem)
        {
            string MethodName = "EveCalFound";
            CDT.SysMessagingItems.Folder objFolder = null;
            CDT.SysMessagingItems.AppointmentItem objCalItem = (CDT.SysMessagingItems.AppointmentItem)p_AppointmentItem;
            try
            {

                // "\IPMRoot\Calendar" gives the lookup key "Calendar".
                string folderIdLocal = objCalItem.FolderPath.Trim('\\');
                folderIdLocal = folderIdLocal.Replace(@"IPMRoot\", "").Trim();   //Remove IPM Subtree from the name(generally a part of all PST files)
                if (m_objBatchOSTManager.m_FolderList.ContainsKey(folderIdLocal))
                {
                    objFolder = m_objBatchOSTManager.m_FolderList[folderIdLocal];
                }
                CDT.Writer.CreateParams objCreateParam = new CDT.Writer.CreateParams();
                // Appointments get the AppData PSTMerge folder as temp storage, the same path as
                // TempApplicationPath, rather than MessageClass.TempPath.
                objCreateParam.TempStorageFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\CDTPL\PSTMerge\";
                objCreateParam.objGenericMsgItem = objCalItem;
                if (m_bIsMerge)
                {
                    string outlookPath = @"Top of Personal Folders";
                    string expressMailPath = @"Top of Outlook data file";
                    // Throws when the folder was not found; the catch logs it, and the appointment
                    // is not written.
                    if (objFolder.m_folderPath.Contains(outlookPath))
                    {
                        int prefixLength = outlookPath.Length;
                        int pathStart = objFolder.m_folderPath.IndexOf(outlookPath) + prefixLength;
                        objFolder.m_folderPath = objFolder.m_folderPath.Substring(pathStart);
                    }
                    else if (objFolder.m_folderPath.Contains(expressMailPath))
                    {
                        int prefixLength = expressMailPath.Length;
                        int pathStart = objFolder.m_folderPath.IndexOf(expressMailPath) + prefixLength;
                        objFolder.m_folderPath = objFolder.m_folderPath.Substring(pathStart);
                    }
                    if (m_objMainForm.m_removeDuplicateFlag)
                    {
                        if (MessageClass.Calendar)
                        {
                            if (removeDuplicateAppointmentItemsCheck(objCalItem))
                            {
                                if (null != m_IWriterObj)
                                    m_IWriterObj.AddItem(objFolder, objCreateParam);
                            }
                            else
                            {
                                m_FolderDuplicateCnt = m_FolderDuplicateCnt + 1;
                                m_FolderDuplicateCntGridV = m_FolderDuplicateCntGridV + 1;
                                m_objBatchOSTManager.updateDuplicateCount(m_FolderDuplicateCntGridV, m_MailBoxName);
                            }
                            
                        }
                        else
                        {
                            if (null != m_IWriterObj)
                                m_IWriterObj.AddItem(objFolder, objCreateParam);  
                        }
                    }
                    else
                    {
                        if (null != m_IWriterObj)
                            m_IWriterObj.AddItem(objFolder, objCreateParam);
                    }

                }
                else if (m_bJoin)
                {
                    if (null != m_IWriterObj)
                        m_IWriterObj.AddItem(objFolder, objCreateParam);
                }
            }
            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, e);
            }
        }

        /// <summary>
        /// Key for the appointment duplicate option. Selected fields are concatenated without
        /// separators in the order subject, start date, end date, attachments, categories, To, CC,
        /// BCC, sender name, location. Empty text fields become fixed placeholder words, so a
        /// missing field still takes part. Returns true (write) for a new key or a key that is one
        /// placeholder, and false for a key already stored.
        /// </summary>
        private bool removeDuplicateAppointmentItemsCheck(CDT.SysMessagingItems.AppointmentItem f_objAppointment)
        {
            bool _blnResult = false;
            string subject = "";
            string startDate = "";
            string endDate = "";
            string categories = "";
            string locationStr = "";
            string to = "";
            string cc = "";
            string bcc = "";
            string senderName = "";
            string duplicatechk = "";
            if (MessageClass.Calender_Subject)
            {
                if (string.IsNullOrEmpty(f_objAppointment.Subject))
                {
                    subject = "apposubject";
                    duplicatechk = duplicatechk + subject;
                    duplicatechk = duplicatechk.Trim();
                }
                else
                {
                    subject = f_objAppointment.Subject.Trim();
                    duplicatechk = duplicatechk + subject;
                }
               
            }
            
            // Start and end contribute only their dates, as yyyy-MM-dd.
            if (MessageClass.Calender_StartDate)
            {

                startDate = createDateTime(f_objAppointment.Start.Day, f_objAppointment.Start.Month, f_objAppointment.Start.Second, f_objAppointment.Start.Minute, f_objAppointment.Start.Hour, f_objAppointment.Start.Year);
                duplicatechk = duplicatechk + startDate;
            }
            
            if (MessageClass.Calender_EndDate)
            {
                endDate = createDateTime(f_objAppointment.End.Day, f_objAppointment.End.Month, f_objAppointment.End.Second, f_objAppointment.End.Minute, f_objAppointment.End.Hour, f_objAppointment.End.Year);
                duplicatechk = duplicatechk + endDate;
            }

            // Attachment part: the count plus the file names joined by '-', or "0" when there are
            // none.
            if (MessageClass.Calender_Attachment)
            {
                try
                {
                    CDT.SysMessagingItems.GenericMessageItem objGenericItem = f_objAppointment;
                    if (null != objGenericItem.Attachments && 0 < objGenericItem.Attachments.Count)
                    {
                        duplicatechk = duplicatechk + objGenericItem.Attachments.Count;
                        for (int a = 0; a < objGenericItem.Attachments.Count; a++)
                        {
                            CDT.SysMessagingItems.Attachment objAttachment = objGenericItem.Attachments[a];
                            if (!string.IsNullOrEmpty(objAttachment.FileName))
                            {
                                duplicatechk = duplicatechk + objAttachment.FileName + "-";
                            }
                        }
                        duplicatechk = duplicatechk.TrimEnd('-');
                    }
                    else
                    {
                        duplicatechk = duplicatechk + 0;
                        duplicatechk = duplicatechk.Trim();
                    }
                }
                catch (Exception)
                {
                }    
            }
            
            if (MessageClass.Calender_Categories)
            {
                if (!string.IsNullOrEmpty(f_objAppointment.Categories))
                {
                    categories = f_objAppointment.Categories.Trim();
                    duplicatechk = duplicatechk + categories;
                }
                else
                {
                    categories = "appocat";
                    duplicatechk = duplicatechk + categories;
                    duplicatechk = duplicatechk.Trim();
                }
            }
            
            if (MessageClass.Calender_To)
            {
                if (!string.IsNullOrEmpty(f_objAppointment.To))
                {
                    to = f_objAppointment.To.Trim();
                    duplicatechk = duplicatechk + to;
                }
                else
                {
                    to = "appoto";
                    duplicatechk = duplicatechk + to;
                    duplicatechk = duplicatechk.Trim();
                }
            }
            
            if (MessageClass.Calender_CC)
            {
                if (!string.IsNullOrEmpty(f_objAppointment.CC))
                {
                    cc = f_objAppointment.CC.Trim();
                    duplicatechk = duplicatechk + cc;
                }
                else
                {
                    cc = "appocc";
                    duplicatechk = duplicatechk + cc;
                    duplicatechk = duplicatechk.Trim();
                }
            }
            
            if (MessageClass.Calender_Bcc)
            {
                if (!string.IsNullOrEmpty(f_objAppointment.BCC))
                {
                    bcc = f_objAppointment.BCC.Trim();
                    duplicatechk = duplicatechk + bcc;
                }
                else
                {
                    bcc = "appobcc";
                    duplicatechk = duplicatechk + bcc;
                    duplicatechk = duplicatechk.Trim();
                }
            }
            
            // Sender name has no placeholder; an empty sender name adds nothing.
            if (MessageClass.Calender_SenderName)
            {
                if (!string.IsNullOrEmpty(f_objAppointment.SenderName))
                {
                    senderName = f_objAppointment.SenderName.Trim();
                }
                duplicatechk = duplicatechk + senderName;
            }
            
            if (MessageClass.Calender_Location)
            {
                if (!string.IsNullOrEmpty(f_objAppointment.Location))
                {
                    locationStr = f_objAppointment.Location.Trim();
                    duplicatechk = duplicatechk + locationStr;
                }
                else
                {
                    locationStr = "apploc";
                    duplicatechk = duplicatechk + locationStr;
                    duplicatechk = duplicatechk.Trim();
                }
            }


            // A key equal to one placeholder, or to "0", means only one field was selected and it
            // was empty; such appointments are always written. Only an empty location selected
            // gives "apploc" and true, while an empty subject and location give
            // "apposubjectapploc", which is compared like any other key.
            if (duplicatechk.Equals("0") || duplicatechk.Equals("apploc") || duplicatechk.Equals("appobcc") || duplicatechk.Equals("appocc") || duplicatechk.Equals("appoto") || duplicatechk.Equals("appocat") || duplicatechk.Equals("apposubject"))
            {
                return true;
            }

            // Same store-and-compare as for mail: quotes are doubled only in the filter, and the
            // raw key is stored on first sight.
            string contentDuplicate = duplicatechk;
            duplicatechk = duplicatechk.Replace("'", "''");
            if (m_DupItemsDataTable.Select("DuplicateStr='" + duplicatechk + "'").Length < 1)
            {
                if (!string.IsNullOrEmpty(duplicatechk))
                {
                    DataRow Row = m_DupItemsDataTable.NewRow();
                    Row[0] = contentDuplicate;
                    m_DupItemsDataTable.Rows.Add(Row);
                    _blnResult = true;
                }
            }
            else
            {
                _blnResult = false;
            }
            return _blnResult;
        }
        #endregion

        #region Handling the contact items

        /// <summary>
        /// Writes one contact. In merge or merge-contacts mode the folder path loses its
        /// top-of-store prefix. Merge contacts with remove duplicates then asks mergeContactItems
        /// first and drops contacts it reports as seen. After that, the form's remove-duplicate
        /// option with MessageClass.Contact applies removeDuplicateContactItemsCheck. Join mode
        /// writes every contact.
        /// </summary>
        public void EveContFound(object p_ContactItem)
        {
            string MethodName = "EveContFound";


            CDT.SysMessagingItems.Folder objFolder = null;
            CDT.SysMessagingItems.ContactItem objConItem = (CDT.SysMessagingItems.ContactItem)p_ContactItem;
            try
            {

                // The lookup key comes from FoldePath, cut as for mail: "\IPMRoot\Contacts" gives
                // "Contacts".
                string folderIdLocal = objConItem.FoldePath.Trim('\\');
                folderIdLocal = folderIdLocal.Replace(@"IPMRoot\", "").Trim();   //Remove IPM Subtree from the name(generally a part of all PST files)
                if (m_objBatchOSTManager.m_FolderList.ContainsKey(folderIdLocal))
                {
                    objFolder = m_objBatchOSTManager.m_FolderList[folderIdLocal];
                }
                CDT.Writer.CreateParams objCreateParam = new CDT.Writer.CreateParams();
                objCreateParam.TempStorageFolderPath = MessageClass.TempPath;
                objCreateParam.objGenericMsgItem = objConItem;
                if (m_bIsMerge || m_bMergeContacts)
                {
                    string outlookPath = @"Top of Personal Folders";
                    string expressMailPath = @"Top of Outlook data file";
                    if (objFolder.m_folderPath.Contains(outlookPath))
                    {
                        int prefixLength = outlookPath.Length;
                        int pathStart = objFolder.m_folderPath.IndexOf(outlookPath) + prefixLength;
                        objFolder.m_folderPath = objFolder.m_folderPath.Substring(pathStart);
                    }
                    else if (objFolder.m_folderPath.Contains(expressMailPath))
                    {
                        int prefixLength = expressMailPath.Length;
                        int pathStart = objFolder.m_folderPath.IndexOf(expressMailPath) + prefixLength;
                        objFolder.m_folderPath = objFolder.m_folderPath.Substring(pathStart);
                    }
                    // Merge contacts leaves out (and lists in Duplicate.csv) the contacts mergeContactItems finds again.
                    if (m_bMergeContacts && m_bRemoveDuplicates && mergeContactItems(objConItem, objFolder))
                        return;
                    // Both duplicate checks can run for the same contact. Each keeps its keys in
                    // the same shared table.
                    if (m_objMainForm.m_removeDuplicateFlag)
                    {
                        if (MessageClass.Contact)
                        {
                            if (removeDuplicateContactItemsCheck(objConItem))
                            {
                                if (null != m_IWriterObj)
                                    m_IWriterObj.AddItem(objFolder, objCreateParam);
                            }
                            else
                            {
                                m_FolderDuplicateCnt = m_FolderDuplicateCnt + 1;
                                m_FolderDuplicateCntGridV = m_FolderDuplicateCntGridV + 1;
                                m_objBatchOSTManager.updateDuplicateCount(m_FolderDuplicateCntGridV, m_MailBoxName);
                            }
                        }
                        else
                        {
                            if (null != m_IWriterObj)
                                m_IWriterObj.AddItem(objFolder, objCreateParam);
                        }
                    }
                    else
                    {
                        if (null != m_IWriterObj)
                            m_IWriterObj.AddItem(objFolder, objCreateParam);
                    }


                }
                else if (m_bJoin)
                {
                    if (null != m_IWriterObj)
                        m_IWriterObj.AddItem(objFolder, objCreateParam);
                }
            }
            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, e);
            }
        }

        /// <summary>
        /// Key for the contact duplicate option: full name, first e-mail address, mobile number,
        /// job title, categories, company and birthday date, concatenated without separators, with
        /// placeholder words for empty fields. Returns true (write) for a new key or a key that is
        /// one placeholder, and false for a key already stored.
        /// </summary>
        private bool removeDuplicateContactItemsCheck(CDT.SysMessagingItems.ContactItem f_objContactItem)
        {
            bool _blnResult = false;
            string fullName = "";
            string email = "";
            string mobileNo = "";
            string jobTitle = "";
            string companyName = "";
            string category = "";
            string birthday = "";
            string duplicatechk = "";
            if (MessageClass.Contact_FullName)
            {
                if (string.IsNullOrEmpty(f_objContactItem.FullName))
                {
                    fullName = "fullname";
                    duplicatechk = duplicatechk + fullName;
                    duplicatechk = duplicatechk.Trim();
                }
                else
                {
                    fullName = f_objContactItem.FullName.Trim();
                    duplicatechk = duplicatechk + fullName;
                }
            }
           
            // An empty first e-mail address adds the placeholder "contmailingadd".
            if (MessageClass.Contact_MailAddress)
            {
                if (string.IsNullOrEmpty(f_objContactItem.Email1Address))
                {
                    email = "contmailingadd";
                }
                else
                {
                    email = f_objContactItem.Email1Address.Trim();
                }
                duplicatechk = duplicatechk + email;
            }
            
            if (MessageClass.Contact_MobileNo)
            {
                if (string.IsNullOrEmpty(f_objContactItem.MobileTelephoneNumber))
                {
                    mobileNo = "mobile";
                    duplicatechk = duplicatechk + mobileNo;
                    duplicatechk = duplicatechk.Trim();
                }
                else
                {
                    mobileNo = f_objContactItem.MobileTelephoneNumber.Trim();
                    duplicatechk = duplicatechk + mobileNo;
                }
            }
            
            if (MessageClass.Contact_JobTitles)
            {
                if (string.IsNullOrEmpty(f_objContactItem.JobTitle))
                {
                    jobTitle = "jobtitle";
                    duplicatechk = duplicatechk + jobTitle;
                    duplicatechk = duplicatechk.Trim();
                }
                else
                {
                    jobTitle = f_objContactItem.JobTitle.Trim();
                    duplicatechk = duplicatechk + jobTitle;
                }
            }
            
            if (MessageClass.Contact_Category)
            {
                if (string.IsNullOrEmpty(f_objContactItem.Categories))
                {
                    category = "cat";
                    duplicatechk = duplicatechk + category;
                    duplicatechk = duplicatechk.Trim();
                }
                else
                {
                    category = f_objContactItem.Categories.Trim();
                    duplicatechk = duplicatechk + category;
                }
            }
            
            if (MessageClass.Contact_Company)
            {
                if (string.IsNullOrEmpty(f_objContactItem.CompanyName))
                {
                    companyName = "company";
                    duplicatechk = duplicatechk + companyName;
                    duplicatechk = duplicatechk.Trim();
                }
                else
                {
                    companyName = f_objContactItem.CompanyName.Trim();
                    duplicatechk = duplicatechk + companyName;
                }
            }
            
            // Birthday adds only its date, as yyyy-MM-dd, and has no placeholder.
            if (MessageClass.Contact_BirthDay)
            {
                birthday = createDateTime(f_objContactItem.Birthday.Day, f_objContactItem.Birthday.Month, f_objContactItem.Birthday.Second, f_objContactItem.Birthday.Minute, f_objContactItem.Birthday.Hour, f_objContactItem.Birthday.Year);
                duplicatechk = duplicatechk + birthday;
            }

            // With only company selected and empty, the key is "company", and the contact is
            // written without comparison.
            if (duplicatechk.Equals("cat") || duplicatechk.Equals("company") || duplicatechk.Equals("fullname") || duplicatechk.Equals("birthday") || duplicatechk.Equals("jobtitle") || duplicatechk.Equals("mobile") || duplicatechk.Equals("contmailingadd"))
            {
                return true;
            }

            string contentDuplicate = duplicatechk;
            duplicatechk = duplicatechk.Replace("'", "''");
            if (m_DupItemsDataTable.Select("DuplicateStr='" + duplicatechk + "'").Length < 1)
            {
                if (!string.IsNullOrEmpty(duplicatechk))
                {
                    DataRow Row = m_DupItemsDataTable.NewRow();
                    Row[0] = contentDuplicate;
                    m_DupItemsDataTable.Rows.Add(Row);
                    _blnResult = true;
                }
            }
            else
            {
                _blnResult = false;
            }
            return _blnResult;
        }
        #endregion

        #region Handling the note items

        /// <summary>
        /// Writes one note. It follows the appointment pattern: merge mode strips the folder prefix
        /// and, with the form's remove-duplicate option and MessageClass.Notes, skips notes that
        /// removeDuplicateNotesItemsCheck has seen. Join mode writes every note.
        /// </summary>
        public void EveNoteFound(object p_NoteItem)
        {
            string MethodName = "EveNoteFound";
            CDT.SysMessagingItems.Folder objFolder = null;
            CDT.SysMessagingItems.NoteItem objNotesItem = (CDT.SysMessagingItems.NoteItem)p_NoteItem;
            try
            {

                string folderIdLocal = objNotesItem.FolderPath.Trim('\\');
                folderIdLocal = folderIdLocal.Replace(@"IPMRoot\", "").Trim();   //Remove IPM Subtree from the name(generally a part of all PST files)
                if (m_objBatchOSTManager.m_FolderList.ContainsKey(folderIdLocal))
                {
                    objFolder = m_objBatchOSTManager.m_FolderList[folderIdLocal];
                }
                CDT.Writer.CreateParams objCreateParam = new CDT.Writer.CreateParams();
                objCreateParam.TempStorageFolderPath = MessageClass.TempPath;
                objCreateParam.objGenericMsgItem = objNotesItem;
                if (m_bIsMerge)
                {
                    string outlookPath = @"Top of Personal Folders";
                    string expressMailPath = @"Top of Outlook data file";
                    if (objFolder.m_folderPath.Contains(outlookPath))
                    {
                        int prefixLength = outlookPath.Length;
                        int pathStart = objFolder.m_folderPath.IndexOf(outlookPath) + prefixLength;
                        objFolder.m_folderPath = objFolder.m_folderPath.Substring(pathStart);
                    }
                    else if (objFolder.m_folderPath.Contains(expressMailPath))
                    {
                        int prefixLength = expressMailPath.Length;
                        int pathStart = objFolder.m_folderPath.IndexOf(expressMailPath) + prefixLength;
                        objFolder.m_folderPath = objFolder.m_folderPath.Substring(pathStart);
                    }
                    if (m_objMainForm.m_removeDuplicateFlag)
                    {
                        if (MessageClass.Notes)
                        {
                            if (removeDuplicateNotesItemsCheck(objNotesItem))
                            {
                                if (null != m_IWriterObj)
                                    m_IWriterObj.AddItem(objFolder, objCreateParam);
                            }
                            else
                            {
                                m_FolderDuplicateCnt = m_FolderDuplicateCnt + 1;
                                m_FolderDuplicateCntGridV = m_FolderDuplicateCntGridV + 1;
                                m_objBatchOSTManager.updateDuplicateCount(m_FolderDuplicateCntGridV, m_MailBoxName);
                            }
                        }
                        else
                        {
                            if (null != m_IWriterObj)
                                m_IWriterObj.AddItem(objFolder, objCreateParam);
                        }
                    }
                    else
                    {
                        if (null != m_IWriterObj)
                            m_IWriterObj.AddItem(objFolder, objCreateParam);
                    }


                }
                else if (m_bJoin)
                {
                    if (null != m_IWriterObj)
                        m_IWriterObj.AddItem(objFolder, objCreateParam);
                }
            }
            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, e);
            }
        }
        /// <summary>
        /// Key for the note duplicate option: body hash (plain body, otherwise HTML body),
        /// categories or "notescat", creation date and size, concatenated without separators. A key
        /// that is just "notescat" is written without comparison; otherwise true means new and
        /// false means already stored.
        /// </summary>
        private bool removeDuplicateNotesItemsCheck(CDT.SysMessagingItems.NoteItem f_objNoteItem)
        {
            bool _blnResult = false;
            string bodyContent = "";
            string size = "";
            string category = "";
            string createdDate = "";
            string duplicatechk = "";
            if (MessageClass.Notes_Body)
            {
                if (!string.IsNullOrEmpty(f_objNoteItem.Body))
                {
                    bodyContent = createMD5Hash(f_objNoteItem.Body.Trim().Replace(" ", string.Empty));
                }
                else if (!string.IsNullOrEmpty(f_objNoteItem.HTMLBody))
                {
                    bodyContent = createMD5Hash(f_objNoteItem.HTMLBody.Trim().Replace(" ", string.Empty));
                }
                duplicatechk = duplicatechk + bodyContent;
            }
            
            if (MessageClass.Notes_Categories)
            {
                if (!string.IsNullOrEmpty(f_objNoteItem.Categories))
                {
                    category = f_objNoteItem.Categories.Trim();
                    duplicatechk = duplicatechk + category;
                }
                else
                {
                    category = "notescat";
                    duplicatechk = duplicatechk + category;
                    duplicatechk = duplicatechk.Trim();
                }
            }
            
            if (MessageClass.Notes_CreationTime)
            {
                createdDate = createDateTime(f_objNoteItem.CreationTime.Day, f_objNoteItem.CreationTime.Month, f_objNoteItem.CreationTime.Second, f_objNoteItem.CreationTime.Minute, f_objNoteItem.CreationTime.Hour, f_objNoteItem.CreationTime.Year);
                duplicatechk = duplicatechk + createdDate;
            }
            
            if (MessageClass.Notes_Size)
            {
                // Size is added only when it is positive; zero adds nothing.
                if (f_objNoteItem.Size > 0)
                {
                    size = f_objNoteItem.Size.ToString();
                }
                duplicatechk = duplicatechk + size;
            }

            if (duplicatechk.Equals("notescat"))
            {
                return true;
            }

            string contentDuplicate = duplicatechk;
            duplicatechk = duplicatechk.Replace("'", "''");
            if (m_DupItemsDataTable.Select("DuplicateStr='" + duplicatechk + "'").Length < 1)
            {
                if (!string.IsNullOrEmpty(duplicatechk))
                {
                    DataRow Row = m_DupItemsDataTable.NewRow();
                    Row[0] = contentDuplicate;
                    m_DupItemsDataTable.Rows.Add(Row);
                    _blnResult = true;
                }
            }
            else
            {
                _blnResult = false;
            }
            return _blnResult;
        }
        #endregion

        #region Handling the journal items

        /// <summary>
        /// Writes one journal entry. Merge mode strips the folder prefix and, with the form's
        /// remove-duplicate option and MessageClass.Journal, skips entries that
        /// removeDuplicateJournalsItemsCheck has seen. Join mode writes every entry.
        /// </summary>
        public void EveJrnlFound(object p_JrnlItem)
        {
            string MethodName = "EveJrnlFound";
            CDT.SysMessagingItems.Folder objFolder = null;
            CDT.SysMessagingItems.JournalItem objJrnlItem = (CDT.SysMessagingItems.JournalItem)p_JrnlItem;
            try
            {

                string folderIdLocal = objJrnlItem.FolderPath.Trim('\\');
                folderIdLocal = folderIdLocal.Replace(@"IPMRoot\", "").Trim();   //Remove IPM Subtree from the name(generally a part of all PST files)
                if (m_objBatchOSTManager.m_FolderList.ContainsKey(folderIdLocal))
                {
                    objFolder = m_objBatchOSTManager.m_FolderList[folderIdLocal];
                }
                CDT.Writer.CreateParams objCreateParam = new CDT.Writer.CreateParams();
                objCreateParam.TempStorageFolderPath = MessageClass.TempPath;
                objCreateParam.objGenericMsgItem = objJrnlItem;
                if (m_bIsMerge)
                {
                    string outlookPath = @"Top of Personal Folders";
                    string expressMailPath = @"Top of Outlook data file";
                    if (objFolder.m_folderPath.Contains(outlookPath))
                    {
                        int prefixLength = outlookPath.Length;
                        int pathStart = objFolder.m_folderPath.IndexOf(outlookPath) + prefixLength;
                        objFolder.m_folderPath = objFolder.m_folderPath.Substring(pathStart);
                    }
                    else if (objFolder.m_folderPath.Contains(expressMailPath))
                    {
                        int prefixLength = expressMailPath.Length;
                        int pathStart = objFolder.m_folderPath.IndexOf(expressMailPath) + prefixLength;
                        objFolder.m_folderPath = objFolder.m_folderPath.Substring(pathStart);
                    }
                    if (m_objMainForm.m_removeDuplicateFlag)
                    {
                        if (MessageClass.Journal)
                        {
                            if (removeDuplicateJournalsItemsCheck(objJrnlItem))
                            {
                                if (null != m_IWriterObj)
                                    m_IWriterObj.AddItem(objFolder, objCreateParam);
                            }
                            else
                            {
                                m_FolderDuplicateCnt = m_FolderDuplicateCnt + 1;
                                m_FolderDuplicateCntGridV = m_FolderDuplicateCntGridV + 1;
                                m_objBatchOSTManager.updateDuplicateCount(m_FolderDuplicateCntGridV, m_MailBoxName);
                            }
                        }
                        else
                        {
                            if (null != m_IWriterObj)
                                m_IWriterObj.AddItem(objFolder, objCreateParam);
                        }
                    }
                    else
                    {
                        if (null != m_IWriterObj)
                            m_IWriterObj.AddItem(objFolder, objCreateParam);
                    }


                }
                else if (m_bJoin)
                {
                    if (null != m_IWriterObj)
                        m_IWriterObj.AddItem(objFolder, objCreateParam);
                }
            }
            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, e);
            }
        }
        /// <summary>
        /// Key for the journal duplicate option: subject, start date, attachments or "jouratt",
        /// body hash, categories or "journalcat", entry id, and companies or "journalcompny". A key
        /// that is exactly one of these three placeholders is written without comparison.
        /// </summary>
        private bool removeDuplicateJournalsItemsCheck(CDT.SysMessagingItems.JournalItem f_objJrnlItem)
        {
            bool _blnResult = false;
            string subject = "";
            string shortDateTime = "";
            string bodyContent = "";
            string categories = "";
            string entryType = "";
            string companies = "";
            string duplicatechk = "";
            if (MessageClass.Journal_Subject)
            {
                if (!string.IsNullOrEmpty(f_objJrnlItem.Subject))
                {
                    subject = f_objJrnlItem.Subject.Trim();
                }
                duplicatechk = duplicatechk + subject;
            }
            
            if (MessageClass.Journal_Start)
            {
                shortDateTime = createDateTime(f_objJrnlItem.Start.Day, f_objJrnlItem.Start.Month, f_objJrnlItem.Start.Second, f_objJrnlItem.Start.Minute, f_objJrnlItem.Start.Hour, f_objJrnlItem.Start.Year);
                duplicatechk = duplicatechk + shortDateTime;
            }
            
            if (MessageClass.Journal_Attachment)
            {
                try
                {
                    CDT.SysMessagingItems.GenericMessageItem objGenericItem = f_objJrnlItem;
                    if (null != objGenericItem.Attachments && 0 < objGenericItem.Attachments.Count)
                    {
                        duplicatechk = duplicatechk + objGenericItem.Attachments.Count;
                        for (int a = 0; a < objGenericItem.Attachments.Count; a++)
                        {
                            CDT.SysMessagingItems.Attachment objAttachment = objGenericItem.Attachments[a];
                            if (!string.IsNullOrEmpty(objAttachment.FileName))
                            {
                                duplicatechk = duplicatechk + objAttachment.FileName + "-";
                            }
                        }
                        duplicatechk = duplicatechk.TrimEnd('-');
                    }
                    else
                    {
                        duplicatechk = duplicatechk + "jouratt";
                        duplicatechk = duplicatechk.Trim();
                    }
                }
                catch (Exception)
                {
                }
            }
            
            if (MessageClass.Journal_Body)
            {
                if (!string.IsNullOrEmpty(f_objJrnlItem.Body))
                {
                    bodyContent = createMD5Hash(f_objJrnlItem.Body.Trim().Replace(" ", string.Empty));
                }
                else if (!string.IsNullOrEmpty(f_objJrnlItem.HTMLBody))
                {
                    bodyContent = createMD5Hash(f_objJrnlItem.HTMLBody.Trim().Replace(" ", string.Empty));
                }
                duplicatechk = duplicatechk + bodyContent;
            }

            if (MessageClass.Journal_Categories)
            {
                if (!string.IsNullOrEmpty(f_objJrnlItem.Categories))
                {
                    categories = f_objJrnlItem.Categories.Trim();
                    duplicatechk = duplicatechk + categories;
                }
                else
                {
                    categories = "journalcat";
                    duplicatechk = duplicatechk + categories;
                    duplicatechk = duplicatechk.Trim();
                }
            }
            
            // The Journal_EntryType flag adds the item's EntryID.
            if (MessageClass.Journal_EntryType)
            {
                if (!string.IsNullOrEmpty(f_objJrnlItem.EntryID))
                {
                    entryType = f_objJrnlItem.EntryID.Trim();
                }
                duplicatechk = duplicatechk + entryType;
            }

            if (MessageClass.Journal_Companies)
            {
                if (!string.IsNullOrEmpty(f_objJrnlItem.Companies))
                {
                    companies = f_objJrnlItem.Companies.Trim();
                    duplicatechk = duplicatechk + companies;
                }
                else
                {
                    companies = "journalcompny";
                    duplicatechk = duplicatechk + companies;
                    duplicatechk = duplicatechk.Trim();
                }
            }

            if (duplicatechk.Equals("jouratt") || duplicatechk.Equals("journalcompny") || duplicatechk.Equals("journalcat"))
            {
                return true;
            }

            string contentDuplicate = duplicatechk;
            duplicatechk = duplicatechk.Replace("'", "''");
            if (m_DupItemsDataTable.Select("DuplicateStr='" + duplicatechk + "'").Length < 1)
            {
                if (!string.IsNullOrEmpty(duplicatechk))
                {
                    DataRow Row = m_DupItemsDataTable.NewRow();
                    Row[0] = contentDuplicate;
                    m_DupItemsDataTable.Rows.Add(Row);
                    _blnResult = true;
                }
            }
            else
            {
                _blnResult = false;
            }
            return _blnResult;
        }
        #endregion

        #region Handling the task items

        /// <summary>
        /// Writes one task, except in merge-contacts mode, where every task is skipped. Otherwise
        /// it applies the same merge and join handling as appointments, with MessageClass.Task and
        /// removeDuplicateTaskItemsCheck.
        /// </summary>
        public void EveTaskFound(object p_TaskItem)
        {
            string MethodName = "EveTaskFound";
            CDT.SysMessagingItems.Folder objFolder = null;
            CDT.SysMessagingItems.TaskItem objTaskItem = (CDT.SysMessagingItems.TaskItem)p_TaskItem;

            try
            {
                if (!m_bMergeContacts)
                {
                    string folderIdLocal = objTaskItem.FolderPath.Trim('\\');
                    folderIdLocal = folderIdLocal.Replace(@"IPMRoot\", "").Trim();   //Remove IPM Subtree from the name(generally a part of all PST files)
                    if (m_objBatchOSTManager.m_FolderList.ContainsKey(folderIdLocal))
                    {
                        objFolder = m_objBatchOSTManager.m_FolderList[folderIdLocal];
                    }
                    CDT.Writer.CreateParams objCreateParam = new CDT.Writer.CreateParams();
                    objCreateParam.TempStorageFolderPath = MessageClass.TempPath;
                    objCreateParam.objGenericMsgItem = objTaskItem;
                    if (m_bIsMerge)
                    {
                        string outlookPath = @"Top of Personal Folders";
                        string expressMailPath = @"Top of Outlook data file";
                        if (objFolder.m_folderPath.Contains(outlookPath))
                        {
                            int prefixLength = outlookPath.Length;
                            int pathStart = objFolder.m_folderPath.IndexOf(outlookPath) + prefixLength;
                            objFolder.m_folderPath = objFolder.m_folderPath.Substring(pathStart);
                        }
                        else if (objFolder.m_folderPath.Contains(expressMailPath))
                        {
                            int prefixLength = expressMailPath.Length;
                            int pathStart = objFolder.m_folderPath.IndexOf(expressMailPath) + prefixLength;
                            objFolder.m_folderPath = objFolder.m_folderPath.Substring(pathStart);
                        }
                        if (m_objMainForm.m_removeDuplicateFlag)
                        {
                            if (MessageClass.Task)
                            {
                                if (removeDuplicateTaskItemsCheck(objTaskItem))
                                {
                                    if (null != m_IWriterObj)
                                        m_IWriterObj.AddItem(objFolder, objCreateParam);
                                }
                                else
                                {
                                    m_FolderDuplicateCnt = m_FolderDuplicateCnt + 1;
                                    m_FolderDuplicateCntGridV = m_FolderDuplicateCntGridV + 1;
                                    m_objBatchOSTManager.updateDuplicateCount(m_FolderDuplicateCntGridV, m_MailBoxName);
                                }
                            }
                            else
                            {
                                if (null != m_IWriterObj)
                                    m_IWriterObj.AddItem(objFolder, objCreateParam);
                            }
                        }
                        else
                        {
                            if (null != m_IWriterObj)
                                m_IWriterObj.AddItem(objFolder, objCreateParam);
                        }


                    }
                    else if (m_bJoin)
                    {
                        if (null != m_IWriterObj)
                            m_IWriterObj.AddItem(objFolder, objCreateParam);
                    }
                }
            }
            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, e);
            }
        }
        /// <summary>
        /// Key for the task duplicate option: subject, start date, body hash, due date, categories
        /// or "taskcat", companies or "taskcompany", status name, and attachments or "taskatt". A
        /// key that is exactly one of these three placeholders is written without comparison.
        /// </summary>
        private bool removeDuplicateTaskItemsCheck(CDT.SysMessagingItems.TaskItem f_objTaskItem)
        {
            bool _blnResult = false;
            string subject = "";
            string startDateWithShortTime = "";
            string bodyContent = "";
            string dueDateWithShortTime = "";
            string categories = "";
            string companies = "";
            string duplicatechk = "";
            if (MessageClass.Task_Subject)
            {
                if (!string.IsNullOrEmpty(f_objTaskItem.Subject))
                {
                    subject = f_objTaskItem.Subject.Trim();
                }
                duplicatechk = duplicatechk + subject;
            }
            
            if (MessageClass.Task_StartDate)
            {
                startDateWithShortTime = createDateTime(f_objTaskItem.StartDate.Day, f_objTaskItem.StartDate.Month, f_objTaskItem.StartDate.Second, f_objTaskItem.StartDate.Minute, f_objTaskItem.StartDate.Hour, f_objTaskItem.StartDate.Year);
                duplicatechk = duplicatechk + startDateWithShortTime;
            }
            
            if (MessageClass.Task_Body)
            {
                if (!string.IsNullOrEmpty(f_objTaskItem.Body))
                {
                    bodyContent = createMD5Hash(f_objTaskItem.Body.Trim().Replace(" ", string.Empty));
                }
                else if (!string.IsNullOrEmpty(f_objTaskItem.HTMLBody))
                {
                    bodyContent = createMD5Hash(f_objTaskItem.HTMLBody.Trim().Replace(" ", string.Empty));
                }
                duplicatechk = duplicatechk + bodyContent;
            }
            
            if (MessageClass.Task_DueDate)
            {
                dueDateWithShortTime = createDateTime(f_objTaskItem.DueDate.Day, f_objTaskItem.DueDate.Month, f_objTaskItem.DueDate.Second, f_objTaskItem.DueDate.Minute, f_objTaskItem.DueDate.Hour, f_objTaskItem.DueDate.Year);
                duplicatechk = duplicatechk + dueDateWithShortTime;
            }

            if (MessageClass.Task_Categories)
            {
                if (!string.IsNullOrEmpty(f_objTaskItem.Categories))
                {
                    categories = f_objTaskItem.Categories.Trim();
                    duplicatechk = duplicatechk + categories;
                }
                else
                {
                    categories = "taskcat";
                    duplicatechk = duplicatechk + categories;
                    duplicatechk = duplicatechk.Trim();
                }
            }
            
            if (MessageClass.Task_Companies)
            {
                if (!string.IsNullOrEmpty(f_objTaskItem.Companies))
                {
                    companies = f_objTaskItem.Companies.Trim();
                    duplicatechk = duplicatechk + companies;
                }
                else
                {
                    companies = "taskcompany";
                    duplicatechk = duplicatechk + companies;
                    duplicatechk = duplicatechk.Trim();
                }
            }
            
            if (MessageClass.Task_status)
            {
                try
                {
                    // Status is added by its enum name when its numeric value is zero or more; a
                    // negative value adds "stat0".
                    if ((int)f_objTaskItem.Status >= 0)
                    {
                        try
                        {
                            CDT.SysMessagingItems.Status taskStatus = f_objTaskItem.Status;
                            string outcome = taskStatus.ToString().Trim('"');
                            duplicatechk = duplicatechk + outcome;
                            duplicatechk = duplicatechk.Trim();
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        duplicatechk = duplicatechk + "stat0";
                    }
                }
                catch (Exception)
                {
                }
            }
            if (MessageClass.Task_Attachment)
            {
                try
                {
                    CDT.SysMessagingItems.GenericMessageItem objGenericItem = f_objTaskItem;
                    if (null != objGenericItem.Attachments && 0 < objGenericItem.Attachments.Count)
                    {
                        duplicatechk = duplicatechk + objGenericItem.Attachments.Count;
                        for (int a = 0; a < objGenericItem.Attachments.Count; a++)
                        {
                            CDT.SysMessagingItems.Attachment objAttachment = objGenericItem.Attachments[a];
                            if (!string.IsNullOrEmpty(objAttachment.FileName))
                            {
                                duplicatechk = duplicatechk + objAttachment.FileName + "-";
                            }
                        }
                        duplicatechk = duplicatechk.TrimEnd('-');
                    }
                    else
                    {
                        duplicatechk = duplicatechk + "taskatt";
                        duplicatechk = duplicatechk.Trim();
                    }
                }
                catch (Exception)
                {
                }
            }

            if (duplicatechk.Equals("taskatt") || duplicatechk.Equals("taskcompany") || duplicatechk.Equals("taskcat"))
            {
                return true;
            }

            string contentDuplicate = duplicatechk;
            duplicatechk = duplicatechk.Replace("'", "''");
            if (m_DupItemsDataTable.Select("DuplicateStr='" + duplicatechk + "'").Length < 1)
            {
                if (!string.IsNullOrEmpty(duplicatechk))
                {
                    DataRow Row = m_DupItemsDataTable.NewRow();
                    Row[0] = contentDuplicate;
                    m_DupItemsDataTable.Rows.Add(Row);
                    _blnResult = true;
                }
            }
            else
            {
                _blnResult = false;
            }
            return _blnResult;
        }
        #endregion

        #region Handling the distribution list

        /// <summary>
        /// Writes one distribution list. Merge or merge-contacts mode strips the folder prefix.
        /// With merge contacts and remove duplicates, lists that mergeDistributionItems has seen
        /// are dropped. No per-type duplicate option applies here, and join mode writes every list.
        /// </summary>
        public void EveDistListItemFound(object p_objDistList)
        {
            string MethodName = "EveDistListItemFound";

            CDT.SysMessagingItems.Folder objFolder = null;
            CDT.SysMessagingItems.DistListItem objDistListItem = (CDT.SysMessagingItems.DistListItem)p_objDistList;
            try
            {

                string folderIdLocal = objDistListItem.FolderPath.Trim('\\');
                folderIdLocal = folderIdLocal.Replace(@"IPMRoot\", "").Trim();   //Remove IPM Subtree from the name(generally a part of all PST files)
                if (m_objBatchOSTManager.m_FolderList.ContainsKey(folderIdLocal))
                {
                    objFolder = m_objBatchOSTManager.m_FolderList[folderIdLocal];
                }
                CDT.Writer.CreateParams objCreateParam = new CDT.Writer.CreateParams();
                objCreateParam.TempStorageFolderPath = MessageClass.TempPath;
                objCreateParam.objGenericMsgItem = objDistListItem;

                if (m_bIsMerge || m_bMergeContacts)
                {
                    string outlookPath = @"Top of Personal Folders";
                    string expressMailPath = @"Top of Outlook data file";
                    if (objFolder.m_folderPath.Contains(outlookPath))
                    {
                        int prefixLength = outlookPath.Length;
                        int pathStart = objFolder.m_folderPath.IndexOf(outlookPath) + prefixLength;
                        objFolder.m_folderPath = objFolder.m_folderPath.Substring(pathStart);
                    }
                    else if (objFolder.m_folderPath.Contains(expressMailPath))
                    {
                        int prefixLength = expressMailPath.Length;
                        int pathStart = objFolder.m_folderPath.IndexOf(expressMailPath) + prefixLength;
                        objFolder.m_folderPath = objFolder.m_folderPath.Substring(pathStart);
                    }
                    // Lists that get past this check are written without any further duplicate
                    // test.
                    if (m_bMergeContacts && m_bRemoveDuplicates && mergeDistributionItems(objDistListItem, objFolder))
                        return;
                    if (null != m_IWriterObj)
                        m_IWriterObj.AddItem(objFolder, objCreateParam);

                }
                else if (m_bJoin)
                {
                    if (null != m_IWriterObj)
                        m_IWriterObj.AddItem(objFolder, objCreateParam);
                }
            }
            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, e);
            }
        }
        #endregion

        #region Select Name is Convention
        /// <summary>
        /// Builds m_NamingConv for an item from its subject, sender name and received date. Mail
        /// and Contact follow m_ConventionIndex; Appointment, Journal and Task follow
        /// m_NewConventionIndex. Nothing is set when p_Item is not exactly the named class or its
        /// subject is null, so the previous name remains. Day and month are not zero-padded.
        /// </summary>
        public void SelectNamingConvention(object p_Item, string p_ItemType)
        {
            string MethodName = "SelectNamingConvention";
            try
            {

                switch (p_ItemType)
                {
                    case "Mail":
                        if (p_Item.GetType() == typeof(CDT.SysMessagingItems.Mail) && ((CDT.SysMessagingItems.Mail)p_Item).Subject != null)
                        {
                            string f_receivedDays = (((CDT.SysMessagingItems.Mail)p_Item).ReceivedDateTime.Day).ToString();
                            string f_receivedMonth = (((CDT.SysMessagingItems.Mail)p_Item).ReceivedDateTime.Month).ToString();
                            string f_receivedYear = (((CDT.SysMessagingItems.Mail)p_Item).ReceivedDateTime.Year).ToString();
                            m_NamingConv = ((CDT.SysMessagingItems.Mail)p_Item).Subject;
                            m_NamingConvSender = ((CDT.SysMessagingItems.Mail)p_Item).SenderName;

                            // For subject "Hi", sender "Ann" and received 5 March 2021: 0 gives
                            // "Hi", 1 "Hi_5_3_2021", 2 "Ann_Hi_2021_3_5", 3 "5_3_2021_Ann_Hi", 4
                            // "2021_3_5_Ann_Hi", 5 "3_5_2021_Hi_Ann", 6 "2021_3_5_Hi", 7 the
                            // counter, any other index "No Subject". An empty subject drops it (1
                            // gives "5_3_2021"), and an empty sender in 2, 3 and 5 drops the
                            // sender.
                            switch (m_ConventionIndex)
                            {
                                case 0:
                                    m_NamingConv = ((CDT.SysMessagingItems.Mail)p_Item).Subject;
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = "NO SUBJECT";
                                    }
                                    break;
                                case 1:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = f_receivedDays + "_" + f_receivedMonth + "_" + f_receivedYear;
                                    }
                                    else
                                    {
                                        m_NamingConv = ((CDT.SysMessagingItems.Mail)p_Item).Subject + "_" + f_receivedDays + "_" + f_receivedMonth + "_" + f_receivedYear;
                                    }
                                    break;
                                case 2:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = ((CDT.SysMessagingItems.Mail)p_Item).SenderName + "_" + f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays;
                                    }
                                    else
                                    {
                                        if (m_NamingConvSender == "")
                                        {
                                            m_NamingConv = ((CDT.SysMessagingItems.Mail)p_Item).Subject + "_" + f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays;
                                        }
                                        else
                                        {
                                            m_NamingConv = ((CDT.SysMessagingItems.Mail)p_Item).SenderName + "_" + ((CDT.SysMessagingItems.Mail)p_Item).Subject + "_" + f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays;
                                        }
                                    }
                                    break;
                                case 3:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = f_receivedDays + "_" + f_receivedMonth + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.Mail)p_Item).SenderName;
                                    }
                                    else
                                    {
                                        if (m_NamingConvSender == "")
                                        {
                                            m_NamingConv = f_receivedDays + "_" + f_receivedMonth + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.Mail)p_Item).Subject;
                                        }
                                        else
                                        {
                                            m_NamingConv = f_receivedDays + "_" + f_receivedMonth + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.Mail)p_Item).SenderName + "_" + ((CDT.SysMessagingItems.Mail)p_Item).Subject;
                                        }
                                    }
                                    break;
                                case 4:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays + "_" + ((CDT.SysMessagingItems.Mail)p_Item).SenderName;
                                    }
                                    else
                                    {
                                        if (m_NamingConvSender == "")
                                        {
                                            m_NamingConv = f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays + "_" + ((CDT.SysMessagingItems.Mail)p_Item).SenderName + "_" + ((CDT.SysMessagingItems.Mail)p_Item).Subject;
                                        }
                                        else
                                        {
                                            m_NamingConv = f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays + "_" + ((CDT.SysMessagingItems.Mail)p_Item).SenderName + "_" + ((CDT.SysMessagingItems.Mail)p_Item).Subject;
                                        }
                                    }
                                    break;
                                case 5:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = f_receivedMonth + "_" + f_receivedDays + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.Mail)p_Item).SenderName;
                                    }
                                    else
                                    {
                                        if (m_NamingConvSender == "")
                                        {
                                            m_NamingConv = f_receivedMonth + "_" + f_receivedDays + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.Mail)p_Item).Subject;
                                        }
                                        else
                                        {
                                            m_NamingConv = f_receivedMonth + "_" + f_receivedDays + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.Mail)p_Item).Subject + "_" + ((CDT.SysMessagingItems.Mail)p_Item).SenderName;
                                        }
                                    }
                                    break;
                                case 6:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays;
                                    }
                                    else
                                    {
                                        m_NamingConv = f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays + "_" + ((CDT.SysMessagingItems.Mail)p_Item).Subject;
                                    }
                                    break;
                                case 7:
                                    // Post-increment: the current Count becomes the name, then
                                    // Count rises by one. The converters reset Count to 1 on each
                                    // folder change.
                                    m_NamingConv = Count++.ToString();

                                    break;
                                default:
                                    m_NamingConv = "No Subject";
                                    break;
                            }
                        }
                        break;
                    case "Appointment":
                        if (p_Item.GetType() == typeof(CDT.SysMessagingItems.AppointmentItem) && ((CDT.SysMessagingItems.AppointmentItem)p_Item).Subject != null)
                        {

                            String f_receivedDays = (((CDT.SysMessagingItems.AppointmentItem)p_Item).ReceivedTime.Day).ToString();
                            String f_receivedMonth = (((CDT.SysMessagingItems.AppointmentItem)p_Item).ReceivedTime.Month).ToString();
                            String f_receivedYear = (((CDT.SysMessagingItems.AppointmentItem)p_Item).ReceivedTime.Year).ToString();
                            m_NamingConv = ((CDT.SysMessagingItems.AppointmentItem)p_Item).Subject;
                            m_NamingConvSender = ((CDT.SysMessagingItems.AppointmentItem)p_Item).SenderName;

                            // Uses m_NewConventionIndex instead of m_ConventionIndex, with the
                            // same layouts.
                            switch (m_NewConventionIndex)
                            {
                                case 0:
                                    m_NamingConv = ((CDT.SysMessagingItems.AppointmentItem)p_Item).Subject;
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = "NO SUBJECT";
                                    }
                                    break;
                                case 1:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = f_receivedDays + "_" + f_receivedMonth + "_" + f_receivedYear;
                                    }
                                    else
                                    {
                                        m_NamingConv = ((CDT.SysMessagingItems.AppointmentItem)p_Item).Subject + "_" + f_receivedDays + "_" + f_receivedMonth + "_" + f_receivedYear;
                                    }
                                    break;
                                case 2:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = ((CDT.SysMessagingItems.AppointmentItem)p_Item).SenderName + "_" + f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays;
                                    }
                                    else
                                    {
                                        if (m_NamingConvSender == "")
                                        {
                                            m_NamingConv = ((CDT.SysMessagingItems.AppointmentItem)p_Item).Subject + "_" + f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays;
                                        }
                                        else
                                        {
                                            m_NamingConv = ((CDT.SysMessagingItems.AppointmentItem)p_Item).SenderName + "_" + ((CDT.SysMessagingItems.AppointmentItem)p_Item).Subject + "_" + f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays;
                                        }
                                    }
                                    break;
                                case 3:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = f_receivedDays + "_" + f_receivedMonth + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.AppointmentItem)p_Item).SenderName;
                                    }
                                    else
                                    {
                                        if (m_NamingConvSender == "")
                                        {
                                            m_NamingConv = f_receivedDays + "_" + f_receivedMonth + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.AppointmentItem)p_Item).Subject;
                                        }
                                        else
                                        {
                                            m_NamingConv = f_receivedDays + "_" + f_receivedMonth + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.AppointmentItem)p_Item).SenderName + "_" + ((CDT.SysMessagingItems.AppointmentItem)p_Item).Subject;
                                        }
                                    }
                                    break;
                                case 4:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays + "_" + ((CDT.SysMessagingItems.AppointmentItem)p_Item).SenderName;
                                    }
                                    else
                                    {
                                        if (m_NamingConvSender == "")
                                        {
                                            m_NamingConv = f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays + "_" + ((CDT.SysMessagingItems.AppointmentItem)p_Item).SenderName + "_" + ((CDT.SysMessagingItems.AppointmentItem)p_Item).Subject;
                                        }
                                        else
                                        {
                                            m_NamingConv = f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays + "_" + ((CDT.SysMessagingItems.AppointmentItem)p_Item).SenderName + "_" + ((CDT.SysMessagingItems.AppointmentItem)p_Item).Subject;
                                        }
                                    }
                                    break;
                                case 5:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = f_receivedMonth + "_" + f_receivedDays + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.AppointmentItem)p_Item).SenderName;
                                    }
                                    else
                                    {
                                        if (m_NamingConvSender == "")
                                        {
                                            m_NamingConv = f_receivedMonth + "_" + f_receivedDays + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.AppointmentItem)p_Item).Subject;
                                        }
                                        else
                                        {
                                            m_NamingConv = f_receivedMonth + "_" + f_receivedDays + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.AppointmentItem)p_Item).Subject + "_" + ((CDT.SysMessagingItems.AppointmentItem)p_Item).SenderName;
                                        }
                                    }
                                    break;
                                case 6:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays;
                                    }
                                    else
                                    {
                                        m_NamingConv = f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays + "_" + ((CDT.SysMessagingItems.AppointmentItem)p_Item).Subject;
                                    }
                                    break;
                                case 7:
                                    // Convention 7 here numbers from the file count of
                                    // m_FinalFolderPath plus one, not from Count.
                                    m_NamingConv = GetLastCounterFromDestination(m_FinalFolderPath);

                                    break;
                                default:
                                    m_NamingConv = "No Subject";
                                    break;
                            }
                        }
                        break;
                    case "Journal":
                        if (p_Item.GetType() == typeof(CDT.SysMessagingItems.JournalItem) && ((CDT.SysMessagingItems.JournalItem)p_Item).Subject != null)
                        {
                            string f_receivedDays = (((CDT.SysMessagingItems.JournalItem)p_Item).ReceivedTime.Day).ToString();
                            string f_receivedMonth = (((CDT.SysMessagingItems.JournalItem)p_Item).ReceivedTime.Month).ToString();
                            string f_receivedYear = (((CDT.SysMessagingItems.JournalItem)p_Item).ReceivedTime.Year).ToString();
                            m_NamingConv = ((CDT.SysMessagingItems.JournalItem)p_Item).Subject;
                            m_NamingConvSender = ((CDT.SysMessagingItems.JournalItem)p_Item).SenderName;

                            switch (m_NewConventionIndex)
                            {
                                case 0:
                                    m_NamingConv = ((CDT.SysMessagingItems.JournalItem)p_Item).Subject;
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = "NO SUBJECT";
                                    }
                                    break;
                                case 1:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = f_receivedDays + "_" + f_receivedMonth + "_" + f_receivedYear;
                                    }
                                    else
                                    {
                                        m_NamingConv = ((CDT.SysMessagingItems.JournalItem)p_Item).Subject + "_" + f_receivedDays + "_" + f_receivedMonth + "_" + f_receivedYear;
                                    }
                                    break;
                                case 2:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = ((CDT.SysMessagingItems.JournalItem)p_Item).SenderName + "_" + f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays;
                                    }
                                    else
                                    {
                                        if (m_NamingConvSender == "")
                                        {
                                            m_NamingConv = ((CDT.SysMessagingItems.JournalItem)p_Item).Subject + "_" + f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays;
                                        }
                                        else
                                        {
                                            m_NamingConv = ((CDT.SysMessagingItems.JournalItem)p_Item).SenderName + "_" + ((CDT.SysMessagingItems.JournalItem)p_Item).Subject + "_" + f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays;
                                        }
                                    }
                                    break;
                                case 3:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = f_receivedDays + "_" + f_receivedMonth + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.JournalItem)p_Item).SenderName;
                                    }
                                    else
                                    {
                                        if (m_NamingConvSender == "")
                                        {
                                            m_NamingConv = f_receivedDays + "_" + f_receivedMonth + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.JournalItem)p_Item).Subject;
                                        }
                                        else
                                        {
                                            m_NamingConv = f_receivedDays + "_" + f_receivedMonth + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.JournalItem)p_Item).SenderName + "_" + ((CDT.SysMessagingItems.JournalItem)p_Item).Subject;
                                        }
                                    }
                                    break;
                                case 4:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays + "_" + ((CDT.SysMessagingItems.JournalItem)p_Item).SenderName;
                                    }
                                    else
                                    {
                                        if (m_NamingConvSender == "")
                                        {
                                            m_NamingConv = f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays + "_" + ((CDT.SysMessagingItems.JournalItem)p_Item).SenderName + "_" + ((CDT.SysMessagingItems.JournalItem)p_Item).Subject;
                                        }
                                        else
                                        {
                                            m_NamingConv = f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays + "_" + ((CDT.SysMessagingItems.JournalItem)p_Item).SenderName + "_" + ((CDT.SysMessagingItems.JournalItem)p_Item).Subject;
                                        }
                                    }
                                    break;
                                case 5:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = f_receivedMonth + "_" + f_receivedDays + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.JournalItem)p_Item).SenderName;
                                    }
                                    else
                                    {
                                        if (m_NamingConvSender == "")
                                        {
                                            m_NamingConv = f_receivedMonth + "_" + f_receivedDays + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.JournalItem)p_Item).Subject;
                                        }
                                        else
                                        {
                                            m_NamingConv = f_receivedMonth + "_" + f_receivedDays + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.JournalItem)p_Item).Subject + "_" + ((CDT.SysMessagingItems.JournalItem)p_Item).SenderName;
                                        }
                                    }
                                    break;
                                case 6:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays;
                                    }
                                    else
                                    {
                                        m_NamingConv = f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays + "_" + ((CDT.SysMessagingItems.JournalItem)p_Item).Subject;
                                    }
                                    break;
                                case 7:
                                    m_NamingConv = GetLastCounterFromDestination(m_FinalFolderPath);

                                    break;
                                default:
                                    m_NamingConv = "No Subject";
                                    break;
                            }
                        }
                        break;
                    case "Task":
                        if (p_Item.GetType() == typeof(CDT.SysMessagingItems.TaskItem) && ((CDT.SysMessagingItems.TaskItem)p_Item).Subject != null)
                        {
                            String f_receivedDays = (((CDT.SysMessagingItems.TaskItem)p_Item).ReceivedTime.Day).ToString();
                            String f_receivedMonth = (((CDT.SysMessagingItems.TaskItem)p_Item).ReceivedTime.Month).ToString();
                            String f_receivedYear = (((CDT.SysMessagingItems.TaskItem)p_Item).ReceivedTime.Year).ToString();
                            m_NamingConv = ((CDT.SysMessagingItems.TaskItem)p_Item).Subject;
                            m_NamingConvSender = ((CDT.SysMessagingItems.TaskItem)p_Item).SenderName;

                            switch (m_NewConventionIndex)
                            {
                                case 0:
                                    m_NamingConv = ((CDT.SysMessagingItems.TaskItem)p_Item).Subject;
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = "NO SUBJECT";
                                    }
                                    break;
                                case 1:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = f_receivedDays + "_" + f_receivedMonth + "_" + f_receivedYear;
                                    }
                                    else
                                    {
                                        m_NamingConv = ((CDT.SysMessagingItems.TaskItem)p_Item).Subject + "_" + f_receivedDays + "_" + f_receivedMonth + "_" + f_receivedYear;
                                    }
                                    break;
                                case 2:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = ((CDT.SysMessagingItems.TaskItem)p_Item).SenderName + "_" + f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays;
                                    }
                                    else
                                    {
                                        if (m_NamingConvSender == "")
                                        {
                                            m_NamingConv = ((CDT.SysMessagingItems.TaskItem)p_Item).Subject + "_" + f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays;
                                        }
                                        else
                                        {
                                            m_NamingConv = ((CDT.SysMessagingItems.TaskItem)p_Item).SenderName + "_" + ((CDT.SysMessagingItems.TaskItem)p_Item).Subject + "_" + f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays;
                                        }
                                    }
                                    break;
                                case 3:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = f_receivedDays + "_" + f_receivedMonth + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.TaskItem)p_Item).SenderName;
                                    }
                                    else
                                    {
                                        if (m_NamingConvSender == "")
                                        {
                                            m_NamingConv = f_receivedDays + "_" + f_receivedMonth + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.TaskItem)p_Item).Subject;
                                        }
                                        else
                                        {
                                            m_NamingConv = f_receivedDays + "_" + f_receivedMonth + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.TaskItem)p_Item).SenderName + "_" + ((CDT.SysMessagingItems.TaskItem)p_Item).Subject;
                                        }
                                    }
                                    break;
                                case 4:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays + "_" + ((CDT.SysMessagingItems.TaskItem)p_Item).SenderName;
                                    }
                                    else
                                    {
                                        if (m_NamingConvSender == "")
                                        {
                                            m_NamingConv = f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays + "_" + ((CDT.SysMessagingItems.TaskItem)p_Item).SenderName + "_" + ((CDT.SysMessagingItems.TaskItem)p_Item).Subject;
                                        }
                                        else
                                        {
                                            m_NamingConv = f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays + "_" + ((CDT.SysMessagingItems.TaskItem)p_Item).SenderName + "_" + ((CDT.SysMessagingItems.TaskItem)p_Item).Subject;
                                        }
                                    }
                                    break;
                                case 5:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = f_receivedMonth + "_" + f_receivedDays + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.TaskItem)p_Item).SenderName;
                                    }
                                    else
                                    {
                                        if (m_NamingConvSender == "")
                                        {
                                            m_NamingConv = f_receivedMonth + "_" + f_receivedDays + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.TaskItem)p_Item).Subject;
                                        }
                                        else
                                        {
                                            m_NamingConv = f_receivedMonth + "_" + f_receivedDays + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.TaskItem)p_Item).Subject + "_" + ((CDT.SysMessagingItems.TaskItem)p_Item).SenderName;
                                        }
                                    }
                                    break;
                                case 6:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays;
                                    }
                                    else
                                    {
                                        m_NamingConv = f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays + "_" + ((CDT.SysMessagingItems.TaskItem)p_Item).Subject;
                                    }
                                    break;
                                case 7:
                                    m_NamingConv = GetLastCounterFromDestination(m_FinalFolderPath);

                                    break;
                                default:
                                    m_NamingConv = "No Subject";
                                    break;
                            }
                        }
                        break;
                    case "Contact":
                        if (p_Item.GetType() == typeof(CDT.SysMessagingItems.ContactItem) && ((CDT.SysMessagingItems.ContactItem)p_Item).Subject != null)
                        {
                            String f_receivedDays = (((CDT.SysMessagingItems.ContactItem)p_Item).ReceivedTime.Day).ToString();
                            String f_receivedMonth = (((CDT.SysMessagingItems.ContactItem)p_Item).ReceivedTime.Month).ToString();
                            String f_receivedYear = (((CDT.SysMessagingItems.ContactItem)p_Item).ReceivedTime.Year).ToString();
                            m_NamingConv = ((CDT.SysMessagingItems.ContactItem)p_Item).Subject;
                            m_NamingConvSender = ((CDT.SysMessagingItems.ContactItem)p_Item).SenderName;

                            // Contacts follow m_ConventionIndex, as mail does.
                            switch (m_ConventionIndex)
                            {
                                case 0:
                                    m_NamingConv = ((CDT.SysMessagingItems.ContactItem)p_Item).Subject;
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = "NO SUBJECT";
                                    }
                                    break;
                                case 1:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = f_receivedDays + "_" + f_receivedMonth + "_" + f_receivedYear;
                                    }
                                    else
                                    {
                                        m_NamingConv = ((CDT.SysMessagingItems.ContactItem)p_Item).Subject + "_" + f_receivedDays + "_" + f_receivedMonth + "_" + f_receivedYear;
                                    }
                                    break;
                                case 2:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = ((CDT.SysMessagingItems.ContactItem)p_Item).SenderName + "_" + f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays;
                                    }
                                    else
                                    {
                                        if (m_NamingConvSender == "")
                                        {
                                            m_NamingConv = ((CDT.SysMessagingItems.ContactItem)p_Item).Subject + "_" + f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays;
                                        }
                                        else
                                        {
                                            m_NamingConv = ((CDT.SysMessagingItems.ContactItem)p_Item).SenderName + "_" + ((CDT.SysMessagingItems.ContactItem)p_Item).Subject + "_" + f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays;
                                        }
                                    }
                                    break;
                                case 3:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = f_receivedDays + "_" + f_receivedMonth + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.ContactItem)p_Item).SenderName;
                                    }
                                    else
                                    {
                                        if (m_NamingConvSender == "")
                                        {
                                            m_NamingConv = f_receivedDays + "_" + f_receivedMonth + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.ContactItem)p_Item).Subject;
                                        }
                                        else
                                        {
                                            m_NamingConv = f_receivedDays + "_" + f_receivedMonth + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.ContactItem)p_Item).SenderName + "_" + ((CDT.SysMessagingItems.ContactItem)p_Item).Subject;
                                        }
                                    }
                                    break;
                                case 4:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays + "_" + ((CDT.SysMessagingItems.ContactItem)p_Item).SenderName;
                                    }
                                    else
                                    {
                                        if (m_NamingConvSender == "")
                                        {
                                            m_NamingConv = f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays + "_" + ((CDT.SysMessagingItems.ContactItem)p_Item).SenderName + "_" + ((CDT.SysMessagingItems.ContactItem)p_Item).Subject;
                                        }
                                        else
                                        {
                                            m_NamingConv = f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays + "_" + ((CDT.SysMessagingItems.ContactItem)p_Item).SenderName + "_" + ((CDT.SysMessagingItems.ContactItem)p_Item).Subject;
                                        }
                                    }
                                    break;
                                case 5:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = f_receivedMonth + "_" + f_receivedDays + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.ContactItem)p_Item).SenderName;
                                    }
                                    else
                                    {
                                        if (m_NamingConvSender == "")
                                        {
                                            m_NamingConv = f_receivedMonth + "_" + f_receivedDays + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.ContactItem)p_Item).Subject;
                                        }
                                        else
                                        {
                                            m_NamingConv = f_receivedMonth + "_" + f_receivedDays + "_" + f_receivedYear + "_" + ((CDT.SysMessagingItems.ContactItem)p_Item).Subject + "_" + ((CDT.SysMessagingItems.ContactItem)p_Item).SenderName;
                                        }
                                    }
                                    break;
                                case 6:
                                    if (m_NamingConv == "")
                                    {
                                        m_NamingConv = f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays;
                                    }
                                    else
                                    {
                                        m_NamingConv = f_receivedYear + "_" + f_receivedMonth + "_" + f_receivedDays + "_" + ((CDT.SysMessagingItems.ContactItem)p_Item).Subject;
                                    }
                                    break;
                                case 7:
                                    m_NamingConv = GetLastCounterFromDestination(m_FinalFolderPath);
                                    break;
                                default:
                                    m_NamingConv = "No Subject";
                                    break;
                            }
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, e);
            }
        }
        #endregion

        #region Remove Special Chars
        /// <summary>
        /// Replaces every character that is invalid in a path with '_'. A null input throws inside
        /// the loop, is logged, and null is returned.
        /// </summary>
        public string RemoveSpecialChars(string str)
        {
            string MethodName = "RemoveSpecialChars";

            try
            {

                foreach (char ch in System.IO.Path.GetInvalidPathChars())
                {
                    str = str.Replace(ch, '_');
                }
            }
            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, e);
            }
            return str;
        }
        #endregion

        #region Remove Temp files After Creating Mail
        /// <summary>
        /// Empties a temp folder recursively. Each subfolder is processed first and deleted once it
        /// has no files or subfolders, then the files directly inside are deleted. The folder
        /// itself remains. Any error stops the walk and is logged.
        /// </summary>
        public void ProcessTempPath(string p_strTempPath)
        {
            string MethodName = "ProcessTempPath";
            try
            {

                DirectoryInfo DirectoryObject = new DirectoryInfo(p_strTempPath);

                // Subfolders are handled first, so their contents are gone before the emptiness
                // check decides whether to delete them.
                foreach (DirectoryInfo DirInfo in DirectoryObject.GetDirectories())
                {
                    string strDirPath = DirInfo.FullName;
                    if (System.IO.Directory.Exists(strDirPath))
                    {
                        ProcessTempPath(strDirPath);
                    }
                    if (System.IO.File.Exists(strDirPath))
                    {
                        foreach (FileInfo FiInfo in DirInfo.GetFiles())
                        {
                            FiInfo.Delete();
                        }
                    }
                    if ((System.IO.Directory.GetFiles(strDirPath).Length == 0) && (System.IO.Directory.GetDirectories(strDirPath).Length == 0))
                    {
                        DirInfo.Delete();
                    }
                }

                foreach (FileInfo FiInfo in DirectoryObject.GetFiles())
                {
                    FiInfo.Delete();
                }
            }
            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, e);
            }
        }
        #endregion

        #region ProcessLongPath
        /// <summary>
        /// Shortens an EML path. A file name over 260 characters is cut to 260 and given a free
        /// name in the same folder. When the path minus the name exceeds 248 characters, the file
        /// moves to p_DestPath\BRASATRO under a free name. A result still over 248 characters goes
        /// through ProcessFinalPath. When neither case applies, p_Path is returned unchanged.
        /// </summary>
        public string ProcessLongPath(string p_Path, string p_DestPath)
        {
            int f_i = 1;
            string f_FilePath = null;
            string f_FileNameWithoutExt = null;
            string f_ParentDirectory = null;
            string f_NewFilePath = null;
            string f_FolderPath = null;
            try
            {
                f_FilePath = p_Path;
                f_FolderPath = p_DestPath;
                f_FileNameWithoutExt = Path.GetFileNameWithoutExtension(f_FilePath);
                if (f_FileNameWithoutExt.Length > 260)
                {
                    f_i = 1;
                    f_ParentDirectory = Path.GetDirectoryName(f_FilePath);
                    f_FileNameWithoutExt = f_FileNameWithoutExt.Substring(0, 260);
                    f_NewFilePath = f_ParentDirectory + @"\" + f_FileNameWithoutExt + @".EML";
                    // Free-name search: Name.EML, then Name(1).EML, Name(2).EML and so on.
                    while (File.Exists(f_NewFilePath))
                        f_NewFilePath = f_ParentDirectory + @"\" + f_FileNameWithoutExt + @"(" + f_i++ + ")" + ".EML";
                }
                if ((p_Path.Length - f_FileNameWithoutExt.Length) > 248)
                {
                    f_i = 1;
                    f_FolderPath += @"\" + "BRASATRO";
                    if (!Directory.Exists(f_FolderPath))
                        Directory.CreateDirectory(f_FolderPath);
                    f_NewFilePath = f_FolderPath + @"\" + f_FileNameWithoutExt + @".EML";
                    while (File.Exists(f_NewFilePath))
                        f_NewFilePath = f_FolderPath + @"\" + f_FileNameWithoutExt + @"(" + f_i++ + ")" + ".EML";
                }
            }
            catch (Exception)
            {
            }
            if (!string.IsNullOrEmpty(f_NewFilePath))
            {
                if (f_NewFilePath.Length > 248)
                {
                    f_NewFilePath = ProcessFinalPath(f_NewFilePath, f_FolderPath);
                    return f_NewFilePath;
                }
                return f_NewFilePath;
            }
            else
            {
                f_NewFilePath = p_Path;
                return f_NewFilePath;
            }
        }

        /// <summary>
        /// Cuts the file name so the path comes to 248 characters, and places it in p_DestPath with
        /// .EML. Example: a 270-character path with a 60-character file name has an excess of 22,
        /// so the first 38 characters of the name are kept. Any error returns the input unchanged.
        /// </summary>
        public string ProcessFinalPath(string p_FinalPath, string p_DestPath)
        {
            string finalFilePath = p_FinalPath;
            try
            {
                string f_FileName = Path.GetFileName(finalFilePath);
                string f_FolderPath = p_DestPath;
                int f_Len = f_FileName.Length;
                int f_FinalPathLen = finalFilePath.Length;
                f_FinalPathLen -= 248;
                f_Len -= f_FinalPathLen;
                f_FileName = f_FileName.Substring(0, f_Len);
                finalFilePath = f_FolderPath + @"\" + f_FileName + @".EML";
            }
            catch (Exception)
            {
            }
            return finalFilePath;
        }
        #endregion

        #region Get Valid File Path
        /// <summary>
        /// Returns a usable destination path for an EML. It sanitizes the path and creates the
        /// parent folder. When the path is over 254 characters, the name is shortened so parent and
        /// name fit in 242 before the extension. If still too long, the file moves to
        /// m_FinalPath\CDTPL, numbered there for EML with convention 7. If the parent cannot be
        /// created, DestinationFolderPath is returned as passed.
        /// </summary>
        public string GetValidPath(string DestinationFolderPath, string DestinationFilePath, string ShortFolderPath)
        {
            string strExtension = string.Empty;
            string strDestinationFile = string.Empty;
            string strFileNameWithoutExtension = string.Empty;
            string strSlicedFilePath = string.Empty;
            string strParentDirectory = string.Empty;


            DestinationFilePath = RemoveInvalidCharsFromFilePath(DestinationFilePath);
            // Splits "D:\Out\Inbox\Hi.EML" into extension ".EML", file "Hi.EML", parent
            // "D:\Out\Inbox" and name "Hi". Leading and trailing dots are then trimmed from the
            // name.
            strExtension = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf("."));
            strDestinationFile = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf(@"\") + 1);
            strParentDirectory = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf("\\"));
            strFileNameWithoutExtension = strDestinationFile.Substring(0, strDestinationFile.LastIndexOf('.')).Trim();
            strFileNameWithoutExtension = strFileNameWithoutExtension.Trim('.');

            strFileNameWithoutExtension = RemoveInvalidCharsFromFileName(strFileNameWithoutExtension);

            strSlicedFilePath = strParentDirectory + @"\" + strFileNameWithoutExtension + strExtension;
            if (CheckIfFolderIsPresent(strSlicedFilePath))
            {
                if (IsLongFilePath(strSlicedFilePath))
                {
                    // Example: a 230-character parent and a 30-character name give 265, which is
                    // over 254. The name is cut to 11 characters, making 242, plus ".EML" for 246.
                    strSlicedFilePath = GetShortFilePath(strParentDirectory, strFileNameWithoutExtension, strExtension);
                    if (IsLongFilePath(strSlicedFilePath))
                    {
                        if (!string.IsNullOrEmpty(ShortFolderPath))
                        {
                            if ((m_objExportAs == "EML") && (m_ConventionIndex == 7))
                            {
                                strSlicedFilePath = m_FinalPath + @"\CDTPL";
                                if (!Directory.Exists(strSlicedFilePath))
                                {
                                    Directory.CreateDirectory(strSlicedFilePath);
                                }
                                // Numbered name: the file count in CDTPL plus one, so 4 existing
                                // files give 5.EML.
                                int Count = Directory.GetFiles(strSlicedFilePath).Length;
                                strSlicedFilePath = m_FinalPath + @"\CDTPL" + @"\" + (++Count) + strExtension;
                                DestinationFolderPath = strSlicedFilePath;
                            }
                            else
                            {
                                strSlicedFilePath = m_FinalPath + @"\CDTPL\" + strFileNameWithoutExtension + strExtension;
                                DestinationFolderPath = strSlicedFilePath;
                            }
                        }
                    }
                    else
                    {
                        DestinationFolderPath = strSlicedFilePath;
                    }
                }
                else
                {
                    DestinationFolderPath = strSlicedFilePath;
                }
            }
            return DestinationFolderPath;
        }

        /// <summary>
        /// Drops characters from the end of the name one at a time until folder, backslash and name
        /// fit in 242 characters or one character is left, then adds the extension.
        /// </summary>
        internal string GetShortFilePath(string ShortFolderPath, string FileNameWithoutExtension, string FileExtension)
        {
            string temp_ShortFilePath = null;

            try
            {

                temp_ShortFilePath = ShortFolderPath.TrimEnd('\\') + @"\" + FileNameWithoutExtension;
                int len = FileNameWithoutExtension.Length;
                if (temp_ShortFilePath.Length > 242)
                {
                    while (temp_ShortFilePath.Length > 242)
                    {
                        // Stops at one character, so a folder path longer than 240 characters on
                        // its own still gives a result over 242.
                        if (len == 1)
                        {
                            break;
                        }
                        temp_ShortFilePath = ShortFolderPath.TrimEnd('\\') + @"\" + FileNameWithoutExtension.Substring(0, len - 1);
                        len--;
                    }
                }
                else
                {
                    return temp_ShortFilePath + FileExtension;
                }
            }
            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + "->GetShortFilePath :: " + e.Message);
                m_objLogFile.Error("Stack Strace :: " + e.StackTrace);
            }
            finally
            {
                ShortFolderPath = null;
                FileNameWithoutExtension = null;
            }
            return temp_ShortFilePath + FileExtension;
        }

        /// <summary>
        /// Long means more than 254 characters. Null or empty counts as not long.
        /// </summary>
        private bool IsLongFilePath(string DestinationFilePath)
        {
            bool isLongFilePath = false;

            try
            {

                if (!string.IsNullOrEmpty(DestinationFilePath) && DestinationFilePath.Length > 254)
                {
                    isLongFilePath = true;
                }
            }
            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + "->IsLongFilePath :: ", e);
            }
            finally
            {
                DestinationFilePath = null;
            }
            return isLongFilePath;
        }

        /// <summary>
        /// Returns true when the parent folder exists or was created. Returns false for null or
        /// empty input, or when creating it fails.
        /// </summary>
        private bool CheckIfFolderIsPresent(string DestinationFilePath)
        {
            bool boolCheckFolder = false;
            try
            {

                if (!string.IsNullOrEmpty(DestinationFilePath))
                {
                    // The parent is everything before the last backslash. A path without a
                    // backslash throws here, and the catch returns false.
                    string strParentfolder = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf("\\"));
                    if (Directory.Exists(strParentfolder))
                    {
                        boolCheckFolder = true;
                    }
                    else
                    {
                        Directory.CreateDirectory(strParentfolder);
                        boolCheckFolder = true;
                    }
                }
            }
            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + " ->CheckIfFolderIsPresent", e);
            }
            return boolCheckFolder;
        }

        /// <summary>
        /// Replaces every character that is invalid in a file name, including '\', '/', ':', '*',
        /// '?', quotes, '&lt;', '&gt;' and '|', with '_'.
        /// </summary>
        private string RemoveInvalidCharsFromFileName(string filename)
        {
            string f_newFileName = filename;
            try
            {

                foreach (char ch in System.IO.Path.GetInvalidFileNameChars())
                {
                    f_newFileName = f_newFileName.Replace(ch, '_');
                }
            }
            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + " ->RemoveInvalidCharsFromFileName", e);
            }
            return f_newFileName;
        }

        /// <summary>
        /// Keeps the part before the first backslash, such as the drive "D:", and in the rest
        /// replaces invalid path characters plus * " ? / &gt; &lt; : with '_'. "D:\Out\a:b?.EML"
        /// becomes "D:\Out\a_b_.EML".
        /// </summary>
        private string RemoveInvalidCharsFromFilePath(string p_strFilePath)
        {
            string strPathName = null;
            string strRestFilePath = null;
            try
            {
                strPathName = p_strFilePath.Substring(0, p_strFilePath.IndexOf(@"\", 0));
                strRestFilePath = p_strFilePath.Substring(p_strFilePath.IndexOf(@"\", 0));
                foreach (char ch in System.IO.Path.GetInvalidPathChars())
                {
                    strRestFilePath = strRestFilePath.Replace(ch, '_');
                }
                strRestFilePath = strRestFilePath.Replace("*", @"_");
                strRestFilePath = strRestFilePath.Replace("\"", @"_");
                strRestFilePath = strRestFilePath.Replace("?", @"_");
                strRestFilePath = strRestFilePath.Replace("/", @"_");
                strRestFilePath = strRestFilePath.Replace(">", @"_");
                strRestFilePath = strRestFilePath.Replace("<", @"_");
                strRestFilePath = strRestFilePath.Replace(":", @"_");
            }
            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + " ->RemoveInvalidCharsFromFilePath", e);
            }
            return strPathName + strRestFilePath;
        }
        #endregion

        #region Get Class Name From Writer XMl File
        /// <summary>
        /// Looks up a writer in the encrypted XML file in the executable's XML folder.
        /// FileProtection decrypts it, then elements named MessageClass.WriterXMLTagName that carry
        /// Name, Dll and ClassName attributes are scanned. With an empty version, the first element
        /// whose Name matches p_WriterName, ignoring case, supplies the factory class and DLL name.
        /// A missing file, empty decryption or no match leaves both outputs empty.
        /// </summary>
        private void GetClassNameFromWriterXMLFile(string p_WriterName, out string p_FactoryClassName, out string p_DllName, string p_Version)
        {
            p_FactoryClassName = string.Empty;
            p_DllName = string.Empty;
            try
            {
                //Get Complete Path of Exe
                string m_EXEPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                //Make Complete File Path
                string m_XMLPath = m_EXEPath + @"\XML\" + MessageClass.WriterXmlFilePath;

                if (false == System.IO.File.Exists(m_XMLPath))
                    return;

                FileProtection m_AesEncryDeservObj = new FileProtection();
                string deservedXML = m_AesEncryDeservObj.DecryptXMLFile(m_XMLPath);
                if (string.IsNullOrEmpty(deservedXML))
                    return;

                XmlDocument xmlDocument = new XmlDocument();

                xmlDocument.LoadXml(deservedXML);

                //Get Settings File List   
                XmlNodeList tagList = xmlDocument.GetElementsByTagName(MessageClass.WriterXMLTagName);

                foreach (XmlNode objNode in tagList)
                {
                    // Elements that lack any of the three attributes are ignored.
                    if (null != objNode && objNode.Name.ToLower() == MessageClass.WriterXMLTagName.ToLower()

                        && objNode.Attributes[RdrWriXMlAttributes.Name] != null && objNode.Attributes[RdrWriXMlAttributes.Dll] != null
                        && objNode.Attributes[RdrWriXMlAttributes.ClassName] != null)
                    {
                        if (string.Empty == p_Version)
                        {
                            if (objNode.Attributes[RdrWriXMlAttributes.Name].Value.ToLower() != p_WriterName.ToLower())
                            {
                                continue;
                            }
                            else
                            {
                                p_FactoryClassName = objNode.Attributes[RdrWriXMlAttributes.ClassName].Value;
                                p_DllName = objNode.Attributes[RdrWriXMlAttributes.Dll].Value;
                                break;
                            }
                        }
                        else
                        {
                            if (objNode.Attributes[RdrWriXMlAttributes.Name].Value.ToLower() == p_WriterName.ToLower()
                                && objNode.Attributes[RdrWriXMlAttributes.Version].Value.ToLower() == p_Version.ToLower())
                            {
                                p_FactoryClassName = objNode.Attributes[RdrWriXMlAttributes.ClassName].Value;
                                p_DllName = objNode.Attributes[RdrWriXMlAttributes.Dll].Value;
                                p_DllName = m_XMLPath;
                                break;
                            }
                        }
                    }
                }
            }

            catch (Exception e)
            {
                m_objLogFile.Error(CLASS_NAME + "->GetClassNameFromWriterXMLFile: ", e);
            }
        }
        #endregion

        #region Merging PST

        /// <summary>
        /// Copies the mode options from the form into the flags and chooses the destination PST
        /// name and path. The name is the user's entry or the OutputFileName app setting, with
        /// invalid file-name characters replaced by '_'. It is cut when the path is too long and
        /// numbered when the file already exists.
        /// </summary>
        public void mergePst()
        {
            try
            {
                if (m_objMainForm.radioButtonJoin.Checked)
                {
                    m_bIsMerge = false;
                    m_bJoin = true;
                }
                if (m_objMainForm.radioButtonMerge.Checked)
                {
                    m_bIsMerge = true;
                }
                if (m_objMainForm.radioButtonMergecontact.Checked)
                {
                    m_bMergeContacts = true;
                }
                if (m_objMainForm.chkBox_RemoveDuplicates.Checked)
                {
                    m_bRemoveDuplicates = true;
                }
                if (m_objMainForm.chkBox_ExcludeDelItems.Checked)
                {
                    m_bExcludeDeletedItems = true;
                }
                try
                {
                    // When the form value is null, the OutputFileName setting from the app config
                    // is used.
                    if (m_objMainForm.m_strnwPSTUsername != null)
                    {
                        m_strDestPstName = m_objMainForm.m_strnwPSTUsername;
                    }
                    else
                    {
                        m_strDestPstName = ConfigurationSettings.AppSettings["OutputFileName"];
                    }

                    // "Mail: 2021" becomes "Mail_ 2021". Regex.Escape keeps characters such as '\'
                    // literal inside the character class.
                    string invalid = Regex.Escape(new string(Path.GetInvalidFileNameChars()));
                    m_strDestPstName = Regex.Replace(m_strDestPstName, "[" + invalid + "]", "_");
                }
                catch (Exception e1)
                {
                    m_objLogFile.Error(" WriterManager - mergePst() : " + e1.Message);
                    m_objLogFile.Error("Stacktrace : " + e1.StackTrace);
                }
                m_strDestPstPath = MainForm.m_strfoldrPath +"\\"+ m_strDestPstName + ".pst";

                // When the path exceeds 250 characters, the name is cut to 240 minus the folder
                // length. A 200-character folder gives a 40-character name and a path of 200 + 1 +
                // 40 + 4 = 245.
                if (m_strDestPstPath.Length > 250)
                {
                    m_strDestPstName = m_strDestPstName.Substring(0, (240 - (MainForm.m_strfoldrPath.Length)));
                    m_strDestPstPath = MainForm.m_strfoldrPath + @"\" + m_strDestPstName + ".pst";
                }

                // From here on the name carries .pst. The numbered branch below replaces it with
                // the numbered file name.
                m_strDestPstName = m_strDestPstName + ".pst";
                m_strDestPstName.Trim();
                try
                {
                    if (System.IO.File.Exists(m_strDestPstPath))
                    {
                        string newFilePath = m_strDestPstPath;
                        string newFileName = string.Empty;
                        int j = 1;
                        // Numbering starts at (1): with Merged.pst taken, the name becomes
                        // Merged(1).pst, then Merged(2).pst.
                        while (File.Exists(newFilePath))
                        {
                            newFileName = Path.GetFileNameWithoutExtension(m_strDestPstPath);
                            newFileName = newFileName + "(" + (j++) + ").pst";
                            newFilePath = Path.GetDirectoryName(m_strDestPstPath);
                            newFilePath = newFilePath + Path.DirectorySeparatorChar + newFileName;
                        }
                        m_strDestPstPath = newFilePath;
                        m_strDestPstName = newFileName;
                    }
                }
                catch (Exception)
                {
                }
            }
            catch (Exception e)
            {
                m_objLogFile.Error(" WriterManager - mergePst() : " + e.Message);
                m_objLogFile.Error("Stacktrace : " + e.StackTrace);
            }
        }
        #endregion

        #region Create New Merge PST
        /// <summary>
        /// Opens or creates the destination PST through a new Redemption session using
        /// LogonPstStore, with m_strDestPstName as the store's display name. mergePst must run
        /// first to set that name. Returns false after logging if Redemption throws.
        /// </summary>
        public bool createNewMergePst(string p_strDestPstPath)
        {
            bool _blnResult = false;
            try
            {
                p_strDestPstPath.Trim();
                m_objDestRDOSession = new Redemption.RDOSession();
                m_objDestinationStore = m_objDestRDOSession.LogonPstStore(p_strDestPstPath, 2, m_strDestPstName, null, null);
                _blnResult = true;
            }
            catch (Exception e)
            {
                m_objLogFile.Error(" RedemptionClass - createNewMergePst() : " + e.Message);
                m_objLogFile.Error("Stacktrace : " + e.StackTrace);
            }
            return _blnResult;
        }
        #endregion

        #region Common method to check duplicate items
        public void CheckDuplicateItems(CDT.SysMessagingItems.Mail f_objMail)
        {
            try
            {
                string _checkDuplicatemailItemsStr = "";
                string _subject = "";
                string _mailSenderEmailAddress = "";
                if (MessageClass.Subject)
                {
                    if (string.IsNullOrEmpty(f_objMail.Subject))
                    {
                        _subject = "";
                    }
                    else
                    {
                        _subject = f_objMail.Subject;
                        _subject = _subject.Trim();
                        _subject = _subject.Replace("'", "''");
                    }
                    _checkDuplicatemailItemsStr = _checkDuplicatemailItemsStr + "," + _subject;
                }
                if (MessageClass.To_Property)
                {
                    if (!string.IsNullOrEmpty(f_objMail.To))
                    {
                        _checkDuplicatemailItemsStr = _checkDuplicatemailItemsStr + "," + (GetEmailIDsSorted(f_objMail.To.Replace(" ", string.Empty)));
                    }
                }
                if (MessageClass.CC_Property)
                {
                    if (!string.IsNullOrEmpty(f_objMail.CC))
                    {
                        _checkDuplicatemailItemsStr = _checkDuplicatemailItemsStr + "," + (GetEmailIDsSorted(f_objMail.CC.Replace(" ", string.Empty)));
                    }
                }
                if (MessageClass.From_Property)
                {
                    if (string.IsNullOrEmpty(f_objMail.SenderEmailAddress))
                    {
                        _mailSenderEmailAddress = "";
                    }
                    else
                    {
                        _mailSenderEmailAddress = GetEmailIDsSorted(f_objMail.SenderEmailAddress);
                        _mailSenderEmailAddress = _mailSenderEmailAddress.Replace("'", "''");
                    }
                    _checkDuplicatemailItemsStr = _checkDuplicatemailItemsStr + "," + _mailSenderEmailAddress;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region get  Email IDs Sorted
        /// <summary>
        /// Sorts semicolon-separated addresses so their order does not change a key. "b@x;a@x;"
        /// gives "a@x;b@x", with empty entries and the trailing separator dropped. Input without a
        /// semicolon, null and empty included, is returned unchanged.
        /// </summary>
        private string GetEmailIDsSorted(string p_EmailIds)
        {
            string _strResult = "";
            try
            {
                // check whether semi-colon exists in the email ids
                if (!string.IsNullOrEmpty(p_EmailIds) && p_EmailIds.Contains(";"))
                {
                    string[] emailKey = p_EmailIds.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    Array.Sort(emailKey);
                    foreach (string email in emailKey)
                    {
                        _strResult = _strResult + email + ";";
                    }
                    _strResult = _strResult.TrimEnd(';');
                }
                else
                {
                    return p_EmailIds;
                }
            }
            catch (Exception)
            {
            }
            return _strResult;
        }
        #endregion

        #region merge each email item in destination pst

        /// <summary>
        /// Duplicate test for merge with remove duplicates. The key is the folder path plus the
        /// fields switched on in MessageClass, separated by commas. Returns true only when the key
        /// is already stored. A duplicate also raises the duplicate counters and writes a line
        /// (source path, folder, subject, sender address) to MainForm.m_strmwrFile. A new key is
        /// stored and false returned.
        /// </summary>
        internal bool mergeMailItems(CDT.SysMessagingItems.Folder p_objFolder, CDT.SysMessagingItems.Mail objEmailItem)
        {
            
            string attachmntStr = "";
            string subject = "";
            string email = "";
            bool _blnResult = true;
            bool _mailmerge = false;
            try
            {

                string m_filePath;
                m_filePath = (System.Windows.Forms.Application.StartupPath + "\\MSG") + "\\Import.msg";
                string duplicatecheckstr = "";
                string duplicateFolder = "";

                duplicateFolder = p_objFolder.m_folderPath;
                if (string.IsNullOrEmpty(duplicateFolder))
                {
                    duplicateFolder = p_objFolder.m_folderPath;
                }
                // Starting the key with the folder path keeps identical mails in different folders
                // apart.
                duplicatecheckstr = duplicatecheckstr + p_objFolder.m_folderPath;
                string bodyString;
                if (MessageClass.Body_Property)
                {
                    // BodyFormat selects which body is hashed: 1 plain, 2 HTML, 3 RTF. Any other
                    // value hashes every non-empty body, plain with no separator and HTML and RTF
                    // each after a comma.
                    if (objEmailItem.BodyFormat == 1)
                    {
                        if (!string.IsNullOrEmpty(objEmailItem.Body))
                        {
                            bodyString = objEmailItem.Body.Trim();
                            duplicatecheckstr = duplicatecheckstr + createMD5Hash(bodyString.Replace(" ", string.Empty));
                        }
                    }
                    else if (objEmailItem.BodyFormat == 2)
                    {
                        if (!string.IsNullOrEmpty(objEmailItem.HTMLBody))
                        {
                            bodyString = objEmailItem.HTMLBody.Trim();
                            duplicatecheckstr = duplicatecheckstr + createMD5Hash(bodyString.Replace(" ", string.Empty));
                        }
                    }
                    else if (objEmailItem.BodyFormat == 3)
                    {
                        if (!string.IsNullOrEmpty(objEmailItem.RTFBody))
                        {
                            bodyString = objEmailItem.RTFBody.Trim();
                            duplicatecheckstr = duplicatecheckstr + createMD5Hash(bodyString.Replace(" ", string.Empty));
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(objEmailItem.Body))
                        {
                            bodyString = objEmailItem.Body.Trim();
                            duplicatecheckstr = duplicatecheckstr + createMD5Hash(bodyString.Replace(" ", string.Empty));
                        }
                        if (!string.IsNullOrEmpty(objEmailItem.HTMLBody))
                        {
                            bodyString = objEmailItem.HTMLBody.Trim();
                            duplicatecheckstr = duplicatecheckstr + "," + createMD5Hash(bodyString.Replace(" ", string.Empty));
                        }
                        if (!string.IsNullOrEmpty(objEmailItem.RTFBody))
                        {
                            bodyString = objEmailItem.RTFBody.Trim();
                            duplicatecheckstr = duplicatecheckstr + "," + createMD5Hash(bodyString.Replace(" ", string.Empty));
                        }
                    }
                }
                // Transport headers take part as an MD5 hash when present; errors while reading
                // them are ignored.
                if (MessageClass.Transport_Message_Property)
                {
                    string transmsghead = string.Empty;
                    try
                    {
                        transmsghead = objEmailItem.TransportMessageHeader;
                        if (!string.IsNullOrEmpty(transmsghead))
                        {
                            duplicatecheckstr = duplicatecheckstr + "," + createMD5Hash(transmsghead.Replace(" ", string.Empty));
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // To, CC and BCC are compared with spaces removed and addresses sorted by
                // GetEmailIDsSorted, so the same recipients in another order give the same key.
                if (MessageClass.To_Property)
                {
                    if (!string.IsNullOrEmpty(objEmailItem.To))
                    {
                        duplicatecheckstr = duplicatecheckstr + "," + (GetEmailIDsSorted(objEmailItem.To.Replace(" ", string.Empty)));
                    }
                }
                if (MessageClass.CC_Property)
                {
                    if (!string.IsNullOrEmpty(objEmailItem.CC))
                    {
                        duplicatecheckstr = duplicatecheckstr + "," + (GetEmailIDsSorted(objEmailItem.CC.Replace(" ", string.Empty)));
                    }
                }
                if (MessageClass.BCC_Property)
                {
                    if (!string.IsNullOrEmpty(objEmailItem.BCC))
                    {
                        duplicatecheckstr = duplicatecheckstr + "," + (GetEmailIDsSorted(objEmailItem.BCC.Replace(" ", string.Empty)));
                    }
                }
                if (MessageClass.Subject)
                {
                    if (!string.IsNullOrEmpty(objEmailItem.Subject))
                    {
                        subject = objEmailItem.Subject;
                        subject = subject.Trim();
                        subject = subject.Replace("'", "''");
                    }
                    duplicatecheckstr = duplicatecheckstr + "," + subject;
                }
                if (MessageClass.From_Property)
                {
                    if (!string.IsNullOrEmpty(objEmailItem.SenderEmailAddress))
                    {
                        email = GetEmailIDsSorted(objEmailItem.SenderEmailAddress);
                        email = email.Replace("'", "''");
                    }
                    duplicatecheckstr = duplicatecheckstr + "," + email;
                }
                if (MessageClass.Message_ID)
                {
                    string _strMsgId = string.Empty;
                    if (!string.IsNullOrEmpty(objEmailItem.InternetMessageID))
                    {
                        _strMsgId = GetEmailIDsSorted(objEmailItem.InternetMessageID);
                        _strMsgId = _strMsgId.Replace("'", "''");
                    }
                    duplicatecheckstr = duplicatecheckstr + "," + _strMsgId;
                }

                CDT.SysMessagingItems.GenericMessageItem objGenericItem = objEmailItem;
                if (MessageClass.Attachment && null != objGenericItem.Attachments)
                {
                    foreach (CDT.SysMessagingItems.Attachment objAttachment in objGenericItem.Attachments)
                    {
                        attachmntStr = attachmntStr + objAttachment.DisplayName + "-";
                    }
                    attachmntStr = attachmntStr.TrimEnd('-');
                    if (!string.IsNullOrEmpty(attachmntStr))
                    {
                        duplicatecheckstr = duplicatecheckstr + "," + objGenericItem.Attachments.Count + "," + attachmntStr.Trim();
                    }
                }
                // A key that is only the folder path means no selected field had content. The
                // internet message id hash is then added. Without a message id, the key is marked
                // not to be stored (_blnResult false), though it is still looked up.
                if (duplicatecheckstr == p_objFolder.m_folderPath)
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(objEmailItem.InternetMessageID))
                        {
                            duplicatecheckstr = duplicatecheckstr + "," + createMD5Hash(objEmailItem.InternetMessageID.Replace(" ", string.Empty));
                        }
                        else
                        {
                            _blnResult = false;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                string contentDuplicate = duplicatecheckstr;
                duplicatecheckstr = duplicatecheckstr.Replace("'", "''");
                // Lower-cased only for the lookup; the stored row keeps its case. DataTable string
                // comparisons ignore case unless CaseSensitive is set.
                duplicatecheckstr = duplicatecheckstr.ToLower();
                if (m_DupItemsDataTable.Select("DuplicateStr='" + duplicatecheckstr + "'").Length < 1)
                {
                    if (!string.IsNullOrEmpty(duplicatecheckstr) && duplicatecheckstr != p_objFolder.m_folderPath)
                    {
                        DataRow Row = m_DupItemsDataTable.NewRow();
                        Row[0] = contentDuplicate;
                        if (_blnResult == true)
                        {
                            m_DupItemsDataTable.Rows.Add(Row);
                        }
                    }
                }
                else
                {
                    try
                    {
                        _mailmerge = true;
                        m_FolderDuplicateCnt = m_FolderDuplicateCnt + 1;
                        m_FolderDuplicateCntGridV = m_FolderDuplicateCntGridV + 1;
                        m_objBatchOSTManager.updateDuplicateCount(m_FolderDuplicateCntGridV, m_MailBoxName);
                        // Commas in source path, folder, subject and sender address become '_', so
                        // each CSV line keeps four columns. This also changes the mail object's
                        // Subject and SenderEmailAddress.
                        if (null != m_objBatchOSTManager.m_SrcPath && m_objBatchOSTManager.m_SrcPath.Contains(","))
                        {
                            m_objBatchOSTManager.m_SrcPath = m_objBatchOSTManager.m_SrcPath.Replace(',', '_');
                        }
                        if (null != duplicateFolder && duplicateFolder.Contains(","))
                        {
                            duplicateFolder = duplicateFolder.Replace(',', '_');
                        }
                        if (null != objEmailItem.Subject && objEmailItem.Subject.Contains(","))
                        {
                            objEmailItem.Subject = objEmailItem.Subject.Replace(',', '_');
                        }
                        if (null != objEmailItem.SenderEmailAddress && objEmailItem.SenderEmailAddress.Contains(","))
                        {
                            objEmailItem.SenderEmailAddress = objEmailItem.SenderEmailAddress.Replace(',', '_');
                        }
                        // Flushed after every line, so duplicate entries reach the file without
                        // waiting for the writer to close.
                        MainForm.m_strmwrFile.WriteLine(m_objBatchOSTManager.m_SrcPath + "," + duplicateFolder + "," + objEmailItem.Subject + "," + objEmailItem.SenderEmailAddress);
                        MainForm.m_strmwrFile.Flush();
                    }
                    catch (Exception e)
                    {
                        m_objLogFile.Error("CSV Entering" + e.Message);
                        m_objLogFile.Error(" RedemptionLibrary class -> mergeMailItems() : " + e.Message);
                        m_objLogFile.Error("StackTrace:" + e.StackTrace);
                    }
                }
            }
            catch (Exception e)
            {
                m_objLogFile.Error(" RedemptionLibrary class -> mergeMailItems() : " + e.Message);
                m_objLogFile.Error("StackTrace:" + e.StackTrace);
                // Disk-full errors are recognised by the storage and MAPI error names in the
                // message, and No stops the batch. The method then returns false, so EveMailFound
                // goes on to write the mail.
                if (e.Message.Contains("STG_E_MEDIUMFULL") || e.Message.Contains("MAPI_E_NOT_ENOUGH_DISK"))
                {
                    if (SysFramework.Tools.SysUtil.ShowAlert(MessageClass.strAppName, "Please free up drive space and click YES to continue or NO to cancel.", SysFramework.Tools.Choice.YesNo, SysFramework.Tools.IconType.WARNING) == DialogResult.No)
                        m_objBatchOSTManager.StopProcess();
                }
            }
            return _mailmerge;
        }
        #endregion
        /// <summary>
        /// Returns the MD5 of the lower-cased input's UTF-8 bytes as 32 uppercase hex digits, so
        /// texts differing only in letter case hash the same. Used here to turn bodies, headers and
        /// message ids into short key parts.
        /// </summary>
        private string createMD5Hash(string input)
        {
            MD5 md5Hash = MD5.Create();
            // Convert the input string to a byte array and compute the hash.
            byte[] data = System.Text.Encoding.UTF8.GetBytes(input.ToLower());
            byte[] hash = md5Hash.ComputeHash(data);
            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder strbuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < hash.Length; i++)
            {
                strbuilder.Append(hash[i].ToString("X2"));
            }
            // Return the hexadecimal string.
            return strbuilder.ToString();
        }



        #region Get MaximumPSTSize For This particular Version of OutLook
        /// <summary>
        /// Sets the PST size limit from the MaxPstSize app setting, read in GB, unless
        /// MessageClass.SetMaxPSTFileSize is already true: 45 gives MaxPSTSize = 45 × 1024³ =
        /// 48,318,382,080 bytes. It also adds the DuplicateStr column that every duplicate lookup
        /// filters on, so it must run before any item is handled, and saves the value back to the
        /// exe's config file. Errors are swallowed.
        /// </summary>
        public void CheckOutlookVersion()
        {
            try
            {
                Int64 _MaxpstSize = 0;
                string strMaxPSTSize = ConfigurationManager.AppSettings["MaxPstSize"];

                if (!MessageClass.SetMaxPSTFileSize)
                {
                    // A missing setting gives 0. Text that is not a number in the Int16 range
                    // throws, and the catch then skips the column and config steps too.
                    _MaxpstSize = Convert.ToInt16(strMaxPSTSize);
                    MessageClass.Max_sizeSupportedByOutlook = _MaxpstSize;
                    MessageClass.MaxPSTSize = _MaxpstSize * 1024L * 1024L * 1024L;

                    this.m_DupItemsDataTable.Columns.Add("DuplicateStr", typeof(System.String));

                    //save the max pst size in config file 
                    System.Configuration.Configuration config =
                    System.Configuration.ConfigurationManager.
                      OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);

                    config.AppSettings.Settings["MaxPstSize"].Value = _MaxpstSize.ToString();

                    // Save the changes in App.config file.
                    config.Save();

                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Maps the installed Outlook version to a PST size limit in GB: 2 for 2000 and 2002, 19
        /// for 2003 and 2007, 45 for 2010, 2013 and 2016, 50 for 2019, and 500 for the unknown
        /// value 1000. It also stores the version in MessageClass.OutlookVersion and logs the limit
        /// at error level.
        /// </summary>
        public int GetMaxPstSize()
        {
            int _maxPstSize = 500;
            try
            {
                int outlookver = GetOutlookVersion();
                switch (outlookver)
                {
                    case 2000:
                        _maxPstSize = 2;
                        break;
                    case 2002:
                        _maxPstSize = 2;
                        break;
                    case 2003:
                        _maxPstSize = 19;
                        break;
                    case 2007:
                        _maxPstSize = 19;
                        break;
                    case 2010:
                        _maxPstSize = 45;
                        break;
                    case 2013:
                        _maxPstSize = 45;
                        break;
                    case 2016:
                        _maxPstSize = 45;
                        break;
                    case 2019:
                        _maxPstSize = 50;
                        break;
                    case 1000:
                        _maxPstSize = 500;
                        break;
                }
                MessageClass.OutlookVersion = outlookver;
                m_objLogFile.Error(" Model.WriterManager ->GetMaxPstSize=====Max Size = " + _maxPstSize);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" RedemptionClass -GetMaxPstSize", ex);
            }
            return _maxPstSize;
        }
        /// <summary>
        /// Reads the default value of HKEY_CLASSES_ROOT\Outlook.Application\CurVer, such as
        /// "Outlook.Application.16", and keeps the text after the last dot. It maps 9, 10, 11, 12,
        /// 14, 15, 16 and 19 to 2000, 2002, 2003, 2007, 2010, 2013, 2016 and 2019. A key with no
        /// default value counts as "Outlook.Application.9". A missing key, an unlisted number or an
        /// error returns 1000.
        /// </summary>
        internal int GetOutlookVersion()
        {
            Microsoft.Win32.RegistryKey registryKey = null;
            try
            {
                registryKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("Outlook.Application\\CurVer", false);
                if (registryKey != null)
                {
                    string version = registryKey.GetValue("", "Outlook.Application.9").ToString();
                    registryKey.Close();
                    int iDotIndex = version.LastIndexOf(".");
                    if (iDotIndex >= 0)
                    {

                        version = version.Remove(0, iDotIndex + 1);
                        if (version.Equals("9"))
                        {
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + version);
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + "2000");
                            return 2000;
                        }
                        if (version.Equals("10"))
                        {
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + version);
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + "2002");
                            return 2002;
                        }
                        if (version.Equals("11"))
                        {
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + version);
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + "2003");
                            return 2003;
                        }
                        if (version.Equals("12"))
                        {
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + version);
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + "2007");
                            return 2007;
                        }
                        if (version.Equals("14"))
                        {
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + version);
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + "2010");
                            return 2010;
                        }
                        if (version.Equals("15"))
                        {
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + version);
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + "2013");
                            return 2013;
                        }
                        if (version.Equals("16"))
                        {
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + version);
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + "2016");
                            return 2016;
                        }
                        if (version.Equals("19"))
                        {
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + version);
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + "2019");
                            return 2019;
                        }
                        m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version :: " + version);
                    }
                }
            }
            catch (Exception e)
            {
                if (registryKey != null)
                {
                    registryKey.Close();
                }
                m_objLogFile.Error(" RedemptionClass -GetOutlookVersion", e);
            }
            return 1000;
        }


        #endregion

        #region merge each contact item in destination pst
        /// <summary>
        /// Duplicate test for merge contacts. The key is the folder path without its trailing
        /// backslash plus, comma-separated, the selected first and last name, sorted e-mail
        /// addresses 1 to 3, FileAs, company and IM address. Returns true only when the key is
        /// already stored, after counting the duplicate and writing source path, folder path and
        /// subject to the CSV. A new key is stored and false returned.
        /// </summary>
        internal bool mergeContactItems(CDT.SysMessagingItems.ContactItem ObjContact, CDT.SysMessagingItems.Folder ObjFolder)
        {
            string lastName = null;
            string firstName = null;
            string Email2Address = null;
            string Email3Address = null;
            string duplicateFolder = null;
            string emailID = "";
            string fileAs = "";
            string IMAddress = null;
            string companyName = null;
            bool _blnResult = true;
            bool _contactmerge = false;
            
            try
            {
                // Folder "\Contacts\" with first name "Ann" and e-mail "a@x" selected gives
                // "\Contacts,Ann,a@x".
                duplicateFolder = ObjFolder.m_folderPath.TrimEnd('\\');
                string duplicatechk = "";
                duplicatechk = duplicatechk + duplicateFolder;
                if (MessageClass.FirstName)
                {
                    if (!string.IsNullOrEmpty(ObjContact.FirstName))
                    {
                        firstName = ObjContact.FirstName;
                        duplicatechk = duplicatechk + "," + firstName.Replace("'", "''");
                    }
                }
                if (MessageClass.LastName)
                {
                    if (!string.IsNullOrEmpty(ObjContact.LastName))
                    {
                        lastName = ObjContact.LastName;
                        duplicatechk = duplicatechk + "," + lastName.Replace("'", "''");
                    }
                }
                if (MessageClass.EmailID)
                {
                    if (!string.IsNullOrEmpty(ObjContact.Email1Address))
                    {
                        emailID = GetEmailIDsSorted(ObjContact.Email1Address);
                        duplicatechk = duplicatechk + "," + emailID.Replace("'", "''");
                    }
                }
                if (MessageClass.EmailID2)
                {
                    if (!string.IsNullOrEmpty(ObjContact.Email2Address))
                    {
                        Email2Address = GetEmailIDsSorted(ObjContact.Email2Address);
                        duplicatechk = duplicatechk + "," + Email2Address.Replace("'", "''");
                    }
                }
                if (MessageClass.EmailID3)
                {
                    if (!string.IsNullOrEmpty(ObjContact.Email3Address))
                    {
                        Email3Address = GetEmailIDsSorted(ObjContact.Email3Address);
                        duplicatechk = duplicatechk + "," + Email3Address.Replace("'", "''");
                    }
                }
                if (MessageClass.FileAs)
                {
                    if (!string.IsNullOrEmpty(ObjContact.FileAs))
                    {
                        fileAs = ObjContact.FileAs;
                        duplicatechk = duplicatechk + "," + fileAs.Replace("'", "''");
                    }
                }
                if (MessageClass.CompanyName)
                {
                    if (!string.IsNullOrEmpty(ObjContact.CompanyName))
                    {
                        companyName = ObjContact.CompanyName;
                        duplicatechk = duplicatechk + "," + companyName.Replace("'", "''");
                    }
                }
                if (MessageClass.IMAddress)
                {
                    if (!string.IsNullOrEmpty(ObjContact.IMAddress))
                    {
                        IMAddress = GetEmailIDsSorted(ObjContact.IMAddress);
                        duplicatechk = duplicatechk + "," + IMAddress.Replace("'", "''");
                    }
                }
                // No selected field had content, so the key equals the folder and is marked not to
                // be stored, though it is still looked up.
                if (duplicatechk == duplicateFolder)
                {
                    _blnResult = false;
                }
                if (duplicatechk == null)
                {
                    return true;
                }
                string contentDuplicate = duplicatechk;
                duplicatechk = duplicatechk.Replace("'", "''");
                // Lower-cased only for the lookup; the stored row keeps its case, and DataTable
                // filters ignore case by default.
                duplicatechk = duplicatechk.ToLower();
                if (m_DupItemsDataTable.Select("DuplicateStr='" + duplicatechk + "'").Length < 1)
                {
                    if (!string.IsNullOrEmpty(duplicatechk) && duplicatechk != ObjContact.FoldePath)
                    {
                        DataRow Row = m_DupItemsDataTable.NewRow();
                        Row[0] = contentDuplicate;
                        if (_blnResult == true)
                        {
                            m_DupItemsDataTable.Rows.Add(Row);
                        }
                    }
                }
                else
                {
                    try
                    {
                        _contactmerge = true;
                        m_FolderDuplicateCnt = m_FolderDuplicateCnt + 1;
                        m_FolderDuplicateCntGridV = m_FolderDuplicateCntGridV + 1;
                        m_objBatchOSTManager.updateDuplicateCount(m_FolderDuplicateCntGridV, m_MailBoxName);
                        if (null != m_objBatchOSTManager.m_SrcPath && m_objBatchOSTManager.m_SrcPath.Contains(","))
                        {
                            m_objBatchOSTManager.m_SrcPath = m_objBatchOSTManager.m_SrcPath.Replace(',', '_');
                        }
                        if (null != duplicateFolder && duplicateFolder.Contains(","))
                        {
                            duplicateFolder = duplicateFolder.Replace(',', '_');
                        }
                        if (null != ObjContact.Subject && ObjContact.Subject.Contains(","))
                        {
                            ObjContact.Subject = ObjContact.Subject.Replace(',', '_');
                        }
                        if (null != ObjContact.SenderEmailAddress && ObjContact.SenderEmailAddress.Contains(","))
                        {
                            ObjContact.SenderEmailAddress = ObjContact.SenderEmailAddress.Replace(',', '_');
                        }
                        if (null != firstName && firstName.Contains(","))
                        {
                            firstName = firstName.Replace(',', '_');
                        }
                        MainForm.m_strmwrFile.WriteLine(m_objBatchOSTManager.m_SrcPath + "," + ObjContact.FoldePath + "," + ObjContact.Subject);
                        MainForm.m_strmwrFile.Flush();
                    }
                    catch (Exception e)
                    {
                        m_objLogFile.Error(" RedemptionLibrary class -> mergeContactItems() : " + e.Message);
                        m_objLogFile.Error("StackTrace:" + e.StackTrace);
                    }
                }
            }
            catch (Exception e)
            {
                m_objLogFile.Error(" RedemptionLibrary class -> mergecontactItems() : " + e.Message);
                m_objLogFile.Error("StackTrace:" + e.StackTrace);
                if (e.Message.Contains("STG_E_MEDIUMFULL") || e.Message.Contains("MAPI_E_NOT_ENOUGH_DISK"))
                {
                    if (SysFramework.Tools.SysUtil.ShowAlert(MessageClass.strAppTitle, "Please free up drive space and click YES to continue or NO to cancel.", SysFramework.Tools.Choice.YesNo, SysFramework.Tools.IconType.WARNING) == DialogResult.No)
                        m_objBatchOSTManager.StopProcess();
                }
            }
            return _contactmerge;
        }
        #endregion

        #region merge each Distribution list item in destination pst
        /// <summary>
        /// Duplicate test for distribution lists under merge contacts. The key is the folder path
        /// plus, comma-separated, the list name and the members' name-plus-address strings in
        /// sorted order, so member order does not matter. Returns true for a stored key after
        /// counting and writing source path, folder path and list name to the CSV. Otherwise stores
        /// the new key and returns false; an exception also returns false, so the list is written.
        /// </summary>
        internal bool mergeDistributionItems(CDT.SysMessagingItems.DistListItem ObjDistList, CDT.SysMessagingItems.Folder ObjFolder)
        {
            try
            {
                string duplicateFolder = null;
                bool _blnResult = true;
                bool _distributionListMerge = false;
                duplicateFolder = ObjFolder.m_folderPath.TrimEnd('\\');
                string duplicatechk = "";
                duplicatechk = duplicatechk + duplicateFolder;
                if (MessageClass.GroupName)
                {
                    if (!string.IsNullOrEmpty(ObjDistList.DLName))
                    {
                        duplicatechk = duplicatechk + "," + ObjDistList.DLName;
                    }
                }
                
                if (MessageClass.GroupMembers)
                {
                    string _grpMemName = string.Empty;
                    string _grpMemEmail = string.Empty;
                    if (null != ObjDistList.Members)
                    {
                        string[] _strGroupMemArray = new String[ObjDistList.Members.Count];
                        int i = 0;
                        foreach (CDT.SysMessagingItems.DistListEntry objEntry in ObjDistList.Members)
                        {
                            _grpMemName = string.Empty;
                            _grpMemEmail = string.Empty;
                            if (!string.IsNullOrEmpty(objEntry.Name))
                            {
                                _grpMemName = objEntry.Name;
                            }
                            if (!string.IsNullOrEmpty(objEntry.EmailID))
                            {
                                _grpMemEmail = objEntry.EmailID;
                            }
                            // Name and address are joined without a separator: "Ann" and "a@x"
                            // give "Anna@x". After sorting, members with neither are skipped.
                            _strGroupMemArray[i] = _grpMemName + _grpMemEmail;
                            i++;
                        }
                        Array.Sort(_strGroupMemArray);
                        foreach (string item in _strGroupMemArray)
                        {
                            if (!string.IsNullOrEmpty(item))
                            {
                                duplicatechk = duplicatechk + "," + item;
                            }
                        }
                    }
                }
                if (duplicatechk == duplicateFolder)
                {
                    _blnResult = false;
                }
                if (duplicatechk == null)
                {
                    return true;
                }
                string contentDuplicate = duplicatechk;  
                duplicatechk = duplicatechk.Replace("'", "''");
                duplicatechk = duplicatechk.ToLower();
                if (m_DupItemsDataTable.Select("DuplicateStr='" + duplicatechk + "'").Length < 1)
                {
                    if (!string.IsNullOrEmpty(duplicatechk) && duplicatechk != ObjDistList.FolderPath)
                    {
                        DataRow Row = m_DupItemsDataTable.NewRow();
                        Row[0] = contentDuplicate;
                        if (_blnResult == true)
                        {
                            m_DupItemsDataTable.Rows.Add(Row);
                        }
                    }
                }
                else
                {
                    try
                    {
                        _distributionListMerge = true;
                        m_FolderDuplicateCnt = m_FolderDuplicateCnt + 1;
                        m_FolderDuplicateCntGridV = m_FolderDuplicateCntGridV + 1;
                        m_objBatchOSTManager.updateDuplicateCount(m_FolderDuplicateCntGridV, m_MailBoxName);
                        if (null != m_objBatchOSTManager.m_SrcPath && m_objBatchOSTManager.m_SrcPath.Contains(","))
                        {
                            m_objBatchOSTManager.m_SrcPath = m_objBatchOSTManager.m_SrcPath.Replace(',', '_');
                        }
                        if (null != duplicateFolder && duplicateFolder.Contains(","))
                        {
                            duplicateFolder = duplicateFolder.Replace(',', '_');
                        }
                        MainForm.m_strmwrFile.WriteLine(m_objBatchOSTManager.m_SrcPath + "," + ObjDistList.FolderPath + "," + ObjDistList.DLName);
                        MainForm.m_strmwrFile.Flush();
                    }
                    catch (Exception e)
                    {
                        m_objLogFile.Error(" RedemptionLibrary class -> mergeContactItems() : " + e.Message);
                        m_objLogFile.Error("StackTrace:" + e.StackTrace);
                    }
                }
                return _distributionListMerge;
            }
            catch (Exception e)
            {
                m_objLogFile.Error(" RedemptionLibrary class -> mergecontactItems() : " + e.Message);
                m_objLogFile.Error("StackTrace:" + e.StackTrace);
                if (e.Message.Contains("STG_E_MEDIUMFULL") || e.Message.Contains("MAPI_E_NOT_ENOUGH_DISK"))
                {
                    if (SysFramework.Tools.SysUtil.ShowAlert(MessageClass.strAppTitle, "Please free up drive space and click YES to continue or NO to cancel.", SysFramework.Tools.Choice.YesNo, SysFramework.Tools.IconType.WARNING) == DialogResult.No)
                        m_objBatchOSTManager.StopProcess();
                }
            }
            return false;
        }
        #endregion
    }
}
