/*
 * Reads and writes single key=value entries in an INI file by scanning its lines. FindKey locates
 * a key's line and where its section ends, and both public methods build on that scan. A read
 * returns the default when the file, section or key is missing. A write rewrites the whole file:
 * it replaces the key's line, inserts after the section's last non-blank line, or appends a new
 * section at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace TALDAVEL.Framework.Utils
{
    /// <summary>
    /// INI 配置文件读写：[节] 下的 键=值，节名与键名不区分大小写
    /// </summary>
    public static class IniManager
    {
        /// <summary>
        /// 读取指定节下键的值，文件、节或键不存在时返回默认值
        /// </summary>
        public static string GetValueString(string filePath, string section, string key, string defaultValue)
        {
            if (!File.Exists(filePath)) return defaultValue;
            string[] lines = File.ReadAllLines(filePath);
            int index = FindKey(lines, section, key, out _);
            // The value is everything after the first '=', trimmed, so "a = b=c" yields "b=c".
            return index < 0 ? defaultValue : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// 写入指定节下键的值：键存在时替换，否则在节末尾添加（节不存在时一并添加），其余内容不变
        /// </summary>
        public static void WriteValue(string filePath, string section, string key, string value)
        {
            List<string> lines = new List<string>(File.Exists(filePath) ? File.ReadAllLines(filePath) : new string[0]);
            int index = FindKey(lines.ToArray(), section, key, out int sectionEnd);
            if (index >= 0)
            {
                // The replaced line loses its original spacing and key casing; all other lines are
                // written back unchanged.
                lines[index] = key + "=" + value;
            }
            else if (sectionEnd >= 0)
            {
                // Inserting at sectionEnd puts the key after the section's last non-blank line and
                // before any blank lines that follow it. For example, with lines "[a]", "x=1", "",
                // "[b]", the insert goes at index 2.
                lines.Insert(sectionEnd, key + "=" + value);
            }
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            File.WriteAllLines(filePath, lines);
        }

        /// <summary>
        /// 查找键所在行，找不到返回 -1；sectionEnd 为节内最后一个非空行的下一行，节不存在时为 -1
        /// </summary>
        private static int FindKey(string[] lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // Any header ends the previous section. If a header with the same name appears
                    // again, it reopens the section, so sectionEnd moves to that later block.
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection) sectionEnd = i + 1;
                    continue;
                }
                if (!inSection || line.Length == 0) continue;
                sectionEnd = i + 1;
                int equalIndex = line.IndexOf('=');
                // equalIndex > 0 skips lines that start with '='. The key part is trimmed and
                // compared case-insensitively, and the first match wins.
                if (equalIndex > 0 && string.Equals(line.Substring(0, equalIndex).Trim(), key, StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }
    }
}
