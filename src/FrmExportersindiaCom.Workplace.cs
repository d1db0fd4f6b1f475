/*
 * Sets the form up for an account and drives a run. Session_InitializationWorkplace creates the
 * session, the log and result views and the timer hooks, then starts browser setup. Initialize
 * builds the opening URL from the chosen category, starts Event_BtnProses and polls until both the
 * list phase and DetailRun are done. GetList adds supplier links to Session.Targets, GetDetail
 * runs RunProseccing as DetailRun and stops afterwards, and ScrollAndNextPage steps ProsesList on.
 * Other helpers handle the waiting sign, the progress label, config and category lookups, and the
 * new-message count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmExportersindiaCom : FrmWithCallBack
    {
        /// <summary>The detail phase of the run (RunProseccing) while it goes.</summary>
        Task DetailRun = Task.CompletedTask;

        /// <summary>The scrape run that StartScrape starts with Scrape.Initialize().</summary>
        FrmExportersindiaCom Scrape => this;

        /// <summary>
        /// Must run before the other members: it creates Session, Log and Result and hooks both
        /// timers. Session.SetData links the session to the views' lists.
        /// </summary>
        void Session_InitializationWorkplace(Account account, dynamic frmMenu)
        {
            Account = account;
            FrmMenu = frmMenu;
            ToolName = GetConfig("tool_name");
            ToolCode = GetTool();
            UrlUtama = GetConfig("url_utama");
            Session = new AppSession(ToolCode, ToolName, new AppSettings()) { Account = account };
            Log = new AxLog(TabLogs);
            Result = new AxScrape(TabResult);
            Result.OpenUrl += OnResultOpenUrl;
            Session.SetData(Result.Datas, Log.Datas);
            timerSaveToDb.Elapsed += OnTimerSaveToDb;
            timerSaveSetting.Elapsed += (sender, e) => SaveSession();
            Controls.Add(MainContainer);
            MainContainer.FixedPanel = FixedPanel.Panel2;
            // Panel2 is fixed, and the splitter leaves it the bottom 110 pixels.
            MainContainer.SplitterDistance = MainContainer.Height - 110;
            // InitAsync is async void and not awaited, so setup returns before the browser is
            // ready.
            InitAsync();
        }

        /// <summary>Starts the run (Event_BtnProses) and returns when it has ended.</summary>
        async Task Initialize()
        {
            // The category's listing id goes into the search_cat query of the opening URL.
            Browser.Cfg.OpeningUrl = UrlUtama + "?&search_cat=" + GetCategoryId(Category.Text);
            Session.IsProcessing = false;
            await Event_BtnProses(BtnProses, UIStyle);
            BtnProses.Enabled = true;
            // The loop polls every 200 ms and ends only when the list phase has cleared
            // IsProcessing and the detail task has finished.
            while (Session.IsProcessing || !DetailRun.IsCompleted)
                await Task.Delay(200);
            StopProcess();
        }

        /// <summary>Adds the listing's supplier links on the page to the targets, each once, up to the limit.</summary>
        async Task<List<global::WebView2.DevTools.Dom.HtmlElement>> GetList()
        {
            var links = await Driver.QuerySelectorAllAsync("div.company a.company-name");
            var locations = await Driver.QuerySelectorAllAsync("div.company span.location");
            // Links stop being read once the targets reach TargetLimit. Locations are paired with
            // links by index, and a link without a matching location gets "".
            for (var i = 0; i < links.Length && Session.Targets.Count < Session.TargetLimit; i++)
            {
                // A relative href is resolved against the current page's URL, so targets always
                // hold absolute URLs.
                var url = new Uri(Browser.WebView.Source, await links[i].GetAttributeAsync("href")).ToString();
                // Targets are kept unique by URL, which is why repeated calls on the same page add
                // nothing new.
                if (Session.Targets.All(x => x.Url != url))
                {
                    Session.Targets.Add(new LeadTarget
                    {
                        Name = await links[i].GetInnerTextAsync(),
                        Url = url,
                        Location = i < locations.Length ? await locations[i].GetInnerTextAsync() : ""
                    });
                }
            }
            return links.ToList();
        }

        async void GetDetail()
        {
            // DetailRun is stored before it is awaited, so Initialize can watch it and keep
            // waiting until it completes.
            DetailRun = RunProseccing();
            await DetailRun;
            StopProcess();
        }

        async void ScrollAndNextPage()
        {
            // Each step raises ScrollKe, which ProsesList checks against its limit of 1000.
            Session.ScrollKe += 1;
            await ProsesList();
        }

        /// <summary>Shows the waiting sign for the given seconds.</summary>
        void ShowWaiting(int seconds)
        {
            this.Invoke(new Action(() =>
            {
                Waiting.Visible = true;
                TimerWaiting.Start();
            }));
            // The delay is not awaited, so this returns at once; TimerWaiting_Tick runs on the UI
            // thread after the given seconds.
            Task.Delay(seconds * 1000).ContinueWith(t => this.Invoke(new Action(TimerWaiting_Tick)));
        }

        void IProcessing(bool isProcessing)
        {
            IsProcessing = isProcessing;
            // Ending processing prepares the session again.
            if (!isProcessing)
                PrepareSession();
        }

        /// <summary>Every target of the run was visited.</summary>
        bool IsFinishProcessWithSuccess() => Session.Targets.Count == 0;

        private void Progres_ValueChanged(object sender, EventArgs e)
        {
            LblData.Text = "Data: " + Progres.Value + " / " + Progres.Maximum;
            // Progress is also stored in the session under a key that includes GuIdCode.
            Session.SetSetting("Progress" + Session.GuIdCode, Progres.Value);
        }

        string GetTool() => GetConfig("tool_code");

        string GetConfig(string key) => PhpHelper.GetConfig(key);

        /// <summary>The listing id of a category given by name or id; the first category when none is chosen.</summary>
        string GetCategoryId(string category)
        {
            var categories = Category.Items.Cast<ObsalinKeyValue>().ToList();
            // A category matches by key or by value. With no match the first item is used, and
            // with no items the result is "".
            return (categories.FirstOrDefault(x => x.Key == category || x.Value == category) ?? categories.FirstOrDefault())?.Value ?? "";
        }

        /// <summary>
        /// Only the first character is upper-cased: "textiles" gives "Textiles", and "" is returned
        /// as it is.
        /// </summary>
        static string capitalize(string text) => text.Length == 0 ? text : char.ToUpper(text[0]) + text.Substring(1);

        /// <summary>Asks the server how many new messages there are; -1 when it can't be asked.</summary>
        async Task GetCountNewMessage()
        {
            var resp = await AxWebXmlHttp.Default.Request(App.UrlHttpPost + "/api/v1/crud/sts/data-mynobox-count-new-message", new
            {
                app_id = App.AppId,
                company = App.Company.Code,
                user = Account.Code,
                webapikey = App.WebApiKey,
                parent_tool_id = BaseConfig<ObsalinConstanta>.Current.ToolId,
                parent_tool_code = ToolCode
            });
            // CountNewMessage is the returned data value as an integer, or -1 when the request
            // failed or the reply has no data property.
            CountNewMessage = resp.Ex == null && resp.Result.HasProperty("data") ? Convert.ToInt32(resp.Result.GetJsValue("data")) : -1;
        }
    }
}
