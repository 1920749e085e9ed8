/*
 * Exercises the main form's Help menu items and its first-run prerequisite check, reading the menu
 * items through reflection because they are non-public fields of MainForm. Two tests edit the test
 * host's config file and restore it in finally blocks, calling ReloadConfig after each write so
 * that the next read sees the change. Prerequisites holds the start of the text that
 * SysUtil.CheckPrerequisite builds when neither Outlook nor an Outlook profile is found in the
 * registry.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RalvoVik.Tests
{
    public class MenuTests
    {
        /// <summary>
        /// The boxes use Environment.NewLine, so the tests strip carriage returns before comparing
        /// with this LF-only prefix. The prefix stops before the Redemption folder path.
        /// </summary>
        private const string Prerequisites = "Prerequisites\n\nMicrosoft Outlook: missing\nOutlook profile: missing\nRedemption library (";

        private static ToolStripMenuItem Item(MainForm p_form, string p_strName)
        {
            // Looks up a non-public instance field by name. A wrong name makes GetField return
            // null, and the test then fails on GetValue.
            return (ToolStripMenuItem)typeof(MainForm).GetField(p_strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p_form);
        }

        [Fact]
        public void HelpMenuLinksStaySilentWithoutBrowserAboutAndPrerequisiteShowTheirBoxes()
        {
            string strMarker = Path.Combine(Application.StartupPath, "Prerequisite.txt");
            // A leftover Prerequisite.txt is written first so the test can show that the menu's
            // prerequisite check deletes it.
            File.WriteAllText(strMarker, "stale");
            List<string> texts = null;
            try
            {
                Ui.WithMainForm(form =>
                {
                    Assert.True(Item(form, "buyToolStripMenuItem").Enabled);
                    texts = Ui.Answering(DialogResult.OK, () =>
                    {
                        Item(form, "helpToolStripMenuItem1").PerformClick();
                        Item(form, "supportToolStripMenuItem").PerformClick();
                        Item(form, "buyToolStripMenuItem").PerformClick();
                        Item(form, "ToolStripMenuItem_AboutUs").PerformClick();
                        Item(form, "prerequisiteToolStripMenuItem").PerformClick();
                    });
                    Assert.True(form.Visible);
                });
                // Only the About and Prerequisite items show boxes; the Help, Support and Buy
                // clicks add no text.
                Assert.Equal(2, texts.Count);
                Assert.Equal("PrinoVex OST Merge\nVersion 4.0\n\nhttp://www.product-site.example/ost/merge/\n\nCopyright \u00A9 2020", texts[0].Replace("\r", ""));
                Assert.StartsWith(Prerequisites, texts[1].Replace("\r", ""));
                Assert.False(File.Exists(strMarker));
            }
            finally
            {
                // Deleted again in finally so that a failed assertion leaves no marker behind for
                // later tests.
                File.Delete(strMarker);
            }
        }

        [Fact]
        public void BuyIsEnabledInDemoOnly()
        {
            // With the FULL license type the Buy item is disabled.
            Ui.WithMainForm(form => Assert.False(Item(form, "buyToolStripMenuItem").Enabled), "FULL");
        }

        /// <summary>Reads the config file again: Mono caches it, and its RefreshSection does nothing.</summary>
        private static void ReloadConfig()
        {
            // configSystem is a non-public static field of ConfigurationManager; setting its cfg
            // field to null drops the cached settings.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(system, null);
        }

        [Fact]
        public void FirstRunChecksPrerequisitesOnceAndClearsIsFirstRunInConfig()
        {
            string strConfig = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            string strOriginal = File.ReadAllText(strConfig);
            List<string> first = null;
            List<string> second = null;
            try
            {
                // Switching IsFirstRun to true makes the next MainForm run the first-run
                // prerequisite check.
                File.WriteAllText(strConfig, strOriginal.Replace("key=\"IsFirstRun\" value=\"false\"", "key=\"IsFirstRun\" value=\"true\""));
                ReloadConfig();
                Ui.Run(() => first = Ui.Answering(DialogResult.OK, () => new MainForm("DEMO", "100").Dispose()));
                // The first form writes IsFirstRun back to false, so the second form is expected
                // to show no box.
                Assert.Contains("key=\"IsFirstRun\" value=\"false\"", File.ReadAllText(strConfig));
                ReloadConfig();
                Ui.Run(() => second = Ui.Answering(DialogResult.OK, () => new MainForm("DEMO", "100").Dispose()));
            }
            finally
            {
                File.WriteAllText(strConfig, strOriginal);
                ReloadConfig();
            }
            // The first form shows exactly one box, the prerequisite list; Assert.Single also
            // fails on zero boxes or on two.
            Assert.StartsWith(Prerequisites, Assert.Single(first).Replace("\r", ""));
            Assert.Empty(second);
        }

        [Fact]
        public void StartWithoutTheIsFirstRunSettingStillBuildsThePresenter()
        {
            string strConfig = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            string strOriginal = File.ReadAllText(strConfig);
            try
            {
                // Removing the whole setting line tests a config that has no IsFirstRun key at
                // all.
                File.WriteAllText(strConfig, strOriginal.Replace("<add key=\"IsFirstRun\" value=\"false\" />", ""));
                ReloadConfig();
                Ui.Run(() =>
                {
                    using (MainForm form = new MainForm("DEMO", "100"))
                        Assert.NotNull(form.m_objMainFormPresenter);
                });
            }
            finally
            {
                File.WriteAllText(strConfig, strOriginal);
                ReloadConfig();
            }
        }
    }
}
