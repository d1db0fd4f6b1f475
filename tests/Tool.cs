using System.Linq;
using System.Windows.Forms;
using Obsalin;
using Sunny.UI;

namespace ExportersindiaCom.Tests
{
    /// <summary>The tool window the main window hosts, and the steps a user takes on it.</summary>
    public static class Tool
    {
        public static FrmExportersindiaCom Form => Ui.Main.Tool;
        public static AppSession Session => Ui.Get<AppSession>(Form, "Session");
        public static T Get<T>(string name) => Ui.Get<T>(Form, name);
        public static AxScrape Result => Get<AxScrape>("Result");
        public static AxLog Log => Get<AxLog>("Log");
        public static AxBrowser Browser => Get<AxBrowser>("Browser");
        public static UIComboTreeView SaveToList => Get<UIComboTreeView>("SaveToList");

        /// <summary>Waits until the window is ready for a run: browser up, lists loaded, Proses enabled.</summary>
        public static void Ready()
        {
            Ui.Run(() => Application.OpenForms.OfType<UIMessageForm>().ToList().ForEach(f => f.Close()));
            Ui.Until(() => Session.ScraperIsValid && !Form.IsProcessing && SaveToList.Nodes.Count > 0
                && Get<UIButton>("BtnProses").Enabled && Get<UIButton>("BtnProses").Text == CT.Current.Start && Get<UIComboBox>("Category").Enabled, 60000);
        }

        /// <summary>Ticks only the named list, sets the limit and makes the waits short.</summary>
        public static void PrepareRun(string list, int limit, int detailInterval = 0)
        {
            Ready();
            Ui.Run(() =>
            {
                foreach (var node in SaveToList.Nodes.Descendants())
                    node.Checked = node.Text == list;
                Get<UITextBox>("LimitResults").Text = limit.ToString();
                Get<UIComboBox>("Category").SelectedIndex = 0;
                var cfg = Session.Cfg;
                cfg.IntervalListMin = cfg.IntervalListMax = cfg.IntervalNextPageMin = cfg.IntervalNextPageMax = 0;
                cfg.IntervalDetailMin = cfg.IntervalDetailMax = detailInterval;
            });
        }

        public static void ClickProses() => Ui.Main.BeginInvoke(new System.Action(() => Get<UIButton>("BtnProses").PerformClick()));

        /// <summary>Waits until the run has ended and the controls came back.</summary>
        public static void WaitRunEnd()
        {
            Ui.Until(() => !Session.IsProcessing && Get<UIComboBox>("Category").Enabled && Get<UIButton>("BtnProses").Text == CT.Current.Start, 120000);
        }

        public static int LogsWith(string text) => Ui.Run(() => Log.Datas.Count(x => (x.Message + x.Type).Contains(text)));

        /// <summary>Closes the tool window and opens a new one, as a restart of the program does.</summary>
        public static void Restart()
        {
            Ui.Run(() => Form.Close());
            Ui.Run(() => Ui.Main.OpenTool());
        }
    }
}
