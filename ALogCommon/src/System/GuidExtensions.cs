/*
 * Turns a Guid into Base32 text by encoding its 16-byte array form with the Base32 encoder,
 * passing false as its second argument.
 */
using ALog.Domain.Common.Utilities;
using System;

namespace System
{
    public static class GuidExtensions
    {
        /// <summary>
        /// GUIDをBase32フォーマットの文字列に変換する。
        /// </summary>
        /// <param name="srcId"></param>
        /// <returns></returns>
        public static string ToBase32(this Guid srcId)
        {
            return Base32.Encode(srcId.ToByteArray(), false);
        }
    }
}
