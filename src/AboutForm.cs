using System;
using System.Windows.Forms;

namespace WedgeShots
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            productLabel.Text = Application.ProductName;
            versionLabel.Text = "Version " + typeof(AboutForm).Assembly.GetName().Version;
        }
        /// <summary>
        /// OKボタン押した時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
