using System;
using System.Windows.Forms;

namespace WedgeShots
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのエントリポイント
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new MainMenu());
        }
    }
}
