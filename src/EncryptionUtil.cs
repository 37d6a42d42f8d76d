using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace WedgeShots
{
    /// <summary>
    /// 写真の暗号化と復号 ファイルは先頭16バイトのIVとAESの暗号文、鍵はパスワードのSHA-256
    /// </summary>
    static class EncryptionUtil
    {
        /// <summary>
        /// srcを暗号化してdestに保存する
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dest"></param>
        /// <param name="password"></param>
        public static void Encrypt(string src, string dest, string password)
        {
            byte[] data = File.ReadAllBytes(src);
            using (Aes aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(MakeKey(password), aes.IV))
            {
                File.WriteAllBytes(dest, aes.IV.Concat(encryptor.TransformFinalBlock(data, 0, data.Length)).ToArray());
            }
        }

        /// <summary>
        /// Encryptで保存したファイルを復号して中身を返す
        /// </summary>
        /// <param name="src"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static byte[] Decrypt(string src, string password)
        {
            byte[] data = File.ReadAllBytes(src);
            using (Aes aes = Aes.Create())
            using (ICryptoTransform decryptor = aes.CreateDecryptor(MakeKey(password), data.Take(16).ToArray()))
            {
                return decryptor.TransformFinalBlock(data, 16, data.Length - 16);
            }
        }

        private static byte[] MakeKey(string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(password));
            }
        }
    }
}
