using System.Collections.Generic;
using System.IO;

namespace WedgeShots
{
    /// <summary>
    /// ファイル操作
    /// </summary>
    static class FileUtil
    {
        /// <summary>
        /// ファイルを削除する deleteFolderがtrueなら、空になった日付フォルダも削除する
        /// </summary>
        /// <param name="files"></param>
        /// <param name="deleteFolder"></param>
        public static void DeleteFile(IEnumerable<string> files, bool deleteFolder)
        {
            foreach (string file in files)
            {
                if (File.Exists(file))
                {
                    File.Delete(file);
                }
                // 写真のパスは"\\"区切りのこともあるので両方を見る
                string folder = file.Substring(0, file.LastIndexOfAny(new char[] { '/', '\\' }) + 1);
                if (deleteFolder && Directory.Exists(folder) && Directory.GetFileSystemEntries(folder).Length == 0)
                {
                    Directory.Delete(folder);
                }
            }
        }
    }
}
