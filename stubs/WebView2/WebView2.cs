// Stands in for Microsoft.Web.WebView2.WinForms.WebView2 (package Microsoft.Web.WebView2.WinForms): the real control
// needs the Edge runtime; this one loads pages through the stand-in CoreWebView2 and shows the page's title and text.
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        readonly TextBox view = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
        readonly SynchronizationContext ui;

        public WebView2()
        {
            Controls.Add(view);
            ui = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
        }

        public CoreWebView2 CoreWebView2 { get; private set; }

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        public Uri Source
        {
            get => CoreWebView2 == null ? null : new Uri(CoreWebView2.Source);
            set
            {
                EnsureCoreWebView2Async();
                CoreWebView2.Navigate(value.AbsoluteUri);
            }
        }

        /// <summary>
        /// Creates the core at once and hands back a finished task, where the real control starts
        /// the browser runtime asynchronously.
        /// </summary>
        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2(environment ?? new CoreWebView2Environment(), ui);
                CoreWebView2.NavigationCompleted += (s, e) =>
                {
                    view.Text = CoreWebView2.DocumentTitle + Environment.NewLine + CoreWebView2.Source + Environment.NewLine + Environment.NewLine
                        + Regex.Replace(CoreWebView2.Document.Body?.TextContent ?? "", @"\s*\n\s*", Environment.NewLine).Trim();
                    NavigationCompleted?.Invoke(this, e);
                };
            }
            return Task.CompletedTask;
        }

        // No JavaScript engine: only document.readyState and the document's HTML are answered, as JSON.
        public Task<string> ExecuteScriptAsync(string script)
        {
            if (CoreWebView2 == null)
                throw new InvalidOperationException("CoreWebView2 is not initialized.");
            // Any script naming innerHTML or outerHTML gets the whole document's outer HTML,
            // whatever element it asks for, where the real control would run the script.
            if (script.Contains("outerHTML") || script.Contains("innerHTML"))
                return Task.FromResult(Json(CoreWebView2.Document.DocumentElement.OuterHtml));
            if (script.Trim().TrimEnd(';') == "document.readyState")
                return Task.FromResult(CoreWebView2.IsLoading ? "\"loading\"" : "\"complete\"");
            return Task.FromResult("null");
        }

        public void Reload()
        {
            CoreWebView2?.Reload();
        }

        static string Json(string text)
        {
            var json = new StringBuilder("\"");
            foreach (var c in text)
                json.Append(c == '"' || c == '\\' ? "\\" + c : c < ' ' ? "\\u" + ((int)c).ToString("x4") : c.ToString());
            return json.Append('"').ToString();
        }
    }
}
