using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;
using Xunit;

namespace WedgeShots.Tests
{
    /// <summary>Reading, photos, history screens and auto-deletion, with the scanner's stand-in.</summary>
    public class ReadingTests : ProgramTest
    {
        /// <summary>
        /// COM1.log in the port folder receives what the program sends to the port; tests only look
        /// for the command strings in it.
        /// </summary>
        private string Log()
        {
            return File.ReadAllText(Path.Combine(portFolder, "COM1.log"));
        }

        /// <summary>
        /// Typed keystrokes land on the console captured in the constructor, one line per scan; the
        /// trailing carriage return is cut so CRLF line ends still compare equal.
        /// </summary>
        private string[] ConsoleLines()
        {
            return console.ToString().Split('\n').Select(line => line.TrimEnd('\r')).ToArray();
        }

        /// <summary>
        /// Photos are stored encrypted, so the file is decrypted to bytes and loaded as a bitmap
        /// before its size and pixels are checked.
        /// </summary>
        private static Bitmap Decrypt(string path)
        {
            return new Bitmap(new MemoryStream(EncryptionUtil.Decrypt(path, "ENCRYPTION_KEY_PLACEHOLDER")));
        }

        /// <summary>
        /// Turns on photos after each scan; the number and interval are written as text with their
        /// unit, such as "2回" and "1秒".
        /// </summary>
        private void SetPhotos(string number, string interval, string folder)
        {
            IniFile.Instance.iniWrite("DATA_CONFIG", "afterScanTakePicture", "true");
            IniFile.Instance.iniWrite("DATA_CONFIG", "afterScanNumber", number);
            IniFile.Instance.iniWrite("DATA_CONFIG", "afterScanInterval", interval);
            IniFile.Instance.iniWrite("DATA_CONFIG", "afterScanSaveFolder", folder);
        }

        [Fact]
        public void Reading_ScansAreCutReplacedTypedAndStoredUntilOpenStopsIt()
        {
            // Prefix and suffix wrap every typed scan. Extraction starts at the third character
            // and takes four, then each D becomes <2D>, which is typed as '-'. ABCDEFGH gives
            // CDEF, then C-EF. ABCDE has only CDE left, giving C-E. AB has nothing from its third
            // character on, so only the prefix and suffix are typed.
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "preffix", "{tab}[");
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "suffix", "]{enter}");
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "dataExtractionStart", "3");
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "dataExtractionNumber", "4");
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "replaceFrom1", "D");
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "replaceTo1", "<2D>");
            Start();
            Call(menu, "StartButton_Click");
            Assert.False(menu.Visible);
            Assert.Contains("TRGSTO0", Log());
            Scan("ABCDEFGH");
            Scan("ABCDE");
            Scan("AB");
            WaitUntil(() => Records("READ_DATA_TABLE").Length == 3);
            Assert.Contains("{tab}[C-EF]{enter}", ConsoleLines());
            Assert.Contains("{tab}[C-E]{enter}", ConsoleLines());
            Assert.Contains("{tab}[]{enter}", ConsoleLines());
            // The stored data is the whole scan, neither cut nor replaced. It keeps the literal
            // brackets of the prefix and suffix but drops the brace key names, and rows come back
            // newest first.
            Assert.Equal(new[] { "[AB]", "[ABCDE]", "[ABCDEFGH]" }, Records("READ_DATA_TABLE").Select(record => record[2]));

            // A leftover file in temp lets the test check that stopping empties that folder.
            File.WriteAllText(Path.Combine(settingPath, "temp", "temp0.jpg"), "plain");
            // Stopping shows the menu again, sends ALLENA1 last and closes the port, so RecvChk on
            // port 0 then reports it not open.
            StopReading();
            Assert.True(menu.Visible);
            Assert.EndsWith("ALLENA1\n", Log());
            Assert.Empty(Directory.GetFiles(Path.Combine(settingPath, "temp")));
            Assert.Equal(ScanUtil.WELHWCOM_ERR_NOTOPEN, ScanUtil.WelHwCom_RecvChk(0));
        }

        [Fact]
        public void Reading_ReportsWhyItCannotStart()
        {
            Start();
            // Each failed start writes its reason to detailLabel and leaves the menu showing, so
            // one form can be tried three times.
            Label detail = Get<Label>(menu, "detailLabel");
            // COM2 has no file in the port folder, so opening fails; "X" yields no port number at
            // all.
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "portName", "COM2");
            Call(menu, "StartButton_Click");
            Assert.Equal("ポートのオープンに失敗しました", detail.Text);
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "portName", "X");
            Call(menu, "StartButton_Click");
            Assert.Equal("ポート番号の取得に失敗しました", detail.Text);
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "portName", "COM1");
            // With COM1 valid again, a save folder that does not exist stops the start.
            SetPhotos("1回", "1秒", Path.Combine(portFolder, "missing"));
            Call(menu, "StartButton_Click");
            Assert.Equal("画像保存フォルダが存在しません", detail.Text);
            Assert.True(menu.Visible);
            // No log file means none of the three failures got as far as sending a command to the
            // port.
            Assert.False(File.Exists(Path.Combine(portFolder, "COM1.log")));
        }

        [Fact]
        public void Reading_AutoScanStartsAtLaunchAndEndClosesThePort()
        {
            // With autoScan set, Start alone begins reading; the 終了 handler then also closes the
            // port.
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "autoScan", "true");
            Start();
            Assert.True(Get<Timer>(menu, "receiveTimer").Enabled);
            Assert.Contains("TRGSTO0", Log());
            StopReading("EndToolStripMenuItem_Click_1");
            Assert.Equal(ScanUtil.WELHWCOM_ERR_NOTOPEN, ScanUtil.WelHwCom_RecvChk(0));
        }

        [Fact]
        public void PhotosAfterScan_AreRotatedEncryptedAndRecordedWithTheScan()
        {
            string folder = Path.Combine(portFolder, "photos");
            Directory.CreateDirectory(folder);
            // Two photos one second apart, rotated by 90 degrees.
            SetPhotos("2回", "1秒", folder);
            IniFile.Instance.iniWrite("DATA_CONFIG", "pictureRotation", "90°回転");
            Start();
            Call(menu, "StartButton_Click");
            Scan("4901234567894");
            WaitUntil(() => Records("READ_DATA_TABLE").Length == 1);
            string[] record = Records("READ_DATA_TABLE")[0];
            Assert.Equal("4901234567894", record[2]);
            // Photos go into a yyMMdd subfolder of the chosen folder.
            string dayFolder = Path.Combine(folder, DateTime.Now.ToString("yyMMdd"));
            Assert.Equal(2, Directory.GetFiles(dayFolder).Length);
            // Columns 3 and 4 hold the two encrypted photo paths; column 5 stays empty because
            // only two were taken.
            Assert.Equal("", record[5]);
            foreach (string picture in record.Skip(3).Take(2))
            {
                using (Bitmap image = Decrypt(picture))
                {
                    // Rotated, each photo is 48 wide and 64 high, against 64 by 48 unrotated in
                    // the history tests; its top is dark and its bottom bright.
                    Assert.Equal(new Size(48, 64), image.Size);
                    Assert.True(image.GetPixel(24, 8).GetBrightness() < 0.2);
                    Assert.True(image.GetPixel(24, 56).GetBrightness() > 0.8);
                }
            }

            // 開く from the tray during a series cancels it: its photos go, and reading stays off.
            Scan("2");
            // Waiting for the second scan's first photo makes the stop land in the middle of a
            // series.
            WaitUntil(() => Directory.GetFiles(dayFolder).Length == 3);
            System.Threading.Thread ui = System.Threading.Thread.CurrentThread;
            // If StopReading blocks the UI thread, this timer interrupts it after ten seconds, so
            // the test fails instead of hanging.
            using (new System.Threading.Timer(state => ui.Interrupt(), null, 10000, System.Threading.Timeout.Infinite))
            {
                StopReading();
            }
            Assert.True(menu.Visible);
            // The cancelled series' photo is removed, and no row is stored for scan "2".
            Assert.Equal(2, Directory.GetFiles(dayFolder).Length);
            // Pending messages run first, so a late tick cannot turn receiveTimer back on unseen.
            Application.DoEvents();
            Assert.False(Get<Timer>(menu, "receiveTimer").Enabled);
            Assert.Single(Records("READ_DATA_TABLE"));
        }

        [Fact]
        public void PhotosAtSetTime_AreSavedInImagesAndRecorded()
        {
            IniFile.Instance.iniWrite("DATA_CONFIG", "specifiedTimeEnable1", "true");
            // Slot 1 is set to the current minute, and the tick handler is called directly rather
            // than waited for.
            IniFile.Instance.iniWrite("DATA_CONFIG", "specifiedTime1", DateTime.Now.ToString(" HH:mm"));
            IniFile.Instance.iniWrite("DATA_CONFIG", "specifiedNumber", "2回");
            Start();
            Call(menu, "StartButton_Click");
            Call(menu, "specifiedTimer_Tick");
            WaitUntil(() => Records("SPECIFIED_DATA_TABLE").Length == 1);
            string[] record = Records("SPECIFIED_DATA_TABLE")[0];
            // Set-time rows have an empty data column, and their photos are saved under the
            // settings folder's Images/yyMMdd.
            Assert.Equal("", record[2]);
            Assert.Equal(2, record.Skip(3).Count(picture => picture != ""));
            Assert.Equal(2, Directory.GetFiles(Path.Combine(settingPath, "Images", DateTime.Now.ToString("yyMMdd"))).Length);
            Assert.Empty(Records("READ_DATA_TABLE"));
        }

        /// <summary>Opens a history screen from its button: the rows as shown, the size of the first record's first photo, the columns.</summary>
        private Tuple<string[][], Size, int> ShowHistory(string button)
        {
            string[][] rows = null;
            Size shown = Size.Empty;
            int columns = 0;
            // Registered before Call, because the button shows the dialog modally and Call returns
            // only after the timer's action has closed it, by which time rows, size and columns
            // are filled.
            WhenShown<HistoryDisplayForm>(form =>
            {
                ListView records = Get<ListView>(form, "recordListView");
                columns = records.Columns.Count;
                // Only as many sub-items as there are columns are kept per row.
                rows = records.Items.Cast<ListViewItem>().Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(columns).Select(sub => sub.Text).ToArray()).ToArray();
                // Selecting the first row, then its first photo entry, loads that photo into
                // pictureBox.
                records.Items[0].Selected = true;
                Get<ListBox>(form, "pictureListBox").SelectedIndex = 0;
                shown = Get<PictureBox>(form, "pictureBox").Image.Size;
            });
            Call(menu, button);
            return Tuple.Create(rows, shown, columns);
        }

        [Fact]
        public void ReadHistory_ShowsAScanWithItsDecryptedPhotos()
        {
            string folder = Path.Combine(portFolder, "photos");
            Directory.CreateDirectory(folder);
            SetPhotos("2回", "0秒", folder);
            Start();
            Call(menu, "StartButton_Click");
            Scan("4901234567894");
            WaitUntil(() => Records("READ_DATA_TABLE").Length == 1);
            StopReading();
            Tuple<string[][], Size, int> history = ShowHistory("historyDisplayButton_Click");
            // A shown row is the read date, the photo count "2枚" and the data.
            Assert.Equal(new[] { Records("READ_DATA_TABLE")[0][1], "2枚", "4901234567894" }, history.Item1.Single());
            Assert.Equal(new Size(64, 48), history.Item2);
            Assert.True(Get<Timer>(menu, "deleteTimer").Enabled);
        }

        [Fact]
        public void SetTimeHistory_ShowsThePhotosWithoutData()
        {
            Start();
            Call(menu, "StartButton_Click");
            // SpecifiedSaveImageTask called directly takes one photo without any set time
            // configured.
            menu.SpecifiedSaveImageTask();
            StopReading();
            Tuple<string[][], Size, int> history = ShowHistory("specifiedDisplayButton_Click");
            Assert.Equal(new[] { Records("SPECIFIED_DATA_TABLE")[0][1], "1枚" }, history.Item1.Single());
            // The set-time screen has only two columns, with no data column.
            Assert.Equal(2, history.Item3);
            Assert.Equal(new Size(64, 48), history.Item2);
        }

        [Fact]
        public void AutoDeletion_AtLaunchRemovesRecordsOlderThanTheSavePeriodWithTheirPhotos()
        {
            // The old photo sits in its own day-named folder, so deletion is seen to remove that
            // whole folder.
            string oldFolder = Path.Combine(portFolder, "200101");
            Directory.CreateDirectory(oldFolder);
            string oldPicture = Path.Combine(oldFolder, "old.jpg");
            string newPicture = Path.Combine(portFolder, "new.jpg");
            File.WriteAllText(oldPicture, "");
            File.WriteAllText(newPicture, "");
            DBUtil.InsertData("READ_DATA_TABLE", "OLD", new List<string> { oldPicture });
            DBUtil.InsertData("SPECIFIED_DATA_TABLE", "", new List<string>());
            DBUtil.InsertData("READ_DATA_TABLE", "NEW", new List<string> { newPicture });
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(settingPath, "WedgeShots.db")))
            using (SqliteCommand command = connection.CreateCommand())
            {
                connection.Open();
                // OLD and every set-time row are backdated eight days, past the 7日 period; NEW
                // keeps the current date.
                command.CommandText = "UPDATE READ_DATA_TABLE SET READ_DATE = @date WHERE DATA = 'OLD'; UPDATE SPECIFIED_DATA_TABLE SET READ_DATE = @date";
                command.Parameters.AddWithValue("@date", DateTime.Now.AddDays(-8).ToString("yyyy/MM/dd HH:mm:ss"));
                command.ExecuteNonQuery();
            }
            IniFile.Instance.iniWrite("DATA_CONFIG", "savePeriod", "7日");
            Start();
            // Deletion runs after launch without blocking Start, hence the wait.
            WaitUntil(() => Records("READ_DATA_TABLE").Length == 1 && Records("SPECIFIED_DATA_TABLE").Length == 0);
            Assert.Equal("NEW", Records("READ_DATA_TABLE")[0][2]);
            Assert.False(Directory.Exists(oldFolder));
            Assert.True(File.Exists(newPicture));
        }
    }
}
