using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WedgeShots.Tests
{
    /// <summary>Start, accounts, login, settings and About, from MainMenu's menus.</summary>
    public class MenuTests : ProgramTest
    {
        private void AssertMenus(string loginText, bool account, bool history)
        {
            Assert.Equal(loginText, Get<ToolStripMenuItem>(menu, "loginToolStripMenuItem").Text);
            Assert.True(Get<ToolStripMenuItem>(menu, "configToolStripMenuItem").Enabled);
            Assert.True(Get<Button>(menu, "startButton").Enabled);
            Assert.Equal(account, Get<ToolStripMenuItem>(menu, "acountToolStripMenuItem").Enabled);
            Assert.Equal(history, Get<Button>(menu, "historyDisplayButton").Enabled);
            Assert.Equal(history, Get<Button>(menu, "specifiedDisplayButton").Enabled);
        }

        [Fact]
        public void Start_FirstModeOffersAccountsOnlyUntilAnOwnerExists()
        {
            Start();
            Assert.True(menu.Visible);
            AssertMenus("ログイン", true, false);
            menu.Dispose();
            DBUtil.InsertUserData("USER_TABLE", "owner", "pass", "OWNER");
            Start();
            AssertMenus("ログイン", false, false);
        }

        [Fact]
        public void Accounts_FirstIsTheOwnerThenTheOwnerAddsAndRemovesSubAccounts()
        {
            Start();
            WhenShown<AccountForm>(form =>
            {
                Get<TextBox>(form, "idTextBox").Text = "owner";
                Get<TextBox>(form, "passwordTextBox").Text = "pass";
                Get<Button>(form, "addButton").PerformClick();
            });
            Call(menu, "acountToolStripMenuItem_Click");
            Assert.Equal(new[] { "owner", "pass", "OWNER" }, DBUtil.SelectUserArray("USER_TABLE").Single());
            Assert.False(menu.closeEventFlag);
            AssertMenus("ログイン", false, false);

            menu.loginMode = "OWNER";
            string empty = null, taken = null, ownerDeleted = null;
            int listed = 0;
            WhenShown<AccountForm>(form =>
            {
                TextBox id = Get<TextBox>(form, "idTextBox");
                Button add = Get<Button>(form, "addButton");
                empty = WithMessage(add.PerformClick);
                id.Text = "sub";
                Get<TextBox>(form, "passwordTextBox").Text = "subpass";
                add.PerformClick();
                id.Text = "sub";
                Get<TextBox>(form, "passwordTextBox").Text = "other";
                taken = WithMessage(add.PerformClick);
                ListView accounts = Get<ListView>(form, "accountListView");
                listed = accounts.Items.Count;
                accounts.Items.Cast<ListViewItem>().First(item => item.Text == "owner").Selected = true;
                ownerDeleted = WithMessage(Get<Button>(form, "deleteButton").PerformClick);
                accounts.Items.Cast<ListViewItem>().First(item => item.Text == "sub").Selected = true;
                Get<Button>(form, "deleteButton").PerformClick();
            });
            Call(menu, "acountToolStripMenuItem_Click");
            Assert.Equal("アカウント管理", empty);
            Assert.Equal("アカウント管理", taken);
            Assert.Equal("アカウント管理", ownerDeleted);
            Assert.Equal(2, listed);
            Assert.Equal("owner", DBUtil.SelectUserArray("USER_TABLE").Single()[0]);
        }

        private string LogIn(string id, string password)
        {
            string message = null;
            WhenShown<LoginForm>(form =>
            {
                Get<TextBox>(form, "idTextBox").Text = id;
                Get<TextBox>(form, "passwordTextBox").Text = password;
                message = WithMessage(Get<Button>(form, "loginButton").PerformClick);
                Assert.Equal(message != null, form.Visible);
            });
            Call(menu, "loginToolStripMenuItem_Click");
            return message;
        }

        [Fact]
        public void Login_OwnerAndSubGetTheirMenusAndWrongPasswordsAreRefused()
        {
            DBUtil.InsertUserData("USER_TABLE", "owner", "pass", "OWNER");
            DBUtil.InsertUserData("USER_TABLE", "sub", "subpass", "SUB");
            Start();
            Assert.Equal("ログイン", LogIn("owner", "wrong"));
            Assert.Equal("ログイン", LogIn("owner", ""));
            Assert.Equal("FIRST", menu.loginMode);

            Assert.Null(LogIn("owner", "pass"));
            Assert.Equal("OWNER", menu.loginMode);
            AssertMenus("ログアウト", true, true);
            Assert.True(Get<Timer>(menu, "deleteTimer").Enabled);

            Assert.Equal("ログアウト", WithMessage(() => Call(menu, "loginToolStripMenuItem_Click")));
            Assert.Equal("", menu.loginMode);
            AssertMenus("ログイン", false, false);

            Assert.Null(LogIn("sub", "subpass"));
            Assert.Equal("SUB", menu.loginMode);
            AssertMenus("ログアウト", false, true);
        }

        [Fact]
        public void Settings_SavedValuesAreShownAgainAndUsedWhenReadingStarts()
        {
            Start();
            WhenShown<ConfigForm>(form =>
            {
                Get<ComboBox>(form, "portNameComboBox").Text = "COM1";
                Get<TextBox>(form, "suffixTextBox").Text = "#{enter}";
                Get<NumericUpDown>(form, "dataExtractionStartNumericUpDown").Value = 2;
                Get<NumericUpDown>(form, "dataExtractionNumberNumericUpDown").Value = 3;
                Get<NumericUpDown>(form, "savePeriodNumericUpDown").Value = 30;
                Get<DateTimePicker>(form, "specifiedTime2DateTimePicker").Value = new DateTime(2026, 1, 1, 8, 5, 0);
                Get<ComboBox>(form, "pictureRotationComboBox").SelectedItem = "180°回転";
                Get<Button>(form, "saveButton").PerformClick();
            });
            Call(menu, "configToolStripMenuItem_Click");
            string[] keys = { "SCANNER_CONFIG/portName", "SCANNER_CONFIG/communicationSpeed", "SCANNER_CONFIG/preffix", "SCANNER_CONFIG/suffix",
                "SCANNER_CONFIG/replaceFrom1", "SCANNER_CONFIG/replaceTo1", "SCANNER_CONFIG/replaceFrom2", "SCANNER_CONFIG/replaceTo2",
                "SCANNER_CONFIG/replaceFrom3", "SCANNER_CONFIG/replaceTo3", "SCANNER_CONFIG/dataExtractionStart", "SCANNER_CONFIG/dataExtractionNumber",
                "SCANNER_CONFIG/readBuzzer", "SCANNER_CONFIG/readVibration", "SCANNER_CONFIG/readLed", "SCANNER_CONFIG/pictureLed", "SCANNER_CONFIG/autoScan",
                "DATA_CONFIG/savePeriod", "DATA_CONFIG/afterScanTakePicture", "DATA_CONFIG/afterScanNumber", "DATA_CONFIG/afterScanInterval",
                "DATA_CONFIG/afterScanSaveFolder", "DATA_CONFIG/specifiedNumber", "DATA_CONFIG/specifiedInterval", "DATA_CONFIG/pictureRotation" };
            foreach (string key in keys.Concat(Enumerable.Range(1, 5).SelectMany(i => new[] { "DATA_CONFIG/specifiedTimeEnable" + i, "DATA_CONFIG/specifiedTime" + i })))
            {
                Assert.NotEqual("missing", IniFile.Instance.iniRead(key.Split('/')[0], key.Split('/')[1], "missing"));
            }
            Assert.Equal("9600", IniFile.Instance.iniRead("SCANNER_CONFIG", "communicationSpeed", ""));
            Assert.Equal("true", IniFile.Instance.iniRead("SCANNER_CONFIG", "readBuzzer", ""));
            Assert.Equal("30日", IniFile.Instance.iniRead("DATA_CONFIG", "savePeriod", ""));
            Assert.Equal("1回", IniFile.Instance.iniRead("DATA_CONFIG", "afterScanNumber", ""));
            Assert.Equal(" 08:05", IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTime2", ""));
            Assert.Equal(30, Get<int>(menu, "savePeriod"));

            Call(menu, "StartButton_Click");
            Assert.Equal(RotateFlipType.Rotate180FlipNone, Get<RotateFlipType>(menu, "pictureRotation"));
            Scan("ABCDEFGH");
            WaitUntil(() => Records("READ_DATA_TABLE").Length == 1);
            Assert.Contains("BCD#{enter}", console.ToString().Split('\n').Select(line => line.TrimEnd('\r')));
            Assert.Equal("ABCDEFGH#", Records("READ_DATA_TABLE")[0][2]);
            StopReading();

            decimal start = 0;
            string suffix = null;
            WhenShown<ConfigForm>(form =>
            {
                start = Get<NumericUpDown>(form, "dataExtractionStartNumericUpDown").Value;
                suffix = Get<TextBox>(form, "suffixTextBox").Text;
                Get<TextBox>(form, "suffixTextBox").Text = "not saved";
                Get<Button>(form, "cancelButton").PerformClick();
            });
            Call(menu, "configToolStripMenuItem_Click");
            Assert.Equal(2, start);
            Assert.Equal("#{enter}", suffix);
            Assert.Equal("#{enter}", IniFile.Instance.iniRead("SCANNER_CONFIG", "suffix", ""));

            // The port list is sorted by number; a name with no digits, or too many for an int, keeps the order whole.
            string[] ports = { "COM3", "COM", "COM10", "COM99999999999", "COM1" };
            Array.Sort(ports, new SortByNumber());
            Assert.Equal(new[] { "COM", "COM1", "COM3", "COM10", "COM99999999999" }, ports);
        }

        [Fact]
        public void About_ShowsTheProductAndCloses()
        {
            Start();
            string product = null;
            WhenShown<AboutForm>(form =>
            {
                product = Get<Label>(form, "productLabel").Text;
                Get<Button>(form, "okButton").PerformClick();
            });
            Call(menu, "aboutToolStripMenuItem_Click");
            Assert.Equal("WedgeShots for HW", product);
            Assert.Empty(Application.OpenForms.OfType<AboutForm>());
        }
    }
}
