namespace WedgeShots
{
    /// <summary>
    /// 指定時刻撮影の履歴 読み取り履歴と同じ画面で、データの列は無い
    /// </summary>
    public class SpecifiedDisplayForm : HistoryDisplayForm
    {
        private static SpecifiedDisplayForm instance;
        /// <summary>
        /// 前回のフォームが破棄されていれば新しく作る
        /// </summary>
        public static new SpecifiedDisplayForm Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                {
                    instance = new SpecifiedDisplayForm();
                }
                return instance;
            }
        }
        protected override string TableName
        {
            get { return "SPECIFIED_DATA_TABLE"; }
        }
        public SpecifiedDisplayForm()
        {
            recordListView.Columns.Remove(dataColumnHeader);
            Text = "指定時刻撮影履歴表示";
        }
    }
}
