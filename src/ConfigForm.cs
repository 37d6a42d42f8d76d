/*
 * Lets the user view and edit the scanner and data settings kept in the INI file behind
 * IniFile.Instance, under the SCANNER_CONFIG and DATA_CONFIG sections. The static Instance
 * property hands back one form until that form is disposed. On Load, each control is filled from
 * its key, using the fallback passed to iniRead, and numeric keys go through ReadNumber. Save
 * writes every control back in the same key scheme, adding unit suffixes to DATA_CONFIG counts,
 * and then closes. Closing by any path runs FormClosed, which notifies the owning MainMenu.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WedgeShots
{
    public partial class ConfigForm : Form
    {
        /// <summary>
        /// Cached form behind Instance; it is replaced only when it is null or already disposed.
        /// </summary>
        private static ConfigForm instance;
        /// <summary>
        /// Slot i of each array maps to keys ending in i+1 (replaceFrom1..3, specifiedTime1..5),
        /// and Load and Save loop over exactly 3 and 5 slots, so the array lengths must match those
        /// loop bounds.
        /// </summary>
        private readonly TextBox[] replaceFromTextBoxes;
        private readonly TextBox[] replaceToTextBoxes;
        private readonly CheckBox[] specifiedTimeEnableCheckBoxes;
        private readonly DateTimePicker[] specifiedTimeDateTimePickers;
        /// <summary>
        /// 前回のフォームが破棄されていれば新しく作る
        /// </summary>
        public static ConfigForm Instance
        {
            get
            {
                // A disposed form cannot be shown again, so a fresh one is built; otherwise the
                // same object is returned, along with whatever its controls currently show.
                if (instance == null || instance.IsDisposed)
                {
                    instance = new ConfigForm();
                }
                return instance;
            }
        }
        public ConfigForm()
        {
            InitializeComponent();
            // The arrays are built after InitializeComponent because the designer fields are still
            // null before it runs.
            replaceFromTextBoxes = new TextBox[] { replaceFrom1TextBox, replaceFrom2TextBox, replaceFrom3TextBox };
            replaceToTextBoxes = new TextBox[] { replaceTo1TextBox, replaceTo2TextBox, replaceTo3TextBox };
            specifiedTimeEnableCheckBoxes = new CheckBox[] { specifiedTimeEnable1CheckBox, specifiedTimeEnable2CheckBox, specifiedTimeEnable3CheckBox, specifiedTimeEnable4CheckBox, specifiedTimeEnable5CheckBox };
            specifiedTimeDateTimePickers = new DateTimePicker[] { specifiedTime1DateTimePicker, specifiedTime2DateTimePicker, specifiedTime3DateTimePicker, specifiedTime4DateTimePicker, specifiedTime5DateTimePicker };
        }
        /// <summary>
        /// フォーム読み込み時 設定ファイルの値(無ければメインメニューと同じ既定値)を表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfigForm_Load(object sender, EventArgs e)
        {
            string[] portNames = SerialPort.GetPortNames();
            Array.Sort(portNames, new SortByNumber());
            portNameComboBox.Items.AddRange(portNames);
            portNameComboBox.Text = IniFile.Instance.iniRead("SCANNER_CONFIG", "portName", "COM1");
            communicationSpeedComboBox.SelectedItem = IniFile.Instance.iniRead("SCANNER_CONFIG", "communicationSpeed", "9600");
            preffixTextBox.Text = IniFile.Instance.iniRead("SCANNER_CONFIG", "preffix", "");
            suffixTextBox.Text = IniFile.Instance.iniRead("SCANNER_CONFIG", "suffix", "");
            // Slot i reads key suffix i+1, for example i=0 reads replaceFrom1 and replaceTo1.
            for (int i = 0; i < 3; i++)
            {
                replaceFromTextBoxes[i].Text = IniFile.Instance.iniRead("SCANNER_CONFIG", "replaceFrom" + (i + 1), "");
                replaceToTextBoxes[i].Text = IniFile.Instance.iniRead("SCANNER_CONFIG", "replaceTo" + (i + 1), "");
            }
            ReadNumber(dataExtractionStartNumericUpDown, "SCANNER_CONFIG", "dataExtractionStart", "0");
            ReadNumber(dataExtractionNumberNumericUpDown, "SCANNER_CONFIG", "dataExtractionNumber", "0");
            // Only the exact text "true" checks a box, so "True" or any other text leaves it
            // unchecked. The fallback "true" here, and "false" or "" below, decides the state when
            // the key has no value.
            readBuzzerCheckBox.Checked = IniFile.Instance.iniRead("SCANNER_CONFIG", "readBuzzer", "true") == "true";
            readVibrationCheckBox.Checked = IniFile.Instance.iniRead("SCANNER_CONFIG", "readVibration", "true") == "true";
            readLedCheckBox.Checked = IniFile.Instance.iniRead("SCANNER_CONFIG", "readLed", "true") == "true";
            pictureLedCheckBox.Checked = IniFile.Instance.iniRead("SCANNER_CONFIG", "pictureLed", "false") == "true";
            autoScanCheckBox.Checked = IniFile.Instance.iniRead("SCANNER_CONFIG", "autoScan", "false") == "true";
            // The fallback "7日" becomes 7 in ReadNumber because only its digits survive.
            ReadNumber(savePeriodNumericUpDown, "DATA_CONFIG", "savePeriod", "7日");
            afterScanTakePictureCheckBox.Checked = IniFile.Instance.iniRead("DATA_CONFIG", "afterScanTakePicture", "") == "true";
            ReadNumber(afterScanNumberNumericUpDown, "DATA_CONFIG", "afterScanNumber", "1回");
            ReadNumber(afterScanIntervalNumericUpDown, "DATA_CONFIG", "afterScanInterval", "1秒");
            afterScanSaveFolderTextBox.Text = IniFile.Instance.iniRead("DATA_CONFIG", "afterScanSaveFolder", "");
            for (int i = 0; i < 5; i++)
            {
                specifiedTimeEnableCheckBoxes[i].Checked = IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTimeEnable" + (i + 1), "") == "true";
                // The stored time has a leading space and must match " HH:mm" exactly. Because the
                // format has no date part, the parsed value takes today's date. If parsing fails,
                // the picker keeps its designer value.
                if (DateTime.TryParseExact(IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTime" + (i + 1), " 00:00"), " HH:mm", null, DateTimeStyles.AssumeLocal, out DateTime time))
                {
                    specifiedTimeDateTimePickers[i].Value = time;
                }
            }
            ReadNumber(specifiedNumberNumericUpDown, "DATA_CONFIG", "specifiedNumber", "1回");
            ReadNumber(specifiedIntervalNumericUpDown, "DATA_CONFIG", "specifiedInterval", "1秒");
            pictureRotationComboBox.SelectedItem = IniFile.Instance.iniRead("DATA_CONFIG", "pictureRotation", "回転無し");
        }
        /// <summary>
        /// "7日"のような値の数字を範囲内に収めて表示する
        /// </summary>
        private static void ReadNumber(NumericUpDown numericUpDown, string section, string key, string defaultValue)
        {
            // Every non-digit is removed before parsing: "7日" gives 7, "-3" gives 3 and "1.5"
            // gives 15. If no digits remain or the number overflows decimal, TryParse fails and
            // value stays 0.
            decimal.TryParse(Regex.Replace(IniFile.Instance.iniRead(section, key, defaultValue), "[^0-9]", ""), out decimal value);
            // Clamped because setting NumericUpDown.Value outside Minimum..Maximum throws. For
            // example, with Minimum 1, a parsed 0 is shown as 1.
            numericUpDown.Value = Math.Min(Math.Max(value, numericUpDown.Minimum), numericUpDown.Maximum);
        }
        /// <summary>
        /// 参照ボタン押した時 画像保存フォルダを選ぶ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void referenceButton_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current folder text. Cancelling leaves the text unchanged.
            folderBrowserDialog.SelectedPath = afterScanSaveFolderTextBox.Text;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                afterScanSaveFolderTextBox.Text = folderBrowserDialog.SelectedPath;
            }
        }
        /// <summary>
        /// 保存ボタン押した時 メインメニューが読む形で設定ファイルに書く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveButton_Click(object sender, EventArgs e)
        {
            // The combo boxes are saved from Text, not SelectedItem, so whatever is shown in the
            // box is what gets written.
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "portName", portNameComboBox.Text);
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "communicationSpeed", communicationSpeedComboBox.Text);
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "preffix", preffixTextBox.Text);
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "suffix", suffixTextBox.Text);
            for (int i = 0; i < 3; i++)
            {
                IniFile.Instance.iniWrite("SCANNER_CONFIG", "replaceFrom" + (i + 1), replaceFromTextBoxes[i].Text);
                IniFile.Instance.iniWrite("SCANNER_CONFIG", "replaceTo" + (i + 1), replaceToTextBoxes[i].Text);
            }
            // The cast to int drops any fraction. SCANNER_CONFIG numbers are stored as bare
            // digits, while DATA_CONFIG numbers carry a unit suffix; ReadNumber reads both forms
            // back.
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "dataExtractionStart", ((int)dataExtractionStartNumericUpDown.Value).ToString());
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "dataExtractionNumber", ((int)dataExtractionNumberNumericUpDown.Value).ToString());
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "readBuzzer", readBuzzerCheckBox.Checked ? "true" : "false");
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "readVibration", readVibrationCheckBox.Checked ? "true" : "false");
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "readLed", readLedCheckBox.Checked ? "true" : "false");
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "pictureLed", pictureLedCheckBox.Checked ? "true" : "false");
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "autoScan", autoScanCheckBox.Checked ? "true" : "false");
            // For example, a value of 7 is written as "7日", the same shape as the Load fallback.
            IniFile.Instance.iniWrite("DATA_CONFIG", "savePeriod", (int)savePeriodNumericUpDown.Value + "日");
            IniFile.Instance.iniWrite("DATA_CONFIG", "afterScanTakePicture", afterScanTakePictureCheckBox.Checked ? "true" : "false");
            IniFile.Instance.iniWrite("DATA_CONFIG", "afterScanNumber", (int)afterScanNumberNumericUpDown.Value + "回");
            IniFile.Instance.iniWrite("DATA_CONFIG", "afterScanInterval", (int)afterScanIntervalNumericUpDown.Value + "秒");
            IniFile.Instance.iniWrite("DATA_CONFIG", "afterScanSaveFolder", afterScanSaveFolderTextBox.Text);
            for (int i = 0; i < 5; i++)
            {
                IniFile.Instance.iniWrite("DATA_CONFIG", "specifiedTimeEnable" + (i + 1), specifiedTimeEnableCheckBoxes[i].Checked ? "true" : "false");
                // The time is written with the picker's CustomFormat, which must produce " HH:mm"
                // for Load to parse it back. Any other format leaves the picker unchanged on the
                // next load.
                IniFile.Instance.iniWrite("DATA_CONFIG", "specifiedTime" + (i + 1), specifiedTimeDateTimePickers[i].Value.ToString(specifiedTimeDateTimePickers[i].CustomFormat));
            }
            IniFile.Instance.iniWrite("DATA_CONFIG", "specifiedNumber", (int)specifiedNumberNumericUpDown.Value + "回");
            IniFile.Instance.iniWrite("DATA_CONFIG", "specifiedInterval", (int)specifiedIntervalNumericUpDown.Value + "秒");
            IniFile.Instance.iniWrite("DATA_CONFIG", "pictureRotation", pictureRotationComboBox.Text);
            // Close raises FormClosed, so the owner is notified after the write.
            Close();
        }
        /// <summary>
        /// キャンセルボタン押した時 保存せずに閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Nothing is written, but the owner is still notified through FormClosed.
            Close();
        }
        /// <summary>
        /// フォームを閉じた時 メインメニューに知らせる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfigForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Owner must be a MainMenu. If the owner is null, reading the flag throws; if it is
            // another type, the cast throws.
            MainMenu mainMenu = (MainMenu)Owner;
            if (mainMenu.closeEventFlag)
            {
                // The flag is cleared before the callback, so one set of the flag produces one
                // AfterAnotherFormClose call.
                mainMenu.closeEventFlag = false;
                mainMenu.AfterAnotherFormClose();
            }
        }
    }
}
