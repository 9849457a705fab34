/*
 * Feeds each byte into an int bit buffer and emits one alphabet character for every 5 buffered
 * bits, then pads the leftover bits with zeros.
 */
using System.Text;

namespace ALog.Domain.Common.Utilities
{
    /// <summary>
    /// RFC 4648 の Base32 エンコード。
    /// </summary>
    public static class Base32
    {
        private const string Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";

        /// <summary>
        /// バイト列を Base32 文字列にする。padding が true なら 8 文字単位になるよう '=' を付ける。
        /// </summary>
        public static string Encode(byte[] data, bool padding)
        {
            // Room for ceil(bits / 5) characters plus up to 7 '=' for padding.
            var sb = new StringBuilder((data.Length * 8 + 4) / 5 + 7);
            int buffer = 0, bits = 0;
            foreach (var b in data)
            {
                buffer = (buffer << 8) | b;
                bits += 8;
                while (bits >= 5)
                {
                    // Takes the oldest 5 of the unread bits; older bits may be shifted out of the
                    // int, but only the low `bits` (always under 13) are read.
                    sb.Append(Alphabet[(buffer >> (bits - 5)) & 0x1F]);
                    bits -= 5;
                }
            }
            if (bits > 0)
            {
                // One byte 0xFF: the loop emits 31 ('7') and leaves 3 bits; shifting by 2 gives 28
                // ('4'), and padding makes "74======".
                sb.Append(Alphabet[(buffer << (5 - bits)) & 0x1F]);
            }
            if (padding)
            {
                while (sb.Length % 8 != 0)
                {
                    sb.Append('=');
                }
            }
            return sb.ToString();
        }
    }
}
