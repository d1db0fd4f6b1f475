using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Serenity.Services;
using SunnyUI;
using Z.ExtensionMethods;
using AngleSharp;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.DevToolsProtocolExtension;

namespace Obsalin
{
    /// <summary>
    /// State of one collection run. The constructor gives every field a starting value, so no list
    /// or counter begins as null.
    /// </summary>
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

        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;            
            // Text fields start empty rather than null.
            LastProcess = "";
            SearchKeyword = "";
            Category = "";
            // Defaults to 10 until the caller sets a limit.
            TargetLimit = 10;
            IsDebug = false;
            IsLoadImage = false;
            // Page and scroll counters start at 1, not 0.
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

            // Kept in UTC, the same clock SetData uses.
            LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// Stores the caller's lists themselves rather than copying them, so the session and the
        /// caller share them from here on. LastUpdate is restamped in UTC.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            Results = results;
            Logs = logs;
            LastUpdate = DateTime.UtcNow;
        }
    }
}
