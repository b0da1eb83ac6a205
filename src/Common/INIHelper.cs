using System;
using System.IO;

namespace Common
{
    /// <summary>
    /// Reads INI files without the Windows profile API, so it also works under Mono.
    /// </summary>
    public class INIHelper
    {
        /// <summary>
        /// The value of key in [section], trimmed; "" when the file, the section or the key is missing.
        /// </summary>
        public static string Read(string section, string key, string path)
        {
            if (!File.Exists(path)) return "";
            bool inSection = false;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                else if (inSection && line.Contains("=") && !line.StartsWith(";")
                    && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return "";
        }
    }
}
