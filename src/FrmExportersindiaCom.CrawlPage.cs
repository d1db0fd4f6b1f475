/*
 * Keeps the form's run counters and gives page access through the WebView2 browser.
 * NavigateToPageAsync loads a URL and waits until the page is complete. GetDocumentAsync then
 * reads the live DOM's outer HTML and parses it with AngleSharp, and the two element lookups wrap
 * each parsed element in HtmlElement. Each lookup parses the whole page again, so its result
 * reflects the DOM at the moment of the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AngleSharp.Dom;
using AngleSharp.Html.Parser;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;

namespace Obsalin
{
    /// <summary>
    /// The crawl path's form members (FrmExportersindiaCom.Crawl.cs): counters, the browser and the current page's elements.
    /// </summary>
    public partial class FrmExportersindiaCom : FrmWithCallBack
    {
        int SaveCounter = 0;
        string LastQuery = "";
        bool BookMark = false;

        Microsoft.Web.WebView2.WinForms.WebView2 WebView2 => Browser.WebView;

        /// <summary>Navigates the browser and waits until the page is loaded.</summary>
        async Task NavigateToPageAsync(string url)
        {
            // The semaphore starts at zero, so the first WaitAsync blocks until a
            // NavigationCompleted event releases it; each further completion adds one more
            // release.
            var completed = new SemaphoreSlim(0);
            EventHandler<CoreWebView2NavigationCompletedEventArgs> onCompleted = (s, e) => completed.Release();
            WebView2.NavigationCompleted += onCompleted;
            WebView2.CoreWebView2.Navigate(url);
            // ExecuteScriptAsync returns JSON, so the compared value keeps its quotes. While
            // readyState is not complete, the loop waits for the next NavigationCompleted event.
            do
                await completed.WaitAsync();
            while (await WebView2.ExecuteScriptAsync("document.readyState") != "\"complete\"");
            // Unsubscribing stops later navigations from releasing a semaphore that nothing awaits
            // any more.
            WebView2.NavigationCompleted -= onCompleted;
        }

        /// <summary>The current page's HTML.</summary>
        async Task<string> GetInnerHtmlAsync(string url)
        {
            // The script result arrives as a JSON string literal; deserializing removes the quotes
            // and unescapes the HTML.
            return JsonConvert.DeserializeObject<string>(await WebView2.ExecuteScriptAsync("document.documentElement.outerHTML"));
        }

        async Task<IDocument> GetDocumentAsync()
        {
            return new HtmlParser().ParseDocument(await GetInnerHtmlAsync(WebView2.Source.ToString()));
        }

        async Task<List<HtmlElement>> GetElementsByTagName(string tagName)
        {
            return (await GetDocumentAsync()).GetElementsByTagName(tagName).Select(x => new HtmlElement(x)).ToList();
        }

        async Task<List<HtmlElement>> GetElementsByClassName(string className)
        {
            return (await GetDocumentAsync()).GetElementsByClassName(className).Select(x => new HtmlElement(x)).ToList();
        }

        /// <summary>Saves the run's footer values (leads saved, last query) in the website's settings.</summary>
        void SaveFooterValue()
        {
            // The values are stored under the form's Name, so each form keeps its own footer
            // settings.
            SettingHelper.Save(this.Name, new VDataTable().Add("Save Counter", SaveCounter.ToString()).Add("Last Query", LastQuery));
        }
    }
}
