/*
 * Run tests for the Proses button. Each test uses Tool.PrepareRun to tick a list and type a result
 * limit, presses Proses, answers the dialog that follows and waits for the run to end. Visits are
 * counted by the "Sedang memproses" log lines.
 */
using System.Linq;
using Obsalin;
using Sunny.UI;
using Xunit;

namespace ExportersindiaCom.Tests
{
    [Collection("Program")]
    public class ScrapeRunTests
    {
        [Fact]
        public void RunWithLimitThreeVisitsEachTargetAndFillsTheResults()
        {
            Tool.PrepareRun("My Leads", 3);
            Tool.ClickProses();
            // Ui.Answer gives back the dialog's message, so this also checks which dialog the run
            // ended with.
            Assert.Equal(CT.Current.Completed, Ui.Answer(true, 120000));
            Tool.WaitRunEnd();
            // A limit of 3 gives exactly three visits and leaves no targets behind.
            Assert.Equal(3, Tool.LogsWith("Sedang memproses"));
            Assert.Empty(Tool.Session.Targets);
            Ui.Run(() =>
            {
                // The detail selectors stay hidden, so the suppliers share one ExtId and one result is kept.
                Assert.Single(Tool.Result.Datas);
                Assert.Contains("/supplier/", Tool.Result.Datas[0].Url);
                Assert.Equal("Agriculture", Tool.Result.Datas[0].Category);
                Assert.Contains("/supplier/", Tool.Browser.WebView.Source.ToString());
                Assert.True(Tool.Get<UIButton>("BtnExportToExcel").Visible);
            });
        }

        [Fact]
        public void AnEmptyLimitRunsWithTheLimitTypedBefore()
        {
            Tool.PrepareRun("My Leads", 2);
            // Clearing the limit box before starting still gives two visits, the limit PrepareRun
            // typed.
            Ui.Run(() => Tool.Get<UITextBox>("LimitResults").Text = "");
            Tool.ClickProses();
            Assert.Equal(CT.Current.Completed, Ui.Answer(true, 120000));
            Tool.WaitRunEnd();
            Assert.Equal(2, Tool.LogsWith("Sedang memproses"));
        }

        [Fact]
        public void ProsesWithoutATickedListWarnsAndStartsNothing()
        {
            Tool.PrepareRun("", 3);
            var starts = Tool.LogsWith(CT.Current.Starting);
            Tool.ClickProses();
            Assert.Equal(CT.Current.SelectListBeforeStart, Ui.Answer(true));
            Tool.WaitRunEnd();
            // Comparing start-log counts from before and after shows that the warning stopped the
            // run before it logged a start.
            Assert.Equal(starts, Tool.LogsWith(CT.Current.Starting));
            Assert.Empty(Tool.Session.Targets);
        }

        [Fact]
        public void PressingAgainStopsTheRunAtItsNextCheck()
        {
            Tool.PrepareRun("My Leads", 3, 1);
            Tool.ClickProses();
            Ui.Until(() => Tool.Result.Datas.Count == 1);
            // The second press comes after the first result is in. The run is expected to log
            // "Berhenti Manual", make fewer than three visits, keep its remaining targets and
            // enable the limit box again.
            Tool.ClickProses();
            Tool.WaitRunEnd();
            Assert.True(Tool.LogsWith("Berhenti Manual") > 0);
            Assert.True(Tool.LogsWith("Sedang memproses") < 3);
            Assert.NotEmpty(Tool.Session.Targets);
            Ui.Run(() => Assert.True(Tool.Get<UITextBox>("LimitResults").Enabled));
        }
    }
}
