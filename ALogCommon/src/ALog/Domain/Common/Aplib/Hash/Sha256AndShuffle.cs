using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace ALog.Domain.Common.Aplib.Hash
{
    // The hash value resulting from the same input becomes the same
    // If you change the combination of shuffleCount and salt, the result will differ even for the same string
    class Sha256AndShuffle
    {
        internal Sha256AndShuffle(int sCount, string slt)
        {
            shuffleCount = sCount;
            salt = slt;
        }

        internal string Compute(string sourceString)
        {
            var shuffledSource = ShuffleString(sourceString + salt, shuffleCount);
            var bytes = System.Text.Encoding.UTF8.GetBytes(shuffledSource);
            byte[] shaBytes;
            using (var sha256 = new SHA256Managed())
            {
                shaBytes = sha256.ComputeHash(bytes);
            }

            string shaString = Convert.ToBase64String(shaBytes);
            var result = ShuffleString(shaString, shuffleCount);
            return result;
        }

        // Does not mind even at an empty string
        private string ShuffleString(string message, int shuffleCount)
        {
            if (shuffleCount <= 0 || string.IsNullOrEmpty(message))
            {
                return message;
            }
            int halfPos = message.Length / 2;
            string front = message.Substring(0, halfPos);
            string back = message.Substring(halfPos, message.Length - halfPos);
            int reducedShuffleCount = shuffleCount - 1;
            return ShuffleString(back, reducedShuffleCount) + ShuffleString(front, reducedShuffleCount);
        }

        readonly int shuffleCount;
        readonly string salt;
    }
}
