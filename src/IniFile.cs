using System;
using System.Collections.Generic;
using System.IO;

namespace Ini
{
    // Reads and writes the values of an ini file, matching sections and keys
    // as the Windows profile functions do (case ignored, spaces trimmed)
    public class IniFile
    {
        // Private members
        private String path;

        // Constructor
        public IniFile(String path)
        {
            this.path = path;
        }

        // Write a value, adding the key or the section when missing
        public void IniWriteValue(String section, String key, String value)
        {
            List<String> lines = ReadLines();
            int end;
            // Otherwise end is where a new key goes, or -1 when the section is missing.
            int index = FindKey(lines, section, key, out end);
            if (index >= 0)
                lines[index] = key + "=" + value;
            else if (end >= 0)
                lines.Insert(end, key + "=" + value);
            else
            {
                // A missing section is appended at the end of the file, after any trailing blank
                // lines.
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            // The whole file is rewritten; a set key's line takes the caller's case and loses its
            // spacing.
            File.WriteAllLines(path, lines);
        }

        // Read a value, or an empty string when the file, section or key is missing
        public String IniReadValue(String section, String key)
        {
            List<String> lines = ReadLines();
            int end;
            int index = FindKey(lines, section, key, out end);
            if (index < 0)
                return String.Empty;
            // Only the first '=' splits, so "a = b=c" reads as "b=c".
            return lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        // All lines of the file, none when it is missing
        private List<String> ReadLines()
        {
            List<String> lines = new List<String>();
            if (File.Exists(path) == true)
                lines.AddRange(File.ReadAllLines(path));
            return lines;
        }

        // Line of the key in the first such section, or -1; end is the line after the
        // section's last entry, or -1 when the section is missing
        private static int FindKey(List<String> lines, String section, String key, out int end)
        {
            end = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                String line = lines[i].Trim();
                if (line.StartsWith("[") && line.IndexOf(']') > 0)
                {
                    // A second header ends the search, so a later section of the same name is
                    // never read or written.
                    if (inSection == true)
                        break;
                    inSection = String.Equals(line.Substring(1, line.IndexOf(']') - 1).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection == true)
                        end = i + 1;
                }
                else if (inSection == true && line != String.Empty)
                {
                    // end follows the last non-blank line, so a new key goes before trailing blank
                    // lines.
                    end = i + 1;
                    int equals = line.IndexOf('=');
                    if (equals >= 0 && String.Equals(line.Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        return i;
                }
            }
            return -1;
        }
    }
}
