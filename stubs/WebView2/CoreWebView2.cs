// Stands in for Microsoft.Web.WebView2.Core (package Microsoft.Web.WebView2.Core): the real browser core needs the
// Edge runtime; this one fetches documents with HttpClient and parses them with AngleSharp (no scripts, no layout).
// WEBVIEW2_ADDITIONAL_BROWSER_ARGUMENTS --host-resolver-rules="MAP host 127.0.0.1:port" sends a host to that address.
// As the real core, it may only be navigated from the thread that created it (the UI thread).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using AngleSharp;
using AngleSharp.Dom;
using AngleSharp.Html.Parser;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2
    {
        static readonly HttpClient Http = new HttpClient();
        static readonly Dictionary<string, string> HostMap = ReadHostMap();
        readonly SynchronizationContext ui;
        readonly int uiThread = Thread.CurrentThread.ManagedThreadId;
        readonly List<Regex> filters = new List<Regex>();
        int navigation;

        internal CoreWebView2(CoreWebView2Environment environment, SynchronizationContext ui)
        {
            Environment = environment;
            this.ui = ui;
        }

        public CoreWebView2Environment Environment { get; }
        public string Source { get; private set; } = "about:blank";
        public string DocumentTitle => Document.Title;
        internal IDocument Document { get; private set; } = new HtmlParser().ParseDocument("");
        internal bool IsLoading { get; private set; }

        public event EventHandler<CoreWebView2WebResourceRequestedEventArgs> WebResourceRequested;
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        public void Navigate(string uri)
        {
            NavigateAsync(uri);
        }

        public void Reload()
        {
            Navigate(Source);
        }

        public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext resourceContext)
        {
            // Filters for other resource contexts are dropped, since only the document request is
            // ever raised here; the real core also raises WebResourceRequested for matching
            // stylesheets, images, scripts and other subresources.
            if (resourceContext == CoreWebView2WebResourceContext.All || resourceContext == CoreWebView2WebResourceContext.Document)
                filters.Add(new Regex("^" + Regex.Escape(uri).Replace(@"\*", ".*") + "$", RegexOptions.IgnoreCase));
        }

        // Starts at once; the load runs on the UI thread's context, the task ends after NavigationCompleted.
        internal Task NavigateAsync(string uri)
        {
            if (Thread.CurrentThread.ManagedThreadId != uiThread)
                throw new InvalidOperationException("CoreWebView2 can only be accessed from the UI thread.");
            var id = Interlocked.Increment(ref navigation);
            var done = new TaskCompletionSource<bool>();
            Source = uri;
            IsLoading = true;
            ui.Post(async _ =>
            {
                await Load(uri, id);
                done.SetResult(true);
            }, null);
            return done.Task;
        }

        async Task Load(string uri, int id)
        {
            var args = new CoreWebView2WebResourceRequestedEventArgs(new CoreWebView2WebResourceRequest(uri, "GET"), CoreWebView2WebResourceContext.Document);
            if (filters.Any(f => f.IsMatch(uri)))
                WebResourceRequested?.Invoke(this, args);
            int status = 0;
            string html, url = uri;
            // A handler's response is shown only as a page of its status and reason phrase, and
            // the navigation is reported as failed; its Content stream is never read, while the
            // real core loads that stream as the page.
            if (args.Response != null)
            {
                status = args.Response.StatusCode;
                html = Page(status + " " + args.Response.ReasonPhrase);
            }
            else
            {
                try
                {
                    var fetch = Map(uri);
                    using (var response = await Http.GetAsync(fetch))
                    {
                        status = (int)response.StatusCode;
                        html = await response.Content.ReadAsStringAsync();
                        var final = response.RequestMessage.RequestUri;
                        if (final.AbsoluteUri != new Uri(fetch).AbsoluteUri)
                            url = fetch != uri && final.Authority == new Uri(fetch).Authority ? new Uri(new Uri(uri), final.PathAndQuery).AbsoluteUri : final.AbsoluteUri;
                    }
                }
                catch (Exception ex)
                {
                    html = Page(ex.GetBaseException().Message);
                }
            }
            var success = args.Response == null && status >= 200 && status < 300;
            var document = await BrowsingContext.New(Configuration.Default).OpenAsync(r => r.Content(html).Address(url));
            if (id == navigation)
            {
                Document = document;
                Source = url;
                IsLoading = false;
            }
            else
                success = false;
            // Only NavigationCompleted is raised; the real core also raises NavigationStarting,
            // ContentLoading and DOMContentLoaded around a navigation.
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs(success, status));
        }

        static string Page(string message)
        {
            var text = System.Net.WebUtility.HtmlEncode(message);
            return "<html><head><title>" + text + "</title></head><body><h1>" + text + "</h1></body></html>";
        }

        static string Map(string uri)
        {
            var u = new Uri(uri);
            return HostMap.TryGetValue(u.Host, out var target) ? "http://" + target + u.PathAndQuery : uri;
        }

        static Dictionary<string, string> ReadHostMap()
        {
            var map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var rules = Regex.Match(System.Environment.GetEnvironmentVariable("WEBVIEW2_ADDITIONAL_BROWSER_ARGUMENTS") ?? "", "--host-resolver-rules=(\"[^\"]*\"|\\S+)").Groups[1].Value;
            foreach (Match rule in Regex.Matches(rules, @"MAP\s+([^\s,""]+)\s+([^\s,""]+)"))
                map[rule.Groups[1].Value] = rule.Groups[2].Value;
            return map;
        }
    }

    public class CoreWebView2Environment
    {
        public CoreWebView2WebResourceResponse CreateWebResourceResponse(Stream content, int statusCode, string reasonPhrase, string headers)
        {
            return new CoreWebView2WebResourceResponse { Content = content, StatusCode = statusCode, ReasonPhrase = reasonPhrase, Headers = headers };
        }
    }

    public class CoreWebView2WebResourceResponse
    {
        public Stream Content { get; set; }
        public int StatusCode { get; set; }
        public string ReasonPhrase { get; set; }
        public string Headers { get; set; }
    }

    public class CoreWebView2WebResourceRequest
    {
        internal CoreWebView2WebResourceRequest(string uri, string method)
        {
            Uri = uri;
            Method = method;
        }

        public string Uri { get; }
        public string Method { get; }
    }

    public class CoreWebView2WebResourceRequestedEventArgs : EventArgs
    {
        internal CoreWebView2WebResourceRequestedEventArgs(CoreWebView2WebResourceRequest request, CoreWebView2WebResourceContext resourceContext)
        {
            Request = request;
            ResourceContext = resourceContext;
        }

        public CoreWebView2WebResourceRequest Request { get; }
        public CoreWebView2WebResourceResponse Response { get; set; }
        public CoreWebView2WebResourceContext ResourceContext { get; }
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// There is no WebErrorStatus here; the real event args also carry one, saying why a failed
        /// navigation failed, such as being cancelled by a newer navigation.
        /// </summary>
        internal CoreWebView2NavigationCompletedEventArgs(bool isSuccess, int httpStatusCode)
        {
            IsSuccess = isSuccess;
            HttpStatusCode = httpStatusCode;
        }

        public bool IsSuccess { get; }
        public int HttpStatusCode { get; }
    }

    public enum CoreWebView2WebResourceContext
    {
        All, Document, Stylesheet, Image, Media, Font, Script, XmlHttpRequest, Fetch, TextTrack, EventSource, Websocket, Manifest, SignedExchange, Ping, CspViolationReport, Other
    }
}
