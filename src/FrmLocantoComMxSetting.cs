/*
 * Edits the session's settings in a two-tab dialog covering login, phone filters and wait
 * intervals. The constructor builds the controls, adds the form to App.TranslateForms and applies
 * captions. The Load handler then fills the controls from Session.Cfg through SetCfg and sets
 * IsLoaded, and from then on phone-filter edits rebuild a preview label. The phone format combo
 * and the checkbox write straight into Session.Cfg as they change. Reset refills the controls from
 * a new AppSettings without replacing Session.Cfg.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmLocantoComMxSetting : UIEditForm
    {
        private AppSession Session;
        /// <summary>
        /// Stays false until Load has run SetCfg, so filling the controls does not rebuild the
        /// phone preview halfway through.
        /// </summary>
        private bool IsLoaded = false;
        private System.ComponentModel.IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel LblIntervalListTo;
        private UITextBox IntervalListMax;
        private UILabel LblIntervalNextPageTo;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel LblIntervalDetailTo;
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

        public FrmLocantoComMxSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;
            // The tab pages take the form's background colour so they blend with it.
            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also fires while SetCfg sets SelectedIndex, so loading or resetting writes the
            // shown format back into Session.Cfg.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (IsLoaded) SetFilterPhoneInitial();
        }


        private void FrmLocantoComMxSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            // Set only after SetCfg, so its control updates skip SetFilterPhoneInitial; the next
            // line then builds the preview once.
            IsLoaded = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // A fresh AppSettings supplies default values. Only the controls are set here, but the
            // change handlers copy the format, the checkbox and, after load, the phone prefixes
            // into Session.Cfg as they fire.
            AppSettings cfg = new AppSettings();
            SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (IsLoaded) SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // Cleared first, so a config with no stored password leaves the box empty instead of
            // keeping an earlier value.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when the stored format is not in the list, which leaves
            // no item selected.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            // The stored password is kept encrypted and is decrypted with DecryptRSA, using a key
            // from Module1.SERT, only for display.
            if (string.IsNullOrEmpty(cfg.Password) == false) Password.Text = cfg.Password.DecryptRSA(Module1.SERT("䴙", 100118581));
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
            // Every caption comes from CT.Current; the window title, the Options tab and
            // LblOptions all share nlp.Options.
            CT nlp = CT.Current;
            Text = nlp.Options;
            TabOptions.Text = nlp.Options;
            TabFilters.Text = nlp.Filters;
            LblLogin.Text = nlp.Login;
            LblUsername.Text = nlp.Username;
            LblPassword.Text = nlp.Password;
            LblOptions.Text = nlp.Options;
            IsSaveOnlyHasPhone.Text = nlp.IsSaveOnlyHasPhone;
            LblInterval.Text = nlp.Interval;
            LblIntervalList.Text = nlp.GetList;
            LblIntervalNextPage.Text = nlp.NextPage;
            LblIntervalDetail.Text = nlp.GetDetail;
            LblSecond1.Text = nlp.Seconds;
            LblSecond2.Text = nlp.Seconds;
            LblSecond3.Text = nlp.Seconds;
            LblFilterUrls.Text = nlp.FilterBlockedUrls;
            BtnReset.Text = nlp.ResetDefault;
        }

        public void SetFilterPhoneInitial()
        {
            // s keeps this initial value whenever the format or the prefix text is empty, or an
            // exception occurs.
            string s = Module1.SERT("", 1369819399);
            try
            {
                // Removes every occurrence of one character from the entered text before the text
                // is stored in Session.Cfg.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace(Module1.SERT("\uF7FD", 1786902490), "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // The prefix is the part of the selected format text found between two
                    // markers.
                    string prefix = StringHelper.GetBetween(PhoneFormat.Text, Module1.SERT("\u07BE", 1478821782), Module1.SERT("㹍", 764362340));
                    if (string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                    {
                        // Two entries, for example, produce two strings, each built as prefix +
                        // entry + a fixed suffix, then joined by a fixed separator.
                        string[] arr = FilterPhoneInitial.Text.Split(Module1.SERT("䴙", 1249463586));
                        List<string> fis = new List<string>();
                        foreach (var item in arr)
                        {
                            fis.Add(prefix + item + Module1.SERT("㽽㽽", 887045893));
                        }
                        s = string.Join(Module1.SERT("鰨鰤", 323984388), fis);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged through App.Debug; the label below is still updated
                // with s as it stood.
                App.Debug(Module1.SERT("鱀", 380049847) + ex.Message, Module1.SERT("貣貔貔貉貔", 1097174246));
            }

            // The preview is followed by the translated PhoneInitial caption.
            FilterPhoneInitialInfo.Text = s + Module1.SERT("\uE368\uE366", 275899206) + CT.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true; the base class handles
            // the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
