using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace WelraRix.Base.Classes
{
    /// <summary>
    /// The profile functions of kernel32 (GetPrivateProfileString, WritePrivateProfileString),
    /// written over the file itself so the same ini files are read and written on any system.
    /// Sections and keys match case-insensitively, a line starting with ';' is a comment, and
    /// values are trimmed with one pair of surrounding quotes removed.
    /// </summary>
    public partial class SimpleIniFile
    {
        private static readonly object ProfileLock = new object();

        /// <summary>
        /// Copies the value of key in section (or def when there is none) into retVal, cut to
        /// size - 1 characters, and returns the number of characters copied.
        /// </summary>
        private static int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath)
        {
            string value = null;
            lock (ProfileLock)
            {
                List<string> lines = ReadProfileLines(filePath);
                int index = FindProfileKey(lines, section, key);
                if (index >= 0)
                {
                    string line = lines[index];
                    value = line.Substring(line.IndexOf('=') + 1).Trim();
                    if (value.Length >= 2 && ((value[0] == '"' && value[value.Length - 1] == '"') || (value[0] == '\'' && value[value.Length - 1] == '\'')))
                    {
                        value = value.Substring(1, value.Length - 2);
                    }
                }
            }

            value = value ?? (def ?? "").Trim();
            if (value.Length > size - 1)
            {
                value = value.Substring(0, Math.Max(0, size - 1));
            }
            retVal.Clear();
            retVal.Append(value);
            return value.Length;
        }

        /// <summary>
        /// Sets key in section to val, adding the section and the file when they are missing. A
        /// null val removes the key, a null key removes the whole section. Returns 0 on failure.
        /// </summary>
        private static long WritePrivateProfileString(string section, string key, string val, string filePath)
        {
            if (section == null || String.IsNullOrEmpty(filePath))
            {
                return 0;
            }

            lock (ProfileLock)
            {
                List<string> lines = ReadProfileLines(filePath);
                int sectionStart = FindProfileSection(lines, section);

                if (key == null)
                {
                    if (sectionStart >= 0)
                    {
                        lines.RemoveRange(sectionStart, ProfileSectionEnd(lines, sectionStart) - sectionStart);
                    }
                }
                else
                {
                    int index = FindProfileKey(lines, section, key);
                    if (val == null)
                    {
                        if (index >= 0)
                        {
                            lines.RemoveAt(index);
                        }
                    }
                    else if (index >= 0)
                    {
                        lines[index] = key + "=" + val;
                    }
                    else if (sectionStart >= 0)
                    {
                        // After the section's last entry, before any blank lines that part it
                        // from the next section.
                        int end = ProfileSectionEnd(lines, sectionStart);
                        while (end > sectionStart + 1 && lines[end - 1].Trim().Length == 0)
                        {
                            end--;
                        }
                        lines.Insert(end, key + "=" + val);
                    }
                    else
                    {
                        lines.Add("[" + section + "]");
                        lines.Add(key + "=" + val);
                    }
                }

                try
                {
                    File.WriteAllText(filePath, String.Join("\r\n", lines) + "\r\n");
                }
                catch (IOException)
                {
                    return 0;
                }
                catch (UnauthorizedAccessException)
                {
                    return 0;
                }
            }
            return 1;
        }

        private static List<string> ReadProfileLines(string filePath)
        {
            if (String.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                return new List<string>();
            }
            List<string> lines = new List<string>(File.ReadAllLines(filePath));
            // A trailing newline would otherwise grow the file by a blank line on every write.
            while (lines.Count > 0 && lines[lines.Count - 1].Trim().Length == 0)
            {
                lines.RemoveAt(lines.Count - 1);
            }
            return lines;
        }

        private static int FindProfileSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]") && line.Substring(1, line.Length - 2).Trim().Equals(section.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// The index of the next section's header, or the line count.
        /// </summary>
        private static int ProfileSectionEnd(List<string> lines, int sectionStart)
        {
            int i = sectionStart + 1;
            while (i < lines.Count && !lines[i].TrimStart().StartsWith("["))
            {
                i++;
            }
            return i;
        }

        private static int FindProfileKey(List<string> lines, string section, string key)
        {
            if (section == null || key == null)
            {
                return -1;
            }
            int sectionStart = FindProfileSection(lines, section);
            if (sectionStart < 0)
            {
                return -1;
            }
            int end = ProfileSectionEnd(lines, sectionStart);
            for (int i = sectionStart + 1; i < end; i++)
            {
                string line = lines[i].Trim();
                int equals = line.IndexOf('=');
                if (equals > 0 && !line.StartsWith(";") && line.Substring(0, equals).Trim().Equals(key.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
