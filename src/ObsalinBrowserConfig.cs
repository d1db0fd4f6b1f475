namespace Obsalin
{
    public class ObsalinBrowserConfig
    {
        public string SessionFolder { get; set; }
        public string OpeningUrl { get; set; }
        public string UserAgent { get; set; }
        public bool IsAllowImages { get; set; }
        public bool IsDefaultImageDetection { get; set; }
        public bool AutoInitBrowser { get; set; }
        public bool AutoInitDriver { get; set; }
        public bool AutoOpenDevTools { get; set; }
        public bool DeleteFolderBeforeStart { get; set; }
        public bool IsDebug { get; set; }
    }
}
