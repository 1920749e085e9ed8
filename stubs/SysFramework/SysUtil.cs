// Stand-in for the maker's UI kit SysFramework (namespace SysFramework.Tools): SysUtil, its alert
// box, About box and prerequisite check. Alerts are real modal message boxes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SysFramework.Tools
{
    /// <summary>
    /// Message boxes and checks shared by the maker's products.
    /// </summary>
    public static class SysUtil
    {
        /// <summary>
        /// Shows a notice with an OK button.
        /// </summary>
        public static DialogResult ShowAlert(string p_strTitle, string p_strMessage)
        {
            return ShowAlert(p_strTitle, p_strMessage, Choice.OK, IconType.Information);
        }

        /// <summary>
        /// Shows a modal alert and returns the button the user pressed.
        /// </summary>
        public static DialogResult ShowAlert(string p_strTitle, string p_strMessage, Choice p_choice, IconType p_iconType)
        {
            return MessageBox.Show(p_strMessage, p_strTitle, GetButtons(p_choice), GetIcon(p_iconType));
        }

        /// <summary>
        /// Shows a modal alert whose message is preceded by a header line (none when empty).
        /// </summary>
        public static DialogResult ShowAlert(string p_strTitle, string p_strHeader, string p_strMessage, Choice p_choice, IconType p_iconType)
        {
            string strText = p_strMessage;
            if (!string.IsNullOrEmpty(p_strHeader))
            {
                strText = p_strHeader + Environment.NewLine + Environment.NewLine + p_strMessage;
            }
            return ShowAlert(p_strTitle, strText, p_choice, p_iconType);
        }

        /// <summary>
        /// Shows the About box: product, version, web site and copyright year.
        /// </summary>
        public static void ShowAboutUs(string p_strProductName, string p_strVersion, string p_strSite, int p_iYear)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine(p_strProductName);
            text.AppendLine("Version " + p_strVersion);
            text.AppendLine();
            text.AppendLine(p_strSite);
            text.AppendLine();
            text.Append("Copyright \u00A9 " + p_iYear);
            MessageBox.Show(text.ToString(), "About " + p_strProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Checks the prerequisites named in p_requisite and shows what is present and what is
        /// missing. The kit remembers a check made with p_bCheckOnce in Prerequisite.txt beside
        /// the program; its only such caller, the program's menu, deletes that file first, so
        /// this stand-in keeps no such file and always checks.
        /// </summary>
        public static void CheckPrerequisite(Requisite p_requisite, bool p_bCheckOnce)
        {
            List<string> lines = new List<string>();
            bool bAllFound = true;
            if (p_requisite.Outlook)
            {
                bool bFound = IsOutlookInstalled();
                bAllFound &= bFound;
                lines.Add("Microsoft Outlook: " + (bFound ? "installed" : "missing"));
            }
            if (p_requisite.OutlookConfigured)
            {
                bool bFound = IsOutlookProfileConfigured();
                bAllFound &= bFound;
                lines.Add("Outlook profile: " + (bFound ? "configured" : "missing"));
            }
            if (p_requisite.Redemption)
            {
                bool bFound = IsRedemptionPresent(p_requisite.COMLibPath);
                bAllFound &= bFound;
                lines.Add("Redemption library (" + p_requisite.COMLibPath + "): " + (bFound ? "found" : "missing"));
            }

            string strTitle = (p_requisite.CompanyName + " " + p_requisite.ProductName).Trim();
            string strText = "Prerequisites" + Environment.NewLine + Environment.NewLine
                + string.Join(Environment.NewLine, lines.ToArray());
            MessageBox.Show(strText, strTitle, MessageBoxButtons.OK,
                bAllFound ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }

        private static MessageBoxButtons GetButtons(Choice p_choice)
        {
            if (p_choice == Choice.YesNo)
            {
                return MessageBoxButtons.YesNo;
            }
            return MessageBoxButtons.OK;
        }

        private static MessageBoxIcon GetIcon(IconType p_iconType)
        {
            switch (p_iconType)
            {
                case IconType.Question:
                case IconType.Confuse:
                    return MessageBoxIcon.Question;
                case IconType.Error:
                case IconType.Critical:
                    return MessageBoxIcon.Error;
                case IconType.stop:
                    return MessageBoxIcon.Stop;
                case IconType.Warning:
                    return MessageBoxIcon.Warning;
                case IconType.Exc:
                    return MessageBoxIcon.Exclamation;
                default:
                    return MessageBoxIcon.Information;
            }
        }

        /// <summary>
        /// Outlook registers its automation class with the current version under HKCR.
        /// </summary>
        private static bool IsOutlookInstalled()
        {
            return KeyExists(Registry.ClassesRoot, "Outlook.Application\\CurVer");
        }

        /// <summary>
        /// A configured Outlook keeps its mail profiles under HKCU: in the Office key (2013 and
        /// later) or in the Windows Messaging Subsystem key (older versions).
        /// </summary>
        private static bool IsOutlookProfileConfigured()
        {
            string[] profileKeys =
            {
                "Software\\Microsoft\\Office\\16.0\\Outlook\\Profiles",
                "Software\\Microsoft\\Office\\15.0\\Outlook\\Profiles",
                "Software\\Microsoft\\Windows NT\\CurrentVersion\\Windows Messaging Subsystem\\Profiles"
            };
            foreach (string keyName in profileKeys)
            {
                try
                {
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(keyName, false))
                    {
                        if (key != null && key.SubKeyCount > 0)
                        {
                            return true;
                        }
                    }
                }
                catch (Exception)
                {
                    // A key that cannot be read counts as missing.
                }
            }
            return false;
        }

        /// <summary>
        /// The Redemption library is present when its folder holds a Redemption DLL.
        /// </summary>
        private static bool IsRedemptionPresent(string p_strFolder)
        {
            if (string.IsNullOrEmpty(p_strFolder) || !Directory.Exists(p_strFolder))
            {
                return false;
            }
            return Directory.GetFiles(p_strFolder, "*Redemption*.dll").Length > 0;
        }

        private static bool KeyExists(RegistryKey p_root, string p_strKeyName)
        {
            try
            {
                using (RegistryKey key = p_root.OpenSubKey(p_strKeyName, false))
                {
                    return key != null;
                }
            }
            catch (Exception)
            {
                // A key that cannot be read counts as missing.
                return false;
            }
        }
    }
}
