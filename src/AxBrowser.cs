/*
 * Wraps a WinForms WebView2 control and reports each stage of bringing it up through events.
 * InitBrowser creates the browser core, hooks request interception, raises SystemCreate so filters
 * can be added, opens Cfg.OpeningUrl and then raises BrowserReady. If the core can't be created,
 * it raises BrowserInitiated and stops there. Requests that match a filter from InitFilterUrl are
 * answered with a 403 and reported through ResponseFiltered.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    /// <summary>The tool's browser: the WebView2 control, its filters and its DevTools driver.</summary>
    public class AxBrowser
    {
        public ObsalinBrowserConfig Cfg { get; }
        public Microsoft.Web.WebView2.WinForms.WebView2 WebView { get; }

        /// <summary>The browser could not be brought up: the form builds a new one.</summary>
        public event Action BrowserInitiated;
        /// <summary>The browser core was created: filters may be added now.</summary>
        public event Action SystemCreate;
        public event Action BrowserReady;
        public event Action DriverInitiated;
        public event EventHandler<ObsalinEventArgs> ResponseFiltered;

        public AxBrowser(ObsalinBrowserConfig cfg)
        {
            Cfg = cfg;
            WebView = new Microsoft.Web.WebView2.WinForms.WebView2 { Dock = DockStyle.Fill };
        }

        public async Task InitBrowser()
        {
            try
            {
                await WebView.EnsureCoreWebView2Async();
            }
            catch
            {
                BrowserInitiated?.Invoke();
                return;
            }
            // Hooked before SystemCreate, so every request matching a filter added by its handlers
            // is answered by OnWebResourceRequested.
            WebView.CoreWebView2.WebResourceRequested += OnWebResourceRequested;
            SystemCreate?.Invoke();
            await Navigate(Cfg.OpeningUrl);
            BrowserReady?.Invoke();
        }

        public Task InitDriver(string openingUrl = null)
        {
            // A null or empty URL keeps the configured one; the method then only raises
            // DriverInitiated and completes at once.
            if (!string.IsNullOrEmpty(openingUrl))
                Cfg.OpeningUrl = openingUrl;
            DriverInitiated?.Invoke();
            return Task.CompletedTask;
        }

        public Task<WebView2DevToolsContext> GetDriverChromeDevTools() => WebView.CoreWebView2.CreateDevToolsContextAsync();

        public Task Navigate(string url) => NavigateAndWaitAsync(url, 30000);

        /// <summary>Opens the URL and waits until the page completed, at most the timeout (ms).</summary>
        public async Task NavigateAndWaitAsync(string url, int timeout)
        {
            var done = new TaskCompletionSource<bool>();
            // The task completes with whether the navigation succeeded; TrySetResult ignores any
            // later completion.
            EventHandler<CoreWebView2NavigationCompletedEventArgs> completed = (s, e) => done.TrySetResult(e.IsSuccess);
            WebView.NavigationCompleted += completed;
            try
            {
                WebView.CoreWebView2.Navigate(url);
                // Returns when the page completes or the timeout elapses, whichever is first, e.g.
                // after at most 30 s from Navigate; the caller is not told which happened.
                await Task.WhenAny(done.Task, Task.Delay(timeout));
            }
            finally
            {
                // Removed in finally so a later navigation can't complete this call's task.
                WebView.NavigationCompleted -= completed;
            }
        }

        /// <summary>Blocks every URL that matches one of the patterns (wildcard *), one a line.</summary>
        public void InitFilterUrl(string[] urls, CoreWebView2WebResourceContext context)
        {
            // Each entry may hold several patterns on separate lines; blank lines are skipped and
            // the rest trimmed, so "a\r\nb" adds "a" and "b".
            foreach (var url in urls.SelectMany(x => x.Split('\n')))
            {
                if (!string.IsNullOrWhiteSpace(url))
                    WebView.CoreWebView2.AddWebResourceRequestedFilter(url.Trim(), context);
            }
        }

        void OnWebResourceRequested(object sender, CoreWebView2WebResourceRequestedEventArgs e)
        {
            // Answers with an empty 403 response with reason Blocked instead of loading the
            // resource.
            e.Response = WebView.CoreWebView2.Environment.CreateWebResourceResponse(null, 403, "Blocked", "");
            ResponseFiltered?.Invoke(this, new ObsalinEventArgs { Url = e.Request.Uri });
        }

        public void CloseAllBrowser()
        {
            DisposeBrowser();
        }

        public void DisposeBrowser()
        {
            // A second call does nothing; the control is detached from its parent before it is
            // disposed.
            if (WebView.IsDisposed) return;
            WebView.Parent?.Controls.Remove(WebView);
            WebView.Dispose();
        }
    }
}
