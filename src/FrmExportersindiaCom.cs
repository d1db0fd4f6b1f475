/*
 * Runs a scraping tool form that hosts a browser, scrapes a chosen category and pushes the
 * collected leads to remote lists over HTTP. Start calls SetupForm and then SetupBrowser, and the
 * browser handlers subscribed in SetupBrowser chain the rest of startup: the view is rebuilt, the
 * session is set up, then the driver navigates and resumes list processing when a run is active.
 * Session.IsProcessing is the shared run flag: BtnProses_Click toggles between StartScrape and
 * StopScrape, and StartScrape's finally block decides whether to tear down, restart or stop its
 * timers. SaveSession and SaveToMyObsaLin persist session state and leads, and SetDataList
 * rebuilds the target-list tree from the server.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using AngleSharp.Html.Parser;
using WebView2.DevTools.Dom;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json.Linq;
using Mapster;
using Sunny.UI;

namespace Obsalin
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public partial class FrmExportersindiaCom : FrmWithCallBack
    {
        public Account Account;
        public dynamic FrmMenu;
        public int ToolId = 1257;
        public string ToolCode = "";
        public string ToolName = "";
        public string UrlUtama = "";
        /// <summary>
        /// Holds the unread message count; SaveSession fetches it again only when it is negative,
        /// and ResetCount sets it to 0.
        /// </summary>
        public int CountNewMessage = 0;
        bool IsDevelopment = false;

        AxLog Log;
        AxScrape Result;
        AxBrowser Browser;
        AppSession Session;
        WebView2DevToolsContext Driver;
        /// <summary>
        /// True when index.txt in the session folder holds exactly "="; OnBrowserReady and
        /// StartScrape set it, and it is passed to AskToUpdatePage.
        /// </summary>
        bool IsLastSessionNotCompleted = false;
        DateTime LastUpdateSession = DateTime.Now;
        List<string> LstStr = new List<string>();
        readonly HtmlParser Parser = new HtmlParser();

        /// <summary>
        /// Each SaveSession call starts this 30 s timer at its end; StartScrape's finally block
        /// (when it does not restart) and the Closing handler stop it.
        /// </summary>
        readonly System.Timers.Timer timerSaveSetting = new System.Timers.Timer() { Interval = 30000, Enabled = false };
        /// <summary>
        /// Only SaveSession(true) starts this timer, and StartScrape stops it only once
        /// Session.Data is empty, so it keeps running while leads remain.
        /// </summary>
        readonly System.Timers.Timer timerSaveToDb = new System.Timers.Timer() { Interval = 3000, Enabled = false };

        public FrmExportersindiaCom(Account account, dynamic frmMenu)
        {
            // InitializeComponent runs first, so every control field is set before
            // Session_InitializationWorkplace is called.
            InitializeComponent();
            Session_InitializationWorkplace(account, frmMenu);
        }

        #region EventHandler
        #region ClickEvent
        private void BtnProses_Click(object sender, EventArgs e)
        {
            // Toggles on the shared run flag; LimitResults_KeyDown also routes Enter and Tab here,
            // so those keys stop a running scrape as well.
            if (!Session.IsProcessing)
            {
                StartScrape();
            }
            else
            {
                StopScrape();
                AddLog(Sunny.UI.BaseConfig<CT>.Current.StopByUser, "Berhenti Manual");
            }
        }

        private void BtnContinue_Click(object sender, EventArgs e)
        {
            // Marshals to the UI thread and only stops the run.
            this.Invoke(new Action(() =>
            {
                StopScrape();
            }));
        }

        private async void BtnAddList_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty name, a name already present as a node Text and a failed request each
                // log a message and leave the tree unchanged.
                if (!string.IsNullOrEmpty(SaveToList.InputText))
                {
                    if (!PhpHelper.in_array(SaveToList.InputText, SaveToList.Nodes, "Text"))
                    {
                        WebXResponse resp = await AxWebXmlHttp.Default.Request(App.UrlHttpPost + "/api/v1/crud/sts/save-mynobox-list-setting", new
                        {
                            app_id = App.AppId,
                            company = App.Company.Code,
                            user = Account.Code,
                            webapikey = App.WebApiKey,
                            parent_tool_id = Sunny.UI.BaseConfig<ObsalinConstanta>.Current.ToolId,
                            parent_tool_code = PhpHelper.GetConfig("tool_code"),
                            new_list_name = SaveToList.InputText
                        });
                        // A transport error, or an object reply without a data property, counts as
                        // failure; in the second case the server's message text is logged.
                        if (resp.Ex != null)
                        {
                            AddLog(Sunny.UI.BaseConfig<CT>.Current.ErrorRequest, resp.Ex);
                            return;
                        }
                        else if (resp.Result.IsObject && !resp.Result.HasProperty("data"))
                        {
                            AddLog(Sunny.UI.BaseConfig<CT>.Current.ErrorRequest, resp.Result.GetJsValue("message").Trim());
                            return;
                        }
                        // The returned data value becomes the session's list id before the tree is
                        // reloaded from the server.
                        Session.MyNoBoxlstId = resp.Result.GetJsValue("data").Trim();
                        await SetDataList();
                    }
                    else
                    {
                        AddLog(Sunny.UI.BaseConfig<CT>.Current.SuggestionHeader, Sunny.UI.BaseConfig<CT>.Current.DupplicateList);
                    }
                }
                else
                {
                    AddLog(Sunny.UI.BaseConfig<CT>.Current.SuggestionHeader, Sunny.UI.BaseConfig<CT>.Current.SpecifyListName);
                }
            }
            catch (Exception ex) { AddLog(Sunny.UI.BaseConfig<CT>.Current.ErrorRequest, ex.Message); }
        }

        private async void BtnRefreshList_Click(object sender, EventArgs e)
        {
            await SetDataList(true);
        }

        private void BtnExportToExcel_Click(object sender, EventArgs e)
        {
            Result.ExportData("");
        }

        private void BtnActions_Click(object sender, EventArgs e)
        {
            // Opens the actions menu directly under the button.
            BtnActions.ShowContextMenuStrip(MnActions, 0, BtnActions.Height);
        }

        private async void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            // The state is captured before any change, so the session is persisted only when the
            // toggle actually flips.
            var IsChecked = BtnOtherOptions.Checked;
            if (Session.Options == 1)
            {
                // A page of -1 or less from the prompt falls back to FromPage, which then counts
                // as not resuming.
                var PageNumber = await Session.AskToUpdatePage(IsLastSessionNotCompleted);
                Session.PageNumber = PageNumber > -1 ? PageNumber : (int)Session.FromPage;
            }
            else if (Session.Options == 2)
            {
                // Option 2 loads results from a custom file and returns, leaving the toggle and
                // PageNumber untouched.
                await Session.InitializeFromCustomResultFile();
                return;
            }
            // Checked means resume from a later page: with FromPage 1 and PageNumber 5 it is
            // checked and the log names page 5; otherwise PageNumber is reset to 0 and a restart
            // is logged.
            BtnOtherOptions.Checked = Session.PageNumber > Session.FromPage;
            if (BtnOtherOptions.Checked)
            {
                AddLog(StringHelper.Count(Sunny.UI.BaseConfig<CT>.Current.ContinuePage,
                    "PAGE", Session.PageNumber));
            }
            else
            {
                Session.PageNumber = 0;
                AddLog(Sunny.UI.BaseConfig<CT>.Current.RestartPage);
            }
            // Persists only when idle, when the toggle differs from its earlier state and when
            // Options is 1.
            if (!Session.IsProcessing && BtnOtherOptions.Checked != IsChecked && Session.Options == 1)
            {
                await Session.Update(false);
            }
        }

        private async void MnClearCache_Click(object sender, EventArgs e)
        {
            // The run state is captured first because StopScrape below clears it.
            var IfProcessing = Session.IsProcessing;
            Progres.Close();
            Result.Clear();
            // Points the browser at the per-account session folder and deletes that folder, then
            // picks a fresh user agent.
            Browser.Cfg.SessionFolder = Session.AppDir(">session*" + Session.Account.Id);
            Session.AppDir(">session*" + Session.Account.Id).DeleteFolder();
            Browser.Cfg.UserAgent = ObsalinConstanta.GetUserAgent();
            ResetCount();
            // A running scrape is stopped and started again; StopScrape clears IsProcessing first,
            // so StartScrape's guard lets the restart through.
            if (IfProcessing)
            {
                StopScrape();
                this.Invoke(new Action(() =>
                {
                    StartScrape();
                }));
            }
        }

        private void MnTest_Click(object sender, EventArgs e)
        {

        }

        private async void Category_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The form is flagged busy around the check. The session is written only when the
            // trimmed Value differs, and an item that is not an ObsalinKeyValue yields null.
            IsProcessing = true;
            if (Session.Category != (Category.SelectedItem as ObsalinKeyValue)?.Value?.Trim())
            {
                Session.Category = (Category.SelectedItem as ObsalinKeyValue)?.Value?.Trim();
                await Session.Update(false);
            }
            IsProcessing = false;
        }
        #endregion

        #region TextChanged
        private void LimitResults_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                // Setting Handled suppresses the key's default action before the click handler is
                // reused.
                e.Handled = true;
                BtnProses_Click(this, e);
            }
        }

        private void LimitResults_TextChanged(object sender, EventArgs e)
        {
            // Empty or non-numeric text keeps the previous TargetLimit; typing "25" sets it to 25.
            if (!string.IsNullOrEmpty(LimitResults.Text))
            {
                if (StringHelper.IsNumber(LimitResults.Text))
                    Session.TargetLimit = Convert.ToInt32(LimitResults.Text);
            }
        }

        private void IsDebug_CheckedChanged(object sender, EventArgs e)
        {
            // The session copy is always updated, but the browser config only once a browser
            // exists.
            Session.IsDebug = IsDebug.Checked;
            if (Browser != null)
                Browser.Cfg.IsDebug = IsDebug.Checked;
        }

        private void IsLoadImages_CheckedChanged(object sender, EventArgs e)
        {
            // Before the browser exists nothing happens, because SetupBrowser reads the checkbox
            // when it builds the config; afterwards the page reloads so the change applies.
            if (Browser != null)
            {
                Browser.Cfg.IsAllowImages = IsLoadImages.Checked;
                Browser.WebView.Reload();
            }
        }
        #endregion

        private void TimerWaiting_Tick(object sender, EventArgs e)
        {
            this.Invoke(new Action(() =>
            {
                // Wraps the bar: with the designer range 1 to 50, a value of 49 or more resets to
                // 1; otherwise the value comes from the session setting "Progress" plus GuIdCode.
                Progres.Value = Progres.Value >= Progres.Maximum - 1 ? (int)Progres.Minimum : Session.GetSetting<int>("Progress" + Session.GuIdCode);
            }));
        }
        #endregion

        #region Browser
        void OnBrowserInitiated()
        {
            // Clears the browser panel on the UI thread and builds the browser again; any failure
            // is swallowed.
            try { this.Invoke(new Action(() =>
            {
                MainContainer.Panel1.Controls.Clear();
                SetupBrowser();
            })); } catch { }
        }

        async void OnBrowserReady()
        {
            try
            {
                // Runs setup only while the session is not yet valid.
                if (!Session.IsValid)
                {
                    // On closing, the session is saved, both timers are stopped and disposed, and
                    // all browsers are closed.
                    Closing += delegate (object sender, CancelEventArgs e)
                    {
                        SaveSession();
                        timerSaveSetting.Stop();
                        timerSaveSetting.Dispose();
                        timerSaveToDb.Stop();
                        timerSaveToDb.Dispose();
                        Browser.CloseAllBrowser();
                    };
                    Session.ScraperIsValid = true;
                    await Session.Reload();
                    OnSystemCreate();
                    IsLastSessionNotCompleted = FileHelper.ReadAllText(Session.PathSession + "\\index.txt") == "=";
                    // A tool code starting with "#" skips the message count.
                    if (!ToolCode.StartsWith("#"))
                    {
                        await GetCountNewMessage();
                    }
                    IProcessing(false);
                    Browser.WebView.BringToFront();
                }
            }
            catch (Exception ex)
            {
                // Busy state is cleared on failure as well, so the form is not left locked.
                IProcessing(false);
                AddLog(ex.Message, "ExceptionObsaLin");
            }
        }

        async void OnDriverInitiated()
        {
            try { 
                // Gets the DevTools driver and navigates to the opening URL built in SetupBrowser;
                // list processing resumes only when a run is active and scrolling was not stopped.
                Driver = await Browser.GetDriverChromeDevTools();
                await Browser.Navigate(Browser.Cfg.OpeningUrl);
                if (BtnContinue.Visible) BtnContinue_Status();
                if (Session.IsProcessing && !Session.IsStopScroll) await ProsesList();
            }
            catch (Exception ex){
                AddLog(ex.Message, "ExceptionObsaLin");
            }
        }

        private void OnResponseFiltered(object sender, ObsalinEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// The Uri constructor throws UriFormatException for a relative or malformed string.
        /// </summary>
        private void OnResultOpenUrl(object sender, string e) { Browser.WebView.Source = new Uri(e); }

        /// <summary>
        /// Stops the timer while saving and restarts it in finally, even when the save throws.
        /// </summary>
        private void OnTimerSaveToDb(object source, EventArgs e) { try { timerSaveToDb.Stop(); SaveToMyObsaLin(); } catch { } finally { timerSaveToDb.Start(); } }

        async void SetupForm(Account account, dynamic frmMenu)
        {
            Account = account;
            FrmMenu = frmMenu;

            this.Text = "üìß " + ToolName;
            this.Tag = ToolId.ToString();
            Text = ToolName;
            Icon = Properties.Resources.icons8_google_65;

            // Each entry pairs the name shown in Category (Key) with a numeric id string (Value).
            var CategoryList = new List<ObsalinKeyValue>(new[]{
                new ObsalinKeyValue("Agriculture", "191"),
                new ObsalinKeyValue("Apparel", "192"),
                new ObsalinKeyValue("Art & Craft", "193"),
                new ObsalinKeyValue("Automobiles", "194"),
                new ObsalinKeyValue("Chemicals", "195"),
                new ObsalinKeyValue("Construction", "196"),
                new ObsalinKeyValue("Consumer Goods", "197"),
                new ObsalinKeyValue("Electronics", "198"),
                new ObsalinKeyValue("Food & Beverage", "199"),
                new ObsalinKeyValue("Machinery", "200"),
                new ObsalinKeyValue("Plastic", "201"),
                new ObsalinKeyValue("Textile", "202")
            });
            foreach (var itm in CategoryList) { Category.Items.Add(itm); }
            Category.DisplayMember = "Key";
            Category.ValueMember = "Value";

            AddLog(Sunny.UI.BaseConfig<CT>.Current.WarningStart, Sunny.UI.BaseConfig<CT>.Current.AsyscScraping, false);
            AddLog(Sunny.UI.BaseConfig<CT>.Current.InformationHeader, Sunny.UI.BaseConfig<CT>.Current.WaitingAuthentification, false);

            // ToolCode and UrlUtama are set before the first await, so SetupBrowser, called right
            // after SetupForm from Start, already sees them. A code starting with "#" also makes
            // StartScrape return at once.
            ToolCode = GetTool();
            UrlUtama = GetConfig("url_utama");
            if (!ToolCode.StartsWith("#"))
            {
                await GetCountNewMessage();
            }

            IsProcessing = true;
            this.Refresh();

            // Resets the bar to its minimum before any run.
            Progres.Value = Progres.Minimum;
        }

        void SetupBrowser()
        {
            // Step records the stage reached for the error log: 1 builds the config, 2 subscribes
            // events and 3 adds the WebView, logged for example as "2\r\n\r\nmessage".
            var Step = 0;
            try
            {
                Step = 1;
                // Code "ab" and Id 7 give PathSessions followed by "ab\7\".
                var SessionFolder =
                    string.Concat(App.PathSessions, Account.Code, "\\", Account.Id, "\\");
                // The category id is appended as the search_cat query value.
                var OpeningUrl = UrlUtama + "?&search_cat=" + GetCategoryId(Session.Category);

                // Neither the browser nor the driver initialises automatically, and the session
                // folder is kept between starts.
                Browser = new AxBrowser(new ObsalinBrowserConfig {
                    SessionFolder = SessionFolder,
                    OpeningUrl = OpeningUrl,
                    IsAllowImages = IsLoadImages.Checked,
                    IsDefaultImageDetection = true,
                    AutoInitBrowser = false,
                    AutoInitDriver = false,
                    AutoOpenDevTools = false,
                    DeleteFolderBeforeStart = false,
                    IsDebug = IsDebug.Checked,
                });
                Step = 2;
                // These handlers form the startup chain: initiated rebuilds the view, ready sets
                // up the session and driver-initiated navigates and resumes.
                Browser.BrowserInitiated += OnBrowserInitiated;
                Browser.BrowserReady += OnBrowserReady;
                Browser.DriverInitiated += OnDriverInitiated;
                Browser.ResponseFiltered += OnResponseFiltered;
                Browser.SystemCreate += OnSystemCreate;
                Step = 3;
                MainContainer.Panel1.Controls.Add(Browser.WebView);
            }
            catch (Exception ex)
            {
                AddLog(string.Format("{0}\r\n\r\n{1}", Step, ex.Message), "ExceptionObsaLin");
            }
        }

        async void StartScrape()
        {
            try
            {
                // Returns with nothing changed when a run is already active or the tool code
                // starts with "#".
                if (Session.IsProcessing || ToolCode.StartsWith("#"))
                    return;

                IsLastSessionNotCompleted = FileHelper.ReadAllText(Session.PathSession + "\\index.txt") == "=";

                Session.IsProcessing = true;
                BtnProses.Text = Sunny.UI.BaseConfig<CT>.Current.Interrupt;

                // If the session flag has been cleared by the time Initialize returns, the run
                // counts as finished and the reached-limit message is logged with TargetLimit.
                await Scrape.Initialize();

                SaveSession();
                if (!Session.IsProcessing)
                {
                    IsMessageAlert = false;
                    AddLog(Sunny.UI.BaseConfig<CT>.Current.FinishHeader,
                        StringHelper.Count(Sunny.UI.BaseConfig<CT>.Current.ReachedLimit, "LIMIT", Session.TargetLimit));
                }
            }
            catch (Exception ex)
            {
                IsMessageAlert = true;
                AddLog(ex.Message, "Exception", false);
            }
            finally
            {
                // A flag that is still set means the run did not end on its own: the flag is
                // cleared and Stop disposes the driver and browser. Otherwise, an invalid scraper
                // without a successful finish triggers a restart.
                var IfProcessing = Session.IsProcessing;
                if (IfProcessing)
                {
                    Session.IsProcessing = false;
                }
                this.Invoke(new Action(() =>
                {
                    BtnProses.Text = Sunny.UI.BaseConfig<CT>.Current.Start;
                    BtnOtherOptions.Checked = Session.PageNumber > Session.FromPage;
                }));
                var IsRestarted = false;
                if (IfProcessing) {
                    Stop();
                }
                else if (!Session.ScraperIsValid && !Session.IsProcessing
                        && !IsFinishProcessWithSuccess())
                {
                    // The restart is async void, so this call returns at its first await;
                    // IsRestarted then skips the timer handling below.
                    StartScrape();
                    IsRestarted = true;
                }
                // Settings are saved once more only when the run was still active, and then the
                // settings timer stops.
                if (!IsRestarted && timerSaveSetting.Enabled)
                {
                    if (IfProcessing)
                    {
                        SaveSession();
                    }
                    timerSaveSetting.Stop();
                }
                // Leads are pushed when the run was active, but the DB timer stops only when
                // Session.Data is empty.
                if (!IsRestarted && timerSaveToDb.Enabled)
                {
                    if (IfProcessing)
                    {
                        SaveToMyObsaLin();
                    }
                    if (Session.Data.Count == 0)
                        timerSaveToDb.Stop();
                }
            }
        }

        void StopScrape()
        {
            // Only resets the button and clears the flag; unlike Stop, it does not dispose the
            // driver or browser.
            this.Invoke(new Action(() =>
            {
                BtnProses.Text = Sunny.UI.BaseConfig<CT>.Current.Start;
                Session.IsProcessing = false;
            }));
        }

        async public void SaveSession(bool SaveData = false)
        {
            try
            {
                // Errors from the update or the message refresh are swallowed, and the settings
                // timer restarts regardless.
                await Session.UpdateToDb();

                if (CountNewMessage < 0)
                {
                    await GetCountNewMessage();
                }
            }
            catch { }
            finally
            {
                timerSaveSetting.Start();
                if (SaveData)
                {
                    SaveToMyObsaLin();
                    timerSaveToDb.Start();
                }
            }
        }

        async public void SaveToMyObsaLin()
        {
            // Nothing is sent when there are no leads or no target list ids.
            var leads = Session.Data;
            if (leads.Count == 0 || Session.ListIds.Count == 0)
                return;
            WebXResponse resp = await AxWebXmlHttp.Default.Request(App.UrlHttpPost + "/api/v1/crud/sts/save-mynobox-list-data", new
            {
                app_id = App.AppId,
                company = App.Company.Code,
                user = Account.Code,
                webapikey = App.WebApiKey,
                parent_tool_id = Sunny.UI.BaseConfig<ObsalinConstanta>.Current.ToolId,
                parent_tool_code = ToolCode,
                list_ids = Session.ListIds,
                data = leads.Select(x => new { url = x.Url, name = x.Name, phone = x.Phone, address = x.Address, city = x.City, state = x.State, country = x.Country, website = x.Website, category = x.Category })
            });
            // On error, the exception or the server message is logged and no lead is marked.
            if (resp.Ex != null || !resp.Result.HasProperty("data"))
            {
                AddLog(Sunny.UI.BaseConfig<CT>.Current.ErrorRequest, resp.Ex ?? resp.Result.GetJsValue("message"));
                return;
            }
            // The reply lists accepted URLs: for leads A, B and C with reply ["A","C"], A and C
            // get Progres 2 and B is unchanged. All leads stay in Session.Data.
            var taken = resp.Result.GetProperty("data").EnumerateArray().Select(x => x.ToString()).ToList();
            leads.Where(x => taken.Contains(x.Url)).ToList().ForEach(x => x.Progres = 2);
        }

        async public System.Threading.Tasks.Task SetDataList(bool CallFromRefresh = false)
        {

            // Requests every list setting for this tool (limit 0, page 1), ordered by tool id and
            // then id.
            WebXResponse Response = await AxWebXmlHttp.Default.Request(App.UrlHttpPost + "/api/v1/crud/sts/data-mynobox-list-setting", new
            {
                data = new[] {
                    "id", "tool_id", "tool_code", "list_name", "list_file", "list_id", "total_url", "total_scraped", "total_mynobox",
                    "page_number", "session_id", "progress_status", "version", "timestamp", "created_at", "updated_at", "owned_by" },
                limit = 0,
                page = 1,
                orderby = "tool_id asc, id asc",
                search = "",
                generate_script = "false",
                is_master_data_list = "true",
                app_id = App.AppId,
                company = App.Company.Code,
                user = Account.Code,
                webapikey = App.WebApiKey,
                parent_tool_id = Sunny.UI.BaseConfig<ObsalinConstanta>.Current.ToolId,
                parent_tool_code = ToolCode,
            });
            // On failure the error is logged on the UI thread and the existing tree is kept.
            if (Response.Ex != null)
            {
                this.Invoke(new Action(() =>
                {
                    AddLog(Sunny.UI.BaseConfig<CT>.Current.ErrorRequest, Response.Ex);
                }));
                return;
            }
            else if (Response.Result.IsObject && !Response.Result.HasProperty("data"))
            {
                this.Invoke(new Action(() =>
                {
                    AddLog(Sunny.UI.BaseConfig<CT>.Current.ErrorRequest, Response.Result.GetJsValue("message").Trim());
                }));
                return;
            }
            // The tree is cleared only after a good reply and is then rebuilt.
            SaveToList.Nodes.Clear();
            foreach (var itm in Response.Result.GetProperty("data").EnumerateArray())
            {
                // Items without a category become top-level nodes keyed by the capitalised name;
                // the third argument combines list_id and total_scraped, for example "12 (40)".
                if (!itm.HasProperty("category"))
                {
                    SaveToList.Nodes.Add(capitalize(itm.GetJsValue("list_name").Trim()), itm.GetJsValue("list_name").Trim(),
                        itm.GetJsValue("list_id").Trim() + " (" + itm.GetJsValue("total_scraped").Trim() + ")");
                }
                else
                {
                    var categoryName = itm.GetJsValue("category").Trim();
                    // Items with a category go under the top-level node whose Text matches, which
                    // is created once per category name.
                    var nodeTree = SaveToList.Nodes.Count > 0 ? SaveToList.Nodes.Cast<TreeNode>().Where((node) => node.Text.Equals(categoryName)).FirstOrDefault() : default;
                    if (nodeTree==null)
                    {
                        nodeTree = SaveToList.Nodes.Add(categoryName, categoryName, "");
                    }
                    nodeTree.Nodes.Add(itm.GetJsValue("list_id"), itm.GetJsValue("list_name").Trim(),
                    itm.GetJsValue("list_id").Trim() + " (" + itm.GetJsValue("total_scraped").Trim() + ")");
                }
            }
        }

        async public void Start()
        {
            // SetupForm is async void and not awaited, so SetupBrowser runs as soon as SetupForm
            // reaches its first await.
            SetupForm(Account, FrmMenu);
            SetupBrowser();
        }

        public void Stop()
        {
            // The null-conditional calls let Stop run before the log, results, driver or browser
            // exist.
            Session.IsProcessing = false;
            Log?.Stop();
            Result?.Stop();
            Driver?.DisposeAsync();
            Browser?.DisposeBrowser();
        }

        public void ResetCount()
        {
            // A count of 0 does not trigger the fetch in SaveSession, which runs only for negative
            // counts.
            CountNewMessage = 0;
        }
    }
}
