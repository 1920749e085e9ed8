/*
 * Builds a MainForm with the "DEMO" license type on the shared test UI thread and shows it. It
 * then checks the demo title, the four wizard tabs in order, and the presenter.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RalvoVik.Tests
{
    public class StartTests
    {
        [Fact]
        public void TrialStartShowsDemoWindowWithWizardTabs()
        {
            Ui.Run(() =>
            {
                using (MainForm form = new MainForm("DEMO", "100"))
                {
                    Assert.False(form.IsDisposed);
                    form.Show();
                    Application.DoEvents();
                    Assert.Equal("PrinoVex OST Merge v4.0 - Demo Version", form.Text);
                    // Searches nested controls too; Single fails unless exactly one TabControl has
                    // that name.
                    TabControl tabs = form.Controls.Find("tabMergeOST", true).OfType<TabControl>().Single();
                    Assert.Equal(new[] { "tpAdd", "tpMerge", "tbFilter", "tbMergeJoin" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Name));
                    Assert.NotNull(form.m_objMainFormPresenter);
                }
            });
        }
    }
}
