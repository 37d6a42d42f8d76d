using System;
using System.Windows.Forms;

namespace WedgeShots
{
    public partial class LoginForm : Form
    {
        private static LoginForm instance;
        /// <summary>
        /// 前回のフォームが破棄されていれば新しく作る
        /// </summary>
        public static LoginForm Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                {
                    instance = new LoginForm();
                }
                return instance;
            }
        }
        public LoginForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// ログインボタン押した時 IDとパスワードが一致すればその権限でログインする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void loginButton_Click(object sender, EventArgs e)
        {
            if (idTextBox.Text == "" || passwordTextBox.Text == "")
            {
                MessageBox.Show("IDとパスワードを入力してください", "ログイン", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string[][] user = DBUtil.SelectLoginData("USER_TABLE", idTextBox.Text, passwordTextBox.Text);
            if (user.Length == 0)
            {
                MessageBox.Show("IDまたはパスワードが違います", "ログイン", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ((MainMenu)Owner).loginMode = user[0][2];
            Close();
        }
        /// <summary>
        /// キャンセルボタン押した時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// フォームを閉じた時 メインメニューに知らせる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoginForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            MainMenu mainMenu = (MainMenu)Owner;
            if (mainMenu.closeEventFlag)
            {
                mainMenu.closeEventFlag = false;
                mainMenu.AfterLoginFormClose();
            }
        }
    }
}
