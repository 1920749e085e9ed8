/*
 * Loads an XML output store and walks its nested folder elements recursively. It maps each
 * backslash-joined folder path to item descriptions: element name, a colon, then the subject,
 * fullName and dlName attributes run together, plus a note's text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace RalvoVik.Tests
{
    /// <summary>Reads an output store: the items of each folder path.</summary>
    static class Store
    {
        /// <summary>Folder path ("Inbox\Projects", "" for the top) to the subjects (or names) of its items.</summary>
        public static Dictionary<string, List<string>> Items(string p_strPath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(p_strPath);
            Dictionary<string, List<string>> result = new Dictionary<string, List<string>>();
            Walk(doc.DocumentElement, "", result);
            return result;
        }

        private static void Walk(XmlElement p_folder, string p_strPath, Dictionary<string, List<string>> p_result)
        {
            List<string> items = new List<string>();
            foreach (XmlElement child in p_folder.ChildNodes.OfType<XmlElement>())
            {
                // A Projects folder inside Inbox gets the path Inbox\Projects, and a top-level
                // folder gets just its name.
                if (child.Name == "folder")
                    Walk(child, (p_strPath.Length == 0 ? "" : p_strPath + "\\") + child.GetAttribute("name"), p_result);
                else
                    items.Add(child.Name + ":" + (child.GetAttribute("subject") + child.GetAttribute("fullName") + child.GetAttribute("dlName") + (child.Name == "note" ? child.InnerText : "")));
            }
            // Empty named folders still appear, but the root entry "" appears only if it holds
            // items.
            if (p_strPath.Length > 0 || items.Count > 0)
                p_result[p_strPath] = items;
        }
    }
}
