// Stand-in for the maker's mail library CDT.MailExaminerCommon (shared parameter classes, enums,
// report details and the XML-list helpers of the reader/writer plug-ins). Only the members the
// program uses exist. FileProtection decodes nothing: the encrypted plug-in lists are not read.
using System;

namespace CDT.MailExaminerCommon
{
    /// <summary>
    /// How the reader delivers items: for preview only or for saving. The stand-in reader
    /// delivers full items in both modes.
    /// </summary>
    public enum Mode
    {
        ePreview,
        eSaving
    }

    /// <summary>
    /// What Scan walks. The stand-in store is one file, so every value means "the whole file".
    /// </summary>
    public enum ScanType
    {
        eAllFilesInFolder
    }

    /// <summary>
    /// Item types a reader raises; a false flag leaves that type out.
    /// </summary>
    public class CheckItemType
    {
        public bool bCkhMail;
        public bool bCkhCalendar;
        public bool bCkhContact;
        public bool bCkhDistList;
        public bool bCkhJournal;
        public bool bCkhTask;
        public bool bCkhNote;
    }

    /// <summary>
    /// Item filter of a GetParams. Only ObjChkItemType is honoured by the stand-in reader.
    /// </summary>
    public class FilterOption
    {
        public bool bIsEmailFilter;
        public bool bIsCalFilter;
        public bool bIsHTML;
        public bool bIsTaskFilter;
        public CheckItemType ObjChkItemType;
    }

    /// <summary>
    /// Parameters of IReader2.GetFolderItems.
    /// </summary>
    public class GetParams
    {
        public Mode EnumMode;
        public bool IsCalculateMD5;
        public bool PreviewAll;
        public FilterOption ObjectFilter;
    }

    /// <summary>
    /// Parameters of IReader2.Scan.
    /// </summary>
    public class ScanParams
    {
        public ScanType m_objScanType;
        public GetParams m_objGetParams;
        public bool m_bMaintainFolderHiearchy;
        public bool m_bSkipSystemFolders;
        public CheckItemType m_ObjScanObjectList;
    }

    /// <summary>
    /// Creation parameters of a reader: the source file and a working folder.
    /// </summary>
    public class CreateParam
    {
        public string m_strSourcePath;
        public string m_strDestinationPath;
    }

    /// <summary>
    /// Sent with eFolderItemsCompletion once a folder's items have all been raised.
    /// </summary>
    public class ClsFolderCompletion
    {
        /// <summary>Number of items raised for the folder.</summary>
        public uint m_uiFolderItemsCnt;
    }

    /// <summary>
    /// Reads the maker's encrypted XML lists. The stand-in decodes nothing.
    /// </summary>
    public class FileProtection
    {
        /// <summary>
        /// Returns the decrypted XML text of the list at p_strPath. The lists are encrypted and no
        /// decoder exists here, so the result is always empty; every caller then treats the list
        /// as absent (no plug-in names, no search-grid layout).
        /// </summary>
        public string DecryptXMLFile(string p_strPath)
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Attribute names of the reader/writer entries in the plug-in lists.
    /// </summary>
    public static class RdrWriXMlAttributes
    {
        public const string Name = "Name";
        public const string Dll = "Dll";
        public const string ClassName = "ClassName";
        public const string Version = "Version";
    }

    /// <summary>
    /// Reader names used in the reader list.
    /// </summary>
    public static class ReaderNames
    {
        public const string OSTReader = "OST";
    }

    public enum m_ReportFormat { Pdf, Csv }

    public enum ReportType { ExportReport, ErrorEventReport }

    public class ReportDetails
    {
        public m_ReportFormat m_format;
        public string m_reportPath;
        public string m_Source;
        public string m_Destination;
        public ReportType m_ReportType;
    }
}
