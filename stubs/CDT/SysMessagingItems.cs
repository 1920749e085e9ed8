// Stand-in for the maker's mail library CDT.SysMessagingItems (the mailbox, folder and item
// classes a reader delivers and a writer stores). Only the members the program reads exist; the
// stand-in reader fills them from the XML store file (see XmlStore.cs).
using System;
using System.Collections.Generic;

namespace CDT.SysMessagingItems
{
    public class MailboxID
    {
        public string m_strMailboxID;
    }

    /// <summary>
    /// A mail store (one source file). m_strMailboxName is the file name with its extension.
    /// </summary>
    public class Mailbox
    {
        public string m_strMailboxName;
        public MailboxID m_objMailboxID;
    }

    public class FolderID
    {
        public string m_strFolderID;
    }

    /// <summary>
    /// Kind of a folder, from the folder's type attribute or its well-known name.
    /// </summary>
    public enum FolderType
    {
        Normal,
        inbox,
        sentmail,
        Drafts,
        Deleted,
        Junk,
        calenderfolder,
        contactfolder,
        task,
        Notes,
        journal
    }

    /// <summary>
    /// A folder of a store. m_folderPath is "\&lt;file name&gt;\Top of Outlook data file\..." for a
    /// folder found by a reader; a writer reads it as the destination path ("" = store root).
    /// </summary>
    public class Folder
    {
        public string m_folderPath;
        public FolderID m_objFolderID;
        public string m_parentFolderID;
        public string m_strFolderName;
        public string m_strMailboxName;
        public int FolderItemCount;
        public FolderType m_FolderType;
    }

    /// <summary>
    /// Identifies an item by the folder it was found in.
    /// </summary>
    public class GenericItemID
    {
        public FolderID m_objFolderID;
    }

    public class Attachment
    {
        public string FileName { get; set; }
        public string DisplayName { get; set; }
    }

    /// <summary>
    /// Base of every item class. Attachments is null for an item without attachments.
    /// </summary>
    public class GenericMessageItem
    {
        public List<Attachment> Attachments { get; set; }
    }

    public class Mail : GenericMessageItem
    {
        public string FolderPath { get; set; }
        public string m_strFolderPath;
        /// <summary>Temporary EML file of the mail; the stand-in reader writes it in saving mode only.</summary>
        public string m_strEMLFilePath;
        public GenericItemID m_objMail_ID;
        public string Subject { get; set; }
        public string Body { get; set; }
        public string HTMLBody { get; set; }
        public string RTFBody { get; set; }
        /// <summary>1 = plain text, 2 = HTML, 3 = RTF.</summary>
        public int BodyFormat { get; set; }
        public string To { get; set; }
        public string CC { get; set; }
        public string BCC { get; set; }
        public string SenderName { get; set; }
        public string SenderEmailAddress { get; set; }
        public string InternetMessageID { get; set; }
        public string TransportMessageHeader { get; set; }
        public DateTime SentOn { get; set; }
        public DateTime ReceivedDateTime { get; set; }
    }

    public class AppointmentItem : GenericMessageItem
    {
        public string FolderPath { get; set; }
        public string Subject { get; set; }
        public string Location { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string Categories { get; set; }
        public string To { get; set; }
        public string CC { get; set; }
        public string BCC { get; set; }
        public string SenderName { get; set; }
        public DateTime ReceivedTime { get; set; }
    }

    public class ContactItem : GenericMessageItem
    {
        /// <summary>Folder path of the contact (spelled so by the program).</summary>
        public string FoldePath { get; set; }
        public string Subject { get; set; }
        public string FullName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string FileAs { get; set; }
        public string Email1Address { get; set; }
        public string Email2Address { get; set; }
        public string Email3Address { get; set; }
        public string IMAddress { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string JobTitle { get; set; }
        public string CompanyName { get; set; }
        public string Categories { get; set; }
        public DateTime Birthday { get; set; }
        public string SenderName { get; set; }
        public string SenderEmailAddress { get; set; }
        public DateTime ReceivedTime { get; set; }
    }

    public class DistListEntry
    {
        public string Name { get; set; }
        public string EmailID { get; set; }
    }

    public class DistListItem : GenericMessageItem
    {
        public string FolderPath { get; set; }
        public string DLName { get; set; }
        public List<DistListEntry> Members { get; set; }
    }

    public class JournalItem : GenericMessageItem
    {
        public string FolderPath { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string HTMLBody { get; set; }
        public string Categories { get; set; }
        public string EntryID { get; set; }
        public string Companies { get; set; }
        public DateTime Start { get; set; }
        public string SenderName { get; set; }
        public DateTime ReceivedTime { get; set; }
    }

    public class NoteItem : GenericMessageItem
    {
        public string FolderPath { get; set; }
        public string Body { get; set; }
        public string HTMLBody { get; set; }
        public string Categories { get; set; }
        public DateTime CreationTime { get; set; }
        public int Size { get; set; }
    }

    /// <summary>
    /// Status of a task.
    /// </summary>
    public enum Status
    {
        NotStarted,
        InProgress,
        Complete,
        Waiting,
        Deferred
    }

    public class TaskItem : GenericMessageItem
    {
        public string FolderPath { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string HTMLBody { get; set; }
        public string Categories { get; set; }
        public string Companies { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime DueDate { get; set; }
        public Status Status { get; set; }
        public string SenderName { get; set; }
        public DateTime ReceivedTime { get; set; }
    }
}
