/*
 * Session tests that go across a restart. LeaveUnfinishedSessionAndRestart writes a half-done run
 * into the session on the UI thread and restarts, so the next window must answer the
 * SessionNotCompleted prompt. Answering yes continues with the target left over. Answering no
 * starts empty. A separate test checks that the chosen category is kept across a restart.
 */
using System.Collections.Generic;
using Obsalin;
using Sunny.UI;
using Xunit;

namespace ExportersindiaCom.Tests
{
    [Collection("Program")]
    public class SessionTests
    {
        /// <summary>A run broken off in its detail phase: a result taken, a target left; the window then closes.</summary>
        static void LeaveUnfinishedSessionAndRestart()
        {
            Tool.Ready();
            Ui.Run(() =>
            {
                var session = Tool.Session;
                Tool.Result.ClearData();
                Tool.Result.AddData(new Lead { Name = "Greenfield Agro Traders", Url = "http://127.0.0.1:5077/supplier/greenfield-agro-traders", Progres = 2 });
                session.Targets.Clear();
                session.Targets.Add(new LeadTarget { Name = "Blue River Grains", Url = "http://127.0.0.1:5077/supplier/blue-river-grains" });
                // Both detail intervals are set to zero so that the continued visit has no wait.
                session.LastProcess = "";
                session.IsStopScroll = true;
                session.Cfg.IntervalDetailMin = session.Cfg.IntervalDetailMax = 0;
                // IsProcessing is left true when the window closes, and the restarted window is
                // then expected to ask SessionNotCompleted.
                session.IsProcessing = true;
            });
            Tool.Restart();
        }

        [Fact]
        public void UnfinishedSessionIsOfferedAndContinuedByTheNewWindow()
        {
            LeaveUnfinishedSessionAndRestart();
            Assert.Equal(CT.Current.SessionNotCompleted, Ui.Answer(true));
            // Only the one target left is visited, so exactly one processing line names it. The
            // lead taken earlier stays in the results.
            Ui.Until(() => Tool.LogsWith("Sedang memproses Blue River Grains") == 1);
            Assert.Equal(CT.Current.Completed, Ui.Answer(true));
            Tool.WaitRunEnd();
            Assert.Empty(Tool.Session.Targets);
            Ui.Run(() => Assert.Contains(Tool.Result.Datas, x => x.Name == "Greenfield Agro Traders"));
        }

        [Fact]
        public void AnsweringNoStartsAFreshSession()
        {
            LeaveUnfinishedSessionAndRestart();
            Assert.Equal(CT.Current.SessionNotCompleted, Ui.Answer(false));
            Tool.Ready();
            Assert.Empty(Tool.Session.Targets);
            Ui.Run(() =>
            {
                Assert.Empty(Tool.Result.Datas);
                Assert.False(Tool.Get<UIButton>("BtnContinue").Visible);
            });
        }

        [Fact]
        public void ChosenCategorySurvivesARestart()
        {
            Tool.Ready();
            // Category item index 4 is stored as "195". A restart followed by Ready must give back
            // the same value.
            Ui.Run(() => Tool.Get<UIComboBox>("Category").SelectedIndex = 4);
            Assert.Equal("195", Tool.Session.Category);
            Tool.Restart();
            Tool.Ready();
            Assert.Equal("195", Tool.Session.Category);
        }
    }
}
