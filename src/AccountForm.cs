using System;
using System.Windows.Forms;

namespace WedgeShots
{
    public partial class AccountForm : Form
    {
        private static AccountForm instance;
        /// <summary>
        /// 前回のフォームが破棄されていれば新しく作る
        /// </summary>
        public static AccountForm Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                {
                    instance = new AccountForm();
                }
                return instance;
            }
        }
        public AccountForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// フォーム読み込み時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AccountForm_Load(object sender, EventArgs e)
        {
            ShowAccounts();
        }
        /// <summary>
        /// アカウントの一覧を表示する
        /// </summary>
        private void ShowAccounts()
        {
            accountListView.Items.Clear();
            foreach (string[] user in DBUtil.SelectUserArray("USER_TABLE"))
            {
                accountListView.Items.Add(new ListViewItem(new string[] { user[0], user[2] }));
            }
        }
        /// <summary>
        /// 追加ボタン押した時 最初のアカウントはオーナー、それ以降はサブアカウント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addButton_Click(object sender, EventArgs e)
        {
            if (idTextBox.Text == "" || passwordTextBox.Text == "")
            {
                MessageBox.Show("IDとパスワードを入力してください", "アカウント管理", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (ListViewItem item in accountListView.Items)
            {
                if (item.Text == idTextBox.Text)
                {
                    MessageBox.Show("このIDは既に使われています", "アカウント管理", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            string authority = DBUtil.SelectLoginOwnerData("USER_TABLE").Length > 0 ? "SUB" : "OWNER";
            DBUtil.InsertUserData("USER_TABLE", idTextBox.Text, passwordTextBox.Text, authority);
            idTextBox.Text = "";
            passwordTextBox.Text = "";
            ShowAccounts();
        }
        /// <summary>
        /// 削除ボタン押した時 選んだサブアカウントを削除する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (accountListView.SelectedItems.Count == 0 || accountListView.SelectedItems[0].SubItems[1].Text != "SUB")
            {
                MessageBox.Show("削除するサブアカウントを選んでください", "アカウント管理", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DBUtil.DeleteUserData("USER_TABLE", accountListView.SelectedItems[0].Text);
            ShowAccounts();
        }
        /// <summary>
        /// フォームを閉じた時 メインメニューに知らせる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AccountForm_FormClosed(object sender, FormClosedEventArgs e)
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
