using System.Threading.Tasks;
using WebView2.DevTools.Dom;

namespace Obsalin.Helpers
{
    public static class WebView2Helper
    {
        /// <summary>The first element the selector finds on the page, or null (also for a selector that can't be read).</summary>
        public static async Task<WebView2.DevTools.Dom.HtmlElement> FindElementSafe(this WebView2DevToolsContext driver, string selector, bool ignoreErrors)
        {
            try
            {
                return await driver.QuerySelectorAsync(selector);
            }
            catch when (ignoreErrors)
            {
                return null;
            }
        }

        /// <summary>All elements the selector finds, or null when there are none.</summary>
        public static async Task<WebView2.DevTools.Dom.HtmlElement[]> FindElementsSafe(this WebView2DevToolsContext driver, string selector, bool ignoreErrors)
        {
            try
            {
                var elements = await driver.QuerySelectorAllAsync(selector);
                return elements.Length > 0 ? elements : null;
            }
            catch when (ignoreErrors)
            {
                return null;
            }
        }
    }
}
