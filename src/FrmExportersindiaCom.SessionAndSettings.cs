/*
 * Prepares a session on the form and handles the settings dialog. PrepareSession enables the start
 * controls; when the last session was left unfinished it asks whether to continue. Continuing
 * reloads the saved logs and results into their views; declining resets paging, flags and lists.
 * Both choices turn on the settings timer and initialize the driver.
 */
using Mapster;
using Sunny.UI;
using System;
using System.Collections.Generic;
namespace Obsalin
{
    public partial class FrmExportersindiaCom : FrmWithCallBack
    {
        public override async void PrepareSession() // Disini Hanya Persiapan Session
        {
            BtnProses.Enabled = true;
            BtnActions.Enabled = true;
            AddLog(BaseConfig<CT>.Current.ReadyToStart, "Ready to Start", true);
            if (IsLastSessionNotCompleted)
            {
                // The flag is cleared before asking, so the question comes only once per
                // unfinished session.
                IsLastSessionNotCompleted = false;
                string cap = BaseConfig<CT>.Current.SessionNotCompleted;
                if (ShowAskDialog("", cap, UIStyle.Orange, true))
                {
                    BtnContinue.Visible = true;

                    // Views and session share the same lists, so later additions to either show in
                    // both; AdaPerubahan marks each view for refresh.
                    Log.Datas = Session.Logs;
                    Log.AdaPerubahan = true;

                    Result.Datas = Session.Results;
                    Result.AdaPerubahan = true;

                    FrmMenu.ShowingNotif(Account, Result.Datas.Count.ToString());

                    timerSaveSetting.Enabled = true;
                    await Browser.InitDriver("");
                }
                else
                {
                    BtnContinue.Visible = false;
                    Session.Page = 1;
                    Session.ScrollKe = 1;
                    Session.IsProcessing = false;
                    Session.IsStopScroll = false;
                    Session.Targets = new List<LeadTarget>();
                    Session.Logs = new List<Log>();
                    Session.Results = new List<Lead>();

                    Log.Datas = Session.Logs;
                    Log.AdaPerubahan = true;

                    Result.Datas = Session.Results;
                    Result.AdaPerubahan = true;

                    Session.LastUpdate = DateTime.UtcNow;
                    timerSaveSetting.Enabled = true;

                    await Browser.InitDriver("");
                }
            }
        }

        public override async void BtnSetting_Click(object sender, EventArgs e)
        {
            var filterUrls = Session.Cfg.FilterUrls;
            // Mapster makes a copy of the settings, so a cancelled dialog can put the old values
            // back at the else branch.
            var cfg = Session.Cfg.Adapt<AppSettings>();
            FrmExportersindiaComSetting frm = new FrmExportersindiaComSetting(Session);
            frm.Render();
            frm.ShowDialog();
            if (frm.IsOK)
            {
                SaveSession(true);
                var newFilter = Session.Cfg.FilterUrls;
                // Only a change in FilterUrls rebuilds the browser: the driver and browser are
                // disposed, set up again and initialized.
                if (filterUrls != newFilter)
                {
                    Driver?.DisposeAsync();
                    Browser?.DisposeBrowser();
                    SetupBrowser();
                    await Browser.InitBrowser();
                }
            }
            else Session.Cfg = cfg;
            frm.Dispose();
        }
    }
}
