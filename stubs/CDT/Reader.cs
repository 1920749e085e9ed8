// Stand-in for the maker's reader libraries CDT.Reader (event delegates), CDT.Reader.Reader2 (the
// reader interface IReader2) and CDT.ReaderManager (the plug-in loader). No library reads OST
// files; the loader always creates the stand-in reader of the XML store (XmlStoreReader.cs).
using System;
using CDT.MailExaminerCommon;
using CDT.SysMessagingItems;

namespace CDT.Reader
{
    public delegate void MailboxFound(object p_objMailbox);
    public delegate void FolderFound(object p_objFolder);
    public delegate void MailFound(object p_objMail);
    public delegate void FolderItemsCompletion(ClsFolderCompletion p_objFolderCompletion);
    public delegate void CalendarFound(AppointmentItem p_objAppointment);
    public delegate void ContactFound(ContactItem p_objContact);
    public delegate void DistributionListFound(DistListItem p_objDistList);
    public delegate void JournalFound(JournalItem p_objJournal);
    public delegate void NoteFound(NoteItem p_objNote);
    public delegate void TaskFound(TaskItem p_objTask);
    public delegate void UpdatePercentage(int p_iPercentage);
}

namespace CDT.Reader.Reader2
{
    using CDT.Reader;

    /// <summary>
    /// A mail store reader. Scan raises the mailbox and then every folder (parents first);
    /// GetFolderItems raises the items of one folder and then eFolderItemsCompletion. Both run
    /// synchronously on the caller's thread.
    /// </summary>
    public interface IReader2
    {
        event MailboxFound eGetMailbox;
        event FolderFound eGetFolder;
        event MailFound eGetMail;
        event CalendarFound eventCalendarFound;
        event ContactFound eventContactFound;
        event DistributionListFound eventDistListFound;
        event JournalFound eventJournalFound;
        event NoteFound eventNoteFound;
        event TaskFound eventTaskFound;
        event UpdatePercentage eGetPercentage;
        event FolderItemsCompletion eFolderItemsCompletion;

        bool Scan(ScanParams p_objScanParams);
        void GetFolderItems(GetParams p_objGetParams, FolderID p_objFolderID);
        bool StopProcess();
    }
}

namespace CDT.ReaderManager
{
    /// <summary>
    /// Loads reader plug-ins. The plug-in names come from the encrypted reader list, which is not
    /// decoded, so the names are ignored and the stand-in XML store reader is created.
    /// </summary>
    public class ReaderManager
    {
        /// <summary>
        /// Returns a reader (IReader2) for the source file named by the CreateParam in p_args[0].
        /// </summary>
        public object GetReader(string p_strDllPath, string p_strClassName, object[] p_args)
        {
            CreateParam objCreateParam = null;
            if (p_args != null && p_args.Length > 0)
            {
                objCreateParam = p_args[0] as CreateParam;
            }
            if (objCreateParam == null || string.IsNullOrEmpty(objCreateParam.m_strSourcePath))
            {
                throw new ArgumentException("The reader needs a CreateParam with the source path as its first argument.");
            }
            return new CDT.Reader.XmlStoreReader(objCreateParam.m_strSourcePath);
        }
    }
}
