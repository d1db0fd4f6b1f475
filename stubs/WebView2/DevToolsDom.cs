// Stands in for WebView2.DevTools.Dom (package WebView2.DevTools.Dom): queries run with AngleSharp over the stand-in
// CoreWebView2's current document instead of the DevTools protocol; there is no layout, so scrolling does nothing.
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using Microsoft.Web.WebView2.Core;

#pragma warning disable CS1998

namespace WebView2.DevTools.Dom
{
    public static class CoreWebView2Extensions
    {
        public static Task<WebView2DevToolsContext> CreateDevToolsContextAsync(this CoreWebView2 coreWebView)
        {
            return Task.FromResult(new WebView2DevToolsContext(coreWebView));
        }
    }

    public class WebView2DevToolsContext
    {
        readonly CoreWebView2 browser;

        internal WebView2DevToolsContext(CoreWebView2 browser)
        {
            this.browser = browser;
        }

        public async Task<HtmlElement> QuerySelectorAsync(string selector)
        {
            return HtmlElement.Wrap(browser, browser.Document.QuerySelector(selector));
        }

        public async Task<HtmlElement[]> QuerySelectorAllAsync(string selector)
        {
            return browser.Document.QuerySelectorAll(selector).Select(e => HtmlElement.Wrap(browser, e)).ToArray();
        }

        public Task DisposeAsync()
        {
            return Task.CompletedTask;
        }
    }

    public class HtmlElement
    {
        internal HtmlElement(CoreWebView2 browser, IElement element)
        {
            Browser = browser;
            Element = element;
        }

        internal CoreWebView2 Browser { get; }
        internal IElement Element { get; }

        internal static HtmlElement Wrap(CoreWebView2 browser, IElement element)
        {
            return element == null ? null : element is IHtmlAnchorElement ? new HtmlAnchorElement(browser, element) : new HtmlElement(browser, element);
        }

        public async Task<string> GetAttributeAsync(string name)
        {
            return Element.GetAttribute(name);
        }

        public async Task<T> GetAttributeAsync<T>(string name)
        {
            var value = Element.GetAttribute(name);
            return value == null ? default : (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        public async Task<string> GetInnerTextAsync()
        {
            // The real GetInnerTextAsync reads the browser's innerText, which follows rendering
            // and leaves out text hidden by CSS. This stub has no layout, so it takes TextContent,
            // hidden text included, and squeezes each run of whitespace to one space before
            // trimming.
            return Regex.Replace(Element.TextContent, @"\s+", " ").Trim();
        }

        // An anchor navigates its browser to its href (resolved against the document URL); the task ends with that navigation.
        public Task ClickAsync()
        {
            return Element is IHtmlAnchorElement anchor && anchor.HasAttribute("href") ? Browser.NavigateAsync(anchor.Href) : Task.CompletedTask;
        }

        public Task ScrollIntoViewIfNeededAsync(bool? centerIfNeeded = null)
        {
            return Task.CompletedTask;
        }
    }

    public class HtmlAnchorElement : HtmlElement
    {
        internal HtmlAnchorElement(CoreWebView2 browser, IElement element) : base(browser, element)
        {
        }
    }
}
