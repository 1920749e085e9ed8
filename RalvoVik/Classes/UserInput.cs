using System.IO;
using System.Windows.Forms;

namespace RalvoVik.Classes
{
    /// <summary>
    /// Names of the encrypted list that lays out the columns of the search grid.
    /// </summary>
    public static class UserInput
    {
        /// <summary>
        /// Path of the encrypted search grid list in the XML folder next to the exe.
        /// </summary>
        public static readonly string SearchGridXmlFilePath = Path.Combine(Path.Combine(Application.StartupPath, "XML"), "SearchGridList.xml");

        /// <summary>
        /// Element name of one column in the list.
        /// </summary>
        public static readonly string SearchXMLTagName = "Column";

        /// <summary>
        /// Attribute names of a column element.
        /// </summary>
        public static class SearchGridAttributes
        {
            /// <summary>
            /// The attribute holding the column name.
            /// </summary>
            public static readonly string Name = "Name";
        }
    }
}
