using System.Collections.Generic;
using System.IO;
using System.Text;

namespace WedgeShots
{
    /// <summary>
    /// 設定ファイル(INI形式、UTF-8)の読み書き
    /// </summary>
    class IniFile
    {
        public static readonly IniFile Instance = new IniFile();
        private readonly string path = Path.Combine(MyAppSettings.GetSettingPath(), "WedgeShots.ini");

        /// <summary>
        /// 値を読み込む 値は書いたとおり(前後の空白も含む)に返す
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="defaultValue">キーが無いときの値</param>
        /// <returns></returns>
        public string iniRead(string section, string key, string defaultValue)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, section, key, out _);
            return index >= 0 ? lines[index].Substring(key.Length + 1) : defaultValue;
        }

        /// <summary>
        /// 値を書き込む 無いセクションとキーは追加する
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void iniWrite(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, section, key, out int sectionEnd);
            if (index >= 0)
            {
                lines[index] = key + "=" + value;
            }
            else
            {
                if (sectionEnd < 0)
                {
                    lines.Add("[" + section + "]");
                    sectionEnd = lines.Count;
                }
                lines.Insert(sectionEnd, key + "=" + value);
            }
            File.WriteAllLines(path, lines, new UTF8Encoding(false));
        }

        private List<string> ReadLines()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
        }

        /// <summary>
        /// キーの行番号を返す(無ければ-1) sectionEndはセクションの最後の行の次(セクションが無ければ-1)
        /// </summary>
        private static int FindKey(List<string> lines, string section, string key, out int sectionEnd)
        {
            bool inSection = false;
            sectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                if (lines[i].StartsWith("["))
                {
                    inSection = lines[i] == "[" + section + "]";
                }
                else if (inSection && lines[i].StartsWith(key + "="))
                {
                    return i;
                }
                if (inSection)
                {
                    sectionEnd = i + 1;
                }
            }
            return -1;
        }
    }
}
