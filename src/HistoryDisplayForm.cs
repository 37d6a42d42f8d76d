using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WedgeShots
{
    public partial class HistoryDisplayForm : Form
    {
        private static HistoryDisplayForm instance;
        private string[][] records;
        /// <summary>
        /// 前回のフォームが破棄されていれば新しく作る
        /// </summary>
        public static HistoryDisplayForm Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                {
                    instance = new HistoryDisplayForm();
                }
                return instance;
            }
        }
        /// <summary>
        /// 表示する記録のテーブル
        /// </summary>
        protected virtual string TableName
        {
            get { return "READ_DATA_TABLE"; }
        }
        public HistoryDisplayForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// フォーム読み込み時 記録を新しい順に表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HistoryDisplayForm_Load(object sender, EventArgs e)
        {
            records = DBUtil.SelectDataArray(TableName);
            foreach (string[] record in records)
            {
                recordListView.Items.Add(new ListViewItem(new string[] { record[1], Pictures(record).Length + "枚", record[2] }));
            }
        }
        /// <summary>
        /// 記録の写真のパス(PICTURE1～PICTURE20の空でないもの)
        /// </summary>
        private static string[] Pictures(string[] record)
        {
            return record.Skip(3).Where(picture => picture != "").ToArray();
        }
        /// <summary>
        /// 記録を選んだ時 その写真の一覧を表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void recordListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            pictureListBox.Items.Clear();
            if (recordListView.SelectedIndices.Count > 0)
            {
                pictureListBox.Items.AddRange(Pictures(records[recordListView.SelectedIndices[0]]));
            }
        }
        /// <summary>
        /// 写真を選んだ時 復号して表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Image old = pictureBox.Image;
            pictureBox.Image = null;
            if (pictureListBox.SelectedItem != null)
            {
                pictureBox.Image = Image.FromStream(new MemoryStream(EncryptionUtil.Decrypt((string)pictureListBox.SelectedItem, "ENCRYPTION_KEY_PLACEHOLDER")));
            }
            old?.Dispose();
        }
        /// <summary>
        /// フォームを閉じた時 メインメニューに知らせる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HistoryDisplayForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            MainMenu mainMenu = (MainMenu)Owner;
            if (mainMenu.closeEventFlag)
            {
                mainMenu.closeEventFlag = false;
                mainMenu.AfterAnotherFormClose();
            }
        }
    }
}
