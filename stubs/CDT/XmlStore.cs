// Part of the stand-in for the maker's mail libraries (CDT.*): the plain XML mail store that
// stands in for OST input and PST output files. Shared by XmlStoreReader and XmlStoreWriter.
//
// Format (see the README):
//   <store>
//     <mail .../> ...                      items of the top folder ("Top of Outlook data file")
//     <folder name="Inbox" [type="inbox"]>  a folder; folders nest
//       <mail subject="..." sentOn="2024-01-05T10:00:00" ...>
//         <body>text</body>
//         <attachment fileName="a.pdf"/>
//       </mail>
//       <folder name="Sub">...</folder>
//     </folder>
//   </store>
// Item elements: mail, appointment, contact, distList (with <member name="" email=""/>),
// journal, note, task. Every property is an attribute named like the property in camel case
// (subject, senderEmailAddress, ...); a child element of that name may hold it instead, which
// suits long texts. Dates are ISO 8601 ("2024-01-05T10:00:00").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using CDT.SysMessagingItems;
using CDT.Writer;

namespace CDT.Reader
{
    internal static class XmlStore
    {
        public const string StoreElement = "store";
        public const string FolderElement = "folder";
        public const string TopFolderName = "Top of Outlook data file";
        public const string TopFolderNamePst = "Top of Personal Folders";
        private const string DateFormat = "yyyy-MM-ddTHH:mm:ss";

        /// <summary>
        /// Loads a store file; throws when it is not an XML store.
        /// </summary>
        public static XmlDocument Load(string p_strPath)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(File.ReadAllText(p_strPath));
            if (doc.DocumentElement == null || doc.DocumentElement.Name != StoreElement)
            {
                throw new InvalidDataException(p_strPath + " is not a mail store file: its root element must be <" + StoreElement + ">.");
            }
            return doc;
        }

        public static XmlDocument CreateEmpty()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            doc.AppendChild(doc.CreateElement(StoreElement));
            return doc;
        }

        /// <summary>
        /// The document as the bytes written to disk.
        /// </summary>
        public static byte[] ToBytes(XmlDocument p_doc)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = new UTF8Encoding(false);
            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, settings))
                {
                    p_doc.Save(writer);
                }
                return stream.ToArray();
            }
        }

        public static bool IsFolder(XmlElement p_element)
        {
            return p_element.Name == FolderElement;
        }

        public static string FolderName(XmlElement p_folder)
        {
            return p_folder.GetAttribute("name");
        }

        /// <summary>
        /// Folder type from the type attribute, else from the folder's well-known name.
        /// </summary>
        public static FolderType GetFolderType(XmlElement p_folder)
        {
            FolderType type;
            string strType = p_folder.GetAttribute("type");
            if (strType.Length > 0 && Enum.TryParse(strType, true, out type))
            {
                return type;
            }
            switch (FolderName(p_folder).ToLowerInvariant())
            {
                case "inbox": return FolderType.inbox;
                case "sent items": return FolderType.sentmail;
                case "drafts": return FolderType.Drafts;
                case "deleted items": return FolderType.Deleted;
                case "junk e-mail": return FolderType.Junk;
                case "calendar": return FolderType.calenderfolder;
                case "contacts": return FolderType.contactfolder;
                case "tasks": return FolderType.task;
                case "notes": return FolderType.Notes;
                case "journal": return FolderType.journal;
                default: return FolderType.Normal;
            }
        }

        #region Reading items

        /// <summary>
        /// The item an element holds, or null when the element is no item.
        /// </summary>
        public static GenericMessageItem ReadItem(XmlElement e, string p_strFolderPath, FolderID p_objFolderID)
        {
            switch (e.Name)
            {
                case "mail":
                    Mail mail = new Mail();
                    mail.FolderPath = p_strFolderPath;
                    mail.m_strFolderPath = p_strFolderPath;
                    mail.m_objMail_ID = new GenericItemID { m_objFolderID = p_objFolderID };
                    mail.Subject = Get(e, "subject");
                    mail.Body = Get(e, "body");
                    mail.HTMLBody = Get(e, "htmlBody");
                    mail.RTFBody = Get(e, "rtfBody");
                    mail.BodyFormat = GetInt(e, "bodyFormat");
                    if (mail.BodyFormat == 0)
                    {
                        if (!string.IsNullOrEmpty(mail.HTMLBody))
                            mail.BodyFormat = 2;
                        else if (string.IsNullOrEmpty(mail.Body) && !string.IsNullOrEmpty(mail.RTFBody))
                            mail.BodyFormat = 3;
                        else
                            mail.BodyFormat = 1;
                    }
                    mail.To = Get(e, "to");
                    mail.CC = Get(e, "cc");
                    mail.BCC = Get(e, "bcc");
                    mail.SenderName = Get(e, "senderName");
                    mail.SenderEmailAddress = Get(e, "senderEmailAddress");
                    mail.InternetMessageID = Get(e, "internetMessageID");
                    mail.TransportMessageHeader = Get(e, "transportMessageHeader");
                    mail.SentOn = GetDate(e, "sentOn");
                    mail.ReceivedDateTime = GetDate(e, "receivedDateTime");
                    mail.Attachments = ReadAttachments(e);
                    return mail;
                case "appointment":
                    AppointmentItem appointment = new AppointmentItem();
                    appointment.FolderPath = p_strFolderPath;
                    appointment.Subject = Get(e, "subject");
                    appointment.Location = Get(e, "location");
                    appointment.Start = GetDate(e, "start");
                    appointment.End = GetDate(e, "end");
                    appointment.Categories = Get(e, "categories");
                    appointment.To = Get(e, "to");
                    appointment.CC = Get(e, "cc");
                    appointment.BCC = Get(e, "bcc");
                    appointment.SenderName = Get(e, "senderName");
                    appointment.ReceivedTime = GetDate(e, "receivedTime");
                    appointment.Attachments = ReadAttachments(e);
                    return appointment;
                case "contact":
                    ContactItem contact = new ContactItem();
                    contact.FoldePath = p_strFolderPath;
                    contact.FullName = Get(e, "fullName");
                    contact.Subject = Get(e, "subject") ?? contact.FullName;
                    contact.FirstName = Get(e, "firstName");
                    contact.LastName = Get(e, "lastName");
                    contact.FileAs = Get(e, "fileAs");
                    contact.Email1Address = Get(e, "email1Address");
                    contact.Email2Address = Get(e, "email2Address");
                    contact.Email3Address = Get(e, "email3Address");
                    contact.IMAddress = Get(e, "imAddress");
                    contact.MobileTelephoneNumber = Get(e, "mobileTelephoneNumber");
                    contact.JobTitle = Get(e, "jobTitle");
                    contact.CompanyName = Get(e, "companyName");
                    contact.Categories = Get(e, "categories");
                    contact.Birthday = GetDate(e, "birthday");
                    contact.SenderName = Get(e, "senderName");
                    contact.SenderEmailAddress = Get(e, "senderEmailAddress");
                    contact.ReceivedTime = GetDate(e, "receivedTime");
                    contact.Attachments = ReadAttachments(e);
                    return contact;
                case "distList":
                    DistListItem distList = new DistListItem();
                    distList.FolderPath = p_strFolderPath;
                    distList.DLName = Get(e, "dlName");
                    distList.Members = new List<DistListEntry>();
                    foreach (XmlNode node in e.ChildNodes)
                    {
                        XmlElement member = node as XmlElement;
                        if (member != null && member.Name == "member")
                        {
                            distList.Members.Add(new DistListEntry { Name = Get(member, "name"), EmailID = Get(member, "email") });
                        }
                    }
                    return distList;
                case "journal":
                    JournalItem journal = new JournalItem();
                    journal.FolderPath = p_strFolderPath;
                    journal.Subject = Get(e, "subject");
                    journal.Body = Get(e, "body");
                    journal.HTMLBody = Get(e, "htmlBody");
                    journal.Categories = Get(e, "categories");
                    journal.EntryID = Get(e, "entryID");
                    journal.Companies = Get(e, "companies");
                    journal.Start = GetDate(e, "start");
                    journal.SenderName = Get(e, "senderName");
                    journal.ReceivedTime = GetDate(e, "receivedTime");
                    journal.Attachments = ReadAttachments(e);
                    return journal;
                case "note":
                    NoteItem note = new NoteItem();
                    note.FolderPath = p_strFolderPath;
                    note.Body = Get(e, "body");
                    note.HTMLBody = Get(e, "htmlBody");
                    note.Categories = Get(e, "categories");
                    note.CreationTime = GetDate(e, "creationTime");
                    note.Size = GetInt(e, "size");
                    return note;
                case "task":
                    TaskItem task = new TaskItem();
                    task.FolderPath = p_strFolderPath;
                    task.Subject = Get(e, "subject");
                    task.Body = Get(e, "body");
                    task.HTMLBody = Get(e, "htmlBody");
                    task.Categories = Get(e, "categories");
                    task.Companies = Get(e, "companies");
                    task.StartDate = GetDate(e, "startDate");
                    task.DueDate = GetDate(e, "dueDate");
                    Status status;
                    string strStatus = Get(e, "status");
                    task.Status = (strStatus != null && Enum.TryParse(strStatus, true, out status)) ? status : Status.NotStarted;
                    task.SenderName = Get(e, "senderName");
                    task.ReceivedTime = GetDate(e, "receivedTime");
                    task.Attachments = ReadAttachments(e);
                    return task;
                default:
                    return null;
            }
        }

        private static List<Attachment> ReadAttachments(XmlElement e)
        {
            List<Attachment> list = null;
            foreach (XmlNode node in e.ChildNodes)
            {
                XmlElement child = node as XmlElement;
                if (child != null && child.Name == "attachment")
                {
                    if (list == null)
                    {
                        list = new List<Attachment>();
                    }
                    string fileName = Get(child, "fileName");
                    list.Add(new Attachment { FileName = fileName, DisplayName = Get(child, "displayName") ?? fileName });
                }
            }
            return list;
        }

        /// <summary>
        /// The attribute, else the text of the child element of that name, else null.
        /// </summary>
        private static string Get(XmlElement e, string p_strName)
        {
            XmlAttribute attribute = e.Attributes[p_strName];
            if (attribute != null)
            {
                return attribute.Value;
            }
            foreach (XmlNode node in e.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element && node.Name == p_strName)
                {
                    return node.InnerText;
                }
            }
            return null;
        }

        private static int GetInt(XmlElement e, string p_strName)
        {
            int value;
            string text = Get(e, p_strName);
            return (text != null && int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value)) ? value : 0;
        }

        private static DateTime GetDate(XmlElement e, string p_strName)
        {
            DateTime value;
            string text = Get(e, p_strName);
            return (text != null && DateTime.TryParse(text.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out value)) ? value : DateTime.MinValue;
        }

        #endregion

        #region Writing items

        /// <summary>
        /// The writer's item type of an item, or null for an unknown class.
        /// </summary>
        public static ItemType? TypeOf(GenericMessageItem p_item)
        {
            if (p_item is Mail) return ItemType.MAIL;
            if (p_item is AppointmentItem) return ItemType.APPOINTMENT;
            if (p_item is ContactItem) return ItemType.CONTACT;
            if (p_item is DistListItem) return ItemType.DISTLIST;
            if (p_item is JournalItem) return ItemType.JOURNAL;
            if (p_item is NoteItem) return ItemType.NOTE;
            if (p_item is TaskItem) return ItemType.TASK;
            return null;
        }

        /// <summary>
        /// The subject shown for an item in reports.
        /// </summary>
        public static string SubjectOf(GenericMessageItem p_item)
        {
            if (p_item is Mail) return ((Mail)p_item).Subject;
            if (p_item is AppointmentItem) return ((AppointmentItem)p_item).Subject;
            if (p_item is ContactItem) return ((ContactItem)p_item).Subject ?? ((ContactItem)p_item).FullName;
            if (p_item is DistListItem) return ((DistListItem)p_item).DLName;
            if (p_item is JournalItem) return ((JournalItem)p_item).Subject;
            if (p_item is TaskItem) return ((TaskItem)p_item).Subject;
            NoteItem note = p_item as NoteItem;
            if (note != null && note.Body != null)
            {
                string firstLine = note.Body.Trim();
                int end = firstLine.IndexOfAny(new char[] { '\r', '\n' });
                return end < 0 ? firstLine : firstLine.Substring(0, end);
            }
            return null;
        }

        /// <summary>
        /// The source folder path an item carries.
        /// </summary>
        public static string FolderPathOf(GenericMessageItem p_item)
        {
            if (p_item is Mail) return ((Mail)p_item).FolderPath;
            if (p_item is AppointmentItem) return ((AppointmentItem)p_item).FolderPath;
            if (p_item is ContactItem) return ((ContactItem)p_item).FoldePath;
            if (p_item is DistListItem) return ((DistListItem)p_item).FolderPath;
            if (p_item is JournalItem) return ((JournalItem)p_item).FolderPath;
            if (p_item is NoteItem) return ((NoteItem)p_item).FolderPath;
            if (p_item is TaskItem) return ((TaskItem)p_item).FolderPath;
            return null;
        }

        /// <summary>
        /// An element holding the item, in the format ReadItem reads.
        /// </summary>
        public static XmlElement WriteItem(XmlDocument doc, GenericMessageItem p_item)
        {
            XmlElement e;
            if (p_item is Mail)
            {
                Mail mail = (Mail)p_item;
                e = doc.CreateElement("mail");
                Set(e, "subject", mail.Subject);
                Set(e, "senderName", mail.SenderName);
                Set(e, "senderEmailAddress", mail.SenderEmailAddress);
                Set(e, "to", mail.To);
                Set(e, "cc", mail.CC);
                Set(e, "bcc", mail.BCC);
                SetDate(e, "sentOn", mail.SentOn);
                SetDate(e, "receivedDateTime", mail.ReceivedDateTime);
                Set(e, "internetMessageID", mail.InternetMessageID);
                if (mail.BodyFormat != 0)
                {
                    Set(e, "bodyFormat", mail.BodyFormat.ToString(CultureInfo.InvariantCulture));
                }
                SetText(e, "body", mail.Body);
                SetText(e, "htmlBody", mail.HTMLBody);
                SetText(e, "rtfBody", mail.RTFBody);
                SetText(e, "transportMessageHeader", mail.TransportMessageHeader);
            }
            else if (p_item is AppointmentItem)
            {
                AppointmentItem appointment = (AppointmentItem)p_item;
                e = doc.CreateElement("appointment");
                Set(e, "subject", appointment.Subject);
                Set(e, "location", appointment.Location);
                SetDate(e, "start", appointment.Start);
                SetDate(e, "end", appointment.End);
                Set(e, "categories", appointment.Categories);
                Set(e, "to", appointment.To);
                Set(e, "cc", appointment.CC);
                Set(e, "bcc", appointment.BCC);
                Set(e, "senderName", appointment.SenderName);
                SetDate(e, "receivedTime", appointment.ReceivedTime);
            }
            else if (p_item is ContactItem)
            {
                ContactItem contact = (ContactItem)p_item;
                e = doc.CreateElement("contact");
                Set(e, "fullName", contact.FullName);
                if (contact.Subject != contact.FullName)
                {
                    Set(e, "subject", contact.Subject);
                }
                Set(e, "firstName", contact.FirstName);
                Set(e, "lastName", contact.LastName);
                Set(e, "fileAs", contact.FileAs);
                Set(e, "email1Address", contact.Email1Address);
                Set(e, "email2Address", contact.Email2Address);
                Set(e, "email3Address", contact.Email3Address);
                Set(e, "imAddress", contact.IMAddress);
                Set(e, "mobileTelephoneNumber", contact.MobileTelephoneNumber);
                Set(e, "jobTitle", contact.JobTitle);
                Set(e, "companyName", contact.CompanyName);
                Set(e, "categories", contact.Categories);
                SetDate(e, "birthday", contact.Birthday);
                Set(e, "senderName", contact.SenderName);
                Set(e, "senderEmailAddress", contact.SenderEmailAddress);
                SetDate(e, "receivedTime", contact.ReceivedTime);
            }
            else if (p_item is DistListItem)
            {
                DistListItem distList = (DistListItem)p_item;
                e = doc.CreateElement("distList");
                Set(e, "dlName", distList.DLName);
                if (distList.Members != null)
                {
                    foreach (DistListEntry entry in distList.Members)
                    {
                        XmlElement member = doc.CreateElement("member");
                        Set(member, "name", entry.Name);
                        Set(member, "email", entry.EmailID);
                        e.AppendChild(member);
                    }
                }
            }
            else if (p_item is JournalItem)
            {
                JournalItem journal = (JournalItem)p_item;
                e = doc.CreateElement("journal");
                Set(e, "subject", journal.Subject);
                SetDate(e, "start", journal.Start);
                Set(e, "entryID", journal.EntryID);
                Set(e, "categories", journal.Categories);
                Set(e, "companies", journal.Companies);
                Set(e, "senderName", journal.SenderName);
                SetDate(e, "receivedTime", journal.ReceivedTime);
                SetText(e, "body", journal.Body);
                SetText(e, "htmlBody", journal.HTMLBody);
            }
            else if (p_item is NoteItem)
            {
                NoteItem note = (NoteItem)p_item;
                e = doc.CreateElement("note");
                Set(e, "categories", note.Categories);
                SetDate(e, "creationTime", note.CreationTime);
                if (note.Size != 0)
                {
                    Set(e, "size", note.Size.ToString(CultureInfo.InvariantCulture));
                }
                SetText(e, "body", note.Body);
                SetText(e, "htmlBody", note.HTMLBody);
            }
            else if (p_item is TaskItem)
            {
                TaskItem task = (TaskItem)p_item;
                e = doc.CreateElement("task");
                Set(e, "subject", task.Subject);
                SetDate(e, "startDate", task.StartDate);
                SetDate(e, "dueDate", task.DueDate);
                Set(e, "status", task.Status.ToString());
                Set(e, "categories", task.Categories);
                Set(e, "companies", task.Companies);
                Set(e, "senderName", task.SenderName);
                SetDate(e, "receivedTime", task.ReceivedTime);
                SetText(e, "body", task.Body);
                SetText(e, "htmlBody", task.HTMLBody);
            }
            else
            {
                throw new ArgumentException("Unknown item class " + (p_item == null ? "null" : p_item.GetType().Name) + ".");
            }
            if (p_item.Attachments != null)
            {
                foreach (Attachment attachment in p_item.Attachments)
                {
                    XmlElement child = doc.CreateElement("attachment");
                    Set(child, "fileName", attachment.FileName);
                    if (attachment.DisplayName != attachment.FileName)
                    {
                        Set(child, "displayName", attachment.DisplayName);
                    }
                    e.AppendChild(child);
                }
            }
            return e;
        }

        private static void Set(XmlElement e, string p_strName, string p_strValue)
        {
            if (p_strValue != null)
            {
                e.SetAttribute(p_strName, p_strValue);
            }
        }

        private static void SetDate(XmlElement e, string p_strName, DateTime p_value)
        {
            if (p_value != DateTime.MinValue)
            {
                e.SetAttribute(p_strName, p_value.ToString(DateFormat, CultureInfo.InvariantCulture));
            }
        }

        private static void SetText(XmlElement e, string p_strName, string p_strValue)
        {
            if (!string.IsNullOrEmpty(p_strValue))
            {
                XmlElement child = e.OwnerDocument.CreateElement(p_strName);
                child.InnerText = p_strValue;
                e.AppendChild(child);
            }
        }

        #endregion
    }
}
