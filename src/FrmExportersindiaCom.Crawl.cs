/*
 * Crawls a business listing search page by page for each search name and location, and turns each
 * listed heading into a lead record. GetData seeds default count settings and then stores a
 * website setting whose category text and '|'-separated name list drive the crawl. CrawlData reads
 * that setting back and loads result pages for the last search name and location. It reads each
 * page through both WebView2 element queries and an AngleSharp parse, then adds new leads or
 * copies stored ones under the new keyword. After every pass it pops the last name, and also the
 * last location once the names run out, saves progress counters, and writes the remaining names
 * back so a later run resumes from them.
 */
using AngleSharp.Dom;
using AngleSharp.Html.Parser;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Cysharp.Threading.Tasks;
using Sunny.UI;
using static SqlService.Js;

namespace Obsalin
{
    /// <summary>
    /// https://exportersindia.com/name-location-respond.php?&cond=&p=10
    /// </summary>
    public partial class FrmExportersindiaCom : FrmWithCallBack
    {
        /// <summary>
        /// Adds the entry only when the Log target is set; otherwise the message is dropped.
        /// </summary>
        private async void AddLog(string message, string Type = "", bool Color = false)
        {
            Log?.AddData(new Log(message, Type, Color));
        }
        private void BtnFind_Click(object sender, EventArgs e)
        {
            GetData();
        }

        private async void GetData()
        {
            // Step tells the error log how far the work got: 0 means the failure came before the
            // setting save, 1 means during it.
            int Step = 0;
            try
            {
                // Runs the whole body on the UI thread and awaits the task the delegate returns,
                // so SaveSetting reads its controls on the thread that owns them.
                await (Task)this.Invoke(new Func<Task>(async () =>
                {
                    // When GetCount returns -1 for this form, default start and end counts of 0
                    // and 1000 are saved before anything else.
                    if (SettingHelper.GetCount(this.Name) == -1)
                    {
                        VDataTable Dt = new VDataTable().
                              Add("Start Count", "0").
                              Add("End Count", "1000");
                        SettingHelper.Save(this.Name, Dt);
                    }

                    // Without a GeoName count the error is written to the error file and the
                    // method returns before the form is shown or the setting is saved.
                    if (SettingHelper.GetCount("GeoName") == -1)
                    {
                        await ErrorFile.AddAsync("Error Found " + "Location is munitiple City or Area Not Update Location Speciable");
                        await UniTask.CompletedTask;
                        return;
                    }

                    this.Visible = true;
                    Step = 1;
                    await SaveSetting();
                }));
            }
            catch (Exception ex)
            {
                AddLog(string.Format("Error {0} {1}", Step, ex.Message), "Error", true);
            }
        }

        /// <summary>
        /// Every control value is read while still on the UI thread; only after that does the
        /// method move to the thread pool for the database write.
        /// </summary>
        private async Task SaveSetting()
        {
            // Page_URL keeps a {0} slot for the page number. TitleDT becomes the '|'-separated
            // search-name list that CrawlData splits, and it is built with an empty argument for
            // India and "Global" otherwise.
            Pluginsetting WebsiteSetting = new Pluginsetting
            {
                ProjectName = ConstantNames.Project,
                Website = this.Name,
                DateTime = Timelog.CurrentTime,
                Name = "Website_Setting",
                Username = comboBoxAdv1.Text.Trim(),
                Location = FrmMain.FrmSetting.cmbLocation.Text,
                Page_URL = "https://exportersindia.com/name-location-respond.php?&cond=&p={0}",
                CatDT = DetailsCatIn.Com(comboBoxAdv1.Text.Trim()),
                TitleDT = DetailsNameIn.Com(FrmMain.FrmSetting.cmbLocation.Text.Trim() == "India" ? "" : "Global")
            };
            await UniTask.SwitchToThreadPool();
            using (var repo = new Wbsetting_Repository())
                await repo.CreateAsync(WebsiteSetting);
        }

        public override async void CrawlData(bool SaveData = true)
        {
            // SaveLimit counts passes since the last new lead and bounds the outer loop.
            // ErrorCounter counts failed passes and is never reset, so more than 10 failures over
            // the whole run end the crawl. Leads keeps growing for the whole run.
            int SaveLimit = 0, ErrorCounter = 0;
            List<Lead> Leads = new List<Lead>();
            // The counts and the stored setting are read off the UI thread; the method then
            // returns to the UI thread before the location combo box is read.
            await UniTask.SwitchToThreadPool();
            try
            {
                int StartCount = SettingHelper.GetCount(this.Name, "Start Count");
                int EndCount = SettingHelper.GetCount(this.Name, "End Count");
                Pluginsetting websiteSetting;
                // Takes the first stored setting for this project and form. If none exists,
                // websiteSetting is null, reading CatDT throws, and the outermost catch logs it.
                using (var repo = new Wbsetting_Repository())
                    websiteSetting = (await repo.RetrieveAsync(x => x.ProjectName == ConstantNames.Project && x.Website == this.Name)).FirstOrDefault();
                await UniTask.SwitchToMainThread();
                var Categories = websiteSetting.CatDT.ToArray();
                // The crawl always works on the last name in this array and removes it after each
                // pass.
                var SearchNames = websiteSetting.TitleDT.Split('|');
                var Locations = SettingHelper.GetKeyword(this.Name, FrmMain.FrmSetting.cmbLocation.Text).ToArray();
                // The bound is recomputed before every pass from the current array lengths. For
                // India with 2 categories and 3 names it starts at 6, and after one name is popped
                // it is 4. Elsewhere it is also multiplied by the number of remaining locations.
                for (; FrmMain.FrmSetting.cmbLocation.Text == "India" ? SaveLimit < Categories.Length * SearchNames.Length : SaveLimit < Categories.Length * SearchNames.Length * Locations.Length; SaveLimit++)
                {
                    try
                    {
                        // An empty location list falls back to the selected location itself, so
                        // indexing the last location always has an entry.
                        if (Locations.Length < 1) Locations = new[] { FrmMain.FrmSetting.cmbLocation.Text.Trim() };
                        // Pages run from the stored SLSNo through 49. SLSNo is written back
                        // unchanged after each pass, so every pass starts from the same page.
                        for (int x = websiteSetting.SLSNo; x <= 49; x++)
                        {
                            // The body ends with break, so it runs at most once per page number.
                            // The condition only skips a page after the last-page check has
                            // emptied the name list.
                            for (; SearchNames.Length != 0;)
                            {
                                string SearchName = SearchNames[SearchNames.Length - 1];
                                // The query joins the last name and the last location; for
                                // example, name "Rice" with location "Delhi" gives "Rice Delhi".
                                LastQuery = $"{SearchName} {Locations[Locations.Length - 1]}";
                                AddLog($"Start {LastQuery} Start {x.ToString()}", "Debug", false);
                                // Disables the 100-Continue handshake for every HTTP request in
                                // the process, not just this crawl.
                                ServicePointManager.Expect100Continue = false;
                                // The query passes through ModifySearchLocation.Replace before it
                                // becomes the cond value, and x becomes the page parameter p.
                                string geturl = $"https://exportersindia.com/name-location-respond.php?&cond={ModifySearchLocation.Replace(LastQuery.Trim())}&p={x}";
                                this.WebView2.Source = new Uri(geturl);
                                LastQuery = LastQuery.Trim();
                                AddLog($"Total={SaveLimit + 1} L =  {Categories[Categories.Length - 1]}", "  Home  ", true);
                                await NavigateToPageAsync(geturl);
                                // Fixed pauses here and before parsing give the page time to load
                                // before it is read.
                                await Task.Delay(5000);
                                // This Step only numbers the wait-loop rounds shown in the log.
                                int Step = 0;
                                try
                                {
                                    var parser = new HtmlParser();
                                    try
                                    {
                                        string html = null, TextValue = "Not found";
                                        await Task.Delay(5000);
                                        await UniTask.SwitchToMainThread();
                                        // ExecuteScriptAsync returns JSON, so the ready state
                                        // comes back quoted. Until it reads complete, the current
                                        // address is reloaded with a 2-second pause, for as many
                                        // rounds as it takes.
                                        while (await WebView2.ExecuteScriptAsync("document.readyState") != "\"complete\"")
                                        {
                                            AddLog($"Please wait page not Found ? {LastQuery}\nWait {Step++}%", "Please wait...", false);
                                            await NavigateToPageAsync(WebView2.Source.ToString());
                                            await Task.Delay(2000);
                                        }

                                        // Headings and h2 checks come from WebView2 element lists,
                                        // while addresses and pager links come from the AngleSharp
                                        // parse of the fetched HTML. Products and addresses are
                                        // matched only by their position.
                                        string content = await GetInnerHtmlAsync(WebView2.Source.ToString());
                                        var htmlDocument = parser.ParseDocument(content);
                                        List<HtmlElement> HeadingDt = await GetElementsByTagName("h1");
                                        // A page with no h1 throws here, and the inner catch logs
                                        // it, so nothing is collected from that page.
                                        string Heading = HeadingDt[0].InnerText;
                                        List<HtmlElement> NoResult = await GetElementsByTagName("h2");
                                        List<HtmlElement> ProductNode = await GetElementsByClassName("heading");
                                        List<IElement> AddressDT = htmlDocument.QuerySelectorAll("div.keyword_length").ToList();
                                        IElement Address;
                                        List<IElement> NextNode = htmlDocument.QuerySelectorAll("li.hidden-xs a").ToList();
                                        // A pager link reading "Disable", while the query still
                                        // uses the current last name and location, marks the last
                                        // page. The page number is saved, x is set to 49 so the
                                        // page loop ends, and the name list is emptied.
                                        for (int NextPageNo = 0; NextPageNo <= NextNode.Count - 1; NextPageNo++)
                                        {
                                            if (NextNode[NextPageNo].TextContent.Trim() == "Disable" && LastQuery == $"{SearchNames[SearchNames.Length - 1]} {Locations[Locations.Length - 1]}")
                                            {
                                                SettingHelper.SetCount(this.Name, "Stop Count(For)", x);
                                                x = 49;
                                                SearchNames = new string[0] { };
                                                break;
                                            }
                                        }

                                        // Any h2 on the page is taken to mean there are no
                                        // results, and nothing on the page is parsed.
                                        if (NoResult.Count != 0)
                                        {
                                            await ErrorFile.AddAsync("Error Found :  No Result Found");
                                        }
                                        else
                                        {
                                            // The page number is saved before products are read,
                                            // so an error partway through still leaves it
                                            // recorded.
                                            SettingHelper.SetCount(this.Name, "Stop Count(For)", x);
                                            string AboutDT = "";
                                            for (int ProductNo = 0; ProductNo <= ProductNode.Count - 1; ProductNo++)
                                            {
                                                // Product i takes address i when there are that many
                                                // addresses; otherwise the lead's address becomes
                                                // "Not Found".
                                                Address = AddressDT.Count > ProductNo ? AddressDT[ProductNo] : null;
                                                html = ProductNode[ProductNo].InnerText;
                                                // Keeps the text before the first '(' and passes it
                                                // through ReplaceSpace; for example, "Acme Traders
                                                // (Exporter)" is cut to "Acme Traders ".
                                                TextValue = (html.Contains("(") ? html.Substring(0, html.IndexOf("(")) : html).ReplaceSpace();
                                                // Outside India the selected location is appended
                                                // unless the title already contains it; for example,
                                                // with "Dubai" the title "Acme Traders" becomes
                                                // "Acme Traders Dubai".
                                                TextValue = TextValue.Contains(FrmMain.FrmSetting.cmbLocation.Text.Trim()) ? TextValue : FrmMain.FrmSetting.cmbLocation.Text == "India" ? TextValue : string.Format("{0} {1}", html.Contains("(") ? html.Substring(0, html.IndexOf("(")) : html, FrmMain.FrmSetting.cmbLocation.Text.Trim()).ReplaceSpace();
                                                AboutDT = Address == null ? "Not Found" : Address.TextContent;
                                                // Single quotes are doubled because the title sits
                                                // inside a quoted value of the filter text.
                                                // Duplicates are looked up by title and source only.
                                                string SafeTitle = TextValue.Replace("'", "''");
                                                List<Lead> ExistingLeads = await Lead_Repository.Select($"Title='{SafeTitle}' and Source='{this.Name}'");
                                                if (ExistingLeads.Count == 0)
                                                {
                                                    // Title, address, lead URL, keyword, category (the
                                                    // search name), username, geo fields and timestamps
                                                    // are filled from the page or settings. Most other
                                                    // text fields get WebSite.NotApplicable, and the
                                                    // counters start at "0".
                                                    Lead NewLead = new Lead
                                                    {
                                                        DateTime = Timelog.CurrentTime,
                                                        Name = "Lead_Detail",
                                                        ProjectName = ConstantNames.Project,
                                                        ModifyTime = Timelog.CurrentTime,
                                                        CalledTime = Timelog.CurrentTime,
                                                        IsCalled = "1",
                                                        TelNo = WebSite.NotApplicable,
                                                        Called = "0",
                                                        CallCount = "0",
                                                        Area = WebSite.NotApplicable,
                                                        City = WebSite.NotApplicable,
                                                        ICallCount = "0",
                                                        ContactPersonTitle = WebSite.NotApplicable,
                                                        MobileNo = WebSite.NotApplicable,
                                                        ICalledTime = Timelog.CurrentTime,
                                                        IModifyTime = Timelog.CurrentTime,
                                                        GeoState = FrmMain.FrmSetting.cmbLocation.Text,
                                                        GeoLocation = FrmMain.FrmSetting.cmbLocation.Text.Trim() == "India" ? "India" : (Locations.Length < 1 ? FrmMain.FrmSetting.cmbLocation.Text.Trim() : Locations.Count() >= 1 ? Locations[Locations.Length - 1] : FrmMain.FrmSetting.cmbLocation.Text.Trim()),
                                                        GeoName = WebSite.NotApplicable,
                                                        LocationMatch = WebSite.NotApplicable,
                                                        ICalled = "0",
                                                        Username = SettingHelper.GetUser(),
                                                        Category = SearchName,
                                                        ContactPerson = WebSite.NotApplicable,
                                                        CoLinkedinUrl = WebSite.NotApplicable,
                                                        CoLocation = WebSite.NotApplicable,
                                                        CoTwitter = WebSite.NotApplicable,
                                                        CoWebsite = WebSite.NotApplicable,
                                                        CompanyName = WebSite.NotApplicable,
                                                        Country = WebSite.NotApplicable,
                                                        CoUrl = WebSite.NotApplicable,
                                                        Email = WebSite.NotApplicable,
                                                        EmailNo = WebSite.NotApplicable,
                                                        Email1 = WebSite.NotApplicable,
                                                        Email2 = WebSite.NotApplicable,
                                                        Email3 = WebSite.NotApplicable,
                                                        Email4 = WebSite.NotApplicable,
                                                        Email5 = WebSite.NotApplicable,
                                                        Email6 = WebSite.NotApplicable,
                                                        Email7 = WebSite.NotApplicable,
                                                        Email8 = WebSite.NotApplicable,
                                                        Email9 = WebSite.NotApplicable,
                                                        Email0 = WebSite.NotApplicable,
                                                        EmailA = WebSite.NotApplicable,
                                                        EmailB = WebSite.NotApplicable,
                                                        EmailC = WebSite.NotApplicable,
                                                        EmailD = WebSite.NotApplicable,
                                                        EmailE = WebSite.NotApplicable,
                                                        MobileNo1 = WebSite.NotApplicable,
                                                        MobileNo2 = WebSite.NotApplicable,
                                                        Industry = WebSite.NotApplicable,
                                                        Keyword = LastQuery,
                                                        LeadUrl = string.Format("https://exportersindia.com{0}", ProductNode[ProductNo].GetAttribute("href")),
                                                        LinkedInUrl = WebSite.NotApplicable,
                                                        MobileNoType = WebSite.NotApplicable,
                                                        TelNo1 = WebSite.NotApplicable,
                                                        TelNo2 = WebSite.NotApplicable,
                                                        Source = this.Name,
                                                        Title = TextValue,
                                                        Skill = WebSite.NotApplicable,
                                                        Speciality = WebSite.NotApplicable,
                                                        Fax = WebSite.NotApplicable,
                                                        Website = WebSite.NotApplicable,
                                                        CoPhone = WebSite.NotApplicable,
                                                        GoogleMap = WebSite.NotApplicable,
                                                        Address = AboutDT,
                                                        EstablishedBy = WebSite.NotApplicable,
                                                        Income = WebSite.NotApplicable,
                                                        NoOfEmp = WebSite.NotApplicable,
                                                        Phone = WebSite.NotApplicable,
                                                    };
                                                    Leads.Add(NewLead);
                                                    // Lets the UI handle pending messages, since this
                                                    // loop runs on the UI thread.
                                                    Application.DoEvents();
                                                    SaveCounter++;
                                                    AddLog($"Record No ={ProductNo} {TextValue}", "Thank you for Waiting Counter =" + SaveCounter.ToString(), true);
                                                    // The whole accumulated list, not only the new lead,
                                                    // is handed over each time, labelled with the h1
                                                    // heading and page number.
                                                    Lead.Put(this.Name,"Heading:" + Heading + " Lead Obj Count =" + x, Leads);
                                                    // Resetting to 0 means the outer loop only ends
                                                    // after a full bound of passes with no new lead, or
                                                    // after too many errors.
                                                    SaveLimit = 0;
                                                }
                                                else
                                                {
                                                    string GeoLocation = FrmMain.FrmSetting.cmbLocation.Text.Trim() == "India" ? "India" : (Locations.Length < 1 ? FrmMain.FrmSetting.cmbLocation.Text.Trim() : Locations.Count() >= 1 ? Locations[Locations.Length - 1] : FrmMain.FrmSetting.cmbLocation.Text.Trim());
                                                    for (int n = 0; n < ExistingLeads.Count; n++)
                                                    {
                                                        // A copy is only made when the stored keyword
                                                        // differs. Outside India the stored GeoLocation must
                                                        // also lack the last location, case-insensitively.
                                                        // For India, a stored GeoLocation containing that
                                                        // location counts only if "GeoLocation India" lacks
                                                        // "India India"; otherwise the stored GeoState must
                                                        // lack the selected location.
                                                        if ((LastQuery != ExistingLeads[n].Keyword) && (FrmMain.FrmSetting.cmbLocation.Text.Trim() == "India" ? (!(ExistingLeads[n].GeoLocation.ToLower().Contains(Locations[Locations.Length - 1].Trim().ToLower()) ? string.Format("{0} {1}", ExistingLeads[n].GeoLocation, "India").Contains(GeoLocation.Trim() + " India") : ExistingLeads[n].GeoState.Contains(FrmMain.FrmSetting.cmbLocation.Text.Trim()))) : !ExistingLeads[n].GeoLocation.ToLower().Contains(Locations[Locations.Length - 1].Trim().ToLower())))
                                                        {
                                                            GeoLocation = Locations[Locations.Length - 1];
                                                            // The stored location is kept when it plus " India"
                                                            // already contains the new one plus " India"; for
                                                            // example, stored "Delhi" with location "Delhi"
                                                            // gives "Delhi India", so "Delhi" stays.
                                                            if (string.Format("{0} {1}", ExistingLeads[n].GeoLocation, "India").Contains(GeoLocation.Trim() + " India"))
                                                            {
                                                                GeoLocation = ExistingLeads[n].GeoLocation;
                                                            }

                                                            // The copy starts from the stored lead's values,
                                                            // then has its keyword and location replaced. RSNo
                                                            // and ID are overwritten so it does not carry the
                                                            // stored lead's identifiers.
                                                            Lead LeadCopy = new Lead();
                                                            LeadCopy.Mapping(ExistingLeads[n]);
                                                            LeadCopy.Keyword = LastQuery;
                                                            LeadCopy.GeoLocation = GeoLocation;
                                                            LeadCopy.RSNo = int.MinValue.ToString();
                                                            LeadCopy.ID = long.MinValue;
                                                            Leads.Add(LeadCopy);
                                                            Lead.Put(this.Name, "Keyword  = LastQuery and Custom Search", Leads);
                                                        }
                                                    }

                                                    // The title is logged as already added whether or
                                                    // not any copies were made.
                                                    AddLog($"Record No ={ProductNo} {TextValue}", "Already added - Keyword" + LastQuery, false);
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Parsing errors for one page, such as a missing h1, are
                                        // logged, and the pass carries on with its bookkeeping.
                                        await ex.LogExAsync();
                                        await ErrorFile.AddAsync("Error Found : " + ex.CatchError());
                                        AddLog(ex.CatchError(), "UI Type", false);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Same logging as the inner catch, under a different type
                                    // label.
                                    await ex.LogExAsync();
                                    await ErrorFile.AddAsync("Error Found : " + ex.CatchError());
                                    AddLog(ex.CatchError(), "Connection Type", false);
                                }

                                // Leaves the name loop after one page, so the next page number is
                                // requested for the same name.
                                break;
                            }
                        }
                        // Progress for the last category and name is saved with the page counters
                        // reset to 0 and the remaining name count in both name counters. The
                        // total, error and empty counters are set to null.
                        Hashtable SettingValue = new Hashtable() {
                            { "Location", FrmMain.FrmSetting.cmbLocation.Text.Trim() },
                            { "Stop Count(For)", 0 },
                            { "Start Count(For)", 0 },
                            { "Category", Categories[Categories.Length - 1] },
                            { "Name", SearchNames.Length == 0 ? "" : SearchNames[SearchNames.Length - 1] },
                            { "Stop Count(Name)", SearchNames.Length },
                            { "Start Count(Name)", SearchNames.Length },
                            { "Stop Count(Total)", null },
                            { "Start Count(Total)", null },
                            { "Stop Count(Error)", null },
                            { "Start Count(Error)", null },
                            { "Stop Count(Empty)", null },
                            { "Start Count(Empty)", null }
                        };
                        SettingHelper.Save(this.Name, SettingValue);
                        // Removing the last name, and the last location once no names are left,
                        // walks every name over every location. With names [A,B] and locations
                        // [L1,L2], the passes go B/L2, A/L2, then the names are refilled and B/L1
                        // follows.
                        SearchNames = SearchNames.RemoveAt(SearchNames.Length - 1);
                        if (SearchNames.Length == 0)
                        {
                            Locations = Locations.RemoveAt(Locations.Length - 1);
                        }

                        if (SearchNames.Length == 0)
                        {
                            SearchNames = websiteSetting.TitleDT.Split('|');
                        }
                        // Only the remaining names are written back, so a later run resumes with
                        // them; SLSNo keeps its stored value.
                        using (var repo = new Wbsetting_Repository())
                        {
                            var entity = await repo.RetrieveAsync(x => x.ProjectName == ConstantNames.Project && x.Website == this.Name);
                            var master = entity.First();
                            master.TitleDT = string.Join("|", SearchNames);
                            master.SLSNo = websiteSetting.SLSNo;
                            await repo.UpdateAsync(master);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed pass is counted. The 11th failure is recorded through
                        // InsertError and ends the crawl; earlier ones fall through to the same
                        // bookkeeping as a normal pass, so the failing name is still skipped.
                        await ex.LogExAsync();
                        ErrorCounter++;
                        await ErrorFile.AddAsync("Error Found : " + ex.CatchError());
                        if (ErrorCounter > 10)
                        {
                            CommanTools.InsertError($"FrmMe {ex.Message}", ErrorFile.Path);
                            break;
                        }

                        AddLog("ERROR", ex.Message, false);
                        Hashtable SettingValue = new Hashtable() {
                            { "Location", FrmMain.FrmSetting.cmbLocation.Text.Trim() },
                            { "Category", Categories[Categories.Length - 1] },
                            { "Name", SearchNames.Length == 0 ? "" : SearchNames[SearchNames.Length - 1] },
                            { "Stop Count(Name)", SearchNames.Length },
                            { "Start Count(Name)", SearchNames.Length },
                            { "Stop Count(For)", 0 },
                            { "Start Count(For)", 0 },
                            { "Stop Count(Total)", null },
                            { "Start Count(Total)", null },
                            { "Stop Count(Error)", null },
                            { "Start Count(Error)", null },
                            { "Stop Count(Empty)", null },
                            { "Start Count(Empty)", null }
                        };
                        SettingHelper.Save(this.Name, SettingValue);
                        // Same removal and refill as after a normal pass, so a failing name is not
                        // retried.
                        SearchNames = SearchNames.RemoveAt(SearchNames.Length - 1);
                        if (SearchNames.Length == 0)
                        {
                            Locations = Locations.RemoveAt(Locations.Length - 1);
                        }

                        if (SearchNames.Length == 0)
                        {
                            SearchNames = websiteSetting.TitleDT.Split('|');
                        }
                        using (var repo = new Wbsetting_Repository())
                        {
                            var entity = await repo.RetrieveAsync(x => x.ProjectName == ConstantNames.Project && x.Website == this.Name);
                            var master = entity.First();
                            master.TitleDT = string.Join("|", SearchNames);
                            master.SLSNo = websiteSetting.SLSNo;
                            await repo.UpdateAsync(master);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-pass handling, such as a missing stored
                // setting, and records them in the error file.
                await ex.LogExAsync();
                AddLog(ex.Message, "ERROR", false);
                CommanTools.InsertError($"frmexportersindiacom {ex.Message}", ErrorFile.Path);
            }

            Console.WriteLine("Task has been Finish ");
            // These finishing steps run whether the loop completed or stopped early: the footer is
            // saved, the bookmark flag is cleared and the crawl tab is closed.
            SaveFooterValue();
            AddLog("Task has been Finish", "Done", true);
            BookMark = false;
            TabWindowManager.CloseTab(TabWindowManager.CrawlTabPage);
            SettingHelper.GetKeyword(SettingHelper.GetWebsite());
        }

        /// <summary>
        /// Runs the element's onclick text as script in WebView2 on the UI thread. With WaitTime it
        /// also waits 8 seconds afterwards.
        /// </summary>
        private async Task ClickEventButton(HtmlElement ldnodeEvent, bool WaitTime = false)
        {
            await UniTask.SwitchToThreadPool();
            if (WaitTime == false)
            {
                await UniTask.SwitchToMainThread();
                await WebView2.ExecuteScriptAsync(ldnodeEvent.GetAttribute("onclick"));
            }
            else
            {
                await UniTask.SwitchToMainThread();
                await WebView2.ExecuteScriptAsync(ldnodeEvent.GetAttribute("onclick"));
                await Task.Delay(8000);
            }
        }

        private void BtSetting_Click(object sender, EventArgs e)
        {
            SettingHelper.SetSetting(this.Name);
        }

        /// <summary>
        /// The combo's own items are added and then cleared again, so it ends up taking its list
        /// from the tree view bound to the category source. The handler unsubscribes itself, so
        /// this runs only on the first activation.
        /// </summary>
        private void FromActivated(object sender, EventArgs e)
        {
            comboBoxAdv1.Items.AddRange(Details.IndiaCat().ToArray());
            comboBoxAdv1.EditorControl.BackColor = Color.White;
            var ComboSource = new UIComboTreeView();
            ComboSource.Init(Details.IndiaCat(), 0);
            comboBoxAdv1.Items.Clear();
            comboBoxAdv1.EditorControl.BackColor = Color.White;
            uiComboTreeView1.RelatedComboControl = comboBoxAdv1;
            uiComboTreeView1.bindingSource1 = ComboSource;
            this.Activated -= FromActivated;
        }

        public FrmExportersindiaCom() : base()
        {
            InitializeComponent();
        }
    }
}
