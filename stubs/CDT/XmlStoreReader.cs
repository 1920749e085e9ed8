// Part of the stand-in for the maker's reader libraries (CDT.Reader): the IReader2 that reads the
// plain XML mail store standing in for an OST file (format in XmlStore.cs and the README).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml;
using CDT.MailExaminerCommon;
using CDT.MessagingHelper;
using CDT.Reader.Reader2;
using CDT.SysMessagingItems;

namespace CDT.Reader
{
    internal class XmlStoreReader : IReader2
    {
        /// <summary>
        /// Numbers mailbox and folder IDs, so IDs are unique across files and reader instances.
        /// </summary>
        private static int s_iLastID;

        private readonly string m_strSourcePath;
        private readonly string m_strTempFolder = Path.Combine(Path.GetTempPath(), "CDT.Reader." + Guid.NewGuid().ToString("N"));
        private readonly Dictionary<string, FolderEntry> m_dicFolders = new Dictionary<string, FolderEntry>();
        private volatile bool m_bStop;

        /// <summary>
        /// A folder found by Scan: its element (null for the top folder, whose items are the
        /// store's own) and its original path and ID.
        /// </summary>
        private class FolderEntry
        {
            public XmlElement Element;
            public string Path;
            public FolderID ID;
        }

        public event MailboxFound eGetMailbox;
        public event FolderFound eGetFolder;
        public event MailFound eGetMail;
        public event CalendarFound eventCalendarFound;
        public event ContactFound eventContactFound;
        public event DistributionListFound eventDistListFound;
        public event JournalFound eventJournalFound;
        public event NoteFound eventNoteFound;
        public event TaskFound eventTaskFound;
        public event UpdatePercentage eGetPercentage;
        public event FolderItemsCompletion eFolderItemsCompletion;

        public XmlStoreReader(string p_strSourcePath)
        {
            m_strSourcePath = p_strSourcePath;
        }

        private static string NewID(string p_strPrefix)
        {
            return p_strPrefix + Interlocked.Increment(ref s_iLastID);
        }

        /// <summary>
        /// Reads the store file and raises eGetMailbox, then eGetFolder for the top folder and
        /// every folder below it, parents first. Raises no item events. Returns false when
        /// stopped; throws when the file is no store.
        /// </summary>
        public bool Scan(ScanParams p_objScanParams)
        {
            m_bStop = false;
            m_dicFolders.Clear();
            XmlDocument doc = XmlStore.Load(m_strSourcePath);

            string strMailboxName = Path.GetFileName(m_strSourcePath);
            Mailbox mailbox = new Mailbox();
            mailbox.m_strMailboxName = strMailboxName;
            mailbox.m_objMailboxID = new MailboxID { m_strMailboxID = NewID("MBX") };
            if (eGetMailbox != null)
                eGetMailbox(mailbox);

            return ScanFolder(doc.DocumentElement, XmlStore.TopFolderName, "\\" + strMailboxName + "\\" + XmlStore.TopFolderName,
                mailbox.m_objMailboxID.m_strMailboxID, strMailboxName, FolderType.Normal);
        }

        private bool ScanFolder(XmlElement p_element, string p_strName, string p_strPath, string p_strParentID, string p_strMailboxName, FolderType p_type)
        {
            if (m_bStop)
                return false;

            FolderEntry entry = new FolderEntry();
            entry.Element = p_element;
            entry.Path = p_strPath;
            entry.ID = new FolderID { m_strFolderID = NewID("FLD") };
            m_dicFolders.Add(entry.ID.m_strFolderID, entry);

            Folder folder = new Folder();
            folder.m_folderPath = p_strPath;
            folder.m_objFolderID = new FolderID { m_strFolderID = entry.ID.m_strFolderID };
            folder.m_parentFolderID = p_strParentID;
            folder.m_strFolderName = p_strName;
            folder.m_strMailboxName = p_strMailboxName;
            folder.m_FolderType = p_type;
            List<XmlElement> subFolders = new List<XmlElement>();
            foreach (XmlNode node in p_element.ChildNodes)
            {
                XmlElement child = node as XmlElement;
                if (child == null)
                    continue;
                if (XmlStore.IsFolder(child))
                    subFolders.Add(child);
                else if (XmlStore.ReadItem(child, p_strPath, entry.ID) != null)
                    folder.FolderItemCount++;
            }
            if (eGetFolder != null)
                eGetFolder(folder);

            foreach (XmlElement child in subFolders)
            {
                string strName = XmlStore.FolderName(child);
                if (!ScanFolder(child, strName, p_strPath + "\\" + strName, entry.ID.m_strFolderID, p_strMailboxName, XmlStore.GetFolderType(child)))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Raises one event per item directly in the folder whose type the filter allows (no
        /// filter allows all), then eFolderItemsCompletion with the number raised. In saving mode
        /// a mail comes with its MIME content in a temporary EML file (m_strEMLFilePath, through
        /// MailManipulator), which the program deletes when done with it.
        /// </summary>
        public void GetFolderItems(GetParams p_objGetParams, FolderID p_objFolderID)
        {
            FolderEntry entry;
            if (p_objFolderID == null || !m_dicFolders.TryGetValue(p_objFolderID.m_strFolderID, out entry))
            {
                throw new ArgumentException("Unknown folder ID; Scan must find the folder first.");
            }
            CheckItemType filter = null;
            if (p_objGetParams != null && p_objGetParams.ObjectFilter != null)
                filter = p_objGetParams.ObjectFilter.ObjChkItemType;

            uint uiCount = 0;
            foreach (XmlNode node in entry.Element.ChildNodes)
            {
                if (m_bStop)
                    break;
                XmlElement child = node as XmlElement;
                if (child == null || XmlStore.IsFolder(child))
                    continue;
                GenericMessageItem item = XmlStore.ReadItem(child, entry.Path, new FolderID { m_strFolderID = entry.ID.m_strFolderID });
                Mail mail = item as Mail;
                if (mail != null && p_objGetParams != null && p_objGetParams.EnumMode == Mode.eSaving)
                    new MailManipulator().convertEmailItemToEml(ref mail, null, Path.Combine(m_strTempFolder, NewID("EML") + ".eml"));
                if (item != null && RaiseItem(item, filter))
                    uiCount++;
            }

            if (eFolderItemsCompletion != null)
                eFolderItemsCompletion(new ClsFolderCompletion { m_uiFolderItemsCnt = uiCount });
        }

        /// <summary>
        /// Raises the item's event if the filter allows its type; true if raised.
        /// </summary>
        private bool RaiseItem(GenericMessageItem p_item, CheckItemType p_filter)
        {
            if (p_item is Mail)
            {
                if (p_filter != null && !p_filter.bCkhMail)
                    return false;
                if (eGetMail != null)
                    eGetMail(p_item);
            }
            else if (p_item is AppointmentItem)
            {
                if (p_filter != null && !p_filter.bCkhCalendar)
                    return false;
                if (eventCalendarFound != null)
                    eventCalendarFound((AppointmentItem)p_item);
            }
            else if (p_item is ContactItem)
            {
                if (p_filter != null && !p_filter.bCkhContact)
                    return false;
                if (eventContactFound != null)
                    eventContactFound((ContactItem)p_item);
            }
            else if (p_item is DistListItem)
            {
                if (p_filter != null && !p_filter.bCkhDistList)
                    return false;
                if (eventDistListFound != null)
                    eventDistListFound((DistListItem)p_item);
            }
            else if (p_item is JournalItem)
            {
                if (p_filter != null && !p_filter.bCkhJournal)
                    return false;
                if (eventJournalFound != null)
                    eventJournalFound((JournalItem)p_item);
            }
            else if (p_item is NoteItem)
            {
                if (p_filter != null && !p_filter.bCkhNote)
                    return false;
                if (eventNoteFound != null)
                    eventNoteFound((NoteItem)p_item);
            }
            else if (p_item is TaskItem)
            {
                if (p_filter != null && !p_filter.bCkhTask)
                    return false;
                if (eventTaskFound != null)
                    eventTaskFound((TaskItem)p_item);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stops a running Scan or GetFolderItems; later GetFolderItems calls raise nothing until
        /// the next Scan.
        /// </summary>
        public bool StopProcess()
        {
            m_bStop = true;
            return true;
        }
    }
}
