using System;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>The main window's tabs that host the tools.</summary>
    public static class TabWindowManager
    {
        /// <summary>The tab that hosts the tool the crawl runs in.</summary>
        public static TabPage CrawlTabPage { get; set; }

        public static void CloseTab(TabPage page)
        {
            var tabs = page?.Parent as TabControl;
            if (tabs == null) return;
            Action close = () =>
            {
                // Select the first tab before the page goes: Mono's tab control fails to paint a selection past its end.
                tabs.SelectedIndex = 0;
                tabs.TabPages.Remove(page);
            };
            if (tabs.InvokeRequired)
                tabs.Invoke(close);
            else
                close();
        }
    }
}
