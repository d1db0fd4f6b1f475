/*
 * Visits each collected target's page in turn and builds a Lead from it. Selectors are resolved
 * once through App.ProsesCode. For each target the page is loaded and checked for a not-found
 * marker; then website, address, name, photo and phone are read and the phones normalized. A lead
 * whose key is already in Result.Datas is skipped; the rest are added and the session is saved. A
 * target leaves Session.Targets once it is found missing, found to be a duplicate, or added.
 * Session.IsProcessing is checked between steps so a stop ends the loop.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using WebView2.DevTools.Dom;
using Mapster;
using Obsalin.Helpers;
using AngleSharp.Dom;
using System.Text.RegularExpressions;

namespace Obsalin
{
    public partial class FrmExportersindiaCom : FrmWithCallBack
    {

        public async Task RunProseccing()
        {
            // lastProses records the step reached, so the catch log shows where an error arose.
            var lastProses = 0;

            this.Session.LastProcess = "";
            var strTempURLClosing = "";
            try
            {
                lastProses = 1;
                var lastResult = 0;
                var total = Session.Targets.Count;
                // Progress bar changes go through Invoke so they run on the UI thread. With 10
                // targets the bar starts at 1 of 10, and each added lead moves it one step.
                this.Invoke((Action)(() =>
                {
                    this.Progres.Value = 1;
                    this.Progres.Maximum = total;
                }));
                // In development mode, code entries for group 197 are registered with
                // App.IsiListKode before the ProsesCode lookups below.
                if (this.IsDevelopment)
                {
                    App.IsiListKode(this.ToolId, 197, "a", "acode");
                    App.IsiListKode(this.ToolId, 197, "thenootrobpro", "tfhkhhdytfestrfvhvyhhyufzukgyu");
                    App.IsiListKode(this.ToolId, 197, "ﱄﱦﱷﱇﱦﱷﱢﱪﱯﱜﱏﱬﱠﱢﱷﱪﱬﱭ", "لل؏\u0602؝ذث؈؇؊ٌؘؘٖ؈\u0604؆؛؊\u0605ؒن\u0605؊؆؎ٌضلل؏\u0602؝ذ؈\u0604\u0605؟؊\u0602\u0605ؘكث؈؇؊ؘؘهًٌ؇\u0604؈؊؟\u0602\u0604\u0605ٌقض");
                    App.IsiListKode(this.ToolId, 197, "while", "do");
                    App.IsiListKode(this.ToolId, 197, "view time", "wazz");
                    App.IsiListKode(this.ToolId, 197, "ajb", "");
                }
                // Each selector is fetched once by its code and reused for every target, then
                // passed to Driver.FindElementSafe.
                var notFoundSelector = App.ProsesCode(this.ToolId, "502700");
                var websiteSelector = App.ProsesCode(this.ToolId, "617800");
                var addressSelector = App.ProsesCode(this.ToolId, "622000");
                var nameSelector = App.ProsesCode(this.ToolId, "623300");
                var photoSelector = App.ProsesCode(this.ToolId, "618400");
                var phoneSelector = App.ProsesCode(this.ToolId, "618300");
                lastProses = 2;
                // The loop walks a copy, because its body removes entries from Session.Targets
                // with RemoveAll; enumerating the live list while it changes would throw.
                var targets = Session.Targets.ToList();
                foreach (LeadTarget i in targets)
                {
                    // A stop request ends the method here without the end-of-run steps below.
                    if (this.Session.IsProcessing == false) return;
                    lastProses = 3;

                    // Mapster copies the target's matching fields (such as Name and Url) into a
                    // new Lead.
                    var DetailDt = i.Adapt<Lead>();
                    lastResult = lastResult + 1;
                    strTempURLClosing = DetailDt.Url;
                    this.AddLog(string.Format("{0}: Sedang memproses {3} sebanyak {1} dari {2}", Sunny.UI.BaseConfig<CT>.Current.GetDetail, lastResult, total, DetailDt.Name), "", true);

                    // The navigation is given 30000 ms, and the half-second pause lets the page
                    // settle before it is read.
                    await Browser.NavigateAndWaitAsync(DetailDt.Url, 30000);

                    await Task.Delay(500);
                    if (this.Session.IsProcessing == false) return;

                    // ExtId and Name are cleared so values copied from the target are not kept;
                    // Name is read again from the page further down.
                    DetailDt.ExtId = null;
                    DetailDt.Name = "";
                    lastProses = 4;
                    var elNotFound = await Driver.FindElementSafe(notFoundSelector, true);
                    if (elNotFound != null)
                    {
                        this.AddLog(string.Format("⨔⨶⨧⨗⨶⨧⨲⨺⨿⩳⨠⨧⨶⨣⩳⨨⩣⨮⩳⩩⩳⨨⩢⨮⩳⩾⩳⨨⩡⨮", lastProses, DetailDt.Url, Sunny.UI.BaseConfig<CT>.Current.DetailDataNotFound), "\uE724\uE712\uE701\uE71D", true);
                        // Removing the target means a resumed session will not visit this URL
                        // again.
                        Session.Targets.RemoveAll((x) => x.Url == DetailDt.Url);
                    }
                    else
                    {
                        lastProses = 5;
                        var website = "";
                        var elWebsite = await Driver.FindElementSafe(websiteSelector, true);

                        // The website stays empty when no element matches the selector.
                        if (elWebsite != null) website = await elWebsite.GetAttributeAsync<string>("\uF206\uF21C\uF20B\uF208");
                        lastProses = 11;
                        DetailDt.Country = "";
                        var elAddress = await Driver.FindElementSafe(addressSelector, true);
                        if (elAddress != null)
                        {
                            DetailDt.Address = await elAddress.GetInnerTextAsync();
                            // The city is the second comma piece. For "12 Ring Road, Pune,
                            // Maharashtra" City becomes " Pune", with its leading space kept.
                            if (DetailDt.Address.Split(',').Length > 1)
                            {
                                DetailDt.City = DetailDt.Address.Split(',')[1];
                            }

                            if (DetailDt.Address.Split(',').Length > 2)
                            {
                                // The state is the last piece of the address after splitting on
                                // the separator string, and only addresses with at least three
                                // comma pieces get one.
                                DetailDt.State = Sunny.UI.CollectionsEx.Last(Extensions.Split(DetailDt.Address, "\u243A", StringSplitOptions.None));
                            }
                        }

                        lastProses = 12;
                        DetailDt.Website = website;

                        lastProses = 11;
                        // The duplicate key is the website, then Phone (as copied from the target,
                        // since the page phone is read later), then Name. Name was cleared above,
                        // so that step adds nothing.
                        DetailDt.ExtId = website;
                        if (DetailDt.ExtId.IsNullOrEmpty()) DetailDt.ExtId = DetailDt.Phone;
                        if (DetailDt.ExtId.IsNullOrEmpty()) DetailDt.ExtId = DetailDt.Name;
                        if (DetailDt.ExtId.IsNullOrEmpty()) DetailDt.ExtId = "";

                        // A lead whose key is already among the results is logged and its target
                        // dropped without being added.
                        if (this.Result.Datas.Where(x => x.ExtId == DetailDt.ExtId).FirstOrDefault() != null)
                        {
                            this.AddLog(string.Format("#{0} Url {1} sudah ada di daftar, {2}", lastProses, DetailDt.Url, Sunny.UI.BaseConfig<CT>.Current.DuplicateData), "疟疸疰疹", true);
                            Session.Targets.RemoveAll((x) => x.Url == DetailDt.Url);
                        }
                        else
                        {
                            lastProses = 14;
                            // Only the first element matching the name selector supplies the name.
                            var el = await Driver.FindElementsSafe(nameSelector, true);
                            if (el != null)
                            {
                                DetailDt.Name = await Sunny.UI.CollectionsEx.First(el).GetInnerTextAsync();
                            };

                            lastProses = 15;
                            var elPhoto = await Driver.FindElementSafe(photoSelector, true);
                            if (elPhoto != null)
                            {
                                DetailDt.Photo = await elPhoto.GetAttributeAsync("笒笓笂");
                            }

                            lastProses = 16;
                            var elPhone = await Driver.FindElementSafe(phoneSelector, true);
                            if (elPhone != null)
                            {
                                DetailDt.Phone = await elPhone.GetInnerTextAsync();
                            }

                            // The prefix used below is the part of Session.Cfg.PhoneFormat between
                            // two marker strings.
                            var cfgFormatPhone = StringHelper.GetBetween(Session.Cfg.PhoneFormat, "嫄", "빞");

                            lastProses = 17;
                            // When the phone matches a pattern built around that prefix, a leading
                            // part whose length is counted from the prefix is cut and the prefix
                            // put back in front. Listed characters are then removed, and a pattern
                            // starting with the prefix is replaced.
                            if (!string.IsNullOrEmpty(DetailDt.Phone))
                            {
                                var CountryCodeRegExp = cfgFormatPhone + "痗痵" + cfgFormatPhone;
                                if (System.Text.RegularExpressions.Regex.IsMatch(DetailDt.Phone, CountryCodeRegExp))
                                {
                                    var getRemovedPhoneCode = "쀨쁟쀨쀐쀏" + cfgFormatPhone.Replace("믊", "").Length + "藚";
                                    DetailDt.Phone = System.Text.RegularExpressions.Regex.Replace(DetailDt.Phone, getRemovedPhoneCode, "");
                                    DetailDt.Phone = cfgFormatPhone + DetailDt.Phone;
                                }
                                DetailDt.Phone = Extensions.ReplaceByEmpty(DetailDt.Phone, "鍼", "峢", "퍱", "Ᾱ", "涾", "Ｄ");
                                var PhoneBetweenSplitStartWith = "搏" + cfgFormatPhone;
                                DetailDt.Phone = System.Text.RegularExpressions.Regex.Replace(DetailDt.Phone, PhoneBetweenSplitStartWith, "뭇");

                            }
                            lastProses = 21;
                            // Leading zeros are trimmed before FormatPhone applies the configured
                            // format and initial filter; for example "0981..." is passed on as
                            // "981...".
                            if (!string.IsNullOrEmpty(DetailDt.Phone))
                            {
                                DetailDt.Phone = StringHelper.FormatPhone(DetailDt.Phone.TrimStart('0'),
                                            this.Session.Cfg.PhoneFormat, this.Session.Cfg.FilterPhoneInitial);
                            }

                            if (!string.IsNullOrEmpty(DetailDt.Phone2))
                            {
                                DetailDt.Phone2 = StringHelper.FormatPhone(DetailDt.Phone2.TrimStart('0'),
                                            this.Session.Cfg.PhoneFormat, this.Session.Cfg.FilterPhoneInitial);
                            }

                            // A second phone equal to the first is dropped. When the first is
                            // empty, the second moves up, so a lead never holds only Phone2.
                            if (DetailDt.Phone == DetailDt.Phone2) DetailDt.Phone2 = null;

                            if (string.IsNullOrEmpty(DetailDt.Phone))
                            {
                                DetailDt.Phone = DetailDt.Phone2;
                                DetailDt.Phone2 = null;
                            }

                            DetailDt.Category = Session.Category;
                            lastProses = 19;
                            // updatedt receives the form and runs on the UI thread.
                            this.Invoke((Action)(() =>
                            {
                                DetailDt.updatedt(this);
                            }));
                            Session.Targets.RemoveAll((x) => x.Url == DetailDt.Url);
                            // Only leads with an empty IdExt get Tool set to ToolCode; both
                            // branches add the lead to the results.
                            if (DetailDt.IdExt.IsNullOrEmpty())
                            {
                                DetailDt.Tool = this.ToolCode;
                                this.Result.AddData(DetailDt);
                            }
                            else
                            {
                                this.Result.AddData(DetailDt);
                            }
                            // Saving after each lead keeps the session's remaining targets and
                            // results in step, so an interrupted run can be continued. The menu
                            // entry then shows the new result count.
                            this.Session.LastUpdate = DateTime.UtcNow;
                            this.SaveSession(false);
                            this.FrmMenu.SetAccountForm(this.Account, this.Result.Datas.Count.ToString());
                            lastProses = 20;
                            this.Invoke((Action)(() => { this.Progres.Value = this.Progres.Value + (1); }));
                            lastProses = 21;

                            if (this.Session.IsDebug) this.AddLog(JsonConvert.SerializeObject(DetailDt), "톂톥톭톤", true);

                            if (this.Session.IsProcessing == false) return;
                        }
                    }

                    lastProses = 22;
                    // The pause is a RandomNumber drawn between the configured detail interval
                    // bounds. It is shown on the waiting sign and then waited in seconds.
                    var waitDetail = new RandomGenerator().RandomNumber(this.Session.Cfg.IntervalDetailMin, this.Session.Cfg.IntervalDetailMax);
                    this.ShowWaiting(waitDetail);
                    await Task.Delay(waitDetail * 1000);
                }
                lastProses = 23;
                // These steps run only when the loop ends without a stop request: the scrape
                // stops, the settings timer is turned off and the finished session is saved.
                this.StopScrape();
                this.timerSaveSetting.Enabled = false;

                this.Session.LastProcess = "";
                this.Session.LastUpdate = DateTime.UtcNow;

                this.SaveSession(false);

                lastProses = 24;
                var intSumProcess = 10000;
                var intCheckCount = 0;

                // Waits for results with Progres below 2 to finish, checking every 100 ms up to
                // 10000 / 100 = 100 times, so about ten seconds at most.
                while (true)
                {
                    var count = Result.Datas.Where(x => { return x.Progres < 2; }).Count();
                    if (count == 0) break;
                    await Task.Delay(100);
                    intCheckCount = intCheckCount + 1;
                    if (intCheckCount >= (intSumProcess / 100)) break;
                }

                lastProses = 25;
                // strTempURLClosing holds the last target's URL, so the browser navigates back to
                // that page.
                this.Browser.WebView.CoreWebView2.Navigate(strTempURLClosing);
                var strTempResult = Sunny.UI.BaseConfig<CT>.Current.Completed;
                this.AddLog(strTempResult, "ⵌ\u2D6Bⵣ\u2D6A", true);
                this.ShowSuccessDialog(strTempResult, false);
            }
            catch (Exception e)
            {
                // The error is logged with its step and not rethrown, so GetDetail still reaches
                // StopProcess.
                this.AddLog(string.Format("#{0}. {1}", lastProses, e.Message), "鄙鄮鄮鄳鄮", true);
            }
        }
    }
}
