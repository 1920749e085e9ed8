// Stand-in for the maker's UI kit SysFramework (namespace SysFramework.Tools): the description of
// the prerequisites a product needs, handed to SysUtil.CheckPrerequisite.
namespace SysFramework.Tools
{
    /// <summary>
    /// What SysUtil.CheckPrerequisite checks, and for which product.
    /// </summary>
    public class Requisite
    {
        /// <summary>
        /// Check that Microsoft Outlook is installed.
        /// </summary>
        public bool Outlook { get; set; }

        /// <summary>
        /// Check that an Outlook profile is configured.
        /// </summary>
        public bool OutlookConfigured { get; set; }

        /// <summary>
        /// Check that the Redemption library is present in COMLibPath.
        /// </summary>
        public bool Redemption { get; set; }

        public string CompanyName { get; set; }

        public string ProductName { get; set; }

        /// <summary>
        /// Folder that holds the Redemption library.
        /// </summary>
        public string COMLibPath { get; set; }
    }
}
