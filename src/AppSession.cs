/*
 * Holds the state of one scraping session (search input, paging, targets, results, logs and
 * counters) and stores it as JSON in a per-account folder under the sessions directory. Update
 * sets the processing flag and timestamp, then UpdateToDb writes session.json and the index.txt
 * marker. Reload reads session.json back into the same instance. Both lock on the instance, so a
 * write and a reload don't interleave. PathSession is built from Account, which is never
 * serialized, so Account must be set before saving or reloading. Two dialogs let the user pick a
 * page to resume from, or import results from an Excel file and save them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using AngleSharp;
using ClosedXML.Excel;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;

namespace Obsalin
{
    public class AppSession
    {
        public string Code
        {
            set; get;
        }

        public string Name
        {
            set; get;
        }

        public string LastProcess
        {
            set; get;
        }

        public string SearchKeyword
        {
            set; get;
        }

        public string Category
        {
            set; get;
        }

        public int TargetLimit
        {
            set; get;
        }

        public bool IsDebug
        {
            set; get;
        }

        public bool IsLoadImage
        {
            set; get;
        }

        public int Page
        {
            set;
            get;
        }

        public int ScrollKe
        {
            set;
            get;
        }

        public bool IsProcessing
        {
            set; get;
        }

        public bool IsStopScroll
        {
            set; get;
        }

        public AppSettings Cfg
        {
            set; get;
        }

        public List<LeadTarget> Targets
        {
            set; get;
        }

        public List<Lead> Results
        {
            set; get;
        }

        public List<Log> Logs
        {
            set; get;
        }

        public List<string> ListIds
        {
            set; get;
        }

        public List<string> ListIdsStr
        {
            set; get;
        }

        public int JmlInsert
        {
            set; get;
        }

        public int JmlUpdate
        {
            set; get;
        }

        public int JmlIgnored
        {
            set; get;
        }

        public DateTime LastUpdate
        {
            set; get;
        }

        /// <summary>
        /// Starts with empty strings, TargetLimit 10, Page and ScrollKe at 1, zero counters and
        /// empty lists, so no list is null after construction.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;            
            LastProcess = "";
            SearchKeyword = "";
            Category = "";
            TargetLimit = 10;
            IsDebug = false;
            IsLoadImage = false;
            Page = 1;
            ScrollKe = 1;
            IsProcessing = false;
            IsStopScroll = false;
            Cfg = cfg;

            Targets = new List<LeadTarget>();
            Results = new List<Lead>();
            Logs = new List<Log>();

            ListIds = new List<string>();
            ListIdsStr = new List<string>();
            JmlInsert = 0;
            JmlUpdate = 0;
            JmlIgnored = 0;

            LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// The given lists are taken by reference, so a later Reload clears these same list
        /// objects.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            Results = results;
            Logs = logs;
            LastUpdate = DateTime.UtcNow;
        }

        [JsonIgnore]
        public Account Account { set; get; }

        /// <summary>
        /// Each new instance gets a 32-hex-digit GUID with no dashes; since it is serialized,
        /// Reload overwrites it with the saved one.
        /// </summary>
        public string GuIdCode { set; get; } = Guid.NewGuid().ToString("N");

        [JsonIgnore]
        public bool ScraperIsValid { set; get; }

        /// <summary>The scraper was set up once this start (ScraperIsValid).</summary>
        [JsonIgnore]
        public bool IsValid => ScraperIsValid;

        public bool IsLogin { set; get; }

        public DateTime LoginDate { set; get; }

        public string MyNoBoxlstId { set; get; }

        /// <summary>What "other options" does: 1 continue from a page, 2 take results from a file, else restart.</summary>
        public int Options { set; get; } = 1;

        public int PageNumber { set; get; }

        public long FromPage { set; get; } = 1;

        /// <summary>
        /// This dictionary is not cleared by Reload, so saved entries are added to or overwrite the
        /// ones in memory.
        /// </summary>
        public Dictionary<string, object> Settings { set; get; } = new Dictionary<string, object>();

        /// <summary>The results the server has not taken yet.</summary>
        [JsonIgnore]
        public List<Lead> Data => Results.Where(x => x.Progres < 2).ToList();

        /// <summary>
        /// For example, Account.Id "42" gives App.PathSessions + "session" + separator + "42" +
        /// separator; a null Account throws here.
        /// </summary>
        [JsonIgnore]
        public string PathSession => AppDir(">session*" + Account.Id);

        /// <summary>A folder under the sessions folder: "&gt;a*b" is a/b.</summary>
        public string AppDir(string name)
        {
            // Every leading '>' is removed and each '*' becomes a separator; nothing is inserted
            // between App.PathSessions and the name.
            return App.PathSessions + name.TrimStart('>').Replace('*', Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        }

        public T GetSetting<T>(string key)
        {
            // A missing key gives default(T); otherwise the value goes through Convert.ChangeType,
            // so a long read back from JSON can still be asked for as int, while values that can't
            // convert throw.
            return Settings.TryGetValue(key, out var value) ? (T)Convert.ChangeType(value, typeof(T)) : default(T);
        }

        public void SetSetting(string key, object value)
        {
            Settings[key] = value;
        }

        public Task Update(bool isProcessing)
        {
            // The flag is set before saving so that session.json and index.txt both record the new
            // state.
            IsProcessing = isProcessing;
            LastUpdate = DateTime.UtcNow;
            return UpdateToDb();
        }

        /// <summary>Writes the session to PathSession; index.txt holds "=" while a run is unfinished.</summary>
        public Task UpdateToDb()
        {
            lock (this)
            {
                // Members marked JsonIgnore (Account, ScraperIsValid and the computed views) are
                // not written.
                FileHelper.WriteAllText(PathSession + "session.json", JsonConvert.SerializeObject(this));
                FileHelper.WriteAllText(PathSession + "index.txt", IsProcessing ? "=" : "");
            }
            // The writes run synchronously; the returned task is already complete.
            return Task.CompletedTask;
        }

        /// <summary>Reads the saved session back into this one; its lists stay the same objects.</summary>
        public Task Reload()
        {
            var json = FileHelper.ReadAllText(PathSession + "session.json");
            // An empty result means nothing was read, and the session is left as it is.
            if (json != "")
            {
                lock (this)
                {
                    // PopulateObject adds into the existing lists by default, so without these
                    // Clear calls every reload would append duplicates.
                    Targets.Clear();
                    Results.Clear();
                    Logs.Clear();
                    ListIds.Clear();
                    ListIdsStr.Clear();
                    JsonConvert.PopulateObject(json, this);
                }
            }
            return Task.CompletedTask;
        }

        /// <summary>Asks the page to continue from; -1 when the user cancels.</summary>
        public Task<int> AskToUpdatePage(bool isLastSessionNotCompleted)
        {
            // The start value is Page after an unfinished run, otherwise PageNumber, raised to at
            // least 1 (Page 0 shows as 1).
            var page = new NumericUpDown { Minimum = 1, Maximum = 100000, Value = Math.Max(1, isLastSessionNotCompleted ? Page : PageNumber), Dock = DockStyle.Top };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            using (var form = new Form { Text = "Page", Width = 240, Height = 120, AcceptButton = ok, StartPosition = FormStartPosition.CenterParent })
            {
                form.Controls.Add(page);
                form.Controls.Add(ok);
                // ShowDialog blocks until the window closes; any close other than OK yields -1.
                return Task.FromResult(form.ShowDialog() == DialogResult.OK ? (int)page.Value : -1);
            }
        }

        /// <summary>Takes the results from an Excel file the user picks (columns named as the Lead's fields).</summary>
        public Task InitializeFromCustomResultFile()
        {
            using (var dialog = new OpenFileDialog { Filter = "Excel (*.xlsx)|*.xlsx" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return Task.CompletedTask;
                using (var book = new XLWorkbook(dialog.FileName))
                {
                    // The first used row is read as the header, and every later row becomes one
                    // Lead.
                    var rows = book.Worksheet(1).RowsUsed().ToList();
                    // Each header text is matched to a Lead property by exact name; a name with no
                    // match gives null and that column is skipped.
                    var columns = rows[0].CellsUsed().Select(c => typeof(Lead).GetProperty(c.GetString())).ToList();
                    foreach (var row in rows.Skip(1))
                    {
                        var lead = new Lead();
                        for (var i = 0; i < columns.Count; i++)
                        {
                            // Only string properties are set, from cell i+1 of the row; properties
                            // of other types keep their defaults.
                            if (columns[i]?.PropertyType == typeof(string))
                                columns[i].SetValue(lead, row.Cell(i + 1).GetString());
                        }
                        // Imported leads are appended to the current Results rather than replacing
                        // them.
                        Results.Add(lead);
                    }
                }
            }
            // Reached only when a file was chosen; a cancelled dialog returns earlier without
            // saving.
            return UpdateToDb();
        }
    }
}
