/*
 * Starts the entry through the host launcher on a fresh store and checks that its form holds both
 * panels, and that the dock panel's tabs read Detail then List.
 */
using System.Linq;
using System.Windows.Forms;
using Erp.UI.App.PartAttrClassEntry;
using Xunit;

namespace PartAttrClassEntry.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheEntryStartsAsTheHostStartsItAndShowsItsPanels()
        {
            Ui.Run(() =>
            {
                PartAttrClassForm form = Ui.Start();
                Assert.Contains(form.detailPanel1, form.Controls.Cast<Control>());
                Assert.Contains(form.childDockPanel1, form.Controls.Cast<Control>());
                TabControl tabs = Ui.Tabs(form);
                Assert.Equal(new[] { "Detail", "List" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                // Index 1 is the List tab, so the child list panel must be its first control.
                Assert.Same(form.childDockPanel1.childListPanel1, tabs.TabPages[1].Controls[0]);
            });
        }
    }
}
