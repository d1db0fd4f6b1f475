/*
 * Checks that the started program shows the tool window with its category choices, save-to lists,
 * opening listing page and result tabs.
 */
using System.Linq;
using Obsalin;
using Sunny.UI;
using Xunit;

namespace ExportersindiaCom.Tests
{
    /// <summary>
    /// Shares the fixture that ends the program's UI thread once the collection's tests finish.
    /// </summary>
    [Collection("Program")]
    public class StartTests
    {
        [Fact]
        public void ProgramOpensTheToolWithListsCategoriesAndTheListing()
        {
            // Waits up to a minute for the browser, lists and Proses button before reading
            // controls.
            Tool.Ready();
            // Reads run on the program's UI thread.
            Ui.Run(() =>
            {
                Assert.Contains(Tool.Form, Ui.Main.Controls.Find("FrmExportersindiaCom", true));
                Assert.Equal(12, Tool.Get<UIComboBox>("Category").Items.Count);
                Assert.Contains(Tool.SaveToList.Nodes.Descendants(), n => n.Text == "My Leads");
                // The list must sit under its Agriculture parent, not at the top level.
                Assert.Contains(Tool.SaveToList.Nodes.Descendants(), n => n.Text == "Rice Buyers" && n.Parent.Text == "Agriculture");
                Assert.Equal(Tool.Browser.Cfg.OpeningUrl, Tool.Browser.WebView.Source.ToString());
                Assert.Contains("search_cat=", Tool.Browser.Cfg.OpeningUrl);
                Assert.Equal(new[] { "Proses", "Hasil", "Log" }, Tool.Get<UITabControl>("Tab1").TabPages.Cast<System.Windows.Forms.TabPage>().Select(t => t.Text));
            });
        }
    }
}
