using Sunny.UI;
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmLocantoComMxSetting
    {
        private void InitializeComponent()
        {
            LblLogin = new UILabel { Location = new Point(20, 15) };
            LblUsername = new UILabel { Location = new Point(20, 45) };
            Username = new UITextBox { Location = new Point(140, 42), Size = new Size(200, 23) };
            LblPassword = new UILabel { Location = new Point(20, 75) };
            Password = new UITextBox { Location = new Point(140, 72), Size = new Size(200, 23), UseSystemPasswordChar = true };
            LblOptions = new UILabel { Location = new Point(20, 110) };
            IsSaveOnlyHasPhone = new UICheckBox { Location = new Point(20, 135), Size = new Size(320, 24) };
            LblInterval = new UILabel { Location = new Point(20, 170) };
            LblIntervalList = new UILabel { Location = new Point(20, 200) };
            IntervalListMin = new UITextBox { Location = new Point(140, 197), Size = new Size(50, 23) };
            LblIntervalListTo = new UILabel { Location = new Point(195, 200), Size = new Size(20, 23), Text = "-" };
            IntervalListMax = new UITextBox { Location = new Point(220, 197), Size = new Size(50, 23) };
            LblSecond1 = new UILabel { Location = new Point(280, 200) };
            LblIntervalNextPage = new UILabel { Location = new Point(20, 230) };
            IntervalNextPageMin = new UITextBox { Location = new Point(140, 227), Size = new Size(50, 23) };
            LblIntervalNextPageTo = new UILabel { Location = new Point(195, 230), Size = new Size(20, 23), Text = "-" };
            IntervalNextPageMax = new UITextBox { Location = new Point(220, 227), Size = new Size(50, 23) };
            LblSecond2 = new UILabel { Location = new Point(280, 230) };
            LblIntervalDetail = new UILabel { Location = new Point(20, 260) };
            IntervalDetailMin = new UITextBox { Location = new Point(140, 257), Size = new Size(50, 23) };
            LblIntervalDetailTo = new UILabel { Location = new Point(195, 260), Size = new Size(20, 23), Text = "-" };
            IntervalDetailMax = new UITextBox { Location = new Point(220, 257), Size = new Size(50, 23) };
            LblSecond3 = new UILabel { Location = new Point(280, 260) };
            TabOptions = new TabPage();
            TabOptions.Controls.AddRange(new Control[] { LblLogin, LblUsername, Username, LblPassword, Password, LblOptions, IsSaveOnlyHasPhone, LblInterval,
                LblIntervalList, IntervalListMin, LblIntervalListTo, IntervalListMax, LblSecond1, LblIntervalNextPage, IntervalNextPageMin, LblIntervalNextPageTo, IntervalNextPageMax, LblSecond2,
                LblIntervalDetail, IntervalDetailMin, LblIntervalDetailTo, IntervalDetailMax, LblSecond3 });

            LblPhoneFormat = new UILabel { Location = new Point(20, 15), Text = "Phone format" };
            PhoneFormat = new UIComboBox { Location = new Point(140, 12), Size = new Size(200, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            PhoneFormat.Items.Add("^1?#{10}x?#{1,6}?$");
            LblFilterPhoneInitial = new UILabel { Location = new Point(20, 45), Text = "Phone initials" };
            FilterPhoneInitial = new UITextBox { Location = new Point(140, 42), Size = new Size(200, 23) };
            FilterPhoneInitialInfo = new UILabel { Location = new Point(20, 75), Size = new Size(540, 23) };
            LblFilterUrls = new UILabel { Location = new Point(20, 105) };
            FilterUrls = new UITextBox { Location = new Point(20, 130), Size = new Size(540, 200), Multiline = true };
            TabFilters = new TabPage();
            TabFilters.Controls.AddRange(new Control[] { LblPhoneFormat, PhoneFormat, LblFilterPhoneInitial, FilterPhoneInitial, FilterPhoneInitialInfo, LblFilterUrls, FilterUrls });

            Tab1 = new UITabControl { Dock = DockStyle.Fill };
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });
            BtnReset = new UISymbolButton { Dock = DockStyle.Bottom, Size = new Size(600, 35) };
            ClientSize = new Size(600, 420);
            Controls.Add(Tab1);
            Controls.Add(BtnReset);

            Load += FrmLocantoComMxSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            BtnReset.Click += BtnReset_Click;
        }
    }
}
