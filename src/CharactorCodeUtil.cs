using System.Text;

namespace WedgeShots
{
    /// <summary>
    /// 文字コード変換
    /// </summary>
    static class CharactorCodeUtil
    {
        /// <summary>
        /// スキャナから受け取ったバイト列をShift_JISとして文字列にする
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string ByteToString(byte[] data)
        {
            return Encoding.GetEncoding("shift_jis").GetString(data);
        }
    }
}
