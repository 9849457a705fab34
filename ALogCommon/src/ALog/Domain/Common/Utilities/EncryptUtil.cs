/*
 * Static entry points that encrypt and decrypt strings through one shared AesEncryption instance
 * and pass null through unchanged, plus helpers that hash UTF-8 text or raw bytes with SHA-256
 * into uppercase hex.
 */
using System.Security.Cryptography;
using System.Text;


namespace ALog.Domain.Common.Utilities
{
    public class EncryptUtil
    {
        /// <summary>
        /// Built once at type initialization with a 256-bit key, so key derivation runs once per
        /// process. Ciphertext produced here only decrypts with an instance built from the same
        /// three constructor arguments.
        /// </summary>
        private static readonly AesEncryption ReadyMadeAes = new AesEncryption(256,
            "YOUR_ENCRYPTION_SALT",
            "YOUR_ENCRYPTION_PASSWORD");

        public static string Encrypt(string plainText)
        {
            if (plainText == null) return null;

            return ReadyMadeAes.Encrypt(plainText);
        }

        public static string Decrypt(string cipherText)
        {
            if (cipherText == null) return null;

            return ReadyMadeAes.Decrypt(cipherText);
        }

        /// <summary>
        /// ハッシュ値を計算する
        /// </summary>
        /// <param name="value">ハッシュ対象の文字列</param>
        /// <returns></returns>
        public static string ComputeHashToString(string value)
        {
            // A null value makes GetBytes throw ArgumentNullException. Unlike Encrypt and Decrypt,
            // this method has no null pass-through.
            var byteValue = UTF8Encoding.UTF8.GetBytes(value);
            return ComputeHash(byteValue);
        }

        /// <summary>
        /// ハッシュ値を計算する
        /// </summary>
        /// <param name="byteValue">ハッシュ対象のバイト列</param>
        /// <returns></returns>
        public static string ComputeHash(byte[] byteValue)
        {
            var sb = new StringBuilder();

            using (var sha256 = SHA256.Create())
            {
                var hashAlgValue = sha256.ComputeHash(byteValue);

                // 比較のため、バイト型配列を16進数の文字列に変換する
                for (var i = 0; i < hashAlgValue.Length; i++)
                {
                    // X2をつけると16進数になる
                    sb.AppendFormat("{0:X2}", hashAlgValue[i]);
                }
            }

            // SHA-256 yields 32 bytes, so the result is always 64 uppercase hex characters.
            return sb.ToString();
        }
    }
}
