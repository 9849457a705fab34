using System.Collections.Generic;
using System.Linq;

namespace LTSV
{
    /// <summary>
    /// Labeled Tab-separated Values: one record per line, fields split by tabs, each field
    /// "label:value" split at its first colon.
    /// </summary>
    public static class Ltsv
    {
        public static Dictionary<string, string> ParseLine(string line)
        {
            var dict = new Dictionary<string, string>();
            foreach (var field in line.TrimEnd('\r', '\n').Split('\t'))
            {
                var pos = field.IndexOf(':');
                if (pos < 0)
                    continue;
                dict[field.Substring(0, pos)] = field.Substring(pos + 1);
            }
            return dict;
        }

        public static string BuildLine(IDictionary<string, string> fields)
        {
            return string.Join("\t", fields.Select(f => f.Key + ":" + f.Value));
        }
    }
}
