using System.Collections.Generic;

namespace Obsalin
{
    /// <summary>A website's crawl setting: its categories, the search names still to walk and the start page.</summary>
    public class Pluginsetting
    {
        public long ID { get; set; }
        public string ProjectName { get; set; }
        public string Website { get; set; }
        public string DateTime { get; set; }
        public string Name { get; set; }
        public string Username { get; set; }
        public string Location { get; set; }
        public string Page_URL { get; set; }
        public List<string> CatDT { get; set; } = new List<string>();
        /// <summary>The search names, joined by '|'.</summary>
        public string TitleDT { get; set; } = "";
        public int SLSNo { get; set; }
    }
}
