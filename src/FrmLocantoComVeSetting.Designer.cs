using Sunny.UI;
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmLocantoComVeSetting
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Tab1 = new UITabControl { Bounds = new Rectangle(10, 10, 540, 330) };
            TabOptions = new TabPage();
            TabFilters = new TabPage();

            LblLogin = new UILabel { Bounds = new Rectangle(10, 10, 300, 23) };
            LblUsername = new UILabel { Bounds = new Rectangle(20, 40, 110, 23) };
            Username = new UITextBox { Bounds = new Rectangle(130, 38, 220, 23) };
            LblPassword = new UILabel { Bounds = new Rectangle(20, 70, 110, 23) };
            Password = new UITextBox { Bounds = new Rectangle(130, 68, 220, 23), PasswordChar = '*' };
            LblOptions = new UILabel { Bounds = new Rectangle(10, 105, 300, 23) };
            IsSaveOnlyHasPhone = new UICheckBox { Bounds = new Rectangle(20, 130, 400, 23) };
            LblInterval = new UILabel { Bounds = new Rectangle(10, 165, 300, 23) };
            LblIntervalList = new UILabel { Bounds = new Rectangle(20, 195, 110, 23) };
            IntervalListMin = new UITextBox { Bounds = new Rectangle(130, 193, 50, 23) };
            uiLabel11 = new UILabel { Bounds = new Rectangle(185, 195, 20, 23), Text = "-" };
            IntervalListMax = new UITextBox { Bounds = new Rectangle(205, 193, 50, 23) };
            LblSecond1 = new UILabel { Bounds = new Rectangle(260, 195, 100, 23) };
            LblIntervalNextPage = new UILabel { Bounds = new Rectangle(20, 225, 110, 23) };
            IntervalNextPageMin = new UITextBox { Bounds = new Rectangle(130, 223, 50, 23) };
            uiLabel7 = new UILabel { Bounds = new Rectangle(185, 225, 20, 23), Text = "-" };
            IntervalNextPageMax = new UITextBox { Bounds = new Rectangle(205, 223, 50, 23) };
            LblSecond2 = new UILabel { Bounds = new Rectangle(260, 225, 100, 23) };
            LblIntervalDetail = new UILabel { Bounds = new Rectangle(20, 255, 110, 23) };
            IntervalDetailMin = new UITextBox { Bounds = new Rectangle(130, 253, 50, 23) };
            uiLabel1 = new UILabel { Bounds = new Rectangle(185, 255, 20, 23), Text = "-" };
            IntervalDetailMax = new UITextBox { Bounds = new Rectangle(205, 253, 50, 23) };
            LblSecond3 = new UILabel { Bounds = new Rectangle(260, 255, 100, 23) };
            BtnReset = new UISymbolButton { Bounds = new Rectangle(390, 250, 130, 29) };

            LblFilterUrls = new UILabel { Bounds = new Rectangle(10, 10, 400, 23) };
            FilterUrls = new UITextBox { Bounds = new Rectangle(10, 35, 510, 100), Multiline = true };
            LblPhoneFormat = new UILabel { Bounds = new Rectangle(10, 150, 120, 23), Text = "Phone format" };
            PhoneFormat = new UIComboBox { Bounds = new Rectangle(130, 148, 220, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            LblFilterPhoneInitial = new UILabel { Bounds = new Rectangle(10, 185, 120, 23), Text = "Phone initial" };
            FilterPhoneInitial = new UITextBox { Bounds = new Rectangle(130, 183, 220, 23) };
            FilterPhoneInitialInfo = new UILabel { Bounds = new Rectangle(10, 215, 510, 60) };
            PhoneFormat.Items.AddRange(new object[] { "International (+58)", "National (0)" });

            TabOptions.Controls.AddRange(new Control[] { LblLogin, LblUsername, Username, LblPassword, Password, LblOptions, IsSaveOnlyHasPhone, LblInterval, LblIntervalList, IntervalListMin, uiLabel11, IntervalListMax, LblSecond1, LblIntervalNextPage, IntervalNextPageMin, uiLabel7, IntervalNextPageMax, LblSecond2, LblIntervalDetail, IntervalDetailMin, uiLabel1, IntervalDetailMax, LblSecond3, BtnReset });
            TabFilters.Controls.AddRange(new Control[] { LblFilterUrls, FilterUrls, LblPhoneFormat, PhoneFormat, LblFilterPhoneInitial, FilterPhoneInitial, FilterPhoneInitialInfo });
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });
            Controls.Add(Tab1);
            ClientSize = new Size(560, 385);

            Load += FrmLocantoComVeSetting_Load;
            btnOK.Click += btnOK_Click;
            BtnReset.Click += BtnReset_Click;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
        }
    }
}
