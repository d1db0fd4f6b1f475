namespace Obsalin
{
    partial class FrmExportersindiaComSetting
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Tab1 = new Sunny.UI.UITabControl();
            this.TabOptions = new System.Windows.Forms.TabPage();
            this.LblLogin = new Sunny.UI.UILabel();
            this.LblUsername = new Sunny.UI.UILabel();
            this.Username = new Sunny.UI.UITextBox();
            this.LblPassword = new Sunny.UI.UILabel();
            this.Password = new Sunny.UI.UITextBox();
            this.LblOptions = new Sunny.UI.UILabel();
            this.LblPhoneFormat = new Sunny.UI.UILabel();
            this.PhoneFormat = new Sunny.UI.UIComboBox();
            this.LblFilterPhoneInitial = new Sunny.UI.UILabel();
            this.FilterPhoneInitial = new Sunny.UI.UITextBox();
            this.FilterPhoneInitialInfo = new Sunny.UI.UILabel();
            this.IsSaveOnlyHasPhone = new Sunny.UI.UICheckBox();
            this.LblInterval = new Sunny.UI.UILabel();
            this.LblIntervalList = new Sunny.UI.UILabel();
            this.IntervalListMin = new Sunny.UI.UITextBox();
            this.uiLabel11 = new Sunny.UI.UILabel();
            this.IntervalListMax = new Sunny.UI.UITextBox();
            this.LblSecond1 = new Sunny.UI.UILabel();
            this.LblIntervalNextPage = new Sunny.UI.UILabel();
            this.IntervalNextPageMin = new Sunny.UI.UITextBox();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.IntervalNextPageMax = new Sunny.UI.UITextBox();
            this.LblSecond2 = new Sunny.UI.UILabel();
            this.LblIntervalDetail = new Sunny.UI.UILabel();
            this.IntervalDetailMin = new Sunny.UI.UITextBox();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.IntervalDetailMax = new Sunny.UI.UITextBox();
            this.LblSecond3 = new Sunny.UI.UILabel();
            this.TabFilters = new System.Windows.Forms.TabPage();
            this.LblFilterUrls = new Sunny.UI.UILabel();
            this.FilterUrls = new Sunny.UI.UITextBox();
            this.BtnReset = new Sunny.UI.UISymbolButton();
            this.Tab1.SuspendLayout();
            this.TabOptions.SuspendLayout();
            this.TabFilters.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tab1
            // 
            this.Tab1.Controls.Add(this.TabOptions);
            this.Tab1.Controls.Add(this.TabFilters);
            this.Tab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tab1.Name = "Tab1";
            this.Tab1.SelectedIndex = 0;
            this.Tab1.Style = Sunny.UI.UIStyle.Custom;
            this.Tab1.TabIndex = 0;
            // 
            // TabOptions
            // 
            this.TabOptions.Controls.Add(this.LblLogin);
            this.TabOptions.Controls.Add(this.LblUsername);
            this.TabOptions.Controls.Add(this.Username);
            this.TabOptions.Controls.Add(this.LblPassword);
            this.TabOptions.Controls.Add(this.Password);
            this.TabOptions.Controls.Add(this.LblOptions);
            this.TabOptions.Controls.Add(this.LblPhoneFormat);
            this.TabOptions.Controls.Add(this.PhoneFormat);
            this.TabOptions.Controls.Add(this.LblFilterPhoneInitial);
            this.TabOptions.Controls.Add(this.FilterPhoneInitial);
            this.TabOptions.Controls.Add(this.FilterPhoneInitialInfo);
            this.TabOptions.Controls.Add(this.IsSaveOnlyHasPhone);
            this.TabOptions.Controls.Add(this.LblInterval);
            this.TabOptions.Controls.Add(this.LblIntervalList);
            this.TabOptions.Controls.Add(this.IntervalListMin);
            this.TabOptions.Controls.Add(this.uiLabel11);
            this.TabOptions.Controls.Add(this.IntervalListMax);
            this.TabOptions.Controls.Add(this.LblSecond1);
            this.TabOptions.Controls.Add(this.LblIntervalNextPage);
            this.TabOptions.Controls.Add(this.IntervalNextPageMin);
            this.TabOptions.Controls.Add(this.uiLabel7);
            this.TabOptions.Controls.Add(this.IntervalNextPageMax);
            this.TabOptions.Controls.Add(this.LblSecond2);
            this.TabOptions.Controls.Add(this.LblIntervalDetail);
            this.TabOptions.Controls.Add(this.IntervalDetailMin);
            this.TabOptions.Controls.Add(this.uiLabel1);
            this.TabOptions.Controls.Add(this.IntervalDetailMax);
            this.TabOptions.Controls.Add(this.LblSecond3);
            this.TabOptions.Name = "TabOptions";
            this.TabOptions.TabIndex = 0;
            this.TabOptions.Text = "Options";
            // 
            // LblLogin
            // 
            this.LblLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.LblLogin.Location = new System.Drawing.Point(10, 10);
            this.LblLogin.Name = "LblLogin";
            this.LblLogin.Size = new System.Drawing.Size(300, 20);
            this.LblLogin.Style = Sunny.UI.UIStyle.Custom;
            this.LblLogin.TabIndex = 0;
            this.LblLogin.Text = "Login";
            // 
            // LblUsername
            // 
            this.LblUsername.Location = new System.Drawing.Point(20, 38);
            this.LblUsername.Name = "LblUsername";
            this.LblUsername.Size = new System.Drawing.Size(140, 20);
            this.LblUsername.Style = Sunny.UI.UIStyle.Custom;
            this.LblUsername.TabIndex = 1;
            this.LblUsername.Text = "Username";
            // 
            // Username
            // 
            this.Username.Location = new System.Drawing.Point(170, 36);
            this.Username.Name = "Username";
            this.Username.Size = new System.Drawing.Size(220, 22);
            this.Username.Style = Sunny.UI.UIStyle.Custom;
            this.Username.TabIndex = 2;
            // 
            // LblPassword
            // 
            this.LblPassword.Location = new System.Drawing.Point(20, 68);
            this.LblPassword.Name = "LblPassword";
            this.LblPassword.Size = new System.Drawing.Size(140, 20);
            this.LblPassword.Style = Sunny.UI.UIStyle.Custom;
            this.LblPassword.TabIndex = 3;
            this.LblPassword.Text = "Password";
            // 
            // Password
            // 
            this.Password.Location = new System.Drawing.Point(170, 66);
            this.Password.Name = "Password";
            this.Password.PasswordChar = '*';
            this.Password.Size = new System.Drawing.Size(220, 22);
            this.Password.Style = Sunny.UI.UIStyle.Custom;
            this.Password.TabIndex = 4;
            // 
            // LblOptions
            // 
            this.LblOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.LblOptions.Location = new System.Drawing.Point(10, 102);
            this.LblOptions.Name = "LblOptions";
            this.LblOptions.Size = new System.Drawing.Size(300, 20);
            this.LblOptions.Style = Sunny.UI.UIStyle.Custom;
            this.LblOptions.TabIndex = 5;
            this.LblOptions.Text = "Options";
            // 
            // LblPhoneFormat
            // 
            this.LblPhoneFormat.Location = new System.Drawing.Point(20, 130);
            this.LblPhoneFormat.Name = "LblPhoneFormat";
            this.LblPhoneFormat.Size = new System.Drawing.Size(140, 20);
            this.LblPhoneFormat.Style = Sunny.UI.UIStyle.Custom;
            this.LblPhoneFormat.TabIndex = 6;
            this.LblPhoneFormat.Text = "Phone Format";
            // 
            // PhoneFormat
            // 
            this.PhoneFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PhoneFormat.Items.AddRange(new object[] {
            "+62 (Indonesia)<!--62-->",
            "+91 (India)<!--91-->",
            "+65 (Singapore)<!--65-->",
            "+66 (Thailand)<!--66-->"});
            this.PhoneFormat.Location = new System.Drawing.Point(170, 128);
            this.PhoneFormat.Name = "PhoneFormat";
            this.PhoneFormat.Size = new System.Drawing.Size(220, 22);
            this.PhoneFormat.Style = Sunny.UI.UIStyle.Custom;
            this.PhoneFormat.TabIndex = 7;
            this.PhoneFormat.SelectedIndexChanged += new System.EventHandler(this.PhoneFormat_SelectedIndexChanged);
            // 
            // LblFilterPhoneInitial
            // 
            this.LblFilterPhoneInitial.Location = new System.Drawing.Point(20, 160);
            this.LblFilterPhoneInitial.Name = "LblFilterPhoneInitial";
            this.LblFilterPhoneInitial.Size = new System.Drawing.Size(140, 20);
            this.LblFilterPhoneInitial.Style = Sunny.UI.UIStyle.Custom;
            this.LblFilterPhoneInitial.TabIndex = 8;
            this.LblFilterPhoneInitial.Text = "Phone Initial";
            // 
            // FilterPhoneInitial
            // 
            this.FilterPhoneInitial.Location = new System.Drawing.Point(170, 158);
            this.FilterPhoneInitial.Multiline = true;
            this.FilterPhoneInitial.Name = "FilterPhoneInitial";
            this.FilterPhoneInitial.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.FilterPhoneInitial.Size = new System.Drawing.Size(220, 60);
            this.FilterPhoneInitial.Style = Sunny.UI.UIStyle.Custom;
            this.FilterPhoneInitial.TabIndex = 9;
            this.FilterPhoneInitial.TextChanged += new System.EventHandler(this.FilterPhoneInitial_TextChanged);
            // 
            // FilterPhoneInitialInfo
            // 
            this.FilterPhoneInitialInfo.ForeColor = System.Drawing.Color.Gray;
            this.FilterPhoneInitialInfo.Location = new System.Drawing.Point(170, 222);
            this.FilterPhoneInitialInfo.Name = "FilterPhoneInitialInfo";
            this.FilterPhoneInitialInfo.Size = new System.Drawing.Size(380, 20);
            this.FilterPhoneInitialInfo.Style = Sunny.UI.UIStyle.Custom;
            this.FilterPhoneInitialInfo.TabIndex = 10;
            // 
            // IsSaveOnlyHasPhone
            // 
            this.IsSaveOnlyHasPhone.Location = new System.Drawing.Point(170, 246);
            this.IsSaveOnlyHasPhone.Name = "IsSaveOnlyHasPhone";
            this.IsSaveOnlyHasPhone.Size = new System.Drawing.Size(380, 22);
            this.IsSaveOnlyHasPhone.Style = Sunny.UI.UIStyle.Custom;
            this.IsSaveOnlyHasPhone.TabIndex = 11;
            this.IsSaveOnlyHasPhone.Text = "Save only data with a phone number";
            this.IsSaveOnlyHasPhone.CheckedChanged += new System.EventHandler(this.IsSaveOnlyHasPhone_CheckedChanged);
            // 
            // LblInterval
            // 
            this.LblInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.LblInterval.Location = new System.Drawing.Point(10, 280);
            this.LblInterval.Name = "LblInterval";
            this.LblInterval.Size = new System.Drawing.Size(300, 20);
            this.LblInterval.Style = Sunny.UI.UIStyle.Custom;
            this.LblInterval.TabIndex = 12;
            this.LblInterval.Text = "Interval";
            // 
            // LblIntervalList
            // 
            this.LblIntervalList.Location = new System.Drawing.Point(20, 308);
            this.LblIntervalList.Name = "LblIntervalList";
            this.LblIntervalList.Size = new System.Drawing.Size(140, 20);
            this.LblIntervalList.Style = Sunny.UI.UIStyle.Custom;
            this.LblIntervalList.TabIndex = 13;
            this.LblIntervalList.Text = "Get List";
            // 
            // IntervalListMin
            // 
            this.IntervalListMin.Location = new System.Drawing.Point(170, 306);
            this.IntervalListMin.Name = "IntervalListMin";
            this.IntervalListMin.Size = new System.Drawing.Size(50, 22);
            this.IntervalListMin.Style = Sunny.UI.UIStyle.Custom;
            this.IntervalListMin.TabIndex = 14;
            this.IntervalListMin.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel11
            // 
            this.uiLabel11.Location = new System.Drawing.Point(224, 308);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new System.Drawing.Size(16, 20);
            this.uiLabel11.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel11.TabIndex = 15;
            this.uiLabel11.Text = "-";
            this.uiLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // IntervalListMax
            // 
            this.IntervalListMax.Location = new System.Drawing.Point(244, 306);
            this.IntervalListMax.Name = "IntervalListMax";
            this.IntervalListMax.Size = new System.Drawing.Size(50, 22);
            this.IntervalListMax.Style = Sunny.UI.UIStyle.Custom;
            this.IntervalListMax.TabIndex = 16;
            this.IntervalListMax.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblSecond1
            // 
            this.LblSecond1.Location = new System.Drawing.Point(300, 308);
            this.LblSecond1.Name = "LblSecond1";
            this.LblSecond1.Size = new System.Drawing.Size(100, 20);
            this.LblSecond1.Style = Sunny.UI.UIStyle.Custom;
            this.LblSecond1.TabIndex = 17;
            this.LblSecond1.Text = "seconds";
            // 
            // LblIntervalNextPage
            // 
            this.LblIntervalNextPage.Location = new System.Drawing.Point(20, 338);
            this.LblIntervalNextPage.Name = "LblIntervalNextPage";
            this.LblIntervalNextPage.Size = new System.Drawing.Size(140, 20);
            this.LblIntervalNextPage.Style = Sunny.UI.UIStyle.Custom;
            this.LblIntervalNextPage.TabIndex = 18;
            this.LblIntervalNextPage.Text = "Next Page";
            // 
            // IntervalNextPageMin
            // 
            this.IntervalNextPageMin.Location = new System.Drawing.Point(170, 336);
            this.IntervalNextPageMin.Name = "IntervalNextPageMin";
            this.IntervalNextPageMin.Size = new System.Drawing.Size(50, 22);
            this.IntervalNextPageMin.Style = Sunny.UI.UIStyle.Custom;
            this.IntervalNextPageMin.TabIndex = 19;
            this.IntervalNextPageMin.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel7
            // 
            this.uiLabel7.Location = new System.Drawing.Point(224, 338);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(16, 20);
            this.uiLabel7.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel7.TabIndex = 20;
            this.uiLabel7.Text = "-";
            this.uiLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // IntervalNextPageMax
            // 
            this.IntervalNextPageMax.Location = new System.Drawing.Point(244, 336);
            this.IntervalNextPageMax.Name = "IntervalNextPageMax";
            this.IntervalNextPageMax.Size = new System.Drawing.Size(50, 22);
            this.IntervalNextPageMax.Style = Sunny.UI.UIStyle.Custom;
            this.IntervalNextPageMax.TabIndex = 21;
            this.IntervalNextPageMax.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblSecond2
            // 
            this.LblSecond2.Location = new System.Drawing.Point(300, 338);
            this.LblSecond2.Name = "LblSecond2";
            this.LblSecond2.Size = new System.Drawing.Size(100, 20);
            this.LblSecond2.Style = Sunny.UI.UIStyle.Custom;
            this.LblSecond2.TabIndex = 22;
            this.LblSecond2.Text = "seconds";
            // 
            // LblIntervalDetail
            // 
            this.LblIntervalDetail.Location = new System.Drawing.Point(20, 368);
            this.LblIntervalDetail.Name = "LblIntervalDetail";
            this.LblIntervalDetail.Size = new System.Drawing.Size(140, 20);
            this.LblIntervalDetail.Style = Sunny.UI.UIStyle.Custom;
            this.LblIntervalDetail.TabIndex = 23;
            this.LblIntervalDetail.Text = "Get Detail";
            // 
            // IntervalDetailMin
            // 
            this.IntervalDetailMin.Location = new System.Drawing.Point(170, 366);
            this.IntervalDetailMin.Name = "IntervalDetailMin";
            this.IntervalDetailMin.Size = new System.Drawing.Size(50, 22);
            this.IntervalDetailMin.Style = Sunny.UI.UIStyle.Custom;
            this.IntervalDetailMin.TabIndex = 24;
            this.IntervalDetailMin.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(224, 368);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(16, 20);
            this.uiLabel1.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel1.TabIndex = 25;
            this.uiLabel1.Text = "-";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // IntervalDetailMax
            // 
            this.IntervalDetailMax.Location = new System.Drawing.Point(244, 366);
            this.IntervalDetailMax.Name = "IntervalDetailMax";
            this.IntervalDetailMax.Size = new System.Drawing.Size(50, 22);
            this.IntervalDetailMax.Style = Sunny.UI.UIStyle.Custom;
            this.IntervalDetailMax.TabIndex = 26;
            this.IntervalDetailMax.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblSecond3
            // 
            this.LblSecond3.Location = new System.Drawing.Point(300, 368);
            this.LblSecond3.Name = "LblSecond3";
            this.LblSecond3.Size = new System.Drawing.Size(100, 20);
            this.LblSecond3.Style = Sunny.UI.UIStyle.Custom;
            this.LblSecond3.TabIndex = 27;
            this.LblSecond3.Text = "seconds";
            // 
            // TabFilters
            // 
            this.TabFilters.Controls.Add(this.LblFilterUrls);
            this.TabFilters.Controls.Add(this.FilterUrls);
            this.TabFilters.Name = "TabFilters";
            this.TabFilters.TabIndex = 1;
            this.TabFilters.Text = "Filters";
            // 
            // LblFilterUrls
            // 
            this.LblFilterUrls.Location = new System.Drawing.Point(10, 10);
            this.LblFilterUrls.Name = "LblFilterUrls";
            this.LblFilterUrls.Size = new System.Drawing.Size(540, 20);
            this.LblFilterUrls.Style = Sunny.UI.UIStyle.Custom;
            this.LblFilterUrls.TabIndex = 0;
            this.LblFilterUrls.Text = "Blocked URLs (one per line)";
            // 
            // FilterUrls
            // 
            this.FilterUrls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FilterUrls.Location = new System.Drawing.Point(10, 34);
            this.FilterUrls.Multiline = true;
            this.FilterUrls.Name = "FilterUrls";
            this.FilterUrls.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.FilterUrls.Size = new System.Drawing.Size(540, 360);
            this.FilterUrls.Style = Sunny.UI.UIStyle.Custom;
            this.FilterUrls.TabIndex = 1;
            this.FilterUrls.WordWrap = false;
            // 
            // BtnReset
            // 
            this.BtnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnReset.Location = new System.Drawing.Point(10, 491);
            this.BtnReset.Name = "BtnReset";
            this.BtnReset.Size = new System.Drawing.Size(120, 28);
            this.BtnReset.Style = Sunny.UI.UIStyle.Custom;
            this.BtnReset.TabIndex = 1;
            this.BtnReset.Text = "Reset Default";
            this.BtnReset.Click += new System.EventHandler(this.BtnReset_Click);
            // 
            // FrmExportersindiaComSetting
            // 
            this.ClientSize = new System.Drawing.Size(580, 527);
            this.Controls.Add(this.BtnReset);
            this.Controls.Add(this.Tab1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExportersindiaComSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.FrmExportersindiaComSetting_Load);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.Tab1.ResumeLayout(false);
            this.TabOptions.ResumeLayout(false);
            this.TabOptions.PerformLayout();
            this.TabFilters.ResumeLayout(false);
            this.TabFilters.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public static string b9cb60dbebb06abd409ce9bb0fc9bbaf() {
            return "bb336708eb7ea740187c71b8948dcb9f";
        }

        public static string b9fb0cd54999141e78af81946bc54445() {
            return "b87e8166c41f41bdbcd1b40ae1406edd";
        }

        public static string f6dddc54f5f19ae98fdf0e10de55b67e() {
            return "bdfa925b02300e2e994b2aaa9a2d34c6";
        }

        public static string b12d34a139bbc0c09bfc1b00eb829b8b() {
            return "b9624b5df62fcfc9559ddacd0bccbec5";
        }

        public static string d5adc7a5d9c4d6d1daed71929ea92334() {
            return "b244eff57249727b3f8dc5692f7cbaf0";
        }

        public static string ab9eec1ce1a4187d6b6d5fdac856c11c() {
            return "b164030ac3cb81dad90b4cb8b3cbfb39";
        }

        public static string bac07e323cbf72f6245fdd704ab54040() {
            return "bdbc551a9415855f4ad0e5b4e574e3ac";
        }

        public static string bcb40cb2b930004e88289e889f1bd699() {
            return "a6900d346c93c5f6867f327e1ebaaac5";
        }

        public static string bcd7dadc5990401bce0470aa64b40c5d() {
            return "b8caed152fb04b1d82406d83af157eb3";
        }

        public static string a95f662dc5f7b386c702875daaf714b7() {
            return "b2e01b11a245f9754ad4f6dfbc293b6b";
        }

        public static string f10194d2a92888b80dd193229ded42b6() {
            return "b7fb5e652bbc17ec9fa8771a5c6d60e1";
        }

        public static string b28bacd489b43200b69fb6fd90bbc4d7() {
            return "e04c1e711d4f3585e5273ef730974ea6";
        }

        public static string b6746cf2c4fed449fd16b3271f4b9319() {
            return "b5b27cb53f5d2b899bd7db557ab1af5f";
        }

        public static string cef37a3bd070c5bf776fe04528a6877a() {
            return "b7e6bf75e8afe2d0bd7971accdd7adfd";
        }

        public static string bb8693f15d8ebdc7cb309b607dcfd48d() {
            return "b7dabc9bb9f2bef52449b6b9742b5489";
        }

        public static string ec09b89c7fbfd1a44fd38dd44f8d8e6b() {
            return "bd09f1da58ebb237f44eb130cb2413bf";
        }

        public static string bfb2efb54f5cbb926b09bc6c3484c92c() {
            return "b314e7594d9fdf534a3598df7b74e5db";
        }

        public static string b84f3b52c400865c6742fd39bac4fa59() {
            return "b0583f1057d05c9d2650565d96f0a974";
        }

        public static string c6b7918211bf03890ee5e3e44916c3ef() {
            return "b924a8e6a2ede2b0934b652e22aba6d9";
        }

        public static string b804d1b0b20ebccf252b7c04ecb8f7f1() {
            return "bb571126176a20bef529df725059fb6e";
        }

        public static string b7eff12de165ebbfda36acc1b5dbe6f5() {
            return "be5782e7ebd0be68309980f0528049a4";
        }

        public static string ff7f4b8289d131f72912ecc548e6dadd() {
            return "b4f804b0cd9b3ec94b2cb8e93bbcfb6d";
        }

        public static string b36578329f45b9e4a7be59eb39666bb9() {
            return "f160b359e92f65ce1ebdec1a39f276e6";
        }

        public static string b45555bfeb264b6e05dcd976fb0bf1d5() {
            return "bd0f46bdce7cbdf8b11ed7c5e5bd273b";
        }
    }
}

internal class MarkerAttribute : System.Attribute {
    public MarkerAttribute(string value) {
        
    }
}
