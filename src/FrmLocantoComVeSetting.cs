/*
 * A settings dialog for an AppSession's configuration. Load copies Session.Cfg into the controls
 * through SetCfg and only then sets SdhInit, so the change handlers start rebuilding the
 * phone-prefix preview after loading ends. The phone format, the prefix text and the
 * save-only-with-phone checkbox reach Session.Cfg as soon as they change. OK checks and copies all
 * fields and stamps LastUpdate, and any exception keeps the dialog open. Reset refills the
 * controls from a new AppSettings.
 */
using Sunny.UI;

using System;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmLocantoComVeSetting : UIEditForm
    {
        /// <summary>
        /// Session whose Cfg is read on Load and written both on OK and by several change handlers.
        /// </summary>
        private AppSession Session;
        private System.ComponentModel.IContainer components;

        private Sunny.UI.UITabControl Tab1;
        private System.Windows.Forms.TabPage TabOptions;
        private System.Windows.Forms.TabPage TabFilters;
        private Sunny.UI.UITextBox FilterUrls;
        private Sunny.UI.UILabel LblFilterUrls;
        private Sunny.UI.UILabel LblSecond1;
        private Sunny.UI.UITextBox IntervalListMin;
        private Sunny.UI.UILabel LblIntervalList;
        private Sunny.UI.UILabel uiLabel11;
        private Sunny.UI.UITextBox IntervalListMax;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UITextBox IntervalNextPageMax;
        private Sunny.UI.UILabel LblSecond2;
        private Sunny.UI.UITextBox IntervalNextPageMin;
        private Sunny.UI.UILabel LblIntervalNextPage;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UITextBox IntervalDetailMax;
        private Sunny.UI.UILabel LblSecond3;
        private Sunny.UI.UITextBox IntervalDetailMin;
        private Sunny.UI.UILabel LblIntervalDetail;
        private Sunny.UI.UISymbolButton BtnReset;
        private Sunny.UI.UITextBox Password;
        private Sunny.UI.UILabel LblPassword;
        private Sunny.UI.UITextBox Username;
        private Sunny.UI.UILabel LblUsername;
        private Sunny.UI.UILabel LblLogin;
        private Sunny.UI.UILabel LblInterval;
        private Sunny.UI.UILabel LblOptions;
        private Sunny.UI.UICheckBox IsSaveOnlyHasPhone;
        private Sunny.UI.UILabel FilterPhoneInitialInfo;
        private Sunny.UI.UITextBox FilterPhoneInitial;
        private Sunny.UI.UILabel LblPhoneFormat;
        private Sunny.UI.UILabel LblFilterPhoneInitial;
        private Sunny.UI.UIComboBox PhoneFormat;
        /// <summary>
        /// Stays false until Load has filled the controls, so handlers raised by SetCfg's
        /// assignments skip the preview rebuild while fields are half loaded.
        /// </summary>
        private bool SdhInit = false;

        public FrmLocantoComVeSetting(AppSession session)
        {
            InitializeComponent();

            Session = session;

            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;

            // Adds this form to App.TranslateForms, then applies the current texts once.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes straight through to Session.Cfg, before OK is pressed.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmLocantoComVeSetting_Load(object sender, EventArgs e)
        {
            // SetCfg runs before SdhInit becomes true, so one explicit SetFilterPhoneInitial call
            // afterwards replaces the rebuilds its own assignments would have caused.
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Only the controls get the defaults. Because SdhInit is already true, the format,
            // prefix and checkbox handlers can push those defaults into Session.Cfg at once, while
            // the other fields wait for OK.
            SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked; 
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Records how far the save got, for the debug message if it fails.
            int step = 0;

            try
            {
                step = 1;
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                step = 2;
                // Only an exact "0" is replaced, with 5 for a minimum and 10 for a maximum. "00"
                // or "-1" pass through unchanged.
                if (IntervalListMin.Text == "0") IntervalListMin.Text = "5";
                if (IntervalListMax.Text == "0") IntervalListMax.Text = "10";
                if (IntervalNextPageMin.Text == "0") IntervalNextPageMin.Text = "5";
                if (IntervalNextPageMax.Text == "0") IntervalNextPageMax.Text = "10";
                if (IntervalDetailMin.Text == "0") IntervalDetailMin.Text = "5";
                if (IntervalDetailMax.Text == "0") IntervalDetailMax.Text = "10";
                // Drops a single trailing comma: "a,b," becomes "a,b", but "a,," becomes "a,".
                if (FilterUrls.Text.Right(1) == ",") FilterUrls.Text = FilterUrls.Text.Left(FilterUrls.Text.Length - 1);
                // The results are discarded. Parsing here only throws on empty or non-numeric text
                // before step 3, so a bad interval leaves the login and interval fields unchanged.
                // The step 1 fields are already written by then.
                foreach (var interval in new[] { IntervalListMin, IntervalListMax, IntervalNextPageMin, IntervalNextPageMax, IntervalDetailMin, IntervalDetailMax })
                    Convert.ToInt32(interval.Text);

                step = 3;
                Session.Cfg.Username = Username.Text;
                // Stored through EncryptRSA. SetCfg reverses it with DecryptRSA when it fills the
                // dialog.
                Session.Cfg.Password = Password.Text.EncryptRSA("");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;

                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;

                // Reached only when every assignment above succeeded.
                Session.LastUpdate = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                App.Debug($"btnOK_Click[{step},message]:{ex.Message}", "frmLocantoComVe");
                // Setting DialogResult to None keeps a modal form from closing, so the user can
                // correct the value shown in the warning.
                DialogResult = DialogResult.None;
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // Cleared first so that an empty stored password doesn't leave the previous text in
            // the box.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when no item matches, which leaves no format selected.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            if (!string.IsNullOrEmpty(cfg.Password))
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
            // All captions come from BaseConfig<CT>.Current, so calling this again relabels the
            // form in place.
            var cur = Sunny.UI.BaseConfig<CT>.Current;

            Text = cur.Options;
            TabOptions.Text = cur.Options;
            TabFilters.Text = cur.Filters;

            LblLogin.Text = cur.Login;
            LblUsername.Text = cur.Username;
            LblPassword.Text = cur.Password;
            LblOptions.Text = cur.Options;
            IsSaveOnlyHasPhone.Text = cur.IsSaveOnlyHasPhone;

            LblInterval.Text = cur.Interval;
            LblIntervalList.Text = cur.GetList;
            LblIntervalNextPage.Text = cur.NextPage;
            LblIntervalDetail.Text = cur.GetDetail;
            LblSecond1.Text = cur.Seconds;
            LblSecond2.Text = cur.Seconds;
            LblSecond3.Text = cur.Seconds;

            LblFilterUrls.Text = cur.FilterBlockedUrls;

            BtnReset.Text = cur.ResetDefault;
        }

        public void SetFilterPhoneInitial()
        {
            // Fallback preview text, kept when the format or prefix box is empty or building
            // fails.
            var filterPhoneInitialInfo = "⨻⨦⨢⨨⩨⩨";
            try
            {
                // Strips one literal character from the prefix text and stores the result in
                // Session.Cfg, even when the preview is not rebuilt.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("\u1FF0", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // Takes the part of the selected format between two literal markers. Each
                    // prefix entry gets this part in front of it.
                    var phoneF = PhoneFormat.Text.GetBetween("ẽ", "㶂");
                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        // Splitting keeps empty entries. Input with two separators gives three
                        // items, one of which may be built from an empty string.
                        var arr = FilterPhoneInitial.Text.Split("쨸", StringSplitOptions.None);
                        var filterPhoneInitials = new System.Collections.Generic.List<string>();
                        foreach (var val in arr)
                        {
                            filterPhoneInitials.Add(phoneF + val + "線線");
                        }
                        // Each item is the format part, the entry and a literal suffix, and the
                        // items are joined by another literal.
                        filterPhoneInitialInfo = string.Join("ᬖᬚ", filterPhoneInitials);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged, and the fallback text from above is shown.
                App.Debug("Session.PhoneFormat:" + ex.Message, "攵攂攂攟攂");
            }
            // Always runs, even after an exception, and appends the localized PhoneInitial
            // caption.
            FilterPhoneInitialInfo.Text = filterPhoneInitialInfo + "䫮䫠" + Sunny.UI.BaseConfig<CT>.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                // Releases the components created by the designer.
                components?.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
