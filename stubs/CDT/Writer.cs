// Stand-in for the maker's writer libraries CDT.Writer (the writer interface IWriter, its
// parameter classes, events and enums) and CDT.WriterManager (the plug-in loader). No library
// writes PST files; the loader creates the stand-in writer of the XML store (XmlStoreWriter.cs),
// or for a destination folder the export writer (FileExportWriter.cs).
using System;
using System.IO;
using CDT.SysMessagingItems;

namespace CDT.Writer
{
    public delegate void ExportDriveFull();
    public delegate void ExportFailure(ItemInfo p_objItemInfo);
    public delegate void ExportSuccess(ItemInfo p_objItemInfo);
    public delegate void ExportFileNameChanged(ExportFileInfo p_objExportFileInfo);

    /// <summary>
    /// Item types of ItemInfo. The short names are the same values under the names some callers use.
    /// </summary>
    public enum ItemType
    {
        MAIL,
        APPOINTMENT,
        CONTACT,
        DISTLIST,
        JOURNAL,
        NOTE,
        TASK,
        Attachment,
        Mail = MAIL,
        Cal = APPOINTMENT,
        Con = CONTACT,
        DL = DISTLIST,
        Jrnl = JOURNAL,
        Task = TASK
    }

    public enum Export_Mode
    {
        Express
    }

    /// <summary>
    /// Sent with OnExportSuccess / OnExportFailure for each item.
    /// </summary>
    public class ItemInfo
    {
        public ItemType Type;
        public string EmlPath;
        public string FolderPath;
        public string Subject;
    }

    /// <summary>
    /// Sent with onExportFileNameChanged when the writer goes on in a new file.
    /// </summary>
    public class ExportFileInfo
    {
        public string ChangedFileName;
    }

    /// <summary>
    /// Parameters of IWriter.AddItem. The XML store writer reads objGenericMsgItem only; the
    /// export writer also the destination file, pdfPageDetails, the Show* flags and HtmlContent.
    /// </summary>
    public class CreateParams
    {
        public string TempStorageFolderPath;
        public GenericMessageItem objGenericMsgItem;
        public string DestinationFileNameWithoutExtension;
        public string DestinationFolderPath;
        public string ShortFolderPath;
        public SysWriterCommon.PDFSettings pdfPageDetails;
        public bool ShowSubject;
        public bool ShowCC;
        public bool ShowDate;
        public bool ShowImages;
        public bool ShowReceiver;
        public bool ShowAttachment;
        public bool ShowRfcHeaders;
        public string HtmlContent;
        public Export_Mode ExportMode;
    }

    /// <summary>
    /// A mail store writer. AddFolder and AddItem write at once and raise their events on the
    /// caller's thread before they return.
    /// </summary>
    public interface IWriter
    {
        bool DiskFullContinue { get; set; }

        event ExportDriveFull OnExportDriveFull;
        event ExportFailure OnExportFailure;
        event ExportSuccess OnExportSuccess;
        event ExportFileNameChanged onExportFileNameChanged;

        bool AddFolder(Folder p_objFolder);
        bool AddItem(Folder p_objFolder, CreateParams p_objCreateParams);
        void Release();
    }
}

namespace CDT.Writer.SysWriterCommon
{
    public enum Mode
    {
        NEW,
        APPEND
    }

    /// <summary>
    /// Creation parameters of a writer: the output file, new or appended, and the size (bytes)
    /// past which the writer goes on in a new file (0: no limit).
    /// </summary>
    public class CreateWriterParams
    {
        public string OutlooProfileName;
        public string p_strPath;
        public Mode objMode;
        public long SizeLimit;
    }

    public class PDFSettings
    {
        public string Top_Margin;
        public string Left_Margin;
        public string Bottom_Margin;
        public string Right_Margin;
        public string Paper_Size;
        public string Paper_Orientation;
        public bool MIMEView;
    }
}

namespace CDT.WriterManager
{
    using CDT.Writer.SysWriterCommon;

    /// <summary>
    /// Loads writer plug-ins. The plug-in names come from the encrypted writer list, which is not
    /// decoded, so the names are ignored: a path of an existing folder (the Export dialog's
    /// destination) gets the export writer (FileExportWriter.cs), any other path the stand-in XML
    /// store writer.
    /// </summary>
    public class WriterManager
    {
        /// <summary>
        /// Returns a writer (IWriter) for the CreateWriterParams in p_args[0].
        /// </summary>
        public object GetWriter(string p_strDllPath, string p_strClassName, object[] p_args)
        {
            CreateWriterParams objParams = null;
            if (p_args != null && p_args.Length > 0)
            {
                objParams = p_args[0] as CreateWriterParams;
            }
            if (objParams == null || string.IsNullOrEmpty(objParams.p_strPath))
            {
                throw new ArgumentException("The writer needs CreateWriterParams with the output path as its first argument.");
            }
            if (Directory.Exists(objParams.p_strPath))
            {
                return new CDT.Writer.FileExportWriter(objParams);
            }
            return new CDT.Writer.XmlStoreWriter(objParams);
        }
    }
}
