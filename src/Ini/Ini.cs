using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Ini
{
    /// <summary>An .ini file ([section] and key=value lines): values are read with a typed default, and each change is written
    /// through, the file's other lines kept as they are.</summary>
    public sealed class iniFile
    {
        private readonly string path;
        private readonly List<string> lines;

        private iniFile(string path, List<string> lines)
        {
            this.path = path;
            this.lines = lines;
        }

        /// <summary>Reads the file; a missing file loads empty and is created by the first change.</summary>
        public static iniFile iniLoad(string path) => new iniFile(path, File.Exists(path) ? File.ReadAllLines(path).ToList() : new List<string>());

        /// <summary>The key's value converted to the default's type, or the default when the key is missing.</summary>
        public object iniGetValue(string section, string key, object defaultValue)
        {
            int index = Find(section, key, out int end);
            if (index < 0)
                return defaultValue;
            string value = lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
            return defaultValue == null ? value : Convert.ChangeType(value, defaultValue.GetType());
        }

        /// <summary>Sets the key (null deletes it) and writes the file.</summary>
        public void iniSetValue(string section, string key, object value)
        {
            int index = Find(section, key, out int end);
            if (index >= 0)
                lines.RemoveAt(index);
            if (value != null)
            {
                if (end < 0)
                {
                    lines.Add("[" + section + "]");
                    end = lines.Count;
                }
                lines.Insert(index >= 0 ? index : end, key + "=" + Convert.ToString(value));
            }
            File.WriteAllLines(path, lines);
        }

        // The line of the key in the section (-1 if none); end is where the section's last filled line ends (-1 if no such section).
        private int Find(string section, string key, out int end)
        {
            end = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    if (inSection)
                        return -1;
                    inSection = string.Equals(line, "[" + section + "]", StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                        end = i + 1;
                }
                else if (inSection && line.Length > 0)
                {
                    end = i + 1;
                    int equals = line.IndexOf('=');
                    if (equals > 0 && string.Equals(line.Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        return i;
                }
            }
            return -1;
        }
    }
}
