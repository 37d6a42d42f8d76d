/*
 * Reads scanner and data settings from IniFile, opens the serial port through ScanUtil, then hides
 * the window behind the tray icon while receiveTimer polls for scans. Each scan is cut and
 * rewritten, typed into the focused window with SendKeys, optionally followed by photos, and
 * recorded with DBUtil. specifiedTimer takes photos at up to five configured clock times, and
 * deleteTimer, form load and AfterAnotherFormClose purge records older than savePeriod. ReadTask,
 * SpecifiedSaveImageTask, DataDeleteAutoTask and the port shutdown in the tray Open and End
 * handlers all take lockObject, so port and database work never overlaps. Cancelling tokenSource
 * in those handlers stops photo loops and keeps receiveTimer from being turned back on.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Text.RegularExpressions;
namespace WedgeShots
{
    public partial class MainMenu : Form
    {
        /// <summary>
        /// Raw prefix and suffix typed around every scan; they are sent unescaped, so SendKeys
        /// codes such as {enter} in them act as keys.
        /// </summary>
        private string preffix = "";
        private string suffix = "";
        /// <summary>
        /// Copies of preffix and suffix with the SendKeys brace codes removed, stored in the
        /// database around the raw scan text.
        /// </summary>
        private string preffixForSave = "";
        private string suffixForSave = "";
        /// <summary>
        /// Three search and replace pairs applied in order 1, 2, 3 after extraction; a pair whose
        /// From value is empty is skipped.
        /// </summary>
        private string replaceFrom1 = "";
        private string replaceTo1 = "";
        private string replaceFrom2 = "";
        private string replaceTo2 = "";
        private string replaceFrom3 = "";
        private string replaceTo3 = "";
        /// <summary>
        /// Handle returned by WelHwCom_PortOpen and passed to every ScanUtil call; the start
        /// sequence only goes on when it is 0 or more.
        /// </summary>
        private int comId;//ポートのID
        /// <summary>
        /// One-based start position for extraction; 0 or less, including a setting that fails to
        /// parse, turns extraction off.
        /// </summary>
        private int subStringFrom;
        private int subStringLength;
        private bool isAfterScanTakePicture;//スキャン後写真を撮るチェック
        private int afterScanNumber = 1;//スキャン後の撮影回数
        private int afterScanInterval = 1;//スキャン後の撮影間隔
        private string afterScanSaveFolder = "";//データの保存場所
        /// <summary>
        /// Checked by the photo loops each second and whenever receiveTimer is re-enabled; a new
        /// source is made at each successful start.
        /// </summary>
        private CancellationToken token;//キャンセルトークン
        private CancellationTokenSource tokenSource;//キャンセルトークンソース
        private int specifiedScanNumber = 1;//指定時刻の撮影回数
        private int specifiedScanInterval = 1;//指定時刻の撮影間隔
        /// <summary>
        /// Only Hour and Minute are compared in specifiedTimer_Tick; DateTime.MinValue marks a
        /// disabled slot.
        /// </summary>
        private DateTime specifiedTime1;//指定時刻1
        private DateTime specifiedTime2;//指定時刻2
        private DateTime specifiedTime3;//指定時刻3
        private DateTime specifiedTime4;//指定時刻4
        private DateTime specifiedTime5;//指定時刻5
        /// <summary>
        /// Command strings handed to ScanUtil.ReadStart; each ends in 1 or 0 depending on its
        /// setting.
        /// </summary>
        private string readBuzzerCommand;//読み取り時の確認音オンオフ
        private string readVibrationCommand;//読み取り時のバイブレーションオンオフ
        private string readLedCommand;//読み取り時のLEDオンオフ
        private string pictureLedCommand;//撮影時のLEDオンオフ
        /// <summary>
        /// Serializes reading, both photo routines and deletion with the port shutdown in the tray
        /// handlers.
        /// </summary>
        private object lockObject = new object();
        private RotateFlipType pictureRotation;
        /// <summary>
        /// Age limit in days handed to DBUtil.SelectDeleteArray.
        /// </summary>
        private int savePeriod = 7;//データの保存期間
        /// <summary>
        /// LoginCheck maps "OWNER", "SUB", "FIRST" and any other value (logout sets "") to which
        /// controls are enabled.
        /// </summary>
        public string loginMode = "FIRST";//ログインモード
        /// <summary>
        /// Set to true just before each modal dialog opened from the menu or the history buttons.
        /// </summary>
        public bool closeEventFlag;
        public MainMenu()
        {
            InitializeComponent();
            MyLogListener.Init();
            minimizeIcon.Visible = true;
        }
        /// <summary>
        /// フォーム読み込み時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainManu_Load(object sender, EventArgs e)
        {
            minimizeIcon.Visible = false;//非表示にしておく
            detailLabel.Text = "";
            LoginCheck();
            // Non-digits are stripped before parsing, so "7日" gives 7 and "1.5日" gives 15; a value
            // with no digits fails TryParse and leaves savePeriod at 0.
            int.TryParse(Regex.Replace(IniFile.Instance.iniRead("DATA_CONFIG", "savePeriod", "7日"), "[^0-9]", ""), out savePeriod);
            // Runs on the thread pool so loading does not wait for lockObject or the file
            // deletions.
            Task.Run(() => { DataDeleteAutoTask(); });
            //iniファイルのautoScanがtrueだったらボタンをクリック
            if (IniFile.Instance.iniRead("SCANNER_CONFIG", "autoScan", "false") == "true")
            {
                // Runs the whole start sequence; the handler never reads its sender or event
                // arguments, so nulls are accepted.
                StartButton_Click(null,null);
            }
        }
        /// <summary>
        /// フォーム表示時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainManu_Shown(object sender, EventArgs e)
        {
            // Clears focus so no button starts out highlighted.
            ActiveControl = null;
        }
        /// <summary>
        /// 読み取り開始ボタン押した時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StartButton_Click(object sender, EventArgs e)
        {
            // Every setting is re-read at each start, so changes made in the config dialog apply
            // from the next start.
            detailLabel.Text = "ポートオープン中　しばらくお待ちください";
            preffix = IniFile.Instance.iniRead("SCANNER_CONFIG", "preffix", "");
            suffix = IniFile.Instance.iniRead("SCANNER_CONFIG", "suffix", "");
            // Replace is case-sensitive, so only these exact lowercase spellings are stripped from
            // the save copies.
            string[] removeArray = new string[] { "{f1}", "{f2}", "{f3}", "{f4}", "{f5}", "{f6}", "{f7}", "{f8}", "{f9}", "{f10}", "{f11}", "{f12}", "{f13}", "{f14}", "{f15}", "{f16}", "{bs}", "{capslock}", "{delete}", "{end}", "{enter}", "{esc}", "{home}", "{ins}", "{numlock}", "{pgdn}", "{pgup}", "{prtsc}", "{scrolllock}", "{tab}", "{up}", "{right}", "{left}", "{down}" };
            preffixForSave = preffix;
            suffixForSave = suffix;
            foreach (string word in removeArray)
            {
                preffixForSave = preffixForSave.Replace(word, "");
                suffixForSave = suffixForSave.Replace(word, "");
            }
            // Each value may contain codes such as "<0D>", which ControlCodeToString turns into
            // the matching character before use.
            replaceFrom1 = ControlCodeToString(IniFile.Instance.iniRead("SCANNER_CONFIG", "replaceFrom1", ""));
            replaceTo1 = ControlCodeToString(IniFile.Instance.iniRead("SCANNER_CONFIG", "replaceTo1", ""));
            replaceFrom2 = ControlCodeToString(IniFile.Instance.iniRead("SCANNER_CONFIG", "replaceFrom2", ""));
            replaceTo2 = ControlCodeToString(IniFile.Instance.iniRead("SCANNER_CONFIG", "replaceTo2", ""));
            replaceFrom3 = ControlCodeToString(IniFile.Instance.iniRead("SCANNER_CONFIG", "replaceFrom3", ""));
            replaceTo3 = ControlCodeToString(IniFile.Instance.iniRead("SCANNER_CONFIG", "replaceTo3", ""));
            // A failed parse writes 0, which turns extraction off in ReadTask.
            int.TryParse(IniFile.Instance.iniRead("SCANNER_CONFIG", "dataExtractionStart", ""), out this.subStringFrom);
            int.TryParse(IniFile.Instance.iniRead("SCANNER_CONFIG", "dataExtractionNumber", ""), out this.subStringLength);
            // Anything other than the exact text "true" turns photos after a scan off.
            if (IniFile.Instance.iniRead("DATA_CONFIG", "afterScanTakePicture", "") == "true")
            {
                //保存先フォルダが存在しなかったら終了
                isAfterScanTakePicture = true;
                // Same digit stripping as savePeriod: "3回" gives 3 shots, "2秒" gives 2 seconds.
                int.TryParse(Regex.Replace(IniFile.Instance.iniRead("DATA_CONFIG", "afterScanNumber", "1回"), "[^0-9]", ""), out this.afterScanNumber);
                int.TryParse(Regex.Replace(IniFile.Instance.iniRead("DATA_CONFIG", "afterScanInterval", "1秒"), "[^0-9]", ""), out this.afterScanInterval);
                afterScanSaveFolder = IniFile.Instance.iniRead("DATA_CONFIG", "afterScanSaveFolder", "");
                // isAfterScanTakePicture is already true here, but returning stops the port from
                // being opened at all.
                if (!Directory.Exists(afterScanSaveFolder))
                {
                    detailLabel.Text = "画像保存フォルダが存在しません";
                    return;
                }

            }
            else
            {
                isAfterScanTakePicture = false;
            }
            // Stays 0 unless parsing succeeds; the catch returns, so a value of 0 is never passed
            // on.
            int portNum = 0;
            try
            {
                // Takes the text after the first three characters of the port name, so "COM12"
                // gives 12, which is port 11 for WelHwCom_PortOpen (0 is COM1). A value shorter than
                // three characters or with a non-numeric tail throws and stops the start sequence.
                portNum = int.Parse(IniFile.Instance.iniRead("SCANNER_CONFIG", "portName", "COM1").Substring(3));
            }
            catch (Exception erorrE)
            {
                Console.WriteLine("[StartButton_Click]:" + erorrE.ToString());
                detailLabel.Text = "ポート番号の取得に失敗しました";
                return;
            }
            string speedStr = IniFile.Instance.iniRead("SCANNER_CONFIG", "communicationSpeed", "9600");
            int speedNum;
            // Turns the baud rate into the index that WelHwCom_PortOpen expects. Any value not in
            // the list falls back to 9600.
            switch (speedStr)
            {
                case "600":
                    speedNum = ScanUtil.WELHWCOM_BAUD_600;
                    break;
                case "1200":
                    speedNum = ScanUtil.WELHWCOM_BAUD_1200;
                    break;
                case "2400":
                    speedNum = ScanUtil.WELHWCOM_BAUD_2400;
                    break;
                case "4800":
                    speedNum = ScanUtil.WELHWCOM_BAUD_4800;
                    break;
                case "9600":
                    speedNum = ScanUtil.WELHWCOM_BAUD_9600;
                    break;
                case "19200":
                    speedNum = ScanUtil.WELHWCOM_BAUD_19200;
                    break;
                case "38400":
                    speedNum = ScanUtil.WELHWCOM_BAUD_38400;
                    break;
                case "57600":
                    speedNum = ScanUtil.WELHWCOM_BAUD_57600;
                    break;
                case "115200":
                    speedNum = ScanUtil.WELHWCOM_BAUD_115200;
                    break;
                default:
                    speedNum = ScanUtil.WELHWCOM_BAUD_9600;
                    break;
            }
            // The format has a leading space, so " 08:30" parses to 08:30 today; text without the
            // space fails, and the failed TryParseExact writes DateTime.MinValue, which disables
            // the slot like an unchecked one.
            if (IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTimeEnable1", "") == "true")
            {
                DateTime.TryParseExact(IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTime1", " 00:00"), " HH:mm", null, System.Globalization.DateTimeStyles.AssumeLocal, out specifiedTime1);
            }
            else
            {
                specifiedTime1 = DateTime.MinValue;
            }
            if (IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTimeEnable2", "") == "true")
            {
                DateTime.TryParseExact(IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTime2", " 00:00"), " HH:mm", null, System.Globalization.DateTimeStyles.AssumeLocal, out specifiedTime2);
            }
            else
            {
                specifiedTime2 = DateTime.MinValue;
            }
            if (IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTimeEnable3", "") == "true")
            {
                DateTime.TryParseExact(IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTime3", " 00:00"), " HH:mm", null, System.Globalization.DateTimeStyles.AssumeLocal, out specifiedTime3);
            }
            else
            {
                specifiedTime3 = DateTime.MinValue;
            }
            if (IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTimeEnable4", "") == "true")
            {
                DateTime.TryParseExact(IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTime4", " 00:00"), " HH:mm", null, System.Globalization.DateTimeStyles.AssumeLocal, out specifiedTime4);
            }
            else
            {
                specifiedTime4 = DateTime.MinValue;
            }
            if (IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTimeEnable5", "") == "true")
            {
                DateTime.TryParseExact(IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTime5", " 00:00"), " HH:mm", null, System.Globalization.DateTimeStyles.AssumeLocal, out specifiedTime5);
            }
            else
            {
                specifiedTime5 = DateTime.MinValue;
            }
            // Count and seconds between shots for the timed photos, parsed with the same digit
            // stripping.
            int.TryParse(Regex.Replace(IniFile.Instance.iniRead("DATA_CONFIG", "specifiedNumber", "1回"), "[^0-9]", ""), out specifiedScanNumber);
            int.TryParse(Regex.Replace(IniFile.Instance.iniRead("DATA_CONFIG", "specifiedInterval", "1秒"), "[^0-9]", ""), out specifiedScanInterval);
            // Only the exact text "true" selects the 1 form; the defaults make buzzer, vibration
            // and scan LED on and photo LED off.
            if (IniFile.Instance.iniRead("SCANNER_CONFIG", "readBuzzer", "true") == "true")
            {
                readBuzzerCommand = "BEPBEP1";
            }
            else
            {
                readBuzzerCommand = "BEPBEP0";
            }
            if (IniFile.Instance.iniRead("SCANNER_CONFIG", "readVibration", "true") == "true")
            {
                readVibrationCommand = "TFBGRD1";
            }
            else
            {
                readVibrationCommand = "TFBGRD0";
            }
            if (IniFile.Instance.iniRead("SCANNER_CONFIG", "readLed", "true") == "true")
            {
                readLedCommand = "SCNLED1";
            }
            else
            {
                readLedCommand = "SCNLED0";
            }
            if (IniFile.Instance.iniRead("SCANNER_CONFIG", "pictureLed", "false") == "true")
            {
                pictureLedCommand = "SNPLED1";
            }
            else
            {
                pictureLedCommand = "SNPLED0";
            }
            // Maps the four rotation labels to RotateFlipType; any other text means no rotation,
            // which also skips the re-encode step.
            switch (IniFile.Instance.iniRead("DATA_CONFIG", "pictureRotation", "回転無し"))
            {
                case "回転無し":
                    pictureRotation = RotateFlipType.RotateNoneFlipNone;
                    break;
                case "90°回転":
                    pictureRotation = RotateFlipType.Rotate90FlipNone;
                    break;
                case "180°回転":
                    pictureRotation = RotateFlipType.Rotate180FlipNone;
                    break;
                case "270°回転":
                    pictureRotation = RotateFlipType.Rotate270FlipNone;
                    break;
                default:
                    pictureRotation = RotateFlipType.RotateNoneFlipNone;
                    break;
            }
            // portNum - 1 makes the COM number zero-based; 8 data bits, 1 stop bit, no parity and
            // RTS/CTS flow are fixed, not configurable.
            comId = ScanUtil.WelHwCom_PortOpen(portNum - 1, speedNum, ScanUtil.WELHWCOM_DATABIT_8, ScanUtil.WELHWCOM_STOPBIT_1, ScanUtil.WELHWCOM_PARITY_NONE, ScanUtil.WELHWCOM_FLOW_RTSCTS, 10);
            if (comId >= 0)
            {
                // Bytes already waiting are read and thrown away, so data left from before the
                // start is never typed.
                if (ScanUtil.WelHwCom_RecvChk(comId) > 0)
                {
                    ScanUtil.DataReceive(comId, "", "");
                }
                // The temp folder holds the unencrypted images between capture and encryption.
                if (!File.Exists(MyAppSettings.GetSettingPath() + "/temp"))
                {
                    Directory.CreateDirectory(MyAppSettings.GetSettingPath() + "/temp");
                }
                // receiveTimer can be enabled before tokenSource is made because its Tick is a UI
                // message that cannot run until this handler returns.
                Visible = false;
                minimizeIcon.Visible = true;
                receiveTimer.Enabled = true;

                specifiedTimer.Enabled = true;
                tokenSource = new CancellationTokenSource();
                token = tokenSource.Token;
                // Sent last, once the token exists and the timers are on.
                ScanUtil.ReadStart(comId, readBuzzerCommand, readVibrationCommand, readLedCommand, pictureLedCommand);
            }
            else
            {
                detailLabel.Text = "ポートのオープンに失敗しました";
            }
        }
        /// <summary>
        /// &lt;0D&gt;などの制御コード表記をそれぞれの文字に変えてくれる関数
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string ControlCodeToString(string data)
        {
            // Replaces "<00>" through "<7F>" with the matching character, so "AB<0D>" becomes "AB"
            // plus a carriage return. Only uppercase hex matches, so "<0d>" is left as it is.
            // Because codes run in ascending order, "<3C>41>" first becomes "<41>" at 0x3C and
            // then "A" at 0x41.
            for (int i = 0; i < 128; i++)
            {
                string target = "<" + i.ToString("X2") + ">";
                data = data.Replace(target, ((char)Convert.ToInt32(i.ToString("X2"), 16)).ToString());
            }
            return data;
        }

        /// <summary>
        /// 終了ボタンを押した時、プログラムを終了する関数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EndButton_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        /// <summary>
        /// ログインアイテムクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void loginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When logged in this item logs out; otherwise it opens the login dialog.
            if (loginMode == "OWNER" || loginMode == "SUB")
            {
                //ログアウトの場合
                System.Windows.Forms.MessageBox.Show("ログアウトしました", "ログアウト", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                loginMode = "";
                LoginCheck();
            }
            else
            {
                // deleteTimer stays off while a dialog is open; AfterAnotherFormClose turns it
                // back on.
                deleteTimer.Enabled = false;
                closeEventFlag = true;
                LoginForm.Instance.Owner = this;//自分を親に設定
                LoginForm.Instance.ShowDialog();
                LoginForm.Instance.Dispose();
            }
        }
        /// <summary>
        /// 設定アイテムクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void configToolStripMenuItem_Click(object sender, EventArgs e)
        {
            deleteTimer.Enabled = false;
            closeEventFlag = true;
            ConfigForm.Instance.Owner = this;//自分を親に設定
            ConfigForm.Instance.ShowDialog();
            ConfigForm.Instance.Dispose();
        }
        /// <summary>
        /// アカウントアイテムクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void acountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            deleteTimer.Enabled = false;
            closeEventFlag = true;
            AccountForm.Instance.Owner = this;//自分を親に設定
            AccountForm.Instance.ShowDialog();
            AccountForm.Instance.Dispose();
            // Re-checked because creating or removing an owner account changes what the "FIRST"
            // mode enables.
            LoginCheck();
        }
        /// <summary>
        /// about押した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the other dialogs, About leaves deleteTimer running.
            AboutForm af = new AboutForm();
            af.ShowDialog();
            af.Dispose();
        }
        /// <summary>
        /// 他の画面を閉じた後の処理
        /// </summary>
        public void AfterAnotherFormClose()
        {
            // Picks up a savePeriod changed in a dialog, runs a purge at once, and re-enabling
            // deleteTimer restarts its hourly count.
            int.TryParse(Regex.Replace(IniFile.Instance.iniRead("DATA_CONFIG", "savePeriod", "7日"), "[^0-9]", ""), out savePeriod);
            Task.Run(() => { DataDeleteAutoTask(); });
            deleteTimer.Enabled = true;
        }
        /// <summary>
        /// ログインフォームを閉じた後の処理
        /// </summary>
        public void AfterLoginFormClose()
        {
            // Menu state is refreshed for the new loginMode before deletion restarts.
            LoginCheck();
            AfterAnotherFormClose();
        }
        /// <summary>
        /// ログインチェック
        /// </summary>
        private void LoginCheck()
        {
            // Start and config stay enabled in every mode; the two history buttons need "OWNER" or
            // "SUB", and account management needs "OWNER".
            if (loginMode == "OWNER")
            {
                loginToolStripMenuItem.Text = "ログアウト";
                configToolStripMenuItem.Enabled = true;
                acountToolStripMenuItem.Enabled = true;
                startButton.Enabled = true;
                historyDisplayButton.Enabled = true;
                specifiedDisplayButton.Enabled = true;
            }
            else if (loginMode == "SUB")
            {
                loginToolStripMenuItem.Text = "ログアウト";
                configToolStripMenuItem.Enabled = true;
                acountToolStripMenuItem.Enabled = false;
                startButton.Enabled = true;
                historyDisplayButton.Enabled = true;
                specifiedDisplayButton.Enabled = true;
            }
            else if (loginMode == "FIRST")
            {
                // With no owner row yet, account management is enabled in "FIRST" mode so a first
                // owner can be created.
                if (DBUtil.SelectLoginOwnerData("USER_TABLE").Length > 0)
                {
                    loginToolStripMenuItem.Text = "ログイン";
                    configToolStripMenuItem.Enabled = true;
                    acountToolStripMenuItem.Enabled = false;
                    startButton.Enabled = true;
                    historyDisplayButton.Enabled = false;
                    specifiedDisplayButton.Enabled = false;
                }
                else
                {
                    loginToolStripMenuItem.Text = "ログイン";
                    configToolStripMenuItem.Enabled = true;
                    acountToolStripMenuItem.Enabled = true;
                    startButton.Enabled = true;
                    historyDisplayButton.Enabled = false;
                    specifiedDisplayButton.Enabled = false;
                }
            }
            else
            {
                loginToolStripMenuItem.Text = "ログイン";
                configToolStripMenuItem.Enabled = true;
                acountToolStripMenuItem.Enabled = false;
                startButton.Enabled = true;
                historyDisplayButton.Enabled = false;
                specifiedDisplayButton.Enabled = false;
            }
        }
        /// <summary>
        /// 読み取り履歴表示クリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void historyDisplayButton_Click(object sender, EventArgs e)
        {
            // Same dialog pattern as config: deleteTimer off, flag set, modal show, then dispose.
            deleteTimer.Enabled = false;
            closeEventFlag = true;
            HistoryDisplayForm.Instance.Owner = this;//自分を親に設定
            HistoryDisplayForm.Instance.ShowDialog();
            HistoryDisplayForm.Instance.Dispose();
        }
        /// <summary>
        /// 指定時刻表示クリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void specifiedDisplayButton_Click(object sender, EventArgs e)
        {
            deleteTimer.Enabled = false;
            closeEventFlag = true;
            SpecifiedDisplayForm.Instance.Owner = this;//自分を親に設定
            SpecifiedDisplayForm.Instance.ShowDialog();
            SpecifiedDisplayForm.Instance.Dispose();
        }
        /// <summary>
        /// 受信チェックタイマー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReceiveTimer_Tick(object sender, EventArgs e)
        {
            // The timer is turned off before reading so ticks never overlap. Every path through
            // ReadTask turns it back on through BeginInvoke, except the paths that return early or
            // throw, and unless Open or End has cancelled reading. BeginInvoke does not wait for
            // the UI thread, which may itself be waiting in Open or End for the lock ReadTask holds.
            receiveTimer.Enabled = false;
            Task.Run(() => { ReadTask(); });
        }

        /// <summary>
        /// 受信チェックタイマー
        /// </summary>
        private void ReadTask()
        {
            // Waits here while a timed photo run or a purge holds the lock.
            lock (lockObject)
            {
                // Only a positive count means data is waiting; 0 or a negative result falls
                // through to re-enabling the timer.
                if (ScanUtil.ReceiveCheck(comId) > 0)
                {
                    string receiveData = ScanUtil.DataReceive(comId, "", "");
                    if (receiveData.Length > 0)
                    {
                        //受信データの取得
                        ScanUtil.ReadOff(comId);
                        // The untouched scan is what SaveImage stores; extraction and replacement
                        // affect only the typed text.
                        string rawData = receiveData;
                        // With from 3 and length 4, "ABCDEFG" (7 ≥ 3 + 4) gives "CDEF", "ABCDE"
                        // gives "CDE", and "AB" is shorter than 3 so it becomes empty. If length
                        // is 0 or less the data is left whole.
                        if (subStringFrom > 0)
                        {
                            if (receiveData.Length >= subStringFrom)
                            {
                                if (subStringLength > 0)
                                {
                                    if (receiveData.Length >= subStringFrom + subStringLength)
                                    {
                                        receiveData = receiveData.Substring(subStringFrom - 1, subStringLength);
                                    }
                                    else
                                    {
                                        receiveData = receiveData.Substring(subStringFrom - 1);
                                    }
                                }
                            }
                            else
                            {
                                receiveData = "";
                            }
                        }
                        // The pairs apply in sequence, so pair 2 sees the output of pair 1.
                        if (replaceFrom1 != "")
                        {
                            receiveData = receiveData.Replace(replaceFrom1, replaceTo1);
                        }
                        if (replaceFrom2 != "")
                        {
                            receiveData = receiveData.Replace(replaceFrom2, replaceTo2);
                        }
                        if (replaceFrom3 != "")
                        {
                            receiveData = receiveData.Replace(replaceFrom3, replaceTo3);
                        }

                        Console.WriteLine(preffix + receiveData + suffix);
                        // Only the scan text is escaped; prefix and suffix keep their SendKeys
                        // meaning.
                        string sendData = EscapeSendKeys(receiveData);
                        // SendKeys must run on the UI thread; Invoke blocks this worker until the
                        // keys are queued.
                        Invoke((MethodInvoker)(() =>
                        {
                            SendKeys.Send(preffix + sendData + suffix);
                        }));
                        //SendDataの終了したらFlush
                        Invoke((MethodInvoker)(() =>
                        {
                            SendKeys.Flush();
                        }));
                        //  画像保存処理
                        SaveImage(rawData);
                        // スキャン開始
                        ScanUtil.ReadOn(comId);
                        // Stays off if Open or End cancelled the token while this scan was being
                        // handled.
                        BeginInvoke((MethodInvoker)(() =>
                        {
                            receiveTimer.Enabled = !token.IsCancellationRequested;
                        }));
                    }
                    else
                    {
                        BeginInvoke((MethodInvoker)(() =>
                        {
                            receiveTimer.Enabled = !token.IsCancellationRequested;
                        }));
                    }
                }
                else
                {
                    BeginInvoke((MethodInvoker)(() =>
                    {
                        receiveTimer.Enabled = !token.IsCancellationRequested;
                    }));
                }
            }
        }
        /// <summary>
        /// SendKeysで特別な意味を持つ文字を文字そのものとして送るよう変換する
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private static string EscapeSendKeys(string text)
        {
            // Wraps each SendKeys special character in braces, so "a+b(1)" becomes "a{+}b{(}1{)}".
            return Regex.Replace(text, @"[+^%~(){}\[\]]", "{$0}");
        }
        /// <summary>
        /// 写真を撮影を保存する関数
        /// </summary>
        /// <param name="data"></param>
        public void SaveImage(string data)
        {
            //写真のパスを保存遷移
            List<string> picturePathList = new List<string>();
            //写真を撮影するなら
            if (isAfterScanTakePicture)
            {
                // The folder can vanish after start; the scan is then still recorded, with an
                // empty photo list.
                if (!Directory.Exists(afterScanSaveFolder))
                {
                    BeginInvoke((MethodInvoker)(() =>
                    {
                        receiveTimer.Enabled = !token.IsCancellationRequested;
                    }));
                    ScanUtil.ReadOn(comId);
                    // The scan is still recorded, without photos.
                    DBUtil.InsertData("READ_DATA_TABLE", preffixForSave + data + suffixForSave, picturePathList);
                    return;
                }
                // Photos go into one subfolder per day named yyMMdd.
                string saveFolder = afterScanSaveFolder + "/" + DateTime.Now.ToString("yyMMdd");
                if (!Directory.Exists(saveFolder))
                {
                    Directory.CreateDirectory(saveFolder);
                }
                // The first shot is taken at once and each later one after afterScanInterval
                // one-second sleeps; 3 shots at 2 seconds start at about 0, 2 and 4 seconds plus
                // capture time.
                for (int i = 0; i < afterScanNumber; i++)
                {
                    if (i != 0)
                    {
                        for (int j = 0; j < afterScanInterval; j++)
                        {
                            //1秒スリープ
                            Thread.Sleep(1000);
                            //キャンセルが要求されたらTaskが終了 撮影済みの写真を削除して、他の処理はせずに終了
                            if (token.IsCancellationRequested)
                            {
                                // On cancel the photos already encrypted are deleted and no
                                // database row is written.
                                FileUtil.DeleteFile(picturePathList, true);
                                return;
                            }
                        }
                    }
                    //保存ファイル名を指定
                    string picturePath = saveFolder + "\\" + DateTime.Now.ToString("HHmmssff") + ".jpg";
                    // Temp names depend only on the shot index, so each scan overwrites the
                    // previous scan's temp files.
                    string tempPath = MyAppSettings.GetSettingPath() + "/temp/temp" + i + ".jpg";
                    //画像送信要求
                    ScanUtil.CommandSendWithoutReceive(comId, "IMGSNP");
                    //画像受信要求
                    ScanUtil.CommandSend(comId, "IMGSHP");
                    //画像受信
                    ScanUtil.ImageReceive(comId, tempPath);
                    //回転
                    if (pictureRotation != RotateFlipType.RotateNoneFlipNone)
                    {
                        // The copy is made inside using so the file is released before the rotated
                        // image is saved over the same path.
                        Image img;
                        using (Image source = Image.FromFile(tempPath))
                        {
                            img = new Bitmap(source);
                        }
                        img.RotateFlip(pictureRotation);
                        img.Save(tempPath, System.Drawing.Imaging.ImageFormat.Jpeg);
                        img.Dispose();
                    }
                    //暗号化して保存
                    EncryptionUtil.Encrypt(tempPath, picturePath, "ENCRYPTION_KEY_PLACEHOLDER");
                    //写真のパスを保存
                    picturePathList.Add(picturePath);
                }
            }
            // データをファイルへ保存
            DBUtil.InsertData("READ_DATA_TABLE", preffixForSave + data + suffixForSave, picturePathList);
        }
        /// <summary>
        /// 最小化アイコンをダブルクリックしたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void minimizeIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the tray icon does the same as its Open item.
            OpenToolStripMenuItem_Click(sender, e);
        }
        /// <summary>
        /// 最小化アイコン開くボタンをクリックしたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cancel comes first so a running photo loop stops at its next one-second check and
            // any pending re-enable leaves receiveTimer off; the lock then blocks the UI thread
            // until that task finishes, before the port is closed.
            tokenSource.Cancel();
            receiveTimer.Enabled = false;
            specifiedTimer.Enabled = false;
            lock (lockObject)
            {
                Visible = true;
                minimizeIcon.Visible = false;
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
                // A failed close is only traced; the window still reopens and temp files are still
                // removed.
                ScanUtil.ReadEnd(comId);
                try
                {
                    ScanUtil.WelHwCom_PortClose(comId);
                }
                catch (Exception error)
                {
                    System.Diagnostics.Trace.WriteLine("[Error(MainManu)]ポートクローズ失敗:"+error.Message);
                }
                detailLabel.Text = "";
                // Deletes the unencrypted temp images left by the photo routines.
                FileUtil.DeleteFile(Directory.GetFiles(MyAppSettings.GetSettingPath() + "/temp"), false);
                Activate();
            }
        }
        /// <summary>
        /// 最小化アイコン終了ボタンをクリックしたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EndToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // Same shutdown order as Open, but ends the application instead of showing the window.
            tokenSource.Cancel();
            receiveTimer.Enabled = false;
            specifiedTimer.Enabled = false;
            lock (lockObject)
            {
                ScanUtil.ReadEnd(comId);
                try
                {
                    ScanUtil.WelHwCom_PortClose(comId);
                }
                catch (Exception error)
                {
                    System.Diagnostics.Trace.WriteLine("[Error(MainManu)]ポートクローズ失敗:" + error.Message);
                }
                FileUtil.DeleteFile(Directory.GetFiles(MyAppSettings.GetSettingPath() + "/temp"), false);
                minimizeIcon.Visible = false;
                Application.Exit();
            }
        }
        /// <summary>
        /// 指定時刻タイマー
        /// 毎分チェックする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void specifiedTimer_Tick(object sender, EventArgs e)
        {
            // Runs every 60000 ms and compares hour and minute only; two slots set to the same
            // time start two runs, which the lock makes run one after the other.
            int hour = DateTime.Now.Hour;
            int minute = DateTime.Now.Minute;
            if (specifiedTime1 != DateTime.MinValue && hour == specifiedTime1.Hour && minute == specifiedTime1.Minute)
            {
                Task.Run(() => { SpecifiedSaveImageTask(); });
            }
            if (specifiedTime2 != DateTime.MinValue && hour == specifiedTime2.Hour && minute == specifiedTime2.Minute)
            {
                Task.Run(() => { SpecifiedSaveImageTask(); });
            }
            if (specifiedTime3 != DateTime.MinValue && hour == specifiedTime3.Hour && minute == specifiedTime3.Minute)
            {
                Task.Run(() => { SpecifiedSaveImageTask(); });
            }
            if (specifiedTime4 != DateTime.MinValue && hour == specifiedTime4.Hour && minute == specifiedTime4.Minute)
            {
                Task.Run(() => { SpecifiedSaveImageTask(); });
            }
            if (specifiedTime5 != DateTime.MinValue && hour == specifiedTime5.Hour && minute == specifiedTime5.Minute)
            {
                Task.Run(() => { SpecifiedSaveImageTask(); });
            }
        }

        /// <summary>
        /// Like SaveImage, but it saves under the settings path Images folder, uses the specified
        /// count and interval, and records an empty data string in SPECIFIED_DATA_TABLE.
        /// </summary>
        public void SpecifiedSaveImageTask()
        {
            lock (lockObject)
            {
                Console.WriteLine("指定時刻撮影開始");
                // Stops scanning so no read happens during capture; ReadOn at the end restarts it.
                ScanUtil.ReadOff(comId);
                //ファルダ名の設定
                string saveFolder = MyAppSettings.GetSettingPath() + "/Images/" + DateTime.Now.ToString("yyMMdd");
                List<string> picturePathList = new List<string>();
                if (!Directory.Exists(saveFolder))
                {
                    Directory.CreateDirectory(saveFolder);
                }
                for (int i = 0; i < specifiedScanNumber; i++)
                {
                    if (i != 0)
                    {
                        for (int j = 0; j < specifiedScanInterval; j++)
                        {
                            //1秒スリープ
                            Thread.Sleep(1000);
                            //キャンセルが要求されたら撮影済みの写真を削除してTaskが終了
                            if (token.IsCancellationRequested)
                            {
                                // The cancel path skips ReadOn, since cancelling comes only from
                                // Open or End, which then close the port.
                                FileUtil.DeleteFile(picturePathList, true);
                                return;
                            }
                        }
                    }
                    //保存ファイル名を指定
                    string picturePath = saveFolder + "\\" + DateTime.Now.ToString("HHmmssff") + ".jpg";
                    string tempPath = MyAppSettings.GetSettingPath() + "/temp/temp" + i + ".jpg";
                    //画像送信要求
                    ScanUtil.CommandSendWithoutReceive(comId, "IMGSNP");
                    //画像受信要求
                    ScanUtil.CommandSend(comId, "IMGSHP");
                    //画像受信
                    ScanUtil.ImageReceive(comId, tempPath);
                    //回転
                    if (pictureRotation != RotateFlipType.RotateNoneFlipNone)
                    {
                        Image img;
                        using (Image source = Image.FromFile(tempPath))
                        {
                            img = new Bitmap(source);
                        }
                        img.RotateFlip(pictureRotation);
                        img.Save(tempPath, System.Drawing.Imaging.ImageFormat.Jpeg);
                        img.Dispose();
                    }
                    EncryptionUtil.Encrypt(tempPath, picturePath, "ENCRYPTION_KEY_PLACEHOLDER");
                    //保存した写真のパスを保持
                    picturePathList.Add(picturePath);
                }
                // データをファイルへ保存
                DBUtil.InsertData("SPECIFIED_DATA_TABLE", "", picturePathList);
                // Reached only after every shot succeeds and the row is written.
                ScanUtil.ReadOn(comId);
            }
        }
        /// <summary>
        /// データ削除タイマー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteTimer_Tick(object sender, EventArgs e)
        {
            // Fires every 3600000 ms, which is one hour; the work runs off the UI thread.
            Task.Run(() => { DataDeleteAutoTask(); });
        }
        /// <summary>
        /// タイマーで定期的に古いデータを削除
        /// </summary>
        private void DataDeleteAutoTask()
        {
            // Both tables are purged under the lock, so no scan or photo run overlaps a deletion.
            lock (lockObject)
            {
                Console.WriteLine("データ削除開始");
                DataDeleteAutoTask("READ_DATA_TABLE");
                DataDeleteAutoTask("SPECIFIED_DATA_TABLE");
            }
        }
        /// <summary>
        /// Each returned row has its key in column 0 and up to 20 photo paths in columns 3 to 22;
        /// the first empty path ends the list. The files are deleted before their row.
        /// </summary>
        private void DataDeleteAutoTask(string tableName)
        {
            string[][] data = DBUtil.SelectDeleteArray(tableName, savePeriod);
            for (int i = 0; i < data.Length; i++)
            {
                List<string> pictures = new List<string>();
                for (int j = 0; j < 20; j++)
                {
                    if (data[i][3 + j] == "")
                    {
                        break;
                    }
                    pictures.Add(data[i][3 + j]);
                }
                FileUtil.DeleteFile(pictures, true);
                DBUtil.DeleteData(tableName, data[i][0]);
            }
        }
    }
}
