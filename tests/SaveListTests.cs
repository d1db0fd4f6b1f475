using System.Linq;
using System.Windows.Forms;
using Obsalin;
using Sunny.UI;
using Xunit;

namespace ExportersindiaCom.Tests
{
    public class SaveListTests
    {
        static void AddList(string name)
        {
            Tool.Ready();
            Ui.Run(() =>
            {
                Ui.Set(Tool.SaveToList, "showingSummary", false);
                Tool.SaveToList.Controls.OfType<TextBox>().First().Text = name;
                Tool.Get<UISymbolButton>("BtnAddList").PerformClick();
            });
        }

        static TreeNode Node(string name) => Tool.SaveToList.Nodes.Descendants().FirstOrDefault(n => n.Text == name);

        [Fact]
        public void AddedListAppearsAfterTheRefreshWithItsId()
        {
            AddList("Export Buyers");
            Ui.Until(() => Node("Export Buyers") != null);
            Ui.Run(() => Assert.Equal(Tool.Session.MyNoBoxlstId + " (0)", Node("Export Buyers").ImageKey));
        }

        [Fact]
        public void DuplicateNamePostsNothingAndLogsIt()
        {
            var duplicates = Tool.LogsWith(CT.Current.DupplicateList);
            AddList("Follow Up");
            Ui.Until(() => Tool.LogsWith(CT.Current.DupplicateList) == duplicates + 1);
            Ui.Run(() => Tool.Get<UISymbolButton>("BtnRefreshList").PerformClick());
            Ui.Until(() => Node("Follow Up") != null);
            Ui.Run(() => Assert.Single(Tool.SaveToList.Nodes.Descendants(), n => n.Text == "Follow Up"));
        }

        [Fact]
        public void RunResultsReachTheTickedListOnTheServer()
        {
            AddList("Uploads");
            Ui.Until(() => Node("Uploads") != null);
            Tool.PrepareRun("Uploads", 1);
            Tool.ClickProses();
            Ui.Answer(true, 120000);
            Tool.WaitRunEnd();
            Ui.Run(() => Assert.All(Tool.Result.Datas, x => Assert.Equal(2, x.Progres)));
            Ui.Run(() => Tool.Get<UISymbolButton>("BtnRefreshList").PerformClick());
            Ui.Until(() => Node("Uploads")?.ImageKey.EndsWith("(1)") == true);
        }
    }
}
