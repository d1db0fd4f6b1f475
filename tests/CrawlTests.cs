/*
 * Crawl tests for the exportersindia crawler that act only through its windows. SetLocation picks
 * a place in the settings dialog. CrawlAt saves it with Find, waits until the stored website row
 * carries that place, runs the crawl body and always restarts the tool afterwards. Crawl presses
 * the main toolbar's first item and waits until one more "Task has been Finish" log line appears.
 * The assertions then read the stored leads from Lead_Repository by title or source.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Obsalin;
using Sunny.UI;
using Xunit;

namespace ExportersindiaCom.Tests
{
    [Collection("Program")]
    public class CrawlTests
    {
        static void SetLocation(string location)
        {
            Tool.Ready();
            // The click is posted with BeginInvoke rather than run and waited for, so this thread
            // is free to reach Ui.OnDialog and fill the dialog the click opens.
            Ui.Main.BeginInvoke(new Action(() => Tool.Get<UIButton>("BtSetting").PerformClick()));
            Ui.OnDialog<FrmSetting>(form =>
            {
                form.cmbLocation.SelectedItem = location;
                form.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
            // Waiting until the settings form is hidden again makes sure OK has been handled
            // before the caller presses Find.
            Ui.Until(() => !FrmMain.FrmSetting.Visible);
        }

        static void Crawl()
        {
            Tool.Ready();
            // The count is taken before the click so that a finish line left by an earlier crawl
            // cannot end the wait. Only a count above done does.
            var done = Tool.LogsWith("Task has been Finish");
            // StatusStrip derives from ToolStrip, so it is excluded here to reach the real
            // toolbar. Its first item starts the crawl.
            Ui.Run(() => Ui.Main.Controls.OfType<ToolStrip>().First(s => !(s is StatusStrip)).Items[0].PerformClick());
            Ui.Until(() => Tool.LogsWith("Task has been Finish") > done, 240000);
        }

        /// <summary>
        /// Blocks on the repository query for the row of website "FrmExportersindiaCom". It gives
        /// null when there is no such row, which is why CrawlAt reads it with ?.
        /// </summary>
        static Pluginsetting Setting() =>
            new Wbsetting_Repository().RetrieveAsync(x => x.Website == "FrmExportersindiaCom").Result.FirstOrDefault();

        /// <summary>Saves the location and the website setting (Find), then runs the crawl body.</summary>
        static void CrawlAt(string location, Action crawl)
        {
            SetLocation(location);
            Ui.Run(() => Tool.Get<UIButton>("BtnFind").PerformClick());
            // Waiting on the stored row rather than on the screen makes sure Find has written the
            // location before the crawl reads it.
            Ui.Until(() => Setting()?.Location == location);
            try
            {
                crawl();
            }
            finally
            {
                // The restart sits in finally, so a failed assertion inside the crawl still leaves
                // the next test a freshly started program.
                Tool.Restart();
            }
        }

        [Fact]
        public void CrawlStoresTheSearchLeadsAndAnotherKeywordInTheSamePlaceAddsNoCopy()
        {
            CrawlAt("Mumbai", CrawlTwice);
        }

        [Fact]
        public void ALeadFoundAgainInTheStatesOtherPlaceIsCopiedWithThatPlace()
        {
            CrawlAt("Maharashtra", Crawl);
            var greenfield = Lead_Repository.Select("Title='Greenfield Agro Traders Maharashtra'").Result;
            // The same lead title is expected twice, once for each place of the state, with the
            // keyword carrying the place: "Grain Suppliers Mumbai / Mumbai" and "Grain Suppliers
            // Pune / Pune".
            Assert.Equal(new[] { "Grain Suppliers Mumbai / Mumbai", "Grain Suppliers Pune / Pune" }, greenfield.Select(x => x.Keyword + " / " + x.GeoLocation).OrderBy(x => x));
        }

        [Fact]
        public void IndiaCrawlGoesOnAfterItsPlaceIsSearchedAndKeepsTheLastPage()
        {
            CrawlAt("India", () =>
            {
                Crawl();
                // Each round after the first has no place left in its list: India itself is searched.
                Assert.Equal(0, Tool.LogsWith("ERROR"));
            });
            // The search has one page, so it is the last: its lead is stored all the same.
            var hilltop = Lead_Repository.Select("Title='Hilltop Tea Estates'").Result;
            Assert.Equal("Tea Exporters", Assert.Single(hilltop).Category);
        }

        static void CrawlTwice()
        {
            Crawl();
            // Controls.Find searches the main window recursively. The assertion expects the
            // crawler form to be gone from it once the crawl ends.
            Assert.False(Ui.Run(() => Ui.Main.Controls.Find("FrmExportersindiaCom", true).Contains(Tool.Form)));
            var first = Lead_Repository.Select("Source='FrmExportersindiaCom'").Result;
            Assert.Contains(first, x => x.Title == "Greenfield Agro Traders Mumbai" && x.Keyword == "Grain Suppliers Mumbai");
            Assert.Contains(first, x => x.Title == "Blue River Grains Mumbai" && x.LeadUrl.EndsWith("/supplier/blue-river-grains"));

            // The keyword is changed between two crawls. Restarting first gives the second Crawl a
            // fresh window, whose Tool.Ready comes after the update below.
            Tool.Restart();
            var setting = Setting();
            setting.TitleDT = "Rice Exporters";
            new Wbsetting_Repository().UpdateAsync(setting).Wait();
            Crawl();
            // Found again in the same place under the new keyword: no copy.
            var greenfield = Lead_Repository.Select("Title='Greenfield Agro Traders Mumbai'").Result;
            Assert.Equal("Grain Suppliers Mumbai", Assert.Single(greenfield).Keyword);
            // A lead new to the second crawl gets the new keyword joined to the place. "Rice
            // Exporters" in Mumbai gives "Rice Exporters Mumbai".
            Assert.Contains(Lead_Repository.Select("Title='Sunrise Harvest Exports Mumbai'").Result, x => x.Keyword == "Rice Exporters Mumbai");
        }

        [Fact]
        public void FindWithoutALocationWritesTheError()
        {
            Tool.Ready();
            // Deleting the saved crawl settings leaves no location to save. The row count is taken
            // first, so the last assertion proves that Find wrote no row while reporting the
            // error.
            File.Delete(Path.Combine(App.PathData, "crawl-settings.json"));
            var rows = new Wbsetting_Repository().RetrieveAsync(x => true).Result.Count;
            Ui.Run(() => Tool.Get<UIButton>("BtnFind").PerformClick());
            Ui.Until(() => File.Exists(ErrorFile.Path) && File.ReadAllText(ErrorFile.Path).Contains("Location is munitiple"));
            Assert.Equal(rows, new Wbsetting_Repository().RetrieveAsync(x => true).Result.Count);
        }
    }
}
