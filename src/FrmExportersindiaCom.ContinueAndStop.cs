/*
 * Handles resuming, stopping and progress display for the crawl form, using the session's
 * processing and scroll flags as shared state. A successful login from the continue button marks
 * the session logged in and starts work through the shared process-button handler. A resume check
 * locks the option controls, restarts both save timers and fetches details. Stopping unlocks the
 * controls, turns the timers off, stamps the session and saves it. A configured filter list, when
 * present, is given to the browser as URL filters for every resource type.
 */
using System;
using AngleSharp;
using AngleSharp.Dom;
using Mapster;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmExportersindiaCom : FrmWithCallBack
    {
       #region
        /// <summary>
        /// Stops its own timer first, so hiding the waiting indicator happens once per start of the
        /// timer.
        /// </summary>
        private void TimerWaiting_Tick()
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }

        private void OnSystemCreate()
        {
            if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
            {
                // StringSplitOptions.None keeps empty entries, so consecutive separators still
                // produce blank patterns in the filter list.
                var urls = Session.Cfg.FilterUrls.Split("".P7(), StringSplitOptions.None);
                Browser.InitFilterUrl(urls, CoreWebView2WebResourceContext.All);
            }
        }

        #endregion

        private async void BtnContinue_Event()
        {
            // Only a successful login changes session state and starts processing; a failed login
            // leaves everything as it was.
            if (await frmlogin.DoLogin(InstallCode))
            {
                Session.IsLogin = true;
                Session.LoginDate = DateTime.Now;
                Event_BtnProses(BtnProses, this.UIStyle);
            }
        }

        private void BtnContinue_Status()
        {
            BtnContinue.Visible = false;
            // The continue button is hidden in every case, but controls, timers and detail
            // fetching are only touched when the last recorded process matches this value.
            if (Session.LastProcess == "".P8())
            {
                Category.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;
                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;
                Progres.Visible = true;
                BtnExportToExcel.Visible = false;
                Session.IsProcessing = true;
                Session.IsStopScroll = true;
                BtnProses.Text = BaseConfig<CT>.Current.Stop;
                BtnProses.Enabled = true;
                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;
                GetDetail();
            }
        }

        private void StopProcess()
        {
            Session.IsStopScroll = true;
            Session.IsProcessing = false;
            Category.Enabled = true;
            LimitResults.Enabled = true;
            SaveToList.Enabled = true;
            BtnAddList.Enabled = true;
            BtnRefreshList.Enabled = true;
            BtnOtherOptions.Enabled = true;
            BtnActions.Enabled = true;
            BtnProses.Text = BaseConfig<CT>.Current.Start;
            BtnProses.Enabled = true;
            Progres.Visible = false;
            // Export is offered only when at least one result row has been collected.
            BtnExportToExcel.Visible = (Result.Datas.Count > 0);
            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;
            // The stop time is stamped in UTC before the session is saved, so the saved copy
            // carries it.
            Session.LastUpdate = DateTime.UtcNow;
            SaveSession(false);
        }

        private void ProccessProgressBar()
        {
            // Advances the bar by exactly one step for each call.
            Progres.Value = Progres.Value + 1;
        }
    }
}
