using System.Resources;

namespace RalvoVik.Classes
{
    /// <summary>
    /// The application's string table and the strings read from it.
    /// </summary>
    public static class ResourceFile
    {
        /// <summary>
        /// Set once by MainForm.LaunchApplication.
        /// </summary>
        public static ResourceManager ResourceStrManager = null;

        /// <summary>
        /// Application name from the string table, or null when the table does not hold it.
        /// </summary>
        public static string APP_NAME
        {
            get
            {
                return ResourceStrManager.GetString("APP_NAME");
            }
        }
    }
}
