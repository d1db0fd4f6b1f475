/*
 * A settings dialog that loads an AppSettings object into its controls, writes edits back to the
 * session's Cfg, and shows a preview of the phone-prefix filter. Load fills the controls through
 * SetCfg and only then raises SdhInit. From that point, changes to the phone format or the prefix
 * list rebuild the preview and write those two values to Cfg straight away. The remaining fields
 * reach Cfg only when OK is clicked. Reset fills the controls from a new AppSettings without
 * touching Cfg directly, apart from the fields that are written live.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmExportersindiaComSetting : UIEditForm
    {
        #region Designer

        /// <summary>
        /// Shared session whose Cfg is read on Load and written by the event handlers and by OK.
        /// </summary>
        private AppSession Session = null;
        /// <summary>
        /// Stays false while Load runs SetCfg, so the text and selection changes it causes do not
        /// rebuild the preview before every control holds its value.
        /// </summary>
        private bool SdhInit = false;
        private IContainer components;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel uiLabel11;
        private UITextBox IntervalListMax;
        private UILabel uiLabel7;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel uiLabel1;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;
        #endregion

        public FrmExportersindiaComSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;
            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;
            // Adds the form to App.TranslateForms and applies the current texts once at
            // construction.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes Cfg on every selection change, including the one SetCfg causes, so a reset
            // format reaches Cfg before OK is clicked.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmExportersindiaComSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            // Set after SetCfg, so the one preview build below sees the fully loaded controls.
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            AppSettings defCfg = new AppSettings();
            // Only refills the controls. The fields wired to live handlers still push their reset
            // values into Cfg.
            SetCfg(defCfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Records the stage reached, so the logged message shows where an exception was
            // thrown.
            int i = 0;
            try
            {
                i = 1;
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                i = 2;
                // Empty interval boxes become "0", so Convert.ToInt32 below gets a number instead
                // of failing on empty text.
                if (IntervalListMin.Text == "")
                    IntervalListMin.Text = "0";
                if (IntervalListMax.Text == "")
                    IntervalListMax.Text = "0";
                if (IntervalNextPageMin.Text == "")
                    IntervalNextPageMin.Text = "0";
                if (IntervalNextPageMax.Text == "")
                    IntervalNextPageMax.Text = "0";
                if (IntervalDetailMin.Text == "")
                    IntervalDetailMin.Text = "0";
                if (IntervalDetailMax.Text == "")
                    IntervalDetailMax.Text = "0";

                // Drops a single trailing newline from the URL list. Two trailing newlines leave
                // one behind.
                if (StringHelper.Right(FilterUrls.Text, 1) == "\n")
                    FilterUrls.Text = StringHelper.Left(FilterUrls.Text, FilterUrls.Text.Length - 1);

                i = 3;
                Session.Cfg.Username = Username.Text;
                Session.Cfg.Password = Password.Text.EncryptRSA("");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;

                // Non-numeric text throws here and is logged with stage 3. Username, Password and
                // any intervals already converted stay written, while FilterUrls and LastUpdate
                // are not set.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);

                Session.Cfg.FilterUrls = FilterUrls.Text;
                // Reached only when every conversion succeeded, so LastUpdate marks a complete
                // save.
                Session.LastUpdate = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                App.Debug(String.Format("{0}: {1}", i, ex.Message), "FrmJsonSetting.btnOK_Click");
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // Cleared first, so an empty stored password leaves the box blank instead of keeping
            // the previous text.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when no item matches the stored format.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            // The password is kept encrypted in settings and decrypted only for display. OK
            // encrypts it again.
            if (string.IsNullOrEmpty(cfg.Password) == false)
                Password.Text = cfg.Password.DecryptRSA("");

            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;

            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();

            FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            CT trans = CT.Current;
            Text = trans.Options;
            TabOptions.Text = trans.Options;
            TabFilters.Text = trans.Filters;
            LblLogin.Text = trans.Login;
            LblUsername.Text = trans.Username;
            LblPassword.Text = trans.Password;

            LblOptions.Text = trans.Options;
            IsSaveOnlyHasPhone.Text = trans.IsSaveOnlyHasPhone;
            LblInterval.Text = trans.Interval;
            LblIntervalList.Text = trans.GetList;
            LblIntervalNextPage.Text = trans.NextPage;
            LblIntervalDetail.Text = trans.GetDetail;
            LblSecond1.Text = trans.Seconds;
            LblSecond2.Text = trans.Seconds;
            LblSecond3.Text = trans.Seconds;

            LblFilterUrls.Text = trans.FilterBlockedUrls;

            BtnReset.Text = trans.ResetDefault;
        }

        public void SetFilterPhoneInitial()
        {
            string info = "";
            try
            {
                // Carriage returns are removed, so splitting on "\n" below gives clean entries for
                // Windows line breaks. The cleaned text is also saved to Cfg.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("\r", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                // The preview is built only when both a format and at least one prefix exist.
                // Otherwise info stays empty.
                if ((string.IsNullOrEmpty(PhoneFormat.Text) == false) && (string.IsNullOrEmpty(FilterPhoneInitial.Text) == false))
                {
                    // Takes the text between the "<!--" and "-->" markers in the selected format
                    // and puts it in front of each prefix.
                    string countryCode = StringHelper.GetBetween(PhoneFormat.Text, "<!--", "-->");
                    if (string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                    {
                        string[] initials = Extensions.Split(FilterPhoneInitial.Text, "\n", StringSplitOptions.None);
                        List<string> parts = new List<string>();
                        foreach (var initial in initials)
                        {
                            // Each line becomes countryCode + prefix + "]", and the parts are
                            // joined with no separator. For example, with countryCode "+1" and
                            // lines "20" and "30", info is "+120]+130]". An empty line still adds
                            // countryCode + "]".
                            parts.Add(countryCode + initial + "]");
                        }
                        info = string.Join("", parts);
                    }
                    else
                        info = "";
                }
            }
            catch (Exception ex)
            {
                App.Debug("" + ex.Message, "⩅⩲⩲⩯⩲");
            }

            // Runs even after an exception, so the label always ends with ", " and the translated
            // phone-initial text, even when info is empty.
            FilterPhoneInitialInfo.Text = info + ", " + CT.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer container only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
