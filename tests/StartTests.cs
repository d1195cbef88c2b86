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
                TabControl tabs = form.childDockPanel1.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<TabControl>()).Single();
                Assert.Equal(new[] { "Detail", "List" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Same(form.childDockPanel1.childListPanel1, tabs.TabPages[1].Controls[0]);
            });
        }
    }
}
