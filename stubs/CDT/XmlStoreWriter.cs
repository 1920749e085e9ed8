// Part of the stand-in for the maker's writer libraries (CDT.Writer): the IWriter that writes the
// plain XML mail store standing in for a PST file (format in XmlStore.cs and the README).
using System;
using System.IO;
using System.Xml;
using CDT.Reader;
using CDT.SysMessagingItems;
using CDT.Writer.SysWriterCommon;

namespace CDT.Writer
{
    internal class XmlStoreWriter : IWriter
    {
        private const int HResultDiskFull = unchecked((int)0x80070070);

        private readonly string m_strFirstPath;
        private readonly long m_lSizeLimit;
        private string m_strPath;
        private int m_iFileNo;
        private XmlDocument m_doc;

        public bool DiskFullContinue { get; set; }

        public event ExportDriveFull OnExportDriveFull;
        public event ExportFailure OnExportFailure;
        public event ExportSuccess OnExportSuccess;
        public event ExportFileNameChanged onExportFileNameChanged;

        /// <summary>
        /// Opens the store at p_strPath (APPEND) or creates it (NEW).
        /// </summary>
        public XmlStoreWriter(CreateWriterParams p_objParams)
        {
            m_strFirstPath = p_objParams.p_strPath;
            m_strPath = m_strFirstPath;
            m_lSizeLimit = p_objParams.SizeLimit;
            if (p_objParams.objMode == Mode.APPEND && File.Exists(m_strPath))
            {
                m_doc = XmlStore.Load(m_strPath);
            }
            else
            {
                m_doc = XmlStore.CreateEmpty();
                Save(XmlStore.ToBytes(m_doc));
            }
        }

        /// <summary>
        /// Creates the folder path (segments split on '\'; "" is the root), reusing folders that exist.
        /// </summary>
        public bool AddFolder(Folder p_objFolder)
        {
            if (p_objFolder == null)
            {
                return false;
            }
            GetFolder(p_objFolder.m_folderPath);
            return Save(XmlStore.ToBytes(m_doc));
        }

        /// <summary>
        /// Writes the item into the folder's path, creating it when needed, and raises
        /// OnExportSuccess or OnExportFailure.
        /// </summary>
        public bool AddItem(Folder p_objFolder, CreateParams p_objCreateParams)
        {
            GenericMessageItem item = p_objCreateParams == null ? null : p_objCreateParams.objGenericMsgItem;
            ItemInfo info = new ItemInfo();
            info.FolderPath = p_objFolder == null ? XmlStore.FolderPathOf(item) : p_objFolder.m_folderPath;
            info.Subject = item == null ? null : XmlStore.SubjectOf(item);
            ItemType? type = item == null ? null : XmlStore.TypeOf(item);
            if (p_objFolder == null || type == null)
            {
                RaiseFailure(info);
                return false;
            }
            info.Type = type.Value;

            XmlElement element = XmlStore.WriteItem(m_doc, item);
            GetFolder(p_objFolder.m_folderPath).AppendChild(element);
            byte[] bytes = XmlStore.ToBytes(m_doc);
            if (m_lSizeLimit > 0 && bytes.LongLength > m_lSizeLimit && m_doc.SelectNodes("/store/*[not(self::folder)] | //folder/*[not(self::folder)]").Count > 1)
            {
                // The item does not fit: the file keeps what it had, the item starts the next file.
                element.ParentNode.RemoveChild(element);
                if (!Save(XmlStore.ToBytes(m_doc)))
                {
                    RaiseFailure(info);
                    return false;
                }
                StartNextFile();
                element = XmlStore.WriteItem(m_doc, item);
                GetFolder(p_objFolder.m_folderPath).AppendChild(element);
                bytes = XmlStore.ToBytes(m_doc);
            }
            if (!Save(bytes))
            {
                element.ParentNode.RemoveChild(element);
                RaiseFailure(info);
                return false;
            }
            if (OnExportSuccess != null)
            {
                OnExportSuccess(info);
            }
            return true;
        }

        /// <summary>
        /// Every write is already on disk; nothing is held open.
        /// </summary>
        public void Release()
        {
        }

        private void RaiseFailure(ItemInfo p_objInfo)
        {
            if (OnExportFailure != null)
            {
                OnExportFailure(p_objInfo);
            }
        }

        /// <summary>
        /// Goes on in "name_1.pst", "name_2.pst", ... beside the first file.
        /// </summary>
        private void StartNextFile()
        {
            m_iFileNo++;
            m_strPath = Path.Combine(Path.GetDirectoryName(m_strFirstPath),
                Path.GetFileNameWithoutExtension(m_strFirstPath) + "_" + m_iFileNo + Path.GetExtension(m_strFirstPath));
            m_doc = XmlStore.CreateEmpty();
            if (onExportFileNameChanged != null)
            {
                ExportFileInfo info = new ExportFileInfo();
                info.ChangedFileName = m_strPath;
                onExportFileNameChanged(info);
            }
        }

        private XmlElement GetFolder(string p_strFolderPath)
        {
            XmlElement parent = m_doc.DocumentElement;
            foreach (string strName in (p_strFolderPath ?? string.Empty).Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
            {
                XmlElement found = null;
                foreach (XmlNode node in parent.ChildNodes)
                {
                    XmlElement child = node as XmlElement;
                    if (child != null && XmlStore.IsFolder(child) && string.Equals(XmlStore.FolderName(child), strName, StringComparison.OrdinalIgnoreCase))
                    {
                        found = child;
                        break;
                    }
                }
                if (found == null)
                {
                    found = m_doc.CreateElement(XmlStore.FolderElement);
                    found.SetAttribute("name", strName);
                    parent.AppendChild(found);
                }
                parent = found;
            }
            return parent;
        }

        /// <summary>
        /// Writes the file. A full drive raises OnExportDriveFull and, when DiskFullContinue is
        /// set, tries once more.
        /// </summary>
        private bool Save(byte[] p_bytes)
        {
            for (int iTry = 0; iTry < 2; iTry++)
            {
                try
                {
                    File.WriteAllBytes(m_strPath, p_bytes);
                    return true;
                }
                catch (IOException ex)
                {
                    if (ex.HResult != HResultDiskFull)
                    {
                        throw;
                    }
                    if (OnExportDriveFull != null)
                    {
                        OnExportDriveFull();
                    }
                    if (!DiskFullContinue)
                    {
                        return false;
                    }
                }
            }
            return false;
        }
    }
}
