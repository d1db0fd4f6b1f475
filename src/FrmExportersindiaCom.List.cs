/*
 * Runs one step of the listing crawl and schedules the next. After a random wait it checks for a
 * no-result marker and a next-page control, gathers the listed supplier links into Session.Targets
 * with GetList, and scrolls to the last one. It hands over to the detail phase (GetDetail) in
 * several cases: the next control is gone, the scroll count passes 1000, the target limit is
 * reached, or the next link's href contains a marker. A page with 20 or more links moves on to the
 * next page. While IsStopScroll stays false, ScrollAndNextPage calls this method again.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Obsalin;
using Obsalin.ExportersindiaCom.Properties;
using Obsalin.Helpers;
using Sunny.UI;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public partial class FrmExportersindiaCom : FrmWithCallBack
    {
        public async Task ProsesList()
        {
            int step = 0;

            try
            {
                step = 1;
                // LastProcess marks the session as being in the list phase.
                Session.LastProcess = Module1.SERT("ꜧꜗ꜆ꜛꜘꜘꜵꜚ꜐Ꜻ꜑꜌꜀Ꜥ꜕꜓꜑", 409380724);

                if (IsDevelopment)
                {

                    App.IsiListKode(ToolId, 201, Module1.SERT("", 923277086), Module1.SERT("", 8763262));
                    App.IsiListKode(ToolId, 201, Module1.SERT("ݱݐݺ\u074Cݗ݈ݛ\u074Cݡݰݑ݊ݸݑ\u074Bݐݚ", 1026885438), Module1.SERT("∣≠≰⊰⋟⋭≨⊮≳⊡⊬⋰⋅⊡", 1662668209));
                }

                // Both selectors are resolved by code through App.ProsesCode and used with
                // WebView2Helper.FindElementSafe.
                string nextSelector = App.ProsesCode(ToolId, Module1.SERT("〫〦〷〦〴〫〷り〰〮〫ふ〫〰〴〡う〴〻こ〫〡゙〬〤ゔ゚〢〸も〸〤が〠す〰」ぜ〻す〡う〰〰〿〼が〶じ〶〷〧", 2051751661));
                string noResultSelector = App.ProsesCode(ToolId, Module1.SERT("ꠤꠥ꠫ꠥꠣꠤ꠪ゎü꠩ꠤ꠭プꠦꠤ꠬꠪ꠠ￣っñꠠ꠬ꠦ꠭ꠥꠣ꠪￨꠪꠬꠨꠵ꠤ꠭꠪ꠤ꠽ꠜクȿ꠰꠫꠭꠭ꠔ꠰꠭꠽ꠍ꠫ꠧꠥ꠱", 1144987816));

                step = 2;

                // When scrolling was already stopped, the wait and the no-result and next-control
                // checks are skipped, and the method goes straight to reading the list.
                if (Session.IsStopScroll == false)
                {
                    step = 3;
                    int waitList = new RandomGenerator().RandomNumber(Session.Cfg.IntervalListMin, Session.Cfg.IntervalListMax);
                    ShowWaiting(waitList);

                    await Task.Delay(waitList * 1000);

                    step = 6;
                    // A no-result element ends the whole run with a warning, before any targets
                    // are read from this page.
                    var noResultElement = await WebView2Helper.FindElementSafe(Driver, noResultSelector, true);

                    if (noResultElement != null)
                    {
                        step = 7;
                        StopScrape();
                        AddLog(Sunny.UI.BaseConfig<CT>.Current.NoResultStop, Module1.SERT("ꠅꠢ꠪ꠣ", 265267276), true);
                        ShowWarningDialog(Sunny.UI.BaseConfig<CT>.Current.NoResultStop, false);
                        return;
                    }

                    step = 8;

                    // Without a next control the page is taken as the last one: its links are
                    // gathered once more and the detail phase starts.
                    var nextElement = await WebView2Helper.FindElementSafe(Driver, nextSelector, true);

                    if (nextElement == null)
                    {
                        step = 9;
                        Session.IsStopScroll = true;
                        AddLog(Sunny.UI.BaseConfig<CT>.Current.ReachedLimitList, Module1.SERT("₊₨₱₮₨₠₠₾₱₭₣Ⱄ₴₨₱Ⱶ", 61542282), true);

                        await GetList();
                        GetDetail();
                        return;
                    }

                    step = 10;

                    // The scroll counter guard caps the loop. After step 1000 the list phase ends
                    // the same way as on the last page.
                    if (Session.ScrollKe > 1000)
                    {
                        step = 11;
                        Session.IsStopScroll = true;

                        AddLog(string.Format(Module1.SERT("", 424360347), Sunny.UI.BaseConfig<CT>.Current.ReachedLimitScroll, Session.ScrollKe), Module1.SERT("ᅤᅑᅙᅒᅲᅏᅆ힊힌힡힬", 291326033), true);

                        await GetList();
                        GetDetail();
                        return;
                    }

                    if (Session.IsProcessing == false) return;

                    step = 12;
                    if (nextElement != null)
                    {
                        try
                        {
                            await nextElement.ScrollIntoViewIfNeededAsync(null);
                        }
                        catch (Exception) { }
                    }
                }

                step = 13;

                // list keeps the links from this first call; counting, scrolling to the last item
                // and the page decision below all use it.
                var list = await GetList();

                int count = list.Count;

                if (Session.IsDebug)
                    AddLog(string.Format(Module1.SERT("", 498355834), Session.Page, count, Session.Targets.Count), Module1.SERT("\uF4FA\uF4DD\uF4D5\uF4DC", 557184179), true);

                step = 14;

                if (count > 0)
                {
                    step = 15;
                    // The repeat call adds links that appeared meanwhile; targets already present
                    // are skipped by URL, and its return value is not used.
                    await GetList();

                    if (Session.IsProcessing == false) return;

                    step = 16;
                    var lastItem = list.LastOrDefault();

                    if (lastItem != null)
                    {
                        try
                        {
                            // Scroll errors are ignored, because a failed scroll should not end
                            // the crawl.
                            await lastItem.ScrollIntoViewIfNeededAsync();
                        }
                        catch (Exception) { }
                    }

                    step = 17;
                    // Once the targets reach TargetLimit, scrolling stops and the detail phase
                    // starts, even if more pages remain.
                    if (Session.Targets.Count >= Session.TargetLimit)
                    {
                        Session.IsStopScroll = true;

                        AddLog(string.Format(Module1.SERT("", 40171287), Sunny.UI.BaseConfig<CT>.Current.ReachedLimitTarget, Session.TargetLimit, Sunny.UI.BaseConfig<CT>.Current.Data), Module1.SERT("嫢嫅嫍嫄", 1333287595), true);

                        GetDetail();
                        return;
                    }

                    step = 18;
                    var nextLink = await WebView2Helper.FindElementSafe(Driver, nextSelector, true);

                    if (nextLink != null)
                    {
                        step = 19;
                        HtmlAnchorElement nextAnchor = (HtmlAnchorElement)nextLink;

                        string href = await nextAnchor.GetAttributeAsync(Module1.SERT("熩熦熫熹熹", 868905418));
                        // A next link whose href contains the marker string is treated as the end
                        // of the listing.
                        if (href.Contains(Module1.SERT("蓏蓐蒿蓔蓋", 1824599515)))
                        {
                            Session.IsStopScroll = true;
                            GetDetail();
                            return;
                        }

                        // With fewer than 20 links the next control is clicked without changing
                        // Page or the wait below.
                        if (count < 20) await nextLink.ClickAsync();
                    }

                    step = 20;
                    // A full page moves on. For example, 20 links on page 1 set Page to 2 and
                    // ScrollKe back to 1, then the next link is clicked between two random waits.
                    if (count >= 20)
                    {
                        Session.Page += 1;
                        Session.ScrollKe = 1;

                        step = 21;
                        if (nextLink != null)
                        {
                            step = 22;
                            int waitNextPage = new RandomGenerator().RandomNumber(Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax);

                            ShowWaiting(waitNextPage);

                            await Task.Delay(1000 * waitNextPage);

                            if (Session.IsProcessing == false) return;

                            step = 23;
                            AddLog(string.Format(Module1.SERT("", 1309647612), Sunny.UI.BaseConfig<CT>.Current.GoToPage, Session.Page), Module1.SERT("涛涼涴涽", 1503096274), true);

                            await nextLink.ScrollIntoViewIfNeededAsync();

                            await nextLink.ClickAsync();

                            step = 24;
                            int waitAfterClick = new RandomGenerator().RandomNumber(Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax);

                            ShowWaiting(waitAfterClick);
                            await Task.Delay(waitAfterClick * 1000);
                        }
                        else
                        {
                            AddLog(Sunny.UI.BaseConfig<CT>.Current.LinkNextPageNotFound, Module1.SERT("쀀쀧쀯쀦", 1168293961), true);
                        }
                    }
                }
                else
                {
                    // An empty list stops the run without starting the detail phase.
                    Session.IsStopScroll = true;
                    AddLog(Sunny.UI.BaseConfig<CT>.Current.NoResultStop, Module1.SERT("喀喍喏喆", 1883232793), true);
                    StopScrape();
                }

                step = 25;
                // ScrollAndNextPage is async void and not awaited, so this call returns at once
                // while the next step runs on.
                if (Session.IsStopScroll == false)
                    ScrollAndNextPage();
            }
            catch (Exception err)
            {
                // The error is logged with the step reached, and the scrape stops, so no further
                // list step is scheduled.
                AddLog(string.Format(Module1.SERT("\uA680\uA6A5\uA6B2\uA695\uA6D8\uA6D9\uA697\uA6DC\uA67E\uA694\u202E\uFCAE\uFE18\u202B\u202E\uFF72\uFF66\uFF42\uFF66\uFF68\uFF92\uFF20\uFFB7\uFF7C\uFF6D\uFF24\uFF72\uFF6D\uFF72\uFF5F\uFF6E\uFF21\uFF69\uFF68", 1476519604), step, err.Message), Module1.SERT("㖙㖑㕔㕎\u3280㘃㔏㕔㔔㔄㕈㕔㕈㕎\u3280㕈㕎㔏㕈㕎㘃㔂", 137158022), true);
                StopScrape();
            }
        }
    }
}
