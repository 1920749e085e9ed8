/*
 * Loads an OST reader plug-in named in an encrypted XML configuration, scans a source file with
 * it, and passes the reader's item, folder, progress and completion notifications on as this
 * class's own events. GetReader drives the sequence: GetClassNameFromReaderXMLFile supplies the
 * factory class and DLL name, the CDT reader manager builds the reader, RegisterReaderEvents wires
 * the forwarders, and ScanFile runs the scan before GetReader returns. Each reader is kept in
 * ReaderList by source path, while m_objReader holds the result of the most recent load, which
 * StopReaderProcess and ScanFile act on. The forwarders and most methods catch and log exceptions
 * rather than throw them to callers; StopReaderProcess does not.
 */
using System;
using System.Collections.Generic;
using CDT.SysMessagingItems;
using CDT.Reader;
using CDT.Reader.Reader2;
using System.Reflection;
using System.IO;
using CDT.ReaderManager;
using CDT.MailExaminerCommon;
using RalvoVik.Classes;
using System.Xml;
using RalvoVik.View;


namespace RalvoVik.Model
{
    public class ReaderManager
    {
        #region Declare Events

        #region The mailbox item object found
        /// <summary>
        /// The delegates and events below are the public face of the class. Every event except
        /// ScanComplete is raised by a private forwarder in the Events region when the loaded
        /// reader raises its CDT.Reader counterpart, and the forwarder passes the same object
        /// through unchanged.
        /// </summary>
        public delegate void MailboxFound(object p_obj);
        public event MailboxFound eveMailBoxFound;
        #endregion

        #region The Folder item object found
        public delegate void FolderFound(object p_obj);
        public event FolderFound eveFolderFound;
        #endregion

        #region The Mail item object found
        public delegate void MailFound(object p_obj);
        public event MailFound eveMailFound;
        #endregion

        #region The Calendar item object found
        /// <summary>
        /// Calendar, contact, distribution list, journal, note and task events carry typed items,
        /// unlike mailbox, folder and mail, whose payload is passed as a plain object.
        /// </summary>
        public delegate void CalFound(AppointmentItem p_objAppointment);
        public event CalFound eveCalFound;
        #endregion

        #region The Contact item object found
        public delegate void ContFound(ContactItem p_objContact);
        public event ContFound eveContFound;
        #endregion

        #region The Distribution List item object found
        public delegate void DistListFound(DistListItem p_objDistList);
        public event DistListFound eveDistListFound;
        #endregion

        #region The Journal item found
        public delegate void JrnlFound(JournalItem p_objJournal);
        public event JrnlFound eveJrnlFound;
        #endregion

        #region The Notes item found
        public delegate void NotesFound(NoteItem p_objNote);
        public event NotesFound eveNotesFound;
        #endregion

        #region The Tasks item found
        public delegate void TskFound(TaskItem p_objTask);
        public event TskFound eveTskFound;
        #endregion

        #region The update the percent bar 
        /// <summary>
        /// Raised with whatever percentage the reader reports; the value is neither clamped nor
        /// checked here.
        /// </summary>
        public delegate void UpdatePercent(int p_iPercentage);
        public event UpdatePercent eveUpdatePercent;
        #endregion

        #region The folder saving completion
        public delegate void FolderItemsCompletion(ClsFolderCompletion p_ClsFolderCompletion);
        public event FolderItemsCompletion eveFolderItemsCompletion;
        #endregion

        #region Scan Complete Event
        /// <summary>
        /// Raised by ScanFile itself, not by the reader, and only after a scan that returned true
        /// while the batch manager had not flagged a stop.
        /// </summary>
        public delegate void ScanComplete();
        public event ScanComplete eveScanComplete;
        #endregion

        #endregion

        #region Variable Declaration
        /// <summary>
        /// One static logger is shared by every instance, and the catch blocks in the class write
        /// to it with the class and method name as the message.
        /// </summary>
        public static log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("ReaderManager");
        string CLASS_NAME = "ReaderManager";
        /// <summary>
        /// Holds the result of the most recent GetReader call, which is null if the factory
        /// returned no reader; StopReaderProcess and ScanFile act only on this reader.
        /// </summary>
        public IReader2 m_objReader = null;
        ExportForm m_objExportForm = null;
        MainForm m_objMainForm;
        /// <summary>
        /// Reset to false at the start of GetReader and set true only once a reader was obtained;
        /// ScanFile skips the scan while it is false.
        /// </summary>
        public bool m_IsRdrObj = false;
        public string m_strSrcPath;
        BatchOSTManager m_objBatchOSTMgr;
        /// <summary>
        /// Rebuilt by every ScanFile call and kept afterwards, so it shows the parameters of the
        /// last scan.
        /// </summary>
        public ScanParams m_objGetScanParams;
        /// <summary>
        /// Set to the same reader as m_objReader just before each scan.
        /// </summary>
        public IReader2 m_objIReader2 = null;
        public int m_recordCount;
        /// <summary>
        /// Source path of the last GetReader call; ScanFile reads it to open the file.
        /// </summary>
        public string m_SrcPath = null;
        /// <summary>
        /// Keyed by source path, so readers for different sources stay referenced here while
        /// m_objReader moves on to the newest.
        /// </summary>
        public Dictionary<String, IReader2> ReaderList = new Dictionary<string, IReader2>();
        /// <summary>
        /// Counts scans that succeeded without a stop request; nothing in this class resets it.
        /// </summary>
        public int ScanCount;

        #region Events
        /// <summary>
        /// The mailbox item found
        /// </summary>
        /// <param name="p_obj">The Object</param>
        private void p_objReader_eGetMailbox(object p_obj)
        {
            string FUNCTION_NAME = "p_objReader_eGetMailbox";
            try
            {
                // The null check skips raising when nothing subscribes. An exception thrown by a
                // subscriber is caught below and logged, so it does not propagate back into the
                // reader that raised the original event.
                if (eveMailBoxFound != null)
                    eveMailBoxFound(p_obj);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + FUNCTION_NAME, ex);
            }
        }

        /// <summary>
        /// The Folder Found Event
        /// </summary>
        /// <param name="p_obj">The Object</param>
        private void p_objReader_eGetFolder(object p_obj)
        {
            string FUNCTION_NAME = "p_objReader_eGetFolder";
            try
            {
                // Same pattern as the mailbox forwarder: raise only when subscribed, and log
                // subscriber failures rather than rethrow them.
                if (eveFolderFound != null)
                {
                    eveFolderFound(p_obj);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + FUNCTION_NAME, ex);
            }
        }

        /// <summary>
        /// The Folder items completion event.
        /// </summary>
        /// <param name="p_ClsFolderCompletion">The Folder completion object.</param>
        private void p_objReader_eFolderItemsCompletion(ClsFolderCompletion p_ClsFolderCompletion)
        {
            string FUNCTION_NAME = "p_objReader_eFolderItemsCompletion";
            try
            {
                // Passes the reader's completion object to subscribers unchanged.
                if (eveFolderItemsCompletion != null)
                    eveFolderItemsCompletion(p_ClsFolderCompletion);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + FUNCTION_NAME, ex);
            }
        }

        /// <summary>
        /// The mail item found
        /// </summary>
        /// <param name="p_obj">The Mail Object</param>
        private void p_objReader_eGetMail(object p_obj)
        {
            string FUNCTION_NAME = "p_objReader_eGetMail";
            try
            {
                if (eveMailFound != null)
                    eveMailFound(p_obj);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + FUNCTION_NAME, ex);
            }
        }

        /// <summary>
        /// Update the Percentage on Percent Completion Event
        /// </summary>
        /// <param name="p_iPercentage">The Percentage</param>
        private void p_objReader_eGetPercentage(int p_iPercentage)
        {
            string FUNCTION_NAME = "p_objReader_eGetPercentage";
            try
            {
                // Percentage updates travel the same path as item events, so a failing progress
                // subscriber is logged without the exception reaching the reader.
                if (eveUpdatePercent != null)
                    eveUpdatePercent(p_iPercentage);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + FUNCTION_NAME, ex);
            }
        }

        /// <summary>
        /// The Found items of Task
        /// </summary>
        /// <param name="p_objTask">The Task Item</param>
        private void p_objReader_eventTaskFound(TaskItem p_objTask)
        {
            string FUNCTION_NAME = "p_objReader_eventTaskFound";
            try
            {
                if (eveTskFound != null)
                    eveTskFound(p_objTask);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + FUNCTION_NAME, ex);
            }
        }

        /// <summary>
        /// The found items of Note
        /// </summary>
        /// <param name="p_objNote">The Note object</param>
        private void p_objReader_eventNoteFound(NoteItem p_objNote)
        {
            string FUNCTION_NAME = "p_objReader_eventNoteFound";
            try
            {
                if (eveNotesFound != null)
                    eveNotesFound(p_objNote);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + FUNCTION_NAME, ex);
            }
        }

        /// <summary>
        /// The Found Items of Journal
        /// </summary>
        /// <param name="p_objJournal">The Journal Object</param>
        private void p_objReader_eventJournalFound(JournalItem p_objJournal)
        {
            // Journal, distribution list, contact and calendar forwarders log subscriber
            // exceptions, as the other forwarders do.
            try
            {
                if (eveJrnlFound != null)
                    eveJrnlFound(p_objJournal);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->p_objReader_eventJournalFound", ex);
            }
        }

        /// <summary>
        /// The Found Items in Distribution List
        /// </summary>
        /// <param name="p_objDistList">The Distribution List Object</param>
        private void p_objReader_eventDistListFound(DistListItem p_objDistList)
        {
            try
            {
                if (eveDistListFound != null)
                    eveDistListFound(p_objDistList);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->p_objReader_eventDistListFound", ex);
            }
        }

        /// <summary>
        /// The Found Items in Contact
        /// </summary>
        /// <param name="p_objContact">The Contact Item</param>
        private void p_objReader_eventContactFound(ContactItem p_objContact)
        {
            try
            {
                if (eveContFound != null)
                    eveContFound(p_objContact);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->p_objReader_eventContactFound", ex);
            }
        }

        /// <summary>
        /// The Found Items in calendar
        /// </summary>
        /// <param name="p_objAppointment">The Calendar Item Object</param>
        private void p_objReader_eventCalendarFound(AppointmentItem p_objAppointment)
        {
            try
            {
                if (eveCalFound != null)
                    eveCalFound(p_objAppointment);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->p_objReader_eventCalendarFound", ex);
            }
        }
        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// Argument Constructor.
        /// </summary>
        /// <param name="p_BatchOSTMgr"></param>
        public ReaderManager(BatchOSTManager p_BatchOSTMgr, MainForm p_MainForm)
        {
            // ScanFile reads the batch manager after each successful scan; the parameterless
            // constructor leaves it and the main form null.
            m_objBatchOSTMgr = p_BatchOSTMgr;     
            m_objMainForm = p_MainForm;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public ReaderManager()
        {

        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Stop the Reader Process
        /// </summary>
        /// <returns></returns>
        public Boolean StopReaderProcess()
        {
            // Returns true when a reader existed and was asked to stop, and false when none has
            // been loaded. Readers kept only in ReaderList are not stopped.
            Boolean isBreak = false;
            if (m_objReader != null)
            {
                m_objReader.StopProcess();
                isBreak = true;
            }

            return isBreak;
        }

        /// <summary>
        /// Get the object of reader.
        /// </summary>
        /// <param name="p_SrcPath">The Source Path to get the reader</param>
        /// <param name="p_DestPath">The Destination Path of Saved Data</param>
        /// <returns>Returns true if reader is available else return false.</returns>
        public Boolean GetReader(string p_SrcPath, string p_DestPath)
        {
            string FUNCTION_NAME = "GetReader";   
            string strReaderDllPath = null;
            string strFactoryClassName = null;
            string strReaderDllName = "";          
            // Stored first so that ScanFile, called further down, opens the same source path.
            m_SrcPath = p_SrcPath;
            m_IsRdrObj = false;
          
            try
            {              
                // Both outputs come back as empty strings when the XML file is missing, decrypts
                // to nothing, has no matching reader entry, or throws.
                GetClassNameFromReaderXMLFile(out strFactoryClassName, out strReaderDllName);
                CDT.ReaderManager.ReaderManager objReaderManager = new CDT.ReaderManager.ReaderManager();                
                // The reader DLL is looked up in the directory of the running assembly, so it has
                // to be deployed beside this program.
                strReaderDllPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\" + strReaderDllName;               
                CreateParam objCreateParam = new CreateParam();
                objCreateParam.m_strSourcePath = p_SrcPath;
                // The destination is a fixed folder under the user's application-data directory,
                // ending with a backslash.
                objCreateParam.m_strDestinationPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\" + "BRASATRO" + @"\" + "PSTMerge" + @"\";
                // The factory receives the create parameters and a fixed identifier string as its
                // argument array, in that order.
                object[] arrParam = new object[] { objCreateParam, "{01B5D572-D8B6-4ae0-95A2-01AA812F54B4}" };
                // The direct cast throws InvalidCastException if the factory returns an object
                // that does not implement IReader2. The catch below logs it and the method returns
                // false. A null result casts to null and also yields false.
                m_objReader = (IReader2)objReaderManager.GetReader(strReaderDllPath, strFactoryClassName, arrParam);
                // The shared MessageClass reference is updated even when the factory returned
                // null.
                MessageClass.TempReaderobject = m_objReader;
                if (m_objReader != null)
                {
                    // Handlers are wired before ScanFile so that events raised while the reader
                    // scans reach the forwarders. m_IsRdrObj must be true before ScanFile runs,
                    // because ScanFile scans only when it is set.
                    RegisterReaderEvents(m_objReader);
                    m_IsRdrObj = true;
                    // Runs the whole scan inside GetReader, so GetReader returns only after Scan
                    // has returned.
                    ScanFile();
                    try
                    {
                        // A reader loaded again for the same source path replaces the entry made
                        // for the earlier one, so the list holds the reader in m_objReader.
                        ReaderList[p_SrcPath] = m_objReader;
                    }
                    catch(Exception e)
                    {

                    }
                    
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + FUNCTION_NAME, ex);
            }
            // m_IsRdrObj is reset at the start of each call, so a call that produces no reader
            // returns false.
            return m_IsRdrObj;
        }

        internal void ScanFile()
        {
            string FUNCTION_NAME = "GetReader";
            Boolean isScanned = false;
            try
            {
                // Each call builds fresh scan parameters: all files in the folder, folder
                // hierarchy kept, system folders skipped, and all seven item types selected
                // (calendar, contact, distribution list, journal, mail, task and note).
                m_objGetScanParams = new ScanParams();
                m_objGetScanParams.m_objScanType = ScanType.eAllFilesInFolder;
                m_objGetScanParams.m_objGetParams = new GetParams();
                FilterOption filterOption = new FilterOption();
                filterOption.bIsEmailFilter = true;
                filterOption.bIsCalFilter = true;
                filterOption.bIsHTML = true;
                filterOption.bIsTaskFilter = true;
                m_objGetScanParams.m_objGetParams.ObjectFilter = filterOption;
                GetParams objGetParams = new GetParams();
                objGetParams.EnumMode = Mode.eSaving;
                objGetParams.IsCalculateMD5 = false;
                objGetParams.PreviewAll = false;
                objGetParams.ObjectFilter = new FilterOption();
                CheckItemType objchkDataType = new CheckItemType();
                objchkDataType.bCkhCalendar = true;
                objchkDataType.bCkhContact = true;
                objchkDataType.bCkhDistList = true;
                objchkDataType.bCkhJournal = true;
                objchkDataType.bCkhMail = true;
                objchkDataType.bCkhTask = true;
                objchkDataType.bCkhNote = true;
                objGetParams.ObjectFilter.ObjChkItemType = objchkDataType;
                m_objGetScanParams.m_objGetParams = objGetParams;
                m_objGetScanParams.m_bMaintainFolderHiearchy = true;
                m_objGetScanParams.m_bSkipSystemFolders = true;
                // The same CheckItemType object serves as both the item-type filter and the scan
                // object list, so changing one changes the other.
                m_objGetScanParams.m_ObjScanObjectList = objchkDataType;
                // This overrides the eSaving mode set above, so Scan runs in preview mode.
                m_objGetScanParams.m_objGetParams.EnumMode = Mode.ePreview;
                    try
                    {
                        using (FileStream fs = File.Open(m_SrcPath, FileMode.Open,
                                                     FileAccess.ReadWrite, FileShare.None))
                        {

                        }
                    }
                    catch (Exception ex)
                    {
                    }
                
                // Guarded by m_IsRdrObj, so a call made before a reader is loaded leaves isScanned
                // false and raises nothing.
                if (m_IsRdrObj)
                {
                    m_objIReader2 = m_objReader;
                    isScanned = m_objIReader2.Scan(m_objGetScanParams);
                }
                // Short-circuit evaluation means the stop flag is read only when Scan returned
                // true. ScanCount and ScanComplete change only for scans that completed without a
                // stop.
                if (isScanned && m_objBatchOSTMgr.m_ProcessStopped == false)
                {
                    ScanCount++;
                    if (eveScanComplete != null)
                    {
                        eveScanComplete();
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + FUNCTION_NAME, ex);
            }
        }

        /// <summary>
        /// Method to Register Reader Events.
        /// </summary>
        /// <returns></returns>
        private void RegisterReaderEvents(IReader2 p_objReader)
        {
            string FUNCTION_NAME = "RegisterReaderEvents";
            try
            {

                // Removing each handler first makes registration repeatable. Removing a delegate
                // that is not attached does nothing, so calling this twice on one reader still
                // leaves every handler attached exactly once and each event forwarded once.
                p_objReader.eGetMailbox -= new CDT.Reader.MailboxFound(p_objReader_eGetMailbox);
                p_objReader.eGetFolder -= new CDT.Reader.FolderFound(p_objReader_eGetFolder);
                p_objReader.eGetMail -= new CDT.Reader.MailFound(p_objReader_eGetMail);
                p_objReader.eventCalendarFound -= new CalendarFound(p_objReader_eventCalendarFound);
                p_objReader.eventContactFound -= new ContactFound(p_objReader_eventContactFound);
                p_objReader.eventDistListFound -= new DistributionListFound(p_objReader_eventDistListFound);
                p_objReader.eventJournalFound -= new JournalFound(p_objReader_eventJournalFound);
                p_objReader.eventNoteFound -= new NoteFound(p_objReader_eventNoteFound);
                p_objReader.eventTaskFound -= new TaskFound(p_objReader_eventTaskFound);
                p_objReader.eGetPercentage -= new UpdatePercentage(p_objReader_eGetPercentage);
                p_objReader.eFolderItemsCompletion -= new CDT.Reader.FolderItemsCompletion(p_objReader_eFolderItemsCompletion);


                // Eleven events are wired, one for each of the eleven forwarders. An exception
                // here skips the remaining subscriptions and is only logged.
                p_objReader.eGetMailbox += new CDT.Reader.MailboxFound(p_objReader_eGetMailbox);
                p_objReader.eGetFolder += new CDT.Reader.FolderFound(p_objReader_eGetFolder);
                p_objReader.eGetMail += new CDT.Reader.MailFound(p_objReader_eGetMail);
                p_objReader.eventCalendarFound += new CalendarFound(p_objReader_eventCalendarFound);
                p_objReader.eventContactFound += new ContactFound(p_objReader_eventContactFound);
                p_objReader.eventDistListFound += new DistributionListFound(p_objReader_eventDistListFound);
                p_objReader.eventJournalFound += new JournalFound(p_objReader_eventJournalFound);
                p_objReader.eventNoteFound += new NoteFound(p_objReader_eventNoteFound);
                p_objReader.eventTaskFound += new TaskFound(p_objReader_eventTaskFound);
                p_objReader.eGetPercentage += new UpdatePercentage(p_objReader_eGetPercentage);
                p_objReader.eFolderItemsCompletion += new CDT.Reader.FolderItemsCompletion(p_objReader_eFolderItemsCompletion);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + FUNCTION_NAME, ex);
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Finds the factory class name and DLL name of the OST reader in an encrypted XML file.
        /// The first element of the configured tag that has Name, Dll and ClassName attributes, and
        /// whose Name matches ReaderNames.OSTReader, supplies both values.
        /// </summary>
        private void GetClassNameFromReaderXMLFile(out string p_FactoryClassName, out string p_DllName)
        {
            string FUNCTION_NAME = "GetClassNameFromReaderXMLFile";
            // Outputs start empty so every early exit, including the catch, hands the caller empty
            // strings rather than leaving them unassigned.
            p_FactoryClassName = "";
            p_DllName = "";
            try
            {

              
                // The file sits in an XML subfolder beside the running assembly and is named by
                // MessageClass.ReaderXmlFilePath.
                string m_strpath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\" + "XML" + @"\" + MessageClass.ReaderXmlFilePath;
                if (File.Exists(m_strpath))
                {
                    FileProtection fpro = new FileProtection();
                    string str = "";
                    str = fpro.DecryptXMLFile(m_strpath);
                    // An empty decryption result is treated like a missing file.
                    if (!string.IsNullOrEmpty(str))
                    {
                        XmlDocument xdoc = new XmlDocument();
                        xdoc.LoadXml(str);

                        XmlNodeList nodeList = xdoc.GetElementsByTagName(MessageClass.ReaderXMLTagName);
                        foreach (XmlNode xnode in nodeList)
                        {
                            // Names are compared through ToLower, so a Name attribute that differs
                            // from ReaderNames.OSTReader only in letter case still matches. An
                            // element lacking any of the three attributes is skipped.
                            if (xnode != null &&
                                xnode.Name.ToLower() == MessageClass.ReaderXMLTagName.ToLower() &&
                                xnode.Attributes[RdrWriXMlAttributes.Name] != null &&
                                xnode.Attributes[RdrWriXMlAttributes.Dll] != null &&
                                xnode.Attributes[RdrWriXMlAttributes.ClassName] != null
                                && xnode.Attributes[RdrWriXMlAttributes.Name].Value.ToLower() == ReaderNames.OSTReader.ToLower())
                            {
                                p_FactoryClassName = xnode.Attributes[RdrWriXMlAttributes.ClassName].Value;
                                p_DllName = xnode.Attributes[RdrWriXMlAttributes.Dll].Value;
                                // Stops at the first match, so later entries for the same reader
                                // are ignored.
                                break;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + FUNCTION_NAME, ex);
            }
        }
        #endregion
    }
}
