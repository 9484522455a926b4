using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace RWini
{
    /// <summary>
    /// INI文件的读写：[节] 键=值
    /// </summary>
    public class ClassIniFile
    {
        private string path;

        public ClassIniFile(string INIPath)
        {
            path = INIPath;
        }

        private List<string> ReadLines()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.Default)) : new List<string>();
        }

        /// <summary>
        /// 返回键所在的行号，找不到时为-1；sectionEnd为该节最后一行之后的行号，找不到该节时为-1
        /// </summary>
        private static int Find(List<string> lines, string Section, string Key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    if (inSection) return -1;
                    inSection = line.Equals("[" + Section + "]", StringComparison.OrdinalIgnoreCase);
                    if (inSection) sectionEnd = i + 1;
                    continue;
                }
                if (!inSection) continue;
                if (line.Length > 0) sectionEnd = i + 1;
                int eq = line.IndexOf('=');
                if (eq > 0 && line.Substring(0, eq).Trim().Equals(Key, StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }

        public string GetString(string Section, string Key, string Default)
        {
            List<string> lines = ReadLines();
            int sectionEnd;
            int i = Find(lines, Section, Key, out sectionEnd);
            return i < 0 ? Default : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        public int GetInt(string Section, string Key, int Default)
        {
            int value;
            return int.TryParse(GetString(Section, Key, ""), out value) ? value : Default;
        }

        public void WriteString(string Section, string Key, string Value)
        {
            List<string> lines = ReadLines();
            int sectionEnd;
            int i = Find(lines, Section, Key, out sectionEnd);
            if (i >= 0)
                lines[i] = Key + "=" + Value;
            else if (sectionEnd >= 0)
                lines.Insert(sectionEnd, Key + "=" + Value);
            else
            {
                lines.Add("[" + Section + "]");
                lines.Add(Key + "=" + Value);
            }
            File.WriteAllLines(path, lines.ToArray(), Encoding.Default);
        }
    }
}
