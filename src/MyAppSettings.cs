using System;
using System.IO;

namespace WedgeShots
{
    /// <summary>
    /// アプリケーションの保存場所
    /// </summary>
    static class MyAppSettings
    {
        /// <summary>
        /// 設定・ログ・データベース・画像を置くフォルダを返す(無ければ作る)
        /// </summary>
        /// <returns></returns>
        public static string GetSettingPath()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WedgeShots");
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
