using System.Diagnostics;
using System.IO;

namespace WedgeShots
{
    /// <summary>
    /// Traceの出力をログファイルに書くリスナー
    /// </summary>
    static class MyLogListener
    {
        private static TextWriterTraceListener listener;

        /// <summary>
        /// 設定フォルダのWedgeShots.logへTraceの出力を書き出す(書くたびにフラッシュ)
        /// </summary>
        public static void Init()
        {
            if (listener == null)
            {
                listener = new TextWriterTraceListener(Path.Combine(MyAppSettings.GetSettingPath(), "WedgeShots.log"));
                Trace.Listeners.Add(listener);
                Trace.AutoFlush = true;
            }
        }
    }
}
