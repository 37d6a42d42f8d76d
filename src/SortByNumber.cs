using System.Text.RegularExpressions;
using System.Collections;

namespace WedgeShots {
    /// <summary>
    /// Orders strings by the integer formed from all their digits, so "item10" sorts after "item9"
    /// rather than before it.
    /// </summary>
    class SortByNumber : IComparer {
        // IComparerインターフェイスの実装Compareメソッドを提供する
        public int Compare(object x, object y) {
            // Both arguments must be strings; any other type throws InvalidCastException here.
            string xx = (string)x;
            string yy = (string)y;

            //正規表現　「数字以外の何か」
            Regex re = new System.Text.RegularExpressions.Regex(@"[^0-9]");

            //「数字以外の文字」→「空文字」
            xx = re.Replace(xx, "");
            yy = re.Replace(yy, "");

            // int.Parse throws when no digits remain or when the number is too large for int.
            try {
                //文字列→数値に変換
                int xxx = int.Parse(xx);
                int yyy = int.Parse(yy);

                //数値に変換したものを基準に、比較させる
                return xxx - yyy;
            } catch {
                // When either side cannot be parsed, the digits are compared as a number of any
                // length: no digits count as 0, and a longer number (leading zeros aside) is larger.
                xx = xx.TrimStart('0');
                yy = yy.TrimStart('0');
                return xx.Length != yy.Length ? xx.Length - yy.Length : string.CompareOrdinal(xx, yy);
            }
        }
    }
}
