/*
 * Builds a one-line, comma-separated error message from an API name, its return code and the text
 * the system gives for that code.
 */
using System.Collections.Generic;
using System.Text;
using ALog.Domain.Common.Win32;

namespace ALog.Domain.LogTargets.Windows.Auditor
{
    public class ErrorMessage
    {
        /// <summary>
        /// The int is reinterpreted as uint in the default unchecked context, so a code of -1 is
        /// reported as 4294967295.
        /// </summary>
        public static string GetErrorMessage(string apiName, int apiReturnCode)
        {
            return GetErrorMessage(apiName, (uint) apiReturnCode);
        }

        public static string GetErrorMessage(string apiName, uint apiReturnCode)
        {
            var messageParts = new List<string>();
            messageParts.Add(apiName);
            messageParts.Add(apiReturnCode.ToString());
            // For code 1208 the message instead carries the extended error code, its text and the
            // provider name returned by WNetGetLastError, which makes five parts in all.
            if (apiReturnCode == 1208L)
            {
                uint num = 0;
                var stringBuilder1 = new StringBuilder(255);
                var stringBuilder2 = new StringBuilder(255);
                AuditPolicyAPI.WNetGetLastError(out num, stringBuilder1, (uint)stringBuilder1.Capacity, stringBuilder2,
                    (uint)stringBuilder2.Capacity);
                messageParts.Add(num.ToString());
                messageParts.Add(stringBuilder1.ToString().Replace(System.Environment.NewLine, " ").Trim());
                messageParts.Add(stringBuilder2.ToString().Replace(System.Environment.NewLine, " ").Trim());
            }
            else
            {
                var buffer = new StringBuilder(255);
                // FormatMessage fills a buffer with a capacity of 255 characters. The text is
                // flattened to one line by replacing newlines with spaces and trimming.
                AuditPolicyAPI.FormatMessage(4096u, System.IntPtr.Zero, apiReturnCode, 0u, buffer,
                    buffer.Capacity, System.IntPtr.Zero);
                messageParts.Add(buffer.ToString().Replace(System.Environment.NewLine, " ").Trim());
            }

            return string.Join(", ", messageParts.ToArray());
        }
    }
}
