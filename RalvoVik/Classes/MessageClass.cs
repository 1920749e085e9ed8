using System.IO;
using CDT.Reader.Reader2;

namespace RalvoVik.Classes
{
    /// <summary>
    /// Values shared by the whole application: titles, the size limits of the output PST, the
    /// temp folder, the names of the plug-in lists and the duplicate-check switches and criteria.
    /// </summary>
    public static class MessageClass
    {
        #region Application Titles

        /// <summary>
        /// Title of the alert boxes.
        /// </summary>
        public static readonly string strAppName = "PrinoVex OST Merge";

        /// <summary>
        /// Title of the alert boxes and start of the main window caption; MainForm_Load adds
        /// " v4.0 - Demo Version" or " v4.0 - Full Version".
        /// </summary>
        public static readonly string strAppTitle = "PrinoVex OST Merge";

        /// <summary>
        /// Version shown in the About box.
        /// </summary>
        public static readonly string strAppVersion = "4.0";

        #endregion

        #region Main Form

        /// <summary>
        /// The main form, kept while the export dialog is open.
        /// </summary>
        public static MainForm m_TempObjMainForm = null;

        #endregion

        #region Temp Folder

        private static readonly string m_strTempPath = Path.Combine(Path.GetTempPath(), "PSTMerge");

        /// <summary>
        /// Folder the writers use for their temporary files. It is emptied after every run, so it
        /// is a folder of its own; it is created again whenever it is asked for.
        /// </summary>
        public static string TempPath
        {
            get
            {
                if (!Directory.Exists(m_strTempPath))
                {
                    Directory.CreateDirectory(m_strTempPath);
                }
                return m_strTempPath;
            }
        }

        #endregion

        #region Plug-in Lists

        /// <summary>
        /// File name of the encrypted reader list in the XML folder next to the exe.
        /// </summary>
        public static readonly string ReaderXmlFilePath = "ReaderList.xml";

        /// <summary>
        /// Element name of one reader in the reader list.
        /// </summary>
        public static readonly string ReaderXMLTagName = "Reader";

        /// <summary>
        /// File name of the encrypted writer list in the XML folder next to the exe.
        /// </summary>
        public static readonly string WriterXmlFilePath = "WriterList.xml";

        /// <summary>
        /// Element name of one writer in the writer list.
        /// </summary>
        public static readonly string WriterXMLTagName = "Writer";

        /// <summary>
        /// The reader created last.
        /// </summary>
        public static IReader2 TempReaderobject = null;

        #endregion

        #region PST Size

        /// <summary>
        /// Size limit of one output PST in bytes (the writer's SizeLimit). Set from the
        /// MaxPstSize setting at start and lowered by the split size option.
        /// </summary>
        public static long MaxPSTSize = 50L * 1024L * 1024L * 1024L;

        /// <summary>
        /// Largest PST size in GB; the maximum of the split size boxes.
        /// </summary>
        public static long Max_sizeSupportedByOutlook = 50;

        /// <summary>
        /// When false, CheckOutlookVersion takes the size limit from the MaxPstSize setting.
        /// </summary>
        public static bool SetMaxPSTFileSize = false;

        /// <summary>
        /// Installed Outlook version (2000, 2003, 2007, ...), or 0 when not known.
        /// </summary>
        public static int OutlookVersion = 0;

        #endregion

        #region Merge Mode

        /// <summary>
        /// True when only the contacts of the files are merged.
        /// </summary>
        public static bool MergeContacts = false;

        #endregion

        #region Skip Duplicates Per Item Type

        // Set together by the "skip duplicate items" box of the filter tab.
        public static bool Mail = false;
        public static bool Contact = false;
        public static bool Calendar = false;
        public static bool Notes = false;
        public static bool Task = false;
        public static bool Journal = false;

        #endregion

        #region Duplicate Criteria Of The Filter Tab

        // Each true value puts that property into the duplicate key of its item type. The
        // criteria form changes them; the defaults give a key that tells items apart.

        // Mail
        public static bool Mail_To = true;
        public static bool Mail_Subject = true;
        public static bool Mail_body = true;
        public static bool Mail_From = true;
        public static bool Mail_CC = false;
        public static bool Mail_BCC = false;
        public static bool Mail_Attachment = false;
        public static bool Mail_SenderName = false;
        public static bool Mail_InternetMsgId = false;
        public static bool Mail_SendDateTime = true;

        // Calendar
        public static bool Calender_Subject = true;
        public static bool Calender_StartDate = true;
        public static bool Calender_EndDate = true;
        public static bool Calender_Location = true;
        public static bool Calender_Attachment = false;
        public static bool Calender_Categories = false;
        public static bool Calender_To = false;
        public static bool Calender_CC = false;
        public static bool Calender_Bcc = false;
        public static bool Calender_SenderName = false;

        // Contact
        public static bool Contact_FullName = true;
        public static bool Contact_MailAddress = true;
        public static bool Contact_MobileNo = false;
        public static bool Contact_JobTitles = false;
        public static bool Contact_Category = false;
        public static bool Contact_Company = false;
        public static bool Contact_BirthDay = false;

        // Notes
        public static bool Notes_Body = true;
        public static bool Notes_CreationTime = true;
        public static bool Notes_Categories = false;
        public static bool Notes_Size = false;

        // Journal
        public static bool Journal_Subject = true;
        public static bool Journal_Start = true;
        public static bool Journal_Body = true;
        public static bool Journal_Attachment = false;
        public static bool Journal_Categories = false;
        public static bool Journal_EntryType = false;
        public static bool Journal_Companies = false;

        // Task
        public static bool Task_Subject = true;
        public static bool Task_StartDate = true;
        public static bool Task_DueDate = true;
        public static bool Task_Body = true;
        public static bool Task_Categories = false;
        public static bool Task_Companies = false;
        public static bool Task_status = false;
        public static bool Task_Attachment = false;

        #endregion

        #region Duplicate Properties Of The One-page Merge/Join

        // Message properties of the duplicate (MD5) key, chosen in the MD5 properties dialog.
        public static bool Subject = true;
        public static bool To_Property = true;
        public static bool From_Property = true;
        public static bool Body_Property = true;
        public static bool CC_Property = false;
        public static bool BCC_Property = false;
        public static bool Transport_Message_Property = false;
        public static bool Message_ID = false;
        public static bool Attachment = false;

        // Contact fields of the duplicate key when contacts are merged.
        public static bool FirstName = true;
        public static bool LastName = true;
        public static bool EmailID = true;
        public static bool EmailID2 = false;
        public static bool EmailID3 = false;
        public static bool FileAs = false;
        public static bool IMAddress = false;
        public static bool CompanyName = false;
        public static bool GroupName = true;
        public static bool GroupMembers = false;

        #endregion
    }
}
