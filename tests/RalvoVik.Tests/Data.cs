using System;
using System.IO;

namespace RalvoVik.Tests
{
    /// <summary>
    /// Makes input files in the stand-in mail store format under a fresh temp folder.
    /// </summary>
    static class Data
    {
        public const string StoreA =
            "<store><folder name=\"Inbox\">" +
            "<mail subject=\"Report\" senderEmailAddress=\"ann@example.com\" to=\"bob@example.com\" sentOn=\"2024-01-05T10:00:00\" internetMessageID=\"&lt;r1@x&gt;\"><body>Numbers</body></mail>" +
            "<mail subject=\"Lunch\" senderEmailAddress=\"bob@example.com\" to=\"ann@example.com\" sentOn=\"2024-03-10T12:00:00\" internetMessageID=\"&lt;l1@x&gt;\"><body>Noon?</body></mail>" +
            "<folder name=\"Projects\"><mail subject=\"Kickoff\" senderEmailAddress=\"cy@example.com\" sentOn=\"2024-02-01T09:00:00\"/></folder>" +
            "</folder>" +
            "<folder name=\"Calendar\"><appointment subject=\"Standup\" start=\"2024-01-08T09:00:00\" end=\"2024-01-08T09:15:00\"/></folder>" +
            "<folder name=\"Contacts\"><contact fullName=\"Bob Ray\" email1Address=\"bob@example.com\"/><distList dlName=\"Team\"><member name=\"Bob Ray\" email=\"bob@example.com\"/></distList></folder>" +
            "<folder name=\"Tasks\"><task subject=\"Taxes\" startDate=\"2024-04-01T00:00:00\" dueDate=\"2024-04-15T00:00:00\"/></folder>" +
            "<folder name=\"Notes\"><note body=\"Milk\" creationTime=\"2024-01-02T08:00:00\"/></folder>" +
            "<folder name=\"Journal\"><journal subject=\"Call\" start=\"2024-01-03T15:00:00\"/></folder>" +
            "<folder name=\"Deleted Items\"><mail subject=\"Old\" sentOn=\"2023-12-01T10:00:00\"/></folder>" +
            "</store>";

        public const string StoreB =
            "<store><folder name=\"Inbox\">" +
            "<mail subject=\"Lunch\" senderEmailAddress=\"bob@example.com\" to=\"ann@example.com\" sentOn=\"2024-03-10T12:00:00\" internetMessageID=\"&lt;l1@x&gt;\"><body>Noon?</body></mail>" +
            "<mail subject=\"Invoice\" senderEmailAddress=\"dee@example.com\" sentOn=\"2024-05-20T16:30:00\"/>" +
            "</folder>" +
            "<folder name=\"Contacts\"><contact fullName=\"Bob Ray\" email1Address=\"bob@example.com\"/><contact fullName=\"Eve Moss\" email1Address=\"eve@example.com\"/></folder>" +
            "</store>";

        /// <summary>A new empty folder.</summary>
        public static string NewFolder()
        {
            string strPath = Path.Combine(Path.GetTempPath(), "ostmerge-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strPath);
            return strPath;
        }

        /// <summary>Writes p_strText at p_strFolder/p_strName (sub-folders made) and returns the path.</summary>
        public static string File(string p_strFolder, string p_strName, string p_strText)
        {
            string strPath = Path.Combine(p_strFolder, p_strName);
            Directory.CreateDirectory(Path.GetDirectoryName(strPath));
            System.IO.File.WriteAllText(strPath, p_strText);
            return strPath;
        }
    }
}
