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
            Ui.Main.BeginInvoke(new Action(() => Tool.Get<UIButton>("BtSetting").PerformClick()));
            Ui.OnDialog<FrmSetting>(form =>
            {
                form.cmbLocation.SelectedItem = location;
                form.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
            Ui.Until(() => !FrmMain.FrmSetting.Visible);
        }

        static void Crawl()
        {
            Tool.Ready();
            var done = Tool.LogsWith("Task has been Finish");
            Ui.Run(() => Ui.Main.Controls.OfType<ToolStrip>().First(s => !(s is StatusStrip)).Items[0].PerformClick());
            Ui.Until(() => Tool.LogsWith("Task has been Finish") > done, 240000);
        }

        static Pluginsetting Setting() =>
            new Wbsetting_Repository().RetrieveAsync(x => x.Website == "FrmExportersindiaCom").Result.FirstOrDefault();

        [Fact]
        public void CrawlStoresTheSearchLeadsAndAnotherKeywordAddsCopies()
        {
            SetLocation("Mumbai");
            Ui.Run(() => Tool.Get<UIButton>("BtnFind").PerformClick());
            Ui.Until(() => Setting()?.Location == "Mumbai");
            try
            {
                CrawlTwice();
            }
            finally
            {
                Tool.Restart();
            }
        }

        static void CrawlTwice()
        {
            Crawl();
            Assert.False(Ui.Run(() => Ui.Main.Controls.Find("FrmExportersindiaCom", true).Contains(Tool.Form)));
            var first = Lead_Repository.Select("Source='FrmExportersindiaCom'").Result;
            Assert.Contains(first, x => x.Title == "Greenfield Agro Traders Mumbai" && x.Keyword == "Grain Suppliers Mumbai");
            Assert.Contains(first, x => x.Title == "Blue River Grains Mumbai" && x.LeadUrl.EndsWith("/supplier/blue-river-grains"));

            Tool.Restart();
            var setting = Setting();
            setting.TitleDT = "Rice Exporters";
            new Wbsetting_Repository().UpdateAsync(setting).Wait();
            Crawl();
            var greenfield = Lead_Repository.Select("Title='Greenfield Agro Traders Mumbai'").Result;
            // One title, stored again under the new keyword.
            Assert.Equal(new[] { "Grain Suppliers Mumbai", "Rice Exporters Mumbai" }, greenfield.Select(x => x.Keyword).Distinct().OrderBy(x => x));
        }

        [Fact]
        public void FindWithoutALocationWritesTheError()
        {
            Tool.Ready();
            File.Delete(Path.Combine(App.PathData, "crawl-settings.json"));
            var rows = new Wbsetting_Repository().RetrieveAsync(x => true).Result.Count;
            Ui.Run(() => Tool.Get<UIButton>("BtnFind").PerformClick());
            Ui.Until(() => File.Exists(ErrorFile.Path) && File.ReadAllText(ErrorFile.Path).Contains("Location is munitiple"));
            Assert.Equal(rows, new Wbsetting_Repository().RetrieveAsync(x => true).Result.Count);
        }
    }
}
