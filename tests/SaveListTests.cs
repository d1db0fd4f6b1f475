/*
 * Save-to-list tests on the tree in Tool.SaveToList. AddList sets the control's "showingSummary"
 * field to false, types a name into the control's first TextBox and presses BtnAddList. Node then
 * looks the list up by its text among all descendant nodes. The tests read the list's id and
 * result count from the node's ImageKey and count log lines before and after each action.
 */
using System.Linq;
using System.Windows.Forms;
using Obsalin;
using Sunny.UI;
using Xunit;

namespace ExportersindiaCom.Tests
{
    [Collection("Program")]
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
            // Ticks make the name new on each run, so the add is never taken for a duplicate.
            var name = "Export Buyers " + System.DateTime.Now.Ticks;
            AddList(name);
            Ui.Until(() => Node(name) != null);
            // A new list's ImageKey is the session's list id followed by its result count in
            // parentheses, here " (0)".
            Ui.Run(() => Assert.Equal(Tool.Session.MyNoBoxlstId + " (0)", Node(name).ImageKey));
        }

        [Fact]
        public void DuplicateNamePostsNothingAndLogsIt()
        {
            // The duplicate log count is read first, so the wait below is for exactly one more
            // line.
            var duplicates = Tool.LogsWith(CT.Current.DupplicateList);
            AddList("Follow Up");
            Ui.Until(() => Tool.LogsWith(CT.Current.DupplicateList) == duplicates + 1);
            Ui.Run(() => Tool.Get<UISymbolButton>("BtnRefreshList").PerformClick());
            Ui.Until(() => Node("Follow Up") != null);
            // After a refresh the existing "Follow Up" list must still appear only once, so the
            // duplicate posted nothing.
            Ui.Run(() => Assert.Single(Tool.SaveToList.Nodes.Descendants(), n => n.Text == "Follow Up"));
        }

        [Fact]
        public void ServerRefusalIsLoggedWithItsMessage()
        {
            var errors = Tool.LogsWith(CT.Current.ErrorRequest);
            // "follow up" differs from the existing "Follow Up" only in case. The test expects the
            // server's refusal, logged with the name in Type, instead of the duplicate log line,
            // and no node for it.
            AddList("follow up");
            Ui.Until(() => Tool.LogsWith(CT.Current.ErrorRequest) == errors + 1);
            Ui.Run(() => Assert.Contains(Tool.Log.Datas, x => x.Message == CT.Current.ErrorRequest && x.Type.Contains("follow up")));
            Ui.Run(() => Assert.Null(Node("follow up")));
        }

        [Fact]
        public void RunResultsReachTheTickedListOnTheServer()
        {
            var name = "Uploads " + System.DateTime.Now.Ticks;
            AddList(name);
            Ui.Until(() => Node(name) != null);
            // The run is limited to one result and ticks the new list. After the completion
            // answer, every result must have Progres 2 and the list's count must turn to (1).
            Tool.PrepareRun(name, 1);
            Tool.ClickProses();
            Ui.Answer(true, 120000);
            Tool.WaitRunEnd();
            Ui.Run(() => Assert.All(Tool.Result.Datas, x => Assert.Equal(2, x.Progres)));
            Ui.Run(() => Tool.Get<UISymbolButton>("BtnRefreshList").PerformClick());
            Ui.Until(() => Node(name)?.ImageKey.EndsWith("(1)") == true);
        }
    }
}
