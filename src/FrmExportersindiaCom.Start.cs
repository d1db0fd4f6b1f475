/*
 * Starts a run. Without a selected list it stops with a warning. Otherwise it copies the form's
 * choices into Session: category, limit, debug, image loading and the checked lists. It then
 * clears the old logs, results and targets, locks the inputs, resets paging and counters, turns on
 * both save timers, saves the session and initializes the browser driver. Any exception is logged
 * with the step reached and the process is stopped.
 */
using AngleSharp;
using AngleSharp.Common;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Mapster;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Web.WebView2.Core;
using Obsalin.ExportersindiaCom.Properties;
using Sunny.UI;
using WebView2.DevTools.Dom;
using ES = Obsalin.ExportersindiaCom.Properties.Encryption;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using Task = System.Threading.Tasks.Task;
using Keys = System.Windows.Forms.Keys;

namespace Obsalin
{
    public partial class FrmExportersindiaCom : FrmWithCallBack
    {
        async Task Event_BtnProses(object sender, UIStyle style)
        {
            int stepRun = 0;
            try
            {
                stepRun = 1;
                if (string.IsNullOrEmpty(SaveToList.Text))
                {
                    ShowWarningDialog(BaseConfig<CT>.Current.SelectListBeforeStart);
                    return;
                }

                stepRun = 2;
                BtnProses.Enabled = false;
                stepRun = 3;
                Session.Category = Category.Text;
                // TargetLimit changes only when the text is numeric; otherwise the previous limit
                // stays.
                if (StringHelper.IsNumber(LimitResults.Text)) Session.TargetLimit = Convert.ToInt32(LimitResults.Text);
                Session.IsDebug = IsDebug.Checked;
                Session.IsLoadImage = IsLoadImages.Checked;

                stepRun = 4;
                Session.LastProcess = ES.SERT("");
                AddLog(BaseConfig<CT>.Current.Starting, ES.SERT("\uEBE7\uEBC0\uEBC8\uEBC1"), true);
                FrmMenu.AddWorkingExportersindiaCom(Account, ES.SERT("淑"));
                Log.ClearData();
                Result.ClearData();
                // Clearing the targets means a new run never resumes earlier targets.
                Session.Targets.Clear();

                if (LimitResults.Text == ES.SERT("麸"))
                    LimitResults.Text = ES.SERT("톃톂");

                Session.SearchKeyword = "";
                Session.Category = Category.Text;
                if (StringHelper.IsNumber(LimitResults.Text)) Session.TargetLimit = Convert.ToInt32(LimitResults.Text);


                // The same checked nodes, at any depth of the tree, give the list ids (Name) and
                // their display texts (Text), in the same order.
                Session.ListIds = SaveToList.Nodes.Descendants().Where(n => n.Checked == true)
                    .Select(n => n.Name).ToList();
                Session.ListIdsStr = SaveToList.Nodes.Descendants().Where(n => n.Checked == true)
                    .Select(n => n.Text).ToList();

                Session.IsDebug = IsDebug.Checked;
                Category.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;
                BtnAddList.Enabled = false;
                BtnRefreshList.Enabled = false;
                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;
                Progres.Visible = false;
                BtnExportToExcel.Visible = Result.Datas.Count > 0;
                Session.Page = 1;
                Session.ScrollKe = 1;
                // IsProcessing is set to true here, and Initialize keeps polling it to learn when
                // the run has ended.
                Session.IsProcessing = true;
                Session.IsStopScroll = false;
                BtnProses.Text = BaseConfig<CT>.Current.Stop;
                Session.JmlInsert = 0;
                Session.JmlUpdate = 0;
                Session.JmlIgnored = 0;
                stepRun = 5;
                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;
                Session.LastUpdate = DateTime.UtcNow;
                // The session is saved before the driver starts, so it already holds the new
                // settings when the crawl begins.
                SaveSession();
                stepRun = 6;
                await Browser.InitDriver();
            }
            catch (Exception ex)
            {
                // A failed start is logged with its step, and StopProcess then unlocks the run.
                AddLog(string.Format(ES.SERT(""), stepRun, ex.Message), ES.SERT("⇼⇋⇋⇖⇋"), true);
                StopProcess();
            }
        }
    }
}
