/*
 * Settings dialog tests. EditSettings opens FrmExportersindiaComSetting with the crawler form's
 * BtnSetting, lets the test fill it, presses btnOK or btnCancel and waits until no such form is
 * open. The tests then read Tool.Session.Cfg to check what was kept. For URL filters, SetFilter
 * waits until the browser is rebuilt, and AssertSupplierPageBlocked loads a supplier page to see
 * it refused.
 */
using System;
using System.Linq;
using Obsalin;
using Sunny.UI;
using Xunit;

namespace ExportersindiaCom.Tests
{
    [Collection("Program")]
    public class SettingsTests
    {
        /// <summary>Opens the settings with the window's button, lets the test fill it, and presses the button named.</summary>
        static void EditSettings(Action<FrmExportersindiaComSetting> fill, string button)
        {
            Tool.Ready();
            // Posted with BeginInvoke, as in the crawl tests, so that this thread goes on to
            // handle the dialog the click opens.
            Ui.Main.BeginInvoke(new Action(() => Ui.Get<System.Windows.Forms.Button>(Tool.Form, "BtnSetting").PerformClick()));
            Ui.OnDialog<FrmExportersindiaComSetting>(form =>
            {
                fill(form);
                Ui.Get<UIButton>(form, button).PerformClick();
            });
            Ui.Until(() => !System.Windows.Forms.Application.OpenForms.OfType<FrmExportersindiaComSetting>().Any());
        }

        static UITextBox Box(FrmExportersindiaComSetting form, string name) => Ui.Get<UITextBox>(form, name);

        [Fact]
        public void OkStoresTheFieldsAndCancelKeepsThem()
        {
            EditSettings(form =>
            {
                Box(form, "IntervalListMin").Text = "";
                Box(form, "IntervalDetailMax").Text = "9";
                Box(form, "Username").Text = "buyer";
                Box(form, "Password").Text = "secret";
                // The expected stored values show how input is treated: the empty minimum becomes
                // 0, the trailing newline of the filter is dropped, and the password is stored in
                // a form other than typed that DecryptRSA turns back into it.
                Box(form, "FilterUrls").Text = "*blocked*\n";
            }, "btnOK");
            // The wait for 9 comes before the other fields are read, so they are checked only once
            // OK's values are stored.
            Ui.Until(() => Tool.Session.Cfg.IntervalDetailMax == 9);
            var cfg = Tool.Session.Cfg;
            Assert.Equal(0, cfg.IntervalListMin);
            Assert.Equal("buyer", cfg.Username);
            Assert.Equal("*blocked*", cfg.FilterUrls);
            Assert.NotEqual("secret", cfg.Password);
            Assert.Equal("secret", cfg.Password.DecryptRSA(""));

            var onlyPhone = cfg.IsSaveOnlyHasPhone;
            EditSettings(form =>
            {
                Box(form, "IntervalDetailMax").Text = "4";
                Ui.Get<UICheckBox>(form, "IsSaveOnlyHasPhone").Checked = !onlyPhone;
            }, "btnCancel");
            Assert.Equal(9, Tool.Session.Cfg.IntervalDetailMax);
            Assert.Equal(onlyPhone, Tool.Session.Cfg.IsSaveOnlyHasPhone);
        }

        [Fact]
        public void ResetDefaultRestoresTheDefaults()
        {
            EditSettings(form => Box(form, "IntervalNextPageMax").Text = "8", "btnOK");
            Ui.Until(() => Tool.Session.Cfg.IntervalNextPageMax == 8);
            EditSettings(form => Ui.Get<UISymbolButton>(form, "BtnReset").PerformClick(), "btnOK");
            // A freshly constructed AppSettings gives the defaults that reset-and-OK must bring
            // back.
            Ui.Until(() => Tool.Session.Cfg.IntervalNextPageMax == new AppSettings().IntervalNextPageMax);
            Assert.Equal(new AppSettings().IntervalListMin, Tool.Session.Cfg.IntervalListMin);
        }

        [Fact]
        public void SavedFilterBlocksTheUrlAfterTheBrowserIsRebuilt()
        {
            SetFilter("*/supplier/*");
            AssertSupplierPageBlocked();
        }

        [Fact]
        public void SavedFilterBlocksTheUrlAfterARestart()
        {
            SetFilter("*/supplier/*");
            // The restart shows that the filter comes back from the saved settings, not only from
            // the running browser.
            Tool.Restart();
            AssertSupplierPageBlocked();
        }

        /// <summary>Saves the blocked URLs in the dialog and waits until the browser is built anew with them.</summary>
        static void SetFilter(string filter)
        {
            var before = Tool.Browser;
            EditSettings(form => Box(form, "FilterUrls").Text = filter, "btnOK");
            // Saving a filter replaces the browser object, so a reference different from the one
            // taken before shows the rebuild is done.
            Ui.Until(() => Tool.Browser != before);
        }

        /// <summary>Opens a supplier page in the ready tool, sees the browser refuse it, and clears the filter.</summary>
        static void AssertSupplierPageBlocked()
        {
            Tool.Ready();
            var blocked = new System.Collections.Generic.List<string>();
            // The handler is added before navigating so that the filtered response cannot be
            // missed.
            Ui.Run(() => Tool.Browser.ResponseFiltered += (s, e) => blocked.Add(e.Url));
            var url = App.Setting("url_utama").Replace("directory", "supplier/greenfield-agro-traders");
            Ui.Run(() => Tool.Browser.Navigate(url));
            Ui.Until(() => blocked.Count == 1);
            Ui.Until(() => Tool.Browser.WebView.CoreWebView2.DocumentTitle.Contains("403"));
            SetFilter("");
        }
    }
}
